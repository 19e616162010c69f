/*
 * Manages the serial-number detail rows (ds) behind the finished-goods master rows in showdata.
 * ShowFGMasterData must run first: it filters ds to the selected master code and sets the defaults
 * that rows added by AddSerial inherit. When the grid is validated, CommitAll drops incomplete
 * rows and checks serials for duplicates, both within the grid and through cmd against the
 * database. The serial quantities are then written back to the master row's QtyS and PriceQ.
 * CheckMasterRemains checks the other way round: every stock-controlled master line must be
 * matched by its serial quantities.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Data.Odbc;
using DevExpress.XtraEditors;
namespace LorveNia
{
    public partial class FrmInventoryFG : MDIForm
    {
        #region Method
        private void ShowFGMasterData()
        {
            _iKey = 4;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.Detail);
            mtnPanel.BringToFront();
            // The master row at the current binding position supplies Code, Location and SysQty as
            // column defaults for new detail rows, so this must run again whenever that position
            // changes.
            sCode = showdata[BindingContext[showdata].Position]["Code"].ToString();
            sLocation = showdata[BindingContext[showdata].Position]["Location"].ToString();
            // An empty location falls back to the main form's default location.
            if (string.IsNullOrEmpty(sLocation)) sLocation = FrmMain.pszLocation;
            _dConvertUnit = (double)showdata[BindingContext[showdata].Position]["SysQty"];
            ds.Table.Columns["Code"].DefaultValue = sCode;
            ds.Table.Columns["Location"].DefaultValue = sLocation;
            ds.Table.Columns["SplitLine"].DefaultValue = cboSplitLine.Text;
            ds.Table.Columns["MUSD"].DefaultValue = _dConvertUnit;
            ds.Table.Columns["TxDate"].DefaultValue = dtpDate.Value.Date;
            // Single quotes are doubled so a code containing an apostrophe still gives a valid
            // filter expression.
            ds.RowFilter = "Code='" + sCode.Replace("'", "''") + "'";
        }
        private void GridView1_Validated(object sender, EventArgs e)
        {
            // A failed commit, such as a duplicate serial, returns before the master row is
            // touched or the grid is refreshed.
            if (!CommitAll()) return;
            if (bNewRecord || isEdit)
            {
                double dSum = 0;
                try
                {
                    // A summary that does not parse leaves dSum at 0.
                    double.TryParse((GridView1.Columns["QtyS"].SummaryItem.SummaryValue).ToString(), out dSum);
                    // Pack units are converted back: with a base-unit factor of 12, a sum of 24
                    // becomes 2, rounded to FrmMain.piDecimal places. An exception leaves dSum at
                    // whatever it held when thrown.
                    if ((bool)showdata[BindingContext[showdata].Position]["IsPackUnit"] == true)
                    {
                        double dConvert = FrmMain.GetBaseUnit(showdata[BindingContext[showdata].Position]["Code"].ToString(),
                                showdata[BindingContext[showdata].Position]["Unit"].ToString());
                        dSum = Convert.ToDouble(Math.Round(Convert.ToDecimal(dSum / dConvert), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                catch
                {
                }
                // PriceQ is the quantity times SysQty, so 2 × 1.5 gives 3. A zero sum writes 0
                // directly.
                if (dSum != 0)
                    showdata[BindingContext[showdata].Position]["PriceQ"] = Math.Round((dSum * _dConvertUnit), FrmMain.piDecimal, FrmMain.pMRound);
                else
                    showdata[BindingContext[showdata].Position]["PriceQ"] = 0;

                showdata[BindingContext[showdata].Position]["QtyS"] = dSum;
                showdata[BindingContext[showdata].Position].EndEdit();
                showdata_ListChanged();
            }

            ShowFGGrid();
        }
        private bool CommitAll()
        {
            // Closing the editor and updating the current row push any pending cell edit into ds
            // before it is checked.
            GridView1.CloseEditor();
            GridView1.UpdateCurrentRow();

            bool result = true;
            double dValue = 0;
            // The loop walks backwards so that a deletion does not shift the indexes still to be
            // visited. A row is deleted if its serial is blank or its QtyS is zero or unparseable.
            for (int i = ds.Count - 1; i >= 0; i--)
            {
                dValue = 0;
                try
                {
                    dValue = double.Parse(ds[i]["QtyS"].ToString());
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(ds[i]["SerialNumber"].ToString().Trim())
                    | dValue == 0)
                    ds[i].Delete();
            }


            string cItem = "";
            string sNumber = "";
            string _DupSerial = "";
            if (ds.Count > 0)
            {
                // Sorting puts equal serials next to each other, so comparing each row with the
                // one visited before it finds every in-grid duplicate. Each duplicate shows its
                // own message, and checking continues.
                ds.Sort = "SerialNumber";
                // The code comes from the last sorted row and is compared with each database
                // result below.
                sNumber = ds[ds.Count - 1]["Code"].ToString().Trim();
                for (int i = ds.Count - 1; i >= 0; i--)
                {
                    if (cItem == ds[i]["SerialNumber"].ToString().Trim())
                    {
                        MessageBox.Show(FrmMain.GetWord("FoundDuplicateSerial") + "\n" + cItem, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        result = false;
                        continue;
                    }
                    else if (string.IsNullOrEmpty(ds[i]["SerialNumber"].ToString().Trim()))
                    {
                        BindingContext[ds].RemoveAt(i);
                        continue;
                    }
                    cItem = ds[i]["SerialNumber"].ToString().Trim();
                }
                // The shared connection is opened only if it is closed, and it is closed again
                // after the loop.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
                for (int i = 0; i < ds.Count; i++)
                {
                    cItem = ds[i]["SerialNumber"].ToString().Trim();
                    cmd.Parameters["SerialNumber"].Value = cItem;
                    cmd.Parameters["TransId"].Value = ds[i]["TransId"];
                    _DupSerial = "";
                    try
                    {
                        _DupSerial = (string)cmd.ExecuteScalar();
                    }
                    catch
                    {
                    }
                    // When the scalar returned for this serial and TransId equals the code, the
                    // serial counts as a duplicate. A failed query leaves an empty result, which
                    // does not match.
                    if (sNumber == _DupSerial)
                    {
                        MessageBox.Show(FrmMain.GetWord("FoundDuplicateSerial") + "\n" + cItem, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        result = false;
                    }
                }
                FrmMain.ConnectionStd.Close();
                // Clearing the sort restores the grid's previous row order.
                ds.Sort = "";
            }
            return result;
        }
        private void AddSerial(object sender, EventArgs e)
        {
            // Both the starting serial and the row count are required. An unparseable count or
            // quantity becomes 0, and a count of 0 adds no rows.
            if (string.IsNullOrEmpty(txtSerial.Text) | string.IsNullOrEmpty(txtNum.Text)) return;
            string _serial = txtSerial.Text;
            int _Qty = 0;
            double _dQty = 0;
            try
            {
                int.TryParse(txtNum.Text, out _Qty);
            }
            catch
            {
            }
            try
            {
                double.TryParse(txtQty.Text, out _dQty);
            }
            catch
            {
            }
            for (int i = 1; i <= _Qty; i++)
            {
                // AddNew fills the new row with the ShowFGMasterData defaults and moves the
                // position onto it, so _Row addresses the new row.
                BindingContext[ds].AddNew();
                int _Row = BindingContext[ds].Position;
                ds[_Row]["SerialNumber"] = _serial;
                ds[_Row]["QtyS"] = _dQty;
                ds[_Row]["QtyM"] = _dQty;
                ds[_Row].EndEdit();
                // Each following serial is gp.AddNumber applied to the previous one. Afterwards
                // txtSerial holds the value after the last added row, ready for the next batch.
                _serial = gp.AddNumber(_serial);
            }
            // Outside new-record or edit mode, the change is saved immediately through
            // UpdateDataset.
            if (!bNewRecord & !isEdit)
            {
                UpdateDataset();
                bGridEdited = true;
            }
            txtSerial.Text = _serial;
        }
        private void Deleterows()
        {
            // bGridEdited and isDeleted are cleared while the row is removed and set again at the
            // end.
            bGridEdited = false;
            isDeleted = false;
            GridView1.CloseEditor();
            GridView1.UpdateCurrentRow();
            GridView1.Focus();
            GridView1.SelectRow(GridView1.FocusedRowHandle);
            // This removes the row at the current binding position, which is the focused grid row.
            BindingContext[ds].RemoveAt(BindingContext[ds].Position);
            GridView1.Focus();
            if (ds.Count > 0) GridView1.SelectRow(0);
            if (!bNewRecord & !isEdit) UpdateDataset();
            bGridEdited = true;
            isDeleted = true;
        }
        private bool CheckMasterRemains()
        {
            bool result = true;
            double total = 0;
            double _sDQty = 0;
            for (int i = 0; i < showdata.Count; i++)
            {
                // Only lines whose stock_control is "Y" are checked.
                if (showdata[i]["stock_control"].ToString() != "Y") continue;
                //Master qty in SN>0
                try
                {
                    // Pack-unit quantities are multiplied into base units and rounded to whole
                    // numbers, so 2 packs at factor 12 become 24. A failure sets 0, and lines
                    // without a positive quantity are skipped.
                    total = (double)showdata[i]["QtyS"];
                    if ((bool)showdata[i]["IsPackUnit"])
                    {
                        double _dConvertFactor = FrmMain.GetBaseUnit(showdata[i]["Code"].ToString(), showdata[i]["Unit"].ToString());
                        total = Convert.ToDouble(Math.Round(Convert.ToDecimal(total * _dConvertFactor), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    total = 0;
                }
                if (total <= 0) continue;

                string _code = showdata[i]["Code"].ToString();
                // When the method returns, ds is left filtered to the last code checked.
                ds.RowFilter = "Code='" + _code.Replace("'", "''") + "'";

                showdata[i]["DetailCount"] = ds.Count; showdata[i].EndEdit();
                try
                {
                    // If the sum cannot be computed, _sDQty keeps the value from the previous
                    // line.
                    _sDQty = (double)ds.Table.Compute("Sum(QtyS)", "Code='" + _code.Replace("'", "''") + "'");
                }
                catch
                {
                }
                // A line fails when it has no serial rows or when their QtyS total differs from
                // its base-unit quantity. Each failing line shows its own message.
                if (ds.Count == 0 || total != _sDQty)
                {
                    result = false;
                    MessageBox.Show(FrmMain.GetWord("SerialMismatch") + "\n" + _code, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            return result;
        }
        #endregion

        #region Event 
        private void addFactorToCombo(object sender, EventArgs e)
        {
            // The typed factor is added to the list only when no item matches it exactly, which
            // keeps duplicates out.
            int _iIndex = cboFactor.FindStringExact(cboFactor.Text);
            if (_iIndex == -1) cboFactor.Items.Add(cboFactor.Text);
        }
        #endregion
    }
}
