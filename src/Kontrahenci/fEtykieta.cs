namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Address label for one addressee: the envelope form printing through wEtykietaWPF.
    /// </summary>
    internal partial class fEtykieta : fKoperta
    {
        internal fEtykieta()
        {
            nazwaWydruku = "etykieta";
            Text = "Etykieta";
        }

        protected override wPodgladWPF Wydruk(cWydrukTyp typ)
        {
            var w = new wEtykietaWPF(Dane(), nazwaWydruku);
            w.Drukuj(typ);
            return w;
        }
    }
}
