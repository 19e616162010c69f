/*
 * Runs the purchase order entry panel and the parts of the form around it. It moves between the
 * supplier summary grid (dvPOSupplier) and the per-order line grid (dvPOEntry). It checks and
 * totals the entered lines and writes their changes to the database. Quantity lines have zero rows
 * dropped and duplicates reported before their sum goes back into the current supplier row. QC32
 * then cross-checks bonus rows against their lines, and saveUpdatePO sends every row state through
 * commands that share FrmMain.pTransaction. The focusPO flag and that transaction are shared:
 * errorPO rolls the transaction back and clears focusPO, so no later statement in the same save
 * runs. The rest covers the last-number and missing-number pickers, tab strip handling around
 * window resizing, rate propagation, inventory reloading and report designer setup.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DataGridNetPlus;
using System.Data;
using SpreadsheetGear;
using DevExpress.XtraPrinting;
using Microsoft.Win32;
using System.Data.Odbc;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;

namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {
        /// <summary>
        /// Each call flips fullEntryPO. Turning it on limits dvPOInventory to rows whose posSelect
        /// is true and swaps the search caption. Turning it off removes the filter. propertyPO runs
        /// after either branch.
        /// </summary>
        private void toggleFullEntryPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.fullEntryPO == false)
            {
                this.fullEntryPO = true;
                this.dvPOInventory.RowFilter = "posSelect = True";
                txtsQuickSearch.Text = FrmMain.GetWord("posMinSearch");
            }
            else
            {
                this.fullEntryPO = false;
                this.dvPOInventory.RowFilter = "";
                txtsQuickSearch.Text = FrmMain.GetWord("posSearch");
            }

            this.propertyPO();
        }
        /// <summary>
        /// Clearing focusPO makes saveUpdatePO skip every remaining ExecuteNonQuery once one
        /// statement has failed. Any exception from Rollback is swallowed, so a second error in the
        /// same save still reaches its message box.
        /// </summary>
        private void errorPO(string strMessage)
        {
            this.focusPO = false;
            try { FrmMain.pTransaction.Rollback(); }
            catch { }

            MessageBox.Show(strMessage,
                FrmMain.psTitle, MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        private void sSearchPOSupplier_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // The wait cursor stays up only while the supplier price lookup runs; propertyPO runs
            // after the cursor is restored.
            FilterPOSupplier(sSearchPOSupplier.EditValue.ToString());
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            this.propertyPO();
        }

        /// <summary>
        /// The same search text fills both command parameters. The connection is opened only if
        /// closed and is left open afterwards. Old POLastPrice rows are cleared first because Load
        /// adds to the table. A failing clear or reader is swallowed, which can leave the table
        /// empty or holding old rows.
        /// </summary>
        private void FilterPOSupplier(string strSearch)
        {
            OdbcParameter sSearch = cmPO.Parameters["@sSearch"];
            sSearch.Value = strSearch;
            OdbcParameter cSearch = cmPO.Parameters["@concatSearch"];
            cSearch.Value = strSearch;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try { dvPOLastPrice.Table.Clear(); }
            catch {}

            try 
            { 
                dsPO.POLastPrice.Load(cmPO.ExecuteReader());
            }
            catch { }
        }

        /// <summary>
        /// poCurrentPanel 0 marks the summary panel; addEntryPO uses 3 for the entry panel. In
        /// accMode or accVoid the toolbar is limited to save, restore and delete; otherwise the
        /// stored poToolbarText state is restored.
        /// </summary>
        void focusPOSummary()
        {
            this.panelPOSummary.BringToFront();

            if (this.accMode | this.accVoid)
            {
                this.refreshToolbarPO(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                this.refreshToolbarPO(this.poToolbarText);
            }

            this.poCurrentPanel = 0;
            this.gvPOSupplier.Focus();
        }

        /// <summary>
        /// The entry grid is unbound while InventoryCS is cleared and reloaded for the given order
        /// number, then bound again to dvPOEntry.
        /// </summary>
        private void FilterPOInventory(string strKeyIn)
        {
            dgtPOEntry.DataSource = null;

            try
            {
                // The check reads dvPOEntry's count, so when its filter hides every row the table
                // is not cleared before the new load.
                if (dvPOEntry.Count > 0)
                { dsPO.InventoryCS.Clear(); }

            } catch { }           

            OdbcParameter sSearch = cmPOCS.Parameters["poOrderNumber"];
            sSearch.Value = strKeyIn;  

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try 
            { 
                dsPO.InventoryCS.Load(cmPOCS.ExecuteReader());          
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            dgtPOEntry.DataSource = dvPOEntry;
            // Marking every loaded row Unchanged means a later saveUpdatePO treats only edits made
            // after this load as added or modified.
            dsPO.InventoryCS.AcceptChanges(); 
        }

        /// <summary>
        /// Outside accMode and accVoid a new purchase order is started first and poAddNew is set.
        /// The order number and location are then read from the supplier row at the current binding
        /// position.
        /// </summary>
        void addEntryPO()
        {
            if (this.accMode == false && this.accVoid == false)
            {
                this.addNewPO();
                this.poAddNew = true;
            }

            this.poCurrentPanel = 3;
            this.refreshToolbarPO(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            this.panelPOEntry.BringToFront();

            BindingManagerBase m = this.BindingContext[dvPOEntry];

            this.poCurOrderNumber = dvPOSupplier[this.BindingContext[dvPOSupplier].Position]["posOrderNumber"].ToString().Trim();

            // Column defaults make every new entry row inherit the current order number, the
            // supplier row's location and the key-in text, with quantity 0.
            dvPOEntry.Table.Columns["pocSupplierID"].DefaultValue = "CalleZo";
            dvPOEntry.Table.Columns["pocQuantity"].DefaultValue = 0;
            dvPOEntry.Table.Columns["posOrderNumber"].DefaultValue = this.poCurOrderNumber;
            dvPOEntry.Table.Columns["pocLocation"].DefaultValue = dvPOSupplier[this.BindingContext[dvPOSupplier].Position]["pocLocation"].ToString().Trim();
            dvPOEntry.Table.Columns["poOrderNumber"].DefaultValue = this.txtPOKeyIn.Text;

            // Single quotes are doubled for the filter expression, so an order number O'B becomes
            // 'O''B'.
            dvPOEntry.RowFilter = "posOrderNumber = '" + this.poCurOrderNumber.Replace("'", "''") + "'";

            // An order with no lines yet gets one committed blank row, so the grid has a row to
            // type into.
            if (dvPOEntry.Count == 0)
            {
                m.AddNew();
                m.EndCurrentEdit();
            }

            this.generalPurpose.GridColumnWidth(dgtPOEntry, dgcPOEntry, 4, 40);
        }
        /// <summary>
        /// Nothing is summed when checkAmountPO reports a duplicate, and the entry panel then stays
        /// in front.
        /// </summary>
        void calAmtPO(object sender, System.EventArgs e)
        {
            bool nResult = checkAmountPO();

            if (nResult == true)
            {
                double dblSum = 0.0;
                double dblAmount = 0.0;
                int i;
                // A quantity that is DBNull or not a double counts as 0. Lines of 2 and 3.5 sum to
                // 5.5.
                for (i = 0; i < dvPOEntry.Count;  i++)
                {
                    try { dblAmount = (double)dvPOEntry[i]["pocQuantity"]; }
                    catch{dblAmount = 0.0; }
                    
                    dblSum += dblAmount;
                    
                }
                // A zero sum leaves the supplier row unchanged, but the summary panel is still
                // shown.
                if (dblSum != 0)
                {
                    int curPos = this.BindingContext[dvPOSupplier].Position;
                    double dblCost = 0;
                    try { dblCost = (double)dvPOSupplier[curPos]["pobCostRate"]; }
                    catch { };

                    dvPOSupplier[curPos]["pocQuantity"] = dblSum;
                    // The base amount is the summed quantity times the row's cost rate, rounded to
                    // piDecimal places with pMRound. For example, 5.5 at rate 10 gives 55. A cost
                    // rate that fails the cast stays 0, so the base amount becomes 0.
                    dvPOSupplier[curPos]["pobBaseAmount"] = Math.Round((dblSum) * dblCost,FrmMain.piDecimal,FrmMain.pMRound);
                    dvPOSupplier[curPos].EndEdit();

                    calcTotalPO();
                }
                
                focusPOSummary();               
            }
        }
        /// <summary>
        /// The result is false when any duplicate pair is found, after one message per pair.
        /// Zero-quantity rows are removed whatever the result.
        /// </summary>
        bool checkAmountPO()
        {
            bool nResult = true;
            string strItem = "";
            string strSupplier = "";
            double chkAmount = 0.0;
            for (int i = 0; i < dvPOEntry.Count;  i++)
            {
                try { chkAmount = (double)dvPOEntry[i]["pocQuantity"]; }
                catch{chkAmount = 0.0; }

               if (chkAmount == 0.0)
                {
                    // After a removal the indices shift. Setting i to -1 restarts the scan at row
                    // 0 once the loop increments it, so no row is skipped.
                    this.BindingContext[dvPOEntry].RemoveAt(i);
                    
                    i = -1;
                }
            }

            if (dvPOEntry.Count != 0)
            {
                // With this sort, rows for the same order and supplier ID sit next to each other.
                // Each row is compared only with the last distinct row before it.
                dvPOEntry.Sort = "posOrderNumber, pocSupplierID";

                for (int i = 0; i < dvPOEntry.Count;  i++)
                {
                    // strItem holds the supplier ID and strSupplier holds the inventory ID. A row
                    // matches when both equal the previous distinct row's values.
                    if (strItem == dvPOEntry[i]["pocSupplierID"].ToString().Trim() & strSupplier == dvPOEntry[i]["pocInventoryID"].ToString().Trim())
                    {
                        String[] strHeader = { FrmMain.GetWord("Error_Duplicated"), "\n", strItem,"/",strSupplier };

                        MessageBox.Show(String.Concat(strHeader),
                            FrmMain.psTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        nResult = false;
                    }
                    else
                    {
                        strItem = dvPOEntry[i]["pocSupplierID"].ToString().Trim();
                        strSupplier = dvPOEntry[i]["pocInventoryID"].ToString().Trim();
                    }

                }
                // The sort is cleared so the grid returns to its unsorted order.
                dvPOEntry.Sort = "";
            }

            return nResult;

        }
        /// <summary>
        /// The pending edit is committed first. The row just above the current position is then
        /// removed if its quantity is 0; at position 3, row 2 is the one checked. Nothing happens
        /// at position 0.
        /// </summary>
        private void delZeroPO(object sender, System.EventArgs e)
        {
               int curPos = this.BindingContext[dvPOEntry].Position;
               this.BindingContext[dvPOEntry].EndCurrentEdit();
               if ((dvPOEntry.Count > 0 & curPos >= 1) == true)
               {
                  if ((double)dvPOEntry[curPos - 1]["pocQuantity"] == 0.0)
                  {
                     this.BindingContext[dvPOEntry].RemoveAt(curPos - 1);
                  }
               }
           }
        /// <summary>
        /// Returns false if any bonus supplier row's quantity differs from the total of its entry
        /// lines, with one message per such order. It also deletes entry rows whose order number no
        /// longer appears in FOPOInventory.
        /// </summary>
        bool QC32()
        {
            bool checkQC32 = true;
            double fQuantity;
            double fAmount;
            double fsum = 0.0;
            int cPos;
            string strOrderNumber;
            for (cPos = 0; cPos < dvPOSupplier.Count; cPos++)
            {
                // Only rows whose pobBonus text is exactly "T" are checked, and of those only ones
                // with a positive quantity.
                bool blBonus = this.dvPOSupplier[cPos]["pobBonus"].ToString() == "T";

                if (blBonus)
                {
                    try { fQuantity = (double) dvPOSupplier[cPos]["pocQuantity"]; }
                    catch { fQuantity = 0.0; }

                    fsum = 0.0;
                    if (fQuantity > 0.0)
                    {
                        strOrderNumber = dvPOSupplier[cPos]["posOrderNumber"].ToString();
                        dvPOEntry.RowFilter = "posOrderNumber = '" + strOrderNumber.Replace("'", "''") + "'";
                        int fPos;
                        for (fPos = 0; fPos < dvPOEntry.Count; fPos++)
                        {
                            try { fAmount = (double) dvPOEntry[fPos]["pocQuantity"]; }
                            catch { fAmount = 0.0; }

                            fsum += fAmount;
                        }
                        // The doubles are compared exactly. A supplier quantity of 10 against
                        // lines of 4 and 5 (sum 9) fails.
                        if (fQuantity != fsum)
                        {
                            checkQC32 = false;
                            MessageBox.Show(FrmMain.GetWord("POFailed") + "\n\n" + strOrderNumber,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            // DataView.Find needs a Sort on the searched column, so the view is sorted by
            // posOrderNumber for the lookups and unsorted again afterwards.
            dsPO.Tables["FOPOInventory"].DefaultView.Sort = "posOrderNumber";
            // This loop walks dvPOEntry under the RowFilter set by the last bonus check, if any.
            for (int i = 0; i < dvPOEntry.Count;  i++)
            {
                int found = dsPO.Tables["FOPOInventory"].DefaultView.Find(dvPOEntry[i]["posOrderNumber"]);

                if (found == -1)
                {
                    // Deleting shifts the rows, so i is reset to -1 and the scan restarts from the
                    // first row.
                    dvPOEntry.Delete(i);
                    i = -1;
                }
            }
                dsPO.Tables["FOPOInventory"].DefaultView.Sort = "";
                return checkQC32;
            }
        /// <summary>
        /// Needs FrmMain.pTransaction to hold an open transaction before it is called. The expiry
        /// checkbox result is sent as pocExpireDate for every written row.
        /// </summary>
        void saveUpdatePO()
        {
            Boolean addnew = false;

            if (this.chkPOExpire.Checked == true)
            {
                addnew = true;
            }
            else
            { addnew = false; }

            int i;
            int curPos;

            // The row filter is removed so changes for every order are written, not just the order
            // currently shown.
            dvPOEntry.RowFilter = "";
            // Deleted rows are sent first, with cmPOInventory keyed by RecID. A deleted row read
            // through the view returns its original values, so its RecID is still available.
            dvPOEntry.RowStateFilter = DataViewRowState.Deleted;
            curPos = this.BindingContext[dvPOEntry].Count;

            if (curPos > 0)
            {
                cmPOInventory.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < curPos;  i++)
            {
                cmPOInventory.Parameters["RecID"].Value = dvPOEntry[i]["RecID"];

                try
                {
                    if (this.focusPO == true)
                    {
                        cmPOInventory.ExecuteNonQuery();
                    }
                }
                catch (Exception excep)
                {
                    this.errorPO(excep.Message);
                }
            }
            
            // Added rows go through cmPOInventory1, which takes the full field set but no RecID.
            dvPOEntry.RowStateFilter = DataViewRowState.Added;
            curPos = this.BindingContext[dvPOEntry].Count;

            if (curPos > 0)
            {
                cmPOInventory1.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < curPos;  i++)
            {
                cmPOInventory1.Parameters["poUserID"].Value = FrmMain.psEmployee_id;
                cmPOInventory1.Parameters["posOrderNumber"].Value = dvPOEntry[i]["posOrderNumber"];
                cmPOInventory1.Parameters["pocSupplierID"].Value = dvPOEntry[i]["pocSupplierID"];
                cmPOInventory1.Parameters["pocInventoryID"].Value = dvPOEntry[i]["pocInventoryID"];
                cmPOInventory1.Parameters["pocLocation"].Value = dvPOEntry[i]["pocLocation"];
                cmPOInventory1.Parameters["poOrderNumber"].Value = dvPOEntry[i]["poOrderNumber"];
                cmPOInventory1.Parameters["pocExpireDate"].Value = addnew;
                cmPOInventory1.Parameters["pocQuantity"].Value = dvPOEntry[i]["pocQuantity"];
                cmPOInventory1.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (this.focusPO == true)
                    {
                        cmPOInventory1.ExecuteNonQuery();
                    }
                }
                catch (Exception excep)
                {
                    this.errorPO(excep.Message);
                }
            }

            // Modified rows go through cmPOInventory2, which takes the full field set plus RecID.
            dvPOEntry.RowStateFilter = DataViewRowState.ModifiedCurrent;
            curPos = this.BindingContext[dvPOEntry].Count;

            if (curPos > 0)
            {
                cmPOInventory2.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < curPos;  i++)
            {
                cmPOInventory2.Parameters["poUserID"].Value = FrmMain.psEmployee_id;
                cmPOInventory2.Parameters["posOrderNumber"].Value = dvPOEntry[i]["posOrderNumber"];
                cmPOInventory2.Parameters["pocSupplierID"].Value = dvPOEntry[i]["pocSupplierID"];
                cmPOInventory2.Parameters["pocInventoryID"].Value = dvPOEntry[i]["pocInventoryID"];
                cmPOInventory2.Parameters["pocLocation"].Value = dvPOEntry[i]["pocLocation"];
                cmPOInventory2.Parameters["poOrderNumber"].Value = dvPOEntry[i]["poOrderNumber"];
                cmPOInventory2.Parameters["pocExpireDate"].Value = addnew;
                cmPOInventory2.Parameters["pocQuantity"].Value = dvPOEntry[i]["pocQuantity"];
                cmPOInventory2.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;
                cmPOInventory2.Parameters["RecID"].Value = dvPOEntry[i]["RecID"];

                try
                {
                    if (this.focusPO == true)
                    {
                        cmPOInventory2.ExecuteNonQuery();
                    }
                }
                catch (Exception excep)
                {
                    this.errorPO(excep.Message);
                }
            }

            // Unchanged rows are also rewritten through cmPOInventory2, so every current row is
            // sent in each save.
            dvPOEntry.RowStateFilter = DataViewRowState.Unchanged;

            curPos = this.BindingContext[dvPOEntry].Count;

            if (curPos > 0)
            {
                cmPOInventory2.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < curPos;  i++)
            {
                cmPOInventory2.Parameters["poUserID"].Value = FrmMain.psEmployee_id;
                cmPOInventory2.Parameters["posOrderNumber"].Value = dvPOEntry[i]["posOrderNumber"];
                cmPOInventory2.Parameters["pocSupplierID"].Value = dvPOEntry[i]["pocSupplierID"];
                cmPOInventory2.Parameters["pocInventoryID"].Value = dvPOEntry[i]["pocInventoryID"];
                cmPOInventory2.Parameters["pocLocation"].Value = dvPOEntry[i]["pocLocation"];
                cmPOInventory2.Parameters["poOrderNumber"].Value = dvPOEntry[i]["poOrderNumber"];
                cmPOInventory2.Parameters["pocExpireDate"].Value = addnew;
                cmPOInventory2.Parameters["pocQuantity"].Value = dvPOEntry[i]["pocQuantity"];
                cmPOInventory2.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;

                cmPOInventory2.Parameters["RecID"].Value = dvPOEntry[i]["RecID"];

                try
                {
                    if (this.focusPO == true)
                    {
                        cmPOInventory2.ExecuteNonQuery();
                    }
                }
                catch (Exception excep)
                {
                    this.errorPO(excep.Message);
                }
            }

            // The view goes back to showing all current rows, as the grid expects.
            dvPOEntry.RowStateFilter = DataViewRowState.CurrentRows;
        }

        #region ************ functions ************
        private void btnPOLastNumber_Click(object sender, System.EventArgs e)
        {
            LastNumberPO();
        }

        /// <summary>
        /// Collects the first column of every row from cmPOOrderNumber, trimmed, into the list
        /// shown by FrmLastNumber. In accMode, a chosen number is passed through
        /// generalPurpose.AddNumber before it goes into txtPOKeyIn. Outside accMode the choice is
        /// ignored.
        /// </summary>
        void LastNumberPO()
        { 
            System.Collections.ArrayList lstNumber = new System.Collections.ArrayList();   

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // dataReader is a form field; it is closed before the connection is closed.
            dataReader = cmPOOrderNumber.ExecuteReader();
            while (dataReader.Read())
            {
                try
                {
                    lstNumber.Add(dataReader[0].ToString().Trim());
                }
                catch { }
            }
            dataReader.Close();

            FrmMain.ConnectionStd.Close();  
            using (FrmLastNumber numberPOForm = new FrmLastNumber())
            {
                FrmLastNumber f = numberPOForm;
                string strText = this.btnPOLastNumber.Text;
                f.Text = strText;
                numberPOForm.ListBoxLastNumber.DataSource = lstNumber;
                numberPOForm.ShowDialog(this);
                if (this.accMode == true && !String.IsNullOrEmpty(numberPOForm.szNumber))
                {
                    this.txtPOKeyIn.ResetText();
                    this.txtPOKeyIn.Text = this.generalPurpose.AddNumber(numberPOForm.szNumber);
                }
            }
        }

        private void SearchMissingNumberPO_Click(object sender, System.EventArgs e)
        {
            lookForMissingPOnumber(); 
        }

        /// <summary>
        /// generalPurpose.GetMissingNumberPO fills the list. Unlike LastNumberPO, a choice made in
        /// accMode goes into txtPOKeyIn unchanged.
        /// </summary>
        private void lookForMissingPOnumber()
        { 
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 
            System.Collections.ArrayList lstNumber = new System.Collections.ArrayList();
            this.generalPurpose.GetMissingNumberPO(lstNumber, "POO");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            using (FrmLastNumber numberPOForm = new FrmLastNumber())
            {
                numberPOForm.Text = this.txtSearchMissingNumberPO.Text;
                numberPOForm.ListBoxLastNumber.DataSource = lstNumber;
                numberPOForm.ShowDialog(this);
                if (this.accMode == true && !String.IsNullOrEmpty(numberPOForm.szNumber))
                {
                    this.txtPOKeyIn.ResetText();
                    this.txtPOKeyIn.Text = numberPOForm.szNumber;
                }
            }
        }
        #endregion
        #region ************ outside form ************
        void toggleDesignPO(object sender, System.EventArgs e)
        {
            this.tabStrip.Visible = true;
        }
        /// <summary>
        /// InitPOPanel hides the tab strip, and this handler shows it again right after. Setting
        /// DataSource to null and back makes the supplier grid bind to dvPOSupplier afresh.
        /// </summary>
        void panelToBackPO(object sender, System.EventArgs e)
        {
            InitPOPanel(sender, e);
            this.tabStrip.Visible = true;
            this.gcPOSupplier.DataSource = null;
            this.gcPOSupplier.DataSource = dvPOSupplier;
            this.txtPOKeyIn.Select();
        }

        /// <summary>
        /// Returns at once when the layout is marked maximized and loadedPO is false. Otherwise it
        /// hides the tab strip, captures control sizes when the font has changed, and matches
        /// control heights to lblLocation.
        /// </summary>
        private void InitPOPanel(object sender, System.EventArgs e)
        {
            if (this.poLayoutMaximized && !this.loadedPO)
            {
                return;
            }

            this.tabStrip.Visible = false;

            if (FrmMain.pbFontChange)
            {
                this.generalPurpose.ControlsSizeGet(this, this.poControlSize, this.poControlFont);
            }

            sSearchPOSupplier.Height = lblLocation.Height;
            // The splitter is placed at the bottom edge of comboBox12.
            this.generalPurpose.SetSplitterLocationS(comboBox12.Top + comboBox12.Height, splitCsm);
            txtPOKeyIn.Height = lblLocation.Height;
            // Select(0, 0) puts each caret at the start with no text selected.
            txtPSuppliedAmount.Select(0, 0);
            txtPSuppliedRate.Select(0, 0);
            txtPSuppliedQuantity.Select(0, 0);
            txtPSuppliedBaseAmount.Select(0, 0);
            txtPSuppliedVatRate.Select(0, 0);
            cboPORep.Select(0, 0);
            cboLocation.Select(0, 0);
            cboCurrency.Select(0, 0);
            txtPBonus.Select(0, 0);
            comboBox12.Select(0, 0);
            txtPOQuantity.Select(0, 0);
            txtPSuppliedComment.Select(0, 0);
            cboPSuppID.Select(0, 0);
        }

        /// <summary>
        /// Records in FrmMain.pbIsMaximized whether the last maximize or restore system command was
        /// a maximize. Other messages leave the flag alone, and every message still reaches
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of a WM_SYSCOMMAND wParam are used by the system, so they are
                // masked off before comparing the command.
                if (((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns early while both the global maximized flag and poLayoutMaximized are set.
        /// Otherwise it clears poLayoutMaximized and starts a new thread for each resize.
        /// </summary>
        private void resizePOForm(object sender, System.EventArgs e)
        {
            if (FrmMain.pbIsMaximized && this.poLayoutMaximized)
            {
                return;
            }

            this.poLayoutMaximized = false;

            bool isMaximized = false;
            if (this.WindowState == FormWindowState.Maximized)
            {
                isMaximized = true;
            }

            // The window state is read here on the UI thread, and only the copied bool is passed
            // to the worker.
            Thread poThread = new Thread(() => this.showTabStripDelayed(isMaximized));
            poThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. After 200 ms it stores the layout flag, then marshals
        /// showTabStrip onto the UI thread with Invoke. Any exception from Invoke, for example once
        /// the control is gone, is swallowed.
        /// </summary>
        private void showTabStripDelayed(bool isMaximized)
        {
            Thread.Sleep(200);
            this.poLayoutMaximized = isMaximized;
            try
            {
                this.tabStrip.Invoke(new MethodInvoker(showTabStrip));
            }
            catch { }
        }

        private void showTabStrip()
        {
            this.tabStrip.Visible = true;
        }

        /// <summary>
        /// The rate held on entry is what txtPORate_Leave compares the new text against.
        /// </summary>
        private void txtPORate_Enter(object sender, System.EventArgs e)
        {
            this.poRateChanging = true;
            // The old rate is taken as 0 if the box does not hold a number in the current culture.
            double dblOldRate;
            double.TryParse(this.txtPORate.Text, out dblOldRate);
            this.poOldRate = dblOldRate;
        }

        private void txtPORate_Leave(object sender, System.EventArgs e)
        {
            if (this.poRateChanging)
            {
                double dblRate = 0.0;

                // Rates are compared after rounding to piDecimalC. With 2 places, 1.234 and 1.231
                // both round to 1.23, so nothing is recalculated. A box that does not hold a number
                // leaves the rates as they are.
                if (double.TryParse(this.txtPORate.Text, out dblRate) && Math.Round(this.poOldRate, FrmMain.piDecimalC) != Math.Round(dblRate, FrmMain.piDecimalC))
                {
                    // Every supplier row gets the new rate and is committed, and the totals are
                    // then recalculated once. poRateChanging is cleared whatever happens, so a
                    // Leave without an earlier Enter changes nothing.
                    for (int i = 0; i < dvPOSupplier.Count; i++)
                    {
                        dvPOSupplier[i]["pobRate"] = dblRate;
                        dvPOSupplier[i].EndEdit();
                    }
                    calcTotalPO();
                }
            }
            this.poRateChanging = false;
        }

        void poReadInventory(bool changeType)
        {
            // A reload happens when Inventory has fewer than 40000 rows, when
            // FrmMain.pbIsInventory is set, or when changeType is true. Otherwise the tables and
            // grid stay as they are.
            bool pbBool = (dsPO.Inventory.Rows.Count < 40000 | FrmMain.pbIsInventory | changeType);
            if (pbBool)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (dsPO.InventoryLocationR.Count > 0)
                {
                    dsPO.InventoryLocationR.Clear();
                }
                if (dsPO.InventoryR.Count > 0)
                {
                    dsPO.InventoryR.Clear();
                }
                // The grid is unbound during the reload and bound to dvPOInventory again at the
                // end. Reader errors are swallowed and can leave InventoryR or InventoryLocationR
                // empty.
                dgdInventory.DataSource = null;

                // Only the inventory command is given FrmMain.pdDate; the location command runs
                // with no parameter set here.
                cmPOReadInventory.Parameters["@beforDate"].Value = FrmMain.pdDate;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                { FrmMain.ConnectionStd.Open(); }

                try
                {
                    dsPO.InventoryR.Load(cmPOReadInventory.ExecuteReader());
                }
                catch { }

                try
                {
                    dsPO.InventoryLocationR.Load(cmPOReadLocation.ExecuteReader());
                }
                catch { }
                FrmMain.ConnectionStd.Close();

                dgdInventory.DataSource = dvPOInventory;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

        }

        void PORefreshInventory(object sender, System.EventArgs e)
        {
            // Passing true forces the reload past the size check. The combo text is saved first so
            // the same entry can be selected again.
            string sCurInventory = this.comboBox12.Text;

            poReadInventory(true);

            // FindStringExact returns -1 when the old text is no longer listed, and setting that
            // index clears the selection.
            this.comboBox12.SelectedIndex = this.comboBox12.FindStringExact(sCurInventory);

            propertyPO();
        }


        /// <summary>
        /// Builds a fresh report from the definition whose id is cboPORep's selected value and
        /// opens it in ReportDesigner. Which data source it gets depends on the report's Tag text.
        /// </summary>
        void PODesign()
        {
            this.poReportName = "";

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            this.poReport = new DevExpress.XtraReports.UI.XtraReport();
            this.generalPurpose.CreateReport(this.poReport, int.Parse(this.cboPORep.SelectedValue.ToString()));

            if (poReport.Tag.ToString() == "purchase invoice payment" | poReport.Tag.ToString() == "purchase award payment" | poReport.Tag.ToString() == "purchase agreement payment" | poReport.Tag.ToString() == "purchase quotation payment")
            {
                PODataSet poDs = new PODataSet();
                // Clone copies only the table structure, so the designer gets the fields with no
                // rows. For the four payment tags, FPPreQcMiscSupplied is the master and
                // FPPreQcPaymentS the detail, linked on piuID by a relation named after the child
                // table.
                System.Data.DataTable pcTable = dsPOPreview.Tables["FPPreQcMiscSupplied"].Clone();
                poDs.Tables.Add(pcTable);
                pcTable = dsPOPreview.Tables["FPPreQcPaymentS"].Clone();
                poDs.Tables.Add(pcTable);

                System.Data.DataColumn pCol = poDs.Tables["FPPreQcMiscSupplied"].Columns["piuID"];
                System.Data.DataColumn pCol1 = poDs.Tables["FPPreQcPaymentS"].Columns["piuID"];
                System.Data.DataRelation poRelation = new System.Data.DataRelation("FPPreQcPaymentS", pCol, pCol1);
                poDs.Relations.Add(poRelation);
                poReport.DataSource = poDs;

                poReport.DataMember = "FPPreQcMiscSupplied";

            }
            else if (poReport.Tag.ToString() == "purchase invoice by column")
            {

                // The column layout uses FOPOPreviewPCol as the master and FOPOPreview as the
                // detail, also linked on piuID.
                POColDataSet poDscol = new POColDataSet();
                System.Data.DataTable pcTable = dsPOPreview.Tables["FOPOPreviewPCol"].Clone();
                poDscol.Tables.Add(pcTable);
                pcTable = dsPOPreview.Tables["FOPOPreview"].Clone();
                poDscol.Tables.Add(pcTable);

                System.Data.DataColumn poCol3 = poDscol.Tables["FOPOPreviewPCol"].Columns["piuID"];
                System.Data.DataColumn poCol4 = poDscol.Tables["FOPOPreview"].Columns["piuID"];
                System.Data.DataRelation poRelation = new System.Data.DataRelation("FOPOPreview", poCol3, poCol4);
                poDscol.Relations.Add(poRelation);
                poReport.DataSource = poDscol;

                poReport.DataMember = "FOPOPreviewPCol";
            }
            
            else
            {
                // Every other tag gets an empty copy of dvPOPreview's table with no data member.
                DataTable poTable = dvPOPreview.Table.Clone();

                poReport.DataSource = poTable;
            }

            ReportDesigner poRepDes = new ReportDesigner();
            poRepDes.iID = int.Parse(cboPORep.SelectedValue.ToString());
            poRepDes.szRepType = this.pbRepType;
            poRepDes.xrDesignPanel.OpenReport(poReport);
            try
            { poRepDes.ShowDialog(); }
            finally
            {
                // This runs in finally, so even if ShowDialog throws, a report saved under a new
                // name refreshes the combo and the designer is disposed.
                if (!String.IsNullOrEmpty(poRepDes.szNewName))
                {
                    PORefreshPODesign(poRepDes.szNewName);
                }
                poRepDes.Dispose();
            }
        }
        /// <summary>
        /// Acts only when the first tab is selected and cboPORep has a selection. The combo is
        /// pointed at lstPORep while pbCom is cleared and refilled for pbRepType, then bound back
        /// to pbCom. FindString then selects the first entry starting with the new name, ignoring
        /// case.
        /// </summary>
        void PORefreshPODesign(string strNewName)
        {
            int curPos = this.tabStrip.SelectedIndex;
            if (curPos == 0)
            {
                int i = this.cboPORep.SelectedIndex;
                int found = -1;
                if (i != found)
                {
                    this.cboPORep.DataSource = this.lstPORep;
                    this.pbCom.Clear();
                    this.generalPurpose.SetComboBoxRep(this.pbRepType, this.pbCom);
                    this.cboPORep.DataSource = this.pbCom;
                    this.cboPORep.SelectedIndex = this.cboPORep.FindString(strNewName);
                }
            }
        }
        #endregion
    }
}
