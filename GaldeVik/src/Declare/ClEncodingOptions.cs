using System;

namespace GaldeVik.Declare
{
    /// <summary>
    /// PDF layout settings; only font size, footer and color get values in the constructor.
    /// </summary>
    public class ClPdfAttr
    {
        /// <summary>
        /// Description displayed on the printing screen.(Default value:""--No Comment)
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Font size.(Default value:12)
        /// </summary>
        public int FontSize { get; set; }
        /// <summary>
        /// Font family.(Default value:SanSerif)
        /// </summary>
        public string FontFamily { get; set; }
        /// <summary>
        /// Font style.(Default value:NORMAL)
        /// </summary>
        public PdfFontStyle FontStyle { get; set; }
        /// <summary>
        /// Font color.(Default value:BLACK)
        /// </summary>
        public PdfFontColor FontColor { get; set; }
        /// <summary>
        /// Top of page.(Default value:"--Default")
        /// </summary>
        public string TopOfPage { get; set; }
        /// <summary>
        /// Footer.(Default value:"Page")
        /// </summary>
        public string Footer { get; set; }

        /// <summary>
        /// Comment, FontFamily and TopOfPage stay null and FontStyle keeps its zero value, whatever
        /// the summaries above say.
        /// </summary>
        public ClPdfAttr()
        {
            FontSize = 12;
            Footer = "Page";
            FontColor = PdfFontColor.BLACK;
        }
    }
    /// <summary>
    /// Options for producing a barcode file; file name, folder and paths start null.
    /// </summary>
    public class ClEncodingOptions
    {
        /// <summary>
        /// File name.
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// Storage folder.
        /// </summary>
        public string StorageFolder { get; set; }
        /// <summary>
        /// Barcode format:<see cref="ClBarcodeFormat"/>.(default value:ClBarcodeFormat.QR_CODE)
        /// </summary>
        public ClBarcodeFormat Format { get; set; }
        /// <summary>
        /// Barcode size:<see cref="ClBarcodeSize"/>.(default value:ClBarcodeSize.Middle)
        /// </summary>
        public ClBarcodeSize Size { get; set; }
        /// <summary>
        /// Pixel size.
        /// </summary>
        public ClPixelSize Pixel { get; set; }
        /// <summary>
        /// Barcode output format:<see cref="ClBarcodeOutput"/>(default value:ClBarcodeOutput.JPG)
        /// </summary>
        public ClBarcodeOutput Output { get; set; }
        /// <summary>
        /// PDF attributes.
        /// </summary>
        public ClPdfAttr Attribute { get; set; }
        /// <summary>
        /// Database path.
        /// </summary>
        public string DatabasePath { get; set; }
        /// <summary>
        /// Source file.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Pixel is not assigned here and keeps its default value.
        /// </summary>
        public ClEncodingOptions()
        {
            Format = ClBarcodeFormat.QR_CODE;
            Size = ClBarcodeSize.Middle;
            Output = ClBarcodeOutput.JPG;
            // Created here so Attribute is never null on a new instance, even when PDF output is
            // not chosen.
            Attribute = new ClPdfAttr();
        }
    }
}
