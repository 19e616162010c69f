/*
 * Sets up this form's database commands so they are ready to run. First, each command object in
 * the top block is pointed at the shared FrmMain.ConnectionStd. Then most of them get their
 * command text from bv.axad with a numeric key, plus a typed parameter list. Some texts also have
 * FrmMain.pszFalse or FrmMain.psEmployee_id joined in, so those values are fixed into the text
 * when the method runs. System.Data.Odbc binds parameters by position, not by name, so each
 * Parameters.Add block must follow the placeholder order of its own command text.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        /// <summary>
        /// Run this once per form instance, before any of these commands executes. Each
        /// Parameters.Add appends to the list, so a second call would give every command a
        /// duplicate set of parameters. The positional binding would then no longer match the
        /// placeholders in the text.
        /// </summary>
        private void PrepareCommands() {
          // Each assignment stores whatever object FrmMain.ConnectionStd returns at this moment.
          // If that property later returns a different connection, these commands keep the earlier
          // one until they are assigned again.
          atpk.Connection = FrmMain.ConnectionStd;
          atpm.Connection = FrmMain.ConnectionStd;
          atpl.Connection = FrmMain.ConnectionStd;
          atpn.Connection = FrmMain.ConnectionStd;
          atpo.Connection = FrmMain.ConnectionStd;
          atpp.Connection = FrmMain.ConnectionStd;
          atpq.Connection = FrmMain.ConnectionStd;
          atpr.Connection = FrmMain.ConnectionStd;
          atps.Connection = FrmMain.ConnectionStd;
          atpt.Connection = FrmMain.ConnectionStd;
          atpu.Connection = FrmMain.ConnectionStd;
          atpv.Connection = FrmMain.ConnectionStd;
          atpw.Connection = FrmMain.ConnectionStd;
          atpy.Connection = FrmMain.ConnectionStd;
          atpx.Connection = FrmMain.ConnectionStd;
          atpz.Connection = FrmMain.ConnectionStd;
          atqb.Connection = FrmMain.ConnectionStd;
          atqa.Connection = FrmMain.ConnectionStd;
          atqc.Connection = FrmMain.ConnectionStd;
          atqd.Connection = FrmMain.ConnectionStd;
          atqe.Connection = FrmMain.ConnectionStd;
          atqf.Connection = FrmMain.ConnectionStd;
          atqg.Connection = FrmMain.ConnectionStd;
          atqh.Connection = FrmMain.ConnectionStd;
          atqi.Connection = FrmMain.ConnectionStd;
          atqj.Connection = FrmMain.ConnectionStd;
          atqk.Connection = FrmMain.ConnectionStd;
          atql.Connection = FrmMain.ConnectionStd;
          atqm.Connection = FrmMain.ConnectionStd;
          atqn.Connection = FrmMain.ConnectionStd;
          atqo.Connection = FrmMain.ConnectionStd;
          atqp.Connection = FrmMain.ConnectionStd;
          atqq.Connection = FrmMain.ConnectionStd;
          atqr.Connection = FrmMain.ConnectionStd;
          atqs.Connection = FrmMain.ConnectionStd;
          atqt.Connection = FrmMain.ConnectionStd;
          atqu.Connection = FrmMain.ConnectionStd;
          atqv.Connection = FrmMain.ConnectionStd;
          atqw.Connection = FrmMain.ConnectionStd;
          atqx.Connection = FrmMain.ConnectionStd;
          atqy.Connection = FrmMain.ConnectionStd;
          atqz.Connection = FrmMain.ConnectionStd;
          atrb.Connection = FrmMain.ConnectionStd;
          atrc.Connection = FrmMain.ConnectionStd;
          atra.Connection = FrmMain.ConnectionStd;
          atrd.Connection = FrmMain.ConnectionStd;
          atre.Connection = FrmMain.ConnectionStd;
          atrf.Connection = FrmMain.ConnectionStd;
          atrg.Connection = FrmMain.ConnectionStd;
          atrh.Connection = FrmMain.ConnectionStd;
          atri.Connection = FrmMain.ConnectionStd;
          // atri takes one Int under key 36886. The same key and type is the only parameter of
          // atrg, atpl and atqp, and the last parameter of atpm, atpw, atqz, atqi, atqf, atql and
          // atqo. In each of those texts its placeholder must therefore be the final one.
          atri.CommandText = bv.axad(42972);
          atri.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atqk and atqw are passed to atrx.SetInsertCommand here, after the Connection
          // assignments above. Neither gets command text or parameters anywhere in this method.
          atrx.SetInsertCommand(bv.axad(42904), atqk);
          atrx.SetInsertCommand(bv.axad(97040), atqw);
          // atrh takes a single NVarChar under key 42916 with size 15. Its text and its one
          // placeholder stand alone and are shared with no other command here.
          atrh.CommandText = bv.axad(42894);
          atrh.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);
          // atrg follows the same pattern as atri: one Int under key 36886, but with its own
          // command text.
          atrg.CommandText = bv.axad(42591);
          atrg.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atpp and atpn both begin with an NVarChar(15) under key 18031. atpp then adds a
          // DateTime under key 36750, a key that appears as a DateTime on many of the commands
          // below.
          atpp.CommandText = bv.axad(41184);
          atpp.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          atpp.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atpn.CommandText = bv.axad(1276032);
          atpn.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          // FrmMain.pbIsSupervisor picks one of two texts for atpo. The flag is read only here, so
          // changing it after this method has run leaves atpo's text as it was.
          if (FrmMain.pbIsSupervisor)
          {
              // The supervisor text has FrmMain.pszFalse placed between two fixed pieces, and no
              // employee value is joined in.
              atpo.CommandText = bv.axad(1276434) + FrmMain.pszFalse + bv.axad(1271021);
          }
          else
          {
              // The other text is built from five pieces in order: fixed text,
              // FrmMain.psEmployee_id, fixed text, FrmMain.pszFalse, fixed text. The employee
              // value becomes part of the text itself rather than a bound parameter.
              OdbcCommand command = atpo;
              string[] items = new string[5];
              items[0] = bv.axad(1271619);
              items[1] = FrmMain.psEmployee_id;
              items[2] = bv.axad(1270226);
              items[3] = FrmMain.pszFalse;
              items[4] = bv.axad(1270209);
              // string.Concat joins the array in index order and treats a null element as an empty
              // string. For example, pieces A, X, B, Y, C give AXBYC.
              command.CommandText = string.Concat(items);
          }
          // These three parameters are added after either branch. Both possible texts for atpo
          // therefore need three placeholders in the same order: NVarChar(15), DateTime, Bit.
          atpo.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atpo.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atpo.Parameters.Add(bv.axad(57337), OdbcType.Bit);
          // Key 4542 is declared NVarChar(40) every time it appears in this method, on atpq, atpr,
          // atps, atqd, atqc, atpk, atpm, atpy, atqe, atqg, atqh, atqi, atqm, atqx and atqy.
          // Changing its size means updating each of them.
          atpq.CommandText = bv.axad(1270182);
          atpq.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atpr.CommandText = bv.axad(43822);
          atpr.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atpr.Parameters.Add(bv.axad(43905), OdbcType.NVarChar, 15);
          // A size of 0 is the default Size of a new parameter. This DateTime therefore behaves
          // like the DateTime parameters added without a size elsewhere.
          atpr.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
          atps.CommandText = bv.axad(43964);
          atps.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          // Key 18157 is NVarChar(13) here and on atpt, atpv, atpw, atqq, atqt and atqv. atqu is
          // the exception and declares it with size 10.
          atps.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          atpt.CommandText = bv.axad(1269901);
          atpt.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          // FrmMain.pszFalse is appended to atpu's fixed text once, here. atpu's only parameter is
          // an NVarChar(30) under key 33428.
          atpu.CommandText = bv.axad(1270644) + FrmMain.pszFalse;
          atpu.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
          // atqd and atqc have the same shape: one NVarChar(40) under key 4542, each with its own
          // text.
          atqd.CommandText = bv.axad(54296);
          atqd.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atqc.CommandText = bv.axad(54771);
          atqc.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          // atpk and atpm declare the same 28 parameters with the same keys, types and sizes in
          // the same order. atpm then adds one more at the end. A key inserted or moved in one
          // list changes the positions that its own text must match.
          atpk.CommandText = bv.axad(1270572);
          atpk.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atpk.Parameters.Add(bv.axad(18336), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
          atpk.Parameters.Add(bv.axad(16512), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(16555), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atpk.Parameters.Add(bv.axad(53514), OdbcType.Bit);
          atpk.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
          atpk.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atpk.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
          // Size 0 on this DateTime is the default and has no effect on binding, as on atpr.
          atpk.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
          atpk.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          atpk.Parameters.Add(bv.axad(36219), OdbcType.Bit);
          atpk.Parameters.Add(bv.axad(16602), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(16636), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(18874), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(17071), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(18322), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
          atpk.Parameters.Add(bv.axad(17250), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(17172), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
          atpk.Parameters.Add(bv.axad(53722), OdbcType.Bit);
          atpk.Parameters.Add(bv.axad(18361), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(19774), OdbcType.Double);
          atpk.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
          atpk.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
          // This DateTime under key 36750 is atpk's last parameter, so its placeholder must be the
          // last one in atpk's text.
          atpk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atpm.CommandText = bv.axad(1273171);
          atpm.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atpm.Parameters.Add(bv.axad(18336), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
          atpm.Parameters.Add(bv.axad(16512), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(16555), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atpm.Parameters.Add(bv.axad(53514), OdbcType.Bit);
          atpm.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
          atpm.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atpm.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
          atpm.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
          atpm.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          atpm.Parameters.Add(bv.axad(36219), OdbcType.Bit);
          atpm.Parameters.Add(bv.axad(16602), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(16636), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(18874), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(17071), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(18322), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
          atpm.Parameters.Add(bv.axad(17250), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(17172), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
          atpm.Parameters.Add(bv.axad(53722), OdbcType.Bit);
          atpm.Parameters.Add(bv.axad(18361), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(19774), OdbcType.Double);
          atpm.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
          atpm.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
          atpm.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // This trailing Int is the only difference from atpk's list, so it binds to the final
          // placeholder in atpm's text.
          atpm.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atpl takes just the Int under key 36886.
          atpl.CommandText = bv.axad(54176);
          atpl.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atpv and atpw share most keys but not all. atpv has 18031 and 57230, which atpw lacks.
          // 19073 sits at a different position in each list. atpw ends with the Int under 36886
          // after 36750. Check each list against its own text instead of copying between the two.
          atpv.CommandText = bv.axad(1272975);
          atpv.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atpv.Parameters.Add(bv.axad(57337), OdbcType.Bit);
          atpv.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          atpv.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(16512), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(16555), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(20099), OdbcType.Int);
          atpv.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
          atpv.Parameters.Add(bv.axad(20122), OdbcType.Int);
          atpv.Parameters.Add(bv.axad(16780), OdbcType.Bit);
          atpv.Parameters.Add(bv.axad(57328), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(114259), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(113960), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(20221), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(36219), OdbcType.Bit);
          atpv.Parameters.Add(bv.axad(18120), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
          atpv.Parameters.Add(bv.axad(33350), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
          atpv.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
          atpv.Parameters.Add(bv.axad(57317), OdbcType.Double);
          // This NVarChar has no size argument, unlike the other strings here, so its Size stays
          // at the default. The same is true of key 19669 on atpw and key 50144 on atqq.
          atpv.Parameters.Add(bv.axad(19669), OdbcType.NVarChar);
          atpv.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(33326), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(18874), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
          atpv.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
          atpv.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
          atpv.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
          atpv.Parameters.Add(bv.axad(20351), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
          atpv.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
          atpv.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
          atpv.Parameters.Add(bv.axad(97922), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(57232), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
          atpv.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
          atpv.Parameters.Add(bv.axad(17250), OdbcType.Double);
          atpv.Parameters.Add(bv.axad(16814), OdbcType.Bit);
          atpv.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
          atpv.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
          atpv.Parameters.Add(bv.axad(57230), OdbcType.Bit);
          atpv.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
          atpv.Parameters.Add(bv.axad(113920), OdbcType.Bit);
          // The DateTime under key 36750 closes atpv's list, so nothing may be added after it
          // unless the text gains a later placeholder.
          atpv.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // atpw's first fifteen parameters match atpv's first fifteen in key, type and size.
          atpw.CommandText = bv.axad(1272101);
          atpw.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atpw.Parameters.Add(bv.axad(57337), OdbcType.Bit);
          atpw.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          atpw.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(16512), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(16555), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(20099), OdbcType.Int);
          atpw.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
          atpw.Parameters.Add(bv.axad(20122), OdbcType.Int);
          atpw.Parameters.Add(bv.axad(16780), OdbcType.Bit);
          atpw.Parameters.Add(bv.axad(57328), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(114259), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(113960), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(20221), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(36219), OdbcType.Bit);
          atpw.Parameters.Add(bv.axad(18120), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
          atpw.Parameters.Add(bv.axad(33350), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
          atpw.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
          atpw.Parameters.Add(bv.axad(57317), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(19669), OdbcType.NVarChar);
          atpw.Parameters.Add(bv.axad(33326), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(18874), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
          atpw.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
          atpw.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
          atpw.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
          atpw.Parameters.Add(bv.axad(20351), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
          atpw.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
          atpw.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
          atpw.Parameters.Add(bv.axad(97922), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(57232), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
          atpw.Parameters.Add(bv.axad(17250), OdbcType.Double);
          atpw.Parameters.Add(bv.axad(16814), OdbcType.Bit);
          atpw.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
          atpw.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
          // In atpw, 19073 comes after 20148, while atpv places it after 20372. The placeholder
          // order of each command's text decides the position.
          atpw.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
          atpw.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
          atpw.Parameters.Add(bv.axad(113920), OdbcType.Bit);
          atpw.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // The trailing Int under key 36886 sits after the DateTime under 36750, so its
          // placeholder must follow that DateTime's in atpw's text.
          atpw.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atqz binds a Bit under key 57337 before the Int under 36886. The same Bit key also
          // appears on atpo, atpv and atpw.
          atqz.CommandText = bv.axad(1272366);
          atqz.Parameters.Add(bv.axad(57337), OdbcType.Bit);
          atqz.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atpx takes one NVarChar(15) under key 18031, like atpn.
          atpx.CommandText = bv.axad(1272519);
          atpx.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          // As with atpu, FrmMain.pszFalse is appended to atpy's fixed text once, here. The two
          // parameters follow in order: NVarChar(30) under 33428, then NVarChar(40) under 4542.
          atpy.CommandText = bv.axad(846371) + FrmMain.pszFalse;
          atpy.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
          atpy.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          // atqb's six parameters include two DateTimes under different keys, 50454 and 36750.
          // They are bound by position, so the fixed order here decides which placeholder gets
          // which value.
          atqb.CommandText = bv.axad(1283359);
          atqb.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqb.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          atqb.Parameters.Add(bv.axad(50454), OdbcType.DateTime, 0);
          atqb.Parameters.Add(bv.axad(50447), OdbcType.Bit);
          atqb.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atqb.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
          // atqe and atqf share keys 36834, 4160, 50631 and 36750, but at different positions.
          // 4160 is fifth in atqe and fourth in atqf, and 50631 is fourth in atqe and sixth in
          // atqf. Their lists cannot be swapped.
          atqe.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqe.Parameters.Add(bv.axad(33032), OdbcType.Double);
          atqe.Parameters.Add(bv.axad(50638), OdbcType.Double);
          atqe.Parameters.Add(bv.axad(50631), OdbcType.Double);
          atqe.Parameters.Add(bv.axad(4160), OdbcType.Double);
          atqe.Parameters.Add(bv.axad(50684), OdbcType.Double);
          atqe.Parameters.Add(bv.axad(50677), OdbcType.Double);
          atqe.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atqe.Parameters.Add(bv.axad(33151), OdbcType.Double);
          // In atqe, key 4542 comes last, after the Double under 33151, rather than near the start
          // as in atpk and atpm.
          atqe.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          // atqf has eight parameters. Its DateTime under 36750 is followed by the Int under
          // 36886.
          atqf.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqf.Parameters.Add(bv.axad(50663), OdbcType.Double);
          atqf.Parameters.Add(bv.axad(50576), OdbcType.Double);
          atqf.Parameters.Add(bv.axad(4160), OdbcType.Double);
          atqf.Parameters.Add(bv.axad(33055), OdbcType.Double);
          atqf.Parameters.Add(bv.axad(50631), OdbcType.Double);
          atqf.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atqf.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atqg, atqh and atqi all begin with NVarChar(40) under 4542 and then NVarChar(15) under
          // 18279. atqh then adds two Doubles. atqi adds four Doubles and ends with the Int under
          // 36886.
          atqg.CommandText = bv.axad(106145);
          atqg.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atqg.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atqh.CommandText = bv.axad(50275);
          atqh.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atqh.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atqh.Parameters.Add(bv.axad(4160), OdbcType.Double);
          atqh.Parameters.Add(bv.axad(33151), OdbcType.Double);
          atqi.CommandText = bv.axad(50389);
          atqi.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atqi.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atqi.Parameters.Add(bv.axad(33151), OdbcType.Double);
          atqi.Parameters.Add(bv.axad(51038), OdbcType.Double);
          atqi.Parameters.Add(bv.axad(51031), OdbcType.Double);
          atqi.Parameters.Add(bv.axad(51020), OdbcType.Double);
          atqi.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atql pairs key 36834 with an NVarChar(15) and two Doubles, then ends with a DateTime
          // and the Int under 36886.
          atql.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atql.Parameters.Add(bv.axad(51013), OdbcType.NVarChar, 15);
          atql.Parameters.Add(bv.axad(51068), OdbcType.Double);
          atql.Parameters.Add(bv.axad(51048), OdbcType.Double);
          atql.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atql.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atqm's text places FrmMain.pszFalse between two fixed pieces, fixed at the moment this
          // line runs. Its single parameter is the NVarChar(40) under 4542.
          atqm.CommandText = bv.axad(1283556) + FrmMain.pszFalse + bv.axad(51135);
          atqm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          // atqp takes only the Int under 36886.
          atqp.CommandText = bv.axad(49463);
          atqp.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atqo binds two Doubles before the Int under 36886, so the Int's placeholder must be
          // the third and last in its text.
          atqo.CommandText = bv.axad(1283117);
          atqo.Parameters.Add(bv.axad(49237), OdbcType.Double);
          atqo.Parameters.Add(bv.axad(49231), OdbcType.Double);
          atqo.Parameters.Add(bv.axad(36886), OdbcType.Int);
          // atqq has 25 parameters. Key 42904 here is also the first argument passed to
          // atrx.SetInsertCommand for atqk above.
          atqq.CommandText = bv.axad(1283222);
          atqq.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqq.Parameters.Add(bv.axad(50112), OdbcType.NVarChar, 15);
          atqq.Parameters.Add(bv.axad(50172), OdbcType.NVarChar, 15);
          atqq.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          atqq.Parameters.Add(bv.axad(50154), OdbcType.DateTime, 0);
          atqq.Parameters.Add(bv.axad(36464), OdbcType.NVarChar, 100);
          atqq.Parameters.Add(bv.axad(50144), OdbcType.NVarChar);
          atqq.Parameters.Add(bv.axad(18336), OdbcType.Double);
          atqq.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
          atqq.Parameters.Add(bv.axad(50072), OdbcType.NVarChar, 15);
          atqq.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
          atqq.Parameters.Add(bv.axad(36219), OdbcType.Bit);
          atqq.Parameters.Add(bv.axad(50058), OdbcType.Double);
          atqq.Parameters.Add(bv.axad(50050), OdbcType.Double);
          atqq.Parameters.Add(bv.axad(50108), OdbcType.Double);
          atqq.Parameters.Add(bv.axad(50100), OdbcType.Double);
          atqq.Parameters.Add(bv.axad(49751), OdbcType.NVarChar, 20);
          atqq.Parameters.Add(bv.axad(49728), OdbcType.NVarChar, 20);
          atqq.Parameters.Add(bv.axad(49787), OdbcType.NVarChar, 15);
          atqq.Parameters.Add(bv.axad(49783), OdbcType.NVarChar, 15);
          // Key 42904 is NVarChar(15) here and on atqr.
          atqq.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
          atqq.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
          atqq.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
          atqq.Parameters.Add(bv.axad(49694), OdbcType.NVarChar, 2);
          atqq.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // atqs takes one DateTime under key 36750.
          atqs.CommandText = bv.axad(1283701);
          atqs.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          atqr.CommandText = bv.axad(49681);
          atqr.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqr.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
          // Key 4525 is sized 100 here but 200 on atpk, atpm and atqx.
          atqr.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 100);
          atqr.Parameters.Add(bv.axad(51048), OdbcType.Double);
          atqr.Parameters.Add(bv.axad(18336), OdbcType.Double);
          atqr.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
          atqr.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
          atqr.Parameters.Add(bv.axad(16723), OdbcType.Double);
          atqr.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // atqu's single parameter uses key 18157 with size 10, which is shorter than the 13 used
          // for that key elsewhere.
          atqu.CommandText = bv.axad(1283588);
          atqu.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 10);
          // atqt has 12 parameters, including Bits at positions 5 and 11 under keys 342144 and
          // 339031.
          atqt.CommandText = bv.axad(1283798);
          atqt.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqt.Parameters.Add(bv.axad(64318), OdbcType.NVarChar, 100);
          atqt.Parameters.Add(bv.axad(64290), OdbcType.NVarChar, 50);
          atqt.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          atqt.Parameters.Add(bv.axad(342144), OdbcType.Bit);
          atqt.Parameters.Add(bv.axad(18436), OdbcType.NVarChar, 100);
          atqt.Parameters.Add(bv.axad(64258), OdbcType.NVarChar, 100);
          atqt.Parameters.Add(bv.axad(4342), OdbcType.NVarChar, 100);
          atqt.Parameters.Add(bv.axad(64292), OdbcType.NVarChar, 50);
          atqt.Parameters.Add(bv.axad(64464), OdbcType.NVarChar, 10);
          atqt.Parameters.Add(bv.axad(339031), OdbcType.Bit);
          atqt.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // atqv takes four parameters. Two of them are NVarChar(13), under keys 18157 and 339091.
          atqv.CommandText = bv.axad(1282406);
          atqv.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqv.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
          atqv.Parameters.Add(bv.axad(339091), OdbcType.NVarChar, 13);
          atqv.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // atqx has 26 parameters and reuses many of atpk's keys in a different order. 53507 is
          // second to last instead of eighth, and 19815 is seventh instead of 27th. It also adds
          // 33032, 53548 and 18393 and drops keys such as 33428 and 19774, so its text needs its
          // own placeholder layout.
          atqx.CommandText = bv.axad(1282510);
          atqx.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
          atqx.Parameters.Add(bv.axad(18336), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(33032), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
          atqx.Parameters.Add(bv.axad(16512), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(16555), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
          atqx.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
          atqx.Parameters.Add(bv.axad(53514), OdbcType.Bit);
          atqx.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
          atqx.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
          atqx.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
          atqx.Parameters.Add(bv.axad(36219), OdbcType.Bit);
          atqx.Parameters.Add(bv.axad(16602), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(16636), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
          atqx.Parameters.Add(bv.axad(17250), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(17172), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
          atqx.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
          atqx.Parameters.Add(bv.axad(53722), OdbcType.Bit);
          atqx.Parameters.Add(bv.axad(18361), OdbcType.Double);
          atqx.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
          atqx.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
          atqx.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
          atqx.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
          // atqy binds two Doubles, under 53073 and 53068, before the NVarChar(40) under 4542. It
          // is the last command set up here.
          atqy.CommandText = bv.axad(52463);
          atqy.Parameters.Add(bv.axad(53073), OdbcType.Double);
          atqy.Parameters.Add(bv.axad(53068), OdbcType.Double);
          atqy.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
        }
    }
}
