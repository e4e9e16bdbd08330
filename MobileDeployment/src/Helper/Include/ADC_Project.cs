namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Transfer status of a certificate file (Global.AddCertificateItemToTransferList).
    /// </summary>
    public static class ADC_Project
    {
        public const int WaitingTransfer = 7001;
    }
}
