using ADCtoBarcode;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the WMDS agent page (ADCtoBarcode's WMDS_*).
    /// </summary>
    public enum WmdsSkeleton
    {
        SvpAgentBroadcastTcpPort = (int)ADCUniqueIdentifier.WMDS_BROADCAST_SERVERPORT,
        SvpAgentDeploymentIpAddress = (int)ADCUniqueIdentifier.WMDS_DEPLOYMENT_SERVERIP,
        SvpAgentDeploymentTcpPort = (int)ADCUniqueIdentifier.WMDS_DEPLOYMENT_SERVERPORT
    }
}
