using System.Collections.Concurrent;

namespace ZaldeVel.Tests
{
    /// <summary>
    /// One STA thread for every test, as the program has one UI thread: Windows Forms under
    /// Mono keeps its windows and message loop on the thread that made them.
    /// </summary>
    internal static class Watek
    {
        static readonly BlockingCollection<Action> kolejka = new BlockingCollection<Action>();

        // An exception in an event handler of a window goes to Application.ThreadException; the
        // test that was running fails with it.
        static Exception bladOkna;

        static Watek()
        {
            var watek = new Thread(() =>
            {
                System.Windows.Forms.Application.ThreadException += (s, e) => bladOkna = bladOkna ?? e.Exception;
                foreach (var akcja in kolejka.GetConsumingEnumerable()) akcja();
            }) { IsBackground = true };
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
        }

        internal static void Wykonaj(Action akcja)
        {
            Exception blad = null;
            using (var koniec = new ManualResetEventSlim())
            {
                kolejka.Add(() =>
                {
                    bladOkna = null;
                    try { akcja(); }
                    catch (Exception e) { blad = e; }
                    finally { blad = blad ?? bladOkna; koniec.Set(); }
                });
                koniec.Wait();
            }
            if (blad != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(blad).Throw();
        }
    }
}
