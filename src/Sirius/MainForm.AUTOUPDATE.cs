using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;

namespace Sirius
{
    public partial class MainForm : Form
    {
        #region ***** AutoUpdate ***************************

        //Load XMLLocalConfig on MainForm
        //If XMLLocalConfig don't exists,load from Resource
        private void InitLoadLocalXML()
        {
            //Load XML Local Config
            try
            {
                #region CheckNewFolder

                //Check FactoryConfigurations folder:Not Exists:Create It!
                string CurrentDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // The three folders are created beside the executable before any XML is read.
                // Later update steps expect them to exist, and CreateDirectory on an existing
                // folder would be harmless anyway.
                if (!Directory.Exists(CurrentDir + "\\FactoryConfigurations"))
                {
                    Directory.CreateDirectory(CurrentDir + "\\FactoryConfigurations");
                }

                //Check Firmware folder
                if (!Directory.Exists(CurrentDir + "\\Firmware"))
                {
                    Directory.CreateDirectory(CurrentDir + "\\Firmware");
                }

                //Check DataLinkerDriver folder
                if (!Directory.Exists(CurrentDir + "\\DataLinkerDriver"))
                {
                    Directory.CreateDirectory(CurrentDir + "\\DataLinkerDriver");
                }

                #endregion

                #region Local Variables

                //Get Current Program Version
                InstalledVersions.Application = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;

                //Local And Resource XMLDocuments and Streams
                XmlDocument localxmlDoc = new XmlDocument();
                // The stream is assigned in one of the two branches below. A failure in both
                // leaves it null, and the null check then guards it.
                Stream localxmlStream;
                XmlDocument resxmlDoc = new XmlDocument();
                Stream resxmlStream;

                //Load XMl Local Config 
                string localFile = CurrentDir + "\\SiriusII_Local_Config.xml";

                #endregion

                //Load XML File from Resource Stream(XMlDefaultDocumentStream)
                resxmlStream = this.GetType().Assembly.GetManifestResourceStream("Sirius.AutoUpdateClass.XML_Local_Default.SiriusII_Local_Config.xml");

                // A missing or locked local file throws here. The built-in default is then read as
                // the "local" document as well, so both documents start out identical.
                try
                {
                    //Try to load XML File Local Config
                    localxmlStream = new FileStream(localFile, FileMode.Open);
                }
                catch
                {
                    //Not Found: Load XML File from Resource Stream
                    localxmlStream = this.GetType().Assembly.GetManifestResourceStream("Sirius.AutoUpdateClass.XML_Local_Default.SiriusII_Local_Config.xml");
                }

                // The resource stream is null when no embedded resource has that name. In that
                // case nothing is merged or saved, and the method returns silently.
                if (localxmlStream != null && resxmlStream != null)
                {
                    //Load XML Default From Steam
                    localxmlDoc.Load(localxmlStream);
                    // The resource document is loaded second, and it is the one written to disk,
                    // so local values must be copied into it before saving.
                    resxmlDoc.Load(resxmlStream);

                    //Load the XML Configuration form Stream (XML Local Configuration File)
                    XmlNodeList localsoftware = localxmlDoc.GetElementsByTagName("Software");
                    XmlNodeList localfirmware = localxmlDoc.GetElementsByTagName("Firmware");
                    XmlNodeList localcfg2 = localxmlDoc.GetElementsByTagName("CFG2Sensors");
                    XmlNodeList localcfg3 = localxmlDoc.GetElementsByTagName("CFG3Sensors");
                    XmlNodeList localcfg4 = localxmlDoc.GetElementsByTagName("CFG4Sensors");
                    XmlNodeList localfileupdate = localxmlDoc.GetElementsByTagName("FileUpdateInfo");
                    XmlNodeList locdatalinkerdriver = localxmlDoc.GetElementsByTagName("DataLinkerDriver");
                    XmlNodeList locinfotext = localxmlDoc.GetElementsByTagName("InfoText");
                    XmlNodeList loccfgzip = localxmlDoc.GetElementsByTagName("CFGZip");

                    //Load the XML Default Configuration form Stream (XML Resource Configuration File)
                    XmlNodeList ressoftware = resxmlDoc.GetElementsByTagName("Software");
                    XmlNodeList resfirmware = resxmlDoc.GetElementsByTagName("Firmware");
                    XmlNodeList rescfg2 = resxmlDoc.GetElementsByTagName("CFG2Sensors");
                    XmlNodeList rescfg3 = resxmlDoc.GetElementsByTagName("CFG3Sensors");
                    XmlNodeList rescfg4 = resxmlDoc.GetElementsByTagName("CFG4Sensors");
                    XmlNodeList resfileupdate = resxmlDoc.GetElementsByTagName("FileUpdateInfo");
                    XmlNodeList resdatalinkerdriver = resxmlDoc.GetElementsByTagName("DataLinkerDriver");
                    XmlNodeList resinfotext = resxmlDoc.GetElementsByTagName("InfoText");
                    XmlNodeList rescfgzip = resxmlDoc.GetElementsByTagName("CFGZip");

                    #region Get Remote XML File 

                    //Get URL Where unzip packages
                    string URL_File = string.Empty;
                    // GetElementsByTagName returns an empty list, not null, when a tag is missing,
                    // so Count is the real test here.
                    if (localfileupdate != null && localfileupdate.Count > 0)
                    {
                        foreach (XmlNode node in localfileupdate)
                        {
                            // With several FileUpdateInfo elements, only the text of the last one
                            // is kept.
                            URL_File = node.InnerText;
                        }
                    }

                    //Get File name of XML Remote
                    if (URL_File.Length > 0 && URL_File[0] == '@' && URL_File[URL_File.Length - 1] == '@')
                    {

                        // A value wrapped in '@' marks a file name that was set locally. The '@'s
                        // are stripped for use. For example, "@remote.xml@" becomes "remote.xml".
                        XML_RemoteFileName = URL_File.TrimStart('@').TrimEnd('@');
                        //Load XML in Local File Configuration
                        if (resfileupdate != null)
                        {
                            foreach (XmlNode node in resfileupdate)
                            {
                                // The wrapped form is kept, '@'s included, in the document that
                                // gets saved, so the local name wins again on the next start.
                                node.InnerText = URL_File;
                            }

                        }
                    }
                    else
                    {
                        if (resfileupdate != null)
                        {
                            foreach (XmlNode node in resfileupdate)
                            {
                                // Without the '@' marker, the built-in default name is used and
                                // the local value is dropped.
                                XML_RemoteFileName = node.InnerText;
                            }

                        }
                    }

                    #endregion

                    #region Software Node

                    //If we have some entities
                    if (localsoftware != null && localsoftware.Count > 0)
                    {
                        // This stays empty if no Software element has a version child. In that
                        // case the resource Software version is written empty.
                        string strversionprog = string.Empty;

                        //Try to found the Current Program Version in XML Config File
                        foreach (XmlNode node in localsoftware)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            // Elements without a version child are skipped, and the text keeps its
                            // default.
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                strversionprog = value.InnerText;
                                //Check if This version is the correct number
                                if (!strversionprog.Contains(".")) strversionprog += ".0";

                                //Convert to Version Type
                                Version xmlprogversion;
                                try
                                {
                                    // System.Version needs at least "major.minor", which is why a
                                    // ".0" is appended above. Any text that still cannot be parsed
                                    // falls back to 0.0, so a damaged entry reads as "never
                                    // installed" instead of stopping start-up.
                                    xmlprogversion = new Version(strversionprog);
                                }
                                catch
                                {
                                    xmlprogversion = new Version("0.0");
                                }

                                //Check if in XML Local Saved is installed Software (Error)
                                if (xmlprogversion < InstalledVersions.Application)
                                {
                                    //Re-Set Current Version
                                    value.InnerText = InstalledVersions.Application.ToString();
                                    // The rewritten value is kept so that the resource document
                                    // below receives the up-to-date version string.
                                    strversionprog = value.InnerText;
                                }

                            }
                        }

                        //That's Why we Load the Information from InnerText and Set to ClassVariables:
                        //In XML Resource file Sotfare

                        if (ressoftware != null)
                        {
                            // The local value is written into the resource document, which is the
                            // one saved later. Local values therefore survive, but they take the
                            // element layout of the built-in defaults.
                            foreach (XmlNode node in ressoftware)
                            {
                                //Set Current Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    nodo.InnerText = strversionprog;
                                }
                            }
                        }

                    }
                    //If is a New Configuration File and there is no any "Software"  is a New Config File
                    else
                    {
                        // On a fresh file, the built-in version is still raised to the running
                        // version when it is older, so the saved file never records an older
                        // program.
                        if (ressoftware != null)
                        {
                            foreach (XmlNode node in ressoftware)
                            {
                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversionprog = value.InnerText;
                                    //Check if This version is the correct number
                                    if (!strversionprog.Contains(".")) strversionprog += ".0";

                                    //Convert to Version Type
                                    Version xmlprogversion;
                                    try
                                    {
                                        xmlprogversion = new Version(strversionprog);
                                    }
                                    catch
                                    {
                                        xmlprogversion = new Version("0.0");
                                    }

                                    //Check if in XML Local Saved is installed Software (Error)
                                    if (xmlprogversion < InstalledVersions.Application)
                                    {
                                        //Re-Set Current Version
                                        value.InnerText = InstalledVersions.Application.ToString();
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region Firmware Node

                    //Cycle Local Firmware Version
                    if (localfirmware != null && localfirmware.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in localfirmware)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            // Missing version children leave InstalledVersions.FW at whatever
                            // value it held before this call.
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                string strversion = value.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmlfirmware;
                                try
                                {
                                    xmlfirmware = new Version(strversion);
                                }
                                catch
                                {
                                    xmlfirmware = new Version("0.0");
                                }

                                // With several Firmware elements, the last one with a version
                                // decides InstalledVersions.FW. The same holds for FWPath.
                                InstalledVersions.FW = xmlfirmware;
                            }

                            //Get Firmware Path
                            XmlNode fwpath = node.SelectSingleNode("Path");
                            // The path text is taken verbatim. No existence check is made for
                            // firmware.
                            if (fwpath != null)
                            {
                                FWPath = fwpath.InnerText;
                            }
                        }

                        //Cycle Resource Firmware Version
                        if (resfirmware != null)
                        {
                            foreach (XmlNode node in resfirmware)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    // Only the version and Path children of the resource node are
                                    // replaced. Any other default children stay as shipped.
                                    nodo.InnerText = InstalledVersions.FW.ToString();
                                }

                                //Set Path
                                XmlNode fwpath = node.SelectSingleNode("Path");
                                if (fwpath != null)
                                {
                                    fwpath.InnerText = FWPath;
                                }
                            }
                        }
                    }
                    //Firmware Note is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (resfirmware != null)
                        {
                            // When no local entry exists, the defaults supply both the version and
                            // the path, and the resource document is saved unchanged for this
                            // section.
                            foreach (XmlNode node in resfirmware)
                            {
                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Check if This version is the correct number
                                    if (!strversion.Contains(".")) strversion += ".0";

                                    //Convert to Version Type
                                    Version xmlfirmware;
                                    try
                                    {
                                        xmlfirmware = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmlfirmware = new Version("0.0");
                                    }

                                    InstalledVersions.FW = xmlfirmware;
                                }

                                //Get Firmware Path
                                XmlNode fwpath = node.SelectSingleNode("Path");
                                if (fwpath != null)
                                {
                                    FWPath = fwpath.InnerText;
                                }
                            }
                        }
                    }

                    #endregion

                    #region InfoText Note

                    //Get Local Info Text Downloaded Version
                    if (locinfotext != null && locinfotext.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in locinfotext)
                        {
                            //Get Version from XML File
                            XmlNode nodo = node.SelectSingleNode("version");
                            if (nodo != null)
                            {
                                //Get Value From XML Config File
                                string strversion = nodo.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmlinfotext;
                                try
                                {
                                    xmlinfotext = new Version(strversion);
                                }
                                catch
                                {
                                    xmlinfotext = new Version("0.0");
                                }

                                // The version read here can still be overridden to 0.0 below if
                                // the file it names is missing.
                                InstalledVersions.InfoText = xmlinfotext;
                            }

                            //Get Path from XML File
                            XmlNode itpath = node.SelectSingleNode("Path");
                            if (itpath != null)
                            {
                                InfoTextPath = itpath.InnerText;

                                //Check Info Text File exists
                                CurrentDir = Path.GetDirectoryName(Application.ExecutablePath);
                                // The path is appended with no separator, so a stored path has to
                                // begin with a backslash. For example, "\\Help\\info.txt" gives
                                // "<exe folder>\\Help\\info.txt".
                                if (!File.Exists(CurrentDir + InfoTextPath))
                                {
                                    // If the help text file is gone, its version is reset to 0.0.
                                    // It then counts as not installed and is written back that
                                    // way.
                                    InstalledVersions.InfoText = new Version("0.0");
                                }
                            }
                        }

                        //Load All XML File and Set Info Text
                        if (resinfotext != null)
                        {
                            foreach (XmlNode node in resinfotext)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    // This writes the possibly reset version, so a missing file is
                                    // recorded as 0.0 in the saved document.
                                    nodo.InnerText = InstalledVersions.InfoText.ToString();
                                }

                                //Set Path
                                XmlNode itpath = node.SelectSingleNode("Path");
                                if (itpath != null)
                                {
                                    itpath.InnerText = InfoTextPath;
                                }

                            }
                        }

                    }
                    //Info text is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (resinfotext != null)
                        {
                            foreach (XmlNode node in resinfotext)
                            {
                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Check if This version is the correct number
                                    if (!strversion.Contains(".")) strversion += ".0";

                                    //Convert to Version Type
                                    Version xmlinfotext;
                                    try
                                    {
                                        xmlinfotext = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmlinfotext = new Version("0.0");
                                    }

                                    InstalledVersions.InfoText = xmlinfotext;
                                }

                                //Get Info Text Path
                                XmlNode itpath = node.SelectSingleNode("Path");
                                if (itpath != null)
                                {
                                    InfoTextPath = itpath.InnerText;

                                    //Check Info Text File exists
                                    CurrentDir = Path.GetDirectoryName(Application.ExecutablePath);
                                    // The same existence rule applies to the default path: no file
                                    // means version 0.0.
                                    if (!File.Exists(CurrentDir + InfoTextPath))
                                    {
                                        InstalledVersions.InfoText = new Version("0.0");
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region Cfg Zip

                    //Get Local CFG Zip
                    if (loccfgzip != null && loccfgzip.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in loccfgzip)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                string strversion = value.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmlcfgzip;
                                try
                                {
                                    xmlcfgzip = new Version(strversion);
                                }
                                catch
                                {
                                    xmlcfgzip = new Version("0.0");
                                }

                                // The last CFGZip element with a version sets
                                // InstalledVersions.CFGZip.
                                InstalledVersions.CFGZip = xmlcfgzip;
                            }

                            //Get CFG Zip Path
                            XmlNode cfgzippath = node.SelectSingleNode("Path");
                            if (cfgzippath != null)
                            {
                                CFGZipPath = cfgzippath.InnerText;
                            }
                        }

                        //Cycle Resource CFG Zip Version
                        if (rescfgzip != null)
                        {
                            foreach (XmlNode node in rescfgzip)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    // The local version and path replace the defaults, just as for
                                    // firmware.
                                    nodo.InnerText = InstalledVersions.CFGZip.ToString();
                                }

                                //Set Path
                                XmlNode cfgzippath = node.SelectSingleNode("Path");
                                if (cfgzippath != null)
                                {
                                    cfgzippath.InnerText = CFGZipPath;
                                }
                            }
                        }
                    }
                    //CFG Zip Node is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (rescfgzip != null)
                        {
                            foreach (XmlNode node in rescfgzip)
                            {
                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Check if This version is the correct number
                                    if (!strversion.Contains(".")) strversion += ".0";

                                    //Convert to Version Type
                                    Version xmlcfgzip;
                                    try
                                    {
                                        xmlcfgzip = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmlcfgzip = new Version("0.0");
                                    }

                                    // Defaults apply only when the local file has no CFGZip
                                    // element at all.
                                    InstalledVersions.CFGZip = xmlcfgzip;
                                }

                                //Get CFG Zip Path
                                XmlNode cfgzippath = node.SelectSingleNode("Path");
                                if (cfgzippath != null)
                                {
                                    CFGZipPath = cfgzippath.InnerText;
                                }
                            }
                        }
                    }

                    #endregion

                    #region CFG2
                    //Cycle Local CFG2
                    if (localcfg2 != null && localcfg2.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in localcfg2)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                string strversion = value.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmlcfg2s;
                                try
                                {
                                    xmlcfg2s = new Version(strversion);
                                }
                                catch
                                {
                                    xmlcfg2s = new Version("0.0");
                                }

                                // Values are read from the local document, and the resource
                                // document is updated after the loop.
                                InstalledVersions.CFG2S = xmlcfg2s;
                            }

                            //Get CFG Path
                            XmlNode cfg2path = node.SelectSingleNode("Path");
                            if (cfg2path != null)
                            {
                                CFG2Path = cfg2path.InnerText;
                            }
                        }

                        //Cycle Resource CFG2 Version
                        if (rescfg2 != null)
                        {
                            foreach (XmlNode node in rescfg2)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    // Version.ToString reproduces only the components that were
                                    // parsed. For example, "2.1" stays "2.1", and 0.0 is written
                                    // as "0.0".
                                    nodo.InnerText = InstalledVersions.CFG2S.ToString();
                                }

                                //Set Path
                                XmlNode cfg2path = node.SelectSingleNode("Path");
                                if (cfg2path != null)
                                {
                                    cfg2path.InnerText = CFG2Path;
                                }
                            }
                        }




                    }
                    //CFG2 Node is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (rescfg2 != null)
                        {
                            foreach (XmlNode node in rescfg2)
                            {

                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Convert to Version Type
                                    Version xmlcfg2s;
                                    try
                                    {
                                        // No ".0" is appended to the built-in default: its version
                                        // text must already contain a dot to parse as anything
                                        // other than 0.0.
                                        xmlcfg2s = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmlcfg2s = new Version("0.0");
                                    }

                                    InstalledVersions.CFG2S = xmlcfg2s;
                                }

                                //Get CFG Path
                                XmlNode cfg2path = node.SelectSingleNode("Path");
                                if (cfg2path != null)
                                {
                                    CFG2Path = cfg2path.InnerText;
                                }
                            }
                        }
                    }

                    #endregion

                    #region CFG3
                    //Cycle Local CFG3
                    if (localcfg3 != null && localcfg3.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in localcfg3)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                string strversion = value.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmlcfg3s;
                                try
                                {
                                    xmlcfg3s = new Version(strversion);
                                }
                                catch
                                {
                                    xmlcfg3s = new Version("0.0");
                                }

                                // The same pattern applies to CFG3: the last element read decides.
                                InstalledVersions.CFG3S = xmlcfg3s;
                            }

                            //Get CFG Path
                            XmlNode cfg3path = node.SelectSingleNode("Path");
                            if (cfg3path != null)
                            {
                                CFG3Path = cfg3path.InnerText;
                            }
                        }

                        //Cycle Resource CFG3 Version
                        if (rescfg3 != null)
                        {
                            foreach (XmlNode node in rescfg3)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    nodo.InnerText = InstalledVersions.CFG3S.ToString();
                                }

                                //Set Path
                                XmlNode cfg3path = node.SelectSingleNode("Path");
                                if (cfg3path != null)
                                {
                                    cfg3path.InnerText = CFG3Path;
                                }
                            }
                        }




                    }
                    //CFG3 Node is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (rescfg3 != null)
                        {
                            foreach (XmlNode node in rescfg3)
                            {

                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Convert to Version Type
                                    Version xmlcfg3s;
                                    try
                                    {
                                        xmlcfg3s = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmlcfg3s = new Version("0.0");
                                    }

                                    // With no local CFG3 element, the built-in defaults set the
                                    // version and path.
                                    InstalledVersions.CFG3S = xmlcfg3s;
                                }

                                //Get CFG Path
                                XmlNode cfg3path = node.SelectSingleNode("Path");
                                if (cfg3path != null)
                                {
                                    CFG3Path = cfg3path.InnerText;
                                }
                            }
                        }
                    }
                    #endregion

                    #region CFG4

                    //Cycle Local CFG4
                    if (localcfg4 != null && localcfg4.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in localcfg4)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                string strversion = value.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmlcfg4s;
                                try
                                {
                                    xmlcfg4s = new Version(strversion);
                                }
                                catch
                                {
                                    xmlcfg4s = new Version("0.0");
                                }

                                // The same pattern applies to CFG4: the last element read decides.
                                InstalledVersions.CFG4S = xmlcfg4s;
                            }

                            //Get CFG Path
                            XmlNode cfg4path = node.SelectSingleNode("Path");
                            if (cfg4path != null)
                            {
                                CFG4Path = cfg4path.InnerText;
                            }
                        }

                        //Cycle Resource CFG4 Version
                        if (rescfg4 != null)
                        {
                            foreach (XmlNode node in rescfg4)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    nodo.InnerText = InstalledVersions.CFG4S.ToString();
                                }

                                //Set Path
                                XmlNode cfg4path = node.SelectSingleNode("Path");
                                if (cfg4path != null)
                                {
                                    cfg4path.InnerText = CFG4Path;
                                }
                            }
                        }




                    }
                    //CFG4 Node is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (rescfg4 != null)
                        {
                            foreach (XmlNode node in rescfg4)
                            {
                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Convert to Version Type
                                    Version xmlcfg4s;
                                    try
                                    {
                                        xmlcfg4s = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmlcfg4s = new Version("0.0");
                                    }

                                    // With no local CFG4 element, the built-in defaults set the
                                    // version and path.
                                    InstalledVersions.CFG4S = xmlcfg4s;
                                }

                                //Get CFG Path
                                XmlNode cfg4path = node.SelectSingleNode("Path");
                                if (cfg4path != null)
                                {
                                    CFG4Path = cfg4path.InnerText;
                                }
                            }
                        }
                    }

                    #endregion

                    #region DataLinkerDriver

                    //Cycle Local DataLinkerDriver Version
                    if (locdatalinkerdriver != null && locdatalinkerdriver.Count > 0)
                    {
                        //Check Version and Write it in XML Configuration
                        foreach (XmlNode node in locdatalinkerdriver)
                        {
                            //Get Current Version
                            XmlNode value = node.SelectSingleNode("version");
                            if (value != null)
                            {
                                //Get Value From XML Config File
                                string strversion = value.InnerText;

                                //Check if This version is the correct number
                                if (!strversion.Contains(".")) strversion += ".0";

                                //Convert to Version Type
                                Version xmldrvdownloadedversion;
                                try
                                {
                                    xmldrvdownloadedversion = new Version(strversion);
                                }
                                catch
                                {
                                    xmldrvdownloadedversion = new Version("0.0");
                                }

                                // The downloaded driver version is held separately from
                                // InstalledVersions.Drv. The downloaded one is the value written
                                // back below.
                                InstalledVersions.DrvDownloaded = xmldrvdownloadedversion;
                            }

                            //Get DataLinkerDriver Path
                            XmlNode drvpath = node.SelectSingleNode("Path");
                            if (drvpath != null)
                            {
                                DrvPath = drvpath.InnerText;
                            }
                        }

                        //Cycle Resource DataLinkerDriver Version
                        if (resdatalinkerdriver != null)
                        {
                            foreach (XmlNode node in resdatalinkerdriver)
                            {
                                //Set Version
                                XmlNode nodo = node.SelectSingleNode("version");
                                if (nodo != null)
                                {
                                    // The downloaded driver version is copied into the defaults,
                                    // and so is the path below.
                                    nodo.InnerText = InstalledVersions.DrvDownloaded.ToString();
                                }

                                //Set Path
                                XmlNode drvpath = node.SelectSingleNode("Path");
                                if (drvpath != null)
                                {
                                    drvpath.InnerText = DrvPath;
                                }
                            }
                        }
                    }
                    //DataLinkerDriver Note is not Found
                    else
                    {
                        //Check Version and Write it in XML Configuration
                        if (resdatalinkerdriver != null)
                        {
                            foreach (XmlNode node in resdatalinkerdriver)
                            {
                                //Get Current Version
                                XmlNode value = node.SelectSingleNode("version");
                                if (value != null)
                                {
                                    //Get Value From XML Config File
                                    string strversion = value.InnerText;

                                    //Check if This version is the correct number
                                    if (!strversion.Contains(".")) strversion += ".0";

                                    //Convert to Version Type
                                    Version xmldrvversion;
                                    try
                                    {
                                        xmldrvversion = new Version(strversion);
                                    }
                                    catch
                                    {
                                        xmldrvversion = new Version("0.0");
                                    }

                                    // When there is no local entry, the built-in default fills
                                    // InstalledVersions.Drv, not DrvDownloaded.
                                    InstalledVersions.Drv = xmldrvversion;
                                }

                                //Get DataLinkerDriver Path
                                XmlNode drvpath = node.SelectSingleNode("Path");
                                if (drvpath != null)
                                {
                                    DrvPath = drvpath.InnerText;
                                }
                            }
                        }
                    }

                    #endregion

                    //Close XML Streams
                    localxmlStream.Close();
                    // Both streams are closed before saving because the local file was opened with
                    // FileMode.Open, which takes read/write access and shares only reading. Saving
                    // to the same path while that handle is open would throw an IOException.
                    resxmlStream.Close();

                    //Save Local Configuration File
                    resxmlDoc.Save(localFile);
                }

            }
            catch (UnauthorizedAccessException)
            {
                // The form is brought to the front so that the error box is not hidden behind
                // other windows during start-up.
                Activate();
                // Only access errors are caught here. Any other failure, such as malformed XML,
                // propagates to the caller.
                MessageBox.Show("Sirius II has not write permission!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Application.Exit only posts the shutdown. Code after this method's caller can
                // still run.
                Application.Exit();
            }
        }

        //Load XMLLocalConfig
        bool LoadLocalXML()
        {
            #region Local Variables

            // Reads the local configuration written by InitLoadLocalXML and fills the version and
            // path fields from it. This method expects that method to have run first, so the file
            // already exists.
            string CurrentDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            //Get Current Program Version
            InstalledVersions.Application = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;

            //Local XMLDocument and Streams
            XmlDocument localxmlDoc = new XmlDocument();
            Stream localxmlStream;

            //Local Configuration File
            string localFile = CurrentDir + "\\SiriusII_Local_Config.xml";

            #endregion

            try
            {
                // If the local file cannot be opened, an embedded default is tried instead.
                localxmlStream = new FileStream(localFile, FileMode.Open);
            }
            catch
            {
                localxmlStream = this.GetType().Assembly.GetManifestResourceStream("Sirius.AutoUpdateClass.XML_Local_Default.SiriusII_Local_Config.xml");
            }

            // A null stream means neither source is available. The method returns false without
            // touching any state.
            if (localxmlStream != null)
            {
                //Load XMl Default Configuration From File Stream
                try
                {
                    localxmlDoc.Load(localxmlStream);
                }
                finally
                {
                    //Close Stream
                    localxmlStream.Close();
                }

                //Load the XML Local Configuration form Stream
                XmlNodeList localsoftware = localxmlDoc.GetElementsByTagName("Software");
                XmlNodeList localfirmware = localxmlDoc.GetElementsByTagName("Firmware");
                XmlNodeList localcfg2 = localxmlDoc.GetElementsByTagName("CFG2Sensors");
                XmlNodeList localcfg3 = localxmlDoc.GetElementsByTagName("CFG3Sensors");
                XmlNodeList localcfg4 = localxmlDoc.GetElementsByTagName("CFG4Sensors");
                XmlNodeList localfileupdate = localxmlDoc.GetElementsByTagName("FileUpdateInfo");
                XmlNodeList locdatalinkerdriver = localxmlDoc.GetElementsByTagName("DataLinkerDriver");
                XmlNodeList locinfotext = localxmlDoc.GetElementsByTagName("InfoText");
                XmlNodeList loccfgzip = localxmlDoc.GetElementsByTagName("CFGZip");

                //Get File name of XML Remote
                if (localfileupdate != null)
                {
                    foreach (XmlNode node in localfileupdate)
                    {
                        // A file name set locally is stored wrapped in '@'s, which are stripped for use.
                        XML_RemoteFileName = node.InnerText.TrimStart('@').TrimEnd('@');
                    }

                }

                //Get Current Program version Installed
                if (localsoftware != null)
                {
                    foreach (XmlNode node in localsoftware)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversionprog = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversionprog.Contains(".")) strversionprog += ".0";

                            //Convert to Version Type
                            Version xmlprogversion;
                            try
                            {
                                xmlprogversion = new Version(strversionprog);
                            }
                            catch
                            {
                                xmlprogversion = new Version("0.0");
                            }

                            //Check if This is the CURRENT Version Installed !
                            if (xmlprogversion < InstalledVersions.Application)
                            {
                                //Set Current Version if is higher than is installed
                                value.InnerText = InstalledVersions.Application.ToString();
                            }
                        }
                    }
                }

                //Get Current Firmware Version XML
                if (localfirmware != null)
                {
                    foreach (XmlNode node in localfirmware)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmlfirmware;
                            try
                            {
                                xmlfirmware = new Version(strversion);
                            }
                            catch
                            {
                                xmlfirmware = new Version("0.0");
                            }

                            // The last Firmware element with a version decides.
                            InstalledVersions.FW = xmlfirmware;
                        }

                        //Get Firmware Path
                        XmlNode fwpath = node.SelectSingleNode("Path");
                        if (fwpath != null)
                        {
                            FWPath = fwpath.InnerText;
                        }
                    }

                }

                //Get Local Info Text Version
                if (locinfotext != null)
                {
                    foreach (XmlNode node in locinfotext)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmlinfotext;
                            try
                            {
                                xmlinfotext = new Version(strversion);
                            }
                            catch
                            {
                                xmlinfotext = new Version("0.0");
                            }

                            // No file-existence check is made here. The saved version from the
                            // start-up merge is trusted as it stands.
                            InstalledVersions.InfoText = xmlinfotext;
                        }

                        //Get Info Text Path
                        XmlNode itpath = node.SelectSingleNode("Path");
                        if (itpath != null)
                        {
                            InfoTextPath = itpath.InnerText;
                        }
                    }

                }

                //Get Local CFG Zip Version
                if (loccfgzip != null)
                {
                    foreach (XmlNode node in loccfgzip)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmlcfgzip;
                            try
                            {
                                xmlcfgzip = new Version(strversion);
                            }
                            catch
                            {
                                xmlcfgzip = new Version("0.0");
                            }

                            InstalledVersions.CFGZip = xmlcfgzip;
                        }

                        //Get CFG Zip Path
                        XmlNode cfgzippath = node.SelectSingleNode("Path");
                        if (cfgzippath != null)
                        {
                            CFGZipPath = cfgzippath.InnerText;
                        }
                    }

                }

                //Get Current CFG2 Sensor Version XML
                if (localcfg2 != null)
                {
                    foreach (XmlNode node in localcfg2)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmlcfg2s;
                            try
                            {
                                // Here a ".0" is appended before parsing, so "3" parses as 3.0.
                                xmlcfg2s = new Version(strversion);
                            }
                            catch
                            {
                                xmlcfg2s = new Version("0.0");
                            }

                            InstalledVersions.CFG2S = xmlcfg2s;
                        }

                        //Get CFG Path
                        XmlNode cfg2path = node.SelectSingleNode("Path");
                        if (cfg2path != null)
                        {
                            CFG2Path = cfg2path.InnerText;
                        }
                    }

                }

                //Get Current CFG3 Sensor Version XML
                if (localcfg3 != null)
                {
                    foreach (XmlNode node in localcfg3)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmlcfg3s;
                            try
                            {
                                xmlcfg3s = new Version(strversion);
                            }
                            catch
                            {
                                xmlcfg3s = new Version("0.0");
                            }

                            InstalledVersions.CFG3S = xmlcfg3s;
                        }

                        //Get CFG Path
                        XmlNode cfg3path = node.SelectSingleNode("Path");
                        if (cfg3path != null)
                        {
                            CFG3Path = cfg3path.InnerText;
                        }
                    }

                }

                //Get Current CFG4 Sensor Version XML
                if (localcfg4 != null)
                {
                    foreach (XmlNode node in localcfg4)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmlcfg4s;
                            try
                            {
                                xmlcfg4s = new Version(strversion);
                            }
                            catch
                            {
                                xmlcfg4s = new Version("0.0");
                            }

                            InstalledVersions.CFG4S = xmlcfg4s;
                        }

                        //Get CFG Path
                        XmlNode cfg4path = node.SelectSingleNode("Path");
                        if (cfg4path != null)
                        {
                            CFG4Path = cfg4path.InnerText;
                        }
                    }

                }

                //Cycle Local DataLinkerDriver Version
                //Get Current DataLinkerDriver Downloaded Version XML
                if (locdatalinkerdriver != null)
                {
                    foreach (XmlNode node in locdatalinkerdriver)
                    {
                        //Get Current Version
                        XmlNode value = node.SelectSingleNode("version");
                        if (value != null)
                        {
                            //Get Value From XML Config File
                            string strversion = value.InnerText;

                            //Check if This version is the correct number
                            if (!strversion.Contains(".")) strversion += ".0";

                            //Convert to Version Type
                            Version xmldrv;
                            try
                            {
                                xmldrv = new Version(strversion);
                            }
                            catch
                            {
                                xmldrv = new Version("0.0");
                            }

                            // Only the downloaded driver version is refreshed here.
                            // InstalledVersions.Drv is not set by this method.
                            InstalledVersions.DrvDownloaded = xmldrv;
                        }

                        //Get DataDriverDriver Path
                        XmlNode drvpath = node.SelectSingleNode("Path");
                        if (drvpath != null)
                        {
                            DrvPath = drvpath.InnerText;
                        }

                    }
                }


                //Save Local XML Configuration File
                localxmlDoc.Save(localFile);


                //If At the first Start Sirius II
                if (InstalledVersions.FW == new Version("0.0") &&
                    InstalledVersions.CFG4S == new Version("0.0") &&
                    InstalledVersions.CFG3S == new Version("0.0") &&
                    InstalledVersions.CFG2S == new Version("0.0") &&
                    InstalledVersions.CFGZip == new Version("0.0") &&
                    InstalledVersions.InfoText == new Version("0.0")
                    )
                {
                    // The form is brought to the front so the warning is seen during start-up.
                    Activate();

                    MessageBox.Show("Sirius II is never been updated!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Shutdown is only requested here, so the false result still has to stop the
                    // caller from going on.
                    Application.Exit();

                    return false;

                }

                // True means the file was read and at least one component has a version above 0.0.
                return true;


            }
            else
            {
                // False here means no configuration source could be opened. No warning is shown in
                // this case.
                return false;
            }


        }

        #endregion

    }
}
