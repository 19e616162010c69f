namespace LorveNia
{
    /// <summary>A helper that the screens declare but do not use yet.</summary>
    public class BindingHelper
    {
    }
}
