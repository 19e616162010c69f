/*
 * Defines a bank billing MDI child form that holds its ODBC commands, data views, DevExpress grids
 * and state flags as fields. The constructor builds the controls, applies shared settings from
 * FrmMain and subscribes to position changes on four data views, so moving a row in one view
 * drives the matching handler. A keyboard override makes Escape on the first tab return focus to
 * the bank billing combo box. Dispose releases the four memory streams and the component container
 * before handing off to the base form.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LorveNia;
using System.Data.Odbc;
using System.IO;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace LorveNia
{
    public partial class FrmBankBilling : MDIForm
    {
        OdbcDataReader rs;
        dsAccount ds;
        RepAccount report = new RepAccount();

        DataView dv, dvLingkup, dvRow;
        DataRowView drDataRowEdit;
        DataGridTextBoxColumn dataGridTextBoxColumn1;

        OdbcCommand cmd = new OdbcCommand();
        OdbcCommand cmdX1 = new OdbcCommand();
        OdbcCommand cmd1 = new OdbcCommand();
        OdbcCommand Cmd2 = new OdbcCommand();
        OdbcCommand cmd3 = new OdbcCommand();
        OdbcCommand cmdX2 = new OdbcCommand();

        OdbcCommand cmd4 = new OdbcCommand();
        OdbcCommand cmd5 = new OdbcCommand();
        OdbcCommand cmd6 = new OdbcCommand();
        OdbcCommand cmd7 = new OdbcCommand();
        OdbcCommand cmd8 = new OdbcCommand();
        OdbcCommand cmd9 = new OdbcCommand();

        OdbcCommand cmd10 = new OdbcCommand();
        OdbcCommand cmd11 = new OdbcCommand();
        OdbcCommand cmd12 = new OdbcCommand();
        OdbcCommand cmd13 = new OdbcCommand();
        OdbcCommand cmd14 = new OdbcCommand();
        OdbcCommand cmd15 = new OdbcCommand();

        ToolTip tpSetTool;
        string strKode;
        string txtNoKode = "";
        string strFilter = "";
        string strSort = "";
        string strLastValue;

        /// <summary>
        /// In a multi-variable declaration the initializer binds only to the last name, so
        /// m_blnPaid starts true while the other five permission flags start false until code sets
        /// them.
        /// </summary>
        bool m_blnSelect, m_blnInsert, m_blnUpdate, m_blnDelete, m_blnPrint, m_blnPaid = true;
        bool m_blnLoad, m_blnProcess, m_blnCekCreate, m_blnTahun, m_blnDue, m_blnAddToBilling, m_blnLoadEditRow, m_blnSyncDisetujuiTgl;
        bool m_blnApproval, m_blnFlag;
        double dblRowHeight;
        int formWidth, formHeight, cintHeight;
        int iFormNo, cintDay, iMaxRowLock;
        /// <summary>
        /// Holds the last known row index of dvLingkup, updated by dvLingkup_PositionChanged, so
        /// other code can read it without querying the BindingContext again.
        /// </summary>
        int iPosLingkup;
        LorveNiaEnum.RefreshToolbarText iKodeTransaksi;
        Color backupColor, originalColor;
        ArrayList arrListMskBankBilling = new ArrayList();
        ArrayList arrListMskBankBillingDetail = new ArrayList();
        ArrayList arrListMskBankBillingVacationHotel = new ArrayList();
        ArrayList arrListMskBankBillingExpiringCovenant = new ArrayList();
        ArrayList arrListMskBankBillingSisaLimit = new ArrayList();

        ArrayList arrListAskKolektibilitasNasabah = new ArrayList();
        ArrayList arrListAskBisnislancar = new ArrayList();
        ArrayList arrListAskSideIncome = new ArrayList();
        ArrayList arrListAskKelengkapanJaminan = new ArrayList();
        ArrayList arrListAskExpiredFasilitas = new ArrayList();
        ArrayList arrListAskGrowthValueMutation = new ArrayList();
        ArrayList arrListAskGrowthValueJaminan = new ArrayList();
        ArrayList arrListAskRatioKecukupanJaminan = new ArrayList();

        DialogResult dlgResult;
        GeneralPurpose gp = new GeneralPurpose();
        /// <summary>
        /// These streams are owned by the form and closed in Dispose, so anything that stores one
        /// of them elsewhere must not use it after the form is disposed.
        /// </summary>
        MemoryStream memoryStreamKodePosisiMod = new MemoryStream();
        MemoryStream memorystreamKodeSegmentasi = new MemoryStream();
        MemoryStream memorystreamKodeJenisUsaha = new MemoryStream();
        MemoryStream memorystreamKodeKOLNasabah189 = new MemoryStream();

        TabControl tabControl1;
        TabPage tabPage1;
        TabPage tabPage2;
        Label label1;
        Label label2;
        TabPage tabPage3;
        Label label3;
        Label label4;
        DateTimePicker dateTimePicker1;
        DateTimePicker dateTimePicker2;
        DateTimePicker dateTimePicker3;
        DateTimePicker dateTimePicker4;
        DateTimePicker dateTimePicker5;
        ComboBox cboBankBilling;
        Label label5;
        Label label6;
        Label label7;
        HelpProvider hpLorveNia;
        AccPanel accPanel1;
        Label label8;
        DataView dvBankBilling;
        DataView dvBankBillingDetail;
        ComboBox comboBox1;
        DataView dataView1;
        DataView dataView2;
        DataView dataView3;
        dsCommon dsCommon1;
        DataView dataView4;
        CheckBox checkBox2;
        DataView dataView5;
        DataView dataView6;
        dsInventory dsInventory1;
        DataView dataView7;
        Label label9;
        TextBox textBox1;
        TextBox textBox2;
        TextBox textBox3;
        TextBox textBox4;
        DateTimePicker dateTimePicker6;
        Label label10;
        CheckBox checkBox3;
        DateTimePicker dateTimePicker7;
        Label label11;
        Button button1;
        Label label12;
        DateTimePicker dateTimePicker8;
        SplitContainerControl splitContainerControl1;
        GridControl gridControl1;
        GridView gridView1;
        GridView gridView2;
        GridColumn col1;
        GridColumn col2;
        GridColumn col3;
        GridColumn col4;
        GridColumn col5;
        GridColumn col6;
        GridColumn col7;
        GridColumn col8;
        GridColumn col9;
        GridColumn col10;
        GridColumn col11;
        GridColumn col12;
        SplitContainerControl splitContainerControl2;
        GridControl gridControl2;
        GridView gridView3;
        GridView gridView4;
        GridColumn col13;
        GridColumn col14;
        GridColumn col15;
        GridColumn col16;
        GridColumn col17;
        GridColumn col18;
        GridColumn col19;
        GridColumn col20;
        GridColumn col21;
        GridColumn col22;
        GridColumn col23;
        GridColumn col24;
        GridColumn col25;
        GridColumn col26;
        GridColumn col55;
        GridColumn col27;
        GridColumn col28;
        GridColumn col29;
        GridColumn col30;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        Button button2;
        Button button3;
        GridColumn col31;
        bk bk1;
        GridControl gridControl3;
        GridView gridView5;
        GridColumn col32;
        GridColumn col33;
        GridColumn col34;
        GridColumn col35;
        RepositoryItemTextEdit repositoryItemTextEdit1;
        GridColumn col36;
        RepositoryItemTextEdit TextAmount;
        GridColumn col37;
        RepositoryItemTextEdit repositoryItemTextEdit2;
        RepositoryItemDateEdit repositoryItemDateEdit1;
        RepositoryItemTextEdit repositoryItemTextEdit3;
        RepositoryItemDateEdit repositoryItemDateEdit2;
        CheckBox checkBox1;
        Label label13;
        DateTimePicker dateTimePicker9;
        GridColumn col38;
        GridColumn col39;
        RepositoryItemCheckEdit repositoryItemCheckEdit1;
        System.ComponentModel.Container components;

        public FrmBankBilling()
        {
            // The designer-built controls must exist before anything below uses them, because the
            // constructor later dereferences col55, hpLorveNia and the data views.
            InitializeComponent();
            InitializeItems();

            // The form number is copied from the static FrmMain.piFormNo at construction time, so
            // later changes to that static value do not affect this instance.
            iFormNo = FrmMain.piFormNo;
            tpSetTool = new ToolTip();

            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;

            // Width and height are captured after LoadLabel, so they record the size the form has
            // at the end of setup rather than any size set afterwards.
            formWidth = this.Width;
            formHeight = this.Height;

            // Gives col55 the application-wide numeric display format held in FrmMain.
            col55.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.hpLorveNia.HelpNamespace = FrmMain.pszHelpFile;

            // Each subscription goes through the form's own BindingContext, so the handlers fire
            // only when the currency manager for that exact view moves, for example through
            // navigation or a bound control selecting a new row.
            this.BindingContext[dvRow].PositionChanged += new EventHandler(CustomerIDChanged);
            this.BindingContext[dvBankBilling].PositionChanged += new EventHandler(RefreshDisplay);
            this.BindingContext[dvBankBillingDetail].PositionChanged += new EventHandler(DataHandlerPositionChanged);
            this.BindingContext[dvLingkup].PositionChanged += new EventHandler(dvLingkup_PositionChanged);
        }

        private void dvLingkup_PositionChanged(object sender, System.EventArgs e)
        {
            // The value is read back from the currency manager instead of from the event args,
            // because PositionChanged passes plain EventArgs with no position.
            iPosLingkup = this.BindingContext[dvLingkup].Position;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Only Escape is handled here, and every key, including Escape, still reaches
            // base.ProcessCmdKey, so this override never consumes a key.
            switch (keyData)
            {
                case System.Windows.Forms.Keys.Escape:
                    {
                        // When the first tab is not selected, Escape does nothing here beyond
                        // resetting m_blnApproval to false.
                        if ((tabControl1.SelectedIndex == 0))
                        {
                            // m_blnApproval is true only while cboBankBilling.Select() runs, so
                            // any focus or enter handler raised synchronously by that call sees
                            // true, and everything afterwards sees false.
                            this.m_blnApproval = true;
                            cboBankBilling.Select();
                        }
                        // This reset runs on every Escape whatever the tab, so m_blnApproval is
                        // always false after this method returns.
                        this.m_blnApproval = false;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, because finalizer-time
            // cleanup must not touch other managed objects.
            if (disposing)
            {
                // The four streams are disposed one after another with no guard, since they are
                // created in field initializers and are never null here.
                memoryStreamKodePosisiMod.Dispose();
                memorystreamKodeSegmentasi.Dispose();
                memorystreamKodeJenisUsaha.Dispose();
                memorystreamKodeKOLNasabah189.Dispose();
                // components is checked for null because it is only created when the designer adds
                // container-owned components.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base dispose runs on both paths so the Form can release its window handle and
            // its own resources.
            base.Dispose(disposing);
        }
    }
}
