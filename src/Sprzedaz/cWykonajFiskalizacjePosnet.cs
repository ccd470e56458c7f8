/*
 * Drives a Posnet fiscal printer through a native library called by P/Invoke. Otwarcie creates and
 * opens a device handle kept in deviceHandle. Every printer command then goes through
 * ExecuteCommand, which creates a request, pushes text parameters, posts it, waits, reads the
 * first response value and destroys the request. Zamkniecie closes and frees the handle. Failures
 * come back as null results, with the device's error text kept in lastErrorMsg and shown through
 * cFunkcje.OknoWiadomosciBlad. Fiskalizuj loads a document, prints its positions command by
 * command, stores the returned receipt number on the document and closes the connection before
 * returning.
 */
using System;
using System.Runtime.InteropServices;

namespace ZaldeVel.Sprzedaz
{
    internal class cWykonajFiskalizacjePosnet
    {
        /// <summary>
        /// Every import below shares this library name and the Cdecl calling convention.
        /// </summary>
        private const string PosnetDllPath = "libposcmbth.dll";
        /// <summary>
        /// Command codes that ExecuteCommand passes to POS_CreateRequest; RaportOkresowy passes its
        /// command id as a literal instead.
        /// </summary>
        private const int CMD_BEGINRECEIPT = 0x01;
        private const int CMD_SALEITEM = 0x0A;
        private const int CMD_ENDRECEIPT = 0x1E;
        private const int CMD_CANCELRECEIPT = 0x1F;
        private const int CMD_DAILYREPORT = 0x64;
        private const int CMD_GETFISCALNUMBER = 0xC8;
        private const int CMD_GETDEVICENUMBER = 0xC9;
        private const int CMD_GETVERSION = 0xCA;
        private const int CMD_PRINTLINE = 0x32;
        private const int CMD_OPENDRAWER = 0x3C;
        private const int CMD_DISCOUNT = 0x0B;
        private const int CMD_PRINTNIP = 0x0F;

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr POS_CreateDeviceHandle();

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void POS_DestroyDeviceHandle(IntPtr handle);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_OpenDevice(IntPtr handle, string deviceName, int mode);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_CloseDevice(IntPtr handle);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr POS_CreateRequest(IntPtr handle, int commandId);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern void POS_DestroyRequest(IntPtr request);

        /// <summary>
        /// DllImport marshals the string with its default ANSI conversion, so item names and all
        /// other pushed parameters go through the system code page.
        /// </summary>
        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_PushRequestParam(IntPtr request, string value);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_PostRequest(IntPtr request);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_WaitForRequestCompleted(IntPtr request, int timeout);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_GetRequestStatus(IntPtr request);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_GetResponseCount(IntPtr request);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr POS_GetResponseValue(IntPtr request, int index);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern int POS_GetError(IntPtr handle);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr POS_GetErrorString(int errorCode);

