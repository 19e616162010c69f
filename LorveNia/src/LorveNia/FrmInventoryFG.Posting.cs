/*
 * Builds the print and detail report tables for the transaction at the current position of xha,
 * and posts that transaction's stock, serial and ledger effects. GenerateReport and
 * GenerateDetailReport only fill in-memory views: xhf, and dvInventoryOrderR with
 * dvInventoryOrderDetailR. ProcessConsumption, UpdateSerialStock and ProcessPayroll write through
 * commands that run inside FrmMain.pTransaction. Each of those writes is skipped once
 * bTransactionOk is false, and a failing write goes to RollbackTransaction. The shared reader
 * field xed is reused by several methods, so each use closes it before the next method opens it
 * again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmInventoryFG : MDIForm
    {
        /// <summary>
        /// Fills xhf with print rows for the current xha transaction. Each row repeats the header
        /// fields and holds numbered slots (J_ITEM1, J_ITEM2, ...) for item lines, serial lists or
        /// design/color breakdowns. piR is the next free slot; once it would pass
        /// FrmMain.piReportLine, BreakReportRow starts a continuation row and piR restarts.
        /// </summary>
        private void GenerateReport()
        {
            RepAccount repA;
            string strDesign;
            string strColor;
            string psDescription = "";

            OdbcCommand sqlS2;
            OdbcCommand sqlS;
            OdbcCommand sqlSA;
            OdbcDataReader reader2;
            repA = pRep;
            FrmMain.SetReportLines(repA);
            // These two labels prefix the design and color parts of each "S" breakdown line.
            strDesign = FrmMain.GetWord("108435");
            strColor = FrmMain.GetWord("108408");

            // ConnectionStd is opened here only if closed, but is closed unconditionally at the
            // end of the method.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            sqlS2 = new OdbcCommand {Connection = FrmMain.ConnectionStd};
            // Counts the transaction's ITEMTR lines into piTotal; the slot-full check near the end
            // of the line loop breaks rows only while piTotal exceeds piOrder.
            sqlS2.CommandText = "SELECT COUNT(*) FROM ITEMTR WHERE TRANSID = ?";
            sqlS2.Parameters.Add("psCode", OdbcType.NVarChar, 15);

            sqlSA = new OdbcCommand();
            sqlSA.Connection = FrmMain.ConnectionStd;
            // Returns the unit, design and color rows of one serial for "S" lines; the text of
            // FrmMain.pszFalse is spliced in right after the first marker, so the final SQL
            // depends on it.
            sqlSA.CommandText = "SELECT J_UNITS, DesignId, COLOR_PARM FROM ITEMSERIAL WHERE TRANSID = ?" + FrmMain.pszFalse + " AND I_SERIAL = ? ORDER BY J_LINE";
            sqlSA.Parameters.Add("TRANSID", OdbcType.NVarChar, 15);
            sqlSA.Parameters.Add("I_SERIAL", OdbcType.NVarChar, 40);

            sqlS = new OdbcCommand();
            sqlS.Connection = FrmMain.ConnectionStd;
            // Lists the codes of one serial for "N" lines, sorted so they print in code order.
            sqlS.CommandText = "SELECT J_CODE FROM ITEMSERIAL WHERE TRANSID = ? AND I_SERIAL = ? ORDER BY J_CODE";
            sqlS.Parameters.Add("TRANSID_S", OdbcType.NVarChar, 15);
            sqlS.Parameters.Add("I_SERIAL", OdbcType.NVarChar, 40);

            int piRows; int piCount; int piR; int piWH; int piLine; int piIndex; int piC; int piOrder = 0; int piTotal = 0;
            double cost; double dValue; double pfBalance = 0; double nstock = 0;
            DateTime vieSje = DateTime.Today;
            string psQ;
            string psItem;
            string psItem2;
            string psGroup;
            string psGroup2;
            string psGCode;
            string psCost;
            string psItemName;
            string psSerials;
            if (dsInventory1.Tables["IR"].Rows.Count > 0)
            {
                // A failed clear is ignored and the old IR rows remain.
                try { dsInventory1.Tables["IR"].Clear(); } catch {}
            }
            // piLine numbers the printed rows from 1 and is incremented by BreakReportRow.
            piLine = 1; piIndex = this.BindingContext[xha].Position;
            // Runs exactly once, for the row at the binding position of xha.
            for (piC = piIndex; piC <= piIndex; piC++)
            {
                this.BindingContext[xhf].AddNew(); piRows = this.BindingContext[xhf].Position;
                xhf[piRows]["transactionID"] = xha[piC]["TRANSID"];
                // If J_DATE is not a DateTime (for example DBNull), the row shows today's date
                // instead.
                try { vieSje = (DateTime)xha[piC]["J_DATE"]; }
                catch { }
                xhf[piRows]["Text2"] = vieSje.ToLongDateString();
                xhf[piRows]["J_PARM1_ADD"] = FrmMain.GetDescription(xha[piC]["J_PACKET"].ToString().Trim(), xgf);
                xhf[piRows]["J_COMMENT"] = FrmMain.GetDescription(xha[piC]["J_DIALOG"].ToString().Trim(), xge);
                xhf[piRows]["J_ACCOUNT"] = FrmMain.GetDescription(xha[piC]["J_ACCOUNT"].ToString().Trim(), xgd);
                xhf[piRows]["J_MOVE"] = xha[piC]["J_MOVEMENT"];
                // All four commands are keyed on the same TRANSID; pMyOdbcCommand2 supplies the
                // line rows read through xed.
                pMyOdbcCommand2.Parameters["TRANSID"].Value = xha[piC]["TRANSID"];
                sqlS2.Parameters["psCode"].Value = xha[piC]["TRANSID"];
                sqlSA.Parameters["TRANSID"].Value = xha[piC]["TRANSID"];
                sqlS.Parameters["TRANSID_S"].Value = xha[piC]["TRANSID"];
                // If the count fails, piTotal stays 0 and the slot-full check after each line
                // never breaks a row.
                try { piTotal = int.Parse(sqlS2.ExecuteScalar().ToString()); }
                catch { }
                xed = pMyOdbcCommand2.ExecuteReader();
                piR = 1;
                while (xed.Read())
                {
                    // Lines marked "E" write nothing, but piR and piOrder still advance for them
                    // at the end of the loop, so their slot stays empty.
                    if (!(xed["J_COLLECT"].ToString().Trim() == "E"))
                    {
                        // Column names are built from the slot number; with piR = 3 the line goes
                        // to I_SERIAL3, J_ITEM3, ITEMID3, J_UNITS3, J_BALANCE3, J_AMOUNT_BL3 and
                        // J_COST3.
                        psQ = "I_SERIAL" + piR.ToString(); psItem = "J_ITEM" + piR.ToString(); psItem2 = "ITEMID" + piR.ToString();
                        psGroup = "J_UNITS" + piR.ToString(); psGroup2 = "J_BALANCE" + piR.ToString(); psGCode = "J_AMOUNT_BL" + piR.ToString();
                        psCost = "J_COST" + piR.ToString();
                        xhf[piRows][psQ] = xed["I_SERIAL"];
                        xhf[piRows][psItem] = xed["J_ITEM"];
                        psItemName = FrmMain.GetDescription(xed["ITEMID"].ToString().Trim(), xgl);
                        xhf[piRows][psItem2] = psItemName;
                        try { dValue = double.Parse(xed["J_UNITS"].ToString()); }
                        catch { dValue = 0; }
                        // pfBalance totals J_UNITS over all non-"E" lines and is written to "cost"
                        // on the last row only.
                        xhf[piRows][psGroup] = dValue.ToString(FrmMain.pszNumberF0); pfBalance += dValue;
                        try { dValue = double.Parse(xed["J_UNITS_BL"].ToString()); }
                        catch { dValue = 0; }
                        xhf[piRows][psGroup2] = dValue.ToString(FrmMain.pszNumberF0);
                        try { cost = double.Parse(xed["J_AMOUNT_BL"].ToString()); }
                        catch { cost = 0; }
                        xhf[piRows][psGCode] = cost.ToString("N2");
                        // "N" lines list their serial codes in the slots after the line,
                        // FrmMain.piSerial codes per slot. Example with piSerial = 3 and codes a,
                        // b, c, d: the next slot gets "a, b, c" and the one after gets "d".
                        if (xed["J_COLLECT"].ToString().Trim() == "N")
                        {
                            // piR now points to the first slot after the line's own slot.
                            piR++; sqlS.Parameters["I_SERIAL"].Value = xed["I_SERIAL"];
                            reader2 = sqlS.ExecuteReader();
                            piCount = 0; psSerials = "";
                            while (reader2.Read())
                            {
                                // piCount == 0 starts a new slot, so the accumulated text is
                                // replaced, not appended.
                                if (piCount == 0)
                                {
                                    psSerials = reader2["J_CODE"].ToString().Trim();
                                }
                                else
                                {
                                    psSerials = psSerials + ", " + reader2["J_CODE"].ToString().Trim();
                                }
                                // Checked before writing, so a code never lands in a slot past
                                // FrmMain.piReportLine.
                                if (piR > FrmMain.piReportLine)
                                {
                                    BreakReportRow(ref piRows, ref piLine, piC);
                                    piR = 1;
                                }
                                psItem = "J_ITEM" + piR.ToString();
                                // The slot is rewritten with the growing list on every code, so it
                                // always holds the codes gathered so far.
                                xhf[piRows][psItem] = psSerials;
                                // When the last slot of the row receives its final code, the row
                                // is broken right away. piR becomes 0, and the increment below
                                // makes it 1 for the next code.
                                if (piR == FrmMain.piReportLine && piCount + 1 == FrmMain.piSerial)
                                {
                                    BreakReportRow(ref piRows, ref piLine, piC);
                                    piR = 0;
                                }
                                if (++piCount == FrmMain.piSerial)
                                {
                                    piCount = 0; piR++;
                                }
                            }
                            // When the last slot was exactly filled, or no codes came back, piR
                            // points one past the last used slot. Stepping back lets the loop's
                            // closing increment land on the right slot.
                            if (piCount == 0) { piR--; }
                            reader2.Close();
                        }
                        // "S" lines print one slot per ITEMSERIAL row, for example "<design
                        // label>: D1; <color label>: Red - 4 Box". A missing design or color part
                        // is left out along with its separator.
                        if (xed["J_COLLECT"].ToString().Trim() == "S")
                        {
                            piR++; sqlSA.Parameters["I_SERIAL"].Value = xed["I_SERIAL"];
                            reader2 = sqlSA.ExecuteReader();
                            psSerials = "";
                            while (reader2.Read())
                            {
                                try { dValue = double.Parse(reader2["J_UNITS"].ToString()); }
                                catch { dValue = 0; }
                                // Reset for each row so parts of the previous serial row never
                                // carry over.
                                psSerials = "";
                                psDescription = FrmMain.GetDescription(reader2["DesignId"].ToString().Trim(), xgo);
                                if (!string.IsNullOrEmpty(psDescription))
                                {
                                    psSerials = strDesign + ": " + psDescription;
                                }
                                psDescription = FrmMain.GetDescription(reader2["COLOR_PARM"].ToString().Trim(), xgp);
                                if (!string.IsNullOrEmpty(psDescription))
                                {
                                    if (!string.IsNullOrEmpty(psSerials)) { psSerials = psSerials + "; " + strColor + ": " + psDescription; }
                                    else { psSerials = strColor + ": " + psDescription; }
                                }
                                psSerials = psSerials + " - " + dValue.ToString(FrmMain.pszNumberF0) + " " + psItemName;
                                if (piR > FrmMain.piReportLine)
                                {
                                    BreakReportRow(ref piRows, ref piLine, piC);
                                    piR = 1;
                                }
                                psItem = "J_ITEM" + piR.ToString();
                                xhf[piRows][psItem] = psSerials;
                                // Same early break as for "N" lines: the full row is closed at
                                // once, and piR restarts at 1 after the increment below.
                                if (piR == FrmMain.piReportLine)
                                {
                                    BreakReportRow(ref piRows, ref piLine, piC);
                                    piR = 0;
                                }
                                piR++;
                            }
                            // Undoes the extra advance of the last iteration; with no rows
                            // returned, the increment before the query and this decrement cancel
                            // out.
                            piR--; reader2.Close();
                        }
                        // "B" and "L" lines add Q_COST to nstock and print it in the line's own
                        // J_COSTn slot. The unit text comes from DIM_ID when the line's item
                        // equals the item stored in xgz for the serial, and from the xgz item
                        // otherwise.
                        if ((xed["J_COLLECT"].ToString().Trim() == "B") || (xed["J_COLLECT"].ToString().Trim() == "L"))
                        {
                            try { dValue = double.Parse(xed["Q_COST"].ToString()); }
                            catch { dValue = 0; }
                            nstock += dValue;
                            piWH = xgz.Find(xed["I_SERIAL"]);
                            // When the serial is not in xgz, the cost slot stays empty, but nstock
                            // has already been increased.
                            if (piWH != -1)
                            {
                                if (xed["ITEMID"].ToString().Trim() == xgz[piWH]["ITEMID"].ToString().Trim())
                                {
                                    xhf[piRows][psCost] = dValue.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(xgz[piWH]["DIM_ID"].ToString().Trim(), xgl);
                                }
                                else
                                {
                                    xhf[piRows][psCost] = dValue.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(xgz[piWH]["ITEMID"].ToString().Trim(), xgl);
                                }
                            }
                        }
                        // Breaks the row when the line filled the last slot, but only while
                        // piTotal exceeds piOrder, the number of lines read before this one.
                        if ((piR == FrmMain.piReportLine) & (piTotal > piOrder))
                        {
                            BreakReportRow(ref piRows, ref piLine, piC);
                            piR = 0;
                        }
                    }
                    piR++; piOrder++;
                }
                // Only the last row of the transaction receives PrintLine, the cost totals and its
                // line number here; continuation rows got their number in BreakReportRow.
                xed.Close(); xhf[piRows]["PrintLine"] = xha[piC]["J_PRINTLINE"]; xhf[piRows]["Text1"] = piLine;
                xhf[piRows]["LineCost"] = xem.StrNumber(xha[piC]["J_PRINTLINE"].ToString().Trim());
                xhf[piRows]["cost"] = pfBalance; xhf[piRows]["nstock"] = nstock;
                // A failing commit is reported in a message box and the loop ends normally.
                try { xhf[piRows].EndEdit(); }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Closes the current report row with its number and opens a continuation row with the
        /// header of transaction piC.
        /// </summary>
        private void BreakReportRow(ref int piRows, ref int piLine, int piC)
        {
            // EndEdit commits the filled slots. Setting Text1 afterwards opens a new edit, which
            // the second EndEdit commits.
            xhf[piRows].EndEdit(); xhf[piRows]["Text1"] = piLine;
            xhf[piRows].EndEdit(); piLine++;
            // Because piRows is passed by ref, the caller's following slot writes go into this new
            // row.
            this.BindingContext[xhf].AddNew(); piRows = this.BindingContext[xhf].Position;
            xhf[piRows]["transactionID"] = xha[piC]["TRANSID"];
            xhf[piRows]["Text2"] = xha[piC]["J_DATE"];
            xhf[piRows]["J_PARM1_ADD"] = FrmMain.GetDescription(xha[piC]["J_PACKET"].ToString().Trim(), xgf);
            xhf[piRows]["J_COMMENT"] = FrmMain.GetDescription(xha[piC]["J_DIALOG"].ToString().Trim(), xge);
            xhf[piRows]["J_ACCOUNT"] = FrmMain.GetDescription(xha[piC]["J_ACCOUNT"].ToString().Trim(), xgd);
        }

        /// <summary>
        /// Builds one header row in dvInventoryOrderR from the current xha row. It then adds a
        /// detail row in dvInventoryOrderDetailR for each xei line that passes a serial filter.
        /// </summary>
        private void GenerateDetailReport()
        {
            double dUnits = 0;
            string psSerial = "";
            string psLastSerial = "";
            string psItemName;
            int piRow;
            int piPos;
            // Both report tables are emptied first, so only this transaction is shown; a failing
            // clear is ignored.
            try { dsInventoryR1.Tables["InventoryH"].Clear(); } catch {}
            try { dsInventoryR1.Tables["InventoryD"].Clear(); } catch {}
            this.BindingContext[dvInventoryOrderR].AddNew();
            piRow = this.BindingContext[dvInventoryOrderR].Position;
            piPos = this.BindingContext[xha].Position;
            dvInventoryOrderR[piRow]["TRANSID"] = xha[piPos]["TRANSID"];
            dvInventoryOrderR[piRow]["J_DATE"] = xha[piPos]["J_DATE"];
            dvInventoryOrderR[piRow]["J_PACKET"] = FrmMain.GetDescription(xha[piPos]["J_PACKET"].ToString().Trim(), xgf);
            dvInventoryOrderR[piRow]["J_COMMENT"] = FrmMain.GetDescription(xha[piPos]["J_DIALOG"].ToString().Trim(), xge);
            dvInventoryOrderR[piRow]["J_ACCOUNT"] = FrmMain.GetDescription(xha[piPos]["J_ACCOUNT"].ToString().Trim(), xgd);
            dvInventoryOrderR[piRow]["J_MOVEMENT"] = xha[piPos]["J_MOVEMENT"];
            dvInventoryOrderR[piRow]["J_PRINTLINE"] = xha[piPos]["J_PRINTLINE"];
            dvInventoryOrderR[piRow].EndEdit();
            // Filter, traced on lines [A, 5 units], ["", 0], [B, 0], ["", 0]. A is kept and
            // remembered, and the blank line after it is kept as a continuation. B has zero units,
            // so it is dropped and clears the memory, which also drops the blank line after it.
            for (int cc = 0; cc < xei.Count; cc++)
            {
                psSerial = xei[cc]["I_SERIAL"].ToString();
                try { dUnits = double.Parse(xei[cc]["J_UNITS"].ToString()); }
                catch { dUnits = 0; }
                // Blank-serial lines are skipped unless they follow a line with units.
                if (string.IsNullOrEmpty(psSerial) && string.IsNullOrEmpty(psLastSerial))
                {
                    continue;
                }
                if (dUnits == 0)
                {
                    if (!string.IsNullOrEmpty(psSerial))
                    {
                        psLastSerial = "";
                        continue;
                    }
                }
                else
                {
                    psLastSerial = psSerial;
                }
                this.BindingContext[dvInventoryOrderDetailR].AddNew();
                piRow = this.BindingContext[dvInventoryOrderDetailR].Position;
                dvInventoryOrderDetailR[piRow]["TRANSID"] = xha[piPos]["TRANSID"];
                dvInventoryOrderDetailR[piRow]["I_SERIAL"] = xei[cc]["I_SERIAL"];
                dvInventoryOrderDetailR[piRow]["J_ITEM"] = xei[cc]["J_ITEM"];
                psItemName = FrmMain.GetDescription(xei[cc]["ITEMID"].ToString().Trim(), xgl);
                dvInventoryOrderDetailR[piRow]["ITEMID"] = psItemName;
                dvInventoryOrderDetailR[piRow]["J_COST"] = xei[cc]["J_COST"];
                dvInventoryOrderDetailR[piRow]["J_PRICE"] = xei[cc]["J_PRICE"];
                try { dUnits = double.Parse(xei[cc]["J_UNITS"].ToString()); }
                catch { dUnits = 0; }
                // Negative or zero units keep the row but blank all quantity and amount columns.
                if (dUnits > 0)
                {
                    dvInventoryOrderDetailR[piRow]["J_UNITS"] = xei[cc]["J_UNITS"];
                    dvInventoryOrderDetailR[piRow]["Q_COST"] = xei[cc]["Q_COST"];
                    dvInventoryOrderDetailR[piRow]["J_UNITS_BL"] = xei[cc]["J_UNITS_BL"];
                    dvInventoryOrderDetailR[piRow]["J_AMOUNT_BL"] = xei[cc]["J_AMOUNT_BL"];
                }
                else
                {
                    dvInventoryOrderDetailR[piRow]["J_UNITS"] = DBNull.Value;
                    dvInventoryOrderDetailR[piRow]["Q_COST"] = DBNull.Value;
                    dvInventoryOrderDetailR[piRow]["J_UNITS_BL"] = DBNull.Value;
                    dvInventoryOrderDetailR[piRow]["J_AMOUNT_BL"] = DBNull.Value;
                }
                dvInventoryOrderDetailR[piRow].EndEdit();
            }
        }

        /// <summary>
        /// Re-costs the TRAPROD line of psSerial after adding tQ units at itemPrice. The costing
        /// method comes from J_LINES of the serial's xgz entry, or from FrmMain.piCost when the
        /// entry is missing, J_LINES is unreadable or J_LINES is 4.
        /// </summary>
        private void ProcessConsumption(double tQ, double tQ2, double itemPrice, string psSerial)
        {
            double stdCost = 0;
            double tC = 0;
            double noCost = 0;
            double unitT = 0;
            double cost = 0;
            double marca = 0;
            int piLineId = -1;
            int noCost2 = 0;
            int noCost4 = xgz.Find(psSerial);
            if (noCost4 != -1)
            {
                try
                {
                    noCost2 = int.Parse(xgz[noCost4]["J_LINES"].ToString().Trim());
                }
                catch
                {
                    noCost2 = FrmMain.piCost;
                }

                // Method 3 also needs the standard cost; if J_STDCOST cannot be parsed, stdCost
                // stays 0.
                if (noCost2 == 3)
                {
                    try
                    {
                        stdCost =
                            (double.Parse(xgz[noCost4]["J_STDCOST"].ToString()));
                    }
                    catch {}
                }
                else if (noCost2 == 4)
                {
                    noCost2 = FrmMain.piCost;
                }
            }
            else
            {
                noCost2 = FrmMain.piCost;
            }

            pMyOdbcCommandTrackingSerial.Parameters["I_SERIAL"].Value = psSerial;
            xed = pMyOdbcCommandTrackingSerial.ExecuteReader();
            // If several rows come back, each overwrites the previous values, so the last row
            // decides tC, unitT, cost and piLineId.
            while (xed.Read())
            {
                try
                {
                    tC = double.Parse(xed["J_AMOUNT_TR"].ToString());
                }
                catch
                {
                    tC = 0;
                }

                try
                {
                    unitT = double.Parse(xed["J_STOCK"].ToString());
                }
                catch
                {
                    unitT = 0;
                }

                try
                {
                    cost = double.Parse(xed["J_AMOUNT_ST"].ToString());
                }
                catch
                {
                    cost = 0;
                }

                piLineId = int.Parse(xed["J_LINE"].ToString());
            }

            xed.Close();
            // No TRAPROD line was found for this serial, so the transaction is rolled back and bTransactionOk
            // is cleared. The steps below still run, but every write is guarded by bTransactionOk, so none of
            // them executes.
            if (piLineId == -1)
            {
                bTransactionOk = false;
                FrmMain.pTransaction.Rollback();
                System.Windows.Forms.MessageBox.Show(
                    FrmMain.GetWord("46324") + " " + psSerial + " !",
                    FrmMain.psTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            try
            {
                // marca is the value of the added units. Example: tQ = 5 and itemPrice = 30 give
                // 150.
                marca = System.Math.Round((tQ*itemPrice), FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                marca = 0;
            }

            try
            {
                // Weighted average of existing and added stock. Continuing the example with cost =
                // 100 and unitT = 10: (100 + 150) / (10 + 5) = 16.67 at two decimals.
                noCost = System.Math.Round(((cost + marca)/(unitT + tQ)), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                noCost = 0;
            }

            // Double division by zero yields NaN or infinity instead of throwing, so the catch
            // above cannot handle it; both cases fall back to 0.
            if (double.IsNaN(noCost) | double.IsInfinity(noCost))
            {
                noCost = 0;
            }

            // OdbcCommand binds each ? by its position in the Parameters collection, not by name.
            // The column order in these statements must match the collection order. For a method
            // value outside 0 to 3 no case runs, and xdi keeps its previous CommandText and cost
            // and unit values.
            switch (noCost2)
            {
                case 0:
                    {
                        // A zero or negative tracked amount sets cost only, with zero units:
                        // noCost when positive, otherwise itemPrice.
                        if ((tC == 0) | (tC < 0))
                        {
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ?, J_COST_EX = ?, J_UNITS_IN = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ?";
                            if (noCost > 0)
                            {
                                xdi.Parameters["J_COST_IN"].Value = noCost; xdi.Parameters["J_COST_EX"].Value = noCost;
                            }
                            else
                            {
                                xdi.Parameters["J_COST_IN"].Value = itemPrice; xdi.Parameters["J_COST_EX"].Value = itemPrice;
                            }

                            xdi.Parameters["J_UNITS_IN"].Value = 0; xdi.Parameters["J_UNITS_EX"].Value = 0;
                        }
                        else
                        {
                            // With a positive tracked amount the database rounds marca to
                            // FrmMain.pszRoundDecimal, and tQ goes in as both inbound and outbound
                            // units.
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ROUND(?, " + FrmMain.pszRoundDecimal + "), J_COST_EX = ROUND(?, " + FrmMain.pszRoundDecimal + "), J_UNITS_IN = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ?";
                            xdi.Parameters["J_COST_EX"].Value = marca;
                            xdi.Parameters["J_UNITS_EX"].Value = tQ;
                            xdi.Parameters["J_COST_IN"].Value = marca;
                            xdi.Parameters["J_UNITS_IN"].Value = tQ;
                        }

                        break;
                    }

                // Method 1 sets only the inbound side; the outbound cost and units are always 0.
                case 1:
                    {
                        if ((tC == 0) | (tC < 0))
                        {
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ?, J_UNITS_IN = ?, J_COST_EX = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ?";
                            if (noCost > 0)
                            {
                                xdi.Parameters["J_COST_IN"].Value = noCost;
                            }
                            else
                            {
                                xdi.Parameters["J_COST_IN"].Value = itemPrice;
                            }

                            xdi.Parameters["J_UNITS_IN"].Value = 0;
                        }
                        else
                        {
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ROUND(?, " + FrmMain.pszRoundDecimal + "), J_UNITS_IN = ?, J_COST_EX = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ?";
                            xdi.Parameters["J_COST_IN"].Value = marca;
                            xdi.Parameters["J_UNITS_IN"].Value = tQ;
                        }

                        xdi.Parameters["J_COST_EX"].Value = 0;
                        xdi.Parameters["J_UNITS_EX"].Value = 0;
                        break;
                    }

                case 2:
                    {
                        if ((tC == 0) | (tC < 0))
                        {
                            // This update only touches a line whose J_COST_IN is still 0.
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ?, J_UNITS_IN = ?, J_COST_EX = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ? AND J_COST_IN = 0";
                            if (noCost > 0)
                            {
                                xdi.Parameters["J_COST_IN"].Value = noCost;
                            }
                            else
                            {
                                xdi.Parameters["J_COST_IN"].Value = itemPrice;
                            }

                            xdi.Parameters["J_UNITS_IN"].Value = 0;
                        }
                        else
                        {
                            // The database computes the average itself from the stored J_AMOUNT_ST
                            // and J_STOCK plus the two values bound first; the outbound cost is
                            // itemPrice.
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ROUND((J_AMOUNT_ST + ?) / (J_STOCK + ?), " + FrmMain.pszRoundDecimal + "), J_COST_EX = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ?";
                            xdi.Parameters["J_COST_IN"].Value = marca;
                            xdi.Parameters["J_UNITS_IN"].Value = tQ;
                        }

                        xdi.Parameters["J_COST_EX"].Value = itemPrice;
                        xdi.Parameters["J_UNITS_EX"].Value = 0;
                        break;
                    }

                case 3:
                    {
                        if ((tC == 0) | (tC < 0))
                        {
                            // Falls back to stdCost instead of itemPrice, and only touches a line
                            // whose J_UNITS_IN is still 0.
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ?, J_COST_EX = ?, J_UNITS_IN = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ? AND J_UNITS_IN = 0";
                            if (noCost > 0)
                            {
                                xdi.Parameters["J_COST_IN"].Value = noCost;
                                xdi.Parameters["J_COST_EX"].Value = noCost;
                            }
                            else
                            {
                                xdi.Parameters["J_COST_IN"].Value = stdCost;
                                xdi.Parameters["J_COST_EX"].Value = stdCost;
                            }

                            xdi.Parameters["J_UNITS_IN"].Value = 0;
                            xdi.Parameters["J_UNITS_EX"].Value = 0;
                        }
                        else
                        {
                            xdi.CommandText = "UPDATE TRAPROD SET J_COST_IN = ROUND(?, " + FrmMain.pszRoundDecimal + "), J_UNITS_IN = ?, J_COST_EX = ?, J_UNITS_EX = ?, J_USER = ?, J_STOCK = ?, J_STOCK2 = ?, J_AMOUNT_ST = ?, J_DATE = ?, J_PRICE_U = ?, TIMESTAMP = ? WHERE J_LINE = ?";
                            xdi.Parameters["J_COST_IN"].Value = marca;
                            xdi.Parameters["J_UNITS_IN"].Value = tQ;
                            xdi.Parameters["J_COST_EX"].Value = stdCost;
                            xdi.Parameters["J_UNITS_EX"].Value = 0;
                            // Recomputed after binding, so J_AMOUNT_ST below is stored at standard
                            // cost. Example: tQ = 5 and stdCost = 20 give 100.
                            marca = System.Math.Round((tQ*stdCost), FrmMain.piDecimal, FrmMain.pMRound);
                        }

                        break;
                    }
            }

            // These values are bound in every case; J_AMOUNT_ST receives marca as left by the
            // chosen case.
            xdi.Parameters["psEmployee_id"].Value = FrmMain.psEmployee_id;
            xdi.Parameters["J_STOCK"].Value = tQ;
            xdi.Parameters["J_STOCK2"].Value = tQ2;
            xdi.Parameters["J_AMOUNT_ST"].Value = marca;
            xdi.Parameters["CDate"].Value = dtpDepositDate.Value.Date;
            xdi.Parameters["J_PRICE_U"].Value = itemPrice;
            xdi.Parameters["TIMESTAMP"].Value = FrmMain.pdTimeStamp;
            xdi.Parameters["J_LINE"].Value = piLineId;
            // Skipped entirely once bTransactionOk is false, as after the missing-line rollback
            // above.
            try
            {
                if (bTransactionOk)
                {
                    xdi.ExecuteNonQuery();
                }
            }
            catch (System.Exception e)
            {
                RollbackTransaction(e.Message);
            }
        }

        /// <summary>
        /// Adds tQ and tQ2 to the serial's stock row for warehouse psWH, updating the row when it
        /// exists and inserting one otherwise.
        /// </summary>
        private void UpdateSerialStock(double tQ, double tQ2, string psWH, string psSerial)
        {
            double pfStock = 0;
            double pfStock2 = 0;
            int piLineId = 0;
            bool blNew = true;
            pMyOdbcCommandOtherInfo.Parameters["I_SERIAL"].Value = psSerial;
            pMyOdbcCommandOtherInfo.Parameters["WH_ID"].Value = psWH;
            xed = pMyOdbcCommandOtherInfo.ExecuteReader();
            // Only the first matching row is used; if J_LINE cannot be parsed, piLineId stays 0.
            if (xed.Read())
            {
                try
                {
                    pfStock = double.Parse(xed["J_STOCK"].ToString());
                }
                catch
                {
                    pfStock = 0;
                }

                try
                {
                    pfStock2 = double.Parse(xed["J_STOCK2"].ToString());
                }
                catch
                {
                    pfStock2 = 0;
                }

                try
                {
                    piLineId = int.Parse(xed["J_LINE"].ToString());
                }
                catch {}

                blNew = false;
            }

            xed.Close();
            if (!blNew)
            {
                // When the first stock is 0, the old second stock is also passed as 0, whatever
                // J_STOCK2 held.
                if (pfStock == 0)
                {
                    pMyOdbcCommandDeleteL.Parameters["J_STOCK2"].Value = 0;
                    pMyOdbcCommandDeleteL.Parameters["J_ADD"].Value = tQ;
                    pMyOdbcCommandDeleteL.Parameters["J_OLD2"].Value = 0;
                    pMyOdbcCommandDeleteL.Parameters["J_ADD2"].Value = tQ2;
                }
                else
                {
                    pMyOdbcCommandDeleteL.Parameters["J_STOCK2"].Value = pfStock;
                    pMyOdbcCommandDeleteL.Parameters["J_ADD"].Value = tQ;
                    pMyOdbcCommandDeleteL.Parameters["J_OLD2"].Value = pfStock2;
                    pMyOdbcCommandDeleteL.Parameters["J_ADD2"].Value = tQ2;
                }

                pMyOdbcCommandDeleteL.Parameters["I_SERIAL"].Value = psSerial;
                pMyOdbcCommandDeleteL.Parameters["WH_ID"].Value = psWH;
                pMyOdbcCommandDeleteL.Parameters["J_LINE"].Value = piLineId;
                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandDeleteL.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    RollbackTransaction(e.Message);
                }
            }
            else
            {
                // xey records that xdk is already enlisted in FrmMain.pTransaction, so the
                // assignment runs only while xey is false.
                if (!xey)
                {
                    xdk.Transaction = FrmMain.pTransaction;
                }

                xey = true;
                xdk.Parameters["J_STOCK"].Value = tQ;
                xdk.Parameters["J_STOCK2"].Value = tQ2;
                xdk.Parameters["I_SERIAL"].Value = psSerial;
                xdk.Parameters["WH_ID"].Value = psWH;
                try
                {
                    if (bTransactionOk)
                    {
                        xdk.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    RollbackTransaction(e.Message);
                }
            }
        }

        /// <summary>
        /// Posts one credit line for each distinct ledger, totalling J_AMOUNT_BL across the items,
        /// then one debit line of dTotalAmount to the selected warehouse account.
        /// </summary>
        private void ProcessPayroll()
        {
            int cc;
            // Stays an empty MiscTable when nothing is selected or the selected item is not a
            // MiscTable, since the failed cast is caught.
            MiscTable selectedWH = new MiscTable();
            bool L;
            string psModuleTemp;

            try
            {
                selectedWH = (MiscTable)cmbWarehouse.SelectedItem ?? selectedWH;
            }
            catch {}

            DateTime vNumber = dtpDepositDate.Value;
            DateTime vCode = vNumber.Date;
            int Y;
            // Room for ten distinct ledgers at first; the arrays grow when more are found.
            double[] subTotal = new double[10];
            string[] accStr = new string[10];
            int ii = -1;
            // Groups xei lines by J_LEDGER. Example: ledgers A, B, A with amounts 10, 5, 2 give
            // accStr [A, B], subTotal [12, 5] and ii = 1.
            for (cc = 0; cc < xei.Count; cc++)
            {
                L = false;
                // Unused slots are null and never equal the trimmed string, so only filled slots
                // can match.
                for (Y = 0; Y < accStr.Length; Y++)
                {
                    if (accStr[Y] == xei[cc]["J_LEDGER"].ToString().Trim())
                    {
                        L = true;
                        try
                        {
                            // An amount that is not a boxed double (such as DBNull) fails the cast
                            // and adds nothing.
                            subTotal[Y] = subTotal[Y] + (double)xei[cc]["J_AMOUNT_BL"];
                        }
                        catch {}
                        break;
                    }
                }

                if (L == false)
                {
                    ii++;
                    // ii is the last used index; the arrays double when it reaches their length,
                    // and new slots start as null and 0.
                    if (ii == accStr.Length)
                    {
                        Array.Resize(ref accStr, accStr.Length * 2);
                        Array.Resize(ref subTotal, subTotal.Length * 2);
                    }
                    accStr[ii] = xei[cc]["J_LEDGER"].ToString().Trim();
                    try
                    {
                        subTotal[ii] = (double)xei[cc]["J_AMOUNT_BL"];
                    }
                    catch {}
                }
            }

            // Every ledger line copies J_ACCOUNT and J_DIALOG from the current xha row.
            xej =
                (DataRowView)
                (base.BindingContext[xha].Current);
            // The form caption is stored as the explanation text of each ledger line.
            psModuleTemp = this.Text;
            // One credit line per distinct ledger, indexes 0 to ii; with no xei lines this loop
            // does not run.
            for (cc = 0; cc <= ii; cc++)
            {
                xdm.Parameters["psEmployee_id"].Value = FrmMain.psEmployee_id;
                xdm.Parameters["J_TYPE"].Value = "INI";
                xdm.Parameters["psLedgerClass"].Value = vCode;
                // Lines with an empty ledger are posted to the default account in defaultAccount and defaultAccountName.
                if (string.IsNullOrEmpty(accStr[cc]))
                {
                    xdm.Parameters["psnAccount"].Value = defaultAccount; xdm.Parameters["psAccountName"].Value = defaultAccountName;
                }
                else
                {
                    xdm.Parameters["psnAccount"].Value = accStr[cc]; xdm.Parameters["psAccountName"].Value = FrmMain.GetAccountName(accStr[cc]);
                }
                xdm.Parameters["J_EXPL"].Value = psModuleTemp;
                xdm.Parameters["J_DEBIT"].Value = 0;
                xdm.Parameters["J_CREDIT"].Value = subTotal[cc];
                xdm.Parameters["J_ORDER"].Value = cmbFGNumber.Text;
                xdm.Parameters["J_ACCOUNT"].Value = xej["J_ACCOUNT"];
                xdm.Parameters["J_DIALOG"].Value = xej["J_DIALOG"];
                xdm.Parameters["TIMESTAMP"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bTransactionOk)
                    {
                        xdm.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    RollbackTransaction(e.Message);
                }
            }

            // The debit uses the field dTotalAmount, which is not derived from the subtotals in
            // this method.
            xdm.Parameters["psEmployee_id"].Value = FrmMain.psEmployee_id;
            xdm.Parameters["J_TYPE"].Value = "INI";
            xdm.Parameters["psLedgerClass"].Value = vCode;
            xdm.Parameters["psnAccount"].Value = selectedWH.Code;
            xdm.Parameters["psAccountName"].Value = selectedWH.Description;
            xdm.Parameters["J_EXPL"].Value = psModuleTemp;
            xdm.Parameters["J_DEBIT"].Value = dTotalAmount;
            xdm.Parameters["J_CREDIT"].Value = 0;
            xdm.Parameters["J_ORDER"].Value = cmbFGNumber.Text;
            xdm.Parameters["J_ACCOUNT"].Value = xej["J_ACCOUNT"];
            xdm.Parameters["J_DIALOG"].Value = xej["J_DIALOG"];
            xdm.Parameters["TIMESTAMP"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (bTransactionOk)
                {
                    xdm.ExecuteNonQuery();
                }
            }
            catch (System.Exception e)
            {
                RollbackTransaction(e.Message);
            }
        }
    }
}
