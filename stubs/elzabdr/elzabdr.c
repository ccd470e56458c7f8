/* Stand-in for the Elzab elzabdr.dll fiscal printer driver, not the vendor's code.
   It has the functions that ZaldeVel's cWykonajFiskalizacjeElzab calls and answers as a
   connected printer would: 0 means success, receipts open and close, the receipt number counts
   up (kept in a small state file so it goes on across runs), reports succeed.
   Build: gcc -shared -fPIC -O2 -o libelzabdr.so stubs/elzabdr/elzabdr.c */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int polaczony = 0;
static int paragon = 0;
static int numerDobowy = 0;

static const char *plik_stanu(void)
{
    static char sciezka[512];
    const char *tmp = getenv("TMPDIR");
    snprintf(sciezka, sizeof sciezka, "%s/elzabdr-standin.txt", tmp && *tmp ? tmp : "/tmp");
    return sciezka;
}

static int kolejny_numer(void)
{
    int nr = 0;
    FILE *f = fopen(plik_stanu(), "r");
    if (f) { if (fscanf(f, "%d", &nr) != 1) nr = 0; fclose(f); }
    nr++;
    f = fopen(plik_stanu(), "w");
    if (f) { fprintf(f, "%d\n", nr); fclose(f); }
    return nr;
}

static int ostatni_numer(void)
{
    int nr = 0;
    FILE *f = fopen(plik_stanu(), "r");
    if (f) { if (fscanf(f, "%d", &nr) != 1) nr = 0; fclose(f); }
    return nr;
}

int CommunicationInit(int port, int speed, int timeout) { polaczony = 1; return 0; }
int CommunicationInit2(const char *ip, int port, int timeout) { polaczony = 1; return 0; }
int CommunicationEnd(void) { polaczony = 0; paragon = 0; return 0; }

/* 0xD8: processor and PAM numbers, 0xF6: length and version byte. */
int RSSequence(int kod, int doOdebrania, int doWyslania, unsigned char *wejscie, unsigned char *wyjscie)
{
    if (!polaczony) return 1;
    if (kod == 0xD8 && doOdebrania >= 4) { memcpy(wejscie, "0101", 4); return 0; }
    if (kod == 0xF6 && doOdebrania >= 3) { wejscie[0] = 2; wejscie[1] = 1; wejscie[2] = '0'; return 0; }
    return 0;
}

int ReceiptBegin(void) { if (!polaczony || paragon) return 1; paragon = 1; return 0; }
int pReceiptItem(int sprzed, const char *nazwa, int stawka, int komunikat, int ilosc, int mp, const char *jedn, int cena, int *wartosc)
{
    if (!paragon || !nazwa || !*nazwa || ilosc <= 0) return 1;
    return 0;
}
int pReceiptPurchaserNIP(const char *nip) { return paragon ? 0 : 1; }
int DiscountOrSurcharge(int rabatNarzut, int kwota) { return paragon && kwota >= 0 ? 0 : 1; }
int pFillLines(int numer, const char *linia, int *wolne) { if (wolne) *wolne = 16 - numer; return 0; }
int pFillPayment(int numer, const char *nazwa, int kwota, int reszta) { return 0; }
int ReceiptEnd(int rabat)
{
    if (!paragon) return 1;
    paragon = 0;
    kolejny_numer();
    numerDobowy++;
    return 0;
}
int ReceiptCancel(void) { if (!paragon) return 1; paragon = 0; return 0; }
int OpenDrawer(int numer) { return polaczony ? 0 : 1; }
int ReceiptNumber(int *numer) { *numer = ostatni_numer(); return 0; }
int DailyReportNumber(int *numer) { *numer = numerDobowy; return 0; }
int DailyReport(int bezwarunkowo) { if (!polaczony || paragon) return 1; numerDobowy = 0; return 0; }
int PeriodReport(int fiskalny, int yy1, int mm1, int dd1, int yy2, int mm2, int dd2) { return polaczony ? 0 : 1; }

/* Rates in hundredths of a percent; 10000 is exempt, 10100 an unused slot. */
int ReadVAT(int *ile, int *a, int *b, int *c, int *d, int *e, int *f, int *g)
{
    *ile = 7; *a = 2300; *b = 800; *c = 500; *d = 0; *e = 10000; *f = 10100; *g = 10100;
    return polaczony ? 0 : 1;
}
int pDeviceName(char *nazwa) { strcpy(nazwa, "Elzab stand-in"); return 0; }
int pReadUniqueNumber(char *numer) { strcpy(numer, "ZP000000000000-P00"); return 0; }
int pErrMessage(int numer, char *komunikat)
{
    if (numer == 0) strcpy(komunikat, "");
    else sprintf(komunikat, "Błąd drukarki nr %d", numer);
    return 0;
}
