/*
 * Builds the data behind the purchase requisition printout and report designer, and handles
 * several form and window events. Two loaders turn the current requisition into dvReport rows. One
 * takes it from dvLookUP and reads its lines through cmdSelectByNo; the other takes it from
 * dvRequisitionR and reads lines from the filtered dvRequisitionDetailR. Each dvReport row holds
 * up to FrmMain.piReportLine lines in numbered column sets, and a new page row is added when one
 * fills. Two fill methods write the same requisition into tdt as one header row and into tdu as
 * one row per line, all keyed by the same value that DesignReport uses to relate its two cloned
 * tables. StartDelayedShow, ShowTabControlDelayed and Form_Resize share tgf to decide when layout
 * work is skipped and when tba is shown again.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmPurchaseReq : MDIForm
    {
        /// <summary>
        /// Fills dvReport from the requisition at the current dvLookUP position, reading its lines
        /// from the database. cmdSelectByNo and cmdMaxline both receive that requisition's value
        /// from the same dvLookUP column. Lines fill the numbered column sets of one dvReport row.
        /// When column reaches FrmMain.piReportLine and more lines are expected, the row is closed
        /// with its page number and a new row that repeats the header fields is started.
        /// </summary>
        private void LoadReportRowsFromDatabase()
        {
            FrmMain.SetReportLines(this.rptRequisition);
            FrmMain.GetWord(bv.axad(47438));
            FrmMain.GetWord(bv.axad(47424));
            // Opens the shared connection only if it is closed; it is closed again at the end of
            // the method.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Returns one scalar, parsed to int as maxLine, which is compared with lineNo in the
            // paging check below. Its parameter is declared as NVarChar of length 15.
            OdbcCommand cmdMaxline = new OdbcCommand();
            cmdMaxline.Connection = FrmMain.ConnectionStd;
            cmdMaxline.CommandText = bv.axad(743239);
            cmdMaxline.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);

            int rows = this.dvDetailEdit.Count;
            double totalQuantity = 0.0;
            // Clear is attempted only when the table has rows, and any exception it throws is
            // swallowed.
            if (this.dsInventory.Tables[bv.axad(58688)].Rows.Count > 0)
            {
                try
                {
                    this.dsInventory.Tables[bv.axad(58688)].Clear();
                }
                catch
                {
                }
            }
            int page = 1;
            int lastRow = this.BindingContext[this.dvLookUP].Position;
            // The loop starts and ends at the current position, so it runs exactly once, for the
            // selected requisition.
            for (int designLoop = lastRow; designLoop <= lastRow; designLoop++)
            {
                // AddNew through the BindingContext appends a row and moves the position to it, so
                // the next line reads the new row's index into rows.
                this.BindingContext[this.dvReport].AddNew();
                rows = this.BindingContext[this.dvReport].Position;
                this.dvReport[rows][bv.axad(4345)] = this.dvLookUP[designLoop][bv.axad(19073)];
                this.dvReport[rows][bv.axad(4334)] = this.dvLookUP[designLoop][bv.axad(36002)];
                // Code fields are trimmed and turned into descriptions by FrmMain.GetDescription,
                // each with its own lookup object (tao, taq, tap, tai). For some fields the target
                // and source column keys differ.
                this.dvReport[rows][bv.axad(18436)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(113806)].ToString().Trim(), this.tao);
                this.dvReport[rows][bv.axad(85885)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(18393)].ToString().Trim(), this.taq);
                this.dvReport[rows][bv.axad(20400)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(20400)].ToString().Trim(), this.tap);
                this.dvReport[rows][bv.axad(18393)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(18279)].ToString().Trim(), this.tai);
                this.dvReport[rows][bv.axad(19669)] = this.dvLookUP[designLoop][bv.axad(33656)];
                this.cmdSelectByNo.Parameters[bv.axad(19073)].Value = this.dvLookUP[designLoop][bv.axad(19073)];
                cmdMaxline.Parameters[bv.axad(18031)].Value = this.dvLookUP[designLoop][bv.axad(19073)];
                int maxLine = int.Parse(cmdMaxline.ExecuteScalar().ToString());
                this.syu = this.cmdSelectByNo.ExecuteReader();
                // lineNo counts every reader row, and column counts slots on the current dvReport
                // row; both start at 1 and advance together at the bottom of the loop.
                int lineNo = 1;
                int column = 1;
                while (this.syu.Read())
                {
                    // Rows whose field equals the compared value are not written, but column and
                    // lineNo still advance for them, so their slot and line number stay unused.
                    if (this.syu[bv.axad(33108)].ToString().Trim() != bv.axad(64267))
                    {
                        // Each target column name is a base name plus the slot number, so slot 2
                        // writes to the base name followed by 2. dvReport must have these columns
                        // for every slot up to FrmMain.piReportLine, or the indexer throws.
                        string codeColumn = bv.axad(4542) + column.ToString();
                        string nameColumn = bv.axad(4525) + column.ToString();
                        string unitColumn = bv.axad(18387) + column.ToString();
                        string quantityColumn = bv.axad(16602) + column.ToString();
                        string secondQuantityColumn = bv.axad(18361) + column.ToString();
                        string amountColumn = bv.axad(18336) + column.ToString();
                        string lineColumn = bv.axad(58821) + column.ToString();
                        this.dvReport[rows][codeColumn] = this.syu[bv.axad(4542)];
                        this.dvReport[rows][nameColumn] = this.syu[bv.axad(4525)];
                        string unit = FrmMain.GetDescription(this.syu[bv.axad(18387)].ToString().Trim(), this.taw);
                        this.dvReport[rows][unitColumn] = unit;
                        double value;
                        // A quantity that fails to parse is written and totalled as 0. value is
                        // then reused for the second quantity, which is not added to
                        // totalQuantity.
                        try
                        {
                            value = double.Parse(this.syu[bv.axad(16602)].ToString());
                        }
                        catch
                        {
                            value = 0.0;
                        }
                        this.dvReport[rows][quantityColumn] = value.ToString(FrmMain.pszNumberF0);
                        totalQuantity += value;
                        try
                        {
                            value = double.Parse(this.syu[bv.axad(84158)].ToString());
                        }
                        catch
                        {
                            value = 0.0;
                        }
                        this.dvReport[rows][secondQuantityColumn] = value.ToString(FrmMain.pszNumberF0);
                        double amount;
                        try
                        {
                            amount = double.Parse(this.syu[bv.axad(18336)].ToString());
                        }
                        catch
                        {
                            amount = 0.0;
                        }
                        // The amount uses its own format string rather than FrmMain.pszNumberF0.
                        this.dvReport[rows][amountColumn] = amount.ToString(bv.axad(18363));
                        this.dvReport[rows][lineColumn] = lineNo.ToString();
                        if ((column == FrmMain.piReportLine) & (maxLine > lineNo))
                        {
                            this.dvReport[rows].EndEdit();
                            // The page number is stored on the finished row before AddNew moves
                            // the position away from it.
                            this.dvReport[rows][bv.axad(58857)] = page;
                            this.dvReport[rows].EndEdit();
                            page++;
                            this.BindingContext[this.dvReport].AddNew();
                            rows = this.BindingContext[this.dvReport].Position;
                            this.dvReport[rows][bv.axad(4345)] = this.dvLookUP[designLoop][bv.axad(19073)];
                            this.dvReport[rows][bv.axad(4334)] = this.dvLookUP[designLoop][bv.axad(36002)];
                            this.dvReport[rows][bv.axad(18436)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(113806)].ToString().Trim(), this.tao);
                            this.dvReport[rows][bv.axad(85885)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(18393)].ToString().Trim(), this.taq);
                            this.dvReport[rows][bv.axad(20400)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(20400)].ToString().Trim(), this.tap);
                            this.dvReport[rows][bv.axad(18393)] = FrmMain.GetDescription(this.dvLookUP[designLoop][bv.axad(18279)].ToString().Trim(), this.tai);
                            // Reset to 0 because column++ below brings it to 1 for the first line
                            // of the new row.
                            column = 0;
                        }
                    }
                    column++;
                    lineNo++;
                }
                this.syu.Close();
                // totalQuantity covers every written line of the requisition. It is stored only on
                // the last page row, together with the closing fields and the final page number.
                this.dvReport[rows][bv.axad(59236)] = totalQuantity;
                this.dvReport[rows][bv.axad(18120)] = this.dvLookUP[designLoop][bv.axad(113893)];
                this.dvReport[rows][bv.axad(58857)] = page;
                // szc.StrNumber receives the trimmed text of the same dvLookUP field that is
                // copied into the row just above.
                this.dvReport[rows][bv.axad(58461)] = this.szc.StrNumber(this.dvLookUP[designLoop][bv.axad(113893)].ToString().Trim());
                // An EndEdit failure is shown in a message box instead of propagating, and the
                // method goes on to close the connection.
                try
                {
                    this.dvReport[rows].EndEdit();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Refills tdt with one header row for the current dvLookUP requisition and tdu with one
        /// row per dvDetailEdit line. Both carry that requisition's value in the bv.axad(19073)
        /// column, the column DesignReport's relation joins on.
        /// </summary>
        private void FillDesignDataFromDatabase()
        {
            // Each Clear is attempted separately, so a failure on one table does not skip clearing
            // the other.
            try
            {
                this.dsInventoryR.Tables[bv.axad(743180)].Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventoryR.Tables[bv.axad(743255)].Clear();
            }
            catch
            {
            }
            // As with dvReport, AddNew moves the position to the new row, so Position gives its
            // index.
            this.BindingContext[this.tdt].AddNew();
            int rows = this.BindingContext[this.tdt].Position;
            int current = this.BindingContext[this.dvLookUP].Position;
            this.tdt[rows][bv.axad(19073)] = this.dvLookUP[current][bv.axad(19073)];
            this.tdt[rows][bv.axad(36002)] = this.dvLookUP[current][bv.axad(36002)];
            this.tdt[rows][bv.axad(16655)] = this.dvLookUP[current][bv.axad(16655)];
            this.tdt[rows][bv.axad(113806)] = FrmMain.GetDescription(this.dvLookUP[current][bv.axad(113806)].ToString().Trim(), this.tao);
            this.tdt[rows][bv.axad(85885)] = FrmMain.GetDescription(this.dvLookUP[current][bv.axad(18393)].ToString().Trim(), this.taq);
            this.tdt[rows][bv.axad(20400)] = FrmMain.GetDescription(this.dvLookUP[current][bv.axad(20400)].ToString().Trim(), this.tap);
            this.tdt[rows][bv.axad(33656)] = this.dvLookUP[current][bv.axad(33656)];
            this.tdt[rows][bv.axad(18279)] = FrmMain.GetDescription(this.dvLookUP[current][bv.axad(18279)].ToString().Trim(), this.tai);
            this.tdt[rows].EndEdit();
            // Every dvDetailEdit row is copied as the view presents it; unlike the paging loaders,
            // no line is skipped here.
            for (int index = 0; index < this.dvDetailEdit.Count; index++)
            {
                this.BindingContext[this.tdu].AddNew();
                rows = this.BindingContext[this.tdu].Position;
                this.tdu[rows][bv.axad(19073)] = this.dvLookUP[current][bv.axad(19073)];
                this.tdu[rows][bv.axad(4542)] = this.dvDetailEdit[index][bv.axad(4542)];
                this.tdu[rows][bv.axad(4525)] = this.dvDetailEdit[index][bv.axad(4525)];
                string unit = FrmMain.GetDescription(this.dvDetailEdit[index][bv.axad(18387)].ToString().Trim(), this.taw);
                this.tdu[rows][bv.axad(18387)] = unit;
                this.tdu[rows][bv.axad(17936)] = this.dvDetailEdit[index][bv.axad(17936)];
                this.tdu[rows][bv.axad(16655)] = this.dvDetailEdit[index][bv.axad(16655)];
                double quantity;
                try
                {
                    quantity = double.Parse(this.dvDetailEdit[index][bv.axad(16602)].ToString());
                }
                catch
                {
                    quantity = 0.0;
                }
                // Only a positive parsed quantity keeps both fields, and the original cell values
                // are copied rather than the parsed double. Zero, negative or unparseable
                // quantities set both fields to DBNull. Example: "0" or "abc" parse to 0.0, so
                // both become DBNull; "2.5" copies both source values unchanged.
                if (quantity > 0.0)
                {
                    this.tdu[rows][bv.axad(16602)] = this.dvDetailEdit[index][bv.axad(16602)];
                    this.tdu[rows][bv.axad(16636)] = this.dvDetailEdit[index][bv.axad(16636)];
                }
                else
                {
                    this.tdu[rows][bv.axad(16602)] = DBNull.Value;
                    this.tdu[rows][bv.axad(16636)] = DBNull.Value;
                }
                this.tdu[rows].EndEdit();
            }
        }

        /// <summary>
        /// Same paging as the database version, but the lines come from dvRequisitionDetailR, filtered to the
        /// selected requisition, and there is no running total.
        /// </summary>
        private void LoadReportRowsFromList()
        {
            FrmMain.SetReportLines(this.rptRequisition);
            if (this.dsInventory.Tables[bv.axad(58688)].Rows.Count > 0)
            {
                try
                {
                    this.dsInventory.Tables[bv.axad(58688)].Clear();
                }
                catch
                {
                }
            }
            int page = 1;
            // lastRow is the current dvRequisitionR position, and the loop below runs once for it.
            int lastRow = this.BindingContext[this.dvRequisitionR].Position;
            // The filter limits dvRequisitionDetailR to the current requisition before itemCount is read; the
            // paging check depends on that count.
            this.dvRequisitionDetailR.RowFilter = bv.axad(743222) + this.dvRequisitionR[lastRow][bv.axad(19073)].ToString() + bv.axad(5791);
            for (int designLoop = lastRow; designLoop <= lastRow; designLoop++)
            {
                this.BindingContext[this.dvReport].AddNew();
                int rows = this.BindingContext[this.dvReport].Position;
                this.dvReport[rows][bv.axad(4345)] = this.dvRequisitionR[designLoop][bv.axad(19073)];
                this.dvReport[rows][bv.axad(4334)] = this.dvRequisitionR[designLoop][bv.axad(36002)];
                this.dvReport[rows][bv.axad(18436)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(113806)].ToString().Trim(), this.tao);
                this.dvReport[rows][bv.axad(85885)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(18393)].ToString().Trim(), this.taq);
                this.dvReport[rows][bv.axad(20400)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(20400)].ToString().Trim(), this.tap);
                this.dvReport[rows][bv.axad(18393)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(18279)].ToString().Trim(), this.tai);
                this.dvReport[rows][bv.axad(19669)] = this.dvRequisitionR[designLoop][bv.axad(33656)];
                int itemCount = this.dvRequisitionDetailR.Count;
                int lineNo = 1;
                int column = 1;
                for (int index = 0; index < this.dvRequisitionDetailR.Count; index++)
                {
                    if (this.dvRequisitionDetailR[index][bv.axad(33108)].ToString().Trim() != bv.axad(64267))
                    {
                        string codeColumn = bv.axad(4542) + column.ToString();
                        string nameColumn = bv.axad(4525) + column.ToString();
                        string unitColumn = bv.axad(18387) + column.ToString();
                        string quantityColumn = bv.axad(16602) + column.ToString();
                        string secondQuantityColumn = bv.axad(18361) + column.ToString();
                        string amountColumn = bv.axad(18336) + column.ToString();
                        string lineColumn = bv.axad(58821) + column.ToString();
                        this.dvReport[rows][codeColumn] = this.dvRequisitionDetailR[index][bv.axad(4542)];
                        this.dvReport[rows][nameColumn] = this.dvRequisitionDetailR[index][bv.axad(4525)];
                        string unit = FrmMain.GetDescription(this.dvRequisitionDetailR[index][bv.axad(18387)].ToString().Trim(), this.taw);
                        this.dvReport[rows][unitColumn] = unit;
                        double value;
                        try
                        {
                            value = double.Parse(this.dvRequisitionDetailR[index][bv.axad(16602)].ToString());
                        }
                        catch
                        {
                            value = 0.0;
                        }
                        this.dvReport[rows][quantityColumn] = value.ToString(FrmMain.pszNumberF0);
                        try
                        {
                            value = double.Parse(this.dvRequisitionDetailR[index][bv.axad(84158)].ToString());
                        }
                        catch
                        {
                            value = 0.0;
                        }
                        this.dvReport[rows][secondQuantityColumn] = value.ToString(FrmMain.pszNumberF0);
                        double amount;
                        try
                        {
                            amount = double.Parse(this.dvRequisitionDetailR[index][bv.axad(18336)].ToString());
                        }
                        catch
                        {
                            amount = 0.0;
                        }
                        this.dvReport[rows][amountColumn] = amount.ToString(bv.axad(18363));
                        this.dvReport[rows][lineColumn] = lineNo.ToString();
                        // Same paging rule as the database loader, with itemCount in place of
                        // maxLine.
                        if ((column == FrmMain.piReportLine) & (itemCount > lineNo))
                        {
                            this.dvReport[rows].EndEdit();
                            this.dvReport[rows][bv.axad(58857)] = page;
                            this.dvReport[rows].EndEdit();
                            page++;
                            this.BindingContext[this.dvReport].AddNew();
                            rows = this.BindingContext[this.dvReport].Position;
                            this.dvReport[rows][bv.axad(4345)] = this.dvRequisitionR[designLoop][bv.axad(19073)];
                            this.dvReport[rows][bv.axad(4334)] = this.dvRequisitionR[designLoop][bv.axad(36002)];
                            this.dvReport[rows][bv.axad(18436)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(113806)].ToString().Trim(), this.tao);
                            this.dvReport[rows][bv.axad(85885)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(18393)].ToString().Trim(), this.taq);
                            this.dvReport[rows][bv.axad(20400)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(20400)].ToString().Trim(), this.tap);
                            this.dvReport[rows][bv.axad(18393)] = FrmMain.GetDescription(this.dvRequisitionR[designLoop][bv.axad(18279)].ToString().Trim(), this.tai);
                            column = 0;
                        }
                    }
                    column++;
                    lineNo++;
                }
                this.dvReport[rows][bv.axad(18120)] = this.dvRequisitionR[designLoop][bv.axad(113893)];
                this.dvReport[rows][bv.axad(58857)] = page;
                this.dvReport[rows][bv.axad(58461)] = this.szc.StrNumber(this.dvRequisitionR[designLoop][bv.axad(113893)].ToString().Trim());
                try
                {
                    this.dvReport[rows].EndEdit();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Mirrors FillDesignDataFromDatabase. The header comes from the current dvRequisitionR
        /// row, and the lines come from dvRequisitionDetailR filtered to that row.
        /// </summary>
        private void FillDesignDataFromList()
        {
            try
            {
                this.dsInventoryR.Tables[bv.axad(743180)].Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventoryR.Tables[bv.axad(743255)].Clear();
            }
            catch
            {
            }
            this.BindingContext[this.tdt].AddNew();
            int rows = this.BindingContext[this.tdt].Position;
            int current = this.BindingContext[this.dvRequisitionR].Position;
            // A position of -1 means dvRequisitionR has no current row, so the method returns
            // before indexing it.
            if (current == -1)
            {
                return;
            }
            this.tdt[rows][bv.axad(19073)] = this.dvRequisitionR[current][bv.axad(19073)];
            this.tdt[rows][bv.axad(36002)] = this.dvRequisitionR[current][bv.axad(36002)];
            this.tdt[rows][bv.axad(16655)] = this.dvRequisitionR[current][bv.axad(16655)];
            this.tdt[rows][bv.axad(113806)] = FrmMain.GetDescription(this.dvRequisitionR[current][bv.axad(113806)].ToString().Trim(), this.tao);
            this.tdt[rows][bv.axad(85885)] = FrmMain.GetDescription(this.dvRequisitionR[current][bv.axad(18393)].ToString().Trim(), this.taq);
            this.tdt[rows][bv.axad(20400)] = FrmMain.GetDescription(this.dvRequisitionR[current][bv.axad(20400)].ToString().Trim(), this.tap);
            this.tdt[rows][bv.axad(33656)] = this.dvRequisitionR[current][bv.axad(33656)];
            this.tdt[rows][bv.axad(18279)] = FrmMain.GetDescription(this.dvRequisitionR[current][bv.axad(18279)].ToString().Trim(), this.tai);
            this.tdt[rows].EndEdit();
            // The filter is set after the header is written and before Count is read by the loop,
            // so only this requisition's lines are copied.
            this.dvRequisitionDetailR.RowFilter = bv.axad(743222) + this.dvRequisitionR[current][bv.axad(19073)].ToString() + bv.axad(5791);
            for (int index = 0; index < this.dvRequisitionDetailR.Count; index++)
            {
                this.BindingContext[this.tdu].AddNew();
                rows = this.BindingContext[this.tdu].Position;
                this.tdu[rows][bv.axad(19073)] = this.dvRequisitionR[current][bv.axad(19073)];
                this.tdu[rows][bv.axad(4542)] = this.dvRequisitionDetailR[index][bv.axad(4542)];
                this.tdu[rows][bv.axad(4525)] = this.dvRequisitionDetailR[index][bv.axad(4525)];
                string unit = FrmMain.GetDescription(this.dvRequisitionDetailR[index][bv.axad(18387)].ToString().Trim(), this.taw);
                this.tdu[rows][bv.axad(18387)] = unit;
                this.tdu[rows][bv.axad(17936)] = this.dvRequisitionDetailR[index][bv.axad(17936)];
                this.tdu[rows][bv.axad(16655)] = this.dvRequisitionDetailR[index][bv.axad(16655)];
                double quantity;
                try
                {
                    quantity = double.Parse(this.dvRequisitionDetailR[index][bv.axad(16602)].ToString());
                }
                catch
                {
                    quantity = 0.0;
                }
                // Same positive-quantity rule as the database version: anything not above zero
                // leaves both fields DBNull.
                if (quantity > 0.0)
                {
                    this.tdu[rows][bv.axad(16602)] = this.dvRequisitionDetailR[index][bv.axad(16602)];
                    this.tdu[rows][bv.axad(16636)] = this.dvRequisitionDetailR[index][bv.axad(16636)];
                }
                else
                {
                    this.tdu[rows][bv.axad(16602)] = DBNull.Value;
                    this.tdu[rows][bv.axad(16636)] = DBNull.Value;
                }
                this.tdu[rows].EndEdit();
            }
        }

        private void TabControl_Paint(object sender, PaintEventArgs e)
        {
            // Tab drawing is delegated to szc.PaintTab with the original sender and arguments.
            this.szc.PaintTab(sender, e);
        }

        private void Reload_Click(object sender, EventArgs e)
        {
            this.LoadDataResults();
            this.ShowStatus();
        }

        /// <summary>
        /// DoTransaction is cleared before the rollback; a rollback that fails, for example with no active
        /// transaction, is ignored so the message is still shown.
        /// </summary>
        private void RollbackWithMessage(string message)
        {
            this.DoTransaction = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void LastNumberMenu_Click(object sender, EventArgs e)
        {
            this.ShowLastNumbers();
        }

        /// <summary>
        /// Fills the picker with the values returned by cmdSelectRecent; the reader and connection are closed
        /// before the modal dialog opens.
        /// </summary>
        private void ShowLastNumbers()
        {
            ArrayList numbers = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.syu = this.cmdSelectRecent.ExecuteReader();
            while (this.syu.Read())
            {
                try
                {
                    // Each reader row contributes its first column, trimmed; a row whose value
                    // cannot be read is skipped by the empty catch.
                    numbers.Add(this.syu[0].ToString().Trim());
                }
                catch
                {
                }
            }
            this.syu.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber dialog = new FrmLastNumber())
            {
                dialog.Text = this.tec.Text;
                dialog.ListBoxLastNumber.DataSource = numbers;
                dialog.ShowDialog(this);
                // The chosen number is copied into cboRequestNo only when StatusNew is set and a number was
                // picked; cancelling leaves cboRequestNo unchanged.
                if (this.StatusNew && !string.IsNullOrEmpty(dialog.szNumber))
                {
                    // ResetText empties the box first, so the assigned SelectedText becomes its
                    // whole text. The picked value passes through szc.AddNumber first, whereas
                    // ShowMissingNumbers uses it as picked.
                    this.cboRequestNo.ResetText();
                    this.cboRequestNo.SelectedText = this.szc.AddNumber(dialog.szNumber);
                }
            }
        }

        private void MissingNumberMenu_Click(object sender, EventArgs e)
        {
            this.ShowMissingNumbers();
        }

        private void ShowMissingNumbers()
        {
            // The wait cursor covers only the szc.GetMissingNumberINReq call that fills numbers;
            // it is restored before the modal dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            ArrayList numbers = new ArrayList();
            this.szc.GetMissingNumberINReq(numbers);
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber dialog = new FrmLastNumber())
            {
                // Uses the same dialog as ShowLastNumbers, titled from ted.
                dialog.Text = this.ted.Text;
                dialog.ListBoxLastNumber.DataSource = numbers;
                dialog.ShowDialog(this);
                // The picked value is copied only when StatusNew is set and a number was chosen,
                // without passing through szc.AddNumber.
                if (this.StatusNew && !string.IsNullOrEmpty(dialog.szNumber))
                {
                    this.cboRequestNo.ResetText();
                    this.cboRequestNo.SelectedText = dialog.szNumber;
                }
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            // All layout work is skipped while tgf is true and szq is false. tgf is cleared by
            // StartDelayedShow and set from its argument by ShowTabControlDelayed.
            if (this.tgf && !this.szq)
            {
                return;
            }
            // tba stays hidden during resizing; ShowTabControl, ResizeAndFocus and
            // MakeTabControlVisible make it visible again.
            this.tba.Visible = false;
            // Controls are resized against originalWidth and originalHeight, and the splitter is
            // then placed at the bottom edge of tch (Top + Height).
            this.szc.ControlsSizeGet(this, this.originalWidth, this.originalHeight);
            this.szc.SetSplitterLocationS(this.tch.Top + this.tch.Height, this.splitContainerControl1);
            // Select(0, 0) puts the caret at the start with nothing selected in each editor, so no
            // text is left highlighted after the layout change.
            this.cboRequestNo.Select(0, 0);
            this.tbu.Select(0, 0);
            this.tbv.Select(0, 0);
            this.tbw.Select(0, 0);
            this.tbx.Select(0, 0);
            this.cboForm.Select(0, 0);
            this.tfx.Select(0, 0);
            this.teg.Select(0, 0);
        }

        private void ShowTabControl(object sender, EventArgs e)
        {
            this.tba.Visible = true;
        }

        private void ResizeAndFocus(object sender, EventArgs e)
        {
            // Runs the full resize first, then shows tba and focuses cboRequestNo. Because
            // Form_Resize is called directly, its tgf and szq early return also applies here.
            this.Form_Resize(sender, e);
            this.tba.Visible = true;
            this.cboRequestNo.Select();
        }

        protected override void WndProc(ref Message m)
        {
            // Only message 0x112 is inspected; every message, handled or not, still reaches
            // base.WndProc at the end.
            if (m.Msg == 0x112)
            {
                // The low four bits of WParam are masked off before the command is compared.
                int command = (int)m.WParam & 0xfff0;
                // For either command, pbIsMaximized is first cleared and then set only for 0xf030;
                // any other command leaves it unchanged.
                if ((command == 0xf120) | (command == 0xf030))
                {
                    FrmMain.pbIsMaximized = false;
                    if (command == 0xf030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        private void StartDelayedShow(object sender, EventArgs e)
        {
            // worker receives this form as Target before the early-return check. No thread is
            // started when FrmMain.pbIsMaximized and tgf are both true.
            DelayedShowWorker worker = new DelayedShowWorker();
            worker.Target = this;
            if (FrmMain.pbIsMaximized && this.tgf)
            {
                return;
            }
            // tgf is cleared, and worker.Maximized records whether this form is maximized at this
            // moment, before the thread starts.
            this.tgf = false;
            worker.Maximized = false;
            if (this.WindowState == FormWindowState.Maximized)
            {
                worker.Maximized = true;
            }
            // The handler returns at once, and worker.Run continues on a separate thread.
            new Thread(new ThreadStart(worker.Run)).Start();
        }

        private void ShowTabControlDelayed(bool restored)
        {
            // The 200 ms Thread.Sleep blocks whichever thread calls this method. tgf is set to
            // restored before tba is made visible.
            Thread.Sleep(200);
            this.tgf = restored;
            try
            {
                // Invoke runs MakeTabControlVisible on the thread that owns tba, as Windows Forms
                // requires for changing a control, so this method can be called from another
                // thread. Any exception from Invoke is ignored.
                this.tba.Invoke(new MethodInvoker(this.MakeTabControlVisible));
            }
            catch
            {
            }
        }

        private void MakeTabControlVisible()
        {
            this.tba.Visible = true;
        }

        /// <summary>
        /// Looks up a code in dvInventory and returns its description, or an empty string if the code is
        /// not found; as a side effect tac is set to the matched code, or to empty.
        /// </summary>
        private string FindDescription(string code)
        {
            // The filter is cleared so Find searches every row. Find matches against dvInventory's
            // Sort key, so a sort must be set, and it returns -1 when no row matches.
            this.dvInventory.RowFilter = "";
            int index = this.dvInventory.Find(code);
            string description = "";
            this.tac = "";
            if (index != -1)
            {
                this.tac = this.dvInventory[index][bv.axad(4542)].ToString().Trim();
                description = this.dvInventory[index][bv.axad(4525)].ToString().Trim();
            }
            return description;
        }

        private void DesignReport()
        {
            this.tge = "";
            Cursor.Current = Cursors.WaitCursor;
            INDataSet dataSet = new INDataSet();
            this.rptRequisition = new RepAccount();
            // CreateReport is called only when a layout is selected; otherwise the new RepAccount
            // is opened as constructed.
            if (this.cboForm.SelectedIndex != -1)
            {
                this.szc.CreateReport(this.rptRequisition, int.Parse(this.cboForm.SelectedValue.ToString()));
            }
            DataTable table;
            // The report's Tag chooses the data source: one value gives a master-detail DataSet,
            // anything else a single table. Clone copies structure only, so the designer sees the
            // columns but no rows.
            if (this.rptRequisition.Tag.ToString() == bv.axad(64388))
            {
                table = this.dsInventoryR.Tables[bv.axad(743255)].Clone();
                dataSet.Tables.Add(table);
                table = this.dsInventoryR.Tables[bv.axad(743180)].Clone();
                dataSet.Tables.Add(table);
                // The relation joins the two cloned tables on their bv.axad(19073) column, the
                // column both fill methods write the requisition value into. DataMember then names
                // the parent table.
                DataColumn parentColumn = dataSet.Tables[bv.axad(743255)].Columns[bv.axad(19073)];
                DataColumn childColumn = dataSet.Tables[bv.axad(743180)].Columns[bv.axad(19073)];
                DataRelation relation = new DataRelation(bv.axad(743202), parentColumn, childColumn);
                dataSet.Relations.Add(relation);
                this.rptRequisition.DataSource = dataSet;
                this.rptRequisition.DataMember = bv.axad(743255);
            }
            else
            {
                table = this.dvReport.Table.Clone();
                this.rptRequisition.DataSource = table;
            }
            ReportDesigner designer = new ReportDesigner();
            // The selected value is parsed only when something is selected, as in the check above.
            if (this.cboForm.SelectedIndex != -1)
            {
                designer.iID = int.Parse(this.cboForm.SelectedValue.ToString());
            }
            designer.szRepType = this.formatKey;
            designer.xrDesignPanel.OpenReport(this.rptRequisition);
            // The finally block runs after the dialog closes or if ShowDialog throws. A non-empty
            // szNewName triggers ReloadReportList before the designer is disposed.
            try
            {
                designer.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(designer.szNewName))
                {
                    this.ReloadReportList(designer.szNewName);
                }
                designer.Dispose();
            }
        }

        private void ReloadReportList(string reportName)
        {
            // The list is refreshed only when tba.SelectedIndex is 0.
            if (this.tba.SelectedIndex != 0)
            {
                return;
            }
            // cboForm is bound to formatListCopy while tag is cleared and refilled by
            // szc.SetComboBoxRep, and is then rebound to tag.
            this.cboForm.DataSource = this.formatListCopy;
            this.tag.Clear();
            this.szc.SetComboBoxRep(this.formatKey, this.tag);
            this.cboForm.DataSource = this.tag;
            // FindString returns the first item that starts with reportName, or -1 when none does,
            // which leaves nothing selected.
            this.cboForm.SelectedIndex = this.cboForm.FindString(reportName);
        }

        private void ReportButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.goShowUnitPopup();
        }

        private void ReportCombo_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key except Return, Tab, Up and Down opens the popup, so those four keys keep
            // their usual navigation.
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                this.goShowUnitPopup();
            }
        }

        private void ReadOnlyCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops typed characters from entering the box;
            // KeyDown is still raised for those keys before this handler runs.
            e.Handled = true;
        }
    }
}
