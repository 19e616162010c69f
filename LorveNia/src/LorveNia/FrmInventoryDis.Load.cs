/*
 * Loads the inventory form's lookup and inventory data through the shared connection
 * FrmMain.ConnectionStd, prepares the form's positional ODBC commands, sets localized captions and
 * routes toolbar actions to record operations. The Load handler runs the steps in order: it
 * reports splash progress, fills the misc table and the lookup lists, builds every command's
 * parameters once, loads the stock, master and kit tables, and then restores the form's saved
 * state and layout. The connection is closed after each load phase unless FrmMain.piDatabase is
 * FoxPro, in which case it is left open. ToolBarButtonClick reads the shared FrmMain.pToolBar
 * value and acts on the binding position of inventoryView or on the selected tab.
 */
namespace LorveNia
{
	using System;
	using System.Windows.Forms;
	using System.Resources;
	using System.Data;
	using System.Data.Odbc;
	using System.Data.OleDb;
	using System.Diagnostics;
	using System.Timers;
	using DevExpress.Utils;
	using DevExpress.Data;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrintingLinks;
	using DevExpress.XtraEditors;
	using DevExpress.XtraReports.UI;
	#region Ex
	public partial class FrmInventoryDis : MDIForm
	{
		#region Private Methods

		/// <summary>
		/// Runs once when the form loads. The splash progress values 45, 65, 85 and 100 mark the
		/// phases. Command parameters are built between the misc load and the stock load, so every
		/// command is ready before the user can act.
		/// </summary>
		private void FrmInventoryDis_Load(object sender, System.EventArgs e)
		{
			// Applies the main form's grid font to all three grid views before any data is bound.
			foreach (GridView xx in new GridView[] {gridView1 ,gridView2 ,gridView3} ) FrmMain.SetGridViewFont(xx);

			FrmSplash.piProgress = 45;
			frmSplash.Refresh();

			// Every select in this method reuses this one command object and only changes its
			// CommandText, so the queries run one after another on the shared connection.
			odbcCommandSelect.Connection = FrmMain.ConnectionStd;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// MISC TABLE
			odbcCommandSelect.CommandText = LorveNiaEnum.SQLMisc;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// Any exception from the query or the reader is swallowed, so a failed read leaves
			// MiscTable with whatever it held and the load goes on. The same pattern applies to
			// the three table loads below.
			try { dataSetMisc.MiscTable.Load(odbcCommandSelect.ExecuteReader()); }
			catch { }

			// For FoxPro the connection stays open after this phase; for every other database type
			// it is closed here and reopened before the next query.
			if (FrmMain.piDatabase!= LorveNiaEnum.DatabaseType.FoxPro)
				FrmMain.ConnectionStd.Close();
			// Each list is filled for one misc category. The tax structure and tax code categories
			// are each loaded into three separate lists, one per list variable, rather than one
			// list being shared.
			SetLookUpEditItem(LorveNiaEnum.MiscText.FXTransaction, fxTransactionList);
			SetLookUpEditItem(LorveNiaEnum.MiscText.FXStatus, fxStatusList);
			SetLookUpEditItem(LorveNiaEnum.MiscText.TaxStructure, taxStructureList1);
			SetLookUpEditItem(LorveNiaEnum.MiscText.TaxStructure, taxStructureList2);
			SetLookUpEditItem(LorveNiaEnum.MiscText.TaxStructure, taxStructureList3);
			SetLookUpEditItem(LorveNiaEnum.MiscText.TaxCode, taxCodeList1);
			SetLookUpEditItem(LorveNiaEnum.MiscText.TaxCode, taxCodeList2);
			SetLookUpEditItem(LorveNiaEnum.MiscText.TaxCode, taxCodeList3);

			// Binds the filled lists to the grid repository editors, so the editors show the
			// loaded values when a grid cell is edited.
			repositoryItemFXTransaction.DataSource = fxTransactionList;
			repositoryItemTaxStructure1.DataSource = taxStructureList1;
			repositoryItemTaxCode1.DataSource = taxCodeList3;
			repositoryItemFXStatus.DataSource = fxStatusList;
			repositoryItemTaxStructure3.DataSource = taxStructureList3;
			repositoryItemTaxStructure2.DataSource = taxStructureList2;
			repositoryItemTaxCode3.DataSource = taxCodeList3;

			// Both builders append parameters to fixed command objects, so this pair must run
			// exactly once per form instance. A second call would double every Parameters
			// collection and break the positional '?' binding.
			FrmInventoryDis_CreateSQLCommand();
			FrmInventoryDis_CreateEditFieldWithSQLParameter();

			FrmSplash.piProgress = 65;
			frmSplash.Refresh();

			// TABLE
			odbcCommandSelect.CommandText = LorveNiaEnum.SQLStock;
			// Needed again because the connection may have been closed after the misc phase.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// ItemSet, Inventory and InventoryKitDis are loaded in this order on the same open
			// connection. Each one is wrapped in its own try, so a failure in one does not stop
			// the others.
			try { dataSetInventory.ItemSet.Load(odbcCommandSelect.ExecuteReader()); }
			catch { }

			odbcCommandSelect.CommandText = LorveNiaEnum.SQLMaster;
			try { dataSetInventory.Inventory.Load(odbcCommandSelect.ExecuteReader()); }
			catch { }

			odbcCommandSelect.CommandText = LorveNiaEnum.SQLMasterKit;
			try { dataSetInventory.InventoryKitDis.Load(odbcCommandSelect.ExecuteReader()); }
			catch { }

			if (FrmMain.piDatabase!= LorveNiaEnum.DatabaseType.FoxPro)
				FrmMain.ConnectionStd.Close();

			// Copies each row of miscTableView into miscTableList as a name and look-up value
			// pair. ToString turns a DBNull field into an empty string, so rows with null values
			// still produce entries.
			for (int xi = 0; xi < miscTableView.Count; xi++)
				miscTableList.Add(new MiscTable(miscTableView[xi][LorveNiaEnum.MiscTableTable_name].ToString(), miscTableView[xi][LorveNiaEnum.MiscTableLook_up_value].ToString()));

			repositoryItemMiscTable.DataSource = miscTableList;

			FrmSplash.piProgress = 85;
			frmSplash.Refresh();

			// Orders the inventory rows by the item name column. Toolbar navigation later moves
			// through this sorted order.
			inventoryView.Sort = LorveNiaEnum.ADOInventoryMasterAndItemTable_name;
			// Selects the first price level only when at least one exists. With an empty view, the
			// lookup is left with no selection.
			if (priceLevelView.Count > 0)
				lookUpEditPriceLevel.ItemIndex = 0;

			System.Windows.Forms.Cursor.Current = Cursors.Default;
			// The colour saved here is what ToolBarButtonClick restores on every handled toolbar
			// click.
			formBackColor = this.BackColor;

			// The period start comes from GetPeriodSE for the Business module, while the end date
			// is always the current time when the form loads.
			GetPeriodSE _GetPeriodSE = new GetPeriodSE();
			_GetPeriodSE.Process(LorveNiaEnum.ApplicationModule.Business.ToString());
			dateTimePickerStart.Value = _GetPeriodSE.StartDate;
			dateTimePickerEnd.Value = System.DateTime.Now;

			// The single-date picker takes the application-wide date from FrmMain rather than the
			// current clock.
			dateTimePickerDate.Value = FrmMain.pdDate;

			// The toolbar starts with every action disabled. SetEditMode and later user actions
			// decide what becomes available.
			toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAll;
			SetToolbar(toolbarState);
			FrmSplash.piProgress = 100;
			frmSplash.Refresh();
			// The splash is disposed at this point, so every progress update has to come before
			// this line.
			frmSplash.Dispose();

			// Event Handler
			this.SizeChanged += new EventHandler(FrmInventoryDis_SizeChanged);

			// Restores the saved window state before edit mode and splitter positions are applied.
			formHelper.GetFormState(this);

			SetEditMode(false);
			// Splitter positions are keyed by the form's caption. The item set splitter uses the
			// caption plus the Item_Set module name as its key, so it keeps a setting separate
			// from the main pair.
			formHelper.SetSplitterLocation(this.Text, splitContainerControl1, splitContainerControl2);
			formHelper.SetSplitterLocation(this.Text + LorveNiaEnum.ProgramModule.Item_Set.ToString(), splitContainerControl3, splitContainerControl3);
		}

