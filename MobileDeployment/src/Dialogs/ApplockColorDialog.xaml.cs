/*
 * Lets the user pick an RGB color with three sliders or a six-digit hex text box, and shows a
 * preview of it. Both constructors split an incoming color into the red, green and blue fields,
 * set the sliders and refresh. Each slider handler updates one field and calls UpdateControl,
 * which rebuilds the hex text and the preview brush from those three fields. The text handler goes
 * the other way: it parses a complete six-character entry back into the fields and sliders. A key
 * filter limits typing to hex digits and editing keys, and NewColor reads the final text as an
 * ARGB integer.
 */
using MobileDeployment.Helper.Inner;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MobileDeployment.Dialogs
{
    public partial class ApplockColorDialog : UserControl
    {
        /// <summary>
        /// mRed, mGreen and mBlue hold the current channel values. UpdateControl renders the text
        /// and the preview only from these three fields, so every input path writes them first.
        /// </summary>
        private int mRed = 0;
        private int mGreen = 0;
        private int mBlue = 0;
        /// <summary>
        /// Parses the hex text as a base-16 number and adds a full alpha byte, so "3366CC" gives
        /// the ARGB value FF3366CC. The text must be valid hex when this is read.
        /// </summary>
        public int NewColor { get { return (int)(new Org.BouncyCastle.Math.BigInteger(txt_color.Text, 16).IntValue + 0xFF000000); } }
        public ApplockColorDialog(int color)
        {
            InitializeComponent();
            try { 
                // This gives the lowercase hex form without leading zeros. The substrings below
                // start at positions 2, 4 and 6, skipping the two alpha digits. For 0xFF3366CC the
                // text is "ff3366cc", so red is 0x33 = 51, green 0x66 = 102 and blue 0xCC = 204. A
                // shorter string throws and is logged, and parsing stops at that channel.
                var binary = Convert.ToString(color, 16);
                mRed = Convert.ToInt32(binary.Substring(2, 2), 16);
                mGreen = Convert.ToInt32(binary.Substring(4, 2), 16);
                mBlue = Convert.ToInt32(binary.Substring(6, 2), 16);
                slider_red.Value = mRed;
                slider_green.Value = mGreen;
                slider_blue.Value = mBlue;
                UpdateControl();
            }
            catch(Exception e) { LoggerManager.Print(e); }
        }
        /// <summary>
        /// Takes six hex digits with no alpha, red first. For example, "3366CC" gives 51, 102 and
        /// 204. A shorter or non-hex string is logged, and parsing stops at the failing channel.
        /// </summary>
        public ApplockColorDialog(string binary)
        {
            InitializeComponent();
            try
            {
                mRed = Convert.ToInt32(binary.Substring(0, 2), 16);
                mGreen = Convert.ToInt32(binary.Substring(2, 2), 16);
                mBlue = Convert.ToInt32(binary.Substring(4, 2), 16);
                slider_red.Value = mRed;
                slider_green.Value = mGreen;
                slider_blue.Value = mBlue;
                UpdateControl();
            }
            catch (Exception e) { LoggerManager.Print(e); }
        }

        /// <summary>
        /// Writes two uppercase hex digits per channel, so 51, 102, 204 becomes "3366CC", and
        /// paints the preview with the same color at full opacity.
        /// </summary>
        private void UpdateControl()
        {
            txt_color.Text = string.Format("{0:X2}{1:X2}{2:X2}", mRed, mGreen, mBlue);
            br_color.Background = new SolidColorBrush(Color.FromRgb((byte)mRed, (byte)mGreen, (byte)mBlue));
        }

        private void slider_red_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var slider = (Slider)sender;
            if (slider != null)
            {
                // Convert.ToInt32 rounds the slider's double to the nearest integer, with ties
                // going to the even number, so 127.5 becomes 128 and 126.5 becomes 126.
                mRed = (Convert.ToInt32(slider.Value));
                lbl_red.Content = Convert.ToString(mRed);
                UpdateControl();
            }
        }

        private void slider_green_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var slider = (Slider)sender;
            if (slider != null)
            {
                mGreen = (Convert.ToInt32(slider.Value));
                lbl_green.Content = Convert.ToString(mGreen);
                UpdateControl();
            }
        }

        private void slider_blue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var slider = (Slider)sender;
            if (slider != null)
            {
                mBlue = (Convert.ToInt32(slider.Value));
                lbl_blue.Content = Convert.ToString(mBlue);
                UpdateControl();
            }
        }

        private void txt_color_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox;
            if ((textBox = sender as TextBox) != null)
            {
                // Only an entry of exactly six characters enables the OK button and is parsed.
                // Shorter or longer text disables the button and leaves the channels as they were.
                if (textBox.Text.Length == 6)
                {
                    btn_positive_btn.IsEnabled = true;
                    string color = textBox.Text;
                    try
                    {
                        mRed = (Convert.ToInt32(color.Substring(0, 2), 16));
                        mGreen = (Convert.ToInt32(color.Substring(2, 2), 16));
                        mBlue = (Convert.ToInt32(color.Substring(4, 2), 16));
                        // Moving the sliders to the parsed values keeps them in step with the
                        // typed text.
                        slider_red.Value = mRed;
                        slider_green.Value = mGreen;
                        slider_blue.Value = mBlue;
                    }
                    catch (Exception ex)
                    {
                        // A six-character entry that isn't valid hex is logged here. Parsing stops
                        // at the first bad pair, and any channels after it keep their earlier
                        // values.
                        LoggerManager.Print(ex);
                    }
                }
                else
                {
                    btn_positive_btn.IsEnabled = false;
                }
            }
        }
        /// <summary>
        /// Lets through arrow keys, Backspace, Delete, top-row and numpad digits and the letters A
        /// to F. Every other key is marked handled, so the text box never receives it. Letter keys
        /// are matched without regard to Shift, so either case gets through.
        /// </summary>
        private void updown_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Back:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Delete:
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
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
