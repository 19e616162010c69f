// Puts on the form the controls of FrmPurchaseDCNote that its pieces use and its designer code does not
// create (they are created with their fields), in a plain flowing panel at the bottom, and gives the
// lookups the code and description columns their captions are set on.
namespace LorveNia
{
    using DevExpress.XtraEditors.Controls;
    using System.Windows.Forms;
    using LorveNia;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;

    public partial class FrmPurchaseDCNote
    {
        /// <summary>
        /// Builds the rest of the form's working set in one pass: it creates the numbered controls,
        /// data views and grid pieces as new objects, puts the three tab pages into tabControl,
        /// gives any empty lookup two columns, pairs each grid with its main view, and finally
        /// moves all the controls into one panel docked to the bottom of the form. It must run
        /// before any code reads these fields. Each call makes fresh objects, so a second call
        /// replaces the numbered fields and adds another panel.
        /// </summary>
        private void H8Items()
        {
            // DataViews made with the parameterless constructor have no table yet, so all thirteen
            // views start empty until a table is assigned. Neither they nor the help provider are
            // controls, which is why none of them is in the panel list below.
            this.currentView = new DataView(); this.helpProvider = new HelpProvider();
            this.tabControl = new TabControl(); this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage(); this.accPanel = new AccPanel(); this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox(); this.label1 = new Label(); this.label2 = new Label();
            this.label3 = new Label(); this.label4 = new Label(); this.textBox1 = new TextBox();
            this.dataView1 = new DataView(); this.dataView2 = new DataView();
            this.dataView3 = new DataView(); this.dataView4 = new DataView();
            this.dataView5 = new DataView(); this.dataView6 = new DataView();
            this.checkBox2 = new CheckBox(); this.groupBox1 = new GroupBox(); this.textBox2 = new TextBox();
            this.textBox3 = new TextBox(); this.textBox4 = new TextBox(); this.textBox5 = new TextBox();
            this.textBox6 = new TextBox(); this.textBox7 = new TextBox(); this.textBox8 = new TextBox();
            this.comboBox3 = new ComboBox(); this.comboBox4 = new ComboBox(); this.textBox9 = new TextBox();
            this.textBox10 = new TextBox(); this.textBox11 = new TextBox(); this.textBox12 = new TextBox();
            this.textBox13 = new TextBox(); this.textBox14 = new TextBox(); this.textBox15 = new TextBox();
            this.textBox16 = new TextBox(); this.textBox17 = new TextBox(); this.comboBox5 = new ComboBox();
            this.comboBox6 = new ComboBox(); this.textBox18 = new TextBox(); this.label5 = new Label();
            this.label6 = new Label(); this.label7 = new Label(); this.label8 = new Label();
            this.label9 = new Label(); this.label10 = new Label(); this.label11 = new Label();
            this.label12 = new Label(); this.label13 = new Label(); this.label14 = new Label();
            this.label15 = new Label(); this.label16 = new Label(); this.label17 = new Label();
            this.label18 = new Label(); this.label19 = new Label();
            this.dateTimePicker1 = new DateTimePicker(); this.dataView7 = new DataView();
            this.dataView8 = new DataView(); this.label20 = new Label(); this.comboBox7 = new ComboBox();
            this.textBox19 = new TextBox(); this.checkBox3 = new CheckBox();
            this.comboBox8 = new ComboBox(); this.textBox20 = new TextBox(); this.label21 = new Label();
            this.comboBox9 = new ComboBox(); this.label22 = new Label(); this.dataView9 = new DataView();
            this.dataView10 = new DataView(); this.button1 = new Button();
            this.dateTimePicker2 = new DateTimePicker(); this.label23 = new Label();
            this.dataView11 = new DataView(); this.label24 = new Label(); this.textBox21 = new TextBox();
            this.tabPage3 = new TabPage(); this.label25 = new Label(); this.label26 = new Label();
            this.button2 = new Button(); this.dataView12 = new DataView(); this.label27 = new Label();
            this.dateTimePicker3 = new DateTimePicker(); this.dateTimePicker4 = new DateTimePicker();
            this.dateTimePicker5 = new DateTimePicker(); this.dataView13 = new DataView();
            this.textBox22 = new TextBox(); this.dateTimePicker6 = new DateTimePicker();
            this.label28 = new Label();
            // The DevExpress pieces are only constructed here. gridView1 and gridView2 become the
            // main views of gridControl1 and gridControl2 further down, and
            // repositoryItemLookUpEdit1 gets its columns in the lookup loop.
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.label29 = new Label(); this.label30 = new Label(); this.label31 = new Label();
            this.label32 = new Label(); this.label33 = new Label(); this.label34 = new Label();
            this.label35 = new Label(); this.label36 = new Label();
            // The Load's and the new record's tab control and LoadLabel's second tab page: the line tab control
            // (invoiceItemTab) and its second page.
            this.xtraTabControl1 = this.invoiceItemTab;
            // These grid and editor objects go with the line tab control. gridView3, created just
            // below, becomes the main view of gridControl3, not of this grid.
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            // xtraTabPage2 takes the existing tabInvoiceDetailSerial page instead of a new
            // TabPage. Both fields then point to one page object, so a change made through either
            // field shows on that single page.
            this.xtraTabPage2 = this.tabInvoiceDetailSerial;
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            // The context menu strip and its two items are plain new objects at this point.
            this.contextMenuStrip = new ContextMenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            // The pages are added in order, so tabPage1 sits at index 0, tabPage2 at 1 and
            // tabPage3 at 2. Code that selects a page by index depends on this order.
            this.tabControl.TabPages.Add(this.tabPage1);
            this.tabControl.TabPages.Add(this.tabPage2);
            this.tabControl.TabPages.Add(this.tabPage3);
            // The array mixes the five lookups the form already holds (location, project, sub-job
            // and the two VAT ones) with the five created above; all ten must be non-null by now,
            // or reading r.Columns throws a NullReferenceException. Only a lookup with no columns
            // at all gets the pair of "Code" and "Description" field columns with empty captions.
            // A lookup that already has columns is left as it is: one with three columns keeps
            // those three, and one with zero ends up with two. The same check also keeps a second
            // pass from adding the pair twice.
            foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit r in new[] { locationRepositoryItemLookUpEdit, projectRepositoryItemLookUpEdit, subJobRepositoryItemLookUpEdit, vatRepositoryItemLookUpEdit, vatRepositoryItemLookUpEdit1, repositoryItemLookUpEdit1, repositoryItemLookUpEdit2, repositoryItemLookUpEdit3, repositoryItemLookUpEdit4, repositoryItemLookUpEdit5 })
                if (r.Columns.Count == 0) r.Columns.AddRange(new[] { new LookUpColumnInfo("Code", ""), new LookUpColumnInfo("Description", "") });
            // Each grid control gets the view it will show. The pairing is by number for the first
            // two grids and shifts by one for the third, so gridControl3 shows gridView3 and
            // gridView4 is not a main view here.
            this.gridControl1.MainView = this.gridView1;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl3.MainView = this.gridView3;
            // With the default flow settings, the panel places its children left to right and
            // wraps them onto new rows. Because it is docked to the bottom, its width follows the
            // form, and AutoSize lets its height grow to fit every row of controls.
            FlowLayoutPanel more = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // The order of this array is the order the controls flow in the panel. WinForms lets a
            // control have only one parent, so each of these controls leaves any container it was
            // in and moves into this panel. tabControl brings its three pages with it.
            // gridControl1 is added next to splitContainerControl1, not inside it. Views, columns
            // and repository items are not controls and are left out.
            more.Controls.AddRange(new Control[] {
                this.cboType, this.chkTaxFirst, this.chkTaxOnTotal,
                this.cldBillDate2, this.cldDeliveryDate, this.cldDueDate,
                this.csp, this.csu, this.ctf,
                this.cti, this.ctk, this.ctl, this.ctm, this.ctn, this.ctv, this.ctw, this.ctx, this.cty,
                this.cut, this.cuu, this.cuw, this.cux, this.cuz, this.cve, this.cvi,
                this.cxf,
                this.lblField2,
                this.lblField27,
                this.lblField3,
                this.tbxContactName, this.tbxRefNo,
                this.tbxRemark,
                this.tabControl, this.comboBox1, this.comboBox2, this.label1, this.label2, this.label3,
                this.label4, this.textBox1, this.checkBox2, this.groupBox1, this.textBox2, this.textBox3,
                this.textBox4, this.textBox5, this.textBox6, this.textBox7, this.textBox8, this.comboBox3,
                this.comboBox4, this.textBox9, this.textBox10, this.textBox11, this.textBox12,
                this.textBox13, this.textBox14, this.textBox15, this.textBox16, this.textBox17,
                this.comboBox5, this.comboBox6, this.textBox18, this.label5, this.label6, this.label7,
                this.label8, this.label9, this.label10, this.label11, this.label12, this.label13,
                this.label14, this.label15, this.label16, this.label17, this.label18, this.label19,
                this.dateTimePicker1, this.label20, this.comboBox7, this.textBox19, this.checkBox3,
                this.comboBox8, this.textBox20, this.label21, this.comboBox9, this.label22, this.button1,
                this.dateTimePicker2, this.label23, this.label24, this.textBox21, this.label25,
                this.label26, this.button2, this.label27, this.dateTimePicker3, this.dateTimePicker4,
                this.dateTimePicker5, this.textBox22, this.dateTimePicker6, this.label28,
                this.splitContainerControl1, this.gridControl1, this.label29, this.label30, this.label31,
                this.label32, this.label33, this.label34, this.label35, this.label36,
                this.gridControl2, this.gridControl3,
            });
            // The panel becomes a child of the form, and only from here on are any of the listed
            // controls shown. If this method runs a second time, a second panel is added. The
            // named controls such as cboType are the same objects both times, so they move from
            // the first panel into the new one, while the numbered controls in the new panel are
            // fresh objects.
            this.Controls.Add(more);
        }
    }
}
