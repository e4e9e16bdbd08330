/*
 * Edits three agent settings: a broadcast port, a deployment port and a deployment server IP. On
 * load the fields are filled from the definitions object held by the shared Global instance, and
 * SaveData writes them back into that same object. SyncDeviceData instead reads the settings from
 * a JSON file in a given folder and pushes them into the fields on the UI thread. In barcode mode
 * a checkbox column is shown, and when it is checked ProductPDF adds the three values to the
 * barcode builder.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// WmdsAgentPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WmdsAgentPage : UserControl
    {
        /// <summary>
        /// Shared instance whose stored definitions object is both read on load and changed in
        /// place by SaveData.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        public WmdsAgentPage()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // When no definitions are stored, the fields keep whatever values they already show.
            WmdsAgentDefinition AgentDefinitions = (WmdsAgentDefinition)MDSHelper.GetApplicationData((int)eDefinitions.WMDSAgentDefinitions);
            if (AgentDefinitions != null)
            {
                updown_broadcast.Value = AgentDefinitions.BroadcastServerPort;
                updown_deployment.Value = AgentDefinitions.DeploymentServerPort;
                txt_ip.Text = AgentDefinitions.DeploymentServerIP;
            }
        }

        public void ResetData()
        {
            updown_broadcast.Value = 0;
            updown_deployment.Value = 0;
            txt_ip.Text= string.Empty;
        }

        public bool SaveData()
        {
            // Changes the stored object in place; true is returned even when none is stored, in
            // which case nothing is kept.
            WmdsAgentDefinition AgentDefinitions = (WmdsAgentDefinition)MDSHelper.GetApplicationData((int)eDefinitions.WMDSAgentDefinitions);
            if (AgentDefinitions != null)
            {
                AgentDefinitions.BroadcastServerPort = Convert.ToInt32(updown_broadcast.Value);
                AgentDefinitions.DeploymentServerPort = Convert.ToInt32(updown_deployment.Value);
                AgentDefinitions.DeploymentServerIP = txt_ip.Text;
            }
            return true;
        }

        public MDSErr SyncDeviceData(string path)
        {
            // The file name is looked up with the same definitions key used for the stored data.
            string f = Path.Combine(path, MDSHelper.GetFilename((int)eDefinitions.WMDSAgentDefinitions));

            WmdsAgentDefinition Data = (WmdsAgentDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(WmdsAgentDefinition), f);
            // A null result is reported as AGENT_NOT_FOUND before any field is touched.
            if (Data == null)
            {
                return MDSErr.AGENT_NOT_FOUND;
            }

            // Reading the file happens on the calling thread, while the control updates go through
            // the dispatcher because the controls belong to the UI thread; Invoke blocks until
            // they finish, so NONE is returned only after the fields are set.
            this.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    if (Data != null)
                    {
                        updown_broadcast.Value = Data.BroadcastServerPort;
                        updown_deployment.Value = Data.DeploymentServerPort;
                        txt_ip.Text = Data.DeploymentServerIP;
                        Serilog.Log.Information("WmdsAgentPage update ok");
                    }
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            }));

            return MDSErr.NONE;
        }

        public MDSErr PreCheck()
        {
            return MDSErr.NONE;
        }

        /// <summary>
        /// An empty box gets ADCTextStyle2 and any non-empty text gets ADCTextStyle1, so the look
        /// tracks whether a value was entered.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt != null)
            {
                if (txt.Text.Length == 0)
                {
                    txt.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    txt.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        public void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                // A width of 50 reveals the checkbox column and 0 hides it.
                colOne.Width = new GridLength(50);
            }
            else
            {
                colOne.Width = new GridLength(0);
            }
        }

        public void ClearBarcodeState()
        {
            chk_output_agent.IsChecked = false;
        }

        public int GetCheckedCount()
        {
            // With a single checkbox the count is always 0 or 1.
            int cnt = 0;
            if (chk_output_agent.IsChecked == true) cnt++;
            return cnt;
        }

        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int cnt = 0;

            // The three settings count as one barcode item; nothing is added when the box is
            // unchecked.
            if (chk_output_agent.IsChecked == true)
            {
                AdcB.AddItem((int)WmdsSkeleton.SvpAgentBroadcastTcpPort, Convert.ToInt32(updown_broadcast.Value));
                AdcB.AddItem((int)WmdsSkeleton.SvpAgentDeploymentIpAddress, txt_ip.Text);
                AdcB.AddItem((int)WmdsSkeleton.SvpAgentDeploymentTcpPort, Convert.ToInt32(updown_deployment.Value));
                cnt++;
            }
            Serilog.Log.Information(string.Format("WmdsAgentPage barcode={0}", cnt));
            return cnt;
        }
    }
}
