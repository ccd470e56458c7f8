/*
 * These are the data shapes for the GUS REGON service: the session id returned by login, search
 * hits and the full company report. Wynik is a plain class without serialization attributes that
 * carries the values into forms. The DataContract classes reset their fields to empty strings in
 * an OnDeserializing method, because DataContractSerializer does not run constructors or field
 * initializers. As a result, a field missing from the response ends up empty instead of null.
 */
using System.Runtime.Serialization;

namespace ZaldeVel.Regon
{
    /// <summary>
    /// Dane firmy z GUS przepisywane do formularzy.
    /// </summary>
    public class Wynik
    {
        /// <summary>
        /// Every field starts empty, so a form can copy any of them without a null check.
        /// </summary>
        public string Nazwa = "";
        public string UlicaNazwa = "";
        public string NrDomu = "";
        public string NrLokalu = "";
        public string KodPocztowy = "";
        public string Miejscowosc = "";
        public string Nip = "";
        public string Regon = "";
        public string Email = "";
        public string Tel = "";
        public string WWW = "";
    }

    /// <summary>
    /// Odpowiedź na logowanie do serwisu REGON: identyfikator sesji w polu d.
    /// </summary>
    [DataContract]
    public class RegonSID
    {
        [DataMember]
        public string d = "";
    }

    /// <summary>
    /// Jedna pozycja wyniku wyszukiwania (daneSzukaj).
    /// </summary>
    [DataContract]
    public class RegonSzukaj
    {
        [DataMember]
        public string Regon = "";
        [DataMember]
        public string Typ = "";
        [DataMember]
        public string SilosID = "";

        /// <summary>
        /// This runs before the members are read; members present in the response then overwrite
        /// these empty strings.
        /// </summary>
        [OnDeserializing]
        private void Domyslne(StreamingContext c)
        {
            Regon = ""; Typ = ""; SilosID = "";
        }
    }

    /// <summary>
    /// Pełny raport o firmie (DanePobierzPelnyRaport). Brakujące pola są puste.
    /// </summary>
    [DataContract]
    public class RegonWynik
    {
        [DataMember]
        public string Nazwa;
        [DataMember]
        public string UlicaNazwa;
        [DataMember]
        public string NrDomu;
        [DataMember]
        public string NrLokalu;
        [DataMember]
        public string KodPocztowy;
        [DataMember]
        public string Miejscowosc;
        [DataMember]
        public string Nip;
        [DataMember]
        public string Regon;
        [DataMember]
        public string email;
        [DataMember]
        public string tel;
        [DataMember]
        public string www;
        /// <summary>
        /// The three date fields stay empty when the report does not contain them.
        /// </summary>
        [DataMember]
        public string datazakonczenia;
        [DataMember]
        public string datazawieszenia;
        [DataMember]
        public string datawznowienia;

        public RegonWynik()
        {
            // An object created in code goes through the same reset, so it also starts with all
            // fields empty.
            Domyslne(default(StreamingContext));
        }

        [OnDeserializing]
        private void Domyslne(StreamingContext c)
        {
            Nazwa = UlicaNazwa = NrDomu = NrLokalu = KodPocztowy = Miejscowosc = Nip = Regon = email = tel = www = "";
            datazakonczenia = datazawieszenia = datawznowienia = "";
        }
    }
}
