/*
 * Sets up the form's ODBC commands in one pass. shl points every command field it touches at the
 * shared FrmMain.ConnectionStd. It then gives most of those commands command text fetched from
 * bv.axad by numeric key, plus a positional list of typed, sized parameters. Some texts are
 * picked, or built by splicing in FrmMain strings, from FrmMain state as it stands when shl runs:
 * the database kind, the department and supervisor flags, the employee id and the language. Two
 * commands are handed to rse through SetInsertCommand. Only one parameter gets a value here, and
 * compiler warning 1591 is silenced for the file and restored after it.
 */
#pragma warning disable 1591

using System.Data.Odbc;

namespace LorveNia {
    partial class FrmSalesDemoSELMEZA {
        /// <summary>
        /// Runs its steps in a fixed order: first the connection for each command, then each
        /// command's text and parameters. Because Parameters.Add appends rather than replaces, a
        /// second call on the same command objects would leave every list with its parameters
        /// twice, and positional binding would then be off. Commands whose text is built from
        /// FrmMain fields keep the values those fields had during this call, so a later change in
        /// FrmMain needs shl, or fresh commands, to take effect.
        /// </summary>
        private void shl() {
            // All commands listed here share the one connection object held in
            // FrmMain.ConnectionStd, so opening or closing it affects every one of them. rpu, rqg,
            // rqh, rqp, rqs and rrc through rrh receive only this connection in this method; no
            // text or parameters are set for them below.
            this.rpt.Connection = FrmMain.ConnectionStd;
            this.rpu.Connection = FrmMain.ConnectionStd;
            this.rpw.Connection = FrmMain.ConnectionStd;
            this.rpv.Connection = FrmMain.ConnectionStd;
            this.rpx.Connection = FrmMain.ConnectionStd;
            this.rpy.Connection = FrmMain.ConnectionStd;
            this.rpz.Connection = FrmMain.ConnectionStd;
            this.rqa.Connection = FrmMain.ConnectionStd;
            this.rqb.Connection = FrmMain.ConnectionStd;
            this.rqc.Connection = FrmMain.ConnectionStd;
            this.rqd.Connection = FrmMain.ConnectionStd;
            this.rqe.Connection = FrmMain.ConnectionStd;
            this.rqf.Connection = FrmMain.ConnectionStd;
            this.rqg.Connection = FrmMain.ConnectionStd;
            this.rqi.Connection = FrmMain.ConnectionStd;
            this.rqj.Connection = FrmMain.ConnectionStd;
            this.rqh.Connection = FrmMain.ConnectionStd;
            this.rqk.Connection = FrmMain.ConnectionStd;
            this.rql.Connection = FrmMain.ConnectionStd;
            this.rqm.Connection = FrmMain.ConnectionStd;
            this.rqn.Connection = FrmMain.ConnectionStd;
            this.rqo.Connection = FrmMain.ConnectionStd;
            this.rqp.Connection = FrmMain.ConnectionStd;
            this.rqr.Connection = FrmMain.ConnectionStd;
            this.rqq.Connection = FrmMain.ConnectionStd;
            this.rqs.Connection = FrmMain.ConnectionStd;
            this.rqt.Connection = FrmMain.ConnectionStd;
            this.rqu.Connection = FrmMain.ConnectionStd;
            this.rqv.Connection = FrmMain.ConnectionStd;
            this.rqx.Connection = FrmMain.ConnectionStd;
            this.rqw.Connection = FrmMain.ConnectionStd;
            this.rqy.Connection = FrmMain.ConnectionStd;
            this.rqz.Connection = FrmMain.ConnectionStd;
            this.rra.Connection = FrmMain.ConnectionStd;
            this.rrb.Connection = FrmMain.ConnectionStd;
            this.rrd.Connection = FrmMain.ConnectionStd;
            this.rre.Connection = FrmMain.ConnectionStd;
            this.rrc.Connection = FrmMain.ConnectionStd;
            this.rrf.Connection = FrmMain.ConnectionStd;
            this.rrg.Connection = FrmMain.ConnectionStd;
            this.rrh.Connection = FrmMain.ConnectionStd;
            this.rri.Connection = FrmMain.ConnectionStd;
            this.rrj.Connection = FrmMain.ConnectionStd;
            this.rrk.Connection = FrmMain.ConnectionStd;
            this.rrl.Connection = FrmMain.ConnectionStd;
            this.rrm.Connection = FrmMain.ConnectionStd;
            this.rrn.Connection = FrmMain.ConnectionStd;
            this.rrp.Connection = FrmMain.ConnectionStd;
            this.rrq.Connection = FrmMain.ConnectionStd;
            this.rrr.Connection = FrmMain.ConnectionStd;
            this.rrs.Connection = FrmMain.ConnectionStd;

            // OdbcCommand binds parameters by position against the ? markers in its text, not by
            // name. The keys passed to bv.axad for parameter names act only as labels, so the
            // order of the Add calls for each command must match the marker order in the text that
            // bv.axad returns for that command.
            this.rrl.CommandText = bv.axad(42972);
            this.rrl.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // rqr gets no text or parameters in this method; it is only connected above and passed
            // to rse here under a key fetched from bv.axad. rqy is treated the same way two lines
            // down.
            this.rse.SetInsertCommand(bv.axad(42904), this.rqr);

            this.rse.SetInsertCommand(bv.axad(97040), this.rqy);
            this.rrk.CommandText = bv.axad(42894);
            // This single string parameter is declared 15 characters wide. Many of the other
            // string parameters below use the same width.
            this.rrk.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);

