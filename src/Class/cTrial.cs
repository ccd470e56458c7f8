/*
 * Runs the trial checks on cFirma.vtt, a text of two dates joined by ';'. OtwarcieOknaKup
 * overwrites the second date with today. PozostaloDni turns vtt and the first document issue date
 * into the days left of a 45-day period. SprawdzCzyWersjaDemo uses that count and the flags on
 * mDanePodstawowe to switch features on. OtwarcieOknaKup shows the purchase window when more than
 * five days have passed or when PRO is 0 and there is no licence key. ZapisCofnietejDaty moves the
 * first date back for earlier documents.
 */
using ZaldeVel.Operacje;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;

namespace ZaldeVel.Class
{
    class cTrial
    {

        internal static void OtwarcieOknaKup()
        {
            try
            {
                cFirma S = new cFirma();
                // The first branch needs vtt set, days left and no licence key. Otherwise the
                // purchase window opens only for PRO 0 without a key.
                if (S.vtt != "" && PozostaloDni() > 0 && string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                {
                    string[] AR = S.vtt.Split(';');
                    // Either date being later than today, as happens when today is before the last
                    // recorded run, clears vtt. After that PozostaloDni finds one part and returns
                    // -10.
                    if (Convert.ToDateTime(AR[1]) > Convert.ToDateTime(DateTime.Now.ToShortDateString()) || Convert.ToDateTime(AR[0]) > Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                    {
                        S.vtt = "";
                        S.ZapiszVtt();
                    }
                    else
                    {
                        S.vtt = AR[0] + ";" + DateTime.Now.ToShortDateString();
                        S.ZapiszVtt();
                        // The window opens when more than five whole days separate today and the
                        // first date. For example, day 1 to day 7 is 6 days.
                        if ((Convert.ToDateTime(DateTime.Now.ToShortDateString()) - Convert.ToDateTime(AR[0])).Days > 5)
                        {
                            fKupWPF frm = new fKupWPF();
                            // The WinForms MDI window becomes the owner of the WPF window, and
                            // keyboard input is routed to it from the WinForms message loop.
                            new WindowInteropHelper(frm).Owner = mDanePodstawowe._MDI.Handle;
                            ElementHost.EnableModelessKeyboardInterop(frm);
                            frm.ShowDialog();
                        }
                    }
                }
                else
                    if (mDanePodstawowe.PRO == 0 && string.IsNullOrEmpty(mDanePodstawowe.licKlucz))
                {
                    fKupWPF frm2 = new fKupWPF();
                    new WindowInteropHelper(frm2).Owner = mDanePodstawowe._MDI.Handle;
                    ElementHost.EnableModelessKeyboardInterop(frm2);
                    frm2.ShowDialog();
                }
            }
            catch
            {
            }
        }

        internal static int PozostaloDni()
        {
            // -10 is returned when vtt has fewer than two parts or anything throws. The callers
            // test for > 0, so this counts as no days left.
            int d = -10;
            try
            {
                cFirma F = new cFirma();
                string[] AR = F.vtt.Split(';');
                if (AR.Count() > 1)
                {
                    cDok B = new cDok();
                    DateTime data = B.PierwszaDataWystawienia();
                    // A first issue date before 1990 is replaced by today.
                    if (data < new DateTime(1990, 1, 1)) { data = Convert.ToDateTime(DateTime.Now.ToShortDateString()); }
                    // The earlier of the first vtt date and the first issue date starts the count,
                    // and the result is clamped at 0. For example, an earliest date 10 days ago
                    // gives 45 - 10 = 35.
                    if (Convert.ToDateTime(AR[0]) < data)
                        d = 45 - (Convert.ToDateTime(DateTime.Now.ToShortDateString()) - Convert.ToDateTime(AR[0])).Days;
                    else
                        d = 45 - (Convert.ToDateTime(DateTime.Now.ToShortDateString()) - data).Days;

                    if (d < 1)
                        d = 0;
                }
            }
            catch
            {
            }
            return d;
        }

        internal static void SprawdzCzyWersjaDemo()
        {
            int z = cTrial.PozostaloDni();

            // While days remain, an install with MF not equal to 2 and PRO 0 is marked as trial.
            if (z > 0 && mDanePodstawowe.MF != 2 && mDanePodstawowe.PRO == 0)
            {
                mDanePodstawowe.Trial = 1;
            }

            // With MF 2 and Trial already 1, every feature flag is switched on without showing the
            // dialog.
            if (z > 0 && mDanePodstawowe.MF == 2 && mDanePodstawowe.Trial == 1)
            {
                mDanePodstawowe.PRO = 1;
                mDanePodstawowe.PROPLUS = 1;
                mDanePodstawowe.LAN = 1;
                mDanePodstawowe.modulWZ = 1;
                mDanePodstawowe.modulCMR = 1;
                mDanePodstawowe.modulKSeF = 1;
            }


            if (mDanePodstawowe.Trial == 1 && mDanePodstawowe.MF != 2)
            {
                // The flags are read after the dialog closes. Trial2 1 adds PROPLUS, and Trial2 2
                // adds LAN as well, overriding the values set by the earlier blocks.
                new fTrialWPF().ShowDialog();
                if (mDanePodstawowe.Trial == 1)
                {
                    mDanePodstawowe.PRO = 1;
                    mDanePodstawowe.PROPLUS = 0;
                    mDanePodstawowe.LAN = 0;
                }

                if (mDanePodstawowe.Trial2 == 1)
                {
                    mDanePodstawowe.PRO = 1;
                    mDanePodstawowe.PROPLUS = 1;
                    mDanePodstawowe.LAN = 0;
                }

                if (mDanePodstawowe.Trial2 == 2)
                {
                    mDanePodstawowe.PRO = 1;
                    mDanePodstawowe.PROPLUS = 1;
                    mDanePodstawowe.LAN = 1;
                }

                if (mDanePodstawowe.TrialWZ == 1)
                {
                    mDanePodstawowe.modulWZ = 1;
                }

                if (mDanePodstawowe.TrialCMR == 1)
                {
                    mDanePodstawowe.modulCMR = 1;
                }

                if (mDanePodstawowe.TrialKSeF == 1)
                {
                    mDanePodstawowe.modulKSeF = 1;
                }

                // Of all these flags, only LAN is written to the settings and saved.
                mDanePodstawowe.oSettings.Items["LAN"] = mDanePodstawowe.LAN;
                mDanePodstawowe.oSettings.SaveWriter();
            }


        }

        /// <summary>
        /// Only while Trial is 1: an issue date before the first vtt date replaces it, so the 45
        /// days count from that earlier date.
        /// </summary>
        internal static void ZapisCofnietejDaty(string dataWystawienia)
        {
            if (mDanePodstawowe.Trial == 1)
            {
                cFirma F = new cFirma();
                string[] AR = F.vtt.Split(';');
                if (AR.Count() > 1)
                {
                    if (Convert.ToDateTime(dataWystawienia) < Convert.ToDateTime(AR[0]))
                    {
                        F.vtt = dataWystawienia + ";" + DateTime.Now.ToShortDateString();
                        F.ZapiszVtt();
                    }
                }
            }
        }
    }
}
