/*
 * Fills purchase order lines from inventory, loads held orders, spreads header amounts and
 * discounts over the lines, checks bank deposits against the order total, and opens the report
 * designer. Header values come from the current row of abqh and line values go into abkp;
 * FillLineFromProductList and FillLineFromCode both write to the line at index abmc. Item and
 * deposit lookups go through FrmMain.ConnectionStd, which these methods open when it is closed and
 * close when they finish; held orders use FrmMain.ConnectionDb the same way. Most edits to line
 * values end with a call to CalculateTotals so the header totals follow the lines.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using SpreadsheetGear;
namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Sums the amounts of the IN_BANK rows in abqf.BankDetail, taking each amount from rows
        /// freshly read from the database. It reports whether that sum equals the current header's
        /// fTotalAmount once both are rounded to FrmMain.piDecimal places. With no current header
        /// row it returns true.
        /// </summary>
        private bool CheckBankDetailAmount()
        {
            //2017-10-03 Check Amount Metch BankDetail
            bool blnCheck = true;
            int i = BindingContext[abqh].Position;
            if (i == -1)
                return blnCheck;
            DataTable dtTemp = new DataTable();
            // Cloning copies BankDetail's columns but none of its rows, so dtTemp holds only what
            // one of the commands below returns.
            DataTable dt = abqf.BankDetail.Clone();
            dtTemp = dt;
            // DataView.Find searches on the view's sort key, so this sort must be in place before
            // the lookups in the loop.
            dtTemp.DefaultView.Sort = "iBankDetail_ID";
            double dblSumInvoice = ((double)(abqh[i]["fTotalAmount"]));
            double dbl = 0;
            double dblSum = 0;
            // The connection is closed after loading whether or not it was open on entry.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // The deposit source depends on FrmMain.pszUseOtherDeposit: "Y" runs abjy with no
            // parameter set here, "W" runs abjz for the order's iInvoice_ID, and any other value
            // runs abjx for the vendor. A failed query is swallowed and leaves dtTemp empty, so
            // the sum stays 0.
            if (FrmMain.pszUseOtherDeposit == "Y")
            {
                try
                {
                    dtTemp.Load(abjy.ExecuteReader());
                }
                catch
                {
                }
            }
            else if (FrmMain.pszUseOtherDeposit == "W")
            {
                abjz.Parameters["iGroup_ID"].Value = (abqh[i]["iInvoice_ID"]);
                try
                {
                    dtTemp.Load(abjz.ExecuteReader());
                }
                catch
                {
                }
            }
            else
            {
                abjx.Parameters["iVendor_ID"].Value = abqh[i]["iVendor_ID"];
                try
                {
                    dtTemp.Load(abjx.ExecuteReader());
                }
                catch
                {
                }
            }
            FrmMain.ConnectionStd.Close();
            // Only rows with szTransType IN_BANK are counted. The filter is cleared afterwards so
            // later users of this view see every row again.
            abqf.BankDetail.DefaultView.RowFilter = "szTransType='IN_BANK'";
            int iChk = 0;
            for (int k = 0; k < abqf.BankDetail.DefaultView.Count; k++)
            {
                // An ID not found among the loaded rows adds nothing, and an amount that does not
                // parse as a number adds 0.
                iChk = dtTemp.DefaultView.Find(abqf.BankDetail.DefaultView[k]["iBankDetail_ID"]);
                if (iChk != -1)
                {
                    try
                    {
                        dbl = 0;
                        double.TryParse(dtTemp.DefaultView[iChk]["fBankAmount"].ToString(), out dbl);
                        dblSum = dblSum + dbl;
                    }
                    catch
                    {
                    }
                }
            }
            abqf.BankDetail.DefaultView.RowFilter = "";
            // Example: IN_BANK rows loaded as 600 and 400 against a total of 1000 pass. Against a
            // total of 999.50 the check fails.
            if (Math.Round(dblSum, FrmMain.piDecimal) != Math.Round(dblSumInvoice, FrmMain.piDecimal))
                blnCheck = false;
            return blnCheck;
        }

        /// <summary>
        /// Mouse handler that re-enables the vendor lookup editor.
        /// </summary>
        private void EnableVendorLookup(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ledVendor.Enabled = true;
        }

        private void DiscountRate_Enter(System.Object sender, System.EventArgs e)
        {
            ablo = true;
            // The value on entry is kept so the leave handler can tell whether it changed.
            // Text that is not a number is recorded as 0.
            double.TryParse(abqu.Text, out abmj);
        }

        /// <summary>
        /// Pushes a changed header discount rate to every order line. It acts only when
        /// DiscountRate_Enter has set ablo and the new text parses as a number. Both values are
        /// compared at FrmMain.piDecimalC places, so 5 and 5.004 with two places count as unchanged
        /// and the lines are left alone.
        /// </summary>
        private void DiscountRate_Leave(System.Object sender, System.EventArgs e)
        {
            double dd;
            if (ablo && double.TryParse(abqu.Text, out dd))
            {
                if ((Math.Round(abmj, FrmMain.piDecimalC) != Math.Round(dd, FrmMain.piDecimalC)))
                {
                    int i = 0;
                    while (i < abkp.Count)
                    {
                        abkp[i]["fDiscRate"] = dd;
                        // EndEdit commits each row's edit before the totals are recalculated.
                        abkp[i].EndEdit();
                        i++;
                    }
                    this.CalculateTotals();
                }
            }
            // Clearing the flag means a second leave without a new enter does nothing.
            ablo = false;
        }


        /// <summary>
        /// With at least one line, opens FrmRecurring for type "app" with an entry for this order
        /// number and vendor already added. It sets bSave before showing the form modally.
        /// </summary>
        private void SaveRecurring()
        {
            if (abkp.Count > 0)
            {
                using (FrmRecurring frmRecurring = new FrmRecurring())
                {
                    frmRecurring.LoadData("app");
                    frmRecurring.AddRecord(txtOrderNo.Text, ledVendor.Text, "app");

                    frmRecurring.bSave = true;
                    frmRecurring.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Lets the user pick a held order from the "app" list and loads it. szReference is read
        /// while the dialog still exists, before the using block disposes it, and an empty
        /// reference loads nothing.
        /// </summary>
        private void OpenHeldOrder()
        {
            //OpenPOHold
            abty.Focus();
            string szRef = "";

            using (FrmRecurring frmRecurring = new FrmRecurring())
            {
                frmRecurring.LoadData("app");
                frmRecurring.ShowDialog(this);
                szRef = frmRecurring.szReference;
            }
            if (!string.IsNullOrEmpty(szRef))
                LoadHeldOrder(szRef);
        }

        /// <summary>
        /// Copies a held order header from _etblPOHold into the current header row, then rebuilds
        /// its lines and totals.
        /// </summary>
        private void LoadHeldOrder(string reference)
        {
            //Load Hold Purchase Order
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                System.Data.Common.DbConnection g = FrmMain.ConnectionDb;
                g.Open();
            }

            // The ? placeholder is positional, so the single parameter added below binds to
            // szReference.
            abhr.CommandText = "select * from _etblPOHold where szReference = ?";
            abhr.Parameters.Clear();
            System.Data.Common.DbParameter prmReference = abhr.CreateParameter();
            prmReference.Value = reference;
            abhr.Parameters.Add(prmReference);

            System.Data.Common.DbDataReader s = abhr.ExecuteReader();

            isChanged = false;
            // Each matching row overwrites the same current header row, so when one reference has
            // several rows the last one read wins. isChanged also serves here as a found flag.
            while (s.Read())
            {
                int i = this.BindingContext[abqh].Position;
                abqh[i]["iVendor_ID"] = s["iVendor_ID"];
                abqh[i]["szForeign"] = s["szForeign"];
                abqh[i]["fDiscRate"] = s["fDiscRate"];
                abqh[i]["fRate"] = s["fRate"];
                abqh[i]["szInvoiceNo"] = s["szInvoiceNo"];
                abqh[i]["szVendorDesc"] = s["szVendorDesc"];
                abqh[i]["szVendorAddr1"] = s["szVendorAddr1"];
                abqh[i]["szExtAddr9"] = s["szExtAddr9"];
                abqh[i]["szOption1"] = s["szOption1"];
                abqh[i]["fDeposit"] = s["fDeposit"];
                abqh[i]["szProjectCode"] = s["szProjectCode"];
                abqh[i]["szExtAddr11"] = s["szExtAddr11"];
                abqh[i]["szExtAddr12"] = s["szExtAddr12"];
                abqh[i]["szExtAddr13"] = s["szExtAddr13"];
                abqh[i]["fGrossAmount"] = s["fGrossAmount"];
                abqh[i]["fNetAmount"] = s["fNetAmount"];
                abqh[i]["fTaxBase"] = s["fTaxBase"];
                abqh[i]["fTax"] = s["fTax"];
                abqh[i]["dDateIn"] = s["dDateIn"];
                abqh[i]["dDueDate"] = s["dDueDate"];
                abqh[i]["fTaxRate"] = s["fTaxRate"];
                abqh[i]["fAmountF"] = s["fAmountF"];
                abqh[i]["szUserID"] = s["szUserID"];
                abqh[i]["szRefNo"] = s["szRefNo"];
                abqh[i]["szContact"] = s["szContact"];
                abqh[i]["szTerm"] = s["szTerm"];
                abqh[i]["fCreditLimit"] = s["fCreditLimit"];
                abqh[i]["szRemark"] = s["szRemark"];
                abqh[i]["iGroup_ID"] = s["iGroup_ID"];
                abqh[i]["szCurrency"] = s["szCurrency"];

                abqh[i].EndEdit();

                // Moves the vendor binding to the row whose sort key matches the loaded
                // iVendor_ID.
                BindingContext[abqi].Position = abqi.Find(abqh[i]["iVendor_ID"]);
                isChanged = true;
            }
            s.Close();
            // Clearing the parameters leaves abhr with none for its next use.
            abhr.Parameters.Clear();
            FrmMain.ConnectionDb.Close();

            // The lines and totals are reloaded only when a held header was found. In both cases
            // isChanged ends up true.
            if (isChanged == true)
            {
                // Supplier terms are filled first. The held lines for the same reference are
                // appended next, and totals are computed last over those lines.
                this.FillSupplierTerms();
                this.AppendOrderLines(reference);
                this.CalculateTotals();
                return;
            }
            isChanged = true;
        }

        /// <summary>
        /// Refills InventoryR and InventoryLocationR from abjp and abjq for the opening year in
        /// FrmMain.pdDate. Nothing happens when inventory is turned off or when abql.Inventory
        /// already holds 40000 rows or more.
        /// </summary>
        private void LoadItems()
        {
            //LoadItem
            int i = abql.Inventory.Rows.Count;
            int x = 40000;
            if (i >= x)
                return;
            if (FrmMain.pbIsInventory == false)
                return;

            Cursor.Current = Cursors.WaitCursor;
            //clear Inventory
            if (abql.InventoryLocationR.Count > 0)
                abql.InventoryLocationR.Clear();
            if (abql.InventoryR.Count > 0)
                abql.InventoryR.Clear();
            // abui is detached while the tables are cleared and loaded, and it is rebound to abta
            // at the end.
            abui.DataSource = null;
            abjp.Parameters["dOpenYear"].Value = FrmMain.pdDate;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // If either query fails, its exception is swallowed and the other table is still
            // loaded.
            try
            {
                abql.InventoryR.Load(abjp.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                abql.InventoryLocationR.Load(abjq.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            abui.DataSource = abta;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The selected text of abuf is kept across the reload and restored by exact match. If no
        /// entry matches, FindStringExact gives -1 and the selection is cleared.
        /// </summary>
        private void ReloadItems_Click(System.Object sender, System.EventArgs e)
        {
            string s = abuf.Text;
            Cursor.Current = Cursors.WaitCursor;
            this.LoadItems();
            Cursor.Current = Cursors.Default;
            abuf.SelectedIndex = abuf.FindStringExact(s);
            this.UpdateRecordCountStatus();
        }

        /// <summary>
        /// abls records whether the in-stock filter is on, and each click flips it. The caption
        /// names what the next click will do, so it reads "Show All" while only rows with
        /// fStockOnHand above 0 are shown.
        /// </summary>
        private void ToggleStockOnly_Click(System.Object sender, System.EventArgs e)
        {
            //Refresh
            if (abls)
            {
                abls = false;
                abta.RowFilter = "";
                abug.Text = FrmMain.GetWord("In Stock Only");
            }
            else
            {
                abls = true;
                abta.RowFilter = "fStockOnHand>0";
                abug.Text = FrmMain.GetWord("Show All");
            }
            this.UpdateRecordCountStatus();
        }

        /// <summary>
        /// Puts the product at the current abta position into the current line and fills that
        /// line's details. If either position is -1, nothing is selected and the method stops
        /// before changing anything.
        /// </summary>
        private void AssignSelectedItem()
        {
            //Item Code
            ledVendor.Focus();
            int maxRow = this.BindingContext[abta].Position;
            int i = this.BindingContext[abkp].Position;
            if (maxRow == -1)
                return;
            if (i == -1)
                return;
            abkp[i]["iInventory_ID"] = abta[maxRow]["iInventory_ID"];
            // FillLineFromProductList writes to the line at index abmc rather than at i. Both must
            // point to the same line for the details to land beside the inventory ID set above.
            this.FillLineFromProductList(abta[maxRow]["iInventory_ID"].ToString());
            this.CalculateTotals();
        }

        /// <summary>
        /// Fills the line at index abmc from the item record read by abhz and from a price lookup
        /// by abjr. It then sets fGrossBase from quantity times cost.
        /// </summary>
        private void FillLineFromProductList(string inventoryId)
        {
            //LoadItem
            double b1 = 0;
            double dblGQty = 0;

            // These four fields are set before the item is read, so they remain even when the
            // lookup returns no record.
            abkp[abmc].Row["iInventory_ID"] = inventoryId;
            abkp[abmc].Row["szSourceType"] = "app";
            abkp[abmc].Row["szLineType"] = "ITEM";
            // This path seeds the line discount from the header's fDiscRate, as FillLineFromCode does.
            abkp[abmc].Row["fDiscRate"] = abqh[BindingContext[abqh].Position]["fDiscRate"];

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            abhz.Parameters["iInventory_ID"].Value = inventoryId;
            abkk = abhz.ExecuteReader();
            // Every assignment for a record sits in one try block. An exception keeps the fields
            // already set and skips the rest for that record.
            while (abkk.Read())
            {
                try
                {
                    // Description source: with pbIsNoPOSODesc, the item's invoice and receipt
                    // descriptions are used. Otherwise, with pbIsEngThai, the Thai or English
                    // description is chosen by psLanguage "T". In any other case the Thai
                    // description is used.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        //PODesc
                        abkp[abmc].Row["szInvoiceDesc"] = abkk["szInvoiceDesc"];
                        abkp[abmc].Row["szInvoiceDescE"] = abkk["szItemDescReceipt"];
                    }
                    else if (FrmMain.pbIsEngThai == true)
                    {
                        if (FrmMain.psLanguage == "T")
                            //PODesc
                            abkp[abmc].Row["szInvoiceDesc"] = abkk["szItemDescT"];
                        else
                            //PODesc
                            abkp[abmc].Row["szInvoiceDesc"] = abkk["szItemDescEng"];
                    }
                    else
                    {
                        //PODesc
                        abkp[abmc].Row["szInvoiceDesc"] = abkk["szItemDescT"];
                    }
                    if (abvu.VisibleIndex != 0)
                    {
                        abkp[abmc].Row["fQty"] = abkk["szUnit"];
                        //UMRate
                        abkp[abmc].Row["fUMRate"] = abkk["szUnit"];
                        //UMQty
                        abkp[abmc].Row["fUMQty"] = abkk["szUnit"];
                    }

                    // The line's location comes from FrmMain.pszLocation, not from the item
                    // record.
                    abkp[abmc].Row["szLocation"] = FrmMain.pszLocation;

                    //Tax
                    abkp[abmc].Row["szTax"] = abkk["szTax"];
                    abkp[abmc].Row["iTax_ID"] = abkk["iTax_ID"];
                    //Group
                    abkp[abmc].Row["iGroup_ID"] = abkk["iGroup_ID"];
                    abkp[abmc].Row["bSerial"] = abkk["bSerial"];
                    //Group
                    abkp[abmc].Row["szGroupCode"] = abkk["szGroupCode"];

                    //Calculate Credit limit Amount in grid
                    int rowFind;
                    // abqm.Find searches on that view's sort key. An item found with a nonzero
                    // fCreditLimit keeps its own value, while a limit of 0 or a missing item falls
                    // back to the header's fCreditLimit.
                    rowFind = abqm.Find((string)abkk["szItem"]);
                    if (rowFind != -1)
                    {
                        if ((double)abqm[rowFind]["fCreditLimit"] == 0)
                        {
                            abkp[abmc].Row["fCreditLimit"] = abqh[BindingContext[abqh].Position]["fCreditLimit"];
                        }
                        else
                        {
                            abkp[abmc].Row["fCreditLimit"] = abqm[rowFind]["fCreditLimit"];
                        }
                    }
                    else
                    {
                        abkp[abmc].Row["fCreditLimit"] = abqh[BindingContext[abqh].Position]["fCreditLimit"];
                    }
                }
                catch
                {

                }
            }

            try
            {
                // A quantity that is DBNull or not a double leaves dblGQty at 0.
                dblGQty = (double)(abkp[abmc].Row["fQty"]);
            }
            catch { }
            abkk.Close();
            //'Check Multi Price
            abjr.Parameters["iVendor_ID"].Value = abqh[BindingContext[abqh].Position]["iVendor_ID"];
            abjr.Parameters["iInventory_ID"].Value = inventoryId;
            abjr.Parameters["iLevel"].Value = abqh[BindingContext[abqh].Position]["iVendor_ID"];
            abjr.Parameters["szInventoryCode"].Value = inventoryId;
            try
            {
                // An empty, null or unparsable result leaves the unit cost at 0.
                b1 = double.Parse(abjr.ExecuteScalar().ToString());
            }
            catch
            {

            }

            //UnitCost
            abkp[abmc].Row["fUnitCost"] = b1;

            // Example: quantity 5 and cost 0.025 with piDecimal 2 give 0.125, stored as 0.12 when
            // pMRound is ToEven or 0.13 when it is AwayFromZero. When quantity or cost is not
            // above 0, fGrossBase keeps its previous value.
            if ((dblGQty > 0)
                        && (b1 > 0))
            {
                //Calc Amount
                abkp[abmc].Row["fGrossBase"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblGQty * b1), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // EndEdit commits the row before both grids are refreshed.
            abkp[abmc].EndEdit();

            gridDetail.RefreshDataSource();
            abwn.RefreshDataSource();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Builds an empty report in the selected layout and opens it in the report designer. The
        /// report Tag picks the data shape: the PO tags get a PODataSet with Purchase_Order related
        /// to POLine by iInvoice_ID, and "POCol" gets PurchaseOrder related to POLineCol. Any other
        /// tag gets a copy of absb's table.
        /// </summary>
        private void EditReport()
        {
            //Print
            System.Data.DataTable dtByGrid;
            acfg = "";
            Cursor.Current = Cursors.WaitCursor;
            abhp = new XtraReport();

            abkx.CreateReport(abhp, Int32.Parse(absd.SelectedValue.ToString()));
            if ((abhp.Tag.ToString() == "PO")
                        | (abhp.Tag.ToString() == "POCost")
                        | (abhp.Tag.ToString() == "POCostMonth")
                        | (abhp.Tag.ToString() == "POCostYTD"))
            {
                PODataSet dsPO;
                System.Data.DataRelation dsPORelation;
                dsPO = new PODataSet();
                // Clone copies the schema only, so the designer sees the columns and the relation
                // but no rows.
                dtByGrid = abub.Tables["Purchase_Order"].Clone();
                dsPO.Tables.Add(dtByGrid);
                dtByGrid = abub.Tables["POLine"].Clone();
                dsPO.Tables.Add(dtByGrid);
                System.Data.DataColumn colPOPar;
                System.Data.DataColumn colPOChild;
                colPOPar = dsPO.Tables["Purchase_Order"].Columns["iInvoice_ID"];
                colPOChild = dsPO.Tables["POLine"].Columns["iInvoice_ID"];
                dsPORelation = new System.Data.DataRelation("POLine", colPOPar, colPOChild);
                // DataMember names the parent table, so detail bands can reach the lines through
                // the relation named POLine.
                dsPO.Relations.Add(dsPORelation);
                abhp.DataSource = dsPO;
                abhp.DataMember = ("Purchase_Order");
            }
            else if (abhp.Tag.ToString() == "POCol")
            {
                POColDataSet dsPO;
                System.Data.DataRelation dsPORelation;
                dsPO = new POColDataSet();
                dtByGrid = abub.Tables["PurchaseOrder"].Clone();
                dsPO.Tables.Add(dtByGrid);
                dtByGrid = abub.Tables["POLineCol"].Clone();
                dsPO.Tables.Add(dtByGrid);
                System.Data.DataColumn colInvPar;
                System.Data.DataColumn colInvChild;
                colInvPar = dsPO.Tables["PurchaseOrder"].Columns["iInvoice_ID"];
                colInvChild = dsPO.Tables["POLineCol"].Columns["iInvoice_ID"];
                dsPORelation = new System.Data.DataRelation("POLineCol", colInvPar, colInvChild);
                dsPO.Relations.Add(dsPORelation);
                abhp.DataSource = dsPO;
                abhp.DataMember = ("PurchaseOrder");
            }
            else
            {
                dtByGrid = absb.Table.Clone();
                abhp.DataSource = dtByGrid;
            }
            ReportDesigner frm = new ReportDesigner();
            frm.iID = Int32.Parse(absd.SelectedValue.ToString());
            frm.szRepType = dsReport;
            frm.xrDesignPanel.OpenReport(abhp);
            // The finally block refreshes the report list when the designer saved under a new
            // name. It also disposes the form even if ShowDialog throws.
            try
            {
                frm.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(frm.szNewName))
                    RefreshReportList(frm.szNewName);
                frm.Dispose();
            }
        }

        /// <summary>
        /// Runs only on the first tab and with a report selected. It rebuilds the report list from
        /// dsReport and selects the first entry whose text starts with reportName.
        /// </summary>
        private void RefreshReportList(String reportName)
        {
            int Tab1 = abpv.SelectedIndex;
            if (Tab1 == 0)
            {
                int iItem = absd.SelectedIndex;
                int iItemI = -1;
                if (iItem != iItemI)
                {
                    //Select Last Index
                    absd.DataSource = abol;
                    abok.Clear();
                    abkx.SetComboBoxRep(dsReport, abok);
                    absd.DataSource = abok;
                    absd.SelectedIndex = absd.FindString(reportName);
                }
            }
        }

        /// <summary>
        /// When the designer loads, sets CanGrow and KeepTogetherMode to false on the report,
        /// looking each property up by name through TypeDescriptor.
        /// </summary>
        private void Report_DesignerLoaded(System.Object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel d = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;

            System.ComponentModel.PropertyDescriptor p = System.ComponentModel.TypeDescriptor.GetProperties(d.Report)["CanGrow"];
            p.SetValue(d.Report, false);
            p = System.ComponentModel.TypeDescriptor.GetProperties(d.Report)["KeepTogetherMode"];
            p.SetValue(d.Report, false);
        }

        private void FrmPurchaseOrderRG1_LostFocus(System.Object sender, System.EventArgs e)
        {
            // This runs only while ledVendor is enabled.
            if (ledVendor.Enabled == true)
            {
                abkx.RefreshAutoSize(this, "Vendor");
                FrmMain.pbIsCreditor = true;
                ablt = true;
            }
        }

        /// <summary>
        /// Loads abqf.Vendor through abkx and resets gridTouched.
        /// </summary>
        private void LoadVendors()
        {
            //Load Vendor
            abkx.GetVendorTable(abqf.Vendor);
            gridTouched = false;
        }

        /// <summary>
        /// Spreads the total typed in abvj over the lines in proportion to their fGrossBase,
        /// setting fAmount and zeroing fDiscRate. It acts only while ablp is set, and ablp is
        /// cleared only after a spread. A total of 0, or text that is not a number, leaves ablp
        /// set.
        /// </summary>
        private void acmh(System.Object sender, System.EventArgs e)
        {
            if (ablp == false)
            {
                return;
            }

            double dblT = 0;
            try
            {
                double.TryParse(abvj.Text, out dblT);
            }
            catch { }
            double sumGross = 0;
            //Sum Gross
            double dblGross = 0;
            // Lines whose fGrossBase is 0 or unreadable get nothing and are left out of sumGross.
            if (dblT > 0)
            {
                for (int i = 0; i < abkp.Count; i++)
                {
                    dblGross = 0;
                    try
                    {
                        dblGross = (double)(abkp[i]["fGrossBase"]);
                    }
                    catch
                    {
                    }
                    if (dblGross != 0)
                    {
                        sumGross = sumGross + dblGross;
                    }
                }

                double dblVat = 0;
                double sumVat = 0;
                for (int i = 0; i <= abkp.Count - 1; i++)
                {
                    dblGross = 0;
                    try
                    {
                        dblGross = (double)(abkp[i]["fGrossBase"]);
                    }
                    catch
                    {
                    }
                    if (dblGross != 0)
                    {
                        // Each line before the last gets its rounded share, and the last line gets
                        // dblT minus those shares. When the last line has a gross, the amounts
                        // therefore add up to dblT exactly; for example, 100 over three equal
                        // lines with piDecimal 2 gives 33.33, 33.33 and 33.34.
                        if (i == abkp.Count - 1)
                            dblVat = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblT - sumVat), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            dblVat = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblT * dblGross / sumGross), FrmMain.piDecimal, FrmMain.pMRound));
                            sumVat = sumVat + dblVat;
                        }
                        //Discount
                        abkp[i]["fDiscRate"] = 0;
                        //Amount
                        abkp[i]["fAmount"] = dblVat;
                        abkp[i].EndEdit();
                    }
                }
                this.CalculateTotals();

                ablp = false;
            }
        }

        /// <summary>
        /// While adding or editing, copies the credit limit typed in abqv to every line when it
        /// differs from abmz, the value last applied, and then records the new value. Text that is
        /// not a number counts as 0, so clearing the box sets every line to 0 if the previous limit
        /// was nonzero.
        /// </summary>
        private void ApplyCreditLimit(System.Object sender, System.EventArgs e)
        {
            if (isAdding == false && isEditing == false)
            {
                return;
            }

            double dblCur = 0;
            try
            {
                double.TryParse(abqv.Text, out dblCur);
            }
            catch { }
            double dblNewCur = dblCur;
            double dblOldCur = abmz;

            if (dblNewCur != dblOldCur)
            {
                for (int i = 0; i < abkp.Count; i++)
                {
                    abkp[i]["fCreditLimit"] = dblCur;
                    abkp[i].EndEdit();
                }
                this.CalculateTotals();
                abmz = dblCur;
            }
        }

        /// <summary>
        /// Fills the line at index abmc for inventoryId. A saved row in aced for the same item and
        /// unit abnd takes precedence over the item record from abhz. A quantity already on the
        /// line is kept unless an aced row replaces it.
        /// </summary>
        private void FillLineFromCode(string inventoryId)
        {
            //LoadItem
            double dblGGQty = 0;
            double b3 = 0;
            bool BlSum = false;

            // These fields are set before the item is read, so they remain even when the lookup
            // returns no record.
            abkp[abmc].Row["iInventory_ID"] = inventoryId;
            abkp[abmc].Row["szSourceType"] = "app";
            abkp[abmc].Row["szLineType"] = "ITEM";
            abkp[abmc].Row["fDiscRate"] = abqh[BindingContext[abqh].Position]["fDiscRate"];
            // piFormNo of 2 marks the line as free.
            if (piFormNo == 2)
            {
                abkp[abmc].Row["bIsFree"] = true;
            }
            try
            {
                // A nonzero quantity here stops the unit defaults below from overwriting it.
                dblGGQty = (double)(abkp[abmc].Row["fQty"]);
            }
            catch
            {

            }

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            abhz.Parameters["iInventory_ID"].Value = inventoryId;
            abkk = abhz.ExecuteReader();
            while (abkk.Read())
            {
                try
                {
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        //PODesc
                        abkp[abmc].Row["szInvoiceDesc"] = abkk["szInvoiceDesc"];
                        abkp[abmc].Row["szInvoiceDescE"] = abkk["szItemDescReceipt"];
                    }
                    else if (FrmMain.pbIsEngThai == true)
                    {
                        if (FrmMain.psLanguage == "T")
                            //PODesc
                            abkp[abmc].Row["szInvoiceDesc"] = abkk["szItemDescT"];
                        else
                            //PODesc
                            abkp[abmc].Row["szInvoiceDesc"] = abkk["szItemDescEng"];
                    }
                    else
                    {
                        //PODesc
                        abkp[abmc].Row["szInvoiceDesc"] = abkk["szItemDescT"];
                    }
                    if (abvu.VisibleIndex != 0)
                    {
                        if (dblGGQty == 0)
                        {
                            abkp[abmc].Row["fQty"] = abkk["szUnit"];
                            abkp[abmc].Row["fUMRate"] = abkk["szUnit"];
                            abkp[abmc].Row["fUMQty"] = abkk["szUnit"];
                        }
                    }
                    // The filter matches this item in unit abnd, with both values placed in the
                    // filter expression as quoted text.
                    aced.RowFilter = "iInventory_ID = '" + inventoryId + "' AND szUnit = '" + abnd + "'";
                    // A matching row supplies quantity, cost, discount, amount and gross. Its tax
                    // applies only when the item's bSerial is true; otherwise the item's own tax
                    // is used. Without a match, the cost is the item's fCost.
                    if (aced.Count > 0)
                    {
                        try
                        {
                            dblGGQty = (double)(aced[0]["fQty"]);
                        }
                        catch
                        {
                        }
                        abkp[abmc].Row["fQty"] = aced[0]["fQty"];
                        abkp[abmc].Row["fUMRate"] = aced[0]["fQty"];
                        abkp[abmc].Row["fUMQty"] = aced[0]["fQty"];
                        //Unit
                        abkp[abmc].Row["fUnitCost"] = aced[0]["fUnitCost"];
                        abkp[abmc].Row["fDiscRate"] = aced[0]["fDiscRate"];
                        abkp[abmc].Row["fAmount"] = aced[0]["fAmount"];
                        //Calc Amount
                        abkp[abmc].Row["fGrossBase"] = aced[0]["fGrossBase"];
                        try
                        {
                            BlSum = (bool)(abkk["bSerial"]);
                        }
                        catch
                        {
                        }
                        if (BlSum)
                        {
                            abkp[abmc].Row["szTax"] = aced[0]["szTax"];
                        }
                        else
                        {
                            abkp[abmc].Row["szTax"] = abkk["szTax"];
                        }
                    }
                    else
                    {
                        //Unit Cost
                        abkp[abmc].Row["fUnitCost"] = abkk["fCost"];
                        abkp[abmc].Row["szTax"] = abkk["szTax"];
                    }
                    abkp[abmc].Row["szLocation"] = FrmMain.pszLocation;
                    //Group
                    abkp[abmc].Row["iGroup_ID"] = abkk["iGroup_ID"];
                    abkp[abmc].Row["bSerial"] = abkk["bSerial"];
                    abkp[abmc].Row["szGroupCode"] = abkk["szGroupCode"];
                    //Tax
                    abkp[abmc].Row["iTax_ID"] = abkk["iTax_ID"];
                    //Calculate Credit limit Amount in grid
                    if (string.IsNullOrEmpty(abqh[BindingContext[abqh].Position]["fCreditLimit"].ToString()))
                    {

                        int rowFind;
                        rowFind = abqm.Find(abkk["szItem"].ToString());
                        if (rowFind != -1)
                        {
                            abkp[abmc].Row["fCreditLimit"] = abqm[rowFind]["fCreditLimit"];
                        }
                    }
                    else
                    {
                        abkp[abmc].Row["fCreditLimit"] = abqh[BindingContext[abqh].Position]["fCreditLimit"];
                    }
                }
                catch
                {

                }
            }

            abkk.Close();
            FrmMain.ConnectionStd.Close();

            try
            {
                // fUnitCost is read back from the row, so b3 holds whichever cost the branches
                // above wrote, or 0 if the value is not a double.
                b3 = (double)(abkp[abmc].Row["fUnitCost"]);
            }
            catch
            {
            }

            if ((dblGGQty > 0)
                && (b3 > 0))
            {
                //Calc Amount
                abkp[abmc].Row["fGrossBase"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblGGQty * b3), FrmMain.piDecimal, FrmMain.pMRound));
            }

            abkp[abmc].EndEdit();
            // abne remembers the last item filled by this method.
            abne = inventoryId;

            gridDetail.RefreshDataSource();
            abwn.RefreshDataSource();

            // Totals are recalculated only when both quantity and cost are above 0, the same case
            // in which fGrossBase is recomputed.
            if (dblGGQty > 0)
            {
                if (b3 > 0)
                {
                    this.CalculateTotals();
                }
            }
        }

    }
}
