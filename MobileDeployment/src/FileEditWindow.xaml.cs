using System.IO;
using System.Windows;
using Microsoft.Win32;
using MobileDeployment.Model;

namespace MobileDeployment
{
    /// <summary>
    /// Edits one file transfer row. Data is read when the window loads; after ShowDialog returns
    /// true it holds a new row with the edited values and the original Status and Generator.
    /// </summary>
    public partial class FileEditWindow : Window
    {
        public ADCTransport Data { get; set; }

        public FileEditWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Data == null)
                Data = new ADCTransport();
            cbo_option.SelectedIndex = Data.FolderOption;
            txt_local.Text = Data.LocalPath;
            txt_name.Text = Data.Filename;
            txt_dest.Text = Data.DestinationPath;
        }

        /// <summary>
        /// A file row picks a file and takes its name; a folder row picks a folder, whose path is
        /// also its name.
        /// </summary>
        private void Btn_browse_Click(object sender, RoutedEventArgs e)
        {
            if (cbo_option.SelectedIndex == 0)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                if (dlg.ShowDialog() == true)
                {
                    txt_local.Text = dlg.FileName;
                    txt_name.Text = Path.GetFileName(dlg.FileName);
                }
            }
            else
            {
                using (var dlg = new System.Windows.Forms.FolderBrowserDialog())
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        txt_local.Text = dlg.SelectedPath;
                        txt_name.Text = dlg.SelectedPath;
                    }
                }
            }
        }

        private void Btn_ok_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txt_local.Text))
            {
                txt_local.Focus();
                return;
            }
            Data = new ADCTransport
            {
                FolderOption = cbo_option.SelectedIndex,
                LocalPath = txt_local.Text,
                Filename = txt_name.Text,
                DestinationPath = txt_dest.Text,
                Status = Data.Status,
                Generator = Data.Generator
            };
            DialogResult = true;
            Close();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
