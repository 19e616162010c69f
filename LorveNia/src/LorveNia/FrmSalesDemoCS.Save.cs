/*
 * Writes an edited sales transaction back to the database inside the shared FrmMain.pTransaction,
 * and resets the form when an edit is abandoned. UpdateSalesHeader checks that the header's stored
 * timestamp still matches the one loaded in piw. If it matches, it updates the header; if not, it
 * rolls back and calls CancelChanges. SaveSalesDetails applies deleted, added and modified rows of
 * piv through separate commands, and SaveStockLedger, UpdateInventory and SaveSerialNumbers post
 * the lines to further commands. Each write runs only while pji is true, so clearing pji stops the
 * remaining steps. SaveStockLedger sends a line column that UpdateInventory rewrites from pkp, so
 * which of the two runs first decides the value sent.
 */
namespace LorveNia
{
  using System;
  using System.Data;
  using System.Data.Odbc;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;

  public partial class FrmSalesDemoCS : MDIForm
  {
    /// <summary>
    /// Guards against overwriting a header that changed elsewhere. pik reads the stored stamp for
    /// the key in piw, and the header is written through pha only when that stamp and the form's
    /// stamp format to the same text.
    /// </summary>
    private void UpdateSalesHeader()
    {
      // Both stamps start at the current time. If the reader returns no row, the comparison below
      // is made between these two defaults.
      DateTime savedStamp = DateTime.Now;
      DateTime currentStamp = DateTime.Now;
      string changedBy = string.Empty;
      string savedText = string.Empty;
      string currentText = string.Empty;
      // pik must join the shared transaction before it executes, or it would run outside the work
      // the later commands do.
      pik.Transaction = FrmMain.pTransaction;
      pik.Parameters[bv.axad(36886)].Value = piw[bv.axad(36886)];
      piq = pik.ExecuteReader();
      if (piq.Read())
      {
        try
        {
          // currentStamp is the value loaded with the form's row, and savedStamp is the first
          // column the reader returns.
          currentStamp = (DateTime)piw[bv.axad(36750)];
          savedStamp = piq.GetDateTime(0);
          piq[bv.axad(36834)].ToString().Trim();
        }
        catch
        {
          // If either cast or read throws, for example on a DBNull value, the stamps are made
          // equal so the check passes and the update goes ahead.
          savedStamp = currentStamp;
        }
      }
      // The reader is closed before any further command runs on the transaction.
      piq.Close();
      // Both stamps are compared as text in the same format, so any precision that format leaves
      // out cannot cause a mismatch.
      savedText = savedStamp.ToString(bv.axad(63509));
      currentText = currentStamp.ToString(bv.axad(63509));
      // The picker dates are stored without their time part. These assignments and EndEdit must
      // come before the parameter copy, so that pha receives the new values.
      piw[bv.axad(4334)] = ptc.Value.Date;
      piw[bv.axad(16723)] = pks;
      piw[bv.axad(57223)] = ptk.Value.Date;
      piw[bv.axad(53559)] = pkv;
      piw.EndEdit();
      // The editing user comes from FrmMain, not from the row.
      pha.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
      pha.Parameters[bv.axad(57337)].Value = piw[bv.axad(57337)];
      pha.Parameters[bv.axad(18157)].Value = pkx;
      pha.Parameters[bv.axad(20400)].Value = piw[bv.axad(20400)];
      pha.Parameters[bv.axad(16512)].Value = piw[bv.axad(16512)];
      pha.Parameters[bv.axad(16555)].Value = piw[bv.axad(16555)];
      pha.Parameters[bv.axad(20099)].Value = piw[bv.axad(20099)];
      pha.Parameters[bv.axad(32655)].Value = piw[bv.axad(32655)];
      pha.Parameters[bv.axad(20122)].Value = piw[bv.axad(20122)];
      pha.Parameters[bv.axad(16780)].Value = piw[bv.axad(16780)];
      pha.Parameters[bv.axad(57328)].Value = piw[bv.axad(57328)];
      pha.Parameters[bv.axad(20221)].Value = piw[bv.axad(20221)];
      pha.Parameters[bv.axad(18279)].Value = piw[bv.axad(18279)];
      pha.Parameters[bv.axad(36219)].Value = piw[bv.axad(36219)];
      pha.Parameters[bv.axad(18120)].Value = piw[bv.axad(18120)];
      pha.Parameters[bv.axad(4345)].Value = piw[bv.axad(4345)];
      pha.Parameters[bv.axad(4334)].Value = piw[bv.axad(4334)];
      // This parameter is always sent as 0, whatever the row holds.
      pha.Parameters[bv.axad(33350)].Value = 0;
      pha.Parameters[bv.axad(57324)].Value = piw[bv.axad(57324)];
      pha.Parameters[bv.axad(63492)].Value = piw[bv.axad(63492)];
      pha.Parameters[bv.axad(20014)].Value = piw[bv.axad(20014)];
      pha.Parameters[bv.axad(20189)].Value = piw[bv.axad(20189)];
      pha.Parameters[bv.axad(18471)].Value = piw[bv.axad(18471)];
      pha.Parameters[bv.axad(57317)].Value = piw[bv.axad(57317)];
      pha.Parameters[bv.axad(19669)].Value = piw[bv.axad(19669)];
      pha.Parameters[bv.axad(33326)].Value = piw[bv.axad(33326)];
      pha.Parameters[bv.axad(18874)].Value = piw[bv.axad(18874)];
      pha.Parameters[bv.axad(53559)].Value = piw[bv.axad(53559)];
      pha.Parameters[bv.axad(19586)].Value = piw[bv.axad(19586)];
      pha.Parameters[bv.axad(20449)].Value = piw[bv.axad(20449)];
      pha.Parameters[bv.axad(20466)].Value = piw[bv.axad(20466)];
      pha.Parameters[bv.axad(20431)].Value = piw[bv.axad(20431)];
      pha.Parameters[bv.axad(20351)].Value = piw[bv.axad(20351)];
      pha.Parameters[bv.axad(20298)].Value = piw[bv.axad(20298)];
      pha.Parameters[bv.axad(20372)].Value = piw[bv.axad(20372)];
      pha.Parameters[bv.axad(20225)].Value = piw[bv.axad(20225)];
      pha.Parameters[bv.axad(20443)].Value = piw[bv.axad(20443)];
      pha.Parameters[bv.axad(57232)].Value = piw[bv.axad(57232)];
      pha.Parameters[bv.axad(19620)].Value = piw[bv.axad(19620)];
      pha.Parameters[bv.axad(20277)].Value = piw[bv.axad(20277)];
      pha.Parameters[bv.axad(17250)].Value = piw[bv.axad(17250)];
      pha.Parameters[bv.axad(16814)].Value = piw[bv.axad(16814)];
      pha.Parameters[bv.axad(18092)].Value = piw[bv.axad(18092)];
      pha.Parameters[bv.axad(20148)].Value = piw[bv.axad(20148)];
      pha.Parameters[bv.axad(16761)].Value = piw[bv.axad(16761)];
      pha.Parameters[bv.axad(16723)].Value = piw[bv.axad(16723)];
      pha.Parameters[bv.axad(18224)].Value = piw[bv.axad(18224)];
      pha.Parameters[bv.axad(32867)].Value = piw[bv.axad(32867)];
      pha.Parameters[bv.axad(36810)].Value = piw[bv.axad(36810)];
      pha.Parameters[bv.axad(18210)].Value = piw[bv.axad(18210)];
      pha.Parameters[bv.axad(16655)].Value = piw[bv.axad(16655)];
      pha.Parameters[bv.axad(17979)].Value = piw[bv.axad(17979)];
      pha.Parameters[bv.axad(57223)].Value = piw[bv.axad(57223)];
      // The stamp written is the shared FrmMain.pdTimeStamp, not the one loaded with the row.
      pha.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
      pha.Parameters[bv.axad(36886)].Value = piw[bv.axad(36886)];
      // On a stamp match the method returns here whether pha succeeds or fails. Its exceptions go
      // to RollBackTrans, so the code below runs only on a mismatch.
      if (savedText == currentText)
      {
        try
        {
          if (pji)
          {
            pha.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          RollBackTrans(ex.Message);
        }
        return;
      }
      // The message text is built from a word fetched through FrmMain.GetWord plus a suffix, and
      // is shown as an error box before the rollback.
      MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + changedBy, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      try
      {
        // pji is cleared before the rollback so that every later step that checks pji skips its
        // writes. An exception from Rollback is ignored.
        pji = false;
        FrmMain.pTransaction.Rollback();
      }
      catch
      {
      }
      // CancelChanges rejects the pending edit and reloads the record, so the form shows what is
      // stored again.
      CancelChanges();
    }

    /// <summary>
    /// Applies line changes in three passes over piv, switching RowStateFilter each time. Deleted
    /// rows go to pgq by key, added rows to pgo, and modified rows to pgr.
    /// </summary>
    private void SaveSalesDetails()
    {
      // Under the Deleted filter, piv exposes rows removed from the grid, and their key is read
      // from the row's original values.
      piv.RowStateFilter = DataViewRowState.Deleted;
      // The transaction is assigned only when there is a row to send. With none, the loop does not
      // run.
      if (piv.Count > 0)
      {
        pgq.Transaction = FrmMain.pTransaction;
      }
      for (int i = 0; i < piv.Count; i++)
      {
        pgq.Parameters[bv.axad(36886)].Value = piv[i][bv.axad(36886)];
        try
        {
          if (pji)
          {
            pgq.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          // A failed row is reported through RollBackTrans and the loop goes on to the next row; what
          // happens to the transaction after that depends on RollBackTrans.
          RollBackTrans(ex.Message);
        }
      }
      string lineValue = "";
      // The Added filter selects only rows created since the data was last loaded or accepted.
      piv.RowStateFilter = DataViewRowState.Added;
      if (piv.Count > 0)
      {
        pgo.Transaction = FrmMain.pTransaction;
      }
      for (int i = 0; i < piv.Count; i++)
      {
        try
        {
          lineValue = piv[i][bv.axad(18393)].ToString().Trim();
        }
        catch
        {
          lineValue = "";
        }
        // A line with a blank or unreadable value in this column takes the header's value for the
        // same column. The value is written into the row first, so the parameter below reads it
        // back.
        if (string.IsNullOrEmpty(lineValue))
        {
          piv[i][bv.axad(18393)] = piw[bv.axad(18393)];
          piv[i].EndEdit();
        }
        pgo.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
        pgo.Parameters[bv.axad(18336)].Value = piv[i][bv.axad(18336)];
        pgo.Parameters[bv.axad(33032)].Value = piv[i][bv.axad(33032)];
        pgo.Parameters[bv.axad(4525)].Value = piv[i][bv.axad(4525)];
        pgo.Parameters[bv.axad(16512)].Value = piv[i][bv.axad(16512)];
        pgo.Parameters[bv.axad(16555)].Value = piv[i][bv.axad(16555)];
        pgo.Parameters[bv.axad(4542)].Value = piv[i][bv.axad(4542)];
        pgo.Parameters[bv.axad(53514)].Value = piv[i][bv.axad(53514)];
        pgo.Parameters[bv.axad(53507)].Value = piv[i][bv.axad(53507)];
        pgo.Parameters[bv.axad(18387)].Value = piv[i][bv.axad(18387)];
        pgo.Parameters[bv.axad(18279)].Value = piv[i][bv.axad(18279)];
        // The line's date comes from the date picker, not from the line.
        pgo.Parameters[bv.axad(18471)].Value = ptc.Value.Date;
        pgo.Parameters[bv.axad(18031)].Value = piw[bv.axad(4345)];
        pgo.Parameters[bv.axad(33428)].Value = piv[i][bv.axad(33428)];
        // This flag is sent as false for every detail row. SaveStockLedger sends the same
        // parameter as true.
        pgo.Parameters[bv.axad(36219)].Value = false;
        pgo.Parameters[bv.axad(16602)].Value = piv[i][bv.axad(16602)];
        pgo.Parameters[bv.axad(16636)].Value = piv[i][bv.axad(16636)];
        // One line column feeds three parameters here and on the next lines, while another
        // parameter is fixed at 0.
        pgo.Parameters[bv.axad(18874)].Value = piv[i][bv.axad(16602)];
        pgo.Parameters[bv.axad(17071)].Value = 0;
        pgo.Parameters[bv.axad(18322)].Value = piv[i][bv.axad(16602)];
        pgo.Parameters[bv.axad(53563)].Value = piv[i][bv.axad(53563)];
        pgo.Parameters[bv.axad(53559)].Value = pkv;
        pgo.Parameters[bv.axad(17250)].Value = piv[i][bv.axad(17250)];
        pgo.Parameters[bv.axad(17172)].Value = piv[i][bv.axad(17172)];
        pgo.Parameters[bv.axad(53548)].Value = piv[i][bv.axad(53548)];
        pgo.Parameters[bv.axad(53722)].Value = piv[i][bv.axad(53722)];
        pgo.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(18361)];
        pgo.Parameters[bv.axad(19774)].Value = piv[i][bv.axad(19774)];
        pgo.Parameters[bv.axad(33108)].Value = piv[i][bv.axad(33108)];
        pgo.Parameters[bv.axad(19815)].Value = piv[i][bv.axad(19815)];
        pgo.Parameters[bv.axad(19751)].Value = piv[i][bv.axad(19751)];
        pgo.Parameters[bv.axad(17936)].Value = piv[i][bv.axad(17936)];
        pgo.Parameters[bv.axad(18393)].Value = piv[i][bv.axad(18393)];
        pgo.Parameters[bv.axad(17979)].Value = piv[i][bv.axad(17979)];
        pgo.Parameters[bv.axad(33650)].Value = piv[i][bv.axad(33650)];
        pgo.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        try
        {
          if (pji)
          {
            pgo.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          RollBackTrans(ex.Message);
        }
      }
      // ModifiedCurrent selects rows edited since loading. pgr gets the same values as pgo, plus
      // the row key last so it can find the row.
      piv.RowStateFilter = DataViewRowState.ModifiedCurrent;
      if (piv.Count > 0)
      {
        pgr.Transaction = FrmMain.pTransaction;
      }
      for (int i = 0; i < piv.Count; i++)
      {
        pgr.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
        pgr.Parameters[bv.axad(18336)].Value = piv[i][bv.axad(18336)];
        pgr.Parameters[bv.axad(33032)].Value = piv[i][bv.axad(33032)];
        pgr.Parameters[bv.axad(4525)].Value = piv[i][bv.axad(4525)];
        pgr.Parameters[bv.axad(16512)].Value = piv[i][bv.axad(16512)];
        pgr.Parameters[bv.axad(16555)].Value = piv[i][bv.axad(16555)];
        pgr.Parameters[bv.axad(4542)].Value = piv[i][bv.axad(4542)];
        pgr.Parameters[bv.axad(53514)].Value = piv[i][bv.axad(53514)];
        pgr.Parameters[bv.axad(53507)].Value = piv[i][bv.axad(53507)];
        pgr.Parameters[bv.axad(18279)].Value = piv[i][bv.axad(18279)];
        pgr.Parameters[bv.axad(18387)].Value = piv[i][bv.axad(18387)];
        pgr.Parameters[bv.axad(18471)].Value = ptc.Value.Date;
        pgr.Parameters[bv.axad(18031)].Value = piw[bv.axad(4345)];
        pgr.Parameters[bv.axad(33428)].Value = piv[i][bv.axad(33428)];
        pgr.Parameters[bv.axad(36219)].Value = false;
        pgr.Parameters[bv.axad(16602)].Value = piv[i][bv.axad(16602)];
        pgr.Parameters[bv.axad(16636)].Value = piv[i][bv.axad(16636)];
        pgr.Parameters[bv.axad(18874)].Value = piv[i][bv.axad(16602)];
        pgr.Parameters[bv.axad(18322)].Value = piv[i][bv.axad(16602)];
        pgr.Parameters[bv.axad(17071)].Value = 0;
        pgr.Parameters[bv.axad(53563)].Value = piv[i][bv.axad(53563)];
        pgr.Parameters[bv.axad(53559)].Value = pkv;
        pgr.Parameters[bv.axad(17250)].Value = piv[i][bv.axad(17250)];
        pgr.Parameters[bv.axad(17172)].Value = piv[i][bv.axad(17172)];
        pgr.Parameters[bv.axad(53548)].Value = piv[i][bv.axad(53548)];
        pgr.Parameters[bv.axad(53722)].Value = piv[i][bv.axad(53722)];
        pgr.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(18361)];
        pgr.Parameters[bv.axad(19774)].Value = piv[i][bv.axad(19774)];
        pgr.Parameters[bv.axad(33108)].Value = piv[i][bv.axad(33108)];
        pgr.Parameters[bv.axad(19815)].Value = piv[i][bv.axad(19815)];
        pgr.Parameters[bv.axad(19751)].Value = piv[i][bv.axad(19751)];
        pgr.Parameters[bv.axad(17936)].Value = piv[i][bv.axad(17936)];
        pgr.Parameters[bv.axad(18393)].Value = piv[i][bv.axad(18393)];
        pgr.Parameters[bv.axad(17979)].Value = piv[i][bv.axad(17979)];
        pgr.Parameters[bv.axad(33650)].Value = piv[i][bv.axad(33650)];
        pgr.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        pgr.Parameters[bv.axad(36886)].Value = piv[i][bv.axad(36886)];
        try
        {
          if (pji)
          {
            pgr.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          RollBackTrans(ex.Message);
        }
      }
      // Restoring CurrentRows is needed so that the grid and later steps see every live row again,
      // not only modified ones.
      piv.RowStateFilter = DataViewRowState.CurrentRows;
    }

    /// <summary>
    /// Writes one phv row per line with a non-zero quantity. The flag parameter is set to true, a
    /// fixed text goes where the detail commands send pkv, and reference is passed through
    /// unchanged.
    /// </summary>
    private void SaveStockLedger(string reference)
    {
      double quantity = 0d;
      // The count comes from piv's binding manager, so it follows whatever filters piv has at call
      // time.
      int rowCount = this.BindingContext[piv].Count;
      if (rowCount > 0)
      {
        phv.Transaction = FrmMain.pTransaction;
      }
      for (int i = 0; i < rowCount; i++)
      {
        try
        {
          // The cast throws unless the value is a boxed double, for example on DBNull. Such lines
          // count as 0 and are skipped.
          quantity = (double)piv[i][bv.axad(16602)];
        }
        catch
        {
          quantity = 0d;
        }
        if (quantity == 0d)
        {
          continue;
        }
        phv.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
        phv.Parameters[bv.axad(18336)].Value = piv[i][bv.axad(18336)];
        // This parameter takes the column UpdateInventory fills from pkp, not the amount column
        // the detail commands send.
        phv.Parameters[bv.axad(33032)].Value = piv[i][bv.axad(63631)];
        phv.Parameters[bv.axad(33108)].Value = piv[i][bv.axad(33108)];
        phv.Parameters[bv.axad(4525)].Value = piv[i][bv.axad(4525)];
        phv.Parameters[bv.axad(16512)].Value = piv[i][bv.axad(16512)];
        phv.Parameters[bv.axad(16555)].Value = piv[i][bv.axad(16555)];
        phv.Parameters[bv.axad(19815)].Value = piv[i][bv.axad(19815)];
        phv.Parameters[bv.axad(19751)].Value = piv[i][bv.axad(19751)];
        phv.Parameters[bv.axad(4542)].Value = piv[i][bv.axad(4542)];
        phv.Parameters[bv.axad(53514)].Value = piv[i][bv.axad(53514)];
        phv.Parameters[bv.axad(18279)].Value = piv[i][bv.axad(18279)];
        phv.Parameters[bv.axad(18471)].Value = ptc.Value.Date;
        phv.Parameters[bv.axad(18031)].Value = piw[bv.axad(4345)];
        phv.Parameters[bv.axad(36219)].Value = true;
        phv.Parameters[bv.axad(16602)].Value = piv[i][bv.axad(16602)];
        phv.Parameters[bv.axad(16636)].Value = piv[i][bv.axad(16636)];
        phv.Parameters[bv.axad(53559)].Value = bv.axad(4579);
        phv.Parameters[bv.axad(17250)].Value = piv[i][bv.axad(17250)];
        phv.Parameters[bv.axad(17172)].Value = piv[i][bv.axad(17172)];
        phv.Parameters[bv.axad(53548)].Value = reference;
        phv.Parameters[bv.axad(18387)].Value = piv[i][bv.axad(18387)];
        phv.Parameters[bv.axad(53722)].Value = piv[i][bv.axad(53722)];
        phv.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(18361)];
        phv.Parameters[bv.axad(18393)].Value = piv[i][bv.axad(18393)];
        // This value is taken from the header row, not from the line.
        phv.Parameters[bv.axad(18210)].Value = piw[bv.axad(18210)];
        phv.Parameters[bv.axad(53507)].Value = piv[i][bv.axad(53507)];
        phv.Parameters[bv.axad(17936)].Value = piv[i][bv.axad(17936)];
        phv.Parameters[bv.axad(17979)].Value = piv[i][bv.axad(17979)];
        phv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        try
        {
          if (pji)
          {
            phv.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          RollBackTrans(ex.Message);
        }
      }
    }

    /// <summary>
    /// For each line that matches a fixed row filter, reads the item's on-hand value through pgw.
    /// It then runs phy when that value is non-zero or phx when it is zero, and posts quantities
    /// through UpdateStock, UpdateSerial or the global-trans helpers according to item type. Last,
    /// it rewrites the line's amounts using pkp.
    /// </summary>
    private void UpdateInventory()
    {
      double quantity = 0d;
      double unitQuantity = 0d;
      double amount = 0d;
      double onHand = 0d;
      // pkp is zeroed here and read at the end of each iteration, after the helper calls have run.
      pkp = 0d;
      string itemType = "";
      string itemId = "";
      string batchNo = "";
      string location = "";
      // The row filter and CurrentRows together define the lines handled. rowCount is taken once,
      // after both are set.
      piv.RowFilter = bv.axad(563254);
      piv.RowStateFilter = DataViewRowState.CurrentRows;
      int rowCount = this.BindingContext[piv].Count;
      // All thirteen commands join the shared transaction, and pkt is cleared, only when at least
      // one line matches.
      if (rowCount > 0)
      {
        phe.Transaction = FrmMain.pTransaction;
        phh.Transaction = FrmMain.pTransaction;
        phj.Transaction = FrmMain.pTransaction;
        phf.Transaction = FrmMain.pTransaction;
        phg.Transaction = FrmMain.pTransaction;
        phb.Transaction = FrmMain.pTransaction;
        phn.Transaction = FrmMain.pTransaction;
        pho.Transaction = FrmMain.pTransaction;
        phs.Transaction = FrmMain.pTransaction;
        phr.Transaction = FrmMain.pTransaction;
        pgw.Transaction = FrmMain.pTransaction;
        phx.Transaction = FrmMain.pTransaction;
        phy.Transaction = FrmMain.pTransaction;
        pkt = false;
      }
      for (int i = 0; i < rowCount; i++)
      {
        // An empty location, including DBNull, falls back to FrmMain.pszLocation.
        location = piv[i][bv.axad(18279)].ToString();
        if (string.IsNullOrEmpty(location))
        {
          location = FrmMain.pszLocation;
        }
        try
        {
          quantity = (double)piv[i][bv.axad(16602)];
        }
        catch
        {
          quantity = 0d;
        }
        // onHand is reset for each line, so if the scalar read fails or returns something that is
        // not a double, the line takes the phx branch.
        onHand = 0d;
        pgw.Parameters[bv.axad(4542)].Value = piv[i][bv.axad(4542)];
        pgw.Parameters[bv.axad(18157)].Value = pkx;
        if (pji)
        {
          try
          {
            onHand = (double)pgw.ExecuteScalar();
          }
          catch
          {
          }
        }
        if (onHand != 0d)
        {
          // With FrmMain.pbIsLPDiscount set, the parameter takes a different line column than its
          // own.
          if (FrmMain.pbIsLPDiscount)
          {
            phy.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(16512)];
          }
          else
          {
            phy.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(18361)];
          }
          phy.Parameters[bv.axad(4542)].Value = piv[i][bv.axad(4542)];
          phy.Parameters[bv.axad(18157)].Value = pkx;
          phy.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
          if (pji)
          {
            phy.ExecuteNonQuery();
          }
        }
        else
        {
          if (FrmMain.pbIsLPDiscount)
          {
            phx.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(16512)];
          }
          else
          {
            phx.Parameters[bv.axad(18361)].Value = piv[i][bv.axad(18361)];
          }
          phx.Parameters[bv.axad(4542)].Value = piv[i][bv.axad(4542)];
          phx.Parameters[bv.axad(18157)].Value = pkx;
          phx.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
          if (pji)
          {
            phx.ExecuteNonQuery();
          }
        }
        // A batch number is kept only for the two item types tested here. For every other type it
        // is blank.
        itemType = piv[i][bv.axad(33108)].ToString().Trim();
        itemId = piv[i][bv.axad(4542)].ToString();
        if (itemType == bv.axad(33088) || itemType == bv.axad(33145))
        {
          batchNo = piv[i][bv.axad(17936)].ToString();
        }
        else
        {
          batchNo = "";
        }
        // Lines with a quantity of zero or less, or of the excluded type, stop here. phx or phy
        // has already run for them, but no stock posting or amount rewrite happens.
        if (!(quantity > 0d && itemType != bv.axad(18216)))
        {
          continue;
        }
        double baseUnit = 0d;
        // For other item types flagged in the line, quantity is converted through the item's base
        // unit. For example, 3 with a base unit of 12 becomes 36. A base unit of 0 leaves 3
        // unchanged.
        if (itemType != bv.axad(64356) && itemType != bv.axad(33145))
        {
          if ((bool)piv[i][bv.axad(53722)])
          {
            baseUnit = FrmMain.GetBaseUnit(itemId, piv[i][bv.axad(18387)].ToString().Trim());
          }
          if (baseUnit > 0d)
          {
            quantity *= baseUnit;
          }
          unitQuantity = 0d;
        }
        // pna.Find returns -1 when the item is not found. The first branch checks for this, and
        // the branch after it checks before indexing pna.
        int itemIndex = pna.Find(itemId);
        // For the two unit-based types, unitQuantity comes from the line. If the item is not in
        // pna, nothing is posted for the line.
        if (piv[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || piv[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
        {
          try
          {
            unitQuantity = (double)piv[i][bv.axad(16636)];
          }
          catch
          {
            unitQuantity = 0d;
          }
          if (itemIndex != -1)
          {
            // When the line's unit equals the unit stored for the item in pna, the quantities are
            // passed in order. Otherwise the two are swapped in both calls.
            if (piv[i][bv.axad(18387)].ToString().Trim() == pna[itemIndex][bv.axad(18387)].ToString().Trim())
            {
              if (pji)
              {
                UpdateStock(quantity, unitQuantity, itemId, itemType, batchNo);
              }
              if (pji)
              {
                UpdateSerial(quantity, unitQuantity, location, itemId);
              }
            }
            else
            {
              if (pji)
              {
                UpdateStock(unitQuantity, quantity, itemId, itemType, batchNo);
              }
              if (pji)
              {
                UpdateSerial(unitQuantity, quantity, location, itemId);
              }
            }
          }
        }
        else if (itemIndex != -1 && pna[itemIndex][bv.axad(64282)].ToString() == 4.ToString())
        {
          // Items whose pna type column is 4 go to UpdateGobalTrans when a batch number is set,
          // and to UpdateGobalTransEx with the line's own column otherwise. The serial call gets 0
          // as its second quantity.
          if (pji)
          {
            if (!string.IsNullOrEmpty(batchNo))
            {
              UpdateGobalTrans(quantity, itemId, batchNo);
            }
            else
            {
              UpdateGobalTransEx(quantity, itemId, piv[i][bv.axad(18031)].ToString());
            }
          }
          if (pji)
          {
            UpdateSerial(quantity, 0d, location, itemId);
          }
        }
        else
        {
          // All remaining items post both quantities to UpdateStock and UpdateSerial unchanged.
          if (pji)
          {
            UpdateStock(quantity, unitQuantity, itemId, itemType, batchNo);
          }
          if (pji)
          {
            UpdateSerial(quantity, unitQuantity, location, itemId);
          }
        }
        try
        {
          amount = (double)piv[i][bv.axad(33032)];
        }
        catch
        {
          amount = 0d;
        }
        // The sum is rounded in decimal to FrmMain.piDecimal places with the FrmMain.pMRound mode.
        // For example, 10.005 plus 0.5 gives 10.505, which at 2 places becomes 10.50 under ToEven
        // or 10.51 under AwayFromZero.
        piv[i][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount + pkp), FrmMain.piDecimal, FrmMain.pMRound));
        piv[i][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(pkp), FrmMain.piDecimal, FrmMain.pMRound));
        piv[i].EndEdit();
      }
      // Only the row filter is cleared, and RowStateFilter stays at CurrentRows.
      piv.RowFilter = "";
    }

