namespace ZaldeVel.Operacje.EPP
{
    /// <summary>
    /// EDI++ 1.09 export (list entry "9" of cListaWersjiEpp): the same [INFO], document, KONTRAHENCI
    /// and DATYZAKONCZENIA records as cEpp, under the version 1.09.
    /// </summary>
    class cEpp109 : cEpp
    {
        protected override string Wersja => "1.09";
    }
}
