// Constructor and creation/layout of the FrmBankPayRec controls: the popups' grids, a plain panel
// of the editors, the tab and grids docked, and the handlers wired to their events.
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmBankPayRec
	{
		/// <summary>The cheque-number popup: its grid, view, columns and search box.</summary>
		private class PayRecPopup
		{
			public readonly DevExpress.XtraGrid.GridControl ed = new DevExpress.XtraGrid.GridControl();
			public readonly GridView eg = new GridView();
			public readonly GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
			public readonly TextBox ek = new TextBox();
			public PayRecPopup()
			{
				ed.MainView = eg;
				eg.Columns.AddRange(new[] { ee, ef, eh });
			}
		}

		/// <summary>The account popup: a Windows Forms grid, its table style and columns.</summary>
		private class PayRecGrid
		{
			public readonly DataGrid eq = new DataGrid();
			public readonly DataGridTableStyle er = new DataGridTableStyle();
			public readonly DataGridTextBoxColumn es = new DataGridTextBoxColumn(), et = new DataGridTextBoxColumn(),
				eu = new DataGridTextBoxColumn(), ev = new DataGridTextBoxColumn();
			public PayRecGrid()
			{
				er.GridColumnStyles.AddRange(new DataGridColumnStyle[] { es, et, eu, ev });
				eq.TableStyles.Add(er);
			}
		}

		private readonly PayRecPopup asrm = new PayRecPopup();
		private readonly PayRecGrid asrk = new PayRecGrid();
		private FlowLayoutPanel pnlItems = new FlowLayoutPanel();
		private Panel pnlGrids = new Panel();
		private DevExpress.XtraTab.XtraTabPage pageEntry = new DevExpress.XtraTab.XtraTabPage();
		// The voucher tab's inner tab control: checkFields and LoadDocument switch between its first two
		// pages.
		private DevExpress.XtraTab.XtraTabPage pageEntry2 = new DevExpress.XtraTab.XtraTabPage();
		private TabPage pageVoucher = new TabPage();

		public FrmBankPayRec()
		{
			InitializeComponent();
			// 1 for receipts, 2 for payments: FrmMain sets it before constructing the form.
			asui = FrmMain.piFormNo;
			// The designed size that the resize scales from and the closing saves with the form state, and
			// the controls' places tagged.
			designedWidth = Width;
			designedHeight = Height;
			if (FrmMain.pbFontChange) objGeneralPurpose.ControlsSizeSave(this, designedWidth, designedHeight);
			// The skin colour: the change arms the toolbar step, which acts on every second change of the
			// colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ms1 = new System.IO.MemoryStream(); ms2 = new System.IO.MemoryStream(); ms3 = new System.IO.MemoryStream();
			ms4 = new System.IO.MemoryStream(); ms5 = new System.IO.MemoryStream(); ms6 = new System.IO.MemoryStream();
			ms7 = new System.IO.MemoryStream(); com = new System.IO.MemoryStream(); banner = new System.IO.MemoryStream();
			asrn = new Popup(asrm.ed);
			asrl = new Popup(asrk.eq);
			// The voucher's ledger lines: the rows of asre's GLTran, which LoadLedgerLines loads for a voucher
			// and the posting steps rebuild.
			asxz.Table = asre.GLTran;
			// The vouchers, their lines, their customers and their reference lines: the tables the Load and
			// LoadDocument fill. LoadDocument loads the reference lines into asxr.BankDetail1 and filters asrh
			// and asyi by asrt and asru.
			asrg.Table = asxr.Bank;
			asrf.Table = asxr.BankDetail;
			asxc.Table = asxr.Customer;
			asrh.Table = asxr.BankDetail1;
			asyi.Table = asxr.BankDetail1;
			// The tax codes, whose rate atkf finds by the tax combo, and the misc codes, which the Load sorts by
			// the language.
			asxb.Table = asxr.TaxTable;
			asxs.Table = asxr.MiscTable;
			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] {
				atgt, aswi, aswr, aswq, txtFind, comboBox12, atha, asxh, asxe, cbDueJournal, asze, 
				txt_ref, aswo, asyu, athc, dtpfDate, cbReportName, dtpChequeDate, aszs, aszr, athd, aswj, 
				btnSelectFile, aswm, aswd, aswe, asxj, athe, atei, atgq, cboControl, chkDoNotPost, asxo, asxv, 
				atho, asws, cboReportName, txtRecievAVA, txtCashDiscountAVA, txtGST, aswl, ataj, athk, atfl, athb, aszv, 
				asyd, txtCredit, txtDueAmount, atge, asxm, aswx, aswz, atgu, atgx, atgw, atgv, asxa, asxw, asxt, atfm, asyk, 
				cboLocation, cbAccount, cbPayReportName, aszw, asxi, aswa, aswf, aswg, aszq, 
				aszp, aszo, aszn, aszf, aszi, asyb, asyc, txtMessage, cboBank, txtCheckNo, asxg, dtpPay2, 
				checkBox1, btnReceiptNumber, btnBankCheckNo, gridControl1, lblCompanyName, cbBankName, cbTransferJournal, 
				txtDiscountRef, cbCashJournal, txtTotal, dtpCheckFrom, dtpCheckTo, dtpRedepositFrom, dtpRedepositTo, grid1, 
				dtpReceiptDate, atbx, atdb, atel, atfg, atfh, atfi, atgg, asyn, asyl, dtpFilterFrom, asyr, atab, ataa, atah, 
				atag, athh, athl, asyz, atdx, asxn, athf, athg, atdz, atfn, dtpDocDate, 
				dtpPostListDate, dtpCheckDate, label183, lblAmount, txtReceiveFrom, atdy, txtPayTo, 
				txtDescription, txtRemark, 
				cbTransferFrom, cbTransferTo, cbRedepositAccount, cbCheckAccount, cbCheckStatus, txtPayee, txtMemo, 
				txtLastNo, cboCash, cboLocation2, aten, aswu, asxd, ateh, asxk });
			// The report grids show the views that go with their tabs: the layout menu of the main tab's
			// index 1 restores atbc and of index 2 atap, whose grids the toolbar prints and exports at the same
			// indexes (rv1, reportViewer2); the toolbar's attach reads the focused row of gwOther on tcShow's
			// page 0 and of gwCollection on page 1.
			rv1.MainView = atbc;
			reportViewer2.MainView = atap;
			reportViewer6.MainView = gwOther;
			reportViewer7.MainView = gwCollection;
			atap.Columns.Add(ataz);
			atbc.Columns.Add(atbj);
			atea.Columns.AddRange(new[] { atee, ateg });
			rv1.Dock = reportViewer2.Dock = reportViewer6.Dock = reportViewer7.Dock = DockStyle.Fill;
			xtraTabPage1.Controls.Add(rv1);
			xtraTabPage2.Controls.Add(reportViewer2);
			xtraTabPage3.Controls.Add(reportViewer6);
			xtraTabPage5.Controls.Add(reportViewer7);
			tcShow.TabPages.AddRange(new TabPage[] { xtraTabPage3, xtraTabPage5 });
			tcShow.Dock = DockStyle.Fill;
			pnlGrids.Dock = DockStyle.Fill;
			pnlGrids.Controls.Add(tcShow);
			pageEntry.Controls.Add(pnlGrids);
			pageEntry.Controls.Add(pnlItems);
			atdv.TabPages.AddRange(new TabPage[] { pageEntry, pageEntry2 });
			atdv.Dock = DockStyle.Fill;
			pageVoucher.Controls.Add(atdv);
			// The main tabs: the voucher, then the two report tabs whose viewers the toolbar's Excel step
			// exports as tabs 1 and 2 (xtraTabPage1's rv1, xtraTabPage2's reportViewer2).
			tabMain.TabPages.AddRange(new TabPage[] { pageVoucher, xtraTabPage1, xtraTabPage2 });
			tabMain.Dock = DockStyle.Fill;
			Controls.Add(tabMain);
			ClientSize = new System.Drawing.Size(900, 600);
			Name = "FrmBankPayRec";
			backFormColor = BackColor;
			Load += _INITIAL;
			Closing += FrmBankPayRec_Closing;
			BackColorChanged += psButtonAction;
			// No SizeChanged wiring here: the Load hooks the resize step (_MAXIMIZED) once it is done.
			Resize += FrmBankPayRec_Resize;
			VisibleChanged += FrmBankPayRec_VisibleChanged;
			MouseMove += FrmBankPayRec_MouseMove;
			MouseClick += FrmBankPayRec_MouseClick;
			atdv.SelectedPageChanged += tabControl_SelectedPageChanged;
			// A change of the main tab sets the toolbar and status count of the shown tab and loads the report
			// tab's lists.
			tabMain.SelectedIndexChanged += RefreshTabControl;
			tabMain.SelectedIndexChanged += RefreshCurrentTab;
			comboBox12.SelectedIndexChanged += comboBox12_SelectedIndexChanged;
			cbAccount.SelectedIndexChanged += ComboAccount_SelectedIndexChanged;
			cbAccount.MouseClick += cbAccount_MouseClick;
			dtpCheckFrom.ValueChanged += dtpCheck_ValueChanged;
			dtpCheckTo.ValueChanged += dtpCheck_ValueChanged;
			dtpChequeDate.ValueChanged += dtpChequeDate_ValueChanged;
			atgt.ButtonClick += txtNoPopup_branch;
		}
	}
}
