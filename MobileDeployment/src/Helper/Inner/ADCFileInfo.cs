namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// One row of the project list: a subfolder of the stored path holding a Description.json.
    /// </summary>
    public class ADCFileInfo
    {
        public string PCLocation { get; set; }
        public string ProjectName { get; set; }
        public string LastModified { get; set; }
        public string DeviceName { get; set; }
        public string Android { get; set; }
    }
}
