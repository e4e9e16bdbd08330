/*
 * A barcode element of an E-ink layout whose constructor starts it in pixel units anchored at the
 * top left.
 */
namespace MobileDeployment.Helper.Include
{
    public class EInkBarcode : EInkLayout
    {
        public EInkBarcodeType Type { get; set; }

        public int SrcWidth { get; set; }

        public EInkBarcode()
        {
            this.Unit = EInkUnit.PX;
            this.Anchor = EInkAlignment.TopLeft;
        }
    }
}
