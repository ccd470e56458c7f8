/*
 * Ties the FA(3) namespace to the FA(2) XML routines: GetXml and Sprawdz hand their work to
 * eFaktura2 and pass NameSpaces.FA or a prefix map built from it.
 */
using System.Xml.Serialization;

namespace ZaldeVel.eFaktura3
{
    public static class NameSpaces
    {
        public const string FA = "http://crd.gov.pl/wzor/2025/06/25/13775/";

        public static XmlSerializerNamespaces XmlSerializerNamespaces
        {
            get
            {
                var ns = new XmlSerializerNamespaces();
                // The empty prefix makes FA the default namespace, so elements carry no prefix; a
                // fresh object is built on every read.
                ns.Add("", FA);
                return ns;
            }
        }
    }

    public static class XmlSerializationHelper
    {
        public static string GetXml<T>(T obiekt, XmlSerializerNamespaces ns)
        {
            return eFaktura2.XmlSerializationHelper.GetXml(obiekt, ns);
        }
    }

    public static class Weryfikacja
    {
        // Jak w FA(2): bez schematu XSD MF sprawdzana jest poprawność XML, element główny i przestrzeń nazw.
        public static string Sprawdz(string xml)
        {
            return eFaktura2.Weryfikacja.SprawdzDokument(xml, NameSpaces.FA);
        }
    }
}
