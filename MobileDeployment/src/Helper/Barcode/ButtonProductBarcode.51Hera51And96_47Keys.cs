/*
 * Turns the settings of one AndroidKey into numbered items on a ToBarcode, with one method for
 * each device key layout. Each method switches on the key's name. For a name it knows, it adds the
 * key's code and its enabled flag, and for some keys also its wakeup flag. Each item's id is a
 * per-key base plus the caller's index. A name that a layout does not list adds nothing and raises
 * no error. The methods share no state, and everything they produce lands in the AdcB passed by
 * ref.
 */
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Include;
using Newtonsoft.Json.Linq;
using ADCtoBarcode;

namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// Layout covering the volume keys, four soft keys and two scan triggers. Wakeup is written
        /// only for the volume and scan keys. Every id here also appears with the same base in
        /// Gen_Hera51KeyBarcode, and Pistol Scan is the one name found only in this method.
        /// </summary>
        private static void Gen51_KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            // Matching is an exact, case-sensitive string comparison, here and in the two methods
            // below, so "volume up" or a trailing space falls through with no item added. A null
            // name also matches no case, while a null key throws NullReferenceException on
            // key.name.
            switch (key.name)
            {
                case "Volume Up":
                    // The id is a long, because the hex base is larger than uint can hold, so
                    // index is widened before the add. The last two hex digits are left zero for
                    // index, so ids stay apart only while index is in 0..0xFF. For example, index
                    // 3 gives 0xB025B0103, but index 0x100 would give 0xB025B0200, the id of the
                    // enabled item below.
                    AdcB.AddItem(0xB025B0100 + index, key.code);
                    // The 01, 02 or 03 just before the final 00 picks the field (code, enabled,
                    // wakeup), while the key's base, here 0xB025B, stays the same across its
                    // calls.
                    AdcB.AddItem(0xB025B0200 + index, key.enabled);
                    AdcB.AddItem(0xB025B0300 + index, key.wakeup);
                    break;
                case "Volume Down":
                    AdcB.AddItem(0xB025C0100 + index, key.code);
                    AdcB.AddItem(0xB025C0200 + index, key.enabled);
                    AdcB.AddItem(0xB025C0300 + index, key.wakeup);
                    break;
                // Soft keys carry no wakeup item, so key.wakeup is ignored for them whatever its
                // value.
                case "Soft_Back":
                    AdcB.AddItem(0xB02670100 + index, key.code);
                    AdcB.AddItem(0xB02670200 + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem(0xB02680100 + index, key.code);
                    AdcB.AddItem(0xB02680200 + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem(0xB02690100 + index, key.code);
                    AdcB.AddItem(0xB02690200 + index, key.enabled);
                    break;
                case "Soft_Search":
                    AdcB.AddItem(0xB026E0100 + index, key.code);
                    AdcB.AddItem(0xB026E0200 + index, key.enabled);
                    break;
                case "Right Scan":
                    AdcB.AddItem(0xB023D0100 + index, key.code);
                    AdcB.AddItem(0xB023D0200 + index, key.enabled);
                    AdcB.AddItem(0xB023D0300 + index, key.wakeup);
                    break;
                // Pistol Scan follows the same three-item pattern as Right Scan, under its own
                // base 0xB026C.
                case "Pistol Scan":
                    AdcB.AddItem(0xB026C0100 + index, key.code);
                    AdcB.AddItem(0xB026C0200 + index, key.enabled);
                    AdcB.AddItem(0xB026C0300 + index, key.wakeup);
                    break;

            }
        }

        /// <summary>
        /// Same mapping as Gen51_KeyBarcode with identical ids, minus the Pistol Scan case, so a
        /// key named "Pistol Scan" passed here produces no item.
        /// </summary>
        private static void Gen_Hera51KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            switch (key.name)
            {
                case "Volume Up":
                    AdcB.AddItem(0xB025B0100 + index, key.code);
                    AdcB.AddItem(0xB025B0200 + index, key.enabled);
                    AdcB.AddItem(0xB025B0300 + index, key.wakeup);
                    break;
                case "Volume Down":
                    AdcB.AddItem(0xB025C0100 + index, key.code);
                    AdcB.AddItem(0xB025C0200 + index, key.enabled);
                    AdcB.AddItem(0xB025C0300 + index, key.wakeup);
                    break;
                // As in Gen51_KeyBarcode, the soft keys get only code and enabled.
                case "Soft_Back":
                    AdcB.AddItem(0xB02670100 + index, key.code);
                    AdcB.AddItem(0xB02670200 + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem(0xB02680100 + index, key.code);
                    AdcB.AddItem(0xB02680200 + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem(0xB02690100 + index, key.code);
                    AdcB.AddItem(0xB02690200 + index, key.enabled);
                    break;
                case "Soft_Search":
                    AdcB.AddItem(0xB026E0100 + index, key.code);
                    AdcB.AddItem(0xB026E0200 + index, key.enabled);
                    break;
                // Right Scan's base 0xB023D is used by all three methods, so the same key settings
                // encode to the same ids whichever layout is chosen.
                case "Right Scan":
                    AdcB.AddItem(0xB023D0100 + index, key.code);
                    AdcB.AddItem(0xB023D0200 + index, key.enabled);
                    AdcB.AddItem(0xB023D0300 + index, key.wakeup);
                    break;

            }
        }

        /// <summary>
        /// Layout for a keypad with digits, letters, editing keys, two programmable keys, three
        /// scan triggers and Fx to Fz. Only the scan keys get a wakeup item, and every other case
        /// writes code and enabled only. None of the volume or soft key names from the two methods
        /// above appear here, so those keys add no items.
        /// </summary>
        private static void Gen96_47KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            switch (key.name)
            {
                // Digit bases rise by one per key, from Key0 at 0xB0201 to Key9 at 0xB020A, so
                // digit n sits at 0xB0201 + n in that part of the id.
                case "Key0":
                    AdcB.AddItem(0xB02010100 + index, key.code);
                    AdcB.AddItem(0xB02010200 + index, key.enabled);
                    break;
                case "Key1":
                    AdcB.AddItem(0xB02020100 + index, key.code);
                    AdcB.AddItem(0xB02020200 + index, key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem(0xB02030100 + index, key.code);
                    AdcB.AddItem(0xB02030200 + index, key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem(0xB02040100 + index, key.code);
                    AdcB.AddItem(0xB02040200 + index, key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem(0xB02050100 + index, key.code);
                    AdcB.AddItem(0xB02050200 + index, key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem(0xB02060100 + index, key.code);
                    AdcB.AddItem(0xB02060200 + index, key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem(0xB02070100 + index, key.code);
                    AdcB.AddItem(0xB02070200 + index, key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem(0xB02080100 + index, key.code);
                    AdcB.AddItem(0xB02080200 + index, key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem(0xB02090100 + index, key.code);
                    AdcB.AddItem(0xB02090200 + index, key.enabled);
                    break;
                case "Key9":
                    AdcB.AddItem(0xB020A0100 + index, key.code);
                    AdcB.AddItem(0xB020A0200 + index, key.enabled);
                    break;
                // Enter, Backspace and Period use 0xB022C, 0xB022D and 0xB022A, which follow
                // neither the digit run nor the letter run, so each has to be read from its own
                // case.
                case "Enter":
                    AdcB.AddItem(0xB022C0100 + index, key.code);
                    AdcB.AddItem(0xB022C0200 + index, key.enabled);
                    break;
                case "Backspace":
                    AdcB.AddItem(0xB022D0100 + index, key.code);
                    AdcB.AddItem(0xB022D0200 + index, key.enabled);
                    break;
                case "Period":
                    AdcB.AddItem(0xB022A0100 + index, key.code);
                    AdcB.AddItem(0xB022A0200 + index, key.enabled);
                    break;
                // Prog1 and Prog2 take adjacent bases, 0xB025F and 0xB0260.
                case "Prog1":
                    AdcB.AddItem(0xB025F0100 + index, key.code);
                    AdcB.AddItem(0xB025F0200 + index, key.enabled);
                    break;
                case "Prog2":
                    AdcB.AddItem(0xB02600100 + index, key.code);
                    AdcB.AddItem(0xB02600200 + index, key.enabled);
                    break;
                // Letter bases run consecutively from KeyA at 0xB020F to KeyZ at 0xB0228. For
                // example, KeyD is 0xB020F + 3 = 0xB0212.
                case "KeyA":
                    AdcB.AddItem(0xB020F0100 + index, key.code);
                    AdcB.AddItem(0xB020F0200 + index, key.enabled);
                    break;
                case "KeyB":
                    AdcB.AddItem(0xB02100100 + index, key.code);
                    AdcB.AddItem(0xB02100200 + index, key.enabled);
                    break;
                case "KeyC":
                    AdcB.AddItem(0xB02110100 + index, key.code);
                    AdcB.AddItem(0xB02110200 + index, key.enabled);
                    break;
                case "KeyD":
                    AdcB.AddItem(0xB02120100 + index, key.code);
                    AdcB.AddItem(0xB02120200 + index, key.enabled);
                    break;
                case "KeyE":
                    AdcB.AddItem(0xB02130100 + index, key.code);
                    AdcB.AddItem(0xB02130200 + index, key.enabled);
                    break;
                case "KeyF":
                    AdcB.AddItem(0xB02140100 + index, key.code);
                    AdcB.AddItem(0xB02140200 + index, key.enabled);
                    break;
                case "KeyG":
                    AdcB.AddItem(0xB02150100 + index, key.code);
                    AdcB.AddItem(0xB02150200 + index, key.enabled);
                    break;
                case "KeyH":
                    AdcB.AddItem(0xB02160100 + index, key.code);
                    AdcB.AddItem(0xB02160200 + index, key.enabled);
                    break;
                case "KeyI":
                    AdcB.AddItem(0xB02170100 + index, key.code);
                    AdcB.AddItem(0xB02170200 + index, key.enabled);
                    break;
                case "KeyJ":
                    AdcB.AddItem(0xB02180100 + index, key.code);
                    AdcB.AddItem(0xB02180200 + index, key.enabled);
                    break;
                case "KeyK":
                    AdcB.AddItem(0xB02190100 + index, key.code);
                    AdcB.AddItem(0xB02190200 + index, key.enabled);
                    break;
                case "KeyL":
                    AdcB.AddItem(0xB021A0100 + index, key.code);
                    AdcB.AddItem(0xB021A0200 + index, key.enabled);
                    break;
                case "KeyM":
                    AdcB.AddItem(0xB021B0100 + index, key.code);
                    AdcB.AddItem(0xB021B0200 + index, key.enabled);
                    break;
                case "KeyN":
                    AdcB.AddItem(0xB021C0100 + index, key.code);
                    AdcB.AddItem(0xB021C0200 + index, key.enabled);
                    break;
                case "KeyO":
                    AdcB.AddItem(0xB021D0100 + index, key.code);
                    AdcB.AddItem(0xB021D0200 + index, key.enabled);
                    break;
                case "KeyP":
                    AdcB.AddItem(0xB021E0100 + index, key.code);
                    AdcB.AddItem(0xB021E0200 + index, key.enabled);
                    break;
                case "KeyQ":
                    AdcB.AddItem(0xB021F0100 + index, key.code);
                    AdcB.AddItem(0xB021F0200 + index, key.enabled);
                    break;
                case "KeyR":
                    AdcB.AddItem(0xB02200100 + index, key.code);
                    AdcB.AddItem(0xB02200200 + index, key.enabled);
                    break;
                case "KeyS":
                    AdcB.AddItem(0xB02210100 + index, key.code);
                    AdcB.AddItem(0xB02210200 + index, key.enabled);
                    break;
                case "KeyT":
                    AdcB.AddItem(0xB02220100 + index, key.code);
                    AdcB.AddItem(0xB02220200 + index, key.enabled);
                    break;
                case "KeyU":
                    AdcB.AddItem(0xB02230100 + index, key.code);
                    AdcB.AddItem(0xB02230200 + index, key.enabled);
                    break;
                case "KeyV":
                    AdcB.AddItem(0xB02240100 + index, key.code);
                    AdcB.AddItem(0xB02240200 + index, key.enabled);
                    break;
                case "KeyW":
                    AdcB.AddItem(0xB02250100 + index, key.code);
                    AdcB.AddItem(0xB02250200 + index, key.enabled);
                    break;
                case "KeyX":
                    AdcB.AddItem(0xB02260100 + index, key.code);
                    AdcB.AddItem(0xB02260200 + index, key.enabled);
                    break;
                case "KeyY":
                    AdcB.AddItem(0xB02270100 + index, key.code);
                    AdcB.AddItem(0xB02270200 + index, key.enabled);
                    break;
                case "KeyZ":
                    AdcB.AddItem(0xB02280100 + index, key.code);
                    AdcB.AddItem(0xB02280200 + index, key.enabled);
                    break;
                // Scan, Left Scan and Right Scan take consecutive bases 0xB023B to 0xB023D and,
                // unlike every other key in this method, also write wakeup.
                case "Scan":
                    AdcB.AddItem(0xB023B0100 + index, key.code);
                    AdcB.AddItem(0xB023B0200 + index, key.enabled);
                    AdcB.AddItem(0xB023B0300 + index, key.wakeup);
                    break;
                case "Left Scan":
                    AdcB.AddItem(0xB023C0100 + index, key.code);
                    AdcB.AddItem(0xB023C0200 + index, key.enabled);
                    AdcB.AddItem(0xB023C0300 + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem(0xB023D0100 + index, key.code);
                    AdcB.AddItem(0xB023D0200 + index, key.enabled);
                    AdcB.AddItem(0xB023D0300 + index, key.wakeup);
                    break;
                // Fx, Fy and Fz use bases 0xB032C to 0xB032E, outside the 0xB02xx range used by
                // every other key in this file, but with the same 0100 and 0200 field suffixes.
                case "Fx":
                    AdcB.AddItem(0xB032C0100 + index, key.code);
                    AdcB.AddItem(0xB032C0200 + index, key.enabled);
                    break;
                case "Fy":
                    AdcB.AddItem(0xB032D0100 + index, key.code);
                    AdcB.AddItem(0xB032D0200 + index, key.enabled);
                    break;
                // Fz is the last case and there is no default, so any name not listed above
                // returns with AdcB unchanged.
                case "Fz":
                    AdcB.AddItem(0xB032E0100 + index, key.code);
                    AdcB.AddItem(0xB032E0200 + index, key.enabled);
                    break;
            }
        }
        
    }
}
