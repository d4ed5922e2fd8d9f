/*
 * Compresses and decompresses data with GZip, and checks once whether the platform's compressed
 * stream really works. GetCompressedStream maps the local CompressionMode onto the
 * System.IO.Compression one and wraps the given stream. PerformCompressionCheck round-trips a
 * short UTF-8 string through Device.PlatformServices.GetCompressedStream. It compresses into one
 * memory stream, then decompresses from it into another, and caches the outcome in two static
 * fields so later calls return at once.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xamarin.InsightsCore.States;

namespace Xamarin.InsightsCore {
    internal static class CompressionHandler {
        /// <summary>
        /// Set in the finally block, so every path through the check marks it done, including the
        /// early false and a thrown exception.
        /// </summary>
        private static bool      checkPerformed;
        private static bool      cachedCheckResult;

        public static Stream GetCompressedStream (Stream stream, States.CompressionMode mode) {
            var result = new GZipStream (stream,
                mode == States.CompressionMode.Compress
                    ?
                        System.IO.Compression.CompressionMode.Compress
                    :
                        System.IO.Compression.CompressionMode.Decompress);
            return result;
        }

        private static bool ByteArrayEquals (byte[] arr1, byte[] arr2) {
            if (arr1.Length != arr2.Length)
                return false;

            for (var i = 0; i < arr1.Length && i < arr2.Length; i++)
            {
                if (arr1[i] != arr2[i])
                    return false;
            }

            return true;
        }

        public static bool PerformCompressionCheck () {
            if(checkPerformed)
                return cachedCheckResult;

            try {
                var rawBytes = Encoding.UTF8.GetBytes ("hello world");
                var compressedStream = new MemoryStream();
                var decompressedStream = new MemoryStream();

                var compressStream = Device.PlatformServices.GetCompressedStream (compressedStream,
                    States.CompressionMode.Compress);
                compressStream.Write (rawBytes, 0, rawBytes.Length);
                compressStream.Flush ();

                var compressedBytes = compressedStream.ToArray ();

                // Output identical to the input means nothing was compressed, so the check fails
                // without trying to decompress.
                if (ByteArrayEquals(rawBytes, compressedBytes)) {
                    cachedCheckResult = false;
                    return cachedCheckResult;
                }

                // Rewinds to the start so the decompressor reads the compressed bytes from the
                // beginning rather than from the end left by the write.
                compressedStream.Seek (0, SeekOrigin.Begin);

                var decompressStream = Device.PlatformServices.GetCompressedStream (compressedStream,
                    States.CompressionMode.Decompress);
				decompressStream.CopyTo(decompressedStream);

                var decompressedBytes = decompressedStream.ToArray ();

                // Passes only if the round trip gives back the same 11 bytes that were written.
                cachedCheckResult = ByteArrayEquals(rawBytes, decompressedBytes);

                return cachedCheckResult;
            } catch (Exception) {
                cachedCheckResult = false;
                return cachedCheckResult;
            } finally {
                checkPerformed = true;
            }
        }
    }
}
