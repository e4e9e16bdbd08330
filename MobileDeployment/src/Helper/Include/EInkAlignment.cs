using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// For e-Ink label formatting.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EInkAlignment
    {
        /// <summary>
        /// Written to JSON by name, so renaming a member breaks saved files.
        /// </summary>
        TopLeft,
        Center,
    }
}
