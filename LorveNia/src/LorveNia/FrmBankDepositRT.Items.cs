// Creation and layout of the FrmBankDepositRT controls that its code uses and its designer does not
// create; views bound to the tables the code loads.
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmBankDepositRT
	{
		private FlowLayoutPanel pnlItems = new FlowLayoutPanel();

		private void InitializeItems()
		{
			usr = cboTransactionType;
			BankDepositHelp = new HelpProvider();
			tbcBankDeposit = TabControl1;
			cboType = urt;
			dvHeader.Table = dsCommon.Bank;
			dvDetail.Table = dsCommon.BankDetail;
			ush.Table = dsCommon.TaxTable;
			ust.Table = dsCommon.MiscTable;
			usx.Table = new DataTable("LedgerLine");
			usm.Table = dsPrint.BankR;
			uta.Table = dsPrint.BankDetailR;
			utc.Table = dsPrint.BankR1;
			dvwType1 = new DataView(dsCommon.Bank);
			getSqlStmt();

			foreach (ComboBox list in new[] { comboBox12, uug, usr, uts, utr, uso, usk })
			{
				list.DisplayMember = "Description";
				list.ValueMember = "Code";
			}
			// The number combo lists the loaded entries by their number (the Load's query gives BDDT_Number as Ref1, selects
			// index 0 to show the first entry, and FrmBankDepositRT_Click shows the entry at dvHeader's position).
			urt.DisplayMember = LorveNiaRes.LorveNiaRes.COL_REF1;
			urt.DataSource = dvHeader;

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(new ToolStripItem[] { uul, uuj });
			uty.ContextMenuStrip = menu;
			uul.Click += mnuTax_Click;
			comboBox12.SelectedIndexChanged += comboBox12_SelectedIndexChanged;
			TabControl1.SelectedIndexChanged += dataGridViewTabIndexChanged;

			// The controls that are not the designer's stay in a plain panel above the designer's tab control.
			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] { urv, urw, usd, use, usa, usc, urx, usf, uso,
				uru, uts, utr, uug, utw, usp, usv, usn, usy, usg });
			Controls.Add(pnlItems);
			TabControl1.BringToFront();
		}

	}
}
