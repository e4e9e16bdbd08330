/*
 * Writes one Android key's settings into a caller-supplied ADCtoBarcode.ToBarcode builder, each
 * value under a numeric item identifier. The single static method matches the key's name against
 * fixed cases and picks a base identifier for each field. It adds the caller's index to that base
 * and passes the result, with the field value, to AdcB.AddItem. Every key gets a code and an
 * enabled item, and the four scan-trigger keys also get a wakeup item. The method keeps no state
 * of its own; everything written goes into the builder passed by reference, and a name with no
 * matching case writes nothing.
 */
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Barcode;

public partial class ButtonProductBarcode
{
	/// <summary>
	/// Because AdcB is taken by ref, the AddItem calls act on the caller's variable rather than on
	/// a copy when ToBarcode is a value type. Each key owns a block of identifiers 65536 wide: code
	/// at the block base, enabled at base + 256 and, for scan keys, wakeup at base + 512. The index
	/// is added to every base. With an index of 256 or more, the code identifier would reach the
	/// enabled field's base, so values from 0 to 255 keep the fields apart.
	/// </summary>
	private static void Gen95_52KeyBarcode(ref ADCtoBarcode.ToBarcode AdcB, int index, AndroidKey key)
	{
		// C# string switch matching is exact and case-sensitive, and there is no default branch,
		// so "keya", "Key A" or a name with a trailing space falls through without adding
		// anything. A null name matches no case and also adds nothing, without throwing.
		switch (key.name)
		{
		// Worked example: with index 3, Key0 writes code under 47278260483 and enabled under
		// 47278260739, which is 256 higher.
		case "Key0":
			AdcB.AddItem(47278260480L + index, key.code);
			AdcB.AddItem(47278260736L + index, key.enabled);
			break;
		// Key1's base is Key0's plus 65536, and the digits Key0 through Key9 step up by 65536 in
		// that order.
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
		// Star's block sits apart from the digit run, 97 blocks above Key9. It is the middle of a
		// later run: Soft_Back, Soft_Home, Soft_App Switch, Shift_Backspace, Star, Pistol Scan,
		// each 65536 apart. Case order here does not follow identifier order, so a new key's
		// values must be checked against every existing block to avoid overlap.
		case "Star":
			AdcB.AddItem(47285207296L + index, key.code);
			AdcB.AddItem(47285207552L + index, key.enabled);
			break;
		// The direction pad continues directly after Key9, one block apart each: Up, Down, Left,
		// Right. KeyA then follows Dpad Right.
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
		// Enter's block is Space's plus 65536, and Backspace and ESC follow it one block apart.
		// This closes a single unbroken run from Key0 to ESC.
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
		// Period is listed before Comma, but its identifier is Comma's plus 65536. The run goes
		// KeyZ, Comma, Period, Space and then Enter.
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
		// Prog1 and Prog2 are adjacent blocks, separate from both the main run and the Soft_ run,
		// which starts seven blocks after Prog2.
		case "Prog1":
			AdcB.AddItem(47284420864L + index, key.code);
			AdcB.AddItem(47284421120L + index, key.enabled);
			break;
		case "Prog2":
			AdcB.AddItem(47284486400L + index, key.code);
			AdcB.AddItem(47284486656L + index, key.enabled);
			break;
		// KeyA through KeyZ step up by 65536 in alphabetical order. KeyZ's block is followed by
		// Comma's.
		case "KeyA":
			AdcB.AddItem(47279177984L + index, key.code);
			AdcB.AddItem(47279178240L + index, key.enabled);
			break;
		case "KeyB":
			AdcB.AddItem(47279243520L + index, key.code);
			AdcB.AddItem(47279243776L + index, key.enabled);
			break;
		case "KeyC":
			AdcB.AddItem(47279309056L + index, key.code);
			AdcB.AddItem(47279309312L + index, key.enabled);
			break;
		case "KeyD":
			AdcB.AddItem(47279374592L + index, key.code);
			AdcB.AddItem(47279374848L + index, key.enabled);
			break;
		case "KeyE":
			AdcB.AddItem(47279440128L + index, key.code);
			AdcB.AddItem(47279440384L + index, key.enabled);
			break;
		case "KeyF":
			AdcB.AddItem(47279505664L + index, key.code);
			AdcB.AddItem(47279505920L + index, key.enabled);
			break;
		case "KeyG":
			AdcB.AddItem(47279571200L + index, key.code);
			AdcB.AddItem(47279571456L + index, key.enabled);
			break;
		case "KeyH":
			AdcB.AddItem(47279636736L + index, key.code);
			AdcB.AddItem(47279636992L + index, key.enabled);
			break;
		case "KeyI":
			AdcB.AddItem(47279702272L + index, key.code);
			AdcB.AddItem(47279702528L + index, key.enabled);
			break;
		case "KeyJ":
			AdcB.AddItem(47279767808L + index, key.code);
			AdcB.AddItem(47279768064L + index, key.enabled);
			break;
		case "KeyK":
			AdcB.AddItem(47279833344L + index, key.code);
			AdcB.AddItem(47279833600L + index, key.enabled);
			break;
		case "KeyL":
			AdcB.AddItem(47279898880L + index, key.code);
			AdcB.AddItem(47279899136L + index, key.enabled);
			break;
		case "KeyM":
			AdcB.AddItem(47279964416L + index, key.code);
			AdcB.AddItem(47279964672L + index, key.enabled);
			break;
		case "KeyN":
			AdcB.AddItem(47280029952L + index, key.code);
			AdcB.AddItem(47280030208L + index, key.enabled);
			break;
		case "KeyO":
			AdcB.AddItem(47280095488L + index, key.code);
			AdcB.AddItem(47280095744L + index, key.enabled);
			break;
		case "KeyP":
			AdcB.AddItem(47280161024L + index, key.code);
			AdcB.AddItem(47280161280L + index, key.enabled);
			break;
		case "KeyQ":
			AdcB.AddItem(47280226560L + index, key.code);
			AdcB.AddItem(47280226816L + index, key.enabled);
			break;
		case "KeyR":
			AdcB.AddItem(47280292096L + index, key.code);
			AdcB.AddItem(47280292352L + index, key.enabled);
			break;
		case "KeyS":
			AdcB.AddItem(47280357632L + index, key.code);
			AdcB.AddItem(47280357888L + index, key.enabled);
			break;
		case "KeyT":
			AdcB.AddItem(47280423168L + index, key.code);
			AdcB.AddItem(47280423424L + index, key.enabled);
			break;
		case "KeyU":
			AdcB.AddItem(47280488704L + index, key.code);
			AdcB.AddItem(47280488960L + index, key.enabled);
			break;
		case "KeyV":
			AdcB.AddItem(47280554240L + index, key.code);
			AdcB.AddItem(47280554496L + index, key.enabled);
			break;
		case "KeyW":
			AdcB.AddItem(47280619776L + index, key.code);
			AdcB.AddItem(47280620032L + index, key.enabled);
			break;
		case "KeyX":
			AdcB.AddItem(47280685312L + index, key.code);
			AdcB.AddItem(47280685568L + index, key.enabled);
			break;
		case "KeyY":
			AdcB.AddItem(47280750848L + index, key.code);
			AdcB.AddItem(47280751104L + index, key.enabled);
			break;
		case "KeyZ":
			AdcB.AddItem(47280816384L + index, key.code);
			AdcB.AddItem(47280816640L + index, key.enabled);
			break;
		// The three scan-trigger keys are adjacent blocks, Scan, Left Scan, then Right Scan. Each
		// writes a third item at base + 512.
		case "Scan":
			AdcB.AddItem(47282061568L + index, key.code);
			AdcB.AddItem(47282061824L + index, key.enabled);
			// Wakeup items are written only for Scan, Left Scan, Right Scan and Pistol Scan; every
			// other case writes only code and enabled.
			AdcB.AddItem(47282062080L + index, key.wakeup);
			break;
		case "Left Scan":
			AdcB.AddItem(47282127104L + index, key.code);
			AdcB.AddItem(47282127360L + index, key.enabled);
			AdcB.AddItem(47282127616L + index, key.wakeup);
			break;
		case "Right Scan":
			AdcB.AddItem(47282192640L + index, key.code);
			AdcB.AddItem(47282192896L + index, key.enabled);
			AdcB.AddItem(47282193152L + index, key.wakeup);
			break;
		// Soft_Back, Soft_Home and Soft_App Switch are consecutive blocks, followed by
		// Shift_Backspace and Star.
		case "Soft_Back":
			AdcB.AddItem(47284945152L + index, key.code);
			AdcB.AddItem(47284945408L + index, key.enabled);
			break;
		case "Soft_Home":
			AdcB.AddItem(47285010688L + index, key.code);
			AdcB.AddItem(47285010944L + index, key.enabled);
			break;
		case "Soft_App Switch":
			AdcB.AddItem(47285076224L + index, key.code);
			AdcB.AddItem(47285076480L + index, key.enabled);
			break;
		case "Shift_Backspace":
			AdcB.AddItem(47285141760L + index, key.code);
			AdcB.AddItem(47285142016L + index, key.enabled);
			break;
		// Pistol Scan's block is the one after Star's, and like the other scan keys it writes
		// code, enabled and wakeup at offsets 0, 256 and 512.
		case "Pistol Scan":
			AdcB.AddItem(47285272832L + index, key.code);
			AdcB.AddItem(47285273088L + index, key.enabled);
			AdcB.AddItem(47285273344L + index, key.wakeup);
			break;
		// The shifted digits start at Shift_Key1, not at 0. Shift_Key1 through Shift_Key9 step by
		// 65536, then Shift_Key0 and Shift_Period take the next two blocks. Shift_Key1 lies 259
		// blocks above plain Key1.
		case "Shift_Key1":
			AdcB.AddItem(47295299840L + index, key.code);
			AdcB.AddItem(47295300096L + index, key.enabled);
			break;
		case "Shift_Key2":
			AdcB.AddItem(47295365376L + index, key.code);
			AdcB.AddItem(47295365632L + index, key.enabled);
			break;
		case "Shift_Key3":
			AdcB.AddItem(47295430912L + index, key.code);
			AdcB.AddItem(47295431168L + index, key.enabled);
			break;
		case "Shift_Key4":
			AdcB.AddItem(47295496448L + index, key.code);
			AdcB.AddItem(47295496704L + index, key.enabled);
			break;
		case "Shift_Key5":
			AdcB.AddItem(47295561984L + index, key.code);
			AdcB.AddItem(47295562240L + index, key.enabled);
			break;
		case "Shift_Key6":
			AdcB.AddItem(47295627520L + index, key.code);
			AdcB.AddItem(47295627776L + index, key.enabled);
			break;
		case "Shift_Key7":
			AdcB.AddItem(47295693056L + index, key.code);
			AdcB.AddItem(47295693312L + index, key.enabled);
			break;
		case "Shift_Key8":
			AdcB.AddItem(47295758592L + index, key.code);
			AdcB.AddItem(47295758848L + index, key.enabled);
			break;
		case "Shift_Key9":
			AdcB.AddItem(47295824128L + index, key.code);
			AdcB.AddItem(47295824384L + index, key.enabled);
			break;
		case "Shift_Key0":
			AdcB.AddItem(47295889664L + index, key.code);
			AdcB.AddItem(47295889920L + index, key.enabled);
			break;
		// Although listed here, Shift_Star's block comes last in its run, one block after
		// Alpha_KeyZ.
		case "Shift_Star":
			AdcB.AddItem(47297724672L + index, key.code);
			AdcB.AddItem(47297724928L + index, key.enabled);
			break;
		case "Shift_Period":
			AdcB.AddItem(47295955200L + index, key.code);
			AdcB.AddItem(47295955456L + index, key.enabled);
			break;
		// Alpha_KeyA follows Shift_Period's block directly and lies 257 blocks above plain KeyA.
		// So the offset from the plain keys differs between the shifted digits and the alpha
		// letters.
		case "Alpha_KeyA":
			AdcB.AddItem(47296020736L + index, key.code);
			AdcB.AddItem(47296020992L + index, key.enabled);
			break;
		case "Alpha_KeyB":
			AdcB.AddItem(47296086272L + index, key.code);
			AdcB.AddItem(47296086528L + index, key.enabled);
			break;
		case "Alpha_KeyC":
			AdcB.AddItem(47296151808L + index, key.code);
			AdcB.AddItem(47296152064L + index, key.enabled);
			break;
		case "Alpha_KeyD":
			AdcB.AddItem(47296217344L + index, key.code);
			AdcB.AddItem(47296217600L + index, key.enabled);
			break;
		case "Alpha_KeyE":
			AdcB.AddItem(47296282880L + index, key.code);
			AdcB.AddItem(47296283136L + index, key.enabled);
			break;
		case "Alpha_KeyF":
			AdcB.AddItem(47296348416L + index, key.code);
			AdcB.AddItem(47296348672L + index, key.enabled);
			break;
		case "Alpha_KeyG":
			AdcB.AddItem(47296413952L + index, key.code);
			AdcB.AddItem(47296414208L + index, key.enabled);
			break;
		case "Alpha_KeyH":
			AdcB.AddItem(47296479488L + index, key.code);
			AdcB.AddItem(47296479744L + index, key.enabled);
			break;
		case "Alpha_KeyI":
			AdcB.AddItem(47296545024L + index, key.code);
			AdcB.AddItem(47296545280L + index, key.enabled);
			break;
		case "Alpha_KeyJ":
			AdcB.AddItem(47296610560L + index, key.code);
			AdcB.AddItem(47296610816L + index, key.enabled);
			break;
		case "Alpha_KeyK":
			AdcB.AddItem(47296676096L + index, key.code);
			AdcB.AddItem(47296676352L + index, key.enabled);
			break;
		case "Alpha_KeyL":
			AdcB.AddItem(47296741632L + index, key.code);
			AdcB.AddItem(47296741888L + index, key.enabled);
			break;
		case "Alpha_KeyM":
			AdcB.AddItem(47296807168L + index, key.code);
			AdcB.AddItem(47296807424L + index, key.enabled);
			break;
		case "Alpha_KeyN":
			AdcB.AddItem(47296872704L + index, key.code);
			AdcB.AddItem(47296872960L + index, key.enabled);
			break;
		case "Alpha_KeyO":
			AdcB.AddItem(47296938240L + index, key.code);
			AdcB.AddItem(47296938496L + index, key.enabled);
			break;
		case "Alpha_KeyP":
			AdcB.AddItem(47297003776L + index, key.code);
			AdcB.AddItem(47297004032L + index, key.enabled);
			break;
		case "Alpha_KeyQ":
			AdcB.AddItem(47297069312L + index, key.code);
			AdcB.AddItem(47297069568L + index, key.enabled);
			break;
		case "Alpha_KeyR":
			AdcB.AddItem(47297134848L + index, key.code);
			AdcB.AddItem(47297135104L + index, key.enabled);
			break;
		case "Alpha_KeyS":
			AdcB.AddItem(47297200384L + index, key.code);
			AdcB.AddItem(47297200640L + index, key.enabled);
			break;
		case "Alpha_KeyT":
			AdcB.AddItem(47297265920L + index, key.code);
			AdcB.AddItem(47297266176L + index, key.enabled);
			break;
		case "Alpha_KeyU":
			AdcB.AddItem(47297331456L + index, key.code);
			AdcB.AddItem(47297331712L + index, key.enabled);
			break;
		case "Alpha_KeyV":
			AdcB.AddItem(47297396992L + index, key.code);
			AdcB.AddItem(47297397248L + index, key.enabled);
			break;
		case "Alpha_KeyW":
			AdcB.AddItem(47297462528L + index, key.code);
			AdcB.AddItem(47297462784L + index, key.enabled);
			break;
		case "Alpha_KeyX":
			AdcB.AddItem(47297528064L + index, key.code);
			AdcB.AddItem(47297528320L + index, key.enabled);
			break;
		case "Alpha_KeyY":
			AdcB.AddItem(47297593600L + index, key.code);
			AdcB.AddItem(47297593856L + index, key.enabled);
			break;
		// Alpha_KeyZ is the last case. Its block plus 65536 is Shift_Star's, so any new key placed
		// after it would collide with Shift_Star.
		case "Alpha_KeyZ":
			AdcB.AddItem(47297659136L + index, key.code);
			AdcB.AddItem(47297659392L + index, key.enabled);
			break;
		}
	}
}
