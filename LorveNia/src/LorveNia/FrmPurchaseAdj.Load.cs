namespace LorveNia
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using DevExpress.XtraGrid.Columns;

	// Methods of FrmPurchaseAdj that its pieces and InitializeComponent call.
	public partial class FrmPurchaseAdj
	{
		/// <summary>Objects the constructor reads that InitializeComponent does not create.</summary>
		private void InitializeItems()
		{
			this.helpProvider1 = this.HelpProvider1;
			this.gridColumn3 = new GridColumn();
			this.gridColumn4 = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.gridColumn22 = new GridColumn();
			this.gridColumn23 = new GridColumn();
			this.gridColumn32 = new GridColumn();
			this.dataView9 = this.dvPurchase;
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup in new[] { this.repositoryItemLookUpEditAccount, this.repositoryItemLookUpEditAvailableProject,
				this.repositoryItemLookUpEditAvailableProject1, this.repositoryItemLookUpEditBusinessTitle, this.repositoryItemLookUpEditBusinessTitle1, this.repositoryItemLookUpEditFiscalYear,
				this.repositoryItemLookUpEditPriceCategory, this.repositoryItemLookUpEditSalesID, this.repositoryItemLookUpEditTaxCode, this.repositoryItemLookUpEditTerms, this.repositoryItemLookUpEditType })
			{
				// The lists are MiscTable items (FrmMain.SetComboBoxData): code and description.
				lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
				lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
				lookup.DisplayMember = "Description";
				lookup.ValueMember = "Code";
			}
		}

		private void FrmPurchaseAdj_Activated(object sender, EventArgs e)
		{
			this.SetRefreshTB(this.toolBar);
		}

		private void FrmPurchaseAdj_Resize(object sender, EventArgs e)
		{
			this.objCalleZoGlobal.ControlsSizeGet(this, this.pnFormWidth, this.pnFormHeight);
		}

		private void FrmPurchaseAdj_KeyUp(object sender, EventArgs e)
		{
			this.MarkEdited();
		}

		/// <summary>Ends the edit of the current master and detail rows before the record moves.</summary>
		private void CommitCurrentRow()
		{
			this.annb.CloseEditor();
			this.anpf.CloseEditor();
			this.BindingContext[this.bindingSource1].EndCurrentEdit();
			this.BindingContext[this.dvPurchaseDetail].EndCurrentEdit();
		}

		/// <summary>Sums the amount of the detail lines into the total box.</summary>
		private void CalculateTotals()
		{
			double total = 0;
			for (int i = 0; i < this.dvPurchaseDetail.Count; i++)
			{
				double amount;
				if (double.TryParse(this.dvPurchaseDetail[i].Row[StringTable.Get(36619)].ToString(), out amount)) total += amount;
			}
			this.TextControl.Text = total.ToString(FrmMain.pszNumberF0);
		}

		/// <summary>Empties the entry fields; with clearGrids the detail and journal tables too.</summary>
		private void ClearData(bool clearGrids)
		{
			this.TextAdjNbr.Text = "";
			this.TextRef1.Text = "";
			this.TextTerms.Text = "";
			this.TextControl.Text = "";
			if (clearGrids)
			{
				try { this.dvPurchaseDetail.Table.Clear(); } catch { }
				try { this.dvPrinterLayout.Table.Clear(); } catch { }
			}
			this.anje = false;
			this.anjd = false;
			this.anjj = false;
		}

		/// <summary>Shows the posted or the pending list, as the selected tab (FultiViewerPosted) says.</summary>
		private void PostedFultiViewer()
		{
			this.GridControl1.DataSource = this.FultiViewerPosted.SelectedIndex == 1 ? this.bindingSource2 : this.dvPurchaseEx;
		}

		private void ShowColumns(bool show)
		{
			foreach (GridColumn column in this.GridView2.Columns)
				if (column.Tag != null) column.Visible = show;
		}

		private void PrintRecord()
		{
			DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
			link.Component = this.GridControl2;
			link.CreateDocument();
			if (this.blnPrint) link.Print(new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName);
			else link.ShowPreview();
		}

		private void RestoreRecord()
		{
			this.dvPurchase.Table.RejectChanges();
			this.dvPurchaseDetail.Table.RejectChanges();
			this.anjj = false;
			this.SetRefreshTB(this.toolBar);
		}

		private void SaveRecord()
		{
			this.CommitCurrentRow();
			this.SaveData();
		}

		// The toolbar's delete: the detail row on the entry tab, the record on the posted tab.
		private void DeleteRecord() { this.DeleteDetailRow(); }
		private void DeleteRecordPosted() { this.DeleteMasterRow(); }

		/// <summary>Loads the detail lines of the current record for editing.</summary>
		private void PopulateRecurring()
		{
			if (this.intPosition < 0 || this.intPosition >= this.bindingSource1.Count) return;
			this.TextAdjNbr.Text = this.bindingSource1[this.intPosition].Row[0].ToString();
			this.CalculateTotals();
		}

		private void lbBuyer_Select(string vendorId)
		{
			int index = this.ComboBoxVendID.FindStringExact(vendorId.Trim());
			if (index != -1) this.ComboBoxVendID.SelectedIndex = index;
		}

		private void SetEditMode()
		{
			this.anje = true;
			this.SetRefreshTB(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		// The accounts of the journal, from the settings that the Load reads.
		private void ReadSettings()
		{
			this.txtInventory = FrmMain.GetControl("INVENTORY");
			this.txtVAT = FrmMain.GetControl(LorveNiaStrings.ADDITIONALVAT);
			this.txtOutputSales = FrmMain.GetControl(LorveNiaStrings.PRODUCTSALES);
			this.txtCash = FrmMain.GetControl(LorveNiaStrings.CASH);
			this.txtADS = FrmMain.GetControl(LorveNiaStrings.ACCRUEDSALES);
		}

		private void ReadPurchaseAccounts()
		{
			this.ankf = this.anjx = this.txtOutputSales;
			this.ankg = this.anka = FrmMain.GetAccountName(this.txtOutputSales);
		}

		private void ReadTaxAccounts()
		{
			this.ankh = this.txtVAT;
			this.anki = FrmMain.GetAccountName(this.txtVAT);
		}

		private void ReadStockAccounts()
		{
			this.anjy = this.txtInventory;
			this.ankb = FrmMain.GetAccountName(this.txtInventory);
			this.ankc = this.txtADS;
			this.ankd = FrmMain.GetAccountName(this.txtADS);
		}

		private void ReadPayableAccounts()
		{
			this.anjz = this.txtCash;
			this.anke = FrmMain.GetAccountName(this.txtCash);
		}
	}
}
