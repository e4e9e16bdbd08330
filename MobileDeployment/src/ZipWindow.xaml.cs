/*
 * A name-entry dialog: Apply is enabled only while the name box has text, and the box style shows
 * when it is empty. Save closes with true and Cancel with false; the caller reads EditName
 * afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment
{
    /// <summary>
    /// ZipWindow.xaml 的互動邏輯
    /// </summary>
    public partial class ZipWindow 
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public ZipWindow()
        {
            InitializeComponent();
        }

        public string EditName
        {
            get { return txt_name.Text; }
        }

        /// <summary>
        /// Returns 0 whatever the user enters.
        /// </summary>
        public int Type
        {
            get { return 0; }
        }

        /// <summary>
        /// Empty text disables Apply and sets the warning style; any text enables Apply and
        /// restores the normal style.
        /// </summary>
        private void Txt_name_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tp = sender as TextBox;
            if (null != tp)
            {
                if (tp.Text.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    tp.Style = this.FindResource("ADCTextStyle2") as Style;
                    return;
                }

                btn_apply.IsEnabled = true;
                tp.Style = this.FindResource("ADCTextStyle1") as Style;
            }
        }

        /// <summary>
        /// Save and close button
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Cancel and close button
        /// </summary>
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
