using System.Windows.Forms;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// Answers the program's message boxes in tests: while an action runs, a timer on the UI
    /// thread closes every message box that opens (with the given answer) and keeps its text.
    /// </summary>
    internal static class Komunikaty
    {
        internal static List<string> Odpowiadaj(Action akcja, DialogResult odpowiedz = DialogResult.OK)
        {
            var teksty = new List<string>();
            using (var zegar = new System.Windows.Forms.Timer { Interval = 50 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (okno.GetType().Name != "MessageBoxForm") continue;
                        // Mono's message box draws its text itself and keeps it in a private field.
                        var tekst = okno.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        teksty.Add(tekst?.GetValue(okno) + " " + okno.Text);
                        okno.DialogResult = odpowiedz;
                        okno.Close();
                    }
                };
                zegar.Start();
                akcja();
            }
            return teksty;
        }
    }
}
