// Stand-in for QuestPDF.Fluent: the descriptors and extension methods TallaTia calls, and GeneratePdf,
// which lays the page out (header, content flowing over pages, footer) and writes it with PdfSharpCore.
using System;
using System.Collections.Generic;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using QuestPDF.Elements;
using QuestPDF.Infrastructure;

namespace QuestPDF.Fluent
{
    internal class DocumentContainer : IDocumentContainer
    {
        public readonly List<PageDescriptor> Pages = new List<PageDescriptor>();
    }

    public class PageDescriptor
    {
        internal float MarginValue;
        internal readonly Container HeaderContainer = new Container();
        internal readonly Container ContentContainer = new Container();
        internal readonly Container FooterContainer = new Container();

        public void Margin(float value) => MarginValue = value;
        public IContainer Header() => HeaderContainer;
        public IContainer Content() => ContentContainer;
        public IContainer Footer() => FooterContainer;
    }

    public class RowDescriptor
    {
        internal readonly RowElement Row = new RowElement();

        public IContainer RelativeItem(float size = 1)
        {
            var cell = new Container();
            Row.Items.Add((size, cell));
            return cell;
        }
    }

    public class ColumnDescriptor
    {
        internal readonly ColumnElement Column = new ColumnElement();

        public IContainer Item()
        {
            var item = new Container();
            Column.Items.Add(item);
            return item;
        }
    }

    public class TextSpanDescriptor
    {
        private readonly TextElement element;
        private readonly int index;

        internal TextSpanDescriptor(TextElement element, int index)
        {
            this.element = element;
            this.index = index;
        }

        private TextSpanDescriptor Change(Func<TextStyle, TextStyle> change)
        {
            var span = element.Spans[index];
            element.Spans[index] = (span.Text, change(span.Style));
            return this;
        }

        public TextSpanDescriptor Style(TextStyle style) => Change(_ => style);
        public TextSpanDescriptor FontSize(float value) => Change(s => s.FontSize(value));
    }

    public class TextDescriptor
    {
        internal readonly TextElement Element = new TextElement();

        private TextSpanDescriptor Add(Func<PageContext, string> text)
        {
            Element.Spans.Add((text, TextStyle.Default));
            return new TextSpanDescriptor(Element, Element.Spans.Count - 1);
        }

        public TextSpanDescriptor Span(string text) => Add(_ => text ?? "");
        public TextSpanDescriptor CurrentPageNumber() => Add(c => c.PageNumber.ToString());
        public TextSpanDescriptor TotalPages() => Add(c => c.TotalPages.ToString());
    }

    public static class TextStyleExtensions
    {
        public static TextStyle FontSize(this TextStyle style, float value) => style.With(s => s.Size = value);
        public static TextStyle SemiBold(this TextStyle style) => style.With(s => s.Bold = true);
        public static TextStyle Italic(this TextStyle style) => style.With(s => s.IsItalic = true);
        public static TextStyle FontColor(this TextStyle style, string color) => style.With(s => s.Color = color);
        public static TextStyle BackgroundColor(this TextStyle style, string color) => style.With(s => s.Background = color);
        public static TextStyle FontFamily(this TextStyle style, string family) => style.With(s => s.Family = family);
    }

    public static class ElementExtensions
    {
        private static IContainer Wrap(IContainer container, Element element, Container inner)
        {
            container.Child = element;
            return inner;
        }

        public static void Element(this IContainer container, Action<IContainer> handler)
        {
            var element = new PassThroughElement();
            container.Child = element;
            handler(element.Inner);
        }

        public static IContainer ShowOnce(this IContainer container)
        {
            var element = new ShowOnceElement();
            return Wrap(container, element, element.Inner);
        }

        public static IContainer AlignCenter(this IContainer container)
        {
            var element = new AlignCenterElement();
            return Wrap(container, element, element.Inner);
        }

        // Width and Height in a row constrain one box.
        private static IContainer Size(IContainer container, Action<SizeElement> set)
        {
            if (container is SizeContainer sized && sized.Child == null)
            {
                set(sized.Owner);
                return sized;
            }
            var element = new SizeElement();
            set(element);
            return Wrap(container, element, element.Inner);
        }

        public static IContainer Width(this IContainer container, float value) => Size(container, e => e.FixedWidth = value);

