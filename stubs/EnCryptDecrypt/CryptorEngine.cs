// Stand-in for the EnCryptDecrypt library, written from its callers: TripleDES (ECB, PKCS7) keyed by the appSettings "SecurityKey" (its MD5 hash when useHashing), Base64 text.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace EnCryptDecrypt
{
    public static class CryptorEngine
    {
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] data = Encoding.UTF8.GetBytes(toEncrypt);
            using (TripleDES des = Create(useHashing))
            using (ICryptoTransform t = des.CreateEncryptor())
            {
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string cipherString, bool useHashing)
        {
            byte[] data = Convert.FromBase64String(cipherString);
            using (TripleDES des = Create(useHashing))
            using (ICryptoTransform t = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDES Create(bool useHashing)
        {
            string key = ConfigurationManager.AppSettings["SecurityKey"];
            if (key == null)
            {
                throw new ConfigurationErrorsException("The appSettings key SecurityKey is missing.");
            }
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                {
                    keyBytes = md5.ComputeHash(keyBytes);
                }
            }
            TripleDES des = TripleDES.Create();
            des.Key = keyBytes;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
