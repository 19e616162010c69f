/*
 * Defines the program's numbered codes and the names it refers to as plain text, all nested inside
 * LorveNiaEnum so that each is reached as LorveNiaEnum.Something. ErrorMessage numbers messages,
 * ErrorMessageR numbers yes/no questions, MenuRefresh numbers screens and menu areas,
 * RefreshToolbarText numbers whole toolbar states and TableMovementText numbers record actions.
 * String constants and nested static classes hold the names of columns, parameters, labels and SQL
 * texts, most of them equal to their own member name. The file only declares values. Its one
 * method, enumDescription, hands back the string it is given, so a member's ToString text is also
 * its displayed text.
 */
namespace LorveNia
{
    /// <summary>
    /// The enums in this class are nested public types, so they are used as
    /// LorveNiaEnum.ErrorMessage and so on. Its own members are named texts (see below).
    /// </summary>
    public class LorveNiaEnum
    {
        /// <summary>
        /// Every member has an explicit value, so adding, removing or reordering members never
        /// shifts the numbers of the others. Any code that converts an int to this enum, or stores
        /// the number, depends on these values staying fixed. The sequence has gaps: nothing is
        /// defined for 9, 16 to 19, 32 or 57. Casting one of those numbers still gives an
        /// ErrorMessage, but Enum.IsDefined returns false for it and ToString returns only the
        /// digits.
        /// </summary>
        public enum ErrorMessage
        {
            /// <summary>
            /// Zero is the default of every enum, so an unassigned ErrorMessage field, or
            /// default(ErrorMessage), reads as Can_not_delete_non_zero_account. Zero therefore
            /// cannot be used to mean that no message was chosen.
            /// </summary>
            Can_not_delete_non_zero_account = 0,
            Can_not_delete_there_is_detail_account = 1,
            Can_not_delete_Basic_Account = 2,
            Can_not_change_Basic_Account = 3,
            Transaction_Is_Unbalance_OB_Difference_AC_is_used = 4,
            Can_not_change = 5,
            Can_not_perform_Addnew_Edit_mode = 6,
            Quantity_greater_than_In_Stock_Quantity = 7,
            Please_set_up_Account = 8,
            /// <summary>
            /// No member has the value 9, so the numbering jumps from 8 to 10 here. Do not assume
            /// that the count of members equals the highest value plus one.
            /// </summary>
            Please_set_up_Customer_and_Vendor_Information_first = 10,
            /// <summary>
            /// This member and Please_set_up_Customer_and_Vendor_Information_first at 10 differ by
            /// one word in the name but carry different numbers. Picking the wrong one changes the
            /// stored code as well as the text.
            /// </summary>
            Please_set_up_Customer_and_Debtor_Information_first = 11,
            Please_select_and_use_CtrlC_to_copy = 12,
            /// <summary>
            /// The member name keeps its spelling as written. Renaming it changes every reference
            /// and any text produced by ToString, even though the value 13 stays the same.
            /// </summary>
            No_Reocord_Founded = 13,
            /// <summary>
            /// Members from here through 15 continue the run from 10 without a gap. The next break
            /// after Invalid_Data is the jump to 20.
            /// </summary>
            Can_Not_Change_Key_Field = 14,
            Invalid_Data = 15,
            /// <summary>
            /// Values 16 to 19 are not used, so this member is 20 rather than 16.
            /// </summary>
            Wrong_Group_No = 20,
            Wrong_Account_Number = 21,
            /// <summary>
            /// Existing_Account, Existing_Reference_Voucher_No and Existing_Code take 22, 23 and
            /// 24. Existing_Name, further down, is a separate member at 0x5f (95), not part of this
            /// run.
            /// </summary>
            Existing_Account = 22,
            Existing_Reference_Voucher_No = 23,
            Existing_Code = 24,
            Can_Not_Change_Reference_Voucher_No = 25,
            Please_Click_Add_Button_Before_Any_Change = 26,
            Please_Confirm_Changing_Date = 27,
            Can_not_save_empty_record = 28,
            It_must_be_empty_transaction_before_using_recurring = 29,
            No_Reference_Voucher_no = 30,
            /// <summary>
            /// This is 31, the last value before the unused 32.
            /// </summary>
            No_Invoice_No_OR_Tax_Reference_No = 31,
            /// <summary>
            /// Value 32 is not used; the numbering goes from 31 to 33.
            /// </summary>
            Start_date_should_imediately_follow_last_preriod = 33,
            Please_close_all_the_openning_windows = 34,
            No_template_file_please_restore_template_file = 35,
            Please_exit_all_the_openning_programs_in_the_network = 36,
            Available_space_is_not_enough_for_processing = 37,
            Available_space_is_not_enough_for_backup = 38,
            No_Existing_Code = 39,
            Invalid_Account_Code = 40,
            Invalid_Tax_Code = 41,
            Invalid_Customer_Code = 42,
            Can_not_post_zero_balance = 43,
            /// <summary>
            /// This member (44) and the plain Invalid_Amount (48) are different codes. A check for
            /// one value does not catch the other.
            /// </summary>
            Invalid_Amount_Change_Amount_to_0_first = 44,
            Invalid_Payable_Account_Code = 45,
            Invalid_Expense_Account_Code = 46,
            /// <summary>
            /// The range stated in this name is part of the identifier only. This enum does not
            /// check or enforce it anywhere.
            /// </summary>
            Number_Range_is_000_99_99 = 47,
            Invalid_Amount = 48,
            /// <summary>
            /// Like Number_Range_is_000_99_99 at 47, the range 2 to 12 appears only in the name.
            /// Nothing in this enum limits any value to it.
            /// </summary>
            Number_Range_is_2_12 = 49,
            Can_not_delete_there_are_records_this_year = 50,
            Can_not_delete_there_is_AR_record = 51,
            Can_not_delete_there_is_AP_record = 52,
            Order_date_is_out_of_the_accounting_period = 53,
            Can_not_delete_Posted_record = 54,
            Can_not_edit_Posted_record = 55,
            Can_not_update_openning_Purchase_Order = 56,
            /// <summary>
            /// Value 57 is not used; the numbering goes from 56 to 58.
            /// </summary>
            Base_units_in_higher_level_must_greater_than_lower_Level = 58,
            Import_only_the_detail_office = 59,
            Incorrect_Database_please_copy_PelmeDex_to_data_folder = 60,
            Import_data_is_not_belong_to_selected_office = 61,
            Serail_number_product_can_not_have_many_units = 62,
            /// <summary>
            /// 63 is the last decimal literal before the hex run that starts at 0x40 (64). The two
            /// runs join with no gap.
            /// </summary>
            Can_not_delete_change_only = 63,
            /// <summary>
            /// 0x40 is 64, so this continues directly from 63 above. Hex and decimal literals are
            /// mixed in this enum, but the values form one numeric sequence. A new member must be
            /// checked against both forms to avoid reusing a number, for example 0x50 and 80.
            /// </summary>
            Can_not_delete_in_this_module = 0x40,
            /// <summary>
            /// Worked conversions for the hex run: 0x41 is 65, 0x4a is 74 and 0x4f is 79. Each hex
            /// member is one more than the member above it.
            /// </summary>
            Cost_must_greater_than_zero = 0x41,
            Please_input_check_no = 0x42,
            Please_input_credit_no = 0x43,
            Can_not_budget = 0x44,
            Please_print_before_closing = 0x45,
            Please_input_parallel_units = 0x46,
            Invalid_UnitPrice = 0x47,
            Please_select_payment = 0x48,
            Invalid_time_format = 0x49,
            Please_cancel_payment_before_proceed = 0x4a,
            /// <summary>
            /// The names Exisitng_DeliveryNo, Exisitng_TaxNumber and, below, Exisitng_ReceiveNo
            /// keep their spelling as written. Any lookup by name must match that spelling exactly.
            /// </summary>
            Exisitng_DeliveryNo = 0x4b,
            Exisitng_TaxNumber = 0x4c,
            Invalid_DeliveryNo = 0x4d,
            Check_was_cleared = 0x4e,
            Can_not_delete_it_here = 0x4f,
            /// <summary>
            /// 80 is 0x50. It sits between 0x4f and 0x51, so the sequence has no gap here even
            /// though the literal is written in decimal.
            /// </summary>
            Invalid_working_hours = 80,
            /// <summary>
            /// 0x51 is 81, one past Invalid_working_hours at 80.
            /// </summary>
            Total_process_time_is_over = 0x51,
            Invalid_Production_Order_Start_Date = 0x52,
            Invalid_Routing_Start_Date = 0x53,
            Different_on_quantity_and_total_quantity = 0x54,
            Invalid_Order_Quantity = 0x55,
            Exisitng_ReceiveNo = 0x56,
            Invalid_ReceiveNo = 0x57,
            Invalid_StandardCost = 0x58,
            Invalid_DueDate = 0x59,
            /// <summary>
            /// 90 is 0x5a, so it fills the slot between Invalid_DueDate at 0x59 (89) and
            /// Invalid_Number at 0x5b (91).
            /// </summary>
            No_Exchange_Rate = 90,
            Invalid_Number = 0x5b,
            Invalid_ReceiveDate = 0x5c,
            Invalid_DeliveryDate = 0x5d,
            Invalid_TaxDate = 0x5e,
            /// <summary>
            /// 0x5f is 95 and is the last hex literal in this enum. From 96 on, every value is
            /// written in decimal, and several members share one line.
            /// </summary>
            Existing_Name = 0x5f,
            /// <summary>
            /// Can_not_Empty, Can_not_be_blank and Can_not_be_empty take 97, 98 and 99. The
            /// near-identical names are separate members with separate numbers.
            /// </summary>
            Blank_Code = 96, Can_not_Empty = 97, Can_not_be_blank = 98, Can_not_be_empty = 99,
            Can_not_change_only_new = 100, Cannot_edit_an_empty_database = 101,
            Code_26_Not_Exists_Create_new = 102, Code_can_not_be_blank = 103,
            Code_can_not_be_empty = 104, Code_is_required = 105, DataIsNotCorrect = 106,
            /// <summary>
            /// An ErrorMessageR member has this same name, Do_you_want_to_add_new, but with the
            /// value 13. The two are unrelated numbers, and casting 13 to ErrorMessage gives
            /// No_Reocord_Founded instead.
            /// </summary>
            Data_Not_Found = 107, Do_you_want_to_add_new = 108, Doc_No_Blank = 109, Document_No = 110,
            Document_No___is_empty = 111, EmptyToAdd = 112, Empty_Code = 113, Enter_Number = 114,
            /// <summary>
            /// No_Record (117) and No_record (122) differ only in letter case. C# treats them as
            /// two members, so a lookup by name that ignores case cannot tell which one is meant.
            /// </summary>
            NoRecordsToView = 115, No_Data = 116, No_Record = 117, No_Record_Found = 118,
            /// <summary>
            /// Two more pairs differ only in case: No_Records_Found (120) and No_records_found
            /// (125), and No_Record_Found (118) and No_record_found (123).
            /// </summary>
            No_Records = 119, No_Records_Found = 120, No_data_to_proceed = 121, No_record = 122,
            /// <summary>
            /// None is an ordinary member at 126, not the zero value. default(ErrorMessage) is
            /// still Can_not_delete_non_zero_account, so None does not stand for an empty or unset
            /// code.
            /// </summary>
            No_record_found = 123, No_record_to_edit = 124, No_records_found = 125, None = 126,
            Please_Enter_Code = 127, Please_Enter_Serial_Number = 128,
            Please_Insert_New_Item_Firstly = 129, Please_add_something = 130, Please_enter = 131,
            Please_enter_code = 132, Please_enter_data = 133, Please_enter_details = 134,
            Please_enter_document_no = 135, Record_already_exists = 136,
            /// <summary>
            /// Record_not_found at 138 is the highest ErrorMessage value, with 96 to 138 written
            /// without gaps. A new member should take 139 or higher so that no existing code is
            /// reused.
            /// </summary>
            Record_count_equal_0_Please_input_new = 137, Record_not_found = 138
        }

