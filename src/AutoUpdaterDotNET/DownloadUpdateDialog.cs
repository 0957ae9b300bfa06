/*
 * Runs a Windows Forms dialog that downloads up to eight update files over SFTP, one slot at a
 * time, saves each into a folder chosen by its slot number, and then writes the new versions and
 * relative paths into a local XML configuration file. The Load handler queues code 0 in FnCodeList
 * and starts a worker thread. That thread's loop in SftpFuncion runs StartDownloadFile for each
 * queued code, which sets isSftpSkipped or isSftpError, or advances CurrentFileDownload on
 * success. On the UI thread the timer waits until no download is running and the queue is empty,
 * then calls UpdateResult, which handles the result and queues the next slot. After the last slot
 * UpdateLocalXML runs, AutoUpdater.UpdateFinished stops the worker loop, and the dialog either
 * closes or hands over the setup file and exits the application.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace AutoUpdaterDotNET
{
    /// <summary>
    ///     Dialog used for download updates.
    /// </summary>
    public class DownloadUpdateDialog : Form
    {
        /// <summary>
        /// Remote paths use forward slashes, while the Local constants below are Windows paths
        /// under the installation folder.
        /// </summary>
        private const string RemoteAppSetupFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/ApplicationSetup/SiriusIISetup.msi";//RemoteAppSetupFile
        private const string RemoteFirmwareFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/Firmware/0290_332_Crypted.s19";//RemoteFirmwareFile
        private const string RemoteFactory_S2_ConfigFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/ConfigurationsFiles/Factory_Config_2_Sensors.cfg"; //2
        private const string RemoteFactory_S3_ConfigFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/ConfigurationsFiles/Factory_Config_3_Sensors.cfg";//3
        private const string RemoteFactory_S4_ConfigFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/ConfigurationsFiles/Factory_Config_4_Sensors.cfg";//4
        private const string RemoteCustomConfigFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/ConfigurationsFiles/Vexon custom configurations.zip";
        private const string RemoteDataLinkerDriverFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/DataLinkerDriver/CDM_2.12.06_WHQL_Certified.exe";//Dr
        private const string RemoteReadMeFile =
             "/home/tools.zenveza/vexontools/Sirius/Data/ReadMe/ReadMe.rtf";//ReadMe

        private const string LocalAppSetupFile =
              "C:\\Program Files (x86)\\Vexon\\Sirius II\\SiriusIISetup.msi"; 
        private const string LocalFirmwareFile =
             "C:\\Program Files (x86)\\Vexon\\Sirius II\\0290_332_Crypted.s19";
        private const string LocalFactory_S2_ConfigFile =
             "C:\\Program Files (x86)\\Vexon\\Sirius II\\FactoryConfigurations\\Factory_Config_2_Sensors.cfg"; //2
        private const string LocalFactory_S3_ConfigFile =
              "C:\\Program Files (x86)\\Vexon\\Sirius II\\FactoryConfigurations\\Factory_Config_3_Sensors.cfg";//3
        private const string LocalFactory_S4_ConfigFile =
              "C:\\Program Files (x86)\\Vexon\\Sirius II\\FactoryConfigurations\\Factory_Config_4_Sensors.cfg";//4
        private const string LocalCustomConfigFile =
              "C:\\Program Files (x86)\\Vexon\\Sirius II\\FactoryConfigurations\\Vexon custom configurations.zip";
        private const string LocalDataLinkerDriverFile =
              "C:\\Program Files (x86)\\Vexon\\Sirius II\\DataLinkerDriver\\CDM_2.12.06_WHQL_Certified.exe";//Dr
        private const string LocalReadMeFile =
             "C:\\Program Files (x86)\\Vexon\\Sirius II\\ReadMe.rtf";//ReadMe

        /// <summary>
        /// One remote path per slot, indexed like _ElementUpdate; its length is the number of slots
        /// the dialog walks through.
        /// </summary>
        private readonly string[] _downloadURL;
        /// <summary>
        /// Local destination of the file in progress. It is set by StartDownloadFile on the worker
        /// thread and read afterwards by UpdateResult on the UI thread, so it must stay unchanged
        /// between those two calls.
        /// </summary>
        private string _tempPath;
        /// <summary>
        /// Keeps the downloaded setup path from slot 0, so it can be handed over or launched after
        /// every other slot is done.
        /// </summary>
        private string _SetUptempPath;
        private int _File2DownLoadCount;
        /// <summary>
        /// Zero-based slot index for the next StartDownloadFile call. A successful download
        /// advances it before UpdateResult runs, so the switch cases there are one higher than the
        /// slot: case 1 is slot 0, and case 6 is slot 5.
        /// </summary>
        private int CurrentFileDownload =0;
        /// <summary>
        /// Counts retries of the current file in the error branches; after five retries it is reset
        /// and the slot is given up.
        /// </summary>
        private int ConnectionErrorCounter = 0;
        private string InfoTextPath = string.Empty;
        /// <summary>
        /// Per-slot "update wanted" flags. A failed slot is cleared here, so UpdateLocalXML leaves
        /// its XML entry untouched.
        /// </summary>
        private bool[] _ElementUpdate = new bool[8];

        /// <summary>
        /// Remote and local paths of the transfer in progress, filled by StartDownloadFile just
        /// before it downloads.
        /// </summary>
        private string RemoteFilePath;
        private string LocalFilePath;


        /// <summary>
        /// Worker thread running SftpFuncion. It polls FnCodeList until AutoUpdater.UpdateFinished
        /// becomes true.
        /// </summary>
        Thread Sftp;
        /// <summary>
        /// Outcome flags written by StartDownloadFile on the worker thread and read by UpdateResult
        /// on the UI thread. isSftpDownloadStarted stays true for the whole StartDownloadFile call,
        /// so the timer does not read half-set results.
        /// </summary>
        public bool isSftpSkipped = false;
        public bool isSftpError = false;
        public bool isSftpDownloadStarted = false;

        /// <summary>
        /// Local path recorded for each downloaded slot. For slot 5 it holds the extraction folder
        /// instead of the archive. UpdateLocalXML turns these into paths relative to the executable
        /// folder.
        /// </summary>
        private string[] ElementDownloadedPath= new string[8];

        /// <summary>
        /// Work queue between the two threads: the UI side adds codes and the worker removes them.
        /// The entry is removed only after StartDownloadFile returns, so a non-empty queue also
        /// means the step is still in progress.
        /// </summary>
        public List<int> FnCodeList = new List<int>();
        public enum SftpStatus { Success, Cancelled, Error }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerSoftwareUpdate;
        private SaveFileDialog saveFileDialog_SetUp;
        private Label filename;
        private Label label2;
        private PictureBox pictureBox1;
        private ProgressBar progressBar;
        private Label label1;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DownloadUpdateDialog" /> class.
        /// </summary>
        /// <param name='downloadURL'>
        ///     URL of file to download.
        /// </param>
        public DownloadUpdateDialog(string[] downloadURL, bool[] ElementUpdate)
        {
            // The designer code creates the controls and wires the Load, FormClosing and timer
            // Tick handlers that drive the download sequence.
            InitializeComponent();
            _downloadURL = downloadURL;
            // Sets how many slots are processed. Slot indices from 0 up to this count minus one
            // are read from both arrays, so the two arrays must be at least this long.
            _File2DownLoadCount = _downloadURL.Length;
            // Arrays are reference types, so slots cleared by this dialog after a failure are also
            // cleared in the caller's array.
            _ElementUpdate = ElementUpdate;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DownloadUpdateDialog" /> class.
        /// </summary>
        public DownloadUpdateDialog()
        {
        }

        /// <summary>
        /// Starts the update cycle: queues one download step, starts the worker thread, and enables
        /// the timer that collects each step's result.
        /// </summary>
        private void DownloadUpdateDialogLoad(object sender, EventArgs e)
        {
            // The queue is reset before the thread starts, so only this single code 0 is pending
            // for slot CurrentFileDownload.
            FnCodeList.Clear();
            FnCodeList.Add(0);
            Sftp = new Thread(SftpFuncion);
            Sftp.Start();
            timerSoftwareUpdate.Enabled = true;
        }

        /// <summary>
        /// Takes a 0–100 percentage, so it suits a progress bar whose Maximum is 100. The SFTP path
        /// instead sets Maximum to the file size in bytes.
        /// </summary>
        private void OnDownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        #region Install Update
        /// <summary>
        /// Completion handler in the AsyncCompletedEventArgs style. It mirrors UpdateResult: it
        /// retries a failed or cancelled transfer up to five times, then handles the finished file
        /// by slot, then starts the next slot or finishes the whole update.
        /// </summary>
        private void OnDownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            var ConnectionStatus = false;
            if (e.Cancelled || e.Error != null)
            {
                if (ConnectionErrorCounter < 5)
                {
                    ConnectionErrorCounter = ConnectionErrorCounter + 1;
                    // Steps the index back by one so the retry fetches the same slot again.
                    // ConnectionStatus true stops the code below from also moving on.
                    CurrentFileDownload = CurrentFileDownload - 1;
                    Thread.Sleep(200);
                    ConnectionStatus = true;
                    StartDownloadFile();
                }
                else
                {
                    ConnectionStatus = false;
                    ConnectionErrorCounter = 0;
                    // After five failed retries the slot that was just attempted, at index minus
                    // one, is marked as not updated, its partial file is deleted, and the overall
                    // failure flag is raised.
                    _ElementUpdate[(CurrentFileDownload) - 1] = false;
                    File.Delete(_tempPath);
                    AutoUpdater.UpdateFail = true;
                }
            }
            else
            {
                ConnectionStatus = false;
                progressBar.Value = progressBar.Maximum;
                switch (CurrentFileDownload)
                {
                    case 1://Setup
                        _SetUptempPath = _tempPath;
                        // Builds a version suffix from the first two parts of
                        // AutoUpdater.CurrentVersion, with the minor part padded to two digits.
                        // For example, 2.5 gives "2" and "05", so "Setup.msi" is offered as
                        // "Setup_v205".
                        string[] ver = AutoUpdater.CurrentVersion.ToString(2).Split(Convert.ToChar("."));
                        ver[1] = int.Parse(ver[1]).ToString("D2");
                        saveFileDialog_SetUp.FileName = Path.GetFileName(_tempPath).Replace(".msi", "_v" + ver[0] + ver[1]);
                        saveFileDialog_SetUp.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        // If the user cancels, no copy is made, but _SetUptempPath still points at
                        // the temporary download.
                        if (saveFileDialog_SetUp.ShowDialog() != DialogResult.Cancel)
                        {
                            string sourcePath = _tempPath;
                            string targetPath = Path.GetDirectoryName(saveFileDialog_SetUp.FileName);
                            string sourceFile = Path.GetFileName(saveFileDialog_SetUp.FileName);

                            var fileInfo = new FileInfo(sourcePath);
                            if (fileInfo.Exists)
                            {
                                if (!Directory.Exists(targetPath))
                                {
                                    Directory.CreateDirectory(targetPath);
                                }
                                if (File.Exists(string.Format("{0}\\{1}", targetPath, sourceFile)))//if the downloaded file already exists in the setup folder, delete the old one
                                {
                                    File.Delete(string.Format("{0}\\{1}", targetPath, sourceFile));
                                }
                                fileInfo.CopyTo(string.Format("{0}\\{1}", targetPath, sourceFile), true);
                            }
                        }
                        break;
                    case 6:
                        try
                        {
                            // Case 6 is slot 5, the configuration archive. Its entries are
                            // extracted into a fixed subfolder next to the archive, and then the
                            // archive itself is deleted.
                            ZipFile zFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(_tempPath);
                            string UpdatedPath = Path.GetDirectoryName(_tempPath) + "\\Vexon custom configurations";
                            if (!Directory.Exists(UpdatedPath))
                            {
                                Directory.CreateDirectory(UpdatedPath);
                            }
                            foreach (ZipEntry e1 in zFile)
                            {
                                // Ignore directories
                                if (e1.IsFile)
                                {
                                    // Path.GetFileName drops folder names inside the archive, so
                                    // every file lands in the same folder. FileMode.Create lets a
                                    // later entry with the same name overwrite an earlier one.
                                    using (FileStream streamWriter = new FileStream(UpdatedPath + "\\" + Path.GetFileName(e1.Name), FileMode.Create, FileAccess.Write))
                                    {
                                        zFile.GetInputStream(e1).CopyTo(streamWriter);
                                    }
                                }
                            }
                            // For this slot the recorded path is the extraction folder, which
                            // UpdateLocalXML stores for the archive entry.
                            ElementDownloadedPath[(CurrentFileDownload) - 1] = UpdatedPath;
                            zFile.Close();
                            File.Delete(_tempPath);
                        }
                        catch
                        {
                            // Any extraction error clears the slot, removes the archive and raises
                            // AutoUpdater.UpdateFail. The slot counts as failed, but the sequence
                            // still continues.
                            _ElementUpdate[(CurrentFileDownload) - 1] = false;
                            File.Delete(_tempPath);
                            AutoUpdater.UpdateFail = true;
                        }
                        break;
                    case 8: //InfoText
                        AutoUpdater.InfoTextUpdated = true;
                        ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                        break;
                    case 7://DataRipper
                        ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                        break;
                    default://Firmware and CFGs
                        ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                        break;
                }
            }

            // Reached after a success or after giving up on a slot. A retry in progress has
            // already restarted the download above.
            if (!ConnectionStatus)
            {
                if (CurrentFileDownload < _File2DownLoadCount)
                {
                    Thread.Sleep(300);
                    StartDownloadFile();
                }
                else
                {
                    progressBar.Value = progressBar.Maximum;
                    UpdateLocalXML();
                    System.Threading.Thread.Sleep(100);
                    AutoUpdater.UpdateFinished = true;
                    // If slot 6 was not updated, DrvVersion is reset to the installed driver
                    // version, so the XML and later checks do not report a version that was never
                    // downloaded.
                    if (!_ElementUpdate[6])//DataRipper
                    {
                        AutoUpdater.DrvVersion = AutoUpdater.InstalledVersions.Drv;
                    }
                    // When slot 0 (the setup) was updated, the path is handed to AutoUpdater and
                    // the whole application exits instead of only this dialog closing.
                    if (_ElementUpdate[0])//If DataCollector
                    {
                        AutoUpdater.StartSetUp = true;
                        AutoUpdater.Setup_Path = _SetUptempPath;
                        Application.Exit();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Performs one download step for slot CurrentFileDownload on the worker thread. A wanted
        /// slot with a usable remote path is connected to, downloaded and disconnected, and then
        /// CurrentFileDownload is advanced. Otherwise isSftpSkipped or isSftpError is set and the
        /// index is left as it is. When the index is already at or past the slot count, nothing
        /// happens.
        /// </summary>
        public void StartDownloadFile()
        {
            // Raised first, so the UI timer does not call UpdateResult while this step runs.
            isSftpDownloadStarted = true;
            if (CurrentFileDownload < _File2DownLoadCount)
            {
                if (_ElementUpdate[CurrentFileDownload])
                {
                    // Slot 7 makes the dialog fully transparent. The changes go through Invoke
                    // because this method runs on the worker thread.
                    if (CurrentFileDownload == 7)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            AllowTransparency = true;
                        });
                        this.Invoke((MethodInvoker)delegate
                        {
                            Opacity = 0;
                        });
                    }
                    // A new client is created for each slot using the server settings held by
                    // AutoUpdater. The server's host key is passed to AutoUpdater.CheckHostKey
                    // while connecting.
                    var client = new SftpClient(AutoUpdater.ServerUrl, AutoUpdater.Port, AutoUpdater.LogIn, AutoUpdater.PassWord);
                    client.HostKeyReceived += AutoUpdater.CheckHostKey;
                    string ConnectionErrorMessageResult = string.Empty;
                    try
                    {
                        // A connection failure is caught here rather than thrown. The outcome is
                        // judged only from IsConnected below.
                        client.Connect();
                    }
                    catch (Exception errorException)
                    {
                        ConnectionErrorMessageResult = errorException.Message;
                    }

                    bool isconnected = client.IsConnected;
                    // An empty or null URL leaves both status flags as the previous step set them,
                    // and no file is fetched.
                    if (_downloadURL[CurrentFileDownload] != string.Empty && _downloadURL[CurrentFileDownload] != null)
                    {
                        MethodInvoker AdjFileName = null;

                        string AdjPath= _downloadURL[CurrentFileDownload];

                        AdjPath = AdjPath.Replace(Convert.ToChar(92), Convert.ToChar(47));//"\\" to "/"
                        RemoteFilePath = AdjPath;
                        if (isconnected)
                        {
                            // A remote path without a file extension counts as an error, just like
                            // a failed connection.
                            string ext = Path.GetExtension(AdjPath);
                            if (ext != string.Empty)
                            {
                                if (RemoteFilePath != string.Empty)
                                {
                                    // The slot picks the local folder. Slot 0 goes to the user's
                                    // temp folder. Slots 1, 6 and 7 go to the Firmware folder, the
                                    // DataLinkerDriver folder and the folder of the executing
                                    // assembly itself. Every other slot goes to
                                    // FactoryConfigurations.
                                    switch (CurrentFileDownload)
                                    {
                                        case 0://Setup
                                            _tempPath = string.Format("{0}{1}", Path.GetTempPath(), GetFileName(AdjPath));
                                            break;
                                        case 1://FirmWave
                                            _tempPath = string.Format("{0}{1}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Firmware\\", GetFileName(AdjPath));
                                            break;
                                        case 6://DataRipper
                                            _tempPath = string.Format("{0}{1}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DataLinkerDriver\\", GetFileName(AdjPath));
                                            break;
                                        case 7://ReadMe
                                            _tempPath = string.Format("{0}{1}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\", GetFileName(AdjPath));
                                            break;
                                        default://Configs
                                            _tempPath = string.Format("{0}{1}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\FactoryConfigurations\\", GetFileName(AdjPath));
                                            break;
                                    }
                                    LocalFilePath = _tempPath;
                                    try
                                    {
                                        // Reads the remote size first, so the progress bar's
                                        // Maximum is in bytes and matches the byte counts reported
                                        // by DownloadProgresBar.
                                        SftpFileAttributes attr = client.GetAttributes(RemoteFilePath);
                                        progressBar.Invoke((MethodInvoker)delegate
                                        {
                                            progressBar.Maximum = (int)attr.Size;
                                        });
                                        // Shows the bare file name of the current transfer in the
                                        // label, updated through the UI thread.
                                        filename.Invoke(AdjFileName ?? (AdjFileName = () 
                                            =>
                                            filename.Text = GetFileName(AdjPath)
                                        ));
                                        // File.Create overwrites any existing local file. If the
                                        // slot's folder does not exist it throws, and the catch
                                        // below turns that into a slot error.
                                        using (Stream fileStream = File.Create(LocalFilePath))
                                        {
                                            client.DownloadFile(RemoteFilePath, fileStream, DownloadProgresBar);
                                        }
                                        client.Disconnect();
                                        // The index is advanced only after a complete download,
                                        // and the path is then recorded at the new index minus
                                        // one, which is the slot just fetched.
                                        CurrentFileDownload = CurrentFileDownload + 1;
                                        isSftpSkipped = false;
                                        isSftpError = false;
                                        ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                                    }
                                    catch (Exception)
                                    {
                                        //Remote file missing, connection dropped or local write failed: the element fails
                                        isSftpSkipped = false;
                                        isSftpError = true;
                                    }
                                }
                            }
                            else//The URL has no Path to the File
                            {
                                isSftpSkipped = false;
                                isSftpError = true;
                            }

                        }
                        else//It's not connected
                        {
                            isSftpSkipped = false;
                            isSftpError = true;
                        }
                    }
                    // The client is disposed for every wanted slot, whatever the outcome, before
                    // the step ends.
                    client.Dispose();
                }
                else
                {
                    // A slot whose update flag is false is only marked as skipped. SftpSkipped
                    // later moves the index past it.
                    isSftpSkipped = true;
                    isSftpError = false;
                }
            }
            // Clearing this flag, together with SftpFuncion removing the queue entry, lets the
            // next timer tick call UpdateResult.
            isSftpDownloadStarted = false;
        }

        /// <summary>
        /// Progress callback from the SFTP download. It receives the bytes transferred so far and
        /// marshals the value to the progress bar through Invoke.
        /// </summary>
        private void DownloadProgresBar(ulong uploaded)
        {
            progressBar.Invoke((MethodInvoker)delegate
            {
                progressBar.Value = (int)uploaded;
            });
        }

        /// <summary>
        /// Adds a fixed host in front of the remote path so it parses as an absolute URI, then
        /// returns the last segment of its local path. For example, "/a/b/file.cfg" yields
        /// "file.cfg".
        /// </summary>
        private static string GetFileName(string url)
        {
            string FileName = string.Empty;
            if (String.IsNullOrEmpty(FileName))
            {
                Uri uri = new Uri("//203.0.113.10"+url);
                FileName = Path.GetFileName(uri.LocalPath);
            }
            return FileName;
        }

        /// <summary>
        /// Rewrites the local XML configuration that sits next to the assembly. For each updated
        /// slot it sets the version child and Path child of every element with the matching tag
        /// name, then saves the file in place. Slot 0 has no entry here.
        /// </summary>
        private void UpdateLocalXML()
        {
            string XMLFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "SiriusII_Local_Config.xml";
            // The stream is closed right after loading, so the same file can be opened again by
            // doc.Save at the end.
            Stream fsxml = new FileStream(XMLFilePath, FileMode.Open);

            XmlDocument doc = new XmlDocument();
            if (fsxml != null)
            {
                try
                {
                    doc.Load(fsxml);
                }
                finally
                {
                    fsxml.Close();
                }
                XmlNodeList typeFirmware = doc.GetElementsByTagName("Firmware");
                XmlNodeList typeCFG2 = doc.GetElementsByTagName("CFG2Sensors");
                XmlNodeList typeCFG3 = doc.GetElementsByTagName("CFG3Sensors");
                XmlNodeList typeCFG4 = doc.GetElementsByTagName("CFG4Sensors");
                XmlNodeList typeDataRipper = doc.GetElementsByTagName("DataLinkerDriver");
                XmlNodeList typeInfoText = doc.GetElementsByTagName("InfoText");
                XmlNodeList typeCFGZip = doc.GetElementsByTagName("CFGZip");
                // The text entry depends on AutoUpdater.InfoTextUpdated rather than on a slot
                // flag, and it reads slot 7's recorded path.
                if (AutoUpdater.InfoTextUpdated && typeInfoText != null)
                {
                    foreach (XmlNode node in typeInfoText)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {
                            versionNode.InnerText = AutoUpdater.InfoTextFileCurrentVersion.ToString();
                        }

                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null)
                        {
                            // Removing the executable folder makes the stored path relative. For
                            // example, "C:\App\ReadMe.rtf" with executable folder "C:\App" is
                            // stored as "\ReadMe.rtf".
                            path.InnerText = ElementDownloadedPath[7].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }
                    }
                }
                
                // Slot 1 is the firmware. A null recorded path leaves the Path node unchanged
                // while the version is still written.
                if (_ElementUpdate[1] && typeFirmware != null)
                {
                    foreach (XmlNode node in typeFirmware)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {                            
                            versionNode.InnerText = AutoUpdater.CurrentFWVersion.ToString();
                        }
                            
                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null && ElementDownloadedPath[1] != null)
                        {
                            path.InnerText = ElementDownloadedPath[1].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }   
                    }
                }

                // Slot 5 stores the extraction folder recorded for the archive, not the archive
                // file itself.
                if (_ElementUpdate[5] && typeCFGZip != null)
                {
                    foreach (XmlNode node in typeCFGZip)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {
                            versionNode.InnerText = AutoUpdater.CFGZipCurrentVersion.ToString();
                        }

                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null && ElementDownloadedPath[5] != null)
                        {
                            path.InnerText = ElementDownloadedPath[5].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }
                    }
                }

                // Slots 2, 3 and 4 map to the CFG2Sensors, CFG3Sensors and CFG4Sensors tags, each
                // with its own current version from AutoUpdater.
                if (_ElementUpdate[2] && typeCFG2 != null)
                {
                    foreach (XmlNode node in typeCFG2)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {
                            versionNode.InnerText = AutoUpdater.CFG2CurrentVersion.ToString();
                        }

                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null && ElementDownloadedPath[2] != null)
                        {
                            path.InnerText = ElementDownloadedPath[2].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }
                    }
                }

                if (_ElementUpdate[3] && typeCFG3 != null)
                {
                    foreach (XmlNode node in typeCFG3)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {
                            versionNode.InnerText = AutoUpdater.CFG3CurrentVersion.ToString();
                        }

                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null && ElementDownloadedPath[3] != null)
                        {
                            path.InnerText = ElementDownloadedPath[3].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }
                    }
                }
                
                if (_ElementUpdate[4] && typeCFG4  != null)
                {
                    foreach (XmlNode node in typeCFG4)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {
                            versionNode.InnerText = AutoUpdater.CFG4CurrentVersion.ToString();
                        }

                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null && ElementDownloadedPath[4] != null)
                        {
                            path.InnerText = ElementDownloadedPath[4].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }
                    }
                }

                // Slot 6 writes DrvVersion. When that slot was not updated, the callers reset
                // DrvVersion to the installed value first.
                if (_ElementUpdate[6] && typeDataRipper != null)
                {
                    foreach (XmlNode node in typeDataRipper)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");
                        if (versionNode != null)
                        {
                            versionNode.InnerText = AutoUpdater.DrvVersion.ToString();
                        }

                        XmlNode path = node.SelectSingleNode("Path");
                        if (path != null && ElementDownloadedPath[6] != null)
                        {
                            path.InnerText = ElementDownloadedPath[6].Replace(Path.GetDirectoryName(Application.ExecutablePath), string.Empty);
                        }
                    }
                }
                // Saves over the file that was loaded. Tags that are not found are simply skipped,
                // because their node lists are empty.
                doc.Save(XMLFilePath);
            }
            else
            {
                AutoUpdater.UpdateFinished = true;
            }
        }

        /// <summary>
        /// Setting UpdateFinished ends the worker thread's loop whenever the dialog closes,
        /// including when the user closes it early.
        /// </summary>
        private void DownloadUpdateDialogFormClosing(object sender, FormClosingEventArgs e)
        {
            AutoUpdater.UpdateFinished = true;
        }

        /// <summary>
        /// Worker loop. It busy-polls the queue and, for code 0, runs one download step. The entry
        /// is removed only after the step returns, which the timer relies on to know the step is
        /// over. The loop ends once AutoUpdater.UpdateFinished is true.
        /// </summary>
        public void SftpFuncion()
        {
            while (!AutoUpdater.UpdateFinished)
            {
                if (FnCodeList.Count > 0)
                {
                    var FnCode = FnCodeList[0];
                    switch (FnCode)
                    {
                        case 0:
                            StartDownloadFile();
                            break;
                    }
                    FnCodeList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Handles a failed step. The index was not advanced on failure, so the current slot is the
        /// failed one: a failure at slot 3 clears _ElementUpdate[3] and moves on to slot 4. It then
        /// queues the next slot or finishes the update.
        /// </summary>
        public void SftpError()
        {
            AutoUpdater.UpdateFail = true;
            _ElementUpdate[CurrentFileDownload] = false;
            CurrentFileDownload = CurrentFileDownload + 1;
            if (CurrentFileDownload < _File2DownLoadCount)
            {
                FnCodeList.Add(0);
            }
            else
            {
                progressBar.Value = progressBar.Maximum;
                UpdateLocalXML();
                System.Threading.Thread.Sleep(100);
                AutoUpdater.UpdateFinished = true;
                timerSoftwareUpdate.Enabled = false;
                if (!_ElementUpdate[6])
                {
                    AutoUpdater.DrvVersion = AutoUpdater.InstalledVersions.Drv;
                }
                if (_ElementUpdate[0])//If DataCollector
                {
                    // On this path the setup file is opened through the shell before the
                    // application exits. The success path in UpdateResult instead hands the path
                    // to AutoUpdater.
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = _SetUptempPath,
                        UseShellExecute = true
                    };
                    Process.Start(startInfo);

                    Application.Exit();
                }
                else
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Handles an unwanted slot by stepping past it. At the end it finishes like SftpError, but
        /// it does not reset DrvVersion.
        /// </summary>
        public void SftpSkipped()
        {
            CurrentFileDownload = CurrentFileDownload + 1;
            if (CurrentFileDownload < _File2DownLoadCount)
            {
                FnCodeList.Add(0);
            }
            else
            {
                progressBar.Value = progressBar.Maximum;
                UpdateLocalXML();
                System.Threading.Thread.Sleep(100);
                AutoUpdater.UpdateFinished = true;
                timerSoftwareUpdate.Enabled = false;
                if (_ElementUpdate[0])
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = _SetUptempPath,
                        UseShellExecute = true
                    };
                    Process.Start(startInfo);

                    Application.Exit();
                }
                else
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread after each step. A skipped or failed step is handed to SftpSkipped
        /// or SftpError. Otherwise the slot just downloaded (CurrentFileDownload minus one) gets
        /// its slot-specific handling. Then the next slot is queued, or the update is finished.
        /// </summary>
        private void UpdateResult(bool err)
        {
            bool ConnectionStatus = false;
            if (isSftpSkipped)
            {
                SftpSkipped();
                return;
            }
            if (isSftpError)
            {
                SftpError();
                return;
            }
            // Also reached on success, because both flags are false then. Only an err argument of
            // true leads to the retry branch.
            if (!isSftpSkipped)
            {
                if (err)
                {
                    if (ConnectionErrorCounter < 5)
                    {
                        ConnectionErrorCounter = ConnectionErrorCounter + 1;
                        CurrentFileDownload = CurrentFileDownload - 1;
                        Thread.Sleep(200);
                        ConnectionStatus = true;
                        // A retry queues the previous slot again. ConnectionStatus true stops the
                        // code below from queuing another step.
                        FnCodeList.Add(0);
                    }
                    else
                    {
                        ConnectionStatus = false;
                        ConnectionErrorCounter = 0;
                        _ElementUpdate[(CurrentFileDownload) - 1] = false;
                        File.Delete(_tempPath);
                        AutoUpdater.UpdateFail = true;
                    }
                }
                else
                {
                    ConnectionStatus = false;
                    progressBar.Value = progressBar.Maximum;
                    // The cases are one-based because the index was already advanced. Case 1 is
                    // the setup, case 6 the archive, case 7 slot 6, and case 8 slot 7.
                    switch (CurrentFileDownload)
                    {
                        case 1://Setup
                            _SetUptempPath = _tempPath;
                            string[] ver = AutoUpdater.CurrentVersion.ToString(2).Split(Convert.ToChar("."));
                            // Same suffix rule as in OnDownloadComplete: version 3.7 gives
                            // "_v307".
                            ver[1] = int.Parse(ver[1]).ToString("D2");
                            saveFileDialog_SetUp.FileName = Path.GetFileName(_tempPath).Replace(".msi", "_v" + ver[0] + ver[1]);
                            saveFileDialog_SetUp.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            if (saveFileDialog_SetUp.ShowDialog() != DialogResult.Cancel)
                            {
                                string sourcePath = _tempPath;
                                string targetPath = Path.GetDirectoryName(saveFileDialog_SetUp.FileName);
                                string sourceFile = Path.GetFileName(saveFileDialog_SetUp.FileName);

                                var fileInfo = new FileInfo(sourcePath);
                                if (fileInfo.Exists)
                                {
                                    if (!Directory.Exists(targetPath))
                                    {
                                        Directory.CreateDirectory(targetPath);
                                    }
                                    if (File.Exists(string.Format("{0}\\{1}", targetPath, sourceFile)))//if the downloaded file already exists in the setup folder, delete the old one
                                    {
                                        File.Delete(string.Format("{0}\\{1}", targetPath, sourceFile));
                                    }
                                    fileInfo.CopyTo(string.Format("{0}\\{1}", targetPath, sourceFile), true);
                                }
                            }
                            break;
                        case 6:
                            ZipFile zFile = null;
                            try
                            {
                                zFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(_tempPath);
                                string UpdatedPath = Path.GetDirectoryName(_tempPath) + "\\Vexon custom configurations";
                                if (!Directory.Exists(UpdatedPath))
                                {
                                    Directory.CreateDirectory(UpdatedPath);
                                }
                                foreach (ZipEntry e1 in zFile)
                                {
                                    // Ignore directories
                                    if (e1.IsFile)
                                    {
                                        using (FileStream streamWriter = new FileStream(UpdatedPath + "\\" + Path.GetFileName(e1.Name), FileMode.Create, FileAccess.Write))
                                        {
                                            zFile.GetInputStream(e1).CopyTo(streamWriter);
                                        }
                                    }
                                }
                                ElementDownloadedPath[(CurrentFileDownload) - 1] = UpdatedPath;
                                zFile.Close();
                                File.Delete(_tempPath);
                            }
                            catch
                            {
                                // The archive is closed before File.Delete, so the delete is not
                                // blocked by the archive's own open handle.
                                if (zFile != null) zFile.Close();
                                _ElementUpdate[(CurrentFileDownload) - 1] = false;
                                File.Delete(_tempPath);
                                AutoUpdater.UpdateFail = true;
                            }
                            break;
                        case 8: //InfoText
                            AutoUpdater.InfoTextUpdated = true;
                            ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                            break;
                        case 7://DataRipper
                            ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                            break;
                        default://Firmware and CFGs
                            ElementDownloadedPath[(CurrentFileDownload) - 1] = _tempPath;
                            break;
                    }
                }
            }
            if(!ConnectionStatus)
            {
                if (CurrentFileDownload < _File2DownLoadCount)
                {
                    Thread.Sleep(300);
                    // Resets the bar for the next file. Its Maximum is set again from that file's
                    // size.
                    progressBar.Value = 0;
                    FnCodeList.Add(0);
                }
                else
                {
                    progressBar.Value = progressBar.Maximum;
                    UpdateLocalXML();
                    System.Threading.Thread.Sleep(100);
                    // Setting this flag ends the worker loop, and disabling the timer stops
                    // further calls to UpdateResult.
                    AutoUpdater.UpdateFinished = true;
                    timerSoftwareUpdate.Enabled = false;
                    if (!_ElementUpdate[6])//DataRipper
                    {
                        AutoUpdater.DrvVersion = AutoUpdater.InstalledVersions.Drv;
                    }
                    if (_ElementUpdate[0])//If DataCollector
                    {
                        AutoUpdater.StartSetUp = true;
                        AutoUpdater.Setup_Path = _SetUptempPath;
                        Application.Exit();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
        }
        /// <summary>
        /// Fires on the UI thread and acts only when no step is running and the queue is empty,
        /// which means the last step has finished. It then evaluates that step, always with err
        /// false.
        /// </summary>
        private void TimerSoftwareUpdateTick(object sender, EventArgs e)
        {
            if (!isSftpDownloadStarted && FnCodeList.Count == 0)
            {
                UpdateResult(false);
            }
        }

        /// <summary>
        /// Releases the designer components, including the timer. The worker thread is stopped
        /// separately, through UpdateFinished.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog. The timer has no Interval set here, and it is enabled by
        /// the Load handler, not at design time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadUpdateDialog));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.filename = new System.Windows.Forms.Label();
            this.saveFileDialog_SetUp = new System.Windows.Forms.SaveFileDialog();
            this.timerSoftwareUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(72, 42);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(270, 23);
            this.progressBar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(72, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Downloading Update...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Current file";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filename
            // 
            this.filename.BackColor = System.Drawing.SystemColors.Window;
            this.filename.Location = new System.Drawing.Point(74, 77);
            this.filename.Name = "filename";
            this.filename.Size = new System.Drawing.Size(268, 23);
            this.filename.TabIndex = 5;
            this.filename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveFileDialog_SetUp
            // 
            this.saveFileDialog_SetUp.DefaultExt = "msi";
            this.saveFileDialog_SetUp.Filter = "Windows installer (*.msi)|*.msi";
            this.saveFileDialog_SetUp.Title = "Save Sirius II setup";
            // 
            // timerSoftwareUpdate
            // 
            this.timerSoftwareUpdate.Tick += new System.EventHandler(this.TimerSoftwareUpdateTick);
            // 
            // DownloadUpdateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 112);
            this.Controls.Add(this.filename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 145);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 145);
            this.Name = "DownloadUpdateDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Software Update";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadUpdateDialogFormClosing);
            this.Load += new System.EventHandler(this.DownloadUpdateDialogLoad);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
