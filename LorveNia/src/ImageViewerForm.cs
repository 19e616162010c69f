/*
 * Shows nine fixed images on tabs and prints or previews the selected image whenever this form's
 * BackColor is changed from outside while the main window's busy mode asks for it. Load records
 * the starting color, and the BackColorChanged handler restores it, using a toggle flag so the
 * handler acts only once per outside change. The print path builds a fresh report from the form
 * caption and the selected tab's image, then opens a print dialog or a preview according to a flag
 * set just before. Closing re-enables main-window clicks, pulses the parent form's color and
 * disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

/// <summary>
/// Shows nine built-in images on tabs and prints or previews the image on the selected tab when the
/// main window signals it.
/// </summary>
public class ImageViewerForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Set on Load and handed to the formatter; nothing else reads it.
	/// </summary>
	private MenuCommands.ViewMode viewMode;

	/// <summary>
	/// Captured on Load and restored after each signal; until Load runs it holds the default Color.
	/// </summary>
	private Color _OrgColor;
	/// <summary>
	/// Set by the BackColorChanged handler right before LocalvUMPPrn reads it, so it carries no
	/// meaning between signals.
	/// </summary>
	private bool fbUMPPrn;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.TabPage tabPage3;
	private System.Windows.Forms.TabPage tabPage4;
	private System.Windows.Forms.TabPage tabPage5;
	private System.Windows.Forms.TabPage tabPage6;
	private System.Windows.Forms.TabPage tabPage7;
	private System.Windows.Forms.TabPage tabPage8;
	private System.Windows.Forms.PictureBox eicDCTG970;
	private System.Windows.Forms.PictureBox eicGhostscriptAuthority;
	private System.Windows.Forms.PictureBox eicDCTG720;
	private System.Windows.Forms.PictureBox eicICC1;
	private System.Windows.Forms.PictureBox eicGSview500;
	private System.Windows.Forms.PictureBox eicRM;
	private System.Windows.Forms.PictureBox eicPeachyDT;
	private System.Windows.Forms.PictureBox eicUDH0;
	private System.Windows.Forms.TabPage tabPage9;
	private System.Windows.Forms.PictureBox eicWS;
	private System.ComponentModel.Container components;
	/// <summary>
	/// Starts true so the first outside color change is acted on; after that it flips on every
	/// change, for example outside change (true to false), then the restore (false to true).
	/// </summary>
	private bool fsColorChange = true;
	/// <summary>
	/// Used only by ApplyViewMode.
	/// </summary>
	private AmountFormatter formatter = new AmountFormatter();

	public ImageViewerForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewerForm));
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.eicDCTG970 = new System.Windows.Forms.PictureBox();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.eicGhostscriptAuthority = new System.Windows.Forms.PictureBox();
		this.tabPage3 = new System.Windows.Forms.TabPage();
		this.eicDCTG720 = new System.Windows.Forms.PictureBox();
		this.tabPage4 = new System.Windows.Forms.TabPage();
		this.eicICC1 = new System.Windows.Forms.PictureBox();
		this.tabPage5 = new System.Windows.Forms.TabPage();
		this.eicGSview500 = new System.Windows.Forms.PictureBox();
		this.tabPage6 = new System.Windows.Forms.TabPage();
		this.eicRM = new System.Windows.Forms.PictureBox();
		this.tabPage7 = new System.Windows.Forms.TabPage();
		this.eicPeachyDT = new System.Windows.Forms.PictureBox();
		this.tabPage8 = new System.Windows.Forms.TabPage();
		this.eicUDH0 = new System.Windows.Forms.PictureBox();
		this.tabPage9 = new System.Windows.Forms.TabPage();
		this.eicWS = new System.Windows.Forms.PictureBox();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
    tabControl1.SuspendLayout();
    tabPage1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicDCTG970)).BeginInit();
    tabPage2.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicGhostscriptAuthority)).BeginInit();
    tabPage3.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicDCTG720)).BeginInit();
    tabPage4.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicICC1)).BeginInit();
    tabPage5.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicGSview500)).BeginInit();
    tabPage6.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicRM)).BeginInit();
    tabPage7.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicPeachyDT)).BeginInit();
    tabPage8.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicUDH0)).BeginInit();
    tabPage9.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.eicWS)).BeginInit();
    this.SuspendLayout();
    // 
    // pictureBox1
    // 
    this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.pictureBox1.Location = new System.Drawing.Point(0, 0);
    this.pictureBox1.Name = StringTable.Lookup(773448);
    this.pictureBox1.Size = new System.Drawing.Size(863, 595);
    this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pictureBox1.TabIndex = 2;
    this.pictureBox1.TabStop = false;
    // 
    // tabControl1
    // 
    this.tabControl1.Controls.Add(tabPage1);
    this.tabControl1.Controls.Add(tabPage2);
    this.tabControl1.Controls.Add(tabPage3);
    this.tabControl1.Controls.Add(tabPage4);
    this.tabControl1.Controls.Add(tabPage5);
    this.tabControl1.Controls.Add(tabPage6);
    this.tabControl1.Controls.Add(tabPage7);
    this.tabControl1.Controls.Add(tabPage8);
    this.tabControl1.Controls.Add(tabPage9);
    this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControl1.Location = new System.Drawing.Point(0, 0);
    this.tabControl1.Name = StringTable.Lookup(686615);
    this.tabControl1.SelectedIndex = 0;
    this.tabControl1.Size = new System.Drawing.Size(863, 595);
    this.tabControl1.TabIndex = 3;
    // 
    // tabPage1
    // 
    tabPage1.Controls.Add(this.eicDCTG970);
    tabPage1.Location = new System.Drawing.Point(4, 22);
    tabPage1.Name = StringTable.Lookup(686691);
    tabPage1.Size = new System.Drawing.Size(855, 569);
    tabPage1.TabIndex = 0;
    tabPage1.Text = StringTable.Lookup(1671725);
    tabPage1.UseVisualStyleBackColor = true;
    // 
    // eicDCTG970
    // 
    this.eicDCTG970.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicDCTG970.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1103787))));
    this.eicDCTG970.Location = new System.Drawing.Point(0, 0);
    this.eicDCTG970.Name = StringTable.Lookup(1103805);
    this.eicDCTG970.Size = new System.Drawing.Size(855, 569);
    this.eicDCTG970.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicDCTG970.TabIndex = 0;
    this.eicDCTG970.TabStop = false;
    // 
    // tabPage2
    // 
    tabPage2.Controls.Add(this.eicGhostscriptAuthority);
    tabPage2.Location = new System.Drawing.Point(4, 22);
    tabPage2.Name = StringTable.Lookup(686130);
    tabPage2.Size = new System.Drawing.Size(711, 490);
    tabPage2.TabIndex = 1;
    tabPage2.Text = StringTable.Lookup(1671742);
    tabPage2.UseVisualStyleBackColor = true;
    // 
    // eicGhostscriptAuthority
    // 
    this.eicGhostscriptAuthority.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicGhostscriptAuthority.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1640916))));
    this.eicGhostscriptAuthority.Location = new System.Drawing.Point(0, 0);
    this.eicGhostscriptAuthority.Name = StringTable.Lookup(1639974);
    this.eicGhostscriptAuthority.Size = new System.Drawing.Size(711, 490);
    this.eicGhostscriptAuthority.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicGhostscriptAuthority.TabIndex = 1;
    this.eicGhostscriptAuthority.TabStop = false;
    // 
    // tabPage3
    // 
    tabPage3.Controls.Add(this.eicDCTG720);
    tabPage3.Location = new System.Drawing.Point(4, 22);
    tabPage3.Name = StringTable.Lookup(686581);
    tabPage3.Size = new System.Drawing.Size(711, 490);
    tabPage3.TabIndex = 2;
    tabPage3.Text = StringTable.Lookup(1671705);
    tabPage3.UseVisualStyleBackColor = true;
    // 
    // eicDCTG720
    // 
    this.eicDCTG720.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicDCTG720.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1640950))));
    this.eicDCTG720.Location = new System.Drawing.Point(0, 0);
    this.eicDCTG720.Name = StringTable.Lookup(1640904);
    this.eicDCTG720.Size = new System.Drawing.Size(711, 490);
    this.eicDCTG720.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicDCTG720.TabIndex = 1;
    this.eicDCTG720.TabStop = false;
    // 
    // tabPage4
    // 
    tabPage4.Controls.Add(this.eicICC1);
    tabPage4.Location = new System.Drawing.Point(4, 22);
    tabPage4.Name = StringTable.Lookup(684659);
    tabPage4.Size = new System.Drawing.Size(711, 490);
    tabPage4.TabIndex = 3;
    tabPage4.Text = StringTable.Lookup(1671791);
    tabPage4.UseVisualStyleBackColor = true;
    // 
    // eicICC1
    // 
    this.eicICC1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicICC1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1639872))));
    this.eicICC1.Location = new System.Drawing.Point(0, 0);
    this.eicICC1.Name = StringTable.Lookup(1639890);
    this.eicICC1.Size = new System.Drawing.Size(711, 490);
    this.eicICC1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicICC1.TabIndex = 1;
    this.eicICC1.TabStop = false;
    // 
    // tabPage5
    // 
    tabPage5.Controls.Add(this.eicGSview500);
    tabPage5.Location = new System.Drawing.Point(4, 22);
    tabPage5.Name = StringTable.Lookup(683613);
    tabPage5.Size = new System.Drawing.Size(711, 490);
    tabPage5.TabIndex = 4;
    tabPage5.Text = StringTable.Lookup(1671773);
    tabPage5.UseVisualStyleBackColor = true;
    // 
    // eicGSview500
    // 
    this.eicGSview500.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicGSview500.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1671819))));
    this.eicGSview500.Location = new System.Drawing.Point(0, 0);
    this.eicGSview500.Name = StringTable.Lookup(1671837);
    this.eicGSview500.Size = new System.Drawing.Size(711, 490);
    this.eicGSview500.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicGSview500.TabIndex = 1;
    this.eicGSview500.TabStop = false;
    // 
    // tabPage6
    // 
    tabPage6.Controls.Add(this.eicRM);
    tabPage6.Location = new System.Drawing.Point(4, 22);
    tabPage6.Name = StringTable.Lookup(683173);
    tabPage6.Size = new System.Drawing.Size(711, 490);
    tabPage6.TabIndex = 5;
    tabPage6.Text = StringTable.Lookup(1671913);
    tabPage6.UseVisualStyleBackColor = true;
    // 
    // eicRM
    // 
    this.eicRM.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicRM.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1671972))));
    this.eicRM.Location = new System.Drawing.Point(0, 0);
    this.eicRM.Name = StringTable.Lookup(1671990);
    this.eicRM.Size = new System.Drawing.Size(711, 490);
    this.eicRM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicRM.TabIndex = 1;
    this.eicRM.TabStop = false;
    // 
    // tabPage7
    // 
    tabPage7.Controls.Add(this.eicPeachyDT);
    tabPage7.Location = new System.Drawing.Point(4, 22);
    tabPage7.Name = StringTable.Lookup(684631);
    tabPage7.Size = new System.Drawing.Size(711, 490);
    tabPage7.TabIndex = 6;
    tabPage7.Text = StringTable.Lookup(1671938);
    tabPage7.UseVisualStyleBackColor = true;
    // 
    // eicPeachyDT
    // 
    this.eicPeachyDT.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicPeachyDT.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1672054))));
    this.eicPeachyDT.Location = new System.Drawing.Point(0, 0);
    this.eicPeachyDT.Name = StringTable.Lookup(1672008);
    this.eicPeachyDT.Size = new System.Drawing.Size(711, 490);
    this.eicPeachyDT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicPeachyDT.TabIndex = 1;
    this.eicPeachyDT.TabStop = false;
    // 
    // tabPage8
    // 
    tabPage8.Controls.Add(this.eicUDH0);
    tabPage8.Location = new System.Drawing.Point(4, 22);
    tabPage8.Name = StringTable.Lookup(684128);
    tabPage8.Size = new System.Drawing.Size(711, 490);
    tabPage8.TabIndex = 7;
    tabPage8.Text = StringTable.Lookup(1672020);
    tabPage8.UseVisualStyleBackColor = true;
    // 
    // eicUDH0
    // 
    this.eicUDH0.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicUDH0.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1672118))));
    this.eicUDH0.Location = new System.Drawing.Point(0, 0);
    this.eicUDH0.Name = StringTable.Lookup(1672072);
    this.eicUDH0.Size = new System.Drawing.Size(711, 490);
    this.eicUDH0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicUDH0.TabIndex = 1;
    this.eicUDH0.TabStop = false;
    // 
    // tabPage9
    // 
    tabPage9.Controls.Add(this.eicWS);
    tabPage9.Location = new System.Drawing.Point(4, 22);
    tabPage9.Name = StringTable.Lookup(683710);
    tabPage9.Size = new System.Drawing.Size(711, 490);
    tabPage9.TabIndex = 8;
    tabPage9.Text = StringTable.Lookup(1672084);
    tabPage9.UseVisualStyleBackColor = true;
    // 
    // eicWS
    // 
    this.eicWS.Dock = System.Windows.Forms.DockStyle.Fill;
    this.eicWS.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(1672182))));
    this.eicWS.Location = new System.Drawing.Point(0, 0);
    this.eicWS.Name = StringTable.Lookup(1672139);
    this.eicWS.Size = new System.Drawing.Size(711, 490);
    this.eicWS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.eicWS.TabIndex = 0;
    this.eicWS.TabStop = false;
    // 
    // ImageViewerForm
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
    this.BackColor = System.Drawing.Color.White;
    this.ClientSize = new System.Drawing.Size(863, 595);
    this.Controls.Add(this.tabControl1);
    this.Controls.Add(this.pictureBox1);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344))));
    this.Name = StringTable.Lookup(1672150);
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = StringTable.Lookup(1671204);
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageViewerForm_Close);
    this.BackColorChanged += new System.EventHandler(this.ImageViewerForm_BackColorChanged);
    this.Load += new System.EventHandler(this.ImageViewerForm_Load);
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
    this.tabControl1.ResumeLayout(false);
    tabPage1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicDCTG970)).EndInit();
    tabPage2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicGhostscriptAuthority)).EndInit();
    tabPage3.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicDCTG720)).EndInit();
    tabPage4.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicICC1)).EndInit();
    tabPage5.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicGSview500)).EndInit();
    tabPage6.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicRM)).EndInit();
    tabPage7.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicPeachyDT)).EndInit();
    tabPage8.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicUDH0)).EndInit();
    tabPage9.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.eicWS)).EndInit();
    this.ResumeLayout(false);
	}
	#region Load;
	private void ImageViewerForm_Load(object sender, System.EventArgs e)
	{
		// Stores the original color of the form's BackColor property.

		_OrgColor = this.BackColor;
		// Must follow the color capture above, since any later BackColorChanged signal restores
		// _OrgColor.
		viewMode = MenuCommands.ViewMode.ImageViewer;
		ApplyViewMode(viewMode);
	}

	private void ApplyViewMode(MenuCommands.ViewMode mode)
	{
		// The empty string is passed through to SetToolbarState unchanged.
		formatter.SetToolbarState(this, mode, "");
	}

	private void RefreshParentColor()
	{
		// Sets the parent color to another value and back so that its BackColorChanged handlers
		// run while the color stays the same; this throws if the form has no parent form.
		Color parentColor = this.ParentForm.BackColor;
		this.ParentForm.BackColor = Color.AliceBlue;
		this.ParentForm.BackColor = parentColor;
	}
	#endregion;

	#region BackColorChanged;
	private void ImageViewerForm_BackColorChanged(object sender, System.EventArgs e)
	{

		// A change of BackColor serves as the signal; the flag makes the handler act on every
		// second change only, so resetting to the original color here does not trigger a second
		// print.
		if (fsColorChange)
		{
			fsColorChange = false;
			// This assignment raises this handler again, and since the flag is now false, that
			// call only sets it back to true.
			this.BackColor = _OrgColor;
			// Any busy mode other than these two consumes the signal without printing.
			switch(MainForm.BusyMode)
			{
				// In both cases the flag is set before the call because LocalvUMPPrn decides print
				// or preview only from it.
				case MenuCommands.ViewMode2.Print:
					  fbUMPPrn = true;
					  LocalvUMPPrn();
					  break;
				case MenuCommands.ViewMode2.PrintPreview:
					  fbUMPPrn = false;
					  LocalvUMPPrn();
					  break;
			}
			return;
		}
		fsColorChange = true;

	}
	#endregion
	#region LocalvUMPPrn;
	private void LocalvUMPPrn()
	{
		Cursor.Current = Cursors.WaitCursor;
		// A new report is built on each request, so no image or title carries over from an earlier
		// print.
		PrintReport DaRpt = new PrintReport();

		// The report title comes from this form's caption, not from the tab text.
		DaRpt.Title1.Text = this.Text;

		// The cases must match the order in which the tabs were added; an index with no case
		// leaves the report image unset.
		switch(tabControl1.SelectedIndex)
		{
			case 0:
				DaRpt.xrPictureBox1.Image=eicDCTG970.Image;
				break;
			case 1:
				DaRpt.xrPictureBox1.Image=eicGhostscriptAuthority.Image;
				break;
			case 2:
				DaRpt.xrPictureBox1.Image=eicDCTG720.Image;
				break;
			case 3:
				DaRpt.xrPictureBox1.Image=eicICC1.Image;
				break;
			case 4:
				DaRpt.xrPictureBox1.Image=eicGSview500.Image;
				break;
			case 5:
				DaRpt.xrPictureBox1.Image=eicRM.Image;
				break;
			case 6:
				DaRpt.xrPictureBox1.Image=eicPeachyDT.Image;
				break;
			case 7:
				DaRpt.xrPictureBox1.Image=eicUDH0.Image;
				break;
			case 8:
				DaRpt.xrPictureBox1.Image=eicWS.Image;
				break;
		}

		// Cleared on each request so the report shows only the title and the image.
		DaRpt.Text1.Text="";
		Cursor.Current = Cursors.Default;
		ReportPrintTool printTool;
		// The print tool wraps the report filled in above, so every field must be set before this
		// point.
		printTool = new ReportPrintTool(DaRpt);
		// True gives the print dialog and false gives the preview, as set by the caller before
		// this call.
		if (fbUMPPrn)
		{
			Cursor.Current = Cursors.Default;
			printTool.PrintDialog();
		}
		else
		{	//call the 'print preview' window.
			printTool.ShowPreviewDialog();
		} //else
	}	//LocalvUMPPrn
	#endregion
	#region ImageViewerForm_Close;
	private void ImageViewerForm_Close(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Runs on closing so the main window handles clicks again; the parent is refreshed before
		// this form is disposed.
		MainForm.clickHandlingEnabled = true;
		// Needs a parent form; see RefreshParentColor.
		RefreshParentColor();
		Dispose();	//Clean up all resources;
	} //ImageViewerForm_Close
	#endregion;

} //class