        /// <summary>Names, columns and SQL texts used by name: each holds the name it stands for (ADO...Table_x the column x,
        /// MiscTableTable_name and MiscTableLook_up_value the MiscTable's code and description).</summary>
        public const string ADOInventoryAdjustmentTable__amount_ = "_amount_",
            ADOInventoryAdjustmentTable__order = "_order", ADOInventoryAdjustmentTable__orgdate = "_orgdate",
            ADOInventoryAdjustmentTable_amt_original = "amt_original", ADOInventoryAdjustmentTable_cost = "cost",
            ADOInventoryAdjustmentTable_date = "date", ADOInventoryAdjustmentTable_employee = "employee",
            ADOInventoryAdjustmentTable_invDocID = "invDocID", ADOInventoryAdjustmentTable_invrecid = "invrecid",
            ADOInventoryAdjustmentTable_no = "no", ADOInventoryAdjustmentTable_order = "order",
            ADOInventoryAdjustmentTable_orgrate = "orgrate", ADOInventoryAdjustmentTable_qty = "qty",
            ADOInventoryAdjustmentTable_quantity = "quantity", ADOInventoryAdjustmentTable_term = "term",
            ADOInventoryAdjustmentTable_total = "total", ADOInventoryAdjustmentTable_vcost = "vcost",
            ADOInventoryArTable__orate = "_orate", ADOInventoryArTable_dorate = "dorate",
            ADOInventoryArTable_dquantity = "dquantity", ADOInventoryArTable_fcdprice = "fcdprice",
            ADOInventoryArTable_quantity = "quantity", ADOInventoryMasterAndItemTable_mastertype = "mastertype",
            ADOInventoryMasterAndItemTable_name = "name", ARPAYABLE_ACCOUNT_ID = "ARPAYABLE_ACCOUNT_ID",
            ARPAYABLE_ACCOUNT_NAME = "ARPAYABLE_ACCOUNT_NAME", Department = "Department", EMPLOYEEID = "EMPLOYEEID", Employee = "Employee", GL = "GL",
            JOURNALMEMO = "JOURNALMEMO", JOURNALTYPE = "JOURNALTYPE", MiscTableLook_up_value = "Description", MiscTableTable_name = "Code",
            Project = "Project", Quantity = "Quantity", RTLog = "RTLog", SOURCEDOCUMENTNUM = "SOURCEDOCUMENTNUM", SOURCEPRODUCTCODE = "SOURCEPRODUCTCODE",
            SQLMisc = "SELECT * FROM MiscTable ORDER BY MainType, Code",
            SourceDocumentNumber = "SourceDocumentNumber",
            StockBalQty = "StockBalQty", StockIn = "StockIn", StockOut = "StockOut", StockQuantity = "StockQuantity", TIMESTAMP = "TIMESTAMP",
            TRANSACTIONDATE = "TRANSACTIONDATE", TableColumnCost1_ = "TableColumnCost1_", TableColumnDatetime = "TableColumnDatetime",
            TableColumnDescription = "TableColumnDescription", TableColumnExpiryDate_ = "TableColumnExpiryDate_", TableColumnMinCost_ = "TableColumnMinCost_",
            TableColumnRate_ = "TableColumnRate_", TableColumnRecord_ID = "TableColumnRecord_ID", TableColumnRevisionKeyID = "TableColumnRevisionKeyID",
            TableColumnTotal_ = "TableColumnTotal_", TableColumnUnit_ = "TableColumnUnit_", TaxDescriptionAcc = "TaxDescriptionAcc", TotalDebit = "TotalDebit",
            TotalDebitFC = "TotalDebitFC", TotalReturned = "TotalReturned", USEDQTY = "USEDQTY", WarehouseCode = "WarehouseCode",
            _L_UserNo = "_L_UserNo", _S_TableCode = "_S_TableCode",
            piStockQty = "piStockQty", planMAINID = "planMAINID", planMAINSTATUS = "planMAINSTATUS",
            planMemoAmountTotalAfterDiscount = "planMemoAmountTotalAfterDiscount", planUsedPrice = "planUsedPrice", plandepartmentcode = "plandepartmentcode",
            planprojectid = "planprojectid", puProductCategory = "puProductCategory",
            sqlADOOverheadTableAmount = "sqlADOOverheadTableAmount", sqlCalleZovKitDisTableBackFlush = "sqlCalleZovKitDisTableBackFlush",
            sqlCalleZovKitDisTableExpDate = "sqlCalleZovKitDisTableExpDate", sqlCalleZovKitDisTableForcecmpl = "sqlCalleZovKitDisTableForcecmpl",
            sqlCalleZovKitDisTableKitUnitCost = "sqlCalleZovKitDisTableKitUnitCost", sqlCalleZovKitDisTableLotCost = "sqlCalleZovKitDisTableLotCost",
            sqlCalleZovKitDisTableNeedDates = "sqlCalleZovKitDisTableNeedDates", sqlCalleZovKitDisTableNoBatchF = "sqlCalleZovKitDisTableNoBatchF",
            sqlCalleZovKitDisTableOFvnostk = "sqlCalleZovKitDisTableOFvnostk", sqlCalleZovKitDisTableOdistkb = "sqlCalleZovKitDisTableOdistkb",
            sqlCalleZovKitDisTableOnGoing = "sqlCalleZovKitDisTableOnGoing", sqlCalleZovKitDisTableQuantity = "sqlCalleZovKitDisTableQuantity",
            sqlCalleZovKitDisTableRevNo = "sqlCalleZovKitDisTableRevNo", sqlCalleZovKitDisTableRevised = "sqlCalleZovKitDisTableRevised",
            sqlCalleZovKitDisTableUnitType = "sqlCalleZovKitDisTableUnitType", sqlCalleZovKitDisTableUseOwn = "sqlCalleZovKitDisTableUseOwn",
            sqlCalleZovKitDisTableWarehouse = "sqlCalleZovKitDisTableWarehouse", sqlCalleZovKitDisTableWasHere = "sqlCalleZovKitDisTableWasHere",
            sqlCalleZovMasterTableBarCode = "sqlCalleZovMasterTableBarCode", sqlCalleZovMasterTableDescription = "sqlCalleZovMasterTableDescription",
            sqlCalleZovMasterTableLotItem = "sqlCalleZovMasterTableLotItem", sqlCalleZovMasterTableMasterTypeRcd = "sqlCalleZovMasterTableMasterTypeRcd",
            sqlCalleZovMasterTableMastscost = "sqlCalleZovMasterTableMastscost", sqlCalleZovMasterTableUnit = "sqlCalleZovMasterTableUnit",
            sqlInventoryKitDisTableKitItemRcd = "sqlInventoryKitDisTableKitItemRcd",
            sqlInventoryKitDisTableNeedDates = "sqlInventoryKitDisTableNeedDates", sqlInventoryKitDisTableUnit = "sqlInventoryKitDisTableUnit",
            sqlInventoryKitDisTableUseOwn = "sqlInventoryKitDisTableUseOwn", sqlPelmeDexArTableDGroupEx1 = "sqlPelmeDexArTableDGroupEx1",
            sqlPelmeDexItemTableAutoAssy = "sqlPelmeDexItemTableAutoAssy", sqlPelmeDexItemTableBarCode = "sqlPelmeDexItemTableBarCode",
            sqlPelmeDexItemTableExpiryDate = "sqlPelmeDexItemTableExpiryDate", sqlPelmeDexItemTableFcdminprice = "sqlPelmeDexItemTableFcdminprice",
            sqlPelmeDexItemTableLotQty2 = "sqlPelmeDexItemTableLotQty2", sqlPelmeDexItemTableType = "sqlPelmeDexItemTableType",
            sqlPelmeDexItemTableUnit = "sqlPelmeDexItemTableUnit", sqlPelmeDexItemTableValDeliv = "sqlPelmeDexItemTableValDeliv";
        /// <summary>FrmInventoryDis's commands: its loads (the item sets, the inventory and the kits), the adjustment, item, lot, inventory, price (Ar) and kit
        /// steps (parameters in the order FrmInventoryDis_CreateSQLCommand adds them; pszFalse goes between the two pieces of a split text).</summary>
        public const string
            SQLMaster = "SELECT * FROM Inventory ORDER BY Name",
            SQLMasterKit = "SELECT * FROM InventoryKitDis ORDER BY RefNo",
            SQLStock = "SELECT * FROM ItemSet ORDER BY item_code",
            SQLStockAdd = "INSERT INTO InventoryAdjustment (no, Name, Description, qty, employee, Unit, date) VALUES (?, ?, ?, ?, ?, ?, ?)",
            SQLStockInsert = "INSERT INTO InventoryAdjustment (no, Name, Description, qty, employee, Unit, date, Record_ID) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
            SQLStockDelete = "DELETE FROM InventoryAdjustment WHERE Record_ID = ?",
            sqlCheckItemNameIsExisting = "SELECT COUNT(*) FROM Item WHERE Name = ?",
            SQLCheckKitItemIsExist = "SELECT COUNT(*) FROM InventoryKitDis WHERE Name = ? AND Unit = ?",
            SQLKitRetrievePrice = "SELECT fcdprice FROM InventoryAr WHERE Name = ? AND Unit = ? AND quantity <= ? ORDER BY quantity DESC",
            SQLCheckExpired = "SELECT ExpiryDate FROM Item WHERE Name = ? AND Unit = ? AND MinCost = ? AND fcdminprice = ? AND Record_ID = ?",
            SQLchecksqlLotsGetRecid = "SELECT Record_ID, LotQty2 FROM Lots WHERE Closed = ",
            SQLLotStockOnHand = " AND Name = ? AND LotQty2 > 0 ORDER BY Record_ID",
            SQLCheckTotalLotItem = "SELECT SUM(LotQty2) FROM Lots WHERE Record_ID = ?",
            SQLLotUpdateQty = "UPDATE Lots SET LotQty2 = ?, Amount = ? WHERE Record_ID = ?",
            SQLInventoryMasterUpdate = "UPDATE Inventory SET Unit = ?, mastertype = ?, MasterTypeRcd = ?, BarCode = ?, ExpiryDate = ?, Description = ?, Employee = ?, " +
                "cost = ?, WarehouseCode = ?, Project = ?, Department = ?, Mastscost = ?, LotItem = ? WHERE TIMESTAMP = ?",
            SQLInventoryItemRetrieveRecID = "SELECT Record_ID FROM InventoryAr WHERE Name = ?",
            SQLInventoryArUpdate = "UPDATE InventoryAr SET Unit = ?, _orate = ? WHERE Name = ? AND DGroupEx1 = ? AND invrecid = ? AND TIMESTAMP = ?",
            SQLInventoryArUpdateAmended = "UPDATE InventoryAr SET Unit = ?, _orate = ?, Name = ?, DGroupEx1 = ?, invrecid = ?, TIMESTAMP = ? WHERE Record_ID = ?",
            SQLInventoryArUpdateRecid = "UPDATE InventoryAr SET invrecid = Record_ID WHERE Record_ID = ?",
            SQLInventoryKitDisUpdate = "UPDATE InventoryKitDis SET Unit = ?, Name = ?, KitItemRcd = ?, NeedDates = ?, UseOwn = ?, Qty = ?, cost = ? WHERE invrecid = ? AND TIMESTAMP = ?",
            SQLInventoryKitDisExpireDate = "UPDATE InventoryKitDis SET ExpDate = ? WHERE Expired = ",
            SQLInventoryKitDisExpireDatePart1 = " AND NeedDates < ?",
            SQLInventoryKitDisInsert = "INSERT INTO InventoryKitDis (Unit, Quantity, \"order\", Description, KitUnitCost, Cost1, Warehouse, Name, UseOwn, ItemUnit, Datetime, " +
                "WasHere, Revised, term, dorate, OFvnostk, Forcecmpl, Odistkb, OnGoing, invDocID, employee, NoBatchF, RevNo, RevisionKeyID, BackFlush, LotCost, " +
                "UnitType, Department, TIMESTAMP) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
            SQLItemUpdate = "UPDATE Item SET Unit = ?, BarCode = ?, ExpiryDate = ?, Name = ?, Description = ?, quantity = ?, dorate = ?, cost = ?, \"order\" = ?, " +
                "AutoAssy = ?, Department = ?, BackFlush = ?, ValDeliv = ?, ItemUnit = ?, Type = ?, employee = ? WHERE TIMESTAMP = ?";
        /// <summary>FrmPurchaseRT's cost layers (PurchaseDetailLog) and return lines (RTLog, RTDetail), with the values in the order the return's
        /// step sets them; the balance row's column named as the RTLog table of the screen (RTLog + form no) goes between the pieces.</summary>
        public const string
            updatePurchaseDetailLog = "UPDATE PurchaseDetailLog SET UsedQty = ? WHERE UsedQty = 0 AND Quantity >= ? AND planMAINID = ?",
            updatePurchaseDetailLogCtOff = "UPDATE PurchaseDetailLog SET UsedQty = UsedQty + ? WHERE Quantity - UsedQty >= ? AND planMAINID = ?",
            updateRTLogQty = "UPDATE RTLog SET StockIn = ?, StockQuantity = ?, StockBalQty = ?, EMPLOYEEID = ?, planUsedPrice = ?, " +
                "planMemoAmountTotalAfterDiscount = ?, piStockQty = ?, StockOut = ?, TIMESTAMP = ? WHERE LocationDate = '",
            WhereLocationDate = "' AND SOURCEPRODUCTCODE = ?",
            updateRTDetailPT = "UPDATE RTDetail SET StockIn = ?, StockQuantity = ?, StockBalQty = ?, EMPLOYEEID = ?, planUsedPrice = ?, " +
                "planMemoAmountTotalAfterDiscount = ?, piStockQty = ?, StockOut = ?, TIMESTAMP = ? WHERE SOURCEPRODUCTCODE = ?",
            updateRTDetailQty = "UPDATE RTDetail SET StockIn = ?, StockQuantity = ?, StockBalQty = ?, EMPLOYEEID = ?, planUsedPrice = ?, " +
                "planMemoAmountTotalAfterDiscount = ?, piStockQty = ?, StockOut = ?, TIMESTAMP = ? WHERE SOURCEPRODUCTCODE = ?",
            selectBalPoint = "SELECT planMAINID, TotalDebit, StockIn, ",
            selectBalPoint2 = " FROM PurchaseDetailLog WHERE SOURCEPRODUCTCODE = '",
            selectBalPoint3 = "' ORDER BY planMAINID DESC",
            updatePurchaseDetailLogPT = "UPDATE PurchaseDetailLog SET EMPLOYEEID = ?, ",
            WhereMAIN_ID = " = ?, TotalDebit = ?, StockIn = ?, TIMESTAMP = ? WHERE planMAINID = ?";
        /// <summary>
        /// Each nested static class holds const strings. With a few exceptions each value is the
        /// member's own name, so AttachDocument.ModuleCashPayment is the text "ModuleCashPayment".
        /// C# copies a const's value into every compiled caller, so changing a value here also
        /// requires recompiling code in other assemblies that uses it.
        /// </summary>
        public static class AttachDocument { public const string ModuleCashPayment = "ModuleCashPayment"; }
        public static class CmbData { public const string Staff = "Staff"; }
        /// <summary>
        /// CommandParameter keeps three parameter names in one class. Each value is its bare name
        /// with no prefix character added.
        /// </summary>
        public static class CommandParameter { public const string SCFromSNo = "SCFromSNo",
            StockDateFrom = "StockDateFrom", StockDateTo = "StockDateTo"; }
        public static class DefaultMessage { public const string No_Qty = "No_Qty"; }
        public static class DepreciateMethod { public const string CUSTOM = "CUSTOM"; }
        /// <summary>
        /// NUMBER_FORMAT is a .NET custom numeric format. It groups thousands and always shows
        /// exactly two decimals, so 1234.5 formats as "1,234.50", 0 as "0.00" and -1234.567 as
        /// "-1,234.57". The comma and point are placeholders for the current culture's group and
        /// decimal separators, so the output changes with the culture.
        /// </summary>
        public static class DisplayFormat { public const string NUMBER_FORMAT = "#,##0.00"; }
        public static class Doc { public const string PurchaseReqSerial = "PurchaseReqSerial"; }
        /// <summary>
        /// PURCHASE and SALES are upper-case. An ordinal == comparison is case-sensitive, so
        /// "Sales" does not equal DocumentType.SALES.
        /// </summary>
        public static class DocumentType { public const string PURCHASE = "PURCHASE", SALES = "SALES"; }
        /// <summary>
        /// Every EnumLabel value repeats its member name letter for letter, for example
        /// lblGoodsRefundPOno holds "lblGoodsRefundPOno". A renamed member must keep its old value
        /// if the text is used to find something elsewhere.
        /// </summary>
        public static class EnumLabel { public const string btnItemList = "btnItemList", btnItemSearch = "btnItemSearch",
            chkCancelled = "chkCancelled", chkSelectedRecord = "chkSelectedRecord", grpTtlReport = "grpTtlReport", lblFGDesc = "lblFGDesc",
            lblGoodsRefundNO = "lblGoodsRefundNO", lblGoodsRefundPOno = "lblGoodsRefundPOno", lblGradeName = "lblGradeName", lblItemList = "lblItemList",
            lblOperationFrom = "lblOperationFrom", lblOperationTo = "lblOperationTo", lblOverReceivedPer = "lblOverReceivedPer",
            lblOverUnderReceived = "lblOverUnderReceived", lblQualification = "lblQualification", lblReceiveNO = "lblReceiveNO",
            lblUnderReceivedPer = "lblUnderReceivedPer", lblUserReqNo = "lblUserReqNo", mnuControlTable = "mnuControlTable", mnuDescription = "mnuDescription",
            mnuGradeName = "mnuGradeName", mnuOperation = "mnuOperation", mnuPeriod = "mnuPeriod", rbnPending = "rbnPending", rbnWhAll = "rbnWhAll"; }
        /// <summary>
        /// The FieldName values are upper-case with underscores. A case-sensitive comparison treats
        /// "acc_code" as different from ACC_CODE.
        /// </summary>
        public static class FieldName { public const string ACC_CODE = "ACC_CODE", CLEAR_CHECK_DATE = "CLEAR_CHECK_DATE",
            CUST_CODE = "CUST_CODE", DEPOSIT_NUM = "DEPOSIT_NUM", DEPRECIATE_METHOD = "DEPRECIATE_METHOD", DESCRIPTION = "DESCRIPTION",
            DESCRIPTION_E = "DESCRIPTION_E", DOC_NUM = "DOC_NUM", DOC_TYPE = "DOC_TYPE", DUE_DATE = "DUE_DATE", INV_DATE = "INV_DATE", INV_NUM = "INV_NUM",
            JV_SEQUENCE_NO = "JV_SEQUENCE_NO", MAPPED_ACC_CODE = "MAPPED_ACC_CODE", PARAM_DATE = "PARAM_DATE", PARAM_DATE_FROM = "PARAM_DATE_FROM",
            PARAM_DATE_TO = "PARAM_DATE_TO", PURCHASE_DATE = "PURCHASE_DATE", PURCHASE_NUM = "PURCHASE_NUM", REFERENCE_NO = "REFERENCE_NO", REF_CODE = "REF_CODE",
            TC_BANK_PRODUCT = "TC_BANK_PRODUCT", TC_CURRENCY_CODE = "TC_CURRENCY_CODE", TOTAL_AMOUNT = "TOTAL_AMOUNT", TRANS_AMOUNT = "TRANS_AMOUNT",
            TR_DATE = "TR_DATE", VAT_AMOUNT = "VAT_AMOUNT", WHT_AMOUNT = "WHT_AMOUNT"; }
        public static class GetPeriod { public const string FirstDateOfYear = "FirstDateOfYear",
            LastDateOfYear = "LastDateOfYear"; }
        /// <summary>
        /// Language mixes a language name, English, with an unrelated key, SerialErr. Both are
        /// plain strings equal to their member names.
        /// </summary>
        public static class Language { public const string English = "English", SerialErr = "SerialErr"; }
        public static class MenuGrid { public const string Restore_Layout_for_all_users = "Restore_Layout_for_all_users"; }
        public static class MiscText { public const string FXStatus = "FXStatus", FXTransaction = "FXTransaction",
            TaxCode = "TaxCode", TaxStructure = "TaxStructure"; }
        public static class NewWord { public const string SaveDetailLastReport = "SaveDetailLastReport", frmList = "frmList"; }
        /// <summary>
        /// DeliveryInvoice, DeliveryOrder and Invoice are three distinct values. A test such as
        /// StartsWith("Delivery") matches two of them, and Contains("Invoice") matches two as well.
        /// </summary>
        public static class OrderType { public const string ConsignmentSale = "ConsignmentSale",
            DeliveryInvoice = "DeliveryInvoice", DeliveryOrder = "DeliveryOrder", Invoice = "Invoice", Quotation = "Quotation"; }
        public static class PeriodText { public const string CurrentMonth = "CurrentMonth", Year = "Year"; }
        public static class Records { public const string RecordSc = "RecordSc"; }
        /// <summary>
        /// Despite its name this is a static class of strings, not an enum. Ordinal string order
        /// does not follow the numbers in the names, so "Report_18" sorts before "Report_4".
        /// </summary>
        public static class RepVistaCustomerReportEnum { public const string Report_18 = "Report_18",
            Report_23 = "Report_23", Report_24 = "Report_24", Report_4 = "Report_4", Report_5 = "Report_5", Report_6 = "Report_6", Report_8 = "Report_8";
            }
        public static class ReportType { public const string OrderReport = "OrderReport"; }
        public static class TableName { public const string PCH = "PCH"; }
        public static class Word { public const string gtaxDate = "gtaxDate", gtaxid = "gtaxid", xtxtenddate = "xtxtenddate",
            xtxtstartdate = "xtxtstartdate"; }
        /// <summary>
        /// FoxPro is an int, the only non-string constant among these nested classes. It is
        /// compared as a number, not as text.
        /// </summary>
        public static class DatabaseType { public const int FoxPro = 3; }
        /// <summary>
        /// The enums from here on have no explicit values, so each member gets its position from 0.
        /// Business is the only ApplicationModule member, so it is also default(ApplicationModule).
        /// </summary>
        public enum ApplicationModule { Business }
        /// <summary>
        /// MasterView is 0, TransactionView 1 and RecurringTransactionView 2. Inserting a member
        /// before the last one would shift the numbers after it.
        /// </summary>
        public enum FormView { MasterView, TransactionView, RecurringTransactionView }
        /// <summary>
        /// LabelFullName has 15 members numbered 0 to 14 in declaration order, for example
        /// Quickname is 13 and ServiceCharge 14. The name QuanitityOnHand keeps its spelling, and
        /// ToString returns it exactly as written.
        /// </summary>
        public enum LabelFullName { Customization, FullName, ItemCategory, ItemGroup,
            ItemSubCategory, ItemSubSubCategory, NextLevel, NextLevelAmount, NextLevelPrice,
            NextLevelQuantity, Other, PriceLevel, QuanitityOnHand, Quickname, ServiceCharge }
        /// <summary>
        /// General is 0 and Recurring 1, so an unset Navigation value reads as General.
        /// </summary>
        public enum Navigation { General, Recurring }
        /// <summary>
        /// Item_Set is the single member and has the value 0. Its ToString text keeps the
        /// underscore, "Item_Set".
        /// </summary>
        public enum ProgramModule { Item_Set }
        public enum SystemAccPayable { Status }
        /// <summary>
        /// Numbers follow position, not the digits in a name: Amount is 0, Date 1, Price1 2 and
        /// SellingPrice 3.
        /// </summary>
        public enum SystemAccReceivable { Amount, Date, Price1, SellingPrice }
        /// <summary>
        /// The single member _Name is 0. Its ToString text includes the leading underscore.
        /// </summary>
        public enum TableColumnName { _Name }
        /// <summary>
        /// client_id is 0 and inventory is 1. ToString returns these lower-case names unchanged,
        /// for example "client_id".
        /// </summary>
        public enum TableGenerator { client_id, inventory }
        public enum ToolTipText { ClickToEditQuickname, GenerateQuickname }
        /// <summary>
        /// SalesRT is the only member, so it equals default(TransactionType) and is 0.
        /// </summary>
        public enum TransactionType { SalesRT }

