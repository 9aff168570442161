/*
 * Decompresses a gzip file into another file by streaming it through a fixed-size buffer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using System.IO;
using System.IO.Compression;

using System.Windows.Threading;

namespace Six.Ironruby
{
    public class Compression {
        private const int BUFFER_SIZE = 4096;

        /// <summary>
        /// The destination is created, or truncated if it exists (FileMode.Create). The loop reads
        /// until Read returns 0 and writes only the byte count each read returned, so a short final
        /// chunk is not padded out to 4096 bytes.
        /// </summary>
        public static void UnpackGzip(string source, string dest) {
            using (FileStream inStream = new FileStream(source, FileMode.Open, FileAccess.Read)) {
                using (GZipStream zipStream = new GZipStream(inStream, CompressionMode.Decompress)) {
                    using (FileStream outStream = new FileStream(dest, FileMode.Create, FileAccess.Write)) {
                        byte[] buffer = new byte[BUFFER_SIZE];
                        int size;
                        while ((size = zipStream.Read(buffer, 0, buffer.Length)) != 0) {
                            outStream.Write(buffer, 0, size);
                        }
                    }
                }
            }
        }
    }
}
