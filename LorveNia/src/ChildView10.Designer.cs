using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// ChildView10's designer code: the creation of the controls and components that its constructor
/// and handlers use (without their layout and captions), and its
/// caption step and position handler.
/// </summary>
public partial class ChildView10 : BaseForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.helpProvider = new HelpProvider();
		this.tabControl = new TabControl();
		this.tabPage1 = new TabPage();
		this.tabPage2 = new TabPage();
		this.tabPage3 = new TabPage();
		this.tabPage4 = new TabPage();
		this.tabPage5 = new TabPage();
		this.comboBox1 = new ComboBox();
		this.dataView1 = new System.Data.DataView();
		this.dataView2 = new System.Data.DataView();
		this.dataView8 = new System.Data.DataView();
		this.gridView2 = new GridView();
		this.gridColumn2 = new GridColumn();
		this.gridColumn3 = new GridColumn();
		this.gridColumn6 = new GridColumn();
		this.gridColumn7 = new GridColumn();
		this.gridColumn8 = new GridColumn();
		this.gridColumn10 = new GridColumn();
		this.gridColumn11 = new GridColumn();
		this.gridColumn19 = new GridColumn();
		this.gridColumn20 = new GridColumn();
		this.gridColumn33 = new GridColumn();
		this.gridColumn38 = new GridColumn();
		this.gridColumn39 = new GridColumn();
		this.gridColumn43 = new GridColumn();
		this.gridColumn58 = new GridColumn();
		this.gridColumn59 = new GridColumn();
		this.gridColumn67 = new GridColumn();
		this.gridColumn70 = new GridColumn();
		this.gridColumn104 = new GridColumn();
		this.gridColumn106 = new GridColumn();
		this.tabControl.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.SuspendLayout();
		// 
		// the amount and quantity columns, whose formats the constructor sets
		// 
		foreach (GridColumn column in new GridColumn[] { this.gridColumn2, this.gridColumn3, this.gridColumn6, this.gridColumn7,
			this.gridColumn8, this.gridColumn10, this.gridColumn11, this.gridColumn19, this.gridColumn20, this.gridColumn33,
			this.gridColumn38, this.gridColumn39, this.gridColumn43, this.gridColumn58, this.gridColumn59, this.gridColumn67,
			this.gridColumn70, this.gridColumn104, this.gridColumn106 })
		{
			column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		}
		// 
		// gridView2: its three group sums take the amount format in the constructor
		// 
		this.gridView2.Columns.AddRange(new GridColumn[] { this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn10, this.gridColumn11 });
		this.gridView2.GroupSummary.AddRange(new GridSummaryItem[] {
			new GridGroupSummaryItem(SummaryItemType.Sum, "", this.gridColumn6, ""),
			new GridGroupSummaryItem(SummaryItemType.Sum, "", this.gridColumn7, ""),
			new GridGroupSummaryItem(SummaryItemType.Sum, "", this.gridColumn8, "")});
		this.gridView2.Name = "gridView2";
		// 
		// comboBox1: Escape on the first tab returns to it
		// 
		this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboBox1.Location = new System.Drawing.Point(8, 8);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(200, 24);
		this.comboBox1.TabIndex = 0;
		// 
		// tabControl
		// 
		this.tabPage1.Controls.Add(this.comboBox1);
		this.tabPage1.Name = "tabPage1";
		this.tabPage2.Name = "tabPage2";
		this.tabPage3.Name = "tabPage3";
		this.tabPage4.Name = "tabPage4";
		this.tabPage5.Name = "tabPage5";
		this.tabControl.Controls.Add(this.tabPage1);
		this.tabControl.Controls.Add(this.tabPage2);
		this.tabControl.Controls.Add(this.tabPage3);
		this.tabControl.Controls.Add(this.tabPage4);
		this.tabControl.Controls.Add(this.tabPage5);
		this.tabControl.Dock = DockStyle.Fill;
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.TabIndex = 0;
		// 
		// ChildView10
		// 
		this.ClientSize = new System.Drawing.Size(800, 560);
		this.Controls.Add(this.tabControl);
		this.Name = "ChildView10";
		this.tabPage1.ResumeLayout(false);
		this.tabControl.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The caption step of this version's screens. The captions are hidden strings whose ids no file
	/// shows, so only its last part is done: the list the screen moves through (its first view) and
	/// the controls' layout recorded for the language.
	/// </summary>
	private void InitializeForm()
	{
		rowsView = dataView1;
		amountFormatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
	}

	/// <summary>Keeps dataView2Position equal to the current row of dataView2, as the other position handlers do for theirs.</summary>
	private void OnDataView2PositionChanged(object e, System.EventArgs m)
	{
		dataView2Position = BindingContext[dataView2].Position;
	}
}
