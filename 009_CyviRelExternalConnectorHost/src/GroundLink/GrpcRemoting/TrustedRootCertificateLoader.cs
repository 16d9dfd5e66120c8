using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Loads Trusted Root Certificates for host and connector security usage.
    /// </summary>
    public class TrustedRootCertificateLoader
    {
        /// <summary>
        /// Get a formatted PEM output of root certificate for TLS validation.
        /// </summary>
        /// <returns></returns>
        public string GetRootCertificatesAsPem(bool includeMetadataComments = false)
        {
            var sb = new StringBuilder();

            // Distinct uses X509Certificate.Equals, which compares issuer and serial number, so a
            // certificate present twice is written once.
            foreach (var cert in GetRootCertificates().Distinct())
            {
                // The "#" lines sit outside the BEGIN/END markers, so only the certificate blocks
                // carry data.
                if (includeMetadataComments)
                {
                    sb.AppendLine("# Issuer: " + cert.Issuer.ToString());
                    sb.AppendLine("# Subject: " + cert.Subject.ToString());
                    // FriendlyName may be empty.
                    sb.AppendLine("# Label: " + cert.FriendlyName.ToString());
                    sb.AppendLine("# Serial: " + cert.SerialNumber.ToString());
                    sb.AppendLine("# SHA1 Fingerprint: " + cert.GetCertHashString().ToString());
                }
                sb.AppendLine(ExportToPem(cert));
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Exports certificate to PEM format.
        /// </summary>
        /// <param name="cert"></param>
        /// <returns></returns>
        public string ExportToPem(X509Certificate cert)
        {
            var sb = new StringBuilder();
            sb.AppendLine("-----BEGIN CERTIFICATE-----");
            // The certificate is exported as DER and then base64-wrapped at 76 characters per
            // line.
            sb.AppendLine(Convert.ToBase64String(cert.Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks));
            sb.AppendLine("-----END CERTIFICATE-----");

            return sb.ToString();
        }

        /// <summary>
        /// Returns Trusted Root Certificates from Windows Root Certificate store.
        /// </summary>
        /// <returns>Enumerable of certificates.</returns>
        public IEnumerable<X509Certificate2> GetRootCertificates()
        {
            // StoreName.Root without a location opens the CurrentUser root store. Because this is
            // an iterator, the store is opened only when enumeration starts.
            var store = new X509Store(StoreName.Root);
            store.Open(OpenFlags.ReadOnly);

            foreach (var c in store.Certificates)
            {
                yield return c;
            }
        }
    }
}
