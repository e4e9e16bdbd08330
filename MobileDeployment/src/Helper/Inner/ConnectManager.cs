/*
 * Drives Android devices over adb through one shared instance obtained from getInstance. The
 * instance listens for USB insert and remove notifications and accepts a device only when its
 * reported model is in a whitelist built at construction. It then raises ConnectPost, or
 * DisconnectPost on removal. Callers use the same instance to push and pull files, ask the device
 * to export a settings JSON and poll until it arrives locally, send keys, read properties and
 * battery state, and capture the screen. All device work goes through the AdbCommand member, and
 * many steps block the calling thread with Thread.Sleep.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Serilog;
using MobileDeployment.Model;
using AdcProductLib;
using System.Threading.Tasks;

namespace MobileDeployment.Helper.Inner
{
    # region information of selected device
    public class ConnectManager
    {
        #region define const string value
        /// <summary>
        /// Device-side export folders. GetSettings pulls DEVICE_SETTING or DEVICE_APPLICATION as a
        /// whole folder into the caller's local path.
        /// </summary>
        public const string DEVICE_SETTING = "/sdcard/ADC/Settings/";
        public const string DEVICE_APPLICATION = "/sdcard/ADC/AppInfo/";
        public const string DEVICE_FILE =      "/sdcard/ADC/File/";
        /// <summary>
        /// GetSettings makes up to RETRY_COUNT attempts and sleeps RETRY_TIME ms before each pull.
        /// A file that never appears therefore costs 8 × 5000 ms = 40 s before the method returns.
        /// </summary>
        private const int RETRY_COUNT = 8;
        private const int RETRY_TIME = 5000;
        #endregion

        #region define managers
        /// <summary>
        /// Runs the adb and aapt commands behind every device operation in this class.
        /// Dispose(true) disposes it.
        /// </summary>
        private AdbCommand m_CmdMgr;
        /// <summary>
        /// Source of the USB insert and remove notifications handled by USB_ConnectEvent. SendFile
        /// and CreateDeviceFolder return early when it is null.
        /// </summary>
        private UniversalSerialBus m_USBMgr;
        /// <summary>
        /// Model matched from the whitelist on the last accepted connection. It is not cleared on
        /// disconnect, so GetDeviceModel keeps returning it.
        /// </summary>
        private DeviceModel _currentModel;
        #endregion

        /// <summary>
        /// Selects the property that GetDeviceInfo reads. COOMAND_BATTERY, COMMAND_CAPTURE and
        /// COMMAND_KEYEVENT have no mapping there and yield "N/A".
        /// </summary>
        public enum ADB_Command
        {
            COMMAND_ANDROID_VER = 0,
            COMMAND_CUSTOM_VER,
            COMMAND_DEVICE_MODEL,
            COMMAND_MANUFACTURER,
            COMMAND_SERIAL_NO,
            COOMAND_BATTERY,
            COMMAND_SYS_ID,
            COMMAND_RFID_MODULE,
            COMMAND_CAPTURE,
            COMMAND_KEYEVENT,
        }

        public delegate void PostEventHandler(object sender, EventArgs e);

        #region singleton
        /// <summary>
        /// Shared instance handed out by getInstance. Dispose sets it back to null, so the next
        /// getInstance call builds a fresh one.
        /// </summary>
        private static volatile ConnectManager m_Instance = null;
        #endregion

        /// <summary>
        /// Names under /storage that DetectExternalSDCard treats as internal. They are compared
        /// against lowercased names, so entries must stay lowercase.
        /// </summary>
        private static readonly string[] InternalStorageNames = new string[] { "emulated", "self" };

        #region handling of public event
        public event PostEventHandler ConnectPost;
        public event PostEventHandler DisconnectPost;
        /// <summary>
        /// Set only by USB_ConnectEvent: true after a whitelisted model answers, false on any
        /// removal notification.
        /// </summary>
        private bool isConnected;
        public bool IsSocketConnect { get { return isConnected; } }
        #endregion

        // Key is device model, value is device enum
        private Dictionary<string, DeviceModel> whiteList = new Dictionary<string, DeviceModel>();

        #region Singleton
        /// <summary>
        /// Builds the model whitelist for the current operation type before hooking USB events.
        /// Dictionary.Add throws on a duplicate key, so each model string may appear only once per
        /// case. Several strings map to one model; for example, two keys both resolve to
        /// Device_RK25. For an operation type with no case, the whitelist stays empty and no device
        /// is ever accepted.
        /// </summary>
        private ConnectManager()
        {
            var company = ProductCoreHelper.GetOperationType();
            switch (company)
            {
                case ProductCoreHelper.Company.ValderiaWave:
                    whiteList.Add("BHT1600", DeviceModel.Device_RS31_D);
                    break;
                case ProductCoreHelper.Company.TalvaVel:
                    whiteList.Add("TalvaVel_RS30", DeviceModel.Device_RS30);
                    whiteList.Add("TalvaVel_RS31", DeviceModel.Device_RS31_C);
                    whiteList.Add("RS31", DeviceModel.Device_RS31_C);
                    whiteList.Add("BHT1600", DeviceModel.Device_RS31_D);
                    whiteList.Add("magc6755_66t_m", DeviceModel.Device_9700A);
                    whiteList.Add("9700A", DeviceModel.Device_9700A);
                    whiteList.Add("RS50", DeviceModel.Device_RS50);
                    whiteList.Add("RK25", DeviceModel.Device_RK25);
                    whiteList.Add("RK25WO", DeviceModel.Device_RK25);
                    whiteList.Add("RS51", DeviceModel.Device_RS51);
                    whiteList.Add("RS51_HS", DeviceModel.Device_RS51); //UHF 32G
                    whiteList.Add("Hera51", DeviceModel.Device_Hera51);
                    whiteList.Add("Centaurus", DeviceModel.Device_RK95);
                    whiteList.Add("RK95", DeviceModel.Device_RK95);
                    whiteList.Add("Android", DeviceModel.Device_RS51);
                    whiteList.Add("RS35", DeviceModel.Device_RS35);
                    whiteList.Add("RS36", DeviceModel.Device_RS36);
                    whiteList.Add("RK26", DeviceModel.Device_RK26);
                    whiteList.Add("RS38", DeviceModel.Device_RS38);
                    whiteList.Add("RK96", DeviceModel.Device_RK96);
                    whiteList.Add("RS20", DeviceModel.Device_RS20);
                    break;
            }

            //handling of initialization
            m_USBMgr = new UniversalSerialBus();
            m_USBMgr.NotifyEvent += USB_ConnectEvent;

            m_CmdMgr = new AdbCommand();

            isConnected = false;
        }
        #endregion

        #region Destructor and Dispose method
        /// <summary>
        /// Finalizer path: managed members are not disposed, but the shared reference is still
        /// cleared if it points to this object.
        /// </summary>
        ~ConnectManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released everything, so a finalizer run would only repeat
            // the work.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (m_CmdMgr != null)
                {
                    m_CmdMgr.Dispose();
                }
                if (m_USBMgr != null)
                {
                    m_USBMgr.Dispose();
                }
            }

            // Runs on both paths, so getInstance can create a new instance once this one is gone.
            if (m_Instance == this)
            {
                m_Instance = null;
            }
        }
        #endregion

        public void CreateEvent(int index)
        {
            // An index of 0 registers the insert handler and 1 registers the remove handler; any
            // other index does nothing.
            switch (index)
            {
                case 0:
                    m_USBMgr.AddInsertUSBHandler();
                    break;

                case 1:
                    m_USBMgr.AddRemoveUSBHandler();
                    break;
            }
        }

        // https://developer.android.com/studio/command-line/adb#psmoji
        private void USB_ConnectEvent(bool connect)
        {
            // A notification for the state already held is ignored, so a second insert while
            // connected does not rerun the model probe.
            if (isConnected == connect)
            {
                return;
            }

            if (connect)
            {
                // Retry 3th for boot completed
                string model = string.Empty;

                // Polls ro.product.model up to three times, one second apart, because an empty
                // reply can mean boot has not finished. The first non-empty answer ends the loop.
                for (int i = 1; i <= 3; ++i)
                {
                    Thread.Sleep(1000);
                    model = m_CmdMgr.ExecuteAdbCmdResponse("shell getprop ro.product.model");

                    if (string.IsNullOrEmpty(model))
                    {
                        Log.Information($"ADB_MODEL retry={i}");
                        continue;
                    }
                    else
                    {
                        Log.Information($"USB Connect=>{model}");
                        break;
                    }
                }

                // The lookup is exact and case-sensitive. An empty or unknown model leaves
                // isConnected false and raises nothing, so the next insert notification tries
                // again.
                if (whiteList.TryGetValue(model, out var value))
                {
                    isConnected = true;
                    _currentModel = value;

                    // Subscribers receive a null sender and null EventArgs, so they must read
                    // state through GetDeviceModel or IsSocketConnect.
                    ConnectPost?.Invoke(null, null);
                }
            }
            else
            {
                // The early-return guard has already ensured the device was connected, so every
                // removal that reaches here clears the flag and raises DisconnectPost.
                isConnected = false;
                Log.Information("USB Disonnect");

                DisconnectPost?.Invoke(null, null);
            }
        }

        /// <summary>
        /// Returns the first /storage entry that is not an internal alias, as
        /// "/storage/&lt;name&gt;". It returns an empty string when adb gives no output or only
        /// internal entries exist. Example: a line ending "... ABCD-1234" splits into columns whose
        /// last item is "ABCD-1234", giving "/storage/ABCD-1234". A line "... self -&gt;
        /// /mnt/sdcard" has "-&gt;" at some index k, so columns[k-1] is "self", which is in the
        /// list and is skipped.
        /// </summary>
        public string DetectExternalSDCard()
        {
            string sdCardPath = string.Empty;

            string sdCards = m_CmdMgr.ExecuteAdbCmdResponse("shell ls -l /storage");

            if (string.IsNullOrEmpty(sdCards))
            {
                return sdCardPath;
            }

            // Output is split on CRLF only, and each entry is then trimmed.
            string[] lines = sdCards.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            foreach (string line in lines)
            {
				// Exclude
                //total 4
				//lrwxrwxrwx 1 root root   21 1970-01-18 15:05 emulated -> /mnt/runtime/default/emulated
				//lrwxrwxrwx 1 root root    6 1970-01-18 15:05 self -> /mnt/sdcard
				//drwxr-xr-x 4 root sdcard_r 4096 2020-12-18 18:17 1213-1D15

                string curLine = line.Trim();
                if (string.IsNullOrEmpty(curLine) || curLine.StartsWith("total"))
                {
                    continue;
                }

                string[] columns = curLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (columns.Length == 0)
                {
                    continue;
                }

                // The name is the last column, or for a symlink line the column before "->".
                int arrow = Array.IndexOf(columns, "->");
                // The arrow > 0 test guards columns[arrow - 1]; a line that begins with "->" falls
                // back to the last column.
                string id = arrow > 0 ? columns[arrow - 1] : columns[columns.Length - 1];
                // Lowercasing lets "Emulated" or "SELF" also count as internal.
                if (Array.IndexOf(InternalStorageNames, id.ToLowerInvariant()) < 0)
                {
                    sdCardPath = $"/storage/{id}";
                    break;
                }
            }

            return sdCardPath;
        }

        # region Get Handle
        /// <summary>
        /// Creates the instance on first use and returns the same object afterwards. Construction
        /// builds the whitelist and the USB and adb managers.
        /// </summary>
        public static ConnectManager getInstance()
        {
            // Initialize once, access values to same data
            if (m_Instance == null)
            {
                m_Instance = new ConnectManager();
            }
            return m_Instance;
        }
        # endregion

        /// <summary>
        /// Meaningful only after a ConnectPost. Before any accepted connection it holds the field's
        /// default value.
        /// </summary>
        public DeviceModel GetDeviceModel()
        {
            return _currentModel;
        }

        #region File operation of ADB
        // Send a file or entire folder (include subfolders) from PC to device(s).
        // Function will overwrite files with the same name!!!!!!!!
        public void SendFile(String SourcePath, String DestinationPath, Action<int> callback)
        {
            if (m_USBMgr == null)
            {
                return;
            }

            m_CmdMgr.SendFileToDevice(SourcePath, DestinationPath, callback);
            // Holds the caller for one more second after SendFileToDevice returns.
            Thread.Sleep(1000);
        }

        //Create remote device folder if no exist
        public void CreateDeviceFolder(string path)
        {
            if (m_USBMgr == null)
            {
                return;
            }
            m_CmdMgr.CreateDeviceFolder(path);
        }
        #endregion

        /// <summary>
        /// Each ID maps to one device export or pull. Unmatched IDs do nothing and no result is
        /// returned, so callers detect success by checking for the expected file under path. The
        /// literal IDs share the switch with FunctionItem casts; a FunctionItem value equal to one
        /// of them would be a duplicate case label and fail to compile.
        /// </summary>
        public void GetSettings(int CommandID, String path)
        {
            switch (CommandID)
            {
                case 0x00: // Description.json
                    // Index 0 is used with the Settings exports and 1 with AppInfo. The device
                    // folder is cleared before the request so that the next pull carries a fresh
                    // export.
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingDescription");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\Description.json";

                        // Pulls the whole DEVICE_SETTING folder into path, which places the file
                        // at path\Settings\Description.json. The sleep comes before each pull, so
                        // even a ready file costs at least 5 s. Because only local existence is
                        // checked, a copy already in that folder ends the loop after the first
                        // pull.
                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case 0x02: // AppInfo.json
                    // Index 1 pairs with DEVICE_APPLICATION, so the result lands under
                    // path\AppInfo rather than path\Settings.
                    m_CmdMgr.ClearDeviceFolder(1);
                    m_CmdMgr.SendCommand("GetAppInfo");
                    {
                        string filepath = Path.Combine(path, "AppInfo") + "\\AppInfo.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_APPLICATION, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case 0x03: // ButtonAssignment.json
                    // Same clear, request and poll pattern as above; only the command name and the
                    // awaited file differ.
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingButtonAssignment");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\ButtonAssignment.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case 0x04: // BarcodeReader.json
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingBarcodeReader");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\BarcodeReader.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                // Same export-and-poll pattern; the awaited file is WirelessManager.json.
                case 0x08: // WirelessManager.json
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingWirelessManager");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\WirelessManager.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                // A single pull with no request and no retry, followed by a fixed 2 s wait. A file
                // not yet present on the device is simply not copied.
                case (int)FunctionItem.Get_AlLock_Setting:
                    //Amount of time for some setting value file didn't exist right after modify setting even reboot device
                    m_CmdMgr.GetFileFromDevice("/sdcard/AutoImport_AppLock.json", Path.Combine(path, "Settings"));
                    Thread.Sleep(2000);
                    break;

                case (int)FunctionItem.Get_Valderia_Emu_Setting:
                    // The operation type picks the device path. For the first type the pull is a
                    // single attempt with no wait and no check.
                    if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.ValderiaWave)
                    {
                        m_CmdMgr.GetFileFromDevice("/sdcard/ValderiaWaveSettings/TerminalEmulation/TE_settings.json", Path.Combine(path, "Settings"));
                    }
                    else
                    {
                        string destination = Path.Combine(path, "Settings") + @"\TE_settings.json";

                        // CheckMinVer(10) chooses between two device locations. Either branch
                        // tries 4 times at 5 s intervals, at most 20 s, and stops once
                        // TE_settings.json exists locally.
                        if (Global.getInstance().CheckMinVer(10))
                        {
                            //TE.apk report "sw.programme.te"
                            for (int retry = 0; retry < 4; ++retry)
                            {
                                Thread.Sleep(RETRY_TIME);
                                m_CmdMgr.GetFileFromDevice("/sdcard/Android/data/sw.programme.te/files/TE_settings.json", Path.Combine(path, "Settings"));

                                if (System.IO.File.Exists(destination))
                                {
                                    Trace.Write("new TE path");
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int retry = 0; retry < 4; ++retry)
                            {
                                Thread.Sleep(RETRY_TIME);
                                m_CmdMgr.GetFileFromDevice("/sdcard/CL_Settings/TerminalEmulation/TE_settings.json", Path.Combine(path, "Settings"));

                                if (System.IO.File.Exists(destination))
                                {
                                    Trace.Write("old TE path");
                                    break;
                                }
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_Reader_Setting:
                    // Both operation types do the same single pull, differing only in source
                    // folder, then wait a fixed 2 s.
                    if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.ValderiaWave)
                    {
                        m_CmdMgr.GetFileFromDevice("/sdcard/ValderiaWaveSettings/ReaderConfig/ReaderSettings.json", Path.Combine(path, "Settings"));
                    }
                    else
                    {
                        m_CmdMgr.GetFileFromDevice("/sdcard/CL_Settings/ReaderConfig/ReaderSettings.json", Path.Combine(path, "Settings"));
                    }

                    Thread.Sleep(2000);
                    break;

                // Export-and-poll like the numbered IDs above; the awaited file is WiFi.json.
                case (int)FunctionItem.Get_WiFi_Setting:
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingWiFi");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\WiFi.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_System_Setting:
                    m_CmdMgr.ClearDeviceFolder(0);
                    // The request string is "SystemGettings", which is distinct from the
                    // "SystemSettings" that SetSetting sends to apply settings.
                    m_CmdMgr.SendCommand("SystemGettings");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\SystemSetting.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_SoftTrigger:
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingSoftwareTrigger");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\SoftwareTrigger.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_RfidReader:
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingRfidReader");
                    {
                        // The request is named for the RFID reader, but the file awaited is
                        // EZConfig.json.
                        string filepath = Path.Combine(path, "Settings") + "\\EZConfig.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_RfidReader_Setting:
                    // Direct pull from a fixed folder with no request and no retry, then a 5 s
                    // wait.
                    m_CmdMgr.GetFileFromDevice("/sdcard/CL_Settings/EZConfig/EZConfigSetting.json", Path.Combine(path, "Settings"));
                    Thread.Sleep(RETRY_TIME);
                    break;

                case (int)FunctionItem.Get_EnterpriseSetting:
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingEnterpriseSetting");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\EnterpriseSettings.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_SipController:
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetSettingSipController");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\SIP.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;

                case (int)FunctionItem.Get_WMDSAgent_Setting:
                    m_CmdMgr.ClearDeviceFolder(0);
                    m_CmdMgr.SendCommand("GetWMDSAgent");
                    {
                        string filepath = Path.Combine(path, "Settings") + "\\WmdsAgent.json";

                        for (int retry = 0; retry < RETRY_COUNT; ++retry)
                        {
                            Thread.Sleep(RETRY_TIME);
                            m_CmdMgr.GetFileFromDevice(DEVICE_SETTING, path);

                            if (System.IO.File.Exists(filepath))
                            {
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends one apply command, then blocks for a fixed 2 or 3 s before the caller continues.
        /// Unmatched IDs do nothing.
        /// </summary>
        public void SetSetting(int CommandID)
        {
            switch (CommandID)
            {
                case (int)FunctionItem.Set_Onekey_Setting:
                    m_CmdMgr.SendCommand("DeployFromOneAction");
                    Thread.Sleep(2000);
                    break;

                case (int)FunctionItem.Set_All_Setting:
                    m_CmdMgr.SendCommand("SetSettingAll");
                    Thread.Sleep(3000);
                    break;

                case (int)FunctionItem.Set_System_Setting:
                    m_CmdMgr.SendCommand("SystemSettings");
                    Thread.Sleep(2000);
                    break;

                case (int)FunctionItem.OpenEmu:
                    //TE.apk report "sw.programme.te"
                    m_CmdMgr.SendCloseActivity("sw.programme.te");
                    Thread.Sleep(1000);
                    m_CmdMgr.SendStartActivity("sw.programme.te/com.te.UI.MainActivity");
                    break;
            }
        }

        public void CopyFileFromDevice(string LocalFolder, string RemoteFileName)
        {
            // Replace rewrites every occurrence of the segment, not just a prefix. For example,
            // "/storage/emulated/0/Download/a.txt" becomes "/sdcard/Download/a.txt"; paths without
            // that segment pass through unchanged.
            m_CmdMgr.GetFileFromDevice(RemoteFileName.Replace("/storage/emulated/0", "/sdcard"), LocalFolder);
            Thread.Sleep(500);
        }

        public bool GetClientStatus(string LocalFolder)
        {
            return m_CmdMgr.GetClientStatus(LocalFolder);
        }

        /// <summary>
        /// As an async void method, callers cannot await it or catch its exceptions, and it returns
        /// to them at the first await. The USB query runs only after StartAdbServer completes, and
        /// only when the USBPlugin setting is on.
        /// </summary>
        public async void SearchForConnectedUSB()
        {
            //1.Send STR->Start server. (adb.exe)
            //2.Response STR->Server is up
            //3.Get device MODEL_STR-><MODLE_NAME>(adb.exe)
            if (m_CmdMgr != null)
            {
                await m_CmdMgr.StartAdbServer();
            }

            //For one vendor is not compatible with Cur-Ver of USB driver
            if (Properties.Settings.Default.USBPlugin && m_USBMgr != null)
            {
                //4.Send Query message->Try to find device connected
                m_USBMgr.QueryDeviceExist();
            }
        }

        public List<DeviceStatus> SearchAndroidDevice()
        {
            return m_CmdMgr.ListAndroidDevice();
        }

        /// <summary>
        /// Names the file by local time to the second (yyyyMMddHHmmss, 14 digits), so two captures
        /// in the same second share a name. The image is written on the device, pulled after a 300
        /// ms pause through the /storage/emulated/0 form of the Download path, and opened with the
        /// shell's default handler only if the local file exists. An empty destination does
        /// nothing.
        /// </summary>
        public void ScreenCatpure(string destination)
        {
            if (!string.IsNullOrEmpty(destination))
            {
                var fileName = $"{DateTime.Now.ToString("yyyyMMddHHmmss")}.png";
                _ = m_CmdMgr.ExecuteAdbCmdResponse($"shell screencap -p /sdcard/Download/{fileName}");
                Thread.Sleep(300);
                m_CmdMgr.GetFileFromDevice($"/storage/emulated/0/Download/{fileName}", destination);

                string fullPath = Path.Combine(destination, fileName);

                if (System.IO.File.Exists(fullPath))
                {
                    Process.Start(new ProcessStartInfo(fullPath) { UseShellExecute = true });
                }
            }
        }

        /// <summary>
        /// Same naming, pull and open flow as ScreenCatpure, with second passed as --time-limit and
        /// the file name appended to the command.
        /// </summary>
        public void ScreenRecord(string destination, int second)
        {
            if (!string.IsNullOrEmpty(destination))
            {
                var fileName = $"{DateTime.Now.ToString("yyyyMMddHHmmss")}.mp4";
                var cmd = $"shell screenrecord --time-limit {second} /sdcard/Download/";
                _ = m_CmdMgr.ExecuteAdbCmdResponse(cmd + fileName);
                Thread.Sleep(300);
                m_CmdMgr.GetFileFromDevice($"/storage/emulated/0/Download/{fileName}", destination);

                string fullPath = Path.Combine(destination, fileName);

                if (System.IO.File.Exists(fullPath))
                {
                    Process.Start(new ProcessStartInfo(fullPath) { UseShellExecute = true });
                }
            }
        }

        /// <summary>
        /// Pulls the device hostlog folder into temp and, only if the pull succeeds, opens
        /// temp\hostlog. The pull result is returned unchanged.
        /// </summary>
        public bool GetClientLog(string temp)
        {
            //No command sent before stop logging!!!
            bool IsCopyOK = m_CmdMgr.GetFileFromDevice(@"/storage/emulated/0/qcom/hostlog", temp);

            if (IsCopyOK)
            {
                StdOut.OpenFolder(Path.Combine(temp, "hostlog"));
            }

            return IsCopyOK;
        }

        /// <summary>
        /// Maps the enum to one getprop key. An unmapped value and an empty reply both return
        /// "N/A", so callers cannot tell them apart by the result. Both the command and the reply
        /// are logged at Fatal level.
        /// </summary>
        public string GetDeviceInfo(ADB_Command cmd)
        {
            string adbCmd = string.Empty;

            switch (cmd)
            {
                case ADB_Command.COMMAND_ANDROID_VER:
                    {
                        adbCmd = "shell getprop ro.build.version.release";
                        break;
                    }

                case ADB_Command.COMMAND_CUSTOM_VER:
                    {
                        adbCmd = "shell getprop ro.custom.version.release";
                        break;
                    }

                case ADB_Command.COMMAND_DEVICE_MODEL:
                    {
                        adbCmd = "shell getprop ro.product.model";
                        break;
                    }

                case ADB_Command.COMMAND_MANUFACTURER:
                    {
                        adbCmd = "shell getprop ro.product.manufacturer";
                        break;
                    }

                case ADB_Command.COMMAND_SERIAL_NO:
                    {
                        adbCmd = "shell getprop ro.serialno";
                        break;
                    }

                case ADB_Command.COMMAND_SYS_ID:
                    {
                        adbCmd = "shell getprop sys.device.id";
                        break;
                    }
                case ADB_Command.COMMAND_RFID_MODULE:
                    {
                        adbCmd = "shell getprop persist.sys.rfid.rate";
                        break;
                    }
            }

            if (string.IsNullOrEmpty(adbCmd))
            {
                Log.Fatal($"ADB command = {cmd}");
                return "N/A";
            }
            else
            {
                string response = m_CmdMgr.ExecuteAdbCmdResponse(adbCmd);
                Log.Fatal($"{cmd} = {response}");
                if (string.IsNullOrEmpty(response))
                {
                    return "N/A";
                }
                else
                {
                    return response;
                }
            }
        }

        public void SendKey(int keycode)
        {
            // The code is sent as its decimal text; for example, 4 becomes "shell input keyevent
            // 4".
            m_CmdMgr.ExecuteAdbCmd($"shell input keyevent {Convert.ToString(keycode)}");
        }

        public void SendScanKey()
        {
            m_CmdMgr.ExecuteAdbCmd("shell am broadcast -a android.intent.action.FUNC_BUTTON");
        }

        /// <summary>
        /// Reads "key: value" lines from dumpsys battery and fills only AC powered, USB powered and
        /// level, keeping the trimmed text. Other keys are ignored, and a null reply returns an
        /// empty BatteryStatus. Example: "  level: 85" trims to "level: 85", splits into ["level",
        /// " 85"], and sets Level to "85". Because the split is on every ':', only the text before
        /// a second colon in a value is kept.
        /// </summary>
        public BatteryStatus GetBattery()
        {
            BatteryStatus battery = new BatteryStatus();

            string content = m_CmdMgr.ExecuteAdbCmdResponse("shell dumpsys battery");

            if (content != null)
            {
                string[] lines = content.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    string curLine = line.Trim();

                    if (curLine != null)
                    {
                        string[] columns = curLine.Split(':');
                        if (columns != null && columns.Length >= 2)
                        {
                            switch (columns[0].Trim())
                            {
                                case "AC powered":
                                    battery.ACPowered = columns[1].Trim();
                                    break;

                                case "USB powered":
                                    battery.USBPowered = columns[1].Trim();
                                    break;

                                case "level":
                                    battery.Level = columns[1].Trim();
                                    break;
                            }
                        }
                    }
                }
            }
            return battery;
        }

        public List<string> GetPackageName(string path)
        {
            return m_CmdMgr.ExecuteAaptCmd(path);
        }

        public void SendCommand(string packageName, string activityClass)
        {
            m_CmdMgr.SendCommand2(packageName, activityClass);
        }

        public async Task<string> AdbWifiDebug(string ipAddress)
        {
            // The port is fixed at 5555, and the returned string is whatever ConnectAdbWifiDebug
            // reports.
            return await m_CmdMgr.ConnectAdbWifiDebug(ipAddress, 5555);
        }
    }
    #endregion
}
