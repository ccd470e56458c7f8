/*
 * Checks an EU VAT number with the VIES checkVat service and, when it is valid, returns the
 * registered name and address as a cSprawdzenieVatEU. Get builds instances only after the service
 * confirms validity; invalid numbers and failures yield null. Each outcome is shown in a message
 * window. The wait cursor is set for the call and reset to the default on each exit from the try
 * block.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    class cSprawdzenieVatEU
    {
        /// <summary>
        /// The private constructor leaves the Get methods as the only way to create an instance.
        /// </summary>
        private cSprawdzenieVatEU()
        { }

        public string CountryCode { get; private set; }
        public string VatNumber { get; private set; }
        public string Address { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            // Newlines in the address become commas. A null Address would throw here.
            return CountryCode + " " + VatNumber + ": " + Name + ", " + Address.Replace("\n", ", ");
        }

        public static cSprawdzenieVatEU Get(string countryCodeAndVatNumber)
        {
            // Empty input throws, and input of two characters or fewer returns null. Otherwise the
            // first two characters are the country code: "PL1234567890" splits into "PL" and
            // "1234567890".
            if (string.IsNullOrEmpty(countryCodeAndVatNumber))
                throw new ArgumentNullException("countryCodeAndVatNumber");
            if (countryCodeAndVatNumber.Length < 3)
                return null;

            return Get(countryCodeAndVatNumber.Substring(0, 2), countryCodeAndVatNumber.Substring(2));
        }

        public static cSprawdzenieVatEU Get(string countryCode, string vatNumber)
        {
            if (string.IsNullOrEmpty(countryCode))
                throw new ArgumentNullException("countryCode");
            if (string.IsNullOrEmpty(vatNumber))
                throw new ArgumentNullException("vatNumber");

            try
            {
                // Copies of the arguments go into the request message.
                var countryCode2 = countryCode;
                var vatNumber2 = vatNumber;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                var request = new SprawdzenieVatEUVIES.checkVatRequest { countryCode = countryCode2, vatNumber = vatNumber2 };
                var serwer = new SprawdzenieVatEUVIES.checkVatPortTypeClient();
                var task = serwer.checkVatAsync(request);
                // Wait blocks the calling thread until the service answers. A service fault
                // arrives as an AggregateException and is caught below.
                task.Wait();
                var response = task.Result;


                if (response.valid)
                {
                    var result = new cSprawdzenieVatEU()
                    {
                        CountryCode = response.countryCode,
                        VatNumber = response.vatNumber,
                        Name = response.name,
                        Address = response.address,
                    };
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    cFunkcje.OknoWiadomosciInformacyjne("Numer VAT jest aktywny. " + result.ToString());
                    return result;
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciOstrzezenie("Nieważny numer VAT dla transakcji transgranicznych w obrębie UE.");
                return null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                // GetBaseException reaches the innermost exception. The message INVALID_INPUT gets
                // its own warning; every other failure gets the unavailable-service warning.
                if (ex.GetBaseException().Message == "INVALID_INPUT")
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny numer VAT.");
                }
                else
                {
                    cFunkcje.OknoWiadomosciOstrzezenie("Usługa niedostępna.");
                }
            }
            return null;
        }
    }
}
