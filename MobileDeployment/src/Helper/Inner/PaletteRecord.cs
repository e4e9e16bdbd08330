namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// One theme choice: Display is the swatch colour, Name the shown label and Origin the theme
    /// name stored in Settings.Palette and passed to App.ChangeTheme.
    /// </summary>
    public class PaletteRecord
    {
        public string Display { get; set; }
        public string Name { get; set; }
        public string Origin { get; set; }
    }
}
