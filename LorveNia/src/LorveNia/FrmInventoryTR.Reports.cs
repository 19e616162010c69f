/*
 * Turns inventory transfer documents into rows for printed reports and vouchers, and drives the
 * serial-number panel of the transfer form. PrepareTransferReport reads each document's lines
 * through ODBC commands on FrmMain.ConnectionStd and spreads them over aiqh rows of
 * FrmMain.piReportLine slots, calling BreakTransferReportRow to number a full row and open a
 * continuation row. PrepareListedTransferReport does the same for one posted document, taking its
 * lines from the filtered view aira. The voucher methods fill one header row in aisz and the kept
 * lines in aita. ShowSerialPanel loads an item's serials and filters aiqk to that item,
 * IsSerialCountValid compares serial counts with line quantities, and RestoreSerialList rebuilds
 * aiqk from dvStock. Rows are appended through BindingContext.AddNew, so each method reads the new
 * row's position right after adding it.
 */
using LorveNia.Properties;
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;
using SpreadsheetGear.Shapes;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.TextEditController;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraNavBar;

namespace LorveNia
{
    public partial class FrmInventoryTR : MDIForm
    {
        #region "Methods"
        /// <summary>
        /// Fills aiqh with one or more report rows per transfer document. Each row has
        /// FrmMain.piReportLine numbered slots, whose column keys end in 1, 2 and so on. A
        /// document's lines, their serial groups and their detail lines go into consecutive slots,
        /// and BreakTransferReportRow closes a full row and opens a continuation. Totals and the
        /// document number go on the document's last row. Every row carries a page number from a
        /// counter that runs on across all documents of one call.
        /// </summary>
        private void PrepareTransferReport()
        {
            FrmMain.SetReportLines(ailx);

            // Both captions are looked up once and reused as labels inside the detail text built
            // for bv.axad(33090) lines.
            string pszCaption1 = FrmMain.GetWord(bv.axad(47438));
            string pszCaption2 = FrmMain.GetWord(bv.axad(47424));
            string pszDescription = "";

            // All four commands below run on FrmMain.ConnectionStd, so it is opened here if needed
            // and closed once every document has been processed.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcDataReader dbReader;

            // SerialCommand returns a single count per document. That count is used only to tell
            // whether a full row is followed by more lines.
            OdbcCommand SerialCommand = new OdbcCommand(); SerialCommand.Connection = FrmMain.ConnectionStd;
            OdbcCommand OdbcCommand = new OdbcCommand(); OdbcCommand.Connection = FrmMain.ConnectionStd;

            SerialCommand.CommandText = bv.axad(995210);
            SerialCommand.Parameters.Add(bv.axad(110829), OdbcType.NVarChar, 15);

            // FrmMain.pszFalse is spliced into the command text between two fixed parts, while the
            // document key and the item code go in as parameters.
            OdbcCommand.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            OdbcCommand.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            OdbcCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            // OdbcCommand_1 supplies the rows whose bv.axad(33428) values the serial branch joins
            // into groups.
            OdbcCommand OdbcCommand_1 = new OdbcCommand(); OdbcCommand_1.Connection = FrmMain.ConnectionStd;
            OdbcCommand_1.CommandText = bv.axad(994844);
            OdbcCommand_1.Parameters.Add(bv.axad(110829), OdbcType.NVarChar, 15);
            OdbcCommand_1.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            int nrow;
            int irow;
            int itype;
            int iFind;
            int j;
            int cnt2;
            int nRows = 0;
            int nTotalRows;
            double Amount;
            double Amount1;
            double Cost;
            // These totals are declared outside the document loop and are reset at the start of
            // each document.
            double total_quantity = 0;
            double total_cost = 0;
            string ItemName;
            string strBatch;
            string colItemCode;
            string colDescription;
            string colUOM;
            string colQuantity;
            string colUnitCost;
            string colDiscount;
            string colAmount;
            string colBaseQuantity;

            // Rows left from an earlier run are removed first. An exception from Clear is ignored
            // and filling goes on.
            if (aiqf.Tables[bv.axad(58688)].Rows.Count > 0)
            {
                try
                {
                    aiqf.Tables[bv.axad(58688)].Clear();
                }
                catch
                {
                }
            }

            // With aiqp checked, every aiqd row from 0 to Count-1 is printed. Otherwise only the
            // current row is printed, so irow and itype are both its position. With aiqp checked
            // and aiqd empty, itype is -1 and the loop body never runs.
            if (aiqp.Checked == true)
            {
                itype = aiqd.Count - 1;
                irow = 0;
            }
            else
            {
                itype = this.BindingContext[aiqd].Position;
                irow = itype;
            }

            // ivalue is the page number and is not reset per document. A second document's first
            // row therefore continues after the first document's last page, e.g. pages 1 to 3 and
            // then 4.
            int ivalue = 1;

            for (int i1 = irow; i1 <= itype; i1++)
            {
                if (i1 > irow)
                {
                    // BreakTransferReportRow already advanced ivalue for each continuation row.
                    // The previous document's last row kept its value without advancing, so one
                    // step here gives the next document a new number.
                    ivalue = ivalue + 1;
                }

                total_quantity = 0;
                total_cost = 0;

                // Each document starts a fresh aiqh row. nrow is that row's position, and
                // BreakTransferReportRow moves it forward whenever the row fills.
                this.BindingContext[aiqh].AddNew();

                nrow = this.BindingContext[aiqh].Position;

                aiqh[nrow][bv.axad(18031)] = aiqd[i1][bv.axad(110829)];
                aiqh[nrow][bv.axad(18471)] = aiqd[i1][bv.axad(111354)];

                aiqh[nrow][bv.axad(18436)] = GetUnitDescription(aiqd[i1][bv.axad(111311)].ToString().Trim());
                aiqh[nrow][bv.axad(97896)] = GetUnitDescription(aiqd[i1][bv.axad(111312)].ToString().Trim());

                // Only the first row of a document gets bv.axad(110249). Continuation rows repeat
                // just the four header fields set in BreakTransferReportRow.
                aiqh[nrow][bv.axad(110249)] = aiqd[i1][bv.axad(33656)];

                // The same document key feeds all four commands, so the line reader, the count and
                // both detail readers work on one document.
                aimd.Parameters[bv.axad(110829)].Value = aiqd[i1][bv.axad(110829)];
                SerialCommand.Parameters[bv.axad(110829)].Value = aiqd[i1][bv.axad(110829)];
                OdbcCommand.Parameters[bv.axad(19073)].Value = aiqd[i1][bv.axad(110829)];
                OdbcCommand_1.Parameters[bv.axad(110829)].Value = aiqd[i1][bv.axad(110829)];

                nTotalRows = int.Parse(SerialCommand.ExecuteScalar().ToString());

                // nRows counts the lines read so far, the current one included. j is the next free
                // slot in the current aiqh row.
                nRows = 1;

                // dataReader is a member, not a local. It is closed after this document's last
                // line, before the next document reuses it.
                dataReader = aimd.ExecuteReader();

                j = 1;

                while (dataReader.Read() == true)
                {
                    // Each slot is a set of column keys built from a fixed part plus j. For
                    // example, with j = 3 the item code goes to bv.axad(4542) + "3".
                    colItemCode = bv.axad(4542) + j.ToString();
                    colDescription = bv.axad(4525) + j.ToString();
                    colUOM = bv.axad(18387) + j.ToString();
                    colQuantity = bv.axad(16602) + j.ToString();
                    colUnitCost = bv.axad(18361) + j.ToString();
                    colDiscount = bv.axad(16555) + j.ToString();
                    colAmount = bv.axad(18336) + j.ToString();
                    colBaseQuantity = bv.axad(17936) + j.ToString();

                    aiqh[nrow][colItemCode] = dataReader[bv.axad(4542)];
                    aiqh[nrow][colDescription] = dataReader[bv.axad(4525)];

                    // ItemName holds the line's unit text. It is reused below as the unit in every
                    // detail line of a bv.axad(33090) item.
                    ItemName = FrmMain.GetDescription(dataReader[bv.axad(18387)].ToString().Trim(), aipo);

                    aiqh[nrow][colUOM] = ItemName;

                    try
                    {
                        // An unparsable or empty value counts as 0 here and in the parses below,
                        // so a bad field prints 0 instead of stopping the report.
                        Amount = double.Parse(dataReader[bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        Amount = 0;
                    }

                    // The quantity column shows the number alone, or the number followed by
                    // bv.axad(4589) and the unit text just written to colUOM.
                    if (FrmMain.pbIsQuantityOnly == true)
                    {
                        aiqh[nrow][colQuantity] = Amount.ToString(FrmMain.pszNumberF0);
                    }
                    else
                    {
                        aiqh[nrow][colQuantity] = Amount.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + aiqh[nrow][colUOM].ToString().Trim();
                    }

                    // The quantity is added to the total before Amount is reused for the unit cost
                    // below. Swapping these steps would total unit costs instead.
                    total_quantity = total_quantity + Amount;

                    try
                    {
                        Amount = double.Parse(dataReader[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        Amount = 0;
                    }
                    aiqh[nrow][colUnitCost] = Amount.ToString(FrmMain.pszNumberF000);

                    try
                    {
                        Amount1 = double.Parse(dataReader[bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        Amount1 = 0;
                    }
                    aiqh[nrow][colDiscount] = Amount1.ToString(bv.axad(18363));

                    try
                    {
                        Cost = double.Parse(dataReader[bv.axad(18336)].ToString());
                    }
                    catch
                    {
                        Cost = 0;
                    }
                    // The printed amount is net of the discount: an amount of 100 with a discount
                    // of 5 prints 95.
                    Cost = Cost - Amount1;

                    aiqh[nrow][colAmount] = Cost.ToString(bv.axad(18363));

                    // For a bv.axad(18222) line, the rows from OdbcCommand_1 are joined into
                    // groups of FrmMain.piSerial values, each group in its own slot after the
                    // line's slot. With piSerial = 3 and values A, B, C, D, the next slot gets A,
                    // B and C joined by bv.axad(58858), and the slot after it gets D.
                    if (dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
                    {
                        j = j + 1;

                        OdbcCommand_1.Parameters[bv.axad(4542)].Value = dataReader[bv.axad(4542)];
                        dbReader = OdbcCommand_1.ExecuteReader();
                        // cnt2 counts the values in the group being built. At 0, the next value
                        // starts a new strBatch instead of being appended.
                        cnt2 = 0;
                        strBatch = "";

                        while (dbReader.Read() == true)
                        {
                            if (cnt2 == 0)
                            {
                                strBatch = dbReader[bv.axad(33428)].ToString().Trim();
                            }
                            else
                            {
                                strBatch = strBatch + bv.axad(58858) + dbReader[bv.axad(33428)].ToString().Trim();
                            }

                            // When the slot to write lies past the row's last slot, a continuation
                            // row is opened and the group goes on in its slot 1.
                            if (j > FrmMain.piReportLine)
                            {
                                BreakTransferReportRow(ref nrow, ref ivalue, i1);
                                j = 1;
                            }

                            colDescription = bv.axad(4525) + j.ToString();
                            // The growing group is rewritten into the same slot on every value, so
                            // the slot ends up holding the whole group.
                            aiqh[nrow][colDescription] = strBatch;

                            // If the row's last slot has just received a group's final value, the
                            // row is closed now. j becomes 0, and the step at cnt2 == piSerial
                            // below moves it to slot 1 of the new row.
                            if (j == FrmMain.piReportLine && cnt2 + 1 == FrmMain.piSerial)
                            {
                                BreakTransferReportRow(ref nrow, ref ivalue, i1);
                                j = 0;
                            }
                            cnt2 = cnt2 + 1;

                            if (cnt2 == FrmMain.piSerial)
                            {
                                cnt2 = 0;
                                j = j + 1;
                            }
                        }
                        // When the values ended exactly at a group boundary, j was already
                        // advanced to an unused slot, so it is moved back. The j + 1 at the end of
                        // the line loop then lands on the first free slot. With no values at all,
                        // the j + 1 above and this step cancel, leaving j unchanged.
                        if (cnt2 == 0)
                        {
                            j = j - 1;
                        }
                        dbReader.Close();
                    }

                    // For a bv.axad(33090) line, each row from OdbcCommand becomes one slot of
                    // text. The text holds the optional aipq and aipr descriptions with their
                    // captions, then the row's quantity and ItemName. If both descriptions are
                    // empty, the slot holds only the quantity part.
                    if (dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
                    {
                        j = j + 1;

                        OdbcCommand.Parameters[bv.axad(4542)].Value = dataReader[bv.axad(4542)];
                        dbReader = OdbcCommand.ExecuteReader();
                        strBatch = "";

                        while (dbReader.Read() == true)
                        {
                            try
                            {
                                Amount = double.Parse(dbReader[bv.axad(16602)].ToString());
                            }
                            catch
                            {
                                Amount = 0;
                            }
                            // strBatch is reset per row, unlike in the serial branch, because each
                            // row here fills a slot of its own.
                            strBatch = "";

                            pszDescription = FrmMain.GetDescription(dbReader[bv.axad(36322)].ToString().Trim(), aipq);

                            if (!string.IsNullOrEmpty(pszDescription))
                            {
                                strBatch = pszCaption1 + bv.axad(58848) + pszDescription;
                            }

                            pszDescription = FrmMain.GetDescription(dbReader[bv.axad(36280)].ToString().Trim(), aipr);

                            if (!string.IsNullOrEmpty(pszDescription))
                            {
                                if (!string.IsNullOrEmpty(strBatch))
                                {
                                    strBatch = strBatch + bv.axad(64276) + pszCaption2 + bv.axad(58848) + pszDescription;
                                }
                                else
                                {
                                    strBatch = pszCaption2 + bv.axad(58848) + pszDescription;
                                }
                            }

                            strBatch = strBatch + bv.axad(58855) + Amount.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + ItemName;
                            if (j > FrmMain.piReportLine)
                            {
                                BreakTransferReportRow(ref nrow, ref ivalue, i1);
                                j = 1;
                            }
                            colDescription = bv.axad(4525) + j.ToString();
                            aiqh[nrow][colDescription] = strBatch;

                            // The row is closed when its last slot is filled. j = 0 followed by
                            // the j + 1 below then starts the next detail row in slot 1 of the
                            // continuation row.
                            if (j == FrmMain.piReportLine)
                            {
                                BreakTransferReportRow(ref nrow, ref ivalue, i1);
                                j = 0;
                            }

                            j = j + 1;
                        }
                        // This undoes the last j + 1 so that the shared j + 1 at the end of the
                        // line loop is not applied twice. With no rows, the net change to j is 0.
                        j = j - 1;
                        dbReader.Close();
                    }

                    // Lines of type bv.axad(64356) or bv.axad(33145) add their bv.axad(16636)
                    // value to total_cost and get a base-quantity text in their slot.
                    if (dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            Amount = double.Parse(dataReader[bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            Amount = 0;
                        }

                        total_cost = total_cost + Amount;

                        iFind = adrpProduct.Find(dataReader[bv.axad(4542)]);

                        if (iFind != -1)
                        {
                            // If the line's unit is the same as the item's unit in adrpProduct, the label
                            // comes from the adrpProduct bv.axad(58779) column. Otherwise it comes from
                            // the adrpProduct unit. When the item is not found in adrpProduct, no base-quantity
                            // text is written.
                            if (dataReader[bv.axad(18387)].ToString().Trim() == adrpProduct[iFind][bv.axad(18387)].ToString().Trim())
                            {
                                aiqh[nrow][colBaseQuantity] = Amount.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(adrpProduct[iFind][bv.axad(58779)].ToString().Trim(), aipo);
                            }
                            else
                            {
                                aiqh[nrow][colBaseQuantity] = Amount.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(adrpProduct[iFind][bv.axad(18387)].ToString().Trim(), aipo);
                            }
                        }
                    }

                    if (j == FrmMain.piReportLine & nTotalRows > nRows)
                    {
                        BreakTransferReportRow(ref nrow, ref ivalue, i1);
                        j = 0;
                    }

                    j = j + 1;
                    nRows = nRows + 1;
                }

                dataReader.Close();

                // Only the document's last row gets bv.axad(20014), the document number fields,
                // the final page number and the two totals.
                aiqh[nrow][bv.axad(20014)] = "";

                aiqh[nrow][bv.axad(18120)] = aiqd[i1][bv.axad(111357)];
                aiqh[nrow][bv.axad(58857)] = ivalue;

                // The bv.axad(58461) column holds the document number after it has been passed
                // through generalPurpose.StrNumber.
                aiqh[nrow][bv.axad(58461)] = generalPurpose.StrNumber(aiqd[i1][bv.axad(111357)].ToString().Trim());

                // total_quantity sums the raw quantities of all lines. total_cost sums
                // bv.axad(16636) only for the two line types handled above.
                aiqh[nrow][bv.axad(58443)] = total_quantity;
                aiqh[nrow][bv.axad(58439)] = total_cost;

                // A failed commit is shown as a warning, and the loop moves on to the next
                // document.
                try
                {
                    aiqh[nrow].EndEdit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The connection is closed here even if it was already open when the method started.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Closes the current report row with the page number and opens a continuation row with
        /// the same header fields as document i1.
        /// </summary>
        private void BreakTransferReportRow(ref int nrow, ref int ivalue, int i1)
        {
            // The row's pending edit is committed before the page number is set, then committed
            // again, so the closed row keeps both its slot content and its page number.
            aiqh[nrow].EndEdit();

            aiqh[nrow][bv.axad(58857)] = ivalue;
            aiqh[nrow].EndEdit();

            // ivalue is passed by ref, so the caller's page counter advances with every
            // continuation row.
            ivalue = ivalue + 1;

            // nrow is passed by ref and moved to the new row, so the caller's later writes land
            // there.
            this.BindingContext[aiqh].AddNew();

            nrow = this.BindingContext[aiqh].Position;

            // Only these four header fields are repeated. The caller writes the totals and closing
            // fields on the document's last row.
            aiqh[nrow][bv.axad(18031)] = aiqd[i1][bv.axad(110829)];
            aiqh[nrow][bv.axad(18471)] = aiqd[i1][bv.axad(111354)];

            aiqh[nrow][bv.axad(18436)] = GetUnitDescription(aiqd[i1][bv.axad(111311)].ToString().Trim());
            aiqh[nrow][bv.axad(97896)] = GetUnitDescription(aiqd[i1][bv.axad(111312)].ToString().Trim());
        }

        /// <summary>
        /// Fills the voucher header (aisz) and the line table (aita) from the current document and
        /// its lines in dvInvenMaster.
        /// </summary>
        private void PrepareTransferVoucher()
        {
            try
            {
                // Both tables are emptied before refilling, so only one document appears. Errors
                // from Clear are ignored.
                dsInvenR.Tables[bv.axad(743180)].Clear();
            }
            catch
            {
            }
            try
            {
                dsInvenR.Tables[bv.axad(743255)].Clear();
            }
            catch
            {
            }

            // The single header row comes from aiqd's current position, while the loop below reads
            // its lines from dvInvenMaster.
            this.BindingContext[aisz].AddNew();

            int nrow = this.BindingContext[aisz].Position;
            int iCurrent = this.BindingContext[aiqd].Position;
            aisz[nrow][bv.axad(19073)] = aiqd[iCurrent][bv.axad(110829)];
            aisz[nrow][bv.axad(36002)] = aiqd[iCurrent][bv.axad(111354)];
            aisz[nrow][bv.axad(20400)] = GetUnitDescription(aiqd[iCurrent][bv.axad(111311)].ToString().Trim());
            aisz[nrow][bv.axad(85885)] = GetUnitDescription(aiqd[iCurrent][bv.axad(111312)].ToString().Trim());
            aisz[nrow][bv.axad(33656)] = aiqd[iCurrent][bv.axad(33656)];
            aisz[nrow][bv.axad(113893)] = aiqd[iCurrent][bv.axad(111357)];

            aisz[nrow].EndEdit();

            double dQuantity;
            string strResult;
            string strItem;
            string strLastItem = "";

            // Rows are filtered as follows: a row with an item code and a nonzero quantity is kept
            // and becomes the anchor; a blank-code row is kept only while an anchor is set. For A
            // (qty 2), blank, B (qty 0), blank, the result keeps A and the first blank row.
            for (int ndx = 0; ndx < dvInvenMaster.Count; ndx++)
            {
                strItem = dvInvenMaster[ndx][bv.axad(4542)].ToString();

                try
                {
                    dQuantity = double.Parse(dvInvenMaster[ndx][bv.axad(16602)].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                // A blank-code row with no anchor is skipped, and so is a run of leading blank
                // rows.
                if (string.IsNullOrEmpty(strItem) && string.IsNullOrEmpty(strLastItem))
                {
                    continue;
                }

                // An item row with zero quantity is dropped and clears the anchor, so blank rows
                // following it are dropped too. A blank row with zero quantity falls through and
                // is kept.
                if (dQuantity == 0)
                {
                    if (!string.IsNullOrEmpty(strItem))
                    {
                        strLastItem = "";
                        continue;
                    }
                }
                else
                {
                    // A blank-code row with a nonzero quantity sets the anchor to empty, so it is
                    // kept but blank rows after it are skipped.
                    strLastItem = strItem;
                }

                //insert new row
                this.BindingContext[aita].AddNew();
                nrow = this.BindingContext[aita].Position;

                // Each line carries the document key of the header row.
                aita[nrow][bv.axad(19073)] = aiqd[iCurrent][bv.axad(110829)];
                aita[nrow][bv.axad(4542)] = dvInvenMaster[ndx][bv.axad(4542)];
                aita[nrow][bv.axad(4525)] = dvInvenMaster[ndx][bv.axad(4525)];

                strResult = FrmMain.GetDescription(dvInvenMaster[ndx][bv.axad(18387)].ToString().Trim(), aipo);

                aita[nrow][bv.axad(18387)] = strResult;

                try
                {
                    dQuantity = double.Parse(dvInvenMaster[ndx][bv.axad(16602)].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                // Numeric fields are copied only for a positive quantity. Other kept rows, such as
                // blank continuation rows or rows with a negative quantity, get DBNull and print
                // without numbers. Note that bv.axad(84158) is filled from the bv.axad(18361)
                // column.
                if (dQuantity > 0)
                {
                    aita[nrow][bv.axad(16602)] = dvInvenMaster[ndx][bv.axad(16602)];
                    aita[nrow][bv.axad(16636)] = dvInvenMaster[ndx][bv.axad(16636)];
                    aita[nrow][bv.axad(84158)] = dvInvenMaster[ndx][bv.axad(18361)];
                    aita[nrow][bv.axad(18336)] = dvInvenMaster[ndx][bv.axad(18336)];
                }
                else
                {
                    aita[nrow][bv.axad(16602)] = DBNull.Value;
                    aita[nrow][bv.axad(16636)] = DBNull.Value;
                    aita[nrow][bv.axad(84158)] = DBNull.Value;
                    aita[nrow][bv.axad(18336)] = DBNull.Value;
                }

                aita[nrow].EndEdit();
            }
        }

        /// <summary>
        /// Same layout as PrepareTransferReport, but the lines come from the filtered view aira
        /// instead of a command, and only the current document in dvInvenMasterPosted is printed.
        /// </summary>
        private void PrepareListedTransferReport()
        {
            // Layout and slot columns match PrepareTransferReport, but there is no serial or
            // detail-line expansion, so each aira row takes exactly one slot.
            FrmMain.SetReportLines(ailx);

            int j;
            int iFind;
            int nRows;
            int nTotalRows;
            int n;
            double bi1;
            double dDiscount;
            double dAmount;
            // The totals are set to 0 once, before the block loop. Since that loop runs once, they
            // cover exactly one document.
            double total_quantity = 0;
            double total_cost = 0;
            string strResult;
            string colItemCode;
            string colDescription;
            string colUOM;
            string colQuantity;
            string colUnitCost;
            string colDiscount;
            string colAmount;
            string colBaseQuantity;

            if (aiqf.Tables[bv.axad(58688)].Rows.Count > 0)
            {
                try
                {
                    aiqf.Tables[bv.axad(58688)].Clear();
                }
                catch
                {
                }
            }

            int lastRow = this.BindingContext[dvInvenMasterPosted].Position;
            // firstRow equals lastRow, so the block loop always runs exactly once, for the current
            // dvInvenMasterPosted row.
            int firstRow = lastRow;
            int lastCount = 1;

            // The RowFilter restricts aira to the lines of the current document key. Replace is
            // applied to the key before it is placed between the two fixed filter parts.
            aira.RowFilter = bv.axad(995031) + dvInvenMasterPosted[lastRow][bv.axad(110829)].ToString().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

            for (int blockNum = firstRow; blockNum <= lastRow; blockNum++)
            {
                // The first aiqh row of the block gets the header fields and bv.axad(110249).
                // Continuation rows get only the four header fields copied in the break step
                // below.
                this.BindingContext[aiqh].AddNew();
                j = this.BindingContext[aiqh].Position;

                aiqh[j][bv.axad(18031)] = dvInvenMasterPosted[blockNum][bv.axad(110829)];
                aiqh[j][bv.axad(18471)] = dvInvenMasterPosted[blockNum][bv.axad(111354)];

                aiqh[j][bv.axad(18436)] = GetUnitDescription(dvInvenMasterPosted[blockNum][bv.axad(111311)].ToString().Trim());
                aiqh[j][bv.axad(97896)] = GetUnitDescription(dvInvenMasterPosted[blockNum][bv.axad(111312)].ToString().Trim());

                aiqh[j][bv.axad(110249)] = dvInvenMasterPosted[blockNum][bv.axad(33656)];

                // nTotalRows is the count of the filtered view, which takes the place of the count
                // command used by PrepareTransferReport.
                nTotalRows = aira.Count; // total rows
                nRows = 1;
                // n is the slot within the current aiqh row. lastCount, starting at 1, is the page
                // number of that row.
                n = 1;

                for (int bw = 0; bw < aira.Count; bw++)
                {
                    colItemCode = bv.axad(4542) + n.ToString();
                    colDescription = bv.axad(4525) + n.ToString();
                    colUOM = bv.axad(18387) + n.ToString();
                    colQuantity = bv.axad(16602) + n.ToString();
                    colUnitCost = bv.axad(18361) + n.ToString();
                    colDiscount = bv.axad(16555) + n.ToString();
                    colAmount = bv.axad(18336) + n.ToString();
                    colBaseQuantity = bv.axad(17936) + n.ToString();

                    aiqh[j][colItemCode] = aira[bw][bv.axad(4542)];
                    aiqh[j][colDescription] = aira[bw][bv.axad(4525)];

                    strResult = FrmMain.GetDescription(aira[bw][bv.axad(18387)].ToString().Trim(), aipo);

                    aiqh[j][colUOM] = strResult;

                    try
                    {
                        bi1 = double.Parse(aira[bw][bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        bi1 = 0;
                    }

                    if (FrmMain.pbIsQuantityOnly == true)
                    {
                        aiqh[j][colQuantity] = bi1.ToString(FrmMain.pszNumberF0);
                    }
                    else
                    {
                        aiqh[j][colQuantity] = bi1.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + aiqh[j][colUOM].ToString().Trim();
                    }

                    // The quantity is totalled before bi1 is reused for the unit cost.
                    total_quantity = total_quantity + bi1;
                    try
                    {
                        bi1 = double.Parse(aira[bw][bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        bi1 = 0;
                    }

                    aiqh[j][colUnitCost] = bi1.ToString(FrmMain.pszNumberF000);

                    try
                    {
                        dDiscount = double.Parse(aira[bw][bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        dDiscount = 0;
                    }

                    aiqh[j][colDiscount] = dDiscount.ToString(bv.axad(18363));

                    try
                    {
                        dAmount = double.Parse(aira[bw][bv.axad(18336)].ToString());
                    }
                    catch
                    {
                        dAmount = 0;
                    }
                    // The printed amount is net of the discount, as in PrepareTransferReport.
                    dAmount = dAmount - dDiscount;

                    aiqh[j][colAmount] = dAmount.ToString(bv.axad(18363));

                    // The base-quantity text follows the same rule as PrepareTransferReport. If
                    // the item is missing from adrpProduct, nothing is written but the cost still
                    // counts.
                    if (aira[bw][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aira[bw][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            bi1 = double.Parse(aira[bw][bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            bi1 = 0;
                        }
                        total_cost = total_cost + bi1;

                        iFind = adrpProduct.Find(aira[bw][bv.axad(4542)]);

                        if (iFind != -1)
                        {
                            if (aira[bw][bv.axad(18387)].ToString().Trim() == adrpProduct[iFind][bv.axad(18387)].ToString().Trim())
                            {
                                aiqh[j][colBaseQuantity] = bi1.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(adrpProduct[iFind][bv.axad(58779)].ToString().Trim(), aipo);
                            }
                            else
                            {
                                aiqh[j][colBaseQuantity] =
                                    bi1.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(adrpProduct[iFind][bv.axad(18387)].ToString().Trim(), aipo);
                            }
                        }
                    }

                    // This is the same break rule as PrepareTransferReport, inlined here: a full
                    // row is closed with its page number and a continuation row is opened, but
                    // only while lines remain. With piReportLine = 5 and 7 lines, rows get pages 1
                    // and 2.
                    if (n == FrmMain.piReportLine & nTotalRows > nRows)
                    {
                        aiqh[j].EndEdit();

                        aiqh[j][bv.axad(58857)] = lastCount;
                        aiqh[j].EndEdit();

                        lastCount = lastCount + 1;

                        this.BindingContext[aiqh].AddNew();

                        j = this.BindingContext[aiqh].Position;

                        aiqh[j][bv.axad(18031)] = dvInvenMasterPosted[blockNum][bv.axad(110829)];
                        aiqh[j][bv.axad(18471)] = dvInvenMasterPosted[blockNum][bv.axad(111354)];

                        aiqh[j][bv.axad(18436)] = GetUnitDescription(dvInvenMasterPosted[blockNum][bv.axad(111311)].ToString().Trim());
                        aiqh[j][bv.axad(97896)] = GetUnitDescription(dvInvenMasterPosted[blockNum][bv.axad(111312)].ToString().Trim());

                        n = 0;
                    }

                    n = n + 1;
                    nRows = nRows + 1;
                }

                // Closing fields, page number and totals go only on the last row of the document.
                aiqh[j][bv.axad(20014)] = "";

                aiqh[j][bv.axad(18120)] = dvInvenMasterPosted[blockNum][bv.axad(111357)];
                aiqh[j][bv.axad(58857)] = lastCount;

                aiqh[j][bv.axad(58461)] = generalPurpose.StrNumber(dvInvenMasterPosted[blockNum][bv.axad(111357)].ToString().Trim());

                aiqh[j][bv.axad(58443)] = total_quantity;
                aiqh[j][bv.axad(58439)] = total_cost;

                try
                {
                    aiqh[j].EndEdit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Listed version of PrepareTransferVoucher. It reads the lines from aira filtered by the
        /// current dvInvenMasterPosted document.
        /// </summary>
        private void PrepareListedTransferVoucher()
        {
            try
            {
                dsInvenR.Tables[bv.axad(743180)].Clear();
            }
            catch
            {
            }
            try
            {
                dsInvenR.Tables[bv.axad(743255)].Clear();
            }
            catch
            {
            }

            // The header row is added before the position check, so it exists even when the method
            // returns early.
            this.BindingContext[aisz].AddNew();

            int nrow = this.BindingContext[aisz].Position;
            int iCurrent = this.BindingContext[dvInvenMasterPosted].Position;
            // With no current posted document, the position is -1 and nothing more is filled.
            if (iCurrent == -1)
                return;

            aisz[nrow][bv.axad(19073)] = dvInvenMasterPosted[iCurrent][bv.axad(110829)];
            aisz[nrow][bv.axad(36002)] = dvInvenMasterPosted[iCurrent][bv.axad(111354)];
            aisz[nrow][bv.axad(20400)] = GetUnitDescription(dvInvenMasterPosted[iCurrent][bv.axad(111311)].ToString().Trim());
            aisz[nrow][bv.axad(85885)] = GetUnitDescription(dvInvenMasterPosted[iCurrent][bv.axad(111312)].ToString().Trim());
            aisz[nrow][bv.axad(33656)] = dvInvenMasterPosted[iCurrent][bv.axad(33656)];
            aisz[nrow][bv.axad(113893)] = dvInvenMasterPosted[iCurrent][bv.axad(111357)];

            aisz[nrow].EndEdit();

            // Same filter as PrepareListedTransferReport, restricting aira to the current
            // document's lines.
            aira.RowFilter = bv.axad(995031) + dvInvenMasterPosted[iCurrent][bv.axad(110829)].ToString().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

            double dQuantity;
            string strResult;
            string strItem;
            string strLastItem = "";

            // Rows are kept or skipped by the same anchor rule as PrepareTransferVoucher.
            for (int ndx = 0; ndx < aira.Count; ndx++)
            {
                strItem = aira[ndx][bv.axad(4542)].ToString();

                try
                {
                    dQuantity = double.Parse(aira[ndx][bv.axad(16602)].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                if (string.IsNullOrEmpty(strItem) && string.IsNullOrEmpty(strLastItem))
                {
                    continue;
                }

                if (dQuantity == 0)
                {
                    if (!string.IsNullOrEmpty(strItem))
                    {
                        strLastItem = "";
                        continue;
                    }
                }
                else
                {
                    strLastItem = strItem;
                }

                //insert new row
                this.BindingContext[aita].AddNew();
                nrow = this.BindingContext[aita].Position;

                aita[nrow][bv.axad(19073)] = dvInvenMasterPosted[iCurrent][bv.axad(110829)];
                aita[nrow][bv.axad(4542)] = aira[ndx][bv.axad(4542)];
                aita[nrow][bv.axad(4525)] = aira[ndx][bv.axad(4525)];

                strResult = FrmMain.GetDescription(aira[ndx][bv.axad(18387)].ToString().Trim(), aipo);

                aita[nrow][bv.axad(18387)] = strResult;

                try
                {
                    dQuantity = double.Parse(aira[ndx][bv.axad(16602)].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                // Numbers are copied only for a positive quantity. Other kept rows get DBNull, as
                // in PrepareTransferVoucher.
                if (dQuantity > 0)
                {
                    aita[nrow][bv.axad(16602)] = aira[ndx][bv.axad(16602)];
                    aita[nrow][bv.axad(16636)] = aira[ndx][bv.axad(16636)];
                    aita[nrow][bv.axad(84158)] = aira[ndx][bv.axad(18361)];
                    aita[nrow][bv.axad(18336)] = aira[ndx][bv.axad(18336)];
                }
                else
                {
                    aita[nrow][bv.axad(16602)] = DBNull.Value;
                    aita[nrow][bv.axad(16636)] = DBNull.Value;
                    aita[nrow][bv.axad(84158)] = DBNull.Value;
                    aita[nrow][bv.axad(18336)] = DBNull.Value;
                }

                aita[nrow].EndEdit();
            }
        }

        /// <summary>
        /// Checks every bv.axad(18222) line in dvInvenMaster against the number of aiqk rows for
        /// its item code. It shows one warning per mismatching line and returns false if any line
        /// mismatched. All lines are checked even after the first mismatch.
        /// </summary>
        private bool IsSerialCountValid()
        {
            bool bValid = true;
            double dQuantity;
            double dBaseUnit;
            string strItem;

            for (int i = 0; i < dvInvenMaster.Count; i++)
            {
                if (dvInvenMaster[i][bv.axad(33108)].ToString() != bv.axad(18222))
                    continue;

                try
                {
                    // The cast needs a boxed double. DBNull or any other type goes to the catch,
                    // where the quantity becomes 0 and the line is not checked.
                    dQuantity = (Double)dvInvenMaster[i][bv.axad(16602)];
                    if ((bool)dvInvenMaster[i][bv.axad(53722)])
                    {
                        // When the bv.axad(53722) flag is true, the quantity is converted to base
                        // units and rounded to a whole number with FrmMain.pMRound. For example, 2
                        // units with a base unit of 12 give 24 serials expected.
                        dBaseUnit = FrmMain.GetBaseUnit(dvInvenMaster[i][bv.axad(4542)].ToString(), dvInvenMaster[i][bv.axad(18387)].ToString());
                        dQuantity = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQuantity * dBaseUnit), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    dQuantity = 0;
                }

                // A zero or negative quantity is not compared.
                if (dQuantity > 0)
                {
                    strItem = dvInvenMaster[i][bv.axad(4542)].ToString();
                    // aiqk stays filtered to this item after the method returns.
                    aiqk.RowFilter = bv.axad(57456) + strItem.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

                    // Each line is compared with the count of all aiqk rows for its item code. Two
                    // lines of one item with quantities 2 and 3 and five serials therefore both
                    // mismatch.
                    if (dQuantity != double.Parse(aiqk.Count.ToString()))
                    {
                        bValid = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + strItem + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return bValid;
        }

        /// <summary>
        /// Puts the serial list back to the saved copy in dvStock and clears the select-all state.
        /// </summary>
        private void SerialSelectionReset(object sender, EventArgs e)
        {
            RestoreSerialList(lsInvenNoTrn);
            // The select-all state is cleared after the list is rebuilt from dvStock.
            GridMenu.pbIsSelectAll = false;
        }

        /// <summary>
        /// Replaces InventorySerial1 in aiqf with the rows aimj returns for itemCode, opening
        /// FrmMain.ConnectionStd if it is closed and closing it afterwards. A failed load is
        /// ignored, leaving the table empty.
        /// </summary>
        private void LoadItemSerials(object itemCode)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Clearing first keeps an earlier item's serials from mixing with this item's.
            aiqf.InventorySerial1.Clear();

            aimj.Parameters[bv.axad(4542)].Value = itemCode;

            try
            {
                aiqf.InventorySerial1.Load(aimj.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Replaces the rows in aiqk with copies of the six columns from each dvStock row, then sets
        /// pModify to true.
        /// </summary>
        private void RestoreSerialList(object itemCode)
        {
            int nrow;

            // Rows are deleted from the end because a deleted row leaves the view and shifts the
            // indexes of the rows after it.
            for (int i = aiqk.Count - 1; i >= 0; i--)
            {
                aiqk[i].Delete();
            }

            // Each dvStock row is added as a new aiqk row, and the new row's position is read
            // right after AddNew before the six columns are copied.
            for (int i = 0; i < dvStock.Count; i++)
            {
                this.BindingContext[aiqk].AddNew();

                nrow = this.BindingContext[aiqk].Position;

                aiqk[nrow][bv.axad(36886)] = dvStock[i][bv.axad(36886)];
                aiqk[nrow][bv.axad(33428)] = dvStock[i][bv.axad(33428)];
                aiqk[nrow][bv.axad(33032)] = dvStock[i][bv.axad(33032)];
                aiqk[nrow][bv.axad(18279)] = dvStock[i][bv.axad(18279)];
                aiqk[nrow][bv.axad(36120)] = dvStock[i][bv.axad(36120)];
                aiqk[nrow][bv.axad(17979)] = dvStock[i][bv.axad(17979)];

                aiqk[nrow].EndEdit();
            }

            // Marks the form as changed after the list is rebuilt.
            pModify = true;
        }

        /// <summary>
        /// Shows the serial panel for the current line in dvInvenMaster. Any cast failure in this method is
        /// not caught here.
        /// </summary>
        private void ShowSerialPanel()
        {
            // Serials for the current line's item are loaded before the panel is shown, so the
            // panel opens on fresh data.
            LoadItemSerials(dvInvenMaster[this.BindingContext[dvInvenMaster].Position][bv.axad(4542)]);

            liModuleButtonIndex = 2;
            GridMenu.pbIsEdit = false;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            pnlDetail.BringToFront();
            // aiov takes the current line's bv.axad(18361) value by direct cast, so a DBNull there
            // throws.
            aiov = (Double)dvInvenMaster[this.BindingContext[dvInvenMaster].Position][bv.axad(18361)];

            // lsInvenNoTrn keeps the item code and is reused by SerialSelectionReset.
            lsInvenNoTrn = dvInvenMaster[this.BindingContext[dvInvenMaster].Position][bv.axad(4542)].ToString();

            // New aiqk rows get the current item code by default, so rows added in the panel
            // belong to this item.
            aiqk.Table.Columns[bv.axad(4542)].DefaultValue = lsInvenNoTrn;

            // The filter limits aiqk to the current item's serials, the same filter form that
            // IsSerialCountValid uses.
            aiqk.RowFilter = bv.axad(57456) + lsInvenNoTrn.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
        }
        #endregion
    }
}
