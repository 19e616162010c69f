/*
 * Saves the form's header row and its detail rows through prepared ODBC commands that are held as
 * form fields. The header methods copy screen controls into the current bound DataRowView and
 * commit the edit. They then load the command parameters mostly from that row, so an insert and an
 * update send the same values. The insert variant then reads back a key into column 36886, and the
 * update variant sends that column. The detail methods either run cmdDeleteLedger and re-insert
 * every row of asxz, or walk asrf by row state: deleted, then added, then modified. Each execution
 * is gated by bSaveOk, and each exception is passed to ShowErrorMessage instead of rethrown, so
 * one failed statement does not stop the ones after it. Shared inputs include atgt.Text, asrq,
 * asrs, FrmMain.pTransaction and FrmMain.pdTimeStamp.
 */
using System;
using System.Data;
using System.Data.Odbc;
namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
        /// <summary>
        /// Runs cmdDeleteLedger once for the reference number in atgt, then runs asqc once per row in asxz.
        /// With an empty asxz only cmdDeleteLedger runs. Every failure is shown through ShowErrorMessage and the method
        /// carries on, so later rows are still attempted.
        /// </summary>
        private void UpdateBankPayRec_Detail()
        {
            // cmdDeleteLedger is keyed only by the reference number and always runs before any per-row
            // command, so the rows below meet whatever it has already done.
            OdbcParameter oRef_No = cmdDeleteLedger.Parameters[bv.axad(42904)];
            String sRef_No = atgt.Text;
            // The parameter is assigned even when bSaveOk is false, so cmdDeleteLedger keeps this
            // reference after the call whether or not it ran.
            oRef_No.Value = sRef_No;
            try
            {
                // The bSaveOk test sits inside the try, so a false flag skips the command without
                // any message.
                if (bSaveOk)
                    cmdDeleteLedger.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            // The same asqc object serves every row, so each pass overwrites the previous row's
            // parameters before executing. Only five columns come from the row. The header values
            // (employee id, asrq, date, asum, asun, asrs, timestamp) are reassigned on every pass
            // with the same values.
            for (int i = 0; i < asxz.Count; i++)
            {
                asqc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                asqc.Parameters[bv.axad(61266)].Value = asrq;
                // .Date drops the time of day, so a picker value of 14:30 on a given day is sent
                // as midnight of that day.
                asqc.Parameters[bv.axad(49763)].Value = aswi.Value.Date;
                // asxz[i].Row reaches the underlying DataRow, so its current values are read
                // rather than anything the view might filter.
                asqc.Parameters[bv.axad(61259)].Value = asxz[i].Row[bv.axad(61259)];
                asqc.Parameters[bv.axad(61249)].Value = asxz[i].Row[bv.axad(61249)];
                asqc.Parameters[bv.axad(61311)].Value = asxz[i].Row[bv.axad(61311)];
                asqc.Parameters[bv.axad(61281)].Value = asxz[i].Row[bv.axad(61281)];
                asqc.Parameters[bv.axad(61289)].Value = asxz[i].Row[bv.axad(61289)];
                // Each row is sent under the same reference that cmdDeleteLedger was keyed by
                // above, read again from atgt.Text.
                asqc.Parameters[bv.axad(42904)].Value = atgt.Text;
                asqc.Parameters[bv.axad(20400)].Value = asum;
                asqc.Parameters[bv.axad(18393)].Value = asun;
                asqc.Parameters[bv.axad(49694)].Value = asrs;
                asqc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bSaveOk)
                        asqc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A failure is reported and the loop goes on to the next row, so a partial set
                    // of rows can reach the database.
                    ShowErrorMessage(ex.Message);
                }
            }
        }
        /// <summary>
        /// Follows the same delete-then-reinsert path as UpdateBankPayRec_Detail, but through asqd.
        /// asqd receives nine parameters per row: no employee id, no timestamp and no asum or asun
        /// values. With an empty asxz only cmdDeleteLedger runs.
        /// </summary>
        private void UpdateBankPayRec_Detail_New()
        {
            // cmdDeleteLedger gets the same reference parameter here as in
            // UpdateBankPayRec_Detail, and it always runs before the per-row inserts.
            OdbcParameter oRef_No = cmdDeleteLedger.Parameters[bv.axad(42904)];
            String sRef_No = atgt.Text;
            oRef_No.Value = sRef_No;
            try
            {
                if (bSaveOk)
                    cmdDeleteLedger.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }

            // Header values asrq, the aswi date and asrs are rebound on each pass together with
            // the five row columns.
            for (int i = 0; i < asxz.Count; i++)
            {
                asqd.Parameters[bv.axad(61266)].Value = asrq;
                asqd.Parameters[bv.axad(49763)].Value = aswi.Value.Date;
                asqd.Parameters[bv.axad(61259)].Value = asxz[i].Row[bv.axad(61259)];
                asqd.Parameters[bv.axad(61249)].Value = asxz[i].Row[bv.axad(61249)];
                asqd.Parameters[bv.axad(61311)].Value = asxz[i].Row[bv.axad(61311)];
                asqd.Parameters[bv.axad(61281)].Value = asxz[i].Row[bv.axad(61281)];
                asqd.Parameters[bv.axad(61289)].Value = asxz[i].Row[bv.axad(61289)];
                asqd.Parameters[bv.axad(42904)].Value = atgt.Text;
                asqd.Parameters[bv.axad(49694)].Value = asrs;
                try
                {
                    if (bSaveOk)
                        asqd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Each failed row is shown and skipped, and the remaining rows are still
                    // attempted.
                    ShowErrorMessage(ex.Message);
                }
            }
        }
        /// <summary>
        /// Binds asqu to FrmMain.pTransaction and fills two parameters: vRef and a fixed true
        /// value. It executes only when bSaveOk is set.
        /// </summary>
        void SetBankReceive_StatusYes(String vRef)
        {
            // aCmd is just another reference to asqu, so setting aCmd.Transaction sets it on asqu
            // itself.
            OdbcCommand aCmd = asqu;
            OdbcTransaction aTran = FrmMain.pTransaction;
            aCmd.Transaction = aTran;
            // vRef is passed in by the caller rather than read from atgt.Text, unlike the other
            // methods here.
            asqu.Parameters[bv.axad(59886)].Value = vRef;
            asqu.Parameters[bv.axad(351138)].Value = true;
            try
            {
                if (bSaveOk)
                    asqu.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so the caller cannot tell whether the update
                // ran.
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies screen values into the current header row of asrg, inserts it through asqg, then
        /// reads back its key. Nothing is sent to the database when bSaveOk is false, but the row is
        /// still edited.
        /// </summary>
        private void UpdateBankPayRec_Master()
        {
            // Every later write goes into this row view. Which row that is depends on the current
            // position of asrg's binding when the method is called.
            asrj = (DataRowView)this.BindingContext[this.asrg].Current;
            // The zero-based combo index is stored as one-based text: index 0 becomes "1", index 5
            // becomes "6", and no selection (-1) becomes "0".
            asrj[bv.axad(18224)] = (comboBox12.SelectedIndex + 1).ToString();

            // Column 19628 changes only when FrmMain.pbIsUpdateAC is set and asxh has a selection.
            // Otherwise it keeps whatever value the row already held.
            if (FrmMain.pbIsUpdateAC)
                if (asxh.SelectedIndex != -1)
                    asrj[bv.axad(19628)] = asxh.SelectedValue.ToString();
            asrj[bv.axad(53507)] = asrq;
            asrj[bv.axad(49694)] = asrs;
            asrj[bv.axad(36464)] = assx;
            // The four picker values are stored with .Date, so their times of day are dropped in
            // the row.
            asrj[bv.axad(49763)] = aswi.Value.Date;
            asrj[bv.axad(50154)] = aswr.Value.Date;
            asrj[bv.axad(351174)] = ataj.Value.Date;
            asrj[bv.axad(349652)] = athk.Value.Date;
            asrj[bv.axad(59886)] = assr;

            // The ten fields below keep their values only when the sixth entry (index 5) is
            // chosen. Any other choice, including no selection, sets the five numeric fields to 0
            // and the five text fields to empty strings.
            if (comboBox12.SelectedIndex != 5)
            {
                asrj[bv.axad(50058)] = 0;
                asrj[bv.axad(50050)] = 0;
                asrj[bv.axad(50108)] = 0;
                asrj[bv.axad(50100)] = 0;
                asrj[bv.axad(50093)] = 0;
                asrj[bv.axad(49751)] = "";
                asrj[bv.axad(49728)] = "";
                asrj[bv.axad(49787)] = "";
                asrj[bv.axad(49783)] = "";
                asrj[bv.axad(49753)] = "";
            }

            // EndEdit commits the edits above, so the parameter reads below see the values just
            // written.
            asrj.EndEdit();

            // Most parameters are filled from the committed row, so values changed above reach the
            // command through the row. A few come straight from fields.
            asqg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            asqg.Parameters[bv.axad(19628)].Value = asrj[bv.axad(19628)];
            asqg.Parameters[bv.axad(50072)].Value = asrj[bv.axad(350160)];
            asqg.Parameters[bv.axad(350160)].Value = asrj[bv.axad(350160)];
            asqg.Parameters[bv.axad(350159)].Value = asrj[bv.axad(350159)];
            asqg.Parameters[bv.axad(350201)].Value = asrj[bv.axad(350201)];
            asqg.Parameters[bv.axad(349989)].Value = asrj[bv.axad(349989)];
            asqg.Parameters[bv.axad(350062)].Value = asrj[bv.axad(350062)];
            asqg.Parameters[bv.axad(350052)].Value = asrj[bv.axad(350052)];
            asqg.Parameters[bv.axad(349970)].Value = asrj[bv.axad(349970)];
            asqg.Parameters[bv.axad(18336)].Value = asrj[bv.axad(18336)];
            asqg.Parameters[bv.axad(36619)].Value = asrj[bv.axad(36619)];
            asqg.Parameters[bv.axad(113444)].Value = asrj[bv.axad(113444)];
            asqg.Parameters[bv.axad(349376)].Value = asrj[bv.axad(349376)];
            asqg.Parameters[bv.axad(114259)].Value = asrj[bv.axad(114259)];
            asqg.Parameters[bv.axad(18224)].Value = asrj[bv.axad(18224)];
            asqg.Parameters[bv.axad(16761)].Value = asrj[bv.axad(16761)];
            asqg.Parameters[bv.axad(16723)].Value = asrj[bv.axad(16723)];
            asqg.Parameters[bv.axad(18157)].Value = asrj[bv.axad(18157)];
            asqg.Parameters[bv.axad(36464)].Value = asrj[bv.axad(36464)];
            asqg.Parameters[bv.axad(50144)].Value = asrj[bv.axad(50144)];
            asqg.Parameters[bv.axad(50154)].Value = asrj[bv.axad(50154)];
            asqg.Parameters[bv.axad(50112)].Value = asrj[bv.axad(50112)];
            asqg.Parameters[bv.axad(57328)].Value = asrj[bv.axad(57328)];
            asqg.Parameters[bv.axad(53507)].Value = asrj[bv.axad(53507)];
            asqg.Parameters[bv.axad(349288)].Value = asrj[bv.axad(349288)];
            asqg.Parameters[bv.axad(350014)].Value = asrj[bv.axad(350014)];
            asqg.Parameters[bv.axad(42904)].Value = asrj[bv.axad(42904)];
            asqg.Parameters[bv.axad(349229)].Value = asrj[bv.axad(349229)];
            asqg.Parameters[bv.axad(344730)].Value = asrj[bv.axad(344730)];
            asqg.Parameters[bv.axad(350191)].Value = asrj[bv.axad(350191)];
            // This parameter gets aswi.Value with its time of day, while column 49763 of the row
            // received only the date.
            asqg.Parameters[bv.axad(49763)].Value = aswi.Value;
            asqg.Parameters[bv.axad(351024)].Value = asrj[bv.axad(351024)];
            asqg.Parameters[bv.axad(349993)].Value = asrj[bv.axad(349993)];
            asqg.Parameters[bv.axad(49694)].Value = asrs;
            // Parameters 349960 and 349954 are always sent as false, whatever the row holds.
            asqg.Parameters[bv.axad(349960)].Value = false;
            asqg.Parameters[bv.axad(36219)].Value = asrj[bv.axad(36219)];
            asqg.Parameters[bv.axad(349954)].Value = false;
            asqg.Parameters[bv.axad(349242)].Value = asrj[bv.axad(349242)];
            asqg.Parameters[bv.axad(349232)].Value = asrj[bv.axad(349232)];
            asqg.Parameters[bv.axad(336603)].Value = asrj[bv.axad(336603)];
            asqg.Parameters[bv.axad(349199)].Value = asrj[bv.axad(349199)];
            asqg.Parameters[bv.axad(49854)].Value = asrj[bv.axad(49854)];
            asqg.Parameters[bv.axad(349401)].Value = asrj[bv.axad(349401)];
            asqg.Parameters[bv.axad(349396)].Value = asrj[bv.axad(349396)];
            asqg.Parameters[bv.axad(17172)].Value = asrj[bv.axad(17172)];
            asqg.Parameters[bv.axad(41169)].Value = asrj[bv.axad(41169)];
            asqg.Parameters[bv.axad(50058)].Value = asrj[bv.axad(50058)];
            asqg.Parameters[bv.axad(50050)].Value = asrj[bv.axad(50050)];
            asqg.Parameters[bv.axad(50108)].Value = asrj[bv.axad(50108)];
            asqg.Parameters[bv.axad(50100)].Value = asrj[bv.axad(50100)];
            asqg.Parameters[bv.axad(50093)].Value = asrj[bv.axad(50093)];
            asqg.Parameters[bv.axad(49753)].Value = asrj[bv.axad(49753)];
            asqg.Parameters[bv.axad(49751)].Value = asrj[bv.axad(49751)];
            asqg.Parameters[bv.axad(49728)].Value = asrj[bv.axad(49728)];
            asqg.Parameters[bv.axad(49787)].Value = asrj[bv.axad(49787)];
            asqg.Parameters[bv.axad(49783)].Value = asrj[bv.axad(49783)];
            asqg.Parameters[bv.axad(59886)].Value = asrj[bv.axad(59886)];
            asqg.Parameters[bv.axad(351174)].Value = asrj[bv.axad(351174)];
            asqg.Parameters[bv.axad(350196)].Value = asrj[bv.axad(350196)];
            asqg.Parameters[bv.axad(344711)].Value = asrj[bv.axad(344711)];
            asqg.Parameters[bv.axad(20400)].Value = asrj[bv.axad(20400)];
            asqg.Parameters[bv.axad(33656)].Value = asrj[bv.axad(33656)];
            asqg.Parameters[bv.axad(344740)].Value = asrj[bv.axad(344740)];
            asqg.Parameters[bv.axad(347475)].Value = asrj[bv.axad(347475)];
            asqg.Parameters[bv.axad(339041)].Value = asrj[bv.axad(339041)];
            asqg.Parameters[bv.axad(338974)].Value = asrj[bv.axad(338974)];
            asqg.Parameters[bv.axad(349652)].Value = asrj[bv.axad(349652)];
            // The same FrmMain.pdTimeStamp value is also passed to asqw below, so the insert and
            // the key lookup use one value.
            asqg.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // With bSaveOk false, neither the insert nor the key lookup runs, and column 36886
            // keeps its previous value.
            if (bSaveOk)
            {
                try
                {
                    asqg.ExecuteNonQuery();
                    // After the insert, asqw is run with the reference and the same timestamp, and
                    // its scalar result is parsed as an int into column 36886. For example, a
                    // result of 1052 is stored as 1052. A null result, DBNull or non-numeric text
                    // throws inside this try, so the message is shown and the column is left
                    // unchanged.
                    asqw.Parameters[bv.axad(42904)].Value = asrj[bv.axad(42904)];
                    asqw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    asrj[bv.axad(36886)] = int.Parse(asqw.ExecuteScalar().ToString());
                    // A second EndEdit commits the key written from asqw into the row.
                    asrj.EndEdit();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies the screen into the current row exactly as UpdateBankPayRec_Master does, then
        /// sends the row through aspy. aspy additionally takes column 36886 as a parameter, and
        /// nothing is read back.
        /// </summary>
        private void UpdateBankPayRec_Master_Swag()
        {
            // Cleared before any work, so it stays false even when bSaveOk blocks execution or the
            // command fails.
            astf = false;
            // The current row is fetched again rather than reusing asrj from an earlier call, so
            // it follows the binding's position at this moment.
            asrj = (DataRowView)this.BindingContext[this.asrg].Current;
            asrj[bv.axad(18224)] = (comboBox12.SelectedIndex + 1).ToString();

            if (FrmMain.pbIsUpdateAC)
                if (asxh.SelectedIndex != -1)
                    asrj[bv.axad(19628)] = asxh.SelectedValue.ToString();
            asrj[bv.axad(53507)] = asrq;
            asrj[bv.axad(49694)] = asrs;
            asrj[bv.axad(36464)] = assx;
            asrj[bv.axad(49763)] = aswi.Value.Date;
            asrj[bv.axad(50154)] = aswr.Value.Date;
            asrj[bv.axad(351174)] = ataj.Value.Date;
            asrj[bv.axad(349652)] = athk.Value.Date;
            asrj[bv.axad(59886)] = assr;

            if (comboBox12.SelectedIndex != 5)
            {
                asrj[bv.axad(50058)] = 0;
                asrj[bv.axad(50050)] = 0;
                asrj[bv.axad(50108)] = 0;
                asrj[bv.axad(50100)] = 0;
                asrj[bv.axad(50093)] = 0;
                asrj[bv.axad(49751)] = "";
                asrj[bv.axad(49728)] = "";
                asrj[bv.axad(49787)] = "";
                asrj[bv.axad(49783)] = "";
                asrj[bv.axad(49753)] = "";
            }

            asrj.EndEdit();

            aspy.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            aspy.Parameters[bv.axad(19628)].Value = asrj[bv.axad(19628)];
            aspy.Parameters[bv.axad(50072)].Value = asrj[bv.axad(350160)];
            aspy.Parameters[bv.axad(350160)].Value = asrj[bv.axad(350160)];
            aspy.Parameters[bv.axad(350159)].Value = asrj[bv.axad(350159)];
            aspy.Parameters[bv.axad(350201)].Value = asrj[bv.axad(350201)];
            aspy.Parameters[bv.axad(349989)].Value = asrj[bv.axad(349989)];
            aspy.Parameters[bv.axad(350062)].Value = asrj[bv.axad(350062)];
            aspy.Parameters[bv.axad(350052)].Value = asrj[bv.axad(350052)];
            aspy.Parameters[bv.axad(349970)].Value = asrj[bv.axad(349970)];
            aspy.Parameters[bv.axad(18336)].Value = asrj[bv.axad(18336)];
            aspy.Parameters[bv.axad(36619)].Value = asrj[bv.axad(36619)];
            aspy.Parameters[bv.axad(113444)].Value = asrj[bv.axad(113444)];
            aspy.Parameters[bv.axad(349376)].Value = asrj[bv.axad(349376)];
            aspy.Parameters[bv.axad(114259)].Value = asrj[bv.axad(114259)];
            aspy.Parameters[bv.axad(18224)].Value = asrj[bv.axad(18224)];
            aspy.Parameters[bv.axad(16761)].Value = asrj[bv.axad(16761)];
            aspy.Parameters[bv.axad(16723)].Value = asrj[bv.axad(16723)];
            aspy.Parameters[bv.axad(18157)].Value = asrj[bv.axad(18157)];
            aspy.Parameters[bv.axad(36464)].Value = asrj[bv.axad(36464)];
            aspy.Parameters[bv.axad(50144)].Value = asrj[bv.axad(50144)];
            aspy.Parameters[bv.axad(50154)].Value = asrj[bv.axad(50154)];
            aspy.Parameters[bv.axad(50112)].Value = asrj[bv.axad(50112)];
            aspy.Parameters[bv.axad(57328)].Value = asrj[bv.axad(57328)];
            aspy.Parameters[bv.axad(53507)].Value = asrj[bv.axad(53507)];
            aspy.Parameters[bv.axad(349288)].Value = asrj[bv.axad(349288)];
            aspy.Parameters[bv.axad(350014)].Value = asrj[bv.axad(350014)];
            aspy.Parameters[bv.axad(42904)].Value = asrj[bv.axad(42904)];
            aspy.Parameters[bv.axad(349229)].Value = asrj[bv.axad(349229)];
            aspy.Parameters[bv.axad(344730)].Value = asrj[bv.axad(344730)];
            aspy.Parameters[bv.axad(350191)].Value = asrj[bv.axad(350191)];
            // As in UpdateBankPayRec_Master, this parameter gets the full aswi value while the row
            // holds only the date.
            aspy.Parameters[bv.axad(49763)].Value = aswi.Value;
            aspy.Parameters[bv.axad(351024)].Value = asrj[bv.axad(351024)];
            aspy.Parameters[bv.axad(349993)].Value = asrj[bv.axad(349993)];
            aspy.Parameters[bv.axad(49694)].Value = asrs;
            aspy.Parameters[bv.axad(349960)].Value = false;
            aspy.Parameters[bv.axad(36219)].Value = asrj[bv.axad(36219)];
            aspy.Parameters[bv.axad(349954)].Value = false;
            aspy.Parameters[bv.axad(349242)].Value = asrj[bv.axad(349242)];
            aspy.Parameters[bv.axad(349232)].Value = asrj[bv.axad(349232)];
            aspy.Parameters[bv.axad(336603)].Value = asrj[bv.axad(336603)];
            aspy.Parameters[bv.axad(349199)].Value = asrj[bv.axad(349199)];
            aspy.Parameters[bv.axad(49854)].Value = asrj[bv.axad(49854)];
            aspy.Parameters[bv.axad(349401)].Value = asrj[bv.axad(349401)];
            aspy.Parameters[bv.axad(349396)].Value = asrj[bv.axad(349396)];
            aspy.Parameters[bv.axad(17172)].Value = asrj[bv.axad(17172)];
            aspy.Parameters[bv.axad(41169)].Value = asrj[bv.axad(41169)];
            aspy.Parameters[bv.axad(50058)].Value = asrj[bv.axad(50058)];
            aspy.Parameters[bv.axad(50050)].Value = asrj[bv.axad(50050)];
            aspy.Parameters[bv.axad(50108)].Value = asrj[bv.axad(50108)];
            aspy.Parameters[bv.axad(50100)].Value = asrj[bv.axad(50100)];
            aspy.Parameters[bv.axad(50093)].Value = asrj[bv.axad(50093)];
            aspy.Parameters[bv.axad(49753)].Value = asrj[bv.axad(49753)];
            aspy.Parameters[bv.axad(49751)].Value = asrj[bv.axad(49751)];
            aspy.Parameters[bv.axad(49728)].Value = asrj[bv.axad(49728)];
            aspy.Parameters[bv.axad(49787)].Value = asrj[bv.axad(49787)];
            aspy.Parameters[bv.axad(49783)].Value = asrj[bv.axad(49783)];
            aspy.Parameters[bv.axad(59886)].Value = asrj[bv.axad(59886)];
            aspy.Parameters[bv.axad(351174)].Value = asrj[bv.axad(351174)];
            aspy.Parameters[bv.axad(350196)].Value = asrj[bv.axad(350196)];
            aspy.Parameters[bv.axad(344711)].Value = asrj[bv.axad(344711)];
            aspy.Parameters[bv.axad(20400)].Value = asrj[bv.axad(20400)];
            aspy.Parameters[bv.axad(33656)].Value = asrj[bv.axad(33656)];
            aspy.Parameters[bv.axad(344740)].Value = asrj[bv.axad(344740)];
            aspy.Parameters[bv.axad(347475)].Value = asrj[bv.axad(347475)];
            aspy.Parameters[bv.axad(339041)].Value = asrj[bv.axad(339041)];
            aspy.Parameters[bv.axad(338974)].Value = asrj[bv.axad(338974)];
            aspy.Parameters[bv.axad(349652)].Value = asrj[bv.axad(349652)];
            aspy.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // Column 36886 is the value UpdateBankPayRec_Master writes after its insert. If that
            // lookup did not run or failed, this sends whatever the row held before.
            aspy.Parameters[bv.axad(36886)].Value = asrj[bv.axad(36886)];
            try
            {
                // bSaveOk is tested inside the try here, whereas UpdateBankPayRec_Master wraps its
                // whole block in the test. Either way, nothing executes when it is false.
                if (bSaveOk)
                    aspy.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the pending changes of asrf in three passes by changing RowStateFilter. Deleted
        /// rows go through asqn, added rows through asqm and modified rows through asqk, and the
        /// filter ends on CurrentRows.
        /// </summary>
        private void UpdateBankRec_Detail()
        {
            // astf is cleared before any work, so it stays false whatever happens in the passes
            // below.
            astf = false;
            // Under the Deleted filter, the DataView exposes each row's original version, so the
            // key can still be read from rows that no longer have current values.
            asrf.RowStateFilter = DataViewRowState.Deleted;
            int i;
            // A command is given FrmMain.pTransaction only when its pass has rows to send. The
            // same rule holds for asqm and asqk below.
            if (asrf.Count > 0)
                asqn.Transaction = FrmMain.pTransaction;
            for (i = 0; i < asrf.Count; i++)
            {
                // Only the key column is sent for a deleted row.
                asqn.Parameters[bv.axad(36886)].Value = asrf[i][bv.axad(36886)];
                try
                {
                    if (bSaveOk)
                        asqn.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
            // Switching the filter rebuilds the view, so asrf.Count and the indexes in the loop
            // now refer only to added rows.
            asrf.RowStateFilter = DataViewRowState.Added;
            if (asrf.Count > 0)
                asqm.Transaction = FrmMain.pTransaction;
            Double d1;
            for (i = 0; i < asrf.Count; i++)
            {
                // The cast to Double fails for DBNull or a value of another type. That failure is
                // caught and treated as 0, and the same holds for d2 below.
                try
                {
                    d1 = (Double)asrf[i][bv.axad(18336)];
                }
                catch
                {
                    d1 = 0;
                }
                Double d2;
                try
                {
                    d2 = (double)asrf[i][bv.axad(57328)];
                }
                catch
                {
                    d2 = 0;
                }
                // An added row is sent only if at least one of the two values is non-zero. For
                // example, d1 as DBNull (treated as 0) with d2 = 250.0 is inserted. A row where
                // both are 0 or unreadable is skipped with no message.
                if ((d1 != 0) || (d2 != 0))
                {
                    asqm.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    asqm.Parameters[bv.axad(51048)].Value = asrf[i].Row[bv.axad(51048)];
                    asqm.Parameters[bv.axad(18336)].Value = asrf[i].Row[bv.axad(18336)];
                    asqm.Parameters[bv.axad(4525)].Value = asrf[i].Row[bv.axad(4525)];
                    asqm.Parameters[bv.axad(57328)].Value = asrf[i].Row[bv.axad(57328)];
                    asqm.Parameters[bv.axad(49854)].Value = asrf[i].Row[bv.axad(49854)];
                    asqm.Parameters[bv.axad(53507)].Value = asrf[i].Row[bv.axad(53507)];
                    asqm.Parameters[bv.axad(349364)].Value = asrf[i].Row[bv.axad(349364)];
                    asqm.Parameters[bv.axad(41169)].Value = asrf[i].Row[bv.axad(41169)];
                    asqm.Parameters[bv.axad(64448)].Value = asrf[i].Row[bv.axad(64448)];
                    asqm.Parameters[bv.axad(63532)].Value = asrf[i].Row[bv.axad(63532)];
                    asqm.Parameters[bv.axad(63739)].Value = asrf[i].Row[bv.axad(63739)];
                    // The reference comes from atgt.Text and 49694 from asrs, not from the row, so
                    // every inserted row gets the form's current values for both.
                    asqm.Parameters[bv.axad(42904)].Value = atgt.Text;
                    asqm.Parameters[bv.axad(49694)].Value = asrs;
                    asqm.Parameters[bv.axad(16723)].Value = asrf[i].Row[bv.axad(16723)];
                    asqm.Parameters[bv.axad(349370)].Value = asrf[i].Row[bv.axad(349370)];
                    asqm.Parameters[bv.axad(99872)].Value = asrf[i].Row[bv.axad(99872)];
                    asqm.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (bSaveOk)
                            asqm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ShowErrorMessage(ex.Message);
                    }
                }
            }
            // ModifiedCurrent shows the current version of each changed row, so the new values are
            // what get sent.
            asrf.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (asrf.Count > 0)
                asqk.Transaction = FrmMain.pTransaction;
            for (i = 0; i < asrf.Count; i++)
            {
                asqk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                asqk.Parameters[bv.axad(51048)].Value = asrf[i].Row[bv.axad(51048)];
                asqk.Parameters[bv.axad(18336)].Value = asrf[i].Row[bv.axad(18336)];
                asqk.Parameters[bv.axad(4525)].Value = asrf[i].Row[bv.axad(4525)];
                asqk.Parameters[bv.axad(57328)].Value = asrf[i].Row[bv.axad(57328)];
                asqk.Parameters[bv.axad(49854)].Value = asrf[i].Row[bv.axad(49854)];
                asqk.Parameters[bv.axad(53507)].Value = asrf[i].Row[bv.axad(53507)];
                asqk.Parameters[bv.axad(349364)].Value = asrf[i].Row[bv.axad(349364)];
                asqk.Parameters[bv.axad(41169)].Value = asrf[i].Row[bv.axad(41169)];
                asqk.Parameters[bv.axad(64448)].Value = asrf[i].Row[bv.axad(64448)];
                asqk.Parameters[bv.axad(63532)].Value = asrf[i].Row[bv.axad(63532)];
                asqk.Parameters[bv.axad(63739)].Value = asrf[i].Row[bv.axad(63739)];
                asqk.Parameters[bv.axad(42904)].Value = atgt.Text;
                // Unlike the insert pass, 49694 is taken from the row's own column here rather
                // than from asrs.
                asqk.Parameters[bv.axad(49694)].Value = asrf[i].Row[bv.axad(49694)];
                asqk.Parameters[bv.axad(16723)].Value = asrf[i].Row[bv.axad(16723)];
                asqk.Parameters[bv.axad(349370)].Value = asrf[i].Row[bv.axad(349370)];
                asqk.Parameters[bv.axad(99872)].Value = asrf[i].Row[bv.axad(99872)];
                asqk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // The key identifies the row being updated. The reference from atgt.Text is also
                // sent as parameter 350191, in addition to 42904.
                asqk.Parameters[bv.axad(36886)].Value = asrf[i][bv.axad(36886)];
                asqk.Parameters[bv.axad(350191)].Value = atgt.Text;
                try
                {
                    if (bSaveOk)
                        asqk.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }
            // The filter is reset to CurrentRows only here, after all three passes have finished.
            asrf.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
