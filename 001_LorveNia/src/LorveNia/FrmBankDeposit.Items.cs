// The constructor of FrmBankDeposit (no piece holds one) and the creation and layout of the
// controls its code uses that its designer piece does not create; views bound to the tables
// the code loads.
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankDeposit
	{
		private FlowLayoutPanel pnlItems = new FlowLayoutPanel();

		public FrmBankDeposit()
		{
			InitializeComponent();
			InitializeItems();
			alxf = FrmMain.piFormNo;
			LoadLabel();
			BackColor = FrmMain.pcSkillColor;
			alxe = Width;
			alxd = Height;
		}

		private void InitializeItems()
		{
			alxa = new Popup(alwz.ed);
			alww.Table = ambj.Bank;
			dvDeposit.Table = ambj.Bank;
			dtBank.Table = ambj.Bank;
			alwv.Table = ambj.BankDetail;
			dvDepositDetail.Table = ambj.BankDetail;
			dmcurrency.Table = ambj.CurrencyTable;
			amax.Table = ambj.TaxTable;
			dvAccInformation.Table = alwu.AccInformation;
			amdd.MainView = amdh;
			gridDetail.MainView = gvDetail;
			gridDetail.DataSource = alwv;
			gridListing.MainView = gridView1;
			gridListing.DataSource = dvDeposit;
			gridHistory.MainView = gridView2;
			gridHistory.DataSource = dtBank;
			foreach (DevExpress.XtraEditors.LookUpEdit edit in new[] { amfx, amfy, amfz, lueCurrency, edtAccCode, lueAccount, lueContraAccount, lueLocation, amfb })
			{
				edit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
				edit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
			}

			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] { amfv, txtVoucherNo, amfx, amaf, amfy, amao, amap, amba, cboRepType, ambg, txtCreditNoteNo,
				ambt, tbNumbert, ambr, amfz, amas, cboReport, amfr, cboObject, chkPosted, dtpActivityDate, amaq, amaw, amal, amah, amar, amak,
				cbCurCode, txtDescription, ambm, amfq, ambn, ambe, amfk, alzv, alzw, amfo, txtObject, lblObjectNote, btnObject, glcurrency,
				textBox1, lblRefDepositNo, chkPrintSelected, dtpPostDate, dtpDocumentDate, txtRemark, cboCurrency, txtAmount, cboLocation,
				txtInvoiceNo, amfw, ambd, amai, amaj, amav, alzx, amaa, amab, alzy, alzz, amfn, amat, amau, ambl, tbExchangeR, bycbcurr,
				localcryrate, localactual, cbadjust, dtpDueDate, dtpClearCheckDate, dtpTrDate, pictureBox1, comboBox1, Total_64, Total_60,
				BillingDate1A, BillingDate2A, billingDate1B, billingDate2B, btnEdtDepositNum, cboAccount, txtVoucherAmount, cboDebitAccount,
				txtCreditAmount, amfc, amcb, alzs, amfp, ambz, amac, amad, amgf, amgi, alzt, alzu, amfm, amfu, ambo, amgg, amgh, amfs, amez,
				amgc, ambi, amdc, ameb, aman, label2, rbcredit, lueCurrency, tbDescription, edtAccCode, lueAccount, lueContraAccount,
				lueLocation, tbDate, cboBank, cboFilter1, cboFilter2, amfb, amag });
			TabPage entry = new TabPage();
			gridDetail.Dock = DockStyle.Fill;
			entry.Controls.Add(gridDetail);
			entry.Controls.Add(pnlItems);
			gridListing.Dock = gridHistory.Dock = amdd.Dock = DockStyle.Fill;
			tabListing.Controls.Add(gridListing);
			tabHistory.Controls.Add(gridHistory);
			TabPage report = new TabPage();
			report.Controls.Add(amdd);
			tabMain.TabPages.AddRange(new TabPage[] { entry, tabListing, tabHistory, report });
			tabMain.Dock = DockStyle.Fill;
			tabForm = tabMain;
			Controls.Add(tabMain);
			tabMain.BringToFront();
		}
	}
}
