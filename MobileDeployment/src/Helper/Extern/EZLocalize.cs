/*
 * Manages interface-language files, which are XAML resource dictionaries named
 * InterfaceStrings_<culture>.xaml in the folder set through LanguagePath. That folder is refilled
 * from the Languages folder beside the executable when needed. The class lists the cultures
 * available there and swaps the chosen dictionary into the application's resources, raising
 * LanguageChanged. It also turns a language file into key/original/localized rows measured against
 * the English file, and writes edited rows back. LanguagePath must be set before any other member
 * is used, because every file path is built from ActionPath.
 */
using MobileDeployment.Helper.Inner;
using System.Windows.Markup;
using System.Xml;
using System.Globalization;
using System.Windows;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using MobileDeployment.Properties;
using System.Diagnostics;
using Serilog;
using System;

namespace MobileDeployment.Helper.Extern
{
    public class EZLocalize
    {
        private string ActionPath;
        private string FileBaseName;
        /// <summary>
        /// Shared instance returned by getInstance and created on its first call.
        /// </summary>
        private static volatile EZLocalize m_Instance;        
        /// <summary>
        /// Starts as "en", so switching to English first raises no LanguageChanged event.
        /// </summary>
        private string CurrentLanguage;
        public event LggChangeEventHandler LanguageChanged;


