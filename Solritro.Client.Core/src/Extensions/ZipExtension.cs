/*
 * Compresses a string's UTF-8 bytes with GZip and stores each compressed byte as one char in the
 * range 0–255. UnZip reverses that mapping and then decompresses, so it expects strings built this
 * way.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Solritro.Client.Core.Extensions
{
    public static class ZipExtension
    {
        public static string Zip(this string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);

            using (var source = new MemoryStream())
            {
                using (var zip = new GZipStream(source, CompressionMode.Compress))
                {
                    zip.Write(bytes, 0, bytes.Length);
                    // Closing the GZip stream first flushes its remaining data and footer into
                    // source; MemoryStream.ToArray still works after the stream is closed.
                    zip.Close();
                    bytes = source.ToArray();
                    var stringBuilder = new StringBuilder(bytes.Length);
                    foreach (var c in bytes)
                    {
                        stringBuilder.Append((char) c);
                    }

                    return stringBuilder.ToString();
                }
            }
        }

        public static string UnZip(this string value)
        {
            var bytes = new byte[value.Length];

            var i = 0;
            foreach (var c in value.ToCharArray())
            {
                // The cast keeps the low byte of each char, inverting the (char) cast in Zip.
                bytes[i++] = (byte) c;
            }

            using (var zip = new GZipStream(new MemoryStream(bytes),
                CompressionMode.Decompress))
            using (var result = new MemoryStream())
            {
                zip.CopyTo(result);
                return Encoding.UTF8.GetString(result.ToArray());
            }
        }
    }
}
