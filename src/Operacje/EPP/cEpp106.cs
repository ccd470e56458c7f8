namespace ZaldeVel.Operacje.EPP
{
    /// <summary>
    /// EDI++ 1.06 export (list entry "6" of cListaWersjiEpp): the same [INFO], document, KONTRAHENCI
    /// and DATYZAKONCZENIA records as cEpp, under the version 1.06.
    /// </summary>
    class cEpp106 : cEpp
    {
        protected override string Wersja => "1.06";
    }
}
