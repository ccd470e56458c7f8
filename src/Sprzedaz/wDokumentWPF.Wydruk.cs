/*
 * Turns a loaded sales document into printable output: it fills DataTables in ds_dane, loads
 * FastReport templates into Report1 and Report2, previews and prints them, exports PDFs, and
 * emails a file over SMTP with MailKit. Report1 and PreviewControl1 carry the main printout, while
 * Report2 and PreviewControl2 carry the extra copies. The shared fields _Oryginal and iloscKopii
 * must be set before Podglad_W runs, and Wydruk reads them again to decide how many copies each
 * report prints. Printing happens only after Podglad_W returns true, and in serial printing
 * WczytajSzablon has to run before it for each document.
 */
using ZaldeVel.Class;
using ZaldeVel.Translate;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Security.Authentication;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using FastReport;
using MailKit.Net.Smtp;
using MimeKit;
using Convert = System.Convert;
using Control = System.Windows.Forms.Control;
using Path = System.IO.Path;
using Zasoby = ZaldeVel.Class.Zasoby;
using RozmiarCzcionki = ZaldeVel.Class.Zasoby.RozmiarCzcionki;

namespace ZaldeVel.Sprzedaz
{
    internal partial class wDokumentWPF : wPodgladWPF
    {
        /// <summary>
        /// Fills the "razemzaliczka" table with VAT-rate summary rows and a final "Razem" total
        /// row. An advance document (czyZaliczka == 1) and a final document (czyKoncowa == 1) each
        /// add their own rows. If both flags are set, both blocks run and append to the same table.
        /// DataSet table names must be unique, so calling this twice on the same ds_dane throws
        /// DuplicateNameException.
        /// </summary>
        public void RazemZal()
        {
            DataRow row;
            var dt = new DataTable("razemzaliczka");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwa");
            dt.Columns.Add("vats");
            dt.Columns.Add("netto");
            dt.Columns.Add("vat");
            dt.Columns.Add("brutto");
            var typdok = new cTypDok(dok.typ);
            // Advance-invoice case: the rate rows come from the VAT records of dok.idZam, and the
            // total row comes from the document loaded by that same id.
            if (dok.czyZaliczka == 1)
            {
                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
                var faktura = new cDok();
                faktura.CzyJestDokumentPoId(dok.idZam);
                var vat = new cVat();
                vat.CzyJest(dok.idZam.ToString());

                // Steps through the VAT records with nastepnyRekord until czyPoczatek reports
                // true.
                while (!vat.czyPoczatek())
                {
                    // A rate whose gross and VAT are both zero gets no row. A rate with only a net
                    // amount is therefore left out of the table.
                    if (vat.brutto != 0 || vat.vat != 0)
                    {
                        row = dt.NewRow();
                        // Amounts are stored as preformatted text, for example 1234.5 becomes
                        // "1,234.50" when the culture uses a comma group separator and a dot
                        // decimal.
                        row["netto"] = vat.netto.ToString("##,##0.00");
                        row["vats"] = tlumaczenie.tlumacz(vat.vatStawka);
                        // The "oo" rate, compared without regard to case, shows "-" in the VAT
                        // column instead of an amount.
                        if (vat.vatStawka.ToLower() == "oo")
                        {
                            row["vat"] = "-";
                        }
                        else
                        {
                            row["vat"] = vat.vat.ToString("##,##0.00");
                        }
                        row["brutto"] = vat.brutto.ToString("##,##0.00");
                        dt.Rows.Add(row);
                    }
                    vat.nastepnyRekord();
                }

                row = dt.NewRow();
                row["netto"] = faktura.netto.ToString("##,##0.00");
                row["vats"] = tlumaczenie.tlumacz("Razem");
                row["vat"] = faktura.vat.ToString("##,##0.00");
                row["brutto"] = faktura.brutto.ToString("##,##0.00");
                dt.Rows.Add(row);
            }
            // Final-invoice case, skipped for KFV documents. Both operands of & are always
            // evaluated, which is harmless here because both are plain comparisons.
            if (dok.czyKoncowa == 1 & typdok.Skrot != "KFV")
            {
                Report1.SetParameterValue("czyProforma", false);
                Report2.SetParameterValue("czyProforma", false);
                Report1.SetParameterValue("czyRach", false);
                Report2.SetParameterValue("czyRach", false);
                Report1.SetParameterValue("czyParagon", false);
                Report2.SetParameterValue("czyParagon", false);
                var faktura = new cDok();
                faktura.CzyJestDokumentPoId(dok.id);
                var vat = new cVat();
                // Finds the earlier advance documents of the same order: rows with the same idzam,
                // iszaliczka = 1 and a lower id than this invoice.
                IZestawRekordowService zestawZal = new ZestawRekordowService("select id from dok where idzam=" + faktura.idZam.ToString() + " and iszaliczka=1 and id<" + faktura.id.ToString());
                var iddok = faktura.id.ToString();
                while (!zestawZal.czyKoniec())
                {
                    // Builds a comma-separated id list that starts with this invoice. For example,
                    // invoice 57 with advances 40 and 45 gives "57,40,45". With no advances, the
                    // list is just "57".
                    iddok = iddok + "," + zestawZal.wartoscCalkowita("id").ToString();
                    zestawZal.nastepnyRekord();
                }

                // Sums net, VAT and gross per rate name across the invoice and all of its
                // advances, so each rate gets one combined row.
                IZestawRekordowService zestaw = new ZestawRekordowService("select vatnazwa,sum(netto) as netto_suma,sum(vat) as vat_suma,sum(brutto) as brutto_suma  from vat where iddok in (" + iddok + " ) group by vatnazwa");
                while (!zestaw.czyKoniec())
                {
                    if (zestaw.wartoscDziesietna("brutto_suma") != 0 || zestaw.wartoscDziesietna("vat_suma") != 0)
                    {
                        row = dt.NewRow();
                        row["netto"] = zestaw.wartoscDziesietna("netto_suma").ToString("##,##0.00");
                        row["vats"] = tlumaczenie.tlumacz(zestaw.wartoscTekstowa("vatnazwa"));
                        if (zestaw.wartoscTekstowa("vatnazwa").ToLower() == "oo")
                        {
                            row["vat"] = "-";
                        }
                        else
                        {
                            row["vat"] = zestaw.wartoscDziesietna("vat_suma").ToString("##,##0.00");
                        }
                        row["brutto"] = zestaw.wartoscDziesietna("brutto_suma").ToString("##,##0.00");
                        dt.Rows.Add(row);
                    }
                    zestaw.nastepnyRekord();
                }

                row = dt.NewRow();
                row["vats"] = tlumaczenie.tlumacz("Razem");
                IZestawRekordowService zestaw2 = new ZestawRekordowService("select sum(netto) as netto_suma,sum(vat) as vat_suma,sum(brutto) as brutto_suma  from dok where id in (" + iddok + " ) ");
                // Only the first result row is read, because of the break. If the query returns
                // nothing, the total row is still added with only its "vats" label filled.
                while (!zestaw2.czyKoniec())
                {
                    row["netto"] = zestaw2.wartoscDziesietna("netto_suma").ToString("##,##0.00");
                    row["vat"] = zestaw2.wartoscDziesietna("vat_suma").ToString("##,##0.00");
                    row["brutto"] = zestaw2.wartoscDziesietna("brutto_suma").ToString("##,##0.00");
                    break;
                }

                dt.Rows.Add(row);
            }
        }

