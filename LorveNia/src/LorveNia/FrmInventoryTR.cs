/*
 * Prepares the form when it loads. It fills shared lookup lists and gives most bound editors their
 * own shallow copy, applies the main form's font to the grids, reads the report list and the
 * default period, and loads tax, last-price, item-name and transaction data through commandLoad on
 * FrmMain.ConnectionStd before the first record is shown. The load handler calls InitCommands
 * before it opens the connection; InitCommands attaches the other ODBC commands to that same
 * connection and sets their SQL text and parameter lists. LoadLabel sets visible captions through
 * FrmMain.GetWord and copies several of them from captions it has already set. The handler sets
 * isReady before the first record loads and clears isLoading as its very last step.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.Collections;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using LorveNia;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
namespace LorveNia

{
	public partial class FrmInventoryTR : MDIForm
	{

		/// <summary>
		/// Order matters throughout this handler. The lists must be filled before their clones are
		/// taken, the clones before they are bound, and the commands set up before the connection
		/// is opened and used. The SizeChanged handler is attached only near the end.
		/// </summary>
		private void FrmInventoryTR_Load(object sender, System.EventArgs e)
		{
			generalPurpose.GetInventoryPI(inventoryData.Inventory);
			// Links the check-mark column and the checkEditAll editor to gvQuickDetailSummary,
			// using the column key returned by StringTable.Get(36219).
			gridCheckMarks = new GridCheckMarksSR(gvQuickDetailSummary, StringTable.Get(36219), repositoryItemCheckEdit1, 
				gridColumnCheck, checkEditAll);
			FrmMain.SetGridViewFont(customGridView1);
			itemLookup.View.Appearance.HeaderPanel.Font = FrmMain.pfFont;
			itemLookup.View.Appearance.Row.Font = FrmMain.pfFont;
			// Binds comboListB2 at this point. comboListB2 is replaced by a new clone further
			// down, and the grid is bound again to that clone there.
			itemLookup.Grid.DataSource = comboListB2;
			FrmMain.SetGridViewFont(itemLookup.View);
			FrmMain.SetGridViewFont(gridView1);
			FrmMain.SetGridViewFont(gridView2);
			FrmMain.SetGridViewFont(gridView3);
			FrmMain.SetGridViewFont(gridView4);
			FrmMain.SetGridViewFont(gvQuickDetailSummary);
			FrmMain.SetGridViewFont(gvQuickDetail);
			repositoryItemPopupEdit1.AppearanceDropDown.Font 
				= FrmMain.pfFont;
			// Fills repList and keeps the same key in repKey. repListCopy is a shallow ArrayList
			// clone: it holds the same elements in a separate list, so later adds or removes on
			// repList do not reach it.
			generalPurpose.SetComboBoxRep(StringTable.Get(997846), repList);
			repKey = StringTable.Get(997846);
			repListCopy = (System.Collections.ArrayList)repList.Clone();
			cmbReport.DataSource = repList;
			// Only commandLoad and commandRead are attached here. InitCommands attaches every
			// other command.
			commandLoad.Connection = FrmMain.ConnectionStd;
			commandRead.Connection = FrmMain.ConnectionStd;
			// The splash progress is raised in steps of 30, 80 and 100, and each step is followed
			// by Refresh so the new value is drawn.
			FrmSplash.piProgress = 30;
			splash.Refresh();
			// The same GetPeriodSE object is used twice. StartDate is read right after the first
			// Process call and EndDate right after the second, so each read must stay directly
			// after its own call.
			GetPeriodSE period = new GetPeriodSE();
			period.Process(StringTable.Get(4624));
			dateEditStart.Value = period.StartDate;
			period.Process(StringTable.Get(4630));
			dateEditEnd.Value = period.EndDate;
			// These four lists are the sources for every clone below, so they must be filled
			// before any Clone call.
			FrmMain.SetComboBoxData(StringTable.Get(18272), comboListA);
			FrmMain.SetComboBoxData(StringTable.Get(4617), comboListB);
			FrmMain.SetComboBoxData(StringTable.Get(35239), comboListC);
			FrmMain.SetComboBoxData(StringTable.Get(34906), comboListD);
			// Each Clone is a shallow copy that shares the elements but is a separate list.
			// Editors bound to different clones therefore hold different list objects.
			// repositoryItemLookUpEdit1 and 2 share comboListB1, 3 and 5 share comboListA3, and 4
			// and 6 share comboListA4. repositoryItemLookUpEdit7 uses the original comboListA.
			comboListB1 = (System.Collections.ArrayList)comboListB.Clone();
			comboListB2 = (System.Collections.ArrayList)comboListB.Clone();
			itemLookup.Grid.DataSource = comboListB2;
			comboListA1 = (System.Collections.ArrayList)comboListA.Clone();
			comboListA2 = (System.Collections.ArrayList)comboListA.Clone();
			comboListA3 = (System.Collections.ArrayList)comboListA.Clone();
			comboListA4 = (System.Collections.ArrayList)comboListA.Clone();
			comboListA5 = (System.Collections.ArrayList)comboListA.Clone();

			lookUpEdit1.DataSource = comboListA1;
			lookUpEdit2.DataSource = comboListA2;
			repositoryItemLookUpEdit1.DataSource = comboListB1;
			repositoryItemLookUpEdit2.DataSource = comboListB1;
			repositoryItemLookUpEdit3.DataSource = comboListA3;
			repositoryItemLookUpEdit4.DataSource = comboListA4;
			repositoryItemLookUpEdit5.DataSource = comboListA3;
			repositoryItemLookUpEdit6.DataSource = comboListA4;
			repositoryItemLookUpEdit7.DataSource = comboListA;
			repositoryItemLookUpEdit8.DataSource = comboListC;
			repositoryItemLookUpEdit9.DataSource = comboListD;
			repositoryItemLookUpEdit10.DataSource = comboListA5;
			// InitCommands only sets connections, text and parameters and executes nothing, so it
			// can run while the connection is still closed.
			InitCommands();
			// The connection is opened only if it is closed. It is closed again further down
			// whatever its state was on entry.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Any exception from this query or from Load is discarded and loading continues, so
			// TaxTable can end up empty or only partly filled. LastPrice below is handled the same
			// way.
			commandLoad.CommandText = StringTable.Get(997834);
			try
			{
				taxData.TaxTable.Load(commandLoad.ExecuteReader());
			}
			catch {}
			commandLoad.CommandText = StringTable.Get(30559);
			try
			{
				inventoryData.LastPrice.Load(commandLoad.ExecuteReader());
			}
			catch {}
			FrmSplash.piProgress = 80;
			splash.Refresh();
			// Each first column value is added as a cmbInvenName item. The reader is closed before
			// commandLoad gets its next text. Unlike the table loads around it, this read is not
			// inside a try block.
			commandLoad.CommandText = StringTable.Get(997786);
			dataReader = commandLoad.ExecuteReader();
			while (dataReader.Read())
			{
				cmbInvenName.Items.Add(dataReader[0]);
			}
			dataReader.Close();
			// The query is built as three pieces with FrmMain.pszFalse spliced between the two
			// string table parts. The retry below rebuilds exactly the same text.
			commandLoad.CommandText = StringTable.Get(997804) + FrmMain.pszFalse + 
				StringTable.Get(997572);
			try
			{
				inventoryData.InventoryTR.Load(commandLoad.ExecuteReader());
			}
			catch
			{
				if (FrmMain.piDatabase == 4)
				{
					commandLoad.CommandText = StringTable.Get(997608);
				}
				else
				{
					commandLoad.CommandText = StringTable.Get(951105);
				}
				try
				{
					commandLoad.ExecuteNonQuery();
				}
				catch {}
				commandLoad.CommandText = StringTable.Get(997804) + FrmMain.pszFalse + 
					StringTable.Get(997572);
				try
				{
					inventoryData.InventoryTR.Load(commandLoad.ExecuteReader());
				}
				catch {}
			}
			// The connection is closed even if it was already open before this handler ran.
			FrmMain.ConnectionStd.Close();
			splash.Refresh();
			Cursor.Current = Cursors.Default;
			// isReady is set before EnableRecordControls and LoadRecord run, so anything they
			// trigger sees the form as ready while isLoading is still true.
			isReady = true;
			// Controls start disabled. They are enabled, and the first comboBoxRecord entry is
			// selected and loaded by its text, only when recordList has at least one entry. With
			// zero entries the controls stay disabled and no record is loaded.
			EnableRecordControls(false);
			if (recordList.Count > 0)
			{
				EnableRecordControls(true);
				comboBoxRecord.SelectedIndex = 0;
				LoadRecord(comboBoxRecord.Text);
			}
			panelMain.BringToFront();
			RefreshDisplay();
			FrmSplash.piProgress = 100;
			splash.Refresh();
			// The background colours are captured after the load, so they hold the colours the
			// form and buttonAction have at this point.
			formBackColor = this.BackColor;
			buttonBackColor = buttonAction.BackColor;
			
			comboBoxRecord.Select();

			// The toolbar is refreshed with the stored state before the splash is disposed. The
			// splash is not touched again in this handler.
			toolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
			RefreshToolbar(toolbarState);
			splash.Dispose();
			// The handler is attached this late so resizes made during loading do not call it. A
			// maximized main form gets one direct call further down instead.
			this.SizeChanged += new 
				System.EventHandler(Form_SizeChanged);

			generalPurpose.GetFormState(this);
			// The grid size is stored under a key made from the form's current Text plus a string
			// table suffix, so a different Text gives a different stored size.
			generalPurpose.SetCustomGridSize(this.Text + StringTable.Get(71282), customGridControl);
			// Called after every control above has been filled.
			SetChanged(false);
			if (FrmMain.pbIsMaximized)
			{
				Form_SizeChanged(this, new System.EventArgs());
			}
			// This is the final step, so isLoading stays true through every call made earlier in
			// this handler.
			isLoading = false;
		}
		/// <summary>
		/// Sets each caption from FrmMain.GetWord. Many later captions are copied from labels or
		/// columns set earlier in this method, so a source must be set before anything that copies
		/// it. For example, gridColumn11 to gridColumn14 copy label1 to label4, and the
		/// repositoryItemLookUpEdit8 to 10 headers copy those of repositoryItemLookUpEdit7.
		/// </summary>
		public void LoadLabel()
		{
			label1.Text = FrmMain.GetWord(StringTable.Get(997544));
			label2.Text = FrmMain.GetWord(StringTable.Get(331941));
			label3.Text = FrmMain.GetWord(StringTable.Get(997538));
			label4.Text = FrmMain.GetWord(StringTable.Get(997540));
			label5.Text = FrmMain.GetWord(StringTable.Get(32458));
			label6.Text = FrmMain.GetWord(StringTable.Get(32460));
			label7.Text = FrmMain.GetWord(StringTable.Get(31040));
			label8.Text = FrmMain.GetWord(StringTable.Get(84733));
			label9.Text = FrmMain.GetWord(StringTable.Get(48842));
			label10.Text = FrmMain.GetWord(StringTable.Get(48844));
			buttonAction.Text = FrmMain.GetWord(StringTable.Get(48888));
			label11.Text = FrmMain.GetWord(StringTable.Get(71189));
			label12.Text = FrmMain.GetWord(StringTable.Get(48676));
			// label13 is changed only when GetWord returns a non-empty word. Otherwise it keeps
			// the text it already had.
			string caption = FrmMain.GetWord(StringTable.Get(736068));
			if (!string.IsNullOrEmpty(caption))
			{
				label13.Text = caption;
			}
			label14.Text = FrmMain.GetWord(StringTable.Get(32290));
			label15.Text = FrmMain.GetWord(StringTable.Get(32464));
			xtraTabPage1.Text = FrmMain.GetWord(StringTable.Get(32464));
			// Copies label14, which must already be set at this point.
			tppageChildLedger.Text = label14.Text;
			toolTip1.SetToolTip(buttonAction, FrmMain.GetWord(StringTable.Get(48882)));
			toolTip1.SetToolTip(cmbReport, FrmMain.GetWord(StringTable.Get(48864)));
			toolTip1.SetToolTip(buttonOption, FrmMain.GetWord(StringTable.Get(100846)));
			gridColumn1.Caption = FrmMain.GetWord(StringTable.Get(32410));
			gridColumn2.Caption = FrmMain.GetWord(StringTable.Get(32412));
			gridColumn3.Caption = FrmMain.GetWord(StringTable.Get(31076));
			gridColumn4.Caption = FrmMain.GetWord(StringTable.Get(31006));
			gridColumn5.Caption = FrmMain.GetWord(StringTable.Get(32446));
			gridColumn6.Caption = FrmMain.GetWord(StringTable.Get(31175));
			gridColumn7.Caption = FrmMain.GetWord(StringTable.Get(32422));
			gridColumn8.Caption = FrmMain.GetWord(StringTable.Get(32410));
			gridColumn9.Caption = FrmMain.GetWord(StringTable.Get(31181));
			gridColumn10.Caption = FrmMain.GetWord(StringTable.Get(71377));
			itemLookup.CodeColumn.Caption = FrmMain.GetWord(StringTable.Get(30986));
			itemLookup.NameColumn.Caption = FrmMain.GetWord(StringTable.Get(30988));
			label16.Text = FrmMain.GetWord(StringTable.Get(48676));
			gridColumn11.Caption = label1.Text;
			gridColumn12.Caption = label2.Text;
			gridColumn13.Caption = label3.Text;
			gridColumn14.Caption = label4.Text;
			gridColumn15.Caption = FrmMain.GetWord(StringTable.Get(723595));
			// gridColumn16 to 21 and 23 to 28 reuse the captions of gridColumn1, 2, 7, 3, 4 and 5,
			// in that order, so both sets of columns show the same headings.
			gridColumn16.Caption = gridColumn1.Caption;
			gridColumn17.Caption = gridColumn2.Caption;
			gridColumn18.Caption = gridColumn7.Caption;
			gridColumn19.Caption = gridColumn3.Caption;
			gridColumn20.Caption = gridColumn4.Caption;
			gridColumn21.Caption = gridColumn5.Caption;
			gridColumn22.Caption = FrmMain.GetWord(StringTable.Get(31175));
			gridColumn23.Caption = gridColumn1.Caption;
			gridColumn24.Caption = gridColumn2.Caption;
			gridColumn25.Caption = gridColumn7.Caption;
			gridColumn26.Caption = gridColumn3.Caption;
			gridColumn27.Caption = gridColumn4.Caption;
			gridColumn28.Caption = gridColumn5.Caption;
			gridColumn29.Caption = gridColumn22.Caption;
			gridColumn30.Caption = gridColumn11.Caption;
			gridColumn31.Caption = gridColumn12.Caption;
			gridColumn32.Caption = label3.Text;
			gridColumn33.Caption = label4.Text;
			gridColumn34.Caption = FrmMain.GetWord(StringTable.Get(47482));
			gridColumn35.Caption = FrmMain.GetWord(StringTable.Get(31098));
			gridColumn36.Caption = FrmMain.GetWord(StringTable.Get(47448));
			col_QDQty.Caption = FrmMain.GetWord(StringTable.Get(47484));
			gridColumn38.Caption = FrmMain.GetWord(StringTable.Get(31221));
			label17.Text = FrmMain.GetWord(StringTable.Get(47478));
			label16.Text = FrmMain.GetWord(StringTable.Get(48676));
			gridColumn39.Caption = FrmMain.GetWord(StringTable.Get(47438));
			gridColumn40.Caption = FrmMain.GetWord(StringTable.Get(47424));
			gridColumn41.Caption = FrmMain.GetWord(StringTable.Get(31098));
			gridColumn42.Caption = FrmMain.GetWord(StringTable.Get(31076));
			// Only columns 0 and 1 of these lookups get captions. The same two captions are then
			// copied to editors 8, 9 and 10.
			repositoryItemLookUpEdit7.Columns[0].Caption = FrmMain.GetWord(StringTable.Get(30986));
			repositoryItemLookUpEdit7.Columns[1].Caption = FrmMain.GetWord(StringTable.Get(30988));
			repositoryItemLookUpEdit7.AppearanceDropDown.Font = FrmMain.pfFont;
			repositoryItemLookUpEdit8.Columns[0].Caption = repositoryItemLookUpEdit7.Columns[0].Caption;
			repositoryItemLookUpEdit8.Columns[1].Caption = repositoryItemLookUpEdit7.Columns[1].Caption;
			repositoryItemLookUpEdit9.Columns[0].Caption = repositoryItemLookUpEdit7.Columns[0].Caption;
			repositoryItemLookUpEdit9.Columns[1].Caption = repositoryItemLookUpEdit7.Columns[1].Caption;
			repositoryItemLookUpEdit10.Columns[0].Caption = repositoryItemLookUpEdit7.Columns[0].Caption;
			repositoryItemLookUpEdit10.Columns[1].Caption = repositoryItemLookUpEdit7.Columns[1].Caption;
			repositoryItemLookUpEdit8.AppearanceDropDown.Font 
				= FrmMain.pfFont;
			repositoryItemLookUpEdit9.AppearanceDropDown.Font 
				= FrmMain.pfFont;
			repositoryItemLookUpEdit10.AppearanceDropDown.Font 
				= FrmMain.pfFont;
			// Control sizes are saved only when FrmMain.pbFontChange is set, and only after every
			// caption above is in place, so the saved sizes reflect the new text.
			if (FrmMain.pbFontChange)
			{
				generalPurpose.ControlsSizeSave(this, controlSizes, controlFontSizes);
			}
		}

		/// <summary>
		/// Passes on the same sender and arguments, so the menu item and the button run one shared
		/// handler.
		/// </summary>
		private void ActionMenu_Click(object sender, System.EventArgs e)
		{
			Action_Click(sender, e);
		}
		/// <summary>
		/// Parameters.Add appends to a command's list, so this method must run only once per form;
		/// a second call would leave each command with duplicate parameters. ODBC text commands
		/// bind parameters by position, not by name, so values must be supplied in the order added
		/// here.
		/// </summary>
		private void InitCommands()
		{
			cmdInsertInventory_Child.Connection = FrmMain.ConnectionStd;
			cmdUpdateInventory_Child.Connection = FrmMain.ConnectionStd;
			cmdDeleteInventory_Child.Connection = FrmMain.ConnectionStd;
			odbcCommand1.Connection = FrmMain.ConnectionStd;
			cmdSelectInventory_ID.Connection = FrmMain.ConnectionStd;
			odbcCommand3.Connection = FrmMain.ConnectionStd;
			cmdInvenMaster.Connection = FrmMain.ConnectionStd;
			cmdInvenMasterProposed.Connection = FrmMain.ConnectionStd;
			// odbcCommand6, 10, 11 and 14 get only their connection here. No text or parameters
			// are set for them in this method.
			odbcCommand6.Connection = FrmMain.ConnectionStd;
			odbcCommand7.Connection = FrmMain.ConnectionStd;
			cmdInsertInventory_Header.Connection = FrmMain.ConnectionStd;
			cmdUpdateInventory.Connection = FrmMain.ConnectionStd;
			cmdDeletePost.Connection = FrmMain.ConnectionStd;
			cmdSICheck.Connection = FrmMain.ConnectionStd;
			odbcCommand10.Connection = FrmMain.ConnectionStd;
			cmdUpdateInventory_Serial.Connection = FrmMain.ConnectionStd;
			odbcCommand11.Connection = FrmMain.ConnectionStd;
			cmdSIInsertQD.Connection = FrmMain.ConnectionStd;
			odbcCommand14.Connection = FrmMain.ConnectionStd;
			cmdSICheckQD.Connection = FrmMain.ConnectionStd;
			odbcCommand16.Connection = FrmMain.ConnectionStd;
			odbcCommand17.Connection = FrmMain.ConnectionStd;
			insertCommand3.Connection = FrmMain.ConnectionStd;
			updateCommand3.Connection = FrmMain.ConnectionStd;
			deleteCommand3.Connection = FrmMain.ConnectionStd;
			odbcCommand18.Connection = FrmMain.ConnectionStd;
			odbcCommand19.Connection = FrmMain.ConnectionStd;
			odbcCommand20.Connection = FrmMain.ConnectionStd;
			odbcCommand21.Connection = FrmMain.ConnectionStd;
			cmdDeleteInventory.Connection = FrmMain.ConnectionStd;
			cmdSelectInventory.Connection = FrmMain.ConnectionStd;
			cmdDelete_PostCS.Connection = FrmMain.ConnectionStd;
			odbcCommand25.Connection = FrmMain.ConnectionStd;
			// The text depends on FrmMain.piDatabase: value 1 picks one string and any other value
			// picks the other.
			if (FrmMain.piDatabase == 1)
			{
				odbcCommand25.CommandText = StringTable.Get(998238);
			}
			else
			{
				odbcCommand25.CommandText = StringTable.Get(998156);
			}
			// The value is fixed here, once, as FrmMain.pdDate minus 365 days. Later changes to
			// pdDate do not move it. Because the span is 365 days and not one calendar year, a
			// span that crosses a February 29 ends one day later than the same date a year
			// earlier.
			odbcCommand25.Parameters.Add(StringTable.Get(111354), 
				OdbcType.DateTime, 0).Value 
				= FrmMain.pdDate.AddDays(-365d);
			cmdSelectInventory_ID.CommandText = StringTable.Get(998388);
			cmdSelectInventory_ID.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			cmdSelectInventory_ID.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			cmdSelectInventory.CommandText = StringTable.Get(998318);
			cmdSelectInventory.Parameters.Add(StringTable.Get(42916), OdbcType.NVarChar, 15);
			cmdDeleteInventory.CommandText = StringTable.Get(998015);
			cmdDeleteInventory.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			odbcCommand1.CommandText = StringTable.Get(997904);
			odbcCommand1.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			odbcCommand3.CommandText = StringTable.Get(992619);
			odbcCommand3.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			// Like the InventoryTR query in the load handler, these texts splice FrmMain.pszFalse
			// between string table parts. odbcCommand7 splices it in twice.
			cmdInvenMaster.CommandText = StringTable.Get(992652) + FrmMain.pszFalse + StringTable.Get(992262);
			cmdInvenMaster.Parameters.Add(StringTable.Get(110642), OdbcType.DateTime, 0);
			cmdInvenMaster.Parameters.Add(StringTable.Get(110637), OdbcType.DateTime, 0);
			cmdInvenMasterProposed.CommandText = StringTable.Get(992468) + FrmMain.pszFalse + StringTable.Get(992864);
			cmdInvenMasterProposed.Parameters.Add(StringTable.Get(110642), OdbcType.DateTime, 0);
			cmdInvenMasterProposed.Parameters.Add(StringTable.Get(110637), OdbcType.DateTime, 0);
			odbcCommand7.CommandText = StringTable.Get(992970) + 
				FrmMain.pszFalse + 
				StringTable.Get(54561) + FrmMain.pszFalse + StringTable.Get(54722);
			odbcCommand7.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			cmdSIInsertQD.CommandText = StringTable.Get(991527);
			cmdSIInsertQD.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			// Fifteen parameters in a fixed order. The order must match the placeholders in the
			// command text, and cmdUpdateInventory_Child repeats the same order.
			cmdInsertInventory_Child.CommandText = StringTable.Get(991309);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(111354), OdbcType.DateTime, 0);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
			cmdInsertInventory_Child.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			// cmdUpdateInventory_Child has the same fifteen parameters as cmdInsertInventory_Child, in the same order,
			// followed by one Int key for the row to update.
			cmdUpdateInventory_Child.CommandText = StringTable.Get(992095);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(111354), OdbcType.DateTime, 0);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			// The update and delete commands in this method follow one pattern: an update takes
			// its insert's values and then one trailing Int for parameter 36886, and each delete
			// (cmdDeleteInventory, cmdDeleteInventory_Child, deleteCommand3) takes only that Int.
			cmdUpdateInventory_Child.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			cmdDeleteInventory_Child.CommandText = StringTable.Get(991819);
			cmdDeleteInventory_Child.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			cmdInsertInventory_Header.CommandText = StringTable.Get(991847);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(111312), OdbcType.NVarChar, 15);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(111311), OdbcType.NVarChar, 15);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(111354), OdbcType.DateTime, 0);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(111357), OdbcType.Double);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(111349), OdbcType.Bit);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(33656), OdbcType.NVarChar, 250);
			cmdInsertInventory_Header.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			// Unlike cmdInsertInventory_Header, this update has no 110829 parameter. Its key Int comes last.
			cmdUpdateInventory.CommandText = StringTable.Get(991929);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(111312), OdbcType.NVarChar, 15);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(111311), OdbcType.NVarChar, 15);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(111354), OdbcType.DateTime, 0);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(111357), OdbcType.Double);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(111349), OdbcType.Bit);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(33656), OdbcType.NVarChar, 250);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			cmdUpdateInventory.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			cmdDeletePost.CommandText = StringTable.Get(994773);
			cmdDeletePost.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			cmdSICheck.CommandText = StringTable.Get(994307);
			cmdSICheck.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
			cmdSICheck.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			// Four values and then the same trailing Int key used by the other update commands.
			cmdUpdateInventory_Serial.CommandText = StringTable.Get(994545);
			cmdUpdateInventory_Serial.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			cmdUpdateInventory_Serial.Parameters.Add(StringTable.Get(110829), OdbcType.NVarChar, 15);
			cmdUpdateInventory_Serial.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			cmdUpdateInventory_Serial.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			cmdUpdateInventory_Serial.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			cmdDelete_PostCS.CommandText = StringTable.Get(50432);
			cmdDelete_PostCS.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
			cmdSICheckQD.CommandText = StringTable.Get(50570);
			cmdSICheckQD.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			cmdSICheckQD.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			// odbcCommand16 and odbcCommand17 share their first two parameters, 4542 and 18279.
			// Both then take Doubles, and odbcCommand17 ends with the Int key.
			odbcCommand16.CommandText = StringTable.Get(50275);
			odbcCommand16.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			odbcCommand16.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			odbcCommand16.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
			odbcCommand16.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
			odbcCommand17.CommandText = StringTable.Get(995151);
			odbcCommand17.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			odbcCommand17.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			odbcCommand17.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
			odbcCommand17.Parameters.Add(StringTable.Get(51038), OdbcType.Double);
			odbcCommand17.Parameters.Add(StringTable.Get(51031), OdbcType.Double);
			odbcCommand17.Parameters.Add(StringTable.Get(51020), OdbcType.Double);
			odbcCommand17.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			odbcCommand18.CommandText = StringTable.Get(65331) + FrmMain.pszFalse + StringTable.Get(65452);
			odbcCommand18.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
			// Nine parameters. updateCommand3 repeats them in the same order and adds the Int key
			// last.
			insertCommand3.CommandText = StringTable.Get(65117);
			insertCommand3.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			insertCommand3.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			insertCommand3.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
			insertCommand3.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
			insertCommand3.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			insertCommand3.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
			insertCommand3.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
			insertCommand3.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
			insertCommand3.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			updateCommand3.CommandText = StringTable.Get(65272);
			updateCommand3.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			updateCommand3.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			updateCommand3.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
			updateCommand3.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
			updateCommand3.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			updateCommand3.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
			updateCommand3.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
			updateCommand3.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
			updateCommand3.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			updateCommand3.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			deleteCommand3.CommandText = StringTable.Get(63755);
			deleteCommand3.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
			// odbcCommand21 and odbcCommand19 share the same first four parameters. odbcCommand19
			// adds one Double after them.
			odbcCommand21.CommandText = StringTable.Get(63782);
			odbcCommand21.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			odbcCommand21.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
			odbcCommand21.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
			odbcCommand21.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			odbcCommand19.CommandText = StringTable.Get(511196);
			odbcCommand19.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			odbcCommand19.Parameters.Add(StringTable.Get(36322), OdbcType.NVarChar, 15);
			odbcCommand19.Parameters.Add(StringTable.Get(36280), OdbcType.NVarChar, 15);
			odbcCommand19.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			odbcCommand19.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
			// A single Double value, followed by the Int key as the last parameter.
			odbcCommand20.CommandText = StringTable.Get(511166);
			odbcCommand20.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
			odbcCommand20.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
		}
	}
}
