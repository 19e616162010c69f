/*
 * Shows a borderless dialog that fills a rich text box from a query on the shared ODBC connection
 * and stores the user's choice in FrmMain.pbOK. Accepting also passes a date to MRegistration and
 * runs two more commands, the second picked by the current culture name. Both buttons finish
 * through CloseForm, which disposes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LorveNia
{
	public class FrmFileLicense : Form
	{
		private GroupBox grpMain;

		private Button btnDecline;

		private Button btnAccept;

		private RichTextBox txtLicense;

		private Label lblTitle;

		private Container components;

		private OdbcCommand command = new OdbcCommand();

		private void FrmFileLicense_Closing(object sender, CancelEventArgs e)
		{
			base.Dispose();
		}

		private void btnAccept_Click(object sender, EventArgs e)
		{
			FrmMain.pbOK = true;
			MRegistration mRegistration = new MRegistration();
			// If CheckInstallDateL returns false, today's date is saved; otherwise
			// FrmMain.pdInstallDate is saved again, both as short date strings.
			if (!mRegistration.CheckInstallDateL())
			{
				mRegistration.SaveInstallDate(DateTime.Today.ToShortDateString());
			}
			else
			{
				mRegistration.SaveInstallDate(FrmMain.pdInstallDate.ToShortDateString());
			}
			this.Cursor = Cursors.WaitCursor;
			// The connection is opened only when closed and is closed again after both commands.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			this.command.CommandText = bv.axad(530254);
			try
			{
				this.command.ExecuteNonQuery();
			}
			catch
			{
			}
			// The culture name selects one of two command texts; both run on the Connection
			// assigned during Load.
			if (CultureInfo.CurrentCulture.Name == bv.axad(5037))
			{
				this.command.CommandText = bv.axad(530286);
			}
			else
			{
				this.command.CommandText = bv.axad(530224);
			}
			try
			{
				this.command.ExecuteNonQuery();
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			this.Cursor = Cursors.Default;
			this.CloseForm();
		}

		private void btnDecline_Click(object sender, EventArgs e)
		{
			FrmMain.pbOK = false;
			this.CloseForm();
		}

		private void FrmFileLicense_Load(object sender, EventArgs e)
		{
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			this.command.Connection = FrmMain.ConnectionStd;
			this.command.CommandText = bv.axad(529584);
			try
			{
				this.txtLicense.Text = (string)this.command.ExecuteScalar();
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmFileLicense));
			this.grpMain = new GroupBox();
			this.lblTitle = new Label();
			this.txtLicense = new RichTextBox();
			this.btnDecline = new Button();
			this.btnAccept = new Button();
			this.grpMain.SuspendLayout();
			base.SuspendLayout();
			this.grpMain.BackColor = Color.White;
			this.grpMain.Controls.Add(this.lblTitle);
			this.grpMain.Controls.Add(this.txtLicense);
			this.grpMain.Controls.Add(this.btnDecline);
			this.grpMain.Controls.Add(this.btnAccept);
			this.grpMain.Dock = DockStyle.Fill;
			this.grpMain.FlatStyle = FlatStyle.System;
			this.grpMain.Font = new Font(bv.axad(293646), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 222);
			this.grpMain.Location = new Point(0, 0);
			this.grpMain.Name = bv.axad(4942);
			this.grpMain.Size = new Size(578, 386);
			this.grpMain.TabIndex = 5;
			this.grpMain.TabStop = false;
			this.lblTitle.Font = new Font(bv.axad(4318), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTitle.ForeColor = SystemColors.Desktop;
			this.lblTitle.Location = new Point(37, 28);
			this.lblTitle.Name = bv.axad(4156);
			this.lblTitle.Size = new Size(502, 21);
			this.lblTitle.TabIndex = 8;
			this.lblTitle.Text = bv.axad(529656);
			this.txtLicense.BorderStyle = BorderStyle.FixedSingle;
			this.txtLicense.Location = new Point(37, 58);
			this.txtLicense.Name = bv.axad(529639);
			this.txtLicense.Size = new Size(505, 264);
			this.txtLicense.TabIndex = 7;
			this.txtLicense.Text = bv.axad(529639);
			this.btnDecline.BackColor = SystemColors.GradientInactiveCaption;
			this.btnDecline.FlatStyle = FlatStyle.Flat;
			this.btnDecline.Location = new Point(440, 339);
			this.btnDecline.Name = bv.axad(18907);
			this.btnDecline.Size = new Size(89, 22);
			this.btnDecline.TabIndex = 6;
			this.btnDecline.Text = bv.axad(529552);
			this.btnDecline.UseVisualStyleBackColor = false;
			this.btnDecline.Click += this.btnDecline_Click;
			this.btnAccept.BackColor = SystemColors.GradientInactiveCaption;
			this.btnAccept.FlatStyle = FlatStyle.Flat;
			this.btnAccept.Location = new Point(330, 339);
			this.btnAccept.Name = bv.axad(36138);
			this.btnAccept.Size = new Size(89, 22);
			this.btnAccept.TabIndex = 5;
			this.btnAccept.Text = bv.axad(529545);
			this.btnAccept.UseVisualStyleBackColor = false;
			this.btnAccept.Click += this.btnAccept_Click;
			this.AutoScaleBaseSize = new Size(6, 15);
			this.AutoScaleMode = AutoScaleMode.Inherit;
			base.ClientSize = new Size(578, 386);
			base.Controls.Add(this.grpMain);
			this.DoubleBuffered = true;
			this.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject(bv.axad(4731));
			base.Name = bv.axad(529537);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = bv.axad(4544);
			base.Closing += this.FrmFileLicense_Closing;
			base.Load += this.FrmFileLicense_Load;
			this.grpMain.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Calls the Closing handler directly with a new CancelEventArgs, so both buttons end in
		/// base.Dispose; the Cancel flag is never read.
		/// </summary>
		private void CloseForm()
		{
			CancelEventArgs cancelEventArgs = new CancelEventArgs();
			this.FrmFileLicense_Closing(this, cancelEventArgs);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		public FrmFileLicense()
		{
			this.InitializeComponent();
		}
	}
}
