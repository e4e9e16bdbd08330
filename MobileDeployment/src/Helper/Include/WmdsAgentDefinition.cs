/*
 * Holds the agent's server settings; DeploymentServerIP starts empty and both ports start at 0
 * until set.
 */
using System;

namespace MobileDeployment.Helper.Include
{
    public class WmdsAgentDefinition
    {
        public int BroadcastServerPort { get; set; }
        public string DeploymentServerIP { get; set; }
        public int DeploymentServerPort { get; set; }

        public WmdsAgentDefinition()
        {
            this.DeploymentServerIP = String.Empty;
        }
    }
}
