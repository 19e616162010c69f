namespace LorveNia.Correspondences
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class Table
    {
        public const string PR_ = "PR_", S_TableCode = "S_TableCode", S_TimeStamp = "S_TimeStamp", C_Status = "C_Status", L_PK = "L_PK",
            date = "date", due_date = "due_date", L_DocFlag = "L_DocFlag", L_UserNo = "L_UserNo", B_IsContact = "B_IsContact", C_Code = "C_Code",
            S_CompanyCode = "S_CompanyCode", S_DocNo = "S_DocNo", S_CrossRef = "S_CrossRef", S_Description = "S_Description", B_ByRef = "B_ByRef",
            L_H_RecNo = "L_H_RecNo", S_ItemCode = "S_ItemCode", n_Qty = "n_Qty", n_UnitPrice = "n_UnitPrice", n_Amount = "n_Amount",
            S_DocStatus = "S_DocStatus", S_Remark = "S_Remark", S_TableCodeX = "S_TableCodeX";
    }
}