            this.rrj.CommandText = bv.axad(42591);
            this.rrj.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // Only a piDatabase value of exactly 1 selects the first text; 0, 2 or any other value
            // falls to the else branch. The parameter added afterwards is shared by both texts, so
            // each variant must hold the same single marker.
            if (FrmMain.piDatabase == 1) {
                rri.CommandText = bv.axad(317705);
            } else {
                rri.CommandText = bv.axad(317842);
            }
            // This is the only parameter given a value in shl; all others stay without values
            // until they are set before execution. The value is pdDate moved back a fixed 365
            // days, not one calendar year. For a span that crosses a 29 February, the result is
            // one calendar day later than the same date a year earlier. Since it is computed once
            // here, a later change to pdDate does not move it.
            rri.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            // rqw takes a 15-character string followed by a date-time. The same key, 36750, closes
            // many of the longer lists below.
            this.rqw.CommandText = bv.axad(41184);
            this.rqw.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rqw.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // rpx through rqb are short commands. rpy, rpz, rqa and rqb all start with the same
            // 40-character string parameter under key 4542, followed by zero to two more. Each
            // command owns its own parameter objects, so widening that parameter on one command
            // leaves the others as they are.
            this.rpx.CommandText = bv.axad(716160);
            this.rpx.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rpy.CommandText = bv.axad(312735);
            this.rpy.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rpz.CommandText = bv.axad(43822);
            this.rpz.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rpz.Parameters.Add(bv.axad(43905), OdbcType.NVarChar, 15);
            this.rpz.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            this.rqa.CommandText = bv.axad(43964);
            this.rqa.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqa.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.rqb.CommandText = bv.axad(43638);
            this.rqb.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqb.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            // pszFalse is spliced into the text twice, between three fixed fragments, rather than
            // bound as a parameter. The text therefore carries whatever pszFalse held at this
            // moment, and the only bound value is the 13-character string added next.
            this.rqc.CommandText = bv.axad(312479) + FrmMain.pszFalse + bv.axad(313268) + FrmMain.pszFalse + bv.axad(312918);

            this.rqc.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            // rqk and rqx each take just the 40-character string under key 4542, the same as rpy.
            this.rqk.CommandText = bv.axad(54771);
            this.rqk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqx.CommandText = bv.axad(54296);
            this.rqx.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);

