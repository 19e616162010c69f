/*
 * A data-entry form that lists, adds, edits and deletes the rows of au_table_meta whose table name
 * is "CUR", working over one shared ODBC connection from FrmMain. On load, pvComDeclaration builds
 * the commands and then the search fills dS.MiscTable. The dvCode view binds that table to the
 * code combo box, the four text boxes and the read-only grid. The parent form signals toolbar
 * actions by changing this form's back colour and setting FrmMain.pToolBar, and pvSkillColorChange
 * dispatches them to add, save, restore, delete or move. The flags blNew, blEdit, blDataChange,
 * blGridEdit and blCodeEntered hold the editing state, which decides whether a move or close
 * prompts to save, and they are cleared together after every save, restore or delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;

namespace LorveNia
{
    public class FrmMiscellaneousCUR : MDIForm
    {
        /// <summary>
        /// The default size is stored before LoadLabel runs, because LoadLabel passes those values
        /// to ControlsSizeSave when the font-change option is on.
        /// </summary>
        public FrmMiscellaneousCUR()
        {
            InitializeComponent();

            //Assigning the location of the help file to HelpProvider
            hpForm.HelpNamespace = FrmMain.pszHelpFile;

            //Save default form size for font change
            liDefualtSizeW = this.Width;
            liDefualtSizeH = this.Height;

            //Loading Language of labels to this form
            LoadLabel();

            //Setting Skill color to this form back color
            this.BackColor = FrmMain.pcSkillColor;
        }


        /// <summary>
        /// Created in InitializeComponent and given its text and its only parameter in
        /// pvComDeclaration, so it cannot be executed before that method has run.
        /// </summary>
        OdbcCommand cmdSearch;
        /// <summary>
        /// Rebuilt on every insert with the table name and code, to read back the database key of
        /// the row just written.
        /// </summary>
        OdbcCommand cmdSearchCode;
        /// <summary>
        /// The insert, update and delete commands are created here and get their connection in
        /// pvComDeclaration; the delete command gets its text and parameter each time a row is
        /// deleted.
        /// </summary>
        OdbcCommand cmdInsert = new OdbcCommand();
        OdbcCommand cmdUpdate = new OdbcCommand();
        OdbcCommand cmdDelete = new OdbcCommand();

        GeneralPurpose gpForm = new GeneralPurpose();

        /// <summary>
        /// Created on load and not otherwise read in this class.
        /// </summary>
        ArrayList alR;

        /// <summary>
        /// Row most recently committed or coded; pvInsert and pvUpdate read their values from it,
        /// so pvRecordSave or pvOpAvaCheck must set it first.
        /// </summary>
        DataRowView drw;

        OdbcDataReader drTrans;

        DialogResult diResult;

        /// <summary>
        /// True from pvRecordAdd until the next save, restore or delete; it makes a save insert
        /// rather than update and blocks changes to the code once one is accepted.
        /// </summary>
        bool blNew;
        /// <summary>
        /// True while an existing row is being changed; it is set by pvGetEditMode and cleared by
        /// every save, restore, delete and pvCheckSaving.
        /// </summary>
        bool blEdit;
        /// <summary>
        /// Toggles on each back-colour change, so the toolbar action runs on every second change
        /// only.
        /// </summary>
        bool blColorChange;
        /// <summary>
        /// Set when editing starts and cleared when it ends; a change of the combo selection
        /// prompts to save only while both this and blEdit are true.
        /// </summary>
        bool blGridEdit;
        /// <summary>
        /// True once a key, a Delete press or a focused text change has altered the current row;
        /// pvCheckSaving does nothing while it is false.
        /// </summary>
        bool blDataChange;
        /// <summary>
        /// True once a new code has passed the duplicate check, so validation and the Enter key do
        /// not check it again.
        /// </summary>
        bool blCodeEntered;

        /// <summary>
        /// Form size captured in the constructor, used as the reference for rescaling controls when
        /// the font option is on.
        /// </summary>
        int liDefualtSizeW;
        int liDefualtSizeH;

        /// <summary>
        /// Position of the blank row pvRecordAdd appended; the combo selection returns there when a
        /// duplicate code is typed.
        /// </summary>
        int liPositionBeforeCode;

        /// <summary>
        /// Code accepted for the new row; empty means none accepted yet, and a non-empty value
        /// makes the combo refuse further typing.
        /// </summary>
        string psCode;
        /// <summary>
        /// Set to "CUR" on load; it filters the search and is written into every saved row's
        /// fchrtablename.
        /// </summary>
        string psTableName;

        /// <summary>
        /// Toolbar state used when no record is being edited, restored after each save, restore and
        /// delete.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText RefreshToolbarText;

        /// <summary>
        /// Back colour captured on load; the action handler resets the form to it after the parent
        /// changes it.
        /// </summary>
        Color lcBackColor;
        dsCommon dS;

        private System.Data.DataView dvCode;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox lb_pcodefocus;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Windows.Forms.Label lbCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Data.DataView dvSearchTable;
        private System.Windows.Forms.HelpProvider hpForm;
        private System.Data.DataView dvSearchCode;
        private System.Windows.Forms.TextBox txtComputerName;
        private System.Windows.Forms.Label lbComputerNa;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label lbUserID;
        private DevExpress.XtraGrid.GridControl grVoucherHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Dispose all components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Dispose all component
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region FormLoad

        /// <summary>
        /// Loading component to the form and set properties
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiscellaneousCUR));
            this.cmdSearch = new System.Data.Odbc.OdbcCommand();
            this.cmdSearchCode = new System.Data.Odbc.OdbcCommand();
            this.dS = new LorveNia.dsCommon();
            this.dvCode = new System.Data.DataView();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lbUserID = new System.Windows.Forms.Label();
            this.lbComputerNa = new System.Windows.Forms.Label();
            this.txtComputerName = new System.Windows.Forms.TextBox();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.lbCountry = new System.Windows.Forms.Label();
            this.lbCode = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lb_pcodefocus = new System.Windows.Forms.ComboBox();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.dvSearchTable = new System.Data.DataView();
            this.hpForm = new System.Windows.Forms.HelpProvider();
            this.dvSearchCode = new System.Data.DataView();
            this.grVoucherHistory = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSearchTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSearchCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grVoucherHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dS
            // 
            this.dS.DataSetName = "dsCommon";
            this.dS.Locale = new System.Globalization.CultureInfo("en-US");
            this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvCode
            // 
            this.dvCode.Table = this.dS.MiscTable;
            // 
            // txtUserID
            // 
            this.txtUserID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCode, "txtValue", true));
            this.txtUserID.Location = new System.Drawing.Point(202, 138);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(265, 26);
            this.txtUserID.TabIndex = 22;
            this.txtUserID.TextChanged += new System.EventHandler(this.pvTextBoxTextChange);
            // 
            // lbUserID
            // 
            this.lbUserID.Location = new System.Drawing.Point(16, 139);
            this.lbUserID.Name = "lbUserID";
            this.lbUserID.Size = new System.Drawing.Size(180, 20);
            this.lbUserID.TabIndex = 21;
            this.lbUserID.Text = "lbUserID";
            this.lbUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbComputerNa
            // 
            this.lbComputerNa.Location = new System.Drawing.Point(16, 109);
            this.lbComputerNa.Name = "lbComputerNa";
            this.lbComputerNa.Size = new System.Drawing.Size(180, 20);
            this.lbComputerNa.TabIndex = 20;
            this.lbComputerNa.Text = "lbComputerNa";
            this.lbComputerNa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtComputerName
            // 
            this.txtComputerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCode, "fchrVoucherNumber", true));
            this.txtComputerName.Location = new System.Drawing.Point(202, 107);
            this.txtComputerName.Name = "txtComputerName";
            this.txtComputerName.Size = new System.Drawing.Size(265, 26);
            this.txtComputerName.TabIndex = 3;
            this.txtComputerName.TextChanged += new System.EventHandler(this.pvTextBoxTextChange);
            this.txtComputerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pvTextBoxKeyDown);
            this.txtComputerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pvTextBoxKeyPress);
            // 
            // txtCountry
            // 
            this.txtCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCode, "fchrDesc1", true));
            this.txtCountry.Location = new System.Drawing.Point(202, 75);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(265, 26);
            this.txtCountry.TabIndex = 2;
            this.txtCountry.TextChanged += new System.EventHandler(this.pvTextBoxTextChange);
            this.txtCountry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pvTextBoxKeyDown);
            this.txtCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pvTextBoxKeyPress);
            // 
            // lbCountry
            // 
            this.lbCountry.Location = new System.Drawing.Point(16, 76);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(180, 20);
            this.lbCountry.TabIndex = 7;
            this.lbCountry.Text = "lbCountry";
            this.lbCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCode
            // 
            this.lbCode.Location = new System.Drawing.Point(16, 46);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(180, 20);
            this.lbCode.TabIndex = 6;
            this.lbCode.Text = "lbCode";
            this.lbCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(16, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(180, 20);
            this.lbName.TabIndex = 5;
            this.lbName.Text = "lbName";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCode, "fchr1124", true));
            this.txtName.Location = new System.Drawing.Point(202, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(265, 26);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.pvTextBoxTextChange);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pvTextBoxKeyDown);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pvTextBoxKeyPress);
            // 
            // lb_pcodefocus
            // 
            this.lb_pcodefocus.DataSource = this.dvCode;
            this.lb_pcodefocus.DisplayMember = "fchrCode";
            this.lb_pcodefocus.ItemHeight = 18;
            this.lb_pcodefocus.Location = new System.Drawing.Point(202, 13);
            this.lb_pcodefocus.Name = "lb_pcodefocus";
            this.lb_pcodefocus.Size = new System.Drawing.Size(144, 26);
            this.lb_pcodefocus.TabIndex = 0;
            this.lb_pcodefocus.ValueMember = "fchrCode";
            this.lb_pcodefocus.SelectedIndexChanged += new System.EventHandler(this.cboCurrencyCode_SelectedIndexChanged);
            this.lb_pcodefocus.Click += new System.EventHandler(this.cboCurrencyCode_Click);
            this.lb_pcodefocus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCurrentCode_KeyDown);
            this.lb_pcodefocus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboCurrentCode_KeyPress);
            this.lb_pcodefocus.Validating += new System.ComponentModel.CancelEventHandler(this.pvCboValidating);
            // 
            // dvSearchTable
            // 
            this.dvSearchTable.AllowDelete = false;
            this.dvSearchTable.AllowEdit = false;
            this.dvSearchTable.AllowNew = false;
            this.dvSearchTable.Sort = "txtValue";
            this.dvSearchTable.Table = this.dS.AccInformation;
            // 
            // dvSearchCode
            // 
            this.dvSearchCode.AllowDelete = false;
            this.dvSearchCode.AllowEdit = false;
            this.dvSearchCode.AllowNew = false;
            this.dvSearchCode.Table = this.dS.Customer;
            // 
            // grVoucherHistory
            // 
            this.grVoucherHistory.DataSource = this.dvCode;
            this.grVoucherHistory.Location = new System.Drawing.Point(37, 204);
            this.grVoucherHistory.MainView = this.gridView1;
            this.grVoucherHistory.Name = "grVoucherHistory";
            this.grVoucherHistory.Size = new System.Drawing.Size(495, 205);
            this.grVoucherHistory.TabIndex = 5;
            this.grVoucherHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {  this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {  this.gridColumn1,  this.gridColumn2,  this.gridColumn3});
            this.gridView1.GridControl = this.grVoucherHistory;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "fchrCode";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 102;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "fchr1124";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 179;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.FieldName = "fchrDesc1";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 193;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbName);
            this.panel1.Controls.Add(this.txtUserID);
            this.panel1.Controls.Add(this.lb_pcodefocus);
            this.panel1.Controls.Add(this.lbUserID);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lbComputerNa);
            this.panel1.Controls.Add(this.lbCode);
            this.panel1.Controls.Add(this.txtComputerName);
            this.panel1.Controls.Add(this.lbCountry);
            this.panel1.Controls.Add(this.txtCountry);
            this.panel1.Location = new System.Drawing.Point(37, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 175);
            this.panel1.TabIndex = 6;
            // 
            // FrmMiscellaneousCUR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(566, 436);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grVoucherHistory);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hpForm.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMiscellaneousCUR";
            this.hpForm.SetShowHelp(this, true);
            this.Tag = "Miscellaneous";
            this.Text = "User Infomation Register";
            this.Activated += new System.EventHandler(this.FrmMiscellaneousCUR_Enter);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMiscellaneousCUR_Closing);
            this.Load += new System.EventHandler(this.pvFormLoad);
            this.Shown += new System.EventHandler(this.FrmMiscellaneousCUR_SizeChanged);
            this.BackColorChanged += new System.EventHandler(this.pvSkillColorChange);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pvPaintForm);
            this.Enter += new System.EventHandler(this.FrmMiscellaneousCUR_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSearchTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSearchCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grVoucherHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

       
        /// <summary>
        /// Data filling to necessary input fields and set necessary values
        /// </summary>
        private void pvFormLoad(object sender, EventArgs e)
        {
            // Font change is applied to the grid view before any data is loaded.
            DevExpress.XtraGrid.Views.Grid.GridView gv = gridView1;

            //Coding snippet for change grid font according to the user option
            FrmMain.SetGridViewFont(gv);

            //Initialize an arraylist to use in coping and pasting records (as class variable)
            alR = new ArrayList();

            // Both search commands share FrmMain's standard connection with the insert, update and
            // delete commands.
            cmdSearch.Connection = FrmMain.ConnectionStd;
            cmdSearchCode.Connection = FrmMain.ConnectionStd;

            //Open connection if it is not opned, buttons in the toolbar become enable
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

            //Execute the SQL command declaration function
            pvComDeclaration();

            //Table name of this form
            psTableName = "CUR";

            // An empty help keyword leaves the form's help to the topic navigator set in
            // InitializeComponent.
            hpForm.SetHelpKeyword(this, "");

            //Selection command text to load the records of the table
            cmdSearch.Parameters["@CodeNo"].Value = psTableName;

            try
            {
                // A failed load is ignored and the form opens with an empty list.
                dS.MiscTable.Load(cmdSearch.ExecuteReader());
            }
            catch
            {
            }

            // Resets any wait cursor left by the data load.
            Cursor.Current = Cursors.Default;

            //Assign default back color to a variable
            lcBackColor = this.BackColor;

            //Save default RefreshToolbarText
            RefreshToolbarText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
            // The view starts in non-editing state, with save and restore disabled by this toolbar
            // mode.
            pvRefreshToolbar(RefreshToolbarText);

            // Hooked only now, so size changes made while the form was being built do not rescale
            // controls.
            this.SizeChanged += new EventHandler(this.FrmMiscellaneousCUR_SizeChanged);

            // Restores the saved form state, which can change the form size and so raise the
            // handler hooked just above.
            gpForm.GetFormState(this);

            // When the MDI child is not maximized, the size handler is run once by hand to apply
            // the font sizing and clear the combo text selection.
            if (!FrmMain.pbIsMaximized) { FrmMiscellaneousCUR_SizeChanged(this, new EventArgs()); }
        }

        #endregion FormLoad

        #region Localisation function

        /// <summary>
        /// Load the proper language to all the input fields and labels
        /// </summary>
        public void LoadLabel()
        {
            lbName.Text = FrmMain.GetWord("lbName");
            // Both code labels share one translated word with a suffix; if GetWord returns "Code",
            // the labels read "Code 1" and "Code 2".
            lbCode.Text = FrmMain.GetWord("lbCode") + " 1";
            lbCountry.Text = FrmMain.GetWord("lbCode") + " 2";
            lbComputerNa.Text = FrmMain.GetWord("lbComputerName");
            lbUserID.Text = FrmMain.GetWord("lbUserID");

            // Grid captions copy the label texts, so they must be set after the labels have been
            // translated.
            gridColumn1.Caption = lbName.Text;
            gridColumn2.Caption = lbCode.Text;
            gridColumn3.Caption = lbCountry.Text;

            //Save a control size for change in font settings
            if (FrmMain.pbFontChange) gpForm.ControlsSizeSave(this, liDefualtSizeW, liDefualtSizeH);

        }

        #endregion

        #region Focus of the Form enter/Leave

        /// <summary>
        /// Refresh the toolbar when the form gets the focus
        /// </summary>
        private void FrmMiscellaneousCUR_Enter(object sender, EventArgs e)
        {
            //When Enter
            if (blNew | blEdit)
                pvRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            else
                pvRefreshToolbar(RefreshToolbarText);

            // Clears whatever another form left in the main status bar.
            FrmMain.toolStripStatusLabel2.Text = "";
        }


        #endregion

        #region Declaring of the Common SQL command with neccessery parameters

        /// <summary>
        /// Command declaration with neccessery parameters
        /// </summary>
        private void pvComDeclaration()
        {
            // All three write commands run on the shared connection, which pvRecordSave and
            // pvRecordDelete open and close around each write.
            cmdInsert.Connection = FrmMain.ConnectionStd;
            cmdUpdate.Connection = FrmMain.ConnectionStd;
            cmdDelete.Connection = FrmMain.ConnectionStd;

            //Load the records of the table
            cmdSearch.CommandText = "SELECT * FROM au_table_meta where fchrtablename = ?";
            // ODBC uses the ? placeholders by position, and the parameter names are labels only.
            cmdSearch.Parameters.Add("@CodeNo", OdbcType.NVarChar, 15);

            //Insertion Command text of belongs table
            cmdInsert.CommandText = "INSERT INTO au_table_meta(" +
                                        LorveNiaResource.compcode + ", " +
                                        "" + LorveNiaResource.Code + ", " +
                                        "" + LorveNiaResource.Name + ", " +
                                        "" + LorveNiaResource.Country + ", " +
                                        "" + LorveNiaResource.Option + ", " +
                                        "" + LorveNiaResource.ComputerName + ", " +
                                        "" + LorveNiaResource.UserID + ", " +
                                        "" + LorveNiaResource.TimeStamp +
                                        ") VALUES (" +
                                        "?, ?, ?, ?, ?, ?, ?, ?)";                  // ORDER MATTERS, it must be in order with the "add Perametes List"
            // The sizes here are the maximum lengths sent for each value; @Option carries the
            // table name, which is "CUR" for this form.
            cmdInsert.Parameters.Add("@CompCode", OdbcType.NVarChar, 10);
            cmdInsert.Parameters.Add("@pCode", OdbcType.NVarChar, 15);
            cmdInsert.Parameters.Add("@pDesc", OdbcType.NVarChar, 100);
            cmdInsert.Parameters.Add("@accNo", OdbcType.NVarChar, 100);
            cmdInsert.Parameters.Add("@Option", OdbcType.NVarChar, 15);
            cmdInsert.Parameters.Add("@computerName", OdbcType.NVarChar, 50);
            cmdInsert.Parameters.Add("@userName", OdbcType.NVarChar, 50);
            // The timestamp is set per save from gpForm.GetTimeStamp via FrmMain.pdTimeStamp.
            cmdInsert.Parameters.Add("@TSptamp", OdbcType.DateTime);



            //Update command text of belongs table

            cmdUpdate.CommandText = "UPDATE au_table_meta set " +
                                            LorveNiaResource.compcode + " = ?, " +
                                            "" + LorveNiaResource.Code + " = ?, " +
                                            "" + LorveNiaResource.Name + " = ?, " +
                                            "" + LorveNiaResource.Country + " = ?, " +
                                            "" + LorveNiaResource.Option + " = ?, " +
                                            "" + LorveNiaResource.ComputerName + " = ?, " +
                                            "" + LorveNiaResource.UserID + " = ?, " +
                                            "" + LorveNiaResource.TimeStamp + " = ?" +
                                            " WHERE pkint = ? ";

            // The first eight placeholders mirror the insert in the same order, and the ninth
            // fills the WHERE clause with the row's pkint.
            cmdUpdate.Parameters.Add("@CompCode", OdbcType.NVarChar, 10);
            cmdUpdate.Parameters.Add("@pCode", OdbcType.NVarChar, 15);
            cmdUpdate.Parameters.Add("@pDesc", OdbcType.NVarChar, 100);
            cmdUpdate.Parameters.Add("@accNo", OdbcType.NVarChar, 100);
            cmdUpdate.Parameters.Add("@Option", OdbcType.NVarChar, 15);
            cmdUpdate.Parameters.Add("@computerName", OdbcType.NVarChar, 50);
            cmdUpdate.Parameters.Add("@userName", OdbcType.NVarChar, 50);
            cmdUpdate.Parameters.Add("@TSptamp", OdbcType.DateTime);
            cmdUpdate.Parameters.Add("@pkID", OdbcType.Int);
                                          
        }

        #endregion Declaring the SQL command with neccessery parameters

        #region Check for the data saving

        /// <summary>
        /// Data save when a data change detected
        /// </summary>
        private void pvCheckSaving()
        {
            if (blDataChange)
            {
                // With no rows bound there is nothing to save or restore, so the flags are only
                // cleared.
                int li_current = this.BindingContext[dvCode].Count;
                if (li_current != 0)
                {
                    if (blNew | blEdit)
                    {
                        // A pending change in add or edit mode asks the user; answering No
                        // discards the change, and any other answer saves it.
                        diResult = gpForm.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                        // blGridEdit is cleared before the restore, and it is cleared again below
                        // on every path.
                        if (diResult == DialogResult.No) { blGridEdit = false; pvRecordRestore(); }
                        else { pvRecordSave(); }
                    }
                    else { pvRecordRestore(); }
                }
            }
            // blNew is not cleared here; pvRecordSave and pvRecordRestore clear it on the paths
            // that call them.
            blGridEdit = false;
            blEdit = false;
        }

        #endregion Check for the data saving

        #region Refresh menu items and ToolStrip menu items

        /// <summary>
        /// Refresh the toolbar of the parent form
        /// </summary>
        private void pvRefreshToolbar(LorveNiaEnum.RefreshToolbarText refreshText)
        {
            // Every toolbar update goes through the shared helper with an empty extra text.
            gpForm.RefreshColor(this, refreshText, "");
        }

        /// <summary>
        /// Make the parent form repaint with its own back color
        /// </summary>
        private void pvRefreshParentForm()
        {
            // Setting the parent back colour to AliceBlue and then back raises the parent's
            // BackColorChanged twice and leaves its colour unchanged, unless the parent is already
            // AliceBlue, in which case only no event fires for the first assignment.
            Color c = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = c;
        }

        #endregion

        #region Focus out from the navigation panels

        /// <summary>
        /// Save pending changes when the selected code changes
        /// </summary>
        private void cboCurrencyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change during plain browsing does nothing; only while an edit is in
            // progress does it prompt to save.
            if (blEdit & blGridEdit) { pvCheckSaving(); }
        }

        #endregion Focus out from the navigation panels

        #region Toolbar click events

        /// <summary>
        /// Save the form state and pending data when the form is closing
        /// </summary>
        private void FrmMiscellaneousCUR_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Save the grid column state
            gpForm.SaveFormState(this, liDefualtSizeW, liDefualtSizeH);

            //Data saving when a data change is detected
            pvCheckSaving();

            // Runs after the pending save, so FrmMain reloads its misc table including any row
            // just written.
            FrmMain.LoadMiscTable();

            //Send the toolstrip main menu to the default one
            FrmMain.pbMenu = true;
            // The main menu and toolbar flags are set before the parent is made to repaint, so its
            // colour-change handling sees the new values.
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscCur;

            //Send the toolstrip default one
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            pvRefreshParentForm();

            // The form disposes itself as it closes.
            this.Dispose();
        }

        /// <summary>
        /// Move to edit mode when a key is typed
        /// </summary>
        private void pvTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            //Do not move to edit mode if already in new or edit mode
            if (blNew | blEdit) { return; }
            // Enter and Escape do not start edit mode; Enter moves focus through pvTextBoxKeyDown
            // instead.
            if ((e.KeyChar == '\r')) { }
            else if (e.KeyChar == (char)(int)Keys.Escape) { }
            else { pvGetEditMode(); blDataChange = true; }
        }

        /// <summary>
        /// Delete changes the text without a KeyPress event, so it starts edit mode here; Down or
        /// Return tabs forward and Up tabs back.
        /// </summary>
        private void pvTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Only when neither adding nor editing; after pvGetEditMode the change flag is set
            // again, because that method clears it.
            if ((!blEdit & !blNew) && e.KeyCode == Keys.Delete)
            { pvGetEditMode(); blDataChange = true; return; }

            if (e.KeyCode == (Keys.Down) | e.KeyCode == (Keys.Return))
            { this.ProcessTabKey(true); return; }

            if (e.KeyCode == (Keys.Up))
            { this.ProcessTabKey(false); return; }
        }

        /// <summary>
        /// Move to edit mode when the text of a focused text box changes
        /// </summary>
        private void pvTextBoxTextChange(object sender, EventArgs e)
        {
            // Only the four text boxes are wired to this handler, so the cast holds.
            TextBox tx;
            tx = (TextBox)sender;

            //When keyboard input detect, all the ToolBar buttons become enable
            if ((!blNew) & (!blEdit) & (tx.Focused))
            {
                pvGetEditMode();

                //Indecate data change by this variable
                blDataChange = true;
            }
        }

        /// <summary>
        /// Communicating with the ToolStrip function click event of the parent form
        /// </summary>
        private void pvSkillColorChange(object sender, EventArgs e)
        {
            // The first back-colour change only arms the flag; the action runs on the second one.
            if (!blColorChange) { blColorChange = true; return; }

            blColorChange = false;
            // Restoring the stored colour may raise this event again, which re-arms the flag for
            // the parent's next signal.
            this.BackColor = lcBackColor;

            // Focus moves to the code combo first, which validates and commits a field being
            // edited before the action runs.
            lb_pcodefocus.Select();

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    pvCheckSaving();
                    // Each move first settles any pending change through pvCheckSaving, prompting
                    // if the row was being added or edited.
                    this.BindingContext[dvCode].Position = 0;
                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    pvCheckSaving();
                    // The binding manager keeps Position within the rows, so stepping back from
                    // the first row or past the last leaves the position at that end.
                    this.BindingContext[dvCode].Position = this.BindingContext[dvCode].Position - 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    pvCheckSaving();
                    this.BindingContext[dvCode].Position = this.BindingContext[dvCode].Position + 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    pvCheckSaving();
                    // With no rows, Count - 1 is -1.
                    this.BindingContext[dvCode].Position = this.BindingContext[dvCode].Count - 1;
                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    pvCheckSaving();
                    try
                    {
                        // A pending edit that fails to commit shows its error, and no new row is
                        // added.
                        this.BindingContext[dvCode].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }
                    pvRecordAdd();
                    // While a new row is being entered the grid is disabled, so clicking it cannot
                    // move off the unsaved row.
                    blGridEdit = true;
                    grVoucherHistory.Enabled = false;
                    break;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // Restore and save both re-enable the grid that add or edit disabled.
                    blGridEdit = false;
                    pvRecordRestore();
                    grVoucherHistory.Enabled = true;
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    pvRecordSave();
                    grVoucherHistory.Enabled = true;
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    lb_pcodefocus.Select();

                    // The two codes are read from the current row only when the table name
                    // matches, and otherwise stay empty.
                    string lsOtherCode = "";
                    string lsCode = "";

                    if (dvCode.Count > 0 & psTableName == "TABLE4")
                    {
                        lsCode = dvCode[this.BindingContext[dvCode].Position]["fchrCode"].ToString().Trim();
                    }
                    else if (dvCode.Count > 0 & psTableName == "TABLE3")
                    {
                        lsOtherCode = dvCode[this.BindingContext[dvCode].Position]["fchrCode"].ToString().Trim();
                    }

                    //Records that are needed by the program can not be deleted
                    if (psTableName == "TABLE1" | psTableName == "TABLE2" | psTableName == "TABLE3" & lsOtherCode == "CODE1" | psTableName == "TABLE4" & lsCode == "CODE2" | psTableName == "TABLE5" & dvCode.Count == 1)
                    {
                        gpForm.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_change_only);
                        return;
                    }

                    diResult = gpForm.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);

                    if (diResult == DialogResult.Yes)
                    {
                        pvRecordDelete();
                    }

                    // The toolbar is reset whether or not the user confirmed the delete.
                    pvRefreshToolbar(RefreshToolbarText);
                    break;
            }
        }

        #endregion

        #region Communicate events of main form user control

        /// <summary>
        /// Move to edit mode, or offer a new record when there is none
        /// </summary>
        private void pvGetEditMode()
        {
            // With rows present, edit mode starts; the change flag is cleared here and callers set
            // it again right after.
            if (dvCode.Count != 0)
            {
                blEdit = true;
                blDataChange = false;
            }
            else
            {
                // An empty view cannot be edited, so the user is offered a new row; either answer
                // ends without entering edit mode.
                gpForm.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change_only_new);

                diResult = gpForm.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);

                //New record function
                if (diResult == DialogResult.Yes)
                {
                    pvRecordAdd();
                }
                else
                {
                    pvRecordRestore();
                }
                return;
            }

            // Entering edit mode locks the grid and leaves only save, edit and restore enabled.
            blGridEdit = true;

            grVoucherHistory.Enabled = false;

            pvRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        /// <summary>
        /// Add a new record
        /// </summary>
        private void pvRecordAdd()
        {
            // Resets the code state so the next code typed into the combo is checked as new.
            blCodeEntered = false;
            blDataChange = true;
            blNew = true;

            // AddNew then EndCurrentEdit commits a blank row to the view, so the current position
            // points at that new row and a later restore can reject it.
            this.BindingContext[dvCode].AddNew();
            psCode = string.Empty;
            this.BindingContext[dvCode].EndCurrentEdit();

            // The index of the new row, used by pvOpAvaCheck to put the selection back after a
            // duplicate code.
            liPositionBeforeCode = this.BindingContext[dvCode].Position;

            lb_pcodefocus.Select();

            pvRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        /// <summary>
        /// Save a record when data change occured
        /// </summary>
        private void pvRecordSave()
        {
            blGridEdit = false;

            // Moving focus to the combo commits the text box being edited through its binding
            // before the row is read.
            if (!lb_pcodefocus.Focused) { lb_pcodefocus.Select(); }

            #region save data change

            //A record without a code is removed
            if (string.IsNullOrEmpty(dvCode[this.BindingContext[dvCode].Position]["fchrCode"].ToString().Trim()))
            {
                this.BindingContext[dvCode].RemoveAt(this.BindingContext[dvCode].Position);
            }
            else
            {
                //Save record
                this.BindingContext[dvCode].EndCurrentEdit();

                drw = (DataRowView)this.BindingContext[dvCode].Current;
                // The table name is stamped into the row so the insert and update write the right
                // filter value.
                drw["fchrtablename"] = psTableName;
                drw.EndEdit();

                //Get a time stamp
                FrmMain.pdTimeStamp = gpForm.GetTimeStamp();

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

                // New rows insert and existing rows update, both reading the values from drw.
                if (blNew) { pvInsert(); } else { pvUpdate(); }

                FrmMain.ConnectionStd.Close();

                //finish the data change
                dvCode.Table.AcceptChanges();
            }

            #endregion save data change

            // The flags are cleared on both the blank-code and the saved path.
            blNew = false;
            blEdit = false;
            blDataChange = false;

            pvRefreshToolbar(RefreshToolbarText);
        }

        /// <summary>
        /// Insert a record to the table
        /// </summary>
        private void pvInsert()
        {
            // The eight values bind by position in the order of the insert's column list.
            Cursor.Current = Cursors.WaitCursor;

            //Command passing parameters
            cmdInsert.Parameters["@CompCode"].Value = FrmMain.psEmployee_id;
            cmdInsert.Parameters["@pCode"].Value = drw["fchrCode"];
            cmdInsert.Parameters["@pDesc"].Value = drw["fchr1124"];
            cmdInsert.Parameters["@accNo"].Value = drw["fchrDesc1"];
            cmdInsert.Parameters["@Option"].Value = drw["fchrtablename"];
            cmdInsert.Parameters["@computerName"].Value = drw["fchrVoucherNumber"];
            cmdInsert.Parameters["@userName"].Value = drw["txtValue"];
            cmdInsert.Parameters["@TSptamp"].Value = FrmMain.pdTimeStamp;

            //Insert a record
            try
            {
                // A failed insert shows its error, and the key lookup below still runs.
                cmdInsert.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            //Command selection to get the key of the inserted record
            cmdSearchCode.CommandText = "SELECT pkint FROM au_table_meta WHERE fchrtablename = ? AND fchrCode = ?";
            cmdSearchCode.Parameters.Clear();
            cmdSearchCode.Parameters.AddWithValue("@Option", drw["fchrtablename"]);
            cmdSearchCode.Parameters.AddWithValue("@pCode", drw["fchrCode"]);

            drTrans = cmdSearchCode.ExecuteReader();

            // When no row matches or the key is not an Int32, pkint in the bound row keeps its
            // previous value.
            if (drTrans.Read())
            {
                try
                {
                    drw["pkint"] = drTrans.GetInt32(0);
                }
                catch
                {
                }
            }
            drTrans.Close();

            // The row's timestamp matches the one written, and it is committed to the view.
            drw["fdtTimeStamp"] = FrmMain.pdTimeStamp;
            this.BindingContext[dvCode].EndCurrentEdit();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Update the data changes to a record in the table
        /// </summary>
        private void pvUpdate()
        {
            // The connection is opened here as well, for callers that reach this method without
            // pvRecordSave.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            cmdUpdate.Parameters["@CompCode"].Value = FrmMain.psEmployee_id;
            cmdUpdate.Parameters["@pCode"].Value = drw["fchrCode"];
            cmdUpdate.Parameters["@pDesc"].Value = drw["fchr1124"];
            cmdUpdate.Parameters["@accNo"].Value = drw["fchrDesc1"];
            cmdUpdate.Parameters["@Option"].Value = drw["fchrtablename"];
            cmdUpdate.Parameters["@computerName"].Value = drw["fchrVoucherNumber"];
            cmdUpdate.Parameters["@userName"].Value = drw["txtValue"];
            cmdUpdate.Parameters["@TSptamp"].Value = FrmMain.pdTimeStamp;
            // The WHERE key comes from pkint, which pvInsert filled for rows added during this
            // session.
            cmdUpdate.Parameters["@pkID"].Value = drw["pkint"];


            //Update record
            try
            {
                // The row's timestamp is updated only if the database update succeeds.
                cmdUpdate.ExecuteNonQuery();

                drw["fdtTimeStamp"] = FrmMain.pdTimeStamp;
                this.BindingContext[dvCode].EndCurrentEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Restore data when data change detected
        /// </summary>
        private void pvRecordRestore()
        {
            blDataChange = false;

            #region Restoring record

            // The grid is detached while the edit is cancelled and rejected, then reattached to
            // the same view so it shows the restored rows.
            grVoucherHistory.DataSource = null;

            //Cancel the change pending data
            this.BindingContext[dvCode].CancelCurrentEdit();
            // RejectChanges reverts an edited row to its last accepted values and removes a row
            // added since the last AcceptChanges; with no current row (position -1) it is skipped.
            if (this.BindingContext[dvCode].Position != -1) { dvCode[this.BindingContext[dvCode].Position].Row.RejectChanges(); }

            grVoucherHistory.DataSource = dvCode;

            #endregion Restoring record

            blNew = false;
            blEdit = false;
            // Clearing these flags returns the form to browsing, even when the restore was the No
            // answer to a save prompt.
            blCodeEntered = false;

            pvRefreshToolbar(RefreshToolbarText);
        }

        /// <summary>
        /// Delete the current record
        /// </summary>
        private void pvRecordDelete()
        {
            // -1 marks that there was no row to delete, so no database delete is sent.
            int liPkID = -1;

            if (this.BindingContext[dvCode].Count > 0)
            {
                int liPosition = this.BindingContext[dvCode].Position;
                // The key is read before the row is removed from the view, since the position no
                // longer refers to that row afterwards.
                liPkID = (int)dvCode[liPosition]["pkint"];
                this.BindingContext[dvCode].RemoveAt(liPosition);
            }

            // A row still being added has not been written, so only the view removal applies.
            if (liPkID != -1 && !blNew)
            {
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

                // The text and parameter are rebuilt on each delete, so the command holds no state
                // between calls.
                cmdDelete.CommandText = "DELETE FROM au_table_meta WHERE pkint = ?";
                cmdDelete.Parameters.Clear();
                cmdDelete.Parameters.Add("@pkID", OdbcType.Int).Value = liPkID;

                try
                {
                    cmdDelete.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                // The shared connection is closed after each delete, as after each save.
                FrmMain.ConnectionStd.Close();
            }

            blNew = false;
            blEdit = false;
            blDataChange = false;

            pvRefreshToolbar(RefreshToolbarText);
        }

        #endregion Toolbar click events

        #region ERRORPROVIDER CODE AVAILABILITY SEARCH

        /// <summary>
        /// Get a record to the text input fields from inpyt field
        /// </summary>
        private void pvOpAvaCheck()
        {
            // An empty combo text is not checked, so pvOpAvaCheck leaves blCodeEntered false.
            if (!string.IsNullOrEmpty(lb_pcodefocus.Text))
            {
                // FindStringExact matches whole items regardless of case, so typing "usd" is
                // rejected when "USD" is already listed.
                int li_text = lb_pcodefocus.FindStringExact(lb_pcodefocus.Text);
                int liPosi = -1;

                if (li_text != liPosi)
                {
                    gpForm.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    // On a duplicate the selection returns to the new row, its text is cleared and
                    // focus stays in the combo.
                    lb_pcodefocus.SelectedIndex = liPositionBeforeCode;
                    lb_pcodefocus.Text = "";
                    lb_pcodefocus.Select();
                }
                else
                {
                    // A code is written into the new row only once; after psCode is set, later
                    // checks change nothing.
                    if (string.IsNullOrEmpty(psCode))
                    {
                        psCode = lb_pcodefocus.Text;
                        drw = (DataRowView)this.BindingContext[dvCode].Current;
                        drw["fchrCode"] = lb_pcodefocus.Text;
                        drw.EndEdit();
                        blCodeEntered = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Check the new code when leaving the code field
        /// </summary>
        private void pvCboValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving the combo while adding checks the typed code, unless a code was already
            // accepted.
            if (blNew & !blCodeEntered) { pvOpAvaCheck(); }
        }


        private void cboCurrencyCode_Click(object sender, EventArgs e)
        {
            // Clicking the combo after the new code is fixed only shows a message.
            if (blNew & !string.IsNullOrEmpty(psCode))
            {
                gpForm.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
            }
        }

        private void cboCurrentCode_KeyDown(object sender, KeyEventArgs e)
        {
            // While adding, the arrow keys are marked handled, so they do not move the selection
            // to another existing row.
            if ((e.KeyCode == (Keys.Down) | e.KeyCode == (Keys.Up)) && (blNew))
            {
                e.Handled = true;
            }
        }

        private void cboCurrentCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ePress = e.KeyChar;

            // Enter while adding, with no code accepted yet, runs the duplicate check and moves on
            // only if the code was accepted.
            if ((ePress == (char)(int)Keys.Return))
            {
                if (blNew)
                {
                    if (!blCodeEntered)
                    {
                        pvOpAvaCheck();
                        if (!blCodeEntered) { return; }
                        this.ProcessTabKey(true);
                        return;
                    }
                }

                // Otherwise Enter selects the first item starting with the typed text and moves
                // focus; with no match, FindString returns -1 and the selection is cleared.
                lb_pcodefocus.SelectedIndex = lb_pcodefocus.FindString(lb_pcodefocus.Text);
                this.ProcessTabKey(true);
                return;
            }

            // Once a new row's code is fixed, any further key is swallowed with a message.
            if (blNew)
            {
                if (!string.IsNullOrEmpty(psCode)) { gpForm.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change); e.Handled = true; }
            }
        }

        #endregion ERRORPROVIDER CODE AVAILABILITY SEARCH

        #region Screen Resize

        /// <summary>
        /// The Form Size Change EVENT to assigning default values
        /// </summary>
        private void FrmMiscellaneousCUR_SizeChanged(object sender, EventArgs e)
        {

            // With the font-change option on, control sizes are rescaled against the stored
            // default size.
            if (FrmMain.pbFontChange) { gpForm.ControlsSizeGet(this, liDefualtSizeW, liDefualtSizeH); }

            //Set the text of the combobox (to focus other text boxes)
            lb_pcodefocus.Select(0, 0);
        }

        #endregion Screen Resize

        #region Hide Form when Mnimize

        /// <summary>
        /// Get the maximized mode of the main MDI Form to maximize the child form
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WParam is masked with 0xFFF0 to clear the low four bits before comparing with the
            // two command values; for either one the maximized flag is cleared, then set again
            // only for 0xF030.
            if (m.Msg == 0x0112)
            {
                if ((((int)m.WParam) & 0xFFF0) == (0xF120) | (((int)m.WParam) & 0xFFF0) == (0xF030))
                {
                    FrmMain.pbIsMaximized = false;
                    if ((((int)m.WParam) & 0xFFF0) == (0xF030))
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // Every message is still passed on to the base handler after the flag update.
            base.WndProc(ref m);
        }



        /// <summary>
        /// Paint form according to the user settings
        /// </summary>
        private void pvPaintForm(object sender, PaintEventArgs e)
        {
            // Painting is passed on to the shared helper with the original sender and arguments.
            gpForm.PaintForm(sender, e);
        }
        #endregion Hide Form when Mnimize
    }
}
