/// <summary>
/// Returns its integer argument unchanged and does nothing else.
/// </summary>
internal static class Module
{
    public static int Identity(int e)
    {
        return e;
    }
}
