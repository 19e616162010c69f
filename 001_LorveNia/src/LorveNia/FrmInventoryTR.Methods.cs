using System;
using System.Windows.Forms;

namespace LorveNia
{
    // Members the pieces call and no piece holds, written from their callers and names.
    public partial class FrmInventoryTR
    {
        /// <summary>
        /// Activated and Enter (aivc): the toolbar follows the selected tab and the edit mode again
        /// (aiwb), and the tabs, hidden while the form is resized, are shown.
        /// </summary>
        private void aive(object sender, EventArgs e)
        {
            aiwb(sender, e);
            if (!aipt.Visible)
            {
                aipt.Visible = true;
            }
        }

        /// <summary>
        /// A save refuses lines whose quantity has more than two decimals.
        /// </summary>
        private bool check2DigitsDecimal()
        {
            for (int i = 0; i < ainm.Count; i++)
            {
                double qty;
                try
                {
                    qty = (double)ainm[i][bv.axad(16602)];
                }
                catch
                {
                    continue;
                }

                if (Math.Round(qty, 2) != qty)
                {
                    ainq.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Order_Quantity);
                    this.BindingContext[ainm].Position = i;
                    aisl.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The units a sales line (SL, RT) may take: those of its own unit, in aipl, which the unit
        /// picker shows and aiwu falls back on.
        /// </summary>
        private void FillSalesUnits()
        {
            int pos = this.BindingContext[ainm].Position;
            aipl.Clear();
            if (pos == -1)
            {
                return;
            }

            FrmMain.SetComboBoxDataUN(ainm[pos][bv.axad(18387)].ToString(), aipl);
        }

        /// <summary>
        /// The lines grid for a line of type X: its quantities are not typed in.
        /// </summary>
        private void gridDetailsViewX()
        {
            aisp.OptionsColumn.AllowEdit = false;
            aisr.OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// The lines grid for an item line (type I): its quantities are typed in.
        /// </summary>
        private void gridDetailsViewI()
        {
            aisp.OptionsColumn.AllowEdit = true;
            aisr.OptionsColumn.AllowEdit = true;
        }
    }
}
