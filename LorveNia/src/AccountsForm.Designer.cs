using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// AccountsForm's designer code (InitializeComponent, which the constructor calls first): the
/// creation of the controls and components that its constructor and handlers use (without their
/// layout and captions), and its caption step and position handlers.
/// </summary>
public partial class AccountsForm : BaseForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.helpProvider1 = new HelpProvider();
		this.commonData = new LorveNia.dsCommon();
		this.tabControl1 = new TabControl();
		this.tabPage1 = new TabPage();
		this.tabPage2 = new TabPage();
		this.tabPage3 = new TabPage();
		this.comboBox1 = new ComboBox();
		this.dataView1 = new System.Data.DataView();
		this.dataView2 = new System.Data.DataView();
		this.dataView4 = new System.Data.DataView();
		this.dataView5 = new System.Data.DataView();
		this.gridColumn27 = new GridColumn();
		((System.ComponentModel.ISupportInitialize)(this.commonData)).BeginInit();
		this.tabControl1.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.SuspendLayout();
		// 
		// gridColumn27: the amount column whose format the constructor sets
		// 
		this.gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		// 
		// comboBox1: Escape on the first tab returns to it
		// 
		this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboBox1.Location = new System.Drawing.Point(8, 8);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(200, 24);
		this.comboBox1.TabIndex = 0;
		// 
		// tabControl1
		// 
		this.tabPage1.Controls.Add(this.comboBox1);
		this.tabPage1.Name = "tabPage1";
		this.tabPage2.Name = "tabPage2";
		this.tabPage3.Name = "tabPage3";
		this.tabControl1.Controls.Add(this.tabPage1);
		this.tabControl1.Controls.Add(this.tabPage2);
		this.tabControl1.Controls.Add(this.tabPage3);
		this.tabControl1.Dock = DockStyle.Fill;
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.TabIndex = 0;
		// 
		// AccountsForm
		// 
		this.ClientSize = new System.Drawing.Size(800, 560);
		this.Controls.Add(this.tabControl1);
		this.Name = "AccountsForm";
		((System.ComponentModel.ISupportInitialize)(this.commonData)).EndInit();
		this.tabPage1.ResumeLayout(false);
		this.tabControl1.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The caption step of this version's screens (after the tool tip is made). The captions are
	/// hidden strings whose ids no file shows, so only its last part is done: the controls' layout
	/// recorded for the language.
	/// </summary>
	private void ApplyLocalizedText()
	{
		amountFormatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
	}

	// The current rows of the other views, kept as dataView1_PositionChanged keeps mainViewPosition.
	private void dataView2_PositionChanged(object e, System.EventArgs m)
	{
		dataView2Position = BindingContext[dataView2].Position;
	}

	private void dataView4_PositionChanged(object e, System.EventArgs m)
	{
		dataView4Position = BindingContext[dataView4].Position;
	}

	private void dataView5_PositionChanged(object e, System.EventArgs m)
	{
		dataView5Position = BindingContext[dataView5].Position;
	}
}
