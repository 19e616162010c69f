/*
 * Runs the form's toolbar commands and prepares its database commands. pToolbar_Button_Click reads
 * the command chosen in FrmMain.pToolBar and dispatches it: it moves the binding position of toj,
 * starts a new record through pClearScreen, restores, saves through pPost, deletes through pDelete
 * or pDeleteP depending on the selected page of tnx, or prints and previews tqw. pAdd and
 * pClearScreen share form-wide state with the rest of the form: the flags bChanged, bIsAdding,
 * bIsEditing, bHandlersActive and tlm, and the positions tmf and tmh. pSetupDB binds fifteen ODBC
 * commands to FrmMain.ConnectionStd and gives each its command text and a positional parameter
 * list, so it has to run before any of those commands executes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraReports.UI;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using System.Data.Odbc;
using System.Data;

namespace LorveNia
{
    public partial class FrmPeriodBFPurchase : MDIForm
    {
        #region "Event Handlers"
        private void pToolbar_Button_Click(object sender, EventArgs e)
        {
            // A click is acted on only when tlj is already true. When tlj is false, the click only
            // sets it to true and returns, so the next click goes through. Each handled click then
            // sets tlj back to false, so unless tlj is set elsewhere, the click after a handled
            // one is skipped.
            if (!tlj)
            {
                tlj = true;
                return;
            }
            // These resets run on every handled click, including commands that no case below
            // matches.
            tlj = false;
            tlq = false;

            BackColor = tla;
            // errorProvider is emptied on every handled click, whichever command follows, so nothing it
            // holds survives a move, add, save or delete.
            errorProvider.Clear();
            // The command comes from the static FrmMain.pToolBar, not from sender. A value that
            // matches no case leaves only the resets above.
            switch (FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst:
                    // pDataShow runs before every move, and before an add, while the record being
                    // left is still current.
                    pDataShow();
                    BindingContext[toj].Position = 0;
                    break;

                case TableMovementText.MovePrevious:
                    pDataShow();
                    // CurrencyManager clamps Position to the range 0 to Count-1, so MovePrevious
                    // at the first row stays there. Likewise, with 5 rows at position 4, MoveNext
                    // asks for 5 and stays at 4.
                    BindingContext[toj].Position = BindingContext[toj].Position - 1;
                    break;

                case TableMovementText.MoveNext:
                    pDataShow();
                    BindingContext[toj].Position = BindingContext[toj].Position + 1;
                    break;

                case TableMovementText.MoveLast:
                    pDataShow();
                    BindingContext[toj].Position = BindingContext[toj].Count - 1;
                    break;

                case TableMovementText.RecordAdd:
                    pDataShow();
                    try
                    {
                        // Pending edits on the tlc binding are committed first. If that throws,
                        // the message is shown and the add is abandoned before tmf is changed or
                        // the screen is cleared.
                        BindingContext[tlc].EndCurrentEdit();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message
                                                         , FrmMain.psTitle
                                                         , System.Windows.Forms.MessageBoxButtons.OK
                                                         , System.Windows.Forms.MessageBoxIcon.Exclamation
                                                         , System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // tmf keeps the position from before the add. pClearScreen then stores the new
                    // row's position in tmh.
                    tmf = BindingContext[toj].Position;
                    pClearScreen();
                    break;

                case TableMovementText.RecordRestore:
                    // tlm is cleared before pRestore runs; pAdd sets it to true when editing
                    // starts.
                    tlm = false;
                    pRestore();
                    break;

                case TableMovementText.RecordSave:
                    // Save does nothing while toc is empty. toc holds the number that pClearScreen
                    // generates for a new record.
                    if (!string.IsNullOrEmpty(toc.Text))
                    {
                        // The wait cursor is shown only for the duration of pPost.
                        Cursor.Current = Cursors.WaitCursor;
                        pPost();
                        Cursor.Current = Cursors.Default;
                    }
                    break;

                case TableMovementText.RecordDelete:
                    {
                        // What gets deleted depends on the page selected in tnx. Page 0 asks one
                        // of two confirmations and calls pDelete. Page 2 always asks the
                        // set-transactions question and calls pDeleteP. Any other page does
                        // nothing.
                        if (tnx.SelectedIndex == 0)
                        {
                            // When toc has focus the prompt is the set-transactions one, otherwise
                            // the single-record one. Either way, tmz holds the answer and a Yes
                            // leads to the same pDelete call. pClearScreen leaves focus on toc, so
                            // a delete right after starting a new record asks the set-transactions
                            // question.
                            if (toc.Focused)
                            {
                                tmz = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);
                            }
                            else
                            {
                                tmz = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                            }

                            if (tmz == DialogResult.Yes)
                            {
                                pDelete();
                            }
                        }
                        else if (tnx.SelectedIndex == 2)
                        {
                            if (objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions) == DialogResult.Yes)
                            {
                                pDeleteP();
                            }
                        }
                        break;
                    }
                case TableMovementText.Print:
                    {
                        // Print and Preview act only on page 2 of tnx, through tqw. On other pages
                        // both commands are ignored.
                        if (tnx.SelectedIndex == 2)
                        {
                            tqw.Print();
                        }
                        break;
                    }
                case TableMovementText.Preview:
                    {
                        if (tnx.SelectedIndex == 2)
                        {
                            tqw.ShowPrintPreview();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts editing the current record, or offers to create a new one when toj has no rows.
        /// </summary>
        private void pAdd()
        {
            // While tuk is true this returns at once, without changing any flag or the toolbar.
            if (tuk) return;
            if (toj.Count != 0)
            {
                // With at least one row, the UI is enabled and the record is marked as being
                // edited but not yet changed. tmf keeps the edited row's position.
                pUIEnable(true);
                bChanged = false;

                tlm = true;
                bIsEditing = true;
                tmf = BindingContext[toj].Position;

                pToolbar();
                // Only page 0 of tnx passes DisableAllExceptSaveRestoreDeleteRecur to
                // pPageEnabled; other pages keep whatever pToolbar set.
                if (tnx.SelectedIndex == 0)
                {
                    pPageEnabled(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                }
            }
            else
            {
                // With no rows there is nothing to edit. After the EmptyToAdd message, Yes starts
                // a new record through pClearScreen and any other answer calls pRestore.
                objGeneralPurpose.SendMessageBox(ErrorMessage.EmptyToAdd);
                DialogResult ldrAdd = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
                if (ldrAdd == DialogResult.Yes) pClearScreen();
                else pRestore();
            }
        }

        /// <summary>
        /// Puts the form into adding mode. It empties the detail tables, appends a new row to toj,
        /// gives it a fresh number in toc and resets the header controls to defaults.
        /// </summary>
        private void pClearScreen()
        {
            pUIEnable(true);
            // bHandlersActive is false while the controls are reset and is set true again only at the end, so
            // code that checks it can skip work caused by these programmatic changes.
            bHandlersActive = false;
            // Unticking chkAutoRef happens while handlers are inactive, so handlers that check the
            // flag skip this change.
            chkAutoRef.Checked = false;

            // The new record starts out flagged as adding and changed, with tll cleared and
            // exchangeRate at 1.
            tll = false;
            bChanged = true;
            bIsAdding = true;
            exchangeRate = 1;

            // PurchaseDetail and PurchaseEx of ton are emptied before the row is added, so no
            // detail rows of the previous record remain on screen.
            ton.PurchaseDetail.Clear();
            ton.PurchaseEx.Clear();

            // tmw is emptied for the new record.
            tmw = string.Empty;

            // AddNew moves the position to the appended row, so tmh receives its index. For
            // example, with 10 rows at position 3, the new row is at index 10 and tmh becomes 10.
            // When this is reached from the toolbar's add command, tmf still holds 3.
            BindingContext[toj].AddNew();
            tmh = BindingContext[toj].Position;

            // When FrmMain.pbDepartmentNo is set, the number comes from GetNewNumberDep with
            // FrmMain.pszDepartmentNo; otherwise it comes from GetNewNumberLo(4).
            if (FrmMain.pbDepartmentNo)
            {
                tmi = objGeneralPurpose.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(96524));
            }
            else
            {
                tmi = objGeneralPurpose.GetNewNumberLo(4);
            }
            // ResetText empties toc first, so after SelectedText inserts tmi the text is exactly
            // the new number. Select then moves focus to toc, which the delete command checks.
            toc.ResetText();
            toc.SelectedText = tmi;
            toc.Select();

            // trp is enabled and tql is emptied. The tax-on-total check and the date take the
            // defaults FrmMain.pbTaxOnTotal and FrmMain.pdDate.
            trp.Enabled = true;
            tql.Items.Clear();
            top.Checked = FrmMain.pbTaxOnTotal;
            tqb.Value = FrmMain.pdDate;

            // The first tab page of trr is shown for the new record.
            trr.SelectedTabPageIndex = 0;

            // Totals are recomputed for the now empty details, while bHandlersActive is still false.
            pSetTotal();

            // Handlers are switched back on only after every reset above. The toolbar is then
            // restricted in the same way pAdd does it for page 0.
            bHandlersActive = true;
            pPageEnabled(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        /// <summary>
        /// Builds the form's ODBC commands once: it sets each connection, then each command text
        /// and its parameter list. Execution and parameter values are left to other methods of the
        /// form.
        /// </summary>
        private void pSetupDB()
        {
            // All fifteen commands share FrmMain.ConnectionStd, so they all run on that one
            // connection object.
            tki.Connection = FrmMain.ConnectionStd;
            tkk.Connection = FrmMain.ConnectionStd;
            tkj.Connection = FrmMain.ConnectionStd;
            tkl.Connection = FrmMain.ConnectionStd;
            tkm.Connection = FrmMain.ConnectionStd;
            tko.Connection = FrmMain.ConnectionStd;
            tkp.Connection = FrmMain.ConnectionStd;
            tkq.Connection = FrmMain.ConnectionStd;
            tkn.Connection = FrmMain.ConnectionStd;
            tkr.Connection = FrmMain.ConnectionStd;
            tks.Connection = FrmMain.ConnectionStd;
            tkt.Connection = FrmMain.ConnectionStd;
            tku.Connection = FrmMain.ConnectionStd;
            tkv.Connection = FrmMain.ConnectionStd;
            tkw.Connection = FrmMain.ConnectionStd;

            // OdbcCommand binds parameters by position, not by name, so the order of each Add must
            // match the placeholders in its command text. Parameters.Add appends, so this method
            // must run only once for these commands, or each list would hold duplicates.
            tkv.CommandText = bv.axad(745293);
            tkv.Parameters.Add(bv.axad(36886), OdbcType.Int);

            tku.CommandText = bv.axad(745228);
            tku.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);

            tkt.CommandText = bv.axad(745438);
            tkt.Parameters.Add(bv.axad(36886), OdbcType.Int);

            tkw.CommandText = bv.axad(745468);
            tkw.Parameters.Add(bv.axad(53548), OdbcType.NVarChar);
            tkw.Parameters.Add(bv.axad(63693), OdbcType.NVarChar);

            // tkq is handed to objGeneralPurpose.SetInsertCommand instead of being given a command
            // text and parameters here.
            objGeneralPurpose.SetInsertCommand(bv.axad(97040), tkq);

            // String parameters carry fixed sizes such as 15, 20 or 13. These are the sizes the
            // driver uses when it binds the values.
            tkn.CommandText = bv.axad(745403);
            tkn.Parameters.Add(bv.axad(107461), OdbcType.NVarChar, 20);
            tkn.Parameters.Add(bv.axad(107517), OdbcType.NVarChar, 20);

            tks.CommandText = bv.axad(744312);
            tks.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);

            tkr.CommandText = bv.axad(744341);
            tkr.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            tkr.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            tkl.CommandText = bv.axad(744008);
            tkl.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);

            tkm.CommandText = bv.axad(738744);
            tkm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            // tki gets 36 parameters. Code that fills them has to follow this exact order.
            tki.CommandText = bv.axad(738538);
            tki.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            tki.Parameters.Add(bv.axad(18336), OdbcType.Double);
            tki.Parameters.Add(bv.axad(33032), OdbcType.Double);
            tki.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            tki.Parameters.Add(bv.axad(16512), OdbcType.Double);
            tki.Parameters.Add(bv.axad(16555), OdbcType.Double);
            tki.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            tki.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            tki.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            tki.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            tki.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            tki.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            tki.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            tki.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            tki.Parameters.Add(bv.axad(16602), OdbcType.Double);
            tki.Parameters.Add(bv.axad(16636), OdbcType.Double);
            tki.Parameters.Add(bv.axad(18874), OdbcType.Double);
            tki.Parameters.Add(bv.axad(18322), OdbcType.Double);
            tki.Parameters.Add(bv.axad(93508), OdbcType.Double);
            tki.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            tki.Parameters.Add(bv.axad(50447), OdbcType.Double);
            tki.Parameters.Add(bv.axad(17250), OdbcType.Double);
            tki.Parameters.Add(bv.axad(17172), OdbcType.Double);
            tki.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            tki.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            tki.Parameters.Add(bv.axad(18361), OdbcType.Double);
            tki.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            tki.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            tki.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            tki.Parameters.Add(bv.axad(93545), OdbcType.Double);
            tki.Parameters.Add(bv.axad(93467), OdbcType.Double);
            tki.Parameters.Add(bv.axad(93462), OdbcType.Double);
            tki.Parameters.Add(bv.axad(93452), OdbcType.Double);
            tki.Parameters.Add(bv.axad(60844), OdbcType.Double);
            tki.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            tki.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // tkk repeats tki's 36 parameters in the same order and appends one Int keyed 36886.
            // That is the same key used as the only parameter of tkv, tkt and tkj, so values set
            // by index for tki line up with tkk except for this last one.
            tkk.CommandText = bv.axad(739069);
            tkk.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            tkk.Parameters.Add(bv.axad(18336), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(33032), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            tkk.Parameters.Add(bv.axad(16512), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(16555), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            tkk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            tkk.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            tkk.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            tkk.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            tkk.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            tkk.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            tkk.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            tkk.Parameters.Add(bv.axad(16602), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(16636), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(18874), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(18322), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(93508), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            tkk.Parameters.Add(bv.axad(50447), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(17250), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(17172), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            tkk.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            tkk.Parameters.Add(bv.axad(18361), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            tkk.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            tkk.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            tkk.Parameters.Add(bv.axad(93545), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(93467), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(93462), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(93452), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(60844), OdbcType.Double);
            tkk.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            tkk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            tkk.Parameters.Add(bv.axad(36886), OdbcType.Int);

            tkj.CommandText = bv.axad(737458);
            tkj.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // tko gets 49 parameters. The list ends with the DateTime keyed 36750, as tki and tkr
            // do.
            tko.CommandText = bv.axad(738123);
            tko.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            tko.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            tko.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(16512), OdbcType.Double);
            tko.Parameters.Add(bv.axad(16555), OdbcType.Double);
            tko.Parameters.Add(bv.axad(20099), OdbcType.Int);
            tko.Parameters.Add(bv.axad(94122), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            tko.Parameters.Add(bv.axad(20122), OdbcType.Int);
            tko.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(57328), OdbcType.Double);
            tko.Parameters.Add(bv.axad(20221), OdbcType.Double);
            tko.Parameters.Add(bv.axad(64495), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(97854), OdbcType.Double);
            tko.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(97968), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            tko.Parameters.Add(bv.axad(97826), OdbcType.Double);
            tko.Parameters.Add(bv.axad(98000), OdbcType.NVarChar, 5000);
            tko.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(97846), OdbcType.Double);
            tko.Parameters.Add(bv.axad(18874), OdbcType.Double);
            tko.Parameters.Add(bv.axad(93508), OdbcType.Double);
            tko.Parameters.Add(bv.axad(94115), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            tko.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            tko.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            tko.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            tko.Parameters.Add(bv.axad(20351), OdbcType.Double);
            tko.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            tko.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(16723), OdbcType.Double);
            tko.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            tko.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            tko.Parameters.Add(bv.axad(97922), OdbcType.Double);
            tko.Parameters.Add(bv.axad(57232), OdbcType.Double);
            tko.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            tko.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            tko.Parameters.Add(bv.axad(17250), OdbcType.Double);
            tko.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            tko.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 20);
            tko.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            tko.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
            tko.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            tko.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // tkp is not tko plus a trailing parameter. It shares many keys but in a different
            // order (its ninth entry is 32655 where tko has 17979). It adds keys such as 84861,
            // 99872 and 57223, sizes 49854 at 25 instead of 20, and ends with the Int keyed 36886.
            // Its 51 values must be set against this list position by position.
            tkp.CommandText = bv.axad(740845);
            tkp.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            tkp.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            tkp.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(16512), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(16555), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(20099), OdbcType.Int);
            tkp.Parameters.Add(bv.axad(94122), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            tkp.Parameters.Add(bv.axad(20122), OdbcType.Int);
            tkp.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(57328), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(20221), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(64495), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(97854), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(97968), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            tkp.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
            tkp.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(16723), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(97826), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(98000), OdbcType.NVarChar, 5000);
            tkp.Parameters.Add(bv.axad(97846), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(18874), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(93508), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(94115), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(84861), OdbcType.DateTime, 0);
            tkp.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            tkp.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            tkp.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            tkp.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            tkp.Parameters.Add(bv.axad(20351), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            tkp.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            tkp.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            tkp.Parameters.Add(bv.axad(97922), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(57232), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            tkp.Parameters.Add(bv.axad(17250), OdbcType.Double);
            tkp.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            tkp.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
            tkp.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            tkp.Parameters.Add(bv.axad(99872), OdbcType.NVarChar, 15);
            tkp.Parameters.Add(bv.axad(57223), OdbcType.DateTime, 0);
            tkp.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            tkp.Parameters.Add(bv.axad(36886), OdbcType.Int);
        }
        #endregion
    }
}
