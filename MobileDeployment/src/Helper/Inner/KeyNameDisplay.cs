using System.Collections.Generic;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// The text shown for a key that is mapped to a single key code: punctuation codes show their
    /// symbol, other KEYCODE_ names show the rest of the name ("KEYCODE_F5" shows "F5",
    /// "KEYCODE_PAGE_UP" shows "PAGE UP"). Any other code is shown as it is, and an empty code
    /// shows the key name.
    /// </summary>
    public static class KeyNameDisplay
    {
        private const string Prefix = "KEYCODE_";

        private static readonly Dictionary<string, string> Symbols = new Dictionary<string, string>
        {
            { "PERIOD", "." },
            { "COMMA", "," },
            { "COLON", ":" },
            { "SEMICOLON", ";" },
            { "EXCLAMATION_MARK", "!" },
            { "QUESTION_MARK", "?" },
            { "APOSTROPHE", "'" },
            { "QUOTATION_MARKS", "\"" },
            { "BACKSLASH", "\\" },
            { "PLUS", "+" },
            { "MINUS", "-" },
            { "STAR", "*" },
            { "SLASH", "/" },
            { "EQUALS", "=" },
            { "LESS_THAN", ">" },
            { "GREATER_THAN", "<" },
            { "UNDERLINE", "_" },
            { "POUND", "#" },
            { "AT", "@" },
            { "DOLLAR", "$" },
            { "PERCENT", "%" },
            { "CIRCUMFLEX", "^" },
            { "AMPERSAND", "&" },
            { "VERTICAL_BAR", "|" },
            { "GRAVE", "`" },
            { "TILDE", "~" },
            { "NUMPAD_LEFT_PAREN", "(" },
            { "NUMPAD_RIGHT_PAREN", ")" },
            { "LEFT_BRACKET", "[" },
            { "RIGHT_BRACKET", "]" },
            { "LEFT_BRACES", "{" },
            { "RIGHT_BRACES", "}" },
        };

        public static string GetString(string name, string code)
        {
            if (string.IsNullOrEmpty(code))
                return name;
            if (!code.StartsWith(Prefix))
                return code;
            string key = code.Substring(Prefix.Length);
            if (Symbols.TryGetValue(key, out string symbol))
                return symbol;
            return key.Replace('_', ' ');
        }
    }
}
