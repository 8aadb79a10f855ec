/*
 * Drives Form1 through its controls on the test thread and watches its log, its target folder and
 * its log file. Start sets a WindowsFormsSynchronizationContext before the form is made, so the
 * DeviceManager's timer can post connect and disconnect events back to this thread; WaitFor pumps
 * messages so those posts actually run. StartWithCamera points WIA_CAMERA at a temporary folder
 * that does not yet exist. PlugIn then makes that folder appear with all its files at once, and
 * the once-a-second poll reports a connect.
 */
using System;
using System.IO;
using System.Linq;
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
            // Searches nested controls too; an unknown name throws IndexOutOfRangeException and a
            // control of another type throws InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        static Form1 Start()
        {
            // Application.Run gives the program's UI thread this context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // RegisterEvent captures SynchronizationContext.Current on its first call and Look
            // posts through it, so the context has to be set before the form is made.
            Form1 form=new Form1();
            // Show returns at once, unlike ShowDialog, so the test keeps the thread and pumps
            // messages itself through WaitFor.
            form.Show();
            return form;
        }

        /// <summary>
        /// Pumps the form's messages until the condition holds, for 20 seconds at most.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            DateTime end=DateTime.Now.AddSeconds(20);
            // At 50 ms a round, the 20 seconds allow about 400 rounds. On a timeout it returns
            // false, so Assert.True fails instead of hanging.
            while(!condition() && DateTime.Now<end)
            {
                // Posted events sit in this thread's message queue, so without DoEvents OnEvent
                // would never run during a wait.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checked once more so that a condition met during the last sleep still counts.
            return condition();
        }

        static String NewFolder()
        {
            // Only a unique path; nothing is created here, so each test decides whether the folder
            // exists.
            return Path.Combine(Path.GetTempPath(), "PicTrans"+Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Starts the program with the WIA stand-in's camera at this folder, storing into store.
        /// </summary>
        static Form1 StartWithCamera(String camera, String store, String format)
        {
            // Set before Start, so a manager made with the form reads this folder.
            Environment.SetEnvironmentVariable("WIA_CAMERA", camera);
            Form1 form=Start();
            Find<TextBox>(form, "toFolder").Text=store;
            Find<RadioButton>(form, format).Checked=true;
            return form;
        }

        /// <summary>
        /// Plugs the camera in: its folder appears holding these files, the JPEGs with an EXIF date.
        /// </summary>
        static void PlugIn(String camera, params String[] files)
        {
            // The folder is filled under another name and then moved. Otherwise the poll could see
            // the camera while files were still being written and list only some of them.
            Directory.CreateDirectory(camera+".new");
            foreach(String file in files)
            {
                // Only names ending in upper-case .JPG get a real image; other files get three
                // bytes, which ImageFile cannot load as a picture, so they carry no date or
                // extension.
                if(file.EndsWith(".JPG"))
                {
                    File.Copy("exif.jpg", Path.Combine(camera+".new", file));
                }
                else
                {
                    File.WriteAllBytes(Path.Combine(camera+".new", file), new byte[] {1, 2, 3});
                }
            }
            Directory.Move(camera+".new", camera);
        }

        static String[] FileNames(String folder)
        {
            // Ordinal order, the same order Device gives the camera's items, so the expected
            // arrays compare exactly.
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void StartLogsStarted()
        {
            Form1 form=Start();
            Assert.Contains("Picture Transfer Program started", Find<TextBox>(form, "textLogging").Text);
            form.Close();
        }

        [Fact]
        public void SettingsComeBackAfterARestart()
        {
            String logFile=NewFolder()+".log";
            Form1 form=Start();
            Find<TextBox>(form, "toFolder").Text="/tmp/pictures";
            Find<CheckBox>(form, "autoClear").Checked=true;
            Find<Label>(form, "logFileName").Text=logFile;
            Find<CheckBox>(form, "logToFile").Checked=true;
            Find<TextBox>(form, "rawExtension").Text="cr2";
            Find<RadioButton>(form, "formatYYMMDD99").Checked=true;
            // Closing writes "terminated" to the log file; the settings set above are expected
            // back on the next Start.
            form.Close();
            Assert.Contains("Picture Transfer Program terminated", File.ReadAllText(logFile));

            form=Start();
            Assert.Equal("/tmp/pictures", Find<TextBox>(form, "toFolder").Text);
            Assert.True(Find<CheckBox>(form, "autoClear").Checked);
            Assert.True(Find<CheckBox>(form, "logToFile").Checked);
            Assert.Equal(logFile, Find<Label>(form, "logFileName").Text);
            Assert.Equal("cr2", Find<TextBox>(form, "rawExtension").Text);
            Assert.True(Find<RadioButton>(form, "formatYYMMDD99").Checked);
            // The other format button must come back unchecked, not just the chosen one checked.
            Assert.False(Find<RadioButton>(form, "formatYYMM9999").Checked);
            Assert.Contains("Picture Transfer Program started", File.ReadAllText(logFile));
            form.Close();
        }

        [Fact]
        public void ClearNowEmptiesTheLog()
        {
            Form1 form=Start();
            Find<Button>(form, "ClearNow").PerformClick();
            Assert.Equal("", Find<TextBox>(form, "textLogging").Text);
            form.Close();
        }

        [Fact]
        public void LogToFileShowsTheFileNameOnlyWhenTicked()
        {
            Form1 form=Start();
            CheckBox logToFile=Find<CheckBox>(form, "logToFile");
            logToFile.Checked=true;
            Assert.True(Find<Label>(form, "logFileName").Visible);
            logToFile.Checked=false;
            Assert.False(Find<Label>(form, "logFileName").Visible);
            form.Close();
        }

        [Fact]
        public void CameraConnectedCopiesEveryItem()
        {
            DateTime start=DateTime.Now;
            String camera=NewFolder(), store=NewFolder(), prefix=start.ToString("yyMM");
            Directory.CreateDirectory(store);
            Form1 form=StartWithCamera(camera, store, "formatYYMM9999");
            Find<TextBox>(form, "rawExtension").Text="nef";

            // The first picture comes from a camera whose clock was never set: its date is 0000:00:00.
            Directory.CreateDirectory(camera+".new");
            File.Copy("unset-clock.jpg", Path.Combine(camera+".new", "DSC_0000.JPG"));
            // Items sort as DSC_0000, DSC_0001, DSC_0002.JPG, DSC_0002.NEF and MOV_0003. Numbering
            // starts at 0001 in the empty store. The NEF shares DSC_0002's ItemID, so it becomes
            // 0003.nef beside 0003.JPG, and the AVI becomes 0004.
            PlugIn(camera, "DSC_0001.JPG", "DSC_0002.JPG", "DSC_0002.NEF", "MOV_0003.AVI");

            String avi=Path.Combine(store, prefix+"0004.AVI");
            // The AVI is the last item, so once it exists every earlier copy should be done.
            Assert.True(WaitFor(() => File.Exists(avi)));
            Assert.Equal(new[] {prefix+"0001.JPG", prefix+"0002.JPG", prefix+"0003.JPG", prefix+"0003.nef", prefix+"0004.AVI"}, FileNames(store));
            DateTime taken=new DateTime(2021, 5, 6, 7, 8, 9);
            // Both JPEGs copied from exif.jpg get its EXIF date as their write and creation time.
            Assert.Equal(taken, File.GetLastWriteTime(Path.Combine(store, prefix+"0002.JPG")));
            Assert.Equal(taken, File.GetCreationTime(Path.Combine(store, prefix+"0003.JPG")));
            Assert.True(File.GetLastWriteTime(avi)>start.AddSeconds(-2));
            // The unset date and the RAW file, which carries no date here, give the copy time too.
            Assert.True(File.GetLastWriteTime(Path.Combine(store, prefix+"0001.JPG"))>start.AddSeconds(-2));
            Assert.True(File.GetLastWriteTime(Path.Combine(store, prefix+"0003.nef"))>start.AddSeconds(-2));
            // DSC_0001 is the second item and becomes 0002. The log shows its ItemID with a
            // lower-case .jpg and the target joined with a backslash.
            Assert.Contains("Saving 0000\\Root\\DSC_0001.jpg as "+store+"\\"+prefix+"0002.JPG", Find<TextBox>(form, "textLogging").Text);
            form.Close();
        }

        [Theory]
        [InlineData("formatYYMM9999", 4)]
        [InlineData("formatYYMMDD99", 2)]
        [InlineData("formatYYDDD999", 3)]
        public void NumberingContinuesPastTheHighestInTheFolder(String format, int digits)
        {
            DateTime now=DateTime.Now;
            // For example, on 6 May 2021 the prefix is 2105 for four digits, 210506 for two, and
            // 21126 (year plus day of year) for three.
            String prefix=digits==4 ? now.ToString("yyMM") : digits==2 ? now.ToString("yyMMdd") : now.ToString("yy")+now.DayOfYear.ToString("000");
            String camera=NewFolder(), store=NewFolder();
            Directory.CreateDirectory(store);
            // Files 7 and 3 are empty; only their names matter. The next number is 8, one past the
            // highest, not the first gap.
            File.WriteAllText(Path.Combine(store, prefix+"7".PadLeft(digits, '0')+".JPG"), "");
            File.WriteAllText(Path.Combine(store, prefix+"3".PadLeft(digits, '0')+".JPG"), "");
            Form1 form=StartWithCamera(camera, store, format);

            PlugIn(camera, "DSC_0001.JPG");

            Assert.True(WaitFor(() => File.Exists(Path.Combine(store, prefix+"8".PadLeft(digits, '0')+".JPG"))));
            form.Close();
        }

        [Fact]
        public void FormatNoneKeepsTheCameraNames()
        {
            String camera=NewFolder(), store=NewFolder();
            Directory.CreateDirectory(store);
            Form1 form=StartWithCamera(camera, store, "formatNone");
            // With the RAW extension box empty a RAW file gets no extension.
            Find<TextBox>(form, "rawExtension").Text="";

            PlugIn(camera, "DSC_0001.JPG", "DSC_0001.NEF");

            Assert.True(WaitFor(() => File.Exists(Path.Combine(store, "DSC_0001"))));
            // The NEF keeps its camera name with no extension because the RAW box is empty.
            Assert.Equal(new[] {"DSC_0001", "DSC_0001.JPG"}, FileNames(store));
            form.Close();
        }

        [Fact]
        public void FaultIsShownAndItsExceptionOnlyLoggedToFile()
        {
            String camera=NewFolder(), store=NewFolder(), logFile=NewFolder()+".log";
            // The store folder is never created, so saving throws DirectoryNotFoundException.
            Form1 form=StartWithCamera(camera, store, "formatNone");
            Find<Label>(form, "logFileName").Text=logFile;
            Find<CheckBox>(form, "logToFile").Checked=true;
            TextBox log=Find<TextBox>(form, "textLogging");

            PlugIn(camera, "DSC_0001.JPG");

            Assert.True(WaitFor(() => log.Text.Contains("Something went wrong transferring 0000\\Root\\DSC_0001.jpg")));
            // The program must not create a missing target folder.
            Assert.False(Directory.Exists(store));
            // The form's log shows only the failure line; the exception text goes only to the log
            // file.
            Assert.DoesNotContain("DirectoryNotFoundException", log.Text);
            Assert.Contains("DirectoryNotFoundException", File.ReadAllText(logFile));
            form.Close();
        }

        [Fact]
        public void CameraDisconnectedIsLoggedAndClearsTheLogWhenTicked()
        {
            String camera=NewFolder(), store=NewFolder();
            Directory.CreateDirectory(store);
            Form1 form=StartWithCamera(camera, store, "formatNone");
            // Unticked first, so the connect line is still there when the disconnect is checked.
            Find<CheckBox>(form, "autoClear").Checked=false;
            TextBox log=Find<TextBox>(form, "textLogging");

            // No files: an empty folder is enough for the camera to count as connected.
            PlugIn(camera);
            Assert.True(WaitFor(() => log.Text.Contains("Digital Still Camera Connected")));
            Directory.Delete(camera);
            Assert.True(WaitFor(() => log.Text.Contains("Digital Still Camera Disconnected")));

            // The device is forgotten, so the next connect is logged again.
            Find<CheckBox>(form, "autoClear").Checked=true;
            PlugIn(camera);
            // The count is case-sensitive, so "Disconnected" does not match "Connected"; two
            // matches mean the second connect was logged.
            Assert.True(WaitFor(() => log.Text.Split('\n').Count(l => l.Contains("Connected"))==2));
            Directory.Delete(camera);
            // With autoClear ticked, a disconnect empties the log entirely.
            Assert.True(WaitFor(() => log.Text==""));
            form.Close();
        }
    }
}
