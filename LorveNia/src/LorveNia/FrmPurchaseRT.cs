/*
 * Sets up the purchase RT screen, an MDI child form. The constructor shows a splash window, runs
 * DefineCommand and LoadLabel, applies the number formats from FrmMain to its grid columns, and
 * wires list-position and popup events. Two position handlers copy the current row index of
 * _dvDropDown and dvQ70 into _99_Row_Q and _Pos_MName_Q, so other members can read the last
 * selected row from a field. The ODBC commands, lists and memory streams are created once per form
 * instance as fields and shared by its members. ProcessCmdKey moves focus back to the query combo
 * box when Escape is pressed on the first tab, and holds _ButtonClick true only for the length of
 * that focus move.
 */
#pragma warning disable 1591
#region Using Directives


using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data.Odbc;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

// START TRANSLATE
// END TRANSLATE

#endregion

namespace LorveNia
{
    /// <summary>
    /// หน้าจอ Purchase RT
    /// </summary>
    public partial class FrmPurchaseRT : MDIForm
    {
        #region Variable

        /// <summary>
        /// _FrmSplash is created and shown at the very start of the constructor, before any other
        /// setup, so progress can be shown while commands and labels load.
        /// </summary>
        private FrmSplash _FrmSplash;
        private DevExpress.XtraReports.UI.XtraReport _XtraReport;

        private OdbcDataReader _dr;

        private LorveNiaEnum.RefreshToolbarText _RefreshToolbarText;
        private string _ExportPath;
        private string _ExportPath_a;
        private Color _orginalColor;
        private Color _HighlightColor;
        /// <summary>
        /// Its position is mirrored into _99_Row_Q through the binding manager handler hooked in
        /// the constructor.
        /// </summary>
        private DataView _dvDropDown;
        private DataRowView _rvEdit;

        /// <summary>
        /// The error provider and tooltip are field initializers, so they run before the
        /// constructor body and already exist when DefineCommand and LoadLabel are called.
        /// </summary>
        private ErrorProvider mscErrorProvider = new ErrorProvider();
        private ToolTip mscToolTip = new ToolTip();

        private bool _TabIndexOrder;
        /// <summary>
        /// Set to true only for the duration of the cQuery.Select call in ProcessCmdKey, then reset
        /// to false, so any handler reached during that focus change sees it true and sees it false
        /// again afterwards.
        /// </summary>
        private bool _ButtonClick;

        private bool _IsAdd;
        private bool _IsAdd_a;
        private bool _Lock;
        private bool _Chang;
        private bool _Chang2;
        private bool _Check_Lock;
        private bool _pbLock;
        private bool _pbAdd;
        private bool _pbEdit;
        private bool _CheckTS;         //กำหนดชนิด TS
        private bool _CheckTB;         //กำหนด TB
        private bool _CheckTD;         //กำหนด TD
        private bool _CheckTP;         //กำหนด TP
        private bool _CheckTQ;         //กำหนด TQ
        private bool _CheckR1;         //กำหนด R1
        private bool _CheckR2;         //กำหนด R2
        private bool _CheckTT_Year;    //คำนวณภาษี แบบปีละครั้ง
        /// <summary>
        /// Only this flag starts true; every other bool flag in this group takes the default false.
        /// </summary>
        private bool _CheckTT_D_Day = true;   //กำหนด วัน ครบ กำหนด อัตโนมัติ หั Checked
        private bool _Lock_TaxDate;    //ป้องกันการแก้ไข วันที่ภาษีมูลค่าเพิ่ม
        private bool _CheckTT;         //ภาษีมูลค่าเพิ่ม
        private bool _Chang3;

