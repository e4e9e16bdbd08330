/*
 * Turns one AndroidKey setting into numbered barcode items. It matches the key's name and calls
 * AddItem on the caller's ToBarcode builder once per field. Gen95_50KeyBarcode covers a full
 * keypad layout and Gen35_KeyBarcode a short list of side and scan keys; both are static, keep no
 * state, and add only to the AdcB they are given. Each id is one hex literal laid out as a prefix,
 * a key slot byte, a field byte and a low byte of 00, and the caller's index is added to that low
 * byte. In every case code goes in field 01 and enabled in 02, and wakeup in 03 is added only for
 * scan, pistol, function and volume keys.
 */
using System.Windows.Controls;
using ADCtoBarcode;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Barcode
{
    public partial class ButtonProductBarcode
    {
        /// <summary>
        /// Writes the items for one key of the larger layout. The switch picks a slot byte from
        /// key.name and adds code and enabled, plus wakeup for the four scan keys, at ids built
        /// from that slot and index. A name that matches no case adds nothing, because the switch
        /// has no default. Matching is exact and case-sensitive, so "keya" or "Key A" is skipped.
        /// AdcB is only used through AddItem and is never reassigned here.
        /// </summary>
        private static void Gen95_50KeyBarcode(
            ref ToBarcode AdcB,
            int index,
            AndroidKey key
        )
        {
            // Each id literal has more than 32 bits; for example 0xB02_0101_00 is 0xB02010100.
            // That makes these literals long constants, and index is widened to long before the
            // add.
            switch (key.name)
            {
                // Digits use slots 01 to 0A under prefix 0xB02, in order from Key0 to Key9. With
                // index 2, Key0 gets code at 0xB02_0101_02 and enabled at 0xB02_0102_02.
                case "Key0":
                    // The index lands in the low byte, so ids stay separate per field only while
                    // index is 0 to 255. Index 256 on Key0 code gives 0xB02_0102_00, the same id
                    // as Key0 enabled at index 0.
                    AdcB.AddItem(0xB02_0101_00 + index, key.code);
                    // Field byte 02 holds the enabled value in every case of both methods, just as
                    // 01 always holds code.
                    AdcB.AddItem(0xB02_0102_00 + index, key.enabled);
                    break;
                case "Key1":
                    AdcB.AddItem(0xB02_0201_00 + index, key.code);
                    AdcB.AddItem(0xB02_0202_00 + index, key.enabled);
                    break;
                case "Key2":
                    AdcB.AddItem(0xB02_0301_00 + index, key.code);
                    AdcB.AddItem(0xB02_0302_00 + index, key.enabled);
                    break;
                case "Key3":
                    AdcB.AddItem(0xB02_0401_00 + index, key.code);
                    AdcB.AddItem(0xB02_0402_00 + index, key.enabled);
                    break;
                case "Key4":
                    AdcB.AddItem(0xB02_0501_00 + index, key.code);
                    AdcB.AddItem(0xB02_0502_00 + index, key.enabled);
                    break;
                case "Key5":
                    AdcB.AddItem(0xB02_0601_00 + index, key.code);
                    AdcB.AddItem(0xB02_0602_00 + index, key.enabled);
                    break;
                case "Key6":
                    AdcB.AddItem(0xB02_0701_00 + index, key.code);
                    AdcB.AddItem(0xB02_0702_00 + index, key.enabled);
                    break;
                case "Key7":
                    AdcB.AddItem(0xB02_0801_00 + index, key.code);
                    AdcB.AddItem(0xB02_0802_00 + index, key.enabled);
                    break;
                case "Key8":
                    AdcB.AddItem(0xB02_0901_00 + index, key.code);
                    AdcB.AddItem(0xB02_0902_00 + index, key.enabled);
                    break;
                // Key9 takes slot 0A, the next hex value after 09, not 10.
                case "Key9":
                    AdcB.AddItem(0xB02_0A01_00 + index, key.code);
                    AdcB.AddItem(0xB02_0A02_00 + index, key.enabled);
                    break;

                // DPAD
                case "Dpad Up":
                    // Direction pad slots follow the digits directly: Up 0B, Down 0C, Left 0D,
                    // Right 0E.
                    AdcB.AddItem(0xB02_0B01_00 + index, key.code);
                    AdcB.AddItem(0xB02_0B02_00 + index, key.enabled);
                    break;
                case "Dpad Down":
                    AdcB.AddItem(0xB02_0C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_0C02_00 + index, key.enabled);
                    break;
                case "Dpad Left":
                    AdcB.AddItem(0xB02_0D01_00 + index, key.code);
                    AdcB.AddItem(0xB02_0D02_00 + index, key.enabled);
                    break;
                case "Dpad Right":
                    AdcB.AddItem(0xB02_0E01_00 + index, key.code);
                    AdcB.AddItem(0xB02_0E02_00 + index, key.enabled);
                    break;

                // KEY PAD
                case "Enter":
                    // Keypad slots do not follow case order: Comma is 29, Period 2A, Enter 2C and
                    // Backspace 2D, so reordering these cases changes nothing but moving a literal
                    // does.
                    AdcB.AddItem(0xB02_2C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_2C02_00 + index, key.enabled);
                    break;
                case "Backspace":
                    AdcB.AddItem(0xB02_2D01_00 + index, key.code);
                    AdcB.AddItem(0xB02_2D02_00 + index, key.enabled);
                    break;
                case "Period":
                    AdcB.AddItem(0xB02_2A01_00 + index, key.code);
                    AdcB.AddItem(0xB02_2A02_00 + index, key.enabled);
                    break;
                case "Comma":
                    AdcB.AddItem(0xB02_2901_00 + index, key.code);
                    AdcB.AddItem(0xB02_2902_00 + index, key.enabled);
                    break;
                case "Prog1":
                    // Prog1 uses slot 5F and Prog2 the next value, 60, so with index 0 Prog2's
                    // code id is 0xB02_6001_00.
                    AdcB.AddItem(0xB02_5F01_00 + index, key.code);
                    AdcB.AddItem(0xB02_5F02_00 + index, key.enabled);
                    break;
                case "Prog2":
                    AdcB.AddItem(0xB02_6001_00 + index, key.code);
                    AdcB.AddItem(0xB02_6002_00 + index, key.enabled);
                    break;

                // ALPHA PAD
                case "KeyA":
                    // Letters KeyA to KeyZ use slots 0F to 28 in alphabetical order, so a letter's
                    // slot is 0x0F plus its position from zero. KeyZ is 0x0F + 25 = 0x28, right
                    // before Comma at 29.
                    AdcB.AddItem(0xB02_0F01_00 + index, key.code);
                    AdcB.AddItem(0xB02_0F02_00 + index, key.enabled);
                    break;
                case "KeyB":
                    AdcB.AddItem(0xB02_1001_00 + index, key.code);
                    AdcB.AddItem(0xB02_1002_00 + index, key.enabled);
                    break;
                case "KeyC":
                    AdcB.AddItem(0xB02_1101_00 + index, key.code);
                    AdcB.AddItem(0xB02_1102_00 + index, key.enabled);
                    break;
                case "KeyD":
                    AdcB.AddItem(0xB02_1201_00 + index, key.code);
                    AdcB.AddItem(0xB02_1202_00 + index, key.enabled);
                    break;
                case "KeyE":
                    AdcB.AddItem(0xB02_1301_00 + index, key.code);
                    AdcB.AddItem(0xB02_1302_00 + index, key.enabled);
                    break;
                case "KeyF":
                    AdcB.AddItem(0xB02_1401_00 + index, key.code);
                    AdcB.AddItem(0xB02_1402_00 + index, key.enabled);
                    break;
                case "KeyG":
                    AdcB.AddItem(0xB02_1501_00 + index, key.code);
                    AdcB.AddItem(0xB02_1502_00 + index, key.enabled);
                    break;
                case "KeyH":
                    AdcB.AddItem(0xB02_1601_00 + index, key.code);
                    AdcB.AddItem(0xB02_1602_00 + index, key.enabled);
                    break;
                case "KeyI":
                    AdcB.AddItem(0xB02_1701_00 + index, key.code);
                    AdcB.AddItem(0xB02_1702_00 + index, key.enabled);
                    break;
                case "KeyJ":
                    AdcB.AddItem(0xB02_1801_00 + index, key.code);
                    AdcB.AddItem(0xB02_1802_00 + index, key.enabled);
                    break;
                case "KeyK":
                    AdcB.AddItem(0xB02_1901_00 + index, key.code);
                    AdcB.AddItem(0xB02_1902_00 + index, key.enabled);
                    break;
                case "KeyL":
                    AdcB.AddItem(0xB02_1A01_00 + index, key.code);
                    AdcB.AddItem(0xB02_1A02_00 + index, key.enabled);
                    break;
                case "KeyM":
                    AdcB.AddItem(0xB02_1B01_00 + index, key.code);
                    AdcB.AddItem(0xB02_1B02_00 + index, key.enabled);
                    break;
                case "KeyN":
                    AdcB.AddItem(0xB02_1C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_1C02_00 + index, key.enabled);
                    break;
                case "KeyO":
                    AdcB.AddItem(0xB02_1D01_00 + index, key.code);
                    AdcB.AddItem(0xB02_1D02_00 + index, key.enabled);
                    break;
                case "KeyP":
                    AdcB.AddItem(0xB02_1E01_00 + index, key.code);
                    AdcB.AddItem(0xB02_1E02_00 + index, key.enabled);
                    break;
                case "KeyQ":
                    AdcB.AddItem(0xB02_1F01_00 + index, key.code);
                    AdcB.AddItem(0xB02_1F02_00 + index, key.enabled);
                    break;
                case "KeyR":
                    AdcB.AddItem(0xB02_2001_00 + index, key.code);
                    AdcB.AddItem(0xB02_2002_00 + index, key.enabled);
                    break;
                case "KeyS":
                    AdcB.AddItem(0xB02_2101_00 + index, key.code);
                    AdcB.AddItem(0xB02_2102_00 + index, key.enabled);
                    break;
                case "KeyT":
                    AdcB.AddItem(0xB02_2201_00 + index, key.code);
                    AdcB.AddItem(0xB02_2202_00 + index, key.enabled);
                    break;
                case "KeyU":
                    AdcB.AddItem(0xB02_2301_00 + index, key.code);
                    AdcB.AddItem(0xB02_2302_00 + index, key.enabled);
                    break;
                case "KeyV":
                    AdcB.AddItem(0xB02_2401_00 + index, key.code);
                    AdcB.AddItem(0xB02_2402_00 + index, key.enabled);
                    break;
                case "KeyW":
                    AdcB.AddItem(0xB02_2501_00 + index, key.code);
                    AdcB.AddItem(0xB02_2502_00 + index, key.enabled);
                    break;
                case "KeyX":
                    AdcB.AddItem(0xB02_2601_00 + index, key.code);
                    AdcB.AddItem(0xB02_2602_00 + index, key.enabled);
                    break;
                case "KeyY":
                    AdcB.AddItem(0xB02_2701_00 + index, key.code);
                    AdcB.AddItem(0xB02_2702_00 + index, key.enabled);
                    break;
                case "KeyZ":
                    AdcB.AddItem(0xB02_2801_00 + index, key.code);
                    AdcB.AddItem(0xB02_2802_00 + index, key.enabled);
                    break;

                // SCAN
                case "Scan":
                    // Scan-type keys add a third item, wakeup, at field 03. Scan, Left Scan and
                    // Right Scan sit at slots 3B, 3C and 3D.
                    AdcB.AddItem(0xB02_3B01_00 + index, key.code);
                    AdcB.AddItem(0xB02_3B02_00 + index, key.enabled);
                    // For Scan with index 1 the three ids are 0xB02_3B01_01, 0xB02_3B02_01 and
                    // 0xB02_3B03_01.
                    AdcB.AddItem(0xB02_3B03_00 + index, key.wakeup);
                    break;
                case "Left Scan":
                    // Left Scan and Right Scan use the same ids as their cases in
                    // Gen35_KeyBarcode, so either layout writes these keys to slots 3C and 3D.
                    AdcB.AddItem(0xB02_3C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_3C02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_3C03_00 + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem(0xB02_3D01_00 + index, key.code);
                    AdcB.AddItem(0xB02_3D02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_3D03_00 + index, key.wakeup);
                    break;

                // SOFT KEY
                case "Soft_Back":
                    // Soft keys use slots 67, 68 and 69. The case name "Soft_App Switch" mixes an
                    // underscore and a space and must match exactly to be written.
                    AdcB.AddItem(0xB02_6701_00 + index, key.code);
                    AdcB.AddItem(0xB02_6702_00 + index, key.enabled);
                    break;
                case "Soft_Home":
                    AdcB.AddItem(0xB02_6801_00 + index, key.code);
                    AdcB.AddItem(0xB02_6802_00 + index, key.enabled);
                    break;
                case "Soft_App Switch":
                    AdcB.AddItem(0xB02_6901_00 + index, key.code);
                    AdcB.AddItem(0xB02_6902_00 + index, key.enabled);
                    break;

                // SHIFT KEY PAD
                case "Shift_Backspace":
                    // Shift_Backspace stays under prefix 0xB02 at slot 6A, while the other shift
                    // keys further down use prefix 0xB03.
                    AdcB.AddItem(0xB02_6A01_00 + index, key.code);
                    AdcB.AddItem(0xB02_6A02_00 + index, key.enabled);
                    break;

                // PISTOL SCAN
                case "Pistol Scan":
                    // Pistol Scan at slot 6C also writes wakeup in field 03, with the same three
                    // ids as in Gen35_KeyBarcode.
                    AdcB.AddItem(0xB02_6C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_6C02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_6C03_00 + index, key.wakeup);
                    break;

                // SHIFT KEY PAD
                case "Shift_Key1":
                    // Shifted digits move to prefix 0xB03 at slots 05 to 0E. Shift_Key1 is 05
                    // through Shift_Key9 at 0D, and Shift_Key0 comes last at 0E, unlike the plain
                    // digits where Key0 comes first. With index 1, Shift_Key1's code id is
                    // 0xB03_0501_01.
                    AdcB.AddItem(0xB03_0501_00 + index, key.code);
                    AdcB.AddItem(0xB03_0502_00 + index, key.enabled);
                    break;
                case "Shift_Key2":
                    AdcB.AddItem(0xB03_0601_00 + index, key.code);
                    AdcB.AddItem(0xB03_0602_00 + index, key.enabled);
                    break;
                case "Shift_Key3":
                    AdcB.AddItem(0xB03_0701_00 + index, key.code);
                    AdcB.AddItem(0xB03_0702_00 + index, key.enabled);
                    break;
                case "Shift_Key4":
                    AdcB.AddItem(0xB03_0801_00 + index, key.code);
                    AdcB.AddItem(0xB03_0802_00 + index, key.enabled);
                    break;
                case "Shift_Key5":
                    AdcB.AddItem(0xB03_0901_00 + index, key.code);
                    AdcB.AddItem(0xB03_0902_00 + index, key.enabled);
                    break;
                case "Shift_Key6":
                    AdcB.AddItem(0xB03_0A01_00 + index, key.code);
                    AdcB.AddItem(0xB03_0A02_00 + index, key.enabled);
                    break;
                case "Shift_Key7":
                    AdcB.AddItem(0xB03_0B01_00 + index, key.code);
                    AdcB.AddItem(0xB03_0B02_00 + index, key.enabled);
                    break;
                case "Shift_Key8":
                    AdcB.AddItem(0xB03_0C01_00 + index, key.code);
                    AdcB.AddItem(0xB03_0C02_00 + index, key.enabled);
                    break;
                case "Shift_Key9":
                    AdcB.AddItem(0xB03_0D01_00 + index, key.code);
                    AdcB.AddItem(0xB03_0D02_00 + index, key.enabled);
                    break;
                case "Shift_Key0":
                    AdcB.AddItem(0xB03_0E01_00 + index, key.code);
                    AdcB.AddItem(0xB03_0E02_00 + index, key.enabled);
                    break;
                // Shift_Period follows Shift_Key0 at slot 0F under prefix 0xB03.
                case "Shift_Period":
                    AdcB.AddItem(0xB03_0F01_00 + index, key.code);
                    AdcB.AddItem(0xB03_0F02_00 + index, key.enabled);
                    break;

                // ALPHA_KEY
                case "Alpha_KeyA":
                    // Alpha letters use prefix 0xB03 from slot 10 for A to 29 for Z, one above the
                    // plain letter slots under 0xB02. Alpha_KeyM is 0x10 + 12 = 0x1C, so its code
                    // id at index 0 is 0xB03_1C01_00.
                    AdcB.AddItem(0xB03_1001_00 + index, key.code);
                    AdcB.AddItem(0xB03_1002_00 + index, key.enabled);
                    break;
                case "Alpha_KeyB":
                    AdcB.AddItem(0xB03_1101_00 + index, key.code);
                    AdcB.AddItem(0xB03_1102_00 + index, key.enabled);
                    break;
                case "Alpha_KeyC":
                    AdcB.AddItem(0xB03_1201_00 + index, key.code);
                    AdcB.AddItem(0xB03_1202_00 + index, key.enabled);
                    break;
                case "Alpha_KeyD":
                    AdcB.AddItem(0xB03_1301_00 + index, key.code);
                    AdcB.AddItem(0xB03_1302_00 + index, key.enabled);
                    break;
                case "Alpha_KeyE":
                    AdcB.AddItem(0xB03_1401_00 + index, key.code);
                    AdcB.AddItem(0xB03_1402_00 + index, key.enabled);
                    break;
                case "Alpha_KeyF":
                    AdcB.AddItem(0xB03_1501_00 + index, key.code);
                    AdcB.AddItem(0xB03_1502_00 + index, key.enabled);
                    break;
                case "Alpha_KeyG":
                    AdcB.AddItem(0xB03_1601_00 + index, key.code);
                    AdcB.AddItem(0xB03_1602_00 + index, key.enabled);
                    break;
                case "Alpha_KeyH":
                    AdcB.AddItem(0xB03_1701_00 + index, key.code);
                    AdcB.AddItem(0xB03_1702_00 + index, key.enabled);
                    break;
                case "Alpha_KeyI":
                    AdcB.AddItem(0xB03_1801_00 + index, key.code);
                    AdcB.AddItem(0xB03_1802_00 + index, key.enabled);
                    break;
                case "Alpha_KeyJ":
                    AdcB.AddItem(0xB03_1901_00 + index, key.code);
                    AdcB.AddItem(0xB03_1902_00 + index, key.enabled);
                    break;
                case "Alpha_KeyK":
                    AdcB.AddItem(0xB03_1A01_00 + index, key.code);
                    AdcB.AddItem(0xB03_1A02_00 + index, key.enabled);
                    break;
                case "Alpha_KeyL":
                    AdcB.AddItem(0xB03_1B01_00 + index, key.code);
                    AdcB.AddItem(0xB03_1B02_00 + index, key.enabled);
                    break;
                case "Alpha_KeyM":
                    AdcB.AddItem(0xB03_1C01_00 + index, key.code);
                    AdcB.AddItem(0xB03_1C02_00 + index, key.enabled);
                    break;
                case "Alpha_KeyN":
                    AdcB.AddItem(0xB03_1D01_00 + index, key.code);
                    AdcB.AddItem(0xB03_1D02_00 + index, key.enabled);
                    break;
                case "Alpha_KeyO":
                    AdcB.AddItem(0xB03_1E01_00 + index, key.code);
                    AdcB.AddItem(0xB03_1E02_00 + index, key.enabled);
                    break;
                case "Alpha_KeyP":
                    AdcB.AddItem(0xB03_1F01_00 + index, key.code);
                    AdcB.AddItem(0xB03_1F02_00 + index, key.enabled);
                    break;
                case "Alpha_KeyQ":
                    AdcB.AddItem(0xB03_2001_00 + index, key.code);
                    AdcB.AddItem(0xB03_2002_00 + index, key.enabled);
                    break;
                case "Alpha_KeyR":
                    AdcB.AddItem(0xB03_2101_00 + index, key.code);
                    AdcB.AddItem(0xB03_2102_00 + index, key.enabled);
                    break;
                case "Alpha_KeyS":
                    AdcB.AddItem(0xB03_2201_00 + index, key.code);
                    AdcB.AddItem(0xB03_2202_00 + index, key.enabled);
                    break;
                case "Alpha_KeyT":
                    AdcB.AddItem(0xB03_2301_00 + index, key.code);
                    AdcB.AddItem(0xB03_2302_00 + index, key.enabled);
                    break;
                case "Alpha_KeyU":
                    AdcB.AddItem(0xB03_2401_00 + index, key.code);
                    AdcB.AddItem(0xB03_2402_00 + index, key.enabled);
                    break;
                case "Alpha_KeyV":
                    AdcB.AddItem(0xB03_2501_00 + index, key.code);
                    AdcB.AddItem(0xB03_2502_00 + index, key.enabled);
                    break;
                case "Alpha_KeyW":
                    AdcB.AddItem(0xB03_2601_00 + index, key.code);
                    AdcB.AddItem(0xB03_2602_00 + index, key.enabled);
                    break;
                case "Alpha_KeyX":
                    AdcB.AddItem(0xB03_2701_00 + index, key.code);
                    AdcB.AddItem(0xB03_2702_00 + index, key.enabled);
                    break;
                case "Alpha_KeyY":
                    AdcB.AddItem(0xB03_2801_00 + index, key.code);
                    AdcB.AddItem(0xB03_2802_00 + index, key.enabled);
                    break;
                // Alpha_KeyZ is the last case; any other name falls out of the switch with no item
                // added.
                case "Alpha_KeyZ":
                    AdcB.AddItem(0xB03_2901_00 + index, key.code);
                    AdcB.AddItem(0xB03_2902_00 + index, key.enabled);
                    break;
            }
        }
        /// <summary>
        /// Writes the items for one key of the smaller layout. Every case here adds code, enabled
        /// and wakeup at fields 01, 02 and 03 under prefix 0xB02. Names outside these six cases add
        /// nothing. Keys such as "Scan" or "Key0" are handled only by Gen95_50KeyBarcode, so
        /// passing them here writes no item.
        /// </summary>
        private static void Gen35_KeyBarcode(
            ref ToBarcode AdcB,
            int index,
            AndroidKey key
        )
        {
            // Matching is exact and case-sensitive on key.name, as in Gen95_50KeyBarcode, and ids
            // again add index to a long literal's low byte.
            switch (key.name)
            {
                // Function1 takes slot 6D, next to Pistol Scan at 6C. With index 0 its wakeup id
                // is 0xB02_6D03_00.
                case "Function1":
                    AdcB.AddItem(0xB02_6D01_00 + index, key.code);
                    AdcB.AddItem(0xB02_6D02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_6D03_00 + index, key.wakeup);
                    break;
                // Volume Up and Volume Down use slots 5B and 5C; the 95/50 method has no case for
                // them.
                case "Volume Up":
                    AdcB.AddItem(0xB02_5B01_00 + index, key.code);
                    AdcB.AddItem(0xB02_5B02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_5B03_00 + index, key.wakeup);
                    break;
                case "Volume Down":
                    AdcB.AddItem(0xB02_5C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_5C02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_5C03_00 + index, key.wakeup);
                    break;
                // Left Scan, Right Scan and Pistol Scan repeat the ids from Gen95_50KeyBarcode
                // exactly. Changing a slot in one method without the other would split the same
                // key across two ids.
                case "Left Scan":
                    AdcB.AddItem(0xB02_3C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_3C02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_3C03_00 + index, key.wakeup);
                    break;
                case "Right Scan":
                    AdcB.AddItem(0xB02_3D01_00 + index, key.code);
                    AdcB.AddItem(0xB02_3D02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_3D03_00 + index, key.wakeup);
                    break;
                // Pistol Scan is the final case; after it the switch ends with no default, so the
                // method returns having added zero or three items.
                case "Pistol Scan":
                    AdcB.AddItem(0xB02_6C01_00 + index, key.code);
                    AdcB.AddItem(0xB02_6C02_00 + index, key.enabled);
                    AdcB.AddItem(0xB02_6C03_00 + index, key.wakeup);
                    break;
            }
        }
    }
}
