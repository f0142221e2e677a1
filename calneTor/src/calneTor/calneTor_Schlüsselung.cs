/*
 * Encrypts a string to Base64 text with TripleDES and decrypts it back. The key comes from the MD5
 * digest of a fixed string. Both methods must derive the same key and use the same mode and
 * padding. A change to one therefore has to be mirrored in the other, or existing ciphertexts stop
 * decrypting.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace calneTor
{
    public class calneTor_Schlüsselung
    {
        public string verschlüsseln(string Text)
        {
            byte[] results = null;

            try
            {
                bool useHashing = true;
                byte[] keyArray;
                // A null Text makes GetBytes throw ArgumentNullException.
                byte[] textToUseArray = UTF8Encoding.UTF8.GetBytes(Text);
                string key = "ENCRYPTION_KEY_PLACEHOLDER";

                if (useHashing)
                {
                    MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                    // The MD5 digest is 16 bytes, which TripleDES accepts as a two-part key
                    // whatever the length of the source string.
                    keyArray = hashMD5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                    hashMD5.Clear();
                }
                else
                {
                    // Raw key bytes must total 16 or 24, or assigning Key throws.
                    keyArray = UTF8Encoding.UTF8.GetBytes(key);
                }

                TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();
                m_des.Key = keyArray;
                m_des.Mode = CipherMode.ECB;
                // PKCS7 pads to the 8-byte block size. For example, 5 input bytes become 8 and 8
                // become 16, so 8 bytes encode as 12 Base64 characters.
                m_des.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = m_des.CreateEncryptor();
                results = cTransform.TransformFinalBlock(textToUseArray, 0, textToUseArray.Length);
                m_des.Clear();
            }
            catch (System.Exception)
            {
                throw;
            }
            return Convert.ToBase64String(results, 0, results.Length);
        }

        public string entschlüsseln(string CodierterText)
        {
            byte[] results = null;
           
            bool useHashing = true;
            byte[] keyArray;
            // Text that is not Base64 throws FormatException here, before any key work.
            byte[] textToUseArray = Convert.FromBase64String(CodierterText);
            string key = "ENCRYPTION_KEY_PLACEHOLDER";

            if (useHashing)
            {
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                keyArray = hashMD5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                hashMD5.Clear();
            }
            else 
                keyArray = UTF8Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider m_des = new TripleDESCryptoServiceProvider();
            m_des.Key = keyArray;
            m_des.Mode = CipherMode.ECB;
            m_des.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = m_des.CreateDecryptor();
            try
            {
                // A length that is not a multiple of 8 throws. A wrong key or altered ciphertext
                // usually fails the padding check with CryptographicException.
                results = cTransform.TransformFinalBlock(textToUseArray, 0, textToUseArray.Length);
                m_des.Clear();
            }
            catch (System.Exception)
            {
                throw;
            }
            // Decodes as UTF-8 to match the encoding used by verschlüsseln.
            return UTF8Encoding.UTF8.GetString(results, 0, results.Length);
        }
    }
}
