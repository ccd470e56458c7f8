using Devart.Data.MySql;
using Xunit;
using ZaldeVel.Class;
using ZaldeVel.Properties;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Starts the program's data side once for all database tests, the way MDIGlowna_Load does:
    /// the tests' own MariaDB database (zaldevel_testy, or ZALDEVEL_DB; emptied on each run), the settings of the
    /// "Mój komputer" MySQL mode written through Settings and Crypto, cDostep.SerwerMySql,
    /// the schema built by TworzenieBazy, then mDanePodstawowe.start(). The licence check
    /// (cDostep.SprawdzDostep) is not passed: the test sets the edition flag it sets for a
    /// licensed user.
    /// </summary>
    public sealed class BazaFixture
    {
        internal const string Uzytkownik = "zaldevel", Haslo = "zaldevel";
        internal static readonly string Baza = Environment.GetEnvironmentVariable("ZALDEVEL_DB") ?? "zaldevel_testy";

        public BazaFixture() => Watek.Wykonaj(Przygotuj);

        static void Przygotuj()
        {
            using (var polaczenie = new MySqlConnection($"Host=localhost;user id={Uzytkownik};PWD={Haslo};port=3306"))
            {
                polaczenie.Open();
                new MySqlCommand($"DROP DATABASE IF EXISTS {Baza}; CREATE DATABASE {Baza} CHARACTER SET utf8mb4", polaczenie).ExecuteNonQuery();
            }

            var ustawienia = new Settings();
            ustawienia.Zapisz("MySql", 1);
            ustawienia.Zapisz("Server", Crypto.EncryptStringAES("Mój komputer", Resources.server_aes));
            ustawienia.Zapisz("User", Crypto.EncryptStringAES(Uzytkownik, Resources.user_aes));
            ustawienia.Zapisz("Pass", Crypto.EncryptStringAES(Haslo, Resources.pass_aes));
            ustawienia.Zapisz("dbName", Crypto.EncryptStringAES(Baza, Resources.name_aes));
            ustawienia.Zapisz("Port", "3306");
            ustawienia.SaveWriter();

            Uruchom();
        }

        /// <summary>
        /// The start's own steps from MDIGlowna_Load up to start(), on the settings file.
        /// </summary>
        internal static void Uruchom()
        {
            mDanePodstawowe.oSettings = new Settings();
            mDanePodstawowe.MySql = Convert.ToInt32(mDanePodstawowe.oSettings.Items["MySql"].ToString());
            cDostep.SerwerMySql();
            mDanePodstawowe.PRO = 1;
            if (mDanePodstawowe.mDB.OpenDB(0) == 0)
                new TworzenieBazy().SprawdzBazeNowa(true);
            else
                mDanePodstawowe.mParametry = new cParametry();
            mDanePodstawowe.start();
        }

        internal static object Wartosc(string sql)
        {
            using (var polaczenie = new MySqlConnection($"Host=localhost;user id={Uzytkownik};PWD={Haslo};database={Baza};port=3306"))
            {
                polaczenie.Open();
                return new MySqlCommand(sql, polaczenie).ExecuteScalar();
            }
        }
    }

    [CollectionDefinition("Baza")]
    public sealed class BazaKolekcja : ICollectionFixture<BazaFixture> { }
}
