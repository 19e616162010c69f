/// <summary>
/// Computes the 32-bit FNV-1a hash of the string's UTF-16 code units, and returns 0 for null input.
/// </summary>
internal sealed class HashHelper
{
    internal static uint ComputeHash(string text)
    {
        uint hash = default;
        if (text != null)
        {
            hash = 2166136261u;
            for (int i = 0; i < text.Length; i++)
            {
                hash = (text[i] ^ hash) * 16777619u;
            }
        }

        return hash;
    }
}
