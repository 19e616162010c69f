using DevExpress.XtraEditors;

/// <summary>The lookup editor the other version's report screens use for a from/to range of codes.</summary>
public class AmountTextBox2 : LookUpEdit
{
}
