/*
 * Turns one Android key setting into two entries on a barcode builder, one holding the key's code
 * and one holding its enabled value. Gen38KeyBarcode picks a pair of base numbers by the key's
 * name, adds the caller's index to each, and passes the results with the key's fields to AddItem
 * on the ToBarcode it gets by reference. The builder is the only state it touches, and it adds
 * nothing else. Within each pair the enabled number is always the code number plus 256, and
 * neighbouring keys in a group sit 65536 apart.
 */
using MobileDeployment.Helper.Include;
using Org.BouncyCastle.Utilities.Encoders;


namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// Adds exactly two items for a recognised key name and none for any other name, so the
        /// caller can pass every key without filtering first. The items go to the caller's own
        /// ToBarcode through the ref parameter. The index is added unchanged to both bases. Below
        /// 256 it keeps the code entry apart from its enabled entry, which starts 256 higher, and
        /// below 65536 it stays clear of the next key's block.
        /// </summary>
        private static void Gen38KeyBarcode(ref ADCtoBarcode.ToBarcode AdcB, int index, AndroidKey key)
        {
            // A C# switch on a string matches exactly and is case-sensitive, so "key0" or "Dpad
            // up" falls through. A null name matches no case, and with no default branch it is
            // skipped quietly rather than throwing.
            switch (key.name)
            {
                /// Numbers///
                case "Key0":
                    // Worked example with index 3: the code goes in at 47278260483 and the enabled
                    // value at 47278260739, which is 256 higher.
                    AdcB.AddItem(47278260480L + index, key.code);
                    AdcB.AddItem(47278260736L + index, key.enabled);
                    break;

                // Each digit's base is the previous digit's base plus 65536, so Key1 starts at
                // 47278326016, exactly 65536 above Key0. Key2 through Key9 follow the same step.
                case "Key1":
                    AdcB.AddItem(47278326016L + index, key.code);
                    AdcB.AddItem(47278326272L + index, key.enabled);
                    break;

                case "Key2":
                    AdcB.AddItem(47278391552L + index, key.code);
                    AdcB.AddItem(47278391808L + index, key.enabled);
                    break;

                case "Key3":
                    AdcB.AddItem(47278457088L + index, key.code);
                    AdcB.AddItem(47278457344L + index, key.enabled);
                    break;

                case "Key4":
                    AdcB.AddItem(47278522624L + index, key.code);
                    AdcB.AddItem(47278522880L + index, key.enabled);
                    break;

                case "Key5":
                    AdcB.AddItem(47278588160L + index, key.code);
                    AdcB.AddItem(47278588416L + index, key.enabled);
                    break;

                case "Key6":
                    AdcB.AddItem(47278653696L + index, key.code);
                    AdcB.AddItem(47278653952L + index, key.enabled);
                    break;

                case "Key7":
                    AdcB.AddItem(47278719232L + index, key.code);
                    AdcB.AddItem(47278719488L + index, key.enabled);
                    break;

                case "Key8":
                    AdcB.AddItem(47278784768L + index, key.code);
                    AdcB.AddItem(47278785024L + index, key.enabled);
                    break;

                case "Key9":
                    AdcB.AddItem(47278850304L + index, key.code);
                    AdcB.AddItem(47278850560L + index, key.enabled);
                    break;

                /// Arrows ///
                case "Dpad Up":
                    // The arrow block continues the digit sequence without a gap. Dpad Up is
                    // Key9's base plus 65536, and each later arrow adds another 65536.
                    AdcB.AddItem(47278915840L + index, key.code);
                    AdcB.AddItem(47278916096L + index, key.enabled);
                    break;

                case "Dpad Down":
                    AdcB.AddItem(47278981376L + index, key.code);
                    AdcB.AddItem(47278981632L + index, key.enabled);
                    break;

                case "Dpad Left":
                    AdcB.AddItem(47279046912L + index, key.code);
                    AdcB.AddItem(47279047168L + index, key.enabled);
                    break;

                case "Dpad Right":
                    AdcB.AddItem(47279112448L + index, key.code);
                    AdcB.AddItem(47279112704L + index, key.enabled);
                    break;

                /// Arrow Combinations ///
                case "Enter":
                    // These bases jump well past Dpad Right. The order of the cases does not match
                    // the order of the numbers. Comma, Period and Space sit below Enter, and
                    // Enter, Backspace and ESC follow them, each 65536 apart.
                    AdcB.AddItem(47281078528L + index, key.code);
                    AdcB.AddItem(47281078784L + index, key.enabled);
                    break;

                case "Backspace":
                    AdcB.AddItem(47281144064L + index, key.code);
                    AdcB.AddItem(47281144320L + index, key.enabled);
                    break;

                case "ESC":
                    AdcB.AddItem(47281209600L + index, key.code);
                    AdcB.AddItem(47281209856L + index, key.enabled);
                    break;

                // Period is listed after ESC, but its base is lower than Enter's. Changing one of
                // these numbers means checking the whole run of bases, not just the neighbouring
                // cases.
                case "Period":
                    AdcB.AddItem(47280947456L + index, key.code);
                    AdcB.AddItem(47280947712L + index, key.enabled);
                    break;

                case "Comma":
                    AdcB.AddItem(47280881920L + index, key.code);
                    AdcB.AddItem(47280882176L + index, key.enabled);
                    break;

                case "Space":
                    AdcB.AddItem(47281012992L + index, key.code);
                    AdcB.AddItem(47281013248L + index, key.enabled);
                    break;

                /// Program Buttons ///
                case "Prog Green":
                    // Prog Green is 65536 above F10's base, and Prog Red is 65536 above that. This
                    // block therefore continues the function key run even though the cases appear
                    // earlier.
                    AdcB.AddItem(47281930496L + index, key.code);
                    AdcB.AddItem(47281930752L + index, key.enabled);
                    break;

                case "Prog Red":
                    AdcB.AddItem(47281996032L + index, key.code);
                    AdcB.AddItem(47281996288L + index, key.enabled);
                    break;

                /// Function Buttons ///
                case "F1":
                    // F1 follows ESC's base by 65536, and F2 through F10 each add another 65536.
                    // The enabled entry is again the code base plus 256.
                    AdcB.AddItem(47281275136L + index, key.code);
                    AdcB.AddItem(47281275392L + index, key.enabled);
                    break;

                case "F2":
                    AdcB.AddItem(47281340672L + index, key.code);
                    AdcB.AddItem(47281340928L + index, key.enabled);
                    break;

                case "F3":
                    AdcB.AddItem(47281406208L + index, key.code);
                    AdcB.AddItem(47281406464L + index, key.enabled);
                    break;

                case "F4":
                    AdcB.AddItem(47281471744L + index, key.code);
                    AdcB.AddItem(47281472000L + index, key.enabled);
                    break;

                case "F5":
                    AdcB.AddItem(47281537280L + index, key.code);
                    AdcB.AddItem(47281537536L + index, key.enabled);
                    break;

                case "F6":
                    AdcB.AddItem(47281602816L + index, key.code);
                    AdcB.AddItem(47281603072L + index, key.enabled);
                    break;

                case "F7":
                    AdcB.AddItem(47281668352L + index, key.code);
                    AdcB.AddItem(47281668608L + index, key.enabled);
                    break;

                case "F8":
                    AdcB.AddItem(47281733888L + index, key.code);
                    AdcB.AddItem(47281734144L + index, key.enabled);
                    break;

                case "F9":
                    AdcB.AddItem(47281799424L + index, key.code);
                    AdcB.AddItem(47281799680L + index, key.enabled);
                    break;

                case "F10":
                    AdcB.AddItem(47281864960L + index, key.code);
                    AdcB.AddItem(47281865216L + index, key.enabled);
                    break;

                /// Scan Buttons ///
                case "Scan":
                    // The scan keys continue directly from Prog Red. Scan is Prog Red plus 65536,
                    // then Left Scan and Right Scan follow in steps of 65536.
                    AdcB.AddItem(47282061568L + index, key.code);
                    AdcB.AddItem(47282061824L + index, key.enabled);
                    break;

                case "Left Scan":
                    AdcB.AddItem(47282127104L + index, key.code);
                    AdcB.AddItem(47282127360L + index, key.enabled);
                    break;

                case "Right Scan":
                    AdcB.AddItem(47282192640L + index, key.code);
                    AdcB.AddItem(47282192896L + index, key.enabled);
                    break;

                /// Function Arrows ///
                case "Fn_Dpad Up":
                    // The Fn-prefixed keys start a separate run after another gap above Right
                    // Scan. From Fn_Dpad Up to Fn_F10, each base in the order listed is the
                    // previous one plus 65536.
                    AdcB.AddItem(47282848000L + index, key.code);
                    AdcB.AddItem(47282848256L + index, key.enabled);
                    break;

                case "Fn_Dpad Down":
                    AdcB.AddItem(47282913536L + index, key.code);
                    AdcB.AddItem(47282913792L + index, key.enabled);
                    break;

                case "Fn_Dpad Left":
                    AdcB.AddItem(47282979072L + index, key.code);
                    AdcB.AddItem(47282979328L + index, key.enabled);
                    break;

                case "Fn_Dpad Right":
                    AdcB.AddItem(47283044608L + index, key.code);
                    AdcB.AddItem(47283044864L + index, key.enabled);
                    break;

                /// Function Arrow Combinations ///
                case "Fn_Enter":
                    // The Fn combination keys carry on the Fn run straight after Fn_Dpad Right
                    // with the same 65536 step. There is no Fn counterpart for Period or Comma, so
                    // names like "Fn_Period" add nothing.
                    AdcB.AddItem(47283110144L + index, key.code);
                    AdcB.AddItem(47283110400L + index, key.enabled);
                    break;

                case "Fn_Backspace":
                    AdcB.AddItem(47283175680L + index, key.code);
                    AdcB.AddItem(47283175936L + index, key.enabled);
                    break;

                case "Fn_ESC":
                    AdcB.AddItem(47283241216L + index, key.code);
                    AdcB.AddItem(47283241472L + index, key.enabled);
                    break;

                case "Fn_Space":
                    AdcB.AddItem(47283306752L + index, key.code);
                    AdcB.AddItem(47283307008L + index, key.enabled);
                    break;

                /// Fn_Program Buttons ///
                case "Fn_Prog Green":
                    AdcB.AddItem(47283372288L + index, key.code);
                    AdcB.AddItem(47283372544L + index, key.enabled);
                    break;

                case "Fn_Prog Red":
                    AdcB.AddItem(47283437824L + index, key.code);
                    AdcB.AddItem(47283438080L + index, key.enabled);
                    break;

                /// Fn_Function Buttons ///
                case "Fn_F1":
                    // The Fn function keys continue after Fn_Prog Red. Only the names listed here
                    // match, and any other "Fn_F" name falls through without adding items.
                    AdcB.AddItem(47283503360L + index, key.code);
                    AdcB.AddItem(47283503616L + index, key.enabled);
                    break;

                case "Fn_F2":
                    AdcB.AddItem(47283568896L + index, key.code);
                    AdcB.AddItem(47283569152L + index, key.enabled);
                    break;

                case "Fn_F3":
                    AdcB.AddItem(47283634432L + index, key.code);
                    AdcB.AddItem(47283634688L + index, key.enabled);
                    break;

                case "Fn_F4":
                    AdcB.AddItem(47283699968L + index, key.code);
                    AdcB.AddItem(47283700224L + index, key.enabled);
                    break;

                // Fn_F6 is exactly 65536 above Fn_F4. This case is the next step in the sequence,
                // not one step further on.
                case "Fn_F6":
                    AdcB.AddItem(47283765504L + index, key.code);
                    AdcB.AddItem(47283765760L + index, key.enabled);
                    break;

                case "Fn_F7":
                    AdcB.AddItem(47283831040L + index, key.code);
                    AdcB.AddItem(47283831296L + index, key.enabled);
                    break;

                case "Fn_F9":
                    AdcB.AddItem(47283896576L + index, key.code);
                    AdcB.AddItem(47283896832L + index, key.enabled);
                    break;

                case "Fn_F10":
                    // Fn_F10 closes the last block. A new key added after it would follow the same
                    // pattern: the next base is 65536 higher, with the enabled entry 256 above
                    // that base.
                    AdcB.AddItem(47283962112L + index, key.code);
                    AdcB.AddItem(47283962368L + index, key.enabled);
                    break;
            }
        }
    }
}
