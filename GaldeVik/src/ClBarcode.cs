/*
 * Collects device-provisioning settings as an ordered queue of Characteristic entries and renders
 * that queue as one or more QR code images or a PDF. Each public Set method checks its argument
 * and records an error code on failure. On success it appends an entry whose Action names the
 * setting and whose Content is the setting as JSON. StartProcess then puts the target-model list
 * first and moves the OTA entry last, serializes the queue to XML and passes it through
 * CodingSystem with the key file from SetCryptFile. It splits the result into header-prefixed
 * chunks and draws each chunk as a QR code. Results come back as ClResult, and GetLastError turns
 * the last recorded failure code into text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using ZXing;
using ZXing.Rendering;
using log4net.Repository.Hierarchy;
using ZXing.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using GaldeVik.Utility;
using GaldeVik.Declare;
using System.Data.SQLite;
using GaldeVik.Declare.Reader;
using GaldeVik.Declare.System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using GaldeVik.Declare.AppLock;
using System.ComponentModel;
using TallaTia;

namespace GaldeVik
{
    /// <summary>
    /// No locking is used around mOrder, mWhitelist or mErrorCode. The usual order of calls is
    /// SetLogPath, SetTargetModel and SetCryptFile first, then any number of Set calls, then
    /// StartProcess, then ResetAll before the next batch.
    /// </summary>
    public class ClBarcode
    {
        #region Variable

        /// <summary>
        /// Codes are grouped by range: 1000s for general argument and process failures, 2000s for
        /// reader settings, 3000s for system settings. A code only produces text in GetLastError if
        /// it also has an entry in message.
        /// </summary>
        private static readonly int PARAM_EMPTY = 1000;

        private static readonly int PACKAGE_NAME_EMPTY = 1002;

        private static readonly int CLASS_NAME_EMPTY = 1003;

        private static readonly int SSID_EMPTY = 1004;

        private static readonly int PATH_EMPTY = 1005;

        /// <summary>
        /// Raised by SetWaitInterval and SetReboot when the time is below 500; no upper limit is
        /// checked.
        /// </summary>
        private static readonly int INCORRECT_TIME = 1006;

        /// <summary>
        /// Raised by StartProcess when SetTargetModel was never called, because the device entry
        /// needs at least one model.
        /// </summary>
        private static readonly int INCORRECT_DEVICE = 1007;

        /// <summary>
        /// Raised by StartProcess when the queue is empty; this check runs before the null check on
        /// the options.
        /// </summary>
        private static readonly int AT_LEAST_ONE = 1008;

        /// <summary>
        /// Set by RunTimeFailure whenever a Set method catches an exception. This includes an
        /// InvalidCastException from a symbology whose type property does not match its class.
        /// </summary>
        private static readonly int RUN_TIME_EXCEPTION = 1009;

        /// <summary>
        /// Raised by StartProcess when CodingSystem returns an empty string for the serialized
        /// queue.
        /// </summary>
        private static readonly int AES_KEY_EMPTY = 1010;

        /// <summary>
        /// Raised by SetFactoryReset when the day count is below 0 or above 30.
        /// </summary>
        private static readonly int TIME_OUT_OF_RANGE = 1011;

        /// <summary>
        /// Used by the default branches of the data output, user preference, app lock and system
        /// setting switches, when GetType returns a kind with no case.
        /// </summary>
        private static readonly int UNDEFINED_TYPE = 1012;

        /// <summary>
        /// Used when ClSymbology.type matches no case, for example when it is left at its default
        /// of 0.
        /// </summary>
        private static readonly int UNKNOWN_SYMBOLOGY = 2000;

        private static readonly int VIBRATION_OUT_OF_RANGE = 2001;

        private static readonly int LED_OUT_OF_RANGE = 2002;

        private static readonly int INCORRECT_TIMEOUT_AIMMODE = 2003;

        private static readonly int INCORRECT_MULTI_DECODE_NUMBER = 2004;

        private static readonly int INCORRECT_ADDON_SECURITY = 2005;

        private static readonly int INCORRECT_LASER_TIME = 2006;

        private static readonly int INCORRECT_RULE_NAME = 2007;

        private static readonly int PARAM_NOT_SET = 2008;

        private static readonly int PARAM_NOT_DIGITAL = 2009;

        /// <summary>
        /// Raised by the single-character formatting actions when Value1 is longer than one
        /// character. A Value1 already rewritten to hex on an earlier call also triggers it.
        /// </summary>
        private static readonly int PARAM_SINGLE_CHAR = 2010;

        /// <summary>
        /// Set when ToHexCharacter throws while converting a formatting value.
        /// </summary>
        private static readonly int PARAM_CONVERSION_ERR = 2011;

        private static readonly int PARAM_HEXADECIMAL_ERR = 2012;

        /// <summary>
        /// Shared by all symbologies that use IsCommonLengthInvalid, through CommonLengthError;
        /// both lengths must lie in 0..55.
        /// </summary>
        private static readonly int INCORRECT_COMMON_LENGTH = 2013;

        private static readonly int INCORRECT_CODE128_LENGTH = 2014;

        private static readonly int INCORRECT_REDUNDANCY = 2015;

        private static readonly int INCORRECT_CHINESE25_LENGTH = 2016;

        private static readonly int INCORRECT_QR_LENGTH = 2017;

        /// <summary>
        /// Raised for GS1-128 and DataMatrix when either application identifier mark is longer than
        /// one character.
        /// </summary>
        private static readonly int INCORRECT_IDENTIFIER_MARK_LENGTH = 2018;

        /// <summary>
        /// Only ten characters can be entered
        /// </summary>
        private static readonly int MAXIMUM_LENGTH_TEN = 2019;

        private static readonly int SLEEP_OUT_OF_RANGE = 3000;

        private static readonly int BRIGHTNESS_OUT_OF_RANGE = 3001;

        /// <summary>
        /// Raised by SetSystemSetting for the Large display size on the models listed in the
        /// Display case.
        /// </summary>
        private static readonly int NOT_SUPPORT_LARGE = 3002;

        private static readonly int INCORRECT_WALLPAPER_PATH = 3003;

        private static readonly int PASSWORD_EMPTY = 3004;

        /// <summary>
        /// Raised when the first target model is not one of the password-capable models and the
        /// screen lock is Password or PIN.
        /// </summary>
        private static readonly int PASSWORD_NOT_SUPPORTED = 3005;

        private static readonly int REGION_CITY_EMPTY = 3006;

        private static readonly int NTP_EMPTY = 3007;

        private static readonly int ALARM_OUT_OF_RANGE = 3008;

        /// <summary>
        /// Music range
        /// </summary>
        private static readonly int MUSIC_OUT_OF_RANGE = 3009;

        private static readonly int RING_OUT_OF_RANGE = 3010;

        /// <summary>
        /// Raised by SetSystemSetting for a language setting with a null or empty LocaleID.
        /// </summary>
        private static readonly int LOCALE_ID_EMPTY = 3011;

        /// <summary>
        /// Static field initializers run in textual order, so every code used here must be declared
        /// above this dictionary, or it would still be 0 when read. The collection initializer
        /// calls Add, so two codes with the same value throw when the class is first used.
        /// </summary>
        private static Dictionary<int, string> message = new Dictionary<int, string>
        {
            { PARAM_EMPTY, "Parameter is null or an empty object." },
            { PACKAGE_NAME_EMPTY, "Package name is null or an empty string." },
            { CLASS_NAME_EMPTY, "Class name is null or an empty string." },
            { SSID_EMPTY, "SSID string is null or an empty string." },
            { PATH_EMPTY, "File path is null or an empty string." },
            { INCORRECT_TIME, "Parameter is less than the minimum value of 500 ms." },
            { INCORRECT_DEVICE, "Unset target model." },
            { AT_LEAST_ONE, "At least one setting is required." },
            { RUN_TIME_EXCEPTION, "Exception occurs." },
            { AES_KEY_EMPTY, "The key is damaged or does not exist." },
            { TIME_OUT_OF_RANGE, "The settable range is 1-30 days." },
            { UNDEFINED_TYPE, "Undefined type within the program." },
            { UNKNOWN_SYMBOLOGY, "Undefined symbology." },
            { VIBRATION_OUT_OF_RANGE, "Parameter out of range.(0 ~ 10)" },
            { LED_OUT_OF_RANGE, "Parameter out of range.(0 ~ 5000)" },
            { INCORRECT_TIMEOUT_AIMMODE, "Parameter out of range.(1000 ~ 30000)" },
            { INCORRECT_MULTI_DECODE_NUMBER, "Parameter out of range.(1 ~ 10)" },
            { INCORRECT_ADDON_SECURITY, "Addon out of range.(2 ~ 30)" },
            { INCORRECT_LASER_TIME, "Time out of range.(500 ~ 9900)" },
            { INCORRECT_RULE_NAME, "Rule name cannot be empty." },
            { PARAM_NOT_SET, "Only a single parameter can be set." },
            { PARAM_NOT_DIGITAL, "Parameter is not a number." },
            { PARAM_SINGLE_CHAR, "Only single character is supported." },
            { PARAM_CONVERSION_ERR, "Character conversion error." },
            { PARAM_HEXADECIMAL_ERR, "The input format should be a hexadecimal string." },
            { INCORRECT_COMMON_LENGTH, "Length out of range.(0 ~ 55)" },
            { INCORRECT_CODE128_LENGTH, "Length out of range.(0 ~ 80)" },
            { INCORRECT_REDUNDANCY, "Redundancy out of range.(2 ~ 20)" },
            { INCORRECT_CHINESE25_LENGTH, "Length out of range.(8 ~ 55)" },
            { INCORRECT_QR_LENGTH, "Length out of range.(0 ~ 7089)" },
            { INCORRECT_IDENTIFIER_MARK_LENGTH, "Only single character input is allowed." },
            { MAXIMUM_LENGTH_TEN, "A maximum of ten characters can be entered."},
            { SLEEP_OUT_OF_RANGE, "Sleep time out of range.(0 ~ 1800)" },
            { BRIGHTNESS_OUT_OF_RANGE, "Brightness level out of range.(10 ~ 255)" },
            { NOT_SUPPORT_LARGE, "This model does not support the large option" },
            { INCORRECT_WALLPAPER_PATH, "Wallpaper path cannot be empty." },
            { PASSWORD_EMPTY, "Password cannot be empty." },
            { PASSWORD_NOT_SUPPORTED, "Does not support setting passwords and PINs." },
            { REGION_CITY_EMPTY, "Region/City cannot be empty." },
            { NTP_EMPTY, "The URL of NTP server cannot be empty." },
            { ALARM_OUT_OF_RANGE, "Alarm volume out of range.(0 ~ 7)" },
            { MUSIC_OUT_OF_RANGE, "Music volume out of range."},
            { RING_OUT_OF_RANGE, "Ring volume out of range.(0 ~ 7)" },
            { LOCALE_ID_EMPTY, "Locale ID string is null or an empty string." }
        };

        /// <summary>
        /// The queue of entries in call order, consumed by StartProcess. StartProcess also changes
        /// it in place: it inserts the device entry at index 0 and moves the OTA entry last. Only
        /// ResetAll and Dispose(true) clear it.
        /// </summary>
        private List<Characteristic> mOrder;

        /// <summary>
        /// Target models in the order SetTargetModel added them; duplicates are kept. Nothing in
        /// the class clears this list, and SetSystemSetting checks only its first element.
        /// </summary>
        private List<ClModel> mWhitelist;

        /// <summary>
        /// NullValueHandling.Ignore drops null members from every JSON content built with these
        /// settings: AddCharacteristic, SetWLAN and the device entry.
        /// </summary>
        private JsonSerializerSettings mJsonSettings;

        /// <summary>
        /// Key-file path handed to CodingSystem. SetWLAN, SetCertificateFile and StartProcess read
        /// it when they run, so SetCryptFile has to be called before them.
        /// </summary>
        private string mPath = string.Empty;

        /// <summary>
        /// File name that SaveToDatabase joins to ClEncodingOptions.DatabasePath to form the SQLite
        /// file path.
        /// </summary>
        private const string DbFileName = "observer.bin";

        /// <summary>
        /// Value written to the Source column when ClEncodingOptions.Source is null or empty.
        /// </summary>
        private const string SourceName = "GaldeVik";

        /// <summary>
        /// A single instance shared by every SetOTAUpdate call. StartProcess finds it by reference
        /// to move it to the end of the queue.
        /// </summary>
        private Characteristic mOTA = new Characteristic()
        {
            Action = "ota",
            Content = "true",
        };

        /// <summary>
        /// Starts at 0, which has no message. It is set only on failure and never cleared by a
        /// success, so GetLastError keeps reporting the last failure after later calls succeed.
        /// </summary>
        private int mErrorCode;

        /// <summary>
        /// SerializeCharacteristics Setting
        /// </summary>
        private static readonly XmlSerializer CharacteristicSerializer = new XmlSerializer(typeof(List<Characteristic>));

        #endregion

        public ClBarcode()
        {
            // Set up once per instance and reused by every JSON serialization that passes
            // mJsonSettings.
            mJsonSettings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
            mOrder = new List<Characteristic>();
            mOrder.Clear();
            mWhitelist = new List<ClModel>();
            mWhitelist.Clear();
        }

        /// <summary>
        /// Passes false, and Dispose(false) does nothing, so the logger and queue are only released
        /// through an explicit Dispose().
        /// </summary>
        ~ClBarcode()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppresses the finalizer because Dispose(true) has already done the cleanup.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void Dispose(bool disposing)
        {
            // Only on explicit disposal: releases the logger through LogHelp and empties the
            // queue. Target models, key path and error code keep their values.
            if (disposing)
            {
                LogHelp.Dispose();
                mOrder.Clear();
            }
        }

        /// <summary>
        /// A null or empty path returns at once and leaves logging as it was. For a bare file name
        /// GetDirectoryName gives an empty string, so no folder is created and the name goes to
        /// LogHelp.Create as given.
        /// </summary>
        public void SetLogPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            LogHelp.Create(path);
        }

        /// <summary>
        /// Appends without checking, so calling twice with the same model lists it twice in the
        /// device entry. The first model added decides the model-specific checks in
        /// SetSystemSetting.
        /// </summary>
        public void SetTargetModel(ClModel target)
        {
            LogHelp.WriteInfo("SetTargetModel = " + target);
            mWhitelist.Add(target);
        }

        /// <summary>
        /// Stores the path without checking it; problems only show when CodingSystem later uses it.
        /// </summary>
        public void SetCryptFile(string path)
        {
            LogHelp.WriteInfo("SetCryptFile = " + path);
            mPath = path;
        }

        /// <summary>
        /// Clears only the queue. Target models, key path and last error survive, so the next batch
        /// is encoded for the same models.
        /// </summary>
        public void ResetAll()
        {
            mOrder.Clear();
            LogHelp.WriteInfo("ResetAll");
        }

        /// <summary>
        /// Looks up mErrorCode in message. A code without an entry, including the initial 0, gives
        /// an empty string.
        /// </summary>
        public string GetLastError()
        {
            string text;
            if (message.TryGetValue(mErrorCode, out text))
            {
                return text;
            }
            return "";
        }

        /// <summary>
        /// Adds a "wifi" entry with the password encrypted.
        /// </summary>
        public ClResult SetWLAN(ClWlan setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetWLAN err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetWLAN");
                Characteristic characteristic = new Characteristic() { Action = "wifi" };
                // Writes the encrypted value back into the caller's ClWlan. Passing the same
                // object a second time therefore encrypts the already encrypted password.
                setting.Password = CodingSystem.EncryptAndSerializeString(setting.Password, mPath);
                // MaskSecret logs only whether a value is present, never the value itself.
                LogHelp.WriteInfo("Password = " + MaskSecret(setting.Password));
                characteristic.Content = JsonConvert.SerializeObject(setting, Formatting.None, mJsonSettings);
                mOrder.Add(characteristic);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetWLAN", ex);
            }
        }

        /// <summary>
        /// Adds an "install" entry holding the ClInstall fields as JSON.
        /// </summary>
        public ClResult SetInstallApp(ClInstall setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetInstallApp err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetInstallApk");
                AddCharacteristic("install", setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetInstallApp", ex);
            }
        }

        /// <summary>
        /// Adds an "intent" entry. This call does not pass mJsonSettings, so null members are
        /// written as JSON nulls instead of being left out.
        /// </summary>
        public ClResult SetBroadcastIntent(ClBroadcast setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetBroadcastIntent err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetBroadcastIntent");
                mOrder.Add(new Characteristic() { Action = "intent", Content = JsonConvert.SerializeObject(setting) });
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetBroadcastIntent", ex);
            }
        }

        /// <summary>
        /// Adds an "autorun" entry holding the package and class name.
        /// </summary>
        public ClResult SetLaunchApp(ClLaunchApp setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetLaunchApp err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetLaunchApp");
                AddCharacteristic("autorun", setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetLaunchApp", ex);
            }
        }

        /// <summary>
        /// Adds a "permission" entry; the permission type enum is written as its integer value.
        /// </summary>
        public ClResult SetPermission(ClPermission setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetPermission err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetPermission");
                AddCharacteristic("permission", setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetPermission", ex);
            }
        }

        /// <summary>
        /// Adds a "transfer" entry with the source and destination strings as given.
        /// </summary>
        public ClResult SetFileTransfer(ClTransfer setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetFileTransfer err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetFileTransfer");
                AddCharacteristic("transfer", setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetFileTransfer", ex);
            }
        }

        /// <summary>
        /// Embeds a certificate file in the queue as a "cert" entry. The name check runs before the
        /// path check, so a missing name wins when both are empty.
        /// </summary>
        public ClResult SetCertificateFile(string CaName, string Source, string Destination, string Password)
        {
            if (string.IsNullOrEmpty(CaName))
            {
                return InvalidParameter(PARAM_EMPTY, "SetCertificateFile err = PARAM_EMPTY");
            }
            if (string.IsNullOrEmpty(Source) || string.IsNullOrEmpty(Destination))
            {
                return InvalidParameter(PATH_EMPTY, "SetCertificateFile err = PATH_EMPTY");
            }

            LogHelp.WriteInfo("SetCertificateFile");
            try
            {
                // The device-side file name comes from Source; any file name at the end of
                // Destination is dropped.
                ClCert cert = new ClCert() { CaName = CaName, Filename = Path.GetFileName(Source) };
                // Destination is reduced to its folder with forward slashes, so
                // "\sdcard\certs\ca.pem" becomes "/sdcard/certs". A name with no folder part gives
                // "". A root path gives null, which leaves Destination unset and out of the JSON.
                string folder = Path.GetDirectoryName(Destination);
                if (folder != null)
                {
                    cert.Destination = folder.Replace("\\", "/");
                }

                // An empty password is stored as an empty string and is not passed through
                // CodingSystem.
                cert.Password = string.IsNullOrEmpty(Password)
                    ? string.Empty
                    : CodingSystem.EncryptAndSerializeString(Password, mPath);
                LogHelp.WriteInfo("Password=" + MaskSecret(cert.Password));

                // The whole file is read into memory and hex-encoded. A missing or unreadable
                // Source throws and ends as RUN_TIME_EXCEPTION.
                string content = CodingSystem.ByteArrayToHexString(File.ReadAllBytes(Source));
                // Logs the length of the hex text, not the byte count of the file.
                LogHelp.WriteInfo("Certificate Size = " + content.Length);
                cert.Content = content;

                AddCharacteristic("cert", cert);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetCertificateFile", ex);
            }
        }

        /// <summary>
        /// Adds a "wait" entry whose Content is the millisecond count as decimal text; any value of
        /// 500 or more is accepted.
        /// </summary>
        public ClResult SetWaitInterval(int time)
        {
            if (time < 500)
            {
                return InvalidParameter(INCORRECT_TIME, "SetWaitInterval err = INCORRECT_TIME");
            }

            try
            {
                LogHelp.WriteInfo("[SetWaitInterval] time=" + time);
                mOrder.Add(new Characteristic() { Action = "wait", Content = Convert.ToString(time) });
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetWaitInterval", ex);
            }
        }

        /// <summary>
        /// Adds a "reboot" entry with the same 500 minimum and decimal-text Content as
        /// SetWaitInterval.
        /// </summary>
        public ClResult SetReboot(int time)
        {
            if (time < 500)
            {
                return InvalidParameter(INCORRECT_TIME, "SetReboot err = INCORRECT_TIME");
            }

            try
            {
                LogHelp.WriteInfo("[SetReboot] time=" + time);
                mOrder.Add(new Characteristic() { Action = "reboot", Content = Convert.ToString(time) });
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReboot", ex);
            }
        }

        /// <summary>
        /// Adds a "del_file" entry with the path as given; only null or empty is rejected.
        /// </summary>
        public ClResult SetDeleteFile(string filepath)
        {
            if (string.IsNullOrEmpty(filepath))
            {
                return InvalidParameter(PATH_EMPTY, "SetDeleteFile err = PATH_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("[SetDeleteFile] path = " + filepath);
                mOrder.Add(new Characteristic() { Action = "del_file", Content = filepath });
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetDeleteFile", ex);
            }
        }

        /// <summary>
        /// Adds a "del_ssid" entry with the SSID as given.
        /// </summary>
        public ClResult SetRemoveWlan(string ssid)
        {
            if (string.IsNullOrEmpty(ssid))
            {
                return InvalidParameter(SSID_EMPTY, "SetRemoveWlan err = SSID_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("[SetRemoveWlan] SSID = " + ssid);
                mOrder.Add(new Characteristic() { Action = "del_ssid", Content = ssid });
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetRemoveWlan", ex);
            }
        }

        /// <summary>
        /// Adds an "uninstall" entry with the package name as given.
        /// </summary>
        public ClResult SetUninstallApp(string package_name)
        {
            if (string.IsNullOrEmpty(package_name))
            {
                return InvalidParameter(PACKAGE_NAME_EMPTY, "SetUninstallApp err = PACKAGE_NAME_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("[SetUninstallApp] name = " + package_name);
                mOrder.Add(new Characteristic() { Action = "uninstall", Content = package_name });
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetUninstallApp", ex);
            }
        }

        /// <summary>
        /// Maps the symbology kind to an action name, runs the range checks for that kind, then
        /// queues the object as JSON. Kinds without a case-specific check are queued as they are.
        /// </summary>
        public ClResult SetReaderSymbology(ClSymbology symbology)
        {
            if (symbology == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetReaderSymbology err = PARAM_EMPTY");
            }

            try
            {
                string action;
                // Calls the hiding GetType on ClSymbology, which returns the settable type
                // property, not the runtime class.
                switch (symbology.GetType())
                {
                    case ClSymbologyType.Codabar:
                        // Each cast relies on type agreeing with the object's class. A ClCode39
                        // whose type says Codabar throws InvalidCastException here, which is
                        // reported as RUN_TIME_EXCEPTION.
                        ClCodabar codabar = (ClCodabar)symbology;
                        // Both lengths must be in 0..55 inclusive; for example length1 4 with
                        // length2 60 fails. No check compares length1 with length2.
                        if (IsCommonLengthInvalid(codabar.length1, codabar.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "codabar";
                        break;
                    case ClSymbologyType.Code11:
                        ClCode11 code11 = (ClCode11)symbology;
                        if (IsCommonLengthInvalid(code11.length1, code11.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "code11";
                        break;
                    case ClSymbologyType.Code39:
                        ClCode39 code39 = (ClCode39)symbology;
                        if (IsCommonLengthInvalid(code39.length1, code39.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "code39";
                        break;
                    case ClSymbologyType.Code93:
                        ClCode93 code93 = (ClCode93)symbology;
                        if (IsCommonLengthInvalid(code93.length1, code93.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "code93";
                        break;
                    case ClSymbologyType.Code128:
                        ClCode128 code128 = (ClCode128)symbology;
                        // Code 128 lengths may each be 0..80.
                        if (IsOutOfRange(code128.length1, 0, 80) || IsOutOfRange(code128.length2, 0, 80))
                        {
                            return InvalidParameter(INCORRECT_CODE128_LENGTH, "SetReaderSymbology err = INCORRECT_CODE128_LENGTH");
                        }
                        action = "code128";
                        break;
                    case ClSymbologyType.GS1128:
                        ClGs1128 gs1 = (ClGs1128)symbology;
                        // Each identifier mark may be null, empty or a single character; "]]" is
                        // rejected.
                        if (IsTooLong(gs1.applicationIdentifierMark1, 1) || IsTooLong(gs1.applicationIdentifierMark2, 1))
                        {
                            return InvalidParameter(INCORRECT_IDENTIFIER_MARK_LENGTH, "SetReaderSymbology err = INCORRECT_IDENTIFIER_MARK_LENGTH");
                        }
                        // The field separator may be up to ten characters; null passes.
                        if (IsTooLong(gs1.fieldSeparator, 10))
                        {
                            return InvalidParameter(MAXIMUM_LENGTH_TEN, "SetReaderSymbology err = MAXIMUM_LENGTH_TEN");
                        }
                        action = "gs1";
                        break;
                    case ClSymbologyType.ISBT128:
                        ClIsbt128 isbt = (ClIsbt128)symbology;
                        // Redundancy must be 2..20, so the default of 0 is rejected.
                        if (IsOutOfRange(isbt.concatenationRedundancy, 2, 20))
                        {
                            return InvalidParameter(INCORRECT_REDUNDANCY, "SetReaderSymbology err = INCORRECT_REDUNDANCY");
                        }
                        action = "isbt";
                        break;
                    case ClSymbologyType.Chinese2Of5:
                        ClChinese2Of5 chinese = (ClChinese2Of5)symbology;
                        // Chinese 2 of 5 lengths must be 8..55, so an object left at defaults
                        // fails with lengths of 0.
                        if (IsOutOfRange(chinese.length1, 8, 55) || IsOutOfRange(chinese.length2, 8, 55))
                        {
                            return InvalidParameter(INCORRECT_CHINESE25_LENGTH, "SetReaderSymbology err = INCORRECT_CHINESE25_LENGTH");
                        }
                        action = "chinese";
                        break;
                    case ClSymbologyType.Industrial2Of5:
                        ClIndustrial2Of5 industrial = (ClIndustrial2Of5)symbology;
                        if (IsCommonLengthInvalid(industrial.length1, industrial.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "industrial";
                        break;
                    case ClSymbologyType.Interleaved2Of5:
                        ClInterleaved2Of5 interleaved = (ClInterleaved2Of5)symbology;
                        if (IsCommonLengthInvalid(interleaved.length1, interleaved.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "interleaved";
                        break;
                    case ClSymbologyType.Matrix2Of5:
                        ClMatrix2Of5 matrix = (ClMatrix2Of5)symbology;
                        if (IsCommonLengthInvalid(matrix.length1, matrix.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "matrix";
                        break;
                    // Korean 3 of 5 has no fields of its own, so there is nothing to check.
                    case ClSymbologyType.Korean3Of5:
                        action = "korean";
                        break;
                    case ClSymbologyType.MSI:
                        ClMsi msi = (ClMsi)symbology;
                        if (IsCommonLengthInvalid(msi.length1, msi.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "msi";
                        break;
                    case ClSymbologyType.Composite:
                        action = "composite";
                        break;
                    case ClSymbologyType.EAN8:
                        action = "ean8";
                        break;
                    case ClSymbologyType.EAN13:
                        action = "ean13";
                        break;
                    case ClSymbologyType.GS1DataBar:
                        action = "databar";
                        break;
                    case ClSymbologyType.GS1DataBarExpanded:
                        ClGs1DataBarExpanded expanded = (ClGs1DataBarExpanded)symbology;
                        if (IsTooLong(expanded.fieldSeparator, 10))
                        {
                            return InvalidParameter(MAXIMUM_LENGTH_TEN, "SetReaderSymbology err = MAXIMUM_LENGTH_TEN");
                        }
                        action = "expanded";
                        break;
                    case ClSymbologyType.GS1DataBarLimited:
                        action = "limited";
                        break;
                    case ClSymbologyType.UpcA:
                        action = "upca";
                        break;
                    case ClSymbologyType.UpcE:
                        action = "upce";
                        break;
                    case ClSymbologyType.UpcE1:
                        action = "upce1";
                        break;
                    case ClSymbologyType.Telepen:
                        ClTelepen telepen = (ClTelepen)symbology;
                        if (IsCommonLengthInvalid(telepen.length1, telepen.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "telepen";
                        break;
                    case ClSymbologyType.Plessey:
                        ClPlessey plessey = (ClPlessey)symbology;
                        if (IsCommonLengthInvalid(plessey.length1, plessey.length2))
                        {
                            return CommonLengthError();
                        }
                        action = "plessey";
                        break;
                    case ClSymbologyType.Coupon:
                        action = "coupon";
                        break;
                    case ClSymbologyType.AustralianPostal:
                        action = "australian";
                        break;
                    case ClSymbologyType.DutchPostal:
                        action = "dutch";
                        break;
                    case ClSymbologyType.JapanPostal:
                        action = "japan";
                        break;
                    case ClSymbologyType.USPSPostal:
                        action = "usps";
                        break;
                    case ClSymbologyType.UPUFICSPostal:
                        action = "upufics";
                        break;
                    case ClSymbologyType.USPostal:
                        action = "us";
                        break;
                    case ClSymbologyType.UKPostal:
                        action = "uk";
                        break;
                    case ClSymbologyType.Aztec:
                        action = "aztec";
                        break;
                    case ClSymbologyType.DataMatrix:
                        ClDataMatrix dataMatrix = (ClDataMatrix)symbology;
                        if (IsTooLong(dataMatrix.applicationIdentifierMark1, 1) || IsTooLong(dataMatrix.applicationIdentifierMark2, 1))
                        {
                            return InvalidParameter(INCORRECT_IDENTIFIER_MARK_LENGTH, "SetReaderSymbology err = INCORRECT_IDENTIFIER_MARK_LENGTH");
                        }
                        if (IsTooLong(dataMatrix.fieldSeparator, 10))
                        {
                            return InvalidParameter(MAXIMUM_LENGTH_TEN, "SetReaderSymbology err = MAXIMUM_LENGTH_TEN");
                        }
                        action = "datamatrix";
                        break;
                    case ClSymbologyType.Pdf417:
                        action = "pdf417";
                        break;
                    case ClSymbologyType.MicroPdf417:
                        action = "micropdf";
                        break;
                    case ClSymbologyType.QRCode:
                        ClQRCode qr = (ClQRCode)symbology;
                        // QR lengths may each be 0..7089.
                        if (IsOutOfRange(qr.length1, 0, 7089) || IsOutOfRange(qr.length2, 0, 7089))
                        {
                            return InvalidParameter(INCORRECT_QR_LENGTH, "SetReaderSymbology err = INCORRECT_QR_LENGTH");
                        }
                        action = "qr";
                        break;
                    case ClSymbologyType.MicroQR:
                        action = "microqr";
                        break;
                    case ClSymbologyType.MaxiCode:
                        action = "maxicode";
                        break;
                    case ClSymbologyType.Hanxin:
                        action = "hanxin";
                        break;
                    case ClSymbologyType.MRZ:
                        action = "mrz";
                        break;
                    case ClSymbologyType.DotCode:
                        action = "dot";
                        break;
                    // Sets the code directly and returns Result_Fail, not Result_InvalidParameter,
                    // and logs nothing.
                    default:
                        mErrorCode = UNKNOWN_SYMBOLOGY;
                        return ClResult.Result_Fail;
                }

                LogHelp.WriteInfo("[SetReaderSymbology] action = " + action);
                // Json.NET serializes the runtime object, so every field of the subclass and the
                // type value are written.
                AddCharacteristic(action, symbology);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReaderSymbology", ex);
            }
        }

        /// <summary>
        /// Queues a "notify" entry once both counters are within range.
        /// </summary>
        public ClResult SetReaderNotification(ClNotification notification)
        {
            if (notification == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetReaderNotification err = PARAM_EMPTY");
            }
            // The vibration count must be 0..10 and the LED duration 0..5000; the vibration check
            // runs first.
            if (IsOutOfRange(notification.vibrationCounter, 0, 10))
            {
                return InvalidParameter(VIBRATION_OUT_OF_RANGE, "SetReaderNotification err = VIBRATION_OUT_OF_RANGE");
            }
            if (IsOutOfRange(notification.ledDuration, 0, 5000))
            {
                return InvalidParameter(LED_OUT_OF_RANGE, "SetReaderNotification err = LED_OUT_OF_RANGE");
            }

            try
            {
                LogHelp.WriteInfo("SetReaderNotification");
                AddCharacteristic("notify", notification);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReaderNotification", ex);
            }
        }

        /// <summary>
        /// Picks the action name from the output subclass; no field values are checked.
        /// </summary>
        public ClResult SetReaderDataOutput(ClDataOutput output)
        {
            if (output == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetReaderDataOutput err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetReaderDataOutput");
                string action;
                // A plain ClDataOutput and any subclass not tested in ClDataOutput.GetType come
                // back as General.
                switch (output.GetType())
                {
                    case ClDataOutputType.General:
                        action = "output_general";
                        break;
                    case ClDataOutputType.Intent:
                        action = "output_intent";
                        break;
                    case ClDataOutputType.InputMethod:
                        action = "output_input";
                        break;
                    case ClDataOutputType.KeyEvent:
                        action = "output_keyevent";
                        break;
                    case ClDataOutputType.CopyPaste:
                        action = "output_copy";
                        break;
                    default:
                        mErrorCode = UNDEFINED_TYPE;
                        return ClResult.Result_Fail;
                }

                AddCharacteristic(action, output);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReaderDataOutput", ex);
            }
        }

        /// <summary>
        /// Checks the numeric fields of the preference kinds that have them, then queues the object
        /// under the matching action name.
        /// </summary>
        public ClResult SetReaderUserPreference(ClUserPreference user)
        {
            if (user == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetReaderUserPreference err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetReaderUserPreference");
                string action;
                switch (user.GetType())
                {
                    case ClUserPreferenceType.General:
                        ClPreferenceGeneral general = (ClPreferenceGeneral)user;
                        // laserOnTime must be 500..9900 and is checked before addonSecurityLevel
                        // (2..30). A new ClPreferenceGeneral fails here until laserOnTime is set.
                        if (IsOutOfRange(general.laserOnTime, 500, 9900))
                        {
                            return InvalidParameter(INCORRECT_LASER_TIME, "SetReaderUserPreference err = INCORRECT_LASER_TIME");
                        }
                        if (IsOutOfRange(general.addonSecurityLevel, 2, 30))
                        {
                            return InvalidParameter(INCORRECT_ADDON_SECURITY, "SetReaderUserPreference err = INCORRECT_ADDON_SECURITY");
                        }
                        action = "user_general";
                        break;
                    case ClUserPreferenceType.Illumination:
                        action = "user_illumination";
                        break;
                    case ClUserPreferenceType.Aim:
                        ClPreferenceAim aim = (ClPreferenceAim)user;
                        // timeoutAimMode must be 1000..30000, so its default of 0 is rejected.
                        if (IsOutOfRange(aim.timeoutAimMode, 1000, 30000))
                        {
                            return InvalidParameter(INCORRECT_TIMEOUT_AIMMODE, "SetReaderUserPreference err = INCORRECT_TIMEOUT_AIMMODE");
                        }
                        action = "user_aim";
                        break;
                    case ClUserPreferenceType.MultiDecode:
                        ClPreferenceMultiDecode multiDecode = (ClPreferenceMultiDecode)user;
                        // multiDecodeNumber must be 1..10, so its default of 0 is rejected.
                        if (IsOutOfRange(multiDecode.multiDecodeNumber, 1, 10))
                        {
                            return InvalidParameter(INCORRECT_MULTI_DECODE_NUMBER, "SetReaderUserPreference err = INCORRECT_MULTI_DECODE_NUMBER");
                        }
                        action = "user_multi";
                        break;
                    // Reached for a base ClUserPreference, whose GetType returns 0.
                    default:
                        mErrorCode = UNDEFINED_TYPE;
                        return ClResult.Result_Fail;
                }

                AddCharacteristic(action, user);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReaderUserPreference", ex);
            }
        }

        /// <summary>
        /// Checks every action of a rule against the value rules of its ActionId, then queues the
        /// rule as a "formatting" entry. Some actions have their Value1 rewritten to hex on the
        /// caller's objects along the way.
        /// </summary>
        public ClResult SetReaderDataFormatting(ClDataFormattingRule rule)
        {
            const string errorPrefix = "SetReaderDataFormatting err = ";

            if (rule == null)
            {
                return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
            }
            // A rule needs a name before its actions are looked at.
            if (string.IsNullOrEmpty(rule.RuleName))
            {
                return InvalidParameter(INCORRECT_RULE_NAME, errorPrefix + "INCORRECT_RULE_NAME");
            }

            // This loop is outside the try block, so a null Action list throws to the caller
            // instead of returning a result. Actions whose ActionId has no case, such as
            // Send_All_Data_That_Remains, pass unchecked.
            foreach (ClDataFormattingAction action in rule.Action)
            {
                switch (action.ActionId)
                {
                    // These actions take one character in Value1 and nothing in Value2.
                    case DataFormattingAction.Send_Data_Up_To:
                    case DataFormattingAction.Move_Cursor_To:
                        if (string.IsNullOrEmpty(action.Value1))
                        {
                            return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
                        }
                        if (action.Value1.Length != 1)
                        {
                            return InvalidParameter(PARAM_SINGLE_CHAR, errorPrefix + "PARAM_SINGLE_CHAR");
                        }
                        try
                        {
                            // The character is replaced by "0x" and its UTF-16 code in hex: "A"
                            // becomes "0x41" and a code above 0xFF gives more digits. Calling
                            // again with the same rule finds "0x41", which is four characters and
                            // fails PARAM_SINGLE_CHAR.
                            string hex = ToHexCharacter(action.Value1);
                            LogHelp.WriteInfo(action.Value1 + " to " + hex);
                            action.Value1 = hex;
                        }
                        catch (Exception ex)
                        {
                            LogHelp.WriteError(ex.Message);
                            return InvalidParameter(PARAM_CONVERSION_ERR, errorPrefix + "PARAM_CONVERSION_ERR");
                        }
                        // Runs after the rewrite, so a failure here still leaves Value1 changed on
                        // the caller's object.
                        if (!string.IsNullOrEmpty(action.Value2))
                        {
                            return InvalidParameter(PARAM_NOT_SET, errorPrefix + "PARAM_NOT_SET");
                        }
                        break;
                    // These actions take a count in Value1 and nothing in Value2.
                    case DataFormattingAction.Send_All_Data_That_Remains_And_Skip_Last:
                    case DataFormattingAction.Send_Data_Next:
                    case DataFormattingAction.Move_Cursor_To_Next:
                        if (string.IsNullOrEmpty(action.Value1))
                        {
                            return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
                        }
                        int number;
                        // int.TryParse with default styles accepts a sign and surrounding spaces,
                        // so "-2" and " 3" pass. No range is checked.
                        if (!int.TryParse(action.Value1, out number))
                        {
                            LogHelp.WriteInfo(action.Value1 + " not digital");
                            return InvalidParameter(PARAM_NOT_DIGITAL, errorPrefix + "PARAM_NOT_DIGITAL");
                        }
                        LogHelp.WriteInfo(string.Format("{0} is a digital: {1}", action.Value1, number));
                        if (!string.IsNullOrEmpty(action.Value2))
                        {
                            return InvalidParameter(PARAM_NOT_SET, errorPrefix + "PARAM_NOT_SET");
                        }
                        break;
                    // These actions take any non-empty text in Value1 and nothing in Value2.
                    case DataFormattingAction.Send_Data_Up_To_Specific:
                    case DataFormattingAction.Move_Cursor_To_Specific:
                    case DataFormattingAction.Remove_Data:
                        if (string.IsNullOrEmpty(action.Value1))
                        {
                            return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
                        }
                        if (!string.IsNullOrEmpty(action.Value2))
                        {
                            return InvalidParameter(PARAM_NOT_SET, errorPrefix + "PARAM_NOT_SET");
                        }
                        break;
                    // Replacement needs both the text to find and its replacement.
                    case DataFormattingAction.Replace_Data:
                    case DataFormattingAction.Replace_Char:
                        if (string.IsNullOrEmpty(action.Value1) || string.IsNullOrEmpty(action.Value2))
                        {
                            return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
                        }
                        break;
                    // Same single-character rule and hex rewrite as the first group.
                    case DataFormattingAction.Remove_Char:
                    case DataFormattingAction.Send:
                        if (string.IsNullOrEmpty(action.Value1))
                        {
                            return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
                        }
                        if (action.Value1.Length != 1)
                        {
                            return InvalidParameter(PARAM_SINGLE_CHAR, errorPrefix + "PARAM_SINGLE_CHAR");
                        }
                        try
                        {
                            string hex = ToHexCharacter(action.Value1);
                            LogHelp.WriteInfo(action.Value1 + " to " + hex);
                            action.Value1 = hex;
                        }
                        catch (Exception ex)
                        {
                            LogHelp.WriteError("SetReaderDataFormatting Exception = " + ex.Message);
                            // Sets the code directly instead of calling InvalidParameter; the
                            // result is the same, only the log text differs.
                            mErrorCode = PARAM_CONVERSION_ERR;
                            return ClResult.Result_InvalidParameter;
                        }
                        if (!string.IsNullOrEmpty(action.Value2))
                        {
                            return InvalidParameter(PARAM_NOT_SET, errorPrefix + "PARAM_NOT_SET");
                        }
                        break;
                    // Value1 must already be a hex literal such as "0x42"; "42" is rejected.
                    case DataFormattingAction.Send_KeyEvent:
                        if (string.IsNullOrEmpty(action.Value1))
                        {
                            return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
                        }
                        if (!IsHexStringRegex(action.Value1))
                        {
                            return InvalidParameter(PARAM_HEXADECIMAL_ERR, errorPrefix + "PARAM_HEXADECIMAL_ERR");
                        }
                        if (!string.IsNullOrEmpty(action.Value2))
                        {
                            return InvalidParameter(PARAM_NOT_SET, errorPrefix + "PARAM_NOT_SET");
                        }
                        break;
                }
            }

            // The rule is serialized after the loop, so the queued JSON holds the hex-rewritten
            // values.
            try
            {
                LogHelp.WriteInfo("SetReaderDataFormatting");
                AddCharacteristic("formatting", rule);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReaderDataFormatting", ex);
            }
        }

        /// <summary>
        /// Queues a "reader_sec" entry. The password is serialized as given, without passing
        /// through CodingSystem.
        /// </summary>
        public ClResult SetReaderLock(ClReaderSecurity security)
        {
            if (security == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetReaderLock err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetReaderLock");
                AddCharacteristic("reader_sec", security);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetReaderLock", ex);
            }
        }

        /// <summary>
        /// Needs a "0x" or "0X" prefix followed by at least one hex digit. "0x1f" and "0X1F" pass;
        /// "0x" alone and "0xG1" do not.
        /// </summary>
        private static bool IsHexStringRegex(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }
            return input.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase)
                && Regex.IsMatch(input.Substring(2), "^[0-9a-fA-F]+$");
        }

        /// <summary>
        /// Maps the app-lock option subclass to its action name and queues the object; no field
        /// values are checked.
        /// </summary>
        public ClResult SetApplock(ClAppOption setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetApplock err = PARAM_EMPTY");
            }

            try
            {
                // ClApplockShortcut is not tested in ClAppOption.GetType and comes back as 0, so
                // passing it here gives UNDEFINED_TYPE; it goes through SetChromeShortcut instead.
                ClAppOptionType type = setting.GetType();
                LogHelp.WriteInfo("[SetApplock] type=" + type);
                string action;
                switch (type)
                {
                    case ClAppOptionType.AllowApp:
                        action = "app_allow";
                        break;
                    case ClAppOptionType.WallPaper:
                        action = "app_wp";
                        break;
                    case ClAppOptionType.Logo:
                        action = "app_logo";
                        break;
                    case ClAppOptionType.Security:
                        action = "app_secy";
                        break;
                    case ClAppOptionType.HomeScreen:
                        action = "app_home";
                        break;
                    case ClAppOptionType.LockTask:
                        action = "app_task";
                        break;
                    default:
                        mErrorCode = UNDEFINED_TYPE;
                        return ClResult.Result_Fail;
                }

                AddCharacteristic(action, setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetApplock", ex);
            }
        }

        /// <summary>
        /// Queues a shortcut as an "app_shortcut" entry; its title, URL and icon are not checked.
        /// </summary>
        public ClResult SetChromeShortcut(ClApplockShortcut setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetChromeShortcut err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetChromeShortcut");
                AddCharacteristic("app_shortcut", setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetChromeShortcut", ex);
            }
        }

        /// <summary>
        /// Queues a "clear_allow" entry whose Content is a digit chosen by the clear type.
        /// </summary>
        public ClResult ClearApplockList(ClClearAppType type)
        {
            LogHelp.WriteInfo("ClearApplockList = " + type);
            Characteristic characteristic = new Characteristic() { Action = "clear_allow" };
            // The digits are chosen here, not taken from the enum's numeric values. An undefined
            // value matches no case, and the entry is still added with Content null.
            switch (type)
            {
                case ClClearAppType.All:
                    characteristic.Content = "0";
                    break;
                case ClClearAppType.Only_App:
                    characteristic.Content = "1";
                    break;
                case ClClearAppType.Only_Shortcut:
                    characteristic.Content = "2";
                    break;
            }
            mOrder.Add(characteristic);
            return ClResult.Result_OK;
        }

        /// <summary>
        /// Queues the five wireless switches as a "wireless" entry.
        /// </summary>
        public ClResult SetWirelessSetting(ClWireless setting)
        {
            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, "SetWirelessSetting err = PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetWirelessSetting");
                AddCharacteristic("wireless", setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetWirelessSetting", ex);
            }
        }

        /// <summary>
        /// Checks the fields of each system setting kind, some against the first target model, then
        /// queues the object under its action name.
        /// </summary>
        public ClResult SetSystemSetting(ClSysSetting setting)
        {
            const string errorPrefix = "SetSystemSetting err = ";

            if (setting == null)
            {
                return InvalidParameter(PARAM_EMPTY, errorPrefix + "PARAM_EMPTY");
            }

            try
            {
                LogHelp.WriteInfo("SetSystemSetting");
                string action;
                switch (setting.GetType())
                {
                    case ClSysType.Launcher:
                        ClSysLauncher launcher = (ClSysLauncher)setting;
                        if (string.IsNullOrEmpty(launcher.PackageName))
                        {
                            return InvalidParameter(PACKAGE_NAME_EMPTY, errorPrefix + "PACKAGE_NAME_EMPTY");
                        }
                        if (string.IsNullOrEmpty(launcher.ClassName))
                        {
                            return InvalidParameter(CLASS_NAME_EMPTY, errorPrefix + "CLASS_NAME_EMPTY");
                        }
                        action = "sys_launcher";
                        break;
                    case ClSysType.DateTime:
                        ClSysDateTime dateTime = (ClSysDateTime)setting;
                        // A time zone id is needed only when automatic time zone is off; the NTP
                        // server is needed in every case.
                        if (!dateTime.AutomaticTimeZone && string.IsNullOrEmpty(dateTime.TimeZoneId))
                        {
                            return InvalidParameter(REGION_CITY_EMPTY, errorPrefix + "REGION_CITY_EMPTY");
                        }
                        if (string.IsNullOrEmpty(dateTime.NTPServer))
                        {
                            return InvalidParameter(NTP_EMPTY, errorPrefix + "NTP_EMPTY");
                        }
                        action = "sys_date";
                        break;
                    case ClSysType.Display:
                        ClSysDisplay display = (ClSysDisplay)setting;
                        // Brightness must be 10..255, so an object left at defaults fails with 0.
                        if (IsOutOfRange(display.BrightnessLevel, 10, 255))
                        {
                            return InvalidParameter(BRIGHTNESS_OUT_OF_RANGE, errorPrefix + "BRIGHTNESS_OUT_OF_RANGE");
                        }
                        // A wallpaper path is needed only when the default wallpaper is not used.
                        if (!display.DefaultWallpaper && string.IsNullOrEmpty(display.WallpaperPath))
                        {
                            return InvalidParameter(INCORRECT_WALLPAPER_PATH, errorPrefix + "INCORRECT_WALLPAPER_PATH");
                        }
                        // Only the first target model is checked. With no model set this indexer
                        // throws, and the call ends as RUN_TIME_EXCEPTION instead of
                        // INCORRECT_DEVICE.
                        ClModel displayModel = mWhitelist[0];
                        // Five models accept only the standard display size; on them Large is
                        // rejected.
                        bool largeUnsupported = displayModel == ClModel.TK93_A8
                            || displayModel == ClModel.TC51_A3
                            || displayModel == ClModel.TC51_A6
                            || displayModel == ClModel.RS51_A8_1
                            || displayModel == ClModel.TK95_A6;
                        if (largeUnsupported && display.DisplaySize == ClScreenDensity.Large)
                        {
                            return InvalidParameter(NOT_SUPPORT_LARGE, errorPrefix + "NOT_SUPPORT_LARGE");
                        }
                        action = "sys_display";
                        break;
                    case ClSysType.Security:
                        ClModel securityModel = mWhitelist[0];
                        ClSysSecurity security = (ClSysSecurity)setting;
                        // Swipe (None) needs no password on any model.
                        bool usesPassword = security.ScreenLock == ClLockType.Password || security.ScreenLock == ClLockType.PIN;
                        // On these four models a Password or PIN lock needs a non-empty password.
                        // On every other model a Password or PIN lock is rejected outright.
                        bool passwordSupported = securityModel == ClModel.TK93_A8
                            || securityModel == ClModel.TC51_A3
                            || securityModel == ClModel.RS51_A8_1
                            || securityModel == ClModel.RK95_A9;
                        if (passwordSupported)
                        {
                            if (usesPassword && string.IsNullOrEmpty(security.Password))
                            {
                                return InvalidParameter(PASSWORD_EMPTY, errorPrefix + "PASSWORD_EMPTY");
                            }
                        }
                        else if (usesPassword)
                        {
                            return InvalidParameter(PASSWORD_NOT_SUPPORTED, errorPrefix + "PASSWORD_NOT_SUPPORTED");
                        }
                        action = "sys_sec";
                        break;
                    case ClSysType.Sound:
                        ClModel soundModel = mWhitelist[0];
                        ClSysSound sound = (ClSysSound)setting;
                        // The music range depends on the first model: RK95_A12 allows 1..15,
                        // RK95_A9 allows 0..13, all others 0..15. For example, 14 on RK95_A9 is
                        // rejected and 0 on RK95_A12 is rejected.
                        int musicMin = soundModel == ClModel.RK95_A12 ? 1 : 0;
                        int musicMax = soundModel == ClModel.RK95_A9 ? 13 : 15;
                        if (IsOutOfRange(sound.Music, musicMin, musicMax))
                        {
                            return InvalidParameter(MUSIC_OUT_OF_RANGE, errorPrefix + "MUSIC_OUT_OF_RANGE");
                        }
                        // Alarm and ring volumes must each be 0..7; alarm is checked first.
                        if (IsOutOfRange(sound.Alarm, 0, 7))
                        {
                            return InvalidParameter(ALARM_OUT_OF_RANGE, errorPrefix + "ALARM_OUT_OF_RANGE");
                        }
                        if (IsOutOfRange(sound.Ring, 0, 7))
                        {
                            return InvalidParameter(RING_OUT_OF_RANGE, errorPrefix + "RING_OUT_OF_RANGE");
                        }
                        action = "sys_sound";
                        break;
                    case ClSysType.Notification:
                        action = "sys_notify";
                        break;
                    case ClSysType.Battery:
                        action = "sys_battery";
                        break;
                    case ClSysType.Language:
                        // The cast is safe here because GetType returned Language only for a
                        // ClSysLanguage.
                        if (string.IsNullOrEmpty(((ClSysLanguage)setting).LocaleID))
                        {
                            return InvalidParameter(LOCALE_ID_EMPTY, errorPrefix + "LOCALE_ID_EMPTY");
                        }
                        action = "sys_lang";
                        break;
                    case ClSysType.Location:
                        action = "sys_loc";
                        break;
                    default:
                        mErrorCode = UNDEFINED_TYPE;
                        return ClResult.Result_Fail;
                }

                AddCharacteristic(action, setting);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetSystemSetting", ex);
            }
        }

        /// <summary>
        /// Queues the shared mOTA entry without checks. StartProcess moves the first occurrence to
        /// the end.
        /// </summary>
        public ClResult SetOTAUpdate()
        {
            LogHelp.WriteInfo("[SetOTAUpdate]");
            mOrder.Add(mOTA);
            return ClResult.Result_OK;
        }

        /// <summary>
        /// Queues a "reset" entry whose Duration is a start and end date window, with the end a
        /// given number of days after now.
        /// </summary>
        public ClResult SetFactoryReset(ClResetType Type, int Duration)
        {
            if (Duration > 30 || Duration < 0)
            {
                return InvalidParameter(TIME_OUT_OF_RANGE, "SetFactoryReset err = TIME_OUT_OF_RANGE");
            }

            LogHelp.WriteInfo("[SetFactoryReset]");
            try
            {
                // Uses local time. With Duration 10 the end date is ten days after today, and with
                // Duration 0 both dates are today's date.
                DateTime now = DateTime.Now;
                DateTime limit = now.AddDays(Duration);
                // InvariantCulture makes "/" a literal slash, so the result is four-digit year,
                // month and day joined by slashes whatever the machine locale. Duration becomes
                // the two dates joined by "_".
                string startDate = now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                string endDate = limit.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

                ClReset reset = new ClReset();
                reset.Type = Type;
                reset.Duration = startDate + "_" + endDate;
                LogHelp.WriteInfo(string.Format("Time limit : {0} - {1}", startDate, endDate));

                AddCharacteristic("reset", reset);
                return ClResult.Result_OK;
            }
            catch (Exception ex)
            {
                return RunTimeFailure("SetFactoryReset", ex);
            }
        }

        /// <summary>
        /// Moves the first element equal to itemToMove to the end, keeping the others in order;
        /// nothing happens if none matches. Characteristic does not override Equals, so the match
        /// is by reference.
        /// </summary>
        private void MoveItemToEnd<T>(List<T> list, T itemToMove)
        {
            int index = list.FindIndex(item => EqualityComparer<T>.Default.Equals(item, itemToMove));
            if (index != -1)
            {
                T found = list[index];
                list.RemoveAt(index);
                list.Add(found);
            }
        }

        /// <summary>
        /// XmlSerializer writes each entry as an element with Action and Content attributes. The
        /// UTF-8 writer makes the XML declaration say utf-8.
        /// </summary>
        private string SerializeCharacteristics(List<Characteristic> order)
        {
            using (Utf8StringWriter writer = new Utf8StringWriter())
            {
                CharacteristicSerializer.Serialize(writer, order);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Builds the final queue, encrypts it, splits it into chunks and writes them as QR codes
        /// to PNG, JPG or one PDF. It returns Result_Fail or Result_InvalidParameter on a failed
        /// check or on any exception.
        /// </summary>
        public ClResult StartProcess(ClEncodingOptions option)
        {
            if (mOrder.Count == 0)
            {
                mErrorCode = AT_LEAST_ONE;
                LogHelp.WriteError("StartProcess err = AT_LEAST_ONE");
                return ClResult.Result_Fail;
            }
            if (option == null)
            {
                return InvalidParameter(PARAM_EMPTY, "StartProcess err = PARAM_EMPTY");
            }
            if (mWhitelist.Count == 0)
            {
                return InvalidParameter(INCORRECT_DEVICE, "StartProcess err = INCORRECT_DEVICE");
            }

            ClDevice device = new ClDevice();
            device.List.AddRange(mWhitelist);
            // Added on every call and left in mOrder afterwards. Calling again without ResetAll
            // therefore adds a second device entry.
            mOrder.Insert(0, new Characteristic()
            {
                Action = "device",
                Content = JsonConvert.SerializeObject(device, Formatting.None, mJsonSettings)
            });
            // Puts the OTA entry last so it is serialized after every other setting.
            if (mOrder.Count >= 2)
            {
                MoveItemToEnd(mOrder, mOTA);
            }

            try
            {
                // An empty StorageFolder is not an existing directory and cannot be created, so it
                // throws and returns Result_Fail.
                if (!Directory.Exists(option.StorageFolder))
                {
                    Directory.CreateDirectory(option.StorageFolder);
                }

                string xml = SerializeCharacteristics(mOrder);
                Console.WriteLine(xml);
                // Encrypts the XML with the key file at mPath. An empty result is taken to mean
                // the key is missing.
                string data = CodingSystem.DesencryptBase64(xml, mPath);
                LogHelp.WriteInfo("Total Length = " + data.Length);
                if (data.Length == 0)
                {
                    mErrorCode = AES_KEY_EMPTY;
                    LogHelp.WriteError("StartProcess err = AES_KEY_EMPTY");
                    return ClResult.Result_Fail;
                }

                // Chunk size follows option.Size and square image size follows option.Pixel; see
                // GetChunkSize and GetPixelSize.
                int chunkSize = GetChunkSize(option.Size);
                int pixel = GetPixelSize(option.Pixel);
                EncodingOptions encoding = new EncodingOptions();
                encoding.Width = pixel;
                encoding.Height = pixel;

                // Ceiling division: 5000 characters with chunk size 2953 gives (5000 + 2952) /
                // 2953 = 2 chunks.
                int total = (data.Length + chunkSize - 1) / chunkSize;
                List<Bitmap> images = new List<Bitmap>();
                List<string> segments = new List<string>();
                BarcodeWriter<Bitmap> writer = new BarcodeWriter<Bitmap>()
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = encoding,
                    Renderer = new BitmapRenderer()
                };

                for (int index = 0; index < total; index++)
                {
                    int start = index * chunkSize;
                    // Every chunk is full except possibly the last: 5000 characters give 2953 and
                    // 2047.
                    string part = data.Substring(start, Math.Min(chunkSize, data.Length - start));
                    // Each QR code holds the header followed by its chunk, so its content is
                    // longer than chunkSize.
                    string content = GetHeader(total, index, data.Length) + part;
                    LogHelp.WriteInfo(string.Format("Index = {0} , Content = {1}", index, part));

                    Bitmap image = writer.Write(content);
                    LogHelp.WriteInfo(string.Format("[Image] Width = {0} , Height = {1}", image.Width, image.Height));
                    images.Add(image);
                    segments.Add(content);

                    // For PNG and JPG each bitmap is saved and disposed at once. The images list
                    // is only read later for PDF.
                    if (option.Output == ClBarcodeOutput.PNG)
                    {
                        LogHelp.WriteInfo("Output = PNG File");
                        image.Save(GetImagePath(option, total, index, "png"), ImageFormat.Png);
                        image.Dispose();
                    }
                    else if (option.Output == ClBarcodeOutput.JPG)
                    {
                        LogHelp.WriteInfo("Output = JPEG File");
                        image.Save(GetImagePath(option, total, index, "jpg"), ImageFormat.Jpeg);
                        image.Dispose();
                    }
                }

                // For PDF the bitmaps stay alive until ProcessPDF.DoV2 has used them and are then
                // disposed.
                if (option.Output == ClBarcodeOutput.PDF)
                {
                    // The PDF path is always built with a backslash separator.
                    string pdfPath = string.Format("{0}\\{1}.pdf", option.StorageFolder, option.Filename);
                    string fontColor = GetFontColorName(option.Attribute.FontColor);

                    OutputModel model = new OutputModel();
                    model.BarcodeType = 1;
                    model.Title = option.Attribute.TopOfPage;
                    model.Comments = option.Attribute.Comment;
                    model.FontColor = fontColor;
                    model.FontSize = option.Attribute.FontSize;
                    model.FontType = (int)option.Attribute.FontStyle;
                    model.FontFamily = option.Attribute.FontFamily;
                    model.Items = images;

                    // Runs before the PDF is made. A database failure is only logged and does not
                    // stop the PDF.
                    SaveToDatabase(segments, option, "QRCode", fontColor);
                    // The PDF result alone decides the return value.
                    bool success = ProcessPDF.DoV2(pdfPath, model);
                    foreach (Bitmap image in images)
                    {
                        image.Dispose();
                    }
                    return success ? ClResult.Result_OK : ClResult.Result_Fail;
                }
            }
            catch (Exception ex)
            {
                // mErrorCode is not changed here, so GetLastError still reports the earlier code.
                LogHelp.WriteError("StartProcess Exception = " + ex.Message);
                return ClResult.Result_Fail;
            }

            // Reached for PNG and JPG after every image is saved, and for any other output value,
            // which writes no file.
            return ClResult.Result_OK;
        }

        /// <summary>
        /// Records each QR content string as a row of a SQLite table; does nothing without a
        /// database folder or segments. All failures are logged and swallowed.
        /// </summary>
        private void SaveToDatabase(List<string> segments, ClEncodingOptions option, string barcodeTypeName, string fontColorText)
        {
            if (option == null || string.IsNullOrEmpty(option.DatabasePath) || segments == null || segments.Count == 0)
            {
                LogHelp.WriteInfo("[Data] Skip saving barcode data, DatabasePath is empty or no data to save");
                return;
            }

            // The file is observer.bin inside DatabasePath; System.Data.SQLite creates it if
            // missing.
            string connectionString = "Data Source=" + Path.Combine(option.DatabasePath, DbFileName);
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    // Creates the table only if it is absent; an existing barcodes table must
                    // already have these columns for the insert to work.
                    using (SQLiteCommand create = new SQLiteCommand("CREATE TABLE IF NOT EXISTS barcodes (BatchId TEXT, SegmentIndex INTEGER, GeneratedDate TEXT, BarcodeType TEXT, Comment TEXT, FontSize INTEGER, FontType INTEGER, FontColor TEXT, FontFamily TEXT, TopOfPage TEXT, Source TEXT, EncodedData TEXT);", connection))
                    {
                        create.ExecuteNonQuery();
                    }

                    // All rows go in one transaction. If an insert throws, the transaction is
                    // disposed without Commit and none of the batch is kept.
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        SQLiteCommand insert = connection.CreateCommand();
                        insert.CommandText = "INSERT INTO barcodes (BatchId, SegmentIndex, GeneratedDate, BarcodeType, Comment, FontSize, FontType, FontColor, FontFamily, TopOfPage, Source, EncodedData) VALUES (@BatchId, @SegmentIndex, @GeneratedDate, @BarcodeType, @Comment, @FontSize, @FontType, @FontColor, @FontFamily, @TopOfPage, @Source, @EncodedData)";
                        insert.Transaction = transaction;

                        // The parameters are created once and reused; only their values change per
                        // row.
                        SQLiteParameter batchId = AddParameter(insert, "@BatchId");
                        SQLiteParameter segmentIndex = AddParameter(insert, "@SegmentIndex");
                        SQLiteParameter generatedDate = AddParameter(insert, "@GeneratedDate");
                        SQLiteParameter barcodeType = AddParameter(insert, "@BarcodeType");
                        SQLiteParameter comment = AddParameter(insert, "@Comment");
                        SQLiteParameter fontSize = AddParameter(insert, "@FontSize");
                        SQLiteParameter fontType = AddParameter(insert, "@FontType");
                        SQLiteParameter fontColor = AddParameter(insert, "@FontColor");
                        SQLiteParameter fontFamily = AddParameter(insert, "@FontFamily");
                        SQLiteParameter topOfPage = AddParameter(insert, "@TopOfPage");
                        SQLiteParameter source = AddParameter(insert, "@Source");
                        SQLiteParameter encodedData = AddParameter(insert, "@EncodedData");

                        // One GUID and one timestamp are shared by every row of a call, so rows of
                        // one batch are grouped by BatchId and ordered by SegmentIndex.
                        string batch = Guid.NewGuid().ToString();
                        string generated = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        for (int index = 0; index < segments.Count; index++)
                        {
                            batchId.Value = batch;
                            // SegmentIndex is zero-based, while the QR header and image file names
                            // count from one.
                            segmentIndex.Value = index;
                            generatedDate.Value = generated;
                            barcodeType.Value = barcodeTypeName;
                            comment.Value = option.Attribute.Comment ?? string.Empty;
                            fontSize.Value = option.Attribute.FontSize;
                            fontType.Value = (int)option.Attribute.FontStyle;
                            fontColor.Value = fontColorText ?? string.Empty;
                            fontFamily.Value = option.Attribute.FontFamily ?? string.Empty;
                            topOfPage.Value = option.Attribute.TopOfPage ?? string.Empty;
                            // Falls back to SourceName when the caller leaves Source empty.
                            source.Value = string.IsNullOrEmpty(option.Source) ? SourceName : option.Source;
                            encodedData.Value = segments[index] ?? string.Empty;
                            insert.ExecuteNonQuery();
                        }

                        transaction.Commit();
                        LogHelp.WriteInfo(string.Format("[Data] barcodes Insert {0} item", segments.Count));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including a null option.Attribute, end here and are not reported to
                // StartProcess.
                LogHelp.WriteError("[Data] SaveToDatabase : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the prefix for each QR chunk: "C2", the header length in hex, the one-based index
        /// and total as at least two hex digits, the total data length, then "L". For total 3,
        /// index 0, size 5000 this gives "01", "03", "1388", length 2+2+4+1 = 9, so "C2901031388L".
        /// </summary>
        private static string GetHeader(int total, int index, int size)
        {
            string number = string.Format("{0:X2}", index + 1);
            string count = string.Format("{0:X2}", total);
            // Sizes up to 65535 take four hex digits, larger ones eight; the header length digit
            // then becomes hex 13, "D".
            string length = size <= 65535
                ? string.Format("{0:X4}", size)
                : string.Format("{0:X8}", size);
            // Computed from the actual strings, so an index or total above 255 with three digits
            // still gives a matching length.
            int headerLength = number.Length + count.Length + length.Length + 1;

            StringBuilder builder = new StringBuilder();
            builder.Append('C');
            builder.Append('2');
            builder.Append(string.Format("{0:X}", headerLength));
            builder.Append(number);
            builder.Append(count);
            builder.Append(length);
            builder.Append('L');
            return builder.ToString();
        }

        /// <summary>
        /// Characters of encrypted data per QR code for each size; any other value, including
        /// Small, gives 122.
        /// </summary>
        private static int GetChunkSize(ClBarcodeSize size)
        {
            switch (size)
            {
                case ClBarcodeSize.Middle:
                    return 861;
                case ClBarcodeSize.Large:
                    return 1743;
                case ClBarcodeSize.ExtraLarge:
                    return 2953;
                default:
                    return 122;
            }
        }

        /// <summary>
        /// Width and height in pixels of each QR image; any unlisted value gives 100.
        /// </summary>
        private static int GetPixelSize(ClPixelSize pixel)
        {
            switch (pixel)
            {
                case ClPixelSize.Pixel_200:
                    return 200;
                case ClPixelSize.Pixel_300:
                    return 300;
                case ClPixelSize.Pixel_400:
                    return 400;
                case ClPixelSize.Pixel_500:
                    return 500;
                case ClPixelSize.Pixel_600:
                    return 600;
                case ClPixelSize.Pixel_700:
                    return 700;
                case ClPixelSize.Pixel_800:
                    return 800;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// Maps the PDF font color to the name passed to the PDF and database. MAGENTA maps to
        /// "pink", and any unlisted value to "black".
        /// </summary>
        private static string GetFontColorName(PdfFontColor color)
        {
            switch (color)
            {
                case PdfFontColor.BLUE:
                    return "blue";
                case PdfFontColor.CYAN:
                    return "cyan";
                case PdfFontColor.MAGENTA:
                    return "pink";
                case PdfFontColor.GREEN:
                    return "green";
                case PdfFontColor.ORANGE:
                    return "orange";
                case PdfFontColor.YELLOW:
                    return "yellow";
                case PdfFontColor.RED:
                    return "red";
                case PdfFontColor.GRAY:
                    return "gray";
                default:
                    return "black";
            }
        }

        /// <summary>
        /// A single image is named after Filename alone. Otherwise a one-based suffix is added, so
        /// index 1 of 3 gives "name_2.png".
        /// </summary>
        private static string GetImagePath(ClEncodingOptions option, int total, int index, string extension)
        {
            if (total == 1)
            {
                return string.Format("{0}\\{1}.{2}", option.StorageFolder, option.Filename, extension);
            }
            return string.Format("{0}\\{1}_{2}.{3}", option.StorageFolder, option.Filename, index + 1, extension);
        }

        /// <summary>
        /// Creates a named parameter and adds it to the command so its Value can be set for each
        /// row.
        /// </summary>
        private static SQLiteParameter AddParameter(SQLiteCommand command, string name)
        {
            SQLiteParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Appends an entry with the setting serialized by its runtime type; null members are left
        /// out through mJsonSettings.
        /// </summary>
        private void AddCharacteristic(string action, object setting)
        {
            mOrder.Add(new Characteristic()
            {
                Action = action,
                Content = JsonConvert.SerializeObject(setting, Formatting.None, mJsonSettings)
            });
        }

        /// <summary>
        /// Shared path for failed argument checks: records the code, logs the text and returns
        /// Result_InvalidParameter.
        /// </summary>
        private ClResult InvalidParameter(int code, string log)
        {
            mErrorCode = code;
            LogHelp.WriteError(log);
            return ClResult.Result_InvalidParameter;
        }

        /// <summary>
        /// Shared path for caught exceptions: records RUN_TIME_EXCEPTION, logs the method name and
        /// message and returns Result_Fail.
        /// </summary>
        private ClResult RunTimeFailure(string method, Exception ex)
        {
            mErrorCode = RUN_TIME_EXCEPTION;
            LogHelp.WriteError(method + " Exception = " + ex.Message);
            return ClResult.Result_Fail;
        }

        /// <summary>
        /// The log text always names SetReaderSymbology, which is the only caller.
        /// </summary>
        private ClResult CommonLengthError()
        {
            return InvalidParameter(INCORRECT_COMMON_LENGTH, "SetReaderSymbology err = INCORRECT_COMMON_LENGTH");
        }

        /// <summary>
        /// True when either length lies outside 0..55.
        /// </summary>
        private static bool IsCommonLengthInvalid(int length1, int length2)
        {
            return IsOutOfRange(length1, 0, 55) || IsOutOfRange(length2, 0, 55);
        }

        /// <summary>
        /// Both bounds are inclusive: IsOutOfRange(0, 0, 55) is false and IsOutOfRange(56, 0, 55)
        /// is true.
        /// </summary>
        private static bool IsOutOfRange(int value, int min, int max)
        {
            return value < min || value > max;
        }

        /// <summary>
        /// Null counts as not too long, so unset optional strings pass.
        /// </summary>
        private static bool IsTooLong(string value, int maxLength)
        {
            return value != null && value.Length > maxLength;
        }

        /// <summary>
        /// Reads only the first UTF-16 unit; callers guarantee a length of one. "X2" sets a minimum
        /// of two digits, so "\n" gives "0x0A".
        /// </summary>
        private static string ToHexCharacter(string value)
        {
            int code = value[0];
            return "0x" + code.ToString("X2");
        }

        /// <summary>
        /// Hides the content but shows whether a value was set.
        /// </summary>
        private static string MaskSecret(string secret)
        {
            return string.IsNullOrEmpty(secret) ? string.Empty : "******";
        }

        /// <summary>
        /// StringWriter reports UTF-16 by default, and XmlSerializer writes the writer's Encoding
        /// into the XML declaration. Overriding it makes the declaration say utf-8.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public Utf8StringWriter() : base(new StringBuilder())
            {
            }

            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
