/*
 * Routes fiscal printer operations to one of five printer-specific classes, chosen by the type
 * string in mDanePodstawowe.TypDrukarkiFiskalnej. The constructor creates only the driver that
 * matches that string. Every method then switches on the same string again and forwards the call
 * with its arguments unchanged. The setting must therefore stay the same between construction and
 * later calls; otherwise a method reaches a driver field that was never created. A type that
 * matches no case gets a neutral result: null, an empty string, false, or no action.
 */
namespace ZaldeVel.Sprzedaz
{
    class cWykonajFiskalizacje
    {
        /// <summary>
        /// At most one of these five fields is non-null: the one the constructor creates. None of
        /// them is assigned anywhere else.
        /// </summary>
        cWykonajFiskalizacjeElzab Elzab;
        cWykonajFiskalizacjeThermal Thermal;
        cWykonajFiskalizacjeNovitus Novitus;
        cWykonajFiskalizacjeNovitusNew NovitusNew;
        cWykonajFiskalizacjePosnet Posnet;

        public cWykonajFiskalizacje()
        {
            // Adding a printer type means adding it to this switch and to every method's switch. A
            // type listed here but missing from a method falls to that method's fallback. A type
            // missing here but listed in a method hits a null field.
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                // The case strings are matched exactly and case-sensitively, so "elzab1" matches
                // nothing and leaves every field null.
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    Elzab = new cWykonajFiskalizacjeElzab();
                    break;
                case "termal1":
                    Thermal = new cWykonajFiskalizacjeThermal();
                    break;
                // Both spellings, "poznet1" and "posnet1", select the Posnet driver, here and in
                // every method below.
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    Posnet = new cWykonajFiskalizacjePosnet();
                    break;
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    Novitus = new cWykonajFiskalizacjeNovitus();
                    break;
                // novitus6 and novitus7 share one driver class and differ only in the value passed
                // to its constructor, 1 or 2. The methods below treat the two types alike.
                case "novitus6":
                    NovitusNew = new cWykonajFiskalizacjeNovitusNew(1);
                    break;
                case "novitus7":
                    NovitusNew = new cWykonajFiskalizacjeNovitusNew(2);
                    break;
            }
        }

