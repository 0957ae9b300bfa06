using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace AutoUpdaterDotNET
{
    /// <summary>
    ///     Versions of what is installed beside the program; 0.0 until read.
    /// </summary>
    public class ComponentVersions
    {
        public Version Application = new Version("0.0");
        public Version FW = new Version("0.0");
        public Version InfoText = new Version("0.0");
        public Version CFGZip = new Version("0.0");
        public Version CFG2S = new Version("0.0");
        public Version CFG3S = new Version("0.0");
        public Version CFG4S = new Version("0.0");
        public Version Drv = new Version("0.0");
        public Version DrvDownloaded = new Version("0.0");
    }

    /// <summary>
    ///     Checks the SFTP update server and downloads what is newer than installed.
    /// </summary>
    public static class AutoUpdater
    {
        public static string ServerUrl;
        public static int Port;
        public static string LogIn;
        public static string PassWord;
        //SHA256 fingerprint of the server's host key, as ssh-keygen -l prints it
        public static string HostKey;

        //Versions on the server, written to the local XML by the download dialog
        public static Version CurrentVersion;
        public static Version CurrentFWVersion;
        public static Version CFG2CurrentVersion;
        public static Version CFG3CurrentVersion;
        public static Version CFG4CurrentVersion;
        public static Version CFGZipCurrentVersion;
        public static Version InfoTextFileCurrentVersion;
        public static Version DrvVersion;

        public static ComponentVersions InstalledVersions = new ComponentVersions();

        public static bool UpdateFail;
        public static bool UpdateFinished;
        public static bool InfoTextUpdated;
        public static bool StartSetUp;
        public static string Setup_Path;

        /// <summary>
        ///     Trusts the server only when its host key has the fingerprint of the settings.
        /// </summary>
        internal static void CheckHostKey(object sender, HostKeyEventArgs e)
        {
            using (var sha256 = SHA256.Create())
            {
                e.CanTrust = "SHA256:" + Convert.ToBase64String(sha256.ComputeHash(e.HostKey)).TrimEnd('=') == HostKey;
            }
        }

        /// <summary>
        ///     Reads the server's XML, flags each element whose version is above the installed one
        ///     and downloads the flagged ones. A server that cannot be reached means no update.
        /// </summary>
        public static void CheckForUpdate(string remoteXmlFile)
        {
            XmlDocument serverXml = new XmlDocument();
            try
            {
                using (var client = new SftpClient(ServerUrl, Port, LogIn, PassWord))
                using (var stream = new MemoryStream())
                {
                    client.HostKeyReceived += CheckHostKey;
                    client.Connect();
                    client.DownloadFile(remoteXmlFile, stream);
                    stream.Position = 0;
                    serverXml.Load(stream);
                }
            }
            catch (Exception)
            {
                return;
            }

            //Element order of the download dialog
            string[] elements = { "Software", "Firmware", "CFG2Sensors", "CFG3Sensors", "CFG4Sensors", "CFGZip", "DataLinkerDriver", "InfoText" };
            Version[] installed = { InstalledVersions.Application, InstalledVersions.FW, InstalledVersions.CFG2S, InstalledVersions.CFG3S,
                InstalledVersions.CFG4S, InstalledVersions.CFGZip, InstalledVersions.DrvDownloaded, InstalledVersions.InfoText };
            Version[] server = new Version[elements.Length];
            string[] paths = new string[elements.Length];
            bool[] update = new bool[elements.Length];
            for (int i = 0; i < elements.Length; i++)
            {
                XmlNode node = serverXml.GetElementsByTagName(elements[i])[0];
                server[i] = new Version(node["version"].InnerText);
                paths[i] = node["Path"].InnerText;
                update[i] = server[i] > installed[i];
            }
            CurrentVersion = server[0];
            CurrentFWVersion = server[1];
            CFG2CurrentVersion = server[2];
            CFG3CurrentVersion = server[3];
            CFG4CurrentVersion = server[4];
            CFGZipCurrentVersion = server[5];
            DrvVersion = server[6];
            InfoTextFileCurrentVersion = server[7];

            if (update.Contains(true))
            {
                UpdateFinished = false;
                InfoTextUpdated = false;
                using (var dialog = new DownloadUpdateDialog(paths, update))
                {
                    dialog.ShowDialog();
                }
            }
        }
    }
}
