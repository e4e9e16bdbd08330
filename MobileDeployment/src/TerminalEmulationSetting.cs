/*
 * Groups terminal emulation settings: a script name and flag, common and access-control sections,
 * and a list of per-entry settings, each created on construction.
 */
using System.Collections.Generic;

namespace MobileDeployment
{
    public class TerminalEmulationSetting
    {
        public string ScriptName { set; get; }
        public bool UseHWScript { set; get; }

        //Main Setting here
        public TECommon Common = new TECommon();
        public AccessCtrl Protect = new AccessCtrl();

        public List<TE_setting> SETTINGS = new List<TE_setting>();

        public TerminalEmulationSetting()
        {
            ScriptName = string.Empty;
            UseHWScript = false;
        }
    }
}
