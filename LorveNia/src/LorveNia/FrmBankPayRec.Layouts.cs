/*
 * Loads one bank payment or receipt document into the form, prepares the ODBC commands for
 * allocation rows, and manages grid layouts and form teardown. LoadDocument reads the current
 * header row of asrg into editors, then fills BankDetail and BankDetail1 by running asqj twice
 * with different parameter values. Grid layouts move between three places:
 * SaveOrRestoreGridLayouts(false) copies the current layouts into memory streams and then applies
 * the registry copies, the group panel menu item puts the stream copies back for the active tab,
 * and closing writes every layout back to the registry. The astq flag is shared state: it picks
 * the allocation INSERT variant and, on tab 4, which pair of views is reset. FrmMain.ConnectionStd
 * is opened only if it is closed and is closed again after each block of queries.
 */
namespace LorveNia
{
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmBankPayRec : MDIForm
    {
        /// <summary>
        /// Sets the connection, SQL text and parameters of the three allocation commands: aspl
        /// inserts, aspm deletes by FARAPID, and aspn selects by FARAPID. Parameters.Add appends,
        /// so calling this more than once would leave extra parameters on each command.
        /// </summary>
        private void InitAllocationCommands()
        {
            this.aspl.Connection = FrmMain.ConnectionStd;
            // When astq is set, the INSERT has an eighth column, FALLOCREF, and the matching
            // parameter is added below. The two branches must stay in step.
            if (this.astq)
            {
                this.aspl.CommandText = "INSERT INTO ARAPALLOCATION(FARAPID, FALLOCATION, FTRANS, FREF, FACCOUNT, FPROJECT, FDEPT, FALLOCREF) VALUES(? , ? , ?, ?, ?, ?, ?, ?)";
            }
            else
            {
                this.aspl.CommandText = "INSERT INTO ARAPALLOCATION(FARAPID, FALLOCATION, FTRANS, FREF, FACCOUNT, FPROJECT, FDEPT) VALUES(? , ? , ?, ?, ?, ?, ?)";
            }
            // ODBC binds the question-mark placeholders by position, so the order of these Add
            // calls must match the column order in the INSERT text, not the parameter names.
            this.aspl.Parameters.Add("FARAPID", OdbcType.NVarChar, 20);
            this.aspl.Parameters.Add("FALLOCATION", OdbcType.Double);
            this.aspl.Parameters.Add("FTRANS", OdbcType.DateTime);
            this.aspl.Parameters.Add("FREF", OdbcType.NVarChar, 13);
            this.aspl.Parameters.Add("FACCOUNT", OdbcType.NVarChar);
            this.aspl.Parameters.Add("FPROJECT", OdbcType.NVarChar);
            this.aspl.Parameters.Add("FDEPT", OdbcType.NVarChar);
            // Adds the eighth parameter only for the eight-placeholder INSERT chosen above. With
            // astq false the command has seven placeholders and seven parameters.
            if (this.astq)
            {
                this.aspl.Parameters.Add("FALLOCREF", OdbcType.NVarChar);
            }
            this.aspm.Connection = FrmMain.ConnectionStd;
            this.aspm.CommandText = "DELETE FROM ARAPALLOCATION WHERE FARAPID = ?";
            this.aspm.Parameters.Add("FARAPID", OdbcType.NVarChar, 20);
            this.aspn.Connection = FrmMain.ConnectionStd;
            this.aspn.CommandText = "SELECT FARAPID FROM ARAPALLOCATION WHERE FARAPID = ?";
            this.aspn.Parameters.Add("FARAPID", OdbcType.NVarChar, 20);
        }

        /// <summary>
        /// Runs only when astp is set and the bound list has rows. It asks to save only when bIsAdding
        /// or bIsEditing flags a change, and it always sets astg at the end.
        /// </summary>
        private void ConfirmPendingChanges()
        {
            if (this.astp)
            {
                if (this.BindingContext[this.asrf].Count != 0)
                {
                    if (this.bIsAdding || this.bIsEditing)
                    {
                        // Every answer except No saves. A Cancel result from the message box, for
                        // example, also goes to SaveVoucher.
                        this.asut = this.objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (this.asut != DialogResult.No)
                        {
                            this.SaveVoucher();
                        }
                        else
                        {
                            this.astf = false;
                            this.CancelChanges();
                        }
                    }
                    else
                    {
                        this.CancelChanges();
                    }
                }
                // bIsEditing is cleared even when the list is empty, so the next check starts without a
                // pending change.
                this.bIsEditing = false;
            }
            // astg is set even when astp is false and the whole check above is skipped.
            this.astg = true;
        }

        /// <summary>
        /// Only the first tab passes the name BankPayment to RefreshColor. Every other tab index
        /// passes an empty string.
        /// </summary>
        private void RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            if (this.tabMain.SelectedIndex == 0)
            {
                this.objGeneralPurpose.RefreshColor(this, toolbarText, "BankPayment");
            }
            else
            {
                this.objGeneralPurpose.RefreshColor(this, toolbarText, "");
            }
        }

