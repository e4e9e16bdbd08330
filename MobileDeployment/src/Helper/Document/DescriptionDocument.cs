/*
 * Keeps two Description snapshots. SysDescribe is the project description that Open loads, the
 * setters edit and Save writes. SyncDescribe is loaded by OpenCache, dropped by CloseCache, and
 * read only through Remote_ keys or a non-zero index. Open normalizes what it reads: it recomputes
 * the client version from the device name, cuts firmware to one Reader and one UHF entry, defaults
 * RFID module and country, consumes and removes an Option block, and lets OS or partition updates
 * switch Discrete on. Most getters return empty, zero or false when their snapshot is null.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MobileDeployment.Helper.Document
{
    public class DescriptionDocument : Document
    {
        /// <summary>
        /// Project description; replaced wholesale by InitialModule and Open, and left null when
        /// Open finds nothing.
        /// </summary>
        private Description SysDescribe;
        /// <summary>
        /// Description loaded by OpenCache; null until then, after a failed load, or after
        /// CloseCache.
        /// </summary>
        private Description SyncDescribe;
        public override void InitialModule()
        {
            SysDescribe = null;
            SysDescribe = new Description();
            SysDescribe.IdentifyVersion = 1;
            // Rebuilds the firmware list only when the new Description already carries one,
            // leaving a blank Reader entry at index 0 and a blank UHF entry at index 1, the
            // positions the RFID firmware accessors read.
            if (SysDescribe.Firmware != null)
            {
                SysDescribe.Firmware.Clear();

                FirmwareInfo firmwareInfo1 = new FirmwareInfo();
                firmwareInfo1.Type = "Reader";
                SysDescribe.Firmware.Add(firmwareInfo1);

                FirmwareInfo firmwareInfo2 = new FirmwareInfo();
                firmwareInfo2.Type = "UHF";
                SysDescribe.Firmware.Add(firmwareInfo2);
            }
        }



        public override MDSErr Open(string path)
        {
            SysDescribe = null;
            SysDescribe = (Description)JSONSerializerHelper.OnlyDeserialize(typeof(Description), path);

            // A failed load does not fall back to InitialModule here, so SysDescribe stays null
            // and the null-guarded accessors return their defaults.
            if (SysDescribe == null)
            {
                return MDSErr.DESCRIPTION_NOT_FOUND;
            }

            // Overwrites any stored client version with the fixed value for this device name.
            SysDescribe.ClientVersion = SetClientInfo(SysDescribe.DeviceName);

            // Must run before any Firmware[1] access, because it guarantees exactly two entries,
            // Reader then UHF.
            NormalizeFirmware(SysDescribe);

            // RFID enabled without a module name defaults to R2000; an empty country defaults to
            // US whether or not RFID is enabled.
            if (SysDescribe.IsExistRFID && string.IsNullOrEmpty(SysDescribe.RFIDModule))
            {
                SysDescribe.RFIDModule = "R2000";
            }
            if (string.IsNullOrEmpty(SysDescribe.RFIDCountryCode))
            {
                SysDescribe.RFIDCountryCode = "US";
            }

            // An Option block is applied once. Its Identifier, decrypted first when Encrypt is
            // set, goes to the ADCSQL instance's UpdatePassword. Option is then nulled and the
            // file rewritten, so the next Open skips this block.
            if (SysDescribe.Option != null)
            {
                if (!string.IsNullOrEmpty(SysDescribe.Option.Identifier))
                {
                    string pw;
                    if (SysDescribe.Option.Encrypt)
                        pw = UtilityHelp.DecryptStringFromBytes_Aes(SysDescribe.Option.Identifier);
                    else
                        pw = SysDescribe.Option.Identifier;

                    Setting.ADCSQL.getInstance().UpdatePassword(pw);
                }
                SysDescribe.Option = null;
                JSONSerializerHelper.OnlySerialize(SysDescribe, path);
            }

            // Discrete is only raised here, never cleared. For example, UpdateOS true with
            // Discrete false yields Discrete true, and the same holds for UpdatePartition.
            if (!SysDescribe.Discrete)
            {
                if (SysDescribe.UpdatePartition)
                {
                    SysDescribe.Discrete = true;
                }
                if (SysDescribe.UpdateOS)
                {
                    SysDescribe.Discrete = true;
                }
            }

            Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
            return MDSErr.NONE;
        }

        /// <summary>
        /// The encryped flag is not consulted. The description is always written as plain JSON,
        /// stamped with the running program version, with an IdentifyVersion of 0 raised to 1.
        /// </summary>
        public override MDSErr Save(string path, bool encryped)
        {
            SysDescribe.ADC_Version = App.GetProgramVersion();
            if (SysDescribe.IdentifyVersion == 0)
                SysDescribe.IdentifyVersion = 1;
            return JSONSerializerHelper.OnlySerialize(SysDescribe, path);
        }

        public override MDSErr OpenCache(string path)
        {
            // The cached description is stored as read, without Open's normalization, so its
            // ClientVersion, RFID and firmware fields are whatever the file holds.
            SyncDescribe = (Description)JSONSerializerHelper.OnlyDeserialize(typeof(Description), path);

            if (SyncDescribe == null)
            {
                return MDSErr.FILE_NOT_EXIST;
            }

            return MDSErr.NONE;
        }
        /// <summary>
        /// Keeps the last non-null Reader entry and the last non-null UHF entry, creating blank
        /// ones when absent, and drops everything else. For example, [UHF a, Reader b, UHF c, null]
        /// becomes [Reader b, UHF c], and a null list becomes two blank entries.
        /// </summary>
        private static void NormalizeFirmware(Description description)
        {
            var firmwares = description.Firmware ?? new List<FirmwareInfo>();

            var reader = firmwares.LastOrDefault(x => x != null && x.Type == "Reader") ?? new FirmwareInfo { Type = "Reader" };
            var rfid = firmwares.LastOrDefault(x => x != null && x.Type == "UHF") ?? new FirmwareInfo { Type = "UHF" };

            description.Firmware = new List<FirmwareInfo> { reader, rfid };
        }

        public override void CloseCache()
        {
            SyncDescribe = null;
        }

        public Description GetData()
        {
            return SysDescribe;
        }

        /// <summary>
        /// Maps a device name to a fixed client version string: RS20 yields 2.2.27, and any name
        /// not listed, including null, falls to the default.
        /// </summary>
        private string SetClientInfo(string name)
        {
            switch (name)
            {
                case "RS20":
                    return "2.2.27";
                case "RK96":
                    return "1.4.10";
                default:
                    return "1.3.56";
            }
        }

        /// <summary>
        /// Copies project identity from a Transition onto the loaded description. It does nothing
        /// before a description exists and dereferences data.Common, so that must be non-null.
        /// </summary>
        public void SetParameter(Inner.Transition data)
        {
            if (SysDescribe == null)
                return;

            SysDescribe.ProjectName = data.ProjectName;
            SysDescribe.DeviceName = data.DeviceName;
            SysDescribe.DeviceVer = data.DeviceVer;
            SysDescribe.ReaderID = data.Common.ReaderID;
            SysDescribe.KeypadType = data.KeypadType;
            SysDescribe.KeypadMapping = data.Common.KeypadMapping;
            SysDescribe.IsExistColdChain = data.ColdChain;
            SysDescribe.ClientVersion = SetClientInfo(data.DeviceName);
            // No UHF module means RFID off, an empty module name and the country reset to US;
            // otherwise module and country come from data, even when that country is empty.
            if (string.IsNullOrEmpty(data.UHFModule))
            {
                SysDescribe.IsExistRFID = false;
                SysDescribe.RFIDModule = string.Empty;
                SysDescribe.RFIDCountryCode = "US";
            }
            else
            {
                SysDescribe.IsExistRFID = true;
                SysDescribe.RFIDModule = data.UHFModule;
                SysDescribe.RFIDCountryCode = data.UHFCountryCode;
            }
        }

        public int GetIdentifyVer()
        {
            return SysDescribe.IdentifyVersion;
        }
        
        /// <summary>
        /// Returns the live list, so caller edits change what Save writes. Like GetIdentifyVer
        /// above, it reads SysDescribe unguarded and expects InitialModule or a successful Open
        /// first.
        /// </summary>
        public List<FirmwareInfo> GetFirmwareList()
        {
            return SysDescribe.Firmware;
        }

        /// <summary>
        /// Index 0 reads the project description and any other index reads the cached one. A null
        /// project description yields false even for the cached index.
        /// </summary>
        public bool GetUHF(int index)
        {
            if(SysDescribe == null)
            {
                return false;
            }
            if(index == 0)
            {
                return SysDescribe.IsExistRFID;
            }
            else
            {
                if (SyncDescribe == null)
                    return false;
                return SyncDescribe.IsExistRFID;
            }
        }

        /// <summary>
        /// Same index rule as GetUHF, applied to the cold-chain flag.
        /// </summary>
        public bool GetColdChain(int index)
        {
            if (SysDescribe == null)
            {
                return false;
            }
            if (index == 0)
            {
                return SysDescribe.IsExistColdChain;
            }
            else
            {
                if (SyncDescribe == null)
                    return false;
                return SyncDescribe.IsExistColdChain;
            }
        }

        public void SetColdChain(bool flag)
        {
            if (SysDescribe == null)
                return;
            SysDescribe.IsExistColdChain = flag;
        }

        public void SetReboot(bool enable)
        {
            if (SysDescribe == null)
                return;
            SysDescribe.Reboot = enable;
        }

        public bool GetReboot()
        {
            if (SysDescribe == null)
                return false;
            return SysDescribe.Reboot;
        }
        
        /// <summary>
        /// Project_ keys read SysDescribe and Remote_ keys read SyncDescribe; a missing snapshot or
        /// an unhandled key yields an empty string.
        /// </summary>
        public string GetInfo(DescriptionContent content)
        {
            switch (content)
            {
                case DescriptionContent.Project_Name:
                    if (SysDescribe == null)
                        return String.Empty;
                    return SysDescribe.ProjectName;
                case DescriptionContent.Project_Device_Name:
                    if (SysDescribe == null)
                        return String.Empty;
                    return SysDescribe.DeviceName;
                case DescriptionContent.Project_Client_Version:
                    if (SysDescribe == null)
                        return String.Empty;
                    return SysDescribe.ClientVersion;
                case DescriptionContent.Project_Android_Version:
                    if (SysDescribe == null)
                        return String.Empty;
                    return SysDescribe.DeviceVer;
                case DescriptionContent.Project_RFID_Country:
                    if (SysDescribe == null)
                        return String.Empty;
                    return SysDescribe.RFIDCountryCode;
                case DescriptionContent.Project_RFID_Module:
                    if (SysDescribe == null)
                        return String.Empty;
                    return SysDescribe.RFIDModule;
                case DescriptionContent.Remote_Device_Name:
                    if (SyncDescribe == null)
                        return String.Empty;
                    return SyncDescribe.DeviceName;
                case DescriptionContent.Remote_Client_Version:
                    if (SyncDescribe == null)
                        return String.Empty;
                    return SyncDescribe.ClientVersion;
                case DescriptionContent.Remote_Android_Version:
                    if (SyncDescribe == null)
                        return String.Empty;
                    return SyncDescribe.DeviceVer;
                case DescriptionContent.Remote_RFID_Country:
                    if (SyncDescribe == null)
                        return String.Empty;
                    return SyncDescribe.RFIDCountryCode;
                case DescriptionContent.Remote_RFID_Module:
                    if (SyncDescribe == null)
                        return String.Empty;
                    return SyncDescribe.RFIDModule;
            }
            return String.Empty;
        }

        /// <summary>
        /// Only the project description is writable. Keys outside the five handled here, including
        /// every Remote_ key and the client version, are ignored. Each change is logged as old
        /// -&gt; new.
        /// </summary>
        public void SetInfo(DescriptionContent content, String value)
        {
            if (SysDescribe == null)
                return;

            switch (content)
            {
                case DescriptionContent.Project_Name:
                    Log.Information($"[ProjectName] {SysDescribe.ProjectName} -> {value}");
                    SysDescribe.ProjectName = value;
                    break;
                case DescriptionContent.Project_Device_Name:
                    Log.Information($"[DeviceName] {SysDescribe.DeviceName} -> {value}");
                    SysDescribe.DeviceName = value;
                    break;
                case DescriptionContent.Project_Android_Version:
                    Log.Information($"[DeviceVer] {SysDescribe.DeviceVer} -> {value}");
                    SysDescribe.DeviceVer = value;
                    break;
                case DescriptionContent.Project_RFID_Country:
                    Log.Information($"[RFIDCountryCode] {SysDescribe.RFIDCountryCode} -> {value}");
                    SysDescribe.RFIDCountryCode = value;
                    break;
                case DescriptionContent.Project_RFID_Module:
                    Log.Information($"[RFIDModule] {SysDescribe.RFIDModule} -> {value}");
                    // The module name also drives IsExistRFID: null or empty turns RFID off and
                    // stores an empty name, anything else turns it on.
                    if (string.IsNullOrEmpty(value))
                    {
                        SysDescribe.IsExistRFID = false;
                        SysDescribe.RFIDModule = string.Empty;
                    }
                    else
                    {
                        SysDescribe.IsExistRFID = true;
                        SysDescribe.RFIDModule = value;
                    }
                    break;
            }
        }

        public int GetIdentify(DescriptionContent content)
        {
            switch (content)
            {
                case DescriptionContent.Project_Reader_ID:
                    if (SysDescribe == null)
                        return 0;
                    return SysDescribe.ReaderID;
                case DescriptionContent.Project_Keypad_ID:
                    if (SysDescribe == null)
                        return 0;
                    return SysDescribe.KeypadType;
                case DescriptionContent.Project_KeyMapping_ID:
                    if (SysDescribe == null)
                        return 0;
                    return SysDescribe.KeypadMapping;
                // Index 1 is the UHF entry once NormalizeFirmware or InitialModule has shaped the
                // list.
                case DescriptionContent.Project_RFID_Firmware:
                    if (SysDescribe == null)
                        return 0;
                    return SysDescribe.Firmware[1].OriginVersion;
                case DescriptionContent.Remote_Reader_ID:
                    if (SyncDescribe == null)
                        return 0;
                    return SyncDescribe.ReaderID;
                case DescriptionContent.Remote_Keypad_ID:
                    if (SyncDescribe == null)
                        return 0;
                    return SyncDescribe.KeypadType;
            }
            return 0;
        }

        public void SetIdentify(DescriptionContent content, int value)
        {
            if (SysDescribe == null)
                return;

            switch (content)
            {
                case DescriptionContent.Project_Reader_ID:
                    Log.Information($"[ReaderID] {SysDescribe.ReaderID} -> {value}");
                    SysDescribe.ReaderID = value;
                    break;
                case DescriptionContent.Project_Keypad_ID:
                    Log.Information($"[KeypadType] {SysDescribe.KeypadType} -> {value}");
                    SysDescribe.KeypadType = value;
                    break;
                case DescriptionContent.Project_KeyMapping_ID:
                    Log.Information($"[KeypadMapping] {SysDescribe.KeypadMapping} -> {value}");
                    SysDescribe.KeypadMapping = value;
                    break;
                case DescriptionContent.Project_RFID_Firmware:
                    // Writes the UHF entry's OriginVersion, and is skipped when there is no
                    // firmware list.
                    if (SysDescribe.Firmware != null)
                    {
                        Log.Information($"[RFID Firmware] {SysDescribe.Firmware[1].OriginVersion} -> {value}");
                        SysDescribe.Firmware[1].OriginVersion = value;
                    }
                    break;
            }
        }
    }
}
