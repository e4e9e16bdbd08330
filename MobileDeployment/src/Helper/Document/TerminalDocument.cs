/*
 * Holds the terminal settings document and two side collections built from it: SSH keys indexed by
 * name, and a list of ADCScript key entries. Open reads the settings file, encrypted or plain, and
 * fills SSHBase from Common.Ssh_Keys. It fills EntityBase either by migrating pre-2.0 settings
 * through ReplaceParameters or from an Entity.json beside the file or the ADCSQL key list. Save
 * folds SSHBase back into the settings, pushes EntityBase to ADCSQL, deletes Entity.json and
 * writes the settings JSON. OpenCache loads a second settings object for sync, and BackupSSH,
 * RestoreSSH and ReleaseBackupSSH let callers roll back SSH edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using Newtonsoft.Json;
using Serilog;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Setting;

namespace MobileDeployment.Helper.Document
{
    public class TerminalDocument : Document
    {
        /// <summary>
        /// Working settings that GetData returns and Save writes; Open and InitialModule replace
        /// it.
        /// </summary>
        private TESettingV2 SysTerminal;
        /// <summary>
        /// Settings loaded by OpenCache for sync; CloseCache clears it and Save never writes it.
        /// </summary>
        private TESettingV2 SyncTerminal;
        /// <summary>
        /// SSH keys keyed by KeyElem.Name. Save turns its values back into Common.Ssh_Keys, so
        /// edits made through GetSSHData are what get saved.
        /// </summary>
        private Dictionary<string, KeyElem> SSHBase = new Dictionary<string, KeyElem>();
        /// <summary>
        /// Key entries that Save pushes to the database. Open and InitialModule clear it, while
        /// OpenCache may add to it without clearing it.
        /// </summary>
        private ADCScriptList EntityBase = new ADCScriptList();
        /// <summary>
        /// Snapshot of SSHBase values taken by BackupSSH; null means no snapshot is held.
        /// </summary>
        private KeyElem[] SSHBackup;
        /// <summary>
        /// Appended to the settings file's directory by string concatenation, hence the leading
        /// backslash: for "X\file.json" the entity file is "X\TE\Entity.json".
        /// </summary>
        private const string EntityFilename = @"\TE\Entity.json";
        private ADCCommon _Common;

        /// <summary>
        /// Write-only. It must be set before InitialModule runs, because InitialModule reads its
        /// KeypadMapping and SDKLevel and every failed Open calls InitialModule.
        /// </summary>
        public ADCCommon Common
        {
            set { _Common = value; }
        }

        /// <summary>
        /// Resets to a default document: one selected TE_setting whose key mapping comes from
        /// Common, no SSH keys and no entities.
        /// </summary>
        public override void InitialModule()
        {
            // UI Settings
            SysTerminal = null;
            SysTerminal = new TESettingV2();

            // Custom Settings
            TE_setting dataList = new TE_setting();
            dataList.isSelected = true;
            dataList.LoadKeyMapping(_Common.KeypadMapping, _Common.SDKLevel);

            SysTerminal.SETTINGS.Add(dataList);

            // Terminal.json
            SSHBase.Clear();

            // Entity.json
            EntityBase.Collect.Clear();
        }

        /// <summary>
        /// Returns FILE_NOT_EXIST after resetting to defaults when the file cannot be read as
        /// settings. Otherwise it returns NONE, wherever the entity data came from.
        /// </summary>
        public override MDSErr Open(string path)
        {
            SysTerminal = null;

            // Decryption
            string jsonString = JSONSerializerHelper.DecryptAndDeserialize(path);

            // Check original or not
            if (String.IsNullOrEmpty(jsonString))
            {
                // DecryptAndDeserialize produced nothing, so the same file is read again as plain
                // JSON.
                SysTerminal = (TESettingV2)JSONSerializerHelper.OnlyDeserialize(typeof(TESettingV2), path);

                if (SysTerminal == null)
                {
                    // A failed read leaves the document in its default state rather than null, so
                    // GetData still returns an object.
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }
            else
            {
                SysTerminal = JsonConvert.DeserializeObject<TESettingV2>(jsonString);

                if (SysTerminal == null)
                {
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }

            // Terminal.json
            SSHBase.Clear();

            // SSH keys are indexed by Name; as in OpenCache, when a name repeats the first key is
            // kept.
            if (SysTerminal.Common != null)
            {
                if (SysTerminal.Common.Ssh_Keys != null)
                {
                    foreach (KeyElem temp in SysTerminal.Common.Ssh_Keys)
                    {
                        if (!SSHBase.ContainsKey(temp.Name))
                        {
                            SSHBase.Add(temp.Name, temp);
                        }
                    }
                }
            }

            // Entity.json
            EntityBase.Collect.Clear();
            // ReplaceParameters returns true only when it migrated pre-2.0 settings. In that case
            // EntityBase, cleared just above, holds only the migrated entries, and neither
            // Entity.json nor the database is read.
            if (!ReplaceParameters(ref SysTerminal))
            {
                string DBPath = System.IO.Path.GetDirectoryName(path) + EntityFilename;

                if (System.IO.File.Exists(DBPath))
                {
                    // An Entity.json that exists but cannot be read gives an empty list; the
                    // database is not used as a fallback.
                    EntityBase = (ADCScriptList)JSONSerializerHelper.OnlyDeserialize(typeof(ADCScriptList), DBPath);
                    if (EntityBase == null) EntityBase = new ADCScriptList();
                }
                else
                {
                    if (EntityBase != null)
                    {
                        EntityBase.Collect.Clear();
                    }

                    // DB to json
                    List<ADCScript> entitys = ADCSQL.getInstance().GetKeyList();

                    // The database key list is used only when Entity.json is absent, and a null
                    // result leaves EntityBase empty.
                    if (entitys != null)
                    {
                        foreach (ADCScript entity in entitys)
                        {
                            EntityBase.Collect.Add(entity);
                        }
                    }
                }
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// Works in three ordered steps: SSH keys into the settings, entities into the database,
        /// then the settings file. If the last step fails it returns TE_SETTING_SAVE_FAIL, but by
        /// then the database has already been updated and Entity.json deleted.
        /// </summary>
        public override MDSErr Save(string path, bool encryped)
        {
            try
            {
                // Rebuilds Ssh_Keys from SSHBase so that additions and removals made through
                // GetSSHData take effect. A null Common throws here and is reported as
                // TE_SETTING_SAVE_FAIL before anything else is written.
                SysTerminal.Common.Ssh_Keys = null;
                SysTerminal.Common.Ssh_Keys = SSHBase.Select(z => z.Value).ToArray();
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex, "Save");

                return MDSErr.TE_SETTING_SAVE_FAIL;
            }

            // Entity.json
            if (EntityBase != null)
            {
                // json to db
                ADCSQL.getInstance().UpdateKeyList(EntityBase.Collect);

                // delete json
                string DBPath = System.IO.Path.GetDirectoryName(path) + EntityFilename;
                // Deleting the file after the database update means the next Open that does no
                // migration loads its entities from the database.
                if (System.IO.File.Exists(DBPath))
                {
                    System.IO.File.Delete(DBPath);
                }
            }

            try
            {
                // Stamps the save time and author into Common before serializing, so both are part
                // of the written file.
                SysTerminal.Common.UpdatedDate = System.DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss");
                SysTerminal.Common.UpdatedBy = "ADC";

                // The listed names are the TE_setting values that ReplaceParameters copies into
                // Protect and EntityBase. They are handed to the JsonHiddenProperties resolver
                // through aryHidden.
                string terminalsstring = JsonConvert.SerializeObject(SysTerminal, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                {
                    ContractResolver = new JsonHiddenProperties
                    {
                        aryHidden = new String[] { "protectorPassword", "isProtectSettings", "isProtectExitFullScreen", "isProtectExit", "isProtectScreenOrientation", "isEnableProtect", "VTVolumeUpEsc" }
                    }
                });

                // StreamWriter(path) creates or overwrites the file, and the using block flushes
                // and closes it before NONE is returned.
                using (StreamWriter sw = new StreamWriter(path))
                {
                    sw.WriteLine(terminalsstring);
                }

                return MDSErr.NONE;
            }
            catch (Exception ex)
            {

                LoggerManager.Print(ex, "Save");

                return MDSErr.TE_SETTING_SAVE_FAIL;
            }
        }

        /// <summary>
        /// Loads the sync settings into SyncTerminal without touching SysTerminal. It does replace
        /// SSHBase with the cached keys and, for pre-2.0 cache files, appends migrated entries to
        /// EntityBase without clearing it. On a failed read it returns FILE_NOT_EXIST with
        /// SyncTerminal null and SSHBase and EntityBase untouched, and it does not reset to
        /// defaults.
        /// </summary>
        public override MDSErr OpenCache(string path)
        {
            // Decryption
            string jsonString = JSONSerializerHelper.DecryptAndDeserialize(path);

            // Check original or not
            if (String.IsNullOrEmpty(jsonString))
            {
                SyncTerminal = (TESettingV2)JSONSerializerHelper.OnlyDeserialize(typeof(TESettingV2), path);

                if (SyncTerminal == null)
                {
                    return MDSErr.FILE_NOT_EXIST;
                }
            }
            else
            {
                SyncTerminal = JsonConvert.DeserializeObject<TESettingV2>(jsonString);

                if (SyncTerminal == null)
                {
                    return MDSErr.FILE_NOT_EXIST;
                }
            }

            // Terminal.json
            SSHBase.Clear();

            if (SyncTerminal.Common != null)
            {
                if (SyncTerminal.Common.Ssh_Keys != null)
                {
                    foreach (KeyElem temp in SyncTerminal.Common.Ssh_Keys)
                    {
                        KeyElem item;

                        // TryGetValue gives the same first-wins rule as the ContainsKey check in
                        // Open; item itself is not used.
                        if (!SSHBase.TryGetValue(temp.Name, out item))
                        {
                            SSHBase.Add(temp.Name, temp);
                        }
                    }
                }
            }

            // Entity.json
            ReplaceParameters(ref SyncTerminal);

            return MDSErr.NONE;
        }

        /// <summary>
        /// Migrates a settings object to version "2.0" in place and reports whether it did so.
        /// Common and its SettingVersion must be non-null, or the version check throws.
        /// </summary>
        private bool ReplaceParameters(ref TESettingV2 current)
        {
            string value;
            bool insert;

            // Migration happens only once: the version is set to "2.0" straight away, so a later
            // call on the same object returns false.
            if (!current.Common.SettingVersion.Equals("2.0"))
            {
                current.Common.SettingVersion = "2.0";

                // protect.password
                current.Protect.Enable = current.SETTINGS[0].isEnableProtect;
                // Protect takes all its flags and the password from SETTINGS[0] alone. The other
                // settings' protect values are dropped, and an empty SETTINGS throws here.
                current.Protect.ExitApp = current.SETTINGS[0].isProtectExit;
                current.Protect.FullScreen = current.SETTINGS[0].isProtectExitFullScreen;
                current.Protect.ScreenOrientation = current.SETTINGS[0].isProtectScreenOrientation;
                current.Protect.Settings = current.SETTINGS[0].isProtectSettings;
                value = current.SETTINGS[0].protectorPassword;
                // A non-empty password is stored AES-encrypted through UtilityHelp; a null or
                // empty one becomes an empty string.
                if (!String.IsNullOrEmpty(value))
                {
                    current.Protect.Password = UtilityHelp.EncryptStringToBytes_Aes(value);
                }
                else
                {
                    current.Protect.Password = String.Empty;
                }

                // shortcut
                if (current.Common.Shortcut != null)
                {
                    // Walks the array from the last record back to the first, so entries reach
                    // EntityBase in reverse order of the shortcuts.
                    for (int i = current.Common.Shortcut.Length - 1; i >= 0; i--)
                    {
                        TEShortcutRecord record = current.Common.Shortcut[i];

                        // Only P1, P2, Volume_Up and Volume_Down records are converted, to HexCode
                        // "539", "540", "24" and "25" with Category 1; other keys are lost when
                        // the array is cleared below. Example: a Shortcut_P1 record with
                        // command_exit becomes HexCode "539", NewValue "exit", Remark "P1".
                        switch (record.Key)
                        {
                            case TEShortcutKey.Shortcut_P1:
                                value = CommandToString(record.Command);
                                // A command that CommandToString does not name yields an empty
                                // string, and no entry is added.
                                if (!String.IsNullOrEmpty(value))
                                {
                                    ADCScript p1 = new ADCScript();

                                    p1.HexCode = "539";
                                    p1.NewValue = value;
                                    p1.Remark = "P1";
                                    p1.Category = 1;
                                    EntityBase.Collect.Add(p1);
                                }
                                break;
                            case TEShortcutKey.Shortcut_P2:
                                value = CommandToString(record.Command);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    ADCScript p2 = new ADCScript();

                                    p2.HexCode = "540";
                                    p2.NewValue = value;
                                    p2.Remark = "P2";
                                    p2.Category = 1;
                                    EntityBase.Collect.Add(p2);
                                }
                                break;
                            case TEShortcutKey.Shortcut_Volume_Up:
                                value = CommandToString(record.Command);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    ADCScript volume_up = new ADCScript();

                                    volume_up.HexCode = "24";
                                    volume_up.NewValue = value;
                                    volume_up.Remark = "VOLUME UP";
                                    volume_up.Category = 1;
                                    EntityBase.Collect.Add(volume_up);
                                }
                                break;
                            case TEShortcutKey.Shortcut_Volume_Down:
                                value = CommandToString(record.Command);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    ADCScript volume_down = new ADCScript();

                                    volume_down.HexCode = "25";
                                    volume_down.NewValue = value;
                                    volume_down.Remark = "VOLUME DOWN";
                                    volume_down.Category = 1;
                                    EntityBase.Collect.Add(volume_down);
                                }
                                break;
                        }
                    }

                    // After this the shortcuts exist only as EntityBase entries.
                    current.Common.Shortcut = null;
                }

                // VTVolumeUpEsc
                insert = false;
                // A VTVolumeUpEsc flag in any one setting is enough, and only a single entry is
                // added however many settings set it.
                foreach (TE_setting tempTE in current.SETTINGS)
                {
                    if (tempTE.VTVolumeUpEsc == true)
                    {
                        insert = true;
                        break;
                    }
                }

                if (insert)
                {
                    ADCScript volume_up_esc = new ADCScript();

                    volume_up_esc.HexCode = "24";
                    volume_up_esc.NewValue = "hex:0x1B";
                    volume_up_esc.Category = 0;
                    volume_up_esc.Remark = "VOLUME UP";
                    // If an entry with HexCode "24" and Event 0 already exists, this entry gets
                    // Event 1 so the two differ by Event.
                    if (this.CheckDuplicates("24", 0)) volume_up_esc.Event = 1;

                    EntityBase.Collect.Add(volume_up_esc);
                }

                // The VT100/102 list and then the VT220 list of every setting are converted in
                // order, and for each key code the first mapping wins.
                for (int index = 0; index < current.SETTINGS.Count; index++)
                {
                    // VT100_102
                    if (current.SETTINGS[index].VT100_102ServerConfig != null)
                    {
                        foreach (VTElemServerConfig server in current.SETTINGS[index].VT100_102ServerConfig)
                        {
                            if (server == null) continue;

                            // Example: VTFunKeyVal 13 maps to Keycode 601 and Display "F13",
                            // giving HexCode "601" and Remark "F13"; a server command "AB" becomes
                            // NewValue "0x41,0x42".
                            ServerKeyInfo temp = ConvertToHexCode(server.VTFunKeyVal);

                            // Unmapped values keep the default Keycode of -1 and fail this test,
                            // while every mapped code is above 1.
                            if (temp.Keycode > 1)
                            {
                                // Skips a key whose code already has an entry with Event 0,
                                // whether that entry came from a shortcut, an earlier setting or
                                // an earlier list.
                                if (!this.CheckDuplicates(Convert.ToString(temp.Keycode), 0))
                                {
                                    ADCScript entity = new ADCScript();

                                    entity.HexCode = Convert.ToString(temp.Keycode);
                                    entity.NewValue = ConvertToNewValue(server.VTServerCommand);
                                    entity.Category = 0;
                                    entity.Remark = temp.Display;

                                    EntityBase.Collect.Add(entity);
                                }
                            }
                        }
                    }

                    // VT220
                    if (current.SETTINGS[index].VT220ServerConfig != null)
                    {
                        foreach (VTElemServerConfig server in current.SETTINGS[index].VT220ServerConfig)
                        {
                            if (server == null) continue;

                            // Uses the same conversion and duplicate check as the VT100/102 list,
                            // so a VT220 key is also checked against the entries added from that
                            // list.
                            ServerKeyInfo temp = ConvertToHexCode(server.VTFunKeyVal);

                            if (temp.Keycode > 1)
                            {
                                if (!this.CheckDuplicates(Convert.ToString(temp.Keycode), 0))
                                {
                                    ADCScript entity = new ADCScript();

                                    entity.HexCode = Convert.ToString(temp.Keycode);
                                    entity.NewValue = ConvertToNewValue(server.VTServerCommand);
                                    entity.Category = 0;
                                    entity.Remark = temp.Display;

                                    EntityBase.Collect.Add(entity);
                                }
                            }
                        }
                    }
                }

                // Tells Open that EntityBase was rebuilt from the settings, so it must not be
                // reloaded from file or database.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps a 1-based function key number to a key code and a label. Values outside 1 to 40
        /// return the default ServerKeyInfo, with Keycode -1 and an empty Display.
        /// </summary>
        private ServerKeyInfo ConvertToHexCode(int source)
        {
            ServerKeyInfo hexCode = new ServerKeyInfo();

            switch (source)
            {
                case 1: hexCode.Keycode = 131; hexCode.Display = "F1"; break;
                case 2: hexCode.Keycode = 132; hexCode.Display = "F2"; break;
                case 3: hexCode.Keycode = 133; hexCode.Display = "F3"; break;
                case 4: hexCode.Keycode = 134; hexCode.Display = "F4"; break;
                case 5: hexCode.Keycode = 135; hexCode.Display = "F5"; break;
                case 6: hexCode.Keycode = 136; hexCode.Display = "F6"; break;
                case 7: hexCode.Keycode = 137; hexCode.Display = "F7"; break;
                case 8: hexCode.Keycode = 138; hexCode.Display = "F8"; break;
                case 9: hexCode.Keycode = 139; hexCode.Display = "F9"; break;
                case 10: hexCode.Keycode = 140; hexCode.Display = "F10"; break;
                case 11: hexCode.Keycode = 141; hexCode.Display = "F11"; break;
                case 12: hexCode.Keycode = 142; hexCode.Display = "F12"; break;
                case 13: hexCode.Keycode = 601; hexCode.Display = "F13"; break;
                case 14: hexCode.Keycode = 602; hexCode.Display = "F14"; break;
                case 15: hexCode.Keycode = 603; hexCode.Display = "F15"; break;
                case 16: hexCode.Keycode = 604; hexCode.Display = "F16"; break;
                case 17: hexCode.Keycode = 605; hexCode.Display = "F17"; break;
                case 18: hexCode.Keycode = 606; hexCode.Display = "F18"; break;
                case 19: hexCode.Keycode = 607; hexCode.Display = "F19"; break;
                case 20: hexCode.Keycode = 608; hexCode.Display = "F20"; break;
                case 21: hexCode.Keycode = 92; hexCode.Display = "PAGE_UP"; break;
                case 22: hexCode.Keycode = 93; hexCode.Display = "PAGE_DOWN"; break;
                case 23: hexCode.Keycode = 122; hexCode.Display = "MOVE_HOME"; break;
                case 24: hexCode.Keycode = 123; hexCode.Display = "MOVE_END"; break;
                case 25: hexCode.Keycode = 124; hexCode.Display = "INSERT"; break;
                case 26: hexCode.Keycode = 112; hexCode.Display = "FORWARD_DEL"; break;
                case 27: hexCode.Keycode = 61; hexCode.Display = "TAB"; break;
                case 28: hexCode.Keycode = 21; hexCode.Display = "DPAD_LEFT"; break;
                case 29: hexCode.Keycode = 66; hexCode.Display = "ENTER"; break;
                case 30: hexCode.Keycode = 67; hexCode.Display = "DEL"; break;
                case 31: hexCode.Keycode = 19; hexCode.Display = "DPAD_UP"; break;
                case 32: hexCode.Keycode = 20; hexCode.Display = "DPAD_DOWN"; break;
                case 33: hexCode.Keycode = 22; hexCode.Display = "DPAD_RIGHT"; break;
                case 34: hexCode.Keycode = 111; hexCode.Display = "ESCAPE"; break;
                case 35: hexCode.Keycode = 700; hexCode.Display = "LINE_FEED"; break;
                case 36: hexCode.Keycode = 701; hexCode.Display = "FIND"; break;
                case 37: hexCode.Keycode = 702; hexCode.Display = "SELECT"; break;
                case 38: hexCode.Keycode = 703; hexCode.Display = "REMOVE"; break;
                case 39: hexCode.Keycode = 704; hexCode.Display = "PREVIOUS"; break;
                case 40: hexCode.Keycode = 705; hexCode.Display = "NEXT"; break;
                default:
                    break;
            }

            return hexCode;
        }

        /// <summary>
        /// Turns a command into comma-separated hex bytes of its ASCII encoding. Example: "AB"
        /// gives bytes 0x41 and 0x42, is built as "0x41,0x42," and is trimmed to "0x41,0x42".
        /// Encoding.ASCII turns characters outside ASCII into '?', 0x3F.
        /// </summary>
        private string ConvertToNewValue(string source)
        {
            if (String.IsNullOrEmpty(source))
            {
                return String.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder();

                foreach (byte b in Encoding.ASCII.GetBytes(source))
                {
                    sb.AppendFormat("0x{0:X2},", b);
                }

                string temp = sb.ToString();

                // Drops the trailing comma. The string is never empty here, because source had at
                // least one character.
                return temp.Substring(0, temp.Length - 1);
            }
        }

        /// <summary>
        /// Gives the text stored as NewValue for a shortcut command. Any command not listed returns
        /// an empty string, which ReplaceParameters treats as "add no entry".
        /// </summary>
        private string CommandToString(TEShortcutCommand Command)
        {
            switch (Command)
            {
                case TEShortcutCommand.command_connect:
                    return "connect";
                case TEShortcutCommand.command_disconnect:
                    return "disconnect";
                case TEShortcutCommand.command_previous:
                    return "previous";
                case TEShortcutCommand.command_next:
                    return "next";
                case TEShortcutCommand.command_exit:
                    return "exit";
                case TEShortcutCommand.command_fullscreen:
                    return "fullscreen";
                case TEShortcutCommand.command_SIP:
                    return "sip";
                case TEShortcutCommand.command_details:
                    return "detail";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reports whether EntityBase already has an entry whose HexCode equals code and whose
        /// Event equals mask, logging the first match. A null EntityBase counts as no duplicate.
        /// </summary>
        private bool CheckDuplicates(string code, int mask)
        {
            if (this.EntityBase != null)
            {
                foreach (ADCScript script in EntityBase.Collect)
                {
                    if (String.Compare(script.HexCode, code) == 0 && script.Event == mask)
                    {
                        Log.Information("[Duplicate] code = " + code);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only SyncTerminal is dropped; SSHBase and EntityBase keep whatever OpenCache put into
        /// them.
        /// </summary>
        public override void CloseCache()
        {
            SyncTerminal = null;
        }

        public TESettingV2 GetData()
        {
            return SysTerminal;
        }

        public TESettingV2 GetSyncData()
        {
            return SyncTerminal;
        }

        /// <summary>
        /// Returns the dictionary itself, not a copy, and Save reads it back into Ssh_Keys.
        /// </summary>
        public Dictionary<string, KeyElem> GetSSHData()
        {
            return SSHBase;
        }

        public ADCScriptList GetEntityData()
        {
            return EntityBase;
        }

        /// <summary>
        /// Takes a snapshot only when none is held and there is at least one key. Repeated calls
        /// therefore keep the first snapshot, and an empty SSHBase is never backed up.
        /// </summary>
        public void BackupSSH()
        {
            if (SSHBackup == null && SSHBase.Count > 0)
            {
                SSHBackup = SSHBase.Select(z => z.Value).ToArray();
            }
        }

        /// <summary>
        /// Replaces SSHBase with the snapshot and then drops the snapshot, so a second call does
        /// nothing. With no snapshot held, SSHBase is left as it is.
        /// </summary>
        public void RestoreSSH()
        {
            if (SSHBackup != null)
            {
                SSHBase.Clear();
                
                foreach (KeyElem temp in SSHBackup)
                {
                    SSHBase.Add(temp.Name, temp);
                }

                SSHBackup = null;
            }
        }

        /// <summary>
        /// Ends a backup without restoring it, so the next BackupSSH can take a fresh snapshot.
        /// </summary>
        public void ReleaseBackupSSH()
        {
            if (SSHBackup != null) SSHBackup = null;
        }

        /// <summary>
        /// Result of ConvertToHexCode; the constructor's Keycode of -1 marks a function key number
        /// with no mapping.
        /// </summary>
        private class ServerKeyInfo
        {
            public int Keycode { get; set; }
            public string Display { get; set; }

            public ServerKeyInfo()
            {
                this.Keycode = -1;
                this.Display = String.Empty;
            }
        }
    }
}
