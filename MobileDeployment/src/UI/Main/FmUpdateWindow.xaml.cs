/*
 * Edits firmware update choices for two parts, Reader and UHF, each through a source combo box and
 * a file path. The List property is where data goes in and out. Its setter fills the controls from
 * FirmwareInfo entries and shows the UHF group only for models in Global.UhfModels. Its getter
 * builds a fresh two-entry list from the controls. Changing a source or picking a file enables
 * BtnSave, which closes the window with DialogResult true so the caller can read List.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.Main
{
    /// <summary>
    /// FmUpdateWindow.xaml 的互動邏輯
    /// </summary>
    public partial class FmUpdateWindow : Window
    {
        private Global MDSHelper = Global.getInstance();

        public FmUpdateWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter returns exactly two entries, Reader first and then UHF, built from the
        /// controls at the moment it is read.
        /// </summary>
        public List<FirmwareInfo> List
        {
            get
            {
                List<FirmwareInfo> list = new List<FirmwareInfo>();
                FirmwareInfo reader = new FirmwareInfo();
                reader.Type = "Reader";
                // Reader Startup is the combo index unchanged, so index 2, the one that enables
                // browsing, gives Startup 2.
                reader.Startup = this.cbo_reader_source.SelectedIndex;
                reader.PC_Path = this.txt_reader_path.Text;
                // A chosen file gives its bare name plus the folder from GetFolderLocation(3003,
                // false); for example, C:\fw\r.dat gives Filename r.dat. With no path, both stay
                // empty.
                if (!string.IsNullOrEmpty(this.txt_reader_path.Text))
                {
                    reader.Filename = Path.GetFileName(this.txt_reader_path.Text);
                    reader.Path = this.MDSHelper.GetFolderLocation(3003, false);
                }
                else
                {
                    reader.Filename = reader.Path = string.Empty;
                }
                list.Add(reader);

                FirmwareInfo uhf = new FirmwareInfo();
                uhf.Type = "UHF";
                // The UHF index is not the Startup value: index 0 maps to 0 and any other index to
                // 2, the reverse of the setter's mapping.
                if (this.cbo_uhf_source.SelectedIndex == 0)
                {
                    uhf.Startup = 0;
                }
                else
                {
                    uhf.Startup = 2;
                }
                uhf.PC_Path = this.txt_uhf_path.Text;
                if (!string.IsNullOrEmpty(this.txt_uhf_path.Text))
                {
                    uhf.Filename = Path.GetFileName(this.txt_uhf_path.Text);
                    uhf.Path = this.MDSHelper.GetFolderLocation(3003, false);
                }
                else
                {
                    uhf.Filename = string.Empty;
                    uhf.Path = string.Empty;
                }
                list.Add(uhf);
                return list;
            }
            set
            {
                // Entries with any other Type are ignored, and a missing entry leaves its controls
                // unchanged.
                foreach (var item in value)
                {
                    if (item.Type == "Reader")
                    {
                        // Changing SelectedIndex fires the SelectionChanged handler, which clears
                        // the path box, so the path must be assigned after the index or it would
                        // be wiped.
                        this.cbo_reader_source.SelectedIndex = item.Startup;
                        this.txt_reader_path.Text = item.PC_Path;
                    }
                    else if (item.Type == "UHF")
                    {
                        // Any non-zero Startup, such as the 2 the getter produces, selects index
                        // 1, so a get-then-set round trip keeps the choice.
                        if (item.Startup == 0)
                        {
                            this.cbo_uhf_source.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cbo_uhf_source.SelectedIndex = 1;
                        }
                        this.txt_uhf_path.Text = item.PC_Path;
                    }
                }
                // UHF group visibility is decided only here, so it is correct only after List has
                // been set.
                DeviceModel model = MDSHelper.GetModelID();
                if (Global.UhfModels.Contains(model))
                {
                    this.group_uhf.Visibility = Visibility.Visible;
                }
                else
                {
                    this.group_uhf.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult true signals the caller to read List.
            this.DialogResult = true;
            this.Close();
        }

        private void Btn_restore_Click(object sender, RoutedEventArgs e)
        {
            // Resetting the indexes also runs their SelectionChanged handlers whenever an index
            // changes, which disables the browse buttons and enables BtnSave.
            this.cbo_reader_source.SelectedIndex = 0;
            this.cbo_uhf_source.SelectedIndex = 0;
            this.txt_reader_path.Text = string.Empty;
            this.txt_uhf_path.Text = string.Empty;
        }

        private void Btn_reader_Click(object sender, RoutedEventArgs e)
        {
            // Opens on the current path and accepts only existing .dat files; cancelling leaves
            // the path and the save state as they were.
            OpenFileDialog dlg = new OpenFileDialog
            {
                AddExtension = true,
                CheckFileExists = true,
                FileName = this.txt_reader_path.Text,
                Filter = "DAT file|*.dat"
            };
            var result = dlg.ShowDialog();
            if (result == true)
            {
                this.txt_reader_path.Text = dlg.FileName;
                this.BtnSave.IsEnabled = true;
            }
        }

        private void Btn_uhf_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the reader picker, limited to existing .shx files.
            OpenFileDialog dlg = new OpenFileDialog
            {
                AddExtension = true,
                CheckFileExists = true,
                FileName = this.txt_uhf_path.Text,
                Filter = "SHX file|*.shx"
            };
            var result = dlg.ShowDialog();
            if (result == true)
            {
                this.txt_uhf_path.Text = dlg.FileName;
                this.BtnSave.IsEnabled = true;
            }
        }

        private void Cbo_reader_source_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (sender is System.Windows.Controls.ComboBox cbo)
            {
                // Only index 2 allows browsing for a reader file, and any source change clears the
                // old path so a file picked for one source isn't kept under another.
                if (cbo.SelectedIndex == 2)
                {
                    this.btn_reader.IsEnabled = true;
                }
                else
                {
                    this.btn_reader.IsEnabled = false;
                }
                this.txt_reader_path.Text = string.Empty;
                this.BtnSave.IsEnabled = true;
            }
        }

        private void Cbo_uhf_source_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (sender is System.Windows.Controls.ComboBox cbo)
            {
                // For UHF the browse option is index 1, which matches the setter mapping any
                // non-zero Startup to index 1.
                if (cbo.SelectedIndex == 1)
                {
                    this.btn_uhf.IsEnabled = true;
                }
                else
                {
                    this.btn_uhf.IsEnabled = false;
                }
                this.txt_uhf_path.Text = string.Empty;
                this.BtnSave.IsEnabled = true;
            }
        }
    }
}
