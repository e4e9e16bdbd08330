/*
 * Loads, builds and writes a device's button configuration in one of two shapes: a flat
 * ButtonSetting list or a ProfileSet of key profiles. Common must be set first, because
 * InitialModule, Open and Save all branch on its model, SDK level and keypad mapping.
 * InitialModule and Open each clear both holders and then fill only one. For a mapping of
 * KEYPAD_MAPPING_NONE, CheckExceptions decides which of the two shapes is read and written.
 * Reading turns legacy numeric key codes into KEYCODE_ names through the two static converters,
 * and Save serializes whichever holder those same rules select, encrypted or plain.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using System.Collections.Generic;
using System.IO;
using static MobileDeployment.Helper.Inner.ADCCommon;

namespace MobileDeployment.Helper.Document
{
    // [註解] 按鍵設定文件實體
    public class ButtonDocument : Document
    {
        /// <summary>
        /// Save compares CustomID against this value, but only for RS36 and RS38. On a match, the
        /// profile info keeps version 1 and the custom id instead of being reset. The field is
        /// public, static and writable, so assigning to it changes the check for every instance at
        /// once.
        /// </summary>
        public static string UNLOCK_DEFINITION = "23058518";

        /// <summary>
        /// Flat button form. It is filled by the model-specific ButtonSetting initialisers or by
        /// ReadNoKeyboard, and GetProggrammableKey hands it out. Save writes it only for
        /// KEYPAD_MAPPING_NONE on a model that CheckExceptions rejects.
        /// </summary>
        private ButtonSetting   SysButtonList;
        /// <summary>
        /// Profile form. It is filled by either CreatePhysicalKeyboard overload or by
        /// ReadPhysicalKeyboard. Its switchKey list backs SetCtrlKey and GetSpcialKey, and Save
        /// writes it in every case that does not write the flat form.
        /// </summary>
        private ProfileSet      SysProfileList;
        /// <summary>
        /// Read by every method that branches on model, SDK level or keypad mapping. It is
        /// dereferenced without a null check, so it must be assigned through Common before
        /// InitialModule, Open or Save runs.
        /// </summary>
        private ADCCommon       _Common;

        // [註解] 各機型的按鍵對應參照表 (OEMConfig 之 keypad-mapping)
        //
        // customized support
        // id = -1 : KEYPAD_MAPPING_NONE             = 0  / ButtonDocument.GetProggrammableKey()
        // id =  3 : THIRTY_KEYS                     = 3  / ButtonDocument.GetButtonAssignment()
        // id =  4 : THIRTY_EIGHT_KEYS               = 4  / ButtonDocument.GetButtonAssignment()
        // id =  5 : FIFTY_THREE_KEYS_US103          = 5  / ButtonDocument.GetButtonAssignment()
        // id =  6 : FIFTY_THREE_KEYS_US67           = 6  / ButtonDocument.GetButtonAssignment()
        // id =  7 : FIFTY_THREE_KEYS_US57           = 7  / ButtonDocument.GetButtonAssignment()
        // id =  8 : RK25_CHINA_SET_KEYS             = 8  / ButtonDocument.GetButtonAssignment()
        // id =  9 : RK25_EU_SET_KEYS                = 9  / ButtonDocument.GetButtonAssignment()
        // id = 11 : RK95_TWENTY_EIGHT_KEYS          = 11 / ButtonDocument.GetButtonAssignment()
        // id = 12 : RK95_THIRTY_EIGHT_KEYS          = 12 / ButtonDocument.GetButtonAssignment()
        // id = 13 : RK95_FIFTY_TWO_KEYS_US          = 13 / ButtonDocument.GetButtonAssignment()
        // id = 14 : RK95_FIFTY_TWO_KEYS_JP          = 14 / ButtonDocument.GetButtonAssignment()
        // id = 15 : RK95_FIFTY_TWO_KEYS_FR          = 15 / ButtonDocument.GetButtonAssignment()
        // id = 16 : RK95_FIFTY_TWO_KEYS_BR          = 16 / ButtonDocument.GetButtonAssignment()
        // id = 17 : RK95_FIFTY_KEYS                 = 17 / ButtonDocument.GetButtonAssignment()
        // id = 18 : RK95_FORTY_ONE_KEYS             = 18 / ButtonDocument.GetButtonAssignment()
        // id = 19 : RK25_CHINA_SET_WITH_LCD_KEYS    = 19 / ButtonDocument.GetButtonAssignment()
        // id = 20 : RK25_EU_SET_WITH_LCD_KEYS       = 20 / ButtonDocument.GetButtonAssignment()
        // id = 21 : RK96_THIRTY_EIGHT_KEYS          = 21 / ButtonDocument.GetButtonAssignment()
        // id = 22 : RK96_FORTY_ONE_KEYS             = 22 / ButtonDocument.GetButtonAssignment()
        // id = 23 : RK96_FORTY_SEVEN_KEYS           = 23 / ButtonDocument.GetButtonAssignment()
        // id = 24 : RK96_FIFTY_THREE_KEYS           = 24 / ButtonDocument.GetButtonAssignment()
        //
        // 按鍵設置流程 :
        // (1) 設置數值詢問 : keypad-mapping
        // (2) ID = 0                       => ButtonDocument.GetProggrammableKey()

        public ADCCommon Common
        {
            // There is no getter. The methods below read ModelID, SDKLevel and KeypadMapping from
            // whichever object was assigned last.
            set { _Common = value; }
        }

        /// <summary>
        /// Only Save reads this, and only for RS36 and RS38 under KEYPAD_MAPPING_NONE.
        /// InitialModule resets it to empty, while Open leaves it unchanged.
        /// </summary>
        public string CustomID { get; set; }

        /// <summary>
        /// Builds factory defaults for the current model. Both holders and CustomID are cleared
        /// first, and each case then fills exactly one holder, so the getter for the other holder
        /// returns null afterwards. For example, Device_RS51 at SDK 11 gets a ProfileSet of type
        /// RS51_NONE_KEYPAD, while the same model at any other SDK level gets a ButtonSetting from
        /// InitialRS51. Both readers also call this as their fallback when a file yields nothing.
        /// </summary>
        public override void InitialModule()
        {
            SysButtonList = null;
            SysProfileList = null;
            CustomID = string.Empty;
            // The models that get a ProfileSet here with a fixed NONE keypad type are exactly the
            // ones CheckExceptions accepts. That keeps the defaults in the shape that Open and
            // Save pick for those models under KEYPAD_MAPPING_NONE.
            switch (_Common.ModelID)
            {
                // RS30, RS31 and RS50 always use the flat button form with their own defaults.
                // CheckExceptions rejects them, so Open and Save also use the flat form for them
                // when the mapping is KEYPAD_MAPPING_NONE.
                case DeviceModel.Device_RS30:
                    SysButtonList = new ButtonSetting();
                    SysButtonList.InitialRS30();
                    break;

                case DeviceModel.Device_RS31_D:
                case DeviceModel.Device_RS31_C:
                    SysButtonList = new ButtonSetting();
                    SysButtonList.InitialRS31();
                    break;

                case DeviceModel.Device_RS50:
                    SysButtonList = new ButtonSetting();
                    SysButtonList.InitialRS50();
                    break;

                case DeviceModel.Device_RS51:
                    // SDK 11 is the only level at which this model switches to the profile form,
                    // and CheckExceptions tests for the same level.
                    if (_Common.SDKLevel == 11)
                        CreatePhysicalKeyboard(KeypadType.RS51_NONE_KEYPAD);
                    else
                    {
                        SysButtonList = new ButtonSetting();
                        SysButtonList.InitialRS51();
                    }
                    break;
                case DeviceModel.Device_Hera51:
                    if (_Common.SDKLevel == 11)
                        CreatePhysicalKeyboard(KeypadType.HERA51_NONE_KEYPAD);
                    else
                    {
                        SysButtonList = new ButtonSetting();
                        SysButtonList.InitialHera51();
                    }
                    break;

                // These four models share the RS35 NONE keypad type at every SDK level.
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    CreatePhysicalKeyboard(KeypadType.RS35_NONE_KEYPAD);
                    break;

                // Device_Common follows the keypad mapping rather than the model. With no mapping
                // it reuses the RS51 button defaults; with any other mapping the profile is built
                // from that mapping.
                case DeviceModel.Device_Common:
                    if (_Common.KeypadMapping == (int)KeypadMappingType.KEYPAD_MAPPING_NONE)
                    {
                        SysButtonList = new ButtonSetting();
                        SysButtonList.InitialRS51();
                    }
                    else
                    {
                        CreatePhysicalKeyboard();
                    }
                    break;
                // Any other model is built from the keypad mapping alone, through the overload
                // that derives keypadType and the control keys.
                default:
                    CreatePhysicalKeyboard();
                    break;
            }
        }

        /// <summary>
        /// Loads the configuration at path into one holder after clearing both. Under
        /// KEYPAD_MAPPING_NONE, CheckExceptions picks the profile reader for the exception models
        /// and the flat reader for all others; every other mapping reads the profile form. For
        /// example, an RS30 with mapping NONE goes to ReadNoKeyboard, while an RS36 with mapping
        /// NONE, or any model with a real mapping, goes to ReadPhysicalKeyboard. The result code is
        /// returned from the reader unchanged.
        /// </summary>
        public override Inner.MDSErr Open(string path)
        {
            SysButtonList = null;
            SysProfileList = null;
            switch (_Common.KeypadMapping)
            {
                case (int)KeypadMappingType.KEYPAD_MAPPING_NONE:    // [註解] 按鍵設定為不啟用
                    {
                        if (CheckExceptions(_Common.ModelID, _Common.SDKLevel))
                            return ReadPhysicalKeyboard(path);
                        else
                            return ReadNoKeyboard(path);
                    }
                // Any mapping other than KEYPAD_MAPPING_NONE is stored in the profile form,
                // whatever the model.
                default:                                            // [註解] 按鍵設定啟用
                    return ReadPhysicalKeyboard(path);
            }
        }

        /// <summary>
        /// Writes the holder chosen by the same rules Open uses, encrypted when encryped is true.
        /// The flat ButtonSetting is written only for KEYPAD_MAPPING_NONE on a model that
        /// CheckExceptions rejects. Every other path writes the ProfileSet, which must be non-null
        /// by then, so InitialModule or Open has to have filled it.
        /// </summary>
        public override Inner.MDSErr Save(string path, bool encryped)
        {
            // Every ProfileSet leaves here with ver set to Version_1, whichever branch below
            // serializes it. A set read as version 0 is therefore written back as version 1.
            if (SysProfileList != null)
                SysProfileList.ver = MetaData_ButtonAssignment.Version_1;

            switch (_Common.KeypadMapping)
            {
                case (int)KeypadMappingType.KEYPAD_MAPPING_NONE:    // [註解] 按鍵設定為不啟用
                    {
                        // The exception models store the profile form even when the keypad is
                        // disabled, matching what ReadPhysicalKeyboard expects on the next Open.
                        if (CheckExceptions(_Common.ModelID, _Common.SDKLevel))
                        {
                            // For RS36 and RS38 only, CustomID decides what profile info is
                            // written. When CustomID equals UNLOCK_DEFINITION, the info gets
                            // version 1 and the id. Otherwise, matching Function1 codes are reset,
                            // and the info gets version 0 and an empty id.
                            if (_Common.ModelID == DeviceModel.Device_RS36 || _Common.ModelID == DeviceModel.Device_RS38)
                            {
                                // [註解] UnLock 指令判斷 :
                                if (string.Compare(CustomID, UNLOCK_DEFINITION) == 0)
                                {
                                    SysProfileList.info.Version = 1;
                                    SysProfileList.info.CustomizeId = CustomID;
                                }
                                else
                                {
                                    // [註解] 還原 Function1 路徑 ( RS36 / RS38 特例 )
                                    foreach (var pro in SysProfileList.profiles)
                                    {
                                        // Within each profile, the first key named Function1 whose
                                        // code is one of the two customize strings is set back to
                                        // KEYCODE_FUNCTION1. The break leaves only this inner
                                        // loop, so later profiles are still scanned. A Function1
                                        // key with any other code is left alone, and the search in
                                        // that profile continues.
                                        foreach (var key in pro.mKeys)
                                        {
                                            if (string.Compare(key.name, "Function1") == 0)
                                            {
                                                if (string.Compare(key.code, "Customize Tortaren TouchMode 111") == 0)
                                                {
                                                    key.code = "KEYCODE_FUNCTION1";
                                                    break;
                                                }
                                                else if (string.Compare(key.code, "Customize ZALTALIO RainMode") == 0)
                                                {
                                                    key.code = "KEYCODE_FUNCTION1";
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // [註解] 設定版本 / CustomizeId 欄位
                                    SysProfileList.info.Version = 0;
                                    // Clearing the id here means a custom id never survives a save
                                    // whose CustomID did not match the unlock value.
                                    SysProfileList.info.CustomizeId = string.Empty;
                                }
                            }

                            // [註解] 房間寫入
                            if (encryped)
                                return JSONSerializerHelper.EncryptAndSerialize(SysProfileList, path);
                            else
                                return JSONSerializerHelper.OnlySerialize(SysProfileList, path);
                        }
                        else
                        {
                            // [註解] 房間寫入
                            if (encryped)
                                return JSONSerializerHelper.EncryptAndSerialize(SysButtonList, path);
                            else
                                return JSONSerializerHelper.OnlySerialize(SysButtonList, path);
                        }
                    }
                // The RK95 and RK96 layouts are written with info.Version set to Version_2. This
                // is separate from ver, which was already set to Version_1 above, so the file
                // carries both values.
                case (int)KeypadMappingType.RK95_THIRTY_EIGHT_KEYS:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_US:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_JP:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_FR:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_BR:
                case (int)KeypadMappingType.RK95_FIFTY_KEYS:
                case (int)KeypadMappingType.RK95_FORTY_ONE_KEYS:
                case (int)KeypadMappingType.RK95_TWENTY_EIGHT_KEYS:
                case (int)KeypadMappingType.RK96_THIRTY_EIGHT_KEYS:
                case (int)KeypadMappingType.RK96_FORTY_ONE_KEYS:
                case (int)KeypadMappingType.RK96_FORTY_SEVEN_KEYS:
                case (int)KeypadMappingType.RK96_FIFTY_THREE_KEYS:
                    {
                        // Note,寫入為 Version = 2 的格式
                        SysProfileList.info.Version = MetaData_ButtonAssignment.Version_2;

                        // [註解] 房間寫入
                        if (encryped)
                            return JSONSerializerHelper.EncryptAndSerialize(SysProfileList, path);
                        else
                            return JSONSerializerHelper.OnlySerialize(SysProfileList, path);
                    }
                // The remaining mappings, such as the RK25 and the thirty- and fifty-three-key
                // layouts, write the profile form without touching info.
                default:
                    {
                        // [註解] 房間寫入
                        if (encryped)
                            return JSONSerializerHelper.EncryptAndSerialize(SysProfileList, path);
                        else
                            return JSONSerializerHelper.OnlySerialize(SysProfileList, path);
                    }
            }
        }

        /// <summary>
        /// Returns NONE without reading path, so callers see success even though nothing is loaded.
        /// </summary>
        public override Inner.MDSErr OpenCache(string path)
        {
            // --------------------------------
            // Currently not supported
            // --------------------------------
            return MDSErr.NONE;
        }

        /// <summary>
        /// Does nothing; it pairs with OpenCache, which loads nothing either.
        /// </summary>
        public override void CloseCache()
        {
            // --------------------------------
            // Currently not supported
            // --------------------------------
        }

        /// <summary>
        /// Returns true for the models whose disabled keypad is still stored as a ProfileSet: RS35,
        /// RS36, RS38 and RS20 at any SDK level, and RS51 and Hera51 only at SDK 11. For example,
        /// (Device_RS51, 11) gives true, (Device_RS51, 10) gives false, and Device_Common always
        /// gives false. Open and Save consult the result only when the mapping is
        /// KEYPAD_MAPPING_NONE, and Save also uses it to decide whether the RS36 and RS38 unlock
        /// handling runs.
        /// </summary>
        public bool CheckExceptions(DeviceModel id, int sdk)
        {
            // [註解] 實體按鍵測試清單
            //
            // (1) Device_RS35
            //                |-> Use class ProfileSet (final). PhysicalKeyboard is disable
            //
            // (2) Device_RS36 
            //                |-> Use class ProfileSet (final). PhysicalKeyboard is disable
            //
            // (3) Device_RS38
            //                |-> Use class ProfileSet (final). PhysicalKeyboard is disable
            //
            // (4) Device_RS20
            //                |-> Use class ProfileSet (final). PhysicalKeyboard is disable
            //
            // (5) SDK 11  => Device_RS51
            //                |-> Use class ProfileSet (final). PhysicalKeyboard is disable
            // 
            // (6) SDK 11  => Device_Hera51 
            //                |-> Use class ProfileSet (final). PhysicalKeyboard is disable

            if (id == DeviceModel.Device_RS35 || id == DeviceModel.Device_RS36 ||
                id == DeviceModel.Device_RS38 || id == DeviceModel.Device_RS20)
            {
                return true;
            }

            // Exceptions : SDK 11
            if (id == DeviceModel.Device_RS51 && sdk == 11)
                return true;
            if (id == DeviceModel.Device_Hera51 && sdk == 11)
                return true;
            
            // Nothing
            return false;
        }

        /// <summary>
        /// Replaces the profile holder with a version 1 set of the given keypad type containing a
        /// single profile. AssignAllKey fills that profile's keys from the type and the current
        /// mapping id. No control keys are assigned here, unlike the mapping-based overload below.
        /// </summary>
        private void CreatePhysicalKeyboard(KeypadType specify)
        {
            // [註解] 物理按鍵在不啟用的狀態
            SysProfileList = new ProfileSet();
            SysProfileList.ver = 1;
            SysProfileList.keypadType = specify;   // [註解] 強制為 NONE_KEYPAD

            Profile pro = new Profile();
            pro.AssignAllKey(specify, _Common.KeypadMapping);
            SysProfileList.profiles.Add(pro);
        }

        /// <summary>
        /// Builds the profile holder from the keypad mapping, with several mapping ids collapsing
        /// onto one keypad type. For example, FIFTY_THREE_KEYS_US103, US67 and US57 all become
        /// FIFTY_THREE_KEYS, and each RK25 set shares a type with its LCD variant. The RK95 and
        /// RK96 layouts also get enabled control keys. A mapping without a case leaves keypadType
        /// as the new ProfileSet holds it, and that value still reaches AssignAllKey.
        /// </summary>
        private void CreatePhysicalKeyboard()
        {
            SysProfileList = new ProfileSet();
            SysProfileList.ver = 1;

            // The profile is created before the switch but filled only after it, because
            // AssignAllKey needs the keypadType the switch chooses.
            Profile pro = new Profile();
            switch (_Common.KeypadMapping)
            {
                case (int)KeypadMappingType.THIRTY_KEYS:
                    SysProfileList.keypadType = KeypadType.THIRTY_KEYS;
                    break;
                case (int)KeypadMappingType.THIRTY_EIGHT_KEYS:
                    SysProfileList.keypadType = KeypadType.THIRTY_EIGHT_KEYS;
                    break;
                case (int)KeypadMappingType.FIFTY_THREE_KEYS_US103:
                case (int)KeypadMappingType.FIFTY_THREE_KEYS_US67:
                case (int)KeypadMappingType.FIFTY_THREE_KEYS_US57:
                    SysProfileList.keypadType = KeypadType.FIFTY_THREE_KEYS;
                    break;

                // Note,KeypadType.RK25_CHINA_KEYS & KeypadType.RK25_EU_KEYS
                //  are both support physical key mapping for design on any custom UI page. 
                case (int)KeypadMappingType.RK25_CHINA_SET_KEYS:
                case (int)KeypadMappingType.RK25_CHINA_SET_WITH_LCD_KEYS:
                    SysProfileList.keypadType = KeypadType.RK25_CHINA_KEYS;
                    break;
                case (int)KeypadMappingType.RK25_EU_SET_KEYS:
                case (int)KeypadMappingType.RK25_EU_SET_WITH_LCD_KEYS:
                    SysProfileList.keypadType = KeypadType.RK25_EU_KEYS;
                    break;
                // AssignCtrlKey writes into SysProfileList, so it must run after the set is
                // created above. Every RK95 layout except the fifty-key one gets both the Blue and
                // Orange entries.
                case (int)KeypadMappingType.RK95_THIRTY_EIGHT_KEYS:
                    SysProfileList.keypadType = KeypadType.RK95_THIRTY_EIGHT_KEYS;
                    AssignCtrlKey("Blue", "Orange");
                    break;
                case (int)KeypadMappingType.RK95_FORTY_ONE_KEYS:
                    SysProfileList.keypadType = KeypadType.RK95_FORTY_ONE_KEYS;
                    AssignCtrlKey("Blue", "Orange");
                    break;
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_US:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_JP:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_FR:
                case (int)KeypadMappingType.RK95_FIFTY_TWO_KEYS_BR:
                    SysProfileList.keypadType = KeypadType.RK95_FIFTY_TWO_KEYS;
                    AssignCtrlKey("Blue", "Orange");
                    break;
                case (int)KeypadMappingType.RK95_TWENTY_EIGHT_KEYS:
                    SysProfileList.keypadType = KeypadType.RK95_TWENTY_EIGHT_KEYS;
                    AssignCtrlKey("Blue", "Orange");
                    break;
                // RK95_FIFTY_KEYS is the only RK95 layout with just the Blue control key.
                case (int)KeypadMappingType.RK95_FIFTY_KEYS:
                    SysProfileList.keypadType = KeypadType.RK95_FIFTY_KEYS;
                    AssignCtrlKey("Blue");
                    break;

                // Every RK96 layout gets a single KeypadLock control key. ReadPhysicalKeyboard
                // restores this same default for RK96 files that lack switchKey.
                case (int)KeypadMappingType.RK96_THIRTY_EIGHT_KEYS:
                    SysProfileList.keypadType = KeypadType.RK96_THIRTY_EIGHT_KEYS;
                    AssignCtrlKey("KeypadLock");
                    break;
                case (int)KeypadMappingType.RK96_FORTY_ONE_KEYS:
                    SysProfileList.keypadType = KeypadType.RK96_FORTY_ONE_KEYS;
                    AssignCtrlKey("KeypadLock");
                    break;
                case (int)KeypadMappingType.RK96_FORTY_SEVEN_KEYS:
                    SysProfileList.keypadType = KeypadType.RK96_FORTY_SEVEN_KEYS;
                    AssignCtrlKey("KeypadLock");
                    break;
                case (int)KeypadMappingType.RK96_FIFTY_THREE_KEYS:
                    SysProfileList.keypadType = KeypadType.RK96_FIFTY_THREE_KEYS;
                    AssignCtrlKey("KeypadLock");
                    break;
            }
            // AssignAllKey receives both the collapsed keypad type and the raw mapping id. For
            // example, the four RK95 fifty-two-key mappings share one type but pass different ids.
            pro.AssignAllKey(SysProfileList.keypadType, _Common.KeypadMapping);
            SysProfileList.profiles.Add(pro);
        }

        /// <summary>
        /// Replaces switchKey with a fresh list that holds one enabled entry per name, in argument
        /// order, discarding any earlier entries and their enabled states. For example, the names
        /// Blue and Orange yield two entries, both with Enabled true. SysProfileList must already
        /// exist.
        /// </summary>
        private void AssignCtrlKey(params string[] keyNames)
        {
            SysProfileList.switchKey = new List<AndroidCtrlKey>();
            foreach (var name in keyNames)
            {
                SysProfileList.switchKey.Add(new AndroidCtrlKey()
                {
                    Enabled = true,
                    KeyName = name
                });
            }
        }

        /// <summary>
        /// Sets Enabled on the first control key whose name equals target, using an exact,
        /// case-sensitive string Equals, and then stops. A null switchKey or an unknown name
        /// changes nothing and reports nothing, so the caller cannot tell a miss from a hit.
        /// SysProfileList itself must be non-null.
        /// </summary>
        public void SetCtrlKey(string target, bool enable)
        {
            if (SysProfileList.switchKey != null)
            {
                foreach (var key in SysProfileList.switchKey)
                {
                    if (key.KeyName.Equals(target))
                    {
                        key.Enabled = enable;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Enabled flag of the first entry named target, using the same exact match as
        /// SetCtrlKey. False comes back both for a disabled key and for an absent name or list. For
        /// example, after AssignCtrlKey with only Blue, asking for Orange returns false.
        /// </summary>
        public bool GetSpcialKey(string target)
        {
            if (SysProfileList.switchKey != null)
            {
                foreach (var key in SysProfileList.switchKey)
                {
                    if (key.KeyName.Equals(target))
                        return key.Enabled;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the profile form. The decrypting reader is tried first, and the plain JSON reader
        /// is used when it yields no text. Only the plain branch upgrades version 0 codes and
        /// restores RK96 control keys; a decrypted file is kept exactly as parsed. When neither
        /// reader produces a set, defaults are rebuilt before returning.
        /// </summary>
        private Inner.MDSErr ReadPhysicalKeyboard(string path)
        {
            // DecryptAndDeserialize returns text, and a null or empty result is taken to mean the
            // file could not be decrypted.
            string pack = JSONSerializerHelper.DecryptAndDeserialize(path);

            // [註解] 讀取按鍵設定
            if (!string.IsNullOrEmpty(pack))           // [註解] 可以解密 (ButtonAssignment.txt)
            {
                SysProfileList = Newtonsoft.Json.JsonConvert.DeserializeObject<ProfileSet>(pack);
                // The log records only the file name and which of the two branches read the file.
                Serilog.Log.Information(string.Format("[Open] {0} <encryped = true>", Path.GetFileName(path)));
            }
            else                                            // [註解] 無法解密 (ButtonAssignment.txt)
            {
                // The plain reader's null result is treated below as a missing or unreadable file.
                SysProfileList = (ProfileSet)JSONSerializerHelper.OnlyDeserialize(typeof(ProfileSet), path);

                // [註解] 檔案處理
                if (SysProfileList == null)
                {
                    // InitialModule installs the model defaults, which also clears CustomID. A
                    // keypad mapping of 255 counts as success with those defaults; any other
                    // mapping returns FILE_NOT_EXIST, though the defaults are still in place and
                    // Save can write them.
                    InitialModule();
                    if (_Common.KeypadMapping == 255)
                        return Inner.MDSErr.NONE;
                    else
                        return Inner.MDSErr.FILE_NOT_EXIST;
                }

                Serilog.Log.Information(string.Format("[Open] {0} <encryped = false>", Path.GetFileName(path)));

                // [註解] 設定檔 v0 時需要轉換成 v1
                if (SysProfileList.ver == MetaData_ButtonAssignment.Version_0)
                {
                    // Every key code of every profile is rewritten by PhysicalKeyboradConverter,
                    // and ver is then raised to Version_1 so the conversion runs only once per
                    // file. For example, code 305 becomes KEYCODE_SCAN, and Shift+8 becomes
                    // KEYCODE_EXCLAMATION_MARK. A value the converter does not know, numeric or
                    // textual, becomes an empty string.
                    for (int i = 0; i < SysProfileList.profiles.Count; i++)
                    {
                        Profile p = SysProfileList.profiles[i];
                        for (int j = 0; j < p.mKeys.Count; j++)
                            p.mKeys[j].code = PhysicalKeyboradConverter(p.mKeys[j].code);

                    }
                    SysProfileList.ver = MetaData_ButtonAssignment.Version_1;
                }

                // [註解] 實體鍵盤因不向前兼容的特性,
                // 有機會讀到對應不到 keypadType 時,
                // 需要做此偵錯
                switch (SysProfileList.keypadType)
                {
                    // Note,mKeys 解析項目多 "Keypad Lock"
                    case KeypadType.RK96_THIRTY_EIGHT_KEYS:
                    case KeypadType.RK96_FORTY_ONE_KEYS:
                    case KeypadType.RK96_FORTY_SEVEN_KEYS:
                    case KeypadType.RK96_FIFTY_THREE_KEYS:
                        {
                            // An RK96 file saved without switchKey gets the single enabled
                            // KeypadLock entry that new RK96 sets receive. AssignCtrlKey replaces
                            // the list made on the next line with its own, and a list already
                            // present in the file is kept unchanged.
                            if (SysProfileList.switchKey == null)
                            {
                                SysProfileList.switchKey = new List<AndroidCtrlKey>();
                                AssignCtrlKey("KeypadLock");
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            // Both the decrypted and the plain branch end here once a set is loaded.
            return Inner.MDSErr.NONE;
        }

        /// <summary>
        /// Returns the holder itself, so the caller's edits are what Save writes. It is null
        /// whenever the profile form was loaded or built instead.
        /// </summary>
        public ButtonSetting GetProggrammableKey()
        {
            return SysButtonList;
        }

        /// <summary>
        /// Returns the live profile set that Save and the control-key methods use. It is null
        /// whenever the flat button form was loaded or built instead.
        /// </summary>
        public ProfileSet GetButtonAssignment()
        {
            return SysProfileList;
        }

        /// <summary>
        /// Reads the flat ButtonSetting form, using the same decrypt-first, plain-second order as
        /// ReadPhysicalKeyboard. Only the plain branch normalises key codes; decrypted content is
        /// kept exactly as parsed.
        /// </summary>
        private Inner.MDSErr ReadNoKeyboard(string path)
        {
            string pack = JSONSerializerHelper.DecryptAndDeserialize(path);

            // [註解] 讀取按鍵設定
            if (!string.IsNullOrEmpty(pack))           // [註解] 可以解密 (ProggrammableKey.txt)
            {
                SysButtonList = Newtonsoft.Json.JsonConvert.DeserializeObject<ButtonSetting>(pack);
                Serilog.Log.Information(string.Format("[Open] {0} <encryped = true>", Path.GetFileName(path)));
            }
            else                                            // [註解] 無法解密 (ProggrammableKey.txt)
            {
                SysButtonList = (ButtonSetting)JSONSerializerHelper.OnlyDeserialize(typeof(ButtonSetting), path);
                // If the plain reader gives nothing, InitialModule rebuilds the model defaults.
                // Unlike ReadPhysicalKeyboard, no mapping value turns this into success, so
                // FILE_NOT_EXIST is always returned here.
                if (SysButtonList == null)
                {
                    InitialModule();                            // [註解] 檔案有損壞, 使用原廠預設
                    return Inner.MDSErr.FILE_NOT_EXIST;
                }
                Serilog.Log.Information(string.Format("[Open] {0} <encryped = falae>", Path.GetFileName(path)));

                // [註解] 檔案內的 KeyCode 型態有兩種 (INT / STRING)
                // 需要依照情況額外轉換.
                for (int i = 0; i < SysButtonList.Count; i++)
                {
                    var btn = SysButtonList[i];
                    if (int.TryParse(btn.KeyCode, out int value))
                    {
                        var str = NoKeyboradConverter(value);
                        // When the number is unknown, the button's KeyName chooses the code
                        // instead. Each continue moves on to the next button in the for loop. A
                        // name outside this list keeps its numeric string.
                        if (string.IsNullOrEmpty(str))
                        {
                            // Special case, RS30 / RS31
                            switch (btn.KeyName)
                            {
                                case "Volume Up":
                                    btn.KeyCode = "KEYCODE_VOLUME_UP";
                                    continue;

                                case "Volume Down":
                                    btn.KeyCode = "KEYCODE_VOLUME_DOWN";
                                    continue;

                                case "Left Function":
                                    btn.KeyCode = "KEYCODE_SCAN_LEFT";
                                    continue;

                                case "Right Function":
                                    btn.KeyCode = "KEYCODE_SCAN_RIGHT";
                                    continue;

                                case "Soft Back":
                                    btn.KeyCode = "KEYCODE_BACK";
                                    continue;

                                case "Soft Home":
                                    btn.KeyCode = "KEYCODE_HOME";
                                    continue;

                                case "Soft App Switch":
                                    btn.KeyCode = "KEYCODE_APP_SWITCH";
                                    continue;

                                // The combined left-and-right entry is set to KEYCODE_NONE rather
                                // than given a scan code.
                                case "Combine Key Function(Left + Right)":
                                    btn.KeyCode = "KEYCODE_NONE";
                                    continue;

                                case "Soft Search":
                                    btn.KeyCode = "KEYCODE_SEARCH";
                                    continue;

                                case "Pistol Function":
                                    btn.KeyCode = "KEYCODE_SCAN_PISTOL";
                                    continue;
                            }
                        }
                        else
                            btn.KeyCode = str;
                    }
                }
            }
            return Inner.MDSErr.NONE;
        }

        /// <summary>
        /// Turns a stored key value into a KEYCODE_ name. Text that parses as an integer goes
        /// through the switch, where a handful of legacy numbers come first; any other text is
        /// matched only against the Shift+N forms. Every unmatched input returns an empty string,
        /// including text that already holds a KEYCODE_ name. For example, -1 gives KEYCODE_NONE,
        /// 540 gives KEYCODE_PROG_2, and Shift+74 gives KEYCODE_COLON.
        /// </summary>
        public static string PhysicalKeyboradConverter(string KeyValue)
        {
            if (int.TryParse(KeyValue, out int value))
            {
                switch (value)
                {
                    // Some custom old code
                    case -1: return "KEYCODE_NONE";
                    case 600: return "KEYCODE_KEYPAD_LOCK";
                    case 281: return "KEYCODE_F13";

                    case 300: return "KEYCODE_PROG_GREEN";
                    case 301: return "KEYCODE_PROG_RED";
                    case 305: return "KEYCODE_SCAN";
                    case 307: return "KEYCODE_SCAN_LEFT";
                    case 308: return "KEYCODE_SCAN_RIGHT";

                    // The 5xx scan numbers give the same names as the 3xx ones above them, so
                    // either legacy series converts to the same code.
                    case 505: return "KEYCODE_SCAN";
                    case 507: return "KEYCODE_SCAN_LEFT";
                    case 508: return "KEYCODE_SCAN_RIGHT";

                    case 539: return "KEYCODE_PROG_1";
                    case 540: return "KEYCODE_PROG_2";


                    // Standard Key Code definition in RS30/RS31 keyPressed supported
                    case (int)SystemKeyCode.KEYCODE_HOME:
                        return "KEYCODE_HOME";
                    case (int)SystemKeyCode.KEYCODE_BACK:
                        return "KEYCODE_BACK";
                    case (int)SystemKeyCode.KEYCODE_0:
                        return "KEYCODE_0";
                    case (int)SystemKeyCode.KEYCODE_1:
                        return "KEYCODE_1";
                    case (int)SystemKeyCode.KEYCODE_2:
                        return "KEYCODE_2";
                    case (int)SystemKeyCode.KEYCODE_3:
                        return "KEYCODE_3";
                    case (int)SystemKeyCode.KEYCODE_4:
                        return "KEYCODE_4";
                    case (int)SystemKeyCode.KEYCODE_5:
                        return "KEYCODE_5";
                    case (int)SystemKeyCode.KEYCODE_6:
                        return "KEYCODE_6";
                    case (int)SystemKeyCode.KEYCODE_7:
                        return "KEYCODE_7";
                    case (int)SystemKeyCode.KEYCODE_8:
                        return "KEYCODE_8";
                    case (int)SystemKeyCode.KEYCODE_9:
                        return "KEYCODE_9";
                    case (int)SystemKeyCode.KEYCODE_STAR:
                        return "KEYCODE_STAR";
                    case (int)SystemKeyCode.KEYCODE_POUND:
                        return "KEYCODE_POUND";
                    case (int)SystemKeyCode.KEYCODE_DPAD_UP:
                        return "KEYCODE_DPAD_UP";
                    case (int)SystemKeyCode.KEYCODE_DPAD_DOWN:
                        return "KEYCODE_DPAD_DOWN";
                    case (int)SystemKeyCode.KEYCODE_DPAD_LEFT:
                        return "KEYCODE_DPAD_LEFT";
                    case (int)SystemKeyCode.KEYCODE_DPAD_RIGHT:
                        return "KEYCODE_DPAD_RIGHT";
                    case (int)SystemKeyCode.KEYCODE_VOLUME_UP:
                        return "KEYCODE_VOLUME_UP";
                    case (int)SystemKeyCode.KEYCODE_VOLUME_DOWN:
                        return "KEYCODE_VOLUME_DOWN";
                    case (int)SystemKeyCode.KEYCODE_A:
                        return "KEYCODE_A";
                    case (int)SystemKeyCode.KEYCODE_B:
                        return "KEYCODE_B";
                    case (int)SystemKeyCode.KEYCODE_C:
                        return "KEYCODE_C";
                    case (int)SystemKeyCode.KEYCODE_D:
                        return "KEYCODE_D";
                    case (int)SystemKeyCode.KEYCODE_E:
                        return "KEYCODE_E";
                    case (int)SystemKeyCode.KEYCODE_F:
                        return "KEYCODE_F";
                    case (int)SystemKeyCode.KEYCODE_G:
                        return "KEYCODE_G";
                    case (int)SystemKeyCode.KEYCODE_H:
                        return "KEYCODE_H";
                    case (int)SystemKeyCode.KEYCODE_I:
                        return "KEYCODE_I";
                    case (int)SystemKeyCode.KEYCODE_J:
                        return "KEYCODE_J";
                    case (int)SystemKeyCode.KEYCODE_K:
                        return "KEYCODE_K";
                    case (int)SystemKeyCode.KEYCODE_L:
                        return "KEYCODE_L";
                    case (int)SystemKeyCode.KEYCODE_M:
                        return "KEYCODE_M";
                    case (int)SystemKeyCode.KEYCODE_N:
                        return "KEYCODE_N";
                    case (int)SystemKeyCode.KEYCODE_O:
                        return "KEYCODE_O";
                    case (int)SystemKeyCode.KEYCODE_P:
                        return "KEYCODE_P";
                    case (int)SystemKeyCode.KEYCODE_Q:
                        return "KEYCODE_Q";
                    case (int)SystemKeyCode.KEYCODE_R:
                        return "KEYCODE_R";
                    case (int)SystemKeyCode.KEYCODE_S:
                        return "KEYCODE_S";
                    case (int)SystemKeyCode.KEYCODE_T:
                        return "KEYCODE_T";
                    case (int)SystemKeyCode.KEYCODE_U:
                        return "KEYCODE_U";
                    case (int)SystemKeyCode.KEYCODE_V:
                        return "KEYCODE_V";
                    case (int)SystemKeyCode.KEYCODE_W:
                        return "KEYCODE_W";
                    case (int)SystemKeyCode.KEYCODE_X:
                        return "KEYCODE_X";
                    case (int)SystemKeyCode.KEYCODE_Y:
                        return "KEYCODE_Y";
                    case (int)SystemKeyCode.KEYCODE_Z:
                        return "KEYCODE_Z";
                    case (int)SystemKeyCode.KEYCODE_COMMA:
                        return "KEYCODE_COMMA";
                    case (int)SystemKeyCode.KEYCODE_PERIOD:
                        return "KEYCODE_PERIOD";
                    case (int)SystemKeyCode.KEYCODE_SHIFT_LEFT:
                        return "KEYCODE_SHIFT_LEFT";
                    case (int)SystemKeyCode.KEYCODE_SHIFT_RIGHT:
                        return "KEYCODE_SHIFT_RIGHT";
                    case (int)SystemKeyCode.KEYCODE_TAB:
                        return "KEYCODE_TAB";
                    case (int)SystemKeyCode.KEYCODE_SPACE:
                        return "KEYCODE_SPACE";
                    case (int)SystemKeyCode.KEYCODE_ENTER:
                        return "KEYCODE_ENTER";
                    case (int)SystemKeyCode.KEYCODE_DEL:
                        return "KEYCODE_DEL";
                    case (int)SystemKeyCode.KEYCODE_GRAVE:
                        return "KEYCODE_GRAVE";
                    case (int)SystemKeyCode.KEYCODE_MINUS:
                        return "KEYCODE_MINUS";
                    case (int)SystemKeyCode.KEYCODE_EQUALS:
                        return "KEYCODE_EQUALS";
                    case (int)SystemKeyCode.KEYCODE_LEFT_BRACKET:
                        return "KEYCODE_LEFT_BRACKET";
                    case (int)SystemKeyCode.KEYCODE_RIGHT_BRACKET:
                        return "KEYCODE_RIGHT_BRACKET";
                    case (int)SystemKeyCode.KEYCODE_BACKSLASH:
                        return "KEYCODE_BACKSLASH";
                    case (int)SystemKeyCode.KEYCODE_SEMICOLON:
                        return "KEYCODE_SEMICOLON";
                    case (int)SystemKeyCode.KEYCODE_APOSTROPHE:
                        return "KEYCODE_APOSTROPHE";
                    case (int)SystemKeyCode.KEYCODE_SLASH:
                        return "KEYCODE_SLASH";
                    case (int)SystemKeyCode.KEYCODE_AT:
                        return "KEYCODE_AT";
                    case (int)SystemKeyCode.KEYCODE_PLUS:
                        return "KEYCODE_PLUS";

                    case (int)SystemKeyCode.KEYCODE_SEARCH:
                        return "KEYCODE_SEARCH";
                    case (int)SystemKeyCode.KEYCODE_PAGE_UP:
                        return "KEYCODE_PAGE_UP";
                    case (int)SystemKeyCode.KEYCODE_PAGE_DOWN:
                        return "KEYCODE_PAGE_DOWN";
                    case (int)SystemKeyCode.KEYCODE_ESCAPE:
                        return "KEYCODE_ESCAPE";
                    case (int)SystemKeyCode.KEYCODE_MOVE_HOME:
                        return "KEYCODE_MOVE_HOME";
                    case (int)SystemKeyCode.KEYCODE_MOVE_END:
                        return "KEYCODE_MOVE_END";
                    case (int)SystemKeyCode.KEYCODE_F1:
                        return "KEYCODE_F1";
                    case (int)SystemKeyCode.KEYCODE_F2:
                        return "KEYCODE_F2";
                    case (int)SystemKeyCode.KEYCODE_F3:
                        return "KEYCODE_F3";
                    case (int)SystemKeyCode.KEYCODE_F4:
                        return "KEYCODE_F4";
                    case (int)SystemKeyCode.KEYCODE_F5:
                        return "KEYCODE_F5";
                    case (int)SystemKeyCode.KEYCODE_F6:
                        return "KEYCODE_F6";
                    case (int)SystemKeyCode.KEYCODE_F7:
                        return "KEYCODE_F7";
                    case (int)SystemKeyCode.KEYCODE_F8:
                        return "KEYCODE_F8";
                    case (int)SystemKeyCode.KEYCODE_F9:
                        return "KEYCODE_F9";
                    case (int)SystemKeyCode.KEYCODE_F10:
                        return "KEYCODE_F10";
                    case (int)SystemKeyCode.KEYCODE_F11:
                        return "KEYCODE_F11";
                    case (int)SystemKeyCode.KEYCODE_F12:
                        return "KEYCODE_F12";
                    case (int)SystemKeyCode.KEYCODE_NUMPAD_LEFT_PAREN:
                        return "KEYCODE_NUMPAD_LEFT_PAREN";
                    case (int)SystemKeyCode.KEYCODE_NUMPAD_RIGHT_PAREN:
                        return "KEYCODE_NUMPAD_RIGHT_PAREN";
                    case (int)SystemKeyCode.KEYCODE_WINDOW:
                        return "KEYCODE_WINDOW";
                    case (int)SystemKeyCode.KEYCODE_APP_SWITCH:
                        return "KEYCODE_APP_SWITCH";
                    case (int)SystemKeyCode.KEYCODE_BRIGHTNESS_DOWN:
                        return "KEYCODE_BRIGHTNESS_DOWN";
                    case (int)SystemKeyCode.KEYCODE_BRIGHTNESS_UP:
                        return "KEYCODE_BRIGHTNESS_UP";
                    // KEYCODE_KEYPAD_LOCK is reachable both through the legacy value 600 above and
                    // through its SystemKeyCode value. C# rejects duplicate case labels, so none
                    // of the enum values in this switch equal any of the literal numbers above.
                    case (int)SystemKeyCode.KEYCODE_KEYPAD_LOCK:
                        return "KEYCODE_KEYPAD_LOCK";

                    // Unknown numbers return an empty string, the same result as unmatched text
                    // further down.
                    default:
                        return string.Empty;
                }
            }
            else
            {
                // [註解] Shift 組合鍵
                if (string.Compare(KeyValue, "Shift+8") == 0)
                    return "KEYCODE_EXCLAMATION_MARK";
                else if (string.Compare(KeyValue, "Shift+11") == 0)
                    return "KEYCODE_DOLLAR";
                else if(string.Compare(KeyValue, "Shift+12") == 0)
                    return "KEYCODE_PERCENT";
                else if (string.Compare(KeyValue, "Shift+13") == 0)
                    return "KEYCODE_CIRCUMFLEX";
                else if (string.Compare(KeyValue, "Shift+14") == 0)
                    return "KEYCODE_AMPERSAND";
                else if (string.Compare(KeyValue, "Shift+55") == 0)
                    return "KEYCODE_GREATER_THAN";
                else if (string.Compare(KeyValue, "Shift+56") == 0)
                    return "KEYCODE_LESS_THAN";

                else if (string.Compare(KeyValue, "Shift+68") == 0)
                    return "KEYCODE_TILDE";
                else if (string.Compare(KeyValue, "Shift+71") == 0)
                    return "KEYCODE_LEFT_BRACES";
                else if (string.Compare(KeyValue, "Shift+72") == 0)
                    return "KEYCODE_RIGHT_BRACES";
                else if (string.Compare(KeyValue, "Shift+73") == 0)
                    return "KEYCODE_VERTICAL_BAR";
                else if (string.Compare(KeyValue, "Shift+74") == 0)
                    return "KEYCODE_COLON";
                else if (string.Compare(KeyValue, "Shift+75") == 0)
                    return "KEYCODE_QUOTATION_MARKS";
                else if (string.Compare(KeyValue, "Shift+76") == 0)
                    return "KEYCODE_QUESTION_MARK";
            }
            // Reached only by text that is not an integer and matches none of the Shift forms.
            return string.Empty;
        }

        /// <summary>
        /// Maps an integer key code from the flat button file to a KEYCODE_ name. Its standard
        /// cases match those of PhysicalKeyboradConverter except that KEYCODE_KEYPAD_LOCK is
        /// missing, and it has none of that converter's legacy 3xx, 5xx or Shift forms. Instead it
        /// adds its own scan numbers below.
        /// </summary>
        public static string NoKeyboradConverter(int Keycode)
        {
            switch (Keycode)
            {
                // Standard Key Code definition in other (RS35/RS36) keyPressed supported
                case (int)SystemKeyCode.KEYCODE_HOME:
                    return "KEYCODE_HOME";
                case (int)SystemKeyCode.KEYCODE_BACK:
                    return "KEYCODE_BACK";
                case (int)SystemKeyCode.KEYCODE_0:
                    return "KEYCODE_0";
                case (int)SystemKeyCode.KEYCODE_1:
                    return "KEYCODE_1";
                case (int)SystemKeyCode.KEYCODE_2:
                    return "KEYCODE_2";
                case (int)SystemKeyCode.KEYCODE_3:
                    return "KEYCODE_3";
                case (int)SystemKeyCode.KEYCODE_4:
                    return "KEYCODE_4";
                case (int)SystemKeyCode.KEYCODE_5:
                    return "KEYCODE_5";
                case (int)SystemKeyCode.KEYCODE_6:
                    return "KEYCODE_6";
                case (int)SystemKeyCode.KEYCODE_7:
                    return "KEYCODE_7";
                case (int)SystemKeyCode.KEYCODE_8:
                    return "KEYCODE_8";
                case (int)SystemKeyCode.KEYCODE_9:
                    return "KEYCODE_9";
                case (int)SystemKeyCode.KEYCODE_STAR:
                    return "KEYCODE_STAR";
                case (int)SystemKeyCode.KEYCODE_POUND:
                    return "KEYCODE_POUND";
                case (int)SystemKeyCode.KEYCODE_DPAD_UP:
                    return "KEYCODE_DPAD_UP";
                case (int)SystemKeyCode.KEYCODE_DPAD_DOWN:
                    return "KEYCODE_DPAD_DOWN";
                case (int)SystemKeyCode.KEYCODE_DPAD_LEFT:
                    return "KEYCODE_DPAD_LEFT";
                case (int)SystemKeyCode.KEYCODE_DPAD_RIGHT:
                    return "KEYCODE_DPAD_RIGHT";
                case (int)SystemKeyCode.KEYCODE_VOLUME_UP:
                    return "KEYCODE_VOLUME_UP";
                case (int)SystemKeyCode.KEYCODE_VOLUME_DOWN:
                    return "KEYCODE_VOLUME_DOWN";
                case (int)SystemKeyCode.KEYCODE_A:
                    return "KEYCODE_A";
                case (int)SystemKeyCode.KEYCODE_B:
                    return "KEYCODE_B";
                case (int)SystemKeyCode.KEYCODE_C:
                    return "KEYCODE_C";
                case (int)SystemKeyCode.KEYCODE_D:
                    return "KEYCODE_D";
                case (int)SystemKeyCode.KEYCODE_E:
                    return "KEYCODE_E";
                case (int)SystemKeyCode.KEYCODE_F:
                    return "KEYCODE_F";
                case (int)SystemKeyCode.KEYCODE_G:
                    return "KEYCODE_G";
                case (int)SystemKeyCode.KEYCODE_H:
                    return "KEYCODE_H";
                case (int)SystemKeyCode.KEYCODE_I:
                    return "KEYCODE_I";
                case (int)SystemKeyCode.KEYCODE_J:
                    return "KEYCODE_J";
                case (int)SystemKeyCode.KEYCODE_K:
                    return "KEYCODE_K";
                case (int)SystemKeyCode.KEYCODE_L:
                    return "KEYCODE_L";
                case (int)SystemKeyCode.KEYCODE_M:
                    return "KEYCODE_M";
                case (int)SystemKeyCode.KEYCODE_N:
                    return "KEYCODE_N";
                case (int)SystemKeyCode.KEYCODE_O:
                    return "KEYCODE_O";
                case (int)SystemKeyCode.KEYCODE_P:
                    return "KEYCODE_P";
                case (int)SystemKeyCode.KEYCODE_Q:
                    return "KEYCODE_Q";
                case (int)SystemKeyCode.KEYCODE_R:
                    return "KEYCODE_R";
                case (int)SystemKeyCode.KEYCODE_S:
                    return "KEYCODE_S";
                case (int)SystemKeyCode.KEYCODE_T:
                    return "KEYCODE_T";
                case (int)SystemKeyCode.KEYCODE_U:
                    return "KEYCODE_U";
                case (int)SystemKeyCode.KEYCODE_V:
                    return "KEYCODE_V";
                case (int)SystemKeyCode.KEYCODE_W:
                    return "KEYCODE_W";
                case (int)SystemKeyCode.KEYCODE_X:
                    return "KEYCODE_X";
                case (int)SystemKeyCode.KEYCODE_Y:
                    return "KEYCODE_Y";
                case (int)SystemKeyCode.KEYCODE_Z:
                    return "KEYCODE_Z";
                case (int)SystemKeyCode.KEYCODE_COMMA:
                    return "KEYCODE_COMMA";
                case (int)SystemKeyCode.KEYCODE_PERIOD:
                    return "KEYCODE_PERIOD";
                case (int)SystemKeyCode.KEYCODE_SHIFT_LEFT:
                    return "KEYCODE_SHIFT_LEFT";
                case (int)SystemKeyCode.KEYCODE_SHIFT_RIGHT:
                    return "KEYCODE_SHIFT_RIGHT";
                case (int)SystemKeyCode.KEYCODE_TAB:
                    return "KEYCODE_TAB";
                case (int)SystemKeyCode.KEYCODE_SPACE:
                    return "KEYCODE_SPACE";
                case (int)SystemKeyCode.KEYCODE_ENTER:
                    return "KEYCODE_ENTER";
                case (int)SystemKeyCode.KEYCODE_DEL:
                    return "KEYCODE_DEL";
                case (int)SystemKeyCode.KEYCODE_GRAVE:
                    return "KEYCODE_GRAVE";
                case (int)SystemKeyCode.KEYCODE_MINUS:
                    return "KEYCODE_MINUS";
                case (int)SystemKeyCode.KEYCODE_EQUALS:
                    return "KEYCODE_EQUALS";
                case (int)SystemKeyCode.KEYCODE_LEFT_BRACKET:
                    return "KEYCODE_LEFT_BRACKET";
                case (int)SystemKeyCode.KEYCODE_RIGHT_BRACKET:
                    return "KEYCODE_RIGHT_BRACKET";
                case (int)SystemKeyCode.KEYCODE_BACKSLASH:
                    return "KEYCODE_BACKSLASH";
                case (int)SystemKeyCode.KEYCODE_SEMICOLON:
                    return "KEYCODE_SEMICOLON";
                case (int)SystemKeyCode.KEYCODE_APOSTROPHE:
                    return "KEYCODE_APOSTROPHE";
                case (int)SystemKeyCode.KEYCODE_SLASH:
                    return "KEYCODE_SLASH";
                case (int)SystemKeyCode.KEYCODE_AT:
                    return "KEYCODE_AT";
                case (int)SystemKeyCode.KEYCODE_PLUS:
                    return "KEYCODE_PLUS";

                case (int)SystemKeyCode.KEYCODE_SEARCH:
                    return "KEYCODE_SEARCH";
                case (int)SystemKeyCode.KEYCODE_PAGE_UP:
                    return "KEYCODE_PAGE_UP";
                case (int)SystemKeyCode.KEYCODE_PAGE_DOWN:
                    return "KEYCODE_PAGE_DOWN";
                case (int)SystemKeyCode.KEYCODE_ESCAPE:
                    return "KEYCODE_ESCAPE";
                case (int)SystemKeyCode.KEYCODE_MOVE_HOME:
                    return "KEYCODE_MOVE_HOME";
                case (int)SystemKeyCode.KEYCODE_MOVE_END:
                    return "KEYCODE_MOVE_END";
                case (int)SystemKeyCode.KEYCODE_F1:
                    return "KEYCODE_F1";
                case (int)SystemKeyCode.KEYCODE_F2:
                    return "KEYCODE_F2";
                case (int)SystemKeyCode.KEYCODE_F3:
                    return "KEYCODE_F3";
                case (int)SystemKeyCode.KEYCODE_F4:
                    return "KEYCODE_F4";
                case (int)SystemKeyCode.KEYCODE_F5:
                    return "KEYCODE_F5";
                case (int)SystemKeyCode.KEYCODE_F6:
                    return "KEYCODE_F6";
                case (int)SystemKeyCode.KEYCODE_F7:
                    return "KEYCODE_F7";
                case (int)SystemKeyCode.KEYCODE_F8:
                    return "KEYCODE_F8";
                case (int)SystemKeyCode.KEYCODE_F9:
                    return "KEYCODE_F9";
                case (int)SystemKeyCode.KEYCODE_F10:
                    return "KEYCODE_F10";
                case (int)SystemKeyCode.KEYCODE_F11:
                    return "KEYCODE_F11";
                case (int)SystemKeyCode.KEYCODE_F12:
                    return "KEYCODE_F12";
                case (int)SystemKeyCode.KEYCODE_NUMPAD_LEFT_PAREN:
                    return "KEYCODE_NUMPAD_LEFT_PAREN";
                case (int)SystemKeyCode.KEYCODE_NUMPAD_RIGHT_PAREN:
                    return "KEYCODE_NUMPAD_RIGHT_PAREN";
                case (int)SystemKeyCode.KEYCODE_WINDOW:
                    return "KEYCODE_WINDOW";
                case (int)SystemKeyCode.KEYCODE_APP_SWITCH:
                    return "KEYCODE_APP_SWITCH";
                case (int)SystemKeyCode.KEYCODE_BRIGHTNESS_DOWN:
                    return "KEYCODE_BRIGHTNESS_DOWN";
                case (int)SystemKeyCode.KEYCODE_BRIGHTNESS_UP:
                    return "KEYCODE_BRIGHTNESS_UP";

                // Not Standard Key Code definition in RS35 / RS36 keyPressed supported
                case 231:
                    return "KEYCODE_SCAN_LEFT";
                // Three numbers give KEYCODE_SCAN_RIGHT and two give KEYCODE_SCAN_PISTOL, while
                // only 231 gives KEYCODE_SCAN_LEFT.
                case 232:
                case 288:
                case 550:
                    return "KEYCODE_SCAN_RIGHT";
                case 289:
                case 551:
                    return "KEYCODE_SCAN_PISTOL";
                // An empty result makes ReadNoKeyboard fall back on the button's KeyName to pick a
                // code.
                default:
                    return string.Empty;
            }
        }
    }
}
