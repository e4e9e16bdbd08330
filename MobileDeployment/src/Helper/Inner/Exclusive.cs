/*
 * Plain settable data holder; UsageList stays null until a caller assigns one.
 */
using System.Collections.Generic;

namespace MobileDeployment.Helper.Inner
{
	public class Exclusive
	{
		public string mPackageName { get; set; }
		public bool mProfileEnable { get; set; }
		public bool Exhibit { get; set; }
		public List<string> UsageList { get; set; }
	}
}
