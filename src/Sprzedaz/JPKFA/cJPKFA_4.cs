namespace ZaldeVel.Sprzedaz.JPKFA
{
    /// <summary>
    /// JPK_FA (4), in force from April 2022. The header names the new schema, whose own
    /// identification type puts NIP and PelnaNazwa of Podmiot1 in the tns namespace. The invoice,
    /// row and order elements are those of version 3 (the new OSS/IOSS fields P_14_5 and P_12_XII
    /// do not apply to the documents the program issues).
    /// </summary>
    class cJPKFA_4 : cJPKFA_3
    {
        protected override string Wzor => "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/";
        protected override string Wariant => "4";
        protected override string Identyfikator => "tns";
    }
}
