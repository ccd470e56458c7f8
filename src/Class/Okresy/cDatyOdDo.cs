/*
 * Plain value pair holding a start DateTime and an end DateTime, both set together by the
 * constructor.
 */
using System;

namespace ZaldeVel.Class.Okresy
{
    struct cDatyOdDo
    {
        public DateTime dataOd;
        public DateTime dataDo;

        public cDatyOdDo(DateTime dataOd, DateTime dataDo)
        {
            this.dataOd = dataOd;
            this.dataDo = dataDo;
        }
    }
}
