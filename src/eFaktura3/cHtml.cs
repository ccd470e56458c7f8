namespace ZaldeVel.eFaktura3
{
    // Podgląd faktury FA(3): ten sam układ co FA(2), z miejscem "numerKsef" na numer KSeF.
    public static class cHtml
    {
        public static string Generuj(string xml)
        {
            return eFaktura2.cHtml.Generuj(xml, true);
        }
    }
}
