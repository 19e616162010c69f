/*
 * Prepares the form's ODBC commands before any of them runs. Each command gets
 * FrmMain.ConnectionStd as its connection, a CommandText built from bv.axad values, and an ordered
 * list of typed parameters. Several texts are picked from global settings at this moment
 * (FrmMain.piDatabase, FrmMain.pbDepartmentNo with FrmMain.pbIsSupervisor, and
 * FrmMain.psLanguage), and some have FrmMain.pszDepartmentNo or FrmMain.pszFalse joined into them,
 * so those settings must be final before this runs. Only three parameters get a value here; the
 * code that executes a command fills in the rest first.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrder : MDIForm
    {
        /// <summary>
        /// Builds every text once. A later change to FrmMain.piDatabase, FrmMain.pbDepartmentNo,
        /// FrmMain.pbIsSupervisor, FrmMain.psLanguage, FrmMain.pszDepartmentNo, FrmMain.pszFalse or
        /// FrmMain.pdDate does not reach these commands unless this method runs again. Adding
        /// parameters a second time to the same command objects would append duplicates after the
        /// existing ones.
        /// </summary>
        private void InitializeCommands()
        {
            // aevp, aevr and aevq are not in this list. Their text is chosen further down, and
            // their parameters are added through dbFactory.SetParameter.
            this.aevs.Connection = FrmMain.ConnectionStd;
            // Each assignment stores the object FrmMain.ConnectionStd holds right now. If
            // ConnectionStd is later replaced, these commands keep the earlier object, so this
            // method must run after the shared connection is in place. Only the Connection
            // property is set here; no connection is opened.
            this.aevu.Connection = FrmMain.ConnectionStd;
            this.aevt.Connection = FrmMain.ConnectionStd;
            this.aevv.Connection = FrmMain.ConnectionStd;
            this.aevw.Connection = FrmMain.ConnectionStd;
            this.aevx.Connection = FrmMain.ConnectionStd;
            this.aevy.Connection = FrmMain.ConnectionStd;
            this.aevz.Connection = FrmMain.ConnectionStd;
            this.aewa.Connection = FrmMain.ConnectionStd;
            this.aewb.Connection = FrmMain.ConnectionStd;
            this.cmPOInventory1.Connection = FrmMain.ConnectionStd;
            this.aewe.Connection = FrmMain.ConnectionStd;
            this.cmPOInventory.Connection = FrmMain.ConnectionStd;
            this.cmPOCS.Connection = FrmMain.ConnectionStd;
            this.cmPOReadInventory.Connection = FrmMain.ConnectionStd;
            this.cmPOReadLocation.Connection = FrmMain.ConnectionStd;
            this.aewg.Connection = FrmMain.ConnectionStd;
            this.aewm.Connection = FrmMain.ConnectionStd;
            this.aewh.Connection = FrmMain.ConnectionStd;
            this.aewi.Connection = FrmMain.ConnectionStd;
            this.aewj.Connection = FrmMain.ConnectionStd;
            this.aewn.Connection = FrmMain.ConnectionStd;
            this.aewo.Connection = FrmMain.ConnectionStd;
            this.aewp.Connection = FrmMain.ConnectionStd;
            // OdbcCommand binds parameters by position to the ? markers in its text and does not
            // match them by name. The order of each Parameters.Add sequence below must therefore
            // follow the marker order in the matching text, and the names serve only for lookup in
            // code.
            this.aewp.CommandText = bv.axad(70482);
            this.aewp.Parameters.Add(bv.axad(4542), OdbcType.VarChar);
            this.aewo.CommandText = bv.axad(71328);
            this.aewo.Parameters.Add(bv.axad(4542), OdbcType.VarChar);
            // This Bit parameter starts at false, so callers that fill in only the VarChar value
            // still send a defined flag. Apart from this one and the two dates set for aewg and
            // aevr, no parameter gets a value in this method.
            this.aewo.Parameters.Add(bv.axad(69892), OdbcType.Bit).Value = false;
            this.aewj.CommandText = bv.axad(912770);
            // The Int parameter named bv.axad(36886) is the only parameter of aewj, aewh, aevt and
            // cmPOInventory. It is also the last parameter of aevu, aevy and aewe, so it must stay
            // at the end of those lists when parameters are added.
            this.aewj.Parameters.Add(bv.axad(36886), OdbcType.Int);
            this.aewi.CommandText = bv.axad(847243);
            this.aewi.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);
            this.aewh.CommandText = bv.axad(847269);
            this.aewh.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // Chooses one of four texts. The department variants wrap FrmMain.pszDepartmentNo
            // between the shared bv.axad(866748) prefix and a suffix that depends on the database.
            // The other variants use one fixed text per database. Unlike aevq and aewn below,
            // pbIsSupervisor plays no part here, so a supervisor with a department number still
            // gets the department text.
            if (FrmMain.piDatabase == 1)
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.aewg.CommandText = bv.axad(866748) + FrmMain.pszDepartmentNo + bv.axad(866405);
                }
                else
                {
                    this.aewg.CommandText = bv.axad(866310);
                }
            }
            else if (FrmMain.pbDepartmentNo)
            {
                this.aewg.CommandText = bv.axad(866748) + FrmMain.pszDepartmentNo + bv.axad(867191);
            }
            else
            {
                this.aewg.CommandText = bv.axad(867082);
            }
            // The date is fixed at 365 days before FrmMain.pdDate when this runs. If the year
            // before pdDate contains a 29 February, the result falls one day later than the
            // AddYears(-1) used for aevr. For a pdDate of 1 March, for example, it gives 2 March
            // of the previous year instead of 1 March.
            this.aewg.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
            this.aewb.CommandText = bv.axad(745403);
            // aewb takes two NVarChar(20) values. The first shares its name and size with the last
            // parameter of aewm.
            this.aewb.Parameters.Add(bv.axad(107461), OdbcType.NVarChar, 20);
            this.aewb.Parameters.Add(bv.axad(107517), OdbcType.NVarChar, 20);
            // The NVarChar(13) parameter named bv.axad(18157) has the same name and size here as
            // in aevx, aevy and aewm.
            this.aevv.CommandText = bv.axad(866935);
            this.aevv.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.aewa.CommandText = bv.axad(96836);
            this.aewa.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.aewa.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // Only the database setting picks the texts for aevp and aevr. For aevq it also
            // decides which prefix and fixed text are used.
            if (FrmMain.piDatabase == 1)
            {
                this.aevp.CommandText = bv.axad(912461);
                this.aevr.CommandText = bv.axad(861322);
                // A supervisor gets the same unfiltered text as a user with no department number.
                // The department filter is joined in only for a non-supervisor who has a
                // department number.
                if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                {
                    this.aevq.CommandText = bv.axad(912367) + FrmMain.pszDepartmentNo + bv.axad(862219);
                }
                else
                {
                    this.aevq.CommandText = bv.axad(913301);
                }
            }
            else
            {
                this.aevp.CommandText = bv.axad(923530);
                this.aevr.CommandText = bv.axad(862729);
                if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                {
                    // Uses the same bv.axad(862219) suffix as the other database's department
                    // branch; only the prefix before FrmMain.pszDepartmentNo differs.
                    this.aevq.CommandText = bv.axad(925148) + FrmMain.pszDepartmentNo + bv.axad(862219);
                }
                else
                {
                    this.aevq.CommandText = bv.axad(922058);
                }
            }
            // These three commands get their parameters with DbType through dbFactory rather than with
            // OdbcType directly.
            this.dbFactory.SetParameter(this.aevp, bv.axad(40268), System.Data.DbType.String, 15);
            // aevr's date is declared as DbType.Date, while aevq's two bounds below are
            // DbType.DateTime, so aevr's value is sent without a time part.
            this.dbFactory.SetParameter(this.aevr, bv.axad(98009), System.Data.DbType.Date, 0);
            // Sets the value by name, so it depends on SetParameter having added a parameter under
            // exactly bv.axad(98009). The string indexer of the parameter collection throws when
            // no parameter has that name. AddYears(-1) on a 29 February pdDate gives 28 February
            // of the previous year.
            this.aevr.Parameters[bv.axad(98009)].Value = FrmMain.pdDate.AddYears(-1);
            // The two DateTime bounds get no value here and must be set before each run. Their
            // order here is the order in which they bind to aevq's markers.
            this.dbFactory.SetParameter(this.aevq, bv.axad(17551), System.Data.DbType.DateTime, 0);
            this.dbFactory.SetParameter(this.aevq, bv.axad(17541), System.Data.DbType.DateTime, 0);
            // aevw and aevz declare bv.axad(4542) as NVarChar(40), while aewp and aewo declare a
            // parameter under the same name as unsized VarChar. A value that fits one command may
            // therefore be cut or converted differently by the other.
            this.aevw.CommandText = bv.axad(924139);
            this.aevw.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.aevz.CommandText = bv.axad(54771);
            this.aevz.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            // aevs has 34 parameters. String sizes cap what is sent, for example 2 characters for
            // bv.axad(53507) and 200 for bv.axad(4525). Every Double, Bit and DateTime slot must
            // get a value of that type, or DBNull, before execution.
            this.aevs.CommandText = bv.axad(923685);
            this.aevs.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.aevs.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.aevs.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.aevs.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.aevs.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.aevs.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.aevs.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.aevs.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.aevs.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.aevs.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.aevs.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(18322), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(93508), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.aevs.Parameters.Add(bv.axad(50447), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.aevs.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.aevs.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.aevs.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.aevs.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.aevs.Parameters.Add(bv.axad(33650), OdbcType.Double);
            this.aevs.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
            this.aevs.Parameters.Add(bv.axad(111509), OdbcType.NVarChar, 15);
            this.aevs.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 200);
            this.aevs.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // aevu repeats aevs's 34 parameters in the same order and adds the Int bv.axad(36886)
            // as a 35th. An edit to one list has to be made at the same position in the other, or
            // the two commands bind different columns.
            this.aevu.CommandText = bv.axad(924169);
            this.aevu.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.aevu.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.aevu.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.aevu.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.aevu.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.aevu.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.aevu.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.aevu.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.aevu.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.aevu.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.aevu.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(18322), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(93508), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.aevu.Parameters.Add(bv.axad(50447), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.aevu.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.aevu.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.aevu.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.aevu.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.aevu.Parameters.Add(bv.axad(33650), OdbcType.Double);
            this.aevu.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
            this.aevu.Parameters.Add(bv.axad(111509), OdbcType.NVarChar, 15);
            this.aevu.Parameters.Add(bv.axad(33656), OdbcType.NVarChar, 200);
            this.aevu.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.aevu.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // aevt takes only the Int key, the same parameter that closes aevu's list.
            this.aevt.CommandText = bv.axad(737458);
            this.aevt.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // aevx has 57 parameters. Its first 19, from bv.axad(36834) to bv.axad(97968), match
            // aevy's first 19 in order, but after that the order of the two lists differs. The
            // lists cannot be copied from one to the other.
            this.aevx.CommandText = bv.axad(918582);
            this.aevx.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.aevx.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.aevx.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(20099), OdbcType.Int);
            this.aevx.Parameters.Add(bv.axad(94122), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.aevx.Parameters.Add(bv.axad(20122), OdbcType.Int);
            this.aevx.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(57328), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(20221), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(64495), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(97854), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(97968), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.aevx.Parameters.Add(bv.axad(97826), OdbcType.Double);
            // 0x1388 is a size of 5000 characters, the largest string size in this method. aevy
            // declares the same bv.axad(98000) parameter with the same size.
            this.aevx.Parameters.Add(bv.axad(98000), OdbcType.NVarChar, 0x1388);
            this.aevx.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(97846), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(93508), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(94115), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.aevx.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            this.aevx.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            this.aevx.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(20351), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            this.aevx.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(16723), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(97922), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(57232), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            this.aevx.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.aevx.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            this.aevx.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 20);
            this.aevx.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            this.aevx.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
            this.aevx.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
            this.aevx.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
            this.aevx.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
            this.aevx.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
            // These two NVarChar(15) parameters appear only in aevx. aevy has bv.axad(57324) and a
            // trailing Int instead, so both lists still have 57 entries.
            this.aevx.Parameters.Add(bv.axad(56926), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(56918), OdbcType.NVarChar, 15);
            this.aevx.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // Differs from aevx after the nineteenth entry. bv.axad(40268) comes before
            // bv.axad(98009), bv.axad(57324) follows them, and bv.axad(16761) with bv.axad(16723)
            // moves up to right after these. The list ends with bv.axad(36750) and the Int key.
            this.aevy.CommandText = bv.axad(917793);
            this.aevy.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.aevy.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.aevy.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(20099), OdbcType.Int);
            this.aevy.Parameters.Add(bv.axad(94122), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(20122), OdbcType.Int);
            this.aevy.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(57328), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(20221), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(64495), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(97854), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(97968), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(16723), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(97826), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(98000), OdbcType.NVarChar, 0x1388);
            this.aevy.Parameters.Add(bv.axad(97846), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(18874), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(93508), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(94115), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.aevy.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            this.aevy.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            this.aevy.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(20351), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            this.aevy.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(97922), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(57232), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            this.aevy.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            this.aevy.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.aevy.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            this.aevy.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 20);
            this.aevy.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            this.aevy.Parameters.Add(bv.axad(33737), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(33685), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(33542), OdbcType.NVarChar, 50);
            this.aevy.Parameters.Add(bv.axad(57267), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(57256), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(57249), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
            this.aevy.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.aevy.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // FrmMain.pszFalse is joined into the text at this point, so cmPOCS keeps whatever
            // that setting held when this method ran. Its single NVarChar(15) parameter has the
            // same name and size as the sixth parameter of cmPOInventory1 and aewe.
            this.cmPOCS.CommandText = bv.axad(65331) + FrmMain.pszFalse + bv.axad(65452);
            this.cmPOCS.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            // cmPOInventory1 and aewe share the same nine parameters; aewe appends one Int, which must stay
            // last.
            this.cmPOInventory1.CommandText = bv.axad(65117);
            this.cmPOInventory1.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.cmPOInventory1.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.cmPOInventory1.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            this.cmPOInventory1.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            this.cmPOInventory1.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.cmPOInventory1.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            this.cmPOInventory1.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.cmPOInventory1.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.cmPOInventory1.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.aewe.CommandText = bv.axad(65272);
            this.aewe.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.aewe.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.aewe.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            this.aewe.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            this.aewe.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.aewe.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            this.aewe.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.aewe.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.aewe.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.aewe.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // cmPOInventory takes only the Int key.
            this.cmPOInventory.CommandText = bv.axad(63755);
            this.cmPOInventory.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // Only the prefix depends on the database. Both branches join FrmMain.pszFalse and end
            // with the same bv.axad(51393) suffix, and both use the single DateTime parameter
            // added after the branch.
            if (FrmMain.piDatabase == 1)
            {
                this.cmPOReadInventory.CommandText = bv.axad(884358) + FrmMain.pszFalse + bv.axad(51393);
            }
            else
            {
                this.cmPOReadInventory.CommandText = bv.axad(883706) + FrmMain.pszFalse + bv.axad(51393);
            }
            this.cmPOReadInventory.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            // The == on strings compares ordinally and is case-sensitive, so psLanguage must match
            // bv.axad(4583) exactly to get the first text. cmPOReadLocation gets no parameters in
            // either branch.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                this.cmPOReadLocation.CommandText = bv.axad(877615);
            }
            else
            {
                this.cmPOReadLocation.CommandText = bv.axad(878200);
            }
            // aewm binds four NVarChar values. The two 13-character ones are bv.axad(18157) and
            // bv.axad(352202), and the last one is 20 characters.
            this.aewm.CommandText = bv.axad(876953);
            this.aewm.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            this.aewm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.aewm.Parameters.Add(bv.axad(352202), OdbcType.NVarChar, 13);
            this.aewm.Parameters.Add(bv.axad(107461), OdbcType.NVarChar, 20);
            // Uses the same supervisor rule as aevq. Both texts start with bv.axad(918197) and
            // FrmMain.pszFalse. Only the non-supervisor department text then joins in
            // FrmMain.pszDepartmentNo between bv.axad(921288) and bv.axad(864299). aewn gets no
            // parameters here.
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                this.aewn.CommandText = bv.axad(918197) + FrmMain.pszFalse + bv.axad(921288) + FrmMain.pszDepartmentNo + bv.axad(864299);
            }
            else
            {
                this.aewn.CommandText = bv.axad(918197) + FrmMain.pszFalse + bv.axad(921115);
            }
        }
    }
}
