/*
 * Loads a template's text by name. It first looks for an entry in the project resources and
 * decodes it from UTF-8 bytes. If there is no such entry, it searches the assembly's embedded
 * manifest resources for a name matching "<name>.frx". The result is an empty string when neither
 * source yields anything.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ZaldeVel.Class.Zasoby
{
    static class Zasoby
    {
        public static string Szablon(this string nazwaSzablonu)
        {
            // The cast assumes the resource is stored as a byte array. A resource of another type
            // would make the cast throw instead of falling through to the manifest search.
            byte[] resourceValue = (byte[])Properties.Resources.ResourceManager.GetObject(nazwaSzablonu);
            string staryszablon = "";
            if (resourceValue != null)
            {
                staryszablon = Encoding.UTF8.GetString(resourceValue);
            }
            else
            {
                // Wyszukaj zasób po nazwie
                var assembly = Assembly.GetExecutingAssembly();
                // An exact name or a name ending with ".<name>.frx" is preferred; otherwise the first
                // manifest name containing "<name>.frx" is used.
                string[] resourceNames = assembly.GetManifestResourceNames();
                string resourceFullName = resourceNames
                    .FirstOrDefault(r => r == nazwaSzablonu + ".frx" || r.EndsWith("." + nazwaSzablonu + ".frx"))
                    ?? resourceNames.FirstOrDefault(r => r.Contains(nazwaSzablonu + ".frx"));
                if (resourceFullName != null)
                {
                    using (System.IO.Stream resourceStream = assembly.GetManifestResourceStream(resourceFullName))
                    {
                        if (resourceStream != null)
                        {
                            using (StreamReader reader = new StreamReader(resourceStream, Encoding.UTF8))
                            {
                                staryszablon = reader.ReadToEnd();
                            }
                        }
                    }
                }
            }
            // Stays "" when no resource of either kind is found or the manifest stream is null.
            return staryszablon;
        }
    }
}
