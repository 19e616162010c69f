/*
 * Loads the inventory form. It sets grid fonts, fills lookup lists through xem and FrmMain, clones
 * some of them and binds them, then sets default dates from GetPeriodSE. It then reads accounts,
 * warehouses, locations and the InventoryFG table over FrmMain.ConnectionStd and closes that
 * connection afterwards. Splash progress is stepped from 30 to 100 and the splash is disposed
 * before the first FG number, if any, is opened and the toolbar, form state and grid size are
 * restored. LoadLabel sets captions from FrmMain.GetWord, copying several from controls it set
 * earlier, and OnActionEvent passes events on to HandleAction.
 */
namespace LorveNia
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmInventoryFG : MDIForm
	{
		/// <summary>
		/// Order matters throughout: each list is filled before it is cloned, and each clone is
		/// made before its lookup is bound.
		/// </summary>
		private void FrmManualFG_Load(object eventSender, System.EventArgs eventArgs)
		{
			// dsInventory1.Inventory is handed to xem before any grid or lookup setup.
			xem.GetInventorySDI(dsInventory1.Inventory);
			FrmMain.SetGridViewFont(xmh);

			// xek's grid fonts are set directly here and then set again through
			// FrmMain.SetGridViewFont.
			xek.gridView1.Appearance.HeaderPanel.Font = FrmMain.pfFont;
			xek.gridView1.Appearance.Row.Font = FrmMain.pfFont;
			// xgl is bound here while it is still unfilled; FrmMain.SetComboBoxData fills it
			// further down.
			xek.dgcPDG.DataSource = xgl;

			FrmMain.SetGridViewFont(xek.gridView1);
			FrmMain.SetGridViewFont(gvInventoryFGDetail);
			FrmMain.SetGridViewFont(gv);
			FrmMain.SetGridViewFont(xih);
			FrmMain.SetGridViewFont(gvSerial);
			FrmMain.SetGridViewFont(gvw);
			FrmMain.SetGridViewFont(gvSerialQ);

			// Whether colWarehouseID1 is shown follows FrmMain.pbIsParallel on every load.
			if (FrmMain.pbIsParallel)
			{
				colWarehouseID1.Visible = true;
			}
			else
			{
				colWarehouseID1.Visible = false;
			}

			xem.SetComboBoxRep(CurrRD.axad(815004), sReportModule);
			// xft holds the same string that was just passed to SetComboBoxRep.
			xft = CurrRD.axad(815004);
			// Taken after sReportModule is filled, so the copy holds the same entries, and cmbPriceLevel is then bound
			// to the original list.
			xfw = (ArrayList)sReportModule.Clone();
			cmbPriceLevel.DataSource = sReportModule;

			// selected takes the value from xem.GetLastNumber and is later matched against
			// warehouse codes to choose cmbWarehouse's starting entry.
			string selected = "";
			pMyOdbcCommand_InventoryFG.Connection = FrmMain.ConnectionStd;
			pMyOdbcCommand.Connection = FrmMain.ConnectionStd;
			FrmSplash.piProgress = 30;
			frmSplash.Refresh();
			selected = xem.GetLastNumber(CurrRD.axad(71288));
			// The list behind cmbPaymentMethod comes from one of two sources, chosen by
			// FrmMain.pbIsJob.
			if (FrmMain.pbIsJob)
			{
				xem.SetComboBoxData(CurrRD.axad(30124), xgc);
			}
			else
			{
				xem.SetComboBoxData(CurrRD.axad(30115), xgc);
			}

			// Cloned after xgc is filled, so repositoryItemLookUpEdit1 is bound to its own list object with the same
			// entries as the one bound to cmbPaymentMethod.
			xge = (ArrayList)xgc.Clone();
			// These four lists are filled from the same source, but each is a separate object for
			// its own control.
			FrmMain.SetComboBoxData(CurrRD.axad(4617), xgi);
			FrmMain.SetComboBoxData(CurrRD.axad(4617), xgj);
			FrmMain.SetComboBoxData(CurrRD.axad(4617), xgn);
			FrmMain.SetComboBoxData(CurrRD.axad(4617), xgl);
			FrmMain.SetComboBoxData(CurrRD.axad(18272), xfx);
			FrmMain.SetComboBoxData(CurrRD.axad(492795), xgb);
			FrmMain.SetComboBoxData(CurrRD.axad(492795), xgd);
			FrmMain.SetComboBoxData(CurrRD.axad(35239), xgo);
			FrmMain.SetComboBoxData(CurrRD.axad(34906), xgp);

			// Each clone gives a lookup its own list object, because cmbIncomeAccount, riSerialLocation, cmbSerialLocation, lkeExpenseAccount and repositoryItemLookUpEdit5
			// are bound below. cmbSerialLocation and lkeExpenseAccount share xfz.
			xfy = (ArrayList)xfx.Clone();
			xfz = (ArrayList)xfx.Clone();
			xga = (ArrayList)xfx.Clone();

			cmbIncomeAccount.DataSource = xfx;
			cmbSerialLocation.DataSource = xfz;
			cmbDeferralAccountID.DataSource = xgb;
			cmbPaymentMethod.DataSource = xgc;
			lkeExpenseAccount.DataSource = xfz;
			lkeLocation.DataSource = xgd;
			repositoryItemLookUpEdit1.DataSource = xge;
			lkeAccountID.DataSource = xgn;
			riSerialLocation.DataSource = xfy;
			xke.DataSource = xgo;
			repositoryItemLookUpEdit4.DataSource = xgp;
			repositoryItemLookUpEdit5.DataSource = xga;
			SetupLookups();

			// One GetPeriodSE is reused. StartDate is read after the first Process call and
			// EndDate after the second, so each read has to follow its own call.
			GetPeriodSE PeriodSE = new GetPeriodSE();

			PeriodSE.Process(CurrRD.axad(4624));
			dtpListTo.Value = PeriodSE.StartDate;
			PeriodSE.Process(CurrRD.axad(4630));
			txtProjectDone.Value = PeriodSE.EndDate;
			dtpDepositDate.Value = FrmMain.pdDate;
			dtpSerial1.Value = FrmMain.pdDate;
			dtpSerial2.Value = FrmMain.pdDate;

			FrmSplash.piProgress = 40;
			frmSplash.Refresh();

			// The connection is opened only when it is closed, and it is closed again once the
			// InventoryFG rows are read.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			pMyOdbcCommand_InventoryFG.CommandText = CurrRD.axad(501966);
			xed = pMyOdbcCommand_InventoryFG.ExecuteReader();
			// Each row becomes a trimmed code and name pair. A row that throws while converting is
			// skipped, and reading goes on.
			while (xed.Read())
			{
				try
				{
					xgf.Add(new MiscTable(xed[0].ToString().Trim(), xed[1].ToString().Trim()));
				}

				catch
				{
				}
			}

			xed.Close();

			// The query text depends on FrmMain.psLanguage, with FrmMain.pszFalse placed between
			// the two fixed pieces.
			if (FrmMain.psLanguage == CurrRD.axad(4583))
			{
				pMyOdbcCommand_InventoryFG.CommandText = CurrRD.axad(814992) + FrmMain.pszFalse + CurrRD.axad(29698);
			}
			else
			{
				pMyOdbcCommand_InventoryFG.CommandText = CurrRD.axad(814667) + FrmMain.pszFalse + CurrRD.axad(29698);
			}

			xed = pMyOdbcCommand_InventoryFG.ExecuteReader();
			// i counts the rows read, and ar keeps the position of the last row whose code equals
			// selected. It stays 0 when no row matches. Example: if selected is "B" and the rows
			// are A, B, C, then ar is 1.
			int i = 0, ar = 0;

			while (xed.Read())
			{
				try
				{
					xgh.Add(new MiscTable(xed[0].ToString().Trim(), xed[1].ToString().Trim()));
					if (selected == xed[0].ToString().Trim())
					{
						ar = i;
					}
				}

				catch
				{
				}

				i = i + 1;
			}

			xed.Close();

			cmbAccountID.DataSource = xgf;
			cmbWarehouse.DataSource = xgh;
			// SelectedIndex is set after DataSource, so ar indexes into xgh's entries.
			cmbWarehouse.SelectedIndex = ar;
			// Cloned after the reader has filled xgf, so lkeIncomeAccount is bound to a list object separate
			// from the one bound to cmbAccountID.
			xgg = (ArrayList)xgf.Clone();

			lkeIncomeAccount.DataSource = xgg;
			FrmSplash.piProgress = 70;
			frmSplash.Refresh();
			// The default account code comes from FrmMain.GetControl, and its name is then looked
			// up from that code.
			defaultAccount = FrmMain.GetControl(CurrRD.axad(17597));
			defaultAccountName = FrmMain.GetAccountName(defaultAccount);
			FrmSplash.piProgress = 80;
			frmSplash.Refresh();
			pMyOdbcCommand_InventoryFG.CommandText = CurrRD.axad(814642);
			xed = pMyOdbcCommand_InventoryFG.ExecuteReader();
			while (xed.Read())
			{
				// Location items are added as the raw column value, without the trimming used for
				// the lists above.
				lkeLocationX.Items.Add(xed[0]);
			}

			xed.Close();
			// If executing or loading throws, the error is dropped and loading goes on without
			// those rows.
			try
			{
				dsInventory1.InventoryFG.Load(pMyOdbcCommandAcc.ExecuteReader());
			}

			catch
			{
			}


			// The connection is closed here whether or not it was already open on entry.
			FrmMain.ConnectionStd.Close();


			frmSplash.Refresh();
			Cursor.Current = Cursors.Default;
			// EnableIJButtons(false) below runs with bRecordLoaded already true. The buttons are turned back
			// on only when xha holds entries.
			bRecordLoaded = true;
			EnableIJButtons(false);

			gcInventoryFGDetail.DataSource = xei;
			if (xha.Count > 0)
			{
				EnableIJButtons(true);
				// The first entry is selected before OpenGID, so cmbFGNumber.Text holds the value that
				// gets opened.
				cmbFGNumber.SelectedIndex = 0;
				OpenGID(cmbFGNumber.Text);
			}

			apFGList.BringToFront();
			GetTransaction();
			FrmSplash.piProgress = 100;
			frmSplash.Refresh();
			// iLeft keeps the form's BackColor and iTop keeps checkBox1's BackColor.
			iLeft = BackColor;
			iTop = checkBox1.BackColor;
			// The toolbar mode is stored in iRefreshToolbar_Text before RefreshToolbar is passed
			// it.
			iRefreshToolbar_Text = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
			RefreshToolbar(iRefreshToolbar_Text);
			// frmSplash is disposed here, so it must not be refreshed again after this line.
			frmSplash.Dispose();


			cmbFGNumber.Select();
			// The SizeChanged handler is attached only after loading, so resizes during setup
			// don't reach it. When FrmMain.pbIsMaximized is set, it is called once directly below.
			SizeChanged += new System.EventHandler(FormSize_SizeChanged);

			xem.GetFormState(this);
			// The saved grid size is keyed by the form's Text plus a fixed suffix.
			xem.SetCustomGridSize(Text + CurrRD.axad(71282), rleInventoryFGID);


			RefreshControl(false);
			if (FrmMain.pbIsMaximized)
			{
				FormSize_SizeChanged(this, new System.EventArgs());
			}
			// cmbWarehouse is turned off only when FrmMain.pbIsUpdateAC is false.
			if (!FrmMain.pbIsUpdateAC)
			{
				DisableEnablePlant();
			}


		}

		/// <summary>
		/// Only the plant selector cmbWarehouse is changed, and nothing here turns it back on.
		/// </summary>
		private void DisableEnablePlant()
		{
			cmbWarehouse.Enabled = false;
		}

		/// <summary>
		/// Sets captions, texts and tooltips through FrmMain.GetWord. Later lines copy text from
		/// controls set earlier in this method, such as colInventoryFGNumber from label1, so a copy
		/// moved above its source would pick up the old text.
		/// </summary>
		public void LoadLabel()
		{
			label1.Text = FrmMain.GetWord(CurrRD.axad(814788));
			xgw.Text = FrmMain.GetWord(CurrRD.axad(814846));
			txtSalesAccountPercentage.Text = FrmMain.GetWord(CurrRD.axad(31098));
			lblCheckNo.Text = FrmMain.GetWord(CurrRD.axad(84731));
			tpFGIssue.Text = FrmMain.GetWord(CurrRD.axad(84733));
			lblDescription.Text = FrmMain.GetWord(CurrRD.axad(502717));
			txtDepositNumber.Text = FrmMain.GetWord(CurrRD.axad(32316));
			lblCredit.Text = FrmMain.GetWord(CurrRD.axad(32365));
			dview.Text = FrmMain.GetWord(CurrRD.axad(4762));
			lblAccountID.Text = FrmMain.GetWord(CurrRD.axad(4764));
			tpFGList.Text = FrmMain.GetWord(CurrRD.axad(32290));
			lblDebit.Text = FrmMain.GetWord(CurrRD.axad(32464));
			btnSerialRefresh.Text = FrmMain.GetWord(CurrRD.axad(48676));
			checkBox1.Text = FrmMain.GetWord(CurrRD.axad(71189));
			chkCleared.Text = FrmMain.GetWord(CurrRD.axad(48888));
			toolTip1.SetToolTip(checkBox1, FrmMain.GetWord(CurrRD.axad(48884)));
			toolTip1.SetToolTip(chkCleared, FrmMain.GetWord(CurrRD.axad(48882)));
			toolTip1.SetToolTip(cmbPriceLevel, FrmMain.GetWord(CurrRD.axad(48864)));
			toolTip1.SetToolTip(lblCheckNo, FrmMain.GetWord(CurrRD.axad(502711)));
			colInventoryFGID1.Caption = FrmMain.GetWord(CurrRD.axad(32410));
			colNotes1.Caption = FrmMain.GetWord(CurrRD.axad(32412));
			colDescription1.Caption = FrmMain.GetWord(CurrRD.axad(31076));
			colCheckNo1.Caption = FrmMain.GetWord(CurrRD.axad(106129));
			colAccountID1.Caption = FrmMain.GetWord(CurrRD.axad(32446));
			colWarehouseID1.Caption = FrmMain.GetWord(CurrRD.axad(31175));
			colArchived1.Caption = FrmMain.GetWord(CurrRD.axad(84713));
			colHasSerial1.Caption = FrmMain.GetWord(CurrRD.axad(31215));
			colInventoryFGID2.Caption = FrmMain.GetWord(CurrRD.axad(31221));
			colSerialNo.Caption = FrmMain.GetWord(CurrRD.axad(47482));
			colSerialLocation.Caption = FrmMain.GetWord(CurrRD.axad(31098));
			colSerialQuantity.Caption = FrmMain.GetWord(CurrRD.axad(47448));
			colSerialDate.Caption = FrmMain.GetWord(CurrRD.axad(47484));
			colSerialExpiryDate.Caption = FrmMain.GetWord(CurrRD.axad(31221));
			// The serial labels reuse the column captions set just above.
			lblSerial1.Text = colSerialDate.Caption;
			lblSerial2.Text = colSerialExpiryDate.Caption;
			lblSerial3.Text = FrmMain.GetWord(CurrRD.axad(814832));
			xls.Text = FrmMain.GetWord(CurrRD.axad(31098));
			lblSerialStatus.Text = FrmMain.GetWord(CurrRD.axad(814826));
			lblSerialWorkOrder.Text = FrmMain.GetWord(CurrRD.axad(814828));
			xkt.Text = FrmMain.GetWord(CurrRD.axad(814826));
			xkv.Text = FrmMain.GetWord(CurrRD.axad(814828));
			xko.Text = FrmMain.GetWord(CurrRD.axad(31076));
			colSerialQNo.Caption = colSerialNo.Caption;
			colSerialQLocation.Caption = colSerialLocation.Caption;
			colSerialQDocNo.Caption = xko.Text;
			btnRestock.Text = btnSerialRefresh.Text;
			colInventoryFGNumber1.Caption = FrmMain.GetWord(CurrRD.axad(32410));
			colInventoryFGDate1.Caption = FrmMain.GetWord(CurrRD.axad(31181));
			colInventoryFGStatus1.Caption = FrmMain.GetWord(CurrRD.axad(71377));
			xek.ColumnMISCCODE.Caption = FrmMain.GetWord(CurrRD.axad(30986));
			xek.ColumnMISCNAME.Caption = FrmMain.GetWord(CurrRD.axad(30988));
			// The second set of column captions is copied one by one from the labels and
			// first-grid columns assigned above, not fetched again.
			colInventoryFGNumber.Caption = label1.Text;
			colInventoryFGDate.Caption = xgw.Text;
			colInventoryFGDocNo.Caption = FrmMain.GetWord(CurrRD.axad(502697));
			colInventoryFGStatus.Caption = txtSalesAccountPercentage.Text;
			colArchived.Caption = lblCheckNo.Text;
			colWarehouseID.Caption = txtDepositNumber.Text;
			colHasSerial.Caption = lblCredit.Text;
			colNotes.Caption = lblDescription.Text;
			colInventoryFGDetailID.Caption = colInventoryFGID1.Caption;
			colAccountID.Caption = colNotes1.Caption;
			colCheckNo.Caption = colDescription1.Caption;
			colDescription.Caption = colCheckNo1.Caption;
			colDepositID.Caption = colAccountID1.Caption;
			colDebit.Caption = colArchived1.Caption;
			colCredit.Caption = colWarehouseID1.Caption;
			colClearedOff.Caption = colHasSerial1.Caption;
			colInventoryFGID.Caption = colInventoryFGID2.Caption;
			txtDate.Text = FrmMain.GetWord(CurrRD.axad(48676));
			// Indexing Columns[0] and Columns[1] needs each of these lookups to have at least two
			// columns defined.
			riSerialLocation.Columns[0].Caption = FrmMain.GetWord(CurrRD.axad(30986));
			riSerialLocation.Columns[1].Caption = FrmMain.GetWord(CurrRD.axad(30988));

			riSerialLocation.AppearanceDropDown.Font = FrmMain.pfFont;
			xke.Columns[0].Caption = FrmMain.GetWord(CurrRD.axad(30986));
			xke.Columns[1].Caption = FrmMain.GetWord(CurrRD.axad(30988));
			// repositoryItemLookUpEdit4 and repositoryItemLookUpEdit5 take xke's captions, so xke
			// has to be captioned first.
			repositoryItemLookUpEdit4.Columns[0].Caption = xke.Columns[0].Caption;
			repositoryItemLookUpEdit4.Columns[1].Caption = xke.Columns[1].Caption;
			repositoryItemLookUpEdit5.Columns[0].Caption = xke.Columns[0].Caption;
			repositoryItemLookUpEdit5.Columns[1].Caption = xke.Columns[1].Caption;
			xke.AppearanceDropDown.Font = FrmMain.pfFont;
			repositoryItemLookUpEdit4.AppearanceDropDown.Font = FrmMain.pfFont;
			repositoryItemLookUpEdit5.AppearanceDropDown.Font = FrmMain.pfFont;
			xkd.Caption = FrmMain.GetWord(CurrRD.axad(47438));
			colInventoryFGDetailID2.Caption = FrmMain.GetWord(CurrRD.axad(47424));
			colInventoryFGNumber2.Caption = FrmMain.GetWord(CurrRD.axad(31098));
			colInventoryFGDate2.Caption = FrmMain.GetWord(CurrRD.axad(31076));

			// Control sizes are saved through xem only when FrmMain.pbFontChange is set.
			if (FrmMain.pbFontChange)
			{
				xem.ControlsSizeSave(this, iWidth, iHeight);
			}
		}

		/// <summary>
		/// Passes sender and arguments unchanged to HandleAction.
		/// </summary>
		private void OnActionEvent(object sender, System.EventArgs e)
		{
			HandleAction(sender, e);
		}
	}
}
