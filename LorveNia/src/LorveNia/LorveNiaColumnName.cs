/*
 * Column names that the screens pass when they read or write fields by name. Each constant's value
 * is exactly its own identifier, with the same spelling and case. For example,
 * LorveNiaColumnName.Tran_Date yields the text "Tran_Date", so the constant and the literal name
 * the same column.
 */
namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class LorveNiaColumnName
    {
        /// <summary>
        /// Several names differ only by a suffix or prefix, and each is a separate column. Examples
        /// are Remark and Remark_1 to Remark_4, Prod_Qty and Hangar_Prod_Qty, Cost and Hangar_Cost,
        /// and WareHouse_ID and New_WareHouse_ID. Picking the wrong one of a pair compiles without
        /// complaint but addresses a different column. The value keeps the capital H of
        /// WareHouse_ID.
        /// </summary>
        public const string Stock_ID = "Stock_ID", TimeStamp = "TimeStamp", Centered = "Centered", Location_ID = "Location_ID",
            New_Location_ID = "New_Location_ID", Inv_Tran_ID = "Inv_Tran_ID", WareHouse_ID = "WareHouse_ID", Currency_ID = "Currency_ID", Involved = "Involved",
            Inv_Date = "Inv_Date", Tran_Date = "Tran_Date", Inv_Tran_ChineseDescription = "Inv_Tran_ChineseDescription", Inv_Tran_Description = "Inv_Tran_Description",
            Ex_Rate = "Ex_Rate", Function_ID = "Function_ID", Remark = "Remark", Remark_1 = "Remark_1", New_WareHouse_ID = "New_WareHouse_ID",
            Ex_Rate_Unit = "Ex_Rate_Unit", Company_ID = "Company_ID", Job_ID = "Job_ID", Main_Job_ID = "Main_Job_ID", Document_ID = "Document_ID",
            SCN = "SCN", Network_ID = "Network_ID", Sup_Cust_ID = "Sup_Cust_ID", Inv_Serial_No = "Inv_Serial_No", Print_On_SO = "Print_On_SO",
            Print_On_PO = "Print_On_PO", Relation_Transaction = "Relation_Transaction", Job_Employee_ID = "Job_Employee_ID", Customer_PO_Number = "Customer_PO_Number",
            Department_ID = "Department_ID", Attention_ID = "Attention_ID", Ship_To_ID = "Ship_To_ID", Ship_Via = "Ship_Via", Delivery_Date = "Delivery_Date",
            Terms_ID = "Terms_ID", Contact_Person = "Contact_Person", Tel = "Tel", Fax = "Fax", Address_1 = "Address_1", Address_2 = "Address_2",
            Address_3 = "Address_3", Address_4 = "Address_4", Remark_2 = "Remark_2", Item_ID = "Item_ID", Remark_3 = "Remark_3", Remark_4 = "Remark_4",
            Project_ID = "Project_ID", Salesman_ID = "Salesman_ID", Area_ID = "Area_ID", Posted = "Posted", Approved_By = "Approved_By",
            Approved_Date = "Approved_Date", Reference_No = "Reference_No", Tran_No = "Tran_No", Prod_Qty = "Prod_Qty", Cost = "Cost",
            Item_Attachment_ID = "Item_Attachment_ID", Item_Attach_File_Description = "Item_Attach_File_Description",
            Item_Attach_File_ChineseDescription = "Item_Attach_File_ChineseDescription", Item_Attach_File = "Item_Attach_File",
            Item_Attach_File_FilePath = "Item_Attach_File_FilePath", Hangar_ID = "Hangar_ID", Hangar_Prod_Qty = "Hangar_Prod_Qty", Serial_Required = "Serial_Required",
            Hangar_Cost = "Hangar_Cost", Seq = "Seq", Sales_Qty = "Sales_Qty", Unit_Cost = "Unit_Cost";
    }
}