            // rpt takes 37 parameters in a fixed order that mixes strings, doubles, bits and
            // date-times. A size-0 date-time is declared at three points, and the list ends with
            // key 36750 as a date-time with no size argument.
            this.rpt.CommandText = bv.axad(716785);
            this.rpt.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rpt.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.rpt.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rpt.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.rpt.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.rpt.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            this.rpt.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
            this.rpt.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rpt.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(17071), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(18322), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(53563), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.rpt.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 20);
            this.rpt.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.rpt.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(19774), OdbcType.Double);
            this.rpt.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.rpt.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
            this.rpt.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.rpt.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
            this.rpt.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // rpw repeats rpt's 37 parameters in exactly the same order and appends one Int, key
            // 36886, at the end. A column added to one text at a given marker position therefore
            // needs the matching Add at the same position in both lists, or every later value
            // binds one slot off.
            this.rpw.CommandText = bv.axad(715261);
            this.rpw.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rpw.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.rpw.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rpw.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.rpw.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.rpw.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            this.rpw.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
            this.rpw.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rpw.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(17071), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(18322), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(53563), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.rpw.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 20);
            this.rpw.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.rpw.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(19774), OdbcType.Double);
            this.rpw.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.rpw.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
            this.rpw.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.rpw.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
            this.rpw.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.rpw.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rpv takes only the Int under key 36886, the key that rpw, rqe, rqi and several
            // others place last.
            this.rpv.CommandText = bv.axad(54176);
            this.rpv.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rqd has 57 parameters, the longest list in this method. Keys 56926 and 56918 come
            // just before the closing date-time, and key 4345 sits in the sixteenth slot.
            this.rqd.CommandText = bv.axad(715690);
            this.rqd.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqd.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            this.rqd.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.rqd.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(20099), OdbcType.Int);
            this.rqd.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            this.rqd.Parameters.Add(bv.axad(20122), OdbcType.Int);
            this.rqd.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            this.rqd.Parameters.Add(bv.axad(57328), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(20221), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rqd.Parameters.Add(bv.axad(18120), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
            this.rqd.Parameters.Add(bv.axad(57317), OdbcType.Double);
            // Declared 5000 characters wide, the widest parameter in shl. rqe declares the same
            // key with the same width.
            this.rqd.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
            this.rqd.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(33326), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(18322), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.rqd.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            this.rqd.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            this.rqd.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(20351), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            this.rqd.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(16723), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(20298), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(57232), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            this.rqd.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.rqd.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            this.rqd.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
            this.rqd.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            this.rqd.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
            this.rqd.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(18210), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
            this.rqd.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
            this.rqd.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
            this.rqd.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
            this.rqd.Parameters.Add(bv.axad(56926), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(56918), OdbcType.NVarChar, 15);
            this.rqd.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // rqe shares most of rqd's keys but not their order or their count. It has 18031 in
            // the sixteenth slot instead of 4345, lacks 56926 and 56918, places 16761 and 16723
            // earlier, and ends with the Int 36886. Its list has to be kept aligned with its own
            // text, not with rqd's.
            this.rqe.CommandText = bv.axad(726190);
            this.rqe.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqe.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            this.rqe.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.rqe.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(20099), OdbcType.Int);
            this.rqe.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            this.rqe.Parameters.Add(bv.axad(20122), OdbcType.Int);
            this.rqe.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            this.rqe.Parameters.Add(bv.axad(57328), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(20221), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rqe.Parameters.Add(bv.axad(18120), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
            this.rqe.Parameters.Add(bv.axad(57317), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
            this.rqe.Parameters.Add(bv.axad(33326), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(18322), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.rqe.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(16723), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            this.rqe.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            this.rqe.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(20351), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            this.rqe.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(20298), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(57232), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            this.rqe.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.rqe.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            this.rqe.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
            this.rqe.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            this.rqe.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
            this.rqe.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(18210), OdbcType.NVarChar, 15);
            this.rqe.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
            this.rqe.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
            this.rqe.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
            this.rqe.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
            this.rqe.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.rqe.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rqf takes one 15-character string under key 18031, the same key and width that open
            // rpx and rqw.
            this.rqf.CommandText = bv.axad(313559);
            this.rqf.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);

            // rqi's seven parameters include key 50447 declared as Bit. rqt declares the same key
            // as Double further down; each command's own list sets the type its value is sent
            // with.
            this.rqi.CommandText = bv.axad(314126);
            this.rqi.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqi.Parameters.Add(bv.axad(314254), OdbcType.NVarChar, 15);
            this.rqi.Parameters.Add(bv.axad(50454), OdbcType.DateTime, 0);
            this.rqi.Parameters.Add(bv.axad(50447), OdbcType.Bit);
            this.rqi.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rqi.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.rqi.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rqj, like rpv and rrs, binds only the Int under key 36886.
            this.rqj.CommandText = bv.axad(314247);
            this.rqj.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rql receives twelve parameters, mostly doubles, ending with the date-time 36750 and
            // the Int 36886, but no command text in this method.
            this.rql.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rql.Parameters.Add(bv.axad(50663), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(93784), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(50576), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(93781), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(4160), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(33151), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(33055), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(33037), OdbcType.DateTime, 0);
            this.rql.Parameters.Add(bv.axad(50631), OdbcType.Double);
            this.rql.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.rql.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rqm, rqn and rqo all begin with the same two strings, keys 4542 (40 characters) and
            // 18279 (15 characters). rqn then adds two doubles, and rqo adds four doubles and a
            // closing Int.
            this.rqm.CommandText = bv.axad(50570);
            this.rqm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqm.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);

            this.rqn.CommandText = bv.axad(313877);
            this.rqn.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqn.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.rqn.Parameters.Add(bv.axad(4160), OdbcType.Double);
            this.rqn.Parameters.Add(bv.axad(33151), OdbcType.Double);

            this.rqo.CommandText = bv.axad(314108);
            this.rqo.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqo.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.rqo.Parameters.Add(bv.axad(33151), OdbcType.Double);
            this.rqo.Parameters.Add(bv.axad(51038), OdbcType.Double);
            this.rqo.Parameters.Add(bv.axad(51031), OdbcType.Double);
            this.rqo.Parameters.Add(bv.axad(51020), OdbcType.Double);
            this.rqo.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rqq, like rql, is given parameters but no command text in this method. Its list ends
            // with the same date-time and Int pair.
            this.rqq.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqq.Parameters.Add(bv.axad(51013), OdbcType.NVarChar, 15);
            this.rqq.Parameters.Add(bv.axad(51068), OdbcType.Double);
            this.rqq.Parameters.Add(bv.axad(51048), OdbcType.Double);
            this.rqq.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.rqq.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // rqt follows a layout similar to rpt's but not the same one. It has keys 98009,
            // 40268, 57592, 93552 and 99872 in place of some of rpt's keys, key 19815 moved up to
            // the seventh slot, and 32 parameters in all.
            this.rqt.CommandText = bv.axad(725017);
            this.rqt.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqt.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.rqt.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqt.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.rqt.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.rqt.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rqt.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(57592), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.rqt.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
            this.rqt.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.rqt.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.rqt.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            // Same key as rqi's Bit parameter, declared here as Double.
            this.rqt.Parameters.Add(bv.axad(50447), OdbcType.Double);
            this.rqt.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.rqt.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.rqt.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(99872), OdbcType.NVarChar, 15);
            this.rqt.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // rqu takes 16 parameters: mostly strings, one date-time before the closing 36750, one
            // double and one bit.
            this.rqu.CommandText = bv.axad(324750);
            this.rqu.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqu.Parameters.Add(bv.axad(50112), OdbcType.NVarChar, 15);
            this.rqu.Parameters.Add(bv.axad(50172), OdbcType.NVarChar, 15);
            this.rqu.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.rqu.Parameters.Add(bv.axad(50154), OdbcType.DateTime, 0);
            this.rqu.Parameters.Add(bv.axad(36464), OdbcType.NVarChar, 100);
            // Passed without a size. For a variable-length type, OdbcParameter then infers the
            // size from the value assigned before execution, so this string has no declared upper
            // width.
            this.rqu.Parameters.Add(bv.axad(50144), OdbcType.NVarChar);
            this.rqu.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.rqu.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
            this.rqu.Parameters.Add(bv.axad(50072), OdbcType.NVarChar, 15);
            this.rqu.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.rqu.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rqu.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            this.rqu.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
            this.rqu.Parameters.Add(bv.axad(49694), OdbcType.NVarChar, 2);
            this.rqu.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // rqv takes nine parameters. Key 4525 is declared 50 characters wide here, against 200
            // in rpt, rpw, rqt and rqz.
            this.rqv.CommandText = bv.axad(49681);
            this.rqv.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqv.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            this.rqv.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 50);
            this.rqv.Parameters.Add(bv.axad(51048), OdbcType.Double);
            this.rqv.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.rqv.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.rqv.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
            this.rqv.Parameters.Add(bv.axad(16723), OdbcType.Double);
            this.rqv.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // rqz repeats most of rqt's layout with 29 parameters. It uses 18471 and 18031 where
            // rqt has 98009 and 40268, and it leaves out several doubles and the trailing 99872.
            this.rqz.CommandText = bv.axad(725927);
            this.rqz.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.rqz.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.rqz.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.rqz.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.rqz.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            this.rqz.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.rqz.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.rqz.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(17172), OdbcType.Double);
            // Key 53548 is declared 25 characters wide here, against 20 in rpt and rpw.
            this.rqz.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
            this.rqz.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.rqz.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.rqz.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.rqz.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.rqz.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.rqz.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
            this.rqz.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // Picks rrb's text by role. If pbDepartmentNo is false, the first text is used
            // whatever pbIsSupervisor holds. If both flags are true, the first text is still used.
            // Only pbDepartmentNo true with pbIsSupervisor false reaches the else branch, which
            // splices in psEmployee_id instead of pszSalesAuthority. Both branches also splice
            // pszFalse.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
                this.rrb.CommandText = bv.axad(728520) + FrmMain.pszFalse + bv.axad(727384) + FrmMain.pszSalesAuthority + bv.axad(727352);
            } else {
                this.rrb.CommandText = bv.axad(727328) + FrmMain.pszFalse + bv.axad(319218) + FrmMain.psEmployee_id + bv.axad(727731);
            }
            // rrb, rra and rrm each bind the same two date-times, keys 17551 then 17541, in that
            // order. Their texts must keep the two markers in that sequence.
            this.rrb.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            this.rrb.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            this.rra.CommandText = bv.axad(722181);
            this.rra.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            this.rra.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            if (rsx == 1) {
                // Same role test as for rrb. Here the else branch splices pszDepartmentNo rather
                // than psEmployee_id, so the narrowed text for rrm depends on the department
                // value, not on the employee.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
                    this.rrm.CommandText = bv.axad(722653) + FrmMain.pszSalesAuthority + bv.axad(325948);
                } else {
                    this.rrm.CommandText = bv.axad(721626) + FrmMain.pszDepartmentNo + bv.axad(320800);
                }
            } else {
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
                    this.rrm.CommandText = bv.axad(722653) + FrmMain.pszSalesAuthority + bv.axad(325948);
                } else {
                    this.rrm.CommandText = bv.axad(721626) + FrmMain.pszDepartmentNo + bv.axad(320800);
                }
            }
            this.rrm.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            this.rrm.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            // rrn binds a double and then an Int. That order puts key 36886 last, as in the other
            // commands that end with it.
            this.rrn.CommandText = bv.axad(322611);
            this.rrn.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.rrn.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // rrs's text comes from a key close to the ones used for rri; it binds only the Int
            // under 36886.
            this.rrs.CommandText = bv.axad(317774);
            this.rrs.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // rrp uses the same role test as rrb and the same leading fragment in both branches.
            // The branches differ in the middle fragment and in whether pszSalesAuthority or
            // psEmployee_id is spliced in. No parameters are added, so every varying value in its
            // text is fixed when shl runs.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
                this.rrp.CommandText = bv.axad(724680) + FrmMain.pszFalse + bv.axad(321997) + FrmMain.pszSalesAuthority + bv.axad(322024);
            } else {
                this.rrp.CommandText = bv.axad(724680) + FrmMain.pszFalse + bv.axad(321978) + FrmMain.psEmployee_id + bv.axad(321954);
            }

            // As for rri, only a piDatabase value of 1 picks the first leading fragment. Both
            // variants splice pszFalse and end with the same fragment, 51393, so they share one
            // date-time marker.
            if (FrmMain.piDatabase == 1) {
                rrq.CommandText = bv.axad(52830) + FrmMain.pszFalse + bv.axad(51393);
            } else {
                rrq.CommandText = bv.axad(51384) + FrmMain.pszFalse + bv.axad(51393);
            }
            this.rrq.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);

            // C# string equality is ordinal and case-sensitive, so a psLanguage that differs from
            // the fetched value only in letter case takes the else branch. rrr gets no parameters,
            // so pszFalse at the end of its text is its only varying part.
            if (FrmMain.psLanguage == bv.axad(4583)) {
                this.rrr.CommandText = bv.axad(62928) + FrmMain.pszFalse;
            } else {
                this.rrr.CommandText = bv.axad(62639) + FrmMain.pszFalse;
            }
        }
    }
}

#pragma warning restore 1591