        /// <summary>
        /// These members name yes/no questions, kept apart from ErrorMessage. Both enums start at
        /// 0, so the same number means different things in each. An int must always be cast to the
        /// intended type and never reused across the two.
        /// </summary>
        public enum ErrorMessageR
        {
            /// <summary>
            /// The numbering runs from 0 to 13 with no gaps, so an index array of length 14 covers
            /// every member.
            /// </summary>
            Do_you_want_to_delete_set_transactions = 0,
            /// <summary>
            /// Deleting one record (1) and deleting set transactions (0) are separate questions
            /// with adjacent numbers.
            /// </summary>
            Do_you_want_to_delete_record = 1,
            /// <summary>
            /// Do_you_want_to_save_changes (2) and Do_you_want_to_save_changes_BaseAC (9) are
            /// separate members. A check for one value does not match the other.
            /// </summary>
            Do_you_want_to_save_changes = 2,
            Do_you_want_to_add_the_same_Zip_Code = 3,
            Do_you_want_System_generates_the_rest = 4,
            Do_you_want_to_post = 5,
            /// <summary>
            /// This question is named so that answering Yes overrides the changed record. The
            /// wording of the name shows which answer leads to which outcome, so renaming it can
            /// hide that meaning.
            /// </summary>
            The_record_had_been_changed_Yes_to_override = 6,
            /// <summary>
            /// Questions 7 and 8 sit between the save questions at 2 and 9. The numbering does not
            /// group questions by topic.
            /// </summary>
            Do_you_want_to_clear_out_all_existing_data = 7,
            Do_you_want_to_close_now = 8,
            Do_you_want_to_save_changes_BaseAC = 9,
            Do_you_want_to_delete_tax_data = 10,
            Do_you_want_to_delete_bank_data = 11,
            Do_you_want_to_delete_report = 12,
            /// <summary>
            /// 13 is the highest ErrorMessageR value. The same name in ErrorMessage is 108, so the
            /// two enums cannot be converted into each other by name and number together.
            /// </summary>
            Do_you_want_to_add_new = 13
        }

