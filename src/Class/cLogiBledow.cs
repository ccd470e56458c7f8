/*
 * Appends timestamped messages to one of three logs in the folder from
 * mDanePodstawowe.SciezkaDoPlikow: BladBazy to bledy.log, BladInny to prog.log, BladKSeF to
 * ksef.log. Each opens a StreamWriter in append mode, which creates a missing file, writes one
 * entry and closes it.
 */
using System;
using System.IO;

namespace ZaldeVel.Class
{
    internal class cLogiBledow
    {
        internal static void BladBazy(String b)
        {
            try
            {
                StreamWriter sw = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/bledy.log", true);
                // The leading \n plus WriteLine's own line end leaves an empty line before each
                // entry; the time is DateTime.Now in the current culture's format.
                sw.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                sw.Close();

            }
            catch
            {
                // Runs only if the first write throws; this repeat has no catch, so a second
                // failure reaches the caller.
                StreamWriter sw = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/bledy.log", true);
                sw.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                sw.Close();
            }
        }
        internal static void BladInny(String b)
        {
            try
            {
                StreamWriter sw = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/prog.log", true);
                sw.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                sw.Close();

            }
            catch
            {
                StreamWriter sw = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/prog.log", true);
                sw.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                sw.Close();
            }
        }
        internal static void BladKSeF(String b)
        {
            try
            {
                StreamWriter sw = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/ksef.log", true);
                sw.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                sw.Close();

            }
            catch
            {
                StreamWriter sw = new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/ksef.log", true);
                sw.WriteLine("\n" + DateTime.Now.ToString() + ":" + b);
                sw.Close();
            }
        }
    }
}
