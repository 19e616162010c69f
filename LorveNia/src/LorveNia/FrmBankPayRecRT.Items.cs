// Creation and layout of the FrmBankPayRecRT controls; views bound to the tables the code loads;
// handlers wired to their controls and events.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace LorveNia
{
	public partial class FrmBankPayRecRT
	{
		/// <summary>
		/// Grows with its controls, so the grid beneath gets whatever height of the first tab
		/// remains.
		/// </summary>
		private FlowLayoutPanel pnlItems = new FlowLayoutPanel();

		/// <summary>
		/// pnlItems is added to tabPage1 after accPanel1, so the top strip is docked first and
		/// accPanel1's grid fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tabControl2 = awli;
			tabPage1 = new TabPage();
			tabPage2 = new TabPage();
			tabPage3 = new TabPage();
			textBox1 = new TextBox();
			txtTranCode = awlx;
			hpGeneral = new HelpProvider();
			accPanel1 = new AccPanel();
			grid2ColBAmt = new GridColumn();
			grid3ColBAmt = new GridColumn();
			splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			comboBox12 = new ComboBox();
			dvPayTo = new System.Data.DataView(awnc.Customer);
			dvHeader.Table = awnc.Bank;
			awni.Table = awnc.Bank;
			awii.Table = awnc.BankDetail;
			awmq.Table = awnc.TaxTable;
			awmr.Table = awnc.Customer;
			awmu.Table = awnc.BankR;
			awnl.Table = awih.GLTran;

			awqs.MainView = awqt;
			awqs.DataSource = awii;
			awqt.Columns.AddRange(new GridColumn[] { grid2ColBAmt, grid3ColBAmt });
			foreach (DevExpress.XtraEditors.LookUpEdit edit in new[] { awrd, awre, awrf, awqr })
			{
				edit.Properties.Columns.Add(new LookUpColumnInfo("Code", ""));
				edit.Properties.Columns.Add(new LookUpColumnInfo("Description", ""));
				edit.Properties.ValueMember = "Code";
				edit.Properties.DisplayMember = "Description";
				edit.Properties.DataSource = awih.AccInformation;
			}
			foreach (ComboBox list in new[] { comboBox12, awqz, awnb, awox, awpv, awmp, awmt })
			{
				list.DisplayMember = "Description";
				list.ValueMember = "Code";
			}

			Load += FrmBankPayRecRT_Load;
			Closing += FrmBankPayRecRT_Closing;
			// The toolbar's commands arrive as colour changes (FrmMain's SetActiveChildColor).
			BackColorChanged += FrmPayment_MainToolbarClicked;
			awli.SelectedIndexChanged += tabControl_SelectedIndexChanged;
			awlx.SelectedIndexChanged += cboDocNo_SelectedIndexChanged;
			awlx.KeyPress += CodeComboBox_KeyPress;
			awlx.Validating += CodeComboBox_Validating;
			comboBox12.SelectedIndexChanged += ValueChanged;
			tabPage1.Paint += AddTabImage;

			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] { awlz, awlx, awma, awlv, awmc, awmw, awmm, awmf, awmg, lblCharge, awrd, awre, awrf, awqr, awmp, awnf, awqz, awnh, awmo, awnw,
				awll, awnb, lblDocumentTotal, awlo, awrg, awrj, awmb, awmj, awlq, awlr, awnn, lblNetAmount, awnp, awnu, awrh, awri, awlm, awly, awmi, awmy,
				awls, awlt, lblLocalDifference, awmv, awrk, awrc, awqq, awmz, awnm, awlp, awmk, awml, awno, awmn, awox, awpv, comboBox12, textBox1 });
			accPanel1.Dock = DockStyle.Fill;
			accPanel1.Controls.Add(awqs);
			awqs.Dock = awoy.Dock = DockStyle.Fill;
			tabPage1.Controls.Add(accPanel1);
			tabPage1.Controls.Add(pnlItems);
			tabPage2.Controls.Add(awoy);
			awli.TabPages.AddRange(new TabPage[] { tabPage1, tabPage2, tabPage3 });
			awli.Dock = DockStyle.Fill;
			Controls.Add(awli);
			ClientSize = new System.Drawing.Size(900, 600);
		}
	}
}
