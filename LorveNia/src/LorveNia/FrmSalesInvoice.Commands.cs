/*
 * Builds the form's database commands in one pass: each command is attached to the shared
 * FrmMain.ConnectionStd connection, given its command text and given a typed parameter list.
 * Several texts are put together at run time from FrmMain settings (piDatabase, pbDepartmentNo,
 * pbIsSupervisor, pbIsSOByLocation, psLanguage) and the form's bcw mode. Values such as pszFalse,
 * pszLocation, psEmployee_id and pszSalesAuthority are copied into the text when it is built.
 * Parameters are added in the order their placeholders appear, because the ODBC provider binds
 * them by position, not by name. Default values are fixed here, relative to FrmMain.pdDate.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraReports.Wizards3;
namespace LorveNia
{
	public partial class FrmSalesInvoice : MDIForm
	{
		/// <summary>
		/// Sets the connection, text and parameters of every command in one pass. It must run
		/// before any of these commands is executed. Each call to Parameters.Add appends to the
		/// existing list, so running it a second time on the same commands doubles every parameter
		/// list and breaks positional binding. All FrmMain values it reads are copied into texts
		/// and parameter values at call time. Changes to those settings, or to bcw, only take
		/// effect after this method runs again on fresh commands.
		/// </summary>
		private void PrepareCommands()
		{
			// Every command shares one connection object. Any command run on it joins whatever
			// state that connection is in, such as an open transaction.
			this.axz.Connection = FrmMain.ConnectionStd;
			this.aya.Connection = FrmMain.ConnectionStd;
			this.ayc.Connection = FrmMain.ConnectionStd;
			this.ayb.Connection = FrmMain.ConnectionStd;
			this.aye.Connection = FrmMain.ConnectionStd;
			this.ayd.Connection = FrmMain.ConnectionStd;
			this.ayf.Connection = FrmMain.ConnectionStd;
			this.ayg.Connection = FrmMain.ConnectionStd;
			this.ayh.Connection = FrmMain.ConnectionStd;
			this.ayi.Connection = FrmMain.ConnectionStd;
			this.ayj.Connection = FrmMain.ConnectionStd;
			this.ayk.Connection = FrmMain.ConnectionStd;
			this.ayl.Connection = FrmMain.ConnectionStd;
			this.aym.Connection = FrmMain.ConnectionStd;
			this.ayo.Connection = FrmMain.ConnectionStd;
			this.ayn.Connection = FrmMain.ConnectionStd;
			this.ayp.Connection = FrmMain.ConnectionStd;
			this.ayq.Connection = FrmMain.ConnectionStd;
			this.ayr.Connection = FrmMain.ConnectionStd;
			this.ays.Connection = FrmMain.ConnectionStd;
			this.ayt.Connection = FrmMain.ConnectionStd;
			this.ayu.Connection = FrmMain.ConnectionStd;
			this.ayv.Connection = FrmMain.ConnectionStd;
			this.ayw.Connection = FrmMain.ConnectionStd;
			this.ayx.Connection = FrmMain.ConnectionStd;
			this.ayy.Connection = FrmMain.ConnectionStd;
			this.ayz.Connection = FrmMain.ConnectionStd;
			this.aza.Connection = FrmMain.ConnectionStd;
			this.azb.Connection = FrmMain.ConnectionStd;
			this.azc.Connection = FrmMain.ConnectionStd;
			this.azd.Connection = FrmMain.ConnectionStd;
			this.aze.Connection = FrmMain.ConnectionStd;
			this.azf.Connection = FrmMain.ConnectionStd;
			this.azh.Connection = FrmMain.ConnectionStd;
			this.azg.Connection = FrmMain.ConnectionStd;
			this.azi.Connection = FrmMain.ConnectionStd;
			this.azj.Connection = FrmMain.ConnectionStd;
			this.azk.Connection = FrmMain.ConnectionStd;
			this.azl.Connection = FrmMain.ConnectionStd;
			this.azm.Connection = FrmMain.ConnectionStd;
			this.azo.Connection = FrmMain.ConnectionStd;
			this.azp.Connection = FrmMain.ConnectionStd;
			this.azn.Connection = FrmMain.ConnectionStd;
			this.azq.Connection = FrmMain.ConnectionStd;
			this.azr.Connection = FrmMain.ConnectionStd;
			this.azs.Connection = FrmMain.ConnectionStd;
			this.azt.Connection = FrmMain.ConnectionStd;
			this.azu.Connection = FrmMain.ConnectionStd;
			this.azv.Connection = FrmMain.ConnectionStd;
			this.azw.Connection = FrmMain.ConnectionStd;
			this.azx.Connection = FrmMain.ConnectionStd;
			this.azy.Connection = FrmMain.ConnectionStd;
			this.azz.Connection = FrmMain.ConnectionStd;
			this.baa.Connection = FrmMain.ConnectionStd;
			this.bab.Connection = FrmMain.ConnectionStd;
			this.bac.Connection = FrmMain.ConnectionStd;
			this.bad.Connection = FrmMain.ConnectionStd;
			this.bae.Connection = FrmMain.ConnectionStd;
			this.baf.Connection = FrmMain.ConnectionStd;
			this.bag.Connection = FrmMain.ConnectionStd;
			this.bah.Connection = FrmMain.ConnectionStd;
			this.bai.Connection = FrmMain.ConnectionStd;
			this.baj.Connection = FrmMain.ConnectionStd;
			this.bak.Connection = FrmMain.ConnectionStd;
			this.bal.Connection = FrmMain.ConnectionStd;
			this.ban.Connection = FrmMain.ConnectionStd;
			this.bam.Connection = FrmMain.ConnectionStd;
			this.bao.Connection = FrmMain.ConnectionStd;
			this.bap.Connection = FrmMain.ConnectionStd;
			this.baq.Connection = FrmMain.ConnectionStd;
			this.bar.Connection = FrmMain.ConnectionStd;
			this.bas.Connection = FrmMain.ConnectionStd;
			this.bat.Connection = FrmMain.ConnectionStd;
			this.bau.Connection = FrmMain.ConnectionStd;
			this.bav.Connection = FrmMain.ConnectionStd;
			this.baw.Connection = FrmMain.ConnectionStd;
			this.bax.Connection = FrmMain.ConnectionStd;
			this.bay.Connection = FrmMain.ConnectionStd;
			// From here on, the number passed to bv.axad picks the command text or parameter name
			// used. The same number gives the same name across commands, so 19073, 18031 and 36886
			// refer to the same parameter name wherever they appear.
			this.bay.CommandText = bv.axad(47400);
			// With ODBC, a parameter's position matters, not its name. The first parameter added
			// fills the first placeholder in the text, so new parameters must be inserted where
			// their placeholder sits.
			this.bay.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
			this.bax.CommandText = bv.axad(71373);
			this.bax.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.bax.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// 4542 is added here as VarChar with no size. Later commands add the same name as
			// NVarChar(40).
			this.baw.CommandText = bv.axad(71328);
			this.baw.Parameters.Add(bv.axad(4542), OdbcType.VarChar);
			// The Bit parameter is preset to false and is not reassigned in this method. The
			// command runs with false unless a caller sets the value before executing it.
			this.baw.Parameters.Add(bv.axad(69892), OdbcType.Bit).Value = false;
			// FrmMain.pszFalse is inserted directly into the command text, not passed as a
			// parameter. Its value at this moment becomes part of the SQL and does not follow
			// later changes.
			this.bas.CommandText = bv.axad(69939) + FrmMain.pszFalse + bv.axad(70118);
			this.bas.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			// bas, bat and bau each get this same two-character value preset for parameter 70021.
			// Only the remaining parameters need filling before execution.
			this.bas.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 2).Value = bv.axad(29791);
			// bat repeats bas's first two parameters, in the same order, then adds four more: two
			// strings, a Double and a Bit.
			this.bat.CommandText = bv.axad(70067);
			this.bat.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.bat.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 2).Value = bv.axad(29791);
			this.bat.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
			this.bat.Parameters.Add(bv.axad(49751), OdbcType.NVarChar, 20);
			this.bat.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.bat.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			// bau has the same six parameters as bat, in the same order, plus a trailing Int
			// 36886. The extra value fills the last placeholder in bau's text.
			this.bau.CommandText = bv.axad(69633);
			this.bau.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.bau.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 2).Value = bv.axad(29791);
			this.bau.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
			this.bau.Parameters.Add(bv.axad(49751), OdbcType.NVarChar, 20);
			this.bau.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.bau.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			this.bau.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// bav takes only the Int 36886 parameter. Several other commands (bad, azz, azx, ayb,
			// azd, azw, bam) also bind just that one Int, sometimes with other values placed
			// before it.
			this.bav.CommandText = bv.axad(69760);
			this.bav.Parameters.Add(bv.axad(36886), OdbcType.Int);
			this.baj.CommandText = bv.axad(70482);
			this.baj.Parameters.Add(bv.axad(4542), OdbcType.VarChar);
			// bag, bah and bai share the same leading text and pszFalse, and differ only in their
			// endings. bai gets no parameters, so its text must contain no placeholders.
			this.bag.CommandText = bv.axad(47615) + FrmMain.pszFalse + bv.axad(47325);
			this.bag.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 15);
			this.bah.CommandText = bv.axad(47615) + FrmMain.pszFalse + bv.axad(70497);
			this.bah.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 15);
			this.bai.CommandText = bv.axad(47615) + FrmMain.pszFalse + bv.axad(70443);
			this.bae.CommandText = bv.axad(70615);
			// The date parameter is preset to 30 days before FrmMain.pdDate, worked out once here.
			// If pdDate is later moved forward by 5 days, bae still uses the older cut-off, 35
			// days before the new pdDate.
			this.bae.Parameters.Add(bv.axad(40266), OdbcType.DateTime).Value = FrmMain.pdDate.AddDays(-30.0);
			this.bad.CommandText = bv.axad(42818);
			// The Bit parameter is preset to true. The Int 36886 after it has no value and must be
			// set by the caller before execution.
			this.bad.Parameters.Add(bv.axad(36219), OdbcType.Bit).Value = true;
			this.bad.Parameters.Add(bv.axad(36886), OdbcType.Int);
			this.bac.CommandText = bv.axad(70367);
			this.bac.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.azz.CommandText = bv.axad(42972);
			this.azz.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// bbq.SetInsertCommand is given ayw and azi together with two names. This method
			// assigns neither command any text or parameters, only their connection.
			this.bbq.SetInsertCommand(bv.axad(42904), this.ayw);
			this.bbq.SetInsertCommand(bv.axad(42899), this.azi);
			this.azy.CommandText = bv.axad(42894);
			this.azy.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);
			this.azx.CommandText = bv.axad(42591);
			this.azx.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// text and text2 are both overwritten in the branch below. The empty starting value is
			// never used.
			string text = "";
			string text2;
			// When orders are grouped by location, pszLocation goes between the surrounding
			// fragments. Otherwise psEmployee_id does. text is used in axw and axx, and text2 in
			// axy. Both use the same closing fragment 5791.
			if (FrmMain.pbIsSOByLocation)
			{
				text = bv.axad(30512) + FrmMain.pszLocation + bv.axad(5791);
				text2 = bv.axad(31127) + FrmMain.pszLocation + bv.axad(5791);
			}
			else
			{
				text = bv.axad(30503) + FrmMain.psEmployee_id + bv.axad(5791);
				text2 = bv.axad(31155) + FrmMain.psEmployee_id + bv.axad(5791);
			}
			// piDatabase equal to 1 picks one set of texts for axw and axy, and any other value
			// picks the other set. Within each set, the choice is made first on
			// department/supervisor rights, then on bcw.
			if (FrmMain.piDatabase == 1)
			{
				// Users not bound to a department, and supervisors, get texts filtered by
				// pszSalesAuthority. Department-bound non-supervisors get texts filtered by the
				// text or text2 built above.
				if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
				{
					// bcw equal to 1 has its own axw and axy texts. Modes 5 and all others share
					// one axy text, and their axw texts differ in a single fragment.
					if (this.bcw == 1)
					{
						this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(71942) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(72174) + FrmMain.pszFalse + bv.axad(72126) + FrmMain.pszSalesAuthority + bv.axad(1443);
						this.axy.CommandText = bv.axad(71770) + FrmMain.pszSalesAuthority;
					}
					else
					{
						// Mode 5 and the default differ only in the fragment after the second
						// pszFalse: 66927 here versus 38587 below. Everything else in the string
						// is identical.
						if (this.bcw == 5)
						{
							this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(47040) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(66927) + FrmMain.pszFalse + bv.axad(66876) + FrmMain.pszSalesAuthority + bv.axad(1443);
						}
						else
						{
							this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(47040) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(38587) + FrmMain.pszFalse + bv.axad(66876) + FrmMain.pszSalesAuthority + bv.axad(1443);
						}
						// This axy text covers bcw 5 and every value other than 1, so it is set
						// after the inner if/else, not inside it.
						this.axy.CommandText = bv.axad(67038) + FrmMain.pszSalesAuthority;
					}
				}
				else if (this.bcw == 1)
				{
					// Example: with pbIsSOByLocation true, text is
					// axad(30512)+pszLocation+axad(5791). It is placed between fragments 37146 and
					// 37178, followed by a third pszFalse and the closing fragment 65820.
					this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(67255) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(37146) + text + bv.axad(37178) + FrmMain.pszFalse + bv.axad(65820);
					this.axy.CommandText = bv.axad(65827) + text2 + bv.axad(66269);
				}
				else
				{
					// Same mode split as the supervisor branch, except that here mode 5 uses 68948
					// and the default uses 37146 in front of text.
					if (this.bcw == 5)
					{
						this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(66286) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(68948) + text + bv.axad(37178) + FrmMain.pszFalse + bv.axad(65820);
					}
					else
					{
						this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(66286) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(37146) + text + bv.axad(37178) + FrmMain.pszFalse + bv.axad(65820);
					}
					// Worked case: piDatabase 1, department-bound non-supervisor, bcw 5. axw uses
					// fragment 68948, and axy becomes axad(68980)+text2+axad(69125).
					this.axy.CommandText = bv.axad(68980) + text2 + bv.axad(69125);
				}
			}
			else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
			{
				// The same three-way bcw split as when piDatabase is 1. Supervisor texts here end
				// with 69318 and pszSalesAuthority, and axy starts with 69273 or 68178.
				if (this.bcw == 1)
				{
					this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(67255) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(72174) + FrmMain.pszFalse + bv.axad(69318) + FrmMain.pszSalesAuthority + bv.axad(1443);
					this.axy.CommandText = bv.axad(69273) + FrmMain.pszSalesAuthority;
				}
				else
				{
					if (this.bcw == 5)
					{
						this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(66286) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(66927) + FrmMain.pszFalse + bv.axad(69318) + FrmMain.pszSalesAuthority + bv.axad(1443);
					}
					else
					{
						this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(66286) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(38587) + FrmMain.pszFalse + bv.axad(69318) + FrmMain.pszSalesAuthority + bv.axad(1443);
					}
					this.axy.CommandText = bv.axad(68178) + FrmMain.pszSalesAuthority;
				}
			}
			else if (this.bcw == 1)
			{
				// Same layout as the department branch when piDatabase is 1. Only the closing
				// fragments differ: 79834 for axw and, for axy, 79847 here or 79776 below.
				this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(67255) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(37146) + text + bv.axad(37178) + FrmMain.pszFalse + bv.axad(79834);
				this.axy.CommandText = bv.axad(65827) + text2 + bv.axad(79847);
			}
			else
			{
				// Mode 5 again swaps 37146 for 68948 in front of text. The default keeps 37146.
				if (this.bcw == 5)
				{
					this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(66286) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(68948) + text + bv.axad(37178) + FrmMain.pszFalse + bv.axad(79834);
				}
				else
				{
					this.axw.CommandText = bv.axad(70380) + FrmMain.pszDistinctCustomer + bv.axad(66286) + FrmMain.pszFalse + bv.axad(47017) + FrmMain.pszFalse + bv.axad(37146) + text + bv.axad(37178) + FrmMain.pszFalse + bv.axad(79834);
				}
				this.axy.CommandText = bv.axad(68980) + text2 + bv.axad(79776);
			}
			// Whatever text was picked above, axw and axy get their date parameters through
			// axt.SetParameter, so every branch's text must use the same placeholders in this
			// order.
			this.axt.SetParameter(this.axw, bv.axad(17979), DbType.DateTime, 0);
			// The lookup by name only finds the parameter if SetParameter added it under exactly
			// this name. The value is fixed at 30 days before FrmMain.pdDate.
			this.axw.Parameters[bv.axad(17979)].Value = FrmMain.pdDate.AddDays(-30.0);
			// axy gets two DateTime parameters, 17551 then 17541, in that order. No value is set
			// here, so the caller must fill both before execution.
			this.axt.SetParameter(this.axy, bv.axad(17551), DbType.DateTime, 0);
			this.axt.SetParameter(this.axy, bv.axad(17541), DbType.DateTime, 0);
			// axx follows the same database and department/supervisor split as axw. Supervisors,
			// or users without department binding, are filtered by pszSalesAuthority. Others are
			// filtered by text. bcw is not used.
			if (FrmMain.piDatabase == 1)
			{
				if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
				{
					this.axx.CommandText = bv.axad(79389) + FrmMain.pszSalesAuthority + bv.axad(45681);
				}
				else
				{
					this.axx.CommandText = bv.axad(78590) + text + bv.axad(81553);
				}
			}
			else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
			{
				this.axx.CommandText = bv.axad(80221) + FrmMain.pszSalesAuthority + bv.axad(45681);
			}
			else
			{
				this.axx.CommandText = bv.axad(75056) + text + bv.axad(74234);
			}
			// As with axw, the parameter added through axt.SetParameter is then looked up by name
			// and preset to 30 days before pdDate.
			this.axt.SetParameter(this.axx, bv.axad(32655), DbType.DateTime, 0);
			this.axx.Parameters[bv.axad(32655)].Value = FrmMain.pdDate.AddDays(-30.0);
			// bcw decides which of azt, azu and azv get text. Mode 2 sets all three. Mode 1 sets
			// only azt. Mode 3 sets azt and copies that text into azv. Any other mode assigns none
			// of the three here.
			if (this.bcw == 2)
			{
				if (FrmMain.piDatabase == 1)
				{
					this.azt.CommandText = bv.axad(74169);
					this.azu.CommandText = bv.axad(73753);
					// azv's text has pszFalse inserted three times. The two database variants
					// share every fragment except the closing one: 41265 here, 41010 below.
					this.azv.CommandText = string.Concat(new string[]
					{
						bv.axad(42660),
						FrmMain.pszFalse,
						bv.axad(41241),
						FrmMain.pszFalse,
						bv.axad(41229),
						FrmMain.pszFalse,
						bv.axad(41265)
					});
				}
				else
				{
					this.azt.CommandText = bv.axad(73983);
					this.azu.CommandText = bv.axad(74577);
					this.azv.CommandText = string.Concat(new string[]
					{
						bv.axad(42660),
						FrmMain.pszFalse,
						bv.axad(41241),
						FrmMain.pszFalse,
						bv.axad(41229),
						FrmMain.pszFalse,
						bv.axad(41010)
					});
				}
			}
			else if (this.bcw == 1)
			{
				// In mode 1, azt's text depends on the department setting. Department-bound users
				// get a filter built from one value, picked in order of priority: employee id if
				// pbIsSONumberBySales, else location if pbIsSOByLocation, else pszDepartmentNo.
				if (FrmMain.piDatabase == 1)
				{
					if (FrmMain.pbDepartmentNo)
					{
						// pbIsSONumberBySales is checked before pbIsSOByLocation. If both are
						// true, the employee id is used and the location is ignored.
						if (FrmMain.pbIsSONumberBySales)
						{
							this.azt.CommandText = bv.axad(74537) + FrmMain.psEmployee_id + bv.axad(74653);
						}
						else if (FrmMain.pbIsSOByLocation)
						{
							this.azt.CommandText = bv.axad(74686) + FrmMain.pszLocation + bv.axad(74653);
						}
						else
						{
							this.azt.CommandText = bv.axad(74337) + FrmMain.pszDepartmentNo + bv.axad(74653);
						}
					}
					else
					{
						// Without department binding, azt gets a fixed text with no inserted
						// value.
						this.azt.CommandText = bv.axad(74442);
					}
				}
				else if (FrmMain.pbDepartmentNo)
				{
					if (FrmMain.pbIsSONumberBySales)
					{
						this.azt.CommandText = bv.axad(74537) + FrmMain.psEmployee_id + bv.axad(74421);
					}
					else if (FrmMain.pbIsSOByLocation)
					{
						this.azt.CommandText = bv.axad(74686) + FrmMain.pszLocation + bv.axad(74421);
					}
					else
					{
						this.azt.CommandText = bv.axad(74337) + FrmMain.pszDepartmentNo + bv.axad(74421);
					}
				}
				else
				{
					// Non-department fallback for databases other than 1.
					this.azt.CommandText = bv.axad(77128);
				}
			}
			else if (this.bcw == 3)
			{
				if (FrmMain.piDatabase == 1)
				{
					this.azt.CommandText = bv.axad(77101);
					// azv receives the same text as azt. The two commands therefore also need the
					// same placeholders, but they are bound with different parameter names on the
					// lines below.
					this.azv.CommandText = this.azt.CommandText;
				}
				else
				{
					this.azt.CommandText = bv.axad(77241);
					this.azv.CommandText = this.azt.CommandText;
				}
			}
			// The parameters on azt, azu and azv are added whatever bcw is. Each is preset to 365
			// days before FrmMain.pdDate, worked out once here.
			this.azt.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			this.azu.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			this.azv.Parameters.Add(bv.axad(41169), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			// ayd's 18157 parameter is declared as NVarChar(13), while bag declares the same name
			// as NVarChar(15).
			this.ayd.CommandText = bv.axad(76815);
			this.ayd.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			this.azg.CommandText = bv.axad(41184);
			this.azg.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.azg.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// Only axv's text depends on the database setting. Its single String(15) parameter
			// 18031 is then added through axt.SetParameter, as for axw and axx.
			if (FrmMain.piDatabase == 1)
			{
				this.axv.CommandText = bv.axad(76963);
			}
			else
			{
				this.axv.CommandText = bv.axad(77498);
			}
			this.axt.SetParameter(this.axv, bv.axad(18031), DbType.String, 15);
			this.baf.CommandText = bv.axad(75924);
			this.baf.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.aye.CommandText = bv.axad(76320);
			this.aye.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// ayf, ayg, ayh and ayi all begin with the NVarChar(40) 4542 parameter, then add zero
			// to two further values. Each list's order matches its own text.
			this.ayf.CommandText = bv.axad(43016);
			this.ayf.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayg.CommandText = bv.axad(43822);
			this.ayg.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayg.Parameters.Add(bv.axad(43905), OdbcType.NVarChar, 15);
			this.ayg.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			this.ayh.CommandText = bv.axad(43964);
			this.ayh.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayh.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			this.ayi.CommandText = bv.axad(43638);
			this.ayi.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayi.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// pszFalse is inserted twice into ayj's text. Its only placeholder is the 4542 value.
			this.ayj.CommandText = bv.axad(87148) + FrmMain.pszFalse + bv.axad(54561) + FrmMain.pszFalse + bv.axad(54722);
			this.ayj.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayp.CommandText = bv.axad(54771);
			this.ayp.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.azh.CommandText = bv.axad(54296);
			this.azh.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			// axz has a long positional list: 40 parameters here, with none given a default. The
			// caller must fill every one, in the order added, before execution. Inserting a new
			// one anywhere but at its placeholder's position shifts all values after it.
			this.axz.CommandText = bv.axad(87966);
			this.axz.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.axz.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(33032), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			this.axz.Parameters.Add(bv.axad(16512), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(16555), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.axz.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			this.axz.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			this.axz.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			this.axz.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
			this.axz.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.axz.Parameters.Add(bv.axad(16602), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(16636), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(18874), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(17071), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(18322), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(53563), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			this.axz.Parameters.Add(bv.axad(17250), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(17172), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
			this.axz.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			this.axz.Parameters.Add(bv.axad(18361), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(19774), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			this.axz.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			this.axz.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			// axz has this Bit parameter 52473 between 17979 and 33656. ayc's otherwise identical
			// list leaves it out.
			this.axz.Parameters.Add(bv.axad(52473), OdbcType.Bit);
			this.axz.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
			this.axz.Parameters.Add(bv.axad(33650), OdbcType.Double);
			this.axz.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			this.axz.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ayc repeats axz's list in the same order, except that it leaves out the 52473 Bit.
			// It also ends with an extra Int 36886, which fills ayc's final placeholder.
			this.ayc.CommandText = bv.axad(86402);
			this.ayc.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayc.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(33032), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			this.ayc.Parameters.Add(bv.axad(16512), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(16555), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayc.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			this.ayc.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			this.ayc.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			this.ayc.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
			this.ayc.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.ayc.Parameters.Add(bv.axad(16602), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(16636), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(18874), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(17071), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(18322), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(53563), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			this.ayc.Parameters.Add(bv.axad(17250), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(17172), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
			this.ayc.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			this.ayc.Parameters.Add(bv.axad(18361), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(19774), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			this.ayc.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			this.ayc.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			this.ayc.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 50);
			this.ayc.Parameters.Add(bv.axad(33650), OdbcType.Double);
			this.ayc.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			this.ayc.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// This trailing Int is the only parameter ayc has that axz lacks.
			this.ayc.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// bar binds a Double 16602 followed by the Int 36886.
			this.bar.CommandText = bv.axad(86647);
			this.bar.Parameters.Add(bv.axad(16602), OdbcType.Double);
			this.bar.Parameters.Add(bv.axad(36886), OdbcType.Int);
			this.ayb.CommandText = bv.axad(54176);
			this.ayb.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ayk has a long list of positional parameters with mixed types and sizes. The 19669
			// NVarChar is declared with size 5000, far larger than the others.
			this.ayk.CommandText = bv.axad(86532);
			this.ayk.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayk.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			this.ayk.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			this.ayk.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(16512), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(16555), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(20099), OdbcType.Int);
			this.ayk.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(20122), OdbcType.Int);
			this.ayk.Parameters.Add(bv.axad(16780), OdbcType.Bit);
			this.ayk.Parameters.Add(bv.axad(57328), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(20221), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.ayk.Parameters.Add(bv.axad(18120), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(33350), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(57317), OdbcType.Double);
			// In ayk, 18031 comes after 19669. In ayl it comes right after 4345. The two lists
			// share most names but not one order.
			this.ayk.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
			this.ayk.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(33326), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(18874), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(17071), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			this.ayk.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
			this.ayk.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
			this.ayk.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(20351), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
			// ayk puts 19073 after 20372. ayl puts it after 20148.
			this.ayk.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(20298), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(57232), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
			this.ayk.Parameters.Add(bv.axad(35853), OdbcType.NVarChar, 100);
			this.ayk.Parameters.Add(bv.axad(35865), OdbcType.NVarChar, 100);
			this.ayk.Parameters.Add(bv.axad(17250), OdbcType.Double);
			this.ayk.Parameters.Add(bv.axad(16814), OdbcType.Bit);
			this.ayk.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
			this.ayk.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
			this.ayk.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(16723), OdbcType.Double);
			// This Bit 57230 appears only in ayk's list, not in ayl's.
			this.ayk.Parameters.Add(bv.axad(57230), OdbcType.Bit);
			this.ayk.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
			this.ayk.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(18210), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(57223), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
			this.ayk.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
			this.ayk.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
			// ayk ends with three NVarChar(15) values, 59886, 56926 and 56918, then 36750. ayl
			// keeps only 59886, then adds a closing Int 36886.
			this.ayk.Parameters.Add(bv.axad(59886), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(56926), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(56918), OdbcType.NVarChar, 15);
			this.ayk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ayl shares most of ayk's parameters but in a different order, so the two lists
			// cannot be filled by one shared routine that walks them by index. The differences are
			// where 18031 and 19073 sit, no 57230 or 56926/56918, and a closing Int 36886.
			this.ayl.CommandText = bv.axad(90023);
			this.ayl.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayl.Parameters.Add(bv.axad(57337), OdbcType.Bit);
			this.ayl.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			this.ayl.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(16512), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(16555), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(20099), OdbcType.Int);
			this.ayl.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(20122), OdbcType.Int);
			this.ayl.Parameters.Add(bv.axad(16780), OdbcType.Bit);
			this.ayl.Parameters.Add(bv.axad(57328), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(20221), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.ayl.Parameters.Add(bv.axad(18120), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(33350), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(57317), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
			this.ayl.Parameters.Add(bv.axad(33326), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(18874), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(17071), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			this.ayl.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
			this.ayl.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
			this.ayl.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(20351), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
			this.ayl.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(20298), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(57232), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
			this.ayl.Parameters.Add(bv.axad(35853), OdbcType.NVarChar, 100);
			this.ayl.Parameters.Add(bv.axad(35865), OdbcType.NVarChar, 100);
			this.ayl.Parameters.Add(bv.axad(17250), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(16814), OdbcType.Bit);
			this.ayl.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
			this.ayl.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
			this.ayl.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(16723), OdbcType.Double);
			this.ayl.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
			this.ayl.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(18210), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(57223), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
			this.ayl.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
			this.ayl.Parameters.Add(bv.axad(59886), OdbcType.NVarChar, 15);
			this.ayl.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.ayl.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// aym takes just the customer-style 18031 String(15), as do bac, baf, aye and baq.
			this.aym.CommandText = bv.axad(88997);
			this.aym.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// ayo binds a ten-character string, 18031, a DateTime, a Bit, the 36750 DateTime, and
			// finally the Int 36886.
			this.ayo.CommandText = bv.axad(55939);
			this.ayo.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayo.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.ayo.Parameters.Add(bv.axad(50454), OdbcType.DateTime, 0);
			this.ayo.Parameters.Add(bv.axad(50447), OdbcType.Bit);
			this.ayo.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.ayo.Parameters.Add(bv.axad(36886), OdbcType.Int);
			this.baq.CommandText = bv.axad(50432);
			this.baq.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// ayq gets only parameters in this method: ten values, ending with 33151 and 4542. Its
			// text must use ten placeholders in this order.
			this.ayq.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayq.Parameters.Add(bv.axad(33032), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(50638), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(50631), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(4160), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(50684), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(50677), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.ayq.Parameters.Add(bv.axad(33151), OdbcType.Double);
			this.ayq.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			// ayr, likewise, gets only parameters here. There are eight, with the Int 36886 last.
			this.ayr.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayr.Parameters.Add(bv.axad(50663), OdbcType.Double);
			this.ayr.Parameters.Add(bv.axad(50576), OdbcType.Double);
			this.ayr.Parameters.Add(bv.axad(4160), OdbcType.Double);
			this.ayr.Parameters.Add(bv.axad(33055), OdbcType.Double);
			this.ayr.Parameters.Add(bv.axad(50631), OdbcType.Double);
			this.ayr.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.ayr.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ays, ayt and ayu all start with 4542 then 18279. ayt adds two Doubles, and ayu adds
			// four Doubles and the Int 36886.
			this.ays.CommandText = bv.axad(50570);
			this.ays.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ays.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ayt.CommandText = bv.axad(50275);
			this.ayt.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayt.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ayt.Parameters.Add(bv.axad(4160), OdbcType.Double);
			this.ayt.Parameters.Add(bv.axad(33151), OdbcType.Double);
			this.ayu.CommandText = bv.axad(50389);
			this.ayu.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayu.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ayu.Parameters.Add(bv.axad(33151), OdbcType.Double);
			this.ayu.Parameters.Add(bv.axad(51038), OdbcType.Double);
			this.ayu.Parameters.Add(bv.axad(51031), OdbcType.Double);
			this.ayu.Parameters.Add(bv.axad(51020), OdbcType.Double);
			this.ayu.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ayx also gets only parameters in this method, six of them, ending with 36750 and
			// 36886.
			this.ayx.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ayx.Parameters.Add(bv.axad(51013), OdbcType.NVarChar, 15);
			this.ayx.Parameters.Add(bv.axad(51068), OdbcType.Double);
			this.ayx.Parameters.Add(bv.axad(51048), OdbcType.Double);
			this.ayx.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.ayx.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// ayy and ayz use the same trailing fragment 51135 around pszFalse. ayz adds a second
			// parameter, 17936.
			this.ayy.CommandText = bv.axad(51040) + FrmMain.pszFalse + bv.axad(51135);
			this.ayy.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayz.CommandText = bv.axad(51116) + FrmMain.pszFalse + bv.axad(51135);
			this.ayz.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ayz.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			// aza's text ends with pszFalse itself, with no fragment after it.
			this.aza.CommandText = bv.axad(50914) + FrmMain.pszFalse;
			this.aza.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.aza.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			this.azd.CommandText = bv.axad(49463);
			this.azd.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// azc binds two Doubles, then the Int 36886.
			this.azc.CommandText = bv.axad(49633);
			this.azc.Parameters.Add(bv.axad(49237), OdbcType.Double);
			this.azc.Parameters.Add(bv.axad(49231), OdbcType.Double);
			this.azc.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// aze has a 28-parameter list mixing strings of sizes 1 to 100, Doubles, a Bit and
			// DateTimes. 36750 is last.
			this.aze.CommandText = bv.axad(83267);
			this.aze.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.aze.Parameters.Add(bv.axad(50112), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(50172), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			this.aze.Parameters.Add(bv.axad(50154), OdbcType.DateTime, 0);
			this.aze.Parameters.Add(bv.axad(36464), OdbcType.NVarChar, 100);
			this.aze.Parameters.Add(bv.axad(50144), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.aze.Parameters.Add(bv.axad(19628), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(50072), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			this.aze.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.aze.Parameters.Add(bv.axad(50058), OdbcType.Double);
			this.aze.Parameters.Add(bv.axad(50050), OdbcType.Double);
			this.aze.Parameters.Add(bv.axad(50108), OdbcType.Double);
			this.aze.Parameters.Add(bv.axad(50100), OdbcType.Double);
			this.aze.Parameters.Add(bv.axad(50093), OdbcType.Double);
			this.aze.Parameters.Add(bv.axad(49753), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(49751), OdbcType.NVarChar, 20);
			this.aze.Parameters.Add(bv.axad(49728), OdbcType.NVarChar, 20);
			this.aze.Parameters.Add(bv.axad(49787), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(49783), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			this.aze.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
			this.aze.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
			this.aze.Parameters.Add(bv.axad(49694), OdbcType.NVarChar, 2);
			this.aze.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// azf shares the name 42904 with the first bbq.SetInsertCommand call above. Here it is
			// an NVarChar(15) parameter.
			this.azf.CommandText = bv.axad(49681);
			this.azf.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.azf.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			this.azf.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 100);
			this.azf.Parameters.Add(bv.axad(51048), OdbcType.Double);
			this.azf.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.azf.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			this.azf.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 25);
			this.azf.Parameters.Add(bv.axad(16723), OdbcType.Double);
			this.azf.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// azj uses many of axz's names, but in a different order and with fewer entries, for
			// example 19815 and 19751 come right after 16555. It needs its own positional filling.
			this.azj.CommandText = bv.axad(83149);
			this.azj.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.azj.Parameters.Add(bv.axad(18336), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(33032), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
			this.azj.Parameters.Add(bv.axad(16512), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(16555), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(19751), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.azj.Parameters.Add(bv.axad(53514), OdbcType.Bit);
			this.azj.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
			this.azj.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.azj.Parameters.Add(bv.axad(16602), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(16636), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
			this.azj.Parameters.Add(bv.axad(17250), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(17172), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
			this.azj.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(53722), OdbcType.Bit);
			this.azj.Parameters.Add(bv.axad(18361), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
			this.azj.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(18210), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
			this.azj.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
			this.azj.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			// 33656 is added with no size here, while axz and ayc declare it as NVarChar(50).
			this.azj.Parameters.Add(bv.axad(33656), OdbcType.NVarChar);
			this.azj.Parameters.Add(bv.axad(52465), OdbcType.Double);
			this.azj.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// azk binds two Doubles followed by 4542.
			this.azk.CommandText = bv.axad(52463);
			this.azk.Parameters.Add(bv.axad(53073), OdbcType.Double);
			this.azk.Parameters.Add(bv.axad(53068), OdbcType.Double);
			this.azk.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			// azl and azm take the same four parameters in different orders. azl has 36750 last,
			// while azm has it second, so values meant for one command must not be copied into the
			// other by position.
			this.azl.CommandText = bv.axad(53115);
			this.azl.Parameters.Add(bv.axad(18361), OdbcType.Double);
			this.azl.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.azl.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			this.azl.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.azm.CommandText = bv.axad(53026);
			this.azm.Parameters.Add(bv.axad(18361), OdbcType.Double);
			this.azm.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.azm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.azm.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			// azw, like azz and bav, binds only the Int 36886.
			this.azw.CommandText = bv.axad(53135);
			this.azw.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// baa's text depends on the database setting, with pszFalse inserted between two
			// fragments. Both variants end with 51393 and take the DateTime 17979 as their only
			// parameter.
			if (FrmMain.piDatabase == 1)
			{
				this.baa.CommandText = bv.axad(52830) + FrmMain.pszFalse + bv.axad(51393);
			}
			else
			{
				this.baa.CommandText = bv.axad(51384) + FrmMain.pszFalse + bv.axad(51393);
			}
			this.baa.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
			// bab's text is picked by comparing FrmMain.psLanguage with one fixed value. Any other
			// language gets the second text. Both variants end with pszFalse and take no
			// parameters.
			if (FrmMain.psLanguage == bv.axad(4583))
			{
				this.bab.CommandText = bv.axad(62928) + FrmMain.pszFalse;
			}
			else
			{
				this.bab.CommandText = bv.axad(62639) + FrmMain.pszFalse;
			}
			// bak and bal each wrap pszFalse between two fragments and take a single string
			// parameter.
			this.bak.CommandText = bv.axad(83479) + FrmMain.pszFalse + bv.axad(82414);
			this.bak.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.bal.CommandText = bv.axad(82337) + FrmMain.pszFalse + bv.axad(82073);
			this.bal.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			// bao binds 14 parameters. Among them 32867 is declared as NVarChar(25), unlike bay
			// and ayk where the same name is NVarChar(15). 70021 is declared here as NVarChar(1),
			// not the NVarChar(2) used by bas, bat and bau.
			this.bao.CommandText = bv.axad(82108);
			this.bao.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.bao.Parameters.Add(bv.axad(33032), OdbcType.Double);
			this.bao.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.bao.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.bao.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0);
			this.bao.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.bao.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 25);
			this.bao.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.bao.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
			this.bao.Parameters.Add(bv.axad(16602), OdbcType.Double);
			this.bao.Parameters.Add(bv.axad(70930), OdbcType.Double);
			this.bao.Parameters.Add(bv.axad(82847), OdbcType.Int);
			this.bao.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 1);
			this.bao.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			// ban repeats bao's 14 parameters in the same order and adds a trailing Int 36886.
			// That is the same pattern as axz/ayc and bat/bau.
			this.ban.CommandText = bv.axad(82837);
			this.ban.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			this.ban.Parameters.Add(bv.axad(33032), OdbcType.Double);
			this.ban.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			this.ban.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
			this.ban.Parameters.Add(bv.axad(36002), OdbcType.DateTime, 0);
			this.ban.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			this.ban.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 25);
			this.ban.Parameters.Add(bv.axad(36219), OdbcType.Bit);
			this.ban.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
			this.ban.Parameters.Add(bv.axad(16602), OdbcType.Double);
			this.ban.Parameters.Add(bv.axad(70930), OdbcType.Double);
			this.ban.Parameters.Add(bv.axad(82847), OdbcType.Int);
			this.ban.Parameters.Add(bv.axad(70021), OdbcType.NVarChar, 1);
			this.ban.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			this.ban.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// bap binds two Doubles, then the Int 36886.
			this.bap.CommandText = bv.axad(82582);
			this.bap.Parameters.Add(bv.axad(70930), OdbcType.Double);
			this.bap.Parameters.Add(bv.axad(85361), OdbcType.Double);
			this.bap.Parameters.Add(bv.axad(36886), OdbcType.Int);
			// bam is the last command set up, and takes only the Int 36886. Nothing here presets
			// it, so the caller must assign it before each execution.
			this.bam.CommandText = bv.axad(85346);
			this.bam.Parameters.Add(bv.axad(36886), OdbcType.Int);
		}
	}
}
