namespace ZaldeVel.Class
{
    public static class myMath
    {
        /// <summary>
        /// Usuwa zera na końcu części ułamkowej, np. 2.5000 daje 2.5, a 3.00 daje 3.
        /// </summary>
        public static decimal UsuwanieZerZKonca(this decimal wartosc)
        {
            return wartosc / 1.0000000000000000000000000000m;
        }
    }
}