        private int _Last_Row_Q;
        private int _Rec_Row;
        private int _Rec_Col;
        private int _Rec_Col46;
        private int _Last_Row;
        //START TRANSLATE
        private int _99_Row;
        //END TRANSLATE
        private int _99_Row_Q;
        /// <summary>
        /// _FormWidth and _FormHeight capture the form's size once in the constructor, after
        /// LoadLabel has run, so they keep the size at that moment and not any later resize.
        /// </summary>
        private int _FormWidth;
        private int _FormHeight;
        private int _Show_Row;
        private int _PV_Editing;
        private int _Pos_MName;
        /// <summary>
        /// Mirrors the current position of dvQ70 and is updated by OnpositionChangedQ70, with -1
        /// when dvQ70 has no current row.
        /// </summary>
        private int _Pos_MName_Q;

        private double _TaxV1;
        private double _TaxV2;
        private double _TaxV3;
        private double _TaxV4;
        private double _TaxV5;
        private double _TaxV6;
        private double _TaxV7;
        private double _TaxV8;
        private double _TaxV;            //ยอดภาษี
        private double _TotalAmount;

        private string _Doc;
        private string _Arap;
        private string _Cus;
        private string _Car;
        private string _Trans;
        private string _Pro;
        /// <summary>
        /// These strings start empty rather than null, so they can be concatenated or compared at
        /// once; _Doc, _Arap, _Cus, _Car, _Trans, _Pro, _MName and _LastCode start null.
        /// </summary>
        private string _CA = "";
        private string _Exp = "";
        private string _Q = "";
        private string _Q2 = "";
        private string _MName;
        private string _Filter1 = "";
        private string _Filter2 = "";
        private string _Filter3 = "";
        private string _Filter4 = "";
        private string _LastCode;

        private DialogResult _DiaResult;  //เก็บค่าจาก Dialog ที่เรียกออกมาต่างๆ

        /// <summary>
        /// ArrayList stores items as object, so each value read back from these lists needs a cast
        /// to its real type; every list starts empty for each new form instance.
        /// </summary>
        private ArrayList _ReportName = new ArrayList();
        private ArrayList _ReportName2 = new ArrayList();
        private ArrayList _ReportName3 = new ArrayList();
        private ArrayList _ReportName4 = new ArrayList();
        private ArrayList _Memo_1 = new ArrayList();
        private ArrayList _Memo_2 = new ArrayList();
        private ArrayList _Memo_21 = new ArrayList();
        private ArrayList _Memo_22 = new ArrayList();
        private ArrayList _Memo_3 = new ArrayList();
        private ArrayList _Memo_4 = new ArrayList();
        private ArrayList _Memo1 = new ArrayList();
        private ArrayList _Memo2 = new ArrayList();
        private ArrayList _Memo3 = new ArrayList();
        private ArrayList _Memo4 = new ArrayList();
        private ArrayList _Memo11 = new ArrayList();
        private ArrayList _Memo21 = new ArrayList();
        private ArrayList _Memo31 = new ArrayList();
        private ArrayList _Memo41 = new ArrayList();
        private ArrayList _ReportRS_1 = new ArrayList();
        private ArrayList _ReportRS_2 = new ArrayList();
        private ArrayList _ReportRS_3 = new ArrayList();
        private ArrayList _ReportRS_4 = new ArrayList();
        private ArrayList _Doc_1 = new ArrayList();
        private ArrayList _Doc_2 = new ArrayList();

        /// <summary>
        /// Five empty in-memory streams owned by this form; their buffers grow as data is written
        /// and stay alive as long as the form holds them.
        /// </summary>
        private MemoryStream _MemoryStream1 = new MemoryStream();
        private MemoryStream _MemoryStream2 = new MemoryStream();
        private MemoryStream _MemoryStream3 = new MemoryStream();
        private MemoryStream _MemoryStream4 = new MemoryStream();
        private MemoryStream _MemoryStream5 = new MemoryStream();