        /// <summary>
        /// Returns the driver's array as is. An unrecognised type gets null, so callers must check
        /// for null before using the result.
        /// </summary>
        public int[] StawkiVat()
        {
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    return Elzab.StawkiVat();
                case "termal1":
                    return Thermal.StawkiVat();
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    return Posnet.StawkiVat();
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    return Novitus.StawkiVat();
                case "novitus6":
                case "novitus7":
                    return NovitusNew.StawkiVat();
                default:
                    return null;
            }
        }

        /// <summary>
        /// For Elzab and termal1 the result is stored in wynik and returned at the end, while the
        /// other drivers return directly. Both paths give the driver's value. An unknown type gets
        /// an empty string rather than null.
        /// </summary>
        public string Nazwa()
        {
            string wynik = "";

            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    wynik = Elzab.Nazwa();
                    break;
                case "termal1":
                    wynik = Thermal.Nazwa();
                    break;
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    return Posnet.Nazwa();
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    return Novitus.Nazwa();
                case "novitus6":
                case "novitus7":
                    return NovitusNew.Nazwa();
            }
            return wynik;
        }

        /// <summary>
        /// Passes the driver's array straight back; unlike Nazwa, Numer and Wersja, there is no
        /// empty-string fallback.
        /// </summary>
        public string[] NrKasy()
        {
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    return Elzab.NrKasy();
                // For termal1 the result of NrKasy is passed back like for the other printers.
                case "termal1":
                    return Thermal.NrKasy();
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    return Posnet.NrKasy();
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    return Novitus.NrKasy();
                case "novitus6":
                case "novitus7":
                    return NovitusNew.NrKasy();
            }
            // Returns null for an unknown type.
            return null;
        }

        /// <summary>
        /// Follows the same pattern as Nazwa: an empty string when the type matches no case.
        /// </summary>
        public string Numer()
        {
            string wynik = "";

            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    wynik = Elzab.Numer();
                    break;
                case "termal1":
                    wynik = Thermal.Numer();
                    break;
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    return Posnet.Numer();
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    return Novitus.Numer();
                case "novitus6":
                case "novitus7":
                    return NovitusNew.Numer();
            }
            return wynik;
        }

        /// <summary>
        /// Same pattern as Nazwa and Numer, with the same empty-string result for an unrecognised
        /// type.
        /// </summary>
        public string Wersja()
        {
            string wynik = "";

            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    wynik = Elzab.Wersja();
                    break;
                case "termal1":
                    wynik = Thermal.Wersja();
                    break;
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    return Posnet.Wersja();
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    return Novitus.Wersja();
                case "novitus6":
                case "novitus7":
                    return NovitusNew.Wersja();
            }
            return wynik;
        }

        /// <summary>
        /// For an unrecognised type this does nothing and gives the caller no sign that no report
        /// was requested.
        /// </summary>
        public void RaportDzienny()
        {
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    Elzab.RaportDzienny();
                    break;
                case "termal1":
                    Thermal.RaportDzienny();
                    break;
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    Posnet.RaportDzienny();
                    break;
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    Novitus.RaportDzienny();
                    break;
                case "novitus6":
                case "novitus7":
                    NovitusNew.RaportDzienny();
                    break;
            }
        }

        /// <summary>
        /// All seven integers go to the selected driver unchanged. No range check or conversion
        /// happens here.
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    Elzab.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
                    break;
                case "termal1":
                    Thermal.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
                    break;
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    Posnet.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
                    break;
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    Novitus.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
                    break;
                case "novitus6":
                case "novitus7":
                    NovitusNew.RaportOkresowy(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
                    break;
            }
        }

        /// <summary>
        /// False is also what an unrecognised type gets, so a false result does not tell a driver's
        /// answer apart from a missing driver.
        /// </summary>
        public bool Otwarcie()
        {
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    return Elzab.Otwarcie();
                case "termal1":
                    return Thermal.Otwarcie();
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    return Posnet.Otwarcie();
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    return Novitus.Otwarcie();
                case "novitus6":
                case "novitus7":
                    return NovitusNew.Otwarcie();
            }
            return false;
        }

        /// <summary>
        /// Like RaportDzienny, this is a silent no-op when the type matches no case.
        /// </summary>
        public void Zamkniecie()
        {
            switch (mDanePodstawowe.TypDrukarkiFiskalnej)
            {
                case "Elzab1":
                case "Elzab2":
                case "Elzab3":
                case "Elzab4":
                case "Elzab5":
                case "Elzab6":
                case "Elzab7":
                case "Elzab8":
                case "Elzab9":
                case "Elzab10":
                case "Elzab11":
                    Elzab.Zamkniecie();
                    break;
                case "termal1":
                    Thermal.Zamkniecie();
                    break;
                case "poznet1":
                case "posnet1":
                case "posnet2":
                case "posnet3":
                case "posnet4":
                case "posnet5":
                    Posnet.Zamkniecie();
                    break;
                case "novitus1":
                case "novitus2":
                case "novitus3":
                case "novitus4":
                case "novitus5":
                    Novitus.Zamkniecie();
                    break;
                case "novitus6":
                case "novitus7":
                    NovitusNew.Zamkniecie();
                    break;
            }
        }

        /// <summary>
        /// wplata and reszta default to 0 and are forwarded as given. The returned string is the
        /// driver's result, or stays empty when the type matches no case.
        /// </summary>
        public string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            string wynik = "";

                switch (mDanePodstawowe.TypDrukarkiFiskalnej)
                {
                    case "Elzab1":
                    case "Elzab2":
                    case "Elzab3":
                    case "Elzab4":
                    case "Elzab5":
                    case "Elzab6":
                    case "Elzab7":
                    case "Elzab8":
                    case "Elzab9":
                    case "Elzab10":
                    case "Elzab11":
                        wynik = Elzab.Fiskalizuj(idDok, wplata, reszta);
                        break;
                    case "termal1":
                        wynik = Thermal.Fiskalizuj(idDok, wplata, reszta);
                        break;
                    case "poznet1":
                    case "posnet1":
                    case "posnet2":
                    case "posnet3":
                    case "posnet4":
                    case "posnet5":
                        wynik = Posnet.Fiskalizuj(idDok, wplata, reszta);
                        break;
                    case "novitus1":
                    case "novitus2":
                    case "novitus3":
                    case "novitus4":
                    case "novitus5":
                        wynik = Novitus.Fiskalizuj(idDok, wplata, reszta);
                        break;
                    case "novitus6":
                    case "novitus7":
                        wynik = NovitusNew.Fiskalizuj(idDok, wplata, reszta);
                        break;
                }


            return wynik;
        }
    }
}
