/*
 * Turns one AndroidKey's settings into numbered items on a ToBarcode builder, with one mapping for
 * the 95_38 variant and one for the 95_41 variant. Each method switches on the key's exact name
 * and picks a fixed base number for that key. It adds the caller's index to that base and calls
 * AddItem once per setting: code, enabled, and wakeup for scan-type keys. Neither method keeps
 * state of its own; each only appends to the builder the caller passes by ref, so the caller
 * chooses the order and can call them repeatedly for different keys and indices on one builder.
 * Names that both methods know use identical numbers, so a key's items come out the same whichever
 * variant is chosen.
 */
using ADCtoBarcode;
using GaldeVik;
using MobileDeployment.Helper.Include;
using System.Diagnostics;
using System.Management;

namespace MobileDeployment.Helper.Barcode {
    public partial class ButtonProductBarcode {
        /// <summary>
        /// Appends the items for one key of the 95_38 variant. Within a key, the enabled number is
        /// the code number plus 256, and the wakeup number is the code number plus 512.
        /// Neighbouring keys in a run are 65536 apart. The items of one key stay distinct only
        /// while index is between 0 and 255; at 256, key.code's number would equal that key's
        /// enabled number. AdcB is never reassigned here; it only receives AddItem calls. A null
        /// key throws NullReferenceException when key.name is read.
        /// </summary>
        private static void Gen95_38KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key) {
            // A C# switch on a string compares with ordinal, case-sensitive equality, and there is
            // no default branch. A name not listed here, a different spelling or a null name adds
            // no item and raises no error.
            switch (key.name) {
                case "Key0":
                    AdcB.AddItem(47278260480 + index, key.code);
                    AdcB.AddItem(47278260736 + index, key.enabled);
                    break;
                // Example: Key1 with index 3 adds 47278326019 for key.code and 47278326275 for
                // key.enabled. The bases rise by 65536 from Key0 through Key9.
                case "Key1":
                    AdcB.AddItem(47278326016 + index, key.code);
                    AdcB.AddItem(47278326272 + index, key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem(47278391552 + index, key.code);
                    AdcB.AddItem(47278391808 + index, key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem(47278457088 + index, key.code);
                    AdcB.AddItem(47278457344 + index, key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem(47278522624 + index, key.code);
                    AdcB.AddItem(47278522880 + index, key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem(47278588160 + index, key.code);
                    AdcB.AddItem(47278588416 + index, key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem(47278653696 + index, key.code);
                    AdcB.AddItem(47278653952 + index, key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem(47278719232 + index, key.code);
                    AdcB.AddItem(47278719488 + index, key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem(47278784768 + index, key.code);
                    AdcB.AddItem(47278785024 + index, key.enabled);
                    break;
                case "Key9":
                    AdcB.AddItem(47278850304 + index, key.code);
                    AdcB.AddItem(47278850560 + index, key.enabled);
                    break;
                // The Dpad keys continue the digit run without a gap: Dpad Up's base is Key0's
                // base plus 10 × 65536, and Dpad Right is three steps further.
                case "Dpad Up":
                    AdcB.AddItem(47278915840 + index, key.code);
                    AdcB.AddItem(47278916096 + index, key.enabled);
                    break;
                case "Dpad Down":
                    AdcB.AddItem(47278981376 + index, key.code);
                    AdcB.AddItem(47278981632 + index, key.enabled);
                    break;
                case "Dpad Left":
                    AdcB.AddItem(47279046912 + index, key.code);
                    AdcB.AddItem(47279047168 + index, key.enabled);
                    break;
                case "Dpad Right":
                    AdcB.AddItem(47279112448 + index, key.code);
                    AdcB.AddItem(47279112704 + index, key.enabled);
                    break;
                // Comma, Period, Space, Enter, Backspace, ESC and F1 to F10 form a second run of
                // 65536 steps that starts at Comma. Period and Comma are listed after ESC, out of
                // numeric order, which has no effect because only the name selects the branch.
                case "Enter":
                    AdcB.AddItem(47281078528 + index, key.code);
                    AdcB.AddItem(47281078784 + index, key.enabled);
                    break;
                case "Backspace":
                    AdcB.AddItem(47281144064 + index, key.code);
                    AdcB.AddItem(47281144320 + index, key.enabled);
                    break;
                case "ESC":
                    AdcB.AddItem(47281209600 + index, key.code);
                    AdcB.AddItem(47281209856 + index, key.enabled);
                    break;
                case "Period":
                    AdcB.AddItem(47280947456 + index, key.code);
                    AdcB.AddItem(47280947712 + index, key.enabled);
                    break;
                case "Comma":
                    AdcB.AddItem(47280881920 + index, key.code);
                    AdcB.AddItem(47280882176 + index, key.enabled);
                    break;
                case "Space":
                    AdcB.AddItem(47281012992 + index, key.code);
                    AdcB.AddItem(47281013248 + index, key.enabled);
                    break;
                // Prog1 and Prog2 lie 65536 apart, in a range separate from the keyboard runs
                // above. Their numbers are the same in both methods.
                case "Prog1":
                    AdcB.AddItem(47284420864 + index, key.code);
                    AdcB.AddItem(47284421120 + index, key.enabled);
                    break;
                case "Prog2":
                    AdcB.AddItem(47284486400 + index, key.code);
                    AdcB.AddItem(47284486656 + index, key.enabled);
                    break;
                // F1's base is ESC's base plus 65536, and F10's is F1's plus 9 × 65536, so the
                // function keys extend the second run.
                case "F1":
                    AdcB.AddItem(47281275136 + index, key.code);
                    AdcB.AddItem(47281275392 + index, key.enabled);
                    break;
                case "F2":
                    AdcB.AddItem(47281340672 + index, key.code);
                    AdcB.AddItem(47281340928 + index, key.enabled);
                    break;
                case "F3":
                    AdcB.AddItem(47281406208 + index, key.code);
                    AdcB.AddItem(47281406464 + index, key.enabled);
                    break;
                case "F4":
                    AdcB.AddItem(47281471744 + index, key.code);
                    AdcB.AddItem(47281472000 + index, key.enabled);
                    break;
                case "F5":
                    AdcB.AddItem(47281537280 + index, key.code);
                    AdcB.AddItem(47281537536 + index, key.enabled);
                    break;
                case "F6":
                    AdcB.AddItem(47281602816 + index, key.code);
                    AdcB.AddItem(47281603072 + index, key.enabled);
                    break;
                case "F7":
                    AdcB.AddItem(47281668352 + index, key.code);
                    AdcB.AddItem(47281668608 + index, key.enabled);
                    break;
                case "F8":
                    AdcB.AddItem(47281733888 + index, key.code);
                    AdcB.AddItem(47281734144 + index, key.enabled);
                    break;
                case "F9":
                    AdcB.AddItem(47281799424 + index, key.code);
                    AdcB.AddItem(47281799680 + index, key.enabled);
                    break;
                case "F10":
                    AdcB.AddItem(47281864960 + index, key.code);
                    AdcB.AddItem(47281865216 + index, key.enabled);
                    break;
                // Scan-type keys add a third item for key.wakeup at the code number plus 512, for
                // example 47282061568 + 512 = 47282062080. Scan, Left Scan and Right Scan are
                // consecutive 65536 steps. For every other key, key.wakeup is not read at all.
                case "Scan":
                    AdcB.AddItem(47282061568 + index, key.code);
                    AdcB.AddItem(47282061824 + index, key.enabled);
                    AdcB.AddItem(47282062080 + index, key.wakeup);
                    break;
                case "Left Scan":
                    AdcB.AddItem(47282127104 + index, key.code);
                    AdcB.AddItem(47282127360 + index, key.enabled);
                    AdcB.AddItem(47282127616 + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem(47282192640 + index, key.code);
                    AdcB.AddItem(47282192896 + index, key.enabled);
                    AdcB.AddItem(47282193152 + index, key.wakeup);
                    break;
                // Fn_ names are matched as whole strings, not by prefix, so each Fn_ combination
                // needs its own case. Fn_Dpad Up through Fn_Space step by 65536 across eight
                // names, ending 7 × 65536 above Fn_Dpad Up.
                case "Fn_Dpad Up":
                    AdcB.AddItem(47282848000 + index, key.code);
                    AdcB.AddItem(47282848256 + index, key.enabled);
                    break;
                case "Fn_Dpad Down":
                    AdcB.AddItem(47282913536 + index, key.code);
                    AdcB.AddItem(47282913792 + index, key.enabled);
                    break;
                case "Fn_Dpad Left":
                    AdcB.AddItem(47282979072 + index, key.code);
                    AdcB.AddItem(47282979328 + index, key.enabled);
                    break;
                case "Fn_Dpad Right":
                    AdcB.AddItem(47283044608 + index, key.code);
                    AdcB.AddItem(47283044864 + index, key.enabled);
                    break;
                case "Fn_Enter":
                    AdcB.AddItem(47283110144 + index, key.code);
                    AdcB.AddItem(47283110400 + index, key.enabled);
                    break;
                case "Fn_Backspace":
                    AdcB.AddItem(47283175680 + index, key.code);
                    AdcB.AddItem(47283175936 + index, key.enabled);
                    break;
                case "Fn_ESC":
                    AdcB.AddItem(47283241216 + index, key.code);
                    AdcB.AddItem(47283241472 + index, key.enabled);
                    break;
                case "Fn_Space":
                    AdcB.AddItem(47283306752 + index, key.code);
                    AdcB.AddItem(47283307008 + index, key.enabled);
                    break;
                // Fn_Prog1, Fn_Prog2 and the three Soft_ keys below form one run of 65536 steps.
                // Fn_Prog1's base is Prog2's base plus 5 × 65536.
                case "Fn_Prog1":
                    AdcB.AddItem(47284814080 + index, key.code);
                    AdcB.AddItem(47284814336 + index, key.enabled);
                    break;
                case "Fn_Prog2":
                    AdcB.AddItem(47284879616 + index, key.code);
                    AdcB.AddItem(47284879872 + index, key.enabled);
                    break;
                // Fn_F1 starts 3 × 65536 above Fn_Space, and Fn_F2 to Fn_F4 follow it one step at
                // a time.
                case "Fn_F1":
                    AdcB.AddItem(47283503360 + index, key.code);
                    AdcB.AddItem(47283503616 + index, key.enabled);
                    break;
                case "Fn_F2":
                    AdcB.AddItem(47283568896 + index, key.code);
                    AdcB.AddItem(47283569152 + index, key.enabled);
                    break;
                case "Fn_F3":
                    AdcB.AddItem(47283634432 + index, key.code);
                    AdcB.AddItem(47283634688 + index, key.enabled);
                    break;
                case "Fn_F4":
                    AdcB.AddItem(47283699968 + index, key.code);
                    AdcB.AddItem(47283700224 + index, key.enabled);
                    break;
                // There is no Fn_F5 or Fn_F8 case, so those names add nothing. Fn_F6 is exactly
                // one step above Fn_F4, and Fn_F9 is one step above Fn_F7.
                case "Fn_F6":
                    AdcB.AddItem(47283765504 + index, key.code);
                    AdcB.AddItem(47283765760 + index, key.enabled);
                    break;
                case "Fn_F7":
                    AdcB.AddItem(47283831040 + index, key.code);
                    AdcB.AddItem(47283831296 + index, key.enabled);
                    break;
                case "Fn_F9":
                    AdcB.AddItem(47283896576 + index, key.code);
                    AdcB.AddItem(47283896832 + index, key.enabled);
                    break;
                case "Fn_F10":
                    AdcB.AddItem(47283962112 + index, key.code);
                    AdcB.AddItem(47283962368 + index, key.enabled);
                    break;
                // The case strings must match the incoming names exactly, including the space in
                // "Soft_App Switch".
                case "Soft_Back":
                    AdcB.AddItem(47284945152 + index, key.code);
                    AdcB.AddItem(47284945408 + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem(47285010688 + index, key.code);
                    AdcB.AddItem(47285010944 + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem(47285076224 + index, key.code);
                    AdcB.AddItem(47285076480 + index, key.enabled);
                    break;
                // Pistol Scan follows the same three-item pattern at its own base, with enabled
                // and wakeup at +256 and +512. After this case the method returns with only the
                // two or three items for the matched key added.
                case "Pistol Scan":
                    AdcB.AddItem(47285272832 + index, key.code);
                    AdcB.AddItem(47285273088 + index, key.enabled);
                    AdcB.AddItem(47285273344 + index, key.wakeup);
                    break;
            }
        }

        /// <summary>
        /// Appends the items for one key of the 95_41 variant. For every name it shares with
        /// Gen95_38KeyBarcode, it uses the same bases, the same +256 and +512 offsets and the same
        /// 0 to 255 index range. It has no Enter case and no Fn_ cases. It adds F11, F12 and
        /// Alpha_Backspace.
        /// </summary>
        private static void Gen95_41KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key) {
            // Names that are unmatched here leave the builder unchanged without any error. That
            // includes Enter and the Fn_ names that the 95_38 method accepts. Matching is again
            // ordinal and case-sensitive.
            switch (key.name) {
                // Key0's items for index 0 are 47278260480 and 47278260736, the same numbers
                // Gen95_38KeyBarcode produces.
                case "Key0":
                    AdcB.AddItem(47278260480 + index, key.code);
                    AdcB.AddItem(47278260736 + index, key.enabled);
                    break;
                case "Key1":
                    AdcB.AddItem(47278326016 + index, key.code);
                    AdcB.AddItem(47278326272 + index, key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem(47278391552 + index, key.code);
                    AdcB.AddItem(47278391808 + index, key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem(47278457088 + index, key.code);
                    AdcB.AddItem(47278457344 + index, key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem(47278522624 + index, key.code);
                    AdcB.AddItem(47278522880 + index, key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem(47278588160 + index, key.code);
                    AdcB.AddItem(47278588416 + index, key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem(47278653696 + index, key.code);
                    AdcB.AddItem(47278653952 + index, key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem(47278719232 + index, key.code);
                    AdcB.AddItem(47278719488 + index, key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem(47278784768 + index, key.code);
                    AdcB.AddItem(47278785024 + index, key.enabled);
                    break;
                case "Key9":
                    AdcB.AddItem(47278850304 + index, key.code);
                    AdcB.AddItem(47278850560 + index, key.enabled);
                    break;
                case "Dpad Up":
                    AdcB.AddItem(47278915840 + index, key.code);
                    AdcB.AddItem(47278916096 + index, key.enabled);
                    break;
                case "Dpad Down":
                    AdcB.AddItem(47278981376 + index, key.code);
                    AdcB.AddItem(47278981632 + index, key.enabled);
                    break;
                case "Dpad Left":
                    AdcB.AddItem(47279046912 + index, key.code);
                    AdcB.AddItem(47279047168 + index, key.enabled);
                    break;
                case "Dpad Right":
                    AdcB.AddItem(47279112448 + index, key.code);
                    AdcB.AddItem(47279112704 + index, key.enabled);
                    break;
                // Backspace keeps the base it has in the other method, even though Enter, the name
                // before it in that run, has no case here. Bases are fixed per name and are not
                // renumbered per variant.
                case "Backspace":
                    AdcB.AddItem(47281144064 + index, key.code);
                    AdcB.AddItem(47281144320 + index, key.enabled);
                    break;
                case "ESC":
                    AdcB.AddItem(47281209600 + index, key.code);
                    AdcB.AddItem(47281209856 + index, key.enabled);
                    break;
                case "Period":
                    AdcB.AddItem(47280947456 + index, key.code);
                    AdcB.AddItem(47280947712 + index, key.enabled);
                    break;
                case "Comma":
                    AdcB.AddItem(47280881920 + index, key.code);
                    AdcB.AddItem(47280882176 + index, key.enabled);
                    break;
                case "Space":
                    AdcB.AddItem(47281012992 + index, key.code);
                    AdcB.AddItem(47281013248 + index, key.enabled);
                    break;
                case "Prog1":
                    AdcB.AddItem(47284420864 + index, key.code);
                    AdcB.AddItem(47284421120 + index, key.enabled);
                    break;
                case "Prog2":
                    AdcB.AddItem(47284486400 + index, key.code);
                    AdcB.AddItem(47284486656 + index, key.enabled);
                    break;
                case "F1":
                    AdcB.AddItem(47281275136 + index, key.code);
                    AdcB.AddItem(47281275392 + index, key.enabled);
                    break;
                case "F2":
                    AdcB.AddItem(47281340672 + index, key.code);
                    AdcB.AddItem(47281340928 + index, key.enabled);
                    break;
                case "F3":
                    AdcB.AddItem(47281406208 + index, key.code);
                    AdcB.AddItem(47281406464 + index, key.enabled);
                    break;
                case "F4":
                    AdcB.AddItem(47281471744 + index, key.code);
                    AdcB.AddItem(47281472000 + index, key.enabled);
                    break;
                case "F5":
                    AdcB.AddItem(47281537280 + index, key.code);
                    AdcB.AddItem(47281537536 + index, key.enabled);
                    break;
                case "F6":
                    AdcB.AddItem(47281602816 + index, key.code);
                    AdcB.AddItem(47281603072 + index, key.enabled);
                    break;
                case "F7":
                    AdcB.AddItem(47281668352 + index, key.code);
                    AdcB.AddItem(47281668608 + index, key.enabled);
                    break;
                case "F8":
                    AdcB.AddItem(47281733888 + index, key.code);
                    AdcB.AddItem(47281734144 + index, key.enabled);
                    break;
                case "F9":
                    AdcB.AddItem(47281799424 + index, key.code);
                    AdcB.AddItem(47281799680 + index, key.enabled);
                    break;
                case "F10":
                    AdcB.AddItem(47281864960 + index, key.code);
                    AdcB.AddItem(47281865216 + index, key.enabled);
                    break;
                // F11 and F12 are not part of the F1 to F10 run. F11's base is not F10's base plus
                // 65536, and F12's lies further above, so neither can be derived from F10.
                case "F11":
                    AdcB.AddItem(47285469440 + index, key.code);
                    AdcB.AddItem(47285469696 + index, key.enabled);
                    break;
                case "F12":
                    AdcB.AddItem(47294972160 + index, key.code);
                    AdcB.AddItem(47294972416 + index, key.enabled);
                    break;
                // Same three-item scan pattern as in the 95_38 method. For index 5, Right Scan
                // adds 47282192645, 47282192901 and 47282193157.
                case "Scan":
                    AdcB.AddItem(47282061568 + index, key.code);
                    AdcB.AddItem(47282061824 + index, key.enabled);
                    AdcB.AddItem(47282062080 + index, key.wakeup);
                    break;
                case "Left Scan":
                    AdcB.AddItem(47282127104 + index, key.code);
                    AdcB.AddItem(47282127360 + index, key.enabled);
                    AdcB.AddItem(47282127616 + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem(47282192640 + index, key.code);
                    AdcB.AddItem(47282192896 + index, key.enabled);
                    AdcB.AddItem(47282193152 + index, key.wakeup);
                    break;
                // Pistol Scan's three numbers match those in Gen95_38KeyBarcode. Placing it before
                // the Soft_ cases changes nothing, since each call runs only one branch.
                case "Pistol Scan":
                    AdcB.AddItem(47285272832 + index, key.code);
                    AdcB.AddItem(47285273088 + index, key.enabled);
                    AdcB.AddItem(47285273344 + index, key.wakeup);
                    break;
                // Alpha_Backspace is a different name from Backspace and has its own base, so both
                // can be given items in one call sequence. Only this method recognises it.
                case "Alpha_Backspace":
                    AdcB.AddItem(47297790208 + index, key.code);
                    AdcB.AddItem(47297790464 + index, key.enabled);
                    break;
                // The Soft_ keys reuse the numbers from Gen95_38KeyBarcode, so their items are
                // identical whichever method the caller picks.
                case "Soft_Back":
                    AdcB.AddItem(47284945152 + index, key.code);
                    AdcB.AddItem(47284945408 + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem(47285010688 + index, key.code);
                    AdcB.AddItem(47285010944 + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem(47285076224 + index, key.code);
                    AdcB.AddItem(47285076480 + index, key.enabled);
                    break;
            }
        }
    }
}
