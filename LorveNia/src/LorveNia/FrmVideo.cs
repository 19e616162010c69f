/*
 * An MDI child window that lists video topics in a navigation bar docked left, with a Flash
 * ActiveX player filling the rest of the form. Clicking a topic first resolves a fixed host name;
 * only if that succeeds is a file path handed to the player, and any failure shows a warning box.
 * Load captures the starting back color, refreshes the toolbar, restores saved form state and
 * applies the shared FrmMain.pfFont to the bar and its nine items. Closing saves form state, sets
 * FrmMain.pTbrRefresh and repaints the parent before disposing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace LorveNia
{
	public class FrmVideo : MDIForm
	{
		private int originalHeight;

		private int originalWidth;

		private GeneralPurpose generalPurpose = new GeneralPurpose();

		/// <summary>
		/// Set to NoChange in Load and re-sent to RefreshToolbar on every Activated or Enter.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText toolbarRefresh;

		private Color originalBackColor;

		/// <summary>
		/// Flips on each BackColorChanged so that only every other change is reverted; see
		/// FrmVideo_BackColorChanged.
		/// </summary>
		private bool restoreBackColor = true;

		private NavBarControl navBarControl1;

		private NavBarGroup groupVideo;

		private NavBarItem itemContractDemo;

		private NavBarItem itemDocLaw;

		private NavBarItem itemDoc;

		private NavBarItem itemInternet;

		private NavBarItem itemContract;

		private NavBarItem itemConstruct17;

		private NavBarItem itemConstruct18;

		private NavBarItem itemWww;

		private NavBarItem itemQua;

		private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash1;

		private Container components;

		public FrmVideo()
		{
			this.InitializeComponent();
			this.generalPurpose.ControlsSizeSave(this, this.originalWidth, this.originalHeight);
			// The form size set by InitializeComponent becomes the baseline later passed to
			// SaveFormState and ControlsSizeGet.
			this.originalWidth = base.Width;
			this.originalHeight = base.Height;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmVideo));
			this.navBarControl1 = new NavBarControl();
			this.groupVideo = new NavBarGroup();
			this.itemContractDemo = new NavBarItem();
			this.itemDocLaw = new NavBarItem();
			this.itemDoc = new NavBarItem();
			this.itemInternet = new NavBarItem();
			this.itemContract = new NavBarItem();
			this.itemConstruct17 = new NavBarItem();
			this.itemConstruct18 = new NavBarItem();
			this.itemWww = new NavBarItem();
			this.itemQua = new NavBarItem();
			this.axShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
			((ISupportInitialize)this.navBarControl1).BeginInit();
			((ISupportInitialize)this.axShockwaveFlash1).BeginInit();
			base.SuspendLayout();
			this.navBarControl1.ActiveGroup = this.groupVideo;
			this.navBarControl1.ContentButtonHint = null;
			this.navBarControl1.Dock = DockStyle.Left;
			this.navBarControl1.Groups.AddRange(new NavBarGroup[]
			{
				this.groupVideo
			});
			this.navBarControl1.Items.AddRange(new NavBarItem[]
			{
				this.itemContractDemo,
				this.itemDocLaw,
				this.itemDoc,
				this.itemInternet,
				this.itemContract,
				this.itemConstruct17,
				this.itemConstruct18,
				this.itemWww,
				this.itemQua
			});
			this.navBarControl1.Location = new Point(0, 0);
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 140;
			this.navBarControl1.Size = new Size(174, 515);
			this.navBarControl1.StoreDefaultPaintStyleName = true;
			this.navBarControl1.TabIndex = 7;
			this.navBarControl1.Text = "navBarControl1";
			this.groupVideo.Caption = "營建知識";
			this.groupVideo.Expanded = true;
			this.groupVideo.ItemLinks.AddRange(new NavBarItemLink[]
			{
				new NavBarItemLink(this.itemContractDemo),
				new NavBarItemLink(this.itemDocLaw),
				new NavBarItemLink(this.itemDoc),
				new NavBarItemLink(this.itemInternet),
				new NavBarItemLink(this.itemContract),
				new NavBarItemLink(this.itemConstruct17),
				new NavBarItemLink(this.itemConstruct18),
				new NavBarItemLink(this.itemWww),
				new NavBarItemLink(this.itemQua)
			});
			this.groupVideo.Name = "Group_Video";
			this.itemContractDemo.Caption = "工程契約書範本";
			this.itemContractDemo.Name = "Item_Video_Contract_Demo";
			this.itemContractDemo.LinkClicked += this.ItemContractDemo_LinkClicked;
			this.itemDocLaw.Caption = "採購法施行細則";
			this.itemDocLaw.Name = "Item_Video_Doc_Law";
			this.itemDocLaw.LinkClicked += this.ItemDocLaw_LinkClicked;
			this.itemDoc.Caption = "工程會標準文件";
			this.itemDoc.Name = "Item_Video_Doc";
			this.itemDoc.LinkClicked += this.ItemDoc_LinkClicked;
			this.itemInternet.Caption = "網際網路簡介";
			this.itemInternet.Name = "Item_Video_Internet";
			this.itemInternet.LinkClicked += this.ItemInternet_LinkClicked;
			this.itemContract.Caption = "合約擬定注意事項";
			this.itemContract.Name = "Item_Video_Contract";
			this.itemContract.LinkClicked += this.ItemContract_LinkClicked;
			this.itemConstruct17.Caption = "工程管理實務17";
			this.itemConstruct17.Name = "Item_Video_Construct17";
			this.itemConstruct17.LinkClicked += this.ItemConstruct17_LinkClicked;
			this.itemConstruct18.Caption = "工程管理實務18";
			this.itemConstruct18.Name = "Item_Video_Construct18";
			this.itemConstruct18.LinkClicked += this.ItemConstruct18_LinkClicked;
			this.itemWww.Caption = "全球資訊網簡介";
			this.itemWww.Name = "Item_Video_WWW";
			this.itemWww.LinkClicked += this.ItemWww_LinkClicked;
			this.itemQua.Caption = "風險管理";
			this.itemQua.Name = "Item_Video_Qua";
			this.itemQua.LinkClicked += this.ItemQua_LinkClicked;
			this.axShockwaveFlash1.Dock = DockStyle.Fill;
			this.axShockwaveFlash1.Enabled = true;
			this.axShockwaveFlash1.Location = new Point(174, 0);
			this.axShockwaveFlash1.Name = "axShockwaveFlash1";
			this.axShockwaveFlash1.OcxState = (AxHost.State)resources.GetObject("axShockwaveFlash1.OcxState");
			this.axShockwaveFlash1.Size = new Size(642, 515);
			this.axShockwaveFlash1.TabIndex = 8;
			this.axShockwaveFlash1.TabStop = false;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = SystemColors.ControlLightLight;
			base.ClientSize = new Size(816, 515);
			base.Controls.Add(this.axShockwaveFlash1);
			base.Controls.Add(this.navBarControl1);
			base.DoubleBuffered = true;
			this.Font = new Font("Microsoft JhengHei UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "frmVideo";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "影片簡介";
			base.Activated += this.FrmVideo_Activated;
			base.Closing += this.FrmVideo_Closing;
			base.Load += this.FrmVideo_Load;
			this.BackColorChanged += this.FrmVideo_BackColorChanged;
			this.Enter += this.FrmVideo_Activated;
			((ISupportInitialize)this.navBarControl1).EndInit();
			((ISupportInitialize)this.axShockwaveFlash1).EndInit();
			base.ResumeLayout(false);
		}

		private void FrmVideo_Load(object sender, EventArgs e)
		{
			// Captured at Load so later outside changes to BackColor can be reverted to it.
			this.originalBackColor = this.BackColor;
			this.toolbarRefresh = LorveNiaEnum.RefreshToolbarText.NoChange;
			this.RefreshToolbar(this.toolbarRefresh);
			// Subscribed here rather than in InitializeComponent, so the ClientSize set during
			// designer setup never reaches the handler.
			base.SizeChanged += this.FrmVideo_SizeChanged;
			this.generalPurpose.GetFormState(this);
			this.navBarControl1.Font = FrmMain.pfFont;
			this.itemContractDemo.Appearance.Font = FrmMain.pfFont;
			this.itemDocLaw.Appearance.Font = FrmMain.pfFont;
			this.itemDoc.Appearance.Font = FrmMain.pfFont;
			this.itemInternet.Appearance.Font = FrmMain.pfFont;
			this.itemContract.Appearance.Font = FrmMain.pfFont;
			this.itemConstruct17.Appearance.Font = FrmMain.pfFont;
			this.itemConstruct18.Appearance.Font = FrmMain.pfFont;
			this.itemWww.Appearance.Font = FrmMain.pfFont;
			this.itemQua.Appearance.Font = FrmMain.pfFont;
		}

		private void FrmVideo_Activated(object sender, EventArgs e)
		{
			// Shared by both Activated and Enter, which InitializeComponent wire to this method.
			this.RefreshToolbar(this.toolbarRefresh);
			// Clears the main window's second status label whenever this form gains focus.
			FrmMain.toolStripStatusLabel2.Text = "";
		}

		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText refresh)
		{
			this.generalPurpose.RefreshColor(this, refresh, "");
		}

		/// <summary>
		/// Relies on ParentForm being set, as for an MDI child. Assigning AliceBlue and then the
		/// saved color gives the parent a real change and leaves it with its original color; if it
		/// was already AliceBlue, only the second assignment changes nothing.
		/// </summary>
		private void RepaintParentForm()
		{
			Color backColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			Color parentForm_BackColor = backColor;
			this.ParentForm.BackColor = parentForm_BackColor;
		}

		private void FrmVideo_Closing(object sender, CancelEventArgs e)
		{
			this.generalPurpose.SaveFormState(this, this.originalWidth, this.originalHeight);
			// Writes DisableAll into the shared FrmMain field before the parent repaint.
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			this.RepaintParentForm();
			base.Dispose();
		}

		private void FrmVideo_SizeChanged(object sender, EventArgs e)
		{
			// Controls are rescaled only while FrmMain.pbFontChange is true; otherwise size
			// changes are ignored.
			if (FrmMain.pbFontChange)
			{
				this.generalPurpose.ControlsSizeGet(this, this.originalWidth, this.originalHeight);
			}
		}

		private void FrmVideo_BackColorChanged(object sender, EventArgs e)
		{
			// Assigning originalBackColor raises this event again. Trace: an outside change
			// arrives with the flag true, the flag goes false and the color is reset; the nested
			// event sees false and only sets it back to true, so the recursion stops after one
			// level.
			if (this.restoreBackColor)
			{
				this.restoreBackColor = false;
				this.BackColor = this.originalBackColor;
			}
			else
			{
				this.restoreBackColor = true;
			}
		}

		private void ItemContractDemo_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			// The wait cursor is reset after both the success and the catch paths, since the bare
			// catch handles every exception from the lookup and the load.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The lookup result is discarded; it serves only as a check, because a resolution
				// failure jumps to the catch and LoadMovie is never reached.
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\_1_acccons2.swf";
				// Layer 0 of the player receives the relative path as written, with its leading
				// backslash.
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				// Shown for any failure, whether from the lookup or from LoadMovie.
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemDocLaw_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\1_acbgaw.swf";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemDoc_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\1_acbgje.swf";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemInternet_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\1_acbikn.swf";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemContract_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\sys_01_acccon_00.avi";
				// The .avi paths go through the same Flash LoadMovie call as the .swf ones.
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemConstruct17_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\sys_01_vconst_17.avi";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemConstruct18_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\sys_01_vconst_18.avi";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		private void ItemWww_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\sys_01_vconst_13.avi";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Same lookup, load and warning pattern as the eight handlers above; only the path
		/// differs.
		/// </summary>
		private void ItemQua_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Dns.GetHostEntry("media.vendor.example");
				string text = "\\sys_3_03_01_00.avi";
				this.axShockwaveFlash1.LoadMovie(0, text);
			}
			catch
			{
				MessageBox.Show("影片檔無法開啟！", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}
	}
}
