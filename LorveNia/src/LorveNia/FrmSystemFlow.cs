/*
 * Shows system-flow diagrams, one stretched picture per tab, and prints or previews the selected
 * tab's picture as a report. On load it saves its own back color and asks pGPA.RefreshColor to set
 * the shared toolbar to a print-only state. The main form then sends a toolbar command by changing
 * this form's back color. The BackColorChanged handler restores that color, reads FrmMain.pToolBar
 * and calls pPrint, with pPrintSet choosing print or preview. On closing it sets FrmMain.pbMenu
 * and toggles the parent's color.
 */
#region Using

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using static LorveNia.LorveNiaEnum;

#endregion

namespace LorveNia
{
    /// <summary>
    /// Has no public members besides the constructor; all behaviour runs through the three event
    /// handlers wired in InitializeComponent.
    /// </summary>
    public class FrmSystemFlow : Form
    {
        #region "Deklarasi"

        /// <summary>
        /// Toolbar state handed to pGPA.RefreshColor in Load; it is only ever set to
        /// DisableAllExceptPrint.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText pToolText;
        /// <summary>
        /// The form's own color, written back after every color signal. Until Load runs it holds
        /// the default Color value, so a signal before Load would reset the form to that.
        /// </summary>
        private Color pBackColor;
        /// <summary>
        /// Read by pPrint: true opens the print dialog, false the preview. The handler sets it
        /// immediately before each pPrint call.
        /// </summary>
        private bool pPrintSet = false; 
        /// <summary>
        /// Starts true, so the first color change counts as a command. Each command flips it twice:
        /// off in the first call, back on in the re-entrant one.
        /// </summary>
        private bool pIsEnabled = true;

        private GeneralPurpose pGPA = new GeneralPurpose();
        
        #region "Control Declare"

        private System.Windows.Forms.PictureBox pctDesign;
        /// <summary>
        /// Its SelectedIndex decides which of the nine pictures pPrint puts into the report.
        /// </summary>
        private System.Windows.Forms.TabControl tbcGraph;
        private System.Windows.Forms.TabPage tbpRestaurantMans;
        private System.Windows.Forms.TabPage tbpRestaurantAcc;
        private System.Windows.Forms.TabPage tbpRestaurantStock;
        private System.Windows.Forms.TabPage tbpRestaurantStaff;
        private System.Windows.Forms.TabPage tbpRestaurantAdmin;
        private System.Windows.Forms.TabPage tbpHotelMans;
        private System.Windows.Forms.TabPage tbpHotelMu;
        private System.Windows.Forms.TabPage tbpAllModRel;
        private System.Windows.Forms.PictureBox pctGrafik01;
        private System.Windows.Forms.PictureBox pctGrafik02;
        private System.Windows.Forms.PictureBox pctGrafik03;
        private System.Windows.Forms.PictureBox pctGrafik04;
        private System.Windows.Forms.PictureBox pctGrafik05;
        private System.Windows.Forms.PictureBox pctGrafik06;
        private System.Windows.Forms.PictureBox pctGrafik07;
        private System.Windows.Forms.PictureBox pctGrafik08;
        private System.Windows.Forms.TabPage tbpHotelAcc;
        private System.Windows.Forms.PictureBox pctGrafik09;
        /// <summary>
        /// Never assigned here, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #endregion

        #region "Constructor"
        
        public FrmSystemFlow()
        {
            InitializeComponent();
        }
        #endregion

        #region "Dispose"

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not when disposing is
            // false.
            if ((disposing))
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Windows Form Designer"

