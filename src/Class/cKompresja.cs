using System;
using System.IO;
using System.IO.Compression;

namespace ZaldeVel.Class
{
    internal class cKompresja
    {
        /// <summary>
        /// Compresses the UTF-8 bytes of the text with GZip and returns them as Base64. On any
        /// failure the input comes back unchanged, so a caller cannot tell from the result alone
        /// whether compression happened.
        /// </summary>
        internal static String Kompresja(String dane)
        {
            try
            {
                // Tworzymy strumień w pamięci do przechowywania skompresowanych danych
                using (MemoryStream compressedStream = new MemoryStream())
                {
                    // Używamy GZipStream do kompresji
                    using (GZipStream gzipStream = new GZipStream(compressedStream, CompressionMode.Compress, true))
                    {
                        // Konwertujemy dane do odpowiednich bajtów w UTF8
                        byte[] dataBytes = System.Text.Encoding.UTF8.GetBytes(dane);
                        gzipStream.Write(dataBytes, 0, dataBytes.Length);
                    }
                    // Zwracamy skompresowane dane w formacie Base64
                    return Convert.ToBase64String(compressedStream.ToArray());
                }

            }
            catch
            {
                return dane;
            }
        }

        /// <summary>
        /// Reverses Kompresja: Base64 to GZip to text. Input that is not valid Base64 or not GZip
        /// data is returned unchanged, so plain uncompressed text passes through.
        /// </summary>
        internal static String DeKompresja(String daneSkompresowane)
        {
            try
            {

                // Tworzymy strumień w pamięci do przechowywania zdekompresowanych danych
                using (MemoryStream decompressedStream = new MemoryStream())
                {
                    // Dekodujemy dane z formatu Base64 do bajtów
                    byte[] compressedDataBytes = Convert.FromBase64String(daneSkompresowane);
                    decompressedStream.Write(compressedDataBytes, 0, compressedDataBytes.Length);
                    // The GZip reader starts from the current position, so the position must go
                    // back to 0 after the write.
                    decompressedStream.Position = 0; // Resetujemy pozycję strumienia

                    // Używamy GZipStream do dekompresji
                    using (GZipStream gzipStream = new GZipStream(decompressedStream, CompressionMode.Decompress))
                    using (StreamReader reader = new StreamReader(gzipStream))
                    {
                        // StreamReader detects a byte-order mark and otherwise reads UTF-8, which
                        // matches the encoding used in Kompresja.
                        return reader.ReadToEnd(); // Zwracamy zdekompresowane dane jako UTF8
                    }
                }
            }
            catch
            {
                return daneSkompresowane;
            }
        }
    }
}
