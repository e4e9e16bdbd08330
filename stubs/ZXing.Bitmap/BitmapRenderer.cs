// Stand-in for ZXing.Rendering.BitmapRenderer of ZXing.Net's System.Drawing bindings: draws the BitMatrix that
// ZXing.Net encoded as black and white modules on a System.Drawing.Bitmap.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ZXing.Common;

namespace ZXing.Rendering
{
    public class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content)
            => Render(matrix, format, content, null);

        /// <summary>
        /// Ignores options and content, drawing one pixel per module; ZXing.Net's renderer scales
        /// to the options' size and may print the content.
        /// </summary>
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            int width = matrix.Width;
            int height = matrix.Height;
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                var row = new int[width];
                int black = Color.Black.ToArgb(), white = Color.White.ToArgb();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                        row[x] = matrix[x, y] ? black : white;
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, width);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }
    }
}
