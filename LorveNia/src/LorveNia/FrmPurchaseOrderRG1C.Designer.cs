// InitializeComponent of FrmPurchaseOrderRG1C: the constructor calls it before the rest of the setup. It binds
// the views to their tables, puts the screen's parts on the form in a plain layout (the header editors above
// the line grid on the first tab, the serial and bill grids under it and brought to the front when needed,
// the second-detail grid on the second tab, the list that prints from the third) and wires the handlers of
// the form and its grids. Captions come from LoadLabel.
namespace LorveNia
{
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;

    public partial class FrmPurchaseOrderRG1C
    {
        /// <summary>The designer's components, disposed with the form.</summary>
        private System.ComponentModel.IContainer aenq;
        /// <summary>The orders the linked order popup lists (advu.ed), over the order table.</summary>
        private System.Data.DataView aelj = new System.Data.DataView();

        /// <summary>A tab page with the vertical grid whose layout Gv_ChangeLayout keeps.</summary>
        private sealed class VGridPage : DevExpress.XtraTab.XtraTabPage
        {
            internal GridControl vGridControl = new GridControl();
            internal GridView vGrid = new GridView();

            public VGridPage()
            {
                this.vGridControl.MainView = this.vGrid;
                this.vGridControl.Dock = DockStyle.Fill;
                this.Controls.Add(this.vGridControl);
            }
        }

        private VGridPage xtraTabPage2 = new VGridPage();

        private void InitializeComponent()
        {
            this.aenq = new System.ComponentModel.Container();
            this.SuspendLayout();

            // The views over the tables of the screen's data sets: the orders, their lines, the second
            // detail, serials, the bill lines of the linked invoice, the charges, the stock, vendors, tax
            // codes and the print tables.
            this.adzz.Table = this.aead.Purchase;
            this.aelj.Table = this.aead.Purchase;
            this.advn.Table = this.aead.PurchaseDetail;
            this.aenc.Table = this.aead.PurchaseDetail;
            this.aelc.Table = this.aead.PurchaseDetail1;
            this.aeam.Table = this.aead.InventoryCS;
            this.aeag.Table = this.aead.InventorySerialQ;
            this.aear.Table = this.aead.PurchaseEx;
            this.aeao.Table = this.aead.PurchaseExGL;
            this.adzy.Table = this.aead.Inventory;
            this.dvVendor.Table = this.adzx.Vendor;
            this.dvTaxStatus.Table = this.adzx.TaxTable;
            this.aean.Table = this.adzx.MiscTable;
            this.aeaa.Table = this.adzx.Buyer;
            this.aeaf.Table = this.aeau.PurchaseR;
            this.aeat.Table = this.aeau.POReport;
            this.aeav.Table = this.aeau.PurchaseDetailR;

            // Lookup editors: the code and description lists (MiscTable) that the load gives them; the
            // document lookup shows its code and name.
            foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup in new[] { this.aedi, this.aeec, this.aeme, this.aeer, this.aeep, this.aeaz, this.aebi, this.aeay, this.aebg, this.aebe, this.aebd, this.aenb, this.aecj, this.aeck, this.aecl, this.aefc.Properties })
            {
                lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
                lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
                lookup.DisplayMember = "Description";
                lookup.ValueMember = "Code";
            }

            // Grids and their views.
            this.gridDetail.MainView = this.gvDetail; this.gridDetail.DataSource = this.advn; this.gridDetail.Dock = DockStyle.Fill;
            this.gridSerial.MainView = this.gvSerial; this.gridSerial.DataSource = this.aeag; this.gridSerial.Dock = DockStyle.Fill;
            this.gridExtra.MainView = this.gvExtra; this.gridExtra.DataSource = this.aear; this.gridExtra.Dock = DockStyle.Fill;
            this.aeds.MainView = this.aedt; this.aeds.DataSource = this.aeam; this.aeds.Dock = DockStyle.Fill;
            this.aejx.MainView = this.aejy; this.aejx.DataSource = this.aelc; this.aejx.Dock = DockStyle.Fill;
            this.aeax.MainView = this.aebn; this.aeax.Dock = DockStyle.Bottom;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.aecr, this.aecs, this.aecu, this.aecw, this.aecy, this.aeda, this.aedb, this.aedd, this.aedf, this.aedh, this.aedj, this.aedl, this.aedn, this.aedp });
            this.aecu.Name = "aecu";

            // The header editors flow above the lines; the line grid (aecn), the serial panel (adzw) and
            // the bill grid (gridExtra) share the space under them; the one in use is brought to the front.
            FlowLayoutPanel header = new FlowLayoutPanel();
            header.Dock = DockStyle.Top;
            header.AutoSize = true;
            header.Controls.AddRange(new Control[] { this.aene, this.aefc, this.aefm, this.aefl, this.aefg, this.aefe, this.aenf, this.aeng, this.aefj, this.aefn, this.aefk, this.aenn, this.aefa, this.aefh, this.aelq, this.aees, this.aeet, this.aeeu, this.aeev, this.aeew, this.aeex, this.aeey, this.aeez, this.aefb, this.aefd, this.aeff, this.aefo, this.aefp, this.aefq, this.aefr, this.aedr, this.aeal, this.aeaq, this.aend, this.aenm, this.checkBox1 });
            this.aecn.Dock = DockStyle.Fill;
            this.aecn.Controls.Add(this.gridDetail);
            FlowLayoutPanel serialHeader = new FlowLayoutPanel();
            serialHeader.Dock = DockStyle.Top;
            serialHeader.AutoSize = true;
            serialHeader.Controls.AddRange(new Control[] { this.aeln, this.aell, this.aelo, this.aelv, this.aelr });
            this.adzw.Dock = DockStyle.Fill;
            this.adzw.Controls.Add(this.gridSerial);
            this.adzw.Controls.Add(serialHeader);
            Panel lines = new Panel();
            lines.Dock = DockStyle.Fill;
            lines.Controls.AddRange(new Control[] { this.adzw, this.gridExtra, this.aecn });

            TabPage entryPage = new TabPage(), detailPage = new TabPage(), listPage = new TabPage();
            entryPage.Controls.Add(lines);
            entryPage.Controls.Add(this.aeax);
            entryPage.Controls.Add(header);
            detailPage.Controls.Add(this.aeds);
            listPage.Controls.Add(this.aejx);
            this.adzu.TabPages.AddRange(new[] { entryPage, detailPage, listPage, this.xtraTabPage2 });
            this.adzu.Dock = DockStyle.Fill;
            this.Controls.Add(this.adzu);
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "FrmPurchaseOrderRG1C";

            // The handlers for the form and its line grid.
            this.Load += new System.EventHandler(this.FrmPurchaseOrderRG1C_Load);
            this.Activated += new System.EventHandler(this.FrmPurchaseOrderRG1C_Activated);
            // The toolbar step, on the event FrmMain raises for a command.
            this.BackColorChanged += new System.EventHandler(this.FrmGeneralForm_ToolBarButtonClick);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseOrderRG1C_FormClosing);
            this.gvDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.DetailView_CustomDrawCell);
            this.gvDetail.DoubleClick += new System.EventHandler(this.DetailView_DoubleClick);
            this.ResumeLayout(false);
        }
    }
}
