/*
 * Builds the printable header and line rows for one or more documents. Each method adds one
 * printRows row per document header, copies the header's fields into it, turns codes into
 * descriptions through MainForm.FindDescriptionByCode, and then adds detailLines rows for that
 * document's lines. GenerateDocumentLines works from the in-memory HeaderRows and SourceLines,
 * either for every header or only the current one. GenerateFilteredDocument starts from the
 * current dotl row, narrows dotl with a row filter, reads the header through loadHeaderCommand and
 * recomputes the totals from the lines. RefreshDetailLines reads each header's lines through
 * detailLinesCommand. All three clear two reportData tables before adding rows, take the new row's
 * index from the binding position right after AddNew, and call EndEdit on each finished row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

public partial class InventoryForm3 : BaseForm
{
    /// <summary>
    /// For each chosen header, adds one printRows row, then one detailLines row for each qualifying
    /// SourceLines entry. It sums the rounded quantity × price of those lines into documentTotal
    /// and writes that sum back into the header row. When includeImages is true, selectImageCommand
    /// runs once for every line whose item code is found in itemsView.
    /// </summary>
    void GenerateDocumentLines(bool includeImages)
    {
        // ResetDocument runs before anything else, including the two report table clears below.
        ResetDocument();
        // m is reused: first it holds the printRows index, then the detailLines index inside the
        // line loop. savedPosition only matters when checkBox3 is checked.
        int m, x, y, last, first, savedPosition = 0;
        double netAmount = 0, documentTotal = 0, quantity = 0, lineAmount = 0, price = 0;
        string description;
        string itemCode = "";
        try
        {
            // Any exception from looking up or clearing this table is swallowed, so the method
            // goes on with whatever the table still holds.
            this.reportData.ReportTables[StringTable.Lookup(358386)].Clear();
        }
        catch { }
        try
        {
            this.reportData.ReportTables[StringTable.Lookup(358376)].Clear();
        }
        catch { }
        // When checked, every header from 0 to Count-1 is printed; with an empty HeaderRows, last
        // is -1 and the loop body never runs. When unchecked, first equals last, so exactly one
        // pass runs, for the current header.
        if (this.checkBox3.Checked)
        {
            last = this.HeaderRows.Count - 1;
            first = 0;
            // The current position is remembered here so it can be put back after the loop has
            // moved through every header.
            savedPosition = this.BindingContext[HeaderRows].Position;
            this.BindingContext[HeaderRows].Position = 0;
        }
        else
        {
            // Unchecked path: only the header at the current binding position is used.
            last = this.BindingContext[this.HeaderRows].Position;
            first = last;
        }
        for (int j = first; j <= last; j++)
        {
            if (this.checkBox3.Checked)
            {
                // Keeps the HeaderRows binding position in step with j while each header is
                // processed.
                this.BindingContext[this.HeaderRows].Position = j;
            }
            // AddNew moves the binding position to the new row, so Position read right after it is
            // the index of that row.
            this.BindingContext[this.printRows].AddNew();
            m = this.BindingContext[this.printRows].Position;
            // The address fields are copied first; the dolk row matched by the header's 29260
            // value is copied after them, and only when Find returns an index other than -1.
            MainForm.CopyAddressToRow(this.printRows[m].Row);
            x = this.dolk.Find(this.HeaderRows[j][StringTable.Lookup(29260)]);
            if (x != -1)
            {
                MainForm.CopyRowFieldsAlternate(this.printRows[m].Row, this.dolk[x].Row);
            }
            netAmount = 0;
            try
            {
                // netAmount is set only when the three casts succeed. On failure it stays 0.
                // For example, 1180 - 180 + 20
                // gives 1000.
                netAmount = (double)this.HeaderRows[j][StringTable.Lookup(26979)] - (double)this.HeaderRows[j][StringTable.Lookup(26987)] + (double)this.HeaderRows[j][StringTable.Lookup(26881)];
            }
            catch { }
            this.printRows[m][StringTable.Lookup(26899)] = this.HeaderRows[j][StringTable.Lookup(26899)];
            this.printRows[m][StringTable.Lookup(26936)] = this.HeaderRows[j][StringTable.Lookup(26936)];
            this.printRows[m][StringTable.Lookup(28719)] = this.HeaderRows[j][StringTable.Lookup(28719)];
            this.printRows[m][StringTable.Lookup(219652)] = this.HeaderRows[j][StringTable.Lookup(219652)];
            this.printRows[m][StringTable.Lookup(26954)] = this.HeaderRows[j][StringTable.Lookup(26954)];
            this.printRows[m][StringTable.Lookup(29514)] = this.HeaderRows[j][StringTable.Lookup(29514)];
            // int.Parse is not inside a try block, so a value here that is not an integer throws
            // and ends the whole method.
            this.printRows[m][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(this.HeaderRows[j][StringTable.Lookup(27886)].ToString()));
            // One of the few copies whose target column key (27020) differs from its source key
            // (27601).
            this.printRows[m][StringTable.Lookup(27020)] = this.HeaderRows[j][StringTable.Lookup(27601)];
            this.printRows[m][StringTable.Lookup(29260)] = this.HeaderRows[j][StringTable.Lookup(29260)];
            this.printRows[m][StringTable.Lookup(29408)] = this.HeaderRows[j][StringTable.Lookup(29408)];
            this.printRows[m][StringTable.Lookup(29439)] = this.HeaderRows[j][StringTable.Lookup(29439)];
            this.printRows[m][StringTable.Lookup(26881)] = this.HeaderRows[j][StringTable.Lookup(26881)];
            this.printRows[m][StringTable.Lookup(26987)] = this.HeaderRows[j][StringTable.Lookup(26987)];
            this.printRows[m][StringTable.Lookup(26795)] = this.HeaderRows[j][StringTable.Lookup(26795)];
            this.printRows[m][StringTable.Lookup(26693)] = this.HeaderRows[j][StringTable.Lookup(26693)];
            this.printRows[m][StringTable.Lookup(26803)] = this.HeaderRows[j][StringTable.Lookup(26803)];
            // Receives the computed netAmount, not a copied header value, so it is 0 whenever any
            // of the three casts failed.
            this.printRows[m][StringTable.Lookup(29652)] = netAmount;
            this.printRows[m][StringTable.Lookup(26979)] = this.HeaderRows[j][StringTable.Lookup(26979)];
            this.printRows[m][StringTable.Lookup(26890)] = this.HeaderRows[j][StringTable.Lookup(26890)];
            this.printRows[m][StringTable.Lookup(27245)] = this.HeaderRows[j][StringTable.Lookup(27245)];
            // 552920 gets dogr and 551971 gets dogn, with their difference in between; for
            // example, dogn 500 and dogr 80 give 420. That difference is overwritten with
            // documentTotal after the line loop.
            this.printRows[m][StringTable.Lookup(552920)] = this.dogr;
            this.printRows[m][StringTable.Lookup(350476)] = this.dogn - this.dogr;
            this.printRows[m][StringTable.Lookup(551971)] = this.dogn;
            this.printRows[m][StringTable.Lookup(26813)] = this.HeaderRows[j][StringTable.Lookup(26813)];
            // The header's code is trimmed and replaced by its description from FourthLookupList.
            // The words below still pass the raw, untrimmed code from HeaderRows, not this
            // description.
            this.printRows[m][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(this.HeaderRows[j][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
            // netAmount is first formatted with the format string from StringTable, then passed to
            // AmountInWords as text.
            this.printRows[m][StringTable.Lookup(551997)] = this.amountFormatter.AmountInWords(netAmount.ToString(StringTable.Lookup(686850)), this.HeaderRows[j][StringTable.Lookup(29300)]);
            // Unlike the netAmount calculation, this cast has no try block, so a header whose
            // 26979 value is not a boxed double (DBNull, for example) throws here.
            this.printRows[m][StringTable.Lookup(551943)] = this.amountFormatter.AmountInWords(((double)this.HeaderRows[j][StringTable.Lookup(26979)]).ToString(StringTable.Lookup(686850)), this.HeaderRows[j][StringTable.Lookup(29300)]);
            // Every money value written above is replaced with 0 and both word fields with empty
            // strings. The 350476 column is still written again after the line loop, whatever
            // IsSynced is.
            if (MainForm.IsSynced)
            {
                this.printRows[m][StringTable.Lookup(26881)] = 0;
                this.printRows[m][StringTable.Lookup(26987)] = 0;
                this.printRows[m][StringTable.Lookup(26795)] = 0;
                this.printRows[m][StringTable.Lookup(26693)] = 0;
                this.printRows[m][StringTable.Lookup(26803)] = 0;
                this.printRows[m][StringTable.Lookup(29652)] = 0;
                this.printRows[m][StringTable.Lookup(26979)] = 0;
                this.printRows[m][StringTable.Lookup(552920)] = 0;
                this.printRows[m][StringTable.Lookup(350476)] = 0;
                this.printRows[m][StringTable.Lookup(551971)] = 0;
                this.printRows[m][StringTable.Lookup(551997)] = "";
                this.printRows[m][StringTable.Lookup(551943)] = "";
            }
            this.printRows[m][StringTable.Lookup(29249)] = this.HeaderRows[j][StringTable.Lookup(29249)];
            // As with the codes above, each trimmed code is swapped for its description from its
            // own list: FirstLookupList, dojd and doix.
            this.printRows[m][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(this.HeaderRows[j][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
            this.printRows[m][StringTable.Lookup(26209)] = this.HeaderRows[j][StringTable.Lookup(26209)];
            this.printRows[m][StringTable.Lookup(26218)] = this.HeaderRows[j][StringTable.Lookup(26218)];
            this.printRows[m][StringTable.Lookup(26231)] = this.HeaderRows[j][StringTable.Lookup(26231)];
            this.printRows[m][StringTable.Lookup(26176)] = this.HeaderRows[j][StringTable.Lookup(26176)];
            this.printRows[m][StringTable.Lookup(26187)] = this.HeaderRows[j][StringTable.Lookup(26187)];
            this.printRows[m][StringTable.Lookup(26194)] = this.HeaderRows[j][StringTable.Lookup(26194)];
            this.printRows[m][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(this.HeaderRows[j][StringTable.Lookup(29185)].ToString().Trim(), dojd);
            // The target key 24327 differs from the source key 30458.
            this.printRows[m][StringTable.Lookup(24327)] = MainForm.FindDescriptionByCode(this.HeaderRows[j][StringTable.Lookup(30458)].ToString().Trim(), doix);
            this.printRows[m][StringTable.Lookup(350533)] = HeaderRows[j][StringTable.Lookup(26963)];
            // Runs after all the explicit copies and just before EndEdit.
            MainForm.CopyRowFieldsSubset(this.printRows[m].Row, this.HeaderRows[j].Row);
            // Commits the header row before any detail rows are added.
            this.printRows[m].EndEdit();
            // ctr numbers only the lines with a positive quantity, starting from 1 again for each
            // header.
            int ctr = 1;
            documentTotal = 0;
            // SourceLines is not filtered by header, so in the all-headers mode every header gets
            // detail rows for the same full set of source lines.
            for (int i = 0; i < this.SourceLines.Count; i++)
            {
                itemCode = this.SourceLines[i][StringTable.Lookup(24433)].ToString();
                try
                {
                    // An empty or non-numeric quantity (DBNull's ToString is empty) makes Parse
                    // throw, and quantity becomes 0.
                    quantity = double.Parse(this.SourceLines[i][StringTable.Lookup(24908)].ToString());
                }
                catch
                {
                    quantity = 0;
                }
                // Lines with an item code and zero quantity are skipped. Lines with an empty item
                // code are always kept, and so are negative quantities, which then take the
                // non-positive branch below.
                if (quantity != 0 || string.IsNullOrEmpty(itemCode))
                {
                    this.BindingContext[this.detailLines].AddNew();
                    m = this.BindingContext[this.detailLines].Position;
                    // y is the itemsView row matching this item code, or -1 when there is none.
                    y = this.itemsView.Find(this.SourceLines[i][StringTable.Lookup(24433)]);
                    // 355927 is filled only when the trimmed 101182 value equals one of the two
                    // StringTable strings and the item was found. If the line's 101158 matches the
                    // item's, the item's 355927 code is translated; otherwise the item's 101158
                    // code is.
                    if (this.SourceLines[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(817730) || this.SourceLines[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(721462))
                    {
                        if (y != -1)
                        {
                            if (this.SourceLines[i][StringTable.Lookup(101158)].ToString().Trim() == this.itemsView[y][StringTable.Lookup(101158)].ToString().Trim())
                            {
                                this.detailLines[m][StringTable.Lookup(355927)] = MainForm.FindDescriptionByCode(this.itemsView[y][StringTable.Lookup(355927)].ToString().Trim(), dojk);
                            }
                            else
                            {
                                this.detailLines[m][StringTable.Lookup(355927)] = MainForm.FindDescriptionByCode(this.itemsView[y][StringTable.Lookup(101158)].ToString().Trim(), dojk);
                            }
                        }
                    }
                    // The raw code in 101158 is replaced by its dojk description, and that
                    // description is reused in the combined text below.
                    description = MainForm.FindDescriptionByCode(this.SourceLines[i][StringTable.Lookup(101158)].ToString().Trim(), dojk);
                    this.detailLines[m][StringTable.Lookup(101158)] = description;
                    this.detailLines[m][StringTable.Lookup(27803)] = this.SourceLines[i][StringTable.Lookup(27803)];
                    this.detailLines[m][StringTable.Lookup(27535)] = this.SourceLines[i][StringTable.Lookup(27535)];
                    this.detailLines[m][StringTable.Lookup(100253)] = this.SourceLines[i][StringTable.Lookup(100253)];
                    this.detailLines[m][StringTable.Lookup(100232)] = this.SourceLines[i][StringTable.Lookup(100232)];
                    this.detailLines[m][StringTable.Lookup(355962)] = this.SourceLines[i][StringTable.Lookup(355962)];
                    try
                    {
                        // Parsed again with the same fallback, so the result equals the value
                        // tested above.
                        quantity = double.Parse(this.SourceLines[i][StringTable.Lookup(24908)].ToString());
                    }
                    catch
                    {
                        quantity = 0;
                    }
                    try
                    {
                        price = double.Parse(this.SourceLines[i][StringTable.Lookup(356844)].ToString());
                    }
                    catch
                    {
                        price = 0;
                    }
                    // A price that is zero, negative or unparsable gives a line amount of 0.
                    // Otherwise the product is rounded to 2 places; for example, 2 × 19.99 gives
                    // 39.98.
                    if (price > 0)
                    {
                        lineAmount = Math.Round(quantity * price, 2);
                    }
                    else
                    {
                        lineAmount = 0;
                    }
                    // documentTotal is reset for each header, so each header's total covers only
                    // the lines counted for that header.
                    documentTotal = documentTotal + lineAmount;
                    // Only positive quantities get a line number, the combined text and the amount
                    // columns. Zero or negative quantities get DBNull in those columns and do not
                    // advance ctr.
                    if (quantity > 0)
                    {
                        this.detailLines[m][StringTable.Lookup(29879)] = ctr;
                        ctr = ctr + 1;
                        // The combined text is the quantity formatted with
                        // MainForm.QuantityFormat, then a separator string from StringTable, then
                        // the description.
                        this.detailLines[m][StringTable.Lookup(355484)] = quantity.ToString(MainForm.QuantityFormat) + StringTable.Lookup(675823) + description;
                        this.detailLines[m][StringTable.Lookup(24908)] = this.SourceLines[i][StringTable.Lookup(24908)];
                        this.detailLines[m][StringTable.Lookup(100266)] = this.SourceLines[i][StringTable.Lookup(100266)];
                        // Only the printed columns are blanked here. lineAmount has already been
                        // added to documentTotal either way.
                        if (MainForm.IsSynced)
                        {
                            this.detailLines[m][StringTable.Lookup(25750)] = DBNull.Value;
                            this.detailLines[m][StringTable.Lookup(29684)] = DBNull.Value;
                            this.detailLines[m][StringTable.Lookup(356844)] = DBNull.Value;
                            this.detailLines[m][StringTable.Lookup(25049)] = DBNull.Value;
                        }
                        else
                        {
                            this.detailLines[m][StringTable.Lookup(25750)] = this.SourceLines[i][StringTable.Lookup(25750)];
                            this.detailLines[m][StringTable.Lookup(29684)] = this.SourceLines[i][StringTable.Lookup(29684)];
                            this.detailLines[m][StringTable.Lookup(356844)] = this.SourceLines[i][StringTable.Lookup(356844)];
                            // The computed, rounded lineAmount is stored here, not a value copied
                            // from the source line.
                            this.detailLines[m][StringTable.Lookup(25049)] = lineAmount;
                        }
                    }
                    else
                    {
                        this.detailLines[m][StringTable.Lookup(355484)] = DBNull.Value;
                        this.detailLines[m][StringTable.Lookup(24908)] = DBNull.Value;
                        this.detailLines[m][StringTable.Lookup(100266)] = DBNull.Value;
                        this.detailLines[m][StringTable.Lookup(25750)] = DBNull.Value;
                        this.detailLines[m][StringTable.Lookup(29684)] = DBNull.Value;
                        this.detailLines[m][StringTable.Lookup(356844)] = DBNull.Value;
                        this.detailLines[m][StringTable.Lookup(25049)] = DBNull.Value;
                    }
                    // Each detail row carries its header's 26899 value, which links it to the
                    // printRows row added for header j.
                    this.detailLines[m][StringTable.Lookup(26899)] = this.HeaderRows[j][StringTable.Lookup(26899)];
                    this.detailLines[m][StringTable.Lookup(24433)] = this.SourceLines[i][StringTable.Lookup(24433)];
                    this.detailLines[m][StringTable.Lookup(28831)] = this.SourceLines[i][StringTable.Lookup(28831)];
                    if (y != -1)
                    {
                        // The image is fetched only for lines whose item was found in itemsView.
                        // The item code parameter is set for each line, and any failure in the
                        // query or the byte[] cast is swallowed, leaving the image column unset.
                        if (includeImages == true)
                        {
                            this.selectImageCommand.Parameters[StringTable.Lookup(24433)].Value = this.SourceLines[i][StringTable.Lookup(24433)];
                            try
                            {
                                this.detailLines[m][StringTable.Lookup(354325)] = (byte[])this.selectImageCommand.ExecuteScalar();
                            }
                            catch { }
                        }
                        // Some of these item fields are stored under different keys: 355526 goes
                        // to 100475 and 355538 goes to 100422.
                        this.detailLines[m][StringTable.Lookup(100475)] = this.itemsView[y][StringTable.Lookup(355526)];
                        this.detailLines[m][StringTable.Lookup(100422)] = this.itemsView[y][StringTable.Lookup(355538)];
                        this.detailLines[m][StringTable.Lookup(355549)] = this.itemsView[y][StringTable.Lookup(355549)];
                        this.detailLines[m][StringTable.Lookup(355973)] = this.itemsView[y][StringTable.Lookup(355973)];
                        this.detailLines[m][StringTable.Lookup(356146)] = this.itemsView[y][StringTable.Lookup(356146)];
                    }
                    this.detailLines[m].EndEdit();
                }
            }
            // m now holds a detailLines index, so the printRows row is found again from its
            // binding position. This replaces the dogn - dogr value written earlier with the
            // summed line amounts.
            this.printRows[this.BindingContext[this.printRows].Position][StringTable.Lookup(350476)] = documentTotal;
            this.printRows[this.BindingContext[this.printRows].Position].EndEdit();
        }
        if (this.checkBox3.Checked)
        {
            // Puts back the header position remembered before the loop, so the user's selection is
            // unchanged afterwards.
            this.BindingContext[HeaderRows].Position = savedPosition;
        }
    }
    /// <summary>
    /// Prints one document built from the current dotl row. It filters dotl to the related lines,
    /// loads the header from the database into loadedHeader, writes one printRows row and one
    /// detailLines row per filtered line, and then recomputes the totals from the line columns. The
    /// filter is cleared at the end.
    /// </summary>
    void GenerateFilteredDocument()
    {
        int j, m, x, y;
        double netAmount = 0, quantity = 0;
        // The document number, reference code and reference name are read while m still points at
        // the row the user selected, before the row filter changes what each index refers to.
        m = this.BindingContext[this.dotl].Position;
        string documentNo = this.dotl[m][StringTable.Lookup(26899)].ToString(), description, referenceName, referenceCode;
        referenceCode = this.dotl[m][StringTable.Lookup(28719)].ToString();
        referenceName = this.dotl[m][StringTable.Lookup(26954)].ToString();
        // When lineGrouping is 2, lines are grouped by the reference code; otherwise they are grouped by
        // document number.
        if (this.lineGrouping == 2)
        {
            // The filter compares against the row's 28719 value when lineGrouping is 2; with any
            // other value it compares against documentNo.
            this.dotl.RowFilter = StringTable.Lookup(1219278) + this.dotl[m][StringTable.Lookup(28719)].ToString() + StringTable.Lookup(675629);
        }
        else
        {
            this.dotl.RowFilter = StringTable.Lookup(1091097) + documentNo + StringTable.Lookup(675629);
        }
        try
        {
            // Each clear is in its own try block, so a failure in one does not stop the others.
            this.reportData.ReportTables[StringTable.Lookup(358386)].Clear();
        }
        catch { }
        try
        {
            this.reportData.ReportTables[StringTable.Lookup(358376)].Clear();
        }
        catch { }
        try
        {
            this.loadedHeader.Table.Clear();
        }
        catch { }
        // The header is always queried by documentNo, even when lines are grouped by reference
        // code and may span several documents.
        this.loadHeaderCommand.Parameters[StringTable.Lookup(26899)].Value = documentNo;
        // The connection is opened only if it is closed, but it is closed after the load in every
        // case.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            // A failed query or load is swallowed, which leaves loadedHeader empty and triggers
            // the return below.
            this.loadedHeader.Table.Load(this.loadHeaderCommand.ExecuteReader());
        }
        catch { }
        MainForm.ConnectionPrimary.Close();
        // Returning here skips the filter reset at the end of the method, so dotl keeps the filter
        // set above.
        if (this.loadedHeader.Count == 0) return;
        this.BindingContext[this.printRows].AddNew();
        m = this.BindingContext[this.printRows].Position;
        // j stays 0, so only the first loaded header row is used, both for this row and for every
        // detail row's document link.
        j = 0;
        MainForm.CopyAddressToRow(this.printRows[m].Row);
        x = this.dolk.Find(this.loadedHeader[j][StringTable.Lookup(29260)]);
        if (x != -1)
        {
            MainForm.CopyRowFieldsAlternate(this.printRows[m].Row, this.dolk[x].Row);
        }
        this.printRows[m][StringTable.Lookup(26899)] = this.loadedHeader[j][StringTable.Lookup(26899)];
        this.printRows[m][StringTable.Lookup(26936)] = this.loadedHeader[j][StringTable.Lookup(26936)];
        // The reference code and name come from the dotl row captured earlier, not from
        // loadedHeader. 219652 takes 26936 from the first filtered line.
        this.printRows[m][StringTable.Lookup(28719)] = referenceCode;
        this.printRows[m][StringTable.Lookup(26954)] = referenceName;
        this.printRows[m][StringTable.Lookup(219652)] = this.dotl[0][StringTable.Lookup(26936)];
        this.printRows[m][StringTable.Lookup(350940)] = this.loadedHeader[j][StringTable.Lookup(355962)];
        this.printRows[m][StringTable.Lookup(29514)] = this.loadedHeader[j][StringTable.Lookup(29514)];
        // int.Parse has no try block here; a value that is not an integer throws before any detail
        // rows are added.
        this.printRows[m][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(this.loadedHeader[j][StringTable.Lookup(27886)].ToString()));
        this.printRows[m][StringTable.Lookup(29408)] = this.loadedHeader[j][StringTable.Lookup(29408)];
        this.printRows[m][StringTable.Lookup(29439)] = this.loadedHeader[j][StringTable.Lookup(29439)];
        this.printRows[m][StringTable.Lookup(26881)] = this.loadedHeader[j][StringTable.Lookup(26881)];
        this.printRows[m][StringTable.Lookup(26795)] = this.loadedHeader[j][StringTable.Lookup(26795)];
        this.printRows[m][StringTable.Lookup(26693)] = this.loadedHeader[j][StringTable.Lookup(26693)];
        this.printRows[m][StringTable.Lookup(26803)] = this.loadedHeader[j][StringTable.Lookup(26803)];
        this.printRows[m][StringTable.Lookup(26890)] = this.loadedHeader[j][StringTable.Lookup(26890)];
        this.printRows[m][StringTable.Lookup(27245)] = this.loadedHeader[j][StringTable.Lookup(27245)];
        // Unlike the batch path, which writes dogr here, 552920 gets the loaded header's 26987
        // value.
        this.printRows[m][StringTable.Lookup(552920)] = this.loadedHeader[j][StringTable.Lookup(26987)];
        this.printRows[m][StringTable.Lookup(26813)] = this.loadedHeader[j][StringTable.Lookup(26813)];
        this.printRows[m][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(this.loadedHeader[j][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
        this.printRows[m][StringTable.Lookup(29249)] = this.loadedHeader[j][StringTable.Lookup(29249)];
        this.printRows[m][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(this.loadedHeader[j][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
        this.printRows[m][StringTable.Lookup(26209)] = this.loadedHeader[j][StringTable.Lookup(26209)];
        this.printRows[m][StringTable.Lookup(26218)] = this.loadedHeader[j][StringTable.Lookup(26218)];
        this.printRows[m][StringTable.Lookup(26231)] = this.loadedHeader[j][StringTable.Lookup(26231)];
        this.printRows[m][StringTable.Lookup(26176)] = this.loadedHeader[j][StringTable.Lookup(26176)];
        this.printRows[m][StringTable.Lookup(26187)] = this.loadedHeader[j][StringTable.Lookup(26187)];
        this.printRows[m][StringTable.Lookup(26194)] = this.loadedHeader[j][StringTable.Lookup(26194)];
        this.printRows[m][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(this.loadedHeader[j][StringTable.Lookup(29185)].ToString().Trim(), dojd);
        this.printRows[m][StringTable.Lookup(24327)] = MainForm.FindDescriptionByCode(this.loadedHeader[j][StringTable.Lookup(30458)].ToString().Trim(), doix);
        this.printRows[m][StringTable.Lookup(29260)] = this.loadedHeader[j][StringTable.Lookup(29260)];
        MainForm.CopyRowFieldsSubset(this.printRows[m].Row, this.loadedHeader[j].Row);
        this.printRows[m].EndEdit();
        int ctr = 1;
        // An unguarded cast: a DBNull or non-boolean value in 27548 throws here.
        bool taxInclusive = (bool)loadedHeader[0][StringTable.Lookup(27548)];
        double lineAmount, lineTax, lineDiscount;
        double total = 0, discountTotal = 0, taxTotal = 0;
        // dotl.Count counts only the rows that pass the filter set above.
        for (int i = 0; i < this.dotl.Count; i++)
        {
            // The three values are reset for each line, so a failed cast leaves 0 instead of the
            // previous line's value.
            lineAmount = 0; lineDiscount = 0; lineTax = 0;
            this.BindingContext[this.detailLines].AddNew();
            m = this.BindingContext[this.detailLines].Position;
            y = this.itemsView.Find(this.dotl[i][StringTable.Lookup(24433)]);
            if (this.dotl[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(817730) || this.dotl[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(721462))
            {
                if (y != -1)
                {
                    if (this.dotl[i][StringTable.Lookup(101158)].ToString().Trim() == this.itemsView[y][StringTable.Lookup(101158)].ToString().Trim())
                    {
                        this.detailLines[m][StringTable.Lookup(355927)] = MainForm.FindDescriptionByCode(this.itemsView[y][StringTable.Lookup(355927)].ToString().Trim(), dojk);
                    }
                    else
                    {
                        this.detailLines[m][StringTable.Lookup(355927)] = MainForm.FindDescriptionByCode(this.itemsView[y][StringTable.Lookup(101158)].ToString().Trim(), dojk);
                    }
                }
            }
            description = MainForm.FindDescriptionByCode(this.dotl[i][StringTable.Lookup(101158)].ToString().Trim(), dojk);
            this.detailLines[m][StringTable.Lookup(101158)] = description;
            this.detailLines[m][StringTable.Lookup(27803)] = this.dotl[i][StringTable.Lookup(27803)];
            this.detailLines[m][StringTable.Lookup(27535)] = this.dotl[i][StringTable.Lookup(27535)];
            this.detailLines[m][StringTable.Lookup(100253)] = this.dotl[i][StringTable.Lookup(100253)];
            this.detailLines[m][StringTable.Lookup(100232)] = this.dotl[i][StringTable.Lookup(100232)];
            this.detailLines[m][StringTable.Lookup(355962)] = this.dotl[i][StringTable.Lookup(355962)];
            this.detailLines[m][StringTable.Lookup(29567)] = this.dotl[i][StringTable.Lookup(29567)];
            try
            {
                quantity = double.Parse(this.dotl[i][StringTable.Lookup(24908)].ToString());
            }
            catch
            {
                quantity = 0;
            }
            // Every filtered line gets a detail row, whatever its quantity. Only positive
            // quantities get a number, the combined text and the amount columns.
            if (quantity > 0)
            {
                this.detailLines[m][StringTable.Lookup(29879)] = ctr;
                ctr = ctr + 1;
                this.detailLines[m][StringTable.Lookup(355484)] = quantity.ToString(MainForm.QuantityFormat) + StringTable.Lookup(675823) + description;
                this.detailLines[m][StringTable.Lookup(24908)] = this.dotl[i][StringTable.Lookup(24908)];
                this.detailLines[m][StringTable.Lookup(100266)] = this.dotl[i][StringTable.Lookup(100266)];
                // When synced, only 25750 and 29684 are blanked. This path writes no price or
                // computed line amount.
                if (MainForm.IsSynced)
                {
                    this.detailLines[m][StringTable.Lookup(25750)] = DBNull.Value;
                    this.detailLines[m][StringTable.Lookup(29684)] = DBNull.Value;
                }
                else
                {
                    this.detailLines[m][StringTable.Lookup(25750)] = this.dotl[i][StringTable.Lookup(25750)];
                    this.detailLines[m][StringTable.Lookup(29684)] = this.dotl[i][StringTable.Lookup(29684)];
                }
            }
            else
            {
                this.detailLines[m][StringTable.Lookup(355484)] = DBNull.Value;
                this.detailLines[m][StringTable.Lookup(24908)] = DBNull.Value;
                this.detailLines[m][StringTable.Lookup(100266)] = DBNull.Value;
                this.detailLines[m][StringTable.Lookup(25750)] = DBNull.Value;
                this.detailLines[m][StringTable.Lookup(29684)] = DBNull.Value;
            }
            // All detail rows point to the first loaded header's document number, including lines
            // that come from other documents when grouping by reference code.
            this.detailLines[m][StringTable.Lookup(26899)] = this.loadedHeader[j][StringTable.Lookup(26899)];
            this.detailLines[m][StringTable.Lookup(24433)] = this.dotl[i][StringTable.Lookup(24433)];
            this.detailLines[m][StringTable.Lookup(28831)] = this.dotl[i][StringTable.Lookup(28831)];
            if (y != -1)
            {
                this.detailLines[m][StringTable.Lookup(100475)] = this.itemsView[y][StringTable.Lookup(355526)];
                this.detailLines[m][StringTable.Lookup(100422)] = this.itemsView[y][StringTable.Lookup(355538)];
                this.detailLines[m][StringTable.Lookup(355549)] = this.itemsView[y][StringTable.Lookup(355549)];
                this.detailLines[m][StringTable.Lookup(355973)] = this.itemsView[y][StringTable.Lookup(355973)];
                this.detailLines[m][StringTable.Lookup(356146)] = this.itemsView[y][StringTable.Lookup(356146)];
            }
            this.detailLines[m].EndEdit();
            try
            {
                // Read from dotl whether or not IsSynced is set, so the totals below include
                // amounts that were blanked in the detail rows.
                lineAmount = (double)this.dotl[i][StringTable.Lookup(29684)];
            }
            catch { }
            // Lines whose amount is zero or unreadable add nothing to any of the three totals,
            // including their discount and tax.
            if (lineAmount != 0)
            {
                total = total + lineAmount;
                try
                {
                    lineDiscount = (double)this.dotl[i][StringTable.Lookup(27535)];
                }
                catch { }
                try
                {
                    lineTax = (double)this.dotl[i][StringTable.Lookup(29663)];
                }
                catch { }
                discountTotal = discountTotal + lineDiscount;
                taxTotal = taxTotal + lineTax;
            }
        }
        // The discount is always subtracted, and tax is added only when the header is
        // tax-inclusive. For example, a total of 100, discount 10 and tax 18 give 108 if inclusive
        // and 90 otherwise. The result is rounded through decimal to MainForm.DecimalPlaces using
        // MainForm.RoundingMode.
        if (taxInclusive == true)
        {
            total = Convert.ToDouble(Math.Round(Convert.ToDecimal(total - discountTotal + taxTotal), MainForm.DecimalPlaces, MainForm.RoundingMode));
        }
        else
        {
            total = Convert.ToDouble(Math.Round(Convert.ToDecimal(total - discountTotal), MainForm.DecimalPlaces, MainForm.RoundingMode));
        }
        // m held a detailLines index, so the header row's index is read again from the printRows
        // binding.
        m = this.BindingContext[this.printRows].Position;
        // netAmount is taken from the already-discounted total. For example, with a total of 108,
        // discount 10 and tax 18, this field gets 90, and the second netAmount below is also 90.
        netAmount = total - taxTotal;
        this.printRows[m][StringTable.Lookup(29652)] = netAmount;
        // taxTotal is written even when it was not added into total.
        this.printRows[m][StringTable.Lookup(26987)] = taxTotal;
        this.printRows[m][StringTable.Lookup(26979)] = total;
        // Recomputed from the same values, so 350476 gets the same figure as 29652.
        netAmount = total - taxTotal;
        this.printRows[m][StringTable.Lookup(350476)] = netAmount;
        this.printRows[m][StringTable.Lookup(551971)] = total;
        // Both word fields use the loaded header's raw 29300 code, not the description written
        // into the row.
        this.printRows[m][StringTable.Lookup(551997)] = this.amountFormatter.AmountInWords(netAmount.ToString(StringTable.Lookup(686850)), this.loadedHeader[j][StringTable.Lookup(29300)]);
        this.printRows[m][StringTable.Lookup(551943)] = this.amountFormatter.AmountInWords(total.ToString(StringTable.Lookup(686850)), this.loadedHeader[j][StringTable.Lookup(29300)]);
        // Clearing the filter lets dotl show all of its rows again.
        this.dotl.RowFilter = "";
    }
    /// <summary>
    /// Rebuilds one header row per HeaderRows entry. For each, it loads that document's lines into
    /// DetailTable through detailLinesCommand, and then fills in descriptions for all loaded lines.
    /// </summary>
    void RefreshDetailLines()
    {
        // m is the printRows index and y is the dolk or itemsView match, where -1 means no match.
        int m, y;
        double netAmount = 0, quantity = 0;
        try
        {
            this.reportData.ReportTables[StringTable.Lookup(358386)].Clear();
        }
        catch { }
        try
        {
            // Failures in either clear are swallowed, as in the other two methods.
            this.reportData.ReportTables[StringTable.Lookup(358376)].Clear();
        }
        catch { }
        // The connection is opened once for the whole header loop and closed after it.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        // Every header is processed, whatever checkBox3 says, and the HeaderRows binding position
        // is never moved.
        for (int i = 0; i < this.HeaderRows.Count; i++)
        {
            this.BindingContext[this.printRows].AddNew();
            m = this.BindingContext[this.printRows].Position;
            MainForm.CopyAddressToRow(this.printRows[m].Row);
            y = this.dolk.Find(this.HeaderRows[i][StringTable.Lookup(29260)]);
            if (y != -1)
            {
                MainForm.CopyRowFieldsAlternate(this.printRows[m].Row, this.dolk[y].Row);
            }
            netAmount = 0;
            try
            {
                // The same fallback as the batch path applies: if a cast fails, netAmount stays
                // 0.
                netAmount = (double)this.HeaderRows[i][StringTable.Lookup(26979)] - (double)this.HeaderRows[i][StringTable.Lookup(26987)] + (double)this.HeaderRows[i][StringTable.Lookup(26881)];
            }
            catch { }
            // The header fields are copied as in GenerateDocumentLines, but without the IsSynced
            // blanking.
            this.printRows[m][StringTable.Lookup(26899)] = this.HeaderRows[i][StringTable.Lookup(26899)];
            this.printRows[m][StringTable.Lookup(26936)] = this.HeaderRows[i][StringTable.Lookup(26936)];
            this.printRows[m][StringTable.Lookup(28719)] = this.HeaderRows[i][StringTable.Lookup(28719)];
            this.printRows[m][StringTable.Lookup(219652)] = this.HeaderRows[i][StringTable.Lookup(219652)];
            this.printRows[m][StringTable.Lookup(26954)] = this.HeaderRows[i][StringTable.Lookup(26954)];
            this.printRows[m][StringTable.Lookup(29514)] = this.HeaderRows[i][StringTable.Lookup(29514)];
            // An unparsable value here throws, and because the connection is closed only after the
            // loop, it is left open when that happens.
            this.printRows[m][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(this.HeaderRows[i][StringTable.Lookup(27886)].ToString()));
            this.printRows[m][StringTable.Lookup(27020)] = this.HeaderRows[i][StringTable.Lookup(27601)];
            this.printRows[m][StringTable.Lookup(29260)] = this.HeaderRows[i][StringTable.Lookup(29260)];
            this.printRows[m][StringTable.Lookup(29408)] = this.HeaderRows[i][StringTable.Lookup(29408)];
            this.printRows[m][StringTable.Lookup(29439)] = this.HeaderRows[i][StringTable.Lookup(29439)];
            this.printRows[m][StringTable.Lookup(26881)] = this.HeaderRows[i][StringTable.Lookup(26881)];
            this.printRows[m][StringTable.Lookup(26987)] = this.HeaderRows[i][StringTable.Lookup(26987)];
            this.printRows[m][StringTable.Lookup(26795)] = this.HeaderRows[i][StringTable.Lookup(26795)];
            this.printRows[m][StringTable.Lookup(26693)] = this.HeaderRows[i][StringTable.Lookup(26693)];
            this.printRows[m][StringTable.Lookup(26803)] = this.HeaderRows[i][StringTable.Lookup(26803)];
            this.printRows[m][StringTable.Lookup(29652)] = netAmount;
            this.printRows[m][StringTable.Lookup(26979)] = this.HeaderRows[i][StringTable.Lookup(26979)];
            this.printRows[m][StringTable.Lookup(26890)] = this.HeaderRows[i][StringTable.Lookup(26890)];
            this.printRows[m][StringTable.Lookup(27245)] = this.HeaderRows[i][StringTable.Lookup(27245)];
            // Here the three money columns come from this header's 26987 value, netAmount and the
            // header's 26979 value, not from dogr and dogn. For example, 26979 = 1180 gives 1180
            // in 551971.
            this.printRows[m][StringTable.Lookup(552920)] = this.HeaderRows[i][StringTable.Lookup(26987)];
            this.printRows[m][StringTable.Lookup(350476)] = netAmount;
            this.printRows[m][StringTable.Lookup(551971)] = this.HeaderRows[i][StringTable.Lookup(26979)];
            this.printRows[m][StringTable.Lookup(26813)] = this.HeaderRows[i][StringTable.Lookup(26813)];
            this.printRows[m][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(this.HeaderRows[i][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
            this.printRows[m][StringTable.Lookup(551997)] = this.amountFormatter.AmountInWords(netAmount.ToString(StringTable.Lookup(686850)), this.HeaderRows[i][StringTable.Lookup(29300)]);
            // The total in words uses this header's own total.
            this.printRows[m][StringTable.Lookup(551943)] = this.amountFormatter.AmountInWords((this.HeaderRows[i][StringTable.Lookup(26979)] as double? ?? 0).ToString(StringTable.Lookup(686850)), this.HeaderRows[i][StringTable.Lookup(29300)]);
            this.printRows[m][StringTable.Lookup(29249)] = this.HeaderRows[i][StringTable.Lookup(29249)];
            this.printRows[m][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(this.HeaderRows[i][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
            this.printRows[m][StringTable.Lookup(26209)] = this.HeaderRows[i][StringTable.Lookup(26209)];
            this.printRows[m][StringTable.Lookup(26218)] = this.HeaderRows[i][StringTable.Lookup(26218)];
            this.printRows[m][StringTable.Lookup(26231)] = this.HeaderRows[i][StringTable.Lookup(26231)];
            this.printRows[m][StringTable.Lookup(26176)] = this.HeaderRows[i][StringTable.Lookup(26176)];
            this.printRows[m][StringTable.Lookup(26187)] = this.HeaderRows[i][StringTable.Lookup(26187)];
            this.printRows[m][StringTable.Lookup(26194)] = this.HeaderRows[i][StringTable.Lookup(26194)];
            this.printRows[m][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(this.HeaderRows[i][StringTable.Lookup(29185)].ToString().Trim(), dojd);
            this.printRows[m][StringTable.Lookup(24327)] = MainForm.FindDescriptionByCode(this.HeaderRows[i][StringTable.Lookup(30458)].ToString().Trim(), doix);
            MainForm.CopyRowFieldsSubset(this.printRows[m].Row, this.HeaderRows[i].Row);
            this.printRows[m].EndEdit();
            // The document number parameter is set again for each header. Each reader's rows are
            // appended to DetailTable; a failed query for one header is swallowed and that header
            // simply gets no lines.
            this.detailLinesCommand.Parameters[StringTable.Lookup(26899)].Value = this.HeaderRows[i][StringTable.Lookup(26899)];
            try
            {
                this.reportData.DetailTable.Load(this.detailLinesCommand.ExecuteReader());
            }
            catch { }
        }
        MainForm.ConnectionPrimary.Close();
        string description;
        // This second pass covers every line in detailLines, including lines already translated earlier.
        // A description that is already translated is looked up a second time.
        for (int i = 0; i < this.detailLines.Count; i++)
        {
            // Each line's 101158 code is replaced with its dojk description.
            description = MainForm.FindDescriptionByCode(this.detailLines[i][StringTable.Lookup(101158)].ToString().Trim(), dojk);
            this.detailLines[i][StringTable.Lookup(101158)] = description;
            try
            {
                // As before, an empty or non-numeric quantity becomes 0.
                quantity = double.Parse(this.detailLines[i][StringTable.Lookup(24908)].ToString());
            }
            catch
            {
                quantity = 0;
            }
            // Unlike the other two methods, the combined text is written for every line, including
            // those with zero quantity, which read as the formatted 0 followed by the description.
            this.detailLines[i][StringTable.Lookup(355484)] = quantity.ToString(MainForm.QuantityFormat) + StringTable.Lookup(675823) + description;
            // Only three item columns are copied here, against five in the other two methods, and
            // no line numbers or images are set.
            y = this.itemsView.Find(this.detailLines[i][StringTable.Lookup(24433)]);
            if (y != -1)
            {
                this.detailLines[i][StringTable.Lookup(100475)] = this.itemsView[y][StringTable.Lookup(355526)];
                this.detailLines[i][StringTable.Lookup(100422)] = this.itemsView[y][StringTable.Lookup(355538)];
                this.detailLines[i][StringTable.Lookup(355549)] = this.itemsView[y][StringTable.Lookup(355549)];
            }
            // Commits each line after its description, text and item fields are set.
            this.detailLines[i].EndEdit();
        }
    }
}
