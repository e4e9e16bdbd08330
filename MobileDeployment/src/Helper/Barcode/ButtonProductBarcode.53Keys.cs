/*
 * Turns one key's settings into two numbered items on a barcode builder. The key's name picks a
 * fixed base number, and the caller's index is added to that base. The key's code and its enabled
 * flag are then stored under two IDs that sit 256 apart. Gen53KeyBarcode keeps no state of its own
 * and writes all output into the ToBarcode object the caller passes by ref, so the caller creates
 * that builder and calls this method once for each key before using the result. A name the switch
 * does not list adds nothing, so such keys are dropped without any error.
 */
namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
{
    /// <summary>
    /// Adds the code and enabled items for one AndroidKey to AdcB. The code ID is the base for the
    /// name plus index, and in every case the enabled ID is that code ID plus 256. Because AdcB is
    /// taken by ref, AddItem acts on the caller's own variable rather than a copy, which matters if
    /// ToBarcode is a value type. The two IDs of one key stay apart only while index is 0 to 255,
    /// since a code ID with index 256 lands on the enabled ID with index 0. Neighbouring bases are
    /// 65536 apart, so small indexes never reach another key's IDs.
    /// </summary>
    private static void Gen53KeyBarcode(ref global::ADCtoBarcode.ToBarcode AdcB, int index, global::MobileDeployment.Helper.Include.AndroidKey key)
        {
            // Matching uses the exact, case-sensitive comparison of a C# string switch, so "key0"
            // or "Dpad up" match nothing. With no default branch, such a key adds no items. A null
            // name also falls through without an exception, but a null key throws
            // NullReferenceException when name is read.
            switch (key.name)
            {
                // Worked example for Key0 with index 2. The code goes under 47278260480 + 2 =
                // 47278260482, and the enabled flag goes under 47278260736 + 2 = 47278260738.
                case "Key0":
                    AdcB.AddItem(47278260480L + (long)index, (object)key.code);
                    // Both values are boxed to object for AddItem. Code and enabled are passed as
                    // they are, with no check or conversion here.
                    AdcB.AddItem(47278260736L + (long)index, (object)key.enabled);
                    break;
                // Each digit's base is the previous digit's base plus 65536 (47278326016 -
                // 47278260480), so Key0 through Key9 form one run in steps of 65536.
                case "Key1":
                    AdcB.AddItem(47278326016L + (long)index, (object)key.code);
                    AdcB.AddItem(47278326272L + (long)index, (object)key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem(47278391552L + (long)index, (object)key.code);
                    AdcB.AddItem(47278391808L + (long)index, (object)key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem(47278457088L + (long)index, (object)key.code);
                    AdcB.AddItem(47278457344L + (long)index, (object)key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem(47278522624L + (long)index, (object)key.code);
                    AdcB.AddItem(47278522880L + (long)index, (object)key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem(47278588160L + (long)index, (object)key.code);
                    AdcB.AddItem(47278588416L + (long)index, (object)key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem(47278653696L + (long)index, (object)key.code);
                    AdcB.AddItem(47278653952L + (long)index, (object)key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem(47278719232L + (long)index, (object)key.code);
                    AdcB.AddItem(47278719488L + (long)index, (object)key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem(47278784768L + (long)index, (object)key.code);
                    AdcB.AddItem(47278785024L + (long)index, (object)key.enabled);
                    break;
                case "Key9":
                    AdcB.AddItem(47278850304L + (long)index, (object)key.code);
                    AdcB.AddItem(47278850560L + (long)index, (object)key.enabled);
                    break;
                // Star is listed right after the digits, but its base is the highest in the
                // method, one step of 65536 above Shift_Backspace. The order of the cases does not
                // follow the numeric order of the IDs, so a new key's base must be checked against
                // every case, not only against the cases next to it.
                case "Star":
                    AdcB.AddItem(47285207296L + (long)index, (object)key.code);
                    AdcB.AddItem(47285207552L + (long)index, (object)key.enabled);
                    break;
                // The four Dpad bases continue straight after Key9: 47278850304 + 65536 =
                // 47278915840 for Dpad Up, and then one step more for each of Down, Left and
                // Right.
                case "Dpad Up":
                    AdcB.AddItem(47278915840L + (long)index, (object)key.code);
                    AdcB.AddItem(47278916096L + (long)index, (object)key.enabled);
                    break;
                case "Dpad Down":
                    AdcB.AddItem(47278981376L + (long)index, (object)key.code);
                    AdcB.AddItem(47278981632L + (long)index, (object)key.enabled);
                    break;
                case "Dpad Left":
                    AdcB.AddItem(47279046912L + (long)index, (object)key.code);
                    AdcB.AddItem(47279047168L + (long)index, (object)key.enabled);
                    break;
                case "Dpad Right":
                    AdcB.AddItem(47279112448L + (long)index, (object)key.code);
                    AdcB.AddItem(47279112704L + (long)index, (object)key.enabled);
                    break;
                // In ID order, Comma, Period, Space, Enter, Backspace and ESC each sit 65536 above
                // the one before. The run starts at KeyZ + 65536 = 47280881920 for Comma, so Enter
                // comes after Space even though the switch lists it first.
                case "Enter":
                    AdcB.AddItem(47281078528L + (long)index, (object)key.code);
                    AdcB.AddItem(47281078784L + (long)index, (object)key.enabled);
                    break;
                case "Backspace":
                    AdcB.AddItem(47281144064L + (long)index, (object)key.code);
                    AdcB.AddItem(47281144320L + (long)index, (object)key.enabled);
                    break;
                case "ESC":
                    AdcB.AddItem(47281209600L + (long)index, (object)key.code);
                    AdcB.AddItem(47281209856L + (long)index, (object)key.enabled);
                    break;
                case "Period":
                    AdcB.AddItem(47280947456L + (long)index, (object)key.code);
                    AdcB.AddItem(47280947712L + (long)index, (object)key.enabled);
                    break;
                case "Comma":
                    AdcB.AddItem(47280881920L + (long)index, (object)key.code);
                    AdcB.AddItem(47280882176L + (long)index, (object)key.enabled);
                    break;
                case "Space":
                    AdcB.AddItem(47281012992L + (long)index, (object)key.code);
                    AdcB.AddItem(47281013248L + (long)index, (object)key.enabled);
                    break;
                // Prog Green and Prog Red follow F10 in ID order: 47281864960 + 65536 =
                // 47281930496 for Prog Green, and one more step gives Prog Red.
                case "Prog Green":
                    AdcB.AddItem(47281930496L + (long)index, (object)key.code);
                    AdcB.AddItem(47281930752L + (long)index, (object)key.enabled);
                    break;
                case "Prog Red":
                    AdcB.AddItem(47281996032L + (long)index, (object)key.code);
                    AdcB.AddItem(47281996288L + (long)index, (object)key.enabled);
                    break;
                // The letters continue after Dpad Right (47279112448 + 65536 = 47279177984) and
                // climb by 65536 for each letter up to KeyZ at 47280816384.
                case "KeyA":
                    AdcB.AddItem(47279177984L + (long)index, (object)key.code);
                    AdcB.AddItem(47279178240L + (long)index, (object)key.enabled);
                    break;
                case "KeyB":
                    AdcB.AddItem(47279243520L + (long)index, (object)key.code);
                    AdcB.AddItem(47279243776L + (long)index, (object)key.enabled);
                    break;
                case "KeyC":
                    AdcB.AddItem(47279309056L + (long)index, (object)key.code);
                    AdcB.AddItem(47279309312L + (long)index, (object)key.enabled);
                    break;
                case "KeyD":
                    AdcB.AddItem(47279374592L + (long)index, (object)key.code);
                    AdcB.AddItem(47279374848L + (long)index, (object)key.enabled);
                    break;
                case "KeyE":
                    AdcB.AddItem(47279440128L + (long)index, (object)key.code);
                    AdcB.AddItem(47279440384L + (long)index, (object)key.enabled);
                    break;
                case "KeyF":
                    AdcB.AddItem(47279505664L + (long)index, (object)key.code);
                    AdcB.AddItem(47279505920L + (long)index, (object)key.enabled);
                    break;
                case "KeyG":
                    AdcB.AddItem(47279571200L + (long)index, (object)key.code);
                    AdcB.AddItem(47279571456L + (long)index, (object)key.enabled);
                    break;
                case "KeyH":
                    AdcB.AddItem(47279636736L + (long)index, (object)key.code);
                    AdcB.AddItem(47279636992L + (long)index, (object)key.enabled);
                    break;
                case "KeyI":
                    AdcB.AddItem(47279702272L + (long)index, (object)key.code);
                    AdcB.AddItem(47279702528L + (long)index, (object)key.enabled);
                    break;
                case "KeyJ":
                    AdcB.AddItem(47279767808L + (long)index, (object)key.code);
                    AdcB.AddItem(47279768064L + (long)index, (object)key.enabled);
                    break;
                case "KeyK":
                    AdcB.AddItem(47279833344L + (long)index, (object)key.code);
                    AdcB.AddItem(47279833600L + (long)index, (object)key.enabled);
                    break;
                case "KeyL":
                    AdcB.AddItem(47279898880L + (long)index, (object)key.code);
                    AdcB.AddItem(47279899136L + (long)index, (object)key.enabled);
                    break;
                case "KeyM":
                    AdcB.AddItem(47279964416L + (long)index, (object)key.code);
                    AdcB.AddItem(47279964672L + (long)index, (object)key.enabled);
                    break;
                case "KeyN":
                    AdcB.AddItem(47280029952L + (long)index, (object)key.code);
                    AdcB.AddItem(47280030208L + (long)index, (object)key.enabled);
                    break;
                case "KeyO":
                    AdcB.AddItem(47280095488L + (long)index, (object)key.code);
                    AdcB.AddItem(47280095744L + (long)index, (object)key.enabled);
                    break;
                case "KeyP":
                    AdcB.AddItem(47280161024L + (long)index, (object)key.code);
                    AdcB.AddItem(47280161280L + (long)index, (object)key.enabled);
                    break;
                case "KeyQ":
                    AdcB.AddItem(47280226560L + (long)index, (object)key.code);
                    AdcB.AddItem(47280226816L + (long)index, (object)key.enabled);
                    break;
                case "KeyR":
                    AdcB.AddItem(47280292096L + (long)index, (object)key.code);
                    AdcB.AddItem(47280292352L + (long)index, (object)key.enabled);
                    break;
                case "KeyS":
                    AdcB.AddItem(47280357632L + (long)index, (object)key.code);
                    AdcB.AddItem(47280357888L + (long)index, (object)key.enabled);
                    break;
                case "KeyT":
                    AdcB.AddItem(47280423168L + (long)index, (object)key.code);
                    AdcB.AddItem(47280423424L + (long)index, (object)key.enabled);
                    break;
                case "KeyU":
                    AdcB.AddItem(47280488704L + (long)index, (object)key.code);
                    AdcB.AddItem(47280488960L + (long)index, (object)key.enabled);
                    break;
                case "KeyV":
                    AdcB.AddItem(47280554240L + (long)index, (object)key.code);
                    AdcB.AddItem(47280554496L + (long)index, (object)key.enabled);
                    break;
                case "KeyW":
                    AdcB.AddItem(47280619776L + (long)index, (object)key.code);
                    AdcB.AddItem(47280620032L + (long)index, (object)key.enabled);
                    break;
                case "KeyX":
                    AdcB.AddItem(47280685312L + (long)index, (object)key.code);
                    AdcB.AddItem(47280685568L + (long)index, (object)key.enabled);
                    break;
                case "KeyY":
                    AdcB.AddItem(47280750848L + (long)index, (object)key.code);
                    AdcB.AddItem(47280751104L + (long)index, (object)key.enabled);
                    break;
                case "KeyZ":
                    AdcB.AddItem(47280816384L + (long)index, (object)key.code);
                    AdcB.AddItem(47280816640L + (long)index, (object)key.enabled);
                    break;
                // F1 comes directly after ESC in ID order: 47281209600 + 65536 = 47281275136. F1
                // to F10 then step by 65536 each.
                case "F1":
                    AdcB.AddItem(47281275136L + (long)index, (object)key.code);
                    AdcB.AddItem(47281275392L + (long)index, (object)key.enabled);
                    break;
                case "F2":
                    AdcB.AddItem(47281340672L + (long)index, (object)key.code);
                    AdcB.AddItem(47281340928L + (long)index, (object)key.enabled);
                    break;
                case "F3":
                    AdcB.AddItem(47281406208L + (long)index, (object)key.code);
                    AdcB.AddItem(47281406464L + (long)index, (object)key.enabled);
                    break;
                case "F4":
                    AdcB.AddItem(47281471744L + (long)index, (object)key.code);
                    AdcB.AddItem(47281472000L + (long)index, (object)key.enabled);
                    break;
                case "F5":
                    AdcB.AddItem(47281537280L + (long)index, (object)key.code);
                    AdcB.AddItem(47281537536L + (long)index, (object)key.enabled);
                    break;
                case "F6":
                    AdcB.AddItem(47281602816L + (long)index, (object)key.code);
                    AdcB.AddItem(47281603072L + (long)index, (object)key.enabled);
                    break;
                case "F7":
                    AdcB.AddItem(47281668352L + (long)index, (object)key.code);
                    AdcB.AddItem(47281668608L + (long)index, (object)key.enabled);
                    break;
                case "F8":
                    AdcB.AddItem(47281733888L + (long)index, (object)key.code);
                    AdcB.AddItem(47281734144L + (long)index, (object)key.enabled);
                    break;
                case "F9":
                    AdcB.AddItem(47281799424L + (long)index, (object)key.code);
                    AdcB.AddItem(47281799680L + (long)index, (object)key.enabled);
                    break;
                case "F10":
                    AdcB.AddItem(47281864960L + (long)index, (object)key.code);
                    AdcB.AddItem(47281865216L + (long)index, (object)key.enabled);
                    break;
                // Scan's base is Prog Red's base plus 65536 (47281996032 + 65536 = 47282061568).
                // Left Scan and Right Scan follow one step each, and Right Scan at 47282192640
                // ends the unbroken run that began at Key0.
                case "Scan":
                    AdcB.AddItem(47282061568L + (long)index, (object)key.code);
                    AdcB.AddItem(47282061824L + (long)index, (object)key.enabled);
                    break;
                case "Left Scan":
                    AdcB.AddItem(47282127104L + (long)index, (object)key.code);
                    AdcB.AddItem(47282127360L + (long)index, (object)key.enabled);
                    break;
                case "Right Scan":
                    AdcB.AddItem(47282192640L + (long)index, (object)key.code);
                    AdcB.AddItem(47282192896L + (long)index, (object)key.enabled);
                    break;
                // Shift_Backspace does not follow Right Scan. Its base, 47285141760, is 2949120
                // higher, and Star takes the next step of 65536 after it. Being last in the switch
                // has no effect on matching, because each case compares the exact string.
                case "Shift_Backspace":
                    AdcB.AddItem(47285141760L + (long)index, (object)key.code);
                    AdcB.AddItem(47285142016L + (long)index, (object)key.enabled);
                    // Every case ends right after its two AddItem calls. So one call adds exactly
                    // two items for a listed name and none for any other name, and calling it
                    // twice with the same key and index adds the same two IDs again.
                    break;
            }
        }
    }
}
