// Stand-in for QuestPDF.Infrastructure: the document, container and text style types TallaTia uses.
using System;
using QuestPDF.Elements;

namespace QuestPDF.Infrastructure
{
    public interface IDocument
    {
        DocumentMetadata GetMetadata();
        void Compose(IDocumentContainer container);
    }

    public interface IDocumentContainer
    {
    }

    public interface IContainer
    {
        Element Child { get; set; }
    }

    public class DocumentMetadata
    {
        public static DocumentMetadata Default => new DocumentMetadata();
    }

    public class TextStyle
    {
        internal float Size { get; set; } = 12;
        internal bool Bold { get; set; }
        internal bool IsItalic { get; set; }
        internal string Color { get; set; } = "#000000";
        internal string Background { get; set; }
        internal string Family { get; set; }

        /// <summary>
        /// Unlike QuestPDF, whose Default leaves size and color unset, this Default holds size 12
        /// and black.
        /// </summary>
        public static TextStyle Default => new TextStyle();

        internal TextStyle With(Action<TextStyle> change)
        {
            var copy = (TextStyle)MemberwiseClone();
            change(copy);
            return copy;
        }
    }
}
