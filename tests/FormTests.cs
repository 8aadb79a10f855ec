using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

namespace PicTrans.Tests
{
    public class FormTests
    {
        static T Find<T>(Form form, String name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static Form1 Start()
        {
            // Application.Run gives the program's UI thread this context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form1 form=new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Pumps the form's messages until the condition holds, for 20 seconds at most.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            DateTime end=DateTime.Now.AddSeconds(20);
            while(!condition() && DateTime.Now<end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void StartLogsStarted()
        {
            Form1 form=Start();
            Assert.Contains("Picture Transfer Program started", Find<TextBox>(form, "textLogging").Text);
            form.Close();
        }
    }
}
