/*
 * Sets up the ODBC commands the customer form runs against one shared connection, and handles the
 * form's edit, close and layout steps. GetDataTable gives fifteen commands FrmMain.ConnectionStd,
 * their call text and their positional parameter lists. It must run before any of them executes,
 * and only once, because it appends parameters without clearing them. On closing, the form clears
 * its grid filter and FrmMain's debtor and creditor flags, saves its state and grid layouts, and
 * lets UpdateForm settle any pending edit. It then tells FrmMain to refresh the menu and toolbar
 * and disposes itself. UpdateCurrentRecord copies values between columns of the current row, and
 * keeps aonc false while it writes, since UpdateForm acts only when aonc is true.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmCustomer : MDIForm
    {
        /// <summary>
        /// Gives each command the shared connection, its call text and its parameter list.
        /// OdbcCommand binds parameters by position, not by name, so the order of the Adds must
        /// match the order of the ? placeholders in each call; the names only label the entries.
        /// Nothing clears Parameters first, so a second call would double every list.
        /// </summary>
        void GetDataTable()
        {
            // Every command shares FrmMain.ConnectionStd, so that connection must exist before any
            // of them runs. aoma and aomg receive only the connection in this method.
            aoma.Connection = FrmMain.ConnectionStd;
            aomc.Connection = FrmMain.ConnectionStd;
            aomd.Connection = FrmMain.ConnectionStd;
            aome.Connection = FrmMain.ConnectionStd;
            aomf.Connection = FrmMain.ConnectionStd;
            aomg.Connection = FrmMain.ConnectionStd;
            aomh.Connection = FrmMain.ConnectionStd;
            aomi.Connection = FrmMain.ConnectionStd;
            aomj.Connection = FrmMain.ConnectionStd;
            aomk.Connection = FrmMain.ConnectionStd;
            aomm.Connection = FrmMain.ConnectionStd;
            aomn.Connection = FrmMain.ConnectionStd;
            aomo.Connection = FrmMain.ConnectionStd;
            aomp.Connection = FrmMain.ConnectionStd;
            aomq.Connection = FrmMain.ConnectionStd;

            // ODBC call escape syntax: the single ? is filled by the one parameter added on the
            // next line.
            aomq.CommandText = "{CALL PR_PLAF (?)}";
            aomq.Parameters.Add("@piCompanyID", OdbcType.Int);

            // Two placeholders, filled in order by the company ID and then the update date-time.
            aomp.CommandText = "{CALL PR_PERSONL (?,?)}";
            aomp.Parameters.Add("@piCompanyID", OdbcType.NVarChar, 15);
            aomp.Parameters.Add("@pdUpdateDateTime", OdbcType.DateTime);

            // When piDatabase is 1 the three-argument call is chosen; any other value gives the
            // eleven-argument call. This method adds no parameters to aomm, so whoever runs it
            // must add three or eleven, in order, to match the text chosen here.
            if (FrmMain.piDatabase == 1)
                aomm.CommandText = "{CALL PR_PERSONR_ACCESS (?,?,?)}";
            else
                aomm.CommandText = "{CALL PR_PERSONR (?,?,?,?,?,?,?,?,?,?,?)}";

            // The order of the Adds below is the order in which values reach the procedure. aomf
            // repeats most of this list but not at the same indexes, so one index cannot fill both
            // commands.
            aomc.CommandText =
                      "{CALL PR_CUSTOMER (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)}";

            aomc.Parameters.Add("@piCOMPANYID", OdbcType.NVarChar, 10);
            aomc.Parameters.Add("@PSPOSTNAME", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@PSPOSTADDR", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@PSPOSTCITY", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@PSPOSTZIP", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psCOMPTELNO", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psCOMPTELFX", OdbcType.NVarChar, 50);
            // Added without a size, unlike its neighbours, so the length comes from the value
            // given at execution.
            aomc.Parameters.Add("@pimemo", OdbcType.NVarChar);
            aomc.Parameters.Add("@psSMADDR01", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@pimemosma", OdbcType.NVarChar);
            aomc.Parameters.Add("@pbGRPCOMPECLIP", OdbcType.Bit);
            aomc.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 13);
            aomc.Parameters.Add("@pbCALCMARKUP", OdbcType.Bit);
            aomc.Parameters.Add("@psDOCLANGUAGE", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psEMAIL", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psGRPNAME", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psEMAILADDR", OdbcType.NVarChar, 50);
            // Names built by bv.axad sit among literal names. Binding is positional, so only the
            // place in the list counts. The same bv.axad numbers appear at matching places in
            // aomf.
            aomc.Parameters.Add(bv.axad(18436), OdbcType.NVarChar, 100);
            aomc.Parameters.Add(bv.axad(4342), OdbcType.NVarChar, 60);
            aomc.Parameters.Add("@psUDFIELD01", OdbcType.NVarChar, 50);
            aomc.Parameters.Add(bv.axad(339020), OdbcType.Bit);
            aomc.Parameters.Add(bv.axad(64258), OdbcType.NVarChar, 100);
            aomc.Parameters.Add(bv.axad(59306), OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD02", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD03", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD04", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD05", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD06", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD07", OdbcType.NVarChar, 10);
            aomc.Parameters.Add("@psUDFIELD08", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD09", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDNUMBNAME", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@piUDNUMBNAMELENGTH", OdbcType.NVarChar);
            aomc.Parameters.Add("@psUDFIELD11", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD12", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD13", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD14", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD15", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD16", OdbcType.NVarChar, 10);
            aomc.Parameters.Add("@psUDFIELD17", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD18", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDNUMBNAME2", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@piUDNUMBNAMELENGTH2", OdbcType.NVarChar);
            aomc.Parameters.Add("@psUDFIELD21", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD22", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD23", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD24", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD25", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD26", OdbcType.NVarChar, 10);
            aomc.Parameters.Add("@psUDFIELD27", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD28", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD111", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDNUMBNAME1", OdbcType.NVarChar);
            aomc.Parameters.Add("@psUDFIELD71", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD72", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD74", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD75", OdbcType.NVarChar, 30);
            aomc.Parameters.Add("@psUDFIELD76", OdbcType.NVarChar, 10);
            aomc.Parameters.Add("@psUDFIELD77", OdbcType.NVarChar, 10);
            aomc.Parameters.Add("@psSCD1", OdbcType.NVarChar, 15);
            aomc.Parameters.Add("@pbUSEECOM1", OdbcType.Bit);
            aomc.Parameters.Add("@psUDFIELD57", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD152", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD153", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@psUDFIELD054", OdbcType.NVarChar, 50);
            aomc.Parameters.Add("@piSCD2", OdbcType.NVarChar, 15);
            aomc.Parameters.Add("@psUDFIELD151", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD155", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD154", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD053", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD055", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD052", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD051", OdbcType.NVarChar, 100);
            aomc.Parameters.Add("@psUDFIELD056", OdbcType.NVarChar, 100);
            // The creation date-time is aomc's last position.
            aomc.Parameters.Add("@pdATCREATION", OdbcType.DateTime);

            // The insert call has the same leading fields as aomc up to @pbGRPCOMPECLIP. Because
            // @psCOMPNUMB is absent here, @pbCALCMARKUP follows directly, and every later value
            // sits one place earlier than in aomc.
            aomf.CommandText = "{CALL PR_CUSTOMR_INSERT (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)}";
            aomf.Parameters.Add("@piCOMPANYID", OdbcType.NVarChar, 10);
            aomf.Parameters.Add("@PSPOSTNAME", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@PSPOSTADDR", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@PSPOSTCITY", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@PSPOSTZIP", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psCOMPTELNO", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psCOMPTELFX", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@pimemo", OdbcType.NVarChar);
            aomf.Parameters.Add("@psSMADDR01", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@pimemosma", OdbcType.NVarChar);
            aomf.Parameters.Add("@pbGRPCOMPECLIP", OdbcType.Bit);
            aomf.Parameters.Add("@pbCALCMARKUP", OdbcType.Bit);
            aomf.Parameters.Add("@psDOCLANGUAGE", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psEMAIL", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psGRPNAME", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psEMAILADDR", OdbcType.NVarChar, 50);
            aomf.Parameters.Add(bv.axad(18436), OdbcType.NVarChar, 100);
            aomf.Parameters.Add(bv.axad(4342), OdbcType.NVarChar, 60);
            aomf.Parameters.Add("@psUDFIELD01", OdbcType.NVarChar, 50);
            aomf.Parameters.Add(bv.axad(339020), OdbcType.Bit);
            aomf.Parameters.Add(bv.axad(64258), OdbcType.NVarChar, 100);
            aomf.Parameters.Add(bv.axad(59306), OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD02", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD03", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD04", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD05", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD06", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD07", OdbcType.NVarChar, 10);
            aomf.Parameters.Add("@psUDFIELD08", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD09", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDNUMBNAME", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@piUDNUMBNAMELENGTH", OdbcType.NVarChar);
            aomf.Parameters.Add("@psUDFIELD11", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD12", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD13", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD14", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD15", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD16", OdbcType.NVarChar, 10);
            aomf.Parameters.Add("@psUDFIELD17", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD18", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDNUMBNAME2", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@piUDNUMBNAMELENGTH2", OdbcType.NVarChar);
            aomf.Parameters.Add("@psUDFIELD21", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD22", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD23", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD24", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD25", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD26", OdbcType.NVarChar, 10);
            aomf.Parameters.Add("@psUDFIELD27", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD28", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD111", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDNUMBNAME1", OdbcType.NVarChar);
            aomf.Parameters.Add("@psUDFIELD71", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD72", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD74", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD75", OdbcType.NVarChar, 30);
            aomf.Parameters.Add("@psUDFIELD76", OdbcType.NVarChar, 10);
            aomf.Parameters.Add("@psUDFIELD77", OdbcType.NVarChar, 10);
            aomf.Parameters.Add("@psSCD1", OdbcType.NVarChar, 15);
            aomf.Parameters.Add("@pbUSEECOM1", OdbcType.Bit);
            aomf.Parameters.Add("@psUDFIELD57", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD152", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD153", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@psUDFIELD054", OdbcType.NVarChar, 50);
            aomf.Parameters.Add("@piSCD2", OdbcType.NVarChar, 15);
            // From here the tail differs from aomc: 053, 055, 052, 051 and 056 come before 151,
            // 155 and 154, while aomc has 151, 155 and 154 first.
            aomf.Parameters.Add("@psUDFIELD053", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD055", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD052", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD051", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD056", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD151", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD155", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@psUDFIELD154", OdbcType.NVarChar, 100);
            aomf.Parameters.Add("@pdATCREATION", OdbcType.DateTime);
            // @piSYSTEMID takes the last position, after the creation time; aomc has no such
            // parameter.
            aomf.Parameters.Add("@piSYSTEMID", OdbcType.Int);

            // aomd and aome share their first eight positions. In the ninth, aomd takes 15
            // characters of text (bv.axad(43905)) where aome takes a bit (bv.axad(64495)). aome
            // also adds a second bit (bv.axad(16780)) before the 20-character field, so it has one
            // more parameter.
            aomd.CommandText = bv.axad(1004880);
            aomd.Parameters.Add("@piCOMPANYID", OdbcType.NVarChar, 10);
            aomd.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
            aomd.Parameters.Add(bv.axad(18782), OdbcType.Double);
            aomd.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 13);
            aomd.Parameters.Add(bv.axad(16512), OdbcType.Double);
            aomd.Parameters.Add(bv.axad(20099), OdbcType.Double);
            aomd.Parameters.Add(bv.axad(20122), OdbcType.Double);
            aomd.Parameters.Add(bv.axad(20221), OdbcType.Double);
            aomd.Parameters.Add(bv.axad(43905), OdbcType.NVarChar, 15);
            aomd.Parameters.Add(bv.axad(64448), OdbcType.NVarChar, 15);
            aomd.Parameters.Add(bv.axad(336391), OdbcType.NVarChar, 15);
            aomd.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 20);
            aomd.Parameters.Add("@pdATCREATION", OdbcType.DateTime);

            aome.CommandText = bv.axad(1004940);
            aome.Parameters.Add("@piCOMPANYID", OdbcType.NVarChar, 10);
            aome.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
            aome.Parameters.Add(bv.axad(18782), OdbcType.Double);
            aome.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 13);
            aome.Parameters.Add(bv.axad(16512), OdbcType.Double);
            aome.Parameters.Add(bv.axad(20099), OdbcType.Double);
            aome.Parameters.Add(bv.axad(20122), OdbcType.Double);
            aome.Parameters.Add(bv.axad(20221), OdbcType.Double);
            aome.Parameters.Add(bv.axad(64495), OdbcType.Bit);
            aome.Parameters.Add(bv.axad(64448), OdbcType.NVarChar, 15);
            aome.Parameters.Add(bv.axad(336391), OdbcType.NVarChar, 15);
            aome.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            aome.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 20);
            aome.Parameters.Add("@pdATCREATION", OdbcType.DateTime);

            // aomh and aomi follow aomd and aome, except that @psCOMPNUMB moves from fourth place
            // to last, after @pdATCREATION. For example, bv.axad(16512) is fifth in aomd but
            // fourth here, so every value from there on shifts up by one.
            aomh.CommandText = bv.axad(1201975);
            aomh.Parameters.Add("@piCOMPANYID", OdbcType.NVarChar, 10);
            aomh.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
            aomh.Parameters.Add(bv.axad(18782), OdbcType.Double);
            aomh.Parameters.Add(bv.axad(16512), OdbcType.Double);
            aomh.Parameters.Add(bv.axad(20099), OdbcType.Double);
            aomh.Parameters.Add(bv.axad(20122), OdbcType.Double);
            aomh.Parameters.Add(bv.axad(20221), OdbcType.Double);
            aomh.Parameters.Add(bv.axad(43905), OdbcType.NVarChar, 15);
            aomh.Parameters.Add(bv.axad(64448), OdbcType.NVarChar, 15);
            aomh.Parameters.Add(bv.axad(336391), OdbcType.NVarChar, 15);
            aomh.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 20);
            aomh.Parameters.Add("@pdATCREATION", OdbcType.DateTime);
            aomh.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 13);

            aomi.CommandText = bv.axad(1201687);
            aomi.Parameters.Add("@piCOMPANYID", OdbcType.NVarChar, 10);
            aomi.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
            aomi.Parameters.Add(bv.axad(18782), OdbcType.Double);
            aomi.Parameters.Add(bv.axad(16512), OdbcType.Double);
            aomi.Parameters.Add(bv.axad(20099), OdbcType.Double);
            aomi.Parameters.Add(bv.axad(20122), OdbcType.Double);
            aomi.Parameters.Add(bv.axad(20221), OdbcType.Double);
            aomi.Parameters.Add(bv.axad(64495), OdbcType.Bit);
            aomi.Parameters.Add(bv.axad(64448), OdbcType.NVarChar, 15);
            aomi.Parameters.Add(bv.axad(336391), OdbcType.NVarChar, 15);
            aomi.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            aomi.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 20);
            aomi.Parameters.Add("@pdATCREATION", OdbcType.DateTime);
            aomi.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 13);

            aomj.CommandText = bv.axad(1200415);
            // A binary parameter followed by the system ID, in that order.
            aomj.Parameters.Add(bv.axad(1200431), OdbcType.VarBinary);
            aomj.Parameters.Add("@piSYSTEMID", OdbcType.Int);

            // One positional argument, the system ID.
            aomk.CommandText = "{CALL PR_LEDGERACCOUNTS (?)}";
            aomk.Parameters.Add("@piSYSTEMID", OdbcType.Int);

            // aomo gets its text here and its parameter at the end of the method, while aomn gets
            // its parameter before its text. Each command keeps its own list, so this order only
            // matters in that both steps come before execution.
            aomo.CommandText = "{CALL PR_LEDGERACCOUNTS_SUPP (?)}";
            aomn.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 15);
            aomn.CommandText = bv.axad(1200524);
            aomo.Parameters.Add("@psCOMPNUMB", OdbcType.NVarChar, 15);
        }


        /// <summary>
        /// Settles pending edits on the customer list. It does nothing while aonc is false, which
        /// UpdateCurrentRecord sets during its copy, or when the binding has no rows.
        /// </summary>
        void UpdateForm()
        {
            if (aonc)
            {
                // Count is the number of rows the form's binding manager holds for dvCustomer.
                // With zero rows there is nothing to save or cancel.
                if (this.BindingContext[dvCustomer].Count > 0)
                {
                    // The user is asked only when bIsEditing or bIsAdding marks pending changes. Otherwise
                    // CancelEdit() runs directly, the same as answering No.
                    if (bIsEditing || bIsAdding)
                    {
                        // Any answer other than No saves. aone selects between Save() and Update_tCustomer_tVendor().
                        if (objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == DialogResult.No)
                            CancelEdit();
                        else if (aone == true)
                            Save();
                        else
                            Update_tCustomer_tVendor();
                    }
                    else
                        CancelEdit();
                }
            }
        }



        /// <summary>
        /// Always passes an empty string as the third argument, so every refresh from this form
        /// uses the same value there.
        /// </summary>
        void RefreshColor(LorveNiaEnum.RefreshToolbarText RefreshToolbarText)
        {
            objGeneralPurpose.RefreshColor(this, RefreshToolbarText, "");
        }


        /// <summary>
        /// Sets the parent form's BackColor to AliceBlue and at once back to the saved value, so
        /// the colour left on screen is the original one.
        /// </summary>
        void RefreshControl()
        {
            Color BackupColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = BackupColor;
        }


        /// <summary>
        /// Order matters here. The filter is cleared before the layout is saved, so the stored
        /// layout holds an empty filter. Layouts are written before UpdateForm can show its save
        /// prompt. FrmMain's menu and toolbar flags are set only after this form's state and data
        /// are settled.
        /// </summary>
        void FrmCustomer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            aowf.ActiveFilterString = "";
            FrmMain.pbIsDebtor = false;
            FrmMain.pbIsCreditor = false;
            objGeneralPurpose.SaveFormState(this, aons, aonr);
            // true selects saving the layouts; false would restore them.
            FunctionSaveAndResorePosition(true);
            UpdateForm();

            FrmMain.pbMenu = true;
            // FrmMain picks up these fields to rebuild the customer menu and disable every toolbar
            // text entry.
            FrmMain.pMenuRefresh = MenuRefresh.FunctionCustomer;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshControl();

            // Disposes the form inside its own Closing handler, after every step above has
            // finished using its controls.
            base.Dispose();
        }

        /// <summary>
        /// Saves (true) or restores (false) two grid layouts under registry keys. Each key is built
        /// from the form's Text plus, for aowf, the view's Name, and for aomt.eg the fixed word
        /// Customer. Because the key depends on Text, a form whose caption differs reads and writes
        /// a different key, and a restore then finds nothing saved under the new key.
        /// </summary>
        void FunctionSaveAndResorePosition(bool bRetrieve)
        {
            if (bRetrieve)
            {
                aowf.SaveLayoutToRegistry(@"Software\\PELMEDEX\\" + this.Text + aowf.Name);
                aomt.eg.SaveLayoutToRegistry(@"Software\\PELMEDEX\\" + this.Text + "Customer");
            }
            else
            {
                aowf.RestoreLayoutFromRegistry(@"Software\\PELMEDEX\\" + this.Text + aowf.Name);
                aomt.eg.RestoreLayoutFromRegistry(@"Software\\PELMEDEX\\" + this.Text + "Customer");
            }
        }

        /// <summary>
        /// Event handler that copies ten column values within the current customer row, each from
        /// one column to another named by bv.axad, and then commits the row.
        /// </summary>
        void UpdateCurrentRecord(object sender, EventArgs e)
        {
            // The call to StartEdit() happens only when neither bIsAdding nor bIsEditing is set, so a record that
            // already has pending changes is not touched by it before the copy below.
            if (!bIsAdding && !bIsEditing)
            {
                StartEdit();
                // Checked after StartEdit: with no rows there is no current row to cast, so the
                // handler returns before aonc is touched.
                if (dvCustomer.Count == 0)
                    return;
            }

            // aonc stays false until EndEdit has committed the copies, so UpdateForm skips its
            // prompt during the writes.
            aonc = false;
            // Current is the row at the binding position for dvCustomer, the same manager whose
            // Count UpdateForm checks.
            drvCustomer = (DataRowView)this.BindingContext[dvCustomer].Current;
            // Each line overwrites the left column with the right column's value in the same row.
            // No target column is also a source, so the ten copies are independent and their order
            // does not change the result. The first pair uses the same two bv.axad numbers that
            // sit next to each other in aomc's and aomf's lists.
            drvCustomer[bv.axad(59306)] = drvCustomer[bv.axad(64258)];
            drvCustomer[bv.axad(59308)] = drvCustomer[bv.axad(64318)];
            drvCustomer[bv.axad(58970)] = drvCustomer[bv.axad(64308)];
            drvCustomer[bv.axad(58960)] = drvCustomer[bv.axad(64290)];
            drvCustomer[bv.axad(58954)] = drvCustomer[bv.axad(64292)];
            drvCustomer[bv.axad(58957)] = drvCustomer[bv.axad(64464)];
            drvCustomer[bv.axad(59002)] = drvCustomer[bv.axad(64452)];
            drvCustomer[bv.axad(59005)] = drvCustomer[bv.axad(59175)];
            drvCustomer[bv.axad(339277)] = drvCustomer[bv.axad(64500)];
            drvCustomer[bv.axad(339293)] = drvCustomer[bv.axad(110249)];

            // Commits all ten writes to the row as one edit before aonc is set back to true.
            drvCustomer.EndEdit();
            aonc = true;
        }
    }
}
