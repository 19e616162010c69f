// Names the pieces of FrmPurchaseRTCS call under another spelling, joined to the pieces' methods. The
// obfuscated names follow the declaration order of the original class, piece by piece (3: ahlw; 4: ahlx to
// ahmd; 5: ahme to ahmu; 6: ahmv to ahob; 7: ahoc to ahoh; 8: ahoi to ahoz; 9: ahpa to ahpd; 10: ahpe to
// ahpx; 11 and 12 from ahpy, WndProc keeping its name; Events: ahrv, ahrw). Not yet complete: see the
// report of the purchase branch for what the screen still misses.
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>Outside add and edit, a change to a field begins the edit of the current record.</summary>
        private void ahlt() { NewRecord(); }
        private void Transaction_Edit() { NewRecord(); }
        private void ahmj() { RestoreRecord(); }
        private void ahmk(LorveNiaEnum.RefreshToolbarText state) { ChangeRefreshText(state); }
        private void ahmt(string tableNumber) { LoadPurchaseDetail(tableNumber); }
        private void ahob() { SubTotal(); }
        private void ahoc() { SetAmounts(); }
        private void ahoo() { ShowSerialDetail(); }
        private void ahox() { RemoveBlankSerial(); }
        private void ahql() { SelectLotNumber(); }
        private void ahri(object sender, EventArgs e) { Control_SetEdit(sender, e); }
            /// <summary>The save's running success flag under the word pieces' name.</summary>
        private bool saveSucceeded { get { return agyg; } set { agyg = value; } }
        // A failed statement of the save, under the word pieces' names: ahpp clears agyg, rolls back and
        // shows the message (as the sibling screens join their WriteErrLog to the same step).
        private void LogMessage(string message) { ahpp(message); }
        private void InsertErrorLog(string message) { ahpp(message); }
        private void WriteErrLog(string message) { ahpp(message); }
        private void ShowErrorMessage(string message) { ahpp(message); }
        private void MessageStore(string message) { ahpp(message); }

        // The designer's shared handlers of the header editors, as the sibling FrmSalesRTCS holds them:
        // outside add (agya) and edit (agxz) a user's key, selection or check begins the edit (ahlt) and
        // marks the record changed (agyi); Enter and Down move to the next control, Up to the previous.
        // A selection or check counts as the user's only after a key or click on it set its flag.
        private bool comboBoxTouched, checkBoxTouched;

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!agya && !agxz && e.KeyChar != 27 && e.KeyChar != '\r')
            {
                ahlt();
                agyi = true;
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (!agya && !agxz && e.KeyCode == Keys.Delete)
            {
                ahlt();
                agyi = true;
                return;
            }
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            comboBoxTouched = true;
        }

        private void ComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            comboBoxTouched = true;
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!agya && !agxz && comboBoxTouched)
            {
                ahlt();
                agyi = true;
            }
        }

        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            checkBoxTouched = true;
        }

        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            checkBoxTouched = true;
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!agya && !agxz && checkBoxTouched)
            {
                ahlt();
            }
            agyi = true;
            if (checkBoxTouched)
            {
                ahob();
            }
        }
}
}
