/*
 * Hosts an embedded Shockwave Flash player beside a left-docked navigation bar of nine links, and
 * each link loads a different movie address from StringTable into the player. Every link handler
 * first resolves a host name by DNS, so if resolution or loading throws, the user gets a warning
 * instead of a movie. The form records its designed size at construction and passes it to
 * AmountFormatter on resize and on close. It also keeps its load-time background colour against
 * outside changes.
 */
using AxShockwaveFlashObjects;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

public class ProfileWindow : BaseForm
{
    /// <summary>
    /// Designed client-derived width and height, captured after InitializeComponent and passed as
    /// the reference size to every later ResizeControls and SaveFormSize call.
    /// </summary>
    private int originalHeight;
    private int originalWidth;
    private MenuCommands.ViewMode viewMode;
    /// <summary>
    /// Toggle used by OnFormBackColorChanged to tell an outside colour change (true) from its own
    /// restoring assignment (false).
    /// </summary>
    private bool restoreBackColor = true;
    /// <summary>
    /// Background colour captured in OnFormLoad and reapplied whenever something else changes
    /// BackColor.
    /// </summary>
    private Color savedBackColor;
    /// <summary>
    /// Shared helper that does resizing, appearance, toolbar state and size saving for this form.
    /// </summary>
    private AmountFormatter formatter = new AmountFormatter();
    private NavBarControl navBar;
    private NavBarGroup navGroup;
    private NavBarItem navItem1;
    private NavBarItem navItem2;
    private NavBarItem navItem3;
    private NavBarItem navItem4;
    private NavBarItem navItem5;
    private NavBarItem navItem6;
    private NavBarItem navItem7;
    private NavBarItem navItem8;
    private NavBarItem navItem9;
    private AxShockwaveFlash flashPlayer;
    private System.ComponentModel.Container components;

