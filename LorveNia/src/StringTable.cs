/// <summary>
/// Hidden strings of the other version: Lookup(id) (Get in some LorveNia files) stands for a text
/// that the code hides; the data behind the ids is not in the repo. Nothing is
/// decoded and no plain text is put in its place: every id gives an empty string.
/// </summary>
public static class StringTable
{
    public static string Lookup(int id)
    {
        return "";
    }

    public static string Get(int id)
    {
        return Lookup(id);
    }
}
