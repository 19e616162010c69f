/*
 * Maintains sales package header records from the SalesPackH table in an MDI child form. FormLoad
 * reads every row once over FrmMain's shared ODBC connection into dsInventory.SalesPackHead. Text
 * boxes and the pgCode combo are bound through dvSalesPackH, so the currency manager for that view
 * is the single record pointer. Toolbar commands arrive through BackColorChanged:
 * SourceDataChanged runs the command in FrmMain.pToolBar on every second event, and hand-built
 * INSERT, UPDATE and DELETE commands keyed on Pong_id write the changes back. A set of flags
 * tracks a pending add or edit; CheckFindKey settles it before any move, add or close, and
 * SaveData, RestoreData and DeleteData clear it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public class FrmSalesPackH : MDIForm
    {
        /// <summary>
        /// One select command serves the initial load, the Pong_id lookup after an insert and the
        /// TimeStamp check before an update.
        /// </summary>
        OdbcCommand oCmdSelect = new OdbcCommand();
        /// <summary>
        /// Its parameter list is built once in InitialOdbcSQLCommand; each save only assigns
        /// values.
        /// </summary>
        OdbcCommand oCmdInsert = new OdbcCommand();
        /// <summary>
        /// Same as the insert command, with one extra trailing Pong_id parameter for the WHERE
        /// clause.
        /// </summary>
        OdbcCommand oCmdUpdate = new OdbcCommand();
        /// <summary>
        /// Unlike insert and update, its text and single parameter are rebuilt on every DeleteData
        /// call.
        /// </summary>
        OdbcCommand oCmdDelete = new OdbcCommand();
        /// <summary>
        /// Reader for the two lookups; each is closed before the connection runs the next command.
        /// </summary>
        OdbcDataReader oRd;

        ArrayList aryTextBox;

        /// <summary>
        /// Row view of the current record; InsertNewData, UpdateData and FindKey each reload it
        /// from the currency manager before touching its columns.
        /// </summary>
        DataRowView drvMine;

        /// <summary>
        /// Helper used for message boxes, toolbar refresh and the save timestamp.
        /// </summary>
        GeneralPurpose gp = new GeneralPurpose();
        DialogResult dlgResult;

        /// <summary>
        /// True from AddNewFunction until SaveData, RestoreData or DeleteData; SaveData uses it to
        /// choose INSERT over UPDATE, and DeleteData uses it to skip the database delete.
        /// </summary>
        private bool fAddNew = false;
        /// <summary>
        /// Set when an add or edit begins; together with fFindKey it makes a combo selection change
        /// call CheckFindKey.
        /// </summary>
        bool fDataChanged = false;
        /// <summary>
        /// True once FindKey has accepted the code for the row being added; while it is false,
        /// Enter and Validating on pgCode run FindKey again.
        /// </summary>
        bool fExistingKey = false;
        /// <summary>
        /// Set by EditFindFunction when an existing row starts being edited.
        /// </summary>
        bool fFindKey = false;
        /// <summary>
        /// Flips on each BackColorChanged event; see SourceDataChanged for the pairing.
        /// </summary>
        bool fFormLoad = false;
        bool fKeyChanged = false;
        /// <summary>
        /// Set when an add or edit starts; CheckFindKey prompts or rolls back only while it is
        /// true.
        /// </summary>
        bool fMovement = false;
        /// <summary>
        /// Empty until FindKey accepts a code; once it is non-empty, the code of the new row is
        /// locked against key and click changes.
        /// </summary>
        string sCodeTemp;

        /// <summary>
        /// Default toolbar mode, restored after every save, restore and delete.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText rttButtonText;

        /// <summary>
        /// Colour SourceDataChanged writes back after each command; captured in FormLoad after the
        /// skill colour is applied.
        /// </summary>
        Color clr;

        /// <summary>
        /// All bindings, the combo list and every BindingContext lookup go through this one view,
        /// so they share a single position.
        /// </summary>
        private System.Data.DataView dvSalesPackH;
        private dsInventory dsInventory;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtSPackName;
        private System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.TextBox txtVatAccID;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.TextBox txtFreeAcc1;
        private System.Windows.Forms.TextBox txtFreeRate1;
        private System.Windows.Forms.TextBox txtFreeAcc2;
        private System.Windows.Forms.TextBox txtFreeRate2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtFreeAcc3;
        private System.Windows.Forms.TextBox txtFreeRate3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFreeAcc4;
        private System.Windows.Forms.TextBox txtFreeRate4;
        private System.Windows.Forms.TextBox txtFreeAcc5;
        private System.Windows.Forms.TextBox txtFreeRate5;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.TextBox txtPrice;
        /// <summary>
        /// Lists the SPackID of each row in view order and is also where a new code is typed during
        /// an add.
        /// </summary>
        private System.Windows.Forms.ComboBox pgCode;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.Container components = null;

        public FrmSalesPackH()
        {
            InitializeComponent();

            // Points F1 help for this form at the main form's help file.
            this.helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

        }

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each text box binds Text to one SalesPackHead column through
        /// dvSalesPackH, and every text box shares FormDateKeyDown and FormTextKeyPress. pgCode
        /// uses the same view as its DataSource, so picking an item moves the record every box
        /// shows. Activated and Enter both go to FormActivated, and BackColorChanged goes to
        /// SourceDataChanged. Tab order runs pgCode 0, name 1, Price 2, Cost 3, then FreeRate5 to
        /// FreeAcc1 (4 to 13), then Type, VatAccID and AccID (14 to 16).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesPackH));
            this.dvSalesPackH = new System.Data.DataView();
            this.dsInventory = new dsInventory();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSPackName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.txtVatAccID = new System.Windows.Forms.TextBox();
            this.txtType = new System.Windows.Forms.TextBox();
            this.txtFreeAcc1 = new System.Windows.Forms.TextBox();
            this.txtFreeRate1 = new System.Windows.Forms.TextBox();
            this.txtFreeAcc2 = new System.Windows.Forms.TextBox();
            this.txtFreeRate2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFreeAcc3 = new System.Windows.Forms.TextBox();
            this.txtFreeRate3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFreeAcc4 = new System.Windows.Forms.TextBox();
            this.txtFreeRate4 = new System.Windows.Forms.TextBox();
            this.txtFreeAcc5 = new System.Windows.Forms.TextBox();
            this.txtFreeRate5 = new System.Windows.Forms.TextBox();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_id = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.pgCode = new System.Windows.Forms.ComboBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesPackH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dvSalesPackH
            // 
            this.dvSalesPackH.Table = this.dsInventory.SalesPackHead;
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "dsInventory";
            this.dsInventory.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.txtSPackName);
            this.groupBox1.Controls.Add(this.txtAccID);
            this.groupBox1.Controls.Add(this.txtVatAccID);
            this.groupBox1.Controls.Add(this.txtType);
            this.groupBox1.Controls.Add(this.txtFreeAcc1);
            this.groupBox1.Controls.Add(this.txtFreeRate1);
            this.groupBox1.Controls.Add(this.txtFreeAcc2);
            this.groupBox1.Controls.Add(this.txtFreeRate2);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtFreeAcc3);
            this.groupBox1.Controls.Add(this.txtFreeRate3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtFreeAcc4);
            this.groupBox1.Controls.Add(this.txtFreeRate4);
            this.groupBox1.Controls.Add(this.txtFreeAcc5);
            this.groupBox1.Controls.Add(this.txtFreeRate5);
            this.groupBox1.Controls.Add(this.txtCost);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label_id);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.pgCode);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(37, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 374);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(27, 52);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(180, 20);
            this.label32.TabIndex = 40;
            this.label32.Text = "SPackName";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSPackName
            // 
            this.txtSPackName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "SPackName", true));
            this.txtSPackName.Location = new System.Drawing.Point(216, 55);
            this.txtSPackName.Name = "txtSPackName";
            this.txtSPackName.Size = new System.Drawing.Size(235, 22);
            this.txtSPackName.TabIndex = 1;
            this.txtSPackName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtSPackName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtAccID
            // 
            this.txtAccID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "AccID", true));
            this.txtAccID.Location = new System.Drawing.Point(356, 287);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(96, 22);
            this.txtAccID.TabIndex = 16;
            this.txtAccID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtAccID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtVatAccID
            // 
            this.txtVatAccID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "VatAccID", true));
            this.txtVatAccID.Location = new System.Drawing.Point(356, 254);
            this.txtVatAccID.Name = "txtVatAccID";
            this.txtVatAccID.Size = new System.Drawing.Size(96, 22);
            this.txtVatAccID.TabIndex = 15;
            this.txtVatAccID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtVatAccID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtType
            // 
            this.txtType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "Type", true));
            this.txtType.Location = new System.Drawing.Point(356, 221);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(96, 22);
            this.txtType.TabIndex = 14;
            this.txtType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeAcc1
            // 
            this.txtFreeAcc1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeAcc1", true));
            this.txtFreeAcc1.Location = new System.Drawing.Point(356, 188);
            this.txtFreeAcc1.Name = "txtFreeAcc1";
            this.txtFreeAcc1.Size = new System.Drawing.Size(96, 22);
            this.txtFreeAcc1.TabIndex = 13;
            this.txtFreeAcc1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeAcc1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeRate1
            // 
            this.txtFreeRate1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeRate1", true));
            this.txtFreeRate1.Location = new System.Drawing.Point(356, 155);
            this.txtFreeRate1.Name = "txtFreeRate1";
            this.txtFreeRate1.Size = new System.Drawing.Size(96, 22);
            this.txtFreeRate1.TabIndex = 12;
            this.txtFreeRate1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeAcc2
            // 
            this.txtFreeAcc2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeAcc2", true));
            this.txtFreeAcc2.Location = new System.Drawing.Point(356, 122);
            this.txtFreeAcc2.Name = "txtFreeAcc2";
            this.txtFreeAcc2.Size = new System.Drawing.Size(96, 22);
            this.txtFreeAcc2.TabIndex = 11;
            this.txtFreeAcc2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeAcc2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeRate2
            // 
            this.txtFreeRate2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeRate2", true));
            this.txtFreeRate2.Location = new System.Drawing.Point(356, 89);
            this.txtFreeRate2.Name = "txtFreeRate2";
            this.txtFreeRate2.Size = new System.Drawing.Size(96, 22);
            this.txtFreeRate2.TabIndex = 10;
            this.txtFreeRate2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeRate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(245, 291);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(101, 20);
            this.label25.TabIndex = 38;
            this.label25.Text = "AccID";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(245, 255);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(101, 20);
            this.label24.TabIndex = 37;
            this.label24.Text = "VatAccID";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(245, 222);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(101, 20);
            this.label23.TabIndex = 36;
            this.label23.Text = "Type";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(245, 190);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 20);
            this.label22.TabIndex = 35;
            this.label22.Text = "FreeAcc1";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(245, 158);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 20);
            this.label18.TabIndex = 34;
            this.label18.Text = "FreeRate1";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(245, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 20);
            this.label17.TabIndex = 33;
            this.label17.Text = "FreeAcc2";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(245, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 20);
            this.label16.TabIndex = 32;
            this.label16.Text = "FreeRate2";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFreeAcc3
            // 
            this.txtFreeAcc3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeAcc3", true));
            this.txtFreeAcc3.Location = new System.Drawing.Point(139, 323);
            this.txtFreeAcc3.Name = "txtFreeAcc3";
            this.txtFreeAcc3.Size = new System.Drawing.Size(96, 22);
            this.txtFreeAcc3.TabIndex = 9;
            this.txtFreeAcc3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeAcc3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeRate3
            // 
            this.txtFreeRate3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeRate3", true));
            this.txtFreeRate3.Location = new System.Drawing.Point(138, 287);
            this.txtFreeRate3.Name = "txtFreeRate3";
            this.txtFreeRate3.Size = new System.Drawing.Size(96, 22);
            this.txtFreeRate3.TabIndex = 8;
            this.txtFreeRate3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeRate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(30, 323);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 20);
            this.label15.TabIndex = 29;
            this.label15.Text = "FreeAcc3";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(30, 289);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(101, 20);
            this.label13.TabIndex = 28;
            this.label13.Text = "FreeRate3";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(30, 253);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 20);
            this.label12.TabIndex = 27;
            this.label12.Text = "FreeAcc4";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(30, 220);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 20);
            this.label11.TabIndex = 26;
            this.label11.Text = "FreeRate4";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(30, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 20);
            this.label7.TabIndex = 25;
            this.label7.Text = "FreeAcc5";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(30, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.TabIndex = 24;
            this.label3.Text = "FreeRate5";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFreeAcc4
            // 
            this.txtFreeAcc4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeAcc4", true));
            this.txtFreeAcc4.Location = new System.Drawing.Point(137, 254);
            this.txtFreeAcc4.Name = "txtFreeAcc4";
            this.txtFreeAcc4.Size = new System.Drawing.Size(96, 22);
            this.txtFreeAcc4.TabIndex = 7;
            this.txtFreeAcc4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeAcc4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeRate4
            // 
            this.txtFreeRate4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeRate4", true));
            this.txtFreeRate4.Location = new System.Drawing.Point(137, 221);
            this.txtFreeRate4.Name = "txtFreeRate4";
            this.txtFreeRate4.Size = new System.Drawing.Size(96, 22);
            this.txtFreeRate4.TabIndex = 6;
            this.txtFreeRate4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeRate4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeAcc5
            // 
            this.txtFreeAcc5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeAcc5", true));
            this.txtFreeAcc5.Location = new System.Drawing.Point(137, 188);
            this.txtFreeAcc5.Name = "txtFreeAcc5";
            this.txtFreeAcc5.Size = new System.Drawing.Size(96, 22);
            this.txtFreeAcc5.TabIndex = 5;
            this.txtFreeAcc5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeAcc5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtFreeRate5
            // 
            this.txtFreeRate5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "FreeRate5", true));
            this.txtFreeRate5.Location = new System.Drawing.Point(137, 155);
            this.txtFreeRate5.Name = "txtFreeRate5";
            this.txtFreeRate5.Size = new System.Drawing.Size(96, 22);
            this.txtFreeRate5.TabIndex = 4;
            this.txtFreeRate5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtFreeRate5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // txtCost
            // 
            this.txtCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "Cost", true));
            this.txtCost.Location = new System.Drawing.Point(137, 122);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(96, 22);
            this.txtCost.TabIndex = 3;
            this.txtCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(30, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Cost";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(30, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Price";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_id
            // 
            this.label_id.Location = new System.Drawing.Point(27, 22);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(180, 20);
            this.label_id.TabIndex = 5;
            this.label_id.Text = "SPackID";
            this.label_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrice
            // 
            this.txtPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSalesPackH, "Price", true));
            this.txtPrice.Location = new System.Drawing.Point(137, 89);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(95, 22);
            this.txtPrice.TabIndex = 2;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateKeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTextKeyPress);
            // 
            // pgCode
            // 
            this.pgCode.DataSource = this.dvSalesPackH;
            this.pgCode.DisplayMember = "SPackID";
            this.pgCode.ItemHeight = 14;
            this.pgCode.Location = new System.Drawing.Point(216, 24);
            this.pgCode.Name = "pgCode";
            this.pgCode.Size = new System.Drawing.Size(140, 22);
            this.pgCode.TabIndex = 0;
            this.pgCode.ValueMember = "SPackID";
            this.pgCode.Validating += new System.ComponentModel.CancelEventHandler(this.ComboboxCodeValidating);
            this.pgCode.SelectedIndexChanged += new System.EventHandler(this.ComboboxCodeSelectedIndexChanged);
            this.pgCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pgCode_KeyPress);
            this.pgCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboboxCodeKeyDown);
            this.pgCode.Click += new System.EventHandler(this.ComboboxCodeClick);
            // 
            // FrmSalesPackH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(566, 421);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSalesPackH";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Sales Package";
            this.Load += new System.EventHandler(this.FormLoad);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormPaint);
            this.Activated += new System.EventHandler(this.FormActivated);
            this.Enter += new System.EventHandler(this.FormActivated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormClosing);
            this.BackColorChanged += new System.EventHandler(this.SourceDataChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesPackH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Uses the shared connection from FrmMain. A failed load is ignored and leaves the table
        /// empty.
        /// </summary>
        private void FormLoad(object sender, System.EventArgs e)
        {
            aryTextBox = new ArrayList();

            // Only the select command is given the connection here; InitialOdbcSQLCommand sets it
            // for the other three.
            oCmdSelect.Connection = FrmMain.ConnectionStd;
            // Adds parameters to the shared commands, so it must run once per form; a second call
            // would append a second full set to each command.
            InitialOdbcSQLCommand();
            // The connection stays open after the load; SaveData and DeleteData close it when they
            // finish.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();

            // Sorting by SPackID fixes the order of the combo list and of First, Previous, Next
            // and Last navigation.
            oCmdSelect.CommandText = "SELECT * FROM SalesPackH ORDER BY SPackID";

            try
            {
                this.dsInventory.SalesPackHead.Load(oCmdSelect.ExecuteReader());
            }
            catch
            {
            }

            LoadLabel();

            // If the skill colour differs from the current BackColor, this raises BackColorChanged
            // once, and SourceDataChanged only arms fFormLoad. If the two colours are equal, no
            // event fires and the flag stays false.
            this.BackColor = FrmMain.pcSkillColor;
            Cursor.Current = Cursors.Default;

            // Taken after the assignment above, so later commands keep restoring the skill colour
            // rather than the designer colour.
            clr = this.BackColor;
            // The toolbar state used whenever no add or edit is pending.
            rttButtonText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
            FunctionRefresh(rttButtonText);
        }

        /// <summary>
        /// Captions come from FrmMain.GetWord. Every field label shows the same "Label" word; only
        /// the code and name labels get their own words.
        /// </summary>
        public void LoadLabel()
        {
            // Fetched once and reused for every generic field caption below.
            String Lang = FrmMain.GetWord("Label");
            label_id.Text = FrmMain.GetWord("SPackID");
            label32.Text = FrmMain.GetWord("Fname");
            label1.Text = Lang + ":";
            label2.Text = Lang + ":";
            label3.Text = Lang + ":";
            label7.Text = Lang + ":";
            label11.Text = Lang + ":";
            label12.Text = Lang + ":";
            label13.Text = Lang + ":";
            label15.Text = Lang + ":";
            label16.Text = Lang + ":";
            label17.Text = Lang + ":";
            label18.Text = Lang + ":";
            label22.Text = Lang + ":";
            label23.Text = Lang + ":";
            label24.Text = Lang + ":";
            label25.Text = Lang + ":";

            // Both loops are needed because the field controls are children of groupBox1, not of
            // the form; the first loop reaches only groupBox1 itself.
            if (FrmMain.pbFontChange == true)
            {
                foreach (Control c in this.Controls)
                {
                    c.Font = FrmMain.pfFont;
                }
                foreach (Control c in groupBox1.Controls)
                {
                    c.Font = FrmMain.pfFont;
                }

            }

        }

        /// <summary>
        /// Toolbar buttons follow this form's mode each time it gets focus: during an add or edit
        /// only save and restore stay enabled.
        /// </summary>
        private void FormActivated(object sender, System.EventArgs e)
        {
            // An add or edit in progress keeps navigation disabled even after focus moves to
            // another form and back.
            if (fAddNew == true || fFindKey == true)
            {
                FunctionRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            else
            {
                FunctionRefresh(rttButtonText);
            }
            // Clears the main form's status text whenever this form becomes active.
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// Parameters are positional ('?'); their order must match the column order in the SQL
        /// text. SPackID is sized 2 and SPackName 20, while numeric fields are sent as text of up
        /// to 10 characters.
        /// </summary>
        private void InitialOdbcSQLCommand()
        {
            // All four commands share FrmMain.ConnectionStd, so opening or closing it affects
            // every one of them.
            oCmdInsert.Connection = FrmMain.ConnectionStd;
            oCmdUpdate.Connection = FrmMain.ConnectionStd;
            oCmdDelete.Connection = FrmMain.ConnectionStd;

            // Nineteen columns and nineteen placeholders; Pong_id is not in the list and is read
            // back after the insert.
            oCmdInsert.CommandText = " INSERT INTO SalesPackH ( " +
                                    " Employee_id, SPackID, SPackName, Price, Cost, " +
                                    " FreeRate5, FreeAcc5,  FreeRate4, FreeAcc4,  FreeRate3, FreeAcc3, " +
                                    " FreeRate2, FreeAcc2,  FreeRate1, FreeAcc1,  Type, VatAccID, AccID, " +
                                    " TimeStamp ) " +
                                    " VALUES (?, ?, ?, ?, ?, " +
                                    " ?, ?, ?, ?, ?, ?, " +
                                    " ?, ?, ?, ?, ?, ?, ?, ? )";


            // The names are only for the Parameters[...] lookups in InsertNewData; binding follows
            // the order of Add calls.
            oCmdInsert.Parameters.Add("Employee_id", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("SPackID", OdbcType.NVarChar, 2);
            oCmdInsert.Parameters.Add("SPackName", OdbcType.NVarChar, 20);
            oCmdInsert.Parameters.Add("Price", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("Cost", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeRate5", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeAcc5", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeRate4", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeAcc4", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeRate3", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeAcc3", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeRate2", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeAcc2", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeRate1", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("FreeAcc1", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("Type", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("VatAccID", OdbcType.NVarChar, 10);
            oCmdInsert.Parameters.Add("AccID", OdbcType.NVarChar, 10);
            // Filled from FrmMain.pdTimeStamp, the same value later compared in UpdateData.
            oCmdInsert.Parameters.Add("TimeStamp", OdbcType.DateTime);


            // SPackID is in the SET list too, so the row is found by Pong_id alone and its code is
            // rewritten from the local row.
            oCmdUpdate.CommandText = " UPDATE SalesPackH SET " +
                                    "  Employee_id = ? , " +
                                    "  SPackID = ? , " +
                                    "  SPackName = ? , " +
                                    "  Price = ? , " +
                                    "  Cost = ? , " +
                                    "  FreeRate5 = ? , " +
                                    "  FreeAcc5 = ? , " +
                                    "  FreeRate4 = ? , " +
                                    "  FreeAcc4 = ? , " +
                                    "  FreeRate3 = ? , " +
                                    "  FreeAcc3 = ? , " +
                                    "  FreeRate2 = ? , " +
                                    "  FreeAcc2 = ? , " +
                                    "  FreeRate1 = ? , " +
                                    "  FreeAcc1 = ? , " +
                                    "  Type = ? , " +
                                    "  VatAccID = ? , " +
                                    "  AccID = ? , " +
                                    "  TimeStamp = ? " +
                                    "WHERE Pong_id = ? ";


            // Same order as the SET list, with Pong_id last to fill the WHERE clause.
            oCmdUpdate.Parameters.Add("Employee_id", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("SPackID", OdbcType.NVarChar, 2);
            oCmdUpdate.Parameters.Add("SPackName", OdbcType.NVarChar, 20);
            oCmdUpdate.Parameters.Add("Price", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("Cost", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeRate5", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeAcc5", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeRate4", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeAcc4", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeRate3", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeAcc3", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeRate2", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeAcc2", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeRate1", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("FreeAcc1", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("Type", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("VatAccID", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("AccID", OdbcType.NVarChar, 10);
            oCmdUpdate.Parameters.Add("TimeStamp", OdbcType.DateTime);
            // Added last to match the single placeholder in the WHERE clause.
            oCmdUpdate.Parameters.Add("Pong_id", OdbcType.Int);
        }

        /// <summary>
        /// Runs before any navigation, add or close. If fMovement shows the user started an add or
        /// edit, the user is asked whether to save, and any answer other than No saves. With no
        /// rows, or no pending move, pending edits are left alone; the flags are cleared either
        /// way.
        /// </summary>
        private void CheckFindKey()
        {
            if (fMovement == true)
            {
                // Counts rows through the currency manager, so an empty view skips both the prompt
                // and the rollback.
                int cnt = BindingContext[this.dvSalesPackH].Count;
                if (cnt != 0)
                {
                    if (fAddNew == true || fFindKey == true)
                    {
                        // Cancel or closing the box also counts as "not No" and saves.
                        dlgResult = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (dlgResult != DialogResult.No)
                        {
                            SaveData();
                        }
                        else
                        {
                            // Cleared before RestoreData so nothing reads the row as dirty during
                            // the rollback.
                            fDataChanged = false;
                            RestoreData();
                        }
                    }
                    else
                    {
                        // fMovement is set without an add or edit in progress, so the current row
                        // is only rolled back.
                        RestoreData();
                    }
                }
            }
            // fAddNew and fMovement are not reset here; SaveData or RestoreData reset them on the
            // branches that call them.
            fDataChanged = false;
            fFindKey = false;
        }

        private void FunctionRefresh(LorveNiaEnum.RefreshToolbarText rttWhatButton)
        {
            // Every toolbar state change in this form passes through this one call.
            gp.RefreshColor(this, rttWhatButton, "");
        }

        /// <summary>
        /// Sets the parent's BackColor away and back to raise its BackColorChanged event; the
        /// colour ends up unchanged.
        /// </summary>
        private void ChangeCurrency()
        {
            // If the parent's colour is already AliceBlue, neither assignment changes it and no
            // BackColorChanged event is raised.
            Color c = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = c;
        }

        /// <summary>
        /// Offers to save pending edits, then tells the main form to refresh its menu and disable
        /// the toolbar before this form goes away.
        /// </summary>
        private void FormClosing(object sender, CancelEventArgs e)
        {
            // Saving or rolling back happens first, while the bindings and connection are still
            // usable.
            CheckFindKey();

            // These three settings tell the main form which menu to refresh and that the toolbar
            // should be fully disabled once this form is gone.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesPLH;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            // Reads ParentForm, so it runs before the form disposes itself on the next line.
            ChangeCurrency();
            this.Dispose();
        }

        /// <summary>
        /// Any key other than Enter or Esc in a field starts edit mode, once, when no add or edit
        /// is already running.
        /// </summary>
        private void FormTextKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the first key of an edit is handled here; later keys find fFindKey or fAddNew
            // already set.
            if (fAddNew == false && fFindKey == false)
            {
                // Enter and Esc are left to FormDateKeyDown for navigation and do not start an
                // edit.
                if (!(e.KeyChar == Convert.ToChar(Keys.Return)) && !(e.KeyChar == Convert.ToChar(Keys.Escape)))
                {
                    // EditFindFunction sets fMovement to false, so the assignment after it is what
                    // makes CheckFindKey prompt later. This also holds when the empty-view path
                    // added a row or restored.
                    EditFindFunction();
                    fMovement = true;
                }
            }
        }

        /// <summary>
        /// Delete also starts edit mode. Down and Enter move to the next field and Up to the
        /// previous one.
        /// </summary>
        private void FormDateKeyDown(object sender, KeyEventArgs e)
        {
            // Delete edits text without a KeyPress event, so it is caught here to start edit mode
            // in the same way.
            if (fAddNew == false && fFindKey == false && e.KeyCode == Keys.Delete)
            {
                EditFindFunction();
                fMovement = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                // Enter moves along the tab order given in InitializeComponent, for example from
                // Cost (3) to FreeRate5 (4).
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void FormPaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Toolbar commands reach this form through a BackColor change (ChangeCurrency flips the
        /// parent's colour). The handler alternates on fFormLoad: the first change only arms the
        /// flag and the next one runs the command in FrmMain.pToolBar. The command branch sets
        /// BackColor back to clr, and that raises this event once more to re-arm the flag. Changing
        /// BackColor anywhere else shifts this pairing.
        /// </summary>
        private void SourceDataChanged(object sender, EventArgs e)
        {
            if (fFormLoad == true)
            {
                fFormLoad = false;
                // Setting BackColor here raises this handler again while fFormLoad is already
                // false, so the flag is set back to true for the next toolbar command.
                this.BackColor = clr;

                // Any pToolBar value not listed falls through and does nothing, apart from the
                // flag and colour reset above.
                switch (FrmMain.pToolBar)
                {
                    case LorveNiaEnum.TableMovementText.MoveFirst:
                        {
                            // Pending edits are saved or rolled back against the row they belong
                            // to before the position moves.
                            CheckFindKey();
                            this.BindingContext[this.dvSalesPackH].Position = 0;
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.MovePrevious:
                        {
                            CheckFindKey();
                            // The currency manager keeps Position within the list, so Previous on
                            // the first row stays at 0.
                            this.BindingContext[this.dvSalesPackH].Position =
                                this.BindingContext[this.dvSalesPackH].Position - 1;
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.MoveNext:
                        {
                            CheckFindKey();
                            this.BindingContext[this.dvSalesPackH].Position =
                                this.BindingContext[this.dvSalesPackH].Position + 1;
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.MoveLast:
                        {
                            CheckFindKey();
                            // With five rows this sets Position to 4.
                            this.BindingContext[this.dvSalesPackH].Position =
                                this.BindingContext[this.dvSalesPackH].Count - 1;
                            break;
                        }
                    // Pending edits are settled and committed before a new row is added; if
                    // committing fails, no row is added.
                    case LorveNiaEnum.TableMovementText.RecordAdd:
                        {
                            CheckFindKey();
                            try
                            {
                                this.BindingContext[this.dvSalesPackH].EndCurrentEdit();
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle,
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                break;
                            }
                            // Runs only after the current edit was committed without error.
                            AddNewFunction();
                            // Marks the new row dirty so a combo selection change during the add
                            // can still trigger CheckFindKey.
                            fDataChanged = true;
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        {
                            // Cleared first so RestoreData's rollback is not taken for a further
                            // change.
                            fDataChanged = false;
                            RestoreData();
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.RecordSave:
                        {
                            // Unlike the move commands, this does not go through CheckFindKey and
                            // saves without asking.
                            SaveData();
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.RecordDelete:
                        {
                            // Moving focus off a bound text box validates it, which pushes its
                            // text into the current row before the prompt.
                            pgCode.Select();
                            dlgResult = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                            if (dlgResult == DialogResult.Yes)
                            {
                                DeleteData();
                            }
                            // Restores the default toolbar even when the user answers No and
                            // nothing is deleted.
                            FunctionRefresh(rttButtonText);
                            break;
                        }
                }
            }
            else
            {
                // First event of each pair: it only arms the flag for the next one.
                fFormLoad = true;
            }
        }

        /// <summary>
        /// The new row is committed to the view at once, so the combo shows it and the code can be
        /// typed into pgCode. sCodeTemp is cleared so FindKey will accept the first unique code.
        /// </summary>
        private void AddNewFunction()
        {
            // Clears the code-accepted state, so FindKey treats the next code typed as the first
            // one.
            fExistingKey = false;
            fMovement = true;
            fKeyChanged = false;
            fAddNew = true;
            // Appends a blank row and moves the shared position to it; every bound box and pgCode
            // now show that row.
            this.BindingContext[this.dvSalesPackH].AddNew();
            sCodeTemp = string.Empty;
            this.BindingContext[this.dvSalesPackH].EndCurrentEdit();
            // Focus goes to pgCode, since the code has to be entered and accepted before anything
            // else.
            pgCode.Select();

            // Leaves only save, edit and restore enabled until the add is settled.
            FunctionRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
            
        }

        /// <summary>
        /// pgCode is focused first so that its Validating handler (FindKey) has run before the
        /// typed code is read. An empty code saves nothing, but the add/edit flags are still
        /// cleared.
        /// </summary>
        private void SaveData()
        {
            fDataChanged = false;
            if (pgCode.Focused == false)
            {
                pgCode.Select();
            }
            // An empty pgCode text means no code was entered, so no database call is made.
            if (pgCode.Text != string.Empty)
            {
                // Commits values still held in the bound controls into the row before they are
                // read into parameters.
                this.BindingContext[this.dvSalesPackH].EndCurrentEdit();
                // One timestamp is taken and shared by the INSERT or UPDATE and by the local row,
                // so the next concurrency check compares like with like.
                FrmMain.pdTimeStamp = gp.GetTimeStamp();
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                // InsertNewData for a row created by AddNewFunction, UpdateData for an existing
                // row.
                if (fAddNew == true) InsertNewData();
                else UpdateData();

                // Closed after every save, including one that failed and showed a message.
                FrmMain.ConnectionStd.Close();
                // Marks the in-memory table as matching the database so that a later RestoreData
                // does not undo the save.
                this.dsInventory.SalesPackHead.AcceptChanges();
            }
            // The flags are cleared whether or not anything was written.
            fAddNew = false;
            fFindKey = false;
            fMovement = false;
            fKeyChanged = false;
            FunctionRefresh(rttButtonText);
        }

        /// <summary>
        /// Writes the current new row, then reads back the Pong_id the database assigned.
        /// UpdateData and DeleteData find the row by that id, so without this lookup later saves or
        /// deletes would target nothing.
        /// </summary>
        private void InsertNewData()
        {
            System.Windows.Forms.Cursor crs = Cursors.WaitCursor;
            Cursor.Current = crs;

            // The current row is the new one: AddNewFunction moved to it, and ComboboxCodeKeyDown
            // blocks arrow keys that would move away.
            drvMine = (DataRowView)this.BindingContext[this.dvSalesPackH].Current;

            // Employee_id comes from the logged-in user on the main form, not from the row.
            oCmdInsert.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            oCmdInsert.Parameters["SPackID"].Value = drvMine["SPackID"];
            oCmdInsert.Parameters["SPackName"].Value = drvMine["SPackName"];
            oCmdInsert.Parameters["Price"].Value = drvMine["Price"];
            oCmdInsert.Parameters["Cost"].Value = drvMine["Cost"];
            oCmdInsert.Parameters["FreeRate5"].Value = drvMine["FreeRate5"];
            oCmdInsert.Parameters["FreeAcc5"].Value = drvMine["FreeAcc5"];
            oCmdInsert.Parameters["FreeRate4"].Value = drvMine["FreeRate4"];
            oCmdInsert.Parameters["FreeAcc4"].Value = drvMine["FreeAcc4"];
            oCmdInsert.Parameters["FreeRate3"].Value = drvMine["FreeRate3"];
            oCmdInsert.Parameters["FreeAcc3"].Value = drvMine["FreeAcc3"];
            oCmdInsert.Parameters["FreeRate2"].Value = drvMine["FreeRate2"];
            oCmdInsert.Parameters["FreeAcc2"].Value = drvMine["FreeAcc2"];
            oCmdInsert.Parameters["FreeRate1"].Value = drvMine["FreeRate1"];
            oCmdInsert.Parameters["FreeAcc1"].Value = drvMine["FreeAcc1"];
            oCmdInsert.Parameters["Type"].Value = drvMine["Type"];
            oCmdInsert.Parameters["VatAccID"].Value = drvMine["VatAccID"];
            oCmdInsert.Parameters["AccID"].Value = drvMine["AccID"];
            oCmdInsert.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                oCmdInsert.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                // A failed insert shows the message and execution goes on to the lookup below.
                System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Find Pong_id

            oCmdSelect.CommandText = "SELECT Pong_id FROM SalesPackH WHERE SPackID = ?";
            // oCmdSelect is shared with FormLoad and UpdateData, so its text and parameters are
            // reset before each use.
            oCmdSelect.Parameters.Clear();
            oCmdSelect.Parameters.AddWithValue("SPackID", drvMine["SPackID"]);
            oRd = oCmdSelect.ExecuteReader();
            // When no row is found, Pong_id stays null, and DeleteData later treats the row as
            // having no id.
            if (oRd.Read())
            {
                try
                {
                    // If Pong_id cannot be read as Int32, the local row keeps whatever Pong_id it
                    // had and later updates go by that value.
                    drvMine["Pong_id"] = oRd.GetInt32(0);
                }
                catch
                {
                }
            }
            // The reader must be closed before the shared connection runs another command.
            oRd.Close();
            // Matches the value just sent in the INSERT, so the next UpdateData check on this row
            // compares equal.
            drvMine["TimeStamp"] = FrmMain.pdTimeStamp;
            // Commits the Pong_id and TimeStamp just written into the row.
            this.BindingContext[this.dvSalesPackH].EndCurrentEdit();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves edits to an existing row after making sure no one else saved it since it was
        /// loaded.
        /// </summary>
        private void UpdateData()
        {
            // Both timestamps start as DateTime.Now and keep that value unless the reader supplies
            // real ones.
            DateTime dtTimeStamp = DateTime.Now;

            DateTime dtFromData = DateTime.Now;
            // csEmployee holds the last editor's id for the message; csEmployee1 and csEmployee2
            // hold the two formatted timestamps.
            string csEmployee = string.Empty;
            string csEmployee1 = string.Empty;
            string csEmployee2 = string.Empty;

            drvMine = (DataRowView)this.BindingContext[this.dvSalesPackH].Current;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // Reads who saved the row last and when, keyed by the Pong_id held locally.
            oCmdSelect.CommandText = "SELECT Employee_id, TimeStamp FROM SalesPackH WHERE Pong_id = ?";
            oCmdSelect.Parameters.Clear();
            oCmdSelect.Parameters.AddWithValue("Pong_id", drvMine["Pong_id"]);
            oRd = oCmdSelect.ExecuteReader();

            // If the row is no longer found by Pong_id, the loop body never runs and both
            // timestamps keep their DateTime.Now values taken a moment apart; they match only if
            // both fall in the same second, and the UPDATE then affects no row.
            while (oRd.Read())
            {
                try
                {
                    // If Employee_id is null, GetString throws before either timestamp is read, so
                    // both become the start-time DateTime.Now and the check passes.
                    csEmployee = oRd.GetString(0);
                    dtFromData = (DateTime)drvMine["TimeStamp"];
                    dtTimeStamp = oRd.GetDateTime(1);
                }
                catch
                {
                    // A null database TimeStamp, or a local TimeStamp that is not a DateTime,
                    // lands here. Copying dtFromData makes the two strings match, so such a row is
                    // always treated as unchanged by others.
                    dtTimeStamp = dtFromData;
                }
            }
            oRd.Close();

            // A time of 14:07:09 formats its time part as "2:7:9", with no leading zeros.
            csEmployee1 = dtTimeStamp.ToString("yyyy/MM/dd h:m:s");
            csEmployee2 = dtFromData.ToString("yyyy/MM/dd h:m:s");

            // Every column is overwritten from the local row; Employee_id becomes the current
            // user.
            oCmdUpdate.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            oCmdUpdate.Parameters["SPackID"].Value = drvMine["SPackID"];
            oCmdUpdate.Parameters["SPackName"].Value = drvMine["SPackName"];
            oCmdUpdate.Parameters["Price"].Value = drvMine["Price"];
            oCmdUpdate.Parameters["Cost"].Value = drvMine["Cost"];
            oCmdUpdate.Parameters["FreeRate5"].Value = drvMine["FreeRate5"];
            oCmdUpdate.Parameters["FreeAcc5"].Value = drvMine["FreeAcc5"];
            oCmdUpdate.Parameters["FreeRate4"].Value = drvMine["FreeRate4"];
            oCmdUpdate.Parameters["FreeAcc4"].Value = drvMine["FreeAcc4"];
            oCmdUpdate.Parameters["FreeRate3"].Value = drvMine["FreeRate3"];
            oCmdUpdate.Parameters["FreeAcc3"].Value = drvMine["FreeAcc3"];
            oCmdUpdate.Parameters["FreeRate2"].Value = drvMine["FreeRate2"];
            oCmdUpdate.Parameters["FreeAcc2"].Value = drvMine["FreeAcc2"];
            oCmdUpdate.Parameters["FreeRate1"].Value = drvMine["FreeRate1"];
            oCmdUpdate.Parameters["FreeAcc1"].Value = drvMine["FreeAcc1"];
            oCmdUpdate.Parameters["Type"].Value = drvMine["Type"];
            oCmdUpdate.Parameters["VatAccID"].Value = drvMine["VatAccID"];
            oCmdUpdate.Parameters["AccID"].Value = drvMine["AccID"];
            oCmdUpdate.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            oCmdUpdate.Parameters["Pong_id"].Value = drvMine["Pong_id"];

            // Optimistic concurrency check: the update runs only when the row's stored TimeStamp,
            // as last read into this view, matches the one now in the database. Both are formatted
            // to whole seconds with "yyyy/MM/dd h:m:s" before comparing, so sub-second differences
            // are ignored. The "h" is a 12-hour hour with no AM/PM marker, so 01:05:00 and
            // 13:05:00 on the same day format alike.
            if (csEmployee1 == csEmployee2)
            {
                // The local TimeStamp is updated before the UPDATE runs, so it holds the new value
                // even if the command then fails.
                drvMine["TimeStamp"] = FrmMain.pdTimeStamp;
                this.BindingContext[this.dvSalesPackH].EndCurrentEdit();

                try
                {
                    oCmdUpdate.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Unlike the other error boxes in this form, this one has no title or icon.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // On a mismatch nothing is written; the edits are thrown away and the message
                // names the employee who last saved the row.
                System.Windows.Forms.MessageBox.Show (FrmMain.GetWord("psDataChange") + "\r\n" + "Editor : " + csEmployee,
                                                 FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, 
                                                 System.Windows.Forms.MessageBoxIcon.Stop,
                                                 System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // Also clears the add and edit flags and resets the toolbar.
                RestoreData();
            }
            // Ends any edit still open on the row view after either branch.
            drvMine.EndEdit();
    }

        /// <summary>
        /// Cancels the pending edit and rejects changes on the current row, so field values return
        /// to their last accepted state. Position is -1 when the view is empty, and then no row is
        /// touched.
        /// </summary>
        private void RestoreData()
        {
            // Cleared before anything else so a nested CheckFindKey finds nothing pending.
            fMovement = false;
            this.BindingContext[this.dvSalesPackH].CancelCurrentEdit();

            if (this.BindingContext[this.dvSalesPackH].Position != (-1))
            {
                // For a saved row this restores the values from the last AcceptChanges. For a row
                // added but not yet saved (state Added), RejectChanges removes it from the table,
                // which is how a restore cancels an add.
                dvSalesPackH[this.BindingContext[this.dvSalesPackH].Position].Row.RejectChanges();
            }

            // Leaves the form in browse mode whether a row was restored or not.
            fAddNew = false;
            fFindKey = false;
            fExistingKey = false;
            fKeyChanged = false;
            FunctionRefresh(rttButtonText);
        }

        /// <summary>
        /// Removes the current row from the view and then deletes it in the database by Pong_id. A
        /// row added but never saved (fAddNew) is only removed locally. With no rows, iPong_id
        /// stays -1 and nothing runs.
        /// </summary>
        private void DeleteData()
        {
            int iPong_id = -1;
            if (this.BindingContext[this.dvSalesPackH].Count > 0)
            {
                // The row to delete is the one at the shared position, which is what the combo and
                // text boxes show.
                int iPos = this.BindingContext[this.dvSalesPackH].Position;
                // A null Pong_id, as on a new row whose id was never read back, keeps -1.
                if (dvSalesPackH[iPos]["Pong_id"] != DBNull.Value)
                    iPong_id = (int)dvSalesPackH[iPos]["Pong_id"];
                // Removed from the view before the database call; a failed DELETE still leaves the
                // row gone locally.
                this.BindingContext[this.dvSalesPackH].RemoveAt(iPos);
            }

            // Both the id and "not a pending add" are required before touching the database.
            if (iPong_id != (-1) && fAddNew != true)
            {
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                oCmdDelete.CommandText = "DELETE FROM SalesPackH WHERE Pong_id = ?";
                oCmdDelete.Parameters.Clear();
                // Parameters are cleared and added again, so the command carries exactly one
                // parameter on each call.
                oCmdDelete.Parameters.Add("Pong_id", OdbcType.Int).Value = iPong_id;
                try
                {
                    oCmdDelete.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                // Closed whether the DELETE succeeded or failed.
                FrmMain.ConnectionStd.Close();
            }
            fAddNew = false;
            fFindKey = false;
            fMovement = false;
            fKeyChanged = false;
            FunctionRefresh(rttButtonText);
        }

        /// <summary>
        /// Editing needs at least one row; on an empty view the user is offered an add instead.
        /// </summary>
        private void EditFindFunction()
        {
            // Counts the view directly rather than through the currency manager.
            if (this.dvSalesPackH.Count == 0)
            {
                // Two boxes are shown in turn: a notice that there is no data, then the yes/no
                // offer to add.
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Data);
                if (gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    AddNewFunction();
                }
                else
                {
                    RestoreData();
                }
                return;
            }

            // Marks an edit of an existing row; fMovement is left for the caller to set.
            fFindKey = true;
            fMovement = false;
            fDataChanged = true;

            // Same toolbar mode as an add, so save and restore are the only exits.
            FunctionRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        /// <summary>
        /// On Enter during an add, the code is checked first, and focus moves on only once it is
        /// accepted. Outside an add, Enter selects the first item whose text starts with what was
        /// typed.
        /// </summary>
        private void pgCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToChar(Keys.Return) is the carriage-return character that KeyPress reports
            // for Enter.
            char ckeyPressed = e.KeyChar;
            char ckeyReturn = Convert.ToChar(Keys.Return);
            if(ckeyPressed == ckeyReturn)
            {
                // Only while a code still has to be accepted; once it is fixed, Enter acts as in
                // browse mode.
                if (fAddNew == true && fExistingKey == false)
                {
                    FindKey();
                    if (fExistingKey == true)
                    {
                        this.ProcessTabKey(true);
                    }
                    // On a rejected code, focus stays on pgCode so another code can be typed.
                    return;
                }
                // FindString matches by prefix in list order, so with items "AB" and "AC", typing
                // "A" selects "AB"; with no match it returns -1.
                pgCode.SelectedIndex = pgCode.FindString(pgCode.Text);
                this.ProcessTabKey(true);
            }
            else
            {
                // While adding, any other key is blocked once the code is fixed by FindKey.
                if (fAddNew == true)
                {
                    if (!string.IsNullOrEmpty(sCodeTemp))
                    {
                        gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                        // Setting Handled stops the character from reaching the combo's text.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moving to another item with unsaved edits first offers to save or restore them.
        /// </summary>
        private void ComboboxCodeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Both flags are needed: fFindKey means an edit of an existing row is open, and
            // fDataChanged means it has not yet been settled.
            if (fFindKey == true && fDataChanged == true) CheckFindKey();
        }

        /// <summary>
        /// Accepts a new code only if no existing item matches it exactly. The first accepted code
        /// is stored in sCodeTemp and written to the new row; later edits of the code are refused
        /// by the key and click handlers.
        /// </summary>
        private void FindKey()
        {
            // An empty combo text is ignored, so no code is accepted and fExistingKey stays false.
            if (!string.IsNullOrEmpty(pgCode.Text))
            {
                // Remembered so a rejected code can put the selection back.
                int posNow = pgCode.SelectedIndex;
                // FindStringExact ignores case, so typing "ab" is refused when "AB" already
                // exists.
                int pos = pgCode.FindStringExact(pgCode.Text);

                // A match is not accepted, because a package code must be unique.
                if (pos == -1)
                {
                    // A second unique code is silently ignored once sCodeTemp is set, so the first
                    // accepted code stands.
                    if (string.IsNullOrEmpty(sCodeTemp))
                    {
                        sCodeTemp = pgCode.Text;
                        // Writes the code into the new row, which is the current row during an
                        // add.
                        drvMine = (DataRowView)this.BindingContext[this.dvSalesPackH].Current;
                        drvMine["SPackID"] = pgCode.Text;
                        drvMine.EndEdit();
                        // Marks the code as accepted so Enter and Validating stop calling FindKey.
                        fExistingKey = true;
                    }
                }
                else
                {
                    // Shows the duplicate-code warning before the selection is put back.
                    gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);

                    // On a duplicate code the selection goes back to where it was and focus stays
                    // on the box so a different code can be entered.
                    pgCode.SelectedIndex = posNow;
                    pgCode.Select();
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves pgCode during an add. e.Cancel is never set, so leaving is not
        /// blocked; on a duplicate, FindKey itself reselects pgCode.
        /// </summary>
        private void ComboboxCodeValidating(object sender, CancelEventArgs e)
        {
            if (fAddNew == true && fExistingKey == false)
            {
                FindKey();
            }
        }

        /// <summary>
        /// Shows the warning only; the click itself still goes through.
        /// </summary>
        private void ComboboxCodeClick(object sender, EventArgs e)
        {
            if (fAddNew == true && !string.IsNullOrEmpty(sCodeTemp))
            {
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
            }
        }

        /// <summary>
        /// Arrow keys stay free outside an add, where moving the selection is normal navigation.
        /// </summary>
        private void ComboboxCodeKeyDown(object sender, KeyEventArgs e)
        {
            // Up/Down would move the combo's selection, and with it the bound position, away from
            // the row being added, so these keys are swallowed during an add.
            if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && fAddNew == true)
            {
                e.Handled = true;
            }
        }
    }
}
