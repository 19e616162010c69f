/*
 * Prepares the database command objects used by the sales form in a single pass, before any of
 * them runs. InitializeCommands first points every command at the shared FrmMain.ConnectionStd. It
 * then gives each command its SQL text, from bv.axad lookups, and its ordered list of typed ODBC
 * parameters. Some texts are built by joining fragments with FrmMain settings, chosen by database
 * kind, language or the user's department and supervisor flags. Those settings are fixed into the
 * text at this call, while the parameter values are filled in later by the code that runs each
 * command.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace LorveNia
{
    public partial class FrmSalesRTCS : MDIForm
    {
		/// <summary>
		/// Assigns connections, command texts and parameter lists in place and returns nothing. Run
		/// it once per form instance, before any command executes: Parameters.Add appends to each
		/// collection, so a second run would double every list and shift the positional bindings.
		/// </summary>
		void InitializeCommands()
		{
			// Every command is bound to the same FrmMain.ConnectionStd object, so all of them
			// share one connection and its state. This block runs before anything else so that
			// ajuc and ajuj already carry the connection when they are handed to ajvq further
			// down.
			ajth.Connection = FrmMain.ConnectionStd;
			ajti.Connection = FrmMain.ConnectionStd;
			ajtj.Connection = FrmMain.ConnectionStd;
			ajtk.Connection = FrmMain.ConnectionStd;
			ajtl.Connection = FrmMain.ConnectionStd;
			ajtm.Connection = FrmMain.ConnectionStd;
			ajtn.Connection = FrmMain.ConnectionStd;
			ajto.Connection = FrmMain.ConnectionStd;
			ajtp.Connection = FrmMain.ConnectionStd;
			ajtq.Connection = FrmMain.ConnectionStd;
			ajtr.Connection = FrmMain.ConnectionStd;
			ajts.Connection = FrmMain.ConnectionStd;
			ajtt.Connection = FrmMain.ConnectionStd;
			ajtu.Connection = FrmMain.ConnectionStd;
			ajtv.Connection = FrmMain.ConnectionStd;
			ajtw.Connection = FrmMain.ConnectionStd;
			ajtx.Connection = FrmMain.ConnectionStd;
			ajty.Connection = FrmMain.ConnectionStd;
			ajtz.Connection = FrmMain.ConnectionStd;
			ajua.Connection = FrmMain.ConnectionStd;
			ajuc.Connection = FrmMain.ConnectionStd;
			ajub.Connection = FrmMain.ConnectionStd;
			ajud.Connection = FrmMain.ConnectionStd;
			ajue.Connection = FrmMain.ConnectionStd;
			ajuf.Connection = FrmMain.ConnectionStd;
			ajug.Connection = FrmMain.ConnectionStd;
			ajui.Connection = FrmMain.ConnectionStd;
			ajuh.Connection = FrmMain.ConnectionStd;
			ajuj.Connection = FrmMain.ConnectionStd;
			ajuk.Connection = FrmMain.ConnectionStd;
			ajul.Connection = FrmMain.ConnectionStd;
			ajum.Connection = FrmMain.ConnectionStd;
			ajuo.Connection = FrmMain.ConnectionStd;
			ajup.Connection = FrmMain.ConnectionStd;
			ajun.Connection = FrmMain.ConnectionStd;
			ajuq.Connection = FrmMain.ConnectionStd;
			ajur.Connection = FrmMain.ConnectionStd;
			ajus.Connection = FrmMain.ConnectionStd;
			ajut.Connection = FrmMain.ConnectionStd;
			ajuu.Connection = FrmMain.ConnectionStd;
			ajuv.Connection = FrmMain.ConnectionStd;
			ajuw.Connection = FrmMain.ConnectionStd;
			ajux.Connection = FrmMain.ConnectionStd;
			ajuy.Connection = FrmMain.ConnectionStd;
			ajuz.Connection = FrmMain.ConnectionStd;
			ajvb.Connection = FrmMain.ConnectionStd;
			ajvd.Connection = FrmMain.ConnectionStd;
			ajve.Connection = FrmMain.ConnectionStd;
			ajvf.Connection = FrmMain.ConnectionStd;
			ajvg.Connection = FrmMain.ConnectionStd;
			ajvh.Connection = FrmMain.ConnectionStd;
			ajvi.Connection = FrmMain.ConnectionStd;
			// ajvh takes one Int parameter keyed bv.axad(36886). The same key is the only
			// parameter of ajux, ajuv and ajtj, and it is the last parameter of ajtk, ajtq, ajtu,
			// ajtw, ajtz, ajub and ajvb.
			ajvh.CommandText = bv.axad(317774);
			ajvh.Parameters.Add(bv.axad(36886), OdbcType.Int);
			ajux.CommandText = bv.axad(42972);
			ajux.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// Two commands are registered with ajvq under different keys. Their connection has
			// already been set above, and ajvq keeps them as the objects configured here.
			ajvq.SetInsertCommand(bv.axad(42904), ajuc);
			ajvq.SetInsertCommand(bv.axad(97040), ajuj);
			ajuw.CommandText = bv.axad(42894);
			// The size argument declares the maximum length of the bound string, here 15
			// characters for an NVarChar.
			ajuw.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);
			ajuv.CommandText = bv.axad(42591);
			ajuv.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// When piDatabase is 1, ajut and ajuu get one text form; any other value selects the
			// alternative. ajuu's two forms share every fragment except the last one (41265 versus
			// 41010).
			if (FrmMain.piDatabase == 1)
			{
				ajut.CommandText = bv.axad(317705);
				// FrmMain.pszFalse is joined into the SQL text rather than bound, so the text
				// keeps whatever value it has at this call.
				ajuu.CommandText = bv.axad(42660) + FrmMain.pszFalse + bv.axad(317929) + FrmMain.pszFalse + bv.axad(41265);
			}
			else
			{
				ajut.CommandText = bv.axad(317842);
				ajuu.CommandText = bv.axad(42660) + FrmMain.pszFalse + bv.axad(317929) + FrmMain.pszFalse + bv.axad(41010);
			}
			// The cutoff is computed once, here, from FrmMain.pdDate. It is a fixed 365 days back,
			// not one calendar year, so a span that crosses a leap day lands one day later than
			// the same date in the prior year. Later changes to pdDate do not reach these two
			// parameters unless their Value is set again.
			ajut.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			ajuu.Parameters.Add(bv.axad(41169), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			// Two parameters, bound in this order. ODBC binds parameters by position, not by name,
			// so the order of Add calls must match the placeholders in the command text.
			ajuh.CommandText = bv.axad(41184);
			ajuh.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajuh.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajtl.CommandText = bv.axad(1051431);
			ajtl.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajtm.CommandText = bv.axad(312735);
			ajtm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajtn.CommandText = bv.axad(43638);
			ajtn.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajtn.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// The text joins two pszFalse values into three fragments. The one NVarChar parameter,
			// keyed 18157, has length 13, the same length that key has in ajtp, ajtq, ajuf and
			// ajuz.
			ajto.CommandText = bv.axad(1062169) + FrmMain.pszFalse + bv.axad(313268) + FrmMain.pszFalse + bv.axad(312918);
			ajto.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			ajtv.CommandText = bv.axad(54771);
			ajtv.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajui.CommandText = bv.axad(54296);
			ajui.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			// ajth takes 36 parameters, from the NVarChar(10) keyed 36834 to the DateTime keyed
			// 36750. Because binding is positional, inserting or moving one shifts every value
			// after it.
			ajth.CommandText = bv.axad(1061993);
			ajth.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajth.Parameters.Add(bv.axad(18336), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(33032), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			ajth.Parameters.Add(bv.axad(16512), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(16555), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajth.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			ajth.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			ajth.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			ajth.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
			ajth.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajth.Parameters.Add(bv.axad(16602), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(16636), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(18874), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(17071), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(18322), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(53563), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			ajth.Parameters.Add(bv.axad(17250), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(17172), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 20);
			ajth.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			ajth.Parameters.Add(bv.axad(18361), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(19774), OdbcType.Double);
			ajth.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			ajth.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
			ajth.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
			ajth.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ajtk declares the same 36 parameters as ajth, in the same order and with the same
			// types and sizes, then appends the Int keyed 36886 as a 37th. A value filled into
			// position n of ajth fits position n of ajtk for n up to 36.
			ajtk.CommandText = bv.axad(1062520);
			ajtk.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajtk.Parameters.Add(bv.axad(18336), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(33032), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			ajtk.Parameters.Add(bv.axad(16512), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(16555), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajtk.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			ajtk.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			ajtk.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			ajtk.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
			ajtk.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajtk.Parameters.Add(bv.axad(16602), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(16636), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(18874), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(17071), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(18322), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(53563), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			ajtk.Parameters.Add(bv.axad(17250), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(17172), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 20);
			ajtk.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			ajtk.Parameters.Add(bv.axad(18361), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(19774), OdbcType.Double);
			ajtk.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			ajtk.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
			ajtk.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
			ajtk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajtk.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// A single Int parameter keyed 36886.
			ajtj.CommandText = bv.axad(54176);
			ajtj.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ajtp takes 57 parameters. One of them is an NVarChar of length 5000 (key 19669), the
			// largest declared in this method.
			ajtp.CommandText = bv.axad(1060865);
			ajtp.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajtp.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			ajtp.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			ajtp.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(16512), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(16555), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(20099), OdbcType.Int);
			ajtp.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
			ajtp.Parameters.Add(bv.axad(20122), OdbcType.Int);
			ajtp.Parameters.Add(bv.axad(16780), OdbcType.Bit);
			ajtp.Parameters.Add(bv.axad(57328), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(20221), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajtp.Parameters.Add(bv.axad(18120), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
			ajtp.Parameters.Add(bv.axad(57317), OdbcType.Double);
			// The widest string parameter in the method is declared here, with a size of 5000.
			ajtp.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
			ajtp.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(33326), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(18874), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			ajtp.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
			ajtp.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
			ajtp.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(20351), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
			ajtp.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(16723), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(20298), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(57232), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
			ajtp.Parameters.Add(bv.axad(17250), OdbcType.Double);
			ajtp.Parameters.Add(bv.axad(16814), OdbcType.Bit);
			ajtp.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
			ajtp.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
			ajtp.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
			ajtp.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
			ajtp.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
			ajtp.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
			ajtp.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
			ajtp.Parameters.Add(bv.axad(56926), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(56918), OdbcType.NVarChar, 15);
			ajtp.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ajtq takes 54 parameters and is not a positional copy of ajtp. It lacks 4345, 53712,
			// 56926 and 56918, and it ends with the Int keyed 36886. Its sixteenth parameter is
			// 18031, where ajtp has 4345, and in ajtp 18031 sits 22nd, just after the 5000-length
			// 19669. ajtq also places 16761 and 16723 before 20449, while ajtp places them later.
			// Values therefore have to be assigned per command and not copied by index.
			ajtq.CommandText = bv.axad(1064192);
			ajtq.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajtq.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			ajtq.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			ajtq.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(16512), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(16555), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(20099), OdbcType.Int);
			ajtq.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
			ajtq.Parameters.Add(bv.axad(20122), OdbcType.Int);
			ajtq.Parameters.Add(bv.axad(16780), OdbcType.Bit);
			ajtq.Parameters.Add(bv.axad(57328), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(20221), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajtq.Parameters.Add(bv.axad(18120), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
			ajtq.Parameters.Add(bv.axad(57317), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
			ajtq.Parameters.Add(bv.axad(33326), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(18874), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			ajtq.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(16723), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
			ajtq.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
			ajtq.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(20351), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
			ajtq.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(20298), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(57232), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
			ajtq.Parameters.Add(bv.axad(17250), OdbcType.Double);
			ajtq.Parameters.Add(bv.axad(16814), OdbcType.Bit);
			ajtq.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
			ajtq.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
			ajtq.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
			ajtq.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			ajtq.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
			ajtq.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
			ajtq.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
			ajtq.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
			ajtq.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajtq.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// One NVarChar(15) parameter keyed 18031, the same key and size used in ajuh, ajtl,
			// ajtn, ajth and others.
			ajtr.CommandText = bv.axad(549093);
			ajtr.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// Seven parameters. The key 50447 is declared as Bit here but as Double in ajue, and
			// each command's collection holds its own parameter objects, so the types do not
			// interact.
			ajtu.CommandText = bv.axad(1064654);
			ajtu.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajtu.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajtu.Parameters.Add(bv.axad(50454), OdbcType.DateTime, 0);
			ajtu.Parameters.Add(bv.axad(50447), OdbcType.Bit);
			ajtu.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajtu.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajtu.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ajtw receives only its parameter list in this method, 12 entries: a leading
			// NVarChar(10) keyed 36834, then mostly Double values, one DateTime (33037), the
			// DateTime keyed 36750 and the trailing Int.
			ajtw.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajtw.Parameters.Add(bv.axad(50663), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(93784), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(50576), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(93781), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(4160), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(33151), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(33055), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(33037), OdbcType.DateTime, 0);
			ajtw.Parameters.Add(bv.axad(50631), OdbcType.Double);
			ajtw.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajtw.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ajtx, ajty and ajtz all open with the same pair, an NVarChar(40) keyed 4542 and an
			// NVarChar(15) keyed 18279. ajtx has only these two parameters, ajty adds two Doubles,
			// and ajtz adds four Doubles and the trailing Int.
			ajtx.CommandText = bv.axad(50570);
			ajtx.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajtx.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajty.CommandText = bv.axad(313877);
			ajty.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajty.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajty.Parameters.Add(bv.axad(4160), OdbcType.Double);
			ajty.Parameters.Add(bv.axad(33151), OdbcType.Double);
			ajtz.CommandText = bv.axad(314108);
			ajtz.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajtz.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajtz.Parameters.Add(bv.axad(33151), OdbcType.Double);
			ajtz.Parameters.Add(bv.axad(51038), OdbcType.Double);
			ajtz.Parameters.Add(bv.axad(51031), OdbcType.Double);
			ajtz.Parameters.Add(bv.axad(51020), OdbcType.Double);
			ajtz.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ajub receives six parameters here and no command text, ending with the DateTime
			// 36750 and Int 36886 pair seen on several update-style lists above.
			ajub.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajub.Parameters.Add(bv.axad(51013), OdbcType.NVarChar, 15);
			ajub.Parameters.Add(bv.axad(51068), OdbcType.Double);
			ajub.Parameters.Add(bv.axad(51048), OdbcType.Double);
			ajub.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajub.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ajue takes 31 parameters. Its first six match ajth's, but it then puts 19815 ahead
			// of 4542 and differs from ajth after that, so the two lists are not interchangeable
			// by position.
			ajue.CommandText = bv.axad(1063241);
			ajue.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajue.Parameters.Add(bv.axad(18336), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(33032), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			ajue.Parameters.Add(bv.axad(16512), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(16555), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajue.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			ajue.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
			ajue.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajue.Parameters.Add(bv.axad(16602), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(16636), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(57592), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
			ajue.Parameters.Add(bv.axad(17250), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(17172), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
			ajue.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			ajue.Parameters.Add(bv.axad(18361), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			ajue.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(50447), OdbcType.Double);
			ajue.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			ajue.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(99872), OdbcType.NVarChar, 15);
			ajue.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ajuf takes 16 parameters. The key 42904 appears here as an NVarChar(15) parameter,
			// the same string that is used as ajuc's registration key on ajvq above.
			ajuf.CommandText = bv.axad(324750);
			ajuf.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajuf.Parameters.Add(bv.axad(50112), OdbcType.NVarChar, 15);
			ajuf.Parameters.Add(bv.axad(50172), OdbcType.NVarChar, 15);
			ajuf.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			ajuf.Parameters.Add(bv.axad(50154), OdbcType.DateTime, 0);
			ajuf.Parameters.Add(bv.axad(36464), OdbcType.NVarChar, 100);
			// No size is given for this NVarChar, so its length is not fixed by the declaration
			// but follows the value assigned later.
			ajuf.Parameters.Add(bv.axad(50144), OdbcType.NVarChar);
			ajuf.Parameters.Add(bv.axad(18336), OdbcType.Double);
			ajuf.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
			ajuf.Parameters.Add(bv.axad(50072), OdbcType.NVarChar, 15);
			ajuf.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			ajuf.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajuf.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			ajuf.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
			ajuf.Parameters.Add(bv.axad(49694), OdbcType.NVarChar, 2);
			ajuf.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// Nine parameters. Here 4525 is sized 50, while ajth, ajtk, ajue and ajuk size it at
			// 200.
			ajug.CommandText = bv.axad(49681);
			ajug.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajug.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			ajug.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 50);
			ajug.Parameters.Add(bv.axad(51048), OdbcType.Double);
			ajug.Parameters.Add(bv.axad(18336), OdbcType.Double);
			ajug.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			ajug.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
			ajug.Parameters.Add(bv.axad(16723), OdbcType.Double);
			ajug.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ajuk takes 29 parameters. Like ajue it places 19815 before 4542, but it keeps ajth's
			// 18471 and 18031 positions and sizes 53548 at 25 instead of ajth's 20.
			ajuk.CommandText = bv.axad(1063140);
			ajuk.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			ajuk.Parameters.Add(bv.axad(18336), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(33032), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			ajuk.Parameters.Add(bv.axad(16512), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(16555), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			ajuk.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			ajuk.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			ajuk.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			ajuk.Parameters.Add(bv.axad(16602), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(16636), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			ajuk.Parameters.Add(bv.axad(17250), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(17172), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
			ajuk.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			ajuk.Parameters.Add(bv.axad(18361), OdbcType.Double);
			ajuk.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			ajuk.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			ajuk.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(53712), OdbcType.NVarChar, 15);
			ajuk.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
			ajuk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ajum and ajul each join pszFalse into the text three times and share the fragment
			// 41229. Both take the same two DateTime parameters, 17551 then 17541, the pair also
			// used by ajuy and ajvi, so the two bounds must be assigned in that order.
			ajum.CommandText = bv.axad(1063444) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(317929) + FrmMain.pszFalse + bv.axad(323743);
			ajum.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			ajum.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
			ajul.CommandText = bv.axad(1058155) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(327033) + FrmMain.pszFalse + bv.axad(326938);
			ajul.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			ajul.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
			// This choice picks which FrmMain value is fixed into the text of ajuy and ajuz. If
			// pbDepartmentNo is false, or the user is a supervisor, pszSalesAuthority is used.
			// Only when pbDepartmentNo is true and pbIsSupervisor is false does pszDepartmentNo go
			// in instead.
			if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
			{
				ajuy.CommandText = bv.axad(1058686) + FrmMain.pszSalesAuthority + bv.axad(1056983);
				ajuz.CommandText = bv.axad(1056905) + FrmMain.pszSalesAuthority + bv.axad(1059880);
			}
			else
			{
				ajuy.CommandText = bv.axad(1060025) + FrmMain.pszDepartmentNo + bv.axad(320800);
				ajuz.CommandText = bv.axad(1059026) + FrmMain.pszDepartmentNo + bv.axad(1070123);
			}
			// The parameters are added after the branch, so both text forms of ajuy bind the same
			// 17551/17541 DateTime pair and both forms of ajuz bind the one NVarChar(13) keyed
			// 18157.
			ajuy.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			ajuy.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
			ajuz.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			// Two parameters, a Double keyed 18874 followed by the trailing Int.
			ajvb.CommandText = bv.axad(322611);
			ajvb.Parameters.Add(bv.axad(18874), OdbcType.Double);
			ajvb.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// Same test as for ajuy and ajuz. Here the non-supervisor department branch joins
			// psEmployee_id into the text, not pszDepartmentNo. ajvd gets no parameters in this
			// method, so everything that varies in its text is fixed at this call.
			if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
			{
				ajvd.CommandText = bv.axad(1070324) + FrmMain.pszFalse + bv.axad(321997) + FrmMain.pszSalesAuthority + bv.axad(322024);
			}
			else
			{
				ajvd.CommandText = bv.axad(1070324) + FrmMain.pszFalse + bv.axad(321978) + FrmMain.psEmployee_id + bv.axad(321954);
			}
			// Five parameters. The DateTime keyed 36750 sits third here instead of last.
			ajve.CommandText = bv.axad(988764);
			ajve.Parameters.Add(bv.axad(33350), OdbcType.Double);
			ajve.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
			ajve.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			ajve.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
			ajve.Parameters.Add(bv.axad(63693), OdbcType.NVarChar, 15);
			// piDatabase 1 selects a different opening fragment for ajvf. Both forms continue with
			// pszFalse and the shared fragment 51393, and both take the single DateTime keyed
			// 17979.
			if (FrmMain.piDatabase == 1)
			{
				ajvf.CommandText = bv.axad(52830) + FrmMain.pszFalse + bv.axad(51393);
			}
			else
			{
				ajvf.CommandText = bv.axad(51384) + FrmMain.pszFalse + bv.axad(51393);
			}
			ajvf.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			// The text of ajvg depends on whether FrmMain.psLanguage equals bv.axad(4583),
			// compared as an ordinary string equality. Either form ends with pszFalse and takes no
			// parameters.
			if (FrmMain.psLanguage == bv.axad(4583))
			{
				ajvg.CommandText = bv.axad(62928) + FrmMain.pszFalse;
			}
			else
			{
				ajvg.CommandText = bv.axad(62639) + FrmMain.pszFalse;
			}
			// ajvi is the last command configured and binds the same 17551/17541 DateTime pair as
			// ajum, ajul and ajuy.
			ajvi.CommandText = bv.axad(1069346);
			ajvi.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			ajvi.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
		}
    }
}
