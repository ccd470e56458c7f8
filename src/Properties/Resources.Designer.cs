namespace ZaldeVel.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZaldeVel.Properties.ResourcesMF", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static string Apitask_iv {
            get {
                return ResourceManager.GetString("Apitask_iv", resourceCulture);
            }
        }

        internal static string Apitask_key {
            get {
                return ResourceManager.GetString("Apitask_key", resourceCulture);
            }
        }

        internal static string logowanie_iv {
            get {
                return ResourceManager.GetString("logowanie_iv", resourceCulture);
            }
        }

        internal static string logowanie_key {
            get {
                return ResourceManager.GetString("logowanie_key", resourceCulture);
            }
        }

        internal static string B23Map {
            get {
                return ResourceManager.GetString("B23Map", resourceCulture);
            }
        }

        internal static string pass_old {
            get {
                return ResourceManager.GetString("pass_old", resourceCulture);
            }
        }

        internal static string kontrolnamods {
            get {
                return ResourceManager.GetString("kontrolnamods", resourceCulture);
            }
        }

        internal static string name_aes {
            get {
                return ResourceManager.GetString("name_aes", resourceCulture);
            }
        }

        internal static string pass_aes {
            get {
                return ResourceManager.GetString("pass_aes", resourceCulture);
            }
        }

        internal static string server_aes {
            get {
                return ResourceManager.GetString("server_aes", resourceCulture);
            }
        }

        internal static string kontrolnamods2 {
            get {
                return ResourceManager.GetString("kontrolnamods2", resourceCulture);
            }
        }

        internal static string user_aes {
            get {
                return ResourceManager.GetString("user_aes", resourceCulture);
            }
        }

        internal static string vtt {
            get {
                return ResourceManager.GetString("vtt", resourceCulture);
            }
        }

        internal static string kontrolnas {
            get {
                return ResourceManager.GetString("kontrolnas", resourceCulture);
            }
        }

        internal static string kontrolnas2 {
            get {
                return ResourceManager.GetString("kontrolnas2", resourceCulture);
            }
        }

        internal static string B2Map {
            get {
                return ResourceManager.GetString("B2Map", resourceCulture);
            }
        }

        internal static string B3Map {
            get {
                return ResourceManager.GetString("B3Map", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Icon a2 {
            get {
                object obj = ResourceManager.GetObject("a2", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static string apiTask {
            get {
                return ResourceManager.GetString("apiTask", resourceCulture);
            }
        }

        internal static string conowego {
            get {
                return ResourceManager.GetString("conowego", resourceCulture);
            }
        }

        internal static byte[] zaldevel {
            get {
                object obj = ResourceManager.GetObject("zaldevel", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj_50 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj_60 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj_80 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj2 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_aktualizuj2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_aktualizuj2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv {
            get {
                object obj = ResourceManager.GetObject("icon_csv", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv_50 {
            get {
                object obj = ResourceManager.GetObject("icon_csv_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv_60 {
            get {
                object obj = ResourceManager.GetObject("icon_csv_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv_80 {
            get {
                object obj = ResourceManager.GetObject("icon_csv_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv2 {
            get {
                object obj = ResourceManager.GetObject("icon_csv2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_csv2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_csv2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_csv2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_csv2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc {
            get {
                object obj = ResourceManager.GetObject("icon_doc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc_50 {
            get {
                object obj = ResourceManager.GetObject("icon_doc_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc_60 {
            get {
                object obj = ResourceManager.GetObject("icon_doc_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc_80 {
            get {
                object obj = ResourceManager.GetObject("icon_doc_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc2 {
            get {
                object obj = ResourceManager.GetObject("icon_doc2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_doc2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_doc2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_doc2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_doc2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx {
            get {
                object obj = ResourceManager.GetObject("icon_docx", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx_50 {
            get {
                object obj = ResourceManager.GetObject("icon_docx_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx_60 {
            get {
                object obj = ResourceManager.GetObject("icon_docx_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx_80 {
            get {
                object obj = ResourceManager.GetObject("icon_docx_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx2 {
            get {
                object obj = ResourceManager.GetObject("icon_docx2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_docx2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_docx2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_docx2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_docx2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj_50 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj_60 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj_80 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj2 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodaj2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_dodaj2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf_50 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf_60 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf_80 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf2 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dodajf2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_dodajf2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj_50 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj_60 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj_80 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj2 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_drukuj2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_drukuj2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj_50 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj_60 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj_80 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj2 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edytuj2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_edytuj2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email {
            get {
                object obj = ResourceManager.GetObject("icon_email", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email_50 {
            get {
                object obj = ResourceManager.GetObject("icon_email_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email_60 {
            get {
                object obj = ResourceManager.GetObject("icon_email_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email_80 {
            get {
                object obj = ResourceManager.GetObject("icon_email_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email2 {
            get {
                object obj = ResourceManager.GetObject("icon_email2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_email2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_email2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_email2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html {
            get {
                object obj = ResourceManager.GetObject("icon_html", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html_50 {
            get {
                object obj = ResourceManager.GetObject("icon_html_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html_60 {
            get {
                object obj = ResourceManager.GetObject("icon_html_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html_80 {
            get {
                object obj = ResourceManager.GetObject("icon_html_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html2 {
            get {
                object obj = ResourceManager.GetObject("icon_html2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_html2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_html2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_html2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_html2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa {
            get {
                object obj = ResourceManager.GetObject("icon_kasa", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa_50 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa_60 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa_80 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa2 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kasa2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_kasa2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka_50 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka_60 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka_80 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka2 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kilometrowka2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_kilometrowka2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci_50 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci_60 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci_80 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci2 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_kontrahenci2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_kontrahenci2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta {
            get {
                object obj = ResourceManager.GetObject("icon_korekta", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta_50 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta_60 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta_80 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta2 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_korekta2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_korekta2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef {
            get {
                object obj = ResourceManager.GetObject("icon_ksef", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef_50 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef_60 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef_80 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef2 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ksef2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_ksef2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max {
            get {
                object obj = ResourceManager.GetObject("icon_max", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max_50 {
            get {
                object obj = ResourceManager.GetObject("icon_max_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max_60 {
            get {
                object obj = ResourceManager.GetObject("icon_max_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max_80 {
            get {
                object obj = ResourceManager.GetObject("icon_max_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max2 {
            get {
                object obj = ResourceManager.GetObject("icon_max2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_max2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_max2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_max2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min {
            get {
                object obj = ResourceManager.GetObject("icon_min", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min_50 {
            get {
                object obj = ResourceManager.GetObject("icon_min_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min_60 {
            get {
                object obj = ResourceManager.GetObject("icon_min_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min_80 {
            get {
                object obj = ResourceManager.GetObject("icon_min_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min2 {
            get {
                object obj = ResourceManager.GetObject("icon_min2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_min2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_min2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_min2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus {
            get {
                object obj = ResourceManager.GetObject("icon_minus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_50 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_60 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_80 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini_50 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini_60 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini_80 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini2 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus_mini2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_minus_mini2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus2 {
            get {
                object obj = ResourceManager.GetObject("icon_minus2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_minus2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_minus2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_minus2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_minus2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka {
            get {
                object obj = ResourceManager.GetObject("icon_notatka", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_50 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_60 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_80 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit_50 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit_60 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit_80 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit2 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka_edit2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka_edit2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka2 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_notatka2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_notatka2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty {
            get {
                object obj = ResourceManager.GetObject("icon_noty", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty_50 {
            get {
                object obj = ResourceManager.GetObject("icon_noty_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty_60 {
            get {
                object obj = ResourceManager.GetObject("icon_noty_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty_80 {
            get {
                object obj = ResourceManager.GetObject("icon_noty_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty2 {
            get {
                object obj = ResourceManager.GetObject("icon_noty2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_noty2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_noty2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_noty2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_noty2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje {
            get {
                object obj = ResourceManager.GetObject("icon_operacje", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje_50 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje_60 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje_80 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje2 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_operacje2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_operacje2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf {
            get {
                object obj = ResourceManager.GetObject("icon_pdf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf_50 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf_60 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf_80 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf2 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_pdf2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_pdf2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus {
            get {
                object obj = ResourceManager.GetObject("icon_plus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_50 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_60 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_80 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini_50 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini_60 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini_80 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini2 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus_mini2_801 {
            get {
                object obj = ResourceManager.GetObject("icon_plus_mini2_801", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus2 {
            get {
                object obj = ResourceManager.GetObject("icon_plus2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_plus2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_plus2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_plus2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_plus2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy2 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przelewy2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przelewy2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo_mini2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo_mini2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_lewo2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_lewo2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo_mini2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo_mini2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_lewo2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_lewo2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_mini2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_mini2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo_mini2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo_mini2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo_prawo2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo_prawo2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo2 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_przewin_prawo2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_przewin_prawo2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport {
            get {
                object obj = ResourceManager.GetObject("icon_raport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport_50 {
            get {
                object obj = ResourceManager.GetObject("icon_raport_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport_60 {
            get {
                object obj = ResourceManager.GetObject("icon_raport_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport_80 {
            get {
                object obj = ResourceManager.GetObject("icon_raport_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport2 {
            get {
                object obj = ResourceManager.GetObject("icon_raport2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_raport2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_raport2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_raport2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_raport2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_faktura_na_podstawie {
            get {
                object obj = ResourceManager.GetObject("icon_small_faktura_na_podstawie", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_faktura_na_podstawie_50 {
            get {
                object obj = ResourceManager.GetObject("icon_small_faktura_na_podstawie_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_faktura_na_podstawie_60 {
            get {
                object obj = ResourceManager.GetObject("icon_small_faktura_na_podstawie_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_faktura_na_podstawie_80 {
            get {
                object obj = ResourceManager.GetObject("icon_small_faktura_na_podstawie_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_mail {
            get {
                object obj = ResourceManager.GetObject("icon_small_mail", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_mail_50 {
            get {
                object obj = ResourceManager.GetObject("icon_small_mail_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_mail_60 {
            get {
                object obj = ResourceManager.GetObject("icon_small_mail_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_mail_80 {
            get {
                object obj = ResourceManager.GetObject("icon_small_mail_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_print {
            get {
                object obj = ResourceManager.GetObject("icon_small_print", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_print_50 {
            get {
                object obj = ResourceManager.GetObject("icon_small_print_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_print_60 {
            get {
                object obj = ResourceManager.GetObject("icon_small_print_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_print_80 {
            get {
                object obj = ResourceManager.GetObject("icon_small_print_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_reload {
            get {
                object obj = ResourceManager.GetObject("icon_reload", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_reload {
            get {
                object obj = ResourceManager.GetObject("icon_small_reload", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_reload_50 {
            get {
                object obj = ResourceManager.GetObject("icon_small_reload_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_reload_60 {
            get {
                object obj = ResourceManager.GetObject("icon_small_reload_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_small_reload_80 {
            get {
                object obj = ResourceManager.GetObject("icon_small_reload_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz_50 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz_60 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz_80 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz2 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_sprzedaz2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_sprzedaz2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj_50 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj_60 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj_80 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj2 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_szukaj2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_szukaj2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary {
            get {
                object obj = ResourceManager.GetObject("icon_towary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary_50 {
            get {
                object obj = ResourceManager.GetObject("icon_towary_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary_60 {
            get {
                object obj = ResourceManager.GetObject("icon_towary_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary_80 {
            get {
                object obj = ResourceManager.GetObject("icon_towary_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary2 {
            get {
                object obj = ResourceManager.GetObject("icon_towary2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_towary2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_towary2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_towary2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_towary2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun {
            get {
                object obj = ResourceManager.GetObject("icon_usun", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun_50 {
            get {
                object obj = ResourceManager.GetObject("icon_usun_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun_60 {
            get {
                object obj = ResourceManager.GetObject("icon_usun_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun_80 {
            get {
                object obj = ResourceManager.GetObject("icon_usun_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun2 {
            get {
                object obj = ResourceManager.GetObject("icon_usun2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_usun2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_usun2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_usun2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_usun2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj_50 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj_60 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj_80 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj2 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uzyj2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_uzyj2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej_50 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej_60 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej_80 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej2 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_wiecej2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_wiecej2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls {
            get {
                object obj = ResourceManager.GetObject("icon_xls", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls_50 {
            get {
                object obj = ResourceManager.GetObject("icon_xls_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls_60 {
            get {
                object obj = ResourceManager.GetObject("icon_xls_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls_80 {
            get {
                object obj = ResourceManager.GetObject("icon_xls_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls2 {
            get {
                object obj = ResourceManager.GetObject("icon_xls2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_xls2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_xls2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xls2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_xls2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx_50 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx_60 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx_80 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx2 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_xlsx2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_xlsx2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy_50 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy_60 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy_80 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy2 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy2_50 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy2_50", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy2_60 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy2_60", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_zakupy2_80 {
            get {
                object obj = ResourceManager.GetObject("icon_zakupy2_80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap logo {
            get {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap elvetor2 {
            get {
                object obj = ResourceManager.GetObject("elvetor2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string MF {
            get {
                return ResourceManager.GetString("MF", resourceCulture);
            }
        }

        internal static byte[] wydrukCmr {
            get {
                object obj = ResourceManager.GetObject("wydrukCmr", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukEtykieta {
            get {
                object obj = ResourceManager.GetObject("wydrukEtykieta", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFaktura {
            get {
                object obj = ResourceManager.GetObject("wydrukFaktura", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFakturaB {
            get {
                object obj = ResourceManager.GetObject("wydrukFakturaB", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFakturaDLlewy {
            get {
                object obj = ResourceManager.GetObject("wydrukFakturaDLlewy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFakturaDLprawy {
            get {
                object obj = ResourceManager.GetObject("wydrukFakturaDLprawy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFakturaKrotka {
            get {
                object obj = ResourceManager.GetObject("wydrukFakturaKrotka", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFakturaOO {
            get {
                object obj = ResourceManager.GetObject("wydrukFakturaOO", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFakturaPrzelew {
            get {
                object obj = ResourceManager.GetObject("wydrukFakturaPrzelew", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFinanse {
            get {
                object obj = ResourceManager.GetObject("wydrukFinanse", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukFinanseKP {
            get {
                object obj = ResourceManager.GetObject("wydrukFinanseKP", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukGW {
            get {
                object obj = ResourceManager.GetObject("wydrukGW", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukKoperta {
            get {
                object obj = ResourceManager.GetObject("wydrukKoperta", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukKopertaSeryjna {
            get {
                object obj = ResourceManager.GetObject("wydrukKopertaSeryjna", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukKP {
            get {
                object obj = ResourceManager.GetObject("wydrukKP", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukMultiPaczka {
            get {
                object obj = ResourceManager.GetObject("wydrukMultiPaczka", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukNadanie {
            get {
                object obj = ResourceManager.GetObject("wydrukNadanie", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukNadanie_new {
            get {
                object obj = ResourceManager.GetObject("wydrukNadanie_new", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukNota {
            get {
                object obj = ResourceManager.GetObject("wydrukNota", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukNotaOdsetkowa {
            get {
                object obj = ResourceManager.GetObject("wydrukNotaOdsetkowa", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPaczka {
            get {
                object obj = ResourceManager.GetObject("wydrukPaczka", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPaczka24 {
            get {
                object obj = ResourceManager.GetObject("wydrukPaczka24", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPonaglenieDoZaplaty {
            get {
                object obj = ResourceManager.GetObject("wydrukPonaglenieDoZaplaty", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPrzelew {
            get {
                object obj = ResourceManager.GetObject("wydrukPrzelew", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPrzelewPaczka {
            get {
                object obj = ResourceManager.GetObject("wydrukPrzelewPaczka", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPrzelewUrzad {
            get {
                object obj = ResourceManager.GetObject("wydrukPrzelewUrzad", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukPrzelewZUS {
            get {
                object obj = ResourceManager.GetObject("wydrukPrzelewZUS", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrSprzedazy {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrSprzedazy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrSprzedazy_xls {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrSprzedazy_xls", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrSprzedazyMarza {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrSprzedazyMarza", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrSprzedazyOSS {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrSprzedazyOSS", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrSprzedazyParagonow {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrSprzedazyParagonow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrSprzedazyWaluta {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrSprzedazyWaluta", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukRejstrZakupow {
            get {
                object obj = ResourceManager.GetObject("wydrukRejstrZakupow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWArkuszSpisZNatury {
            get {
                object obj = ResourceManager.GetObject("wydrukWArkuszSpisZNatury", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWCennik {
            get {
                object obj = ResourceManager.GetObject("wydrukWCennik", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWezwanieDoZaplaty {
            get {
                object obj = ResourceManager.GetObject("wydrukWezwanieDoZaplaty", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWInwentaryzacja {
            get {
                object obj = ResourceManager.GetObject("wydrukWInwentaryzacja", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWKilometry {
            get {
                object obj = ResourceManager.GetObject("wydrukWKilometry", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWKilometry2 {
            get {
                object obj = ResourceManager.GetObject("wydrukWKilometry2", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWNieRozliczonaKontrahentom {
            get {
                object obj = ResourceManager.GetObject("wydrukWNieRozliczonaKontrahentom", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWNieRozliczonaSprzedaz {
            get {
                object obj = ResourceManager.GetObject("wydrukWNieRozliczonaSprzedaz", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWObrotyTowarow {
            get {
                object obj = ResourceManager.GetObject("wydrukWObrotyTowarow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWPaliwa {
            get {
                object obj = ResourceManager.GetObject("wydrukWPaliwa", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWPlatnosci {
            get {
                object obj = ResourceManager.GetObject("wydrukWPlatnosci", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWRaportKasowy {
            get {
                object obj = ResourceManager.GetObject("wydrukWRaportKasowy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWRemanent {
            get {
                object obj = ResourceManager.GetObject("wydrukWRemanent", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWSpisZNatury {
            get {
                object obj = ResourceManager.GetObject("wydrukWSpisZNatury", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWSprzedaz {
            get {
                object obj = ResourceManager.GetObject("wydrukWSprzedaz", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWSprzedazHandlowiec {
            get {
                object obj = ResourceManager.GetObject("wydrukWSprzedazHandlowiec", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWSprzedazParagonow {
            get {
                object obj = ResourceManager.GetObject("wydrukWSprzedazParagonow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWSprzedazTowarow {
            get {
                object obj = ResourceManager.GetObject("wydrukWSprzedazTowarow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWSprzedazTowarowKontrahenta {
            get {
                object obj = ResourceManager.GetObject("wydrukWSprzedazTowarowKontrahenta", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWStanIlosciowy {
            get {
                object obj = ResourceManager.GetObject("wydrukWStanIlosciowy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWykresObrotyKlientow {
            get {
                object obj = ResourceManager.GetObject("wydrukWykresObrotyKlientow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWykresObrotyKlientowKolowy {
            get {
                object obj = ResourceManager.GetObject("wydrukWykresObrotyKlientowKolowy", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWykresObrotyTowary {
            get {
                object obj = ResourceManager.GetObject("wydrukWykresObrotyTowary", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] wydrukWZyskiTowarow {
            get {
                object obj = ResourceManager.GetObject("wydrukWZyskiTowarow", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] ZestawieniSprzedazyZaOkresKontrahentom {
            get {
                object obj = ResourceManager.GetObject("ZestawieniSprzedazyZaOkresKontrahentom", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