        /// <summary>
        /// Each OdbcCommand starts with no connection and no command text; both must be set before
        /// an Execute call, otherwise ADO.NET throws InvalidOperationException.
        /// </summary>
        OdbcCommand mscCommand = new OdbcCommand();  //ถ่ายทอดค่า
        OdbcCommand mscCommand1 = new OdbcCommand(); //ถ่ายทอดค่า code_auto
        OdbcCommand mscCommand2 = new OdbcCommand(); //ถ่ายทอดค่าเพื่ออ่านเอกสาร
        OdbcCommand mscCommand3 = new OdbcCommand(); //ถ่ายทอดค่าเพื่ออ่านเมนูรายงาน
        OdbcCommand mscCommand4 = new OdbcCommand(); //ตัวอ่าน M_Doc
        OdbcCommand mscCommand5 = new OdbcCommand(); //ตัวบันทึก Serial
        OdbcCommand mscCommand6 = new OdbcCommand(); //ตัวอ่าน G_Setup เพื่อดึงข้อมูลมาใช้
        OdbcCommand mscCommand7 = new OdbcCommand(); //เก็บ Memo
        OdbcCommand mscCommand8 = new OdbcCommand(); //ตัวบันทึก Memo
        OdbcCommand mscCommand9 = new OdbcCommand(); //ตัวอ่าน M_Doc Head

        OdbcCommand mscCommand10 = new OdbcCommand(); //ตัวอ่าน M_PeriodLock
        OdbcCommand mscCommand11 = new OdbcCommand(); //ตัวอ่าน M_PeriodLock Head

        OdbcCommand mscCommand12 = new OdbcCommand(); //entry1
        OdbcCommand mscCommand13 = new OdbcCommand();
        OdbcCommand mscCommand14 = new OdbcCommand();
        OdbcCommand mscCommand15 = new OdbcCommand();
        OdbcCommand mscCommand16 = new OdbcCommand(); //invdata
        OdbcCommand mscCommand17 = new OdbcCommand(); //taxdata
        OdbcCommand mscCommand18 = new OdbcCommand(); //program
        OdbcCommand mscCommand19 = new OdbcCommand();
        OdbcCommand mscCommand20 = new OdbcCommand(); //Memo Head
        OdbcCommand mscCommand21 = new OdbcCommand(); //Delete All Memo
        OdbcCommand mscCommand22 = new OdbcCommand(); //จดบันทึกข้อความเงินรับ Memo
        OdbcCommand mscCommand23 = new OdbcCommand();
        OdbcCommand mscCommand24 = new OdbcCommand();
        OdbcCommand mscCommand25 = new OdbcCommand();
        OdbcCommand mscCommand26 = new OdbcCommand(); //Memo Head เฉพาะของตน
        OdbcCommand mscCommand27 = new OdbcCommand();
        OdbcCommand mscCommand28 = new OdbcCommand();
        OdbcCommand mscCommand29 = new OdbcCommand();

        OdbcCommand mscCommand30 = new OdbcCommand();
        OdbcCommand mscCommand31 = new OdbcCommand();
        OdbcCommand mscCommand32 = new OdbcCommand();
        OdbcCommand mscCommand33 = new OdbcCommand();
        OdbcCommand mscCommand34 = new OdbcCommand();
        OdbcCommand mscCommand35 = new OdbcCommand();
        OdbcCommand mscCommand36 = new OdbcCommand();
        OdbcCommand mscCommand37 = new OdbcCommand();
        OdbcCommand mscCommand38 = new OdbcCommand();
        OdbcCommand mscCommand39 = new OdbcCommand();

        OdbcCommand mscCommand40 = new OdbcCommand(); //Delete MM
        OdbcCommand mscCommand41 = new OdbcCommand(); //Delete MM

        OdbcCommand mscCommand42 = new OdbcCommand(); //ลบรายการขาย
        OdbcCommand mscCommand43 = new OdbcCommand(); //ลบรายหัวบิล Voucher
        OdbcCommand mscCommand44 = new OdbcCommand();
        OdbcCommand mscCommand45 = new OdbcCommand();
        OdbcCommand mscCommand46 = new OdbcCommand();
        OdbcCommand mscCommand47 = new OdbcCommand();

        /// <summary>
        /// Created with the form so the constructor can wrap it in mscPopup and hook the KeyDown
        /// and DoubleClick events of its view and grid.
        /// </summary>
        PopupDataGridUM mscPopupContainer = new PopupDataGridUM();
        Popup mscPopup;

