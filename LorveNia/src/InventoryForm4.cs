/*
 * Declares the private instance state of a form class deriving from BaseForm, and holds no
 * behavior itself. The state covers ADO.NET command, connection and ODBC reader objects;
 * DevExpress grids with their views, columns and shared repository editors; standard Windows Forms
 * inputs, labels, tabs and panels; DataViews; and loose bool, int, double and string values.
 * Because every field is private, only code inside the class can reach them, and they act as
 * form-wide state that persists between event handlers for the life of the form instance. Fields
 * with no initializer start at the language defaults.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ICSharpCode.SharpZipLib.Zip;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

public partial class InventoryForm4 : BaseForm
{
    #region Fields

    private LorveNia.FrmSplash progressSplash;
    /// <summary>
    /// The name is fully qualified here even though DevExpress.XtraReports.UI is imported, so
    /// XtraReport and this full name refer to the same type. The field is null until an instance is
    /// assigned.
    /// </summary>
    private DevExpress.XtraReports.UI.XtraReport report;
    /// <summary>
    /// The five commands are typed as the provider-neutral DbCommand base class from
    /// System.Data.Common. Any provider's command, such as an OdbcCommand, can be stored in them,
    /// but only the members of the base class are available without a cast.
    /// </summary>
    private DbCommand command1;
    private DbCommand command2;
    private DbCommand command3;
    private DbCommand command4;
    private DbCommand command5;
    /// <summary>
    /// Typed as the abstract DbConnection, so it can hold a connection from any ADO.NET provider,
    /// unlike odbcReader below, which is tied to the ODBC provider.
    /// </summary>
    private DbConnection dbConnection;
    /// <summary>
    /// An OdbcDataReader reads forward only and is read-only. Rows are consumed one Read call at a
    /// time, and the reader has to be closed or disposed before its connection can run another
    /// command.
    /// </summary>
    private OdbcDataReader odbcReader;
    private MenuCommands.ViewMode viewMode;
    private Color primaryColor;
    private Color secondaryColor;
    /// <summary>
    /// A DataView filters and sorts the rows of one DataTable without copying them. Edits made
    /// through a view land in the underlying table, and every DataView field in this class behaves
    /// the same way.
    /// </summary>
    private DataView dataView1;
    /// <summary>
    /// A DataRowView reaches its row through a DataView, so its Row and values follow the view it
    /// came from. The field stays null until assigned, so any reads need a null check first.
    /// </summary>
    private DataRowView currentRow;
    private LorveNia.Popup gridHelper;
    private PrintHelper printHelper;
    private PricingHelper pricingHelper;
    private LorveNia.GridViewFilterHelper dataProvider;
    /// <summary>
    /// Initializing a bool field to false is the same as leaving it alone. flag3 to flag18, flag19
    /// and flag21 to flag23 also start as false without an initializer.
    /// </summary>
    private bool flag1 = false;
    private bool flag2 = false;
    private bool flag3;
    private bool flag4;
    private bool flag5 = false;
    private bool flag6;
    private bool flag7;
    private bool flag8;
    private bool flag9;
    private bool flag10;
    private bool flag11;
    private bool flag12;
    private bool flag13;
    private bool flag14;
    private bool flag15;
    private bool flag16;
    private bool flag17;
    private bool flag18;
    /// <summary>
    /// Integer fields start at 0 until assigned. A zero read before assignment cannot be told apart
    /// from a stored zero.
    /// </summary>
    private int intValue1;
    private int intValue2;
    private int intValue3;
    private int intValue4;
    private int intValue5;
    private int intValue6;
    private int intValue7;
    private int intValue8;
    private int intValue9;
    private int intValue10;
    private int intValue11;
    private int intValue12;
    /// <summary>
    /// Double fields start at 0.0. The explicit "= 0" on amount11 and amount12 gives the same value
    /// as the default.
    /// </summary>
    private double amount1;
    private double amount2;
    private double amount3;
    private double amount4;
    private double amount5;
    private double amount6;
    private double amount7;
    private double amount8;
    private double amount9;
    private double amount10;
    private double amount11 = 0;
    private bool flag19;
    private double amount12 = 0;
    /// <summary>
    /// String fields start as null, not as an empty string. Calling a member such as Length or Trim
    /// on one before it is assigned throws a NullReferenceException, so readers must allow for
    /// null.
    /// </summary>
    private string text1;
    private string text2;
    private string text3;
    private string text4;
    private string text5;
    private string text6;
    private string text7;
    private string text8;
    private string text9;
    private string text10;
    private string text11;
    private string text12;
    private string text13;
    private string text14;
    private string text15;
    /// <summary>
    /// DialogResult is an enum whose zero value is DialogResult.None, so this field holds None
    /// until a dialog result is stored in it.
    /// </summary>
    private DialogResult dialogResult;
    /// <summary>
    /// A HelpProvider attaches help strings or help topics to controls, and shows them when the
    /// user presses F1 on a control that has help set.
    /// </summary>
    private HelpProvider helpProvider;
    /// <summary>
    /// This is a Windows Forms TabControl, while xtraTabControl1 further down is the DevExpress
    /// XtraTabControl. The form uses both kinds of tab container.
    /// </summary>
    private TabControl tabControl;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private SectionPanel panel1;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label6;
    /// <summary>
    /// A TextBox's Text property is an empty string by default, not null, so reading it needs no
    /// null check.
    /// </summary>
    private TextBox textBox1;
    /// <summary>
    /// A CheckBox exposes Checked as a bool. If ThreeState is enabled, CheckState can also be
    /// Indeterminate, which Checked reports as true.
    /// </summary>
    private CheckBox checkBox1;
    private LorveNia.dsCommon dsCommon;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label label11;
    private DataView dataView2;
    private DataView dataView3;
    private DataView dataView4;
    private DataView dataView5;
    private DataView dataView6;
    private LorveNia.dsInventory dsInventory;
    private DataView dataView7;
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
    /// <summary>
    /// A ComboBox's SelectedIndex is -1 and SelectedItem is null when nothing is selected. Code
    /// reading a selection has to allow for that case.
    /// </summary>
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private TextBox textBox10;
    private TextBox textBox11;
    private TextBox textBox12;
    private TextBox textBox13;
    private TextBox textBox14;
    private TextBox textBox15;
    private TextBox textBox51;
    private GroupBox groupBox4;
    private TextBox textBox17;
    private TextBox textBox18;
    private ComboBox comboBox6;
    private ComboBox comboBox7;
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
    private Label label26;
    private Label label27;
    private Label label28;
    private Label label29;
    private Label label30;
    /// <summary>
    /// A DateTimePicker's Value is a non-nullable DateTime that starts at the current date and time
    /// when the control is created, so it always holds some date.
    /// </summary>
    private DateTimePicker dateTimePicker1;
    private DateTimePicker dateTimePicker2;
    private DataView dataView8;
    private CheckBox checkBox3;
    private ComboBox comboBox8;
    private DataView dataView9;
    private DataView dataView10;
    private ComboBox comboBox10;
    private Label label31;
    private TextBox textBox25;
    private ComboBox comboBox5;
    private TabPage tabPage3;
    private DataView dataView11;
    private ComboBox comboBox9;
    private Label label32;
    private ListBox listBox1;
    private Label label5;
    private CheckBox checkBoxClosed;
    private ComboBox comboBox11;
    private TextBox textBox20;
    private DateTimePicker dateTimePicker3;
    private ComboBox comboBox12;
    private Label label33;
    private DataView dataView12;
    private SectionPanel panel2;
    private TextBox textBox24;
    private Button button1;
    private TextBox textBox26;
    private DataView dataView13;
    private TextBox textBox21;
    private SectionPanel panel3;
    private Button button7;
    private GroupBox groupBox5;
    private Label label40;
    private Label label39;
    private TextBox textBox38;
    private TextBox textBox37;
    private TextBox textBox36;
    private DateTimePicker dateTimePicker4;
    private TextBox textBox34;
    private TextBox textBox33;
    private TextBox textBox32;
    private TextBox textBox31;
    private ComboBox comboBox15;
    private ComboBox comboBox14;
    private Label label38;
    private Label labelInfo1;
    private Label label41;
    private ComboBox comboBox16;
    private Label label42;
    private TextBox textBox35;
    private TextBox textBox39;
    private Label label43;
    private Label label44;
    private DateTimePicker dateTimePicker6;
    private DateTimePicker dateTimePicker5;
    private SectionPanel panel4;
    private Button button8;
    private DataView dataView14;
    private DataView dataView15;
    private DataView dataView16;
    private LorveNia.dsInventoryR dsInventoryR;
    private DataView dataView17;
    private DataView dataView18;
    /// <summary>
    /// This name is fully qualified, while splitContainerControl2 to 4 use the short name through
    /// the DevExpress.XtraEditors import. All four fields share one type.
    /// </summary>
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private Button button10;
    private DevExpress.XtraGrid.GridControl gridControl1;
    /// <summary>
    /// A DevExpress GridView is the view that lays out a GridControl's rows. Its FocusedRowHandle
    /// and GetRow calls map screen rows back to data-source rows.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn column1;
    private DevExpress.XtraGrid.Columns.GridColumn column2;
    private DevExpress.XtraGrid.Columns.GridColumn column3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraGrid.Columns.GridColumn column4;
    private DevExpress.XtraGrid.Columns.GridColumn column5;
    private DevExpress.XtraGrid.Columns.GridColumn column6;
    private DevExpress.XtraGrid.Columns.GridColumn column7;
    private DevExpress.XtraGrid.Columns.GridColumn column8;
    private DevExpress.XtraGrid.Columns.GridColumn column9;
    private DevExpress.XtraGrid.Columns.GridColumn column10;
    private DevExpress.XtraGrid.Columns.GridColumn column11;
    private DevExpress.XtraGrid.Columns.GridColumn column12;
    /// <summary>
    /// Repository items hold editor settings rather than controls. A grid column uses one through
    /// its ColumnEdit property, and one repository item can serve several columns at once.
    /// </summary>
    private RepositoryItemLookUpEdit lookUpEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn column13;
    private RepositoryItemLookUpEdit lookUpEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn column14;
    private RepositoryItemLookUpEdit lookUpEdit3;
    private DataView dataView19;
    private TextBox textBoxT1;
    private TextBox textBoxT3;
    private TextBox textBoxT2;
    private TextBox textBoxRef;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraGrid.GridControl gridControl2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraGrid.Columns.GridColumn column15;
    private DevExpress.XtraGrid.Columns.GridColumn column16;
    private RepositoryItemTextEdit textEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn column17;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn106;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn104;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn105;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn107;
    private DevExpress.XtraGrid.Columns.GridColumn column18;
    private DevExpress.XtraGrid.Columns.GridColumn column19;
    private DevExpress.XtraGrid.Columns.GridColumn column20;
    private RepositoryItemLookUpEdit lookUpEdit4;
    private DevExpress.XtraGrid.Columns.GridColumn column21;
    private RepositoryItemTextEdit textEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn column22;
    private RepositoryItemTextEdit textEdit3;
    /// <summary>
    /// RepositoryItemDateEdit edits DateTime cell values through a drop-down calendar.
    /// </summary>
    private RepositoryItemDateEdit dateEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn column23;
    private RepositoryItemTextEdit textEdit4;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraGrid.GridControl gridControl3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
    private DevExpress.XtraGrid.Columns.GridColumn column24;
    private DevExpress.XtraGrid.Columns.GridColumn column25;
    private DevExpress.XtraGrid.Columns.GridColumn column26;
    private DevExpress.XtraGrid.Columns.GridColumn column27;
    private DevExpress.XtraGrid.Columns.GridColumn column28;
    private RepositoryItemLookUpEdit lookUpEdit5;
    private DevExpress.XtraGrid.Columns.GridColumn column29;
    private RepositoryItemTextEdit textEdit5;
    private DevExpress.XtraGrid.Columns.GridColumn column30;
    private RepositoryItemTextEdit textEdit6;
    private DevExpress.XtraGrid.Columns.GridColumn column31;
    private RepositoryItemTextEdit TextQuantityOrd;
    private DevExpress.XtraGrid.Columns.GridColumn column32;
    private RepositoryItemTextEdit TextQuantityBac;
    private RepositoryItemDateEdit dateEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn column33;
    private RepositoryItemTextEdit textEdit7;
    private DevExpress.XtraGrid.Columns.GridColumn column34;
    private RepositoryItemLookUpEdit lookUpEdit6;
    private DevExpress.XtraGrid.Columns.GridColumn column35;
    private RepositoryItemLookUpEdit lookUpEdit7;
    private DevExpress.XtraGrid.Columns.GridColumn column36;
    private DevExpress.XtraGrid.Columns.GridColumn column37;
    private RepositoryItemLookUpEdit lookUpEdit8;
    private AmountTextBox2 amountTextBox1;
    private DevExpress.XtraGrid.Columns.GridColumn column38;
    private RepositoryItemLookUpEdit lookUpEdit9;
    private DevExpress.XtraGrid.Columns.GridColumn column39;
    private DevExpress.XtraGrid.Columns.GridColumn column40;
    private DevExpress.XtraGrid.GridControl gridControl4;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
    private DevExpress.XtraGrid.Columns.GridColumn column41;
    private DevExpress.XtraGrid.Columns.GridColumn column42;
    private DevExpress.XtraGrid.Columns.GridColumn column43;
    private RepositoryItemLookUpEdit lookUpEdit10;
    private DevExpress.XtraGrid.GridControl gridControl5;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
    private DevExpress.XtraGrid.Columns.GridColumn column44;
    private RepositoryItemLookUpEdit lookUpEdit11;
    private DevExpress.XtraGrid.Columns.GridColumn column45;
    private RepositoryItemLookUpEdit lookUpEdit12;
    private DevExpress.XtraGrid.Columns.GridColumn column46;
    private RepositoryItemLookUpEdit lookUpEdit13;
    private DevExpress.XtraGrid.Columns.GridColumn column47;
    private RepositoryItemTextEdit textEdit8;
    private RepositoryItemLookUpEdit lookUpEdit14;
    private DataView dataView20;
    /// <summary>
    /// RepositoryItemCalcEdit edits numeric cell values and adds a drop-down calculator.
    /// </summary>
    private RepositoryItemCalcEdit calcEdit1;
    private RepositoryItemCalcEdit calcEdit2;
    private RepositoryItemCalcEdit calcEdit3;
    private RepositoryItemCalcEdit calcEdit4;
    private RepositoryItemCalcEdit calcEdit5;
    private RepositoryItemCalcEdit calcEdit6;
    private RepositoryItemCalcEdit calcEdit7;
    private ComboBox comboBox4A;
    private Label label30A;
    private DevExpress.XtraGrid.Columns.GridColumn column48;
    private RepositoryItemTextEdit textEdit9;
    private DevExpress.XtraGrid.Columns.GridColumn column49;
    private RepositoryItemTextEdit textEdit10;
    /// <summary>
    /// A ContextMenuStrip appears on right-click once it is assigned to a control's
    /// ContextMenuStrip property, and its ToolStripMenuItems raise Click when chosen.
    /// </summary>
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private TextBox textBox2;
    private Label label7;
    private TextBox textBox27;
    private ComboBox comboBox101;
    private DateTimePicker dateTimePicker7;
    private Label labelInfo2;
    private DateTimePicker dateTimePicker8;
    private DevExpress.XtraGrid.Columns.GridColumn column50;
    /// <summary>
    /// RepositoryItemMemoEdit lets a grid cell show and edit multi-line text.
    /// </summary>
    private RepositoryItemMemoEdit memoEdit1;
    private DataView dataView21;
    private SectionPanel panel5;
    private DevExpress.XtraGrid.GridControl gridControl6;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
    private DevExpress.XtraGrid.Columns.GridColumn column51;
    private DevExpress.XtraGrid.Columns.GridColumn column52;
    private DevExpress.XtraGrid.Columns.GridColumn column53;
    private RepositoryItemTextEdit textEdit11;
    private DevExpress.XtraGrid.Columns.GridColumn column54;
    private Button button2;
    private DevExpress.XtraGrid.Columns.GridColumn column55;
    /// <summary>
    /// RepositoryItemCheckEdit shows a check box in grid cells, bound by default to bool values.
    /// </summary>
    private RepositoryItemCheckEdit checkEdit1;
    private Button button3;
    private DataView dataView22;
    private RepositoryItemLookUpEdit lookUpEdit15;
    private DevExpress.XtraGrid.Columns.GridColumn column56;
    private DevExpress.XtraGrid.Columns.GridColumn column57;
    /// <summary>
    /// IContainer tracks components that are added to it. The interface extends IDisposable, so
    /// disposing the container can release the components it holds.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DataView dataView23;
    private DataView dataView24;
    private DevExpress.XtraGrid.Columns.GridColumn column58;
    private DevExpress.XtraGrid.Columns.GridColumn column59;
    private RepositoryItemCheckEdit checkEdit2;
    private Button button12;
    private TextBox textBox22;
    private Label labelRef2;
    private Label labelRef1;
    private Label labelInfo3;
    private Label labelRef3;
    private TextBox textBox23;
    private DevExpress.XtraGrid.Columns.GridColumn column60;
    /// <summary>
    /// This is the same DevExpress SplitContainerControl type as splitContainerControl1, written
    /// through the imported namespace.
    /// </summary>
    private SplitContainerControl splitContainerControl2;
    private SplitContainerControl splitContainerControl3;
    private TextBox textBox52;
    private DataView dataView25;
    private TextBox textBox28;
    private Label labelInfo4;
    private DataView dataView26;
    private ToolStripMenuItem MNToolStripMenuItem;
    /// <summary>
    /// A DevExpress ButtonEdit is a text editor with embedded buttons. Clicks on those buttons
    /// raise its ButtonClick event, which is separate from editing the text.
    /// </summary>
    private ButtonEdit buttonEdit1;
    private DateTimePicker dateTimePickerR1;
    private DateTimePicker dateTimePickerR2;
    private PictureBox pictureBox1;
    private TabPage tabPage4;
    private SplitContainerControl splitContainerControl4;
    private DateTimePicker dateTimePicker9;
    private Label label13;
    private DateTimePicker dateTimePicker10;
    private Label label12;
    private DevExpress.XtraGrid.GridControl gridControl7;
    private DataView dataView27;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
    private DevExpress.XtraGrid.Columns.GridColumn column61;
    private DevExpress.XtraGrid.Columns.GridColumn column62;
    private DevExpress.XtraGrid.Columns.GridColumn column63;
    private DevExpress.XtraGrid.Columns.GridColumn column64;
    private DevExpress.XtraGrid.Columns.GridColumn column65;
    private DevExpress.XtraGrid.Columns.GridColumn column66;
    private RepositoryItemLookUpEdit lookUpEdit16;
    private DevExpress.XtraGrid.Columns.GridColumn column67;
    private DevExpress.XtraGrid.Columns.GridColumn column68;
    private DevExpress.XtraGrid.Columns.GridColumn column69;
    private DevExpress.XtraGrid.Columns.GridColumn column70;
    private DevExpress.XtraGrid.Columns.GridColumn column71;
    private DevExpress.XtraGrid.Columns.GridColumn column72;
    private DevExpress.XtraGrid.Columns.GridColumn column73;
    private DevExpress.XtraGrid.Columns.GridColumn column74;
    private RepositoryItemLookUpEdit lookUpEdit17;
    private DevExpress.XtraGrid.Columns.GridColumn column75;
    private DevExpress.XtraGrid.Columns.GridColumn column76;
    private DataView dataView28;
    private DataView dataView29;
    private DataView dataView30;
    private DevExpress.XtraGrid.Columns.GridColumn column77;
    private RepositoryItemDateEdit dateEdit3;
    private DevExpress.XtraGrid.Columns.GridColumn column78;
    private RepositoryItemDateEdit dateEdit4;
    private DataView dataView31;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private LookupEditControl accountSelector;
    /// <summary>
    /// RepositoryItemPictureEdit shows image data, such as byte arrays or Image objects, inside
    /// grid cells.
    /// </summary>
    private RepositoryItemPictureEdit pictureEdit1;
    private DocumentSelector documentSelector;
    private DevExpress.XtraGrid.Columns.GridColumn column79;
    private DevExpress.XtraGrid.Columns.GridColumn column80;
    private DevExpress.XtraGrid.Columns.GridColumn column81;
    private DevExpress.XtraGrid.Columns.GridColumn column82;
    private ToolStripMenuItem CHToolStripMenuItem;
    private TextBox textBox53;
    private TextBox textBox54;
    private DevExpress.XtraGrid.Columns.GridColumn column83;
    private DevExpress.XtraGrid.Columns.GridColumn column84;
    private DevExpress.XtraGrid.Columns.GridColumn column85;
    private DevExpress.XtraGrid.Columns.GridColumn column86;
    private DevExpress.XtraGrid.Columns.GridColumn column87;
    private DevExpress.XtraGrid.Columns.GridColumn column88;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    private DevExpress.XtraGrid.Columns.GridColumn column89;
    private RepositoryItemLookUpEdit lookUpEdit18;
    private DevExpress.XtraGrid.Columns.GridColumn column90;
    private TextBox textBox16;
    private DataView dataView32;
    private DataView dataView33;
    private TextBox textBox29;
    private Label labelInfo5;
    /// <summary>
    /// TextLookUpEditUM and lookUpEdit20 are further lookup repository items. A lookup editor shows
    /// a display member from its data source while it stores the value member in the cell.
    /// </summary>
    private RepositoryItemLookUpEdit lookUpEdit19;
    private RepositoryItemLookUpEdit TextLookUpEditUM;
    private RepositoryItemLookUpEdit lookUpEdit20;
    private DevExpress.XtraGrid.Columns.GridColumn column91;
    private DataView dataView34;
    private DataView dataView35;
    private DevExpress.XtraGrid.Columns.GridColumn column92;
    private Button button5;
    private DevExpress.XtraGrid.Columns.GridColumn column93;
    private CheckBox checkBox4;
    private DevExpress.XtraGrid.Columns.GridColumn column94;
    private DevExpress.XtraGrid.Columns.GridColumn column95;
    private DevExpress.XtraGrid.Columns.GridColumn column96;
    private DevExpress.XtraGrid.Columns.GridColumn column97;
    private DevExpress.XtraGrid.Columns.GridColumn column98;
    private RepositoryItemCalcEdit calcEdit8;
    private RepositoryItemCalcEdit calcEdit9;
    private DevExpress.XtraGrid.Columns.GridColumn column99;
    private DevExpress.XtraGrid.Columns.GridColumn column100;
    private DevExpress.XtraGrid.Columns.GridColumn column101;
    private DataView dataView36;
    private DataView dataView37;
    /// <summary>
    /// OpenFileDialog.ShowDialog returns a DialogResult. FileName is only meaningful after the call
    /// returns OK.
    /// </summary>
    private OpenFileDialog openFileDialog;
    private ComboBox comboBox1;
    private DevExpress.XtraGrid.Columns.GridColumn column102;
    private DevExpress.XtraGrid.Columns.GridColumn column103;
    private DataView dataView38;
    private LorveNia.dsAccount dsAccount;
    private DevExpress.XtraGrid.Columns.GridColumn column104;
    private RepositoryItemTextEdit textEdit12;
    private DevExpress.XtraGrid.Columns.GridColumn column105;
    private DevExpress.XtraGrid.Columns.GridColumn column106;
    private DevExpress.XtraGrid.Columns.GridColumn column107;
    private DevExpress.XtraGrid.Columns.GridColumn column108;
    private DataView dataView39;
    private DataView dataView40;
    private DataView dataView41;
    private DataView dataView42;
    private Button button24;
    private Button button4;
    private Button button6;
    private Button button13;
    private DataView dataView43;
    /// <summary>
    /// As with flag1, initializing this flag to false changes nothing over the default.
    /// </summary>
    private bool flag20 = false;
    private bool flag21;
    private string text16;
    private int intValue13;
    private double amount13;
    private bool flag22;
    private bool flag23;
    /// <summary>
    /// A GridHitInfo describes what part of a GridView lies under a given point, such as a row
    /// cell, column header or empty area. GridView.CalcHitInfo produces one from control
    /// coordinates. The field is null until assigned, and a stored value reflects only the point
    /// and layout at the time of that call.
    /// </summary>
    private GridHitInfo hitInfo;

    #endregion Fields
}
