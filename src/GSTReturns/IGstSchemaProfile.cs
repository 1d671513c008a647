/*
 * Defines a schema profile as a version, a portal-verified flag and a payload hash function. The
 * local profile falls back to "GST3.2.4" when the version is blank. Its hash is the Base64 text of
 * a SHA-256 digest over the payload's UTF-8 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MelraRia.GSTReturns
{
    public interface IGstSchemaProfile
    {
        string Version { get; }
        bool PortalVerified { get; }
        string CreatePayloadHash(string payloadWithoutHash);
    }

    public sealed class GstLocalSchemaProfile : IGstSchemaProfile
    {
        public GstLocalSchemaProfile(string version, bool portalVerified)
        {
            Version = string.IsNullOrWhiteSpace(version) ? "GST3.2.4" : version;
            PortalVerified = portalVerified;
        }

        public string Version { get; private set; }

        public bool PortalVerified { get; private set; }

        public string CreatePayloadHash(string payloadWithoutHash)
        {
            using (var sha = SHA256.Create())
            {
                // A null payload is hashed as empty text, so it gives the same hash as "".
                var bytes = Encoding.UTF8.GetBytes(payloadWithoutHash ?? string.Empty);
                return Convert.ToBase64String(sha.ComputeHash(bytes));
            }
        }
    }
}
