// Stand-in for QuestPDF.Drawing.FontManager: custom fonts registered by name, resolved when the PDF is written.
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Fonts;

namespace QuestPDF.Drawing
{
    /// <summary>
    /// QuestPDF draws with its own Skia-based engine. Here, registered fonts are kept as bytes
    /// keyed by name and handed to PdfSharpCore through a resolver set in GlobalFontSettings, which
    /// serves every other family from the resolver that was there before.
    /// </summary>
    public static class FontManager
    {
        internal static readonly Dictionary<string, byte[]> Fonts = new Dictionary<string, byte[]>();

        public static void RegisterFontWithCustomName(string fontName, Stream stream)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            lock (Fonts)
                Fonts[fontName] = ms.ToArray();
            FontResolver.Install();
        }
    }

    internal class FontResolver : IFontResolver
    {
        private static readonly object Sync = new object();
        private static IFontResolver fallback;

        public static void Install()
        {
            lock (Sync)
            {
                if (GlobalFontSettings.FontResolver is FontResolver)
                    return;
                fallback = GlobalFontSettings.FontResolver ?? new PdfSharpCore.Utils.FontResolver();
                GlobalFontSettings.FontResolver = new FontResolver();
            }
        }

        public string DefaultFontName => fallback.DefaultFontName;

        public byte[] GetFont(string faceName)
        {
            lock (FontManager.Fonts)
                if (faceName.StartsWith("custom:") && FontManager.Fonts.TryGetValue(faceName.Substring(7), out var data))
                    return data;
            return fallback.GetFont(faceName);
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            lock (FontManager.Fonts)
                if (FontManager.Fonts.ContainsKey(familyName))
                    return new FontResolverInfo("custom:" + familyName, isBold, isItalic);
            return fallback.ResolveTypeface(familyName, isBold, isItalic)
                ?? fallback.ResolveTypeface(fallback.DefaultFontName, isBold, isItalic);
        }
    }
}

namespace QuestPDF.Drawing
{
    internal static class FontResolverDefault
    {
        public static string Name
        {
            get
            {
                FontResolver.Install();
                return GlobalFontSettings.FontResolver.DefaultFontName;
            }
        }

        public static PdfSharpCore.Drawing.XGraphics MeasureGraphics { get; } =
            PdfSharpCore.Drawing.XGraphics.CreateMeasureContext(new PdfSharpCore.Drawing.XSize(595, 842),
                PdfSharpCore.Drawing.XGraphicsUnit.Point, PdfSharpCore.Drawing.XPageDirection.Downwards);
    }
}
