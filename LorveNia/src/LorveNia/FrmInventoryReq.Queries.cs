/*
 * Prepares the requisition form's ODBC commands before they are used. Each command field is
 * pointed at the shared FrmMain.ConnectionStd and then given its SQL text and a typed parameter
 * list. Several texts and parameter lists are chosen from FrmMain state (piDatabase, psTitle,
 * pbDepartmentNo, pbIsSupervisor, pszDepartmentNo, pszFalse, pdDate) and from the form's mintQty
 * field. Those values are read once, while InitializeQueries runs, so they must already be set,
 * and later changes do not reach the commands. A few parameters get values here from pdDate; the
 * rest are only declared, and the code that runs a command must fill them first.
 */
namespace LorveNia
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Drawing.Printing;
    using DevExpress.XtraEditors;
    using System.Security.Cryptography;

    public partial class FrmInventoryReq : MDIForm {
        /// <summary>
        /// Runs straight through, top to bottom, and returns nothing. Every command field must
        /// already be constructed, because each line dereferences it. Parameters.Add appends to the
        /// collection, so a second call on the same form would leave each collection with a
        /// duplicate set after the first. Positional binding and index-based filling would then no
        /// longer match, so the method should run once per form instance. All branch conditions are
        /// checked only here, so the command texts stay as they were chosen at that moment.
        /// </summary>
        private void InitializeQueries() {
            // 
            // OdbcInsCommand1
            // 
            this.OdbcInsCommand1.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcUpdCommand4
            // 
            this.OdbcUpdCommand4.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqPP
            // 
            this.OdbcSelReqPP.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqDelSub
            // 
            this.OdbcSelReqDelSub.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMLine
            // 
            this.OdbcSelReqMLine.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqDelMain
            // 
            this.OdbcSelReqDelMain.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMRcv
            // 
            this.OdbcSelReqMRcv.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMPurd
            // 
            this.OdbcSelReqMPurd.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMSubPO
            // 
            this.OdbcSelReqMSubPO.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMBlank
            // 
            this.OdbcSelReqMBlank.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMProd
            // 
            this.OdbcSelReqMProd.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcDeleteCommand1
            // 
            this.OdbcDeleteCommand1.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOrder
            // 
            this.OdbcSelReqMOrder.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMSO
            // 
            this.OdbcSelReqMSO.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcDeleteCommand9
            // 
            this.OdbcDeleteCommand9.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMQuot
            // 
            this.OdbcSelReqMQuot.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMPO
            // 
            this.OdbcSelReqMPO.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMEst
            // 
            this.OdbcSelReqMEst.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMPlan
            // 
            this.OdbcSelReqMPlan.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMComp
            // 
            this.OdbcSelReqMComp.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMPM
            // 
            this.OdbcSelReqMPM.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMSaleOrder
            // 
            this.OdbcSelReqMSaleOrder.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldIssu
            // 
            this.OdbcSelReqMOldIssu.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldSO
            // 
            this.OdbcSelReqMOldSO.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldQuot
            // 
            this.OdbcSelReqMOldQuot.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldPO
            // 
            this.OdbcSelReqMOldPO.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcDeleteCommand15
            // 
            this.OdbcDeleteCommand15.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldPlan
            // 
            this.OdbcSelReqMOldPlan.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldComp
            // 
            this.OdbcSelReqMOldComp.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldOrder
            // 
            this.OdbcSelReqMOldOrder.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqMOldSubPO
            // 
            this.OdbcSelReqMOldSubPO.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand1
            // 
            this.OdbcReqCommand1.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand2
            // 
            this.OdbcReqCommand2.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand3
            // 
            this.OdbcReqCommand3.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand4
            // 
            this.OdbcReqCommand4.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand5
            // 
            this.OdbcReqCommand5.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand6
            // 
            this.OdbcReqCommand6.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand7
            // 
            this.OdbcReqCommand7.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand8
            // 
            this.OdbcReqCommand8.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand9
            // 
            this.OdbcReqCommand9.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand10
            // 
            this.OdbcReqCommand10.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand11
            // 
            this.OdbcReqCommand11.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand12
            // 
            this.OdbcReqCommand12.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcUpdCommand3
            // 
            this.OdbcUpdCommand3.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand13
            // 
            this.OdbcReqCommand13.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand14
            // 
            this.OdbcReqCommand14.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand15
            // 
            this.OdbcReqCommand15.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand16
            // 
            this.OdbcReqCommand16.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand17
            // 
            this.OdbcReqCommand17.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand18
            // 
            this.OdbcReqCommand18.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand19
            // 
            this.OdbcReqCommand19.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand20
            // 
            this.OdbcReqCommand20.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand21
            // 
            this.OdbcReqCommand21.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand22
            // 
            this.OdbcReqCommand22.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand23
            // 
            this.OdbcReqCommand23.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand24
            // 
            this.OdbcReqCommand24.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand25
            // 
            this.OdbcReqCommand25.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcReqCommand26
            // 
            this.OdbcReqCommand26.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqDelDB
            // 
            this.OdbcSelReqDelDB.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcInsCommand3
            // 
            this.OdbcInsCommand3.Connection = FrmMain.ConnectionStd;
            // 
            // OdbcSelReqDelAll
            // 
            this.OdbcSelReqDelAll.Connection = FrmMain.ConnectionStd;
            this.OdbcSelReqDelAll.CommandText = "";
            // OdbcSelReqDelAll carries a single Int parameter, @Order, and no value is set for it
            // here.
            this.OdbcSelReqDelAll.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            // Passes OdbcSelReqAdap an INSERT-then-SELECT batch for ReqMASTER, together with
            // OdbcDeleteCommand15, through its SetInsertCommand method. The batch writes ten
            // columns from named values and then reads the same ten columns back for rows whose
            // Code equals @Code. If Code is not unique, the read-back returns every row that
            // shares that Code, not just the one inserted.
            this.OdbcSelReqAdap.SetInsertCommand("INSERT INTO ReqMASTER (Code, Description, Qualify, Modify, CreateUser, CreateDate, LastModified, LastModifier, PROJECTCODE, Used) VALUES (@Code, @Description, @Qualify, @Modify, @CreateUser, @CreateDate, @LastModified, @LastModifier, @PROJECTCODE, @Used); SELECT Code, Description, Qualify, Modify, CreateUser, CreateDate, LastModified, LastModifier, PROJECTCODE, Used FROM ReqMASTER WHERE (Code = @Code)", this.OdbcDeleteCommand15);
            // A piDatabase of 1 selects the SQL Server form, written with DATEDIFF and DATEADD.
            // Any other value selects the form that uses To_Days, INTERVAL and DAYOFYEAR. Both
            // branches bind the @PivotDateTime input below; the second form binds it once per marker.
            if (FrmMain.piDatabase == 1)
            {
                // DATEDIFF(YEAR, 0, d) counts whole years from SQL Server's base date, and DATEADD
                // adds them back to that base to give the first day of d's year. The outer
                // DATEDIFF(DAY, ...) then returns the zero-based day of the year. For example, a
                // pivot on the 60th day of its year yields 59.
                this.OdbcSelReqDelDB.CommandText = "SELECT DATEDIFF(DAY, DATEADD(YEAR, DATEDIFF(YEAR, 0, @PivotDateTime), 0), @PivotDateTime);";
            }
            else
            {
                // @PivotDateTime occurs six times in this text, three To_Days calls each using it
                // twice. The expression x - MOD(x, 28) rounds x down to a multiple of 28: for x =
                // 100 it gives 100 - 16 = 84, and for x = 56 it gives 56.
                this.OdbcSelReqDelDB.CommandText = "SELECT To_Days(@PivotDateTime-INTERVAL (DAYOFYEAR(@PivotDateTime)-1) DAY-719528)-(To_Days(@PivotDateTime-INTERVAL (DAYOFYEAR(@PivotDateTime)-1) DAY-719528)-MOD(To_Days(@PivotDateTime -interval (DAYOFYEAR(@PivotDateTime)-1) day-719528),28));";
                // The loop adds five parameters and the shared Add after the if supplies the
                // sixth, one per occurrence in the text. The ODBC provider binds parameters by
                // position, not by name, so if the text gains or loses an occurrence of
                // @PivotDateTime, this count has to change with it.
                for (int i = 0; i < 5; i++)
                {
                    // AddDays(-365) steps back exactly 365 days. When a leap day lies in between,
                    // that lands one calendar day later than AddYears(-1), which the
                    // OdbcDeleteCommand1 pivot further down uses.
                    this.OdbcSelReqDelDB.Parameters.Add("@PivotDateTime", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
                }
            }
            // Added on both paths: for SQL Server it is the only parameter, and for the other form
            // it is the sixth. Its value is fixed from pdDate when this method runs, so the pivot
            // does not move on its own while the form stays open.
            this.OdbcSelReqDelDB.Parameters.Add("@PivotDateTime", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            // Lists ReqMASTER rows whose Modify is on or before the pivot, ordered by Code. Rows
            // with a NULL Modify never satisfy <= and are left out. Neither parameter declared
            // below gets a value here.
            this.OdbcSelReqDelMain.CommandText = "SELECT Code, Description, Qualify, Modify, CreateUser, CreateDate, LastModified, LastModifier, PROJECTCODE, Used FROM ReqMASTER WHERE (Modify <= @PivotDateTime) Order By Code";
            // @Code is declared with room for 15 characters, the same width OdbcSelReqDelSub uses
            // below.
            this.OdbcSelReqDelMain.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqDelMain.Parameters.Add("@PivotDateTime", System.Data.Odbc.OdbcType.DateTime);
            // Same columns and Modify filter as OdbcSelReqDelMain, but with the newest CreateDate
            // first. This command's collection holds only @Code.
            this.OdbcSelReqDelSub.CommandText = "SELECT Code, Description, Qualify, Modify, CreateUser, CreateDate, LastModified, LastModifier, PROJECTCODE, Used FROM ReqMASTER WHERE (Modify <= @PivotDateTime) Order By CreateDate DESC";
            this.OdbcSelReqDelSub.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Chooses the text of OdbcSelReqMLine from three tests (psTitle, the department
            // restriction and mintQty), giving eight combinations. Only a non-empty psTitle, no
            // department restriction and mintQty == 1 produce the full SELECT with the BALQTY
            // column. Every other combination concatenates FrmMain.pszFalse, and in department
            // paths FrmMain.pszDepartmentNo, with the ORDER BY clause.
            if (FrmMain.psTitle == "")
            {
                // True when pbDepartmentNo is off, or when the user is a supervisor even with it
                // on. So pbDepartmentNo true with pbIsSupervisor false is the only combination
                // that reaches the text containing FrmMain.pszDepartmentNo.
                if ((! FrmMain.pbDepartmentNo) || FrmMain.pbIsSupervisor)
                {
                    // Both arms of this mintQty test assign the same concatenation, so on this
                    // path the result does not depend on mintQty.
                    if (mintQty == 1)
                    {
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                    else
                    {
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                }
                else
                {
                    // Department-restricted path: FrmMain.pszDepartmentNo is placed ahead of
                    // FrmMain.pszFalse, and both mintQty arms again build identical text.
                    if (mintQty == 1)
                    {
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                    else
                    {
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                }
            }
            else
            {
                // Same department and supervisor test as above, but for a non-empty
                // FrmMain.psTitle. It is the only branch in which mintQty changes the resulting
                // text.
                if ((!FrmMain.pbDepartmentNo) || FrmMain.pbIsSupervisor)
                {
                    if (mintQty == 1)
                    {
                        // BALQTY is a correlated subquery: for each requisition it sums INQTY
                        // minus OUTQTY over INVENTORY rows with the same CODE, FRGCODE 'PR' and
                        // DATE on or before that requisition's CREATEDATE. For example, ins of 10
                        // and 4 with an out of 3 give 11. With no matching rows, the SUMs are NULL
                        // and so is BALQTY. Used is compared with FrmMain.pszFalse inserted into
                        // the text as is.
                        this.OdbcSelReqMLine.CommandText = "SELECT ReqMASTER.Code, ReqMASTER.Description, ReqMASTER.Qualify, ReqMASTER.Modify, ReqMASTER.CreateUser, ReqMASTER.CreateDate, ReqMASTER.LastModified, ReqMASTER.LastModifier, ReqMASTER.PROJECTCODE, ReqMASTER.Used, (SELECT SUM(INQTY) - SUM(OUTQTY) FROM INVENTORY WHERE CODE = ReqMASTER.CODE AND FRGCODE = 'PR' AND DATE <= ReqMASTER.CREATEDATE)AS BALQTY  FROM ReqMASTER WHERE ReqMASTER.Used = " + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                    else
                    {
                        // A mintQty other than 1 falls back to the concatenated text, so the
                        // BALQTY column exists in the result only in the arm above.
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                }
                else
                {
                    // Department-restricted arm for a non-empty psTitle. Both mintQty choices
                    // build the same text, led by FrmMain.pszDepartmentNo.
                    if (mintQty == 1)
                    {
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                    else
                    {
                        this.OdbcSelReqMLine.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + " ORDER BY ReqMASTER.Code";
                    }
                }
            }
            // The same eight-way decision is applied to OdbcReqCommand11 and OdbcReqCommand12. In
            // every arm the two commands receive identical text, and the mintQty test never
            // changes it. Only pbDepartmentNo without pbIsSupervisor puts FrmMain.pszDepartmentNo
            // in front of FrmMain.pszFalse.
            if (FrmMain.psTitle == "")
            {
                if ((!FrmMain.pbDepartmentNo) || FrmMain.pbIsSupervisor)
                {
                    if (mintQty == 1)
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszFalse + "";
                    }
                    else
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszFalse + "";
                    }
                }
                else
                {
                    if (mintQty == 1)
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                    }
                    else
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                    }
                }
            }
            else
            {
                if ((!FrmMain.pbDepartmentNo) || FrmMain.pbIsSupervisor)
                {
                    if (mintQty == 1)
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszFalse + "";
                    }
                    else
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszFalse + "";
                    }
                }
                else
                {
                    if (mintQty == 1)
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                    }
                    else
                    {
                        this.OdbcReqCommand11.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                        this.OdbcReqCommand12.CommandText = "" + FrmMain.pszDepartmentNo + "" + FrmMain.pszFalse + "";
                    }
                }
            }
            // Both commands get @PivotDateTime and then @PivotDateTime1, both DateTime with no
            // value. Because binding is positional, the executing code has to supply the two dates
            // in this order.
            this.OdbcReqCommand11.Parameters.Add("@PivotDateTime", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcReqCommand11.Parameters.Add("@PivotDateTime1", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcReqCommand12.Parameters.Add("@PivotDateTime", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcReqCommand12.Parameters.Add("@PivotDateTime1", System.Data.Odbc.OdbcType.DateTime, 0);

            // OdbcSelReqMRcv, OdbcSelReqMBlank and OdbcSelReqMProd each get one parameter. The
            // Blank one has no name, so it can only be reached as index 0.
            this.OdbcSelReqMRcv.CommandText = "";
            this.OdbcSelReqMRcv.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcSelReqMBlank.CommandText = "";
            this.OdbcSelReqMBlank.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.OdbcSelReqMProd.CommandText = "";
            // @ReqDate is carried as NVarChar of up to 30 characters rather than a date type, as
            // in OdbcInsCommand1 and OdbcUpdCommand4, so callers pass it as text.
            this.OdbcSelReqMProd.Parameters.Add("@ReqDate", System.Data.Odbc.OdbcType.NVarChar, 30);

            // OdbcInsCommand1 declares 22 parameters. Since the ODBC provider binds by position,
            // this order is the contract with the SQL text and with any caller filling by index:
            // @Code is index 0 and @Modify is index 21.
            this.OdbcInsCommand1.CommandText = "";
            this.OdbcInsCommand1.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcInsCommand1.Parameters.Add("@Qty", System.Data.Odbc.OdbcType.Double);
            this.OdbcInsCommand1.Parameters.Add("@Remark", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcInsCommand1.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcInsCommand1.Parameters.Add("@Isworking", System.Data.Odbc.OdbcType.Bit);
            this.OdbcInsCommand1.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcInsCommand1.Parameters.Add("@ReqDate", System.Data.Odbc.OdbcType.NVarChar, 30);
            // @CreateDate, and @CloseDate further down, are DateTime with size 0. @Modify at the
            // end is DateTime too, declared without a size.
            this.OdbcInsCommand1.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcInsCommand1.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcInsCommand1.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            // @VendorNo and @CustomerNo are Double rather than integer types, so numeric keys pass
            // through a double value.
            this.OdbcInsCommand1.Parameters.Add("@VendorNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcInsCommand1.Parameters.Add("@CustomerNo", System.Data.Odbc.OdbcType.Double);
            // @Costcode holds a single character and @Status two, so longer codes do not fit these
            // declarations.
            this.OdbcInsCommand1.Parameters.Add("@Costcode", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcInsCommand1.Parameters.Add("@Confirmed", System.Data.Odbc.OdbcType.Bit);
            this.OdbcInsCommand1.Parameters.Add("@ConfirmUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcInsCommand1.Parameters.Add("@Status", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.OdbcInsCommand1.Parameters.Add("@ReceiveQty", System.Data.Odbc.OdbcType.Double);
            this.OdbcInsCommand1.Parameters.Add("@CommitQty", System.Data.Odbc.OdbcType.Double);
            this.OdbcInsCommand1.Parameters.Add("@PRNumber", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcInsCommand1.Parameters.Add("@CloseUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcInsCommand1.Parameters.Add("@CloseDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcInsCommand1.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);

            // OdbcUpdCommand4 repeats OdbcInsCommand1's 22 parameters with the same order, types
            // and sizes, then adds @Order as index 22. Index-based code can therefore fill both
            // commands the same way and set only the extra key for this one.
            this.OdbcUpdCommand4.CommandText = "";
            this.OdbcUpdCommand4.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcUpdCommand4.Parameters.Add("@Qty", System.Data.Odbc.OdbcType.Double);
            this.OdbcUpdCommand4.Parameters.Add("@Remark", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcUpdCommand4.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcUpdCommand4.Parameters.Add("@Isworking", System.Data.Odbc.OdbcType.Bit);
            this.OdbcUpdCommand4.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcUpdCommand4.Parameters.Add("@ReqDate", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcUpdCommand4.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcUpdCommand4.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcUpdCommand4.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcUpdCommand4.Parameters.Add("@VendorNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcUpdCommand4.Parameters.Add("@CustomerNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcUpdCommand4.Parameters.Add("@Costcode", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcUpdCommand4.Parameters.Add("@Confirmed", System.Data.Odbc.OdbcType.Bit);
            this.OdbcUpdCommand4.Parameters.Add("@ConfirmUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcUpdCommand4.Parameters.Add("@Status", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.OdbcUpdCommand4.Parameters.Add("@ReceiveQty", System.Data.Odbc.OdbcType.Double);
            this.OdbcUpdCommand4.Parameters.Add("@CommitQty", System.Data.Odbc.OdbcType.Double);
            this.OdbcUpdCommand4.Parameters.Add("@PRNumber", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcUpdCommand4.Parameters.Add("@CloseUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcUpdCommand4.Parameters.Add("@CloseDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcUpdCommand4.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            this.OdbcUpdCommand4.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // OdbcSelReqPP takes only an Int @Order.
            this.OdbcSelReqPP.CommandText = "";
            this.OdbcSelReqPP.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // OdbcSelReqMOrder declares 21 parameters, 14 of them with empty names, which can only
            // be set by index. The named ones sit at @Code 0, @Deptcode 7, @CreateDate 9,
            // @CreateUser 10, @Preppr 14, @Costcode 15 and @Modify 20.
            this.OdbcSelReqMOrder.CommandText = "";
            this.OdbcSelReqMOrder.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcSelReqMOrder.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMOrder.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMOrder.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMOrder.Parameters.Add("@Costcode", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMOrder.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);

            // OdbcSelReqMSO shares its first 17 entries (index 0 to 16) with OdbcSelReqMOrder,
            // then ends with an unnamed DateTime at 17, @Modify at 18 and @Order at 19, for 20 in
            // total.
            this.OdbcSelReqMSO.CommandText = "";
            this.OdbcSelReqMSO.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMSO.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.OdbcSelReqMSO.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMSO.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMSO.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMSO.Parameters.Add("@Costcode", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMSO.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMSO.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            this.OdbcSelReqMSO.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // Reads every ReqMASTER column with no WHERE clause, so the result grows with the
            // table. Its @Modify is typed Bit, whereas every other @Modify in this method is
            // DateTime.
            this.OdbcInsCommand3.CommandText = "Select * From ReqMASTER";
            this.OdbcInsCommand3.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.Bit);
            this.OdbcInsCommand3.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // @Code here allows 30 characters, wider than the 10 or 15 used by most other commands
            // in this method.
            this.OdbcUpdCommand3.CommandText = "";
            this.OdbcUpdCommand3.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcUpdCommand3.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // mintQty decides the text of OdbcDeleteCommand1, OdbcDeleteCommand9 and
            // OdbcSelReqMPO. It also decides whether OdbcDeleteCommand1 gets a dated pivot and
            // whether OdbcSelReqMEst is set up at all.
            if (mintQty == 1)
            {
                this.OdbcDeleteCommand1.CommandText = "" + FrmMain.pszFalse + "" + FrmMain.pszFalse + "";
                // Net balance of a code over all dates: SUM(INQTY) - SUM(OUTQTY) for its FRGCODE
                // 'PR' rows, with no date bound, unlike BALQTY above. For example, ins of 8 and 2
                // with an out of 5 give 5. A code with no matching rows returns QTY as NULL.
                this.OdbcDeleteCommand9.CommandText = "SELECT SUM(INQTY) - SUM(OUTQTY) AS QTY FROM INVENTORY WHERE CODE = @Code AND FRGCODE = 'PR'";
                this.OdbcSelReqMPO.CommandText = "";
            }
            else
            {
                this.OdbcDeleteCommand1.CommandText = "" + FrmMain.pszFalse + "" + FrmMain.pszFalse + "";
                // Given a value here, one calendar year before pdDate. DateTime.AddYears(-1) turns
                // a leap day into the 28th of February of the earlier year.
                this.OdbcDeleteCommand1.Parameters.Add("@PivotDateTime", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddYears(-1);
                this.OdbcDeleteCommand9.CommandText = "";
                this.OdbcSelReqMPO.CommandText = "";
                // OdbcSelReqMEst gets its text and @Order only when mintQty is not 1. With mintQty
                // == 1 this method leaves it untouched.
                this.OdbcSelReqMEst.CommandText = "";
                this.OdbcSelReqMEst.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            }
            // Appended after the branch, so @ReqNumber is index 0 when mintQty == 1 and index 1,
            // behind @PivotDateTime, otherwise. Code filling by index has to follow the same
            // mintQty test.
            this.OdbcDeleteCommand1.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            // OdbcDeleteCommand9 takes @Code up to 15 characters, the value matched against
            // INVENTORY.CODE in the mintQty == 1 text.
            this.OdbcDeleteCommand9.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 15);

            // FrmMain.pszFalse is appended to the text. @ReqDate is bound first and @ReqNumber
            // second.
            this.OdbcSelReqMQuot.CommandText = "" + FrmMain.pszFalse;
            this.OdbcSelReqMQuot.Parameters.Add("@ReqDate", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcSelReqMQuot.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);

            // OdbcSelReqMPO takes six parameters. Two share the name @Code (sizes 10 and 15), so a
            // lookup by name cannot set them separately; indexes 0 and 1 do.
            this.OdbcSelReqMPO.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcSelReqMPO.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcSelReqMPO.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcSelReqMPO.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.OdbcSelReqMPO.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            this.OdbcSelReqMPO.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // Both arms set up OdbcSelReqMPlan, OdbcSelReqMPM, OdbcSelReqMOldIssu,
            // OdbcSelReqMOldSO and OdbcSelReqMOldQuot, but OdbcSelReqMPM gets a different list in
            // each. OdbcSelReqMSaleOrder is configured only when mintQty == 1.
            if (mintQty == 1)
            {
                this.OdbcSelReqMPlan.CommandText = "";
                this.OdbcSelReqMPlan.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                // With mintQty == 1, OdbcSelReqMPM has 10 parameters: @Code, six Doubles, @Modify,
                // one more Double and @ReqNumber at index 9.
                this.OdbcSelReqMPM.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                // OdbcSelReqMSaleOrder gets 8 parameters (@Code, five Doubles, @Modify, @Order)
                // only on this path, and no CommandText is set for it in this method.
                this.OdbcSelReqMSaleOrder.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
                this.OdbcSelReqMSaleOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMSaleOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMSaleOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMSaleOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMSaleOrder.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMSaleOrder.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
                this.OdbcSelReqMSaleOrder.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
                // The lists for OdbcSelReqMOldIssu, OdbcSelReqMOldSO and OdbcSelReqMOldQuot are
                // identical in both arms, so they do not depend on mintQty.
                this.OdbcSelReqMOldIssu.CommandText = "";
                this.OdbcSelReqMOldIssu.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                this.OdbcSelReqMOldIssu.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
                this.OdbcSelReqMOldSO.CommandText = "";
                this.OdbcSelReqMOldSO.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                this.OdbcSelReqMOldSO.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
                this.OdbcSelReqMOldSO.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldSO.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.CommandText = "";
                this.OdbcSelReqMOldQuot.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                this.OdbcSelReqMOldQuot.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            }
            else
            {
                this.OdbcSelReqMPlan.CommandText = "";
                this.OdbcSelReqMPlan.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                // With mintQty other than 1, OdbcSelReqMPM has 12 parameters: @Code, seven
                // Doubles, a DateTime, a Double, @Modify and @Order at index 11. Index positions
                // differ from the other arm beyond index 6.
                this.OdbcSelReqMPM.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
                this.OdbcSelReqMPM.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMPM.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
                this.OdbcSelReqMPM.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
                this.OdbcSelReqMOldIssu.CommandText = "";
                this.OdbcSelReqMOldIssu.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                this.OdbcSelReqMOldIssu.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
                this.OdbcSelReqMOldSO.CommandText = "";
                this.OdbcSelReqMOldSO.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                this.OdbcSelReqMOldSO.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
                this.OdbcSelReqMOldSO.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldSO.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.CommandText = "";
                this.OdbcSelReqMOldQuot.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
                this.OdbcSelReqMOldQuot.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
                this.OdbcSelReqMOldQuot.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            }

            // OdbcSelReqMOldOrder is built around FrmMain.pszFalse and filtered by a single
            // @ReqNumber.
            this.OdbcSelReqMOldOrder.CommandText = "" + FrmMain.pszFalse + "";
            this.OdbcSelReqMOldOrder.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            // OdbcSelReqMOldSubPO and OdbcReqCommand1 both take @ReqNumber followed by @CloseUser,
            // in that order.
            this.OdbcSelReqMOldSubPO.CommandText = "" + FrmMain.pszFalse + "";
            this.OdbcSelReqMOldSubPO.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcSelReqMOldSubPO.Parameters.Add("@CloseUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand1.CommandText = "" + FrmMain.pszFalse;
            this.OdbcReqCommand1.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand1.Parameters.Add("@CloseUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            // OdbcReqCommand4 needs only @Order, as do OdbcReqCommand15 and OdbcReqCommand23
            // further down.
            this.OdbcReqCommand4.CommandText = "";
            this.OdbcReqCommand4.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            // OdbcReqCommand3 takes two unnamed Doubles, at indexes 0 and 1, then @Order.
            // OdbcReqCommand25 below repeats this shape.
            this.OdbcReqCommand3.CommandText = "";
            this.OdbcReqCommand3.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand3.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand3.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // OdbcReqCommand16 takes one @CreateUser around FrmMain.pszFalse, the same arrangement
            // OdbcReqCommand21 uses below.
            this.OdbcReqCommand16.CommandText = "" + FrmMain.pszFalse + "";
            this.OdbcReqCommand16.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            // OdbcReqCommand13 declares 9 parameters, ending with @Modify. OdbcReqCommand14
            // repeats them in the same order and adds @Order as index 9.
            this.OdbcReqCommand13.CommandText = "";
            this.OdbcReqCommand13.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcReqCommand13.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand13.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand13.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand13.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand13.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand13.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcReqCommand13.Parameters.Add("@VendorNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand13.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            this.OdbcReqCommand14.CommandText = "";
            this.OdbcReqCommand14.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcReqCommand14.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand14.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand14.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand14.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand14.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand14.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcReqCommand14.Parameters.Add("@VendorNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand14.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            this.OdbcReqCommand14.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            this.OdbcReqCommand15.CommandText = "";
            this.OdbcReqCommand15.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            // OdbcReqCommand19 takes @ReqNumber, two unnamed NVarChar(15) values and @Deptcode.
            // OdbcReqCommand17 repeats these four and adds an unnamed Double at index 4.
            this.OdbcReqCommand19.CommandText = "";
            this.OdbcReqCommand19.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand19.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand19.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand19.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand17.CommandText = "";
            this.OdbcReqCommand17.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand17.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand17.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand17.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand17.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            // OdbcReqCommand18 takes one unnamed Double, then @Order. OdbcReqCommand26 below has
            // the same shape.
            this.OdbcReqCommand18.CommandText = "";
            this.OdbcReqCommand18.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand18.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);

            // Both arms assign the same concatenation, so OdbcReqCommand20's text does not depend
            // on mintQty. Its single @ReqNumber is added after the branch.
            if (mintQty == 1)
            {
                this.OdbcReqCommand20.CommandText = "" + FrmMain.pszFalse + "";
            }
            else
            {
                this.OdbcReqCommand20.CommandText = "" + FrmMain.pszFalse + "";
            }
            this.OdbcReqCommand20.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand21.CommandText = "" + FrmMain.pszFalse + "";
            this.OdbcReqCommand21.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);

            // OdbcReqCommand24 declares 14 parameters, mixing named and unnamed entries. Among
            // them are an unnamed NVarChar(25) at index 6, an unnamed Int at index 11 and an
            // unnamed one-character value at index 12.
            this.OdbcReqCommand24.CommandText = "";
            this.OdbcReqCommand24.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcReqCommand24.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand24.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand24.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand24.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcReqCommand24.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand24.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.OdbcReqCommand24.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcReqCommand24.Parameters.Add("@ReqDate", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcReqCommand24.Parameters.Add("@VendorNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand24.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand24.Parameters.Add("", System.Data.Odbc.OdbcType.Int);
            this.OdbcReqCommand24.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcReqCommand24.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            // OdbcReqCommand22 repeats OdbcReqCommand24's 14 parameters in the same order and adds
            // @Order as index 14, so both can be filled by the same index-based code.
            this.OdbcReqCommand22.CommandText = "";
            this.OdbcReqCommand22.Parameters.Add("@Code", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.OdbcReqCommand22.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand22.Parameters.Add("@ReqNumber", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.OdbcReqCommand22.Parameters.Add("@Deptcode", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand22.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.OdbcReqCommand22.Parameters.Add("@CreateUser", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.OdbcReqCommand22.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.OdbcReqCommand22.Parameters.Add("@Preppr", System.Data.Odbc.OdbcType.Bit);
            this.OdbcReqCommand22.Parameters.Add("@ReqDate", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.OdbcReqCommand22.Parameters.Add("@VendorNo", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand22.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand22.Parameters.Add("", System.Data.Odbc.OdbcType.Int);
            this.OdbcReqCommand22.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.OdbcReqCommand22.Parameters.Add("@Modify", System.Data.Odbc.OdbcType.DateTime);
            this.OdbcReqCommand22.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            // Two unnamed Doubles and then @Order, the same layout as OdbcReqCommand3.
            this.OdbcReqCommand25.CommandText = "";
            this.OdbcReqCommand25.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand25.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand25.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            // One unnamed Double and then @Order, the same layout as OdbcReqCommand18.
            this.OdbcReqCommand26.CommandText = "";
            this.OdbcReqCommand26.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.OdbcReqCommand26.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
            // Last command set up here. It takes only @Order, and like the others its value is
            // left for the code that runs it.
            this.OdbcReqCommand23.CommandText = "";
            this.OdbcReqCommand23.Parameters.Add("@Order", System.Data.Odbc.OdbcType.Int);
        }
    }
}