    public ProfileWindow()
    {
        this.InitializeComponent();
        this.formatter.ResizeControls(this, this.originalWidth, this.originalHeight);
        // Taken after the first ResizeControls call, so from here on the fields hold the size
        // InitializeComponent gave the form.
        this.originalWidth = base.Width;
        this.originalHeight = base.Height;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The navBar is added to Controls last, so WinForms docks it first on the left, and
    /// flashPlayer fills what remains. The widths add up: 0xae (174) plus 642 equals the 0x330
    /// (816) client width, and both share the 0x203 (515) height.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileWindow));
        this.navBar = new NavBarControl();
        this.navGroup = new NavBarGroup();
        this.navItem1 = new NavBarItem();
        this.navItem2 = new NavBarItem();
        this.navItem3 = new NavBarItem();
        this.navItem4 = new NavBarItem();
        this.navItem5 = new NavBarItem();
        this.navItem6 = new NavBarItem();
        this.navItem7 = new NavBarItem();
        this.navItem8 = new NavBarItem();
        this.navItem9 = new NavBarItem();
        this.flashPlayer = new AxShockwaveFlash();
        ((System.ComponentModel.ISupportInitialize)(this.navBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.flashPlayer)).BeginInit();
        base.SuspendLayout();
        this.navBar.ActiveGroup = this.navGroup;
        this.navBar.ContentButtonHint = null;
        this.navBar.Dock = DockStyle.Left;
        this.navBar.Groups.AddRange(new NavBarGroup[] { this.navGroup });
        this.navBar.Items.AddRange(new NavBarItem[] { 
            this.navItem1, this.navItem2, this.navItem3, this.navItem4, this.navItem5, this.navItem6, this.navItem7, this.navItem8, this.navItem9
         });
        this.navBar.Location = new Point(0, 0);
        this.navBar.Name = StringTable.Lookup(1120031);
        this.navBar.OptionsNavPane.ExpandedWidth = 140;
        this.navBar.Size = new Size(0xae, 0x203);
        this.navBar.StoreDefaultPaintStyleName = true;
        this.navBar.TabIndex = 7;
        this.navBar.Text = StringTable.Lookup(1120031);
        this.navGroup.Caption = StringTable.Lookup(684139);
        this.navGroup.Expanded = true;
        this.navGroup.ItemLinks.AddRange(new NavBarItemLink[] { new NavBarItemLink(this.navItem1), new NavBarItemLink(this.navItem2), new NavBarItemLink(this.navItem3), new NavBarItemLink(this.navItem4), new NavBarItemLink(this.navItem5), new NavBarItemLink(this.navItem6), new NavBarItemLink(this.navItem7), new NavBarItemLink(this.navItem8), new NavBarItemLink(this.navItem9) });
        this.navGroup.Name = StringTable.Lookup(1120108);
        this.navItem1.Caption = StringTable.Lookup(1640340);
        this.navItem1.Name = StringTable.Lookup(1120123);
        this.navItem1.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem1Clicked);
        this.navItem2.Caption = StringTable.Lookup(1640386);
        this.navItem2.Name = StringTable.Lookup(1120071);
        this.navItem2.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem2Clicked);
        this.navItem3.Caption = StringTable.Lookup(1639466);
        this.navItem3.Name = StringTable.Lookup(1120182);
        this.navItem3.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem3Clicked);
        this.navItem4.Caption = StringTable.Lookup(1639442);
        this.navItem4.Name = StringTable.Lookup(1120130);
        this.navItem4.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem4Clicked);
        this.navItem5.Caption = StringTable.Lookup(1639493);
        this.navItem5.Name = StringTable.Lookup(1120142);
        this.navItem5.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem5Clicked);
        this.navItem6.Caption = StringTable.Lookup(1639615);
        this.navItem6.Name = StringTable.Lookup(1120095);
        this.navItem6.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem6Clicked);
        this.navItem7.Caption = StringTable.Lookup(1639673);
        this.navItem7.Name = StringTable.Lookup(1120083);
        this.navItem7.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem7Clicked);
        this.navItem8.Caption = StringTable.Lookup(1639731);
        this.navItem8.Name = StringTable.Lookup(1120154);
        this.navItem8.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem8Clicked);
        this.navItem9.Caption = StringTable.Lookup(1639790);
        this.navItem9.Name = StringTable.Lookup(1120230);
        this.navItem9.LinkClicked += new NavBarLinkEventHandler(this.OnNavItem9Clicked);
        this.flashPlayer.Dock = DockStyle.Fill;
        this.flashPlayer.Enabled = true;
        this.flashPlayer.Location = new Point(0xae, 0);
        this.flashPlayer.Name = StringTable.Lookup(1640361);
        this.flashPlayer.OcxState = (AxHost.State) resources.GetObject(StringTable.Lookup(1640379));
        this.flashPlayer.Size = new Size(642, 0x203);
        this.flashPlayer.TabIndex = 8;
        this.flashPlayer.TabStop = false;
        base.AutoScaleMode = AutoScaleMode.Inherit;
        this.BackColor = SystemColors.ControlLightLight;
        base.ClientSize = new Size(0x330, 0x203);
        base.Controls.Add(this.flashPlayer);
        base.Controls.Add(this.navBar);
        base.DoubleBuffered = true;
        this.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
        this.Icon = (Icon) resources.GetObject(StringTable.Lookup(687344));
        this.Name = StringTable.Lookup(1638790);
        base.StartPosition = FormStartPosition.Manual;
        this.Text = StringTable.Lookup(1638801);
        base.Activated += new EventHandler(this.OnFormActivated);
        base.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
        base.Load += new EventHandler(this.OnFormLoad);
        this.BackColorChanged += new EventHandler(this.OnFormBackColorChanged);
        base.Enter += new EventHandler(this.OnFormActivated);
        ((System.ComponentModel.ISupportInitialize)(this.navBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.flashPlayer)).EndInit();
        base.ResumeLayout(false);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // Snapshot taken before any handler can alter the colour, so later restores go back to the
        // load-time value.
        this.savedBackColor = this.BackColor;
        this.viewMode = MenuCommands.ViewMode.None;
        this.ApplyViewMode(this.viewMode);
        // Subscribed only now, so size changes during construction and loading never reach
        // ResizeControls.
        base.SizeChanged += new EventHandler(this.OnFormSizeChanged);
        this.formatter.ApplyAppearance(this);
        this.navBar.Font = MainForm.DefaultFont;
        this.navItem1.Appearance.Font = MainForm.DefaultFont;
        this.navItem2.Appearance.Font = MainForm.DefaultFont;
        this.navItem3.Appearance.Font = MainForm.DefaultFont;
        this.navItem4.Appearance.Font = MainForm.DefaultFont;
        this.navItem5.Appearance.Font = MainForm.DefaultFont;
        this.navItem6.Appearance.Font = MainForm.DefaultFont;
        this.navItem7.Appearance.Font = MainForm.DefaultFont;
        this.navItem8.Appearance.Font = MainForm.DefaultFont;
        this.navItem9.Appearance.Font = MainForm.DefaultFont;
    }

    private void OnFormActivated(object sender, EventArgs e)
    {
        // Also wired to Enter, so the toolbar state and cleared status text are reapplied whenever
        // the form regains focus.
        this.ApplyViewMode(this.viewMode);
        MainForm.ExtraStatusLabel.Text = "";
    }

    private void ApplyViewMode(MenuCommands.ViewMode mode)
    {
        this.formatter.SetToolbarState(this, mode, "");
    }

    /// <summary>
    /// Sets the parent's colour to AliceBlue and back, raising two BackColorChanged notifications
    /// and invalidating the parent while leaving its colour unchanged.
    /// </summary>
    private void RefreshParentForm()
    {
        Color backColor = this.ParentForm.BackColor;
        this.ParentForm.BackColor = Color.AliceBlue;
        this.ParentForm.BackColor = backColor;
    }

    private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Runs before Dispose at the end of this handler, while the form's size is still readable.
        this.formatter.SaveFormSize(this, this.originalWidth, this.originalHeight);
        // Resets the shared view mode so the main form no longer reflects this window.
        MainForm.CurrentViewMode = MenuCommands.ViewMode.None;
        this.RefreshParentForm();
        base.Dispose();
    }

    private void OnFormSizeChanged(object sender, EventArgs e)
    {
        this.formatter.ResizeControls(this, this.originalWidth, this.originalHeight);
    }

    private void OnFormBackColorChanged(object sender, EventArgs e)
    {
        // Example: an outside change sets BackColor to X while the flag is true. The flag drops to
        // false and savedBackColor is reassigned. If that reassignment raises this event again,
        // the else branch sets the flag back to true, and the form ends on its saved colour.
        if (this.restoreBackColor)
        {
            this.restoreBackColor = false;
            this.BackColor = this.savedBackColor;
        }
        else
        {
            this.restoreBackColor = true;
        }
    }

    /// <summary>
    /// All nine link handlers share this shape and differ only in the movie address they load.
    /// </summary>
    private void OnNavItem1Clicked(object sender, NavBarLinkEventArgs e)
    {
        // The wait cursor is reset after both the success path and the catch path.
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            // The resolved address is discarded, so this call only serves as a reachability check.
            // If it throws, LoadMovie is skipped and the catch shows the warning.
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1639203);
            // Layer 0 replaces whatever movie the player currently shows.
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem2Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1639292);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem3Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1639333);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem4Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1639304);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem5Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1639406);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem6Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1639383);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem7Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1638461);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem8Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            string url = StringTable.Lookup(1638501);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }

    private void OnNavItem9Clicked(object sender, NavBarLinkEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
            // The string IDs here are not in ascending order across handlers, so match each link
            // to its address by reading each handler.
            string url = StringTable.Lookup(1638477);
            this.flashPlayer.LoadMovie(0, url);
        }
        catch
        {
            MessageBox.Show(StringTable.Lookup(1639175), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        Cursor.Current = Cursors.Default;
    }
}
