// Creation and layout of the FrmBankBilling controls that its code uses and its designer piece
// (another screen's layout) does not create; views bound to the tables the code loads.
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmBankBilling
	{
		private FlowLayoutPanel pnlItems = new FlowLayoutPanel();
		private GridControl grdList = new GridControl(), grdSearch = new GridControl(), grdInvoice = new GridControl();

		private void InitializeItems()
		{
			components = new System.ComponentModel.Container();
			cboBankBilling = new ComboBox();
			hpLorveNia = new HelpProvider();
			col55 = new GridColumn();
			gridView1 = new GridView();
			gridView2 = new GridView();
			gridView3 = new GridView();
			gridView4 = new GridView();
			veo = gridView1;
			vcx = gridView3;
			uzc.Table = dataSet1.BillingNotice;
			uzb.Table = vcb.BillingNoticeDetail;
			vce.Table = vcb.BillingNoticeR;
			vby.Table = vcb.BillingReport;
			vbw.Table = dataSet2.AccInformation;
			vcc.Table = dataSet1.MiscTable;
			vcf.Table = vcg.SalesR;
			dvRow = new System.Data.DataView(dataSet1.Customer);
			dvLingkup = new System.Data.DataView(dataSet1.MiscTable);
			dvBankBilling = new System.Data.DataView(dataSet1.BillingNotice);
			dvBankBillingDetail = new System.Data.DataView(vcb.BillingNoticeDetail);

			ven.MainView = gridView1;
			ven.DataSource = uzb;
			gridView1.Columns.Add(col55);
			grdList.MainView = gridView2;
			grdList.DataSource = uzc;
			grdSearch.MainView = gridView3;
			grdSearch.DataSource = vce;
			grdInvoice.MainView = gridView4;
			grdInvoice.DataSource = vcf;
			foreach (ComboBox list in new[] { vbx, cboModeFilter, cboRefSearch })
			{
				list.DisplayMember = "Description";
				list.ValueMember = "Code";
			}

			pnlItems.Dock = DockStyle.Top;
			pnlItems.AutoSize = true;
			pnlItems.Controls.AddRange(new Control[] { vcj, vbo, vck, vcl, vcm, vbn, vcn, vbi, vbj, vbk, vbl, vfb, vcq, vcu, dtBillingDate, dtOrderDate,
				txtID, label26, vcd, vcp, vem, vbx, cboBankBilling, btnPost, btnVoid, btnStay, btnCancel, btnPrint });
			pnlHeader.Dock = DockStyle.Fill;
			pnlHeader.Controls.Add(ven);
			ven.Dock = DockStyle.Fill;
			tabPageH.Controls.Add(pnlHeader);
			tabPageH.Controls.Add(pnlItems);
			FlowLayoutPanel filter = new FlowLayoutPanel();
			filter.Dock = DockStyle.Top;
			filter.AutoSize = true;
			filter.Controls.AddRange(new Control[] { vbd, dtFrom, dtTo, dtFromFilter, dtToFilter, dtFromDate, dtToDate, dtSerFilter, cboModeFilter,
				cboRefSearch, btnFilter, btnBatch, btnBatchCancel, btnBatchDel, vbg, vcs });
			grdList.Dock = DockStyle.Fill;
			tabPageD.Controls.Add(grdList);
			tabPageD.Controls.Add(filter);
			grdSearch.Dock = grdInvoice.Dock = DockStyle.Fill;
			tabFilterD.Controls.Add(grdSearch);
			tabFilterM.Controls.Add(grdInvoice);
			vba.TabPages.AddRange(new TabPage[] { tabPageH, tabPageD, tabFilterD, tabFilterM });
			vba.Dock = DockStyle.Fill;
			Controls.Add(vba);
			vba.BringToFront();
		}
	}
}
