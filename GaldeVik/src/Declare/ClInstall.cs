/*
 * Pairs an install file name with a local path; both start null.
 */
namespace GaldeVik.Declare
{
    public class ClInstall
    {
        public string Filename { get; set; }
        public string LocalPath { get; set; }
    }
}
