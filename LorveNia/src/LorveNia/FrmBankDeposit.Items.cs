// The constructor of FrmBankDeposit and the creation and layout of the controls its code uses that
// its designer does not create; views bound to the tables the code loads.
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
			dvDeposit.Table = ambj.Bank;
			dmcurrency.Table = ambj.CurrencyTable;
			amax.Table = ambj.TaxTable;
			dvAccInformation.Table = dsCompany.AccInformation;
			amdd.MainView = amdh;
			foreach (DevExpress.XtraEditors.LookUpEdit edit in new[] { amfx, amfy, amfz, lueCurrency, edtAccCode, lueAccount, lueContraAccount, lueLocation, amfb })
			{
				edit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
				edit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
			}

			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] { amfx, amaf, amfy, amao, amap, amba, cboRepType, ambg, txtCreditNoteNo,
				ambt, tbNumbert, ambr, amfz, amas, cboReport, amfr, cboObject, chkPosted, dtpActivityDate, amaq, amaw, amal, amah, amar, amak,
				cbCurCode, txtDescription, ambm, amfq, ambn, ambe, amfk, alzv, alzw, amfo, txtObject, lblObjectNote, btnObject, glcurrency,
				textBox1, lblRefDepositNo, chkPrintSelected, dtpPostDate, dtpDocumentDate, txtRemark, cboCurrency, txtAmount,
				txtInvoiceNo, amfw, ambd, amai, amaj, amav, alzx, alzy, alzz, amfn, amat, amau, ambl, tbExchangeR, bycbcurr,
				localcryrate, localactual, cbadjust, dtpDueDate, dtpClearCheckDate, dtpTrDate, comboBox1, Total_64, Total_60,
				cboAccount, txtVoucherAmount, cboDebitAccount,
				txtCreditAmount, amcb, alzs, amfp, ambz, amgf, amgi, alzt, alzu, amfm, amfu, ambo, amgg, amgh, amfs, amez,
				amgc, ambi, amdc, ameb, aman, label2, rbcredit, lueCurrency, tbDescription, edtAccCode, lueAccount, lueContraAccount,
				lueLocation, tbDate, cboBank, cboFilter1, cboFilter2, amfb, amag });
			// The controls that no designer place is shown for, and the report grid, on pages after the designer's three.
			TabPage items = new TabPage();
			items.Controls.Add(pnlItems);
			amdd.Dock = DockStyle.Fill;
			TabPage report = new TabPage();
			report.Controls.Add(amdd);
			tabControl1.TabPages.AddRange(new TabPage[] { items, report });
		}
	}
}
