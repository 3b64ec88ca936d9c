/*
 * Produces and checks salted hashes. ComputeHash appends salt bytes to the UTF-8 text, hashes the
 * result with the named algorithm, and returns Base64 of the hash followed by the salt. VerifyHash
 * takes the salt back out of such a value and recomputes. Both switches must map names to the same
 * algorithms, because VerifyHash uses the hash length to find where the salt begins.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Solritro.Client.Core;

namespace Solritro.Client.Core.Tools
{
    public class SimpleHash
    {
        public static string ComputeHash(string plainText, string hashAlgorithm, byte[] saltBytes)
        {
            if (saltBytes == null)
            {
                var minSaltSize = 4;
                var maxSaltSize = 8;

                var random = new Random();
                // Random.Next excludes its upper bound, so a generated salt is 4 to 7 bytes long;
                // its contents come from RNGCryptoServiceProvider and contain no zero bytes.
                var saltSize = random.Next(minSaltSize, maxSaltSize);
                saltBytes = new byte[saltSize];

                var rng = new RNGCryptoServiceProvider();
                rng.GetNonZeroBytes(saltBytes);
            }

            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var plainTextWithSaltBytes =
                new byte[plainTextBytes.Length + saltBytes.Length];

            for (var i = 0; i < plainTextBytes.Length; i++)
                plainTextWithSaltBytes[i] = plainTextBytes[i];

            for (var i = 0; i < saltBytes.Length; i++)
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

            HashAlgorithm hash;

            if (hashAlgorithm == null)
                hashAlgorithm = "";

            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hash = new SHA1Managed();
                    break;

                case "SHA256":
                    hash = new SHA256Managed();
                    break;

                case "SHA384":
                    hash = new SHA384Managed();
                    break;

                case "SHA512":
                    hash = new SHA512Managed();
                    break;

                // Null, empty or unrecognized names fall back to MD5; names are matched without
                // regard to case.
                default:
                    hash = new MD5CryptoServiceProvider();
                    break;
            }

            var hashBytes = hash.ComputeHash(plainTextWithSaltBytes);

            var hashWithSaltBytes = new byte[hashBytes.Length +
                                             saltBytes.Length];

            for (var i = 0; i < hashBytes.Length; i++)
                hashWithSaltBytes[i] = hashBytes[i];

            for (var i = 0; i < saltBytes.Length; i++)
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];

            // For example, SHA256 gives 32 hash bytes; with a 5-byte salt that makes 37 bytes,
            // which Base64 encodes as 52 characters.
            var hashValue = Convert.ToBase64String(hashWithSaltBytes);

            return hashValue;
        }

        public static bool VerifyHash(string plainText,
            string hashAlgorithm,
            string hashValue)
        {
            var hashWithSaltBytes = Convert.FromBase64String(hashValue);

            if (hashAlgorithm == null)
                hashAlgorithm = "";

            int hashSizeInBits, hashSizeInBytes;

            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hashSizeInBits = 160;
                    break;

                case "SHA256":
                    hashSizeInBits = 256;
                    break;

                case "SHA384":
                    hashSizeInBits = 384;
                    break;

                case "SHA512":
                    hashSizeInBits = 512;
                    break;

                default:
                    // 128 bits is the MD5 size, matching the fallback in ComputeHash.
                    hashSizeInBits = 128;
                    break;
            }

            hashSizeInBytes = hashSizeInBits/8;

            if (hashWithSaltBytes.Length < hashSizeInBytes)
                return false;

            // For a 37-byte SHA256 value, the last 5 bytes become the salt. A zero-length array is
            // still non-null, so a value with no salt is checked by hashing with no salt rather
            // than with a fresh random one.
            var saltBytes = new byte[hashWithSaltBytes.Length - hashSizeInBytes];

            for (var i = 0; i < saltBytes.Length; i++)
                saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];
            // Passing the recovered salt makes ComputeHash deterministic, so matching text gives
            // exactly the stored Base64 string.
            var expectedHashString = ComputeHash(plainText, hashAlgorithm, saltBytes);

            return (hashValue == expectedHashString);
        }
    }
}
