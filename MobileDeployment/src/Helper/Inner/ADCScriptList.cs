using System.Collections.Generic;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// The key remappings kept in TE\Entity.json.
    /// </summary>
    public class ADCScriptList
    {
        public List<ADCScript> Collect { get; set; }

        public ADCScriptList()
        {
            this.Collect = new List<ADCScript>();
        }
    }
}
