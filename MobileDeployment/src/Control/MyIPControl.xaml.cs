/*
 * Four text boxes hold the parts of an IPv4 address, and each box is linked to its previous and
 * next neighbour. A pasted string is routed through setIP, which fills the boxes only from four
 * valid parts. getIP reads the boxes back, treating empty boxes as 0 and clamping values to 0–255.
 */
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// MyIPControl.xaml 的互動邏輯
    /// </summary>
    public partial class MyIPControl : UserControl
    {
        public MyIPControl()
        {
            InitializeComponent();

            // Registered on the whole control, so a paste into any of the four boxes reaches
            // IPTextBox_Paste.
            DataObject.AddPastingHandler(this, this.IPTextBox_Paste);

            // The first box has no previous neighbour and the last has no next one; the middle
            // boxes link both ways.
            ipTextBox1.setNeighbour(null, ipTextBox2);
            ipTextBox2.setNeighbour(ipTextBox1, ipTextBox3);
            ipTextBox3.setNeighbour(ipTextBox2, ipTextBox4);
            ipTextBox4.setNeighbour(ipTextBox3, null);
        }

        private void IPTextBox_Paste(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var text = e.DataObject.GetData(typeof(string)).ToString();
                if (text != null)
                {
                    setIP(text);
                }
            }
            // The paste is always cancelled, so the raw text never lands in a box; only setIP's
            // split values do.
            e.CancelCommand();
        }

        public string getIP()
        {
            int ip1;
            // The same rule applies to all four boxes: empty gives 0, and values are clamped. For
            // example, "300" becomes 255. int.Parse throws on non-numeric text.
            if (string.IsNullOrEmpty(ipTextBox1.Text))
            {
                ip1 = 0;
            }
            else
            {
                ip1 = int.Parse(ipTextBox1.Text);
                if (ip1 > 255)
                {
                    ip1 = 255;
                }
                else if (ip1 < 0)
                {
                    ip1 = 0;
                }
            }

            int ip2;
            if (string.IsNullOrEmpty(ipTextBox2.Text))
            {
                ip2 = 0;
            }
            else
            {
                ip2 = int.Parse(ipTextBox2.Text);
                if (ip2 > 255)
                {
                    ip2 = 255;
                }
                else if (ip2 < 0)
                {
                    ip2 = 0;
                }
            }

            int ip3;
            if (string.IsNullOrEmpty(ipTextBox3.Text))
            {
                ip3 = 0;
            }
            else
            {
                ip3 = int.Parse(ipTextBox3.Text);
                if (ip3 > 255)
                {
                    ip3 = 255;
                }
                else if (ip3 < 0)
                {
                    ip3 = 0;
                }
            }

            int ip4;
            if (string.IsNullOrEmpty(ipTextBox4.Text))
            {
                ip4 = 0;
            }
            else
            {
                ip4 = int.Parse(ipTextBox4.Text);
                if (ip4 > 255)
                {
                    ip4 = 255;
                }
                else if (ip4 < 0)
                {
                    ip4 = 0;
                }
            }

            return string.Format("{0}.{1}.{2}.{3}", ip1, ip2, ip3, ip4);
        }

        public bool setIP(string strIP)
        {
            var tmp = strIP.Split('.');
            if (tmp.Length == 4)
            {
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (!int.TryParse(tmp[i], out int ip) || ip > 255 || ip < 0)
                    {
                        return false;
                    }
                }

                ipTextBox1.Text = tmp[0];
                ipTextBox2.Text = tmp[1];
                ipTextBox3.Text = tmp[2];
                ipTextBox4.Text = tmp[3];

                return true;
            }
            else
            {
                ipTextBox1.Text = ipTextBox2.Text = ipTextBox3.Text = ipTextBox4.Text = "0";

                return false;
            }
        }

        public void ClearIP()
        {
            ipTextBox1.Text = ipTextBox2.Text = ipTextBox3.Text = ipTextBox4.Text = "0";
        }
    }
}
