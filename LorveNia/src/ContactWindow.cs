/*
 * Restores the database file from a zip archive. Load reads the archive path from settings through
 * the formatter and shows it. The restore button opens a file dialog seeded with that path,
 * extracts the chosen archive's entries into memory, and overwrites MainForm.DatabasePath with the
 * result while stepping MainForm's progress bar. Success, or the cancel button, ends in CloseForm,
 * which resets main-form state, repaints the parent and disposes the form. An extraction or write
 * error shows a message and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Compression;

/// <summary>
/// Dialog that restores the database file from a zip archive chosen by the user, starting from the
/// archive path stored in settings.
/// </summary>
public class ContactWindow : Form
{
	private MenuCommands.ViewMode viewMode;

	private Color savedBackColor;

	private bool backColorChanging;

	private AmountFormatter formatter = new AmountFormatter();

	private GroupBox groupBox1;

	private Button button1;

	private Button button2;

	private Label label1;

	private OpenFileDialog openFileDialog;

	private HelpProvider helpProvider;

	private string archivePath;

	private System.ComponentModel.Container components;

	public ContactWindow()
	{
		InitializeComponent();
		if (MainForm.UseCache)
		{
			base.RightToLeft = RightToLeft.Yes;
			base.RightToLeftLayout = true;
		}
		LocalizeControls();
		// This runs after InitializeComponent has attached the BackColorChanged handler. If this
		// color differs from the designer one, the toggle guard is already set before Load saves
		// it, so the first later change to another color is reverted.
		base.BackColor = MainForm.ControlDarkColor;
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
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ContactWindow));
		groupBox1 = new GroupBox();
		label1 = new Label();
		button1 = new Button();
		button2 = new Button();
		openFileDialog = new OpenFileDialog();
		helpProvider = new HelpProvider();
		groupBox1.SuspendLayout();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Location = new Point(34, 28);
		groupBox1.Name = StringTable.Lookup(688263);
		groupBox1.Size = new Size(413, 144);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		groupBox1.Text = StringTable.Lookup(861777);
		label1.Location = new Point(28, 46);
		label1.Name = StringTable.Lookup(687133);
		label1.Size = new Size(360, 86);
		label1.TabIndex = 0;
		label1.Text = StringTable.Lookup(873980);
		button1.BackColor = SystemColors.GradientInactiveCaption;
		button1.FlatStyle = FlatStyle.Flat;
		button1.Location = new Point(465, 35);
		button1.Name = StringTable.Lookup(32362);
		button1.Size = new Size(126, 32);
		button1.TabIndex = 2;
		button1.Text = StringTable.Lookup(873050);
		button1.UseVisualStyleBackColor = false;
		button1.Click += RestoreButton_Click;
		button2.BackColor = SystemColors.GradientInactiveCaption;
		button2.FlatStyle = FlatStyle.Flat;
		button2.Location = new Point(465, 71);
		button2.Name = StringTable.Lookup(686153);
		button2.Size = new Size(126, 33);
		button2.TabIndex = 3;
		button2.Text = StringTable.Lookup(818087);
		button2.UseVisualStyleBackColor = false;
		button2.Click += CancelButton_Click;
		AutoScaleBaseSize = new Size(7, 19);
		base.AutoScaleMode = AutoScaleMode.Inherit;
		BackColor = SystemColors.ControlLightLight;
		base.ClientSize = new Size(619, 211);
		base.Controls.Add(button2);
		base.Controls.Add(button1);
		base.Controls.Add(groupBox1);
		base.DoubleBuffered = true;
		Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		helpProvider.SetHelpKeyword(this, StringTable.Lookup(861856));
		helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.Lookup(687344));
		base.Name = StringTable.Lookup(861872);
		helpProvider.SetShowHelp(this, true);
		Text = StringTable.Lookup(861825);
		base.Activated += ContactWindow_Activated;
		base.Closing += ContactWindow_Closing;
		base.Load += ContactWindow_Load;
		BackColorChanged += ContactWindow_BackColorChanged;
		base.Enter += ContactWindow_Activated;
		groupBox1.ResumeLayout(false);
		ResumeLayout(false);
	}

	private void ContactWindow_Load(object e, EventArgs m)
	{
		// The archive path comes from settings and is used both as the label text and as the
		// dialog's initial file name.
		archivePath = formatter.ReadSetting(StringTable.Lookup(873186), StringTable.Lookup(724429));
		Cursor.Current = Cursors.Default;
		label1.Text = archivePath;
		savedBackColor = BackColor;
		viewMode = MenuCommands.ViewMode.Normal;
		ApplyViewMode(viewMode);
	}

	public void LocalizeControls()
	{
		button2.Text = MainForm.LookupString(StringTable.Lookup(873104));
		button1.Text = MainForm.LookupString(StringTable.Lookup(873110));
		// Controls enumerates only direct children, so the label inside the group box gets its
		// font in the second loop.
		foreach (Control control in Controls)
		{
			control.Font = MainForm.DefaultFont;
		}
		foreach (Control control2 in groupBox1.Controls)
		{
			control2.Font = MainForm.DefaultFont;
		}
	}

	private void ContactWindow_Activated(object e, EventArgs m)
	{
		ApplyViewMode(viewMode);
		MainForm.ExtraStatusLabel.Text = "";
	}

	private void ApplyViewMode(MenuCommands.ViewMode e)
	{
		formatter.SetToolbarState(this, e, "");
	}

	private void RefreshParentForm()
	{
		Color backColor = ParentForm.BackColor;
		ParentForm.BackColor = Color.AliceBlue;
		ParentForm.BackColor = backColor;
	}

	private void ContactWindow_Closing(object e, CancelEventArgs m)
	{
		MainForm.clickHandlingEnabled = true;
		MainForm.CurrentExitMode = MenuCommands.ExitMode.Restore;
		MainForm.CurrentViewMode = MenuCommands.ViewMode.Normal;
		RefreshParentForm();
		base.Dispose();
	}

	private void ContactWindow_BackColorChanged(object e, EventArgs m)
	{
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

	private void RestoreButton_Click(object e, EventArgs m)
	{
		string fileName = archivePath;
		string text = "";
		openFileDialog.Title = StringTable.Lookup(873088);
		openFileDialog.RestoreDirectory = true;
		openFileDialog.FileName = fileName;
		openFileDialog.Filter = StringTable.Lookup(873194);
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			text = openFileDialog.FileName;
		}
		// Cancelling the dialog leaves the path empty and ends the click without touching the
		// database.
		if (string.IsNullOrEmpty(text))
		{
			return;
		}
		// Pending messages are processed so the form repaints after the file dialog closes, before
		// the blocking extraction starts.
		Application.DoEvents();
		Cursor.Current = Cursors.WaitCursor;
		MainForm.ProgressBar.Visible = true;
		// The bar moves in fixed steps (10, 50, 100) around the work, not with actual extraction
		// progress.
		MainForm.ProgressBar.Value = 10;
		try
		{
			MainForm.ProgressBar.Value = 50;
			// The archive is read into memory first, so the current database is only replaced
			// once the whole archive has been extracted.
			MemoryStream memoryStream = new MemoryStream();
			using (ZipArchive zipArchive = ZipArchive.Read(text))
			{
				// Every item is extracted into the same stream in archive order, so an archive
				// holding more than one entry produces their contents joined together.
				foreach (ZipItem item in zipArchive)
				{
					item.Extract(memoryStream);
				}
			}
			// FileMode.Create truncates an existing database file or creates a new one. WriteTo
			// copies the whole buffer regardless of the stream's position, which after extraction
			// is at the end.
			FileStream fileStream = new FileStream(MainForm.DatabasePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
			memoryStream.WriteTo(fileStream);
			fileStream.Close();
			MainForm.ProgressBar.Value = 100;
			MessageBox.Show(MainForm.LookupString(StringTable.Lookup(862495)), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			MainForm.ProgressBar.Visible = false;
		}
		catch (SystemException ex)
		{
			// Only exceptions derived from SystemException are caught here. The early return skips
			// disposing the dialog and CloseForm, so the form stays open for another attempt.
			MessageBox.Show(StringTable.Lookup(861840) + ex.Message, MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			return;
		}
		// Reached only on success; the dialog is disposed before CloseForm disposes the form
		// itself.
		openFileDialog.Dispose();
		Cursor.Current = Cursors.Default;
		CloseForm();
	}

	private void CancelButton_Click(object e, EventArgs m)
	{
		new CancelEventArgs();
		CloseForm();
	}

	private void CloseForm()
	{
		CancelEventArgs e = new CancelEventArgs();
		ContactWindow_Closing(this, e);
	}
}
