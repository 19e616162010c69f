/*
 * Changes the stored password of the current company. Load fills the company table through the
 * shared primary connection. OK finds MainForm.CompanyCode in the sorted view, decrypts that row's
 * stored password and compares it with the first box, checks that the second and third boxes
 * match, then encrypts the new value and runs an update built from the found row. OK, whether the
 * update succeeds or fails, and Cancel both end in CloseForm, which resets main-form state,
 * repaints the parent and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Dialog that changes the stored password of the current company after checking the old one and
/// that the new one was typed identically twice.
/// </summary>
public class ChangePasswordForm : Form
{
	private ToolTip toolTip;

	private Button button1;

	private Button button2;

	private HelpProvider helpProvider;

	private Color savedBackColor;

	private bool backColorChanging;

	private AmountFormatter formatter = new AmountFormatter();

	private MenuCommands.ViewMode viewMode;

	private Label label1;

	private Label label2;

	private Label label3;

	private TextBox textBox1;

	private TextBox textBox2;

	private DataView companyView;

	private LorveNia.dsCommon commonData;

	private TextBox textBox3;

	private System.ComponentModel.Container components;

	/// <summary>
	/// One command object serves both steps: Load runs the select, and OkButton_Click overwrites
	/// CommandText with the update, so the select text is not kept afterwards.
	/// </summary>
	private OdbcCommand command = new OdbcCommand();

	public ChangePasswordForm()
	{
		InitializeComponent();
		if (MainForm.UseCache)
		{
			base.RightToLeftLayout = true;
		}
		toolTip = new ToolTip();
		helpProvider.HelpNamespace = MainForm.HelpFile;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			formatter.Dispose();
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
		button1 = new Button();
		button2 = new Button();
		helpProvider = new HelpProvider();
		label1 = new Label();
		label2 = new Label();
		label3 = new Label();
		textBox1 = new TextBox();
		textBox2 = new TextBox();
		companyView = new DataView();
		commonData = new LorveNia.dsCommon();
		textBox3 = new TextBox();
		companyView.BeginInit();
		commonData.BeginInit();
		SuspendLayout();
		button1.BackColor = SystemColors.GradientInactiveCaption;
		button1.FlatStyle = FlatStyle.Flat;
		button1.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		button1.Location = new Point(147, 147);
		button1.Name = StringTable.Lookup(32362);
		button1.Size = new Size(96, 32);
		button1.TabIndex = 3;
		button1.Text = StringTable.Lookup(818082);
		button1.UseVisualStyleBackColor = false;
		button1.Click += OkButton_Click;
		button2.BackColor = SystemColors.GradientInactiveCaption;
		button2.DialogResult = DialogResult.Cancel;
		button2.FlatStyle = FlatStyle.Flat;
		button2.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		button2.Location = new Point(258, 147);
		button2.Name = StringTable.Lookup(686153);
		button2.Size = new Size(95, 32);
		button2.TabIndex = 4;
		button2.Text = StringTable.Lookup(818087);
		button2.UseVisualStyleBackColor = false;
		button2.Click += CancelButton_Click;
		label1.Location = new Point(21, 16);
		label1.Name = StringTable.Lookup(687133);
		label1.Size = new Size(163, 27);
		label1.TabIndex = 4;
		label1.Text = StringTable.Lookup(862589);
		label1.TextAlign = ContentAlignment.MiddleRight;
		label2.Location = new Point(21, 53);
		label2.Name = StringTable.Lookup(687202);
		label2.Size = new Size(163, 27);
		label2.TabIndex = 5;
		label2.Text = StringTable.Lookup(862538);
		label2.TextAlign = ContentAlignment.MiddleRight;
		label3.Location = new Point(1, 92);
		label3.Name = StringTable.Lookup(687211);
		label3.Size = new Size(183, 27);
		label3.TabIndex = 6;
		label3.Text = StringTable.Lookup(862555);
		label3.TextAlign = ContentAlignment.MiddleRight;
		textBox1.Location = new Point(190, 16);
		textBox1.Name = StringTable.Lookup(32329);
		textBox1.PasswordChar = '*';
		textBox1.Size = new Size(165, 26);
		textBox1.TabIndex = 0;
		textBox2.Location = new Point(190, 54);
		textBox2.Name = StringTable.Lookup(686011);
		textBox2.PasswordChar = '*';
		textBox2.Size = new Size(165, 26);
		textBox2.TabIndex = 1;
		companyView.Sort = StringTable.Lookup(225443);
		companyView.Table = commonData.CompanyTable;
		commonData.DataSetName = StringTable.Lookup(226406);
		commonData.Locale = new CultureInfo(StringTable.Lookup(226389));
		commonData.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
		textBox3.Location = new Point(190, 92);
		textBox3.Name = StringTable.Lookup(685413);
		textBox3.PasswordChar = '*';
		textBox3.Size = new Size(165, 26);
		textBox3.TabIndex = 2;
		AcceptButton = button1;
		AutoScaleBaseSize = new Size(7, 19);
		base.AutoScaleMode = AutoScaleMode.Inherit;
		BackColor = SystemColors.ControlLightLight;
		CancelButton = button2;
		base.ClientSize = new Size(392, 200);
		base.Controls.Add(textBox3);
		base.Controls.Add(textBox2);
		base.Controls.Add(textBox1);
		base.Controls.Add(label3);
		base.Controls.Add(label2);
		base.Controls.Add(label1);
		base.Controls.Add(button2);
		base.Controls.Add(button1);
		base.DoubleBuffered = true;
		Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		helpProvider.SetHelpKeyword(this, StringTable.Lookup(862640));
		helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.Lookup(687344));
		base.Name = StringTable.Lookup(862601);
		helpProvider.SetShowHelp(this, true);
		base.StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.Lookup(862617);
		base.Closing += ChangePasswordForm_Closing;
		base.Load += ChangePasswordForm_Load;
		BackColorChanged += ChangePasswordForm_BackColorChanged;
		base.Enter += ChangePasswordForm_Enter;
		companyView.EndInit();
		commonData.EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private void ChangePasswordForm_Load(object e, EventArgs m)
	{
		Cursor.Current = Cursors.Default;
		command.Connection = MainForm.ConnectionPrimary;
		command.CommandText = StringTable.Lookup(862697);
		// The shared primary connection is opened only if closed; OkButton_Click closes it again
		// after the update.
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		try
		{
			// A failed query leaves the company table empty, and then Find in OkButton_Click
			// returns -1 and the OK button does nothing.
			commonData.CompanyTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		// Saved after InitializeComponent has set the designer color and attached the handler;
		// this is the color the BackColorChanged guard restores.
		savedBackColor = BackColor;
		viewMode = MenuCommands.ViewMode.Normal;
		ApplyViewMode(viewMode);
	}

	private void ChangePasswordForm_Enter(object e, EventArgs m)
	{
		ApplyViewMode(viewMode);
		MainForm.ExtraStatusLabel.Text = "";
	}

	private void RefreshParentForm()
	{
		// Switching the parent's color away and back makes it repaint while leaving it on its
		// original color.
		Color backColor = ParentForm.BackColor;
		ParentForm.BackColor = Color.AliceBlue;
		ParentForm.BackColor = backColor;
	}

	private void ChangePasswordForm_Closing(object e, CancelEventArgs m)
	{
		// Called from CloseForm and also attached to the Closing event; it re-enables MainForm
		// click handling and records this dialog's exit mode before the form disposes itself.
		MainForm.clickHandlingEnabled = true;
		MainForm.CurrentExitMode = MenuCommands.ExitMode.ChangePassword;
		MainForm.CurrentViewMode = MenuCommands.ViewMode.Normal;
		RefreshParentForm();
		base.Dispose();
	}

	private void ApplyViewMode(MenuCommands.ViewMode e)
	{
		formatter.SetToolbarState(this, e, "");
	}

	private void ChangePasswordForm_BackColorChanged(object e, EventArgs m)
	{
		// The first change only sets the flag. A later change to another color clears it and
		// reverts to savedBackColor, and that revert raises this event again and sets the flag
		// back. So once one change has passed, every further change is put back. Example: saved X,
		// setting Y keeps Y, then setting Z reverts to X.
		if (backColorChanging)
		{
			backColorChanging = false;
			BackColor = savedBackColor;
		}
		else
		{
			backColorChanging = true;
		}
	}

	private void OkButton_Click(object e, EventArgs m)
	{
		// Find searches on the sort key set for companyView; a company code that is not found
		// silently ends the click.
		int num = companyView.Find(MainForm.CompanyCode);
		if (num == -1)
		{
			return;
		}
		LorveNia.EncryptDecrypt keyDecoder = new LorveNia.EncryptDecrypt();
		// The decrypted stored password must equal the old-password box exactly, with
		// case-sensitive string comparison.
		if (keyDecoder.Decrypt(companyView[num][StringTable.Lookup(225463)].ToString()) == textBox1.Text)
		{
			// Two empty boxes also count as matching, so an empty new password passes this check.
			if (textBox2.Text == textBox3.Text)
			{
				// A null encoding becomes empty, and single quotes are doubled because the value
				// is concatenated into the SQL text between quotes.
				string encodedPassword = (keyDecoder.Encrypt(textBox2.Text) ?? "").Replace("'", "''");
				// The update text is two looked-up fragments around the encoded password, followed
				// by a column value of the found row.
				command.CommandText = StringTable.Lookup(861744) + encodedPassword + StringTable.Lookup(861719) + companyView[num][StringTable.Lookup(30406)];
				if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
				{
					MainForm.ConnectionPrimary.Open();
				}
				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				// Closes the shared connection whether or not the update succeeded, and the form
				// closes even after an error message.
				MainForm.ConnectionPrimary.Close();
				CloseForm();
			}
			else
			{
				MessageBox.Show(StringTable.Lookup(861797), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				// The form stays open and focus returns to the new-password box for retyping.
				textBox2.Focus();
			}
		}
		else
		{
			MessageBox.Show(StringTable.Lookup(861819), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			// A wrong old password keeps the form open with focus on the first box.
			textBox1.Focus();
		}
	}

	private void CancelButton_Click(object e, EventArgs m)
	{
		new CancelEventArgs();
		CloseForm();
	}

	private void CloseForm()
	{
		CancelEventArgs e = new CancelEventArgs();
		ChangePasswordForm_Closing(this, e);
	}
}
