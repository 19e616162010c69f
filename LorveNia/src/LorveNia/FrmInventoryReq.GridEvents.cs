/*
 * Grid editing and form handlers for FrmInventoryReq. check_grid commits the open grid edit, drops
 * detail rows with no MatNo, flags repeated MatNo values and, only when none repeat, recomputes
 * the record total through calculateT. The blChange flag is set when a grid editor opens and
 * cleared when the grid loses focus or the editor closes, so the wholesale and editor-close
 * handlers react only to a real user edit. The department list reloads while keeping its
 * selection, and vendor text the list lacks is added to it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        #region GridView1

        /// <summary>
        /// Returns true only when no MatNo repeats; deleting blank rows and marking repeats are
        /// side effects on dvDet.
        /// </summary>
        bool check_grid()
        {
            // Commits the value still in the editor so dvDet holds what the user typed before it
            // is checked.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            bool b_true = false;
            int i;
            string s;
            string s1 = "";
            // Runs backwards because a deleted row leaves the view and later indices would shift.
            for (i = dvDet.Count - 1; i >= 0; i--)
            {
                try
                {
                    s = dvDet[i]["MatNo"].ToString().Trim();
                }
                catch
                {
                    s = "";
                }
                if (String.IsNullOrEmpty(s))
                {
                    dvDet[i].Delete();
                }
            }
            // Sorting puts equal numbers next to each other, so each row is compared with the
            // previous one; for A, B, B the second B is marked "wrong" and reported.
            dvDet.Sort = "MatNo";
            dvDet.RowFilter = "";
            for (i = 0; i < dvDet.Count; i++)
            {
                if (s1 != dvDet[i]["MatNo"].ToString().Trim())
                {
                    s1 = dvDet[i]["MatNo"].ToString().Trim();
                }
                else
                {
                    b_true = true;
                    MessageBox.Show(FrmMain.GetWord("材料號碼,重複輸入, 請重新輸入") + ": " + s1, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    dvDet[i]["wrong"] = true;
                    dvDet[i].EndEdit();
                }
            }
            if (b_true == false)
            {
                IsTaxChange = true;
                calculateT();
            }
            // Clears the sort and filter set above so the grid shows rows in their usual order
            // again.
            dvDet.Sort = "";
            dvDet.RowFilter = "";
            return !b_true;
        }

        /// <summary>
        /// Sums Amount over the visible rows into TotalAmt; a value that does not cast to double,
        /// such as DBNull, is skipped, so 10.5, DBNull and 4 give 14.5.
        /// </summary>
        void calculateT()
        {
            double dou_Sum = 0;
            int i;
            for (i = 0; i < dvDet.Count; i++)
            {
                try
                {
                    dou_Sum += (double)dvDet[i]["Amount"];
                }
                catch
                {
                }
            }
            // Writes to whichever record the binding context currently shows.
            drvRecord = (DataRowView)this.BindingContext[dvRecord].Current;

            drvRecord["TotalAmt"] = dou_Sum;
            drvRecord.EndEdit();
        }
        #endregion
        #region Wholesale
        /// <summary>
        /// Restores Ori_price_discuss when Wholesale is checked and sets the price to 0 when
        /// unchecked.
        /// </summary>
        private void ch_Wholesale_CheckedChanged(object sender, EventArgs e)
        {
            bool b = blChange;
            if (b)
            {
                gridView1.CloseEditor();
                gridView1.UpdateCurrentRow();
                DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                if ((bool)dr["ch_Wholesale"])
                {
                    dr["price_discuss"] = dr["Ori_price_discuss"];
                }
                else
                {
                    dr["price_discuss"] = 0;
                }
                dr.EndEdit();
                IsQtyChange = true;
            }
        }

        void gridView1_HiddenEditor(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            bool b = blChange;
            if (b)
            {
                gridView1.CloseEditor();
                gridView1.UpdateCurrentRow();
                // Cleared before CheckTotal so a later close without a new edit does not run it
                // again.
                blChange = false;
                CheckTotal();
            }
        }

        private void gridView1_ShowingEditor(object sender, EventArgs e)
        {
            blChange = true;
        }

        private void gridView1_LostFocus(object sender, EventArgs e)
        {
            blChange = false;
        }
        #endregion

        private void lookTermType_EditValueChanged(object sender, EventArgs e)
        {
            gp.RefreshAutoSize(this, "lookTermType");
            IsTermChange = true;
        }

        private void LoadLookDepartData()
        {
            FrmMain.LoadMiscTable();
            String s = "";
            Int32 a = lookDepartCode.SelectedIndex;
            if (a != -1)
            {
                s = lookDepartCode.SelectedValue.ToString();
            }

            IsCurrencyChange = false;
            // DataSource is cleared before the members change and rebinds to the refilled
            // arrayList3; the saved DepartCode is then selected again.
            lookDepartCode.DataSource = null;
            lookDepartCode.DisplayMember = "DepartName";
            lookDepartCode.ValueMember = "DepartCode";
            arrayList3.Clear();
            FrmMain.SetComboBoxData("埋頭盒", arrayList3);
            lookDepartCode.DataSource = arrayList3;
            if (String.IsNullOrEmpty(s))
            {
                lookDepartCode.SelectedIndex = -1;
            }
            else
            {
                lookDepartCode.SelectedValue = (object)s;
            }
        }

        /// <summary>
        /// Text typed into the box is added to its items if no exact match exists.
        /// </summary>
        private void lookVendorCode_Validating(object sender, EventArgs e)
        {
            Int32 ix = lookVendorCode.FindStringExact(lookVendorCode.Text);
            if (ix == -1)
            {
                lookVendorCode.Items.Add(lookVendorCode.Text);
            }
        }

        private void FrmInventoryReq_Paint(object sender, EventArgs e)
        {
            // Reloads the list each time it runs (FrmInventoryReq_Paint) until IsChangeData is set, so data the user
            // is editing is not overwritten.
            if (!IsChangeData)
            {
                LoadData();
            }
        }
    }

}
