/*
 * Builds the rows behind the sales invoice reports from the current invoice in bgr and its lines
 * in the bbg view, and handles a few grid and combo events. Generate writes one header row into
 * bku and one detail row per line into bkt. For line types 2 and 3 it reads extra rows over the
 * shared ODBC connection. GenerateData instead writes a header into bst and one summary row per
 * arrival-date/ShiYjrq pair into bsu, with each serial's quantity in its own PN100n column. Both
 * call PrepareReport first, honour FrmMain.pbIsHidePrice and comboBox12, and reset the sort and
 * filter they change on the shared bbg view before returning.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Runs PrepareReport, clears the SalesColR and SalesDetailColR tables of bkv, then fills
        /// bku and bkt for the invoice at the current bgr position. lbDetailPic and lbHeaderPic
        /// decide whether the baj and bay picture queries run at all. FrmMain.ConnectionStd is
        /// closed at the end whether or not it was open on entry.
        /// </summary>
        private void Generate(bool lbDetailPic, bool lbHeaderPic)
        {
            PrepareReport();
            string lsSizeWord = FrmMain.GetWord("尺寸");
            string lsPI013Word = FrmMain.GetWord("PI013");
            string s1, s2;
            string Note1, s = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            OdbcDataReader MyReader;
            OdbcCommand com = new OdbcCommand();
            com.Connection = FrmMain.ConnectionStd;
            // OdbcCommand binds "?" placeholders by position, in the order the parameters are
            // added, so the names only serve as keys for later Parameters[...] assignment.
            com.CommandText = "SELECT * FROM PD WHERE PD001 = ? AND PD002 = ? ORDER BY PD002";
            com.Parameters.Add("@PD001", System.Data.Odbc.OdbcType.NVarChar, 15);
            com.Parameters.Add("@PI001", System.Data.Odbc.OdbcType.NVarChar, 40);

            OdbcCommand com1 = new OdbcCommand();
            com1.Connection = FrmMain.ConnectionStd;
            // FrmMain.pszFalse is spliced verbatim between the WHERE conditions and ORDER BY, so
            // its text must be valid SQL at that point.
            com1.CommandText = "SELECT * FROM PI WHERE PI030 = ? AND PI001 = ? " + FrmMain.pszFalse + " ORDER BY PI001";
            com1.Parameters.Add("@PI030", System.Data.Odbc.OdbcType.NVarChar, 15);
            com1.Parameters.Add("@PI001", System.Data.Odbc.OdbcType.NVarChar, 40);

            // mnTotalAmount sums ShiQuantity and mnCount sums ShiTotalQuantity over the included
            // lines. mnQuantity is reused as scratch for each parse.
            double mnQuantity = 0.0;
            double mnTotalAmount = 0.0;
            double mnAfterTaxT = 0.0;
            double mnTaxT = 0.0;
            double mnFreight = 0.0;
            double mnMiscellaneous = 0.0;
            double mnDiscount = 0.0;
            double mnTax = 0.0;
            double mnCount = 0.0;
            double mnInstall = 0.0;
            String ItemNo = "";

            // DataTableCollection returns null for an unknown name, so the try lets a missing
            // table be skipped instead of aborting the report.
            try { bkv.Tables["SalesColR"].Clear(); }
            catch { }

            try { bkv.Tables["SalesDetailColR"].Clear(); }
            catch { }

            // AddNew moves the currency manager onto the new row, so Position is the index of the
            // fresh header row in bku.
            BindingContext[bku].AddNew();
            int liBack = BindingContext[bku].Position;

            // Every header value below is copied from this one bgr row.
            int viSH1001 = BindingContext[bgr].Position;
            FrmMain.SetCompanyAddress(bku[liBack].Row);
            // Customer address is filled only when bkw has a row for SH004; Find returns -1
            // otherwise.
            int myquantity = bkw.Find(bgr[viSH1001]["SH004"]);
            if (myquantity != -1)
                FrmMain.SetCustomerAddressS(bku[liBack].Row, bkw[myquantity].Row);

            // The unboxing cast succeeds only when the cell holds a boxed double; DBNull or
            // another numeric type throws, and the value stays 0. Example: SH037 1100 and SH073
            // 100 give mnAfterTaxT 1000.
            try { mnAfterTaxT = (double)bgr[viSH1001]["SH037"] - (double)bgr[viSH1001]["SH073"]; }
            catch { }
            try { mnTaxT = (double)bgr[viSH1001]["SH240"]; }
            catch { }
            try { mnFreight = (double)bgr[viSH1001]["SH067"]; }
            catch { }
            try { mnMiscellaneous = (double)bgr[viSH1001]["SH065"]; }
            catch { }
            try { mnTax = (double)bgr[viSH1001]["SH037"]; }
            catch { }

            // With bcw 1 the invoice number and SH008 are shown. Otherwise SH004 fills both SH004
            // and SH001, and SH028 goes to SH079.
            if (bcw == 1)
            {
                bku[liBack]["SH001"] = bgr[viSH1001]["SH001"];
                bku[liBack]["SH079"] = bgr[viSH1001]["SH008"];
            }
            else
            {
                bku[liBack]["SH004"] = bgr[viSH1001]["SH004"];
                bku[liBack]["SH001"] = bgr[viSH1001]["SH004"];
                bku[liBack]["SH079"] = bgr[viSH1001]["SH028"];
            }
            bku[liBack]["SH008"] = bgr[viSH1001]["SH008"];
            bku[liBack]["SH017"] = bgr[viSH1001]["SH017"];
            bku[liBack]["SH018"] = bgr[viSH1001]["SH018"];
            bku[liBack]["SH028"] = bgr[viSH1001]["SH028"];
            bku[liBack]["SH038"] = bgr[viSH1001]["SH038"];
            // The SH007 code is replaced by its description from the bev lookup.
            bku[liBack]["SH007"] = FrmMain.GetDescription(bgr[viSH1001]["SH007"].ToString().Trim(), bev);
            FrmMain.SetShipAddress(bku[liBack].Row, bgr[viSH1001].Row);
            bku[liBack]["PZB039"] = bgr[viSH1001]["SH272"];
            // PZB039 keeps the raw SH272 code. The lookup runs only for a non-blank code and
            // blanks the three fields when bpy has no match; a blank code leaves them unset.
            if (!string.IsNullOrEmpty(bgr[viSH1001]["SH272"].ToString().Trim()))
            {
                int viSH272 = bpy.Find(bgr[viSH1001]["SH272"]);
                if (viSH272 != -1)
                {
                    bku[liBack]["SH272"] = bpy[viSH272]["MA002"];
                    bku[liBack]["PZB037"] = bpy[viSH272]["PZB015"];
                    bku[liBack]["PZB038"] = bpy[viSH272]["PZB013"];
                }
                else
                {
                    bku[liBack]["SH272"] = "";
                    bku[liBack]["PZB037"] = "";
                    bku[liBack]["PZB038"] = "";
                }
            }
            bku[liBack]["SH240"] = bgr[viSH1001]["SH240"];
            bku[liBack]["SH073"] = bgr[viSH1001]["SH073"];
            bku[liBack]["SH034"] = bgr[viSH1001]["SH034"];
            bku[liBack]["SH036"] = bgr[viSH1001]["SH036"];
            bku[liBack]["SH033"] = bgr[viSH1001]["SH033"];
            // Example: after-tax 1000, freight 50, miscellaneous 20 and tax 60 give SH264 990,
            // SH255 930, SH250 980 and SH248 1000.
            bku[liBack]["SH264"] = (mnAfterTaxT - mnFreight - mnMiscellaneous + mnTaxT);
            bku[liBack]["SH255"] = (mnAfterTaxT - mnFreight - mnMiscellaneous);
            bku[liBack]["SH250"] = (mnAfterTaxT - mnMiscellaneous);
            bku[liBack]["SH248"] = mnAfterTaxT;
            bku[liBack]["SH037"] = bgr[viSH1001]["SH037"];
            bku[liBack]["SH012"] = bgr[viSH1001]["SH012"];
            bku[liBack]["SH022"] = bgr[viSH1001]["SH022"];
            // SH276 is the difference of the two form totals, e.g. bcz 500 and bde 120 give 380.
            bku[liBack]["SH277"] = bde;
            bku[liBack]["SH276"] = bcz - bde;
            bku[liBack]["SH242"] = bcz;
            bku[liBack]["SH063"] = 0;
            bku[liBack]["SH029"] = FrmMain.GetDescription(bgr[viSH1001]["SH029"].ToString().Trim(), bfb);
            bku[liBack]["SH006"] = FrmMain.GetDescription(bgr[viSH1001]["SH006"].ToString().Trim(), bfh);
            // StrNumber gets the amount formatted with pszIntegerDefault plus the raw SH006 code
            // from bgr, not the description written just above.
            bku[liBack]["PZB023"] = bbq.StrNumber(mnTax.ToString(FrmMain.pszIntegerDefault), bgr[viSH1001]["SH006"]);
            bku[liBack]["PZB024"] = bbq.StrNumber(bcz.ToString(FrmMain.pszIntegerDefault), bgr[viSH1001]["SH006"]);
            bku[liBack]["SH041"] = bgr[viSH1001]["SH041"];
            bku[liBack]["SH082"] = bgr[viSH1001]["SH082"];
            bku[liBack]["SH013"] = FrmMain.GetDescription(bgr[viSH1001]["SH013"].ToString().Trim(), bep);
            bku[liBack]["SH229"] = bgr[viSH1001]["SH229"];
            bku[liBack]["SH142"] = bgr[viSH1001]["SH142"];
            bku[liBack]["SH026"] = bgr[viSH1001]["SH026"];
            bku[liBack]["SH143"] = bgr[viSH1001]["SH143"];
            bku[liBack]["SH027"] = bgr[viSH1001]["SH027"];
            // Runs after all amounts are set, so with prices hidden every money field is
            // overwritten with 0 and both number texts with "".
            if (FrmMain.pbIsHidePrice)
            {
                bku[liBack]["SH240"] = 0;
                bku[liBack]["SH073"] = 0;
                bku[liBack]["SH034"] = 0;
                bku[liBack]["SH036"] = 0;
                bku[liBack]["SH033"] = 0;
                bku[liBack]["SH264"] = 0;
                bku[liBack]["SH255"] = 0;
                bku[liBack]["SH250"] = 0;
                bku[liBack]["SH248"] = 0;
                bku[liBack]["SH037"] = 0;
                bku[liBack]["SH277"] = 0;
                bku[liBack]["SH276"] = 0;
                bku[liBack]["SH242"] = 0;
                bku[liBack]["SH063"] = 0;
                bku[liBack]["PZB023"] = "";
                bku[liBack]["PZB024"] = "";
            };

            // Index 0 adds nothing. Index 1 adds only the combo text. Any other index also copies
            // the bjb and bjc texts.
            if (comboBox12.SelectedIndex != 0)
            {
                bku[liBack]["PZB052"] = comboBox12.Text;
                if (comboBox12.SelectedIndex != 1)
                {
                    bku[liBack]["UD004"] = bjb.Text;
                    bku[liBack]["UD003"] = bjc.Text;
                }
            }

            // The header image is stored as the string form of the scalar. A failed query or a
            // null result is swallowed, and FILE1 stays unset.
            if (lbHeaderPic)
            {
                bay.Parameters["@SH004"].Value = bgr[viSH1001]["SH001"];
                try
                { bku[liBack]["FILE1"] = bay.ExecuteScalar().ToString(); }
                catch { }
            }
            // The header is committed before the detail loop starts adding rows to bkt.
            bku[liBack].EndEdit();

            // Detail rows are produced in ShiCode order. The sort is cleared at the end of the
            // method.
            bbg.Sort = "ShiCode";

            // Both queries are tied to this invoice number; only the serial parameter changes per
            // line.
            com.Parameters["@PD001"].Value = bgr[viSH1001]["SH001"];
            com1.Parameters["@PI030"].Value = bgr[viSH1001]["SH001"];
            // Running line number, starting at 1, given only to lines with a positive quantity.
            int mnPN1002 = 1;

            for (int x = 0; x < bbg.Count; x++)
            {
                s = bbg[x]["ShiSerial"].ToString();

                try
                { mnQuantity = double.Parse(bbg[x]["ShiQuantity"].ToString()); }
                catch { mnQuantity = 0; }

                // A line is printed when its quantity is non-zero, or when it has no serial even
                // at zero quantity. A quantity that fails to parse counts as 0.
                if (mnQuantity != 0 || string.IsNullOrEmpty(s))
                {
                    BindingContext[bkt].AddNew();
                    liBack = BindingContext[bkt].Position;
                    // bgq is searched with the line's ShiSerial. The result gates PD014, the
                    // pictures and the product attributes below.
                    int liPrd = bgq.Find(bbg[x]["ShiSerial"]);

                    // For types 1 and 7, PD014 takes the description of the product's PD014 when
                    // the line's product code equals ProCode, and of ProCode otherwise.
                    if (bbg[x]["ShiScType"].ToString().Trim() == "1" || bbg[x]["ShiScType"].ToString().Trim() == "7")
                    {
                        if (liPrd != -1)
                        {
                            if (bbg[x]["ShiProductCode"].ToString().Trim() == bgq[liPrd]["ProCode"].ToString().Trim())
                            {
                                bkt[liBack]["PD014"] = FrmMain.GetDescription(bgq[liPrd]["PD014"].ToString().Trim(), bff);
                            }
                            else
                            {
                                bkt[liBack]["PD014"] = FrmMain.GetDescription(bgq[liPrd]["ProCode"].ToString().Trim(), bff);
                            }
                        }
                    }

                    // ItemNo is kept for the PN1020 text and for the type 3 area notes of this
                    // same line.
                    ItemNo = FrmMain.GetDescription(bbg[x]["ShiProductCode"].ToString().Trim(), bff);
                    bkt[liBack]["PD004"] = ItemNo;
                    bkt[liBack]["PD005"] = bbg[x]["ShiQuantity"];
                    bkt[liBack]["PD008"] = bbg[x]["ShiUnitName"];
                    bkt[liBack]["PD007"] = bbg[x]["ShiPrice"];
                    bkt[liBack]["PD009"] = bbg[x]["ShiTotalQuantity"];
                    bkt[liBack]["SH002"] = bbg[x]["ShiArrivalDate"];
                    bkt[liBack]["SFB001"] = bbg[x]["ShiProduceDate"];
                    bkt[liBack]["PD010"] = bbg[x]["ShiName"];

                    // mnDiscount holds ShiPrice and mnInstall holds ShiQuantity. MI007 is
                    // price/quantity*100 and MI005 is quantity minus price, both rounded to 2
                    // places. Example: price 25 and quantity 200 give 12.5 and 175.
                    try
                    { mnDiscount = double.Parse(bbg[x]["ShiPrice"].ToString()); }
                    catch { mnDiscount = 0.0; }

                    try
                    { mnInstall = double.Parse(bbg[x]["ShiQuantity"].ToString()); }
                    catch { mnInstall = 0.0; }

                    if (mnDiscount > 0.0)
                        bkt[liBack]["MI007"] = System.Math.Round(mnDiscount / mnInstall * 100, 2);

                    bkt[liBack]["MI005"] = System.Math.Round(mnInstall - mnDiscount, 2);

                    try
                    { mnQuantity = double.Parse(bbg[x]["ShiQuantity"].ToString()); }
                    catch { mnQuantity = 0.0; }

                    // A positive quantity gets a line number, a "quantity item" text and price
                    // fields; PD007, set earlier from ShiPrice, is replaced by ShiCost. A zero or
                    // negative quantity leaves all these fields null.
                    if (mnQuantity > 0.0)
                    {
                        bkt[liBack]["SH263"] = mnPN1002;
                        mnPN1002++;
                        bkt[liBack]["PN1020"] = (mnQuantity.ToString(FrmMain.pszNumberF0) + " " + ItemNo);
                        bkt[liBack]["SH021"] = bbg[x]["ShiQuantity"];
                        bkt[liBack]["SH023"] = bbg[x]["ShiTotalQuantity"];
                        if (FrmMain.pbIsHidePrice)
                        {
                            bkt[liBack]["SH020"] = DBNull.Value;
                            bkt[liBack]["PD007"] = DBNull.Value;
                        }
                        else
                        {
                            bkt[liBack]["SH020"] = bbg[x]["ShiPrice"];
                            bkt[liBack]["PD007"] = bbg[x]["ShiCost"];
                        }
                    }
                    else
                    {
                        bkt[liBack]["PN1020"] = DBNull.Value;
                        bkt[liBack]["SH021"] = DBNull.Value;
                        bkt[liBack]["SH023"] = DBNull.Value;
                        bkt[liBack]["SH020"] = DBNull.Value;
                        bkt[liBack]["PD007"] = DBNull.Value;
                    }

                    // Negative quantities still reach the total, even though their print fields
                    // were nulled.
                    mnTotalAmount = mnTotalAmount + mnQuantity;

                    // mnCount sums ShiTotalQuantity, with unparsable values counted as 0.
                    try
                    { mnQuantity = double.Parse(bbg[x]["ShiTotalQuantity"].ToString()); }
                    catch { mnQuantity = 0.0; }

                    mnCount = mnCount + mnQuantity;
                    bkt[liBack]["PD001"] = bgr[viSH1001]["SH001"];
                    bkt[liBack]["PD002"] = bbg[x]["ShiSerial"];
                    bkt[liBack]["PD003"] = bbg[x]["ShiProductCode"];
                    // Pictures and attributes need a product match. The picture scalar must be a
                    // byte array; any failure leaves FILE1 unset.
                    if (liPrd != -1)
                    {
                        if (lbDetailPic)
                        {
                            baj.Parameters["@PD002"].Value = bbg[x]["ShiSerial"];
                            try
                            { bkt[liBack]["FILE1"] = (byte[])baj.ExecuteScalar(); }
                            catch { }
                        }
                        bkt[liBack]["TypeA"] = bgq[liPrd]["TypeA"];
                        bkt[liBack]["SpecificationB"] = bgq[liPrd]["SpecificationB"];
                        bkt[liBack]["ColorC"] = bgq[liPrd]["ColorC"];
                        bkt[liBack]["BrandID"] = bgq[liPrd]["BrandID"];
                        bkt[liBack]["Memo"] = bgq[liPrd]["Memo"];
                    }

                    // The main line is committed before any type 2 or type 3 rows are appended
                    // after it.
                    bkt[liBack].EndEdit();

                    // Type 2: the line's PD012 values are packed into extra rows of
                    // FrmMain.piSerial values each, joined by "/". Example: piSerial 3 and five
                    // values a–e give "a/b/c" and "d/e".
                    if (bbg[x]["ShiScType"].ToString().Trim() == "2")
                    {
                        com.Parameters["@PI001"].Value = bbg[x]["ShiSerial"];
                        MyReader = com.ExecuteReader();

                        int mnPD012 = 0;
                        Note1 = "";
                        while (MyReader.Read())
                        {
                            // A counter of 0 marks the start of a new packed row.
                            if (mnPD012 == 0)
                            {
                                BindingContext[bkt].AddNew();
                                liBack = BindingContext[bkt].Position;
                                bkt[liBack]["PD001"] = bgr[viSH1001]["SH001"];
                                Note1 = MyReader["PD012"].ToString().Trim();
                            }
                            else
                                Note1 = Note1 + "/" + MyReader["PD012"].ToString().Trim();

                            mnPD012 = mnPD012 + 1;
                            // When the group reaches piSerial values it is written out and the
                            // counter restarts.
                            if (mnPD012 == FrmMain.piSerial)
                            {
                                mnPD012 = 0;
                                bkt[liBack]["PD004"] = Note1;
                                bkt[liBack].EndEdit();
                            }
                        }
                        // Writes the last, partly filled group.
                        if (mnPD012 != 0)
                        {
                            bkt[liBack]["PD004"] = Note1;
                            bkt[liBack].EndEdit();
                        }
                        // The reader is closed before another ExecuteReader runs on the same
                        // connection.
                        MyReader.Close();
                    }

                    // Type 3: each matching PI record becomes its own row, with a size/PI013 label
                    // and an area figure.
                    if (bbg[x]["ShiScType"].ToString().Trim() == "3")
                    {
                        com1.Parameters["@PI001"].Value = bbg[x]["ShiSerial"];
                        MyReader = com1.ExecuteReader();

                        Note1 = "";

                        while (MyReader.Read())
                        {
                            BindingContext[bkt].AddNew();
                            liBack = BindingContext[bkt].Position;
                            bkt[liBack]["PD001"] = bgr[viSH1001]["SH001"];

                            try
                            { mnQuantity = double.Parse(MyReader["PI008"].ToString()); }
                            catch { mnQuantity = 0; }

                            // s1 becomes "size:x", "size:x/PI013:y" or "PI013:y". A part is
                            // dropped when its description is empty.
                            s1 = "";
                            s2 = FrmMain.GetDescription(MyReader["PI019"].ToString().Trim(), bfy);
                            if (!string.IsNullOrEmpty(s2))
                                s1 = lsSizeWord + ":" + s2;

                            s2 = FrmMain.GetDescription(MyReader["PI013"].ToString().Trim(), bfz);
                            if (!string.IsNullOrEmpty(s2))
                            {
                                if (!string.IsNullOrEmpty(s1))
                                    s1 = s1 + "/" + lsPI013Word + ":" + s2;
                                else
                                    s1 = lsPI013Word + ":" + s2;
                            }
                            // The second line shows PI008 with four decimals and the parent line's
                            // ItemNo.
                            Note1 = s1 + "\r\n平米數:" + mnQuantity.ToString("0.0000") + " " + ItemNo;
                            bkt[liBack]["PD004"] = Note1;
                            bkt[liBack].EndEdit();
                        }
                        MyReader.Close();
                    }
                }
            }
            // Only bkt received new rows since the header was added, so the bku position still
            // points at that header row.
            bku[BindingContext[bku].Position]["SH166"] = mnTotalAmount;
            bku[BindingContext[bku].Position]["SH168"] = mnCount;
            bku[BindingContext[bku].Position].EndEdit();
            // Closes the connection and clears the sort set before the loop.
            FrmMain.ConnectionStd.Close();
            bbg.Sort = "";
        }

        /// <summary>
        /// Builds the summary report: a header in bst, one bsu row per arrival-date/ShiYjrq pair,
        /// and per-serial quantities spread across PN100n columns.
        /// </summary>
        private void GenerateData()
        {
            int viProductCount;
            int liBack;
            double mnTax = 0, mnQuantity = 0, mnFreight = 0, mnMiscellaneous = 0, mnAfterTaxT = 0, mnTaxT = 0;
            double mnAmount = 0;
            double mnTotalAmount = 0;
            double mnTaxTotal = 0;

            PrepareReport();
            // This filter limits the enrichment, the serial list and the first group to lines with
            // quantity. Later it is replaced by per-group date filters.
            bbg.RowFilter = "ShiQuantity <> 0";

            // Copies the specification, PD011 and memo onto each line, looked up by product code.
            // Unmatched lines stay unchanged.
            for (int i = 0; i < bbg.Count; i++)
            {
                viProductCount = bgq.Find(bbg[i]["ShiProductCode"]);
                if (viProductCount != -1)
                {
                    bbg[i]["ShiSpecificationB"] = bgq[viProductCount]["SpecificationB"];
                    bbg[i]["ShiProductTGA"] = bgq[viProductCount]["PD011"];
                    bbg[i]["Memo"] = bgq[viProductCount]["Memo"];
                    bbg[i].EndEdit();
                }
            }
            // The order of arlKey fixes which PN100n column each serial uses.
            ArrayList arlKey = new ArrayList();
            FrmMain.GetDistinct(bbg, "ShiSerial", arlKey);
            // The sort puts equal date pairs next to each other, so the grouping loop below can
            // detect a new group by a change from the previous row.
            bbg.Sort = "ShiArrivalDateL DESC, ShiYjrq";

            try
            { bkv.SalesDetailColR.Clear(); }
            catch { }

            try
            { bkv.SalesColR.Clear(); }
            catch { }

            // At least one line with non-zero quantity must exist, because row 0 is read without a
            // count check.
            string ls = bbg[0]["ShiArrivalDate"].ToString();
            string le = bbg[0]["ShiYjrq"].ToString();

            // The first group is seeded from row 0. The loop adds a row whenever the pair differs
            // from the previous one. Example: pairs A/X, A/X, B/X give two rows.
            BindingContext[bsu].AddNew();
            liBack = BindingContext[bsu].Position;
            bsu[liBack]["ShiArrivalDate"] = bbg[0]["ShiArrivalDate"];
            bsu[liBack]["ShiYjrq"] = bbg[0]["ShiYjrq"];
            bsu[liBack].EndEdit();

            for (int i = 0; i < bbg.Count; i++)
            {
                if (ls != bbg[i]["ShiArrivalDate"].ToString() || le != bbg[i]["ShiYjrq"].ToString())
                {
                    BindingContext[bsu].AddNew();
                    liBack = BindingContext[bsu].Position;
                    bsu[liBack]["ShiArrivalDate"] = bbg[i]["ShiArrivalDate"];
                    bsu[liBack]["ShiYjrq"] = bbg[i]["ShiYjrq"];
                    bsu[liBack].EndEdit();
                    ls = bbg[i]["ShiArrivalDate"].ToString();
                    le = bbg[i]["ShiYjrq"].ToString();
                }
            }
            // Fills the header as in Generate, with some differences: SH037 is the parsed mnTax (0
            // if the cast failed), SH013 keeps the raw code, and SH007 and the SH229–SH027 fields
            // are not set.
            BindingContext[bst].AddNew();
            liBack = BindingContext[bst].Position;

            int viSH1002 = BindingContext[bgr].Position;
            FrmMain.SetCompanyAddress(bst[liBack].Row);
            int viSH015 = bkw.Find(bgr[viSH1002]["SH004"]);
            if (viSH015 != -1)
                FrmMain.SetCustomerAddressS(bst[liBack].Row, bkw[viSH015].Row);

            try { mnAfterTaxT = (double)bgr[viSH1002]["SH037"] - (double)bgr[viSH1002]["SH073"]; }
            catch { }
            try { mnTaxT = (double)bgr[viSH1002]["SH240"]; }
            catch { }
            try { mnFreight = (double)bgr[viSH1002]["SH067"]; }
            catch { }
            try { mnMiscellaneous = (double)bgr[viSH1002]["SH065"]; }
            catch { }
            try { mnTax = (double)bgr[viSH1002]["SH037"]; }
            catch { }

            if (bcw == 1)
            {
                bst[liBack]["SH001"] = bgr[viSH1002]["SH001"];
                bst[liBack]["SH079"] = bgr[viSH1002]["SH008"];
            }
            else
            {
                bst[liBack]["SH004"] = bgr[viSH1002]["SH004"];
                bst[liBack]["SH001"] = bgr[viSH1002]["SH004"];
                bst[liBack]["SH079"] = bgr[viSH1002]["SH028"];
            }
            bst[liBack]["SH008"] = bgr[viSH1002]["SH008"];
            bst[liBack]["SH017"] = bgr[viSH1002]["SH017"];
            bst[liBack]["SH018"] = bgr[viSH1002]["SH018"];
            bst[liBack]["SH028"] = bgr[viSH1002]["SH028"];
            bst[liBack]["SH038"] = bgr[viSH1002]["SH038"];

            FrmMain.SetShipAddress(bst[liBack].Row, bgr[viSH1002].Row);
            bst[liBack]["PZB039"] = bgr[viSH1002]["SH272"];
            if (!string.IsNullOrEmpty(bgr[viSH1002]["SH272"].ToString().Trim()))
            {
                int viSH272 = bpy.Find(bgr[viSH1002]["SH272"]);
                if (viSH272 != -1)
                {
                    bst[liBack]["SH272"] = bpy[viSH272]["MA002"];
                    bst[liBack]["PZB037"] = bpy[viSH272]["PZB015"];
                    bst[liBack]["PZB038"] = bpy[viSH272]["PZB013"];
                }
                else
                {
                    bst[liBack]["SH272"] = "";
                    bst[liBack]["PZB037"] = "";
                    bst[liBack]["PZB038"] = "";
                }
            }

            bst[liBack]["SH240"] = bgr[viSH1002]["SH240"];
            bst[liBack]["SH073"] = bgr[viSH1002]["SH073"];
            bst[liBack]["SH034"] = bgr[viSH1002]["SH034"];
            bst[liBack]["SH036"] = bgr[viSH1002]["SH036"];
            bst[liBack]["SH033"] = bgr[viSH1002]["SH033"];
            bst[liBack]["SH264"] = (mnAfterTaxT - mnFreight - mnMiscellaneous + mnTaxT);
            bst[liBack]["SH255"] = (mnAfterTaxT - mnFreight - mnMiscellaneous);
            bst[liBack]["SH250"] = (mnAfterTaxT - mnMiscellaneous);
            bst[liBack]["SH248"] = mnAfterTaxT;
            bst[liBack]["SH037"] = mnTax;
            bst[liBack]["SH012"] = bgr[viSH1002]["SH012"];
            bst[liBack]["SH022"] = bgr[viSH1002]["SH022"];
            bst[liBack]["SH277"] = bde;
            bst[liBack]["SH276"] = bcz - bde;
            bst[liBack]["SH242"] = bcz;
            bst[liBack]["SH063"] = 0;
            bst[liBack]["SH029"] = FrmMain.GetDescription(bgr[viSH1002]["SH029"].ToString().Trim(), bfb);
            bst[liBack]["SH006"] = FrmMain.GetDescription(bgr[viSH1002]["SH006"].ToString().Trim(), bfh);
            bst[liBack]["PZB023"] = bbq.StrNumber(mnTax.ToString(FrmMain.pszIntegerDefault), bgr[viSH1002]["SH006"]);
            bst[liBack]["PZB024"] = bbq.StrNumber(bcz.ToString(FrmMain.pszIntegerDefault), bgr[viSH1002]["SH006"]);
            bst[liBack]["SH041"] = bgr[viSH1002]["SH041"];
            bst[liBack]["SH082"] = bgr[viSH1002]["SH082"];
            bst[liBack]["SH013"] = bgr[viSH1002]["SH013"];

            if (FrmMain.pbIsHidePrice)
            {
                bst[liBack]["SH240"] = 0;
                bst[liBack]["SH073"] = 0;
                bst[liBack]["SH034"] = 0;
                bst[liBack]["SH036"] = 0;
                bst[liBack]["SH033"] = 0;
                bst[liBack]["SH264"] = 0;
                bst[liBack]["SH255"] = 0;
                bst[liBack]["SH250"] = 0;
                bst[liBack]["SH248"] = 0;
                bst[liBack]["SH037"] = 0;
                bst[liBack]["SH277"] = 0;
                bst[liBack]["SH276"] = 0;
                bst[liBack]["SH242"] = 0;
                bst[liBack]["SH063"] = 0;
                bst[liBack]["PZB023"] = "";
                bst[liBack]["PZB024"] = "";
            };

            if (comboBox12.SelectedIndex != 0)
            {
                bst[liBack]["PZB052"] = comboBox12.Text;
                if (comboBox12.SelectedIndex != 1)
                {
                    bst[liBack]["UD004"] = bjb.Text;
                    bst[liBack]["UD003"] = bjc.Text;
                }
            }

            // Key i goes to column "PN100"+(i+1): PN1001, PN1002 and so on. A tenth key writes
            // "PN10010", so that column must exist.
            string next = "";
            for (viProductCount = 0; viProductCount < arlKey.Count; viProductCount++)
            {
                string ls1 = "PN100";
                viSH1002 = viProductCount + 1;
                next = ls1 + viSH1002.ToString();
                bst[liBack][next] = arlKey[viProductCount].ToString();
            }

            bst[liBack].EndEdit();

            // Within each group the lines are visited in serial order, which also decides which
            // row supplies the group's price.
            bbg.Sort = "ShiSerial";

            mnAmount = 0;
            mnTotalAmount = 0;
            mnTaxTotal = 0;
            // mnTotalAmount is reset per group and becomes that group's total quantity.
            for (int z = 0; z < bsu.Count; z++)
            {
                mnTotalAmount = 0;
                // Single quotes are doubled for the RowFilter literal. This filter reads bsu's raw
                // date values, so it must run before those cells are replaced by descriptions
                // further down.
                bbg.RowFilter = "ShiArrivalDate = " + "'" + bsu[z]["ShiArrivalDate"].ToString().Replace("'", "''") + "'" + " AND " + "ShiYjrq" + " = " + "'" + bsu[z]["ShiYjrq"].ToString().Replace("'", "''") + "'";
                for (int y = 0; y < bbg.Count; y++)
                {
                    // Finds the PN100n column for this line's serial. If no key matches, next
                    // keeps the column from the previous line.
                    for (int x = 0; x < arlKey.Count; x++)
                    {
                        if (bbg[y]["ShiSerial"].ToString() == arlKey[x].ToString())
                        {
                            next = "PN100" + (x + 1).ToString();
                            break;
                        }
                    }

                    try
                    { mnQuantity = double.Parse(bbg[y]["ShiQuantity"].ToString()); }
                    catch
                    { mnQuantity = 0.0; }

                    mnTotalAmount = mnTotalAmount + mnQuantity;
                    // An empty or DBNull cell fails to parse and counts as 0, so each serial's
                    // quantities accumulate in its column.
                    try
                    { mnAmount = double.Parse(bsu[z][next].ToString()); }
                    catch
                    { mnAmount = 0.0; }

                    bsu[z][next] = mnAmount + mnQuantity;
                }
                // Groups whose filter matches no lines keep only their dates and column sums.
                if (bbg.Count > 0)
                {
                    // The price of the first line in serial order applies to the whole group.
                    // ShiCost is rounded in decimal with piDecimal places and pMRound. Example:
                    // 12.5 × 8 gives 100.
                    try
                    { mnTaxTotal = double.Parse(bbg[0]["ShiPrice"].ToString()); }
                    catch { mnTaxTotal = 0.0; }
                    bsu[z]["ShiCost"] = Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(mnTaxTotal * mnTotalAmount), FrmMain.piDecimal, FrmMain.pMRound));
                    bsu[z]["ShiQuantity"] = mnTotalAmount;
                    bsu[z]["ShiPrice"] = bbg[0]["ShiPrice"];
                    bsu[z]["ShiName"] = FrmMain.GetDescription(bbg[0]["ShiName"].ToString().Trim(), bff);
                    // Date codes become descriptions only after this group's filtering is done.
                    bsu[z]["ShiArrivalDate"] = FrmMain.GetDescription(bsu[z]["ShiArrivalDate"].ToString().Trim(), bfj);
                    bsu[z]["ShiYjrq"] = FrmMain.GetDescription(bsu[z]["ShiYjrq"].ToString().Trim(), bfk);
                    bsu[z]["ShiDate"] = bbg[0]["ShiDate"];
                    // ShiLevel numbers the groups from 1.
                    bsu[z]["ShiLevel"] = (z + 1);
                    if (FrmMain.pbIsHidePrice)
                    {
                        bsu[z]["ShiCost"] = 0;
                        bsu[z]["ShiPrice"] = 0;
                    }
                    bsu[z].EndEdit();
                }
            }

            // Clears both, so the initial "ShiQuantity <> 0" filter is not left on bbg either.
            bbg.RowFilter = "";
            bbg.Sort = "";
        }

        /// <summary>
        /// Refills the bfc combo data from the product of the current bbg line.
        /// </summary>
        private void GetComp()
        {
            string Pro1 = "";
            string Pro2 = "";
            int viSH1002 = BindingContext[bbg].Position;
            // The lookup uses the trimmed product code. With no match, both names stay empty and
            // are still passed on.
            int viPD005 = bgq.Find(bbg[viSH1002]["ShiProductCode"].ToString().Trim());
            if (viPD005 != -1)
            {
                Pro1 = bgq[viPD005]["ProName"].ToString().Trim();
                Pro2 = bgq[viPD005]["PD014"].ToString().Trim();
            }
            // Clearing first leaves bfc holding only data for this line's two names.
            bfc.Clear();

            FrmMain.SetComboBoxDataUN(Pro1, bfc);
            FrmMain.SetComboBoxDataUN(Pro2, bfc);
        }

        private void salesInvoice_radGridView3_SelectionChanged(object sender, EventArgs e)
        {
            // The focus state is captured before UpdateCurrentRecordSales runs. The update happens
            // only when both the bbu and bbt flags are false.
            bool lb1 = boc.EditorContainsFocus;
            if (lb1 && !bbu && !bbt)
            {
                UpdateCurrentRecordSales();
            }
            // Focus is read again after the update instead of reusing lb1, so the value handler
            // runs only if the editor still has focus now.
            if (boc.EditorContainsFocus)
            {
                salesInvoice_radGridView2_Value_Changed(boc.EditValue);
            }
        }

        private void salesInvoice_myCtlComboBoxG11_PopupCloseUp(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Moves focus forward to the next control once the combo popup closes.
            this.ProcessTabKey(true);
        }

        private void salesInvoice_radGridView2_Value_Changed(object value)
        {
            // Does nothing while bgr has no rows.
            int inum3 = bgr.Count;
            int inum4 = 0;
            if (inum3 > inum4)
            {
                CurrencyManager myCurrencyManager1 = (CurrencyManager)this.BindingContext[bgs];
                // The Find result goes straight to Position; it is -1 when bgs has no row for the
                // value.
                int find = bgs.Find(value);

                myCurrencyManager1.Position = find;
                bce = false;
                // SetBarcodeDataS is skipped when FrmMain.pbIsEmpty is set. SetControlGH02 always
                // runs.
                if (!FrmMain.pbIsEmpty)
                    SetBarcodeDataS();
                SetControlGH02();
            }
        }
    }
}
