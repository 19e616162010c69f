/*
 * Builds the ODBC commands this form uses to read and write sales quotations: header rows in
 * T_SLQTHDR, their detail lines in T_SLQTDTL, job-cost rows in T_SLQTJCDTL, and lookups into T_CUS
 * and T_SLINV_OTH_AMT. InitializeCommands first points every command it later configures at the
 * one connection object in FrmMain.ConnectionStd, then gives each its SQL text and parameter list.
 * Several statements take values from FrmMain (the false literal, the department number, the
 * sales-authority clause) and from jyo by string concatenation, so their text is fixed when this
 * method runs and does not follow later changes to those values. FrmMain's department and
 * supervisor flags decide which version of the header listing and the date-range queries is built.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace LorveNia
{
	public partial class FrmSalesDemoRT : MDIForm
	{
        /// <summary>
        /// Wires up the command objects in three stages: assign the shared connection, hand jvp to
        /// jxb, then set text and parameters command by command. For the ODBC provider, parameters
        /// are matched by their position in each Parameters collection, not by their names.
        /// Reordering Add calls therefore changes which value reaches which spot in the SQL, even
        /// when the names still look right.
        /// </summary>
        private void InitializeCommands()
        {
            // All of these commands reference the same connection object, so opening or closing
            // it, or a transaction begun on it, affects all of them at once. This block runs
            // before any CommandText is set, so each command already has its connection when the
            // statements below are attached.
            this.juq.Connection = FrmMain.ConnectionStd;
            this.jur.Connection = FrmMain.ConnectionStd;
            this.jus.Connection = FrmMain.ConnectionStd;
            this.jut.Connection = FrmMain.ConnectionStd;
            this.juu.Connection = FrmMain.ConnectionStd;
            this.juv.Connection = FrmMain.ConnectionStd;
            this.juw.Connection = FrmMain.ConnectionStd;
            this.jux.Connection = FrmMain.ConnectionStd;
            this.juy.Connection = FrmMain.ConnectionStd;
            this.juz.Connection = FrmMain.ConnectionStd;
            this.jva.Connection = FrmMain.ConnectionStd;
            this.jvb.Connection = FrmMain.ConnectionStd;
            this.jvc.Connection = FrmMain.ConnectionStd;
            this.jvd.Connection = FrmMain.ConnectionStd;
            this.jve.Connection = FrmMain.ConnectionStd;
            this.jvg.Connection = FrmMain.ConnectionStd;
            this.jvh.Connection = FrmMain.ConnectionStd;
            this.jvi.Connection = FrmMain.ConnectionStd;
            this.jvj.Connection = FrmMain.ConnectionStd;
            this.jvk.Connection = FrmMain.ConnectionStd;
            this.jvl.Connection = FrmMain.ConnectionStd;
            this.jvm.Connection = FrmMain.ConnectionStd;
            this.jvn.Connection = FrmMain.ConnectionStd;
            this.jvo.Connection = FrmMain.ConnectionStd;
            this.jvp.Connection = FrmMain.ConnectionStd;
            this.jvq.Connection = FrmMain.ConnectionStd;
            this.jvr.Connection = FrmMain.ConnectionStd;
            this.jvs.Connection = FrmMain.ConnectionStd;
            this.jvt.Connection = FrmMain.ConnectionStd;
            this.jvu.Connection = FrmMain.ConnectionStd;
            this.jvv.Connection = FrmMain.ConnectionStd;
            this.jvw.Connection = FrmMain.ConnectionStd;
            this.jvx.Connection = FrmMain.ConnectionStd;
            this.jvy.Connection = FrmMain.ConnectionStd;
            this.jvz.Connection = FrmMain.ConnectionStd;
            this.jwa.Connection = FrmMain.ConnectionStd;
            this.jwb.Connection = FrmMain.ConnectionStd;
            this.jwc.Connection = FrmMain.ConnectionStd;
            this.jwd.Connection = FrmMain.ConnectionStd;
            this.jwf.Connection = FrmMain.ConnectionStd;
            this.jwg.Connection = FrmMain.ConnectionStd;
            this.jwe.Connection = FrmMain.ConnectionStd;
            this.jwh.Connection = FrmMain.ConnectionStd;
            this.jwi.Connection = FrmMain.ConnectionStd;
            this.jwj.Connection = FrmMain.ConnectionStd;
            this.jwk.Connection = FrmMain.ConnectionStd;
            this.jwn.Connection = FrmMain.ConnectionStd;
            this.jwo.Connection = FrmMain.ConnectionStd;
            this.jwp.Connection = FrmMain.ConnectionStd;
            this.jwq.Connection = FrmMain.ConnectionStd;
            this.jwr.Connection = FrmMain.ConnectionStd;
            // jvp has its connection from the assignment above by the time it is passed here
            // together with the detail table name.
            this.jxb.SetInsertCommand("T_SLQTDTL", this.jvp);
            // juv, jut and jwn share one shape: they stamp CHANGED on every row of an order in the
            // header table, the other-amount table and T_SOHDRBUF respectively. Each has two
            // parameters, the new CHANGED value first and the order number second, in the same
            // order as they appear in the text.
            this.juv.CommandText = "UPDATE [T_SLQTHDR] SET  CHANGED = @CHANGED WHERE(([ORDERNUMBER] = @Original_ORDERNUMBER))";
            this.juv.Parameters.Add("@CHANGED", OdbcType.NVarChar, 15);
            this.juv.Parameters.Add("@Original_ORDERNUMBER", OdbcType.DateTime);
            // No other column narrows this update, so every T_SLINV_OTH_AMT row carrying the order
            // number gets the same CHANGED value.
            this.jut.CommandText = "UPDATE [T_SLINV_OTH_AMT] SET  CHANGED = @CHANGED WHERE(([ORDERNUMBER] = @Original_ORDERNUMBER))";
            this.jut.Parameters.Add("@CHANGED", OdbcType.NVarChar, 15);
            this.jut.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            this.jwn.CommandText = "UPDATE T_SOHDRBUF SET CHANGED = @CHANGED WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            this.jwn.Parameters.Add("@CHANGED", OdbcType.NVarChar, 15);
            this.jwn.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Chooses the header listing by scope. If FrmMain.pbDepartmentNo is false, or the user
            // is a supervisor, all departments are listed and the sales-authority clause is added.
            // Otherwise the listing is limited to FrmMain.pszDepartmentNo. For example,
            // pbDepartmentNo true with pbIsSupervisor false takes the else branch, while
            // pbDepartmentNo false takes this branch whatever the supervisor flag holds.
            if (!(FrmMain.pbDepartmentNo) || FrmMain.pbIsSupervisor)
            {
                // jyo is spliced directly between the table name and WHERE, so whatever it holds
                // must be valid SQL in that position. pszSalesAuthorityReq follows the false
                // literal inside the same parenthesis with no operator in between, so its text has
                // to supply its own leading connective. Both listings end with ORDER BY
                // ORDERNUMBER, which gives rows in order-number order.
                this.juu.CommandText = "SELECT        ORDERNUMBER, QUOTATIONNUMBER, CUSTNO, ORDERUPDID, CHANGED, APPROVAL ,DEPARTMENTNO,APPROVED, " + "  QUOTATIONDATE,QUOTATIONTIME, VALIDDAYS, STATUS, EXPIREDATE, QUOTENUMBERPREFIX,DELFLAG, REMARK,FORCOMINGDAYS,  " + "LASTUPDATE, CNAME, DLMODE, TOTAL, SOTYPE, SERVICECHARGE, SERVICECHARGEAMT, TAXINDEX,TAXRATE, TAXAMT, TOTALAMT, SHIPFROMADDR," + "  SHIPFROMADDR2, SHIPFROMADDR3, SHIPFROMADDR4, DISCAVECUST, ADDITIONALDISC, CUSTNO, CUST_DEBT_ACCT_NO, CUST_SALES_LOC, CURRCODE, REMARK, " + "   CUST_BRN_ID, GROUPCODE, " + "  DELFLAG, USRGRP, DOCDPRNGUID, DTACTID, DTUPDUSR, DTUPDDTM, SYSMACADDR1, BRANCH_NO,CHSTAFFNAME,AGENTCODE,SALESCAT,GST_INCLUDED, " + "   PRINTED, BILL_TO_OTHER_COMP, BILL_TO_OTHER_BR, COMPANY_CURRCODE, COMPANY_DAILYRATE, HOMECURRENCYCODE, HOME_DAILYRATE, PRINT_PRICE, " + "  TAX_EXE_CODE, TAX_EXE_FORM_NO, TAX_EXE_START_DATE, TAX_EXE_END_DATE" + " " + "FROM            T_SLQTHDR" + jyo + " WHERE (DELFLAG = " + FrmMain.pszFalse + FrmMain.pszSalesAuthorityReq + ") ORDER BY ORDERNUMBER";
            }
            else
            {
                // The department filter here is a literal built from FrmMain.pszDepartmentNo
                // rather than a parameter, so the command text matches whatever department number
                // was current when this method ran. This branch leaves out the sales-authority
                // clause entirely.
                this.juu.CommandText = "SELECT       ORDERNUMBER, QUOTATIONNUMBER, CUSTNO, ORDERUPDID, CHANGED, APPROVAL ,DEPARTMENTNO,APPROVED,  " + "  QUOTATIONDATE,QUOTATIONTIME, VALIDDAYS, STATUS, EXPIREDATE, QUOTENUMBERPREFIX,DELFLAG, REMARK,FORCOMINGDAYS,  " + "  LASTUPDATE, CNAME, DLMODE, TOTAL, SOTYPE, SERVICECHARGE, SERVICECHARGEAMT, TAXINDEX,TAXRATE, TAXAMT, TOTALAMT,  " + " SHIPFROMADDR, SHIPFROMADDR2, SHIPFROMADDR3, SHIPFROMADDR4, DISCAVECUST,  " + "  ADDITIONALDISC, CUSTNO, CUST_DEBT_ACCT_NO, CUST_SALES_LOC, CURRCODE, REMARK, CUST_BRN_ID, GROUPCODE, DELFLAG, USRGRP, DOCDPRNGUID, DTACTID, DTUPDUSR, DTUPDDTM,  " + " SYSMACADDR1, BRANCH_NO,CHSTAFFNAME,AGENTCODE,SALESCAT,GST_INCLUDED, PRINTED, BILL_TO_OTHER_COMP, BILL_TO_OTHER_BR, COMPANY_CURRCODE,  " + "  COMPANY_DAILYRATE, HOMECURRENCYCODE, HOME_DAILYRATE, PRINT_PRICE, TAX_EXE_CODE, TAX_EXE_FORM_NO, TAX_EXE_START_DATE, TAX_EXE_END_DATE" + " " + "FROM            T_SLQTHDR" + jyo + " WHERE       DEPARTMENTNO = " + FrmMain.pszDepartmentNo + "  AND    DELFLAG = " + FrmMain.pszFalse + " ORDER BY ORDERNUMBER";
            }
            // Reads one customer's name and three address lines by customer number. A number with
            // no matching T_CUS row returns an empty result rather than an error.
            this.juw.CommandText = "SELECT CUSTNO, NAME, ADD1, ADD2, ADD3 FROM   T_CUS  " + "WHERE  (CUSTNO = @Param1)";
            this.juw.Parameters.Add("@Param1", OdbcType.NVarChar, 40);
            // Returns each area code used on an order's detail lines once. WITH (NOLOCK) reads
            // without taking shared locks, so the list can include rows from transactions that are
            // not yet committed.
            this.juz.CommandText = "SELECT DISTINCT AREACODE  FROM      T_SLQTDTL  WITH (NOLOCK) \tWHERE   (ORDERNUMBER = @Param1)";
            this.juz.Parameters.Add("@Param1", OdbcType.NVarChar, 13);
            // Fetches the other-amount rows for one invoice number, including the tax index, rate
            // and amount and the order number they belong to.
            this.jva.CommandText = "SELECT        INVOICENUMBER, SODOCINVPRFSTNUM, TAXINDEX, TAXRATE, TAXAMT, CUSTNO, ORDERNUMBER FROM            T_SLINV_OTH_AMT   \tWHERE        (INVOICENUMBER = @Param1)";
            this.jva.Parameters.Add("@Param1", OdbcType.NVarChar, 30);
            // Returns the count as STATCNT. A detail line is counted when either CLOSED or USERSPF
            // equals the false literal. For example, a line with CLOSED true but USERSPF false
            // still counts, and only lines where both flags differ from the false literal are left
            // out. NOLOCK applies here as well.
            this.jvb.CommandText = "SELECT  COUNT(ORDERNUMBER) as STATCNT FROM dbo.T_SLQTDTL  WITH (NOLOCK) WHERE   " +
                "(ORDERNUMBER = @Param1)   AND ((CLOSED = " + FrmMain.pszFalse + ") OR" +
                " (USERSPF = " + FrmMain.pszFalse + ")) ";
            this.jvb.Parameters.Add("@Param1", OdbcType.NVarChar, 13);
            // Only APPROVAL and CHANGED are written here. The other parameters are still bound by
            // position after the order number, so their order and count must not change.
            this.juq.CommandText = "UPDATE T_SLQTHDR SET APPROVAL = @APPROVAL, CHANGED = @CHANGED\tWHERE ORDERNUMBER = @Original_ORDERNUMBER";
            this.juq.Parameters.Add("@APPROVAL", OdbcType.NVarChar, 10);
            this.juq.Parameters.Add("@CHANGED", OdbcType.Double);
            this.juq.Parameters.Add("@Original_ORDERNUMBER", OdbcType.DateTime);
            // The names and types from here through @VALIDDAYS1 are the same set, in the same
            // order, that jus declares for its SET list below.
            this.juq.Parameters.Add("@CNAME", OdbcType.NVarChar, 200);
            this.juq.Parameters.Add("@CUSTNO", OdbcType.NVarChar, 40);
            this.juq.Parameters.Add("@DELFLAG", OdbcType.Bit);
            this.juq.Parameters.Add("@DLMODE", OdbcType.NVarChar, 15);
            this.juq.Parameters.Add("@EXPIREDATE", OdbcType.NVarChar, 30);
            this.juq.Parameters.Add("@LASTUPDATE", OdbcType.DateTime, 0);
            this.juq.Parameters.Add("@ORDERUPDID", OdbcType.NVarChar, 15);
            this.juq.Parameters.Add("@PRINTED", OdbcType.Bit);
            this.juq.Parameters.Add("@QUOTATIONDATE", OdbcType.Double);
            this.juq.Parameters.Add("@QUOTATIONTIME", OdbcType.Double);
            this.juq.Parameters.Add("@QUOTENUMBERPREFIX", OdbcType.NVarChar, 1);
            this.juq.Parameters.Add("@REMARK", OdbcType.Bit);
            this.juq.Parameters.Add("@SERVICECHARGE", OdbcType.NVarChar, 15);
            this.juq.Parameters.Add("@SOTYPE", OdbcType.NVarChar, 2);
            this.juq.Parameters.Add("@TAXAMT", OdbcType.Double);
            this.juq.Parameters.Add("@TOTALAMT", OdbcType.Double);
            this.juq.Parameters.Add("@TAXINDEX", OdbcType.NVarChar, 15);
            this.juq.Parameters.Add("@TAXRATE", OdbcType.NVarChar, 15);
            this.juq.Parameters.Add("@TOTAL", OdbcType.Int);
            this.juq.Parameters.Add("@VALIDDAYS", OdbcType.NVarChar, 15);
            this.juq.Parameters.Add("@VALIDDAYS1", OdbcType.DateTime, 0);
            // Rewrites 23 header columns for one order. The text is split across string pieces,
            // some in mid-identifier (for example "@EXP" and "IREDATE"), which only work when
            // joined. An edit must therefore keep the pieces adjacent and must not add spaces at
            // the breaks.
            this.jus.CommandText = "UPDATE      T_SLQTHDR SET                  APPROVAL = @APPROVAL, CHANGED = @CHANGED, CNAME = @CNAME, CUSTNO = @CUSTNO,   " +
                "              DELFLAG = @DELFLAG, DLMODE = @DLMODE, EXPIREDATE = @EXP" +
                "IREDATE, LASTUPDATE = @LASTUPDATE,           ORDERUPDID = @ORDERUPDID, PR" +
                "INTED = @PRINTED, QUOTATIONDATE = @QUOTATIONDATE,    QUOTATIONTIME " +
                "= @QUOTATIONTIME, QUOTENUMBERPREFIX = @QUOTENUMBERPREFIX, REMARK = @R" +
                "EMARK,                  SERVICECHARGE = @SERVICECHARGE, SOTYPE = " +
                "@SOTYPE, TAXAMT = @TAXAMT, TOTALAMT = @TOTALAMT, TAXINDEX = @TAXINDEX," +
                "             TAXRATE = @TAXRATE,                  TOTAL = @TOTAL,   " +
                "               VALIDDAYS = @VALIDDAYS, VALIDDAYS1 = @VALIDDAYS1   WH" +
                "ERE                 (ORDERNUMBER = @Original_ORDERNUMBER) ";
            // These Adds follow the SET list one to one, from @APPROVAL through @VALIDDAYS1, and
            // the WHERE value @Original_ORDERNUMBER comes after them.
            this.jus.Parameters.Add("@APPROVAL", OdbcType.NVarChar, 10);
            this.jus.Parameters.Add("@CHANGED", OdbcType.Double);
            this.jus.Parameters.Add("@CNAME", OdbcType.NVarChar, 200);
            this.jus.Parameters.Add("@CUSTNO", OdbcType.NVarChar, 40);
            this.jus.Parameters.Add("@DELFLAG", OdbcType.Bit);
            this.jus.Parameters.Add("@DLMODE", OdbcType.NVarChar, 15);
            this.jus.Parameters.Add("@EXPIREDATE", OdbcType.NVarChar, 30);
            this.jus.Parameters.Add("@LASTUPDATE", OdbcType.DateTime, 0);
            this.jus.Parameters.Add("@ORDERUPDID", OdbcType.NVarChar, 15);
            this.jus.Parameters.Add("@PRINTED", OdbcType.Bit);
            this.jus.Parameters.Add("@QUOTATIONDATE", OdbcType.Double);
            this.jus.Parameters.Add("@QUOTATIONTIME", OdbcType.Double);
            this.jus.Parameters.Add("@QUOTENUMBERPREFIX", OdbcType.NVarChar, 1);
            this.jus.Parameters.Add("@REMARK", OdbcType.Bit);
            this.jus.Parameters.Add("@SERVICECHARGE", OdbcType.NVarChar, 15);
            this.jus.Parameters.Add("@SOTYPE", OdbcType.NVarChar, 2);
            this.jus.Parameters.Add("@TAXAMT", OdbcType.Double);
            this.jus.Parameters.Add("@TOTALAMT", OdbcType.Double);
            this.jus.Parameters.Add("@TAXINDEX", OdbcType.NVarChar, 15);
            this.jus.Parameters.Add("@TAXRATE", OdbcType.NVarChar, 15);
            this.jus.Parameters.Add("@TOTAL", OdbcType.Int);
            this.jus.Parameters.Add("@VALIDDAYS", OdbcType.NVarChar, 15);
            this.jus.Parameters.Add("@VALIDDAYS1", OdbcType.DateTime, 0);
            this.jus.Parameters.Add("@Original_ORDERNUMBER", OdbcType.DateTime);
            this.jus.Parameters.Add("@ORDERNUMBER", OdbcType.Int);
            // Removes the header row for one order. jvu and jwe below carry this same statement.
            // Detail and job-cost rows for the order are not touched by it.
            this.jur.CommandText = "DELETE FROM T_SLQTHDR WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            this.jur.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // The WHERE clause names only the order number, so every detail line of that order
            // receives the same values in one execution, not a single line. There are 18 SET
            // columns and then the key.
            this.jvc.CommandText = "UPDATE  T_SLQTDTL  SET  LOCATION = @LOCATION, SALES_REQ_ID = @SALES_REQ_ID,\tWRI" +
                "TEOFF = @WRITEOFF, AREACODE = @AREACODE, LASTUPDATE = @LASTUPDATE," +
                "\tDESCRIPTION = @DESCRIPTION, CLOSED = @CLOSED, SCHED_DATE = @SCHED_DAT" +
                "E,\tREASON_CODE = @REASON_CODE, REMARK = @REMARK, UNITPRICE = @UNITPRICE" +
                ", PSTATUS = @PSTATUS,\tCMPLTD = @CMPLTD, CHANGED = @CHANGED,  CTRLREPNO =" +
                " @CTRLREPNO, ORDERUPDID = @ORDERUPDID, DELFLAG = @DELFLAG, DTUPDDTM = " +
                "@DTUPDDTM WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            // The Add order from @LOCATION through @DTUPDDTM matches the SET list, and
            // @Original_ORDERNUMBER after it matches the WHERE clause.
            this.jvc.Parameters.Add("@LOCATION", OdbcType.Double);
            this.jvc.Parameters.Add("@SALES_REQ_ID", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@WRITEOFF", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@AREACODE", OdbcType.NVarChar, 10);
            this.jvc.Parameters.Add("@LASTUPDATE", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@DESCRIPTION", OdbcType.NVarChar, 200);
            this.jvc.Parameters.Add("@CLOSED", OdbcType.Bit);
            this.jvc.Parameters.Add("@SCHED_DATE", OdbcType.DateTime, 0);
            this.jvc.Parameters.Add("@REASON_CODE", OdbcType.Bit);
            this.jvc.Parameters.Add("@REMARK", OdbcType.NVarChar, 1);
            this.jvc.Parameters.Add("@UNITPRICE", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@PSTATUS", OdbcType.Bit);
            this.jvc.Parameters.Add("@CMPLTD", OdbcType.NVarChar, 13);
            this.jvc.Parameters.Add("@CHANGED", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@CTRLREPNO", OdbcType.DateTime, 0);
            this.jvc.Parameters.Add("@ORDERUPDID", OdbcType.NVarChar, 1);
            this.jvc.Parameters.Add("@DELFLAG", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@DTUPDDTM", OdbcType.DateTime, 0);
            this.jvc.Parameters.Add("@Original_ORDERNUMBER", OdbcType.DateTime);
            this.jvc.Parameters.Add("@TAXRATE", OdbcType.NVarChar, 15);
            this.jvc.Parameters.Add("@DLMODE", OdbcType.NVarChar, 15);
            // A two-statement batch: it inserts one detail line and then selects all detail lines
            // for the same order number. The select includes ATRACTIONID and APPROVALSEQ, which
            // the insert does not write, so a reader over this command sees those database-set
            // columns as well as every other line of the order, not only the new one.
            this.jvd.CommandText = "INSERT INTO T_SLQTDTL (ORDERNUMBER, LOCATION, SALES_REQ_ID, WRITEOFF, AREACODE, LA" +
                "STUPDATE, DESCRIPTION, CLOSED, SCHED_DATE, REASON_CODE, REMARK, UNITPRICE, " +
                "PSTATUS, CMPLTD, CHANGED, CTRLREPNO, ORDERUPDID, DELFLAG, DTUPDDTM" +
                ") VALUES (@ORDERNUMBER, @LOCATION, @SALES_REQ_ID, @WRITEOFF, @AREACODE" +
                ", @LASTUPDATE, @DESCRIPTION, @CLOSED, @SCHED_DATE, @REASON_CODE, @REMARK, @" +
                "UNITPRICE, @PSTATUS, @CMPLTD, @CHANGED, @CTRLREPNO, @ORDERUPDID, @DELFLAG, " +
                "@DTUPDDTM);SELECT ATRACTIONID, ORDERNUMBER, LOCATION, SALES_REQ_ID, WRITEOFF" +
                ", AREACODE, LASTUPDATE, DESCRIPTION, CLOSED, SCHED_DATE, REASON_CODE, REMAR" +
                "K, UNITPRICE, PSTATUS, CMPLTD, CHANGED, CTRLREPNO, ORDERUPDID, DELFLAG, DTU" +
                "PDDTM, APPROVALSEQ FROM dbo.T_SLQTDTL WHERE (ORDERNUMBER = @ORDERNUMBER)";
            // These Adds do not mirror the column list. Because binding is positional, the values
            // placed in each slot decide what reaches each column, and @ORDERNUMBER is used twice
            // in the text, once in VALUES and once in the final WHERE.
            this.jvd.Parameters.Add("@AREACODE", OdbcType.NVarChar, 10);
            this.jvd.Parameters.Add("@CHANGED", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@CLOSED", OdbcType.Bit);
            this.jvd.Parameters.Add("@CMPLTD", OdbcType.NVarChar, 13);
            this.jvd.Parameters.Add("@CTRLREPNO", OdbcType.DateTime, 0);
            this.jvd.Parameters.Add("@DELFLAG", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@TAXRATE", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@DLMODE", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@DESCRIPTION", OdbcType.NVarChar, 200);
            this.jvd.Parameters.Add("@DTUPDDTM", OdbcType.DateTime, 0);
            this.jvd.Parameters.Add("@LASTUPDATE", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@LOCATION", OdbcType.Double);
            this.jvd.Parameters.Add("@ORDERUPDID", OdbcType.NVarChar, 1);
            this.jvd.Parameters.Add("@PSTATUS", OdbcType.Bit);
            this.jvd.Parameters.Add("@REASON_CODE", OdbcType.Bit);
            this.jvd.Parameters.Add("@REMARK", OdbcType.NVarChar, 1);
            this.jvd.Parameters.Add("@SALES_REQ_ID", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@SCHED_DATE", OdbcType.DateTime, 0);
            this.jvd.Parameters.Add("@UNITPRICE", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@WRITEOFF", OdbcType.NVarChar, 15);
            this.jvd.Parameters.Add("@Original_ORDERNUMBER", OdbcType.DateTime);
            this.jvd.Parameters.Add("@ORDERNUMBER", OdbcType.Int);
            // Changes only the expiry date of one header, keyed by @ORDERNUMBER. The expiry date
            // is held as text up to 30 characters.
            this.jwd.CommandText = "UPDATE T_SLQTHDR SET EXPIREDATE = @EXPIREDATE WHERE (ORDERNUMBER = @ORDERNUMBER)";
            this.jwd.Parameters.Add("@EXPIREDATE", OdbcType.NVarChar, 30);
            this.jwd.Parameters.Add("@ORDERNUMBER", OdbcType.Int);
            // Deletes every detail line of an order whatever its state. Compare jvs below, which
            // removes only lines that are still open.
            this.jve.CommandText = "DELETE  T_SLQTDTL WHERE          ORDERNUMBER = @Original_ORDERNUMBER";
            this.jve.Parameters.Add("@Original_ORDERNUMBER", OdbcType.NVarChar, 15);
            // Like jvc, this updates all detail lines of the order together, here only their
            // approval, area code, changed stamp, delete flag and last-update value.
            this.jvg.CommandText = "UPDATE   T_SLQTDTL SET        APPROVAL = @APPROVAL, AREACODE = @AREACODE, CHANGED " +
                "= @CHANGED, DELFLAG = @DELFLAG, LASTUPDATE = @LASTUPDATE WHERE (ORDERNUMB" +
                "ER = @Original_ORDERNUMBER)";
            this.jvg.Parameters.Add("@APPROVAL", OdbcType.NVarChar, 10);
            this.jvg.Parameters.Add("@AREACODE", OdbcType.NVarChar, 15);
            this.jvg.Parameters.Add("@CHANGED", OdbcType.DateTime, 0);
            this.jvg.Parameters.Add("@DELFLAG", OdbcType.Bit);
            this.jvg.Parameters.Add("@LASTUPDATE", OdbcType.DateTime);
            this.jvg.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Moves every detail line from one order number to another. For example, @ORDERNUMBER
            // 1006 with @Original_ORDERNUMBER 1005 makes all T_SLQTDTL rows of 1005 belong to
            // 1006. The new value is added first because it comes first in the text.
            this.jvh.CommandText = "UPDATE T_SLQTDTL SET ORDERNUMBER = @ORDERNUMBER WHERE (ORDERNUMBER = @Original_ORD" +
                "ERNUMBER)";
            this.jvh.Parameters.Add("@ORDERNUMBER", OdbcType.Int);
            this.jvh.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Updates posting status and totals on every job-cost row of the order in one go,
            // since the WHERE clause names only the order number.
            this.jvi.CommandText = "UPDATE T_SLQTJCDTL SET ITEMNO = @ITEMNO, JOB_POSTED = @JOB_POSTED, LAST_POST_DATE" +
                " = @LAST_POST_DATE, SL_QUOTE_TOTAL_AMT = @SL_QUOTE_TOTAL_AMT, SL_QTY_POSTE" +
                "D = @SL_QTY_POSTED, SL_SUBIMITTED_UPDATE_STATUS =@SL_SUBIMITTED_UPDATE_STAT" +
                "US WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            this.jvi.Parameters.Add("@ITEMNO", OdbcType.NVarChar, 40);
            this.jvi.Parameters.Add("@JOB_POSTED", OdbcType.Bit);
            this.jvi.Parameters.Add("@LAST_POST_DATE", OdbcType.DateTime);
            this.jvi.Parameters.Add("@SL_QUOTE_TOTAL_AMT", OdbcType.Double);
            this.jvi.Parameters.Add("@SL_QTY_POSTED", OdbcType.Double);
            this.jvi.Parameters.Add("@SL_SUBIMITTED_UPDATE_STATUS", OdbcType.Double);
            this.jvi.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Eleven value parameters are declared first and the order-number key last, the same
            // arrangement the other update commands use.
            this.jvk.Parameters.Add("@DTUPDDTM", OdbcType.NVarChar, 10);
            this.jvk.Parameters.Add("@DTUPDUSR", OdbcType.Double);
            this.jvk.Parameters.Add("@LAST_POST_DATE", OdbcType.Double);
            this.jvk.Parameters.Add("@QTYALLOCATED", OdbcType.Double);
            this.jvk.Parameters.Add("@QTYALLOCF", OdbcType.Double);
            this.jvk.Parameters.Add("@QTYISSUED", OdbcType.Double);
            this.jvk.Parameters.Add("@QTYISSF", OdbcType.Double);
            this.jvk.Parameters.Add("@QTYORDERED", OdbcType.Double);
            this.jvk.Parameters.Add("@SL_QUOTE_AMT", OdbcType.DateTime, 0);
            this.jvk.Parameters.Add("@SL_QUOTE_UNIT_PRICE", OdbcType.Double);
            this.jvk.Parameters.Add("@TRANSACTION_TYPE", OdbcType.DateTime);
            this.jvk.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Deletes one job-cost row identified by three values together: order, item number and
            // transaction type. All three must match for the row to go, so a row with the same
            // order and item but another transaction type stays.
            this.jvl.CommandText = "DELETE FROM T_SLQTJCDTL WHERE (ORDERNUMBER = @Original_ORDERNUMBER) AND (ITEMNO =" +
                " @Original_ITEMNO) AND (TRANSACTION_TYPE = @TRANSACTION_TYPE)";
            this.jvl.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            this.jvl.Parameters.Add("@Original_ITEMNO", OdbcType.NVarChar, 40);
            this.jvl.Parameters.Add("@TRANSACTION_TYPE", OdbcType.NVarChar, 15);
            // Carries the same delete statement as jvl.
            this.jvm.CommandText = "DELETE FROM T_SLQTJCDTL WHERE (ORDERNUMBER = @Original_ORDERNUMBER) AND (ITEMNO =" +
                " @Original_ITEMNO) AND (TRANSACTION_TYPE = @TRANSACTION_TYPE)";
            this.jvm.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            this.jvm.Parameters.Add("@Original_ITEMNO", OdbcType.NVarChar, 40);
            this.jvm.Parameters.Add("@TRANSACTION_TYPE", OdbcType.NVarChar, 15);
            this.jvm.Parameters.Add("@SL_SUBIMITTED_UPDATE_STATUS", OdbcType.Double);
            this.jvm.Parameters.Add("@QTYISSF", OdbcType.Double);
            // Inserts one job-cost row. The 15 Adds from @ORDERNUMBER through @JOB_POSTED follow
            // the column list exactly, so the nth value goes to the nth column.
            this.jvn.CommandText = "INSERT INTO T_SLQTJCDTL (ORDERNUMBER, ITEMNO, TRANSACTION_TYPE, SL_SUBIMITTED_UPD" +
                "ATE_STATUS, SL_QUOTE_UNIT_PRICE, SL_QUOTE_AMT, QTYORDERED, SL_QTY_POSTED, " +
                "QTYALLOCATED, QTYISSUED, QTYALLOCF, QTYISSF, LAST_POST_DATE, SL_QUOTE_TOTA" +
                "L_AMT, JOB_POSTED) VALUES (@ORDERNUMBER, @ITEMNO, @TRANSACTION_TYPE, @SL_SU" +
                "BIMITTED_UPDATE_STATUS, @SL_QUOTE_UNIT_PRICE, @SL_QUOTE_AMT, @QTYORDERED, @" +
                "SL_QTY_POSTED, @QTYALLOCATED, @QTYISSUED, @QTYALLOCF, @QTYISSF, @LAST_POST_" +
                "DATE, @SL_QUOTE_TOTAL_AMT, @JOB_POSTED)";
            this.jvn.Parameters.Add("@ORDERNUMBER", OdbcType.Int);
            this.jvn.Parameters.Add("@ITEMNO", OdbcType.NVarChar, 40);
            this.jvn.Parameters.Add("@TRANSACTION_TYPE", OdbcType.NVarChar, 15);
            this.jvn.Parameters.Add("@SL_SUBIMITTED_UPDATE_STATUS", OdbcType.Double);
            this.jvn.Parameters.Add("@SL_QUOTE_UNIT_PRICE", OdbcType.Double);
            this.jvn.Parameters.Add("@SL_QUOTE_AMT", OdbcType.Double);
            this.jvn.Parameters.Add("@QTYORDERED", OdbcType.Double);
            this.jvn.Parameters.Add("@SL_QTY_POSTED", OdbcType.Double);
            this.jvn.Parameters.Add("@QTYALLOCATED", OdbcType.Double);
            this.jvn.Parameters.Add("@QTYISSUED", OdbcType.Double);
            this.jvn.Parameters.Add("@QTYALLOCF", OdbcType.Double);
            this.jvn.Parameters.Add("@QTYISSF", OdbcType.Double);
            this.jvn.Parameters.Add("@LAST_POST_DATE", OdbcType.DateTime);
            this.jvn.Parameters.Add("@SL_QUOTE_TOTAL_AMT", OdbcType.Double);
            this.jvn.Parameters.Add("@JOB_POSTED", OdbcType.Bit);
            this.jvn.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Deletes only an order's open detail lines: ORDERNUMBER above zero, CLOSED equal to
            // the false literal, and both CMPLTD and WRITEOFF zero. ISNULL turns a NULL flag into
            // 0, so a line with CMPLTD NULL is treated as not completed and can be deleted, while
            // a line with WRITEOFF 1 is kept.
            this.jvs.CommandText = @"DELETE  T_SLQTDTL WHERE [ORDERNUMBER] > 0 AND ISNULL(CLOSED,0) =  " + FrmMain.pszFalse + @" AND ISNULL(CMPLTD,0)=0 AND ISNULL(WRITEOFF,0)=0 " +
                "AND (ORDERNUMBER=@Param1)";
            this.jvs.Parameters.Add("@Param1", OdbcType.NVarChar, 40);
            this.jvu.CommandText = "DELETE FROM T_SLQTHDR WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            this.jvu.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // The same department and supervisor test as for the header listing picks the
            // date-range queries. jwb and jwc share one filter, and only jwb sorts its rows by
            // date and then by order number.
            if (!(FrmMain.pbDepartmentNo) || FrmMain.pbIsSupervisor)
            {
                // Here pszSalesAuthorityReq is appended after the closing date condition, outside
                // any parenthesis, so it again needs its own leading connective to form valid SQL.
                this.jwb.CommandText = "SELECT ORDERNUMBER, CUSTNO, QUOTATIONDATE FROM T_SLQTHDR WHERE (DELFLAG = " + FrmMain.pszFalse + ") AND (QUOTATIONDATE >= @Param1) AND (QUOTATIONDATE <= @Param2) " + FrmMain.pszSalesAuthorityReq + " ORDER BY QUOTATIONDATE, ORDERNUMBER";
                this.jwc.CommandText = "SELECT ORDERNUMBER, CUSTNO, QUOTATIONDATE FROM T_SLQTHDR WHERE (DELFLAG = " + FrmMain.pszFalse + ") AND (QUOTATIONDATE >= @Param1) AND (QUOTATIONDATE <= @Param2) " + FrmMain.pszSalesAuthorityReq;
            }
            else
            {
                this.jwb.CommandText = "SELECT ORDERNUMBER, CUSTNO, QUOTATIONDATE FROM T_SLQTHDR WHERE (DEPARTMENTNO = " + FrmMain.pszDepartmentNo + ") AND (DELFLAG = " + FrmMain.pszFalse + ") AND (QUOTATIONDATE >= @Param1) AND (QUOTATIONDATE <= @Param2) ORDER BY QUOTATIONDATE, ORDERNUMBER";
                this.jwc.CommandText = "SELECT ORDERNUMBER, CUSTNO, QUOTATIONDATE FROM T_SLQTHDR WHERE (DEPARTMENTNO = " + FrmMain.pszDepartmentNo + ") AND (DELFLAG = " + FrmMain.pszFalse + ") AND (QUOTATIONDATE >= @Param1) AND (QUOTATIONDATE <= @Param2) ";
            }
            // Both commands take the lower bound first and the upper bound second. Both bounds are
            // inclusive, so if QUOTATIONDATE holds a time of day, an upper bound at midnight
            // leaves out rows later that same day.
            this.jwb.Parameters.Add("@Param1", OdbcType.DateTime, 0);
            this.jwb.Parameters.Add("@Param2", OdbcType.DateTime, 0);
            this.jwc.Parameters.Add("@Param1", OdbcType.DateTime, 0);
            this.jwc.Parameters.Add("@Param2", OdbcType.DateTime, 0);
            // Lists each distinct, non-null item number on an order's job-cost rows, skipping rows
            // whose DELFLAG is not the false literal.
            this.jwq.CommandText = "SELECT DISTINCT ITEMNO FROM T_SLQTJCDTL WHERE (ORDERNUMBER = @Param1) AND (DELFLAG" +
                " = " + FrmMain.pszFalse + ") AND ITEMNO IS NOT NULL";
            this.jwq.Parameters.Add("@Param1", OdbcType.NVarChar, 13);
            // Sets the same net weight on every detail line of the order. jwj below carries this
            // same statement.
            this.jwr.CommandText = "UPDATE T_SLQTDTL SET NETWEIGHT = @NETWEIGHT WHERE (ORDERNUMBER = @Original_ORDERNUM" +
                "BER)";
            this.jwr.Parameters.Add("@NETWEIGHT", OdbcType.Double);
            this.jwr.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Reads the full header of one order for display or editing. A header whose DELFLAG
            // differs from the false literal yields no row, so a soft-deleted quotation looks the
            // same here as one that does not exist.
            this.jwh.CommandText = "SELECT      ORDERNUMBER,BRANCH_NO,QUOTATIONDATE," +
                "QUOTATIONTIME,CUSTNO,EXPIREDATE, CNAME,SHIPFROMADDR,SHIPFROMADDR2,SHIPFROMAD" +
                "DR3,SHIPFROMADDR4,STATUS, EMPLOYEENO,APPRCODE,APPROVAL, TAXINDEX,TAXRATE,TAX" +
                "AMT, TOTALAMT,TOTALCHARGES,CHARGESTAXINDEX,CHARGESTAXTOTAL,TOTALPACKING, PAC" +
                "KINGTAXINDEX,PACKINGTAXTOTAL ,DISCPRICE,DISCIND ,TOTALDISCAMT,ADDITIONALDISC" +
                ",DISCAVECUST, SALESCAT,CURRCODE,REMARK,GROUPCODE,AGENTCODE,TOTAL,TOTALWEIGHT" +
                ",PRINTED,QUOTENUMBERPREFIX,VALIDDAYS ,EXPORTIND ,SERIALNO ,SPORDERNO,SPATTEN" +
                "TION ,LASTUPDATE, NUMALLOWREPRINT, ORDERUPDID,QUOTATIONNUMBER,DEPARTMENTNO," + "APPROVED,FORCOMINGDAYS,DLMODE " + "FROM            T_SLQTHDR WHERE (DELFLAG = " + FrmMain.pszFalse + ") AND (ORDERNUMBER = @ORDERNUMBER)";
            this.jwh.Parameters.Add("@ORDERNUMBER", OdbcType.NVarChar, 15);
            // A two-statement batch: it inserts a header, then selects from T_COMPANY rather than
            // from the new row. A reader over this command therefore gets company-level defaults
            // such as service charge, tax exemption and currency rates. FORCOMINGDAYS is filled
            // from the parameter named @FC.
            this.jwf.CommandText = "INSERT INTO   T_SLQTHDR (ORDERNUMBER, CUSTNO, BRANCH_NO, QUOTATIONDATE, QUOTATIONT" +
                "IME,SHIPFROMADDR, SHIPFROMADDR2, SHIPFROMADDR3, SHIPFROMADDR4,STATUS, EMPL" +
                "OYEENO, APPRCODE, APPROVAL, TAXINDEX, TAXRATE, TOTALAMT, SALESCAT, CURRCODE" +
                ",REMARK, GROUPCODE, AGENTCODE,TOTAL, TOTALWEIGHT,PRINTED, QUOTENUMBERPREFIX" +
                ",VALIDDAYS,EXPORTIND, LASTUPDATE, ORDERUPDID ," + "DEPARTMENTNO,QUOTATIONNUMBER,APPROVED,FORCOMINGDAYS,DLMODE" + " ) \tVALUES (@ORDERNUMBER, @CUSTNO, @BRANCH_NO, @QUOTATIONDATE, @QUOTATIONTIME,@SHIPFROMADD" +
                "R, @SHIPFROMADDR2, @SHIPFROMADDR3, @SHIPFROMADDR4,@STATUS, @EMPLOYEENO, @APPRC" +
                "ODE, @APPROVAL, @TAXINDEX, @TAXRATE, @TOTALAMT, @SALESCAT, @CURRCODE,@REMARK" +
                ", @GROUPCODE, @AGENTCODE, @TOTAL, @TOTALWEIGHT,@PRINTED,@QUOTENUMBERPREFIX" +
                ",@VALIDDAYS, @EXPORTIND, @LASTUPDATE, @ORDERUPDID ," + "@DEPARTMENTNO, @QUOTATIONNUMBER, @APPROVED, @FC, @DLMODE " + " );" +
                "SELECT     APDSTATIONID,DEPOSIT, PREPAID, REPAIR, ADHOCCUSTOMER, SAL" +
                "ESPRSNNO, AGENTCURRCODE, COMMISION, SERVICECHARGE,SERVICECHARGEAMT, GST_INCLU" +
                "DED, BILL_TO_OTHER_COMP, BILL_TO_OTHER_BR, SHARE_COMM_INDIRECT,SHARE_COMM_DET" +
                "AIL, CUST_DEBT_ACCT_NO, CUST_SALES_LOC,CUST_BRN_ID,TAX_EXE_CODE, TAX_EXE_FORM" +
                "_NO, TAX_EXE_START_DATE, TAX_EXE_END_DATE, COMPANY_CURRCODE,COMPANY_DAILYRATE," + "HOMECURRENCYCODE,HOME_DAILYRATE,SHARINGWITHOTHERS,ADDITIONALDISC " + @" FROM            T_COMPANY";
            // The first 34 Adds, from @ORDERNUMBER through @DLMODE, follow the VALUES list one to
            // one, with @FC in the FORCOMINGDAYS slot. @TAXAMT is added after them.
            this.jwf.Parameters.Add("@ORDERNUMBER", OdbcType.NVarChar, 10);
            this.jwf.Parameters.Add("@CUSTNO", OdbcType.NVarChar, 40);
            this.jwf.Parameters.Add("@BRANCH_NO", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@QUOTATIONDATE", OdbcType.DateTime);
            this.jwf.Parameters.Add("@QUOTATIONTIME", OdbcType.Double);
            this.jwf.Parameters.Add("@SHIPFROMADDR", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@SHIPFROMADDR2", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@SHIPFROMADDR3", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@SHIPFROMADDR4", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@STATUS", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@EMPLOYEENO", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@APPRCODE", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@APPROVAL", OdbcType.NVarChar, 10);
            this.jwf.Parameters.Add("@TAXINDEX", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@TAXRATE", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@TOTALAMT", OdbcType.Double);
            this.jwf.Parameters.Add("@SALESCAT", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@CURRCODE", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@REMARK", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@GROUPCODE", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@AGENTCODE", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@TOTAL", OdbcType.Int);
            this.jwf.Parameters.Add("@TOTALWEIGHT", OdbcType.Double);
            this.jwf.Parameters.Add("@PRINTED", OdbcType.Bit);
            this.jwf.Parameters.Add("@QUOTENUMBERPREFIX", OdbcType.NVarChar, 1);
            this.jwf.Parameters.Add("@VALIDDAYS", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@EXPORTIND", OdbcType.Bit);
            this.jwf.Parameters.Add("@LASTUPDATE", OdbcType.DateTime);
            this.jwf.Parameters.Add("@ORDERUPDID", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@DEPARTMENTNO", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@QUOTATIONNUMBER", OdbcType.NVarChar);
            this.jwf.Parameters.Add("@APPROVED", OdbcType.Bit);
            this.jwf.Parameters.Add("@FC", OdbcType.Int);
            this.jwf.Parameters.Add("@DLMODE", OdbcType.NVarChar, 15);
            this.jwf.Parameters.Add("@TAXAMT", OdbcType.Double);
            // Can renumber a header: ORDERNUMBER is set from @ORDERNUMBER while the row is found
            // by @Original_ORDERNUMBER. Detail lines are moved separately by jvh. Unlike the
            // insert above, this update leaves STATUS, GROUPCODE, TOTAL, TOTALAMT, TOTALWEIGHT,
            // QUOTENUMBERPREFIX and VALIDDAYS as they are.
            this.jwg.CommandText = "UPDATE   T_SLQTHDR SET ORDERNUMBER = @ORDERNUMBER, CUSTNO = @CUSTNO, BRANCH_NO = @" +
                "BRANCH_NO, SHIPFROMADDR = @SHIPFROMADDR, SHIPFROMADDR2 = @SHIPFROMADDR2, SHI" +
                "PFROMADDR3 = @SHIPFROMADDR3, SHIPFROMADDR4 = @SHIPFROMADDR4, EMPLOYEENO = @" +
                "EMPLOYEENO, APPRCODE = @APPRCODE, APPROVAL = @APPROVAL, SALESCAT = @SALESCA" +
                "T, CURRCODE = @CURRCODE, REMARK = @REMARK, AGENTCODE = @AGENTCODE, EXPORTIND " +
                " = @EXPORTIND, TAXINDEX = @TAXINDEX, TAXRATE = @TAXRATE, TAXAMT = @TAXAMT,  " +
                "PRINTED = @PRINTED, QUOTATIONDATE = @QUOTATIONDATE, QUOTATIONTIME = @QUOTATI" +
                "ONTIME, LASTUPDATE = @LASTUPDATE, ORDERUPDID = @ORDERUPDID, DEPARTMENTNO=@DEP" +
                "ARTMENTNO,QUOTATIONNUMBER=@QUOTATIONNUMBER,APPROVED=@APPROVED,FORCOMINGDAYS=@F" +
                "C,DLMODE=@DLMODE WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            // These 28 Adds follow the SET list in order, with @FC again standing for
            // FORCOMINGDAYS, and the key comes last to match the WHERE clause.
            this.jwg.Parameters.Add("@ORDERNUMBER", OdbcType.NVarChar, 10);
            this.jwg.Parameters.Add("@CUSTNO", OdbcType.NVarChar, 40);
            this.jwg.Parameters.Add("@BRANCH_NO", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@SHIPFROMADDR", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@SHIPFROMADDR2", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@SHIPFROMADDR3", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@SHIPFROMADDR4", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@EMPLOYEENO", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@APPRCODE", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@APPROVAL", OdbcType.NVarChar, 10);
            this.jwg.Parameters.Add("@SALESCAT", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@CURRCODE", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@REMARK", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@AGENTCODE", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@EXPORTIND", OdbcType.Bit);
            this.jwg.Parameters.Add("@TAXINDEX", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@TAXRATE", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@TAXAMT", OdbcType.Double);
            this.jwg.Parameters.Add("@PRINTED", OdbcType.Bit);
            this.jwg.Parameters.Add("@QUOTATIONDATE", OdbcType.DateTime);
            this.jwg.Parameters.Add("@QUOTATIONTIME", OdbcType.Double);
            this.jwg.Parameters.Add("@LASTUPDATE", OdbcType.DateTime);
            this.jwg.Parameters.Add("@ORDERUPDID", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@DEPARTMENTNO", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@QUOTATIONNUMBER", OdbcType.NVarChar);
            this.jwg.Parameters.Add("@APPROVED", OdbcType.Bit);
            this.jwg.Parameters.Add("@FC", OdbcType.Int);
            this.jwg.Parameters.Add("@DLMODE", OdbcType.NVarChar, 15);
            this.jwg.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            this.jwe.CommandText = "DELETE   FROM T_SLQTHDR WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            this.jwe.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Keyed by item number, not order number. The update reaches every job-cost row for
            // that item whose QTYALLOCATED is 0, across all orders, and can move those rows to a
            // new order. For example, item X on orders 1 and 2, both unallocated, has both rows
            // changed, while a row with QTYALLOCATED 5 or NULL is left alone, since NULL = 0 is
            // not true.
            this.jwk.CommandText = "UPDATE T_SLQTJCDTL SET ITEMNO = @ITEMNO, ORDERNUMBER = @ORDERNUMBER, SL_QUOTE_TOTA" +
                "L_AMT = @SL_QUOTE_TOTAL_AMT,  LAST_POST_DATE = @LAST_POST_DATE WHERE (QTYALL" +
                "OCATED = 0) AND (ITEMNO = @Original_ITEMNO)";
            this.jwk.Parameters.Add("@ITEMNO", OdbcType.NVarChar, 40);
            this.jwk.Parameters.Add("@ORDERNUMBER", OdbcType.NVarChar, 15);
            this.jwk.Parameters.Add("@SL_QUOTE_TOTAL_AMT", OdbcType.Double);
            this.jwk.Parameters.Add("@LAST_POST_DATE", OdbcType.NVarChar, 15);
            this.jwk.Parameters.Add("@Original_ITEMNO", OdbcType.NVarChar, 15);
            // A shorter header update that can also renumber. It writes only order number,
            // customer, status, approval, employee, quotation date and last update, with the seven
            // values added in the same order as the SET list and the key last.
            this.jwi.CommandText = "UPDATE T_SLQTHDR SET ORDERNUMBER = @ORDERNUMBER, CUSTNO = @CUSTNO, STATUS = @STATU" +
                "S, APPROVAL = @APPROVAL, EMPLOYEENO = @EMPLOYEENO , QUOTATIONDATE = @QUOTATIONDA" +
                "TE, \tLASTUPDATE = @LASTUPDATE WHERE (ORDERNUMBER = @Original_ORDERNUMBER)";
            this.jwi.Parameters.Add("@ORDERNUMBER", OdbcType.NVarChar, 40);
            this.jwi.Parameters.Add("@CUSTNO", OdbcType.NVarChar, 15);
            this.jwi.Parameters.Add("@STATUS", OdbcType.NVarChar, 15);
            this.jwi.Parameters.Add("@APPROVAL", OdbcType.NVarChar, 10);
            this.jwi.Parameters.Add("@EMPLOYEENO", OdbcType.NVarChar, 15);
            this.jwi.Parameters.Add("@QUOTATIONDATE", OdbcType.Double);
            this.jwi.Parameters.Add("@LASTUPDATE", OdbcType.DateTime);
            this.jwi.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
            // Same statement and parameter order as jwr: the new net weight first, then the order
            // whose detail lines all receive it.
            this.jwj.CommandText = "UPDATE T_SLQTDTL SET NETWEIGHT = @NETWEIGHT WHERE (ORDERNUMBER = @Original_ORDERN" +
                "UMBER)";
            this.jwj.Parameters.Add("@NETWEIGHT", OdbcType.Double);
            this.jwj.Parameters.Add("@Original_ORDERNUMBER", OdbcType.Int);
        }
    }
}
