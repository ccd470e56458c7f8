/*
 * Exports accounting documents into a text file of nested, brace-delimited blocks. Generuj turns
 * the optional date strings into SQL filter fragments and reads sales documents from the dok
 * table, plus purchase documents when asked. For each document it appends to one in-memory list a
 * counterparty block and a document block. The document block holds item lines, ledger entries,
 * VAT register rows and settlement entries. The list reaches the Windows-1250 file only after both
 * loops finish, so an error part-way leaves the file created but empty. The mk field, set from
 * MalaKsiegowosc at the start of each call, switches ledger accounts and drops the balancing and
 * settlement entries. Dok, slwKraj, kontrahent and the finanseZapytanie string are reused across
 * iterations rather than created per document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace ZaldeVel.Operacje.Format30
{
    /// <summary>
    /// Holds no state between exports apart from mk. Each call to Generuj does all of its work on
    /// local objects and writes one complete file.
    /// </summary>
    class cFormat3
    {
         /// <summary>
         /// Copied from the MalaKsiegowosc argument at the start of every Generuj call and read by
         /// every mk branch later in that call. When true, ledger entries use the fixed accounts
         /// "7" and "10", and the balancing, VAT, Transakcja and Rozliczenie entries are left out.
         /// </summary>
         bool mk;
         /// <summary>
         /// od_dnia and do_dnia are date strings, either of which may be empty to leave that end of
         /// the range open. Zakupowe adds the purchase documents after the sales ones. Paragony
         /// picks the sales type list that includes receipts. The method returns nothing; it
         /// reports success or failure only through a message window.
         /// </summary>
         public void Generuj(string nazwaPliku, string od_dnia, string do_dnia, bool Zakupowe, bool Paragony, bool MalaKsiegowosc)
        {
            // Only the exact empty string stops the export. The check happens before any query
            // runs, before the progress window opens and before the file is touched.
            if (nazwaPliku == "") return;
            // Stored on the instance because the ledger and settlement code further down reads mk
            // rather than the parameter. A reused object takes the flag of its latest call.
            mk = MalaKsiegowosc;

            // The same variable first holds the sales result set. It is reassigned to the purchase
            // result set when Zakupowe is set.
            IZestawRekordowService sql;
            cFirma firma = new cFirma();
            List<string> lista = new List<string>();

            string query = null;
            string query2 = null;

            string zapytanieDlaSprzedaz = null;
            string zapytanieDlaZakup = null;

            string datadla = null;
            string datado = null;

            // Every country lookup below first resets kod to "PL" and replaces it only when the
            // dictionary returns a non-empty code. A missing or blank country therefore comes out
            // as "PL".
            string kod = "PL";
            cKontrahent kontrahent = new cKontrahent();


            cDok Dok;
            // A single dictionary object serves every country lookup in both loops. After each
            // CzyJestPoId call, its kod field reflects only that call.
            cSlownik slwKraj = new cSlownik(cSlownikPola.TYP_KRAJ);

            // The chosen constant is pasted inside "typ in (...)". Paragony therefore decides only
            // which document types qualify, not how they are written.
            if (Paragony)
                zapytanieDlaSprzedaz = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse;
            else
                zapytanieDlaSprzedaz = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezParagonow;

            // Purchases always use the one type list, whatever the Paragony setting.
            zapytanieDlaZakup = cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse;
            string data = "";
            string data2 = "";

            string datawhere3 = "";


            // Each non-empty input is parsed with Convert.ToDateTime and converted to a SQL
            // literal. A string that cannot be parsed throws here, outside the try block below, so
            // the exception reaches the caller. An empty input leaves its literal null, and the
            // branches below never use it.
            if (!string.IsNullOrEmpty(od_dnia)) datadla = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            if (!string.IsNullOrEmpty(do_dnia)) datado = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));

            // Three fragments are built, one per date column. data filters otrz and serves
            // purchases, data2 filters wyst, and datawhere3 filters sprz. The last two serve the
            // two halves of the sales query. Each fragment starts with " and " so it can be
            // appended straight after an existing condition. When both inputs are empty, all three
            // stay "" and no date filter applies.
            if (!string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // The inputs are compared as strings, not as parsed dates. Two spellings of the
                // same day therefore take the range branch, which still selects only that day
                // because both bounds are inclusive.
                if (od_dnia != do_dnia)
                {
                    data = "" + " and  ((otrz>=" + datadla + ") and (otrz<=" + datado + ")) ";
                    data2 = "" + " and  ((wyst>=" + datadla + ") and (wyst<=" + datado + ")) ";
                    datawhere3 = " and  ((sprz>=" + datadla + ") and (sprz<=" + datado + ")) ";
                }
                else
                {
                    data = "" + " and  (otrz=" + datadla + ")  ";
                    data2 = "" + " and  (wyst=" + datadla + ")  ";
                    datawhere3 = " and  (sprz=" + datadla + ")  ";
                }
            }
            else if (!string.IsNullOrEmpty(od_dnia) && string.IsNullOrEmpty(do_dnia))
            {
                // Only a start date given: each fragment becomes an open-ended lower bound using
                // >= on its column.
                data = "" + " and ((otrz>=" + datadla + ") ) ";
                data2 = "" + " and ((wyst>=" + datadla + ") ) ";
                datawhere3 = " and ((sprz>=" + datadla + ") ) ";
            }
            else if (string.IsNullOrEmpty(od_dnia) && !string.IsNullOrEmpty(do_dnia))
            {
                // Only an end date given: each fragment becomes an upper bound using <=, so
                // everything up to and including that day qualifies.
                data = "" + " and  ((otrz<=" + datado + ")) ";
                data2 = "" + " and  ((wyst<=" + datado + ")) ";
                datawhere3 = " and  ((sprz<=" + datado + ")) ";
            }



            // Both branches assemble the same clauses and differ only in whitespace. The ORDER BY
            // below is appended after the branch, so both get it.
            if (mDanePodstawowe.MySql == 1)
            {
                // Rows with mc true are filtered by their wyst date, and rows with mc false by
                // their sprz date. The parentheses keep each date fragment tied to its own mc
                // branch. For example, with only a start date, mc=true rows need wyst >= start and
                // the others need sprz >= start. Of the selected columns, the loop reads only id.
                query = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok    where   dok.typ in (" + zapytanieDlaSprzedaz + ") and (( mc= true " + data2 + " ) or (mc=false " + datawhere3 + " ) ) ";
                // Purchases are filtered only on the otrz column, through the data fragment. They
                // have no mc split.
                query2 = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  where   dok.typ in (" + zapytanieDlaZakup + ") " + data + "  ";
            }
            else
            {
                query = "SELECT id,kraj,idkontr,wyst , nazwa FROM  dok   where   dok.typ in (" + zapytanieDlaSprzedaz + ") and (( mc= true " + data2 + " ) or (mc=false " + datawhere3 + " ) )";
                query2 = " SELECT id,kraj,idkontr,wyst , nazwa FROM  dok  where   dok.typ in (" + zapytanieDlaZakup + ") " + data + "  ";
            }
            // Both sets are ordered by wyst and then nr, and the file follows that order within
            // the sales part and within the purchase part.
            query = query + "  ORDER BY wyst , nr;";
            query2 = query2 + "  ORDER BY wyst , nr;";
            Dok = new cDok();
            cDok dok_s = new cDok();
            StreamWriter sw;
            cVat vat;
            string finanseZapytanie = "";


            // The progress window is shown inside the try block. Both the success path and the
            // catch close it.
            var fP = new fProgresBar();
            // FileMode.Create makes a new file or truncates an existing one. Because output is
            // collected in lista and written only after both loops, any exception before that
            // point leaves an empty file at this path.
            using (FileStream stream = new FileStream(nazwaPliku, FileMode.Create))
            {
                // Windows-1250 is the Central European code page. The fixed texts below that
                // contain Polish letters, and the document data, are written in it.
                sw = new StreamWriter(stream, Encoding.GetEncoding("Windows-1250"));
                try
                {
                    {
                        fP.Show();
                        fP.setText("Eksport dokumentów");

                        fP.SetValue(0);
                        // Each block is a name followed by "{" on its own line, tab-indented
                        // fields written as key=value, and a closing "}". Nested blocks add one
                        // more tab. The INFO block describes the program and the company issuing
                        // the export.
                        lista.Add("INFO{");
                        lista.Add("\tNazwa programu='" + mDanePodstawowe.NazwaProgramu + "'");
                        lista.Add("\tWersja_programu=" + Application.ProductVersion);
                        lista.Add("\tWersja szablonu=" + (mk ? "3.2" : "3.2"));
                        lista.Add("\tKontrahent{");
                        // The company id is written with a leading minus, for example id 3 becomes
                        // "id=-3". Counterparty ids are offset from 65535 instead, as described
                        // below.
                        lista.Add("\t\tid=-" + firma.id);
                        lista.Add("\t\tnazwa=" + firma.nazwa);
                        lista.Add("\t\tmiejscowosc=" + firma.miejscowosc);
                        lista.Add("\t\tulica=" + firma.ulica);
                        lista.Add("\t\tkodpocz=" + firma.kodPocztowy);
                        lista.Add("\t\tnip=" + firma.nip);



                        lista.Add("\t}");
                        lista.Add("}");



                        // The sales result set is read first, so all sales documents precede all
                        // purchase documents in the file.
                        sql = new ZestawRekordowService(query);
                        sql.pierwszyRekord();
                        int cd = 0;
                        // One iteration per sales row. fP.Step advances the progress bar once per
                        // document, and the cursor advances at the end of the body with
                        // sql.nastepnyRekord.
                        while (!sql.czyKoniec())
                        {
                            fP.Step();
                            cd++;
                            // Dok is reloaded from the id of the current row, and every Dok field
                            // used afterwards belongs to this document. The same Dok object is
                            // reused for all rows.
                            Dok.CzyJestDokumentPoId(sql.wartoscCalkowita("id"));
                            // The sales Kontrahent block is filled from this kontrahent record.
                            // The kh* fields in the Dokument block come from Dok's own fields, so
                            // the two may differ.
                            kontrahent.CzyJestPoId(Dok.idKontrahent);
                            cTypDok TD;
                            TD = new cTypDok(Dok.typ);
                            // The "FS" default never reaches the output, because TD.Skrot replaces
                            // it on the rodzaj_dok line before its first read.
                            string typDkNaglowek = "FS";
                            lista.Add("Kontrahent{");
                            //kontrahent

                            lista.Add("\tNotatka_Dl{");
                            {
                                // The note is written as stored. Unlike the name below, its line
                                // breaks are not stripped, so a multi-line note continues onto
                                // following lines of the file.
                                lista.Add("\t\topis=" + kontrahent.notatka);
                            }
                            lista.Add("\t}");

                            // Ids are written as 65535 minus the stored id, for example 100
                            // becomes 65435. The same transform is applied to khid, odid and the
                            // item idtw, so equal ids stay equal across blocks.
                            lista.Add("\tid=" + (65535 - kontrahent.id));
                            lista.Add("\tkod=" + kontrahent.indeks);
                            // CR and LF are removed so the name stays on its single key=value
                            // line.
                            lista.Add("\tnazwa=" + kontrahent.nazwa.Replace("\n", "").Replace("\r", ""));
                            // The EU prefix is glued in front of the NIP, for example "DE" and
                            // "123" give "DE123". With an empty prefix, the bare NIP is written.
                            lista.Add("\tnip=" + kontrahent.nipPrefixUE + kontrahent.nip);
                            // statusUE is 1 only when the prefix is non-empty and not "PL". For
                            // example, "DE" gives 1, while "" or "PL" give 0.
                            lista.Add("\tstatusUE=" + ((kontrahent.nipPrefixUE != "" && kontrahent.nipPrefixUE != "PL") ? "1" : "0"));
                            lista.Add("\ttel1=" + kontrahent.tel);
                            lista.Add("\temail=" + kontrahent.email);
                            lista.Add("\tnazwisko=" + kontrahent.osoba);
                            lista.Add("\tbnazwa=" + kontrahent.bank);
                            lista.Add("\tbkonto=" + kontrahent.nrKonta);
                            lista.Add("\tpesel=" + kontrahent.pesel);
                            lista.Add("\tregon=" + kontrahent.regon);
                            lista.Add("\tmiejscowosc=" + kontrahent.miejscowosc);

                            string ulica = null;
                            // With AutomatycznieUL off, the street is copied as stored. With it
                            // on, a street starting with one of four known prefixes is kept, and
                            // anything else gets "ul. " added. The resulting ulica is also reused
                            // for khadres and khulica in the Dokument block.
                            if (!mDanePodstawowe.AutomatycznieUL)
                            {
                                ulica = kontrahent.ulicaPelna;
                            }
                            else
                            {
                                // The length check keeps Substring(0, 3) from throwing. Values of
                                // two characters or fewer, including the empty string, are written
                                // unchanged.
                                if (kontrahent.ulicaPelna.Length > 2)
                                {
                                    // Only the first three characters are compared, lower-cased,
                                    // so "UL. Długa" and "ul. Długa" both match "ul.".
                                    switch (kontrahent.ulicaPelna.Substring(0, 3).ToLower())
                                    {
                                        case "ul.": ulica = kontrahent.ulicaPelna; break;
                                        case "os.": ulica = kontrahent.ulicaPelna; break;
                                        case "pl.": ulica = kontrahent.ulicaPelna; break;
                                        case "al.": ulica = kontrahent.ulicaPelna; break;
                                        // Any other start produces "ul. " followed by
                                        // Dok.ulicaPelna. The result can end up in the Kontrahent
                                        // block and in the Dokument block.
                                        default: ulica = "ul. " + Dok.ulicaPelna; break;
                                    }
                                }
                                else ulica = kontrahent.ulicaPelna;
                            }
                            lista.Add("\tulica=" + ulica);
                            lista.Add("\tkodpocz=" + kontrahent.KodPocztowy);
                            // A counterparty counts as a natural person when its flag is set or
                            // when its name is exactly "Klient detaliczny", with case and spacing
                            // as given.
                            lista.Add("\tosfiz=" + ((kontrahent.osobaFizyczna || kontrahent.nazwa == "Klient detaliczny") ? "1" : "0"));
                            lista.Add("\tstatusUE=" + ((kontrahent.nipPrefixUE != "" && kontrahent.nipPrefixUE != "PL") ? "1" : "0"));
                            kod = "PL";
                            // Looks up the counterparty's kraj_id. A blank kod keeps the "PL" set
                            // just before, and krajNazwa is written from the counterparty's own
                            // text independently of this lookup.
                            slwKraj.CzyJestPoId(kontrahent.kraj_id);
                            if (slwKraj.kod != "") kod = slwKraj.kod;
                            lista.Add("\tkrajKod=" + kod);
                            lista.Add("\tkrajNazwa=" + kontrahent.kraj);

                            lista.Add("}");
                            lista.Add("Dokument{");

                            lista.Add("\t");
                            // The document type's abbreviation becomes symbol FK, obsluguj jak,
                            // typ_dk and seria. Later tests on typDkNaglowek pick the OSS and
                            // intra-EU variants.
                            lista.Add("\trodzaj_dok=sprzedaży");typDkNaglowek=TD.Skrot;
                            lista.Add("\tsymbol FK=" + typDkNaglowek);
                            lista.Add("\tobsluguj jak=" + typDkNaglowek);
                            lista.Add("\ttyp_dk=" + typDkNaglowek);
                            lista.Add("\tseria=" + typDkNaglowek);
                            // The amount still due is brutto minus zaplacono, for example 123.00 -
                            // 23.00 = 100.00. Amounts pass through ToString() and then have
                            // mDanePodstawowe.Przecinek replaced by a dot, so each value is
                            // written with a dot.
                            lista.Add("\tdozaplaty=" + (Dok.brutto - Dok.zaplacono).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            if (Dok.kurs != 0)
                            {
                                // With a rate, the due amount is converted by dividing by kurs,
                                // for example 100 / 4 = 25. A zero kurs is treated as no rate, and
                                // the domestic amount is repeated rather than divided by zero.
                                lista.Add("\twdozaplaty=" + ((Dok.brutto - Dok.zaplacono) / Dok.kurs).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            }
                            else
                            {
                                lista.Add("\twdozaplaty=" + (Dok.brutto - Dok.zaplacono).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            }
                            lista.Add("\tRozrachunek{");
                            lista.Add("\t\tkwota=" + Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            // A zero kurs means the document has no foreign currency. kwota and
                            // wkwota then both carry brutto, and kurs is written as "1".
                            lista.Add("\t\twkwota=" + ((Dok.kurs == 0) ? Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : Dok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                            lista.Add("\t\twaluta=" + Dok.waluta);
                            lista.Add("\t\tkurs=" + ((Dok.kurs == 0) ? "1" : Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                            lista.Add("\t}");

                            String finanseLinia;
                            // Settlement lines are rebuilt only for documents with a payment.
                            // Otherwise finanseZapytanie keeps the previous document's text, but
                            // it is emitted only under the same zaplacono != 0 condition further
                            // down.
                            if (Dok.zaplacono != 0)
                            {
                                finanseZapytanie = "";
                                // Finance items are linked to this document either as dok_id or as
                                // koszt_id and are ordered by poz_f_id descending, so the most
                                // recent finance entry comes first.
                                IZestawRekordowService finanse = new ZestawRekordowService(@"select finanse.id, finanse.nazwa as numer, nazwa_dok,poz_rozliczono, data, opis   from ((finanse_poz)  inner join finanse on finanse.id=finanse_poz.poz_f_id)  where dok_id=" + Dok.id + "  or koszt_id=" + Dok.id + " order by poz_f_id desc ");
                                // The body runs once before czyKoniec is first checked, so
                                // entering the loop rests on czyPoczatek reporting false for the
                                // opened set.
                                if (!finanse.czyPoczatek())
                                    do
                                    {
                                        finanseLinia = "";
                                        finanseLinia += "\tRozliczenie{";
                                        // The settlement sign is flipped relative to the amount: a
                                        // negative poz_rozliczono such as -50 gives IdDlaRozliczen
                                        // 1, and zero or positive gives -1.
                                        finanseLinia += "\n" + "\t\tIdDlaRozliczen =" + ((finanse.wartoscDziesietna("poz_rozliczono") < 0) ? "1" : "-1");
                                        finanseLinia += "\n" + "\t\tdSymbol =" + finanse.wartoscTekstowa("numer");
                                        finanseLinia += "\n" + "\t\tkwota=" + finanse.wartoscDziesietna("poz_rozliczono").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                        finanseLinia += "\n" + "\t}" + "\n";
                                        // Each settlement is one string with embedded newlines. It
                                        // is later added to lista as a single element, so
                                        // WriteLine writes these lines plus an extra blank line
                                        // after the trailing "\n".
                                        finanseZapytanie += finanseLinia;
                                        finanse.nastepnyRekord();
                                    } while (!finanse.czyKoniec());


                            }


                            lista.Add("\tNazwaRodzaju =Dokumenty\u00A0sprzedaży");
                            lista.Add("\tFK nazwa =" + Dok.nazwa);
                            lista.Add("\tkod =" + Dok.nazwa);
                            lista.Add("\tkod_obcy =" + Dok.nrDokDostawcy);

                            lista.Add("\tnazwa =" + TD.nazwa);
                            // Dates are formatted as yyyy-MM-dd. For sales, both datasp and
                            // datarej take the sale date sprz.
                            lista.Add("\tdata =" + Dok.wyst.ToString("yyyy-MM-dd"));
                            lista.Add("\tdatasp =" + Dok.sprz.ToString("yyyy-MM-dd"));
                            lista.Add("\tdatarej =" + Dok.sprz.ToString("yyyy-MM-dd"));


                            // The kh* fields repeat the counterparty data from the document
                            // record, with the same 65535 id offset as the Kontrahent block.
                            lista.Add("\tkhid=" + (65535 - Dok.idKontrahent));
                            lista.Add("\tkhkod=" + Dok.indeksKontrahent);
                            lista.Add("\tkhnazwa=" + Dok.nazwaKontrahent.Replace("\r", " "));
                            lista.Add("\tkhnip=" + Dok.nipPrefixUE + Dok.nip);
                            lista.Add("\tkhpesel=" + Dok.pesel);
                            lista.Add("\tkhregon=" + Dok.Regon);
                            lista.Add("\tkhmiasto=" + Dok.miasto);
                            lista.Add("\tkhadres=" + ulica);
                            lista.Add("\tkhkodpocz=" + Dok.kodPocztowy);
                            kod = "PL";
                            slwKraj.CzyJestPoId(Dok.kraj_id);
                            if (slwKraj.kod != "") kod = slwKraj.kod;
                            lista.Add("\tkhkrajKod=" + kod);
                            lista.Add("\tkhkrajNazwa=" + Dok.kraj);


                            // wplaty carries the amount already paid, unsigned for sales.
                            lista.Add("\twplaty=" + Dok.zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, "."));

                            // A payment deadline is written only when bezTerminu is 0. Any other
                            // value omits the plattermin line entirely.
                            if (Dok.bezTerminu == 0)
                            {
                                lista.Add("\tplattermin=" + Dok.termin.ToString("yyyy-MM-dd"));
                            }

                            // Only a payment form that lower-cases to exactly "gotówka" goes to
                            // the KASA register. Every other value, including an empty one, goes
                            // to BANK.
                            lista.Add("\trejestr_platnosci=" + (Dok.platnosc.ToLower() == "gotówka" ? "KASA" : "BANK"));
                            lista.Add("\tforma_platnosci=" + Dok.platnosc);

                            // Sales amounts keep their stored signs. The purchase loop negates the
                            // same fields.
                            lista.Add("\tnetto=" + Dok.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            lista.Add("\tvat=" + Dok.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            lista.Add("\tnaliczenie_VAT=");
                            lista.Add("\tmetoda_VAT=");

                            // nettoCzyBrutto is written as its default string form, without any
                            // mapping.
                            lista.Add("\tod_brutto=" + Dok.nettoCzyBrutto);

                            lista.Add("\tkurs=" + Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            lista.Add("\twaluta=" + Dok.waluta);
                            lista.Add("\twalnetto=" + Dok.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            lista.Add("\twalbrutto=" + Dok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            lista.Add("\twartprzychod=" + Dok.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            // kursdoch uses the same zero-means-1 rule as the Rozrachunek kurs.
                            // The plain kurs line above writes the raw value, including 0.
                            lista.Add("\tkursdoch=" + ((Dok.kurs == 0) ? "1" : Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."))); ;


                            // A positive skorygowany marks a correction. PierwszyDokKorygowany
                            // resolves it to a document id, which a fresh dok_s loads. Its name
                            // and issue date then fill NazwaKor, DataKor and both nested reference
                            // blocks. Without a correction, NazwaKor just repeats the type
                            // abbreviation.
                            if (Dok.skorygowany > 0)
                            {
                                dok_s = new cDok();
                                dok_s.CzyJestDokumentPoId(Dok.PierwszyDokKorygowany(Dok.skorygowany));
                                lista.Add("\tNazwaKor=" + dok_s.nazwa);
                                lista.Add("\tDataKor=" + dok_s.wyst.ToString("yyyy-MM-dd"));
                                lista.Add("\tDokument korygowany{");
                                lista.Add("\t\ttyp =0");
                                lista.Add("\t\tkod =" + dok_s.nazwa);
                                lista.Add("\t}");
                                lista.Add("\tDokument nadrzędny{");
                                lista.Add("\t\ttyp =0");
                                lista.Add("\t\tkod =" + dok_s.nazwa);
                                lista.Add("\t}");
                            }
                            else lista.Add("\tNazwaKor=" + typDkNaglowek);

                            lista.Add("\topis=" + Dok.opis.Replace("\r", " ").Replace("\n", " "));

                            lista.Add("\tMPP =" + (Dok.podzielonaPlatnosc ? "1" : "0"));
                            lista.Add("\tmppFlags =" + (Dok.podzielonaPlatnosc ? "1" : "0"));
                            // The 29-element array is replaced at once by the one
                            // Oznaczenie_jpk_vat_odczyt returns. Each mDanePodstawowe.jpk_*
                            // constant is an index into it, and "1" marks a set flag.
                            string[] tablica_jpk = new string[29];
                            tablica_jpk = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(Dok.oznaczenieJpkVAT);

                            string s = ""; string g = "";
                            // Set flags are joined with commas in the fixed order of these lines,
                            // for example SW and TP give "SW,TP". With no flags, s stays "" and
                            // the line below reads "JPK_V7 =".
                            if (tablica_jpk[mDanePodstawowe.jpk_SW] == "1") { s += ((s != "") ? "," : "") + "SW"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_EE] == "1") { s += ((s != "") ? "," : "") + "EE"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_TP] == "1") { s += ((s != "") ? "," : "") + "TP"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_TT_WNT] == "1") { s += ((s != "") ? "," : "") + "TT_WNT"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_TT_D] == "1") { s += ((s != "") ? "," : "") + "TT_D"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_MR_T] == "1") { s += ((s != "") ? "," : "") + "MR_T"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_MR_UZ] == "1") { s += ((s != "") ? "," : "") + "MR_UZ"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_I_42] == "1") { s += ((s != "") ? "," : "") + "I_42"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_I_63] == "1") { s += ((s != "") ? "," : "") + "I_63"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_B_SPV] == "1") { s += ((s != "") ? "," : "") + "B_SPV"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1") { s += ((s != "") ? "," : "") + "B_SPV_DOSTAWA"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1") { s += ((s != "") ? "," : "") + "B_MPV_PROWIZJA"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_MPP] == "1") { s += ((s != "") ? "," : "") + "MPP"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_WSTO_EE] == "1") { s += ((s != "") ? "," : "") + "WSTO_EE"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_IED] == "1") { s += ((s != "") ? "," : "") + "IED"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_IMP] == "1") { s += ((s != "") ? "," : "") + "IMP"; }

                            // The GTU codes are collected into g the same way. g is written in
                            // every Rejestr block rather than in the Dokument header, which gets
                            // s.
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_01] == "1") { g += ((g != "") ? "," : "") + "GTU_01"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_02] == "1") { g += ((g != "") ? "," : "") + "GTU_02"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_03] == "1") { g += ((g != "") ? "," : "") + "GTU_03"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_04] == "1") { g += ((g != "") ? "," : "") + "GTU_04"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_05] == "1") { g += ((g != "") ? "," : "") + "GTU_05"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_06] == "1") { g += ((g != "") ? "," : "") + "GTU_06"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_07] == "1") { g += ((g != "") ? "," : "") + "GTU_07"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_08] == "1") { g += ((g != "") ? "," : "") + "GTU_08"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_09] == "1") { g += ((g != "") ? "," : "") + "GTU_09"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_10] == "1") { g += ((g != "") ? "," : "") + "GTU_10"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_11] == "1") { g += ((g != "") ? "," : "") + "GTU_11"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_12] == "1") { g += ((g != "") ? "," : "") + "GTU_12"; }
                            if (tablica_jpk[mDanePodstawowe.jpk_GTU_13] == "1") { g += ((g != "") ? "," : "") + "GTU_13"; }
                            // The procedure flags in s belong to the document as a whole.
                            lista.Add("\tJPK_V7 =" + s);
                            // The buyer block repeats the Dok counterparty fields. Here both CR
                            // and LF in the name become spaces, and the street is the ulica chosen
                            // earlier.
                            lista.Add("\tDane nabywcy{");
                            //kontrahentNabywcy
                            {
                                lista.Add("\t\tkhid=" + (65535 - Dok.idKontrahent));
                                lista.Add("\t\tkhkod=" + Dok.indeksKontrahent);
                                lista.Add("\t\tkhnazwa=" + Dok.nazwaKontrahent.Replace("\r", " ").Replace("\n", " "));
                                lista.Add("\t\tkhnip=" + Dok.nipPrefixUE + Dok.nip);
                                lista.Add("\t\tkhpesel=" + Dok.pesel);
                                lista.Add("\t\tkhregon=" + Dok.Regon);
                                lista.Add("\t\tkhmiasto=" + Dok.miasto);
                                lista.Add("\t\tkhulica=" + ulica);
                                lista.Add("\t\tkhkodpocz=" + Dok.kodPocztowy);
                                kod = "PL";
                                slwKraj.CzyJestPoId(Dok.kraj_id);
                                if (slwKraj.kod != "") kod = slwKraj.kod;
                                lista.Add("\t\tkhkrajKod=" + kod);
                                lista.Add("\t\tkhkrajNazwa=" + Dok.kraj);

                            }
                            lista.Add("\t}");
                            // odid reuses the buyer's id with the 65535 offset. The remaining
                            // fields come from the document's separate receiver fields.
                            lista.Add("\tDane odbiorcy{");
                            {
                                lista.Add("\t\todid=" + (65535 - Dok.idKontrahent));
                                lista.Add("\t\todnazwa=" + Dok.odbiorca.Replace("\r", " ").Replace("\n", ""));
                                lista.Add("\t\todnip=" + Dok.nipOdbiorca);
                                lista.Add("\t\todmiasto=" + Dok.miejscowoscOdbiorca);
                                lista.Add("\t\todulica=" + Dok.ulicaOdbiorca);
                                lista.Add("\t\todkodpocz=" + Dok.kodPocztowyOdbiorca);
                            }
                            lista.Add("\t}");
                            // query is reused for the item lookup, which is harmless because the
                            // sales set was already opened. The id from the current sql row is the
                            // same one Dok was loaded from.
                            query = "select * from dane where nrdok in (" + sql.wartoscCalkowita("id") + ") ";
                            IZestawRekordowService dane = new ZestawRekordowService(query);
                            while (!dane.czyKoniec())
                            {
                                lista.Add("\tPozycja dokumentu{");
                                // Item ids get the same 65535 offset as counterparties.
                                lista.Add("\t\tidtw=" + (65535 - dane.wartoscCalkowita("idtow")));
                                lista.Add("\t\tkodTW=" + dane.wartoscTekstowa("indeks"));
                                lista.Add("\t\tNazwa_Dl{");
                                // The long description keeps line structure by turning LF into
                                // "#*" and dropping CR. The short opis below flattens it instead.
                                // For example "A\r\nB" becomes "A#*B" here and "A B" in opis.
                                lista.Add("\t\t\topis=" + dane.wartoscTekstowa("nazwa").Replace("\n", "#*").Replace("\r", ""));
                                lista.Add("\t\t}");
                                lista.Add("\t\topis=" + dane.wartoscTekstowa("nazwa").Replace("\r", " ").Replace("\n", ""));



                                // Quantity and the prices are taken as column text, with the
                                // separator swapped for a dot, so their digits are written exactly
                                // as the data layer formats them.
                                lista.Add("\t\tilosc=" + dane.wartoscTekstowa("ilosc").Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\tjm=" + dane.wartoscTekstowa("jm"));

                                // cenabaza is the list price. cena subtracts the discount as a
                                // fraction of it: cena 100 with rabat 0.1 gives 100 - 10 = 90.
                                lista.Add("\t\tcenabaza=" + dane.wartoscTekstowa("cena").Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\tcena=" + (dane.wartoscDziesietna("cena") - dane.wartoscDziesietna("cena") * dane.wartoscDziesietna("rabat")).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\twartnetto=" + dane.wartoscTekstowa("netto").Replace(mDanePodstawowe.Przecinek, "."));
                                // The line's VAT is derived rather than read, as brutto minus
                                // netto, for example 123 - 100 = 23.
                                lista.Add("\t\twartvat=" + (dane.wartoscDziesietna("brutto") - dane.wartoscDziesietna("netto")).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                // The rate is scaled by 10000 and truncated to an integer, for
                                // example vatw 0.23 gives 2300. Any digits beyond the fourth
                                // decimal are cut off, not rounded.
                                lista.Add("\t\twartstvat=" + ((int)(dane.wartoscDziesietna("vatw") * 10000)));
                                // When cena_waluta is above zero, walnetto and walbrutto take the
                                // netto and brutto columns. Otherwise they take netto_waluta and
                                // brutto_waluta.
                                if (dane.wartoscDziesietna("cena_waluta") > 0)
                                {
                                    lista.Add("\t\twalnetto=" + dane.wartoscTekstowa("netto").Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t\twalbrutto=" + dane.wartoscTekstowa("brutto").Replace(mDanePodstawowe.Przecinek, "."));
                                }
                                else
                                {
                                    lista.Add("\t\twalnetto=" + dane.wartoscTekstowa("netto_waluta").Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t\twalbrutto=" + dane.wartoscTekstowa("brutto_waluta").Replace(mDanePodstawowe.Przecinek, "."));
                                }
                                // The rate text is matched case-insensitively: "zw" gives -1 and
                                // "np" gives -2. Any other value is written with "%" removed, for
                                // example "23%" becomes "23".
                                if (dane.wartoscTekstowa("vat").ToLower() == "zw")
                                    lista.Add("\t\tstawkaVAT=-1");
                                else if (dane.wartoscTekstowa("vat").ToLower() == "np")
                                    lista.Add("\t\tstawkaVAT=-2");
                                else
                                    lista.Add("\t\tstawkaVAT=" + dane.wartoscTekstowa("vat").Replace("%", "").Replace(mDanePodstawowe.Przecinek, "."));

                                lista.Add("\t\tcenawal=" + dane.wartoscTekstowa("cena_waluta").Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t}");
                                dane.nastepnyRekord();
                            }



                            // Ledger entries start with the revenue side: netto on the MA side, to
                            // account "7" in mk mode or to mDanePodstawowe.kontoFKSprzedaz
                            // otherwise.
                            lista.Add("\tZapis{");
                            lista.Add("\t\tstrona =MA");
                            // Currency fields appear only when kurs is neither 0 nor 1. A rate of
                            // exactly 1 is therefore treated like a domestic document.
                            if (Dok.kurs != 1 && Dok.kurs != 0)
                            {
                                lista.Add("\t\tkurs =" + Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\twaluta =" + Dok.waluta);
                                lista.Add("\t\twkwota =" + Dok.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));

                            }
                            lista.Add("\t\tkwota =" + Dok.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                            lista.Add("\t\tkonto =" + (mk ? "7" : mDanePodstawowe.kontoFKSprzedaz));
                            lista.Add("\t\tIdDlaRozliczen =1");
                            lista.Add("\t\topis = ");
                            lista.Add("\t\tNumerDok =" + Dok.nazwa);
                            lista.Add("\t\tPozycja =0");
                            lista.Add("\t\tZapisRownolegly =0");
                            lista.Add("\t}");
                            // Outside mk mode, the revenue entry is balanced by a WN entry for
                            // brutto and, when there is VAT, a MA entry for it. IdDlaRozliczen
                            // numbers the entries 1, 2 and 3.
                            if (!mk)
                            {
                                lista.Add("\tZapis{");
                                lista.Add("\t\tstrona =WN");
                                if (Dok.kurs != 1 && Dok.kurs != 0)
                                {
                                    lista.Add("\t\tkurs =" + ((Dok.kurs == 0) ? "1" : Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                    lista.Add("\t\twaluta =" + Dok.waluta);
                                    lista.Add("\t\twkwota =" + Dok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                }
                                lista.Add("\t\tkwota =" + Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKSprzedaz);
                                // After the kontoFKSprzedaz line, this entry writes a second konto
                                // line chosen by country. Empty, "pl" or "polska" in any case
                                // selects the domestic payment account, and any other country name
                                // selects the foreign one.
                                if (Dok.kraj == "" || Dok.kraj.ToLower() == "pl" || Dok.kraj.ToLower() == "polska")
                                {
                                    lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKKontrahentKrajowyWplata);
                                }
                                else
                                {
                                    lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKKontrahentZagranicznyWplata);
                                }

                                lista.Add("\t\tIdDlaRozliczen =2");
                                lista.Add("\t\topis =");
                                lista.Add("\t\tNumerDok =" + Dok.nazwa);
                                lista.Add("\t\tPozycja =0");
                                lista.Add("\t\tZapisRownolegly =0");
                                lista.Add("\t}");
                                // No VAT entry is written for a zero-VAT document. A correction
                                // (skorygowany not 0) posts to the VAT correction account.
                                if (Dok.vat != 0)
                                {
                                    lista.Add("\tZapis{");
                                    lista.Add("\t\tstrona =MA");
                                    if (Dok.kurs != 1 && Dok.kurs != 0)
                                    {
                                        lista.Add("\t\tkurs =" + Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        lista.Add("\t\twaluta =" + Dok.waluta);
                                        lista.Add("\t\twkwota =" + Dok.vatWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));

                                    }
                                    lista.Add("\t\tkwota =" + Dok.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    if (Dok.skorygowany == 0)
                                        lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNalezny);
                                    else
                                        lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNaleznyKorekta);
                                    lista.Add("\t\tIdDlaRozliczen =3");
                                    lista.Add("\t\topis =");
                                    lista.Add("\t\tNumerDok =" + Dok.nazwa);
                                    lista.Add("\t\tPozycja =0");
                                    lista.Add("\t\tZapisRownolegly =0");
                                    lista.Add("\t}");
                                }
                            }
                            // A fresh cVat is loaded with the document id as a string, and its
                            // rows are iterated, one per VAT rate present on the document.
                            vat = new cVat();

                            vat.CzyJest(Dok.id.ToString());
                            vat.pierwszyRekord();

                            // The loop continues until czyPoczatek reports true, and
                            // nastepnyRekord at the end of the body moves through the rows.
                            while (!vat.czyPoczatek())
                            {

                                lista.Add("\tRejestr{");
                                // "%" is stripped and the rate lower-cased. "oo", "nieop." and
                                // "nieop" go to the reverse-charge register and "np" to the
                                // non-VAT register, both with Rodzaj 0. Every other rate,
                                // including "zw", falls to the default with Rodzaj 1.
                                switch (vat.vatStawka.Replace("%", "").ToLower())
                                {
                                    case "oo":
                                    case "nieop.":
                                    case "nieop":
                                        lista.Add("\t\tSkrot =rSOO");
                                        lista.Add("\t\tNazwa =Sprzedaż z odwrotnym obciązeniem");
                                        lista.Add("\t\tRodzaj =0");
                                        break;
                                    case "np":
                                        lista.Add("\t\tSkrot =rSNV");
                                        lista.Add("\t\tNazwa =Sprzedaż Nie Podlegająca VAT");
                                        lista.Add("\t\tRodzaj =0");
                                        break;
                                    default:
                                        // The FVWOSS and KFVWOSS types go to the OSS registers,
                                        // the correction variant when skorygowany > 0. All other
                                        // types go to the plain or correction sales register by
                                        // the same test.
                                        if (typDkNaglowek == "FVWOSS" || typDkNaglowek == "KFVWOSS")
                                        {
                                            if (Dok.skorygowany > 0)
                                            {
                                                lista.Add("\t\tSkrot =kWSTO");
                                                lista.Add("\t\tNazwa =Sprzedaż Korekty VAT OSS");
                                                lista.Add("\t\tRodzaj =1");
                                            }
                                            else
                                            {
                                                lista.Add("\t\tSkrot =WSTO");
                                                lista.Add("\t\tNazwa =Sprzedaż VAT OSS");
                                                lista.Add("\t\tRodzaj =1");
                                            }
                                        }
                                        else
                                                if (Dok.skorygowany > 0)
                                        {
                                            lista.Add("\t\tSkrot =rSKV");
                                            lista.Add("\t\tNazwa =Sprzedaż Korekty VAT");
                                            lista.Add("\t\tRodzaj =1");
                                        }
                                        else
                                        {
                                            lista.Add("\t\tSkrot =rSPV");
                                            lista.Add("\t\tNazwa =Sprzedaż VAT");
                                            lista.Add("\t\tRodzaj =1");
                                        }

                                        break;
                                }

                                // Every register row of the document carries the same GTU list g.
                                lista.Add("\t\tJPK_V7 =" + g);
                                lista.Add("\t\tABC =1");
                                lista.Add("\t\tmetoda_VAT =0");

                                lista.Add("\t\tdatarej =" + Dok.sprz.ToString("yyyy-MM-dd"));
                                // The period is the first day of the sale month, because the
                                // format string has a literal "01" in place of the day.
                                lista.Add("\t\tokres =" + Dok.sprz.ToString("yyyy-MM-01"));
                                // Special rates map to numeric codes: np gives -2.00, and zw or
                                // "zw." give -1.00. Other rates are written as text with "%"
                                // removed, exactly as stored.
                                switch (vat.vatStawka.Replace("%", "").ToLower())
                                {
                                    case "np":
                                        lista.Add("\t\tstawka =-2.00");
                                        break;
                                    case "zw":
                                    case "zw.":
                                        lista.Add("\t\tstawka =-1.00");
                                        break;
                                    default:
                                        lista.Add("\t\tstawka =" + vat.vatStawka.Replace("%", ""));
                                        break;
                                }
                                lista.Add("\t\tbrutto =" + vat.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\tnetto =" + vat.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\tvat =" + vat.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                // Per-rate currency amounts follow the same kurs-not-0-or-1 rule
                                // as the ledger entries.
                                if (Dok.kurs != 1 && Dok.kurs != 0)
                                {
                                    lista.Add("\t\tbruttoWaluta =" + vat.brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t\tnettoWaluta =" + vat.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t\tvatWaluta =" + vat.vat_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                }

                                // The Pozycja VAT sub-block is left out when czyZaliczka is 1. Any
                                // other value writes it.
                                if (Dok.czyZaliczka != 1)
                                {
                                    lista.Add("\t\tPozycja VAT{");
                                    // Stawka and Stawka_pl always carry the same value. Only zw
                                    // and np map to numeric codes here; "oo" is written as stored.
                                    switch (vat.vatStawka.Replace("%", "").ToLower())
                                    {
                                        case "zw":
                                        case "zw.":
                                            lista.Add("\t\t\tStawka =-1.00");
                                            lista.Add("\t\t\tStawka_pl =-1.00");
                                            break;
                                        case "np":
                                            lista.Add("\t\t\tStawka =-2.00");
                                            lista.Add("\t\t\tStawka_pl =-2.00");
                                            break;

                                        default:
                                            lista.Add("\t\t\tStawka =" + vat.vatStawka.Replace("%", ""));
                                            lista.Add("\t\t\tStawka_pl =" + vat.vatStawka.Replace("%", ""));
                                            break;
                                    }
                                    lista.Add("\t\t\tOpis =");
                                    lista.Add("\t\t\tWartosc =" + vat.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    // This rejestrVat choice differs from the Rejestr switch
                                    // above. Only "oo" marks reverse charge (odwrotneObc 1), "zw"
                                    // points to rSNV, and every other rate, "np" and "nieop"
                                    // included, goes through the OSS/correction/plain selection.
                                    switch (vat.vatStawka.Replace("%", "").ToLower())
                                    {
                                        case "oo":
                                            lista.Add("\t\t\trejestrVat =rSOO");
                                            lista.Add("\t\t\todwrotneObc =1");
                                            break;
                                        case "zw":
                                        case "zw.":
                                            lista.Add("\t\t\trejestrVat =rSNV");
                                            lista.Add("\t\t\todwrotneObc =0");
                                            break;
                                        default:

                                            if (typDkNaglowek == "FVWOSS" || typDkNaglowek == "KFVWOSS")
                                            {
                                                if (Dok.skorygowany > 0)
                                                {
                                                    lista.Add("\t\t\trejestrVat =kWSTO");
                                                }
                                                else
                                                {
                                                    lista.Add("\t\t\trejestrVat =WSTO");
                                                }
                                            }
                                            else if (Dok.skorygowany > 0)
                                            {
                                                lista.Add("\t\t\trejestrVat =rSKV");
                                            }
                                            else
                                            {

                                                lista.Add("\t\t\trejestrVat =rSPV");
                                            }

                                            lista.Add("\t\t\todwrotneObc =0");
                                            break;
                                    }
                                    // UE is 1 only for the WDT and KWDT type abbreviations,
                                    // compared exactly.
                                    if (typDkNaglowek == "WDT" || typDkNaglowek == "KWDT")
                                    {
                                        lista.Add("\t\t\tUE =1");
                                    }
                                    else
                                    {
                                        lista.Add("\t\t\tUE =0");
                                    }
                                    lista.Add("\t\t}");

                                }
                                lista.Add("\t}");
                                vat.nastepnyRekord();
                            }
                            // Settlement entries are written only outside mk mode, after all
                            // register rows.
                            if (!mk)
                            {
                                // An unpaid document gets a Transakcja with its due date. The sign
                                // follows brutto, so brutto -50 gives IdDlaRozliczen 1 and brutto
                                // 123 gives -1.
                                if (Dok.zaplacono == 0)
                                {
                                    lista.Add("\tTransakcja{");
                                    lista.Add("\t\tIdDlaRozliczen =" + ((Dok.brutto < 0) ? "1" : "-1"));
                                    lista.Add("\t\ttermin =" + Dok.termin.ToString("yyyy-MM-dd"));
                                    lista.Add("\t}");
                                }
                                // A partial payment records the open remainder, for example brutto
                                // 123 and zaplacono 100 give kwota 23. A fully paid document skips
                                // this block.
                                if (Dok.zaplacono != 0 && Dok.zaplacono != Dok.brutto)
                                {
                                    lista.Add("\tRozliczenie{");
                                    lista.Add("\t\tIdDlaRozliczen =" + ((Dok.brutto < 0) ? "1" : "-1"));
                                    lista.Add("\t\tdSymbol =transakcja");
                                    lista.Add("\t\tkwota=" + (Dok.brutto - Dok.zaplacono).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t}");
                                }

                                // The settlement text built near the top of the iteration is
                                // emitted here as one multi-line element.
                                if (Dok.zaplacono != 0)
                                {
                                    lista.Add(finanseZapytanie);
                                }
                            }
                            // Closes the Dokument block; the Kontrahent block was closed before
                            // it.
                            lista.Add("}");
                            // Moving the cursor here, at the very end, keeps the id read for the
                            // item query above pointing at the current document.
                            sql.nastepnyRekord();
                        }
                        // The purchase pass reuses sql, Dok, slwKraj and finanseZapytanie from the
                        // sales pass. Its rows follow every sales document in the file.
                        if (Zakupowe)
                        {
                            // The cd counter is reset for the new pass, and fP.Step keeps
                            // advancing the same progress bar.
                            sql = new ZestawRekordowService(query2);
                            sql.pierwszyRekord();
                            cd = 0;
                            while (!sql.czyKoniec())
                            {
                                fP.Step();
                                cd++;
                                // No kontrahent lookup happens for purchases. The Kontrahent block
                                // is built entirely from the counterparty fields stored on Dok.
                                Dok.CzyJestDokumentPoId(sql.wartoscCalkowita("id"));
                                cTypDok TD;
                                TD = new cTypDok(Dok.typ);
                                string typDkNaglowek = "FS";
                                lista.Add("Kontrahent{");
                                //kontrahent
                                lista.Add("\tid=" + (65535 - Dok.idKontrahent));
                                lista.Add("\tkod=" + Dok.indeksKontrahent);
                                lista.Add("\tnazwa=" + Dok.nazwaKontrahent.Replace("\r", " "));
                                lista.Add("\tnip=" + Dok.nipPrefixUE + Dok.nip);
                                lista.Add("\tpesel=" + Dok.pesel);
                                lista.Add("\tregon=" + Dok.Regon);
                                lista.Add("\tmiejscowosc=" + Dok.miasto);
                                string ulica = null;
                                // Same street rule as the sales pass, but both the kept and the
                                // prefixed value come from Dok.ulicaPelna.
                                if (!mDanePodstawowe.AutomatycznieUL)
                                {
                                    ulica = Dok.ulicaPelna;
                                }
                                else
                                {
                                    if (Dok.ulicaPelna.Length > 2)
                                    {
                                        switch (Dok.ulicaPelna.Substring(0, 3).ToLower())
                                        {
                                            case "ul.": ulica = Dok.ulicaPelna; break;
                                            case "os.": ulica = Dok.ulicaPelna; break;
                                            case "pl.": ulica = Dok.ulicaPelna; break;
                                            case "al.": ulica = Dok.ulicaPelna; break;
                                            default: ulica = "ul. " + Dok.ulicaPelna; break;
                                        }
                                    }
                                    else ulica = Dok.ulicaPelna;
                                }
                                lista.Add("\tulica=" + ulica);
                                lista.Add("\tkodpocz=" + Dok.kodPocztowy);
                                lista.Add("\tosfiz=" + ((Dok.osobaFizyczna || Dok.nazwaKontrahent == "Klient detaliczny") ? "1" : "0"));
                                // The same EU status rule applies, based on the document's prefix.
                                lista.Add("\tstatusUE=" + ((Dok.nipPrefixUE != "" && Dok.nipPrefixUE != "PL") ? "1" : "0"));
                                kod = "PL";
                                slwKraj.CzyJestPoId(Dok.kraj_id);
                                if (slwKraj.kod != "") kod = slwKraj.kod;
                                lista.Add("\tkrajKod=" + kod);
                                lista.Add("\tkrajNazwa=" + Dok.kraj);
                                lista.Add("}");

                                lista.Add("Dokument{");
                                lista.Add("\t");
                                // The "FS" default is again replaced by the type abbreviation
                                // before its first read.
                                lista.Add("\trodzaj_dok=zakupu"); typDkNaglowek = TD.Skrot;

                                // The flags are read here, before the header fields, but are used
                                // only for the JPK_V7 lists built further down.
                                string[] tablica_jpk = new string[29];
                                tablica_jpk = mDanePodstawowe.Oznaczenie_jpk_vat_odczyt(Dok.oznaczenieJpkVAT);
                                lista.Add("\tsymbol FK=" + typDkNaglowek);
                                lista.Add("\tobsluguj jak=" + typDkNaglowek);
                                lista.Add("\ttyp_dk=" + typDkNaglowek);
                                lista.Add("\tseria=" + typDkNaglowek);
                                // Purchase amounts are negated. For example, brutto 123 with
                                // nothing paid gives dozaplaty -123, and with kurs 4 wdozaplaty
                                // gives -30.75.
                                lista.Add("\tdozaplaty=" + (-(Dok.brutto - Dok.zaplacono)).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                if (Dok.kurs != 0)
                                {
                                    lista.Add("\twdozaplaty=" + (-(Dok.brutto - Dok.zaplacono) / Dok.kurs).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                }
                                else
                                {
                                    lista.Add("\twdozaplaty=" + (-(Dok.brutto - Dok.zaplacono)).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                }
                                lista.Add("\tRozrachunek{");
                                // Unlike dozaplaty, the Rozrachunek amounts keep the stored sign
                                // of brutto.
                                lista.Add("\t\tkwota=" + Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\t\twkwota=" + ((Dok.kurs == 0) ? Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : Dok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                lista.Add("\t\twaluta=" + Dok.waluta);
                                lista.Add("\t\tkurs=" + ((Dok.kurs == 0) ? "1" : Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                lista.Add("\t}");

                                // Same settlement collection as for sales, keyed on dok_id or
                                // koszt_id and newest first.
                                String finanseLinia;
                                if (Dok.zaplacono != 0)
                                {
                                    finanseZapytanie = "";
                                    IZestawRekordowService finanse = new ZestawRekordowService(@"select  finanse.id, finanse.nazwa as numer,  nazwa_dok, poz_rozliczono, data, opis   from ((finanse_poz)  inner join finanse on finanse.id=finanse_poz.poz_f_id)  where dok_id=" + Dok.id + "  or koszt_id=" + Dok.id + "  order by poz_f_id desc ");
                                    if (!finanse.czyPoczatek())
                                        do
                                        {
                                            finanseLinia = "";
                                            finanseLinia += "\tRozliczenie{";
                                            finanseLinia += "\n" + "\t\tIdDlaRozliczen =" + ((finanse.wartoscDziesietna("poz_rozliczono") < 0) ? "1" : "-1");
                                            finanseLinia += "\n" + "\t\tdSymbol =" + finanse.wartoscTekstowa("numer");
                                            finanseLinia += "\n" + "\t\tkwota=" + finanse.wartoscDziesietna("poz_rozliczono").ToString().Replace(mDanePodstawowe.Przecinek, ".");
                                            finanseLinia += "\n" + "\t}" + "\n";

                                            finanseZapytanie += finanseLinia;
                                            finanse.nastepnyRekord();
                                        } while (!finanse.czyKoniec());
                                }

                                // The no-break space joins the words of the purchase type name as
                                // in the sales pass.
                                lista.Add("\tNazwaRodzaju =Dokumenty\u00A0zakupu");
                                // FK nazwa puts the supplier's own number first and the internal
                                // number in brackets, for example "F/12 [ZK/3]".
                                lista.Add("\tFK nazwa =" + Dok.nrDokDostawcy + " [" + Dok.nazwa + "]");
                                lista.Add("\tkod =" + Dok.nazwa);
                                lista.Add("\tkod_obcy =" + Dok.nrDokDostawcy);

                                lista.Add("\tnazwa =" + TD.nazwa);
                                lista.Add("\tdata =" + Dok.wyst.ToString("yyyy-MM-dd"));
                                lista.Add("\tdatasp =" + Dok.sprz.ToString("yyyy-MM-dd"));
                                // Purchases use dataOtrzymania for datawpl and datarej, while data
                                // and datasp still come from wyst and sprz.
                                lista.Add("\tdatawpl =" + Dok.dataOtrzymania.ToString("yyyy-MM-dd"));
                                lista.Add("\tdatarej =" + Dok.dataOtrzymania.ToString("yyyy-MM-dd"));


                                lista.Add("\tkhid=" + (65535 - Dok.idKontrahent));
                                lista.Add("\tkhkod=" + Dok.indeksKontrahent);
                                lista.Add("\tkhnazwa=" + Dok.nazwaKontrahent.Replace("\r", " "));
                                lista.Add("\tkhnip=" + Dok.nipPrefixUE + Dok.nip);
                                lista.Add("\tkhpesel=" + Dok.pesel);
                                lista.Add("\tkhregon=" + Dok.Regon);
                                lista.Add("\tkhmiejscowosc=" + Dok.miasto);
                                lista.Add("\tkhulica=" + ulica);
                                lista.Add("\tkhkodpocz=" + Dok.kodPocztowy);
                                kod = "PL";
                                slwKraj.CzyJestPoId(Dok.kraj_id);
                                if (slwKraj.kod != "") kod = slwKraj.kod;
                                lista.Add("\tkhkrajKod=" + kod);
                                lista.Add("\tkhkrajNazwa=" + Dok.kraj);



                                lista.Add("\twplaty=" + Dok.zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, "."));

                                if (Dok.bezTerminu == 0)
                                {
                                    lista.Add("\tplattermin=" + Dok.termin.ToString("yyyy-MM-dd"));
                                }

                                lista.Add("\trejestr_platnosci=" + (Dok.platnosc.ToLower() == "gotówka" ? "KASA" : "BANK"));
                                lista.Add("\tforma_platnosci=" + Dok.platnosc);

                                // netto, vat, walnetto, walbrutto and wartprzychod are negated for
                                // purchases. kurs and kursdoch are written as for sales.
                                lista.Add("\tnetto=" + (-Dok.netto).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\tvat=" + (-Dok.vat).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\tnaliczenie_VAT=");
                                lista.Add("\tmetoda_VAT=");

                                lista.Add("\tod_brutto=" + Dok.nettoCzyBrutto);

                                lista.Add("\tkurs=" + Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\twaluta=" + Dok.waluta);
                                lista.Add("\twalnetto=" + (-Dok.nettoWaluta).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\twalbrutto=" + (-Dok.bruttoWaluta).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\twartprzychod=" + (-Dok.netto).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                lista.Add("\tkursdoch=" + ((Dok.kurs == 0) ? "1" : Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));

                                // Corrections are referenced exactly as in the sales pass, through
                                // PierwszyDokKorygowany and a fresh dok_s.
                                if (Dok.skorygowany > 0)
                                {
                                    dok_s = new cDok();
                                    dok_s.CzyJestDokumentPoId(Dok.PierwszyDokKorygowany(Dok.skorygowany));
                                    lista.Add("\tNazwaKor=" + dok_s.nazwa);
                                    lista.Add("\tDataKor=" + dok_s.wyst.ToString("yyyy-MM-dd"));
                                    lista.Add("\tDokument korygowany{");
                                    lista.Add("\t\ttyp =0");
                                    lista.Add("\t\tkod =" + dok_s.nazwa);
                                    lista.Add("\t}");
                                    lista.Add("\tDokument nadrzędny{");
                                    lista.Add("\t\ttyp =0");
                                    lista.Add("\t\tkod =" + dok_s.nazwa);
                                    lista.Add("\t}");
                                }
                                else lista.Add("\tNazwaKor=" + typDkNaglowek);
                                lista.Add("\topis=" + Dok.opis.Replace("\r", " ").Replace("\n", " "));
                                lista.Add("\tMPP =" + (Dok.podzielonaPlatnosc ? "1" : "0"));
                                lista.Add("\tmppFlags =" + (Dok.podzielonaPlatnosc ? "1" : "0"));
                                string s = ""; string g = "";
                                if (tablica_jpk[mDanePodstawowe.jpk_SW] == "1") { s += ((s != "") ? "," : "") + "SW"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_EE] == "1") { s += ((s != "") ? "," : "") + "EE"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_TP] == "1") { s += ((s != "") ? "," : "") + "TP"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_TT_WNT] == "1") { s += ((s != "") ? "," : "") + "TT_WNT"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_TT_D] == "1") { s += ((s != "") ? "," : "") + "TT_D"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_MR_T] == "1") { s += ((s != "") ? "," : "") + "MR_T"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_MR_UZ] == "1") { s += ((s != "") ? "," : "") + "MR_UZ"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_I_42] == "1") { s += ((s != "") ? "," : "") + "I_42"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_I_63] == "1") { s += ((s != "") ? "," : "") + "I_63"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_B_SPV] == "1") { s += ((s != "") ? "," : "") + "B_SPV"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_B_SPV_DOSTAWA] == "1") { s += ((s != "") ? "," : "") + "B_SPV_DOSTAWA"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_B_MPV_PROWIZJA] == "1") { s += ((s != "") ? "," : "") + "B_MPV_PROWIZJA"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_MPP] == "1") { s += ((s != "") ? "," : "") + "MPP"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_WSTO_EE] == "1") { s += ((s != "") ? "," : "") + "WSTO_EE"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_IED] == "1") { s += ((s != "") ? "," : "") + "IED"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_IMP] == "1") { s += ((s != "") ? "," : "") + "IMP"; }

                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_01] == "1") { g += ((g != "") ? "," : "") + "GTU_01"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_02] == "1") { g += ((g != "") ? "," : "") + "GTU_02"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_03] == "1") { g += ((g != "") ? "," : "") + "GTU_03"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_04] == "1") { g += ((g != "") ? "," : "") + "GTU_04"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_05] == "1") { g += ((g != "") ? "," : "") + "GTU_05"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_06] == "1") { g += ((g != "") ? "," : "") + "GTU_06"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_07] == "1") { g += ((g != "") ? "," : "") + "GTU_07"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_08] == "1") { g += ((g != "") ? "," : "") + "GTU_08"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_09] == "1") { g += ((g != "") ? "," : "") + "GTU_09"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_10] == "1") { g += ((g != "") ? "," : "") + "GTU_10"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_11] == "1") { g += ((g != "") ? "," : "") + "GTU_11"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_12] == "1") { g += ((g != "") ? "," : "") + "GTU_12"; }
                                if (tablica_jpk[mDanePodstawowe.jpk_GTU_13] == "1") { g += ((g != "") ? "," : "") + "GTU_13"; }
                                lista.Add("\tJPK_V7 =" + s);

                                // For purchases, the counterparty fields on Dok describe the
                                // seller, and this block repeats them.
                                lista.Add("\tDane sprzedawcy{");
                                //kontrahent
                                {
                                    lista.Add("\t\tkhid=" + (65535 - Dok.idKontrahent));
                                    lista.Add("\t\tkhkod=" + Dok.indeksKontrahent);
                                    lista.Add("\t\tkhnazwa=" + Dok.nazwaKontrahent.Replace("\r", " "));
                                    lista.Add("\t\tkhnip=" + Dok.nipPrefixUE + Dok.nip);
                                    lista.Add("\t\tkhpesel=" + Dok.pesel);
                                    lista.Add("\t\tkhregon=" + Dok.Regon);
                                    lista.Add("\t\tkhmiasto=" + Dok.miasto);
                                    lista.Add("\t\tkhulica=" + ulica);
                                    lista.Add("\t\tkhkodpocz=" + Dok.kodPocztowy);
                                    kod = "PL";
                                    slwKraj.CzyJestPoId(Dok.kraj_id);
                                    if (slwKraj.kod != "") kod = slwKraj.kod;
                                    lista.Add("\t\tkhkrajKod=" + kod);
                                    lista.Add("\t\tkhkrajNazwa=" + Dok.kraj);
                                }
                                lista.Add("\t}");

                                // The supplier block is filled from the document's receiver
                                // fields, with the counterparty id offset as odid.
                                lista.Add("\tDane dostawcy{");
                                {
                                    lista.Add("\t\todid=" + (65535 - Dok.idKontrahent));
                                    lista.Add("\t\todnazwa=" + Dok.odbiorca.Replace("\r", " "));
                                    lista.Add("\t\todnip=" + Dok.nipOdbiorca);
                                    lista.Add("\t\todmiasto=" + Dok.miejscowoscOdbiorca);
                                    lista.Add("\t\todulica=" + Dok.ulicaOdbiorca);
                                    lista.Add("\t\todkodpocz=" + Dok.kodPocztowyOdbiorca);
                                }
                                lista.Add("\t}");




                                // The first purchase entry is on the WN side. In mk mode it posts
                                // netto to account "10", otherwise brutto to
                                // mDanePodstawowe.kontoFKRozliczenieZakupu.
                                lista.Add("\tZapis{");
                                lista.Add("\t\tstrona =WN");

                                if (Dok.kurs != 1 && Dok.kurs != 0)
                                {
                                    lista.Add("\t\tkurs =" + Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t\twaluta =" + Dok.waluta);
                                    // The currency amount follows the same mk choice as kwota: net
                                    // in mk mode, gross otherwise.
                                    lista.Add("\t\twkwota =" + (mk ? Dok.nettoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : Dok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                }
                                lista.Add("\t\tkwota =" + (mk ? Dok.netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                lista.Add("\t\tkonto =" + (mk ? "10" : mDanePodstawowe.kontoFKRozliczenieZakupu));
                                lista.Add("\t\tIdDlaRozliczen =1");
                                lista.Add("\t\topis = ");
                                lista.Add("\t\tNumerDok =" + Dok.nazwa);
                                lista.Add("\t\tPozycja =0");
                                lista.Add("\t\tZapisRownolegly =0");
                                lista.Add("\t}");
                                // Outside mk mode a MA entry for brutto follows and, when VAT is
                                // non-zero, a WN entry for input VAT, numbered 2 and 3.
                                if (!mk)
                                {
                                    lista.Add("\tZapis{");
                                    lista.Add("\t\tstrona =MA");
                                    if (Dok.kurs != 1 && Dok.kurs != 0)
                                    {
                                        lista.Add("\t\tkurs =" + ((Dok.kurs == 0) ? "1" : Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".")));
                                        lista.Add("\t\twaluta =" + Dok.waluta);
                                        lista.Add("\t\twkwota =" + Dok.bruttoWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    }
                                    lista.Add("\t\tkwota =" + Dok.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                    lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKRozliczenieZakupu);
                                    // The same country test as for sales selects between the
                                    // domestic and foreign payout accounts. It writes a second
                                    // konto line after the kontoFKRozliczenieZakupu line.
                                    if (Dok.kraj == "" || Dok.kraj.ToLower() == "pl" || Dok.kraj.ToLower() == "polska")
                                    {
                                        lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKKontrahentKrajowyWyplata);
                                    }
                                    else
                                    {
                                        lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKKontrahentZagranicznyWyplata);
                                    }
                                    lista.Add("\t\tIdDlaRozliczen =2");
                                    lista.Add("\t\topis =");
                                    lista.Add("\t\tNumerDok =" + Dok.nazwa);
                                    lista.Add("\t\tPozycja =0");
                                    lista.Add("\t\tZapisRownolegly =0");
                                    lista.Add("\t}");
                                    // A zero-VAT purchase gets no VAT entry. A correction posts to
                                    // the input-VAT correction account.
                                    if (Dok.vat != 0)
                                    {
                                        lista.Add("\tZapis{");
                                        lista.Add("\t\tstrona =WN");
                                        if (Dok.kurs != 1 && Dok.kurs != 0)
                                        {
                                            lista.Add("\t\tkurs =" + Dok.kurs.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                            lista.Add("\t\twaluta =" + Dok.waluta);
                                            lista.Add("\t\twkwota =" + Dok.vatWaluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));

                                        }
                                        lista.Add("\t\tkwota =" + Dok.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        if (Dok.skorygowany == 0)
                                            lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNaliczony);
                                        else
                                            lista.Add("\t\tkonto =" + mDanePodstawowe.kontoFKVatNaliczonyKorekta);
                                        lista.Add("\t\tIdDlaRozliczen =3");
                                        lista.Add("\t\topis =");
                                        lista.Add("\t\tNumerDok =" + Dok.nazwa);
                                        lista.Add("\t\tPozycja =0");
                                        lista.Add("\t\tZapisRownolegly =0");
                                        lista.Add("\t}");
                                    }
                                }
                                // The purchase VAT rows are loaded the same way as for sales, but
                                // first they are only scanned.
                                vat = new cVat();
                                vat.CzyJest(Dok.id.ToString());

                                vat.pierwszyRekord();
                                // nrwierszaNP holds the index of the last NP row seen and
                                // ostatniwiersz counts rows. Together they decide which register
                                // path runs below.
                                int nrwierszaNP = 0;
                                int ostatniwiersz = 0;
                                // Only the exact spellings "NP" and "np" match here, since "%" is
                                // not stripped and case is not folded. For example, rows [23%, np]
                                // end with nrwierszaNP 1 and ostatniwiersz 2. An NP row at index 0
                                // leaves nrwierszaNP at 0, the same as no NP row.
                                while (!vat.czyPoczatek())
                                {

                                    switch (vat.vatStawka)
                                    {
                                        case "NP":
                                        case "np":
                                            nrwierszaNP = ostatniwiersz;
                                            break;
                                    }
                                    vat.nastepnyRekord(); ostatniwiersz++;
                                }
                                // When no NP row was found past the first, any polowavat item on
                                // the document also sets nrwierszaNP.
                                if (nrwierszaNP == 0)
                                {
                                    // Grouping by the single filtered value returns at most one
                                    // row, so the query only tests whether such an item exists.
                                    query = "select polowavat from dane where nrdok in (" + Dok.id + ") and  polowavat=true group by polowavat";
                                    IZestawRekordowService danesum = new ZestawRekordowService(query);
                                    // The unconditional break makes this loop act as an if.
                                    // nrwierszaNP becomes the VAT row count, for example 2 with
                                    // two rows. A document with no VAT rows keeps 0 and takes the
                                    // stored-row path.
                                    while (!danesum.czyKoniec())
                                    {
                                        nrwierszaNP = ostatniwiersz;
                                        ostatniwiersz++;
                                        break;
                                    }
                                }

                                // This path writes registers from PrzeliczVatKoszty instead of the
                                // stored VAT rows. The while loop runs at most once and is used as
                                // a guarded if. It is taken only when an item is polowavat; an NP
                                // document without one writes its stored VAT rows below.
                                if (nrwierszaNP > 0 && !new ZestawRekordowService("select polowavat from dane where nrdok = (" + Dok.id + ") and  polowavat=true ").czyKoniec())
                                {
                                    // The same existence test runs again to open a set for the
                                    // loop below. That loop, ended by the break after the for
                                    // loop, runs once.
                                    query = "select polowavat from dane where nrdok = (" + Dok.id + ") and  polowavat=true ";
                                    IZestawRekordowService danesum = new ZestawRekordowService(query);
                                    while (!danesum.czyKoniec())
                                    {
                                        // PrzeliczVatKoszty returns an object array. Its elements
                                        // 0, 1, 3 and 4 are copied into 11-slot arrays. A returned
                                        // array shorter than 11 makes Array.Copy throw, which the
                                        // catch below turns into the error message and an empty
                                        // file.
                                        cZapiszVat vat2 = new cZapiszVat(); object[] tabele = vat2.PrzeliczVatKoszty(Dok.id);
                                        decimal[] NetVat = new decimal[11]; decimal[] BrutVat = new decimal[11]; string[] StawkaVat = new string[11]; decimal[] LnVat = new decimal[11];
                                        Array.Copy((Array)tabele[0], NetVat, 11); Array.Copy((Array)tabele[1], BrutVat, 11); Array.Copy((Array)tabele[3], StawkaVat, 11); Array.Copy((Array)tabele[4], LnVat, 11);



                                        // Only slots 1 to 8 with a non-empty rate produce a
                                        // Rejestr block. Slots 0, 9 and 10 are never written.
                                        for (int i = 1; i <= 8; i++) if (!string.IsNullOrEmpty(StawkaVat[i]))
                                            {

                                                lista.Add("\tRejestr{");

                                                // Register codes mirror the stored-row path below:
                                                // oo and np go to the 2002 registers, and other
                                                // rates go to the correction or plain purchase
                                                // register with Rodzaj 2000.
                                                switch (StawkaVat[i].Replace("%", "").ToLower())
                                                {
                                                    case "oo":
                                                        lista.Add("\t\tSkrot =rZOO");
                                                        lista.Add("\t\tNazwa =Zakup z odwrotnym obciązeniem");
                                                        lista.Add("\t\tRodzaj =2002");
                                                        break;
                                                    case "np":
                                                        lista.Add("\t\tSkrot =rZNV");
                                                        lista.Add("\t\tNazwa =Zakup Nie Podlegająca VAT");
                                                        lista.Add("\t\tRodzaj =2002");
                                                        break;
                                                    default:
                                                        if (Dok.skorygowany > 0)
                                                        {
                                                            lista.Add("\t\tSkrot =rZKV");
                                                            lista.Add("\t\tNazwa =Zakup Korekty VAT");
                                                            lista.Add("\t\tRodzaj =2000");
                                                        }
                                                        else
                                                        {

                                                            lista.Add("\t\tSkrot =rZPV");
                                                            lista.Add("\t\tNazwa =Zakup VAT");
                                                            lista.Add("\t\tRodzaj =2000");
                                                        }




                                                        break;
                                                }
                                                // Purchase registers add Naliczony 1 and use the
                                                // sale date for datarej and the period start. This
                                                // matches the stored-row path.
                                                lista.Add("\t\tJPK_V7 =" + g);
                                                lista.Add("\t\tNaliczony =1");
                                                lista.Add("\t\tABC =1");
                                                lista.Add("\t\tmetoda_VAT =0");
                                                lista.Add("\t\tdatarej =" + Dok.sprz.ToString("yyyy-MM-dd"));
                                                lista.Add("\t\tokres =" + Dok.sprz.ToString("yyyy-MM-01"));
                                                switch (StawkaVat[i].Replace("%", "").ToLower())
                                                {
                                                    case "np":
                                                        lista.Add("\t\tstawka =-2.00");
                                                        break;
                                                    case "zw":
                                                    case "zw.":
                                                        lista.Add("\t\tstawka =-1.00");
                                                        break;

                                                    default:
                                                        lista.Add("\t\tstawka =" + StawkaVat[i].Replace("%", ""));
                                                        break;
                                                }
                                                // BrutVat[i] is used as the VAT amount: it is
                                                // written as vat and added to NetVat[i] for brutto,
                                                // for example 100 + 23 = 123. This path writes no
                                                // currency amounts.
                                                lista.Add("\t\tbrutto =" + (NetVat[i] + BrutVat[i]).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                                lista.Add("\t\tnetto =" + NetVat[i].ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                                lista.Add("\t\tvat =" + BrutVat[i].ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                                lista.Add("\t}");



                                            }

                                        // Leaves the single-pass loop after one set of registers.
                                        break;
                                    }

                                }
                                else
                                {
                                    // The NP scan moved the cursor past the rows, so it is rewound
                                    // before the rows are written.
                                    vat.pierwszyRekord();
                                    while (!vat.czyPoczatek())
                                    {
                                        lista.Add("\tRejestr{");


                                        // For these stored rows, oo and np (case folded, "%"
                                        // stripped) use the 2002 registers. Anything else goes to
                                        // the correction register when skorygowany > 0 and to the
                                        // plain register otherwise.
                                        switch (vat.vatStawka.Replace("%", "").ToLower())
                                        {
                                            case "oo":
                                                lista.Add("\t\tSkrot =rZOO");
                                                lista.Add("\t\tNazwa =Zakup z odwrotnym obciązeniem");
                                                lista.Add("\t\tRodzaj =2002");
                                                break;
                                            case "np":
                                                lista.Add("\t\tSkrot =rZNV");
                                                lista.Add("\t\tNazwa =Zakup Nie Podlegająca VAT");
                                                lista.Add("\t\tRodzaj =2002");
                                                break;
                                            default:
                                                if (Dok.skorygowany > 0)
                                                {
                                                    lista.Add("\t\tSkrot =rZKV");
                                                    lista.Add("\t\tNazwa =Zakup Korekty VAT");
                                                    lista.Add("\t\tRodzaj =2000");
                                                }
                                                else
                                                {

                                                    lista.Add("\t\tSkrot =rZPV");
                                                    lista.Add("\t\tNazwa =Zakup VAT");
                                                    lista.Add("\t\tRodzaj =2000");
                                                }




                                                break;
                                        }
                                        lista.Add("\t\tJPK_V7 =" + g);
                                        lista.Add("\t\tNaliczony =1");
                                        lista.Add("\t\tABC =1");
                                        lista.Add("\t\tmetoda_VAT =0");
                                        lista.Add("\t\tdatarej =" + Dok.sprz.ToString("yyyy-MM-dd"));
                                        lista.Add("\t\tokres =" + Dok.sprz.ToString("yyyy-MM-01"));
                                        switch (vat.vatStawka.Replace("%", "").ToLower())
                                        {
                                            case "np":
                                                lista.Add("\t\tstawka =-2.00");
                                                break;
                                            case "zw":
                                            case "zw.":
                                                lista.Add("\t\tstawka =-1.00");
                                                break;

                                            default:
                                                lista.Add("\t\tstawka =" + vat.vatStawka.Replace("%", ""));
                                                break;
                                        }
                                        lista.Add("\t\tbrutto =" + vat.brutto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        lista.Add("\t\tnetto =" + vat.netto.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        lista.Add("\t\tvat =" + vat.vat.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        // Currency amounts per rate appear only when kurs is
                                        // neither 0 nor 1.
                                        if (Dok.kurs != 1 && Dok.kurs != 0)
                                        {
                                            lista.Add("\t\tbruttoWaluta =" + vat.brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                            lista.Add("\t\tnettoWaluta =" + vat.netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                            lista.Add("\t\tvatWaluta =" + vat.vat_waluta.ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        }

                                        lista.Add("\t}");
                                        vat.nastepnyRekord();
                                    }
                                }
                                // Settlement entries follow the sales pattern outside mk mode. The
                                // remainder in Rozliczenie keeps brutto's stored sign, even though
                                // dozaplaty above was negated.
                                if (!mk)
                                {
                                    if (Dok.zaplacono == 0)
                                    {
                                        lista.Add("\tTransakcja{");
                                        lista.Add("\t\tIdDlaRozliczen =" + ((Dok.brutto < 0) ? "1" : "-1"));
                                        lista.Add("\t\ttermin =" + Dok.termin.ToString("yyyy-MM-dd"));
                                        lista.Add("\t}");
                                    }
                                    if (Dok.zaplacono != 0 && Dok.zaplacono != Dok.brutto)
                                    {
                                        lista.Add("\tRozliczenie{");
                                        lista.Add("\t\tIdDlaRozliczen =" + ((Dok.brutto < 0) ? "1" : "-1"));
                                        lista.Add("\t\tdSymbol =transakcja");
                                        lista.Add("\t\tkwota=" + (Dok.brutto - Dok.zaplacono).ToString().Replace(mDanePodstawowe.Przecinek, "."));
                                        lista.Add("\t}");
                                    }

                                    if (Dok.zaplacono != 0)
                                    {
                                        // The settlement text collected earlier in this iteration
                                        // is added last, as one multi-line element.
                                        lista.Add(finanseZapytanie);
                                    }

                                }
                                lista.Add("}");
                                // The cursor moves only after the whole document, including the
                                // VAT queries keyed on Dok.id, has been written.
                                sql.nastepnyRekord();


                            }
                        }
                        // Each element becomes one WriteLine. Elements with embedded newlines, the
                        // settlement text, therefore span several lines of the file.
                        foreach (string line in lista)
                        {
                            sw.WriteLine(line);

                        }


                        // Closing the writer flushes the buffered text to the file stream, which
                        // the using block then disposes.
                        fP.Close();
                        sw.Close();
                       
                        // The confirmation names the full path that was written.
                        cFunkcje.OknoWiadomosciInformacyjne("Plik w formacie 3.0 wygenerowany i zapisany w "+nazwaPliku);
                    }


                }
                catch
                {

                    // Any exception from the loops or from writing lands here. The progress window
                    // and writer are closed, and the exception details are discarded. Nothing had
                    // been written yet when a loop failed, so the file is left empty.
                    fP.Close();
                    sw.Close();

                    // The user sees only a general failure message, without the cause.
                    cFunkcje.OknoWiadomosciBlad("Nie można wygenerować pliku w formacie 3.0.");
                }

            }
        }

    }
}
