/*
 * Hosts a KbdListPage for the given path inside a Frame. When the page reports a path through
 * NameDelegate, the window stores it as KbdPath and closes with DialogResult true.
 */
using MobileDeployment.SubScreen;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.UI.TE
{
    /// <summary>
    /// KbdEditWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class KbdEditWindow : Window
    {
        private KbdListPage ps;
        private string mEditPath = string.Empty;
        public string KbdPath 
        {
            get { return mEditPath; }
        }

        public KbdEditWindow(string path)
        {
            InitializeComponent();

            ps = new KbdListPage(path);
            ps.NameDelegate += new KbdListPage.UpdateNameCallBack(Event);
            Framework.Content = new Frame() { Content = ps };
        }

        private void Event(string path)
        {
            mEditPath = path;
            DialogResult = true;
            Close();
        }

        private void DlgControls_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            ps.NameDelegate -= new KbdListPage.UpdateNameCallBack(Event);
        }
    }
}
