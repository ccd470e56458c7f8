using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace ZaldeVel
{
    /// <summary>
    /// Local settings of the program: an XML file beside the program's files, named after the
    /// running executable plus ".cfg" (a root with one child element per key). Values of a given
    /// user are kept under the key with "_" and the user id appended; user 0 uses the plain key.
    /// </summary>
    class Settings
    {
        const string korzen = "ustawienia";

        internal Settings()
        {
            FileName = mDanePodstawowe.SciezkaDoPlikow() + "/" + AppDomain.CurrentDomain.FriendlyName + ".cfg";
        }

        static string Klucz(string nazwa, int Uzytkownik) => Uzytkownik == 0 ? nazwa : nazwa + "_" + Uzytkownik;

        /// <summary>
        /// Returns the stored text for a name and user, or "" when there is none.
        /// </summary>
        public string CzyJest(string nazwa, int Uzytkownik = 0)
        {
            try
            {
                return Items[Klucz(nazwa, Uzytkownik)].ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Missing or non-numeric values both yield 0.
        /// </summary>
        public int CzyJestCalkowita(string nazwa, int Uzytkownik = 0)
        {
            try
            {
                return Convert.ToInt32(CzyJest(nazwa, Uzytkownik));
            }
            catch
            {
                return 0;
            }
        }

        public double CzyJestDzisietna(string nazwa, int Uzytkownik = 0)
        {
            try
            {
                return Convert.ToDouble(CzyJest(nazwa, Uzytkownik));
            }
            catch
            {
                return 0;
            }
        }

        public bool CzyJestLogiczna(string nazwa, int Uzytkownik = 0)
        {
            try
            {
                return Convert.ToBoolean(CzyJest(nazwa, Uzytkownik));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the value in memory; SaveWriter writes the file.
        /// </summary>
        public void Zapisz(string nazwa, object opis, int Uzytkownik = 0)
        {
            Items[Klucz(nazwa, Uzytkownik)] = Convert.ToString(opis);
        }

        public string FileName
        {
            get { return m_sFileName; }
            set
            {
                m_sFileName = value;
                LoadDOM();
            }
        }
        string m_sFileName;

        public Hashtable Items { get; set; } = new Hashtable();

        /// <summary>
        /// Reads the direct children of the root; a missing or broken file leaves Items empty.
        /// </summary>
        public void LoadDOM()
        {
            Items = new Hashtable();
            try
            {
                XmlDocument oDocument = new XmlDocument { XmlResolver = null };
                oDocument.Load(FileName);
                for (XmlNode oNode = oDocument.DocumentElement.FirstChild; oNode != null; oNode = oNode.NextSibling)
                {
                    if (oNode.NodeType == XmlNodeType.Element)
                        Items[oNode.Name] = oNode.InnerText;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes all items to the file.
        /// </summary>
        public void SaveWriter()
        {
            XmlTextWriter oWriter = new XmlTextWriter(m_sFileName, null);
            oWriter.Formatting = Formatting.Indented;
            oWriter.WriteStartElement(korzen);
            foreach (DictionaryEntry oItem in Items)
            {
                oWriter.WriteElementString(oItem.Key.ToString(), Convert.ToString(oItem.Value));
            }
            oWriter.WriteEndElement();
            oWriter.Flush();
            oWriter.Close();
        }
    }
}
