/*
 * Prepares purchase order print tables, runs a serial number entry panel, and posts received
 * quantities into cost and stock records. FillPrintTables copies each adzz order into a new aeat
 * row and loads that order's details through adva into aeau.PurchaseDetailR. It then reformats the
 * loaded details in aeav. ShowSerialEntry opens the panel and sets column defaults on aeag, and
 * ApplySerialDefaults or AddSerialRun add the location and date defaults once per session, guarded
 * by the aenx flag. ConfirmSerials validates through CheckSerials, writes the quantity and amount
 * back to the current advn row, and hands back to CloseSerialEntry. PostItemCost and PostItemStock
 * read existing records and then run update or insert commands, skipping every write once saveOk
 * is false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using static LorveNia.LorveNiaEnum;
namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Rebuilds the print data from scratch. PO and POD in aeau are cleared first, and any
        /// failure there is ignored. Each order then gets one aeat row and its own detail load, and
        /// a second pass rewrites the loaded detail rows. The connection stays open for the whole
        /// order loop and is closed before the detail pass, which only touches rows already in
        /// memory.
        /// </summary>
        private void FillPrintTables()
        {
            double remaining = 0;
            double quantity = 0;
            try
            {
                aeau.Tables["PO"].Clear();
            }
            catch
            {
            }
            try
            {
                aeau.Tables["POD"].Clear();
            }
            catch
            {
            }
            // The connection is opened only if it is closed, so an already open connection is
            // reused, but it is always closed at the end of the order loop.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            for(int orderIndex = 0; orderIndex < adzz.Count; orderIndex++) {
                // AddNew makes the new row current, and Position is read right after to address
                // it. The row is filled field by field and committed by EndEdit once the ship
                // address is set.
                this.BindingContext[aeat].AddNew();
                int position = this.BindingContext[aeat].Position;
                FrmMain.SetCompanyAddress(aeat[position].Row);
                // Find returns -1 when dvVendor has no row for this vendor_id. In that case only
                // the company address is written and the vendor address fields are left alone.
                int vendorIndex = dvVendor.Find(adzz[orderIndex]["vendor_id"]);
                if(vendorIndex != -1)
                    FrmMain.SetVendorAddressS(aeat[position].Row, dvVendor[vendorIndex].Row);
                try
                {
                    // This is the open amount, clmns9 minus clmns1; for example, 500 - 120 gives
                    // 380. If either cast throws, remaining is 0 for this order.
                    remaining = (double)adzz[orderIndex]["clmns9"] -
                            (double)adzz[orderIndex]["clmns1"];
                }
                catch
                {
                    // A failed cast gives an open amount of 0. That 0 then flows into clmns22,
                    // clmns33 and the formatted text in clmns24.
                    remaining = 0;
                }
                aeat[position]["pn"] = adzz[orderIndex]["pn"];
                aeat[position]["po_id"] = adzz[orderIndex]["po_id"];
                aeat[position]["po_name"] = adzz[orderIndex]["po_name"];
                aeat[position]["remark"] = adzz[orderIndex]["remark"];
                aeat[position]["vendor_id"] = adzz[orderIndex]["vendor_id"];
                aeat[position]["fax"] = adzz[orderIndex]["fax"];
                aeat[position]["location_id"] = adzz[orderIndex]["location_id"];
                aeat[position]["clmns2"] = adzz[orderIndex]["clmns2"];
                aeat[position]["clmns1"] = adzz[orderIndex]["clmns1"];
                aeat[position]["clmns6"] = adzz[orderIndex]["clmns6"];
                aeat[position]["clmns7"] = adzz[orderIndex]["clmns7"];
                aeat[position]["clmns16"] = adzz[orderIndex]["clmns16"];
                // The same values appear under two names each: remaining goes to clmns22 and
                // clmns33, clmns1 to clmns34, and clmns9 to clmns23.
                aeat[position]["clmns22"] = remaining;
                aeat[position]["clmns9"] = adzz[orderIndex]["clmns9"];
                aeat[position]["clmns14"] = adzz[orderIndex]["clmns14"];
                aeat[position]["clmns32"] = adzz[orderIndex]["clmns32"];
                aeat[position]["clmns34"] = adzz[orderIndex]["clmns1"];
                aeat[position]["clmns33"] = remaining;
                aeat[position]["clmns23"] = adzz[orderIndex]["clmns9"];
                // Phone, customer_id and rate are stored as descriptions looked up by trimmed code
                // in adyw, adzc and adyr, not as the raw codes from adzz.
                aeat[position]["phone"] = FrmMain.GetDescription(adzz[orderIndex]["phone"]
                        .ToString().Trim(), adyw);
                aeat[position]["customer_id"] = FrmMain.GetDescription(adzz[orderIndex]
                        ["customer_id"].ToString().Trim(), adzc);
                // "N" formats with group separators and the culture's number decimals, so 380
                // becomes "380.00" under a culture with two decimals. advw.StrNumber then turns
                // that text into clmns24 using the order's customer_id, and clmns25 is built the
                // same way from adww.
                aeat[position]["clmns24"] = advw.StrNumber(remaining.ToString("N"),
                        adzz[orderIndex]["customer_id"]);
                aeat[position]["clmns25"] = advw.StrNumber(adww.ToString("N"),
                        adzz[orderIndex]["customer_id"]);
                aeat[position]["clmns31"] = adzz[orderIndex]["clmns31"];
                aeat[position]["rate"] = FrmMain.GetDescription(adzz[orderIndex]["rate"]
                        .ToString().Trim(), adyr);
                aeat[position]["taxlocation_id"] = adzz[orderIndex]["taxlocation_id"];
                aeat[position]["bank_id"] = adzz[orderIndex]["bank_id"];
                aeat[position]["polocation"] = adzz[orderIndex]["polocation"];
                aeat[position]["clmns26"] = adzz[orderIndex]["clmns26"];
                aeat[position]["clmns27"] = adzz[orderIndex]["clmns27"];
                aeat[position]["clmns28"] = adzz[orderIndex]["clmns28"];
                FrmMain.SetShipAddress(aeat[position].Row, adzz[orderIndex].Row);
                aeat[position].EndEdit();
                // The pn parameter must be set before each ExecuteReader so every order loads only
                // its own details. A failing load is swallowed, so that order simply adds no
                // detail rows and the loop goes on.
                adva.Parameters["pn"].Value =
                        adzz[orderIndex]["pn"];
                try
                {
                    aeau.PurchaseDetailR.Load(adva.ExecuteReader());
                }
                catch
                {
                }
            }
            FrmMain.ConnectionStd.Close();
            // Second pass over the detail rows loaded above, in aeav. Each location code is
            // replaced by its description from adza before that description is reused in clmns15.
            for(int detailIndex = 0; detailIndex < aeav.Count; detailIndex++) {
                string location = FrmMain.GetDescription(aeav[detailIndex]["location"]
                        .ToString().Trim(), adza);
                aeav[detailIndex]["location"] = location;
                try
                {
                    // Empty or non-numeric clmns17 text gives a quantity of 0 rather than an
                    // error.
                    quantity = Double.Parse(aeav[detailIndex]["clmns17"].ToString());
                }
                catch
                {
                    quantity = 0;
                }
                // clmns15 joins the quantity formatted with FrmMain.pszNumberF0, a space, and the
                // location description, for example "12 Main" when that format prints 12 as 12.
                aeav[detailIndex]["clmns15"] = quantity.ToString(FrmMain.pszNumberF0) +
                        " " + location;
                // adzy is searched by po_id. The three extra columns are copied only when a match
                // exists, otherwise they keep whatever the loaded row had.
                int itemIndex = adzy.Find(aeav[detailIndex]["po_id"]);
                if(itemIndex != -1) {
                    aeav[detailIndex]["clmns30"] = adzy[itemIndex]["clmns20"];
                    aeav[detailIndex]["clmns35"] = adzy[itemIndex]["clmns12"];
                    aeav[detailIndex]["clmns36"] = adzy[itemIndex]["clmns36"];
                }
                aeav[detailIndex].EndEdit();
            }
        }
        /// <summary>
        /// Switches the form into serial entry: adwu becomes 2, the toolbar is limited to save and
        /// restore, and adzw is brought to the front. The current advn row must have a numeric
        /// clmns27, because the direct cast to double throws otherwise.
        /// </summary>
        private void ShowSerialEntry()
        {
            adwu = 2;
            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
            adzw.BringToFront();
            // The unit cost of the selected order row is captured here. ConfirmSerials later uses it to
            // price the received quantity.
            adxk = (double)advn[
                    this.BindingContext[advn].Position]["clmns27"];
            // aelo takes the date part of aefm, while aeln and aell both restart at today for
            // every new session.
            aelo.Value = aefm.Value.Date;
            aeln.Value = DateTime.Today;
            aell.Value = DateTime.Today;
            aeln.Focus();
            // adxq keeps the last location used, including one chosen in SerialLocation_Changed.
            // It falls back to FrmMain.pszLocation only when empty.
            if(String.IsNullOrEmpty(adxq))
                adxq = FrmMain.pszLocation;
            adxs = advn[this.BindingContext[advn].Position]["po_id"].
                    ToString().Trim();
            // These defaults fill every new aeag row: the current po_id, the location, pn from
            // aene, the unit cost adxk and clmns8 from aefm's date.
            aeag.Table.Columns["po_id"].DefaultValue = adxs;
            aeag.Table.Columns["location_id"].DefaultValue = adxq;
            aeag.Table.Columns["pn"].DefaultValue = aene.Text;
            aeag.Table.Columns["clmns6"].DefaultValue = adxk;
            aeag.Table.Columns["clmns8"].DefaultValue = aefm.Value.Date;
            // The filter limits aeag to the current po_id. Single quotes are doubled so the filter
            // string stays valid, e.g. an id A'1 becomes 'A''1'.
            aeag.RowFilter = "po_id = '" + adxs.Replace("'", "''") + "'";
            // The location and date defaults are not applied yet. They are set on the first edit
            // or add in ApplySerialDefaults or AddSerialRun.
            aenx = false;
        }
        /// <summary>
        /// Event handler that applies the session defaults from the panel controls: location from
        /// aelq, clmns22 from aeln and clmns12 from aell.
        /// </summary>
        private void ApplySerialDefaults(Object e, EventArgs g)
        {
            // The location and date defaults are applied only once per serial entry session, until
            // ShowSerialEntry clears the flag.
            if(aenx)
                return;
            // The flag is set before the defaults are written, so any later call in the same
            // session returns at once. Afterwards SerialDate_Changed keeps clmns22 in step, but
            // nothing here updates clmns12 again.
            aenx = true;
            aeag.Table.Columns["location_id"].DefaultValue =
                    aelq.SelectedValue.ToString();
            aeag.Table.Columns["clmns22"].DefaultValue =
                    aeln.Value.Date;
            aeag.Table.Columns["clmns12"].DefaultValue =
                    aell.Value.Date;
        }
        /// <summary>
        /// Confirms the serial panel. If CheckSerials reports a conflict the method returns with
        /// the panel still open, so the entries can be corrected. Outside add or edit mode no order
        /// data changes and the panel just closes.
        /// </summary>
        private void ConfirmSerials(Object e, EventArgs g)
        {
            bool isValid = CheckSerials();
            if(!isValid)
                return;
            if(isAdding | isEditing) {
                double quantity = 0;
                // CheckSerials has already removed blank and repeated serials, so each remaining
                // aeag row counts as one received unit.
                quantity = aeag.Count;
                double baseUnit;
                int position = this.BindingContext[advn].Position;
                // When IsCLMNS26 is set, the serial count is converted by the base unit and
                // rounded to FrmMain.piDecimal with FrmMain.pMRound. For example, 24 serials with
                // a base unit of 12 give a quantity of 2.
                if((bool)advn[position]["IsCLMNS26"])
                {
                    baseUnit = FrmMain.GetBaseUnit(advn[position]["po_id"].ToString(),
                            advn[position]["location"].ToString());
                    quantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(
                            quantity / baseUnit), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if(quantity > 0) {
                    // The line amount is quantity times the unit cost captured in ShowSerialEntry,
                    // rounded the same way. For example, 2 at 15.5 gives 31, and a quantity of 0
                    // stores 0.
                    advn[position]["clmns31"] = Math.Round((quantity * adxk),
                            FrmMain.piDecimal, FrmMain.pMRound);
                }
                else {
                    advn[position]["clmns31"] = 0;
                }
                // EndEdit commits clmns17 and clmns31 before calTax2 runs, so the tax pass sees
                // the new values.
                advn[position]["clmns17"] = quantity;
                advn[position].EndEdit();
                calTax2();
            }
            CloseSerialEntry();
        }
        /// <summary>
        /// Cleans and checks the current serial rows and returns false when any serial is already
        /// recorded for this po_id. CloseEditor and UpdateCurrentRow push an unfinished grid edit
        /// into aeag first, so the checks see it.
        /// </summary>
        private bool CheckSerials()
        {
            gvSerial.CloseEditor();
            gvSerial.UpdateCurrentRow();
            // The loop runs backwards because each Delete drops the row from the view and shifts
            // the indexes of the rows after it.
            for(int rowIndex = aeag.Count - 1; rowIndex >= 0; rowIndex--) {
                if(
                        String.IsNullOrEmpty(
                                aeag[rowIndex]["clmns19"].ToString().Trim()))
                    aeag[rowIndex].Delete();
            }
            bool isValid = true;
            string serial = "";
            string poId = "";
            string foundPoId = "";
            // With no serials left there is nothing to check, and the empty set counts as valid.
            if(aeag.Count == 0)
                return true;
            // The po_id is read from the last row before sorting. Every visible row shares it
            // because of the RowFilter set in ShowSerialEntry.
            poId = aeag[aeag.Count - 1]["po_id"].ToString().Trim();
            // Sorting by serial puts equal values next to each other, so the backward pass keeps
            // the last row of each group. For sorted A, B, B, C it keeps C, then B, deletes the
            // earlier B and keeps A. Values are trimmed before comparing, so "B " and "B" count as
            // repeats.
            aeag.Sort = "clmns19";
            for(int rowIndex = aeag.Count - 1; rowIndex >= 0; rowIndex--) {
                if(serial == aeag[rowIndex]["clmns19"].ToString().Trim())
                    aeag[rowIndex].Delete();
                else
                    serial = aeag[rowIndex]["clmns19"].ToString().Trim();
            }
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // Each remaining serial is looked up through adud by serial and user_id. A failing
            // query leaves foundPoId as the empty string set just before.
            for(int rowIndex = 0; rowIndex < aeag.Count; rowIndex++) {
                serial = aeag[rowIndex]["clmns19"].ToString().Trim();
                adud.Parameters["clmns19"].Value = serial;
                adud.Parameters["user_id"].Value = aeag[rowIndex]["user_id"];
                foundPoId = "";
                try
                {
                    foundPoId = (string)adud.ExecuteScalar();
                }
                catch
                {
                }
                // Every remaining serial is checked, so each one already held by this po_id gets
                // its own message, and any single conflict makes the result false.
                if(poId == foundPoId) {
                    MessageBox.Show(FrmMain.GetWord("PurchaseOrder_deny_SN") +
                        ", " + serial, FrmMain.psTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop,
                                MessageBoxDefaultButton.Button1);
                    isValid = false;
                }
            }
            FrmMain.ConnectionStd.Close();
            // Clearing the sort brings the rows back to entry order for the grid.
            aeag.Sort = "";
            return isValid;
        }
        /// <summary>
        /// Adds a run of serial rows. The first row gets aelv's text and each following row gets
        /// advw.AddNumber applied to the previous serial. Both the start text and the count must be
        /// non-empty.
        /// </summary>
        private void AddSerialRun(Object e, EventArgs g)
        {
            if(String.IsNullOrEmpty(aelv.Text) |
                    String.IsNullOrEmpty(aelr.Text))
                return;
            // This block mirrors ApplySerialDefaults, so the defaults are in place before the
            // first generated row. Keep both copies in step when changing either.
            if(!aenx) {
                aenx = true;
                aeag.Table.Columns["location_id"].DefaultValue =
                        aelq.SelectedValue.ToString();
                aeag.Table.Columns["clmns22"].DefaultValue =
                        aeln.Value.Date;
                aeag.Table.Columns["clmns12"].DefaultValue =
                        aell.Value.Date;
            }
            int count = 0, position = 0;
            string serial = aelv.Text;
            try
            {
                // TryParse does not throw. Non-numeric text leaves count at 0, so no rows are
                // added.
                Int32.TryParse(aelr.Text, out count);
            }
            catch
            {
            }
            // A count of 3 adds three rows and calls AddNumber three times. That leaves serial one
            // step past the last row added.
            for(int number = 1; number <= count; number++) {
                this.BindingContext[aeag].AddNew();
                position = this.BindingContext[aeag].Position;
                aeag[position]["clmns19"] = serial;
                aeag[position].EndEdit();
                serial = advw.AddNumber(serial);
            }
            // Outside the isAdding and isEditing modes, the change is applied immediately through CmdNew_AddProcedure and
            // marked in isChanged.
            if(!(isAdding | isEditing)) {
                CmdNew_AddProcedure();
                isChanged = true;
            }
            // aelv then shows the next serial after the run, so another click continues the
            // sequence instead of repeating it.
            aelv.Text = serial;
        }
        /// <summary>
        /// Keeps adxq and the location default in line with the combo box. Failures, such as an
        /// empty selection, are swallowed.
        /// </summary>
        private void SerialLocation_Changed(Object e, EventArgs g)
        {
            // The location default follows the combo box only after the session defaults have been
            // applied. Until then, ApplySerialDefaults or AddSerialRun will pick up the current value.
            if(aenx) {
                try
                {
                    // Updating adxq too means the next ShowSerialEntry opens with this location
                    // rather than FrmMain.pszLocation.
                    adxq = aelq.SelectedValue.ToString();
                    aeag.Table.Columns["location_id"].DefaultValue = adxq;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Only clmns22 follows aeln here. The clmns12 default stays at the aell date taken when
        /// the session defaults were applied.
        /// </summary>
        private void SerialDate_Changed(Object e, EventArgs g)
        {
            if(aenx) {
                aeag.Table.Columns["clmns22"].DefaultValue =
                        aeln.Value.Date;
            }
        }
        /// <summary>
        /// Leaves serial entry. aecn comes back to the front and adwu returns to 0 from the 2 set
        /// by ShowSerialEntry. The toolbar is restored by mode: save, restore and delete while
        /// adding or editing, otherwise the ilToolBar state.
        /// </summary>
        private void CloseSerialEntry()
        {
            aecn.BringToFront();
            if(isAdding | isEditing)
                RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            else
                RefreshToolbar(ilToolBar);
            adwu = 0;
            gvDetail.Focus();
        }
        /// <summary>
        /// Nothing after calMisc runs when aeam has no rows.
        /// </summary>
        private void SpreadChargesOverLines()
        {
            // aeqv runs before calMisc, and the early return checks aeam as it stands after both
            // calls.
            aeqv();
            calMisc();
            if(aeam.Count <= 0)
                return;
            GenDetailRSum();
            GenDetailRQty();
            RebuildDetailS();
        }
        /// <summary>
        /// Posts received goods into the item's cost record. The cost method comes from the item's
        /// clmns22 in adzy, and method 4, an unparsable value or a missing item all fall back to
        /// FrmMain.piCost. The existing record is read through adts, a weighted average is
        /// computed, and the text and parameters of adtt are set per method before the update runs.
        /// </summary>
        private void PostItemCost(double quantity, double units, double unitCost, string poId)
        {
            double standardCost = 0;
            double currentCost = 0;
            double averageCost = 0;
            double stockQuantity = 0;
            double stockAmount = 0;
            double amount = 0;
            int   userId = -1;
            int   costMethod = 0;
            int   itemIndex = adzy.Find(poId);
            if(itemIndex != -1) {
                try
                {
                    costMethod = int.Parse(adzy[itemIndex]["clmns22"].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                if(costMethod == 3) {
                    try
                    {
                        // Only method 3 reads a standard cost. If clmns10 does not parse,
                        // standardCost stays 0.
                        standardCost = double.Parse(adzy[itemIndex]["clmns10"].ToString());
                    }
                    catch
                    {
                    }
                }
                else if(costMethod == 4) {
                    costMethod = FrmMain.piCost;
                }
            }
            else {
                costMethod = FrmMain.piCost;
            }
            adts.Parameters["po_id"].Value = poId;
            advi = adts.ExecuteReader();
            // Should the reader return several rows, the values from the last one remain. With no
            // rows, userId stays -1.
            while(advi.Read()) {
                try
                {
                    currentCost = Double.Parse(advi["clmns11"].ToString());
                }
                catch
                {
                    currentCost = 0;
                }
                try
                {
                    Double.Parse(advi["clmns6"].ToString());
                }
                catch
                {
                }
                try
                {
                    stockQuantity = double.Parse(advi["clmns7"].ToString());
                }
                catch
                {
                    stockQuantity = 0;
                }
                try
                {
                    Double.Parse(advi["clmns9"].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAmount = Double.Parse(advi["clmns23"].ToString());
                }
                catch
                {
                    stockAmount = 0;
                }
                userId = Int32.Parse(advi["user_id"].ToString());
            }
            advi.Close();
            // When there is no cost record, saveOk is cleared and the transaction is rolled back.
            // Every later ExecuteNonQuery guarded by saveOk is then skipped.
            if(userId == -1) {
                saveOk = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord("PurchaseOrder_no_POD1") +
                        "' __ _ _ " + poId + "'", FrmMain.psTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
            }
            try
            {
                // The receipt amount is quantity times unit cost rounded to FrmMain.piDecimal,
                // e.g. 10 at 2.5 gives 25.
                amount = Math.Round(quantity * unitCost, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                amount = 0;
            }
            try
            {
                // The average is the stock value plus receipt amount over the stock quantity plus
                // the received quantity. For example, (100 + 25) / (20 + 10) = 4.1666… is rounded
                // to FrmMain.piDecimalC. A zero total quantity does not throw for doubles but
                // yields NaN or infinity.
                averageCost = Math.Round((stockAmount + amount) / (stockQuantity + quantity),
                        FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                averageCost = 0;
            }
            // A NaN or infinite average is turned into 0. That makes the branches below fall back
            // to the unit cost or the standard cost.
            if(Double.IsNaN(averageCost) | Double.IsInfinity(averageCost))
                averageCost = 0;
            // In every case a zero or negative current cost selects a statement that writes values
            // directly, and a positive one selects a statement that adds onto the stored POD
            // values. The ? markers bind by position for providers such as OleDb, so the order of
            // adtt's parameters, not the names used here, decides which value fills which marker.
            // A costMethod outside 0 to 3 matches no case and leaves adtt's earlier text in place.
            switch(costMethod) {
            case 0:
                if(currentCost == 0 | currentCost < 0) {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ?, " +
                            "clmns7 = ?, clmns5 = ?, " +
                            "clmns11 = ? " +
                            "WHERE clmns1 = ?";
                    if(averageCost > 0) {
                        adtt.Parameters["clmns11"].Value = averageCost;
                        adtt.Parameters["clmns6"].Value = averageCost;
                    }
                    else {
                        adtt.Parameters["clmns11"].Value = unitCost;
                        adtt.Parameters["clmns6"].Value = unitCost;
                    }
                    adtt.Parameters["clmns12"].Value = 0;
                    adtt.Parameters["clmns14"].Value = 0;
                }
                else {
                    adtt.CommandText = "UPDATE POD SET clmns9 = " +
                            "ROUND(((POD.clmns7 + ?) / " +
                            "(POD.clmns5 + ?)), " +
                            FrmMain.pszRoundDecimal +
                            "), clmns7 = " +
                            "ROUND((POD.clmns7 + ?), " +
                            FrmMain.pszRoundDecimal +
                            "), clmns5 = POD.clmns5 + ? WHERE clmns1 = ?";
                    adtt.Parameters["clmns6"].Value = amount;
                    adtt.Parameters["clmns14"].Value = quantity;
                    adtt.Parameters["clmns11"].Value = amount;
                    adtt.Parameters["clmns12"].Value = quantity;
                }
                break;
            case 1:
                if(currentCost == 0 | currentCost < 0) {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ?, " +
                            "clmns7 = ?, clmns5 = ?, " +
                            "clmns11 = ? " +
                            "WHERE clmns1 = ?";
                    if(averageCost > 0)
                        adtt.Parameters["clmns11"].Value = averageCost;
                    else
                        adtt.Parameters["clmns11"].Value = unitCost;
                    adtt.Parameters["clmns12"].Value = 0;
                }
                else {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ROUND(" +
                            "((POD.clmns7 + ?) / (POD.clmns5 + ?))," +
                            FrmMain.pszRoundDecimal +
                            "), clmns7 = POD.clmns7 + ?, clmns5 = POD.clmns5 + ? WHERE clmns1 = ?";
                    adtt.Parameters["clmns11"].Value = amount;
                    adtt.Parameters["clmns12"].Value = quantity;
                }
                adtt.Parameters["clmns6"].Value = 0;
                adtt.Parameters["clmns14"].Value = 0;
                break;
            case 2:
                if(currentCost == 0 | currentCost < 0) {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ?, " +
                            "clmns7 = ?, clmns5 = ?, " +
                            "clmns14 = ? " +
                            "WHERE clmns1 = ?";
                    if(averageCost > 0)
                        adtt.Parameters["clmns11"].Value = averageCost;
                    else
                        adtt.Parameters["clmns11"].Value = unitCost;
                    adtt.Parameters["clmns12"].Value = 0;
                }
                else {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ROUND(" +
                            "((POD.clmns7 + ?) / (POD.clmns5 + ?))," +
                            FrmMain.pszRoundDecimal +
                            "), clmns7 = POD.clmns7 + ?, clmns5 = POD.clmns5 + ?, clmns14 = ? WHERE clmns1 = ?";
                    adtt.Parameters["clmns11"].Value = amount;
                    adtt.Parameters["clmns12"].Value = quantity;
                }
                adtt.Parameters["clmns6"].Value = unitCost;
                adtt.Parameters["clmns14"].Value = 0;
                break;
            case 3:
                if(currentCost == 0 | currentCost < 0) {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ?, " +
                            "clmns7 = ?, clmns5 = ?, " +
                            "clmns11 = ? " +
                            "WHERE clmns1 = ?";
                    if(averageCost > 0) {
                        adtt.Parameters["clmns11"].Value = averageCost;
                        adtt.Parameters["clmns6"].Value = averageCost;
                    }
                    else {
                        adtt.Parameters["clmns11"].Value = standardCost;
                        adtt.Parameters["clmns6"].Value = standardCost;
                    }
                    adtt.Parameters["clmns12"].Value = 0;
                    adtt.Parameters["clmns14"].Value = 0;
                }
                else {
                    adtt.CommandText =
                            "UPDATE POD SET clmns9 = ROUND(" +
                            "((POD.clmns7 + ?) / (POD.clmns5 + ?))," +
                            FrmMain.pszRoundDecimal +
                            "), clmns7 = POD.clmns7 + ?, clmns5 = POD.clmns5 + ?, clmns14 = ? WHERE clmns1 = ?";
                    adtt.Parameters["clmns11"].Value = amount;
                    adtt.Parameters["clmns12"].Value = quantity;
                    adtt.Parameters["clmns6"].Value = standardCost;
                    adtt.Parameters["clmns14"].Value = 0;
                    // In case 3 the receipt amount is recomputed at standard cost after the
                    // unit-cost amount has gone into clmns11. For example, with 10 units, unit
                    // cost 2.5 and standard cost 2, clmns11 gets 25 while clmns23 below gets 20.
                    amount = Math.Round(quantity * standardCost,
                            FrmMain.piDecimal, FrmMain.pMRound);
                }
                break;
            }
            // These parameters are common to all cases and are set after the switch, so clmns23
            // receives the final amount, including the case 3 recomputation.
            adtt.Parameters["clmns16"].Value = FrmMain.psEmployee_id;
            adtt.Parameters["clmns7"].Value = quantity;
            adtt.Parameters["clmns9"].Value = units;
            adtt.Parameters["clmns23"].Value = amount;
            adtt.Parameters["clmns31"].Value = aefl.Value.Date;
            adtt.Parameters["clmns1"].Value = unitCost;
            adtt.Parameters["clmns21"].Value = FrmMain.pdTimeStamp;
            adtt.Parameters["user_id"].Value = userId;
            try
            {
                // The update runs only while saveOk is still true, so after a rollback nothing is
                // written.
                if(saveOk) {
                    adtt.ExecuteNonQuery();
                }
            }
            catch(Exception ex) {
                // A failing update is handed to RollbackTransaction with the error text.
                RollbackTransaction(ex.Message);
            }
        }
        /// <summary>
        /// Posts the received quantity and units into the stock record for a po_id and location. An
        /// existing row is read once through adtu and updated with adtw using its stored values.
        /// When there is no row, adtv inserts a new one.
        /// </summary>
        private void PostItemStock(double quantity, double units, string locationId, string poId)
        {
            double stockQuantity = 0;
            double stockUnits = 0;
            int   userId = 0;
            bool  isNew = true;
            adtu.Parameters["po_id"].Value = poId;
            adtu.Parameters["location_id"].Value = locationId;
            advi = adtu.ExecuteReader();
            if(advi.HasRows) {
                advi.Read();
                try
                {
                    stockQuantity = double.Parse(advi["clmns7"].ToString());
                }
                catch
                {
                    stockQuantity = 0;
                }
                try
                {
                    stockUnits = double.Parse(advi["clmns9"].ToString());
                }
                catch
                {
                    stockUnits = 0;
                }
                try
                {
                    // A user_id that does not parse shows a warning but does not stop the update,
                    // which then goes ahead with userId 0.
                    userId = Int32.Parse(advi["user_id"].ToString());
                }
                catch(Exception ex) {
                    MessageBox.Show(ex.Message, FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                }
                isNew = false;
            }
            advi.Close();
            if(!isNew) {
                // When the stored quantity is 0, the previous units are also sent as 0, whatever
                // value clmns9 held.
                if(stockQuantity == 0) {
                    adtw.Parameters["clmns9"].Value = 0;
                    adtw.Parameters["clmns17"].Value = quantity;
                    adtw.Parameters["clmns18"].Value = 0;
                    adtw.Parameters["clmns23"].Value = units;
                }
                else {
                    adtw.Parameters["clmns9"].Value = stockQuantity;
                    adtw.Parameters["clmns17"].Value = quantity;
                    adtw.Parameters["clmns18"].Value = stockUnits;
                    adtw.Parameters["clmns23"].Value = units;
                }
                adtw.Parameters["po_id"].Value = poId;
                adtw.Parameters["location_id"].Value = locationId;
                adtw.Parameters["user_id"].Value = userId;
                try
                {
                    if(saveOk)
                        adtw.ExecuteNonQuery();
                }
                catch(Exception ex) {
                    RollbackTransaction(ex.Message);
                }
                return;
            }
            // adtv is attached to FrmMain.pTransaction only on the first insert, tracked by adwl.
            // Later inserts reuse that setting.
            if(!adwl)
                adtv.Transaction = FrmMain.pTransaction;
            adwl = true;
            adtv.Parameters["clmns7"].Value = quantity;
            adtv.Parameters["clmns9"].Value = units;
            adtv.Parameters["po_id"].Value = poId;
            adtv.Parameters["location_id"].Value = locationId;
            try
            {
                if(saveOk)
                    adtv.ExecuteNonQuery();
            }
            catch(Exception ex) {
                RollbackTransaction(ex.Message);
            }
        }
    }
}
