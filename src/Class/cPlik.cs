/*
 * Thin wrappers over File.ReadAllBytes and File.WriteAllBytes, plus ReadFileToBase64, which
 * cLic.Read uses; I/O exceptions are not caught and reach the caller.
 */
using System;
using System.IO;

namespace ZaldeVel.Class
{
    internal class cPlik
    {
        internal static byte[] ReadFile(string filePath)
        {
            return File.ReadAllBytes(filePath);

        }
        internal static void WriteFile(string filePath, byte[] fileBytes)
        {
            File.WriteAllBytes(filePath, fileBytes);

        }
        internal static String ReadFileToBase64(string filePath)
        {
            return Convert.ToBase64String(ReadFile(filePath));
        }
    }
}
