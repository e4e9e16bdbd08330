namespace AdcProductLib
{
    /// <summary>
    /// Static branding lookup: every getter switches on one shared vendor value, so all strings
    /// returned describe the same vendor at any moment.
    /// </summary>
    public class ProductCoreHelper
    {
        public enum Company
        {
            TalvaVel,
            ValderiaWave,
            LANMEMEX,
            Regal,
            CL,
            PELBEVIK,
            Newland,
            QuaveNia_ADC,
            UNION,
            TORRERO,
            XBOW,
            TYPE_RALRARIA,
            Industrial,
            EM,
            LUCAS,
            IxleraChina
        }

        /// <summary>
        /// Never assigned in this class, so it holds the enum default, TalvaVel (value 0), and every
        /// getter returns the TalvaVel strings.
        /// </summary>
        private static Company option;

        public static Company GetOperationType()
        {
            return option;
        }

        public static string GetProjectPath()
        {            
            switch(option)
            {
                case Company.TalvaVel:
                // An undefined enum value cast from an int falls through to TalvaVel here rather
                // than throwing.
                default:
                    return "C:\\TalvaVel\\ADC";
                case Company.ValderiaWave:
                    return "C:\\ValderiaWave\\ADC";
                case Company.LANMEMEX:
                    return "C:\\LANMEMEX\\ADC";
            }
        }

        public static string GetAppSettingPath()
        {
            // Same settings name for every vendor, unlike the other getters.
            return "CL_Settings";
        }

        public static string GetCopyright()
        {
            switch (option)
            {
                case Company.TalvaVel:
                default:
                    return "© 2017-2026 Talvavel. All rights reserved.";
                case Company.ValderiaWave:
                    return "© Supplier of VALDERIA WAVE INCORPORATED.";
                case Company.LANMEMEX:
                    return "© 2020-2024 LANMEMEX All rights reserved.";
            }
        }

        public static string GetURL()
        {
            switch (option)
            {
                case Company.TalvaVel:
                default:
                    return "www.talvavel.example";
                case Company.ValderiaWave:
                    return "www.valderia-wave.example";
                case Company.LANMEMEX:
                    // The LANMEMEX web address does not contain the vendor name; keep it in step
                    // with the matching link below.
                    return "www.mplustech.example";
            }
        }

        public static string GetLink()
        {
            switch (option)
            {
                case Company.TalvaVel:
                default:
                    return "http://www.talvavel.example/";
                case Company.ValderiaWave:
                    return "http://www.valderia-wave.example/en/";
                case Company.LANMEMEX:
                    return "http://www.mplustech.example/";
            }
        }

        public static string GetWMDSRegistry()
        {            
            switch (option)
            {
                case Company.TalvaVel:
                default:
                    return "HKEY_CURRENT_USER\\Software\\TalvaVel\\WMDS";
                case Company.ValderiaWave:
                    return "HKEY_CURRENT_USER\\Software\\ValderiaWave\\WMDS";
                case Company.LANMEMEX:
                    // LANMEMEX stores this key under QWMDS rather than WMDS.
                    return "HKEY_CURRENT_USER\\Software\\LANMEMEX\\QWMDS";
            }
        }

        public static string GetADCRegistry()
        {
            switch (option)
            {
                case Company.TalvaVel:
                default:
                    return "HKEY_CURRENT_USER\\Software\\TalvaVel\\ADC";
                case Company.ValderiaWave:
                    return "HKEY_CURRENT_USER\\Software\\ValderiaWave\\ADC";
                case Company.LANMEMEX:
                    return "HKEY_CURRENT_USER\\Software\\LANMEMEX\\ADC";
            }            
        }

        /// <summary>
        /// Returned with a leading backslash so a caller can append it directly to a base folder
        /// path, e.g. a temp root plus "\TalvaVel_ADC".
        /// </summary>
        public static string GetTemporary()
        {
            switch (option)
            {
                case Company.TalvaVel:
                default:
                    return "\\TalvaVel_ADC";
                case Company.ValderiaWave:
                    return "\\ValderiaWave_ADC";
                case Company.LANMEMEX:
                    return "\\LANMEMEX_ADC";
            }
        }
    }
}
