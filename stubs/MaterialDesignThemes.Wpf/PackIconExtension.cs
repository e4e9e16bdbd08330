// Stands in for MaterialDesignThemes: {materialDesign:PackIcon Kind=…, Size=…} makes a PackIcon.
using System;
using System.Windows.Markup;

namespace MaterialDesignThemes.Wpf
{
    [MarkupExtensionReturnType(typeof(PackIcon))]
    public class PackIconExtension : MarkupExtension
    {
        public PackIconExtension()
        {
        }

        public PackIconExtension(PackIconKind kind)
        {
            Kind = kind;
        }

        [ConstructorArgument("kind")]
        public PackIconKind Kind { get; set; }

        /// <summary>Width and height of the icon; unset keeps the icon's own size.</summary>
        public double? Size { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var icon = new PackIcon { Kind = Kind };
            if (Size.HasValue)
            {
                icon.Width = Size.Value;
                icon.Height = Size.Value;
            }
            return icon;
        }
    }
}