        /// <summary>
        /// Each member names one screen or menu area and has a fixed explicit value. The values run
        /// without gaps from 0 to 380 (0x17c is 380), so the highest member is FunctionSalesCanSOS.
        /// Decimal literals such as 20, 30 and 40 appear among the hex ones at every multiple of
        /// ten, but they continue the same count. New members must take 381 or higher so that no
        /// existing number is reused.
        /// </summary>
        public enum MenuRefresh
        {
            /// <summary>
            /// DefaultCompany at 0 is default(MenuRefresh), so an unassigned MenuRefresh value
            /// refers to this member.
            /// </summary>
            DefaultCompany = 0,
            DefaultFont = 1,
            DefaultFormLabel = 2,
            DefaultControlAC = 3,
            DefaultCustomer = 4,
            DefaultTax = 5,
            DefaultZipCode = 6,
            DefaultMiscP = 7,
            DefaultMiscRegion = 8,
            DefaultMiscCat = 9,
            DefaultMiscLoc = 10,
            DefaultMiscUnit = 11,
            DefaultMiscTrans = 12,
            DefaultMiscDep = 13,
            DefaultMiscS = 14,
            /// <summary>
            /// PeriodAccPeriod is 15. The next member is written 0x10 (16), so the switch to hex
            /// literals does not open a gap.
            /// </summary>
            PeriodAccPeriod = 15,
            /// <summary>
            /// 0x10 is 16, so this follows PeriodAccPeriod at 15.
            /// </summary>
            PeriodMonthEnd = 0x10,
            PeriodYearEndPL = 0x11,
            PeriodBudget = 0x12,
            PeriodBeginningBal = 0x13,
            /// <summary>
            /// 20 is 0x14, between PeriodBeginningBal at 0x13 (19) and FunctionCustomer at 0x15
            /// (21).
            /// </summary>
            PeriodPriorAdjust = 20,
            FunctionCustomer = 0x15,
            FunctionEmployee = 0x16,
            FunctionGLTranx = 0x17,
            FunctionGLChartAC = 0x18,
            FunctionGLCards = 0x19,
            FunctionGLPrepayment = 0x1a,
            FunctionGLAccruals = 0x1b,
            FunctionGLUpdateJR = 0x1c,
            FunctionGLReportTB = 0x1d,
            FunctionGLReportPL = 30,
            FunctionGLReportBS = 0x1f,
            /// <summary>
            /// 0x20 is 32. The Function, File and Default groups that follow are not kept in
            /// separate number ranges.
            /// </summary>
            FunctionFAMT = 0x20,
            FunctionFAReport = 0x21,
            FileReportTB = 0x22,
            FileReportPL1 = 0x23,
            FileReportPL2 = 0x24,
            FileReportBS = 0x25,
            FileReportCF = 0x26,
            FileSetCompany = 0x27,
            FileNewCompany = 40,
            FileBackUp = 0x29,
            FileRestore = 0x2a,
            FileSetOffice = 0x2b,
            /// <summary>
            /// FileImport is 0x2c (44). FunctionFileImport, further down, is a different member at
            /// 310, so the two similar names must not be swapped.
            /// </summary>
            FileImport = 0x2c,
            FileExport = 0x2d,
            FileUpdateData = 0x2e,
            FileConsolidatedInf = 0x2f,
            FunctionGLAutomate = 0x30,
            FunctionBankPaymentPO = 0x31,
            FunctionBankPaymentSR = 50,
            FunctionBankPaymentPE = 0x33,
            FunctionBankReceiveSO = 0x34,
            FunctionBankReceivePR = 0x35,
            FunctionBankReceiveOI = 0x36,
            FunctionBankReturn = 0x37,
            FunctionBankClearing = 0x38,
            /// <summary>
            /// DefaultMiscCheck is 0x39 (57), placed between Function members. A Default member's
            /// number says nothing about where its group starts or ends.
            /// </summary>
            DefaultMiscCheck = 0x39,
            FunctionARCustomer = 0x3a,
            FunctionARAging = 0x3b,
            FunctionARReport = 60,
            FunctionAPVendor = 0x3d,
            FunctionAPAging = 0x3e,
            FunctionAPReport = 0x3f,
            /// <summary>
            /// 0x40 is 64. The name prefixes Default, Period, Function and File are interleaved
            /// throughout, so a range of numbers cannot be used to pick out one group.
            /// </summary>
            PeriodAdjustBuyerVendor = 0x40,
            FileReportGL = 0x41,
            FileReportJP = 0x42,
            FileReportJR = 0x43,
            FilePassword = 0x44,
            FileAudit = 0x45,
            FileAuthority = 70,
            FileChangeCode = 0x47,
            FunctionGLReportOT = 0x48,
            FileReportOT = 0x49,
            DefaultMiscPriceLevel = 0x4a,
            FunctionProductsInv = 0x4b,
            FunctionProductsAdj = 0x4c,
            FunctionProductsBud = 0x4d,
            FunctionProductsRep = 0x4e,
            FunctionPurchasePO = 0x4f,
            FunctionPurchaseRT = 80,
            FunctionPurchaseRepRM = 0x51,
            FunctionPurchaseRepRF = 0x52,
            FunctionPurchaseRGW = 0x53,
            FunctionSalesSOW = 0x54,
            FunctionSalesSOR = 0x55,
            FunctionSalesRT = 0x56,
            FunctionSalesSORepRM = 0x57,
            FunctionSalesQ = 0x58,
            FunctionProductsTR = 0x59,
            DefaultMiscBrand = 90,
            FunctionPOTranx = 0x5b,
            FunctionSOTranx = 0x5c,
            FunctionCashTranx = 0x5d,
            FunctionTax = 0x5e,
            /// <summary>
            /// 0x5f is 95 and 0x60 below is 96. Decimal literals are still used only at multiples
            /// of ten.
            /// </summary>
            DefaultMiscCC = 0x5f,
            DefaultMiscJR = 0x60,
            DefaultMiscCS = 0x61,
            FunctionBankReports = 0x62,
            PeriodYearEndAC = 0x63,
            DefaultMiscIn = 100,
            DefaultMiscCur = 0x65,
            FunctionProductsKit = 0x66,
            FunctionPurchaseRGNo = 0x67,
            FunctionPurchaseRGInv = 0x68,
            FunctionPurchasePODP = 0x69,
            FunctionSalesSONo = 0x6a,
            FunctionSalesSOInv = 0x6b,
            FunctionSalesSODP = 0x6c,
            /// <summary>
            /// DefaultCurrency is 0x6d (109). DefaultMiscCur at 0x65 (101) is a different member
            /// with a similar name.
            /// </summary>
            DefaultCurrency = 0x6d,
            DefaultMiscModel = 110,
            FunctionJob = 0x6f,
            PeriodProduct = 0x70,
            PeriodCustomerB = 0x71,
            PeriodCustomerV = 0x72,
            /// <summary>
            /// FunctionSalesSO is 0x73 (115) while FunctionSalesSOW is 0x54 (84). Members with
            /// related names are not numbered near each other.
            /// </summary>
            FunctionSalesSO = 0x73,
            FunctionProductsReq1 = 0x74,
            FunctionProductsReq2 = 0x75,
            FunctionProductsFG = 0x76,
            FunctionGLReportWS = 0x77,
            /// <summary>
            /// FunctionGLReportCF is 120, and FileReportCF is 0x26 (38). The two members share the
            /// ReportCF ending but have different values.
            /// </summary>
            FunctionGLReportCF = 120,
            FunctionGLReportCS = 0x79,
            DefaultMiscLoan = 0x7a,
            FunctionProductsUP = 0x7b,
            FunctionProductsRM = 0x7c,
            FunctionProductsRF = 0x7d,
            FunctionBankRM = 0x7e,
            FunctionBankRF = 0x7f,
            /// <summary>
            /// 0x80 is 128. From here on the values no longer fit in a signed byte, as they reach
            /// 255 at FunctionManUIWC.
            /// </summary>
            FunctionBankTR = 0x80,
            FunctionBankBilling = 0x81,
            FunctionSalesCanSO = 130,
            FunctionSalesCanRT = 0x83,
            FunctionSalesCanDel = 0x84,
            FunctionPurchaseCanPO = 0x85,
            FunctionPurchaseCanRT = 0x86,
            FunctionPurchaseCanRec = 0x87,
            FunctionBankCanPO = 0x88,
            FunctionBankCanRT = 0x89,
            FunctionBankCanPE = 0x8a,
            FunctionBankCanPODP = 0x8b,
            FunctionBankCanSO = 140,
            FunctionBankCanRRT = 0x8d,
            FunctionBankCanOI = 0x8e,
            FunctionBankCanSODP = 0x8f,
            FunctionCom = 0x90,
            DefaultComRate = 0x91,
            FunctionSalesOS = 0x92,
            FunctionManPB = 0x93,
            FunctionManPO = 0x94,
            FunctionManPlan = 0x95,
            FunctionManReq = 150,
            FunctionManReqRT = 0x97,
            FunctionManRecOP = 0x98,
            FunctionManBin = 0x99,
            FunctionManUWC = 0x9a,
            FunctionManUMC = 0x9b,
            FunctionManUCP = 0x9c,
            FunctionManCPWC = 0x9d,
            FunctionManCPMC = 0x9e,
            FunctionManAI = 0x9f,
            /// <summary>
            /// 160 is 0xa0, between FunctionManAI at 0x9f (159) and FunctionManShift at 0xa1 (161).
            /// </summary>
            FunctionManWCG = 160,
            FunctionManShift = 0xa1,
            FunctionManType = 0xa2,
            FunctionManSC = 0xa3,
            FunctionManDA = 0xa4,
            FunctionManWSH = 0xa5,
            FunctionGLReportPRO = 0xa6,
            FunctionTaxSP = 0xa7,
            FunctionTaxAD = 0xa8,
            FunctionTaxWH = 0xa9,
            FunctionTaxCD = 170,
            DefaultMiscAllo = 0xab,
            DefaultMiscPE = 0xac,
            DefaultMiscA1 = 0xad,
            /// <summary>
            /// The PE suffixes do not track the numbers: PE1 is 0xae (174), PE2 0xaf (175), PE31
            /// 0xb0 (176), PE32 0xb1 (177), PE21 is 0x16e (366) and plain PE is 0x33 (51).
            /// </summary>
            FunctionBankPaymentPE1 = 0xae,
            FunctionBankPaymentPE2 = 0xaf,
            FunctionBankPaymentPE31 = 0xb0,
            FunctionBankPaymentPE32 = 0xb1,
            FunctionSalesHis = 0xb2,
            FunctionSalesRS = 0xb3,
            FunctionPurchaseRP = 180,
            FunctionPurchaseHis = 0xb5,
            DefaultMiscFA = 0xb6,
            DefaultMiscFA1 = 0xb7,
            DefaultMiscFA2 = 0xb8,
            DefaultMiscFA3 = 0xb9,
            DefaultMiscFA4 = 0xba,
            DefaultMiscDV = 0xbb,
            DefaultMiscFAL1 = 0xbc,
            DefaultMiscCus = 0xbd,
            FunctionFAWO = 190,
            FunctionFAWS = 0xbf,
            FunctionFARC = 0xc0,
            FunctionFAPR = 0xc1,
            DefaultMiscFACat = 0xc2,
            DefaultMiscFABrand = 0xc3,
            DefaultMiscFAModel = 0xc4,
            FunctionFATO = 0xc5,
            FunctionFATS = 0xc6,
            FunctionFAMS = 0xc7,
            DefaultMiscFADD = 200,
            DefaultMiscFADP = 0xc9,
            DefaultMiscColor = 0xca,
            DefaultMiscSize = 0xcb,
            FunctionProductsRRC = 0xcc,
            FunctionProductsRSV = 0xcd,
            FunctionProductsRRV = 0xce,
            FunctionProductsRSC = 0xcf,
            FunctionProductsRCH = 0xd0,
            FunctionSalesPL = 0xd1,
            FunctionSalesPLH = 210,
            FunctionPurchaseAdj = 0xd3,
            FunctionPurchaseDC = 0xd4,
            FunctionSalesDC = 0xd5,
            /// <summary>
            /// FunctionBankCanBill is 0xd6 (214). FunctionBankCanBill1 is 0x16f (367), so a digit
            /// suffix does not mean an adjacent number.
            /// </summary>
            FunctionBankCanBill = 0xd6,
            FunctionManCPTask = 0xd7,
            FunctionManPM = 0xd8,
            FunctionManPT = 0xd9,
            FunctionManPS = 0xda,
            FunctionManPED = 0xdb,
            FunctionManPER = 220,
            FunctionManPOS = 0xdd,
            FunctionManPV = 0xde,
            FunctionManPVO = 0xdf,
            FunctionManKit = 0xe0,
            FunctionSalesCanSOP = 0xe1,
            FunctionManBinL = 0xe2,
            FunctionGLReportDep = 0xe3,
            FunctionPurchaseOS = 0xe4,
            FunctionSalesCanSRP = 0xe5,
            DefaultMiscInS = 230,
            DefaultMiscInSR = 0xe7,
            DefaultMiscInPR = 0xe8,
            DefaultMiscST = 0xe9,
            DefaultMiscSTG1 = 0xea,
            DefaultMiscSTG2 = 0xeb,
            DefaultMiscSTG3 = 0xec,
            FunctionSTInitNew = 0xed,
            FunctionSTInitAdj = 0xee,
            FunctionSTReq = 0xef,
            FunctionSTRT = 240,
            FunctionFAInitNew = 0xf1,
            FunctionFAInitAdj = 0xf2,
            FunctionPOST = 0xf3,
            FunctionPOSTPO = 0xf4,
            FunctionPOSTRC = 0xf5,
            FunctionPOSTRT = 0xf6,
            FunctionPOFA = 0xf7,
            FunctionPOFAPO = 0xf8,
            FunctionPOFARC = 0xf9,
            FunctionPOFART = 250,
            FunctionBankPaymentPC1 = 0xfb,
            FunctionBankPaymentPC2 = 0xfc,
            FunctionManUIOWC = 0xfd,
            FunctionManUIOMC = 0xfe,
            /// <summary>
            /// 0xff is 255, the largest value an unsigned byte can hold. The next member goes past
            /// it.
            /// </summary>
            FunctionManUIWC = 0xff,
            /// <summary>
            /// 0x100 is 256, one past 0xff. This enum no longer fits in a byte, so it cannot be
            /// narrowed to an 8-bit type without changing the later values.
            /// </summary>
            FunctionManUIMC = 0x100,
            FunctionManUOWC = 0x101,
            FunctionManUOMC = 0x102,
            FunctionManPOPG = 0x103,
            /// <summary>
            /// 260 is 0x104, one past FunctionManPOPG at 0x103 (259).
            /// </summary>
            FunctionGLAccPeriodLock = 260,
            PeriodCustomerBD = 0x105,
            PeriodCustomerVD = 0x106,
            FunctionGLRev = 0x107,
            DefaultMiscVolDis = 0x108,
            FunctionBankCashFlow = 0x109,
            FunctionManRecOPCan = 0x10a,
            FunctionBankCanRecBill = 0x10b,
            FunctionSalesSORepRF = 0x10c,
            FunctionManPRep = 0x10d,
            FunctionManPOST = 270,
            FunctionManPOSTD = 0x10f,
            /// <summary>
            /// FunctionManSPRF is 0x110 (272) and FunctionManSPRF1 is 0x123 (291). The Can variants
            /// of both sit at 0x12d (301) and 0x12e (302).
            /// </summary>
            FunctionManSPRF = 0x110,
            FunctionManBOMVW = 0x111,
            FunctionManPOPGSO = 0x112,
            FunctionBankPaymentSODPR = 0x113,
            FunctionBankPaymentPODPR = 0x114,
            DefaultMiscInST = 0x115,
            FunctionPurchaseRepCC = 0x116,
            FunctionSalesRepCC = 0x117,
            FunctionManWCAlt = 280,
            FunctionFAExport = 0x119,
            FunctionInvEQ = 0x11a,
            FunctionSalesCSDG = 0x11b,
            FunctionSalesSELMEZA = 0x11c,
            FunctionSalesCSHis = 0x11d,
            FunctionPurchaseCSRG = 0x11e,
            FunctionPurchaseSELMEZA = 0x11f,
            FunctionPurchaseCSHis = 0x120,
            FunctionSalesDMDG = 0x121,
            FunctionSalesDMRT = 290,
            FunctionManSPRF1 = 0x123,
            FunctionHotelData = 0x124,
            FunctionHotelAGSO = 0x125,
            FunctionHotelAGDP = 0x126,
            FunctionHotelAGRec = 0x127,
            FunctionHotelAGCanSO = 0x128,
            FunctionHotelAGCanDP = 0x129,
            FunctionHotelAGCanRec = 0x12a,
            FunctionHotelRepRF = 0x12b,
            FunctionHotelACMap = 300,
            FunctionManSPRFCan = 0x12d,
            FunctionManSPRF1Can = 0x12e,
            FunctionPurchaseCSRTA1 = 0x12f,
            FunctionPurchaseCSRTA2 = 0x130,
            FunctionSalesCSRTA = 0x131,
            FunctionHotelAGDPRT = 0x132,
            FunctionHotelTax = 0x133,
            FunctionHotelRepTax = 0x134,
            FunctionInvAge = 0x135,
            /// <summary>
            /// 310 is 0x136, between FunctionInvAge at 0x135 (309) and FunctionProductsInvEx at
            /// 0x137 (311).
            /// </summary>
            FunctionFileImport = 310,
            FunctionProductsInvEx = 0x137,
            DefaultMiscInLQ = 0x138,
            FunctionFAEQOut = 0x139,
            FunctionFAEQIn = 0x13a,
            DefaultMiscFACom = 0x13b,
            FunctionWHLo = 0x13c,
            FunctionWHLoIn = 0x13d,
            FunctionWHLoOut = 0x13e,
            FunctionWHLoOutS = 0x13f,
            FunctionWHLoEQ = 320,
            FunctionProductsBarcode = 0x141,
            FunctionProductsPricePOS = 0x142,
            FunctionProductsDis = 0x143,
            /// <summary>
            /// FunctionPurchaseRGNo1 is 0x144 (324), while FunctionPurchaseRGNo is 0x67 (103). The
            /// 1-suffixed members here form their own run from 324 to 327.
            /// </summary>
            FunctionPurchaseRGNo1 = 0x144,
            FunctionPurchaseRGW1 = 0x145,
            FunctionSalesSONo1 = 0x146,
            FunctionSalesSOW1 = 0x147,
            FunctionManSFA = 0x148,
            FunctionManSFU = 0x149,
            FunctionManSFUCan = 330,
            FunctionManReqRTI = 0x14b,
            FunctionPurchaseRGInv1 = 0x14c,
            FunctionSalesSOInv1 = 0x14d,
            FunctionManPlanMC = 0x14e,
            FunctionGLReportDep1 = 0x14f,
            FunctionGLUpdateUndo = 0x150,
            FunctionPurchaseShipTax = 0x151,
            FunctionProductsBar = 0x152,
            FunctionProductsCount = 0x153,
            FunctionCRMLead = 340,
            FunctionCRMContact = 0x155,
            FunctionCRMAccount = 0x156,
            FunctionCRMSalesRep = 0x157,
            FunctionCRMTask = 0x158,
            FunctionCRMOpp = 0x159,
            FunctionCRMCalendar = 0x15a,
            FunctionManSFCost = 0x15b,
            FunctionBankPaymentSub = 0x15c,
            FunctionSalesService = 0x15d,
            /// <summary>
            /// 350 is 0x15e. The Service members around it run from 0x15d (349) to 0x164 (356) with
            /// other members mixed in.
            /// </summary>
            FunctionBankPaymentService = 350,
            FunctionBankReceiveService = 0x15f,
            PeriodCustomerBDService = 0x160,
            PeriodCustomerVDService = 0x161,
            FunctionSalesCanAdj = 0x162,
            FunctionBankCanReceiveService = 0x163,
            FunctionSalesCanService = 0x164,
            FunctionManRTStatus = 0x165,
            DefaultMiscInRM = 0x166,
            FunctionBankChangeDuedate = 0x167,
            /// <summary>
            /// This member drops the Function, Default, Period and File prefixes used elsewhere,
            /// but its value still follows 0x167 (359) as 360.
            /// </summary>
            WareHouseLoMove = 360,
            WareHouseLoTrIn = 0x169,
            WareHouseLoTrOut = 0x16a,
            DefaultMiscSplit = 0x16b,
            DefaultMiscBranch = 0x16c,
            PeriodProdAdj = 0x16d,
            FunctionBankPaymentPE21 = 0x16e,
            FunctionBankCanBill1 = 0x16f,
            DefaultMiscAcBud = 0x170,
            DefaultMiscSup = 0x171,
            DefaultMiscAcWH = 370,
            FunctionBankCanPC2 = 0x173,
            FunctionPurchaseReq = 0x174,
            FunctionPurchaseReqOS = 0x175,
            FunctionManReqCan = 0x176,
            FunctionManWCUser = 0x177,
            FunctionManSFAuto = 0x178,
            FunctionManSFAutoPlan = 0x179,
            FunctionManSFDash = 0x17a,
            FunctionPurchaseCanPOP = 0x17b,
            /// <summary>
            /// 380 is the current highest value.
            /// </summary>
            FunctionSalesCanSOS = 380,
            /// <summary>
            /// Close, HideAll and revert continue the sequence at 381, 382 and 383, so revert holds
            /// the highest MenuRefresh value. A new member must take 384 or higher. Close here is
            /// 381, while TableMovementText.Close is 0x12 (18).
            /// </summary>
            Close = 381, HideAll = 382, revert = 383
        }

