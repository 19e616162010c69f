/*
 * Maintains the TAX rows of one tax type in an MDI child form, with a combo, two text boxes, a
 * check box and a grid all bound to one DataView over the dataset's TaxTable. form_Load picks the
 * type from FrmMain.piFormNo, prepares the ODBC commands and fills the table. Edits run through
 * the flags mbAdding, mbChanging, mbChange and mbEditing, which ChangeData and AddRecord set and
 * which SaveRecord, UndoCurrent and DeleteRecord clear. Toolbar actions arrive through the
 * BackColorChanged handler, which reads FrmMain.pToolBar and settles any pending edit with
 * SaveFormset before moving. SaveRecord writes through InsertRecord or UpdateRecord; the update
 * first compares the stored timestamp.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public class FrmTaxRates : MDIForm
	{
		private OdbcCommand odcReadTax = new OdbcCommand();

		private OdbcCommand cmdFindTax = new OdbcCommand();

		private OdbcCommand cmdIdentity = new OdbcCommand();

		private OdbcCommand odcInsertTax = new OdbcCommand();

		private OdbcCommand odcUpdateTax = new OdbcCommand();

		private OdbcCommand cmdDeleteTax = new OdbcCommand();

		/// <summary>
		/// Row being written; InsertRecord, UpdateRecord, SaveRecord and CheckTaxNum each reassign
		/// it from the binding's current item before use.
		/// </summary>
		private DataRowView drvTax;

		private OdbcDataReader drdTax;

		private DialogResult drDeleteTax;

		/// <summary>
		/// True while an existing row is being edited; set by ChangeData and cleared by SaveRecord,
		/// UndoCurrent, DeleteRecord and SaveFormset.
		/// </summary>
		private bool mbChanging;

		/// <summary>
		/// True from AddRecord until the new row is saved, undone or deleted; several handlers
		/// change behaviour on it.
		/// </summary>
		private bool mbAdding;

		/// <summary>
		/// Toggled by recolor so that it acts only on every second BackColor change.
		/// </summary>
		private bool mbPaint;

		private bool mbEditing;

		/// <summary>
		/// Set once CheckTaxNum accepts a unique code for the row being added; checked before
		/// CheckTaxNum runs again.
		/// </summary>
		private bool mbCodeAccepted;

		/// <summary>
		/// Marks that the current row has unsaved input; SaveFormset only prompts or undoes when it
		/// is true.
		/// </summary>
		private bool mbChange;

		/// <summary>
		/// Set only by user mouse or key input on checkBox1, so CheckedChanged raised by the
		/// binding is told apart from a user click.
		/// </summary>
		private bool mbCheckClicked;

		private int mPaintWidth;

		private int mPaintHeight;

		/// <summary>
		/// Form number copied from FrmMain.piFormNo; chooses the tax type on load and the menu
		/// refresh on closing.
		/// </summary>
		private int mSortCombo;

		/// <summary>
		/// Code accepted for the new row; empty until CheckTaxNum stores one, after which the combo
		/// refuses further typing while adding.
		/// </summary>
		private string gsOldTaxNum;

		/// <summary>
		/// Tax type code used in the read filter and stamped onto every saved row; stays null when
		/// the form number is not 1 to 4.
		/// </summary>
		private string mstrTaxType;

		private LorveNiaEnum.RefreshToolbarText mfRefToolBarText;

		/// <summary>
		/// Back colour captured on load and restored by recolor after each toolbar signal.
		/// </summary>
		private Color mcColor;

		private dsCommon dsTax;

		private DataView dvTax;

		private GroupBox groupBox1;

		private Label label2;

		private Label label3;

		private TextBox txtTaxName;

		private ComboBox txtTaxNum;

		private Label label4;

		private TextBox txtTaxRate;

		private HelpProvider hpHelp;

		private CheckBox checkBox1;

		private GeneralPurpose gp = new GeneralPurpose();

		private GridControl grdTax;

		private GridView gridView1;

		private GridColumn colTax_num;

		private GridColumn colTax_name;

		private GridColumn grcTax_rate;

		private IContainer components;

		public FrmTaxRates()
		{
			InitializeComponent();
			// The designed size is kept as the base for the size save and restore helpers.
			mPaintWidth = base.Width;
			mPaintHeight = base.Height;
			hpHelp.HelpNamespace = FrmMain.pszHelpFile;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTaxRates));
			dsTax = new dsCommon();
			dvTax = new DataView();
			groupBox1 = new GroupBox();
			checkBox1 = new CheckBox();
			txtTaxRate = new TextBox();
			label4 = new Label();
			label2 = new Label();
			label3 = new Label();
			txtTaxName = new TextBox();
			txtTaxNum = new ComboBox();
			hpHelp = new HelpProvider();
			grdTax = new GridControl();
			gridView1 = new GridView();
			colTax_num = new GridColumn();
			colTax_name = new GridColumn();
			grcTax_rate = new GridColumn();
			((ISupportInitialize)dsTax).BeginInit();
			((ISupportInitialize)dvTax).BeginInit();
			groupBox1.SuspendLayout();
			((ISupportInitialize)grdTax).BeginInit();
			((ISupportInitialize)gridView1).BeginInit();
			SuspendLayout();
			dsTax.DataSetName = "dsCommon";
			dsTax.Locale = new System.Globalization.CultureInfo("en-US");
			dsTax.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			dvTax.Table = dsTax.TaxTable;
			groupBox1.Controls.Add(checkBox1);
			groupBox1.Controls.Add(txtTaxRate);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(txtTaxName);
			groupBox1.Controls.Add(txtTaxNum);
			groupBox1.FlatStyle = FlatStyle.System;
			groupBox1.Location = new Point(37, 19);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(495, 128);
			groupBox1.TabIndex = 2;
			groupBox1.TabStop = false;
			checkBox1.DataBindings.Add(new Binding("Checked", dvTax, "Set_By_Program", true));
			checkBox1.Location = new Point(352, 92);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(134, 24);
			checkBox1.TabIndex = 9;
			checkBox1.Text = "checkBox1";
			checkBox1.Visible = false;
			checkBox1.MouseDown += checkBox1_MouseDown;
			checkBox1.KeyPress += checkBox1_KeyPress;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			txtTaxRate.DataBindings.Add(new Binding("Text", dvTax, "tax_rate", true));
			txtTaxRate.Location = new Point(199, 92);
			txtTaxRate.Name = "txtTaxRate";
			txtTaxRate.Size = new Size(138, 26);
			txtTaxRate.TabIndex = 8;
			txtTaxRate.TextAlign = HorizontalAlignment.Right;
			txtTaxRate.KeyDown += txtAny_KeyDown;
			txtTaxRate.KeyPress += txtAny_KeyPress;
			label4.Location = new Point(12, 92);
			label4.Name = "label4";
			label4.Size = new Size(180, 22);
			label4.TabIndex = 7;
			label4.Text = "label4";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label2.Location = new Point(12, 60);
			label2.Name = "label2";
			label2.Size = new Size(180, 22);
			label2.TabIndex = 6;
			label2.Text = "label2";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label3.Location = new Point(12, 22);
			label3.Name = "label3";
			label3.Size = new Size(180, 25);
			label3.TabIndex = 5;
			label3.Text = "label3";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtTaxName.DataBindings.Add(new Binding("Text", dvTax, "tax_name", true));
			txtTaxName.Location = new Point(199, 60);
			txtTaxName.Name = "txtTaxName";
			txtTaxName.Size = new Size(265, 26);
			txtTaxName.TabIndex = 2;
			txtTaxName.KeyDown += txtAny_KeyDown;
			txtTaxName.KeyPress += txtAny_KeyPress;
			txtTaxNum.DataSource = dvTax;
			txtTaxNum.DisplayMember = "Tax_Num";
			txtTaxNum.ItemHeight = 18;
			txtTaxNum.Location = new Point(199, 25);
			txtTaxNum.Name = "txtTaxNum";
			txtTaxNum.Size = new Size(140, 26);
			txtTaxNum.TabIndex = 1;
			txtTaxNum.ValueMember = "Tax_Num";
			txtTaxNum.Validating += txtTaxNum_Validating;
			txtTaxNum.SelectedIndexChanged += cboTaxNum_SelectedIndexChanged;
			txtTaxNum.KeyPress += cboTaxNum_KeyPress;
			txtTaxNum.KeyDown += cboTaxNum_KeyDown;
			txtTaxNum.Click += cboTaxNum_Click;
			grdTax.DataSource = dvTax;
			grdTax.Location = new Point(37, 162);
			grdTax.MainView = gridView1;
			grdTax.Name = "grdTax";
			grdTax.Size = new Size(495, 234);
			grdTax.TabIndex = 3;
			grdTax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				gridView1
			});
			gridView1.Columns.AddRange(new GridColumn[3]
			{
				colTax_num,
				colTax_name,
				grcTax_rate
			});
			gridView1.GridControl = grdTax;
			gridView1.Name = "gridView1";
			gridView1.OptionsView.ShowGroupPanel = false;
			colTax_num.Caption = "gridColumn1";
			colTax_num.FieldName = "Tax_Num";
			colTax_num.Name = "gridColumn1";
			colTax_num.Visible = true;
			colTax_num.VisibleIndex = 0;
			colTax_num.Width = 110;
			colTax_name.Caption = "gridColumn2";
			colTax_name.FieldName = "tax_name";
			colTax_name.Name = "gridColumn2";
			colTax_name.Visible = true;
			colTax_name.VisibleIndex = 1;
			colTax_name.Width = 245;
			grcTax_rate.AppearanceCell.Options.UseTextOptions = true;
			grcTax_rate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			grcTax_rate.Caption = "gridColumn3";
			grcTax_rate.DisplayFormat.FormatType = FormatType.Numeric;
			grcTax_rate.FieldName = "tax_rate";
			grcTax_rate.Name = "gridColumn3";
			grcTax_rate.Visible = true;
			grcTax_rate.VisibleIndex = 2;
			grcTax_rate.Width = 119;
			AutoScaleMode = AutoScaleMode.Inherit;
			BackColor = SystemColors.ControlLightLight;
			ClientSize = new Size(566, 421);
			base.Controls.Add(grdTax);
			base.Controls.Add(groupBox1);
			DoubleBuffered = true;
			Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 222);
			hpHelp.SetHelpNavigator(this, HelpNavigator.Topic);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "FrmTaxRates";
			hpHelp.SetShowHelp(this, true);
			Text = "frmTaxRate";
			base.Load += new System.EventHandler(form_Load);
			base.Paint += new System.Windows.Forms.PaintEventHandler(forminmain_Paint);
			base.Activated += new System.EventHandler(form_Activated);
			Enter += new System.EventHandler(form_Activated);
			Closing += new System.ComponentModel.CancelEventHandler(frmTaxRate_Closing);
			BackColorChanged += new System.EventHandler(recolor);
			((System.ComponentModel.ISupportInitialize)dsTax).EndInit();
			((System.ComponentModel.ISupportInitialize)dvTax).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)grdTax).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
			ResumeLayout(false);
		}

		private void form_Load(object eventSender, EventArgs eventArgs)
		{
			FrmMain.SetGridViewFont(gridView1);
			// Values 1 to 4 map to the type codes "SC", "AD", "AC" and "SP"; any other value
			// leaves the type unset and the read filter gets no value.
			mSortCombo = FrmMain.piFormNo;
			odcReadTax.Connection = FrmMain.ConnectionStd;
			cmdFindTax.Connection = FrmMain.ConnectionStd;
			cmdIdentity.Connection = FrmMain.ConnectionStd;
			// The commands and their parameters must exist before the Tax_Type value is set below.
			cmdInsertTax();
			switch (mSortCombo)
			{
			case 1:
				mstrTaxType = "SC";
				// Only the "SC" type shows the Set_By_Program check box.
				checkBox1.Visible = true;
				hpHelp.SetHelpKeyword(this, "Setting_sales_tax_rate~Sales_or_Service_tax.htm");
				break;
			case 2:
				mstrTaxType = "AD";
				hpHelp.SetHelpKeyword(this, "Setting_sales_tax_rate~Add-on_Tax_(_++_)_or_Subtract-off_Tax_(_+-_).htm");
				break;
			case 3:
				mstrTaxType = "AC";
				hpHelp.SetHelpKeyword(this, "Setting_sales_tax_rate~Add-on_Tax_(_++_)_or_Subtract-off_Tax_(_+-_).htm");
				break;
			case 4:
				mstrTaxType = "SP";
				hpHelp.SetHelpKeyword(this, "Setting_sales_tax_rate~Add-on_Tax_(_++_)_or_Subtract-off_Tax_(_+-_).htm");
				break;
			}
			odcReadTax.Parameters["Tax_Type"].Value = mstrTaxType;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				// A failed read is ignored and the form opens with an empty table.
				dsTax.TaxTable.Load(odcReadTax.ExecuteReader());
			}
			catch
			{
			}
			// The shared connection is opened only around each database call and closed again
			// afterwards.
			FrmMain.ConnectionStd.Close();
			LoadLabel();
			BackColor = FrmMain.pcSkillColor;
			Cursor.Current = Cursors.Default;
			mcColor = BackColor;
			mfRefToolBarText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
			RefreshColor(mfRefToolBarText);
			// The size handler is attached only after the saved form state is applied; when the
			// main form is maximized it is called once here.
			base.SizeChanged += new System.EventHandler(form_SizeChanged);
			gp.GetFormState(this);
			if (FrmMain.pbIsMaximized)
			{
				form_SizeChanged(this, new EventArgs());
			}
		}

		public void LoadLabel()
		{
			label3.Text = FrmMain.GetWord("FTaxRateTaxLab4");
			label2.Text = FrmMain.GetWord("FTaxRateLab01");
			label4.Text = FrmMain.GetWord("FTaxRateLab05");
			checkBox1.Text = FrmMain.GetWord("FTaxRateSetByProgram");
			// Grid captions reuse the localized label texts so both show the same wording.
			colTax_num.Caption = label3.Text;
			colTax_name.Caption = label2.Text;
			grcTax_rate.Caption = label4.Text;
			if (FrmMain.pbFontChange)
			{
				gp.ControlsSizeSave(this, mPaintWidth, mPaintHeight);
			}
		}

		private void form_Activated(object eventSender, EventArgs eventArgs)
		{
			// While a row is being added or changed, the toolbar is limited to save and restore;
			// otherwise the form's normal toolbar state returns.
			if (mbAdding || mbChanging)
			{
				RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			}
			else
			{
				RefreshColor(mfRefToolBarText);
			}
			FrmMain.toolStripStatusLabel2.Text = "";
		}

		private void cmdInsertTax()
		{
			odcInsertTax.Connection = FrmMain.ConnectionStd;
			odcUpdateTax.Connection = FrmMain.ConnectionStd;
			cmdDeleteTax.Connection = FrmMain.ConnectionStd;
			// Each command's parameters are added in the order its placeholders appear in the
			// text, and later code sets them by these names, so keep both orders matched when
			// editing.
			odcReadTax.CommandText = "SELECT * FROM TAX WHERE Tax_Type = @vTax_Type ORDER BY Tax_Num";
			odcReadTax.Parameters.Add("Tax_Type", OdbcType.NVarChar, 15);
			odcInsertTax.CommandText = "INSERT INTO TAX (Tax_Num, Tax_Name, Tax_Rate, Tax_Type, Set_By_Program, Date_Last_Update, Emp_ID) VALUES (@vTax_Num, @vTax_Name,  @vTax_Rate, @vTax_Type, @vSet_By_Program, @vdDate_Last_Update, @vEmp_ID)";
			odcInsertTax.Parameters.Add("Tax_Num", OdbcType.NVarChar, 15);
			odcInsertTax.Parameters.Add("tax_name", OdbcType.NVarChar, 30);
			odcInsertTax.Parameters.Add("tax_rate", OdbcType.Double);
			odcInsertTax.Parameters.Add("Tax_Type", OdbcType.NVarChar, 15);
			odcInsertTax.Parameters.Add("Set_By_Program", OdbcType.Bit);
			odcInsertTax.Parameters.Add("Date_Last_Update", OdbcType.DateTime);
			odcInsertTax.Parameters.Add("Emp_ID", OdbcType.NVarChar, 10);
			odcUpdateTax.CommandText = "UPDATE TAX SET Emp_ID = @vEmp_ID, Tax_Num = @vTax_num, Tax_Name =  @vTax_Name, Tax_Rate = @vTax_Rate, Tax_Type = @vTax_Type, Set_By_Program = @vSet_By_Program, Date_Last_Update = @vdDate_Last_Update WHERE (ID = @vTax_ID)";
			odcUpdateTax.Parameters.Add("Emp_ID", OdbcType.NVarChar, 10);
			odcUpdateTax.Parameters.Add("Tax_Num", OdbcType.NVarChar, 15);
			odcUpdateTax.Parameters.Add("tax_name", OdbcType.NVarChar, 30);
			odcUpdateTax.Parameters.Add("tax_rate", OdbcType.Double);
			odcUpdateTax.Parameters.Add("Tax_Type", OdbcType.NVarChar, 15);
			odcUpdateTax.Parameters.Add("Set_By_Program", OdbcType.Bit);
			odcUpdateTax.Parameters.Add("Date_Last_Update", OdbcType.DateTime);
			odcUpdateTax.Parameters.Add("ID", OdbcType.Int);
			// Looks up the ID of a freshly inserted row by type and code, so InsertRecord can
			// store it for later updates and deletes.
			cmdIdentity.CommandText = "SELECT ID FROM TAX WHERE Tax_Type = ? AND Tax_Num = ?";
			cmdIdentity.Parameters.Add("Tax_Type", OdbcType.NVarChar, 15);
			cmdIdentity.Parameters.Add("Tax_Num", OdbcType.NVarChar, 15);
			cmdFindTax.Parameters.Add("ID", OdbcType.Int);
			cmdDeleteTax.Parameters.Add("ID", OdbcType.Int);
		}

		private void SaveFormset()
		{
			// Resolves a pending edit before navigation or closing: while adding or changing, the
			// user is asked whether to save, and a "No" rolls back; any other unsaved input is
			// rolled back without asking. Nothing happens when the view is empty.
			if (mbChange && BindingContext[dvTax].Count != 0)
			{
				if (mbAdding || mbChanging)
				{
					drDeleteTax = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
					if (drDeleteTax != DialogResult.No)
					{
						SaveRecord();
					}
					else
					{
						mbEditing = false;
						UndoCurrent();
					}
				}
				else
				{
					UndoCurrent();
				}
			}
			mbEditing = false;
			mbChanging = false;
		}

		private void RefreshColor(LorveNiaEnum.RefreshToolbarText fText)
		{
			gp.RefreshColor(this, fText, "");
		}

		private void RefreshParentColor()
		{
			// Setting the parent's BackColor to another colour and back raises two change events
			// on it without leaving a visible change.
			Color color = ParentForm.BackColor;
			ParentForm.BackColor = Color.AliceBlue;
			ParentForm.BackColor = color;
		}

		private void frmTaxRate_Closing(object eventSender, CancelEventArgs eventArgs)
		{
			// Form state is saved first, then any pending edit is settled before the main menu and
			// toolbar are told to refresh.
			gp.SaveFormState(this, mPaintWidth, mPaintHeight);
			SaveFormset();
			FrmMain.pbMenu = true;
			switch (mSortCombo)
			{
			case 1:
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionTaxSP;
				break;
			case 2:
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionTaxAD;
				break;
			case 3:
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionTaxWH;
				break;
			case 4:
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionTaxCD;
				break;
			}
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshParentColor();
			Dispose();
		}

		private void txtAny_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
		{
			if (!mbAdding && !mbChanging)
			{
				// The first key other than Enter or Escape typed while browsing switches the form
				// into change mode; ChangeData clears mbChange, so it is set again afterwards.
				if (eventArgs.KeyChar != '\r' && eventArgs.KeyChar != '\u001b')
				{
					ChangeData();
					mbChange = true;
				}
			}
		}

		private void txtAny_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			if (!mbAdding && !mbChanging && eventArgs.KeyCode == Keys.Delete)
			{
				ChangeData();
				mbChange = true;
			}
			else if (eventArgs.KeyCode == Keys.Down || eventArgs.KeyCode == Keys.Return)
			{
				ProcessTabKey(true);
			}
			else if (eventArgs.KeyCode == Keys.Up)
			{
				ProcessTabKey(false);
			}
		}

		private void forminmain_Paint(object eventSender, PaintEventArgs eventArgs)
		{
			gp.PaintForm(eventSender, eventArgs);
		}

		private void form_SizeChanged(object eventSender, EventArgs eventArgs)
		{
			if (FrmMain.pbFontChange)
			{
				gp.ControlsSizeGet(this, mPaintWidth, mPaintHeight);
			}
			// Clears any text highlight left in the code combo after resizing.
			txtTaxNum.Select(0, 0);
		}

		protected override void WndProc(ref Message m)
		{
			// Both checks mask the command word with 0xFFF0 so its low four bits are ignored; the
			// maximized flag is cleared on either match and set again only for the second value.
			if (m.Msg == 274 && (((m.WParam.ToInt32() & 0xFFF0) == 61728) | ((m.WParam.ToInt32() & 0xFFF0) == 61488)))
			{
				FrmMain.pbIsMaximized = false;
				if ((m.WParam.ToInt32() & 0xFFF0) == 61488)
				{
					FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}

		private void recolor(object sender, EventArgs e)
		{
			// Only every second BackColor change is acted on: the first sets mbPaint and returns,
			// the next clears it, restores mcColor and runs the toolbar action in
			// FrmMain.pToolBar.
			if (!mbPaint)
			{
				mbPaint = true;
				return;
			}
			mbPaint = false;
			base.BackColor = mcColor;
			switch (FrmMain.pToolBar)
			{
			case LorveNiaEnum.TableMovementText.MoveFirst:
				SaveFormset();
				BindingContext[dvTax].Position = 0;
				break;
			case LorveNiaEnum.TableMovementText.MovePrevious:
				SaveFormset();
				// Position changes go through the binding manager, which keeps the position within
				// the rows, so moving past either end leaves it at the first or last row.
				BindingContext[dvTax].Position = BindingContext[dvTax].Position - 1;
				break;
			case LorveNiaEnum.TableMovementText.MoveNext:
				SaveFormset();
				BindingContext[dvTax].Position = BindingContext[dvTax].Position + 1;
				break;
			case LorveNiaEnum.TableMovementText.MoveLast:
				SaveFormset();
				BindingContext[dvTax].Position = BindingContext[dvTax].Count - 1;
				break;
			case LorveNiaEnum.TableMovementText.RecordAdd:
				SaveFormset();
				try
				{
					// If committing the current edit fails, its message is shown and no new row is
					// added.
					BindingContext[dvTax].EndCurrentEdit();
				}
				catch (Exception e2)
				{
					MessageBox.Show(e2.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					break;
				}
				AddRecord();
				mbEditing = true;
				grdTax.Enabled = false;
				break;
			case LorveNiaEnum.TableMovementText.RecordRestore:
				mbEditing = false;
				UndoCurrent();
				grdTax.Enabled = true;
				break;
			case LorveNiaEnum.TableMovementText.RecordSave:
				SaveRecord();
				grdTax.Enabled = true;
				break;
			case LorveNiaEnum.TableMovementText.RecordDelete:
			{
				txtTaxNum.Select();
				string taxNum = "";
				// Only the "AC" type needs the current code, to protect the row coded "N0".
				if (dvTax.Count > 0 && mstrTaxType == "AC")
				{
					taxNum = dvTax[BindingContext[dvTax].Position]["Tax_Num"].ToString().Trim();
				}
				// Rows that cannot be deleted: every "SC" row, the first "AD" row, the "AC" row
				// coded "N0", and the last remaining "SP" row.
				if (mstrTaxType == "SC"
					|| (mstrTaxType == "AD" && BindingContext[dvTax].Position == 0)
					|| (mstrTaxType == "AC" && taxNum == "N0")
					|| (mstrTaxType == "SP" && dvTax.Count == 1))
				{
					gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_change_only);
					break;
				}
				drDeleteTax = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
				if (drDeleteTax == DialogResult.Yes)
				{
					DeleteRecord();
				}
				RefreshColor(mfRefToolBarText);
				break;
			}
			}
		}

		private void ChangeData()
		{
			// With rows present, editing starts and the grid is disabled so the selection cannot
			// move mid-edit; with none, the user may add a row or the form rolls back.
			if (dvTax.Count != 0)
			{
				mbChanging = true;
				mbChange = false;
				mbEditing = true;
				grdTax.Enabled = false;
				RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
				return;
			}
			gp.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record);
			if (gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
			{
				AddRecord();
			}
			else
			{
				UndoCurrent();
			}
		}

		private void AddRecord()
		{
			mbCodeAccepted = false;
			mbChange = true;
			mbAdding = true;
			// AddNew appends a blank row and makes it current; gsOldTaxNum is cleared so
			// CheckTaxNum will accept a code for it.
			BindingContext[dvTax].AddNew();
			gsOldTaxNum = string.Empty;
			txtTaxNum.ResetText();
			txtTaxNum.SelectedText = string.Empty;
			txtTaxNum.Select();
			RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
		}

		private void SaveRecord()
		{
			mbEditing = false;
			if (!txtTaxNum.Focused)
			{
				txtTaxNum.Select();
			}
			// A row left without a code is removed from the view and never written to the
			// database.
			if (string.IsNullOrEmpty(dvTax[BindingContext[dvTax].Position]["Tax_Num"].ToString().Trim()))
			{
				BindingContext[dvTax].RemoveAt(BindingContext[dvTax].Position);
			}
			else
			{
				BindingContext[dvTax].EndCurrentEdit();
				drvTax = (DataRowView)BindingContext[dvTax].Current;
				// The type is stamped from the form, not from user input, before the row is
				// written.
				drvTax["Tax_Type"] = mstrTaxType;
				drvTax.EndEdit();
				FrmMain.pdTimeStamp = gp.GetTimeStamp();
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				if (mbAdding)
				{
					InsertRecord();
				}
				else
				{
					UpdateRecord();
				}
				FrmMain.ConnectionStd.Close();
				// After a write, the whole table's changes are accepted so later undo has nothing
				// to roll back.
				dvTax.Table.AcceptChanges();
			}
			mbAdding = false;
			mbChanging = false;
			mbChange = false;
			mbCheckClicked = false;
			RefreshColor(mfRefToolBarText);
		}

		private void InsertRecord()
		{
			Cursor.Current = Cursors.WaitCursor;
			DateTime timeStamp = FrmMain.pdTimeStamp;
			drvTax = (DataRowView)BindingContext[dvTax].Current;
			odcInsertTax.Parameters["Emp_ID"].Value = FrmMain.psEmployee_id;
			odcInsertTax.Parameters["Tax_Num"].Value = drvTax["Tax_Num"];
			odcInsertTax.Parameters["tax_name"].Value = drvTax["tax_name"];
			// A rate that does not parse as a number is written as 0.
			double taxRate = 0.0;
			try
			{
				taxRate = double.Parse(drvTax["tax_rate"].ToString());
			}
			catch
			{
			}
			odcInsertTax.Parameters["tax_rate"].Value = taxRate;
			odcInsertTax.Parameters["Tax_Type"].Value = drvTax["Tax_Type"];
			odcInsertTax.Parameters["Set_By_Program"].Value = drvTax["Set_By_Program"];
			odcInsertTax.Parameters["Date_Last_Update"].Value = timeStamp;
			try
			{
				odcInsertTax.ExecuteNonQuery();
				cmdIdentity.Parameters["Tax_Type"].Value = drvTax["Tax_Type"];
				cmdIdentity.Parameters["Tax_Num"].Value = drvTax["Tax_Num"];
				drdTax = cmdIdentity.ExecuteReader();
				if (drdTax.Read())
				{
					try
					{
						// The database ID is copied into the row; without it a later update or
						// delete of this row would find nothing by ID.
						drvTax["ID"] = drdTax.GetInt32(0);
					}
					catch
					{
					}
				}
				drdTax.Close();
				drvTax["Date_Last_Update"] = timeStamp;
				drvTax.EndEdit();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void UpdateRecord()
		{
			DateTime savedStamp = DateTime.Now;
			DateTime rowStamp = DateTime.Now;
			string lastEmployee = string.Empty;
			drvTax = (DataRowView)BindingContext[dvTax].Current;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			cmdFindTax.CommandText = "SELECT Emp_ID, Date_Last_Update FROM TAX WHERE ID = ?";
			cmdFindTax.Parameters["ID"].Value = drvTax["ID"];
			drdTax = cmdFindTax.ExecuteReader();
			// Reads who last saved the row and when; if any read throws, savedStamp is set to
			// rowStamp so the comparison below passes.
			while (drdTax.Read())
			{
				try
				{
					lastEmployee = drdTax.GetString(0);
					rowStamp = (DateTime)drvTax["Date_Last_Update"];
					savedStamp = drdTax.GetDateTime(1);
				}
				catch
				{
					savedStamp = rowStamp;
				}
			}
			drdTax.Close();
			// Both stamps are formatted to whole seconds, so stamps differing only in milliseconds
			// count as equal.
			string savedText = savedStamp.ToString("yyyy-MM-dd HH:mm:ss");
			string rowText = rowStamp.ToString("yyyy-MM-dd HH:mm:ss");
			odcUpdateTax.Parameters["Emp_ID"].Value = FrmMain.psEmployee_id;
			odcUpdateTax.Parameters["Tax_Num"].Value = drvTax["Tax_Num"];
			odcUpdateTax.Parameters["tax_name"].Value = drvTax["tax_name"];
			double taxRate = 0.0;
			try
			{
				taxRate = double.Parse(drvTax["tax_rate"].ToString());
			}
			catch
			{
			}
			odcUpdateTax.Parameters["tax_rate"].Value = taxRate;
			odcUpdateTax.Parameters["Tax_Type"].Value = drvTax["Tax_Type"];
			odcUpdateTax.Parameters["Set_By_Program"].Value = drvTax["Set_By_Program"];
			odcUpdateTax.Parameters["Date_Last_Update"].Value = FrmMain.pdTimeStamp;
			odcUpdateTax.Parameters["ID"].Value = drvTax["ID"];
			// The row is written only if the database still holds the stamp this row was loaded
			// with; otherwise the user sees who changed it and the local edit is rolled back.
			if (savedText == rowText)
			{
				try
				{
					odcUpdateTax.ExecuteNonQuery();
					drvTax["Date_Last_Update"] = FrmMain.pdTimeStamp;
					drvTax.EndEdit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				MessageBox.Show(FrmMain.GetWord("MsgRecordChangedBy") + " " + lastEmployee, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				UndoCurrent();
			}
		}

		private void UndoCurrent()
		{
			mbChange = false;
			// The grid is detached while the current edit is cancelled and the row's changes are
			// rejected, then bound again.
			grdTax.DataSource = null;
			BindingContext[dvTax].CancelCurrentEdit();
			if (BindingContext[dvTax].Position != -1)
			{
				dvTax[BindingContext[dvTax].Position].Row.RejectChanges();
			}
			grdTax.DataSource = dvTax;
			mbAdding = false;
			mbChanging = false;
			mbCodeAccepted = false;
			mbCheckClicked = false;
			RefreshColor(mfRefToolBarText);
		}

		private void DeleteRecord()
		{
			int taxId = -1;
			if (BindingContext[dvTax].Count > 0)
			{
				// The row leaves the view first; the database delete runs only for a row that
				// existed before, not one still being added.
				int position = BindingContext[dvTax].Position;
				taxId = (int)dvTax[position]["ID"];
				BindingContext[dvTax].RemoveAt(position);
			}
			if (taxId != -1 && !mbAdding)
			{
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				cmdDeleteTax.CommandText = "DELETE FROM TAX WHERE ID = ?";
				cmdDeleteTax.Parameters["ID"].Value = taxId;
				try
				{
					cmdDeleteTax.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				FrmMain.ConnectionStd.Close();
			}
			mbAdding = false;
			mbChanging = false;
			mbChange = false;
			mbCheckClicked = false;
			RefreshColor(mfRefToolBarText);
		}

		private void cboTaxNum_KeyPress(object sender, KeyPressEventArgs eventArgs)
		{
			if (eventArgs.KeyChar == '\r')
			{
				// While adding, Enter checks the typed code and moves on only once it is accepted;
				// when not adding, Enter selects the first item starting with the typed text, for
				// example "V" selects "V1" before "V2", or clears the selection if none matches.
				if (mbAdding && !mbCodeAccepted)
				{
					CheckTaxNum();
					if (mbCodeAccepted)
					{
						ProcessTabKey(true);
					}
					return;
				}
				txtTaxNum.SelectedIndex = txtTaxNum.FindString(txtTaxNum.Text);
				ProcessTabKey(true);
				return;
			}
			// Once a code is accepted for a new row, further typing in the combo is blocked with a
			// message.
			if (mbAdding && !string.IsNullOrEmpty(gsOldTaxNum))
			{
				gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				eventArgs.Handled = true;
			}
		}

		private void cboTaxNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing another item while editing an existing row settles the edit first.
			if (mbChanging && mbEditing)
			{
				SaveFormset();
			}
		}

		private void CheckTaxNum()
		{
			if (string.IsNullOrEmpty(txtTaxNum.Text))
			{
				return;
			}
			int selectedIndex = txtTaxNum.SelectedIndex;
			// FindStringExact ignores case, so typing "a1" is rejected when "A1" already exists;
			// the previous selection is then restored and focus kept on the combo.
			int foundIndex = txtTaxNum.FindStringExact(txtTaxNum.Text);
			if (foundIndex != -1)
			{
				gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				txtTaxNum.SelectedIndex = selectedIndex;
				txtTaxNum.Select();
				return;
			}
			if (string.IsNullOrEmpty(gsOldTaxNum))
			{
				gsOldTaxNum = txtTaxNum.Text;
				drvTax = (DataRowView)BindingContext[dvTax].Current;
				drvTax["Tax_Num"] = txtTaxNum.Text;
				mbCodeAccepted = true;
			}
		}

		private void txtTaxNum_Validating(object sender, CancelEventArgs eventArgs)
		{
			// Leaving the combo during an add checks the typed code the same way Enter does.
			if (mbAdding && !mbCodeAccepted)
			{
				CheckTaxNum();
			}
		}

		private void cboTaxNum_Click(object sender, EventArgs e)
		{
			if (mbAdding && !string.IsNullOrEmpty(gsOldTaxNum))
			{
				gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
			}
		}

		private void cboTaxNum_KeyDown(object sender, KeyEventArgs eventArgs)
		{
			// Up and Down are swallowed during an add so the bound combo cannot move to another
			// row.
			if ((eventArgs.KeyCode == Keys.Down || eventArgs.KeyCode == Keys.Up) && mbAdding)
			{
				eventArgs.Handled = true;
			}
		}

		private void checkBox1_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
		{
			if (eventArgs.KeyChar == '\r')
			{
				ProcessTabKey(true);
			}
			mbCheckClicked = true;
		}

		private void checkBox1_MouseDown(object eventSender, MouseEventArgs eventArgs)
		{
			mbCheckClicked = true;
		}

		private void checkBox1_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			// Only a user-made change to the check box starts change mode, and only while
			// browsing; any change marks the row as changed.
			if (!mbAdding && !mbChanging && mbCheckClicked)
			{
				ChangeData();
			}
			mbChange = true;
		}
	}
}
