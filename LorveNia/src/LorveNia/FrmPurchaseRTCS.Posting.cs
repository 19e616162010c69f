/*
 * Saves a purchase document inside the shared transaction FrmMain.pTransaction. The steps are a
 * timestamp-checked header update, detail-line deletes, inserts and updates chosen by the row
 * state of dvPurchaseDetail, per-line ledger and balance postings, control postings, updates to
 * the documents listed in dvInventorySerial, and a book entry with its contra entry. Each write is
 * gated by the saveSucceeded field, so once a step clears it, the later writes of the same save
 * are skipped. A failed write is logged through InsertErrorLog rather than thrown. The methods
 * share the form's commands and their parameter collections, currentPurchase, and the filters on
 * dvPurchaseDetail. Each method enlists its commands in pTransaction before running them.
 */
using System ;
using System.Data ;
using System.Data.Odbc ;
using System.Data.SqlClient ;
using System.Windows.Forms ;
using LorveNia ;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Checks the stored header's timestamp against the one loaded into currentPurchase. If they match,
        /// the header is written through cmdUpdateHeader. If they differ, the user is shown the employee id
        /// from the stored row, saveSucceeded is cleared, the shared transaction is rolled back and the
        /// details are cleared.
        /// </summary>
        void InsertHeader()//                                                                  : void,     Method, UPDATE Header
        {
            // If agxg returns no row, dt1 and dt2 keep these two separate clock readings. Whether
            // they then compare equal depends on the format applied below.
            DateTime dt1 = DateTime.Now;
            DateTime dt2 = DateTime.Now;
            // st receives the stored row's cempid for the conflict message. It stays empty when no
            // row is read or the read fails before that column.
            string st = string.Empty;
            string st1 = string.Empty, st2 = string.Empty;
            agxg.Transaction = FrmMain.pTransaction;
            agxg.Parameters["@irecid"].Value = currentPurchase["irecid"];
            // dataReader is a form field, not a local. It is closed right after the single read
            // below, before any other command runs.
            dataReader = agxg.ExecuteReader();

            // Only the first returned row is used, and its column 0 is taken as the stored
            // timestamp.
            if (dataReader.Read())
            {
                try
                {
                    dt2 = (DateTime)currentPurchase["cTimeStamp"];
                    dt1 = dataReader.GetDateTime(0);
                    st = dataReader["cempid"].ToString();
                }
                catch
                {
                    // Any failure among the three reads sets dt1 equal to dt2. That includes the
                    // cempid lookup after both dates were read, or a failed cast of the loaded
                    // timestamp, which leaves dt2 at its clock reading. The check below then
                    // passes and the header is written.
                    dt1 = dt2;
                }
            }
            dataReader.Close();

            // check concurrency
            st1 = dt1.ToString(bv.axad(63509));
            // Both timestamps are formatted with the same pattern and compared as strings. A
            // difference the pattern does not show, such as one in a unit finer than it prints, is
            // ignored.
            st2 = dt2.ToString(bv.axad(63509));

            // These form values must go into the row before EndEdit, because the parameters below
            // read them back from currentPurchase. The header takes its due date from ahdj and its ap date
            // from ahdi.
            currentPurchase["dduedate"] = ahdj.Value.Date;
            currentPurchase["lcrdcard"] = ahdn.Checked;
            currentPurchase["dapdate"] = ahdi.Value.Date;
            // The tax date comes from ahee and the tax amount from the field agzj, not from
            // controls bound to the row.
            currentPurchase["dtaxdate"] = ahee.Value.Date;
            currentPurchase["ntaxamt"] = agzj;

            // Ends the pending edit so that currentPurchase returns the values just set.
            currentPurchase.EndEdit();

            // @cempid is the employee logged in now, not the one read from the stored row. The
            // header therefore records who made this save.
            cmdUpdateHeader.Parameters["@cempid"].Value = FrmMain.psEmployee_id;
            cmdUpdateHeader.Parameters["@lcrdcard"].Value = currentPurchase["lcrdcard"];
            // The book code is the field agzm, the same value InsertBookEntry writes as
            // @cbookcode.
            cmdUpdateHeader.Parameters["@cbookcode"].Value = agzm;
            cmdUpdateHeader.Parameters[bv.axad(20400)].Value = currentPurchase[bv.axad(20400)];
            cmdUpdateHeader.Parameters[bv.axad(16512)].Value = currentPurchase[bv.axad(16512)];
            cmdUpdateHeader.Parameters[bv.axad(16555)].Value = currentPurchase[bv.axad(16555)];
            cmdUpdateHeader.Parameters[bv.axad(20099)].Value = currentPurchase[bv.axad(20099)];
            cmdUpdateHeader.Parameters[bv.axad(94122)].Value = currentPurchase[bv.axad(94122)];
            cmdUpdateHeader.Parameters["@dtaxdate"].Value = currentPurchase["dtaxdate"];
            cmdUpdateHeader.Parameters[bv.axad(20122)].Value = currentPurchase[bv.axad(20122)];
            cmdUpdateHeader.Parameters[bv.axad(16780)].Value = currentPurchase[bv.axad(16780)];
            cmdUpdateHeader.Parameters[bv.axad(57328)].Value = currentPurchase[bv.axad(57328)];
            cmdUpdateHeader.Parameters[bv.axad(20221)].Value = currentPurchase[bv.axad(20221)];
            cmdUpdateHeader.Parameters[bv.axad(64495)].Value = currentPurchase[bv.axad(64495)];
            cmdUpdateHeader.Parameters["@lcashsale"].Value = currentPurchase["lcashsale"];
            cmdUpdateHeader.Parameters[bv.axad(97854)].Value = currentPurchase[bv.axad(97854)];
            cmdUpdateHeader.Parameters[bv.axad(32867)].Value = currentPurchase[bv.axad(32867)];
            cmdUpdateHeader.Parameters[bv.axad(18393)].Value = currentPurchase[bv.axad(18393)];
            cmdUpdateHeader.Parameters[bv.axad(97968)].Value = currentPurchase[bv.axad(97968)];
            cmdUpdateHeader.Parameters["@dduedate"].Value = currentPurchase["dduedate"];
            cmdUpdateHeader.Parameters["@dapdate"].Value = currentPurchase["dapdate"];
            cmdUpdateHeader.Parameters[bv.axad(97826)].Value = currentPurchase[bv.axad(97826)];
            cmdUpdateHeader.Parameters[bv.axad(98000)].Value = currentPurchase[bv.axad(98000)];
            cmdUpdateHeader.Parameters[bv.axad(16761)].Value = currentPurchase[bv.axad(16761)];
            cmdUpdateHeader.Parameters["@ntaxamt"].Value = currentPurchase["ntaxamt"];
            cmdUpdateHeader.Parameters[bv.axad(97846)].Value = currentPurchase[bv.axad(97846)];
            cmdUpdateHeader.Parameters[bv.axad(18874)].Value = currentPurchase[bv.axad(18874)];
            cmdUpdateHeader.Parameters[bv.axad(93508)].Value = currentPurchase[bv.axad(93508)];
            cmdUpdateHeader.Parameters[bv.axad(94115)].Value = currentPurchase[bv.axad(94115)];
            // This parameter takes the field agzk instead of a column of currentPurchase. Both
            // detail-line commands in InsertDetail set the same parameter name from agzk too.
            cmdUpdateHeader.Parameters[bv.axad(93552)].Value = agzk;
            cmdUpdateHeader.Parameters[bv.axad(19586)].Value = currentPurchase[bv.axad(19586)];
            cmdUpdateHeader.Parameters[bv.axad(20449)].Value = currentPurchase[bv.axad(20449)];
            cmdUpdateHeader.Parameters[bv.axad(20466)].Value = currentPurchase[bv.axad(20466)];
            cmdUpdateHeader.Parameters[bv.axad(20431)].Value = currentPurchase[bv.axad(20431)];
            cmdUpdateHeader.Parameters[bv.axad(20351)].Value = currentPurchase[bv.axad(20351)];
            cmdUpdateHeader.Parameters[bv.axad(97922)].Value = currentPurchase[bv.axad(97922)];
            cmdUpdateHeader.Parameters[bv.axad(20372)].Value = currentPurchase[bv.axad(20372)];
            cmdUpdateHeader.Parameters[bv.axad(20225)].Value = currentPurchase[bv.axad(20225)];
            cmdUpdateHeader.Parameters[bv.axad(35895)].Value = currentPurchase[bv.axad(35895)];
            cmdUpdateHeader.Parameters[bv.axad(20443)].Value = currentPurchase[bv.axad(20443)];
            cmdUpdateHeader.Parameters[bv.axad(57232)].Value = currentPurchase[bv.axad(57232)];
            cmdUpdateHeader.Parameters[bv.axad(19620)].Value = currentPurchase[bv.axad(19620)];
            cmdUpdateHeader.Parameters[bv.axad(20277)].Value = currentPurchase[bv.axad(20277)];
            cmdUpdateHeader.Parameters[bv.axad(17250)].Value = currentPurchase[bv.axad(17250)];
            cmdUpdateHeader.Parameters[bv.axad(49854)].Value = currentPurchase[bv.axad(49854)];
            cmdUpdateHeader.Parameters[bv.axad(16814)].Value = currentPurchase[bv.axad(16814)];
            cmdUpdateHeader.Parameters[bv.axad(20148)].Value = currentPurchase[bv.axad(20148)];
            cmdUpdateHeader.Parameters[bv.axad(33737)].Value = currentPurchase[bv.axad(33737)];
            cmdUpdateHeader.Parameters[bv.axad(33685)].Value = currentPurchase[bv.axad(33685)];
            cmdUpdateHeader.Parameters[bv.axad(33542)].Value = currentPurchase[bv.axad(33542)];
            cmdUpdateHeader.Parameters[bv.axad(57267)].Value = currentPurchase[bv.axad(57267)];
            cmdUpdateHeader.Parameters[bv.axad(57256)].Value = currentPurchase[bv.axad(57256)];
            cmdUpdateHeader.Parameters[bv.axad(57249)].Value = currentPurchase[bv.axad(57249)];
            // The header gets FrmMain.pdTimeStamp, the value shared by every write of this save,
            // not the timestamp loaded into currentPurchase.
            cmdUpdateHeader.Parameters["@cTimeStamp"].Value = FrmMain.pdTimeStamp;
            // The same irecid that located the stored row for the check is the key of the update.
            cmdUpdateHeader.Parameters["@irecid"].Value = currentPurchase["irecid"];

            // On a match the method returns here. It does not roll back, even when saveSucceeded was
            // already false and nothing is written.
            if (st1 == st2)
            {
                try
                {
                    // Every write in this file runs only while saveSucceeded is true, so once it is false
                    // the remaining writes of the same save are skipped.
                    if (saveSucceeded)
                    {
                        cmdUpdateHeader.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A failed write is only logged. saveSucceeded is left as it is, so later steps still
                    // run.
                    InsertErrorLog(ex.Message);
                }
                return;
            }

            // Concurrency Error
            MessageBox.Show(FrmMain.GetWord("ข้อผิดพลาด") + 
                            "\n " + 
                            "มีการเปลี่ยนแปลงที่ Client : " + 
                            st, 
                            FrmMain.psTitle, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Hand, 
                            MessageBoxDefaultButton.Button1);

            // MessageBox.Show blocks until the user closes it, so the rollback below runs only
            // afterwards. The text carries st, which is empty when the stored cempid was not read.
            try
            {
                // saveSucceeded is cleared before the rollback so later steps skip their writes even if
                // Rollback throws. Its exception is swallowed.
                saveSucceeded = false;
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            // clear_Details runs whether or not Rollback threw.
            clear_Details();
        }

        /// <summary>
        /// Applies pending changes in dvPurchaseDetail in three passes: deleted, then added, then modified
        /// rows. Row states are not accepted here, so a second call repeats the same writes. The
        /// view is left showing current rows.
        /// </summary>
        void InsertDetail()//                  : void,        Method,   For Insert into Database Table
        {
            //delete
            dvPurchaseDetail.RowStateFilter = DataViewRowState.Deleted;

            // The transaction is attached only when there are deleted rows. With none, the loop
            // does not run and cmdDeleteLine is left untouched.
            if (dvPurchaseDetail.Count > 0)
            {
                cmdDeleteLine.Transaction = FrmMain.pTransaction;
            }

            for (int irow = 0; irow < dvPurchaseDetail.Count; irow++)
            {
                // A deleted row can only be read through its original version, which a view
                // filtered on Deleted returns. irecid is therefore the key the row was loaded
                // with.
                cmdDeleteLine.Parameters["@irecid"].Value = dvPurchaseDetail[irow]["irecid"];

                try
                {
                    if (saveSucceeded)
                    {
                        // Each delete runs on its own. A failure is logged and the loop moves on
                        // to the next row.
                        cmdDeleteLine.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    InsertErrorLog(ex.Message);
                }
            }

            //insert
            dvPurchaseDetail.RowStateFilter = DataViewRowState.Added;

            if (dvPurchaseDetail.Count > 0)
            {
                // The Added filter shows only rows created since load. None of them is also in the
                // ModifiedCurrent pass below.
                cmdInsertLine.Transaction = FrmMain.pTransaction;
            }

            for (int irow = 0; irow < dvPurchaseDetail.Count; irow++)
            {
                // Every parameter is set again for each row, so no value carries over from the
                // previous row.
                cmdInsertLine.Parameters["@cempid"].Value = FrmMain.psEmployee_id;
                cmdInsertLine.Parameters[bv.axad(18336)].Value = dvPurchaseDetail[irow][bv.axad(18336)];
                cmdInsertLine.Parameters[bv.axad(33032)].Value = dvPurchaseDetail[irow][bv.axad(33032)];
                cmdInsertLine.Parameters[bv.axad(4525)].Value = dvPurchaseDetail[irow][bv.axad(4525)];
                cmdInsertLine.Parameters[bv.axad(16512)].Value = dvPurchaseDetail[irow][bv.axad(16512)];
                cmdInsertLine.Parameters[bv.axad(16555)].Value = dvPurchaseDetail[irow][bv.axad(16555)];
                cmdInsertLine.Parameters[bv.axad(19815)].Value = dvPurchaseDetail[irow][bv.axad(19815)];
                cmdInsertLine.Parameters["@cprodcde"].Value = dvPurchaseDetail[irow]["cprodcde"];
                cmdInsertLine.Parameters[bv.axad(53514)].Value = dvPurchaseDetail[irow][bv.axad(53514)];
                cmdInsertLine.Parameters[bv.axad(53507)].Value = dvPurchaseDetail[irow][bv.axad(53507)];
                cmdInsertLine.Parameters["@cdistid"].Value = dvPurchaseDetail[irow]["cdistid"];
                // The line's due date comes from ahdi, the control the header uses for its ap
                // date, not ahdj.
                cmdInsertLine.Parameters["@dduedate"].Value = ahdi.Value.Date;
                // Every line takes the vendor of the header row, whatever the line itself holds.
                cmdInsertLine.Parameters["@cvencode"].Value = currentPurchase["cvencode"];
                // New and changed lines are always written with lcashsale false, regardless of the
                // header's flag.
                cmdInsertLine.Parameters["@lcashsale"].Value = false;
                cmdInsertLine.Parameters["@ncurramt"].Value = dvPurchaseDetail[irow]["ncurramt"];
                cmdInsertLine.Parameters["@nprice"].Value = dvPurchaseDetail[irow]["nprice"];
                // On insert, this parameter is filled from the same column as the next parameter.
                // The update pass reads this parameter's own column instead.
                cmdInsertLine.Parameters[bv.axad(18874)].Value = dvPurchaseDetail[irow][bv.axad(18322)];
                // New lines get zero here and in the parameter set from 50447 below. The update
                // pass copies both from the row.
                cmdInsertLine.Parameters[bv.axad(93508)].Value = 0;
                cmdInsertLine.Parameters[bv.axad(18322)].Value = dvPurchaseDetail[irow][bv.axad(18322)];
                cmdInsertLine.Parameters[bv.axad(93552)].Value = agzk;
                cmdInsertLine.Parameters[bv.axad(50447)].Value = 0;
                cmdInsertLine.Parameters[bv.axad(17250)].Value = dvPurchaseDetail[irow][bv.axad(17250)];
                cmdInsertLine.Parameters[bv.axad(17172)].Value = dvPurchaseDetail[irow][bv.axad(17172)];
                cmdInsertLine.Parameters["@cpunit"].Value = dvPurchaseDetail[irow]["cpunit"];
                cmdInsertLine.Parameters["@lbaseratio"].Value = dvPurchaseDetail[irow]["lbaseratio"];
                cmdInsertLine.Parameters[bv.axad(18361)].Value = dvPurchaseDetail[irow][bv.axad(18361)];
                cmdInsertLine.Parameters["@ctxtype"].Value = dvPurchaseDetail[irow]["ctxtype"];
                cmdInsertLine.Parameters[bv.axad(18393)].Value = dvPurchaseDetail[irow][bv.axad(18393)];
                cmdInsertLine.Parameters["@cqstrunit"].Value = dvPurchaseDetail[irow]["cqstrunit"];
                cmdInsertLine.Parameters[bv.axad(53712)].Value = dvPurchaseDetail[irow][bv.axad(53712)];
                cmdInsertLine.Parameters["@nbaseamt"].Value = dvPurchaseDetail[irow]["nbaseamt"];
                // No @irecid is set for inserts, unlike the update pass, which uses it as the key.
                cmdInsertLine.Parameters["@cTimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (saveSucceeded)
                    {
                        cmdInsertLine.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    InsertErrorLog(ex.Message);
                }
            }

            //update
            dvPurchaseDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;

            // ModifiedCurrent shows rows changed since load, with their current values. Added and
            // deleted rows are not included.
            if (dvPurchaseDetail.Count > 0)
            {
                cmdUpdateLine.Transaction = FrmMain.pTransaction;
            }

            for (int irow = 0; irow < dvPurchaseDetail.Count; irow++)
            {
                cmdUpdateLine.Parameters["@cempid"].Value = FrmMain.psEmployee_id;
                cmdUpdateLine.Parameters[bv.axad(18336)].Value = dvPurchaseDetail[irow][bv.axad(18336)];
                cmdUpdateLine.Parameters[bv.axad(33032)].Value = dvPurchaseDetail[irow][bv.axad(33032)];
                cmdUpdateLine.Parameters[bv.axad(4525)].Value = dvPurchaseDetail[irow][bv.axad(4525)];
                cmdUpdateLine.Parameters[bv.axad(16512)].Value = dvPurchaseDetail[irow][bv.axad(16512)];
                cmdUpdateLine.Parameters[bv.axad(16555)].Value = dvPurchaseDetail[irow][bv.axad(16555)];
                cmdUpdateLine.Parameters[bv.axad(19815)].Value = dvPurchaseDetail[irow][bv.axad(19815)];
                cmdUpdateLine.Parameters["@cprodcde"].Value = dvPurchaseDetail[irow]["cprodcde"];
                cmdUpdateLine.Parameters[bv.axad(53514)].Value = dvPurchaseDetail[irow][bv.axad(53514)];
                cmdUpdateLine.Parameters[bv.axad(53507)].Value = dvPurchaseDetail[irow][bv.axad(53507)];
                cmdUpdateLine.Parameters["@cdistid"].Value = dvPurchaseDetail[irow]["cdistid"];
                cmdUpdateLine.Parameters["@dduedate"].Value = ahdi.Value.Date;
                cmdUpdateLine.Parameters["@cvencode"].Value = currentPurchase["cvencode"];
                cmdUpdateLine.Parameters["@lcashsale"].Value = false;
                cmdUpdateLine.Parameters["@ncurramt"].Value = dvPurchaseDetail[irow]["ncurramt"];
                cmdUpdateLine.Parameters["@nprice"].Value = dvPurchaseDetail[irow]["nprice"];
                // Unlike the insert pass, these three parameters take the row's own column values.
                cmdUpdateLine.Parameters[bv.axad(18874)].Value = dvPurchaseDetail[irow][bv.axad(18874)];
                cmdUpdateLine.Parameters[bv.axad(18322)].Value = dvPurchaseDetail[irow][bv.axad(18322)];
                cmdUpdateLine.Parameters[bv.axad(93508)].Value = dvPurchaseDetail[irow][bv.axad(93508)];
                cmdUpdateLine.Parameters[bv.axad(93552)].Value = agzk;
                cmdUpdateLine.Parameters[bv.axad(50447)].Value = dvPurchaseDetail[irow][bv.axad(50447)];
                cmdUpdateLine.Parameters[bv.axad(17250)].Value = dvPurchaseDetail[irow][bv.axad(17250)];
                cmdUpdateLine.Parameters[bv.axad(17172)].Value = dvPurchaseDetail[irow][bv.axad(17172)];
                cmdUpdateLine.Parameters["@cpunit"].Value = dvPurchaseDetail[irow]["cpunit"];
                cmdUpdateLine.Parameters["@lbaseratio"].Value = dvPurchaseDetail[irow]["lbaseratio"];
                cmdUpdateLine.Parameters[bv.axad(18361)].Value = dvPurchaseDetail[irow][bv.axad(18361)];
                cmdUpdateLine.Parameters["@ctxtype"].Value = dvPurchaseDetail[irow]["ctxtype"];
                cmdUpdateLine.Parameters[bv.axad(18393)].Value = dvPurchaseDetail[irow][bv.axad(18393)];
                cmdUpdateLine.Parameters["@cqstrunit"].Value = dvPurchaseDetail[irow]["cqstrunit"];
                cmdUpdateLine.Parameters[bv.axad(53712)].Value = dvPurchaseDetail[irow][bv.axad(53712)];
                cmdUpdateLine.Parameters["@nbaseamt"].Value = dvPurchaseDetail[irow]["nbaseamt"];
                cmdUpdateLine.Parameters["@cTimeStamp"].Value = FrmMain.pdTimeStamp;
                // irecid identifies the stored line to update.
                cmdUpdateLine.Parameters["@irecid"].Value = dvPurchaseDetail[irow]["irecid"];

                try
                {
                    if (saveSucceeded)
                    {
                        cmdUpdateLine.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    InsertErrorLog(ex.Message);
                }
            }

            // Resetting to CurrentRows hides deleted rows again for controls bound to the view. It
            // also undoes the Deleted, Added and ModifiedCurrent filters set above.
            dvPurchaseDetail.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Posts each current line to the ledger and the balance table. It skips lines with tax
        /// type "None", lines with an amount of zero or less, and, for "txab-code-purchase" and
        /// "Inc" lines, products not found in dvInventory.
        /// </summary>
        void InsertGLPosting()//                                                                 : void, Method, For Insert GL Posting Orders
        {
            double dCur = 0, dAmt = 0;
            // sNature is declared outside the loop and set only for Add and Inc lines. A line of
            // another tax type that reaches the last branch passes on the value left by an earlier
            // line, or an empty string if there was none.
            string sNature = "";
            string sProduct = "";

            // show ALL records in a DataView
            dvPurchaseDetail.RowStateFilter = DataViewRowState.CurrentRows;

            // The count comes from the binding manager of dvPurchaseDetail after the filter change, so it
            // covers current rows only.
            int iRowCount = this.BindingContext[dvPurchaseDetail].Count;

            // Every command is enlisted once before the loop. agyo is cleared once per call,
            // before any line is processed.
            if (iRowCount > 0)
            {
                agwf.Transaction = FrmMain.pTransaction;
                agwh.Transaction = FrmMain.pTransaction;
                agwj.Transaction = FrmMain.pTransaction;
                cmdUpdateTransactionCost.Transaction = FrmMain.pTransaction;
                agwn.Transaction = FrmMain.pTransaction;
                agwo.Transaction = FrmMain.pTransaction;
                agwp.Transaction = FrmMain.pTransaction;
                agwq.Transaction = FrmMain.pTransaction;
                agwr.Transaction = FrmMain.pTransaction;
                agyo = false;
            }

            for (int irow = 0; irow < iRowCount; irow++)
            {
                // The branch comes from the line's cdistid and falls back to FrmMain.pszLocation
                // when that is empty.
                string sBranch = dvPurchaseDetail[irow]["cdistid"].ToString();

                if (string.IsNullOrEmpty(sBranch))
                {
                    sBranch = FrmMain.pszLocation;
                }

                int iMultiply;

                try
                {
                    // int.Parse works on nbaseamt's text. For example, "3" gives 3, while "2.5",
                    // an empty string or a DBNull value throws and gives -1.
                    iMultiply = int.Parse(dvPurchaseDetail[irow]["nbaseamt"].ToString());
                }
                catch
                {
                    iMultiply = -1;
                }

                // The tax type is trimmed, then compared exactly and case-sensitively against
                // "None", "Add", "Inc" and "txab-code-purchase".
                string sTax = dvPurchaseDetail[irow]["ctxtype"].ToString().Trim();

                if (sTax == "None")
                    continue;

                if (sTax == "Add" || sTax == "Inc")
                {
                    sNature = dvPurchaseDetail[irow]["cqstrunit"].ToString();
                }

                try
                {
                    // Unboxing with (double) succeeds only if the stored value is a double. A
                    // decimal, another numeric type or DBNull throws, and the amount becomes 0.
                    dCur = (double)dvPurchaseDetail[irow]["ncurramt"];
                }
                catch
                {
                    dCur = 0;
                }

                sProduct = dvPurchaseDetail[irow]["cprodcde"].ToString();

                // !(dCur > 0) skips zero, negative and NaN amounts alike.
                if (!(dCur > 0))
                    continue;

                double fac = 0;

                if ((bool)dvPurchaseDetail[irow]["lbaseratio"])
                {
                    // A base-unit factor is looked up only for lines whose lbaseratio is true.
                    fac = FrmMain.GetBaseUnit(sProduct, dvPurchaseDetail[irow]["cpunit"].ToString().Trim());
                }

                // A factor of zero or less leaves the amount unchanged. For example, 5 with factor
                // 12 becomes 60, while 5 with factor 0 stays 5.
                if (fac > 0)
                    dCur = dCur * fac;

                if (sTax == "txab-code-purchase" || sTax == "Inc")
                {
                    try
                    {
                        // The price is unboxed under the same double-only rule as the amount, with
                        // 0 on failure.
                        dAmt = (double)dvPurchaseDetail[irow]["nprice"];
                    }
                    catch
                    {
                        dAmt = 0;
                    }

                    // DataView.Find searches dvInventory on its sort key and returns -1 when no
                    // row matches.
                    int idproduct = dvInventory.Find(sProduct);

                    // Products missing from dvInventory are skipped without any posting.
                    if (idproduct == -1)
                        continue;

                    // When the line's unit matches the product's unit in dvInventory, amount and price go
                    // in that order. Otherwise they are swapped, both for the ledger and for the
                    // balance table.
                    if (dvPurchaseDetail[irow]["cpunit"].ToString().Trim() == dvInventory[idproduct]["cpunit"].ToString().Trim())
                    {
                        if (saveSucceeded)
                            ProcessGLPosting(dCur, dAmt, sProduct, "", iMultiply);

                        // saveSucceeded is checked again after posting, so the balance table is not updated
                        // once saveSucceeded has been cleared.
                        if (!saveSucceeded)
                            continue;

                        UpdateBalanceTable(dCur, dAmt, sBranch, sProduct);
                    }
                    else
                    {
                        if (saveSucceeded)
                            ProcessGLPosting(dAmt, dCur, sProduct, "", iMultiply);

                        if (!saveSucceeded)
                            continue;

                        UpdateBalanceTable(dAmt, dCur, sBranch, sProduct);
                    }
                }
                else
                {
                    // This branch covers "Add" lines and every tax type not named above. The price
                    // is passed as 0, and sNature as the nature.
                    if (saveSucceeded)
                        ProcessGLPosting(dCur, 0, sProduct, sNature, iMultiply);

                    if (!saveSucceeded)
                        continue;

                    // The balance table gets the converted amount with a price of 0.
                    UpdateBalanceTable(dCur, 0, sBranch, sProduct);
                }
            }

            // Only RowFilter is cleared here. RowStateFilter stays at CurrentRows as set above.
            dvPurchaseDetail.RowFilter = "";
        }

        /// <summary>
        /// Walks the current lines of dvPurchaseDetail with the same skips as InsertGLPosting:
        /// "None" tax type, amounts of zero or less after unboxing, and products missing from
        /// dvInventory for "txab-code-purchase" and "Inc" lines. It passes one amount per remaining
        /// line to ProcessGLControl while saveSucceeded holds. Unlike InsertGLPosting, it calls no
        /// UpdateBalanceTable and passes no nature. Only agwp and agwr are enlisted in the
        /// transaction here.
        /// </summary>
        void InsertGLControlPosting()//                                                                      : void, Method, For Insert GL Groupping
        {
            double dAmt = 0, dPrice = 0;

            // show ALL records in a DataView
            dvPurchaseDetail.RowStateFilter = DataViewRowState.CurrentRows;

            int iRowCount = this.BindingContext[dvPurchaseDetail].Count;

            if (iRowCount > 0)
            {
                agwp.Transaction = FrmMain.pTransaction;
                agwr.Transaction = FrmMain.pTransaction;
            }

            for (int irow = 0; irow < iRowCount; irow++)
            {
                int iMult;

                try
                {
                    // Same parsing as in InsertGLPosting: any non-integer text of nbaseamt gives
                    // -1.
                    iMult = int.Parse(dvPurchaseDetail[irow]["nbaseamt"].ToString());
                }
                catch
                {
                    iMult = -1;
                }

                string sTax = dvPurchaseDetail[irow]["ctxtype"].ToString().Trim();

                if (sTax == "None")
                    continue;

                try
                {
                    dAmt = (double)dvPurchaseDetail[irow]["ncurramt"];
                }
                catch
                {
                    dAmt = 0;
                }

                string sProduct = dvPurchaseDetail[irow]["cprodcde"].ToString();

                if (!(dAmt > 0))
                    continue;

                double dFactor = 0;

                if ((bool)dvPurchaseDetail[irow]["lbaseratio"])
                {
                    dFactor = FrmMain.GetBaseUnit(sProduct, dvPurchaseDetail[irow]["cpunit"].ToString().Trim());
                }

                // The base-unit factor scales the amount only when it is positive, as in
                // InsertGLPosting.
                if (dFactor > 0)
                    dAmt = dAmt * dFactor;

                if (sTax == "txab-code-purchase" || sTax == "Inc")
                {
                    try
                    {
                        dPrice = (double)dvPurchaseDetail[irow]["nprice"];
                    }
                    catch
                    {
                        dPrice = 0;
                    }

                    int idproduct = dvInventory.Find(sProduct);

                    if (idproduct == -1)
                        continue;

                    // When the units match, the converted amount is passed. Otherwise the raw
                    // price is passed with no factor. For example, amount 5, factor 12 and price
                    // 40 give 60 on a match and 40 on a mismatch.
                    if (dvPurchaseDetail[irow]["cpunit"].ToString().Trim() == dvInventory[idproduct]["cpunit"].ToString().Trim())
                    {
                        if (saveSucceeded)
                            ProcessGLControl(dAmt, sProduct, iMult);
                    }
                    else
                    {
                        if (saveSucceeded)
                            ProcessGLControl(dPrice, sProduct, iMult);
                    }
                }
                else
                {
                    // "Add" lines and other tax types pass the converted amount.
                    if (saveSucceeded)
                        ProcessGLControl(dAmt, sProduct, iMult);
                }
            }

            // As in InsertGLPosting, only RowFilter is reset, and RowStateFilter stays at
            // CurrentRows.
            dvPurchaseDetail.RowFilter = "";
        }

        /// <summary>
        /// Writes the vendor, the cash flag and the shared timestamp to each referenced document
        /// listed in dvInventorySerial.
        /// </summary>
        void InsertEqPaymentM()//                                      : void, Method, For Update Referenced Documents
        {
            // The row filter is cleared first so that every row in dvInventorySerial is written, not just those
            // matching an earlier filter.
            dvInventorySerial.RowFilter = "";

            // The transaction is attached only when dvInventorySerial has rows.
            if (dvInventorySerial.Count > 0)
            {
                agwe.Transaction = FrmMain.pTransaction;
            }

            for (int irow = 0; irow < dvInventorySerial.Count; irow++)
            {
                agwe.Parameters["@cempid"].Value = FrmMain.psEmployee_id;
                // Every referenced document receives the vendor of the current header row.
                agwe.Parameters[bv.axad(314254)].Value = currentPurchase["cvencode"];
                agwe.Parameters[bv.axad(50454)].Value = dvInventorySerial[irow][bv.axad(50454)];

                // Both flags follow the checkbox ahdn, the same checkbox InsertHeader stores as
                // lcrdcard.
                if (ahdn.Checked)
                {
                    agwe.Parameters[bv.axad(110836)].Value = true;
                    agwe.Parameters["@lcashsale"].Value = true;
                }
                else
                {
                    agwe.Parameters[bv.axad(110836)].Value = false;
                    agwe.Parameters["@lcashsale"].Value = false;
                }

                agwe.Parameters["@cTimeStamp"].Value = FrmMain.pdTimeStamp;
                // The serial row's irecid is the key of the document being updated.
                agwe.Parameters["@irecid"].Value = dvInventorySerial[irow]["irecid"];

                try
                {
                    if (saveSucceeded)
                    {
                        // A failed update is logged and the loop continues with the next document.
                        agwe.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    InsertErrorLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes the offsetting book entry through cmdInsertBookEntry, the same command InsertBookEntry uses.
        /// Both methods must keep setting every parameter, or values from the previous call carry
        /// over.
        /// </summary>
        void InsertContraEntry(string sKey, string sBook, string sRef)//                  : void, Method, For Insert Contra Book Entry
        {
            // The parameters match InsertBookEntry's, with differences in amount sign,
            // description, book, flags, reference, ap date and one amount-like value.
            cmdInsertBookEntry.Parameters["@cempid"].Value = FrmMain.psEmployee_id;
            cmdInsertBookEntry.Parameters[bv.axad(36619)].Value = agzc;
            cmdInsertBookEntry.Parameters[bv.axad(18336)].Value = agzb;
            cmdInsertBookEntry.Parameters[bv.axad(63532)].Value = agzb;
            // The amount is negated, so an agzf of 1500 is written as -1500, against the +1500
            // InsertBookEntry writes.
            cmdInsertBookEntry.Parameters[bv.axad(17172)].Value = agzf * -1;
            // The description is ahdu's text alone, while the main entry appends ahes's text.
            cmdInsertBookEntry.Parameters[bv.axad(4525)].Value = ahdu.Text;
            cmdInsertBookEntry.Parameters["@cbookcode"].Value = sBook;
            // This parameter takes agzy here and agzz in InsertBookEntry.
            cmdInsertBookEntry.Parameters[bv.axad(42904)].Value = agzy;
            cmdInsertBookEntry.Parameters[bv.axad(63704)].Value = true;
            cmdInsertBookEntry.Parameters["@lcashsale"].Value = true;
            // This flag is true for the contra entry and false for the main entry.
            cmdInsertBookEntry.Parameters[bv.axad(63697)].Value = true;
            // The reference comes from the caller's sRef, not from txtReference.
            cmdInsertBookEntry.Parameters[bv.axad(63693)].Value = sRef;
            cmdInsertBookEntry.Parameters[bv.axad(53548)].Value = sKey;
            cmdInsertBookEntry.Parameters[bv.axad(41169)].Value = ahdi.Value.Date;
            cmdInsertBookEntry.Parameters[bv.axad(57223)].Value = ahdj.Value.Date;
            cmdInsertBookEntry.Parameters["@dtaxdate"].Value = ahee.Value.Date;
            // This parameter carries agzc here, where InsertBookEntry writes 0.
            cmdInsertBookEntry.Parameters[bv.axad(33350)].Value = agzc;
            cmdInsertBookEntry.Parameters[bv.axad(63739)].Value = true;
            // The contra entry's ap date is ahdj's date. The main entry writes no ap date, and the
            // header's ap date comes from ahdi.
            cmdInsertBookEntry.Parameters["@dapdate"].Value = ahdj.Value.Date;
            cmdInsertBookEntry.Parameters["@cdistid"].Value = FrmMain.pszLocation;
            cmdInsertBookEntry.Parameters["@cTimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (saveSucceeded)
                {
                    cmdInsertBookEntry.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                InsertErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Writes the main book entry under book agzm, with the positive agzf amount, the reference
        /// from txtReference and no ap date.
        /// </summary>
        void InsertBookEntry(string sKey)//                                                 : void, Method, For Insert Book Entry
        {
            cmdInsertBookEntry.Parameters["@cempid"].Value = FrmMain.psEmployee_id;
            cmdInsertBookEntry.Parameters[bv.axad(36619)].Value = agzc;
            cmdInsertBookEntry.Parameters[bv.axad(18336)].Value = agzb;
            cmdInsertBookEntry.Parameters[bv.axad(63532)].Value = agzb;
            cmdInsertBookEntry.Parameters[bv.axad(17172)].Value = agzf;
            // The description joins ahdu's text and ahes's text with the string bv.axad(63511)
            // returns between them.
            cmdInsertBookEntry.Parameters[bv.axad(4525)].Value = ahdu.Text + bv.axad(63511) + ahes.Text;
            cmdInsertBookEntry.Parameters["@cbookcode"].Value = agzm;
            cmdInsertBookEntry.Parameters[bv.axad(42904)].Value = agzz;
            cmdInsertBookEntry.Parameters[bv.axad(63704)].Value = true;
            cmdInsertBookEntry.Parameters["@lcashsale"].Value = true;
            // This flag is false for the main entry and true in InsertContraEntry.
            cmdInsertBookEntry.Parameters[bv.axad(63697)].Value = false;
            cmdInsertBookEntry.Parameters[bv.axad(63693)].Value = txtReference.Text;
            cmdInsertBookEntry.Parameters[bv.axad(53548)].Value = sKey;
            cmdInsertBookEntry.Parameters[bv.axad(41169)].Value = ahdi.Value.Date;
            cmdInsertBookEntry.Parameters[bv.axad(57223)].Value = ahdj.Value.Date;
            cmdInsertBookEntry.Parameters["@dtaxdate"].Value = ahee.Value.Date;
            // The main entry writes 0 where the contra entry writes agzc.
            cmdInsertBookEntry.Parameters[bv.axad(33350)].Value = 0;
            cmdInsertBookEntry.Parameters[bv.axad(63739)].Value = true;
            // DBNull.Value stores a database NULL for the ap date.
            cmdInsertBookEntry.Parameters["@dapdate"].Value = DBNull.Value;
            cmdInsertBookEntry.Parameters["@cdistid"].Value = FrmMain.pszLocation;
            cmdInsertBookEntry.Parameters["@cTimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (saveSucceeded)
                {
                    // As in InsertContraEntry, a failure is only logged and saveSucceeded is left
                    // unchanged.
                    cmdInsertBookEntry.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                InsertErrorLog(ex.Message);
            }
        }
    }
}
