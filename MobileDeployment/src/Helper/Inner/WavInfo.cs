namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// One sound file of the project: its name, PC path, device path and count; only entries with
    /// Number above 1 are transferred.
    /// </summary>
    public class WavInfo
    {
        public string Name { get; set; }
        public string Local { get; set; }
        public string Remote { get; set; }
        public int Number { get; set; }
    }
}
