/// <summary>A helper that the other version's screens declare but do not use yet.</summary>
public class PrintHelper
{
}
