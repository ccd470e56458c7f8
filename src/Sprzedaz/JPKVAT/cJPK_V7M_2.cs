using System;
using System.Collections.Generic;

namespace ZaldeVel.Sprzedaz.JPKVAT
{
    /// <summary>
    /// JPK_V7M (2) / JPK_V7K (2), in force from January 2022. The file has the structure of
    /// version 1; the header names the new schema, a sales row carries WSTO_EE and IED in
    /// place of SW and EE, and a purchase row no longer carries MPP.
    /// </summary>
    class cJPK_V7M_2 : cJPK_V7M
    {
        protected override string WzorM => "http://crd.gov.pl/wzor/2021/12/27/11148/";
        protected override string WzorK => "http://crd.gov.pl/wzor/2021/12/27/11149/";
        protected override string DefinicjeTypy => "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2021/06/08/eD/DefinicjeTypy/";
        protected override string Wariant => "2";
        protected override string WersjaSchemy => "1-0E";
        protected override bool MPPWZakupach => false;

        protected override void DodajOznaczeniaSprzedazy(List<string> listaPlik, string[] tPom)
        {
            if (tPom[mDanePodstawowe.jpk_WSTO_EE] == "1")
            {
                listaPlik.Add("<tns:WSTO_EE>1</tns:WSTO_EE>");
            }
            if (tPom[mDanePodstawowe.jpk_IED] == "1")
            {
                listaPlik.Add("<tns:IED>1</tns:IED>");
            }
        }
    }
}
