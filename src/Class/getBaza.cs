/*
 * Data contract of seven string fields, each serialized under its own field name since DataMember
 * sets no Name; nothing is parsed here.
 */
using System.Runtime.Serialization;

namespace ZaldeVel.Class
{
    [DataContract]
    internal class getBaza
    {
        [DataMember] public string chmura;
        [DataMember] public string chmura_abonament;
        [DataMember] public string chmura_serwer;
        [DataMember] public string chmura_login;
        [DataMember] public string chmura_data_od;
        [DataMember] public string chmura_data_do;
        [DataMember] public string err;
    }
}