		/// <summary>
		/// Sets every caption from the word lookup in FrmMain.GetWord, keyed by enum names. Several
		/// captions copy text from controls set earlier in this method, so those source lines must
		/// stay above the lines that copy them.
		/// </summary>
		public void LoadLabel()
		{
			tabPageGeneral.Text = FrmMain.GetWord(LorveNiaEnum.Navigation.General.ToString());
			tabPageRecurring.Text = FrmMain.GetWord(LorveNiaEnum.Navigation.Recurring.ToString());
			tabPageOther.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.Other.ToString());

			labelQuickname.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.Quickname.ToString());
			labelFullName.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.FullName.ToString());
			labelItemGroup.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.ItemGroup.ToString());
			labelItemCategory.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.ItemCategory.ToString());
			labelItemSubCategory.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.ItemSubCategory.ToString());
			labelItemSubSubCategory.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.ItemSubSubCategory.ToString());
			labelQuantityOnHand.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.QuanitityOnHand.ToString());
			labelSellingPrice.Text = FrmMain.GetWord(LorveNiaEnum.SystemAccReceivable.SellingPrice.ToString());
			labelPrice1.Text = FrmMain.GetWord(LorveNiaEnum.SystemAccReceivable.Price1.ToString());

			labelCustomization.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.Customization.ToString());
			labelServiceCharge.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.ServiceCharge.ToString());
			// Copies the first quickname label rather than looking the word up again, so this line
			// must follow the one that sets labelQuickname.
			labelQuickname2.Text = labelQuickname.Text;
			labelPriceLevel.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.PriceLevel.ToString());
			labelQuantityOnHand2.Text = FrmMain.GetWord(LorveNiaEnum.LabelFullName.QuanitityOnHand.ToString());

			gridColumnName.Caption = FrmMain.GetWord(LorveNiaEnum.TableColumnName._Name.ToString());
			gridColumnQuantityOnHand.Caption = FrmMain.GetWord(LorveNiaEnum.LabelFullName.QuanitityOnHand.ToString());

			#region Next Level
			gridColumnNextLevel.Caption = FrmMain.GetWord(LorveNiaEnum.LabelFullName.NextLevel.ToString());
			gridColumnNextLevelPrice.Caption = FrmMain.GetWord(LorveNiaEnum.LabelFullName.NextLevelPrice.ToString());
			// Reuses the full name label text set above, so both places always show the same
			// wording.
			gridColumnFullName.Caption = this.labelFullName.Text;
			gridColumnNextLevelName.Caption = FrmMain.GetWord(LorveNiaEnum.TableColumnName._Name.ToString());
			gridColumnNextLevelQuantity.Caption = FrmMain.GetWord(LorveNiaEnum.LabelFullName.NextLevelQuantity.ToString());
			gridColumnNextLevelAmount.Caption = FrmMain.GetWord(LorveNiaEnum.LabelFullName.NextLevelAmount.ToString());
			gridColumnItemSetName.Caption = FrmMain.GetWord(LorveNiaEnum.TableColumnName._Name.ToString());
			gridColumnItemSetDate.Caption = FrmMain.GetWord(LorveNiaEnum.SystemAccReceivable.Date.ToString());
			// The item set grid columns reuse the label texts set at the top of the method, which
			// keeps the grid captions matched to the detail labels.
			gridColumnItemSetSubCategory.Caption = labelItemSubCategory.Text;
			gridColumnItemSetSubSubCategory.Caption = labelItemSubSubCategory.Text;
			gridColumnItemSetQuantityOnHand.Caption = labelQuantityOnHand.Text;
			gridColumnItemSetStatus.Caption = FrmMain.GetWord(LorveNiaEnum.SystemAccPayable.Status.ToString());
			gridColumnItemSetFullName.Caption = labelFullName.Text;
			gridColumnItemSetAmount.Caption = FrmMain.GetWord(LorveNiaEnum.SystemAccReceivable.Amount.ToString());
			gridColumnPriceLevelQuickname.Caption = labelQuickname2.Text;
			gridColumnPriceLevel.Caption = labelPriceLevel.Text;
			gridColumnPriceLevelQuantityOnHand.Caption = labelQuantityOnHand2.Text;

			// Assumes each lookup editor already has its columns defined: indices 0 and 1 here,
			// and 0 to 3 for the price level editor. A missing column would throw at this point.
			lookUpEditItem1.Properties.Columns[0].Caption = FrmMain.GetWord(LorveNiaEnum.TableColumnName._Name.ToString());
			lookUpEditItem1.Properties.Columns[1].Caption = FrmMain.GetWord(LorveNiaEnum.LabelFullName.NextLevelQuantity.ToString());
			// The second item lookup copies the first one's captions, so it depends on the two
			// lines above.
			lookUpEditItem2.Properties.Columns[0].Caption = lookUpEditItem1.Properties.Columns[0].Caption;
			lookUpEditItem2.Properties.Columns[1].Caption = lookUpEditItem1.Properties.Columns[1].Caption;

			lookUpEditPriceLevel.Properties.Columns[0].Caption = lookUpEditItem1.Properties.Columns[0].Caption;
			lookUpEditPriceLevel.Properties.Columns[1].Caption = lookUpEditItem1.Properties.Columns[1].Caption;
			lookUpEditPriceLevel.Properties.Columns[2].Caption = labelPriceLevel.Text;
			lookUpEditPriceLevel.Properties.Columns[3].Caption = labelQuantityOnHand2.Text;
			#endregion
			toolTip.SetToolTip(buttonGenerateQuickname, FrmMain.GetWord(LorveNiaEnum.ToolTipText.GenerateQuickname.ToString()));
			toolTip.SetToolTip(labelQuickname, FrmMain.GetWord(LorveNiaEnum.ToolTipText.ClickToEditQuickname.ToString()));

			// When the font setting has changed, saves the control sizes against the stored form
			// width and height after the captions, which may change text lengths, have been set.
			if (FrmMain.pbFontChange)
				formHelper.ControlsSizeSave(this, formWidth, formHeight);
		}

		/// <summary>
		/// Forwards the selection change unchanged to ArrangeControls, so the layout follows the
		/// chosen object.
		/// </summary>
		private void cmbObject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ArrangeControls(sender, e);
		}
		/// <summary>
		/// OdbcCommand parameters are matched to the '?' markers by position, not by name. The
		/// order of each Parameters.Add block must therefore match the placeholders in the matching
		/// LorveNiaEnum SQL text. Inserting or reordering a parameter shifts every value after it.
		/// </summary>
		private void FrmInventoryDis_CreateSQLCommand()
		{
			// Each command is given the shared connection. The local aliases refer to the same
			// command objects as the fields, so parameters added through an alias land on the
			// field's command.
			OdbcCommand _OdbcCommandAdd = odbcCommandAdd;
			_OdbcCommandAdd.Connection = FrmMain.ConnectionStd;

			OdbcCommand _OdbcCommandEdit = odbcCommandEdit;
			_OdbcCommandEdit.Connection = FrmMain.ConnectionStd;

			OdbcCommand _OdbcCommandDelete = odbcCommandDelete;
			_OdbcCommandDelete.Connection = FrmMain.ConnectionStd;

			odbcCommandCheckItemName.Connection = FrmMain.ConnectionStd;
			odbcCommandRetrieveRecId.Connection = FrmMain.ConnectionStd;
			odbcCommandCheckKitItem.Connection = FrmMain.ConnectionStd;
			odbcCommandAux1.Connection = FrmMain.ConnectionStd;
			odbcCommandLotRecId.Connection = FrmMain.ConnectionStd;
			odbcCommandLotTotal.Connection = FrmMain.ConnectionStd;
			odbcCommandAux2.Connection = FrmMain.ConnectionStd;
			odbcCommandArUpdate.Connection = FrmMain.ConnectionStd;
			odbcCommandItem.Connection = FrmMain.ConnectionStd;
			odbcCommandArUpdateAmended.Connection = FrmMain.ConnectionStd;
			odbcCommandAdjustmentUpdate.Connection = FrmMain.ConnectionStd;
			odbcCommandKitPrice.Connection = FrmMain.ConnectionStd;

			odbcCommandCheckExpired.Connection = FrmMain.ConnectionStd;
			odbcCommandAux3.Connection = FrmMain.ConnectionStd;
			odbcCommandArUpdateRecId.Connection = FrmMain.ConnectionStd;
			odbcCommandLotUpdateQty.Connection = FrmMain.ConnectionStd;

			odbcCommandMasterUpdate.Connection = FrmMain.ConnectionStd;
			odbcCommandKitDisUpdate.Connection = FrmMain.ConnectionStd;
			odbcCommandKitDisExpireDate.Connection = FrmMain.ConnectionStd;

			odbcCommandKitDisInsert.Connection = FrmMain.ConnectionStd;
			odbcCommandStockAdd.Connection = FrmMain.ConnectionStd;
			odbcCommandStockInsert.Connection = FrmMain.ConnectionStd;
			odbcCommandStockDelete.Connection = FrmMain.ConnectionStd;

			// Inventory Adjustment
			odbcCommandStockAdd.CommandText = LorveNiaEnum.SQLStockAdd;
			// Seven parameters: document number, item name, description, quantity, employee, unit
			// and date. Text sizes are the maximum lengths ODBC sends for each value.
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_no, OdbcType.NVarChar, 30);
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.TableColumnDescription, OdbcType.NVarChar, 20);
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_qty, OdbcType.Double);
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_employee, OdbcType.NVarChar, 15);
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandStockAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_date, OdbcType.DateTime);

			// Takes the same seven values in the same order as the stock add command, with the
			// record id appended as the eighth.
			odbcCommandStockInsert.CommandText = LorveNiaEnum.SQLStockInsert;
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_no, OdbcType.NVarChar, 30);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.TableColumnDescription, OdbcType.NVarChar, 20);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_qty, OdbcType.Double);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_employee, OdbcType.NVarChar, 15);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_date, OdbcType.DateTime);
			odbcCommandStockInsert.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// Takes only a record id, so a delete targets one row by its key.
			odbcCommandStockDelete.CommandText = LorveNiaEnum.SQLStockDelete;
			odbcCommandStockDelete.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// Item Adjustment
			// -- Service Charge and Customization
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_total, OdbcType.Double);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryArTable_fcdprice, OdbcType.Double);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable__amount_, OdbcType.Double);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_amt_original, OdbcType.Double);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_quantity, OdbcType.Double);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_orgrate, OdbcType.Double);
			// For date-time parameters the size argument is 0, since the type defines its own
			// width.
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable__orgdate, OdbcType.DateTime, 0);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_vcost, OdbcType.Double);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);
			_OdbcCommandAdd.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// -- Item
			odbcCommandCheckItemName.CommandText = LorveNiaEnum.sqlCheckItemNameIsExisting;
			// Takes the item name alone, with the same 20-character limit as the other name
			// parameters.
			odbcCommandCheckItemName.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);

			// Nine parameters. The item name is bound last, after the unit, order, cost, quantity,
			// rate, total and minimum cost values.
			odbcCommandItem.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_order, OdbcType.Double);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable__order, OdbcType.Double);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_vcost, OdbcType.Double);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_quantity, OdbcType.Double);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.TableColumnRate_, OdbcType.Double);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.TableColumnMinCost_, OdbcType.Double);
			odbcCommandItem.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);

			// Same eleven parameters in the same order as the add command above. A change to one
			// list must be mirrored in the other to keep both texts' placeholders aligned.
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_total, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryArTable_fcdprice, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable__amount_, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_amt_original, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_quantity, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_orgrate, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable__orgdate, OdbcType.DateTime, 0);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_vcost, OdbcType.Double);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);
			odbcCommandAdjustmentUpdate.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// -- Kit and Bundle
			odbcCommandCheckKitItem.CommandText = LorveNiaEnum.SQLCheckKitItemIsExist;
			odbcCommandCheckKitItem.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandCheckKitItem.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableUnit, OdbcType.NVarChar, 15);

			odbcCommandKitPrice.CommandText = LorveNiaEnum.SQLKitRetrievePrice;
			odbcCommandKitPrice.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandKitPrice.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableUnit, OdbcType.NVarChar, 15);
			odbcCommandKitPrice.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_quantity, OdbcType.Double);

			// Five parameters: name, unit, minimum cost, minimum price and record id.
			odbcCommandCheckExpired.CommandText = LorveNiaEnum.SQLCheckExpired;
			odbcCommandCheckExpired.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandCheckExpired.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableUnit, OdbcType.NVarChar, 15);
			odbcCommandCheckExpired.Parameters.Add(LorveNiaEnum.TableColumnMinCost_, OdbcType.Double);
			odbcCommandCheckExpired.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableFcdminprice, OdbcType.Double);
			odbcCommandCheckExpired.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// The text is built by concatenation, so the value of FrmMain.pszFalse becomes a
			// literal part of the SQL instead of a bound value. Only the item name is a parameter.
			odbcCommandLotRecId.CommandText = LorveNiaEnum.SQLchecksqlLotsGetRecid + FrmMain.pszFalse + LorveNiaEnum.SQLLotStockOnHand;
			odbcCommandLotRecId.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);

			odbcCommandLotTotal.CommandText = LorveNiaEnum.SQLCheckTotalLotItem;
			odbcCommandLotTotal.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// Three parameters: two doubles, then the record id.
			odbcCommandLotUpdateQty.CommandText = LorveNiaEnum.SQLLotUpdateQty;
			odbcCommandLotUpdateQty.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableLotQty2, OdbcType.Double);
			odbcCommandLotUpdateQty.Parameters.Add(LorveNiaEnum.sqlADOOverheadTableAmount, OdbcType.Double);
			odbcCommandLotUpdateQty.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// Inventory Master
			odbcCommandMasterUpdate.CommandText = LorveNiaEnum.SQLInventoryMasterUpdate;
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.sqlCalleZovMasterTableUnit, OdbcType.NVarChar, 10);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_mastertype, OdbcType.NVarChar, 15);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.sqlCalleZovMasterTableMasterTypeRcd, OdbcType.NVarChar, 15);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.sqlCalleZovMasterTableBarCode, OdbcType.NVarChar, 13);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.TableColumnExpiryDate_, OdbcType.DateTime, 0);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.sqlCalleZovMasterTableDescription, OdbcType.NVarChar, 100);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.Employee, OdbcType.NVarChar, 15);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_cost, OdbcType.Double);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.WarehouseCode, OdbcType.NVarChar, 15);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.Project, OdbcType.NVarChar, 15);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.Department, OdbcType.NVarChar, 2);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.sqlCalleZovMasterTableMastscost, OdbcType.Double);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.sqlCalleZovMasterTableLotItem, OdbcType.Bit);
			odbcCommandMasterUpdate.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);

			// Inventory Ar
			odbcCommandRetrieveRecId.CommandText = LorveNiaEnum.SQLInventoryItemRetrieveRecID;
			odbcCommandRetrieveRecId.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);

			// Six parameters. The amended variant below takes the same six in the same order plus
			// a record id, so the two commands share their leading positions.
			odbcCommandArUpdate.CommandText = LorveNiaEnum.SQLInventoryArUpdate;
			odbcCommandArUpdate.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandArUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryArTable__orate, OdbcType.Double);
			odbcCommandArUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandArUpdate.Parameters.Add(LorveNiaEnum.sqlPelmeDexArTableDGroupEx1, OdbcType.NVarChar, 20);
			odbcCommandArUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_invrecid, OdbcType.NVarChar, 15);
			odbcCommandArUpdate.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);

			odbcCommandArUpdateAmended.CommandText = LorveNiaEnum.SQLInventoryArUpdateAmended;
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.ADOInventoryArTable__orate, OdbcType.Double);
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.sqlPelmeDexArTableDGroupEx1, OdbcType.NVarChar, 20);
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_invrecid, OdbcType.NVarChar, 15);
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);
			odbcCommandArUpdateAmended.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// Takes only the record id.
			odbcCommandArUpdateRecId.CommandText = LorveNiaEnum.SQLInventoryArUpdateRecid;
			odbcCommandArUpdateRecId.Parameters.Add(LorveNiaEnum.TableColumnRecord_ID, OdbcType.Int);

			// Inventory Kit Dis.
			odbcCommandKitDisUpdate.CommandText = LorveNiaEnum.SQLInventoryKitDisUpdate;
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.sqlInventoryKitDisTableUnit, OdbcType.NVarChar, 10);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.sqlInventoryKitDisTableKitItemRcd, OdbcType.NVarChar, 20);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.sqlInventoryKitDisTableNeedDates, OdbcType.DateTime, 0);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.sqlInventoryKitDisTableUseOwn, OdbcType.Bit);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryArTable_dquantity, OdbcType.Double);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_cost, OdbcType.Double);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_invrecid, OdbcType.NVarChar, 15);
			odbcCommandKitDisUpdate.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);

			// Built by concatenation around FrmMain.pszFalse, like the lot command above. Only the
			// two dates are bound as parameters.
			odbcCommandKitDisExpireDate.CommandText = LorveNiaEnum.SQLInventoryKitDisExpireDate + FrmMain.pszFalse + LorveNiaEnum.SQLInventoryKitDisExpireDatePart1;
			odbcCommandKitDisExpireDate.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableExpDate, OdbcType.DateTime, 0);
			odbcCommandKitDisExpireDate.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableNeedDates, OdbcType.DateTime, 0);

			// Twenty-nine parameters, from the unit down to the total date. The order of this
			// block is the order in which values must be filled before the insert is executed.
			odbcCommandKitDisInsert.CommandText = LorveNiaEnum.SQLInventoryKitDisInsert;
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableQuantity, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_order, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.MiscTableLook_up_value, OdbcType.NVarChar, 200);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableKitUnitCost, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.TableColumnCost1_, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableWarehouse, OdbcType.NVarChar, 15);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableUseOwn, OdbcType.Bit);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableUnit, OdbcType.NVarChar, 15);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.TableColumnDatetime, OdbcType.DateTime, 0);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableWasHere, OdbcType.NVarChar, 15);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableRevised, OdbcType.Bit);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_term, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.ADOInventoryArTable_dorate, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableOFvnostk, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableForcecmpl, OdbcType.NVarChar, 1);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableOdistkb, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableOnGoing, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_invDocID, OdbcType.NVarChar, 20);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_employee, OdbcType.NVarChar, 15);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableNoBatchF, OdbcType.Bit);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableRevNo, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.TableColumnRevisionKeyID, OdbcType.NVarChar, 15);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableBackFlush, OdbcType.NVarChar, 1);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableLotCost, OdbcType.Double);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableUnitType, OdbcType.NVarChar, 15);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.Department, OdbcType.NVarChar, 2);
			odbcCommandKitDisInsert.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);
		}

		/// <summary>
		/// Builds the item update command on the shared connection. The same rules apply as for the
		/// commands above: positional binding, and exactly one call per form, since each call
		/// appends 17 more parameters.
		/// </summary>
		private void FrmInventoryDis_CreateEditFieldWithSQLParameter()
		{
			OdbcCommand _OdbcCommand = odbcCommandItemEdit;
			_OdbcCommand.Connection = FrmMain.ConnectionStd;
			_OdbcCommand.CommandText = LorveNiaEnum.SQLItemUpdate;

			// Seventeen parameters, starting with the unit and ending with the total date. The
			// item name is fourth and the department is again limited to 2 characters.
			_OdbcCommand.Parameters.Add(LorveNiaEnum.TableColumnUnit_, OdbcType.NVarChar, 10);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableBarCode, OdbcType.NVarChar, 15);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableExpiryDate, OdbcType.DateTime, 0);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.ADOInventoryMasterAndItemTable_name, OdbcType.NVarChar, 20);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.MiscTableLook_up_value, OdbcType.NVarChar, 50);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.ADOInventoryArTable_quantity, OdbcType.Double);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.ADOInventoryArTable_dorate, OdbcType.Double);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_cost, OdbcType.Double);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_order, OdbcType.Double);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableAutoAssy, OdbcType.Bit);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.Department, OdbcType.NVarChar, 2);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlCalleZovKitDisTableBackFlush, OdbcType.NVarChar, 1);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableValDeliv, OdbcType.Bit);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableUnit, OdbcType.NVarChar, 15);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.sqlPelmeDexItemTableType, OdbcType.NVarChar, 1);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.ADOInventoryAdjustmentTable_employee, OdbcType.NVarChar, 15);
			_OdbcCommand.Parameters.Add(LorveNiaEnum.TableColumnTotal_, OdbcType.DateTime);
		}

		/// <summary>
		/// The handler only acts on every second call. When toolbarToggle is false it just sets the
		/// flag and returns; the next call clears it and runs the switch. For example, calls one
		/// and two lead to a single action, on call two.
		/// </summary>
		private void ToolBarButtonClick(object sender, System.EventArgs e)
		{
			if (!toolbarToggle)
			{
				toolbarToggle = true;
				return;
			}

			toolbarToggle = false;
			// Restores the colour captured at the end of the Load handler before any action runs.
			this.BackColor = formBackColor;

			// The action to run comes from the shared FrmMain.pToolBar value, not from the sender.
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.MoveFirst:
					// Each move first passes any pending edits to CheckPendingChanges, then
					// changes the binding position of inventoryView. The binding manager keeps the
					// position within the list, so Previous on the first row and Next on the last
					// row do not leave it.
					CheckPendingChanges();
					this.BindingContext[inventoryView].Position = 0;
					break;
				case LorveNiaEnum.TableMovementText.MovePrevious:
					CheckPendingChanges();
					this.BindingContext[inventoryView].Position = this.BindingContext[inventoryView].Position - 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveNext:
					CheckPendingChanges();
					this.BindingContext[inventoryView].Position = this.BindingContext[inventoryView].Position + 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveLast:
					CheckPendingChanges();
					// Moves to the last row by using Count minus 1. For example, with 10 rows the
					// position becomes 9.
					this.BindingContext[inventoryView].Position = this.BindingContext[inventoryView].Count - 1;
					break;
				case LorveNiaEnum.TableMovementText.RecordAdd:
					// The pending-changes check runs before isAdding is set and AddRecord is
					// called, so any earlier edit is handled first.
					CheckPendingChanges();
					isAdding = true;
					AddRecord();
					break;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					// Restore clears the adding flag and turns off AllowNew on the view. Unlike
					// the other record actions, it does not check pending changes first.
					isAdding = false;
					RestoreRecord();
					inventoryView.AllowNew = false;
					break;
				case LorveNiaEnum.TableMovementText.RecordDelete:
					// Deletes only when the user answers Yes to the confirmation box. Any other
					// answer leaves the record as it is.
					_dialogResult = formHelper.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
					if (_dialogResult == DialogResult.Yes)
						DeleteRecord();
					break;
				case LorveNiaEnum.TableMovementText.RecordSave:
					// Tab 0 saves the inventory record and ends adding mode. Any other tab saves
					// the item set instead, and adding mode is left unchanged in that case.
					if (tabControlMain.SelectedIndex == 0)
					{
						SaveRecord();
						inventoryView.AllowNew = false;
						isAdding = false;
					}
					else
						SaveItemSet();
					break;
				case LorveNiaEnum.TableMovementText.Print:
					// Print and preview act only on the item set tab, index 1. On any other tab
					// the click does nothing.
					if (tabControlMain.SelectedIndex == 1)
						gridControlItemSet.Print();
					break;
				case LorveNiaEnum.TableMovementText.Preview:
					if (tabControlMain.SelectedIndex == 1)
						gridControlItemSet.ShowPrintPreview();
					break;
			}
		}
		#endregion
	}
	#endregion
}
