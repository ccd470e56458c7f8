// Stand-in for the OICFiscalPrinterLib COM library (fiscal printer driver), not the vendor's code.
// It answers as a connected printer would: receipts open and close, receipt numbers count up
// (kept in a small state file so they go on across runs), reports succeed. The Novitus and the
// Thermal drivers name the enum members differently; both sets of names are here.
using System;
using System.Collections.Generic;
using System.IO;

namespace OICFiscalPrinterLib
{
    public enum OICFPReportType
    {
        enOICFPReportTypeFisc = 0,
        enOICFPReportTypeNoFisc = 1,
        reportFiscal = 0,
        reportNonFiscal = 1
    }

    public enum OICFPDiscountType
    {
        enOICFPDiscount = 0,
        discountIsValue = 0
    }

    public enum OICFPAmountType
    {
        enOICFPAmountTotal = 0,
        amountSubtotal = 0,
        enOICFPAmountCash = 1,
        amountCash = 1,
        enOICFPAmountExtPayment1 = 2,
        amountBlankCheckPayment = 2,
        enOICFPAmountCard = 3,
        amountCard = 3,
        enOICFPAmountCreditTransfer = 4,
        amountOtherAccount = 4,
        enOICFPAmountVoucher = 5,
        amountCourier = 6,
        enOICFPAmountOther = 6,
        enOICFPAmountChange = 7,
        amountChange = 7
    }

    public enum OICFPBuyerTaxPayerIDType
    {
        enTIDTypeNIP = 0
    }

    public class OICFPCashierReport
    {
        public string CashDesk { get; set; } = "1";
        public string Cashier { get; set; } = "1";
    }

    public class OICFPAmounts
    {
        internal readonly List<Tuple<int, string, decimal, string>> Lista = new List<Tuple<int, string, decimal, string>>();

        public bool Add(int type, string name, decimal value, string text)
        {
            Lista.Add(Tuple.Create(type, name, value, text));
            return true;
        }
    }

    public class OICFPReceiptSummary
    {
        public OICFPAmounts Amounts { get; } = new OICFPAmounts();
        public string SystemNumber { get; set; } = "";
    }

    public interface OICFiscalPrinter
    {
        string PortConfigString { get; set; }
        string PortName { get; set; }
        bool LogTransmission { get; set; }
        bool Active { get; set; }
        string PrinterIDNo { get; }
        int IRPrnTaxRatesUsed { get; }
        double[] IRPrnTaxRates { get; }
        string LastErrorMessage { get; }
        int LastNativeError { get; }
        string LastNativeErrorMessage { get; }
        void Close();
        OICFPCashierReport CreateCashierReport();
        bool DailyReport();
        bool PeriodicalReport(DateTime from, DateTime to, OICFPReportType type);
        bool ReadVersion(ref string model, ref string firmware);
        bool RefreshPrinterInfo();
        double get_IRPrnTaxRates(int index);
        bool OpenReceipt();
        bool ReceiptItem(string name, string ptu, decimal price, double quantity, string description, decimal total);
        bool ReceiptItemEx(string name, string ptu, decimal price, double quantity, string description, decimal totalBefore, decimal discount, OICFPDiscountType discountType);
        bool PrintCustomerIdentifier(OICFPBuyerTaxPayerIDType type, string id);
        bool PaymentItem(short type, string name, decimal value);
        OICFPReceiptSummary CreateReceiptSummary();
        bool CloseReceiptEx2(OICFPReceiptSummary summary);
        bool OpenDrawer(int drawer);
        void ReadDocumentInfo(out int documentNumber, out bool isCanceled);
        bool AbortReceipt();
    }

    public class OICFiscalPrinterClass : OICFiscalPrinter
    {
        // Rates A-G as the printer keeps them: 23, 8, 5, 0, exempt (-2), then two unused (-1).
        private static readonly double[] stawki = { 23, 8, 5, 0, -2, -1, -1 };
        private static readonly string plikStanu = Path.Combine(Path.GetTempPath(), "OICFiscalPrinter-standin.txt");