        private GeneralPurpose _GeneralPurpose = new GeneralPurpose();

        private GridCheckMarksSR _GridCheckMark;

        private HelpProvider mpHelpProvider;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private AccPanel accPanel1;
        private AccPanel accPanel2;
        private ComboBox cQuery;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private dsCommon dsCommon1;
        private DataView dataView1;
        private DataView dvQComp;
        private DataView dataView2;
        private DataView dataView3;
        private DataView dataView4;
        private dsInventory dsInventory1;
        private DataView dataView5;
        private CheckBox checkBox2;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private GroupBox groupBox4;
        private TextBox textBox16;
        private TextBox textBox17;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private TextBox textBox18;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private DataView dataView6;
        private CheckBox checkBox3;
        private ComboBox comboBox5;
        private CheckBox checkBox4;
        private DataView dvQ70;
        private Label label21;
        private ComboBox comboBox6;
        private TextBox textBox19;
        private CheckBox checkBox5;
        private ComboBox comboBox7;
        private TextBox textBox20;
        private Button button1;
        private ListBox listBox1;
        private TabPage tabPage3;
        private DataView dataView7;
        private Label label22;
        private ComboBox comboBox8;
        private TabPage tabPage4;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private DataView dataView8;
        private Label label23;
        private Label label24;
        private Button button2;
        private DataView dataView9;
        private DateTimePicker dateTimePicker5;
        private Label label25;
        private AccPanel accPanel3;
        private DataView dataView10;
        private Button button3;
        private DataView dataView11;
        private TabPage tabPage5;
        private DateTimePicker dateTimePicker6;
        private Label label26;
        private Button button4;
        private Label label27;
        private DateTimePicker dateTimePicker7;
        private DataView dataView12;
        private DataView dataView13;
        private dsInventoryR dsInventoryR1;
        private DataView dataView14;
        private DataView dataView15;
        private CheckBox checkBox6;
        private SplitContainerControl splitContainerControl1;
        private ComboBox comboBox9;
        private ComboBox comboBox12;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn cUnitCostP;
        private GridColumn cUnitCostP_S;
        private GridView gridView7;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn cImportUnitCost;
        private GridColumn cDiscountUnitCost;
        private GridColumn cTransferUnitCost;
        private GridColumn gridColumn4;
        private GridColumn cImportUnitCostP;
        private GridColumn cDiscountUnitCostP;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn gridColumn8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private SplitContainerControl splitContainerControl2;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridView gridView3;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn cUnitCost2;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private SplitContainerControl splitContainerControl3;
        private GridControl gridControl3;
        private GridView gridView4;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn cUnitCost21;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn mcTransferQuantity;
        private GridColumn mcTransferAmount;
        private GridColumn gridColumn29;
        private DataView dataView16;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private GridControl gridControl4;
        private GridView gridView5;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn cQUMPrice;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private GridColumn cQOpenPeriod;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private GridColumn cQUnit;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private GridColumn gridColumn34;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private GridColumn gridColumn35;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private GridColumn gridColumn36;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn gridColumn37;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private GridColumn gridColumn38;
        private RepositoryItemTextEdit repositoryItemTextEdit8;
        private GridColumn gridColumn39;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumn40;
        private RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private GridControl gridControl5;
        private GridView gridView6;
        private GridColumn gridColumn41;
        private GridColumn gridColumn42;
        private RepositoryItemTextEdit repositoryItemTextEdit10;
        private GridColumn gridColumn43;
        private RepositoryItemTextEdit repositoryItemTextEdit11;
        private GridColumn gridColumn44;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private GridColumn gridColumn45;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private GridColumn gridColumn46;
        private RepositoryItemTextEdit repositoryItemTextEdit12;
        private GridColumn gridColumn47;
        private RepositoryItemTextEdit repositoryItemTextEdit13;
        private GridColumn cQQuantity;
        private RepositoryItemTextEdit repositoryItemTextEdit14;
        private GridColumn cQTQuantity;
        private RepositoryItemTextEdit TextQuantityBac;
        private GridColumn gridColumn48;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private GridColumn gridColumn49;
        private RepositoryItemTextEdit repositoryItemTextEdit15;
        private GridColumn gridColumn50;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private GridColumn gridColumn51;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private Popup gridHelper1;
        private GridColumn gridColumn52;
        private GridColumn gridColumn53;
        private GridColumn gridColumn54;
        private GridColumn gridColumn55;
        private DataView dataView17;
        private GridControl gridControl6;
        private GridView gridView8;
        private GridColumn gridColumn56;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private GridColumn gridColumn57;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private GridColumn gridColumn58;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private GridColumn cQAmount;
        private RepositoryItemTextEdit repositoryItemTextEdit16;
        private ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.IContainer components;
        private Button button5;
        private TextBox textBox21;
        private GridControl gridControl7;
        private GridView gridView9;
        private GridColumn gridColumn59;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private GridColumn gridColumn60;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private GridColumn cQUnitPrice;
        private GridColumn gridColumn61;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn62;
        private GridColumn gridColumn63;
        private Button button6;
        private SplitContainerControl splitContainerControl4;
        private SplitContainerControl splitContainerControl5;
        private ToolStripMenuItem toolStripMenuItem1;
        private RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;
        private CustomGridView customGridView1;
        private GridColumn gridColumn64;
        private GridColumn gridColumn65;
        private GridColumn gridColumn66;
        private ToolStripMenuItem toolStripMenuItem2;

