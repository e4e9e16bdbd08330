/*
 * Loads a Windows system font as an iTextSharp base font chosen by a region code, for writing
 * Chinese or Japanese text into PDFs.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using static GaldeVik.BarcodeFont;

namespace GaldeVik
{
    class BarcodeFont
    {
        public static BaseFont GetResource(string region)
        {
            // The match is exact and case-sensitive, so any other code, including null, gets null
            // back.
            switch (region)
            {
                //TC
                case "TW":
                    // The ",0" suffix picks the first face in the .ttc collection, and false
                    // leaves the font unembedded.
                    BaseFont bfTC = iTextSharp.text.pdf.BaseFont.CreateFont("C:\\windows\\fonts\\mingliu.ttc,0", iTextSharp.text.pdf.BaseFont.IDENTITY_H, false);
                    return bfTC;
                //SC
                case "CN":
                    BaseFont bfSC = iTextSharp.text.pdf.BaseFont.CreateFont("C:\\windows\\fonts\\simhei.ttf", iTextSharp.text.pdf.BaseFont.IDENTITY_H, false);
                    return bfSC;
                case "JP":
                    BaseFont bfJP = iTextSharp.text.pdf.BaseFont.CreateFont("C:\\windows\\fonts\\meiryo.ttc,0", iTextSharp.text.pdf.BaseFont.IDENTITY_H, false);
                    return bfJP;
                default:
                    return null;
            }
        }
    }
}
