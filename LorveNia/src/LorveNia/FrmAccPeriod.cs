/*
 * Lets the user view and change the start and end dates of PeriodDetail rows. The rows are read
 * over the shared ODBC connection into a typed data set and shown through one DataView, which
 * feeds the grid, the period combo box and both date pickers. Load fills the table and prepares
 * the parameterised update command. Edit, Save and Restore requests, named by FrmMain.pToolBar,
 * reach the form through BackColorChanged and go to LoadEdit, SaveRecord and RestoreRecord.
 * Changing a date enters edit mode, and choosing another period or closing the form sends pending
 * edits through CheckAndSave. A set of boolean flags keeps binding events from re-entering these
 * paths.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Group;
#endregion Imports

namespace LorveNia
{
	/// <summary>
	/// Summary description for FrmAccPeriod.
	/// </summary>
	public partial class FrmAccPeriod : MDIForm
	{
		#region Designer generated code

        /// <summary>
        /// Runs the initial select in Load; it is given the shared connection there.
        /// </summary>
        OdbcCommand myCommand = new OdbcCommand();
        /// <summary>
        /// Reused by SaveRecord to read the stored TimeStamp and USERID; its parameters are cleared
        /// before each use.
        /// </summary>
        OdbcCommand dtCommand = new OdbcCommand();

        /// <summary>
        /// Only given a connection in Load; no command text is set on it here.
        /// </summary>
        OdbcCommand dtCommandSelect = new OdbcCommand();

		private System.Windows.Forms.DateTimePicker dtBeginDate;
		private System.Windows.Forms.ComboBox cboPeriod;
		private System.Data.DataView	dvPeriodDetail;
		private System.Windows.Forms.DateTimePicker dtEndDate;
		private System.Data.Odbc.OdbcCommand odbcUpdateCommand1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Data.DataRowView	drvPeriod;
        private OdbcDataReader dtReader;
        private DialogResult result;

        /// <summary>
        /// True while the form is in edit mode, from LoadEdit until a save or restore clears it.
        /// </summary>
        private bool flagAddman;
        /// <summary>
        /// Toggled by each BackColorChanged; a toolbar request is acted on only when the event
        /// finds it already set.
        /// </summary>
        private bool flagBack;
        private bool flagEdit;
        private bool flagRestore;
        /// <summary>
        /// Stays true until Load has filled the table, so HasChanges ignores the ValueChanged
        /// events the bindings raise while loading.
        /// </summary>
        private bool flagLoading = true;
        /// <summary>
        /// Set by HasChanges once a date has actually changed in edit mode; CheckAndSave does
        /// nothing while it is false.
        /// </summary>
        private bool flagNav;
        /// <summary>
        /// Last position reported by PositionChanged; HasChanges ignores picker changes made while
        /// the position differs from it.
        /// </summary>
        private int  intCurrentRow;
        private int intFormWidth;
        private int intFormHeight;
        /// <summary>
        /// Toolbar state restored after a save or restore and when the form is activated outside
        /// edit mode.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText oldtoolbar;
        /// <summary>
        /// Colour captured at the end of Load; BackColorChanged puts it back after each toolbar
        /// request.
        /// </summary>
        private System.Drawing.Color Mycolor;
        private GeneralPurpose GP = new GeneralPurpose();
        private dsAccount dsAccount1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraGrid.GridControl grdPeriod;
        private DevExpress.XtraGrid.Views.Grid.GridView grdPeriodView;
        private DevExpress.XtraGrid.Columns.GridColumn colYearPeriod;
        private DevExpress.XtraGrid.Columns.GridColumn colDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colDateStart;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Designer generated code
		
		/// <summary>
		/// InitializeComponent must run first, because LoadLabel writes into the labels and grid
		/// columns it creates.
		/// </summary>
		public FrmAccPeriod()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            intFormWidth  = Width;
            intFormHeight = Height;

            // Created here but configured only in CreateCommandSQL, called from Load; SaveRecord
            // sets its parameters by name and needs that step to have run.
            odbcUpdateCommand1 = new OdbcCommand();

            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // Tracks the current position of the shared DataView in intCurrentRow, which
            // HasChanges compares against.
            this.BindingContext[dvPeriodDetail].PositionChanged += new EventHandler(FrmAccountBook_PositionChanged);
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region	Windows Form Designer generated code

		/// <summary>
		///	Required method for Designer	support	- do not modify
		///	the	contents of	this method	with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccPeriod));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dvPeriodDetail = new System.Data.DataView();
            this.dsAccount1 = new LorveNia.dsAccount();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.dtBeginDate = new System.Windows.Forms.DateTimePicker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.grdPeriod = new DevExpress.XtraGrid.GridControl();
            this.grdPeriodView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colYearPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateStart = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvPeriodDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPeriodView)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(7, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(7, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 22);
            this.label2.TabIndex = 5;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(7, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 22);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dvPeriodDetail
            // 
            this.dvPeriodDetail.AllowDelete = false;
            this.dvPeriodDetail.AllowNew = false;
            this.dvPeriodDetail.Table = this.dsAccount1.PeriodDetail;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dtEndDate
            // 
            this.dtEndDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dvPeriodDetail, "DateEnd", true));
            this.dtEndDate.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtEndDate.Location = new System.Drawing.Point(236, 82);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(223, 26);
            this.dtEndDate.TabIndex = 2;
            this.dtEndDate.Value = new System.DateTime(2006, 5, 6, 0, 0, 0, 0);
            this.dtEndDate.ValueChanged += new System.EventHandler(this.HasChanges);
            // 
            // cboPeriod
            // 
            this.cboPeriod.DataSource = this.dvPeriodDetail;
            this.cboPeriod.DisplayMember = "YearPeriod";
            this.cboPeriod.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboPeriod.Location = new System.Drawing.Point(236, 19);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(91, 26);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.ValueMember = "YearPeriod";
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_HasChanges);
            // 
            // dtBeginDate
            // 
            this.dtBeginDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dvPeriodDetail, "DateStart", true));
            this.dtBeginDate.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtBeginDate.Location = new System.Drawing.Point(236, 50);
            this.dtBeginDate.Name = "dtBeginDate";
            this.dtBeginDate.Size = new System.Drawing.Size(223, 26);
            this.dtBeginDate.TabIndex = 1;
            this.dtBeginDate.Value = new System.DateTime(2006, 5, 6, 0, 0, 0, 0);
            this.dtBeginDate.ValueChanged += new System.EventHandler(this.HasChanges);
            // 
            // grdPeriod
            // 
            this.grdPeriod.DataSource = this.dvPeriodDetail;
            this.grdPeriod.Location = new System.Drawing.Point(28, 131);
            this.grdPeriod.MainView = this.grdPeriodView;
            this.grdPeriod.Name = "grdPeriod";
            this.grdPeriod.Size = new System.Drawing.Size(478, 275);
            this.grdPeriod.TabIndex = 7;
            this.grdPeriod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdPeriodView});
            // 
            // grdPeriodView
            // 
            this.grdPeriodView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colYearPeriod,
            this.colDateEnd,
            this.colDateStart});
            this.grdPeriodView.GridControl = this.grdPeriod;
            this.grdPeriodView.Name = "grdPeriodView";
            this.grdPeriodView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdPeriodView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdPeriodView.OptionsBehavior.Editable = false;
            this.grdPeriodView.OptionsView.ShowGroupPanel = false;
            // 
            // colYearPeriod
            // 
            this.colYearPeriod.Caption = "colYearPeriod";
            this.colYearPeriod.FieldName = "YearPeriod";
            this.colYearPeriod.Name = "colYearPeriod";
            this.colYearPeriod.Visible = true;
            this.colYearPeriod.VisibleIndex = 0;
            this.colYearPeriod.Width = 94;
            // 
            // colDateEnd
            // 
            this.colDateEnd.Caption = "colDateEnd";
            this.colDateEnd.DisplayFormat.FormatString = "d";
            this.colDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateEnd.FieldName = "DateStart";
            this.colDateEnd.Name = "colDateEnd";
            this.colDateEnd.Visible = true;
            this.colDateEnd.VisibleIndex = 1;
            this.colDateEnd.Width = 191;
            // 
            // colDateStart
            // 
            this.colDateStart.Caption = "colDateStart";
            this.colDateStart.DisplayFormat.FormatString = "d";
            this.colDateStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateStart.FieldName = "DateEnd";
            this.colDateStart.Name = "colDateStart";
            this.colDateStart.Visible = true;
            this.colDateStart.VisibleIndex = 2;
            this.colDateStart.Width = 172;
            // 
            // FrmAccPeriod
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(534, 427);
            this.Controls.Add(this.grdPeriod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.dtBeginDate);
            this.Controls.Add(this.cboPeriod);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "Periods_-_Accounting_Periods.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmAccPeriod";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "งวดบัญชี";
            this.Activated += new System.EventHandler(this.FrmAccPeriod_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmAccPeriod_Closing);
            this.Load += new System.EventHandler(this.FrmAccPeriod_Load);
            this.BackColorChanged += new System.EventHandler(this.FrmAccountBook_BackColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAccPeriod_Paint);
            this.Enter += new System.EventHandler(this.FrmAccPeriod_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dvPeriodDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPeriodView)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code

        /// <summary>
        /// Fills the table over the shared connection. It then clears flagLoading, so later picker
        /// changes can start an edit.
        /// </summary>
        private void FrmAccPeriod_Load(object sender, EventArgs e)
        {
            GridView view = this.grdPeriodView;
            FrmMain.SetGridViewFont(view);
            // Builds the update command before any save can run.
            CreateCommandSQL();
            myCommand.Connection = FrmMain.ConnectionStd;
            dtCommand.Connection = FrmMain.ConnectionStd;
            dtCommandSelect.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = "Select * From PeriodDetail";
            // The shared connection is opened only if closed and is closed again after the load.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // If loading throws, the table stays as it was and the form opens without
                // reporting the error.
                dsAccount1.PeriodDetail.Load(myCommand.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            Cursor.Current = Cursors.Default;
            Mycolor      = BackColor;

            oldtoolbar    = LorveNiaEnum.RefreshToolbarText.DisableAll;
            flagLoading   = false;
            flagEdit      = true;
            // Attached only after loading, so layout during construction does not run the resize
            // handler.
            this.SizeChanged += new EventHandler(FrmAccPeriod_SizeChanged);
            GP.GetFormState(this);
            // When FrmMain.pbIsMaximized was set by WndProc, the resize handler runs once now,
            // because the form may already be at its final size.
            if(FrmMain.pbIsMaximized)FrmAccPeriod_SizeChanged(this, new EventArgs());
        }

        /// <summary>
        /// Looks up each caption by key through FrmMain.GetWord and copies it to the matching grid
        /// column. colDateEnd shows the DateStart field under the BeginDate caption, and
        /// colDateStart shows DateEnd under ClosingDate.
        /// </summary>
        public void LoadLabel()
        {
            label3.Text = FrmMain.GetWord("Year");
            label2.Text = FrmMain.GetWord("BeginDate");
            label1.Text = FrmMain.GetWord("ClosingDate");

            colYearPeriod.Caption = label3.Text;
            colDateEnd.Caption = label2.Text;
            colDateStart.Caption = label1.Text;
            if(FrmMain.pbFontChange)GP.ControlsSizeSave(this, intFormWidth, intFormHeight);
        }

		/// <summary>
		/// Also wired to Enter. In edit mode only Save and Restore stay available; otherwise the
		/// saved toolbar state is reapplied.
		/// </summary>
		private void FrmAccPeriod_Activated(object sender, System.EventArgs e)
		{
            if (flagAddman)
                RefToolBar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            else
                RefToolBar(oldtoolbar);
            FrmMain.toolStripStatusLabel2.Text = "";
		}
		/// <summary>
		/// Settles a pending edit before the form moves on. When the user answers No, flagEdit is
		/// cleared before the restore, so the combo event raised by rebinding cannot run this
		/// method again. Outside edit mode a change is rolled back without asking.
		/// </summary>
		private void CheckAndSave()
		{
			try
			{
				// flagNav is set only when a date has been changed, so opening edit mode from the
				// toolbar without changing anything skips the prompt.
				if (flagNav && this.BindingContext[dvPeriodDetail].Count != 0)
				{
                    // Any answer other than No, including Cancel, saves the record.
                    if (flagAddman)
                    {
                        result = GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (result == DialogResult.No)
                        {
                            flagEdit = false;
                            RestoreRecord();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        RestoreRecord();
                    }
				}
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            // Cleared on every path, including after an exception, so the form always leaves edit
            // mode here.
            flagAddman = false;
		}
		private void RefToolBar(LorveNiaEnum.RefreshToolbarText Text)
		{
            //ชื่อ form, toolbar text
            GP.RefreshColor(this, Text, "");
		}
		private void RefreshParentColor()
		{
			// Sets the parent's colour to AliceBlue and back to the old value. When that colour
			// differs, this raises the parent's BackColorChanged twice.
			Color  BackColor	= this.ParentForm.BackColor;
			this.ParentForm.BackColor =Color.AliceBlue;
			this.ParentForm.BackColor = BackColor;
		}
		/// <summary>
		/// Pending edits are settled before the form state is saved and the parent is told which
		/// menu and toolbar state to refresh.
		/// </summary>
		private void FrmAccPeriod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            CheckAndSave();
            
            GP.SaveFormState(this, intFormWidth, intFormHeight);
            
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.PeriodAccPeriod;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            Dispose();
		}
        /// <summary>
        /// Only adjusts control sizes when FrmMain.pbFontChange is set, then clears the text
        /// selection in the combo.
        /// </summary>
        void FrmAccPeriod_SizeChanged(object sender, EventArgs e)
        {
            if(FrmMain.pbFontChange)
                GP.ControlsSizeGet(this, intFormWidth,intFormHeight);
            cboPeriod.Select(0,0);
        }

        /// <summary>
        /// Message 0x0112 is the Windows WM_SYSCOMMAND message. Masking WParam with 0xFFF0 gives
        /// the command, where 0xF030 is SC_MAXIMIZE and 0xF120 is SC_RESTORE. A restore clears
        /// FrmMain.pbIsMaximized and a maximize sets it; other commands leave it as it is.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int SC_MAXIMIZE = 0x0112;
            if (m.Msg == SC_MAXIMIZE)
            {
                bool result = ((((int)m.WParam) & 0xFFF0) == 0xF120 || (((int)m.WParam) & 0xFFF0) == 0xF030);

                if (result)
                {
                    FrmMain.pbIsMaximized = false;
                    if ((((int)m.WParam) & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;
                }
            }
            // call original WndProc
            base.WndProc(ref m);
        }
		/// <summary>
		/// The first colour change only sets flagBack. The next one clears it, puts Mycolor back
		/// and dispatches on FrmMain.pToolBar. Putting the colour back raises this event again when
		/// the colours differ, and that call sets flagBack once more. Save and Restore turn the
		/// grid back on; Edit turns it off.
		/// </summary>
		private void	FrmAccountBook_BackColorChanged(object sender, System.EventArgs e)
		{
			if(flagBack)
			{
				this.flagBack = false;
				this.BackColor = Mycolor;
                switch (FrmMain.pToolBar)
                {
                    case LorveNiaEnum.TableMovementText.RecordSave:
                        SaveRecord();
                        grdPeriod.Enabled = true;
                        break;
                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        RestoreRecord();
                        grdPeriod.Enabled = true;
                        break;
                    case LorveNiaEnum.TableMovementText.RecordEdit:
                        LoadEdit();
                        break;
                }
			}
            else
                this.flagBack = true;
        }

        /// <summary>
        /// Enters edit mode. The grid is turned off so the position cannot change in the grid while
        /// editing, and flagNav starts false so an unchanged record is not prompted for.
        /// </summary>
        private void LoadEdit()
        {
            flagAddman = true;
            grdPeriod.Enabled = false;
            flagNav = false;
            flagEdit = true;
            RefToolBar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Saves the current row using an optimistic check. It reads the stored TimeStamp and
        /// USERID for the row's PeriodDetail_id. It updates only when that stamp matches the row's
        /// own TimeStamp to the second; otherwise it shows who edited it and rolls back.
        /// </summary>
        private void SaveRecord()
        {
            System.DateTime	dtRefreshTimeStamp = GP.GetTimeStamp();
            FrmMain.pdTimeStamp = dtRefreshTimeStamp;
            if (!cboPeriod.Focused)
                cboPeriod.Select();
            flagEdit = false;

            System.DateTime dtTimeStamp  = DateTime.Now;
            System.DateTime dtTimeStampEdit  = DateTime.Now;
            string strEditedBy = string.Empty;
            string strTimeStamp = string.Empty;
            string strTimeStampEdit = string.Empty;
            string as_account = string.Empty;

            // The row stays in edit state until EndEdit below, on both the update and the rollback
            // paths.
            drvPeriod = (System.Data.DataRowView)this.BindingContext[dvPeriodDetail].Current;
            drvPeriod.BeginEdit();
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            dtCommand.CommandText = "Select TimeStamp, USERID From PeriodDetail Where PeriodDetail_id = ?";
            dtCommand.Parameters.Clear();
            dtCommand.Parameters.Add(new OdbcParameter("PeriodDetail_id", drvPeriod["PeriodDetail_id"]));
            dtReader        = dtCommand.ExecuteReader();
            if (dtReader.Read())
            {
                try
                {
                    // When no row is found, or reading throws, both stamps keep the same
                    // DateTime.Now value or are set equal. The check below then passes and the
                    // update goes ahead.
                    dtTimeStampEdit = (System.DateTime)drvPeriod["TimeStamp"];
                    // If reading the values throws, the catch sets dtTimeStamp equal to
                    // dtTimeStampEdit.
                    dtTimeStamp     = dtReader.GetDateTime(0);
                    strEditedBy     = dtReader.IsDBNull(1) ? string.Empty : dtReader.GetString(1);
                }
                catch
                {
                    dtTimeStamp = dtTimeStampEdit;
                }
            }
            dtReader.Close();

            // Formatting to seconds makes the comparison ignore fractions of a second that the
            // database may not keep.
            strTimeStamp = dtTimeStamp.ToString("yyyyMMddHHmmss");
            strTimeStampEdit = dtTimeStampEdit.ToString("yyyyMMddHHmmss");
            
            // Round-tripping through the short date string drops the time of day, so only the date
            // part is stored.
            System.DateTime	dtBDate = System.DateTime.Parse( dtBeginDate.Value.ToShortDateString()),
                            dtEDate = System.DateTime.Parse( dtEndDate.Value.ToShortDateString());
            // With FrmMain.pbTrialST set, any year above 2008 is moved back by (year - 2008)
            // years: iYear becomes negative and AddYears lands the date in 2008 with its month and
            // day kept.
            if(FrmMain.pbTrialST)
            {
                int		iYear=0;
                iYear = Int32.Parse(dtBDate.Year.ToString());
                if(iYear>2008)
                {
                    iYear = 2008 - iYear;
                    dtBDate = dtBDate.AddYears(iYear);
                }
                iYear = Int32.Parse(dtEDate.Year.ToString());
                if(iYear>2008)
                {
                    iYear = 2008 - iYear;
                    dtEDate = dtEDate.AddYears(iYear);
                }
            }

            odbcUpdateCommand1.Parameters["DateStart"].Value = dtBDate;
            odbcUpdateCommand1.Parameters["DateEnd"].Value = dtEDate;
            odbcUpdateCommand1.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            odbcUpdateCommand1.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            odbcUpdateCommand1.Parameters["PeriodDetail_id"].Value = drvPeriod["PeriodDetail_id"];

            // The new stamp written here is FrmMain.pdTimeStamp, taken from GP.GetTimeStamp at the
            // top of the method.
            if (strTimeStamp == strTimeStampEdit)
            {
                try
                {
                    odbcUpdateCommand1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    // Runs whether or not the update throws; as_account is set only on this
                    // matching-stamp path.
                    drvPeriod["TimeStamp"] = FrmMain.pdTimeStamp;
                    as_account = drvPeriod["YearPeriod"].ToString();
                }
            }
            else
            {
                MessageBox.Show(FrmMain.GetWord("RecordHasbeenEdited") + ":" + strEditedBy, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                RestoreRecord();
            }
            drvPeriod.EndEdit();
            // Marks the row unchanged so a later RejectChanges does not undo the save.
            drvPeriod.Row.AcceptChanges();
            // Only the row whose YearPeriod reads "Accounting Period" passes its start date to
            // Do_After. The date is stripped of its time and shifted in trial mode in the same way
            // as above.
            if (as_account == "Accounting Period")
            {
                System.DateTime as_dtAccount = (System.DateTime)drvPeriod["DateStart"];
                as_dtAccount = System.DateTime.Parse(as_dtAccount.ToShortDateString());
                if (FrmMain.pbTrialST == true)
                {
                    int as_iYear = Int32.Parse(as_dtAccount.Year.ToString());
                    if (as_iYear > 2008)
                    {
                        as_iYear = 2008 - as_iYear;
                        as_dtAccount = as_dtAccount.AddYears(as_iYear);
                    }
                }
                Do_After(as_dtAccount);
            }
            // The shared connection is left open when FrmMain.piDatabase is 4.
            if (FrmMain.piDatabase != 4 && FrmMain.ConnectionStd.State == ConnectionState.Open)
                FrmMain.ConnectionStd.Close();
            flagEdit = true;
            flagRestore = false;
            flagAddman = false;
            flagNav = false;
            RefToolBar(oldtoolbar);
        }
        /// <summary>
        /// flagRestore is set during the cancel, so pickers refreshed by the rebinding do not
        /// re-enter edit mode through HasChanges.
        /// </summary>
        private void RestoreRecord()
        {
            flagAddman = false;
            flagNav  = false;
            flagRestore = true;

            this.BindingContext[dvPeriodDetail].CancelCurrentEdit();

            // CancelCurrentEdit drops the edit in progress. RejectChanges also rolls the
            // underlying row back to its last accepted values.
            dvPeriodDetail[this.BindingContext[dvPeriodDetail].Position].Row.RejectChanges();
            flagRestore = false;
            RefToolBar(oldtoolbar);
        }
		#region SQL
        /// <summary>
        /// Parameters are positional for ODBC, so their order must match the five ? markers.
        /// SaveRecord finds them by the names given here.
        /// </summary>
        private void CreateCommandSQL()
        {
            odbcUpdateCommand1.Connection = FrmMain.ConnectionStd;
            odbcUpdateCommand1.CommandText = 
            "Update PeriodDetail "+
            "Set DateStart = ?, "+
            "DateEnd = ?, "+
            "USERID = ?, "+
                "TimeStamp = ? "+
            "Where PeriodDetail_id = ?";

            odbcUpdateCommand1.Parameters.Add(new OdbcParameter("DateStart", OdbcType.DateTime, 0));
            odbcUpdateCommand1.Parameters.Add(new OdbcParameter("DateEnd", OdbcType.DateTime, 0));
            odbcUpdateCommand1.Parameters.Add(new OdbcParameter("Employee_id", OdbcType.NVarChar,10));
            odbcUpdateCommand1.Parameters.Add(new OdbcParameter("TimeStamp", OdbcType.DateTime));
            odbcUpdateCommand1.Parameters.Add(new OdbcParameter("PeriodDetail_id", OdbcType.Int));
        }
		#endregion SQL
		#region Navigate
  		/// <summary>
  		/// Choosing another period while editing settles pending changes first. It is skipped
  		/// during a restore and after CheckAndSave has cleared flagEdit.
  		/// </summary>
  		private void cboPeriod_HasChanges(object sender, System.EventArgs e)
		{
			if (flagAddman == true && flagEdit == true && flagRestore == false)
				CheckAndSave();
        }
        /// <summary>
        /// Shared ValueChanged handler for both date pickers. The first real change on the current
        /// row enters edit mode, and every such change sets flagNav so CheckAndSave will prompt.
        /// </summary>
        private void HasChanges(object sender, System.EventArgs e)
        {
            if (flagLoading == false && flagRestore == false && intCurrentRow == this.BindingContext[dvPeriodDetail].Position)
            {
                if (flagAddman == false)
                    LoadEdit();
                flagNav = true;
            }
        }
        private void FrmAccountBook_PositionChanged(object sender, System.EventArgs e)
        {
            intCurrentRow = this.BindingContext[dvPeriodDetail].Position;
        }
		#endregion Navigate

        /// <summary>
        /// Painting is handed to GP.PaintForm with the event arguments.
        /// </summary>
        private void FrmAccPeriod_Paint(object sender, PaintEventArgs e)
        {
            GP.PaintForm(sender, e);
        }
    }
}