        /// <summary>
        /// สร้างหน้าจอ Purchase RT
        /// </summary>
        public FrmPurchaseRT()
        {
            // Show returns immediately, so Application.DoEvents pumps pending window messages and
            // lets the splash paint before the setup below keeps the UI thread busy.
            _FrmSplash = new FrmSplash();
            _FrmSplash.Show();
            Application.DoEvents();

            // piProgress is read through the FrmSplash type, so it is static; Refresh forces the
            // shown instance to repaint at once. The value goes to 5 here and to 10 after the
            // labels are loaded.
            FrmSplash.piProgress = 5;
            _FrmSplash.Refresh();

            // The grid columns and controls used below have no field initializers, so they must be
            // assigned before the format lines run; keep those lines after these two calls.
            DefineCommand();  //นิยาม
            LoadLabel();

            // The back color comes from a static member of FrmMain, so this form takes the same
            // color as any other form that reads it.
            BackColor = FrmMain.pcSkillColor;

            _FormWidth = Width;     //กรอบ
            _FormHeight = Height;   //กรอบ

            FrmSplash.piProgress = 10;
            _FrmSplash.Refresh();

            // The cost and price columns all take FrmMain.pszNumberF0, so changing that one string
            // changes how each of these columns displays its numbers.
            cImportUnitCost.DisplayFormat.FormatString = FrmMain.pszNumberF0;    //ราคาทุน ค่าขนส่ง
            cDiscountUnitCost.DisplayFormat.FormatString = FrmMain.pszNumberF0;   //ราคาทุน ส่วนลด
            cTransferUnitCost.DisplayFormat.FormatString = FrmMain.pszNumberF0;   //ราคา/หน่วย

            cImportUnitCostP.DisplayFormat.FormatString = FrmMain.pszNumberF0;    //ค่าขนส่ง (ย่อย)
            cDiscountUnitCostP.DisplayFormat.FormatString = FrmMain.pszNumberF0;  //ส่วนลด (ย่อย)
            cUnitCostP.DisplayFormat.FormatString = FrmMain.pszNumberF0;          //ราคา/หน่วย (ย่อย)
            cUnitCostP_S.DisplayFormat.FormatString = FrmMain.pszNumberF0;        //ราคา/สต๊อก

            cUnitCost2.DisplayFormat.FormatString = FrmMain.pszNumberF0;          //ราคาทุน/หน่วย
            cUnitCost21.DisplayFormat.FormatString = FrmMain.pszNumberF0;          //ราคาทุน/หน่วย

            mcTransferQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;  //ยกมา จำนวน
            mcTransferAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            // Each of the first three group summaries of gridView7 gets a display format built by
            // wrapping the number format between two decoded strings; GroupSummary must hold at
            // least three items, or the indexer throws.
            gridView7.GroupSummary[0].DisplayFormat = StringDecoder.Decode(59668) + FrmMain.pszNumberF0 + StringDecoder.Decode(59656);
            gridView7.GroupSummary[1].DisplayFormat = StringDecoder.Decode(59668) + FrmMain.pszNumberF0 + StringDecoder.Decode(59656);
            gridView7.GroupSummary[2].DisplayFormat = StringDecoder.Decode(59668) + FrmMain.pszNumberF0 + StringDecoder.Decode(59656);

            // Pointing HelpNamespace at the help file from FrmMain lets controls whose help is set
            // through mpHelpProvider open that file when F1 is pressed.
            mpHelpProvider.HelpNamespace = FrmMain.pszHelpFile;

            //dvQComp
            BindingContext[dvQComp].PositionChanged += new EventHandler(OnpositionChangedCM);

            // mscPopup wraps mscPopupContainer, so the popup and the event handlers hooked on its
            // view and grid below refer to the same container instance.
            mscPopup = new Popup(mscPopupContainer);

            cQUMPrice.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            cQOpenPeriod.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            // cQUnit, and cQUnitPrice below, use pszNumberF000 instead of pszNumberF0, so these
            // two columns show a different number format from the quantity and amount columns.
            cQUnit.DisplayFormat.FormatString = FrmMain.pszNumberF000;

            cQQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            cQTQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            cQAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            cQUnitPrice.DisplayFormat.FormatString = FrmMain.pszNumberF000;

            // BindingContext returns one binding manager per data source on this form, so this
            // handler fires whenever any control bound to _dvDropDown moves the current row, and
            // it stores the new index in _99_Row_Q.
            BindingContext[_dvDropDown].PositionChanged += new EventHandler(OnpositionChangedQ30);
            // The same pattern applies to dvQ70, whose position is kept in _Pos_MName_Q.
            BindingContext[dvQ70].PositionChanged += new EventHandler(OnpositionChangedQ70);

            // KeyDown on the popup's view and DoubleClick on its grid both go to the Q handlers,
            // so the popup list can be driven from either the keyboard or the mouse.
            mscPopupContainer.viewPopup.KeyDown += new KeyEventHandler(mscPopupContainerQ_KeyDown);
            mscPopupContainer.gridPopup.DoubleClick += new EventHandler(mscPopupContainerQ_DoubleClick);
        }

        private void OnpositionChangedQ30(Object sender, EventArgs e)
        {
            // Reading Position from the manager rather than from sender keeps the value tied to
            // _dvDropDown; for example, an empty view gives -1 here.
            _99_Row_Q = BindingContext[_dvDropDown].Position;
        }

        private void OnpositionChangedQ70(Object sender, EventArgs e)
        {
            _Pos_MName_Q = BindingContext[dvQ70].Position;
        }

        /// <summary>
        /// Uses the standard EventArgs signature, so it can be attached to the change event of any
        /// control; it ignores sender and e and always calls EditValue.
        /// </summary>
        private void EditValueChanged(object sender, EventArgs e)
        {
            EditValue();
        }

        #endregion

        /// <summary>
        /// Keystroke detected
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is acted on only while the first tab page is selected; on the other tabs the
            // key goes straight to the base handler.
            if (keyData == Keys.Escape && tabControl1.SelectedIndex == 0)
            {
                // _ButtonClick is raised before Select and lowered right after, so focus events
                // that Select raises synchronously see it true.
                _ButtonClick = true;

                cQuery.Select();

                _ButtonClick = false;
            }

            // The key is always passed on to the base class, so Escape is not swallowed here, and
            // the base return value decides whether the key counts as handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
