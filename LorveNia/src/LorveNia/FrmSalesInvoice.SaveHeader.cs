/*
 * Saves a sales invoice: the header goes in bbh, and line rows are reached through the DataView
 * bbg. Insert and update both copy control values into bbh according to the mode in bcw, call
 * EndEdit, and then fill a command's parameters mostly from bbh columns with the same keys. After
 * ayk inserts a header, azg reads back an integer stored under key 36886, which the update and
 * line commands later use to find rows. UpdateInvoiceHeader compares a stored timestamp with the
 * row's own before writing; on a mismatch it clears bca and rolls back FrmMain.pTransaction. Every
 * Execute call in this file runs only while bca is true, so once it is cleared, no later statement
 * here reaches the database.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Builds the header for a new invoice from the form controls and runs ayk. When bca is
        /// true, it then runs azg to get the key that later updates and line saves use. Failures
        /// are caught and passed to cau, and bca is left as it was.
        /// </summary>
        private void InsertInvoiceHeader()
        {
            // These two columns and the two set after the branch are written whatever bcw holds.
            // If bcw is not 1, 2, 3 or 5, no branch matches and only these four columns change.
            this.bbh[bv.axad(4334)] = this.bij.Value.Date;
            this.bbh[bv.axad(16723)] = this.bdl;
            // In mode 1, columns 17979 and 32655 both take the date from bik, and 57337 mirrors
            // the bja checkbox.
            if (this.bcw == 1)
            {
                this.bbh[bv.axad(17979)] = this.bik.Value.Date;
                this.bbh[bv.axad(32655)] = this.bik.Value.Date;
                this.bbh[bv.axad(16655)] = this.bpt.Value.Date;
                this.bbh[bv.axad(57337)] = this.bja.Checked;
            }
            else if (this.bcw == 0x02 | this.bcw == 0x05)
            {
                this.bbh[bv.axad(36810)] = this.bik.Value.Date;
                // .Date is not applied before AddDays, so the time of day from bik is kept. For
                // example, with piExpiryDays at 30, the stored value is exactly 30 days after
                // bik.Value.
                this.bbh[bv.axad(17979)] = this.bik.Value.AddDays((FrmMain.piExpiryDays));
                this.bbh[bv.axad(32655)] = this.bkp.Value.Date;
                // Modes 2 and 5 always store true here, whatever bja shows.
                this.bbh[bv.axad(57337)] = true;
                // Trace: mode 2 with bja checked stores "". Mode 5 with bja checked stores
                // bgk.Text, because the second test fails. Either mode with bja unchecked stores
                // bgk.Text.
                if (this.bja.Checked && this.bcw != 0x05)
                {
                    this.bbh[bv.axad(32867)] = "";
                }
                else
                {
                    this.bbh[bv.axad(32867)] = this.bgk.Text;
                }
            }
            else if (this.bcw == 0x03)
            {
                // Mode 3 does not touch column 57337, so the parameter copied from it below
                // carries whatever the row already held.
                this.bbh[bv.axad(16655)] = this.bik.Value.Date;
                if (this.bja.Checked)
                {
                    this.bbh[bv.axad(18210)] = "";
                }
                else
                {
                    this.bbh[bv.axad(18210)] = this.bgk.Text;
                }
                this.bbh[bv.axad(32655)] = this.bkp.Value.Date;
            }
            this.bbh[bv.axad(57223)] = this.bko.Value.Date;
            this.bbh[bv.axad(53559)] = this.bdp;
            // EndEdit commits the values assigned above, so the parameter copies below read the
            // committed row.
            this.bbh.EndEdit();
            // Most parameters are copied from the bbh column with the same key. The exceptions are
            // parameters 36834 and 56926 (employee id), 18157 (bdr), 18279 (FrmMain.pszLocation),
            // 33350, 57230, 56918 and 36750.
            this.ayk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.ayk.Parameters[bv.axad(57337)].Value = this.bbh[bv.axad(57337)];
            this.ayk.Parameters[bv.axad(18157)].Value = this.bdr;
            this.ayk.Parameters[bv.axad(20400)].Value = this.bbh[bv.axad(20400)];
            this.ayk.Parameters[bv.axad(16512)].Value = this.bbh[bv.axad(16512)];
            this.ayk.Parameters[bv.axad(16555)].Value = this.bbh[bv.axad(16555)];
            this.ayk.Parameters[bv.axad(20099)].Value = this.bbh[bv.axad(20099)];
            this.ayk.Parameters[bv.axad(32655)].Value = this.bbh[bv.axad(32655)];
            this.ayk.Parameters[bv.axad(20122)].Value = this.bbh[bv.axad(20122)];
            this.ayk.Parameters[bv.axad(16780)].Value = this.bbh[bv.axad(16780)];
            this.ayk.Parameters[bv.axad(57328)].Value = this.bbh[bv.axad(57328)];
            this.ayk.Parameters[bv.axad(20221)].Value = this.bbh[bv.axad(20221)];
            this.ayk.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            this.ayk.Parameters[bv.axad(36219)].Value = this.bbh[bv.axad(36219)];
            this.ayk.Parameters[bv.axad(18120)].Value = this.bbh[bv.axad(18120)];
            this.ayk.Parameters[bv.axad(4345)].Value = this.bbh[bv.axad(4345)];
            this.ayk.Parameters[bv.axad(4334)].Value = this.bbh[bv.axad(4334)];
            // When bja is checked, only the parameter is sent as 0; column 33350 in bbh keeps its
            // value.
            if (this.bja.Checked)
            {
                this.ayk.Parameters[bv.axad(33350)].Value = 0;
            }
            else
            {
                this.ayk.Parameters[bv.axad(33350)].Value = this.bbh[bv.axad(33350)];
            }
            this.ayk.Parameters[bv.axad(57324)].Value = this.bbh[bv.axad(57324)];
            this.ayk.Parameters[bv.axad(19073)].Value = this.bbh[bv.axad(19073)];
            this.ayk.Parameters[bv.axad(20014)].Value = this.bbh[bv.axad(20014)];
            this.ayk.Parameters[bv.axad(20189)].Value = this.bbh[bv.axad(20189)];
            this.ayk.Parameters[bv.axad(18471)].Value = this.bbh[bv.axad(18471)];
            this.ayk.Parameters[bv.axad(57317)].Value = this.bbh[bv.axad(57317)];
            this.ayk.Parameters[bv.axad(19669)].Value = this.bbh[bv.axad(19669)];
            this.ayk.Parameters[bv.axad(18031)].Value = this.bbh[bv.axad(18031)];
            this.ayk.Parameters[bv.axad(33326)].Value = this.bbh[bv.axad(33326)];
            this.ayk.Parameters[bv.axad(18874)].Value = this.bbh[bv.axad(18874)];
            this.ayk.Parameters[bv.axad(17071)].Value = this.bbh[bv.axad(17071)];
            this.ayk.Parameters[bv.axad(53559)].Value = this.bbh[bv.axad(53559)];
            this.ayk.Parameters[bv.axad(19586)].Value = this.bbh[bv.axad(19586)];
            this.ayk.Parameters[bv.axad(20449)].Value = this.bbh[bv.axad(20449)];
            this.ayk.Parameters[bv.axad(20466)].Value = this.bbh[bv.axad(20466)];
            this.ayk.Parameters[bv.axad(20431)].Value = this.bbh[bv.axad(20431)];
            this.ayk.Parameters[bv.axad(20351)].Value = this.bbh[bv.axad(20351)];
            this.ayk.Parameters[bv.axad(20372)].Value = this.bbh[bv.axad(20372)];
            this.ayk.Parameters[bv.axad(20225)].Value = this.bbh[bv.axad(20225)];
            this.ayk.Parameters[bv.axad(35895)].Value = this.bbh[bv.axad(35895)];
            this.ayk.Parameters[bv.axad(20443)].Value = this.bbh[bv.axad(20443)];
            this.ayk.Parameters[bv.axad(20298)].Value = this.bbh[bv.axad(20298)];
            this.ayk.Parameters[bv.axad(57232)].Value = this.bbh[bv.axad(57232)];
            this.ayk.Parameters[bv.axad(19620)].Value = this.bbh[bv.axad(19620)];
            this.ayk.Parameters[bv.axad(20277)].Value = this.bbh[bv.axad(20277)];
            this.ayk.Parameters[bv.axad(35853)].Value = this.bbh[bv.axad(35853)];
            this.ayk.Parameters[bv.axad(35865)].Value = this.bbh[bv.axad(35865)];
            this.ayk.Parameters[bv.axad(17250)].Value = this.bbh[bv.axad(17250)];
            this.ayk.Parameters[bv.axad(16814)].Value = this.bbh[bv.axad(16814)];
            this.ayk.Parameters[bv.axad(18092)].Value = this.bbh[bv.axad(18092)];
            this.ayk.Parameters[bv.axad(16761)].Value = this.bbh[bv.axad(16761)];
            this.ayk.Parameters[bv.axad(16723)].Value = this.bbh[bv.axad(16723)];
            this.ayk.Parameters[bv.axad(20148)].Value = this.bbh[bv.axad(20148)];
            // A new header always sends false for parameter 57230.
            this.ayk.Parameters[bv.axad(57230)].Value = false;
            this.ayk.Parameters[bv.axad(18224)].Value = this.bbh[bv.axad(18224)];
            this.ayk.Parameters[bv.axad(32867)].Value = this.bbh[bv.axad(32867)];
            this.ayk.Parameters[bv.axad(36810)].Value = this.bbh[bv.axad(36810)];
            this.ayk.Parameters[bv.axad(18210)].Value = this.bbh[bv.axad(18210)];
            this.ayk.Parameters[bv.axad(16655)].Value = this.bbh[bv.axad(16655)];
            this.ayk.Parameters[bv.axad(17979)].Value = this.bbh[bv.axad(17979)];
            this.ayk.Parameters[bv.axad(57223)].Value = this.bbh[bv.axad(57223)];
            this.ayk.Parameters[bv.axad(33737)].Value = this.bbh[bv.axad(33737)];
            this.ayk.Parameters[bv.axad(33685)].Value = this.bbh[bv.axad(33685)];
            this.ayk.Parameters[bv.axad(33542)].Value = this.bbh[bv.axad(33542)];
            this.ayk.Parameters[bv.axad(57267)].Value = this.bbh[bv.axad(57267)];
            this.ayk.Parameters[bv.axad(57256)].Value = this.bbh[bv.axad(57256)];
            this.ayk.Parameters[bv.axad(57249)].Value = this.bbh[bv.axad(57249)];
            this.ayk.Parameters[bv.axad(59886)].Value = this.bbh[bv.axad(59886)];
            this.ayk.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            this.ayk.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            // The same FrmMain.pdTimeStamp is passed to azg below, so the read-back uses the
            // timestamp that this insert sent.
            this.ayk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                // When bca is false, nothing is executed and no message is produced; the method
                // returns with bbh already edited.
                if (this.bca)
                {
                    this.ayk.ExecuteNonQuery();
                    // azg receives the 18031 value and timestamp that ayk just got, and its single
                    // scalar result becomes column 36886.
                    this.azg.Parameters[bv.axad(18031)].Value = this.bbh[bv.axad(18031)];
                    this.azg.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // If azg returns no row, ExecuteScalar gives null, and ToString throws.
                    // int.Parse throws on non-numeric text. In both cases the catch below runs and
                    // column 36886 is not assigned.
                    this.bbh[bv.axad(36886)] = int.Parse((this.azg.ExecuteScalar().ToString()));
                    this.bbh.EndEdit();
                }
            }
            catch (System.Exception ex)
            {
                // The exception text goes to cau, and execution continues in the caller with bca
                // unchanged.
                this.cau(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites an existing header through ayl, after checking that the timestamp stored for
        /// the key in column 36886 still matches the one in bbh. On a mismatch, it shows who last
        /// changed the record, clears bca, rolls back the shared transaction and calls bwd.
        /// </summary>
        private void UpdateInvoiceHeader()
        {
            // Both stamps start as DateTime.Now, read a moment apart. They keep these values when
            // azz returns no rows, so the texts compared later can differ only if the format shows
            // that difference.
            DateTime savedStamp = DateTime.Now;
            DateTime currentStamp = DateTime.Now;
            string changedBy = "";
            string savedStampText = string.Empty;
            string currentStampText = string.Empty;
            // azz must run inside FrmMain.pTransaction so that it sees the same transaction as the
            // writes that follow.
            this.azz.Transaction = FrmMain.pTransaction;
            this.azz.Parameters[bv.axad(36886)].Value = this.bbh[bv.axad(36886)];
            this.bbb = this.azz.ExecuteReader();
            if (this.bbb.HasRows)
            {
                try
                {
                    // The cast runs before Read. If column 36750 is DBNull or not a DateTime, the
                    // catch copies the initial currentStamp into savedStamp, so the check passes.
                    currentStamp = (DateTime)(this.bbh[bv.axad(36750)]);
                    this.bbb.Read();
                    // Column 0 of the reader is taken as the stored timestamp, and the column
                    // under key 36834 names the user shown in the conflict message.
                    savedStamp = this.bbb.GetDateTime(0);
                    changedBy = this.bbb[bv.axad(36834)].ToString().Trim();
                }
                catch
                {
                    // Any read or cast failure makes the stamps equal, so the update is allowed
                    // rather than reported as a conflict.
                    savedStamp = currentStamp;
                }
            }
            // The reader is closed before ayl runs; many ADO.NET providers refuse a new command on
            // a connection while a reader is open on it.
            this.bbb.Close();
            // The stamps are compared as text in the format keyed by 63509, so differences finer
            // than that format shows are ignored.
            savedStampText = savedStamp.ToString(bv.axad(63509));
            currentStampText = currentStamp.ToString(bv.axad(63509));
            // The row is edited and EndEdit is called before the conflict test, so bbh holds the
            // new values even when the update is refused.
            this.bbh[bv.axad(4334)] = this.bij.Value.Date;
            this.bbh[bv.axad(16723)] = this.bdl;
            if (this.bcw == 1)
            {
                this.bbh[bv.axad(17979)] = this.bik.Value.Date;
                this.bbh[bv.axad(32655)] = this.bik.Value.Date;
                this.bbh[bv.axad(16655)] = this.bpt.Value.Date;
                this.bbh[bv.axad(57337)] = this.bja.Checked;
            }
            else if (this.bcw == 0x02 | this.bcw == 0x05)
            {
                // Unlike insert, modes 2 and 5 take column 16655 from bpv and leave column 17979
                // unchanged, so the value derived from piExpiryDays at insert is not recomputed.
                this.bbh[bv.axad(16655)] = this.bpv.Value.Date;
                this.bbh[bv.axad(36810)] = this.bik.Value.Date;
                this.bbh[bv.axad(32655)] = this.bkp.Value.Date;
                this.bbh[bv.axad(57337)] = true;
                if (this.bja.Checked && this.bcw != 0x05)
                {
                    this.bbh[bv.axad(32867)] = "";
                }
                else
                {
                    this.bbh[bv.axad(32867)] = this.bgk.Text;
                }
            }
            else if (this.bcw == 0x03)
            {
                this.bbh[bv.axad(16655)] = this.bik.Value.Date;
                this.bbh[bv.axad(32655)] = this.bkp.Value.Date;
                if (this.bja.Checked)
                {
                    this.bbh[bv.axad(18210)] = "";
                }
                else
                {
                    this.bbh[bv.axad(18210)] = this.bgk.Text;
                }
            }
            this.bbh[bv.axad(57223)] = this.bko.Value.Date;
            // In mode 3, column 53559 receives the value from bv.axad(4579) instead of bdp; every
            // other mode uses bdp, as insert does.
            if (this.bcw == 0x03)
            {
                this.bbh[bv.axad(53559)] = bv.axad(4579);
            }
            else
            {
                this.bbh[bv.axad(53559)] = this.bdp;
            }
            this.bbh.EndEdit();
            this.ayl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.ayl.Parameters[bv.axad(57337)].Value = this.bbh[bv.axad(57337)];
            this.ayl.Parameters[bv.axad(18157)].Value = this.bdr;
            this.ayl.Parameters[bv.axad(20400)].Value = this.bbh[bv.axad(20400)];
            this.ayl.Parameters[bv.axad(16512)].Value = this.bbh[bv.axad(16512)];
            this.ayl.Parameters[bv.axad(16555)].Value = this.bbh[bv.axad(16555)];
            this.ayl.Parameters[bv.axad(20099)].Value = this.bbh[bv.axad(20099)];
            this.ayl.Parameters[bv.axad(32655)].Value = this.bbh[bv.axad(32655)];
            this.ayl.Parameters[bv.axad(20122)].Value = this.bbh[bv.axad(20122)];
            this.ayl.Parameters[bv.axad(16780)].Value = this.bbh[bv.axad(16780)];
            this.ayl.Parameters[bv.axad(57328)].Value = this.bbh[bv.axad(57328)];
            this.ayl.Parameters[bv.axad(20221)].Value = this.bbh[bv.axad(20221)];
            this.ayl.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            this.ayl.Parameters[bv.axad(36219)].Value = this.bbh[bv.axad(36219)];
            this.ayl.Parameters[bv.axad(18120)].Value = this.bbh[bv.axad(18120)];
            this.ayl.Parameters[bv.axad(4345)].Value = this.bbh[bv.axad(4345)];
            this.ayl.Parameters[bv.axad(18031)].Value = this.bbh[bv.axad(18031)];
            this.ayl.Parameters[bv.axad(4334)].Value = this.bbh[bv.axad(4334)];
            // As on insert, a checked bja sends 0 for this parameter only, and the row value is
            // left alone.
            if (this.bja.Checked)
            {
                this.ayl.Parameters[bv.axad(33350)].Value = 0;
            }
            else
            {
                this.ayl.Parameters[bv.axad(33350)].Value = this.bbh[bv.axad(33350)];
            }
            this.ayl.Parameters[bv.axad(57324)].Value = this.bbh[bv.axad(57324)];
            // The update sends parameter 63492 where the insert sent 19073. It also omits
            // parameters 57230, 56926 and 56918, which ayk received.
            this.ayl.Parameters[bv.axad(63492)].Value = this.bbh[bv.axad(63492)];
            this.ayl.Parameters[bv.axad(20014)].Value = this.bbh[bv.axad(20014)];
            this.ayl.Parameters[bv.axad(20189)].Value = this.bbh[bv.axad(20189)];
            this.ayl.Parameters[bv.axad(18471)].Value = this.bbh[bv.axad(18471)];
            this.ayl.Parameters[bv.axad(57317)].Value = this.bbh[bv.axad(57317)];
            this.ayl.Parameters[bv.axad(19669)].Value = this.bbh[bv.axad(19669)];
            this.ayl.Parameters[bv.axad(33326)].Value = this.bbh[bv.axad(33326)];
            this.ayl.Parameters[bv.axad(18874)].Value = this.bbh[bv.axad(18874)];
            this.ayl.Parameters[bv.axad(17071)].Value = this.bbh[bv.axad(17071)];
            this.ayl.Parameters[bv.axad(53559)].Value = this.bbh[bv.axad(53559)];
            this.ayl.Parameters[bv.axad(19586)].Value = this.bbh[bv.axad(19586)];
            this.ayl.Parameters[bv.axad(20449)].Value = this.bbh[bv.axad(20449)];
            this.ayl.Parameters[bv.axad(20466)].Value = this.bbh[bv.axad(20466)];
            this.ayl.Parameters[bv.axad(20431)].Value = this.bbh[bv.axad(20431)];
            this.ayl.Parameters[bv.axad(20351)].Value = this.bbh[bv.axad(20351)];
            this.ayl.Parameters[bv.axad(20298)].Value = this.bbh[bv.axad(20298)];
            this.ayl.Parameters[bv.axad(20372)].Value = this.bbh[bv.axad(20372)];
            this.ayl.Parameters[bv.axad(20225)].Value = this.bbh[bv.axad(20225)];
            this.ayl.Parameters[bv.axad(35895)].Value = this.bbh[bv.axad(35895)];
            this.ayl.Parameters[bv.axad(20443)].Value = this.bbh[bv.axad(20443)];
            this.ayl.Parameters[bv.axad(57232)].Value = this.bbh[bv.axad(57232)];
            this.ayl.Parameters[bv.axad(19620)].Value = this.bbh[bv.axad(19620)];
            this.ayl.Parameters[bv.axad(20277)].Value = this.bbh[bv.axad(20277)];
            this.ayl.Parameters[bv.axad(35853)].Value = this.bbh[bv.axad(35853)];
            this.ayl.Parameters[bv.axad(35865)].Value = this.bbh[bv.axad(35865)];
            this.ayl.Parameters[bv.axad(17250)].Value = this.bbh[bv.axad(17250)];
            this.ayl.Parameters[bv.axad(16814)].Value = this.bbh[bv.axad(16814)];
            this.ayl.Parameters[bv.axad(18092)].Value = this.bbh[bv.axad(18092)];
            this.ayl.Parameters[bv.axad(20148)].Value = this.bbh[bv.axad(20148)];
            this.ayl.Parameters[bv.axad(16761)].Value = this.bbh[bv.axad(16761)];
            this.ayl.Parameters[bv.axad(16723)].Value = this.bbh[bv.axad(16723)];
            this.ayl.Parameters[bv.axad(18224)].Value = this.bbh[bv.axad(18224)];
            this.ayl.Parameters[bv.axad(32867)].Value = this.bbh[bv.axad(32867)];
            this.ayl.Parameters[bv.axad(36810)].Value = this.bbh[bv.axad(36810)];
            this.ayl.Parameters[bv.axad(18210)].Value = this.bbh[bv.axad(18210)];
            this.ayl.Parameters[bv.axad(16655)].Value = this.bbh[bv.axad(16655)];
            this.ayl.Parameters[bv.axad(17979)].Value = this.bbh[bv.axad(17979)];
            this.ayl.Parameters[bv.axad(57223)].Value = this.bbh[bv.axad(57223)];
            this.ayl.Parameters[bv.axad(33737)].Value = this.bbh[bv.axad(33737)];
            this.ayl.Parameters[bv.axad(33685)].Value = this.bbh[bv.axad(33685)];
            this.ayl.Parameters[bv.axad(33542)].Value = this.bbh[bv.axad(33542)];
            this.ayl.Parameters[bv.axad(57267)].Value = this.bbh[bv.axad(57267)];
            this.ayl.Parameters[bv.axad(57256)].Value = this.bbh[bv.axad(57256)];
            this.ayl.Parameters[bv.axad(57249)].Value = this.bbh[bv.axad(57249)];
            this.ayl.Parameters[bv.axad(59886)].Value = this.bbh[bv.axad(59886)];
            // The new timestamp goes out with the update, and column 36886 identifies the header
            // row to change.
            this.ayl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            this.ayl.Parameters[bv.axad(36886)].Value = this.bbh[bv.axad(36886)];
            // ayl runs only when the formatted stamps match and bca is still true.
            if (savedStampText == currentStampText)
            {
                try
                {
                    if (this.bca)
                    {
                        this.ayl.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.cau(ex.Message);
                }
            }
            else
            {
                // The message joins the text from FrmMain.GetWord with the separator from key
                // 63537 and the user name read from azz.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + changedBy, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                try
                {
                    // Clearing bca first makes every later Execute in this file a no-op, even if
                    // the rollback below throws.
                    this.bca = false;
                    // Any exception from Rollback, such as a transaction that has already
                    // finished, is swallowed, and bwd is still called.
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                this.bwd();
            }
        }

        /// <summary>
        /// Writes line changes in three passes by switching bbg's RowStateFilter: deletions through
        /// ayb, additions through axz, and edits through ayc. The filter is then set back to
        /// CurrentRows. Each command gets FrmMain.pTransaction only when its pass has rows, and
        /// each Execute is skipped while bca is false.
        /// </summary>
        private void SaveInvoiceLines()
        {
            // A DataView filtered to Deleted rows exposes their Original version, so column 36886
            // can still be read. Reading a deleted DataRow directly would throw.
            this.bbg.RowStateFilter = DataViewRowState.Deleted;
            if (this.bbg.Count > 0)
            {
                // With no rows in a pass, the command's Transaction is left untouched and its loop
                // body never runs.
                this.ayb.Transaction = FrmMain.pTransaction;
            }

            for (int row = 0; row < this.bbg.Count; row++)
            {
                this.ayb.Parameters[bv.axad(36886)].Value = this.bbg[row][bv.axad(36886)];
                try
                {
                    if (this.bca)
                    {
                        this.ayb.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A failed delete is passed to cau, and the loop moves on to the next row.
                    this.cau(ex.Message);
                }
            }

            string lineValue = "";
            // This pass sends every row added since the table last accepted changes.
            this.bbg.RowStateFilter = DataViewRowState.Added;
            if (this.bbg.Count > 0)
            {
                this.axz.Transaction = FrmMain.pTransaction;
            }

            for (int row = 0; row < this.bbg.Count; row++)
            {
                try
                {
                    // A DBNull cell gives "" from ToString, so it takes the same path as a missing
                    // or blank value.
                    lineValue = this.bbg[row][bv.axad(18393)].ToString().Trim();
                }
                catch
                {
                    lineValue = "";
                }

                if (string.IsNullOrEmpty(lineValue))
                {
                    // A blank line value is filled from the header's column 18393. EndEdit keeps
                    // an Added row in the Added state, so the filtered view does not shift under
                    // the loop index.
                    this.bbg[row][bv.axad(18393)] = this.bbh[bv.axad(18393)];
                    this.bbg[row].EndEdit();
                }

                this.axz.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.axz.Parameters[bv.axad(18336)].Value = this.bbg[row][bv.axad(18336)];
                this.axz.Parameters[bv.axad(33032)].Value = this.bbg[row][bv.axad(33032)];
                this.axz.Parameters[bv.axad(4525)].Value = this.bbg[row][bv.axad(4525)];
                this.axz.Parameters[bv.axad(16512)].Value = this.bbg[row][bv.axad(16512)];
                this.axz.Parameters[bv.axad(16555)].Value = this.bbg[row][bv.axad(16555)];
                this.axz.Parameters[bv.axad(4542)].Value = this.bbg[row][bv.axad(4542)];
                this.axz.Parameters[bv.axad(53514)].Value = this.bbg[row][bv.axad(53514)];
                this.axz.Parameters[bv.axad(53507)].Value = this.bbg[row][bv.axad(53507)];
                this.axz.Parameters[bv.axad(18387)].Value = this.bbg[row][bv.axad(18387)];
                this.axz.Parameters[bv.axad(18279)].Value = this.bbg[row][bv.axad(18279)];
                // The line's 18471 parameter always comes from the bij date on the form, not from
                // the line.
                this.axz.Parameters[bv.axad(18471)].Value = this.bij.Value.Date;
                // Parameter 18031 takes the header's column 4345, not a line column.
                this.axz.Parameters[bv.axad(18031)].Value = this.bbh[bv.axad(4345)];
                this.axz.Parameters[bv.axad(33428)].Value = this.bbg[row][bv.axad(33428)];
                this.axz.Parameters[bv.axad(36219)].Value = false;
                this.axz.Parameters[bv.axad(16602)].Value = this.bbg[row][bv.axad(16602)];
                this.axz.Parameters[bv.axad(16636)].Value = this.bbg[row][bv.axad(16636)];
                // For a new line, parameters 16602, 18874 and 18322 all carry the line's 16602
                // value, and 17071 is sent as 0.
                this.axz.Parameters[bv.axad(18874)].Value = this.bbg[row][bv.axad(16602)];
                this.axz.Parameters[bv.axad(17071)].Value = 0;
                this.axz.Parameters[bv.axad(18322)].Value = this.bbg[row][bv.axad(16602)];
                this.axz.Parameters[bv.axad(53563)].Value = this.bbg[row][bv.axad(53563)];
                this.axz.Parameters[bv.axad(53559)].Value = this.bdp;
                this.axz.Parameters[bv.axad(17250)].Value = this.bbg[row][bv.axad(17250)];
                this.axz.Parameters[bv.axad(17172)].Value = this.bbg[row][bv.axad(17172)];
                this.axz.Parameters[bv.axad(53548)].Value = this.bbg[row][bv.axad(53548)];
                this.axz.Parameters[bv.axad(53722)].Value = this.bbg[row][bv.axad(53722)];
                this.axz.Parameters[bv.axad(18361)].Value = this.bbg[row][bv.axad(18361)];
                this.axz.Parameters[bv.axad(19774)].Value = this.bbg[row][bv.axad(19774)];
                this.axz.Parameters[bv.axad(33108)].Value = this.bbg[row][bv.axad(33108)];
                this.axz.Parameters[bv.axad(19815)].Value = this.bbg[row][bv.axad(19815)];
                this.axz.Parameters[bv.axad(19751)].Value = this.bbg[row][bv.axad(19751)];
                this.axz.Parameters[bv.axad(17936)].Value = this.bbg[row][bv.axad(17936)];
                this.axz.Parameters[bv.axad(18393)].Value = this.bbg[row][bv.axad(18393)];
                this.axz.Parameters[bv.axad(17979)].Value = this.bbg[row][bv.axad(17979)];
                // Parameter 52473 is always sent as a database null for new lines.
                this.axz.Parameters[bv.axad(52473)].Value = DBNull.Value;
                this.axz.Parameters[bv.axad(33656)].Value = this.bbg[row][bv.axad(33656)];
                this.axz.Parameters[bv.axad(33650)].Value = this.bbg[row][bv.axad(33650)];
                // A line with no value in column 16655 inherits the header's, which
                // InsertInvoiceHeader or UpdateInvoiceHeader may have set from a date picker.
                if (this.bbg[row][bv.axad(16655)] is DBNull)
                {
                    this.axz.Parameters[bv.axad(16655)].Value = this.bbh[bv.axad(16655)];
                }
                else
                {
                    this.axz.Parameters[bv.axad(16655)].Value = this.bbg[row][bv.axad(16655)];
                }
                this.axz.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.bca)
                    {
                        this.axz.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.cau(ex.Message);
                }
            }

            // ModifiedCurrent gives the current values of edited rows. Added and deleted rows were
            // handled above and do not appear here.
            this.bbg.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.bbg.Count > 0)
            {
                this.ayc.Transaction = FrmMain.pTransaction;
            }

            for (int row = 0; row < this.bbg.Count; row++)
            {
                this.ayc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.ayc.Parameters[bv.axad(18336)].Value = this.bbg[row][bv.axad(18336)];
                this.ayc.Parameters[bv.axad(33032)].Value = this.bbg[row][bv.axad(33032)];
                this.ayc.Parameters[bv.axad(4525)].Value = this.bbg[row][bv.axad(4525)];
                this.ayc.Parameters[bv.axad(16512)].Value = this.bbg[row][bv.axad(16512)];
                this.ayc.Parameters[bv.axad(16555)].Value = this.bbg[row][bv.axad(16555)];
                this.ayc.Parameters[bv.axad(4542)].Value = this.bbg[row][bv.axad(4542)];
                this.ayc.Parameters[bv.axad(53514)].Value = this.bbg[row][bv.axad(53514)];
                this.ayc.Parameters[bv.axad(53507)].Value = this.bbg[row][bv.axad(53507)];
                this.ayc.Parameters[bv.axad(18279)].Value = this.bbg[row][bv.axad(18279)];
                this.ayc.Parameters[bv.axad(18387)].Value = this.bbg[row][bv.axad(18387)];
                this.ayc.Parameters[bv.axad(18471)].Value = this.bij.Value.Date;
                this.ayc.Parameters[bv.axad(18031)].Value = this.bbh[bv.axad(4345)];
                this.ayc.Parameters[bv.axad(33428)].Value = this.bbg[row][bv.axad(33428)];
                this.ayc.Parameters[bv.axad(36219)].Value = false;
                this.ayc.Parameters[bv.axad(16602)].Value = this.bbg[row][bv.axad(16602)];
                this.ayc.Parameters[bv.axad(16636)].Value = this.bbg[row][bv.axad(16636)];
                // Mode 1 sends parameters 18874 and 18322 from the line's 16602 value and 17071 as
                // 0, as for a new line. Other modes send the line's own values for those columns.
                if (this.bcw == 1)
                {
                    this.ayc.Parameters[bv.axad(18874)].Value = this.bbg[row][bv.axad(16602)];
                    this.ayc.Parameters[bv.axad(18322)].Value = this.bbg[row][bv.axad(16602)];
                    this.ayc.Parameters[bv.axad(17071)].Value = 0;
                }
                else
                {
                    this.ayc.Parameters[bv.axad(18874)].Value = this.bbg[row][bv.axad(18874)];
                    this.ayc.Parameters[bv.axad(18322)].Value = this.bbg[row][bv.axad(18322)];
                    this.ayc.Parameters[bv.axad(17071)].Value = this.bbg[row][bv.axad(17071)];
                }
                this.ayc.Parameters[bv.axad(53563)].Value = this.bbg[row][bv.axad(53563)];
                this.ayc.Parameters[bv.axad(53559)].Value = this.bdp;
                this.ayc.Parameters[bv.axad(17250)].Value = this.bbg[row][bv.axad(17250)];
                this.ayc.Parameters[bv.axad(17172)].Value = this.bbg[row][bv.axad(17172)];
                this.ayc.Parameters[bv.axad(53548)].Value = this.bbg[row][bv.axad(53548)];
                this.ayc.Parameters[bv.axad(53722)].Value = this.bbg[row][bv.axad(53722)];
                this.ayc.Parameters[bv.axad(18361)].Value = this.bbg[row][bv.axad(18361)];
                this.ayc.Parameters[bv.axad(19774)].Value = this.bbg[row][bv.axad(19774)];
                this.ayc.Parameters[bv.axad(33108)].Value = this.bbg[row][bv.axad(33108)];
                this.ayc.Parameters[bv.axad(19815)].Value = this.bbg[row][bv.axad(19815)];
                this.ayc.Parameters[bv.axad(19751)].Value = this.bbg[row][bv.axad(19751)];
                this.ayc.Parameters[bv.axad(17936)].Value = this.bbg[row][bv.axad(17936)];
                this.ayc.Parameters[bv.axad(18393)].Value = this.bbg[row][bv.axad(18393)];
                this.ayc.Parameters[bv.axad(17979)].Value = this.bbg[row][bv.axad(17979)];
                this.ayc.Parameters[bv.axad(33656)].Value = this.bbg[row][bv.axad(33656)];
                this.ayc.Parameters[bv.axad(33650)].Value = this.bbg[row][bv.axad(33650)];
                // Unlike the insert pass, an edited line's DBNull in column 16655 is sent as-is,
                // without a fallback to the header.
                this.ayc.Parameters[bv.axad(16655)].Value = this.bbg[row][bv.axad(16655)];
                this.ayc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // Column 36886 of the line picks the row that ayc updates.
                this.ayc.Parameters[bv.axad(36886)].Value = this.bbg[row][bv.axad(36886)];
                try
                {
                    if (this.bca)
                    {
                        this.ayc.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.cau(ex.Message);
                }
            }

            // Restores the normal view of current rows. The row states are not accepted here, so
            // the same rows would match these filters again.
            this.bbg.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
