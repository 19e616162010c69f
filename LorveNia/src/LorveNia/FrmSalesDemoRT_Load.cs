/*
 * Fills a form's visible text and lookup data when it loads, then keeps it sized when it is
 * activated. LoadLabel sets label, column and tooltip text through FrmMain.GetWord and applies
 * FrmMain.pfFont to dropdowns. FrmSalesDemoRT_Load fetches tables through jxb and
 * FrmMain.SetComboBoxData, and clones several ArrayLists so that each lookup editor gets its own
 * list. It then reads two queries through juo into MiscTable lists, loads kaa.Requisition and
 * closes FrmMain.ConnectionStd, raising FrmSplash.piProgress as each stage ends.
 * FrmSalesDemoRT_Activated reruns the tab handler and performs the pending resize.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data.Odbc;

using SpreadsheetGear;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraNavBar;

namespace LorveNia
{
	public partial class FrmSalesDemoRT : MDIForm
	{
		public void LoadLabel()
		{
			// Each text is a FrmMain.GetWord lookup. Several grid captions further down copy these
			// label texts, so these assignments have to run first.
			this.kag.Text = FrmMain.GetWord(bv.axad(502671));
			this.jzu.Text = FrmMain.GetWord(bv.axad(31098));
			this.kae.Text = FrmMain.GetWord(bv.axad(84731));
			this.kba.Text = FrmMain.GetWord(bv.axad(32647));
			this.jzs.Text = FrmMain.GetWord(bv.axad(502657));
			this.jzt.Text = FrmMain.GetWord(bv.axad(502715));
			this.kai.Text = FrmMain.GetWord(bv.axad(502717));
			this.kaq.Text = FrmMain.GetWord(bv.axad(32316));
			this.kar.Text = FrmMain.GetWord(bv.axad(32365));
			this.kat.Text = FrmMain.GetWord(bv.axad(84733));
			this.kbm.Text = FrmMain.GetWord(bv.axad(4762));
			this.kbk.Text = FrmMain.GetWord(bv.axad(4764));
			this.jzp.Text = FrmMain.GetWord(bv.axad(32290));
			this.kaj.Text = FrmMain.GetWord(bv.axad(32464));
			this.kek.Text = FrmMain.GetWord(bv.axad(48676));
			this.checkBox1.Text = FrmMain.GetWord(bv.axad(71189));
			this.kah.Text = FrmMain.GetWord(bv.axad(48888));
			this.jwt.SetToolTip(this.checkBox1, FrmMain.GetWord(bv.axad(48884)));
			this.jwt.SetToolTip(this.kah, FrmMain.GetWord(bv.axad(48882)));
			this.jwt.SetToolTip(this.kas, FrmMain.GetWord(bv.axad(48864)));
			this.jwt.SetToolTip(this.jzu, FrmMain.GetWord(bv.axad(502711)));
			// These captions copy the label text set above instead of doing a second lookup, so a
			// label and its matching column always show the same word.
			this.kby.Caption = this.jzs.Text;
			this.kbz.Caption = this.jzt.Text;
			this.kca.Caption = this.kag.Text;
			this.kcb.Caption = FrmMain.GetWord(bv.axad(502697));
			this.kcc.Caption = this.jzu.Text;
			this.kce.Caption = this.kae.Text;
			this.kcg.Caption = this.kaq.Text;
			this.kci.Caption = this.kar.Text;
			this.kck.Caption = this.kai.Text;
			this.kcl.Caption = FrmMain.GetWord(bv.axad(47372));
			this.kcm.Caption = FrmMain.GetWord(bv.axad(47366));
			this.kbq.Caption = FrmMain.GetWord(bv.axad(32410));
			this.kbr.Caption = FrmMain.GetWord(bv.axad(32412));
			this.kbs.Caption = FrmMain.GetWord(bv.axad(31076));
			this.kbt.Caption = FrmMain.GetWord(bv.axad(31006));
			this.kbu.Caption = FrmMain.GetWord(bv.axad(84713));
			this.kbw.Caption = FrmMain.GetWord(bv.axad(31175));
			this.kcn.Caption = this.kba.Text;
			this.kdv.Caption = FrmMain.GetWord(bv.axad(31215));
			this.kdw.Caption = FrmMain.GetWord(bv.axad(31221));
			this.kaz.Text = FrmMain.GetWord(bv.axad(48676));
			this.kdi.Caption = FrmMain.GetWord(bv.axad(47438));
			this.kdk.Caption = FrmMain.GetWord(bv.axad(47424));
			this.kdm.Caption = FrmMain.GetWord(bv.axad(31098));
			this.kdo.Caption = FrmMain.GetWord(bv.axad(31076));
			this.keb.Caption = FrmMain.GetWord(bv.axad(47482));
			this.ked.Caption = FrmMain.GetWord(bv.axad(31098));
			this.kef.Caption = FrmMain.GetWord(bv.axad(47448));
			this.kei.Caption = FrmMain.GetWord(bv.axad(47484));
			this.kej.Caption = FrmMain.GetWord(bv.axad(31221));
			this.kdx.Text = FrmMain.GetWord(bv.axad(502691));
			// kee's two column captions are set first and then copied to kdj, kdl and kdn. Moving
			// the copies above these lines would copy whatever captions those editors had before.
			this.kee.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
			this.kee.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)this.kee).AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
			this.kdj.Columns[0].Caption = this.kee.Columns[0].Caption;
			this.kdj.Columns[1].Caption = this.kee.Columns[1].Caption;
			this.kdl.Columns[0].Caption = this.kee.Columns[0].Caption;
			this.kdl.Columns[1].Caption = this.kee.Columns[1].Caption;
			this.kdn.Columns[0].Caption = this.kee.Columns[0].Caption;
			this.kdn.Columns[1].Caption = this.kee.Columns[1].Caption;
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)this.kdj).AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)this.kdl).AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)this.kdn).AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
			this.ken.Caption = FrmMain.GetWord(bv.axad(32410));
			this.keo.Caption = FrmMain.GetWord(bv.axad(31181));
			this.kep.Caption = FrmMain.GetWord(bv.axad(71377));
			this.jwz.colId.Caption = FrmMain.GetWord(bv.axad(30986));
			this.jwz.colName.Caption = FrmMain.GetWord(bv.axad(30988));
			this.kcp.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
			this.kcp.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)this.kcp.Properties).AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
			this.kdf.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
			this.kdf.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
			this.kcs.Caption = FrmMain.GetWord(bv.axad(32410));
			this.kct.Caption = FrmMain.GetWord(bv.axad(31181));
			this.kcv.Caption = FrmMain.GetWord(bv.axad(31076));
			this.kcz.Caption = FrmMain.GetWord(bv.axad(31006));
			this.kdb.Caption = FrmMain.GetWord(bv.axad(30992));
			this.kcx.Caption = FrmMain.GetWord(bv.axad(31175));
			this.kdc.Caption = FrmMain.GetWord(bv.axad(32422));
			this.kde.Caption = FrmMain.GetWord(bv.axad(31098));
			this.kdr.Caption = FrmMain.GetWord(bv.axad(31221));
			this.kdt.Caption = FrmMain.GetWord(bv.axad(31215));
			// When FrmMain.pbFontChange is false the method returns early, so ControlsSizeSave
			// runs only after a font change.
			if (!FrmMain.pbFontChange)
			{
				return;
			}
			this.jxb.ControlsSizeSave(this, this.jxx, this.jxw);
		}

		private void FrmSalesDemoRT_Load(object sender, System.EventArgs e)
		{
			// Customer and inventory data go into jzv.Buyer and kaa.Inventory before any editor is
			// bound.
			this.jxb.GetCustomerTable(this.jzv.Buyer);
			this.jxb.GetInventorySDI(this.kaa.Inventory);
			this.jxc = new GridCheckMarksSR(this.kea, bv.axad(36219), this.keh, this.keg, this.kad);
			// kah is hidden only when pbIsApprove is true and pbIsSupervisor is false. Every other
			// combination leaves its existing visibility.
			if (FrmMain.pbIsApprove)
			{
				if (!FrmMain.pbIsSupervisor)
				{
					this.kah.Visible = false;
				}
			}
			FrmMain.SetGridViewFont(this.kem);
			this.jwz.viewPopup.Appearance.HeaderPanel.Font = (System.Drawing.Font)FrmMain.pfFont;
			this.jwz.viewPopup.Appearance.Row.Font = (System.Drawing.Font)FrmMain.pfFont;
			this.jwz.gridPopup.DataSource = this.jzi;
			FrmMain.SetGridViewFont(this.jwz.viewPopup);
			FrmMain.SetGridViewFont(this.kcr);
			FrmMain.SetGridViewFont(this.kbx);
			FrmMain.SetGridViewFont(this.kbp);
			FrmMain.SetGridViewFont(this.kea);
			FrmMain.SetGridViewFont(this.kdh);
			((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)this.kec).AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
			// kcx visibility follows FrmMain.pbIsParallel directly.
			if (FrmMain.pbIsParallel)
			{
				this.kcx.Visible = true;
			}
			else
			{
				this.kcx.Visible = false;
			}
			this.jxb.SetComboBoxRep(bv.axad(501809), this.jyq);
			this.jyn = bv.axad(501809);
			this.jyo = bv.axad(85031);
			// ArrayList.Clone makes a shallow copy. jyr holds the same items as jyq, but adding to
			// or removing from one list leaves the other unchanged.
			this.jyr = (System.Collections.ArrayList)this.jyq.Clone();
			this.kas.DataSource = this.jyq;
			this.juo.Connection = FrmMain.ConnectionStd;
			this.jup.Connection = FrmMain.ConnectionStd;
			this.jyl = this.jxb.GetLastNumberDep(bv.axad(501813), bv.axad(501795));
			// Process is called twice with different arguments. StartDate is read after the first
			// call and EndDate after the second, so each read must stay right after its own call.
			GetPeriodSE period = new GetPeriodSE();
			period.Process(bv.axad(4624));
			this.kbl.Value = period.StartDate;
			period.Process(bv.axad(4630));
			this.kbj.Value = period.EndDate;
			// Splash progress moves through 30, 40, 70, 75, 80 and 100, and jum is refreshed after
			// each step so the change is drawn.
			FrmSplash.piProgress = 30;
			this.jum.Refresh();
			// The source for jyx depends on pbIsJob. jza is cloned afterwards, so it matches
			// whichever source was loaded.
			if (FrmMain.pbIsJob)
			{
				this.jxb.SetComboBoxData(bv.axad(30124), this.jyx);
			}
			else
			{
				this.jxb.SetComboBoxData(bv.axad(30115), this.jyx);
			}
			this.jza = (System.Collections.ArrayList)this.jyx.Clone();
			// The connection is opened only when State is 0 (ConnectionState.Closed), so an open
			// connection is reused.
			if (0 == (int)FrmMain.ConnectionStd.State)
			{
				FrmMain.ConnectionStd.Open();
			}
			// All four lists are filled from the same source, and each editor is bound to its own
			// list.
			FrmMain.SetComboBoxData(bv.axad(4617), this.jze);
			FrmMain.SetComboBoxData(bv.axad(4617), this.jzf);
			FrmMain.SetComboBoxData(bv.axad(4617), this.jzh);
			FrmMain.SetComboBoxData(bv.axad(4617), this.jzi);
			FrmMain.SetComboBoxData(bv.axad(18272), this.jys);
			FrmMain.SetComboBoxData(bv.axad(35239), this.jzl);
			FrmMain.SetComboBoxData(bv.axad(34906), this.jzm);
			// jyw comes from FrmMain.parlAllocation and jyz from jyw. jyt, jyu and jyv are
			// separate copies of jys. kcd and kdf share jyt.
			this.jyw = (System.Collections.ArrayList)FrmMain.parlAllocation.Clone();
			this.jyz = (System.Collections.ArrayList)this.jyw.Clone();
			this.jyt = (System.Collections.ArrayList)this.jys.Clone();
			this.jyu = (System.Collections.ArrayList)this.jys.Clone();
			this.jyv = (System.Collections.ArrayList)this.jys.Clone();
			this.kal.DataSource = this.jys;
			this.kao.DataSource = this.jyw;
			this.kap.DataSource = this.jyx;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kcd).DataSource = this.jyt;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kch).DataSource = this.jyz;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kcj).DataSource = this.jza;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kbv).DataSource = this.jzh;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kee).DataSource = this.jyv;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kdj).DataSource = this.jzl;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kdl).DataSource = this.jzm;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kdn).DataSource = this.jyu;
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kdf).DataSource = this.jyt;
			this.InitializeCommands();
			this.InitializeAdditionalCommands();
			this.jzn.SetHelpKeyword(this, bv.axad(501976));
			this.juo.CommandText = bv.axad(501966);
			FrmSplash.piProgress = 40;
			this.jum.Refresh();
			if (0 == (int)FrmMain.ConnectionStd.State)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Each row adds a MiscTable built from trimmed columns 0 and 1. A row whose conversion
			// throws is skipped, and reading continues.
			this.jws = this.juo.ExecuteReader();
			while (this.jws.Read())
			{
				try
				{
					this.jyy.Add(new MiscTable(this.jws[0].ToString().Trim(), this.jws[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			// jws is closed before juo runs its next query, because the command's earlier reader
			// has to be closed first.
			this.jws.Close();
			// kch was bound to jyz above. It is rebound here to jzb, a copy of jyy, and this later
			// binding is the one that stays.
			this.jzb = (System.Collections.ArrayList)this.jyy.Clone();
			((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.kch).DataSource = this.jzb;
			// The query is chosen by FrmMain.psLanguage. Both variants put FrmMain.pszFalse
			// between a prefix and the same suffix.
			if (bv.axad(4583) == FrmMain.psLanguage)
			{
				this.juo.CommandText = bv.axad(501951) + FrmMain.pszFalse + bv.axad(502550);
			}
			else
			{
				this.juo.CommandText = bv.axad(502532) + FrmMain.pszFalse + bv.axad(502550);
			}
			this.jws = this.juo.ExecuteReader();
			while (this.jws.Read())
			{
				try
				{
					this.jzc.Add(new MiscTable(this.jws[0].ToString().Trim(), this.jws[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			this.jws.Close();
			this.kam.DataSource = this.jyy;
			this.kan.DataSource = this.jzc;
			FrmSplash.piProgress = 70;
			this.jum.Refresh();
			// jyk depends on jyj, so GetControl must run before GetAccountName.
			this.jyj = FrmMain.GetControl(bv.axad(17597));
			this.jyk = FrmMain.GetAccountName(this.jyj);
			FrmSplash.piProgress = 75;
			this.jum.Refresh();
			FrmSplash.piProgress = 80;
			this.jum.Refresh();
			// If the reader or Load throws, the exception is discarded and Requisition keeps the
			// rows it already had.
			try
			{
				this.kaa.Requisition.Load(this.juu.ExecuteReader());
			}
			catch
			{
			}
			// All database reads for the form finish before the shared connection is closed here.
			FrmMain.ConnectionStd.Close();
			this.jum.Refresh();
			this.jxl = true;
			// kjl(false) is always called first. When jzx has entries, kjl(true) follows, jzr
			// selects its first item, and that item's text is passed to eGetRequitonRecords.
			this.kjl(false);
			if (this.jzx.Count > 0)
			{
				this.kjl(true);
				this.jzr.SelectedIndex = 0;
				this.eGetRequitonRecords(this.jzr.Text);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			this.jzq.BringToFront();
			this.LoadLastReport();
			FrmSplash.piProgress = 100;
			this.jum.Refresh();
			// The form's and checkBox1's starting back colours are stored in jwv and jww.
			this.jwv = this.BackColor;
			this.jww = this.checkBox1.BackColor;
			// The toolbar mode is kept in jwu as well as applied, so it can be read again later.
			this.jwu = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrint;
			this.RefreshToolbar(this.jwu);
			// jum is disposed after the final progress refresh, and this method does not touch it
			// again.
			this.jum.Dispose();
			// The handler is attached only now, so resizes during earlier setup do not reach it.
			// Any resize after this line, such as one GetFormState may make, does reach it.
			this.SizeChanged += new System.EventHandler(this.FrmSalesDemoRT_SizeChanged);
			this.jxb.GetFormState(this);
			this.jxb.SetCustomGridSize(this.Text + bv.axad(71282), this.kel);
			this.kfy(false);
			// A maximized form gets one direct call to the size handler, because no resize event
			// is assumed to follow.
			if (FrmMain.pbIsMaximized)
			{
				this.FrmSalesDemoRT_SizeChanged(this, new System.EventArgs());
			}
			// kan stays enabled only when FrmMain.pbIsUpdateAC is true.
			if (!FrmMain.pbIsUpdateAC)
			{
				this.kan.Enabled = false;
			}
			// jxr is cleared as the last step of loading.
			this.jxr = false;
		}

		/// <summary>
		/// Runs OnSelectedIndexChanged_TabControl1 first, then does the delayed resize once when the kex flag is set and the
		/// window is not maximized, and finally makes jzo visible.
		/// </summary>
		private void FrmSalesDemoRT_Activated(object sender, System.EventArgs e)
		{
			this.OnSelectedIndexChanged_TabControl1(sender, e);
			// kex stays set while the form is maximized, so the delayed resize waits for an
			// activation in normal state.
			if (this.kex)
			{
				if (!FrmMain.pbIsMaximized)
				{
					// The flag is cleared before FrmSalesDemoRT_SizeChanged is called, so the resize runs only once.
					this.kex = false;
					this.FrmSalesDemoRT_SizeChanged(sender, e);
				}
			}
			if (this.jzo.Visible)
			{
				return;
			}
			this.jzo.Visible = true;
		}
	}
}
