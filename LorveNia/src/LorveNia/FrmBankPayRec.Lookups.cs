/*
 * Loads and rebuilds the lookup lists behind the form's combo boxes and grids, and reads and
 * writes one SYSOPTION text value (the SOF row). It also drives a popup grid for jumping to a
 * record by ChequeNo and checks a newly typed number against existing records. Most paths branch
 * on asui: when it is 1, they use the SysDescriptionT column, existence check 18, number prefix "R
 * " and one set of bank and currency fields; otherwise, they use SysDescription, check 19, prefix
 * "D " and the other set. asrr holds the number accepted for the record being added, asuo the
 * number to show when not editing, and astd marks that acceptance already happened. Database
 * access shares FrmMain.ConnectionStd, opened on demand and closed after each use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data.Odbc;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
namespace LorveNia
{
    public partial class FrmBankPayRec : LorveNia.MDIForm
    {
        #region Method
        /// <summary>
        /// Rebuilds asuu as a flat list of lookup items and asuw as matching entries tagged with
        /// their category, so each item's source can be told apart. When e is true nothing is
        /// cleared, so new entries are appended after what the lists already hold. Example: with 2
        /// currencies, 3 BankFrom and 1 BankTo items while astq is true, asuu and asuw each end
        /// with 6 entries, the first 2 tagged "Currency Code".
        /// </summary>
        private void InitializeComboBox(bool e)
        {
            if (e == false)
            {
                // asxe and aszw are pointed at a clone before the clears below, so they never show
                // lists that are being emptied and refilled.
                ArrayList AlDataSource = (ArrayList)asuu.Clone();
                asxe.DataSource = AlDataSource;
                aszw.DataSource = AlDataSource;
                asuw.Clear();
                asuu.Clear();
                asuv.Clear();
            }
            objGeneralPurpose.SetComboBoxRep("Currency Code", asuu);
            MiscTable Misc = new MiscTable();
            for (int i = 0; i < asuu.Count; i++)
            {
                Misc = (MiscTable)asuu[i];
                asuw.Add(new MiscTable("Currency Code", Misc.Description));
            }
            // astq selects which pair of categories follows the currency codes: BankFrom/BankTo,
            // or No/Name.
            if (astq == true)
            {
                objGeneralPurpose.SetComboBoxRep("BankFrom ID", asuv);
                for (int i = 0; i < asuv.Count; i++)
                {
                    Misc = (MiscTable)asuv[i];
                    asuw.Add(new MiscTable("BankFrom ID", Misc.Description));
                    asuu.Add(Misc);
                }
                // asuv is reused as a scratch list for each category, so it is emptied before the
                // next fill.
                asuv.Clear();
                objGeneralPurpose.SetComboBoxRep("BankTo ID", asuv);
                for (int i = 0; i < asuv.Count; i++)
                {
                    Misc = (MiscTable)asuv[i];
                    asuw.Add(new MiscTable("BankTo ID", Misc.Description));
                    asuu.Add(Misc);
                }
            }
            else
            {
                objGeneralPurpose.SetComboBoxRep("No", asuv);
                for (int i = 0; i < asuv.Count; i++)
                {
                    Misc = (MiscTable)asuv[i];
                    asuw.Add(new MiscTable("No", Misc.Description));
                    asuu.Add(Misc);
                }
                asuv.Clear();
                objGeneralPurpose.SetComboBoxRep("Name", asuv);
                for (int i = 0; i < asuv.Count; i++)
                {
                    Misc = (MiscTable)asuv[i];
                    asuw.Add(new MiscTable("Name", Misc.Description));
                    asuu.Add(Misc);
                }
            }
            // ArrayList.Clone is shallow, so asuv gets its own list of the same item objects;
            // adding or removing items in one list later does not change the other.
            asuv = (ArrayList)asuu.Clone();
            // Both controls are rebound to the rebuilt list only after every category is in it.
            asus = "Currency Code";
            asxe.DataSource = asuu;
            aszw.DataSource = asuu;
        }
        /// <summary>
        /// Maps the zero-based selection of comboBox12 to a label; positions 0 and 4 both give
        /// "Bank Ex Rate". Example: SelectedIndex 3 gives RateIndex 4 and the label "Quantity".
        /// With no selection (-1), RateIndex is 0, no case matches, and the method returns without
        /// setting asts or refreshing the layout.
        /// </summary>
        private void cbBankTender_SelectedIndexChanged(object sender, EventArgs e)
        {
            string DisplayLabel = "";

            int RateIndex = comboBox12.SelectedIndex + 1;
            switch (RateIndex)
            {
                case 1:
                    DisplayLabel = "Bank Ex Rate";
                    break;
                case 2:
                    DisplayLabel = "Discount Ex Rate";
                    break;
                case 3:
                    DisplayLabel = "VAT Ex Rate";
                    break;
                case 4:
                    DisplayLabel = "Quantity";
                    break;
                case 5:
                    DisplayLabel = "Bank Ex Rate";
                    break;
            }
            if (string.IsNullOrEmpty(DisplayLabel))
            {
                return;
            }
            else
            {
                asts = true;
            }
            objGeneralPurpose.RefreshAutoSize(this, DisplayLabel);
        }
        /// <summary>
        /// Reloads asxr.MiscTable through asra, then fills only the lookup list that the current
        /// comboBox12 selection needs, and finally calls atmz whatever the selection was.
        /// </summary>
        private void DisplayData()
        {
            asth = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // DataTable.Load merges into existing rows, so the table is emptied first to avoid
                // keeping stale or doubled entries.
                if (asxr.MiscTable.Rows.Count > 0)
                {
                    asxr.MiscTable.Clear();
                }
                asxr.MiscTable.Load(asra.ExecuteReader());
            }
            catch
            {

            }
            // The connection is closed after the try block whether or not the load succeeded.
            FrmMain.ConnectionStd.Close();
            asxh.DataSource = null;
            asxh.DisplayMember = "Description";
            asxh.ValueMember = "Code";
            // Uses the same one-based numbering as the handler above; cases 1 and 5 do identical
            // currency work, and case 2 fills asvf without rebinding any control.
            switch (comboBox12.SelectedIndex + 1)
            {
                case 1:
                    asze.DataSource = null;
                    asze.DisplayMember = "Description";
                    asze.ValueMember = "Code";
                    asvc.Clear();
                    // When FillLookupList yields nothing, a single blank entry with code "" is
                    // added so the editor still has one item to show.
                    FillLookupList("Currency", asvc);
                    if (asvc.Count == 0)
                    {
                        asvc.Add(new MiscTable("", FrmMain.GetWord("Blank")));
                    }
                    // asvd and asve are separate copies of the currency list; only asve is bound
                    // to asze.
                    asvd = (ArrayList)asvc.Clone();
                    asve = (ArrayList)asvc.Clone();
                    asze.DataSource = asve;
                    break;
                case 2:
                    asvf.Clear();
                    FillLookupList("BankFrom", asvf);
                    break;
                case 3:
                    aszs.DataSource = null;
                    aszs.DisplayMember = "Description";
                    aszs.ValueMember = "Code";
                    asvg.Clear();
                    FillLookupList("Dep", asvg);
                    if (asvg.Count == 0)
                    {
                        asvg.Add(new MiscTable("", FrmMain.GetWord("Blank")));
                    }
                    asvh = (ArrayList)asvg.Clone();
                    aszs.DataSource = asvh;
                    break;
                case 4:
                    aszr.DataSource = null;
                    aszr.DisplayMember = "Description";
                    aszr.ValueMember = "Code";
                    asvi.Clear();
                    FillLookupList("Project", asvi);
                    if (asvi.Count == 0)
                    {
                        asvi.Add(new MiscTable("", FrmMain.GetWord("Blank")));
                    }
                    // Unlike cases 1 and 3, aszr is bound to asvi itself, and asvj keeps a
                    // separate copy.
                    asvj = (ArrayList)asvi.Clone();
                    aszr.DataSource = asvi;
                    break;
                case 5:
                    asze.DataSource = null;
                    asze.DisplayMember = "Description";
                    asze.ValueMember = "Code";
                    asvc.Clear();
                    FillLookupList("Currency", asvc);
                    if (asvc.Count == 0)
                    {
                        asvc.Add(new MiscTable("", FrmMain.GetWord("Blank")));
                    }
                    asvd = (ArrayList)asvc.Clone();
                    asve = (ArrayList)asvc.Clone();
                    asze.DataSource = asve;
                    break;
                default:
                    break;
            }
            atmz();
        }
        /// <summary>
        /// Reads the SOF option into assu, choosing the column by asui. ExecuteScalar returns null
        /// when no SOF row exists, and ToString on that throws, so the row must be present; a
        /// database NULL becomes an empty string.
        /// </summary>
        void InitialFrom()
        {
            OdbcCommand MyCommand = new OdbcCommand();
            MyCommand.Connection = FrmMain.ConnectionStd;
            if (asui == 1)
            {
                MyCommand.CommandText = "Select SysDescriptionT From SYSOPTION where SysCode='SOF'";
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
            }
            else
            {
                MyCommand.CommandText = "Select SysDescription From SYSOPTION where SysCode='SOF'";
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
            }
            assu = MyCommand.ExecuteScalar().ToString();
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Writes assu back to the same SOF column that InitialFrom reads, storing an empty string
        /// when assu is null.
        /// </summary>
        void InitialTo()
        {
            OdbcCommand MyCommand = new OdbcCommand();
            MyCommand.Connection = FrmMain.ConnectionStd;
            if (asui == 1)
            {
                MyCommand.CommandText = "Update SYSOPTION set SysDescriptionT = ? where SysCode='SOF'";
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
            }
            else
            {
                MyCommand.CommandText = "Update SYSOPTION set SysDescription = ? where SysCode='SOF'";
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
            }
            // ODBC binds parameters by position to the ? placeholder, so the parameter name has no
            // effect; only its order counts.
            MyCommand.Parameters.AddWithValue("@SysDescription", (object)assu ?? string.Empty);
            MyCommand.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }
        private void txtNoPopup_branch(object sender, EventArgs e)
        {
            PopupNo();
        }
        /// <summary>
        /// Opens the ChequeNo popup grid only outside adding mode. The typed text is kept as
        /// OldText and passed to the popup, while atgt is reset to asuo, the number of the current
        /// record.
        /// </summary>
        private void PopupNo()
        {
            if (bIsAdding == true)
            {
                return;
            }
            string OldText = atgt.Text;
            atgt.Text = asuo;
            // The pending line edit is ended before the popup can move the record position.
            EndLineEdit();
            asrm.ek.Text = "";
            FrmMain.PopupDataGridShow(asrm.eg, asrn, atgt, OldText, "ChequeNo", "Description");
        }
        /// <summary>
        /// Enter and F3 both accept the focused popup row; F4 and F6 close the popup without moving
        /// and return focus to atgt.
        /// </summary>
        private void From_KeyDown(object sender, KeyEventArgs e)
        {
            int key = e.KeyValue;
            switch (key)
            {
                case (int)Keys.Enter:
                    SetRepFrom();
                    break;
                case (int)Keys.F3:
                    SetRepFrom();
                    break;
                case (int)Keys.F4:
                    asrn.Close();
                    atgt.Focus();
                    break;
                case (int)Keys.F6:
                    asrn.Close();
                    atgt.Focus();
                    break;
            }
        }
        private void SetRepFrom_Click(object sender, EventArgs e)
        {
            SetRepFrom();
        }
        /// <summary>
        /// Moves the binding position to the record whose ChequeNo matches the focused popup row.
        /// Group rows carry no cell value and are skipped; a number not found (-1) leaves the
        /// position unchanged. In every case the popup is closed, focus returns to atgt and the
        /// cursor is restored.
        /// </summary>
        private void SetRepFrom()
        {
            Cursor WrkCursor = Cursors.WaitCursor;
            Cursor.Current = WrkCursor;
            if (asrm.eg.IsGroupRow(asrm.eg.FocusedRowHandle) != true)
            {
                int NewRow = FrmMain.GetRecordPosition(asrg, "ChequeNo", asrm.eg.GetFocusedRowCellValue(asrm.ee).ToString());
                if (NewRow != -1)
                    BindingContext[asrg].Position = NewRow;
            }
            asrn.Close();
            atgt.Focus();
            Cursor.Current = Cursors.Default;
        }
        private void RepFrom_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            switch (k)
            {
                case Keys.Enter:
                    this.ProcessTabKey(true);
                    break;
                default:
                    // For these two key values the popup opens only when asrg holds at least one
                    // record.
                    if (e.KeyValue == 115 | e.KeyValue == 40)
                    {
                        if (asrg.Count > 0)
                            PopupNo();
                    }
                    break;
            }
        }
        /// <summary>
        /// While adding, once asrr holds an accepted number, every keystroke except character 13 is
        /// rejected with a message and suppressed, so the number can no longer be changed.
        /// </summary>
        private void RepFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bIsAdding)
            {
                if (e.KeyChar != (char)13)
                {
                    if (!string.IsNullOrEmpty(asrr))
                    {
                        objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Validates the number typed for a new record. Blank text gives a Blank_Code message. A
        /// number already in use gives a message, replaces the text with the next number from assv
        /// and clears asrr so that the next validation tries again. Otherwise, on the first
        /// acceptance only (asrr empty), it stores the number and the mode-specific bank and
        /// currency fields in the current record. It then calls atmz, commits the row, saves the
        /// last number under the mode's prefix and sets astd so that Validating stops re-running
        /// this check.
        /// </summary>
        private void CheckStatusOldCode()
        {
            string S = atgt.Text.Trim();
            if (!string.IsNullOrEmpty(S))
            {
                bool result = false;
                if (asui == 1)
                    result = objGeneralPurpose.CheckExisting(18, S);
                else
                    result = objGeneralPurpose.CheckExisting(19, S);
                if (result)
                {
                    objGeneralPurpose.SendMessageBox(ErrorMessage.Existing_Code);
                    atgt.Select();
                    // assv is advanced and reused, so repeated collisions step through successive
                    // numbers.
                    assv = objGeneralPurpose.AddNumber(assv);
                    atgt.Text = assv;
                    asrr = string.Empty;
                }
                else
                {

                    if (string.IsNullOrEmpty(asrr))
                    {
                        asrr = S;
                        int i = BindingContext[asrg].Position;
                        asrg[i]["ChequeNo"] = S;
                        if (asui == 1)
                        {
                            asrg[i]["BankAc"] = assa;
                            asrg[i]["BankTo"] = asse;
                            asrg[i]["CurCode"] = assd;
                            asrg[i]["BankFrom"] = assj;
                        }
                        else
                        {
                            asrg[i]["BankAc"] = asrz;
                            asrg[i]["BankTo"] = asry;
                            asrg[i]["CurCode"] = asrx;
                            asrg[i]["BankFrom"] = assj;

                        }
                        asrg[i]["Telex"] = assu;
                        atmz();
                        asrg[i].EndEdit();
                        asuo = asrr;
                        if (asui == 1)
                            objGeneralPurpose.SaveLastNumber("R ", S);
                        else
                            objGeneralPurpose.SaveLastNumber("D ", S);
                        astd = true;
                    }
                }
            }
            else
            {
                objGeneralPurpose.SendMessageBox(ErrorMessage.Blank_Code);
                atgt.Select();
            }
        }
        /// <summary>
        /// A lighter form of CheckStatusOldCode. It has no blank check, so an empty string goes to
        /// CheckExisting. It generates no replacement number and writes only ChequeNo. It returns
        /// false only when the number already exists, and true otherwise, including when a number
        /// was accepted earlier.
        /// </summary>
        private bool CheckStatus()
        {
            string S = atgt.Text.Trim();
            bool result = false;
            if (asui == 1)
                result = objGeneralPurpose.CheckExisting(18, S);
            else
                result = objGeneralPurpose.CheckExisting(19, S);
            if (result)
            {
                objGeneralPurpose.SendMessageBox(ErrorMessage.Existing_Code);
                atgt.Select();
                asrr = string.Empty;
                return false;
            }
            else
            {
                if (string.IsNullOrEmpty(asrr))
                {
                    asrr = S;
                    int i = BindingContext[asrg].Position;
                    asrg[i]["ChequeNo"] = S;
                    asrg[i].EndEdit();
                    if (asui == 1)
                        objGeneralPurpose.SaveLastNumber("R ", S);
                    else
                        objGeneralPurpose.SaveLastNumber("D ", S);
                }
            }
            return true;
        }
        /// <summary>
        /// In adding mode it runs the new-number check until astd is set, then does nothing more.
        /// Outside adding mode, with astt false, the typed text serves only as a search key.
        /// Example: typing the number of the record at position 5 while on position 2 resets the
        /// text to asuo, ends the line edit and moves to position 5. A number not found just
        /// reverts the text.
        /// </summary>
        private void GenPopulate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bIsAdding)
            {
                if (!astd)
                    CheckStatusOldCode();
                return;
            }
            if (astt)
            {
                return;
            }
            int CurrentPosition = FrmMain.GetRecordPosition(asrg, "ChequeNo", atgt.Text);
            // The text is reset before the position moves, so the record's own number can be shown
            // after navigation.
            atgt.Text = asuo;
            if (CurrentPosition != BindingContext[asrg].Position)
            {
                if (CurrentPosition == -1)
                {
                    return;
                }
                EndLineEdit();
                BindingContext[asrg].Position = CurrentPosition;
            }
        }
        private void Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            objGeneralPurpose.PaintTab(sender, e);
        }
        private void cbBankTender_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            RefreshBankTender();
        }
        /// <summary>
        /// For each row of atac, looks up its CurCode in asxc and copies the three account codes
        /// from the match. Rows with no match (Find returns -1) keep their existing values.
        /// </summary>
        private void MapAccCode()
        {
            int i = -1;
            for (int j = 0; j < atac.Count; j++)
            {
                i = asxc.Find(atac[j]["CurCode"]);
                if (i != -1)
                {
                    atac[j]["CurAccCode"] = asxc[i]["CurAccCode"];
                    atac[j]["CurGLCode"] = asxc[i]["CurGLCode"];
                    atac[j]["CurSLCode"] = asxc[i]["CurSLCode"];
                }
            }
        }
        /// <summary>
        /// Each tab change triggers RefreshShownTab.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            RefreshShownTab();
        }
        #endregion
    }
}
