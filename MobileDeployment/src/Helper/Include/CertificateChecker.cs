/*
 * Loads an X.509 certificate from a file and grades it. LoadCertificate picks a path by extension:
 * .pem text is stripped of its markers and line breaks and Base64-decoded, .pfx and .p12 open with
 * a password, and anything else goes straight to the certificate constructor. Every failure is
 * logged and turns into null. ValidateCertificate takes that result and returns 0 for null, -1
 * outside the validity window, -2 when the chain does not build, and 1 otherwise.
 */
using Serilog;
using System;
using System.Security.Cryptography.X509Certificates;

namespace MobileDeployment.Helper.Include
{
    public class CertificateChecker
    {
        public static X509Certificate2? LoadCertificate(string filePath, string? password = null)
        {
            try
            {
                var ext = System.IO.Path.GetExtension(filePath);

                if (string.Equals(ext, ".pem", StringComparison.OrdinalIgnoreCase))
                {
                    var pem = System.IO.File.ReadAllText(filePath);
                    // The inner catch keeps PEM errors, including the FormatException from
                    // ConvertPemToDer, at the same logged null result as the outer handler.
                    try
                    {
                        var der = ConvertPemToDer(pem);
                        return new X509Certificate2(der);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Unable to load credentials: {ex.Message}");
                        return null;
                    }
                }

                if (string.Equals(ext, ".pfx", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(ext, ".p12", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing password becomes an empty string, so these containers always use
                    // the password overload.
                    return new X509Certificate2(filePath, password ?? string.Empty);
                }

                return new X509Certificate2(filePath);
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to load credentials: {ex.Message}");
                return null;
            }
        }
        private static byte[] ConvertPemToDer(string pemContent)
        {
            // Both markers must appear somewhere, and Replace removes every occurrence, so any
            // other text left in the file stays in the Base64 string and makes decoding throw.
            if (!pemContent.Contains("-----BEGIN CERTIFICATE-----") ||
                !pemContent.Contains("-----END CERTIFICATE-----"))
                throw new FormatException("Invalid PEM certificate file");

            var base64Content = pemContent.Replace("-----BEGIN CERTIFICATE-----", "")
                                          .Replace("-----END CERTIFICATE-----", "")
                                          .Replace("\r", "")
                                          .Replace("\n", "")
                                          .Trim();

            return Convert.FromBase64String(base64Content);
        }

        public static int ValidateCertificate(X509Certificate2? cert)
        {
            // Null check
            if (cert == null) return 0;

            // Date validity check
            if (DateTime.Now < cert.NotBefore || DateTime.Now > cert.NotAfter)
                return -1;

            using (var chain = new X509Chain())
            {
                // Revocation is checked online for each certificate except the root, so the chain
                // result can depend on reaching revocation sources over the network.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
                bool isValid = chain.Build(cert);

                if (!isValid)
                {
                    // Log the specific status codes
                    foreach (var status in chain.ChainStatus)
                    {
                        Log.Error($" - Status code: {status.Status}, illustrate: {status.StatusInformation}");
                    }

                    return -2;
                }

                return 1;
            }
        }
    }
}