        [DllImport(PosnetDllPath, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr POS_GetLibraryVersion();

        /// <summary>
        /// Zero means no open device, and ExecuteCommand then refuses to run. Otwarcie sets it;
        /// Zamkniecie or a failed open destroys the native handle and resets it to Zero.
        /// </summary>
        private IntPtr deviceHandle = IntPtr.Zero;
        private bool isConnected = false;
        /// <summary>
        /// Written only when a request status, an open or a close fails, and nothing here clears
        /// it, so its text can come from an earlier call.
        /// </summary>
        private string lastErrorMsg = "";

        /// <summary>
        /// Uses the library's message when one is returned, else a fallback with the number, e.g.
        /// code 5 without library text gives "Błąd 5".
        /// </summary>
        private string GetErrorMessage(int errorCode)
        {
            var errorPtr = POS_GetErrorString(errorCode);
            if (errorPtr != IntPtr.Zero)
            {
                return Marshal.PtrToStringAnsi(errorPtr) ?? "";
            }
            return $"Błąd {errorCode}";
        }

        /// <summary>
        /// Runs one command synchronously and returns the first response value, "" when the command
        /// succeeded without a readable response, or null on any failure. Callers test for null and
        /// then look at lastErrorMsg.
        /// </summary>
        private string ExecuteCommand(int commandId, params string[] parameters)
        {
            // With no open handle every command returns null without touching lastErrorMsg.
            if (deviceHandle == IntPtr.Zero) return null;

            var request = POS_CreateRequest(deviceHandle, commandId);
            if (request == IntPtr.Zero) return null;

            try
            {
                // Parameters go out in the order given, and the first rejected one aborts the
                // command before anything is posted.
                foreach (var param in parameters)
                {
                    int result = POS_PushRequestParam(request, param);
                    if (result != 0) return null;
                }

                int postResult = POS_PostRequest(request);
                if (postResult != 0) return null;

                // Blocks the calling thread until the library returns, passing 30000 as the
                // timeout; a non-zero result is a failure with no message recorded.
                int waitResult = POS_WaitForRequestCompleted(request, 30000);
                if (waitResult != 0) return null;

                // Only a rejection reported in the request status stores a message; push, post and
                // wait failures above return null silently.
                int status = POS_GetRequestStatus(request);
                if (status != 0)
                {
                    lastErrorMsg = GetErrorMessage(status);
                    return null;
                }

                // Only the first response value is returned; Fiskalizuj splits that value on
                // commas itself.
                int responseCount = POS_GetResponseCount(request);
                if (responseCount > 0)
                {
                    var responsePtr = POS_GetResponseValue(request, 0);
                    if (responsePtr != IntPtr.Zero)
                    {
                        // PtrToStringAnsi copies the text into a managed string, so it can be
                        // returned before the finally block destroys the request.
                        return Marshal.PtrToStringAnsi(responsePtr);
                    }
                }

                return "";
            }
            finally
            {
                // Runs on every path after creation, including early returns and exceptions, so
                // each request is destroyed once.
                POS_DestroyRequest(request);
            }
        }

        /// <summary>
        /// Scales the rate by 100 and truncates: 23 gives 2300 and "A", 8 gives 800 and "B", 5
        /// gives "C", 0 gives "D". Any negative value gives "E", and any other value falls back to
        /// "A", so 7.999 becomes 799 and also prints as "A".
        /// </summary>
        private string ConvertVatToLetter(decimal vatValue)
        {
            int vat = (int)(vatValue * 100);
            switch (vat)
            {
                case 2300: return "A";
                case 800: return "B";
                case 500: return "C";
                case 0: return "D";
                default: return vat < 0 ? "E" : "A";
            }
        }

        /// <summary>
        /// Returns the trimmed device number in element 0 and "" in element 1, or null when the
        /// command fails or answers with empty text. The error box appears only if lastErrorMsg
        /// holds text.
        /// </summary>
        public string[] NrKasy()
        {
            var ret = new string[2];
            try
            {
                var result = ExecuteCommand(CMD_GETDEVICENUMBER);
                if (!string.IsNullOrEmpty(result))
                {
                    ret[0] = result.Trim();
                    ret[1] = "";
                    return ret;
                }
                if (!string.IsNullOrEmpty(lastErrorMsg))
                {
                    cFunkcje.OknoWiadomosciBlad("Błąd odczytu numeru kasy: " + lastErrorMsg);
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd odczytu numeru kasy: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns a fixed table rather than asking the printer: element 0 is 7, followed by seven
        /// values. This is the count-first layout the Thermal class builds. The array literal does
        /// not throw, so Fiskalizuj's null check is not reached with this table.
        /// </summary>
        public int[] StawkiVat()
        {
            try
            {
                // Podstawowe stawki VAT dla polskich drukarek fiskalnych
                return new int[] { 7, 2300, 800, 500, 0, -100, -200, 0 };
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd odczytu stawek VAT: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Failure gives "" here, while NrKasy gives null.
        /// </summary>
        public string Numer()
        {
            try
            {
                var result = ExecuteCommand(CMD_GETFISCALNUMBER);
                if (!string.IsNullOrEmpty(result))
                {
                    return result.Trim();
                }
                if (!string.IsNullOrEmpty(lastErrorMsg))
                {
                    cFunkcje.OknoWiadomosciBlad("Błąd odczytu numeru: " + lastErrorMsg);
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd odczytu numeru: " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Reports the native library's version, not the printer's, and needs no open device.
        /// </summary>
        public string Wersja()
        {
            try
            {
                var versionPtr = POS_GetLibraryVersion();
                if (versionPtr != IntPtr.Zero)
                {
                    return Marshal.PtrToStringAnsi(versionPtr) ?? "";
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd odczytu wersji: " + ex.Message);
            }
            return "";
        }

        public string Nazwa()
        {
            try
            {
                return "Posnet";
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd odczytu nazwy: " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// On failure it shows the error, destroys the new handle and leaves deviceHandle at Zero.
        /// Later commands then return null instead of using a half-opened device.
        /// </summary>
        public bool Otwarcie()
        {
            try
            {
                deviceHandle = POS_CreateDeviceHandle();
                if (deviceHandle == IntPtr.Zero)
                {
                    cFunkcje.OknoWiadomosciBlad("Błąd tworzenia uchwytu urządzenia");
                    return false;
                }

                string deviceName;
                // Setting value 0 selects a serial port, e.g. port 3 gives "COM3". Any other value
                // builds "address:port" for a network connection.
                if (mDanePodstawowe.PolaczeniDrukarkiFiskalnej == 0) // COM
                {
                    deviceName = "COM" + mDanePodstawowe.PortDrukarkiFiskalnej;
                }
                else // TCP/IP
                {
                    deviceName = mDanePodstawowe.IPDrukarkiFiskalnej + ":" + mDanePodstawowe.PortIPDrukarkiFiskalnej;
                }

                // The mode argument 0 is passed through unchanged. A return of 0 is success;
                // otherwise the detailed code is read from the handle with POS_GetError.
                int result = POS_OpenDevice(deviceHandle, deviceName, 0);
                if (result == 0)
                {
                    isConnected = true;
                    return true;
                }

                int errorCode = POS_GetError(deviceHandle);
                lastErrorMsg = GetErrorMessage(errorCode);
                cFunkcje.OknoWiadomosciBlad("Błąd otwarcia połączenia: " + lastErrorMsg);

                POS_DestroyDeviceHandle(deviceHandle);
                deviceHandle = IntPtr.Zero;
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd otwarcia połączenia: " + ex.Message);
                if (deviceHandle != IntPtr.Zero)
                {
                    POS_DestroyDeviceHandle(deviceHandle);
                    deviceHandle = IntPtr.Zero;
                }
            }
            return false;
        }

        /// <summary>
        /// Failure is only shown, never returned, and only when lastErrorMsg has text.
        /// </summary>
        public void RaportDzienny()
        {
            try
            {
                var result = ExecuteCommand(CMD_DAILYREPORT);
                if (result == null && !string.IsNullOrEmpty(lastErrorMsg))
                {
                    cFunkcje.OknoWiadomosciBlad("Błąd raportu dziennego: " + lastErrorMsg);
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd raportu dziennego: " + ex.Message);
            }
        }

        /// <summary>
        /// Dates are sent as a zero-padded two-digit day, two-digit month and four-digit year with
        /// no separators, so day 5 and month 3 begin with "0503". Fiscal equal to 1 sends "0", and
        /// any other value sends "1".
        /// </summary>
        public void RaportOkresowy(int Fiscal, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2)
        {
            try
            {
                var dateFrom = $"{dd1:D2}{mm1:D2}{yy1:D4}";
                var dateTo = $"{dd2:D2}{mm2:D2}{yy2:D4}";
                var reportType = Fiscal == 1 ? "0" : "1"; // 0 = fiscal, 1 = non-fiscal

                var result = ExecuteCommand(101, reportType, dateFrom, dateTo);
                if (result == null && !string.IsNullOrEmpty(lastErrorMsg))
                {
                    cFunkcje.OknoWiadomosciBlad("Błąd raportu okresowego: " + lastErrorMsg);
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd raportu okresowego: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears deviceHandle before checking the close result, so the object can be opened again
        /// even after a failed close. It returns true when there was nothing to close and also
        /// after a reported close error; only an exception gives false.
        /// </summary>
        public bool Zamkniecie()
        {
            try
            {
                if (deviceHandle != IntPtr.Zero)
                {
                    int result = POS_CloseDevice(deviceHandle);
                    POS_DestroyDeviceHandle(deviceHandle);
                    deviceHandle = IntPtr.Zero;
                    isConnected = false;
                    
                    if (result == 0)
                    {
                        return true;
                    }
                    else
                    {
                        lastErrorMsg = GetErrorMessage(result);
                        cFunkcje.OknoWiadomosciBlad("Błąd zamknięcia połączenia: " + lastErrorMsg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad("Błąd zamknięcia połączenia: " + ex.Message);
                if (deviceHandle != IntPtr.Zero)
                {
                    POS_DestroyDeviceHandle(deviceHandle);
                    deviceHandle = IntPtr.Zero;
                }
            }
            return false;
        }

        /// <summary>
        /// Prints a receipt for document idDok and returns its number as text. It returns "" when
        /// the document already has a fiscal number, the device cannot be opened or any step fails.
        /// A wplata of 0 or below is replaced by the document's gross total.
        /// </summary>
        public string Fiskalizuj(int idDok, decimal wplata = 0, decimal reszta = 0)
        {
            cDok dok = new cDok();
            cPozycja poz = new cPozycja();

            dok.CzyJestDokumentPoId(idDok);
            poz.nrDok = dok.id;
            poz.CzyJest();
            poz.pierwszyRekord();

            string komunikat = "";

            if (wplata <= 0) wplata = dok.brutto;

            // Only an empty nrFiskalny reaches the printer; any other value returns "" at once
            // with no message.
            if (dok.nrFiskalny == "")
            {
                try
                {
                    // Otwarcie has already shown its error and freed the handle, so no close is
                    // needed here.
                    if (!(Otwarcie()))
                    {
                        return "";
                    }

                    int[] stawkiVat = StawkiVat();
                    if (stawkiVat == null)
                    {
                        komunikat = "Nie można pobrać stawek VAT";
                        cFunkcje.OknoWiadomosciBlad(komunikat);
                        Zamkniecie();
                        return "";
                    }

                    // Rozpocznij paragon
                    var result = ExecuteCommand(CMD_BEGINRECEIPT);
                    if (result == null)
                    {
                        komunikat = "Błąd rozpoczęcia paragonu: " + lastErrorMsg;
                        cFunkcje.OknoWiadomosciBlad(komunikat);
                        Zamkniecie();
                        return "";
                    }

                    // Dodaj NIP klienta jeśli istnieje
                    if (!string.IsNullOrEmpty(dok.nip))
                    {
                        // The result is ignored, so a rejected tax number does not stop the
                        // receipt.
                        ExecuteCommand(CMD_PRINTNIP, dok.nip);
                    }

                    // Dodaj pozycje
                    poz.pierwszyRekord();
                    // Each position becomes one sale line, and the first failing command leaves
                    // the loop with komunikat set.
                    while (!poz.czyPoczatek())
                    {
                        // Line breaks and tabs are stripped before PrzytnijTekst is applied with a
                        // limit of 40.
                        var nazwa = cRozszerzenia.PrzytnijTekst(
                            poz.nazwa.Replace("\r", "").Replace("\n", "").Replace("\t", ""), 40);
                        
                        var stawkaVat = ConvertVatToLetter(poz.vatStawkaWartosc);
                        // A rate name of "zw", in any letter case, overrides the computed letter
                        // with "E".
                        if (poz.vatStawka.ToLower() == "zw")
                            stawkaVat = "E";

                        // F2 and F3 use the current culture, so a comma separator is turned into a
                        // dot: 12.5 gives "12.50", and a quantity of 1.5 gives "1.500".
                        var cena = poz.cenaBrutto.ToString("F2").Replace(",", ".");
                        var ilosc = poz.ilosc.ToString("F3").Replace(",", ".");

                        result = ExecuteCommand(CMD_SALEITEM, nazwa, stawkaVat, ilosc, cena);
                        if (result == null)
                        {
                            komunikat = "Błąd dodawania pozycji: " + lastErrorMsg;
                            break;
                        }

                        // Jeśli jest rabat, dodaj komentarz z rabatem
                        if (poz.rabat != 0)
                        {
                            // The undiscounted line value is rounded to cents and the stored gross
                            // is subtracted. For example, 10.00 times 3 gives 30.00, and a gross
                            // of 27.00 leaves "3.00".
                            var wartoscRabatu = Math.Round(poz.cenaBrutto * poz.ilosc, 2) - poz.brutto;
                            var rabatTekst = wartoscRabatu.ToString("F2").Replace(",", ".");
                            result = ExecuteCommand(CMD_DISCOUNT, rabatTekst, "Rabat");
                            if (result == null)
                            {
                                komunikat = "Błąd dodawania rabatu: " + lastErrorMsg;
                                break;
                            }
                        }

                        poz.nastepnyRekord();
                    }

                    if (string.IsNullOrEmpty(komunikat))
                    {
                        // Zakończ paragon
                        string wartoscBrutto = dok.brutto.ToString("F2").Replace(",", ".");
                        string formaPlatnosci = "0"; // Gotówka
                        
                        // The lower-cased payment name is tested for "kart" first, then "przelew",
                        // and anything else stays "0".
                        if (dok.platnosc.ToLower().Contains("kart"))
                            formaPlatnosci = "1"; // Karta
                        else if (dok.platnosc.ToLower().Contains("przelew"))
                            formaPlatnosci = "2"; // Przelew

                        string wplataTekst = wplata.ToString("F2").Replace(",", ".");
                        
                        // Sends the gross total, payment form and amount paid; the receipt number
                        // is read from this command's response.
                        result = ExecuteCommand(CMD_ENDRECEIPT, wartoscBrutto, formaPlatnosci, wplataTekst);
                        
                        if (result == null)
                        {
                            komunikat = "Błąd zamknięcia paragonu: " + lastErrorMsg;
                        }

                        // Otwórz szufladę
                        if (string.IsNullOrEmpty(komunikat) && mDanePodstawowe.SzufladaDrukarkiFiskalnej)
                        {
                            // The result is ignored, so a drawer failure does not fail the
                            // receipt.
                            ExecuteCommand(CMD_OPENDRAWER);
                        }

                        // Pobierz numer dokumentu fiskalnego
                        if (string.IsNullOrEmpty(komunikat) && !string.IsNullOrEmpty(result))
                        {
                            // The receipt number is the first comma-separated field of the
                            // end-receipt response. If it does not parse as an integer, an error
                            // is reported and the method returns "".
                            var odpowiedz = result.Split(',');
                            if (odpowiedz.Length > 0 && int.TryParse(odpowiedz[0], out int nrFiskalny))
                            {
                                // NrKasy sends another command on the still-open handle, so it
                                // must run before Zamkniecie. If it fails, an empty cash desk is
                                // stored.
                                var nrKasy = NrKasy();
                                var kasa = nrKasy != null && nrKasy.Length > 0 ? nrKasy[0] : "";
                                
                                dok.PoprawFiskalizacje(dok.id, nrFiskalny, 0, kasa);
                                Zamkniecie();
                                return nrFiskalny.ToString();
                            }
                        }

                        if (string.IsNullOrEmpty(komunikat))
                        {
                            // Reached when the end command answered with empty text or a first
                            // field that is not an integer.
                            komunikat = "Nie odczytano numeru paragonu fiskalnego";
                        }
                    }

                    // W przypadku błędu anuluj paragon
                    if (!string.IsNullOrEmpty(komunikat))
                    {
                        // Sent whenever komunikat is set after the receipt began, including when
                        // the end command succeeded but no number was read; its result is not
                        // checked.
                        ExecuteCommand(CMD_CANCELRECEIPT);
                    }
                }
                catch (Exception ex)
                {
                    // The cancel call has its own try, so a second exception cannot skip the error
                    // message and the close below.
                    komunikat = "Wyjątek podczas fiskalizacji: " + ex.Message;
                    try
                    {
                        ExecuteCommand(CMD_CANCELRECEIPT);
                    }
                    catch { }
                }

                if (!string.IsNullOrEmpty(komunikat))
                {
                    cFunkcje.OknoWiadomosciBlad(komunikat);
                }
                
                try
                {
                    // Exceptions are swallowed so a close failure does not replace the "" result.
                    Zamkniecie();
                }
                catch { }
            }
            return "";
        }
    }
}
