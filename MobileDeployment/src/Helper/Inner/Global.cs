/*
 * Keeps one deployment project in memory as a set of document objects, one per settings file, and
 * routes reads, writes and queries to them by an integer index. The static table turns an index
 * into a JSON file name and optional subfolder, from which ReadSettingFile and WriteSettingFile
 * build a path and call that document's Open or Save. CommonInfo holds the model, reader, keypad
 * and SDK values taken from the description, so index 0 must be read or initialized before the
 * documents that are handed CommonInfo. A new project runs SetTransition, then InitialModule,
 * which consumes and clears the shared transition. Other methods check compatibility, fill
 * transfer lists and name key codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ADCtoBarcode;
using AdcProductLib;
using GaldeVik.Declare;
using MobileDeployment.Helper.Document;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Route;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Helper.Utility;
using MobileDeployment.Model;
namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// getInstance hands out one lazily created instance. The changed and check flags, the
    /// transition, the host types and the barcode transfer list are static, so every instance
    /// shares them. The documents, CommonInfo, routes and identifier belong to each instance.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// These values are the keys of database and the type argument of ReadSettingFile,
        /// WriteSettingFile, GetApplicationData and GetSyncData. Values 0 to 30 name settings
        /// documents; the values from 1000 up mark items that are not documents.
        /// </summary>
        public const int XML_DESCRIPTION = 0;
        public const int XML_INSTALLATION = 1;
        public const int XML_AUTORUN = 2;
        public const int XML_BUTTON = 3;
        public const int XML_BARCODE = 4;
        public const int XML_BARCODE_SETTING = 5;
        public const int XML_CELLULAR = 6;
        public const int XML_WIFI = 7;
        public const int XML_WIRELESS = 8;
        public const int XML_TRANSFER = 9;
        public const int XML_APPLOCK_APPLICATIONS = 10;
        public const int XML_TERMINAL = 11;
        public const int XML_SETTING = 12;
        public const int XML_SOFTWARE_TRIGGER = 13;
        public const int XML_UHF = 14;
        public const int XML_UHF_SETTING = 15;
        public const int XML_WAVE_LIST = 16;
        public const int XML_RESERVOIR = 17;
        public const int XML_LAUNCHER_LIST = 18;
        public const int XML_ASSIST = 19;
        public const int XML_ENTERPRISE_SETTING = 20;
        public const int XML_SIP_CONTROL = 21;
        public const int XML_CUSTOMIZE = 22;
        public const int XML_PERMISSION = 23;
        public const int XML_PROGRAM = 24;
        public const int XML_WMDS_AGENT = 25;
        public const int XML_CERTIFICATION = 26;
        public const int XML_INTENT = 27;
        public const int XML_ACTION = 28;
        public const int XML_COLD_CHAIN = 29;
        public const int XML_EINK = 30;
        /// <summary>
        /// XML_SET_ALL and XML_RESTART have no entry in database. GetFilename returns null for
        /// them, and ReadSettingFile answers ILLEGAL_PROJECT.
        /// </summary>
        public const int XML_SET_ALL = 1000;
        public const int XML_INFO_LIST = 1001;
        public const int XML_LOG = 1002;
        public const int XML_RESTART = 1003;

        /// <summary>
        /// Models whose projects can carry UHF settings. SetRFID tests the same six models with its
        /// own inline condition, so adding a model to this set does not change that method.
        /// </summary>
        public static readonly HashSet<DeviceModel> UhfModels = new HashSet<DeviceModel>
        {
            DeviceModel.Device_RK25,
            DeviceModel.Device_RK26,
            DeviceModel.Device_RS35,
            DeviceModel.Device_RS36,
            DeviceModel.Device_RS38,
            DeviceModel.Device_RS20
        };

        /// <summary>
        /// Backing field for getInstance; volatile makes a write by one thread visible to a later
        /// reader on another.
        /// </summary>
        private static volatile Global instance = null;

        /// <summary>
        /// Maps each index to its file entry. When ClassifyFolder is not empty it begins with a
        /// backslash and sits between the project folder and the name, so index 16 under folder P
        /// reads P\TE\Wav.json. The 1002 log name is formatted once, when the static fields
        /// initialize, so it keeps that moment's yyyyMMdd stamp for the rest of the process.
        /// Entries 1, 2 and 23 exist in the table, but WriteSettingFile writes those files only
        /// while handling index 24.
        /// </summary>
        private static Dictionary<int, XmlInfo> database = new Dictionary<int, XmlInfo>
        {
            {
                0,
                new XmlInfo
                {
                    Name = "Description.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                1,
                new XmlInfo
                {
                    Name = "AutoInstallation.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                2,
                new XmlInfo
                {
                    Name = "AutoRun.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                3,
                new XmlInfo
                {
                    Name = "ButtonAssignment.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                4,
                new XmlInfo
                {
                    Name = "BarcodeReader.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                5,
                new XmlInfo
                {
                    Name = "ReaderSettings.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                6,
                new XmlInfo
                {
                    Name = "CellularData.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                7,
                new XmlInfo
                {
                    Name = "WiFi.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                8,
                new XmlInfo
                {
                    Name = "WirelessManager.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                9,
                new XmlInfo
                {
                    Name = "FileTransfer.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                10,
                new XmlInfo
                {
                    Name = "AutoImport_AppLock.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                16,
                new XmlInfo
                {
                    Name = "Wav.json",
                    ClassifyFolder = "\\TE",
                    Inner = true
                }
            },
            {
                11,
                new XmlInfo
                {
                    Name = "TE_settings.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                12,
                new XmlInfo
                {
                    Name = "SystemSetting.json",
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                17,
                new XmlInfo
                {
                    Name = "AppRecord.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                13,
                new XmlInfo
                {
                    Name = "SoftwareTrigger.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                21,
                new XmlInfo
                {
                    Name = "SIP.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                14,
                new XmlInfo
                {
                    Name = "EZConfig.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                15,
                new XmlInfo
                {
                    Name = "EZConfigSetting.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                22,
                new XmlInfo
                {
                    Name = "Customization.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                18,
                new XmlInfo
                {
                    Name = "Launcher.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                19,
                new XmlInfo
                {
                    Name = "AssistInfo.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                20,
                new XmlInfo
                {
                    Name = "EnterpriseSettings.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                1002,
                new XmlInfo
                {
                    Name = string.Format("\\ADC_{0}.log", DateTime.Now.ToString("yyyyMMdd")),
                    ClassifyFolder = string.Empty,
                    Inner = false
                }
            },
            {
                1001,
                new XmlInfo
                {
                    Name = "AppInfo.json",
                    ClassifyFolder = "\\AutoRun",
                    Inner = true
                }
            },
            {
                23,
                new XmlInfo
                {
                    Name = "AutoPermission.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                24,
                new XmlInfo
                {
                    Name = "Programme.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                25,
                new XmlInfo
                {
                    Name = "WmdsAgent.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                26,
                new XmlInfo
                {
                    Name = "InstallCertification.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                27,
                new XmlInfo
                {
                    Name = "BroadcastIntent.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                28,
                new XmlInfo
                {
                    Name = "DeployOneAction.json",
                    ClassifyFolder = "\\Script",
                    Inner = true
                }
            },
            {
                29,
                new XmlInfo
                {
                    Name = "Heater.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            },
            {
                30,
                new XmlInfo
                {
                    Name = "InkTag.json",
                    ClassifyFolder = string.Empty,
                    Inner = true
                }
            }
        };

        /// <summary>
        /// Maps device name strings, as stored in project descriptions, to model values; Analyze
        /// reads it forward and getDeviceName backward. Two names map to the two RS31 enum members,
        /// and "General" maps to Device_Common. Lookup uses the default case-sensitive string
        /// comparer, so "rs35" finds nothing.
        /// </summary>
        private static Dictionary<string, DeviceModel> devicebase = new Dictionary<string, DeviceModel>
        {
            {
                "RS20",
                DeviceModel.Device_RS20
            },
            {
                "RK25",
                DeviceModel.Device_RK25
            },
            {
                "RK26",
                DeviceModel.Device_RK26
            },
            {
                "RS30",
                DeviceModel.Device_RS30
            },
            {
                "RS31",
                DeviceModel.Device_RS31_C
            },
            {
                "RS35",
                DeviceModel.Device_RS35
            },
            {
                "RS36",
                DeviceModel.Device_RS36
            },
            {
                "RS38",
                DeviceModel.Device_RS38
            },
            {
                "RS50",
                DeviceModel.Device_RS50
            },
            {
                "RS51",
                DeviceModel.Device_RS51
            },
            {
                "Hera51",
                DeviceModel.Device_Hera51
            },
            {
                "9700A",
                DeviceModel.Device_9700A
            },
            {
                "RK95",
                DeviceModel.Device_RK95
            },
            {
                "RK96",
                DeviceModel.Device_RK96
            },
            {
                "BHT1600",
                DeviceModel.Device_RS31_D
            },
            {
                "General",
                DeviceModel.Device_Common
            }
        };

        /// <summary>
        /// Filled by SetPackageRule. GetPackageRule hands out this same list object, so changes a
        /// caller makes to it show up here.
        /// </summary>
        private List<string> PackageRule_List = new List<string>();

        /// <summary>
        /// Each document below wraps one settings file from the table. All are created empty in the
        /// constructor, then filled by InitialModule for a new project or by ReadSettingFile for an
        /// opened one.
        /// </summary>
        private Document.DescriptionDocument DescriptionDoc;

        private Document.InstallationDocument InstallDoc;

        private Document.AutoRunDocument AutoRunDoc;

        private Document.ReaderDocument ReaderDoc;

        private Document.ButtonDocument ButtonDoc;

        private Document.WiFiDocument WiFiDoc;

        private Document.WirelessDocument WirelessDoc;

        private Document.FileTransferDocument TransferDoc;

        private Document.CellularDocument CellularDoc;

        private Document.SystemSettingDocument SystemDoc;

        private Document.TerminalDocument TEDoc;

        private Document.AppLockDocument AppLockDoc;

        private Document.RFIDDocument RFIDDoc;

        private Document.TriggerDocument TriggerDoc;

        private Document.ReaderSecurityDocument ReaderSecurityDoc;

        private Document.RFIDSecurityDocument RFIDSecurityDoc;

        private Document.LauncherDocument LauncherDoc;

        private Document.WavDocument WavDoc;

        private Document.ApplicationDocument AppDoc;

        private Document.EnterpriseDocument EnterpriseDoc;

        private Document.SIPDocument SipDoc;

        private Document.CustomDocument CustomDoc;

        private Document.ProgramDocument ProgramDoc;

        private Document.WmdsAgentDocument WmdsAgentDoc;

        private Document.CertificationDocument CertDoc;

        private Document.IntentDocument IntentDoc;

        private Document.ActionDocument ActionDoc;

        private Document.HeaterDocument HeaterDoc;

        private Document.EInkDocument EInkDoc;

        /// <summary>
        /// Holds the current project's model, reader, keypad mapping and SDK level. InitialModule
        /// replaces it with a clone, so each dependent document is given it again after that point
        /// instead of keeping the constructor's object.
        /// </summary>
        private ADCCommon CommonInfo;

        /// <summary>
        /// Compared by GetKeypadUnlock and handed to the button document and the project database
        /// on save. It is filled from the transition for a new project, and from the project
        /// database when the description of an existing one is read.
        /// </summary>
        private string ProtectPassword = string.Empty;

        /// <summary>
        /// Static, so every instance sees the same changed flag. ResetFlag clears it along with
        /// CheckFlag and TempDescribe.
        /// </summary>
        private static bool ChangedFlag = false;

        private static bool CheckFlag = false;

        /// <summary>
        /// Set by SetTransition. InitialModule reads it and then clears it through ResetFlag, so it
        /// holds data only between those two calls.
        /// </summary>
        private static Transition TempDescribe = null;

        /// <summary>
        /// Holds a host type for each of five session slots. SetHostType ignores a session of 5 or
        /// more.
        /// </summary>
        private static int[] HostType = new int[5];

        /// <summary>
        /// Static, yet every Global constructor assigns a fresh list to it. SetWavToBarcodeFileList
        /// appends to it, and GetBarcodeFileList returns it.
        /// </summary>
        private static TransferList BarcodeTransfer;

        /// <summary>
        /// Resolve folders by index: the server route covers 1001 to 1010, the project route 2001
        /// to 2009 and the device route 3001 to 3011, as GetFolderLocation dispatches them.
        /// </summary>
        private ServerRoute ServerBase;

        private ProjectRoute ProjectBase;

        private AndroidRoute AndroidBase;

        /// <summary>
        /// Creates every document empty; none is loaded until InitialModule or ReadSettingFile
        /// runs. PermissionDocument is not kept as a field; WriteSettingFile builds a new one for
        /// each program write.
        /// </summary>
        public Global()
        {
            this.CommonInfo = new ADCCommon();
            this.ServerBase = new ServerRoute();
            this.ProjectBase = new ProjectRoute();
            this.AndroidBase = new AndroidRoute();
            this.DescriptionDoc = new DescriptionDocument();
            this.InstallDoc = new InstallationDocument();
            this.TransferDoc = new FileTransferDocument();
            this.AutoRunDoc = new AutoRunDocument();
            this.ButtonDoc = new ButtonDocument();
            this.ReaderDoc = new ReaderDocument();
            this.CellularDoc = new CellularDocument();
            this.WiFiDoc = new WiFiDocument();
            this.WirelessDoc = new WirelessDocument();
            this.ReaderSecurityDoc = new ReaderSecurityDocument();
            this.TEDoc = new TerminalDocument();
            this.AppLockDoc = new AppLockDocument();
            this.SystemDoc = new SystemSettingDocument();
            this.RFIDDoc = new RFIDDocument();
            this.RFIDSecurityDoc = new RFIDSecurityDocument();
            this.TriggerDoc = new TriggerDocument();
            this.LauncherDoc = new LauncherDocument();
            this.WavDoc = new WavDocument();
            this.AppDoc = new ApplicationDocument();
            this.EnterpriseDoc = new EnterpriseDocument();
            this.SipDoc = new SIPDocument();
            this.CustomDoc = new CustomDocument();
            this.ProgramDoc = new ProgramDocument();
            BarcodeTransfer = new TransferList();
            this.WmdsAgentDoc = new WmdsAgentDocument();
            this.CertDoc = new CertificationDocument();
            this.IntentDoc = new IntentDocument();
            this.ActionDoc = new ActionDocument();
            this.HeaterDoc = new HeaterDocument();
            this.EInkDoc = new EInkDocument();
        }

        public void SetRootFolder(int index, string path)
        {
            // Only 1001 and 2001 set a root; any other index does nothing.
            switch (index)
            {
                case 1001:
                    this.ServerBase.SetRoot(path);
                    // Besides setting the server root, the path is passed to TalvavelProduct.Load.
                    // GetEncryped, GetPdfInformation and GetSetupInformation read values back
                    // through TalvavelProduct.
                    TalvavelProduct.Load(path);
                    return;
                case 2001:
                    this.ProjectBase.SetRoot(path);
                    return;
            }
        }

        /// <summary>
        /// Keeps the description and the project route in step on the project name.
        /// </summary>
        public void SetProjectName(string name)
        {
            this.DescriptionDoc.SetInfo(DescriptionContent.Project_Name, name);
            this.ProjectBase.SetProjectName(name);
        }

        /// <summary>
        /// Picks the route by numeric range. An index outside all three ranges, such as 0 or 1011,
        /// gives an empty string rather than an exception. The clear flag is passed through
        /// unchanged to whichever route answers.
        /// </summary>
        public string GetFolderLocation(int index, bool clear)
        {
            if (index >= 1001 && index <= 1010)
            {
                return this.ServerBase.GetFolderLocation(index, clear);
            }
            if (index >= 2001 && index <= 2009)
            {
                return this.ProjectBase.GetFolderLocation(index, clear);
            }
            if (index >= 3001 && index <= 3011)
            {
                return this.AndroidBase.GetFolderLocation(index, clear);
            }
            return string.Empty;
        }

        public List<string> GetPackageRule()
        {
            return this.PackageRule_List;
        }

        /// <summary>
        /// Copies the entries, so the caller may change its own list later without touching this
        /// one. Null or empty input leaves this list cleared.
        /// </summary>
        public void SetPackageRule(List<string> list)
        {
            this.PackageRule_List.Clear();
            if (list != null && list.Count != 0)
            {
                this.PackageRule_List.AddRange(list);
            }
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same one on every later call.
        /// </summary>
        public static Global getInstance()
        {
            if (Global.instance == null)
            {
                Global.instance = new Global();
            }
            return Global.instance;
        }

        /// <summary>
        /// Closes the caches that ReadXmlFile2 can open, for the same four documents: description,
        /// terminal, app lock and WiFi.
        /// </summary>
        public void ReleaseSyncData()
        {
            this.DescriptionDoc.CloseCache();
            this.TEDoc.CloseCache();
            this.AppLockDoc.CloseCache();
            this.WiFiDoc.CloseCache();
        }

        public void SetTransition(Transition data)
        {
            TempDescribe = data;
        }

        /// <summary>
        /// Joins the stored root with the transition's project name. TempDescribe holds data only
        /// between SetTransition and the end of InitialModule, so this call belongs in that window.
        /// </summary>
        public string GetInitialPath()
        {
            return Path.Combine(App.GetStoredPath(), TempDescribe.ProjectName);
        }

        public DeviceModel GetModelID()
        {
            return this.CommonInfo.ModelID;
        }

        /// <summary>
        /// Gives the short model code used in PDF model info. Device_RS51 and Device_Hera51 share
        /// "51". Device_Common, Device_RS31_D and any other value fall to "00".
        /// </summary>
        private string GetSimplify()
        {
            switch (this.CommonInfo.ModelID)
            {
                case DeviceModel.Device_RS20:
                    return "20";
                case DeviceModel.Device_RK25:
                    return "25";
                case DeviceModel.Device_RK26:
                    return "26";
                case DeviceModel.Device_RS30:
                    return "30";
                case DeviceModel.Device_RS31_C:
                    return "31";
                case DeviceModel.Device_RS35:
                    return "35";
                case DeviceModel.Device_RS36:
                    return "36";
                case DeviceModel.Device_RS38:
                    return "38";
                case DeviceModel.Device_RS50:
                    return "50";
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    return "51";
                case DeviceModel.Device_9700A:
                    return "97";
                case DeviceModel.Device_RK95:
                    return "95";
                case DeviceModel.Device_RK96:
                    return "96";
                default:
                    return "00";
            }
        }

        /// <summary>
        /// Builds the output settings for one barcode PDF. ModelInfo joins the short model code and
        /// the project's Android version with an underscore; for example, Device_RK95 with "12.0"
        /// gives "95_12.0".
        /// </summary>
        public PdfInfo GetPdfInformation(BarcodeType type, bool create)
        {
            PdfInfo pdfInfo = new PdfInfo();
            pdfInfo.Filename = this.DescriptionDoc.GetInfo(DescriptionContent.Project_Name);
            string simplify = this.GetSimplify();
            pdfInfo.ModelInfo = string.Format("{0}_{1}", simplify, this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version));
            // PrintLog is true only when the logger setting reads exactly 1.
            pdfInfo.PrintLog = TalvavelProduct.GetLogger() == 1;
            // With create set, output goes to a new subfolder under project location 2009, named
            // by the current time to the second, and the subfolder is created if missing. Without
            // it, output goes straight into location 2009.
            if (create)
            {
                pdfInfo.OpenFolder = string.Format("{0}\\{1}", this.GetFolderLocation(2009, false), DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (!Directory.Exists(pdfInfo.OpenFolder))
                {
                    Directory.CreateDirectory(pdfInfo.OpenFolder);
                }
            }
            else
            {
                pdfInfo.OpenFolder = this.GetFolderLocation(2009, false);
            }
            pdfInfo.Attributes = new BarcodeAttr();
            pdfInfo.Attributes.BarcodType = type;
            // The database path is project location 2006, the same folder InitialModule passes to
            // CreateDatabase.
            pdfInfo.Attributes.DatabasePath = this.GetFolderLocation(2006, false);
            ClEnhance enhanceOption = TalvavelProduct.GetEnhanceOption();
            pdfInfo.Attributes.History = enhanceOption.PdfHistory;
            // In the Customize branch the type suffix is appended to Filename itself and the
            // layout values come from user settings. No Destination is set in this branch.
            if (Properties.Settings.Default.Customize)
            {
                if (type == BarcodeType.Linear1D)
                {
                    pdfInfo.Filename += "(1D)";
                }
                else
                {
                    pdfInfo.Filename += "(2D)";
                }
                pdfInfo.Attributes.BlockSize = Properties.Settings.Default.Limit;
                pdfInfo.Attributes.FontSize = Properties.Settings.Default.FontSize;
                pdfInfo.Attributes.FontType = Properties.Settings.Default.FontType;
                pdfInfo.Attributes.FontColor = Properties.Settings.Default.FontColor;
                // The font family is resolved against server location 1010 through
                // TalvavelProduct.GetFontPath.
                pdfInfo.Attributes.FontFamily = TalvavelProduct.GetFontPath(this.GetFolderLocation(1010, false), Properties.Settings.Default.FontFamily);
                pdfInfo.Attributes.Camera = Properties.Settings.Default.ForCamera;
                pdfInfo.Attributes.Format = Properties.Settings.Default.BarcodeFormat;
            }
            else
            {
                // In the default branch Filename keeps no suffix; only Destination uses the
                // suffixed name with .pdf. Every type other than Linear1D counts as 2D. For
                // example, project "Shop" with Linear1D gives a Destination of
                // OpenFolder\Shop(1D).pdf.
                string fileName;
                if (type == BarcodeType.Linear1D)
                {
                    fileName = pdfInfo.Filename + "(1D).pdf";
                }
                else
                {
                    fileName = pdfInfo.Filename + "(2D).pdf";
                }
                // In this branch Format is forced to 0 and the font family to empty, whatever the
                // user settings hold.
                pdfInfo.Attributes.Format = 0;
                pdfInfo.Attributes.FontFamily = string.Empty;
                pdfInfo.Attributes.Destination = Path.Combine(pdfInfo.OpenFolder, fileName);
            }
            return pdfInfo;
        }

        /// <summary>
        /// Filename is always the 2D form; for example, project "Shop" gives
        /// SetupWizard_Shop(2D).pdf. ModelInfo and PrintLog are built as in GetPdfInformation.
        /// </summary>
        public SetupWizardInfo GetSetupInformation()
        {
            SetupWizardInfo setupWizardInfo = new SetupWizardInfo();
            setupWizardInfo.ProjectName = this.DescriptionDoc.GetInfo(DescriptionContent.Project_Name);
            setupWizardInfo.Filename = string.Format("SetupWizard_{0}(2D).pdf", setupWizardInfo.ProjectName);
            string simplify = this.GetSimplify();
            setupWizardInfo.ModelInfo = string.Format("{0}_{1}", simplify, this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version));
            setupWizardInfo.PrintLog = TalvavelProduct.GetLogger() == 1;
            return setupWizardInfo;
        }

        /// <summary>
        /// A version not matched here falls back to the last option for that model. For example,
        /// RK25 with "8.1" gives RK25_A11.
        /// </summary>
        public ClModel GetTargetModel()
        {
            string info = this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version);
            switch (this.CommonInfo.ModelID)
            {
                case DeviceModel.Device_RK25:
                    if (info == "7.1.2")
                    {
                        return ClModel.RK25_A7_1_2;
                    }
                    if (info == "9.0")
                    {
                        return ClModel.RK25_A9;
                    }
                    return ClModel.RK25_A11;
                // For Device_RK26, only "12.0" selects the A12 value; "14.0" or any other string
                // gives RK26_A14.
                case DeviceModel.Device_RK26:
                    if (info == "12.0")
                    {
                        return ClModel.RK26_A12;
                    }
                    return ClModel.RK26_A14;
                // Device_RS51 and Device_Hera51 share one pair of results: "8.1" gives RS51_A8_1
                // and anything else gives RS51_A11.
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    if (info == "8.1")
                    {
                        return ClModel.RS51_A8_1;
                    }
                    return ClModel.RS51_A11;
                // Device_RK95 checks two versions. For example, "11.0" matches neither and falls
                // through to RK95_A14.
                case DeviceModel.Device_RK95:
                    if (info == "9.0")
                    {
                        return ClModel.RK95_A9;
                    }
                    if (info == "12.0")
                    {
                        return ClModel.RK95_A12;
                    }
                    return ClModel.RK95_A14;
                case DeviceModel.Device_RS35:
                    if (info == "10.0")
                    {
                        return ClModel.RS35_A10;
                    }
                    return ClModel.RS35_A11;
                case DeviceModel.Device_RS36:
                    if (info == "12.0")
                    {
                        return ClModel.RS36_A12;
                    }
                    return ClModel.RS36_A14;
                case DeviceModel.Device_RS38:
                    if (info == "13.0")
                    {
                        return ClModel.RS38_A13;
                    }
                    return ClModel.RS38_A15;
                // Device_RK96 and Device_RS20 have one result each and ignore the version.
                case DeviceModel.Device_RK96:
                    return ClModel.RK96_A15;
                case DeviceModel.Device_RS20:
                    return ClModel.RS20_A16;
                // Models not listed, such as Device_RS30 or Device_Common, give ClModel.None.
                default:
                    return ClModel.None;
            }
        }

        /// <summary>
        /// Reader and keypad mapping come straight from description identifiers. SDK_Level converts
        /// the version string, so an unlisted version gives 0. Any other enum value also gives 0.
        /// </summary>
        public int GetProjectInfo(ProjectInfo info)
        {
            switch (info)
            {
                case ProjectInfo.Reader:
                    return this.DescriptionDoc.GetIdentify(DescriptionContent.Project_Reader_ID);
                case ProjectInfo.SDK_Level:
                    return this.ConvertVersion(this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version));
                case ProjectInfo.KeyMapping:
                    return this.DescriptionDoc.GetIdentify(DescriptionContent.Project_KeyMapping_ID);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps a version string to its major number; for example, "7.1.2" gives 7 and "8.1" gives
        /// 8. The string must match exactly, so "10" without ".0", null or an unknown version gives
        /// 0.
        /// </summary>
        public int ConvertVersion(string ver)
        {
            int result = 0;
            switch (ver)
            {
                case "4.4.2":
                    result = 4;
                    break;
                case "6.0":
                    result = 6;
                    break;
                case "7.0":
                case "7.1.2":
                    result = 7;
                    break;
                case "8.0":
                case "8.1":
                    result = 8;
                    break;
                case "9.0":
                    result = 9;
                    break;
                case "10.0":
                    result = 10;
                    break;
                case "11.0":
                    result = 11;
                    break;
                case "12.0":
                    result = 12;
                    break;
                case "13.0":
                    result = 13;
                    break;
                case "14.0":
                    result = 14;
                    break;
                case "15.0":
                    result = 15;
                    break;
                case "16.0":
                    result = 16;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Does nothing when the two strings compare equal. Otherwise the description takes the new
        /// string, and the SIP document's parameters are changed for the current model at the
        /// converted level; for example, "11.0" passes 11.
        /// </summary>
        public void SetAndroidVersion(string original, string target)
        {
            if (string.Compare(original, target) == 0)
            {
                return;
            }
            this.DescriptionDoc.SetInfo(DescriptionContent.Project_Android_Version, target);
            this.SipDoc.ChangeParameter(this.CommonInfo.ModelID, this.ConvertVersion(target));
        }

        /// <summary>
        /// Returns true only when the identifier equals ButtonDocument.UNLOCK_DEFINITION. Null or
        /// empty returns false before any comparison.
        /// </summary>
        public bool GetKeypadUnlock()
        {
            if (string.IsNullOrEmpty(this.ProtectPassword))
            {
                return false;
            }
            if (string.Compare(this.ProtectPassword, ButtonDocument.UNLOCK_DEFINITION) == 0)
            {
                return true;
            }
            return false;
        }

        public string GetCustomIdentifier()
        {
            return this.ProtectPassword;
        }

        public string GetProjectName()
        {
            return this.DescriptionDoc.GetInfo(DescriptionContent.Project_Name);
        }

        public bool GetRFID()
        {
            return this.DescriptionDoc.GetUHF(0);
        }

        public bool GetColdChain()
        {
            return this.DescriptionDoc.GetColdChain(0);
        }

        public string GetRfidCountryCode()
        {
            return this.DescriptionDoc.GetInfo(DescriptionContent.Project_RFID_Country);
        }

        public void SetRfidCountryCode(string regin)
        {
            this.DescriptionDoc.SetInfo(DescriptionContent.Project_RFID_Country, regin);
        }

        /// <summary>
        /// Turns the module name into the numeric type the RFID document takes: "E710" gives 2,
        /// "E310" 3 and "E710_V2" 4. Anything else, including "R2000", "E710_V1" or empty, gives 1.
        /// GetRFIDIdentifier uses a different table.
        /// </summary>
        public int GetRfidModule()
        {
            string moduleName = this.DescriptionDoc.GetInfo(DescriptionContent.Project_RFID_Module);
            switch (moduleName)
            {
                case "E710":
                    return 2;
                case "E310":
                    return 3;
                case "E710_V2":
                    return 4;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Only the same six models listed in UhfModels get past this check; for other models the
        /// description stays untouched.
        /// </summary>
        public void SetRFID(string module, string country)
        {
            DeviceModel model = this.CommonInfo.ModelID;
            if (model != DeviceModel.Device_RK25 && model != DeviceModel.Device_RK26 && model != DeviceModel.Device_RS35 && model != DeviceModel.Device_RS36 && model != DeviceModel.Device_RS38 && model != DeviceModel.Device_RS20)
            {
                return;
            }
            // If the module is unchanged, the RFID document only changes country, and only when
            // the country differs. A different module instead sets the type and region and
            // reinitializes the RFID document, so the new country is covered by that step.
            if (string.Compare(this.DescriptionDoc.GetInfo(DescriptionContent.Project_RFID_Module), module) == 0)
            {
                if (string.Compare(country, this.DescriptionDoc.GetInfo(DescriptionContent.Project_RFID_Country)) != 0)
                {
                    this.RFIDDoc.ChangeCountry(module, country);
                }
            }
            else
            {
                switch (module)
                {
                    case "E710":
                        this.RFIDDoc.ModuleType = 2;
                        break;
                    case "E310":
                        this.RFIDDoc.ModuleType = 3;
                        break;
                    case "E710_V2":
                        this.RFIDDoc.ModuleType = 4;
                        break;
                    default:
                        this.RFIDDoc.ModuleType = 1;
                        break;
                }
                this.RFIDDoc.ModuleRegion = country;
                this.RFIDDoc.InitialModule();
            }
            // Both values are written on every path that passed the model check, even when nothing
            // changed.
            this.DescriptionDoc.SetInfo(DescriptionContent.Project_RFID_Module, module);
            this.DescriptionDoc.SetInfo(DescriptionContent.Project_RFID_Country, country);
        }

        /// <summary>
        /// Gives the identifier that CheckUHFCompatible compares for the project and device
        /// modules. Unlike GetRfidModule, "R2000" maps to 1 and "E710_V1" shares 2 with "E710".
        /// Unknown names, including empty, give 153, which is equal only to another unknown name.
        /// </summary>
        public int GetRFIDIdentifier(string module)
        {
            switch (module)
            {
                case "R2000":
                    return 1;
                case "E710":
                case "E710_V1":
                    return 2;
                case "E310":
                    return 3;
                case "E710_V2":
                    return 4;
                default:
                    return 153;
            }
        }

        public void SetColdChain(bool enable)
        {
            this.DescriptionDoc.SetColdChain(enable);
        }

        public void SetIdentifier(string str)
        {
            this.ProtectPassword = str;
        }

        /// <summary>
        /// Always sets the model. A device name is written only for Device_RK26, Device_RS36,
        /// Device_RS38 and Device_RK96; any other id changes ModelID alone.
        /// </summary>
        public void SetDeviceName(DeviceModel id)
        {
            this.CommonInfo.ModelID = id;
            if (id == DeviceModel.Device_RK26)
            {
                this.DescriptionDoc.SetInfo(DescriptionContent.Project_Device_Name, "RK26");
                // For Device_RK26 the system settings are also narrowed. A screen lock type above
                // 1 becomes 1, the password is emptied, unknown sources are turned off, and a
                // notification lock of 0 becomes 2. For example, a lock type of 3 with
                // notification lock 0 ends as 1 and 2.
                SystemSetting systemSetting = this.SystemDoc.GetData();
                if (systemSetting.Security.ScreenLockType > 1)
                {
                    systemSetting.Security.ScreenLockType = 1;
                }
                systemSetting.Security.Password = string.Empty;
                systemSetting.Security.UnknownSource = false;
                if (systemSetting.Notification.Lock == 0)
                {
                    systemSetting.Notification.Lock = 2;
                    return;
                }
            }
            else if (id == DeviceModel.Device_RS36)
            {
                this.DescriptionDoc.SetInfo(DescriptionContent.Project_Device_Name, "RS36");
            }
            else if (id == DeviceModel.Device_RS38)
            {
                this.DescriptionDoc.SetInfo(DescriptionContent.Project_Device_Name, "RS38");
            }
            else if (id == DeviceModel.Device_RK96)
            {
                this.DescriptionDoc.SetInfo(DescriptionContent.Project_Device_Name, "RK96");
            }
        }

        public Description GetDescribe()
        {
            return this.DescriptionDoc.GetData();
        }

        public string GetAndroidVersion()
        {
            return this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version);
        }

        /// <summary>
        /// The day's log file in the project's log folder (index 1002 of the table).
        /// </summary>
        public string LogFile
        {
            get
            {
                return this.GetFolderLocation(2006, false) + this.GetFilename(1002);
            }
        }

        public Dictionary<string, WavInfo> GetWavList()
        {
            return this.WavDoc.GetData();
        }

        /// <summary>
        /// Looks up by dictionary key, which SetItemToWavList sets to the remote path. It returns
        /// the local path only for entries whose Number is 2; any other Number, a missing key or
        /// null data gives null.
        /// </summary>
        public string GetItemFromWavList(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }
            Dictionary<string, WavInfo> data = this.WavDoc.GetData();
            if (data != null && data.TryGetValue(source, out var value) && value.Number == 2)
            {
                return value.Local;
            }
            return null;
        }

        /// <summary>
        /// Keys the new entry by remotePath and refuses duplicates: a second call with the same
        /// remote path returns false and keeps the first entry. The source is not checked; Name
        /// becomes its file part.
        /// </summary>
        public bool SetItemToWavList(string source, string remotePath)
        {
            if (string.IsNullOrEmpty(remotePath))
            {
                return false;
            }
            Dictionary<string, WavInfo> data = this.WavDoc.GetData();
            // Null data from the wav document makes the call return false without adding anything.
            if (data != null)
            {
                WavInfo value = new WavInfo
                {
                    Local = source,
                    Number = 2,
                    Remote = remotePath,
                    Name = Path.GetFileName(source)
                };
                if (!data.TryGetValue(remotePath, out var _))
                {
                    data.Add(value.Remote, value);
                    return true;
                }
            }
            return false;
        }

        public Dictionary<string, KeyElem> GetSSHList()
        {
            return this.TEDoc.GetSSHData();
        }

        public ADCScriptList GetEntityData()
        {
            return this.TEDoc.GetEntityData();
        }

        public AdcFileRecordList GetTotalRecord()
        {
            return this.AppDoc.GetData();
        }

        public ApplicationInfoList GetLauncherList()
        {
            return this.LauncherDoc.GetData();
        }

        /// <summary>
        /// Picks a number from the decipher string. Empty, and any string matching none of the
        /// three fixed comparisons, give 1600; each of the three fixed strings gives its own value.
        /// ReadSettingFile stores the result in CopyInfo.Encryped.
        /// </summary>
        public long GetEncryped()
        {
            long result = 0L;
            string decipher = TalvavelProduct.GetDecipher();
            if (string.IsNullOrEmpty(decipher))
            {
                result = 1600L;
            }
            else if (string.Compare(decipher, "<PROTECT_CODE>") == 0)
            {
                result = 0L;
            }
            else if (string.Compare(decipher, "valleto.ru") == 0)
            {
                result = 1088L;
            }
            else if (string.Compare(decipher, "mbw") == 0)
            {
                result = 512L;
            }
            else
            {
                result = 1600L;
            }
            return result;
        }

        /// <summary>
        /// Returns the cache data for the indexes ReadXmlFile2 opens, except the description: 10,
        /// 11 and 7. Any other index gives null.
        /// </summary>
        public object GetSyncData(int type)
        {
            switch (type)
            {
                case 10:
                    return this.AppLockDoc.GetSyncData();
                case 11:
                    return this.TEDoc.GetSyncData();
                case 7:
                    return this.WiFiDoc.GetSyncData();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the live data object of the document at that index, typed as object, so callers
        /// cast it to that document's type. Indexes 16 to 19, 23 and anything above 30 give null.
        /// </summary>
        public object GetApplicationData(int type)
        {
            switch (type)
            {
                case 0:
                    return this.DescriptionDoc.GetData();
                case 1:
                    return this.InstallDoc.GetData();
                case 2:
                    return this.AutoRunDoc.GetData();
                case 3:
                    {
                        // Keypad mapping 0 gives the programmable-key data unless
                        // CheckForceUpgradeDevice reports true for the current model and SDK
                        // level. Any non-zero mapping gives the button assignment data.
                        int identify = this.DescriptionDoc.GetIdentify(DescriptionContent.Project_KeyMapping_ID);
                        if (identify == 0)
                        {
                            if (this.CheckForceUpgradeDevice())
                            {
                                return this.ButtonDoc.GetButtonAssignment();
                            }
                            return this.ButtonDoc.GetProggrammableKey();
                        }
                        return this.ButtonDoc.GetButtonAssignment();
                    }
                case 4:
                    return this.ReaderDoc.GetData();
                case 5:
                    return this.ReaderSecurityDoc.GetData();
                case 6:
                    return this.CellularDoc.GetData();
                case 7:
                    return this.WiFiDoc.GetData();
                case 8:
                    return this.WirelessDoc.GetData();
                case 9:
                    return this.TransferDoc.GetData();
                case 10:
                    return this.AppLockDoc.GetData();
                case 11:
                    return this.TEDoc.GetData();
                case 12:
                    return this.SystemDoc.GetData();
                case 14:
                    return this.RFIDDoc.GetData();
                case 15:
                    return this.RFIDSecurityDoc.GetData();
                case 13:
                    return this.TriggerDoc.GetData();
                case 20:
                    return this.EnterpriseDoc.GetData();
                case 21:
                    return this.SipDoc.GetData();
                case 22:
                    return this.CustomDoc.GetData();
                case 24:
                    return this.ProgramDoc.GetData();
                case 25:
                    return this.WmdsAgentDoc.GetData();
                case 26:
                    return this.CertDoc.GetData();
                case 27:
                    return this.IntentDoc.GetData();
                case 28:
                    return this.ActionDoc.GetData();
                case 29:
                    return this.HeaterDoc.GetData();
                case 30:
                    return this.EInkDoc.GetData();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Backed by a static field, so all instances share it. InitialModule resets it to false at
        /// its end.
        /// </summary>
        public bool ProjectChanged
        {
            get
            {
                return Global.ChangedFlag;
            }
            set
            {
                Global.ChangedFlag = value;
            }
        }

        /// <summary>
        /// Write-only; the value lands in the static CheckFlag, which ResetFlag clears.
        /// </summary>
        public bool CheckMDSClient
        {
            set
            {
                Global.CheckFlag = value;
            }
        }

        /// <summary>
        /// Looks the index up in the table. An index without an entry returns null, which in
        /// ReadXmlFile2 makes Path.Combine throw and ends as FILE_NOT_EXIST.
        /// </summary>
        public string GetFilename(int index)
        {
            XmlInfo xmlInfo;
            if (Global.database.TryGetValue(index, out xmlInfo) == true)
            {
                return xmlInfo.Name;
            }
            return null;
        }

        /// <summary>
        /// Needs an exact, case-sensitive match on the device name; any other name gives
        /// Device_UnKnown.
        /// </summary>
        public DeviceModel Analyze(string name)
        {
            DeviceModel deviceModel;
            if (Global.devicebase.TryGetValue(name, out deviceModel) == true)
            {
                return deviceModel;
            }
            return DeviceModel.Device_UnKnown;
        }

        /// <summary>
        /// Scans the keys for the model. Each model value appears once in the table, so the first
        /// hit is the only one. Device_UnKnown, and any value not in the table, give an empty
        /// string.
        /// </summary>
        public string getDeviceName(DeviceModel model)
        {
            foreach (string current in Global.devicebase.Keys)
            {
                if (Global.devicebase[current] == model)
                {
                    return current;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds a new project from TempDescribe, which SetTransition must have set beforehand;
        /// the method reads it and clears it at the end.
        /// </summary>
        public void InitialModule()
        {
            // The identifier for a new project comes from the transition, not from a database.
            this.ProtectPassword = Global.TempDescribe.Identifier;
            // The description is initialized and then given the transition's parameters before
            // anything below reads the project name or the RFID values from it.
            this.DescriptionDoc.InitialModule();
            this.DescriptionDoc.SetParameter(Global.TempDescribe);
            // The project name reaches the route before the location 2006 lookup on the next line,
            // which that same route resolves.
            this.ProjectBase.SetProjectName(Global.TempDescribe.ProjectName);
            ADCSQL.getInstance().CreateDatabase(this.GetFolderLocation(2006, false));
            // CommonInfo becomes a clone of the transition's common data. Its model and SDK level
            // are then overwritten from the device name and version strings; for example, "RS36"
            // and "12.0" give Device_RS36 and 12.
            this.CommonInfo = Global.TempDescribe.Common.Clone();
            this.CommonInfo.ModelID = this.Analyze(Global.TempDescribe.DeviceName);
            this.CommonInfo.SDKLevel = this.ConvertVersion(Global.TempDescribe.DeviceVer);
            this.AndroidBase.SetModel(this.CommonInfo.ModelID);
            Serilog.Log.Information(string.Format("Model = {0}, Reader = {1}, KeypadMapping = {2}, SDK = {3}", new object[]
            {
                    this.CommonInfo.ModelID,
                    this.CommonInfo.ReaderID,
                    this.CommonInfo.KeypadMapping,
                    this.CommonInfo.SDKLevel
            }));
            // Documents that depend on the model get CommonInfo right before their own
            // InitialModule. The assignment has to come after the clone above, or they would keep
            // the previous object.
            this.InstallDoc.InitialModule();
            this.TransferDoc.InitialModule();
            this.AutoRunDoc.InitialModule();
            this.ButtonDoc.Common = this.CommonInfo;
            this.ButtonDoc.InitialModule();
            this.ReaderDoc.Common = this.CommonInfo;
            this.ReaderDoc.InitialModule();
            this.ReaderSecurityDoc.InitialModule();
            this.CellularDoc.InitialModule();
            this.WiFiDoc.Common = this.CommonInfo;
            this.WiFiDoc.InitialModule();
            this.WirelessDoc.InitialModule();
            this.TEDoc.Common = this.CommonInfo;
            this.TEDoc.InitialModule();
            this.AppLockDoc.Common = this.CommonInfo;
            this.AppLockDoc.InitialModule();
            this.SystemDoc.Common = this.CommonInfo;
            this.SystemDoc.InitialModule();
            // The RFID type and region are read back from the description set up earlier in this
            // method.
            this.RFIDDoc.ModuleType = this.GetRfidModule();
            this.RFIDDoc.ModuleRegion = this.GetRfidCountryCode();
            this.RFIDDoc.InitialModule();
            this.RFIDSecurityDoc.InitialModule();
            this.EnterpriseDoc.InitialModule();
            // For Device_RS20 projects, InitialModule is not called on the trigger and SIP
            // documents.
            if (this.CommonInfo.ModelID != DeviceModel.Device_RS20)
            {
                this.TriggerDoc.InitialModule();
                this.SipDoc.Common = this.CommonInfo;
                this.SipDoc.InitialModule();
            }
            // The launcher document takes only the model value, not the whole CommonInfo.
            this.LauncherDoc.ModelID = this.CommonInfo.ModelID;
            this.LauncherDoc.InitialModule();
            this.HeaterDoc.InitialModule();
            this.EInkDoc.InitialModule();
            this.WavDoc.InitialModule();
            this.AppDoc.Common = this.CommonInfo;
            this.AppDoc.InitialModule();
            this.CustomDoc.InitialModule();
            this.ProgramDoc.InitialModule();
            this.WmdsAgentDoc.InitialModule();
            this.CertDoc.InitialModule();
            this.IntentDoc.InitialModule();
            this.ActionDoc.InitialModule();
            // Clears TempDescribe and both flags, so a newly built project starts out unchanged.
            this.ResetFlag();
        }

        public void ResetFlag()
        {
            Global.TempDescribe = null;
            Global.CheckFlag = false;
            Global.ChangedFlag = false;
        }

        /// <summary>
        /// Opens one settings file of an existing project under info.OpenPath. An index outside the
        /// table returns ILLEGAL_PROJECT before any file access. Indexes in the table with no case
        /// below, such as 23, 1001 or 1002, return NONE without reading.
        /// </summary>
        public MDSErr ReadSettingFile(int index, ref CopyInfo info)
        {
            string path = string.Empty;
            XmlInfo xmlInfo;
            if (Global.database.TryGetValue(index, out xmlInfo) == true)
            {
                if (string.IsNullOrEmpty(xmlInfo.ClassifyFolder))
                {
                    path = Path.Combine(info.OpenPath, xmlInfo.Name);
                }
                else
                {
                    // A classified entry is joined by formatting rather than Path.Combine, because
                    // ClassifyFolder already begins with a backslash.
                    path = string.Format("{0}{1}\\{2}", info.OpenPath, xmlInfo.ClassifyFolder, xmlInfo.Name);
                }
            }
            else
            {
                return MDSErr.ILLEGAL_PROJECT;
            }
            switch (index)
            {
                // Index 0 has to be read first: it fills CommonInfo, points at the project
                // database and sets the identifier version that indexes 1, 2 and 24 test.
                case 0:
                    this.DescriptionDoc.Open(path);
                    // Model, reader, keypad mapping and SDK level all come from the description
                    // just opened; for example, a device name of "RK95" gives Device_RK95.
                    this.CommonInfo.ModelID = this.Analyze(this.DescriptionDoc.GetInfo(DescriptionContent.Project_Device_Name));
                    this.CommonInfo.ReaderID = this.DescriptionDoc.GetIdentify(DescriptionContent.Project_Reader_ID);
                    this.CommonInfo.KeypadMapping = this.DescriptionDoc.GetIdentify(DescriptionContent.Project_KeyMapping_ID);
                    this.CommonInfo.SDKLevel = this.ConvertVersion(this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version));
                    Serilog.Log.Information(string.Format("Model = {0}, Reader = {1}, KeypadMapping = {2}, SDK = {3}", new object[]
                    {
                            this.CommonInfo.ModelID,
                            this.CommonInfo.ReaderID,
                            this.CommonInfo.KeypadMapping,
                            this.CommonInfo.SDKLevel
                    }));
                    // Logs only whether a decipher string is set, never its value.
                    Serilog.Log.Information("[Decipher] " + (string.IsNullOrEmpty(TalvavelProduct.GetDecipher()) ? "none" : "set"));
                    // Written into the ref parameter, so the caller receives the value.
                    info.Encryped = this.GetEncryped();
                    ADCSQL sqlHelper = ADCSQL.getInstance();
                    // The opened project's own database (PROJECT_LOG_FILE), not the last one InitialModule made.
                    sqlHelper.CreateDatabase(string.Format("{0}\\Log", info.OpenPath));
                    // The identifier comes from this project's database. WriteSettingFile index 0
                    // stores it back through UpdatePassword.
                    this.ProtectPassword = sqlHelper.QueryButtonRecord();
                    // For one operation type, only Device_RS31_D projects may be opened; any other
                    // model ends the read with ILLEGAL_PROJECT before the routes are set. Apart
                    // from that check, both branches do the same two steps.
                    if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.Regal)
                    {
                        if (this.CommonInfo.ModelID != DeviceModel.Device_RS31_D)
                        {
                            return MDSErr.ILLEGAL_PROJECT;
                        }
                        this.AndroidBase.SetModel(this.CommonInfo.ModelID);
                        this.ProjectBase.SetProjectName(this.DescriptionDoc.GetInfo(DescriptionContent.Project_Name));
                    }
                    else
                    {
                        this.AndroidBase.SetModel(this.CommonInfo.ModelID);
                        this.ProjectBase.SetProjectName(this.DescriptionDoc.GetInfo(DescriptionContent.Project_Name));
                    }
                    // When the description's mapping is -1, one is derived from the keypad id.
                    // Several models get 0. Device_RK95 maps its own list; for example, keypad 5
                    // gives 13. Other models map a wider list, so keypad 11 gives 19 and an
                    // unlisted keypad gives 255. For Device_RK95, a keypad outside its list leaves
                    // the mapping as it was.
                    if (this.CommonInfo.KeypadMapping == -1)
                    {
                        switch (this.CommonInfo.ModelID)
                        {
                            case DeviceModel.Device_RS30:
                            case DeviceModel.Device_RS31_C:
                            case DeviceModel.Device_RS50:
                            case DeviceModel.Device_RS51:
                            case DeviceModel.Device_Hera51:
                                this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 0);
                                break;
                            case DeviceModel.Device_RK95:
                                switch (this.DescriptionDoc.GetIdentify(DescriptionContent.Project_Keypad_ID))
                                {
                                    case 2:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 11);
                                        break;
                                    case 3:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 12);
                                        break;
                                    case 5:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 13);
                                        break;
                                    case 6:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 14);
                                        break;
                                    case 8:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 15);
                                        break;
                                    case 10:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 18);
                                        break;
                                }
                                break;
                            default:
                                switch (this.DescriptionDoc.GetIdentify(DescriptionContent.Project_Keypad_ID))
                                {
                                    case 3:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 3);
                                        break;
                                    case 4:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 4);
                                        break;
                                    case 5:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 5);
                                        break;
                                    case 6:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 6);
                                        break;
                                    case 7:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 7);
                                        break;
                                    case 8:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 8);
                                        break;
                                    case 9:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 9);
                                        break;
                                    case 11:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 19);
                                        break;
                                    case 12:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 20);
                                        break;
                                    case 13:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 23);
                                        break;
                                    case 14:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 24);
                                        break;
                                    case 15:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 21);
                                        break;
                                    case 16:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 22);
                                        break;
                                    default:
                                        this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, 255);
                                        break;
                                }
                                break;
                        }
                    }
                    break;
                case 1:
                    {
                        // Descriptions with identifier version 1 or above keep installs inside the
                        // program document, so the install document is only initialized. Older
                        // projects read the separate file and copy each install into the program
                        // app list.
                        if (this.DescriptionDoc.GetIdentifyVer() >= 1)
                        {
                            this.InstallDoc.InitialModule();
                            return MDSErr.NONE;
                        }
                        MDSErr mdsErr = this.InstallDoc.Open(path);
                        if (mdsErr == MDSErr.NONE)
                        {
                            ADCContent data = this.ProgramDoc.GetData();
                            // The app list is cleared before the copy, so reading index 1 twice
                            // does not duplicate apps.
                            data.AppList.Clear();
                            foreach (Installation current in this.InstallDoc.GetData())
                            {
                                ADCApp item = new ADCApp
                                {
                                    Installation = true,
                                    Name = current.Filename,
                                    DeviceLocation = current.FilePath,
                                    PCLocation = current.LocalPath
                                };
                                // File size is measured from the PC path. A missing file, or a
                                // path FileInfo rejects, leaves -1 instead of failing the whole
                                // read.
                                try
                                {
                                    FileInfo fileInfo = new FileInfo(current.LocalPath);
                                    item.FileSize = fileInfo.Length;
                                }
                                catch
                                {
                                    item.FileSize = -1L;
                                }
                                data.AppList.Add(item);
                            }
                        }
                        return mdsErr;
                    }
                case 2:
                    {
                        // Uses the same version split as index 1. In older projects this step
                        // merges run entries into the apps that index 1 added, so index 1 has to
                        // be read before index 2.
                        if (this.DescriptionDoc.GetIdentifyVer() >= 1)
                        {
                            this.AutoRunDoc.InitialModule();
                            return MDSErr.NONE;
                        }
                        MDSErr mdsErr = this.AutoRunDoc.Open(path);
                        if (mdsErr == MDSErr.NONE)
                        {
                            ADCContent data = this.ProgramDoc.GetData();
                            foreach (Operation autoRunEntry in this.AutoRunDoc.GetData().FileList)
                            {
                                // An auto-run entry whose file name matches a listed app marks the
                                // first such app to run and gives it the entry's package name. An
                                // entry with no match is added as a run-only app with size -1.
                                bool found = false;
                                foreach (ADCApp app in data.AppList)
                                {
                                    if (string.Compare(autoRunEntry.Filename, app.Name) == 0)
                                    {
                                        app.Run = true;
                                        app.PackageName = autoRunEntry.FilePath;
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                {
                                    ADCApp item = new ADCApp
                                    {
                                        Run = true,
                                        Name = autoRunEntry.Filename,
                                        PackageName = autoRunEntry.FilePath,
                                        FileSize = -1L
                                    };
                                    data.AppList.Add(item);
                                }
                            }
                        }
                        return mdsErr;
                    }
                case 3:
                    // The button, reader, WiFi, terminal, system and SIP documents receive the
                    // CommonInfo that index 0 filled before opening their files.
                    this.ButtonDoc.Common = this.CommonInfo;
                    return this.ButtonDoc.Open(path);
                case 4:
                    this.ReaderDoc.Common = this.CommonInfo;
                    return this.ReaderDoc.Open(path);
                case 5:
                    return this.ReaderSecurityDoc.Open(path);
                case 6:
                    return this.CellularDoc.Open(path);
                case 7:
                    this.WiFiDoc.Common = this.CommonInfo;
                    return this.WiFiDoc.Open(path);
                case 8:
                    return this.WirelessDoc.Open(path);
                case 9:
                    return this.TransferDoc.Open(path);
                case 11:
                    this.TEDoc.Common = this.CommonInfo;
                    return this.TEDoc.Open(path);
                case 10:
                    return this.AppLockDoc.Open(path);
                case 16:
                    return this.WavDoc.Open(path);
                case 17:
                    return this.AppDoc.Open(path);
                case 12:
                    this.SystemDoc.Common = this.CommonInfo;
                    return this.SystemDoc.Open(path);
                case 14:
                    return this.RFIDDoc.Open(path);
                case 15:
                    return this.RFIDSecurityDoc.Open(path);
                case 13:
                    return this.TriggerDoc.Open(path);
                case 18:
                    // The launcher document takes the model value before opening, as in
                    // InitialModule.
                    this.LauncherDoc.ModelID = this.CommonInfo.ModelID;
                    return this.LauncherDoc.Open(path);
                case 20:
                    return this.EnterpriseDoc.Open(path);
                case 21:
                    this.SipDoc.Common = this.CommonInfo;
                    return this.SipDoc.Open(path);
                case 22:
                    return this.CustomDoc.Open(path);
                // For identifier version 0 the program document is initialized rather than read
                // from disk; later versions open its file.
                case 24:
                    if (this.DescriptionDoc.GetIdentifyVer() == 0)
                    {
                        this.ProgramDoc.InitialModule();
                        return MDSErr.NONE;
                    }
                    return this.ProgramDoc.Open(path);
                case 25:
                    return this.WmdsAgentDoc.Open(path);
                case 26:
                    return this.CertDoc.Open(path);
                case 27:
                    return this.IntentDoc.Open(path);
                case 28:
                    return this.ActionDoc.Open(path);
                case 29:
                    return this.HeaterDoc.Open(path);
                case 30:
                    return this.EInkDoc.Open(path);
            }
            return MDSErr.NONE;
        }

        /// <summary>
        /// Opens a file into one of four document caches, which are kept apart from the main data:
        /// description, app lock, terminal and WiFi. The path joins the folder with the bare file
        /// name and ignores ClassifyFolder. An empty path, a missing file, an index without a case
        /// and any exception all return FILE_NOT_EXIST.
        /// </summary>
        public MDSErr ReadXmlFile2(int index, string path)
        {
            MDSErr result;
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    result = MDSErr.FILE_NOT_EXIST;
                }
                else
                {
                    // An index missing from the table gives a null name here. Path.Combine then
                    // throws, and the catch below answers FILE_NOT_EXIST.
                    string filename = this.GetFilename(index);
                    string filePath = Path.Combine(path, filename);
                    if (!System.IO.File.Exists(filePath))
                    {
                        Serilog.Log.Error(string.Format("[Read] {0} not found", filename));
                        result = MDSErr.FILE_NOT_EXIST;
                    }
                    else
                    {
                        switch (index)
                        {
                            case 0:
                                result = this.DescriptionDoc.OpenCache(filePath);
                                break;
                            case 10:
                                result = this.AppLockDoc.OpenCache(filePath);
                                break;
                            case 11:
                                result = this.TEDoc.OpenCache(filePath);
                                break;
                            case 7:
                                result = this.WiFiDoc.OpenCache(filePath);
                                break;
                            default:
                                result = MDSErr.FILE_NOT_EXIST;
                                break;
                        }
                    }
                }
            }
            catch
            {
                result = MDSErr.FILE_NOT_EXIST;
            }
            return result;
        }

        /// <summary>
        /// Saves one document under info.SourcePath. Unlike ReadSettingFile, an index outside the
        /// table returns NONE. Most documents get a second argument from info.isAllow, each with
        /// its own bit. The reader pair shares 8 and the RFID pair shares 4096, while the wav, app
        /// record, launcher, action, heater and EInk documents always get false.
        /// </summary>
        public MDSErr WriteSettingFile(int index, CopyInfo info)
        {
            string filePath;
            XmlInfo xmlInfo;
            if (Global.database.TryGetValue(index, out xmlInfo) == true)
            {
                if (string.IsNullOrEmpty(xmlInfo.ClassifyFolder))
                {
                    filePath = Path.Combine(info.SourcePath, xmlInfo.Name);
                }
                else
                {
                    filePath = string.Format("{0}{1}\\{2}", info.SourcePath, xmlInfo.ClassifyFolder, xmlInfo.Name);
                }
            }
            else
            {
                return MDSErr.NONE;
            }
            switch (index)
            {
                case 0:
                    // Logs only whether a decipher string is set, never its value.
                    Serilog.Log.Information("[Decipher] " + (string.IsNullOrEmpty(TalvavelProduct.GetDecipher()) ? "none" : "set"));
                    // The identifier is stored in the project database before the description is
                    // saved, the counterpart of QueryButtonRecord in ReadSettingFile.
                    ADCSQL.getInstance().UpdatePassword(this.ProtectPassword);
                    return this.DescriptionDoc.Save(filePath, false);
                case 3:
                    // The button document receives the current identifier just before it saves.
                    this.ButtonDoc.CustomID = this.ProtectPassword;
                    return this.ButtonDoc.Save(filePath, info.isAllow(16L));
                case 4:
                    return this.ReaderDoc.Save(filePath, info.isAllow(8L));
                case 5:
                    return this.ReaderSecurityDoc.Save(filePath, info.isAllow(8L));
                case 6:
                    return this.CellularDoc.Save(filePath, info.isAllow(128L));
                case 7:
                    return this.WiFiDoc.Save(filePath, info.isAllow(64L));
                case 8:
                    return this.WirelessDoc.Save(filePath, info.isAllow(32L));
                case 9:
                    // The transfer document receives project location 2001 as its local folder
                    // before saving.
                    this.TransferDoc.LocalFolder = this.GetFolderLocation(2001, false);
                    return this.TransferDoc.Save(filePath, info.isAllow(2L));
                case 10:
                    return this.AppLockDoc.Save(filePath, info.isAllow(512L));
                case 11:
                    return this.TEDoc.Save(filePath, info.isAllow(256L));
                case 12:
                    return this.SystemDoc.Save(filePath, info.isAllow(1024L));
                case 14:
                    return this.RFIDDoc.Save(filePath, info.isAllow(4096L));
                case 15:
                    return this.RFIDSecurityDoc.Save(filePath, info.isAllow(4096L));
                case 13:
                    return this.TriggerDoc.Save(filePath, info.isAllow(2048L));
                case 16:
                    return this.WavDoc.Save(filePath, false);
                case 20:
                    return this.EnterpriseDoc.Save(filePath, info.isAllow(8192L));
                case 21:
                    return this.SipDoc.Save(filePath, info.isAllow(16384L));
                case 17:
                    return this.AppDoc.Save(filePath, false);
                case 18:
                    return this.LauncherDoc.Save(filePath, false);
                case 22:
                    return this.CustomDoc.Save(filePath, info.isAllow(32768L));
                case 25:
                    return this.WmdsAgentDoc.Save(filePath, info.isAllow(131072L));
                case 26:
                    return this.CertDoc.Save(filePath, info.isAllow(262144L));
                case 27:
                    return this.IntentDoc.Save(filePath, info.isAllow(524288L));
                case 28:
                    return this.ActionDoc.Save(filePath, false);
                case 29:
                    return this.HeaterDoc.Save(filePath, false);
                case 30:
                    return this.EInkDoc.Save(filePath, false);
                // A program write also rebuilds three other files from the one app list. An app
                // flagged Installation becomes an install entry, one flagged Run an auto-run entry
                // and one flagged Permission a permission entry, and one app can be all three.
                // Indexes 1, 2 and 23 have no case of their own, so their files are written only
                // here.
                case 24:
                    {
                        InstallationList installations = this.InstallDoc.GetData();
                        // Both lists are emptied first, so after the loop they hold exactly what
                        // the app list flags.
                        installations.Clear();
                        OperationDefinition autoRun = this.AutoRunDoc.GetData();
                        autoRun.FileList.Clear();
                        // A new permission document is made for each call; flagged apps are
                        // appended after its InitialModule.
                        PermissionDocument permissionDocument = new PermissionDocument();
                        permissionDocument.InitialModule();
                        PermissionSettingList permissions = permissionDocument.GetData();
                        ADCContent program = this.ProgramDoc.GetData();
                        // The auto-run delay is taken from the program document, which holds it
                        // for the whole app list.
                        autoRun.Delay = program.Delay;
                        foreach (ADCApp current in program.AppList)
                        {
                            if (current.Installation)
                            {
                                Installation installation = new Installation
                                {
                                    Filename = current.Name,
                                    FilePath = current.DeviceLocation,
                                    LocalPath = current.PCLocation,
                                    PackageName = current.PackageName,
                                    Version = current.Version
                                };
                                installations.Add(installation);
                            }
                            if (current.Run)
                            {
                                // RunContion 0 becomes "Now" and any other value "Reboot"; RunType
                                // is always "startActivity".
                                Operation operation = new Operation
                                {
                                    Filename = current.Name,
                                    FilePath = current.PackageName,
                                    RunType = "startActivity",
                                    RunOnce = current.AutoRunOnce,
                                    RunContion = ((current.AutoRunContion == 0) ? "Now" : "Reboot")
                                };
                                // An empty class name is looked up in the app record document by
                                // app name and package. A class name that is already set is used
                                // as it stands.
                                if (string.IsNullOrEmpty(current.ClassName))
                                {
                                    operation.ClassName = this.AppDoc.QueryClassName(current.Name, current.PackageName);
                                }
                                else
                                {
                                    operation.ClassName = current.ClassName;
                                }
                                Serilog.Log.Information("ClassName = " + operation.ClassName);
                                autoRun.FileList.Add(operation);
                            }
                            if (current.Permission)
                            {
                                PermissionSetting permissionSetting = new PermissionSetting
                                {
                                    Name = current.Name,
                                    PackageName = current.PackageName,
                                    AllPermissions = current.AllPermissions,
                                    DeviceAdmin = current.DeviceAdmin,
                                    InstallUnknown = current.InstallUnknown,
                                    ClassName = current.ClassName,
                                    DeviceOwner = current.DeviceOwner,
                                    Accessibility = current.Accessibility,
                                    DNDAccess = current.DNDAccess
                                };
                                permissions.Add(permissionSetting);
                            }
                        }
                        // The three extra files go straight to SourcePath under literal names that
                        // match table entries 1, 2 and 23. A failure in any of them is logged but
                        // does not stop the write; only the program document's result is returned.
                        MDSErr mdsErr = this.InstallDoc.Save(Path.Combine(info.SourcePath, "AutoInstallation.json"), info.isAllow(1L));
                        if (mdsErr != MDSErr.NONE)
                        {
                            Serilog.Log.Error("AutoInstallation = " + mdsErr.ToString());
                        }
                        mdsErr = this.AutoRunDoc.Save(Path.Combine(info.SourcePath, "AutoRun.json"), info.isAllow(4L));
                        if (mdsErr != MDSErr.NONE)
                        {
                            Serilog.Log.Error("AutoRun = " + mdsErr.ToString());
                        }
                        mdsErr = permissionDocument.Save(Path.Combine(info.SourcePath, "AutoPermission.json"), info.isAllow(65536L));
                        if (mdsErr != MDSErr.NONE)
                        {
                            Serilog.Log.Error("AutoPermission = " + mdsErr.ToString());
                        }
                        permissionDocument = null;
                        return this.ProgramDoc.Save(filePath, true);
                    }
                default:
                    return MDSErr.NONE;
            }
        }

        /// <summary>
        /// Stores the mapping and sets the keypad id that goes with it, the reverse of the
        /// derivation in ReadSettingFile: 13 gives 5, 19 gives 11 and 255 gives 99. Options not in
        /// the list, such as 1 or 16, leave the keypad id as it was.
        /// </summary>
        public void RebuildButtonAssignment(int option)
        {
            this.DescriptionDoc.SetIdentify(DescriptionContent.Project_KeyMapping_ID, option);
            switch (option)
            {
                case 0:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 0);
                    break;
                case 3:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 3);
                    break;
                case 4:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 4);
                    break;
                case 5:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 5);
                    break;
                case 6:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 6);
                    break;
                case 7:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 7);
                    break;
                case 8:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 8);
                    break;
                case 9:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 9);
                    break;
                case 11:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 2);
                    break;
                case 12:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 3);
                    break;
                case 13:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 5);
                    break;
                case 14:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 6);
                    break;
                case 15:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 8);
                    break;
                case 17:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 7);
                    break;
                case 18:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 10);
                    break;
                case 19:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 11);
                    break;
                case 20:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 12);
                    break;
                case 21:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 15);
                    break;
                case 22:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 16);
                    break;
                case 23:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 13);
                    break;
                case 24:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 14);
                    break;
                case 255:
                    this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Keypad_ID, 99);
                    break;
            }
            // CommonInfo and the button document are rebuilt for the new mapping. Then every
            // terminal session reloads its key mapping at the current SDK level.
            this.CommonInfo.KeypadMapping = option;
            this.ButtonDoc.Common = this.CommonInfo;
            this.ButtonDoc.InitialModule();
            TESettingV2 data = this.TEDoc.GetData();
            for (int i = 0; i < data.SETTINGS.Count; i++)
            {
                data.SETTINGS[i].LoadKeyMapping(option, this.CommonInfo.SDKLevel);
            }
        }

        /// <summary>
        /// Copies a key list for the other layout. The backspace key and the three soft keys are
        /// dropped, the four D-pad names lose their prefix ("Dpad Up" becomes "Up"), and every
        /// other key is cloned unchanged. Null input gives an empty list. Renaming happens on the
        /// clone, so the source items are never modified.
        /// </summary>
        public List<AndroidKey> Convert41KeyRK95ToRK96(List<AndroidKey> source)
        {
            List<AndroidKey> list = new List<AndroidKey>();
            if (source == null)
            {
                return list;
            }
            foreach (AndroidKey current in source)
            {
                string name = current.name;
                if (!(name == "Alpha_Backspace") && !(name == "Soft_Back") && !(name == "Soft_Home") && !(name == "Soft_App Switch"))
                {
                    AndroidKey androidKey = current.Clone();
                    name = androidKey.name;
                    if (name != null)
                    {
                        if (!(name == "Dpad Up"))
                        {
                            if (!(name == "Dpad Down"))
                            {
                                if (!(name == "Dpad Left"))
                                {
                                    if (name == "Dpad Right")
                                    {
                                        androidKey.name = "Right";
                                    }
                                }
                                else
                                {
                                    androidKey.name = "Left";
                                }
                            }
                            else
                            {
                                androidKey.name = "Down";
                            }
                        }
                        else
                        {
                            androidKey.name = "Up";
                        }
                    }
                    list.Add(androidKey);
                }
            }
            return list;
        }

        /// <summary>
        /// The reader id is stored in the description and in CommonInfo in every case. The reader
        /// document is reinitialized only when the old and new ids fall on different sides of
        /// CheckReaderGroup: going from 3 to 10 keeps the data, while going from 3 to 5 rebuilds
        /// it.
        /// </summary>
        public void RebuildReaderConfig(int begin, int after)
        {
            this.DescriptionDoc.SetIdentify(DescriptionContent.Project_Reader_ID, after);
            this.CommonInfo.ReaderID = after;
            this.ReaderDoc.Common = this.CommonInfo;
            if (this.CheckReaderGroup(begin) != this.CheckReaderGroup(after))
            {
                Serilog.Log.Information("Reconfigure");
                this.ReaderDoc.InitialModule();
            }
        }

        /// <summary>
        /// Membership set that RebuildReaderConfig uses to decide whether a reader change needs a
        /// rebuild.
        /// </summary>
        private bool CheckReaderGroup(int id)
        {
            switch (id)
            {
                case 3:
                case 10:
                case 11:
                case 17:
                case 20:
                case 23:
                case 24:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Create, Release and Restore each act on the same two parts: the terminal document's SSH
        /// keys and the app record document.
        /// </summary>
        public void CreateBackupData()
        {
            this.TEDoc.BackupSSH();
            this.AppDoc.Backup();
        }

        public void ReleaseBackupData()
        {
            this.TEDoc.ReleaseBackupSSH();
            this.AppDoc.ReleaseBackup();
        }

        public void RestoreBackupData()
        {
            this.TEDoc.RestoreSSH();
            this.AppDoc.Restore();
        }

        /// <summary>
        /// Compares the remote device name in the description with the project model. A
        /// Device_Common project accepts any device whose name does not resolve to Device_RS30, an
        /// unknown name included. Otherwise the models must match exactly. Android versions are
        /// only logged.
        /// </summary>
        public bool CheckDeviceCompatible()
        {
            DeviceModel deviceModel = this.Analyze(this.DescriptionDoc.GetInfo(DescriptionContent.Remote_Device_Name));
            string projectVersion = this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version);
            string deviceVersion = this.DescriptionDoc.GetInfo(DescriptionContent.Remote_Android_Version);
            Serilog.Log.Information(string.Format("[Product] Device = {0} Project = {1}", deviceModel, this.CommonInfo.ModelID));
            Serilog.Log.Information(string.Format("[Android] Device = {0} Project = {1}", deviceVersion, projectVersion));
            if (this.CommonInfo.ModelID == DeviceModel.Device_Common && deviceModel != DeviceModel.Device_RS30)
            {
                return true;
            }
            if (deviceModel == this.CommonInfo.ModelID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Project reader 1 or 4 accepts device readers 1, 2, 4, 12 and 13. Project reader 99
        /// accepts any device reader. Any other id needs an exact match.
        /// </summary>
        public bool CheckReaderCompatible()
        {
            int projectReader = this.DescriptionDoc.GetIdentify(DescriptionContent.Project_Reader_ID);
            int deviceReader = this.DescriptionDoc.GetIdentify(DescriptionContent.Remote_Reader_ID);
            Serilog.Log.Information(string.Format("[Reader] Device = {0} Project = {1}", deviceReader, projectReader));
            switch (projectReader)
            {
                case 1:
                case 4:
                    if (deviceReader == 1 || deviceReader == 2 || deviceReader == 4 || deviceReader == 12 || deviceReader == 13)
                    {
                        return true;
                    }
                    return false;
                default:
                    if (projectReader == 99)
                    {
                        return true;
                    }
                    if (projectReader == deviceReader)
                    {
                        return true;
                    }
                    return false;
            }
        }

        /// <summary>
        /// Packs four version parts into one int that compares in order; for example, 1, 2, 3, 0
        /// gives 1020300. Order holds only while each of the last three parts stays below 100.
        /// </summary>
        private int Weighting(int a, int b, int c, int d)
        {
            return a * 1000000 + b * 10000 + c * 100 + d;
        }

        /// <summary>
        /// Returns true when the device client version is at least the project's. On a normal
        /// compare, passing or not, ver receives the device string. It is empty when the device
        /// string is empty or when either string fails to parse.
        /// </summary>
        public bool CheckClientVersion(out string ver)
        {
            string projectVersion = this.DescriptionDoc.GetInfo(DescriptionContent.Project_Client_Version);
            string deviceVersion = this.DescriptionDoc.GetInfo(DescriptionContent.Remote_Client_Version);
            Serilog.Log.Information(string.Format("[Client] Device = {0} Project = {1}", deviceVersion, projectVersion));
            if (!string.IsNullOrEmpty(deviceVersion))
            {
                int deviceWeight = 0;
                int projectWeight = 0;
                ver = deviceVersion;
                try
                {
                    string[] deviceParts = deviceVersion.Split(new char[]
                    {
                            '.'
                    });
                    // Only the first three dot parts count: a fourth is ignored, and fewer than
                    // three throw, which the catch turns into false. For example, device "2.10.1"
                    // gives 2100100 and project "2.9.5" gives 2090500, so the check passes.
                    deviceWeight = this.Weighting(Convert.ToInt32(deviceParts[0]), Convert.ToInt32(deviceParts[1]), Convert.ToInt32(deviceParts[2]), 0);
                }
                catch
                {
                    Serilog.Log.Error("Parser remote android version error");
                    ver = string.Empty;
                    return false;
                }
                try
                {
                    string[] projectParts = projectVersion.Split(new char[]
                    {
                            '.'
                    });
                    projectWeight = this.Weighting(Convert.ToInt32(projectParts[0]), Convert.ToInt32(projectParts[1]), Convert.ToInt32(projectParts[2]), 0);
                }
                catch
                {
                    Serilog.Log.Error("Parser current android version error");
                    ver = string.Empty;
                    return false;
                }
                if (deviceWeight >= projectWeight)
                {
                    return true;
                }
                return false;
            }
            ver = string.Empty;
            return false;
        }

        /// <summary>
        /// A project keypad of 99, which RebuildButtonAssignment sets for option 255, passes at
        /// once. Device_RS20, the three enum members after it, and Device_RS51 pass whatever the
        /// keypad. Every other model needs equal keypad ids.
        /// </summary>
        public bool CheckButtonAssignmentCompatible()
        {
            int projectKeypad = this.DescriptionDoc.GetIdentify(DescriptionContent.Project_Keypad_ID);
            int deviceKeypad = this.DescriptionDoc.GetIdentify(DescriptionContent.Remote_Keypad_ID);
            Serilog.Log.Information(string.Format("[Buttom] Device = {0} Project = {1}", deviceKeypad, projectKeypad));
            if (projectKeypad == 99)
            {
                return true;
            }
            DeviceModel modelID = this.CommonInfo.ModelID;
            if ((modelID >= DeviceModel.Device_RS20 && modelID - DeviceModel.Device_RS20 <= 3) || modelID == DeviceModel.Device_RS51)
            {
                return true;
            }
            if (deviceKeypad == projectKeypad)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Device_RS38 projects pass without any comparison. An empty device module is taken as
        /// "R2000", so it matches a project whose module is "R2000". Regions are logged but not
        /// compared.
        /// </summary>
        public bool CheckUHFCompatible()
        {
            string projectModule = this.DescriptionDoc.GetInfo(DescriptionContent.Project_RFID_Module);
            string deviceModule = this.DescriptionDoc.GetInfo(DescriptionContent.Remote_RFID_Module);
            string projectRegion = this.DescriptionDoc.GetInfo(DescriptionContent.Project_RFID_Country);
            string deviceRegion = this.DescriptionDoc.GetInfo(DescriptionContent.Remote_RFID_Country);
            Serilog.Log.Information(string.Format("[Device UHF] {0} [Project UHF] {1}", deviceModule, projectModule));
            Serilog.Log.Information(string.Format("[Device Region] {0} [Project Region] {1}", deviceRegion, projectRegion));
            if (this.CommonInfo.ModelID == DeviceModel.Device_RS38)
            {
                return true;
            }
            if (string.IsNullOrEmpty(deviceModule))
            {
                deviceModule = "R2000";
            }
            int projectIdentifier = this.GetRFIDIdentifier(projectModule);
            int deviceIdentifier = this.GetRFIDIdentifier(deviceModule);
            if (projectIdentifier == deviceIdentifier)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks backward, so removing an entry does not shift the ones still to visit. Install and
        /// input records are removed, device records are only unselected, and records from any
        /// other source are left alone.
        /// </summary>
        public void ResetFileRecord()
        {
            AdcFileRecordList data = this.AppDoc.GetData();
            for (int i = data.Count - 1; i >= 0; i--)
            {
                AdcFileRecord adcFileRecord = data[i];
                switch (adcFileRecord.CurrentID)
                {
                    case RecordSourceId.FROM_INSTALL:
                    case RecordSourceId.FROM_INPUT:
                        data.Remove(adcFileRecord);
                        break;
                    case RecordSourceId.FROM_DEVICE:
                        adcFileRecord.Selected = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Appends everything the terminal emulation setup needs on the device, each with a status
        /// code: the settings file 1001, SSH keys 1002, wavs 1003, the HW script 1005 and session
        /// keyboard files 1004. All entries carry the settings version. The list is not cleared
        /// first, so each call appends again.
        /// </summary>
        public void AddTerminalEmulationItemToTransferList()
        {
            TransferList data = this.TransferDoc.GetData();
            TESettingV2 teSetting = this.TEDoc.GetData();
            Transfer settingsFile = new Transfer
            {
                Filename = this.GetFilename(11),
                SourcePath = this.GetFolderLocation(3003, false),
                DestinationPath = this.GetFolderLocation(3006, false),
                LocalPath = string.Empty,
                Status = 1001,
                Version = teSetting.Common.SettingVersion
            };
            data.Add(settingsFile);
            Dictionary<string, KeyElem> sshData = this.TEDoc.GetSSHData();
            if (sshData.Count != 0)
            {
                foreach (string keyName in sshData.Keys)
                {
                    KeyElem keyElem = sshData[keyName];
                    Transfer sshKey = new Transfer
                    {
                        LocalPath = keyElem.LocalPath,
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = this.GetFolderLocation(3008, false),
                        Filename = Path.GetFileName(keyElem.Path),
                        Status = 1002,
                        Version = teSetting.Common.SettingVersion
                    };
                    data.Add(sshKey);
                }
            }
            Dictionary<string, WavInfo> wavs = this.WavDoc.GetData();
            if (wavs != null)
            {
                foreach (string wavName in wavs.Keys)
                {
                    WavInfo wavInfo = wavs[wavName];
                    // Only wavs whose Number is above 1 are sent; SetItemToWavList creates its
                    // entries with Number 2.
                    if (wavInfo.Number > 1)
                    {
                        Transfer wav = new Transfer
                        {
                            LocalPath = wavInfo.Local,
                            SourcePath = this.GetFolderLocation(3003, false),
                            DestinationPath = UtilityHelp.GetDirectoryName(wavInfo.Remote),
                            Filename = wavInfo.Name,
                            Status = 1003,
                            Version = teSetting.Common.SettingVersion
                        };
                        data.Add(wav);
                    }
                }
            }
            // The HW script is looked for in project location 2003 under its script name, the same
            // folder the keyboard files below use.
            if (teSetting.UseHWScript)
            {
                Transfer hwScript = new Transfer
                {
                    LocalPath = Path.Combine(this.GetFolderLocation(2003, false), teSetting.ScriptName),
                    SourcePath = this.GetFolderLocation(3003, false),
                    DestinationPath = this.GetFolderLocation(3006, false),
                    Filename = teSetting.ScriptName,
                    Status = 1005,
                    Version = teSetting.Common.SettingVersion
                };
                data.Add(hwScript);
            }
            for (int i = 0; i < teSetting.SETTINGS.Count; i++)
            {
                TE_setting setting = teSetting.SETTINGS[i];
                if (!string.IsNullOrEmpty(setting.SessionKeyboard.KbdBin))
                {
                    Transfer transfer = new Transfer
                    {
                        LocalPath = Path.Combine(this.GetFolderLocation(2003, false), setting.SessionKeyboard.KbdBin),
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = this.GetFolderLocation(3006, false),
                        Filename = setting.SessionKeyboard.KbdBin,
                        Status = 1004,
                        Version = teSetting.Common.SettingVersion
                    };
                    // Keyboard files are checked by name against the whole list, so two sessions
                    // naming the same file add it once. No other kind of entry gets this check.
                    bool alreadyListed = false;
                    foreach (Transfer listed in data)
                    {
                        if (string.Compare(listed.Filename, transfer.Filename) == 0)
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (!alreadyListed)
                        data.Add(transfer);
                }
            }
        }

        /// <summary>
        /// Adds the app lock settings file with status 2001. It then adds wallpaper pictures when
        /// the system wallpaper is not used, and logo pictures when the logo is shown. Each
        /// picture's device folder comes from its device path and its source from its PC path.
        /// </summary>
        public void AddAppLockItemToTransferList()
        {
            TransferList data = this.TransferDoc.GetData();
            ProgramContainer2 appLock = this.AppLockDoc.GetData();
            Transfer settingsFile = new Transfer
            {
                Filename = this.GetFilename(10),
                SourcePath = this.GetFolderLocation(3003, false),
                DestinationPath = this.GetFolderLocation(3001, false),
                LocalPath = string.Empty,
                Status = 2001
            };
            data.Add(settingsFile);
            if (!appLock.WallPaper.is_useSystemWallPaper)
            {
                if (!string.IsNullOrEmpty(appLock.WallPaper.sz_portrait_wallPPPath))
                {
                    Transfer portraitWallpaper = new Transfer
                    {
                        Filename = Path.GetFileName(appLock.WallPaper.sz_portrait_wallPPPath),
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(appLock.WallPaper.sz_portrait_wallPPPath),
                        LocalPath = appLock.WallPaper.sz_portrait_pc_path,
                        Status = 2002
                    };
                    data.Add(portraitWallpaper);
                }
                if (!string.IsNullOrEmpty(appLock.WallPaper.sz_landscape_pc_path))
                {
                    Transfer landscapeWallpaper = new Transfer
                    {
                        Filename = Path.GetFileName(appLock.WallPaper.sz_landscape_wallPPPath),
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(appLock.WallPaper.sz_landscape_wallPPPath),
                        LocalPath = appLock.WallPaper.sz_landscape_pc_path,
                        Status = 2003
                    };
                    data.Add(landscapeWallpaper);
                }
            }
            if (appLock.LogoView.is_showLogo)
            {
                if (!string.IsNullOrEmpty(appLock.LogoView.sz_portrait_imagePath))
                {
                    Transfer portraitLogo = new Transfer
                    {
                        Filename = Path.GetFileName(appLock.LogoView.sz_portrait_imagePath),
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(appLock.LogoView.sz_portrait_imagePath),
                        LocalPath = appLock.LogoView.sz_portrait_pc_path,
                        Status = 2004
                    };
                    data.Add(portraitLogo);
                }
                if (!string.IsNullOrEmpty(appLock.LogoView.sz_landscape_imagePath))
                {
                    Transfer landscapeLogo = new Transfer
                    {
                        Filename = Path.GetFileName(appLock.LogoView.sz_landscape_imagePath),
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(appLock.LogoView.sz_landscape_imagePath),
                        LocalPath = appLock.LogoView.sz_landscape_pc_path,
                        Status = 2005
                    };
                    data.Add(landscapeLogo);
                }
            }
        }

        /// <summary>
        /// Adds only the reader settings file, table index 5, with status 3001, bound for device
        /// location 3005.
        /// </summary>
        public void AddReaderItemToTransferList()
        {
            TransferList data = this.TransferDoc.GetData();
            Transfer item = new Transfer
            {
                Filename = this.GetFilename(5),
                SourcePath = this.GetFolderLocation(3003, false),
                DestinationPath = this.GetFolderLocation(3005, false),
                LocalPath = string.Empty,
                Status = 3001
            };
            data.Add(item);
        }

        /// <summary>
        /// Adds the display wallpaper only when the system settings ask for a wallpaper update, and
        /// returns whether it did.
        /// </summary>
        public bool AddSystemSettingItemToTransferList()
        {
            TransferList data = this.TransferDoc.GetData();
            SystemSetting systemSetting = this.SystemDoc.GetData();
            if (systemSetting.Display.UpdateWallpaper)
            {
                Transfer item = new Transfer
                {
                    Filename = Path.GetFileName(systemSetting.Display.DeviceWallpaperPath),
                    SourcePath = this.GetFolderLocation(3003, false),
                    DestinationPath = UtilityHelp.GetDirectoryName(systemSetting.Display.DeviceWallpaperPath),
                    LocalPath = systemSetting.Display.PCWallpaperPath,
                    Status = 5001
                };
                data.Add(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the settings file named by table index 15 with status 6001. The firmware file
        /// follows with status 6002 when a PC path was chosen for it.
        /// </summary>
        public void AddEZConfigItemToTransferList()
        {
            TransferList data = this.TransferDoc.GetData();
            UHFDefinition uhf = this.RFIDDoc.GetData();
            Transfer settingsFile = new Transfer
            {
                Filename = this.GetFilename(15),
                SourcePath = this.GetFolderLocation(3003, false),
                DestinationPath = this.GetFolderLocation(3010, false),
                LocalPath = string.Empty,
                Status = 6001
            };
            data.Add(settingsFile);
            if (!string.IsNullOrEmpty(uhf.Firmware_PC_Path))
            {
                Transfer firmware = new Transfer
                {
                    Filename = Path.GetFileName(uhf.Firmware_Device_Path),
                    SourcePath = this.GetFolderLocation(3003, false),
                    DestinationPath = UtilityHelp.GetDirectoryName(uhf.Firmware_Device_Path),
                    LocalPath = uhf.Firmware_PC_Path,
                    Status = 6002
                };
                data.Add(firmware);
            }
        }

        /// <summary>
        /// Each firmware entry of the description with a file chosen on the PC (FmUpdateWindow)
        /// goes with the project's files, as the RFID firmware file does.
        /// </summary>
        public void AddFirmwareItemToTransferList()
        {
            TransferList data = this.TransferDoc.GetData();
            foreach (FirmwareInfo current in this.DescriptionDoc.GetFirmwareList())
            {
                // Entries without a PC path are skipped. Each kept entry goes to its own device
                // path under status 6002, the same code the RFID firmware entry uses.
                if (!string.IsNullOrEmpty(current.PC_Path))
                {
                    Transfer item = new Transfer
                    {
                        Filename = current.Filename,
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = current.Path,
                        LocalPath = current.PC_Path,
                        Status = 6002
                    };
                    data.Add(item);
                }
            }
        }

        /// <summary>
        /// Adds one entry per certificate with status 7001. Returns true if at least one was added
        /// and false for an empty list.
        /// </summary>
        public bool AddCertificateItemToTransferList()
        {
            bool result = false;
            TransferList data = this.TransferDoc.GetData();
            foreach (CertificateDefinition current in this.CertDoc.GetData())
            {
                Transfer item = new Transfer
                {
                    Filename = Path.GetFileName(current.CertFilePath),
                    SourcePath = this.GetFolderLocation(3003, false),
                    DestinationPath = UtilityHelp.GetDirectoryName(current.CertFilePath),
                    LocalPath = current.CertLocalPath,
                    Status = 7001
                };
                data.Add(item);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Only EInkCustomData entries carry images. Each image path becomes an entry bound for
        /// device location 3011 with status 8001. Returns whether any image was added.
        /// </summary>
        public bool AddEInkItemToTransferList()
        {
            bool result = false;
            TransferList data = this.TransferDoc.GetData();
            foreach (EInkData current in this.EInkDoc.GetData().Data)
            {
                EInkCustomData customData = current as EInkCustomData;
                if (customData != null)
                {
                    foreach (string imagePath in customData.ImageSource)
                    {
                        Transfer item = new Transfer
                        {
                            Filename = Path.GetFileName(imagePath),
                            SourcePath = this.GetFolderLocation(3003, false),
                            DestinationPath = this.GetFolderLocation(3011, false),
                            LocalPath = imagePath,
                            Status = 8001
                        };
                        data.Add(item);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true as soon as any transfer entry carries one of the listed status codes. An
        /// empty list, or one holding only other codes, gives false.
        /// </summary>
        public bool CheckTransferStatus()
        {
            foreach (Transfer current in this.TransferDoc.GetData())
            {
                switch (current.Status)
                {
                    case 1001:
                    case 1002:
                    case 1003:
                    case 1004:
                    case 1005:
                    case 2001:
                    case 2002:
                    case 2003:
                    case 2004:
                    case 2005:
                    case 3001:
                    case 4001:
                    case 5001:
                    case 6001:
                    case 6002:
                    case 7001:
                    case 8001:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns a stored key value into a KEYCODE name. Numeric input is looked up in the table,
        /// where several numbers share one name; for example, 281, 326 and 601 all give
        /// KEYCODE_F13. Input that is not a number is checked against the Shift+ forms. Anything
        /// unmatched gives an empty string.
        /// </summary>
        public static string PhysicalKeyboradConverter(string KeyValue)
        {
            string result = string.Empty;
            int keyCode;
            if (int.TryParse(KeyValue, out keyCode))
            {
                switch (keyCode)
                {
                    case -1:
                        return "KEYCODE_NONE";
                    case 3:
                        return "KEYCODE_HOME";
                    case 4:
                        return "KEYCODE_BACK";
                    case 7:
                        return "KEYCODE_0";
                    case 8:
                        return "KEYCODE_1";
                    case 9:
                        return "KEYCODE_2";
                    case 10:
                        return "KEYCODE_3";
                    case 11:
                        return "KEYCODE_4";
                    case 12:
                        return "KEYCODE_5";
                    case 13:
                        return "KEYCODE_6";
                    case 14:
                        return "KEYCODE_7";
                    case 15:
                        return "KEYCODE_8";
                    case 16:
                        return "KEYCODE_9";
                    case 17:
                        return "KEYCODE_STAR";
                    case 18:
                        return "KEYCODE_POUND";
                    case 19:
                        return "KEYCODE_DPAD_UP";
                    case 20:
                        return "KEYCODE_DPAD_DOWN";
                    case 21:
                        return "KEYCODE_DPAD_LEFT";
                    case 22:
                        return "KEYCODE_DPAD_RIGHT";
                    case 24:
                        return "KEYCODE_VOLUME_UP";
                    case 25:
                        return "KEYCODE_VOLUME_DOWN";
                    case 29:
                        return "KEYCODE_A";
                    case 30:
                        return "KEYCODE_B";
                    case 31:
                        return "KEYCODE_C";
                    case 32:
                        return "KEYCODE_D";
                    case 33:
                        return "KEYCODE_E";
                    case 34:
                        return "KEYCODE_F";
                    case 35:
                        return "KEYCODE_G";
                    case 36:
                        return "KEYCODE_H";
                    case 37:
                        return "KEYCODE_I";
                    case 38:
                        return "KEYCODE_J";
                    case 39:
                        return "KEYCODE_K";
                    case 40:
                        return "KEYCODE_L";
                    case 41:
                        return "KEYCODE_M";
                    case 42:
                        return "KEYCODE_N";
                    case 43:
                        return "KEYCODE_O";
                    case 44:
                        return "KEYCODE_P";
                    case 45:
                        return "KEYCODE_Q";
                    case 46:
                        return "KEYCODE_R";
                    case 47:
                        return "KEYCODE_S";
                    case 48:
                        return "KEYCODE_T";
                    case 49:
                        return "KEYCODE_U";
                    case 50:
                        return "KEYCODE_V";
                    case 51:
                        return "KEYCODE_W";
                    case 52:
                        return "KEYCODE_X";
                    case 53:
                        return "KEYCODE_Y";
                    case 54:
                        return "KEYCODE_Z";
                    case 55:
                        return "KEYCODE_COMMA";
                    case 56:
                        return "KEYCODE_PERIOD";
                    case 59:
                        return "KEYCODE_SHIFT_LEFT";
                    case 60:
                        return "KEYCODE_SHIFT_RIGHT";
                    case 61:
                        return "KEYCODE_TAB";
                    case 62:
                        return "KEYCODE_SPACE";
                    case 66:
                        return "KEYCODE_ENTER";
                    case 67:
                        return "KEYCODE_DEL";
                    case 68:
                        return "KEYCODE_GRAVE";
                    case 69:
                        return "KEYCODE_MINUS";
                    case 70:
                        return "KEYCODE_EQUALS";
                    case 71:
                        return "KEYCODE_LEFT_BRACKET";
                    case 72:
                        return "KEYCODE_RIGHT_BRACKET";
                    case 73:
                        return "KEYCODE_BACKSLASH";
                    case 74:
                        return "KEYCODE_SEMICOLON";
                    case 75:
                        return "KEYCODE_APOSTROPHE";
                    case 76:
                        return "KEYCODE_SLASH";
                    case 77:
                        return "KEYCODE_AT";
                    case 81:
                        return "KEYCODE_PLUS";
                    case 84:
                        return "KEYCODE_SEARCH";
                    case 92:
                        return "KEYCODE_PAGE_UP";
                    case 93:
                        return "KEYCODE_PAGE_DOWN";
                    case 111:
                        return "KEYCODE_ESCAPE";
                    case 122:
                        return "KEYCODE_MOVE_HOME";
                    case 123:
                        return "KEYCODE_MOVE_END";
                    case 131:
                        return "KEYCODE_F1";
                    case 132:
                        return "KEYCODE_F2";
                    case 133:
                        return "KEYCODE_F3";
                    case 134:
                        return "KEYCODE_F4";
                    case 135:
                        return "KEYCODE_F5";
                    case 136:
                        return "KEYCODE_F6";
                    case 137:
                        return "KEYCODE_F7";
                    case 138:
                        return "KEYCODE_F8";
                    case 139:
                        return "KEYCODE_F9";
                    case 140:
                        return "KEYCODE_F10";
                    case 141:
                        return "KEYCODE_F11";
                    case 142:
                        return "KEYCODE_F12";
                    case 162:
                        return "KEYCODE_NUMPAD_LEFT_PAREN";
                    case 163:
                        return "KEYCODE_NUMPAD_RIGHT_PAREN";
                    case 171:
                        return "KEYCODE_WINDOW";
                    case 187:
                        return "KEYCODE_APP_SWITCH";
                    case 220:
                        return "KEYCODE_BRIGHTNESS_DOWN";
                    case 221:
                        return "KEYCODE_BRIGHTNESS_UP";
                    case 280:
                    case 600:
                        return "KEYCODE_KEYPAD_LOCK";
                    case 281:
                        return "KEYCODE_F13";
                    case 300:
                        return "KEYCODE_PROG_GREEN";
                    case 301:
                        return "KEYCODE_PROG_RED";
                    case 305:
                    case 505:
                        return "KEYCODE_SCAN";
                    case 307:
                    case 507:
                        return "KEYCODE_SCAN_LEFT";
                    case 308:
                    case 508:
                        return "KEYCODE_SCAN_RIGHT";
                    case 326:
                        return "KEYCODE_F13";
                    case 327:
                        return "KEYCODE_F14";
                    case 328:
                        return "KEYCODE_F15";
                    case 329:
                        return "KEYCODE_F16";
                    case 330:
                        return "KEYCODE_F17";
                    case 331:
                        return "KEYCODE_F18";
                    case 332:
                        return "KEYCODE_F19";
                    case 333:
                        return "KEYCODE_F20";
                    case 334:
                        return "KEYCODE_F21";
                    case 335:
                        return "KEYCODE_F22";
                    case 336:
                        return "KEYCODE_F23";
                    case 337:
                        return "KEYCODE_F24";
                    case 539:
                        return "KEYCODE_PROG_1";
                    case 540:
                        return "KEYCODE_PROG_2";
                    case 601:
                        return "KEYCODE_F13";
                    case 602:
                        return "KEYCODE_F14";
                    case 603:
                        return "KEYCODE_F15";
                    case 604:
                        return "KEYCODE_F16";
                    case 605:
                        return "KEYCODE_F17";
                    case 606:
                        return "KEYCODE_F18";
                    case 607:
                        return "KEYCODE_F19";
                    case 608:
                        return "KEYCODE_F20";
                    case 609:
                        return "KEYCODE_F21";
                    case 610:
                        return "KEYCODE_F22";
                    case 611:
                        return "KEYCODE_F23";
                    case 612:
                        return "KEYCODE_F24";
                    default:
                        return result;
                }
            }
            else
            {
                // Shifted symbols are stored as "Shift+" followed by a key number; for example,
                // "Shift+8" gives KEYCODE_EXCLAMATION_MARK. The whole string must match.
                if (string.Compare(KeyValue, "Shift+8") == 0)
                {
                    return "KEYCODE_EXCLAMATION_MARK";
                }
                if (string.Compare(KeyValue, "Shift+11") == 0)
                {
                    return "KEYCODE_DOLLAR";
                }
                if (string.Compare(KeyValue, "Shift+12") == 0)
                {
                    return "KEYCODE_PERCENT";
                }
                if (string.Compare(KeyValue, "Shift+13") == 0)
                {
                    return "KEYCODE_CIRCUMFLEX";
                }
                if (string.Compare(KeyValue, "Shift+14") == 0)
                {
                    return "KEYCODE_AMPERSAND";
                }
                if (string.Compare(KeyValue, "Shift+55") == 0)
                {
                    return "KEYCODE_GREATER_THAN";
                }
                if (string.Compare(KeyValue, "Shift+56") == 0)
                {
                    return "KEYCODE_LESS_THAN";
                }
                if (string.Compare(KeyValue, "Shift+68") == 0)
                {
                    return "KEYCODE_TILDE";
                }
                if (string.Compare(KeyValue, "Shift+71") == 0)
                {
                    return "KEYCODE_LEFT_BRACES";
                }
                if (string.Compare(KeyValue, "Shift+72") == 0)
                {
                    return "KEYCODE_RIGHT_BRACES";
                }
                if (string.Compare(KeyValue, "Shift+73") == 0)
                {
                    return "KEYCODE_VERTICAL_BAR";
                }
                if (string.Compare(KeyValue, "Shift+74") == 0)
                {
                    return "KEYCODE_COLON";
                }
                if (string.Compare(KeyValue, "Shift+75") == 0)
                {
                    return "KEYCODE_QUOTATION_MARKS";
                }
                if (string.Compare(KeyValue, "Shift+76") == 0)
                {
                    return "KEYCODE_QUESTION_MARK";
                }
            }
            return result;
        }

        /// <summary>
        /// Gives the same kind of name for an int key code, with a partly different table. It has
        /// no -1 or keypad lock entry and nothing from F13 up. It also maps 231, 232, 288, 289, 550
        /// and 551 to scan names that PhysicalKeyboradConverter does not have. Unmatched codes give
        /// an empty string.
        /// </summary>
        public static string NoKeyboradConverter(int Keycode)
        {
            switch (Keycode)
            {
                case 3:
                    return "KEYCODE_HOME";
                case 4:
                    return "KEYCODE_BACK";
                case 7:
                    return "KEYCODE_0";
                case 8:
                    return "KEYCODE_1";
                case 9:
                    return "KEYCODE_2";
                case 10:
                    return "KEYCODE_3";
                case 11:
                    return "KEYCODE_4";
                case 12:
                    return "KEYCODE_5";
                case 13:
                    return "KEYCODE_6";
                case 14:
                    return "KEYCODE_7";
                case 15:
                    return "KEYCODE_8";
                case 16:
                    return "KEYCODE_9";
                case 17:
                    return "KEYCODE_STAR";
                case 18:
                    return "KEYCODE_POUND";
                case 19:
                    return "KEYCODE_DPAD_UP";
                case 20:
                    return "KEYCODE_DPAD_DOWN";
                case 21:
                    return "KEYCODE_DPAD_LEFT";
                case 22:
                    return "KEYCODE_DPAD_RIGHT";
                case 24:
                    return "KEYCODE_VOLUME_UP";
                case 25:
                    return "KEYCODE_VOLUME_DOWN";
                case 29:
                    return "KEYCODE_A";
                case 30:
                    return "KEYCODE_B";
                case 31:
                    return "KEYCODE_C";
                case 32:
                    return "KEYCODE_D";
                case 33:
                    return "KEYCODE_E";
                case 34:
                    return "KEYCODE_F";
                case 35:
                    return "KEYCODE_G";
                case 36:
                    return "KEYCODE_H";
                case 37:
                    return "KEYCODE_I";
                case 38:
                    return "KEYCODE_J";
                case 39:
                    return "KEYCODE_K";
                case 40:
                    return "KEYCODE_L";
                case 41:
                    return "KEYCODE_M";
                case 42:
                    return "KEYCODE_N";
                case 43:
                    return "KEYCODE_O";
                case 44:
                    return "KEYCODE_P";
                case 45:
                    return "KEYCODE_Q";
                case 46:
                    return "KEYCODE_R";
                case 47:
                    return "KEYCODE_S";
                case 48:
                    return "KEYCODE_T";
                case 49:
                    return "KEYCODE_U";
                case 50:
                    return "KEYCODE_V";
                case 51:
                    return "KEYCODE_W";
                case 52:
                    return "KEYCODE_X";
                case 53:
                    return "KEYCODE_Y";
                case 54:
                    return "KEYCODE_Z";
                case 55:
                    return "KEYCODE_COMMA";
                case 56:
                    return "KEYCODE_PERIOD";
                case 59:
                    return "KEYCODE_SHIFT_LEFT";
                case 60:
                    return "KEYCODE_SHIFT_RIGHT";
                case 61:
                    return "KEYCODE_TAB";
                case 62:
                    return "KEYCODE_SPACE";
                case 66:
                    return "KEYCODE_ENTER";
                case 67:
                    return "KEYCODE_DEL";
                case 68:
                    return "KEYCODE_GRAVE";
                case 69:
                    return "KEYCODE_MINUS";
                case 70:
                    return "KEYCODE_EQUALS";
                case 71:
                    return "KEYCODE_LEFT_BRACKET";
                case 72:
                    return "KEYCODE_RIGHT_BRACKET";
                case 73:
                    return "KEYCODE_BACKSLASH";
                case 74:
                    return "KEYCODE_SEMICOLON";
                case 75:
                    return "KEYCODE_APOSTROPHE";
                case 76:
                    return "KEYCODE_SLASH";
                case 77:
                    return "KEYCODE_AT";
                case 81:
                    return "KEYCODE_PLUS";
                case 84:
                    return "KEYCODE_SEARCH";
                case 92:
                    return "KEYCODE_PAGE_UP";
                case 93:
                    return "KEYCODE_PAGE_DOWN";
                case 111:
                    return "KEYCODE_ESCAPE";
                case 122:
                    return "KEYCODE_MOVE_HOME";
                case 123:
                    return "KEYCODE_MOVE_END";
                case 131:
                    return "KEYCODE_F1";
                case 132:
                    return "KEYCODE_F2";
                case 133:
                    return "KEYCODE_F3";
                case 134:
                    return "KEYCODE_F4";
                case 135:
                    return "KEYCODE_F5";
                case 136:
                    return "KEYCODE_F6";
                case 137:
                    return "KEYCODE_F7";
                case 138:
                    return "KEYCODE_F8";
                case 139:
                    return "KEYCODE_F9";
                case 140:
                    return "KEYCODE_F10";
                case 141:
                    return "KEYCODE_F11";
                case 142:
                    return "KEYCODE_F12";
                case 162:
                    return "KEYCODE_NUMPAD_LEFT_PAREN";
                case 163:
                    return "KEYCODE_NUMPAD_RIGHT_PAREN";
                case 171:
                    return "KEYCODE_WINDOW";
                case 187:
                    return "KEYCODE_APP_SWITCH";
                case 220:
                    return "KEYCODE_BRIGHTNESS_DOWN";
                case 221:
                    return "KEYCODE_BRIGHTNESS_UP";
                case 231:
                    return "KEYCODE_SCAN_LEFT";
                case 232:
                case 288:
                case 550:
                    return "KEYCODE_SCAN_RIGHT";
                case 289:
                case 551:
                    return "KEYCODE_SCAN_PISTOL";
            }
            return string.Empty;
        }

        /// <summary>
        /// Five session slots. A session of 5 or more is ignored, while a negative one throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetHostType(int session, int select)
        {
            if (session >= 5)
            {
                return;
            }
            Global.HostType[session] = select;
        }

        /// <summary>
        /// Has no range check: any session outside 0 to 4 throws.
        /// </summary>
        public int GetHostType(int session)
        {
            return Global.HostType[session];
        }

        public TransferList GetBarcodeFileList()
        {
            return Global.BarcodeTransfer;
        }

        /// <summary>
        /// Adds a wav to the barcode transfer list only when its stored local path is a URL or FTP
        /// location. A missing key or a plain local path returns false. The entry's status is
        /// XML_RESTART.
        /// </summary>
        public bool SetWavToBarcodeFileList(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return false;
            }
            Dictionary<string, WavInfo> data = this.WavDoc.GetData();
            if (data != null && data.TryGetValue(source, out var value))
            {
                string local = data[source].Local;
                if (UtilityHelp.CheckIsURL(local) || UtilityHelp.CheckIsFTP(local))
                {
                    Transfer item = new Transfer
                    {
                        Filename = Path.GetFileName(source),
                        SourcePath = this.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(source),
                        LocalPath = local,
                        Status = Global.XML_RESTART
                    };
                    Global.BarcodeTransfer.Add(item);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks the button document about the current model and SDK level; GetApplicationData index
        /// 3 uses the answer to choose between the two key views.
        /// </summary>
        public bool CheckForceUpgradeDevice()
        {
            return this.ButtonDoc.CheckExceptions(this.CommonInfo.ModelID, this.CommonInfo.SDKLevel);
        }

        /// <summary>
        /// Returns true when the project's Android major version is at least ver; for example, ver
        /// 9 with "10.0" passes and with "8.1" fails. Unlike ConvertVersion there is no "4.4.2"
        /// case, so that version and any unknown one return false.
        /// </summary>
        public bool CheckMinVer(int ver)
        {
            int major = 0;
            string androidVersion = this.DescriptionDoc.GetInfo(DescriptionContent.Project_Android_Version);
            switch (androidVersion)
            {
                case "6.0":
                    major = 6;
                    break;
                case "7.0":
                case "7.1.2":
                    major = 7;
                    break;
                case "8.0":
                case "8.1":
                    major = 8;
                    break;
                case "9.0":
                    major = 9;
                    break;
                case "10.0":
                    major = 10;
                    break;
                case "11.0":
                    major = 11;
                    break;
                case "12.0":
                    major = 12;
                    break;
                case "13.0":
                    major = 13;
                    break;
                case "14.0":
                    major = 14;
                    break;
                case "15.0":
                    major = 15;
                    break;
                case "16.0":
                    major = 16;
                    break;
                default:
                    return false;
            }
            return ver <= major;
        }

        public bool GetSpcialKey(string target)
        {
            return this.ButtonDoc.GetSpcialKey(target);
        }

        public void SetCtrlKey(string target, bool enable)
        {
            this.ButtonDoc.SetCtrlKey(target, enable);
        }

        public List<FirmwareInfo> GetFirmwareList()
        {
            return this.DescriptionDoc.GetFirmwareList();
        }

        /// <summary>
        /// Takes the [Reader, UHF] entries FmUpdateWindow returns as the description's list; each
        /// keeps the OriginVersion its type had, which the window does not carry.
        /// </summary>
        public void SetFirmwareList(List<FirmwareInfo> list)
        {
            List<FirmwareInfo> current = this.GetFirmwareList();
            // OriginVersion is copied from the current entry of the same Type before the list is
            // cleared; doing it after Clear would find nothing to copy.
            list.ForEach(x => x.OriginVersion = current.Find(y => y.Type == x.Type).OriginVersion);
            // The list is refilled in place with the new entries rather than replaced by the
            // argument.
            current.Clear();
            current.AddRange(list);
        }
    }
}
