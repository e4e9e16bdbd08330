/*
 * Keeps one process-wide ProjectSetting that is read from a Properties.bin JSON file in a source
 * folder and exposed through static getters and setters. Load must run first: it fixes the file
 * path and either deserializes the file or, when that yields null, builds a default catalogue of
 * device models and region fonts and writes it to disk. Setters change only the object in memory
 * until UpdateAll serializes it back to the same path. Each ProjectContent holds numeric reader,
 * keypad, SDK and UHF ids and turns them into combo-box items, with text taken from WPF
 * application resources.
 */
using MobileDeployment.Helper.File;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace MobileDeployment.Helper.Setting
{
    public class TalvavelProduct
    {
        #region Member

        /// <summary>
        /// Load appends this string directly to the folder string, so the leading backslash
        /// supplies the separator: folder Src becomes Src\Properties.bin.
        /// </summary>
        const string Filename = "\\Properties.bin";
        /// <summary>
        /// Shared by every static member and null until Load runs; GetFontPath and UpdateAll check
        /// for null, but the other accessors dereference it directly and throw if called earlier.
        /// </summary>
        static ProjectSetting setting;
        static string Source;
        static string Fullpath;

        #endregion
        #region Public function

        /// <summary>
        /// Must be called before any other accessor. Calling it again switches to the new folder
        /// and replaces the shared setting.
        /// </summary>
        public static void Load(string SourcePath)
        {
            Source = SourcePath;
            Fullpath = SourcePath + Filename;

            // The as-cast also yields null when the returned object is not a ProjectSetting, so
            // that case takes the default path below too.
            setting = JSONSerializerHelper.OnlyDeserialize(
                typeof(ProjectSetting), Fullpath) as ProjectSetting;

            // Defaults apply only when nothing was loaded. An existing file is never merged with
            // this list, so models added here reach only new settings files.
            if (setting == null)
            {
                setting = new ProjectSetting();
                // The order of these Add calls is the order of DataBase and so the order GetList
                // returns.
                setting.DataBase.Add(CreateRS20());
                setting.DataBase.Add(CreateRK25());
                setting.DataBase.Add(CreateRK26());
                setting.DataBase.Add(CreateRS30());
                setting.DataBase.Add(CreateRS31());
                setting.DataBase.Add(CreateRS35());
                setting.DataBase.Add(CreateRS36());
                setting.DataBase.Add(CreateRS38());
                setting.DataBase.Add(CreateRS50());
                setting.DataBase.Add(CreateRS51());
                setting.DataBase.Add(CreateHera51());
                setting.DataBase.Add(CreateRK95());
                setting.DataBase.Add(CreateRK96());
                setting.DataBase.Add(Create9700());
                setting.DataBase.Add(CreateGeneral());

                // The constructor leaves FontBase null, so it is created here. US maps to an empty
                // file name, so GetFontPath returns an empty string for it.
                setting.FontBase = new Dictionary<string, string>();
                setting.FontBase.Add("US", "");
                setting.FontBase.Add("TW", "NotoSansTC-Regular.ttf");
                setting.FontBase.Add("JP", "NotoSerifJP-Regular.ttf");
                setting.FontBase.Add("RU", "PTSansNarrow-Regular.ttf");

                // Saves the defaults at once, so the next Load reads them from disk instead of
                // rebuilding them.
                JSONSerializerHelper.OnlySerialize(setting, Fullpath);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes callers make to it are saved by the next
        /// UpdateAll.
        /// </summary>
        public static List<ProjectContent> GetList()
        {
            return setting.DataBase;
        }

        /// <summary>
        /// Only the FontBase keys are collected. A settings file that omits FontBase leaves it
        /// null, because the constructor does not set it, and then this loop throws.
        /// </summary>
        public static List<string> GetRegionList()
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string,string> pair in setting.FontBase)
            {
                names.Add(pair.Key);
            }

            return names;
        }

        /// <summary>
        /// Resolves a region's font file. A null setting or FontBase, an unknown region, or an
        /// empty file name each give an empty string. Otherwise the file name is joined to folder
        /// when FontPath is the literal "default", or to FontPath itself. Example: region TW with
        /// default settings and folder Fonts gives Fonts joined with the TW file name.
        /// </summary>
        public static string GetFontPath(string folder,string region)
        {
            if(setting == null || setting.FontBase == null)
            {
                return string.Empty;
            }

            if(setting.FontBase.TryGetValue(region, out string filename))
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return string.Empty;
                }

                // Equals is case-sensitive, so "Default" is treated as a real folder path. A file
                // that stores FontPath as null makes this call throw.
                if (setting.FontPath.Equals("default"))
                {
                    return Path.Combine(folder, filename);
                }
                else 
                {
                    return Path.Combine(setting.FontPath, filename);
                }
            }

            return string.Empty;
        }

        public static string GetDecipher()
        {
            return setting.Decipher;
        }

        /// <summary>
        /// Changes memory only; UpdateAll must run to persist the value.
        /// </summary>
        public static void SetDecipher(string value)
        {
            setting.Decipher = value;
        }

        /// <summary>
        /// A file containing "Options": null leaves Options null, so it is replaced here to give
        /// callers an object. The replacement reaches disk only on the next UpdateAll.
        /// </summary>
        public static ClEnhance GetEnhanceOption()
        {
            if(setting.Options == null)
            {
                setting.Options = new ClEnhance();
            }

            return setting.Options;
        }

        /// <summary>
        /// Maps id 0 to IntentAdvanced, 1 to PdfHistory and 2 to FirmwareUpdate, and ignores any
        /// other id. Unlike GetEnhanceOption it does not create Options, so a null Options throws
        /// here unless GetEnhanceOption ran first. Like the other setters it changes memory only.
        /// </summary>
        public static void SetEnhanceOption(int id, bool enable)
        {
            switch(id)
            {
                case 0:
                    setting.Options.IntentAdvanced = enable;
                    break;
                case 1:
                    setting.Options.PdfHistory = enable;
                    break;
                case 2:
                    setting.Options.FirmwareUpdate = enable;
                    break;
            }               
        }

        /// <summary>
        /// Logs the raw value, then maps it, ignoring case: 0 for "none", 1 for "NTSA1201", -1 for
        /// anything else. A null Logger gives -1, because string.Compare sorts null before any
        /// non-null string and so never returns 0 here.
        /// </summary>
        public static int GetLogger()
        {
            Serilog.Log.Information("[Logger] " + setting.Logger);
            if (string.Compare(setting.Logger, "none", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 0;
            }

            if (string.Compare(setting.Logger, "NTSA1201", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Any text is accepted; GetLogger turns unrecognised values into -1.
        /// </summary>
        public static void SetLogger(string value)
        {
            setting.Logger = value;
        }

        /// <summary>
        /// Writes the whole in-memory setting to the file Load used; does nothing before Load has
        /// run.
        /// </summary>
        public static void UpdateAll()
        {
            if (setting != null && Fullpath != null)
            {
                JSONSerializerHelper.OnlySerialize(setting, Fullpath);
            }
        }

        #endregion
        #region Device list

        /// <summary>
        /// Each factory returns a new object, so no lists are shared between models. A collection
        /// initializer inside an object initializer calls Add on the list ProjectContent already
        /// created, so the ids are appended in the order written.
        /// </summary>
        static ProjectContent CreateRK25()
        {
            return new ProjectContent
            {
                ModelName = "RK25",
                CodeName = 25,
                Visibility = true,
                UHF = true,
                Reader_ID = { 9, 10, 11, 14, 18, 23 },
                Keypad_ID = { 8, 9 },
                SDK_ID = { 25, 28, 30 },
                UHF_ID = { 1 },
            };
        }

        static ProjectContent CreateRK26()
        {
            return new ProjectContent
            {
                ModelName = "RK26",
                CodeName = 26,
                Visibility = true,
                UHF = true,
                Reader_ID = { 10, 11, 23, 24 },
                Keypad_ID = { 8, 9, 19, 20 },
                SDK_ID = { 31, 34 },
                UHF_ID = { 1, 2, 4 },
            };
        }

        /// <summary>
        /// Sets no UHF_ID, so GetSupportUHFList offers only the None item for this model.
        /// </summary>
        static ProjectContent Create9700()
        {
            return new ProjectContent
            {
                ModelName = "9700A",
                CodeName = 97,
                Visibility = false,
                UHF = false,
                Reader_ID = { 1, 8, 3, 7, 15 },
                Keypad_ID = { 3, 4, 5 },
                SDK_ID = { 23 },
            };
        }

        /// <summary>
        /// ColdChain is set only for this model and RK96; every other model keeps the bool default
        /// of false.
        /// </summary>
        static ProjectContent CreateRK95()
        {
            return new ProjectContent
            {
                ModelName = "RK95",
                CodeName = 95,
                Visibility = true,
                UHF = false,
                ColdChain = true,
                Reader_ID = { 4, 10, 11, 17, 22, 25 },
                Keypad_ID = { 11, 12, 18, 17, 13 },
                SDK_ID = { 28, 31, 34 },
            };
        }

        static ProjectContent CreateRK96()
        {
            return new ProjectContent
            {
                ModelName = "RK96",
                CodeName = 96,
                Visibility = true,
                UHF = false,
                ColdChain = true,
                Reader_ID = { 10, 11, 25 },
                Keypad_ID = { 21, 22, 23, 24 },
                SDK_ID = { 35 },
            };
        }

        /// <summary>
        /// Sets no Keypad_ID, so that list stays empty. GetSupportReaderList returns None followed
        /// by items for 1, 4, 9 and 3 in that order.
        /// </summary>
        static ProjectContent CreateRS30()
        {
            return new ProjectContent
            {
                ModelName = "RS30",
                CodeName = 30,
                Visibility = false,
                UHF = false,
                Reader_ID = { 1, 4, 9, 3 },
                SDK_ID = { 20 },
            };
        }

        static ProjectContent CreateRS31()
        {
            return new ProjectContent
            {
                ModelName = "RS31",
                CodeName = 31,
                Visibility = false,
                UHF = false,
                Reader_ID = { 1, 9, 3 },
                SDK_ID = { 23, 24 },
            };
        }

        static ProjectContent CreateRS35()
        {
            return new ProjectContent
            {
                ModelName = "RS35",
                CodeName = 35,
                Visibility = true,
                UHF = true,
                Reader_ID = {20, 21, 23},
                SDK_ID = {29, 30 },
                UHF_ID = {1, 2 },
            };
        }

        static ProjectContent CreateRS36()
        {
            return new ProjectContent
            {
                ModelName = "RS36",
                CodeName = 36,
                Visibility = true,
                UHF = true,
                Reader_ID = { 20, 23, 24 },
                SDK_ID = { 31, 34 },
                UHF_ID = { 1, 2, 3, 4 },
            };
        }

        static ProjectContent CreateRS38()
        {
            return new ProjectContent
            {
                ModelName = "RS38",
                CodeName = 38,
                Visibility = true,
                UHF = true,
                Reader_ID = { 20, 23, 24, 26 },
                SDK_ID = {  33, 35 },
                UHF_ID = { 2, 4 },
            };
        }

        static ProjectContent CreateRS50()
        {
            return new ProjectContent
            {
                ModelName = "RS50",
                CodeName = 50,
                Visibility = false,
                UHF = false,
                Reader_ID = { 10, 11 },
                SDK_ID = { 23 },
            };
        }

        static ProjectContent CreateRS51()
        {
            return new ProjectContent
            {
                ModelName = "RS51",
                CodeName = 51,
                Visibility = true,
                UHF = false,
                Reader_ID = { 10, 11, 14 },
                SDK_ID = { 27, 30 },
            };
        }

        /// <summary>
        /// Uses the same SDK_ID as RS51 but lists a single reader id, so its reader list holds None
        /// plus one item.
        /// </summary>
        static ProjectContent CreateHera51()
        {
            return new ProjectContent
            {
                ModelName = "Hera51",
                CodeName = 511,
                Visibility = true,
                UHF = false,
                Reader_ID = { 10 },
                SDK_ID = { 27, 30 },
            };
        }

        /// <summary>
        /// Listed first in DataBase by Load, although it is defined last among the device
        /// factories.
        /// </summary>
        static ProjectContent CreateRS20()
        {
            return new ProjectContent
            {
                ModelName = "RS20",
                CodeName = 20,
                Visibility = true,
                UHF = true,
                Reader_ID = { 27, 31 },
                SDK_ID = { 36 },
                UHF_ID = { 4 },
            };
        }

        /// <summary>
        /// Reader_ID holds twenty ids, the widest set here, and every one of them has a case in
        /// GetSupportReaderList, so that method returns twenty-one items including None. Its UHF_ID
        /// covers all four ids that GetSupportUHFList handles.
        /// </summary>
        static ProjectContent CreateGeneral()
        {
            return new ProjectContent
            {
                ModelName = "General",
                CodeName = 255,
                Visibility = false,
                UHF = false,
                Reader_ID = { 1, 4, 8, 9, 3, 10, 11, 15, 7, 14, 18, 17, 20, 21, 22, 23, 24, 25, 26, 27 },
                Keypad_ID = { 8, 9005, 3, 9004, 9003 },
                SDK_ID = { 23 },
                UHF_ID = { 1, 2, 3, 4 },
            };
        }
        #endregion

    }
    #region ProjectSetting
    /// <summary>
    /// Root object of the settings file. The constructor defaults (the text "none" for Decipher and
    /// Logger, "default" for FontPath, and an empty Options) remain whenever a file omits those
    /// properties.
    /// </summary>
    public class ProjectSetting
    {
        /// <summary>
        /// Created here so a file without DataBase still gives GetList an empty list.
        /// </summary>
        public List<ProjectContent> DataBase = new List<ProjectContent>();

        [JsonConverter(typeof(JsonCommentConverter), "Unlock archives")]
        public string Decipher { get; set; }

        [JsonConverter(typeof(JsonCommentConverter), "PDF log file")]
        public string Logger { get; set; }

        /// <summary>
        /// The literal "default" makes GetFontPath use the caller's folder instead of this path.
        /// </summary>
        public string FontPath { get; set; }
        public Dictionary<string, string> FontBase { get; set; }

        public ClEnhance Options { get; set; }

        public ProjectSetting()
        {
            Decipher = "none";
            Logger = "none";
            FontPath = "default";
            Options = new ClEnhance();
        }
    }

    /// <summary>
    /// Three switches that SetEnhanceOption addresses as ids 0 to 2; each starts false.
    /// </summary>
    public class ClEnhance
    {
        public bool IntentAdvanced { get; set; }

        public bool PdfHistory { get; set; }

        public bool FirmwareUpdate { get; set; }
    }

    /// <summary>
    /// One device model: id lists filled at creation, flags, and methods that turn ids into
    /// combo-box items. Those methods read text from Application.Current resources, so they need a
    /// running WPF application that defines the STR_ keys; WPF's FindResource throws when a key is
    /// missing.
    /// </summary>
    public class ProjectContent
    {
        /// <summary>
        /// Each list is created here, so the factories' collection initializers and the serializer
        /// always have a list to fill.
        /// </summary>
        public List<int> Reader_ID = new List<int>();
        public List<int> Keypad_ID = new List<int>();
        public List<int> SDK_ID = new List<int>();
        public List<int> UHF_ID = new List<int>();

        [JsonConverter(typeof(JsonCommentConverter), "Product name")]
        public string ModelName { get; set; }
        public int CodeName { get; set; }

        [JsonConverter(typeof(JsonCommentConverter), "Show in menu")]
        public bool Visibility { get; set; }

        [JsonConverter(typeof(JsonCommentConverter), "UHF RFID exist")]
        public bool UHF { get; set; }

        [JsonConverter(typeof(JsonCommentConverter), "Cold chain exist")]
        public bool ColdChain { get; set; }

        /// <summary>
        /// Builds the reader choices. A None item with Value 99 always comes first, then one item
        /// per recognised Reader_ID in list order. Unknown ids are skipped and duplicates repeat.
        /// Ids 4, 12 and 13 all produce an item with Value 4, so the id that was listed is not
        /// kept. Example: Reader_ID {10, 25} gives three items with values 99, 10 and 25.
        /// </summary>
        public Helper.Inner.ComboBoxIntegerItem[] GetSupportReaderList()
        {
            List<Helper.Inner.ComboBoxIntegerItem> content = new List<Helper.Inner.ComboBoxIntegerItem>();
            string Reader1D = (string)Application.Current.FindResource("STR_Reader1D");
            string Reader2D = (string)Application.Current.FindResource("STR_Reader2D");

            // 99 lies outside every id handled below, so it cannot collide with a real reader.
            content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_None"), Value = 99 });
            for (int i = 0; i < Reader_ID.Count; i++)
            {
                switch (Reader_ID[i])
                {
                    case 1:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader1D} ({"SE955"})", Value = 1 });
                        break;

                    case 3:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4500"})", Value = 3 });
                        break;

                    case 4:
                    case 12:
                    case 13:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader1D} ({"SE965"})", Value = 4 });
                        break;

                    case 7:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"EX25"})", Value = 7 });
                        break;

                    case 8:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader1D} ({"SE1524"})", Value = 8 });
                        break;

                    case 9:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader1D} ({"SM1"})", Value = 9 });
                        break;

                    case 10:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4750SR"})", Value = 10 });
                        break;

                    case 11:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4750MR"})", Value = 11 });
                        break;

                    case 14:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SM2"})", Value = 14 });
                        break;

                    case 15:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4750 + PL3307"})", Value = 15 });
                        break;

                    case 17:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4850ER"})", Value = 17 });
                        break;

                    case 18:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SM2 + SDC"})", Value = 18 });
                        break;

                    case 20:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4770"})", Value = 20 });
                        break;

                    case 21:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SM4 + SDC"})", Value = 21 });
                        break;

                    case 22:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4750DPM"})", Value = 22 });
                        break;

                    case 23:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4100"})", Value = 23 });
                        break;

                    case 24:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE5500"})", Value = 24 });
                        break;

                    case 25:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE5800ER"})", Value = 25 });
                        break;

                    case 26:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4720"})", Value = 26 });
                        break;

                    case 27:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"SE4780"})", Value = 27 });
                        break;

                    case 28:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"Hikvision 1010"})", Value = 28 });
                        break;

                    case 29:
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = $"{Reader2D} ({"Hikvision 1013"})", Value = 29 });
                        break;

                    case 31:
                        // Id 31 uses its own resource text with no 1D or 2D label and no part
                        // name.
                        content.Add(new Helper.Inner.ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource($"STR_SDC"), Value = 31 });
                        break;
                }
            }
            return content.ToArray();
        }

        /// <summary>
        /// Returns a reader's name. When intact is true, the 1D or 2D resource label is followed by
        /// the part name in parentheses; otherwise only the bare part name is returned. It also
        /// covers id 19, which GetSupportReaderList never offers. For id 15 the bare name is
        /// shorter than the name inside the intact form.
        /// </summary>
        public string GetReaderDisplayName(int id, bool intact)
        {
            switch (id)
            {
                case 1: // SE955
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader1D")} ({"SE955"})"; }
                    return "SE955";

                case 4:
                case 12:
                case 13:
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader1D")} ({"SE965"})"; }
                    return "SE965";

                case 8:
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader1D")} ({"SE1524"})"; }
                    return "SE1524";

                case 3: // SE4500
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4500"})"; }
                    return "SE4500";

                case 7: // EX25
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"EX25"})"; }
                    return "EX25";

                case 9: // SM1
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader1D")} ({"SM1"})"; }
                    return "SM1";

                case 10: // SE4750SR
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4750SR"})"; }
                    return "SE4750SR";

                case 11: // SE4750MR
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4750MR"})"; }
                    return "SE4750MR";

                case 14: // SM2
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SM2"})"; }
                    return "SM2";

                case 17: // SE4850ER
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4850ER"})"; }
                    return "SE4850ER";

                case 18: // SM2 + SDC
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SM2 + SDC"})"; }
                    return "SM2 + SDC";

                case 15: // SE4750
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4750 + PL3307"})"; }
                    return "SE4750";

                case 19: // N6703
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"N6703"})"; }
                    return "N6703";

                case 20: // SE4770
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4770"})"; }
                    return "SE4770";

                case 21: // SM4 + SDC
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SM4 + SDC"})"; }
                    return "SM4 + SDC";

                case 22: // SE4750DPM
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4750DPM"})"; }
                    return "SE4750DPM";

                case 23: // SE4100
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4100"})"; }
                    return "SE4100";

                case 24: // SE5500
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE5500"})"; }
                    return "SE5500";

                case 25: // SE5800ER
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE5800ER"})"; }
                    return "SE5800ER";

                case 26: // SE4720
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4720"})"; }
                    return "SE4720";

                case 27: // SE4780
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"SE4780"})"; }
                    return "SE4780";

                case 28: // Hikvision 1010
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"Hikvision 1010"})"; }
                    return "Hikvision 1010";

                case 29: // Hikvision 1013
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_Reader2D")} ({"Hikvision 1013"})"; }
                    return "Hikvision 1013";

                case 31: // SDC
                    if (intact) { return $"{(string)Application.Current.FindResource($"STR_SDC")}"; }
                    return "SDC";
            }

            // Any unmatched id, including 99 from the None item, gives the localized None text
            // whatever intact is.
            return (string)Application.Current.FindResource($"STR_None");
        }

        /// <summary>
        /// Returns one item per SDK_ID, in list order, with the version text as Value. Unlike the
        /// reader and UHF lists there is no leading None item, so an empty SDK_ID gives an empty
        /// array. Example: SDK_ID {25, 28, 30} gives three items valued 7.1.2, 9.0 and 11.0.
        /// </summary>
        public Helper.Inner.ComboBoxStringItem[] GetSupportSDKList()
        {
            List<Helper.Inner.ComboBoxStringItem> content = new List<Helper.Inner.ComboBoxStringItem>();

            for (int i = 0; i < SDK_ID.Count; i++)
            {
                switch (SDK_ID[i])
                {
                    case 20:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 4.4.2", Value = "4.4.2" });
                        break;

                    case 23:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 6.0", Value = "6.0" });
                        break;

                    case 24:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 7.0", Value = "7.0" });
                        break;

                    case 25:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 7.1.2", Value = "7.1.2" });
                        break;

                    case 26:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 8.0", Value = "8.0" });
                        break;

                    case 27:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 8.1", Value = "8.1" });
                        break;

                    case 28:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 9.0", Value = "9.0" });
                        break;

                    case 29:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 10.0", Value = "10.0" });
                        break;

                    case 30:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 11.0", Value = "11.0" });
                        break;

                    case 31:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 12.0", Value = "12.0" });
                        break;

                    case 33:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 13.0", Value = "13.0" });
                        break;

                    case 34:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 14.0", Value = "14.0" });
                        break;

                    case 35:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 15.0", Value = "15.0" });
                        break;

                    case 36:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android 16.0", Value = "16.0" });
                        break;

                    // Unknown ids such as 32 are not skipped: each adds a generic item whose Value
                    // is the text "None".
                    default:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "Android", Value = "None" });
                        break;
                }                
            }
            return content.ToArray();
        }

        /// <summary>
        /// Starts with a None item whose Value is the empty string, then adds one item per UHF_ID
        /// from 1 to 4 in list order and skips any other id. A model with an empty UHF_ID, such as
        /// RK95, gets only the None item.
        /// </summary>
        public Helper.Inner.ComboBoxStringItem[] GetSupportUHFList()
        {
            List<Helper.Inner.ComboBoxStringItem> content = new List<Helper.Inner.ComboBoxStringItem>();
            content.Add(new Helper.Inner.ComboBoxStringItem() { Text = (string)Application.Current.FindResource("STR_None"), Value = "" });

            for (int i = 0; i < UHF_ID.Count; i++)
            {
                switch(UHF_ID[i])
                {
                    case 1:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "R2000", Value = "R2000" });
                    break;

                    case 2:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "E710", Value = "E710" });
                        break;

                    case 3:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "E310", Value = "E310" });
                        break;

                    case 4:
                        content.Add(new Helper.Inner.ComboBoxStringItem() { Text = "E710_V2", Value = "E710_V2" });
                        break;
                }
            }
            return content.ToArray();            
        }
    }
    #endregion
}
