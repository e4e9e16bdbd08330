// Stand-in for QuestPDF's layout elements: a small tree of boxes (wrapper, row, column, image, text) that is measured
// and drawn with PdfSharpCore. A column flows its items over as many pages as they need.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using QuestPDF.Infrastructure;

namespace QuestPDF.Elements
{
    /// <summary>
    /// QuestPDF's elements may split text or columns across pages, but each element here is
    /// measured and drawn whole. Only the items of the outermost content column are spread over
    /// pages.
    /// </summary>
    public class Container : IContainer
    {
        public Element Child { get; set; }
    }

    internal class PageContext
    {
        public int PageNumber;
        public int TotalPages;
        public XGraphics Graphics;
    }

    public abstract class Element
    {
        internal abstract float Measure(PageContext context, float width);
        internal abstract void Draw(PageContext context, float x, float y, float width, float height);
        internal virtual float PreferredWidth(PageContext context, float width) => width;

        internal static float MeasureChild(IContainer container, PageContext context, float width)
            => container?.Child == null ? 0 : container.Child.Measure(context, width);

        internal static void DrawChild(IContainer container, PageContext context, float x, float y, float width, float height)
            => container?.Child?.Draw(context, x, y, width, height);
    }

    internal class PassThroughElement : Element
    {
        public readonly Container Inner = new Container();
        internal override float Measure(PageContext context, float width) => MeasureChild(Inner, context, width);
        internal override float PreferredWidth(PageContext context, float width) => Inner.Child?.PreferredWidth(context, width) ?? 0;
        internal override void Draw(PageContext context, float x, float y, float width, float height)
            => DrawChild(Inner, context, x, y, width, height);
    }

    internal class ShowOnceElement : Element
    {
        public readonly Container Inner = new Container();
        /// <summary>
        /// This hides its content on every page after the first, whereas QuestPDF's ShowOnce shows
        /// it once, on the first page it reaches, whichever page that is.
        /// </summary>
        internal override float Measure(PageContext context, float width)
            => context.PageNumber > 1 ? 0 : MeasureChild(Inner, context, width);
        internal override void Draw(PageContext context, float x, float y, float width, float height)
        {
            if (context.PageNumber == 1)
                DrawChild(Inner, context, x, y, width, height);
        }
    }

    internal class AlignCenterElement : Element
    {
        public readonly Container Inner = new Container();
        internal override float Measure(PageContext context, float width)
            => MeasureChild(Inner, context, Inner.Child == null ? 0 : Inner.Child.PreferredWidth(context, width));
        internal override void Draw(PageContext context, float x, float y, float width, float height)
        {
            float childWidth = Inner.Child == null ? 0 : Inner.Child.PreferredWidth(context, width);
            DrawChild(Inner, context, x + (width - childWidth) / 2, y, childWidth, height);
        }
    }

    internal class SizeContainer : Container
    {
        public SizeElement Owner;
    }

    /// <summary>
    /// QuestPDF keeps a fixed Width or Height and reports a layout error when the content cannot
    /// fit, rather than shrinking it as this stub does.
    /// </summary>
    internal class SizeElement : Element
    {
        public readonly SizeContainer Inner;
        public SizeElement() => Inner = new SizeContainer { Owner = this };
        public float? FixedWidth;
        public float? FixedHeight;
        // A fixed width wider than the space is shrunk to it, and a fixed height shrinks with it.
        private float Scale(float width) => FixedWidth > width ? width / FixedWidth.Value : 1;

        internal override float Measure(PageContext context, float width)
            => FixedHeight * Scale(width) ?? MeasureChild(Inner, context, Math.Min(FixedWidth ?? width, width));
        internal override float PreferredWidth(PageContext context, float width)
            => FixedWidth.HasValue ? Math.Min(FixedWidth.Value, width) : (Inner.Child?.PreferredWidth(context, width) ?? 0);
        internal override void Draw(PageContext context, float x, float y, float width, float height)
            => DrawChild(Inner, context, x, y, Math.Min(FixedWidth ?? width, width), FixedHeight * Scale(width) ?? height);
    }

    internal class RowElement : Element
    {
        public readonly List<(float Size, Container Cell)> Items = new List<(float, Container)>();

        private IEnumerable<(float X, float Width, Container Cell)> Cells(float width)
        {
            float total = 0;
            foreach (var item in Items)
                total += item.Size;
            float x = 0;
            foreach (var item in Items)
            {
                float w = total == 0 ? 0 : width * item.Size / total;
                yield return (x, w, item.Cell);
                x += w;
            }
        }

        internal override float Measure(PageContext context, float width)
        {
            float height = 0;
            foreach (var cell in Cells(width))
                height = Math.Max(height, MeasureChild(cell.Cell, context, cell.Width));
            return height;
        }

        internal override void Draw(PageContext context, float x, float y, float width, float height)
        {
            foreach (var cell in Cells(width))
                DrawChild(cell.Cell, context, x + cell.X, y, cell.Width, height);
        }
    }