        /// <summary>
        /// Each member names a whole toolbar state, not a single button, so the members are
        /// mutually exclusive. They are numbered 0 to 48 with no gaps and are not bit flags, so
        /// combining two with | produces a different member rather than a union. For example, 1 | 2
        /// gives 3, which is DisableAllExceptSaveEditRestore.
        /// </summary>
        public enum RefreshToolbarText
        {
            /// <summary>
            /// DisableAll is 0, so an unassigned RefreshToolbarText value selects the state with
            /// everything disabled.
            /// </summary>
            DisableAll = 0,
            DisableAllExceptNew = 1,
            DisableAllExceptEdit = 2,
            DisableAllExceptSaveEditRestore = 3,
            DisableAllExceptSave = 4,
            DisableAllExceptSaveEdit = 5,
            DisableAllExceptNavigator = 6,
            DisableAllExceptDelete = 7,
            DisableAllExceptDeleteRestore = 8,
            /// <summary>
            /// EnableAll sits at 9, in the middle of the sequence. Numeric order does not separate
            /// the enable-style states from the disable-style states, so a range check such as
            /// value &lt; 9 cannot decide which kind a state is.
            /// </summary>
            EnableAll = 9,
            EnableAllExceptRecurring = 10,
            EnableAllExceptDeleteRecurring = 11,
            EnableAllExceptNewDeleteRecurring = 12,
            EnableAllExceptSaveRestore = 13,
            EnableAllExceptSaveRestoreRecurring = 14,
            /// <summary>
            /// DisableAllExceptSaveDelete is 15, and the next state is written 0x10 (16). Disable-
            /// and enable-style states keep alternating in the numbers.
            /// </summary>
            DisableAllExceptSaveDelete = 15,
            DisableAllExceptSaveRestoreDeleteRecur = 0x10,
            DisableAllExceptSaveRestore = 0x11,
            DisableAllExceptNavigatorEdit = 0x12,
            DeleteOnly = 0x13,
            /// <summary>
            /// 20 is 0x14, between DeleteOnly at 0x13 (19) and DisableAllExceptPrint at 0x15 (21).
            /// </summary>
            EnableAllExceptSaveEditRestoreWithPrint = 20,
            DisableAllExceptPrint = 0x15,
            EnableAllExceptSaveRestoreWithRecurringPrint = 0x16,
            DisableAllExceptSaveRestoreDelete = 0x17,
            DisableAllExceptSaveRestoreDeletePrint = 0x18,
            DisableAllExceptDeletePrint = 0x19,
            /// <summary>
            /// PrintOnly is 0x1a (26), PrintOnlyAndExcel 0x21 (33) and PrintAndExcel 0x22 (34).
            /// Names with and without Only are separate states.
            /// </summary>
            PrintOnly = 0x1a,
            DisableAllExceptRecurDelete = 0x1b,
            EnableAllExceptSaveEditRestoreWithPrintOnly = 0x1c,
            DisableAllExceptNewPrint = 0x1d,
            /// <summary>
            /// DisableAllExceptNewPrint at 0x1d (29) and DisableAllExceptNewPrintOnly at 30 differ
            /// only by the Only suffix but are separate values.
            /// </summary>
            DisableAllExceptNewPrintOnly = 30,
            DisableAllExceptSaveRestorePrint = 0x1f,
            DisableAllExceptSaveRestoreDeleteRecurPrint = 0x20,
            PrintOnlyAndExcel = 0x21,
            PrintAndExcel = 0x22,
            PrintOnlyAndExcelAttach = 0x23,
            PrintAndExcelAttach = 0x24,
            EnableAllExceptSaveRestoreRecurringAttach = 0x25,
            EnableAllExceptSaveRestoreAttach = 0x26,
            DisableAllExceptNavigatorAttach = 0x27,
            /// <summary>
            /// 40 is 0x28, between DisableAllExceptNavigatorAttach at 0x27 (39) and the next state
            /// at 0x29 (41).
            /// </summary>
            DisableAllExceptPrintAttach = 40,
            EnableAllExceptSaveRestoreWithRecurringPrintAttach = 0x29,
            EnableAllExceptSaveEditRestoreWithPrintAttach = 0x2a,
            DisableAllExceptDeletePrintAttach = 0x2b,
            /// <summary>
            /// PrintOnlyAndDelete is 0x2c (44) and PrintExcelAndDelete is 0x30 (48). They are
            /// different states even though both names mention print and delete.
            /// </summary>
            PrintOnlyAndDelete = 0x2c,
            /// <summary>
            /// This member and the next one change only the close button, while the other members
            /// describe the full set. 0x2d is 45 and 0x2e is 46.
            /// </summary>
            EnableCloseButton = 0x2d,
            DisableCloseButton = 0x2e,
            /// <summary>
            /// 0x2f is 47, placed after the two close-button members at 45 and 46.
            /// </summary>
            DisableAllExceptDeletePrintOnly = 0x2f,
            /// <summary>
            /// 0x30 is 48 and is the current last value. New states should use 49 or higher.
            /// </summary>
            PrintExcelAndDelete = 0x30,
            /// <summary>
            /// These continue at 49 to 53 on one line, after PrintExcelAndDelete at 48.
            /// </summary>
            AddDetail = 49, Detail = 50, EditButton = 51, EditItem = 52, EnableSaveOnly = 53,
            /// <summary>
            /// InventoryCS through Restore take 54 to 59, so Restore at 59 is the highest
            /// RefreshToolbarText value and a new state must take 60 or higher. LE keeps its name
            /// as written, and ToString returns "LE".
            /// </summary>
            InventoryCS = 54, InventoryDetail = 55, LE = 56, NoChange = 57, No_Edit = 58, Restore = 59
        }

