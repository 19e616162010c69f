/*
 * Shows a borderless, topmost splash window whose progress bar is refreshed from a shared static
 * value on each paint, with caption and colour taken from FrmMain on load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public class FrmSplash : Form
    {
        private Label label1;
        private ProgressBar progressBar1;
        /// <summary>
        /// Static and shared by every splash; it is read only on Paint, so callers must set it and
        /// then repaint the form, keeping it within the bar's default 0–100 range.
        /// </summary>
        public static int piProgress;

        public FrmSplash()
        {
            this.InitializeComponent();

            // Resets shared progress so each new splash starts empty.
            piProgress = 0;
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(21, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(377, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "CalleZo";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;

            this.progressBar1.Location = new Point(21, 67);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(377, 17);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 2;

            this.AutoScaleBaseSize = new Size(6, 15);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(421, 96);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmSplash";
            this.TopMost = true;

            this.Load += new EventHandler(this.FrmSplash_Load);
            this.Paint += new PaintEventHandler(this.FrmTransMon_Paint);
            this.ResumeLayout(false);
        }

        private void FrmTransMon_Paint(object sender, PaintEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.progressBar1.Value = piProgress;
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            Cursor csr = Cursors.WaitCursor;

            Cursor.Current = csr;
            string st = "";
            try
            {
                // Any lookup failure is swallowed, leaving st empty so the designer caption stays.
                st = FrmMain.GetWord("ข้อความหน้าจอสแตนบาย");
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(st))
            {
                this.label1.Text = st;
            }
            this.BackColor = FrmMain.pcButtonColor;
        }
    }
}
