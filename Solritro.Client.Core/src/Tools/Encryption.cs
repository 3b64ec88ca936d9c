using System;
using System.Security.Cryptography;
using System.Text;

namespace Solritro.Client.Core.Tools
{
    /// <summary>
    /// Encryption class. 
    /// Needs to be initialized by calling InitializeKey method
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// Encription key
        /// </summary>
        static byte[] key;

        /// <summary>
        /// Initialize encryption key
        /// </summary>
        /// <param name="k">key bytes</param>
        public static void InitializeKey(byte[] k)
        {
            key = k;
        }

        /// <summary>
        /// Encrypt string
        /// </summary>
        /// <param name="toEncrypt">string to encrypt</param>
        /// <returns>encrypted string</returns>
        public static string Encrypt(string toEncrypt)
        {
            if (key == null)
                throw new NullReferenceException("Encription key is not initialized");

            bool useHashing = true;

            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            if (toEncrypt.Length == 0)
                return "";

            if (useHashing)
            {
                // hash key with md5
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(key);
                hashmd5.Clear();
                hashmd5 = null;
            }
            else
                // if hashing was not implemented get the byte code of the key
                keyArray = key;

            using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();

                // Return the encrypted data into unreadable string format
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
        }

        /// <summary>
        /// Decrypts encrypted string (encrypted with Encrypt method)
        /// </summary>
        /// <param name="cipherString">encytpted string to decrypt</param>
        /// <returns>decrypted string</returns>
        public static string Decrypt(string cipherString)
        {
            if (key == null)
                throw new NullReferenceException("Encription key is not initialized");

            bool useHashing = true;

            if (cipherString.Length == 0)
                return "";

            byte[] keyArray;
            byte[] toDecryptArray = Convert.FromBase64String(cipherString);

            if (useHashing)
            {
                // hash the key with md5
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(key);
                hashmd5.Clear();
                hashmd5 = null;
            }
            else
                // if hashing was not implemented get the byte code of the key
                keyArray = key;

            using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                tdes.Clear();

                // return decrypted value
                return UTF8Encoding.UTF8.GetString(resultArray);
            }
        }

        public static string TryDecrypt(string cipherString)
        {
            try
            {
                return Decrypt(cipherString);
            }
            catch
            {
                return String.Empty;
            }
        }
    }
}
