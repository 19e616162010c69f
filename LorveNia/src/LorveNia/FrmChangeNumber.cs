using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// Asks for a new document number. The screen puts the current number in fph and reads fph
    /// back after ShowDialog: OK keeps what the user typed, Cancel (or closing) empties it, which
    /// the screens take as "no change".
    /// </summary>
    public class FrmChangeNumber : Form
    {
        internal TextBox fph = new TextBox();

        public FrmChangeNumber()
        {
            Button ok = new Button(), cancel = new Button();
            fph.SetBounds(12, 12, 260, 22);
            ok.SetBounds(116, 44, 75, 26);
            cancel.SetBounds(197, 44, 75, 26);
            ok.Text = "OK";
            cancel.Text = "Cancel";
            ok.DialogResult = DialogResult.OK;
            cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { fph, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(284, 82);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                fph.Text = "";
            }
            base.OnFormClosed(e);
        }
    }
}
