/*
 * Declares a Windows Forms page derived from BaseForm, with its controls, data views, database
 * commands and item lists, and defines how it is built and torn down. Construction runs in a fixed
 * order: a LorveNia.FrmSplash instance is shown and pending messages are pumped,
 * InitializeComponent builds the controls, then layout direction, localized text, back color, the
 * recorded size and the help file path are applied from MainForm settings. Dispose hides and
 * detaches the form, releases dataHelper and components2, then hands over to BaseForm.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;

public partial class ChildPage05:BaseForm
{
	/// <summary>
	/// Created with the form, so report is never null when other members of this class run.
	/// </summary>
	private StockReport report=new StockReport();
	private LorveNia.FrmSplash components;
	private LorveNia.DbProviderClass dataAccess=new LorveNia.DbProviderClass();
	/// <summary>
	/// The commands and connection have no initializers, so each is null until assigned.
	/// </summary>
	private System.Data.Common.DbCommand loadCommand;
	private System.Data.Common.DbCommand headerCommand;
	private System.Data.Common.DbCommand deleteCommand;
	private System.Data.Common.DbCommand filterCommandB;
	private System.Data.Common.DbCommand auxFillCommand;
	private System.Data.Common.DbCommand itemTypeCommand;
	private System.Data.Common.DbCommand allItemTypesCommand;
	private System.Data.Common.DbCommand secondaryCommand;
	private System.Data.Common.DbCommand lookupCommand;
	private System.Data.Common.DbConnection connection;
	private MenuCommands.ViewMode sortKey;
	private System.Drawing.Color highlightColor;
	private int originalHeight;
	private int originalWidth;
	/// <summary>
	/// isLoaded and isChanged both start false, while isReady below starts true.
	/// </summary>
	private bool isLoaded=false;
	private bool isChanged=false;
	/// <summary>
	/// Both tables are created empty with the form, so code can add columns or rows without a null
	/// check.
	/// </summary>
	private System.Data.DataTable clonedTable=new System.Data.DataTable();
	private System.Data.DataTable workTable=new System.Data.DataTable();
	private LorveNia.dsCommon commonDataSet;
	private System.Data.DataView listView;
	private System.Data.DataView lookupView;
	private string reportName="";
	/// <summary>
	/// These are non-generic ArrayLists, so any object can be added and each item must be cast when
	/// read back.
	/// </summary>
	private System.Collections.ArrayList selectedItems=new System.Collections.ArrayList();
	private System.Collections.ArrayList addedItems=new System.Collections.ArrayList();
	private System.Collections.ArrayList removedItems=new System.Collections.ArrayList();
	private System.Collections.ArrayList categoryOptions=new System.Collections.ArrayList();
	private System.Collections.ArrayList warnings=new System.Collections.ArrayList();
	private System.Collections.ArrayList errors=new System.Collections.ArrayList();
	private System.Collections.ArrayList logEntries=new System.Collections.ArrayList();
	private System.Windows.Forms.DialogResult dialogResult;
	private System.DateTime defaultDate;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.HelpProvider helpProvider;
	private System.Data.DataView availableView;
	private LorveNia.dsInventory inventoryDataSet;
	private System.Data.DataView categoryLookupView;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.DateTimePicker dateTimePicker1;
	private System.Windows.Forms.DateTimePicker dateTimePicker2;
	private System.Data.DataView ItemSummaryView;
	private System.Windows.Forms.ComboBox comboBox4;
	private System.Windows.Forms.GroupBox groupBox3;
	private LorveNia.dsInventoryR reportDataSet;
	private System.Data.DataView MovementView;
	private System.Windows.Forms.ComboBox comboBox1;
	private System.Windows.Forms.CheckBox checkBox1;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.TextBox textBox2;
	private System.Windows.Forms.TextBox textBox3;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private AmountFormatter dataHelper=new AmountFormatter();
	private System.Data.DataView selectedItemsView;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.RadioButton allRadio;
	private System.Windows.Forms.RadioButton activeRadio;
	private System.Windows.Forms.RadioButton archivedRadio;
	private System.Windows.Forms.RadioButton radioButton1;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.ComboBox comboBox6;
	private System.Windows.Forms.ComboBox comboBox5;
	private System.Data.DataView firstItemView;
	private System.Data.DataView bottomLookupSource;
	private AmountTextBox2 toTextBox;
	private AmountTextBox2 fromTextBox;
	private System.Windows.Forms.Button button2;
	private System.Data.DataView detailView;
	private System.Data.DataView referenceView;
	private System.Data.DataView reportView;
	private System.Data.DataView sourceView;
	private System.Windows.Forms.CheckBox checkBox2;
	private System.Windows.Forms.CheckBox checkBox3;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.PictureBox logoBox;
	private System.Windows.Forms.CheckBox checkBoxIncludeAll;
	private System.ComponentModel.Container components2;
	private bool isReady=true;
	public ChildPage05()
	{
		 components=new LorveNia.FrmSplash();
		       components.Show();
		       // Processes the messages already queued, so the form just shown can paint before
		       // the slower InitializeComponent call runs.
		       System.Windows.Forms.Application.DoEvents();
		
		
		
		InitializeComponent();
		// Only the layout flag is set here; WinForms mirrors a form's layout only when RightToLeft
		// is also Yes.
		if (MainForm.UseCache)
		{
		this.RightToLeftLayout = true;
		}
		// Runs after InitializeComponent, because the controls whose text it sets exist only from
		// that point.
		ApplyLocalizedText();
		
		this.BackColor=MainForm.ControlDarkColor;
		// Read after InitializeComponent, so these hold the size the designer code set rather than
		// the default form size.
		originalWidth=this.Width;
		originalHeight=this.Height;
		helpProvider.HelpNamespace=MainForm.HelpFilePath;
	}

    protected override void Dispose(bool disposing)
	{
		// disposing is true only for an explicit Dispose call, and only then are managed members
		// released.
		if (disposing)
		{
			// Hiding and detaching happen before any members are released, so the parent stops
			// showing and laying out this form; they touch the window, so never from the finalizer.
			this.Hide();
			this.Parent=null;
			// dataHelper is created in its field initializer, so it needs no null check here.
			dataHelper.Dispose();
			// components2 has no initializer, so this check skips it when it was never assigned.
			if (components2 != null)
			{
				components2.Dispose();
			}
		}

		// Runs on both paths, after this form's own members, so BaseForm releases its resources
		// last; from the finalizer it is the only step.
		base.Dispose(disposing);
	}

}
