#pragma warning disable 108

namespace LorveNia
{
    using System;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data.Odbc;
    using System.Data.OleDb;
    using System.Data.SqlTypes;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraPivotGrid;
    using DevExpress.XtraPivotGrid.Customization;
    using DevExpress.XtraPivotGrid.Data;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using SpreadsheetGear;
    using Microsoft.Win32;

    public partial class FrmInventoryFG : MDIForm
    {
        /// <summary>
        /// Binds every command to the shared connection and sets its SQL and parameters. The
        /// command fields must already exist when this runs, and it must run before any of them is
        /// executed. Each command gets its parameters once, so calling this twice would leave
        /// duplicate parameters.
        /// </summary>
        private void SetupLookups()
        {
            // All commands share FrmMain.ConnectionStd, so they run in the same session as the
            // rest of the application.
            pMyOdbcCommandSum.Connection = FrmMain.ConnectionStd;
            // Setting Connection only stores a reference to the shared connection and does not
            // open it, so it must be open before any of these commands executes. Each command
            // keeps the object it was given here, so if FrmMain.ConnectionStd is later pointed at
            // a new connection, these commands are not affected and need this method's assignments
            // redone.
            pMyOdbcCommandCount.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandSave.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommand2.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandAcc.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandSale.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGet33.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGet31.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandInsertLebel.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandDeleteLebel.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandInsertSerial.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandDeleteSerial.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandCode.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandTrackingSerial.Connection = FrmMain.ConnectionStd;
            xdi.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandOtherInfo.Connection = FrmMain.ConnectionStd;
            xdk.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandDeleteL.Connection = FrmMain.ConnectionStd;
            xdm.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGetAcc.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGetWip.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandSumG.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandCheckProduction.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandTransInMS.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandTransCenAcc.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGetL.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandUpdateCen.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandUpdateInv.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandUpdateSR.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandSumSR.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGetCen.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandSumInvCen_1.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommandGetTrans.Connection = FrmMain.ConnectionStd;
            xec.Connection = FrmMain.ConnectionStd;
            pMyOdbcCommand4.Connection = FrmMain.ConnectionStd;

            // This runs after the connection block, so xdm already holds FrmMain.ConnectionStd
            // when it is passed to xem together with the name TABLE5; moving this call above that
            // block would hand over a command that has no connection yet.
            xem.SetInsertCommand("TABLE5", xdm);
            // ODBC binds "?" placeholders by position, not by name. The order of the
            // Parameters.Add calls decides which value fills which placeholder, and the names are
            // only labels.
            pMyOdbcCommandSale.CommandText = "SELECT DOCNO, DOCDATE FROM ICTRNFG WHERE (DOCNO = ?) AND (TYPE = 'I') AND (ISNULL(FROMTOCODE,'') = ISNULL(FROMTOCODE,'')) " +
                              "AND (ISNULL(REFCODE,'') = ISNULL(REFCODE,'')) AND (ISNULL(REFNO,'') = ISNULL(REFNO,'')) AND (ISNULL(DISCOUNT,'') = ISNULL(DISCOUNT,'')) " +
                              "AND (ISNULL(DISCOUNTAMT,0.0) = ISNULL(DISCOUNTAMT,0.0)) AND (ISNULL(POSTED,0.0) = ISNULL(POSTED,0.0))";
            // The DOCNO parameter fills the DOCNO = ? comparison. Each ISNULL(column, x) =
            // ISNULL(column, x) term in the text compares a column with itself after nulls are
            // replaced, so it holds for every row, and only DOCNO and TYPE = 'I' narrow the
            // result.
            pMyOdbcCommandSale.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandSale.Parameters.Add("DOCDATE", OdbcType.DateTime);

            // Unlike pMyOdbcCommandSale this lookup has no TYPE filter, so it returns every row of
            // the document whatever its type. TYPE, FROMTOCODE and POSTED come back with each row,
            // so a caller can tell the rows apart.
            pMyOdbcCommand2.CommandText = "SELECT DOCNO, DOCDATE, TYPE, FROMTOCODE, POSTED FROM ICTRNFG WHERE DOCNO = ?";
            pMyOdbcCommand2.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);

            // Users who have a department number and are not supervisors see only their own
            // department's codes. Supervisors, and users without a department number, see every
            // row matching the ACTIVE filter.
            if (FrmMain.pbDepartmentNo && FrmMain.pbIsSupervisor == false)
            {
                // The department number is put into the SQL as a literal, so each single quote is
                // doubled to keep it inside the string. A null department number becomes an empty
                // string, which then matches only rows whose DEPARTMENTNO is empty.
                pMyOdbcCommandAcc.CommandText = "SELECT ICDEPARTMENT.CODE FROM ICDEPARTMENT WHERE ICDEPARTMENT.ACTIVE = " + FrmMain.pszFalse + " AND DEPARTMENTNO = '" + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + "'";    
            }
            else
            {
                // FrmMain.pszFalse is concatenated without quotes in this branch and in every
                // ACTIVE filter below, so it must already be text that SQL accepts on the right of
                // ACTIVE =, such as a number or a quoted literal; a value that is not valid SQL
                // there makes the statement fail when it runs.
                pMyOdbcCommandAcc.CommandText = "SELECT ICDEPARTMENT.CODE FROM ICDEPARTMENT WHERE ICDEPARTMENT.ACTIVE = " + FrmMain.pszFalse + " ";    
            }

