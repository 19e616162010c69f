/*
 * Prepares the form's ODBC commands in one pass. armm points every command field at the shared
 * FrmMain.ConnectionStd connection, then gives each command its SQL text and an ordered list of
 * typed parameters. Some SQL is written inline against tables such as arsales, arSalesRcd, arcust,
 * aretax, aclic and arrptlayout, and the rest is assembled from bv.axad calls. FrmMain's
 * department and supervisor flags and the field arfb choose between alternative texts and
 * parameter layouts. Several FrmMain strings and arfq are joined into the text itself, so their
 * values are fixed when armm runs. Nothing is executed here: parameter values are filled and
 * commands run elsewhere, and they only have a connection, text and parameters once armm has run.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Has to run before any of these commands executes, since this is where their connection,
        /// text and parameters are set. Parameters.Add appends, so every layout below assumes the
        /// command's collection starts empty.
        /// </summary>
        private void armm()
        {
            // Every command receives the same connection object. Each command keeps its own
            // reference, so if FrmMain.ConnectionStd is later replaced by another object, these
            // commands keep the old one until armm assigns them again.
            arbr.Connection = FrmMain.ConnectionStd;
            arbt.Connection = FrmMain.ConnectionStd;
            arbs.Connection = FrmMain.ConnectionStd;
            arbu.Connection = FrmMain.ConnectionStd;
            arbv.Connection = FrmMain.ConnectionStd;
            arbw.Connection = FrmMain.ConnectionStd;
            arbx.Connection = FrmMain.ConnectionStd;
            arby.Connection = FrmMain.ConnectionStd;
            arbz.Connection = FrmMain.ConnectionStd;
            arca.Connection = FrmMain.ConnectionStd;
            arcb.Connection = FrmMain.ConnectionStd;
            arcc.Connection = FrmMain.ConnectionStd;
            arcd.Connection = FrmMain.ConnectionStd;
            arce.Connection = FrmMain.ConnectionStd;
            arcf.Connection = FrmMain.ConnectionStd;
            arch.Connection = FrmMain.ConnectionStd;
            arci.Connection = FrmMain.ConnectionStd;
            arcj.Connection = FrmMain.ConnectionStd;
            arck.Connection = FrmMain.ConnectionStd;
            arcl.Connection = FrmMain.ConnectionStd;
            arcm.Connection = FrmMain.ConnectionStd;
            arcn.Connection = FrmMain.ConnectionStd;
            arco.Connection = FrmMain.ConnectionStd;
            arcp.Connection = FrmMain.ConnectionStd;
            // arcq gets its connection here, ahead of the SetInsertCommand call further down that
            // is handed arcq.
            arcq.Connection = FrmMain.ConnectionStd;
            arcr.Connection = FrmMain.ConnectionStd;
            arcs.Connection = FrmMain.ConnectionStd;
            arct.Connection = FrmMain.ConnectionStd;
            arcu.Connection = FrmMain.ConnectionStd;
            arcv.Connection = FrmMain.ConnectionStd;
            arcw.Connection = FrmMain.ConnectionStd;
            arcx.Connection = FrmMain.ConnectionStd;
            arcy.Connection = FrmMain.ConnectionStd;
            arcz.Connection = FrmMain.ConnectionStd;
            arda.Connection = FrmMain.ConnectionStd;
            ardb.Connection = FrmMain.ConnectionStd;
            ardc.Connection = FrmMain.ConnectionStd;
            ardd.Connection = FrmMain.ConnectionStd;
            arde.Connection = FrmMain.ConnectionStd;
            ardf.Connection = FrmMain.ConnectionStd;
            ardg.Connection = FrmMain.ConnectionStd;
            ardi.Connection = FrmMain.ConnectionStd;
            ardj.Connection = FrmMain.ConnectionStd;
            ardh.Connection = FrmMain.ConnectionStd;
            ardk.Connection = FrmMain.ConnectionStd;
            ardl.Connection = FrmMain.ConnectionStd;
            ardm.Connection = FrmMain.ConnectionStd;
            ardn.Connection = FrmMain.ConnectionStd;
            ardq.Connection = FrmMain.ConnectionStd;
            ardr.Connection = FrmMain.ConnectionStd;

            // The text comes from bv.axad, while the parameter list is built here. OdbcCommand
            // binds '?' markers by position, so the order of the Add calls has to follow the order
            // of the markers in that text.
            ardr.CommandText = bv.axad(71328);
            #pragma warning disable
            // This parameter is given no value here, so the caller fills it before each run. The
            // Bit parameter after it is preset to false, so a caller that sets only the first
            // parameter runs with false.
            ardr.Parameters.Add("?", OdbcType.VarChar);
            #pragma warning restore
            ardr.Parameters.Add("?", OdbcType.Bit).Value = false;

            // arcq is handed to arec as the carrier for this INSERT. The fourteen markers
            // correspond in order to the fourteen listed arrptlayout columns, and Order and Column
            // are bracketed so they are read as column names.
            arec.SetInsertCommand("INSERT INTO arrptlayout(cbUserID, text, x, y, width, height, linespacing, font, ForeColor, BackColor, Visible, [Order], Row, [Column]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", arcq);

            // Returns at most one aretax row. Among the rows for the given customer number that
            // are not coRespLast and whose coDate is on or before the given date, it picks the one
            // with the latest coOutputDate. For example, if two such rows were output on day 5 and
            // day 9, the day 9 row is returned. The customer number binds first and the date
            // second.
            arbw.CommandText = "SELECT coNo, coRespLast, coDate, coOutputDate FROM aretax WHERE coNo=? AND coRespLast=FALSE AND coDate<=(?) ORDER BY coOutputDate DESC LIMIT 0, 1";
            arbw.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbw.Parameters.Add("?", OdbcType.DateTime);

            // Recomputes naTotalInvoice as monPosting plus monVAT on every arsales row that is not
            // marked deleted, has a nonzero cbSlsRcdID and has a non-empty coCommitID. For
            // example, a posting of 100.00 with 7.00 VAT stores 107.00.
            arbu.CommandText = "UPDATE arsales SET naTotalInvoice=monPosting+monVAT WHERE cbMarkDel=FALSE AND cbSlsRcdID<>0 AND coCommitID is not null AND coCommitID<>''";
            arbu.Parameters.Add("?", OdbcType.NVarChar, 15);

            // Writes the one given reference number into coReferenceNo on every arSales row that
            // is not marked deleted and has a nonzero cbSlsRcdID. Nothing in the WHERE clause
            // narrows it to a single sale.
            ardq.CommandText = "UPDATE arSales SET coReferenceNo=? where cbMarkDel=FALSE AND cbSlsRcdID<>0";
            ardq.Parameters.Add("?", OdbcType.NVarChar, 15);

            // Users who are limited to a department and are not supervisors get text that includes
            // FrmMain.pszDepartmentNo. Everyone else gets text that includes pszSalesAuthorityReq
            // instead. arfq and these FrmMain strings become literal SQL text, not parameters, so
            // the command uses their values as they stand when armm runs.
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                arbv.CommandText = bv.axad(513253) + arfq + bv.axad(513982) + FrmMain.pszDepartmentNo + bv.axad(513944) + FrmMain.pszFalse + bv.axad(513965);
            else
                arbv.CommandText = bv.axad(513253) + arfq + bv.axad(513944) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityReq + bv.axad(513928);

            // Looks up naCrLimit by customer number. There is no cbMarkDel condition, so customers
            // marked deleted are also found.
            arbx.CommandText = "SELECT naCrLimit FROM arcust WHERE coNo=?";
            arbx.Parameters.Add("?", OdbcType.NVarChar, 40);

            // Returns every arsales row for one multi-customer number that is not marked deleted,
            // with its amount both after and before tax.
            arca.CommandText = "SELECT naAmount, naAmountBfTax FROM arsales WHERE coMultiCustNo=? AND cbMarkDel=FALSE";
            arca.Parameters.Add("?", OdbcType.NVarChar, 13);

            // Narrows the arca selection to one branch and to committed rows (non-empty
            // coCommitID) that are still unauthorised or still unsubmitted. pszFalse is spliced
            // into the text rather than bound, so the branch is the first parameter and the
            // multi-customer number the second.
            arcc.CommandText = "SELECT naAmount, naAmountBfTax FROM arsales WHERE arsales.coBranch=? AND coMultiCustNo=? AND cbMarkDel=FALSE AND coCommitID!='' AND (cbAuthorised=" + FrmMain.pszFalse + " OR cbSubmitted=" + FrmMain.pszFalse + ")";
            arcc.Parameters.Add("?", OdbcType.NVarChar, 40);
            arcc.Parameters.Add("?", OdbcType.NVarChar, 13);

            // Trim applies only to the stored coName, so padding in the table is ignored, but the
            // value passed in is compared exactly as given.
            arcb.CommandText = "SELECT coName, coProductLine, coMasCoName FROM aclic WHERE Trim(coName)=?";
            arcb.Parameters.Add("?", OdbcType.NVarChar, 30);

            // arbr's text comes from bv.axad. Its 23 parameters must keep this order, because ODBC
            // matches them to the markers by position only.
            arbr.CommandText = bv.axad(1231624);
            #pragma warning disable
            arbr.Parameters.Add("?", OdbcType.NVarChar, 10);
            arbr.Parameters.Add("?", OdbcType.Double);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 200);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 40);
            arbr.Parameters.Add("?", OdbcType.Bit);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 30);
            arbr.Parameters.Add("?", OdbcType.DateTime, 0);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbr.Parameters.Add("?", OdbcType.Bit);
            arbr.Parameters.Add("?", OdbcType.Double);
            arbr.Parameters.Add("?", OdbcType.Double);
            arbr.Parameters.Add("?", OdbcType.Double);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 1);
            arbr.Parameters.Add("?", OdbcType.Bit);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 2);
            arbr.Parameters.Add("?", OdbcType.Double);
            arbr.Parameters.Add("?", OdbcType.Double);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbr.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbr.Parameters.Add("?", OdbcType.DateTime, 0);
            arbr.Parameters.Add("?", OdbcType.DateTime);

            // arbt has the same parameter types as arbr at positions 0 to 22 and adds one Int at
            // the end. Code that fills either command by index therefore sees the same slots up to
            // that point.
            arbt.CommandText = bv.axad(1231600);
            #pragma warning disable
            arbt.Parameters.Add("?", OdbcType.NVarChar, 10);
            arbt.Parameters.Add("?", OdbcType.Double);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 200);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 40);
            arbt.Parameters.Add("?", OdbcType.Bit);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 30);
            arbt.Parameters.Add("?", OdbcType.DateTime, 0);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbt.Parameters.Add("?", OdbcType.Bit);
            arbt.Parameters.Add("?", OdbcType.Double);
            arbt.Parameters.Add("?", OdbcType.Double);
            arbt.Parameters.Add("?", OdbcType.Double);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 1);
            arbt.Parameters.Add("?", OdbcType.Bit);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 2);
            arbt.Parameters.Add("?", OdbcType.Double);
            arbt.Parameters.Add("?", OdbcType.Double);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbt.Parameters.Add("?", OdbcType.NVarChar, 15);
            arbt.Parameters.Add("?", OdbcType.DateTime, 0);
            arbt.Parameters.Add("?", OdbcType.DateTime);
            arbt.Parameters.Add("?", OdbcType.Int);

            // Reads the multi-customer number of one arSalesRcd row, found by its integer
            // cbSlsRcdID.
            arbs.CommandText = "SELECT coMultiCustNo FROM arSalesRcd WHERE cbSlsRcdID=(?)";
            arbs.Parameters.Add("?", OdbcType.Int);

            // Rewrites the listed columns of the arSalesRcd row with the given cbSlsRcdID, whether
            // or not that row is marked deleted. The record id is the last marker, so its Int
            // parameter is added last.
            arcd.CommandText = "UPDATE arSalesRcd SET coMultiCustNo=(?), coMultiBranch=(?), cbMultiSales=(?), coMainCustomerNo=(?), coLastOrderDate=(?), coLastInvoiceDate=(?), coLastInvoiceNo=(?), coKIVAcc=(?), coPayTerm=(?), coCurCode=(?), naCurXR=(?), cbPriceType=(?), coSpecPriceCode=(?), naDisc=(?), cbProcMark=(?), cbOrderMark=(?), cbMarkDel=(?), cbSubmitted=(?), coSubmitID=(?), coSalesRep=(?), LogDate=(?), LogTime=(?), LogUserID=(?) WHERE cbSlsRcdID=(?)";
            arcd.Parameters.Add("?", OdbcType.NVarChar, 10);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.Bit);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 13);
            arcd.Parameters.Add("?", OdbcType.DateTime, 0);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 200);
            arcd.Parameters.Add("?", OdbcType.DateTime, 0);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.Double);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 1);
            arcd.Parameters.Add("?", OdbcType.Bit);
            arcd.Parameters.Add("?", OdbcType.Bit);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 1);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.DateTime, 0);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.NVarChar, 15);
            arcd.Parameters.Add("?", OdbcType.DateTime);
            arcd.Parameters.Add("?", OdbcType.Int);

            // Uses the same column list as arcd, but the WHERE clause adds cbMarkDel=FALSE. A row
            // already marked deleted is therefore left untouched, and the update affects zero
            // rows.
            arce.CommandText = "UPDATE arSalesRcd SET coMultiCustNo=(?), coMultiBranch=(?), cbMultiSales=(?), coMainCustomerNo=(?), coLastOrderDate=(?), coLastInvoiceDate=(?), coLastInvoiceNo=(?), coKIVAcc=(?), coPayTerm=(?), coCurCode=(?), naCurXR=(?), cbPriceType=(?), coSpecPriceCode=(?), naDisc=(?), cbProcMark=(?), cbOrderMark=(?), cbMarkDel=(?), cbSubmitted=(?), coSubmitID=(?), coSalesRep=(?), LogDate=(?), LogTime=(?), LogUserID=(?) WHERE cbMarkDel=FALSE AND cbSlsRcdID=(?)";
            arce.Parameters.Add("?", OdbcType.NVarChar, 10);
            arce.Parameters.Add("?", OdbcType.NVarChar, 15);
            arce.Parameters.Add("?", OdbcType.Bit);
            arce.Parameters.Add("?", OdbcType.NVarChar, 13);
            arce.Parameters.Add("?", OdbcType.DateTime, 0);
            arce.Parameters.Add("?", OdbcType.NVarChar, 15);
            arce.Parameters.Add("?", OdbcType.NVarChar, 15);
            arce.Parameters.Add("?", OdbcType.NVarChar, 15);
            arce.Parameters.Add("?", OdbcType.NVarChar, 200);
            arce.Parameters.Add("?", OdbcType.DateTime, 0);
            arce.Parameters.Add("?", OdbcType.NVarChar, 15);
            arce.Parameters.Add("?", OdbcType.Double);
            arce.Parameters.Add("?", OdbcType.NVarChar, 1);
            arce.Parameters.Add("?", OdbcType.Bit);
            arce.Parameters.Add("?", OdbcType.Bit);
            arce.Parameters.Add("?", OdbcType.NVarChar, 1);
            arce.Parameters.Add("?", OdbcType.NVarChar, 15);
            arce.Parameters.Add("?", OdbcType.DateTime, 0);
            arce.Parameters.Add("?", OdbcType.DateTime);
            arce.Parameters.Add("?", OdbcType.Int);

            // Points every customer that is not marked deleted and whose coNo matches the pattern
            // at one sales record id. The id binds first and the pattern second, following the
            // marker order. A value with no % or _ matches only that exact number, while one with
            // wildcards can update many customers.
            ardg.CommandText = "UPDATE arcust SET cbSlsRcdID=(?) WHERE cbMarkDel=FALSE AND coNo LIKE (?)";
            ardg.Parameters.Add("?", OdbcType.Int);
            ardg.Parameters.Add("?", OdbcType.NVarChar, 30);

            // Marks arsales rows deleted by setting cbMarkDel to 1 rather than removing them. Only
            // the stored aracct is upper-cased, so the caller's value must already be upper case
            // to match: 'ab12' finds nothing where 'AB12' would.
            arcf.CommandText = "UPDATE arsales SET cbMarkDel=1 WHERE cbMarkDel=FALSE AND UCase(aracct)=?";
            arcf.Parameters.Add("?", OdbcType.NVarChar, 15);

            // Unlike ardg, this has no cbMarkDel condition, so customers already marked deleted
            // also have coMultiCustNo cleared and cbSlsRcdID reassigned. The LIKE pattern behaves
            // as it does for ardg.
            arch.CommandText = "UPDATE arcust SET coMultiCustNo='', cbSlsRcdID=(?) WHERE coNo LIKE (?)";
            arch.Parameters.Add("?", OdbcType.NVarChar, 10);
            arch.Parameters.Add("?", OdbcType.NVarChar, 15);
            arch.Parameters.Add("?", OdbcType.DateTime, 0);
            arch.Parameters.Add("?", OdbcType.Bit);
            arch.Parameters.Add("?", OdbcType.DateTime);
            arch.Parameters.Add("?", OdbcType.Int);

            // arfb == 1 chooses one of two layouts for arci, arck, arcl, arcm, arcn and arco.
            // Parameter names taken from bv.axad do not affect binding, because ODBC matches
            // parameters by position, so each list's order must follow the markers in that
            // command's text.
            if (arfb == 1)
            {
                arci.CommandText = bv.axad(54771);
                arci.Parameters.Add("?", OdbcType.NVarChar, 40);
                arck.Parameters.Add("?", OdbcType.NVarChar, 10);
                arck.Parameters.Add(bv.axad(33032), OdbcType.Double);
                arck.Parameters.Add(bv.axad(50638), OdbcType.Double);
                arck.Parameters.Add(bv.axad(50631), OdbcType.Double);
                arck.Parameters.Add(bv.axad(4160), OdbcType.Double);
                arck.Parameters.Add(bv.axad(50684), OdbcType.Double);
                arck.Parameters.Add(bv.axad(50677), OdbcType.Double);
                arck.Parameters.Add("?", OdbcType.DateTime);
                arck.Parameters.Add(bv.axad(33151), OdbcType.Double);
                arck.Parameters.Add("?", OdbcType.NVarChar, 40);
                arcl.Parameters.Add("?", OdbcType.NVarChar, 10);
                arcl.Parameters.Add(bv.axad(50663), OdbcType.Double);
                arcl.Parameters.Add(bv.axad(50576), OdbcType.Double);
                arcl.Parameters.Add(bv.axad(4160), OdbcType.Double);
                arcl.Parameters.Add(bv.axad(33055), OdbcType.Double);
                arcl.Parameters.Add(bv.axad(50631), OdbcType.Double);
                arcl.Parameters.Add("?", OdbcType.DateTime);
                arcl.Parameters.Add("?", OdbcType.Int);
                arcm.CommandText = bv.axad(106145);
                arcm.Parameters.Add("?", OdbcType.NVarChar, 40);
                arcm.Parameters.Add("?", OdbcType.NVarChar, 15);
                arcn.CommandText = bv.axad(900612);
                arcn.Parameters.Add("?", OdbcType.NVarChar, 40);
                arcn.Parameters.Add("?", OdbcType.NVarChar, 15);
                arcn.Parameters.Add(bv.axad(4160), OdbcType.Double);
                arcn.Parameters.Add(bv.axad(33151), OdbcType.Double);
                arco.CommandText = bv.axad(50389);
                arco.Parameters.Add("?", OdbcType.NVarChar, 40);
                arco.Parameters.Add("?", OdbcType.NVarChar, 15);
                arco.Parameters.Add(bv.axad(33151), OdbcType.Double);
                arco.Parameters.Add(bv.axad(51038), OdbcType.Double);
                arco.Parameters.Add(bv.axad(51031), OdbcType.Double);
                arco.Parameters.Add(bv.axad(51020), OdbcType.Double);
                arco.Parameters.Add("?", OdbcType.Int);
            }
            else
            {
                // arci gets the same text and single parameter in both branches. The branches
                // differ in arck's layout and in the texts used for arcm, arcn and arco, while the
                // parameter types of arcm, arcn and arco are the same either way.
                arci.CommandText = bv.axad(54771);
                arci.Parameters.Add("?", OdbcType.NVarChar, 40);
                arck.Parameters.Add("?", OdbcType.NVarChar, 10);
                arck.Parameters.Add(bv.axad(50663), OdbcType.Double);
                arck.Parameters.Add(bv.axad(93784), OdbcType.Double);
                arck.Parameters.Add(bv.axad(50576), OdbcType.Double);
                arck.Parameters.Add(bv.axad(93781), OdbcType.Double);
                arck.Parameters.Add(bv.axad(4160), OdbcType.Double);
                arck.Parameters.Add(bv.axad(33151), OdbcType.Double);
                arck.Parameters.Add(bv.axad(33055), OdbcType.Double);
                arck.Parameters.Add(bv.axad(33037), OdbcType.DateTime, 0);
                arck.Parameters.Add(bv.axad(50631), OdbcType.Double);
                arck.Parameters.Add("?", OdbcType.DateTime);
                arck.Parameters.Add("?", OdbcType.Int);
                arcm.CommandText = bv.axad(50570);
                arcm.Parameters.Add("?", OdbcType.NVarChar, 40);
                arcm.Parameters.Add("?", OdbcType.NVarChar, 15);
                arcn.CommandText = bv.axad(313877);
                arcn.Parameters.Add("?", OdbcType.NVarChar, 40);
                arcn.Parameters.Add("?", OdbcType.NVarChar, 15);
                arcn.Parameters.Add(bv.axad(4160), OdbcType.Double);
                arcn.Parameters.Add(bv.axad(33151), OdbcType.Double);
                arco.CommandText = bv.axad(514131);
                arco.Parameters.Add("?", OdbcType.NVarChar, 40);
                arco.Parameters.Add("?", OdbcType.NVarChar, 15);
                arco.Parameters.Add(bv.axad(33151), OdbcType.Double);
                arco.Parameters.Add(bv.axad(51038), OdbcType.Double);
                arco.Parameters.Add(bv.axad(51031), OdbcType.Double);
                arco.Parameters.Add(bv.axad(51020), OdbcType.Double);
                arco.Parameters.Add("?", OdbcType.Int);
            }

            // arct and arcu splice pszFalse into the middle of their text and share the same
            // closing piece. arcu takes one extra NVarChar(15) value after the shared NVarChar(40)
            // value.
            arct.CommandText = bv.axad(51040) + FrmMain.pszFalse + bv.axad(51135);
            arct.Parameters.Add("?", OdbcType.NVarChar, 40);

            arcu.CommandText = bv.axad(51116) + FrmMain.pszFalse + bv.axad(51135);
            arcu.Parameters.Add("?", OdbcType.NVarChar, 40);
            arcu.Parameters.Add("?", OdbcType.NVarChar, 15);

            arcx.CommandText = bv.axad(49463);
            arcx.Parameters.Add("?", OdbcType.Int);

            // The two Double values come before the trailing Int, so code filling arcw by index
            // sets the Int at position 2.
            arcw.CommandText = bv.axad(49633);
            arcw.Parameters.Add(bv.axad(49237), OdbcType.Double);
            arcw.Parameters.Add(bv.axad(49231), OdbcType.Double);
            arcw.Parameters.Add("?", OdbcType.Int);

            // This test is the opposite of the one used for arbv above, so unrestricted users and
            // supervisors get the first pair of texts. Within each side arfb picks a variant,
            // giving four combinations for arde and ardf. Only the unrestricted arfb == 1 case
            // adds pszSalesAuthorityReq, and only the restricted cases add pszDepartmentNo.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                if (arfb == 1)
                {
                    arde.CommandText = bv.axad(1242969) + FrmMain.pszFalse + bv.axad(514596) + FrmMain.pszSalesAuthorityReq + bv.axad(514791);
                    ardf.CommandText = bv.axad(1241439) + FrmMain.pszFalse + bv.axad(514596) + FrmMain.pszSalesAuthorityReq;
                }
                else
                {
                    arde.CommandText = bv.axad(514086) + FrmMain.pszFalse + bv.axad(509684);
                    ardf.CommandText = bv.axad(514694) + FrmMain.pszFalse + bv.axad(514596);
                }
            }
            else if (arfb == 1)
            {
                arde.CommandText = bv.axad(1241240) + FrmMain.pszDepartmentNo + bv.axad(509643) + FrmMain.pszFalse + bv.axad(509684);
                ardf.CommandText = bv.axad(1241824) + FrmMain.pszDepartmentNo + bv.axad(509643) + FrmMain.pszFalse + bv.axad(514596);
            }
            else
            {
                arde.CommandText = bv.axad(509123) + FrmMain.pszDepartmentNo + bv.axad(509643) + FrmMain.pszFalse + bv.axad(509684);
                ardf.CommandText = bv.axad(508240) + FrmMain.pszDepartmentNo + bv.axad(509643) + FrmMain.pszFalse + bv.axad(514596);
            }
            // These are added after the branches, so every variant of arde and ardf gets the same
            // two DateTime parameters in this order.
            arde.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            arde.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            ardf.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            ardf.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);

            // pszFalse is spliced into the text, and the single NVarChar(15) value is bound as a
            // parameter.
            ardk.CommandText = bv.axad(65331) + FrmMain.pszFalse + bv.axad(65452);
            ardk.Parameters.Add("?", OdbcType.NVarChar, 15);

            // ardj below repeats ardi's nine parameters in the same order and adds a trailing Int,
            // so positions 0 to 8 line up between the two commands.
            ardi.CommandText = bv.axad(65117);
            ardi.Parameters.Add("?", OdbcType.NVarChar, 10);
            ardi.Parameters.Add("?", OdbcType.NVarChar, 40);
            ardi.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            ardi.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            ardi.Parameters.Add("?", OdbcType.NVarChar, 15);
            ardi.Parameters.Add("?", OdbcType.NVarChar, 15);
            ardi.Parameters.Add("?", OdbcType.Bit);
            ardi.Parameters.Add("?", OdbcType.Double);
            ardi.Parameters.Add("?", OdbcType.DateTime);

            ardj.CommandText = bv.axad(65272);
            ardj.Parameters.Add("?", OdbcType.NVarChar, 10);
            ardj.Parameters.Add("?", OdbcType.NVarChar, 40);
            ardj.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            ardj.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            ardj.Parameters.Add("?", OdbcType.NVarChar, 15);
            ardj.Parameters.Add("?", OdbcType.NVarChar, 15);
            ardj.Parameters.Add("?", OdbcType.Bit);
            ardj.Parameters.Add("?", OdbcType.Double);
            ardj.Parameters.Add("?", OdbcType.DateTime);
            ardj.Parameters.Add("?", OdbcType.Int);

            // Takes a single Int value.
            ardh.CommandText = bv.axad(63755);
            ardh.Parameters.Add("?", OdbcType.Int);

            // ardl below repeats ardn's four NVarChar parameters in the same order and appends one
            // Double, so positions 0 to 3 are shared.
            ardn.CommandText = bv.axad(63782);
            ardn.Parameters.Add("?", OdbcType.NVarChar, 40);
            ardn.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            ardn.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            ardn.Parameters.Add("?", OdbcType.NVarChar, 15);

            ardl.CommandText = bv.axad(511196);
            ardl.Parameters.Add("?", OdbcType.NVarChar, 40);
            ardl.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            ardl.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            ardl.Parameters.Add("?", OdbcType.NVarChar, 15);
            ardl.Parameters.Add(bv.axad(4160), OdbcType.Double);

            // ardm binds a Double first and then an Int, so the Int is the last slot to fill.
            ardm.CommandText = bv.axad(511166);
            ardm.Parameters.Add(bv.axad(33151), OdbcType.Double);
            ardm.Parameters.Add("?", OdbcType.Int);
        }
    }
}