    internal class ColumnElement : Element
    {
        public readonly List<Container> Items = new List<Container>();

        internal override float Measure(PageContext context, float width)
        {
            float height = 0;
            foreach (var item in Items)
                height += MeasureChild(item, context, width);
            return height;
        }

        internal override void Draw(PageContext context, float x, float y, float width, float height)
        {
            foreach (var item in Items)
            {
                float h = MeasureChild(item, context, width);
                DrawChild(item, context, x, y, width, h);
                y += h;
            }
        }
    }

    internal class ImageElement : Element
    {
        public byte[] Data;
        private XImage image;

        private XImage Image => image ??= XImage.FromStream(() => new MemoryStream(Data));

        internal override float Measure(PageContext context, float width)
            => width * (float)(Image.PixelHeight / (double)Image.PixelWidth);

        internal override float PreferredWidth(PageContext context, float width) => width;

        internal override void Draw(PageContext context, float x, float y, float width, float height)
        {
            double scale = Math.Min(width / (double)Image.PixelWidth, height / (double)Image.PixelHeight);
            double w = Image.PixelWidth * scale, h = Image.PixelHeight * scale;
            context.Graphics.DrawImage(Image, x + (width - w) / 2, y, w, h);
        }
    }

    internal class TextElement : Element
    {
        public readonly List<(Func<PageContext, string> Text, TextStyle Style)> Spans = new List<(Func<PageContext, string>, TextStyle)>();

        private static XFont Font(TextStyle style)
        {
            // SemiBold maps to PdfSharpCore's bold here, not to QuestPDF's weight of 600.
            var fontStyle = (style.Bold ? XFontStyle.Bold : 0) | (style.IsItalic ? XFontStyle.Italic : 0);
            string family = style.Family ?? Drawing.FontResolverDefault.Name;
            return new XFont(family, style.Size, fontStyle, XPdfFontOptions.UnicodeDefault);
        }

        private List<List<(string Text, TextStyle Style, XFont Font, double Width)>> Lines(PageContext context, float width)
        {
            var measure = context.Graphics ?? Drawing.FontResolverDefault.MeasureGraphics;
            var lines = new List<List<(string, TextStyle, XFont, double)>> { new List<(string, TextStyle, XFont, double)>() };
            double x = 0;
            foreach (var span in Spans)
            {
                var font = Font(span.Style);
                foreach (var word in SplitWords(span.Text(context)))
                {
                    double w = measure.MeasureString(word, font).Width;
                    if (x > 0 && x + w > width && word.Trim().Length > 0)
                    {
                        lines.Add(new List<(string, TextStyle, XFont, double)>());
                        x = 0;
                    }
                    lines[lines.Count - 1].Add((word, span.Style, font, w));
                    x += w;
                }
            }
            return lines;
        }

        private static IEnumerable<string> SplitWords(string text)
        {
            int start = 0;
            for (int i = 0; i < text.Length; i++)
                if (text[i] == ' ')
                {
                    yield return text.Substring(start, i + 1 - start);
                    start = i + 1;
                }
            if (start < text.Length)
                yield return text.Substring(start);
        }

        private static double LineHeight(List<(string Text, TextStyle Style, XFont Font, double Width)> line)
        {
            double h = 0;
            foreach (var run in line)
                h = Math.Max(h, run.Font.GetHeight());
            return h;
        }

        internal override float Measure(PageContext context, float width)
        {
            double height = 0;
            foreach (var line in Lines(context, width))
                height += LineHeight(line);
            return (float)height;
        }

        internal override float PreferredWidth(PageContext context, float width)
        {
            double widest = 0;
            foreach (var line in Lines(context, width))
            {
                double w = 0;
                foreach (var run in line)
                    w += run.Width;
                widest = Math.Max(widest, w);
            }
            return (float)Math.Min(widest, width);
        }

        internal override void Draw(PageContext context, float x, float y, float width, float height)
        {
            double top = y;
            foreach (var line in Lines(context, width))
            {
                double lineHeight = LineHeight(line);
                double left = x;
                foreach (var run in line)
                {
                    if (run.Style.Background != null)
                        context.Graphics.DrawRectangle(new XSolidBrush(XColor.FromArgb(Colors.Parse(run.Style.Background))), left, top, run.Width, lineHeight);
                    context.Graphics.DrawString(run.Text, run.Font, new XSolidBrush(XColor.FromArgb(Colors.Parse(run.Style.Color))),
                        new XRect(left, top, run.Width, lineHeight), XStringFormats.TopLeft);
                    left += run.Width;
                }
                top += lineHeight;
            }
        }
    }

    internal static class Colors
    {
        /// <summary>
        /// QuestPDF also accepts colours with an alpha part, such as eight hex digits. Here any
        /// length but six gives black, and alpha is always forced opaque.
        /// </summary>
        public static int Parse(string hex)
        {
            string digits = (hex ?? "#000000").TrimStart('#');
            int value = Convert.ToInt32(digits.Length == 6 ? digits : "000000", 16);
            return unchecked((int)0xFF000000) | value;
        }
    }
}
