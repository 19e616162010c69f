namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class LorveNiaColumnName
    {
        public const string Stock_ID = "", TimeStamp = "", Centered = "", Location_ID = "",
            New_Location_ID = "", Inv_Tran_ID = "", WareHouse_ID = "", Currency_ID = "", Involved = "",
            Inv_Date = "", Tran_Date = "", Inv_Tran_ChineseDescription = "", Inv_Tran_Description = "",
            Ex_Rate = "", Function_ID = "", Remark = "", Remark_1 = "", New_WareHouse_ID = "",
            Ex_Rate_Unit = "", Company_ID = "", Job_ID = "", Main_Job_ID = "", Document_ID = "",
            SCN = "", Network_ID = "", Sup_Cust_ID = "", Inv_Serial_No = "", Print_On_SO = "",
            Print_On_PO = "", Relation_Transaction = "", Job_Employee_ID = "", Customer_PO_Number = "",
            Department_ID = "", Attention_ID = "", Ship_To_ID = "", Ship_Via = "", Delivery_Date = "",
            Terms_ID = "", Contact_Person = "", Tel = "", Fax = "", Address_1 = "", Address_2 = "",
            Address_3 = "", Address_4 = "", Remark_2 = "", Item_ID = "", Remark_3 = "", Remark_4 = "",
            Project_ID = "", Salesman_ID = "", Area_ID = "", Posted = "", Approved_By = "",
            Approved_Date = "", Reference_No = "", Tran_No = "", Prod_Qty = "", Cost = "",
            Item_Attachment_ID = "", Item_Attach_File_Description = "",
            Item_Attach_File_ChineseDescription = "", Item_Attach_File = "",
            Item_Attach_File_FilePath = "", Hangar_ID = "", Hangar_Prod_Qty = "", Serial_Required = "",
            Hangar_Cost = "", Seq = "", Sales_Qty = "", Unit_Cost = "";
    }
}
