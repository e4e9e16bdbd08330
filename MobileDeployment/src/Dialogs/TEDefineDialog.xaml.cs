/*
 * A WPF user control that takes an ADCDialogModel from its caller as its data context and fills a
 * combo box named key_list with a fixed catalogue of keys. The constructor builds the XAML-defined
 * elements first and then sets the data context. The load handler later clears key_list and
 * refills it. Each catalogue entry is a ComboBoxStringItem that pairs a readable label in Text
 * with a Value string made of the prefix "hex:" and four uppercase hex digits. Entries are added
 * in ascending Value order, and no two entries share a label or a value.
 */
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// TEDefineDialog.xaml 的互動邏輯
    /// </summary>
    public partial class TEDefineDialog : UserControl
    {
        /// <summary>
        /// Nothing checks viewModel for null; a null argument is stored as the data context
        /// unchanged.
        /// </summary>
        public TEDefineDialog(ADCDialogModel viewModel)
        {
            // InitializeComponent creates the XAML-defined elements, including the key_list field
            // that the load handler fills. It must run before anything touches those elements.
            InitializeComponent();
            // Setting DataContext on the control lets every element beneath it inherit the view
            // model as its binding source.
            this.DataContext = viewModel;

        }

        /// <summary>
        /// Rebuilds key_list from scratch each time it runs. WPF can raise Loaded more than once
        /// for the same control, for example when it is removed from the visual tree and added
        /// again. Because entries go into Items directly, key_list must not have an ItemsSource,
        /// since WPF throws InvalidOperationException when Items is changed while ItemsSource is in
        /// use. Clearing also drops whatever item was selected before.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps a second run from appending a duplicate copy of every entry.
            key_list.Items.Clear();
            // The first entries are control characters, and each value is the character's code in
            // four hex digits. For example, Tab is character 9, giving hex:0009, and Enter is
            // character 13, giving hex:000D. The whole list stays in ascending Value order, so a
            // new entry can be slotted in by its code.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "BS (Backspace)", Value = "hex:0008" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Tab", Value = "hex:0009" });
            // This single entry carries two names in its label but has only one value, hex:000A.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "LF (Line Feed , VT)", Value = "hex:000A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Enter", Value = "hex:000D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "ESC", Value = "hex:001B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Space", Value = "hex:0020" });
            // From Space through Del each label is one printable character, and its value is that
            // character's code: "!" is 0x21, written as hex:0021.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "!", Value = "hex:0021" });
            // "\"" is a C# escape, so this label is a single double-quote character, code 0x22.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "\"", Value = "hex:0022" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "#", Value = "hex:0023" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "$", Value = "hex:0024" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "%", Value = "hex:0025" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "&", Value = "hex:0026" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "'", Value = "hex:0027" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "(", Value = "hex:0028" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = ")", Value = "hex:0029" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "*", Value = "hex:002A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "+", Value = "hex:002B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = ",", Value = "hex:002C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "-", Value = "hex:002D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = ".", Value = "hex:002E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "/", Value = "hex:002F" });
            // The digits 0 to 9 follow consecutively, from hex:0030 through hex:0039.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "0", Value = "hex:0030" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "1", Value = "hex:0031" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "2", Value = "hex:0032" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "3", Value = "hex:0033" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "4", Value = "hex:0034" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "5", Value = "hex:0035" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "6", Value = "hex:0036" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "7", Value = "hex:0037" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "8", Value = "hex:0038" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "9", Value = "hex:0039" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = ":", Value = "hex:003A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = ";", Value = "hex:003B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "<", Value = "hex:003C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "=", Value = "hex:003D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = ">", Value = "hex:003E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "?", Value = "hex:003F" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "@", Value = "hex:0040" });
            // The list jumps from "@" at hex:0040 to "[" at hex:005B, so no entry has a value from
            // hex:0041 to hex:005A.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "[", Value = "hex:005B" });
            // "\\" is a C# escape for one backslash, which matches code 0x5C.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "\\", Value = "hex:005C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "]", Value = "hex:005D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^", Value = "hex:005E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "_", Value = "hex:005F" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "`", Value = "hex:0060" });
            // Lowercase a to z run consecutively from hex:0061 to hex:007A, giving 26 entries.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "a", Value = "hex:0061" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "b", Value = "hex:0062" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "c", Value = "hex:0063" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "d", Value = "hex:0064" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "e", Value = "hex:0065" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "f", Value = "hex:0066" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "g", Value = "hex:0067" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "h", Value = "hex:0068" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "i", Value = "hex:0069" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "j", Value = "hex:006A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "k", Value = "hex:006B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "l", Value = "hex:006C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "m", Value = "hex:006D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "n", Value = "hex:006E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "o", Value = "hex:006F" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "p", Value = "hex:0070" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "q", Value = "hex:0071" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "r", Value = "hex:0072" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "s", Value = "hex:0073" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "t", Value = "hex:0074" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "u", Value = "hex:0075" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "v", Value = "hex:0076" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "w", Value = "hex:0077" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "x", Value = "hex:0078" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "y", Value = "hex:0079" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "z", Value = "hex:007A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "{", Value = "hex:007B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "|", Value = "hex:007C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "}", Value = "hex:007D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "~", Value = "hex:007E" });
            // Del at hex:007F ends the single-character range. Every value after it starts with A0
            // rather than 00.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Del", Value = "hex:007F" });
            // Function keys F1 to F24 occupy hex:A001 to hex:A018 in step, so Fn has the value
            // A000 plus n in hex. For example, F10 is hex:A00A and F24 is hex:A018.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F1", Value = "hex:A001" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F2", Value = "hex:A002" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F3", Value = "hex:A003" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F4", Value = "hex:A004" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F5", Value = "hex:A005" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F6", Value = "hex:A006" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F7", Value = "hex:A007" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F8", Value = "hex:A008" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F9", Value = "hex:A009" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F10", Value = "hex:A00A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F11", Value = "hex:A00B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F12", Value = "hex:A00C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F13", Value = "hex:A00D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F14", Value = "hex:A00E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F15", Value = "hex:A00F" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F16", Value = "hex:A010" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F17", Value = "hex:A011" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F18", Value = "hex:A012" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F19", Value = "hex:A013" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F20", Value = "hex:A014" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F21", Value = "hex:A015" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F22", Value = "hex:A016" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F23", Value = "hex:A017" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "F24", Value = "hex:A018" });
            // The four arrow entries continue at hex:A019 to hex:A01C, followed by Shift at
            // hex:A01D and Switch at hex:A01E. No entry uses hex:A01F.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Up", Value = "hex:A019" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Down", Value = "hex:A01A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Left", Value = "hex:A01B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Right", Value = "hex:A01C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Shift", Value = "hex:A01D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Switch", Value = "hex:A01E" });
            // The 32 caret labels ^@ through ^_ take hex:A020 to hex:A03F in the listed order, and
            // each value is one higher than the one before.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^@", Value = "hex:A020" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^A", Value = "hex:A021" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^B", Value = "hex:A022" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^C", Value = "hex:A023" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^D", Value = "hex:A024" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^E", Value = "hex:A025" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^F", Value = "hex:A026" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^G", Value = "hex:A027" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^H", Value = "hex:A028" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^I", Value = "hex:A029" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^J", Value = "hex:A02A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^K", Value = "hex:A02B" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^L", Value = "hex:A02C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^M", Value = "hex:A02D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^N", Value = "hex:A02E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^O", Value = "hex:A02F" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^P", Value = "hex:A030" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^Q", Value = "hex:A031" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^R", Value = "hex:A032" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^S", Value = "hex:A033" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^T", Value = "hex:A034" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^U", Value = "hex:A035" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^V", Value = "hex:A036" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^W", Value = "hex:A037" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^X", Value = "hex:A038" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^Y", Value = "hex:A039" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^Z", Value = "hex:A03A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^[", Value = "hex:A03B" });
            // "^\\" is the two-character label: a caret followed by a backslash.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^\\", Value = "hex:A03C" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^]", Value = "hex:A03D" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^^", Value = "hex:A03E" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "^_", Value = "hex:A03F" });
            // Twelve "(TN)" entries take hex:A040 to hex:A04B. The suffix keeps labels such as
            // "Reset (TN)" and "Insert (TN)" distinct from the "(VT)" entries below, so every Text
            // in the list is unique.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Attn (TN)", Value = "hex:A040" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Clear (TN)", Value = "hex:A041" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Dup (TN)", Value = "hex:A042" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Erase input (TN)", Value = "hex:A043" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Field minus (TN)", Value = "hex:A044" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Field plus (TN)", Value = "hex:A045" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Field exit (TN)", Value = "hex:A046" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Home (TN)", Value = "hex:A047" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Insert (TN)", Value = "hex:A048" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Reset (TN)", Value = "hex:A049" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Roll up (TN)", Value = "hex:A04A" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Roll down (TN)", Value = "hex:A04B" });

            // The "(VT)" group resumes at hex:A061 after a gap and runs through hex:A067 for seven
            // entries. No entry uses a value from hex:A04C to hex:A060.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Reset (VT)", Value = "hex:A061" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Find (VT)", Value = "hex:A062" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Select (VT)", Value = "hex:A063" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Insert (VT)", Value = "hex:A064" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Remove (VT)", Value = "hex:A065" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Previous (VT)", Value = "hex:A066" });
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Next (VT)", Value = "hex:A067" });

            // Back Tab alone sits at hex:A071, the highest value in the list, and nothing uses
            // hex:A068 to hex:A070. A new entry appended after this line keeps the ascending order
            // only if its value is above A071.
            key_list.Items.Add(new ComboBoxStringItem() { Text = "Back Tab", Value = "hex:A071" });
        }
    }
}
