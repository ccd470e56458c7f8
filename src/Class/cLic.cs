/*
 * Reads a file as Base64 and returns mDanePodstawowe.DecryptSHA1 of it.
 */
using System;

namespace ZaldeVel.Class
{
    internal class cLic
    {
        internal static String Read (String file){ return mDanePodstawowe.DecryptSHA1(cPlik.ReadFileToBase64(file)); }
    }
}
