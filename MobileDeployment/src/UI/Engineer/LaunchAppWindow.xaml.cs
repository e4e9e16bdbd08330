/*
 * Fills a combo box with records from the shared global list whose source is the device, or with
 * one placeholder when there are none. The send button splits the chosen record's local path on
 * spaces and passes its pieces to the connection manager.
 */
using MobileDeployment.Helper.Inner;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.UI.Engineer
{
    /// <summary>
    /// LaunchAppWindow.xaml 的互動邏輯
    /// </summary>
    public partial class LaunchAppWindow : Window
    {
        /// <summary>
        /// Both fields hold shared instances from getInstance, so the record list and the
        /// connection are the ones the rest of the program uses.
        /// </summary>
        Global MDSHelper = Global.getInstance();

        ConnectManager Mgr = ConnectManager.getInstance();

        public LaunchAppWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadDeviceProgramList();
        }
        private void LoadDeviceProgramList()
        {
            cbo_application.Items.Clear();
            List<AdcFileRecord> RecordList = MDSHelper.GetTotalRecord().FindAll(e => e.CurrentID == RecordSourceId.FROM_DEVICE);
            if (RecordList.Count == 0)
            {
                // The placeholder takes its display name from application resources and sets
                // nothing else.
                AdcFileRecord NoRecord = new AdcFileRecord() { Filename = (string)Application.Current.FindResource("STR_None") };
                cbo_application.Items.Add(NoRecord);
            }
            else
            {
                foreach (AdcFileRecord Record in RecordList)
                {
                    cbo_application.Items.Add(Record);
                }
            }
            // Index 0 is the placeholder or the first device record.
            cbo_application.SelectedIndex = 0;
        }

        private void Btn_send_Click(object sender, RoutedEventArgs e)
        {
            AdcFileRecord SelectRecord = (AdcFileRecord)cbo_application.SelectedItem;
            if (SelectRecord != null)
            {
                // For example, "A B C" splits into ["A","B","C"] and sends SendCommand("B","A").
                // "C" is ignored, and a path without a space sends nothing.
                string[] AppName = SelectRecord.LocalPath.Split(' ');
                if (AppName.Length >= 2)
                {
                    Mgr.SendCommand(AppName[1], AppName[0]);
                }
            }
        }
    }
}
