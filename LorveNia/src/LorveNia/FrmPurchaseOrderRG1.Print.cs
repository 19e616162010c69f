/*
 * Fills report data tables for printing purchase orders from the form's bound header rows and
 * their lines. GetPurchaseOrderPrint builds a flat layout in which each absb row holds numbered
 * line slots. Whenever the slot counter reaches FrmMain.piReportLine it opens a new row and copies
 * the header fields onto it. It also expands serial and lot numbers into extra slots read through
 * ODBC commands on FrmMain.ConnectionStd. FillPurchaseOrderReport instead builds one header row in
 * abua and one abuc row per printable line of abkp. Both methods skip zero-quantity lines that
 * have an item code, hide amounts when FrmMain.pbIsHidePrice is set, and load item pictures only
 * when their bool argument is true.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : LorveNia.MDIForm
    {
        #region Print Purchase Order

        /// <summary>
        /// Builds paged report rows in absb for the order at the current abqh position, or for
        /// every abqh row when absc is checked. The argument e requests item pictures. Rows are
        /// filled slot by slot, and each row that fills up is stamped with a page number before a
        /// new one is opened.
        /// </summary>
        private void GetPurchaseOrderPrint(bool e)
        {
            // Called before any row is built and before any read of FrmMain.piReportLine below.
            FrmMain.SetReportLines(abhp);
            // Translated labels used as prefixes in the lot text built further down. SerialNo is a
            // scratch value reused for each description lookup.
            string SerialWord = FrmMain.GetWord("Serial No");
            string LotWord = FrmMain.GetWord("Lot No");
            string SerialNo = "";

            // sqlCmd, sqlCmd2 and sqlCmd3 all use this connection, so it is opened before the
            // first ExecuteScalar. It is closed at the end of the method whatever state it was in
            // before.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            OdbcDataReader dtrSerial;
            OdbcCommand sqlCmd = new OdbcCommand();
            OdbcCommand sqlCmd2 = new OdbcCommand();

            sqlCmd.Connection = FrmMain.ConnectionStd;
            sqlCmd2.Connection = FrmMain.ConnectionStd;

            sqlCmd.CommandText = "SELECT COUNT(*) FROM t" +
                "?";
            sqlCmd.Parameters.Add("F4002", OdbcType.NVarChar, 15);

            // Lot query, run once per lot-tracked item with the order number and item code bound.
            // It supplies F22, F42 and F44 to the lot branch.
            sqlCmd2.CommandText = "SELECT * FROM t" + FrmMain.pszFalse +
                "? WHERE F4002=? AND F19=?";
            sqlCmd2.Parameters.Add("PONo", OdbcType.NVarChar, 15);
            sqlCmd2.Parameters.Add("F19", OdbcType.NVarChar, 40);

            OdbcCommand sqlCmd3 = new OdbcCommand();
            sqlCmd3.Connection = FrmMain.ConnectionStd;
            // Serial query, run once per serial-tracked item. Rows come back ordered by F14, and
            // only F31 is read; those values are joined into comma-separated slot text.
            sqlCmd3.CommandText = "SELECT F31,F15,F11,F3443,F4002 FROM t" +
                "?" +
                " WITH (HOLDLOCK)" +
                " WHERE F4002=?" +
                " ORDER BY F14";
            sqlCmd3.Parameters.Add("F4002", OdbcType.NVarChar, 15);
            sqlCmd3.Parameters.Add("F19", OdbcType.NVarChar, 40);

            int dsSaRecordCount, CashierX, P, Pos, MRowB, MRowE, I;
            int Index = 0;
            int NoItems = 0;
            // NoKPrice totals the F22 quantity of each printed line, and ESKPrice totals the F35
            // quantity of type 3 or 4 lines. Both are reset per order and written to F170/F171 and
            // XXX9/XXX8.
            double Discount, TotalR, TotalPrice, Qty, RPrice;
            double TotalDiscount = 0d;
            double NoKPrice = 0d;
            double ESKPrice = 0d;
            bool EditedPrice;
            string ItemR, HeaderX, HeaderR, UnitR, UnitDesc, QtyR, PriceR, DiscountR, TPriceR, ColR, NoR, ExtraR, PictureR;
            string ItemCode = "";

            try
            {
                // Empties rows left from an earlier print. Any exception, such as one from a
                // missing table, is swallowed so printing continues.
                abql.Tables["tXXReport"].Clear();
            }
            catch
            {
            }

            // GPage is the page number stamped into X111. It is not reset between orders, so pages
            // keep counting across a multi-order print.
            int GPage = 1;
            // When absc is checked the loop covers every abqh row: with Count 3 it runs i = 0, 1,
            // 2. Otherwise both bounds equal the current binding position, so exactly one order
            // prints.
            if (absc.Checked)
            {
                MRowB = abqh.Count - 1;
                MRowE = 0;
            }
            else
            {
                MRowB = this.BindingContext[abqh].Position;
                MRowE = MRowB;
            }

            for (int i = MRowE; i <= MRowB; i++)
            {
                // AddNew appends a row to absb and moves the position onto it, so Position is the
                // index of the row being filled.
                this.BindingContext[absb].AddNew();
                dsSaRecordCount = this.BindingContext[absb].Position;

                // Index of the abtz row matching this order's F5, or -1 when there is none.
                // SetCustomerAddress is skipped for -1.
                CashierX = abtz.Find(abqh[i]["F5"]);

                // Each absb row carries its own page number in X111. The order header is therefore
                // copied onto every row, here and again at each page break below.
                FrmMain.SetCompanyAddress(absb[dsSaRecordCount].Row);
                absb[dsSaRecordCount]["F4002"] = abqh[i]["F4002"];
                absb[dsSaRecordCount]["F4"] = abqh[i]["F4"];
                absb[dsSaRecordCount]["F6"] = abqh[i]["F6"];
                absb[dsSaRecordCount]["F7"] = abqh[i]["F7"];
                absb[dsSaRecordCount]["F14"] = abqh[i]["F1"];
                absb[dsSaRecordCount]["F5"] = abqh[i]["F5"];
                absb[dsSaRecordCount]["F3"] =
                    FrmMain.GetDescription(abqh[i]["F3"].ToString().Trim(), abpb);
                absb[dsSaRecordCount]["F15"] = abqh[i]["F15"];
                absb[dsSaRecordCount]["F13"] = abqh[i]["F13"];
                absb[dsSaRecordCount]["F8"] = abqh[i]["F8"];
                absb[dsSaRecordCount]["F9"] = abqh[i]["F2"];
                absb[dsSaRecordCount]["F12"] =
                    FrmMain.GetDescription(abqh[i]["F12"].ToString().Trim(), aboq);
                absb[dsSaRecordCount]["F10"] = abqh[i]["F10"];
                absb[dsSaRecordCount]["F11"] =
                    FrmMain.GetDescription(abqh[i]["F11"].ToString().Trim(), abor);
                absb[dsSaRecordCount]["F17"] = abqh[i]["F17"];
                absb[dsSaRecordCount]["F18"] = abqh[i]["F18"];
                absb[dsSaRecordCount]["F36"] = abqh[i]["F33"];
                absb[dsSaRecordCount]["F37"] = abqh[i]["F34"];

                if (CashierX != -1)
                {
                    FrmMain.SetCustomerAddress(absb[dsSaRecordCount].Row, abtz[CashierX].Row);
                }
                FrmMain.SetShipAddress(absb[dsSaRecordCount].Row, abqh[i].Row);

                // Every command gets this order's number before it runs. The reader abkk from abia
                // then supplies the order's lines one by one.
                abia.Parameters["F4002"].Value = abqh[i]["F4002"];
                sqlCmd.Parameters["F4002"].Value = abqh[i]["F4002"];
                sqlCmd2.Parameters["PONo"].Value = abqh[i]["F4002"];
                sqlCmd3.Parameters["F4002"].Value = abqh[i]["F4002"];

                I = int.Parse(sqlCmd.ExecuteScalar().ToString());
                // Per-order counters. Index starts at 1 for the first line handled, and NoItems
                // numbers only lines with a positive quantity.
                Index = 1;
                NoItems = 0;
                TotalDiscount = 0d;
                NoKPrice = 0d;
                ESKPrice = 0d;

                abkk = abia.ExecuteReader();
                // AmtRec is the slot, starting at 1, that the next line writes into. Column names
                // are built by appending it, so slot 3 uses F193, F203, F223 and so on.
                int AmtRec = 1;
                TotalPrice = 0d;
                while (abkk.Read())
                {
                    ItemCode = abkk["F19"].ToString();
                    try
                    {
                        // An empty or unparsable F22 counts as zero quantity.
                        Qty = double.Parse(abkk["F22"].ToString());
                    }
                    catch
                    {
                        Qty = 0d;
                    }

                    // A line is dropped only when its quantity is zero and it has an item code. So
                    // a line with no item code prints even with zero quantity, and negative
                    // quantities also pass.
                    if (Qty != 0d || string.IsNullOrEmpty(ItemCode))
                    {
                        ItemR = "F19" + AmtRec.ToString();
                        HeaderX = "F20" + AmtRec.ToString();
                        UnitR = "F21" + AmtRec.ToString();
                        QtyR = "F22" + AmtRec.ToString();
                        PriceR = "F23" + AmtRec.ToString();
                        DiscountR = "F24" + AmtRec.ToString();
                        TPriceR = "F26" + AmtRec.ToString();
                        ColR = "F28" + AmtRec.ToString();
                        ExtraR = "F29" + AmtRec.ToString();
                        NoR = "F30" + AmtRec.ToString();
                        PictureR = "OLE" + AmtRec.ToString();

                        // The slot receives the item, its F20 text, the unit description, F27 and
                        // F29. UnitDesc is kept because the lot branch below reuses it.
                        absb[dsSaRecordCount][ItemR] = abkk["F19"];
                        absb[dsSaRecordCount][HeaderX] = abkk["F20"];
                        UnitDesc = FrmMain.GetDescription(abkk["F21"].ToString().Trim(), aboz);
                        absb[dsSaRecordCount][UnitR] = UnitDesc;
                        absb[dsSaRecordCount][ColR] = abkk["F27"];
                        absb[dsSaRecordCount][ExtraR] = abkk["F29"];

                        // Only positive quantities get a running number in the F30 slot. Zero and
                        // negative quantities leave the quantity slot empty. When pbIsQuantityOnly
                        // is set, the unit text is left off the quantity.
                        if (Qty > 0d)
                        {
                            if (FrmMain.pbIsQuantityOnly)
                            {
                                absb[dsSaRecordCount][QtyR] = Qty.ToString(FrmMain.pszNumberF0);
                            }
                            else
                            {
                                absb[dsSaRecordCount][QtyR] =
                                    Qty.ToString(FrmMain.pszNumberF0) + " " +
                                    absb[dsSaRecordCount][UnitR].ToString().Trim();
                            }
                            NoItems++;
                            absb[dsSaRecordCount][NoR] = NoItems.ToString();
                        }
                        else
                        {
                            absb[dsSaRecordCount][QtyR] = "";
                        }

                        // Added for every printed line, including zero and negative quantities.
                        NoKPrice += Qty;

                        try
                        {
                            RPrice = double.Parse(abkk["F23"].ToString());
                        }
                        catch
                        {
                            RPrice = 0d;
                        }
                        // A zero or unparsable price prints as an empty slot rather than 0.
                        if (RPrice != 0d)
                        {
                            absb[dsSaRecordCount][PriceR] = RPrice.ToString(FrmMain.pszNumberF000);
                        }
                        else
                        {
                            absb[dsSaRecordCount][PriceR] = "";
                        }

                        try
                        {
                            Discount = double.Parse(abkk["F24"].ToString());
                        }
                        catch
                        {
                            Discount = 0d;
                        }
                        // Sums every line discount, even where the discount slot is left blank.
                        // The sum is added back to the order total after the loop.
                        TotalDiscount += Discount;
                        if (Qty > 0d)
                        {
                            absb[dsSaRecordCount][DiscountR] = Discount.ToString("N2");
                        }
                        else
                        {
                            absb[dsSaRecordCount][DiscountR] = "";
                        }

                        // Qty times RPrice is rounded to FrmMain.piDecimal places with mode
                        // FrmMain.pMRound, then the line discount is taken off. Example: Qty 4,
                        // RPrice 2.5 and Discount 1.5 give 10 - 1.5 = 8.5, which is also added to
                        // TotalPrice.
                        TotalR = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(Qty * RPrice),
                            FrmMain.piDecimal, FrmMain.pMRound));
                        TotalR -= Discount;
                        TotalPrice += TotalR;
                        if (Qty != 0d)
                        {
                            absb[dsSaRecordCount][TPriceR] = TotalR.ToString("N2");
                            absb[dsSaRecordCount][NoR] = NoItems.ToString();
                        }
                        else
                        {
                            absb[dsSaRecordCount][TPriceR] = "";
                        }
                        // Only the printed text is blanked here; TotalPrice keeps accumulating.
                        // The order's amount fields are zeroed separately after the loop.
                        if (FrmMain.pbIsHidePrice)
                        {
                            absb[dsSaRecordCount][DiscountR] = "";
                            absb[dsSaRecordCount][PriceR] = "";
                            absb[dsSaRecordCount][TPriceR] = "";
                        }

                        // Serial numbers
                        if (abkk["F3433"].ToString().Trim() == "2")
                        {
                            // F3433 of "2" marks serial tracking. Serials start in the slot after
                            // the item, with up to piSerial of them joined into each F20 slot.
                            // Example: with piSerial 3 and five serials a to e, the next slot
                            // holds "a, b, c" and the one after holds "d, e".
                            AmtRec++;
                            sqlCmd3.Parameters["F19"].Value = abkk["F19"];
                            dtrSerial = sqlCmd3.ExecuteReader();
                            P = 0;
                            HeaderR = "";
                            while (dtrSerial.Read())
                            {
                                if (P == 0)
                                {
                                    HeaderR = dtrSerial["F31"].ToString().Trim();
                                }
                                else
                                {
                                    HeaderR = HeaderR + ", " + dtrSerial["F31"].ToString().Trim();
                                }
                                HeaderX = "F20" + AmtRec.ToString();
                                absb[dsSaRecordCount][HeaderX] = HeaderR;
                                P++;

                                // Once piSerial numbers are in a slot, the group closes and later
                                // serials go to the next slot.
                                if (P == FrmMain.piSerial)
                                {
                                    P = 0;
                                    AmtRec++;
                                }

                                // When the counter reaches piReportLine, the current row is
                                // finished with its page number and a new row with copied header
                                // fields is opened. Serial text then continues in slot 1 of the
                                // new row.
                                if (AmtRec == FrmMain.piReportLine)
                                {
                                    absb[dsSaRecordCount].EndEdit();
                                    absb[dsSaRecordCount]["X111"] = GPage;
                                    absb[dsSaRecordCount].EndEdit();
                                    GPage++;
                                    this.BindingContext[absb].AddNew();
                                    dsSaRecordCount = this.BindingContext[absb].Position;
                                    FrmMain.SetCompanyAddress(absb[dsSaRecordCount].Row);
                                    absb[dsSaRecordCount]["F4002"] = abqh[i]["F4002"];
                                    absb[dsSaRecordCount]["F4"] = abqh[i]["F4"];
                                    absb[dsSaRecordCount]["F6"] = abqh[i]["F6"];
                                    absb[dsSaRecordCount]["F7"] = abqh[i]["F7"];
                                    absb[dsSaRecordCount]["F14"] = abqh[i]["F1"];
                                    absb[dsSaRecordCount]["F5"] = abqh[i]["F5"];
                                    absb[dsSaRecordCount]["F3"] =
                                        FrmMain.GetDescription(abqh[i]["F3"].ToString().Trim(), abpb);
                                    absb[dsSaRecordCount]["F15"] = abqh[i]["F15"];
                                    absb[dsSaRecordCount]["F13"] = abqh[i]["F13"];
                                    absb[dsSaRecordCount]["F8"] = abqh[i]["F8"];
                                    absb[dsSaRecordCount]["F12"] =
                                        FrmMain.GetDescription(abqh[i]["F12"].ToString().Trim(), aboq);
                                    absb[dsSaRecordCount]["F10"] = abqh[i]["F10"];
                                    absb[dsSaRecordCount]["F11"] =
                                        FrmMain.GetDescription(abqh[i]["F11"].ToString().Trim(), abor);
                                    absb[dsSaRecordCount]["F17"] = abqh[i]["F17"];
                                    absb[dsSaRecordCount]["F18"] = abqh[i]["F18"];
                                    absb[dsSaRecordCount]["F36"] = abqh[i]["F33"];
                                    absb[dsSaRecordCount]["F37"] = abqh[i]["F34"];
                                    if (CashierX != -1)
                                    {
                                        FrmMain.SetCustomerAddress(absb[dsSaRecordCount].Row, abtz[CashierX].Row);
                                    }
                                    FrmMain.SetShipAddress(absb[dsSaRecordCount].Row, abqh[i].Row);

                                    AmtRec = 1;
                                }
                            }
                            // P is 0 when the last group closed exactly or no serial was read;
                            // AmtRec then points at an unused slot. Stepping back keeps the
                            // increment after this branch from leaving a gap. Example: piSerial 3,
                            // item in slot 2, three serials: AmtRec goes 3, then 4 on the close,
                            // then back to 3.
                            if (P == 0)
                            {
                                AmtRec--;
                            }
                            // The reader is closed before the next item's query runs on the same
                            // connection.
                            dtrSerial.Close();
                        }

                        // Lot numbers
                        if (abkk["F3433"].ToString().Trim() == "1")
                        {
                            // F3433 of "1" marks lot tracking, and each lot row from sqlCmd2 takes
                            // a slot of its own. The slot text is the serial description, the lot
                            // description on a new line, then "; " with the lot quantity and this
                            // line's unit.
                            AmtRec++;
                            sqlCmd2.Parameters["F19"].Value = abkk["F19"];
                            dtrSerial = sqlCmd2.ExecuteReader();
                            HeaderR = "";

                            while (dtrSerial.Read())
                            {
                                try
                                {
                                    Qty = double.Parse(dtrSerial["F22"].ToString());
                                }
                                catch
                                {
                                    Qty = 0d;
                                }

                                HeaderR = "";
                                // A description that comes back empty is left out. If both are
                                // empty, the text starts directly with "; " and the quantity.
                                SerialNo = FrmMain.GetDescription(dtrSerial["F42"].ToString().Trim(), abpp);
                                if (!string.IsNullOrEmpty(SerialNo))
                                {
                                    HeaderR = SerialWord + ". " + SerialNo;
                                }
                                SerialNo = FrmMain.GetDescription(dtrSerial["F44"].ToString().Trim(), abpq);
                                if (!string.IsNullOrEmpty(SerialNo))
                                {
                                    if (!string.IsNullOrEmpty(HeaderR))
                                    {
                                        HeaderR = HeaderR + "\n" + LotWord +
                                            ". " + SerialNo;
                                    }
                                    else
                                    {
                                        HeaderR = LotWord + ". " + SerialNo;
                                    }
                                }
                                HeaderR = HeaderR + "; " + Qty.ToString(FrmMain.pszNumberF0) +
                                    " " + UnitDesc;

                                HeaderX = "F20" + AmtRec.ToString();
                                absb[dsSaRecordCount][HeaderX] = HeaderR;

                                // Page break as in the serial case, except AmtRec is set to 0. The
                                // increment below then puts the next lot in slot 1.
                                if (AmtRec == FrmMain.piReportLine)
                                {
                                    absb[dsSaRecordCount].EndEdit();
                                    absb[dsSaRecordCount]["X111"] = GPage;
                                    absb[dsSaRecordCount].EndEdit();
                                    GPage++;
                                    this.BindingContext[absb].AddNew();
                                    dsSaRecordCount = this.BindingContext[absb].Position;
                                    FrmMain.SetCompanyAddress(absb[dsSaRecordCount].Row);
                                    absb[dsSaRecordCount]["F4002"] = abqh[i]["F4002"];
                                    absb[dsSaRecordCount]["F4"] = abqh[i]["F4"];
                                    absb[dsSaRecordCount]["F6"] = abqh[i]["F6"];
                                    absb[dsSaRecordCount]["F7"] = abqh[i]["F7"];
                                    absb[dsSaRecordCount]["F14"] = abqh[i]["F1"];
                                    absb[dsSaRecordCount]["F5"] = abqh[i]["F5"];
                                    absb[dsSaRecordCount]["F3"] =
                                        FrmMain.GetDescription(abqh[i]["F3"].ToString().Trim(), abpb);
                                    absb[dsSaRecordCount]["F15"] = abqh[i]["F15"];
                                    absb[dsSaRecordCount]["F13"] = abqh[i]["F13"];
                                    absb[dsSaRecordCount]["F8"] = abqh[i]["F8"];
                                    absb[dsSaRecordCount]["F12"] =
                                        FrmMain.GetDescription(abqh[i]["F12"].ToString().Trim(), aboq);
                                    absb[dsSaRecordCount]["F10"] = abqh[i]["F10"];
                                    absb[dsSaRecordCount]["F11"] =
                                        FrmMain.GetDescription(abqh[i]["F11"].ToString().Trim(), abor);
                                    absb[dsSaRecordCount]["F17"] = abqh[i]["F17"];
                                    absb[dsSaRecordCount]["F18"] = abqh[i]["F18"];
                                    absb[dsSaRecordCount]["F36"] = abqh[i]["F33"];
                                    absb[dsSaRecordCount]["F37"] = abqh[i]["F34"];
                                    if (CashierX != -1)
                                    {
                                        FrmMain.SetCustomerAddress(absb[dsSaRecordCount].Row, abtz[CashierX].Row);
                                    }
                                    FrmMain.SetShipAddress(absb[dsSaRecordCount].Row, abqh[i].Row);

                                    AmtRec = 0;
                                }
                                AmtRec++;
                            }

                            // Undoes the last increment so AmtRec points at the last lot slot
                            // written. If no lot row was read, it points back at the item's slot.
                            AmtRec--;

                            dtrSerial.Close();
                        }

                        // For F3433 of "3" or "4", the F35 quantity goes into the line's F29 slot
                        // with a unit from abqg. It uses F38 when the line's F21 matches the
                        // item's F21, otherwise the item's F21. Nothing is written when F35 is not
                        // positive or the item is absent from abqg.
                        if (abkk["F3433"].ToString().Trim() == "3" ||
                            abkk["F3433"].ToString().Trim() == "4")
                        {
                            try
                            {
                                Qty = double.Parse(abkk["F35"].ToString());
                            }
                            catch
                            {
                                Qty = 0d;
                            }
                            ESKPrice += Qty;
                            if (Qty > 0d)
                            {
                                Pos = abqg.Find(abkk["F19"]);
                                if (Pos != -1)
                                {
                                    if (abkk["F21"].ToString().Trim() == abqg[Pos]["F21"].ToString().Trim())
                                    {
                                        absb[dsSaRecordCount][ExtraR] =
                                            Qty.ToString(FrmMain.pszNumberF0) + " " +
                                            FrmMain.GetDescription(abqg[Pos]["F38"].ToString().Trim(), aboz);
                                    }
                                    else
                                    {
                                        absb[dsSaRecordCount][ExtraR] =
                                            Qty.ToString(FrmMain.pszNumberF0) + " " +
                                            FrmMain.GetDescription(abqg[Pos]["F21"].ToString().Trim(), aboz);
                                    }
                                }
                            }
                        }

                        // Pictures
                        if (e)
                        {
                            // Picture bytes for the item go into the line's OLE slot. Any
                            // exception is ignored and leaves the slot as it was.
                            abkj.Parameters["F19"].Value = abkk["F19"];
                            try
                            {
                                absb[dsSaRecordCount][PictureR] = (byte[])abkj.ExecuteScalar();
                            }
                            catch
                            {
                            }
                        }

                        if (AmtRec == FrmMain.piReportLine & I > Index)
                        {
                            absb[dsSaRecordCount].EndEdit();
                            absb[dsSaRecordCount]["X111"] = GPage;
                            absb[dsSaRecordCount].EndEdit();
                            GPage++;
                            this.BindingContext[absb].AddNew();
                            dsSaRecordCount = this.BindingContext[absb].Position;
                            FrmMain.SetCompanyAddress(absb[dsSaRecordCount].Row);
                            absb[dsSaRecordCount]["F4002"] = abqh[i]["F4002"];
                            absb[dsSaRecordCount]["F4"] = abqh[i]["F4"];
                            absb[dsSaRecordCount]["F6"] = abqh[i]["F6"];
                            absb[dsSaRecordCount]["F7"] = abqh[i]["F7"];
                            absb[dsSaRecordCount]["F14"] = abqh[i]["F1"];
                            absb[dsSaRecordCount]["F5"] = abqh[i]["F5"];
                            absb[dsSaRecordCount]["F3"] =
                                FrmMain.GetDescription(abqh[i]["F3"].ToString().Trim(), abpb);
                            absb[dsSaRecordCount]["F15"] = abqh[i]["F15"];
                            absb[dsSaRecordCount]["F13"] = abqh[i]["F13"];
                            absb[dsSaRecordCount]["F8"] = abqh[i]["F8"];
                            absb[dsSaRecordCount]["F12"] =
                                FrmMain.GetDescription(abqh[i]["F12"].ToString().Trim(), aboq);
                            absb[dsSaRecordCount]["F10"] = abqh[i]["F10"];
                            absb[dsSaRecordCount]["F11"] =
                                FrmMain.GetDescription(abqh[i]["F11"].ToString().Trim(), abor);
                            absb[dsSaRecordCount]["F17"] = abqh[i]["F17"];
                            absb[dsSaRecordCount]["F18"] = abqh[i]["F18"];
                            absb[dsSaRecordCount]["F36"] = abqh[i]["F33"];
                            absb[dsSaRecordCount]["F37"] = abqh[i]["F34"];
                            if (CashierX != -1)
                            {
                                FrmMain.SetCustomerAddress(absb[dsSaRecordCount].Row, abtz[CashierX].Row);
                            }
                            FrmMain.SetShipAddress(absb[dsSaRecordCount].Row, abqh[i].Row);
                            AmtRec = 0;
                        }
                        // Moves to the next free slot and counts the line as handled.
                        AmtRec++;
                        Index++;
                    }
                }
                abkk.Close();

                // A missing or non-bool F16113 counts as false. F50 and F51 stay 0 when the cast
                // to double fails.
                try
                {
                    EditedPrice = (bool)abqh[i]["F16113"];
                }
                catch
                {
                    EditedPrice = false;
                }
                Discount = 0d;
                TotalR = 0d;
                try
                {
                    Discount = (double)abqh[i]["F50"];
                }
                catch
                {
                }
                try
                {
                    TotalR = (double)abqh[i]["F51"];
                }
                catch
                {
                }
                TotalPrice = TotalPrice - TotalR + TotalDiscount;

                if (!EditedPrice)
                {
                    TotalPrice -= Discount;
                }
                // Totals go onto the order's last row only, which also receives the final page
                // number. F55 is StrNumber applied to F54 and F3.
                absb[dsSaRecordCount]["F52"] = abqh[i]["F52"];
                absb[dsSaRecordCount]["F50"] = abqh[i]["F50"];
                absb[dsSaRecordCount]["F51"] = abqh[i]["F51"];
                absb[dsSaRecordCount]["F53"] = TotalPrice;
                absb[dsSaRecordCount]["F54"] = abqh[i]["F54"];
                absb[dsSaRecordCount]["X111"] = GPage;
                absb[dsSaRecordCount]["F55"] =
                    abkx.StrNumber(abqh[i]["F54"].ToString().Trim(), abqh[i]["F3"]);
                if (FrmMain.pbIsHidePrice)
                {
                    absb[dsSaRecordCount]["F52"] = 0;
                    absb[dsSaRecordCount]["F50"] = 0;
                    absb[dsSaRecordCount]["F51"] = 0;
                    absb[dsSaRecordCount]["F53"] = 0;
                    absb[dsSaRecordCount]["F54"] = 0;
                    absb[dsSaRecordCount]["F55"] = "";
                }
                absb[dsSaRecordCount]["F170"] = NoKPrice;
                absb[dsSaRecordCount]["F171"] = ESKPrice;
                absb[dsSaRecordCount]["XXX9"] = NoKPrice;
                absb[dsSaRecordCount]["XXX8"] = ESKPrice;
                // Commits the last row before every row is relabeled.
                absb[dsSaRecordCount].EndEdit();

                // Relabels every absb row, including rows of orders printed earlier in this run,
                // as "n/GPage". Three rows with GPage 3 read 1/3, 2/3 and 3/3.
                for (P = 0; P < absb.Count; P++)
                {
                    absb[P]["X110"] = (P + 1).ToString() + "/" + GPage;
                    absb[P].EndEdit();
                }
                // Advances GPage so the next order starts on a fresh page number.
                GPage++;
            }

            FrmMain.ConnectionStd.Close();
        }
        #endregion

        #region Print PO
        /// <summary>
        /// Builds a document layout for the single order at the current abqh position: one header
        /// row in abua and one abuc row per printable line of abkp. The argument e requests
        /// pictures. There is no paging and no serial or lot expansion here; the only command run
        /// is the picture query abkj.
        /// </summary>
        private void FillPurchaseOrderReport(bool e)
        {
            // Runs before abmk and abmg are read below.
            RecalculateReceiptTotals();

            double NetAmount = 0d;
            double Qty = 0d;
            int VRow, DRow, VendorX, Pos;
            string UnitDesc;
            string ItemCode = "";

            // Both abub tables are emptied, each in its own try, so a failure clearing one does
            // not skip the other.
            try
            {
                abub.Tables["tDocument"].Clear();
            }
            catch
            {
            }
            try
            {
                abub.Tables["tDocumentDetail"].Clear();
            }
            catch
            {
            }

            this.BindingContext[abua].AddNew();
            DRow = this.BindingContext[abua].Position;
            // VRow is the order being printed. DRow first indexes the header row and is later
            // reused for each detail row.
            VRow = this.BindingContext[abqh].Position;
            FrmMain.SetCompanyAddress(abua[DRow].Row);
            VendorX = abtz.Find(abqh[VRow]["F5"]);
            if (VendorX != -1)
            {
                FrmMain.SetVendorAddressS(abua[DRow].Row, abtz[VendorX].Row);
            }
            // NetAmount is F54 minus F50, so 500 and 25 give 475. If either value is not a double,
            // such as DBNull, the cast throws and NetAmount stays 0.
            try
            {
                NetAmount = (double)abqh[VRow]["F54"] - (double)abqh[VRow]["F50"];
            }
            catch
            {
            }

            abua[DRow]["F4002"] = abqh[VRow]["F4002"];
            abua[DRow]["F6"] = abqh[VRow]["F6"];
            abua[DRow]["F4"] = abqh[VRow]["F4"];
            abua[DRow]["F7"] = abqh[VRow]["F7"];
            abua[DRow]["F8"] = abqh[VRow]["F8"];
            abua[DRow]["F56"] = abqh[VRow]["F56"];
            abua[DRow]["F57"] = abqh[VRow]["F57"];
            abua[DRow]["F51"] = abqh[VRow]["F51"];
            abua[DRow]["F50"] = abqh[VRow]["F50"];
            abua[DRow]["F58"] = abqh[VRow]["F58"];
            abua[DRow]["F52"] = abqh[VRow]["F52"];
            abua[DRow]["F59"] = abqh[VRow]["F59"];
            abua[DRow]["F53"] = NetAmount;
            abua[DRow]["F54"] = abqh[VRow]["F54"];
            abua[DRow]["F15"] = abqh[VRow]["F15"];
            abua[DRow]["F13"] = abqh[VRow]["F13"];
            // F60 and F62 come from abmk and abmg, and F61 is their difference: abmg 120 and abmk
            // 100 give 20.
            abua[DRow]["F60"] = abmk;
            abua[DRow]["F61"] = abmg - abmk;
            abua[DRow]["F62"] = abmg;
            abua[DRow]["F63"] =
                FrmMain.GetDescription(abqh[VRow]["F63"].ToString().Trim(), abov);
            abua[DRow]["F3"] =
                FrmMain.GetDescription(abqh[VRow]["F3"].ToString().Trim(), abpb);
            // F64 and F65 hold StrNumber of the net amount and abmg, each formatted N2 and passed
            // with F3.
            abua[DRow]["F64"] = abkx.StrNumber(NetAmount.ToString("N2"), abqh[VRow]["F3"]);
            abua[DRow]["F65"] = abkx.StrNumber(abmg.ToString("N2"), abqh[VRow]["F3"]);
            // With prices hidden, every amount field is zeroed and the text amounts emptied, after
            // all of them were filled.
            if (FrmMain.pbIsHidePrice)
            {
                abua[DRow]["F51"] = 0;
                abua[DRow]["F50"] = 0;
                abua[DRow]["F58"] = 0;
                abua[DRow]["F52"] = 0;
                abua[DRow]["F59"] = 0;
                abua[DRow]["F53"] = 0;
                abua[DRow]["F54"] = 0;
                abua[DRow]["F60"] = 0;
                abua[DRow]["F61"] = 0;
                abua[DRow]["F62"] = 0;
                abua[DRow]["F64"] = "";
                abua[DRow]["F65"] = "";
            }
            abua[DRow]["F66"] = abqh[VRow]["F66"];
            abua[DRow]["F12"] =
                FrmMain.GetDescription(abqh[VRow]["F12"].ToString().Trim(), aboq);
            abua[DRow]["F17"] = abqh[VRow]["F17"];
            abua[DRow]["F18"] = abqh[VRow]["F18"];
            abua[DRow]["F67"] = abqh[VRow]["F67"];
            abua[DRow]["F33"] = abqh[VRow]["F33"];
            abua[DRow]["F34"] = abqh[VRow]["F34"];
            abua[DRow]["F68"] = abqh[VRow]["F68"];
            abua[DRow]["F11"] =
                FrmMain.GetDescription(abqh[VRow]["F11"].ToString().Trim(), abor);
            FrmMain.SetShipAddress(abua[DRow].Row, abqh[VRow].Row);
            abua[DRow].EndEdit();

            int LineNo = 1;
            // Each abkp row becomes one abuc row unless it has zero quantity and an item code, the
            // same filter as the paged print.
            for (int i = 0; i < abkp.Count; i++)
            {
                ItemCode = abkp[i]["F19"].ToString();
                try
                {
                    Qty = double.Parse(abkp[i]["F22"].ToString());
                }
                catch
                {
                    Qty = 0d;
                }
                if (Qty == 0d && !string.IsNullOrEmpty(ItemCode))
                {
                    continue;
                }

                this.BindingContext[abuc].AddNew();
                DRow = this.BindingContext[abuc].Position;
                // Pos is the item's index in abqg, or -1. It decides both the F38 unit text for
                // type 3 or 4 lines and whether the picture and the extra item fields are copied.
                Pos = abqg.Find(abkp[i]["F19"]);
                if (abkp[i]["F3433"].ToString().Trim() == "3" ||
                    abkp[i]["F3433"].ToString().Trim() == "4")
                {
                    if (Pos != -1)
                    {
                        if (abkp[i]["F21"].ToString().Trim() == abqg[Pos]["F21"].ToString().Trim())
                        {
                            abuc[DRow]["F38"] =
                                FrmMain.GetDescription(abqg[Pos]["F38"].ToString().Trim(), aboz);
                        }
                        else
                        {
                            abuc[DRow]["F38"] =
                                FrmMain.GetDescription(abqg[Pos]["F21"].ToString().Trim(), aboz);
                        }
                    }
                }

                UnitDesc = FrmMain.GetDescription(abkp[i]["F21"].ToString().Trim(), aboz);
                abuc[DRow]["F21"] = UnitDesc;
                abuc[DRow]["F27"] = abkp[i]["F27"];
                abuc[DRow]["F24"] = abkp[i]["F24"];
                abuc[DRow]["F29"] = abkp[i]["F29"];
                abuc[DRow]["F1"] = abkp[i]["F1"];
                abuc[DRow]["F69"] = abkp[i]["F69"];

                // Only positive quantities get a line number, quantity text and amounts. Zero and
                // negative lines get DBNull in F70, F22, F35, F23 and F26.
                if (Qty > 0d)
                {
                    abuc[DRow]["F30"] = LineNo;
                    LineNo++;
                    abuc[DRow]["F70"] = Qty.ToString(FrmMain.pszNumberF0) + " " + UnitDesc;
                    abuc[DRow]["F22"] = abkp[i]["F22"];
                    abuc[DRow]["F35"] = abkp[i]["F35"];
                    // Hidden prices are stored as DBNull here, whereas the header row uses zero.
                    if (FrmMain.pbIsHidePrice)
                    {
                        abuc[DRow]["F23"] = DBNull.Value;
                        abuc[DRow]["F26"] = DBNull.Value;
                    }
                    else
                    {
                        abuc[DRow]["F23"] = abkp[i]["F23"];
                        abuc[DRow]["F26"] = abkp[i]["F26"];
                    }
                }
                else
                {
                    abuc[DRow]["F70"] = DBNull.Value;
                    abuc[DRow]["F22"] = DBNull.Value;
                    abuc[DRow]["F35"] = DBNull.Value;
                    abuc[DRow]["F23"] = DBNull.Value;
                    abuc[DRow]["F26"] = DBNull.Value;
                }

                abuc[DRow]["F4002"] = abqh[VRow]["F4002"];
                abuc[DRow]["F19"] = abkp[i]["F19"];
                abuc[DRow]["F20"] = abkp[i]["F20"];

                // Pictures and the F72, F74, F75, F76 and F77 values are copied only for items
                // found in abqg. A failed picture load is ignored.
                if (Pos != -1)
                {
                    if (e)
                    {
                        abkj.Parameters["F19"].Value = abkp[i]["F19"];
                        try
                        {
                            abuc[DRow]["OLE"] = (byte[])abkj.ExecuteScalar();
                        }
                        catch
                        {
                        }
                    }
                    abuc[DRow]["F71"] = abqg[Pos]["F72"];
                    abuc[DRow]["F73"] = abqg[Pos]["F74"];
                    abuc[DRow]["F75"] = abqg[Pos]["F75"];
                    abuc[DRow]["F76"] = abqg[Pos]["F76"];
                    abuc[DRow]["F77"] = abqg[Pos]["F77"];
                }

                // Commits the detail row before the next AddNew.
                abuc[DRow].EndEdit();
            }
        }
        #endregion
    }
}
