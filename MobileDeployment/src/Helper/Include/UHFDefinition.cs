/*
 * Holds the configuration objects for a handheld UHF RFID reader and for the device's Android
 * system and key settings, and fills them with defaults that depend on a module number, a region
 * string, a DeviceModel value or an SDK level. The constructors create every nested object and
 * list, so the InitialParameter/InitialParam methods can fill them without null checks.
 * UHFDefinition.InitialParameter drives its three list builders and adds the trigger mode,
 * encoding-scheme flags and switch-mode list. SystemSetting's constructor builds each System* part
 * and calls that part's InitialParam with the same model and SDK. AndroidKey carries one key
 * mapping, sends two of its flags through SetProperty, and can copy itself with Clone.
 */
using System;
using System.Collections.Generic;




using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using MobileDeployment.Helper.Extern;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Reader settings object; the constructor only allocates members, and per-module values appear
    /// after InitialParameter (or one of the Initial* list builders) is called.
    /// </summary>
    public class UHFDefinition
    {
        public int ReaderBeep { get; set; }
        public bool BatteryLED { get; set; }
        public bool BatteryBeep { get; set; }
        public bool ModuleTemperature { get; set; }
        public int TriggerMode { get; set; }
        public int WorkMode { get; set; }
        public int TxPower { get; set; }


        /// <summary>
        /// For modules 1 to 4, each builder puts exactly eight entries into its list, so Gen2Data,
        /// RFLinkData and QValueData line up by index; for any other module number the lists are
        /// left empty.
        /// </summary>
        public List<RFIDGen> Gen2Data { get; set; }
        public List<int> RFLinkData { get; set; }
        public List<RFIDQValue> QValueData { get; set; }

        public int PowerSaving { get; set; }
        public RFIDEncodingScheme Scheme { get; set; }
        public RfidEpcFilter Include { get; set; }
        public RfidEpcFilter Exclude { get; set; }

        public String Firmware_PC_Path { get; set; }
        public String Firmware_Device_Path { get; set; }

        public String szPrefixCode { get; set; }
        public String szSuffixCode { get; set; }

        public bool KeyEventOutput { get; set; }
        public int InterCharDelay { get; set; }
        public bool CopyPasteOutput { get; set; }


        public RFIDJapanChannel jp_channel { get; set; }
        public String Region { get; set; }
        public string FirmwareVersion { get; set; }
        public int PowerMode { get; set; }
        public int ProtectTemperature { get; set; }
        public int FilterDuplicate { get; set; }
        public bool FastSwitchingMode { get; set; }     // 快速切換
        public int SwitchModeTriggerCount { get; set; } // 快速切換次數.
        public List<RFIDSwitchMode> SwitchModeArrayList { get; set; }
        public bool XPC { get; set; }

        /// <summary>
        /// Allocates every list and nested object so later code can call Add, Reset or set flags on
        /// them directly. Only Region, PowerMode, ProtectTemperature (65) and
        /// SwitchModeTriggerCount (3) get values here; string paths and prefix/suffix codes stay
        /// null.
        /// </summary>
        public UHFDefinition()
        {
            Gen2Data = new List<RFIDGen>();
            RFLinkData = new List<int>();
            QValueData = new List<RFIDQValue>();
            Include = new RfidEpcFilter();
            Exclude = new RfidEpcFilter();
            Scheme = new RFIDEncodingScheme();
            jp_channel = new RFIDJapanChannel();
            Region = string.Empty;
            PowerMode = 0;
            ProtectTemperature = 65;
            SwitchModeTriggerCount = 3;
            SwitchModeArrayList = new List<RFIDSwitchMode>();

        }


        /// <summary>
        /// Applies defaults for one module and region: fixed scalar values, the power value from
        /// UHFTable, the three per-index lists, a module-dependent TriggerMode, all encoding-scheme
        /// flags, and three switch modes. BatteryBeep, FastSwitchingMode, XPC and the string fields
        /// are not touched and keep their existing values.
        /// </summary>
        public void InitialParameter(int module, string region)
        {
            ReaderBeep = 1;
            BatteryLED = true;
            ModuleTemperature = true;
            WorkMode = 0;

            UHFTable uhftable = UHFTable.getInstance();

            // TxPower depends entirely on the table lookup for this module/region pair; this
            // method adds no fallback of its own.
            TxPower = uhftable.GetDefault(module, region);
            PowerSaving = 24;

            // Each builder clears its list before adding, so calling these again replaces the
            // lists rather than growing them.
            InitialRFLink(module, region);
            InitialQValue(module, region);
            InitialGen2(module, region);

            // The switch has no default branch, so a module number other than 1 to 4 leaves
            // TriggerMode at its previous value (0 on a fresh object).
            switch (module)
            {
                case 1:
                    {
                        TriggerMode = 1;
                        // The third argument makes the comparison case-insensitive, so "jp", "JP"
                        // and "Jp" all match. Only module 1 resets jp_channel.
                        if (string.Compare(region, "jp", true) == 0)
                            jp_channel.Reset();

                    }
                    break;
                case 2:
                case 4:
                    {
                        TriggerMode = 1;
                    }
                    break;
                case 3:
                    TriggerMode = 2;
                    break;
            }

            // Every flag is set to true and none is cleared, so flags set earlier on Scheme are
            // not turned off by this method.
            Scheme.GDTI96 = true;
            Scheme.GSRN96 = true;
            Scheme.GSRNP = true;
            Scheme.USDoD96 = true;
            Scheme.SGTIN96 = true;
            Scheme.SSCC96 = true;
            Scheme.SGLN96 = true;
            Scheme.GRAI96 = true;
            Scheme.GIAI96 = true;
            Scheme.GID96 = true;
            Scheme.SGTIN198 = true;
            Scheme.GRAI170 = true;
            Scheme.GIAI202 = true;
            Scheme.SGLN195 = true;
            Scheme.GDTI113 = true;
            Scheme.ADI = true;
            Scheme.CPI96 = true;
            Scheme.CPI = true;
            Scheme.GDTI174 = true;
            Scheme.SGCN96 = true;

            // These entries are appended without clearing the list first. A second call therefore
            // leaves six entries, each mode appearing twice.
            SwitchModeArrayList.Add(RFIDSwitchMode.UHFRFIDReader);
            SwitchModeArrayList.Add(RFIDSwitchMode.BarcodeReader);
            SwitchModeArrayList.Add(RFIDSwitchMode.UHFRFIDBarcodeReader);
        }
        /// <summary>
        /// Rebuilds RFLinkData from scratch for the given module. Only module 1 looks at the
        /// region; modules 2 to 4 always get the same eight fixed values.
        /// </summary>
        public void InitialRFLink(int module, string region)
        {
            RFLinkData.Clear();

            switch (module)
            {
                case 1:
                    {
                        // The first slot is always 1. Seven more entries follow, making eight. For
                        // region "jp" the result is [1,1,1,1,1,1,1,1]; for any other region, such
                        // as "us", it is [1,3,3,3,3,3,3,3].
                        RFLinkData.Add(1);

                        if (string.Compare(region, "jp", true) == 0)
                        {
                            for (int i = 0; i < 7; i++)
                                RFLinkData.Add(1);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                                RFLinkData.Add(3);
                        }
                    }
                    break;
                // Module 2 differs from module 4 only at index 1 (13 here, 14 there). Module 3
                // uses 11 where both of those use 13 or 18.
                case 2:
                    {
                        RFLinkData.Add(18);
                        RFLinkData.Add(13);
                        RFLinkData.Add(13);
                        RFLinkData.Add(19);
                        RFLinkData.Add(19);
                        RFLinkData.Add(18);
                        RFLinkData.Add(18);
                        RFLinkData.Add(18);
                    }
                    break;
                case 3:
                    {
                        RFLinkData.Add(18);
                        RFLinkData.Add(11);
                        RFLinkData.Add(11);
                        RFLinkData.Add(19);
                        RFLinkData.Add(19);
                        RFLinkData.Add(11);
                        RFLinkData.Add(11);
                        RFLinkData.Add(11);
                    }
                    break;
                case 4:
                    {
                        RFLinkData.Add(18);
                        RFLinkData.Add(14);
                        RFLinkData.Add(13);
                        RFLinkData.Add(19);
                        RFLinkData.Add(19);
                        RFLinkData.Add(18);
                        RFLinkData.Add(18);
                        RFLinkData.Add(18);
                    }
                    break;
            }
        }
        /// <summary>
        /// Rebuilds QValueData with eight RFIDQValue objects for the module. The region parameter
        /// is accepted but not read, and any other module number leaves the list empty.
        /// </summary>
        public void InitialQValue(int module, string region)
        {
            QValueData.Clear();

            switch (module)
            {
                case 1:
                    {
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        // Index 2 is the only module-1 entry whose Max, Min and Value are all 0.
                        // The other seven use the range 0 to 15 with Value 4.
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 0, Min = 0, Value = 0 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                    }
                    break;
                case 2:
                    {
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        // Entries with Dynamic false have Min, Max and Value all equal (9,9,9 and
                        // 1,1,1), so the range does not allow any other value.
                        QValueData.Add(new RFIDQValue() { Dynamic = false, Max = 9, Min = 9, Value = 9 });
                        QValueData.Add(new RFIDQValue() { Dynamic = false, Max = 1, Min = 1, Value = 1 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                    }
                    break;
                case 3:
                    {
                        // Module 3 uses one setting for all eight slots: dynamic, range 1 to 15,
                        // starting Value 8.
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 1, Value = 8 });
                    }
                    break;
                case 4:
                    {
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        // Module 4 index 1 stays dynamic but uses the narrower range 1 to 13 with
                        // Value 9. Module 2 pins the same slot at 9.
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 13, Min = 1, Value = 9 });
                        QValueData.Add(new RFIDQValue() { Dynamic = false, Max = 1, Min = 1, Value = 1 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                        QValueData.Add(new RFIDQValue() { Dynamic = true, Max = 15, Min = 0, Value = 4 });
                    }
                    break;
            }
        }
        /// <summary>
        /// Rebuilds Gen2Data with eight RFIDGen entries for the module. SL_Flag is 1 in every
        /// entry, and the region parameter is not read.
        /// </summary>
        public void InitialGen2(int module, string region)
        {
            Gen2Data.Clear();

            switch (module)
            {
                case 1:
                    {
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                    }
                    break;
                case 2:
                    {
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 2, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                    }
                    break;
                case 3:
                    {
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        // InventoryStatus_Action is 3 only in module 3 at indexes 1 and 4 and in
                        // module 4 at index 1. Every other entry uses 0.
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 3, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 2, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 3, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                    }
                    break;
                case 4:
                    {
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 3, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 2, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 0, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                        Gen2Data.Add(new RFIDGen() { InventoryStatus_Action = 0, Session = 1, SL_Flag = 1 });
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Size starts at 1. Enable and AutoStart keep the bool default of false until they are set.
    /// </summary>
    public class SoftwareTriggerSetting
    {
        public bool Enable { get; set; }
        public int Size { get; set; }
        public bool AutoStart { get; set; }
        public SoftwareTriggerSetting()
        {
            Size = 1;
        }
    }

    //MARK: - ===== Android System =====
    public class SystemDataTime
    {
        public int SyncType { get; set; }
        public string SyncValue { get; set; }
        public bool AutomaticTimeZone { get; set; }
        public string TimeZoneId { get; set; }
        public bool HourFormat { get; set; }
        public string NTPServer { get; set; }
        public int NTPInterval { get; set; }
        public SystemDataTime()
        {
            // Set only in the constructor. InitialParam does not reset it, so a value loaded into
            // this property survives a later InitialParam call.
            NTPInterval = 86400000;
        }
        /// <summary>
        /// Resets sync type, sync value, time zone ID, 24-hour flag and NTP server to fixed values.
        /// The only model-dependent choice is AutomaticTimeZone.
        /// </summary>
        public void InitialParam(DeviceModel model)
        {
            SyncType = 0;
            SyncValue = string.Empty;
			TimeZoneId = "Europe/London";
            HourFormat = false;
            NTPServer = "asia.pool.ntp.org";
            // The three listed models get AutomaticTimeZone false. Every other model, including
            // any added to DeviceModel later, falls to the default branch and gets true.
            switch (model)
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    AutomaticTimeZone = false;
                    break;
                default:
                    AutomaticTimeZone = true;
                    break;
            }
        }
    }
    public class SystemLocation
    {
        public int Mode { get; set; }
    }
    public class SystemSecurity
    {
        public int ScreenLockType { get; set; }
        public string Password { get; set; }
        public string PreviousPassword { get; set; }
        public bool UnknownSource { get; set; }
        /// <summary>
        /// ScreenLockType starts at 1. Password and PreviousPassword stay null until they are set.
        /// </summary>
        public SystemSecurity()
        {
            ScreenLockType = 1;
        }
    }
    public class SystemSound
    {
        public int DefaultAlarmSound { get; set; }
        public int DefaultNotificationSound { get; set; }
        public int PhoneRingtone { get; set; }
        public int StreamAlarm { get; set; }
        public int StreamMusic { get; set; }
        public int StreamRing { get; set; }
        public int StreamCall { get; set; }
        public int StreamNotify { get; set; }
        /// <summary>
        /// The three default sound selections start at 1. All Stream* volumes stay 0 until
        /// InitialParam supplies model-specific values.
        /// </summary>
        public SystemSound()
        {
            DefaultAlarmSound = 1;
            DefaultNotificationSound = 1;
            PhoneRingtone = 1;
        }
        /// <summary>
        /// Assigns the five stream values for the model. -1 is written where a model gets no value
        /// for a stream. Models without a branch keep whatever the properties already held.
        /// </summary>
        public void InitialParam(DeviceModel model, int sdk)
        {
            switch (model)
            {
                case DeviceModel.Device_RS31_C:
                    {
                        StreamAlarm = 8;
                        StreamMusic = 8;
                        StreamRing = 8;
                        StreamNotify = -1;
                        StreamCall = -1;
                    }
                    break;
                case DeviceModel.Device_RK25:
                    {
                        // For this model the SDK level changes only StreamMusic: 5 when sdk is 9,
                        // otherwise 11. For example, sdk 10 gives Alarm 6, Music 11, Ring 5.
                        if (sdk == 9)
                        {
                            StreamAlarm = 6;
                            StreamMusic = 5;
                            StreamRing = 5;
                        }
                        else
                        {
                            StreamAlarm = 6;
                            StreamMusic = 11;
                            StreamRing = 5;
                        }
                        StreamNotify = -1;
                        StreamCall = -1;
                    }
                    break;
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                    {
                        StreamAlarm = 7;
                        StreamMusic = 15;
                        StreamRing = 6;
                        StreamNotify = 5;
                        StreamCall = 3;
                    }
                    break;
                case DeviceModel.Device_RS50:
                    {
                        StreamAlarm = 12;
                        StreamMusic = 8;
                        StreamRing = 12;
                        StreamNotify = -1;
                        StreamCall = -1;
                    }
                    break;
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    {
                        StreamAlarm = 6;
                        StreamMusic = 15;
                        StreamRing = 5;
                        StreamNotify = -1;
                        StreamCall = -1;
                    }
                    break;
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RS35:
                    {
                        StreamAlarm = 6;
                        StreamMusic = 4;
                        StreamRing = 5;
                        StreamNotify = -1;
                        StreamCall = -1;
                    }
                    break;
                case DeviceModel.Device_RK96:
                    {
                        StreamAlarm = 6;
                        StreamMusic = 5;
                        StreamRing = 5;
                        StreamNotify = 5;
                        StreamCall = 3;
                    }
                    break;
                case DeviceModel.Device_9700A:
                    {
                        StreamAlarm = 8;
                        StreamMusic = 15;
                        StreamRing = 8;
                        StreamNotify = -1;
                        StreamCall = -1;
                    }
                    break;
                case DeviceModel.Device_RS20:
                    {
                        StreamAlarm = 13;
                        StreamMusic = 13;
                        StreamRing = -1;
                        StreamNotify = 13;
                        StreamCall = -1;
                    }
                    break;
                // These models and the default branch write nothing. After construction their
                // stream values therefore remain 0, not -1.
                case DeviceModel.Device_Qbit:
                case DeviceModel.Device_Qbit2:
                case DeviceModel.Device_Qbit21:
                case DeviceModel.Device_Qbit21j:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Replaces a StreamCall (and on some models a StreamNotify) of exactly 0 with a model
        /// value. Any other value, including -1, is left as is. Models not listed here are never
        /// changed.
        /// </summary>
        public void CheckParam(DeviceModel model, String ver)
        {
            switch (model)
            {
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    {
                        if (StreamCall == 0)
                        {
                            StreamCall = 3;
                        }
                    }
                    break;
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                    {
                        if (StreamCall == 0)
                        {
                            StreamCall = 3;
                        }
                        // This overload of string.Compare is case-sensitive and culture-aware, and
                        // needs the whole string to match. Only "14.0" triggers the StreamNotify
                        // check; "14" or "14.0.1" does not.
                        if (string.Compare(ver, "14.0") == 0)
                        {
                            if (StreamNotify == 0)
                            {
                                StreamNotify = 5;
                            }
                        }
                    }
                    break;
            }
        }
    }
    public class SystemNotification
    {
        public int Lock { get; set; }
        /// <summary>
        /// Sets Lock to 0 or 1 from the model and, for two models, the SDK level. Every path
        /// through the switch assigns Lock, so any earlier value is always overwritten.
        /// </summary>
        public void InitialParam(DeviceModel model, int sdk)
        {
            switch (model)
            {
                case DeviceModel.Device_RS30:
                case DeviceModel.Device_RS31_C:
                case DeviceModel.Device_RS50:
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    {
                        Lock = 1;
                    }
                    break;
                case DeviceModel.Device_RK25:
                    {
                        // RK25 and RS51 use the same rule: sdk 11 gives 0, any other SDK level
                        // (for example 10 or 12) gives 1.
                        if (sdk == 11)
                            Lock = 0;
                        else
                            Lock = 1;
                    }
                    break;
                case DeviceModel.Device_RS51:
                    {
                        if (sdk == 11)
                            Lock = 0;
                        else
                            Lock = 1;
                    }
                    break;
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    {
                        Lock = 1;
                    }
                    break;
                // Models not named above get 0, the same result as sdk 11 on the two SDK-dependent
                // models.
                default:
                    {
                        Lock = 0;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Groups the Android system settings so one object can hold display, time, location, security,
    /// sound and notification parts plus locale and keyboard flags.
    /// </summary>
    public class SystemSetting
    {
        public SystemDisplay Display { get; set; }
        public SystemDataTime DataTimeSetting { get; set; }
        public SystemLocation Location { get; set; }
        public SystemSecurity Security { get; set; }
        public SystemSound Sound { get; set; }
        public SystemNotification Notification { get; set; }

        public String LocaleID { get; set; }
        public bool SpellCheckerEnable { get; set; }
        public bool VirtualKeyboardEnable { get; set; }
        public bool BatteryProtection { get; set; }
        public bool BatteryPercentage { get; set; }
        public bool QuicklyOpenCamera { get; set; }
        /// <summary>
        /// Builds each part and, where it has one, calls its InitialParam right away, so every part
        /// is populated once construction finishes. Location and Security only get their
        /// constructor defaults. BatteryPercentage and QuicklyOpenCamera stay false.
        /// </summary>
        public SystemSetting(DeviceModel model, int sdk)
        {
            Display = new SystemDisplay();
            Display.InitialParam(model);
            DataTimeSetting = new SystemDataTime();
            DataTimeSetting.InitialParam(model);
            Location = new SystemLocation();
            Security = new SystemSecurity();
            Sound = new SystemSound();
            Sound.InitialParam(model, sdk);
            Notification = new SystemNotification();
            Notification.InitialParam(model, sdk);

            SpellCheckerEnable = true;
            BatteryProtection = true;
            VirtualKeyboardEnable = false;
            // RS20 gets the hyphen form of the locale ID and every other model gets the underscore
            // form. Code that reads LocaleID must accept both separators.
            if (model == DeviceModel.Device_RS20)
                LocaleID = "en-US";
            else
                LocaleID = "en_US";
        }
    }
    //MARK: - ===== Android Key =====
    public class AndroidKey : PropertyChangedBase
    {
        private bool _Generator;
        /// <summary>
        /// Writes go through the base class's SetProperty with the property name passed as a
        /// string. If this property is renamed, the literal must be updated to match.
        /// </summary>
        public bool Generator
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value, "Generator"); }
        }
        /// <summary>
        /// A plain auto-property, unlike Generator and enabled, so changing code or name does not
        /// go through SetProperty.
        /// </summary>
        public string code { get; set; }
        private bool _enabled;
        /// <summary>
        /// Also routed through SetProperty with a string name, so the same renaming rule as
        /// Generator applies.
        /// </summary>
        public bool enabled
        {
            get { return _enabled; }
            set { SetProperty(ref _enabled, value, "enabled"); }
        }
        /// <summary>
        /// Newtonsoft's StringEnumConverter writes this enum as its member name instead of its
        /// number, and reads that name back. Renaming a KeyImageId member therefore changes the
        /// JSON it expects.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public KeyImageId imageId { get; set; }
        public string name { get; set; }
        public string wakeup { get; set; }
        /// <summary>
        /// Keys start enabled. The assignment goes through the enabled setter, so it uses
        /// SetProperty like any later change.
        /// </summary>
        public AndroidKey()
        {
            enabled = true;
        }
        /// <summary>
        /// Returns a new AndroidKey with all six properties copied. The object initializer runs
        /// after the constructor, so the copied enabled value replaces the constructor's true; a
        /// disabled key clones as disabled.
        /// </summary>
        public AndroidKey Clone()
        {
            return new AndroidKey()
            {
                Generator = Generator,
                name = name,
                code = code,
                wakeup = wakeup,
                imageId = imageId,
                enabled = enabled
            };
        }
    }
}
