// Stands in for MaterialDesignThemes: the colours PaletteHelper puts into the application's brushes.
using System;
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    public class Theme
    {
        internal Color PrimaryLight { get; set; }
        internal Color PrimaryMid { get; set; }
        internal Color PrimaryMidForeground { get; set; }
        internal Color Background { get; set; }
        internal Color Paper { get; set; }
        /// <summary>Text colour on Background and Paper.</summary>
        internal Color Foreground { get; set; }

        public void SetDarkTheme()
        {
            Background = Color.FromRgb(0x30, 0x30, 0x30);
            Paper = Color.FromRgb(0x42, 0x42, 0x42);
            Foreground = Colors.White;
        }

        public void SetLightTheme()
        {
            Background = Color.FromRgb(0xFA, 0xFA, 0xFA);
            Paper = Colors.White;
            Foreground = Color.FromArgb(0xDD, 0x00, 0x00, 0x00);
        }

        /// <summary>Sets the primary colour and derives its lighter shade and the text colour on it.</summary>
        public void SetPrimaryColor(Color color)
        {
            PrimaryMid = color;
            PrimaryLight = Blend(color, Colors.White, 0.4);
            double luminance = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;
            PrimaryMidForeground = luminance > 0.6 ? Color.FromArgb(0xDD, 0x00, 0x00, 0x00) : Colors.White;
        }

        private static Color Blend(Color from, Color to, double amount)
        {
            byte Mix(byte a, byte b) => (byte)Math.Round(a + (b - a) * amount);
            return Color.FromRgb(Mix(from.R, to.R), Mix(from.G, to.G), Mix(from.B, to.B));
        }
    }
}
