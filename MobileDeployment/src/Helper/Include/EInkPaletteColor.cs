/*
 * A palette entry pairing an index and name with the WPF Brush used to draw it.
 */
namespace MobileDeployment.Helper.Include
{
    public class EInkPaletteColor
    {
        public int Index { get; set; }

        public string Name { get; set; }

        public System.Windows.Media.Brush Brush { get; set; }
    }
}
