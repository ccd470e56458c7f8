/*
 * Encrypts a string with AES under a key derived from a secret and a constant salt, and writes a
 * fresh random IV into the output. The stored layout is a 4-byte IV length, then the IV, then the
 * cipher text, all as Base64; decryption reads the same header back before decrypting the rest.
 * AES_Decrypt wraps decryption with a fixed secret and turns any failure into "".
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZaldeVel
{
    /// <summary>
    /// Encryption of single setting values with a shared secret: AES with a key derived from the
    /// secret (Rfc2898DeriveBytes, fixed salt) and a random IV stored in front of the cipher text.
    /// The result is Base64 text.
    /// </summary>
    internal static class Crypto
    {
        /// <summary>
        /// Part of the key derivation; changing it makes every value already stored unreadable.
        /// </summary>
        static readonly byte[] sol = Encoding.ASCII.GetBytes("ZaldeVel.ustawienia.7");

        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            if (plainText == null) throw new ArgumentNullException(nameof(plainText));
            if (string.IsNullOrEmpty(sharedSecret)) throw new ArgumentNullException(nameof(sharedSecret));

            using (var klucz = new Rfc2898DeriveBytes(sharedSecret, sol))
            using (Aes aes = Aes.Create())
            {
                // Aes.Create defaults to a 256-bit key, so 32 derived bytes are taken.
                aes.Key = klucz.GetBytes(aes.KeySize / 8);
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    // The length is written in the machine's byte order, so a 16-byte IV gives a
                    // 20-byte header before the cipher text.
                    ms.Write(BitConverter.GetBytes(aes.IV.Length), 0, sizeof(int));
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    // The streams must be disposed before ToArray so the final padded block is
                    // flushed. ToArray still works after CryptoStream closes the MemoryStream.
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    using (var sw = new StreamWriter(cs))
                        sw.Write(plainText);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            if (string.IsNullOrEmpty(cipherText)) throw new ArgumentNullException(nameof(cipherText));
            if (string.IsNullOrEmpty(sharedSecret)) throw new ArgumentNullException(nameof(sharedSecret));

            using (var klucz = new Rfc2898DeriveBytes(sharedSecret, sol))
            using (var ms = new MemoryStream(Convert.FromBase64String(cipherText)))
            using (Aes aes = Aes.Create())
            {
                aes.Key = klucz.GetBytes(aes.KeySize / 8);
                // Consumes the header, leaving the stream at the first cipher byte for the
                // decryptor.
                aes.IV = CzytajTablice(ms);
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs))
                    return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads a 4-byte length and then that many bytes; a short read at either step throws.
        /// </summary>
        static byte[] CzytajTablice(Stream s)
        {
            byte[] dlugosc = new byte[sizeof(int)];
            if (s.Read(dlugosc, 0, dlugosc.Length) != dlugosc.Length)
                throw new CryptographicException("Niepoprawny format zaszyfrowanego tekstu.");
            byte[] bufor = new byte[BitConverter.ToInt32(dlugosc, 0)];
            if (s.Read(bufor, 0, bufor.Length) != bufor.Length)
                throw new CryptographicException("Niepoprawny format zaszyfrowanego tekstu.");
            return bufor;
        }
    }

    /// <summary>
    /// Reads values of the firm record written in the earlier encrypted form (before EncryptSSL).
    /// Gives "" when the text cannot be decrypted.
    /// </summary>
    internal static class AES_Decrypt
    {
        const string sekret = "ZaldeVel.firma";

        public static string Decrypt(string cipherText)
        {
            try
            {
                // A wrong secret or damaged input shows up here as a padding, Base64 or argument
                // exception, and each of these becomes "" below.
                return Crypto.DecryptStringAES(cipherText, sekret);
            }
            catch
            {
                return "";
            }
        }
    }
}
