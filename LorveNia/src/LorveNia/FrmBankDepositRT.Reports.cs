/*
 * Code-behind helpers and event handlers for a bank deposit form. They fetch the exchange rate for
 * the chosen currency, store it with the currency code on the current header row, and recalculate
 * totals. They fill currency and report selection lists, drop detail rows with no count, and show
 * existing or missing document numbers in a picker dialog. They also open the report designer on
 * an empty copy of the report's data schema. CurrencyList_MouseDown must set the uqd flag before
 * CurrencyList_SelectedIndexChanged will act, so selection changes not preceded by a mouse press
 * are ignored.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmBankDepositRT : MDIForm
    {
        #region User Define Methods

        /// <summary>
        /// Looks up the selling rate for curCode on the posting date and keeps it in exchangeRate.
        /// A rate of 0 is replaced by 1, and the warning appears only when a code was given, so an
        /// empty code silently gets 1. The rate and code are then written into the header row under
        /// the binding position, if there is one, and shown in TextBox1.
        /// </summary>
        private void SetCurrencyRate(string curCode)
        {
            // Formatting pdDate as a short date and parsing it back drops the time part, so the
            // lookup uses midnight of the posting day.
            double rate = FrmMain.GetSellingRate(curCode, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            this.exchangeRate = rate;
            if (this.exchangeRate == 0)
            {
                this.exchangeRate = 1;
                if (!String.IsNullOrEmpty(curCode))
                    this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
            }
            // Position is -1 when the header view has no current row; writing through it would
            // throw, so the row update is skipped.
            if (this.BindingContext[this.dvHeader].Position != -1)
            {
                this.dvHeader[this.BindingContext[this.dvHeader].Position]["ExchangeRate"] = this.exchangeRate;
                this.dvHeader[this.BindingContext[this.dvHeader].Position]["CurCode"] = curCode;
            }
            this.TextBox1.Text = this.exchangeRate.ToString();
            this.TextBox1.Refresh();
        }

        /// <summary>
        /// Appends to items the entries of the ust view whose CurCode matches, with the local name
        /// when psLanguage is "1" and the English name otherwise. The RowFilter set here stays on
        /// ust after the method returns.
        /// </summary>
        private void FillListByCurrency(string curCode, ArrayList items)
        {
            string filter = "CurCode = '" + curCode + "'";
            ust.RowFilter = filter;
            // LAK, LCY and the empty code each get a leading blank-code entry. For the empty code,
            // word 492798 is used unless it is empty, in which case word 34905 is used as for the
            // other two.
            if (curCode == "LAK" | curCode == "LCY")
            {
                items.Add(new MiscTable(String.Empty, FrmMain.GetWord(34905)));
            }
            if (curCode == "")
            {
                string word = FrmMain.GetWord(492798);
                if (string.IsNullOrEmpty(word))
                {
                    items.Add(new MiscTable(String.Empty, FrmMain.GetWord(34905)));
                }
                else
                {
                    items.Add(new MiscTable(String.Empty, word));
                }
            }
            for (int r = 0; r < ust.Count; r++)
            {
                // A row whose Code or name cannot be cast to string, such as a DBNull value,
                // throws here and is skipped by the empty catch, so the list just lacks that row.
                try
                {
                    if (FrmMain.psLanguage == "1")
                    {
                        items.Add(new MiscTable((string)ust[r]["Code"], (string)ust[r]["NameL"]));
                    }
                    else
                    {
                        items.Add(new MiscTable((string)ust[r]["Code"], (string)ust[r]["NameE"]));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Deletes every detail row whose ECount is empty or whitespace, then commits the table so
        /// the deletions become final.
        /// </summary>
        private void RemoveEmptyRows()
        {
            // Walking from the end keeps unvisited indexes valid: with rows 0 to 3 where 1 and 3
            // are empty, 3 is removed first and index 1 still points at the same row.
            for (int index = dvDetail.Count - 1; index >= 0; index--)
            {
                string count = dvDetail[index].Row["ECount"].ToString().Trim();
                if (string.IsNullOrEmpty(count)) this.BindingContext[dvDetail].RemoveAt(index);
            }
            // AcceptChanges also marks all remaining rows Unchanged, so any later RowState-based
            // change check sees no edits.
            dvDetail.Table.AcceptChanges();
        }

        /// <summary>
        /// Clears bTransactionOk and rolls back the shared transaction before showing the message.
        /// A rollback exception is swallowed so the message is still shown.
        /// </summary>
        private void ShowError(string message)
        {
            this.bTransactionOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        #endregion

        #region Events

        private void CurrencyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is cleared first, so one mouse press triggers at most one rate update.
            if (this.uqd)
            {
                this.uqd = false;
                // The cast assumes usr holds MiscTable items; with nothing selected, reading Code
                // throws.
                MiscTable selected = (MiscTable)usr.SelectedItem;
                string code = selected.Code;
                SetCurrencyRate(code);
                // The detail refresh and the flag set are skipped while either the bIsAdding or the bIsEditing
                // mode is on.
                if (!(this.bIsAdding | this.bIsEditing))
                {
                    ShowReferencedRecord();
                    this.bChanged = true;
                }
                // Totals are recalculated in every mode, including add and edit.
                CalculateTotalAmount();
            }
        }

        private void CurrencyList_MouseDown(object sender, MouseEventArgs e)
        {
            this.uqd = true;
        }

        private void LastNumber_Click(object sender, EventArgs e)
        {
            ShowLastNumbers();
        }

        /// <summary>
        /// Runs the uor command on the shared standard connection and offers each first-column
        /// value, trimmed, in the picker dialog.
        /// </summary>
        private void ShowLastNumbers()
        {
            ArrayList numbers = new ArrayList();
            // The connection is opened only if closed, but it is closed afterwards in every case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.uot = this.uor.ExecuteReader();
            while (this.uot.Read())
            {
                try
                {
                    numbers.Add(this.uot[0].ToString().Trim());
                }
                catch
                {
                }
            }
            this.uot.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber dialog = new FrmLastNumber())
            {
                dialog.Text = this.uul.Text;
                dialog.ListBoxLastNumber.DataSource = numbers;
                dialog.ShowDialog(this);
                // The number picked in the dialog is written back only while bIsAdding is set and a
                // number was actually chosen.
                if (this.bIsAdding && !string.IsNullOrEmpty(dialog.szNumber))
                {
                    this.urt.ResetText();
                    // ResetText followed by SelectedText replaces the whole text. The chosen
                    // number first passes through AddNumber, unlike in ShowMissingNumbers.
                    this.urt.SelectedText = this.objGeneralPurpose.AddNumber(dialog.szNumber);
                }
            }
        }

        private void MissingNumber_Click(object sender, EventArgs e)
        {
            ShowMissingNumbers();
        }

        /// <summary>
        /// Collects the missing numbers for the uph and upj range under a wait cursor and offers
        /// them in the same dialog. A chosen number is inserted unchanged.
        /// </summary>
        private void ShowMissingNumbers()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList numbers = new ArrayList();
            this.objGeneralPurpose.GetMissingNumberGL(numbers, this.uph, this.upj);
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber dialog = new FrmLastNumber())
            {
                dialog.Text = this.uuj.Text;
                dialog.ListBoxLastNumber.DataSource = numbers;
                dialog.ShowDialog(this);
                if (this.bIsAdding && !string.IsNullOrEmpty(dialog.szNumber))
                {
                    this.urt.ResetText();
                    this.urt.SelectedText = dialog.szNumber;
                }
            }
        }

        #endregion

        private void FrmBankDepositRT_SizeChanged(object sender, EventArgs e)
        {
            // Controls are rescaled only after a font change, and the splitter is placed right
            // under TermEntLabel29, at its Top plus Height.
            if (FrmMain.pbFontChange)
            {
                objGeneralPurpose.ControlsSizeGet(this, this.iFormWidth, this.iFormHeight);
                int splitterTop = TermEntLabel29.Top + TermEntLabel29.Height;
                objGeneralPurpose.SetSplitterLocationS(splitterTop, utd);
            }
            glAccID_TranNoEdit.Height = uug.Height;
            // Select(0, 0) removes the text highlight these editors can show after a resize.
            urt.Select(0, 0);
            uug.Select(0, 0);
            usk.Select(0, 0);
            uso.Select(0, 0);
            usr.Select(0, 0);
            comboBox12.Select(0, 0);
        }

        protected override void WndProc(ref Message m)
        {
            // A system command message; the mask drops the low four bits, which Windows uses
            // internally. 0xF030 is maximize and 0xF120 is restore, so pbIsMaximized ends true
            // after maximize and false after restore.
            if (m.Msg == 0x112)
            {
                if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Amounts typed outside add or edit mode leave the total untouched.
        /// </summary>
        private void Amount_Changed(object sender, EventArgs e)
        {
            if (this.bIsAdding || this.bIsEditing)
            {
                CalculateTotalAmount();
            }
        }

        /// <summary>
        /// Loads the report layout selected in usk into a new RepAccount and binds it to an empty
        /// schema copy, because Clone copies columns but not rows. The schema is chosen by the
        /// report's Tag. The chosen report id must parse as an int, or this throws before the
        /// designer opens.
        /// </summary>
        private void DesignReport()
        {
            this.uup = String.Empty;
            Cursor.Current = Cursors.WaitCursor;
            uny = new RepAccount();
            int reportId = int.Parse(usk.SelectedValue.ToString());
            objGeneralPurpose.CreateReport(uny, reportId);
            DataTable table;
            if (uny.Tag.ToString() == "25")
            {
                DataSet dataSet = new DataSet();
                table = usx.Table.Clone();
                dataSet.Tables.Add(table);
                uny.DataSource = dataSet;
                uny.DataMember = table.TableName;
            }
            else if (uny.Tag.ToString() == "317")
            {
                // The master and detail tables are joined on BdId so the report can lay detail
                // rows under their master row.
                BDDataSet1 bankDataSet = new BDDataSet1();
                table = dsPrint.Tables["BDMaster"].Clone();
                bankDataSet.Tables.Add(table);
                table = dsPrint.Tables["BDDetail"].Clone();
                bankDataSet.Tables.Add(table);
                DataColumn masterColumn = bankDataSet.Tables["BDMaster"].Columns["BdId"];
                DataColumn detailColumn = bankDataSet.Tables["BDDetail"].Columns["BdId"];
                DataRelation relation = new DataRelation("Print_BDM_BDD", masterColumn, detailColumn);
                bankDataSet.Relations.Add(relation);
                uny.DataSource = bankDataSet;
                uny.DataMember = "BDMaster";
            }
            else if (uny.Tag.ToString() == "234")
            {
                DataSet dataSet = new DataSet();
                table = uta.Table.Clone();
                dataSet.Tables.Add(table);
                uny.DataSource = dataSet;
                uny.DataMember = table.TableName;
            }
            else
            {
                table = usm.Table.Clone();
                uny.DataSource = table;
            }
            ReportDesigner designer = new ReportDesigner();
            designer.iID = int.Parse(usk.SelectedValue.ToString());
            designer.szRepType = uqr;
            designer.xrDesignPanel.OpenReport(uny);
            // The finally block refreshes the list under any new name and disposes the designer
            // even if the dialog throws.
            try
            {
                designer.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(designer.szNewName))
                {
                    RefreshReportList(designer.szNewName);
                }
                designer.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the report list, and reselects reportName, only while the first tab is shown
        /// and a report is already selected. The rebuild follows bIsPurchase.
        /// </summary>
        private void RefreshReportList(string reportName)
        {
            #region Reset Combobox Item
            int tabIndex = TabControl1.SelectedIndex;
            if (tabIndex == 0)
            {
                int selectedIndex = usk.SelectedIndex;
                if (selectedIndex != -1)
                {
                    if (this.bIsPurchase)
                    {
                        FillReportList(false);
                    }
                    else
                    {
                        FillReportListWithOpr(false);
                    }
                    // FindString matches the first item starting with reportName and returns -1
                    // when none does, which leaves nothing selected.
                    usk.SelectedIndex = usk.FindString(reportName);
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds uqt from DOCID reports followed by DOCIDEXC and "0" reports, while uqv collects a
        /// type-tagged entry with the same description at each matching position. For example, 2, 1
        /// and 3 reports give 6 entries in both lists.
        /// </summary>
        private void FillReportList(bool skipReset)
        {
            #region Reset Combobox Item

            if (!skipReset)
            {
                // The combo is first bound to a copy so that clearing uqt does not empty the list
                // it is showing.
                ArrayList snapshot = (ArrayList)this.uqt.Clone();
                usk.DataSource = snapshot;
                this.uqv.Clear();
                this.uqt.Clear();
                this.uqu.Clear();
            }
            this.objGeneralPurpose.SetComboBoxRep("DOCID", uqt);
            MiscTable item;
            for (int r = 0; r < uqt.Count; r++)
            {
                item = (MiscTable)uqt[r];
                uqv.Add(new MiscTable("DOCID", item.Description));
            }
            this.objGeneralPurpose.SetComboBoxRep("DOCIDEXC", uqu);
            for (int r = 0; r < uqu.Count; r++)
            {
                item = (MiscTable)uqu[r];
                uqv.Add(new MiscTable("DOCIDEXC", item.Description));
                uqt.Add(item);
            }
            // uqu serves as scratch space for each report type, so it is emptied before the "0"
            // reports load.
            this.uqu.Clear();
            this.objGeneralPurpose.SetComboBoxRep("0", uqu);
            int index = 0;
            while (index < this.uqu.Count)
            {
                item = (MiscTable)this.uqu[index];
                this.uqv.Add(new MiscTable("0", item.Description));
                this.uqt.Add(item);
                index++;
            }
            // uqu ends as a separate copy of the finished list, and the combo is rebound to uqt
            // only once uqt is complete.
            this.uqu = (ArrayList)this.uqt.Clone();
            this.uqr = "DOCID";
            usk.DataSource = uqt;

            #endregion
        }

        /// <summary>
        /// Same as FillReportList, but the DOCID reports are followed by OPR reports instead of
        /// DOCIDEXC and "0".
        /// </summary>
        private void FillReportListWithOpr(bool skipReset)
        {
            #region Reset Combobox Item

            if (!skipReset)
            {
                ArrayList snapshot = (ArrayList)this.uqt.Clone();
                usk.DataSource = snapshot;
                this.uqv.Clear();
                this.uqt.Clear();
                this.uqu.Clear();
            }

            this.objGeneralPurpose.SetComboBoxRep("DOCID", uqt);
            MiscTable item;
            for (int r = 0; r < uqt.Count; r++)
            {
                item = (MiscTable)uqt[r];
                uqv.Add(new MiscTable("DOCID", item.Description));
            }
            this.objGeneralPurpose.SetComboBoxRep("OPR", uqu);
            int index = 0;
            while (index < uqu.Count)
            {
                item = (MiscTable)uqu[index];
                uqv.Add(new MiscTable("OPR", item.Description));
                uqt.Add(item);
                index++;
            }

            this.uqu = (ArrayList)this.uqt.Clone();
            this.uqr = "DOCID";
            usk.DataSource = uqt;

            #endregion
        }

        /// <summary>
        /// A new report type empties the report lists, then CheckNumber runs.
        /// </summary>
        private void ReportType_Changed(object sender, EventArgs e)
        {
            ClearReportLists();
            CheckNumber();
        }
    }

}
