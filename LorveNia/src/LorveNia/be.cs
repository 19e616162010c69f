namespace LorveNia
{
    /// <summary>
    /// Hidden strings: axad(id) stands for a text that the code hides; the data behind the ids is
    /// not in the repo. Nothing is decoded and no plain text is put in its place:
    /// every id gives an empty string, so a code path that needs such a text does not do its job.
    /// </summary>
    public class be
    {
        public static string axad(int id)
        {
            return "";
        }
    }

    // The same hidden strings under the other names and methods the callers use (bv in most files).
    public class bv : be
    {
        public static class HMNetLib { public static class NetLib { public static readonly string KM2039 = ""; } }
    }
    public class BaseConstant : be { }
    public class Crypto : be { }
    public class CurrRD : be { }
    public class PelmeDexMsg : be { }
    public class AccRemoting { public class BaseConstant : be { } }
    public class StringResource { public static string Get(int id) { return be.axad(id); } }
    public class EncodedStrings { public static string Get(int id) { return be.axad(id); } }
    public class StringPool { public static string Get(int id) { return be.axad(id); } }
    public class StringStore { public static string Get(int id) { return be.axad(id); } }
    public class StringDecoder { public static string Decode(int id) { return be.axad(id); } }
    public class StringCipher { public static string Decrypt(int id) { return be.axad(id); } }
    public class VersionControlClass { public static string GetString(int id) { return be.axad(id); } }
    public class ItemsObject
    {
        public static readonly ItemsObject aszLocals = new ItemsObject();
        public string this[int id] { get { return be.axad(id); } }
    }
}

// FrmPurchaseOrderRG1.SaveVoucher.cs names it from the global namespace.
public class bv : LorveNia.be { }
