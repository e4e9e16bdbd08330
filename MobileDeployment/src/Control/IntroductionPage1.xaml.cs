/*
 * Code-behind for an introduction page that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// IntroductionPage1.xaml 的互動邏輯
    /// </summary>
    public partial class IntroductionPage1 : UserControl
    {
        public IntroductionPage1()
        {
            InitializeComponent();
        }
    }
}
