/*
 * A WPF user control whose constructor only loads its XAML markup, while it holds four one-byte
 * buffers seeded from SetFunctionData1 and a ReaderSymbology reference.
 */
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using MobileDeployment.Resources.String;
using static MobileDeployment.Resources.String.FunctionData;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Interaction logic for Symbology1DPage.xaml
    /// </summary>
    public partial class Symbology1DPage : UserControl
    {
        private const int MAX_SEPARATOR_LENGTH = 10;

        /// <summary>
        /// Each buffer is its own one-element array: strGS1 and strExpanded both start from index
        /// 0, and the two mark buffers from index 1. Changing one buffer leaves the others
        /// unchanged.
        /// </summary>
        private byte[] strGS1 = new[] { SetFunctionData1[0] };
        private byte[] strGS1_Mark1 = new[] { SetFunctionData1[1] };
        private byte[] strGS1_Mark2 = new[] { SetFunctionData1[1] };
        private byte[] strExpanded = new[] { SetFunctionData1[0] };

        private ReaderSymbology current;

        public Symbology1DPage()
        {
            // Builds the controls declared in XAML, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
