/*
 * Lets the user pick an RGB color with three sliders or a six-digit hex text box, and converts it
 * to and from a packed int through Color. The mRed, mGreen and mBlue fields are the shared state:
 * the Color setter, each slider handler and the text handler write them, and UpdateControl renders
 * them into the hex text and the preview brush. Sliders and text feed each other through their
 * change events, so moving a slider rewrites the text and a valid text edit moves the sliders.
 * Save and Cancel end the dialog with a true or false DialogResult.
 */
using MobileDeployment.Helper;
using MobileDeployment.Helper.Inner;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MobileDeployment
{
    /// <summary>
    /// ColorWindow2.xaml 的互動邏輯
    /// </summary>
    public partial class ColorWindow2 : Window
    {
        /// <summary>
        /// Used only to reach the log file path when the Color setter fails.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Channel values, each meant to stay within 0–255; they are written by the setter, the
        /// slider handlers and the text handler before UpdateControl reads them.
        /// </summary>
        int mRed;
        int mGreen;
        int mBlue;
        public int Color
        {
            get
            {
                // Reads the hex text as a 24-bit value. Adding -16777216, which is 0xFF000000 as
                // an int, fills the top byte with FF, so "FF8000" (16744448) yields -32768, which
                // is 0xFFFF8000.
                Org.BouncyCastle.Math.BigInteger b = new Org.BouncyCastle.Math.BigInteger(txt_color.Text, 16);
                Int32 result = b.IntValue + -16777216;
                return result;
            }
            set
            {
                try
                {
                    // Convert.ToString with base 16 writes negative ints in two's complement, so a
                    // value with the top byte set gives eight digits such as "ffff8000", where
                    // characters 2–7 read as red FF, green 80 and blue 00. A value that yields
                    // fewer digits makes Substring throw, and the catch below logs it.
                    string str = Convert.ToString((int)value, 16);
                    mRed = Convert.ToInt32(str.Substring(2, 2), 16);
                    mGreen = Convert.ToInt32(str.Substring(4, 2), 16);
                    mBlue = Convert.ToInt32(str.Substring(6, 2), 16);

                    // The fields are filled before the sliders move, so each slider's ValueChanged
                    // handler, which calls UpdateControl, already sees all three new channels.
                    slider_red.Value = mRed;
                    slider_green.Value = mGreen;
                    slider_blue.Value = mBlue;

                    // Upper case matches the X2 format that UpdateControl writes, so the text
                    // handler parses the same channels and the sliders do not move again.
                    txt_color.Text = str.Substring(2, 6).ToUpper();
                }
                catch (Exception ex)
                {
                    Logger.WriteToLogFile(MDSHelper.LogFile, string.Format("ColorWindow2 err={0}", ex.Message));
                }
            }
        }

        public ColorWindow2()
        {
            InitializeComponent();
        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult works only when the window was opened with ShowDialog, which
            // then returns true to the caller.
            this.DialogResult = true;
            this.Close();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void UpdateControl()
        {
            // Rebuilds the hex text, which re-enters txt_color_TextChanged, and the preview brush
            // from the fields. The byte casts keep only the low eight bits, so the values are
            // expected to be in 0–255.
            txt_color.Text = string.Format("{0:X2}{1:X2}{2:X2}", mRed, mGreen, mBlue);
            br_color.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)mRed, (byte)mGreen, (byte)mBlue));
        }

        private void slider_red_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider s = (Slider)sender;
            if (s != null)
            {
                // Convert.ToInt32 rounds the double slider value to the nearest integer, and
                // halves go to the even one.
                mRed = Convert.ToInt32(s.Value);
                lbl_red.Content = Convert.ToString(mRed);
                this.UpdateControl();
            }
        }

        private void slider_green_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider s = (Slider)sender;
            if (s != null)
            {
                mGreen = Convert.ToInt32(s.Value);
                lbl_green.Content = Convert.ToString(mGreen);
                this.UpdateControl();
            }
        }

        private void slider_blue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider s = (Slider)sender;
            if (s != null)
            {
                mBlue = Convert.ToInt32(s.Value);
                lbl_blue.Content = Convert.ToString(mBlue);
                this.UpdateControl();
            }
        }

        private void txt_color_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = sender as TextBox;
            if (text != null)
            {
                // The text is parsed only at exactly six hex digits, so partial or invalid input
                // leaves the sliders as they are and keeps Apply disabled.
                if (text.Text.Length == 6 && IsHexText(text.Text))
                {
                    btn_apply.IsEnabled = true;

                    string str = text.Text;
                    // Each pair of digits is one channel, so "1A2B3C" gives 26, 43 and 60. Moving
                    // the sliders then calls UpdateControl, which may rewrite lowercase input in
                    // upper case.
                    mRed = Convert.ToInt32(str.Substring(0, 2), 16);
                    mGreen = Convert.ToInt32(str.Substring(2, 2), 16);
                    mBlue = Convert.ToInt32(str.Substring(4, 2), 16);

                    slider_red.Value = mRed;
                    slider_green.Value = mGreen;
                    slider_blue.Value = mBlue;
                }
                else
                    btn_apply.IsEnabled = false;
            }
        }

        private static bool IsHexText(string str)
        {
            foreach (char c in str)
            {
                // Uri.IsHexDigit accepts 0–9, a–f and A–F. An empty string passes, so the caller's
                // length check is what rules it out.
                if (!Uri.IsHexDigit(c))
                    return false;
            }
            return true;
        }

        private void updown_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Lets editing keys, arrow keys and hex digit keys through, matching A–F by key
            // regardless of Shift. Any other key, including Tab and Space, is marked handled so it
            // never reaches the control.
            switch (e.Key)
            {
                case System.Windows.Input.Key.Back:
                case System.Windows.Input.Key.Left:
                case System.Windows.Input.Key.Up:
                case System.Windows.Input.Key.Right:
                case System.Windows.Input.Key.Down:
                case System.Windows.Input.Key.Delete:
                case System.Windows.Input.Key.D0:
                case System.Windows.Input.Key.D1:
                case System.Windows.Input.Key.D2:
                case System.Windows.Input.Key.D3:
                case System.Windows.Input.Key.D4:
                case System.Windows.Input.Key.D5:
                case System.Windows.Input.Key.D6:
                case System.Windows.Input.Key.D7:
                case System.Windows.Input.Key.D8:
                case System.Windows.Input.Key.D9:
                case Key.A:
                case Key.B:
                case Key.C:
                case Key.D:
                case Key.E:
                case Key.F:

                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    e.Handled = false;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }
    }
}
