// Stands in for MaterialDesignThemes: an icon drawn from a symbol-font glyph chosen by Kind.
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    /// <summary>
    /// The library's PackIcon draws a vector path for each Kind, but this stub draws a text glyph
    /// from the system symbol fonts instead. Its shapes therefore depend on the installed fonts,
    /// and a Kind absent from Glyphs draws nothing.
    /// </summary>
    public class PackIcon : Control
    {
        private static readonly FontFamily SymbolFont = new FontFamily("Segoe UI Symbol, Segoe UI Emoji, Segoe UI");

        private static readonly Dictionary<PackIconKind, string> Glyphs = new Dictionary<PackIconKind, string>
        {
            { PackIconKind.ArrowDown, "\u2193" },
            { PackIconKind.ArrowLeft, "\u2190" },
            { PackIconKind.ArrowLeftBold, "\u2B05" },
            { PackIconKind.ArrowUp, "\u2191" },
            { PackIconKind.BarcodeScan, "\u258D\u258C\u258E\u258D" },
            { PackIconKind.BellRing, "\U0001F514" },
            { PackIconKind.BellRingOutline, "\U0001F514" },
            { PackIconKind.BellSleep, "\U0001F515" },
            { PackIconKind.Check, "\u2713" },
            { PackIconKind.ChevronRightBoxOutline, "\u276F" },
            { PackIconKind.Close, "\u2715" },
            { PackIconKind.Cog, "\u2699" },
            { PackIconKind.ContentSave, "\U0001F4BE" },
            { PackIconKind.Delete, "\U0001F5D1" },
            { PackIconKind.DeleteSweep, "\u2327" },
            { PackIconKind.DotsHorizontal, "\u22EF" },
            { PackIconKind.FileDocument, "\U0001F4C4" },
            { PackIconKind.FileExport, "\U0001F4E4" },
            { PackIconKind.FileImageOutline, "\U0001F5BC" },
            { PackIconKind.FileImport, "\U0001F4E5" },
            { PackIconKind.FolderOpen, "\U0001F4C2" },
            { PackIconKind.FolderZip, "\U0001F5DC" },
            { PackIconKind.FormTextbox, "\u25AD" },
            { PackIconKind.HandPointingLeft, "\u261C" },
            { PackIconKind.InboxAddOutline, "\U0001F4E9" },
            { PackIconKind.Link, "\U0001F517" },
            { PackIconKind.LinkVariantOff, "\U0001F517" },
            { PackIconKind.Menu, "\u2630" },
            { PackIconKind.Numeric, "#" },
            { PackIconKind.Palette, "\U0001F3A8" },
            { PackIconKind.Pencil, "\u270E" },
            { PackIconKind.PlaylistEdit, "\u2261\u270E" },
            { PackIconKind.PlaylistPlus, "\u2261+" },
            { PackIconKind.PlaylistRemove, "\u2261\u2212" },
            { PackIconKind.Plus, "+" },
            { PackIconKind.QrcodeScan, "\u25A6" },
            { PackIconKind.Refresh, "\u21BB" },
            { PackIconKind.Restore, "\u21BA" },
            { PackIconKind.Shield, "\U0001F6E1" },
            { PackIconKind.SortAscending, "A\u2193Z" },
            { PackIconKind.SortDescending, "Z\u2193A" },
            { PackIconKind.TrashCanOutline, "\U0001F5D1" },
            { PackIconKind.Upload, "\u21E7" },
            { PackIconKind.VolumeMinus, "\U0001F509" },
            { PackIconKind.ZipBox, "\U0001F4E6" }
        };

        public static readonly DependencyProperty KindProperty = DependencyProperty.Register(
            nameof(Kind), typeof(PackIconKind), typeof(PackIcon),
            new FrameworkPropertyMetadata(default(PackIconKind), FrameworkPropertyMetadataOptions.AffectsRender));

        static PackIcon()
        {
            ForegroundProperty.OverrideMetadata(typeof(PackIcon),
                new FrameworkPropertyMetadata(SystemColors.ControlTextBrush,
                    FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));
        }

        public PackIconKind Kind
        {
            get => (PackIconKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // This always asks for 16 by 16 whatever the constraint, but a Width or Height set on
            // the icon still wins through the framework's own measure step.
            return new Size(16, 16);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            return arrangeBounds;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            double width = ActualWidth, height = ActualHeight;
            if (width <= 0 || height <= 0 || !Glyphs.TryGetValue(Kind, out string glyph))
                return;

            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, width, height));
            var text = new FormattedText(glyph, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                new Typeface(SymbolFont, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                height, Foreground, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            // Shrinks the glyph until it fits the icon's box.
            double scale = System.Math.Min(1.0, System.Math.Min(width / text.WidthIncludingTrailingWhitespace, height / text.Height));
            text.SetFontSize(height * scale * 0.85);
            drawingContext.DrawText(text, new Point((width - text.WidthIncludingTrailingWhitespace) / 2, (height - text.Height) / 2));

            // LinkVariantOff shares the link glyph, and only this diagonal stroke tells it apart.
            if (Kind == PackIconKind.LinkVariantOff)
                drawingContext.DrawLine(new Pen(Foreground, System.Math.Max(1, height / 12)), new Point(0, 0), new Point(width, height));
        }
    }
}
