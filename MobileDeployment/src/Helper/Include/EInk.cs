/*
 * Describes an e-ink display as JSON-serializable objects: layout elements placed by unit, anchor
 * and coordinates, plus data entries keyed by serial number. EInkDefinition starts with empty
 * lists and schema version 2. On reading, EInkLayoutConverter loads each layout object whole,
 * picks a concrete type from which keys are present, and lets the serializer fill it. EInkPalette
 * maps colour indexes 1 to 4 to frozen brushes with names taken from application resources.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileDeployment.Helper.Include
{
    public class EInkDefinition
    {
        public int schemaVersion { get; set; }

        public List<EInkLayout> Layout { get; set; }

        public List<EInkData> Data { get; set; }

        public EInkDefinition()
        {
            this.Layout = new List<EInkLayout>();
            this.Data = new List<EInkData>();
            this.schemaVersion = 2;
        }
    }

    /// <summary>
    /// The attribute sends reading of this abstract type through EInkLayoutConverter, which picks a
    /// concrete class, since an abstract class cannot be constructed directly.
    /// </summary>
    [JsonConverter(typeof(EInkLayoutConverter))]
    public abstract class EInkLayout
    {
        public EInkUnit Unit { get; set; }

        public EInkAlignment Anchor { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public string Identify { get; set; }
    }

    [JsonConverter(typeof(EInkDataConverter))]
    public abstract class EInkData
    {
        public string SerialNumber { get; set; }
    }


    public class EInkText : EInkLayout
    {
        public int FontSize { get; set; }

        public int FontColor { get; set; }

        public int BackgroundColor { get; set; }

        public EInkText()
        {
            this.Unit = EInkUnit.PX;
            this.Anchor = EInkAlignment.TopLeft;
        }
    }

    public class EInkImage : EInkLayout
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public EInkImage()
        {
            this.Unit = EInkUnit.PX;
            this.Anchor = EInkAlignment.TopLeft;
        }
    }

    public class EInkCustomData : EInkData
    {
        public List<string> ImageSource { get; set; }

        public List<string> BarcodeContent { get; set; }

        public List<string> TextContent { get; set; }

        public EInkCustomData()
        {
            this.ImageSource = new List<string>();
            this.BarcodeContent = new List<string>();
            this.TextContent = new List<string>();
        }
    }
    
    class EInkLayoutConverter : JsonConverter
    {
        /// <summary>
        /// With CanWrite false, Json.NET writes layouts with its default serialization, so
        /// WriteJson is not reached.
        /// </summary>
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => typeof(EInkLayout).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
            => throw new NotSupportedException();

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;

            // Loading the full object first lets the type test look at any key, wherever it sits
            // in the JSON.
            var jo = JObject.Load(reader);

            EInkLayout target;

            // Key lookup is case-sensitive: FontSize means text, SrcWidth means barcode, anything
            // else an image. Example: {"X":5,"FontSize":12} gives an EInkText with X 5, while
            // "fontSize" would fall through to EInkImage.
            if (jo["FontSize"] != null)
                target = new EInkText();
            else if (jo["SrcWidth"] != null)
                target = new EInkBarcode();
            else
                target = new EInkImage();

            // Populate fills the chosen instance from a new reader over the loaded object, so
            // constructor defaults such as Unit and Anchor stay unless the JSON sets them.
            serializer.Populate(jo.CreateReader(), target);
            return target;
        }
    }

    public static class EInkPalette
    {
        /// <summary>
        /// Indexes with no palette entry, such as 0 or 5, fall back to black.
        /// </summary>
        public static System.Windows.Media.Brush BrushOf(int index)
        {
            var c = Colors.FirstOrDefault(c => c.Index == index);
            return c != null ? c.Brush : System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// Freezing makes each shared static brush immutable, which lets WPF use it from any
        /// thread.
        /// </summary>
        private static System.Windows.Media.Brush Freeze(System.Windows.Media.Color color)
        {
            var b = new System.Windows.Media.SolidColorBrush(color);
            b.Freeze();
            return b;
        }

        /// <summary>
        /// Built on first use of EInkPalette, reading names from Application.Current, so it needs a
        /// running WPF application with these string keys; a missing key makes FindResource throw
        /// during type initialization.
        /// </summary>
        public static IReadOnlyList<EInkPaletteColor> Colors { get; } =
            new List<EInkPaletteColor>
            {
            new() { Index = 1, Name = (string)System.Windows.Application.Current.FindResource("STR_Red"),
                    Brush = Freeze(System.Windows.Media.Color.FromRgb(0xFF, 0x00, 0x00)) },
            new() { Index = 2, Name = (string)System.Windows.Application.Current.FindResource("STR_Yellow"),
                    Brush = Freeze(System.Windows.Media.Color.FromRgb(0xFF, 0xD7, 0x00)) },
            new() { Index = 3, Name = (string)System.Windows.Application.Current.FindResource("STR_Black"),
                    Brush = Freeze(System.Windows.Media.Color.FromRgb(0x00, 0x00, 0x00)) },
            new() { Index = 4, Name = (string)System.Windows.Application.Current.FindResource("STR_White"),
                    Brush = Freeze(System.Windows.Media.Color.FromRgb(0xFF, 0xFF, 0xFF)) },
            };
    }
}
