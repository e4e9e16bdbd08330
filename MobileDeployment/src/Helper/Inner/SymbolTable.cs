using System.Text;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Shows raw prefix, suffix and separator bytes as text: printable characters as they are,
    /// control characters by the names on SymbolWindow's keys, in brackets (e.g. "[CR]").
    /// </summary>
    public class SymbolTable
    {
        private static SymbolTable instance;

        /// <summary>
        /// Key names of the bytes 0x00 to 0x20; 0x7F is DEL.
        /// </summary>
        private readonly string[] ControlNames = { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP" };

        private SymbolTable()
        {
        }

        public static SymbolTable getInstance()
        {
            if (instance == null)
                instance = new SymbolTable();
            return instance;
        }

        public string ConvertToDisplayString(byte[] data)
        {
            if (data == null)
                return string.Empty;

            StringBuilder text = new StringBuilder();
            foreach (byte b in data)
            {
                if (b < ControlNames.Length)
                    text.Append("[" + ControlNames[b] + "]");
                else if (b == 0x7F)
                    text.Append("[DEL]");
                else
                    text.Append((char)b);
            }
            return text.ToString();
        }

        public string ConvertToDisplayString(string data)
        {
            if (data == null)
                return string.Empty;

            return ConvertToDisplayString(Encoding.Default.GetBytes(data));
        }
    }
}
