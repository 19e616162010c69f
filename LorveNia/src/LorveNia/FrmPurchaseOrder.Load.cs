/*
 * Prepares the purchase-order form when it loads and sets its translated captions.
 * FrmPurchaseOrder_Load creates empty working tables, applies FrmMain's colours and fonts, and
 * fills lookup lists that it binds to combo boxes and grid editors. It then reads accounts, value
 * lists, tax rows and purchase records over the shared FrmMain.ConnectionDb, closes the
 * connection, and either opens the current record or starts a blank form. The splash progress
 * rises in steps to 100, and then the splash is disposed. LoadLabel sets captions through
 * FrmMain.GetWord, and POForm_Activated handles a pending resize and a detail-column reload.
 */
namespace LorveNia
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.Common;
	using System.Data;
	using System.Data.SqlClient;

	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraBars;
	using DevExpress.XtraGrid.Views.Grid;


	public partial class FrmPurchaseOrder : LorveNia.MDIForm
	{
		private void FrmPurchaseOrder_Load(object eventSender, System.EventArgs eventArgs)
		{
			// Clone copies only the column layout of each view's table, not its rows.
			// purchaseTable and detailTable therefore start empty with the same schema, and the
			// list views below work on these copies instead of the source tables.
			purchaseTable = purchaseView.Table.Clone();
			detailTable = detailView.Table.Clone();
			detailListView.Table = detailTable;
			purchaseListView.Table = purchaseTable;
			formHelper.GetVendorTable(contactData.Vendor);
			formHelper.GetCustomerTable(contactData.Buyer);
			formHelper.GetInventoryPI(purchaseData.Inventory);
			// A user who works under approval but is not a supervisor never sees the approval
			// check box. In every other case it keeps its designer visibility.
			if (FrmMain.pbIsApprove && !FrmMain.pbIsSupervisor)
			{
				chkApproved.Visible = false;
			}

			//-顏色/語言判斷
			btnOpen.BackColor = FrmMain.pcButtonColor;
			btnNew.BackColor = FrmMain.pcButtonColor;
			btnSave.BackColor = FrmMain.pcButtonColor;
			btnDelete.BackColor = FrmMain.pcButtonColor;
			btnOpen.ForeColor = FrmMain.pcForeColor;
			btnNew.ForeColor = FrmMain.pcForeColor;
			btnSave.ForeColor = FrmMain.pcForeColor;
			btnDelete.ForeColor = FrmMain.pcForeColor;
			groupBox2.BackColor = FrmMain.pcMainBackColor;
			groupBox3.BackColor = FrmMain.pcMainBackColor;
			groupBox4.BackColor = FrmMain.pcMainBackColor;

			// All four commands share the one main connection and are created before any query
			// below runs. A connection carries only one open reader at a time, so each reader must
			// be closed before the next command executes.
			cmdMain = dbFactory.GetCommand();
			cmdExtra1 = dbFactory.GetCommand();
			cmdExtra2 = dbFactory.GetCommand();
			cmdPurchaseLP = dbFactory.GetCommand();
			cmdMain.Connection = FrmMain.ConnectionDb;
			cmdExtra1.Connection = FrmMain.ConnectionDb;
			cmdExtra2.Connection = FrmMain.ConnectionDb;
			cmdPurchaseLP.Connection = FrmMain.ConnectionDb;

			tableStyle.GridLineColor = FrmMain.pcGridLineColor;
			FrmMain.SetGridViewFont(gridViewFind);
			lookUpPanel1.View.Appearance.HeaderPanel.Font = FrmMain.pfFont;
			lookUpPanel1.View.Appearance.Row.Font = FrmMain.pfFont;
			// The grid takes the listDept3 object itself. That list is filled further down, at the
			// point where the other department lists are filled.
			lookUpPanel1.Grid.DataSource = listDept3;
			FrmMain.SetGridViewFont(lookUpPanel1.View);
			lookUpPanel2.View.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
			lookUpPanel2.View.Appearance.GroupPanel.Font = FrmMain.pfFont;
			lookUpPanel2.View.Appearance.HeaderPanel.Font = FrmMain.pfFont;
			lookUpPanel2.View.Appearance.Row.Font = FrmMain.pfFont;
			lookUpPanel2.Grid.DataSource = historyData;
			lookUpPanel2.FirstColumn.FieldName = EncodedStrings.Get(40268);
			lookUpPanel2.ThirdColumn.FieldName = EncodedStrings.Get(98009);
			FrmMain.SetGridViewFont(lookUpPanel2.View);
			FrmMain.SetGridViewFont(gridViewDetail);
			FrmMain.SetGridViewFont(gridViewDetail2);
			FrmMain.SetGridViewFont(gridView3);
			FrmMain.SetGridViewFont(gridView4);
			FrmMain.SetGridViewFont(gridViewMisc);
			FrmMain.SetGridViewFont(gridViewList);
			if (FrmMain.pbIsParallel)
			{
				colParallel.Visible = true;
			}
			else
			{
				colParallel.Visible = false;
			}
			// RemoveAt works by position, so this removes whatever page is third at this moment.
			// Reordering the tab pages in the designer changes which page disappears when
			// inventory is off.
			if (!FrmMain.pbIsInventory)
			{
				tabMain.TabPages.RemoveAt(2);
			}
			if (FrmMain.pbIsCurrency)
			{
				// The exchange rate becomes editable only when currency handling is on. Otherwise
				// it keeps its designer ReadOnly setting.
				txtExchangeRate.ReadOnly = false;
			}
			lblInfo.Text = FrmMain.GetWord(EncodedStrings.Get(868164));

			//Load相關參數
			FrmMain.SetComboBoxData(EncodedStrings.Get(17597), listCurrency);
			formHelper.SetComboBoxData(EncodedStrings.Get(30124), listTerms);
			formHelper.SetComboBoxData(EncodedStrings.Get(602601), listStatus);
			// ArrayList.Clone is shallow: listTerms2 is a separate list object that holds the same
			// item references. Adding or removing items in one list does not change the other.
			listTerms2 = (ArrayList)listTerms.Clone();
			report = new DevExpress.XtraReports.UI.XtraReport();
			formHelper.SetComboBoxRep(EncodedStrings.Get(631974), listReport);
			// reportKey keeps the same key used to fill listReport, so later report lookups use
			// the key this list came from.
			reportKey = EncodedStrings.Get(631974);
			listReport2 = (ArrayList)listReport.Clone();
			cboReport.DataSource = listReport;
			// Each search option is the translated prefix followed by a fixed suffix. The first
			// option is selected by default.
			string findText = FrmMain.GetWord(EncodedStrings.Get(30139));
			cboFindBy.Items.Add(findText + EncodedStrings.Get(30141));
			cboFindBy.Items.Add(findText + EncodedStrings.Get(30128));
			cboFindBy.Items.Add(findText + EncodedStrings.Get(30135));
			cboFindBy.Items.Add(findText + EncodedStrings.Get(30122));
			cboFindBy.Items.Add(findText + EncodedStrings.Get(30121));
			cboFindBy.SelectedIndex = 0;
			FrmSplash.piProgress = 30;
			splash.Refresh();

			// The form takes its own copy of the shared allocation list, so binding cboAllocation
			// does not tie it to FrmMain.parlAllocation.
			listAllocation = (ArrayList)FrmMain.parlAllocation.Clone();
			FrmMain.SetComboBoxData(EncodedStrings.Get(30117), listPayMethod);
			FrmMain.SetComboBoxData(EncodedStrings.Get(18272), listGroup);
			FrmMain.SetComboBoxData(EncodedStrings.Get(4617), listDept1);
			FrmMain.SetComboBoxData(EncodedStrings.Get(4617), listDept2);
			// The three department lists are filled separately from the same key, so each one is a
			// distinct list object for a different control.
			FrmMain.SetComboBoxData(EncodedStrings.Get(4617), listDept3);
			FrmMain.SetComboBoxData(EncodedStrings.Get(96524), listAccount);
			FrmMain.SetComboBoxData(EncodedStrings.Get(29784), listShip);
			FrmMain.SetComboBoxData(EncodedStrings.Get(29778), listUnit);
			FrmMain.SetComboBoxData(EncodedStrings.Get(29777), listUnit2);
			FrmMain.SetComboBoxData(EncodedStrings.Get(35232), listTax);
			FrmMain.SetComboBoxData(EncodedStrings.Get(35239), listColumnA);
			FrmMain.SetComboBoxData(EncodedStrings.Get(34906), listColumnB);
			// Separate copies are used because WinForms controls bound to the same list share one
			// position in a BindingContext. Picking a value in one combo box would otherwise move
			// the others, as with cboShip and cboShip2.
			listGroup2 = (ArrayList)listGroup.Clone();
			listGroup3 = (ArrayList)listGroup.Clone();
			listGroup4 = (ArrayList)listGroup.Clone();
			listShip2 = (ArrayList)listShip.Clone();
			cboAllocation.DataSource = listAllocation;
			cboTerms.DataSource = listTerms;
			cboPayMethod.DataSource = listPayMethod;
			cboShip.DataSource = listShip;
			cboShip2.DataSource = listShip2;
			repGroup1.DataSource = listGroup3;
			repGroup2.DataSource = listGroup3;
			repTerms.DataSource = listTerms;
			repCurrency.DataSource = listCurrency;
			repUnit1.DataSource = listUnit;
			repUnit2.DataSource = listUnit2;
			repUnit3.DataSource = listUnit;
			repUnit4.DataSource = listUnit2;
			repTax.DataSource = listTax;
			repShip.DataSource = listShip2;
			repDept.DataSource = listDept3;
			repGroup3.DataSource = listGroup2;
			columnStyleA.DataSource3 = listColumnA;
			columnStyleB.DataSource3 = listColumnB;
			columnStyleC.DataSource3 = listGroup4;
			// Called only after every list above is filled and bound.
			InitializeLists();
			FrmSplash.piProgress = 40;
			splash.Refresh();

			// The connection is opened only when closed, and it is closed again after the purchase
			// records are read.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			FrmSplash.piProgress = 60;
			splash.Refresh();
			// Only the fixed text around FrmMain.pszFalse depends on the language check. The same
			// reader loop handles both queries.
			if (FrmMain.psLanguage == EncodedStrings.Get(4583))
			{
				cmdMain.CommandText = EncodedStrings.Get(96515) + FrmMain.pszFalse + EncodedStrings.Get(29698);
			}
			else
			{
				cmdMain.CommandText = EncodedStrings.Get(96762) + FrmMain.pszFalse + EncodedStrings.Get(29698);
			}
			DbDataReader reader = cmdMain.ExecuteReader();
			while (reader.Read())
			{
				try
				{
					// The first two columns become a trimmed code and name pair. A database null
					// turns into an empty string through ToString. Any row that throws here is
					// dropped by the empty catch, and the loop goes on to the next row.
					listAccountTable.Add(new AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			// The reader must be closed here because the same connection is reused for the next
			// ExecuteReader.
			reader.Close();
			cmdMain.CommandText = EncodedStrings.Get(915632);
			reader = cmdMain.ExecuteReader();
			while (reader.Read())
			{
				// Values from the first column are added as they come from the reader, without
				// conversion.
				cboValues1.Items.Add(reader[0]);
			}
			reader.Close();
			cmdMain.CommandText = EncodedStrings.Get(916326);
			reader = cmdMain.ExecuteReader();
			while (reader.Read())
			{
				cboValues2.Items.Add(reader[0]);
			}
			reader.Close();
			FrmSplash.piProgress = 75;
			splash.Refresh();

			// The account combo boxes are bound only after listAccountTable holds every account
			// row read above.
			cboAccount.DataSource = listAccount;
			cboAccountTable.DataSource = listAccountTable;
			cmdMain.CommandText = EncodedStrings.Get(29851);
			try
			{
				// If the tax query fails, the empty catch leaves TaxTable as it was and loading
				// continues without an error.
				contactData.TaxTable.Load(cmdMain.ExecuteReader());
			}
			catch
			{
			}
			FrmSplash.piProgress = 80;
			splash.Refresh();

			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			helpProvider.SetHelpKeyword(this, EncodedStrings.Get(915600));
			// A user who is not limited by department, or who is a supervisor, gets the
			// unrestricted query. Everyone else gets a query with FrmMain.pszDepartmentNo inserted
			// into its text.
			if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
			{
				cmdMain.CommandText = EncodedStrings.Get(916436) + FrmMain.pszDistinctCustomer + EncodedStrings.Get(910902) + FrmMain.pszFalse + EncodedStrings.Get(868631);
			}
			else
			{
				cmdMain.CommandText = EncodedStrings.Get(911093) + FrmMain.pszDistinctCustomer + EncodedStrings.Get(912852) + FrmMain.pszFalse + EncodedStrings.Get(868831) + FrmMain.pszDepartmentNo + EncodedStrings.Get(868838);
			}
			try
			{
				// If either load fails, the empty catch leaves that table as it was. A failed
				// purchase query therefore ends in the blank-form branch below.
				purchaseData.Purchase.Load(cmdMain.ExecuteReader());
			}
			catch
			{
			}
			try
			{
				purchaseData.PurchaseLP.Load(cmdPurchaseLP.ExecuteReader());
			}
			catch
			{
			}
			// The commands keep their reference to this now-closed connection. Any later call must
			// open it again before it executes them.
			FrmMain.ConnectionDb.Close();

			for (int i = 0; i < miscView.Count; i++)
			{
				try
				{
					// Each misc row becomes a MiscTable entry built from two named fields. A row
					// that fails conversion is skipped.
					listMisc.Add(new MiscTable(miscView[i][EncodedStrings.Get(18157)].ToString(), miscView[i][EncodedStrings.Get(4342)].ToString()));
				}
				catch
				{
				}
			}
			listMisc2 = (ArrayList)listMisc.Clone();
			repMisc1.DataSource = listMisc;
			repMisc2.DataSource = listMisc2;
			splash.Refresh();
			// Set only after the last lookup list is filled and bound.
			listsLoaded = true;
			FrmSplash.piProgress = 90;
			splash.Refresh();

			// With at least one purchase row, the form opens in edit mode on the order number
			// already shown in txtOrderNo. With none, every date starts at FrmMain.pdDate and the
			// form is cleared for a new entry.
			if (purchaseView.Count > 0)
			{
				SetEditMode(true);
				LoadRecord(txtOrderNo.Text);
			}
			else
			{
				dtpDate1.Value = FrmMain.pdDate;
				dtpDate2.Value = FrmMain.pdDate;
				dtpDate3.Value = FrmMain.pdDate;
				dtpDate4.Value = FrmMain.pdDate;
				dtpDate5.Value = FrmMain.pdDate;
				ClearForm();
				SetEditMode(false);
			}
			Cursor.Current = Cursors.WaitCursor;
			// The search range starts on the first day of the month three months back. For a base
			// date on the 17th, AddMonths(-3) gives the 17th three months earlier. Then
			// AddDays(-(17 - 1)) = AddDays(-16) lands on the 1st. AddMonths clamps days past a
			// month's end, for example the 31st to the 30th, and the same step still reaches the
			// 1st.
			DateTime startDate = FrmMain.pdDate.AddMonths(-3);
			startDate = startDate.AddDays((startDate.Day - 1) * -1);
			dtpFrom.Value = startDate;
			dtpTo.Value = FrmMain.pdDate;
			panelMain.BringToFront();
			SetupView();
			// Records the colours in effect once loading has set them up.
			originalBackColor = this.BackColor;
			originalCheckBackColor = checkBox1.BackColor;
			toolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
			RefreshToolbar(toolbarState);
			// Selecting index 1 and then 0 visits the second page before returning to the first.
			// Work that runs on a page change therefore happens once during load, and the form
			// still opens on the first page.
			tabMain.SelectedIndex = 1;
			tabMain.SelectedIndex = 0;
			xtraTabControl.SelectedTabPageIndex = 1;
			xtraTabControl.SelectedTabPageIndex = 0;
			// The handler is attached only at this point, so size changes made by the earlier
			// steps do not call POForm_SizeChanged.
			this.SizeChanged += new System.EventHandler(POForm_SizeChanged);
			formHelper.GetFormState(this);
			// The saved-size keys are built from the form's current caption plus a fixed suffix. A
			// different caption finds different saved sizes.
			formHelper.SetGridSize(this.Text + EncodedStrings.Get(48660), gridMain);
			formHelper.SetCustomGridSize(this.Text + EncodedStrings.Get(71282), gridFind);
			FrmSplash.piProgress = 99;
			splash.Refresh();
			Cursor.Current = Cursors.WaitCursor;
			report.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(Report_DesignerLoaded);
			// The modified flag is cleared after all of the above has filled the form.
			SetModified(false);
			// Both cost columns are hidden when cost display is off.
			if (!FrmMain.pbIsCost)
			{
				colCost.Visible = false;
				colCost2.Visible = false;
			}
			if (!FrmMain.pbIsUpdateAC)
			{
				DisableAccountUpdate();
			}
			if (FrmMain.pbIsMaximized)
			{
				formHelper.ControlsSizeGet(this, ControlArray, ControlArrayLocation);
			}
			// isLoading drops to false only after every step above has finished.
			isLoading = false;
			FrmSplash.piProgress = 100;
			splash.Refresh();
			// After this Dispose, the splash must not be refreshed again.
			splash.Dispose();
			Cursor.Current = Cursors.Default;

			// With no purchase records, the message menu is shown once the form is ready.
			if (purchaseView.Count == 0)
			{
				FrmMain.ShowMessageMenu(this);
			}
			AfterLoad();
		}

		/// <summary>
		/// Locks both account selectors and hides colDetailB13. Load calls it when account updating
		/// is off.
		/// </summary>
		private void DisableAccountUpdate()
		{
			cboAccount.Enabled = false;
			cboAccountTable.Enabled = false;
			colDetailB13.Visible = false;
		}

		/// <summary>
		/// Sets the translated text of labels, buttons, tooltips and columns. Several captions are
		/// copied from captions set earlier in this method, so assignments must keep their order: a
		/// source caption must be set before any line that copies it.
		/// </summary>
		public void LoadLabel()
		{
			label1.Text = FrmMain.GetWord(EncodedStrings.Get(97142));
			label2.Text = FrmMain.GetWord(EncodedStrings.Get(553044));
			label3.Text = FrmMain.GetWord(EncodedStrings.Get(71533));
			label4.Text = FrmMain.GetWord(EncodedStrings.Get(96446));
			label5.Text = FrmMain.GetWord(EncodedStrings.Get(502671));
			label6.Text = FrmMain.GetWord(EncodedStrings.Get(71277));

			btnOpen.Text = FrmMain.GetWord(EncodedStrings.Get(96426));
			btnNew.Text = FrmMain.GetWord(EncodedStrings.Get(32687));
			btnSave.Text = FrmMain.GetWord(EncodedStrings.Get(96428));
			btnDelete.Text = FrmMain.GetWord(EncodedStrings.Get(96422));

			//-基礎相關資料
			label7.Text = FrmMain.GetWord(EncodedStrings.Get(32349));
			label8.Text = FrmMain.GetWord(EncodedStrings.Get(32343));
			label9.Text = FrmMain.GetWord(EncodedStrings.Get(32329));
			label10.Text = FrmMain.GetWord(EncodedStrings.Get(32323));
			label11.Text = FrmMain.GetWord(EncodedStrings.Get(32325));
			label12.Text = FrmMain.GetWord(EncodedStrings.Get(32383));
			label13.Text = FrmMain.GetWord(EncodedStrings.Get(32369));
			label14.Text = FrmMain.GetWord(EncodedStrings.Get(97112));
			label15.Text = FrmMain.GetWord(EncodedStrings.Get(32316));
			label16.Text = FrmMain.GetWord(EncodedStrings.Get(32365));
			label17.Text = FrmMain.GetWord(EncodedStrings.Get(32673));
			label18.Text = FrmMain.GetWord(EncodedStrings.Get(48694));
			label19.Text = FrmMain.GetWord(EncodedStrings.Get(97106));
			label20.Text = FrmMain.GetWord(EncodedStrings.Get(97108));
			label21.Text = FrmMain.GetWord(EncodedStrings.Get(32270));
			label22.Text = FrmMain.GetWord(EncodedStrings.Get(97102));
			label23.Text = FrmMain.GetWord(EncodedStrings.Get(32314));
			lblFrom.Text = FrmMain.GetWord(EncodedStrings.Get(4762));
			lblTo.Text = FrmMain.GetWord(EncodedStrings.Get(4764));
			label24.Text = FrmMain.GetWord(EncodedStrings.Get(32290));
			label25.Text = FrmMain.GetWord(EncodedStrings.Get(32292));
			label26.Text = FrmMain.GetWord(EncodedStrings.Get(48848));
			label27.Text = FrmMain.GetWord(EncodedStrings.Get(868149));
			label28.Text = FrmMain.GetWord(EncodedStrings.Get(32464));
			label29.Text = FrmMain.GetWord(EncodedStrings.Get(71193));
			label30.Text = FrmMain.GetWord(EncodedStrings.Get(48680));
			label31.Text = FrmMain.GetWord(EncodedStrings.Get(48674));
			// label32 and label33 reuse the translated text of label30 and label31 plus a fixed
			// suffix, so those two labels must be set first.
			label32.Text = label30.Text + EncodedStrings.Get(31179);
			label33.Text = label31.Text + EncodedStrings.Get(31179);
			label34.Text = FrmMain.GetWord(EncodedStrings.Get(48842));
			label35.Text = FrmMain.GetWord(EncodedStrings.Get(48844));
			label36.Text = FrmMain.GetWord(EncodedStrings.Get(48838));
			label37.Text = FrmMain.GetWord(EncodedStrings.Get(71187));

			groupBox2.Text = FrmMain.GetWord(EncodedStrings.Get(32454));
			groupBox3.Text = FrmMain.GetWord(EncodedStrings.Get(97146));
			groupBox4.Text = FrmMain.GetWord(EncodedStrings.Get(32498));
			checkBox1.Text = FrmMain.GetWord(EncodedStrings.Get(32310));
			checkBox2.Text = FrmMain.GetWord(EncodedStrings.Get(32296));
			label38.Text = FrmMain.GetWord(EncodedStrings.Get(71189));
			chkApproved.Text = FrmMain.GetWord(EncodedStrings.Get(48888));
			label39.Text = FrmMain.GetWord(EncodedStrings.Get(97148));
			label40.Text = FrmMain.GetWord(EncodedStrings.Get(48862));
			label41.Text = FrmMain.GetWord(EncodedStrings.Get(48862));
			label42.Text = FrmMain.GetWord(EncodedStrings.Get(71271));

			toolTip.SetToolTip(checkBox1, FrmMain.GetWord(EncodedStrings.Get(48884)));
			toolTip.SetToolTip(checkBox2, FrmMain.GetWord(EncodedStrings.Get(48878)));
			toolTip.SetToolTip(chkApproved, FrmMain.GetWord(EncodedStrings.Get(48882)));
			toolTip.SetToolTip(groupBox3, FrmMain.GetWord(EncodedStrings.Get(32494)));
			toolTip.SetToolTip(cboReport, FrmMain.GetWord(EncodedStrings.Get(48864)));
			toolTip.SetToolTip(cboShip2, label22.Text);
			toolTip.SetToolTip(btnDetails, FrmMain.GetWord(EncodedStrings.Get(71169)));

			colItem1.Caption = FrmMain.GetWord(EncodedStrings.Get(32410));
			colItem2.Caption = FrmMain.GetWord(EncodedStrings.Get(32412));
			colItem3.Caption = FrmMain.GetWord(EncodedStrings.Get(48816));
			colItem4.Caption = FrmMain.GetWord(EncodedStrings.Get(847136));
			colItem5.Caption = FrmMain.GetWord(EncodedStrings.Get(48812));
			colCost.Caption = FrmMain.GetWord(EncodedStrings.Get(48806));
			colItem7.Caption = FrmMain.GetWord(EncodedStrings.Get(847322));
			colItem8.Caption = FrmMain.GetWord(EncodedStrings.Get(847324));
			colCost2.Caption = FrmMain.GetWord(EncodedStrings.Get(47448));
			colItem10.Caption = FrmMain.GetWord(EncodedStrings.Get(47442));
			colItem11.Caption = FrmMain.GetWord(EncodedStrings.Get(31060));
			colItem12.Caption = FrmMain.GetWord(EncodedStrings.Get(31054));
			colItem13.Caption = FrmMain.GetWord(EncodedStrings.Get(47444));
			colItem14.Caption = FrmMain.GetWord(EncodedStrings.Get(31098));
			colItem15.Caption = FrmMain.GetWord(EncodedStrings.Get(48816));
			colItem16.Caption = FrmMain.GetWord(EncodedStrings.Get(31175));
			colMisc1.Caption = FrmMain.GetWord(EncodedStrings.Get(553038));
			colMisc2.Caption = FrmMain.GetWord(EncodedStrings.Get(31006));
			colMisc3.Caption = FrmMain.GetWord(EncodedStrings.Get(31076));
			colMisc4.Caption = FrmMain.GetWord(EncodedStrings.Get(35121));
			// Misc columns take their captions from labels set above, so they stay the same as
			// those labels.
			colMisc5.Caption = label1.Text;
			colMisc6.Caption = label4.Text;
			colMisc7.Caption = FrmMain.GetWord(EncodedStrings.Get(868143));
			colFind1.Caption = FrmMain.GetWord(EncodedStrings.Get(32410));
			colFind2.Caption = FrmMain.GetWord(EncodedStrings.Get(31181));
			colFind3.Caption = FrmMain.GetWord(EncodedStrings.Get(71377));
			lookUpPanel1.CodeColumn.Caption = FrmMain.GetWord(EncodedStrings.Get(30986));
			lookUpPanel1.NameColumn.Caption = FrmMain.GetWord(EncodedStrings.Get(30988));

			// Columns are addressed by position. lookUpEdit1 needs at least two repository
			// columns, and lookUpEdit2 needs at least three.
			lookUpEdit1.Repository.Columns[0].Caption = FrmMain.GetWord(EncodedStrings.Get(47464));
			lookUpEdit1.Repository.Columns[1].Caption = FrmMain.GetWord(EncodedStrings.Get(32426));
			lookUpEdit1.Repository.AppearanceDropDown.Font = FrmMain.pfFont;
			lookUpEdit2.Repository.Columns[0].Caption = colItem1.Caption;
			lookUpEdit2.Repository.Columns[1].Caption = colItem2.Caption;
			lookUpEdit2.Repository.Columns[2].Caption = colItem3.Caption;
			lookUpEdit2.Repository.AppearanceDropDown.Font = FrmMain.pfFont;
			repGroup1.Columns[0].Caption = FrmMain.GetWord(EncodedStrings.Get(30986));
			repGroup1.Columns[1].Caption = FrmMain.GetWord(EncodedStrings.Get(30988));
			// repGroup2, repCurrency and repTerms copy the code and name headers from repGroup1,
			// so they only need translating once.
			repGroup2.Columns[0].Caption = repGroup1.Columns[0].Caption;
			repGroup2.Columns[1].Caption = repGroup1.Columns[1].Caption;
			repCurrency.Columns[0].Caption = repGroup1.Columns[0].Caption;
			repCurrency.Columns[1].Caption = repGroup1.Columns[1].Caption;
			repTerms.Columns[0].Caption = repGroup1.Columns[0].Caption;
			repTerms.Columns[1].Caption = repGroup1.Columns[1].Caption;

			string tString;
			tString = FrmMain.GetWord(EncodedStrings.Get(30982));
			// When GetWord returns null or an empty string, the tab falls back to the raw entry
			// from EncodedStrings.
			if (string.IsNullOrEmpty(tString))
			{
				tString = EncodedStrings.Get(31032);
			}
			xtraTabPage1.Text = tString;
			tString = FrmMain.GetWord(EncodedStrings.Get(31019));
			if (string.IsNullOrEmpty(tString))
			{
				tString = EncodedStrings.Get(31021);
			}
			xtraTabPage2.Text = tString;

			//Detail columns
			colDetail1.Caption = FrmMain.GetWord(EncodedStrings.Get(32410));
			colDetail2.Caption = FrmMain.GetWord(EncodedStrings.Get(31181));
			colDetail3.Caption = FrmMain.GetWord(EncodedStrings.Get(31076));
			colDetail4.Caption = FrmMain.GetWord(EncodedStrings.Get(31006));
			colDetail5.Caption = FrmMain.GetWord(EncodedStrings.Get(30992));
			colParallel.Caption = FrmMain.GetWord(EncodedStrings.Get(31175));
			colDetail6.Caption = FrmMain.GetWord(EncodedStrings.Get(32383));
			colDetail7.Caption = FrmMain.GetWord(EncodedStrings.Get(31225));
			colDetail8.Caption = FrmMain.GetWord(EncodedStrings.Get(97124));
			colDetail9.Caption = FrmMain.GetWord(EncodedStrings.Get(31098));
			colDetail10.Caption = FrmMain.GetWord(EncodedStrings.Get(32369));
			colDetail11.Caption = FrmMain.GetWord(EncodedStrings.Get(31219));
			colDetail12.Caption = FrmMain.GetWord(EncodedStrings.Get(31221));
			colDetail13.Caption = FrmMain.GetWord(EncodedStrings.Get(31215));
			colDetail14.Caption = FrmMain.GetWord(EncodedStrings.Get(31064));
			// colDetail15 reuses colDetail2's caption plus the same fixed suffix used for label32.
			colDetail15.Caption = colDetail2.Caption + EncodedStrings.Get(31179);
			// The B detail columns mirror the first detail grid where they match. Only B10 to B13
			// get their own words.
			colDetailB1.Caption = colDetail1.Caption;
			colDetailB2.Caption = colDetail6.Caption;
			colDetailB3.Caption = colDetail7.Caption;
			colDetailB4.Caption = colDetail8.Caption;
			colDetailB5.Caption = colDetail9.Caption;
			colDetailB6.Caption = colDetail10.Caption;
			colDetailB7.Caption = colDetail11.Caption;
			colDetailB8.Caption = colDetail12.Caption;
			colDetailB9.Caption = colDetail13.Caption;
			colDetailB10.Caption = FrmMain.GetWord(EncodedStrings.Get(32365));
			colDetailB11.Caption = FrmMain.GetWord(EncodedStrings.Get(32386));
			colDetailB12.Caption = FrmMain.GetWord(EncodedStrings.Get(97054));
			colDetailB13.Caption = FrmMain.GetWord(EncodedStrings.Get(31201));
			colDetailB14.Caption = colDetail14.Caption;
			colExtra1.Caption = FrmMain.GetWord(EncodedStrings.Get(736086));
			colExtra2.Caption = FrmMain.GetWord(EncodedStrings.Get(84733));
			colExtra3.Caption = colExtra1.Caption;
			colExtra4.Caption = colExtra2.Caption;

			dataGridItems.Text = FrmMain.GetWord(EncodedStrings.Get(48676));
			columnStyleA.HeaderText = FrmMain.GetWord(EncodedStrings.Get(47438));
			columnStyleB.HeaderText = FrmMain.GetWord(EncodedStrings.Get(47424));
			columnStyleC.HeaderText = FrmMain.GetWord(EncodedStrings.Get(31098));
			columnStyleD.HeaderText = FrmMain.GetWord(EncodedStrings.Get(31076));

			lookUpPanel2.FirstColumn.Caption = label1.Text;
			lookUpPanel2.SecondColumn.Caption = label4.Text;
			lookUpPanel2.ThirdColumn.Caption = label2.Text;
			lookUpEdit3.Repository.Columns[0].Caption = FrmMain.GetWord(EncodedStrings.Get(47464));
			lookUpEdit3.Repository.Columns[1].Caption = FrmMain.GetWord(EncodedStrings.Get(32426));
			lookUpEdit3.Repository.AppearanceDropDown.Font = FrmMain.pfFont;

			// The list columns copy captions from labels and detail columns set above. Only
			// colList10, colList12, colList13 and colList16 to colList19 look up their own words.
			colList1.Caption = label1.Text;
			colList2.Caption = label2.Text;
			colList3.Caption = colDetail1.Caption;
			colList4.Caption = colDetail2.Caption;
			colList5.Caption = colDetailB11.Caption;
			colList6.Caption = colDetail8.Caption;
			colList7.Caption = colDetail4.Caption;
			colList8.Caption = colDetail5.Caption;
			colList9.Caption = label22.Text;
			colList10.Caption = FrmMain.GetWord(EncodedStrings.Get(912776));
			colList11.Caption = colDetailB12.Caption;
			colList12.Caption = FrmMain.GetWord(EncodedStrings.Get(47372));
			colList13.Caption = FrmMain.GetWord(EncodedStrings.Get(47366));
			colList14.Caption = colDetail9.Caption;
			colList15.Caption = label5.Text;
			colList16.Caption = FrmMain.GetWord(EncodedStrings.Get(96446));
			colList17.Caption = FrmMain.GetWord(EncodedStrings.Get(736066));
			colList18.Caption = FrmMain.GetWord(EncodedStrings.Get(31060));
			colList19.Caption = FrmMain.GetWord(EncodedStrings.Get(31054));

			// When the font-change flag is set, the control sizes are saved after all captions are
			// in place.
			if (FrmMain.pbFontChange)
			{
				formHelper.ControlsSizeSave(this, ControlArray, ControlArrayLocation);
			}
		}

		private void POForm_Activated(System.Object sender, System.EventArgs e)
		{
			UpdateActiveForm(sender, e);
			// A pending resize is applied and cleared only when FrmMain.pbIsMaximized is false.
			// Otherwise the flag stays set and is checked again on the next activation.
			if (pendingResize)
			{
				System.Boolean bIsMaximized = FrmMain.pbIsMaximized;
				if (!bIsMaximized)
				{
					pendingResize = false;
					POForm_SizeChanged(sender, e);
				}
			}
			if (!tabMain.Visible)
			{
				tabMain.Visible = true;
			}

			// DetailReload is not cleared here, so the dynamic detail columns are rebuilt on every
			// activation while it remains true.
			if (DetailReload)
			{
				Load_Grid_Dynamic_Columns();
			}
		}
	}
}
