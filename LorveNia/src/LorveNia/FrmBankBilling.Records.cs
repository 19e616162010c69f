/*
 * Loads, rebuilds, searches and deletes bank billing records on a DevExpress form.
 * RefreshTransaction reloads the saved detail lines of the current header row in dvHeader.
 * SystemRefresh rebuilds those lines from billing notices, then from sales documents, then from
 * credit documents, for the record selected in vbw. RibbonClick sends each toolbar command to
 * navigation, add, edit, restore, save, delete or print code. The methods share the mode flags
 * bIsAdding, bIsEditing, bChanged and bInputTouched, the binding positions of dvHeader, dvLines,
 * vbw and vce, and FrmMain.ConnectionStd, which each method opens if it is closed and closes after
 * its batch of commands.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.LookAndFeel;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraPrinting;
using System.Data.Common;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmBankBilling : MDIForm
    {
        #region Common Loading
        
        /// <summary>
        /// Reloads the stored lines of the current header row. It moves vbw to the entry whose key
        /// is vem.EditValue, copies three header dates into the pickers, clears
        /// BillingNoticeDetail, and loads it through uyr with keyField as the process reference
        /// number. If there is no current header row (position -1), only the flags and the line
        /// filter are reset.
        /// </summary>
        private void RefreshTransaction(string keyField)
        {

            // Current cursor.
            Cursor _current= Cursors.WaitCursor;
            // The wait cursor is put back at the end of the method, but only if no exception
            // escapes before that point.
            Cursor.Current= _current;

            // Off flags.
            bInputTouched= false;
            // The flags are cleared first, so the record that is reloaded starts out as unchanged
            // and untouched.
            uzr= false;
            bChanged= false;

            // Number.
            dvLines.RowFilter="";

            // Integer.
            Int32 iTabPage0Position= this.BindingContext[this.dvHeader].Position;

            // Position -1 means the header view has no current row, for example when it is empty.
            if(iTabPage0Position != -1)
            {
                // Number.
                this.BindingContext[this.vbw].Position = this.vbw.Find(vem.EditValue);

                if(this.BindingContext[this.vbw].Position != -1)
                {
                    // uzi takes the bank code only when vbw has a current row after the Find.
                    uzi= this.vbw[this.BindingContext[this.vbw].Position][FrmTableNameField.cBankCode].ToString();
                }

                try
                {
                    // Each date read has its own try block. A DBNull or non-DateTime value fails
                    // the cast and leaves only that picker unchanged, while the other dates are
                    // still copied.
                    dtprqstdate.Value= (DateTime)this.dvHeader[iTabPage0Position][FrmTableNameField.cMatchingDate]; 
                }
                catch
                {}

                try
                {
                    vcn.Value= (DateTime)this.dvHeader[iTabPage0Position][FrmTableNameField.cDate]; 
                }
                catch
                {}

                try
                {
                    vfb.Value= (DateTime)this.dvHeader[iTabPage0Position][FrmTableNameField.cTransDate]; 
                }
                catch
                {}

                this.dvHeader[iTabPage0Position][FrmTableNameField.cBillingNoticeTypeH].ToString().Trim();

                try
                {
                // The old lines are cleared first so that lines from the previously shown record
                // do not mix with the reloaded ones. Any failure here is ignored.
                vcb.BillingNoticeDetail.Clear();
                }
                catch{}


                // 
                uyr.Parameters[FrmTableNameField.cProcessRefNo] .Value= keyField;

                // ConnectionStd.
                if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
                {
                    // Open.
                    FrmMain.ConnectionStd.Open();
                }

                // Save.
                try
                {
                    // If the command fails, the exception is swallowed and the detail table stays
                    // empty.
                    vcb.BillingNoticeDetail.Load(uyr.ExecuteReader());
                }
                catch
                {}

                // ConnectionStd.
                FrmMain.ConnectionStd.Close();

                // Check.
                int _rowCount= this.BindingContext[this.dvLines].Count;

                // Fine.
                if(_rowCount > 0)
                {
                    // Totals are recomputed only when at least one line was loaded.
                    FunctionCountAmountOfTransactionDetails();

                    // Save to table.
                    this.dvLines.Table.AcceptChanges();
                    // AcceptChanges marks the loaded lines as unchanged, so they do not look like
                    // pending edits. The lines are then sorted by transaction id.
                    dvLines.Sort= FrmTableNameField.cTranID;
                }
            }
            Cursor.Current= Cursors.Default;
        }
        /// <summary>
        /// Rebuilds the detail lines for the record selected in vbw. It first clears or removes the
        /// old lines and fills the description and address labels. It then sets the parameters of
        /// cmdSource1, cmdSource2, cmdSource3 and cmdSourceDate and reloads vcg.Sales. Next it
        /// appends one line for each row from cmdSource3, then from the chosen sales command with
        /// pIsCredit false, then from the same command with pIsCredit true. It ends by switching
        /// into edit mode if it is idle and lines were added, and by recomputing totals.
        /// </summary>
        private void SystemRefresh()
        {

            // Cleaning.
            dvLines.RowFilter="";

            // Clearing.
            try
            {
                // Tax data is discarded on every rebuild. A failure while clearing is ignored.
                dsTaxData.TaxData.Clear();
            }
            catch
            {}

            // Local.
            double _dbForeignRate=0;

            double _dbLocalRate=0;

            // When vbw has no current row (-1), the per-record block is skipped. The three readers
            // below still run with whatever parameter values the commands already hold.
            Int32 _Integer= this.BindingContext[this.vbw].Position;

            string _strTransactNo="";

            if (_Integer != -1)
            {
                if(dvLines.Count > 0) 
                {
                    // When adding, the whole detail table is cleared. When editing, the rows are
                    // removed one at a time through the binding context. In neither mode, the
                    // existing lines are kept and the new ones are appended after them.
                    if(this.bIsAdding)
                    {
                        // Clearing.
                        vcb.BillingNoticeDetail.Clear();
                    }
                    else if(this.bIsEditing)
                    {
                        // Loop.
                        for(Int32 i= (dvLines.Count-1); 
                            i >= 0; 
                            i--) 
                        {
                            // Rows are removed from the last index down to the first, so each
                            // removal leaves the lower indices that are still to be visited
                            // unchanged.
                            this.BindingContext[this.dvLines].RemoveAt(i);
                        }

                    }
                }
                try
                {
                    // This trimmed number is used by all four commands below. If the read throws,
                    // it stays as the empty string.
                    _strTransactNo= this.vbw[_Integer][FrmTableNameField.cTransactNo].ToString().Trim();

                    uzi= this.vbw[_Integer][FrmTableNameField.cBankCode].ToString().Trim();

                }
                catch{}
                try
                {
                    this.vbw[_Integer][FrmTableNameField.cFixed].ToString().Trim();
                }
                catch{}

                // Local.
                vck.Text= this.vbw[_Integer][FrmTableNameField.cProcessDescription].ToString().Trim();

                // When Address1 is blank, the address moves up one label. vcl gets Address2 to
                // Address4 joined by FrmSpace.cBySpace, and vcm is emptied. Example: Address1 "",
                // Address2 "A", Address3 "B", Address4 "C" gives vcl "A", then the separator, "B",
                // the separator and "C".
                if(!string.IsNullOrEmpty(this.vbw[_Integer][FrmTableNameField.cAddress1].ToString().Trim()))
                {
                    vcl.Text= this.vbw[_Integer][FrmTableNameField.cAddress1].ToString().Trim();
                    vcm.Text= 
                        this.vbw[_Integer][FrmTableNameField.cAddress2].ToString().Trim() 
                        + FrmSpace.cBySpace 
                        + this.vbw[_Integer][FrmTableNameField.cAddress3].ToString().Trim() 
                        + FrmSpace.cBySpace 
                        + this.vbw[_Integer][FrmTableNameField.cAddress4].ToString().Trim();
                }
                else
                {
                    vcl.Text= this.vbw[_Integer][FrmTableNameField.cAddress2].ToString().Trim() 
                        + FrmSpace.cBySpace 
                        + this.vbw[_Integer][FrmTableNameField.cAddress3].ToString().Trim() 
                        + FrmSpace.cBySpace 
                        + this.vbw[_Integer][FrmTableNameField.cAddress4].ToString().Trim();
                    vcm.Text= "";
                }

                // Local.
                vck.Refresh();
                vcl.Refresh();
                vcm.Refresh();

                // Instalment.
                cmdSource1.Parameters[FrmTableNameField.cTransactNo].Value= _strTransactNo;
                // The first pass reads non-credit documents. The credit pass later sets pIsCredit
                // to true, and because the parameters keep their values, the next call resets them
                // to false here.
                cmdSource1.Parameters[FrmParameter.pIsCredit].Value= false;

                // Instalment.
                cmdSource2.Parameters[FrmTableNameField.cTransactNo].Value= _strTransactNo;
                cmdSource2.Parameters[FrmParameter.pCustomerCode].Value= _strTransactNo;
                cmdSource2.Parameters[FrmParameter.pIsCredit].Value= false;

                // Billing.
                cmdSource3.Parameters[FrmTableNameField.cTransactNo].Value= _strTransactNo;

                // Sales.
                cmdSourceDate.Parameters[FrmTableNameField.cTransactNo] .Value= _strTransactNo;
                // The sales command is always run for today's date, whatever dates the pickers
                // hold.
                cmdSourceDate.Parameters[FrmTableNameField.cDate] .Value= DateTime.Today;

                try
                {
                    // Sales rows are cleared before the reload, so the table holds only this
                    // record's result.
                    vcg.Sales.Clear();
                }
                catch
                {}

                // ConnectionStd.
                if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
                {
                    // Open.
                    FrmMain.ConnectionStd.Open();
                }

                // Save.
                try
                {
                    // If the command fails, the exception is swallowed and vcg.Sales stays empty.
                    vcg.Sales.Load(cmdSourceDate.ExecuteReader()); 
                }
                catch
                {}

                // ConnectionStd.
                FrmMain.ConnectionStd.Close();
            }


            // ConnectionStd.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
            {
                // Open.
                FrmMain.ConnectionStd.Open();
            }

            // TranDt.
            uyz= cmdSource3.ExecuteReader();

            // When adding, AcceptChanges marks any rows that remain as unchanged before the new
            // lines are appended.
            if(bIsAdding)
            {
                // clear begin
                dvLines.Table.AcceptChanges();
            }

            // Local.
            _Integer= -1;


            // _Integer was reset to -1 just above. It leaves all three loops as -1 only if none of
            // them appended a row, and the final edit-mode check relies on that.
            while(uyz.Read()) 
            {
                // AddNew on the binding context appends a row and moves Position to it, so
                // _Integer indexes the new row in dvLines.
                this.BindingContext[this.dvLines].AddNew();
                _Integer= this.BindingContext[this.dvLines].Position;

                // Bill_No
                dvLines[_Integer][FrmTableNameField.cBillNo]= FrmNameLabel.gcBillingNotice;
                // Billing-notice lines all get the fixed label gcBillingNotice as their bill
                // number. The notice code is kept in its own column.
                dvLines[_Integer][FrmTableNameField.cBillingNoticeCode]= uyz[FrmTableNameField.cBillingNoticeCode];

                // Local.
                try
                {
                    // The amount column goes into _dbLocalRate and the paid column into
                    // _dbForeignRate. A value that does not parse, such as DBNull giving an empty
                    // string, counts as 0. Balance is amount minus paid: 1500 and 400 give 1100.
                    _dbLocalRate= double.Parse(uyz[FrmTableNameField.cForeignAmount].ToString());
                }
                catch
                {
                    _dbLocalRate= 0;
                }


                // Foreign.
                try
                {
                    _dbForeignRate= double.Parse(uyz[FrmTableNameField.cPaidAmount].ToString());
                }
                catch
                {
                    _dbForeignRate= 0;
                }

                // BALANCE.
                dvLines[_Integer][FrmTableNameField.cBalance]= (_dbLocalRate-_dbForeignRate);

                dvLines[_Integer][FrmTableNameField.cForeignAmount]= uyz[FrmTableNameField.cForeignAmount];

                // Foreign.
                dvLines[_Integer][FrmTableNameField.cPaidAmount]= uyz[FrmTableNameField.cPaidAmount];

                // The source row's transaction id is stored as cRefTranID, which links the line
                // back to the document it came from.
                dvLines[_Integer][FrmTableNameField.cRefTranID]= uyz[FrmTableNameField.cTranID];

                // System.
                try
                {
                    // A failure here leaves the total field unset without stopping the loop.
                    dvLines[_Integer][FrmTableNameField.cTotalAmountLocal]= uyz[FrmTableNameField.cTotalAmountLocal];
                }
                catch
                {}

                // EndEdit commits the new row into the view before the next row is read.
                dvLines[_Integer].EndEdit();

            }

            // Closing.
            uyz.Close();

            // The checkbox picks which command supplies the documents. cmdSource2 also takes the customer
            // code parameter set above.
            if(checkBox1.Checked)
            {
                uyz= cmdSource2.ExecuteReader();
            }
            else
            {
                uyz= cmdSource1.ExecuteReader();
            }

            // Sales lines use the sales code as their bill number and also copy the date. Unlike
            // the notice loop, the total column is copied without a guard, so an exception here
            // escapes the method.
            while(uyz.Read()) 
            {
                // TranDt.
                this.BindingContext[this.dvLines].AddNew();
                _Integer= this.BindingContext[this.dvLines].Position;

                // Bill_No
                dvLines[_Integer][FrmTableNameField.cBillNo]= uyz[FrmTableNameField.cSalesCode];

                // Local.
                try
                {
                    // Unparsable values count as 0. As in the other loops, balance is amount minus
                    // paid.
                    _dbLocalRate= double.Parse(uyz[FrmTableNameField.cForeignAmount].ToString());
                }
                catch
                {
                    _dbLocalRate= 0;
                }


                // Foreign.
                try
                {
                    _dbForeignRate= double.Parse(uyz[FrmTableNameField.cPaidAmount].ToString());
                }
                catch
                {
                    _dbForeignRate= 0;
                }

                // BALANCE.
                dvLines[_Integer][FrmTableNameField.cBalance]= (_dbLocalRate-_dbForeignRate);

                // Foreign.
                dvLines[_Integer][FrmTableNameField.cForeignAmount]= uyz[FrmTableNameField.cForeignAmount];

                // Foreign.
                dvLines[_Integer][FrmTableNameField.cPaidAmount]= uyz[FrmTableNameField.cPaidAmount];

                dvLines[_Integer][FrmTableNameField.cRefTranID]= uyz[FrmTableNameField.cTranID];

                // System.
                dvLines[_Integer][FrmTableNameField.cTotalAmountLocal]= uyz[FrmTableNameField.cTotalAmountLocal];

                // Date.
                dvLines[_Integer][FrmTableNameField.cDate]= uyz[FrmTableNameField.cDate];
                dvLines[_Integer].EndEdit();
            }

            // Closing.
            uyz.Close();

            // Credit.
            cmdSource1.Parameters[FrmParameter.pIsCredit].Value= true;
            // Credit pass: the same command that was chosen by the checkbox is run again, this
            // time for credit documents.
            cmdSource2.Parameters[FrmParameter.pIsCredit].Value= true;

            if(checkBox1.Checked)
            {
                uyz= cmdSource2.ExecuteReader();
            }
            else
            {
                uyz= cmdSource1.ExecuteReader();
            }

            // Credit lines are stored with their signs flipped, so they reduce the total.
            while(uyz.Read()) 
            {
                // TranDt.
                this.BindingContext[this.dvLines].AddNew();
                _Integer= this.BindingContext[this.dvLines].Position;

                // Bill_No
                dvLines[_Integer][FrmTableNameField.cBillNo]= uyz[FrmTableNameField.cSalesCode];

                // Local.
                try
                {
                    _dbLocalRate= double.Parse(uyz[FrmTableNameField.cForeignAmount].ToString());
                }
                catch
                {
                    _dbLocalRate= 0;
                }


                // Foreign.
                try
                {
                    _dbForeignRate= double.Parse(uyz[FrmTableNameField.cPaidAmount].ToString());
                }
                catch
                {
                    _dbForeignRate= 0;
                }

                // BALANCE.
                dvLines[_Integer][FrmTableNameField.cBalance]= (_dbLocalRate-_dbForeignRate) * -1;

                // Foreign.
                dvLines[_Integer][FrmTableNameField.cForeignAmount]= _dbLocalRate * -1;

                // Foreign.
                dvLines[_Integer][FrmTableNameField.cPaidAmount]= uyz[FrmTableNameField.cPaidAmount];

                dvLines[_Integer][FrmTableNameField.cRefTranID]= uyz[FrmTableNameField.cTranID];

                // System.
                dvLines[_Integer][FrmTableNameField.cTotalAmountLocal]= uyz[FrmTableNameField.cTotalAmountLocal];

                // Date.
                dvLines[_Integer][FrmTableNameField.cDate]= uyz[FrmTableNameField.cDate];
                dvLines[_Integer].EndEdit();
            }

            // Closing.
            uyz.Close();

            // Closing ConnectionStd.
            FrmMain.ConnectionStd.Close();

            // Confirm.
            if((!this.bIsAdding && !this.bIsEditing) & !(_Integer == -1))
            {
                // Reached only when the form is neither adding nor editing and at least one line
                // was appended in any pass. bChanged is set even if EditRecord returns early.
                EditRecord();
                this.bChanged= true;
            }

            // Totals are recomputed on every path through the method, including when no lines were
            // found.
            FunctionCountAmountOfTransactionDetails();
        }

        #endregion Common Loading
        #region detail setting
        #region billing linking
        /// <summary>
        /// Loads billing notices and their lines whose transaction date falls in the range picked
        /// in dtdcpByDate and dtdcpAsOnDate. Both ends are cut to whole days by round-tripping through the short date
        /// string, so any time of day in the pickers is dropped.
        /// </summary>
        private void RefreshBilling()
        {
            // Dates.
            DateTime _dtFrom= DateTime.Parse(dtdcpByDate.Value.ToShortDateString());
            // Example: an end date of 5 March at 14:30 becomes 5 March 00:00, then 6 March 00:00
            // after one day is added.
            DateTime _dtTo= DateTime.Parse(dtdcpAsOnDate.Value.ToShortDateString());
            _dtTo= _dtTo.AddDays(1);

            // 
            uyw.Parameters[FrmParameter.pTranDtFrom].Value= _dtFrom;

            // 
            uyw.Parameters[FrmParameter.pTranDtTo].Value= _dtTo;

            // TranDtFrom.
            uyv.Parameters[FrmParameter.pTranDtFrom].Value= _dtFrom;

            // TranDtTo.
            uyv.Parameters[FrmParameter.pTranDtTo].Value= _dtTo;

            // Clearing.
            try
            {
                // Both clears share one try block, so a failure while clearing the details also
                // skips clearing the headers.
                if(vcb.BillingNoticeDetailR.Rows.Count > 0)
                {
                    vcb.BillingNoticeDetailR.Clear();
                }
                if(vcb.BillingNoticeR.Rows.Count > 0)
                {
                    vcb.BillingNoticeR.Clear();
                }
            }
            catch{}

            // ConnectionStd.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
            {
                // Open.
                FrmMain.ConnectionStd.Open();
            }

            // Save.
            try
            {
                // Headers are loaded before the details. Each load swallows its own failure, so
                // one can succeed while the other stays empty.
                vcb.BillingNoticeR.Load(uyw.ExecuteReader());
            }
            catch
            {}

            // Local.
            try
            {
                vcb.BillingNoticeDetailR.Load(uyv.ExecuteReader());
            }
            catch
            {}

            // Closing.
            FrmMain.ConnectionStd.Close();

            // Refresh.
            RefreshRecord();


        }
        
        #endregion billing linking
        #region invoice linking
        /// <summary>
        /// Does for the sales search tables what RefreshBilling does for notices. It uses the vbk
        /// and vbl pickers, cuts both ends to whole days and extends the end by one day, then loads
        /// SalesR through uyy and SalesDetailR through uyx.
        /// </summary>
        private void RefreshInvoice()
        {
            // Dates.
            DateTime _dtFrom= DateTime.Parse(vbk.Value.ToShortDateString());
            DateTime _dtTo= DateTime.Parse(vbl.Value.ToShortDateString());
            // Example: a vbl value of 5 March at 09:00 gives _dtTo of 6 March 00:00.
            _dtTo= _dtTo.AddDays(1);

            // TranDtFrom.
            uyy.Parameters[FrmParameter.pTranDtFrom].Value= _dtFrom;

            // TranDtTo.
            uyy.Parameters[FrmParameter.pTranDtTo].Value= _dtTo;

            // TranDtFrom.
            uyx.Parameters[FrmParameter.pTranDtFrom].Value= _dtFrom;

            // TranDtTo.
            uyx.Parameters[FrmParameter.pTranDtTo].Value= _dtTo;

            // Clearing.
            try
            {
                // Detail and header tables are cleared only when they hold rows. Both clears share
                // one try block.
                if(vcg.SalesDetailR.Rows.Count > 0)
                {
                    vcg.SalesDetailR.Clear();
                }
                if(vcg.SalesR.Rows.Count > 0)
                {
                    vcg.SalesR.Clear();
                }
            }
            catch
            {}

            // ConnectionStd.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
            {
                // Open.
                FrmMain.ConnectionStd.Open();
            }

            // Save.
            try
            {
                // A failed load is ignored and leaves that table empty.
                vcg.SalesR.Load(uyy.ExecuteReader());
            }
            catch
            {}

            // Local.
            try
            {
                vcg.SalesDetailR.Load(uyx.ExecuteReader());
            }
            catch
            {}

            // Closing.
            FrmMain.ConnectionStd.Close();

            // Refresh.
            RefreshRecord();


        }
        #endregion invoice linking
        #region custom setup
        /// <summary>
        /// Acts only while uzp is set. It reloads the lines, using the text of vbo as the process
        /// reference key.
        /// </summary>
        private void RefreshDisplay(object sender,EventArgs e)
        {
            if(uzp)
            {
                RefreshTransaction(vbo.Text);
            }
        }
        /// <summary>
        /// Recomputes totals only when uzs is set and the form is adding or editing. uzs is then
        /// cleared so the recount happens once until it is set again, and bChanged marks the record
        /// as unsaved.
        /// </summary>
        private void CustomerIDChanged(object sender,EventArgs e)
        {
            bool checkState = uzs & (bIsAdding || bIsEditing);
            if (checkState)
            {
                FunctionCountAmountOfTransactionDetails();
                uzs= false;
                bChanged= true;
            }

        }
        /// <summary>
        /// The full rebuild runs only when both uzp and bInputTouched are set and at least one notice exists.
        /// </summary>
        private void RefreshOnBankChanged(object sender,EventArgs e)
        {
            if(uzp & bInputTouched & dvHeader.Count > 0)
            {
                SystemRefresh();
            }
        }
        /// <summary>
        /// Sets the toolbar state for the selected tab. Tab 0 gets the save, restore and delete set
        /// while adding or editing, and the vag state otherwise. Tab 1 allows print and delete
        /// only. Any other tab disables everything. The status-bar count is then refreshed.
        /// </summary>
        private void FrmBankBillingTabControlSelected(object sender,System.EventArgs e)
        {
            
            switch (vba.SelectedIndex)
            {
                case 0:
                    if ((bIsAdding || bIsEditing))
                    {
                        ChangeColor(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    }
                    else
                    {
                        ChangeColor(vag);
                    }
                    break;

                default:
                    if (vba.SelectedIndex == 1)
                    {
                        ChangeColor(RefreshToolbarText.PrintOnlyAndDelete);
                    }
                    else{
                        ChangeColor(RefreshToolbarText.DisableAll);
                    }
                    break;
            }
            RefreshRecord();

        }
        /// <summary>
        /// Writes the row count of the view behind the active tab to the status bar: dvHeader for
        /// tab 0, vce for tab 1 and vcf for tab 2, each formatted with FrmMain.pszNumberF. For any
        /// other index the label is left unchanged.
        /// </summary>
        private void RefreshRecord()
        {
            int selState = vba.SelectedIndex;
            switch (selState)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dvHeader.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + vce.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + vcf.Count.ToString(FrmMain.pszNumberF);
                    break;
                default:
                    break;
            }

        }
        #endregion custom setup
        

        /// <summary>
        /// Painting of each tab page is passed on to objGeneralPurpose.PaintTab.
        /// </summary>
        private void TabPage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            objGeneralPurpose.PaintTab(sender, e);
        }
        #endregion detail setting
        #region Notice me
        /// <summary>
        /// Acts on FrmMain.pToolBar, not on the sender. The uzl flag toggles on each call. A call
        /// that finds it false only sets it and returns, and the next call does the work and clears
        /// it, so a command runs on every second invocation.
        /// </summary>
        private void RibbonClick(object sender, System.EventArgs e)
        {
            bool checkState = uzl;

            if (!checkState)
            {
                uzl= true;
                return;
            }

            uzl= false;
            bInputTouched= false;
            // Every handled command resets bInputTouched and restores the form's background colour
            // from oldColor.
            this.BackColor= oldColor;
            
            switch (FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst: 
                    // Each navigation command checks for unsaved changes before moving the header
                    // position.
                    CheckUnsavedChanges(); 
                    this.BindingContext[this.dvHeader].Position = 0; 
                    break;

                case TableMovementText.MovePrevious:
                    CheckUnsavedChanges(); 
                    this.BindingContext[this.dvHeader].Position = 
                    this.BindingContext[this.dvHeader].Position-1; 
                    break;
                case TableMovementText.MoveNext: 
                    CheckUnsavedChanges(); 
                    this.BindingContext[this.dvHeader].Position = 
                    this.BindingContext[this.dvHeader].Position+1; 
                    break;
                case TableMovementText.MoveLast: 
                    CheckUnsavedChanges(); 
                    this.BindingContext[this.dvHeader].Position =this.BindingContext[this.dvHeader].Count-1; 
                    break;
                case TableMovementText.RecordAdd:
                    CheckUnsavedChanges(); 
                    // The header position is saved in vab and vac before adding. A pending line
                    // edit is committed first, and a failure there is ignored.
                    vab= this.BindingContext[this.dvHeader].Position;
                    try
                    {
                        this.BindingContext[this.dvLines].EndCurrentEdit(); 
                    }
                    catch{}
                    vac= this.BindingContext[this.dvHeader].Position;	
                    AddRecord(); 
                    RefreshRecord();
                    break;
                case TableMovementText.RecordRestore: 
                    // uzo is cleared before restoring. RestoreRecord sets it back to true at its
                    // end.
                    uzo= false; 
                    RestoreRecord(); 
                    break;
                case TableMovementText.RecordSave:
                    // Validation.
                    if (string.IsNullOrEmpty(vbo.Text))
                    {
                        // Nothing is saved while vbo is empty.
                        break;
                    }
                    System.Windows.Forms.Cursor.Current= Cursors.WaitCursor;
                    SaveBilling(); 
                    System.Windows.Forms.Cursor.Current= Cursors.Default;
                    break;
                case TableMovementText.RecordEdit:
                    EditRecord();
                    break;
                    
                case TableMovementText.RecordDelete: 
                    // On tab 0, the prompt reflects what DeleteRecord will do. If the form is
                    // adding or editing, or vbo does not have focus, the current line is deleted.
                    // Otherwise the whole transaction set is deleted. On tab 1 the selected search
                    // row is deleted.
                    if (vba.SelectedIndex == 0)
                    {
                        if (dvHeader.Count == 0) {break;}
                        if (bIsAdding | bIsEditing | !vbo.Focused)
                        {
                            vak= objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        else
                        {
                            vak= objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        if(vak == DialogResult.Yes)
                        {
                            DeleteRecord();
                        }
                    }
                    else if (vba.SelectedIndex == 1)
                    {
                        vak= objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                        if(vak == DialogResult.Yes)
                        {
                            DeleteRecordSearch();
                        }
                    }
                    RefreshRecord();
                    break;
                case TableMovementText.Print: 
                    uzw= true;
                    // Print and Preview differ only in uzw, which is true for Print and false for
                    // Preview. Both need tab 0 with header rows or tab 1 with search rows.
                    if(!((vba.SelectedIndex == 0 && dvHeader.Count > 0) | (vba.SelectedIndex == 1 && vce.Count > 0))) {break;}
                    FunctionPrint();
                    break;
                case TableMovementText.Preview: 
                    uzw= false;
                    if(!((vba.SelectedIndex == 0 && dvHeader.Count > 0) | (vba.SelectedIndex == 1 && vce.Count > 0))) {break;}
                    FunctionPrint();
                    break;
                case TableMovementText.ReportEdit: 
                    // Report design runs only on tab 0 with a report selected in vbx.
                    if(vba.SelectedIndex != 0 || vbx.SelectedIndex == -1) {break;}
                    DesignReport();
                    break;
                case TableMovementText.ReportDelete: 
                    if (vba.SelectedIndex != 0)
                    {
                        break;
                    }
                    // Deletion is refused when vbx holds one item or none.
                    if(vbx.Items.Count > 1) 
                    { 
                    }
                    else
                    {
                        break;
                    }

                    vak= objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
                    if(vak == DialogResult.Yes)
                    {
                        objGeneralPurpose.DeleteReport(vam, van, vbx);
                    }
                    break;
                // RecurringSave, RecurringUse and Clear are accepted but do nothing here.
                case TableMovementText.RecurringSave:
                    break;

                case TableMovementText.RecurringUse:

                    break;
                case TableMovementText.Clear:
                    break;
            }
        }

        #endregion Notice me
        #region Notice Details

        /// <summary>
        /// Switches the current header into edit mode. It returns at once while vfg is set. With no
        /// header rows it warns, then offers to add: Yes calls AddRecord and any other answer calls
        /// RestoreRecord. Otherwise it clears bChanged, sets bIsEditing and uzo, remembers the
        /// header position in vac and limits the toolbar to save, restore and delete.
        /// </summary>
        private void EditRecord()
        {
            // Triggered.
            if(vfg) {return;}

            int iTabPage0Count      = this.dvHeader.Count;

            if(iTabPage0Count == 0)
            {
                objGeneralPurpose.SendMessageBox(ErrorMessage.Please_Insert_New_Item_Firstly);

                DialogResult dlgResult= objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
                if (dlgResult == DialogResult.Yes)
                {
                    AddRecord();
                    return;
                }
                else
                {
                    RestoreRecord();
                    return;
                }
            }

            FunctionColorWhite(true);
            bChanged= false;
            uzo= true;

            // Ready to edit.
            bIsEditing= true;

            // Remember position.
            this.vac= this.BindingContext[this.dvHeader].Position;

            // Interface.
            ChangeColor(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }
        /// <summary>
        /// Starts a new record. It clears the detail lines and commits one blank line, adds a
        /// header row with uzm set, records the new position in vad, and fills vbo with a fresh
        /// number from objGeneralPurpose.GetNewNumber for FrmVar.cBankBilling. Both dates are set
        /// to FrmMain.pdDate, and the vbw position is assigned -1.
        /// </summary>
        private void AddRecord()
        {
            FunctionColorWhite(true);
            bIsAdding= true;

            // Clearing.
            vcb.BillingNoticeDetail.Clear();

            // New.
            this.BindingContext[this.dvLines].AddNew();
            uzh= string.Empty;
            this.BindingContext[this.dvLines].EndCurrentEdit();

            // uzm is true only while the header row is being added.
            uzm= true;
            vbo.Select();
            this.BindingContext[this.dvHeader].AddNew();
            uzm= false;
            bChanged= true;

            // Remember position.
            vad= this.BindingContext[this.dvHeader].Position;

            // New number.
            vaf= objGeneralPurpose.GetNewNumber(FrmVar.cBankBilling);
            vbo.ResetText();
            // ResetText empties the box first, so assigning SelectedText leaves exactly the new
            // number in vbo.
            vbo.SelectedText= vaf;
            vbo.Select();
            dtprqstdate.Value= FrmMain.pdDate;
            vcn.Value= FrmMain.pdDate;

            this.BindingContext[this.vbw].Position= -1;
            FunctionColorWhite(true);

            ChangeColor(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }
    #region save and restore
        /// <summary>
        /// Abandons add or edit mode. It cancels the pending header edit, rejects the row's changes
        /// and reloads the lines, or empties them when no header remains. It then resets every mode
        /// flag, the colours and the toolbar.
        /// </summary>
        private void RestoreRecord()
        {
            // Locking.
            bChanged= false;
            bInputTouched= false;
            bIsAdding= false;
            bIsEditing= false;

            // Refreshing.
            if(dvHeader.Count > 0)
            {
                // Reset original line.
                this.BindingContext[this.dvHeader].CancelCurrentEdit();

                // ClearTextBox position.
                Int32 _Integer= this.BindingContext[this.dvHeader].Position;

                // Found.
                if(_Integer != -1)
                {
                    string _strCurrentCode="";

                    // Current.
                    if(_Integer-1 != -1)
                    {
                        _strCurrentCode= dvHeader[_Integer-1][FrmTableNameField.cTransactNo].ToString();
                    }
                    else if(_Integer == 0)
                    {
                        _strCurrentCode= dvHeader[0][FrmTableNameField.cTransactNo].ToString();
                    }

                    // RejectChanges returns the row to its last accepted values. An exception here
                    // is swallowed.
                    try
                    {
                        // Loop.
                        dvHeader[this.BindingContext[this.dvHeader].Position].Row.RejectChanges();
                    }
                    catch
                    {}

                    // Confirm.
                    if(bIsAdding)
                    {
                        // Locking.
                        bIsAdding= false;

                        // Text.
                        vem.EditValue= _strCurrentCode;
                    }
                }
            }

            // DataGrid.
            ven.DataSource= null;

            // DataGrid.
            if(dvHeader.Count == 0)
            {
                // The grid is detached from dvLines while the lines are emptied or reloaded, then
                // attached again below.
                try
                {
                    this.dvLines.Table.Clear();
                }
                catch
                {}
            }
            else
            {
                RefreshTransaction(vbo.Text);
            }

            // DataGrid.
            ven.DataSource= dvLines;

            // Focus.
            vbo.Select();

            // Locking.
            bIsAdding= false;
            bIsEditing= false;
            bChanged= false;
            bInputTouched= false;

            // The white colour scheme is enabled only when header rows remain.
            if(dvHeader.Count > 0)
            {
                FunctionColorWhite(true);
            }
            else
            {
                FunctionColorWhite(false);
            }

            uzo= true;


            ChangeColor(vag);
        }
        #endregion save and restore 
        /// <summary>
        /// Works in two modes. While adding or editing, or when vbo lacks focus and lines exist, it
        /// removes only the focused detail line, first entering edit mode if needed. Otherwise it
        /// deletes the current transaction from both database tables, removes the header row and
        /// reloads or clears the lines.
        /// </summary>
        private void DeleteRecord()
        {
            // Confirm.
            bool _blCheck= (bIsAdding | bIsEditing | (!vbo.Focused & dvLines.Count > 0));

            // Record.
            if(_blCheck)
            {
                // Integer.
                Int32 _Integer= this.BindingContext[this.dvLines].Count;

                //Record deleting.
                Int32 _ByteCounter= 0;
                // Nothing is removed when the line list is empty.
                if(_Integer <= _ByteCounter) {return;}

                // Locking.
                bool _blEditDelete= (bIsAdding | bIsEditing);

                // No.
                if(!_blEditDelete) { EditRecord(); }

                // Data.
                dcgridview.Focus();
                // Focusing and selecting the grid's row highlights the line. The removal below
                // uses the binding position.
                dcgridview.SelectRow(dcgridview.FocusedRowHandle);

                // Remove.
                this.BindingContext[this.dvLines].RemoveAt(this.BindingContext[this.dvLines].Position);

                // Ready to delete.
                bChanged= true;
                // bChanged and uzo are set and totals recomputed, so the removal shows as an
                // unsaved change.
                uzo= true;
                FunctionCountAmountOfTransactionDetails();

                // ClearTextBox position.
                if (this.BindingContext[this.dvLines].Count > 0)
                {
                    // After the removal, the first remaining line is selected and any open cell
                    // editor is closed.
                    dcgridview.SelectRow(0);
                    dcgridview.CloseEditor();
                }
                return;
            }

            // Position.
            Int32 _intReceived= this.BindingContext[this.dvHeader].Position;

            // Active.
            if(_intReceived == -1) {return;}

            // ConnectionStd.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
            {
                // Open.
                FrmMain.ConnectionStd.Open();
            }


            // Base.
            uyi.CommandText= "DELETE FROM "  + "[" + FrmMain.FrmTableName.cBillingNoticeD + "]" 
                    + " WHERE (["+ FrmMain.FrmTableName.cBillingNoticeD + "].[TranId]=?)";
            // The ? placeholder is filled by the single parameter added here, which is the TranId
            // of the current header row.
            uyi.Parameters.Clear();
            uyi.Parameters.AddWithValue(FrmTableNameField.cTranID, this.dvHeader[_intReceived].Row[FrmTableNameField.cTranID]);

            try
            {
                // A failed delete is ignored, and the process-detail delete and the local removal
                // still run.
                uyi.ExecuteNonQuery();
            }
            catch
            {}

            // TranDt.
            uyi.CommandText= "DELETE FROM "  + "["+ FrmMain.FrmTableName.cProcessDetail +"]" + " WHERE (["+ FrmMain.FrmTableName.cProcessDetail +"].[" + FrmTableNameField.cProcessRefNo+"]=?)";
            uyi.Parameters.Clear();
            // Process details are matched on the text of vbo, not on a column of the header row.
            uyi.Parameters.AddWithValue(FrmTableNameField.cProcessRefNo, vbo.Text);

            // Base.
            try
            {
                uyi.ExecuteNonQuery();
            }
            catch
            {}

            // ConnectionStd.
            FrmMain.ConnectionStd.Close();

            // Removing.
            this.BindingContext[this.dvHeader].RemoveAt(_intReceived);

            // DataGrid.
            ven.DataSource= null;

            // Empty.
            if(dvHeader.Count == 0)
            {
                // Same sequence as in RestoreRecord: lines are cleared when no header remains,
                // otherwise reloaded for the header now current.
                try
                {
                    this.dvLines.Table.Clear();
                }
                catch
                {}
            }
            else
            {
                RefreshTransaction(vbo.Text);
            }

            // Actual
            ven.DataSource= dvLines;

            // Locking.
            bIsAdding= false;
            bIsEditing= false;
            bChanged= false;
            bInputTouched= false;

            // Empty.
            if(dvHeader.Count > 0)
            {
                FunctionColorWhite(true);
            }
            else
            {
                FunctionColorWhite(false);
            }

            // The form ends in view mode with every mode flag cleared and the toolbar set to vag.
            uzo= true;

            // Active.
            ChangeColor(vag);
        }
        /// <summary>
        /// Deletes the selected row of the search view vce from the same two tables, then removes
        /// it from the view. vce.AllowDelete is enabled only around the removal. It returns early
        /// when the view is empty or has no current row.
        /// </summary>
        private void DeleteRecordSearch()
        {
            // Integer.
            Int32 _Integer= this.BindingContext[this.vce].Count;

            //Record deleting.
            Int32 _ByteCounter= 0;

            if(_Integer <= _ByteCounter) {return;}

            // Selecting.
            sampleMasterView.Focus();
            sampleMasterView.SelectRow(sampleMasterView.FocusedRowHandle);

            // Position.
            Int32 _intPosition= this.BindingContext[this.vce].Position;
            if(_intPosition == -1) {return;}

            // ConnectionStd.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed) 
            {
                // Open.
                FrmMain.ConnectionStd.Open();
            }

            // Allow.
            vce.AllowDelete= true;

            // Custom
            uyi.CommandText= "DELETE FROM "  + "["+ FrmMain.FrmTableName.cBillingNoticeD + "]" + " WHERE (["+ FrmMain.FrmTableName.cBillingNoticeD + "].[TranId]=?)";
            uyi.Parameters.Clear();
            // The TranId is taken from the search row itself, not from the header view.
            uyi.Parameters.AddWithValue(FrmTableNameField.cTranID, vce[_intPosition].Row[FrmTableNameField.cTranID]);

            // Edit.
            try
            {
                uyi.ExecuteNonQuery();
            }
            catch
            {}

            // TranDt.
            uyi.CommandText= "DELETE FROM "  + "["+ FrmMain.FrmTableName.cProcessDetail +"]" + " WHERE (["+ FrmMain.FrmTableName.cProcessDetail +"].[" + FrmTableNameField.cProcessRefNo+"]=?)";
            uyi.Parameters.Clear();
            // The process reference comes from the search row's own column. Delete failures are
            // ignored and the row is still removed locally.
            uyi.Parameters.AddWithValue(FrmTableNameField.cProcessRefNo, vce[_intPosition].Row[FrmTableNameField.cProcessRefNo].ToString());

            // Edit.
            try
            {
                uyi.ExecuteNonQuery();
            }
            catch
            {}

            // ConnectionStd.
            FrmMain.ConnectionStd.Close();

            // Removing.
            this.BindingContext[this.vce].RemoveAt(_intPosition);

            // When rows remain, the first one is selected and the open editor closed, so the view
            // does not keep pointing at a removed row.
            if(this.BindingContext[this.vce].Count > 0)
            {
                sampleMasterView.SelectRow(0);

                // Closing.
                sampleMasterView.CloseEditor();
            }

            // Setting.
            vce.AllowDelete= false;
        }
        #endregion Notice Details

    }
}
