/*
 * Turns one Android key definition into numbered setting items on a ToBarcode builder, with one
 * lookup table for the China key layout and another for the EU layout. The caller picks the
 * method, passes the builder by reference along with a slot index, and the matching case appends
 * items whose identifiers are an ADCtoBarcodeSetting value plus that index. Most keys add a code
 * item and an enabled item, while the scan triggers add a third wake-up item. Key names found in
 * both tables map to the same settings, so the two methods differ only in the keys each one alone
 * handles.
 */
using System;
using System.Windows;
using ADCtoBarcode;
using Serilog;

namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// Appends the China-layout settings for one key to AdcB and returns nothing. The index is
        /// added to every setting identifier, so index 2 with key.name "Key0" writes KeyPadKey0 + 2
        /// and KeyPadKey0Enabled + 2. If key.name matches no case, nothing is added and no error or
        /// log entry is produced. AdcB is a ref parameter, so if ToBarcode is a value type, the
        /// appended items still reach the caller's variable.
        /// </summary>
        private static void GenChinaKeyBarcode(ref ToBarcode AdcB, int index, Include.AndroidKey key)
        {
            // The match compares the whole string, case-sensitively, so "key0", "Key0 " or
            // "Dpad_Up" fall through every case. A null key.name also matches nothing and adds no
            // items, but a null key throws when its name is read.
            switch (key.name)
            {
                // Every case follows one pattern: cast the setting to Int64, add index, then call
                // AddItem with key.code and then with key.enabled. For example, index 4 with
                // "Key3" appends KeyPadKey3 + 4 and then KeyPadKey3Enabled + 4, in that order.
                case "Key0":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey0 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey0Enabled + index, key.enabled);
                    break;
                case "Key1":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey1 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey1Enabled + index, key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey2 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey2Enabled + index, key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey3 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey3Enabled + index, key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey4 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey4Enabled + index, key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey5 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey5Enabled + index, key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey6 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey6Enabled + index, key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey7 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey7Enabled + index, key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey8 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey8Enabled + index, key.enabled);
                    break;
                case "Key9":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey9 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey9Enabled + index, key.enabled);
                    break;
                // Direction-pad names use a space where the setting names use an underscore. Only
                // the exact spelling "Dpad Up" reaches this case; "Dpad_Up" adds nothing.
                case "Dpad Up":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Up + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_UpEnabled + index, key.enabled);
                    break;
                case "Dpad Down":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Down + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_DownEnabled + index, key.enabled);
                    break;
                case "Dpad Left":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Left + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_LeftEnabled + index, key.enabled);
                    break;
                case "Dpad Right":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Right + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_RightEnabled + index, key.enabled);
                    break;
                // Fn_ names are separate entries that write their own Fn_ settings, so a plain key
                // and its Fn_ twin are set independently. The order of these cases has no effect,
                // because a switch matches by value and duplicate labels do not compile.
                case "Fn_Key1":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey1 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey1Enabled + index, key.enabled);
                    break;
                case "Fn_Key2":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey2 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey2Enabled + index, key.enabled);
                    break;
                case "Fn_Key3":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey3 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey3Enabled + index, key.enabled);
                    break;
                case "Fn_Key4":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey4 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey4Enabled + index, key.enabled);
                    break;
                case "Fn_Key5":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey5 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey5Enabled + index, key.enabled);
                    break;
                case "Fn_Key6":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey6 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey6Enabled + index, key.enabled);
                    break;
                case "Fn_Key7":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey7 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey7Enabled + index, key.enabled);
                    break;
                case "Fn_Key8":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey8 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey8Enabled + index, key.enabled);
                    break;
                case "Fn_Key9":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey9 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey9Enabled + index, key.enabled);
                    break;
                case "Fn_Key0":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey0 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadKey0Enabled + index, key.enabled);
                    break;
                // "Fn_Minus" writes Fn_Minus, while the plain "Minus" below writes KeyPadMinus.
                // Because the setting names are not built the same way, a key name cannot be
                // turned into a setting name by adding a prefix, and each pair has to be listed
                // here.
                case "Fn_Minus":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Minus + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_MinusEnabled + index, key.enabled);
                    break;
                case "Minus":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadMinus + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadMinusEnabled + index, key.enabled);
                    break;
                // "Period" writes KeyPad_Period and "Fn_Period" writes Fn_KeyPadPeriod, another
                // pair with unrelated naming. Any new key needs its own explicit case.
                case "Period":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPad_Period + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPad_PeriodEnabled + index, key.enabled);
                    break;
                case "Fn_Period":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadPeriod + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadPeriodEnabled + index, key.enabled);
                    break;
                // "Back" writes the Back settings, which are separate from the Soft_Back settings
                // reached by "Soft_Back" further down. Both names can appear in one key list, and
                // each adds its own pair of items.
                case "Back":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Back + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.BackEnabled + index, key.enabled);
                    break;
                case "Fn_Back":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Back + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_BackEnabled + index, key.enabled);
                    break;
                // "Enter" writes KeyPadEnter, but "Fn_Enter" writes Fn_Enter rather than an
                // Fn_KeyPad form. Check the setting name of each case directly instead of
                // inferring it from the key name.
                case "Enter":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadEnter + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadEnterEnabled + index, key.enabled);
                    break;
                case "Fn_Enter":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Enter + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_EnterEnabled + index, key.enabled);
                    break;
                // Prog1, Prog2 and their Fn_ forms appear only in this table. Passing them to
                // GenEUKeyBarcode adds nothing.
                case "Prog1":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyborad_Prog1 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyborad_Prog1Enabled + index, key.enabled);
                    break;
                case "Prog2":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyborad_Prog2 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyborad_Prog2Enabled + index, key.enabled);
                    break;
                case "Fn_Prog1":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Keyborad_Prog1 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Keyborad_Prog1Enabled + index, key.enabled);
                    break;
                case "Fn_Prog2":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Keyborad_Prog2 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Keyborad_Prog2Enabled + index, key.enabled);
                    break;
                // "Backspace", "Fn_Backspace" and "Shift_Backspace" are three distinct names. Each
                // one writes its own code and enabled pair at the same index offset.
                case "Backspace":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadBackspace + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadBackspaceEnabled + index, key.enabled);
                    break;
                // The volume keys write the same VolumeUp and VolumeDown settings in both tables,
                // so the choice of region does not change their items.
                case "Volume Up":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeUp + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeUpEnabled + index, key.enabled);
                    break;
                case "Volume Down":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeDown + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeDownEnabled + index, key.enabled);
                    break;
                // Fn_ direction-pad names mix both conventions: an underscore after the prefix and
                // a space before the direction, as in "Fn_Dpad Up". Both must be spelled exactly
                // for the case to match.
                case "Fn_Dpad Up":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_Up + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_UpEnabled + index, key.enabled);
                    break;
                case "Fn_Dpad Down":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_Down + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_DownEnabled + index, key.enabled);
                    break;
                case "Fn_Dpad Left":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_Left + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_LeftEnabled + index, key.enabled);
                    break;
                case "Fn_Dpad Right":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_Right + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_Dpad_RightEnabled + index, key.enabled);
                    break;
                case "Fn_Backspace":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadBackspace + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Fn_KeyPadBackspaceEnabled + index, key.enabled);
                    break;
                // Scan triggers are the only keys that write a third item: key.wakeup goes to the
                // WakeUpEnabled setting at the same offset, after code and enabled. For example,
                // index 1 with "Scan" appends Scan + 1, ScanEnabled + 1 and ScanWakeUpEnabled + 1.
                // Every other case ignores key.wakeup, so any value set on those keys is never
                // written.
                case "Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.ScanWakeUpEnabled + index, key.wakeup);
                    break;
                // "Left Scan" and "Right Scan" follow the same three-item pattern with their own
                // Left_Scan and Right_Scan settings. They are independent of the "Scan" case
                // above.
                case "Left Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Left_Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Left_ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Left_ScanWakeUpEnabled + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Right_Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Right_ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Right_ScanWakeUpEnabled + index, key.wakeup);
                    break;
                // The Soft_ names use an underscore after the prefix, but "Soft_App Switch" keeps
                // a space inside and writes Soft_App_Switch. That space must be present for the
                // match to succeed.
                case "Soft_Back":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_Back + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_BackEnabled + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_Home + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_HomeEnabled + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_App_Switch + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_App_SwitchEnabled + index, key.enabled);
                    break;
                // "Shift_Backspace" writes only code and enabled, with no wake-up item, even
                // though it has its own dedicated settings.
                case "Shift_Backspace":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Shift_Backspace + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Shift_BackspaceEnabled + index, key.enabled);
                    break;
                // "Pistol Scan" is the fourth three-item trigger, writing code, enabled and
                // key.wakeup to the Pistol_Scan settings. There is no default case, so any other
                // name reaches the end of the method with no items added.
                case "Pistol Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Pistol_Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Pistol_ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Pistol_ScanWakeUpEnabled + index, key.wakeup);
                    break;
            }
        }

        /// <summary>
        /// Appends the EU-layout settings for one key, using the same index offset, the same ref
        /// builder and the same silent skip on unknown names as GenChinaKeyBarcode. Its table drops
        /// the Fn_, Prog and Minus names and adds F1 to F8, Comma, TAB and Home. A key list sent
        /// through the wrong method loses those region-only keys without any signal.
        /// </summary>
        private static void GenEUKeyBarcode(ref ToBarcode AdcB, int index, Include.AndroidKey key)
        {
            // Names shared with the China table write identical settings. If a shared key's
            // mapping changes in only one method, the same key would produce different items
            // depending on region.
            switch (key.name)
            {
                // Digit keys produce exactly the same identifiers as in the China table for the
                // same index. For example, index 0 with "Key7" gives KeyPadKey7 and
                // KeyPadKey7Enabled whichever method runs.
                case "Key0":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey0 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey0Enabled + index, key.enabled);
                    break;
                case "Key1":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey1 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey1Enabled + index, key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey2 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey2Enabled + index, key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey3 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey3Enabled + index, key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey4 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey4Enabled + index, key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey5 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey5Enabled + index, key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey6 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey6Enabled + index, key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey7 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey7Enabled + index, key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey8 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey8Enabled + index, key.enabled);
                    break;
                case "Key9":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey9 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadKey9Enabled + index, key.enabled);
                    break;
                // The direction-pad names keep their space here as well. There are no Fn_
                // direction cases, so "Fn_Dpad Up" matches nothing in this method.
                case "Dpad Up":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Up + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_UpEnabled + index, key.enabled);
                    break;
                case "Dpad Down":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Down + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_DownEnabled + index, key.enabled);
                    break;
                case "Dpad Left":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Left + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_LeftEnabled + index, key.enabled);
                    break;
                case "Dpad Right":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_Right + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Dpad_RightEnabled + index, key.enabled);
                    break;
                // This table has no Fn_ cases at all, so "Fn_Enter", "Fn_Back" or any other Fn_
                // entry reaching this method adds no items.
                case "Enter":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadEnter + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadEnterEnabled + index, key.enabled);
                    break;
                case "Back":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Back + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.BackEnabled + index, key.enabled);
                    break;
                case "Backspace":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadBackspace + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPadBackspaceEnabled + index, key.enabled);
                    break;
                case "Period":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPad_Period + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.KeyPad_PeriodEnabled + index, key.enabled);
                    break;
                // The name "Comma" writes the Keyboard_SwitchInputMethod settings, not a setting
                // named after a comma. Searching the settings for a comma entry will not find this
                // mapping.
                case "Comma":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyboard_SwitchInputMethod + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyboard_SwitchInputMethodEnabled + index, key.enabled);
                    break;
                // "TAB" is matched in upper case only, so "Tab" or "tab" falls through and adds
                // nothing.
                case "TAB":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyboard_Tab + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyboard_TabEnabled + index, key.enabled);
                    break;
                // "Home" writes Keyboard_Home, a different setting from the Soft_Home written by
                // "Soft_Home". Both can appear in one key list, and each adds its own pair.
                case "Home":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyboard_Home + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Keyboard_HomeEnabled + index, key.enabled);
                    break;
                // The volume cases match the China table exactly, so a volume key produces the
                // same two identifiers in either region for a given index.
                case "Volume Up":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeUp + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeUpEnabled + index, key.enabled);
                    break;
                case "Volume Down":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeDown + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.VolumeDownEnabled + index, key.enabled);
                    break;
                // F1 to F8 exist only in this table, each writing a code and enabled pair. Names
                // beyond F8, such as "F9", have no case and are dropped without notice.
                case "F1":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F1 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F1Enabled + index, key.enabled);
                    break;
                case "F2":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F2 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F2Enabled + index, key.enabled);
                    break;
                case "F3":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F3 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F3Enabled + index, key.enabled);
                    break;
                case "F4":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F4 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F4Enabled + index, key.enabled);
                    break;
                case "F5":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F5 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F5Enabled + index, key.enabled);
                    break;
                case "F6":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F6 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F6Enabled + index, key.enabled);
                    break;
                case "F7":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F7 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F7Enabled + index, key.enabled);
                    break;
                case "F8":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F8 + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.F8Enabled + index, key.enabled);
                    break;
                // The scan triggers behave as in the China table, including the third key.wakeup
                // item. A scan entry therefore yields the same three identifiers whichever method
                // handles it.
                case "Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.ScanWakeUpEnabled + index, key.wakeup);
                    break;
                case "Left Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Left_Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Left_ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Left_ScanWakeUpEnabled + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Right_Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Right_ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Right_ScanWakeUpEnabled + index, key.wakeup);
                    break;
                // The Soft_ cases are identical to the China table, including the space in
                // "Soft_App Switch" mapping to Soft_App_Switch.
                case "Soft_Back":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_Back + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_BackEnabled + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_Home + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_HomeEnabled + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_App_Switch + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Soft_App_SwitchEnabled + index, key.enabled);
                    break;
                case "Shift_Backspace":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Shift_Backspace + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Shift_BackspaceEnabled + index, key.enabled);
                    break;
                // The final case appends three Pistol_Scan items. With no default branch, any name
                // not listed in this method leaves AdcB exactly as it was passed in.
                case "Pistol Scan":
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Pistol_Scan + index, key.code);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Pistol_ScanEnabled + index, key.enabled);
                    AdcB.AddItem((Int64)ADCtoBarcodeSetting.Pistol_ScanWakeUpEnabled + index, key.wakeup);
                    break;
            }
        }

    }
}
