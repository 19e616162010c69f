/*
 * Handles two focus and key actions on the voucher form, both using state shared with its other
 * partial parts. Focusing the Quantity2 column on a row whose DRCR is 1 or 2 opens a modal
 * lot-number dialog for that row's item code, and Escape on the first tab moves focus to
 * cboVoucher1.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using LorveNia.Properties;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using LorveNia;

using DevExpress.XtraExport;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm
    {

        void gridViewMain_FocusedColumnChanged(object sender, EventArgs e)
        {
            // Position is -1 when the binding has no current row, such as an empty table.
            int rowcurrent = BindingContext[dtbVoucher].Position;
            if (rowcurrent != -1)
            {
                if (gridViewMain.FocusedColumn.FieldName == "Quantity2")
                {
                    if (dtbVoucher[rowcurrent]["DRCR"].ToString() == "1" || dtbVoucher[rowcurrent]["DRCR"].ToString() == "2")
                    {
                        using (FrmLotNumber frm = new FrmLotNumber())
                        {
                            frm.LoadData(dtbVoucher[rowcurrent]["ITEMCODE"].ToString(), 0);
                            frm.ShowDialog(this);
                        }
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    // fromEdit is true only while Select runs, so any handlers fired by that focus
                    // change can see it.
                    fromEdit = true;
                    cboVoucher1.Select();
                    fromEdit = false;
                }
            }
            // Passing every key on, Escape included, keeps normal key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
