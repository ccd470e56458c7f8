/*
 * Adds the columns and the firm index of the "trasy" route table and runs its one data migration,
 * which assigns routes with no firm to the first firm.
 */
namespace ZaldeVel
{
	class cTrasyBaza : cTrasyPola
	{
		/// <summary>
		/// Equals the five progres.Step calls in StrukturaBazy. The index creation has no Step of
		/// its own.
		/// </summary>
		internal const int iloscPol = 5;
		
		internal static void StrukturaBazy(fProgresBar progres)
		{
    		cCreateDB utworzDB = new cCreateDB();

    		utworzDB.Kolumna("trasy", Pole_FIRMA, 
                cCreateDB.TypZnaku.calkowity);
    		
			progres.Step();
			
			utworzDB.Kolumna("trasy", Pole_OPIS, 
                cCreateDB.TypZnaku.varchar, 255);
			
    		progres.Step();
    		
    		utworzDB.Kolumna("trasy", Pole_CEL, 
                cCreateDB.TypZnaku.varchar, 255);
			
    		progres.Step();
    		
    		utworzDB.Kolumna("trasy", Pole_KM, 
                cCreateDB.TypZnaku.waluta);
			
    		progres.Step();
    		
    		utworzDB.Kolumna("trasy", Pole_AKTUALIZACJA , 
                cCreateDB.TypZnaku.czas);

    		progres.Step();

            utworzDB.Indeks("trasy", "ifir",
                Pole_FIRMA);

		}

		internal static void Aktualizacja(int aktualnaWersjaBazy)
		{
			// Any version below 5110 runs this step, including 0.
			if (aktualnaWersjaBazy < 5110) 
			{
                Aktualizacja5110();
			}
		}

        private static void Aktualizacja5110()
        {
            cFirma firmy = new cFirma();
            try
            {
                firmy.pierwszyRekord();
            }
            catch
            {
            }


            // Writes only when czyPoczatek reports false after the attempted move to the first
            // firm; exceptions from that move are ignored.
            if (!firmy.czyPoczatek())
            {
                object[,] doZapisu = { { Pole_FIRMA, firmy.id } };
                const string warunek = "fir is null or fir = 0 ";
                mDanePodstawowe.mDB.ZapiszDoBazy("trasy", doZapisu, warunek);
            }
        }
	}
}
