/*
 * Encrypts and decrypts strings with Triple DES using one key and IV held in static fields, so
 * text from Encrypt can only be read back with these same arrays. Plain text goes from UTF-8 bytes
 * to cipher bytes to Base64, and Decrypt reverses each step.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace NorroVio
{
    public static class Crypto
    {
        // placeholder key and IV: replace with the real values
        private static byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08,
                                        0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10,
                                        0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
        private static byte[] init = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        public static string Encrypt(string PlainTextString)
        {
            byte[] byteData = new UTF8Encoding().GetBytes(PlainTextString);
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            ICryptoTransform transform = tdes.CreateEncryptor(key, init);
            return Convert.ToBase64String(transform.TransformFinalBlock(byteData, 0, byteData.Length));

        }
        public static string Decrypt(string EncryptedEncodedString)
        {
            // An empty input returns an empty string at once. Encrypt of an empty string yields
            // one padded block as non-empty Base64, not an empty string.
            if ("" == EncryptedEncodedString)
                return "";
            byte[] byteData = Convert.FromBase64String(EncryptedEncodedString);
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            ICryptoTransform transform = tdes.CreateDecryptor(key, init);
            return new UTF8Encoding().GetString(transform.TransformFinalBlock(byteData, 0, byteData.Length));
        }
    }

}
