// Creation and layout of the FrmBankBilling controls that its code uses and its designer does not
// create; views bound to the tables the code loads.
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmBankBilling
	{
		private FlowLayoutPanel pnlItems = new FlowLayoutPanel();

		private void InitializeItems()
		{
			components = new System.ComponentModel.Container();
			cboBankBilling = vbo;
			hpLorveNia = new HelpProvider();
			col55 = new GridColumn();
			// The designer's views: gridView1 the notice lines' view (the Load gives it the new-line row at the
			// bottom), gridView2 and gridView3 page 1's, gridView4 (with gridViewIn) page 2's.
			gridView1 = dcgridview;
			gridView2 = sampleChildView;
			gridView3 = sampleMasterView;
			gridView4 = sampleMasterView1;
			dvHeader.Table = dataSet1.BillingNotice;
			dvLines.Table = vcb.BillingNoticeDetail;
			vce.Table = vcb.BillingNoticeR;
			vby.Table = vcb.BillingReport;
			vbw.Table = dataSet2.AccInformation;
			vcc.Table = dataSet1.MiscTable;
			vcf.Table = vcg.SalesR;
			dvRow = new System.Data.DataView(dataSet1.Customer);
			dvLingkup = new System.Data.DataView(dataSet1.MiscTable);
			dvBankBilling = new System.Data.DataView(dataSet1.BillingNotice);
			dvBankBillingDetail = new System.Data.DataView(vcb.BillingNoticeDetail);

			ven.DataSource = dvLines;
			foreach (ComboBox list in new[] { vbx, cboModeFilter, cboRefSearch })
			{
				list.DisplayMember = "Description";
				list.ValueMember = "Code";
			}

			// The controls that are not the designer's stay in plain panels above the designer's tab control.
			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] { vcj, vck, vcl, vcm, vcn, vfb, vcq, vcu, dtBillingDate, dtOrderDate,
				txtID, label26, vcd, vcp, vem, btnPost, btnVoid, btnStay, btnCancel, btnPrint });
			FlowLayoutPanel filter = new FlowLayoutPanel();
			filter.Dock = DockStyle.Top;
			filter.AutoSize = true;
			filter.Controls.AddRange(new Control[] { dtFromFilter, dtToFilter, dtFromDate, dtToDate, dtSerFilter, cboModeFilter,
				cboRefSearch, btnFilter, btnBatch, btnBatchCancel, btnBatchDel, vcs });
			Controls.Add(filter);
			Controls.Add(pnlItems);
			vba.BringToFront();
		}
	}
}
