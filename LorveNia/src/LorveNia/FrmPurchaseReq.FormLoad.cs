/*
 * Builds the purchase request form when it opens and sets up its labels and database commands. The
 * load handler fills the lookup lists and binds them to the editors, prepares every command
 * through InitializeCommands, then reads requesters, the two extra combo lists and the request
 * list over the shared FrmMain.ConnectionStd before closing it. Once loaded, it selects and shows
 * the first request if there is one. LoadLabel sets captions from FrmMain.GetWord, and the
 * Activated handler applies a resize that was put off.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

#pragma warning disable 168, 219, 162
namespace LorveNia
{
	public partial class FrmPurchaseReq : MDIForm
	{
		private void FrmPurchaseReq_Load(object sender, System.EventArgs e)
		{
			// Filling the inventory table comes first, before any grid or lookup is bound.
			generalPurpose.GetInventoryPI(dataSetMain.Inventory);
			// The approve button is hidden only for a user who has pbIsApprove set but is not a
			// supervisor; every other user keeps it visible.
			if (FrmMain.pbIsApprove && !FrmMain.pbIsSupervisor)
			{
				btnApprove.Visible = false;
			}
			FrmMain.SetGridViewFont(gridViewMain);
			itemSearch.ItemView.Appearance.HeaderPanel.Font = (Font)FrmMain.pfFont;
			itemSearch.ItemView.Appearance.Row.Font = (Font)FrmMain.pfFont;
			itemSearch.UnitLookup.DataSource = unitListSearch;
			FrmMain.SetGridViewFont(itemSearch.ItemView);
			FrmMain.SetGridViewFont(gridViewDetail);
			FrmMain.SetGridViewFont(gridViewSearch);
			FrmMain.SetGridViewFont(gridViewHistory);
			FrmMain.SetGridViewFont(gridViewApproval);
			generalPurpose.SetComboBoxRep(bv.axad(735266), formatList);
			formatKey = bv.axad(735266);
			// If nothing was read into the format list, one fallback entry is added so the format
			// combo always has an item to show.
			if (formatList.Count == 0)
			{
				formatList.Add(new MiscTable(bv.axad(4624), bv.axad(735270)));
			}
			// The copy is taken after the fallback entry is added, so it holds that entry too;
			// ArrayList.Clone is shallow, so both lists share the same MiscTable items.
			formatListCopy = (ArrayList)formatList.Clone();
			cboFormat.DataSource = formatList;
			cmdQuery.Connection = FrmMain.ConnectionStd;
			cmdQuery2.Connection = FrmMain.ConnectionStd;
			// Process runs twice on the same object: the start date is read after the first call
			// and the end date after the second, so each read must come right after its own call.
			GetPeriodSE period = new GetPeriodSE();
			period.Process(bv.axad(4624));
			dtpFrom.Value = period.StartDate;
			period.Process(bv.axad(4630));
			dtpTo.Value = period.EndDate;
			dtpDate.Value = FrmMain.pdDate;
			dtpRequired.Value = FrmMain.pdDate;
			FrmSplash.piProgress = 30;
			splash.Refresh();
			// Which project list is loaded depends on pbIsJob; the detail copy below is cloned
			// from whichever one was filled.
			if (FrmMain.pbIsJob)
			{
				generalPurpose.SetComboBoxData(bv.axad(30124), projectList);
			}
			else
			{
				generalPurpose.SetComboBoxData(bv.axad(30115), projectList);
			}
			projectListDetail = (ArrayList)projectList.Clone();
			FrmMain.SetComboBoxData(bv.axad(4617), unitListA);
			FrmMain.SetComboBoxData(bv.axad(4617), unitListB);
			FrmMain.SetComboBoxData(bv.axad(4617), unitList);
			FrmMain.SetComboBoxData(bv.axad(4617), unitListSearch);
			FrmMain.SetComboBoxData(bv.axad(18272), categoryList);
			FrmMain.SetComboBoxData(bv.axad(492795), locationList);
			FrmMain.SetComboBoxData(bv.axad(492795), locationListDetail);
			FrmMain.SetComboBoxData(bv.axad(29778), statusList);
			FrmMain.SetComboBoxData(bv.axad(29777), priorityList);
			// Each clone gives the header lookup, detail grid, search and approval views their own
			// list object, while the items stay shared.
			categoryListDetail = (ArrayList)categoryList.Clone();
			categoryListSearch = (ArrayList)categoryList.Clone();
			categoryListApproval = (ArrayList)categoryList.Clone();
			lookupCategory.DataSource = categoryList;
			lookupLocation.DataSource = locationList;
			lookupProject.DataSource = projectList;
			repCategory.DataSource = categoryListDetail;
			repLocation.DataSource = locationListDetail;
			repProject.DataSource = projectListDetail;
			repUnit.DataSource = unitList;
			repStatus.DataSource = statusList;
			repPriority.DataSource = priorityList;
			repApprovalLocation.DataSource = locationListDetail;
			repApprovalProject.DataSource = projectListDetail;
			repApprovalCategory.DataSource = categoryListDetail;
			repApprovalUnit.DataSource = unitList;
			// Must run before cmdQuery is reused and before cmdSelectList runs below, since it
			// gives cmdSelectList its connection and command text.
			InitializeCommands();
			helpProvider.SetHelpKeyword(this, bv.axad(735450));
			cmdQuery.CommandText = bv.axad(501966);
			FrmSplash.piProgress = 40;
			splash.Refresh();
			// The connection is opened only when closed; it stays open for all the reads below and
			// is closed once the request list is loaded.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			reader = cmdQuery.ExecuteReader();
			while (reader.Read())
			{
				// A row that fails to convert is skipped by the empty catch, so one bad row does
				// not stop the requester list from loading.
				try
				{
					requesterList.Add(new MiscTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			reader.Close();
			// The requester clone is taken only after the reader loop ends, so it holds every row
			// that was added.
			requesterListDetail = (ArrayList)requesterList.Clone();
			repRequester.DataSource = requesterListDetail;
			repApprovalRequester.DataSource = requesterListDetail;
			lookupRequester.DataSource = requesterList;
			FrmSplash.piProgress = 70;
			splash.Refresh();
			cmdQuery.CommandText = bv.axad(735432);
			reader = cmdQuery.ExecuteReader();
			while (reader.Read())
			{
				// Only the first column of each row is added, as the raw value, with no trim.
				cboExtra1.Items.Add(reader[0]);
			}
			reader.Close();
			cmdQuery.CommandText = bv.axad(735370);
			reader = cmdQuery.ExecuteReader();
			while (reader.Read())
			{
				cboExtra2.Items.Add(reader[0]);
			}
			reader.Close();
			FrmSplash.piProgress = 80;
			splash.Refresh();
			try
			{
				// If this load throws, the error is swallowed and the request table keeps whatever
				// it held, so the form still opens.
				dataSetMain.PurchaseReq.Load(cmdSelectList.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			splash.Refresh();
			Cursor.Current = Cursors.Default;
			// loaded is set only once every list and the request table are filled.
			loaded = true;
			// Navigation is turned off first and turned back on only when the list view has rows;
			// with rows, the first request number is selected and its request is loaded.
			SetNavigationEnabled(false);
			gridList.DataSource = listSource;
			if (listView.Count > 0)
			{
				SetNavigationEnabled(true);
				cboRequestNo.SelectedIndex = 0;
				LoadRequest(cboRequestNo.Text);
			}
			panelDetail.BringToFront();
			UpdateButtons();
			FrmSplash.piProgress = 100;
			splash.Refresh();
			// These colors are saved now, before any handler changes them, so they can be put back
			// later.
			formBackColor = BackColor;
			approveBackColor = btnApprove.BackColor;
			toolbarState = RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
			RefreshToolbar(toolbarState);
			// The splash is disposed after its last refresh; nothing after this point touches it.
			splash.Dispose();
			cboRequestNo.Select();
			// The SizeChanged handler is attached this late, so size changes made during loading
			// do not reach it; for a maximized form it is then called once by hand.
			SizeChanged += new System.EventHandler(FrmPurchaseReq_SizeChanged);
			generalPurpose.GetFormState(this);
			generalPurpose.SetCustomGridSize(Text + bv.axad(71282), gridMain);
			SetModified(false);
			if (FrmMain.pbIsMaximized)
			{
				FrmPurchaseReq_SizeChanged(this, new System.EventArgs());
			}
			// isLoading is cleared last, after SetModified(false), so work done during load is not
			// taken as a user edit.
			isLoading = false;
		}

		public void LoadLabel()
		{
			// Labels must be set before the columns below, since several captions copy label text
			// instead of calling GetWord again.
			lblReference.Text = FrmMain.GetWord(bv.axad(502671));
			lblCategory.Text = FrmMain.GetWord(bv.axad(31098));
			lblRequester.Text = FrmMain.GetWord(bv.axad(84731));
			lblExtra1.Text = FrmMain.GetWord(bv.axad(736092));
			lblTitle.Text = FrmMain.GetWord(bv.axad(31040));
			lblRemark1.Text = FrmMain.GetWord(bv.axad(736086));
			lblRemark2.Text = FrmMain.GetWord(bv.axad(736072));
			lblLocation.Text = FrmMain.GetWord(bv.axad(32316));
			lblProject.Text = FrmMain.GetWord(bv.axad(32365));
			lblNote.Text = FrmMain.GetWord(bv.axad(84733));
			lblFrom.Text = FrmMain.GetWord(bv.axad(4762));
			lblTo.Text = FrmMain.GetWord(bv.axad(4764));
			lblCriteria.Text = FrmMain.GetWord(bv.axad(48842));
			lblValue.Text = FrmMain.GetWord(bv.axad(48844));
			lblRequestNo.Text = FrmMain.GetWord(bv.axad(32290));
			lblDetails.Text = FrmMain.GetWord(bv.axad(32464));
			((Control)(xtraTabPage1)).Text = lblDetails.Text;
			((Control)(tabDetailsList)).Text = lblDetails.Text + bv.axad(31179);
			btnApprove.Text = FrmMain.GetWord(bv.axad(48888));
			toolTip.SetToolTip(btnApprove, FrmMain.GetWord(bv.axad(48882)));
			toolTip.SetToolTip(cboFormat, FrmMain.GetWord(bv.axad(48864)));
			toolTip.SetToolTip(lblCategory, FrmMain.GetWord(bv.axad(502711)));
			colCode.Caption = FrmMain.GetWord(bv.axad(32410));
			colDescription.Caption = FrmMain.GetWord(bv.axad(32412));
			colQuantity.Caption = FrmMain.GetWord(bv.axad(31076));
			colRemarks.Caption = FrmMain.GetWord(bv.axad(31175));
			colUnit.Caption = FrmMain.GetWord(bv.axad(84713));
			colReference.Caption = lblReference.Text;
			colListRemark1.Caption = lblRemark1.Text;
			colListRemark2.Caption = lblRemark2.Text;
			colListReference.Caption = lblReference.Text;
			colListCategory.Caption = lblCategory.Text;
			colListRequester.Caption = lblRequester.Text;
			colListLocation.Caption = lblLocation.Text;
			colListProject.Caption = lblProject.Text;
			colListFlag1.Caption = FrmMain.GetWord(bv.axad(47372));
			colListFlag2.Caption = FrmMain.GetWord(bv.axad(47366));
			colListNote.Caption = lblNote.Text;
			// The search captions copy the main grid column captions, so they must come after
			// those captions are set.
			colSearchCode.Caption = colCode.Caption;
			colSearchDescription.Caption = colDescription.Caption;
			colSearchQuantity.Caption = colQuantity.Caption;
			colSearchUnit.Caption = colUnit.Caption;
			colSearchReference.Caption = colReference.Caption;
			colSearchRemarks.Caption = FrmMain.GetWord(bv.axad(31175));
			colSequence.Caption = FrmMain.GetWord(bv.axad(506329));
			colExtra1.Caption = lblExtra1.Text;
			colHistoryCode.Caption = FrmMain.GetWord(bv.axad(32410));
			colHistoryName.Caption = FrmMain.GetWord(bv.axad(31181));
			colHistoryValue.Caption = FrmMain.GetWord(bv.axad(71377));
			itemSearch.CodeColumn.Caption = FrmMain.GetWord(bv.axad(30986));
			itemSearch.NameColumn.Caption = FrmMain.GetWord(bv.axad(30988));
			colStatus.Caption = FrmMain.GetWord(bv.axad(31060));
			colPriority.Caption = FrmMain.GetWord(bv.axad(31054));
			colApprovalCode.Caption = FrmMain.GetWord(bv.axad(32410));
			colApprovalName.Caption = FrmMain.GetWord(bv.axad(31181));
			colApprovalQuantity.Caption = FrmMain.GetWord(bv.axad(48816));
			colApprovalRemarks.Caption = FrmMain.GetWord(bv.axad(31175));
			colApprovalRemark1.Caption = FrmMain.GetWord(bv.axad(736086));
			colApprovalRemark2.Caption = FrmMain.GetWord(bv.axad(736072));
			colApprovalReference.Caption = FrmMain.GetWord(bv.axad(502671));
			colApprovalLocation.Caption = FrmMain.GetWord(bv.axad(32316));
			colApprovalProject.Caption = FrmMain.GetWord(bv.axad(32365));
			colApprovalCategory.Caption = FrmMain.GetWord(bv.axad(31098));
			colApprovalRequester.Caption = FrmMain.GetWord(bv.axad(84731));
			colApprovalUnit.Caption = FrmMain.GetWord(bv.axad(84713));
			colApprovalNote.Caption = FrmMain.GetWord(bv.axad(84733));
			colApprovalExtra.Caption = FrmMain.GetWord(bv.axad(736066));
			colApprovalExtra1.Caption = lblExtra1.Text;
			// lblExtra2 is changed only when a non-empty word comes back; otherwise it keeps the
			// text it already had.
			string extraLabel = FrmMain.GetWord(bv.axad(736068));
			if (!string.IsNullOrEmpty(extraLabel))
			{
				lblExtra2.Text = extraLabel;
			}
			// Control sizes are saved after every caption is in place, so the saved sizes reflect
			// the translated text.
			generalPurpose.ControlsSizeSave(this, savedWidth, savedHeight);
		}

		private void FrmPurchaseReq_Activated(object sender, System.EventArgs e)
		{
			OnFormActivated(sender, e);
			// A resize put off while the form was inactive is done now, but only if the form is
			// not maximized; in that case the flag stays set for a later activation. The flag is
			// cleared before the handler runs.
			if (resizePending)
			{
				if (!FrmMain.pbIsMaximized)
				{
					resizePending = false;
					FrmPurchaseReq_SizeChanged(sender, e);
				}
			}
			// The button panel is made visible again if it was hidden when the form was activated.
			if (!panelButtons.Visible)
			{
				panelButtons.Visible = true;
			}
		}

		/// <summary>
		/// Each command is given the shared connection and its parameters. OdbcCommand binds
		/// parameters by position, not by name, so each Add order must match the placeholder order
		/// in the command text. Every call adds new parameters, so this is meant to run once; Load
		/// calls it once.
		/// </summary>
		private void InitializeCommands()
		{
			cmdInsert.Connection = FrmMain.ConnectionStd;
			cmdUpdate.Connection = FrmMain.ConnectionStd;
			cmdDelete.Connection = FrmMain.ConnectionStd;
			cmdSelectByNo.Connection = FrmMain.ConnectionStd;
			cmdSelectList.Connection = FrmMain.ConnectionStd;
			cmdCheck.Connection = FrmMain.ConnectionStd;
			cmdSelectByCode.Connection = FrmMain.ConnectionStd;
			cmdInsertDetail.Connection = FrmMain.ConnectionStd;
			cmdUpdateDetail.Connection = FrmMain.ConnectionStd;
			cmdSelectPeriod1.Connection = FrmMain.ConnectionStd;
			cmdSelectPeriod2.Connection = FrmMain.ConnectionStd;
			cmdSelectPeriod3.Connection = FrmMain.ConnectionStd;
			cmdSelectRecent.Connection = FrmMain.ConnectionStd;
			cmdUpdateFlag.Connection = FrmMain.ConnectionStd;
			cmdSelectById.Connection = FrmMain.ConnectionStd;
			// cmdSelectById takes one Int parameter, the same name used as the last parameter of
			// the update and delete commands.
			cmdSelectById.CommandText = bv.axad(736126);
			cmdSelectById.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// The recent-requests query text depends on piDatabase being 1; both texts share the
			// one date parameter added below.
			if (FrmMain.piDatabase == 1)
			{
				cmdSelectRecent.CommandText = bv.axad(736060);
			}
			else
			{
				cmdSelectRecent.CommandText = bv.axad(736227);
			}
			// The date limit is set once, here, to 365 days before pdDate as it is when this runs.
			cmdSelectRecent.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			cmdCheck.CommandText = bv.axad(735816);
			cmdCheck.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			cmdCheck.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			cmdSelectByNo.CommandText = bv.axad(735757);
			cmdSelectByNo.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			// Users without pbDepartmentNo set, and all supervisors, get list and period queries
			// with no department value; all other users get pszDepartmentNo joined into each of
			// the four texts. pszFalse is joined into both kinds.
			if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
			{
				cmdSelectList.CommandText = bv.axad(730393) + FrmMain.pszFalse + bv.axad(513965);
				cmdSelectPeriod1.CommandText = bv.axad(730206) + FrmMain.pszFalse + bv.axad(731125);
				cmdSelectPeriod2.CommandText = bv.axad(730705) + FrmMain.pszFalse + bv.axad(730770);
				cmdSelectPeriod3.CommandText = bv.axad(730805) + FrmMain.pszFalse + bv.axad(729858);
			}
			else
			{
				cmdSelectList.CommandText = bv.axad(730005) + FrmMain.pszDepartmentNo + bv.axad(513944) + FrmMain.pszFalse + bv.axad(513965);
				cmdSelectPeriod1.CommandText = bv.axad(729797) + FrmMain.pszDepartmentNo + bv.axad(732186) + FrmMain.pszFalse + bv.axad(731125);
				cmdSelectPeriod2.CommandText = bv.axad(732167) + FrmMain.pszDepartmentNo + bv.axad(732998) + FrmMain.pszFalse + bv.axad(730770);
				cmdSelectPeriod3.CommandText = bv.axad(733047) + FrmMain.pszDepartmentNo + bv.axad(732186) + FrmMain.pszFalse + bv.axad(729858);
			}
			// Each period query takes the same two DateTime parameters, added in the same order.
			cmdSelectPeriod1.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			cmdSelectPeriod1.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
			cmdSelectPeriod2.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			cmdSelectPeriod2.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
			cmdSelectPeriod3.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			cmdSelectPeriod3.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
			cmdSelectByCode.CommandText = bv.axad(731586);
			cmdSelectByCode.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			// The insert takes 15 parameters; the string sizes set the length each value is sent
			// with.
			cmdInsert.CommandText = bv.axad(731190);
			cmdInsert.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			cmdInsert.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			cmdInsert.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			cmdInsert.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			cmdInsert.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0);
			cmdInsert.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			cmdInsert.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			cmdInsert.Parameters.Add(bv.axad(16602), OdbcType.Double);
			cmdInsert.Parameters.Add(bv.axad(16636), OdbcType.Double);
			cmdInsert.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			cmdInsert.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			cmdInsert.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			cmdInsert.Parameters.Add(bv.axad(17936), OdbcType.NVarChar);
			cmdInsert.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			cmdInsert.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// The update repeats the 15 insert parameters in the same order and adds one Int
			// parameter last.
			cmdUpdate.CommandText = bv.axad(731962);
			cmdUpdate.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			cmdUpdate.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			cmdUpdate.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			cmdUpdate.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			cmdUpdate.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0);
			cmdUpdate.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			cmdUpdate.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			cmdUpdate.Parameters.Add(bv.axad(16602), OdbcType.Double);
			cmdUpdate.Parameters.Add(bv.axad(16636), OdbcType.Double);
			cmdUpdate.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			cmdUpdate.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			cmdUpdate.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			cmdUpdate.Parameters.Add(bv.axad(17936), OdbcType.NVarChar);
			cmdUpdate.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			cmdUpdate.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			cmdUpdate.Parameters.Add(bv.axad(36886), OdbcType.Int);
			cmdDelete.CommandText = bv.axad(731689);
			cmdDelete.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// The detail insert takes 16 parameters.
			cmdInsertDetail.CommandText = bv.axad(731845);
			cmdInsertDetail.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			cmdInsertDetail.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			cmdInsertDetail.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			cmdInsertDetail.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 200);
			cmdInsertDetail.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0);
			cmdInsertDetail.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 1);
			cmdInsertDetail.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			cmdInsertDetail.Parameters.Add(bv.axad(113806), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(63693), OdbcType.NVarChar, 50);
			cmdInsertDetail.Parameters.Add(bv.axad(56926), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(56918), OdbcType.NVarChar, 15);
			cmdInsertDetail.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// The detail update takes the first 13 detail insert parameters in the same order,
			// leaves out the two after them, then adds the last DateTime and a final Int
			// parameter, 15 in all.
			cmdUpdateDetail.CommandText = bv.axad(742864);
			cmdUpdateDetail.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			cmdUpdateDetail.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			cmdUpdateDetail.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			cmdUpdateDetail.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
			cmdUpdateDetail.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			cmdUpdateDetail.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			cmdUpdateDetail.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 200);
			cmdUpdateDetail.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0);
			cmdUpdateDetail.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			cmdUpdateDetail.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 1);
			cmdUpdateDetail.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			cmdUpdateDetail.Parameters.Add(bv.axad(113806), OdbcType.NVarChar, 15);
			cmdUpdateDetail.Parameters.Add(bv.axad(63693), OdbcType.NVarChar, 50);
			cmdUpdateDetail.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			cmdUpdateDetail.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// The flag update takes one Bit value, then the Int parameter.
			cmdUpdateFlag.CommandText = bv.axad(742433);
			cmdUpdateFlag.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			cmdUpdateFlag.Parameters.Add(bv.axad(36886), OdbcType.Int);
		}
	}
}
