/*
 * Turns one AndroidKey into entries on a ToBarcode builder for a fixed key layout, within the
 * partial ButtonProductBarcode class. Gen96_41KeyBarcode matches the key's name against a list of
 * known names. For a match, it adds the key's code and enabled values under their own long
 * identifiers, each shifted by the caller's index. The three scan keys also add a wakeup value.
 * Names not in the list add nothing.
 */
using ADCtoBarcode;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// AdcB is passed by ref, so the items reach the caller's builder even if ToBarcode is a
        /// value type. index is added to every identifier, so calls with different index values
        /// write different identifiers for the same key. Each case returns right after its last
        /// AddItem, so at most one key's entries are added per call.
        /// </summary>
        static void Gen96_41KeyBarcode(ref ToBarcode AdcB, int index, AndroidKey key)
        {
            // Matching is an exact, case-sensitive string comparison, so names such as "key0" or
            // "LeftScan" fall to default. Listing default first does not change which case is
            // chosen.
            switch (key.name)
            {
                // Unknown names leave AdcB unchanged and raise no error.
                default: return;
                // In each case the enabled identifier is the code identifier plus 256. With index
                // 3, Key0 adds code under 47278260483 and enabled under 47278260739.
                case "Key0": AdcB.AddItem(47278260480L + index, key.code); AdcB.AddItem(47278260736L + index, key.enabled); return;
                // Digit keys step by 65536 per key, so Key1's code identifier is Key0's plus
                // 65536.
                case "Key1": AdcB.AddItem(47278326016L + index, key.code); AdcB.AddItem(47278326272L + index, key.enabled); return;
                case "Key2": AdcB.AddItem(47278391552L + index, key.code); AdcB.AddItem(47278391808L + index, key.enabled); return;
                case "Key3": AdcB.AddItem(47278457088L + index, key.code); AdcB.AddItem(47278457344L + index, key.enabled); return;
                case "Key4": AdcB.AddItem(47278522624L + index, key.code); AdcB.AddItem(47278522880L + index, key.enabled); return;
                case "Key5": AdcB.AddItem(47278588160L + index, key.code); AdcB.AddItem(47278588416L + index, key.enabled); return;
                case "Key6": AdcB.AddItem(47278653696L + index, key.code); AdcB.AddItem(47278653952L + index, key.enabled); return;
                case "Key7": AdcB.AddItem(47278719232L + index, key.code); AdcB.AddItem(47278719488L + index, key.enabled); return;
                case "Key8": AdcB.AddItem(47278784768L + index, key.code); AdcB.AddItem(47278785024L + index, key.enabled); return;
                case "Key9": AdcB.AddItem(47278850304L + index, key.code); AdcB.AddItem(47278850560L + index, key.enabled); return;

                // Arrow keys use their own identifier block, still 65536 apart, with enabled at
                // code plus 256.
                case "Up": AdcB.AddItem(47298117888L + index, key.code); AdcB.AddItem(47298118144L + index, key.enabled); return;
                case "Down": AdcB.AddItem(47298183424L + index, key.code); AdcB.AddItem(47298183680L + index, key.enabled); return;
                case "Left": AdcB.AddItem(47298248960L + index, key.code); AdcB.AddItem(47298249216L + index, key.enabled); return;
                case "Right": AdcB.AddItem(47298314496L + index, key.code); AdcB.AddItem(47298314752L + index, key.enabled); return;

                // Comma, Period, Space, Enter, Backspace, ESC and F1 to F10 form one run of
                // identifiers 65536 apart, in that order, even though the cases are written in a
                // different order. F11, F12, Prog1 and Prog2 sit outside that run.
                case "Enter": AdcB.AddItem(47281078528L + index, key.code); AdcB.AddItem(47281078784L + index, key.enabled); return;
                case "Backspace": AdcB.AddItem(47281144064L + index, key.code); AdcB.AddItem(47281144320L + index, key.enabled); return;
                case "ESC": AdcB.AddItem(47281209600L + index, key.code); AdcB.AddItem(47281209856L + index, key.enabled); return;
                case "Period": AdcB.AddItem(47280947456L + index, key.code); AdcB.AddItem(47280947712L + index, key.enabled); return;
                case "Comma": AdcB.AddItem(47280881920L + index, key.code); AdcB.AddItem(47280882176L + index, key.enabled); return;
                case "Space": AdcB.AddItem(47281012992L + index, key.code); AdcB.AddItem(47281013248L + index, key.enabled); return;
                case "Prog1": AdcB.AddItem(47284420864L + index, key.code); AdcB.AddItem(47284421120L + index, key.enabled); return;
                case "Prog2": AdcB.AddItem(47284486400L + index, key.code); AdcB.AddItem(47284486656L + index, key.enabled); return;
                case "F1": AdcB.AddItem(47281275136L + index, key.code); AdcB.AddItem(47281275392L + index, key.enabled); return;
                case "F2": AdcB.AddItem(47281340672L + index, key.code); AdcB.AddItem(47281340928L + index, key.enabled); return;
                case "F3": AdcB.AddItem(47281406208L + index, key.code); AdcB.AddItem(47281406464L + index, key.enabled); return;
                case "F4": AdcB.AddItem(47281471744L + index, key.code); AdcB.AddItem(47281472000L + index, key.enabled); return;
                case "F5": AdcB.AddItem(47281537280L + index, key.code); AdcB.AddItem(47281537536L + index, key.enabled); return;
                case "F6": AdcB.AddItem(47281602816L + index, key.code); AdcB.AddItem(47281603072L + index, key.enabled); return;
                case "F7": AdcB.AddItem(47281668352L + index, key.code); AdcB.AddItem(47281668608L + index, key.enabled); return;
                case "F8": AdcB.AddItem(47281733888L + index, key.code); AdcB.AddItem(47281734144L + index, key.enabled); return;
                case "F9": AdcB.AddItem(47281799424L + index, key.code); AdcB.AddItem(47281799680L + index, key.enabled); return;
                case "F10": AdcB.AddItem(47281864960L + index, key.code); AdcB.AddItem(47281865216L + index, key.enabled); return;
                case "F11": AdcB.AddItem(47285469440L + index, key.code); AdcB.AddItem(47285469696L + index, key.enabled); return;
                case "F12": AdcB.AddItem(47294972160L + index, key.code); AdcB.AddItem(47294972416L + index, key.enabled); return;

                // Only the scan keys carry a third value: wakeup goes under the enabled identifier
                // plus 256, which is code plus 512. Left Scan and Right Scan follow Scan at steps
                // of 65536.
                case "Scan":
                    AdcB.AddItem(47282061568L + index, key.code);
                    AdcB.AddItem(47282061824L + index, key.enabled);
                    AdcB.AddItem(47282062080L + index, key.wakeup); return;
                case "Left Scan":
                    AdcB.AddItem(47282127104L + index, key.code);
                    AdcB.AddItem(47282127360L + index, key.enabled);
                    AdcB.AddItem(47282127616L + index, key.wakeup); return;
                case "Right Scan":
                    AdcB.AddItem(47282192640L + index, key.code);
                    AdcB.AddItem(47282192896L + index, key.enabled);
                    AdcB.AddItem(47282193152L + index, key.wakeup); return;

                // Fx, Fy and Fz are a run 65536 apart and, like most keys, add only code and
                // enabled.
                case "Fx": AdcB.AddItem(47297855744L + index, key.code); AdcB.AddItem(47297856000L + index, key.enabled); return;
                case "Fy": AdcB.AddItem(47297921280L + index, key.code); AdcB.AddItem(47297921536L + index, key.enabled); return;
                case "Fz": AdcB.AddItem(47297986816L + index, key.code); AdcB.AddItem(47297987072L + index, key.enabled); return;
            }
        }

    }
}
