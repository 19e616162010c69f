using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmFileAuthority : Form
    {
        // Methods
        private void tabControlSecret_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckDataChange();
            // Toolbar state order: bIsEditing wins first, then any tab other than the first disables
            // everything, and only the first tab gets the apzd state.
            if (this.bIsEditing)
            {
                this.RefreshForm(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            else if (this.apzx.SelectedIndex != 0)
            {
                this.RefreshForm(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            else
            {
                this.RefreshForm(this.apzd);
            }
            // Change flags are cleared on a tab switch so an edit on the old tab can't make a
            // later Validating call startEdit.
            this.bLocationsTouched = false;
            this.bRangeTouched = false;
            this.bPmTouched = false;
        }

        private void RangeEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            // Enter moves focus to the next control, which raises Validating on this editor; the
            // flag is set first for any key.
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            this.bRangeTouched = true;
        }

        private void RangeEditor_MouseDown(object sender, MouseEventArgs e)
        {
            this.bRangeTouched = true;
        }

        private void RangeEditor_Validating(object sender, EventArgs e)
        {
            // Non-short-circuit &, so both operands are always evaluated; startEdit runs only when bIsEditing
            // is false and the range editors were touched.
            if (!this.bIsEditing & this.bRangeTouched)
            {
                this.startEdit();
            }
            this.bEditPending = true;
        }

        private void PmEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            this.bPmTouched = true;
        }

        private void PmEditor_MouseDown(object sender, MouseEventArgs e)
        {
            this.bPmTouched = true;
        }

        private void PmEditor_Validating(object sender, EventArgs e)
        {
            if (!this.bIsEditing & this.bPmTouched)
            {
                this.startEdit();
            }
            this.bEditPending = true;
        }

        private void RangeNavigators_Enter(object sender, EventArgs e)
        {
            // CheckDataChange runs only when both bIsEditing and bHandlersActive are set; the flags are reset either way.
            if (this.bIsEditing && this.bHandlersActive)
            {
                this.CheckDataChange();
            }
            this.bLocationsTouched = false;
            this.bRangeTouched = false;
        }

        private void RangeNavigators_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside 0 to 8 (for example -1 with nothing selected) leaves the current
            // panel in front.
            switch (this.aqaa.SelectedIndex)
            {
                case 0:
                    this.aqcv.BringToFront();
                    break;

                case 1:
                    this.aqcm.BringToFront();
                    break;

                case 2:
                    this.aqcn.BringToFront();
                    break;

                case 3:
                    this.aqco.BringToFront();
                    break;

                case 4:
                    this.aqcu.BringToFront();
                    break;

                case 5:
                    this.aqct.BringToFront();
                    break;

                case 6:
                    this.aqcp.BringToFront();
                    break;

                case 7:
                    this.aqcs.BringToFront();
                    break;

                case 8:
                    this.aqcq.BringToFront();
                    break;
            }
        }

        private void PmNavigators_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.aqdc.SelectedIndex)
            {
                case 0:
                    this.aqga.BringToFront();
                    break;

                case 1:
                    this.aqgb.BringToFront();
                    break;

                case 2:
                    this.aqgc.BringToFront();
                    break;

                case 3:
                    this.aqdf.BringToFront();
                    break;

                case 4:
                    this.aqfz.BringToFront();
                    break;

                case 5:
                    this.aqep.BringToFront();
                    break;

                case 6:
                    this.aqdm.BringToFront();
                    break;

                case 7:
                    this.aqeg.BringToFront();
                    break;

                case 8:
                    this.aqdt.BringToFront();
                    break;
            }
        }

        private void PmNavigators_Enter(object sender, EventArgs e)
        {
            if (this.bIsEditing && this.bHandlersActive)
            {
                this.CheckDataChange();
            }
            this.bPmTouched = false;
        }

        private void Locations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The change flag below is set for every key, not only Enter.
                SendKeys.Send(bv.axad(64415));
            }
            this.bLocationsTouched = true;
        }

        private void Locations_Validating(object sender, EventArgs e)
        {
            // Unlike the Range and Pm editors, bEditPending is set here only when startEdit has run.
            if (!this.bIsEditing & this.bLocationsTouched)
            {
                this.startEdit();
                this.bEditPending = true;
            }
        }

        private void Locations_MouseDown(object sender, MouseEventArgs e)
        {
            this.bLocationsTouched = true;
        }

        private void Locations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // startEdit runs before the position moves, so it acts on the record that was selected
            // before.
            if (!this.bIsEditing)
            {
                this.startEdit();
            }
            this.bLocationsTouched = false;
            this.bRangeTouched = false;
            this.bPmTouched = false;
            // bEditPending stays false while UpdateEditMenu reloads the editors and is set back to true afterwards;
            // the change flags are cleared first so the reload isn't counted as a user edit.
            this.bEditPending = false;
            // The row at the list's selected index becomes the current binding position, so the
            // list order must match the order of rows in aqgd.
            this.BindingContext[this.aqgd].Position = this.aqad.SelectedIndex;
            this.UpdateEditMenu();
            this.bEditPending = true;
        }
    }
}
