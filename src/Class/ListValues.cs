namespace ZaldeVel.Class
{
    /// <summary>
    /// Pozycja listy rozwijanej: nazwa wyświetlana (DisplayMember "LongName") i wartość (ValueMember "ShortName").
    /// </summary>
    public class ListValues
    {
        public string LongName { get; set; }

        public string ShortName { get; set; }

        public ListValues(string LongName, string ShortName)
        {
            this.LongName = LongName;
            this.ShortName = ShortName;
        }

        public override string ToString()
        {
            return LongName;
        }
    }
}
