/*
 * Builds the output rows for the current aek record and provides account, currency and validation
 * helpers for FrmSalesInvoiceC. SaveExtraInformation fills one new agy row from aek. It then walks
 * the rows of zt in sorted order, adds agx rows for the lines that qualify plus extra rows read
 * through two ODBC queries, and finally writes quantity totals back onto that agy row.
 * SetCurrencyRate writes the rate it looks up into the current aek record, and
 * SaveExtraInformation later copies that record. The flags aap, aao, aaq, aaf and aae are shared
 * by the methods and event handlers: SelectAccount clears aap, CurrencyComboB_Activated sets it
 * again, and the currency handlers refresh the rate only when their combo has focus and its flag
 * is set. ValidateItemRows, CheckCreditLimit and IsItemFlagSet return false to signal a problem.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using AxShockwaveFlashObjects;
using DevExpress.XtraCharts;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        #region Methods

        /// <summary>
        /// Fills a new agy row from the current aek record, then adds agx rows for the zt lines. It
        /// opens FrmMain.ConnectionStd if it is closed and closes it at the end. blnGenerateSerial
        /// decides whether zn runs to fill one agy field. Position aek on the record to output
        /// before calling it.
        /// </summary>
        private void SaveExtraInformation(bool blnGenerateSerial)
        {
            CalculateHomeTotals();
            // vItems and vChanrge are label words used only when the text for the vIC1 query rows
            // is built further down.
            string vItems = FrmMain.GetWord(bv.axad(47438));
            string vChanrge = FrmMain.GetWord(bv.axad(47424));
            string field = "";
            // Both commands below share this connection, and their readers run inside the loop, so
            // it must be open before the loop starts.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader vDr;
            OdbcCommand vIC1 = new OdbcCommand();
            vIC1.Connection = FrmMain.ConnectionStd;
            // vIC1 takes two parameters: the first is set once from aek before the loop, and only
            // the second changes for each zt line.
            vIC1.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            vIC1.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            vIC1.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            // vIC2 runs for one zt line type, and the values it returns are grouped into agx rows
            // of FrmMain.piSerial values each.
            OdbcCommand vIC2 = new OdbcCommand();
            vIC2.Connection = FrmMain.ConnectionStd;
            vIC2.CommandText = bv.axad(58483);
            vIC2.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
            vIC2.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            int vi, vn, vd, vkw;
            double vd1 = 0;
            double vd2 = 0;
            double vT = 0;
            double vO = 0;
            double vill = 0;
            double vOil = 0;
            double vPd = 0;
            string vqQQ;
            string vAg;
            string vColumnname = "";

            // Each clear has its own try, so a failure on one table does not stop the other from
            // being cleared.
            try
            {
                agz.Tables[bv.axad(17974)].Clear();
            }
            catch { };
            try
            {
                agz.Tables[bv.axad(64432)].Clear();
            }
            catch { };

            // AddNew moves the agy binding position to the new row, so vi indexes the row being
            // filled, while vd is the aek record the values come from.
            this.BindingContext[agy].AddNew();
            vi = this.BindingContext[agy].Position;
            vd = this.BindingContext[aek].Position;
            FrmMain.SetCompanyAddress(agy[vi].Row);
            // The customer address is copied only when aha contains the aek value; otherwise the
            // new row keeps just the company address set above.
            vn = aha.Find(aek[vd][bv.axad(18157)]);
            if (vn != -1)
            {
                FrmMain.SetCustomerAddressS(agy[vi].Row, aha[vn].Row);
            }

            // Each read has its own try, so a null or non-double field leaves its variable at 0
            // instead of stopping the save; the direct cast only succeeds for values boxed as
            // double.
            try
            {
                vPd = (double)aek[vd][bv.axad(18120)] - (double)aek[vd][bv.axad(33326)];
            }
            catch { };

            try
            {
                vT = (double)aek[vd][bv.axad(57317)];
            }
            catch { };
            try
            {
                vO = (double)aek[vd][bv.axad(20351)];
            }
            catch { };
            try
            {
                vd2 = (double)aek[vd][bv.axad(20298)];
            }
            catch { };

            try
            {
                vd1 = (double)aek[vd][bv.axad(18120)];
            }
            catch { };

            // abb chooses the sources: when it is 1, two separate aek fields are copied; otherwise
            // one aek field fills both of the first two targets and a third field supplies the
            // last.
            if (abb == 1)
            {
                agy[vi][bv.axad(18031)] = aek[vd][bv.axad(18031)];
                agy[vi][bv.axad(18471)] = aek[vd][bv.axad(4334)];
            }
            else
            {
                agy[vi][bv.axad(18210)] = aek[vd][bv.axad(18210)];
                agy[vi][bv.axad(18031)] = aek[vd][bv.axad(18210)];
                agy[vi][bv.axad(18471)] = aek[vd][bv.axad(16655)];
            }

            agy[vi][bv.axad(4345)] = aek[vd][bv.axad(4345)];
            agy[vi][bv.axad(4334)] = aek[vd][bv.axad(4334)];
            agy[vi][bv.axad(32867)] = aek[vd][bv.axad(32867)];
            agy[vi][bv.axad(36810)] = aek[vd][bv.axad(36810)];
            agy[vi][bv.axad(16655)] = aek[vd][bv.axad(16655)];
            agy[vi][bv.axad(18393)] = FrmMain.GetDescription(aek[vd][bv.axad(18393)].ToString().Trim(), acy);
            FrmMain.SetShipAddress(agy[vi].Row, aek[vd].Row);

            // The raw aek value is always kept in one field. When it is non-empty it is looked up
            // in amu, and the three agy fields get amu's values, or empty strings if the lookup
            // fails. When it is empty those three fields are not written.
            agy[vi][bv.axad(58632)] = aek[vd][bv.axad(20014)];
            if (!string.IsNullOrEmpty(aek[vd][bv.axad(20014)].ToString().Trim()))
            {
                vkw = amu.Find(aek[vd][bv.axad(20014)]);
                if (vkw != -1)
                {
                    agy[vi][bv.axad(20014)] = amu[vkw][bv.axad(18436)];
                    agy[vi][bv.axad(58631)] = amu[vkw][bv.axad(58745)];
                    agy[vi][bv.axad(58673)] = amu[vkw][bv.axad(58743)];
                }
                else
                {
                    agy[vi][bv.axad(20014)] = "";
                    agy[vi][bv.axad(58631)] = "";
                    agy[vi][bv.axad(58673)] = "";
                }
            }
            agy[vi][bv.axad(57317)] = aek[vd][bv.axad(57317)];
            agy[vi][bv.axad(33326)] = aek[vd][bv.axad(33326)];
            agy[vi][bv.axad(20298)] = aek[vd][bv.axad(20298)];
            agy[vi][bv.axad(20351)] = aek[vd][bv.axad(20351)];
            agy[vi][bv.axad(57232)] = aek[vd][bv.axad(57232)];
            // The four derived amounts step down from vPd. For example, with the two fields
            // subtracted above at 120 and 20 (vPd 100), vO at 10, vd2 at 5 and vT at 8, they
            // become 93, 85, 95 and 100.
            agy[vi][bv.axad(58421)] = vPd - vO - vd2 + vT;
            agy[vi][bv.axad(58412)] = vPd - vO - vd2;
            agy[vi][bv.axad(58586)] = vPd - vd2;
            agy[vi][bv.axad(58762)] = vPd;
            agy[vi][bv.axad(18120)] = aek[vd][bv.axad(18120)];
            agy[vi][bv.axad(19669)] = aek[vd][bv.axad(19669)];
            agy[vi][bv.axad(20148)] = aek[vd][bv.axad(20148)];
            // abe and abj come from form state, and the field between them holds their difference;
            // abe 500 and abj 420 give 80.
            agy[vi][bv.axad(58579)] = abj;
            agy[vi][bv.axad(58813)] = abe - abj;
            agy[vi][bv.axad(58568)] = abe;
            agy[vi][bv.axad(58616)] = 0;
            agy[vi][bv.axad(19620)] = FrmMain.GetDescription(aek[vd][bv.axad(19620)].ToString().Trim(), ade);
            agy[vi][bv.axad(16761)] = FrmMain.GetDescription(aek[vd][bv.axad(16761)].ToString().Trim(), adk);

            // vd1 and abe use the same format string and are passed to aac.StrNumber together with
            // the aek currency value; its result is stored as text.
            agy[vi][bv.axad(58614)] = aac.StrNumber(vd1.ToString(bv.axad(18363)), aek[vd][bv.axad(16761)]);
            agy[vi][bv.axad(58604)] = aac.StrNumber(abe.ToString(bv.axad(18363)), aek[vd][bv.axad(16761)]);
            agy[vi][bv.axad(18092)] = aek[vd][bv.axad(18092)];
            agy[vi][bv.axad(16723)] = aek[vd][bv.axad(16723)];
            agy[vi][bv.axad(20400)] = FrmMain.GetDescription(aek[vd][bv.axad(20400)].ToString().Trim(), acs);
            agy[vi][bv.axad(33737)] = aek[vd][bv.axad(33737)];
            agy[vi][bv.axad(57267)] = aek[vd][bv.axad(57267)];
            agy[vi][bv.axad(33685)] = aek[vd][bv.axad(33685)];
            agy[vi][bv.axad(57256)] = aek[vd][bv.axad(57256)];
            agy[vi][bv.axad(33542)] = aek[vd][bv.axad(33542)];

            // With prices hidden, every amount written above is zeroed and the two text fields are
            // emptied after they were copied. The rate field and the description fields are left
            // as they are.
            if (FrmMain.pbIsHidePrice)
            {
                agy[vi][bv.axad(57317)] = 0;
                agy[vi][bv.axad(33326)] = 0;
                agy[vi][bv.axad(20298)] = 0;
                agy[vi][bv.axad(20351)] = 0;
                agy[vi][bv.axad(57232)] = 0;
                agy[vi][bv.axad(58421)] = 0;
                agy[vi][bv.axad(58412)] = 0;
                agy[vi][bv.axad(58586)] = 0;
                agy[vi][bv.axad(58762)] = 0;
                agy[vi][bv.axad(18120)] = 0;
                agy[vi][bv.axad(58579)] = 0;
                agy[vi][bv.axad(58813)] = 0;
                agy[vi][bv.axad(58568)] = 0;
                agy[vi][bv.axad(58616)] = 0;
                agy[vi][bv.axad(58614)] = "";
                agy[vi][bv.axad(58604)] = "";

            }

            // Any failure of the scalar query, including a null result when it returns no row, is
            // swallowed and leaves this field unset.
            if (blnGenerateSerial == true)
            {
                zn.Parameters[bv.axad(32867)].Value = aek[vd][bv.axad(4345)];
                try
                {
                    agy[vi][bv.axad(58527)] = zn.ExecuteScalar().ToString();
                }
                catch { }
            }

            // The header row is committed before any agx rows are added.
            agy[vi].EndEdit();

            // zt is sorted so that lines and their Sno numbers follow this order; the sort is
            // cleared again at the end.
            zt.Sort = bv.axad(33650);

            vIC1.Parameters[bv.axad(19073)].Value = aek[vd][bv.axad(4345)];
            vIC2.Parameters[bv.axad(4345)].Value = aek[vd][bv.axad(4345)];
            // Sno numbers only the lines with a positive quantity, starting at 1, so zero or
            // negative lines get no number.
            int Sno = 1;
            for (int i = 0; i < zt.Count; i++)
            {

                vColumnname = zt[i][bv.axad(4542)].ToString();
                try
                {
                    vO = double.Parse(zt[i][bv.axad(16602)].ToString());
                }
                catch
                {
                    vO = 0;
                }
                // A line is output when its quantity is non-zero or when it has no code, which
                // keeps text-only lines. Coded lines whose quantity is zero or cannot be parsed
                // are skipped entirely, together with their query rows.
                if (vO != 0 || string.IsNullOrEmpty(vColumnname))
                {

                    BindingContext[agx].AddNew();
                    vi = this.BindingContext[agx].Position;
                    // vn is the aej row for this line's code, or -1 if not found. The alternate
                    // unit and the five fields near the end of this block are filled only when it
                    // is found.
                    vn = aej.Find(zt[i][bv.axad(4542)]);

                    // For these two line types, if the line's unit matches the item's unit in aej,
                    // the value LoadItemUnitList treats as the alternate unit is shown; otherwise
                    // the item's own unit is shown.
                    if (zt[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || zt[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        if (vn != -1)
                        {
                            if (zt[i][bv.axad(18387)].ToString().Trim() == aej[vn][bv.axad(18387)].ToString().Trim())
                            {
                                agx[vi][bv.axad(58779)] = FrmMain.GetDescription(aej[vn][bv.axad(58779)].ToString().Trim(), adi);
                            }
                            else
                            {
                                agx[vi][bv.axad(58779)] = FrmMain.GetDescription(aej[vn][bv.axad(18387)].ToString().Trim(), adi);
                            }
                        }
                    }

                    vqQQ = FrmMain.GetDescription(zt[i][bv.axad(18387)].ToString().Trim(), adi);

                    agx[vi][bv.axad(18387)] = vqQQ;
                    agx[vi][bv.axad(16512)] = zt[i][bv.axad(16512)];
                    agx[vi][bv.axad(16555)] = zt[i][bv.axad(16555)];
                    agx[vi][bv.axad(17936)] = zt[i][bv.axad(17936)];
                    agx[vi][bv.axad(17979)] = zt[i][bv.axad(17979)];
                    agx[vi][bv.axad(16655)] = zt[i][bv.axad(16655)];
                    agx[vi][bv.axad(33656)] = zt[i][bv.axad(33656)];
                    agx[vi][bv.axad(19073)] = zt[i][bv.axad(18393)];

                    // For example, vd1 at 25 and vd2 at 200 give a percentage of 12.5 and a
                    // difference of 175. No percentage is written when vd1 is 0 or negative, and
                    // when vd2 is 0 with a positive vd1 the double division yields infinity
                    // instead of throwing.
                    try
                    {
                        vd1 = double.Parse(zt[i][bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        vd1 = 0;
                    }

                    try
                    {
                        vd2 = double.Parse(zt[i][bv.axad(18336)].ToString());
                    }
                    catch
                    {
                        vd2 = 0;
                    }

                    if (vd1 > 0)
                    {
                        agx[vi][bv.axad(58516)] = System.Math.Round(vd1 / vd2 * 100, 2);
                    }

                    agx[vi][bv.axad(58498)] = System.Math.Round(vd2 - vd1, 2);
                    try
                    {
                        vO = double.Parse(zt[i][bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        vO = 0;
                    }

                    // The quantity is parsed again from the same field used by the filter. Only a
                    // positive quantity gets a number, a text made of the formatted quantity, a
                    // separator and vqQQ, and copied quantities and prices.
                    if (vO > 0)
                    {
                        agx[vi][bv.axad(58821)] = Sno;
                        Sno++;
                        agx[vi][bv.axad(58552)] = vO.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + vqQQ;
                        agx[vi][bv.axad(16602)] = zt[i][bv.axad(16602)];
                        agx[vi][bv.axad(16636)] = zt[i][bv.axad(16636)];
                        if (FrmMain.pbIsHidePrice)
                        {
                            agx[vi][bv.axad(18361)] = System.DBNull.Value;
                            agx[vi][bv.axad(18336)] = System.DBNull.Value;
                        }

                        else
                        {
                            agx[vi][bv.axad(18361)] = zt[i][bv.axad(18361)];
                            agx[vi][bv.axad(18336)] = zt[i][bv.axad(18336)];
                        }
                    }
                    else
                    {
                        // Lines with a zero or negative quantity keep these fields null, so
                        // text-only lines show no figures.
                        agx[vi][bv.axad(58552)] = System.DBNull.Value;
                        agx[vi][bv.axad(16602)] = System.DBNull.Value;
                        agx[vi][bv.axad(16636)] = System.DBNull.Value;
                        agx[vi][bv.axad(18361)] = System.DBNull.Value;
                        agx[vi][bv.axad(18336)] = System.DBNull.Value;
                    }
                    // vill sums the first quantity field over every line that is output, negative
                    // values included, and vOil sums the second. Both are written to the header
                    // after the loop.
                    vill += vO;
                    try
                    {
                        vO = double.Parse(zt[i][bv.axad(16636)].ToString());
                    }
                    catch
                    {
                        vO = 0;
                    }
                    vOil += vO;
                    agx[vi][bv.axad(18031)] = aek[vd][bv.axad(4345)];
                    agx[vi][bv.axad(4542)] = zt[i][bv.axad(4542)];
                    agx[vi][bv.axad(4525)] = zt[i][bv.axad(4525)];

                    if (vn != -1)
                    {

                        agx[vi][bv.axad(58550)] = aej[vn][bv.axad(58531)];
                        agx[vi][bv.axad(59231)] = aej[vn][bv.axad(59208)];
                        agx[vi][bv.axad(59201)] = aej[vn][bv.axad(59201)];
                        agx[vi][bv.axad(59261)] = aej[vn][bv.axad(59261)];
                        agx[vi][bv.axad(19423)] = aej[vn][bv.axad(19423)];
                    }

                    agx[vi].EndEdit();

                    // For this line type, each value read through vIC2 is added to a group. A new
                    // agx row starts at the first value of a group and is completed when the group
                    // reaches FrmMain.piSerial values; with piSerial at 3 and 7 values, the rows
                    // hold 3, 3 and 1.
                    if (zt[i][bv.axad(33108)].ToString().Trim() == bv.axad(18222))
                    {
                        vIC2.Parameters[bv.axad(4542)].Value = zt[i][bv.axad(4542)];
                        vDr = vIC2.ExecuteReader();
                        int vGroup = 0;
                        vAg = "";
                        while (vDr.Read())
                        {
                            if (vGroup == 0)
                            {
                                BindingContext[agx].AddNew();
                                vi = this.BindingContext[agx].Position;
                                agx[vi][bv.axad(18031)] = aek[vd][bv.axad(4345)];
                                vAg = vDr[bv.axad(33428)].ToString().Trim();
                            }
                            else
                            {
                                vAg = vAg + bv.axad(58858) + vDr[bv.axad(33428)].ToString().Trim();
                            }
                            vGroup += 1;
                            if (vGroup == FrmMain.piSerial)
                            {
                                vGroup = 0;
                                agx[vi][bv.axad(4525)] = vAg;
                                agx[vi].EndEdit();
                            }
                        }
                        vDr.Close();
                        // Writes the last partial group. If piSerial is 0 or less, vGroup never
                        // matches it, so all values end up in one row written here.
                        if (vGroup != 0)
                        {
                            agx[vi][bv.axad(4525)] = vAg;
                            agx[vi].EndEdit();
                        }
                    }

                    // For this line type, vIC1 yields one agx row per record. Its text combines
                    // the item description and the charge description, each only when non-empty,
                    // with the record's quantity and the line's unit.
                    if (zt[i][bv.axad(33108)].ToString().Trim() == bv.axad(33090))
                    {
                        vIC1.Parameters[bv.axad(4542)].Value = zt[i][bv.axad(4542)];
                        vDr = vIC1.ExecuteReader();
                        vAg = "";
                        while (vDr.Read())
                        {
                            BindingContext[agx].AddNew();
                            vi = this.BindingContext[agx].Position;
                            agx[vi][bv.axad(18031)] = aek[vd][bv.axad(4345)];
                            try
                            {
                                vO = double.Parse(vDr[bv.axad(16602)].ToString());
                            }
                            catch
                            {
                                vO = 0;
                            }
                            // vAg is reset for each record so that text from an earlier record
                            // does not carry over.
                            vAg = "";
                            field = FrmMain.GetDescription(vDr[bv.axad(36322)].ToString().Trim(), adr);
                            if (!string.IsNullOrEmpty(field))
                            {
                                vAg = vItems + bv.axad(58848) + field;
                            }
                            field = FrmMain.GetDescription(vDr[bv.axad(36280)].ToString().Trim(), ads);
                            if (!string.IsNullOrEmpty(field))
                            {
                                // When both descriptions exist they are joined with a separator;
                                // when only the charge exists it stands alone with its label.
                                if (!string.IsNullOrEmpty(vAg))
                                {
                                    vAg = vAg + bv.axad(64276) + vChanrge + bv.axad(58848) + field;
                                }
                                else
                                {
                                    vAg = vChanrge + bv.axad(58848) + field;
                                }
                            }

                            vAg = vAg + bv.axad(58855) + vO.ToString(bv.axad(59240)) + bv.axad(4589) + vqQQ;
                            agx[vi][bv.axad(4525)] = vAg;
                            agx[vi].EndEdit();
                        }
                        vDr.Close();
                    }
                }
            }

            // The totals go to the agy row at the current binding position, which is the row added
            // at the start, since only agx rows were added after it.
            agy[this.BindingContext[agy].Position][bv.axad(59236)] = vill;
            agy[this.BindingContext[agy].Position][bv.axad(59158)] = vOil;

            agy[this.BindingContext[agy].Position].EndEdit();
            // The connection is closed here even if it was already open when the method started.
            FrmMain.ConnectionStd.Close();
            // Clearing the sort returns zt to its unsorted order.
            zt.Sort = "";
        }

        /// <summary>
        /// Refills adf with the unit and the alternate unit of the item on the current zt line,
        /// using two calls to FrmMain.SetComboBoxDataUN. If the code is not in aej, both calls
        /// receive empty strings.
        /// </summary>
        private void LoadItemUnitList()
        {
            string vUnit = "";
            string vAltUnit = "";
            int vPos = this.BindingContext[zt].Position;
            // The filter is cleared because DataView.Find searches only the rows visible through
            // the current filter.
            aej.RowFilter = "";
            int vn = aej.Find(zt[vPos][bv.axad(4542)].ToString().Trim());
            if (vn != -1)
            {
                vUnit = aej[vn][bv.axad(18387)].ToString().Trim();
                vAltUnit = aej[vn][bv.axad(58779)].ToString().Trim();
            }
            adf.Clear();
            FrmMain.SetComboBoxDataUN(vUnit, adf);
            FrmMain.SetComboBoxDataUN(vAltUnit, adf);
        }

        /// <summary>
        /// Does nothing when aek is empty. Otherwise it moves ael to the account, fills the
        /// customer address and calls arg with the account id as text.
        /// </summary>
        private void SelectAccount(object accountId)
        {
            if (aek.Count > 0)
            {
                this.BindingContext[ael].Position = ael.Find(accountId);
                // Clearing aap stops CurrencyComboB_SelectedValueChanged from updating the rate or
                // starting an edit while the account loads; CurrencyComboB_Activated sets it
                // again.
                aap = false;
                Cursor.Current = Cursors.WaitCursor;
                FillCustomerAddress();
                Cursor.Current = Cursors.WaitCursor;
                arg(accountId.ToString());
                // The cursor goes back to the default only after arg returns.
                Cursor.Current = Cursors.Default;
            }
        }

        private void SetCurrencyRate(string currencyId)
        {
            // The date is turned into text with ToShortDateString and parsed back, so only the
            // date part of FrmMain.pdDate is passed.
            abq = FrmMain.GetSellingRate(currencyId, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A zero rate is stored as 1, so amounts converted with it are never multiplied by
            // zero.
            if (abq == 0)
            {
                abq = 1;
            }
            agc.Text = abq.ToString();
            agc.Refresh();
            alc.Text = agc.Text;
            // The currency and rate are written into the current aek record only when one exists.
            // SaveExtraInformation later copies them from there and passes the currency to
            // aac.StrNumber.
            if (this.BindingContext[aek].Position != -1)
            {
                aek[this.BindingContext[aek].Position][bv.axad(16761)] = currencyId;
                aek[this.BindingContext[aek].Position][bv.axad(16723)] = abq;
            }
        }

        /// <summary>
        /// Rewrites each of the five amount boxes with one shared format. Text that does not parse,
        /// empty text included, becomes 0 in that format.
        /// </summary>
        private void FormatAmountTextBoxes()
        {
            double vValue = 0;
            try
            {
                vValue = double.Parse(aes.Text);
            }
            catch
            {
                vValue = 0;
            }
            aes.Text = vValue.ToString(bv.axad(18363));
            try
            {
                vValue = double.Parse(aev.Text);
            }
            catch
            {
                vValue = 0;
            }
            aev.Text = vValue.ToString(bv.axad(18363));
            try
            {
                vValue = double.Parse(aex.Text);
            }
            catch
            {
                vValue = 0;
            }
            aex.Text = vValue.ToString(bv.axad(18363));
            try
            {
                vValue = double.Parse(aey.Text);
            }
            catch
            {
                vValue = 0;
            }
            aey.Text = vValue.ToString(bv.axad(18363));
            try
            {
                vValue = double.Parse(aid.Text);
            }
            catch
            {
                vValue = 0;
            }
            aid.Text = vValue.ToString(bv.axad(18363));
        }

        /// <summary>
        /// Checks every zt line, shows one message for each problem and returns false if any
        /// problem was found. It keeps checking after a failure and removes lines that have neither
        /// a code nor a description.
        /// </summary>
        private bool ValidateItemRows()
        {
            bool vValid = true;
            string vCode = "";
            double vQty = 0;
            int vn;
            // Walks backwards so that RemoveAt does not shift rows still to be visited.
            for (int i = zt.Count - 1; i >= 0; i--)
            {
                try
                {
                    vCode = zt[i].Row[bv.axad(4542)].ToString().Trim();
                }
                catch { }
                if (!string.IsNullOrEmpty(vCode))
                {
                    vn = aej.Find(vCode);
                    if (vn == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + vCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        vValid = false;
                    }
                    // The same two line types that get an alternate unit in SaveExtraInformation
                    // must have a non-zero value in the second quantity field; a null or
                    // non-double value counts as 0.
                    if (zt[i].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || zt[i].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            vQty = (double)zt[i].Row[bv.axad(16636)];
                        }
                        catch
                        {
                            vQty = 0;
                        }
                        if (vQty == 0)
                        {
                            MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + bv.axad(59187) + vCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            vValid = false;
                        }
                    }
                }
                else if (string.IsNullOrEmpty(zt[i].Row[bv.axad(4525)].ToString().Trim()))
                {
                    // Lines with no code and no description are removed, while lines with only a
                    // description stay as text lines.
                    this.BindingContext[zt].RemoveAt(i);
                }
            }
            return vValid;
        }

        /// <summary>
        /// Returns false for a code not found in aej; otherwise it returns the item's flag field,
        /// cast directly to bool.
        /// </summary>
        private bool IsItemFlagSet(string itemCode)
        {
            int vn = aej.Find(itemCode);
            if (vn == -1)
            {
                return false;
            }
            return (bool)aej[vn][bv.axad(59188)];
        }

        /// <summary>
        /// Passes when no ael row is selected. Otherwise it adds abe to the account's balance and
        /// fails with a message when the sum is above the limit, counting missing or non-double
        /// values as 0. A balance of 800 plus abe of 300 against a limit of 1000 gives 1100, which
        /// fails; with no limit stored, any positive sum fails.
        /// </summary>
        private bool CheckCreditLimit()
        {
            bool vValid = true;
            double vBalance = 0;
            double vLimit = 0;
            int vPos = this.BindingContext[ael].Position;
            if (vPos != -1)
            {
                try
                {
                    vBalance = (double)ael[vPos][bv.axad(51048)];
                }
                catch { }
                vBalance = abe + vBalance;
                try
                {
                    vLimit = (double)ael[vPos][bv.axad(18782)];
                }
                catch { }
                if (vBalance > vLimit)
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59170)) + bv.axad(59187) + vBalance.ToString(bv.axad(18363)) + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    vValid = false;
                }
            }
            return vValid;
        }

        #endregion

        #region Events

        private void AccountLookup_EditValueChanged(object sender, EventArgs e)
        {
            // Only changes made while the lookup has focus act here, so changes made in code do
            // not reselect the account. StartEdit is also skipped while aaf or aae is set.
            if (cmbCustomer.EditorContainsFocus)
            {
                if (!aaf && !aae)
                {
                    StartEdit();
                }
            }
            if (cmbCustomer.EditorContainsFocus)
            {
                // The account is selected on every focused change, even when aaf or aae stop
                // StartEdit from running.
                SelectAccount(cmbCustomer.EditValue);
            }
        }

        private void AccountLookup_Closed(object sender, ClosedEventArgs e)
        {
            // Moves focus to the next control once the dropdown closes.
            this.ProcessTabKey(true);
        }

        private void CurrencyComboA_SelectedValueChanged(object sender, EventArgs e)
        {
            // aao is false during the rate update and set to true before StartEdit runs.
            aao = false;
            // The rate is looked up only when the user changed this combo while it had focus and
            // aaq is set.
            if (aga.Focused && aaq)
            {
                SetCurrencyRate(aga.SelectedValue.ToString());
            }
            if (aaq)
            {
                aao = true;
                if (!aaf && !aae)
                {
                    StartEdit();
                }
            }
        }

        private void CurrencyComboB_SelectedValueChanged(object sender, EventArgs e)
        {
            aao = false;
            // Works like the A combo but is gated by aap, which SelectAccount clears and
            // CurrencyComboB_Activated sets.
            if (ald.Focused && aap)
            {
                SetCurrencyRate(ald.SelectedValue.ToString());
            }
            if (aap)
            {
                aao = true;
                if (!aaf && !aae)
                {
                    StartEdit();
                }
            }
        }

        private void CurrencyComboB_Activated(object sender, EventArgs e)
        {
            // Re-enables CurrencyComboB_SelectedValueChanged after SelectAccount has cleared aap.
            aap = true;
        }

        private void UpdateDisplay_Event(object sender, EventArgs e)
        {
            // Any exception from ata is swallowed so that a failed refresh does not escape the
            // event handler.
            try
            {
                ata();
            }
            catch { }
        }

        #endregion
    }
}
