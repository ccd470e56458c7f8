/*
 * Supplies fListaDokumentow's partial class with one private static string, nazwaFormy.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fListaDokumentow : Form
    {
        /// <summary>
        /// Static, so every form instance shares this single value.
        /// </summary>
        private static string nazwaFormy = "LD";
    }
}
