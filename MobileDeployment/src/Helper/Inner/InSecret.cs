namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Settings for one deployment; every property is mutable and unvalidated, so paths may be
    /// null.
    /// </summary>
    public class InSecret
    {
        public enum Classify
        {
            TalvaVel,
            DensoWave
        }

        /// <summary>
        /// Defaults to TalvaVel, the first enum member, when never assigned.
        /// </summary>
        public Classify Manufacturer { get; set; }
        public string ProjectPath { get; set; }
        public string ClientPath { get; set; }
        public string AppSettingPath { get; set; }
        public bool ForceUpdate { get; set; }
    }
}
