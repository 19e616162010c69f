/*
 * Lets the signed-in employee replace their stored password. On load the form fills an employee
 * table over the shared ODBC connection. On OK it looks up FrmMain.psEmployee_id in a view sorted
 * on code, decrypts the stored Passworde value and compares it with the text in the first box.
 * When that matches and both new-password boxes agree, the new text is encrypted and written to
 * u03 by the row's id, reusing the command whose connection Load set, so Load must run before OK.
 * Cancel, Esc and a completed update all end in one Closing handler that resets the main menu and
 * toolbar flags and disposes the form.
 */
namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class FrmFilePassword : Form
    {
        private ToolTip toolTip;
        private Color originalBackColor;
        private bool backColorChanging;
        /// <summary>
        /// Shared by Load (select) and OK (update); Load sets its Connection, and OK only replaces
        /// the text and parameters.
        /// </summary>
        private OdbcCommand command = new OdbcCommand();
        /// <summary>
        /// Re-applied through RefreshColor on Load and each time the form is entered, so the
        /// toolbar stays fully disabled while this form is active.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText toolbarState;
        private Button btnOk;
        private Button btnCancel;
        private HelpProvider helpProvider;
        private Label lblID;
        private Label lblNewPassword;
        private Label lblConfirmNewPassword;
        private TextBox txtID;
        private TextBox txtNewPassword;
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// Sorted on code in InitializeComponent, so Find in btnOk_Click matches psEmployee_id
        /// against that column and returns -1 when no row has it.
        /// </summary>
        private DataView employeeView;
        private dsCommon dsCommon1;
        private TextBox txtConfirmNewPassword;
        private Container components;

        public FrmFilePassword()
        {
            this.InitializeComponent();
            this.toolTip = new ToolTip();
            this.helpProvider.HelpNamespace = FrmMain.pszHelpFile;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelEventArgs e2 = new CancelEventArgs();
            this.CloseForm();
        }

        /// <summary>
        /// Runs the Closing handler directly with a fresh argument; that handler disposes the form,
        /// so nothing should touch the form after this call.
        /// </summary>
        private void CloseForm()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.FrmFilePassword_Closing(this, e);
        }

        /// <summary>
        /// Sets the parent's back color to AliceBlue and at once restores it, leaving the parent's
        /// color as it was.
        /// </summary>
        private void FlashParentBackColor()
        {
            Color bGColor = base.ParentForm.BackColor;
            base.ParentForm.BackColor = Color.AliceBlue;
            base.ParentForm.BackColor = bGColor;
        }

        /// <summary>
        /// Common end path for Cancel and OK: flags the main menu for a refresh, hides menus,
        /// disables toolbar text, then disposes the form. Cancel is never set, so a close that
        /// reaches this handler always goes through.
        /// </summary>
        private void FrmFilePassword_Closing(object sender, CancelEventArgs e)
        {
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.HideAll;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.FlashParentBackColor();
            base.Dispose();
        }

        private void RefreshColor(LorveNiaEnum.RefreshToolbarText state)
        {
            this.generalPurpose.RefreshColor(this, state, "");
        }

        /// <summary>
        /// Toggles backColorChanging on each change; when the flag was already set, it is cleared
        /// and the color is put back to originalBackColor, which Load captures.
        /// </summary>
        private void FrmFilePassword_BackColorChanged(object sender, EventArgs e)
        {
            if (this.backColorChanging)
            {
                this.backColorChanging = false;
                this.BackColor = this.originalBackColor;
                LorveNiaEnum.TableMovementText logoff_Result = FrmMain.pToolBar;
            }
            else
            {
                this.backColorChanging = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Find returns -1 when the employee table is empty, for example after a failed load,
            // and the click then does nothing.
            int posSearch = this.employeeView.Find(FrmMain.psEmployee_id);
            if (posSearch != -1)
            {
                EncryptDecrypt oDecrypt = new EncryptDecrypt();
                string objFind = this.employeeView[posSearch]["Passworde"].ToString().Trim();
                // The text in txtID is compared with the decrypted stored value using ordinal
                // string equality, so case and spacing must match exactly.
                bool isValid = oDecrypt.Decrypt(objFind) == this.txtID.Text;
                if (isValid)
                {
                    if (this.txtNewPassword.Text == this.txtConfirmNewPassword.Text)
                    {
                        objFind = oDecrypt.Encrypt(this.txtNewPassword.Text);
                        // Clears parameters left by an earlier click, since the same command
                        // object is reused for every attempt.
                        this.command.Parameters.Clear();
                        // ODBC binds ? placeholders by position, so the password must be added
                        // before employee_id; the parameter names play no part in binding.
                        this.command.CommandText = "update u03 set password = ? where employee_id = ?";
                        this.command.Parameters.AddWithValue("@password", objFind);
                        this.command.Parameters.AddWithValue("@employee_id", this.employeeView[posSearch]["id"]);
                        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        {
                            FrmMain.ConnectionStd.Open();
                        }
                        // A failed update is only reported; the connection is still closed and the
                        // form still closes afterwards.
                        try
                        {
                            this.command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                        FrmMain.ConnectionStd.Close();
                        this.CloseForm();
                    }
                    else
                    {
                        MessageBox.Show("New Request Confirm Password", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.txtNewPassword.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("User ID Not Found", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.txtID.Focus();
                }
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmFilePassword));
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.helpProvider = new HelpProvider();
            this.lblID = new Label();
            this.lblNewPassword = new Label();
            this.lblConfirmNewPassword = new Label();
            this.txtID = new TextBox();
            this.txtNewPassword = new TextBox();
            this.employeeView = new DataView();
            this.dsCommon1 = new dsCommon();
            this.txtConfirmNewPassword = new TextBox();
            ((ISupportInitialize) this.employeeView).BeginInit();
            ((ISupportInitialize) this.dsCommon1).BeginInit();
            this.SuspendLayout();
            this.btnOk.BackColor = SystemColors.GradientInactiveCaption;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btnOk.Location = new Point(0x93, 0x93);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x60, 0x20);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.BackColor = SystemColors.GradientInactiveCaption;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btnCancel.Location = new Point(0x102, 0x93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x5f, 0x20);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblID.Location = new Point(0x15, 0x10);
            this.lblID.Name = "lblID";
            this.lblID.Size = new Size(0xa3, 0x1b);
            this.lblID.TabIndex = 4;
            this.lblID.Text = "User ID";
            this.lblID.TextAlign = ContentAlignment.MiddleRight;
            this.lblNewPassword.Location = new Point(0x15, 0x35);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new Size(0xa3, 0x1b);
            this.lblNewPassword.TabIndex = 5;
            this.lblNewPassword.Text = "New Password";
            this.lblNewPassword.TextAlign = ContentAlignment.MiddleRight;
            this.lblConfirmNewPassword.Location = new Point(1, 0x5c);
            this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
            this.lblConfirmNewPassword.Size = new Size(0xb7, 0x1b);
            this.lblConfirmNewPassword.TabIndex = 6;
            this.lblConfirmNewPassword.Text = "Confirm New Password";
            this.lblConfirmNewPassword.TextAlign = ContentAlignment.MiddleRight;
            this.txtID.Location = new Point(190, 0x10);
            this.txtID.Name = "txtID";
            this.txtID.PasswordChar = '*';
            this.txtID.Size = new Size(0xa5, 0x1a);
            this.txtID.TabIndex = 0;
            this.txtNewPassword.Location = new Point(190, 0x36);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new Size(0xa5, 0x1a);
            this.txtNewPassword.TabIndex = 1;
            this.employeeView.Sort = "code";
            this.employeeView.Table = this.dsCommon1.Employee;
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.txtConfirmNewPassword.Location = new Point(190, 0x5c);
            this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
            this.txtConfirmNewPassword.PasswordChar = '*';
            this.txtConfirmNewPassword.Size = new Size(0xa5, 0x1a);
            this.txtConfirmNewPassword.TabIndex = 2;
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new Size(7, 0x13);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.ControlLightLight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(0x188, 200);
            this.Controls.Add(this.txtConfirmNewPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lblConfirmNewPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.helpProvider.SetHelpKeyword(this, "FrmChangePassword");
            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            this.Name = "FrmFilePassword";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            base.Closing += new CancelEventHandler(this.FrmFilePassword_Closing);
            base.Load += new EventHandler(this.FrmFilePassword_Load);
            this.BackColorChanged += new EventHandler(this.FrmFilePassword_BackColorChanged);
            this.Enter += new EventHandler(this.FrmFilePassword_Enter);
            ((ISupportInitialize) this.employeeView).EndInit();
            ((ISupportInitialize) this.dsCommon1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmFilePassword_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            this.command.Connection = FrmMain.ConnectionStd;
            this.command.CommandText = "select * from employee";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Any failure here is swallowed, leaving the table empty so that OK finds no
                // employee.
                this.dsCommon1.Employee.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // Captured after loading so the back-color handler has a color to restore.
            this.originalBackColor = this.BackColor;
            this.toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshColor(this.toolbarState);
        }

        private void FrmFilePassword_Enter(object sender, EventArgs e)
        {
            this.RefreshColor(this.toolbarState);
            FrmMain.toolStripStatusLabel2.Text = "";
        }
    }
}
