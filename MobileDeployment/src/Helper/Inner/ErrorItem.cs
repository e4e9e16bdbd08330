/*
 * Pairs a file with a failure reason; ToString shows only the file.
 */
namespace MobileDeployment.Helper.Inner
{
    public class ErrorItem
    {
        public string File { get; set; }
        public string Reason { get; set; }

        public override string ToString()
        {
            return File;
        }
    }
}
