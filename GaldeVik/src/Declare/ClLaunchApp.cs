namespace GaldeVik.Declare
{
    public class ClLaunchApp
    {
        public string Name { get; set; }
        public string PackageName { get; set; }
        public string ClassName { get; set; }
        public bool RunOnce { get; set; }
        /// <summary>
        /// Condition to launch a package,see the class, ClLaunchCondition.
        /// </summary>
        public ClLaunchCondition RunCondition { get; set; }

        /// <summary>
        /// RunCondition defaults to Now and RunOnce to false; the name fields start null.
        /// </summary>
        public ClLaunchApp()
        {
            RunCondition = ClLaunchCondition.Now;
        }
    }
}
