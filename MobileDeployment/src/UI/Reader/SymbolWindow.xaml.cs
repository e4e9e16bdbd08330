/*
 * A WPF dialog that builds a byte sequence from clicks on symbol buttons, where each button's name
 * carries its byte value in hex after a three-character prefix. CharList holds the bytes, and
 * txt_select mirrors them: clicks append the button label, while loading or deleting rebuilds the
 * text through the symbol table. Callers set LimitLength before showing the window, may preload
 * EditData, and read EditData back after a true DialogResult.
 */
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace MobileDeployment.UI.Reader
{
    /// <summary>
    ///     SymbolWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SymbolWindow : Window
    {
        private readonly SymbolTable table = SymbolTable.getInstance();
        private readonly List<byte> CharList = new List<byte>();
        /// <summary>
        /// Stays zero until LimitLength is set, and at zero every symbol click is rejected.
        /// </summary>
        private int _limitation;

        public SymbolWindow()
        {
            InitializeComponent();
        }

        public int LimitLength
        {
            set => _limitation = value;
        }

        public string WindowTitle
        {
            set => Title = value;
        }

        public bool SpecialChar
        {
            set
            {
                if (value) Hex00.Visibility = Visibility.Visible;
                else Hex00.Visibility = Visibility.Collapsed;
            }
        }

        public byte[] EditData
        {
            get => CharList.ToArray();
            set
            {
                CharList.Clear();
                if (value == null)
                {
                    txt_select.Text = string.Empty;
                    return;
                }

                foreach (var c in value) CharList.Add(c);

                txt_select.Text = table.ConvertToDisplayString(value);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button button)
            {
                // For example, a button named "Hex41" gives "41", then "0x41", and parses as 65.
                var key = Convert.ToInt32(string.Format("0x{0}", button.Name.Substring(3)), 16);
                // The limit counts bytes, not characters of displayed text.
                if (CharList.Count < _limitation)
                {
                    CharList.Add((byte) key);

                    if (button.Content is string strValue)
                    {
                        // Single-character labels are appended as they are, and longer labels are
                        // wrapped in brackets so each still reads as one symbol.
                        if (strValue.Length == 1) txt_select.Text += strValue;
                        else txt_select.Text += "[" + strValue + "]";
                    }
                }
                else
                {
                    // A limit of one uses its own message, and any other limit is formatted into
                    // the general message.
                    if (_limitation == 1)
                        DialogAgent.ShowErrorMessage((string) Application.Current.FindResource("MSG_CharacterOneLimit"),
                            "SymbolDialogHost");
                    else
                        DialogAgent.ShowErrorMessage(
                            string.Format((string) Application.Current.FindResource("MSG_CharacterLimit"), _limitation),
                            "SymbolDialogHost");
                }
            }
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Btn_reset_Click(object sender, RoutedEventArgs e)
        {
            txt_select.Text = string.Empty;
            CharList.Clear();
        }

        private void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            var listCount = CharList.Count;
            if (listCount >= 1)
            {
                CharList.RemoveAt(listCount - 1);
                // The whole text is rebuilt from the remaining bytes because one byte may be shown
                // as several characters.
                txt_select.Text = table.ConvertToDisplayString(CharList.ToArray());
            }
        }

        private void Txt_select_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                // An empty text box disables delete and reset, which relies on the text staying in
                // step with CharList.
                if (textBox.Text.Length == 0)
                    btn_del.IsEnabled = btn_reset.IsEnabled = false;
                else
                    btn_del.IsEnabled = btn_reset.IsEnabled = true;
            }
        }
    }
}
