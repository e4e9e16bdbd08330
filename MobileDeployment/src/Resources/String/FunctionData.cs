namespace MobileDeployment.Resources.String
{
    /// <summary>
    /// Bytes a GS1 reader sends in place of FNC1: [0] as field separator, [1] as application
    /// identifier mark; both are GS (0x1D).
    /// </summary>
    public static class FunctionData
    {
        public static readonly byte[] SetFunctionData1 = { 0x1D, 0x1D };
    }
}
