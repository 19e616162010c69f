using System;
using System.Windows.Forms;

namespace LorveNia
{
    // Steps of FrmInventoryTR: the save's decimal check, the sales units and the lines grid's panels.
    public partial class FrmInventoryTR
    {
        /// <summary>
        /// A save refuses lines whose quantity has more than two decimals.
        /// </summary>
        private bool check2DigitsDecimal()
        {
            for (int i = 0; i < dvInvenMaster.Count; i++)
            {
                double qty;
                try
                {
                    qty = (double)dvInvenMaster[i][bv.axad(16602)];
                }
                catch
                {
                    continue;
                }

                if (Math.Round(qty, 2) != qty)
                {
                    generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Order_Quantity);
                    this.BindingContext[dvInvenMaster].Position = i;
                    aisl.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The units a sales line (SL, RT) may take: those of its own unit, in aipl, which the unit
        /// picker shows and AddNewListItem falls back on.
        /// </summary>
        private void FillSalesUnits()
        {
            int pos = this.BindingContext[dvInvenMaster].Position;
            aipl.Clear();
            if (pos == -1)
            {
                return;
            }

            FrmMain.SetComboBoxDataUN(dvInvenMaster[pos][bv.axad(18387)].ToString(), aipl);
        }

        // The double-click on the lines grid's editor opens the panel of the line's type: the serial panel
        // (ShowSerialPanel) for the first type and the detail input (ShowDetailInput) for "I".
        private void gridDetailsViewX() => ShowSerialPanel();
        private void gridDetailsViewI() => ShowDetailInput();
    }
}
