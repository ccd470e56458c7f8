/*
 * Data contract of 26 string fields, each deserialized under its own field name since no
 * DataMember sets Name. No field is typed: cena, data_od, data_do and the modul_ fields arrive as
 * text and are not converted here.
 */
using System.Runtime.Serialization;

namespace ZaldeVel.Class
{
    [DataContract]
    internal class getLic
    {
        [DataMember] public string klucz;
        [DataMember] public string klucze_moduly;
        [DataMember] public string prog;
        [DataMember] public string abonament;
        [DataMember] public string data_od;
        [DataMember] public string data_do;
        [DataMember] public string klient;
        [DataMember] public string nazwa;
        [DataMember] public string nip;
        [DataMember] public string regon;
        [DataMember] public string id;
        [DataMember] public string baza;
        [DataMember] public string baza_abonament;
        [DataMember] public string serwer;
        [DataMember] public string serwer_aes;
        [DataMember] public string login;
        [DataMember] public string login_aes;
        [DataMember] public string pass;
        [DataMember] public string pass_aes;
        [DataMember] public string cena;
        [DataMember] public string err;
        /// <summary>
        /// The modul_ fields are plain strings like the rest, so any flag test on them is left to
        /// the caller.
        /// </summary>
        [DataMember] public string modul_ksef;
        [DataMember] public string modul_wz;
        [DataMember] public string modul_cmr;
        [DataMember] public string modul_allegro;
        [DataMember] public string modul_archiwum;
    }
}
