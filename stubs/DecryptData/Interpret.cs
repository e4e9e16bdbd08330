// Stand-in for DecryptData.Interpret: the key file is the code hiding its own keys, so nothing is decoded and
// GetContent gives an empty text, which GaldeVik reports as "Unable to decipher file".
namespace DecryptData
{
    public static class Interpret
    {
        public static string GetContent(string text, string key)
        {
            return string.Empty;
        }
    }
}
