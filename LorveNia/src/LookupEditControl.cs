using DevExpress.XtraEditors;

/// <summary>The grid lookup editor the other version's screens use; its view is a DocumentSelector.</summary>
public class LookupEditControl : GridLookUpEdit
{
}
