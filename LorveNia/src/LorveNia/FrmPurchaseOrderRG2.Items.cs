using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // The constructor, and the other names under which the save code calls methods.
    public partial class FrmPurchaseOrderRG2
    {
        /// <summary>The order number popup: its grid (ed), view (eg), columns and search box.</summary>
        private class OrderPopup : UserControl
        {
            internal GridControl ed = new GridControl();
            internal GridView eg = new GridView();
            internal GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
            internal TextBox ek = new TextBox();
            public OrderPopup()
            {
                ee.Visible = ef.Visible = eh.Visible = true;
                eg.Columns.AddRange(new GridColumn[] { ee, ef, eh });
                ed.MainView = eg;
                ed.Dock = DockStyle.Fill;
                ek.Dock = DockStyle.Top;
                Controls.Add(ed);
                Controls.Add(ek);
                Size = new Size(400, 240);
            }
        }

        public FrmPurchaseOrderRG2()
        {
            wbh.Show();
            Application.DoEvents();
            InitializeComponent();
            // The designer size that ControlsSizeSave/ControlsSizeGet scale the controls from.
            dSizeW = Width;
            dSizeH = Height;
            wce = new Popup(wcd);
            wce.Resizable = true;
            ((DevExpress.XtraGrid.Views.Base.BaseView)wcd.eg).KeyDown += new KeyEventHandler(pPopupDataGridKeyDown);
            ((Control)wcd.ed).DoubleClick += new EventHandler(pPopupDataGridClick);
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            weg.HelpNamespace = FrmMain.pszHelpFile;
        }

        // Other names under which the save code calls these methods.
        private void SubTotal() { CalculateTotals(); }
        // The edit step of a key press and of a removed line.
        private void SaveSubTotal() { TrackValueChanged(); }
        private void RefreshDetail() { pCalSum(); }
        private void SaveOnHand() { CalculateLocalTotals(); }
        private void UpdateAccount() { PostJournalEntries(); }
        private void UpdatePayee(double amount, string accountId) { UpdateAccountBalance(amount, accountId); }
        private void EnableToolBar(bool b) { SetGridEditable(b); }
        private void SaveError(string s) { pDelete(s); }
    }
}
