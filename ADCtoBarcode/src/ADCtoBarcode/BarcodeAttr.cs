/*
 * Holds the settings for one barcode job as plain settable properties with no checks on their
 * values. The constructor sets defaults for font size, block size, footer text and an empty font
 * family. Every other property keeps its type default, so the other strings start as null.
 */
using System;

namespace ADCtoBarcode
{
	public class BarcodeAttr
	{
		public ADCtoBarcode.BarcodeType BarcodType { get; set; }
		public int Format { get; set; }
		public string Comment { get; set; }
		public int FontSize { get; set; }
		public int FontType { get; set; }
		public string FontColor { get; set; }
		public string FontFamily { get; set; }
		public int BlockSize { get; set; }
		public String Destination { get; set; }
		public String TopOfPage { get; set; }
		public String Footer { get; set; }
		public bool Camera { get; set; }
		public BarcodeTarget Target { get; set; }
		public bool History { get; set; }
		public string DatabasePath { get; set; }
		public string Source { get; set; }
		public BarcodeAttr()
		{
			FontSize = 12;
			BlockSize = 768;
			Footer = "Page";
			FontFamily = string.Empty;
		}
	}

}
