// LoadTab of FrmPurchaseOrderRG1: the constructor calls it in place of InitializeComponent. It binds the
// views to their tables, puts the screen's parts on the form in a plain layout (the header editors and the
// two line grids on the first tab, the list, products, history, item detail, print and wastage tabs after
// it, the serial, convert and deposit panels on the first tab) and wires the handlers of the form, its tabs
// and grids. The tab pages carry the names that TabControl_SelectedIndexChanged and UpdateRecordCountStatus
// compare. Captions come from LoadLabel.
namespace LorveNia
{
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;

    public partial class FrmPurchaseOrderRG1
    {
        private void LoadTab()
        {
            this.SuspendLayout();
            // The select commands that acfv fills go through the provider of FrmMain.ConnectionDb, as the load's own commands do.
            foreach (int i in new[] { 1, 2, 3, 4 })
            {
                System.Data.Common.DbCommand command = this.objPurchaseOrderAdapter.GetCommand();
                command.Connection = FrmMain.ConnectionDb;
                if (i == 1) this.dbSelectCommand1 = command;
                else if (i == 2) this.dbSelectCommand2 = command;
                else if (i == 3) this.dbSelectCommand3 = command;
                else this.dbSelectCommand4 = command;
            }
            this.acfv();

            // The views over the tables of the screen's datasets.
            this.abqh.Table = this.abql.Purchase;
            this.abkp.Table = this.abql.PurchaseDetail;
            this.abta.Table = this.abql.InventoryR;
            // The document load's steps empty and reload a table around the view they show (LoadSerials: InventorySerial
            // around absq, LoadSerialQuantities: InventorySerialQ around acap, LoadSetLines: InventoryCS around abtv, LoadPurchaseExtras: PurchaseEx
            // around abto); LoadLastPrice empties abth's table before it loads POLastPrice.
            this.absq.Table = this.abql.InventorySerial;
            this.acap.Table = this.abql.InventorySerialQ;
            this.abtv.Table = this.abql.InventoryCS;
            this.abto.Table = this.abql.PurchaseEx;
            this.abth.Table = this.abql.POLastPrice;
            // The item view that GetProductName finds a product in, and the vendor view the print steps find the
            // order's vendor in for its address.
            this.abqg.Table = this.abql.Inventory;
            this.abtz.Table = this.abqf.Vendor;
            this.abqi.Table = this.abqf.Vendor;
            this.abqm.Table = this.abqf.TaxTable;
            this.arrPurchaseOrder.Table = this.dsInventory1.Purchase;
            this.dvSales.Table = this.dsInventory1.PurchaseDetail;
            // The payable account that a line without a known account takes.
            this.abnj = FrmMain.GetControl(bv.axad(96679));

            // Lookup editors: the MiscTable lists (code and description) that the load fills; the document
            // lookup shows its date too.
            foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup in new[] { this.col_gridLookUpEditDep1, this.col_gridLookUpEditDep2, this.col_gridLookUpEditDep3, this.col_gridLookUpEditDep4, this.col_gridLookUpEditDep5, this.col_gridLookUpEditcrn1, this.col_gridLookUpEditcrn2, this.col_gridLookUpEditcrn3, this.col_gridLookUpEditcrn4, this.col_gridLookUpEditcrn5, this.repositoryItemLookUpEdit1, this.repositoryItemLookUpEdit2, this.repositoryItemLookUpEdit3, this.repositoryItemLookUpEdit4, this.repositoryItemLookUpEditCrn, this.lookUpCurrency.Properties, this.lookUpCurrency2.Properties })
            {
                lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
                lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
                lookup.DisplayMember = "Description";
                lookup.ValueMember = "Code";
            }
            this.lookUpDocument.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
            this.lookUpDocument.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
            this.lookUpDocument.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Date", ""));

