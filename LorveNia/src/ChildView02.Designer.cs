using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// ChildView02's designer code: the creation of the controls and components that its constructor
/// and handlers use (without their layout and captions), and its
/// caption step and position handlers.
/// </summary>
public partial class ChildView02 : BaseForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.helpProvider = new HelpProvider();
		this.tabControl1 = new TabControl();
		this.tabPage1 = new TabPage();
		this.tabPage2 = new TabPage();
		this.tabPage3 = new TabPage();
		this.comboBox1 = new ComboBox();
		this.dvMain = new System.Data.DataView();
		this.dvTaxGroup = new System.Data.DataView();
		this.dvDiscountType = new System.Data.DataView();
		this.TransColArea = new GridColumn();
		this.transitTxtRef = new GridColumn();
		this.transitcolDisnum = new GridColumn();
		this.ItemColDesc = new GridColumn();
		this.gridColumn106 = new GridColumn();
		this.gridColumn104 = new GridColumn();
		this.TranColPrice = new GridColumn();
		this.TranColValue = new GridColumn();
		this.transitStatus = new GridColumn();
		this.tabControl1.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.SuspendLayout();
		// 
		// the amount and quantity columns, whose formats the constructor sets
		// 
		foreach (GridColumn column in new GridColumn[] { this.TransColArea, this.transitTxtRef, this.transitcolDisnum, this.ItemColDesc,
			this.gridColumn106, this.gridColumn104, this.TranColPrice, this.TranColValue, this.transitStatus })
		{
			column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		}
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
		// ChildView02
		// 
		this.ClientSize = new System.Drawing.Size(800, 560);
		this.Controls.Add(this.tabControl1);
		this.Name = "ChildView02";
		this.tabPage1.ResumeLayout(false);
		this.tabControl1.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The caption step of this version's screens. The captions are hidden strings whose ids no file
	/// shows, so only its last part is done: the controls' layout recorded for the language.
	/// </summary>
	private void InitializeSettings()
	{
		sqlCon.ApplyLanguageLayout(this, formWidth, formHeight);
	}

	/// <summary>Keeps intValue1 equal to the current row of dvTaxGroup, as dvMain_PositionChanged does for dvMain.</summary>
	private void dvTaxGroup_PositionChanged(object sender, System.EventArgs e)
	{
		intValue1 = this.BindingContext[dvTaxGroup].Position;
	}

	/// <summary>Keeps intValue2 equal to the current row of dvDiscountType.</summary>
	private void dvDiscountType_PositionChanged(object sender, System.EventArgs e)
	{
		intValue2 = this.BindingContext[dvDiscountType].Position;
	}
}
