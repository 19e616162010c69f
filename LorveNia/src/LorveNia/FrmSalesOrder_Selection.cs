/*
 * Handles selection changes on the sales order form. Picking a customer code moves ytu to that
 * customer and copies its data. Picking a currency looks up a selling rate and stores it on the
 * current ytt row. The current line's product fills the description list yst. The file also loads
 * and shows the sub-inventory grid for a line. Several handlers share flags: EditRecord runs only
 * when yqh and yqf are both false, yqo is cleared while values change, and yqq and yqp gate the
 * two currency combos.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        private void RefreshDescriptionList()
        {
            string sDescp = "";
            string sDescpCust = "";
            int iPosition = this.BindingContext[ypu].Position;

            // The filter is cleared so that Find covers every product. An unknown code leaves both
            // descriptions empty, so yst ends up filled only from empty strings.
            yts.RowFilter = "";
            int iProd = yts.Find(ypu[iPosition]["Code"].ToString().Trim());
            if (iProd != -1)
            {
                sDescp = yts[iProd]["Tran_Descp"].ToString().Trim();
                sDescpCust = yts[iProd]["Descp_Cust"].ToString().Trim();
            }

            yst.Clear();
            FrmMain.SetComboBoxDataUN(sDescp, yst);
            FrmMain.SetComboBoxDataUN(sDescpCust, yst);
        }

        private void LookUpEditCode_EditValueChanged(object sender, EventArgs e)
        {
            // EditRecord and the customer change respond only while the lookup editor has focus,
            // so values set by code do not trigger them.
            if (yzv.EditorContainsFocus)
            {
                if (!yqh && !yqf)
                {
                    EditRecord();
                }
            }

            if (yzv.EditorContainsFocus)
            {
                SelectCustomer(yzv.EditValue);
            }
        }

        private void LookUpEditCode_Closed(object sender, ClosedEventArgs e)
        {
            // Closing the lookup's drop-down moves focus on to the next control.
            this.ProcessTabKey(true);
        }

        private void SelectCustomer(object oCode)
        {
            if (ytt.Count <= 0)
            {
                return;
            }

            // Find gives -1 for a code not in the list (a cleared lookup), and a Position of -1 is
            // taken as 0, the first customer; so nothing is selected or copied then.
            int iFound = ytu.Find(oCode);
            if (iFound == -1)
            {
                return;
            }

            BindingManagerBase bmCustomer = this.BindingContext[ytu];
            bmCustomer.Position = iFound;

            // yqp is cleared so that the local-currency combo ignores index changes made while the
            // customer data is copied; only its DropDown handler sets yqp again.
            yqp = false;
            if (!FrmMain.pbIsEmpty)
            {
                // The copy is skipped when FrmMain.pbIsEmpty is set, but ShowDebtorInfo runs
                // either way.
                rSalesCopyData();
            }
            ShowDebtorInfo();
        }

        private void SetExchangeRate(string sCurrency)
        {
            // The date goes through ToShortDateString and back to drop its time part. A rate of 0
            // becomes 1, and the message is shown only when a currency was actually given.
            yrm = FrmMain.GetSellingRate(sCurrency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));

            if (yrm == 0)
            {
                yrm = 1;
                if (!string.IsNullOrEmpty(sCurrency))
                {
                    yqe.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
                }
            }

            tbNetAmt2.Text = yrm.ToString();
            tbNetAmt2.Refresh();
            tbNettAmt.Text = tbNetAmt2.Text;

            // The currency and rate are stored only when a master row is current; the text boxes
            // are updated in either case.
            if (this.BindingContext[ytt].Position != -1)
            {
                ytt[this.BindingContext[ytt].Position]["Loc_RName"] = sCurrency;
                ytt[this.BindingContext[ytt].Position]["ex_rate_o"] = yrm;
            }
        }

        private void ComboBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            yqo = false;

            // The rate is looked up only when the user has focus on the combo. When yqq is false,
            // yqo stays false after this handler.
            if (cboInvAna5.Focused && yqq)
            {
                SetExchangeRate(cboInvAna5.SelectedValue.ToString());
            }

            if (yqq)
            {
                yqo = true;
                if (!yqh && !yqf)
                {
                    EditRecord();
                }
            }
        }

        private void ComboBoxLocCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            yqo = false;

            // This works like the handler above, gated by yqp, which only this combo's DropDown
            // sets, so changes made by code without a drop-down are ignored.
            if (zbq.Focused && yqp)
            {
                SetExchangeRate(zbq.SelectedValue.ToString());
            }

            if (yqp)
            {
                yqo = true;
                if (!yqh && !yqf)
                {
                    EditRecord();
                }
            }
        }

        private void ComboBoxLocCurrency_DropDown(object sender, EventArgs e)
        {
            yqp = true;
        }

        private void TabControl_Paint(object sender, PaintEventArgs e)
        {
            yqe.PaintTab(sender, e);
        }

        private void RollbackWithMessage(string sMessage)
        {
            // yqm is cleared before the rollback. A failed rollback, such as one with no open
            // transaction, is ignored so that the message is still shown.
            yqm = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void LoadInventoryCS(string sDocNo)
        {
            // The grid is detached while the table is reloaded and reattached to ywe afterwards.
            ywd.DataSource = null;

            try
            {
                if (ytx.InventoryCS.Rows.Count > 0)
                {
                    ytx.InventoryCS.Clear();
                }
            }
            catch
            {
            }

            yoy.Parameters["DocNo"].Value = sDocNo;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // Load errors are dropped. AcceptChanges then marks the loaded rows as unchanged,
                // so that only later edits count as changes.
                ytx.InventoryCS.Load(yoy.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
            ywd.DataSource = ywe;
            ytx.InventoryCS.AcceptChanges();
        }

        private void ShowInventoryCS()
        {
            if (!yqh && !yqf)
            {
                EditRecord();
                yqo = true;
            }

            yrg = 3;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            ywc.BringToFront();

            int iPosition = this.BindingContext[ypu].Position;
            yrs = ypu[iPosition]["Code"].ToString().Trim();

            // The defaults make every row added in the grid carry the current line's code and
            // sup_code and the document number from zdb.
            ywe.Table.Columns["memo2"].DefaultValue = "";
            ywe.Table.Columns["Amount"].DefaultValue = 0;
            ywe.Table.Columns["Code"].DefaultValue = yrs;
            ywe.Table.Columns["sup_code"].DefaultValue = ypu[iPosition]["sup_code"].ToString().Trim();
            ywe.Table.Columns["DocNo"].DefaultValue = zdb.Text;
            // Quotes are doubled for the filter syntax, so a code A'1 gives Code = 'A''1'.
            ywe.RowFilter = "Code = '" + yrs.Replace("'", "''") + "'";

            // When the line has no sub-inventory rows yet, one default row is added and committed
            // so that the grid is never empty.
            if (ywe.Count == 0)
            {
                this.BindingContext[ywe].AddNew();
                this.BindingContext[ywe].EndCurrentEdit();
            }

            yqe.GridColumnWidth(ywd, ywf, 4, 40);
        }
    }
}
