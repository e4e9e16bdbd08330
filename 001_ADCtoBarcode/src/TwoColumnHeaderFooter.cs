/*
 * Acts as an iTextSharp page event handler that draws a grey header and footer on each finished
 * page. Opening the document captures the writer's direct content and a 50 by 50 template. Each
 * page end then picks a font, writes TopOfPage at the top left, and centres Footer plus the page
 * number at the bottom.
 */
using System;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ADCtoBarcode;

public class TwoColumnHeaderFooter : PdfPageEventHelper
{
    /// <summary>
    /// Set in OnOpenDocument and used by OnEndPage, so the handler must be attached before the
    /// document opens or cb stays null.
    /// </summary>
    PdfContentByte cb;
    PdfTemplate template;
    public string TopOfPage;
    public string Footer;

    // name of the font used for the header / footer
    public string FontFamily;
    DateTime PrintTime = DateTime.Now;

    // we override the onOpenDocument method
    public override void OnOpenDocument(PdfWriter writer, Document document)
    {
        try
        {
            PrintTime = DateTime.Now;
            cb = writer.DirectContent;
            template = cb.CreateTemplate(50, 50);
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }
    }
    public override void OnEndPage(PdfWriter writer, Document document)
    {
        base.OnEndPage(writer, document);
        iTextSharp.text.Rectangle page = document.PageSize;
        // Grey at 100 of 255 per channel, shared by header and footer text.
        cb.SetRGBColorFill(100, 100, 100);
        iTextSharp.text.pdf.BaseFont baseFont;
        // "US" picks built-in Helvetica-Bold with Cp1252; any other value, null included, goes
        // through BarcodeFont and falls back to that Helvetica if the lookup throws.
        switch (FontFamily)
        {
            case "US":
                baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica-Bold", "Cp1252", false);
                break;
            default:
                try
                {
                    baseFont = BarcodeFont.GetResource(FontFamily);
                }
                catch (Exception ex)
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica-Bold", "Cp1252", false);
                    Trace.WriteLine(ex.Message);
                }
                break;
        }
        // write the headers
        if (!string.IsNullOrEmpty(TopOfPage))
        {
            cb.BeginText();
            cb.SetFontAndSize(baseFont, 8);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, TopOfPage, page.GetLeft(40), page.GetTop(30), 0);
            cb.EndText();
        }
        // Always drawn; Footer "Page" on page 3 gives "Page 3", while a null Footer gives " 3".
        string text = $"{Footer} {writer.PageNumber}";
        float len = baseFont.GetWidthPoint(text, 8);

        cb.AddTemplate(template, page.GetLeft(40) + len, page.GetBottom(30));
        cb.BeginText();
        cb.SetFontAndSize(baseFont, 8);
        cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, text, page.GetLeft(page.Width / 2), page.GetBottom(30), 0);
        cb.EndText();
    }

    public override void OnCloseDocument(PdfWriter writer, Document document)
    {
        base.OnCloseDocument(writer, document);
    }

}
