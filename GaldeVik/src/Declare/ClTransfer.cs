namespace GaldeVik.Declare
{
    public class ClTransfer
    {
        //package or pdf file
        public string Filename { get; set; }
        //transfer destination
        [Newtonsoft.Json.JsonProperty("SourcePath")]
        private string SourcePath { get; set; }
        //destination path
        public string DestinationPath { get; set; }
        //WRITER or Internal Storage path(D:\)
        public string LocalPath { get; set; }

        public ClTransfer()
        {
            // SourcePath is private but carries JsonProperty, so Json.NET still writes and reads
            // it; this value is the default.
            SourcePath = "/storage/emulated/0/ADC/File";
        }
    }
}