    /// <summary>
    /// Sends serial rows from pou through phd in two passes. Deleted rows are sent with a blank
    /// reference, a DBNull date and a false flag. Current rows carry the header's reference, plus
    /// either the picker date with true or their own date with false.
    /// </summary>
    private void SaveSerialNumbers()
    {
      // Clearing the row filter first makes both passes cover every row in pou.
      pou.RowFilter = "";
      pou.RowStateFilter = DataViewRowState.Deleted;
      int rowCount = this.BindingContext[pou].Count;
      if (rowCount > 0)
      {
        phd.Transaction = FrmMain.pTransaction;
      }
      for (int i = 0; i < rowCount; i++)
      {
        phd.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
        phd.Parameters[bv.axad(18031)].Value = "";
        phd.Parameters[bv.axad(50454)].Value = DBNull.Value;
        phd.Parameters[bv.axad(50447)].Value = false;
        phd.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        phd.Parameters[bv.axad(36886)].Value = pou[i][bv.axad(36886)];
        try
        {
          if (pji)
          {
            phd.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          RollBackTrans(ex.Message);
        }
      }
      pou.RowStateFilter = DataViewRowState.CurrentRows;
      // The count is taken again because it changes with the new RowStateFilter.
      rowCount = this.BindingContext[pou].Count;
      if (rowCount > 0)
      {
        phd.Transaction = FrmMain.pTransaction;
      }
      for (int i = 0; i < rowCount; i++)
      {
        phd.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
        phd.Parameters[bv.axad(18031)].Value = piw[bv.axad(18031)];
        // When ptb is checked, every current serial row gets the picker's date and a true flag,
        // replacing the row's own date.
        if (ptb.Checked)
        {
          phd.Parameters[bv.axad(50454)].Value = ptc.Value.Date;
          phd.Parameters[bv.axad(50447)].Value = true;
        }
        else
        {
          phd.Parameters[bv.axad(50454)].Value = pou[i][bv.axad(50454)];
          phd.Parameters[bv.axad(50447)].Value = false;
        }
        phd.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        phd.Parameters[bv.axad(36886)].Value = pou[i][bv.axad(36886)];
        try
        {
          if (pji)
          {
            phd.ExecuteNonQuery();
          }
        }
        catch (Exception ex)
        {
          RollBackTrans(ex.Message);
        }
      }
    }

    /// <summary>
    /// Abandons the current header edit and rebuilds the form: it rejects the pending row,
    /// optionally sets psx to a nearby key, clears serial tables and either empties the grid or
    /// reloads the record. It then resets the state flags and the toolbar.
    /// </summary>
    private void CancelChanges()
    {
      pjl = false;
      pjm = false;
      pth.Select();
      // The detail grid stays unbound while rows are rejected and reloaded, and is bound again to
      // piv near the end.
      gridControlDetail.DataSource = null;
      if (pnb.Count > 0)
      {
        this.BindingContext[pnb].CancelCurrentEdit();
        // previousId is the key of the row before the current one, or of the first row at position
        // 0. For example, position 3 gives row 2's key.
        int position = this.BindingContext[pnb].Position;
        if (position != -1)
        {
          string previousId = "";
          if (position - 1 != -1)
          {
            previousId = pnb[position - 1][bv.axad(18157)].ToString();
          }
          else if (position == 0)
          {
            previousId = pnb[0][bv.axad(18157)].ToString();
          }
          try
          {
            // Only the current header row is rejected, and any exception from this is ignored.
            if (this.BindingContext[pnb].Position != -1)
            {
              pnb[this.BindingContext[pnb].Position].Row.RejectChanges();
            }
          }
          catch
          {
          }
          // psx is moved to previousId only when pjc was set, and pjc is cleared before the
          // assignment.
          if (pjc)
          {
            pjc = false;
            ((BaseEdit)psx).EditValue = previousId;
          }
        }
      }
      // Both pnf tables are emptied so that no serial or related rows from the abandoned edit
      // remain.
      if (pnf.InventorySerial.Rows.Count > 0)
      {
        pnf.InventorySerial.Clear();
      }
      if (pnf.InventoryCS.Rows.Count > 0)
      {
        pnf.InventoryCS.Clear();
      }
      // When no headers remain, the lines are cleared and the form is reset through SetGridEnabled and ClearTotals;
      // otherwise the current record is reloaded with LoadTransaction.
      if (pnb.Count == 0)
      {
        try
        {
          piv.Table.Clear();
        }
        catch
        {
        }
        SetGridEnabled(false);
        ClearTotals();
      }
      else
      {
        LoadTransaction(pth.Text);
      }
      // The flags are reset to fixed values after the reload, so they do not depend on the path
      // taken above.
      gridControlDetail.DataSource = piv;
      pjc = false;
      pjb = false;
      pjl = false;
      pjh = true;
      pjm = false;
      pjn = false;
      pjo = false;
      pjj = true;
      RefreshToolbar(pis);
    }

    /// <summary>
    /// Performs the same cancel and reject steps as CancelChanges on the current header row, but
    /// does not reload the record, clear tables, reset flags or refresh the toolbar.
    /// </summary>
    private void DiscardCurrentEdit()
    {
      pjl = false;
      pjm = false;
      pth.Select();
      gridControlDetail.DataSource = null;
      if (pnb.Count > 0)
      {
        this.BindingContext[pnb].CancelCurrentEdit();
        try
        {
          if (this.BindingContext[pnb].Position != -1)
          {
            pnb[this.BindingContext[pnb].Position].Row.RejectChanges();
          }
        }
        catch
        {
        }
      }
      gridControlDetail.DataSource = piv;
    }
  }
}
