/*
 * Edits one application user in a dialog: login, signature name, password, admin flag, per-area
 * permission bitmasks, per-user display preferences and KSeF credentials (a token plus an online
 * and an offline certificate with private key). Assigning ID loads the record through the shared
 * cUzytkownik and fills the controls. fUser_Load then hides tabs and rows according to the global
 * edition and module flags and reads preferences for that ID. btZapisz_Click validates, copies the
 * controls back into the same cUzytkownik, updates or inserts it, and writes preferences under the
 * resulting key. Certificate files are read as text and checked through CreateFromEncryptedPem.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using ZaldeVel.Properties;
using ZaldeVel.Class;
using static ZaldeVel.mDanePodstawowe;
using static ZaldeVel.Class.cFunkcje;
using Devart.Data.MySql;

namespace ZaldeVel.Operacje.Uzytkownik
{
    partial class fUser : Form
    {
        /// <summary>
        /// Single record object shared by the loading path (ID setter) and the saving path
        /// (btZapisz_Click); it is created in the constructor before ID is first assigned, so the
        /// setter can always call into it.
        /// </summary>
        private cUzytkownik Uzytkownik;
        /// <summary>
        /// Key under which ObslugaFormy restores the window position in fUser_Load and stores it
        /// again in fUser_FormClosed.
        /// </summary>
        readonly string nazwaFormy = "Uzytkownik";

        /// <summary>
        /// 0 marks a new user; any other value is the key of an existing record and makes the save
        /// path call Zapisz(ID) instead of Dodaj().
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Becomes true once Zapisz has passed validation and false after Anuluj; callers read it
        /// through Zapisane after the dialog closes.
        /// </summary>
        private bool mZapisane;
        /// <summary>
        /// Exposed through IdInsert so the caller can locate the record written by the last
        /// successful save; stays 0 until then.
        /// </summary>
        private int mIDinsert; //id insert
        /// <summary>
        /// Starts at 1 from the constructor and is replaced by the stored czyUsunac when ID loads
        /// an existing record.
        /// </summary>
        private int mCzyUsunac; //czy usunac
        /// <summary>
        /// Null until a record with a certificate is loaded or a .crt file is picked; together with
        /// ksefCertKey it decides whether the password box and check button are enabled.
        /// </summary>
        private string ksefCert; // przechowuje treść certyfikatu KSeF
        /// <summary>
        /// PEM text of the private key for the online certificate; loaded from the record or from a
        /// .key file, and required together with ksefCert before any check can run.
        /// </summary>
        private string ksefCertKey;
        /// <summary>
        /// Taken from the stored record on load, or from the text box only after
        /// CreateFromEncryptedPem accepted it, so the saved password is one that opened the key.
        /// </summary>
        private string ksefCertPass;
        /// <summary>
        /// Offline counterparts of the three fields above, filled and checked by the offline
        /// group's buttons in the same way.
        /// </summary>
        private string ksefCertOffline;
        private string ksefCertOfflineKey;
        private string ksefCertOfflinePass;
        /// <summary>
        /// Also the gate for saving: null or empty means the certificate, key and password are not
        /// copied into Uzytkownik; picking a new file resets it to empty until a check sets it
        /// again.
        /// </summary>
        private string ksefCertDataWaznosci; // przechowuje date waznosci certyfikatu KSeF
        /// <summary>
        /// Same gate for the offline certificate triple in btZapisz_Click.
        /// </summary>
        private string ksefCertOfflineDataWaznosci; // przechowuje date waznosci certyfikatu offline KSeF

        #region "Zmienne globalne"

        // Returns or sets if the user form was saved
        public bool Zapisane
        {
            get
            {
                return mZapisane;
            }

            set
            {
                mZapisane = value;
            }
        }

        /// <summary>
        /// Key of the record saved by the last successful Zapisz: the edited ID, or the key
        /// returned by Dodaj for a new user.
        /// </summary>
        public int IdInsert
        {
            get
            {
                return mIDinsert;
            }

            set
            {
                mIDinsert = value;
            }
        }

        /// <summary>
        /// Login text as it stands in the box; it is trimmed only after przepiszOpis has run.
        /// </summary>
        public string Nazwa
        {
            get
            {
                return this.txtNazwa.Text;
            }
        }

        /// <summary>
        /// Signature name as it stands in the box, trimmed by przepiszOpis on Leave and at Load.
        /// </summary>
        public string Nazwisko
        {
            get
            {
                return this.txtNazwisko.Text;
            }
        }

        /// <summary>
        /// Convert.ToInt16 turns checked into 1 and unchecked into 0, the same encoding
        /// btZapisz_Click stores in Uzytkownik.admin.
        /// </summary>
        public int Admin
        {
            get
            {
                return Convert.ToInt16(cbAdmin.Checked);
            }
        }

        /// <summary>
        /// Assigning a nonzero key reads the record and fills the controls; assigning 0 only stores
        /// the value, so a new user keeps the designer defaults, where every permission checkbox
        /// starts checked.
        /// </summary>
        public int ID
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = Convert.ToInt32(value);
                if (value != 0)
                {
                    // Loads the record for this key into Uzytkownik; every field read below comes
                    // from that call.
                    Uzytkownik.CzyJestID(value);
                    this.txtNazwa.Text = Uzytkownik.nazwa;
                    this.txtNazwisko.Text = Uzytkownik.nazwisko;
                    // The pass field wins when it is non-empty, otherwise haslo is used; both
                    // boxes get the same text, so przepiszOpis reports no mismatch for a freshly
                    // loaded user.
                    if (Uzytkownik.pass != "")
                    {
                        this.txtHaslo.Text = Uzytkownik.pass;
                        this.txtHaslo2.Text = Uzytkownik.pass;
                    }
                    else
                    {
                        this.txtHaslo.Text = Uzytkownik.haslo;
                        this.txtHaslo2.Text = Uzytkownik.haslo;
                    }

                    // The token is shown masked because txtToken uses the system password
                    // character.
                    txtToken.Text = Uzytkownik.tokenKsef;
                    // Expiry dates at or before the fixed threshold count as no certificate:
                    // nothing is copied, ksefCertDataWaznosci stays null, and the save path then
                    // leaves the certificate fields of Uzytkownik as loaded.
                    if(Uzytkownik.ksefCertDataWaznosci > DateTime.Parse("01-01-2000"))
                    {
                        lblKsefCertDataWaznosci.Text = Uzytkownik.ksefCertDataWaznosci.ToShortDateString();
                        // Kept in the current culture's short-date form; btZapisz_Click turns it
                        // back into a DateTime with DateTime.Parse under the same culture.
                        ksefCertDataWaznosci = Uzytkownik.ksefCertDataWaznosci.ToShortDateString();
                        ksefCert = Uzytkownik.KsefCert;
                        ksefCertKey = Uzytkownik.KsefCertKey;
                        ksefCertPass = Uzytkownik.KsefCertPass;
                        // The holder name is only for display: if the stored certificate cannot be
                        // rebuilt (for example a mismatched password or damaged PEM), the
                        // exception is swallowed and only lblCertDla stays empty, while the fields
                        // above are already kept.
                        try
                        {
                            string nazwa = CreateFromEncryptedPem(Uzytkownik.KsefCert, Uzytkownik.KsefCertKey, Uzytkownik.KsefCertPass).GetNameInfo(X509NameType.SimpleName, false);
                            lblCertDla.Text = "Certyfikat dla: " + nazwa;
                        }
                        catch(Exception ex) 
                        {
                        }                        
                    }
                    // Same loading rule for the offline certificate, filling its own fields and
                    // labels.
                    if(Uzytkownik.ksefCertOfflineDataWaznosci > DateTime.Parse("01-01-2000"))
                    {
                        lblKsefCertOfflineDataWaznosci.Text = Uzytkownik.ksefCertOfflineDataWaznosci.ToShortDateString();
                        ksefCertOfflineDataWaznosci = Uzytkownik.ksefCertOfflineDataWaznosci.ToShortDateString();
                        ksefCertOffline = Uzytkownik.KsefCertOffline;
                        ksefCertOfflineKey = Uzytkownik.KsefCertOfflineKey;
                        ksefCertOfflinePass = Uzytkownik.KsefCertOfflinePass;
                        try
                        {
                            string nazwa = CreateFromEncryptedPem(Uzytkownik.KsefCertOffline, Uzytkownik.KsefCertOfflineKey, Uzytkownik.KsefCertOfflinePass).GetNameInfo(X509NameType.SimpleName, false);
                            lblCertOfflineDla.Text = "Certyfikat dla: " + nazwa;
                        }
                        catch (Exception ex) 
                        {
                        }
                    }
                    // The stored flag replaces the constructor's default of 1.
                    mCzyUsunac = Uzytkownik.czyUsunac;
                    // Setting Checked raises cbAdmin_CheckedChanged, which with LAN > 0 enables or
                    // disables the permission panel to match.
                    if (Uzytkownik.admin == 1)
                    {
                        cbAdmin.Checked = true;
                    }
                    else
                    {
                        cbAdmin.Checked = false;
                    }

                    // Permissions are only read in the LAN edition; elsewhere the permissions tab
                    // is removed in Load and the checkboxes keep their defaults.
                    if (LAN == 1)
                    {
                        // An admin gets the whole permission panel disabled, because the save path
                        // skips permission masks for admins.
                        if (cbAdmin.Checked) { gbUprawnienia.Enabled = false; }
                        // Each area is a bitmask whose bits match the checkbox captions: 1
                        // podgląd, 2 dodawanie, 4 edycja, 8 usuwanie, 16 raporty, 32 korekta. For
                        // example prawaSprzedaz = 13 (1 + 4 + 8) checks cbP1_1, cbP1_4 and cbP1_8
                        // and clears cbP1_2, cbP1_16 and cbP1_32.
                        if ((Uzytkownik.prawaSprzedaz & 1) == 1)
                        {
                            cbP1_1.Checked = true;
                        }
                        else
                        {
                            cbP1_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaSprzedaz & 2) == 2)
                        {
                            cbP1_2.Checked = true;
                        }
                        else
                        {
                            cbP1_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaSprzedaz & 4) == 4)
                        {
                            cbP1_4.Checked = true;
                        }
                        else
                        {
                            cbP1_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaSprzedaz & 8) == 8)
                        {
                            cbP1_8.Checked = true;
                        }
                        else
                        {
                            cbP1_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaSprzedaz & 16) == 16)
                        {
                            cbP1_16.Checked = true;
                        }
                        else
                        {
                            cbP1_16.Checked = false;
                        }

                        if ((Uzytkownik.prawaSprzedaz & 32) == 32)
                        {
                            cbP1_32.Checked = true;
                        }
                        else
                        {
                            cbP1_32.Checked = false;
                        }

                        // Zakupy uses the same six bits as Sprzedaż, including 32 for korekta.
                        if ((Uzytkownik.prawaZakupy & 1) == 1)
                        {
                            cbP2_1.Checked = true;
                        }
                        else
                        {
                            cbP2_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaZakupy & 2) == 2)
                        {
                            cbP2_2.Checked = true;
                        }
                        else
                        {
                            cbP2_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaZakupy & 4) == 4)
                        {
                            cbP2_4.Checked = true;
                        }
                        else
                        {
                            cbP2_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaZakupy & 8) == 8)
                        {
                            cbP2_8.Checked = true;
                        }
                        else
                        {
                            cbP2_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaZakupy & 16) == 16)
                        {
                            cbP2_16.Checked = true;
                        }
                        else
                        {
                            cbP2_16.Checked = false;
                        }

                        if ((Uzytkownik.prawaZakupy & 32) == 32)
                        {
                            cbP2_32.Checked = true;
                        }
                        else
                        {
                            cbP2_32.Checked = false;
                        }

                        // Kontrahenci, Towary and Finanse (and below Handlowcy and Kilometrówka)
                        // have five checkboxes, bits 1 to 16; a stored 32 has no checkbox here and
                        // is dropped when the mask is rebuilt on save.
                        if ((Uzytkownik.prawaKontrahenci & 1) == 1)
                        {
                            cbP3_1.Checked = true;
                        }
                        else
                        {
                            cbP3_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaKontrahenci & 2) == 2)
                        {
                            cbP3_2.Checked = true;
                        }
                        else
                        {
                            cbP3_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaKontrahenci & 4) == 4)
                        {
                            cbP3_4.Checked = true;
                        }
                        else
                        {
                            cbP3_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaKontrahenci & 8) == 8)
                        {
                            cbP3_8.Checked = true;
                        }
                        else
                        {
                            cbP3_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaKontrahenci & 16) == 16)
                        {
                            cbP3_16.Checked = true;
                        }
                        else
                        {
                            cbP3_16.Checked = false;
                        }

                        if ((Uzytkownik.prawaTowary & 1) == 1)
                        {
                            cbP4_1.Checked = true;
                        }
                        else
                        {
                            cbP4_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaTowary & 2) == 2)
                        {
                            cbP4_2.Checked = true;
                        }
                        else
                        {
                            cbP4_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaTowary & 4) == 4)
                        {
                            cbP4_4.Checked = true;
                        }
                        else
                        {
                            cbP4_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaTowary & 8) == 8)
                        {
                            cbP4_8.Checked = true;
                        }
                        else
                        {
                            cbP4_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaTowary & 16) == 16)
                        {
                            cbP4_16.Checked = true;
                        }
                        else
                        {
                            cbP4_16.Checked = false;
                        }

                        if ((Uzytkownik.prawaFinanse & 1) == 1)
                        {
                            cbP5_1.Checked = true;
                        }
                        else
                        {
                            cbP5_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaFinanse & 2) == 2)
                        {
                            cbP5_2.Checked = true;
                        }
                        else
                        {
                            cbP5_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaFinanse & 4) == 4)
                        {
                            cbP5_4.Checked = true;
                        }
                        else
                        {
                            cbP5_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaFinanse & 8) == 8)
                        {
                            cbP5_8.Checked = true;
                        }
                        else
                        {
                            cbP5_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaFinanse & 16) == 16)
                        {
                            cbP5_16.Checked = true;
                        }
                        else
                        {
                            cbP5_16.Checked = false;
                        }

                        // Oferty, WZ, CMR, Noty and Przelewy only have bits 1, 2, 4 and 8:
                        // podgląd, dodawanie, edycja, usuwanie.
                        if ((Uzytkownik.prawaOferty & 1) == 1)
                        {
                            cbP6_1.Checked = true;
                        }
                        else
                        {
                            cbP6_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaOferty & 2) == 2)
                        {
                            cbP6_2.Checked = true;
                        }
                        else
                        {
                            cbP6_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaOferty & 4) == 4)
                        {
                            cbP6_4.Checked = true;
                        }
                        else
                        {
                            cbP6_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaOferty & 8) == 8)
                        {
                            cbP6_8.Checked = true;
                        }
                        else
                        {
                            cbP6_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaWz & 1) == 1)
                        {
                            cbP7_1.Checked = true;
                        }
                        else
                        {
                            cbP7_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaWz & 2) == 2)
                        {
                            cbP7_2.Checked = true;
                        }
                        else
                        {
                            cbP7_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaWz & 4) == 4)
                        {
                            cbP7_4.Checked = true;
                        }
                        else
                        {
                            cbP7_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaWz & 8) == 8)
                        {
                            cbP7_8.Checked = true;
                        }
                        else
                        {
                            cbP7_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaCmr & 1) == 1)
                        {
                            cbP8_1.Checked = true;
                        }
                        else
                        {
                            cbP8_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaCmr & 2) == 2)
                        {
                            cbP8_2.Checked = true;
                        }
                        else
                        {
                            cbP8_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaCmr & 4) == 4)
                        {
                            cbP8_4.Checked = true;
                        }
                        else
                        {
                            cbP8_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaCmr & 8) == 8)
                        {
                            cbP8_8.Checked = true;
                        }
                        else
                        {
                            cbP8_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaNoty & 1) == 1)
                        {
                            cbP9_1.Checked = true;
                        }
                        else
                        {
                            cbP9_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaNoty & 2) == 2)
                        {
                            cbP9_2.Checked = true;
                        }
                        else
                        {
                            cbP9_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaNoty & 4) == 4)
                        {
                            cbP9_4.Checked = true;
                        }
                        else
                        {
                            cbP9_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaNoty & 8) == 8)
                        {
                            cbP9_8.Checked = true;
                        }
                        else
                        {
                            cbP9_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaHandlowcy & 1) == 1)
                        {
                            cbP10_1.Checked = true;
                        }
                        else
                        {
                            cbP10_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaHandlowcy & 2) == 2)
                        {
                            cbP10_2.Checked = true;
                        }
                        else
                        {
                            cbP10_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaHandlowcy & 4) == 4)
                        {
                            cbP10_4.Checked = true;
                        }
                        else
                        {
                            cbP10_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaHandlowcy & 8) == 8)
                        {
                            cbP10_8.Checked = true;
                        }
                        else
                        {
                            cbP10_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaHandlowcy & 16) == 16)
                        {
                            cbP10_16.Checked = true;
                        }
                        else
                        {
                            cbP10_16.Checked = false;
                        }

                        if ((Uzytkownik.prawaKilometrowka & 1) == 1)
                        {
                            cbP11_1.Checked = true;
                        }
                        else
                        {
                            cbP11_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaKilometrowka & 2) == 2)
                        {
                            cbP11_2.Checked = true;
                        }
                        else
                        {
                            cbP11_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaKilometrowka & 4) == 4)
                        {
                            cbP11_4.Checked = true;
                        }
                        else
                        {
                            cbP11_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaKilometrowka & 8) == 8)
                        {
                            cbP11_8.Checked = true;
                        }
                        else
                        {
                            cbP11_8.Checked = false;
                        }

                        if ((Uzytkownik.prawaKilometrowka & 16) == 16)
                        {
                            cbP11_16.Checked = true;
                        }
                        else
                        {
                            cbP11_16.Checked = false;
                        }

                        if ((Uzytkownik.prawaPrzelewy & 1) == 1)
                        {
                            cbP12_1.Checked = true;
                        }
                        else
                        {
                            cbP12_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaPrzelewy & 2) == 2)
                        {
                            cbP12_2.Checked = true;
                        }
                        else
                        {
                            cbP12_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaPrzelewy & 4) == 4)
                        {
                            cbP12_4.Checked = true;
                        }
                        else
                        {
                            cbP12_4.Checked = false;
                        }

                        if ((Uzytkownik.prawaPrzelewy & 8) == 8)
                        {
                            cbP12_8.Checked = true;
                        }
                        else
                        {
                            cbP12_8.Checked = false;
                        }

                        //raporty
                        if ((Uzytkownik.prawaRaporty & 1) == 1)
                        {
                            // Raporty and Ustawienia are single yes/no permissions held in bit 1
                            // of their masks.
                            cbP13.Checked = true;
                        }
                        else
                        {
                            cbP13.Checked = false;
                        }

                        //ustawienia
                        if ((Uzytkownik.prawaUstawienia & 1) == 1)
                        {
                            cbP14.Checked = true;
                        }
                        else
                        {
                            cbP14.Checked = false;
                        }

                        //KSeF        
                        if ((Uzytkownik.prawaKsef & 1) == 1)
                        {
                            // KSeF bits: 1 wysyłanie, 2 pobieranie dok. sprz., 4 pobieranie dok.
                            // kosztowych; for example prawaKsef = 6 allows both downloads but not
                            // sending.
                            cbP15_1.Checked = true;
                        }
                        else
                        {
                            cbP15_1.Checked = false;
                        }

                        if ((Uzytkownik.prawaKsef & 2) == 2)
                        {
                            cbP15_2.Checked = true;
                        }
                        else
                        {
                            cbP15_2.Checked = false;
                        }

                        if ((Uzytkownik.prawaKsef & 4) == 4)
                        {
                            cbP15_4.Checked = true;
                        }
                        else
                        {
                            cbP15_4.Checked = false;
                        }
                    }
                }
            }
        }

        #endregion

        //******************************************************************************************

        #region "Metody"

        internal fUser()
        {
            // Controls must exist before anything else, since the ID setter below writes into
            // them.
            InitializeComponent();
            Uzytkownik = new cUzytkownik();
            mCzyUsunac = 1;
            // Going through the property with 0 takes the new-user path, so no record is read
            // here; a caller that edits a user assigns ID afterwards.
            ID = 0;
        }

        /// <summary>
        /// Runs when the form is shown, after the caller has assigned ID, and reads per-user
        /// preferences with that ID; for a new user they are looked up with key 0.
        /// </summary>
        private void fUser_Load(object sender, EventArgs e)
        {
            // przenoszenie pozycji
            var ob = new ObslugaFormy(this, nazwaFormy);
            // Restores the saved window position before any tabs are removed.
            ob.OdczytaniePozycji();


            // KSeF - jeżeli nie włączony, schować zakładkę
            if (!czyWlaczonyKSeF || (PRO != 1))
            {
                // Removing the page hides its controls, but txtToken and the certificate fields
                // still exist and btZapisz_Click still writes them whenever czyWlaczonyKSeF is
                // set.
                taby.TabPages.Remove(TabKSef);
                // The KSeF permission row is hidden too; its checkboxes keep their loaded or
                // default state and are still summed into prawaKsef on save.
                lblKsef.Visible = false;
                cbP15_1.Visible = false;
                cbP15_2.Visible = false;
                cbP15_4.Visible = false;
            }

            // ustawienia dostępne tylko w wersji LAN
            if (LAN != 1)
            {
                // Without LAN there are no permissions to edit; the save path also skips the
                // permission masks, since it requires LAN == 1.
                taby.TabPages.Remove(tabUprawnienia);
                if (PROPLUS != 1)
                {
                    // The document settings tab stays in the non-LAN edition only with PROPLUS.
                    taby.TabPages.Remove(tabDokumenty);
                }
                // Outside LAN the admin flag cannot be changed here and is saved with whatever
                // value it was loaded with.
                cbAdmin.Enabled = false;
            }
            else
            {
                // With a module switched off its permission row is disabled but not cleared, so
                // its bits are still saved as shown.
                if (modulCMR != 1) { lbl8.Enabled = false; cbP8_1.Enabled = false; cbP8_2.Enabled = false; cbP8_4.Enabled = false; cbP8_8.Enabled = false; }
                if (modulWZ != 1) { lbl7.Enabled = false; cbP7_1.Enabled = false; cbP7_2.Enabled = false; cbP7_4.Enabled = false; cbP7_8.Enabled = false; }
            }

            // obsluga przmiennych parametrów
            if (!string.IsNullOrEmpty(mParametry.CzyJest("KolowanieTabeli", ID))) { cbKolorowanieTabeli.Checked = mParametry.CzyJestLogiczna("KolowanieTabeli", ID); }
            // Each preference overwrites its checkbox only when a value is stored; an empty answer
            // leaves the designer state, which is unchecked for all of these boxes.
            if (!string.IsNullOrEmpty(mParametry.CzyJest("KolowaniePrzeterminowane", ID))) { cbKolowaniePrzeterminowane.Checked = mParametry.CzyJestLogiczna("KolowaniePrzeterminowane", ID); }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("SprawdzanieNoweWersji", ID)))
            {
                cbSprawdzanieNoweWersji.Checked = mParametry.CzyJestLogiczna("SprawdzanieNoweWersji", ID);
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("TabelkaRazemSprzedaz", ID)))
            {
                cbTabelkaRazemSprzedaz.Checked = mParametry.CzyJestLogiczna("TabelkaRazemSprzedaz", ID);
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("NotatkiNaLiscieKlienci", ID)))
            {
                cbNotatkiNaLiscieKlienci.Checked = mParametry.CzyJestLogiczna("NotatkiNaLiscieKlienci", ID);
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("NotatkiNaLiscieSprzedazy", ID)))
            {
                cbNotatkiNaLiscieSprzedazy.Checked = mParametry.CzyJestLogiczna("NotatkiNaLiscieSprzedazy", ID);
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("NotatkiNaLiscieTowary", ID)))
            {
                cbNotatkiNaLiscieTowary.Checked = mParametry.CzyJestLogiczna("NotatkiNaLiscieTowary", ID);
            }

            if (!string.IsNullOrEmpty(mParametry.CzyJest("NotatkiNaLiscieZakupy", ID)))
            {
                cbNotatkiNaLiscieZakupy.Checked = mParametry.CzyJestLogiczna("NotatkiNaLiscieZakupy", ID);
            }

            // The WZ note preference is read only when the WZ module is present at all; the row is
            // shown below only when modulWZ is exactly 1.
            if (modulWZ > 0 && !string.IsNullOrEmpty(mParametry.CzyJest("NotatkiNaLiscieWZ", ID)))
            {
                cbNotatkiNaLiscieWZ.Checked = mParametry.CzyJestLogiczna("NotatkiNaLiscieWZ", ID);
            }

            // Coloring of overdue payments and the note options are only editable in the PRO
            // edition; otherwise they show the stored value read-only.
            if (PRO == 1)
            {
                cbKolowaniePrzeterminowane.Enabled = true;
                cbNotatkiNaLiscieKlienci.Enabled = true;
                cbNotatkiNaLiscieSprzedazy.Enabled = true;
                cbNotatkiNaLiscieTowary.Enabled = true;
                cbNotatkiNaLiscieZakupy.Enabled = true;
            }
            else
            {
                cbKolowaniePrzeterminowane.Enabled = false;
                cbNotatkiNaLiscieKlienci.Enabled = false;
                cbNotatkiNaLiscieSprzedazy.Enabled = false;
                cbNotatkiNaLiscieTowary.Enabled = false;
                cbNotatkiNaLiscieZakupy.Enabled = false;
            }
            if (modulWZ == 1)
            {
                cbNotatkiNaLiscieWZ.Visible = true;
                lblNotatkiNaLiscieWZ.Visible = true;
            }
            else
            {
                cbNotatkiNaLiscieWZ.Visible = false;
                lblNotatkiNaLiscieWZ.Visible = false;
            }


            // These barcode-reader options start disabled in the designer; without PROPLUS nothing
            // here runs, yet the save path still writes their current state when LAN > 0.
            if (PROPLUS == 1)
            {
                if (LAN > 0)
                {
                    cbAutoDodajTowar.Enabled = true;
                    if (!string.IsNullOrEmpty(mParametry.CzyJest("AutoDodajTowar", ID)))
                    {
                        cbAutoDodajTowar.Checked = mParametry.CzyJestLogiczna("AutoDodajTowar", ID);
                    }

                    cbAutoOtworzDadajTowar.Enabled = true;
                    if (!string.IsNullOrEmpty(mParametry.CzyJest("AutoOtworzDadajTowar", ID)))
                    {
                        cbAutoOtworzDadajTowar.Checked = mParametry.CzyJestLogiczna("AutoOtworzDadajTowar", ID);
                    }

                    cbAutoSumujTowar.Enabled = true;
                    if (!string.IsNullOrEmpty(mParametry.CzyJest("AutoSumujTowar", ID)))
                    {
                        cbAutoSumujTowar.Checked = mParametry.CzyJestLogiczna("AutoSumujTowar", ID);
                    }
                }
                else
                {
                    cbAutoDodajTowar.Enabled = false;
                    cbAutoOtworzDadajTowar.Enabled = false;
                    cbAutoSumujTowar.Enabled = false;
                }
            }

            // Runs validation once, so a new, empty user starts with the missing-name messages in
            // lblOpis; that text blocks Zapisz until the fields are filled and left.
            przepiszOpis();
            // Sets the KSeF help text and its link for the configured environment.
            OpisKsefDodanieLinku();
        }

        private void OpisKsefDodanieLinku()
        {
            // SrodowiskoKSeF 2 = demo, 1 = test, anything else = production. Each Links.Add(start,
            // length) marks a character range of the text just set: for example, (58, 38) links
            // characters 58–95. Rewording the text means recounting both numbers. fListUsers
            // shows the same dialog again, so the links of an earlier Load are cleared first.
            lblOpisKsef.Links.Clear();
            if(mDanePodstawowe.SrodowiskoKSeF == 2)
            {
                this.lblOpisKsef.Text = "Aby otrzymać certyfikat lub token należy zalogować się do systemu przedprodukcyjnego KSeF (demo).\n Wygenerować indywidualny odpowiedni certyfikat lub token i dodać do użytkownika.";
                lblOpisKsef.Links.Add(58, 38, "https://web2tr-ksef.mf.gov.pl/web/");
            }
            else if (mDanePodstawowe.SrodowiskoKSeF == 1)
            {
                this.lblOpisKsef.Text = "Aby otrzymać certyfikat lub token należy zalogować się do systemu testowego KSeF.\n Wygenerować indywidualny odpowiedni certyfikat lub token i dodać do użytkownika.";
                lblOpisKsef.Links.Add(58, 22, "https://web2te-ksef.mf.gov.pl/web/");
            }
            else
            {
                this.lblOpisKsef.Text = "Aby otrzymać certyfikat lub token należy zalogować się do systemu produkcyjnego KSeF.\n Wygenerować indywidualny odpowiedni certyfikat lub token i dodać do użytkownika.";
                lblOpisKsef.Links.Add(58, 26, "https://www.podatki.gov.pl/ksef/aplikacja-podatnika-ksef-i-inne-narzedzia/bezplatne-narzedzie-wersja-produkcyjna/");
            }
            // The handler is attached on each call.
            lblOpisKsef.LinkClicked += new LinkLabelLinkClickedEventHandler(lblOpisKsef_LinkClicked);
        }

        /// <summary>
        /// Opens the URL stored as LinkData of the clicked range, set by OpisKsefDodanieLinku.
        /// </summary>
        private void lblOpisKsef_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link visited so the label shows it in the visited color.
            e.Link.Visited = true;
            // Navigate to a URL.            
            string url = e.Link.LinkData.ToString();
            try
            {
                // UseShellExecute hands the URL to the shell, which opens it in the default
                // browser instead of treating it as an executable path.
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception ex)
            {
                // If the browser cannot be started, the URL is shown in a window where it can be
                // copied by hand.
                cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
            }

        }

        /// <summary>
        /// Leaves Zapisane false so the caller knows nothing was written.
        /// </summary>
        private void btAnuluj_Click(System.Object sender, System.EventArgs e)
        {
            Zapisane = false;
            Close();
        }

        /// <summary>
        /// Validates the form, copies it into Uzytkownik, updates or inserts the record, closes the
        /// dialog and then writes the per-user preferences.
        /// </summary>
        private void btZapisz_Click(System.Object sender, System.EventArgs e)
        {
            // lblOpis holds the messages from the last przepiszOpis run; any text there stops the
            // save and is shown as a warning instead.
            if (!string.IsNullOrEmpty(lblOpis.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
            }
            else
            {
                // A password may stay empty only when there is no token and a checked certificate
                // date lies in the future. For example, no token and a certificate valid until
                // next year skip the demand; entering any token, or having no date, makes the
                // password required.
                if (txtToken.Text != "" || string.IsNullOrEmpty(ksefCertDataWaznosci) || (!string.IsNullOrEmpty(ksefCertDataWaznosci) && Convert.ToDateTime(ksefCertDataWaznosci) < DateTime.Now))
                {
                    if (this.txtHaslo.Text == "")
                    {
                        cFunkcje.OknoWiadomosciBlad("Wprowadz hasło użytkownika.");
                        this.txtHaslo.Focus();
                        return;
                    }
                }
                
                // Both boxes must match even when both are empty; two empty boxes pass when the
                // rule above allowed an empty password.
                if (this.txtHaslo.Text == this.txtHaslo2.Text)
                {
                    // Set before the database calls, so a caller reading it learns only that
                    // validation passed.
                    Zapisane = true;
                    // Controls are copied into the same Uzytkownik that CzyJestID filled, so
                    // fields not set here keep their loaded values.
                    Uzytkownik.nazwa = txtNazwa.Text;
                    Uzytkownik.id = ID;
                    Uzytkownik.nazwisko = txtNazwisko.Text;
                    Uzytkownik.czyUsunac = 1;
                    Uzytkownik.pass = txtHaslo.Text;

                    Uzytkownik.admin = Convert.ToInt16(cbAdmin.Checked);
                    // Token and certificates are copied only when KSeF is switched on globally.
                    if (czyWlaczonyKSeF)
                    {
                        Uzytkownik.tokenKsef = txtToken.Text;
                        if (!string.IsNullOrEmpty(ksefCertDataWaznosci))
                        {
                            // Certificate, key and password are written together. The key and
                            // password fields are filled by loading, the file picker and a
                            // successful PEM check.
                            Uzytkownik.KsefCert = ksefCert;
                            Uzytkownik.KsefCertKey = ksefCertKey;
                            Uzytkownik.KsefCertPass = ksefCertPass;
                            // DateTime.Parse accepts both the yyyy-MM-dd text set by the check
                            // buttons and the culture short date set on load.
                            Uzytkownik.ksefCertDataWaznosci = DateTime.Parse(ksefCertDataWaznosci);
                        }
                        // Offline triple is written under the same gate, independently of the
                        // online one.
                        if (!string.IsNullOrEmpty(ksefCertOfflineDataWaznosci))
                        {
                            Uzytkownik.KsefCertOffline = ksefCertOffline;
                            Uzytkownik.KsefCertOfflineKey = ksefCertOfflineKey;
                            Uzytkownik.KsefCertOfflinePass = ksefCertOfflinePass;
                            Uzytkownik.ksefCertOfflineDataWaznosci = DateTime.Parse(ksefCertOfflineDataWaznosci);
                        }
                    }
                    //prawa jeżeli nie admin 
                    if ((cbAdmin.Checked == false) && LAN == 1)
                    {
                        // Each mask is rebuilt from scratch by adding the bit values of checked
                        // boxes; for example cbP1_1, cbP1_2 and cbP1_32 checked give 1 + 2 + 32 =
                        // 35. Admins and non-LAN users skip this block, so Uzytkownik keeps
                        // whatever masks it already holds.
                        Int32 wart = 0;
                        /*sprzedaż*/
                        if (cbP1_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP1_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP1_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP1_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP1_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        if (cbP1_32.Checked)
                        {
                            wart += 32;// 2 do pot
                        }

                        // Sprzedaż mask done; wart is reset before each following area so bits do
                        // not leak between areas.
                        Uzytkownik.prawaSprzedaz = wart;

                        /*zakupy*/
                        wart = 0;
                        if (cbP2_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP2_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP2_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP2_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP2_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        if (cbP2_32.Checked)
                        {
                            wart += 32;// 2 do pot
                        }

                        Uzytkownik.prawaZakupy = wart;

                         /*kontrahenci*/
                        wart = 0;
                        if (cbP3_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP3_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP3_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP3_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP3_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        Uzytkownik.prawaKontrahenci = wart;

                       /*Towary*/
                        wart = 0;
                        if (cbP4_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP4_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP4_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP4_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP4_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        Uzytkownik.prawaTowary = wart;

                        /*Finanse*/
                        wart = 0;
                        if (cbP5_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP5_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP5_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP5_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP5_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        Uzytkownik.prawaFinanse = wart;

                        /*Oferty*/
                        wart = 0;
                        if (cbP6_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP6_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP6_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP6_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }
  
                        // Oferty stops at bit 8 because it has no raporty checkbox.
                        Uzytkownik.prawaOferty = wart;

                        /*WZ*/
                        wart = 0;
                        if (cbP7_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP7_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP7_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP7_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }
  
                        Uzytkownik.prawaWz = wart;

                        /*CMR*/
                        wart = 0;
                        if (cbP8_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP8_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP8_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP8_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        Uzytkownik.prawaCmr = wart;

                        /*Noty*/
                        wart = 0;
                        if (cbP9_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP9_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP9_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP9_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        Uzytkownik.prawaNoty = wart;

                        /*Handlowcy*/
                        wart = 0;
                        if (cbP10_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP10_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP10_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP10_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP10_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        Uzytkownik.prawaHandlowcy = wart;

                        /*kilometrówka*/
                        wart = 0;
                        if (cbP11_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP11_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP11_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP11_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        if (cbP11_16.Checked)
                        {
                            wart += 16;// 2 do pot
                        }

                        Uzytkownik.prawaKilometrowka = wart;

                        /*przelewy*/
                        wart = 0;
                        if (cbP12_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP12_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP12_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        if (cbP12_8.Checked)
                        {
                            wart += 8;// 2 do pot
                        }

                        Uzytkownik.prawaPrzelewy = wart;

                        /*ustawienia, raporty*/
                        wart = 0;
                        // Ustawienia and Raporty each hold a single bit, from cbP14 and cbP13.
                        if (cbP14.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        Uzytkownik.prawaUstawienia = wart;

                        wart = 0;
                        if (cbP13.Checked)
                        {
                            wart += 1; // 2 do pot
                        }
                        Uzytkownik.prawaRaporty = wart;


                        /*ksef*/
                        wart = 0;
                        if (cbP15_1.Checked)
                        {
                            wart += 1; // 2 do pot
                        }

                        if (cbP15_2.Checked)
                        {
                            wart += 2;// 2 do pot
                        }

                        if (cbP15_4.Checked)
                        {
                            wart += 4;// 2 do pot
                        }

                        // KSeF mask is written even when the row was hidden in Load, using the
                        // boxes' current state.
                        Uzytkownik.prawaKsef = wart;

                    }

                    //zapis

                    if (ID != 0)
                    {
                        // Existing record: update under its key, and remember that key for the
                        // preference writes below.
                        Uzytkownik.Zapisz(ID);
                        mIDinsert = ID;
                        // When the logged-in user with KSeF access edits their own record, it is
                        // reread and mDanePodstawowe.dostepKsef is refreshed so the running
                        // session uses the saved token or certificate.
                        if ((mDanePodstawowe.CzyMaDostepDoKSeF()) && mDanePodstawowe.idUzytkownik == ID)
                        {
                            Uzytkownik.CzyJestID(ID);
                            mDanePodstawowe.dostepKsef = Uzytkownik.PobierzDaneDostepoweDoKsef();
                        }
                        // Close is requested before the preferences are written; the rest of this
                        // method still runs and reads the checkboxes.
                        Close();
                    }
                    else
                    {
                        // New record: Dodaj fills id_insert with the new key, which becomes the
                        // key for the preferences.
                        Uzytkownik.Dodaj();
                        mIDinsert = Uzytkownik.id_insert;
                        Close();
                    }

                    //zapis zmienne w ustawieniach programu

                    if (mDanePodstawowe.idUzytkownik == ID)
                    {
                        // Only the logged-in user's own record updates the running program
                        // settings; edits to other users affect only the stored preferences.
                        mDanePodstawowe.KolowaniePrzeterminowane = cbKolowaniePrzeterminowane.Checked;
                        mDanePodstawowe.KolowanieTabeli = cbKolorowanieTabeli.Checked;
                        mDanePodstawowe.SprawdzanieNoweWersji = cbSprawdzanieNoweWersji.Checked;
                        mDanePodstawowe.TabelkaRazemSprzedaz = cbTabelkaRazemSprzedaz.Checked;
                        mDanePodstawowe.NotatkiNaLiscieKlienci = cbNotatkiNaLiscieKlienci.Checked;
                        mDanePodstawowe.NotatkiNaLiscieSprzedazy = cbNotatkiNaLiscieSprzedazy.Checked;
                        mDanePodstawowe.NotatkiNaLiscieTowary = cbNotatkiNaLiscieTowary.Checked;
                        mDanePodstawowe.NotatkiNaLiscieZakupy = cbNotatkiNaLiscieZakupy.Checked;
                        // The WZ note setting is touched only when the WZ module is present.
                        if(modulWZ > 0)
                            mDanePodstawowe.NotatkiNaLiscieWZ = cbNotatkiNaLiscieWZ.Checked;

                    }

                    // Preferences are keyed by mIDinsert: the edited ID, or the new user's key.
                    mParametry.Zapisz("KolowaniePrzeterminowane", cbKolowaniePrzeterminowane.Checked, mIDinsert);
                    mParametry.Zapisz("KolowanieTabeli", cbKolorowanieTabeli.Checked, mIDinsert);
                    mParametry.Zapisz("SprawdzanieNoweWersji", cbSprawdzanieNoweWersji.Checked, mIDinsert);
                    mParametry.Zapisz("TabelkaRazemSprzedaz", cbTabelkaRazemSprzedaz.Checked, mIDinsert);
                    mParametry.Zapisz("NotatkiNaLiscieKlienci", cbNotatkiNaLiscieKlienci.Checked, mIDinsert);
                    mParametry.Zapisz("NotatkiNaLiscieSprzedazy", cbNotatkiNaLiscieSprzedazy.Checked, mIDinsert);
                    mParametry.Zapisz("NotatkiNaLiscieTowary", cbNotatkiNaLiscieTowary.Checked, mIDinsert);
                    mParametry.Zapisz("NotatkiNaLiscieZakupy", cbNotatkiNaLiscieZakupy.Checked, mIDinsert);
                    if(modulWZ > 0)
                        mParametry.Zapisz("NotatkiNaLiscieWZ", cbNotatkiNaLiscieWZ.Checked, mIDinsert);

                    // Barcode-reader options are stored only in the LAN edition, and copied into
                    // the running settings only for the user's own record.
                    if (LAN > 0)
                    {
                        if (mDanePodstawowe.idUzytkownik == ID)
                        {
                            mDanePodstawowe.AutoDodajTowar = cbAutoDodajTowar.Checked;
                            mDanePodstawowe.AutoOtworzDadajTowar = cbAutoOtworzDadajTowar.Checked;
                            mDanePodstawowe.AutoSumujTowar = cbAutoSumujTowar.Checked;
                        }

                        mParametry.Zapisz("AutoDodajTowar", cbAutoDodajTowar.Checked, mIDinsert);
                        mParametry.Zapisz("AutoOtworzDadajTowar", cbAutoOtworzDadajTowar.Checked, mIDinsert);
                        mParametry.Zapisz("AutoSumujTowar", cbAutoSumujTowar.Checked, mIDinsert);
                    }
                }
                else
                {
                    // Passwords differ: nothing is saved and the dialog stays open with focus on
                    // the first password box.
                    cFunkcje.OknoWiadomosciBlad("Hasła się różnią. Wpisz poprawnie.");
                    this.txtHaslo.Focus();
                    return;
                }
            }

        }

        /// <summary>
        /// Enter moves focus through the fields in order: login, name, password, repeat, admin
        /// flag.
        /// </summary>
        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking the key handled keeps the Enter character from reaching the text box.
                e.Handled = true;
                this.txtNazwisko.Focus();
            }
        }

        private void txtNazwisko_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtHaslo.Focus();
            }
        }


        /// <summary>
        /// Trims the password, login and name in place and rebuilds lblOpis from scratch, so a
        /// message disappears as soon as its cause is fixed. For example, an empty login and
        /// passwords "a" and "b" give "Musisz podać Użytkownika! Hasła się różnią. Wpisz poprawnie
        /// ponownie hasło. ".
        /// </summary>
        private void przepiszOpis()
        {
            string opis = null;
            // Trimming writes back into the boxes, so the value later saved is the trimmed one.
            this.txtHaslo.Text = this.txtHaslo.Text.Trim();
            this.txtNazwa.Text = this.txtNazwa.Text.Trim();
            this.txtNazwisko.Text = this.txtNazwisko.Text.Trim();
            opis = "";
            if (string.IsNullOrEmpty(this.txtNazwisko.Text))
            {
                opis = "Musisz podać Imię i nazwisko! ";
            }

            if (string.IsNullOrEmpty(this.txtNazwa.Text))
            {
                opis = opis + "Musisz podać Użytkownika! ";
            }

            if (this.txtHaslo.Text != this.txtHaslo2.Text)
            {
                opis = opis + "Hasła się różnią. Wpisz poprawnie ponownie hasło. ";
            }

            // An empty string here is what lets btZapisz_Click go on with saving.
            lblOpis.Text = opis;
        }

        /// <summary>
        /// Each field re-runs validation when focus leaves it, keeping lblOpis current.
        /// </summary>
        private void txtNazwa_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtNazwisko_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void cbAdmin_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtHaslo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.txtHaslo2.Focus();
            }
        }

        /// <summary>
        /// Saves the window position under nazwaFormy so the next opening of the dialog restores
        /// it.
        /// </summary>
        private void fUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            // zapis pozycji
            var ob = new ObslugaFormy(this, nazwaFormy);
            ob.ZapiszPozycji();
        }

        /// <summary>
        /// Last step of the Enter chain: focus moves to the admin checkbox.
        /// </summary>
        private void txtHaslo2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.cbAdmin.Focus();
            }
        }

        private void txtHaslo_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        private void txtHaslo2_Leave(object sender, EventArgs e)
        {
            przepiszOpis();
        }

        /// <summary>
        /// Admins have all rights, so their permission panel is disabled; without LAN the
        /// permissions tab has been removed and nothing changes.
        /// </summary>
        private void cbAdmin_CheckedChanged(object sender, EventArgs e)
        {
            if (LAN > 0)
            {
                if (cbAdmin.Checked) { gbUprawnienia.Enabled = false;} else {gbUprawnienia.Enabled = true;}
            }
        }

        /// <summary>
        /// Reads the chosen .crt file as text into ksefCert; nothing is verified until the check
        /// button runs.
        /// </summary>
        private void btCertKsef_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Wybierz certyfikat KSeF";
                    openFileDialog.Filter = "Certyfikaty (*.crt)|*.crt";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The whole file is kept as text, so a PEM certificate is expected; a read
                        // failure lands in the catch below.
                        ksefCert = File.ReadAllText(openFileDialog.FileName); // wczytuje dostępny do odczytu plik używając wskazanego adresu
                        lblKsefCertDataWaznosci.Text = "";
                        // Zmiana tekstu w button
                        btKsefCert.Text = "Zmień certyfikat";
                        // A new file invalidates the earlier check: with the date empty, the save
                        // path will not write this certificate until a check succeeds.
                        ksefCertDataWaznosci = "";
                        // Password entry and checking only make sense once both the certificate
                        // and its key are present.
                        if(ksefCert !=null && ksefCertKey != null)
                        {
                            txtKsefCertPass.Enabled = true;
                            btSprawdzKsefCert.Enabled = true;
                        }
                        else
                        {
                            txtKsefCertPass.Enabled = false;
                            btSprawdzKsefCert.Enabled = false;
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd podczas wczytywania certyfikatu KSeF: " + ex.Message);
            }

        }
        /// <summary>
        /// Reads the chosen .key file as text into ksefCertKey and invalidates the earlier check in
        /// the same way as the certificate picker.
        /// </summary>
        private void btKsefCertKey_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Wybierz klucz prywatny  KSeF";
                    openFileDialog.Filter = "Certyfikaty (*.key)|*.key";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        ksefCertKey = File.ReadAllText(openFileDialog.FileName); // wczytuje dostępny do odczytu plik używając wskazanego adresu
                        lblKsefCertDataWaznosci.Text = "";
                        // Zmiana tekstu w button
                        btKsefCertKey.Text = "Zmień klucz";
                        ksefCertDataWaznosci = "";
                        if (ksefCert != null && ksefCertKey != null)
                        {
                            txtKsefCertPass.Enabled = true;
                            btSprawdzKsefCert.Enabled = true;
                        }
                        else
                        {
                            txtKsefCertPass.Enabled = false;
                            btSprawdzKsefCert.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd podczas wczytywania certyfikatu KSeF: " + ex.Message);
            }

        }
        /// <summary>
        /// Verifies that certificate, key and password open together and that the certificate is
        /// currently valid; only then is the expiry stored as the save gate.
        /// </summary>
        private void btSprawdzKsefCert_Click(object sender, EventArgs e)
        {
            try
            {
                // Both texts are needed because CreateFromEncryptedPem joins them into one
                // certificate with its private key.
                if (ksefCert == null || ksefCertKey == null)
                {
                    cFunkcje.OknoWiadomosciBlad("Proszę najpierw wgrać certyfikat i klucz prywatny.");
                    return;
                }

                // The key is encrypted, so an empty password is refused before any attempt.
                if (string.IsNullOrEmpty(txtKsefCertPass.Text))
                {
                    cFunkcje.OknoWiadomosciBlad("Proszę podać hasło do certyfikatu.");
                    return;
                }

                try
                {
                    X509Certificate2 cert = null;

                    try
                    {
                        // On success the typed password is kept for saving; any exception sends
                        // control to the fallback below.
                        cert = CreateFromEncryptedPem(ksefCert, ksefCertKey, txtKsefCertPass.Text);
                        ksefCertPass = txtKsefCertPass.Text;
                    }
                    catch
                    {
                        // Fallback that builds the certificate from the certificate text and
                        // password alone; ksefCertPass is not updated on this path.
                        cert = new X509Certificate2(ksefCert, txtKsefCertPass.Text);

                        if (!cert.HasPrivateKey)
                        {
                            cFunkcje.OknoWiadomosciBlad("Certyfikat nie zawiera klucza prywatnego lub hasło jest niepoprawne.");
                            lblKsefCertDataWaznosci.Text = "";
                            ksefCertDataWaznosci = "";
                            return;
                        }
                    }
                    // An expired certificate is reported and its date cleared, so the save path
                    // will not write it.
                    if (cert.NotAfter < DateTime.Now)
                    {
                        cFunkcje.OknoWiadomosciBlad("Certyfikat jest przeterminowany.");
                        lblKsefCertDataWaznosci.Text = "Przeterminowany: " + cert.NotAfter.ToString("yyyy-MM-dd");
                        ksefCertDataWaznosci = ""; // Nie zapisuj datę przeterminowanego certyfikatu
                        return;
                    }

                    // A certificate that becomes valid later keeps its NotAfter in
                    // ksefCertDataWaznosci, so Zapisz still stores it, while the label shows when
                    // it starts.
                    if (cert.NotBefore > DateTime.Now)
                    {
                        cFunkcje.OknoWiadomosciBlad("Certyfikat nie jest jeszcze ważny.");
                        lblKsefCertDataWaznosci.Text = "Ważny od: " + cert.NotBefore.ToString("yyyy-MM-dd");
                        ksefCertDataWaznosci = cert.NotAfter.ToString("yyyy-MM-dd");
                        return;
                    }

                    // The expiry is kept as yyyy-MM-dd text, which the save path turns back into a
                    // DateTime.
                    lblKsefCertDataWaznosci.Text = cert.NotAfter.ToString("yyyy-MM-dd");
                    ksefCertDataWaznosci = cert.NotAfter.ToString("yyyy-MM-dd");
                    if (ksefCertDataWaznosci != null)
                    {
                        // SimpleName gives the subject's common name, shown as the certificate
                        // holder.
                        var ksefCertdlaKogo = cert.GetNameInfo(X509NameType.SimpleName, false);
                        lblCertDla.Text = $"Certyfikat dla: {ksefCertdlaKogo}";
                    }
                    cFunkcje.OknoWiadomosciInformacyjne($"Certyfikat KSeF jest poprawny.\nData ważności: {cert.NotAfter:yyyy-MM-dd}");
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    cFunkcje.OknoWiadomosciBlad("Niepoprawny certyfikat lub hasło: " + ex.Message);
                    lblKsefCertDataWaznosci.Text = "";
                }

            }
            catch (Exception ex)
            {
                // Any other failure, such as an error from the message windows, is reported with
                // the same label reset.
                cFunkcje.OknoWiadomosciBlad("Błąd podczas sprawdzania certyfikatu KSeF: " + ex.Message);
                lblKsefCertDataWaznosci.Text = "";
            }                    
        }
        /// <summary>
        /// Offline counterpart of btCertKsef_Click, feeding ksefCertOffline and the offline group's
        /// controls.
        /// </summary>
        private void btKsefCertOffline_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Wybierz certyfikat KSeF";
                    openFileDialog.Filter = "Certyfikaty (*.crt)|*.crt";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        ksefCertOffline = File.ReadAllText(openFileDialog.FileName); // wczytuje dostępny do odczytu plik używając wskazanego adresu
                        lblKsefCertOfflineDataWaznosci.Text = "";
                        // Zmiana tekstu w button
                        btKsefCertOffline.Text = "Zmień certyfikat";
                        ksefCertOfflineDataWaznosci = "";
                        if (ksefCertOffline != null && ksefCertOfflineKey != null)
                        {
                            txtKsefCertOfflinePass.Enabled = true;
                            btSprawdzKsefCertOffline.Enabled = true;
                        }
                        else
                        {
                            txtKsefCertOfflinePass.Enabled = false;
                            btSprawdzKsefCertOffline.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd podczas wczytywania certyfikatu KSeF: " + ex.Message);
            }

        }
        /// <summary>
        /// Offline counterpart of btKsefCertKey_Click, feeding ksefCertOfflineKey.
        /// </summary>
        private void btKsefCertKeyOffline_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Wybierz klucz prywatny  KSeF";
                    openFileDialog.Filter = "Certyfikaty (*.key)|*.key";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        ksefCertOfflineKey = File.ReadAllText(openFileDialog.FileName); // wczytuje dostępny do odczytu plik używając wskazanego adresu
                        lblKsefCertOfflineDataWaznosci.Text = "";
                        // Zmiana tekstu w button
                        btKsefCertKeyOffline.Text = "Zmień klucz";
                        ksefCertOfflineDataWaznosci = "";
                        if (ksefCertOffline != null && ksefCertOfflineKey != null)
                        {
                            txtKsefCertOfflinePass.Enabled = true;
                            btSprawdzKsefCertOffline.Enabled = true;
                        }
                        else
                        {
                            txtKsefCertOfflinePass.Enabled = false;
                            btSprawdzKsefCertOffline.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd podczas wczytywania certyfikatu KSeF: " + ex.Message);
            }

        }
        /// <summary>
        /// Offline counterpart of btSprawdzKsefCert_Click with the same steps and rules, writing
        /// the offline fields and labels.
        /// </summary>
        private void btSprawdzKsefCertOffline_Click(object sender, EventArgs e)
        {
            try
            {
                if (ksefCertOffline == null || ksefCertOfflineKey == null)
                {
                    cFunkcje.OknoWiadomosciBlad("Proszę najpierw wgrać certyfikat i klucz prywatny.");
                    return;
                }

                if (string.IsNullOrEmpty(txtKsefCertOfflinePass.Text))
                {
                    cFunkcje.OknoWiadomosciBlad("Proszę podać hasło do certyfikatu.");
                    return;
                }

                try
                {
                    X509Certificate2 cert = null;

                    try
                    {
                        cert = CreateFromEncryptedPem(ksefCertOffline, ksefCertOfflineKey, txtKsefCertOfflinePass.Text);
                        // The offline password is kept only when the PEM route opened the key.
                        ksefCertOfflinePass = txtKsefCertOfflinePass.Text;
                    }
                    catch
                    {
                        cert = new X509Certificate2(ksefCertOffline, txtKsefCertOfflinePass.Text);

                        if (!cert.HasPrivateKey)
                        {
                            cFunkcje.OknoWiadomosciBlad("Certyfikat nie zawiera klucza prywatnego lub hasło jest niepoprawne.");
                            lblKsefCertOfflineDataWaznosci.Text = "";
                            ksefCertOfflineDataWaznosci = "";
                            return;
                        }
                    }
                    if (cert.NotAfter < DateTime.Now)
                    {
                        cFunkcje.OknoWiadomosciBlad("Certyfikat jest przeterminowany.");
                        lblKsefCertOfflineDataWaznosci.Text = "Przeterminowany: " + cert.NotAfter.ToString("yyyy-MM-dd");
                        ksefCertOfflineDataWaznosci = ""; // Nie zapisuj datę przeterminowanego certyfikatu
                        return;
                    }

                    if (cert.NotBefore > DateTime.Now)
                    {
                        cFunkcje.OknoWiadomosciBlad("Certyfikat nie jest jeszcze ważny.");
                        lblKsefCertOfflineDataWaznosci.Text = "Ważny od: " + cert.NotBefore.ToString("yyyy-MM-dd");
                        // As with the online check, a not-yet-valid offline certificate still
                        // stores its NotAfter, so it is saved.
                        ksefCertOfflineDataWaznosci = cert.NotAfter.ToString("yyyy-MM-dd");
                        return;
                    }

                    lblKsefCertOfflineDataWaznosci.Text = cert.NotAfter.ToString("yyyy-MM-dd");
                    ksefCertOfflineDataWaznosci = cert.NotAfter.ToString("yyyy-MM-dd");
                    if (ksefCertOfflineDataWaznosci != null)
                    {
                        var ksefCertdlaKogo = cert.GetNameInfo(X509NameType.SimpleName, false);
                        lblCertOfflineDla.Text = $"Certyfikat dla: {ksefCertdlaKogo}";
                    }
                    cFunkcje.OknoWiadomosciInformacyjne($"Certyfikat KSeF jest poprawny.\nData ważności: {cert.NotAfter:yyyy-MM-dd}");
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    cFunkcje.OknoWiadomosciBlad("Niepoprawny certyfikat lub hasło: " + ex.Message);
                    lblKsefCertOfflineDataWaznosci.Text = "";
                }

            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd podczas sprawdzania certyfikatu KSeF: " + ex.Message);
                lblKsefCertOfflineDataWaznosci.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Unchecked shows dots, checked shows the plain text of the certificate password.
        /// </summary>
        private void chkShowCertPassword_CheckedChanged(object sender, EventArgs e)
        {
            txtKsefCertPass.UseSystemPasswordChar = !chkShowCertPassword.Checked;
        }

        private void chkShowCertPasswordOffline_CheckedChanged(object sender, EventArgs e)
        {
            txtKsefCertOfflinePass.UseSystemPasswordChar = !chkShowCertPasswordOffline.Checked;
        }

        /// <summary>
        /// Each password box has its own toggle, so the two can be shown independently.
        /// </summary>
        private void chkShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            txtHaslo.UseSystemPasswordChar = !chkShowPassword.Checked;
        }

        private void chkShowPassword2_CheckedChanged(object sender, EventArgs e)
        {
            txtHaslo2.UseSystemPasswordChar = !chkShowPassword2.Checked;
        }

        /// <summary>
        /// net48 stand-in for X509Certificate2.CreateFromEncryptedPem: the PEM certificate and its
        /// encrypted PKCS#8 key are joined through BouncyCastle into a PKCS#12 that net48 can open.
        /// </summary>
        private static X509Certificate2 CreateFromEncryptedPem(string certPem, string keyPem, string haslo)
        {
            // ReadPemObject strips the PEM armour and base64, giving the encrypted PKCS#8 key
            // bytes; DecryptKey opens them with the password, and a wrong password surfaces as an
            // exception to the caller.
            var klucz = Org.BouncyCastle.Security.PrivateKeyFactory.DecryptKey(haslo.ToCharArray(),
                new Org.BouncyCastle.Utilities.IO.Pem.PemReader(new StringReader(keyPem)).ReadPemObject().Content);
            // The PEM text is passed as ASCII bytes; the parser accepts PEM input as well as DER.
            var cert = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(System.Text.Encoding.ASCII.GetBytes(certPem));
            // An in-memory PKCS#12 store holds the key under the alias "ksef" with the certificate
            // as its chain.
            var pkcs12 = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
            pkcs12.SetKeyEntry("ksef", new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(klucz), new[] { new Org.BouncyCastle.Pkcs.X509CertificateEntry(cert) });
            using (var ms = new MemoryStream())
            {
                // The store is written with the same password, using a fresh random source for
                // salt.
                pkcs12.Save(ms, haslo.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
                // Exportable lets the private key be exported again from the returned certificate,
                // which carries the decrypted key.
                return new X509Certificate2(ms.ToArray(), haslo, X509KeyStorageFlags.Exportable);
            }
        }
    }
}
