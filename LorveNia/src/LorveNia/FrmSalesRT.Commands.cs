/*
 * Prepares the ODBC commands this form uses for sales headers (Smas), sales lines (Smast), stock,
 * stock movements, journals and lookups. Each command gets the shared FrmMain.ConnectionStd, and
 * most also get their SQL text and a positional parameter list. Nothing runs against the database
 * here; the commands are left ready for their parameter values to be filled and then executed.
 * Some texts depend on values read from FrmMain and on iSalesType, so those values must be final
 * before Initialization runs. Later changes to them never reach the SQL. Parameters.Add appends,
 * so a second call would add a second set of parameters to every command, the markers would no
 * longer match, and Initialization must therefore run only once per form instance.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        #region Initialization
        private void Initialization()
        {
            #region Connection
            // Every command holds the same connection object, taken as it is at this moment; if
            // FrmMain.ConnectionStd is later replaced by a new object, these commands keep the old
            // one. If a transaction is begun on this connection, OdbcCommand requires it to be
            // assigned to each command's Transaction property before that command executes.
            this.cmdInsertSalesLine.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateSalesLine.Connection = FrmMain.ConnectionStd ;
            this.cmdDeleteSalesLine.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSalesLine.Connection = FrmMain.ConnectionStd ;
            this.cmdFindPdt.Connection = FrmMain.ConnectionStd ;
            this.cmdFindPdtBatch.Connection = FrmMain.ConnectionStd ;
            this.cmdFindCustPrice.Connection = FrmMain.ConnectionStd ;
            this.cmdFindPdtSalesLine.Connection = FrmMain.ConnectionStd ;
            this.cmdFindCustName.Connection = FrmMain.ConnectionStd ;
            this.cmdSales.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateSales.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSales.Connection = FrmMain.ConnectionStd ;
            this.cmdSearchAll.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateSalesReturn.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSalesReturn.Connection = FrmMain.ConnectionStd ;
            this.cmdSearchID.Connection = FrmMain.ConnectionStd ;
            this.cmdFindPdtStock.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateSalesAmount.Connection = FrmMain.ConnectionStd ;
            this.cmdFindStock.Connection = FrmMain.ConnectionStd ;
            this.cmdInsertStock.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateStock.Connection = FrmMain.ConnectionStd ;
            this.cmdMaxID.Connection = FrmMain.ConnectionStd ;
            this.cmdInsert_Common_Name.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateLedger.Connection = FrmMain.ConnectionStd ;
            this.cmdDelete_Common_Name.Connection = FrmMain.ConnectionStd ;
            this.cmdInsertStockIn.Connection = FrmMain.ConnectionStd ;
            this.cmdInsertJournal.Connection = FrmMain.ConnectionStd ;
            this.cmdInsertJournalLine.Connection = FrmMain.ConnectionStd ;
            this.cmdFindPdtCost.Connection = FrmMain.ConnectionStd ;
            this.cmdDeleteSales.Connection = FrmMain.ConnectionStd ;
            this.cmdInsert2_Common_Name.Connection = FrmMain.ConnectionStd ;
            this.cmdInsertStockOut.Connection = FrmMain.ConnectionStd ;
            this.cmdSearchSalesHistory2.Connection = FrmMain.ConnectionStd ;
            this.cmdSearchSalesHistory.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch2ID.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch3ID.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch_Common_Name.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch4ID.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch5ID.Connection = FrmMain.ConnectionStd ;
            this.cmdSearch6ID.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSalesDate.Connection = FrmMain.ConnectionStd ;
            this.cmdLatesSalesPDT.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSalesExtID.Connection = FrmMain.ConnectionStd ;
            this.cmdFindRefNo.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSalesLineByMas.Connection = FrmMain.ConnectionStd ;
            this.cmdSearchSalesList.Connection = FrmMain.ConnectionStd ;
            this.cmdUpdateCurRate.Connection = FrmMain.ConnectionStd ;
            this.cmdFindEmployee.Connection = FrmMain.ConnectionStd ;
            this.cmdFindDocSeqCode.Connection = FrmMain.ConnectionStd ;
            this.cmdFindLineCostitem.Connection = FrmMain.ConnectionStd ;
            this.cmdFindSalesID.Connection = FrmMain.ConnectionStd ;
            this.cmdFindRefSales.Connection = FrmMain.ConnectionStd ;
            this.cmdDeleteSalesLineByNo.Connection = FrmMain.ConnectionStd ;
            #endregion

            #region Sql for Sales
            // Looks up a single sales header by its numeric key Smas_Id, as opposed to
            // cmdFindSales, which looks one up by the text transaction number.
            this.cmdFindSalesID.CommandText = "SELECT * FROM Smas WHERE Smas_Id = ? ;" ;
            this.cmdFindSalesID.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // Fetches all lines belonging to one header by the header's Smas_Id and returns them
            // in Smast_Line order, so line positions come back as they were numbered.
            this.cmdFindSalesLineByMas.CommandText = "SELECT * FROM Smast WHERE Smas_Id = ? ORDER BY Smast_Line ;" ;
            this.cmdFindSalesLineByMas.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // Hands two prepared insert commands to daCode_Common_Name, one paired with the key
            // "Acc_Code" and one with "Stock_Code"; both commands share the same connection
            // assigned above.
            this.daCode_Common_Name.SetInsertCommand("Acc_Code", this.cmdInsert_Common_Name) ;
            this.daCode_Common_Name.SetInsertCommand("Stock_Code", this.cmdInsert2_Common_Name) ;

            // Searches headers by Smas_RefTranNo. Note that this is a different column from the
            // Smas_RefNo used by cmdFindRefSales further down.
            this.cmdFindRefNo.CommandText = "SELECT * FROM Smas WHERE Smas_RefTranNo = ? ;" ;
            this.cmdFindRefNo.Parameters.Add("@Smas_RefTranNo", OdbcType.NVarChar, 15) ;

            // Reads the SmastExt rows whose SmastExt_RefMas points at a header; the single slot,
            // though named @Smas_Id, receives that reference value.
            this.cmdFindSalesExtID.CommandText = "SELECT * FROM SmastExt WHERE SmastExt_RefMas = ? ;" ;
            this.cmdFindSalesExtID.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // piDatabase picks between two SQL variants. Branch 1 sorts only by date, while the
            // other branch adds a second key so that rows sharing the same date still come back in
            // a fixed order.
            if (FrmMain.piDatabase == 1) 
            {
                this.cmdFindSalesDate.CommandText = "SELECT Smas_Id, Smas_TranNo, Smas_Date FROM Smas WHERE Smas_Date >= ? ORDER BY Smas_Date DESC" ;
                // Joins lines to customers and keeps only rows where neither the line nor the
                // customer is flagged deleted. FrmMain.pszFalse is pasted into the text as a
                // literal, so it must be a value the target database accepts for those flag
                // columns.
                this.cmdLatesSalesPDT.CommandText = "SELECT Smast_PdtRemark FROM Smast, Cust WHERE Smast.Smast_Custno = Cust.Cust_No AND Smast.Smast_Deleted = " + FrmMain.pszFalse +
                    " AND Cust.Cust_Deleted = " + FrmMain.pszFalse + " AND Smast.Smast_DATE >= ? ORDER BY Smast.Smast_DATE DESC" ;
            }
            else 
            {
                // Within one date, the newest transaction number (or, for lines, the highest
                // Smast_Id) is listed first, so the first row read is the latest entry.
                this.cmdFindSalesDate.CommandText = "SELECT Smas_Id, Smas_TranNo, Smas_Date FROM Smas WHERE Smas_Date >= ? ORDER BY Smas_Date DESC, Smas_TranNo DESC" ;
                this.cmdLatesSalesPDT.CommandText = "SELECT Smast_PdtRemark FROM Smast, Cust WHERE Smast.Smast_Custno = Cust.Cust_No AND Smast.Smast_Deleted = " + FrmMain.pszFalse +
                    " AND Cust.Cust_Deleted = " + FrmMain.pszFalse + " AND Smast.Smast_DATE >= ? ORDER BY Smast.Smast_DATE DESC, Smast.Smast_Id DESC" ;
            }
            // The cutoff is computed once, here, as 365 days before FrmMain.pdDate, and it stays
            // fixed for the life of the form. AddDays keeps the time of day, so if pdDate carries
            // 14:00, rows from earlier that same day one year back are excluded.
            this.cmdFindSalesDate.Parameters.Add("@Smas_Date", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365) ;
            this.cmdLatesSalesPDT.Parameters.Add("@Smast_DATE", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365) ;

            // The delete matches on both the transaction number and DateTimeEdited. If the stored
            // timestamp differs from the value supplied, for example because the record was edited
            // again since it was loaded, no row is deleted and the affected-row count is zero.
            this.cmdDeleteSales.CommandText = "DELETE FROM Smas WHERE Smas_TranNo = ? AND DateTimeEdited = ?" ;
            this.cmdDeleteSales.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15) ;
            this.cmdDeleteSales.Parameters.Add("@DateTimeEdited", OdbcType.DateTime) ;

            // Loads a transaction's lines by the text transaction number rather than by header id,
            // in Smast_Line order.
            this.cmdFindSalesLine.CommandText = "SELECT * FROM Smast WHERE Smast_TranNo = ? ORDER BY Smast_Line ;" ;
            this.cmdFindSalesLine.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15) ;

            // Finds headers whose Smas_RefNo equals the given value. A transaction can be
            // referenced by several headers, so more than one row may be returned.
            this.cmdFindRefSales.CommandText = "SELECT * FROM Smas WHERE Smas_RefNo = ? ;" ;
            this.cmdFindRefSales.Parameters.Add("@Smas_RefNo", OdbcType.NVarChar, 15) ;

            // Returns the full product record for one Pdt_No. The 40-character size on this slot
            // matches the Pdt_No slot used by every product query below.
            this.cmdFindPdt.CommandText = "SELECT * FROM Pdt WHERE Pdt_No = ? ;" ;
            this.cmdFindPdt.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;

            // Finds earlier lines for one product and batch dated on or before the transaction
            // date, since the third slot is compared with <=.
            this.cmdFindPdtBatch.CommandText = "SELECT * FROM Smast WHERE Smast_Pdt = ? AND Smast_Batchnumber = ? AND Smast_DATE <= ? ;" ;
            this.cmdFindPdtBatch.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            this.cmdFindPdtBatch.Parameters.Add("@Smast_Batchnumber", OdbcType.NVarChar, 15) ;
            this.cmdFindPdtBatch.Parameters.Add("@Tran_Date", OdbcType.DateTime, 0) ;

            // Returns every past price this customer paid for the product, newest first, so the
            // first row read is the most recent price. If the customer never bought the product,
            // no rows come back.
            this.cmdFindCustPrice.CommandText = "SELECT Smast_Price FROM Smast WHERE Smast_Pdt = ? AND Smast_Custno = ? ORDER BY Smast_DATE DESC ;" ;
            this.cmdFindCustPrice.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            this.cmdFindCustPrice.Parameters.Add("@Cust_No", OdbcType.NVarChar, 13) ;

            // Checks whether a given product already appears on a given transaction; this returns
            // a row per matching line.
            this.cmdFindPdtSalesLine.CommandText = "SELECT * FROM Smast WHERE Smast_Pdt = ? AND Smast_TranNo = ? ;" ;
            this.cmdFindPdtSalesLine.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            this.cmdFindPdtSalesLine.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15) ;

            // Returns the customer only if it is neither deleted nor dormant. Any other customer
            // number, including one for a dormant customer, gives an empty result.
            this.cmdFindCustName.CommandText = "SELECT * FROM Cust WHERE Cust_Deleted = " + FrmMain.pszFalse + " AND Cust_isDormant = " + FrmMain.pszFalse + " AND Cust_No = ? ;" ;
            this.cmdFindCustName.Parameters.Add("@Cust_No", OdbcType.NVarChar, 13) ;

            // Totals the stock quantity across all warehouse rows for the product. SUM over no
            // rows yields NULL, so a product without stock rows returns DBNull rather than zero.
            this.cmdFindPdtStock.CommandText = "SELECT Sum(Stock_Qty) FROM Stock WHERE Pdt_No = ? ;" ;
            this.cmdFindPdtStock.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;

            // Reads the product-level average cost, which is separate from the per-warehouse
            // Stock_AvgCost written by cmdInsertStock.
            this.cmdFindPdtCost.CommandText = "SELECT Pdt_AvgCost FROM Pdt WHERE Pdt_No = ? ;" ;
            this.cmdFindPdtCost.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            #endregion

            #region Sales Line
            // There are 36 columns and 36 markers, written as three rows of ten followed by one
            // row of six. Each column here must keep the same position as its Add call below.
            this.cmdInsertSalesLine.CommandText = "INSERT INTO Smast (Smast_Code, Smast_Qty, Smast_FocQty, Smast_PdtRemark, Smast_Price, Smast_DiscAmt, Smast_Pdt, Smast_FocPdt, Smast_TranType, Wh_Id, " +
                "Smast_DATE, Smast_TranNo, Smast_Model, Smast_isPost, Smast_AmtExc, Smast_AmtVat, Smast_CurRate, Smast_DiscRate, Smast_TotalAmt, Smast_UnitCost, " +
                "Smast_TradingType, Smast_CostAmt, Smast_StdCost, Smast_RefNo, Proj_Id, Smast_IndCostItem, Smast_DNResidue, Smast_DNFoc, Smast_AppvStatus, Smast_Unit, " +
                "Smast_Division, Smast_CreatedBy, Employee_Id, Smast_EditedBy, Smast_DateTimeCreated, Smast_DateTimeEdited) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?)" ;
            // Several slot names differ from their columns: @Smas_TranCode fills Smast_Code and
            // @Tran_Date fills Smast_DATE. Only the position of each Add decides where a value
            // goes.
            this.cmdInsertSalesLine.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdInsertSalesLine.Parameters.Add("@Qty", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@FocQty", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@PdtRemark", OdbcType.NVarChar, 200);
            this.cmdInsertSalesLine.Parameters.Add("@Price", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@DiscAmt", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40);
            this.cmdInsertSalesLine.Parameters.Add("@FocPdt", OdbcType.Bit);
            this.cmdInsertSalesLine.Parameters.Add("@TranType", OdbcType.NVarChar, 2);
            this.cmdInsertSalesLine.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@Tran_Date", OdbcType.DateTime, 0);
            this.cmdInsertSalesLine.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@Model", OdbcType.NVarChar, 30);
            this.cmdInsertSalesLine.Parameters.Add("@isPost", OdbcType.Bit);
            this.cmdInsertSalesLine.Parameters.Add("@AmtExc", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@AmtVat", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@CurRate", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@DiscRate", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@TotalAmt", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@UnitCost", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@Trading_Type", OdbcType.NVarChar, 1);
            this.cmdInsertSalesLine.Parameters.Add("@CostAmt", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@StdCost", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@Smas_RefNo", OdbcType.NVarChar, 20);
            this.cmdInsertSalesLine.Parameters.Add("@Proj_Id", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@IndCostItem", OdbcType.Bit);
            this.cmdInsertSalesLine.Parameters.Add("@DNResidue", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@DNFoc", OdbcType.Double);
            this.cmdInsertSalesLine.Parameters.Add("@AppvStatus", OdbcType.NVarChar, 2);
            this.cmdInsertSalesLine.Parameters.Add("@Unit", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@Division", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@CreatedBy", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@Employee_Id", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@EditedBy", OdbcType.NVarChar, 15);
            this.cmdInsertSalesLine.Parameters.Add("@DateTimeCreated", OdbcType.DateTime, 0);
            this.cmdInsertSalesLine.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);

            // The 36 SET columns are in the same order as the insert's columns, and their
            // parameter list repeats the insert's list, so both commands can be filled by the same
            // slot indices 0 to 35. Slot 36 is the WHERE key.
            this.cmdUpdateSalesLine.CommandText = "UPDATE Smast SET Smast_Code = ?, Smast_Qty = ?, Smast_FocQty = ?, Smast_PdtRemark = ?, Smast_Price = ?, Smast_DiscAmt = ?, Smast_Pdt = ?, Smast_FocPdt = ?, Smast_TranType = ?, Wh_Id = ?, " +
                "Smast_DATE = ?, Smast_TranNo = ?, Smast_Model = ?, Smast_isPost = ?, Smast_AmtExc = ?, Smast_AmtVat = ?, Smast_CurRate = ?, Smast_DiscRate = ?, Smast_TotalAmt = ?, Smast_UnitCost = ?, " +
                "Smast_TradingType = ?, Smast_CostAmt = ?, Smast_StdCost = ?, Smast_RefNo = ?, Proj_Id = ?, Smast_IndCostItem = ?, Smast_DNResidue = ?, Smast_DNFoc = ?, Smast_AppvStatus = ?, Smast_Unit = ?, " +
                "Smast_Division = ?, Smast_CreatedBy = ?, Employee_Id = ?, Smast_EditedBy = ?, Smast_DateTimeCreated = ?, Smast_DateTimeEdited = ? " +
                "WHERE Smast_Id = ?" ;
            this.cmdUpdateSalesLine.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdUpdateSalesLine.Parameters.Add("@Qty", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@FocQty", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@PdtRemark", OdbcType.NVarChar, 200);
            this.cmdUpdateSalesLine.Parameters.Add("@Price", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@DiscAmt", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40);
            this.cmdUpdateSalesLine.Parameters.Add("@FocPdt", OdbcType.Bit);
            this.cmdUpdateSalesLine.Parameters.Add("@TranType", OdbcType.NVarChar, 2);
            this.cmdUpdateSalesLine.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@Tran_Date", OdbcType.DateTime, 0);
            this.cmdUpdateSalesLine.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@Model", OdbcType.NVarChar, 30);
            this.cmdUpdateSalesLine.Parameters.Add("@isPost", OdbcType.Bit);
            this.cmdUpdateSalesLine.Parameters.Add("@AmtExc", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@AmtVat", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@CurRate", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@DiscRate", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@TotalAmt", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@UnitCost", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@Trading_Type", OdbcType.NVarChar, 1);
            this.cmdUpdateSalesLine.Parameters.Add("@CostAmt", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@StdCost", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@Smas_RefNo", OdbcType.NVarChar, 20);
            this.cmdUpdateSalesLine.Parameters.Add("@Proj_Id", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@IndCostItem", OdbcType.Bit);
            this.cmdUpdateSalesLine.Parameters.Add("@DNResidue", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@DNFoc", OdbcType.Double);
            this.cmdUpdateSalesLine.Parameters.Add("@AppvStatus", OdbcType.NVarChar, 2);
            this.cmdUpdateSalesLine.Parameters.Add("@Unit", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@Division", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@CreatedBy", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@Employee_Id", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@EditedBy", OdbcType.NVarChar, 15);
            this.cmdUpdateSalesLine.Parameters.Add("@DateTimeCreated", OdbcType.DateTime, 0);
            this.cmdUpdateSalesLine.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);
            // Although it is named @Smas_Id, this last slot binds Smast_Id in the WHERE clause, so
            // it takes the line's own id and not the header's.
            this.cmdUpdateSalesLine.Parameters.Add("@Smas_Id", OdbcType.Int);

            // Removes one line by its Smast_Id, whereas cmdDeleteSalesLineByNo removes every line
            // of a transaction at once.
            this.cmdDeleteSalesLine.CommandText = "DELETE FROM Smast WHERE Smast_Id = ? ;";
            this.cmdDeleteSalesLine.Parameters.Add("@Smas_Id", OdbcType.Int);
            #endregion

            #region Sales Master
            // There are 56 columns and 56 markers, in seven rows of eight. The parameter list
            // below follows this column order one for one.
            this.cmdSales.CommandText = "INSERT INTO Smas (Smas_TranCode, Smas_Joint, Smas_Cust, Employee_Id, Smas_AmtGross, Smas_AmtDisc, Smas_RepType, Smas_DueDate, " +
                "Smas_Terms, Smas_isVat, Smas_AmtExc, Smas_AmtVat, Smas_isPost, Smas_AmtTot, Smas_DeliverTo, Smas_CurCode, " +
                "Smas_ActCode, Smas_Date, Smas_AmtPayment, Smas_Remark, Smas_TranNo, Smas_DiscAmt, Smas_TotalAmt, Smas_CurRate, " +
                "Trading_Type, Substituted_Id, Pay_Card_Name, Pay_Card_Holder, Pay_Card_BNo, Pay_Card_ChargeRate, Pay_Remarks, Smas_BillTranCode, " +
                "Pay_Credit, Sales_No, PO_No, LC_No, Pay_Card_ChargeAmt, Smas_TotDiscRate1, CUSTAc_Code, Inv_TranType, " +
                "Smas_CostAmt, Pay_isCard, Smas_NoPriVatSales, Smas_RepRemark, Inv_Due_Date, Smas_Status, Smas_BillTranNo, Job_No, " +
                "Tax_Invno, Smas_Contact, Ship_Due_Date, Prt_Po_Due_Date, Pay_Due_Date, Smas_Ref1, Smas_Ref2, DateTimeEdited" +
                ") VALUES (?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?) " ;
			this.cmdSales.Parameters.Add("@Smas_TranCode",OdbcType.NVarChar, 10);
			this.cmdSales.Parameters.Add("@Smas_Joint",OdbcType.Bit);
			this.cmdSales.Parameters.Add("@Cust_No",OdbcType.NVarChar, 13);
			this.cmdSales.Parameters.Add("@Employee_Id",OdbcType.NVarChar, 15);
			// Positional binding sends @Price to Smas_AmtGross and @DiscAmt to Smas_AmtDisc, while
			// @Smas_DiscAmt further down fills the separate Smas_DiscAmt column.
			this.cmdSales.Parameters.Add("@Price",OdbcType.Double);
			this.cmdSales.Parameters.Add("@DiscAmt",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Smas_RepType",OdbcType.Int);
			this.cmdSales.Parameters.Add("@Smas_DueDate",OdbcType.DateTime,0);
			this.cmdSales.Parameters.Add("@Smas_Terms",OdbcType.Int);
			this.cmdSales.Parameters.Add("@Smas_isVat",OdbcType.Bit);
			this.cmdSales.Parameters.Add("@Smas_AmtExc",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Smas_AmtVat",OdbcType.Double);
			this.cmdSales.Parameters.Add("@isPost",OdbcType.Bit);
			this.cmdSales.Parameters.Add("@Smas_AmtTot",OdbcType.Double);
			// Slot 14, counting from zero, is Smas_DeliverTo in the insert only. The update places
			// Smas_TranNo at that index, so the two commands' indices diverge from this point on.
			this.cmdSales.Parameters.Add("@Smas_DeliverTo",OdbcType.NVarChar, 15);
			this.cmdSales.Parameters.Add("@Smas_CurCode",OdbcType.NVarChar, 15);
			this.cmdSales.Parameters.Add("@Smas_ActCode",OdbcType.NVarChar,15);
			this.cmdSales.Parameters.Add("@Smas_Date",OdbcType.DateTime,0);
			this.cmdSales.Parameters.Add("@Smas_AmtPayment",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Smas_Remark",OdbcType.NVarChar,5000);
			this.cmdSales.Parameters.Add("@Smas_TranNo",OdbcType.NVarChar, 15);
			this.cmdSales.Parameters.Add("@Smas_DiscAmt",OdbcType.Double);
			this.cmdSales.Parameters.Add("@TotalAmt",OdbcType.Double);
			this.cmdSales.Parameters.Add("@CurRate",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Trading_Type",OdbcType.NVarChar,1);
			this.cmdSales.Parameters.Add("@Substituted_Id",OdbcType.NVarChar,15);
			this.cmdSales.Parameters.Add("@Pay_Card_Name",OdbcType.NVarChar,100);
			this.cmdSales.Parameters.Add("@Pay_Card_Holder",OdbcType.NVarChar,100);
			this.cmdSales.Parameters.Add("@Pay_Card_BNo",OdbcType.NVarChar,50);
			this.cmdSales.Parameters.Add("@Pay_Card_ChargeRate",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Pay_Remarks",OdbcType.NVarChar,100);
			this.cmdSales.Parameters.Add("@Smas_BillTranCode",OdbcType.NVarChar,15);
			this.cmdSales.Parameters.Add("@Pay_Credit",OdbcType.Double);
            this.cmdSales.Parameters.Add("@Sales_No",OdbcType.NVarChar,50);
            this.cmdSales.Parameters.Add("@PO_No",OdbcType.NVarChar,50);
			this.cmdSales.Parameters.Add("@LC_No",OdbcType.NVarChar,50);
			this.cmdSales.Parameters.Add("@Pay_Card_ChargeAmt",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Smas_TotDiscRate1",OdbcType.Double);
			this.cmdSales.Parameters.Add("@CUSTAc_Code",OdbcType.NVarChar,15);
			this.cmdSales.Parameters.Add("@Inv_TranType",OdbcType.NVarChar,10);
			this.cmdSales.Parameters.Add("@CostAmt",OdbcType.Double);
			this.cmdSales.Parameters.Add("@Pay_isCard",OdbcType.Bit);
			this.cmdSales.Parameters.Add("@Smas_NoPriVatSales",OdbcType.NVarChar,25);
			this.cmdSales.Parameters.Add("@Smas_RepRemark",OdbcType.NVarChar,30);
			this.cmdSales.Parameters.Add("@Inv_Due_Date",OdbcType.DateTime,0);
			this.cmdSales.Parameters.Add("@Smas_Status",OdbcType.NVarChar, 15);
			this.cmdSales.Parameters.Add("@Smas_BillTranNo",OdbcType.NVarChar,15);
            this.cmdSales.Parameters.Add("@Job_No", OdbcType.NVarChar,50);
			this.cmdSales.Parameters.Add("@Tax_Invno",OdbcType.NVarChar,50);
			this.cmdSales.Parameters.Add("@Smas_Contact",OdbcType.NVarChar,50);
			this.cmdSales.Parameters.Add("@Ship_Due_Date",OdbcType.DateTime,0);
			this.cmdSales.Parameters.Add("@Prt_Po_Due_Date",OdbcType.DateTime,0);
			this.cmdSales.Parameters.Add("@Pay_Due_Date",OdbcType.DateTime,0);
			this.cmdSales.Parameters.Add("@Smas_Ref1",OdbcType.NVarChar,15);
			this.cmdSales.Parameters.Add("@Smas_Ref2",OdbcType.NVarChar,15);
			this.cmdSales.Parameters.Add("@DateTimeEdited",OdbcType.DateTime);

            // The first 14 slots match cmdSales, but the order then changes. Smas_TranNo sits at
            // index 14, Pay_Credit comes right after Smas_BillTranCode, and the update sets no
            // DeliverTo, Ref1 or Ref2. There are 53 SET columns plus the WHERE key, so code that
            // fills this command cannot reuse cmdSales indices past 13.
            this.cmdUpdateSales.CommandText = "UPDATE Smas SET Smas_TranCode = ?, Smas_Joint = ?, Smas_Cust = ?, Employee_Id = ?, Smas_AmtGross = ?, Smas_AmtDisc = ?, Smas_RepType = ?, Smas_DueDate = ?, " +
                "Smas_Terms = ?, Smas_isVat = ?, Smas_AmtExc = ?, Smas_AmtVat = ?, Smas_isPost = ?, Smas_AmtTot = ?, Smas_TranNo = ?, Smas_CurCode = ?, " +
                "Smas_ActCode = ?, Smas_Date = ?, Smas_AmtPayment = ?, Smas_Remark = ?, Smas_DiscAmt = ?, Smas_TotalAmt = ?, Smas_CurRate = ?, Trading_Type = ?, " +
                "Substituted_Id = ?, Smas_BillTranCode = ?, Pay_Credit = ?, Pay_Card_Name = ?, Pay_Card_Holder = ?, Pay_Card_BNo = ?, Pay_Card_ChargeRate = ?, Pay_Remarks = ?, " +
                "Sales_No = ?, PO_No = ?, LC_No = ?, Pay_Card_ChargeAmt = ?, Smas_TotDiscRate1 = ?, CUSTAc_Code = ?, Inv_TranType = ?, Smas_CostAmt = ?, " +
                "Pay_isCard = ?, Smas_NoPriVatSales = ?, Smas_RepRemark = ?, Inv_Due_Date = ?, Smas_Status = ?, Smas_BillTranNo = ?, Job_No = ?, Tax_Invno = ?, " +
                "Smas_Contact = ?, Ship_Due_Date = ?, Prt_Po_Due_Date = ?, Pay_Due_Date = ?, DateTimeEdited = ? " +
                "WHERE Smas_Id = ? ";
            this.cmdUpdateSales.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdUpdateSales.Parameters.Add("@Smas_Joint", OdbcType.Bit);
            this.cmdUpdateSales.Parameters.Add("@Cust_No", OdbcType.NVarChar, 13);
            this.cmdUpdateSales.Parameters.Add("@Employee_Id", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Price", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@DiscAmt", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Smas_RepType", OdbcType.Int);
            this.cmdUpdateSales.Parameters.Add("@Smas_DueDate", OdbcType.DateTime, 0);
            this.cmdUpdateSales.Parameters.Add("@Smas_Terms", OdbcType.Int);
            this.cmdUpdateSales.Parameters.Add("@Smas_isVat", OdbcType.Bit);
            this.cmdUpdateSales.Parameters.Add("@Smas_AmtExc", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Smas_AmtVat", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@isPost", OdbcType.Bit);
            this.cmdUpdateSales.Parameters.Add("@Smas_AmtTot", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Smas_CurCode", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Smas_ActCode", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Smas_Date", OdbcType.DateTime, 0);
            this.cmdUpdateSales.Parameters.Add("@Smas_AmtPayment", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Smas_Remark", OdbcType.NVarChar, 5000);
            this.cmdUpdateSales.Parameters.Add("@Smas_DiscAmt", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@TotalAmt", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@CurRate", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Trading_Type", OdbcType.NVarChar, 1);
            this.cmdUpdateSales.Parameters.Add("@Substituted_Id", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Smas_BillTranCode", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Pay_Credit", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Pay_Card_Name", OdbcType.NVarChar, 100);
            this.cmdUpdateSales.Parameters.Add("@Pay_Card_Holder", OdbcType.NVarChar, 100);
            this.cmdUpdateSales.Parameters.Add("@Pay_Card_BNo", OdbcType.NVarChar, 50);
            this.cmdUpdateSales.Parameters.Add("@Pay_Card_ChargeRate", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Pay_Remarks", OdbcType.NVarChar, 100);
            this.cmdUpdateSales.Parameters.Add("@Sales_No", OdbcType.NVarChar, 50);
            this.cmdUpdateSales.Parameters.Add("@PO_No", OdbcType.NVarChar, 50);
			this.cmdUpdateSales.Parameters.Add("@LC_No",OdbcType.NVarChar,50);
            this.cmdUpdateSales.Parameters.Add("@Pay_Card_ChargeAmt", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Smas_TotDiscRate1", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@CUSTAc_Code", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Inv_TranType", OdbcType.NVarChar, 10);
            this.cmdUpdateSales.Parameters.Add("@CostAmt", OdbcType.Double);
            this.cmdUpdateSales.Parameters.Add("@Pay_isCard", OdbcType.Bit);
            this.cmdUpdateSales.Parameters.Add("@Smas_NoPriVatSales", OdbcType.NVarChar, 25);
            this.cmdUpdateSales.Parameters.Add("@Smas_RepRemark", OdbcType.NVarChar, 30);
			this.cmdUpdateSales.Parameters.Add("@Inv_Due_Date",OdbcType.DateTime, 0);
            this.cmdUpdateSales.Parameters.Add("@Smas_Status", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Smas_BillTranNo", OdbcType.NVarChar, 15);
            this.cmdUpdateSales.Parameters.Add("@Job_No", OdbcType.NVarChar, 50);
            this.cmdUpdateSales.Parameters.Add("@Tax_Invno", OdbcType.NVarChar, 50);
            this.cmdUpdateSales.Parameters.Add("@Smas_Contact", OdbcType.NVarChar, 50);
			this.cmdUpdateSales.Parameters.Add("@Ship_Due_Date",OdbcType.DateTime, 0);
			this.cmdUpdateSales.Parameters.Add("@Prt_Po_Due_Date",OdbcType.DateTime, 0);
			this.cmdUpdateSales.Parameters.Add("@Pay_Due_Date",OdbcType.DateTime, 0);
            this.cmdUpdateSales.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);
            // This slot is the header key used in the WHERE clause and must be added last, after
            // DateTimeEdited.
            this.cmdUpdateSales.Parameters.Add("@Smas_Id", OdbcType.Int);

            // Looks up a header by its text transaction number. Because the slot size is 15,
            // longer numbers cannot be matched.
            this.cmdFindSales.CommandText = "SELECT * FROM Smas WHERE Smas_TranNo = ? ;" ;
            this.cmdFindSales.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15) ;

            // Rewrites only the return-related fields and the post flag on one header, leaving
            // amounts and lines untouched.
            this.cmdUpdateSalesReturn.CommandText = "UPDATE Smas SET Smas_TranCode = ?, Smas_RetTranNo = ?, Smas_RetDate = ?, Smas_isReturn = ?, Smas_isPost = ?, DateTimeEdited = ? WHERE Smas_Id = ?" ;
            this.cmdUpdateSalesReturn.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10) ;
            this.cmdUpdateSalesReturn.Parameters.Add("@Smas_RetTranNo", OdbcType.NVarChar, 15) ;
            this.cmdUpdateSalesReturn.Parameters.Add("@Smas_RetDate", OdbcType.DateTime, 0) ;
            this.cmdUpdateSalesReturn.Parameters.Add("@Smas_isReturn", OdbcType.Bit) ;
            this.cmdUpdateSalesReturn.Parameters.Add("@isPost", OdbcType.Bit) ;
            this.cmdUpdateSalesReturn.Parameters.Add("@DateTimeEdited", OdbcType.DateTime) ;
            this.cmdUpdateSalesReturn.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // Finds headers whose Smas_RetId equals the supplied id, which is the reverse link
            // from a header to its returns.
            this.cmdFindSalesReturn.CommandText = "SELECT * FROM Smas WHERE Smas_RetId = ? ;" ;
            this.cmdFindSalesReturn.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // Deletes every line whose Smast_TranNo matches in a single statement, so all of a
            // transaction's lines can be cleared before new ones are written.
            this.cmdDeleteSalesLineByNo.CommandText = "DELETE FROM Smast WHERE Smast_TranNo = ?" ;
            this.cmdDeleteSalesLineByNo.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15) ;

            // Only the twelve slots are declared here, so any SQL text set on this command must
            // place its markers in this order, with the header key last.
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_AmtReturn", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_AmtReturnVat", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_AmtRefund", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_AmtRefundVat", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@AvgCost", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@StockQty", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_AmtReceived", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_ReceiveDate", OdbcType.DateTime, 0) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_AmtBalance", OdbcType.Double) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@DateTimeEdited", OdbcType.DateTime) ;
            this.cmdUpdateSalesAmount.Parameters.Add("@Smas_Id", OdbcType.Int) ;
            #endregion

            #region Stock
            // Reads the stock row for one product in one warehouse. An empty result means no row
            // exists yet for that pair, which is the case cmdInsertStock creates.
            this.cmdFindStock.CommandText = "SELECT * FROM Stock WHERE Pdt_No = ? AND Wh_Id = ? ;" ;
            this.cmdFindStock.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            this.cmdFindStock.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15) ;

            // Creates a stock row with only product, warehouse, average cost and quantity set;
            // Stock_QtyIn, Stock_QtyOut and Stock_QtyBal are not written.
            this.cmdInsertStock.CommandText = "INSERT INTO Stock (Pdt_No, Wh_Id, Stock_AvgCost, Stock_Qty) VALUES (?, ?, ?, ?)" ;
            this.cmdInsertStock.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            this.cmdInsertStock.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15) ;
            this.cmdInsertStock.Parameters.Add("@AvgCost", OdbcType.Double) ;
            this.cmdInsertStock.Parameters.Add("@StockQty", OdbcType.Double) ;

            // Overwrites the quantity columns of one stock row but not Stock_AvgCost. The last
            // slot, named @Smas_Id, binds Stock_Id.
            this.cmdUpdateStock.CommandText = "UPDATE Stock SET Pdt_No = ?, Wh_Id = ?, Stock_Qty = ?, Stock_QtyIn = ?, Stock_QtyOut = ?, Stock_QtyBal = ? WHERE Stock_Id = ?" ;
            this.cmdUpdateStock.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40) ;
            this.cmdUpdateStock.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15) ;
            this.cmdUpdateStock.Parameters.Add("@StockQty", OdbcType.Double) ;
            this.cmdUpdateStock.Parameters.Add("@QtyIn", OdbcType.Double) ;
            this.cmdUpdateStock.Parameters.Add("@QtyOut", OdbcType.Double) ;
            this.cmdUpdateStock.Parameters.Add("@QtyBalance", OdbcType.Double) ;
            this.cmdUpdateStock.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // Only the six slots are declared here; any SQL text set on this command must expect
            // the transaction code, account, debit, credit and edit time first, followed by the
            // key.
            this.cmdUpdateLedger.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10) ;
            this.cmdUpdateLedger.Parameters.Add("@Ac_Code", OdbcType.NVarChar, 15) ;
            this.cmdUpdateLedger.Parameters.Add("@Debit", OdbcType.Double) ;
            this.cmdUpdateLedger.Parameters.Add("@Credit", OdbcType.Double) ;
            this.cmdUpdateLedger.Parameters.Add("@DateTimeEdited", OdbcType.DateTime) ;
            this.cmdUpdateLedger.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // Writes one stock-in movement with 32 columns and 32 markers (three rows of ten plus
            // two); the Add calls below follow this order.
            this.cmdInsertStockIn.CommandText = "INSERT INTO StockIn (Move_TranCode, Move_Qty, Move_FocQty, Move_PdtRemark, Move_Price, Move_DiscAmt, Move_Unit, Pdt_No, Move_FocPdt, Wh_Id, " +
                "Move_Date, Move_TranNo, Move_isPost, Move_AmtExc, Move_AmtVat, Move_CurRate, Move_TradingType, Move_CostAmt, Move_StdCost, Move_Batchnumber, " +
                "Proj_Id, Move_IndCostItem, Move_DNResidue, Move_AppvStatus, Employee_Id, Move_isReturn, Move_TranType, CreatedBy, EditedBy, DateTimeCreated, " +
                "Move_Ref, DateTimeEdited) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?)" ;
            this.cmdInsertStockIn.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdInsertStockIn.Parameters.Add("@Qty", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@FocQty", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@PdtRemark", OdbcType.NVarChar, 200);
            this.cmdInsertStockIn.Parameters.Add("@Price", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@DiscAmt", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@Unit", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40);
            this.cmdInsertStockIn.Parameters.Add("@FocPdt", OdbcType.Bit);
            this.cmdInsertStockIn.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@Move_Date", OdbcType.DateTime, 0);
            this.cmdInsertStockIn.Parameters.Add("@Move_TranNo", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@isPost", OdbcType.Bit);
            this.cmdInsertStockIn.Parameters.Add("@AmtExc", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@AmtVat", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@Move_CurRate", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@Move_TradingType", OdbcType.NVarChar, 1);
            this.cmdInsertStockIn.Parameters.Add("@CostAmt", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@StdCost", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@Batchnumber", OdbcType.NVarChar, 25);
            this.cmdInsertStockIn.Parameters.Add("@Proj_Id", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@IndCostItem", OdbcType.Bit);
            this.cmdInsertStockIn.Parameters.Add("@DNResidue", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@AppvStatus", OdbcType.NVarChar, 2);
            this.cmdInsertStockIn.Parameters.Add("@Employee_Id", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@Smas_isReturn", OdbcType.Double);
            this.cmdInsertStockIn.Parameters.Add("@TranType", OdbcType.NVarChar, 2);
            this.cmdInsertStockIn.Parameters.Add("@CreatedBy", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@EditedBy", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@DateTimeCreated", OdbcType.DateTime, 0);
            this.cmdInsertStockIn.Parameters.Add("@Move_Ref", OdbcType.NVarChar, 15);
            this.cmdInsertStockIn.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);
            #endregion

            #region Journal
            // Sixteen columns and sixteen markers. The slot named @Qty is the eighth, so it fills
            // Jnl_Amt.
            this.cmdInsertJournal.CommandText = "INSERT INTO Jnl (Jnl_TranCode, Jnl_Ac, Jnl_CounterAc, Cust_No, Jnl_Date, Jnl_Desc, Jnl_Memo, Jnl_Amt, " +
                "Jnl_CurCode, Jnl_DeptCode, Jnl_TranType, Jnl_isPost, Acc_Code, Jnl_Side, Jnl_Type, DateTimeEdited) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
            this.cmdInsertJournal.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdInsertJournal.Parameters.Add("@Jnl_Ac", OdbcType.NVarChar, 15);
            this.cmdInsertJournal.Parameters.Add("@Jnl_CounterAc", OdbcType.NVarChar, 15);
            this.cmdInsertJournal.Parameters.Add("@Cust_No", OdbcType.NVarChar, 13);
            this.cmdInsertJournal.Parameters.Add("@Jnl_Date", OdbcType.DateTime, 0);
            this.cmdInsertJournal.Parameters.Add("@Jnl_Desc", OdbcType.NVarChar, 100);
            // This slot is declared without a size, unlike the other text slots.
            this.cmdInsertJournal.Parameters.Add("@Jnl_Memo", OdbcType.NVarChar);
            this.cmdInsertJournal.Parameters.Add("@Qty", OdbcType.Double);
            this.cmdInsertJournal.Parameters.Add("@Jnl_CurCode", OdbcType.NVarChar, 15);
            this.cmdInsertJournal.Parameters.Add("@Jnl_DeptCode", OdbcType.NVarChar, 15);
            this.cmdInsertJournal.Parameters.Add("@TranType", OdbcType.NVarChar, 2);
            this.cmdInsertJournal.Parameters.Add("@isPost", OdbcType.Bit);
            // The missing @ prefix has no effect, because ODBC binds by position; this is the
            // thirteenth slot and fills Acc_Code.
            this.cmdInsertJournal.Parameters.Add("Acc_Code", OdbcType.NVarChar, 15);
            this.cmdInsertJournal.Parameters.Add("@Jnl_Side", OdbcType.NVarChar, 1);
            this.cmdInsertJournal.Parameters.Add("@Jnl_Type", OdbcType.NVarChar, 2);
            this.cmdInsertJournal.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);

            // There are nine columns and nine markers. The third slot fills JnlLine_Desc, and its
            // size is 50, narrower than the 200 used for line remarks elsewhere.
            this.cmdInsertJournalLine.CommandText = "INSERT INTO JnlLine (JnlLine_TranCode, Acc_Code, JnlLine_Desc, JnlLine_Credit, JnlLine_Qty, JnlLine_TranType, " +
                "JnlLine_Batchnumber, JnlLine_PayCredit, DateTimeEdited) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
            this.cmdInsertJournalLine.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdInsertJournalLine.Parameters.Add("Acc_Code", OdbcType.NVarChar, 15);
            this.cmdInsertJournalLine.Parameters.Add("@PdtRemark", OdbcType.NVarChar, 50);
            this.cmdInsertJournalLine.Parameters.Add("@Credit", OdbcType.Double);
            this.cmdInsertJournalLine.Parameters.Add("@Qty", OdbcType.Double);
            this.cmdInsertJournalLine.Parameters.Add("@TranType", OdbcType.NVarChar, 2);
            this.cmdInsertJournalLine.Parameters.Add("@Batchnumber", OdbcType.NVarChar, 25);
            this.cmdInsertJournalLine.Parameters.Add("@Pay_Credit", OdbcType.Double);
            this.cmdInsertJournalLine.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);
            #endregion

            #region Stock Out
            // Writes one stock-out movement with 29 columns. Compared with StockIn, it has
            // Move_RefNo but no Move_CurRate, Move_Batchnumber, Move_isReturn or Move_Ref, so slot
            // positions differ between the two commands after Move_AmtVat.
            this.cmdInsertStockOut.CommandText = "INSERT INTO StockOut (Move_TranCode, Move_Qty, Move_FocQty, Move_PdtRemark, Move_Price, Move_DiscAmt, Move_Unit, Pdt_No, Move_FocPdt, Wh_Id, " +
                "Move_Date, Move_TranNo, Move_isPost, Move_AmtExc, Move_AmtVat, Move_TradingType, Move_CostAmt, Move_StdCost, Move_RefNo, Proj_Id, " +
                "Move_IndCostItem, Move_DNResidue, Move_AppvStatus, Employee_Id, Move_TranType, CreatedBy, EditedBy, DateTimeCreated, DateTimeEdited) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
            this.cmdInsertStockOut.Parameters.Add("@Smas_TranCode", OdbcType.NVarChar, 10);
            this.cmdInsertStockOut.Parameters.Add("@Qty", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@FocQty", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@PdtRemark", OdbcType.NVarChar, 200);
            this.cmdInsertStockOut.Parameters.Add("@Price", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@DiscAmt", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@Unit", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@Pdt_No", OdbcType.NVarChar, 40);
            this.cmdInsertStockOut.Parameters.Add("@FocPdt", OdbcType.Bit);
            this.cmdInsertStockOut.Parameters.Add("@Wh_Id", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@Tran_Date", OdbcType.DateTime, 0);
            this.cmdInsertStockOut.Parameters.Add("@Smas_TranNo", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@isPost", OdbcType.Bit);
            this.cmdInsertStockOut.Parameters.Add("@AmtExc", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@AmtVat", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@Trading_Type", OdbcType.NVarChar, 1);
            this.cmdInsertStockOut.Parameters.Add("@CostAmt", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@StdCost", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@Smas_RefNo", OdbcType.NVarChar, 25);
            this.cmdInsertStockOut.Parameters.Add("@Proj_Id", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@IndCostItem", OdbcType.Bit);
            this.cmdInsertStockOut.Parameters.Add("@DNResidue", OdbcType.Double);
            this.cmdInsertStockOut.Parameters.Add("@AppvStatus", OdbcType.NVarChar, 2);
            this.cmdInsertStockOut.Parameters.Add("@Employee_Id", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@TranType", OdbcType.NVarChar, 2);
            this.cmdInsertStockOut.Parameters.Add("@CreatedBy", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@EditedBy", OdbcType.NVarChar, 15);
            this.cmdInsertStockOut.Parameters.Add("@DateTimeCreated", OdbcType.DateTime, 0);
            this.cmdInsertStockOut.Parameters.Add("@DateTimeEdited", OdbcType.DateTime);
            #endregion

            #region Daily Trial Sql
            // Joins headers to lines by transaction code, so each header appears once per
            // non-deleted line. BETWEEN includes both the from date and the to date.
            this.cmdSearchSalesHistory.CommandText = "SELECT Smas.Smas_Date, Smas.Smas_TranNo, Smas.Smas_AmtTot, Cust.Cust_Name FROM Smas, Smast, Cust WHERE Smas.Smas_Cust = Cust.Cust_No AND Smas.Smas_Deleted = " +
                FrmMain.pszFalse + " AND Smas.Smas_TranCode = Smast.Smast_Code AND Smast.Smast_Deleted = " + FrmMain.pszFalse + " AND Cust.Cust_Deleted = " + FrmMain.pszFalse +
                " AND Smas.Smas_Date Between ? AND ? ORDER BY Smas.Smas_Date Desc" ;
            this.cmdSearchSalesHistory.Parameters.Add("@PDateFrom", OdbcType.DateTime, 0);
            this.cmdSearchSalesHistory.Parameters.Add("@PDateTo", OdbcType.DateTime, 0);

            // Returns one row per line with its product, ordered by product and then date, so the
            // rows for one product arrive together for subtotalling.
            this.cmdSearchSalesHistory2.CommandText = "SELECT Pdt.Pdt_No, Pdt.Pdt_Remark2, Smast.Smast_Qty, Smast.Smast_TotalAmt FROM Smas, Smast, Pdt WHERE Smast.Smast_Pdt = Pdt.Pdt_No AND Smas.Smas_Deleted = " +
                FrmMain.pszFalse + " AND Smas.Smas_TranCode = Smast.Smast_Code AND Smast.Smast_Deleted = " + FrmMain.pszFalse + " AND Pdt.Pdt_Deleted = " + FrmMain.pszFalse +
                " AND Smas.Smas_Date Between ? AND ? ORDER BY Pdt.Pdt_No, Smas.Smas_Date" ;
            this.cmdSearchSalesHistory2.Parameters.Add("@PDateFrom", OdbcType.DateTime, 0);
            this.cmdSearchSalesHistory2.Parameters.Add("@PDateTo", OdbcType.DateTime, 0);

            // The list query is chosen by two tests. iSalesType 1 adds the Smas_RepType = 1
            // filter. A user is limited to their own department only when pbDepartmentNo is true
            // and pbIsSupervisor is false; otherwise the rows are limited to the employees in
            // pszSalesAuthority.
            if (this.iSalesType == 1) 
            {
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) 
                {
                    // pszSalesAuthority is pasted inside IN (...), so it must already be a
                    // comma-separated list of SQL literals with at least one value; an empty list
                    // leaves IN (), which is not valid SQL.
                    this.cmdSearchSalesList.CommandText = "SELECT * FROM Smas WHERE Smas_RepType = 1 AND Employee_Id IN (" + FrmMain.pszSalesAuthority + ") AND Smas_Date Between ? AND ? ORDER BY Smas_Date" ;
                }
                else 
                {
                    // pszDepartmentNo is wrapped in single quotes here, so it must not itself
                    // contain quotes.
                    this.cmdSearchSalesList.CommandText = "SELECT * FROM Smas WHERE Smas_RepType = 1 AND Smas_Division = '" + FrmMain.pszDepartmentNo + "' AND Smas_Date Between ? AND ? ORDER BY Smas_Date" ;
                }
            }
            else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) 
            {
                // This variant alone orders by transaction number within each date; the other
                // three variants order by date only.
                this.cmdSearchSalesList.CommandText = "SELECT * FROM Smas WHERE Employee_Id IN (" + FrmMain.pszSalesAuthority + ") AND Smas_Date Between ? AND ? ORDER BY Smas_Date, Smas_TranNo" ;
            }
            else 
            {
                this.cmdSearchSalesList.CommandText = "SELECT * FROM Smas WHERE Smas_Division = '" + FrmMain.pszDepartmentNo + "' AND Smas_Date Between ? AND ? ORDER BY Smas_Date" ;
            }
            // All four variants share these two date slots, from date first and then to date, with
            // both ends inclusive.
            this.cmdSearchSalesList.Parameters.Add("@PDateFrom", OdbcType.DateTime, 0);
            this.cmdSearchSalesList.Parameters.Add("@PDateTo", OdbcType.DateTime, 0);
            #endregion

            // Changes only the exchange rate on one header, identified by Smas_Id in the second
            // slot.
            this.cmdUpdateCurRate.CommandText = "UPDATE Smas SET Smas_CurRate = ? WHERE Smas_Id = ?" ;
            this.cmdUpdateCurRate.Parameters.Add("@CurRate", OdbcType.Double) ;
            this.cmdUpdateCurRate.Parameters.Add("@Smas_Id", OdbcType.Int) ;

            // The same rule as the list query decides which employees are offered: the full
            // authority list, or only the current user's psEmployee_id when the user is bound to a
            // department and is not a supervisor.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) 
            {
                this.cmdFindEmployee.CommandText = "SELECT Employee_Id, Employee_Name FROM Employee WHERE Employee_Deleted = " + FrmMain.pszFalse +
                    " AND Employee_Id IN (" + FrmMain.pszSalesAuthority + ") ORDER BY Employee_Name" ;
            }
            else 
            {
                this.cmdFindEmployee.CommandText = "SELECT Employee_Id, Employee_Name FROM Employee WHERE Employee_Deleted = " + FrmMain.pszFalse +
                    " AND Employee_Id = '" + FrmMain.psEmployee_id + "' ORDER BY Employee_Name" ;
            }

            // Reads the greatest transaction number created since a given moment. The other
            // variant wraps the result in IsNull(..., ''), so that an empty match returns text
            // instead of NULL. Variant 1 returns DBNull when no row matches. Max compares text, so
            // 'S10' ranks below 'S9'.
            if (FrmMain.piDatabase == 1) 
            {
                this.cmdFindDocSeqCode.CommandText = "SELECT Max(Smas_TranNo) FROM Smas WHERE Smas_Deleted = " + FrmMain.pszFalse + " AND DateTimeCreated >= ?" ;
            }
            else 
            {
                this.cmdFindDocSeqCode.CommandText = "SELECT IsNull(Max(Smas_TranNo), '') FROM Smas WHERE Smas_Deleted = " + FrmMain.pszFalse + " AND DateTimeCreated >= ?" ;
            }
            // The creation cutoff is given no value here and must be set before each execution.
            this.cmdFindDocSeqCode.Parameters.Add("@DateTimeCreated", OdbcType.DateTime, 0) ;

            // When the language is "ENG" the English ItemCost_Name column is read; otherwise
            // ItemCost_LocalName is read. Both variants return the id in column 0 and the name in
            // column 1, so readers can index the two columns the same way.
            if (FrmMain.psLanguage == "ENG") 
            {
                this.cmdFindLineCostitem.CommandText = "SELECT ItemCost_Id, ItemCost_Name FROM ItemCost WHERE ItemCost_Deleted = " + FrmMain.pszFalse ;
            }
            else
            {
                this.cmdFindLineCostitem.CommandText = "SELECT ItemCost_Id, ItemCost_LocalName FROM ItemCost WHERE ItemCost_Deleted = " + FrmMain.pszFalse ;
            }
        }
        #endregion
    }
}
