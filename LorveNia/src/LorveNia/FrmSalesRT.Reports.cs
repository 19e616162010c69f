/*
 * Builds the rows of a paged report in the gbs view, one row per page, from a header record and
 * its detail lines. The rows of the gae table are cleared before the rows are added. SalesRT1
 * works from the current gaa record and the in-memory detail view fvm. It folds consecutive lines
 * that share a grouping value, taken from fzz, into one slot. SalesRT2 reloads the header selected
 * in gcv over the shared ODBC connection, streams its lines through fti, and spends extra slots on
 * serial numbers and attribute sub-lines, starting some of its page rows through AddSalesRT2Page.
 * Both methods fill numbered slots on the current page row until FrmMain.piReportLine is reached,
 * repeat the header on each new page row, and write the totals only to the last page row.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
  public partial class FrmSalesRT : MDIForm
  {
    #region XtraReports Procedures
    /// <summary>
    /// Slot fields are addressed as a column key plus the slot number. Every fvm row of one group
    /// writes into the same slot, and iLine only advances once the group is closed. The slot
    /// therefore ends up holding the last row's post and description together with the group's
    /// sums.
    /// </summary>
    private void SalesRT1()
    {
      // iLine is the 1-based slot on the current page row, iDone counts slots already advanced
      // past, and iRows holds fvm.Count for the page-break test.
      int iI, iD, iH, iCust, iPos, iLine, iPage, iDone, iNo, iRows;
      double ddbInvoiceAm, ddbReturnAm;
      double ddbQty, ddbPrice, ddbTax, ddbLine;
      double ddbAmount;
      // ddbTaxSum and ddbQuantityTotal run over the whole document, while the ddbGroup* values are
      // reset each time a group closes.
      double ddbTaxSum = 0;
      double ddbQuantityTotal = 0;
      double ddbReturnTotal = 0;
      double ddbLineTotal;
      double ddbGroupQty;
      double ddbGroupTax = 0;
      double ddbGroupAmount = 0;
      double ddbFreight, ddbMisc;
      bool bDetail, bPPN;
      string sSort;
      string sGroup = "";
      string sDescription;
      string sItemNo, sPostNo, sItemName, sQuantity, sPrice, sTaxLine, sAmountLine, sLineNo;

      FrmMain.SetReportLines(ftc);
      // The caller's sort is saved here and put back at the end. The row filter is simply cleared
      // at the end instead.
      sSort = fvm.Sort;

      fvm.RowFilter = bv.axad(63734);

      // Copies the grouping value from the matching fzz row into each visible detail row so the
      // view can be sorted on it. Find returns -1 when no fzz row matches, and that row keeps
      // whatever value it already had.
      for (iI = 0; iI < fvm.Count; iI++)
      {
        iD = fzz.Find(fvm[iI][bv.axad(4542)]);
        if (iD == -1) continue;

        fvm[iI][bv.axad(53712)] = fzz[iD][bv.axad(18608)];
        // Commits each edit so the sort that follows sees the new value.
        fvm[iI].EndEdit();
      }

      // Sorting on the copied value makes rows of one group adjacent. The group-change test
      // further down compares only neighbouring rows, so it relies on this order.
      fvm.Sort = bv.axad(53712);

      // Drops the rows of any earlier report. A failure here, for example when the table key is
      // absent, is ignored.
      try { gae.Tables[bv.axad(58688)].Clear(); } catch { }
      iPage = 1;

      iPos = this.BindingContext[gaa].Position;

      // The loop runs exactly once, for the record at the current binding position.
      for (iI = iPos; iI <= iPos; iI++)
      {
        // AddNew moves the binding position onto the new row, so the Position read next is the
        // index of the row just added.
        this.BindingContext[gbs].AddNew();
        iH = this.BindingContext[gbs].Position;
        // When gde has no matching row, iCust is -1 and the customer address step is skipped on
        // every page.
        iCust = gde.Find(gaa[iI][bv.axad(18157)]);

        // The same header fields are copied again on each new page row, so every page prints a
        // complete header.
        FrmMain.SetCompanyAddress(gbs[iH].Row);
        gbs[iH][bv.axad(58729)] = gaa[iI][bv.axad(18031)];
        gbs[iH][bv.axad(58726)] = gaa[iI][bv.axad(4334)];
        gbs[iH][bv.axad(18031)] = gaa[iI][bv.axad(18031)];
        gbs[iH][bv.axad(18157)] = gaa[iI][bv.axad(18157)];
        gbs[iH][bv.axad(4334)] = gaa[iI][bv.axad(4334)];
        gbs[iH][bv.axad(32867)] = gaa[iI][bv.axad(32867)];
        gbs[iH][bv.axad(36810)] = gaa[iI][bv.axad(36810)];
        gbs[iH][bv.axad(32655)] = gaa[iI][bv.axad(32655)];
        gbs[iH][bv.axad(18471)] = gaa[iI][bv.axad(18471)];
        gbs[iH][bv.axad(19669)] = gaa[iI][bv.axad(19669)];
        gbs[iH][bv.axad(20148)] = gaa[iI][bv.axad(20148)];
        gbs[iH][bv.axad(20221)] = gaa[iI][bv.axad(20221)];
        gbs[iH][bv.axad(18092)] = gaa[iI][bv.axad(18092)];
        gbs[iH][bv.axad(20400)] = gaa[iI][bv.axad(20400)];

        if (iCust != -1)
        {
          FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
        }

        FrmMain.SetShipAddress(gbs[iH].Row, gaa[iI].Row);

        gbs[iH][bv.axad(120255)] = gaa[iI][bv.axad(18210)];

        // A DBNull or non-double value makes the cast throw, and the amount then counts as 0.
        try { ddbInvoiceAm = (double)gaa[iI][bv.axad(18322)]; }
        catch { ddbInvoiceAm = 0; }

        try { ddbReturnAm = (double)gaa[iI][bv.axad(18874)]; }
        catch { ddbReturnAm = 0; }

        gbs[iH][bv.axad(120232)] = gaa[iI][bv.axad(18322)];
        // The net value is computed in decimal and rounded to FrmMain.piDecimal places using
        // FrmMain.pMRound. For example, 150.25 − 50.125 = 100.125 becomes 100.13 with
        // away-from-zero rounding and 100.12 with to-even rounding at two places.
        gbs[iH][bv.axad(119891)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ddbInvoiceAm - ddbReturnAm), FrmMain.piDecimal, FrmMain.pMRound));
        // Same as the net value, but the difference of the form fields fwy and fxc is also taken
        // off before rounding.
        gbs[iH][bv.axad(119887)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ddbInvoiceAm - ddbReturnAm - (fwy - fxc)), FrmMain.piDecimal, FrmMain.pMRound));
        gbs[iH][bv.axad(120231)] = gaa[iI][bv.axad(18874)];

        // iDone starts at 1, so it counts the slot now being filled.
        iLine = 1;
        ddbAmount = 0;
        ddbLineTotal = 0;
        iDone = 1;
        iNo = 1;
        iRows = fvm.Count;
        ddbGroupQty = 0;

        if (fvm.Count > 0)
        {
          // Seeds sGroup with the first row's value so the first group-change test compares
          // against the group actually being filled.
          sGroup = fvm[0][bv.axad(53712)].ToString();
        }

        bDetail = true;

        for (int ix = 0; ix < fvm.Count; ix++)
        {
          // For iLine = 3, each name becomes its key followed by "3". The gbs table therefore
          // needs columns for slots 1 through FrmMain.piReportLine.
          sItemNo = bv.axad(4542) + iLine.ToString();
          sPostNo = bv.axad(4525) + iLine.ToString();
          sItemName = bv.axad(18387) + iLine.ToString();
          sQuantity = bv.axad(16602) + iLine.ToString();
          sPrice = bv.axad(18361) + iLine.ToString();
          sTaxLine = bv.axad(16555) + iLine.ToString();
          sAmountLine = bv.axad(18336) + iLine.ToString();
          sLineNo = bv.axad(58821) + iLine.ToString();

          // The item slot shows the group value, not the row's own item.
          gbs[iH][sItemNo] = sGroup;
          gbs[iH][sPostNo] = fvm[ix][bv.axad(4525)];
          sDescription = FrmMain.GetDescription(fvm[ix][bv.axad(18387)].ToString().Trim(), fyy);
          gbs[iH][sItemName] = sDescription;

          try { ddbQty = double.Parse(fvm[ix][bv.axad(16602)].ToString()); }
          catch { ddbQty = 0; }

          // While a group is still open, the slot shows the current row's quantity. Once the group
          // closes, the quantity is overwritten with the group sum.
          ddbGroupQty += ddbQty;

          if (ddbGroupQty > 0)
          {
            if (FrmMain.pbIsQuantityOnly)
            {
              gbs[iH][sQuantity] = ddbQty.ToString(FrmMain.pszNumberF0);
            }
            else
            {
              // Quantity text is followed by the separator from bv.axad(4589) and the description
              // already written to this slot.
              gbs[iH][sQuantity] = ddbQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gbs[iH][sItemName].ToString().Trim();
            }
          }
          else
          {
            gbs[iH][sQuantity] = "";
          }

          ddbQuantityTotal += ddbQty;

          try { ddbPrice = double.Parse(fvm[ix][bv.axad(18361)].ToString()); }
          catch { ddbPrice = 0; }

          gbs[iH][sPrice] = ddbPrice.ToString(FrmMain.pszNumberF000);

          try { ddbTax = double.Parse(fvm[ix][bv.axad(16555)].ToString()); }
          catch { ddbTax = 0; }

          // The document tax feeds the final amount, while the group tax is what the slot
          // displays. A group tax of zero or less leaves the tax slot blank.
          ddbTaxSum += ddbTax;
          ddbGroupTax += ddbTax;

          if (ddbGroupTax > 0)
          {
            gbs[iH][sTaxLine] = ddbGroupTax.ToString(bv.axad(18363));
          }
          else
          {
            gbs[iH][sTaxLine] = "";
          }

          try { ddbLine = double.Parse(fvm[ix][bv.axad(18336)].ToString()); }
          catch { ddbLine = 0; }

          // The gross line value goes into ddbLineTotal, and the tax-free part goes into the group
          // and document amounts. For example, a line of 110 with tax 10 adds 110 to ddbLineTotal
          // and 100 to ddbAmount.
          ddbLineTotal += ddbLine;
          ddbLine -= ddbTax;
          ddbGroupAmount += ddbLine;
          ddbAmount += ddbLine;

          // The last row always closes its group and writes the group sums.
          if (ix == (fvm.Count - 1))
          {
            gbs[iH][sLineNo] = iNo.ToString();

            if (FrmMain.pbIsQuantityOnly)
            {
              gbs[iH][sQuantity] = ddbGroupQty.ToString(FrmMain.pszNumberF0);
            }
            else
            {
              gbs[iH][sQuantity] = ddbGroupQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gbs[iH][sItemName].ToString().Trim();
            }

            gbs[iH][sAmountLine] = ddbGroupAmount.ToString(bv.axad(18363));

            if (ddbGroupTax > 0)
            {
              gbs[iH][sTaxLine] = ddbGroupTax.ToString(bv.axad(18363));
            }
            else
            {
              gbs[iH][sTaxLine] = "";
            }
          }
          else if ((ix != (fvm.Count - 1)) && (sGroup != fvm[ix + 1][bv.axad(53712)].ToString()))
          {
            gbs[iH][sLineNo] = iNo.ToString();

            if (FrmMain.pbIsQuantityOnly)
            {
              gbs[iH][sQuantity] = ddbGroupQty.ToString(FrmMain.pszNumberF0);
            }
            else
            {
              gbs[iH][sQuantity] = ddbGroupQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gbs[iH][sItemName].ToString().Trim();
            }

            gbs[iH][sAmountLine] = ddbGroupAmount.ToString(bv.axad(18363));

            if (ddbGroupTax > 0)
            {
              gbs[iH][sTaxLine] = ddbGroupTax.ToString(bv.axad(18363));
            }
            else
            {
              gbs[iH][sTaxLine] = "";
            }

            ddbGroupQty = 0;
            ddbGroupAmount = 0;
            ddbGroupTax = 0;
            bDetail = true;
            sGroup = fvm[ix + 1][bv.axad(53712)].ToString();
          }
          else
          {
            // The next row is in the same group, so bDetail stays false, iLine does not move, and
            // the next row overwrites this slot.
            bDetail = false;
          }

          // A slot is checked against the page limit before iLine advances. The break happens only
          // while iRows is above iDone and the slot's group is closed, so no page is started after
          // the last slot is filled.
          if (iLine == FrmMain.piReportLine & iRows > iDone & bDetail)
          {
            // The pending row is committed first, then stamped with its page number and committed
            // again, before a new row is added.
            gbs[iH].EndEdit();
            gbs[iH][bv.axad(58857)] = iPage;
            gbs[iH].EndEdit();

            iPage++;
            // Adding the row moves the binding position, so iH must be re-read before any field of
            // the new page is written.
            this.BindingContext[gbs].AddNew();

            iH = this.BindingContext[gbs].Position;
            FrmMain.SetCompanyAddress(gbs[iH].Row);
            gbs[iH][bv.axad(58729)] = gaa[iI][bv.axad(18031)];
            gbs[iH][bv.axad(58726)] = gaa[iI][bv.axad(4334)];
            gbs[iH][bv.axad(18031)] = gaa[iI][bv.axad(18031)];
            gbs[iH][bv.axad(18157)] = gaa[iI][bv.axad(18157)];
            gbs[iH][bv.axad(4334)] = gaa[iI][bv.axad(4334)];
            gbs[iH][bv.axad(32867)] = gaa[iI][bv.axad(32867)];
            gbs[iH][bv.axad(36810)] = gaa[iI][bv.axad(36810)];
            gbs[iH][bv.axad(32655)] = gaa[iI][bv.axad(32655)];
            gbs[iH][bv.axad(18471)] = gaa[iI][bv.axad(18471)];
            gbs[iH][bv.axad(19669)] = gaa[iI][bv.axad(19669)];
            gbs[iH][bv.axad(20148)] = gaa[iI][bv.axad(20148)];
            gbs[iH][bv.axad(20221)] = gaa[iI][bv.axad(20221)];
            gbs[iH][bv.axad(18092)] = gaa[iI][bv.axad(18092)];
            gbs[iH][bv.axad(20400)] = gaa[iI][bv.axad(20400)];

            if (iCust != -1)
            {
              FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
            }

            FrmMain.SetShipAddress(gbs[iH].Row, gaa[iI].Row);

            // Set to 0 because the bDetail branch below raises it to 1, the first slot of the new
            // page.
            iLine = 0;
          }

          // Slots advance only when a group was closed on this row.
          if (bDetail)
          {
            iLine++;
            iDone++;
          }
        }

        try
        {
          // A missing or DBNull flag counts as false.
          bPPN = (bool)gaa[iI][bv.axad(16780)];
        }
        catch
        {
          bPPN = false;
        }

        ddbFreight = 0;
        ddbMisc = 0;

        try { ddbFreight = (double)gaa[iI][bv.axad(33326)]; }
        catch { }
        try { ddbMisc = (double)gaa[iI][bv.axad(57317)]; }
        catch { }

        // The final amount is the tax-free line sum, minus misc, plus document tax, minus freight
        // when the flag is false. For example, 1000 − 50 + 100 = 1050, or 1020 after subtracting
        // 30 freight.
        ddbAmount = ddbAmount - ddbMisc + ddbTaxSum;

        if (!bPPN)
        {
          ddbAmount -= ddbFreight;
        }

        // The footer values are written only to the last page row, the one at iH.
        gbs[iH][bv.axad(20014)] = FrmMain.GetDescription(gaa[iI][bv.axad(20014)].ToString().Trim(), fyq);
        gbs[iH][bv.axad(20351)] = gaa[iI][bv.axad(20351)];
        gbs[iH][bv.axad(33326)] = gaa[iI][bv.axad(33326)];
        gbs[iH][bv.axad(57317)] = gaa[iI][bv.axad(57317)];
        gbs[iH][bv.axad(58762)] = ddbAmount;
        gbs[iH][bv.axad(58458)] = ddbLineTotal;

        gbs[iH][bv.axad(18120)] = gaa[iI][bv.axad(18120)];
        gbs[iH][bv.axad(58857)] = iPage;
        gbs[iH][bv.axad(58461)] = fvr.StrNumber(gaa[iI][bv.axad(18120)].ToString().Trim(), gaa[iI][bv.axad(16761)]);
        gbs[iH][bv.axad(58443)] = ddbQuantityTotal;
        gbs[iH][bv.axad(58439)] = ddbReturnTotal;

        // A failed commit is reported in a message box and the method carries on.
        try
        {
          gbs[iH].EndEdit();
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        // Stamps every gbs row with its 1-based index, a separator and the final page count. For
        // example, the second of three rows gets "2" + separator + "3". Because the table was
        // cleared first, gbs holds only this record's pages at this point.
        for (int ix = 0; ix < gbs.Count; ix++)
        {
          gbs[ix][bv.axad(85760)] = (ix + 1).ToString() + bv.axad(4591) + iPage;
          gbs[ix].EndEdit();
        }
      }

      fvm.Sort = sSort;
      fvm.RowFilter = "";
    }

    /// <summary>
    /// Returns with nothing built when gcv has no current position or when the header query finds
    /// no row. Otherwise the header is taken from the database, not from gaa. Lines are counted
    /// with cmdCount and read from fti, and sub-lines come from cmdSerial and cmdDetail.
    /// </summary>
    private void SalesRT2()
    {
      string sBrand, sColor;
      string sDesc = "";
      OdbcDataReader odrSerial;
      int iPos, iH, iCust, iSerial, iLine, iFind, iPage, iCount;
      int iNo = 0;
      double ddbInvoiceAm = 0;
      double ddbReturnAm = 0;
      double ddbTax, ddbLine, ddbAmount;
      double ddbTaxTotal = 0;
      double ddbQuantityTotal = 0;
      double ddbReturnTotal = 0;
      double ddbLineTotal = 0;
      double ddbFreight, ddbMisc;
      double ddb;
      bool bPPN;

      FrmMain.SetReportLines(ftc);
      // The two label words are looked up once and used as prefixes in attribute sub-lines.
      sBrand = FrmMain.GetWord(bv.axad(47438));
      sColor = FrmMain.GetWord(bv.axad(47424));

      // The shared connection is opened only when it is closed, and this method leaves it open.
      if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
      {
        FrmMain.ConnectionStd.Open();
      }

      // cmdDetail is reused later. It first loads the header, then gets new text and a second
      // parameter for attribute lines. ODBC parameters bind by position, so the header key always
      // comes first.
      var cmdCount = new OdbcCommand();
      cmdCount.Connection = FrmMain.ConnectionStd;
      var cmdDetail = new OdbcCommand();
      cmdDetail.Connection = FrmMain.ConnectionStd;
      cmdCount.CommandText = bv.axad(321782);
      cmdCount.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);

      iPos = this.BindingContext[gcv].Position;
      if (iPos == -1) return;

      // Clone copies only the schema, so the loaded header row has the same columns as gaa's
      // table.
      DataTable dtHeader = gaa.Table.Clone();
      cmdDetail.CommandText = bv.axad(322330);
      cmdDetail.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
      cmdDetail.Parameters[bv.axad(19073)].Value = gcv[iPos][bv.axad(63693)];
      fvh = cmdDetail.ExecuteReader();

      // Load errors are ignored. An empty result then causes the early return below.
      try { dtHeader.Load(fvh); }
      catch { }

      fvh.Close();

      if (dtHeader.Rows.Count == 0) return;

      // fvn must point at the header row before any page break, because AddSalesRT2Page and the
      // inline breaks copy the header from it.
      this.BindingContext[dtHeader].Position = 0;
      fvn = (DataRowView)this.BindingContext[dtHeader].Current;

      cmdDetail.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
      cmdDetail.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

      var cmdSerial = new OdbcCommand();
      cmdSerial.Connection = FrmMain.ConnectionStd;
      cmdSerial.CommandText = bv.axad(322387);
      cmdSerial.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
      cmdSerial.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

      try { gae.Tables[bv.axad(58688)].Clear(); } catch { }

      // Starts the first page row, filled the same way as in SalesRT1 but from fvn.
      iPage = 1;
      this.BindingContext[gbs].AddNew();
      iH = this.BindingContext[gbs].Position;
      iCust = gde.Find(fvn[bv.axad(18157)]);

      FrmMain.SetCompanyAddress(gbs[iH].Row);
      gbs[iH][bv.axad(58729)] = fvn[bv.axad(18031)];
      gbs[iH][bv.axad(58726)] = fvn[bv.axad(4334)];
      gbs[iH][bv.axad(18031)] = fvn[bv.axad(18031)];
      gbs[iH][bv.axad(18157)] = fvn[bv.axad(18157)];
      gbs[iH][bv.axad(4334)] = fvn[bv.axad(4334)];
      gbs[iH][bv.axad(32867)] = fvn[bv.axad(32867)];
      gbs[iH][bv.axad(36810)] = fvn[bv.axad(36810)];
      gbs[iH][bv.axad(32655)] = fvn[bv.axad(32655)];
      gbs[iH][bv.axad(18471)] = fvn[bv.axad(18471)];
      gbs[iH][bv.axad(19669)] = fvn[bv.axad(19669)];
      gbs[iH][bv.axad(20148)] = fvn[bv.axad(20148)];
      gbs[iH][bv.axad(20221)] = fvn[bv.axad(20221)];
      gbs[iH][bv.axad(18092)] = fvn[bv.axad(18092)];
      gbs[iH][bv.axad(20400)] = fvn[bv.axad(20400)];

      if (iCust != -1)
      {
        FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
      }

      FrmMain.SetShipAddress(gbs[iH].Row, fvn.Row);

      gbs[iH][bv.axad(120255)] = fvn[bv.axad(18092)];

      try { ddbInvoiceAm = (double)fvn[bv.axad(18322)]; }
      catch { ddbInvoiceAm = 0; }

      try { ddbReturnAm = (double)fvn[bv.axad(18874)]; }
      catch { ddbReturnAm = 0; }

      // Here the gross field is invoice plus return, and the net field is the stored invoice
      // value, left unrounded.
      gbs[iH][bv.axad(120232)] = ddbInvoiceAm + ddbReturnAm;
      gbs[iH][bv.axad(119891)] = fvn[bv.axad(18322)];
      gbs[iH][bv.axad(119887)] = ddbInvoiceAm - (fwy - fxc);
      gbs[iH][bv.axad(120231)] = fvn[bv.axad(18874)];

      // The same header key is bound to every command, including the first parameter of cmdSerial.
      fti.Parameters[bv.axad(18031)].Value = fvn[bv.axad(18031)];
      cmdCount.Parameters[bv.axad(18031)].Value = fvn[bv.axad(18031)];
      cmdDetail.Parameters[bv.axad(19073)].Value = fvn[bv.axad(18031)];
      cmdSerial.Parameters[bv.axad(4345)].Value = fvn[bv.axad(18031)];

      // iCount is the line total that the general page break compares against iNo.
      iCount = int.Parse(cmdCount.ExecuteScalar().ToString());
      fvh = fti.ExecuteReader();

      iLine = 1;
      ddbAmount = 0;
      ddbLineTotal = 0;
      iNo = 1;

      #region While fvh.Read()
      // Each counted line gets one slot, and serial and attribute lines may take further slots
      // after it.
      while (fvh.Read())
      {
        // Rows of this type are skipped entirely: they take no slot and do not advance iNo.
        if (fvh[bv.axad(33108)].ToString().Trim() != bv.axad(64267))
        {
          string sItemNoValue = bv.axad(4542) + iLine.ToString();
          string sPostNoValue = bv.axad(4525) + iLine.ToString();
          string sUnitValue = bv.axad(18387) + iLine.ToString();
          string sSerial, sDescription;
          string sQuantityValue = bv.axad(16602) + iLine.ToString();
          string sPriceValue = bv.axad(18361) + iLine.ToString();
          string sTaxLineValue = bv.axad(16555) + iLine.ToString();
          string sAmountLineValue = bv.axad(18336) + iLine.ToString();
          string sLineNoValue;
          string sLineAmountValue = bv.axad(58829) + iLine.ToString();
          sLineNoValue = bv.axad(58821) + iLine.ToString();
          string sReturnValue = bv.axad(17936) + iLine.ToString();

          gbs[iH][sItemNoValue] = fvh[bv.axad(4542)];
          gbs[iH][sPostNoValue] = fvh[bv.axad(4525)];
          sDescription = FrmMain.GetDescription(fvh[bv.axad(18387)].ToString().Trim(), fyy);
          gbs[iH][sUnitValue] = sDescription;

          try { ddb = double.Parse(fvh[bv.axad(16602)].ToString()); }
          catch { ddb = 0; }

          // The quantity always carries the unit description, whatever FrmMain.pbIsQuantityOnly
          // holds.
          gbs[iH][sQuantityValue] = ddb.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gbs[iH][sUnitValue].ToString().Trim();
          ddbQuantityTotal += ddb;

          // Rows of this type show only item, post, unit and quantity. They get no price, tax,
          // amount or line number, and do not advance iNo.
          if (fvh[bv.axad(33108)].ToString().Trim() != bv.axad(4577))
          {
            try { ddb = double.Parse(fvh[bv.axad(18361)].ToString()); }
            catch { ddb = 0; }

            gbs[iH][sPriceValue] = ddb.ToString(FrmMain.pszNumberF000);

            try { ddbTax = double.Parse(fvh[bv.axad(16555)].ToString()); }
            catch { ddbTax = 0; }

            ddbTaxTotal += ddbTax;
            gbs[iH][sTaxLineValue] = ddbTax.ToString(bv.axad(18363));

            try { ddbLine = double.Parse(fvh[bv.axad(18336)].ToString()); }
            catch { ddbLine = 0; }

            // The line-amount slot keeps the gross value, and the amount slot gets the value net
            // of tax.
            gbs[iH][sLineAmountValue] = ddbLine.ToString(bv.axad(18363));
            ddbLineTotal += ddbLine;
            ddbLine -= ddbTax;
            ddbAmount += ddbLine;
            gbs[iH][sAmountLineValue] = ddbLine.ToString(bv.axad(18363));
            gbs[iH][sLineNoValue] = iNo.ToString();

            // nomor seri barang
            if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
            {
              // When the item line sits on the last slot, a page break comes first, so the
              // sub-lines start on the new page. The increment that follows moves to the slot
              // after the item.
              if (iLine == FrmMain.piReportLine)
              {
                iH = AddSalesRT2Page(iH, ref iPage, iCust);
                iLine = 0;
              }
              iLine++;
              cmdSerial.Parameters[bv.axad(4542)].Value = fvh[bv.axad(4542)];
              // Serials are joined into one slot until FrmMain.piSerial of them are there, and
              // then the next slot starts. For example, with piSerial 3 and 7 serials, slots
              // receive "a,b,c", "d,e,f" and "g".
              odrSerial = cmdSerial.ExecuteReader();
              iSerial = 0;
              sSerial = "";

              while (odrSerial.Read())
              {
                if (iSerial == 0)
                {
                  sSerial = odrSerial[bv.axad(33428)].ToString().Trim();
                }
                else
                {
                  sSerial = sSerial + bv.axad(58858) + odrSerial[bv.axad(33428)].ToString().Trim();
                }

                sPostNoValue = bv.axad(4525) + iLine.ToString();
                gbs[iH][sPostNoValue] = sSerial;
                iSerial++;

                if (iSerial == FrmMain.piSerial)
                {
                  iSerial = 0;
                  iLine++;
                }

                // After this inline break, iLine is set to 1 rather than 0 because no increment
                // follows inside the loop.
                if (iLine == FrmMain.piReportLine)
                {
                  gbs[iH].EndEdit();
                  gbs[iH][bv.axad(58857)] = iPage;
                  gbs[iH].EndEdit();
                  iPage++;
                  this.BindingContext[gbs].AddNew();

                  iH = this.BindingContext[gbs].Position;
                  FrmMain.SetCompanyAddress(gbs[iH].Row);
                  gbs[iH][bv.axad(58729)] = fvn[bv.axad(18031)];
                  gbs[iH][bv.axad(58726)] = fvn[bv.axad(4334)];
                  gbs[iH][bv.axad(18031)] = fvn[bv.axad(18031)];
                  gbs[iH][bv.axad(18157)] = fvn[bv.axad(18157)];
                  gbs[iH][bv.axad(4334)] = fvn[bv.axad(4334)];
                  gbs[iH][bv.axad(32867)] = fvn[bv.axad(32867)];
                  gbs[iH][bv.axad(36810)] = fvn[bv.axad(36810)];
                  gbs[iH][bv.axad(32655)] = fvn[bv.axad(32655)];
                  gbs[iH][bv.axad(18471)] = fvn[bv.axad(18471)];
                  gbs[iH][bv.axad(19669)] = fvn[bv.axad(19669)];
                  gbs[iH][bv.axad(20148)] = fvn[bv.axad(20148)];
                  gbs[iH][bv.axad(20221)] = fvn[bv.axad(20221)];
                  gbs[iH][bv.axad(18092)] = fvn[bv.axad(18092)];
                  gbs[iH][bv.axad(20400)] = fvn[bv.axad(20400)];

                  if (iCust != -1)
                  {
                    FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
                  }

                  FrmMain.SetShipAddress(gbs[iH].Row, fvn.Row);

                  iLine = 1;
                }
              }

              // When the last serial filled a slot exactly, iLine already points at an empty slot.
              // Stepping it back lets the common increment below land there instead of skipping a
              // slot.
              if (iSerial == 0)
              {
                iLine--;
              }

              odrSerial.Close();
            }

            // atribut barang
            if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
            {
              // Same break test as for serials, but each attribute row takes its own slot.
              if (iLine == FrmMain.piReportLine)
              {
                iH = AddSalesRT2Page(iH, ref iPage, iCust);
                iLine = 0;
              }
              iLine++;
              cmdDetail.Parameters[bv.axad(4542)].Value = fvh[bv.axad(4542)];
              // Runs cmdDetail with the header key and the item key, in that positional order.
              odrSerial = cmdDetail.ExecuteReader();
              sSerial = "";

              while (odrSerial.Read())
              {
                try { ddb = double.Parse(odrSerial[bv.axad(16602)].ToString()); }
                catch { ddb = 0; }

                sSerial = "";
                sDesc = FrmMain.GetDescription(odrSerial[bv.axad(36322)].ToString().Trim(), fzk);

                if (!string.IsNullOrEmpty(sDesc))
                {
                  // The text is built from the brand word and its description, then the colour
                  // word and its description, each added only when its lookup is not empty.
                  sSerial = sBrand + bv.axad(58848) + sDesc;
                }

                sDesc = FrmMain.GetDescription(odrSerial[bv.axad(36280)].ToString().Trim(), fzl);

                if (!string.IsNullOrEmpty(sDesc))
                {
                  if (!string.IsNullOrEmpty(sSerial))
                  {
                    sSerial = sSerial + bv.axad(64276) + sColor + bv.axad(58848) + sDesc;
                  }
                  else
                  {
                    sSerial = sColor + bv.axad(58848) + sDesc;
                  }
                }

                // The sub-line ends with the quantity in format bv.axad(59240) and the item's unit
                // description.
                sSerial = sSerial + bv.axad(58855) + ddb.ToString(bv.axad(59240)) + bv.axad(4589) + sDescription;
                sPostNoValue = bv.axad(4525) + iLine.ToString();
                gbs[iH][sPostNoValue] = sSerial;

                // A break happens after writing the last slot, and iLine restarts at 0 so the
                // increment below gives 1.
                if (iLine == FrmMain.piReportLine)
                {
                  gbs[iH].EndEdit();
                  gbs[iH][bv.axad(58857)] = iPage;
                  gbs[iH].EndEdit();
                  iPage++;
                  this.BindingContext[gbs].AddNew();

                  iH = this.BindingContext[gbs].Position;
                  FrmMain.SetCompanyAddress(gbs[iH].Row);
                  gbs[iH][bv.axad(58729)] = fvn[bv.axad(18031)];
                  gbs[iH][bv.axad(58726)] = fvn[bv.axad(4334)];
                  gbs[iH][bv.axad(18031)] = fvn[bv.axad(18031)];
                  gbs[iH][bv.axad(18157)] = fvn[bv.axad(18157)];
                  gbs[iH][bv.axad(4334)] = fvn[bv.axad(4334)];
                  gbs[iH][bv.axad(32867)] = fvn[bv.axad(32867)];
                  gbs[iH][bv.axad(36810)] = fvn[bv.axad(36810)];
                  gbs[iH][bv.axad(32655)] = fvn[bv.axad(32655)];
                  gbs[iH][bv.axad(18471)] = fvn[bv.axad(18471)];
                  gbs[iH][bv.axad(19669)] = fvn[bv.axad(19669)];
                  gbs[iH][bv.axad(20148)] = fvn[bv.axad(20148)];
                  gbs[iH][bv.axad(20221)] = fvn[bv.axad(20221)];
                  gbs[iH][bv.axad(18092)] = fvn[bv.axad(18092)];
                  gbs[iH][bv.axad(20400)] = fvn[bv.axad(20400)];

                  if (iCust != -1)
                  {
                    FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
                  }

                  FrmMain.SetShipAddress(gbs[iH].Row, fvn.Row);

                  iLine = 0;
                }

                iLine++;
              }

              // Undoes the final advance so the common increment below moves to the next free
              // slot. With no attribute rows, the earlier increment and this decrement cancel out.
              iLine--;
              odrSerial.Close();
            }

            // retur
            if (fvh[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || fvh[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
            {
              // The return quantity is totalled and written to the return column of the slot named
              // when this line began.
              try { ddb = double.Parse(fvh[bv.axad(16636)].ToString()); }
              catch { ddb = 0; }

              ddbReturnTotal += ddb;
              iFind = fzz.Find(fvh[bv.axad(4542)]);

              if (iFind != -1)
              {
                // When the line's unit matches fzz's unit, the description comes from fzz column
                // 58779. Otherwise it comes from fzz's own unit.
                if (fvh[bv.axad(18387)].ToString().Trim() == fzz[iFind][bv.axad(18387)].ToString().Trim())
                {
                  gbs[iH][sReturnValue] = ddb.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(fzz[iFind][bv.axad(58779)].ToString().Trim(), fyy);
                }
                else
                {
                  gbs[iH][sReturnValue] = ddb.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(fzz[iFind][bv.axad(18387)].ToString().Trim(), fyy);
                }
              }
            }
          }

          // A page break happens only while iCount > iNo, so a last counted line on the last slot
          // starts no empty page. For example, with 10 slots and iCount 10, the tenth line has iNo
          // 10 and no break follows.
          if (iLine == FrmMain.piReportLine & iCount > iNo)
          {
            gbs[iH].EndEdit();
            gbs[iH][bv.axad(58857)] = iPage;
            gbs[iH].EndEdit();
            iPage++;
            this.BindingContext[gbs].AddNew();

            iH = this.BindingContext[gbs].Position;
            FrmMain.SetCompanyAddress(gbs[iH].Row);
            gbs[iH][bv.axad(58729)] = fvn[bv.axad(18031)];
            gbs[iH][bv.axad(58726)] = fvn[bv.axad(4334)];
            gbs[iH][bv.axad(18031)] = fvn[bv.axad(18031)];
            gbs[iH][bv.axad(18157)] = fvn[bv.axad(18157)];
            gbs[iH][bv.axad(4334)] = fvn[bv.axad(4334)];
            gbs[iH][bv.axad(32867)] = fvn[bv.axad(32867)];
            gbs[iH][bv.axad(36810)] = fvn[bv.axad(36810)];
            gbs[iH][bv.axad(32655)] = fvn[bv.axad(32655)];
            gbs[iH][bv.axad(18471)] = fvn[bv.axad(18471)];
            gbs[iH][bv.axad(19669)] = fvn[bv.axad(19669)];
            gbs[iH][bv.axad(20148)] = fvn[bv.axad(20148)];
            gbs[iH][bv.axad(20221)] = fvn[bv.axad(20221)];
            gbs[iH][bv.axad(18092)] = fvn[bv.axad(18092)];
            gbs[iH][bv.axad(20400)] = fvn[bv.axad(20400)];

            if (iCust != -1)
            {
              FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
            }

            FrmMain.SetShipAddress(gbs[iH].Row, fvn.Row);

            iLine = 0;
          }

          // Advances past the slot used by this line and any sub-lines.
          iLine++;

          if (fvh[bv.axad(33108)].ToString().Trim() != bv.axad(4577))
          {
            iNo++;
          }
        }
      }
      #endregion

      // The shared reader must be closed before the connection runs further commands.
      fvh.Close();

      try
      {
        bPPN = (bool)fvn[bv.axad(16780)];
      }
      catch
      {
        bPPN = false;
      }

      ddbFreight = 0;
      ddbMisc = 0;
      try { ddbFreight = (double)fvn[bv.axad(33326)]; }
      catch { }
      try { ddbMisc = (double)fvn[bv.axad(57317)]; }
      catch { }

      // Uses the same formula as SalesRT1: tax-free sum minus misc plus tax, with freight removed
      // only when the flag is false.
      ddbAmount = ddbAmount - ddbMisc + ddbTaxTotal;

      if (!bPPN)
      {
        ddbAmount -= ddbFreight;
      }

      // The footer fields go only to the last page row, the one at iH.
      gbs[iH][bv.axad(20014)] = FrmMain.GetDescription(fvn[bv.axad(20014)].ToString().Trim(), fyq);
      gbs[iH][bv.axad(20351)] = fvn[bv.axad(20351)];
      gbs[iH][bv.axad(33326)] = fvn[bv.axad(33326)];
      gbs[iH][bv.axad(57317)] = fvn[bv.axad(57317)];
      gbs[iH][bv.axad(58762)] = ddbAmount;
      gbs[iH][bv.axad(58458)] = ddbLineTotal;

      gbs[iH][bv.axad(18120)] = fvn[bv.axad(18120)];
      gbs[iH][bv.axad(58857)] = iPage;
      gbs[iH][bv.axad(58461)] = fvr.StrNumber(fvn[bv.axad(18120)].ToString().Trim(), fvn[bv.axad(16761)]);
      gbs[iH][bv.axad(58443)] = ddbQuantityTotal;
      gbs[iH][bv.axad(58439)] = ddbReturnTotal;

      try
      {
        gbs[iH].EndEdit();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Numbers the page row at iH with iPage and adds the next page row with the header and
    /// addresses of fvn, as SalesRT2's page breaks do. Returns the position of the new row.
    /// </summary>
    private int AddSalesRT2Page(int iH, ref int iPage, int iCust)
    {
      // Commits the pending row, stamps the page number, and commits again before adding the next
      // row.
      gbs[iH].EndEdit();
      gbs[iH][bv.axad(58857)] = iPage;
      gbs[iH].EndEdit();
      // iPage is passed by ref, so the caller's counter advances too.
      iPage++;
      this.BindingContext[gbs].AddNew();

      // The caller must replace its iH with the returned position and set iLine for the new page.
      iH = this.BindingContext[gbs].Position;
      FrmMain.SetCompanyAddress(gbs[iH].Row);
      gbs[iH][bv.axad(58729)] = fvn[bv.axad(18031)];
      gbs[iH][bv.axad(58726)] = fvn[bv.axad(4334)];
      gbs[iH][bv.axad(18031)] = fvn[bv.axad(18031)];
      gbs[iH][bv.axad(18157)] = fvn[bv.axad(18157)];
      gbs[iH][bv.axad(4334)] = fvn[bv.axad(4334)];
      gbs[iH][bv.axad(32867)] = fvn[bv.axad(32867)];
      gbs[iH][bv.axad(36810)] = fvn[bv.axad(36810)];
      gbs[iH][bv.axad(32655)] = fvn[bv.axad(32655)];
      gbs[iH][bv.axad(18471)] = fvn[bv.axad(18471)];
      gbs[iH][bv.axad(19669)] = fvn[bv.axad(19669)];
      gbs[iH][bv.axad(20148)] = fvn[bv.axad(20148)];
      gbs[iH][bv.axad(20221)] = fvn[bv.axad(20221)];
      gbs[iH][bv.axad(18092)] = fvn[bv.axad(18092)];
      gbs[iH][bv.axad(20400)] = fvn[bv.axad(20400)];

      if (iCust != -1)
      {
        FrmMain.SetCustomerAddress(gbs[iH].Row, gde[iCust].Row);
      }

      FrmMain.SetShipAddress(gbs[iH].Row, fvn.Row);
      return iH;
    }
    #endregion
  }
}
