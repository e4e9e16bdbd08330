namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Transmit power limits of the UHF modules, in dBm as EZConfigPage's power slider shows them
    /// (0 to 30).
    /// </summary>
    public class UHFTable
    {
        private static UHFTable instance;

        private const int MAX_POWER = 30;

        private UHFTable()
        {
        }

        public static UHFTable getInstance()
        {
            if (instance == null)
                instance = new UHFTable();
            return instance;
        }

        public int GetMax(int module, string region)
        {
            return MAX_POWER;
        }

        /// <summary>
        /// A new profile starts at the module's full power.
        /// </summary>
        public int GetDefault(int module, string region)
        {
            return GetMax(module, region);
        }
    }
}
