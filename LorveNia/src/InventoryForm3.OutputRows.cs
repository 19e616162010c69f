/*
 * Turns header rows and their item lines in SourceLines into flattened report rows in outputRows,
 * where each kept item line fills a numbered slot of columns on a row. For each selected header it
 * adds a row, copies header fields and lookup descriptions, then walks SourceLines, writing each
 * kept line into the current slot and adding its amounts to running sums. Two line kinds pull
 * extra notes from database readers into the following slots. Whenever the slots run out, a
 * continuation row is opened that repeats the header fields. Header totals go on the header's last
 * row, and every row is then relabelled against the running row number; MainForm.ConnectionPrimary
 * is opened on demand and closed at the end.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using LorveNia;

#endregion

public partial class InventoryForm3 : BaseForm
{
    /// <summary>
    /// Builds report rows in outputRows for the current header row, or for every header row when
    /// checkBox3 is checked. One header can span several rows, because its item lines fill numbered
    /// column slots and a continuation row starts when the slot counter reaches MainForm.SlotsPerRow. When
    /// includeImages is true, each item's picture is fetched into its slot as well.
    /// </summary>
    private void FillOutputRows(bool includeImages)
    {
        MainForm.PopulateInvoiceAddress(Report);

        // rots and roms are fetched once and serve only as labels in front of the two descriptions
        // in the notes built for the 817739 line kind.
        string rots = MainForm.LookupString(StringTable.Lookup(910160));
        string roms = MainForm.LookupString(StringTable.Lookup(910166));
        string tvsec = "";

        OdbcDataReader lrm2;
        OdbcCommand cmd1 = new OdbcCommand();
        cmd1.Connection = MainForm.ConnectionPrimary;
        // The command text is two fixed fragments around MainForm.SelectedCode. Its two
        // parameters, a header value and an item code, are filled per header and per line before
        // each ExecuteReader.
        cmd1.CommandText = StringTable.Lookup(953370) + MainForm.SelectedCode + StringTable.Lookup(953512);
        cmd1.Parameters.Add(StringTable.Lookup(27644), OdbcType.NVarChar, 15);
        cmd1.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);

        // Prepared once with a header value and an item code as parameters. It is executed only
        // for lines of kind 707131, and its rows become grouped notes in the slots after the item.
        OdbcCommand demand_file_trns = new OdbcCommand();
        demand_file_trns.Connection = MainForm.ConnectionPrimary;
        demand_file_trns.CommandText = StringTable.Lookup(1219209);
        demand_file_trns.Parameters.Add(StringTable.Lookup(26899), OdbcType.NVarChar, 15);
        demand_file_trns.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);

        int ii;
        int nn;
        int dvfd;
        int ii_loopJmp;
        int slotNumber;
        int lastRow;
        int firstRow;
        int detailIndex;
        int rowNumber;
        // vsadcsa is the 1-based position of the current kept line within the header. Compared
        // with i, it decides whether a row that has just filled its last slot gets a continuation
        // row.
        int vsadcsa = 0;
        int i;
        int cnt = 0;
        int savedPosition = 0;
        double dr;
        double ad;
        double foc;
        double dcsc;
        double lq;
        double dy = 0;
        double ds = 0;
        double otherTotal = 0;
        bool cdf;

        string tst = "";
        string ctf;
        string dvsas;
        string noteText;
        string csanf;
        string rins2;
        string ksc;
        string csasdvd1;
        string rrm;
        string totalColumn;
        string cvscd;
        string vsed;
        string cvscd4;
        string imageColumn;

        try
        {
            // Any exception raised while clearing is swallowed, and building goes on with whatever
            // the table holds.
            inventoryData.faym[StringTable.Lookup(357222)].Clear();
        }
        catch
        {
        }

        // rowNumber is set once, before the header loop. It rises only when a continuation row is
        // opened, and each header's last row receives its current value.
        rowNumber = 1;
        // With checkBox3 checked the range covers every header, and the binding position is saved
        // so it can be restored after the loop. For an empty HeaderRows, lastRow is -1 and the
        // loop body never runs.
        if (checkBox3.Checked)
        {
            lastRow = HeaderRows.Count - 1;
            firstRow = 0;
            savedPosition = this.BindingContext[HeaderRows].Position;
            this.BindingContext[HeaderRows].Position = 0;
        }
        else
        {
            // Without checkBox3 only the header at the current binding position is processed.
            lastRow = this.BindingContext[HeaderRows].Position;
            firstRow = lastRow;
        }

        for (int jk = firstRow; jk <= lastRow; jk++)
        {
            if (checkBox3.Checked)
            {
                // The header binding position follows jk while the headers are processed and is
                // restored once all of them are done.
                this.BindingContext[HeaderRows].Position = jk;
            }

            // AddNew appends a row and makes it current, so the Position read next is the index nn
            // of the new row.
            this.BindingContext[outputRows].AddNew();
            nn = this.BindingContext[outputRows].Position;
            // dvfd is the index in dolk of the header's 29260 value, or -1 when it is absent. In
            // that case the dolk field copy is skipped here and on every continuation row.
            dvfd = dolk.Find(HeaderRows[jk][StringTable.Lookup(29260)]);
            MainForm.CopyAddressToRow(outputRows[nn].Row);
            outputRows[nn][StringTable.Lookup(26899)] = HeaderRows[jk][StringTable.Lookup(26899)];
            outputRows[nn][StringTable.Lookup(28719)] = HeaderRows[jk][StringTable.Lookup(28719)];
            outputRows[nn][StringTable.Lookup(26936)] = HeaderRows[jk][StringTable.Lookup(26936)];
            outputRows[nn][StringTable.Lookup(219652)] = HeaderRows[jk][StringTable.Lookup(219652)];
            outputRows[nn][StringTable.Lookup(350940)] = HeaderRows[jk][StringTable.Lookup(100232)];
            outputRows[nn][StringTable.Lookup(29514)] = HeaderRows[jk][StringTable.Lookup(29514)];
            outputRows[nn][StringTable.Lookup(29260)] = HeaderRows[jk][StringTable.Lookup(29260)];
            // Codes stored on the header are trimmed and replaced by their descriptions from the
            // matching list (FourthLookupList, FirstLookupList, dojd) before they are written.
            outputRows[nn][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
            outputRows[nn][StringTable.Lookup(26890)] = HeaderRows[jk][StringTable.Lookup(26890)];
            outputRows[nn][StringTable.Lookup(27245)] = HeaderRows[jk][StringTable.Lookup(27245)];
            outputRows[nn][StringTable.Lookup(26954)] = HeaderRows[jk][StringTable.Lookup(26954)];
            outputRows[nn][StringTable.Lookup(27020)] = HeaderRows[jk][StringTable.Lookup(27601)];
            outputRows[nn][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
            // The header value is parsed with int.Parse, so a value that is not an integer throws
            // here instead of being skipped.
            outputRows[nn][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(HeaderRows[jk][StringTable.Lookup(27886)].ToString()));
            outputRows[nn][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29185)].ToString().Trim(), dojd);
            outputRows[nn][StringTable.Lookup(26209)] = HeaderRows[jk][StringTable.Lookup(26209)];
            outputRows[nn][StringTable.Lookup(26218)] = HeaderRows[jk][StringTable.Lookup(26218)];
            outputRows[nn][StringTable.Lookup(350567)] = HeaderRows[jk][StringTable.Lookup(26176)];
            outputRows[nn][StringTable.Lookup(350580)] = HeaderRows[jk][StringTable.Lookup(26187)];
            outputRows[nn][StringTable.Lookup(350533)] = HeaderRows[jk][StringTable.Lookup(26963)];
            if (dvfd != -1)
            {
                MainForm.CopyRowFieldsAlternate(outputRows[nn].Row, dolk[dvfd].Row);
            }
            // This copy runs after the dolk copy, so any column that both calls write ends up with
            // the header's value.
            MainForm.CopyRowFieldsSubset(outputRows[nn].Row, HeaderRows[jk].Row);

            // The readers below need an open connection. It is opened only when it is closed, and
            // it is closed once, after every header is done.
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
            {
                MainForm.ConnectionPrimary.Open();
            }
            // The header's 26899 value is bound to UpdateCommand and to the header parameter of
            // both readers before its lines are read.
            UpdateCommand.Parameters[StringTable.Lookup(26899)].Value = HeaderRows[jk][StringTable.Lookup(26899)];
            cmd1.Parameters[StringTable.Lookup(27644)].Value = HeaderRows[jk][StringTable.Lookup(26899)];
            demand_file_trns.Parameters[StringTable.Lookup(26899)].Value = HeaderRows[jk][StringTable.Lookup(26899)];
            // i is the total count of source lines, including the lines dropped below. It is used
            // only in the end-of-line rollover test.
            i = SourceLines.Count;
            // The slot counter slotNumber is 1-based, and cnt numbers only the lines that have a
            // positive quantity. Both restart for each header.
            vsadcsa = 1;
            cnt = 0;
            slotNumber = 1;
            lq = 0;
            dy = 0;
            ds = 0;
            otherTotal = 0;

            for (ii = 0; ii < SourceLines.Count; ii++)
            {
                tst = SourceLines[ii][StringTable.Lookup(24433)].ToString();
                try
                {
                    // A quantity that cannot be parsed counts as 0, so a line with a non-empty
                    // item code and such a quantity is dropped.
                    dr = double.Parse(SourceLines[ii][StringTable.Lookup(24908)].ToString());
                }
                catch
                {
                    dr = 0;
                }

                // A line is kept when its quantity is nonzero or its item code is empty. A line
                // with an item code and a zero quantity takes no slot and adds to no total.
                if (dr != 0 || string.IsNullOrEmpty(tst))
                {
                    // Column names are built from a base name plus the slot number. For example,
                    // slot 3 writes to the base name followed by "3", so the report table must
                    // define columns for every slot up to SlotsPerRow.
                    ctf = StringTable.Lookup(24433) + slotNumber.ToString();
                    dvsas = StringTable.Lookup(28831) + slotNumber.ToString();
                    csanf = StringTable.Lookup(101158) + slotNumber.ToString();
                    ksc = StringTable.Lookup(24908) + slotNumber.ToString();
                    csasdvd1 = StringTable.Lookup(25750) + slotNumber.ToString();
                    rrm = StringTable.Lookup(27535) + slotNumber.ToString();
                    totalColumn = StringTable.Lookup(29684) + slotNumber.ToString();
                    cvscd = StringTable.Lookup(349962) + slotNumber.ToString();
                    cvscd4 = StringTable.Lookup(100253) + slotNumber.ToString();
                    vsed = StringTable.Lookup(29879) + slotNumber.ToString();
                    imageColumn = StringTable.Lookup(354325) + slotNumber.ToString();
                    // The item code and the line's own 28831 text go into the current slot. The
                    // same 28831 slot columns also receive the notes written into the slots that
                    // follow.
                    outputRows[nn][ctf] = SourceLines[ii][StringTable.Lookup(24433)];
                    outputRows[nn][dvsas] = SourceLines[ii][StringTable.Lookup(28831)];
                    // rins2 is the trimmed unit description of the line. It is reused at the end
                    // of each 817739 note below.
                    rins2 = MainForm.FindDescriptionByCode(SourceLines[ii][StringTable.Lookup(101158)].ToString().Trim(), dojk);
                    outputRows[nn][csanf] = rins2;
                    outputRows[nn][cvscd] = SourceLines[ii][StringTable.Lookup(27803)];
                    outputRows[nn][cvscd4] = SourceLines[ii][StringTable.Lookup(100253)];
                    if (dr > 0)
                    {
                        // With ShowLineNumbers the formatted quantity is written alone. Otherwise
                        // the separator and the unit description from csanf follow it; a quantity
                        // of 3, for example, becomes its formatted text, the separator and the
                        // unit description.
                        if (MainForm.ShowLineNumbers)
                        {
                            outputRows[nn][ksc] = dr.ToString(MainForm.DateTimeDisplayFormat);
                        }
                        else
                        {
                            outputRows[nn][ksc] = dr.ToString(MainForm.DateTimeDisplayFormat) + StringTable.Lookup(675823) + outputRows[nn][csanf].ToString().Trim();
                        }

                        cnt += 1;
                        outputRows[nn][vsed] = cnt.ToString();
                    }
                    else
                    {
                        // A negative quantity leaves the slot's quantity text blank, but the value
                        // is still added to ds and still enters the line total.
                        outputRows[nn][ksc] = "";
                    }

                    // ds and dy are declared outside the header loop and, like lq, are reset for
                    // each header.
                    ds += dr;
                    try
                    {
                        // An unparseable price counts as 0, which leaves the price column blank
                        // and makes the line total equal to minus foc.
                        ad = double.Parse(SourceLines[ii][StringTable.Lookup(25750)].ToString());
                    }
                    catch
                    {
                        ad = 0;
                    }

                    if (ad != 0)
                    {
                        outputRows[nn][csasdvd1] = ad.ToString(MainForm.ekjj);
                    }
                    else
                    {
                        outputRows[nn][csasdvd1] = "";
                    }

                    try
                    {
                        foc = double.Parse(SourceLines[ii][StringTable.Lookup(27535)].ToString());
                    }
                    catch
                    {
                        foc = 0;
                    }

                    // foc is added to dy for every kept line, including lines whose foc column
                    // stays blank because their quantity is not positive.
                    dy += foc;
                    if (dr > 0)
                    {
                        outputRows[nn][rrm] = foc.ToString(StringTable.Lookup(686850));
                    }
                    else
                    {
                        outputRows[nn][rrm] = "";
                    }

                    // The line total is quantity times price, rounded as a decimal with
                    // MainForm.DecimalPlaces and RoundingMode, minus foc. For example, quantity 3,
                    // price 2.5 and foc 1 give 7.5 − 1 = 6.5, which is added to lq.
                    dcsc = Convert.ToDouble(Math.Round(Convert.ToDecimal(dr * ad), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    dcsc -= foc;
                    lq += dcsc;
                    // The total is shown for any nonzero quantity, negative ones included, while
                    // foc is shown only for a positive quantity.
                    if (dr != 0)
                    {
                        outputRows[nn][totalColumn] = dcsc.ToString(StringTable.Lookup(686850));
                    }
                    else
                    {
                        outputRows[nn][totalColumn] = "";
                    }

                    // The money columns are blanked only after they are computed, so lq, dy and ds
                    // still accumulate when IsSynced is set.
                    if (MainForm.IsSynced)
                    {
                        outputRows[nn][rrm] = "";
                        outputRows[nn][csasdvd1] = "";
                        outputRows[nn][totalColumn] = "";
                    }

                    // Reader rows are grouped ekid at a time, one slot per group. With ekid 2 and
                    // rows a, b, c after an item in slot s, a goes to s+1, then a, separator, b
                    // overwrites it and the slot moves to s+2, where c starts a new note. The
                    // step-back is skipped, and the shared increment leaves the next line at s+3.
                    if (SourceLines[ii][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(707131))
                    {
                        // Moves past the item's own slot, so the first note lands in the next
                        // slot.
                        slotNumber += 1;
                        demand_file_trns.Parameters[StringTable.Lookup(24433)].Value = SourceLines[ii][StringTable.Lookup(24433)];
                        lrm2 = demand_file_trns.ExecuteReader();
                        ii_loopJmp = 0;
                        noteText = "";
                        while (lrm2.Read())
                        {
                            // Only the first row of a group starts a new note. Later rows of the
                            // same group are appended after a separator into the same slot.
                            if (ii_loopJmp == 0)
                            {
                                noteText = lrm2[StringTable.Lookup(25507)].ToString().Trim();
                            }
                            else
                            {
                                noteText = noteText + StringTable.Lookup(953536) + lrm2[StringTable.Lookup(25507)].ToString().Trim();
                            }

                            // When the slot counter passes SlotsPerRow, the current row is numbered and
                            // a continuation row is opened. The continuation row repeats the
                            // header fields, although a few of them (for example the one at the
                            // first row's line 117) are not copied again.
                            if (slotNumber > MainForm.SlotsPerRow)
                            {
                                outputRows[nn].EndEdit();
                                // The full row is stamped with the current row number before the
                                // new row is added, and rowNumber then advances for the
                                // continuation row.
                                outputRows[nn][StringTable.Lookup(98966)] = rowNumber;
                                outputRows[nn].EndEdit();
                                rowNumber += 1;
                                this.BindingContext[outputRows].AddNew();
                                nn = this.BindingContext[outputRows].Position;
                                MainForm.CopyAddressToRow(outputRows[nn].Row);

                                outputRows[nn][StringTable.Lookup(26899)] = HeaderRows[jk][StringTable.Lookup(26899)];
                                outputRows[nn][StringTable.Lookup(28719)] = HeaderRows[jk][StringTable.Lookup(28719)];
                                outputRows[nn][StringTable.Lookup(26936)] = HeaderRows[jk][StringTable.Lookup(26936)];
                                outputRows[nn][StringTable.Lookup(219652)] = HeaderRows[jk][StringTable.Lookup(219652)];
                                outputRows[nn][StringTable.Lookup(350940)] = HeaderRows[jk][StringTable.Lookup(100232)];
                                outputRows[nn][StringTable.Lookup(29260)] = HeaderRows[jk][StringTable.Lookup(29260)];
                                outputRows[nn][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
                                outputRows[nn][StringTable.Lookup(26890)] = HeaderRows[jk][StringTable.Lookup(26890)];
                                outputRows[nn][StringTable.Lookup(27245)] = HeaderRows[jk][StringTable.Lookup(27245)];
                                outputRows[nn][StringTable.Lookup(26954)] = HeaderRows[jk][StringTable.Lookup(26954)];
                                outputRows[nn][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
                                outputRows[nn][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(HeaderRows[jk][StringTable.Lookup(27886)].ToString()));
                                outputRows[nn][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29185)].ToString().Trim(), dojd);
                                outputRows[nn][StringTable.Lookup(26209)] = HeaderRows[jk][StringTable.Lookup(26209)];
                                outputRows[nn][StringTable.Lookup(26218)] = HeaderRows[jk][StringTable.Lookup(26218)];
                                outputRows[nn][StringTable.Lookup(350567)] = HeaderRows[jk][StringTable.Lookup(26176)];
                                outputRows[nn][StringTable.Lookup(350580)] = HeaderRows[jk][StringTable.Lookup(26187)];
                                outputRows[nn][StringTable.Lookup(350533)] = HeaderRows[jk][StringTable.Lookup(26963)];
                                if (dvfd != -1)
                                {
                                    MainForm.CopyRowFieldsAlternate(outputRows[nn].Row, dolk[dvfd].Row);
                                }

                                MainForm.CopyRowFieldsSubset(outputRows[nn].Row, HeaderRows[jk].Row);
                                // slotNumber is reset to 1 here, while the other two rollovers set it to
                                // 0 and then increment. Both forms leave the next write in slot 1.
                                slotNumber = 1;
                            }

                            dvsas = StringTable.Lookup(28831) + slotNumber.ToString();
                            outputRows[nn][dvsas] = noteText;
                            ii_loopJmp += 1;
                            // Once ekid rows have shared a slot, the counter restarts and the next
                            // reader row starts a fresh note in the next slot.
                            if (ii_loopJmp == MainForm.ekid)
                            {
                                ii_loopJmp = 0;
                                slotNumber += 1;
                            }
                        }

                        // If the last group ended exactly on an ekid boundary, slotNumber was already
                        // advanced past it. Stepping back here lets the shared increment at the
                        // end of the line land on the next free slot.
                        if (ii_loopJmp == 0)
                        {
                            // This also covers a reader that returns no rows: the earlier
                            // increment is undone, which puts slotNumber back on the item's own
                            // slot, so no empty slot is left.
                            slotNumber -= 1;
                        }

                        // The reader is closed before the next line executes a command on the same
                        // connection.
                        lrm2.Close();
                    }

                    // For kind 817739 each reader row fills one slot. Its note is an optional doka
                    // description with the rots label, an optional dokb description with the roms
                    // label, and then the row's quantity and rins2.
                    if (SourceLines[ii][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(817739))
                    {
                        slotNumber += 1;
                        cmd1.Parameters[StringTable.Lookup(24433)].Value = SourceLines[ii][StringTable.Lookup(24433)];
                        lrm2 = cmd1.ExecuteReader();
                        noteText = "";
                        while (lrm2.Read())
                        {
                            try
                            {
                                // From here dr holds the reader row's quantity. The line's own
                                // quantity was already added to ds, and the later line-kind branch
                                // parses dr again from its own column.
                                dr = double.Parse(lrm2[StringTable.Lookup(24908)].ToString());
                            }
                            catch
                            {
                                dr = 0;
                            }

                            noteText = "";
                            tvsec = MainForm.FindDescriptionByCode(lrm2[StringTable.Lookup(354218)].ToString().Trim(), doka);
                            if (!string.IsNullOrEmpty(tvsec))
                            {
                                // With both descriptions present the note reads rots, separator,
                                // first description, a joining separator, roms, separator, second
                                // description. With neither present, the note starts directly with
                                // the separator before the quantity.
                                noteText = rots + StringTable.Lookup(845115) + tvsec;
                            }

                            tvsec = MainForm.FindDescriptionByCode(lrm2[StringTable.Lookup(355759)].ToString().Trim(), dokb);
                            if (!string.IsNullOrEmpty(tvsec))
                            {
                                if (!string.IsNullOrEmpty(noteText))
                                {
                                    noteText = noteText + StringTable.Lookup(675818) + roms + StringTable.Lookup(845115) + tvsec;
                                }
                                else
                                {
                                    noteText = roms + StringTable.Lookup(845115) + tvsec;
                                }
                            }

                            noteText = noteText + StringTable.Lookup(893585) + dr.ToString(MainForm.DateTimeDisplayFormat) + StringTable.Lookup(675823) + rins2;
                            dvsas = StringTable.Lookup(28831) + slotNumber.ToString();
                            outputRows[nn][dvsas] = noteText;
                            // Here the test comes after the write and uses ==, so a note written
                            // into the last slot opens the next row at once.
                            if (slotNumber == MainForm.SlotsPerRow)
                            {
                                outputRows[nn].EndEdit();
                                outputRows[nn][StringTable.Lookup(98966)] = rowNumber;
                                outputRows[nn].EndEdit();
                                rowNumber += 1;
                                this.BindingContext[outputRows].AddNew();
                                nn = this.BindingContext[outputRows].Position;
                                MainForm.CopyAddressToRow(outputRows[nn].Row);

                                outputRows[nn][StringTable.Lookup(26899)] = HeaderRows[jk][StringTable.Lookup(26899)];
                                outputRows[nn][StringTable.Lookup(28719)] = HeaderRows[jk][StringTable.Lookup(28719)];
                                outputRows[nn][StringTable.Lookup(26936)] = HeaderRows[jk][StringTable.Lookup(26936)];
                                outputRows[nn][StringTable.Lookup(219652)] = HeaderRows[jk][StringTable.Lookup(219652)];
                                outputRows[nn][StringTable.Lookup(350940)] = HeaderRows[jk][StringTable.Lookup(100232)];
                                outputRows[nn][StringTable.Lookup(29260)] = HeaderRows[jk][StringTable.Lookup(29260)];
                                outputRows[nn][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
                                outputRows[nn][StringTable.Lookup(26890)] = HeaderRows[jk][StringTable.Lookup(26890)];
                                outputRows[nn][StringTable.Lookup(27245)] = HeaderRows[jk][StringTable.Lookup(27245)];
                                outputRows[nn][StringTable.Lookup(26954)] = HeaderRows[jk][StringTable.Lookup(26954)];
                                outputRows[nn][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
                                outputRows[nn][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(HeaderRows[jk][StringTable.Lookup(27886)].ToString()));
                                outputRows[nn][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29185)].ToString().Trim(), dojd);
                                outputRows[nn][StringTable.Lookup(26209)] = HeaderRows[jk][StringTable.Lookup(26209)];
                                outputRows[nn][StringTable.Lookup(26218)] = HeaderRows[jk][StringTable.Lookup(26218)];
                                outputRows[nn][StringTable.Lookup(350567)] = HeaderRows[jk][StringTable.Lookup(26176)];
                                outputRows[nn][StringTable.Lookup(350580)] = HeaderRows[jk][StringTable.Lookup(26187)];
                                outputRows[nn][StringTable.Lookup(350533)] = HeaderRows[jk][StringTable.Lookup(26963)];
                                if (dvfd != -1)
                                {
                                    MainForm.CopyRowFieldsAlternate(outputRows[nn].Row, dolk[dvfd].Row);
                                }

                                MainForm.CopyRowFieldsSubset(outputRows[nn].Row, HeaderRows[jk].Row);
                                // slotNumber is set to 0 and then incremented just below, so the next
                                // note lands in slot 1 of the new row.
                                slotNumber = 0;
                            }

                            // Each note advances one slot, and after a rollover this increment
                            // brings slotNumber from 0 to 1.
                            slotNumber += 1;
                        }

                        // This undoes the final increment of the loop so that slotNumber points at the
                        // last slot used. The shared slotNumber += 1 at the end of the line then moves
                        // it forward again.
                        slotNumber -= 1;
                        lrm2.Close();
                    }

                    // For these two line kinds, the alternate quantity is totalled into
                    // otherTotal. When the quantity is positive, it is shown with a unit taken
                    // from the itemsView row. The column 355927 is used when the item's column 101158
                    // matches, and 101158 otherwise.
                    if (SourceLines[ii][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(817730) || SourceLines[ii][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(721462))
                    {
                        try
                        {
                            // The alternate quantity comes from column 100266. If it cannot be
                            // parsed it counts as 0 and adds nothing.
                            dr = double.Parse(SourceLines[ii][StringTable.Lookup(100266)].ToString());
                        }
                        catch
                        {
                            dr = 0;
                        }

                        // otherTotal takes every parsed value, including negative ones, although
                        // text is written only for positive values.
                        otherTotal += dr;
                        if (dr > 0)
                        {
                            // The item is looked up in itemsView by item code. When nothing is
                            // found, the 100253 slot column keeps the raw value copied earlier for
                            // this line.
                            detailIndex = itemsView.Find(SourceLines[ii][StringTable.Lookup(24433)]);
                            if (detailIndex != -1)
                            {
                                if (SourceLines[ii][StringTable.Lookup(101158)].ToString().Trim() == itemsView[detailIndex][StringTable.Lookup(101158)].ToString().Trim())
                                {
                                    outputRows[nn][cvscd4] = dr.ToString(MainForm.DateTimeDisplayFormat) + StringTable.Lookup(675823) + MainForm.FindDescriptionByCode(itemsView[detailIndex][StringTable.Lookup(355927)].ToString().Trim(), dojk);
                                }
                                else
                                {
                                    outputRows[nn][cvscd4] = dr.ToString(MainForm.DateTimeDisplayFormat) + StringTable.Lookup(675823) + MainForm.FindDescriptionByCode(itemsView[detailIndex][StringTable.Lookup(101158)].ToString().Trim(), dojk);
                                }
                            }
                        }
                    }

                    if (includeImages)
                    {
                        selectImageCommand.Parameters[StringTable.Lookup(24433)].Value = SourceLines[ii][StringTable.Lookup(24433)];
                        try
                        {
                            // The ExecuteScalar result is cast to byte[]. Any exception from the
                            // query or the cast is swallowed, and the image column is left as it
                            // was.
                            outputRows[nn][imageColumn] = (byte[])selectImageCommand.ExecuteScalar();
                        }
                        catch
                        {
                        }
                    }

                    // With SlotsPerRow 4 and four source lines that are all kept, the fourth line
                    // sits in slot 4 with vsadcsa 4 and i 4, so no row is added after the last
                    // line. With a fifth source line, i is 5 and the row rolls over.
                    if (slotNumber == MainForm.SlotsPerRow & i > vsadcsa)
                    {
                        outputRows[nn].EndEdit();
                        outputRows[nn][StringTable.Lookup(98966)] = rowNumber;
                        outputRows[nn].EndEdit();
                        rowNumber += 1;
                        this.BindingContext[outputRows].AddNew();
                        nn = this.BindingContext[outputRows].Position;
                        MainForm.CopyAddressToRow(outputRows[nn].Row);

                        outputRows[nn][StringTable.Lookup(26899)] = HeaderRows[jk][StringTable.Lookup(26899)];
                        outputRows[nn][StringTable.Lookup(28719)] = HeaderRows[jk][StringTable.Lookup(28719)];
                        outputRows[nn][StringTable.Lookup(26936)] = HeaderRows[jk][StringTable.Lookup(26936)];
                        outputRows[nn][StringTable.Lookup(219652)] = HeaderRows[jk][StringTable.Lookup(219652)];
                        outputRows[nn][StringTable.Lookup(350940)] = HeaderRows[jk][StringTable.Lookup(100232)];
                        outputRows[nn][StringTable.Lookup(29260)] = HeaderRows[jk][StringTable.Lookup(29260)];
                        outputRows[nn][StringTable.Lookup(29300)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29300)].ToString().Trim(), FourthLookupList);
                        outputRows[nn][StringTable.Lookup(26890)] = HeaderRows[jk][StringTable.Lookup(26890)];
                        outputRows[nn][StringTable.Lookup(27245)] = HeaderRows[jk][StringTable.Lookup(27245)];
                        outputRows[nn][StringTable.Lookup(26954)] = HeaderRows[jk][StringTable.Lookup(26954)];
                        outputRows[nn][StringTable.Lookup(29191)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29191)].ToString().Trim(), FirstLookupList);
                        outputRows[nn][StringTable.Lookup(27886)] = MainForm.NormalizeDayOffset(int.Parse(HeaderRows[jk][StringTable.Lookup(27886)].ToString()));
                        outputRows[nn][StringTable.Lookup(29185)] = MainForm.FindDescriptionByCode(HeaderRows[jk][StringTable.Lookup(29185)].ToString().Trim(), dojd);
                        outputRows[nn][StringTable.Lookup(26209)] = HeaderRows[jk][StringTable.Lookup(26209)];
                        outputRows[nn][StringTable.Lookup(26218)] = HeaderRows[jk][StringTable.Lookup(26218)];
                        outputRows[nn][StringTable.Lookup(350567)] = HeaderRows[jk][StringTable.Lookup(26176)];
                        outputRows[nn][StringTable.Lookup(350580)] = HeaderRows[jk][StringTable.Lookup(26187)];
                        outputRows[nn][StringTable.Lookup(350533)] = HeaderRows[jk][StringTable.Lookup(26963)];
                        if (dvfd != -1)
                        {
                            MainForm.CopyRowFieldsAlternate(outputRows[nn].Row, dolk[dvfd].Row);
                        }

                        MainForm.CopyRowFieldsSubset(outputRows[nn].Row, HeaderRows[jk].Row);
                        // Set to 0 so that the shared increment just below starts the new row at
                        // slot 1.
                        slotNumber = 0;
                    }

                    // Every kept line leaves slotNumber one past the last slot it used, and
                    // vsadcsa moves to the position of the next kept line.
                    slotNumber += 1;
                    vsadcsa += 1;
                }
            }

            try
            {
                // If the flag is missing or not a bool it counts as false, and the header's 26987
                // amount is then subtracted from lq.
                cdf = (bool)HeaderRows[jk][StringTable.Lookup(27548)];
            }
            catch
            {
                cdf = false;
            }

            foc = 0;
            dcsc = 0;
            try
            {
                // foc and dcsc are reused for header amounts read by a direct cast to double. A
                // null or non-double value leaves them at 0.
                foc = (double)HeaderRows[jk][StringTable.Lookup(26987)];
            }
            catch { }

            try
            {
                dcsc = (double)HeaderRows[jk][StringTable.Lookup(26881)];
            }
            catch { }

            // Adding dy back cancels the foc already taken from each line total, so lq is the
            // rounded gross minus header 26881, minus header 26987 unless the flag is set. For
            // example, line total 6.5, dy 1, 26881 of 2 and 26987 of 3 with the flag false give
            // 6.5 − 2 + 1 − 3 = 2.5.
            lq = lq - dcsc + dy;
            if (!cdf)
            {
                lq -= foc;
            }

            // Totals are written only to the header's last row nn, which is the newest
            // continuation row when one was opened.
            outputRows[nn][StringTable.Lookup(26693)] = HeaderRows[jk][StringTable.Lookup(26693)];
            outputRows[nn][StringTable.Lookup(26987)] = HeaderRows[jk][StringTable.Lookup(26987)];
            outputRows[nn][StringTable.Lookup(26881)] = HeaderRows[jk][StringTable.Lookup(26881)];
            outputRows[nn][StringTable.Lookup(29652)] = lq;
            outputRows[nn][StringTable.Lookup(26979)] = HeaderRows[jk][StringTable.Lookup(26979)];
            outputRows[nn][StringTable.Lookup(98966)] = rowNumber;
            // AmountInWords receives the header's trimmed 26979 text and the raw 29300 code, not
            // the description that was written on the first row.
            outputRows[nn][StringTable.Lookup(29575)] = amountFormatter.AmountInWords(HeaderRows[jk][StringTable.Lookup(26979)].ToString().Trim(), HeaderRows[jk][StringTable.Lookup(29300)]);

            // With IsSynced the totals are zeroed after they are written. The ds and otherTotal
            // columns written below are not affected.
            if (MainForm.IsSynced)
            {
                outputRows[nn][StringTable.Lookup(26693)] = 0;
                outputRows[nn][StringTable.Lookup(26987)] = 0;
                outputRows[nn][StringTable.Lookup(26881)] = 0;
                outputRows[nn][StringTable.Lookup(29652)] = 0;
                outputRows[nn][StringTable.Lookup(26979)] = 0;
                outputRows[nn][StringTable.Lookup(29575)] = "";
            }

            // ds and otherTotal are each written to two columns.
            outputRows[nn][StringTable.Lookup(350916)] = ds;
            outputRows[nn][StringTable.Lookup(350928)] = otherTotal;
            outputRows[nn][StringTable.Lookup(350543)] = ds;
            outputRows[nn][StringTable.Lookup(350557)] = otherTotal;
            outputRows[nn].EndEdit();

            // Every row in outputRows is relabelled after each header, so with several headers the
            // earlier rows end up with the latest rowNumber. A single header filling two rows
            // gives 1, separator, 2 and then 2, separator, 2.
            for (ii = 0; ii < outputRows.Count; ii++)
            {
                outputRows[ii][StringTable.Lookup(220774)] = (ii + 1).ToString() + StringTable.Lookup(666557) + rowNumber;
                outputRows[ii].EndEdit();
            }
        }

        // The connection is closed here even if it was already open when the method started.
        MainForm.ConnectionPrimary.Close();
        if (checkBox3.Checked)
        {
            // Only the all-headers path moved the header position, so only that path restores it.
            this.BindingContext[HeaderRows].Position = savedPosition;
        }
    }
}
