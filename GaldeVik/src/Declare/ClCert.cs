/*
 * Carries certificate details (authority name, file name, destination, password and content) as
 * plain strings, all null until set.
 */
namespace GaldeVik.Declare
{
    class ClCert
    {
        public string CaName { get; set; }
        public string Filename { get; set; }
        public string Destination { get; set; }
        public string Password { get; set; }
        public string Content { get; set; }
    }
}
