/*
 * Builds a two-tab window whose second tab plays one online Flash movie at a time. The constructor
 * builds the controls, stores the designer size and runs one rescale through formResizer. Load
 * then hooks SizeChanged, so each later size change rescales against that stored size. Each of the
 * nine side-menu items runs its own click handler: a DNS check, then a load into the Flash player.
 * On closing, an unchecked welcome box sends one parameterised update through MainForm's shared
 * ODBC connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using DevExpress.XtraNavBar;

/// <summary>
/// Welcome and tutorial window. The first tab holds intro pictures, a web link and the
/// show-at-startup box, and the second plays online tutorial movies chosen from the side menu.
/// </summary>
public class MovieForm : Form
{
	/// <summary>
	/// The constructor and MovieForm_SizeChanged share this one instance, and both pass it the same
	/// stored width and height.
	/// </summary>
	private AmountFormatter formResizer = new AmountFormatter();

	private ToolTip toolTip;

	/// <summary>
	/// Like originalWidth, this is written only in the constructor and is then read, unchanged, on
	/// every rescale.
	/// </summary>
	private int originalHeight;

	private int originalWidth;

	private TabControl tabControl;

	private TabPage tabPage1;

	private Panel welcomePanel;

	private LinkLabel webLinkLabel;

	private PictureBox pictureBox4;

	private PictureBox pictureBox2;

	private Label label5;

	private Label label3;

	private PictureBox pictureBox1;

	private Label label2;

	private PictureBox pictureBox3;

	private Label label4;

	/// <summary>
	/// Starts checked in InitializeComponent and is read only in MovieForm_FormClosing, so a user
	/// who never touches it causes no database write.
	/// </summary>
	private CheckBox checkBox1;

	private TabPage tabPage2;

	/// <summary>
	/// All nine movie handlers load into layer 0 of this player. Its starting state comes from the
	/// OcxState resource set in InitializeComponent.
	/// </summary>
	private AxShockwaveFlash flashPlayer;

	private NavBarControl navBarControl;

	private NavBarGroup movieGroup;

	private NavBarItem movieItem1;

	private NavBarItem movieItem2;

	private NavBarItem movieItem3;

	private NavBarItem movieItem4;

	private NavBarItem movieItem5;

	private NavBarItem movieItem6;

	private NavBarItem movieItem7;

	private NavBarItem movieItem8;

	private NavBarItem movieItem9;

	private Label label6;

	private Label label1;

	private PictureBox pictureBox5;

	private IContainer components;

	public MovieForm()
	{
		InitializeComponent();
		toolTip = new ToolTip();
		// The size set by the designer is captured once as the fixed reference for every later
		// rescale, so it must be read after InitializeComponent and before any resize.
		originalWidth = base.Width;
		originalHeight = base.Height;
		// This rescale runs before SizeChanged is hooked in Load, so it stays the only one applied
		// until the size changes after the form has loaded.
		formResizer.ResizeControls(this, originalWidth, originalHeight);
		// This rebuilds the font at 12 points with only the family name, so the style becomes
		// Regular and the Bold set in the designer is dropped.
		Font font = new Font(label6.Font.Name, 12f);
		// The font is assigned after ResizeControls has run, so it replaces whatever font label6
		// had after that call.
		label6.Font = font;
	}

	/// <summary>
	/// components is disposed only on the disposing path, and only when it has been assigned;
	/// base.Dispose runs in both cases.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout is suspended and the image, player and navbar controls are put in BeginInit before
	/// any property is set. They are resumed and ended together at the bottom, so positions are
	/// worked out once. Each nav item is added to navBarControl.Items, linked into movieGroup and
	/// wired to its own handler. Load and FormClosing are hooked here, while SizeChanged is hooked
	/// later in Load.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MovieForm));
		tabControl = new TabControl();
		tabPage1 = new TabPage();
		welcomePanel = new Panel();
		webLinkLabel = new LinkLabel();
		pictureBox4 = new PictureBox();
		pictureBox2 = new PictureBox();
		label5 = new Label();
		label3 = new Label();
		pictureBox1 = new PictureBox();
		label2 = new Label();
		pictureBox3 = new PictureBox();
		label4 = new Label();
		checkBox1 = new CheckBox();
		tabPage2 = new TabPage();
		flashPlayer = new AxShockwaveFlash();
		navBarControl = new NavBarControl();
		movieGroup = new NavBarGroup();
		movieItem1 = new NavBarItem();
		movieItem2 = new NavBarItem();
		movieItem3 = new NavBarItem();
		movieItem4 = new NavBarItem();
		movieItem5 = new NavBarItem();
		movieItem6 = new NavBarItem();
		movieItem7 = new NavBarItem();
		movieItem8 = new NavBarItem();
		movieItem9 = new NavBarItem();
		label1 = new Label();
		pictureBox5 = new PictureBox();
		label6 = new Label();
		tabControl.SuspendLayout();
		tabPage1.SuspendLayout();
		welcomePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
		tabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)flashPlayer).BeginInit();
		((System.ComponentModel.ISupportInitialize)navBarControl).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
		SuspendLayout();
		tabControl.Controls.Add(tabPage1);
		tabControl.Controls.Add(tabPage2);
		tabControl.Dock = DockStyle.Fill;
		tabControl.Font = new Font(StringTable.Lookup(32370), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 222);
		tabControl.Location = new Point(0, 0);
		tabControl.Name = StringTable.Lookup(686615);
		tabControl.SelectedIndex = 0;
		tabControl.Size = new Size(758, 617);
		tabControl.TabIndex = 5;
		tabPage1.Controls.Add(welcomePanel);
		tabPage1.Location = new Point(4, 29);
		tabPage1.Name = StringTable.Lookup(686691);
		tabPage1.Padding = new Padding(3);
		tabPage1.Size = new Size(750, 584);
		tabPage1.TabIndex = 0;
		tabPage1.Text = StringTable.Lookup(1640811);
		tabPage1.UseVisualStyleBackColor = true;
		welcomePanel.BackColor = Color.Gainsboro;
		welcomePanel.Controls.Add(label6);
		welcomePanel.Controls.Add(label1);
		welcomePanel.Controls.Add(pictureBox5);
		welcomePanel.Controls.Add(webLinkLabel);
		welcomePanel.Controls.Add(pictureBox4);
		welcomePanel.Controls.Add(pictureBox2);
		welcomePanel.Controls.Add(label5);
		welcomePanel.Controls.Add(label3);
		welcomePanel.Controls.Add(pictureBox1);
		welcomePanel.Controls.Add(label2);
		welcomePanel.Controls.Add(pictureBox3);
		welcomePanel.Controls.Add(label4);
		welcomePanel.Controls.Add(checkBox1);
		welcomePanel.Dock = DockStyle.Fill;
		welcomePanel.Location = new Point(3, 3);
		welcomePanel.Name = StringTable.Lookup(928290);
		welcomePanel.Size = new Size(744, 578);
		welcomePanel.TabIndex = 4;
		webLinkLabel.AutoSize = true;
		webLinkLabel.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Regular, GraphicsUnit.Point, 222);
		webLinkLabel.Location = new Point(361, 533);
		webLinkLabel.Name = StringTable.Lookup(1640867);
		webLinkLabel.Size = new Size(198, 20);
		webLinkLabel.TabIndex = 17;
		webLinkLabel.TabStop = true;
		webLinkLabel.Text = StringTable.Lookup(1640876);
		webLinkLabel.LinkClicked += webLinkLabel_LinkClicked;
		pictureBox4.Image = (Image)componentResourceManager.GetObject(StringTable.Lookup(1640950));
		pictureBox4.Location = new Point(386, 328);
		pictureBox4.Name = StringTable.Lookup(1640904);
		pictureBox4.Size = new Size(342, 139);
		pictureBox4.TabIndex = 16;
		pictureBox4.TabStop = false;
		pictureBox2.Image = (Image)componentResourceManager.GetObject(StringTable.Lookup(1640916));
		pictureBox2.Location = new Point(386, 93);
		pictureBox2.Name = StringTable.Lookup(1639974);
		pictureBox2.Size = new Size(342, 139);
		pictureBox2.TabIndex = 15;
		pictureBox2.TabStop = false;
		label5.AutoSize = true;
		label5.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 222);
		label5.Location = new Point(424, 284);
		label5.Name = StringTable.Lookup(685948);
		label5.Size = new Size(211, 20);
		label5.TabIndex = 14;
		label5.Text = StringTable.Lookup(1639986);
		label3.AutoSize = true;
		label3.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 222);
		label3.Location = new Point(424, 62);
		label3.Name = StringTable.Lookup(687211);
		label3.Size = new Size(207, 20);
		label3.TabIndex = 13;
		label3.Text = StringTable.Lookup(1640055);
		pictureBox1.Image = (Image)componentResourceManager.GetObject(StringTable.Lookup(773494));
		pictureBox1.Location = new Point(26, 93);
		pictureBox1.Name = StringTable.Lookup(773448);
		pictureBox1.Size = new Size(246, 139);
		pictureBox1.TabIndex = 9;
		pictureBox1.TabStop = false;
		label2.AutoSize = true;
		label2.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 222);
		label2.Location = new Point(23, 62);
		label2.Name = StringTable.Lookup(687202);
		label2.Size = new Size(194, 20);
		label2.TabIndex = 1;
		label2.Text = StringTable.Lookup(1640074);
		pictureBox3.Image = (Image)componentResourceManager.GetObject(StringTable.Lookup(1103787));
		pictureBox3.Location = new Point(26, 328);
		pictureBox3.Name = StringTable.Lookup(1103805);
		pictureBox3.Size = new Size(329, 139);
		pictureBox3.TabIndex = 10;
		pictureBox3.TabStop = false;
		label4.AutoSize = true;
		label4.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 222);
		label4.Location = new Point(23, 284);
		label4.Name = StringTable.Lookup(686194);
		label4.Size = new Size(169, 20);
		label4.TabIndex = 5;
		label4.Text = StringTable.Lookup(1640149);
		checkBox1.AutoSize = true;
		checkBox1.Checked = true;
		checkBox1.CheckState = CheckState.Checked;
		checkBox1.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 222);
		checkBox1.Location = new Point(26, 533);
		checkBox1.Name = StringTable.Lookup(686825);
		checkBox1.Size = new Size(163, 24);
		checkBox1.TabIndex = 1;
		checkBox1.Text = StringTable.Lookup(1640214);
		checkBox1.UseVisualStyleBackColor = true;
		tabPage2.Controls.Add(flashPlayer);
		tabPage2.Controls.Add(navBarControl);
		tabPage2.Location = new Point(4, 29);
		tabPage2.Name = StringTable.Lookup(686130);
		tabPage2.Padding = new Padding(3);
		tabPage2.Size = new Size(750, 584);
		tabPage2.TabIndex = 1;
		tabPage2.Text = StringTable.Lookup(1640265);
		tabPage2.UseVisualStyleBackColor = true;
		flashPlayer.Dock = DockStyle.Fill;
		flashPlayer.Enabled = true;
		flashPlayer.Location = new Point(177, 3);
		flashPlayer.Name = StringTable.Lookup(1640361);
		flashPlayer.OcxState = (AxHost.State)componentResourceManager.GetObject(StringTable.Lookup(1640379));
		flashPlayer.Size = new Size(570, 578);
		flashPlayer.TabIndex = 2;
		flashPlayer.TabStop = false;
		navBarControl.ActiveGroup = movieGroup;
		navBarControl.ContentButtonHint = null;
		navBarControl.Dock = DockStyle.Left;
		navBarControl.Groups.AddRange(new NavBarGroup[1] { movieGroup });
		navBarControl.Items.AddRange(new NavBarItem[9] { movieItem1, movieItem2, movieItem3, movieItem4, movieItem5, movieItem6, movieItem7, movieItem8, movieItem9 });
		navBarControl.Location = new Point(3, 3);
		navBarControl.Name = StringTable.Lookup(1120031);
		navBarControl.OptionsNavPane.ExpandedWidth = 140;
		navBarControl.Size = new Size(174, 578);
		navBarControl.TabIndex = 1;
		navBarControl.Text = StringTable.Lookup(1120031);
		movieGroup.Caption = StringTable.Lookup(684139);
		movieGroup.Expanded = true;
		movieGroup.ItemLinks.AddRange(new NavBarItemLink[9]
		{
			new NavBarItemLink(movieItem1),
			new NavBarItemLink(movieItem2),
			new NavBarItemLink(movieItem3),
			new NavBarItemLink(movieItem4),
			new NavBarItemLink(movieItem5),
			new NavBarItemLink(movieItem6),
			new NavBarItemLink(movieItem7),
			new NavBarItemLink(movieItem8),
			new NavBarItemLink(movieItem9)
		});
		movieGroup.Name = StringTable.Lookup(1120108);
		movieItem1.Caption = StringTable.Lookup(1640340);
		movieItem1.Name = StringTable.Lookup(1120123);
		movieItem1.LinkClicked += movieItem1_LinkClicked;
		movieItem2.Caption = StringTable.Lookup(1640386);
		movieItem2.Name = StringTable.Lookup(1120071);
		movieItem2.LinkClicked += movieItem2_LinkClicked;
		movieItem3.Caption = StringTable.Lookup(1639466);
		movieItem3.Name = StringTable.Lookup(1120182);
		movieItem3.LinkClicked += movieItem3_LinkClicked;
		movieItem4.Caption = StringTable.Lookup(1639442);
		movieItem4.Name = StringTable.Lookup(1120130);
		movieItem4.LinkClicked += movieItem4_LinkClicked;
		movieItem5.Caption = StringTable.Lookup(1639493);
		movieItem5.Name = StringTable.Lookup(1120142);
		movieItem5.LinkClicked += movieItem5_LinkClicked;
		movieItem6.Caption = StringTable.Lookup(1639615);
		movieItem6.Name = StringTable.Lookup(1120095);
		movieItem6.LinkClicked += movieItem6_LinkClicked;
		movieItem7.Caption = StringTable.Lookup(1639673);
		movieItem7.Name = StringTable.Lookup(1120083);
		movieItem7.LinkClicked += movieItem7_LinkClicked;
		movieItem8.Caption = StringTable.Lookup(1639731);
		movieItem8.Name = StringTable.Lookup(1120154);
		movieItem8.LinkClicked += movieItem8_LinkClicked;
		movieItem9.Caption = StringTable.Lookup(1639790);
		movieItem9.Name = StringTable.Lookup(1120230);
		movieItem9.LinkClicked += movieItem9_LinkClicked;
		label1.AutoSize = true;
		label1.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 222);
		label1.Location = new Point(533, 492);
		label1.Name = StringTable.Lookup(687133);
		label1.Size = new Size(203, 20);
		label1.TabIndex = 21;
		label1.Text = StringTable.Lookup(1639848);
		pictureBox5.Image = (Image)componentResourceManager.GetObject(StringTable.Lookup(1639872));
		pictureBox5.Location = new Point(26, 488);
		pictureBox5.Name = StringTable.Lookup(1639890);
		pictureBox5.Size = new Size(483, 28);
		pictureBox5.TabIndex = 20;
		pictureBox5.TabStop = false;
		label6.AutoSize = true;
		label6.Font = new Font(StringTable.Lookup(32370), 12f, FontStyle.Bold, GraphicsUnit.Point, 222);
		label6.ForeColor = Color.Red;
		label6.Location = new Point(180, 17);
		label6.Name = StringTable.Lookup(685815);
		label6.Size = new Size(329, 25);
		label6.TabIndex = 22;
		label6.Text = StringTable.Lookup(1639902);
		BackColor = SystemColors.Control;
		ClientSize = new Size(758, 617);
		base.Controls.Add(tabControl);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.Lookup(687344));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Lookup(1638978);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.Lookup(1638993);
		base.FormClosing += MovieForm_FormClosing;
		Load += MovieForm_Load;
		tabControl.ResumeLayout(false);
		tabPage1.ResumeLayout(false);
		welcomePanel.ResumeLayout(false);
		welcomePanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
		tabPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)flashPlayer).EndInit();
		((System.ComponentModel.ISupportInitialize)navBarControl).EndInit();
		((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// Writes to the database only when the box is cleared. Leaving it checked sends nothing, so an
	/// earlier stored value stays as it was.
	/// </summary>
	private void MovieForm_FormClosing(object e, FormClosingEventArgs m)
	{
		// When the box is checked, the whole block is skipped, including the Close call, so the
		// connection's state is left as it was.
		if (!checkBox1.Checked)
		{
			OdbcCommand odbcCommand = new OdbcCommand();
			odbcCommand.Connection = MainForm.ConnectionPrimary;
			odbcCommand.CommandText = StringTable.Lookup(1639057);
			// The bit parameter is always false here, because this branch only runs for an
			// unchecked box.
			odbcCommand.Parameters.Add(StringTable.Lookup(225834), OdbcType.Bit).Value = false;
			// The shared connection is opened only if it is closed, and it is closed again after
			// the update.
			try
			{
				// Any error from opening the connection or from the update is ignored, so closing
				// the window is never blocked by the database.
				if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
				{
					MainForm.ConnectionPrimary.Open();
				}
				odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			// Close runs both after success and after a swallowed error. It also runs when the
			// connection was already open before this method, so other code using
			// MainForm.ConnectionPrimary finds it closed afterwards.
			MainForm.ConnectionPrimary.Close();
		}
	}

	private void webLinkLabel_LinkClicked(object e, LinkLabelLinkClickedEventArgs m)
	{
		// Unlike the movie handlers, there is no reachability check and no try/catch here, so an
		// exception from Process.Start leaves this handler.
		Process.Start(StringTable.Lookup(1639153));
	}

	/// <summary>
	/// SizeChanged is hooked here rather than in the constructor, so size changes made before the
	/// form loads never trigger a rescale.
	/// </summary>
	private void MovieForm_Load(object e, EventArgs m)
	{
		navBarControl.Font = MainForm.DefaultFont;
		base.SizeChanged += MovieForm_SizeChanged;
	}

	private void MovieForm_SizeChanged(object e, EventArgs m)
	{
		// Scaling is always measured against the original designer size, not the previous size, so
		// repeated resizes do not add up.
		formResizer.ResizeControls(this, originalWidth, originalHeight);
	}

	/// <summary>
	/// Every movie handler follows this pattern and differs only in the movie string.
	/// </summary>
	private void movieItem1_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		// The wait cursor covers the DNS lookup below, which blocks the UI thread until the name
		// resolves or fails.
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			// The DNS lookup serves as a reachability check. If the host cannot be resolved it
			// throws, the movie is skipped and the warning is shown.
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1639203);
			// Loading into layer 0 replaces whatever movie is currently playing.
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			// Any failure in the lookup or the load ends up here with the same message.
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		// This runs after both the success and the failure paths, so the wait cursor is always
		// cleared.
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// If the DNS check throws, LoadMovie is never reached, so the movie already in layer 0 keeps
	/// playing and only the warning appears.
	/// </summary>
	private void movieItem2_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1639292);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void movieItem3_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1639333);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void movieItem4_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1639304);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void movieItem5_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1639406);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void movieItem6_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1639383);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void movieItem7_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1638461);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void movieItem8_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1638501);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// The host name checked and the warning text come from the same two lookups in all nine
	/// handlers, so changing either means editing each method.
	/// </summary>
	private void movieItem9_LinkClicked(object e, NavBarLinkEventArgs m)
	{
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			Dns.GetHostEntry(StringTable.Lookup(1639122));
			string movie = StringTable.Lookup(1638477);
			flashPlayer.LoadMovie(0, movie);
		}
		catch
		{
			MessageBox.Show(StringTable.Lookup(1639175), MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}
}
