/*
 * Maps short three-letter names onto the form's own fields and methods, so code written against
 * the short names reads and writes the same state as code using the word names. Each property is a
 * plain pass-through: its getter returns the field and its setter assigns it, with no checks,
 * copying or events, so a value set under one name shows under the other at once. The unit popup
 * gets a small wrapper class, built on first use and then reused, whose members read the popup's
 * grid, view and columns on each access. The method names at the end pass their arguments and
 * results unchanged to word-named methods, including the popup grid's key and double-click
 * handlers and the form's resize, size and report-designer handlers. No call order is set here;
 * any order comes from the methods being forwarded to.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraExport;
namespace LorveNia
{
	// Short names for the fields that FrmSalesDemoSELMEZA.cs declares in word names (the error provider,
	// the splash and the report, the 54 commands, the reader and the shared parts, flags, numbers,
	// strings, lists, controls, streams), and short method names for the word-named methods of .Records,
	// .Reports, .Serials, .Split and .GridEvents.
	public partial class FrmSalesDemoSELMEZA
	{
		/// <summary>The unit popup (popupGridUM) under short names.</summary>
		private class UMNames
		{
			/// <summary>
			/// The popup whose members the wrapper exposes, fixed at construction, so a wrapper
			/// keeps pointing at the popup it was built with for its whole life.
			/// </summary>
			readonly PopupDataGridUM p;
			/// <summary>
			/// Stores the reference only and checks nothing, so a null popup is accepted here and
			/// only fails, with a NullReferenceException, on the first property read.
			/// </summary>
			internal UMNames(PopupDataGridUM p) { this.p = p; }
			/// <summary>
			/// Reads p.gridPopup on every access instead of caching it, so if the popup assigns a
			/// new grid to that member the short name follows it.
			/// </summary>
			internal DevExpress.XtraGrid.GridControl orv { get { return p.gridPopup; } }
			/// <summary>
			/// Same live read as orv, here for the popup's view, so both short names track whatever
			/// the popup currently holds.
			/// </summary>
			internal DevExpress.XtraGrid.Views.Grid.GridView ory { get { return p.viewPopup; } }
			/// <summary>
			/// orw and orx hand out the popup's id and name column objects themselves, read live on
			/// each access, so changes made through them change the popup's columns.
			/// </summary>
			internal DevExpress.XtraGrid.Columns.GridColumn orw { get { return p.colId; } }
			internal DevExpress.XtraGrid.Columns.GridColumn orx { get { return p.colName; } }
		}

		/// <summary>
		/// Cache for the wrapper; it stays null until rsb is first read and is never cleared in
		/// this file.
		/// </summary>
		private UMNames rsbNames;
		/// <summary>
		/// The null-coalescing assignment builds the wrapper on the first read and returns the
		/// cached one after that. It captures popupGridUM as it is at that first read: if the form
		/// later assigns a different popup to popupGridUM, rsb still wraps the earlier one. Reading
		/// rsb before popupGridUM is set caches a wrapper around null, which then stays in place.
		/// </summary>
		private UMNames rsb { get { return rsbNames ?? (rsbNames = new UMNames(popupGridUM)); } }

		/// <summary>
		/// From here each short name stands for one field: the getter returns it and the setter
		/// assigns it, with nothing else done, so either name can be used for reads and writes
		/// interchangeably.
		/// </summary>
		private ErrorProvider rpp { get { return errorProvider; } set { errorProvider = value; } }
		/// <summary>
		/// Setting rpr replaces the reference the report field holds; it does not copy the report,
		/// so both names then point at the same report object.
		/// </summary>
		private XtraReport rpr { get { return report; } set { report = value; } }
		/// <summary>
		/// Each command name maps to one numbered command field in sequence, starting at command2.
		/// Assigning through a short name swaps the command object the field holds, so code using
		/// either name afterwards runs the new command and its parameters.
		/// </summary>
		private OdbcCommand rpt { get { return command2; } set { command2 = value; } }
		private OdbcCommand rpu { get { return command3; } set { command3 = value; } }
		private OdbcCommand rpv { get { return command4; } set { command4 = value; } }
		private OdbcCommand rpw { get { return command5; } set { command5 = value; } }
		private OdbcCommand rpx { get { return command6; } set { command6 = value; } }
		private OdbcCommand rpy { get { return command7; } set { command7 = value; } }
		private OdbcCommand rpz { get { return command8; } set { command8 = value; } }
		private OdbcCommand rqa { get { return command9; } set { command9 = value; } }
		private OdbcCommand rqb { get { return command10; } set { command10 = value; } }
		private OdbcCommand rqc { get { return command11; } set { command11 = value; } }
		private OdbcCommand rqd { get { return command12; } set { command12 = value; } }
		private OdbcCommand rqe { get { return command13; } set { command13 = value; } }
		private OdbcCommand rqf { get { return command14; } set { command14 = value; } }
		private OdbcCommand rqg { get { return command15; } set { command15 = value; } }
		private OdbcCommand rqh { get { return command16; } set { command16 = value; } }
		private OdbcCommand rqi { get { return command17; } set { command17 = value; } }
		private OdbcCommand rqj { get { return command18; } set { command18 = value; } }
		private OdbcCommand rqk { get { return command19; } set { command19 = value; } }
		private OdbcCommand rql { get { return command20; } set { command20 = value; } }
		private OdbcCommand rqm { get { return command21; } set { command21 = value; } }
		private OdbcCommand rqn { get { return command22; } set { command22 = value; } }
		private OdbcCommand rqo { get { return command23; } set { command23 = value; } }
		private OdbcCommand rqp { get { return command24; } set { command24 = value; } }
		private OdbcCommand rqq { get { return command25; } set { command25 = value; } }
		private OdbcCommand rqr { get { return command26; } set { command26 = value; } }
		private OdbcCommand rqs { get { return command27; } set { command27 = value; } }
		private OdbcCommand rqt { get { return command28; } set { command28 = value; } }
		private OdbcCommand rqu { get { return command29; } set { command29 = value; } }
		private OdbcCommand rqv { get { return command30; } set { command30 = value; } }
		private OdbcCommand rqw { get { return command31; } set { command31 = value; } }
		private OdbcCommand rqx { get { return command32; } set { command32 = value; } }
		private OdbcCommand rqy { get { return command33; } set { command33 = value; } }
		private OdbcCommand rqz { get { return command34; } set { command34 = value; } }
		private OdbcCommand rra { get { return command35; } set { command35 = value; } }
		private OdbcCommand rrb { get { return command36; } set { command36 = value; } }
		private OdbcCommand rrc { get { return command37; } set { command37 = value; } }
		private OdbcCommand rrd { get { return command38; } set { command38 = value; } }
		private OdbcCommand rre { get { return command39; } set { command39 = value; } }
		private OdbcCommand rrf { get { return command40; } set { command40 = value; } }
		private OdbcCommand rrg { get { return command41; } set { command41 = value; } }
		private OdbcCommand rrh { get { return command42; } set { command42 = value; } }
		private OdbcCommand rri { get { return command43; } set { command43 = value; } }
		private OdbcCommand rrj { get { return command44; } set { command44 = value; } }
		private OdbcCommand rrk { get { return command45; } set { command45 = value; } }
		private OdbcCommand rrl { get { return command46; } set { command46 = value; } }
		private OdbcCommand rrm { get { return command47; } set { command47 = value; } }
		private OdbcCommand rrn { get { return command48; } set { command48 = value; } }
		/// <summary>
		/// From rrp the letters jump past rro and command49 has no short name in this file, so rrp
		/// through rrt map command50 through command54; code needing command49 uses its word name.
		/// </summary>
		private OdbcCommand rrp { get { return command50; } set { command50 = value; } }
		private OdbcCommand rrq { get { return command51; } set { command51 = value; } }
		private OdbcCommand rrr { get { return command52; } set { command52 = value; } }
		private OdbcCommand rrs { get { return command53; } set { command53 = value; } }
		private OdbcCommand rrt { get { return command54; } set { command54 = value; } }
		/// <summary>
		/// The reader is one shared field, so a reader opened under rru is the same object seen as
		/// dataReader. Only one can be held at a time, and assigning a new one just drops the
		/// field's reference to the old one; closing stays with the caller.
		/// </summary>
		private OdbcDataReader rru { get { return dataReader; } set { dataReader = value; } }
		/// <summary>
		/// Enum value, copied on read; changing it through rrw does not by itself refresh the
		/// toolbar, since the setter only assigns the field.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText rrw { get { return refreshToolbarText; } set { refreshToolbarText = value; } }
		/// <summary>
		/// Color is a struct, so rrx and rry hand out copies; to change the form's stored color the
		/// whole value must be assigned back through the setter.
		/// </summary>
		private Color rrx { get { return color1; } set { color1 = value; } }
		private Color rry { get { return color2; } set { color2 = value; } }
		/// <summary>
		/// The DataView names return the form's view objects themselves, so a RowFilter or Sort set
		/// through a short name applies to the same view the word name sees and to any control
		/// bound to that view.
		/// </summary>
		private DataView rrz { get { return dataView1; } set { dataView1 = value; } }
		/// <summary>
		/// A DataRowView reference, so edits made through rsa go to the underlying row itself, not
		/// to a copy of it.
		/// </summary>
		private DataRowView rsa { get { return currentRowView; } set { currentRowView = value; } }
		private Popup rsc { get { return popup; } set { popup = value; } }
		private GeneralPurpose rse { get { return generalPurpose; } set { generalPurpose = value; } }
		private GridCheckMarksSR rsf { get { return gridCheckMarks; } set { gridCheckMarks = value; } }
		/// <summary>
		/// The flag names keep the flags' order, rsg being flag1 through rsw as flag17; flag18 is
		/// rts further down, and flag19 and flag20 are sgs and shc.
		/// </summary>
		private bool rsg { get { return flag1; } set { flag1 = value; } }
		private bool rsh { get { return flag2; } set { flag2 = value; } }
		private bool rsi { get { return flag3; } set { flag3 = value; } }
		private bool rsj { get { return flag4; } set { flag4 = value; } }
		private bool rsk { get { return flag5; } set { flag5 = value; } }
		private bool rsl { get { return flag6; } set { flag6 = value; } }
		private bool rsm { get { return flag7; } set { flag7 = value; } }
		private bool rsn { get { return flag8; } set { flag8 = value; } }
		private bool rso { get { return flag9; } set { flag9 = value; } }
		private bool rsp { get { return flag10; } set { flag10 = value; } }
		private bool rsq { get { return flag11; } set { flag11 = value; } }
		private bool rsr { get { return flag12; } set { flag12 = value; } }
		private bool rss { get { return flag13; } set { flag13 = value; } }
		private bool rst { get { return flag14; } set { flag14 = value; } }
		private bool rsu { get { return flag15; } set { flag15 = value; } }
		private bool rsv { get { return flag16; } set { flag16 = value; } }
		private bool rsw { get { return flag17; } set { flag17 = value; } }
		/// <summary>
		/// The int and double names return copies, but a compound update such as rta++ reads
		/// through the getter and writes back through the setter, so it changes the field: if
		/// intValue1 is 3, rta++ leaves intValue1 at 4.
		/// </summary>
		private int rsx { get { return formNumber; } set { formNumber = value; } }
		private int rsy { get { return initialHeight; } set { initialHeight = value; } }
		private int rsz { get { return initialWidth; } set { initialWidth = value; } }
		private int rta { get { return intValue1; } set { intValue1 = value; } }
		private int rtb { get { return intValue2; } set { intValue2 = value; } }
		private int rtc { get { return mainPosition; } set { mainPosition = value; } }
		private int rtd { get { return secondaryPosition; } set { secondaryPosition = value; } }
		private int rte { get { return intValue3; } set { intValue3 = value; } }
		private int rtf { get { return intValue4; } set { intValue4 = value; } }
		private int rtg { get { return intValue5; } set { intValue5 = value; } }
		/// <summary>
		/// Same pattern for the doubles: rth through rtr map doubleValue1 through doubleValue11 in
		/// order, and shb maps doubleValue12 near the end.
		/// </summary>
		private double rth { get { return doubleValue1; } set { doubleValue1 = value; } }
		private double rti { get { return doubleValue2; } set { doubleValue2 = value; } }
		private double rtj { get { return doubleValue3; } set { doubleValue3 = value; } }
		private double rtk { get { return doubleValue4; } set { doubleValue4 = value; } }
		private double rtl { get { return doubleValue5; } set { doubleValue5 = value; } }
		private double rtm { get { return doubleValue6; } set { doubleValue6 = value; } }
		private double rtn { get { return doubleValue7; } set { doubleValue7 = value; } }
		private double rto { get { return doubleValue8; } set { doubleValue8 = value; } }
		private double rtp { get { return doubleValue9; } set { doubleValue9 = value; } }
		private double rtq { get { return doubleValue10; } set { doubleValue10 = value; } }
		private double rtr { get { return doubleValue11; } set { doubleValue11 = value; } }
		private bool rts { get { return flag18; } set { flag18 = value; } }
		/// <summary>
		/// The letters skip wherever a text field has no short name: rtt to rtz map text1 to text7,
		/// then rub maps text9, so a short name's letter does not give its text number.
		/// </summary>
		private string rtt { get { return text1; } set { text1 = value; } }
		private string rtu { get { return text2; } set { text2 = value; } }
		private string rtv { get { return text3; } set { text3 = value; } }
		private string rtw { get { return text4; } set { text4 = value; } }
		private string rtx { get { return text5; } set { text5 = value; } }
		private string rty { get { return text6; } set { text6 = value; } }
		private string rtz { get { return text7; } set { text7 = value; } }
		private string rub { get { return text9; } set { text9 = value; } }
		private string ruc { get { return text10; } set { text10 = value; } }
		private string rud { get { return text11; } set { text11 = value; } }
		private string rue { get { return text12; } set { text12 = value; } }
		private string rug { get { return text14; } set { text14 = value; } }
		private string ruk { get { return text18; } set { text18 = value; } }
		private string rul { get { return text19; } set { text19 = value; } }
		private string rum { get { return text20; } set { text20 = value; } }
		private string run { get { return text21; } set { text21 = value; } }
		/// <summary>
		/// Enum value; the setter only records a result and shows no dialog.
		/// </summary>
		private DialogResult ruo { get { return dialogResult; } set { dialogResult = value; } }
		/// <summary>
		/// ArrayList references: adding through rup adds to list1 itself, since both names hold one
		/// list, while setting a new list leaves any other holder of the old list with the old one.
		/// </summary>
		private ArrayList rup { get { return list1; } set { list1 = value; } }
		private ArrayList ruq { get { return list2; } set { list2 = value; } }
		private ArrayList rur { get { return list3; } set { list3 = value; } }
		private ArrayList rva { get { return list12; } set { list12 = value; } }
		private ArrayList rve { get { return list16; } set { list16 = value; } }
		private ArrayList rvf { get { return list17; } set { list17 = value; } }
		private ArrayList rvg { get { return list18; } set { list18 = value; } }
		private ArrayList rvh { get { return list19; } set { list19 = value; } }
		private ArrayList rvj { get { return list21; } set { list21 = value; } }
		private ArrayList rvl { get { return list23; } set { list23 = value; } }
		private ArrayList rvr { get { return list29; } set { list29 = value; } }
		private ArrayList rvs { get { return list30; } set { list30 = value; } }
		/// <summary>
		/// Each control name returns the designer's own control, so properties set through a short
		/// name change the control on screen; assigning through a setter only rebinds the field and
		/// neither adds the new control to the form nor removes the old one.
		/// </summary>
		private TabControl rvv { get { return tabControl1; } set { tabControl1 = value; } }
		private AccPanel rvy { get { return accPanel1; } set { accPanel1 = value; } }
		private ComboBox rvz { get { return comboBox1; } set { comboBox1 = value; } }
		private DataView rwe { get { return dataView2; } set { dataView2 = value; } }
		private DataView rwf { get { return dataView3; } set { dataView3 = value; } }
		private DataView rwg { get { return dataView4; } set { dataView4 = value; } }
		/// <summary>
		/// rwj and rzi return the same typed dataset instances as dsInventory1 and dsInventoryR1,
		/// so tables filled or cleared through either name are the same tables.
		/// </summary>
		private dsInventory rwj { get { return dsInventory1; } set { dsInventory1 = value; } }
		private DataView rwk { get { return dataView7; } set { dataView7 = value; } }
		private CheckBox rwl { get { return checkBox2; } set { checkBox2 = value; } }
		private TextBox rwn { get { return textBox1; } set { textBox1 = value; } }
		private TextBox rwq { get { return textBox4; } set { textBox4 = value; } }
		private TextBox rws { get { return textBox6; } set { textBox6 = value; } }
		private TextBox rwt { get { return textBox7; } set { textBox7 = value; } }
		private ComboBox rwu { get { return comboBox2; } set { comboBox2 = value; } }
		private ComboBox rwv { get { return comboBox3; } set { comboBox3 = value; } }
		private TextBox rxd { get { return textBox15; } set { textBox15 = value; } }
		private TextBox rxe { get { return textBox16; } set { textBox16 = value; } }
		private ComboBox rxf { get { return comboBox4; } set { comboBox4 = value; } }
		private ComboBox rxg { get { return comboBox5; } set { comboBox5 = value; } }
		private DateTimePicker rxv { get { return dateTimePicker1; } set { dateTimePicker1 = value; } }
		private DataView rxw { get { return dataView8; } set { dataView8 = value; } }
		private CheckBox rxx { get { return checkBox3; } set { checkBox3 = value; } }
		private ComboBox rxy { get { return comboBox6; } set { comboBox6 = value; } }
		private DataView rxz { get { return dataView9; } set { dataView9 = value; } }
		private ComboBox ryb { get { return comboBox7; } set { comboBox7 = value; } }
		private TextBox ryd { get { return textBox17; } set { textBox17 = value; } }
		private ComboBox rye { get { return comboBox8; } set { comboBox8 = value; } }
		private DataView ryg { get { return dataView11; } set { dataView11 = value; } }
		private ComboBox ryh { get { return comboBox9; } set { comboBox9 = value; } }
		private ListBox ryj { get { return listBox1; } set { listBox1 = value; } }
		private CheckBox ryk { get { return checkBox4; } set { checkBox4 = value; } }
		private AccPanel rym { get { return accPanel2; } set { accPanel2 = value; } }
		private TextBox ryp { get { return textBox18; } set { textBox18 = value; } }
		private DateTimePicker ryt { get { return dateTimePicker2; } set { dateTimePicker2 = value; } }
		private DateTimePicker ryu { get { return dateTimePicker3; } set { dateTimePicker3 = value; } }
		private AccPanel ryw { get { return accPanel3; } set { accPanel3 = value; } }
		private DataView ryx { get { return dataView14; } set { dataView14 = value; } }
		private DataView ryz { get { return dataView15; } set { dataView15 = value; } }
		private DateTimePicker rzb { get { return dateTimePicker4; } set { dateTimePicker4 = value; } }
		private DateTimePicker rze { get { return dateTimePicker5; } set { dateTimePicker5 = value; } }
		private DataView rzg { get { return dataView16; } set { dataView16 = value; } }
		private DataView rzh { get { return dataView17; } set { dataView17 = value; } }
		private dsInventoryR rzi { get { return dsInventoryR1; } set { dsInventoryR1 = value; } }
		private DataView rzj { get { return dataView18; } set { dataView18 = value; } }
		private DataView rzk { get { return dataView19; } set { dataView19 = value; } }
		private CheckBox rzl { get { return checkBox5; } set { checkBox5 = value; } }
		private ComboBox rzo { get { return comboBox10; } set { comboBox10 = value; } }
		private ComboBox rzp { get { return comboBox11; } set { comboBox11 = value; } }
		/// <summary>
		/// Grid controls, views and columns are returned as the objects themselves, so setting
		/// Visible, a filter or a caption on a column or view fetched by short name changes that
		/// grid directly.
		/// </summary>
		private DevExpress.XtraGrid.GridControl rzq { get { return gridControl1; } set { gridControl1 = value; } }
		private GridView rzr { get { return gridView1; } set { gridView1 = value; } }
		private GridView rzv { get { return gridView2; } set { gridView2 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn saa { get { return gridColumn8; } set { gridColumn8 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sab { get { return gridColumn9; } set { gridColumn9 = value; } }
		private GridView sal { get { return gridView3; } set { gridView3 = value; } }
		private GridView sam { get { return gridView4; } set { gridView4 = value; } }
		private GridView sbe { get { return gridView5; } set { gridView5 = value; } }
		private Label sbp { get { return label24; } set { label24 = value; } }
		private Label sbq { get { return label25; } set { label25 = value; } }
		private Label sbr { get { return label26; } set { label26 = value; } }
		private Label sbs { get { return label27; } set { label27 = value; } }
		private DevExpress.XtraTab.XtraTabControl sbx { get { return xtraTabControl1; } set { xtraTabControl1 = value; } }
		private DevExpress.XtraGrid.GridControl sby { get { return gridControl4; } set { gridControl4 = value; } }
		private GridView sbz { get { return gridView6; } set { gridView6 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn scd { get { return gridColumn41; } set { gridColumn41 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn scf { get { return gridColumn42; } set { gridColumn42 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sch { get { return gridColumn43; } set { gridColumn43 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sck { get { return gridColumn45; } set { gridColumn45 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn scm { get { return gridColumn46; } set { gridColumn46 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sco { get { return gridColumn47; } set { gridColumn47 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn scs { get { return gridColumn49; } set { gridColumn49 = value; } }
		private DevExpress.XtraGrid.GridControl sda { get { return gridControl5; } set { gridControl5 = value; } }
		private GridView sdb { get { return gridView7; } set { gridView7 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sdd { get { return gridColumn53; } set { gridColumn53 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sdf { get { return gridColumn54; } set { gridColumn54 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sdh { get { return gridColumn55; } set { gridColumn55 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sdl { get { return gridColumn57; } set { gridColumn57 = value; } }
		/// <summary>
		/// sef returns helperComponent by reference, so both names share one object of type bk.
		/// </summary>
		private bk sef { get { return helperComponent; } set { helperComponent = value; } }
		private DateTimePicker sej { get { return dateTimePicker6; } set { dateTimePicker6 = value; } }
		private CheckBox sek { get { return checkBox6; } set { checkBox6 = value; } }
		private DataView seu { get { return dataView21; } set { dataView21 = value; } }
		private TextBox sfb { get { return textBox20; } set { textBox20 = value; } }
		private CheckBox sfe { get { return checkBox7; } set { checkBox7 = value; } }
		private DataView sfj { get { return dataView22; } set { dataView22 = value; } }
		private DevExpress.XtraGrid.GridControl sfk { get { return gridControl6; } set { gridControl6 = value; } }
		private GridView sfl { get { return gridView8; } set { gridView8 = value; } }
		private ComboBox sfu { get { return comboBox12; } set { comboBox12 = value; } }
		private ComboBox sfw { get { return comboBox13; } set { comboBox13 = value; } }
		private DevExpress.XtraGrid.GridControl sgd { get { return gridControl7; } set { gridControl7 = value; } }
		private GridView sge { get { return gridView9; } set { gridView9 = value; } }
		private DevExpress.XtraGrid.Columns.GridColumn sgf { get { return gridColumn84; } set { gridColumn84 = value; } }
		private ToolStripMenuItem sgq { get { return toolStripMenuItem1; } set { toolStripMenuItem1 = value; } }
		private ToolStripMenuItem sgr { get { return toolStripMenuItem2; } set { toolStripMenuItem2 = value; } }
		private bool sgs { get { return flag19; } set { flag19 = value; } }
		/// <summary>
		/// The stream names share the objects in stream1 through stream6, and with them their
		/// Position: reading through one name moves the position the other name sees, so a later
		/// reader may need to set Position back to zero first.
		/// </summary>
		private MemoryStream sgt { get { return stream1; } set { stream1 = value; } }
		private MemoryStream sgu { get { return stream2; } set { stream2 = value; } }
		private MemoryStream sgv { get { return stream3; } set { stream3 = value; } }
		private MemoryStream sgw { get { return stream4; } set { stream4 = value; } }
		private MemoryStream sgx { get { return stream5; } set { stream5 = value; } }
		private MemoryStream sgy { get { return stream6; } set { stream6 = value; } }
		private string sgz { get { return text22; } set { text22 = value; } }
		private int sha { get { return intValue6; } set { intValue6 = value; } }
		private double shb { get { return doubleValue12; } set { doubleValue12 = value; } }
		private bool shc { get { return flag20; } set { flag20 = value; } }

		/// <summary>
		/// The validation names return the inner bool untouched and add no checks, so a caller that
		/// stops on false stops exactly when ValidateDetails or ValidateSerialCounts would have.
		/// </summary>
		private bool RunValidateDetails() { return ValidateDetails(); }
		private bool RunValidateSerialCounts() { return ValidateSerialCounts(); }
		/// <summary>
		/// skr and sln run the serial and split panel steps with nothing done before or after them.
		/// </summary>
		private void skr() { ShowSerialPanel(); }
		private void sln() { ShowSplitPanel(); }
		/// <summary>
		/// Returns the result of CheckSplitTotals as is, true or false.
		/// </summary>
		private bool RunCheckSplitTotals() { return CheckSplitTotals(); }
		/// <summary>
		/// Both forwarders keep sender and e, so the popup handlers see the popup's own view or
		/// grid as sender, and a Handled set on the key arguments reaches the grid as if the
		/// handler were wired directly.
		/// </summary>
		private void viewPopup_KeyDown(object sender, KeyEventArgs e) { PopupGrid_KeyDown(sender, e); }
		private void gridPopup_DoubleClick(object sender, EventArgs e) { PopupGrid_DoubleClick(sender, e); }

		// FrmSalesDemoSELMEZA.Designer.cs holds the totals and the print steps: the totals after a line
		// changes, their summary before the report is filled, the print/preview of the toolbar.
		private void sju() { DocumentDiscountCalc(); }

		// Short names for the steps of .FieldEvents: sin the tab change (FrmCustomerNew_Load), sis FillInventorySerial,
		// siu and siv the document number's TextChanged and Validating, siw miID, six miValid.
		private bool six() { return miValid(); }

		// The load's (.Load) names for the toolbar (RefreshToolbar), the report designer's load (smn), the two command
		// set-ups (.Commands's shl, .Toolbar's shm) and the totals (ClearTotals); the activation step
		// (FrmSalesDemoSELMEZA_Resize) first runs the tab step (sin) and on a pending size the size step
		// (sly), which the load attaches to SizeChanged. The load calls the two set-ups once the lists are
		// bound and before the progress reaches 40.
		private void SetToolbarState(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshToolbar(toolbarText); }
		/// <summary>
		/// Runs FrmCustomerNew_Load with this handler's sender and arguments, so that step runs
		/// again on every call of this handler, not only once.
		/// </summary>
		private void OnFormResize(object sender, EventArgs e) { FrmCustomerNew_Load(sender, e); }
		/// <summary>
		/// Passes the designer-loaded event and its arguments unchanged to smn.
		/// </summary>
		private void loadReport(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { smn(sender, e); }
		/// <summary>
		/// Forwards SizeChanged to sly with the same sender and arguments, so sly runs on each size
		/// change this handler is attached to.
		/// </summary>
		private void FrmSalesDemoSELMEZA_SizeChanged(object sender, EventArgs e) { sly(sender, e); }
		/// <summary>
		/// Each of these runs its wrapped step once per call; calling one does not run the other,
		/// so a caller that needs both shl and shm calls both names.
		/// </summary>
		private void SetColumnFilters() { shl(); }
		private void SetColumnFilters1() { shm(); }
		// With no document the load clears the totals.
		private void ClearDocumentTotals() { ClearTotals(); }
	}
}
