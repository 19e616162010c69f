/*
 * A ComboBox for grid cells that turns the first of a pair of dialog keys, F16 and F15 (handled as
 * Tab and Shift+Tab), into a one-step move within the item list. It also notes when the drop-down
 * opens, and copies DataGridComboBoxColumn's static IsInEdit flag on each selection change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;

namespace DataGridNetPlus.ColumnStyles
{
    #region "DataGridComboBox"

    class DataGridComboBox : System.Windows.Forms.ComboBox
    {
        private bool EnterOK;
        private bool InEditMode;

        /// <summary>
        /// Alternates between dialog keys: while true, F15 or F16 moves the selection, and the
        /// following dialog key goes to base and sets it back.
        /// </summary>
        private bool FirstTime;

        #region " Constructor "

        public DataGridComboBox() : base()
        {
            DropDown += DataGridComboBox_DropDown;
            SelectedIndexChanged += DataGridComboBox_SelectedIndexChanged;
            EnterOK = true;
            InEditMode = false;
            FirstTime = true;
        }

        #endregion

        #region " Overrides "

        public override bool PreProcessMessage(ref Message msg)
        {
            return base.PreProcessMessage(ref msg);
        }

        #endregion

        #region " Event handlers "

        private void DataGridComboBox_DropDown(object sender, EventArgs e)
        {
            // Opening the list clears EnterOK; the next selection change sets it again.
            EnterOK = false;
        }

        private void DataGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnterOK = true;

            if ((ColumnStyles.DataGridComboBoxColumn.IsInEdit))
            {
                InEditMode = true;
            }
            else
            {
                InEditMode = false;
            }
        }

        #endregion

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (FirstTime)
            {
                // Moves up one item but never below index 0, so at index 0 the key changes
                // nothing.
                if (keyData == Keys.F15)
                {
                    //shift Tab
                    int NewIndex = SelectedIndex - 1;
                    // Ignore Shift+Tab when the index is at zero
                    if (NewIndex >= 0)
                    {
                        SelectedIndex = NewIndex;
                    }
                }
                else if (keyData == Keys.F16)
                {
                    //Tab
                    int NewIndex = SelectedIndex + 1;
                    // Stops at the last item: with 3 items at index 2, NewIndex 3 is clamped to 2.
                    // From no selection (-1), it selects item 0.
                    if (NewIndex >= Items.Count)
                    {
                        //end of list
                        NewIndex = Items.Count - 1;
                    }

                    SelectedIndex = NewIndex;
                }
                else
                {
                    return base.ProcessDialogKey(keyData);
                }

                FirstTime = false;
            }
            else
            {
                FirstTime = true;
                return base.ProcessDialogKey(keyData);
            }

            // After a move, the key is reported as not processed and never reaches base.
            return false;
        }
    }

    #endregion
}
