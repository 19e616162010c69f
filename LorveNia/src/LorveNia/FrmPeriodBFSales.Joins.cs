using DevExpress.XtraEditors.Repository;
using SpreadsheetGear;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LorveNia
{
	// FrmPeriodBFSales.cs declares the class's fields in word names; the short names here are those
	// fields, and the short method names run the word-named methods of the Toolbar, Save, Records and
	// Detail parts.
	public partial class FrmPeriodBFSales
	{
		/// <summary>The unit popup (popupGrid) under the short names of the other parts.</summary>
		private class UMNames
		{
			/// <summary>
			/// Kept for the wrapper's life; each property reads through p on every call, so
			/// controls swapped inside the popup are seen, but a new popupGrid assigned to the form
			/// is not.
			/// </summary>
			readonly PopupDataGridUM p;
			internal UMNames(PopupDataGridUM p) { this.p = p; }
			/// <summary>
			/// orv and GridControl return the same control under the names used by different parts,
			/// so a change to one is a change to both.
			/// </summary>
			internal DevExpress.XtraGrid.GridControl orv { get { return p.gridPopup; } }
			internal DevExpress.XtraGrid.GridControl GridControl { get { return p.gridPopup; } }
			/// <summary>
			/// ory and GridView are likewise one view under two names.
			/// </summary>
			internal GridView ory { get { return p.viewPopup; } }
			internal GridView GridView { get { return p.viewPopup; } }
			internal GridColumn orw { get { return p.colId; } }
			internal GridColumn orx { get { return p.colName; } }
		}

		/// <summary>
		/// Cache for anui; nothing here resets it.
		/// </summary>
		private UMNames anuiNames;
		/// <summary>
		/// Built on first read from whatever popupGrid holds then, and never rebuilt. Read it only
		/// after popupGrid is assigned: a wrapper made over null is kept, and every property read
		/// on it then throws NullReferenceException.
		/// </summary>
		private UMNames anui { get { return anuiNames ?? (anuiNames = new UMNames(popupGrid)); } }

		/// <summary>
		/// Each short name below reads and writes its word-named field directly, with no copy or
		/// check; assigning through a short name replaces the object the word-named code sees, and
		/// the reverse.
		/// </summary>
		private FrmSplash anta { get { return splashForm; } set { splashForm = value; } }
		/// <summary>
		/// Short and word names are numbered separately: antb is cmdQuery01, antg cmdQuery06, antz
		/// cmdQuery25. Match them by the field in each getter, not by letter order.
		/// </summary>
		private OdbcCommand antb { get { return cmdQuery01; } set { cmdQuery01 = value; } }
		private OdbcCommand antg { get { return cmdQuery06; } set { cmdQuery06 = value; } }
		private OdbcCommand anth { get { return cmdQuery07; } set { cmdQuery07 = value; } }
		private OdbcCommand antk { get { return cmdQuery10; } set { cmdQuery10 = value; } }
		private OdbcCommand antl { get { return cmdQuery11; } set { cmdQuery11 = value; } }
		private OdbcCommand antm { get { return cmdQuery12; } set { cmdQuery12 = value; } }
		private OdbcCommand ants { get { return cmdQuery18; } set { cmdQuery18 = value; } }
		private OdbcCommand antt { get { return cmdQuery19; } set { cmdQuery19 = value; } }
		private OdbcCommand antu { get { return cmdQuery20; } set { cmdQuery20 = value; } }
		private OdbcCommand antv { get { return cmdQuery21; } set { cmdQuery21 = value; } }
		private OdbcCommand antz { get { return cmdQuery25; } set { cmdQuery25 = value; } }
		private OdbcCommand anua { get { return cmdQuery26; } set { cmdQuery26 = value; } }
		/// <summary>
		/// One reader field shared with the word-named code; a reader opened through either name is
		/// the one the other name sees.
		/// </summary>
		private OdbcDataReader anub { get { return dataReader; } set { dataReader = value; } }
		private ToolTip anuc { get { return toolTip; } set { toolTip = value; } }
		private LorveNiaEnum.RefreshToolbarText anud { get { return refreshToolbarText; } set { refreshToolbarText = value; } }
		private Color anue { get { return colorPrimary; } set { colorPrimary = value; } }
		private Color anuf { get { return colorSecondary; } set { colorSecondary = value; } }
		private DataView anug { get { return dvDetail; } set { dvDetail = value; } }
		private Popup anuj { get { return popup; } set { popup = value; } }
		/// <summary>
		/// anuo to anvd map to flag4 through flag19 in order; aodw, further down, maps to flag20.
		/// </summary>
		private bool anuo { get { return flag4; } set { flag4 = value; } }
		private bool anup { get { return flag5; } set { flag5 = value; } }
		private bool anuq { get { return flag6; } set { flag6 = value; } }
		private bool anur { get { return flag7; } set { flag7 = value; } }
		private bool anus { get { return flag8; } set { flag8 = value; } }
		private bool anut { get { return flag9; } set { flag9 = value; } }
		private bool anuu { get { return flag10; } set { flag10 = value; } }
		private bool anuv { get { return flag11; } set { flag11 = value; } }
		private bool anuw { get { return flag12; } set { flag12 = value; } }
		private bool anux { get { return flag13; } set { flag13 = value; } }
		private bool anuy { get { return flag14; } set { flag14 = value; } }
		private bool anuz { get { return flag15; } set { flag15 = value; } }
		private bool anva { get { return flag16; } set { flag16 = value; } }
		private bool anvb { get { return flag17; } set { flag17 = value; } }
		private bool anvc { get { return flag18; } set { flag18 = value; } }
		private bool anvd { get { return flag19; } set { flag19 = value; } }
		/// <summary>
		/// anve, anvf and anvl take intValue1, intValue2 and intValue5; anvg and anvh are
		/// formHeight and formWidth, height first.
		/// </summary>
		private int anve { get { return intValue1; } set { intValue1 = value; } }
		private int anvf { get { return intValue2; } set { intValue2 = value; } }
		private int anvg { get { return formHeight; } set { formHeight = value; } }
		private int anvh { get { return formWidth; } set { formWidth = value; } }
		/// <summary>
		/// A stored position: it changes only when assigned, not when a binding moves.
		/// </summary>
		private int anvk { get { return currentPosition; } set { currentPosition = value; } }
		private int anvl { get { return intValue5; } set { intValue5 = value; } }
		private string anvm { get { return strValue1; } set { strValue1 = value; } }
		/// <summary>
		/// anvn to anvx map to amount1 through amount11 in order; anvy is factor.
		/// </summary>
		private double anvn { get { return amount1; } set { amount1 = value; } }
		private double anvo { get { return amount2; } set { amount2 = value; } }
		private double anvp { get { return amount3; } set { amount3 = value; } }
		private double anvq { get { return amount4; } set { amount4 = value; } }
		private double anvr { get { return amount5; } set { amount5 = value; } }
		private double anvs { get { return amount6; } set { amount6 = value; } }
		private double anvt { get { return amount7; } set { amount7 = value; } }
		private double anvu { get { return amount8; } set { amount8 = value; } }
		private double anvv { get { return amount9; } set { amount9 = value; } }
		private double anvw { get { return amount10; } set { amount10 = value; } }
		private double anvx { get { return amount11; } set { amount11 = value; } }
		private double anvy { get { return factor; } set { factor = value; } }
		private string anvz { get { return strValue2; } set { strValue2 = value; } }
		private string anwa { get { return strValue3; } set { strValue3 = value; } }
		private string anwb { get { return strValue4; } set { strValue4 = value; } }
		private string anwc { get { return strValue5; } set { strValue5 = value; } }
		private string anwd { get { return strValue6; } set { strValue6 = value; } }
		private DialogResult anwe { get { return dialogResult; } set { dialogResult = value; } }
		/// <summary>
		/// anwg to anwv map to list2 through list17, and anwx to anxd to list19 through list25.
		/// Setting one replaces the list object, so code still holding the old list keeps its old
		/// contents.
		/// </summary>
		private ArrayList anwg { get { return list2; } set { list2 = value; } }
		private ArrayList anwh { get { return list3; } set { list3 = value; } }
		private ArrayList anwi { get { return list4; } set { list4 = value; } }
		private ArrayList anwj { get { return list5; } set { list5 = value; } }
		private ArrayList anwk { get { return list6; } set { list6 = value; } }
		private ArrayList anwl { get { return list7; } set { list7 = value; } }
		private ArrayList anwm { get { return list8; } set { list8 = value; } }
		private ArrayList anwn { get { return list9; } set { list9 = value; } }
		private ArrayList anwo { get { return list10; } set { list10 = value; } }
		private ArrayList anwp { get { return list11; } set { list11 = value; } }
		private ArrayList anwq { get { return list12; } set { list12 = value; } }
		private ArrayList anwr { get { return list13; } set { list13 = value; } }
		private ArrayList anws { get { return list14; } set { list14 = value; } }
		private ArrayList anwt { get { return list15; } set { list15 = value; } }
		private ArrayList anwu { get { return list16; } set { list16 = value; } }
		private ArrayList anwv { get { return list17; } set { list17 = value; } }
		private ArrayList anwx { get { return list19; } set { list19 = value; } }
		private ArrayList anwy { get { return list20; } set { list20 = value; } }
		private ArrayList anwz { get { return list21; } set { list21 = value; } }
		private ArrayList anxa { get { return list22; } set { list22 = value; } }
		private ArrayList anxb { get { return list23; } set { list23 = value; } }
		private ArrayList anxc { get { return list24; } set { list24 = value; } }
		private ArrayList anxd { get { return list25; } set { list25 = value; } }
		private HelpProvider anxe { get { return helpProvider; } set { helpProvider = value; } }
		/// <summary>
		/// anxg and anxh are tabPage1 and tabPage2; aoae, further down, is tabPage3.
		/// </summary>
		private TabPage anxg { get { return tabPage1; } set { tabPage1 = value; } }
		private TabPage anxh { get { return tabPage2; } set { tabPage2 = value; } }
		private AccPanel anxi { get { return accPanel; } set { accPanel = value; } }
		/// <summary>
		/// Combo boxes: anxk is comboBox1, anyi and anyj comboBox2 and comboBox3, anyt and anyu
		/// comboBox4 and comboBox5, anzo comboBox6, anzr comboBox7, anzt comboBox8.
		/// </summary>
		private ComboBox anxk { get { return comboBox1; } set { comboBox1 = value; } }
		/// <summary>
		/// Labels run label1 to label5 here and label6 to label20 from anyw; anzp, anzu, anzw and
		/// aoaa then take label21 to label24, and aodj to aodm label25 to label28.
		/// </summary>
		private Label anxl { get { return label1; } set { label1 = value; } }
		private Label anxm { get { return label2; } set { label2 = value; } }
		private Label anxn { get { return label3; } set { label3 = value; } }
		private Label anxo { get { return label4; } set { label4 = value; } }
		private Label anxp { get { return label5; } set { label5 = value; } }
		/// <summary>
		/// anxq is textBox1; anyb to anyh are textBox2 to textBox8, anyr and anys textBox16 and
		/// textBox17, anzq textBox19, aoad textBox21, and aodf to aodi textBox22 to textBox25.
		/// </summary>
		private TextBox anxq { get { return textBox1; } set { textBox1 = value; } }
		private dsCommon anxr { get { return dsCommon1; } set { dsCommon1 = value; } }
		/// <summary>
		/// anxs to anxu are dataView1 to dataView3; anxy is dataView6, aoaf dataView9 and aodd
		/// dataView11, while anug holds dvDetail.
		/// </summary>
		private DataView anxs { get { return dataView1; } set { dataView1 = value; } }
		private DataView anxt { get { return dataView2; } set { dataView2 = value; } }
		private DataView anxu { get { return dataView3; } set { dataView3 = value; } }
		private dsInventory anxx { get { return dsInventory1; } set { dsInventory1 = value; } }
		private DataView anxy { get { return dataView6; } set { dataView6 = value; } }
		/// <summary>
		/// anxz is checkBox2 and anzx checkBox3; anya is groupBox3.
		/// </summary>
		private CheckBox anxz { get { return checkBox2; } set { checkBox2 = value; } }
		private System.Windows.Forms.GroupBox anya { get { return groupBox3; } set { groupBox3 = value; } }
		private TextBox anyb { get { return textBox2; } set { textBox2 = value; } }
		private TextBox anyc { get { return textBox3; } set { textBox3 = value; } }
		private TextBox anyd { get { return textBox4; } set { textBox4 = value; } }
		private TextBox anye { get { return textBox5; } set { textBox5 = value; } }
		private TextBox anyf { get { return textBox6; } set { textBox6 = value; } }
		private TextBox anyg { get { return textBox7; } set { textBox7 = value; } }
		private TextBox anyh { get { return textBox8; } set { textBox8 = value; } }
		private ComboBox anyi { get { return comboBox2; } set { comboBox2 = value; } }
		private ComboBox anyj { get { return comboBox3; } set { comboBox3 = value; } }
		private TextBox anyr { get { return textBox16; } set { textBox16 = value; } }
		private TextBox anys { get { return textBox17; } set { textBox17 = value; } }
		private ComboBox anyt { get { return comboBox4; } set { comboBox4 = value; } }
		private ComboBox anyu { get { return comboBox5; } set { comboBox5 = value; } }
		private Label anyw { get { return label6; } set { label6 = value; } }
		private Label anyx { get { return label7; } set { label7 = value; } }
		private Label anyy { get { return label8; } set { label8 = value; } }
		private Label anyz { get { return label9; } set { label9 = value; } }
		private Label anza { get { return label10; } set { label10 = value; } }
		private Label anzb { get { return label11; } set { label11 = value; } }
		private Label anzc { get { return label12; } set { label12 = value; } }
		private Label anzd { get { return label13; } set { label13 = value; } }
		private Label anze { get { return label14; } set { label14 = value; } }
		private Label anzf { get { return label15; } set { label15 = value; } }
		private Label anzg { get { return label16; } set { label16 = value; } }
		private Label anzh { get { return label17; } set { label17 = value; } }
		private Label anzi { get { return label18; } set { label18 = value; } }
		private Label anzj { get { return label19; } set { label19 = value; } }
		private Label anzk { get { return label20; } set { label20 = value; } }
		/// <summary>
		/// anzl is dtpDate and anzm dateTimePicker2; dateTimePicker1 is aoab further down.
		/// </summary>
		private DateTimePicker anzl { get { return dtpDate; } set { dtpDate = value; } }
		private DateTimePicker anzm { get { return dateTimePicker2; } set { dateTimePicker2 = value; } }
		private ComboBox anzo { get { return comboBox6; } set { comboBox6 = value; } }
		private Label anzp { get { return label21; } set { label21 = value; } }
		private TextBox anzq { get { return textBox19; } set { textBox19 = value; } }
		private ComboBox anzr { get { return comboBox7; } set { comboBox7 = value; } }
		private ComboBox anzt { get { return comboBox8; } set { comboBox8 = value; } }
		private Label anzu { get { return label22; } set { label22 = value; } }
		private ListBox anzv { get { return listBox1; } set { listBox1 = value; } }
		private Label anzw { get { return label23; } set { label23 = value; } }
		private CheckBox anzx { get { return checkBox3; } set { checkBox3 = value; } }
		private Button anzy { get { return button1; } set { button1 = value; } }
		private Label aoaa { get { return label24; } set { label24 = value; } }
		private DateTimePicker aoab { get { return dateTimePicker1; } set { dateTimePicker1 = value; } }
		private TextBox aoad { get { return textBox21; } set { textBox21 = value; } }
		private TabPage aoae { get { return tabPage3; } set { tabPage3 = value; } }
		private DataView aoaf { get { return dataView9; } set { dataView9 = value; } }
		/// <summary>
		/// aoai and aoaj are gridView1 and gridView2; aobb and aocc, further down, are gridView3
		/// and gridView4.
		/// </summary>
		private GridView aoai { get { return gridView1; } set { gridView1 = value; } }
		private GridView aoaj { get { return gridView2; } set { gridView2 = value; } }
		/// <summary>
		/// gridColumn1 to gridColumn40 follow in order from here to aoda, but the short names skip
		/// letters, so match by the field each getter returns.
		/// </summary>
		private GridColumn aoak { get { return gridColumn1; } set { gridColumn1 = value; } }
		private GridColumn aoal { get { return gridColumn2; } set { gridColumn2 = value; } }
		private GridColumn aoam { get { return gridColumn3; } set { gridColumn3 = value; } }
		private GridColumn aoan { get { return gridColumn4; } set { gridColumn4 = value; } }
		private GridColumn aoao { get { return gridColumn5; } set { gridColumn5 = value; } }
		private GridColumn aoap { get { return gridColumn6; } set { gridColumn6 = value; } }
		/// <summary>
		/// The seven lookup edits repositoryItemLookUpEdit1 to 7 are aoaq, aoay, aobt, aocl, aocw,
		/// aocy and aodb.
		/// </summary>
		private RepositoryItemLookUpEdit aoaq { get { return repositoryItemLookUpEdit1; } set { repositoryItemLookUpEdit1 = value; } }
		private GridColumn aoar { get { return gridColumn7; } set { gridColumn7 = value; } }
		private GridColumn aoas { get { return gridColumn8; } set { gridColumn8 = value; } }
		private GridColumn aoat { get { return gridColumn9; } set { gridColumn9 = value; } }
		private GridColumn aoau { get { return gridColumn10; } set { gridColumn10 = value; } }
		private GridColumn aoav { get { return gridColumn11; } set { gridColumn11 = value; } }
		private GridColumn aoaw { get { return gridColumn12; } set { gridColumn12 = value; } }
		private GridColumn aoax { get { return gridColumn13; } set { gridColumn13 = value; } }
		private RepositoryItemLookUpEdit aoay { get { return repositoryItemLookUpEdit2; } set { repositoryItemLookUpEdit2 = value; } }
		/// <summary>
		/// aoaz is xtraTabControl1 and aoca xtraTabPage2; aoba and aocb are gridControl2 and
		/// gridControl3.
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl aoaz { get { return xtraTabControl1; } set { xtraTabControl1 = value; } }
		private DevExpress.XtraGrid.GridControl aoba { get { return gridControl2; } set { gridControl2 = value; } }
		private GridView aobb { get { return gridView3; } set { gridView3 = value; } }
		private GridColumn aobc { get { return gridColumn14; } set { gridColumn14 = value; } }
		private GridColumn aobd { get { return gridColumn15; } set { gridColumn15 = value; } }
		private GridColumn aobf { get { return gridColumn16; } set { gridColumn16 = value; } }
		private GridColumn aobh { get { return gridColumn17; } set { gridColumn17 = value; } }
		private GridColumn aobj { get { return gridColumn18; } set { gridColumn18 = value; } }
		private GridColumn aobl { get { return gridColumn19; } set { gridColumn19 = value; } }
		private GridColumn aobm { get { return gridColumn20; } set { gridColumn20 = value; } }
		private GridColumn aobo { get { return gridColumn21; } set { gridColumn21 = value; } }
		private GridColumn aobq { get { return gridColumn22; } set { gridColumn22 = value; } }
		private GridColumn aobs { get { return gridColumn23; } set { gridColumn23 = value; } }
		private RepositoryItemLookUpEdit aobt { get { return repositoryItemLookUpEdit3; } set { repositoryItemLookUpEdit3 = value; } }
		private GridColumn aobu { get { return gridColumn24; } set { gridColumn24 = value; } }
		private GridColumn aobw { get { return gridColumn25; } set { gridColumn25 = value; } }
		private GridColumn aoby { get { return gridColumn26; } set { gridColumn26 = value; } }
		private DevExpress.XtraTab.XtraTabPage aoca { get { return xtraTabPage2; } set { xtraTabPage2 = value; } }
		private DevExpress.XtraGrid.GridControl aocb { get { return gridControl3; } set { gridControl3 = value; } }
		private GridView aocc { get { return gridView4; } set { gridView4 = value; } }
		private GridColumn aocd { get { return gridColumn27; } set { gridColumn27 = value; } }
		private GridColumn aoce { get { return gridColumn28; } set { gridColumn28 = value; } }
		private GridColumn aocg { get { return gridColumn29; } set { gridColumn29 = value; } }
		private GridColumn aoci { get { return gridColumn30; } set { gridColumn30 = value; } }
		private GridColumn aock { get { return gridColumn31; } set { gridColumn31 = value; } }
		private RepositoryItemLookUpEdit aocl { get { return repositoryItemLookUpEdit4; } set { repositoryItemLookUpEdit4 = value; } }
		private GridColumn aocm { get { return gridColumn32; } set { gridColumn32 = value; } }
		private GridColumn aoco { get { return gridColumn33; } set { gridColumn33 = value; } }
		private GridColumn aocq { get { return gridColumn34; } set { gridColumn34 = value; } }
		private GridColumn aocs { get { return gridColumn35; } set { gridColumn35 = value; } }
		private GridColumn aoct { get { return gridColumn36; } set { gridColumn36 = value; } }
		private GridColumn aocv { get { return gridColumn37; } set { gridColumn37 = value; } }
		private RepositoryItemLookUpEdit aocw { get { return repositoryItemLookUpEdit5; } set { repositoryItemLookUpEdit5 = value; } }
		private GridColumn aocx { get { return gridColumn38; } set { gridColumn38 = value; } }
		private RepositoryItemLookUpEdit aocy { get { return repositoryItemLookUpEdit6; } set { repositoryItemLookUpEdit6 = value; } }
		private GridColumn aocz { get { return gridColumn39; } set { gridColumn39 = value; } }
		private GridColumn aoda { get { return gridColumn40; } set { gridColumn40 = value; } }
		private RepositoryItemLookUpEdit aodb { get { return repositoryItemLookUpEdit7; } set { repositoryItemLookUpEdit7 = value; } }
		private DataView aodd { get { return dataView11; } set { dataView11 = value; } }
		/// <summary>
		/// aode holds salesBS, an AccLookUpEdit on the form rather than a grid repository item.
		/// </summary>
		private AccLookUpEdit aode { get { return salesBS; } set { salesBS = value; } }
		private TextBox aodf { get { return textBox22; } set { textBox22 = value; } }
		private TextBox aodg { get { return textBox23; } set { textBox23 = value; } }
		private TextBox aodh { get { return textBox24; } set { textBox24 = value; } }
		private TextBox aodi { get { return textBox25; } set { textBox25 = value; } }
		private Label aodj { get { return label25; } set { label25 = value; } }
		private Label aodk { get { return label26; } set { label26 = value; } }
		private Label aodl { get { return label27; } set { label27 = value; } }
		private Label aodm { get { return label28; } set { label28 = value; } }
		/// <summary>
		/// aodn, aodo and aodp to aodr are the custom grid lookup edit, its view and its three
		/// lookup columns.
		/// </summary>
		private RepositoryItemCustomGridLookUpEdit aodn { get { return repositoryItemCustomGridLookUpEdit1; } set { repositoryItemCustomGridLookUpEdit1 = value; } }
		private CustomGridView aodo { get { return customGridView1; } set { customGridView1 = value; } }
		private GridColumn aodp { get { return colLookup1; } set { colLookup1 = value; } }
		private GridColumn aodq { get { return colLookup2; } set { colLookup2 = value; } }
		private GridColumn aodr { get { return colLookup3; } set { colLookup3 = value; } }
		private bool aodw { get { return flag20; } set { flag20 = value; } }

	}
}
