/*
 * Checks the start-up update. Versions recorded in the local config XML are compared with the
 * server's list, newer elements are downloaded into the program folder, the custom configuration
 * zip is unpacked, and each new version is recorded. Most tests begin from Fresh, the folder as
 * installed, and read the local config file directly. Some call the loading methods through
 * reflection without showing the form.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using AutoUpdaterDotNET;
using Xunit;

namespace Sirius.Tests
{
    // Needs the update server of stubs/update-server running.
    public class UpdateTests
    {
        private static string Local(string element, string child)
        {
            XmlDocument local = new XmlDocument();
            local.Load(ProgramUnderTest.LocalXml);
            // The first element with that tag and the text of its named child are taken. A missing
            // element or child ends in an exception rather than an empty string.
            return local.GetElementsByTagName(element)[0][child].InnerText;
        }

        private static string LocalVersion(string element)
        {
            return Local(element, "version");
        }

        // The folder the custom configurations were unpacked into, as the local config records it
        private static string CustomConfigurations()
        {
            // The recorded path is appended to the folder by concatenation, since the local config
            // stores paths with a leading separator, as in LocalConfigRules.
            return ProgramUnderTest.Folder + Local("CFGZip", "Path");
        }

        private static string InFolder(string path)
        {
            return Path.Combine(ProgramUnderTest.Folder, path);
        }

        [Fact]
        public void StartDownloadsWhatTheServerHasNewerAndRecordsIt()
        {
            ProgramUnderTest.Fresh();
            Directory.CreateDirectory(InFolder("Firmware"));
            // A stale file is planted where the firmware goes, so the assertion after start shows
            // that an existing file is overwritten.
            File.WriteAllText(InFolder("Firmware/Firmware.s19"), new string('#', 100) + "stale");
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                Assert.True(File.Exists(InFolder("Firmware/Firmware.s19")));
                Assert.DoesNotContain("stale", File.ReadAllText(InFolder("Firmware/Firmware.s19")));
                Assert.True(File.Exists(InFolder("FactoryConfigurations/Factory_Config_2_Sensors.cfg")));
                Assert.True(File.Exists(InFolder("FactoryConfigurations/Factory_Config_4_Sensors.cfg")));
                Assert.True(File.Exists(Path.Combine(CustomConfigurations(), "Van.cfg")));
                Assert.True(File.Exists(Path.Combine(CustomConfigurations(), "Pickup.cfg")));
                // Once the zip is unpacked, the zip file itself is removed.
                Assert.False(File.Exists(InFolder("FactoryConfigurations/Custom configurations.zip")));
                Assert.True(File.Exists(InFolder("DataLinkerDriver/DataLinkerDriverSetup.exe")));
                Assert.True(File.Exists(InFolder("ReadMe.rtf")));
                // Software is recorded as the running version, no setup is left to start after
                // exit, and the form opens.
                Assert.Equal(AutoUpdater.InstalledVersions.Application.ToString(), LocalVersion("Software"));
                Assert.Equal("2.1", LocalVersion("Firmware"));
                Assert.Equal("1.1", LocalVersion("CFG3Sensors"));
                Assert.Equal("1.2", LocalVersion("CFGZip"));
                Assert.Equal("2.12", LocalVersion("DataLinkerDriver"));
                Assert.Equal("1.3", LocalVersion("InfoText"));
                Assert.False(AutoUpdater.StartSetUp);
                Assert.True(program.Form.Visible);
            }
        }

        [Fact]
        public void NewerZipAloneIsUnpackedAfterTheSkippedElements()
        {
            ProgramUnderTest.Fresh();
            using (var program = new ProgramUnderTest())
            {
                program.Start();
            }
            // The first run records where the zip was unpacked. That folder is then emptied except
            // for a stale Pickup.cfg.
            string unpacked = CustomConfigurations();
            Directory.Delete(unpacked, true);
            Directory.CreateDirectory(unpacked);
            File.WriteAllText(Path.Combine(unpacked, "Pickup.cfg"), new string('#', 100) + "stale");
            // The zip's recorded 1.2 becomes 1.0, so on the second start the zip is fetched and
            // unpacked over the stale file while the other elements stay as they were.
            File.WriteAllText(ProgramUnderTest.LocalXml, File.ReadAllText(ProgramUnderTest.LocalXml).Replace("<version>1.2</version>", "<version>1.0</version>"));
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                Assert.True(File.Exists(Path.Combine(unpacked, "Van.cfg")));
                Assert.DoesNotContain("stale", File.ReadAllText(Path.Combine(unpacked, "Pickup.cfg")));
                Assert.Equal("1.2", LocalVersion("CFGZip"));
            }
        }

        [Fact]
        public void ElementsMissingOnTheServerAreLeftOutAndTheRestDownloaded()
        {
            ProgramUnderTest.Fresh();
            // The server's list, with no file behind the 4-sensor configuration and the read-me (the last element)
            string list = Path.Combine(Path.GetTempPath(), "SiriusII_Server_Config_Missing_Files.xml");
            // The server's list is copied with two file names changed. The local config points to
            // the copy by wrapping its path in '@'.
            File.WriteAllText(list, File.ReadAllText("/home/siriusupdate/Data/SiriusII_Server_Config.xml")
                .Replace("Factory_Config_4_Sensors.cfg", "Missing.cfg").Replace("ReadMe.rtf", "Missing.rtf"));
            File.WriteAllText(ProgramUnderTest.LocalXml, "<SiriusII><FileUpdateInfo>@" + list + "@</FileUpdateInfo></SiriusII>");
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                Assert.True(program.Form.Visible);
                // A missing file leaves its element at 0.0, and the start still completes and
                // fetches the other elements.
                Assert.Equal("0.0", LocalVersion("CFG4Sensors"));
                Assert.Equal("0.0", LocalVersion("InfoText"));
                Assert.True(File.Exists(Path.Combine(CustomConfigurations(), "Van.cfg")));
                Assert.Equal("2.12", LocalVersion("DataLinkerDriver"));
            }
        }

        [Fact]
        public void ServerWithAnotherHostKeyIsNotTrusted()
        {
            ProgramUnderTest.Fresh();
            using (var program = new ProgramUnderTest())
            {
                program.Form = new MainForm();
                // This reads the local config and sets the server list name. The connection
                // settings then come from the app config by hand, so that only the host key
                // differs from the server's.
                program.Call("InitLoadLocalXML");
                AutoUpdater.ServerUrl = ConfigurationManager.AppSettings["UpdateServerUrl"];
                AutoUpdater.Port = int.Parse(ConfigurationManager.AppSettings["UpdatePort"]);
                AutoUpdater.LogIn = ConfigurationManager.AppSettings["UpdateLogIn"];
                AutoUpdater.PassWord = ConfigurationManager.AppSettings["UpdatePassWord"];
                AutoUpdater.HostKey = "SHA256:" + new string('A', 43);
                AutoUpdater.CheckForUpdate(program.Get<string>("XML_RemoteFileName"));
                Assert.False(File.Exists(InFolder("Firmware/Firmware.s19")));
            }
        }

        [Fact]
        public void NeverUpdatedInstallWarnsAndStopsWithoutAServer()
        {
            ProgramUnderTest.Fresh();
            using (var program = new ProgramUnderTest())
            {
                program.Form = new MainForm();
                program.Call("InitLoadLocalXML");
                // With no local config, LoadLocalXML returns false, shows a Warning box and
                // records firmware as 0.0.
                Assert.False((bool)program.Call("LoadLocalXML"));
                Assert.Contains("Warning", program.Messages);
                Assert.Equal("0.0", LocalVersion("Firmware"));
            }
        }

        [Fact]
        public void LocalConfigRules()
        {
            ProgramUnderTest.Fresh();
            // This local config has a firmware version without a dot, a server list wrapped in
            // '@', and a read-me whose file Fresh has removed.
            File.WriteAllText(ProgramUnderTest.LocalXml,
                "<SiriusII><FileUpdateInfo>@/elsewhere/Server.xml@</FileUpdateInfo>" +
                "<Firmware><version>3</version><Path>\\Firmware</Path></Firmware>" +
                "<InfoText><version>1.3</version><Path>\\ReadMe.rtf</Path></InfoText></SiriusII>");
            using (var program = new ProgramUnderTest())
            {
                program.Form = new MainForm();
                program.Call("InitLoadLocalXML");
                // A version without a dot is a major version
                Assert.Equal(new Version(3, 0), AutoUpdater.InstalledVersions.FW);
                // A server list wrapped in '@' is kept in place of the built-in one
                Assert.Equal("/elsewhere/Server.xml", program.Get<string>("XML_RemoteFileName"));
                // The wrapped path also stays in the file.
                Assert.Contains("@/elsewhere/Server.xml@", File.ReadAllText(ProgramUnderTest.LocalXml));
                // A read-me that is not there counts as never downloaded
                Assert.Equal(new Version(0, 0), AutoUpdater.InstalledVersions.InfoText);
                // A later load does not replace the kept server list.
                program.Call("LoadLocalXML");
                Assert.Equal("/elsewhere/Server.xml", program.Get<string>("XML_RemoteFileName"));
            }
        }
    }
}