            // The three group sums of the product list (abun).
            this.abun.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Sum, "fStockOnHand", null, ""));
            this.abun.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Sum, "fStockOrder", null, ""));
            this.abun.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Sum, "fStockBalance", null, ""));

            // Grids and their views.
            this.gridDetail.MainView = this.gvLines; this.gridDetail.DataSource = this.abkp; this.gridDetail.Dock = DockStyle.Fill;
            this.abwn.MainView = this.abwo; this.abwn.DataSource = this.abkp; this.abwn.Dock = DockStyle.Fill;
            this.acbn.MainView = this.acbo; this.acbn.DataSource = this.abqh; this.acbn.Dock = DockStyle.Fill;
            this.abui.MainView = this.abun; this.abui.DataSource = this.abta; this.abui.Dock = DockStyle.Fill;
            this.abzf.MainView = this.abzg; this.abzf.DataSource = this.abub.PurchaseDetail; this.abzf.Dock = DockStyle.Fill;
            this.abxr.MainView = this.abyp; this.abxr.DataSource = this.abqh; this.abxr.Dock = DockStyle.Fill;
            this.acak.MainView = this.acal; this.acak.Dock = DockStyle.Fill;
            // accz is accy's view.
            this.accy.MainView = this.accz; this.accy.DataSource = this.abto; this.accy.Dock = DockStyle.Fill;
            this.acci.Dock = DockStyle.Fill;

            // The header editors flow above the lines; the lines' two views are the pages of tabGrid.
            FlowLayoutPanel header = new FlowLayoutPanel();
            header.Dock = DockStyle.Top;
            header.AutoSize = true;
            header.Controls.AddRange(new Control[] { this.abqe,this.abqn,this.abqu,this.abqv,this.abqw,this.abqx,this.abrh,this.abri,this.abrz,this.absa,this.absc,this.absd,this.abse,this.absf,this.absh,this.absn,this.absp,this.abss,this.absu,this.absv,this.absw,this.absy,this.abtc,this.abtd,this.abtl,this.abtq,this.abtt,this.abtx,this.abty,this.abue,this.abuf,this.abug,this.abuh,this.abvg,this.abvh,this.abvi,this.abvj,this.ledVendor,this.abxn,this.abxo,this.abxp,this.abxq,this.abzz,this.acab,this.acac,this.acad,this.acav,this.acaw,this.acaz,this.acbd,this.acbg,this.acbh,this.txtItemCode,this.accm,this.txtOrderNo,this.accp,this.accq,this.accr,this.acct,this.accv,this.acej,this.acek,this.acey });
            DevExpress.XtraTab.XtraTabPage linesPage = new DevExpress.XtraTab.XtraTabPage();
            DevExpress.XtraTab.XtraTabPage linesPage2 = new DevExpress.XtraTab.XtraTabPage();
            linesPage.Controls.Add(this.gridDetail);
            linesPage2.Controls.Add(this.abwn);
            this.tabGrid.TabPages.AddRange(new[] { linesPage, linesPage2 });
            this.tabGrid.Dock = DockStyle.Fill;
            // The serial, convert and deposit panels lie under the lines and are brought to the front when needed.
            this.abpz.Controls.Add(this.acak);
            foreach (Control panel in new Control[] { this.pnlLines, this.abpz, this.acag })
            {
                panel.Dock = DockStyle.Fill;
            }
            this.pnlLines.Controls.Add(this.tabGrid);
            this.pnlLines.Controls.Add(header);

            TabPage entryPage = new TabPage(), listPage = new TabPage(), productPage = new TabPage(), historyPage = new TabPage(),
                detailPage = new TabPage(), printPage = new TabPage();
            entryPage.Name = "abkr";
            listPage.Name = "acbn";
            productPage.Name = "ackk";
            historyPage.Name = "acjg";
            detailPage.Name = "acsb";
            printPage.Name = "acxo";
            entryPage.Controls.AddRange(new Control[] { this.abpz, this.acag, this.pnlLines });
            listPage.Controls.Add(this.acbn);
            productPage.Controls.Add(this.abui);
            historyPage.Controls.Add(this.abzf);
            detailPage.Controls.Add(this.acci);
            printPage.Controls.Add(this.abxr);
            this.abtn.Controls.Add(this.accy);
            this.abpv.TabPages.AddRange(new[] { entryPage, listPage, productPage, historyPage, detailPage, printPage, this.abtn });
            this.abpv.Dock = DockStyle.Fill;
            this.pnlDrag.Dock = DockStyle.Fill;
            this.pnlDrag.Controls.Add(this.abpv);
            this.Controls.Add(this.pnlDrag);
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "FrmPurchaseOrderRG1";

            // The handlers for the form, its tabs and grids.
            this.Load += new System.EventHandler(this.FrmPurchase_Load);
            this.Activated += new System.EventHandler(this.FrmPurchaseOrderRG1_Activated);
            this.BackColorChanged += new System.EventHandler(this.FrmPurchaseOrderRG1_RefreshEvent);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseOrderRG1_Closing);
            this.Shown += new System.EventHandler(this.FormShown);
            this.abpv.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            this.abun.DoubleClick += new System.EventHandler(this.grvColTran_DoubleClick);
            this.gvLines.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_ColumnMenuShowing);
            this.acbo.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_GroupPanelMenuShowing);
            this.ResumeLayout(false);
        }
    }
}
