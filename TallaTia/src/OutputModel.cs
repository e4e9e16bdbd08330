/*
 * Carries what OutputDocument reads: the barcode bitmaps, title and comment text, comment font
 * settings, a font file path and a layout type.
 */
namespace TallaTia;
using System.Collections.Generic;
using System.Drawing;
public class OutputModel
{
    public int InvoiceNumber { get; set; }
    public List<Bitmap> Items { get; set; }
    public string Title { get; set; }
    public string Comments { get; set; }
    public int FontSize { get; set; }
    public int FontType { get; set; }
    public string FontColor { get; set; }
    public string FontFamily { get; set; }
    public int BarcodeType { get; set; }
}