        /// <summary>
        /// Collects all report data in a fixed order: seller, buyer and document header first, then
        /// position tables, then summaries. Each call adds new tables to ds_dane, so this must run
        /// only once per data set.
        /// </summary>
        public void Dane()
        {
            DaneFirma();
            Nabywca();
            Dokument();
            var typdok = new cTypDok(dok.typ);
            // Correction document types fill "pozycjek" through PozycjeK.
            if (typdok.Skrot == "KFV" || typdok.Skrot == "KWDT" || typdok.Skrot == "KFVW" || typdok.Skrot == "KFVWOSS" || typdok.Skrot == "KRU" || typdok.Skrot == "KRA" || typdok.Skrot == "KPA" || typdok.Skrot == "KRAW" || typdok.Skrot == "KFM")
            {
                PozycjeK();
            }
            else
            {
                // Other types get an empty "pozycjek" table with the same columns, so the data set
                // contains that table whichever branch runs.
                var dt = new DataTable("pozycjek");
                ds_dane.Tables.Add(dt);
                dt.Columns.Add("lp");
                dt.Columns.Add("nazwa");
                dt.Columns.Add("pkwiu");
                dt.Columns.Add("jm");
                dt.Columns.Add("vats");
                dt.Columns.Add("ilosc");
                dt.Columns.Add("cenar");
                dt.Columns.Add("cena");
                dt.Columns.Add("rabat");
                dt.Columns.Add("netto");
                dt.Columns.Add("vat");
                dt.Columns.Add("brutto");
            }

            Pozycje();
            // Foreign-currency document types get the currency totals and a PLN conversion. All
            // other types get the advance summary first, then the regular totals, which means only
            // those types have a "razemzaliczka" table.
            if (typdok.Skrot == "WDT" || typdok.Skrot == "KWDT" || typdok.Skrot == "FVW" || typdok.Skrot == "FVWOSS" || typdok.Skrot == "OFW" || typdok.Skrot == "KFVW" || typdok.Skrot == "KFVWOSS" || typdok.Skrot == "PFW" || typdok.Skrot == "RAW" || typdok.Skrot == "KRAW")
            {
                Razem();
                RazemPLN();
            }
            else
            {
                RazemZal();
                Razem();
            }
        }

