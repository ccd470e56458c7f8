/*
 * Builds the version choices for the JPK-V7K and JPK-V7M windows. Each Lista call returns a new
 * ArrayList of ListValues, and each entry pairs a label naming the period it covers with the
 * version number as a short code.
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

    internal static class cListaWersjiJPKV7K
    {
        internal static ArrayList Lista()
        {
            ArrayList ret = new ArrayList();
            try
            {
                // Version 2 is added before version 1, so index 0 is always the newest version.
                ret.Add(new ListValues("JKP-V7K (2) od 01-01-2022", "2"));
                ret.Add(new ListValues("JKP-V7K (1) od 01-10-2020 do 31-12-2021", "1"));
            }
            catch
            {

            }
            return ret;
        }
    }
    /// <summary>
    /// zestaw list używany przez formy okien
    /// </summary>
    /// 

    internal static class cListaWersjiJPKV7M
    {
        internal static ArrayList Lista()
        {
            ArrayList ret = new ArrayList();
            try
            {
                ret.Add(new ListValues("JKP-V7M (2) od 01-01-2022", "2"));
                ret.Add(new ListValues("JKP-V7M (1) od 01-10-2020 do 31-12-2021", "1"));
            }
            catch
            {

            }
            return ret;
        }
    }
}
