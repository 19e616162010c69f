/*
 * Declares the instance state of a form derived from BaseForm: a database connection, command and
 * ODBC reader, a report object, flags, counters, amounts and strings, and the Windows Forms and
 * DevExpress controls, grids, repository items, typed data sets and data views that make up its
 * screen. The connection and command are typed by the System.Data.Common base classes, so they can
 * hold ODBC, OLE DB or SQL Server objects from the providers imported below. Each field is an
 * instance member, so every method of the class shares one copy per open form. Fields without
 * initializers keep their language default until assigned, so reading them earlier can yield null,
 * zero or false.
 */
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Security;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LorveNia;
using System.Net.Mail;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTab;
using DevExpress.Office.Utils;

public partial class ChildView13 : BaseForm
{
    /// <summary>
    /// Fields without an initializer start at the language default (null for references, false for
    /// bool, 0 for int, 0.0 for double) until code assigns them.
    /// </summary>
    FrmSplash _fc;
    /// <summary>
    /// Holds a DevExpress report object. It is null until assigned, so a member call on it before
    /// then throws NullReferenceException.
    /// </summary>
    DevExpress.XtraReports.UI.XtraReport cDocument;
    /// <summary>
    /// DbCommand is the common base of OdbcCommand, OleDbCommand and SqlCommand, so any of them
    /// fits. A command runs only through an open connection set in its Connection property.
    /// </summary>
    DbCommand Command1;
    /// <summary>
    /// DbConnection implements IDisposable. Close or Dispose hands the physical connection back to
    /// the provider's pool when pooling is on. An open connection keeps holding it until then.
    /// </summary>
    DbConnection Connection;
    /// <summary>
    /// Typed as the ODBC reader, unlike the provider-neutral command and connection above. Only a
    /// reader from an OdbcCommand fits here; a reader from another provider would need a cast,
    /// which throws InvalidCastException at run time.
    /// </summary>
    OdbcDataReader DataReaderODBC;
    MenuCommands.ViewMode RechType;
    /// <summary>
    /// Both colours start as the same opaque light blue, since the three-argument FromArgb sets
    /// alpha to 255. Color is a value type, so changing one field leaves the other as it is.
    /// </summary>
    Color ColorBC = Color.FromArgb(225, 245, 255);
    Color ColorSB = Color.FromArgb(225, 245, 255);
    /// <summary>
    /// A DataView filters and sorts a DataTable without copying its rows. Rows added to or changed
    /// in the table show through the view as far as its RowFilter and Sort allow.
    /// </summary>
    DataView dv;
    /// <summary>
    /// A DataRowView is one row seen through a DataView, and its Row property gives the underlying
    /// DataRow. An edit made through it stays pending until EndEdit or CancelEdit.
    /// </summary>
    DataRowView drv;
    Popup SpinEdit1;
    Popup SpinEdit2;
    PricingHelper ExcIC;
    GridViewFilterHelper nIncomingCost;
    bool BuchhaltungErstellen;
    bool VersandInformieren;
    /// <summary>
    /// Unlike the other flags around it, FormActiv and CloseForm start true, so a test on either
    /// passes until code clears it.
    /// </summary>
    bool FormActiv = true;
    /// <summary>
    /// An explicit false here gives the same value as the default for bool, so these initializers
    /// change nothing at run time.
    /// </summary>
    bool linkPosData = false;
    bool CloseForm = true;
    bool CloseFormUpdateSave = false;
    bool Show_EFormular = false;
    bool Show_WFormular = false;
    bool CheckClose2 = false;
    bool CheckClose = false;
    bool CheckClose3 = false;
    bool REGIT = false;
    bool SAVEComment = false;
    bool ChangeREF2 = false;
    bool TextFocused;
    int InRow;
    int InTag;
    int Pos;
    /// <summary>
    /// Starts at 0, which in a DevExpress grid view is the handle of the first data row, not a
    /// missing row. GridControl.InvalidRowHandle is the value set aside for no row.
    /// </summary>
    int mRowHandlePrint;
    int InID;
    int InVID;
    int InVTage;
    int InDeleteID = 0;
    /// <summary>
    /// Starts at 0, which as a list index points to the first entry. In Windows Forms, -1 is the
    /// index that means no selection.
    /// </summary>
    int CurCnyIndex = 0;
    /// <summary>
    /// Most of these doubles come in pairs, a plain name and the same name ending in 1. Double
    /// arithmetic is binary floating point: 0.1 + 0.2 gives 0.30000000000000004 rather than 0.3,
    /// and Math.Round on that sum with 2 digits gives 0.3.
    /// </summary>
    double Einzeln;
    double Einzeln1;
    double Alle;
    double Alle1;
    double Netto;
    double Netto1;
    double Brutto;
    double Brutto1;
    double Steuer;
    double Steuer1;
    double Steuert;
    double CalclTax1;
    bool ClearRef2;
    double TaxEc1;
    string strErfasst;
    /// <summary>
    /// These two start as empty strings, while strErfasst and strGeaendertVon start as null. Calls
    /// such as Length or Trim work on these two before they are assigned, but throw on the null
    /// ones.
    /// </summary>
    string strAngelegtAm = "";
    string strGeaendertVon;
    string strGeaendertAm = "";
    string strUstID;
    string strCurCode;
    /// <summary>
    /// These strings start as null too. Concatenation with + treats null as an empty string, so
    /// joining them before assignment gives no text rather than an exception.
    /// </summary>
    string LQuantity1;
    string LQuantity;
    string LQuantityHaupt;
    string LQuantityUnterp;
    string UpPos;
    string DownPos;
    /// <summary>
    /// A DialogResult field starts at DialogResult.None, which matches no button result such as OK
    /// or Cancel. A test for OK is therefore false until a result is stored here.
    /// </summary>
    DialogResult ProductionCost;
    /// <summary>
    /// A HelpProvider gives F1 help only to controls linked to it through SetHelpString,
    /// SetHelpKeyword or SetShowHelp. A control never linked gets no help from it.
    /// </summary>
    private global::System.Windows.Forms.HelpProvider HelpProvider1;
    /// <summary>
    /// Once the control has pages, SelectedIndex starts at 0. A handler for the Selecting event can
    /// set Cancel to keep the current page.
    /// </summary>
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private SectionPanel panel1;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label6;
    private TextBox textBox1;
    private CheckBox checkBox1;
    /// <summary>
    /// Public, unlike the other data sets here, so code outside this form can reach the common data
    /// set directly.
    /// </summary>
    public dsCommon dsCommon1;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label label11;
    /// <summary>
    /// Each of these DataView fields is its own view. Two views over one table share its rows but
    /// keep their own RowFilter, Sort and RowStateFilter.
    /// </summary>
    private DataView dataView1;
    private DataView dataView2;
    private DataView dataView3;
    private DataView dataView4;
    private DataView dataView5;
    private dsInventory dsInventory1;
    private DataView dataView6;
    private CheckBox checkBox2;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private TextBox textBox3;
    private TextBox textBox4;
    private TextBox textBox5;
    private TextBox textBox6;
    private TextBox textBox7;
    private TextBox textBox8;
    private TextBox textBox9;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private TextBox textBox10;
    private TextBox textBox11;
    private TextBox textBox12;
    private TextBox textBox13;
    private TextBox textBox14;
    private TextBox textBox15;
    private TextBox textBox51;
    private TextBox textBox19;
    private Label label16;
    private Label label17;
    private Label label18;
    private Label label19;
    private Label label20;
    private Label label21;
    private Label label22;
    private Label label23;
    private Label label24;
    private Label label25;
    private Label label30;
    /// <summary>
    /// Value carries a time of day even when the format shows only the date, so comparing two
    /// pickers compares times too, while Value.Date drops them. A new picker's Value is the current
    /// date and time.
    /// </summary>
    private DateTimePicker dateTimePicker1;
    private DateTimePicker dateTimePicker2;
    private DataView dataView7;
    private ComboBox comboBox8;
    private DataView dataView8;
    private DataView dataView9;
    private ComboBox comboBox10;
    private Label label31;
    private TextBox textBox25;
    private ComboBox comboBox5;
    private TabPage tabPage3;
    private DataView dataView10;
    private ComboBox comboBox9;
    private Label label32;
    private ListBox listBox1;
    private CheckBox checkBoxClose;
    private DataView dataView11;
    private Button button4;
    private SectionPanel panel2;
    private DataView dataView12;
    private Button button5;
    private TextBox textBox21;
    private Label label43;
    private Label label44;
    private DateTimePicker dateTimePicker6;
    private DateTimePicker dateTimePicker5;
    private SectionPanel panel3;
    private Button button8;
    private DataView dataView13;
    private DataView dataView14;
    private DataView dataView15;
    private dsInventoryR dsInventoryR1;
    private DataView dataView16;
    private DataView dataView17;
    private SplitContainerControl splitContainerControl1;
    private Button button10;
    /// <summary>
    /// A GridControl shows rows through its MainView and through detail views linked in its
    /// LevelTree. A GridView that is in neither shows no rows.
    /// </summary>
    private GridControl gridControl1;
    private GridView gridView1;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridView gridView2;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn9;
    private GridColumn gridColumn10;
    private GridColumn gridColumn11;
    private GridColumn gridColumn12;
    /// <summary>
    /// A repository item holds editor settings that a grid column uses once it is set as that
    /// column's ColumnEdit. One item can serve several columns, so changing it affects every column
    /// that uses it.
    /// </summary>
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private GridColumn gridColumn13;
    /// <summary>
    /// A lookup repository item shows the DisplayMember of the row whose ValueMember equals the
    /// cell value, while the cell itself keeps the ValueMember.
    /// </summary>
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
    private GridColumn gridColumn14;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
    private DataView dataView18;
    private TextBox textBoxT1;
    private TextBox textBoxT3;
    private TextBox textBoxT2;
    private TextBox textBoxT4;
    /// <summary>
    /// Changing SelectedTabPage raises SelectedPageChanging, whose Cancel setting keeps the current
    /// page.
    /// </summary>
    private XtraTabControl xtraTabControl1;
    private XtraTabPage xtraTabPage1;
    private GridControl gridControl2;
    private GridView gridView3;
    private GridColumn gridColumn15;
    private GridColumn gridColumn16;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private GridColumn gridColumn17;
    private RepositoryItemTextEdit repositoryItemTextEdit2;
    private GridColumn gridColumn106;
    private RepositoryItemTextEdit repositoryItemTextEdit3;
    private GridColumn gridColumn104;
    private RepositoryItemTextEdit repositoryItemTextEdit4;
    private GridColumn gridColumn105;
    private GridColumn gridColumn107;
    private RepositoryItemTextEdit repositoryItemTextEdit5;
    private GridColumn gridColumn18;
    private RepositoryItemTextEdit repositoryItemTextEdit6;
    private GridColumn gridColumn19;
    private GridColumn gridColumn20;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
    private GridColumn gridColumn21;
    private RepositoryItemTextEdit repositoryItemTextEdit7;
    private GridColumn gridColumn22;
    private RepositoryItemTextEdit repositoryItemTextEdit8;
    private RepositoryItemDateEdit repositoryItemDateEdit1;
    private GridColumn gridColumn23;
    private RepositoryItemTextEdit repositoryItemTextEdit9;
    private XtraTabPage xtraTabPage2;
    private GridControl gridControl3;
    private GridView gridView4;
    private GridColumn gridColumn24;
    private GridColumn gridColumn25;
    private RepositoryItemTextEdit repositoryItemTextEdit10;
    private GridColumn gridColumn26;
    private RepositoryItemTextEdit repositoryItemTextEdit11;
    private GridColumn gridColumn27;
    private GridColumn gridColumn28;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
    private GridColumn gridColumn29;
    private RepositoryItemTextEdit repositoryItemTextEdit12;
    private GridColumn gridColumn30;
    private RepositoryItemTextEdit repositoryItemTextEdit13;
    private GridColumn gridColumn31;
    private RepositoryItemTextEdit TextQuantityOrd;
    private GridColumn gridColumn32;
    private RepositoryItemTextEdit TextQuantityBac;
    private RepositoryItemDateEdit repositoryItemDateEdit2;
    private GridColumn gridColumn33;
    private RepositoryItemTextEdit repositoryItemTextEdit14;
    private GridColumn gridColumn34;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
    private GridColumn gridColumn35;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
    private GridColumn gridColumn36;
    private GridColumn gridColumn37;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
    private AmountTextBox2 amountTextBox1;
    private GridColumn gridColumn38;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
    private GridColumn gridColumn39;
    private GridColumn gridColumn40;
    private GridControl gridControl4;
    private GridView gridView5;
    private GridColumn gridColumn41;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
    private GridColumn gridColumn42;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
    private GridColumn gridColumn43;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
    private GridColumn gridColumn44;
    private RepositoryItemTextEdit repositoryItemTextEdit15;
    private DataView dataView19;
    private GridColumn gridColumn45;
    private GridColumn gridColumn46;
    private TextBox textBox18;
    private ComboBox comboBox101;
    private Label label30A;
    private ComboBox comboBox4A;
    private Button button9;
    private TextBox textBox27;
    /// <summary>
    /// A ContextMenuStrip opens on right-click only over controls whose ContextMenuStrip property
    /// refers to it. A handler for its Opening event can set Cancel to keep it closed.
    /// </summary>
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private TabPage tabPage4;
    private TabPage tabPage5;
    private SplitContainerControl splitContainerControl2;
    private DateTimePicker dateTimePicker8;
    private Label label13;
    private DateTimePicker dateTimePicker7;
    private Label label12;
    private Button button3;
    private GridControl gridControl5;
    private GridView gridView6;
    private GridColumn gridColumn47;
    private GridColumn gridColumn48;
    private GridColumn gridColumn49;
    private GridColumn gridColumn50;
    private GridColumn gridColumn51;
    private GridColumn gridColumn52;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    private GridColumn gridColumn53;
    private GridColumn gridColumn54;
    private GridColumn gridColumn55;
    private GridColumn gridColumn56;
    private GridColumn gridColumn57;
    private GridColumn gridColumn58;
    private GridColumn gridColumn59;
    private GridColumn gridColumn60;
    private GridColumn gridColumn61;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
    private GridColumn gridColumn62;
    private GridColumn gridColumn63;
    private Button button7;
    private GridColumn gridColumn64;
    private GridColumn gridColumn65;
    private GridColumn gridColumn66;
    private GridColumn gridColumn67;
    private DataView dataView20;
    private DataView dataView21;
    private TextBox textBox24;
    private Button button12;
    private Button button1;
    private GridControl gridControl6;
    private GridView gridView7;
    private GridColumn gridColumn68;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
    private GridColumn gridColumn69;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
    private GridColumn gridColumn70;
    private GridColumn gridColumn71;
    /// <summary>
    /// A check edit shows true as checked and false as unchecked. Whether a null value shows as
    /// grayed depends on its AllowGrayed setting.
    /// </summary>
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private GridColumn gridColumn72;
    private GridColumn gridColumn73;
    private XtraTabPage xtraTabPage3;
    private TextBox textBox2;
    private Label labelRef2;
    private Label labelRef1;
    private Label label26;
    private Label labelRef3;
    private TextBox textBox20;
    private Label label27;
    private Label label28;
    private Label label29;
    private Label label261;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private TextBox textBox22;
    private TextBox textBox23;
    private SplitContainerControl splitContainerControl3;
    private SplitContainerControl splitContainerControl4;
    private GridColumn gridColumn74;
    private GridColumn gridColumn75;
    private TextBox textBox52;
    private GridColumn gridColumn76;
    private DataView dataView22;
    private GridColumn gridColumn77;
    private RepositoryItemTextEdit repositoryItemTextEdit16;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem MNToolStripMenuItem;
    /// <summary>
    /// A ButtonEdit reports clicks on its embedded buttons through ButtonClick, where e.Button
    /// tells which button was pressed. Typing into the text part does not raise that event.
    /// </summary>
    private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
    private DateTimePicker dateTimePickerR1;
    private DateTimePicker dateTimePickerR2;
    private GridColumn gridColumn78;
    private GridColumn gridColumn79;
    private GridColumn gridColumn80;
    private GridColumn gridColumn81;
    private GridColumn gridColumn82;
    private ToolStripMenuItem CHToolStripMenuItem;
    private TextBox textBox54;
    private TextBox textBox53;
    private GridColumn gridColumn83;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
    private TextBox textBox16;
    private Label label33;
    private PictureBox pictureBoxA;
    private GridColumn gridColumn84;
    private Button button2;
    private TextBox textBox26;
    private Label label34;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
    private RepositoryItemLookUpEdit TextLookUpEditUM;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
    private SplitContainerControl splitContainerControl5;
    /// <summary>
    /// The control holds a workbook in memory, reachable through its Document property. Edits stay
    /// in that workbook until it is saved.
    /// </summary>
    private SpreadsheetControl spreadsheetControl1;
    private SplitterControl splitterControl1;
    private SplitContainerControl splitContainerControl6;
    /// <summary>
    /// The name box and formula bar show the active cell reference and the formula of the
    /// SpreadsheetControl assigned to them. Without that assignment they show nothing.
    /// </summary>
    private SpreadsheetNameBoxControl spreadsheetNameBoxControl1;
    private SpreadsheetFormulaBarControl spreadsheetFormulaBarControl1;
    private Label labelRef6;
    private TextBox textBox17;
    private DataView dataView23;
    private DataView dataView24;
    private GridColumn gridColumn85;
    private GridColumn gridColumn86;
    private RepositoryItemTextEdit repositoryItemTextEdit17;
    private dsAccount dsAccount1;
    private DataView dataView25;
    private GridColumn gridColumn87;
    private RepositoryItemTextEdit repositoryItemTextEdit18;
    private GridColumn gridColumn88;
    private GridColumn gridColumn89;
    private GridColumn gridColumn90;
    private GridColumn gridColumn91;
    private GridColumn gridColumn92;
    private GridColumn gridColumn93;
    private CheckBox checkBox4;
    private DataView dataView26;
    private DataView dataView27;
    private Button button6;
    private DataView dataView28;
    private DataView dataView29;
    private DataView dataView30;
    private DataView dataView31;
    private Button buttonCU;
    private AmountTextBox2 amountTextBox2;
    private DataView dataView32;
    private RepositoryItemTextEdit repositoryItemTextEdit19;
    /// <summary>
    /// IContainer.Dispose disposes every component added to the container. The field is null until
    /// assigned.
    /// </summary>
    private IContainer components;
    bool CalcExc;
    bool CalcSUM;
    bool CalcSUMBarcode;
    string MarkValue;
    /// <summary>
    /// As with mRowHandlePrint, 0 is the handle of the first data row. In a DevExpress grid view,
    /// group rows have negative handles, so a negative value here need not mean that no row is
    /// meant.
    /// </summary>
    int RowHandle;
    double MTaxTotal;
    bool NotalloW;
    /// <summary>
    /// GridHitInfo describes the grid element at one point, such as a row handle or a column. It
    /// stays valid only for the point it was computed for, so a stored value goes stale once the
    /// view scrolls or its rows change.
    /// </summary>
    private GridHitInfo hitInfo;
}
