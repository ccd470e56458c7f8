/* Stand-in for the Posnet libposcmbth.dll fiscal printer library, not the vendor's code.
   It has the POS_* functions that ZaldeVel's cWykonajFiskalizacjePosnet calls and answers as a
   connected printer would: requests complete with status 0, the end-of-receipt response starts
   with a receipt number that counts up (kept in a small state file so it goes on across runs),
   reports succeed.
   Build: gcc -shared -fPIC -O2 -o libposcmbth.so stubs/libposcmbth/libposcmbth.c */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CMD_BEGINRECEIPT 0x01
#define CMD_ENDRECEIPT 0x1E
#define CMD_CANCELRECEIPT 0x1F
#define CMD_GETFISCALNUMBER 0xC8
#define CMD_GETDEVICENUMBER 0xC9

typedef struct { int otwarte; int paragon; int blad; } urzadzenie;
typedef struct { urzadzenie *u; int polecenie; int parametry; int status; char odpowiedz[64]; } zadanie;

static int kolejny_numer(void)
{
    char sciezka[512];
    const char *tmp = getenv("TMPDIR");
    int nr = 0;
    FILE *f;
    snprintf(sciezka, sizeof sciezka, "%s/libposcmbth-standin.txt", tmp && *tmp ? tmp : "/tmp");
    f = fopen(sciezka, "r");
    if (f) { if (fscanf(f, "%d", &nr) != 1) nr = 0; fclose(f); }
    nr++;
    f = fopen(sciezka, "w");
    if (f) { fprintf(f, "%d\n", nr); fclose(f); }
    return nr;
}

void *POS_CreateDeviceHandle(void) { return calloc(1, sizeof(urzadzenie)); }
void POS_DestroyDeviceHandle(void *h) { free(h); }
int POS_OpenDevice(void *h, const char *nazwa, int tryb)
{
    if (!h || !nazwa || !*nazwa) return 1;
    ((urzadzenie *)h)->otwarte = 1;
    return 0;
}
int POS_CloseDevice(void *h) { if (!h) return 1; ((urzadzenie *)h)->otwarte = 0; return 0; }
int POS_GetError(void *h) { return h ? ((urzadzenie *)h)->blad : 1; }

void *POS_CreateRequest(void *h, int polecenie)
{
    zadanie *z;
    if (!h) return NULL;
    z = calloc(1, sizeof(zadanie));
    z->u = h;
    z->polecenie = polecenie;
    return z;
}
void POS_DestroyRequest(void *z) { free(z); }
int POS_PushRequestParam(void *z, const char *wartosc) { if (!z) return 1; ((zadanie *)z)->parametry++; return 0; }

int POS_PostRequest(void *r)
{
    zadanie *z = r;
    if (!z || !z->u->otwarte) return 1;
    z->status = 0;
    switch (z->polecenie) {
    case CMD_BEGINRECEIPT:
        if (z->u->paragon) z->status = 2; else z->u->paragon = 1;
        break;
    case CMD_ENDRECEIPT:
        if (!z->u->paragon) { z->status = 3; break; }
        z->u->paragon = 0;
        snprintf(z->odpowiedz, sizeof z->odpowiedz, "%d,0", kolejny_numer());
        break;
    case CMD_CANCELRECEIPT:
        z->u->paragon = 0;
        break;
    case CMD_GETFISCALNUMBER:
        strcpy(z->odpowiedz, "ABC12345678");
        break;
    case CMD_GETDEVICENUMBER:
        strcpy(z->odpowiedz, "1");
        break;
    }
    z->u->blad = z->status;
    return 0;
}
int POS_WaitForRequestCompleted(void *z, int czas) { return z ? 0 : 1; }
int POS_GetRequestStatus(void *z) { return z ? ((zadanie *)z)->status : 1; }
int POS_GetResponseCount(void *z) { return z && ((zadanie *)z)->odpowiedz[0] ? 1 : 0; }
const char *POS_GetResponseValue(void *z, int i) { return z && i == 0 ? ((zadanie *)z)->odpowiedz : NULL; }

const char *POS_GetErrorString(int kod)
{
    switch (kod) {
    case 0: return "OK";
    case 2: return "Paragon jest już otwarty";
    case 3: return "Brak otwartego paragonu";
    default: return "Błąd urządzenia";
    }
}
const char *POS_GetLibraryVersion(void) { return "stand-in 1.0"; }
