/*
 * Builds the EDI++ version choices for the export form, pairing each display label with the short
 * version code that the form later switches on.
 */
namespace ZaldeVel.Operacje.EPP
{
    class cListaWersjiEpp
    {
        internal static System.Collections.ArrayList Lista()
        {
            var lista = new System.Collections.ArrayList();

            lista.Add(new ListValues("EDI++ wer 11 (1.11)", "11"));
            lista.Add(new ListValues("EDI++ wer 9  (1.09)", "9"));
            lista.Add(new ListValues("EDI++ wer 6 (1.06)", "6"));
            lista.Add(new ListValues("EDI++ wer 5 (1.05.3)", "5"));

            return lista;
        }
    }
}
