/*
 * Wraps the native fiscal printer driver DLL through P/Invoke declarations and builds on them a
 * few instance helpers that open and close the link, read device data and print reports. The main
 * path is Fiskalizuj. It opens the link with Otwarcie, reads the printer's seven VAT rate slots
 * and fills header lines. It then begins a receipt, adds each document position mapped to a rate
 * slot, ends the receipt and stores the printer's numbers on the document before calling
 * Zamkniecie. The helpers report a failing driver code by turning it into text with pErrMessage
 * and showing it through cFunkcje.OknoWiadomosciBlad.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Obsługuje dokument sprzedaży
    /// </summary>
    internal class cWykonajFiskalizacjeElzab
    {
        /// <summary>
        /// A bare file name, so the DLL is found by the normal Windows search order when the first
        /// extern method is called. A missing file surfaces as DllNotFoundException at that call,
        /// not when the class is loaded.
        /// </summary>
        private const string ElzabDllPath = "elzabdr.dll";

        /// <summary>
        /// Serial link variant. Otwarcie passes the configured port number, speed and a timeout of
        /// 5. The code here treats a return of 0 from this and the other externs as success and
        /// hands any other value to pErrMessage.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int CommunicationInit(int PortNo, int Speed, int Timeout);

        /// <summary>
        /// Network link variant, used by Otwarcie when the configured connection type is not 0.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int CommunicationInit2(string IPAddress, int PortNo, int Timeout);

        /// <summary>
        /// Raw command exchange. The caller gives a control code, how many bytes to read back into
        /// InputBuffer and how many to send from OutputBuffer. NrKasy and Wersja pass 255-byte
        /// arrays and 0 bytes to send, so only InputBuffer carries data.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int RSSequence(int ControlCode, int QuantityOfBytesToReceive, int QuantityOfBytesToSend, byte[] InputBuffer, byte[] OutputBuffer);


        /// <summary>
        /// Ends the session opened by either init call; Zamkniecie wraps it.
        /// </summary>
        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int CommunicationEnd();

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptConditions();

        /// <summary>
        /// Fiskalizuj calls this after the header lines and before the purchaser NIP, the payment
        /// and the items.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptBegin();

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pReceiptItemEx(int Sprzed, // [in] 0 - correction, 1 - sales, 
        string Nazwa, // [in] name of article 
        int Stawka, // [in] no of tax rate from 1 to 7,
        // if article is not taxable use 7 
        int Komunikat, // [in] 0 - no message
        // 1 - message "Rabat" written befores "Discount" line
        // 2 - message "Narzut" written before "Surcharge" line 
        int Ilosc, // [in] quantity, decimals from dld 
        int MP, // [in] decimal placees in quantity (not used for dld)
        string Jedn, // [in] name of sold unit (not used for now)
        int Cena); // [in] price, decimals from dlg (1.12 zl - 112)

        /// <summary>
        /// Fiskalizuj passes the quantity scaled by 1000 with MP set to 3, and the price in
        /// hundredths. It also passes a pointer to its own computed line value in hundredths, which
        /// the driver receives as an in/out value.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int pReceiptItem(int Sprzed, // [in] 0 - correction, 1 - sales, 
        string Nazwa, // [in] name of article 
        int Stawka, // [in] no of tax rate from 1 to 7,
        // if article is not taxable use 7 
        int Komunikat, // [in] 0 - no message
        // 1 - message "Rabat" written befores "Discount" line
        // 2 - message "Narzut" written before "Surcharge" line 
        int Ilosc, // [in] quantity, decimals from dld 
        int MP, // [in] decimal placees in quantity (not used for dld)
        string Jedn, // [in] name of sold unit (not used for now)
        int Cena, // [in] price, decimals from dlg (1.12 zl - 112)
        int* Wartosc); // [in/out] value as calculated in protocol 


        /// <summary>
        /// Fiskalizuj passes 0 and reads the receipt numbers only after this returns 0.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptEnd(int Disc); // /* total payment */

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintSubtotal();

        /// <summary>
        /// Called with 1 only when the drawer option in mDanePodstawowe is set, and before
        /// ReceiptEnd.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int OpenDrawer(int Number);

        /// <summary>
        /// Fiskalizuj calls this when an item or discount call fails after ReceiptBegin. Its own
        /// return code is ignored.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ReceiptCancel();

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintControl(int BeforePrinting);

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintResume();

        /// <summary>
        /// RaportDzienny calls this with 0 and discards the result.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int DailyReport(int Unconditionally); // /* drukuj tylko po sprzedazy! */

        /// <summary>
        /// Takes two-digit years; RaportOkresowy subtracts 2000 from the years it receives before
        /// calling it.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int PeriodReport(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2);

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int LockedArticlesReport();

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int MonthlyReport(int Fiscal, int Year, int Month);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int NumberReport(int Fiscal, int FirstNumber, int LastNumber);

        /// <summary>
        /// Writes through the pointer. Fiskalizuj passes the address of a local and returns that
        /// number as the receipt number.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int ReceiptNumber(int* Number);

        /// <summary>
        /// This second number is stored with the receipt number by PoprawFiskalizacje.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int DailyReportNumber(int* Number);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int WriteLineFeed(int Number);

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrinterStatusReport();

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int SetVAT(int* Ile, int A, int B, int C, int D, int E, int F, int G);

        /// <summary>
        /// Fills eight ints: Ile and the seven rate slots A to G, which Fiskalizuj maps to rate
        /// numbers 1 to 7.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int ReadVAT(int* Ile, int* A, int* B, int* C, int* D, int* E, int* F, int* G);

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ErasePayments();

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int EraseLines();

        /// <summary>
        /// The caller supplies the StringBuilder, and its capacity sets the buffer the driver
        /// writes into: 255 in Nazwa.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pDeviceName(StringBuilder Name);

        /// <summary>
        /// Declared explicitly as ANSI. Fiskalizuj passes payment number 1, the document's payment
        /// text, and the paid amount and change in hundredths.
        /// </summary>
        [
        DllImport(ElzabDllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int pFillPayment(int Number, // [in] Payment Number (0-3)
        string Name, // [in] Name of payment type
        int Total, // [in] Payment Value
        int Rest); // [in] Rest Value; 


        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int pFillLines(int Number, // [in] line number (1-16)
        string Line, // [in] output line 
        int* FreeLines); // [in/out] number of free lines left (in buffer) after executing command 

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pDllVersion(StringBuilder Ver);

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pDllAuthor(StringBuilder Auth);

        /// <summary>
        /// Turns a driver return code into text written into Message. Every helper here calls it
        /// with a builder of capacity 255, also when result is still 0 because an exception
        /// occurred.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pErrMessage(int Number, StringBuilder Message);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pCharsInArticleName(string Name);


        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadClock(StringBuilder Time);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadUniqueNumber(StringBuilder Number);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadTotal(StringBuilder Total);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pReadSelTotal(string Rate, StringBuilder Total);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int pDisplayFP600(int Number, // [in] Position 
        char* Caption); // [in] string to display 


        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ChangeTime(int Hour, int Minute);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int PackageItem(int Param, // [in] 0 - clears package memory
        // 1 - add item to package
        // 2 - print package non-fiscal
        // 3 - print package fiscal
        int Number, // [in] number of article (1 - 20, 0 - if not articleranged)
        int Quantity, // [in] Quantity of sales (1.000 zl => 1000) (value 2147483647 during clearing)
        int Price); // [in] Value of article (1.12 zl => 112)

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pControlPrintout(int Oper, string Name, int TaxRate);

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetDebugMode();

        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int ClearDebugMode();

        [DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int DeviceType(ref int Dev, ref long Prog);

        /// <summary>
        /// Called right after ReceiptBegin, and only when the document's NIP is not an empty
        /// string.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int pReceiptPurchaserNIP(string NIP); //[in] purchaser NIP number 

        /// <summary>
        /// Fiskalizuj calls this after a discounted item with 1 and the difference, in hundredths,
        /// between the full line value and the position's gross value.
        /// </summary>
        [
        DllImport(ElzabDllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern int DiscountOrSurcharge(int RabatNarzut, int Kwota);



        /// <summary>
        /// Sends control code 0xD8 asking for 5 bytes back and returns two fields from the reply.
        /// If the call fails or throws, it shows the driver message and returns null; Fiskalizuj
        /// keeps element 0.
        /// </summary>
        public string[] NrKasy()
        {
            int result = 0;
            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);
            byte[] InputBuffer = new byte[255];
            byte[] OutputBuffer = new byte[255];

            try
            {
                result = RSSequence(0xD8, 5, 0, InputBuffer, OutputBuffer);
                if (result == 0)
                {
                    // Bytes 0-1 and 2-3 are decoded as UTF-8 text and NUL characters are removed,
                    // so a field of two zero bytes becomes an empty string.
                    string Procesor = System.Text.Encoding.UTF8.GetString(InputBuffer, 0, 2);
                    string PAM = System.Text.Encoding.UTF8.GetString(InputBuffer, 2, 2);
                    return new string[] { Procesor.Replace("\0", ""), PAM.Replace("\0", "") };
                }
            }
            catch
            {
            }

            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());
            return null;
        }

        /// <summary>
        /// Returns the nine values from ReadVAT in order: Ile, then slots A to G, the same order
        /// Fiskalizuj numbers as rates 1 to 7. Only an exception from the call leads to the message
        /// box and a null return.
        /// </summary>
        public unsafe int[] StawkiVat()
        {
            int result = 0;
            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);
            int Ile = 0;
            int A = 0;
            int B = 0;
            int C = 0;
            int D = 0;
            int E = 0;
            int F = 0;
            int G = 0;

            try
            {
                // Taking the addresses of locals needs no fixed statement, because the garbage
                // collector does not move stack locals.
                result = ReadVAT(&Ile, &A, &B, &C, &D, &E, &F, &G);
                return new int[] { Ile, A, B, C, D, E, F, G };
            }
            catch
            {
            }

            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());
            return null;
        }



        /// <summary>
        /// Returns the printer's unique number with surrounding whitespace trimmed. Only an
        /// exception reaches the error path, where result is still 0, and the method then returns
        /// an empty string.
        /// </summary>
        public string Numer()
        {
            int result = 0;
            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);
            System.Text.StringBuilder Number = new System.Text.StringBuilder(255);
            try
            {

                pReadUniqueNumber(Number); //[in/out] unique machine number => ZP000001234567-P00 (24  chars) 

                return Number.ToString().Trim();
            }
            catch
            {
            }
            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());
            return "";

        }
        /// <summary>
        /// Sends control code 0xF6 asking for 3 bytes and builds three strings: bytes 0 and 1 as
        /// decimal numbers and byte 2 as a one-character UTF-8 string. Only element 1 is returned,
        /// so a reply whose byte 1 is 7 yields "7". On a nonzero code or an exception it shows the
        /// driver message and returns an empty string.
        /// </summary>
        public string Wersja()
        {
            int result = 0;
            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);
            System.Text.StringBuilder DLL_Version = new System.Text.StringBuilder(255);

            try
            {

                byte[] InputBuffer = new byte[255];
                byte[] OutputBuffer = new byte[255];

                result = RSSequence(0xF6, 3, 0, InputBuffer, OutputBuffer);
                if (result == 0)
                {
                    string Dlugosc = InputBuffer[0].ToString();
                    string MSB = InputBuffer[1].ToString();
                    string LSB = System.Text.Encoding.UTF8.GetString(InputBuffer, 2, 1);
                    return new string[] { Dlugosc.Replace("\0", ""), MSB.Replace("\0", ""), LSB.Replace("\0", "") }[1];
                }
            }
            catch
            {
            }

            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());
            return "";
        }

        /// <summary>
        /// Reads the device name into a builder of capacity 255 and returns it trimmed. The error
        /// path runs only if the call throws.
        /// </summary>
        public string Nazwa()
        {
            int result = 0;
            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);
            System.Text.StringBuilder Name = new System.Text.StringBuilder(255);
            System.Text.StringBuilder DLL_Version = new System.Text.StringBuilder(255);

            try
            {

                result = pDeviceName(Name);//[in/out] (close to 50 chars)

                return Name.ToString().Trim();
            }
            catch
            {
            }

            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());
            return "";
        }

        /// <summary>
        /// Picks the link from mDanePodstawowe. Connection type 0 uses CommunicationInit with the
        /// configured port and speed; any other value uses CommunicationInit2 with the IP address
        /// and port. A port value that Convert.ToInt16 cannot convert throws and reaches the catch
        /// with result still 0. The method returns true only on code 0; otherwise it shows the
        /// driver message and returns false.
        /// </summary>
        public bool Otwarcie()
        {
            int Timeout = 5;
            int result = 0;
            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);
            try
            {
                if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0)
                {
                    result = CommunicationInit(Convert.ToInt16(mDanePodstawowe.PortDrukarkiFiskalnej), Convert.ToInt32(mDanePodstawowe.SzybkoscDrukarkiFiskalnej), Timeout);
                }
                else
                {
                    result = CommunicationInit2(mDanePodstawowe.IPDrukarkiFiskalnej, Convert.ToInt16(mDanePodstawowe.PortIPDrukarkiFiskalnej), Timeout);
                }

                if (result == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message.ToString();
            }

            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());

            return false;
        }

        /// <summary>
        /// Requests a daily report with argument 0. The driver result is discarded, so no message
        /// is shown on failure.
        /// </summary>
        public void RaportDzienny()
        {
            DailyReport(0);
        }

        /// <summary>
        /// Callers pass full four-digit years, and each is reduced by 2000 to the two-digit form
        /// PeriodReport takes. Months and days pass through unchanged, and the result code is
        /// discarded.
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            yy1 -= 2000;
            yy2 -= 2000;
            PeriodReport(Fiscal, yy1, mm1, dd1, yy2, mm2, dd2);
        }

        /// <summary>
        /// Returns true on code 0; otherwise it shows the driver message and returns false.
        /// Fiskalizuj calls it on both its success and failure paths.
        /// </summary>
        public bool Zamkniecie()
        {
            int result;
            StringBuilder msg = new StringBuilder(255);

            if ((result = CommunicationEnd()) == 0)
            {
                return true;
            }
            pErrMessage(result, msg);
            cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());

            return false;
        }

        /// <summary>
        /// Prints a fiscal receipt for document idDok and returns the printer's receipt number as
        /// text. It returns an empty string when the document already has a fiscal number or when a
        /// checked driver step fails. The steps are nested, so each runs only after the previous
        /// one returned 0, and the code that stopped the chain is the one shown. wplata and reszta
        /// are in currency units; a wplata of 0 or less means the document's gross total is used as
        /// the payment.
        /// </summary>
        public unsafe string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            cDok oDokument = new cDok();
            cPozycja oDokumentPoz = new cPozycja();

            // Loads the header by id, then the positions whose nrDok is that header's id. The
            // position cursor is set to the first record here and again before the item loop.
            oDokument.CzyJestDokumentPoId(idDok);
            oDokumentPoz.nrDok = oDokument.id;
            oDokumentPoz.CzyJest();
            oDokumentPoz.pierwszyRekord();



            System.Text.StringBuilder msg = new System.Text.StringBuilder(255);


            int result = 0;
            int Ile = 0;
            int A = 0;
            int B = 0;
            int C = 0;
            int D = 0;
            int E = 0;
            int F = 0;
            int G = 0;

            int FreeLines = 0;

            // Amounts go to the driver in hundredths: a wplata of 12.34 becomes 1234, and with no
            // wplata a gross total of 50.00 becomes 5000.
            if (wplata > 0)
            { wplata *= 100; }
            else
            { wplata = oDokument.brutto * 100; }

            // Change is scaled the same way, so 0.66 becomes 66.
            reszta *= 100;

            // An existing fiscal number skips the whole printout, and the method returns an empty
            // string without any message.
            if (oDokument.nrFiskalny == "")
            {
                this.Otwarcie();
                // The rate slots read here are the values each position is matched against in the
                // loop below.
                result = ReadVAT(&Ile, &A, &B, &C, &D, &E, &F, &G);

                if (result == 0)
                {
                    if (mDanePodstawowe.NrDokumentuDrukarkiFiskalnej)
                    {
                        result = pFillLines(12, cRozszerzenia.PrzytnijTekst(oDokument.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", ""), 32), &FreeLines);
                    }
                }

                if (result == 0)
                {
                    result = pFillLines(2, cRozszerzenia.PrzytnijTekst(oDokument.platnosc, 32), &FreeLines);

                    if (result == 0)
                    {
                        if ((result = ReceiptBegin()) == 0)
                        {
                            // With an empty NIP, result keeps ReceiptBegin's 0.
                            if (oDokument.nip != "")
                            {
                                result = pReceiptPurchaserNIP(oDokument.nip);
                            }

                            if (result == 0)
                            {
                                // Payment slot 1 gets the payment text, the scaled paid amount and
                                // the change. Its return code is not stored, so the following
                                // check still sees the NIP result.
                                pFillPayment(1, cRozszerzenia.PrzytnijTekst(oDokument.platnosc, 32), Convert.ToInt32(wplata), Convert.ToInt32(reszta));
                                if (result == 0)
                                {
                                    oDokumentPoz.pierwszyRekord();

                                    while (!oDokumentPoz.czyPoczatek())
                                    {
                                        string Nazwa = oDokumentPoz.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                                        int CenaJ;
                                        int Ilosc;
                                        int Stawka = 0;
                                        int WartoscS;

                                        // Exempt positions have the rate text "zw" in any letter
                                        // case and take the first slot holding 10000. Taxed
                                        // positions take the first slot equal to their rate value
                                        // times 10000; for example, 0.08 gives 800. If no slot
                                        // matches, Stawka stays 0 and is passed on as is.
                                        if (oDokumentPoz.vatStawka.ToLower() == "zw")
                                        {
                                            if (A == 10000)
                                            { Stawka = 1; }
                                            else if (B == 10000)
                                            { Stawka = 2; }
                                            else if (C == 10000)
                                            { Stawka = 3; }
                                            else if (D == 10000)
                                            { Stawka = 4; }
                                            else if (E == 10000)
                                            { Stawka = 5; }
                                            else if (F == 10000)
                                            { Stawka = 6; }
                                            else if (G == 10000)
                                            { Stawka = 7; }
                                        }
                                        else
                                        {
                                            if (A == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 1; }
                                            else if (B == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 2; }
                                            else if (C == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 3; }
                                            else if (D == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 4; }
                                            else if (E == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 5; }
                                            else if (F == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 6; }
                                            else if (G == Convert.ToInt32(oDokumentPoz.vatStawkaWartosc * 100 * 100))
                                            { Stawka = 7; }
                                        }

                                        // CenaJ is the unit gross price after the percentage
                                        // discount, in hundredths: cenaBrutto 10.00 with rabat 15
                                        // gives 8.50 and so 850. Convert.ToInt32 rounds a halfway
                                        // value to the even neighbour.
                                        CenaJ = Convert.ToInt32((oDokumentPoz.cenaBrutto - (oDokumentPoz.cenaBrutto * oDokumentPoz.rabat / 100)) * 100);

                                        // Quantity is sent with three decimal places, so an ilosc
                                        // of 1.5 becomes 1500.
                                        int Przecinki = 3;

                                        Ilosc = Convert.ToInt32(oDokumentPoz.ilosc * 1000);
                                        // WartoscS is the position's gross value in hundredths,
                                        // passed as the expected line value on the undiscounted
                                        // path.
                                        WartoscS = Convert.ToInt32(oDokumentPoz.brutto * 100);

                                        // Discounted positions are printed at the full unit price
                                        // with message 1 and then reduced by a separate
                                        // DiscountOrSurcharge call, instead of being printed at
                                        // CenaJ. For example, cenaBrutto 10.00, ilosc 3 and brutto
                                        // 25.50 give WartoscS2 30.00, WartoscSV 3000 and a
                                        // discount of 450.
                                        if (oDokumentPoz.rabat != 0)
                                        {
                                            decimal WartoscS2 = decimal.Round(oDokumentPoz.cenaBrutto * oDokumentPoz.ilosc, 2);
                                            int WartoscSV = Convert.ToInt32(WartoscS2 * 100);

                                            result = pReceiptItem(1, Nazwa, Stawka, 1, Ilosc, Przecinki, cRozszerzenia.PrzytnijTekst(oDokumentPoz.jm, 4), Convert.ToInt32(oDokumentPoz.cenaBrutto * 100), &WartoscSV);
                                            // A failed item skips the discount call and leaves the
                                            // loop carrying its error code.
                                            if (result != 0)
                                            { break; }
                                            result = DiscountOrSurcharge(1, Convert.ToInt32((WartoscS2 - oDokumentPoz.brutto) * 100));
                                        }
                                        else
                                        {
                                            result = pReceiptItem(1, Nazwa, Stawka, 0, Ilosc, Przecinki, cRozszerzenia.PrzytnijTekst(oDokumentPoz.jm, 4), CenaJ, &WartoscS);
                                        }

                                        if (result != 0)
                                        { break; }


                                        // The loop ends when czyPoczatek reports true after this
                                        // advance, or earlier on any failed call.
                                        oDokumentPoz.nastepnyRekord();
                                    }

                                    // The cancel's own code is ignored, so result keeps the item
                                    // error for the message below.
                                    if (result != 0)
                                    { ReceiptCancel(); }

                                    if (result == 0)
                                    {
                                        // The drawer opens before ReceiptEnd; if OpenDrawer fails,
                                        // the receipt is not ended and the error path runs.
                                        if (mDanePodstawowe.SzufladaDrukarkiFiskalnej)
                                        {
                                            result = OpenDrawer(1);
                                        }
                                        if (result == 0)
                                        {
                                            // Receipt numbers are read only after ReceiptEnd
                                            // succeeds; each read is chained on the one before.
                                            if ((result = ReceiptEnd(0)) == 0)
                                            {
                                                int Number = 0;
                                                int Number1 = 0;
                                                result = ReceiptNumber(&Number);//[in/out] System Number of fiscal document (0 - 999999)

                                                if (result == 0)
                                                {
                                                    result = DailyReportNumber(&Number1); //[in/out] Daily Number of fiscal document (0 - 999)

                                                    if (result == 0)
                                                    {
                                                        // The processor value from NrKasy is stored as the
                                                        // register identifier; NrKasy returns null on
                                                        // failure, and an empty identifier is stored then.
                                                        string[] Kasa = this.NrKasy();
                                                        // The link is closed before the document is updated.
                                                        // PoprawFiskalizacje stores the system receipt
                                                        // number, the daily number and the register
                                                        // identifier.
                                                        this.Zamkniecie();

                                                        oDokument.PoprawFiskalizacje(oDokument.id, Number, Number1, Kasa != null ? Kasa[0] : "");
                                                        return Number.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached by any failed step after the fiscal-number check. It shows the message
                // for the failing code, closes the link through Zamkniecie, which may show its own
                // message, and the method then returns an empty string.
                pErrMessage(result, msg);
                cFunkcje.OknoWiadomosciBlad(msg.ToString().Trim());
                this.Zamkniecie();
            }

            return "";
        }

    }
}
