/*
 * A Windows Forms dialog that copies the file at MainForm.DatabasePath to a location the user
 * picks, then records that location in the settings resource file. The constructor applies
 * right-to-left layout, localized texts and the shared back color. Load shows the database path
 * and applies the normal view mode, which Activated and Enter apply again. The backup button reads
 * three settings, asks for a target, checks its extension, copies the file, rewrites the settings
 * and closes; cancel only closes. Closing runs through BackupForm_Closing, which resets shared
 * MainForm state, refreshes the parent and disposes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

public class BackupForm : Form
{
	private MenuCommands.ViewMode viewMode;

	private Color savedBackColor;

	/// <summary>
	/// Flips on each BackColorChanged; see BackupForm_BackColorChanged for how it undoes every
	/// second change.
	/// </summary>
	private bool backColorChanging;

	private AmountFormatter formatter = new AmountFormatter();

	private GroupBox groupBox1;

	private Button button1;

	private Button button2;

	private Label label1;

	private HelpProvider helpProvider;

	private SaveFileDialog saveFileDialog;

	private System.ComponentModel.Container components;

	public BackupForm()
	{
		InitializeComponent();
		if (MainForm.UseCache)
		{
			base.RightToLeft = RightToLeft.Yes;
			base.RightToLeftLayout = true;
		}
		LocalizeControls();
		base.BackColor = MainForm.ControlDarkColor;
		helpProvider.HelpNamespace = MainForm.HelpFile;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The formatter is owned by this form and disposed with it.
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
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BackupForm));
		groupBox1 = new GroupBox();
		label1 = new Label();
		button1 = new Button();
		button2 = new Button();
		helpProvider = new HelpProvider();
		saveFileDialog = new SaveFileDialog();
		groupBox1.SuspendLayout();
		SuspendLayout();
		groupBox1.Controls.Add(label1);
		groupBox1.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		groupBox1.Location = new Point(34, 28);
		groupBox1.Name = StringTable.Lookup(688263);
		groupBox1.Size = new Size(413, 149);
		groupBox1.TabIndex = 0;
		groupBox1.TabStop = false;
		label1.Location = new Point(28, 35);
		label1.Name = StringTable.Lookup(687133);
		label1.Size = new Size(360, 102);
		label1.TabIndex = 0;
		label1.Text = StringTable.Lookup(873980);
		button1.BackColor = SystemColors.GradientInactiveCaption;
		button1.FlatStyle = FlatStyle.Flat;
		button1.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		button1.Location = new Point(465, 35);
		button1.Name = StringTable.Lookup(32362);
		button1.Size = new Size(126, 31);
		button1.TabIndex = 2;
		button1.Text = StringTable.Lookup(873050);
		button1.UseVisualStyleBackColor = false;
		button1.Click += BackupButton_Click;
		button2.BackColor = SystemColors.GradientInactiveCaption;
		button2.FlatStyle = FlatStyle.Flat;
		button2.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		button2.Location = new Point(465, 71);
		button2.Name = StringTable.Lookup(686153);
		button2.Size = new Size(126, 32);
		button2.TabIndex = 3;
		button2.Text = StringTable.Lookup(818087);
		button2.UseVisualStyleBackColor = false;
		button2.Click += CancelButton_Click;
		AutoScaleBaseSize = new Size(7, 19);
		base.AutoScaleMode = AutoScaleMode.Inherit;
		BackColor = SystemColors.ControlLightLight;
		base.ClientSize = new Size(618, 196);
		base.Controls.Add(button2);
		base.Controls.Add(button1);
		base.Controls.Add(groupBox1);
		base.DoubleBuffered = true;
		Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		helpProvider.SetHelpKeyword(this, StringTable.Lookup(862343));
		helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.Lookup(687344));
		base.Name = StringTable.Lookup(862360);
		helpProvider.SetShowHelp(this, true);
		Text = StringTable.Lookup(862442);
		base.Activated += BackupForm_Activated;
		base.Closing += BackupForm_Closing;
		base.Load += BackupForm_Load;
		BackColorChanged += BackupForm_BackColorChanged;
		base.Enter += BackupForm_Activated;
		groupBox1.ResumeLayout(false);
		ResumeLayout(false);
	}

	private void BackupForm_Load(object e, EventArgs m)
	{
		Cursor.Current = Cursors.Default;
		label1.Text = MainForm.DatabasePath;
		// The color captured here is what the back-color handler restores.
		savedBackColor = BackColor;
		viewMode = MenuCommands.ViewMode.Normal;
		ApplyViewMode(viewMode);
	}

	public void LocalizeControls()
	{
		button2.Text = MainForm.LookupString(StringTable.Lookup(873104));
		button1.Text = MainForm.LookupString(StringTable.Lookup(873110));
		groupBox1.Text = MainForm.LookupString(StringTable.Lookup(873116));
		foreach (Control control in Controls)
		{
			control.Font = MainForm.DefaultFont;
		}
		foreach (Control control2 in groupBox1.Controls)
		{
			control2.Font = MainForm.DefaultFont;
		}
	}

	private void BackupForm_Activated(object e, EventArgs m)
	{
		ApplyViewMode(viewMode);
		// Clears the shared status label each time this form becomes active.
		MainForm.ExtraStatusLabel.Text = "";
	}

	private void ApplyViewMode(MenuCommands.ViewMode e)
	{
		formatter.SetToolbarState(this, e, "");
	}

	private void RefreshParentForm()
	{
		// Assigning a different color and then the original raises BackColorChanged twice on the
		// parent and leaves its color as it was.
		Color backColor = ParentForm.BackColor;
		ParentForm.BackColor = Color.AliceBlue;
		ParentForm.BackColor = backColor;
	}

	private void BackupForm_Closing(object e, CancelEventArgs m)
	{
		// These MainForm values are reset the same way whether the user backed up or cancelled,
		// because both paths end here.
		MainForm.clickHandlingEnabled = true;
		MainForm.CurrentExitMode = MenuCommands.ExitMode.Backup;
		MainForm.CurrentViewMode = MenuCommands.ViewMode.Normal;
		RefreshParentForm();
		base.Dispose();
	}

	/// <summary>
	/// A change with the flag clear only sets it; the next change clears it and restores
	/// savedBackColor. If that restore changes the color, it raises the event again and sets the
	/// flag once more.
	/// </summary>
	private void BackupForm_BackColorChanged(object e, EventArgs m)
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

	private void BackupButton_Click(object e, EventArgs m)
	{
		// These stay empty if the settings file is missing or unreadable, since the catch below
		// ignores every read error.
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = MainForm.DatabasePath;
		try
		{
			ResourceReader resourceReader = new ResourceReader(MainForm.SettingsFile);
			IDictionaryEnumerator enumerator = resourceReader.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (enumerator.Key.ToString() == StringTable.Lookup(862463))
				{
					text = (string)enumerator.Value;
				}
				if (enumerator.Key.ToString() == StringTable.Lookup(862408))
				{
					text2 = (string)enumerator.Value;
				}
				if (enumerator.Key.ToString() == StringTable.Lookup(862419))
				{
					text3 = (string)enumerator.Value;
				}
			}
			resourceReader.Close();
		}
		catch
		{
		}
		saveFileDialog.Title = StringTable.Lookup(862497);
		saveFileDialog.RestoreDirectory = true;
		saveFileDialog.OverwritePrompt = false;
		// text2 holds the value under the key that the rewrite below sets to the chosen path, so
		// the dialog opens on the last backup name.
		saveFileDialog.FileName = text2;
		saveFileDialog.Filter = StringTable.Lookup(862517);
		if (saveFileDialog.ShowDialog() == DialogResult.OK)
		{
			string sourceFileName = saveFileDialog.FileName;
			// Takes the four characters starting at the last occurrence of the looked-up separator
			// and compares them, upper-cased, with the expected extension. With no separator in
			// the name, or fewer than four characters after it, the name is not accepted.
			int separatorIndex = sourceFileName.LastIndexOf(StringTable.Lookup(686613));
			sourceFileName = (separatorIndex >= 0 && sourceFileName.Length - separatorIndex >= 4) ? sourceFileName.Substring(separatorIndex, 4) : string.Empty;
			if (!string.IsNullOrEmpty(saveFileDialog.FileName) && sourceFileName.ToUpper() == StringTable.Lookup(862488))
			{
				sourceFileName = saveFileDialog.FileName;
				try
				{
					// OverwritePrompt is off, so an existing target is not confirmed; CopyTo
					// without an overwrite flag throws in that case, and the message below reports
					// it.
					new FileInfo(text4).CopyTo(sourceFileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					// Returning here skips disposing the dialog and closing, so the form stays
					// open for another try.
					return;
				}
				// The resource file is rewritten as a whole, so all three keys are added again;
				// the two not being changed keep the values read above. This runs only when the
				// copy succeeded.
				ResourceWriter resourceWriter = new ResourceWriter(MainForm.SettingsFile);
				resourceWriter.AddResource(StringTable.Lookup(862408), saveFileDialog.FileName);
				resourceWriter.AddResource(StringTable.Lookup(862463), text);
				resourceWriter.AddResource(StringTable.Lookup(862419), text3);
				resourceWriter.Close();
				try
				{
					// Its result is discarded and any exception it raises is ignored.
					MainForm.LookupString(StringTable.Lookup(862495));
				}
				catch
				{
				}
				MessageBox.Show(StringTable.Lookup(862565), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
		// Runs whether the dialog was confirmed or cancelled.
		saveFileDialog.Dispose();
		CloseForm();
	}

	private void CancelButton_Click(object e, EventArgs m)
	{
		new CancelEventArgs();
		CloseForm();
	}

	/// <summary>
	/// The handler is called directly with fresh arguments. Its Cancel value is never read, so
	/// closing cannot be vetoed.
	/// </summary>
	private void CloseForm()
	{
		CancelEventArgs e = new CancelEventArgs();
		BackupForm_Closing(this, e);
	}
}
