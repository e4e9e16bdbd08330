/*
 * Lets the user pick a PC file and type or derive its device path, and confirms only when both are
 * filled in. The FilePicker value given at construction sets the window title and the file filter
 * of the browse dialog. Browsing keeps any device folder already in the destination box and adds
 * the picked file name to it.
 */
using Microsoft.Win32;
using MobileDeployment.Helper.Inner;
using System.Windows;

namespace MobileDeployment
{
    /// <summary>
    /// Picks a file on the PC (SourcePath) and the path it gets on the device (DestinationPath).
    /// </summary>
    public partial class FileSourceWindow : Window
    {
        public enum FilePicker
        {
            Certificate1,
            Certificate2,
            Wallpaper,
            Logo,
            Wav
        }

        private readonly FilePicker Picker;

        /// <summary>
        /// These properties read and write the text boxes directly, so they show whatever the user
        /// has typed.
        /// </summary>
        public string SourcePath { get => txt_source.Text; set => txt_source.Text = value; }
        public string DestinationPath { get => txt_destination.Text; set => txt_destination.Text = value; }

        public FileSourceWindow(FilePicker picker)
        {
            InitializeComponent();
            Picker = picker;
            Title = picker.ToString();
        }

        private string GetFilter()
        {
            switch (Picker)
            {
                case FilePicker.Certificate1:
                    return "Certificate|*.p12;*.pfx;*.cer;*.crt;*.pem";
                case FilePicker.Certificate2:
                    return "Certificate|*.cer;*.crt;*.pem;*.der";
                case FilePicker.Wallpaper:
                case FilePicker.Logo:
                    return "Image|*.png;*.jpg;*.jpeg;*.bmp";
                // Wav, and any value without its own case, gets the WAV filter.
                default:
                    return "WAV file|*.wav";
            }
        }

        /// <summary>
        /// The picked file keeps the device folder already typed, or goes to the device file folder.
        /// </summary>
        private void btn_browse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = GetFilter() };
            if (dlg.ShowDialog() == true)
            {
                txt_source.Text = dlg.FileName;
                // For example, destination "/a/b/old.pem" and the picked file C:\x\new.crt give
                // "/a/b/new.crt". A destination with no '/' is replaced by
                // ConnectManager.DEVICE_FILE plus the file name.
                int end = txt_destination.Text.LastIndexOf('/');
                string folder = end >= 0 ? txt_destination.Text.Substring(0, end + 1) : ConnectManager.DEVICE_FILE;
                txt_destination.Text = folder + System.IO.Path.GetFileName(dlg.FileName);
            }
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // An empty field puts the focus on that box and keeps the window open.
            if (string.IsNullOrEmpty(txt_source.Text))
            {
                txt_source.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txt_destination.Text))
            {
                txt_destination.Focus();
                return;
            }
            DialogResult = true;
            Close();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
