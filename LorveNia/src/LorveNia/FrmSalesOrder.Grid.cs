/*
 * Fills and maintains the sales order's detail lines, the list ypu, along with the pop-ups and the
 * report designer that work on them. Reference lines are read through the shared reader field ypp
 * from command yoh and appended row by row through the form's BindingContext. Totals are then
 * refreshed by SalesBottomSum, and FrmMain.ConnectionStd is opened when closed and closed again
 * after each read. Unit choices go through the ypz/ypy pop-up: setCalculatePopupFocus picks its
 * source, setDataSelector applies the choice, and SetPriceByUnit reprices the line. Handlers that
 * change data call SetEditMode only while both yqh and yqf are false, whereas
 * txtInputGrid_TextChanged acts only while one of them is true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        #region "ล้างชื่อรายการสินค้าในตาราง"
        /// <summary>
        /// Rebuilds the detail lines from the reader of yoh for PrefixID and then recomputes
        /// IC_AMOUNT on every line from quantity and price. Unlike LoadReferenceDetail, it does not
        /// call SalesBottomSum.
        /// </summary>
        private void ClearRowItemName(string PrefixID)
        {
            try
            {
                // The table is cleared only when the list already shows rows. Any failure while
                // clearing is ignored and loading still goes on.
                if (ypu.Count > 0)
                {
                    ytx.SalesDetail.Clear();
                }
            }
            catch
            {

            }
            yoh.Parameters["PrefDocNum"].Value = PrefixID;
            ypp = yoh.ExecuteReader();
            // Each reader row is appended as a new list row. An exception in one row is swallowed
            // and the loop moves on to the next.
            while (ypp.Read())
            {
                try
                {
                    this.BindingContext[ypu].AddNew();
                    ypv = (DataRowView)this.BindingContext[ypu].Current;
                    ypv["IM_ITEM"] = ypp["IM_ITEM"];
                    ypv["fs"] = "N";
                    ypv["fn"] = "0";
                    ypv["IM_DESC"] = ypp["IM_DESC"];
                    // IC_QTY, IC_QTY_Balance and IC_QTY_UNIT all start from the reader's
                    // IC_QTY_UNIT, and QtySelect starts at 0.
                    ypv["IC_QTY"] = ypp["IC_QTY_UNIT"];
                    ypv["IC_QTY_Balance"] = ypp["IC_QTY_UNIT"];
                    ypv["QtySelect"] = 0;
                    ypv["IM_PRICE_STD"] = ypp["IM_PRICE_STD"];
                    ypv["IC_PRICE"] = ypp["IC_PRICE"];
                    ypv["IC_COST"] = ypp["IC_COST"];
                    ypv["IC_AMOUNT"] = ypp["IC_AMOUNT"];
                    ypv["IC_SEQ_LINE_NUMBER"] = ypp["IC_SEQ_LINE_NUMBER"];
                    ypv["fu"] = ypp["fu"];
                    ypv["fv"] = ypp["fv"];
                    ypv["IC_UNIT_RATE"] = ypp["IC_UNIT_RATE"];
                    // PrefDocNum is taken from zdb.Text, not from the PrefixID argument.
                    ypv["PrefDocNum"] = zdb.Text;
                    ypv["IC_QTY_UNIT"] = ypp["IC_QTY_UNIT"];
                    ypv["ST_LINE_DISC_VALUE"] = ypp["ST_LINE_DISC_VALUE"];
                    ypv["IC_NET_AMOUNT"] = ypp["IC_NET_AMOUNT"];
                    ypv["IC_SIZE"] = ypp["IC_SIZE"];
                    ypv["IC_SN"] = ypp["IC_SN"];
                    ypv["IC_REF_TYPE"] = ypp["IC_REF_TYPE"];
                    ypv["ffTotalAmountTax"] = ypp["ffTotalAmountTax"];
                    ypv.EndEdit();
                }
                catch
                {
                }
            }
            ypp.Close();

            // The cast to double fails for DBNull or for any value not stored as a double, and
            // that factor then counts as 0.
            double x = 0.0d, y = 0.0d;
            for (int i = 0; i < (ypu.Count); i++)
            {
                try
                { x = (double)this.ypu[i].Row["IC_QTY"]; }
                catch
                { x = 0.0d; }
                try
                { y = (double)this.ypu[i].Row["IC_PRICE"]; }
                catch
                { y = 0.0d; }
                // The amount is quantity times price, rounded to FrmMain.piDecimal places with the
                // FrmMain.pMRound midpoint mode. For example, qty 3 at price 1.125 gives 3.375,
                // which rounds to 3.38 at two places. A zero or negative quantity or price gives
                // 0.
                if ((y > 0) && (x > 0))
                {
                    this.ypu[i].Row["IC_AMOUNT"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((double)x * (double)y), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    this.ypu[i].Row["IC_AMOUNT"] = 0;
                }
                this.ypu[i].EndEdit();
            }
        }

        /// <summary>
        /// ดึงรายการสินค้าของเอกสารอ้างอิงมาใส่ในตาราง
        /// </summary>
        /// <param name="refDocNumber">เลขที่เอกสารอ้างอิง</param>
        private void LoadReferenceDetail(string refDocNumber)
        {
            // The current detail table is cleared first, so the reference lines replace whatever
            // was on the order.
            try
            {
                ytx.SalesDetail.Clear();
            }
            catch
            {
            }
            yoh.Parameters["PrefDocNum"].Value = refDocNumber;
            // The shared connection is opened only when closed, and it is closed after reading
            // however it was found.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            ypp = yoh.ExecuteReader();
            while (ypp.Read())
            {
                try
                {
                    this.BindingContext[ypu].AddNew();
                    ypv = (DataRowView)this.BindingContext[ypu].Current;
                    ypv["IM_ITEM"] = ypp["IM_ITEM"];
                    ypv["fs"] = "N";
                    ypv["fn"] = "0";
                    ypv["IM_DESC"] = ypp["IM_DESC"];
                    // Here the reader's IC_QTY fills IC_QTY, IC_QTY_Balance and IC_QTY_UNIT, and
                    // IC_AMOUNT is copied as read rather than recomputed.
                    ypv["IC_QTY"] = ypp["IC_QTY"];
                    ypv["IC_QTY_Balance"] = ypp["IC_QTY"];
                    ypv["QtySelect"] = 0;
                    ypv["IM_PRICE_STD"] = ypp["IM_PRICE_STD"];
                    ypv["IC_PRICE"] = ypp["IC_PRICE"];
                    ypv["IC_COST"] = ypp["IC_COST"];
                    ypv["IC_AMOUNT"] = ypp["IC_AMOUNT"];
                    ypv["IC_SEQ_LINE_NUMBER"] = ypp["IC_SEQ_LINE_NUMBER"];
                    ypv["fu"] = ypp["fu"];
                    ypv["fv"] = ypp["fv"];
                    ypv["IC_UNIT_RATE"] = ypp["IC_UNIT_RATE"];
                    ypv["PrefDocNum"] = zdb.Text;
                    ypv["IC_QTY_UNIT"] = ypp["IC_QTY"];
                    ypv["IC_REMARK"] = ypp["IC_REMARK"];
                    ypv["IC_LOT_NO"] = ypp["IC_LOT_NO"];
                    ypv["IC_REF_TYPE"] = ypp["IC_REF_TYPE"];
                    // Line discount and size come from ytt at its current binding position, so
                    // every loaded line gets the same two values from that one row.
                    ypv["ST_LINE_DISC_VALUE"] = ytt[this.BindingContext[ytt].Position]["ST_LINE_DISC_VALUE"];
                    ypv["IC_SIZE"] = ytt[this.BindingContext[ytt].Position]["IC_SIZE"];
                    ypv.EndEdit();
                }
                catch
                {
                }
            }
            ypp.Close();
            FrmMain.ConnectionStd.Close();
            // Totals are refreshed once, after all lines are in.
            SalesBottomSum();
        }

        /// <summary>
        /// เพิ่มบรรทัดคำอธิบายของสินค้าที่เลือกต่อท้ายตาราง
        /// </summary>
        private void AddItemDescriptionLines()
        {
            // Works on the current list row. With no current row (-1), nothing is read.
            int position = this.BindingContext[ypu].Position;
            if (position == -1) return;
            int newPosition = -1;
            // Only the rows that ypo returns for the current row's IM_ITEM are appended.
            ypo.Parameters["IM_ITEM"].Value = ypu[position]["IM_ITEM"];
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            ypp = ypo.ExecuteReader();
            string description = "";
            while (ypp.Read())
            {
                try
                {
                    // Code and description are joined with a space, so the text is never empty
                    // when both columns read. Only a failure while reading gives an empty string,
                    // which skips that row.
                    description = ypp["IM_CODE"].ToString() + " " + ypp["IM_DESC"].ToString();
                }
                catch
                {
                    description = "";
                }
                if (!string.IsNullOrEmpty(description))
                {
                    this.BindingContext[ypu].AddNew();
                    // AddNew makes the new row current, so newPosition ends at the last row
                    // appended and stays -1 when none was added.
                    newPosition = this.BindingContext[ypu].Position;
                    ypu[newPosition]["IM_DESC"] = description;
                    ypu[newPosition].EndEdit();
                }
            }
            ypp.Close();
            // Edit mode is entered only when at least one line was appended and neither yqh nor
            // yqf is set.
            if (newPosition > position && !yqh && !yqf)
            {
                SetEditMode();
            }
            FrmMain.ConnectionStd.Close();
        }
        #endregion

        #region "พิมพ์"
        /// <summary>
        /// เมื่อมีการต้องการพิมพ์ใบสั่งขาย
        /// จะทำการ set typ ของ report ก่อนโดยจะเป็นการแยกว่าจะพิมพ์ใบไหน ใบขาย หรือ บิลวางบิล
        /// </summary>
        private void printBill()
        {
            zee = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Each run gets a new report and new data objects. Clone copies only the schema, so
            // the designer sees the fields but none of the order's rows.
            SODataSet SODs = new SODataSet();
            yoc = new DevExpress.XtraReports.UI.XtraReport();
            // yqe configures the report from the value selected in cbPayMode. A value that is not
            // an integer makes Int32.Parse throw.
            yqe.CreateReport(yoc, Int32.Parse(cbPayMode.SelectedValue.ToString()));

            // These four report tags get a header/detail data set. Any other tag gets a single
            // table cloned from yvn.Table.
            if (yoc.Tag.ToString() == "forSOAwiatpriceRepor" ||
                yoc.Tag.ToString() == "forSOAwiatpriceSimple" ||
                yoc.Tag.ToString() == "forSODepositReport" ||
                yoc.Tag.ToString() == "forSODepositSimple")
            {
                DataTable PodDc = ywm.Tables["SO_SalesHeader"].Clone();
                SODs.Tables.Add(PodDc);
                PodDc = ywm.Tables["SODetail"].Clone();
                SODs.Tables.Add(PodDc);

                DataColumn dc1, dc2;
                dc1 = SODs.Tables["SO_SalesHeader"].Columns["DocReportNumber"];
                dc2 = SODs.Tables["SODetail"].Columns["PrefDocNum"];

                DataRelation relCustOrder;
                // The relation links SO_SalesHeader.DocReportNumber to SODetail.PrefDocNum, so
                // each header row reaches its detail rows by document number.
                relCustOrder = new DataRelation("SODetail", dc1, dc2);
                SODs.Relations.Add(relCustOrder);

                yoc.DataSource = SODs;
                yoc.DataMember = "SO_SalesHeader";
            }
            else
            {
                DataTable PodDc = yvn.Table.Clone();
                yoc.DataSource = PodDc;
            }

            // The designer receives the same pay-mode id, with ysc as the report type.
            ReportDesigner dlg = new ReportDesigner();
            dlg.iID = Int32.Parse(cbPayMode.SelectedValue.ToString());
            dlg.szRepType = ysc;
            dlg.xrDesignPanel.OpenReport(yoc);
            try
            {
                dlg.ShowDialog();
            }
            finally
            {
                // The finally block runs after the dialog closes or if ShowDialog throws. A
                // non-empty szNewName from the designer reloads the report list before the dialog
                // is disposed.
                if (string.IsNullOrEmpty(dlg.szNewName) == false)
                {
                    RefreshReport(dlg.szNewName);
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Reloads the report choices into cbPayMode and reselects refreshName. This happens only
        /// on the first tab and only when the combo has a selection.
        /// </summary>
        private void RefreshReport(string refreshName)
        {
            int selectTab = yti.SelectedIndex;
            if (selectTab == 0)
            {
                int CurrentItem = cbPayMode.SelectedIndex;
                int tmp1 = -1;
                if (CurrentItem != tmp1)
                {
                    // cbPayMode is moved to ysf before yse is cleared, so the combo is not bound to a
                    // list being emptied.
                    cbPayMode.DataSource = ysf;
                    yse.Clear();
                    yqe.SetComboBoxRep(ysc, yse);
                    cbPayMode.DataSource = yse;
                    // FindString matches by prefix and returns -1 when no entry starts with
                    // refreshName, which leaves the combo with no selection.
                    cbPayMode.SelectedIndex = cbPayMode.FindString(refreshName);
                }
            }
        }

        /// <summary>
        /// Runs once the designer has loaded. It finds the design panel through the designer host's
        /// services and sets two properties of the open report.
        /// </summary>
        private void GetReport(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;
            // The properties are reached through TypeDescriptor, so they are resolved by name at
            // run time; both are set to false.
            PropertyDescriptor p1 = TypeDescriptor.GetProperties(panel.Report)["ReportUnit"];
            p1.SetValue(panel.Report, false);

            PropertyDescriptor p2 = TypeDescriptor.GetProperties(panel.Report)["ReportPrintOptions"];
            p2.SetValue(panel.Report, false);
        }

        #endregion

        #region "ตาราง"
        /// <summary>
        /// คลิกที่ตาราง
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_Click(object sender, EventArgs e)
        {
            // The reference pop-up yqb is shown at zdb only when ytt has rows.
            if (ytt.Count > 0)
            {
                yqb.Show(zdb);
            }
        }
        /// <summary>
        /// เมื่อมีการเลือกเอกสารอ้างอิง
        /// จะดึงรายการสินค้าของเอกสารนั้นมาใส่ในตาราง
        /// </summary>
        private void cleardtInventoryDescription()
        {
            // The pop-up is closed before the lines load. Edit mode is entered only when neither
            // yqh nor yqf is set.
            // A list that shows no row gives no cell value, and nothing is taken then.
            if (yqa.gridViewData.GetFocusedRowCellValue(yqa.gridColumnItem) == null) return;
            string pstr = yqa.gridViewData.GetFocusedRowCellValue(yqa.gridColumnItem).ToString();
            yqb.Close();
            // LoadReferenceDetail replaces all current lines with those of the chosen document,
            // and focus then goes to dtpSODate.
            LoadReferenceDetail(pstr);
            if (!yqh && !yqf)
            {
                SetEditMode();
            }
            dtpSODate.Focus();
        }

        private void EnableMiniStockGrid(bool enabled)
        {
            yya.Enabled = enabled;
        }

        /// <summary>
        /// Colours only the focused row's yyf cell, using the IC_REF_TYPE of row yrf. QT gives
        /// light blue, PO light gray, and SO or the Thai label light green; anything else keeps the
        /// default.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string refType = "";
            try
            {
                // A failed read leaves refType empty, which matches no colour.
                refType = ypu[yrf]["IC_REF_TYPE"].ToString();
            }
            catch
            {
            }
            if (e.RowHandle != view.FocusedRowHandle) return;
            if (e.Column.Name != yyf.Name) return;
            if (refType == "QT")
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            else if (refType == "PO")
            {
                e.Appearance.BackColor = Color.LightGray;
            }
            else if (refType == "SO" || refType == "ใบสั่งขาย")
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Acts only when the current row is the last row and holds a description without an item
        /// code, like the lines appended by AddItemDescriptionLines. The grid is then refreshed and
        /// the row's edit committed.
        /// </summary>
        private void CheckLastRow(object sender, EventArgs e)
        {
            int m = this.BindingContext[ypu].Position;
            if (m == -1) return;
            if (m != ypu.Count - 1) return;
            if (!string.IsNullOrEmpty(ypu[m]["IM_DESC"].ToString().Trim()) && string.IsNullOrEmpty(ypu[m]["IM_ITEM"].ToString().Trim()))
            {
                yya.Refresh();
                ypu[m].EndEdit();
            }
        }
        #endregion

        #region "เกิดขึ้นเมื่อมีการ กดปุ่ม  key"
        /// <summary>
        /// เมื่อมีการเลือก รายการสิ้นค้า ที่ Click ใน datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridMenu_Click(object sender, EventArgs e)
        {
            cleardtInventoryDescription();
        }
        /// <summary>
        /// เมื่อมีการเลือก รายการสิ้นค้า ด้วยปุ่ม F3 หรือ F11 ใน datagrid
        /// ปุ่ม F5 หรือ F6 จะปิดหน้าต่าง
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridMenU_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyValue 114 and 122 take the focused document, while 116 and 117 only close the
            // pop-up. Other keys do nothing.
            switch (e.KeyValue)
            {
                case 114: // ปุ่ม F3
                    cleardtInventoryDescription();
                    break;
                case 116: // ปุ่ม F5
                    yqb.Close();
                    dtpSODate.Focus();
                    break;
                case 117: // ปุ่ม F6
                    yqb.Close();
                    dtpSODate.Focus();
                    break;
                case 122:// ปุ่ม F11
                    cleardtInventoryDescription();
                    break;
            }
        }

        private void DetailValue_Changed(object sender, System.EventArgs e)
        {
            if (!yqh && !yqf)
            {
                SetEditMode();
                yqo = true;
            }
        }

        /// <summary>
        /// Unlike DetailValue_Changed, this sets yqk on every change, even when the flags block
        /// SetEditMode.
        /// </summary>
        private void CalculateValue_Changed(object sender, System.EventArgs e)
        {
            if (!yqh && !yqf)
            {
                SetEditMode();
                yqo = true;
            }
            yqk = true;
        }

        #endregion
        #region "หาตัวราคาจาก Invento"
        /// <summary>
        /// Loads InventoryR and InventoryLocationR for FrmMain.pdDate and rebinds gcInventory to
        /// yvx.
        /// </summary>
        private void GetInventoy()
        {
            // Nothing is loaded when ytx.Inventory already has 40000 rows or more, or when
            // FrmMain.pbIsInventory is false. The cursor is left untouched in both cases.
            if (ytx.Inventory.Rows.Count >= 40000) { return; }
            if (FrmMain.pbIsInventory == false) { return; }
            System.Windows.Forms.Cursor UserCursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = UserCursor;
            // Both result tables are emptied first, so a reload replaces rows rather than adding
            // to them.
            if (ytx.InventoryLocationR.Count > 0) { ytx.InventoryLocationR.Clear(); }
            if (ytx.InventoryR.Count > 0) { ytx.InventoryR.Clear(); }
            // gcInventory is unbound while its tables are cleared and reloaded, and rebound at the end.
            gcInventory.DataSource = null;
            ypf.Parameters["pdDateInventory"].Value = FrmMain.pdDate;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each load has its own try, so a failure in one is ignored and the other still loads.
            try
            {
                ytx.InventoryR.Load(ypf.ExecuteReader());
            }
            catch
            {

            }
            try
            {
                ytx.InventoryLocationR.Load(ypg.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            gcInventory.DataSource = yvx;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion


        #region "เมื่อทำการเปลี่ยน report ใบพิมพ์บิล ใบขาย ใบวางบิล "
        /// <summary>
        /// Keeps the inventory combo's text, reloads the inventory, reselects the same entry by
        /// exact match, and then calls RefreshDisplay. FindStringExact returns -1 when the text is
        /// gone, which clears the selection.
        /// </summary>
        private void ComboRunning_Change(object sender, System.EventArgs e)
        {
            string tmpValue = cboInventory.Text;
            GetInventoy();
            cboInventory.SelectedIndex = cboInventory.FindStringExact(tmpValue);
            RefreshDisplay();
        }
        #endregion
        #region "เริ่มต้น form "
        /// <summary>
        /// Acts only while yzv is enabled. It resizes TabGeneral through yqe and sets both
        /// FrmMain.pbIsDebtor and yqw to true.
        /// </summary>
        private void Display(object sender, System.EventArgs e)
        {
            if (yzv.Enabled)
            {
                yqe.RefreshAutoSize(this, "TabGeneral");
                FrmMain.pbIsDebtor = true;
                yqw = true;
            }
        }
        private void DisplayData()
        {
            yqe.GetCustomerTable(ytr.Buyer);
        }
        #endregion

        #region "เมื่อมีการเปลี่ยน ราคาน้ำหนัก"
        /// <summary>
        /// Spreads the total typed in tbSubTotal over the lines in proportion to each line's IC_AMOUNT
        /// minus IC_NET_AMOUNT, on top of the net amounts already there. It runs only while yqu is
        /// set and clears yqu after one spread, so later keystrokes change nothing until yqu is set
        /// again.
        /// </summary>
        private void txtTotalSumAmount_TextChanged(object sender, System.EventArgs e)
        {
            if (yqu == false) return;
            double x = 0;
            try
            {
                // Text that does not parse, and any typed total of 0 or less, leave x not above 0.
                // Nothing then changes and yqu stays set.
                double.TryParse(tbSubTotal.Text, out x);          }
            catch{}

            // In the first pass, sum adds up each line's IC_AMOUNT minus IC_NET_AMOUNT and y adds
            // up the net amounts. Values that are not doubles count as 0.
            double y = 0, m = 0, sum = 0, amount = 0 ;
            if (x > 0)
            {
                for (int i = 0; i < ypu.Count; i++)
                {
                    m = 0;
                    amount = 0;
                    try { m = (double)ypu[i]["IC_AMOUNT"]; }
                    catch { }

                    try { amount = (double)ypu[i]["IC_NET_AMOUNT"]; }
                    catch { }

                    m = m - amount;
                    if (m != 0) { sum = sum + m; }
                    y = y + amount;
                }

                // x becomes the part of the typed total left to spread beyond the current net
                // amounts, and y is reset to collect the shares given out below.
                x = x - y;
                y = 0;
                // Nothing is spread when that remainder is 0, or when several lines exist and
                // their differences total 0, since each share divides by sum. With a single line,
                // that line simply takes the typed total, as long as its IC_AMOUNT is not 0.
                if (x == 0 || (sum == 0 && ypu.Count > 1)) { return; }

                // In the second pass, l counts every row, including skipped ones, so the remainder
                // goes only to the list's last row. Only lines with a non-zero IC_AMOUNT are
                // changed.
                int l = 0;
                for (int i = 0; i < ypu.Count; i++)
                {
                    m = 0;
                    amount = 0;
                    try { m = (double)ypu[i]["IC_AMOUNT"]; }
                    catch { }

                    try { amount = (double)ypu[i]["IC_NET_AMOUNT"]; }
                    catch { }

                    if (m != 0)
                    {
                        // Earlier lines get x times their share of sum, rounded and added to their
                        // net amount. The last line gets x minus the shares already given, so
                        // rounding leftovers land there. Example: amounts 100 and 300, nets 0,
                        // typed 200. Then sum is 400, the first line gets 200*100/400 = 50, and
                        // the last gets 200 - 50 = 150.
                        if (l == ypu.Count - 1)
                        {
                            // ใส่ค่าแบบ สุดท้าย
                            m = Convert.ToDouble(Math.Round(Convert.ToDecimal(x - y + amount), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            m = Convert.ToDouble(Math.Round(Convert.ToDecimal(x * (m-amount)/sum), FrmMain.piDecimal, FrmMain.pMRound));
                            y = y + m;
                            m = Convert.ToDouble(Math.Round(Convert.ToDecimal(m + amount), FrmMain.piDecimal, FrmMain.pMRound));
                        }

                        ypu[i]["ST_LINE_DISC_VALUE"] = 0;
                        ypu[i]["IC_NET_AMOUNT"] = m;
                        ypu[i].EndEdit();
                    }
                    l++;
                }
                SalesBottomSum();
                // yqu is cleared only after a spread reaches this point. The early returns above
                // leave it set.
                yqu = false;
            }
        }
        #endregion

        #region "เมื่อมีการเปลี่ยนแปลงค่าการ์ด "

        /// <summary>
        /// Unlike the other change handlers, this one acts only while yqh or yqf is set.
        /// </summary>
        private void txtInputGrid_TextChanged(object sender, System.EventArgs e)
        {
            if (yqh == false && yqf == false) return;

            double x = 0, z;
            bool parsed = false;
            try
            {
                parsed = double.TryParse(tbTaxRegNo.Text, out x);
            }
            catch { }

            z = yrp;
            // Writes IC_SIZE to every row only when the text parses and the value differs from
            // the last one applied (yrp). Unparsable text applies nothing.
            if (parsed && x != z)
            {
                for (int i = 0; i < (ypu.Count); i++)
                {
                    ypu[i]["IC_SIZE"] = x;
                    ypu[i].EndEdit();
                }
                SalesBottomSum();
                // Example: with yrp at 2, the text "2" again applies nothing. The text "2.5"
                // writes 2.5 to IC_SIZE on every row, refreshes the totals and stores 2.5 in yrp.
                yrp = x;
            }
        }

        #endregion
        #region "เมื่อมีการกด Enter หรือ เลือกสินค้า ใน datagrid"
        /// <summary>
        /// With inventory enabled, jumps to the inventory tab at the current line's item. It stops
        /// when there are no lines, when the current line has no item code, or when yyb has no
        /// focused data row.
        /// </summary>
        private void TabSales_Enter(object sender, System.EventArgs e)
        {
            if (FrmMain.pbIsInventory)
            {
                if (ypu.Count <= 0) { return; }
                string tmpValue = ypu[this.BindingContext[ypu].Position]["IM_ITEM"].ToString().Trim();
                if (string.IsNullOrEmpty(tmpValue)) { return; }
                if (yyb.GetFocusedDataRow() == null) return;
                // Inventory is loaded only while yvx is still empty.
                if (yvx.Count == 0)
                {
                    GetInventoy();
                }
                // Tab 2 is selected and all toolbar buttons are disabled before the inventory list
                // is positioned on the item.
                yti.SelectedIndex = 2;
                EnableBtn(LorveNiaEnum.RefreshToolbarText.DisableAll);

                // Find returns -1 when the item is not in yvx.
                this.BindingContext[yvx].Position = yvx.Find(tmpValue);
            }
        }
        /// <summary>
        /// ใส่หน่วยที่เลือกจาก DatagridMenu ลงในตาราง แล้วคำนวณราคาตามหน่วย
        /// </summary>
        private void setDataSelector()
        {
            // Tab 0 writes to yyb's yyl column, any other tab to yyx's yzb column. The price is
            // set afterwards from the chosen unit.
            // A list that shows no row gives no cell value, and nothing is taken then.
            if (ypy.gridViewData.GetFocusedRowCellValue(ypy.gridColumnItem) == null) return;
            string pstr = ypy.gridViewData.GetFocusedRowCellValue(ypy.gridColumnItem).ToString();
            if (yxz.SelectedTabPageIndex == 0)
            {
                yyb.SetFocusedRowCellValue(yyl, ypy.gridViewData.GetFocusedRowCellValue(ypy.gridColumnItem));
                ypz.Close();
                yyb.Focus();
                yyb.FocusedColumn = yyl;
            }
            else
            {
                yyx.SetFocusedRowCellValue(yzb, ypy.gridViewData.GetFocusedRowCellValue(ypy.gridColumnItem));
                ypz.Close();
                yyx.Focus();
                yyx.FocusedColumn = yzb;
            }
            SetPriceByUnit(pstr);
            if (!yqh && !yqf)
            {
                SetEditMode();
                yqo = true;
            }
        }
        /// <summary>
        /// หาราคาสินค้าตามหน่วยที่เลือก แล้วคำนวณจำนวนเงินของบรรทัด
        /// </summary>
        /// <param name="unitCode">หน่วยที่เลือก</param>
        private void SetPriceByUnit(string unitCode)
        {
            // Works on row yrf, and only when its fv flag is true; other rows keep their price.
            if (!(bool)ypu[yrf]["fv"]) return;
            string itemCode = ypu[yrf]["IM_ITEM"].ToString();
            double price = FrmMain.GetPriceManyUnits(itemCode, unitCode);
            // A price of 0 from the unit lookup falls back to the item's IM_PRICE in yts. When the
            // item is not found there, the price stays 0.
            if (price == 0)
            {
                int index = yts.Find(itemCode);
                if (index != -1)
                {
                    price = (double)yts[index]["IM_PRICE"];
                }
            }
            double qty = 0;
            try
            {
                qty = (double)ypu[yrf].Row["IC_QTY"];
            }
            catch
            {
            }
            ypu[yrf].Row["IC_PRICE"] = price;
            // IC_PRICE is always written. The amount is quantity times price, rounded as
            // elsewhere; for example, qty 4 at 2.5 gives 10. A zero or unreadable quantity gives
            // 0, but unlike ClearRowItemName, a negative quantity still yields an amount.
            if (qty != 0)
            {
                ypu[yrf].Row["IC_AMOUNT"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                ypu[yrf].Row["IC_AMOUNT"] = 0;
            }
            ypu[yrf].EndEdit();
            SalesBottomSum();
        }
        /// <summary>
        /// เมื่อกด ปุ่ม ใน DatagridMenu
        /// Enter
        /// 115  (F4)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FillDataUM(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter applies the focused unit. F4 closes the pop-up and focuses yyb whichever tab
            // is selected. Other keys are ignored.
            switch (e.KeyValue)
            {
                case 13:  //enter 
                    setDataSelector();
                    break;
                case 115:  // F4
                    ypz.Close();
                    yyb.Focus();
                    break;
            }
        }
        private void CellDblclicked(object sender, System.EventArgs e)
        {
            setDataSelector();
        }
        #endregion
        #region "เครื่องคิดเลข"

        private void OpenCalculator(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            setCalculatePopupFocus();
        }

        private void DateYear_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter, Tab, Up and Down pass through; any other key opens the unit pop-up.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Tab || e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down) return;
            setCalculatePopupFocus();
        }

        private void DateYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking every key press as handled keeps typed characters out of the editor.
            e.Handled = true;
        }

        /// <summary>
        /// Chooses the pop-up's source for the current line, then shows ypz over yya at the focused
        /// cell of yyb on tab 0, or of yyx on any other tab. With no current line, nothing happens.
        /// </summary>
        private void setCalculatePopupFocus()
        {
            int end = this.BindingContext[ypu].Position;
            int m = -1;
            if (end == m) return;

            // Lines with fv set list the item's many units in ysu. Other lines use yst for
            // sales-order references, or the units of fu in ysv.
            bool blnIsItemCode = (bool)ypu[end]["fv"];

            if (blnIsItemCode)
            {
                string tmpIMITEM = ypu[end]["IM_ITEM"].ToString();
                FrmMain.SetDataGridComboUnitSetMany(tmpIMITEM, ysu);
                ypy.gridDataControl.DataSource = ysu;
            }
            else
            {
                // A reference type of SalesOrder, or the Thai label, fills yst through SetDataUM.
                // Otherwise ysv is cleared before being refilled, so units from an earlier line do
                // not remain.
                if (ypu[end]["IC_REF_TYPE"].ToString().Trim() == "SalesOrder" || ypu[end]["IC_REF_TYPE"].ToString().Trim() == "ใบสั่งขาย")
                {
                    SetDataUM();
                    ypy.gridDataControl.DataSource = yst;
                }
                else
                {
                    ysv.Clear();
                    FrmMain.SetComboBoxDataUN(ypu[end]["fu"].ToString(), ysv);
                    ypy.gridDataControl.DataSource = ysv;
                }
            }
            if (yxz.SelectedTabPageIndex == 0)
            {
                //gridViewScreen
                Rectangle r = FrmMain.GetCellRect(yyb, yyb.FocusedRowHandle, yyb.FocusedColumn);
                ypz.Show(yya, r);
            }
            else
            {
                //gridViewPrint
                Rectangle r = FrmMain.GetCellRect(yyx, yyx.FocusedRowHandle, yyx.FocusedColumn);
                ypz.Show(yya, r);
            }
        }
        #endregion

    }
}
