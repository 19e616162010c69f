/*
 * Loads a purchase order's header and lines into the form's bound data, fills supplier addresses
 * and defaults, rebuilds or refills order lines from stored orders, and tracks user edits through
 * key, mouse and leave handlers. LoadCurrentOrder reads the current abqh header row into date,
 * text and rate controls. It reloads abql.PurchaseDetail through abhs and recomputes each line
 * amount as quantity times price, rounded with FrmMain.piDecimal and FrmMain.pMRound. It then
 * loads serials, sets and extras over FrmMain.ConnectionStd. FillSupplierAddresses and
 * FillSupplierTerms read the row at abqi's current position, so callers move that position first.
 * The handlers share isAdding, isEditing, isChanged and the touched flags: outside both modes a
 * qualifying key, click or leave calls RefreshBoundManager and sets isChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;


namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : LorveNia.MDIForm
    {
        /// <summary>
        /// Loads the header at the current abqh position and the lines of orderNo. It recalculates
        /// line amounts and refreshes dependent data. With no current header (position -1) nothing
        /// is loaded, but abse is re-enabled and FormatAmounts still runs.
        /// </summary>
        private void LoadCurrentOrder(string orderNo)
        {
            // The wait cursor stays up for the whole load and is set back to Default as the last
            // step, after abse, the amount formatting and the attachment check.
            Cursor waitCursor;
            waitCursor = Cursors.WaitCursor;
            Cursor.Current = waitCursor;
            // The edit-tracking flags are cleared first. Grid_Leave only calls RefreshBoundManager when gridTouched is true,
            // so values set during the load are not treated as a pending edit.
            gridTouched = false;
            fieldTouched = false;
            isChanged = false;
            int j;
            // j is the current position of the header binding manager; -1 means there is no
            // current header row, and then every header and line step below is skipped.
            j = this.BindingContext[abqh].Position;
            // abse is unchecked and disabled while the load runs and is re-enabled near the end
            // whether or not a header was found.
            abse.Checked = false;
            abse.Enabled = false;
            if ((j != -1))
            {
                // abxn goes back to its first entry and abxp is emptied before any header value is
                // read, so nothing from the previously shown order remains in them.
                abxn.SelectedIndex = 0;
                abxp.Text = "";
                // Find returns -1 when the order's supplier is not in the list, and then no
                // address is shown.
                int supplierIndex = abqi.Find(ledVendor.EditValue);
                if (supplierIndex != -1)
                {
                    // Moving abqi to the supplier's row must come before FillSupplierAddresses,
                    // because that method reads whatever row abqi is currently positioned on.
                    this.BindingContext[abqi].Position = supplierIndex;
                    FillSupplierAddresses();
                }
                else
                {
                    absy.Items.Clear();
                }
                // abnf holds the header value as text; a DBNull field becomes an empty string
                // through ToString rather than throwing.
                abnf = abqh[j][Crypto.axad(40268)].ToString();
                // Each date is an unboxing cast, so a DBNull or non-DateTime value throws, is
                // caught, and leaves that picker showing its previous value instead of clearing
                // it.
                try
                {
                    absa.Value = ((DateTime)(abqh[j][Crypto.axad(84861)]));
                }
                catch
                {
                }

                try
                {
                    abrz.Value = ((DateTime)(abqh[j][Crypto.axad(57324)]));
                }
                catch
                {
                }

                try
                {
                    abtl.Value = ((DateTime)(abqh[j][Crypto.axad(57223)]));
                }
                catch
                {
                }

                try
                {
                    accq.Value = ((DateTime)(abqh[j][Crypto.axad(57267)]));
                }
                catch
                {
                }

                try
                {
                    accp.Value = ((DateTime)(abqh[j][Crypto.axad(57256)]));
                }
                catch
                {
                }

                int i;
                // When the 49854 field is blank, the due date abtd is derived from absa plus a day
                // count; otherwise the stored 32655 date is used directly. For example, a count of
                // 30 puts abtd 30 days after absa, and a failed read leaves i at 0 so abtd equals
                // absa.
                if (String.IsNullOrEmpty(abqh[j][Crypto.axad(49854)].ToString()))
                {

                    i = 0;
                    try
                    {
                        // The (int) cast only succeeds when the stored value is boxed exactly as
                        // Int32; any other numeric type throws and i stays 0.
                        i = ((int)(abqh[j][Crypto.axad(20122)]));
                    }
                    catch
                    {
                    }

                    // This depends on absa having been set from the header just above, so the date
                    // reads must stay ahead of this block.
                    abtd.Value = absa.Value.AddDays(i);
                }
                else
                {
                    try
                    {
                        abtd.Value = ((DateTime)(abqh[j][Crypto.axad(32655)]));
                    }
                    catch
                    {
                    }

                }

                try
                {
                    abqu.Text = abqh[j][Crypto.axad(20221)].ToString().Trim();
                }
                catch
                {
                }

                try
                {
                    absu.Checked = ((bool)(abqh[j][Crypto.axad(64495)]));
                }
                catch
                {
                }

                try
                {
                    // A missing value or a value not boxed as double lands in the catch and gives
                    // abmy 0, which the check further down turns into 1.
                    abmy = ((double)(abqh[j][Crypto.axad(16723)]));
                }
                catch
                {
                    abmy = 0;
                }

                // Like abmy, abmz is reset to 0 when the value is missing or not a double.
                try
                {
                    abmz = ((double)(abqh[j][Crypto.axad(17250)]));
                }
                catch
                {
                    abmz = 0;
                }

                try
                {
                    abtl.Value = ((DateTime)(abqh[j][Crypto.axad(57223)]));
                }
                catch
                {
                }

                // After this step abmy is never 0 on a loaded order: a missing, zero or unreadable
                // rate is treated as 1.
                if ((abmy == 0))
                {
                    abmy = 1;
                }

                // The grid is detached before PurchaseDetail is cleared and reloaded. It is
                // attached again only at the end of the branch that has lines, so with no lines it
                // stays detached.
                gridDetail.DataSource = null;
                try
                {
                    abql.PurchaseDetail.Clear();
                }
                catch
                {
                }

                // The detail query is keyed by the orderNo argument, not by the header row's own
                // order number, so the caller decides which order's lines are read.
                abhs.Parameters[Crypto.axad(40268)].Value = orderNo;
                // ConnectionDb is opened only if it is closed, and it is closed right after the
                // load whether or not the load succeeded.
                if ((FrmMain.ConnectionDb.State == ConnectionState.Closed))
                {
                    FrmMain.ConnectionDb.Open();
                }

                try
                {
                    // DataTable.Load consumes the reader; if the query or the load throws,
                    // PurchaseDetail is left as cleared above and the no-lines branch runs.
                    abql.PurchaseDetail.Load(abhs.ExecuteReader());
                }
                catch
                {
                }

                FrmMain.ConnectionDb.Close();
                double quantity;
                double price;
                int row;
                // abkp is the list of detail rows the loop and the grid work on; each entry
                // exposes its DataRow through Row.
                if ((abkp.Count > 0))
                {
                    for (row = 0; (row
                                <= (abkp.Count - 1)); row = (row + 1))
                    {
                        try
                        {
                            // The quantity is read from 16602; a DBNull or non-double value counts
                            // as 0.
                            quantity = ((double)(abkp[row].Row[Crypto.axad(16602)]));
                        }
                        catch
                        {
                            quantity = 0;
                        }

                        // A negative quantity is written back as 0, so the stored line is
                        // corrected as well as the amount.
                        if ((quantity < 0))
                        {
                            quantity = 0;
                            abkp[row].Row[Crypto.axad(16602)] = quantity;
                        }

                        try
                        {
                            price = ((double)(abkp[row].Row[Crypto.axad(18361)]));
                        }
                        catch
                        {
                            price = 0;
                        }

                        // The amount is set only when both price and quantity are positive;
                        // otherwise it is forced to 0. Example with piDecimal 2: quantity 3 and
                        // price 0.375 give 1.125, which becomes 1.12 under MidpointRounding.ToEven
                        // and 1.13 under AwayFromZero.
                        if (((price > 0)
                                    & (quantity > 0)))
                        {
                            // The product is rounded as a decimal and converted back to double, so
                            // FrmMain.pMRound decides how midpoint values are rounded.
                            abkp[row].Row[Crypto.axad(18336)] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((quantity
                                                  * price)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            abkp[row].Row[Crypto.axad(18336)] = 0;
                        }

                        // EndEdit commits each row's corrected quantity and amount before the
                        // totals are computed.
                        abkp[row].EndEdit();
                    }

                    // Totals are calculated before AcceptChanges, so the recalculated amounts
                    // become the unchanged baseline and the load itself does not leave the rows
                    // marked as modified.
                    CalculateTotals();
                    this.BindingContext[abqh].EndCurrentEdit();
                    abkp.Table.AcceptChanges();
                    abqh.Table.AcceptChanges();
                    gridDetail.DataSource = abkp;
                    // ConnectionStd is opened only if closed and is held open for the four loaders
                    // below, then closed after TotalChargeRows.
                    if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
                    {
                        FrmMain.ConnectionStd.Open();
                    }

                    LoadSerials(orderNo);
                    LoadSerialQuantities(orderNo);
                    LoadSetLines(orderNo);
                    try
                    {
                        // The second argument is read from the header here rather than earlier.
                        // Any exception in LoadPurchaseExtras is swallowed so TotalChargeRows and the close still run.
                        LoadPurchaseExtras(orderNo, abqh[j][Crypto.axad(49854)].ToString());
                    }
                    catch
                    {
                    }

                    TotalChargeRows();
                    FrmMain.ConnectionStd.Close();
                }
                else
                {
                    // With no lines, ClearTotals also empties absy, so any addresses filled for
                    // the supplier above are removed. One new empty line is then added through the
                    // lines' binding manager.
                    ClearTotals();
                    this.BindingContext[abkp].AddNew();
                }

            }

            // This runs on both paths, including when there was no current header.
            abse.Enabled = true;
            FormatAmounts();
            // acey is shown only when abkx.CheckAttached reports a match for orderNo and the 96524
            // value; this also runs when no header was loaded.
            acey.Visible = abkx.CheckAttached(orderNo, Crypto.axad(96524));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Removes every header row whose order number is not found in the InventoryDistinct set
        /// loaded by abjv. For each such row, abju runs with that row's 36886 value and the row is
        /// removed through the binding manager. If the load fails, the table is cleared, the
        /// connection closed and nothing is removed.
        /// </summary>
        private void RemoveUnmatchedHeaders()
        {
            System.Data.ConnectionState state;
            // ConnectionStd is opened only when closed and is closed on both the failure exit and
            // the normal end.
            state = FrmMain.ConnectionStd.State;
            if ((state == ConnectionState.Closed))
            {
                System.Data.Odbc.OdbcConnection connection;
                connection = FrmMain.ConnectionStd;
                connection.Open();
            }

            try
            {
                abql.InventoryDistinct.Load(abjv.ExecuteReader());
            }
            catch
            {
                abql.InventoryDistinct.Clear();
                FrmMain.ConnectionStd.Close();
                return;
            }

            System.Data.DataView view;
            view = abql.InventoryDistinct.DefaultView;
            // DataView.Find searches on the Sort key, so the sort column must be set before the
            // loop; without a sort Find throws.
            view.Sort = Crypto.axad(40268);
            int t;
            int found;
            found = 0;
            // The loop runs from the last header down so RemoveAt(t) never shifts the index of a
            // row that has not yet been visited.
            for (t = (abqh.Count - 1); (t >= 0); t = (t - 1))
            {
                // The header's order number is trimmed before lookup, while the values in
                // InventoryDistinct are compared as stored; a value that differs only by spaces in
                // the table is not matched.
                found = abql.InventoryDistinct.DefaultView.Find(abqh[t][Crypto.axad(40268)].ToString().Trim());
                if ((found == -1))
                {
                    // abju must run before RemoveAt because its parameter is read from the row
                    // that is about to be removed.
                    abju.Parameters[Crypto.axad(36886)].Value = abqh[t][Crypto.axad(36886)];
                    abju.ExecuteNonQuery();
                    this.BindingContext[abqh].RemoveAt(t);
                }

            }

            // Accepting changes makes the removals the new baseline, so they are not later seen as
            // pending deletions.
            abqh.Table.AcceptChanges();
            // Clearing the table means the next call's Load starts empty instead of merging into
            // rows from this call.
            abql.InventoryDistinct.Clear();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Sets the four total boxes to zero using the 18363 format string and empties the address
        /// list.
        /// </summary>
        private void ClearTotals()
        {
            int zero;
            zero = 0;
            abvh.Text = zero.ToString(Crypto.axad(18363));
            abvj.Text = zero.ToString(Crypto.axad(18363));
            abvi.Text = zero.ToString(Crypto.axad(18363));
            abvg.Text = zero.ToString(Crypto.axad(18363));
            absy.Items.Clear();
        }

        /// <summary>
        /// Fills the supplier address list from the current abqi row. In edit mode, or in new mode
        /// with the supplier editor focused, it also copies the supplier's defaults into the
        /// current header. isChanged is held false during the fill and restored on exit.
        /// </summary>
        private void FillSupplierAddresses()
        {
            // Returns before isChanged is touched, so the early exit needs no restore.
            if ((abqh.Count == 0))
            {
                return;
            }
            // isChanged is forced false while fields are filled and restored from savedFlag at the
            // end, so the fill by itself neither sets nor clears the unsaved-changes flag.
            bool savedFlag;
            savedFlag = isChanged;
            isChanged = false;
            int j;
            // The supplier row is taken from abqi's current position, which callers such as
            // LoadCurrentOrder set before calling; -1 skips everything but the restore.
            j = this.BindingContext[abqi].Position;
            absy.Items.Clear();
            int i;
            i = j;
            if ((i != -1))
            {
                // Each address part has its own try block, so a missing column or bad value skips
                // only that part. A part is added only when it is non-blank after trimming, and
                // the first part also sets absw to a translated label followed by the value.
                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64258)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64258)].ToString().Trim().TrimEnd());
                        absw.Text = FrmMain.GetWord(Crypto.axad(100850)) + Crypto.axad(63511)
                                    + abqi[i][Crypto.axad(64258)].ToString().Trim();
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64318)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64318)].ToString().Trim().TrimEnd());
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64308)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64308)].ToString().Trim().TrimEnd());
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64290)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64290)].ToString().Trim().TrimEnd());
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64292)].ToString().Trim()) == false))
                    {
                        // The last entry joins the 64292 value and the 64464 value with the 64479
                        // separator into one list item.
                        absy.Items.Add(abqi[i][Crypto.axad(64292)].ToString().Trim().TrimEnd()
                                        + (Crypto.axad(64479) + abqi[i][Crypto.axad(64464)].ToString().Trim().TrimEnd()));
                    }

                }
                catch
                {
                }

                // abnd takes the supplier key in every mode, even when no defaults are copied
                // below.
                abnd = abqi[i][Crypto.axad(18157)].ToString();
                // Supplier defaults are copied into the header when adding, or when editing while
                // the vendor editor has focus; editing from any other control leaves the header
                // untouched.
                if (((isAdding == true)
                            || ((isEditing == true)
                            & ledVendor.EditorContainsFocus)))
                {
                    // abkq is pointed at the current header row, and the copies below write into
                    // that row; 97968 on the header takes the supplier's 19628 value.
                    abkq = ((System.Data.DataRowView)(this.BindingContext[abqh].Current));
                    abkq[Crypto.axad(18157)] = abqi[i][Crypto.axad(18157)];
                    abkq[Crypto.axad(20148)] = abqi[i][Crypto.axad(20148)];
                    abkq[Crypto.axad(20099)] = abqi[i][Crypto.axad(20099)];
                    abkq[Crypto.axad(16512)] = abqi[i][Crypto.axad(16512)];
                    abkq[Crypto.axad(20122)] = abqi[i][Crypto.axad(20122)];
                    abkq[Crypto.axad(20221)] = abqi[i][Crypto.axad(20221)];
                    abkq[Crypto.axad(64495)] = abqi[i][Crypto.axad(64495)];
                    abkq[Crypto.axad(97968)] = abqi[i][Crypto.axad(19628)];
                    abkq[Crypto.axad(16761)] = abqi[i][Crypto.axad(16761)];
                    abkq[Crypto.axad(4342)] = abqi[i][Crypto.axad(4342)];
                    int rateIndex;
                    // A term that does not parse as an int leaves termDays at 0, so abtd equals
                    // absa; a term of 30 puts abtd 30 days after absa.
                    int termDays = 0;
                    try
                    {
                        termDays = int.Parse(abqi[i][Crypto.axad(20122)].ToString());
                    }
                    catch
                    {
                    }

                    abtd.Value = absa.Value.AddDays(termDays);
                    string currency = "";
                    try
                    {
                        currency = abqi[i][Crypto.axad(16761)].ToString().Trim();
                    }
                    catch
                    {
                    }

                    // A blank currency sets the rate to 1 in abmy and in the header and selects
                    // the first abss entry; otherwise SetExchangeRate works from the currency
                    // value.
                    if ((String.IsNullOrEmpty(currency) == true))
                    {
                        abmy = 1;
                        abss.SelectedIndex = 0;
                        abkq[Crypto.axad(16723)] = 1;
                    }
                    else
                    {
                        SetExchangeRate(currency);
                    }

                    // When abqm has an entry for the supplier's 64448 value, its 17250 rate is
                    // copied into both the header and abmz; when none is found, both keep their
                    // previous values.
                    rateIndex = abqm.Find(((string)(abqi[i][Crypto.axad(64448)])));
                    if ((rateIndex != -1))
                    {
                        abkq[Crypto.axad(17250)] = abqm[rateIndex][Crypto.axad(17250)];
                        abmz = double.Parse(abqm[rateIndex][Crypto.axad(17250)].ToString());
                    }

                    abqu.Text = abqi[i][Crypto.axad(20221)].ToString().Trim();
                    absu.Checked = ((bool)(abqi[i][Crypto.axad(64495)]));
                    checkBox1.Checked = ((bool)(abqi[i][Crypto.axad(16780)]));
                    // Totals are recalculated after all the supplier defaults and rates are in
                    // place.
                    CalculateTotals();
                }

            }

            // The flag saved at the start is put back, undoing the false set for the duration of
            // the fill.
            isChanged = savedFlag;
        }

        /// <summary>
        /// Same address fill as FillSupplierAddresses. In edit mode it sets the order date to FrmMain.pdDate plus
        /// the supplier's term days instead of copying header fields.
        /// </summary>
        private void FillSupplierTerms()
        {
            // This early return comes before isChanged is saved, so the empty case leaves the flag
            // as it was.
            if ((abqh.Count == 0))
            {
                return;
            }
            bool savedFlag;
            savedFlag = isChanged;
            isChanged = false;
            int j;
            j = this.BindingContext[abqi].Position;
            // The address list is rebuilt exactly as in FillSupplierAddresses, but no header
            // fields or rates are copied here.
            absy.Items.Clear();
            int i;
            i = j;
            if ((i != -1))
            {
                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64258)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64258)].ToString().Trim().TrimEnd());
                        absw.Text = FrmMain.GetWord(Crypto.axad(100850)) + Crypto.axad(63511)
                                    + abqi[i][Crypto.axad(64258)].ToString().Trim();
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64318)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64318)].ToString().Trim().TrimEnd());
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64308)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64308)].ToString().Trim().TrimEnd());
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64290)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64290)].ToString().Trim().TrimEnd());
                    }

                }
                catch
                {
                }

                try
                {
                    if ((String.IsNullOrEmpty(abqi[i][Crypto.axad(64292)].ToString().Trim()) == false))
                    {
                        absy.Items.Add(abqi[i][Crypto.axad(64292)].ToString().Trim().TrimEnd()
                                        + (Crypto.axad(64479) + abqi[i][Crypto.axad(64464)].ToString().Trim().TrimEnd()));
                    }

                }
                catch
                {
                }

                // The date is changed only while isAdding is true: absa becomes FrmMain.pdDate
                // plus the supplier's term parsed as a double. For example, 30 gives pdDate plus
                // 30 days, and a blank or non-numeric term leaves absa unchanged.
                if ((isAdding == true))
                {
                    try
                    {
                        double termDays;
                        termDays = double.Parse(abqi[i][Crypto.axad(20122)].ToString().Trim());
                        absa.Value = FrmMain.pdDate.AddDays(termDays);
                    }
                    catch
                    {
                    }

                }

            }

            isChanged = savedFlag;
        }

        /// <summary>
        /// Rebuilds the header and lines from the selected supplier's record. It opens both
        /// connections as needed and closes both on exit. isChanged ends true.
        /// </summary>
        private void RebuildFromSupplier()
        {
            // isChanged is cleared during the rebuild and set true at the end, so the rebuilt
            // order ends as unsaved whatever the flag was before.
            isChanged = false;
            string orderNo = "";
            int index;
            // Lines are removed from the last to the first through the binding manager so earlier
            // indexes stay valid while rows are removed.
            for (index = (abkp.Count - 1); (index >= 0); index = (index - 1))
            {
                this.BindingContext[abkp].RemoveAt(index);
            }

            // abkq is the current header row; the copy loop below writes the supplier record's
            // values into it.
            abkq = ((System.Data.DataRowView)(this.BindingContext[abqh].Current));
            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionStd.Open();
            }

            // abjj is queried with the supplier key at abqi's current position.
            abjj.Parameters[Crypto.axad(18157)].Value = abqi[this.BindingContext[abqi].Position][Crypto.axad(18157)];
            abkk = abjj.ExecuteReader();
            // Every returned row is copied into the same header, so when several rows come back
            // the last one wins, and orderNo ends up as that row's order number. An exception
            // skips the rest of that row, including orderNo.
            while ((abkk.Read() == true))
            {
                try
                {
                    abkq[Crypto.axad(20148)] = abkk[Crypto.axad(20148)];
                    abkq[Crypto.axad(20099)] = abkk[Crypto.axad(20099)];
                    abkq[Crypto.axad(16512)] = abkk[Crypto.axad(16512)];
                    abkq[Crypto.axad(20122)] = abkk[Crypto.axad(20122)];
                    abkq[Crypto.axad(20221)] = abkk[Crypto.axad(20221)];
                    abkq[Crypto.axad(64495)] = abkk[Crypto.axad(64495)];
                    abkq[Crypto.axad(97968)] = abkk[Crypto.axad(97968)];
                    abkq[Crypto.axad(20400)] = abkk[Crypto.axad(20400)];
                    abkq[Crypto.axad(16780)] = abkk[Crypto.axad(16780)];
                    abkq[Crypto.axad(18393)] = abkk[Crypto.axad(18393)];
                    abkq[Crypto.axad(98000)] = abkk[Crypto.axad(98000)];
                    abkq[Crypto.axad(17250)] = abkk[Crypto.axad(17250)];
                    abkq[Crypto.axad(16814)] = abkk[Crypto.axad(16814)];
                    abkq[Crypto.axad(19586)] = abkk[Crypto.axad(19586)];
                    abkq[Crypto.axad(20449)] = abkk[Crypto.axad(20449)];
                    abkq[Crypto.axad(20466)] = abkk[Crypto.axad(20466)];
                    abkq[Crypto.axad(20431)] = abkk[Crypto.axad(20431)];
                    abkq[Crypto.axad(20351)] = abkk[Crypto.axad(20351)];
                    abkq[Crypto.axad(20372)] = abkk[Crypto.axad(20372)];
                    abkq[Crypto.axad(20225)] = abkk[Crypto.axad(20225)];
                    abkq[Crypto.axad(20443)] = abkk[Crypto.axad(20443)];
                    abkq[Crypto.axad(97922)] = abkk[Crypto.axad(97922)];
                    abkq[Crypto.axad(57232)] = abkk[Crypto.axad(57232)];
                    abkq[Crypto.axad(19620)] = abkk[Crypto.axad(19620)];
                    abkq[Crypto.axad(20277)] = abkk[Crypto.axad(20277)];
                    abkq[Crypto.axad(18157)] = abkk[Crypto.axad(18157)];
                    abkq[Crypto.axad(16761)] = abkk[Crypto.axad(16761)];
                    abkq[Crypto.axad(16723)] = abkk[Crypto.axad(16723)];
                    abqu.Text = abkk[Crypto.axad(20221)].ToString().Trim();
                    orderNo = abkk[Crypto.axad(40268)].ToString().Trim();
                    abkq.EndEdit();
                }
                catch
                {
                }

            }

            // The supplier reader is closed before the detail query runs on ConnectionDb.
            abkk.Close();
            try
            {
                // PurchaseDetail is cleared only when abkp still reports rows after the removals
                // above.
                if ((abkp.Count > 0))
                {
                    abql.PurchaseDetail.Clear();
                }

            }
            catch
            {
            }

            if ((FrmMain.ConnectionDb.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionDb.Open();
            }

            // If the supplier query returned nothing or every row failed, orderNo is still empty
            // and the detail query runs with an empty order number.
            abhs.Parameters[Crypto.axad(40268)].Value = orderNo;
            DbDataReader detailReader;
            detailReader = abhs.ExecuteReader();
            while ((detailReader.Read() == true))
            {
                try
                {
                    this.BindingContext[abkp].AddNew();
                    abkq = ((System.Data.DataRowView)(this.BindingContext[abkp].Current));
                    double quantity;
                    try
                    {
                        // The source quantity comes from 18322 and is written to both 16602 and
                        // 18322 on the new line; a value not boxed as double counts as 0.
                        quantity = ((double)(detailReader[Crypto.axad(18322)]));
                    }
                    catch
                    {
                        quantity = 0;
                    }

                    double price;
                    try
                    {
                        price = ((double)(detailReader[Crypto.axad(18361)]));
                    }
                    catch
                    {
                        price = 0;
                    }

                    // Unlike the load path, this test uses != 0 and does not round. A negative
                    // quantity or price gives a negative amount, and quantity 3 with price 0.375
                    // stores 1.125 as is.
                    if (((quantity != 0)
                                & (price != 0)))
                    {
                        abkq[Crypto.axad(18336)] = (quantity * price);
                    }
                    else
                    {
                        abkq[Crypto.axad(18336)] = 0;
                    }

                    abkq[Crypto.axad(4542)] = detailReader[Crypto.axad(4542)];
                    // Both tag columns get fixed values here, where AppendOrderLines puts abna in
                    // the 93552 column instead.
                    abkq[Crypto.axad(53507)] = Crypto.axad(96524);
                    abkq[Crypto.axad(93552)] = Crypto.axad(4579);
                    abkq[Crypto.axad(4525)] = detailReader[Crypto.axad(4525)];
                    abkq[Crypto.axad(16602)] = quantity;
                    abkq[Crypto.axad(16636)] = detailReader[Crypto.axad(16636)];
                    abkq[Crypto.axad(18361)] = price;
                    abkq[Crypto.axad(18279)] = detailReader[Crypto.axad(18279)];
                    abkq[Crypto.axad(18387)] = detailReader[Crypto.axad(18387)];
                    abkq[Crypto.axad(53722)] = detailReader[Crypto.axad(53722)];
                    abkq[Crypto.axad(53514)] = detailReader[Crypto.axad(53514)];
                    // Lines take the order number shown in txtOrderNo, not the one they were read under.
                    abkq[Crypto.axad(40268)] = txtOrderNo.Text;
                    abkq[Crypto.axad(18322)] = quantity;
                    abkq[Crypto.axad(16512)] = detailReader[Crypto.axad(16512)];
                    abkq[Crypto.axad(16555)] = detailReader[Crypto.axad(16555)];
                    abkq[Crypto.axad(17250)] = detailReader[Crypto.axad(17250)];
                    abkq[Crypto.axad(17172)] = detailReader[Crypto.axad(17172)];
                    abkq[Crypto.axad(33108)] = detailReader[Crypto.axad(33108)];
                    abkq[Crypto.axad(19815)] = detailReader[Crypto.axad(19815)];
                    abkq[Crypto.axad(18393)] = detailReader[Crypto.axad(18393)];
                    // Each line's 98009 value takes only the date part of abrz, dropping any time
                    // of day.
                    abkq[Crypto.axad(98009)] = abrz.Value.Date;
                    abkq.EndEdit();
                }
                catch
                {
                }

            }

            // Both connections are closed here even when they were already open before this method
            // ran.
            detailReader.Close();
            FrmMain.ConnectionDb.Close();
            FrmMain.ConnectionStd.Close();
            CalculateTotals();
            isChanged = true;
        }

        /// <summary>
        /// Appends the lines of orderNo to the current order, tagged with abna. The quantity goes
        /// into three columns and 93508 starts at 0. Amounts are then recalculated with the same
        /// rounding as in LoadCurrentOrder.
        /// </summary>
        private void AppendOrderLines(string orderNo)
        {
            // PurchaseDetail is cleared first whenever abkp has rows, so the lines read below do
            // not add to the rows it held before.
            try
            {
                if ((abkp.Count > 0))
                {
                    abql.PurchaseDetail.Clear();
                }

            }
            catch
            {
            }

            abhs.Parameters[Crypto.axad(40268)].Value = orderNo;
            if ((FrmMain.ConnectionDb.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionDb.Open();
            }

            DbDataReader detailReader;
            detailReader = abhs.ExecuteReader();
            while ((detailReader.Read() == true))
            {
                try
                {
                    this.BindingContext[abkp].AddNew();
                    abkq = ((System.Data.DataRowView)(this.BindingContext[abkp].Current));
                    abkq[Crypto.axad(4542)] = detailReader[Crypto.axad(4542)];
                    abkq[Crypto.axad(53507)] = Crypto.axad(96524);
                    abkq[Crypto.axad(93552)] = abna;
                    abkq[Crypto.axad(4525)] = detailReader[Crypto.axad(4525)];
                    // The source quantity from 18322 is written into 16602, 18874 and 18322 on
                    // each new line.
                    abkq[Crypto.axad(16602)] = detailReader[Crypto.axad(18322)];
                    abkq[Crypto.axad(18874)] = detailReader[Crypto.axad(18322)];
                    abkq[Crypto.axad(93508)] = 0;
                    abkq[Crypto.axad(16636)] = detailReader[Crypto.axad(16636)];
                    abkq[Crypto.axad(18361)] = detailReader[Crypto.axad(18361)];
                    // The stored amount is copied here but is recalculated for every line in the
                    // loop after the reader is closed.
                    abkq[Crypto.axad(18336)] = detailReader[Crypto.axad(18336)];
                    abkq[Crypto.axad(18279)] = detailReader[Crypto.axad(18279)];
                    abkq[Crypto.axad(18387)] = detailReader[Crypto.axad(18387)];
                    abkq[Crypto.axad(53722)] = detailReader[Crypto.axad(53722)];
                    abkq[Crypto.axad(53514)] = detailReader[Crypto.axad(53514)];
                    abkq[Crypto.axad(40268)] = txtOrderNo.Text;
                    abkq[Crypto.axad(18322)] = detailReader[Crypto.axad(18322)];
                    abkq[Crypto.axad(16512)] = detailReader[Crypto.axad(16512)];
                    abkq[Crypto.axad(16555)] = detailReader[Crypto.axad(16555)];
                    abkq[Crypto.axad(17250)] = detailReader[Crypto.axad(17250)];
                    abkq[Crypto.axad(17172)] = detailReader[Crypto.axad(17172)];
                    abkq[Crypto.axad(33108)] = detailReader[Crypto.axad(33108)];
                    abkq.EndEdit();
                }
                catch
                {
                }

            }

            detailReader.Close();
            FrmMain.ConnectionDb.Close();
            double quantity;
            double price;
            int l;
            // This pass covers every row in abkp, not only the ones just added. Unlike
            // LoadCurrentOrder, a negative quantity is not written back as 0; it only forces the
            // amount to 0.
            for (l = 0; (l <= (abkp.Count - 1)); l = (l + 1))
            {
                try
                {
                    quantity = ((double)(abkp[l].Row[Crypto.axad(16602)]));
                }
                catch
                {
                    quantity = 0;
                }

                try
                {
                    price = ((double)(abkp[l].Row[Crypto.axad(18361)]));
                }
                catch
                {
                    price = 0;
                }

                if (((price > 0)
                            & (quantity > 0)))
                {
                    abkp[l].Row[Crypto.axad(18336)] = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((quantity
                                          * price)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    abkp[l].Row[Crypto.axad(18336)] = 0;
                }

                abkp[l].EndEdit();
            }

        }

        /// <summary>
        /// The order is reloaded only while ablh is true; changes made while it is false do not
        /// trigger a load.
        /// </summary>
        private void DocNo_Changed(object sender, EventArgs e)
        {
            if ((ablh == true))
            {
                LoadCurrentOrder(txtOrderNo.Text);
            }

        }

        private void Amount_Leave(object sender, EventArgs e)
        {
            // The do-while(false) lets continue act as an early exit: outside add and edit mode,
            // or when the text is not a valid decimal, the box is left as typed. A value such as
            // 12.5 is otherwise re-displayed with the 18363 format.
            do
            {
                if ((isAdding != true))
                {
                    if ((isEditing != true))
                    {
                        continue;
                    }

                }

                TextBox textBox;
                textBox = ((TextBox)(sender));
                decimal value;
                if ((decimal.TryParse(textBox.Text, out value) == false))
                {
                    continue;
                }
                textBox.Text = value.ToString(Crypto.axad(18363));
            }
            while (false);
        }

        private void Rate_Validated(object sender, EventArgs e)
        {
            // editing is true when the form is adding or editing.
            bool editing;
            editing = isAdding;
            if ((editing != true))
            {
                editing = isEditing;
            }

            // ablm is set by a keypress in Rate_KeyPress and consumed here, so the rate is parsed once per
            // typed change and not on every Leave.
            if (((editing == true)
                        && (ablm == true)))
            {
                ablm = false;
                TextBox textBox;
                textBox = ((TextBox)(sender));
                double rate;
                // Text that does not parse as a double leaves abmy unchanged, but ablm has already
                // been cleared, so the same text is not parsed again until another key is pressed.
                if (double.TryParse(textBox.Text, out rate))
                {
                    abmy = rate;
                }
            }

        }

        private void Rate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((isAdding != true))
            {
                if ((isEditing != true))
                {
                    // Any key other than Enter (13) or Escape (27), typed while neither mode is
                    // on, starts an edit through RefreshBoundManager and sets isChanged.
                    if (((e.KeyChar != 13)
                                & (e.KeyChar != 27)))
                    {
                        RefreshBoundManager();
                        isChanged = true;
                    }

                }

            }

            // Every key except Enter marks the rate as typed so Rate_Validated will parse it.
            if ((e.KeyChar != 13))
            {
                ablm = true;
            }

        }

        private void achq(object sender, KeyPressEventArgs e)
        {
            // ablp is set true on every key press before any mode check, so it is set even when
            // the key is Enter or Escape.
            bool flag = true;
            ablp = flag;
            do
            {
                if ((isAdding != true))
                {
                    do
                    {
                        if ((isEditing != true))
                        {
                            // continue here exits the do-while(false) block, so Enter and Escape
                            // never reach RefreshBoundManager.
                            if ((e.KeyChar == 13))
                            {
                                continue;
                            }

                            if ((e.KeyChar == 27))
                            {
                                continue;
                            }

                            RefreshBoundManager();
                            isChanged = true;
                        }

                    }
                    while (false);
                }

            }
            while (false);
        }

        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same gate as in achq, without setting ablp: outside add and edit mode, any key other
            // than Enter or Escape starts an edit.
            do
            {
                if ((isAdding != true))
                {
                    do
                    {
                        if ((isEditing != true))
                        {
                            if ((e.KeyChar == 13))
                            {
                                continue;
                            }

                            if ((e.KeyChar == 27))
                            {
                                continue;
                            }

                            RefreshBoundManager();
                            isChanged = true;
                        }

                    }
                    while (false);
                }

            }
            while (false);
        }

        private void achs(object sender, KeyPressEventArgs e)
        {
            // Same key rule as Text_KeyPress, attached to a different control.
            do
            {
                if ((isAdding != true))
                {
                    do
                    {
                        if ((isEditing != true))
                        {
                            if ((e.KeyChar == 13))
                            {
                                continue;
                            }

                            if ((e.KeyChar == 27))
                            {
                                continue;
                            }

                            RefreshBoundManager();
                            isChanged = true;
                        }

                    }
                    while (false);
                }

            }
            while (false);
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            // canDelete is true only when the form is neither adding nor editing, so Delete starts
            // an edit only from the browsing state.
            bool canDelete = false;
            if ((isAdding != true))
            {
                canDelete = (isEditing != true);
            }

            if (((canDelete == true)
                        & (e.KeyCode == Keys.Delete)))
            {
                RefreshBoundManager();
                isChanged = true;
                return;
            }

            // Down and Return move focus to the next control and Up to the previous one in every
            // mode; this is not reached when Delete started an edit.
            if (((e.KeyCode == Keys.Down)
                        || (e.KeyCode == Keys.Return)))
            {
                this.ProcessTabKey(true);
                return;
            }

            if ((e.KeyCode == Keys.Up))
            {
                this.ProcessTabKey(false);
            }

        }

        private void achu(object sender, MouseEventArgs e)
        {
            // A right click moves focus to abty; other buttons do nothing.
            if ((e.Button == MouseButtons.Right))
            {
                abty.Focus();
            }

        }

        private void achv(object sender, KeyPressEventArgs e)
        {
            do
            {
                if ((isAdding != true))
                {
                    do
                    {
                        if ((isEditing != true))
                        {
                            if ((e.KeyChar == 13))
                            {
                                continue;
                            }

                            if ((e.KeyChar == 27))
                            {
                                continue;
                            }

                            RefreshBoundManager();
                            isChanged = true;
                        }

                    }
                    while (false);
                }

            }
            while (false);
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the 64415 key sequence through SendKeys instead of letting the grid
            // handle Enter itself.
            int enterKey = 13;
            if ((((int)(e.KeyCode)) == enterKey))
            {
                System.Windows.Forms.SendKeys.Send(Crypto.axad(64415));
            }

            // Any key marks the field as touched. Grid_Leave on leaving only calls RefreshBoundManager when this flag
            // is set.
            gridTouched = true;
        }

        private void Grid_Leave(object sender, EventArgs e)
        {
            // An edit starts on leaving only from the browsing state and only after gridTouched
            // was set by a key or click; LoadCurrentOrder clears the flag, and this handler does
            // not.
            bool canUpdate = false;
            if ((isAdding != true))
            {
                canUpdate = (isEditing != true);
            }

            if (((canUpdate == true)
                        && (gridTouched == true)))
            {
                RefreshBoundManager();
                isChanged = true;
            }

        }

        private void SecondGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int enterKey = 13;
            if ((((int)(e.KeyCode)) == enterKey))
            {
                System.Windows.Forms.SendKeys.Send(Crypto.axad(64415));
            }

            // Same as Grid_KeyDown, but it sets secondGridTouched, which SecondGrid_Changed checks.
            secondGridTouched = true;
        }

        /// <summary>
        /// Same rule as Grid_Leave, using secondGridTouched instead of gridTouched.
        /// </summary>
        private void SecondGrid_Changed(object sender, EventArgs e)
        {
            bool canUpdate = false;
            if ((isAdding != true))
            {
                canUpdate = (isEditing != true);
            }

            if (((canUpdate == true)
                        && (secondGridTouched == true)))
            {
                RefreshBoundManager();
                isChanged = true;
            }

        }

        /// <summary>
        /// A click in the second grid counts as a touch, just as a key press does.
        /// </summary>
        private void SecondGrid_MouseDown(object sender, MouseEventArgs e)
        {
            secondGridTouched = true;
        }

        /// <summary>
        /// A click in the first grid sets the same flag that key presses set, so leaving after a
        /// click can start an edit.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            gridTouched = true;
        }

        /// <summary>
        /// Enter moves focus to the next control, while Up and Down in the browsing state start an
        /// edit and set isChanged.
        /// </summary>
        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            int enterKey = 13;
            if ((((int)(e.KeyCode)) == enterKey))
            {
                this.ProcessTabKey(true);
            }
            else
            {
                // The non-short-circuit | is used here, so both key comparisons are always
                // evaluated.
                bool arrowKey = (e.KeyCode == Keys.Down)
                            | (e.KeyCode == Keys.Up);
                if ((arrowKey == true))
                {
                    if ((isAdding != true))
                    {
                        if ((isEditing != true))
                        {
                            RefreshBoundManager();
                            isChanged = true;
                        }

                    }

                }

            }

            // gridTouched is set for every key, including Enter and the arrows.
            gridTouched = true;
        }
    }
}
