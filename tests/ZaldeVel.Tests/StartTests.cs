/*
 * Checks that the database the tests start with has at least one user and exactly one FV document
 * type. It also checks that running BazaFixture.Uruchom a second time leaves the user and
 * document-type row counts unchanged.
 */
using Xunit;

namespace ZaldeVel.Tests
{
    [Collection("Baza")]
    public class StartTests
    {
        [Fact]
        public void SchematMaAdministratoraITypyDokumentowIDrugiStartNicNieDubluje() => Watek.Wykonaj(() =>
        {
            Assert.Equal("localhost", mDanePodstawowe.MySql_Server);
            long uzytkownicy = Convert.ToInt64(BazaFixture.Wartosc("select count(*) from uzytkownik"));
            long typy = Convert.ToInt64(BazaFixture.Wartosc("select count(*) from typdok"));
            Assert.True(uzytkownicy >= 1);
            Assert.True(Convert.ToInt64(BazaFixture.Wartosc("select count(*) from typdok where skrot='FV'")) == 1);

            // The counts taken before this second start must match the counts after it.
            BazaFixture.Uruchom();

            Assert.Equal(uzytkownicy, Convert.ToInt64(BazaFixture.Wartosc("select count(*) from uzytkownik")));
            Assert.Equal(typy, Convert.ToInt64(BazaFixture.Wartosc("select count(*) from typdok")));
        });
    }
}
