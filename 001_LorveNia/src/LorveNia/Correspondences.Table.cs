namespace LorveNia.Correspondences
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class Table
    {
        public const string PR_ = "", S_TableCode = "", S_TimeStamp = "", C_Status = "", L_PK = "",
            date = "", due_date = "", L_DocFlag = "", L_UserNo = "", B_IsContact = "", C_Code = "",
            S_CompanyCode = "", S_DocNo = "", S_CrossRef = "", S_Description = "", B_ByRef = "",
            L_H_RecNo = "", S_ItemCode = "", n_Qty = "", n_UnitPrice = "", n_Amount = "",
            S_DocStatus = "", S_Remark = "", S_TableCodeX = "";
    }
}
