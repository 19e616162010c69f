/*
 * Saves purchase orders typed into a spreadsheet grid on this form. SavePurchaseOrder locks the
 * workbook view and calls ImportFromWorkbook, which reads the first worksheet through a defined
 * name into a DataSet and turns each non-empty row into a line row in afko. IsValid then checks
 * the distinct values of three afko columns and copies supplier data into the lines.
 * RefreshWorkbook1 builds one afkp header row per distinct order key, and CalculateQty computes
 * line amounts and header totals through the shared aewy row. Save_1 writes headers, then lines,
 * inside one transaction held in FrmMain.pTransaction, and saveOk gates each execute and the
 * commit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SpreadsheetGear;

namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {
        /// <summary>
        /// Fills afko from the workbook's first sheet, one row per data row, with columns 0 to 9 of
        /// the read area mapped to fixed afko fields. psColumn is spliced into the formula of a
        /// defined name, and that name sets the area GetDataSet reads. The method changes the live
        /// workbook (blanked cells, sheet name, a new name), so the caller holds the workbook view
        /// lock around it.
        /// </summary>
        private void ImportFromWorkbook(SpreadsheetGear.IWorkbook pWorkbook, String psColumn)
        {
            // Earlier import results are dropped so a repeated save does not add the same lines
            // twice. afkp is cleared here too, but only when afko had rows, and clear failures are
            // ignored.
            if (afko.Count > 0)
            {
                try { afko.Table.Clear(); }
                catch { }
                try { afkp.Table.Clear(); }
                catch { }
            }

            SpreadsheetGear.IWorksheet sheet1 = pWorkbook.Worksheets[0];
            SpreadsheetGear.IRange cells1 = sheet1.Cells;

            // Unless the key cell holds the same text as afaf, each of the following cells that
            // still shows the Text or Caption of a form control is emptied, so that text is not
            // read in as data.
            if (cells1[bv.axad(61167)].Formula != afaf.Text)
            {
                if (cells1[bv.axad(61154)].Formula == afag.Text)
                {
                    cells1[bv.axad(61154)].Formula = "";
                }

                if (cells1[bv.axad(61153)].Formula == aeys)
                {
                    cells1[bv.axad(61153)].Formula = "";
                }

                if (cells1[bv.axad(61156)].Formula == afex.Caption)
                {
                    cells1[bv.axad(61156)].Formula = "";
                }

                if (cells1[bv.axad(61083)].Formula == affa.Caption)
                {
                    cells1[bv.axad(61083)].Formula = "";
                }

                if (cells1[bv.axad(61086)].Formula == affc.Caption)
                {
                    cells1[bv.axad(61086)].Formula = "";
                }

                if (cells1[bv.axad(61085)].Formula == afgl.Caption)
                {
                    cells1[bv.axad(61085)].Formula = "";
                }

                if (cells1[bv.axad(61072)].Formula == afgj.Caption)
                {
                    cells1[bv.axad(61072)].Formula = "";
                }

                if (cells1[bv.axad(61079)].Formula == afif.Caption)
                {
                    cells1[bv.axad(61079)].Formula = "";
                }

                if (cells1[bv.axad(61066)].Formula == affb.Caption)
                {
                    cells1[bv.axad(61066)].Formula = "";
                }
            }

            Double d = 0;
            ((SpreadsheetGear.ISheet)sheet1).Name = bv.axad(83988);

            SpreadsheetGear.INames names = pWorkbook.Names;
            // The name is registered with a reference built around psColumn. GetDataSet below
            // reads by this same name, and the resulting table is looked up by it as well.
            names.Add(bv.axad(84017), bv.axad(84002) + psColumn + bv.axad(84177));

            Boolean bNumeric = false;
            Object oKeyValue = null;
            // If the key cell holds a number, its value is kept in oKeyValue and the cell is
            // rewritten with a string prefix before the read, so the data set gets the prefixed
            // text. Non-numeric or empty content makes the parse throw, and the catch leaves the
            // cell untouched with bNumeric false.
            try
            {
                Double.Parse(cells1[bv.axad(61167)].Value.ToString());
                oKeyValue = cells1[bv.axad(61167)].Value;
                cells1[bv.axad(61167)].Value = bv.axad(61354) + cells1[bv.axad(61167)].Value.ToString();
                bNumeric = true;
            }
            catch
            {
            }

            DateTime ddTemp = DateTime.Today;

            // Create the data set 
            DataSet ds = new DataSet();
            // FormattedText returns each value as its displayed text, which is why dates and
            // numbers below are parsed back from strings. The saved numeric key is written back to
            // the cell right after the read.
            ds = pWorkbook.GetDataSet(bv.axad(84017), SpreadsheetGear.Data.GetDataFlags.FormattedText);
            if (bNumeric == true)
                cells1[bv.axad(61167)].Value = oKeyValue;

            // remove the headers and the empty rows
            if (ds.Tables[bv.axad(84017)].DefaultView[0][0].ToString() == afaf.Text)
            {
                ds.Tables[bv.axad(84017)].DefaultView[0].Delete();
            }

            // Walks backward so deleting a row does not shift the positions of rows still to be
            // visited.
            for (int iCtr = ds.Tables[bv.axad(84017)].DefaultView.Count - 1; iCtr >= 0; iCtr--)
            {
                if (String.IsNullOrEmpty(ds.Tables[bv.axad(84017)].DefaultView[iCtr][0].ToString()))
                {
                    ds.Tables[bv.axad(84017)].DefaultView[iCtr].Delete();
                }
            }

            int liRow = 0;
            // Rows are added from the last view row to the first. With two rows left after
            // cleanup, view row 1 is added first and view row 0 last, so liRow ends on the line
            // that came from the top data row.
            for (int jCtr = ds.Tables[bv.axad(84017)].DefaultView.Count - 1; jCtr >= 0; jCtr--)
            {
                // AddNew appends a row and moves the binding position to it, and that position is
                // then used as the row index into afko.
                this.BindingContext[afko].AddNew();
                liRow = this.BindingContext[afko].Position;

                afko[liRow][bv.axad(40268)] = ds.Tables[bv.axad(84017)].DefaultView[jCtr][0].ToString().Trim();

                try
                {
                    // Column 1 is read as an OLE Automation date number, and text that does not
                    // parse falls back to today.
                    ddTemp = DateTime.FromOADate(double.Parse(ds.Tables[bv.axad(84017)].DefaultView[jCtr][1].ToString()));
                }
                catch
                {
                    ddTemp = DateTime.Today;
                }

                afko[liRow][bv.axad(98009)] = ddTemp;
                afko[liRow][bv.axad(53712)] = ds.Tables[bv.axad(84017)].DefaultView[jCtr][2].ToString().Trim();
                afko[liRow][bv.axad(4542)] = ds.Tables[bv.axad(84017)].DefaultView[jCtr][3].ToString().Trim();

                // Numeric columns 4, 5 and 9 default to 0 when the text is not a number. For
                // example, "12.5" stores 12.5, while "" or "n/a" stores 0.
                try
                {
                    d = Double.Parse(ds.Tables[bv.axad(84017)].DefaultView[jCtr][4].ToString());
                }
                catch
                {
                    d = 0;
                }

                afko[liRow][bv.axad(16602)] = d;

                try
                {
                    d = Double.Parse(ds.Tables[bv.axad(84017)].DefaultView[jCtr][5].ToString());
                }
                catch
                {
                    d = 0;
                }

                afko[liRow][bv.axad(18361)] = d;

                afko[liRow][bv.axad(17936)] = ds.Tables[bv.axad(84017)].DefaultView[jCtr][6].ToString().Trim();

                // Unlike column 1, unreadable dates in columns 7 and 8 are stored as DBNull rather
                // than today.
                try
                {
                    ddTemp = DateTime.FromOADate(double.Parse(ds.Tables[bv.axad(84017)].DefaultView[jCtr][7].ToString()));
                    afko[liRow][bv.axad(17979)] = ddTemp;
                }
                catch
                {
                    afko[liRow][bv.axad(17979)] = DBNull.Value;
                }

                try
                {
                    ddTemp = DateTime.FromOADate(double.Parse(ds.Tables[bv.axad(84017)].DefaultView[jCtr][8].ToString()));
                    afko[liRow][bv.axad(16655)] = ddTemp;
                }
                catch
                {
                    afko[liRow][bv.axad(16655)] = DBNull.Value;
                }

                try
                {
                    d = Double.Parse(ds.Tables[bv.axad(84017)].DefaultView[jCtr][9].ToString());
                }
                catch
                {
                    d = 0;
                }

                afko[liRow][bv.axad(16636)] = d;
                // EndEdit commits the new row into the view before the next AddNew.
                afko[liRow].EndEdit();
            }

            // Substring(1, Length - 1) keeps everything after the first character of the last
            // added row's key, which removes the prefix written into the key cell before the read.
            if (bNumeric == true)
            {
                afko[liRow][bv.axad(40268)] = afko[liRow][bv.axad(40268)].ToString().Substring(1, afko[liRow][bv.axad(40268)].ToString().Length - 1);
                afko[liRow].EndEdit();
            }
        }

        /// <summary>
        /// Shows the progress bar while SavePurchaseOrder runs and hides it afterward whether or
        /// not the save went through, then reloads the form data with RefreshData.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            FrmMain.toolStripStatusLabel2.Text = "";
            FrmMain.toolStripProgressBar1.Visible = true;

            SavePurchaseOrder();

            FrmMain.toolStripProgressBar1.Visible = false;
            RefreshData();
        }

        /// <summary>
        /// Returns false when any check fails but keeps going, so each bad value gets its own
        /// highlighted cell and message. Order keys go into aflh, and the values of two other afko
        /// columns go into afli and aflj. aflh stays filled after the call, and SavePurchaseOrder
        /// and RefreshWorkbook1 read it later. Supplier data is copied into the lines only when all
        /// checks pass.
        /// </summary>
        private Boolean IsValid()
        {
            int liFind = 0;
            String lsItem = "";
            Boolean bValid = true;

            // The three lists are cleared first so values from a previous save do not linger.
            aflh.Clear();
            afli.Clear();
            aflj.Clear();
            FrmMain.GetDistinct(afko, bv.axad(40268), aflh);
            FrmMain.GetDistinct(afko, bv.axad(4542), afli);
            FrmMain.GetDistinct(afko, bv.axad(53712), aflj);

            FrmMain.toolStripProgressBar1.Value = 40;
            for (int i = 0; i < aflh.Count; i++)
            {
                lsItem = aflh[i].ToString();

                // A key for which CheckExisting(2, ...) returns true fails the check, with one
                // message per such key.
                if (aexd.CheckExisting(2, lsItem) == true)
                {
                    workbookView1.GetLock();
                    SpreadsheetGear.IWorksheet sheet = workbookView1.ActiveWorkbook.Worksheets[0];
                    // Finds the first cell whose whole value equals the failing text, searching
                    // column by column, then colours it salmon and activates it so the user sees
                    // where it is. Nothing is highlighted when the text is not found.
                    SpreadsheetGear.IRange ReplaceWholeField = sheet.Cells.Find(lsItem, null, FindLookIn.Values, LookAt.Whole, SearchOrder.ByColumns, SearchDirection.Next, false);
                    if (ReplaceWholeField != null)
                    {
                        ReplaceWholeField.Interior.Color = Color.Salmon;
                        ReplaceWholeField.Activate();
                    }
                    workbookView1.ReleaseLock();

                    MessageBox.Show(bv.axad(921233) + lsItem, FrmMain.psTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    bValid = false;
                }
            }

            FrmMain.toolStripProgressBar1.Value = 50;
            for (int i = 0; i < afli.Count; i++)
            {
                lsItem = afli[i].ToString();

                // Find returns -1 when no afak row matches the value by its sort key, and that
                // marks the value as unknown.
                liFind = afak.Find(lsItem);
                if (liFind == -1)
                {
                    workbookView1.GetLock();
                    SpreadsheetGear.IWorksheet sheet = workbookView1.ActiveWorkbook.Worksheets[0];
                    SpreadsheetGear.IRange ReplaceWholeField = sheet.Cells.Find(lsItem, null, FindLookIn.Values, LookAt.Whole, SearchOrder.ByColumns, SearchDirection.Next, false);
                    if (ReplaceWholeField != null)
                    {
                        ReplaceWholeField.Interior.Color = Color.Salmon;
                        ReplaceWholeField.Activate();
                    }
                    workbookView1.ReleaseLock();

                    MessageBox.Show(bv.axad(84210) + lsItem, FrmMain.psTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    bValid = false;
                }
            }

            FrmMain.toolStripProgressBar1.Value = 60;
            for (int i = 0; i < aflj.Count; i++)
            {
                lsItem = aflj[i].ToString();

                // The same check, run against afam for the values of the third column.
                liFind = afam.Find(lsItem);
                if (liFind == -1)
                {
                    workbookView1.GetLock();
                    SpreadsheetGear.IWorksheet sheet = workbookView1.ActiveWorkbook.Worksheets[0];
                    SpreadsheetGear.IRange ReplaceWholeField = sheet.Cells.Find(lsItem, null, FindLookIn.Values, LookAt.Whole, SearchOrder.ByColumns, SearchDirection.Next, false);
                    if (ReplaceWholeField != null)
                    {
                        ReplaceWholeField.Interior.Color = Color.Salmon;
                        ReplaceWholeField.Activate();
                    }
                    workbookView1.ReleaseLock();

                    MessageBox.Show(bv.axad(84192) + lsItem, FrmMain.psTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    bValid = false;
                }
            }

            FrmMain.toolStripProgressBar1.Value = 70;

            // populate the supplier info into the order lines
            if (bValid == true)
            {
                // Each line whose afak lookup succeeds gets four columns copied. The first of them
                // is taken from an afak column with a different name.
                for (int i = 0; i < afko.Count; i++)
                {
                    liFind = afak.Find(afko[i][bv.axad(4542)]);
                    if (liFind != -1)
                    {
                        afko[i][bv.axad(4525)] = afak[liFind][bv.axad(58531)];
                        afko[i][bv.axad(18387)] = afak[liFind][bv.axad(18387)];
                        afko[i][bv.axad(53722)] = afak[liFind][bv.axad(53722)];
                        afko[i][bv.axad(33108)] = afak[liFind][bv.axad(33108)];
                        afko[i].EndEdit();
                    }
                }
            }

            FrmMain.toolStripProgressBar1.Value = 80;
            return bValid;
        }

        /// <summary>
        /// Runs import, validation, totals and the database write in that order. It stops early,
        /// without opening a transaction, if the import throws, no lines were read, or IsValid
        /// fails. After a save it reloads the order list and moves to the first order key handled.
        /// </summary>
        private void SavePurchaseOrder()
        {
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            saveOk = true;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The lock is released on both paths: in the catch before returning, and after the
                // try when the import succeeds.
                workbookView1.GetLock();
                ImportFromWorkbook(workbookView1.ActiveWorkbook, bv.axad(84106));
            }
            catch (System.Exception ex)
            {
                workbookView1.ReleaseLock();
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, 
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Cursor.Current = Cursors.Default;
                return;
            }
            FrmMain.toolStripProgressBar1.Value = 30;
            workbookView1.ReleaseLock();

            // An empty grid returns quietly with no message.
            if (afko.Count == 0)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            if (IsValid() == false)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // Calc total
            RefreshWorkbook1();
            FrmMain.toolStripProgressBar1.Value = 90;

            // One timestamp is taken for the whole save, and Save_1 writes it to every header and
            // line.
            FrmMain.pdTimeStamp = aexd.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // Headers and lines are written under a single transaction. saveOk was set true at the
            // start of this method, and Commit runs only while it is still true.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            Save_1();

            // A commit error is passed to CheckError, and the connection is closed in either case.
            if (saveOk == true) try { FrmMain.pTransaction.Commit(); }
                catch (Exception ex) { CheckError(ex.Message); }
            FrmMain.ConnectionStd.Close();

            RefreshText();

            Cursor.Current = Cursors.Default;

            FrmMain.toolStripProgressBar1.Value = 100;

            MessageBox.Show(FrmMain.GetWord(bv.axad(84104)),
                 FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            // The flags are reset before ToolbarRefresh so that it sees the form as no longer
            // adding or editing.
            isAdding = false;
            isEditing = false;
            ToolbarRefresh(poToolbarText);

            RefreshBindSourc();
            RefreshWorkbook(true);

            // Looks up, in the reloaded list afal, the first order key from aflh as filled by
            // IsValid during this save.
            int liRow = FrmMain.GetRecordPosition(afal, bv.axad(40268), aflh[0].ToString());
            if (liRow != -1)
            {
                // Moving to the last record first makes the assignment to liRow a real position
                // change, even when the list was already on that row.
                this.BindingContext[afal].Position = afal.Count - 1;
                txtOrderNo.Select();
                this.BindingContext[afal].Position = liRow;
            }

            afab.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes one header per afkp row with aevx and one line per afko row with aevs, both bound
        /// to the transaction opened by SavePurchaseOrder. Each parameter named in a field array
        /// takes the value of the column with the same name, so the arrays must match both the
        /// command parameters and the row columns.
        /// </summary>
        private void Save_1()
        {
            // save the purchase order headers
            aevx.Transaction = FrmMain.pTransaction;

            String[] lsHeaderFields = new String[] {
                bv.axad(18157), bv.axad(20400), bv.axad(16512), bv.axad(16555), bv.axad(20099),
                bv.axad(94122), bv.axad(17979), bv.axad(20122), bv.axad(16780), bv.axad(57328),
                bv.axad(20221), bv.axad(64495), bv.axad(97854), bv.axad(32867), bv.axad(18393),
                bv.axad(97968), bv.axad(98009), bv.axad(97826), bv.axad(98000), bv.axad(40268),
                bv.axad(97846), bv.axad(18874), bv.axad(93508), bv.axad(94115), bv.axad(19586),
                bv.axad(20449), bv.axad(20466), bv.axad(20431), bv.axad(20351), bv.axad(20372),
                bv.axad(20225), bv.axad(35895), bv.axad(20443), bv.axad(97922), bv.axad(57232),
                bv.axad(19620), bv.axad(20277), bv.axad(16761), bv.axad(16723), bv.axad(17250),
                bv.axad(16814), bv.axad(49854), bv.axad(20148), bv.axad(33737), bv.axad(33685),
                bv.axad(33542), bv.axad(57267), bv.axad(57256), bv.axad(57249), bv.axad(16655) };

            for (int iCtr = 0; iCtr < afkp.Count; iCtr++)
            {
                aevx.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                aevx.Parameters[bv.axad(57337)].Value = false;

                foreach (String lsField in lsHeaderFields)
                {
                    aevx.Parameters[lsField].Value = afkp[iCtr][lsField];
                }

                aevx.Parameters[bv.axad(36219)].Value = false;
                aevx.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                aevx.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
                aevx.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
                aevx.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                // Once saveOk is false, ExecuteNonQuery is skipped for the remaining rows, but
                // their parameters are still filled.
                try
                {
                    if (saveOk == true)
                        aevx.ExecuteNonQuery();
                }
                catch (Exception ex1) { CheckError(ex1.Message); }
            }

            // Save purchase order lines
            aevs.Transaction = FrmMain.pTransaction;

            String[] lsLineFields = new String[] {
                bv.axad(18336), bv.axad(33032), bv.axad(4525), bv.axad(16512), bv.axad(16555),
                bv.axad(19815), bv.axad(4542), bv.axad(53514), bv.axad(53507), bv.axad(18279),
                bv.axad(98009), bv.axad(40268), bv.axad(16602), bv.axad(16636), bv.axad(17250),
                bv.axad(17172), bv.axad(18387), bv.axad(53722), bv.axad(18361), bv.axad(33108),
                bv.axad(18393), bv.axad(17979), bv.axad(16655) };

            // liCtr numbers the lines starting at 1. It advances after each row whose execute does
            // not throw, including rows skipped because saveOk is false.
            int liCtr = 1;
            // Lines are walked backward, the reverse of the order ImportFromWorkbook added them.
            // With an unsorted afko, the numbering therefore follows the sheet from the top down.
            for (int jCtr = afko.Count - 1; jCtr >= 0; jCtr--)
            {
                aevs.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

                foreach (String lsField in lsLineFields)
                {
                    aevs.Parameters[lsField].Value = afko[jCtr][lsField];
                }

                aevs.Parameters[bv.axad(36219)].Value = false;
                // The value in afko column 16602 is passed to two further parameters, and two
                // other parameters are set to 0.
                aevs.Parameters[bv.axad(18874)].Value = afko[jCtr][bv.axad(16602)];
                aevs.Parameters[bv.axad(93508)].Value = 0;
                aevs.Parameters[bv.axad(18322)].Value = afko[jCtr][bv.axad(16602)];
                aevs.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                aevs.Parameters[bv.axad(50447)].Value = 0;
                aevs.Parameters[bv.axad(33650)].Value = liCtr;
                aevs.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (saveOk == true)
                        aevs.ExecuteNonQuery();

                    liCtr++;
                }
                catch (Exception ex1)
                {
                    CheckError(ex1.Message);
                }
            }
        }

        /// <summary>
        /// Clears afal.Table and then loads purchaseData.Purchase. A department filter applies only to a
        /// user who is not a supervisor. Load errors are ignored, which leaves the list empty.
        /// </summary>
        private void RefreshBindSourc()
        {
            try { afal.Table.Clear(); }
            catch { }
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            if (FrmMain.pbDepartmentNo == true && FrmMain.pbIsSupervisor == false)
            {
                aevo.CommandText = bv.axad(911093) + FrmMain.pszDistinctCustomer + bv.axad(912852)
                    + FrmMain.pszFalse + bv.axad(868831) + FrmMain.pszDepartmentNo + bv.axad(868838);
            }
            else
            {
                aevo.CommandText = bv.axad(916436) + FrmMain.pszDistinctCustomer + bv.axad(910902)
                    + FrmMain.pszFalse + bv.axad(868631);
            }

            try
            {
                purchaseData.Purchase.Load(aevo.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionDb.Close();
        }

        /// <summary>
        /// For each order key in aflh, filters afko to that order's lines and appends a header row
        /// to afkp through the binding context, leaving aewy on it for CalculateQty. Header fields
        /// come from the first filtered line and from the afam row found by that line's 53712
        /// value. If that lookup fails, the header row stays as AddNew created it.
        /// </summary>
        private void RefreshWorkbook1()
        {
            // Column 17979 of every header gets the date 360 days after FrmMain.pdDate.
            DateTime ddTemp = FrmMain.pdDate.AddDays(360);
            for (int iCtr = 0; iCtr < aflh.Count; iCtr++)
            {
                // The filter is built from the key text between two fixed strings, so afko[0] and
                // CalculateQty see only this order's lines.
                afko.RowFilter = bv.axad(921275) + aflh[iCtr].ToString() + bv.axad(5791);
                this.BindingContext[afkp].AddNew();
                aewy = (DataRowView)this.BindingContext[afkp].Current;

                int liRow = afam.Find(afko[0][bv.axad(53712)]);
                if (liRow != -1)
                {
                    aewy[bv.axad(40268)] = afko[0][bv.axad(40268)];
                    aewy[bv.axad(98009)] = afko[0][bv.axad(98009)];
                    aewy[bv.axad(17979)] = ddTemp;
                    aewy[bv.axad(18157)] = afam[liRow][bv.axad(18157)];
                    aewy[bv.axad(20148)] = afam[liRow][bv.axad(20148)];
                    aewy[bv.axad(20099)] = afam[liRow][bv.axad(20099)];
                    aewy[bv.axad(16512)] = afam[liRow][bv.axad(16512)];
                    aewy[bv.axad(20122)] = afam[liRow][bv.axad(20122)];
                    aewy[bv.axad(20221)] = afam[liRow][bv.axad(20221)];
                    aewy[bv.axad(64495)] = afam[liRow][bv.axad(64495)];
                    aewy[bv.axad(97968)] = afam[liRow][bv.axad(19628)];
                    aewy[bv.axad(16761)] = afam[liRow][bv.axad(16761)];
                    aewy[bv.axad(16780)] = FrmMain.pbExclusive;
                    aewy[bv.axad(16814)] = FrmMain.pbTaxOnTotal;

                    aexd.GetAddress(0, aewy);

                    // The tax percent is looked up in afaq by afam's 64448 value and is 0 when not
                    // found. The cast to double below needs that value boxed as a double.
                    int liFind = afaq.Find(afam[liRow][bv.axad(64448)].ToString());
                    if (liFind != -1)
                        aewy[bv.axad(17250)] = afaq[liFind][bv.axad(17250)];
                    else
                        aewy[bv.axad(17250)] = 0;

                    CalculateQty((double)aewy[bv.axad(17250)]);
                }
            }

            // Clearing the filter lets Save_1 see all lines again.
            afko.RowFilter = "";
        }

        /// <summary>
        /// Computes each line's amount as quantity times price, rounded to FrmMain.piDecimal places
        /// with FrmMain.pMRound, and its tax at pdTaxPercent. It then writes the order total
        /// including tax, and the tax sum, into aewy. It works on afko as currently filtered, so it
        /// must run after RefreshWorkbook1 has set the filter and aewy.
        /// </summary>
        private void CalculateQty(double pdTaxPercent)
        {
            double amount = 0;
            double tax = 0;
            double total = 0;
            double taxtotal = 0;
            for (int iCtr = 0; iCtr < afko.Count; iCtr++)
            {
                amount = 0;
                double lpdQty = 0;
                double lpdPrice = 0;
                tax = 0;

                // A null or non-double value makes the cast throw, and that part counts as 0.
                try { lpdQty = (double)afko[iCtr][bv.axad(16602)]; }
                catch { }
                try { lpdPrice = (double)afko[iCtr][bv.axad(18361)]; }
                catch { }

                // Example: quantity 3 and price 2.5 with 2 decimals give 7.5. At 15 percent the
                // tax of 1.125 rounds to 1.13 when pMRound is away from zero, or to 1.12 when it
                // is to even, so the stored total is 8.63 or 8.62.
                amount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(lpdQty * lpdPrice), FrmMain.piDecimal, FrmMain.pMRound));

                // Lines with a zero amount are skipped and keep whatever tax and amount values
                // they had.
                if (amount != 0)
                {
                    total = total + amount;

                    if (pdTaxPercent != 0)
                        tax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amount * pdTaxPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));

                    taxtotal = taxtotal + tax;

                    afko[iCtr][bv.axad(17250)] = pdTaxPercent;
                    afko[iCtr][bv.axad(17172)] = tax;
                    afko[iCtr][bv.axad(18336)] = amount;
                    afko[iCtr].EndEdit();
                }
            }

            // The written total is the sum of amounts plus taxes, while taxtotal is stored without
            // this final rounding.
            total = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(total + taxtotal), FrmMain.piDecimal, FrmMain.pMRound)); // to round off decimal

            aewy[bv.axad(97854)] = total;
            aewy[bv.axad(97846)] = taxtotal;
            aewy.EndEdit();
        }
    }
}
