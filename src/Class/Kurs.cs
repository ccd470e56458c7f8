/*
 * Data contract of seven string fields, each serialized under its own field name; numeric-looking
 * values stay text for callers to parse.
 */
using System.Runtime.Serialization;


namespace ZaldeVel.Class
{
    [DataContract]
    internal class Kurs
    {
        [DataMember] public string data_publikacji;
        [DataMember] public string data_notowania;
        [DataMember] public string kod_waluty;
        [DataMember] public string kurs_kupna;
        [DataMember] public string kurs_sprzedazy;
        [DataMember] public string kurs_sredni;
        [DataMember] public string przelicznik;
    }
}