        /// <summary>
        /// Each picture's image is loaded from the form's resources under the key
        /// "&lt;name&gt;.Image", so renaming a PictureBox breaks that lookup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystemFlow));
            this.pctDesign = new System.Windows.Forms.PictureBox();
            this.tbcGraph = new System.Windows.Forms.TabControl();
            this.tbpRestaurantMans = new System.Windows.Forms.TabPage();
            this.pctGrafik09 = new System.Windows.Forms.PictureBox();
            this.tbpRestaurantAcc = new System.Windows.Forms.TabPage();
            this.pctGrafik01 = new System.Windows.Forms.PictureBox();
            this.tbpRestaurantStock = new System.Windows.Forms.TabPage();
            this.pctGrafik02 = new System.Windows.Forms.PictureBox();
            this.tbpRestaurantStaff = new System.Windows.Forms.TabPage();
            this.pctGrafik03 = new System.Windows.Forms.PictureBox();
            this.tbpRestaurantAdmin = new System.Windows.Forms.TabPage();
            this.pctGrafik04 = new System.Windows.Forms.PictureBox();
            this.tbpHotelMans = new System.Windows.Forms.TabPage();
            this.pctGrafik05 = new System.Windows.Forms.PictureBox();
            this.tbpHotelMu = new System.Windows.Forms.TabPage();
            this.pctGrafik06 = new System.Windows.Forms.PictureBox();
            this.tbpHotelAcc = new System.Windows.Forms.TabPage();
            this.pctGrafik08 = new System.Windows.Forms.PictureBox();
            this.tbpAllModRel = new System.Windows.Forms.TabPage();
            this.pctGrafik07 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctDesign)).BeginInit();
            this.tbcGraph.SuspendLayout();
            this.tbpRestaurantMans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik09)).BeginInit();
            this.tbpRestaurantAcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik01)).BeginInit();
            this.tbpRestaurantStock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik02)).BeginInit();
            this.tbpRestaurantStaff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik03)).BeginInit();
            this.tbpRestaurantAdmin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik04)).BeginInit();
            this.tbpHotelMans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik05)).BeginInit();
            this.tbpHotelMu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik06)).BeginInit();
            this.tbpHotelAcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik08)).BeginInit();
            this.tbpAllModRel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik07)).BeginInit();
            this.SuspendLayout();
            // 
            // pctDesign
            // 
            this.pctDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctDesign.Location = new System.Drawing.Point(0, 0);
            this.pctDesign.Name = "pctDesign";
            this.pctDesign.Size = new System.Drawing.Size(863, 595);
            this.pctDesign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctDesign.TabIndex = 2;
            this.pctDesign.TabStop = false;
            // 
            // tbcGraph
            // 
            this.tbcGraph.Controls.Add(this.tbpRestaurantMans);
            this.tbcGraph.Controls.Add(this.tbpRestaurantAcc);
            this.tbcGraph.Controls.Add(this.tbpRestaurantStock);
            this.tbcGraph.Controls.Add(this.tbpRestaurantStaff);
            this.tbcGraph.Controls.Add(this.tbpRestaurantAdmin);
            this.tbcGraph.Controls.Add(this.tbpHotelMans);
            this.tbcGraph.Controls.Add(this.tbpHotelMu);
            this.tbcGraph.Controls.Add(this.tbpHotelAcc);
            this.tbcGraph.Controls.Add(this.tbpAllModRel);
            this.tbcGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcGraph.Location = new System.Drawing.Point(0, 0);
            this.tbcGraph.Name = "tbcGraph";
            this.tbcGraph.SelectedIndex = 0;
            this.tbcGraph.Size = new System.Drawing.Size(863, 595);
            this.tbcGraph.TabIndex = 3;
            // 
            // tbpRestaurantMans
            // 
            this.tbpRestaurantMans.Controls.Add(this.pctGrafik09);
            this.tbpRestaurantMans.Location = new System.Drawing.Point(4, 22);
            this.tbpRestaurantMans.Name = "tbpRestaurantMans";
            this.tbpRestaurantMans.Size = new System.Drawing.Size(855, 569);
            this.tbpRestaurantMans.TabIndex = 0;
            this.tbpRestaurantMans.Text = "Mansger Front Area";
            this.tbpRestaurantMans.UseVisualStyleBackColor = true;
            // 
            // pctGrafik09
            // 
            this.pctGrafik09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik09.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik09.Image")));
            this.pctGrafik09.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik09.Name = "pctGrafik09";
            this.pctGrafik09.Size = new System.Drawing.Size(855, 569);
            this.pctGrafik09.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik09.TabIndex = 0;
            this.pctGrafik09.TabStop = false;
            // 
            // tbpRestaurantAcc
            // 
            this.tbpRestaurantAcc.Controls.Add(this.pctGrafik01);
            this.tbpRestaurantAcc.Location = new System.Drawing.Point(4, 22);
            this.tbpRestaurantAcc.Name = "tbpRestaurantAcc";
            this.tbpRestaurantAcc.Size = new System.Drawing.Size(711, 490);
            this.tbpRestaurantAcc.TabIndex = 1;
            this.tbpRestaurantAcc.Text = "Accounting Finance Area";
            this.tbpRestaurantAcc.UseVisualStyleBackColor = true;
            // 
            // pctGrafik01
            // 
            this.pctGrafik01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik01.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik01.Image")));
            this.pctGrafik01.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik01.Name = "pctGrafik01";
            this.pctGrafik01.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik01.TabIndex = 1;
            this.pctGrafik01.TabStop = false;
            // 
            // tbpRestaurantStock
            // 
            this.tbpRestaurantStock.Controls.Add(this.pctGrafik02);
            this.tbpRestaurantStock.Location = new System.Drawing.Point(4, 22);
            this.tbpRestaurantStock.Name = "tbpRestaurantStock";
            this.tbpRestaurantStock.Size = new System.Drawing.Size(711, 490);
            this.tbpRestaurantStock.TabIndex = 2;
            this.tbpRestaurantStock.Text = "Stock Area";
            this.tbpRestaurantStock.UseVisualStyleBackColor = true;
            // 
            // pctGrafik02
            // 
            this.pctGrafik02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik02.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik02.Image")));
            this.pctGrafik02.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik02.Name = "pctGrafik02";
            this.pctGrafik02.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik02.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik02.TabIndex = 1;
            this.pctGrafik02.TabStop = false;
            // 
            // tbpRestaurantStaff
            // 
            this.tbpRestaurantStaff.Controls.Add(this.pctGrafik03);
            this.tbpRestaurantStaff.Location = new System.Drawing.Point(4, 22);
            this.tbpRestaurantStaff.Name = "tbpRestaurantStaff";
            this.tbpRestaurantStaff.Size = new System.Drawing.Size(711, 490);
            this.tbpRestaurantStaff.TabIndex = 3;
            this.tbpRestaurantStaff.Text = "Personnel Area";
            this.tbpRestaurantStaff.UseVisualStyleBackColor = true;
            // 
            // pctGrafik03
            // 
            this.pctGrafik03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik03.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik03.Image")));
            this.pctGrafik03.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik03.Name = "pctGrafik03";
            this.pctGrafik03.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik03.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik03.TabIndex = 1;
            this.pctGrafik03.TabStop = false;
            // 
            // tbpRestaurantAdmin
            // 
            this.tbpRestaurantAdmin.Controls.Add(this.pctGrafik04);
            this.tbpRestaurantAdmin.Location = new System.Drawing.Point(4, 22);
            this.tbpRestaurantAdmin.Name = "tbpRestaurantAdmin";
            this.tbpRestaurantAdmin.Size = new System.Drawing.Size(711, 490);
            this.tbpRestaurantAdmin.TabIndex = 4;
            this.tbpRestaurantAdmin.Text = "Admin General Area";
            this.tbpRestaurantAdmin.UseVisualStyleBackColor = true;
            // 
            // pctGrafik04
            // 
            this.pctGrafik04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik04.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik04.Image")));
            this.pctGrafik04.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik04.Name = "pctGrafik04";
            this.pctGrafik04.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik04.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik04.TabIndex = 1;
            this.pctGrafik04.TabStop = false;
            // 
            // tbpHotelMans
            // 
            this.tbpHotelMans.Controls.Add(this.pctGrafik05);
            this.tbpHotelMans.Location = new System.Drawing.Point(4, 22);
            this.tbpHotelMans.Name = "tbpHotelMans";
            this.tbpHotelMans.Size = new System.Drawing.Size(711, 490);
            this.tbpHotelMans.TabIndex = 5;
            this.tbpHotelMans.Text = "Mansger FO";
            this.tbpHotelMans.UseVisualStyleBackColor = true;
            // 
            // pctGrafik05
            // 
            this.pctGrafik05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik05.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik05.Image")));
            this.pctGrafik05.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik05.Name = "pctGrafik05";
            this.pctGrafik05.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik05.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik05.TabIndex = 1;
            this.pctGrafik05.TabStop = false;
            // 
            // tbpHotelMu
            // 
            this.tbpHotelMu.Controls.Add(this.pctGrafik06);
            this.tbpHotelMu.Location = new System.Drawing.Point(4, 22);
            this.tbpHotelMu.Name = "tbpHotelMu";
            this.tbpHotelMu.Size = new System.Drawing.Size(711, 490);
            this.tbpHotelMu.TabIndex = 6;
            this.tbpHotelMu.Text = "Member Unit Area";
            this.tbpHotelMu.UseVisualStyleBackColor = true;
            // 
            // pctGrafik06
            // 
            this.pctGrafik06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik06.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik06.Image")));
            this.pctGrafik06.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik06.Name = "pctGrafik06";
            this.pctGrafik06.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik06.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik06.TabIndex = 1;
            this.pctGrafik06.TabStop = false;
            // 
            // tbpHotelAcc
            // 
            this.tbpHotelAcc.Controls.Add(this.pctGrafik08);
            this.tbpHotelAcc.Location = new System.Drawing.Point(4, 22);
            this.tbpHotelAcc.Name = "tbpHotelAcc";
            this.tbpHotelAcc.Size = new System.Drawing.Size(711, 490);
            this.tbpHotelAcc.TabIndex = 7;
            this.tbpHotelAcc.Text = "Accounting Finance";
            this.tbpHotelAcc.UseVisualStyleBackColor = true;
            // 
            // pctGrafik08
            // 
            this.pctGrafik08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik08.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik08.Image")));
            this.pctGrafik08.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik08.Name = "pctGrafik08";
            this.pctGrafik08.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik08.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik08.TabIndex = 1;
            this.pctGrafik08.TabStop = false;
            // 
            // tbpAllModRel
            // 
            this.tbpAllModRel.Controls.Add(this.pctGrafik07);
            this.tbpAllModRel.Location = new System.Drawing.Point(4, 22);
            this.tbpAllModRel.Name = "tbpAllModRel";
            this.tbpAllModRel.Size = new System.Drawing.Size(711, 490);
            this.tbpAllModRel.TabIndex = 8;
            this.tbpAllModRel.Text = "All Module Relation";
            this.tbpAllModRel.UseVisualStyleBackColor = true;
            // 
            // pctGrafik07
            // 
            this.pctGrafik07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctGrafik07.Image = ((System.Drawing.Image)(resources.GetObject("pctGrafik07.Image")));
            this.pctGrafik07.Location = new System.Drawing.Point(0, 0);
            this.pctGrafik07.Name = "pctGrafik07";
            this.pctGrafik07.Size = new System.Drawing.Size(711, 490);
            this.pctGrafik07.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrafik07.TabIndex = 0;
            this.pctGrafik07.TabStop = false;
            // 
            // FrmSystemFlow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(863, 595);
            this.Controls.Add(this.tbcGraph);
            this.Controls.Add(this.pctDesign);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSystemFlow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LorveNia - System Flow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSystemFlow_FormClosing);
            this.BackColorChanged += new System.EventHandler(this.FrmSystemFlow_BackColorChanged);
            this.Load += new System.EventHandler(this.FrmSystemFlow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctDesign)).EndInit();
            this.tbcGraph.ResumeLayout(false);
            this.tbpRestaurantMans.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik09)).EndInit();
            this.tbpRestaurantAcc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik01)).EndInit();
            this.tbpRestaurantStock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik02)).EndInit();
            this.tbpRestaurantStaff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik03)).EndInit();
            this.tbpRestaurantAdmin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik04)).EndInit();
            this.tbpHotelMans.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik05)).EndInit();
            this.tbpHotelMu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik06)).EndInit();
            this.tbpHotelAcc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik08)).EndInit();
            this.tbpAllModRel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrafik07)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region "Method"

        private void FrmSystemFlow_Load(object sender, EventArgs e)
        {
            // Saved before pRefreshColor so the handler can restore this color after each toolbar
            // signal.
            this.pBackColor = this.BackColor;
            // Print-only matches this form, since printing and previewing are the only commands
            // the handler acts on.
            this.pToolText = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint;
            pRefreshColor(pToolText);
        }

        private void pRefreshColor(LorveNiaEnum.RefreshToolbarText xToolText)
        {
            // Only this form and the toolbar state vary; the third argument is always an empty
            // string.
            pGPA.RefreshColor(this, xToolText, "");
        }

        /// <summary>
        /// Switches the parent's color away and back, so it ends unchanged but change events fire.
        /// If the parent is already AliceBlue, neither assignment changes it and no event is
        /// raised.
        /// </summary>
        private void pReverseColor()
        {
            // This local hides the pBackColor field, so the field the handler restores is not
            // touched.
            Color pBackColor = (Color)this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = pBackColor;
        }

        /// <summary>
        /// A back-color change is the signal for a toolbar command. Resetting BackColor below
        /// raises this event again; pIsEnabled makes that second call only rearm the flag, so each
        /// command prints once and the form keeps its own color.
        /// </summary>
        private void FrmSystemFlow_BackColorChanged(object sender, EventArgs e)
        {
            if ((this.pIsEnabled))
            {
                this.pIsEnabled = false;
                // Restoring the saved color must happen before printing so the form never shows
                // the signal color; this assignment triggers the re-entrant call.
                this.BackColor = this.pBackColor;

                // The switch reads FrmMain.pToolBar: Print opens the print dialog, Preview the
                // preview window, and any other value does nothing.
                switch ((FrmMain.pToolBar))
                {
                    case LorveNiaEnum.TableMovementText.Print:
                        {
                            // Set before pPrint, which reads it only at the end to pick the
                            // dialog.
                            this.pPrintSet = true;
                            pPrint();
                            break;
                        }
                    case LorveNiaEnum.TableMovementText.Preview:
                        {
                            this.pPrintSet = false;
                            pPrint();
                            break;
                        }
                    default:
                        break;
                }
            }
            else
            {
                this.pIsEnabled = true;
            }
        }

        /// <summary>
        /// Builds a report from the current tab's diagram with the window title as heading;
        /// pPrintSet chooses the print dialog (true) or the preview (false).
        /// </summary>
        private void pPrint()
        {
            // The wait cursor covers building the report and is reset before any dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            RepMap xRepMap = new RepMap();

            // The heading comes from the window caption, "LorveNia - System Flow" as set in
            // InitializeComponent.
            xRepMap.titleLabel.Text = this.Text;

            // Tab order does not follow the picture numbers: index 0 uses pctGrafik09, 7 uses
            // pctGrafik08 and 8 uses pctGrafik07. Adding or moving a tab must update this mapping;
            // an unmatched index leaves the report image empty.
            switch ((this.tbcGraph.SelectedIndex))
            {
                case 0:
                    xRepMap.mapPictureBox.Image = this.pctGrafik09.Image;
                    break;
                case 1:
                    xRepMap.mapPictureBox.Image = this.pctGrafik01.Image;
                    break;
                case 2:
                    xRepMap.mapPictureBox.Image = this.pctGrafik02.Image;
                    break;
                case 3:
                    xRepMap.mapPictureBox.Image = this.pctGrafik03.Image;
                    break;
                case 4:
                    xRepMap.mapPictureBox.Image = this.pctGrafik04.Image;
                    break;
                case 5:
                    xRepMap.mapPictureBox.Image = this.pctGrafik05.Image;
                    break;
                case 6:
                    xRepMap.mapPictureBox.Image = this.pctGrafik06.Image;
                    break;
                case 7:
                    xRepMap.mapPictureBox.Image = this.pctGrafik08.Image;
                    break;
                case 8:
                    xRepMap.mapPictureBox.Image = this.pctGrafik07.Image;
                    break;
            }

            // The subtitle is always cleared, so the report carries only the title and the
            // picture.
            xRepMap.subtitleLabel.Text = "";

            Cursor.Current = Cursors.Default;

            // The report is shown only through this tool; no file or printer is chosen here.
            ReportPrintTool printTool = new ReportPrintTool(xRepMap);

            if (pPrintSet == true)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Sets FrmMain.pbMenu and toggles the parent's color before this form is disposed.
        /// </summary>
        private void FrmSystemFlow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before the parent's color toggle, so anything reacting to that change already
            // sees the new value.
            FrmMain.pbMenu = true;
            pReverseColor();
            this.Dispose();
        }

        #endregion

    }
}
