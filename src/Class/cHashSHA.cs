using System.Security.Cryptography;
using System.Text;

namespace ZaldeVel.Class
{
    internal class cHashSHA
    {
        /// <summary>
        /// Skrót SHA-256 tekstu (bajty UTF-8) w Base64, jak skrót faktury w KSeF.
        /// </summary>
        internal static string Digest(string tekst)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return System.Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(tekst)));
            }
        }
    }
}
