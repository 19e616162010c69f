/*
 * Validates, saves and posts the detail rows of an inventory transfer, and also handles some of
 * the form's UI. The detail rows are held in dvInvenMasterNotPosted and the master rows in
 * dvInvenMaster. Validate_Data and Check_Detail remove zero-quantity rows, flag duplicate
 * product/unit pairs and detail totals that don't match their master quantity, and delete orphaned
 * details. Save_Detail writes deleted, added, modified and unchanged rows through the command
 * objects. The two stock routines then add or subtract the quantities. All writes share
 * FrmMain.pTransaction and the saveOk flag, which showErrorSave clears so later statements are
 * skipped. The rest handles number pickers, tab visibility, window state, the report designer and
 * the unit popup.
 */
namespace LorveNia
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.Odbc;
    using System.Threading;

    public partial class FrmInventoryTR : MDIForm
    {
        /// <summary>
        /// Returns false when a product/unit pair occurs more than once, with one message for each
        /// extra row. Rows with a zero or unreadable quantity are removed first, so they never
        /// count as duplicates.
        /// </summary>
        private bool Validate_Data() {
            bool noerror = true;
            string s = "";
            string code = "";
            double qty = 0;
            for (int i = 0; i < dvInvenMasterNotPosted.Count; i++) {
                try {
                // An unboxing cast needs a boxed double, so DBNull or any other numeric type
                // throws here and is treated as quantity 0.
                qty = (double)dvInvenMasterNotPosted[i]["ORD_QTY"];
                }
                catch {
                    qty = 0;
                }
                if (qty == 0) {
                    // Removing a row shifts the rows after it, so i is reset to -1 and the loop
                    // starts again at 0 after i++. The scan ends only when a full pass finds no
                    // zero row.
                    this.BindingContext[dvInvenMasterNotPosted].RemoveAt(i);
                    i = -1;
                }
            }
            // When every row was removed there is nothing to compare, and the view's sort is left
            // untouched.
            if (dvInvenMasterNotPosted.Count == 0) return noerror;
            // Sorting puts equal pairs next to each other, so comparing each row with the previous
            // one finds them all. For example, (A,PCS),(A,PCS),(B,BOX) flags the second row, and a
            // third (A,PCS) would be flagged too.
            dvInvenMasterNotPosted.Sort = "prod_code,unit_measr";
            for (int i = 0; i < dvInvenMasterNotPosted.Count; i++) {
                // On a match, code and s are not reassigned; they already hold the same pair, so
                // further copies keep matching.
                if (code == dvInvenMasterNotPosted[i]["prod_code"].ToString().Trim() & s == dvInvenMasterNotPosted[i]["unit_measr"].ToString().Trim()) {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Product") + bv.axad(61014) + code + bv.axad(4589) + s, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    noerror = false;
                }
                else {
                    code = dvInvenMasterNotPosted[i]["prod_code"].ToString().Trim();
                    s = dvInvenMasterNotPosted[i]["unit_measr"].ToString().Trim();
                }

            }

            // The sort is cleared so later passes see the view in its unsorted order again.
            dvInvenMasterNotPosted.Sort = "";
            return noerror;
        }

        /// <summary>
        /// Two checks run here. First, each qualifying master's ORD_QTY must equal the sum of its
        /// detail rows. Second, detail rows whose doc_number has no inventory_tr row are deleted.
        /// Only the first check affects the result.
        /// </summary>
        private bool Check_Detail() {
            bool noerror = true;
            for (int i = 0; i < dvInvenMaster.Count; i++) {
                // Only master rows whose POS_TYPE equals the value from bv.axad(33090) are
                // checked; all others are skipped.
                if (dvInvenMaster[i]["POS_TYPE"].ToString() != bv.axad(33090)) continue;
                double qty_mast = 0;
                try {
                    qty_mast = (double)dvInvenMaster[i]["ORD_QTY"];
                }
                catch {
                    qty_mast = 0;
                }
                // Masters with zero, negative or unreadable quantity have no total to match and
                // are skipped.
                if (qty_mast > 0) {
                    string det = dvInvenMaster[i]["doc_number"].ToString();
                    // Single quotes are doubled for the filter expression syntax, so a number such
                    // as O'1 becomes 'O''1' inside the filter.
                    dvInvenMasterNotPosted.RowFilter = "doc_number='" + det.Replace("'", "''") + "'";
                    double qty_det = 0;
                    for (int l = 0; l < dvInvenMasterNotPosted.Count; l++) {
                        double tsell = 0;
                        try
                        {
                            tsell = (double)dvInvenMasterNotPosted[l]["ORD_QTY"];
                        }
                        catch
                        {
                            tsell = 0;
                        }
                        // Unreadable detail quantities add 0. For example, a master of 10 with
                        // details 4 and 5 sums to 9, which triggers the warning.
                        qty_det += tsell;
                    }

                    // The comparison is an exact double inequality, with no tolerance.
                    if (qty_mast != qty_det) {
                        noerror = false;
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Cant_ID") + "=" + det + bv.axad(64276), FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }

            // DataView.Find searches on the sort key, so the view is sorted by doc_number for the
            // scan below and unsorted again after it.
            aiqf.Tables["inventory_tr"].DefaultView.Sort = "doc_number";
            dvInvenMasterNotPosted.RowFilter = "";
            for (int i = 0; i < dvInvenMasterNotPosted.Count; i++) {
                int found = aiqf.Tables["inventory_tr"].DefaultView.Find(dvInvenMasterNotPosted[i]["doc_number"]);
                if (found == -1) {
                    // Delete marks a stored row as Deleted, which Save_Detail's Deleted pass then
                    // sends to deleteCommand3; an Added row simply disappears. The index is reset
                    // because the row leaves the current view.
                    dvInvenMasterNotPosted.Delete(i);
                    i = -1;
                }
            }
            // The filter from the total check is cleared before the orphan scan, so every detail
            // row is examined for orphans.
            aiqf.Tables["inventory_tr"].DefaultView.Sort = "";
            return noerror;
        }

        /// <summary>
        /// Runs four passes over the detail view, one for each row state: deleted rows go to
        /// deleteCommand3, added rows to insertCommand3, and both modified and unchanged rows to
        /// updateCommand3. The same bChecked, employee id and timestamp are written on every
        /// inserted or updated row.
        /// </summary>
        private void Save_Detail() {
            bool bChecked = pCheckPost.Checked;
            DataView dv = dvInvenMasterNotPosted;
            // Any row filter left from earlier steps would hide rows from the state passes, so it
            // is cleared first.
            dv.RowFilter = "";
            dv.RowStateFilter = DataViewRowState.Deleted;
            int i;
            // The BindingContext count for the view equals the number of rows that pass the
            // current RowStateFilter.
            int ct = this.BindingContext[dv].Count;
            if (ct > 0) {
                // Each command is enlisted in the transaction only when its pass has rows.
                deleteCommand3.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i < ct; i++) {
                // For a Deleted row the DataRowView reads the original version, so rowid still
                // holds the stored key.
                deleteCommand3.Parameters["rowid"].Value = dv[i]["rowid"];
                try {
                    // saveOk turns false after the first failure, through showErrorSave. The
                    // remaining rows are then skipped instead of running against a transaction
                    // that has been rolled back.
                    if (saveOk)
                        deleteCommand3.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    showErrorSave(ex.Message);
                }
            }
            dv.RowStateFilter = DataViewRowState.Added;
            ct = this.BindingContext[dv].Count;
            if (ct > 0) {
                 insertCommand3.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i < ct; i++) {
                insertCommand3.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                insertCommand3.Parameters["doc_number"].Value = dv[i]["doc_number"];
                insertCommand3.Parameters["prod_code"].Value = dv[i]["prod_code"];
                insertCommand3.Parameters["unit_measr"].Value = dv[i]["unit_measr"];
                insertCommand3.Parameters["LocationCodeOut"].Value = dv[i]["LocationCodeOut"];
                insertCommand3.Parameters[bv.axad(19073)].Value = dv[i][bv.axad(19073)];
                // bChecked is read once from pCheckPost before any pass, so every row gets the
                // same posting flag.
                insertCommand3.Parameters[bv.axad(36219)].Value = bChecked;
                insertCommand3.Parameters["ORD_QTY"].Value = dv[i]["ORD_QTY"];
                // A single timestamp from FrmMain is used for all rows of this save.
                insertCommand3.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try {
                    if (saveOk)
                        insertCommand3.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    showErrorSave(ex.Message);
                }

            }
            dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
            ct = this.BindingContext[dv].Count;
            if (ct > 0) {
                updateCommand3.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i < ct; i++) {
                updateCommand3.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                updateCommand3.Parameters["doc_number"].Value = dv[i]["doc_number"];
                updateCommand3.Parameters["prod_code"].Value = dv[i]["prod_code"];
                updateCommand3.Parameters["unit_measr"].Value = dv[i]["unit_measr"];
                updateCommand3.Parameters["LocationCodeOut"].Value = dv[i]["LocationCodeOut"];
                updateCommand3.Parameters[bv.axad(19073)].Value = dv[i][bv.axad(19073)];
                updateCommand3.Parameters[bv.axad(36219)].Value = bChecked;
                updateCommand3.Parameters["ORD_QTY"].Value = dv[i]["ORD_QTY"];
                updateCommand3.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                updateCommand3.Parameters["rowid"].Value = dv[i]["rowid"];
                try {
                    if (saveOk)
                        updateCommand3.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    showErrorSave(ex.Message);
                }
            }
            // Unchanged rows are also updated, so they too receive the current checkbox value,
            // employee id and timestamp.
            dv.RowStateFilter = DataViewRowState.Unchanged;
            ct = this.BindingContext[dv].Count;

            if (ct > 0) {
                updateCommand3.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i < ct; i++) {
                updateCommand3.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                updateCommand3.Parameters["doc_number"].Value = dv[i]["doc_number"];
                updateCommand3.Parameters["prod_code"].Value = dv[i]["prod_code"];
                updateCommand3.Parameters["unit_measr"].Value = dv[i]["unit_measr"];
                updateCommand3.Parameters["LocationCodeOut"].Value = dv[i]["LocationCodeOut"];
                updateCommand3.Parameters[bv.axad(19073)].Value = dv[i][bv.axad(19073)];
                updateCommand3.Parameters[bv.axad(36219)].Value = bChecked;
                updateCommand3.Parameters["ORD_QTY"].Value = dv[i]["ORD_QTY"];
                updateCommand3.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                updateCommand3.Parameters["rowid"].Value = dv[i]["rowid"];
                try {
                    if (saveOk)
                        updateCommand3.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    showErrorSave(ex.Message);
                }
            }
            // The default CurrentRows state is restored, so the grid shows added, modified and
            // unchanged rows again.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Adds the transferred quantity to stock at location lsPosting. If a stock row exists it is
        /// increased; otherwise a new row is inserted. Rows whose ORD_QTY is not a double are
        /// skipped.
        /// </summary>
        private void Save_detailog() {
            DataView dv = dvInvenMasterNotPosted;
            dv.RowFilter = "";
            // ct is used only to decide whether to enlist the commands. The loop reads the view's
            // live Count.
            int ct = dv.Count;
            int i;
            if (ct > 0) {
                ainc.Transaction = FrmMain.pTransaction;
                ainb.Transaction = FrmMain.pTransaction;
            }
            bool bInsertStarted = false;
            for (i = 0; i < dvInvenMasterNotPosted.Count; i++)
            {
                double inqty = 0;
                double qty;
                int rowid = 0;
                bool nr = true;
                try
                {
                    qty = (double)dvInvenMasterNotPosted[i]["ORD_QTY"];
                }
                catch
                {
                    continue;
                }
                // The lookup key is the row's document, product and unit plus lsPosting, not the
                // row's own LocationCodeOut.
                ainc.Parameters["doc_number"].Value = dvInvenMasterNotPosted[i]["doc_number"];
                ainc.Parameters["prod_code"].Value = dvInvenMasterNotPosted[i]["prod_code"];
                ainc.Parameters["unit_measr"].Value = dvInvenMasterNotPosted[i]["unit_measr"];
                ainc.Parameters["LocationCodeOut"].Value = lsPosting;
                // The reader is stored in the shared dataReader field and closed below before ainb
                // or aina runs.
                dataReader = ainc.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    try
                    {
                        // A missing or non-numeric in_qty counts as 0, so the update then just
                        // writes the row's quantity.
                        inqty = double.Parse(dataReader["in_qty"].ToString());
                    }
                    catch
                    {
                        inqty = 0;
                    }
                    try
                    {
                        rowid = int.Parse(dataReader["rowid"].ToString());
                    }
                    catch (Exception eee)
                    {
                        System.Windows.Forms.MessageBox.Show(eee.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    nr = false;
                }
                dataReader.Close();
                if (!nr)
                {
                    // The new stock is the stored quantity plus the transfer, for example 12 + 3 =
                    // 15.
                    ainb.Parameters[bv.axad(33151)].Value = inqty + qty;
                    ainb.Parameters["rowid"].Value = rowid;
                    try
                    {
                        if (saveOk)
                            ainb.ExecuteNonQuery();
                    }
                    catch (Exception ex) {
                        showErrorSave(ex.Message);
                    }
                    continue;
                }
                // aina is enlisted only once, on the first row that needs a new stock row.
                if (!bInsertStarted)
                {
                    aina.Transaction = FrmMain.pTransaction;
                }
                bInsertStarted = true;
                aina.Parameters["in_qty"].Value = qty;
                aina.Parameters["doc_number"].Value = dvInvenMasterNotPosted[i]["doc_number"];
                aina.Parameters["prod_code"].Value = dvInvenMasterNotPosted[i]["prod_code"];
                aina.Parameters["unit_measr"].Value = dvInvenMasterNotPosted[i]["unit_measr"];
                aina.Parameters["LocationCodeOut"].Value = lsPosting;
                try
                {
                    if (saveOk)
                        aina.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    showErrorSave(ex.Message);
                }
            }
        }
        /// <summary>
        /// Subtracts each detail quantity from the stock row at that row's own LocationCodeOut. The
        /// row fails when there is no stock row, the stored quantity is 0, or the stock is smaller
        /// than the transfer. Rows whose ORD_QTY is not a double are skipped.
        /// </summary>
        private void Save_detailog1() {
            DataView dv = dvInvenMasterNotPosted;
            dv.RowFilter = "";
            int ct = dv.Count;
            int i;
            if (ct > 0) {
                ainc.Transaction = FrmMain.pTransaction;
                ainb.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i < dvInvenMasterNotPosted.Count; i++) {
                double inqty = 0;
                double qty;
                int rowid = 0;
                bool nr = true;
                try {
                    qty = (double)dvInvenMasterNotPosted[i]["ORD_QTY"];
                }
                catch {
                    continue;
                }
                ainc.Parameters["doc_number"].Value = dvInvenMasterNotPosted[i]["doc_number"];
                ainc.Parameters["prod_code"].Value = dvInvenMasterNotPosted[i]["prod_code"];
                ainc.Parameters["unit_measr"].Value = dvInvenMasterNotPosted[i]["unit_measr"];
                ainc.Parameters["LocationCodeOut"].Value = dvInvenMasterNotPosted[i]["LocationCodeOut"];
                dataReader = ainc.ExecuteReader();
                if (dataReader.HasRows) {
                    dataReader.Read();
                    try {
                        inqty = double.Parse(dataReader["in_qty"].ToString());
                    }
                    catch {
                        inqty = 0;
                    }
                    try {
                        rowid = int.Parse(dataReader["rowid"].ToString());
                    }
                    catch (Exception eee) {
                        System.Windows.Forms.MessageBox.Show(eee.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    nr = false;
                }
                dataReader.Close();
                // Single-bar OR evaluates all three tests. For example, in_qty 5 with qty 7 gives
                // -2 and fails; in_qty 10 with qty 4 passes and writes 6. Exactly equal quantities
                // pass and leave 0.
                if (inqty == 0 | inqty - qty < 0 | nr) {
                    // showErrorSave rolls back the whole transaction and sets saveOk to false, so no
                    // later statement in this save is executed.
                    showErrorSave(bv.axad(61048) + dvInvenMasterNotPosted[i]["doc_number"].ToString() + bv.axad(61036) + dvInvenMasterNotPosted[i]["prod_code"].ToString() + bv.axad(60954) + dvInvenMasterNotPosted[i]["unit_measr"].ToString() + bv.axad(60947) + dvInvenMasterNotPosted[i]["LocationCodeOut"].ToString());
                    continue;
                }
                ainb.Parameters[bv.axad(33151)].Value = inqty - qty;
                ainb.Parameters["rowid"].Value = rowid;
                try {
                    if (saveOk)
                        ainb.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    showErrorSave(ex.Message);
                }
            }
        }

        /// <summary>
        /// This is the single failure path during a save. It clears saveOk so later ExecuteNonQuery
        /// calls are skipped, and it tries a rollback. A rollback error is swallowed, so the
        /// message always appears.
        /// </summary>
        private void showErrorSave(string s)
        {
            saveOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            { }
            System.Windows.Forms.MessageBox.Show(s, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        private void newNumberToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            newNumberGet();
        }

        private void newNumberGet()
        {
            // Loads the values returned by aing into a list, shows them in FrmLastNumber, and can
            // put the chosen number into comboBoxRecord.
            ArrayList alCbpIN = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                // The shared connection is opened only when closed, but it is closed after reading
                // whatever its state was on entry.
                FrmMain.ConnectionStd.Open();
            }
            dataReader = aing.ExecuteReader();
            while (dataReader.Read()) {
                try
                {
                    // Values that fail to convert are skipped silently, so the list can be shorter
                    // than the result set.
                    alCbpIN.Add(dataReader[0].ToString().Trim());
                }
                catch { }
            }
            dataReader.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber frmLast = new FrmLastNumber())
            {
                frmLast.Text = this.aiui.Text;
                frmLast.ListBoxLastNumber.DataSource = alCbpIN;
                frmLast.ShowDialog(this);
                // The chosen number is written into comboBoxRecord only when pAdd is set and the dialog
                // returned a number. In this case the number first goes through generalPurpose.AddNumber.
                if (pAdd && !String.IsNullOrEmpty(frmLast.szNumber)) {
                    // After ResetText the box is empty, so setting SelectedText leaves only the
                    // new number in it.
                    comboBoxRecord.ResetText();
                    comboBoxRecord.SelectedText = generalPurpose.AddNumber(frmLast.szNumber);
                }
            }
        }

        private void missingNumberToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            missingNumberGet();
        }

        private void missingNumberGet()
        {
            // The wait cursor covers only the list fill in GetMissingNumberINTR, not the dialog.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            ArrayList alCbpIN = new ArrayList();
            generalPurpose.GetMissingNumberINTR(alCbpIN);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            using (FrmLastNumber frmLast = new FrmLastNumber())
            {
                frmLast.Text = this.aiuj.Text;
                frmLast.ListBoxLastNumber.DataSource = alCbpIN;
                frmLast.ShowDialog(this);
                if (pAdd && !String.IsNullOrEmpty(frmLast.szNumber)) {
                    comboBoxRecord.ResetText();
                    // Unlike newNumberGet, the chosen number is used as is, without
                    // generalPurpose.AddNumber.
                    comboBoxRecord.SelectedText = frmLast.szNumber;
                }
            }
        }

        private void FrmInventory_Resize(object sender, System.EventArgs e)
        {
            // Skipped when aiuz is set and aioh is not. aiuz is set by doShown after the form has
            // been shown maximized.
            if (aiuz && !aioh) return;
            // The tab control is hidden here and made visible again by tabControl2_Enter,
            // tabControl2_MouseEnter or doShown.
            this.xtraTabControl3.Visible = false;
            if (FrmMain.pbFontChange) {
                generalPurpose.ControlsSizeGet(this, controlSizes, controlFontSizes);
                // The splitter is placed at the bottom edge of aiqs after the controls are resized
                // for the new font.
                generalPurpose.SetSplitterLocationS(this.aiqs.Top + this.aiqs.Height, airb);
            }
            // Select(0, 0) clears any highlighted text in each combo box after the layout change.
            this.comboBoxRecord.Select(0, 0);
            this.cmbStockFrom.Select(0, 0);
            this.cmbStockTo.Select(0, 0);
            this.cmbReport.Select(0, 0);
            this.cmbInvenName.Select(0, 0);
        }

        private void tabControl2_Enter(object sender, System.EventArgs e)
        {
            this.xtraTabControl3.Visible = true;
        }

        private void tabControl2_MouseEnter(object sender, System.EventArgs e)
        {
            // Repeats the resize work and then shows the tab control again.
            object sender1 = sender;
            System.EventArgs e1 = e;
            this.FrmInventory_Resize(sender1, e1);
            this.xtraTabControl3.Visible = true;
            // Setting the data source to null first makes the grid rebind to dvInvenMaster even
            // though the source is the same object.
            this.subGridControl.DataSource = null;
            this.subGridControl.DataSource = dvInvenMaster;
            comboBoxRecord.Select();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            if (m.Msg == WM_SYSCOMMAND) {
                const int SC_RESTORE = 0xF120;
                const int SC_MAXIMIZE = 0xF030;
                // The low four bits of the command value are masked off before comparing, since
                // Windows uses them internally.
                bool bTest = ((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE;
                if (bTest) {
                    // A restore records false and a maximize records true; other system commands
                    // leave the flag unchanged.
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        private void FrmInventoryTR_Shown(object sender, EventArgs e)
        {
            // Nothing happens when the app is maximized and aiuz is already set.
            if (FrmMain.pbIsMaximized && aiuz) return;
            aiuz = false;
            bool bval = false;
            if (WindowState == FormWindowState.Maximized) bval = true;

            // bval is captured before the thread starts, so the worker uses the window state at
            // the time of Shown.
            ThreadStart startParams = new ThreadStart(delegate() { doShown(bval); });
            new Thread(startParams).Start();
        }

        void doShown(bool bval)
        {
            const int SleepTime = 200;

            Thread.Sleep(SleepTime);
            // aiuz is set from the worker thread, outside Invoke.
            aiuz = bval;
            try
            {
                // Invoke runs the visibility change on the UI thread. Any exception, such as a
                // control whose handle no longer exists, is ignored.
                xtraTabControl3.Invoke(new MethodInvoker(delegate()
                {
                    xtraTabControl3.Visible = true;
                }));
            }
            catch { }
        }


        /// <summary>
        /// Walks dvInvenMaster from the end, so RemoveAt on rows with an empty document number
        /// doesn't shift rows not yet visited. Each remaining number must be found in adrpProduct,
        /// and SL or RT rows must have a nonzero TOT_SELL. Every failure shows its own message.
        /// </summary>
        private bool Validate_PR()
        {
            bool bValid = true;
            string szs = "";
            double qty = 0;
            // The filter is cleared so Find searches every row of adrpProduct.
            adrpProduct.RowFilter = "";
            for (int i = dvInvenMaster.Count - 1; i >= 0; i--)
            {
                try
                {
                    szs = dvInvenMaster[i].Row["doc_number"].ToString().Trim();
                }
                catch
                { }
                if (String.IsNullOrEmpty(szs))
                {
                    this.BindingContext[dvInvenMaster].RemoveAt(i);
                    continue;
                }
                // adrpProduct.Find searches on the view's sort key, and the view must already be sorted
                // by document number for this to work. A document number that is not found is
                // reported, but the row is kept.
                int found = adrpProduct.Find(szs);
                if (found == -1)
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("New_ID") + " :'" + szs + "'", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    bValid = false;
                }
                if (dvInvenMaster[i].Row["POS_TYPE"].ToString().Trim() == "SL" || dvInvenMaster[i].Row["POS_TYPE"].ToString().Trim() == "RT")
                {
                    try
                    {
                        // An unreadable TOT_SELL counts as 0 and is reported like a real zero.
                        qty = (double)dvInvenMaster[i].Row["TOT_SELL"];
                    }
                    catch
                    {
                        qty = 0;
                    }
                    if (qty == 0) {
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Qty") + bv.axad(59187) + szs + "'", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        bValid = false;
                    }
                }
            }
            return bValid;
        }

        /// <summary>
        /// Builds the selected report and opens it in ReportDesigner. The data source holds only
        /// cloned table schemas without rows.
        /// </summary>
        private void PrintPreview()
        {
            lastReport = "";
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            INDataSet lcdsDataSource = new INDataSet();
            ailx = new RepAccount();
            generalPurpose.CreateReport(ailx, int.Parse(cmbReport.SelectedValue.ToString()));
            // A Tag of "1" selects a master-detail layout. The two cloned tables are linked on the
            // column named by bv.axad(19073) through the relation master_detail.
            if (ailx.Tag.ToString() == "1")
            {
                lcdsDataSource.Tables.Add(dsInvenR.Tables[bv.axad(743255)].Clone());
                lcdsDataSource.Tables.Add(dsInvenR.Tables["tr_detail"].Clone());
                System.Data.DataColumn c1 = lcdsDataSource.Tables[bv.axad(743255)].Columns[bv.axad(19073)];
                System.Data.DataColumn c2 = lcdsDataSource.Tables["tr_detail"].Columns[bv.axad(19073)];
                System.Data.DataRelation dr = new System.Data.DataRelation("master_detail", c1, c2);
                lcdsDataSource.Relations.Add(dr);
                ailx.DataSource = lcdsDataSource;
                ailx.DataMember = bv.axad(743255);
            }
            else
            {
                ailx.DataSource = aiqh.Table.Clone();
            }
            ReportDesigner frmDesigner = new ReportDesigner();
            frmDesigner.iID = int.Parse(cmbReport.SelectedValue.ToString());
            frmDesigner.szRepType = repKey;
            frmDesigner.xrDesignPanel.OpenReport(ailx);
            try
            {
                frmDesigner.ShowDialog();
            }
            finally
            {
                // The finally block disposes the designer and refreshes the report list even if
                // ShowDialog throws. The refresh happens only when the designer set a new name.
                if (!String.IsNullOrEmpty(frmDesigner.szNewName)) ReportTRRefresh(frmDesigner.szNewName);
                frmDesigner.Dispose();
            }

        }

        private void ReportTRRefresh(string szNewName) {
            int selectedIndexData = xtraTabControl3.SelectedIndex;
            int selectedIndexRep = this.cmbReport.SelectedIndex;
            const int noneSelected = -1;
            // Refreshes only when the first data tab is active and a report is selected; otherwise
            // the combo is left alone.
            if (selectedIndexData == 0 && selectedIndexRep != noneSelected)
            {
                // The data source is switched to aipe before repList is cleared, so the combo is not
                // bound to a list that is being emptied.
                this.cmbReport.DataSource = aipe;
                repList.Clear();
                generalPurpose.SetComboBoxRep(repKey, repList);
                this.cmbReport.DataSource = repList;
                // FindString returns the first item starting with the name, or -1, which leaves no
                // report selected.
                this.cmbReport.SelectedIndex
                     = this.cmbReport.FindString(szNewName);
            }
        }

        private void repItemButtonUM_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowPopupUM();
        }

        private void repItemButtonUM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Navigation and confirm keys pass through to the grid; any other key opens the unit
            // popup.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) return;
            ShowPopupUM();
        }

        private void repItemButtonUM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking every key press handled keeps typed characters out of the editor, so the
            // unit can only be set from the popup.
            e.Handled = true;
        }

        /// <summary>
        /// Chooses the unit list for the focused master row and shows the popup over the focused
        /// grid cell. Rows flagged in the bv.axad(53722) column get their own set of units, SL and
        /// RT rows get the sales units, and all other rows get units for the value in the
        /// bv.axad(18387) column.
        /// </summary>
        private void ShowPopupUM()
        {
            int pos = this.BindingContext[dvInvenMaster].Position;
            if (pos == -1) return;
            // The cast needs a stored bool in that column.
            bool bSetMany = (bool)dvInvenMaster[pos][bv.axad(53722)];
            if (bSetMany)
            {
                string szCode = dvInvenMaster[pos]["doc_number"].ToString();
                FrmMain.SetDataGridComboUnitSetMany(szCode, aipm);
                aino.orv.DataSource = aipm;
            }
            else if (dvInvenMaster[pos]["POS_TYPE"].ToString().Trim() == "SL" || dvInvenMaster[pos]["POS_TYPE"].ToString().Trim() == "RT")
            {
                FillSalesUnits();
                aino.orv.DataSource = aipl;
            }
            else
            {
                // aipn is cleared first so units from an earlier row don't stay in the list.
                aipn.Clear();
                FrmMain.SetComboBoxDataUN(dvInvenMaster[pos][bv.axad(18387)].ToString(), aipn);
                aino.orv.DataSource = aipn;
            }
            System.Drawing.Rectangle rect = FrmMain.GetCellRect(aisl, aisl.FocusedRowHandle, aisl.FocusedColumn);
            ainp.Show(subGridControl, rect);
        }

        private void PopupUM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter confirms the highlighted unit, and F4 closes the popup and gives focus back to
            // the grid view.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    SelectPopupUM();
                    return;
                case Keys.F4:
                    ainp.Close();
                    aisl.Focus();
                    break;
            }
        }

        private void PopupUM_DoubleClick(object sender, System.EventArgs e)
        {
            SelectPopupUM();
        }
    }
}
