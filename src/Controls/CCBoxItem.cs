/// <summary>
/// Pozycja listy CheckedComboBox: nazwa wyświetlana i wartość (np. id banku).
/// </summary>
public class CCBoxItem
{
    public string Name { get; set; }

    public int Value { get; set; }

    public CCBoxItem()
    {
    }

    public CCBoxItem(string name, int val)
    {
        Name = name;
        Value = val;
    }

    public override string ToString()
    {
        return Name;
    }
}
