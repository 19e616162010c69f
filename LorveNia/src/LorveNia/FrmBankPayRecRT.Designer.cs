using System.Data;
using LorveNia;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmBankPayRecRT : MDIForm
    {

        private OdbcDataReader rMemberCheck;
        dsAccount dsMemberCheck;
        System.Data.DataView dvAccount;
        System.Data.DataView dvPayTo;
        System.Data.DataView dvBankTran2;
        System.Data.DataRowView odrowSelected;
        System.Windows.Forms.DataGridTextBoxColumn BankNameCol;
                
        // Declare ToolTip
        System.Windows.Forms.ToolTip ToolTip = default(System.Windows.Forms.ToolTip);

        //Record Navigator
        string sFirst = null;
        string sBack = null;
        string sNext = null;
        string sLast = null;
        string sAdd = null;
        string sEdit = null;
        string sDelete = null;
        string sRefresh = null;
        string sFind = null;
        string sPrint = null;

        string sLineNo = null;
        string sAccountID = null;
        string sITEM_STRUCTURE_ID = null;
        string sProjectID = null;
        string sClassID = null;
        string sTotal = "";

        bool bABA = false;
        bool bAdd = false;
        bool bEdit = false;
        bool bDelete = false;
        bool bRefresh = false;
        bool bFirstLoad = true;
        bool bFind = false;
        bool bPrint = false;
        bool bCopy = false;
        bool bSave = false;
        bool bCancel = false;
        bool bPost = false;
        bool bVoid = false;
        bool bChanged = false;
        bool bClosing = false;
        bool bAllowEdit = true;
        bool bReversal = false;
        bool bPosted = false;
        bool bShowGst = true;
        bool bNavi = false;

        double dExchangeRate = 1d;
        double dGst = 0;
        double dLastTotal = 0;
        double dAmount = 0;
        double dTotalAmount = 0;
        double dTotalAmount2 = 0;

        int rowscount = 0;
        int iFormNo = 0;
        int iHeight;
        int iWidth;
        int iModuleNo = 0;
        int iRowIndex = 0;
        int iColIndex = 0;

        string sMode = null;
        string sMode2 = null;
        string sMainBizCategory = "";
        string sMainBizType = "";
        string sSelectedCode;
        LorveNiaEnum.RefreshToolbarText eRefreshToolbarText;

        Color cEditRecordColor;
        Color cNewRecordColor;

        DialogResult eMsgBox;

        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox txtTranCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.HelpProvider hpGeneral;
        private AccPanel accPanel1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.DateTimePicker dateTimePicker6;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Data.DataView dataView1;
        private System.Data.DataView dataView2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Data.DataView dataView3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Data.DataView dataView4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Data.DataView dataView5;
        private System.Windows.Forms.ComboBox comboBox4;
        private dsCommon dsCommon1;
        private System.Data.DataView dataView6;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Data.DataView dataView7;
        private System.Data.DataView dataView8;
        private dsInventory dsInventory1;
        private System.Data.DataView dataView9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label19;
        private AccPanel accPanel2;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private dsBank dsBank1;
        private DevExpress.XtraGrid.GridControl grid1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col1;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col2;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col3;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col4;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col5;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col6;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col7;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col8;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col9;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col10;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col11;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col12;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col13;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col14;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col15;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col16;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col17;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col18;
        private DevExpress.XtraGrid.Columns.GridColumn grid1Col19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.GridControl grid2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col1;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col2;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col3;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col4;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col5;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col6;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col7;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col8;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col9;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col10;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col11;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col12;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col13;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col14;
        private DevExpress.XtraGrid.Columns.GridColumn grid2ColBAmt;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col16;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col17;
        private DevExpress.XtraGrid.Columns.GridColumn grid2Col18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col1;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col2;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col3;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col4;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col5;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col6;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col7;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col8;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col9;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col10;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col11;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col12;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col13;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col14;
        private DevExpress.XtraGrid.Columns.GridColumn grid3ColBAmt;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col16;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col17;
        private DevExpress.XtraGrid.Columns.GridColumn grid3Col18;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.Button button5;
        private bk bk1;
        private DevExpress.XtraGrid.GridControl grid4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn grid4Col1;
        private DevExpress.XtraGrid.Columns.GridColumn grid4Col2;
        private DevExpress.XtraGrid.Columns.GridColumn grid4Col3;
        private DevExpress.XtraGrid.Columns.GridColumn grid4Col4;
        private DevExpress.XtraGrid.Columns.GridColumn grid4Col5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private bk bk2;
        private bk bk3;
        private bk bk4;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

        private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();
        private RepAccount repAccount = new RepAccount();
        private OdbcCommand cmd1 = new OdbcCommand();
        private OdbcCommand cmd2 = new OdbcCommand();
        private OdbcCommand cmd3 = new OdbcCommand();
        private OdbcCommand cmd4 = new OdbcCommand();
        private OdbcCommand cmd5 = new OdbcCommand();
        private OdbcCommand cmd6 = new OdbcCommand();
        private OdbcCommand cmd7 = new OdbcCommand();
        private OdbcCommand cmd8 = new OdbcCommand();
        private OdbcCommand cmd9 = new OdbcCommand();
        private OdbcCommand cmd10 = new OdbcCommand();
        private OdbcCommand cmd11 = new OdbcCommand();
        private OdbcCommand cmd12 = new OdbcCommand();
        private OdbcCommand cmd13 = new OdbcCommand();
        private OdbcCommand cmd14 = new OdbcCommand();
        private OdbcCommand cmd15 = new OdbcCommand();
        private OdbcCommand cmd16 = new OdbcCommand();
        private OdbcCommand cmd17 = new OdbcCommand();
        private OdbcCommand cmd18 = new OdbcCommand();
        private OdbcCommand cmd19 = new OdbcCommand();
        private OdbcCommand cmd20 = new OdbcCommand();
        private OdbcCommand cmd21 = new OdbcCommand();
        private OdbcCommand cmd22 = new OdbcCommand();
        private OdbcCommand cmd23 = new OdbcCommand();
        private OdbcCommand cmd24 = new OdbcCommand();
        private OdbcCommand cmd25 = new OdbcCommand();
        private OdbcCommand cmd26 = new OdbcCommand();
        private OdbcCommand cmd27 = new OdbcCommand();
        private OdbcCommand cmd28 = new OdbcCommand();
        private OdbcCommand cmd29 = new OdbcCommand();
        private OdbcCommand cmd30 = new OdbcCommand();
        private OdbcCommand cmd31 = new OdbcCommand();
        private OdbcCommand cmd32 = new OdbcCommand();
        private OdbcCommand cmd33 = new OdbcCommand();
        private OdbcCommand cmd34 = new OdbcCommand();
        private OdbcCommand cmd35 = new OdbcCommand();
        private OdbcCommand cmd36 = new OdbcCommand();
        private OdbcCommand cmd37 = new OdbcCommand();

        private System.Collections.ArrayList alList1 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList2 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList3 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList4 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList5 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList6 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList7 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList8 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList9 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList10 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList11 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList12 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList13 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList14 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList15 = new System.Collections.ArrayList();
        private System.Collections.ArrayList alList16 = new System.Collections.ArrayList();

        private GeneralPurpose generalPurpose = new GeneralPurpose();

        private System.IO.MemoryStream msLayout1 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msLayout2 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msLayout3 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msLayout4 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msLayout5 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msLayout6 = new System.IO.MemoryStream();
        private System.IO.MemoryStream msLayout7 = new System.IO.MemoryStream();

        public FrmBankPayRecRT()
        {
            InitializeComponent();
            this.LoadBusinessCategory();
            

            iFormNo = FrmMain.piFormNo;

            //Create the ToolTip
            ToolTip = new System.Windows.Forms.ToolTip();
         
            if (FrmMain.pbIsUpdateAC == false)
            {
                DisableEditing();
            }
            LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;

            this.iWidth = this.Width;
            this.iHeight = this.Height;

            hpGeneral.HelpNamespace = FrmMain.pszHelpFile;
            grid2ColBAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            grid3ColBAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            this.BindingContext[dvPayTo].PositionChanged += this.BankPaymentSelectedIndexChanged;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool retValue = false;
            

            switch (keyData)
            {
                case System.Windows.Forms.Keys.Escape:

                    switch (tabControl2.SelectedIndex)
                    {
                        case 0:
                            bNavi = true;
                            txtTranCode.Select();
                            break;
                        default:
                            break;
                    }

                    bNavi = false;

                    break;
            }

            retValue =  base.ProcessCmdKey(ref msg, keyData);
            return retValue;
        }

           
    }
}