        public static IContainer Height(this IContainer container, float value) => Size(container, e => e.FixedHeight = value);

        public static void Image(this IContainer container, byte[] imageData)
            => container.Child = new ImageElement { Data = imageData };

        public static void Row(this IContainer container, Action<RowDescriptor> handler)
        {
            var descriptor = new RowDescriptor();
            handler(descriptor);
            container.Child = descriptor.Row;
        }

        public static void Column(this IContainer container, Action<ColumnDescriptor> handler)
        {
            var descriptor = new ColumnDescriptor();
            handler(descriptor);
            container.Child = descriptor.Column;
        }

        public static void Text(this IContainer container, Action<TextDescriptor> content)
        {
            var descriptor = new TextDescriptor();
            content(descriptor);
            container.Child = descriptor.Element;
        }

        public static TextSpanDescriptor Text(this IContainer container, string text)
        {
            var descriptor = new TextDescriptor();
            container.Child = descriptor.Element;
            return descriptor.Span(text);
        }
    }

    public static class DocumentExtensions
    {
        public static IDocumentContainer Page(this IDocumentContainer document, Action<PageDescriptor> handler)
        {
            var page = new PageDescriptor();
            handler(page);
            ((DocumentContainer)document).Pages.Add(page);
            return document;
        }

        public static void GeneratePdf(this IDocument document, string filePath)
        {
            var container = new DocumentContainer();
            document.Compose(container);
            Drawing.FontResolver.Install();

            using var pdf = new PdfDocument();

            foreach (var page in container.Pages)
                Render(pdf, page);
            pdf.Save(filePath);
        }

        private static readonly XSize A4 = new XSize(595.4, 842);

        // Content is split between pages at the items of its outermost column; what is not a column stays on one page.
        private static List<List<Container>> Paginate(PageDescriptor page, float width, Func<int, float> available)
        {
            var items = new List<Container>();
            Element root = page.ContentContainer.Child;
            while (root is PassThroughElement pass)
                root = pass.Inner.Child;
            if (root is ColumnElement column)
                items.AddRange(column.Items);
            else
                items.Add(page.ContentContainer);

            var pages = new List<List<Container>> { new List<Container>() };
            float used = 0;
            foreach (var item in items)
            {
                var measure = new PageContext { PageNumber = pages.Count, TotalPages = pages.Count };
                float h = Element.MeasureChild(item, measure, width);
                // An item taller than the space left starts a new page. One taller than a whole
                // page stays alone on its page and is drawn on past the footer's place, where
                // QuestPDF would split such content or report a layout error.
                if (pages[pages.Count - 1].Count > 0 && used + h > available(pages.Count))
                {
                    pages.Add(new List<Container>());
                    used = 0;
                }
                pages[pages.Count - 1].Add(item);
                used += h;
            }
            return pages;
        }

        private static void Render(PdfDocument pdf, PageDescriptor page)
        {
            float margin = page.MarginValue;
            float width = (float)A4.Width - 2 * margin;
            float Header(int number) => Element.MeasureChild(page.HeaderContainer, new PageContext { PageNumber = number }, width);
            float Footer(int number) => Element.MeasureChild(page.FooterContainer, new PageContext { PageNumber = number, TotalPages = number }, width);

            var pages = Paginate(page, width, n => (float)A4.Height - 2 * margin - Header(n) - Footer(n));
            for (int i = 0; i < pages.Count; i++)
            {
                var pdfPage = pdf.AddPage();
                pdfPage.Width = A4.Width;
                pdfPage.Height = A4.Height;
                using var gfx = XGraphics.FromPdfPage(pdfPage);
                var context = new PageContext { PageNumber = i + 1, TotalPages = pages.Count, Graphics = gfx };

                float headerHeight = Element.MeasureChild(page.HeaderContainer, context, width);
                Element.DrawChild(page.HeaderContainer, context, margin, margin, width, headerHeight);

                float y = margin + headerHeight;
                foreach (var item in pages[i])
                {
                    float h = Element.MeasureChild(item, context, width);
                    Element.DrawChild(item, context, margin, y, width, h);
                    y += h;
                }

                float footerHeight = Element.MeasureChild(page.FooterContainer, context, width);
                Element.DrawChild(page.FooterContainer, context, margin, (float)A4.Height - margin - footerHeight, width, footerHeight);
            }
        }
    }
}
