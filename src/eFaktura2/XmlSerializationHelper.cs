using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ZaldeVel.eFaktura2
{
    public static class NameSpaces
    {
        public const string FA = "http://crd.gov.pl/wzor/2023/06/29/12648/";

        // Przestrzeń schematu jako domyślna (bez prefiksu), jak w przykładach MF.
        public static XmlSerializerNamespaces XmlSerializerNamespaces
        {
            get
            {
                var ns = new XmlSerializerNamespaces();
                ns.Add("", FA);
                return ns;
            }
        }
    }

    public static class XmlSerializationHelper
    {
        // XML w UTF-8 z deklaracją, bez BOM. Znaki &, <, > zamienia na encje sam XmlSerializer.
        public static string GetXml<T>(T obiekt, XmlSerializerNamespaces ns)
        {
            var serializer = new XmlSerializer(typeof(T));
            var ustawienia = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (var ms = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(ms, ustawienia))
                {
                    serializer.Serialize(writer, obiekt, ns);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }

    public static class Weryfikacja
    {
        // Schematu XSD MF nie ma w programie: sprawdzana jest poprawność XML, element główny
        // i przestrzeń nazw. Zwraca null dla poprawnego dokumentu, inaczej opis błędu.
        public static string Sprawdz(string xml)
        {
            return SprawdzDokument(xml, NameSpaces.FA);
        }

        internal static string SprawdzDokument(string xml, string przestrzen)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);
                var root = doc.DocumentElement;
                if (root.LocalName != "Faktura" || root.NamespaceURI != przestrzen)
                    return "Element główny dokumentu nie jest elementem Faktura w przestrzeni " + przestrzen;
                foreach (string wymagany in new[] { "Naglowek", "Podmiot1", "Podmiot2", "Fa" })
                {
                    if (root[wymagany, przestrzen] == null)
                        return "Brak wymaganego elementu " + wymagany;
                }
                return null;
            }
            catch (XmlException ex)
            {
                return ex.Message;
            }
        }
    }
}