        /// <summary>
        /// Each member names one record action: navigation, add, restore, save, edit, delete,
        /// recurring, output, attach and close. Values run 0 to 18 with no gaps. 0x10, 0x11 and
        /// 0x12 are 16, 17 and 18. The four Move members come first at 0 to 3, so they form the
        /// contiguous range 0 to 3.
        /// </summary>
        public enum TableMovementText
        {
            /// <summary>
            /// MoveFirst is 0 and the default value. First, further down at 0x14 (20), is a
            /// different member with a related name.
            /// </summary>
            MoveFirst = 0,
            MovePrevious = 1,
            MoveNext = 2,
            MoveLast = 3,
            RecordAdd = 4,
            RecordRestore = 5,
            RecordSave = 6,
            RecordEdit = 7,
            /// <summary>
            /// RecordDelete is 8 and Delete is 0x16 (22). A test against one value does not match
            /// the other.
            /// </summary>
            RecordDelete = 8,
            /// <summary>
            /// Recurring save and use are separate actions from RecordSave at 6, so each has its
            /// own value.
            /// </summary>
            RecurringSave = 9,
            RecurringUse = 10,
            /// <summary>
            /// Print is 11 and Preview is 13, with Clear at 12 between them. Output actions are not
            /// grouped in one numeric range.
            /// </summary>
            Print = 11,
            Clear = 12,
            Preview = 13,
            ReportEdit = 14,
            ReportDelete = 15,
            /// <summary>
            /// 0x10 is 16, one past ReportDelete at 15.
            /// </summary>
            Excel = 0x10,
            Attach = 0x11,
            /// <summary>
            /// Close is 0x12 (18) in this enum and 381 in MenuRefresh. The same name in the two
            /// enums stands for different numbers.
            /// </summary>
            Close = 0x12,
            /// <summary>
            /// ClearMouse through SalesInvoice take 0x13 to 0x19, that is 19 to 25, so SalesInvoice
            /// at 25 is the highest TableMovementText value and a new action must take 26 or
            /// higher.
            /// </summary>
            ClearMouse = 0x13, First = 0x14, Report = 0x15, Delete = 0x16, Insert = 0x17, InventoryWorkSheet = 0x18, SalesInvoice = 0x19
        }
    }

    /// <summary>The text a LorveNiaEnum name stands for: the names hold it already.</summary>
    public static class LorveNiaEnumText
    {
        /// <summary>
        /// Returns the string it is given, with no lookup or change, so
        /// "Can_not_change".enumDescription() gives "Can_not_change" with underscores kept. As an
        /// extension method it can be called on a null string and returns null, because it touches
        /// no member of the argument.
        /// </summary>
        public static string enumDescription(this string name) { return name; }
    }
}
