using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace ZaldeVel
{
    class LangSettings
    {
        internal LangSettings(string fileName)
        {
            try
            {
                if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/jezyki/"))
                    Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/jezyki/");
                // An empty language name falls back to the file pl.xml and the language pl;
                // setting FileName loads the items at once.
                FileName = mDanePodstawowe.SciezkaDoPlikow() + "/jezyki\\" + (fileName == "" ? "pl" : fileName) + ".xml";
                jezyk = fileName == "" ? "pl" : fileName;
            }
            catch
            {
                jezyk = "";
            }
        }

        /// <summary>
        /// Checks if the specified key exists in the items collection.
        /// </summary>
        /// <param name="nazwa">The key to check.</param>
        /// <returns>The value associated with the key if it exists, otherwise an empty string.</returns>
        public string CzyJest(string nazwa)
        {
            string sTmp = null;
            try
            {
                // A missing key, or one stored with a null value, throws here and yields an empty
                // string.
                sTmp = Items[nazwa].ToString();
            }
            catch
            {
                sTmp = "";
            }
            return sTmp;
        }

        /// <summary>
        /// Saves the specified name-value pair to the items collection.
        /// </summary>
        /// <param name="nazwa">The name to save.</param>
        /// <param name="opis">The value to save.</param>
        public void Zapisz(string nazwa, object opis)
        {
            Items[nazwa] = opis;
        }

        /// <summary>
        /// Checks if the specified key exists in the items collection and returns an integer value.
        /// </summary>
        /// <param name="nazwa">The key to check.</param>
        /// <returns>The integer value associated with the key if it exists, otherwise 0.</returns>
        public int CzyJesti(string nazwa)
        {
            int bTmp = 0;
            try
            {
                // Non numeric or missing values give 0, so a stored 0 cannot be told apart from a
                // missing key.
                bTmp = Convert.ToInt32(Items[nazwa].ToString());
            }
            catch
            {
                bTmp = 0;
            }

            return bTmp;
        }

        /// <summary>
        /// Checks if the specified key exists in the items collection and returns a boolean value.
        /// </summary>
        /// <param name="nazwa">The key to check.</param>
        /// <returns>The boolean value associated with the key if it exists, otherwise false.</returns>
        public bool CzyJestb(string nazwa)
        {
            try
            {
                // Only text parsable as a boolean such as True or false counts; anything else, or
                // a missing key, gives false.
                return Convert.ToBoolean(Items[nazwa].ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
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
        string jezyk;

        /// <summary>
        /// Gets or sets the items collection.
        /// </summary>
        public Hashtable Items
        {
            get { return m_oItems; }
            set { m_oItems = value; }
        }
        Hashtable m_oItems;

        /// <summary>
        /// Loads the file using a text reader.
        /// </summary>
        public void LoadReader()
        {
            Items = new Hashtable();
            XmlTextReader oReader = null;
            string sKey = null;

            try
            {
                oReader = new XmlTextReader(FileName);
                oReader.XmlResolver = null;

                while (oReader.Read())
                {
                    switch (oReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // The root element, named after the language, is skipped; other
                            // elements become keys whose value is the following text node.
                            if (oReader.Name != jezyk)
                            {
                                // Add throws on a repeated element name, which ends reading with
                                // the items read so far.
                                Items.Add(oReader.Name, null);
                                sKey = oReader.Name;
                            }
                            break;

                        case XmlNodeType.Text:
                            Items[sKey] = oReader.Value;
                            break;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                oReader.Close();
                oReader = null;
            }
        }

        /// <summary>
        /// Loads the file using a DOM document.
        /// </summary>
        public void LoadDOM()
        {
            Items = new Hashtable();
            XmlDocument oDocument = new XmlDocument();
            oDocument.XmlResolver = null;
            XmlNode oNode = null;

            try
            {
                oDocument.Load(FileName);

                // Only direct children of the root become items; InnerText joins the text of
                // nested elements.
                oNode = oDocument.DocumentElement.FirstChild;
                while (oNode != null)
                {
                    // A repeated name throws, so later entries are dropped; a missing or broken
                    // file leaves Items empty.
                    Items.Add(oNode.Name, oNode.InnerText);
                    oNode = oNode.NextSibling;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                oDocument = null;
            }
        }

        /// <summary>
        /// Saves the items to the file using a text writer.
        /// </summary>
        public void SaveWriter()
        {
            XmlTextWriter oWriter = null;
            DictionaryEntry oItem = new DictionaryEntry();

            // A null encoding makes the writer use UTF-8.
            oWriter = new XmlTextWriter(m_sFileName, null);
            oWriter.Formatting = Formatting.Indented;

            // The root element is named after jezyk, which LoadReader skips when reading back.
            oWriter.WriteStartElement(jezyk);
            foreach (object obj in Items)
            {
                oItem = (DictionaryEntry)obj;
                // Each item must have a non null value and a key that is a valid XML name,
                // otherwise the write throws.
                oWriter.WriteElementString(oItem.Key.ToString(), oItem.Value.ToString());
            }
            oWriter.WriteEndElement();

            oWriter.Flush();
            oWriter.Close();
        }

        /// <summary>
        /// Saves the items to the file using a DOM document.
        /// </summary>
        public void SaveDOM()
        {
            var oDocument = new XmlDocument();
            XmlElement oRoot = null;
            DictionaryEntry oItem = new DictionaryEntry();
            XmlElement oElement = null;

            // Uses the same layout as SaveWriter: a root named by the language with one child
            // element per item.
            oRoot = (XmlElement)oDocument.CreateElement(jezyk);
            oDocument.AppendChild(oRoot);
            foreach (object obj in Items)
            {
                oItem = (DictionaryEntry)obj;
                oElement = oDocument.CreateElement(oItem.Key.ToString());
                oElement.InnerText = oItem.Value.ToString();
                oRoot.AppendChild(oElement);
            }
            oDocument.Save(m_sFileName);
        }

    }
}