        /// <summary>
        /// The constructor is public as well, so instances made directly keep their own ActionPath
        /// apart from this shared one.
        /// </summary>
        public static EZLocalize getInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new EZLocalize();
            }
            return m_Instance;
        }

        /// <summary>
        /// Trims any trailing slashes or backslashes and appends one separator, so "C:\Lang" and
        /// "C:\Lang\" both become "C:\Lang\". The string concatenations below depend on that
        /// trailing separator.
        /// </summary>
        public string LanguagePath
        {
            set { ActionPath = value.TrimEnd('\\', '/') + Path.DirectorySeparatorChar; }
        }

        public EZLocalize()
        {
            FileBaseName = "InterfaceStrings";
            CurrentLanguage = "en";
        }

        /// <summary>
        /// Copies every Languages\*.xaml from the startup folder into ActionPath, overwriting
        /// existing copies, and copies Prepar\*.json into the Initial folder. Returns false when
        /// the source folder holds no XAML files.
        /// </summary>
        public bool RestoreLanguagesList()
        {
            bool bSuccess = false;
            string strRootPath = System.Windows.Forms.Application.StartupPath;
            string strLanguagePath = strRootPath + "\\" + "Languages";
            // Directory.GetFiles throws DirectoryNotFoundException if the Languages folder is
            // absent.
            List<string> FilesList = Directory.GetFiles(strLanguagePath, "*.xaml").ToList();
            if (FilesList.Count == 0)
                return false;

            if(!Directory.Exists(ActionPath))    
                Directory.CreateDirectory(ActionPath);            
            // The device language lists (Prepar\*.json beside the executable) go to the Prepar
            // folder, where SettingPage reads them.
            foreach (string s in Directory.GetFiles(strRootPath + "\\" + "Prepar", "*.json"))
                System.IO.File.Copy(s, Path.Combine(Global.getInstance().GetFolderLocation((int)ApplicationFolder.Initial, false), Path.GetFileName(s)), true);
            foreach (string s in FilesList)
            {
                try
                {
                    if (System.IO.File.Exists(s))
                    {
                        string strName = Path.GetFileName(s);
                        string name = Path.Combine(ActionPath, strName);
                        Log.Information("Languages=>" + name);
                        System.IO.File.Copy(Path.Combine(strLanguagePath, strName), name, true);
                    }
                }
                catch (System.Exception ex)
                {
                    // GetFileLineNumber gives 0 when no debug symbols are available.
                    int line = (new StackTrace(ex, true)).GetFrame(0).GetFileLineNumber();
                    string name = (new StackTrace(ex, true)).GetFrame(0).GetMethod().Name;
                    Log.Error($"RestoreLanguagesList error ,line={line}, method={name}");
                }
                // Set after every pass whether or not the copy threw, so true means only that the
                // source folder held XAML files.
                bSuccess = true;
            }
            return bSuccess;
        }

        /// <summary>
        /// An empty ActionPath is refilled once through RestoreLanguagesList before files are
        /// listed. The culture comes from the text after the last underscore:
        /// "InterfaceStrings_zh-CN.xaml" gives base "InterfaceStrings" and culture "zh-CN". The
        /// base name is compared case-insensitively, and other files are skipped.
        /// </summary>
        public List<CultureInfo> GetSupportLanguagesList()
        {
            List<string> FilesList = Directory.GetFiles(ActionPath, "*.xaml").ToList();
            if (FilesList.Count == 0)
            {
                RestoreLanguagesList();
                FilesList = Directory.GetFiles(ActionPath, "*.xaml").ToList();
            }    

            CultureInfo temp = new CultureInfo("");
            List<CultureInfo> LanguagesList = new List<CultureInfo>();
            foreach (string file in FilesList)
            {
                string fileName = Path.GetFileNameWithoutExtension(file);
                int last = fileName.LastIndexOf("_");
                if (last < 0 || fileName.Substring(0, last).ToLower() != FileBaseName.ToLower())
                    continue;
                string lang = fileName.Substring(last + 1);
                try
                {
                    // An unknown suffix such as "xx" throws CultureNotFoundException, which is
                    // logged, and that file is left out of the result.
                    temp = CultureInfo.GetCultureInfo(lang);
                    if (temp != null)
                        LanguagesList.Add(temp);
                }
                catch ( Exception ex )
                {
                    Trace.Write(ex.StackTrace);
                    Log.Error("Error File=" + file);
                }
            }
            return LanguagesList;
        }

        /// <summary>
        /// Returns false when the file is missing or cannot be deleted.
        /// </summary>
        public bool DeleteLanguage(CultureInfo culture)
        {
            string strLanName = ActionPath + FileBaseName + "_" + culture.Name + ".xaml";
            if (System.IO.File.Exists(strLanName))
                try
                {
                    System.IO.File.Delete(strLanName);
                    return true;
                }
                catch (Exception ex) 
                {
                    Trace.Write(ex.StackTrace);
                }
            return false;
        }

        public bool ChangeLanguage(CultureInfo culture)
        {
            string language = culture.Name;
            string fileName = ActionPath + FileBaseName + "_" + language + ".xaml";
            
            // A missing file falls back to English, and "en" is saved as the default culture for
            // later starts.
            if (!System.IO.File.Exists(fileName))
            {
                fileName = Path.Combine(ActionPath, "InterfaceStrings_en.xaml");
                Settings.Default.DefaultCulture = new CultureInfo("en");
                Settings.Default.Save();
            }
            try
            {
                ResourceDictionary dictionary = LoadLanguageDictionary(fileName);
                // A file that exists but does not parse as a ResourceDictionary triggers a fresh
                // copy from the Languages folder and a retry with the English file.
                if(dictionary == null)
                {
                    RestoreLanguagesList();
                    dictionary = LoadLanguageDictionary(Path.Combine(ActionPath, "InterfaceStrings_en.xaml"));
                    Settings.Default.DefaultCulture = new CultureInfo("en");
                    Settings.Default.Save();
                }

                // Slot 0 of MergedDictionaries holds the language strings. Replacing it, rather
                // than adding, keeps only one language loaded.
                if (Application.Current.Resources.MergedDictionaries.Count > 0)
                {
                    Application.Current.Resources.MergedDictionaries[0] = dictionary;
                }
                else
                {
                    Application.Current.Resources.MergedDictionaries.Add(dictionary);
                }
                SetCurrentLanguage(language);
            }
            catch (Exception exception)
            {
                Log.Error("Error while loading Language File :" + fileName + "\n" + exception.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Raises LanguageChanged only when the culture name actually differs from the stored one.
        /// </summary>
        private void SetCurrentLanguage(string value)
        {
            if (value != CurrentLanguage)
            {
                CurrentLanguage = value;
                if (LanguageChanged != null)
                {
                    LanguageChanged(value);
                }
            }
        }

        /// <summary>
        /// Returns one row per key in the English file, in that file's key order, or null if either
        /// file is missing or unreadable. A key missing from the selected file gets the English
        /// text as its Localized value. Keys found only in the selected file are not returned.
        /// </summary>
        public List<LanguageDetail> ExtractLanguage(string LanguageName)
        {
            string strDefauleName = Path.Combine(ActionPath, "InterfaceStrings_en.xaml");

            ResourceDictionary defaultLanguage = null;
            ResourceDictionary SelectedLanguage = null;

            defaultLanguage = LoadLanguageDictionary(strDefauleName);

            if (defaultLanguage == null)
                return null;

            string strLanguageName = ActionPath + FileBaseName + "_" + LanguageName + ".xaml";

            SelectedLanguage = LoadLanguageDictionary(strLanguageName);
            if (SelectedLanguage == null)
                return null;

            int nDefaultCount = defaultLanguage.Count;

            List<LanguageDetail> detail = new List<LanguageDetail>();

            object[] keys = new object[nDefaultCount];
            defaultLanguage.Keys.CopyTo(keys, 0);

            for (int i = 0; i < nDefaultCount; i++)
            {
                LanguageDetail lang = new LanguageDetail();
                string key = keys[i] as string;
                if (!SelectedLanguage.Contains(key))
                {
                    lang.Key = key;
                    lang.Original = defaultLanguage[key] as string;
                    lang.Localized = defaultLanguage[key] as string;
                }
                else
                {
                    lang.Key = key;
                    lang.Original = defaultLanguage[key] as string;
                    lang.Localized = SelectedLanguage[key] as string;
                }
                detail.Add(lang);
            }

            SelectedLanguage = null;
            defaultLanguage = null;

            return detail;
        }

        /// <summary>
        /// Returns null for a missing file, a parse error, or a root that is not a
        /// ResourceDictionary, because the failed cast is caught too.
        /// </summary>
        private ResourceDictionary LoadLanguageDictionary(string path)
        {
            if (!System.IO.File.Exists(path))
                return null;
            try
            {
                using (XmlReader reader = XmlReader.Create(path))
                {
                    object oResource = XamlReader.Load(reader);
                    if (oResource == null)
                        return null;
                    else
                        return (ResourceDictionary)oResource;
                }
            }
            catch { return null; }
        }

        /// <summary>
        /// Builds the starting rows for a new language: every English key, with Localized prefilled
        /// with the English text.
        /// </summary>
        public List<LanguageDetail> CreateLanguage()
        {
            ResourceDictionary defaultLanguage = null;
            string strDefauleName = Path.Combine(ActionPath, "InterfaceStrings_en.xaml");
            defaultLanguage = LoadLanguageDictionary(strDefauleName);
            if (defaultLanguage == null)
                return null;

            int nDefaultCount = defaultLanguage.Count;
            List<LanguageDetail> detail = new List<LanguageDetail>();

            object[] keys = new object[nDefaultCount];
            defaultLanguage.Keys.CopyTo(keys, 0);

            for (int i = 0; i < nDefaultCount; i++)
            {
                string key = keys[i] as string;
                LanguageDetail lang = new LanguageDetail();
                lang.Key = key;
                lang.Original = defaultLanguage[key] as string;
                lang.Localized = defaultLanguage[key] as string;
                detail.Add(lang);
            }

            defaultLanguage = null;

            return detail;
        }

        /// <summary>
        /// Rebuilds a dictionary from the rows and overwrites the language file for that name. A
        /// duplicate or null Key makes Add throw before the file is opened, and that exception
        /// reaches the caller.
        /// </summary>
        public void ReplaceLanguage(List<LanguageDetail> resource, string LanguageName)
        {
            string strLanguageName = ActionPath + FileBaseName + "_" + LanguageName + ".xaml";

            ResourceDictionary result = new ResourceDictionary();

            foreach (LanguageDetail detail in resource)
            {
                result.Add(detail.Key, detail.Localized);
            }
            try
            {
                // The false argument truncates any existing file. Write failures are only logged,
                // so the caller gets no signal.
                StreamWriter file = new StreamWriter(strLanguageName, false);
                XamlWriter.Save(result, file);
                file.Close();
            }
            catch(Exception ex) { Log.Error(ex.StackTrace); }
        }

        /// <summary>
        /// Null or empty names report false. Otherwise this is true when
        /// InterfaceStrings_&lt;name&gt;.xaml exists in ActionPath.
        /// </summary>
        public bool CheckLangExist(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            string strLanguageName = ActionPath + FileBaseName + "_" + name + ".xaml";
            return System.IO.File.Exists(strLanguageName);
        }
    }
}
