using System;
using System.Windows.Forms;

namespace LorveNia
{
    // Members the pieces call and no piece holds, written from their callers and names.
    public partial class FrmInventoryTR
    {
        // Activated and Enter (InitializeComponent) run ActionMenu_Click: the short names follow the members' order, FrmInventoryTR_Load the Load (FrmInventoryTR.cs:30),
        // then (the public LoadLabel keeping its name) ActionMenu_Click and InitCommands, then .Toolbar's settingToolbar, so
        // ActionMenu_Click is ActionMenu_Click, the Activated handler that FrmInventoryReq (FrmInventoryReq_Load Load, adgb, LoadLabel, FrmInventoryReq_Activated
        // FrmInventoryReq_Activated, InitializeQueries, .Load.cs:30-449) and FrmInventoryAdj (.Load.cs:32-365) hold in the same place.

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

        // The double-click on the lines grid's editor (aisq, advancedView_ValidateRow: .ItemLookup's advancedView_ValidateRow) opens the panel of the line's
        // type, as FrmInventoryReq's on its lines editor (adcg.DoubleClick, OnSelectDetailClick, FrmInventoryReq.LineEditors.cs:392-416)
        // opens its serial panel (ShowSerialDetail) for the first type and its goods-item panel (writeGoodsItem) for "I". Their
        // twins here are the two steps nothing called, line for line: .Reports' ShowSerialPanel (FrmInventoryReq.Serials.cs:513-525) and
        // .QuickDetail's ShowDetailInput (FrmInventoryReq.GoodsItems.cs:396-416).
        private void gridDetailsViewX() => ShowSerialPanel();
        private void gridDetailsViewI() => ShowDetailInput();
    }
}
