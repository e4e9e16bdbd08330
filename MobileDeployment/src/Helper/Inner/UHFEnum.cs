/*
 * Declares UHF filter and encoding enums; encoding schemes start at 44 and rise by one, so GSRN96
 * is 45 and SGCN96 is 63, while None stays 0.
 */
namespace MobileDeployment.Helper.Inner
{
    public enum UHFFilterType
    {
        None,
        IncludePattern,
        ExcludePattern,
        Error
    }

    public enum UHFFilterMethod
    {
        FilterValue,
        Partition1,
        Partition2
    }

    public enum UHFEncodingScheme
    {
        None = 0,
        GDTI96 = 44,
        GSRN96,
        GSRNP,
        USDoD96,
        SGTIN96,
        SSCC96,
        SGLN96,
        GRAI96,
        GIAI96,
        GID96,
        SGTIN198,
        GRAI170,
        GIAI202,
        SGLN195,
        GDTI113,
        ADI,
        CPI96,
        CPI_VER,
        GDTI174,
        SGCN96,
    }
}
