/*
 * Runs the document side of a purchase receipt form. It persists and restores window, grid and
 * layout state, and it swaps toolbar states as tabs change. It loads a document's header dates,
 * exchange rate and detail lines, and fills header fields and tax-period choices from the selected
 * vendor. LoadDocument reads the current dvHeader row, syncs the vendor position and calls
 * GetVendorInfo, then loads detail rows through cmdSelectDetail, recomputes each line Amount and
 * hands off to ValidChk, RebuildCollection, GetHeaderSL and ChkDisplayCollection. The methods
 * share the flags bNew, bEdit, bEditUse and bPressKey, the rate fCurrencyFormat, and rowsHeader, a
 * scratch row that points at either a header or a detail row. Gv_ChangeLayout(false) must run
 * before miDefault_Click, because it fills the _streamDD snapshot that the handler restores from.
 */
namespace LorveNia
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Saves the form's position, the two grid sizes, the add-code checkbox and every grid
        /// layout. It then returns to the first tab, clears the new and edit flags, and tells the
        /// main form which menu and toolbar to refresh. e.Cancel is never set, so the close is not
        /// stopped here. base.Dispose comes last because the earlier steps still read Text, grid
        /// sizes and view names.
        /// </summary>
        private void FrmPurchaseOrderRG1C_FormClosing(object sender, CancelEventArgs e)
        {
            this.bClose = true;
            // Every persisted key is built from the current caption (this.Text). A form whose
            // caption differs reads and writes a separate set of saved values.
            this.generalPurpose.SaveFormState(this, this.intX, this.intY);
            // For a caption "X", the grid sizes go under "X Width" and "X Data1 Width".
            this.generalPurpose.SaveGridSize(this.Text + @" Width", this.grdInfo.Width, this.grdInfo.Height);
            this.generalPurpose.SaveGridSize(this.Text + @" Data1 Width", this.grdData.Width, this.grdData.Height);
            // Unlike the grid-size keys, this key joins the caption and suffix with no space.
            this.generalPurpose.SaveCheckBox(this.Text + @"PurchaseRG1CAddCode", this.bAddCode);
            this.Gv_ChangeLayout(true);
            this.pnlControl.SelectedIndex = 0;
            this.CheckUse();
            this.bNew = false;
            this.bEdit = false;
            this.bEditUse = false;
            FrmMain.pbMenu = true;
            // Only form types 1 and 2 choose a menu to refresh. Any other value leaves
            // FrmMain.pMenuRefresh as it was.
            switch (this.iFormPDSType)
            {
                case 1:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRGW1;
                    break;

                case 2:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRGNo1;
                    break;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.SetToolBarMenu();
            base.Dispose();
        }

        /// <summary>
        /// With bSave true, writes the layouts of the five grid views and the vertical grid to
        /// per-user registry keys. Each key is caption plus view name, and the vertical grid uses
        /// the fixed suffix ".vGrid". With bSave false, reads those layouts back from the same
        /// keys.
        /// </summary>
        private void Gv_ChangeLayout(bool bSave)
        {
            if (bSave)
            {
                this.gvwHeader.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwHeader.Name);
                this.gvwDetail.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwDetail.Name);
                this.gvwData.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwData.Name);
                this.gvwJob.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwJob.Name);
                this.gvwSummary.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwSummary.Name);
                this.xtraTabPage2.vGrid.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + ".vGrid");
            }
            else
            {
                // The gvwData layout in effect before any registry restore is written to _streamDD
                // and rewound to offset 0. This must come before the registry restore, otherwise
                // the snapshot would hold the user's saved layout instead of the default that
                // miDefault_Click returns to.
                this.gvwData.SaveLayoutToStream(this._streamDD);
                this._streamDD.Seek(0L, SeekOrigin.Begin);
                this.gvwHeader.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwHeader.Name);
                this.gvwDetail.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwDetail.Name);
                this.gvwData.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwData.Name);
                this.gvwJob.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwJob.Name);
                this.gvwSummary.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + this.gvwSummary.Name);
                this.xtraTabPage2.vGrid.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\Ixritia.com\" + this.Text + ".vGrid");
            }
        }

        /// <summary>
        /// Changes only column-header menus. Items 3 and 4 are disabled by position, so this
        /// depends on the grid's default menu item order.
        /// </summary>
        private void gv_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
                // The Clear Sorting entry is found by its localized caption. Choosing it also runs
                // menuItem2_Click, which puts both sort columns back to ascending.
                DXMenuItem item = this.GetItem(e.Menu, GridStringId.MenuColumnClearSorting);
                item.Click += new EventHandler(this.menuItem2_Click);
            }
        }

        /// <summary>
        /// Scans the menu items linearly and compares each caption with the active GridLocalizer's
        /// text for id, so the match follows the current UI language. Returns the first match, or
        /// null when no caption matches.
        /// </summary>
        private DXMenuItem GetItem(DXPopupMenu popupMenu, GridStringId id)
        {
            foreach (DXMenuItem item in popupMenu.Items)
            {
                if (item.Caption == GridLocalizer.Active.GetLocalizedString(id))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the primary and then the secondary sort column back into ascending order.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.colPrimarySort.SortOrder = ColumnSortOrder.Ascending;
            this.colSecondarySort.SortOrder = ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Adds a default-columns entry to the column-header menu of the grid this handler is wired
        /// to. Choosing it restores gvwData from the snapshot taken in Gv_ChangeLayout.
        /// </summary>
        private void gv_PopupMenuShowing_Detail(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                DXMenuItem item = new DXMenuItem(@"เรียก Default Columns", new EventHandler(this.miDefault_Click));
                item.Tag = e.Menu;
                menu.Items.Add(item);
            }
        }

        /// <summary>
        /// Reads the default gvwData layout from _streamDD. The stream is rewound afterwards so a
        /// later click reads the snapshot again from the start.
        /// </summary>
        private void miDefault_Click(object sender, EventArgs e)
        {
            this.gvwData.RestoreLayoutFromStream(this._streamDD);
            this._streamDD.Seek(0L, SeekOrigin.Begin);
        }

        /// <summary>
        /// Runs on a tab change. It clears the key and change flags, commits any pending edit on
        /// the current header row, sets the toolbar for the newly selected tab, and refreshes the
        /// record count.
        /// </summary>
        private void pnlControl_Selecting(object sender, EventArgs e)
        {
            this.bPressKey = false;
            this.bChangeDetail = false;
            this.bChangeHeader = false;
            // When bAllowChange is true, it is switched off only for the duration of
            // EndCurrentEdit and then turned back on. Handlers that check it therefore do not
            // react to this commit. When it is already false, it stays false.
            if (this.bAllowChange)
            {
                this.bAllowChange = false;
                this.BindingContext[this.dvHeader].EndCurrentEdit();
                this.bAllowChange = true;
            }
            else
            {
                this.BindingContext[this.dvHeader].EndCurrentEdit();
            }
            switch (this.pnlControl.SelectedIndex)
            {
                case 0:
                    // The header tab keeps Save, Restore, Delete and Recur available while a
                    // document is being created or edited. Otherwise it returns to the toolbar
                    // state stored in ilToolBar.
                    if (this.bNew || this.bEdit)
                    {
                        this.SetToolBarMenu(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        this.ValidChk();
                    }
                    else
                    {
                        this.SetToolBarMenu(this.ilToolBar);
                    }
                    break;

                case 1:
                    // Only form type 1 allows work on the detail tab. Other types get a fully
                    // disabled toolbar here.
                    if (this.iFormPDSType == 1)
                    {
                        if (this.bEdit)
                        {
                            this.SetToolBarMenu(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        }
                        else
                        {
                            this.SetToolBarMenu(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                        }
                        ArrayList itemsDetail = new ArrayList();
                        // The item lookup editor is bound to a shallow copy while
                        // SetComboBoxItemDetail runs on _ItemCollection. It is then bound back to
                        // _ItemCollection, so the editor sees a DataSource change even though the
                        // final list object is the same.
                        itemsDetail = (ArrayList) this._ItemCollection.Clone();
                        this.rleItemCode.DataSource = itemsDetail;
                        this.generalPurpose.SetComboBoxItemDetail(this.dvDetail, this._ItemCollection);
                        this.rleItemCode.DataSource = this._ItemCollection;
                    }
                    else
                    {
                        this.SetToolBarMenu(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    break;

                case 2:
                    this.SetToolBarMenu(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;

                case 3:
                    this.SetToolBarMenu(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;

                // Tab indexes other than 0 to 3 leave the toolbar unchanged.
                default:
                    break;
            }
            Cursor.Current = Cursors.Default;
            this.StatusBarUpdate();
        }

        /// <summary>
        /// Shows a record count on the main status bar, formatted with FrmMain.pszNumberF. Tabs 0
        /// and 1 count dvHeader rows, tabs 2 and 3 count dvData rows, and any other index leaves
        /// the label unchanged.
        /// </summary>
        private void StatusBarUpdate()
        {
            switch (this.pnlControl.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.dvHeader.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.dvHeader.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.dvData.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + this.dvData.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Loads the document for the current dvHeader row. When there is no current row (position
        /// -1), nothing is loaded: only checkBox1 is re-enabled and the attachment button is
        /// updated.
        /// </summary>
        private void LoadDocument(string docNumber)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.bPressKey = false;
            this.bChangeHeader = false;
            this.bEditUse = false;
            int numHeader = this.BindingContext[this.dvHeader].Position;
            // checkBox1 is cleared and disabled while the load runs. It is enabled again at the
            // end whether or not a row was loaded.
            this.checkBox1.Checked = false;
            this.checkBox1.Enabled = false;
            if (numHeader != -1)
            {
                // Find returns -1 when the document's vendor is not in the list, and then no tax
                // period is listed.
                int numVendor = this.dvVendor.Find(this.cmbVendor.EditValue);
                if (numVendor != -1)
                {
                    this.BindingContext[this.dvVendor].Position = numVendor;
                    this.GetVendorInfo();
                }
                else
                {
                    this.cmbTaxPeriod.Items.Clear();
                }
                this.strDocNum = this.dvHeader[numHeader]["PDNumber"].ToString();
                // Each date is cast in its own try. A DBNull or non-DateTime value leaves only
                // that picker at its previous value and does not stop the other dates from
                // loading.
                try
                {
                    this.dtpDocDate.Value = (DateTime)this.dvHeader[numHeader]["DocDate"];
                }
                catch
                {
                }
                try
                {
                    this.dtpDeliveryDate.Value = (DateTime)this.dvHeader[numHeader]["DeliveryDate"];
                }
                catch
                {
                }
                try
                {
                    this.dtpDueDate.Value = (DateTime)this.dvHeader[numHeader]["DueDate"];
                }
                catch
                {
                }
                try
                {
                    this.dtpTaxDate.Value = (DateTime)this.dvHeader[numHeader]["TaxDate"];
                }
                catch
                {
                }
                try
                {
                    this.dtpReceiveDate.Value = (DateTime)this.dvHeader[numHeader]["ReceiveDate"];
                }
                catch
                {
                }
                try
                {
                    this.dtpRefDate.Value = (DateTime)this.dvHeader[numHeader]["RefDate"];
                }
                catch
                {
                }
                try
                {
                    // A missing or non-double rate counts as 0. A rate of 0 is forced to 1 so
                    // later currency conversions never multiply by zero.
                    this.fCurrencyFormat = (double)this.dvHeader[numHeader]["ExchangeRate"];
                }
                catch
                {
                    this.fCurrencyFormat = 0.0;
                }
                if (this.fCurrencyFormat == 0.0)
                {
                    this.fCurrencyFormat = 1.0;
                }
                // The detail grid is unbound before the table is cleared and reloaded. It is bound
                // again only when rows exist.
                this.grdDetail.DataSource = null;
                try
                {
                    this._dsDetail.PurchaseDetail.Clear();
                }
                catch
                {
                }
                this.cmdSelectDetail.Parameters["PDNumber"].Value = docNumber;
                // The connection is opened only if it is closed, and it is closed after the load.
                // A failed query is swallowed and leaves the detail table empty, which sends the
                // load to the blank-detail branch.
                if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionDb.Open();
                }
                try
                {
                    this._dsDetail.PurchaseDetail.Load(this.cmdSelectDetail.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionDb.Close();
                // Hides and then shows the third detail tab page, then makes the first detail page
                // current.
                this.tabDetail.TabPages[2].Hide();
                this.tabDetail.TabPages[2].Show();
                this.tabDetail.SelectedTabPageIndex = 0;
                if (this.dvDetail.Count > 0)
                {
                    for (int i = 0; i < this.dvDetail.Count; i++)
                    {
                        double tmp;
                        double tmp1;
                        try
                        {
                            tmp = (double)this.dvDetail[i].Row["Quantity"];
                        }
                        catch
                        {
                            tmp = 0.0;
                        }
                        try
                        {
                            tmp1 = (double)this.dvDetail[i].Row["UnitPrice"];
                        }
                        catch
                        {
                            tmp1 = 0.0;
                        }
                        // Amount is Quantity times UnitPrice, rounded as a decimal to
                        // FrmMain.piDecimal places using the FrmMain.pMRound midpoint rule. For
                        // example, quantity 3 at price 2.335 gives 7.005, which becomes 7.01 with
                        // away-from-zero rounding or 7.00 with to-even rounding at 2 places. A
                        // missing, zero or negative quantity or price gives 0.
                        if ((tmp1 > 0.0) && (tmp > 0.0))
                        {
                            this.dvDetail[i].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(tmp * tmp1), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            this.dvDetail[i].Row["Amount"] = 0;
                        }
                        this.dvDetail[i].EndEdit();
                        // Once the document has any detail lines, the vendor can no longer be
                        // changed.
                        this.cmbVendor.Enabled = false;
                    }
                    this.ValidChk();
                    // The recomputed Amounts are accepted, so loading alone leaves no pending row
                    // changes.
                    this.dvDetail.Table.AcceptChanges();
                    this.dvDetail.Sort = "DocNumber";
                    this.grdDetail.DataSource = this.dvDetail;
                    this.RebuildCollection(docNumber);
                    this.GetHeaderSL(docNumber);
                    // If the header has no readable RefDocNumber, ChkDisplayCollection is skipped
                    // silently.
                    try
                    {
                        this.ChkDisplayCollection(docNumber, this.dvHeader[numHeader]["RefDocNumber"].ToString());
                    }
                    catch
                    {
                    }
                    this.SetControlBackColor();
                }
                else
                {
                    // A document with no lines gets zeroed totals, an emptied tax-period list and
                    // one new blank detail row.
                    this.NewDetail();
                    this.BindingContext[this.dvDetail].AddNew();
                }
            }
            this.checkBox1.Enabled = true;
            // Runs even when no header row was current. It uses the docNumber argument and the
            // fixed document type "RG1C".
            this.btnAttach.Visible = this.generalPurpose.CheckAttached(docNumber, "RG1C");
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the subtotal, net, VAT and discount boxes to "0.00" and empties the tax-period
        /// choices.
        /// </summary>
        private void NewDetail()
        {
            int iZero = 0;
            this.txtSubTotal.Text = iZero.ToString("#,##0.00");
            this.txtNetAmount.Text = iZero.ToString("#,##0.00");
            this.txtVatAmount.Text = iZero.ToString("#,##0.00");
            this.txtDiscountAmount.Text = iZero.ToString("#,##0.00");
            this.cmbTaxPeriod.Items.Clear();
        }

        /// <summary>
        /// Uses the vendor row at the current dvVendor binding position, so the caller must set
        /// that position first (LoadDocument does this). bEditUse is forced false for the whole run
        /// and restored at the end.
        /// </summary>
        private void GetVendorInfo()
        {
            if (this.dvHeader.Count == 0)
            {
                return;
            }
            bool bOldEditUse = this.bEditUse;
            this.bEditUse = false;
            int numVendor = this.BindingContext[this.dvVendor].Position;
            // The tax-period list is rebuilt from up to five vendor columns in a fixed order. A
            // blank value or a failed read skips only that entry. The last entry joins Branch5 and
            // Branch6 with ", ".
            this.cmbTaxPeriod.Items.Clear();
            if (numVendor != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty(this.dvVendor[numVendor]["TaxPeriod"].ToString().Trim()))
                    {
                        this.cmbTaxPeriod.Items.Add(this.dvVendor[numVendor]["TaxPeriod"].ToString().Trim().TrimEnd());
                        // The label is updated only when TaxPeriod is non-blank. Otherwise it
                        // keeps its previous text.
                        this.lblTaxPeriod.Text = FrmMain.GetWord("หน่วยภาษีสอบยัน") + "ส่วนกลาง  " + this.dvVendor[numVendor]["TaxPeriod"].ToString().Trim();
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.dvVendor[numVendor]["BranchPeriod"].ToString().Trim()))
                    {
                        this.cmbTaxPeriod.Items.Add(this.dvVendor[numVendor]["BranchPeriod"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.dvVendor[numVendor]["Branch4"].ToString().Trim()))
                    {
                        this.cmbTaxPeriod.Items.Add(this.dvVendor[numVendor]["Branch4"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.dvVendor[numVendor]["Branch3"].ToString().Trim()))
                    {
                        this.cmbTaxPeriod.Items.Add(this.dvVendor[numVendor]["Branch3"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.dvVendor[numVendor]["Branch5"].ToString().Trim()))
                    {
                        this.cmbTaxPeriod.Items.Add(this.dvVendor[numVendor]["Branch5"].ToString().Trim().TrimEnd() + ", " + this.dvVendor[numVendor]["Branch6"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                // Vendor defaults are copied into the header only when creating a document, or
                // when editing with focus in the vendor box. Browsing or loading a saved document
                // therefore does not overwrite its stored values.
                if (this.bNew || (this.bEdit && this.cmbVendor.EditorContainsFocus))
                {
                    this.rowsHeader = (DataRowView)this.BindingContext[this.dvHeader].Current;
                    this.rowsHeader["VendorCode"] = this.dvVendor[numVendor]["VendorCode"];
                    this.rowsHeader["PayMentMethod"] = this.dvVendor[numVendor]["PayMentMethod"];
                    this.rowsHeader["DaysCash"] = this.dvVendor[numVendor]["DaysCash"];
                    this.rowsHeader["LocationCode"] = this.dvVendor[numVendor]["LocationCode"];
                    this.rowsHeader["DueDayPeriod"] = this.dvVendor[numVendor]["DueDayPeriod"];
                    this.rowsHeader["SchDiscCash"] = this.dvVendor[numVendor]["SchDiscCash"];
                    this.rowsHeader["SchDiscPercent"] = this.dvVendor[numVendor]["SchDiscPercent"];
                    this.rowsHeader["TaxStatus"] = this.dvVendor[numVendor]["DefaultTaxStatus"];
                    this.rowsHeader["Currency"] = this.dvVendor[numVendor]["Currency"];
                    this.rowsHeader["Remark"] = this.dvVendor[numVendor]["Remark"];
                    string strCurrency = "";
                    try
                    {
                        strCurrency = this.dvVendor[numVendor]["Currency"].ToString().Trim();
                    }
                    catch
                    {
                    }
                    // A vendor with no currency gets a rate of 1, the first currency entry and
                    // ExchangeRate 1. Otherwise SetCurrency handles the vendor's currency.
                    if (string.IsNullOrEmpty(strCurrency))
                    {
                        this.fCurrencyFormat = 1.0;
                        this.cmbCurrency.SelectedIndex = 0;
                        this.rowsHeader["ExchangeRate"] = 1;
                    }
                    else
                    {
                        this.SetCurrency(strCurrency);
                    }
                    // TaxAdjust is copied into the header and dTaxAdjust only when the vendor's
                    // tax code is found in dvTaxStatus. If it is not found, both keep their
                    // earlier values.
                    int listTax = this.dvTaxStatus.Find((string)this.dvVendor[numVendor]["TaxCode"]);
                    if (listTax != -1)
                    {
                        this.rowsHeader["TaxAdjust"] = this.dvTaxStatus[listTax]["TaxAdjust"];
                        this.dTaxAdjust = double.Parse(this.dvTaxStatus[listTax]["TaxAdjust"].ToString());
                    }
                    this.checkBox1.Checked = (bool)this.dvVendor[numVendor]["TaxInclude"];
                    this.ValidChk();
                }
            }
            this.bEditUse = bOldEditUse;
        }

        /// <summary>
        /// Replaces all detail lines with the items read for vendorCode. Each new line starts with
        /// quantity and received quantity 0, and with this receipt's number and type. It then fills
        /// header terms, tax and currency from the header query, and sets bEditUse true at the end.
        /// </summary>
        private void LoadVendorItems(string vendorCode)
        {
            this.bEditUse = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Rows are removed from the last index down, so each removal leaves the lower indexes
            // valid.
            for (int i = this.dvDetail.Count - 1; i >= 0; i--)
            {
                this.BindingContext[this.dvDetail].RemoveAt(i);
            }
            this.cmdSelectVendorItems.Parameters["VendorCode"].Value = vendorCode;
            this.drReader = this.cmdSelectVendorItems.ExecuteReader();
            while (this.drReader.Read())
            {
                try
                {
                    this.BindingContext[this.dvDetail].AddNew();
                    // rowsHeader is used here as a scratch reference to the new detail row. It is
                    // pointed back at the header row at 548.
                    this.rowsHeader = (DataRowView)this.BindingContext[this.dvDetail].Current;
                    this.rowsHeader["Amount"] = 0;
                    this.rowsHeader["ItemCode"] = this.drReader["ItemCode"];
                    this.rowsHeader["DocType"] = "RG1C";
                    this.rowsHeader["UserCode"] = this.strUserCode;
                    this.rowsHeader["Unit"] = this.drReader["Unit"];
                    this.rowsHeader["Quantity"] = 0;
                    this.rowsHeader["QtyReceived"] = 0;
                    this.rowsHeader["UnitPrice"] = this.drReader["UnitPrice"];
                    this.rowsHeader["Discount"] = this.drReader["Discount"];
                    this.rowsHeader["DiscountAmount"] = this.drReader["DiscountAmount"];
                    this.rowsHeader["DiscountPercent"] = this.drReader["DiscountPercent"];
                    this.rowsHeader["Description"] = this.drReader["Description"];
                    this.rowsHeader["PDNumber"] = this.txtDocument.Text;
                    this.rowsHeader["Cost"] = this.drReader["Cost"];
                    this.rowsHeader["Note"] = this.drReader["Note"];
                    this.rowsHeader["SerialNo"] = this.drReader["SerialNo"];
                    this.rowsHeader["LocationCode"] = this.drReader["LocationCode"];
                    this.rowsHeader["TaxAdjust"] = this.drReader["TaxAdjust"];
                    this.rowsHeader["LotNumber"] = this.drReader["LotNumber"];
                    this.rowsHeader["StoreCode"] = this.drReader["StoreCode"];
                    this.rowsHeader["ProjectCode"] = this.drReader["ProjectCode"];
                    // The source document number is kept in RefDocNo. The delivery date comes from
                    // the due-date picker, not from the item row.
                    this.rowsHeader["RefDocNo"] = this.drReader["DocNumber"].ToString();
                    this.rowsHeader["DeliveryDate"] = this.dtpDueDate.Value.Date;
                    this.rowsHeader["Comment"] = this.drReader["Comment"];
                    this.rowsHeader.EndEdit();
                }
                catch
                {
                }
            }
            this.drReader.Close();
            if (this.dvDetail.Count > 0)
            {
                this.rowsHeader = (DataRowView)this.BindingContext[this.dvHeader].Current;
                // Every row added above carries txtDocument.Text as PDNumber, so the header query
                // is keyed by the current document number text.
                this.cmdSelectVendorHeader.Parameters["PDNumber"].Value = this.dvDetail[0]["PDNumber"];
                this.drReader = this.cmdSelectVendorHeader.ExecuteReader();
                // If the header query returns several rows, each one overwrites the previous, and
                // the last row's values are kept.
                while (this.drReader.Read())
                {
                    try
                    {
                        this.rowsHeader["PayMentMethod"] = this.drReader["PayMentMethod"];
                        this.rowsHeader["DaysCash"] = this.drReader["DaysCash"];
                        this.rowsHeader["LocationCode"] = this.drReader["LocationCode"];
                        this.rowsHeader["DueDayPeriod"] = this.drReader["DueDayPeriod"];
                        this.rowsHeader["SchDiscCash"] = this.drReader["SchDiscCash"];
                        this.rowsHeader["SchDiscPercent"] = this.drReader["SchDiscPercent"];
                        this.rowsHeader["TaxStatus"] = this.drReader["TaxStatus"];
                        this.rowsHeader["TaxID"] = this.drReader["TaxID"];
                        this.rowsHeader["TaxInclude"] = this.drReader["TaxInclude"];
                        this.rowsHeader["ProjectCode"] = this.drReader["ProjectCode"];
                        this.rowsHeader["TaxRate"] = this.drReader["TaxRate"];
                        this.rowsHeader["TaxAdjust"] = this.drReader["TaxAdjust"];
                        this.rowsHeader["VatAmount"] = this.drReader["VatAmount"];
                        this.rowsHeader["VendorCode"] = vendorCode;
                        this.rowsHeader["Currency"] = this.drReader["Currency"];
                        this.rowsHeader["ExchangeRate"] = this.drReader["ExchangeRate"];
                        this.rowsHeader.EndEdit();
                    }
                    catch
                    {
                    }
                }
                this.drReader.Close();
            }
            FrmMain.ConnectionStd.Close();
            this.ValidChk();
            this.bEditUse = true;
        }

        private void txtDocument_LostFocus(object sender, EventArgs e)
        {
            // Reloading is skipped until the form has finished initialising (bInitForm).
            if (this.bInitForm)
            {
                this.LoadDocument(this.txtDocument.Text);
            }
        }

        private void txtExchangeRate_Leave(object sender, EventArgs e)
        {
            // bRateChanged is set by txtExchangeRate_KeyPress.
            if (this.bRateChanged)
            {
                this.bRateChanged = false;
                TextBox txtRate = (TextBox)sender;
                // The typed rate is parsed only when the box is left after a change. Text that is
                // not a number leaves the previous rate.
                double fRate;
                if (double.TryParse(txtRate.Text, out fRate))
                {
                    this.fCurrencyFormat = fRate;
                }
            }
        }

        private void txtExchangeRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Outside new or edit mode, any key other than Enter or Escape recalculates amounts
            // and marks the document as edited. Keys pressed in new or edit mode leave both alone.
            if ((!this.bNew && !this.bEdit) && ((e.KeyChar != '\r') && (e.KeyChar != ((char)0x1b))))
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
            // Only Enter is excluded here, so an Escape press still counts as a rate change.
            if (e.KeyChar != '\r')
            {
                this.bRateChanged = true;
            }
        }

        private void txtSchDiscPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Set for every key, including Enter and Escape, and in every mode.
            this.bDiscPercentEdited = true;
            if ((!this.bNew && !this.bEdit) && ((e.KeyChar != '\r') && (e.KeyChar != ((char)0x1b))))
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
        }

        private void txtLabor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!this.bNew && !this.bEdit) && ((e.KeyChar != '\r') && (e.KeyChar != ((char)0x1b))))
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
        }

        private void txtSchDiscCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!this.bNew && !this.bEdit) && ((e.KeyChar != '\r') && (e.KeyChar != ((char)0x1b))))
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is handled on key-up instead. Down and Enter move focus
        /// to the next control and Up to the previous one. In new or edit mode, Delete does
        /// nothing.
        /// </summary>
        private void txtSchDiscCash_KeyUp(object sender, KeyEventArgs e)
        {
            if (((e.KeyCode == Keys.Delete) && !this.bNew) && !this.bEdit)
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
            else if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Return))
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void txtNumberOld_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!this.bNew && !this.bEdit) && ((e.KeyChar != '\r') && (e.KeyChar != ((char)0x1b))))
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
        }

        private void txtNumberOld_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab so focus moves on. Any key release then arms bPressKey for
            // the TextChanged handler.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            this.bPressKey = true;
        }

        private void txtNumberOld_TextChanged(object sender, EventArgs e)
        {
            // Text changes count only after a key or mouse press has set bPressKey. Programmatic
            // changes, such as those during LoadDocument (which clears the flag), do not trigger
            // CheckAmount.
            if ((!this.bNew && !this.bEdit) && this.bPressKey)
            {
                this.CheckAmount();
                this.bEditUse = true;
            }
        }

        /// <summary>
        /// A mouse press also arms bPressKey, so text changed through mouse actions is treated as
        /// user input.
        /// </summary>
        private void txtNumberOld_MouseDown(object sender, MouseEventArgs e)
        {
            this.bPressKey = true;
        }
    }
}
