/*
 * Turns one AndroidKey setting into numbered items on an ADCtoBarcode.ToBarcode builder, with one
 * method for the 96_53 key set and one for the 96_38 key set. Each method matches key.name against
 * a fixed list of names. On a match it adds key.code and key.enabled, plus key.wakeup for the
 * three scan keys, each under a 64-bit id made from a per-key base plus the caller's index. Names
 * that both methods accept get the same ids in both, so the methods differ only in which names
 * they accept. Nothing is returned: the only effect is the items added to AdcB, and a name outside
 * a method's list adds nothing.
 */
namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {

        /// <summary>
        /// Adds the items for one key of the 96_53 set to AdcB, which is passed by ref so AddItem
        /// acts on the caller's own variable. The method accepts 52 names: the digits, the letters
        /// A to Z, Star, the four arrows, Backspace, Period, Space, Prog1, Prog2, the three scan
        /// keys and Fx, Fy and Fz. Each key owns a block of ids: code at the base, enabled 256
        /// above it and, for scan keys, wakeup 512 above it. Blocks of neighbouring keys are 65536
        /// apart.
        /// </summary>
        private static void Gen96_53KeyBarcode(ref ADCtoBarcode.ToBarcode AdcB, int index, MobileDeployment.Helper.Include.AndroidKey key)
        {

            // The match is an exact, case-sensitive string comparison with no default branch, so a
            // misspelled name or a null key.name falls through and adds nothing. A null key throws
            // before the switch is reached.
            switch (key.name)
            {
                case "Key0":
                    {
                        // Worked example: with index 2, key.code goes under 47278260482 and
                        // key.enabled under 47278260738. Keeping index in 0..255 keeps a key's
                        // code and enabled ids apart. Index 256 would put Key0's code at
                        // 47278260736, the same id as Key0's enabled value at index 0.
                        AdcB.AddItem(47278260480L + index, key.code);
                        AdcB.AddItem(47278260736L + index, key.enabled);
                        break;
                    }

                // The digit bases rise by 65536 per digit, so Key1 is Key0 plus 65536 and Key9 is
                // Key0 plus 9 × 65536, which is 47278850304.
                case "Key1":
                    {
                        AdcB.AddItem(47278326016L + index, key.code);
                        AdcB.AddItem(47278326272L + index, key.enabled);
                        break;
                    }

                case "Key2":
                    {
                        AdcB.AddItem(47278391552L + index, key.code);
                        AdcB.AddItem(47278391808L + index, key.enabled);
                        break;
                    }

                case "Key3":
                    {
                        AdcB.AddItem(47278457088L + index, key.code);
                        AdcB.AddItem(47278457344L + index, key.enabled);
                        break;
                    }

                case "Key4":
                    {
                        AdcB.AddItem(47278522624L + index, key.code);
                        AdcB.AddItem(47278522880L + index, key.enabled);
                        break;
                    }

                case "Key5":
                    {
                        AdcB.AddItem(47278588160L + index, key.code);
                        AdcB.AddItem(47278588416L + index, key.enabled);
                        break;
                    }

                case "Key6":
                    {
                        AdcB.AddItem(47278653696L + index, key.code);
                        AdcB.AddItem(47278653952L + index, key.enabled);
                        break;
                    }

                case "Key7":
                    {
                        AdcB.AddItem(47278719232L + index, key.code);
                        AdcB.AddItem(47278719488L + index, key.enabled);
                        break;
                    }

                case "Key8":
                    {
                        AdcB.AddItem(47278784768L + index, key.code);
                        AdcB.AddItem(47278785024L + index, key.enabled);
                        break;
                    }

                case "Key9":
                    {
                        AdcB.AddItem(47278850304L + index, key.code);
                        AdcB.AddItem(47278850560L + index, key.enabled);
                        break;
                    }

                // Star's base lies outside the digit and letter runs. Gen96_38KeyBarcode has no
                // Star case, so a Star key given to that method adds nothing.
                case "Star":
                    {
                        AdcB.AddItem(47285207296L + index, key.code);
                        AdcB.AddItem(47285207552L + index, key.enabled);
                        break;
                    }

                // Up, Down, Left and Right take four consecutive 65536-spaced blocks starting at
                // 47298117888. The 96_38 method uses the same ids for these four keys.
                case "Up":
                    {
                        AdcB.AddItem(47298117888L + index, key.code);
                        AdcB.AddItem(47298118144L + index, key.enabled);
                        break;
                    }

                case "Down":
                    {
                        AdcB.AddItem(47298183424L + index, key.code);
                        AdcB.AddItem(47298183680L + index, key.enabled);
                        break;
                    }

                case "Left":
                    {
                        AdcB.AddItem(47298248960L + index, key.code);
                        AdcB.AddItem(47298249216L + index, key.enabled);
                        break;
                    }

                case "Right":
                    {
                        AdcB.AddItem(47298314496L + index, key.code);
                        AdcB.AddItem(47298314752L + index, key.enabled);
                        break;
                    }

                // Backspace is Space's base plus 2 × 65536. The block between them is unused in
                // this method, and Gen96_38KeyBarcode assigns it to Enter.
                case "Backspace":
                    {
                        AdcB.AddItem(47281144064L + index, key.code);
                        AdcB.AddItem(47281144320L + index, key.enabled);
                        break;
                    }

                // Period's base is KeyZ's base plus 2 × 65536. The block in between goes to Comma
                // in the 96_38 method and is unused here.
                case "Period":
                    {
                        AdcB.AddItem(47280947456L + index, key.code);
                        AdcB.AddItem(47280947712L + index, key.enabled);
                        break;
                    }

                // Space follows Period directly, one 65536 step higher.
                case "Space":
                    {
                        AdcB.AddItem(47281012992L + index, key.code);
                        AdcB.AddItem(47281013248L + index, key.enabled);
                        break;
                    }

                // Prog1 and Prog2 take adjacent blocks, and both methods use the same ids for
                // them.
                case "Prog1":
                    {
                        AdcB.AddItem(47284420864L + index, key.code);
                        AdcB.AddItem(47284421120L + index, key.enabled);
                        break;
                    }

                case "Prog2":
                    {
                        AdcB.AddItem(47284486400L + index, key.code);
                        AdcB.AddItem(47284486656L + index, key.enabled);
                        break;
                    }

                // The letter keys run in unbroken 65536 steps from KeyA. For example, KeyC is KeyA
                // plus 2 × 65536, which is 47279309056, and KeyZ is KeyA plus 25 × 65536, which is
                // 47280816384.
                case "KeyA":
                    {
                        AdcB.AddItem(47279177984L + index, key.code);
                        AdcB.AddItem(47279178240L + index, key.enabled);
                        break;
                    }

                case "KeyB":
                    {
                        AdcB.AddItem(47279243520L + index, key.code);
                        AdcB.AddItem(47279243776L + index, key.enabled);
                        break;
                    }

                case "KeyC":
                    {
                        AdcB.AddItem(47279309056L + index, key.code);
                        AdcB.AddItem(47279309312L + index, key.enabled);
                        break;
                    }

                case "KeyD":
                    {
                        AdcB.AddItem(47279374592L + index, key.code);
                        AdcB.AddItem(47279374848L + index, key.enabled);
                        break;
                    }

                case "KeyE":
                    {
                        AdcB.AddItem(47279440128L + index, key.code);
                        AdcB.AddItem(47279440384L + index, key.enabled);
                        break;
                    }

                // KeyF continues the same run: KeyA plus 5 × 65536.
                case "KeyF":
                    {
                        AdcB.AddItem(47279505664L + index, key.code);
                        AdcB.AddItem(47279505920L + index, key.enabled);
                        break;
                    }

                case "KeyG":
                    {
                        AdcB.AddItem(47279571200L + index, key.code);
                        AdcB.AddItem(47279571456L + index, key.enabled);
                        break;
                    }

                case "KeyH":
                    {
                        AdcB.AddItem(47279636736L + index, key.code);
                        AdcB.AddItem(47279636992L + index, key.enabled);
                        break;
                    }

                case "KeyI":
                    {
                        AdcB.AddItem(47279702272L + index, key.code);
                        AdcB.AddItem(47279702528L + index, key.enabled);
                        break;
                    }

                case "KeyJ":
                    {
                        AdcB.AddItem(47279767808L + index, key.code);
                        AdcB.AddItem(47279768064L + index, key.enabled);
                        break;
                    }

                case "KeyK":
                    {
                        AdcB.AddItem(47279833344L + index, key.code);
                        AdcB.AddItem(47279833600L + index, key.enabled);
                        break;
                    }

                case "KeyL":
                    {
                        AdcB.AddItem(47279898880L + index, key.code);
                        AdcB.AddItem(47279899136L + index, key.enabled);
                        break;
                    }

                // KeyM is KeyA plus 12 × 65536. Its enabled id is again 256 above its code id.
                case "KeyM":
                    {
                        AdcB.AddItem(47279964416L + index, key.code);
                        AdcB.AddItem(47279964672L + index, key.enabled);
                        break;
                    }

                case "KeyN":
                    {
                        AdcB.AddItem(47280029952L + index, key.code);
                        AdcB.AddItem(47280030208L + index, key.enabled);
                        break;
                    }

                case "KeyO":
                    {
                        AdcB.AddItem(47280095488L + index, key.code);
                        AdcB.AddItem(47280095744L + index, key.enabled);
                        break;
                    }

                case "KeyP":
                    {
                        AdcB.AddItem(47280161024L + index, key.code);
                        AdcB.AddItem(47280161280L + index, key.enabled);
                        break;
                    }

                case "KeyQ":
                    {
                        AdcB.AddItem(47280226560L + index, key.code);
                        AdcB.AddItem(47280226816L + index, key.enabled);
                        break;
                    }

                case "KeyR":
                    {
                        AdcB.AddItem(47280292096L + index, key.code);
                        AdcB.AddItem(47280292352L + index, key.enabled);
                        break;
                    }

                case "KeyS":
                    {
                        AdcB.AddItem(47280357632L + index, key.code);
                        AdcB.AddItem(47280357888L + index, key.enabled);
                        break;
                    }

                // KeyT is KeyA plus 19 × 65536.
                case "KeyT":
                    {
                        AdcB.AddItem(47280423168L + index, key.code);
                        AdcB.AddItem(47280423424L + index, key.enabled);
                        break;
                    }

                case "KeyU":
                    {
                        AdcB.AddItem(47280488704L + index, key.code);
                        AdcB.AddItem(47280488960L + index, key.enabled);
                        break;
                    }

                case "KeyV":
                    {
                        AdcB.AddItem(47280554240L + index, key.code);
                        AdcB.AddItem(47280554496L + index, key.enabled);
                        break;
                    }

                case "KeyW":
                    {
                        AdcB.AddItem(47280619776L + index, key.code);
                        AdcB.AddItem(47280620032L + index, key.enabled);
                        break;
                    }

                case "KeyX":
                    {
                        AdcB.AddItem(47280685312L + index, key.code);
                        AdcB.AddItem(47280685568L + index, key.enabled);
                        break;
                    }

                case "KeyY":
                    {
                        AdcB.AddItem(47280750848L + index, key.code);
                        AdcB.AddItem(47280751104L + index, key.enabled);
                        break;
                    }

                case "KeyZ":
                    {
                        AdcB.AddItem(47280816384L + index, key.code);
                        AdcB.AddItem(47280816640L + index, key.enabled);
                        break;
                    }

                // The scan keys are the only ones that add a third item, key.wakeup, placed 512
                // above the base. Worked example: with index 1 the three ids are 47282061569,
                // 47282061825 and 47282062081. Index values from 256 upward overlap these ids,
                // just as they do for the two-item keys.
                case "Scan":
                    {
                        AdcB.AddItem(47282061568L + index, key.code);
                        AdcB.AddItem(47282061824L + index, key.enabled);
                        AdcB.AddItem(47282062080L + index, key.wakeup);
                        break;
                    }

                // Left Scan's block is one 65536 step above Scan's. Its name contains a space and
                // must match exactly.
                case "Left Scan":
                    {
                        AdcB.AddItem(47282127104L + index, key.code);
                        AdcB.AddItem(47282127360L + index, key.enabled);
                        AdcB.AddItem(47282127616L + index, key.wakeup);
                        break;
                    }

                // Right Scan is one 65536 step above Left Scan, and it writes code, enabled and
                // wakeup at offsets 0, 256 and 512 as well.
                case "Right Scan":
                    {
                        AdcB.AddItem(47282192640L + index, key.code);
                        AdcB.AddItem(47282192896L + index, key.enabled);
                        AdcB.AddItem(47282193152L + index, key.wakeup);
                        break;
                    }

                // Fx, Fy and Fz take three consecutive blocks. Up starts two steps above Fz, so
                // one block between them is used by neither method.
                case "Fx":
                    {
                        AdcB.AddItem(47297855744L + index, key.code);
                        AdcB.AddItem(47297856000L + index, key.enabled);
                        break;
                    }

                case "Fy":
                    {
                        AdcB.AddItem(47297921280L + index, key.code);
                        AdcB.AddItem(47297921536L + index, key.enabled);
                        break;
                    }

                // This is the last case and there is no default branch, so any name not listed
                // above leaves AdcB unchanged.
                case "Fz":
                    {
                        AdcB.AddItem(47297986816L + index, key.code);
                        AdcB.AddItem(47297987072L + index, key.enabled);
                        break;
                    }
            }

        }
        /// <summary>
        /// Adds the items for one key of the 96_38 set to AdcB, using the same id layout as
        /// Gen96_53KeyBarcode. The method accepts 38 names. It adds Enter, ESC, Comma, TAB and F1
        /// to F10, and it has no cases for Star, Space or the letter keys. Names the two methods
        /// share map to identical ids, so changing a base here without changing it there would make
        /// the two sets store the same key under different ids.
        /// </summary>
        private static void Gen96_38KeyBarcode(ref ADCtoBarcode.ToBarcode AdcB, int index, MobileDeployment.Helper.Include.AndroidKey key)
        {
            // The comparison is exact and case-sensitive: "ESC" and "TAB" match only in capitals,
            // and "F1" does not match "F10". Unmatched or null names add nothing.
            switch (key.name)
            {
                case "Key0":
                    {
                        // These are the same ids as Key0 in Gen96_53KeyBarcode. With index 0 the
                        // ids are 47278260480 and 47278260736.
                        AdcB.AddItem(47278260480L + index, key.code);
                        AdcB.AddItem(47278260736L + index, key.enabled);
                        break;
                    }

                case "Key1":
                    {
                        // The digits again rise by 65536 each from Key0's base.
                        AdcB.AddItem(47278326016L + index, key.code);
                        AdcB.AddItem(47278326272L + index, key.enabled);
                        break;
                    }

                case "Key2":
                    {
                        AdcB.AddItem(47278391552L + index, key.code);
                        AdcB.AddItem(47278391808L + index, key.enabled);
                        break;
                    }

                case "Key3":
                    {
                        AdcB.AddItem(47278457088L + index, key.code);
                        AdcB.AddItem(47278457344L + index, key.enabled);
                        break;
                    }

                case "Key4":
                    {
                        AdcB.AddItem(47278522624L + index, key.code);
                        AdcB.AddItem(47278522880L + index, key.enabled);
                        break;
                    }

                case "Key5":
                    {
                        AdcB.AddItem(47278588160L + index, key.code);
                        AdcB.AddItem(47278588416L + index, key.enabled);
                        break;
                    }

                case "Key6":
                    {
                        AdcB.AddItem(47278653696L + index, key.code);
                        AdcB.AddItem(47278653952L + index, key.enabled);
                        break;
                    }

                case "Key7":
                    {
                        AdcB.AddItem(47278719232L + index, key.code);
                        AdcB.AddItem(47278719488L + index, key.enabled);
                        break;
                    }

                case "Key8":
                    {
                        AdcB.AddItem(47278784768L + index, key.code);
                        AdcB.AddItem(47278785024L + index, key.enabled);
                        break;
                    }

                case "Key9":
                    {
                        AdcB.AddItem(47278850304L + index, key.code);
                        AdcB.AddItem(47278850560L + index, key.enabled);
                        break;
                    }

                // The arrow ids match the 96_53 method: four consecutive blocks from 47298117888.
                case "Up":
                    {
                        AdcB.AddItem(47298117888L + index, key.code);
                        AdcB.AddItem(47298118144L + index, key.enabled);
                        break;
                    }

                case "Down":
                    {
                        AdcB.AddItem(47298183424L + index, key.code);
                        AdcB.AddItem(47298183680L + index, key.enabled);
                        break;
                    }

                case "Left":
                    {
                        AdcB.AddItem(47298248960L + index, key.code);
                        AdcB.AddItem(47298249216L + index, key.enabled);
                        break;
                    }

                case "Right":
                    {
                        AdcB.AddItem(47298314496L + index, key.code);
                        AdcB.AddItem(47298314752L + index, key.enabled);
                        break;
                    }

                // Enter fills the block between Space's base and Backspace's base, which is
                // Space's base plus 65536.
                case "Enter":
                    {
                        AdcB.AddItem(47281078528L + index, key.code);
                        AdcB.AddItem(47281078784L + index, key.enabled);
                        break;
                    }

                // Backspace uses the same id as in the 96_53 method, one step above Enter's block.
                case "Backspace":
                    {
                        AdcB.AddItem(47281144064L + index, key.code);
                        AdcB.AddItem(47281144320L + index, key.enabled);
                        break;
                    }

                // ESC is Backspace's base plus 65536.
                case "ESC":
                    {
                        AdcB.AddItem(47281209600L + index, key.code);
                        AdcB.AddItem(47281209856L + index, key.enabled);
                        break;
                    }

                // Period shares its id with the 96_53 method.
                case "Period":
                    {
                        AdcB.AddItem(47280947456L + index, key.code);
                        AdcB.AddItem(47280947712L + index, key.enabled);
                        break;
                    }

                // Comma takes the block directly after KeyZ's, one step below Period's.
                case "Comma":
                    {
                        AdcB.AddItem(47280881920L + index, key.code);
                        AdcB.AddItem(47280882176L + index, key.enabled);
                        break;
                    }

                // TAB's base is two 65536 steps below Prog1's.
                case "TAB":
                    {
                        AdcB.AddItem(47284289792L + index, key.code);
                        AdcB.AddItem(47284290048L + index, key.enabled);
                        break;
                    }

                // Prog1 and Prog2 keep the ids they have in the 96_53 method.
                case "Prog1":
                    {
                        AdcB.AddItem(47284420864L + index, key.code);
                        AdcB.AddItem(47284421120L + index, key.enabled);
                        break;
                    }

                case "Prog2":
                    {
                        AdcB.AddItem(47284486400L + index, key.code);
                        AdcB.AddItem(47284486656L + index, key.enabled);
                        break;
                    }

                // The function keys start one step above ESC and run in unbroken 65536 steps. For
                // example, F5 is F1 plus 4 × 65536, which is 47281537280.
                case "F1":
                    {
                        AdcB.AddItem(47281275136L + index, key.code);
                        AdcB.AddItem(47281275392L + index, key.enabled);
                        break;
                    }

                case "F2":
                    {
                        AdcB.AddItem(47281340672L + index, key.code);
                        AdcB.AddItem(47281340928L + index, key.enabled);
                        break;
                    }

                case "F3":
                    {
                        AdcB.AddItem(47281406208L + index, key.code);
                        AdcB.AddItem(47281406464L + index, key.enabled);
                        break;
                    }

                case "F4":
                    {
                        AdcB.AddItem(47281471744L + index, key.code);
                        AdcB.AddItem(47281472000L + index, key.enabled);
                        break;
                    }

                case "F5":
                    {
                        AdcB.AddItem(47281537280L + index, key.code);
                        AdcB.AddItem(47281537536L + index, key.enabled);
                        break;
                    }

                case "F6":
                    {
                        AdcB.AddItem(47281602816L + index, key.code);
                        AdcB.AddItem(47281603072L + index, key.enabled);
                        break;
                    }

                case "F7":
                    {
                        AdcB.AddItem(47281668352L + index, key.code);
                        AdcB.AddItem(47281668608L + index, key.enabled);
                        break;
                    }

                case "F8":
                    {
                        AdcB.AddItem(47281733888L + index, key.code);
                        AdcB.AddItem(47281734144L + index, key.enabled);
                        break;
                    }

                case "F9":
                    {
                        AdcB.AddItem(47281799424L + index, key.code);
                        AdcB.AddItem(47281799680L + index, key.enabled);
                        break;
                    }

                // F10 is F1 plus 9 × 65536, which is 47281864960. Scan's base sits three steps
                // above F10's.
                case "F10":
                    {
                        AdcB.AddItem(47281864960L + index, key.code);
                        AdcB.AddItem(47281865216L + index, key.enabled);
                        break;
                    }

                // The scan keys add code, enabled and wakeup under the same three ids as in the
                // 96_53 method.
                case "Scan":
                    {
                        AdcB.AddItem(47282061568L + index, key.code);
                        AdcB.AddItem(47282061824L + index, key.enabled);
                        AdcB.AddItem(47282062080L + index, key.wakeup);
                        break;
                    }

                case "Left Scan":
                    {
                        AdcB.AddItem(47282127104L + index, key.code);
                        AdcB.AddItem(47282127360L + index, key.enabled);
                        AdcB.AddItem(47282127616L + index, key.wakeup);
                        break;
                    }

                case "Right Scan":
                    {
                        AdcB.AddItem(47282192640L + index, key.code);
                        AdcB.AddItem(47282192896L + index, key.enabled);
                        AdcB.AddItem(47282193152L + index, key.wakeup);
                        break;
                    }

                // Fx, Fy and Fz keep the ids used by the 96_53 method.
                case "Fx":
                    {
                        AdcB.AddItem(47297855744L + index, key.code);
                        AdcB.AddItem(47297856000L + index, key.enabled);
                        break;
                    }

                case "Fy":
                    {
                        AdcB.AddItem(47297921280L + index, key.code);
                        AdcB.AddItem(47297921536L + index, key.enabled);
                        break;
                    }

                // This is the final case and there is no default branch, so a key name outside
                // this method's 38 names leaves AdcB untouched.
                case "Fz":
                    {
                        AdcB.AddItem(47297986816L + index, key.code);
                        AdcB.AddItem(47297987072L + index, key.enabled);
                        break;
                    }
            }
        }

    }
}
