/*
 * Supplies the JPK-FA version choices, version 4 first and then 3, as a new ArrayList of
 * ListValues. The code "4" or "3" in each entry is what the generating window compares against.
 */
using System.Collections;
using ZaldeVel.Operacje;
using ZaldeVel.Sprzedaz.JPKFA;

namespace ZaldeVel.Operacje.JPK
{
    /// <summary>
    /// zestaw list używany przez formy okien
    /// </summary>
    /// 

    internal static class cListaWersjiJPKFA
    {
        //https://www.podatki.gov.pl/podatki-w-polsce/pliki-jpk/#58
        internal static ArrayList Lista()
        {
            ArrayList ret = new ArrayList();
            ret.Add(new ListValues("JKP-FA (4) od 01-04-2022", "4"));
            ret.Add(new ListValues("JKP-FA (3) do 31-03-2022", "3"));
            return ret;
        }
    }
}
