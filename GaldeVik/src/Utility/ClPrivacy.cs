/*
 * Holds a cipher key string and an IV string, both defaulting to empty.
 */
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace GaldeVik.Utility
{
    class ClPrivacy
    {
        public string ExtraValue1 { get; set; } = string.Empty;
        public string ExtraValue2 { get; set; } = string.Empty;
    }
}