        /// <summary>
        /// Exports the main report to a PDF chosen by the user. It forces _Oryginal to 1 and
        /// iloscKopii to 0 before previewing, so the export contains the single main printout.
        /// </summary>
        public void Pdf()
        {
            try
            {
                _Oryginal = 1;
                iloscKopii = 0;
                if (Podglad_W())
                {
                    try
                    {
                        var sfd = new SaveFileDialog();
                        sfd.FileName = m_nazwaPliku;
                        sfd.Filter = "Plik pdf|*.pdf";
                        try
                        {
                            // A missing or null "sciezka_pdf" setting throws here. The empty catch
                            // swallows it, and the dialog then opens at its default folder.
                            sfd.InitialDirectory = mDanePodstawowe.oSettings.Items["sciezka_pdf"].ToString();
                        }
                        catch
                        {
                        }

                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var oExport = new FastReport.Export.Pdf.PDFExport();
                            PreviewControl1.Report.Export(oExport, sfd.FileName);
                            // Remembers the folder of the saved file under "sciezka_pdf" and
                            // writes the settings out, so the next dialog opens there. This runs
                            // only after a successful export.
                            mDanePodstawowe.oSettings.Items["sciezka_pdf"] = Path.GetDirectoryName(sfd.FileName);
                            mDanePodstawowe.oSettings.SaveWriter();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures in the dialog or the export are reported as a PDF error. The
                        // outer handler is reached only by exceptions thrown outside this inner
                        // try.
                        cFunkcje.OknoWiadomosciBlad("Nie można zapisać pliku PDF. " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                // On a preview failure, the per-form "druk" setting for the current user is
                // overwritten with an empty string and saved. The same recovery step appears in
                // every print entry point below.
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Emails the document with one attachment, but only when the company has a sender address.
        /// If firma.emailFrom is empty, the method returns without any message. Any exception,
        /// including one from the SMTP exchange, resets the cursor and shows the exception text.
        /// </summary>
        public void SendMailOneAttachment(string AttachmentFile = "", string AttachmentName = "")
        {
            var firma = new cFirma();
            try
            {
                string body;
                string subject;
                string emailTo = null;

                var typdok = new cTypDok(dok.typ);
                if (!string.IsNullOrEmpty(firma.emailFrom))
                {
                    cKontrahent kontr = new cKontrahent();
                    kontr.id = dok.idKontrahent;
                    kontr.CzyJest();
                    // The recipient field is prefilled with the customer's stored email, and the
                    // user can edit it. If the input box is not confirmed with OK, nothing is
                    // sent.
                    emailTo = kontr.email;

                    float scale = mDanePodstawowe.CalculateScaleFactor(mDanePodstawowe._MDI);
                    if (Tmp.InputBox("Adres e-mail", "Wysyłanie wiadomości", ref emailTo, scale) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (string.IsNullOrEmpty(emailTo))
                        {
                            cFunkcje.OknoWiadomosciBlad("Nie można wysłać widomości. Brak adresu e-mail.");
                            return;
                        }

                        // Body and subject use the same bracketed placeholders and the same
                        // replacements. A placeholder missing from the template is simply left out
                        // of the result.
                        body = firma.emailBody;
                        mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        body = body.Replace("[typdok]", dok.nazwaDok);
                        body = body.Replace("[numer]", dok.nazwa);
                        body = body.Replace("[ksef]", dok.ksefNr);
                        body = body.Replace("[nazwafirmy]", firma.nazwa);
                        body = body.Replace("[ulicafirmy]", firma.ulicaPelna);
                        body = body.Replace("[kodfirmy]", firma.kodPocztowy);
                        body = body.Replace("[miejscowoscfirmy]", firma.miejscowosc);
                        body = body.Replace("[nipfirmy]", firma.nip);
                        body = body.Replace("[datawyst]", dok.wyst.ToShortDateString());
                        body = body.Replace("[termin]", dok.termin.ToShortDateString());
                        // When a foreign-currency gross is present, it is printed with the
                        // currency code appended. For example, 1500 with "EUR" becomes "1,500.00
                        // EUR". Otherwise the PLN gross is printed without a code.
                        if (dok.bruttoWaluta != 0)
                        {
                            body = body.Replace("[brutto]", dok.bruttoWaluta.ToString("##,##0.00 " + dok.waluta));
                        }
                        else
                        {
                            body = body.Replace("[brutto]", dok.brutto.ToString("##,##0.00"));
                        }

                        // The amount still to pay is gross minus amount paid, for example 1230 -
                        // 230 gives "1,000.00". It always uses the PLN gross, even when the
                        // document is in a foreign currency.
                        body = body.Replace("[dozaplaty]", (dok.brutto - dok.zaplacono).ToString("##,##0.00"));
                        subject = firma.emailSubject;
                        subject = subject.Replace("[typdok]", dok.nazwaDok);
                        subject = subject.Replace("[numer]", dok.nazwa);
                        subject = subject.Replace("[ksef]", dok.ksefNr);
                        subject = subject.Replace("[nazwafirmy]", firma.nazwa);
                        subject = subject.Replace("[ulicafirmy]", firma.ulicaPelna);
                        subject = subject.Replace("[kodfirmy]", firma.kodPocztowy);
                        subject = subject.Replace("[miejscowoscfirmy]", firma.miejscowosc);
                        subject = subject.Replace("[nipfirmy]", firma.nip);
                        subject = subject.Replace("[datawyst]", dok.wyst.ToShortDateString());
                        subject = subject.Replace("[termin]", dok.termin.ToShortDateString());
                        if (dok.bruttoWaluta != 0)
                        {
                            subject = subject.Replace("[brutto]", dok.bruttoWaluta.ToString("##,##0.00 " + dok.waluta));
                        }
                        else
                        {
                            subject = subject.Replace("[brutto]", dok.brutto.ToString("##,##0.00"));
                        }

                        subject = subject.Replace("[dozaplaty]", (dok.brutto - dok.zaplacono).ToString("##,##0.00"));
                        // Port 587 is used unless the company sets a port. A non-numeric port text
                        // makes Convert.ToInt32 throw, which lands in the outer catch.
                        int port = 587;
                        if (!string.IsNullOrEmpty(firma.emailSmtpPort))
                        {
                            port = Convert.ToInt32(firma.emailSmtpPort);
                        }

                        // Backslashes become forward slashes before the existence check. A missing
                        // file, or one of 10000 bytes or less, ends with a "not sent" message and
                        // nothing is sent.
                        AttachmentFile = AttachmentFile.Replace("\\", "/");
                        var info = new FileInfo(AttachmentFile);
                        if (info.Exists)
                        {
                            if (info.Length > 10000L)
                            {
                                // Build the message
                                MimeMessage msg;
                                msg = new MimeMessage();

                                // Add From address
                                string[] emailFromSplit = firma.emailFrom.Split('<', '>');
                                string emailName = emailFromSplit.Length > 1 ? emailFromSplit[0].Trim() : string.Empty;
                                string emailAddress = emailFromSplit.Length > 1 ? emailFromSplit[1].Trim() : emailFromSplit[0].Trim();
                                msg.From.Add(new MailboxAddress(emailName != "" ? emailName : firma.nazwa, emailAddress));

                                // Add To address
                                foreach (var adres in emailTo.Split(new[] { ',', ';' }))
                                {
                                    string[] adresEmail = adres.Trim().Split('<', '>');
                                    string imie1 = adresEmail.Length > 1 ? adresEmail[0].Trim() : string.Empty;
                                    string adres1 = adresEmail.Length > 1 ? adresEmail[1].Trim() : adresEmail[0].Trim();
                                    msg.To.Add(new MailboxAddress(imie1 != "" ? imie1 : dok.nazwaKontrahent, adres1));
                                }

                                // A single optional blind-copy address from company settings is
                                // parsed the same way. It falls back to the company name.
                                if (firma.emailUdw.Trim() != "")
                                {
                                    string[] adresEmailUdw = firma.emailUdw.Split('<', '>');
                                    string imieUdw = adresEmailUdw.Length > 1 ? adresEmailUdw[0].Trim() : string.Empty;
                                    string adresUdw = adresEmailUdw.Length > 1 ? adresEmailUdw[1].Trim() : adresEmailUdw[0].Trim();
                                    msg.Bcc.Add(new MailboxAddress(imieUdw != "" ? imieUdw : firma.nazwa, adresUdw));
                                }

                                msg.Subject = subject;
                                var builder = new BodyBuilder();
                                builder.HtmlBody = body;
                                // The attachment is streamed from disk under the caller's
                                // AttachmentName, which may differ from the real file name.
                                builder.Attachments.Add(AttachmentName, File.OpenRead(AttachmentFile));
                                msg.Body = builder.ToMessageBody();
                                var client = new SmtpClient();
                                // Certificate revocation checking is switched off, and TLS 1.2 and
                                // 1.3 are added to whatever protocols are already allowed. A
                                // setting of emailSmtpSsl == 1 forces STARTTLS; any other value
                                // lets MailKit choose the security mode by port.
                                client.CheckCertificateRevocation = false;
                                client.SslProtocols |= SslProtocols.Tls12 | SslProtocols.Tls13;
                                client.Connect(firma.emailSmtpServer, port, firma.emailSmtpSsl == 1 ? MailKit.Security.SecureSocketOptions.StartTls : MailKit.Security.SecureSocketOptions.Auto);
                                client.Authenticate(firma.emailSmtpUser, firma.emailSmtpPass);
                                // The 20000 ms (20 s) timeout is set after connecting and
                                // authenticating, so it covers the two sends that follow.
                                client.Timeout = 20000;
                                client.Send(msg);
                                // The document's email update runs right after the customer
                                // message goes out and before the confirmation. A failure while
                                // sending the confirmation therefore still leaves that update
                                // done.
                                dok.PoprawDataEmail(dok.id);
                                // A second message is sent to the sender's own address over the
                                // same connection. It records the program name, document,
                                // recipients, customer and current time.
                                msg = new MimeMessage();
                                msg.From.Add(new MailboxAddress(emailName ?? firma.nazwa, emailAddress));
                                msg.To.Add(new MailboxAddress(emailName ?? firma.nazwa, emailAddress));
                                msg.Subject = "Potwierdzenie wysłania dokumentu";
                                builder = new BodyBuilder();
                                builder.HtmlBody = "Z programu " + mDanePodstawowe.NazwaProgramu + " został wysłany dokument: " + dok.nazwaDok + " nr " + dok.nazwa + ".<br>Na adres email:  " + emailTo + "<br>dla: " + dok.nazwaKontrahent + "<br>w dniu: " + DateTime.Now.ToString();
                                msg.Body = builder.ToMessageBody();
                                client.Send(msg);
                                mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                                cFunkcje.OknoWiadomosciInformacyjne("Dokument został wysłany.");
                            }
                            else
                            {
                                mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                                cFunkcje.OknoWiadomosciBlad("Dokument NIE został wysłany.");
                            }
                        }
                        else
                        {
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                            cFunkcje.OknoWiadomosciBlad("Dokument NIE został wysłany.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mDanePodstawowe._MDI.Cursor = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

        /// <summary>
        /// Prints a copy-only run: _Oryginal is set to 2 and iloscKopii is reset to 0, so Wydruk
        /// prints a single Report1 copy.
        /// </summary>
        public void DrukujKopie()
        {
            try
            {
                _Oryginal = 2;
                iloscKopii = 0;
                if (Podglad_W())
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką." + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Serial printing of every id in IDSeryjne. The dok, poz and VAT objects are created once
        /// and reloaded for each document in turn. An exception on any document stops the loop, so
        /// the documents after it are not printed.
        /// </summary>
        public void DrukujS()
        {
            dok = new cDok();
            poz = new cPozycja();
            pozycjeVatRazem = new cVat();
            dokumentPierwszyKorygowany = null;
            try
            {
                int i;
                int idd;
                for (i = 0; i <= IDSeryjne.Length - 1; i++)
                {
                    idd = Convert.ToInt32(IDSeryjne[i]);
                    dok.CzyJestDokumentPoId(idd);
                    pozycjeVatRazem.CzyJest(dok.id.ToString());
                    poz.nrDok = dok.id;
                    pozycjeVatRazem.CzyJest(dok.id.ToString());
                    poz.CzyJest();
                    poz.pierwszyRekord();
                    // Scans the positions for any discount or PKWiU code. The flags are only ever
                    // set to true here, so once one document in the batch has one, it stays true
                    // for the rest of the batch.
                    while (!poz.czyPoczatek())
                    {
                        if (poz.rabat != 0)
                        {
                            _Rabat = true;
                        }

                        if (!string.IsNullOrEmpty(poz.pkwiu))
                        {
                            _Pkwiu = true;
                        }

                        poz.nastepnyRekord();
                    }

                    // Rewinds the position cursor after the scan, so the report data later starts
                    // from the first position.
                    poz.pierwszyRekord();
                    dokumentKorekta = new cDok();
                    pozycjeKorekty = new cPozycja();
                    var typdok = new cTypDok(dok.typ);
                    // For correction types, this loads the corrected document, the first document
                    // in the correction chain and the corrected document's positions. For other
                    // types, dokumentKorekta and pozycjeKorekty stay as fresh empty objects.
                    if (typdok.Skrot == "KFV" || typdok.Skrot == "KWDT" || typdok.Skrot == "KFVW" || typdok.Skrot == "KFVWOSS" || typdok.Skrot == "KRU" || typdok.Skrot == "KRA" || typdok.Skrot == "KRAW" || typdok.Skrot == "KFM" || typdok.Skrot == "KZAL")
                    {
                        dokumentKorekta.CzyJestDokumentPoId(dok.skorygowany);
                        dokumentPierwszyKorygowany = new cDok();
                        dokumentPierwszyKorygowany.CzyJestDokumentPoId(dok.PierwszyDokKorygowany(dok.skorygowany));
                        pozycjeKorekty.nrDok = dokumentKorekta.id;
                        pozycjeKorekty.CzyJest();
                    }

                    // Foreign-currency types take the exchange rate and currency from the
                    // document. All others use rate 1 and an empty currency.
                    if (typdok.Skrot == "KWDT" || typdok.Skrot == "WDT" || typdok.Skrot == "FVW" || typdok.Skrot == "FVWOSS" || typdok.Skrot == "OFW" || typdok.Skrot == "KFVW" || typdok.Skrot == "KFVWOSS" || typdok.Skrot == "PFW")
                    {
                        kurs = dok.kurs;
                        mWaluta = dok.waluta;
                    }
                    else
                    {
                        kurs = 1;
                        mWaluta = "";
                    }

                    // _Oryginal becomes 3 only when no copies are requested and either the
                    // "without original" option is off or the document is a WZ. For example,
                    // BezOryginal true with a regular invoice gives 1, while the same option with
                    // a WZ gives 3.
                    if (iloscKopii == 0 && (!mDanePodstawowe.BezOryginal || "WZ" == typdok.Skrot))
                    {
                        _Oryginal = 3;
                    }
                    else
                    {
                        _Oryginal = 1;
                    }

                    // Each document can use a different template, so it is reloaded before the
                    // preview.
                    WczytajSzablon();
                    if (Podglad_W())
                    {
                        Wydruk();
                    }
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Loads the same template into both reports from the document's chosen template name.
        /// Built-in templates pass through the font-size adjustment, while a custom .frx file is
        /// loaded as it is.
        /// </summary>
        private void WczytajSzablon()
        {
            string szablon;
            try
            {
                if (szablonDok == "Wydruk podstawowy B")
                {
                    // The MF setting swaps the two basic templates. For "B", MF == 2 picks
                    // wydrukFaktura, while the default further down picks wydrukFakturaB for MF ==
                    // 2.
                    if (mDanePodstawowe.MF == 2)
                        szablon = "wydrukFaktura";
                    else
                        szablon = "wydrukFakturaB";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    return;
                }

                if (szablonDok == "Wydruk odwrotne obciążenie")
                {
                    szablon = "wydrukFakturaOO";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    return;
                }

                if (szablonDok == "Wydruk DL prawy")
                {
                    szablon = "wydrukFakturaDLprawy";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    return;
                }

                if (szablonDok == "Wydruk DL lewy")
                {
                    szablon = "wydrukFakturaDLlewy";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    return;
                }

                if (szablonDok == "Wydruk krótki")
                {
                    szablon = "wydrukFakturaKrotka";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    return;
                }

                if (szablonDok == "Wydruk przelew")
                {
                    szablon = "wydrukFakturaPrzelew";
                    Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                    return;
                }

                // Any other name except "Wydruk podstawowy A" is treated as a custom report file
                // under the data folder's raporty/faktury directory. It is used only if the file
                // exists.
                if (szablonDok != "Wydruk podstawowy A" && System.IO.File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury/" + szablonDok + ".frx"))
                {
                    Report1.Load(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury/" + szablonDok + ".frx");
                    Report2.Load(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/faktury/" + szablonDok + ".frx");
                    return;
                }

                // Basic template A, an unknown name or a missing custom file all end here with the
                // default template.
                if (mDanePodstawowe.MF == 2)
                    szablon = "wydrukFakturaB";
                else
                    szablon = "wydrukFaktura";
                Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
            }
            catch
            {
                // Any load error falls back to the default template. An exception thrown inside
                // this catch reaches the caller.
                if (mDanePodstawowe.MF == 2)
                    szablon = "wydrukFakturaB";
                else
                    szablon = "wydrukFaktura";
                Report2.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
                Report1.LoadFromString(RozmiarCzcionki.ZmianaRozmiaruCzcionki(Zasoby.Zasoby.Szablon(szablon)));
            }
        }

        /// <summary>
        /// Previews and prints the current document using the copy count already in iloscKopii. The
        /// original-or-copy choice follows the same rule as serial printing.
        /// </summary>
        public void Drukuj()
        {
            var typdok = new cTypDok(dok.typ);
            try
            {
                if (iloscKopii == 0 && (!mDanePodstawowe.BezOryginal || "WZ" == typdok.Skrot))
                {
                    _Oryginal = 3;
                }
                else
                {
                    _Oryginal = 1;
                }

                if (Podglad_W())
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Forces _Oryginal to 3 and clears the copy count, so only Report1 is printed once.
        /// </summary>
        public void DrukujOryginalKopie()
        {
            try
            {
                _Oryginal = 3;
                iloscKopii = 0;
                if (Podglad_W())
                {
                    Wydruk();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Sets _Oryginal to 4 and only shows the preview. Nothing is printed here, and iloscKopii
        /// is left as it is.
        /// </summary>
        public void DrukujDuplikat()
        {
            try
            {
                _Oryginal = 4;
                Podglad_W();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
            }
        }

        /// <summary>
        /// Preview without printing. It returns Podglad_W's result, or false after showing the
        /// error and clearing the form's print setting.
        /// </summary>
        internal bool Podglad()
        {
            var typdok = new cTypDok(dok.typ);
            try
            {
                if (iloscKopii == 0 && (!mDanePodstawowe.BezOryginal || "WZ" == typdok.Skrot))
                {
                    _Oryginal = 3;
                }
                else
                {
                    _Oryginal = 1;
                }

                if (Podglad_W())
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
                mDanePodstawowe.oSettings.Zapisz("druk" + nazwaFormy, "", mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.SaveWriter();
                return false;
            }
        }

        /// <summary>
        /// Sends the prepared previews to the printer and splits copies between the two reports.
        /// The print-date update runs before the try block, so it happens even if the printer
        /// dialog is cancelled, and a failure there reaches the caller.
        /// </summary>
        private void Wydruk()
        {
            dok.PoprawDataDruk(dok.id);
            var typdok = new cTypDok(dok.typ);
            try
            {
                // Copy split: with BezOryginal on and a non-WZ document, Report1 prints iloscKopii
                // + 1 copies and Report2 is not used. Otherwise Report1 prints one copy and
                // Report2 prints iloscKopii copies. For example, iloscKopii 2 gives 3 copies in
                // the first case, or 1 + 2 in the second.
                if (iloscKopii < 1)
                    Report1.PrintSettings.Copies = 1;
                else if (mDanePodstawowe.BezOryginal && "WZ" != typdok.Skrot)
                {
                    Report1.PrintSettings.Copies = iloscKopii + 1;
                }
                else
                {
                    Report1.PrintSettings.Copies = 1;
                }

                // When printer choice is enabled, the dialog is shown here and cancelling stops
                // printing. ShowDialog stays false in every branch, so Print does not open a
                // second dialog.
                if (mDanePodstawowe.WyborDrukarki)
                {
                    Report1.PrintSettings.ShowDialog = false;
                    PrinterSettings o;
                    if (!Report1.ShowPrintDialog(out o))
                    {
                        return;
                    }

                    Report1.PrintSettings.ShowDialog = false;
                }
                else
                {
                    Report1.PrintSettings.ShowDialog = false;
                }

                PreviewControl1.Print();
                if (iloscKopii > 0)
                {
                    if (!mDanePodstawowe.BezOryginal || "WZ" == typdok.Skrot)
                    {
                        // Report2 receives Report1's printer settings, so the copies go to the
                        // printer and options picked for the main printout.
                        Report2.PrintSettings.Printer = Report1.PrintSettings.Printer;
                        Report2.PrintSettings.Duplex = Report1.PrintSettings.Duplex;
                        Report2.PrintSettings.PageNumbers = Report1.PrintSettings.PageNumbers;
                        Report2.PrintSettings.PageRange = Report1.PrintSettings.PageRange;
                        Report2.PrintSettings.PagesOnSheet = Report1.PrintSettings.PagesOnSheet;
                        Report2.PrintSettings.PaperSource = Report1.PrintSettings.PaperSource;
                        Report2.PrintSettings.PrintMode = Report1.PrintSettings.PrintMode;
                        Report2.PrintSettings.PrintOnSheetHeight = Report1.PrintSettings.PrintOnSheetHeight;
                        Report2.PrintSettings.PrintOnSheetRawPaperSize = Report1.PrintSettings.PrintOnSheetRawPaperSize;
                        Report2.PrintSettings.PrintOnSheetWidth = Report1.PrintSettings.PrintOnSheetWidth;
                        Report2.PrintSettings.PrintPages = Report1.PrintSettings.PrintPages;
                        Report2.PrintSettings.PrintToFile = Report1.PrintSettings.PrintToFile;
                        Report2.PrintSettings.Copies = iloscKopii;
                        PreviewControl2.Print();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The preview's print button prints with whatever _Oryginal and iloscKopii the last entry
        /// point set.
        /// </summary>
        protected override void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            Wydruk();
        }

        private void PDFw()
        {
            var typdok = new cTypDok(dok.typ);
            if (iloscKopii > 0)
            {
                if (!mDanePodstawowe.BezOryginal || "WZ" == typdok.Skrot)
                {
                    try
                    {
                        var sfd = new SaveFileDialog();
                        sfd.FileName = m_nazwaPliku + "_kopia";
                        sfd.Filter = "Plik pdf|*.pdf";
                        try
                        {
                            sfd.InitialDirectory = mDanePodstawowe.oSettings.Items["sciezka_pdf"].ToString();
                        }
                        catch
                        {
                        }

                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            var oExport = new FastReport.Export.Pdf.PDFExport();
                            PreviewControl2.Report.Export(oExport, sfd.FileName);
                            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        protected override void btnPdf_Click(object sender, RoutedEventArgs e)
        {
            // The copy PDF is offered first, then the base handler runs.
            PDFw();

            base.btnPdf_Click(sender, e);
        }
    }
}
