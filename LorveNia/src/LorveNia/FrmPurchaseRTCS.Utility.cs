// LorveNiaUtility.GeneralPurpose: the named constants FrmPurchaseRTCS.Serials.cs reads under that name. The
// unit document types of a line (a set, its child lines, their parent line) and the empty string the messages
// put between their words.
namespace LorveNiaUtility
{
    public static class GeneralPurpose
    {
        public const string UnitDocTypeSetText = "Set";
        public const string UnitDocTypeChildText = "Child";
        public const string UnitDocTypeParentText = "Parent";
        public const string EmptyString = "";
    }
}
