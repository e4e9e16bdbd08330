/*
 * Converts one keypad key's settings into numbered items on a ToBarcode builder, so that the key
 * code and enabled state can be written out as barcode data. Process picks a generator from the
 * keypad type, and for the RK25 EU type also from the mapping value. It then hands that generator
 * the builder, the slot index and the key. The 30-key generator matches the key's name against a
 * fixed table and adds two items per key: its code and its enabled flag, each under its own
 * numeric ID. Every call adds its items to the builder passed in by the caller.
 */
using MobileDeployment.Helper.Include;
using ADCtoBarcode;

namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// Dispatches on type alone. The mapping value is read only in the RK25_EU_KEYS branch, and
        /// index and key are forwarded unchanged to whichever generator is chosen. A type not
        /// listed in the switch falls through and adds no item.
        /// </summary>
        public static int Process(ref ToBarcode AdcB, KeypadType type, int mapping, int index, AndroidKey key)
        {
            switch (type)
            {
                case KeypadType.THIRTY_KEYS:
                    Gen30KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.THIRTY_EIGHT_KEYS:
                    Gen38KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.FIFTY_THREE_KEYS:
                    Gen53KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK25_CHINA_KEYS:
                    GenChinaKeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK25_EU_KEYS:
                    // A mapping of exactly 20 routes the EU keypad to Gen26_28KeyBarcode. Any
                    // other value, including 0 or a negative number, uses GenEUKeyBarcode.
                    if (mapping == 20) Gen26_28KeyBarcode(ref AdcB, index, key);
                    else GenEUKeyBarcode(ref AdcB, index, key);
                    break;

                // Both RK95 38-key variants, with and without the 12FN suffix, share one generator
                // and so produce items the same way.
                case KeypadType.RK95_THIRTY_EIGHT_KEYS:
                case KeypadType.RK95_THIRTY_EIGHT_KEYS_12FN:
                    Gen95_38KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK95_FIFTY_TWO_KEYS:
                    Gen95_52KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK95_TWENTY_EIGHT_KEYS:
                    Gen95_28KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RS35_NONE_KEYPAD:
                    Gen35_KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RS51_NONE_KEYPAD:
                    Gen51_KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.HERA51_NONE_KEYPAD:
                    Gen_Hera51KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK95_FIFTY_KEYS:
                    Gen95_50KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK95_FORTY_ONE_KEYS:
                    Gen95_41KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK96_FORTY_SEVEN_KEYS:
                    Gen96_47KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK96_FIFTY_THREE_KEYS:
                    Gen96_53KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK96_THIRTY_EIGHT_KEYS:
                    Gen96_38KeyBarcode(ref AdcB, index, key);
                    break;

                case KeypadType.RK96_FORTY_ONE_KEYS:
                    Gen96_41KeyBarcode(ref AdcB, index, key);
                    break;
            }

            // The result is 1 in every case, whether or not the type matched or any item was
            // added, so it cannot tell the caller that nothing was generated.
            return 1;
        }

        /// <summary>
        /// Looks up the key by its exact name and adds two items: key.code under the key's code ID
        /// plus index, and key.enabled under an ID 256 higher plus index. Neighbouring keys in a
        /// block such as Key0 to Key9 sit 65536 apart. For example, Key3 with index 2 yields
        /// 47278457090 for the code and 47278457346 for the enabled flag. Only 256 separates the
        /// two IDs of a key, so index must stay below 256 or a code ID lands on or past that key's
        /// enabled ID.
        /// </summary>
        static void Gen30KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            // The switch compares the name as an exact, case-sensitive string, including embedded
            // spaces such as in "Dpad Up". A name that matches no case adds nothing and raises no
            // error.
            switch (key.name)
            {
                // Key0 to Key9 take successive IDs starting at 47278260480, each 65536 above the
                // previous one.
                case "Key0":
                    AdcB.AddItem(47278260480L + index, key.code);
                    AdcB.AddItem(47278260736L + index, key.enabled);
                    break;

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

                // The four Dpad directions continue the digit block. Dpad Up is 65536 above Key9,
                // and Dpad Right ends the run at 47279112448.
                case "Dpad Up":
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

                // Enter's IDs come after Period and Space in numeric order even though its case is
                // listed first. The switch does not depend on case order, so entries can be
                // reordered without changing the output.
                case "Enter":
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

                // Period and Space sit just below Enter in the ID space. The range between the
                // Dpad block and Period is used by no key in this table.
                case "Period":
                    AdcB.AddItem(47280947456L + index, key.code);
                    AdcB.AddItem(47280947712L + index, key.enabled);
                    break;

                case "Space":
                    AdcB.AddItem(47281012992L + index, key.code);
                    AdcB.AddItem(47281013248L + index, key.enabled);
                    break;

                // Prog Green and Prog Red take IDs above F4 and just below Scan, again 65536
                // apart.
                case "Prog Green":
                    AdcB.AddItem(47281930496L + index, key.code);
                    AdcB.AddItem(47281930752L + index, key.enabled);
                    break;

                case "Prog Red":
                    AdcB.AddItem(47281996032L + index, key.code);
                    AdcB.AddItem(47281996288L + index, key.enabled);
                    break;

                // F1 to F4 follow ESC directly in 65536 steps, so F1 is exactly one step above
                // ESC.
                case "F1":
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

                // Scan, Left Scan and Right Scan continue after Prog Red, and Fn_Key1 follows
                // Right Scan. These three keys and Period have no Fn_ case, so names such as
                // Fn_Scan or Fn_Period add nothing.
                case "Scan":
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

                // Fn_ names get their own IDs, starting at 47282258176 and rising by 65536 in the
                // order listed through Fn_F4. This places the whole Fn block above every base
                // key's ID.
                case "Fn_Key1":
                    AdcB.AddItem(47282258176L + index, key.code);
                    AdcB.AddItem(47282258432L + index, key.enabled);
                    break;

                case "Fn_Key2":
                    AdcB.AddItem(47282323712L + index, key.code);
                    AdcB.AddItem(47282323968L + index, key.enabled);
                    break;

                case "Fn_Key3":
                    AdcB.AddItem(47282389248L + index, key.code);
                    AdcB.AddItem(47282389504L + index, key.enabled);
                    break;

                case "Fn_Key4":
                    AdcB.AddItem(47282454784L + index, key.code);
                    AdcB.AddItem(47282455040L + index, key.enabled);
                    break;

                case "Fn_Key5":
                    AdcB.AddItem(47282520320L + index, key.code);
                    AdcB.AddItem(47282520576L + index, key.enabled);
                    break;

                case "Fn_Key6":
                    AdcB.AddItem(47282585856L + index, key.code);
                    AdcB.AddItem(47282586112L + index, key.enabled);
                    break;

                case "Fn_Key7":
                    AdcB.AddItem(47282651392L + index, key.code);
                    AdcB.AddItem(47282651648L + index, key.enabled);
                    break;

                case "Fn_Key8":
                    AdcB.AddItem(47282716928L + index, key.code);
                    AdcB.AddItem(47282717184L + index, key.enabled);
                    break;

                case "Fn_Key9":
                    AdcB.AddItem(47282782464L + index, key.code);
                    AdcB.AddItem(47282782720L + index, key.enabled);
                    break;

                // The Fn_Dpad entries keep the same Up, Down, Left, Right order as the base Dpad
                // block.
                case "Fn_Dpad Up":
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

                case "Fn_Enter":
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

                // The Fn block has no Fn_Period case, so Fn_Space sits directly after Fn_ESC
                // rather than after a Period entry.
                case "Fn_Space":
                    AdcB.AddItem(47283306752L + index, key.code);
                    AdcB.AddItem(47283307008L + index, key.enabled);
                    break;

                case "Fn_Prog Green":
                    AdcB.AddItem(47283372288L + index, key.code);
                    AdcB.AddItem(47283372544L + index, key.enabled);
                    break;

                case "Fn_Prog Red":
                    AdcB.AddItem(47283437824L + index, key.code);
                    AdcB.AddItem(47283438080L + index, key.enabled);
                    break;

                // Fn_F1 to Fn_F4 close the table. Fn_F4's enabled item at 47283700224 plus index
                // is the highest ID the 30-key generator can emit.
                case "Fn_F1":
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
            }
        }
    }
}
