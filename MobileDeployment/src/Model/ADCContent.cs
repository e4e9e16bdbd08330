/*
 * Pairs a list of ADCApp entries with a delay. The constructor sets an empty list and a zero
 * delay, so AppList starts non-null.
 */
using MobileDeployment.Helper.Include;
using System.Collections.Generic;

namespace MobileDeployment.Model
{
    public class AppConfigurationList : List<ADCApp>
    {
    }

    public class ADCContent
    {
        public ADCContent()
        {
            AppList = new AppConfigurationList();
            Delay = 0;
        }

        public AppConfigurationList AppList { get; set; }
        public int Delay { get; set; }
    }
}
