/*
 * A two-tab form that renames codes in the database over FrmMain.ConnectionStd. The first tab
 * renames a ledger code. The second tab renames a tax entry and sets its date. On load it reads
 * two code lists into ArrayLists and loads recent tax rows into dsCommon1.TaxData, which dvTaxData
 * sorts by name. The radio buttons pick which list feeds the ledger lookup, and BtnGroup runs one
 * of two update sequences. All of these paths share the odbccmd command, and each step resets its
 * parameters and text before running. The shared connection is opened when it is closed and closed
 * again after each action.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.Odbc;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
	public class FrmFileChangeCode : System.Windows.Forms.Form  
	{
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Shared by the load queries, the code checks and both rename sequences. Each user reloads
		/// Parameters before it runs, because ODBC binds the "?" markers by position.
		/// </summary>
		private OdbcCommand odbccmd;
		private Color pcolor;
		/// <summary>
		/// Flips on each BackColor change so the handler can tell alternate changes apart.
		/// </summary>
		private bool toggle = false;
		private int pFormWidth;
		private int pFormHeight;
		private RefreshToolbarText prefresh_tool;
		private System.Windows.Forms.HelpProvider help;
		private System.Windows.Forms.Label LabLedgCode;
		private System.Windows.Forms.Label LabLedgName;
		private TextBox TxtLedgName;
		private Button BtnGroup;
		private ProgressBar progressBar1;
		private RadioButton RadExist;
		private RadioButton RadNew;
		/// <summary>
		/// Entries built from t_ledgcode as (code, ledg_name). They are filled once on load and
		/// become the lookup source while RadNew is checked.
		/// </summary>
		private ArrayList pLedgerExist = new ArrayList();
		/// <summary>
		/// Entries built from t_taxtype as (code, ledgcode). They become the lookup source while
		/// RadExist is checked.
		/// </summary>
		private ArrayList pLedgerNew = new ArrayList();
		private GeneralPurpose pGenP = new GeneralPurpose();
		private CheckBox checkBox1;
		private CustomGridLookUpEdit grdlupLedgCode;
		private CustomGridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn colLedgCodeNo;
		private DevExpress.XtraGrid.Columns.GridColumn colLedgName;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Label LabLedgTitle;
		private LorveNia.AccPanel panel1;
		private Button button1;
		private TextBox TxtLedgName1;
		private DateTimePicker dateTimePicker1;
		private DataView dvTaxData;
		/// <summary>
		/// Set only by ChangeTaxID once all three tax updates have run. button1_Click shows its
		/// message only when this is true.
		/// </summary>
		private bool pTaxChanged;
		private dsCommon dsCommon1;
		private Label label4;
		private Label label3;
		private CustomGridLookUpEdit grdlupTaxName;
		private CustomGridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCode;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private System.ComponentModel.Container components;

		public FrmFileChangeCode()
		{
			InitializeComponent();

			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// The size taken after the designer layout and labels are set is the baseline that
			// GeneralPurpose uses to save and restore control sizes.
			pFormWidth  = this.Width;
			pFormHeight = this.Height;

			toolTip1 = new ToolTip();

			odbccmd = new OdbcCommand();

			help.HelpNamespace = FrmMain.pszHelpFile;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileChangeCode));
			this.help = new System.Windows.Forms.HelpProvider();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel1 = new LorveNia.AccPanel();
			this.grdlupLedgCode = new CustomGridLookUpEdit();
			this.gridView2 = new CustomGridView();
			this.colLedgCodeNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLedgName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.LabLedgTitle = new System.Windows.Forms.Label();
			this.RadExist = new System.Windows.Forms.RadioButton();
			this.TxtLedgName = new System.Windows.Forms.TextBox();
			this.RadNew = new System.Windows.Forms.RadioButton();
			this.LabLedgName = new System.Windows.Forms.Label();
			this.BtnGroup = new System.Windows.Forms.Button();
			this.LabLedgCode = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grdlupTaxName = new CustomGridLookUpEdit();
			this.dvTaxData = new System.Data.DataView();
			this.dsCommon1 = new LorveNia.dsCommon();
			this.gridView1 = new CustomGridView();
			this.colTaxCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.TxtLedgName1 = new System.Windows.Forms.TextBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdlupLedgCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdlupTaxName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(18, 217);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(682, 10);
			this.progressBar1.Step = 5;
			this.progressBar1.TabIndex = 1;
			this.progressBar1.Visible = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(730, 277);
			this.tabControl1.TabIndex = 9;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Controls.Add(this.progressBar1);
			this.tabPage1.Location = new System.Drawing.Point(4, 27);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(722, 246);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.grdlupLedgCode);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.LabLedgTitle);
			this.panel1.Controls.Add(this.RadExist);
			this.panel1.Controls.Add(this.TxtLedgName);
			this.panel1.Controls.Add(this.RadNew);
			this.panel1.Controls.Add(this.LabLedgName);
			this.panel1.Controls.Add(this.BtnGroup);
			this.panel1.Controls.Add(this.LabLedgCode);
			this.panel1.Location = new System.Drawing.Point(18, 19);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(682, 192);
			this.panel1.TabIndex = 8;
			// 
			// grdlupLedgCode
			// 
			this.grdlupLedgCode.EditValue = "";
			this.grdlupLedgCode.EnterMoveNextControl = true;
			this.grdlupLedgCode.Location = new System.Drawing.Point(26, 106);
			this.grdlupLedgCode.Name = "grdlupLedgCode";
			this.grdlupLedgCode.Properties.AutoComplete = false;
			this.grdlupLedgCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.grdlupLedgCode.Properties.DisplayMember = "ledg_name";
			this.grdlupLedgCode.Properties.NullText = "";
			this.grdlupLedgCode.Properties.PopupFormSize = new System.Drawing.Size(400, 250);
			this.grdlupLedgCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.grdlupLedgCode.Properties.ValueMember = "ledgcode";
			this.grdlupLedgCode.Properties.View = this.gridView2;
			this.grdlupLedgCode.Size = new System.Drawing.Size(227, 22);
			this.grdlupLedgCode.TabIndex = 0;
			this.grdlupLedgCode.EditValueChanged += new System.EventHandler(this.grdlupLedgCode_EditValueChanged);
			// 
			// gridView2
			// 
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLedgCodeNo,
            this.colLedgName});
			this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView2.OptionsView.ShowColumnHeaders = false;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			// 
			// colLedgCodeNo
			// 
			this.colLedgCodeNo.Caption = "colLedgCodeNo";
			this.colLedgCodeNo.FieldName = "ledg_name";
			this.colLedgCodeNo.Name = "colLedgCodeNo";
			this.colLedgCodeNo.Visible = true;
			this.colLedgCodeNo.VisibleIndex = 0;
			this.colLedgCodeNo.Width = 213;
			// 
			// colLedgName
			// 
			this.colLedgName.Caption = "colLedgName";
			this.colLedgName.FieldName = "ledgcode";
			this.colLedgName.Name = "colLedgName";
			this.colLedgName.Visible = true;
			this.colLedgName.VisibleIndex = 1;
			this.colLedgName.Width = 475;
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(441, 35);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(130, 22);
			this.checkBox1.TabIndex = 9;
			this.checkBox1.Text = "ตรวจสอบ";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// LabLedgTitle
			// 
			this.LabLedgTitle.BackColor = System.Drawing.Color.Transparent;
			this.LabLedgTitle.Location = new System.Drawing.Point(25, 147);
			this.LabLedgTitle.Name = "LabLedgTitle";
			this.LabLedgTitle.Size = new System.Drawing.Size(435, 21);
			this.LabLedgTitle.TabIndex = 8;
			// 
			// RadExist
			// 
			this.RadExist.BackColor = System.Drawing.Color.Transparent;
			this.RadExist.Location = new System.Drawing.Point(233, 35);
			this.RadExist.Name = "RadExist";
			this.RadExist.Size = new System.Drawing.Size(159, 22);
			this.RadExist.TabIndex = 7;
			this.RadExist.Text = "Ledgent ที่มีอยู่แล้ว";
			this.RadExist.UseVisualStyleBackColor = false;
			this.RadExist.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// TxtLedgName
			// 
			this.TxtLedgName.Location = new System.Drawing.Point(259, 106);
			this.TxtLedgName.Name = "TxtLedgName";
			this.TxtLedgName.Size = new System.Drawing.Size(201, 26);
			this.TxtLedgName.TabIndex = 1;
			// 
			// RadNew
			// 
			this.RadNew.BackColor = System.Drawing.Color.Transparent;
			this.RadNew.Location = new System.Drawing.Point(28, 35);
			this.RadNew.Name = "RadNew";
			this.RadNew.Size = new System.Drawing.Size(185, 22);
			this.RadNew.TabIndex = 6;
			this.RadNew.Text = "Ledgent ใหม่";
			this.RadNew.UseVisualStyleBackColor = false;
			this.RadNew.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// LabLedgName
			// 
			this.LabLedgName.BackColor = System.Drawing.Color.Transparent;
			this.LabLedgName.Location = new System.Drawing.Point(256, 76);
			this.LabLedgName.Name = "LabLedgName";
			this.LabLedgName.Size = new System.Drawing.Size(204, 27);
			this.LabLedgName.TabIndex = 1;
			this.LabLedgName.Text = "LabLedgName";
			this.LabLedgName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// BtnGroup
			// 
			this.BtnGroup.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.BtnGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnGroup.Location = new System.Drawing.Point(467, 105);
			this.BtnGroup.MaximumSize = new System.Drawing.Size(0, 28);
			this.BtnGroup.Name = "BtnGroup";
			this.BtnGroup.Size = new System.Drawing.Size(116, 28);
			this.BtnGroup.TabIndex = 2;
			this.BtnGroup.TabStop = false;
			this.BtnGroup.Text = "BtnGroup";
			this.BtnGroup.UseVisualStyleBackColor = false;
			this.BtnGroup.Click += new System.EventHandler(this.BtnGroup_Click);
			// 
			// LabLedgCode
			// 
			this.LabLedgCode.BackColor = System.Drawing.Color.Transparent;
			this.LabLedgCode.Location = new System.Drawing.Point(23, 76);
			this.LabLedgCode.Name = "LabLedgCode";
			this.LabLedgCode.Size = new System.Drawing.Size(230, 27);
			this.LabLedgCode.TabIndex = 0;
			this.LabLedgCode.Text = "LabLedgCode";
			this.LabLedgCode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.grdlupTaxName);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Controls.Add(this.TxtLedgName1);
			this.tabPage2.Controls.Add(this.dateTimePicker1);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(722, 248);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// grdlupTaxName
			// 
			this.grdlupTaxName.EditValue = "";
			this.grdlupTaxName.Location = new System.Drawing.Point(197, 57);
			this.grdlupTaxName.Name = "grdlupTaxName";
			this.grdlupTaxName.Properties.AutoComplete = false;
			this.grdlupTaxName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.grdlupTaxName.Properties.DataSource = this.dvTaxData;
			this.grdlupTaxName.Properties.DisplayMember = "name";
			this.grdlupTaxName.Properties.NullText = "";
			this.grdlupTaxName.Properties.PopupFormSize = new System.Drawing.Size(600, 250);
			this.grdlupTaxName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.grdlupTaxName.Properties.ValueMember = "name";
			this.grdlupTaxName.Properties.View = this.gridView1;
			this.grdlupTaxName.Size = new System.Drawing.Size(170, 22);
			this.grdlupTaxName.TabIndex = 7;
			this.grdlupTaxName.EditValueChanged += new System.EventHandler(this.grdlupTaxName_EditValueChanged);
			// 
			// dvTaxData
			// 
			this.dvTaxData.Sort = "name";
			this.dvTaxData.Table = this.dsCommon1.TaxData;
			// 
			// dsCommon1
			// 
			this.dsCommon1.DataSetName = "dsCommon";
			this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTaxCode,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			// 
			// colTaxCode
			// 
			this.colTaxCode.Caption = "colTaxCode";
			this.colTaxCode.FieldName = "name";
			this.colTaxCode.Name = "colTaxCode";
			this.colTaxCode.Visible = true;
			this.colTaxCode.VisibleIndex = 0;
			this.colTaxCode.Width = 150;
			// 
			// gridColumn1
			// 
			this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn1.Caption = "gridColumn1";
			this.gridColumn1.DisplayFormat.FormatString = "0.00";
			this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn1.FieldName = "date";
			this.gridColumn1.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			this.gridColumn1.Width = 120;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "gridColumn2";
			this.gridColumn2.FieldName = "ledgcode";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 2;
			this.gridColumn2.Width = 304;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "gridColumn3";
			this.gridColumn3.FieldName = "code";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 3;
			this.gridColumn3.Width = 114;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(26, 102);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(165, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "label4";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(26, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(165, 23);
			this.label3.TabIndex = 5;
			this.label3.Text = "label3";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(586, 102);
			this.button1.MaximumSize = new System.Drawing.Size(0, 28);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(111, 28);
			this.button1.TabIndex = 4;
			this.button1.TabStop = false;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// TxtLedgName1
			// 
			this.TxtLedgName1.Location = new System.Drawing.Point(197, 102);
			this.TxtLedgName1.Name = "TxtLedgName1";
			this.TxtLedgName1.Size = new System.Drawing.Size(170, 26);
			this.TxtLedgName1.TabIndex = 3;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(380, 102);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(200, 26);
			this.dateTimePicker1.TabIndex = 2;
			// 
			// FrmFileChangeCode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(730, 277);
			this.Controls.Add(this.tabControl1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.help.SetHelpKeyword(this, "file-change_tax-code.htm");
			this.help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(1000, 350);
			this.Name = "FrmFileChangeCode";
			this.help.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmFileChangeCode";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmFileChangeCode_Closing);
			this.Load += new System.EventHandler(this.FrmFileChangeCode_Load);
			this.Shown += new System.EventHandler(this.FrmFileChangeCode_Shown);
			this.BackColorChanged += new System.EventHandler(this.FrmFileChangeCode_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmFileChangeCode_Enter);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdlupLedgCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdlupTaxName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);

		}
		private void FrmFileChangeCode_Load(object sender, System.EventArgs e)
		{
			foreach (CustomGridView cg in new CustomGridView[] { gridView2, gridView1 })
				FrmMain.SetGridViewFont(cg);

			// The connection may be closed by an earlier action, so it is opened on demand here
			// and closed at the end of Load.
			odbccmd.Connection = FrmMain.ConnectionStd;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			odbccmd.CommandText = "select code, ledg_name from t_ledgcode order by ledg_name";
			OdbcDataReader objX = odbccmd.ExecuteReader();
			while(objX.Read())
			{
				pLedgerExist.Add(new MiscTable(objX["code"].ToString(), objX["ledg_name"].ToString()));
			}
			// The reader must be closed before odbccmd runs its next query on the same connection.
			objX.Close();
			odbccmd.CommandText = "select code, ledgcode from t_taxtype order by name";
			objX = odbccmd.ExecuteReader();
			while(objX.Read())
			{
				pLedgerNew.Add(new MiscTable(objX["code"].ToString(), objX["ledgcode"].ToString()));
			}
			objX.Close();
			var cmdTax = new System.Data.Odbc.OdbcCommand();
			cmdTax.Connection = FrmMain.ConnectionStd;
			// Picks tax rows whose taxcat equals FrmMain.pszFalse and whose date is no more than
			// 180 days before FrmMain.pdDate.
			cmdTax.CommandText = "select * from t_taxtype where taxcat = " + FrmMain.pszFalse + " and date >= ?";
			cmdTax.Parameters.Add("date", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-180);
			try
			{
				// If the query fails, the empty catch leaves TaxData empty, so the tax lookup
				// shows no rows.
				dsCommon1.TaxData.Load(cmdTax.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();

			Cursor.Current = Cursors.Default;
			pcolor = this.BackColor;

			prefresh_tool = RefreshToolbarText.DisableAll;
			SetRefresh(prefresh_tool);

			// Hooking SizeChanged to the Shown handler reapplies the saved control sizes after
			// every resize, not only at first display.
			this.SizeChanged += new EventHandler(FrmFileChangeCode_Shown);
			pGenP.GetFormState(this);
		 }
		public void LoadLabel()
		{
			// The tab captions and the checkbox caption change only when the form's title word
			// exists. The other captions are always replaced.
			if (FrmMain.GetWord("txt_FrmFileChangeCode") != "")
			{
				tabPage1.Text = FrmMain.GetWord("txt_FrmFileChangeCode");
				tabPage2.Text = FrmMain.GetWord("lbl_FrmFileChangeCodeChangetax");

				checkBox1.Text = FrmMain.GetWord("txt_Purge");
			}
			LabLedgCode.Text = FrmMain.GetWord("lbl_FrmFileChangeCodeLedgCode");
			LabLedgName.Text = FrmMain.GetWord("lbl_FrmFileChangeCodeLedgName");
			button1.Text = FrmMain.GetWord("btn_FrmFileChangeCodeLinkee");
			// Both action buttons share one word, and the second tab's labels reuse the first
			// tab's label texts.
			BtnGroup.Text = button1.Text;
			label3.Text = LabLedgCode.Text;
			label4.Text = LabLedgName.Text;
			colTaxCode.Caption    = FrmMain.GetWord("clm_LedgentCode");
			gridColumn1.Caption   = FrmMain.GetWord("clm_LedgentName");
			gridColumn2.Caption   = FrmMain.GetWord("clm_LedgentName");
			gridColumn3.Caption   = FrmMain.GetWord("clm_CItyCode");

			if (FrmMain.pbFontChange)
			{
				pGenP.ControlsSizeSave(this, pFormWidth, pFormHeight);
			}
		}

		private void FrmFileChangeCode_Enter(object sender, System.EventArgs e)
		{
			SetRefresh(prefresh_tool);
			// Radio buttons in panel1 exclude each other. If RadNew is already checked, switching
			// to RadExist and back forces CheckedChanged to run again. Either branch ends with
			// RadNew checked, so the lookup is set to pLedgerExist.
			if (RadNew.Checked)
			{
				RadExist.Checked = true;
				RadNew.Checked = true;
			}
			else
			{
				RadNew.Checked = true;
			}
			this.grdlupLedgCode.Select();
		}

		private void FrmFileChangeCode_Shown(object sender, System.EventArgs e)
		{
			if (FrmMain.pbFontChange)
			{
				pGenP.ControlsSizeGet(this, pFormWidth, pFormHeight);
			}
		}

		private void SetRefresh(RefreshToolbarText psttype)
		{
			pGenP.RefreshColor(this, psttype, "");
		}
		private void ChangeButtonColor()
		{
			Color tempColor;
			// Sets the parent form's colour to AliceBlue and straight back. This raises the
			// parent's BackColorChanged twice and leaves its colour as it was.
			tempColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = tempColor;
		}
		private void FrmFileChangeCode_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves the form state first, then sets FrmMain's menu and toolbar flags, before the
			// form disposes itself.
			pGenP.SaveFormState(this, pFormWidth, pFormHeight);

			FrmMain.pbMenu        = true;
			FrmMain.pMenuRefresh  = MenuRefresh.Close;
			FrmMain.pTbrRefresh   = RefreshToolbarText.DisableAll;
			ChangeButtonColor();
			this.Dispose();
			this.Close();
		}
		private void FrmFileChangeCode_BackColorChanged(object sender, System.EventArgs e)
		{
			// On every second change this restores the colour captured in Load. Setting BackColor
			// here can raise this event again, and the toggle handles that call.
			if (toggle)
			{
				toggle = false;
				this.BackColor = pcolor;
			}
			else
			{
				toggle = true;
			}
		}
		private void BtnGroup_Click(object sender, System.EventArgs e)
		{
			// The non-short-circuit | still evaluates both sides. Either field being empty cancels
			// the action. grdlupLedgCode.Text is the shown lookup text, and it is used as the old
			// code.
			if(TxtLedgName.Text == "" | grdlupLedgCode.Text == "")
				return;

			FrmMain.toolStripProgressBar1.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			bool PrintOK = true;
			string ledgcode="";

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// When checking is on, a new code must not already be in t_ledgcode, and an existing
			// target code must be in it. When checking is off, it runs without any check.
			if (checkBox1.Checked)
			{
				if(RadNew.Checked)
				{
					odbccmd.Parameters.Clear();
					odbccmd.CommandText = "select code from t_ledgcode where code = ?";
					odbccmd.Parameters.AddWithValue("code", TxtLedgName.Text);
					try
					{
						// If no row matches, ExecuteScalar returns null and ToString throws. The
						// empty catch leaves PrintOK at its true default, so an unused new code
						// goes ahead.
						ledgcode = odbccmd.ExecuteScalar().ToString();
						if (ledgcode != "")
							PrintOK = false;
						else
							PrintOK = true;
					}
					catch
					{
					}
					if(PrintOK)
					{
						codechange_newcode(grdlupLedgCode.Text, TxtLedgName.Text);
					}
					else
					{
						pGenP.SendMessageBox(ErrorMessage.Existing_Code);
					}
				}
				else if(RadExist.Checked)
				{
					odbccmd.Parameters.Clear();
					odbccmd.CommandText = "select code from t_ledgcode where code = ?";
					odbccmd.Parameters.AddWithValue("code", TxtLedgName.Text);
					try
					{
						// Here a missing row or any failure sets PrintOK false, so the rename runs
						// only when the target code is found in t_ledgcode.
						ledgcode = odbccmd.ExecuteScalar().ToString();
						if (ledgcode != "")
							PrintOK = true;
						else
							PrintOK = false;
					}
					catch
					{
						PrintOK = false;
					}
					if(PrintOK)
					{
						codechange_avcode(grdlupLedgCode.Text, TxtLedgName.Text);
					}
					else
					{
						pGenP.SendMessageBox(ErrorMessage.No_Existing_Code);
					}
				}
			}
			else
			{
				if(RadNew.Checked)
				{
					codechange_newcode(grdlupLedgCode.Text, TxtLedgName.Text);
				}
				else if(RadExist.Checked)
				{
					codechange_avcode(grdlupLedgCode.Text, TxtLedgName.Text);
				}
			}
			
			
			// Reached after both paths and after a rejected check. An exception thrown inside a
			// rename sequence skips this close and the cursor reset.
			FrmMain.ConnectionStd.Close();
			FrmMain.toolStripProgressBar1.Visible = false;
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Rewrites every row that holds the old code to hold the new one, one table at a time,
		/// with no transaction here. If a statement fails partway, the earlier tables stay changed
		/// and the exception goes to BtnGroup_Click.
		/// </summary>
		private void codechange_newcode(string ledgcode, string ledgname)
		{
			odbccmd.Parameters.Clear();
			// Added in the same order as the markers in each "set col = ? where col = ?"
			// statement: new value first, old value second. All later statements reuse this pair.
			odbccmd.Parameters.AddWithValue("newcode", ledgname);
			odbccmd.Parameters.AddWithValue("oldcode", ledgcode);
			// t_taxtype is matched on its ledgcode column but its code column is set. In every
			// other table the same column is both set and matched.
			odbccmd.CommandText = "update t_taxtype set code = ? where ledgcode = ? ";
			int intX;
			intX = odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update voucher set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update invoice set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			// Progress moves in coarse steps: 10 after three tables, 60 after nine, 100 at the
			// end.
			progressBar1.Value = 10;
			odbccmd.CommandText = "update t_ledgcode set code = ? where code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update trans set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update inv4 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update inv5 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update endana set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update open_b set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 60;
			odbccmd.CommandText = "update customer set code = ? where code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update aspay set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update aspay0 set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update asrec0 set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update stock set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update stockout set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update stockin set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 100;
			System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("msg_change_already"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			return;
		}
		/// <summary>
		/// Renames the code across a wider set of tables than codechange_newcode. Every statement
		/// reuses the same (new, old) parameter pair. Which tables follow the first group depends
		/// on FrmMain.psTitle.
		/// </summary>
		private void codechange_avcode(string ledgcode, string ledgname)
		{
			odbccmd.Parameters.Clear();
			odbccmd.Parameters.AddWithValue("newcode", ledgname);
			odbccmd.Parameters.AddWithValue("oldcode", ledgcode);
			odbccmd.CommandText = "update t_taxtype set code = ? where ledgcode = ? ";
			int intX;
			intX = odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update emp_master set tax_name = ? where tax_name = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update voucher set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update specialItem set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 10;
			odbccmd.CommandText = "update trans set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update tk1 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update endana set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();

			progressBar1.Value = 20;
			odbccmd.CommandText = "update open_b set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update rec set customer = ? where customer = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update rec0 set customer = ? where customer = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 30;
			odbccmd.CommandText = "update b1 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update b2 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 40;
			odbccmd.CommandText = "update b3 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update inv4 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update inv5 set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update tax set cust_code = ? where cust_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update aspay set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 60;
			odbccmd.CommandText = "update apsetto set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update aptax set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update aptax0 set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update arrec set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update arsetto set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update artax set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update artax0 set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			odbccmd.CommandText = "update asrec0 set ledg_code = ? where ledg_code = ? ";
			odbccmd.ExecuteNonQuery();
			progressBar1.Value = 70;
			// Unless the title is "ProEditor", the sequence stops after the first group of tables
			// and reports success.
			if(FrmMain.psTitle != "ProEditor")
			{
				progressBar1.Value = 100;
				System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("msg_change_already"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			else
			{
				// If the customer update fails, the method ends with the bar at 100 and shows no
				// message. None of the remaining tables are touched.
				try
				{
					odbccmd.CommandText = "update customer set code = ? where code = ? ";
					odbccmd.ExecuteNonQuery();
				}
				catch
				{
					progressBar1.Value = 100;
					return;
				}
				odbccmd.CommandText = "update prodorder set ledg_code = ? where ledg_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update t1 set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update t2 set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update t3 set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update voucher0 set seller = ? where seller = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update prodsale set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update prodbuy set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update stock set ledg_code = ? where ledg_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update stockout set ledg_code = ? where ledg_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update stockin set ledg_code = ? where ledg_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update invoice set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update bill set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update quot set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
			}
			// These two run in one try block. If splitorder fails, po is skipped, and the success
			// message still follows.
			try
			{
				odbccmd.CommandText = "update splitorder set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
				odbccmd.CommandText = "update po set cust_code = ? where cust_code = ? ";
				odbccmd.ExecuteNonQuery();
			}
			catch
			{
			}
			progressBar1.Value = 100;
			System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("msg_change_already"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Both radio buttons raise this handler when one turns off and the other turns on. Reading
		/// the Checked states makes the last call decide the data source.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RadNew.Checked)
			{
				grdlupLedgCode.Properties.DataSource = pLedgerExist;
			}
			else if(RadExist.Checked)
			{
				grdlupLedgCode.Properties.DataSource = pLedgerNew;
			}
		}

		private void grdlupLedgCode_EditValueChanged(object sender, System.EventArgs e)
		{
			// EditValue holds the ValueMember ("ledgcode"). Clearing the lookup can make it null,
			// which is shown as empty text.
			LabLedgTitle.Text = Convert.ToString(grdlupLedgCode.EditValue);
		}

		private void grdlupTaxName_EditValueChanged(object sender, EventArgs e)
		{
			TxtLedgName1.Text = Convert.ToString(grdlupTaxName.EditValue);
			// dvTaxData is sorted on "name", so Find looks up the chosen name and returns -1 when
			// it is absent. The picker is then left unchanged.
			int find = dvTaxData.Find(grdlupTaxName.EditValue);
			if (find == -1)
				return;
			try
			{
				// A row whose date is null fails the cast. The catch keeps the picker's previous
				// value.
				dateTimePicker1.Value = (DateTime)dvTaxData[find]["date"];
			}
			catch
			{
			}
		}

		/// <summary>
		/// Renames the tax entry found under ledgername to showname and stamps it with the picker
		/// date. The same rename is applied to the taxname columns of voucher and rec. For example,
		/// renaming "A" to "B" updates the t_taxtype row holding A's ledgcode, then changes taxname
		/// A to B in voucher and rec.
		/// </summary>
		private void ChangeTaxID(string ledgername, string showname)
		{
			OdbcCommand comA = new OdbcCommand();
			OdbcCommand comB = new OdbcCommand();
			pTaxChanged = false;
			comA.Connection = FrmMain.ConnectionStd;
			comB.Connection = FrmMain.ConnectionStd;
			comA.CommandText = "update t_taxtype set date = ?, name = ? where ledgcode = ?";
			// The markers bind by position: date, then the new name, then ledgcode, matching
			// comA's statement.
			comA.Parameters.Add("date", System.Data.Odbc.OdbcType.DateTime, 0);
			comA.Parameters.AddWithValue("code", showname);
			comA.Parameters.Add("ledgcode", System.Data.Odbc.OdbcType.Int);
			comA.Parameters["date"].Value = dateTimePicker1.Value.Date;
			comB.CommandText = "update voucher set taxname = ? where taxname = ?";
			comB.Parameters.AddWithValue("taxname", showname);
			comB.Parameters.AddWithValue("oldtaxname", ledgername);
			// If names repeat, Find returns one matching row. An unknown name returns before any
			// database work, and pTaxChanged stays false.
			var find = dvTaxData.Find(ledgername);
			if (find == -1)
				return;
			try
			{
				// The ledgcode must cast to int. The view row is edited first, so the lookup shows
				// the new name and date straight away.
				comA.Parameters["ledgcode"].Value = (int) dvTaxData[find]["ledgcode"];
				dvTaxData[find]["name"] = showname;
				dvTaxData[find]["date"] = dateTimePicker1.Value.Date;
				dvTaxData[find].EndEdit();
			}
			catch
			{
				// A failed cast or edit ends the method before the connection is opened, so
				// nothing is written.
				return;
			}
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// Statements run one by one. If a later one fails, the earlier updates stay in place,
			// and the exception skips setting pTaxChanged.
			comA.ExecuteNonQuery();
			comB.ExecuteNonQuery();

			odbccmd.Parameters.Clear();
			odbccmd.CommandText = "update rec set taxname = ? where taxname = ? " ;
			odbccmd.Parameters.AddWithValue("newname", showname);
			odbccmd.Parameters.AddWithValue("oldname", ledgername);
			odbccmd.ExecuteNonQuery();
			pTaxChanged = true;
			FrmMain.ConnectionStd.Close();
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			var savedCursor = Cursors.WaitCursor;
			Cursor.Current = savedCursor;

			// A cleared lookup's null EditValue is taken as an empty name, which ChangeTaxID does not
			// find, so nothing is changed.
			ChangeTaxID(Convert.ToString(grdlupTaxName.EditValue), TxtLedgName1.Text);
			Cursor.Current = Cursors.Default;

			if (pTaxChanged)
				System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("msg_change_already"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

	}
}
