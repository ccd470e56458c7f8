namespace ZaldeVel
{
    /// <summary>
    /// Values of mDanePodstawowe.MySql: the kind of database the program works on.
    /// </summary>
    internal enum ETypBazySql
    {
        access = 0,
        mysql = 1
    }
}
