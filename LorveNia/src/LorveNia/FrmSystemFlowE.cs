/*
 * Shows eight tab pages, each with one stretched picture from the form's resources, and prints or
 * previews the picture on the selected tab. Load should run before any colour signal arrives,
 * because it stores the back colour that the handler later restores, and it has
 * GeneralPurpose.RefreshColor set the toolbar state. After that, the main form drives this form
 * through BackColorChanged, where FrmMain.pToolBar selects Print or Preview. That choice is kept
 * in printDirectly, which PrintFlow reads when it hands a RepMap report to ReportPrintTool. On
 * closing, the form sets FrmMain.pbMenu and makes the parent form's colour handlers fire before it
 * disposes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public class FrmSystemFlowE : Form
    {
        /// <summary>
        /// Starts true so the first colour change is acted on; the handler flips it on every call,
        /// so calls alternate between acting and being ignored.
        /// </summary>
        private bool handleBackColorChange = true;
        private RefreshToolbarText toolbarMode = RefreshToolbarText.DisableAllExceptPrint;
        /// <summary>
        /// Holds Color.Empty until Load runs; the handler writes it back into BackColor.
        /// </summary>
        private Color formBackColor;
        /// <summary>
        /// Set by the colour handler just before PrintFlow runs: true opens the print dialog, false
        /// opens a preview.
        /// </summary>
        private bool printDirectly;
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// Added to Controls after tabFlow, so it lies behind the tab control, which also fills the
        /// form.
        /// </summary>
        private PictureBox pictureBackground;
        /// <summary>
        /// The order in which pages are added here fixes the SelectedIndex values that PrintFlow
        /// maps to pictures.
        /// </summary>
        private TabControl tabFlow;
        private TabPage tabGrowthConstruction;
        private TabPage tabLeaf;
        private TabPage tabGreenGreen;
        private TabPage tabLearning;
        private TabPage tabMaterialQuality;
        private TabPage tabConclusion;
        private TabPage tabThesis;
        private TabPage tabMaterials;
        private PictureBox pictureGrowthConstruction;
        private PictureBox pictureLeaf;
        private PictureBox pictureGreenGreen;
        private PictureBox pictureLearning;
        private PictureBox pictureMaterialQuality;
        private PictureBox pictureConclusion;
        private PictureBox pictureThesis;
        private PictureBox pictureMaterials;
        private IContainer components;

        public FrmSystemFlowE()
        {
            this.InitializeComponent();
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
        /// The client area is 0x35f by 0x253 (863x595), and each page is 0x357 by 0x236 (855x566)
        /// at (4, 0x19); the three event handlers are hooked up here, so they are live from
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmSystemFlowE));
            this.pictureBackground = new PictureBox();
            this.tabFlow = new TabControl();
            this.tabGrowthConstruction = new TabPage();
            this.pictureGrowthConstruction = new PictureBox();
            this.tabLeaf = new TabPage();
            this.pictureLeaf = new PictureBox();
            this.tabGreenGreen = new TabPage();
            this.pictureGreenGreen = new PictureBox();
            this.tabLearning = new TabPage();
            this.pictureLearning = new PictureBox();
            this.tabMaterialQuality = new TabPage();
            this.pictureMaterialQuality = new PictureBox();
            this.tabConclusion = new TabPage();
            this.pictureConclusion = new PictureBox();
            this.tabThesis = new TabPage();
            this.pictureThesis = new PictureBox();
            this.tabMaterials = new TabPage();
            this.pictureMaterials = new PictureBox();
            ((ISupportInitialize)this.pictureBackground).BeginInit();
            this.tabFlow.SuspendLayout();
            this.tabGrowthConstruction.SuspendLayout();
            ((ISupportInitialize)this.pictureGrowthConstruction).BeginInit();
            this.tabLeaf.SuspendLayout();
            ((ISupportInitialize)this.pictureLeaf).BeginInit();
            this.tabGreenGreen.SuspendLayout();
            ((ISupportInitialize)this.pictureGreenGreen).BeginInit();
            this.tabLearning.SuspendLayout();
            ((ISupportInitialize)this.pictureLearning).BeginInit();
            this.tabMaterialQuality.SuspendLayout();
            ((ISupportInitialize)this.pictureMaterialQuality).BeginInit();
            this.tabConclusion.SuspendLayout();
            ((ISupportInitialize)this.pictureConclusion).BeginInit();
            this.tabThesis.SuspendLayout();
            ((ISupportInitialize)this.pictureThesis).BeginInit();
            this.tabMaterials.SuspendLayout();
            ((ISupportInitialize)this.pictureMaterials).BeginInit();
            base.SuspendLayout();
            this.pictureBackground.Dock = DockStyle.Fill;
            this.pictureBackground.Location = new Point(0, 0);
            this.pictureBackground.Name = "pBackground";
            this.pictureBackground.Size = new Size(0x35f, 0x253);
            this.pictureBackground.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBackground.TabIndex = 2;
            this.pictureBackground.TabStop = false;
            this.tabFlow.Controls.Add(this.tabGrowthConstruction);
            this.tabFlow.Controls.Add(this.tabLeaf);
            this.tabFlow.Controls.Add(this.tabGreenGreen);
            this.tabFlow.Controls.Add(this.tabLearning);
            this.tabFlow.Controls.Add(this.tabMaterialQuality);
            this.tabFlow.Controls.Add(this.tabConclusion);
            this.tabFlow.Controls.Add(this.tabThesis);
            this.tabFlow.Controls.Add(this.tabMaterials);
            this.tabFlow.Dock = DockStyle.Fill;
            this.tabFlow.Location = new Point(0, 0);
            this.tabFlow.Name = "TabAM";
            this.tabFlow.SelectedIndex = 0;
            this.tabFlow.Size = new Size(0x35f, 0x253);
            this.tabFlow.TabIndex = 3;
            this.tabGrowthConstruction.Controls.Add(this.pictureGrowthConstruction);
            this.tabGrowthConstruction.Location = new Point(4, 0x19);
            this.tabGrowthConstruction.Name = "GLEmpCard";
            this.tabGrowthConstruction.Size = new Size(0x357, 0x236);
            this.tabGrowthConstruction.TabIndex = 0;
            this.tabGrowthConstruction.Text = "Growth Construction";
            this.tabGrowthConstruction.UseVisualStyleBackColor = true;
            this.pictureGrowthConstruction.Dock = DockStyle.Fill;
            this.pictureGrowthConstruction.Image = (Image) manager.GetObject("PatternsUrbanImage");
            this.pictureGrowthConstruction.Location = new Point(0, 0);
            this.pictureGrowthConstruction.Name = "GrowthConstructionImage";
            this.pictureGrowthConstruction.Size = new Size(0x357, 0x236);
            this.pictureGrowthConstruction.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureGrowthConstruction.TabIndex = 0;
            this.pictureGrowthConstruction.TabStop = false;
            this.tabLeaf.Controls.Add(this.pictureLeaf);
            this.tabLeaf.Location = new Point(4, 0x19);
            this.tabLeaf.Name = "GLCoaPmr";
            this.tabLeaf.Size = new Size(0x357, 0x236);
            this.tabLeaf.TabIndex = 1;
            this.tabLeaf.Text = "Leaf";
            this.tabLeaf.UseVisualStyleBackColor = true;
            this.pictureLeaf.Dock = DockStyle.Fill;
            this.pictureLeaf.Image = (Image) manager.GetObject("LeafImage");
            this.pictureLeaf.Location = new Point(0, 0);
            this.pictureLeaf.Name = "LeafImage";
            this.pictureLeaf.Size = new Size(0x357, 0x236);
            this.pictureLeaf.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureLeaf.TabIndex = 1;
            this.pictureLeaf.TabStop = false;
            this.tabGreenGreen.Controls.Add(this.pictureGreenGreen);
            this.tabGreenGreen.Location = new Point(4, 0x19);
            this.tabGreenGreen.Name = "GLDCStd";
            this.tabGreenGreen.Size = new Size(0x357, 0x236);
            this.tabGreenGreen.TabIndex = 2;
            this.tabGreenGreen.Text = "Green Green";
            this.tabGreenGreen.UseVisualStyleBackColor = true;
            this.pictureGreenGreen.Dock = DockStyle.Fill;
            this.pictureGreenGreen.Image = (Image) manager.GetObject("GreenGreenImage");
            this.pictureGreenGreen.Location = new Point(0, 0);
            this.pictureGreenGreen.Name = "GreenGreenImage";
            this.pictureGreenGreen.Size = new Size(0x357, 0x236);
            this.pictureGreenGreen.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureGreenGreen.TabIndex = 1;
            this.pictureGreenGreen.TabStop = false;
            this.tabLearning.Controls.Add(this.pictureLearning);
            this.tabLearning.Location = new Point(4, 0x19);
            this.tabLearning.Name = "GOAClok";
            this.tabLearning.Size = new Size(0x357, 0x236);
            this.tabLearning.TabIndex = 3;
            this.tabLearning.Text = "Learning";
            this.tabLearning.UseVisualStyleBackColor = true;
            this.pictureLearning.Dock = DockStyle.Fill;
            this.pictureLearning.Image = (Image) manager.GetObject("LearningImage");
            this.pictureLearning.Location = new Point(0, 0);
            this.pictureLearning.Name = "LearningImage";
            this.pictureLearning.Size = new Size(0x357, 0x236);
            this.pictureLearning.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureLearning.TabIndex = 1;
            this.pictureLearning.TabStop = false;
            this.tabMaterialQuality.Controls.Add(this.pictureMaterialQuality);
            this.tabMaterialQuality.Location = new Point(4, 0x19);
            this.tabMaterialQuality.Name = "GOAMM";
            this.tabMaterialQuality.Size = new Size(0x357, 0x236);
            this.tabMaterialQuality.TabIndex = 4;
            this.tabMaterialQuality.Text = "Material Status and Quality";
            this.tabMaterialQuality.UseVisualStyleBackColor = true;
            this.pictureMaterialQuality.Dock = DockStyle.Fill;
            this.pictureMaterialQuality.Image = (Image) manager.GetObject("MaterialQuality");
            this.pictureMaterialQuality.Location = new Point(0, 0);
            this.pictureMaterialQuality.Name = "MaterialQuality";
            this.pictureMaterialQuality.Size = new Size(0x357, 0x236);
            this.pictureMaterialQuality.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureMaterialQuality.TabIndex = 1;
            this.pictureMaterialQuality.TabStop = false;
            this.tabConclusion.Controls.Add(this.pictureConclusion);
            this.tabConclusion.Location = new Point(4, 0x19);
            this.tabConclusion.Name = "GOAShift";
            this.tabConclusion.Size = new Size(0x357, 0x236);
            this.tabConclusion.TabIndex = 5;
            this.tabConclusion.Text = "Conclusion";
            this.tabConclusion.UseVisualStyleBackColor = true;
            this.pictureConclusion.Dock = DockStyle.Fill;
            this.pictureConclusion.Image = (Image) manager.GetObject("GOAShiftImage");
            this.pictureConclusion.Location = new Point(0, 0);
            this.pictureConclusion.Name = "GOAShiftImage";
            this.pictureConclusion.Size = new Size(0x357, 0x236);
            this.pictureConclusion.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureConclusion.TabIndex = 1;
            this.pictureConclusion.TabStop = false;
            this.tabThesis.Controls.Add(this.pictureThesis);
            this.tabThesis.Location = new Point(4, 0x19);
            this.tabThesis.Name = "GOAOTTP";
            this.tabThesis.Size = new Size(0x357, 0x236);
            this.tabThesis.TabIndex = 6;
            this.tabThesis.Text = "Thesis";
            this.tabThesis.UseVisualStyleBackColor = true;
            this.pictureThesis.Dock = DockStyle.Fill;
            this.pictureThesis.Image = (Image) manager.GetObject("FileImage");
            this.pictureThesis.Location = new Point(0, 0);
            this.pictureThesis.Name = "FileImage";
            this.pictureThesis.Size = new Size(0x357, 0x236);
            this.pictureThesis.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureThesis.TabIndex = 1;
            this.pictureThesis.TabStop = false;
            this.tabMaterials.Controls.Add(this.pictureMaterials);
            this.tabMaterials.Location = new Point(4, 0x19);
            this.tabMaterials.Name = "GOAAllow";
            this.tabMaterials.Size = new Size(0x357, 0x236);
            this.tabMaterials.TabIndex = 7;
            this.tabMaterials.Text = "Materials";
            this.tabMaterials.UseVisualStyleBackColor = true;
            this.pictureMaterials.Dock = DockStyle.Fill;
            this.pictureMaterials.Image = (Image) manager.GetObject("SuppliesImage");
            this.pictureMaterials.Location = new Point(0, 0);
            this.pictureMaterials.Name = "SuppliesImage";
            this.pictureMaterials.Size = new Size(0x357, 0x236);
            this.pictureMaterials.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureMaterials.TabIndex = 1;
            this.pictureMaterials.TabStop = false;
            this.AutoScaleBaseSize = new Size(6, 15);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x35f, 0x253);
            base.Controls.Add(this.tabFlow);
            base.Controls.Add(this.pictureBackground);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "FrmSystemFlowE";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "System Flow (English)";
            base.FormClosing += new FormClosingEventHandler(this.FrmSystemFlowE_FormClosing);
            this.BackColorChanged += new EventHandler(this.FrmSystemFlowE_BackColorChanged);
            base.Load += new EventHandler(this.FrmSystemFlowE_Load);
            ((ISupportInitialize)this.pictureBackground).EndInit();
            this.tabFlow.ResumeLayout(false);
            this.tabGrowthConstruction.ResumeLayout(false);
            ((ISupportInitialize)this.pictureGrowthConstruction).EndInit();
            this.tabLeaf.ResumeLayout(false);
            ((ISupportInitialize)this.pictureLeaf).EndInit();
            this.tabGreenGreen.ResumeLayout(false);
            ((ISupportInitialize)this.pictureGreenGreen).EndInit();
            this.tabLearning.ResumeLayout(false);
            ((ISupportInitialize)this.pictureLearning).EndInit();
            this.tabMaterialQuality.ResumeLayout(false);
            ((ISupportInitialize)this.pictureMaterialQuality).EndInit();
            this.tabConclusion.ResumeLayout(false);
            ((ISupportInitialize)this.pictureConclusion).EndInit();
            this.tabThesis.ResumeLayout(false);
            ((ISupportInitialize)this.pictureThesis).EndInit();
            this.tabMaterials.ResumeLayout(false);
            ((ISupportInitialize)this.pictureMaterials).EndInit();
            base.ResumeLayout(false);
        }

        private void FrmSystemFlowE_Load(object m_oSender, EventArgs m_oEventArgs)
        {
            // Captured on Load so the colour-change handler can restore it.
            this.formBackColor = base.BackColor;
            this.RefreshToolbar(this.toolbarMode);
        }

        /// <summary>
        /// Forwards this form and the mode to the form's GeneralPurpose instance, with an empty
        /// string as the third argument.
        /// </summary>
        private void RefreshToolbar(RefreshToolbarText m_iToolbarColor)
        {
            this.generalPurpose.RefreshColor(this, m_iToolbarColor, "");
        }

        /// <summary>
        /// Setting the parent colour away and back forces its BackColorChanged handlers to run even
        /// though the final colour is unchanged.
        /// </summary>
        private void RefreshParentColor()
        {
            Color backColor = base.ParentForm.BackColor;
            base.ParentForm.BackColor = Color.AliceBlue;
            base.ParentForm.BackColor = backColor;
        }

        private void FrmSystemFlowE_BackColorChanged(object m_oSender, EventArgs m_oE)
        {
            // The flag makes every second BackColorChanged a no-op, because restoring BackColor
            // below raises this event again; without it the handler would recurse and print twice.
            if (this.handleBackColorChange)
            {
                this.handleBackColorChange = false;
                // The main form signals a toolbar command by changing this form's back colour, so
                // the colour is put back before acting on the command.
                this.BackColor = this.formBackColor;
                // Only Print and Preview act; any other toolbar value just restores the colour.
                switch (FrmMain.pToolBar)
                {
                    case TableMovementText.Print:
                        this.printDirectly = true;
                        this.PrintFlow();
                        return;

                    case TableMovementText.Preview:
                        this.printDirectly = false;
                        this.PrintFlow();
                        return;

                    default:
                        return;
                }
            }
            else
            {
                // Re-arms the handler after the repeat event caused by restoring BackColor, so the
                // next signal from the main form is acted on.
                this.handleBackColorChange = true;
            }
        }

        /// <summary>
        /// Builds the report from the picture on the selected tab, titled with the form caption,
        /// then prints via the dialog or shows a preview depending on printDirectly.
        /// </summary>
        private void PrintFlow()
        {
            // The wait cursor covers report construction and is reset before either dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            RepMap reportMap = new RepMap();
            XRLabel labelReportTitle = reportMap.titleLabel;
            string text = this.Text;
            // The report title is the form caption as set in InitializeComponent.
            labelReportTitle.Text = text;
            // Indexes follow the order the tabs were added in InitializeComponent; reordering tabs
            // means updating these cases. An index outside 0..7 leaves the report image unset.
            switch (this.tabFlow.SelectedIndex)
            {
                case 0:
                    reportMap.mapPictureBox.Image = this.pictureGrowthConstruction.Image;
                    break;

                case 1:
                    reportMap.mapPictureBox.Image = this.pictureLeaf.Image;
                    break;

                case 2:
                    reportMap.mapPictureBox.Image = this.pictureGreenGreen.Image;
                    break;

                case 3:
                    reportMap.mapPictureBox.Image = this.pictureLearning.Image;
                    break;

                case 4:
                    reportMap.mapPictureBox.Image = this.pictureMaterialQuality.Image;
                    break;

                case 5:
                    reportMap.mapPictureBox.Image = this.pictureConclusion.Image;
                    break;

                case 6:
                    reportMap.mapPictureBox.Image = this.pictureThesis.Image;
                    break;

                case 7:
                    reportMap.mapPictureBox.Image = this.pictureMaterials.Image;
                    break;
            }
            reportMap.subtitleLabel.Text = "";
            Cursor.Current = Cursors.Default;
            // Both branches open a dialog from the same tool, and the report passed in already
            // holds the title and picture.
            ReportPrintTool tool = new ReportPrintTool(reportMap);
            if (this.printDirectly)
            {
                Cursor.Current = Cursors.Default;
                tool.PrintDialog();
            }
            else
            {
                tool.ShowPreviewDialog();
            }
        }

        private void FrmSystemFlowE_FormClosing(object m_oSender, FormClosingEventArgs m_oEvent)
        {
            // Flag and parent repaint are set before Dispose so the main form is updated while
            // this form still has a parent.
            FrmMain.pbMenu = true;
            // RefreshParentColor reads ParentForm without a check, so the form needs a parent form
            // at this point.
            this.RefreshParentColor();
            base.Dispose();
        }
    }
}
