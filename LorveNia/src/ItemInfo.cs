/// <summary>An item found by MainForm.FindItem: its code, name and price (empty when none is found).</summary>
public class ItemInfo
{
    public readonly string Code = "", Name = "";
    public readonly double Price;

    public ItemInfo()
    {
    }

    public ItemInfo(string code, string name, double price)
    {
        Code = code;
        Name = name;
        Price = price;
    }
}