            // Returns the code back when a FAM row with exactly that code exists and no row
            // otherwise, so a caller can test existence by whether the reader has a row. Unlike
            // pMyOdbcCommandDeleteLebel and pMyOdbcCommandSumInvCen_1 it applies no ACTIVE filter,
            // so inactive codes are found too.
            pMyOdbcCommandGet33.CommandText = "SELECT CODE FROM FAM WHERE (CODE = ?)";
            pMyOdbcCommandGet33.Parameters.Add("CODE", OdbcType.NVarChar, 40);

            // CREATEDATE and MODIFYDATE come from the database server's GETDATE(), not the client
            // clock. EDITVERSION starts at the literal 1 and TYPE is fixed to 'I', so neither of
            // them uses a parameter.
            pMyOdbcCommandSum.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, LOGNUM, " +
                  "BARCODE, DISCOUNT, DISCOUNTAMT, DOCNO, POSTED, WAREHOUSE, DOCDATE, EDITVERSION, SHIPDATE, MODIFYBY, MODIFYDATE, NETAMT, " +
                  "COMPUTERNAME, REFNO, REFCODE, FROMTOCODE, QTY, SERIALNO, TYPE, UNITCOST) VALUES (?, GETDATE(), ?, ?, ?, ?, ?, " +
                  "?, ?, ?, 1, ?, ?, GETDATE(), ?, ?, ?, ?, ?, ?, ?, 'I', ?)";

