/*
 * Turns a region code into an iTextSharp BaseFont read from a Windows font file, using Identity-H
 * encoding without embedding the font.
 */
using iTextSharp.text.pdf;

namespace ADCtoBarcode
{
	public class BarcodeFont
	{
		public static BaseFont GetResource(string region)
		{
			BaseFont bf;
			switch (region)
			{
				case "TW":
					bf = BaseFont.CreateFont(@"C:\windows\fonts\mingliu.ttc,0", "Identity-H", false);
					break;
				case "CN":
					bf = BaseFont.CreateFont(@"C:\windows\fonts\simhei.ttf","Identity-H", false);
					break;
				case "JP":
					bf = BaseFont.CreateFont(@"C:\windows\fonts\meiryo.ttc,0", "Identity-H", false);
					break;
				// Any other code, null included, returns null.
				default:
					bf = null;
					break;
			}
			return bf;
		}
	}
}
