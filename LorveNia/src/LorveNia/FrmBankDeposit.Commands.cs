/*
 * Prepares the ODBC commands for a bank deposit form that reads and updates cheque settlement,
 * form header, voucher line and master rows. It also runs the form's closing sequence.
 * InitializeCommands binds every command to the shared FrmMain.ConnectionStd and writes its SQL
 * text and positional parameter slots; values are filled in and the commands executed elsewhere.
 * Several texts have FrmMain.pszFalse and the fields alxj, alxl and alxm pasted in as literal SQL,
 * and alxf picks between branch variants, so those values must be set before InitializeCommands
 * runs. On closing, FrmBankDeposit_Closing calls PromptSaveChanges, which saves or restores the
 * record, then stores layout and grid size, hands menu and toolbar flags back to FrmMain, and
 * disposes the form.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmBankDeposit : MDIForm
    {
        /// <summary>
        /// Prepares every command once: it attaches the shared connection, then writes the SQL text
        /// and adds parameter slots. Each Parameters.Add appends to the collection, so running this
        /// method a second time on the same commands would add a second set of parameters after the
        /// first.
        /// </summary>
        private void InitializeCommands()
        {
            // Every command uses the single FrmMain.ConnectionStd object; nothing in this method
            // opens or closes it.
            alvs.Connection = FrmMain.ConnectionStd;
            alvt.Connection = FrmMain.ConnectionStd;
            alwd.Connection = FrmMain.ConnectionStd;
            alvv.Connection = FrmMain.ConnectionStd;
            cmdUpdateVoucherLine.Connection = FrmMain.ConnectionStd;
            alvx.Connection = FrmMain.ConnectionStd;
            alvy.Connection = FrmMain.ConnectionStd;
            alvz.Connection = FrmMain.ConnectionStd;
            alwa.Connection = FrmMain.ConnectionStd;
            cmdInsertVoucherLine.Connection = FrmMain.ConnectionStd;
            alwc.Connection = FrmMain.ConnectionStd;
            alwe.Connection = FrmMain.ConnectionStd;
            cmdUpdateFormStamp.Connection = FrmMain.ConnectionStd;
            cmdUpdateVoucherAccount.Connection = FrmMain.ConnectionStd;
            alwh.Connection = FrmMain.ConnectionStd;
            alwi.Connection = FrmMain.ConnectionStd;
            alwj.Connection = FrmMain.ConnectionStd;
            alwk.Connection = FrmMain.ConnectionStd;
            alwl.Connection = FrmMain.ConnectionStd;
            alwm.Connection = FrmMain.ConnectionStd;
            alwn.Connection = FrmMain.ConnectionStd;
            alwo.Connection = FrmMain.ConnectionStd;
            alvu.Connection = FrmMain.ConnectionStd;
            alwp.Connection = FrmMain.ConnectionStd;
            alwq.Connection = FrmMain.ConnectionStd;
            alwr.Connection = FrmMain.ConnectionStd;
            alws.Connection = FrmMain.ConnectionStd;

            // OdbcCommand binds ? placeholders by position, not by parameter name. For every
            // command below, the order of the Parameters.Add calls must therefore follow the order
            // of ? in its text. Here that order is ACTIVE, CREATEUSERID, CREATEDATETIME, then
            // KEY_FIELD for the WHERE clause.
            alws.CommandText = "UPDATE SIMAS SET ACTIVE = ?, CREATEUSERID = ?, CREATEDATETIME = ? WHERE KEY_FIELD = ?";
            alws.Parameters.Add("?ACTIVE", OdbcType.NVarChar);
            alws.Parameters.Add("?CREATEUSERID", OdbcType.Int);
            alws.Parameters.Add("?CREATEDATETIME", OdbcType.DateTime);
            alws.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);
            // alwc is not built in this method; it is passed to objGeneralPurpose.SetInsertCommand
            // together with the SIMAS table name.
            objGeneralPurpose.SetInsertCommand("SIMAS", alwc);

            // alxf and FrmMain.piDatabase together pick one of four SELECT texts for alwp. Only
            // alxf equal to 1 with piDatabase not equal to 1 drops the ACSETTLE_TYPE = '2' filter
            // and returns cheque rows of every settle type. The other three texts keep only type
            // '2'. For example, alxf 1 with piDatabase 2 takes the unfiltered text, while alxf 0
            // with piDatabase 2 still filters.
            if (alxf == 1)
            {
                if (FrmMain.piDatabase == 1)
                    alwp.CommandText = "SELECT PC.KEY_FIELD, PC.SETTLE_CODE, PC.CHEQUENO, PC.CHEQUEDATE, PC.DEBIT, " +
                       "PC.ACSETTLE_TYPE, PC.BANK_CODE, PC.ACTIVE, PC.CREATEUSERID, PC.CREATEDATETIME, PC.MODIFYUSERID, PC.MODIFYDATETIME " +
                       "FROM PYACSETLF PC WHERE PC.FORM_CODE = 'CHEQUEPYMT' AND PC.DOC_DATE >= ? AND PC.ACSETTLE_TYPE = '2' " +
                       "ORDER BY PC.DOC_NO";
                else
                    alwp.CommandText = "SELECT PC.KEY_FIELD, PC.SETTLE_CODE, PC.CHEQUENO, PC.CHEQUEDATE, PC.DEBIT, PC.ACSETTLE_TYPE, PC.BANK_CODE, " +
                        "PC.ACTIVE, PC.CREATEUSERID, PC.CREATEDATETIME, PC.MODIFYUSERID, PC.MODIFYDATETIME FROM PYACSETLF PC " +
                        "WHERE PC.FORM_CODE = 'CHEQUEPYMT' AND (PC.DOC_DATE >= ?) " +
                        "ORDER BY PC.DOC_NO";

                // FrmMain.pszFalse is joined into the SQL as literal text, so it must already be
                // written in a form the database accepts as a value. Its value is fixed into the
                // command text at the moment this line runs.
                alwq.CommandText = "UPDATE PYACSETLF SET ACTIVE = 'D', PJ_CODE = ? WHERE KEY_FIELD = ? AND ACTIVE <> " + FrmMain.pszFalse;
            }
            else
            {
                if (FrmMain.piDatabase == 1)
                    alwp.CommandText = "SELECT PC.KEY_FIELD, PC.SETTLE_CODE, PC.CHEQUENO, PC.CHEQUEDATE, PC.DEBIT, " +
                        "PC.ACSETTLE_TYPE, PC.BANK_CODE, PC.ACTIVE, PC.CREATEUSERID, PC.CREATEDATETIME, PC.MODIFYUSERID, PC.MODIFYDATETIME " +
                        "FROM PYACSETLF PC WHERE PC.FORM_CODE = 'CHEQUEPYMT' " +
                        "AND PC.DOC_DATE >= ? AND PC.ACSETTLE_TYPE = '2' ORDER BY PC.DOC_NO";
                else
                    alwp.CommandText = "SELECT PC.KEY_FIELD, PC.SETTLE_CODE, PC.CHEQUENO, PC.CHEQUEDATE, PC.DEBIT, " +
                        "PC.ACSETTLE_TYPE, PC.BANK_CODE, PC.ACTIVE, PC.CREATEUSERID, PC.CREATEDATETIME, PC.MODIFYUSERID, PC.MODIFYDATETIME " +
                        "FROM PYACSETLF PC WHERE PC.FORM_CODE = 'CHEQUEPYMT' " +
                        "AND (PC.DOC_DATE >= ?) AND PC.ACSETTLE_TYPE = '2' ORDER BY PC.DOC_NO";

                // This alwq text is identical to the one in the other branch, so alxf only changes
                // the alwp query above.
                alwq.CommandText = "UPDATE PYACSETLF SET ACTIVE = 'D', PJ_CODE = ? WHERE KEY_FIELD = ? AND ACTIVE <> " + FrmMain.pszFalse;
            }

            // The lower date bound is computed once, here, as 365 days before FrmMain.pdDate at
            // setup time. A later change to pdDate does not move it unless this Value is assigned
            // again. When a leap day falls inside the span, the bound lands one day after the same
            // calendar date a year earlier.
            alwp.Parameters.Add("?DOC_DATE", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            // alvu marks one SYFORM row, found by KEY_FIELD, with ACTIVE 'D' and stamps who
            // changed it and when. Its three parameters follow the order of the placeholders.
            alvu.CommandText = "UPDATE SYFORM SET ACTIVE = 'D', MODIFYUSERID = ?, MODIFYDATETIME = ? WHERE KEY_FIELD = ?";
            alvu.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);
            alvu.Parameters.Add("?MODIFYDATETIME", OdbcType.DateTime);
            alvu.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);

            // alwq's text has PJ_CODE and then KEY_FIELD as its two placeholders. By position, the
            // value put in ?MODIFYUSERID fills PJ_CODE and ?KEY_FIELD fills the key.
            alwq.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);
            alwq.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);

            // alvx inserts a new SYFORM header. Its sixteen placeholders are matched one for one
            // by the sixteen parameters below, in the same column order.
            alvx.CommandText = "INSERT INTO SYFORM (DOC_NO, DOC_TYPE, DOC_DATE, SOURCE_DOC_NO, DEPT_CODE, PROJECT_CODE, " +
                "REMARK, LOCAL_NET, DEPT_NET, PROJECT_NET, DOCPASS_CODE, FORM_CODE, GROUP_CODE, ACTIVE, CREATEUSERID, CREATEDATETIME) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            alvx.Parameters.Add("?DOC_NO", OdbcType.NVarChar, 10);
            alvx.Parameters.Add("?DOC_TYPE", OdbcType.NVarChar, 2);
            alvx.Parameters.Add("?DOC_DATE", OdbcType.DateTime, 0);
            alvx.Parameters.Add("?SOURCE_DOC_NO", OdbcType.NVarChar, 15);
            alvx.Parameters.Add("?DEPT_CODE", OdbcType.NVarChar, 100);
            alvx.Parameters.Add("?PROJECT_CODE", OdbcType.NVarChar, 200);
            alvx.Parameters.Add("?REMARK", OdbcType.NVarChar);
            alvx.Parameters.Add("?LOCAL_NET", OdbcType.Double);
            alvx.Parameters.Add("?DEPT_NET", OdbcType.Double);
            alvx.Parameters.Add("?PROJECT_NET", OdbcType.Double);
            alvx.Parameters.Add("?DOCPASS_CODE", OdbcType.NVarChar);
            alvx.Parameters.Add("?FORM_CODE", OdbcType.NVarChar);
            alvx.Parameters.Add("?GROUP_CODE", OdbcType.NVarChar);
            alvx.Parameters.Add("?ACTIVE", OdbcType.NVarChar);
            alvx.Parameters.Add("?CREATEUSERID", OdbcType.NVarChar, 15);
            alvx.Parameters.Add("?CREATEDATETIME", OdbcType.DateTime);

            // alvy rewrites an existing SYFORM header found by KEY_FIELD. ACTIVE sits between
            // DEPT_NET and PROJECT_NET in the SET list, the parameters follow that same order, and
            // KEY_FIELD comes last for the WHERE clause.
            alvy.CommandText = "UPDATE SYFORM SET DOC_TYPE = ?, DOC_DATE = ?, SOURCE_DOC_NO = ?, DEPT_CODE = ?, PROJECT_CODE = ?, " +
                "REMARK = ?, LOCAL_NET = ?, DEPT_NET = ?, ACTIVE = ?, PROJECT_NET = ? " +
                "WHERE KEY_FIELD = ?";
            alvy.Parameters.Add("?DOC_TYPE", OdbcType.NVarChar, 2);
            alvy.Parameters.Add("?DOC_DATE", OdbcType.DateTime, 0);
            alvy.Parameters.Add("?SOURCE_DOC_NO", OdbcType.NVarChar, 15);
            alvy.Parameters.Add("?DEPT_CODE", OdbcType.NVarChar, 100);
            alvy.Parameters.Add("?PROJECT_CODE", OdbcType.NVarChar, 200);
            alvy.Parameters.Add("?REMARK", OdbcType.NVarChar);
            alvy.Parameters.Add("?LOCAL_NET", OdbcType.Double);
            alvy.Parameters.Add("?DEPT_NET", OdbcType.Double);
            alvy.Parameters.Add("?ACTIVE", OdbcType.NVarChar);
            alvy.Parameters.Add("?PROJECT_NET", OdbcType.Double);
            alvy.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);

            // alwd, alvt and alwh each have one placeholder, the KEY_FIELD in their WHERE clause.
            // By position, the single parameter added under another name is the one that carries
            // the key value.
            alwd.CommandText = "UPDATE SIVOUAC SET ACTIVE = 'D' WHERE KEY_FIELD = ?";
            alwd.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);

            alvt.CommandText = "UPDATE SIVOU SET ACTIVE = 'D' WHERE KEY_FIELD = ?";
            alvt.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);

            // cmdInsertVoucherLine inserts one SIVOU line. ACTIVE is written as the literal 'A'
            // inside VALUES, so it has no parameter, and the list goes straight from ?WH_CODE to
            // ?MODIFYUSERID. Adding a column means adding both a ? and a Parameters.Add at the
            // matching position; otherwise every later value shifts by one slot.
            cmdInsertVoucherLine.CommandText = "INSERT INTO SIVOU (DOC_NO, ACCT_CODE, DEBIT, ITEM_DISC, TAX_RATE, DISC1_RATE, " +
               "DISC2_RATE, DISC1_TYPE, DISC2_TYPE, LOCAL_DISC, UNIT_COST, QTY, NUMBER1, LOCAL_SUB_TOTAL, LOCAL_TAX, " +
               "LOCAL_NET, ITEM_CODE, DEPT_CODE, PROJECT_CODE, SECURITY_CODE, ITEM_TYPE, PR_DOC_NO, " +
               "PR_CONV, UNIT_PRICE, DOCPASS_CODE, UNIT, SOURCE_DOC_NO, SOURCE_DOC_TYPE, TAX_METHOD, TAX_TYPE, " +
               "PROMO_CODE, BATCH_CODE, SERIAL_CODE, SERVICE_UNIT, SERVICE_DATE, FORM_TH2, FORM_ROW2, " +
               "DEPT_GROUP, RECEIVE_WEIGHT, SHIP_CODE, BIN_CODE, KEY_FIELD, CREATEDATETIME, WH_CODE, " +
               "ACTIVE, MODIFYUSERID, MODIFYDATETIME, GROUP_CODE, LINE_AMOUNT, TAX_CODE, TAX_AMT, " +
               "TAX_AMT_DISC1, TAX_AMT_DISC2, STATEMENT_DATE, SNAP_COST, ADJ_GROUP) " +
               "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
               "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 'A', ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            cmdInsertVoucherLine.Parameters.Add("?DOC_NO", OdbcType.NVarChar, 10);
            cmdInsertVoucherLine.Parameters.Add("?ACCT_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?DEBIT", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?ITEM_DISC", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?TAX_RATE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?DISC1_RATE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?DISC2_RATE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?DISC1_TYPE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?DISC2_TYPE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?LOCAL_DISC", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?UNIT_COST", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?QTY", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?NUMBER1", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?LOCAL_SUB_TOTAL", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?LOCAL_TAX", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?LOCAL_NET", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?ITEM_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?DEPT_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?PROJECT_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?SECURITY_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?ITEM_TYPE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?PR_DOC_NO", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?PR_CONV", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?UNIT_PRICE", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?DOCPASS_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?UNIT", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?SOURCE_DOC_NO", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?SOURCE_DOC_TYPE", OdbcType.NVarChar);
            // TAX_METHOD, TAX_TYPE and SERVICE_UNIT are bound as OdbcType.Bit, while several rate
            // and discount columns are bound as NVarChar.
            cmdInsertVoucherLine.Parameters.Add("?TAX_METHOD", OdbcType.Bit);
            cmdInsertVoucherLine.Parameters.Add("?TAX_TYPE", OdbcType.Bit);
            cmdInsertVoucherLine.Parameters.Add("?PROMO_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?BATCH_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?SERIAL_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?SERVICE_UNIT", OdbcType.Bit);
            cmdInsertVoucherLine.Parameters.Add("?SERVICE_DATE", OdbcType.DateTime, 0);
            cmdInsertVoucherLine.Parameters.Add("?FORM_TH2", OdbcType.NVarChar, 15);
            cmdInsertVoucherLine.Parameters.Add("?FORM_ROW2", OdbcType.NVarChar, 1);
            cmdInsertVoucherLine.Parameters.Add("?DEPT_GROUP", OdbcType.NVarChar, 15);
            cmdInsertVoucherLine.Parameters.Add("?RECEIVE_WEIGHT", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?SHIP_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?BIN_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?CREATEDATETIME", OdbcType.DateTime);
            cmdInsertVoucherLine.Parameters.Add("?WH_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?MODIFYDATETIME", OdbcType.DateTime);
            cmdInsertVoucherLine.Parameters.Add("?GROUP_CODE", OdbcType.NVarChar);
            cmdInsertVoucherLine.Parameters.Add("?LINE_AMOUNT", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?TAX_CODE", OdbcType.NVarChar, 15);
            cmdInsertVoucherLine.Parameters.Add("?TAX_AMT", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?TAX_AMT_DISC1", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?TAX_AMT_DISC2", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?STATEMENT_DATE", OdbcType.DateTime, 0);
            cmdInsertVoucherLine.Parameters.Add("?SNAP_COST", OdbcType.Double);
            cmdInsertVoucherLine.Parameters.Add("?ADJ_GROUP", OdbcType.NVarChar);

            // cmdUpdateVoucherLine uses the insert's column order but leaves out KEY_FIELD,
            // CREATEDATETIME, WH_CODE and ACTIVE from the SET list, with KEY_FIELD as the last
            // parameter for the WHERE clause. A row's warehouse code and creation time are
            // therefore never rewritten through this command.
            cmdUpdateVoucherLine.CommandText = "UPDATE SIVOU SET DOC_NO = ?, ACCT_CODE = ?, DEBIT = ?, ITEM_DISC = ?, TAX_RATE = ?, DISC1_RATE = ?, " +
                "DISC2_RATE = ?, DISC1_TYPE = ?, DISC2_TYPE = ?, LOCAL_DISC = ?, UNIT_COST = ?, QTY = ?, NUMBER1 = ?, " +
                "LOCAL_SUB_TOTAL = ?, LOCAL_TAX = ?, LOCAL_NET = ?, ITEM_CODE = ?, DEPT_CODE = ?, PROJECT_CODE = ?, " +
                "SECURITY_CODE = ?, ITEM_TYPE = ?, PR_DOC_NO = ?, PR_CONV = ?, UNIT_PRICE = ?, DOCPASS_CODE = ?, UNIT = ?, " +
                "SOURCE_DOC_NO = ?, SOURCE_DOC_TYPE = ?, TAX_METHOD = ?, TAX_TYPE = ?, PROMO_CODE = ?, BATCH_CODE = ?, " +
                "SERIAL_CODE = ?, SERVICE_UNIT = ?, SERVICE_DATE = ?, FORM_TH2 = ?, FORM_ROW2 = ?, DEPT_GROUP = ?, " +
                "RECEIVE_WEIGHT = ?, SHIP_CODE = ?, BIN_CODE = ?, MODIFYUSERID = ?, MODIFYDATETIME = ?, GROUP_CODE = ?, " +
                "LINE_AMOUNT = ?, TAX_CODE = ?, TAX_AMT = ?, TAX_AMT_DISC1 = ?, TAX_AMT_DISC2 = ?, STATEMENT_DATE = ?, " +
                "SNAP_COST = ?, ADJ_GROUP = ? WHERE KEY_FIELD = ?";
            cmdUpdateVoucherLine.Parameters.Add("?DOC_NO", OdbcType.NVarChar, 10);
            cmdUpdateVoucherLine.Parameters.Add("?ACCT_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?DEBIT", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?ITEM_DISC", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_RATE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?DISC1_RATE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?DISC2_RATE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?DISC1_TYPE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?DISC2_TYPE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?LOCAL_DISC", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?UNIT_COST", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?QTY", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?NUMBER1", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?LOCAL_SUB_TOTAL", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?LOCAL_TAX", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?LOCAL_NET", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?ITEM_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?DEPT_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?PROJECT_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?SECURITY_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?ITEM_TYPE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?PR_DOC_NO", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?PR_CONV", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?UNIT_PRICE", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?DOCPASS_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?UNIT", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?SOURCE_DOC_NO", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?SOURCE_DOC_TYPE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_METHOD", OdbcType.Bit);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_TYPE", OdbcType.Bit);
            cmdUpdateVoucherLine.Parameters.Add("?PROMO_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?BATCH_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?SERIAL_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?SERVICE_UNIT", OdbcType.Bit);
            cmdUpdateVoucherLine.Parameters.Add("?SERVICE_DATE", OdbcType.DateTime, 0);
            cmdUpdateVoucherLine.Parameters.Add("?FORM_TH2", OdbcType.NVarChar, 15);
            cmdUpdateVoucherLine.Parameters.Add("?FORM_ROW2", OdbcType.NVarChar, 1);
            cmdUpdateVoucherLine.Parameters.Add("?DEPT_GROUP", OdbcType.NVarChar, 15);
            cmdUpdateVoucherLine.Parameters.Add("?RECEIVE_WEIGHT", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?SHIP_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?BIN_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?MODIFYDATETIME", OdbcType.DateTime);
            cmdUpdateVoucherLine.Parameters.Add("?GROUP_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?LINE_AMOUNT", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_CODE", OdbcType.NVarChar, 15);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_AMT", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_AMT_DISC1", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?TAX_AMT_DISC2", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?STATEMENT_DATE", OdbcType.DateTime, 0);
            cmdUpdateVoucherLine.Parameters.Add("?SNAP_COST", OdbcType.Double);
            cmdUpdateVoucherLine.Parameters.Add("?ADJ_GROUP", OdbcType.NVarChar);
            cmdUpdateVoucherLine.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);

            // By position, ?DOC_NO fills ACID, ?AMOUNT fills DEBIT and ?KEY_FIELD fills the WHERE
            // key. ACTIVE is set to 'A' on every run, so updating a row marked 'D' makes it active
            // again.
            cmdUpdateVoucherAccount.CommandText = "UPDATE SIVOUAC SET ACID = ?, DEBIT = ?, ACTIVE = 'A' WHERE KEY_FIELD = ?";
            cmdUpdateVoucherAccount.Parameters.Add("?DOC_NO", OdbcType.NVarChar, 10);
            cmdUpdateVoucherAccount.Parameters.Add("?AMOUNT", OdbcType.Double);
            cmdUpdateVoucherAccount.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);
            cmdUpdateVoucherAccount.Parameters.Add("?UNIT_COST", OdbcType.Double);
            cmdUpdateVoucherAccount.Parameters.Add("?REMARKS", OdbcType.NVarChar, 100);
            cmdUpdateVoucherAccount.Parameters.Add("?UNIT_PRICE", OdbcType.Double);
            cmdUpdateVoucherAccount.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);
            cmdUpdateVoucherAccount.Parameters.Add("?LOCAL_NET", OdbcType.Double);
            cmdUpdateVoucherAccount.Parameters.Add("?FORM_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherAccount.Parameters.Add("?BIN_CODE", OdbcType.NVarChar);
            cmdUpdateVoucherAccount.Parameters.Add("?MODIFYDATETIME", OdbcType.DateTime);

            // The first three parameters line up with MODIFYUSERID, MODIFYDATETIME and KEY_FIELD
            // in the text.
            cmdUpdateFormStamp.CommandText = "UPDATE SYFORM SET MODIFYUSERID = ?, MODIFYDATETIME = ? WHERE KEY_FIELD = ?";
            cmdUpdateFormStamp.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);
            cmdUpdateFormStamp.Parameters.Add("?MODIFYDATETIME", OdbcType.DateTime);
            cmdUpdateFormStamp.Parameters.Add("?KEY_FIELD", OdbcType.NVarChar);
            cmdUpdateFormStamp.Parameters.Add("?DOC_NO", OdbcType.NVarChar, 10);
            cmdUpdateFormStamp.Parameters.Add("?AMOUNT", OdbcType.Double);
            cmdUpdateFormStamp.Parameters.Add("?UNIT_COST", OdbcType.Double);
            cmdUpdateFormStamp.Parameters.Add("?REMARKS", OdbcType.NVarChar, 100);
            cmdUpdateFormStamp.Parameters.Add("?UNIT_PRICE", OdbcType.Double);
            cmdUpdateFormStamp.Parameters.Add("?LOCAL_NET", OdbcType.Double);
            cmdUpdateFormStamp.Parameters.Add("?FORM_CODE", OdbcType.NVarChar);
            cmdUpdateFormStamp.Parameters.Add("?BIN_CODE", OdbcType.NVarChar);
            cmdUpdateFormStamp.Parameters.Add("?CREATEUSERID", OdbcType.Int);
            cmdUpdateFormStamp.Parameters.Add("?REF_CODE", OdbcType.NVarChar, 15);

            // alwh sets one SIVOT row, found by key, back to ACTIVE 'A'.
            alwh.CommandText = "UPDATE SIVOT SET ACTIVE = 'A' WHERE KEY_FIELD = ?";
            alwh.Parameters.Add("?CREATEUSERID", OdbcType.Int);

            // alxl is joined into this text as it stands at setup time, as are alxj and alxm in
            // the commands below. alwe, alwi, alwm and alwj keep those values even if the fields
            // change later.
            alwe.CommandText = "UPDATE SIMAS SET ACTIVE = 'D' WHERE ACCT_CODE <> " + alxl + " AND KEY_FIELD = ?";
            alwe.Parameters.Add("?MODIFYUSERID", OdbcType.NVarChar, 15);

            // alwi sets ACTIVE 'D' on CHEQUEPYMT forms whose SOURCE_DOC_NO equals alxl and whose
            // ACTIVE and DOCPASS_CODE both differ from pszFalse. The date range includes both
            // ends, because the test uses >= and <=.
            alwi.CommandText = "UPDATE SYFORM SET ACTIVE = 'D' WHERE SOURCE_DOC_NO = " + alxl + " AND ACTIVE <> " + FrmMain.pszFalse +
                " AND FORM_CODE = 'CHEQUEPYMT' AND DOCPASS_CODE <> " + FrmMain.pszFalse + " AND (DOC_DATE >= ? AND DOC_DATE <= ?)";
            alwi.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
            alwi.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

            // alwm joins SYFORM to PYACSETLF on SOURCE_DOC_NO = SETTLE_CODE. It is limited to bank
            // alxj and excludes headers whose DEPT_CODE equals alxl. It also drops a pair of rows
            // if either side's ACTIVE, or the header's DOCPASS_CODE, equals pszFalse.
            alwm.CommandText = "SELECT SYFORM.DOC_DATE, SYFORM.DOC_NO, SYFORM.SOURCE_DOC_NO, " +
                "SYFORM.FORM_CODE, SYFORM.DOC_TYPE, SYFORM.DOCPASS_CODE, " +
                "PYACSETLF.ACTIVE, " +
                "SYFORM.LOCAL_NET, SYFORM.PC_NET, SYFORM.DEPT_CODE, SYFORM.PROJECT_CODE, SYFORM.JOB_CODE FROM SYFORM, PYACSETLF " +
                "WHERE PYACSETLF.BANK_CODE = " + alxj + " AND SYFORM.SOURCE_DOC_NO = PYACSETLF.SETTLE_CODE " +
                "AND SYFORM.DEPT_CODE <> " + alxl + " AND SYFORM.FORM_CODE = 'CHEQUEPYMT' AND SYFORM.ACTIVE <> " + FrmMain.pszFalse + " " +
                "AND PYACSETLF.ACTIVE <> " + FrmMain.pszFalse + " AND SYFORM.DOCPASS_CODE <> " + FrmMain.pszFalse + " " +
                "AND SYFORM.DOC_DATE >= ? AND SYFORM.DOC_DATE <= ?";
            alwm.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
            alwm.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

            // alwk removes SIMAS rows outright rather than flagging them. It takes only rows of
            // the listed form codes or DOC_TYPE 8, with ITEM_DISC outside C, D and E, ACTIVE equal
            // to pszFalse and the date inside the range. The OR group is closed before the AND
            // tests, so DOC_TYPE 8 rows must pass all the other tests as well.
            alwk.CommandText = "DELETE FROM SIMAS WHERE (FORM_CODE = 'INVOUCH' OR FORM_CODE = 'MEMODEBI' OR FORM_CODE = 'MEMOCRDI' OR FORM_CODE = 'RECEIVE' OR DOC_TYPE = 8) " +
                "AND (ITEM_DISC <> 'C' AND ITEM_DISC <> 'D' AND ITEM_DISC <> 'E') AND ACTIVE = " + FrmMain.pszFalse + " " +
                "AND (DOC_DATE >= ? AND DOC_DATE <= ?) AND ACCT_CODE <> " + FrmMain.pszFalse;
            alwk.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
            alwk.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

            // alwl sets ACTIVE to pszFalse on SYFORM rows of the four form codes inside the date
            // range. The ACTIVE <> pszFalse test skips rows that already hold that value, so
            // running it again over the same range finds nothing new.
            alwl.CommandText = "UPDATE SYFORM SET ACTIVE = " + FrmMain.pszFalse + " WHERE (DOC_DATE >= ? AND DOC_DATE <= ?) " +
                "AND (FORM_CODE = 'INVOUCH' OR FORM_CODE = 'MEMODEBI' OR FORM_CODE = 'MEMOCRDI' OR " +
                "FORM_CODE = 'RECEIVE') AND ACTIVE <> " + FrmMain.pszFalse;
            alwl.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
            alwl.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

            // alwj moves SIMAS rows from ACCT_CODE alxm to alxl for the listed form codes or
            // DOC_TYPE 8 inside the date range. It skips rows whose ACTIVE equals pszFalse.
            alwj.CommandText = "UPDATE SIMAS SET ACCT_CODE = " + alxl + " " +
                "WHERE ACCT_CODE = " + alxm + " AND (FORM_CODE = 'INVOUCH' OR " +
                "FORM_CODE = 'MEMODEBI' OR FORM_CODE = 'MEMOCRDI' OR FORM_CODE = 'RECEIVE' OR DOC_TYPE = 8) " +
                "AND ACTIVE <> " + FrmMain.pszFalse + " AND (DOC_DATE >= ? AND DOC_DATE <= ?)";
            alwj.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
            alwj.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

            // alxf equal to 1 selects looser variants of three commands. alvs marks every matching
            // cheque row 'D' whatever its ACTIVE, and alwo and alwn do not filter on
            // SYFORM.ACTIVE. Otherwise alvs writes pszFalse only to rows not already holding it,
            // and both SELECTs skip SYFORM rows whose ACTIVE equals pszFalse.
            if (alxf == 1)
            {
                // A cheque row is matched on number and date together. Two cheques with the same
                // number but different dates are therefore updated separately.
                alvs.CommandText = "UPDATE PYACSETLF SET ACTIVE = 'D' WHERE CHEQUENO = ? AND CHEQUEDATE = ? AND FORM_CODE = 'CHEQUEPYMT'";
                alvs.Parameters.Add("?CHEQUENO", OdbcType.NVarChar, 13);
                alvs.Parameters.Add("?CHEQUEDATE", OdbcType.DateTime, 0);

                alwo.CommandText = "SELECT SYFORM.DOC_DATE, SYFORM.DOC_NO, SYFORM.SOURCE_DOC_NO, " +
                    "SYFORM.FORM_CODE, SYFORM.DOC_TYPE, SYFORM.DOCPASS_CODE, PYACSETLF.ACTIVE, PYACSETLF.PURPOSE_CHQ, SYFORM.LOCAL_NET, " +
                    "SYFORM.PC_NET, SYFORM.DEPT_CODE, SYFORM.PROJECT_CODE, SYFORM.JOB_CODE FROM SYFORM, PYACSETLF " +
                    "WHERE SYFORM.SOURCE_DOC_NO = PYACSETLF.SETTLE_CODE AND SYFORM.FORM_CODE = 'CHEQUEPYMT' AND SYFORM.DOC_DATE >= ? AND SYFORM.DOC_DATE <= ?";
                alwo.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
                alwo.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

                // alwn links SIMAS rows to their SYFORM header through SIMAS.PR_DOC_NO and keeps
                // only rows with the fixed CREATEDATETIME literal. Unlike alwk and alwj, its
                // form-code list also includes 'RECEIVE AD'.
                alwn.CommandText = "SELECT SYFORM.DOC_DATE, SYFORM.DOC_NO, SYFORM.SOURCE_DOC_NO, " +
                    "SYFORM.FORM_CODE, SYFORM.DOC_TYPE, SYFORM.DOCPASS_CODE, " +
                    "SYFORM.LOCAL_NET, SYFORM.PC_NET, SYFORM.DEPT_CODE, SYFORM.PROJECT_CODE, SYFORM.JOB_CODE FROM SYFORM, SIMAS " +
                    "WHERE CREATEDATETIME = '1899-12-31 00:00:00.0000000' " +
                    "AND SYFORM.DOC_NO = SIMAS.PR_DOC_NO AND (SIMAS.FORM_CODE = 'RECEIVE AD' OR SIMAS.FORM_CODE = 'INVOUCH' " +
                    "OR SIMAS.FORM_CODE = 'MEMODEBI' OR SIMAS.FORM_CODE = 'MEMOCRDI' OR SIMAS.FORM_CODE = 'RECEIVE' OR SYFORM.DOC_TYPE = 8) " +
                    "AND (SIMAS.ITEM_DISC <> 'C' AND SIMAS.ITEM_DISC <> 'D' AND SIMAS.ITEM_DISC <> 'E') " +
                    "AND SYFORM.DOC_DATE >= ? AND SYFORM.DOC_DATE <= ?";
                alwn.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
                alwn.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);
            }
            else
            {
                alvs.CommandText = "UPDATE PYACSETLF SET ACTIVE = " + FrmMain.pszFalse + " WHERE CHEQUENO = ? AND CHEQUEDATE = ? AND ACTIVE <> " +
                    FrmMain.pszFalse + " AND FORM_CODE = 'CHEQUEPYMT'";
                alvs.Parameters.Add("?CHEQUENO", OdbcType.NVarChar, 13);
                alvs.Parameters.Add("?CHEQUEDATE", OdbcType.DateTime, 0);

                alwo.CommandText = "SELECT SYFORM.DOC_DATE, SYFORM.DOC_NO, SYFORM.SOURCE_DOC_NO, " +
                    "SYFORM.FORM_CODE, SYFORM.DOC_TYPE, SYFORM.DOCPASS_CODE, PYACSETLF.ACTIVE, PYACSETLF.PURPOSE_CHQ, SYFORM.LOCAL_NET, " +
                    "SYFORM.PC_NET, SYFORM.DEPT_CODE, SYFORM.PROJECT_CODE, SYFORM.JOB_CODE FROM SYFORM, PYACSETLF " +
                    "WHERE SYFORM.SOURCE_DOC_NO = PYACSETLF.SETTLE_CODE AND SYFORM.FORM_CODE = 'CHEQUEPYMT' AND SYFORM.ACTIVE <> " + FrmMain.pszFalse + " AND SYFORM.DOC_DATE >= ? AND SYFORM.DOC_DATE <= ?";
                alwo.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
                alwo.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);

                alwn.CommandText = "SELECT SYFORM.DOC_DATE, SYFORM.DOC_NO, SYFORM.SOURCE_DOC_NO, " +
                    "SYFORM.FORM_CODE, SYFORM.DOC_TYPE, SYFORM.DOCPASS_CODE, " +
                    "SYFORM.LOCAL_NET, SYFORM.PC_NET, SYFORM.DEPT_CODE, SYFORM.PROJECT_CODE, SYFORM.JOB_CODE FROM SYFORM, SIMAS " +
                    "WHERE SYFORM.ACTIVE <> " + FrmMain.pszFalse + " AND CREATEDATETIME = '1899-12-31 00:00:00.0000000' " +
                    "AND SYFORM.DOC_NO = SIMAS.PR_DOC_NO AND (SIMAS.FORM_CODE = 'RECEIVE AD' OR SIMAS.FORM_CODE = 'INVOUCH' " +
                    "OR SIMAS.FORM_CODE = 'MEMODEBI' OR SIMAS.FORM_CODE = 'MEMOCRDI' OR SIMAS.FORM_CODE = 'RECEIVE' OR SYFORM.DOC_TYPE = 8) " +
                    "AND (SIMAS.ITEM_DISC <> 'C' AND SIMAS.ITEM_DISC <> 'D' AND SIMAS.ITEM_DISC <> 'E') " +
                    "AND SYFORM.DOC_DATE >= ? AND SYFORM.DOC_DATE <= ?";
                alwn.Parameters.Add("?VALUE1", OdbcType.DateTime, 0);
                alwn.Parameters.Add("?VALUE2", OdbcType.DateTime, 0);
            }

            // alwr's first parameter feeds LIKE, so any % or _ in its value works as a wildcard
            // and the caller must build the pattern. Rows whose ACTIVE equals pszFalse are never
            // returned.
            alwr.CommandText = "SELECT SC.KEY_FIELD FROM SYCHQBVC SC WHERE SC.CHEQUENO LIKE ? AND SC.ACSETTLE_TYPE = ? AND SC.ACTIVE <> " + FrmMain.pszFalse;
            alwr.Parameters.Add("?BIN_CODE", OdbcType.NVarChar);
            alwr.Parameters.Add("?ACSETTLE_TYPE", OdbcType.NVarChar, 2);
        }

        /// <summary>
        /// This is called while the form is closing. It asks whether to save, but only when bChanged is
        /// set, the bound list holds at least one row, and bIsNewRecord or bIsEditing marks a change.
        /// </summary>
        private void PromptSaveChanges()
        {
            if (bChanged)
            {
                if (this.BindingContext[dvBankDetail].Count != 0)
                {
                    if (bIsNewRecord == true || bIsEditing == true)
                    {
                        // alzb keeps the user's answer. Only DialogResult.No discards the changes;
                        // every other result, not only Yes, goes to SaveRecord.
                        alzb = objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                        if (alzb == DialogResult.No)
                        {
                            // alyh is cleared before RestoreRecord runs, so RestoreRecord already
                            // sees it as false.
                            alyh = false;

                            RestoreRecord();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        // When changes are flagged but the record is neither new nor being edited,
                        // it is restored without asking the user.
                        RestoreRecord();
                    }
                }
            }

            // These flags are reset on every path, including when bChanged is false or the list is
            // empty.
            bIsEditing = false;

            alyi = true;
        }

        private void RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText refreshText)
        {
            // The tool strip is named by a fixed string, so renaming that control does not update
            // this argument.
            objGeneralPurpose.RefreshColor(this, refreshText, "amlqsStandardStrip");
        }

        private void RefreshParentBackColor()
        {
            // Setting BackColor to AliceBlue and then straight back leaves the color unchanged but
            // makes two property changes. Each assignment that differs from the current value
            // raises BackColorChanged and repaints the form. If the parent is already AliceBlue,
            // neither assignment changes anything. ParentForm must be non-null, which holds only
            // while this form has a parent form.
            System.Drawing.Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }

        private void FrmBankDeposit_Closing(object sender, CancelEventArgs e)
        {
            // alyj is set before any save or restore work in this handler begins.
            alyj = true;

            PromptSaveChanges();

            // Form state is stored after the first prompt, using alxe and alxd.
            objGeneralPurpose.SaveFormState(this, alxe, alxd);

            // The storage key is the window caption plus "-Mst". For example, a caption of "Bank
            // Deposit" gives "Bank Deposit-Mst", so a different caption stores the size under a
            // different key.
            objGeneralPurpose.SaveGridSize(this.Text + "-Mst", alxa.Width, alxa.Height);

            EnableMyFromItem(true);
            
            // PromptSaveChanges runs a second time, after the menu items are enabled again. Its
            // final steps clear bIsEditing and set alyi once more.
            PromptSaveChanges();

            // These FrmMain fields are set only after both prompts have finished, so the main
            // form's menu and toolbar flags change once the save decision is complete.
            FrmMain.pbMenu = true;

            // bIsPurchase decides which menu function the main form restores: the purchase one when it is
            // true, the sales one otherwise.
            if (bIsPurchase == true)
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchasePODP;
            }
            else
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSODP;
            }

            // The main toolbar is told to disable all items as this form closes.
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RefreshParentBackColor();

            // Dispose comes last because the earlier steps still read this.Text, alxa and
            // ParentForm.
            base.Dispose();
        }
    }
}