        private bool paragonOtwarty;
        private int ostatniParagon;

        public string PortConfigString { get; set; } = "";
        public string PortName { get; set; } = "";
        public bool LogTransmission { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// A fixed string here, whereas the vendor driver reports the identification number read
        /// from the connected printer.
        /// </summary>
        public string PrinterIDNo => "ABC12345678";
        public int IRPrnTaxRatesUsed => stawki.Length;
        public double[] IRPrnTaxRates => (double[])stawki.Clone();
        public string LastErrorMessage { get; private set; } = "";
        public int LastNativeError { get; private set; }
        public string LastNativeErrorMessage { get; private set; } = "";

        public void Close() => Active = false;

        public OICFPCashierReport CreateCashierReport() => new OICFPCashierReport();

        public bool DailyReport() => Wynik(!paragonOtwarty, "Paragon jest otwarty.");

        public bool PeriodicalReport(DateTime from, DateTime to, OICFPReportType type) => Wynik(from <= to, "Błędny zakres dat.");

        public bool ReadVersion(ref string model, ref string firmware)
        {
            // Fixed strings here, whereas the vendor driver reads the model and firmware from the
            // device.
            model = "Stand-in";
            firmware = "1.00";
            return Wynik(true, "");
        }

        public bool RefreshPrinterInfo() => Wynik(true, "");

        public double get_IRPrnTaxRates(int index) => stawki[index];

        public bool OpenReceipt()
        {
            if (paragonOtwarty)
                return Wynik(false, "Paragon jest już otwarty.");
            paragonOtwarty = true;
            return Wynik(true, "");
        }

        public bool ReceiptItem(string name, string ptu, decimal price, double quantity, string description, decimal total)
            => Wynik(paragonOtwarty && !string.IsNullOrEmpty(name) && quantity > 0, "Błędna pozycja paragonu.");

        public bool ReceiptItemEx(string name, string ptu, decimal price, double quantity, string description, decimal totalBefore, decimal discount, OICFPDiscountType discountType)
            => Wynik(paragonOtwarty && !string.IsNullOrEmpty(name) && quantity > 0 && discount <= totalBefore, "Błędna pozycja paragonu.");

        public bool PrintCustomerIdentifier(OICFPBuyerTaxPayerIDType type, string id) => Wynik(paragonOtwarty, "Brak otwartego paragonu.");

        public bool PaymentItem(short type, string name, decimal value) => Wynik(paragonOtwarty, "Brak otwartego paragonu.");

        public OICFPReceiptSummary CreateReceiptSummary() => new OICFPReceiptSummary();

        public bool CloseReceiptEx2(OICFPReceiptSummary summary)
        {
            if (!paragonOtwarty)
                return Wynik(false, "Brak otwartego paragonu.");
            paragonOtwarty = false;
            // Receipt numbers come from a counter in a temporary file shared by every instance,
            // not from the printer's memory as with the vendor driver.
            ostatniParagon = KolejnyNumer();
            return Wynik(true, "");
        }

        public bool OpenDrawer(int drawer) => Wynik(true, "");

        public void ReadDocumentInfo(out int documentNumber, out bool isCanceled)
        {
            documentNumber = ostatniParagon;
            isCanceled = false;
        }

        public bool AbortReceipt()
        {
            paragonOtwarty = false;
            return Wynik(true, "");
        }

        private bool Wynik(bool ok, string blad)
        {
            LastNativeError = ok ? 0 : 1;
            LastErrorMessage = LastNativeErrorMessage = ok ? "" : blad;
            return ok;
        }

        private static int KolejnyNumer()
        {
            int nr = 0;
            try
            {
                if (File.Exists(plikStanu))
                    int.TryParse(File.ReadAllText(plikStanu).Trim(), out nr);
                nr++;
                File.WriteAllText(plikStanu, nr.ToString());
            }
            catch (IOException)
            {
                nr++;
            }
            return nr;
        }
    }
}
