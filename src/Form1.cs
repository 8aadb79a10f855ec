/*
 * Copies every item from a connected WIA camera into a chosen folder, giving each a date-prefixed
 * counter name and setting its file times to the capture time when it can be read. On load the
 * form subscribes to WIA connect and disconnect events for any device and restores the saved
 * settings. A connect event whose device ID has the expected prefix calls ConnectToCamera, which
 * fills the shared wiaDevice field, and then starts GetImagesFromCamera on its own thread. That
 * method first plans a target name for every item and then transfers and saves each one. Log
 * messages from any thread reach the text box and the optional log file through Log and LogText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WIA;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace PicTrans
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kept for the life of the form so its OnEvent subscription stays active.
        /// </summary>
        WIA.DeviceManager wiaDevManager;
        /// <summary>
        /// Shared between the event handler and the transfer thread. ConnectToCamera sets it and a
        /// disconnect event sets it back to null, so the next connect enumerates devices again.
        /// </summary>
        WIA.Device wiaDevice;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plays a tone of the given frequency in hertz for the given number of milliseconds.
        /// Rising tones mark a connect, falling tones a finished transfer, and a low long tone an
        /// error.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool Beep(UInt32 frequency, UInt32 duration);

        /// <summary>
        /// Registers both events before it restores settings. Each format flag goes onto its own
        /// radio button, and setting one to true unchecks its siblings in groupBox1, so if several
        /// saved flags are true, the last one assigned wins.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            wiaDevManager=new WIA.DeviceManager();
            wiaDevManager.RegisterEvent(WIA.EventID.wiaEventDeviceConnected, WIA.Miscellaneous.wiaAnyDeviceID);
            wiaDevManager.RegisterEvent(WIA.EventID.wiaEventDeviceDisconnected, WIA.Miscellaneous.wiaAnyDeviceID);
            wiaDevManager.OnEvent+=new WIA._IDeviceManagerEvents_OnEventEventHandler(devManager_OnEvent);

            this.toFolder.Text=Properties.Settings.Default.Path;
            this.autoClear.Checked=Properties.Settings.Default.AutoClear;
            this.logToFile.Checked=Properties.Settings.Default.LogToFile;
            this.logFileName.Text=Properties.Settings.Default.LogFilename;
            this.rawExtension.Text=Properties.Settings.Default.RawExtension;
            this.formatNone.Checked=Properties.Settings.Default.FormatNone;
            this.formatYYMM9999.Checked=Properties.Settings.Default.FormatYYMM9999;
            this.formatYYMMDD99.Checked=Properties.Settings.Default.FormatYYMMDD99;
            this.formatYYDDD999.Checked=Properties.Settings.Default.FormatYYDDD999;

            Log(DateTime.Now.ToString() + " Picture Transfer Program started\r\n");
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It appends the text and moves the caret to the end
        /// so the box scrolls to the newest line. extraInfo, such as exception text, is written
        /// only to the file and never shown on screen.
        /// </summary>
        public void LogText(LogInfo log)
        {
            textLogging.AppendText(log.info);
            textLogging.SelectionStart = textLogging.Text.Length;
            textLogging.ScrollToCaret();

            if(logToFile.Checked)
            {
                // The file is opened in append mode and closed on every call, so no handle is held
                // between messages.
                StreamWriter file = new StreamWriter(logFileName.Text, true);
                file.Write(log.info);

                if(log.extraInfo != "")
                {
                    file.Write(log.extraInfo);
                }
                file.Close();
            }
        }

        /// <summary>
        /// Wraps the message in a LogInfo with no extra text and calls Invoke, which blocks until
        /// LogText has run on the thread that owns textLogging. This lets the transfer thread log
        /// safely.
        /// </summary>
        public void Log(String info)
        {
            LogInfo log=new LogInfo();
            log.info=info;
            log.extraInfo="";

            textLogging.Invoke(new UpdateLogCallback(this.LogText), new object[] {log});
        }

        /// <summary>
        /// Same as the one-argument overload, but extraInfo goes only to the log file.
        /// </summary>
        public void Log(String info, String extraInfo)
        {
            LogInfo log=new LogInfo();
            log.info=info;
            log.extraInfo=extraInfo;

            textLogging.Invoke(new UpdateLogCallback(this.LogText), new object[] {log});
        }

        /// <summary>
        /// Returns the highest counter already used in the folder for the selected name format, or
        /// 0 when no file matches or the format is none. For yyddd999, day 45 of the year gives the
        /// prefix yy045 and 3 digits. A file named yy045012.jpg then gives 12.
        /// </summary>
        private int GetHighestNumber(String folder)
        {
            int digits=0;
            int getal=0;

            String naamFormaat=folder;
            if(formatYYMM9999.Checked==true)
            {
                naamFormaat=String.Format("{0:yy}{0:MM}", DateTime.Now);
                digits=4;
            }
            else if(formatYYMMDD99.Checked==true)
            {
                naamFormaat=String.Format("{0:yy}{0:MM}{0:dd}", DateTime.Now);
                digits=2;
            }
            else if(formatYYDDD999.Checked==true)
            {
                naamFormaat=String.Format("{0:yy}{1:000}", DateTime.Now, DateTime.Now.DayOfYear);
                digits=3;
            }

            // digits is only a flag for whether a numbered format was chosen. Its value is never
            // used to cut the name.
            if(digits==0)
            {
                return 0;
            }

            DirectoryInfo dir=new DirectoryInfo(folder);

            // Searches for the prefix followed by anything, so files from other months or days are
            // not counted and a new period starts again from 1.
            FileInfo[] filesInDir=dir.GetFiles(naamFormaat+"*.*");
            
            foreach(FileInfo foundFile in filesInDir)
            {
                int dot=foundFile.Name.IndexOf(".");
                string fullName=dot>=0 ? foundFile.Name.Substring(0,dot) : foundFile.Name;
                
                // The counter is all of the name after the prefix, up to its first dot; a counter
                // grown past `digits` keeps all its digits. A name not numeric there is skipped.
                int nr;
                if(Int32.TryParse(fullName.Substring(naamFormaat.Length), out nr) && nr>getal)
                {
                    getal=nr;
                }
            }
            return getal;
        }

        /// <summary>
        /// Only device IDs that start with the fixed prefix are handled. Other WIA devices are
        /// ignored.
        /// </summary>
        public void devManager_OnEvent(String eventID, String deviceID, String itemID)
        {
            if(eventID==WIA.EventID.wiaEventDeviceConnected)
            {
                if(deviceID.StartsWith("{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}"))
                {
                    //change to a non UI thread to perform the transfer
                    Thread.Sleep(1000);
                    // The connect is done here on the event thread. Only the copying runs on the
                    // new thread, which calls ConnectToCamera again and gets true at once because
                    // wiaDevice is already set.
                    if(ConnectToCamera()==true)
                    {
                        Thread transfer=new Thread(GetImagesFromCamera);
                        transfer.Start();
                    }
                }
            }
            else if(eventID==WIA.EventID.wiaEventDeviceDisconnected)
            {
                if(deviceID.StartsWith("{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}"))
                {
                    Log(DateTime.Now.ToString() + " Digital Still Camera Disconnected\r\n");
                    // Clearing the device makes the next connect event look for the camera again
                    // instead of using the old handle.
                    wiaDevice=null;

                    if(autoClear.Checked==true)
                    {
                        textLogging.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at once if a device is already held. Otherwise it connects to the first
        /// device whose type is camera and returns false if none is found. An exception is logged
        /// with its full text, sent to the file only, and gives false.
        /// </summary>
        public bool ConnectToCamera()
        {
            try
            {
                if(wiaDevice!=null)
                {
                    //we are already connected
                    return true;
                }

                // A new manager is used here just to enumerate devices. The form's wiaDevManager
                // is kept only for events.
                WIA.DeviceManager deviceManager=new WIA.DeviceManager();

                // Enumerate WIA devices.
                foreach(DeviceInfo info in deviceManager.DeviceInfos)
                {
                    // Check to see if the device type is a camera
                    // Compare the device Type with the enum DeviceType (by WIA)
                    if(info.Type==WiaDeviceType.CameraDeviceType)
                    {
                        wiaDevice=info.Connect();

                        Beep(440, 150);
                        Beep(880, 150);

                        Log(DateTime.Now.ToString() + " Digital Still Camera Connected\r\n");
                        return true;
                    }
                }

                return false;
            }
            catch(Exception ex)
            {
                Log("Something went wrong when connecting the camera\r\n", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Works in two passes over the items. The first pass gives each distinct ItemID a target
        /// path, and the second transfers each item and saves it under that path plus an extension.
        /// Any exception stops the whole run and logs the last item it reached.
        /// </summary>
        public void GetImagesFromCamera()
        {
            ImageFile picture=null;
            bool success=false;
            String currentFile="";
            
            try
            {
                if(ConnectToCamera()==true)
                {
                    List<String> cameraFiles=new List<string>();
                    List<String> currentFiles=new List<string>();

                    // Numbering starts one above the highest existing counter. If files 0001 to
                    // 0007 exist, the first new file gets 0008.
                    int getal=GetHighestNumber(toFolder.Text)+1;
                    // Iterate through the device
                    for(int i=1; i<wiaDevice.Items.Count+1; i++)
                    {
                        String cameraFile=wiaDevice.Items[i].ItemID;

                        //als we het bestand al hebben gezien
                        int bestand = cameraFiles.IndexOf(cameraFile);
                        // cameraFiles and currentFiles are parallel lists with one entry per item
                        // index. A repeated ItemID gets the same base path, so such items differ
                        // only by their extension. For IDs A, A, B after a highest number of 7,
                        // both A items get 0008 and B gets 0009.
                        if(bestand>=0)
                        {
                            //we hebben het bestand wel gezien, gebruik dezelfde bestandsnaam
                            cameraFiles.Add(cameraFile);
                            currentFiles.Add(currentFiles[bestand]);
                        }
                        else
                        {
                            //nieuw bestand
                            cameraFiles.Add(cameraFile);
                            
                            //base path heeft altijd minimaal 1 backslash
                            String pathResult=toFolder.Text;

                            //bepaal de bestandsnaam
                            //geen nieuwe bestandsnaam, gebruik oude naam
                            if(formatNone.Checked==true)
                            {
                                // Keeps the part of the ItemID after its last backslash as the
                                // file name.
                                pathResult+=String.Format("\\{0}", cameraFile.Substring(cameraFile.LastIndexOf("\\")+1));
                            }
                            else if(formatYYMM9999.Checked==true)                            
                            {
                                pathResult+=String.Format("\\{0:yy}{0:MM}{1:0000}", DateTime.Now, getal);
                            }
                            else if(formatYYMMDD99.Checked==true)                            
                            {
                                pathResult+=String.Format("\\{0:yy}{0:MM}{0:dd}{1:00}", DateTime.Now, getal);
                            }
                            else if(formatYYDDD999.Checked==true)
                            {
                                pathResult+=String.Format("\\{0:yy}{1:000}{2:000}", DateTime.Now, DateTime.Now.DayOfYear, getal);
                            }
                            else
                            {
                                throw new NotImplementedException("At least one nameformat must be selected");
                            }

                            currentFiles.Add(pathResult);
                            // The counter moves on only for new IDs, so repeated IDs do not leave
                            // gaps.
                            getal++;
                        }
                    }
                    
                    for(int i=1; i<wiaDevice.Items.Count+1; i++)
                    {
                        String cameraFile=wiaDevice.Items[i].ItemID;

                        // The transfer asks for JPEG, but the extension comes from the returned
                        // ImageFile, and an empty extension is treated as a raw file below.
                        picture=(ImageFile)wiaDevice.Items[i].Transfer(FormatID.wiaFormatJPEG);
                        
                        //Als de foto geen metadata bevat wordt de kopieertijd gebruikt

                        String extension=picture.FileExtension.ToLower().Trim();
                        
                        // currentFile holds the ItemID plus its extension so the catch block can
                        // name the item that failed.
                        currentFile=cameraFile;
                        if(extension.Length>0)
                        {
                            currentFile=currentFile+"."+extension;
                        }
                        
                        DateTime dt;
                        if(extension=="avi")
                        {
                            // avi files do not have metadata
                            dt=DateTime.Now;
                        }
                        else
                        {
                            // The copy time is the fallback whenever no DateTime property is
                            // found.
                            dt=DateTime.Now;
                            foreach(WIA.Property prop in picture.Properties)
                            {
                                if(prop.Name=="DateTime")
                                {
                                    //gaat het het beste door alle /'en te vervangen met -'en
                                    StringBuilder goodFormatBuilder=new StringBuilder(prop.get_Value().ToString());
                                    // Positions 4 and 7 are the separators after a four-digit year
                                    // and a two-digit month. A value in the form yyyy:MM:dd
                                    // HH:mm:ss becomes yyyy-MM-dd HH:mm:ss, which TryParse can
                                    // read.
                                    goodFormatBuilder[4]='-';
                                    goodFormatBuilder[7]='-';

                                    // A value TryParse cannot read, such as the 0000:00:00 of a
                                    // camera whose clock was never set, keeps the copy time.
                                    DateTime taken;
                                    if(DateTime.TryParse(goodFormatBuilder.ToString(), out taken))
                                    {
                                        dt=taken;
                                    }
                                    break;
                                }
                            }
                        }

                        String path=null;

                        // An item with no reported extension gets the text from the RAW extension
                        // box, trimmed, or no extension if that box is blank.
                        if(extension.Length==0)
                        {
                            if(rawExtension.Text.Trim().Length>0)
                            {
                                path=currentFiles[cameraFiles.IndexOf(cameraFile)]+"."+rawExtension.Text.Trim();
                            }
                            else
                            {
                                path=currentFiles[cameraFiles.IndexOf(cameraFile)];
                            }
                        }
                        else
                        {
                            // This path uses the extension as reported, not the lower-cased copy
                            // used in the checks and the log line.
                            path=currentFiles[cameraFiles.IndexOf(cameraFile)]+"."+picture.FileExtension;
                        }

                        Log("Saving "+cameraFile+"."+extension+" as "+path+"\r\n");
                        picture.SaveFile(path);
                        // Both timestamps are set after saving, so the saved file shows the
                        // capture time instead of the copy time.
                        File.SetCreationTime(path, dt);
                        File.SetLastWriteTime(path, dt);

                        //free object
                        if(picture!=null && Marshal.IsComObject(picture))
                        {
                            // Each item's COM object is released as soon as it is saved. The
                            // finally block handles the one still held if an exception stopped the
                            // loop.
                            Marshal.ReleaseComObject(picture);
                        }
                    }
                    success=true;
                }
            }
            catch(Exception ex)
            {
                Beep(220, 1000);

                String extraText=ex.ToString()+"\r\n";
                Log("Something went wrong transferring "+currentFile+"\r\n", extraText);
                success=false;
            }
            finally
            {
                //free object
                if(picture!=null && Marshal.IsComObject(picture))
                {
                    Marshal.ReleaseComObject(picture);
                }
            }

            // The falling two-tone signal plays only when every item was saved without an
            // exception.
            if(success==true)
            {
                Beep(880, 150);
                Beep(440, 150);
            }
        }

        /// <summary>
        /// The chosen folder path is used as the base path, with a backslash and the file name
        /// added to it.
        /// </summary>
        private void SelectFolderClick(object sender, EventArgs e)
        {
            if(folderBrowserDialog1.ShowDialog()==DialogResult.OK)
            {
                toFolder.Text=folderBrowserDialog1.SelectedPath;
            }
        }

        private void ClearNow_Click(object sender, EventArgs e)
        {
            textLogging.Clear();
        }

        /// <summary>
        /// Picking a file also turns file logging on, and the CheckedChanged handler then shows the
        /// file name label.
        /// </summary>
        private void selectLogFile_Click(object sender, EventArgs e)
        {
            if(openFileDialog1.ShowDialog()==DialogResult.OK)
            {
                logFileName.Text=openFileDialog1.FileName;
                logToFile.Checked=true;
            }
        }

        /// <summary>
        /// The label is visible only while file logging is on.
        /// </summary>
        private void logToFile_CheckedChanged(object sender, EventArgs e)
        {
            if(logToFile.Checked==true)
            {
                logFileName.Visible=true;
            }
            else
            {
                logFileName.Visible=false;
            }
        }

        /// <summary>
        /// Saves every setting before it logs the exit, so the final message also goes to the log
        /// file if file logging is on.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.Path=this.toFolder.Text;
            Properties.Settings.Default.AutoClear=this.autoClear.Checked;
            Properties.Settings.Default.LogToFile=this.logToFile.Checked;
            Properties.Settings.Default.LogFilename=this.logFileName.Text;
            Properties.Settings.Default.RawExtension=this.rawExtension.Text;
            Properties.Settings.Default.FormatNone=this.formatNone.Checked;
            Properties.Settings.Default.FormatYYMM9999=this.formatYYMM9999.Checked;
            Properties.Settings.Default.FormatYYMMDD99=this.formatYYMMDD99.Checked;
            Properties.Settings.Default.FormatYYDDD999=this.formatYYDDD999.Checked;

            Properties.Settings.Default.Save();

            Log(DateTime.Now.ToString() + " Picture Transfer Program terminated\r\n");
        }
        
        /// <summary>
        /// Lets Log pass a LogInfo to LogText through Control.Invoke.
        /// </summary>
        public delegate void UpdateLogCallback(LogInfo log);

        /// <summary>
        /// info is shown on screen and written to the file. extraInfo is written only to the file,
        /// and an empty string means there is none.
        /// </summary>
        public class LogInfo
        {
            public String info;
            public String extraInfo;
        }
    }
}
