namespace ZaldeVel.Class
{
    internal class Enumeratory
    {
        /// <summary>
        /// Rodzaje bazy danych, porównywane z mDanePodstawowe.MySql.
        /// </summary>
        internal static class RodzajeBaz
        {
            internal const int Access = 0;
            internal const int MySql = 1;
        }
    }
}
