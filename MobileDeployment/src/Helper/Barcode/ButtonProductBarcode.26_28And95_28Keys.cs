/*
 * Turns one named Android key setting into numbered items on a ToBarcode builder, with one table
 * for the 26_28 layout and one for the 95_28 layout. Each method switches on key.name and picks
 * fixed base numbers for that key. It adds the caller's index to each base and calls AddItem for
 * key.code, key.enabled and, for scan-type keys, key.wakeup. The builder is passed by ref and only
 * appended to, so a caller can run either method once per key to build up items on the same
 * builder. Names that appear in both tables map to the same base numbers in each.
 */
using ADCtoBarcode;
using AdcProductLib;
using GaldeVik;
using MobileDeployment.Helper.Include;
using Serilog;

namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// Adds the items for one key of the 26_28 layout. Because the builder is passed by ref,
        /// AddItem acts on the caller's own ToBarcode variable even if that type is a value type.
        /// index is added unchanged to every base, so the same key written with different index
        /// values lands on different item numbers. For example, Key0 with index 3 yields item
        /// 47278260483 for the code and 47278260739 for the enabled flag.
        /// </summary>
        private static void Gen26_28KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            // Matching is exact and case-sensitive on key.name. A name with no case here,
            // including a null name, falls through without adding anything and without raising an
            // error, while a null key throws before the switch is reached.
            switch (key.name) 
            {
                /************************************/
                /************* Key Code *************/
                /************************************/
                case "Key0": AdcB.AddItem(47278260480 + index, key.code); AdcB.AddItem(47278260736 + index, key.enabled); break;
                // Within each case the enabled item sits 256 above the code item, and consecutive
                // digit keys step by 65536: Key1's code base 47278326016 is Key0's 47278260480
                // plus 65536. An index from 0 to 255 keeps a key's code and enabled items apart,
                // and a larger index reaches the other item's number.
                case "Key1": AdcB.AddItem(47278326016 + index, key.code); AdcB.AddItem(47278326272 + index, key.enabled); break;
                case "Key2": AdcB.AddItem(47278391552 + index, key.code); AdcB.AddItem(47278391808 + index, key.enabled); break;
                case "Key3": AdcB.AddItem(47278457088 + index, key.code); AdcB.AddItem(47278457344 + index, key.enabled); break;
                case "Key4": AdcB.AddItem(47278522624 + index, key.code); AdcB.AddItem(47278522880 + index, key.enabled); break;
                case "Key5": AdcB.AddItem(47278588160 + index, key.code); AdcB.AddItem(47278588416 + index, key.enabled); break;
                case "Key6": AdcB.AddItem(47278653696 + index, key.code); AdcB.AddItem(47278653952 + index, key.enabled); break;
                case "Key7": AdcB.AddItem(47278719232 + index, key.code); AdcB.AddItem(47278719488 + index, key.enabled); break;
                case "Key8": AdcB.AddItem(47278784768 + index, key.code); AdcB.AddItem(47278785024 + index, key.enabled); break;
                case "Key9": AdcB.AddItem(47278850304 + index, key.code); AdcB.AddItem(47278850560 + index, key.enabled); break;
                // Comma and Period follow the same code-then-enabled pair but take bases outside
                // the digit run, and Period's bases are the same in the 95_28 table.
                case "Comma": AdcB.AddItem(47280881920 + index, key.code); AdcB.AddItem(47280882176 + index, key.enabled); break;
                case "Period": AdcB.AddItem(47280947456 + index, key.code); AdcB.AddItem(47280947712 + index, key.enabled); break;

                /************************************/
                /************* Fn1 Code *************/
                /************************************/
                case "Prog1": AdcB.AddItem(47284420864 + index, key.code); AdcB.AddItem(47284421120 + index, key.enabled); break;
                // Back and Backspace are separate cases with different bases, so the configured
                // name must match exactly to reach the intended one.
                case "Back": AdcB.AddItem(47284093184 + index, key.code); AdcB.AddItem(47284093440 + index, key.enabled); break;
                case "Backspace": AdcB.AddItem(47281144064 + index, key.code); AdcB.AddItem(47281144320 + index, key.enabled); break;
                case "Prog2": AdcB.AddItem(47284486400 + index, key.code); AdcB.AddItem(47284486656 + index, key.enabled); break;

                /************************************/
                /************* Fn2 Code *************/
                /************************************/
                case "Enter": AdcB.AddItem(47281078528 + index, key.code); AdcB.AddItem(47281078784 + index, key.enabled); break;
                // F1 through F4 are 65536 apart from one another, each with its enabled item 256
                // above its code item.
                case "F1": AdcB.AddItem(47281275136 + index, key.code); AdcB.AddItem(47281275392 + index, key.enabled); break;
                case "F2": AdcB.AddItem(47281340672 + index, key.code); AdcB.AddItem(47281340928 + index, key.enabled); break;
                case "F3": AdcB.AddItem(47281406208 + index, key.code); AdcB.AddItem(47281406464 + index, key.enabled); break;
                case "F4": AdcB.AddItem(47281471744 + index, key.code); AdcB.AddItem(47281472000 + index, key.enabled); break;

                /************************************/
                /************* Trigger Code *************/
                /************************************/
                case "Dpad Up": AdcB.AddItem(47278915840 + index, key.code); AdcB.AddItem(47278916096 + index, key.enabled); break;
                case "Dpad Down": AdcB.AddItem(47278981376 + index, key.code); AdcB.AddItem(47278981632 + index, key.enabled); break;
                case "Dpad Left": AdcB.AddItem(47279046912 + index, key.code); AdcB.AddItem(47279047168 + index, key.enabled); break;
                case "Dpad Right": AdcB.AddItem(47279112448 + index, key.code); AdcB.AddItem(47279112704 + index, key.enabled); break;
                // Scan-type keys write a third item: key.wakeup goes 256 above the enabled item
                // and 512 above the code item. For example, Scan with index 0 writes 47282061568,
                // 47282061824 and 47282062080.
                case "Scan": AdcB.AddItem(47282061568 + index, key.code); AdcB.AddItem(47282061824 + index, key.enabled); AdcB.AddItem(47282062080 + index, key.wakeup); break;
                case "Left Scan": AdcB.AddItem(47282127104 + index, key.code); AdcB.AddItem(47282127360 + index, key.enabled); AdcB.AddItem(47282127616 + index, key.wakeup); break;
                case "Right Scan": AdcB.AddItem(47282192640 + index, key.code); AdcB.AddItem(47282192896 + index, key.enabled); AdcB.AddItem(47282193152 + index, key.wakeup); break;
                // Pistol Scan also takes the three-item form, though its base lies well away from
                // the other scan keys.
                case "Pistol Scan": AdcB.AddItem(47285272832 + index, key.code); AdcB.AddItem(47285273088 + index, key.enabled); AdcB.AddItem(47285273344 + index, key.wakeup); break;
                // Volume keys carry only code and enabled, so any wakeup value set on them is not
                // written.
                case "Volume Up": AdcB.AddItem(47284158720 + index, key.code); AdcB.AddItem(47284158976 + index, key.enabled); break;
                case "Volume Down": AdcB.AddItem(47284224256 + index, key.code); AdcB.AddItem(47284224512 + index, key.enabled); break;

                /************************************/
                /************* Soft Code *************/
                /************************************/
                case "Shift_Backspace": AdcB.AddItem(47285141760 + index, key.code); AdcB.AddItem(47285142016 + index, key.enabled); break;
                // Soft_ keys use the same bases in both methods, so with the same index a soft-key
                // setting produces identical items whichever layout is chosen.
                case "Soft_Back": AdcB.AddItem(47284945152 + index, key.code); AdcB.AddItem(47284945408 + index, key.enabled); break;
                case "Soft_Home": AdcB.AddItem(47285010688 + index, key.code); AdcB.AddItem(47285010944 + index, key.enabled); break;
                case "Soft_App Switch": AdcB.AddItem(47285076224 + index, key.code); AdcB.AddItem(47285076480 + index, key.enabled); break;

                /************************************/
                /************* Custom Code *************/
                /************************************/
                case "F5": AdcB.AddItem(47281537280 + index, key.code); AdcB.AddItem(47281537536 + index, key.enabled); break;
                // F5 to F8 extend the F1 to F4 run at the same 65536 step: F4's base 47281471744
                // plus 65536 gives F5's 47281537280.
                case "F6": AdcB.AddItem(47281602816 + index, key.code); AdcB.AddItem(47281603072 + index, key.enabled); break;
                case "F7": AdcB.AddItem(47281668352 + index, key.code); AdcB.AddItem(47281668608 + index, key.enabled); break;
                case "F8": AdcB.AddItem(47281733888 + index, key.code); AdcB.AddItem(47281734144 + index, key.enabled); break;
            }
        }
        /// <summary>
        /// Adds the items for one key of the 95_28 layout, with the same ref builder, index offset
        /// and no-match behaviour as Gen26_28KeyBarcode. It accepts ESC and the Fn_ combinations,
        /// which the other table lacks. It has no case for Comma, Back, Volume Up, Volume Down,
        /// Shift_Backspace or F5 to F8.
        /// </summary>
        private static void Gen95_28KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            // A name not listed here is ignored, so passing a 26_28-only name such as Volume Up to
            // this method adds nothing to the builder.
            switch (key.name)
            {
                /************************************/
                /************* Key Code *************/
                /************************************/
                case "Key0": AdcB.AddItem(47278260480 + index, key.code); AdcB.AddItem(47278260736 + index, key.enabled); break;
                case "Key1": AdcB.AddItem(47278326016 + index, key.code); AdcB.AddItem(47278326272 + index, key.enabled); break;
                case "Key2": AdcB.AddItem(47278391552 + index, key.code); AdcB.AddItem(47278391808 + index, key.enabled); break;
                case "Key3": AdcB.AddItem(47278457088 + index, key.code); AdcB.AddItem(47278457344 + index, key.enabled); break;
                case "Key4": AdcB.AddItem(47278522624 + index, key.code); AdcB.AddItem(47278522880 + index, key.enabled); break;
                case "Key5": AdcB.AddItem(47278588160 + index, key.code); AdcB.AddItem(47278588416 + index, key.enabled); break;
                case "Key6": AdcB.AddItem(47278653696 + index, key.code); AdcB.AddItem(47278653952 + index, key.enabled); break;
                case "Key7": AdcB.AddItem(47278719232 + index, key.code); AdcB.AddItem(47278719488 + index, key.enabled); break;
                case "Key8": AdcB.AddItem(47278784768 + index, key.code); AdcB.AddItem(47278785024 + index, key.enabled); break;
                case "Key9": AdcB.AddItem(47278850304 + index, key.code); AdcB.AddItem(47278850560 + index, key.enabled); break;
                case "Dpad Up": AdcB.AddItem(47278915840 + index, key.code); AdcB.AddItem(47278916096 + index, key.enabled); break;
                case "Dpad Down": AdcB.AddItem(47278981376 + index, key.code); AdcB.AddItem(47278981632 + index, key.enabled); break;
                case "Dpad Left": AdcB.AddItem(47279046912 + index, key.code); AdcB.AddItem(47279047168 + index, key.enabled); break;
                case "Dpad Right": AdcB.AddItem(47279112448 + index, key.code); AdcB.AddItem(47279112704 + index, key.enabled); break;
                case "Enter": AdcB.AddItem(47281078528 + index, key.code); AdcB.AddItem(47281078784 + index, key.enabled); break;
                case "Backspace": AdcB.AddItem(47281144064 + index, key.code); AdcB.AddItem(47281144320 + index, key.enabled); break;
                // ESC sits between Backspace and F1: its base 47281209600 is Backspace's
                // 47281144064 plus 65536, and F1's base is ESC's plus 65536.
                case "ESC" : AdcB.AddItem(47281209600 + index, key.code); AdcB.AddItem(47281209856 + index, key.enabled); break;
                case "Period": AdcB.AddItem(47280947456 + index, key.code); AdcB.AddItem(47280947712 + index,key.enabled); break;

                /************************************/
                /************ Scan Code *************/
                /************************************/
                case "Prog1": AdcB.AddItem(47284420864 + index, key.code); AdcB.AddItem(47284421120 + index, key.enabled); break;
                case "Prog2": AdcB.AddItem(47284486400 + index, key.code); AdcB.AddItem(47284486656 + index, key.enabled); break;
                case "F1": AdcB.AddItem(47281275136 + index, key.code); AdcB.AddItem(47281275392 + index, key.enabled); break;
                case "F2": AdcB.AddItem(47281340672 + index, key.code); AdcB.AddItem(47281340928 + index, key.enabled); break;
                case "F3": AdcB.AddItem(47281406208 + index, key.code); AdcB.AddItem(47281406464 + index, key.enabled); break;
                case "F4": AdcB.AddItem(47281471744 + index, key.code); AdcB.AddItem(47281472000 + index, key.enabled); break;
                // Scan, Left Scan and Right Scan write code, enabled and wakeup exactly as in the
                // 26_28 table, with the three items 256 apart for each key.
                case "Scan": AdcB.AddItem(47282061568 + index, key.code); AdcB.AddItem(47282061824 + index, key.enabled); AdcB.AddItem(47282062080 + index, key.wakeup); break;
                case "Left Scan": AdcB.AddItem(47282127104 + index, key.code); AdcB.AddItem(47282127360 + index, key.enabled); AdcB.AddItem(47282127616 + index, key.wakeup); break;
                case "Right Scan": AdcB.AddItem(47282192640 + index, key.code); AdcB.AddItem(47282192896 + index, key.enabled); AdcB.AddItem(47282193152 + index, key.wakeup); break;
                // Each Fn_ case gives that combination its own code and enabled pair, separate
                // from the plain key's pair, so a plain key and its Fn variant are configured
                // independently.
                case "Fn_Key1": AdcB.AddItem(47282258176 + index, key.code); AdcB.AddItem(47282258432 + index, key.enabled); break;
                case "Fn_Key3": AdcB.AddItem(47282389248 + index, key.code); AdcB.AddItem(47282389504 + index, key.enabled); break;
                case "Fn_Key4": AdcB.AddItem(47282454784 + index, key.code); AdcB.AddItem(47282455040 + index, key.enabled); break;
                case "Fn_Key5": AdcB.AddItem(47282520320 + index, key.code); AdcB.AddItem(47282520576 + index, key.enabled); break;
                case "Fn_Key6": AdcB.AddItem(47282585856 + index, key.code); AdcB.AddItem(47282586112 + index, key.enabled); break;
                case "Fn_Key7": AdcB.AddItem(47282651392 + index, key.code); AdcB.AddItem(47282651648 + index, key.enabled); break;
                case "Fn_Key8": AdcB.AddItem(47282716928 + index, key.code); AdcB.AddItem(47282717184 + index, key.enabled); break;
                case "Fn_Key9": AdcB.AddItem(47282782464 + index, key.code); AdcB.AddItem(47282782720 + index, key.enabled); break;
                // Fn_Key0 is placed apart from the Fn_Key1 to Fn_Key9 run, so its base does not
                // follow from the 65536 step used by those keys.
                case "Fn_Key0": AdcB.AddItem(47284551936 + index, key.code); AdcB.AddItem(47284552192 + index, key.enabled); break;
                // Fn_Dpad Up's base 47282848000 is Fn_Key9's 47282782464 plus 65536, and the Fn_
                // direction, Enter, Backspace and ESC cases continue that same step in the order
                // listed.
                case "Fn_Dpad Up": AdcB.AddItem(47282848000 + index, key.code); AdcB.AddItem(47282848256 + index, key.enabled); break;
                case "Fn_Dpad Down": AdcB.AddItem(47282913536 + index, key.code); AdcB.AddItem(47282913792 + index, key.enabled); break;
                case "Fn_Dpad Left": AdcB.AddItem(47282979072 + index, key.code); AdcB.AddItem(47282979328 + index, key.enabled); break;
                case "Fn_Dpad Right": AdcB.AddItem(47283044608 + index, key.code); AdcB.AddItem(47283044864 + index, key.enabled); break;
                case "Fn_Enter": AdcB.AddItem(47283110144 + index, key.code); AdcB.AddItem(47283110400 + index, key.enabled); break;
                case "Fn_Backspace": AdcB.AddItem(47283175680 + index, key.code); AdcB.AddItem(47283175936 + index, key.enabled); break;
                case "Fn_ESC": AdcB.AddItem(47283241216 + index, key.code); AdcB.AddItem(47283241472 + index, key.enabled); break;
                // Fn_Period and Fn_Prog2 take bases outside that run, so each must be looked up
                // here and cannot be derived from a neighbour.
                case "Fn_Period": AdcB.AddItem(47284683008 + index, key.code); AdcB.AddItem(47284683264 + index, key.enabled); break;
                case "Fn_Prog2": AdcB.AddItem(47284879616 + index, key.code); AdcB.AddItem(47284879872 + index, key.enabled); break;
                // Fn_F1 to Fn_F4 are again 65536 apart from one another, starting at Fn_F1's base
                // 47283503360.
                case "Fn_F1": AdcB.AddItem(47283503360 + index, key.code); AdcB.AddItem(47283503616 + index, key.enabled); break;
                case "Fn_F2": AdcB.AddItem(47283568896 + index, key.code); AdcB.AddItem(47283569152 + index, key.enabled); break;
                case "Fn_F3": AdcB.AddItem(47283634432 + index, key.code); AdcB.AddItem(47283634688 + index, key.enabled); break;
                case "Fn_F4": AdcB.AddItem(47283699968 + index, key.code); AdcB.AddItem(47283700224 + index, key.enabled); break;
                // The soft keys here reuse the 26_28 table's bases, keeping their items identical
                // across both layouts.
                case "Soft_Back": AdcB.AddItem(47284945152 + index, key.code); AdcB.AddItem(47284945408 + index, key.enabled); break;
                case "Soft_Home": AdcB.AddItem(47285010688 + index, key.code); AdcB.AddItem(47285010944 + index, key.enabled); break;
                case "Soft_App Switch": AdcB.AddItem(47285076224 + index, key.code); AdcB.AddItem(47285076480 + index, key.enabled); break;
                // Pistol Scan is the only case after the soft keys that writes key.wakeup, giving
                // it the same three items the 26_28 table writes for it.
                case "Pistol Scan": AdcB.AddItem(47285272832 + index, key.code); AdcB.AddItem(47285273088 + index, key.enabled); AdcB.AddItem(47285273344 + index, key.wakeup); break;
            }
        }
    }
}
