namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Barcode item ids of the WMDS agent page (005 WMDS_*).
    /// </summary>
    public enum WmdsSkeleton
    {
        SvpAgentBroadcastTcpPort = 0x10200001,      // WMDS_BROADCAST_SERVERPORT
        SvpAgentDeploymentIpAddress = 0x10200002,   // WMDS_DEPLOYMENT_SERVERIP
        SvpAgentDeploymentTcpPort = 0x10200003      // WMDS_DEPLOYMENT_SERVERPORT
    }
}
