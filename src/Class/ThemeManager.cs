namespace ZaldeVel.Themes
{
    internal static class ThemeManager
    {
        /// <summary>
        /// Motyw wyglądu okna głównego; program używa wyglądu systemowego, więc nie ma czego wczytać.
        /// </summary>
        internal static void LoadTheme()
        {
        }
    }
}
