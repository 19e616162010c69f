using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// GridEditForm's designer code: the creation of the controls and components that its
    /// constructor and ProcessCmdKey use (with no layout or captions), its rights step, dataView2's position handler and the handlers of its drop-down list.
    /// </summary>
    public partial class GridEditForm : BaseForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpProvider = new HelpProvider();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.dsCommon1 = new dsCommon();
            this.dsInventory1 = new dsInventory();
            this.dataView2 = new DataView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridControl2 = new GridControl();
            this.gridView2 = new GridView();
            this.gridColumn3 = new GridColumn();
            this.gridColumn104 = new GridColumn();
            this.gridColumn106 = new GridColumn();
            this.gridColumn18 = new GridColumn();
            this.gridColumn19 = new GridColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // the amount and quantity columns, whose formats the constructor sets
            // 
            foreach (GridColumn column in new GridColumn[] { this.gridColumn3, this.gridColumn104, this.gridColumn106, this.gridColumn18, this.gridColumn19 })
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                column.Visible = true;
            }
            // 
            // gridControl1 / gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] { this.gridColumn3, this.gridColumn104, this.gridColumn106 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Name = "gridControl1";
            // 
            // gridControl2 / gridView2
            // 
            this.gridView2.Columns.AddRange(new GridColumn[] { this.gridColumn18, this.gridColumn19 });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridControl2.Dock = DockStyle.Fill;
            this.gridControl2.Name = "gridControl2";
            // 
            // xtraTabControl1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage2.Controls.Add(this.gridControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            // 
            // buttonEdit1: the search field of the first tab, which Escape clears
            // 
            this.buttonEdit1.Location = new System.Drawing.Point(8, 8);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Size = new System.Drawing.Size(200, 20);
            this.buttonEdit1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabPage1.Controls.Add(this.buttonEdit1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage2.Controls.Add(this.xtraTabControl1);
            this.tabPage2.Name = "tabPage2";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // GridEditForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.tabControl1);
            this.Name = "GridEditForm";
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs once the controls exist: sets the list the screen moves through (dataView2, whose
        /// position it follows) and applies the controls' layout recorded for the language.
        /// </summary>
        private void ApplySecurity()
        {
            currentView = dataView2;
            amountFormatter.ApplyLanguageLayout(this, originalWidth, originalHeight);
        }

        /// <summary>Keeps intValue1 equal to the current row of dataView2.</summary>
        private void DataView2_PositionChanged(object sender, EventArgs e)
        {
            intValue1 = this.BindingContext[dataView2].Position;
        }

        /// <summary>Enter takes the focused row of the drop-down list; F4 closes it without a choice.</summary>
        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    SelectFromList();
                    return;
                case 115:
                    gridHelper.Close();
                    buttonEdit1.Focus();
                    return;
            }
        }

        private void GridControl_DoubleClick(object sender, EventArgs e)
        {
            SelectFromList();
        }

        /// <summary>Puts the code of the list's focused row (its first column) in the search field and closes the list.</summary>
        private void SelectFromList()
        {
            DataRow row = ((GridView)rightGridHost.View).GetFocusedDataRow();
            gridHelper.Close();
            if (row != null)
            {
                buttonEdit1.EditValue = row[0];
            }
            buttonEdit1.Focus();
        }
    }
}