            // Values are set later by position in this collection, Parameters[0] for the first ?
            // in VALUES, Parameters[1] for the next, and so on. CREATEDATE, MODIFYDATE,
            // EDITVERSION and TYPE take no placeholder, so positions skip over them rather than
            // counting them.
            pMyOdbcCommandSum.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandSum.Parameters.Add("LOGNUM", OdbcType.Double);
            pMyOdbcCommandSum.Parameters.Add("BARCODE", OdbcType.NVarChar, 200);
            pMyOdbcCommandSum.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            pMyOdbcCommandSum.Parameters.Add("DISCOUNTAMT", OdbcType.Bit);
            pMyOdbcCommandSum.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandSum.Parameters.Add("POSTED", OdbcType.NVarChar, 30);
            // A size of 0 on a DateTime parameter has no effect, because the size argument matters
            // only for variable-length types such as NVarChar, where it caps the declared length.
            pMyOdbcCommandSum.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            pMyOdbcCommandSum.Parameters.Add("DOCDATE", OdbcType.NVarChar, 15);
            pMyOdbcCommandSum.Parameters.Add("EDITVERSION", OdbcType.Bit);
            pMyOdbcCommandSum.Parameters.Add("SHIPDATE", OdbcType.Double);
            pMyOdbcCommandSum.Parameters.Add("MODIFYBY", OdbcType.Double);
            pMyOdbcCommandSum.Parameters.Add("MODIFYDATE", OdbcType.Bit);
            pMyOdbcCommandSum.Parameters.Add("NETAMT", OdbcType.NVarChar, 15);
            pMyOdbcCommandSum.Parameters.Add("COMPUTERNAME", OdbcType.NVarChar, 2);
            pMyOdbcCommandSum.Parameters.Add("COMPUTERDATE", OdbcType.Double);
            pMyOdbcCommandSum.Parameters.Add("REFNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandSum.Parameters.Add("REFCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandSum.Parameters.Add("QTY", OdbcType.DateTime, 0);
            pMyOdbcCommandSum.Parameters.Add("SERIALNO", OdbcType.DateTime);

            // This differs from the insert above mainly by also writing LINE, for rows whose line
            // number is chosen by the caller.
            pMyOdbcCommandSave.CommandText = "INSERT INTO ICTRNFG (CREATEDATE, LOGNUM, BARCODE, COSTDIFF, DISCOUNT, " +
                "DISCOUNTAMT, DOCNO, WAREHOUSE, DOCDATE, EDITVERSION, SHIPDATE, NETAMT, COMPUTERNAME, REFNO, REFCODE, CREATEBY, NETUNITCOST, " +
                "COMPUTERDATE, FROMTOCODE, QTY, SERIALNO, TYPE, UNITCOST, LINE) VALUES (" +
                "GETDATE(), ?, ?, ?, ?, ?, ?, " +
                "?, ?, 1, ?, ?, ?, ?, ?, ?, ?, ?, " +
                "?, ?, ?, 'I', ?, ?)";

            // This list repeats pMyOdbcCommandSum's parameters in the same order, except that
            // NETUNITCOST takes the sixteenth position in place of COMPUTERDATE and LINE is
            // appended at the end. Code that fills one command by index can therefore be reused
            // for the other, apart from those two positions.
            pMyOdbcCommandSave.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandSave.Parameters.Add("LOGNUM", OdbcType.Double);
            pMyOdbcCommandSave.Parameters.Add("BARCODE", OdbcType.NVarChar, 200);
            pMyOdbcCommandSave.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            pMyOdbcCommandSave.Parameters.Add("DISCOUNTAMT", OdbcType.Bit);
            pMyOdbcCommandSave.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandSave.Parameters.Add("POSTED", OdbcType.NVarChar, 30);
            pMyOdbcCommandSave.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            pMyOdbcCommandSave.Parameters.Add("DOCDATE", OdbcType.NVarChar, 15);
            pMyOdbcCommandSave.Parameters.Add("EDITVERSION", OdbcType.Bit);
            pMyOdbcCommandSave.Parameters.Add("SHIPDATE", OdbcType.Double);
            pMyOdbcCommandSave.Parameters.Add("MODIFYBY", OdbcType.Double);
            pMyOdbcCommandSave.Parameters.Add("MODIFYDATE", OdbcType.Bit);
            pMyOdbcCommandSave.Parameters.Add("NETAMT", OdbcType.NVarChar, 15);
            pMyOdbcCommandSave.Parameters.Add("COMPUTERNAME", OdbcType.NVarChar, 2);
            pMyOdbcCommandSave.Parameters.Add("NETUNITCOST", OdbcType.Double);
            pMyOdbcCommandSave.Parameters.Add("REFNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandSave.Parameters.Add("REFCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandSave.Parameters.Add("QTY", OdbcType.DateTime, 0);
            pMyOdbcCommandSave.Parameters.Add("SERIALNO", OdbcType.DateTime);
            // LINE is added last, and LINE is also the last column and the last placeholder of the
            // statement, so the final parameter supplies the line number.
            pMyOdbcCommandSave.Parameters.Add("LINE", OdbcType.Int);

            // Records a line number in the scratch table ICTRNTMP so it can be matched or deleted
            // later by LINE.
            pMyOdbcCommandCount.CommandText = "INSERT INTO ICTRNTMP (LINE) VALUES (?)";
            // The same INSERT INTO ICTRNTMP (LINE) text is also given to
            // pMyOdbcCommandDeleteSerial and pMyOdbcCommand4, each with its own single Int
            // parameter, so each of the three can be filled and run without disturbing the values
            // held by the others.
            pMyOdbcCommandCount.Parameters.Add("LINE", OdbcType.Int);

            // In this statement CREATEDATE comes from GETDATE(), EDITVERSION is the literal 1,
            // EDITWARNING the literal 0 and TYPE 'I', so those four columns never come from a
            // parameter; every other column in the list is a placeholder filled in order.
            pMyOdbcCommandGet31.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                   "DISCOUNTAMT, DOCNO, LOCATION, POSTED, WAREHOUSE, DOCDATE, EDITVERSION, SHIPDATE, EDITSEQ, EDITWARNING, EDITDOCNO, NETAMT, " +
                   "REFNO, REFCODE, REFLINE, COMPUTERNAME, COMPUTERDATE, TYPE, UNITCOST, RETAILPRICE) VALUES (?, GETDATE(), ?, " +
                   "?, ?, ?, ?, ?, ?, 1, ?, ?, 0, ?, ?, " +
                   "?, ?, ?, ?, ?, 'I', ?, ?)";

            pMyOdbcCommandGet31.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandGet31.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("DISCOUNTAMT", OdbcType.Bit);
            pMyOdbcCommandGet31.Parameters.Add("REFNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("REFLINE", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("COMPUTERDATE", OdbcType.NVarChar, 200);
            pMyOdbcCommandGet31.Parameters.Add("SERIALNO", OdbcType.DateTime, 0);
            pMyOdbcCommandGet31.Parameters.Add("COMPUTERNAME", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandGet31.Parameters.Add("EDITDOCNO", OdbcType.Bit);
            pMyOdbcCommandGet31.Parameters.Add("EDITSEQ", OdbcType.Bit);
            pMyOdbcCommandGet31.Parameters.Add("MODIFYBY", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("MODIFYDATE", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandGet31.Parameters.Add("DOCDATE", OdbcType.DateTime);

            // This statement has the same columns and fixed values as pMyOdbcCommandGet31, with
            // LINE appended as the last column and the last placeholder, for callers that choose
            // the line number themselves.
            pMyOdbcCommandInsertLebel.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                  "DISCOUNTAMT, DOCNO, LOCATION, POSTED, WAREHOUSE, DOCDATE, EDITVERSION, SHIPDATE, EDITSEQ, EDITWARNING, EDITDOCNO, NETAMT, " +
                  "REFNO, REFCODE, REFLINE, COMPUTERNAME, COMPUTERDATE, TYPE, UNITCOST, RETAILPRICE, LINE) VALUES (?, GETDATE(), ?, " +
                  "?, ?, ?, ?, ?, ?, 1, ?, ?, 0, ?, ?, " +
                  "?, ?, ?, ?, ?, 'I', ?, ?, ?)";

            // The first thirteen parameters, CREATEBY through MODIFYBY, repeat those of
            // pMyOdbcCommandGet31 in the same order, types and sizes.
            pMyOdbcCommandInsertLebel.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandInsertLebel.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertLebel.Parameters.Add("DISCOUNTAMT", OdbcType.Bit);
            pMyOdbcCommandInsertLebel.Parameters.Add("REFNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertLebel.Parameters.Add("REFLINE", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertLebel.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertLebel.Parameters.Add("COMPUTERDATE", OdbcType.NVarChar, 200);
            pMyOdbcCommandInsertLebel.Parameters.Add("SERIALNO", OdbcType.DateTime, 0);
            pMyOdbcCommandInsertLebel.Parameters.Add("COMPUTERNAME", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertLebel.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandInsertLebel.Parameters.Add("EDITDOCNO", OdbcType.Bit);
            pMyOdbcCommandInsertLebel.Parameters.Add("EDITSEQ", OdbcType.Bit);
            pMyOdbcCommandInsertLebel.Parameters.Add("MODIFYBY", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertLebel.Parameters.Add("DOCDATE", OdbcType.DateTime);
            // LINE is added last to match the trailing LINE column and placeholder.
            pMyOdbcCommandInsertLebel.Parameters.Add("LINE", OdbcType.Int);

            // Lists the line numbers of the type 'I' rows of one document, using the same filter
            // on EDITDOCNO and TYPE as the copy into ICTRNTMP below.
            pMyOdbcCommandCheckProduction.CommandText = "SELECT LINE FROM ICTRNFG WHERE DOCNO = ? AND EDITDOCNO = " + FrmMain.pszFalse + 
                              " AND TYPE = 'I'";
            // DOCNO is declared with 30 characters here and in pMyOdbcCommandGetCen, the two
            // commands that share the filter DOCNO = ? AND EDITDOCNO = pszFalse AND TYPE = 'I', so
            // both accept the same document numbers.
            pMyOdbcCommandCheckProduction.Parameters.Add("DOCNO", OdbcType.NVarChar, 30);
            pMyOdbcCommandCheckProduction.Parameters.Add("LINE", OdbcType.Int);

            // This has the same text as pMyOdbcCommandSumInvCen_1. A FAM code is returned only
            // when it also passes the ACTIVE filter, so an inactive code gives no row, unlike the
            // lookup in pMyOdbcCommandGet33.
            pMyOdbcCommandDeleteLebel.CommandText = "SELECT CODE FROM FAM WHERE ACTIVE = " + FrmMain.pszFalse + " AND CODE = ?";
            pMyOdbcCommandDeleteLebel.Parameters.Add("CODE", OdbcType.NVarChar, 15);

            // These inserts write TYPE 'M' rows. The variants with a trailing LINE column are for
            // callers that supply the line number themselves.
            pMyOdbcCommandInsertSerial.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                              "LOCALRETAILPRICE, LOCALUNITCOST, QTY, WAREHOUSE, DOCDATE, FTOLOCATION, LINENOTE, LOCATION, EDITVERSION, SHIPDATE, POSTED, TOLOCATION, POSTEDDATE, FTOWAREHOUSE, COMPUTERNAME, COMPUTERDATE, TYPE, CANCELLED, UNITCOST, RETAILPRICE) " +
                              "VALUES (?, GETDATE(), ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, ?, 'M', ?, ?, ?)";

            // For these 'M' inserts CREATEDATE comes from GETDATE(), EDITVERSION is the literal 1
            // and TYPE the literal 'M', so callers fill only the remaining columns, and no
            // parameter value can change the row's type.
            pMyOdbcCommandInsertSerial.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandInsertSerial.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandInsertSerial.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            pMyOdbcCommandInsertSerial.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertSerial.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            pMyOdbcCommandInsertSerial.Parameters.Add("FROMTOCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandInsertSerial.Parameters.Add("POSTED", OdbcType.NVarChar, 25);
            pMyOdbcCommandInsertSerial.Parameters.Add("CANCELLED", OdbcType.Bit);
            pMyOdbcCommandInsertSerial.Parameters.Add("TOLOCATION", OdbcType.NVarChar, 30);
            pMyOdbcCommandInsertSerial.Parameters.Add("FTOLOCATION", OdbcType.DateTime, 0);
            pMyOdbcCommandInsertSerial.Parameters.Add("COMPUTERDATE", OdbcType.DateTime, 0);
            pMyOdbcCommandInsertSerial.Parameters.Add("DOCDATE", OdbcType.DateTime);

            // The same statement as pMyOdbcCommandInsertSerial, with LINE appended as the last
            // column and the last placeholder.
            pMyOdbcCommandCode.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                "LOCALRETAILPRICE, LOCALUNITCOST, QTY, WAREHOUSE, DOCDATE, FTOLOCATION, LINENOTE, LOCATION, EDITVERSION, SHIPDATE, POSTED, TOLOCATION, POSTEDDATE, FTOWAREHOUSE, COMPUTERNAME, COMPUTERDATE, TYPE, CANCELLED, UNITCOST, RETAILPRICE, LINE) " +
                "VALUES (?, GETDATE(), ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, ?, 'M', ?, ?, ?, ?)";

            // The twelve parameters before LINE match pMyOdbcCommandInsertSerial's in name, type,
            // size and order, so the two commands can be filled by the same code, with LINE then
            // set last here.
            pMyOdbcCommandCode.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandCode.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandCode.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            pMyOdbcCommandCode.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandCode.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            pMyOdbcCommandCode.Parameters.Add("FROMTOCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandCode.Parameters.Add("POSTED", OdbcType.NVarChar, 25);
            pMyOdbcCommandCode.Parameters.Add("CANCELLED", OdbcType.Bit);
            pMyOdbcCommandCode.Parameters.Add("TOLOCATION", OdbcType.NVarChar, 30);
            pMyOdbcCommandCode.Parameters.Add("FTOLOCATION", OdbcType.DateTime, 0);
            pMyOdbcCommandCode.Parameters.Add("COMPUTERDATE", OdbcType.DateTime, 0);
            pMyOdbcCommandCode.Parameters.Add("DOCDATE", OdbcType.DateTime);
            pMyOdbcCommandCode.Parameters.Add("LINE", OdbcType.Int);

            // This inserts rather than deletes: it adds one LINE row to ICTRNTMP with the same
            // text as pMyOdbcCommandCount and pMyOdbcCommand4.
            pMyOdbcCommandDeleteSerial.CommandText = "INSERT INTO ICTRNTMP (LINE) VALUES (?)";
            pMyOdbcCommandDeleteSerial.Parameters.Add("LINE", OdbcType.Int);

            // Copies the document's line numbers into ICTRNTMP with a server-side INSERT ...
            // SELECT, so the rows never pass through the client.
            pMyOdbcCommandGetCen.CommandText = "INSERT INTO ICTRNTMP (DOCNO, LINE) SELECT DOCNO, LINE FROM ICTRNFG WHERE DOCNO = ? " +
                              "AND EDITDOCNO = " + FrmMain.pszFalse + " AND TYPE = 'I'";

            pMyOdbcCommandGetCen.Parameters.Add("DOCNO", OdbcType.NVarChar, 30);
            pMyOdbcCommandGetCen.Parameters.Add("LINE", OdbcType.Int);

            // The same ACTIVE-filtered FAM code lookup as pMyOdbcCommandDeleteLebel: an inactive
            // or unknown code returns no row.
            pMyOdbcCommandSumInvCen_1.CommandText = "SELECT CODE FROM FAM WHERE ACTIVE = " + FrmMain.pszFalse + " AND CODE = ?";
            pMyOdbcCommandSumInvCen_1.Parameters.Add("CODE", OdbcType.NVarChar, 15);

            // This variant also carries DEBITAMT and CREDITAMT for 'M' rows.
            pMyOdbcCommandGetTrans.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                "LOCALRETAILPRICE, LOCALUNITCOST, QTY, WAREHOUSE, DOCDATE, FTOLOCATION, LINENOTE, LOCATION, EDITVERSION, SHIPDATE, POSTED, TOLOCATION, POSTEDDATE, FTOWAREHOUSE, COMPUTERNAME, COMPUTERDATE, TYPE, UNITCOST, RETAILPRICE, DEBITAMT, CREDITAMT) " +
                "VALUES (?, GETDATE(), ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, ?, 'M', ?, ?, ?, ?)";

            // DEBITAMT comes before CREDITAMT in the column list, and they are the last two
            // columns, so the last two placeholders take the debit and then the credit amount.
            // This variant lists no CANCELLED or LINE column.
            pMyOdbcCommandGetTrans.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandGetTrans.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandGetTrans.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            pMyOdbcCommandGetTrans.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetTrans.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            pMyOdbcCommandGetTrans.Parameters.Add("FROMTOCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetTrans.Parameters.Add("POSTED", OdbcType.NVarChar, 25);
            pMyOdbcCommandGetTrans.Parameters.Add("CANCELLED", OdbcType.Bit);
            pMyOdbcCommandGetTrans.Parameters.Add("TOLOCATION", OdbcType.NVarChar, 30);
            pMyOdbcCommandGetTrans.Parameters.Add("CREDITAMT", OdbcType.Double);
            pMyOdbcCommandGetTrans.Parameters.Add("DEBITAMT", OdbcType.Double);
            pMyOdbcCommandGetTrans.Parameters.Add("DOCDATE", OdbcType.DateTime);

            // The same statement as pMyOdbcCommandGetTrans, with LINE appended as the last column
            // and the last placeholder.
            xec.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                "LOCALRETAILPRICE, LOCALUNITCOST, QTY, WAREHOUSE, DOCDATE, FTOLOCATION, LINENOTE, LOCATION, EDITVERSION, SHIPDATE, POSTED, TOLOCATION, POSTEDDATE, FTOWAREHOUSE, COMPUTERNAME, COMPUTERDATE, TYPE, UNITCOST, RETAILPRICE, DEBITAMT, CREDITAMT, LINE) " +
                "VALUES (?, GETDATE(), ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, ?, 'M', ?, ?, ?, ?, ?)";

            // The twelve parameters before LINE repeat pMyOdbcCommandGetTrans's in name, type,
            // size and order, so both commands can be filled the same way, with LINE then set last
            // here.
            xec.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            xec.Parameters.Add("QTY", OdbcType.Double);
            xec.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            xec.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            xec.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            xec.Parameters.Add("FROMTOCODE", OdbcType.NVarChar, 15);
            xec.Parameters.Add("POSTED", OdbcType.NVarChar, 25);
            xec.Parameters.Add("CANCELLED", OdbcType.Bit);
            xec.Parameters.Add("TOLOCATION", OdbcType.NVarChar, 30);
            xec.Parameters.Add("CREDITAMT", OdbcType.Double);
            xec.Parameters.Add("DEBITAMT", OdbcType.Double);
            xec.Parameters.Add("DOCDATE", OdbcType.DateTime);
            xec.Parameters.Add("LINE", OdbcType.Int);

            // A third command with the single-LINE ICTRNTMP insert text, with its own parameter so
            // its value stays separate from the other two.
            pMyOdbcCommand4.CommandText = "INSERT INTO ICTRNTMP (LINE) VALUES (?)";
            pMyOdbcCommand4.Parameters.Add("LINE", OdbcType.Int);

            // Returns a row only when POSTER holds exactly this code. There is no ACTIVE filter,
            // so inactive codes are matched too.
            pMyOdbcCommandTrackingSerial.CommandText = "SELECT CODE FROM POSTER WHERE CODE = ?";
            pMyOdbcCommandTrackingSerial.Parameters.Add("CODE", OdbcType.NVarChar, 40);

            // These twelve parameters are declared in this order, and any statement run through
            // xdi binds them to its placeholders by this position.
            xdi.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            xdi.Parameters.Add("CSCALEFACTOR", OdbcType.Double);
            xdi.Parameters.Add("ESCALEFACTOR", OdbcType.Double);
            xdi.Parameters.Add("GSCALEFACTOR", OdbcType.Double);
            xdi.Parameters.Add("MSCALEFACTOR", OdbcType.Double);
            xdi.Parameters.Add("CREDITAMT", OdbcType.Double);
            xdi.Parameters.Add("DEBITAMT", OdbcType.Double);
            xdi.Parameters.Add("ALLCREDITAMT", OdbcType.Double);
            xdi.Parameters.Add("MODIFYBY", OdbcType.DateTime, 0);
            xdi.Parameters.Add("QTY", OdbcType.Double);
            xdi.Parameters.Add("MODIFYDATE", OdbcType.DateTime);
            xdi.Parameters.Add("EDITVERSION", OdbcType.Int);

            // Looks up whether a bill-of-material pair already exists before one of the ICBOM
            // inserts below adds it.
            pMyOdbcCommandOtherInfo.CommandText = "SELECT CODE FROM ICBOM WHERE CODE = ? AND BOMCODE = ?";
            // A pair is found only when both the CODE and the BOMCODE match. CODE takes 40
            // characters and BOMCODE 15, the same sizes the two ICBOM inserts below declare, so a
            // pair checked here can be passed to them unchanged.
            pMyOdbcCommandOtherInfo.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            pMyOdbcCommandOtherInfo.Parameters.Add("BOMCODE", OdbcType.NVarChar, 15);

            // The four parameters are added in the order of the four columns, so each placeholder
            // is filled by the parameter named after its column.
            xdk.CommandText = "INSERT INTO ICBOM (CODE, BOMCODE, QTY, UNITCOST) VALUES (?, ?, ?, ?)";
            xdk.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            xdk.Parameters.Add("BOMCODE", OdbcType.NVarChar, 15);
            xdk.Parameters.Add("QTY", OdbcType.Double);
            xdk.Parameters.Add("UNITCOST", OdbcType.Double);

            // This inserts rather than deletes: it writes a fuller ICBOM row with unit cost, local
            // unit cost, received quantity, retail price and EDITVERSION. Its seven parameters
            // follow the column order one for one.
            pMyOdbcCommandDeleteL.CommandText = "INSERT INTO ICBOM (CODE, BOMCODE, UNITCOST, LOCALUNITCOST, RECEIVEDQTY, RETAILPRICE, EDITVERSION) VALUES (?, ?, ?, ?, ?, ?, ?)";
            pMyOdbcCommandDeleteL.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            pMyOdbcCommandDeleteL.Parameters.Add("BOMCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandDeleteL.Parameters.Add("UNITCOST", OdbcType.Double);
            pMyOdbcCommandDeleteL.Parameters.Add("LOCALUNITCOST", OdbcType.Double);
            pMyOdbcCommandDeleteL.Parameters.Add("RECEIVEDQTY", OdbcType.Double);
            pMyOdbcCommandDeleteL.Parameters.Add("RETAILPRICE", OdbcType.Double);
            // Here EDITVERSION comes from the caller as an Int, whereas every ICTRNFG insert in
            // this method writes the literal 1.
            pMyOdbcCommandDeleteL.Parameters.Add("EDITVERSION", OdbcType.Int);

            // LINE is computed as CASE WHEN ? < 1 THEN 1 ELSE ? END, which uses two placeholders.
            // A value of 0 or less is stored as 1, so 5 gives 5 and 0 gives 1. DEBITMC and
            // CREDITMC are cast to NUMERIC(18,6), which rounds to six decimals, so 1.23456789 is
            // stored as 1.234568. EDITSEQ is fixed at 0, POSTED at 'Y' and TYPE at 'R'.
            pMyOdbcCommandGetAcc.CommandText = "INSERT INTO ICTRNFG (CREATEBY, CREATEDATE, DISCOUNT, " +
                "LOCALRETAILPRICE, LOCALUNITCOST, QTY, WAREHOUSE, DOCDATE, REFDATE, LINENOTE, LOCATION, EDITVERSION, SHIPDATE, POSTEDDATE, COMPUTERNAME, COMPUTERDATE, EDITSEQ, POSTED, EDITITEM, CANCELLED, TYPE, FTOLOCATION, FTOWAREHOUSE, UNITCOST, RETAILPRICE, REFNO, REFCODE, DEBITAMT, CREDITAMT, EDITWARNING, LINE, DEBITMC, CREDITMC, REFLINE) " +
                "VALUES (?, GETDATE(), ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, 0, 'Y', 0, ?, 'R', ?, ?, ?, ?, ?, ?, ?, ?, 1, CASE WHEN ? < 1 THEN 1 ELSE ? END, CAST(? AS NUMERIC(18,6)), CAST(? AS NUMERIC(18,6)), 0)";

            // Besides the fixed values noted above, EDITITEM is the literal 0, EDITWARNING 1 and
            // REFLINE 0, and CREATEDATE comes from GETDATE(). The CASE expression reads its two
            // placeholders separately, so the caller must put the same line number in both. With 0
            // and 0 it stores 1, and with 7 and 7 it stores 7; with 3 in the first and 9 in the
            // second it stores 9, because only the first is tested.
            pMyOdbcCommandGetAcc.Parameters.Add("CREATEBY", OdbcType.NVarChar, 10);
            pMyOdbcCommandGetAcc.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("LOCALUNITCOST", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("BARCODE", OdbcType.NVarChar, 200);
            pMyOdbcCommandGetAcc.Parameters.Add("PROJECTNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetAcc.Parameters.Add("DISCOUNT", OdbcType.NVarChar, 40);
            pMyOdbcCommandGetAcc.Parameters.Add("EDITITEM", OdbcType.Bit);
            pMyOdbcCommandGetAcc.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetAcc.Parameters.Add("WAREHOUSE", OdbcType.DateTime, 0);
            pMyOdbcCommandGetAcc.Parameters.Add("FROMTOCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetAcc.Parameters.Add("CANCELLED", OdbcType.Bit);
            pMyOdbcCommandGetAcc.Parameters.Add("TOLOCATION", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("LOCALRETAILPRICE", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("UNITCOST", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("EDITSEQ", OdbcType.NVarChar, 1);
            pMyOdbcCommandGetAcc.Parameters.Add("USERFLD1", OdbcType.NVarChar, 20);
            pMyOdbcCommandGetAcc.Parameters.Add("REFCODE", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetAcc.Parameters.Add("EDITWARNING", OdbcType.Bit);
            pMyOdbcCommandGetAcc.Parameters.Add("RETAILPRICE", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("REFNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetAcc.Parameters.Add("COMPUTERNAME", OdbcType.NVarChar, 2);
            pMyOdbcCommandGetAcc.Parameters.Add("DEBITAMT", OdbcType.Double);
            pMyOdbcCommandGetAcc.Parameters.Add("REFLINE", OdbcType.NVarChar, 15);
            pMyOdbcCommandGetAcc.Parameters.Add("REFDATE", OdbcType.DateTime, 0);
            pMyOdbcCommandGetAcc.Parameters.Add("DOCDATE", OdbcType.DateTime);

            // The department rule here is the same as the one for ICDEPARTMENT above, with the
            // literal quoted the same way.
            if (FrmMain.pbDepartmentNo && FrmMain.pbIsSupervisor == false)
            {
                // Each single quote in the department number is doubled before it is spliced in,
                // so A'B becomes A''B in the SQL text, which the server reads back as A'B.
                // ICDPTGROUP and ICSUBGROUP are restricted to that same department, so a
                // restricted user sees only its groups and subgroups.
                pMyOdbcCommandGetWip.CommandText = "SELECT ICDPTGROUP.CODE FROM ICDPTGROUP WHERE ACTIVE = " + FrmMain.pszFalse + " AND DEPARTMENTNO = '" + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + "'";
                pMyOdbcCommandSumG.CommandText = "SELECT ICSUBGROUP.CODE FROM ICSUBGROUP WHERE ACTIVE = " + FrmMain.pszFalse + " AND DEPARTMENTNO = '" + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + "'";
            }
            else
            {
                pMyOdbcCommandGetWip.CommandText = "SELECT ICDPTGROUP.CODE FROM ICDPTGROUP WHERE ACTIVE = " + FrmMain.pszFalse + " ";
                pMyOdbcCommandSumG.CommandText = "SELECT ICSUBGROUP.CODE FROM ICSUBGROUP WHERE ACTIVE = " + FrmMain.pszFalse + " ";
            }

            pMyOdbcCommandGetWip.Parameters.Add("DEPTDATE", OdbcType.DateTime, 0);
            pMyOdbcCommandGetWip.Parameters.Add("DEPTTIME", OdbcType.DateTime, 0);

            pMyOdbcCommandSumG.Parameters.Add("DEPTDATE", OdbcType.DateTime, 0);
            pMyOdbcCommandSumG.Parameters.Add("DEPTTIME", OdbcType.DateTime, 0);

            // Matches a location code only if it passes the ACTIVE filter. An inactive or unknown
            // code returns no row.
            pMyOdbcCommandUpdateCen.CommandText = "SELECT CODE FROM ICLOCATION WHERE ACTIVE = " + FrmMain.pszFalse + " AND CODE = ?";
            pMyOdbcCommandUpdateCen.Parameters.Add("CODE", OdbcType.NVarChar, 15);

            // Finds a row by its full identity. Every listed column must be equal, so a null in
            // any compared column never matches.
            pMyOdbcCommandTransInMS.CommandText = "SELECT DOCNO, DOCDATE, CODE, WAREHOUSE, LOCATION, POSTED, POSTEDDATE, QTY, CANCELLED FROM ICTRNFG " +
                              "WHERE DOCNO = ? AND DOCDATE = ? AND CODE = ? AND WAREHOUSE = ? AND LOCATION = ? " +
                              "AND POSTEDDATE = ? AND CANCELLED = ?";

            // The first seven parameters are added in the order of the seven WHERE comparisons,
            // DOCNO, DOCDATE, CODE, WAREHOUSE, LOCATION, POSTEDDATE and CANCELLED, so each fills
            // the placeholder of the column it is named after.
            pMyOdbcCommandTransInMS.Parameters.Add("DOCNO", OdbcType.NVarChar, 10);
            pMyOdbcCommandTransInMS.Parameters.Add("DOCDATE", OdbcType.DateTime);
            pMyOdbcCommandTransInMS.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            pMyOdbcCommandTransInMS.Parameters.Add("WAREHOUSE", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransInMS.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransInMS.Parameters.Add("POSTEDDATE", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransInMS.Parameters.Add("CANCELLED", OdbcType.Bit);
            pMyOdbcCommandTransInMS.Parameters.Add("POSTED", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransInMS.Parameters.Add("QTY", OdbcType.Double);

            // The WHERE clause repeats the current values and adds LINE, so this updates only a
            // row that is still exactly as it was read. If another change came first, zero rows
            // are affected.
            pMyOdbcCommandTransCenAcc.CommandText = "UPDATE ICTRNFG SET DOCNO = ?, DOCDATE = ?, CODE = ?, WAREHOUSE = ?, LOCATION = ?, POSTEDDATE = ?, QTY = ?, CANCELLED = ? " +
                              "WHERE DOCNO = ? AND DOCDATE = ? AND CODE = ? AND WAREHOUSE = ? AND LOCATION = ? AND POSTEDDATE = ? AND CANCELLED = ? AND LINE = ?";

            // The SET list takes eight placeholders and the WHERE list eight more, so the new
            // values come first and the old values, ending with LINE, follow them. QTY is set but
            // never compared in WHERE, so a row whose quantity alone has changed since it was read
            // still matches and is overwritten.
            pMyOdbcCommandTransCenAcc.Parameters.Add("DOCNO", OdbcType.NVarChar, 10);
            pMyOdbcCommandTransCenAcc.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            pMyOdbcCommandTransCenAcc.Parameters.Add("WAREHOUSE", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransCenAcc.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransCenAcc.Parameters.Add("POSTED", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransCenAcc.Parameters.Add("POSTEDDATE", OdbcType.NVarChar, 15);
            pMyOdbcCommandTransCenAcc.Parameters.Add("CANCELLED", OdbcType.Bit);
            pMyOdbcCommandTransCenAcc.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandTransCenAcc.Parameters.Add("DOCDATE", OdbcType.DateTime);
            pMyOdbcCommandTransCenAcc.Parameters.Add("LINE", OdbcType.Int);

            // Removes one line from the scratch table, the reverse of the ICTRNTMP inserts by
            // LINE.
            pMyOdbcCommandGetL.CommandText = "DELETE FROM ICTRNTMP WHERE LINE = ?";
            // Only LINE is compared, so every ICTRNTMP row with that number is removed, whatever
            // its DOCNO; lines of different documents that share a number go together.
            pMyOdbcCommandGetL.Parameters.Add("LINE", OdbcType.Int);

            // Clears the scratch total for one code, document, warehouse and location. It uses the
            // same four keys that pMyOdbcCommandUpdateInv fills.
            pMyOdbcCommandSumSR.CommandText = "DELETE FROM ICTRNTMP WHERE CODE = ? AND DOCNO = ? AND WAREHOUSE = ? AND LOCATION = ?";
            // The four parameters are added in the WHERE order CODE, DOCNO, WAREHOUSE, LOCATION,
            // so each fills the comparison of the column it is named after.
            pMyOdbcCommandSumSR.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            pMyOdbcCommandSumSR.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandSumSR.Parameters.Add("WAREHOUSE", OdbcType.NVarChar, 15);
            pMyOdbcCommandSumSR.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);

            // Stores one summed quantity per code, document, warehouse and location. For example,
            // rows of 3 and -1 become a single row with QTY 2. Running it again without first
            // clearing those keys through pMyOdbcCommandSumSR adds a second total row.
            pMyOdbcCommandUpdateInv.CommandText = "INSERT INTO ICTRNTMP (CODE, DOCNO, WAREHOUSE, LOCATION, QTY) SELECT CODE, DOCNO, WAREHOUSE, LOCATION, SUM(QTY) AS QTY " +
                              "FROM ICTRNFG WHERE CODE = ? AND DOCNO = ? AND WAREHOUSE = ? AND LOCATION = ? GROUP BY CODE, DOCNO, WAREHOUSE, LOCATION";

            // The first four parameters follow the same WHERE order as pMyOdbcCommandSumSR, so the
            // same four values can be copied from that command into this one. If no ICTRNFG row
            // matches, GROUP BY yields no group and nothing is inserted, rather than a row with a
            // zero total.
            pMyOdbcCommandUpdateInv.Parameters.Add("CODE", OdbcType.NVarChar, 40);
            pMyOdbcCommandUpdateInv.Parameters.Add("DOCNO", OdbcType.NVarChar, 15);
            pMyOdbcCommandUpdateInv.Parameters.Add("WAREHOUSE", OdbcType.NVarChar, 15);
            pMyOdbcCommandUpdateInv.Parameters.Add("LOCATION", OdbcType.NVarChar, 15);
            pMyOdbcCommandUpdateInv.Parameters.Add("QTY", OdbcType.Double);

            // Overwrites the scratch quantity for one line, for example after a running total is
            // adjusted on the client.
            pMyOdbcCommandUpdateSR.CommandText = "UPDATE ICTRNTMP SET QTY = ? FROM ICTRNTMP WHERE LINE = ?";
            // UPDATE ... FROM ICTRNTMP is the T-SQL UPDATE-with-FROM form naming the same table,
            // so it acts as a plain update filtered by LINE. QTY is added first and LINE second,
            // in the order of the SET and WHERE placeholders. As with the delete by LINE, every
            // row with that number gets the new quantity.
            pMyOdbcCommandUpdateSR.Parameters.Add("QTY", OdbcType.Double);
            pMyOdbcCommandUpdateSR.Parameters.Add("LINE", OdbcType.Int);
        }

    }
}
