/*
 * Loads the tax-office list for version 7 from an XSD embedded under the JPKVAT resource folder
 * and turns it into combo box choices. Each enumeration in the XML Schema namespace supplies a
 * code from its value attribute and a name from its documentation text. The entries, plus a blank
 * one, are sorted with ScoreByNameComparer and copied into a new ArrayList of ListValues.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace  ZaldeVel.Operacje.JPK
{

    /// <summary>
    /// Pobranie list z pliku KodyUrzedowSkarbowych_v7-0E.xsd
    /// </summary>
    /// 
    internal static class cListaUrzedow7
    {
        internal static ArrayList Lista()
        {
            List<Score> tmp = new List<Score>();
            // The empty entry comes before the parsed ones, so the list is never empty, even if
            // the resource cannot be read.
            tmp.Add(new Score("", ""));
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            XDocument document = new XDocument();
            // This name points into the JPKVAT folder, not JPKFA as in the older lists. If it does
            // not match, null is returned and the result holds only the blank entry.
            Stream? input = executingAssembly.GetManifestResourceStream("ZaldeVel.Sprzedaz.JPKVAT.xsd.KodyUrzedowSkarbowych_v7-0E.xsd");

            if (input != null)
            {
                MemoryStream ms = new MemoryStream();
                input.CopyTo(ms);
                document = XDocument.Parse(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
            }
            else
            {
                Console.WriteLine("Nie można znaleźć zasobu.");
            }

            XNamespace ns = XNamespace.Get("http://www.w3.org/2001/XMLSchema");
            var annotation = XName.Get("annotation", "http://www.sitemaps.org/schemas/sitemap/0.9");
            var documentation = XName.Get("documentation", "http://www.sitemaps.org/schemas/sitemap/0.9");
            string value;
            string nm;
            TextInfo ti = CultureInfo.CurrentCulture.TextInfo;
            foreach (var element in document.Descendants(ns + "enumeration"))
            {
                value = element.Attribute("value").Value.ToString();
                nm = "";
                foreach (var sub in element.Elements(ns + "annotation"))
                {
                    // The text of the last documentation element found becomes the name;
                    // enumerations without one get an empty name.
                    foreach (var sub1 in sub.Elements(ns + "documentation"))
                    {
                        nm = sub1.Value.ToString();
                    }
                }
                // ToTitleCase leaves all-caps words unchanged, so the text is lowered first. The
                // office name then comes out capitalized word by word, following the current
                // culture's rules.
                tmp.Add(new Score(ti.ToTitleCase(nm.ToLower()), value));
            }

            tmp.Sort(new ScoreByNameComparer());
            ArrayList ret = new ArrayList();
            foreach (Score s in tmp)
            {
                ret.Add(new ListValues(s.Name, s.Value));
            }
            return ret;
        }
    }
}
