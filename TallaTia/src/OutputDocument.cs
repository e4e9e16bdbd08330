/*
 * Builds a PDF with QuestPDF from an OutputModel: a title and comments header on the first page,
 * numbered barcode images in rows, and a page-count footer. The constructor may register a font
 * file under the name "Custom" and records this in effectiveFontFamily, which both header text
 * styles then use. For each bitmap, the content step saves it as PNG and re-encodes it as JPEG
 * through OptimizeImage. It then places the image in a row cell whose size depends on BarcodeType.
 */
using QuestPDF.Fluent;
using QuestPDF.Drawing;
using QuestPDF.Infrastructure;
using System.IO;
using SkiaSharp;

namespace TallaTia;
public class OutputDocument : IDocument
{
    public OutputModel Model { get; }
    /// <summary>
    /// Holds "Custom" only after the constructor registers a font file; otherwise it stays null and
    /// both text styles keep the default family.
    /// </summary>
    private string effectiveFontFamily;

    public OutputDocument(OutputModel model)
    {
        Model = model;

        // Register custom font if provided
        if (!string.IsNullOrEmpty(Model.FontFamily))
        {
            // Model.FontFamily is opened as a file path, not looked up as a family name, and its
            // bytes are registered under the fixed name "Custom".
            effectiveFontFamily = "Custom";
            using var fs = System.IO.File.OpenRead(Model.FontFamily);
            // The bytes are copied into memory and rewound to the start before registration,
            // because the file stream is disposed when this block ends.
            var ms = new MemoryStream();
            fs.CopyTo(ms);
            ms.Position = 0;
            FontManager.RegisterFontWithCustomName("Custom", ms);
        }
    }

    public DocumentMetadata GetMetadata() => DocumentMetadata.Default;

    public void Compose(IDocumentContainer container)
    {
        container.Page(page =>
        {
            page.Margin(20);

            // ShowOnce puts the title block on the first page only, so later pages start directly
            // with content.
            page.Header().ShowOnce().Element(c =>
            {
                ComposeHeader(c);
            });

            page.Content().Element(c =>
            {
                ComposeContent(c);
            });

            // Renders as, for example, "2 / 5" at the bottom of each page.
            page.Footer().AlignCenter().Text(x =>
            {
                x.CurrentPageNumber();
                x.Span(" / ");
                x.TotalPages();
            });
        });
    }

    void ComposeHeader(IContainer container)
    {
        var titleStyle = TextStyle.Default
            .FontSize(18)
            .SemiBold()
            .FontColor("#2196f3")
            .BackgroundColor("#e0e0e0");
        if (!string.IsNullOrEmpty(effectiveFontFamily))
            titleStyle = titleStyle.FontFamily(effectiveFontFamily);

        // Matching is case-sensitive, so "Red", unknown names and null all fall back to black.
        string colorHex = Model.FontColor switch
        {
            "black" => "#000000",
            "red" => "#f44336",
            "green" => "#4caf50",
            "blue" => "#2196f3",
            "pink" => "#e91e63",
            "orange" => "#ff9800",
            "yellow" => "#ffeb3b",
            "gray" => "#9e9e9e",
            "cyan" => "#00bcd4",
            _ => "#000000"
        };

        var commentStyle = TextStyle.Default
            .FontSize(Model.FontSize)
            .FontColor(colorHex);
        if (!string.IsNullOrEmpty(effectiveFontFamily))
            commentStyle = commentStyle.FontFamily(effectiveFontFamily);

        // FontType 1 gives semibold and 2 gives italic; any other value leaves the comment text
        // regular.
        switch (Model.FontType)
        {
            case 1:
                commentStyle = commentStyle.SemiBold();
                break;
            case 2:
                commentStyle = commentStyle.Italic();
                break;
        }

        container.Row(row =>
        {
            row.RelativeItem().Column(column =>
            {
                column.Item().Text(text => { text.Span(Model.Title ?? "").Style(titleStyle); });

                // The comments line is left out entirely when the text is null or empty.
                if (!string.IsNullOrEmpty(Model.Comments))
                {
                    column.Item().Text(text => { text.Span(Model.Comments ?? "").Style(commentStyle); });
                }
            });
        });
    }

    void ComposeContent(IContainer container)
    {
        // Determine how many items per row we show based on barcode type
        int itemsPerPage = (Model.BarcodeType == 1 || Model.BarcodeType == 2) ? 2 : 1;

        container.Column(col =>
        {
            // Numbering continues across rows from 1 and rises only for real items, never for
            // padding cells.
            int index = 1;
            for (int i = 0; i < Model.Items.Count; i += itemsPerPage)
            {
                col.Item().Row(row =>
                {
                    for (int j = 0; j < itemsPerPage; j++)
                    {
                        // If we've exceeded the items, fill with empty space
                        if (i + j >= Model.Items.Count)
                        {
                            // An empty relative item keeps a lone last barcode at the same width
                            // as the cells in full rows.
                            row.RelativeItem();
                            continue;
                        }
                        var barcodeImage = Model.Items[i + j];

                        float displayWidth = barcodeImage.Width;
                        float displayHeight = barcodeImage.Height;

                        byte[] imageBytes;
                        using (var ms = new MemoryStream())
                        {
                            barcodeImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            imageBytes = ms.ToArray();
                        }

                        // Re-encodes the PNG bytes as JPEG at quality 80 before embedding.
                        var compressedBytes = OptimizeImage(imageBytes, 80);
                        
                        row.RelativeItem().Column(innerCol =>
                        {
                            innerCol.Item().Text($"{index}.").FontSize(14);

                            var imageContainer = innerCol.Item().AlignCenter();
                            switch (Model.BarcodeType)
                            {
                                case 1:
                                case 2:
                                case 3:
                                    // Keep the actual PNG dimension:
                                    imageContainer.Width(displayWidth).Height(displayHeight).Image(compressedBytes);
                                    break;
                                case 0:
                                    // Type 0 fixes only the width at 200. Any other type adds no
                                    // image, so the cell shows just its number.
                                    imageContainer.Width(200).Image(compressedBytes);
                                    break;
                            }
                        });

                        index++;
                    }
                });
            }
        });
    }
    /// <summary>
    /// Decodes any format SkiaSharp recognizes and re-encodes it as JPEG at the given quality; when
    /// no codec matches the data, the input bytes are returned unchanged.
    /// </summary>
    public byte[] OptimizeImage(byte[] imageData, int quality = 75)
    {
        using (var inputStream = new MemoryStream(imageData))
        using (var skInputStream = new SKManagedStream(inputStream))
        using (var codec = SKCodec.Create(skInputStream))
        {
            if (codec == null)
                return imageData; // Invalid format

            using (var bitmap = SKBitmap.Decode(codec))
            using (var outputStream = new MemoryStream())
            {
                bitmap.Encode(outputStream, SKEncodedImageFormat.Jpeg, quality);
                return outputStream.ToArray();
            }
        }
    }
}
