/*
 * Holds one independent on/off flag per tag encoding name. A new instance has every flag false,
 * and nothing ties the flags together, so any combination can be set, including none.
 */
namespace MobileDeployment.Helper.Include
{
    public class RFIDEncodingScheme
    {
        /// <summary>
        /// Each property is a plain auto-property with no validation or change notification, so
        /// setting it only stores the value.
        /// </summary>
        public bool SGTIN96 { get; set; }

        public bool SGTIN198 { get; set; } 

        public bool SSCC96 { get; set; }

        public bool SGLN96 { get; set; }

        public bool SGLN195 { get; set; } 

        public bool GRAI96 { get; set; }

        public bool GRAI170 { get; set; }

        public bool GIAI96 { get; set; }

        public bool GIAI202 { get; set; }

        public bool GSRN96 { get; set; } 

        public bool GDTI96 { get; set; }

        public bool GDTI113 { get; set; }

        public bool GID96 { get; set; }

        public bool USDoD96 { get; set; } 

        public bool ADI { get; set; }

        public bool GSRNP { get; set; }

        public bool CPI { get; set; }

        public bool CPI96 { get; set; }

        public bool GDTI174 { get; set; }

        public bool SGCN96 { get; set; }
    }
}