        /// <summary>
        /// Sets the parent form's back color to AliceBlue and then back to the value it had before,
        /// so the color ends up unchanged. The parent still sees its back color change twice.
        /// </summary>
        private void RefreshParentBackColor()
        {
            Color white = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            Color color = white;
            this.ParentForm.BackColor = color;
        }

        /// <summary>
        /// Teardown runs in a fixed order: state is saved, the user is asked about unsaved changes,
        /// FrmMain's static refresh fields are set, the parent color is refreshed, and then the
        /// form disposes itself from inside its own Closing handler.
        /// </summary>
        private void FrmBankPayRec_Closing(object sender, CancelEventArgs e)
        {
            this.astt = true;
            // InitialTo is called only when assu holds a non-empty string. A null or empty assu
            // skips it.
            if (!string.IsNullOrEmpty(this.assu))
            {
                this.InitialTo();
            }
            this.objGeneralPurpose.SaveFormState(this, this.designedWidth, this.designedHeight);
            this.objGeneralPurpose.SaveGridSize(this.Text + this.asrl.Name, this.asrl.Width, this.asrl.Height);
            this.objGeneralPurpose.SaveGridSize(this.Text + this.asrn.Name, this.asrn.Width, this.asrn.Height);
            // Layouts are written to the registry before ConfirmPendingChanges runs. A save or
            // cancel triggered by that prompt therefore does not change what was stored.
            this.SaveOrRestoreGridLayouts(true);
            this.ConfirmPendingChanges();
            FrmMain.pbMenu = true;
            // An asui value of exactly 1 picks the payment menu refresh. Any other value,
            // including 0, picks the receive refresh.
            if (this.asui == 1)
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankPaymentPO;
            }
            else
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankReceiveSO;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshParentBackColor();
            base.Dispose();
        }

        /// <summary>
        /// With save false, the current in-code layout of nine views is first captured into the
        /// memory streams athr through athz, and only then are the registry layouts applied. The
        /// streams therefore keep the layout as it was before any stored user layout was loaded,
        /// and RestoreLayoutMenuItem_Click later reads from them. With save true, the thirteen
        /// views and asrm.eg are written to the registry instead.
        /// </summary>
        private void SaveOrRestoreGridLayouts(bool save)
        {
            if (!save)
            {
                // Each stream is rewound before writing so an earlier snapshot is overwritten from
                // the start. It is rewound again after writing so the next RestoreLayoutFromStream
                // reads from the beginning.
                this.athr.Seek(0L, SeekOrigin.Begin);
                this.atap.SaveLayoutToStream(this.athr);
                this.athr.Seek(0L, SeekOrigin.Begin);
                this.aths.Seek(0L, SeekOrigin.Begin);
                this.atbc.SaveLayoutToStream(this.aths);
                this.aths.Seek(0L, SeekOrigin.Begin);
                this.atht.Seek(0L, SeekOrigin.Begin);
                this.atbl.SaveLayoutToStream(this.atht);
                this.atht.Seek(0L, SeekOrigin.Begin);
                this.athu.Seek(0L, SeekOrigin.Begin);
                this.atby.SaveLayoutToStream(this.athu);
                this.athu.Seek(0L, SeekOrigin.Begin);
                this.athv.Seek(0L, SeekOrigin.Begin);
                this.atcd.SaveLayoutToStream(this.athv);
                this.athv.Seek(0L, SeekOrigin.Begin);
                this.athw.Seek(0L, SeekOrigin.Begin);
                this.atcj.SaveLayoutToStream(this.athw);
                this.athw.Seek(0L, SeekOrigin.Begin);
                this.athx.Seek(0L, SeekOrigin.Begin);
                this.atck.SaveLayoutToStream(this.athx);
                this.athx.Seek(0L, SeekOrigin.Begin);
                this.athy.Seek(0L, SeekOrigin.Begin);
                this.atdc.SaveLayoutToStream(this.athy);
                this.athy.Seek(0L, SeekOrigin.Begin);
                this.athz.Seek(0L, SeekOrigin.Begin);
                this.atcl.SaveLayoutToStream(this.athz);
                this.athz.Seek(0L, SeekOrigin.Begin);
                // Registry keys are built as MDIReport\ plus the form text plus the view name.
                // Changing the form's Text or a view's Name therefore makes earlier stored layouts
                // unreachable.
                this.atap.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atap.Name);
                this.atbc.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atbc.Name);
                this.atbl.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atbl.Name);
                this.atby.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atby.Name);
                this.atcd.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atcd.Name);
                this.atcj.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atcj.Name);
                this.atck.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atck.Name);
                this.atdc.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atdc.Name);
                this.atcl.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atcl.Name);
                // atep, atfp, atfw and atea are restored from the registry but were not captured
                // to streams above, so the menu item has no in-memory copy of them to return to.
                this.atep.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atep.Name);
                this.atfp.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atfp.Name);
                this.atfw.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atfw.Name);
                this.atea.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + this.atea.Name);
                // asrm.eg is stored under the fixed suffix FrmSearchAccountPOSO rather than its
                // own name, and the save branch uses the same key.
                this.asrm.eg.RestoreLayoutFromRegistry("MDIReport\\" + this.Text + "FrmSearchAccountPOSO");
                // If a restored layout left atap with no grouping, the code groups by ataz and
                // expands all groups. atbc gets the same treatment with atbj just below.
                if (this.atap.GroupCount == 0)
                {
                    this.ataz.GroupIndex = 0;
                    this.atap.ExpandAllGroups();
                }
                if (this.atbc.GroupCount == 0)
                {
                    this.atbj.GroupIndex = 0;
                    this.atbc.ExpandAllGroups();
                }
            }
            else
            {
                this.atap.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atap.Name);
                this.atbc.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atbc.Name);
                this.atbl.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atbl.Name);
                this.atby.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atby.Name);
                this.atcd.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atcd.Name);
                this.atcj.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atcj.Name);
                this.atck.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atck.Name);
                this.atdc.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atdc.Name);
                this.atcl.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atcl.Name);
                this.atep.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atep.Name);
                this.atfp.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atfp.Name);
                this.atfw.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atfw.Name);
                this.atea.SaveLayoutToRegistry("MDIReport\\" + this.Text + this.atea.Name);
                this.asrm.eg.SaveLayoutToRegistry("MDIReport\\" + this.Text + "FrmSearchAccountPOSO");
            }
        }

        /// <summary>
        /// Disables the items at positions 3 and 4 of the column header menu. This depends on the
        /// grid placing those entries at fixed indexes and would throw if the menu had fewer than
        /// five items.
        /// </summary>
        private void ColumnMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridMenuType menuType = e.MenuType;
            if (menuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Adds a View Layout Collection item only to the group panel menu. Every other menu type
        /// returns before anything is added.
        /// </summary>
        private void GroupPanelMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
            {
                return;
            }
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            // A new menu item is created each time the menu opens, and it is wired to
            // RestoreLayoutMenuItem_Click.
            DXMenuItem item = new DXMenuItem("View Layout Collection", new EventHandler(this.RestoreLayoutMenuItem_Click));
            item.Tag = e.Menu;
            menu.Items.Add(item);
        }

        /// <summary>
        /// Returns the views on the active tab to the layouts captured in the streams by
        /// SaveOrRestoreGridLayouts(false). This only works after that method has filled the
        /// streams, and tab indexes 0 and above 4 do nothing.
        /// </summary>
        private void RestoreLayoutMenuItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            object tag = item.Tag;
            // The tab index picks the views to reset. For example, index 2 resets atap from athr,
            // and index 3 resets atbl, atby and atcd from their own three streams.
            switch (this.tabMain.SelectedIndex)
            {
                case 1:
                    this.aths.Seek(0L, SeekOrigin.Begin);
                    this.atbc.RestoreLayoutFromStream(this.aths);
                    this.aths.Seek(0L, SeekOrigin.Begin);
                    break;

                case 2:
                    this.athr.Seek(0L, SeekOrigin.Begin);
                    this.atap.RestoreLayoutFromStream(this.athr);
                    this.athr.Seek(0L, SeekOrigin.Begin);
                    break;

                case 3:
                    this.atht.Seek(0L, SeekOrigin.Begin);
                    this.atbl.RestoreLayoutFromStream(this.atht);
                    this.atht.Seek(0L, SeekOrigin.Begin);
                    this.athu.Seek(0L, SeekOrigin.Begin);
                    this.atby.RestoreLayoutFromStream(this.athu);
                    this.athu.Seek(0L, SeekOrigin.Begin);
                    this.athv.Seek(0L, SeekOrigin.Begin);
                    this.atcd.RestoreLayoutFromStream(this.athv);
                    this.athv.Seek(0L, SeekOrigin.Begin);
                    break;

                // On tab 4, astq chooses the pair of views to reset: atcj and atck when astq is
                // false, and atdc and atcl when it is true.
                case 4:
                    if (!this.astq)
                    {
                        this.athw.Seek(0L, SeekOrigin.Begin);
                        this.atcj.RestoreLayoutFromStream(this.athw);
                        this.athw.Seek(0L, SeekOrigin.Begin);
                        this.athx.Seek(0L, SeekOrigin.Begin);
                        this.atck.RestoreLayoutFromStream(this.athx);
                        this.athx.Seek(0L, SeekOrigin.Begin);
                    }
                    else
                    {
                        this.athy.Seek(0L, SeekOrigin.Begin);
                        this.atdc.RestoreLayoutFromStream(this.athy);
                        this.athy.Seek(0L, SeekOrigin.Begin);
                        this.athz.Seek(0L, SeekOrigin.Begin);
                        this.atcl.RestoreLayoutFromStream(this.athz);
                        this.athz.Seek(0L, SeekOrigin.Begin);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the header editors from the current row of asrg, loads both detail tables for
        /// strDocumentNo, and sets the allocation filters and visible flags. When asrg has no
        /// current row, only the attachment flag is updated.
        /// </summary>
        private void LoadDocument(string strDocumentNo)
        {
            Cursor wait = Cursors.WaitCursor;
            Cursor.Current = wait;
            // asth, asti and astp are cleared before loading. ConfirmPendingChanges does nothing
            // while astp is false.
            this.asth = false;
            this.asti = false;
            this.astp = false;
            // A position of -1 means the binding list has no current row, and then every header
            // and detail step below is skipped.
            int position = this.BindingContext[this.asrg].Position;
            if (position != -1)
            {
                // Finds the row of asxc whose sort key equals atdy's value. If nothing is found
                // the position becomes -1 and assx keeps its previous value.
                this.BindingContext[this.asxc].Position = this.asxc.Find(this.atdy.EditValue);
                if (this.BindingContext[this.asxc].Position != -1)
                {
                    this.assx = this.asxc[this.BindingContext[this.asxc].Position]["FACCOUNTID"].ToString();
                }
                this.assk = this.asrg[position]["FDOCNO"].ToString();
                this.assr = this.asrg[position]["FCHEQUENO"].ToString();
                this.asuo = this.asrg[position]["FCURRENCYCODE"].ToString();
                try
                {
                    // A failed cast, such as a DBNull or non-double exchange rate, falls back to a
                    // rate of 1.0.
                    this.astu = (double) this.asrg[position]["FEXCHANGERATE"];
                }
                catch
                {
                    this.astu = 1.0;
                }
                // FSTATUS is mapped to a combo index one lower, so status 1 selects index 0. A
                // status that fails to parse stays 0 and gives index -1, which means no selection.
                int num2 = 0;
                try
                {
                    num2 = int.Parse(this.asrg[position]["FSTATUS"].ToString().Trim());
                }
                catch
                {
                }
                // Setting the index to -1 first makes the following assignment a change even when
                // the new index equals the old one.
                this.comboBox12.SelectedIndex = -1;
                this.comboBox12.SelectedIndex = num2 - 1;
                try
                {
                    // Each date is assigned only if the cast succeeds. A null or non-date value
                    // leaves the picker showing its previous value.
                    this.aswi.Value = (DateTime) this.asrg[position]["FBANKDATE"];
                }
                catch
                {
                }
                try
                {
                    this.aswr.Value = (DateTime) this.asrg[position]["FCHEQUEDATE"];
                }
                catch
                {
                }
                try
                {
                    this.ataj.Value = (DateTime) this.asrg[position]["FLASTMODIFIED"];
                }
                catch
                {
                }
                try
                {
                    this.athk.Value = (DateTime) this.asrg[position]["FCREATEDON"];
                }
                catch
                {
                }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                this.cmdPayerName.Parameters["FPAYER"].Value = this.asrg[position]["FPAYER"];
                this.asrd = this.cmdPayerName.ExecuteReader();
                // If several payer rows come back, the last FNAME wins. If none come back, atgq
                // keeps its old text.
                while (this.asrd.Read())
                {
                    this.atgq.Text = this.asrd["FNAME"].ToString().Trim();
                }
                this.asrd.Close();
                FrmMain.ConnectionStd.Close();
                try
                {
                    // Both detail tables are cleared before loading so rows from the previously
                    // shown document do not remain.
                    this.asxr.BankDetail.Clear();
                }
                catch
                {
                }
                // The first run passes asrs to both extra parameters and loads BankDetail. The
                // same command is then run again with asrt and asru to load BankDetail1.
                this.asqj.Parameters["FBANKID"].Value = strDocumentNo;
                this.asqj.Parameters["FAMURPUNYAGUNTINGKOKUNSDFADFA"].Value = this.asrs;
                this.asqj.Parameters["OINFALMXVNJNSKIENKFKVCV"].Value = this.asrs;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    // A failed query is ignored, which leaves the table empty after the Clear
                    // above.
                    this.asxr.BankDetail.Load(this.asqj.ExecuteReader());
                }
                catch
                {
                }
                try
                {
                    this.asxr.BankDetail1.Clear();
                }
                catch
                {
                }
                this.asqj.Parameters["FBANKID"].Value = strDocumentNo;
                this.asqj.Parameters["FAMURPUNYAGUNTINGKOKUNSDFADFA"].Value = this.asrt;
                this.asqj.Parameters["OINFALMXVNJNSKIENKFKVCV"].Value = this.asru;
                try
                {
                    this.asxr.BankDetail1.Load(this.asqj.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
                // Hides and shows the second detail tab page, then selects the first page.
                this.atdv.TabPages[1].Hide();
                this.atdv.TabPages[1].Show();
                this.atdv.SelectedTabPageIndex = 0;
                // Limits the two allocation views to the rows whose FARAPID equals asrt or asru.
                // The totals are recalculated right after the filters change.
                this.asrh.RowFilter = "FARAPID = '" + this.asrt + "'";
                this.asyi.RowFilter = "FARAPID = '" + this.asru + "'";
                this.CalculateAllocationTotals();
                if (this.asrf.Count > 0)
                {
                    this.atkf();
                    // AcceptChanges marks the freshly loaded rows of asrf as unchanged, so the
                    // load itself is not recorded as an edit. Sorting and amount formatting run
                    // only when rows exist.
                    this.asrf.Table.AcceptChanges();
                    this.asrf.Sort = "FINVOICE";
                    this.FormatAmountFields();
                }
                // atho is shown when either filtered allocation view has at least one row, and
                // hidden when both are empty.
                if ((this.asrh.Count > 0) || (this.asyi.Count > 0))
                {
                    this.atho.Visible = true;
                }
                else
                {
                    this.atho.Visible = false;
                }
            }
            // Runs even when there is no current row, so athg reflects whether strDocumentNo has
            // an attachment under BankPayM.
            this.athg.Visible = this.objGeneralPurpose.CheckAttached(strDocumentNo, "BankPayM");
            Cursor.Current = Cursors.Default;
        }
    }
}
