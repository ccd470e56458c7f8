/*
 * Creates the uzytkownik_log columns and indexes, and during an upgrade fills in the firm id on
 * older rows.
 */
using ZaldeVel.Class;

namespace ZaldeVel
{
    class cUzytkownikLogBaza : cUzytkownikLogPola
    {
        /// <summary>
        /// Matches the six progres.Step calls in StrukturaBazy.
        /// </summary>
        internal const int iloscPol = 6;
        internal static void StrukturaBazy(fProgresBar progres)
        {
            cCreateDB mCreateDB = new cCreateDB();
            mCreateDB.Kolumna("uzytkownik_log", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik_log", Pole_UZYTKOWNIK_ID, cCreateDB.TypZnaku.calkowity, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik_log", Pole_URZADZENIE, cCreateDB.TypZnaku.varchar, 255); progres.Step();
            mCreateDB.Kolumna("uzytkownik_log", Pole_IP, cCreateDB.TypZnaku.varchar, 50); progres.Step();
            mCreateDB.Kolumna("uzytkownik_log", Pole_DATA_LOGOWANIA, cCreateDB.TypZnaku.data, 0); progres.Step();
            mCreateDB.Kolumna("uzytkownik_log", Pole_DATA_WYLOGOWANIA, cCreateDB.TypZnaku.data, 0); progres.Step();
            mCreateDB.Indeks("uzytkownik_log", "ifir", Pole_FIRMA);
            mCreateDB.Indeks("uzytkownik_log", "iuzytkownik_id", Pole_UZYTKOWNIK_ID);
            mCreateDB.Indeks("uzytkownik_log", "iurzadzenie", Pole_URZADZENIE);
        }

        /// <summary>
        /// Runs for any version below 5110, 0 included, unlike the older steps in cUzytkownikBaza.
        /// </summary>
        internal static void Aktualizacja(int aktualnaWersjaBazy)
        {
            if (aktualnaWersjaBazy < 5110)
                Aktualizacja5110();
        }
        /// <summary>
        /// Writes the first firm's id into fir on every log row where fir is null or 0. An
        /// exception from pierwszyRekord is ignored, and nothing is written when czyPoczatek then
        /// reports true.
        /// </summary>
        private static void Aktualizacja5110()
        {
            cFirma firma = new cFirma();
            try
            {
                firma.pierwszyRekord();
            }
            catch
            {
            }
           
            if (!firma.czyPoczatek())
            {
                object[,] pola ={
                    {Pole_FIRMA, firma.id}
                };
                string warunek = Pole_FIRMA + " is null or " + Pole_FIRMA + " = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", pola, warunek);            
                
            }

        }

    }
}
