/*
 * Creates the raport_kasowy table's nine columns and its indexes, and migrates older databases.
 * Each Kolumna call is followed by progres.Step, so iloscPol equals that count. Indexes cover typ,
 * data and fir. Aktualizacja runs the 5110 migration only below that version; it assigns unowned
 * rows to the first company that cFirma reads.
 */
using System.Windows.Controls;

namespace ZaldeVel
{
    internal class cRaportKasowyBaza : cRaportKasowyPola
    {
        /// <summary>
        /// Matches the nine Kolumna/Step pairs below.
        /// </summary>
        internal const int iloscPol = 9;

        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB createDB = new cCreateDB();

            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
            progres.Step();
            // Stored as bajt, while cRaportKasowyPola exposes typ as int.
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_TYP, cCreateDB.TypZnaku.bajt, 0);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_DATA, cCreateDB.TypZnaku.data, 0);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_NAZWA, cCreateDB.TypZnaku.varchar, 150);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_SALDO, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_OTWARCIA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_ZAMKNIECIA, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_WPLATY, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();
            createDB.Kolumna("raport_kasowy", cRaportKasowyPola.Pole_WYPLATY, cCreateDB.TypZnaku.waluta, 0);
            progres.Step();

            // indeks
            createDB.Indeks("raport_kasowy", "ityp", cRaportKasowyPola.Pole_TYP);
            // Indexes on date and company, after the typ index above.
            createDB.Indeks("raport_kasowy", "idata", cRaportKasowyPola.Pole_DATA);
            createDB.Indeks("raport_kasowy", "ifir", cRaportKasowyPola.Pole_FIRMA);
        }

        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            // For example, version 5000 runs the migration and 5110 does not.
            if (aktualnaWersjaBazy < 5110)
            {
                Aktualizacja5110();
            }
        }

        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                // A failure here is swallowed; czyPoczatek then decides whether to update.
                firma.pierwszyRekord();
            }
            catch { }

            if (!(firma.czyPoczatek()))
            {
                object[,] dane = new object[,] { { cRaportKasowyPola.Pole_FIRMA, firma.id } };
                // Only rows whose fir is null or 0 change, so repeated runs leave assigned rows
                // alone.
                string wh = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("raport_kasowy", dane, wh);
            }                           
        }
    }
}
