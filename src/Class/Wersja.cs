/*
 * Data contract with two internal string members, wersja and opis.
 */
using System.Runtime.Serialization;

namespace ZaldeVel.Class
{
    [DataContract]
    internal class Wersja
    {
        [DataMember] internal string wersja;
        [DataMember] internal string opis;
    }
}
