// Stand-in for ZXing.BarcodeWriter of ZXing.Net's System.Drawing bindings: a BarcodeWriter<Bitmap> whose renderer
// is BitmapRenderer.
using System.Drawing;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Bitmap>
    {
        public BarcodeWriter()
        {
            Renderer = new BitmapRenderer();
        }
    }
}
