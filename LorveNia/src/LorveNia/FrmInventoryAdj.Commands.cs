/*
 * Prepares the ODBC commands the inventory adjustment form runs and routes the main toolbar's
 * actions for it. InitializeCommands points each of its commands at the shared
 * FrmMain.ConnectionStd connection and hands the header insert to formHelper. It then fills in SQL
 * text and positional parameter lists for the IMAS, WAREHOUSE, IMHIS, SINV, SINVITEM, WH_SINV and
 * WH_SINVITEM tables. It has to run before any of these commands executes, and callers must set
 * parameter values in the order they are added here. OnToolBarAction reads the action stored in
 * FrmMain.pToolBar and then moves through the header records, saves, restores, deletes according
 * to entryMode, prints or exports the grid, or opens a worksheet dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Design;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraPrinting;
    using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Layout;

namespace LorveNia
{
    public partial class FrmInventoryAdj : MDIForm
    {
        /// <summary>
        /// Assigns connections first, then SQL text and parameters. ODBC binds '?' markers by
        /// position, not by parameter name, so names such as Cnm1 or GROUP_CODE are only labels.
        /// What matters is that the Nth parameter added lines up with the Nth '?' in the text.
        /// Adding a column means adding its '?' and its parameter at the same position, or every
        /// later value shifts into the wrong column.
        /// </summary>
        private void InitializeCommands()
        {
            // Each assignment only stores a reference to the one shared connection. Nothing is
            // opened here, so when these commands later execute, the connection is in whatever
            // open state FrmMain left it.
            this.cmdUpdateItem.Connection = FrmMain.ConnectionStd;
            // cmdLookup, like cmdQuery and cmdSelect below, gets only its connection in this
            // method. No SQL or parameters are set for it here.
            this.cmdLookup.Connection = FrmMain.ConnectionStd;
            this.cmdAddWarehouseAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteHistory.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteVoucher.Connection = FrmMain.ConnectionStd;
            this.cmdQuery.Connection = FrmMain.ConnectionStd;
            this.cmdResetItemAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdClearVoucher.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteVoucherItems.Connection = FrmMain.ConnectionStd;
            this.cmdReduceWarehouseAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdReduceWarehouseAdjQtyAll.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteVoucherItem.Connection = FrmMain.ConnectionStd;
            this.cmdResetWarehouseIsAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdResetWarehouseAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdInsertHistory.Connection = FrmMain.ConnectionStd;
            this.cmdInsertVoucher.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateItemSummary.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateWarehouseStock.Connection = FrmMain.ConnectionStd;
            this.cmdInsertVoucherItem.Connection = FrmMain.ConnectionStd;
            this.cmdSetWarehouseAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdSelect.Connection = FrmMain.ConnectionStd;
            this.cmdMoveItemAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdMoveWarehouseAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteVoucherById.Connection = FrmMain.ConnectionStd;
            this.cmdInsertVoucherItemFull.Connection = FrmMain.ConnectionStd;
            this.cmdInsertHeader.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateItemStock.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateVoucherQty.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateTransferItemQty.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateTransferCost.Connection = FrmMain.ConnectionStd;
            this.cmdInsertTransferItem.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateTransferTime.Connection = FrmMain.ConnectionStd;
            this.cmdAddItemAdjQty.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateTransferTotals.Connection = FrmMain.ConnectionStd;
            this.cmdSetWarehouseAdjQtyById.Connection = FrmMain.ConnectionStd;
            this.cmdInsertTransfer.Connection = FrmMain.ConnectionStd;
            this.cmdInsertHistoryCost.Connection = FrmMain.ConnectionStd;
            this.cmdAddItemAdjQtyPur.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteAdjustmentHistory.Connection = FrmMain.ConnectionStd;
            this.cmdInsertHistoryStatus.Connection = FrmMain.ConnectionStd;
            this.cmdReduceItemAdjQty.Connection = FrmMain.ConnectionStd;
            // cmdInsertHeader already has its connection from the line above when it is handed to
            // formHelper under the key "H". This method sets no SQL text or parameters for it.
            this.formHelper.SetInsertCommand("H", this.cmdInsertHeader);
            // Adds to ADJQ0 instead of overwriting it, so two calls that each pass 5 raise ADJQ0
            // by 10. FrmMain.pszFalse is joined into the statement as raw text, not bound as a
            // value, so whatever it holds becomes part of the SQL itself. The three parameters
            // fill, in order, the amount added, the ISADJQ0 value and the ITEMNO, whatever their
            // names suggest.
            this.cmdAddItemAdjQty.CommandText = "UPDATE IMAS SET ADJQ0 = ADJQ0 + ?," + FrmMain.pszFalse + " ISADJQ0 = ? WHERE ITEMNO = ?";
            this.cmdAddItemAdjQty.Parameters.Add("FLOW_IN_SALE", OdbcType.NVarChar, 30);
            this.cmdAddItemAdjQty.Parameters.Add("COST_PRICE", OdbcType.Int);
            this.cmdAddItemAdjQty.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            // Same shape as cmdAddItemAdjQty but on WAREHOUSE. Its only filter is ITEMNO, so it
            // changes that item's row in every warehouse, not just one.
            this.cmdAddWarehouseAdjQty.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = ADJQ0 + ?," + FrmMain.pszFalse + " ISADJQ0 = ? WHERE ITEMNO = " + "?";
            this.cmdAddWarehouseAdjQty.Parameters.Add("FLOW_IN_SALE", OdbcType.NVarChar, 30);
            this.cmdAddWarehouseAdjQty.Parameters.Add("COST_PRICE", OdbcType.Int);
            this.cmdAddWarehouseAdjQty.Parameters.Add("WAREHOUSE", OdbcType.NVarChar, 40);
            // Eighteen columns, eighteen '?' markers and eighteen parameters follow. For example,
            // the second parameter (a Double) fills QTY and the third (a 40-character string)
            // fills WAREHOUSE. The concatenated pieces join into one statement, so names split
            // across pieces such as FLOW_IN_SALE and SERIAL_NO read whole.
            this.cmdInsertHistory.CommandText = "INSERT INTO IMHIS (ENTRY_ACC_CODE, QTY, WAREHOUSE, FLOW_IN_" + "SALE, FLOW_IN_PUR, ADJ_CODE, REASON, TYPE, USERADD, UPTIME, " + "ADDTIME, ADDLINE1, ADDLINE2, ADDLINE3, ADDLINE4, ADDLINE5, S" + "ERIAL_NO, BOMADJ) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?, ?" + ",?)";
            this.cmdInsertHistory.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertHistory.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdInsertHistory.Parameters.Add("Cnm3", OdbcType.NVarChar, 40);
            this.cmdInsertHistory.Parameters.Add("Cnm4", OdbcType.NVarChar, 15);
            this.cmdInsertHistory.Parameters.Add("Cnm5", OdbcType.DateTime, 0);
            this.cmdInsertHistory.Parameters.Add("Cnm6", OdbcType.NVarChar, 15);
            this.cmdInsertHistory.Parameters.Add("Cnm7", OdbcType.NVarChar, 25);
            this.cmdInsertHistory.Parameters.Add("Cnm8", OdbcType.Bit);
            this.cmdInsertHistory.Parameters.Add("Cnm9", OdbcType.NVarChar, 30);
            this.cmdInsertHistory.Parameters.Add("Cnm10", OdbcType.DateTime, 0);
            this.cmdInsertHistory.Parameters.Add("Cnm11", OdbcType.DateTime, 0);
            this.cmdInsertHistory.Parameters.Add("Cnm12", OdbcType.NVarChar, 50);
            this.cmdInsertHistory.Parameters.Add("Cnm13", OdbcType.NVarChar, 50);
            this.cmdInsertHistory.Parameters.Add("Cnm14", OdbcType.NVarChar, 50);
            this.cmdInsertHistory.Parameters.Add("Cnm15", OdbcType.NVarChar, 50);
            this.cmdInsertHistory.Parameters.Add("Cnm16", OdbcType.NVarChar, 50);
            this.cmdInsertHistory.Parameters.Add("Cnm17", OdbcType.DateTime);
            this.cmdInsertHistory.Parameters.Add("Cnm18", OdbcType.Bit);
            // Removes every IMHIS row for the given ENTRY_ACC_CODE, whatever its TYPE or ADJ_CODE.
            // cmdDeleteAdjustmentHistory further down deletes a filtered subset instead.
            this.cmdDeleteHistory.CommandText = "DELETE * FROM IMHIS WHERE ENTRY_ACC_CODE = ?";
            this.cmdDeleteHistory.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            // Removes all SINV rows whose ACCODE matches, which may be several.
            // cmdDeleteVoucherById removes exactly one row by its ID.
            this.cmdDeleteVoucher.CommandText = "DELETE * FROM SINV WHERE ACCODE = ?";
            this.cmdDeleteVoucher.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            // cmdUpdateItem gets twelve parameters here but no CommandText in this method. The
            // text it later runs must therefore hold twelve '?' markers matching this type order:
            // one string, seven doubles, a date, a double, a date, then an integer.
            this.cmdUpdateItem.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdUpdateItem.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm3", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm4", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm5", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm7", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm8", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Ccm9", OdbcType.DateTime, 0);
            this.cmdUpdateItem.Parameters.Add("Cnm10", OdbcType.Double);
            this.cmdUpdateItem.Parameters.Add("Cnm11", OdbcType.DateTime);
            this.cmdUpdateItem.Parameters.Add("Cnm12", OdbcType.Int);
            this.cmdAddItemAdjQtyPur.CommandText = "UPDATE IMAS SET ADJQ0 = ADJQ0 + ?," + FrmMain.pszFalse + " ISADJQ0 = ? WHERE ITEMNO = ?";
            this.cmdAddItemAdjQtyPur.Parameters.Add("FLOW_IN_PUR", OdbcType.NVarChar, 30);
            this.cmdAddItemAdjQtyPur.Parameters.Add("COST_PRICE", OdbcType.Int);
            // Twenty columns and twenty parameters. Unlike cmdInsertHistory, it writes COST,
            // ADJ_MNY, TOT_COST and ADDTIME2 in place of SERIAL_NO and BOMADJ. The last four
            // parameters (three doubles and a date) fill those four columns in that order.
            this.cmdInsertHistoryCost.CommandText = "INSERT INTO IMHIS (ENTRY_ACC_CODE, QTY, WAREHOUSE, FLOW_IN_" + "SALE, FLOW_IN_PUR, ADJ_CODE, REASON, TYPE, USERADD, UPTIME, " + "ADDTIME, ADDLINE1, ADDLINE2, ADDLINE3, ADDLINE4, ADDLINE5, C" + "OST, ADJ_MNY, TOT_COST, ADDTIME2) VALUES (?,?,?,?,?,?,?,?,?,?" + ",?,?,?,?,?,?,?,?,?,?)";
            this.cmdInsertHistoryCost.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm3", OdbcType.NVarChar, 40);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm4", OdbcType.NVarChar, 15);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm5", OdbcType.DateTime, 0);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm6", OdbcType.NVarChar, 15);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm7", OdbcType.NVarChar, 25);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm8", OdbcType.Bit);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm9", OdbcType.NVarChar, 30);
            this.cmdInsertHistoryCost.Parameters.Add("UPTIME", OdbcType.DateTime, 0);
            this.cmdInsertHistoryCost.Parameters.Add("ADDTIME", OdbcType.DateTime, 0);
            this.cmdInsertHistoryCost.Parameters.Add("ADDLINE1", OdbcType.NVarChar, 50);
            this.cmdInsertHistoryCost.Parameters.Add("ADDLINE2", OdbcType.NVarChar, 50);
            this.cmdInsertHistoryCost.Parameters.Add("ADDLINE3", OdbcType.NVarChar, 50);
            this.cmdInsertHistoryCost.Parameters.Add("ADDLINE4", OdbcType.NVarChar, 50);
            this.cmdInsertHistoryCost.Parameters.Add("ADDLINE5", OdbcType.NVarChar, 50);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm10", OdbcType.Double);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm11", OdbcType.Double);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm12", OdbcType.Double);
            this.cmdInsertHistoryCost.Parameters.Add("Cnm13", OdbcType.DateTime);
            // Deletes only the history rows of one entry whose TYPE starts with 'H' and whose
            // ADJ_CODE satisfies the '-1' comparison; other rows for the same ENTRY_ACC_CODE stay.
            // LIKE 'H%' matches 'H' followed by anything, including nothing, so a TYPE of plain
            // 'H' qualifies. FrmMain.pszFalse is inserted as raw text just before the '-1'
            // literal.
            this.cmdDeleteAdjustmentHistory.CommandText = "DELETE * FROM IMHIS WHERE ENTRY_ACC_CODE = ? AND ADJ_CODE = " + FrmMain.pszFalse + " '-1' AND TYPE LIKE 'H%'";
            this.cmdDeleteAdjustmentHistory.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            // Shares its first eighteen columns with cmdInsertHistoryCost but ends with STATUS and
            // TRAN_TIME instead of TOT_COST and ADDTIME2.
            this.cmdInsertHistoryStatus.CommandText = "INSERT INTO IMHIS (ENTRY_ACC_CODE, QTY, WAREHOUSE, FLOW_IN_" + "SALE, FLOW_IN_PUR, ADJ_CODE, REASON, TYPE, USERADD, UPTIME, " + "ADDTIME, ADDLINE1, ADDLINE2, ADDLINE3, ADDLINE4, ADDLINE5, C" + "OST, ADJ_MNY, STATUS, TRAN_TIME) VALUES (?,?,?,?,?,?,?,?,?,?" + ",?,?,?,?,?,?,?,?,?,?)";
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm3", OdbcType.NVarChar, 40);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm4", OdbcType.NVarChar, 15);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm5", OdbcType.DateTime, 0);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm6", OdbcType.NVarChar, 15);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm7", OdbcType.NVarChar, 25);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm8", OdbcType.Bit);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm9", OdbcType.NVarChar, 30);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm10", OdbcType.Double);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm11", OdbcType.Double);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm12", OdbcType.Int);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm13", OdbcType.NVarChar, 1);
            this.cmdInsertHistoryStatus.Parameters.Add("Cnm14", OdbcType.DateTime);
            // Lowers both counters on one IMAS row in a single statement. With ADJQ0 = 10, ISADJQ0
            // = 4 and parameters 3 and 1, the row ends at 7 and 3. The statement sets no lower
            // bound, so subtracting 12 from 10 leaves -2.
            this.cmdReduceItemAdjQty.CommandText = "UPDATE IMAS SET ADJQ0 = ADJQ0 - ?, ISADJQ0 = ISADJQ0 - ? WH" + "ERE ITEMNO = ?";
            this.cmdReduceItemAdjQty.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdReduceItemAdjQty.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdReduceItemAdjQty.Parameters.Add("Cnm3", OdbcType.Int);
            this.cmdInsertVoucher.CommandText = "INSERT INTO SINV (ACCODE, ADD_SINV, ADD_TIME, USE_QTY, UPTIME" + ", ADDTIME, ADDS_PV) VALUES (?, ?, ?, ?, ?, ?, ?)";
            this.cmdInsertVoucher.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertVoucher.Parameters.Add("Cnm2", OdbcType.NVarChar, 15);
            this.cmdInsertVoucher.Parameters.Add("Cnm3", OdbcType.DateTime, 0);
            this.cmdInsertVoucher.Parameters.Add("Cnm4", OdbcType.Bit);
            this.cmdInsertVoucher.Parameters.Add("Cnm5", OdbcType.DateTime);
            this.cmdInsertVoucher.Parameters.Add("Cnm6", OdbcType.Int);
            // cmdUpdateItemSummary gets eight parameters and no text here: one string, five
            // doubles, a date, then an integer. Any text assigned to it has to follow that order.
            this.cmdUpdateItemSummary.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm3", OdbcType.Double);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm4", OdbcType.Double);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm5", OdbcType.Double);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm7", OdbcType.DateTime);
            this.cmdUpdateItemSummary.Parameters.Add("Cnm8", OdbcType.Int);
            // Deletes a single SINV row by its integer ID, unlike the ACCODE-based deletes, which
            // can remove many rows at once.
            this.cmdDeleteVoucherById.CommandText = "DELETE * FROM SINV WHERE ID = ?";
            this.cmdDeleteVoucherById.Parameters.Add("Cnm1", OdbcType.Int);
            this.cmdInsertVoucherItem.CommandText = "INSERT INTO SINVITEM(ACCODE, ADD_SINV, ADD_TIME, ITEMNO, ITE" + "MNAME, COST, PRICE, UNIT, QTY, COST_CASH, ADDS_LOC, ADDS_SHIP" + ", PRICE_INC, CST_INC, ADDTIME, ADD_VAT, PRICE3, UPTIME) VALUE" + "S (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.cmdInsertVoucherItem.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm2", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm3", OdbcType.DateTime, 0);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm4", OdbcType.NVarChar, 40);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm5", OdbcType.NVarChar, 50);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm7", OdbcType.Double);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm8", OdbcType.Double);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm9", OdbcType.Double);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm10", OdbcType.Bit);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm11", OdbcType.NVarChar, 2);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm12", OdbcType.NVarChar, 2);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm13", OdbcType.Bit);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm14", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm16", OdbcType.DateTime, 0);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm17", OdbcType.Bit);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm18", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItem.Parameters.Add("Cnm19", OdbcType.DateTime);
            // This is the wider line insert, carrying the extra price, discount, salesperson and
            // job columns. Its twenty-five columns each take one '?' and one parameter, in order.
            this.cmdInsertVoucherItemFull.CommandText = "INSERT INTO SINVITEM(ACCODE, ADD_SINV, ADD_TIME, ITEMNO, ITE" + "MNAME, COST, PRICE, PRICE5, PRICE2, PRICE3, PRICE4, UNIT, QT" + "Y, COST_CASH, ADDS_LOC, ADDS_SHIP, PRICE_INC, CST_INC, DISC_P" + "ER, DISC_PERB, ADDTIME, ADD_VAT, UPTIME, SALES_BY, JO" + "B_AC_NO) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?," + " ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm2", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm3", OdbcType.DateTime, 0);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm4", OdbcType.NVarChar, 40);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm5", OdbcType.NVarChar, 50);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm7", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm8", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm9", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm10", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm11", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm12", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm13", OdbcType.Bit);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm14", OdbcType.Bit);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm15", OdbcType.NVarChar, 2);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm16", OdbcType.NVarChar, 2);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm17", OdbcType.Double);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm18", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm19", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm20", OdbcType.Bit);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm21", OdbcType.DateTime, 0);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm22", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm23", OdbcType.NVarChar, 15);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm24", OdbcType.NVarChar);
            this.cmdInsertVoucherItemFull.Parameters.Add("Cnm25", OdbcType.DateTime);
            // Runs the same statement as cmdDeleteVoucher, so every SINV row for the ACCODE is
            // removed, not only the current one.
            this.cmdClearVoucher.CommandText = "DELETE * FROM SINV WHERE ACCODE = ?";
            this.cmdClearVoucher.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            // Deletes only the voucher lines whose ITEMNO is not empty; lines with ITEMNO = ''
            // survive. Under SQL comparison rules, lines whose ITEMNO is NULL also fail the <>
            // test and survive. FrmMain.pszFalse sits as raw text between ITEMNO and the
            // comparison.
            this.cmdDeleteVoucherItems.CommandText = "DELETE * FROM SINVITEM WHERE ACCODE = ? AND ITEMNO " + FrmMain.pszFalse + " <> ''";
            this.cmdDeleteVoucherItems.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            // Filters on both ITEMNO and WAREHOUSE, so only the rows for that item in that one
            // warehouse change. The parameters are the two amounts to subtract, then the item key,
            // then the 15-character warehouse code.
            this.cmdReduceWarehouseAdjQty.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = ADJQ0 - ?, ISADJQ0 = ISADJQ0 -" + FrmMain.pszFalse + " ? WHERE ITEMNO = ? AND WAREHOUSE = ?";
            this.cmdReduceWarehouseAdjQty.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdReduceWarehouseAdjQty.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdReduceWarehouseAdjQty.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdReduceWarehouseAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdReduceWarehouseAdjQtyAll.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = ADJQ0 - ?, ISADJQ0 = ISADJQ0 -" + FrmMain.pszFalse;
            this.cmdReduceWarehouseAdjQtyAll.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdReduceWarehouseAdjQtyAll.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            // Removes exactly one SINVITEM line by its integer ID, leaving the rest of the
            // voucher's lines alone.
            this.cmdDeleteVoucherItem.CommandText = "DELETE * FROM SINVITEM WHERE ID = ?";
            this.cmdDeleteVoucherItem.Parameters.Add("Cnm1", OdbcType.Int);
            // Sets INQTY and OUTQTY outright instead of adjusting them, so repeating the call with
            // the same values leaves the same result.
            this.cmdUpdateVoucherQty.CommandText = "UPDATE SINV SET INQTY = ?, OUTQTY = ? WHERE ID = ?";
            this.cmdUpdateVoucherQty.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdUpdateVoucherQty.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdUpdateVoucherQty.Parameters.Add("Cnm3", OdbcType.Int);
            // cmdUpdateItemStock gets eleven parameters and no text here: one string, seven
            // doubles, a date, a double, then a 40-character string last. That last one is a
            // string, whereas cmdUpdateItem ends with an integer.
            this.cmdUpdateItemStock.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdUpdateItemStock.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm3", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm4", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm5", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm7", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm8", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm9", OdbcType.DateTime);
            this.cmdUpdateItemStock.Parameters.Add("Cnm10", OdbcType.Double);
            this.cmdUpdateItemStock.Parameters.Add("Cnm11", OdbcType.NVarChar, 40);
            // cmdUpdateWarehouseStock gets ten parameters and no text here: one string, six
            // doubles, a date, a double, then a 40-character string. Any text it runs needs ten
            // markers in that order.
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm3", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm4", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm5", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm7", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm8", OdbcType.DateTime);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm9", OdbcType.Double);
            this.cmdUpdateWarehouseStock.Parameters.Add("Cnm10", OdbcType.NVarChar, 40);
            // Zeroes both counters on the IMAS row for the item, but only when a WAREHOUSE row
            // exists for that item in that warehouse. If none exists, the subquery returns nothing
            // and IMAS is left unchanged.
            this.cmdResetItemAdjQty.CommandText = "UPDATE IMAS SET ADJQ0 = 0, ISADJQ0 = 0 WHERE ITEMNO IN (SELECT ITEMNO FROM WAREHOUSE WHERE ITEMNO = ? AND WAREHOUSE = ?)";
            this.cmdResetItemAdjQty.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdResetItemAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            // Overwrites rather than adjusts. With ADJQ0 = 7 and a first parameter of 2, the row
            // ends at 2, whereas cmdReduceWarehouseAdjQty with the same 2 would leave 5.
            this.cmdSetWarehouseAdjQty.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = ?, ISADJQ0 = ? WHERE ITEMNO = ? AND WAREHOUSE = ?";
            this.cmdSetWarehouseAdjQty.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdSetWarehouseAdjQty.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdSetWarehouseAdjQty.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdSetWarehouseAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            // Moves quantity from ADJQ0 into ISADJQ0 when the same value fills both markers. For
            // example, 4 with ADJQ0 = 10 and ISADJQ0 = 0 gives 6 and 4, and the two still total
            // 10. It uses the same WAREHOUSE subquery gate as cmdResetItemAdjQty, so an item with
            // no row in that warehouse is untouched.
            this.cmdMoveItemAdjQty.CommandText = "UPDATE IMAS SET ADJQ0 = ADJQ0 - ?, ISADJQ0 = ISADJQ0 + ? WHERE ITEMNO IN (SELECT ITEMNO FROM WAREHOUSE W" + "HERE ITEMNO = ? AND WAREHOUSE = ?)";
            this.cmdMoveItemAdjQty.Parameters.Add("Cnm16", OdbcType.Double);
            this.cmdMoveItemAdjQty.Parameters.Add("Cnm17", OdbcType.Double);
            this.cmdMoveItemAdjQty.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdMoveItemAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdMoveItemAdjQty.Parameters.Add("Cnm18", OdbcType.Double);
            this.cmdMoveItemAdjQty.Parameters.Add("Cnm19", OdbcType.Double);
            this.cmdMoveItemAdjQty.Parameters.Add("Cnm20", OdbcType.Int);
            // Applies the same move directly to the one WAREHOUSE row matching item and warehouse,
            // with no subquery.
            this.cmdMoveWarehouseAdjQty.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = ADJQ0 - ?, ISADJQ0 = ISADJQ0 + ? WHERE ITEMNO = ? AND WAREHOUSE = ?";
            this.cmdMoveWarehouseAdjQty.Parameters.Add("Cnm16", OdbcType.Double);
            this.cmdMoveWarehouseAdjQty.Parameters.Add("Cnm17", OdbcType.Double);
            this.cmdMoveWarehouseAdjQty.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdMoveWarehouseAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdMoveWarehouseAdjQty.Parameters.Add("Cnm18", OdbcType.Double);
            this.cmdMoveWarehouseAdjQty.Parameters.Add("Cnm19", OdbcType.Double);
            this.cmdMoveWarehouseAdjQty.Parameters.Add("Cnm20", OdbcType.Int);
            // Zeroes ISADJQ0 for every item row in the given warehouse in one statement. The next
            // command does the same for ADJQ0, so clearing both counters for a warehouse takes
            // both commands.
            this.cmdResetWarehouseIsAdjQty.CommandText = "UPDATE WAREHOUSE SET ISADJQ0 = 0 WHERE WAREHOUSE = ?";
            this.cmdResetWarehouseIsAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdResetWarehouseAdjQty.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = 0 WHERE WAREHOUSE = ?";
            this.cmdResetWarehouseAdjQty.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            // Sets the quantity on one WH_SINVITEM line, chosen by its integer ID, replacing the
            // old value.
            this.cmdUpdateTransferItemQty.CommandText = "UPDATE WH_SINVITEM SET QTY = ? WHERE ID = ?";
            this.cmdUpdateTransferItemQty.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdUpdateTransferItemQty.Parameters.Add("Cnm2", OdbcType.Int);
            this.cmdUpdateTransferCost.CommandText = "UPDATE WH_SINV SET TOT_COST = ? WHERE ID = ?";
            this.cmdUpdateTransferCost.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdUpdateTransferCost.Parameters.Add("Cnm2", OdbcType.NVarChar, 40);
            this.cmdInsertTransferItem.CommandText = "INSERT INTO WH_SINVITEM(ACCODE, ADD_SINV, ADD_TIME, ITEMNO, I" + "TEMNAME, UNIT, QTY, COST, TOT_COST, ADDTIME, WAREHOUSE, AVG_PR" + "ICE, UPTIME) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.cmdInsertTransferItem.Parameters.Add("Cnm1", OdbcType.NVarChar, 10);
            this.cmdInsertTransferItem.Parameters.Add("Cnm4", OdbcType.NVarChar, 40);
            this.cmdInsertTransferItem.Parameters.Add("Cnm5", OdbcType.NVarChar, 20);
            this.cmdInsertTransferItem.Parameters.Add("Cnm6", OdbcType.Double);
            this.cmdInsertTransferItem.Parameters.Add("Cnm7", OdbcType.Double);
            this.cmdInsertTransferItem.Parameters.Add("Cnm9", OdbcType.NVarChar, 15);
            this.cmdInsertTransferItem.Parameters.Add("Cnm10", OdbcType.DateTime);
            this.cmdUpdateTransferTime.CommandText = "UPDATE WH_SINV SET TR_TIME = ?, TIME = ? WHERE ID = ?";
            this.cmdUpdateTransferTime.Parameters.Add("Cnm1", OdbcType.DateTime, 0);
            this.cmdUpdateTransferTime.Parameters.Add("Cnm2", OdbcType.DateTime, 0);
            this.cmdSetWarehouseAdjQtyById.CommandText = "UPDATE WAREHOUSE SET ADJQ0 = ?, ISADJQ0 = ? WHERE ITEMNO = ? AND WAREHOUSE = ?";
            this.cmdSetWarehouseAdjQtyById.Parameters.Add("Cnm2", OdbcType.Double);
            this.cmdSetWarehouseAdjQtyById.Parameters.Add("Cnm3", OdbcType.Int);
            // IS_ADJ is written as the literal -1 in the statement itself, so every WH_SINV row
            // this command inserts gets that flag without any bound value.
            this.cmdInsertTransfer.CommandText = "INSERT INTO WH_SINV(ACCODE, DOCNO, SHIP_LOC, ADD_TIME, DOCNO2" + ", ADDTIME, ADDLINE6, ADDLINE5, ADDLINE4, BR, IS_ADJ) VALUES" + " (?,?,?,?,?,?,?,?,?,?,-1)";
            this.cmdInsertTransfer.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
            this.cmdInsertTransfer.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdInsertTransfer.Parameters.Add("Cnm16", OdbcType.NVarChar, 15);
            this.cmdInsertTransfer.Parameters.Add("Cnm17", OdbcType.NVarChar, 15);
            // By position, the four 15-character strings fill TOT_TYPE through TOT_TYPE4, the
            // double fills TOT_COST, and the 40-character GROUP_CODE parameter fills ACCODE in the
            // WHERE clause. Every WH_SINV row sharing that ACCODE is updated.
            this.cmdUpdateTransferTotals.CommandText = "UPDATE WH_SINV SET TOT_TYPE = ?, TOT_TYPE2 = ?, TOT_TYPE3 = ?, TOT_TYPE4 = ?, TOT_COST = ? WHERE ACCODE = ?";
            this.cmdUpdateTransferTotals.Parameters.Add("Cnm15", OdbcType.NVarChar, 15);
            this.cmdUpdateTransferTotals.Parameters.Add("Cnm16", OdbcType.NVarChar, 15);
            this.cmdUpdateTransferTotals.Parameters.Add("Cnm17", OdbcType.NVarChar, 15);
            this.cmdUpdateTransferTotals.Parameters.Add("Cnm18", OdbcType.NVarChar, 15);
            this.cmdUpdateTransferTotals.Parameters.Add("Cnm1", OdbcType.Double);
            this.cmdUpdateTransferTotals.Parameters.Add("GROUP_CODE", OdbcType.NVarChar, 40);
        }

        /// <summary>
        /// Acts on the shared FrmMain.pToolBar value, not on anything carried in sender or e.
        /// Within this method toolBarReady alternates. With the flag false, a call only sets it
        /// true and returns; the next call sees true, clears it and performs the action. Wiring
        /// another event to this handler would change that pairing.
        /// </summary>
        private void OnToolBarAction(object sender, EventArgs e)
        {
            if (!this.toolBarReady)
            {
                this.toolBarReady = true;
                return;
            }
            // Clearing the flag before acting means the next toolbar call is again swallowed
            // without doing anything.
            this.toolBarReady = false;
            // Before dispatch, the back colour and error icons are reset. txtDocNo is refilled
            // from currentDocNo, so anything typed there but not kept in currentDocNo is
            // overwritten, and focus moves to that box.
            this.BackColor = this.normalBackColor;
            this.errorProvider.Clear();
            this.txtDocNo.Text = this.currentDocNo;
            this.txtDocNo.Select();
            switch (FrmMain.pToolBar)
            {
                // Every move is bracketed by BeginNavigate and EndNavigate. The position belongs
                // to the CurrencyManager that this form's BindingContext holds for headerView.
                case TableMovementText.MoveFirst:
                    this.BeginNavigate();
                    // MoveFirst sets the position straight to index 0 rather than stepping back.
                    this.BindingContext[this.headerView].Position = 0;
                    this.EndNavigate();
                    return;
                case TableMovementText.MovePrevious:
                    this.BeginNavigate();
                    // At the first record, 0 - 1 = -1, and the CurrencyManager clamps the position
                    // back to 0, so MovePrevious there changes nothing visible. MoveNext at the
                    // last record is clamped the same way.
                    this.BindingContext[this.headerView].Position = this.BindingContext[this.headerView].Position - 1;
                    this.EndNavigate();
                    return;
                case TableMovementText.MoveNext:
                    this.BeginNavigate();
                    this.BindingContext[this.headerView].Position = this.BindingContext[this.headerView].Position + 1;
                    this.EndNavigate();
                    return;
                case TableMovementText.MoveLast:
                    this.BeginNavigate();
                    // With five header rows, Count - 1 = 4, the index of the last row.
                    this.BindingContext[this.headerView].Position = this.BindingContext[this.headerView].Count - 1;
                    this.EndNavigate();
                    return;
                case TableMovementText.RecordSave:
                    // AllowNew and isEditing are reset only after SaveRecord returns, so
                    // headerView stops accepting new rows after a save. The restore branch below
                    // instead clears isEditing before RestoreRecord runs, so that method sees the
                    // form as not editing.
                    this.SaveRecord();
                    this.headerView.AllowNew = false;
                    this.isEditing = false;
                    return;
                case TableMovementText.RecordRestore:
                    this.isEditing = false;
                    this.RestoreRecord();
                    this.headerView.AllowNew = false;
                    return;
                case TableMovementText.RecordDelete:
                    // The reply is kept in the deleteAnswer field. Any answer but Yes ends the
                    // action without deleting.
                    this.deleteAnswer = this.formHelper.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                    if (this.deleteAnswer != DialogResult.Yes)
                    {
                        return;
                    }
                    // entryMode picks the delete routine: modes 2, 3, 4 and 5 each have their own.
                    // Any other mode, such as 0 or 1, asks for confirmation and then deletes
                    // nothing.
                    switch (this.entryMode)
                    {
                        case 2:
                            this.DeleteAdjustmentRecord();
                            return;
                        case 3:
                            this.DeleteCountRecord();
                            return;
                        case 4:
                            this.DeleteTransferRecord();
                            return;
                        case 5:
                            this.DeleteWorksheetRecord();
                            return;
                        default:
                            return;
                    }
                case TableMovementText.Preview:
                    // Preview, Print and Excel all work from gridList as it currently shows. Excel
                    // also passes lblTitle's text and this form to FrmMain.ShowExcel.
                    this.gridList.ShowPrintPreview();
                    return;
                case TableMovementText.Print:
                    this.gridList.Print();
                    return;
                case TableMovementText.Excel:
                    FrmMain.ShowExcel(this.lblTitle.Text, this.gridList, this);
                    return;
                case TableMovementText.Attach:
                    {
                        string text = "";
                        // On tab 0 the worksheet opens for the document number now in txtDocNo,
                        // which was just refilled from currentDocNo, with false as the third
                        // argument. The using block disposes the dialog once ShowDialog returns.
                        if (this.tabMain.SelectedIndex == 0)
                        {
                            using (FrmWorkSheet worksheet = new FrmWorkSheet())
                            {
                                worksheet.LoadData(this.txtDocNo.Text, "INV_WORKSHEET", false);
                                worksheet.ShowDialog(this);
                            }
                            return;
                        }
                        // Tabs other than 0 and 2 do nothing for Attach.
                        if (this.tabMain.SelectedIndex != 2)
                        {
                            return;
                        }
                        try
                        {
                            // On tab 2 the focused grid row supplies the key instead. If no data
                            // row is focused, GetDataRow returns null and no dialog opens. Any
                            // exception in this block is caught and dropped, so the user sees no
                            // message.
                            DataRow dataRow = this.gridViewList.GetDataRow(this.gridViewList.FocusedRowHandle);
                            if (dataRow != null)
                            {
                                // ToString on a DBNull cell gives an empty string, so a row
                                // without GROUP_CODE still opens the worksheet, loaded with that
                                // empty key and true as the third argument.
                                text = dataRow["GROUP_CODE"].ToString();
                                using (FrmWorkSheet worksheet = new FrmWorkSheet())
                                {
                                    worksheet.LoadData(text, "INV_WORKSHEET", true);
                                    worksheet.ShowDialog(this);
                                }
                            }
                        }
                        catch
                        {
                        }
                        return;
                    }
                default:
                    return;
            }
        }
    }
}
