/*
 * Sets up and drives the data side of a sales entry form. InitializeCommands attaches each ODBC
 * command to FrmMain's shared connection and gives most of them SQL text from StringTable and
 * typed parameters. The toolbar handler turns the action stored in FrmMain.pToolBar into
 * header-row navigation, adding, restoring, saving, deleting or printing. PrepareAddNew and
 * AddNewRecord move the form between browsing and editing by setting shared flags such as
 * isAdding, isNewRecord, pendingRestore and positionLocked, and by recording positions of the
 * header CurrencyManager. InitializeCommands has to run before any of these commands is executed,
 * because it gives them their connection, text and parameters.
 */
namespace LorveNia
{
    using System;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmPeriodBFSales : MDIForm
    {
        /// <summary>
        /// Each command gets its connection first, then its CommandText, then its parameters.
        /// OdbcCommand binds parameters by position, not by name, so the order of the Add calls for
        /// a command must match the order of the ? markers in its text. The names only label the
        /// parameters. For NVarChar parameters the given size caps how much of a string value is
        /// sent.
        /// </summary>
        private void InitializeCommands()
        {
            // Every command shares the single connection held by FrmMain. This method only
            // attaches that connection and never opens it.
            this.insertHeaderCommand.Connection = FrmMain.ConnectionStd;
            this.headerAuxCommand.Connection = FrmMain.ConnectionStd;
            this.updateHeaderCommand.Connection = FrmMain.ConnectionStd;
            this.headerByIdCommand.Connection = FrmMain.ConnectionStd;
            this.creditorLinesCommand.Connection = FrmMain.ConnectionStd;
            this.companyCommand.Connection = FrmMain.ConnectionStd;
            this.creditorLinesCommand2.Connection = FrmMain.ConnectionStd;
            this.accountCommand.Connection = FrmMain.ConnectionStd;
            this.accountJobCommand.Connection = FrmMain.ConnectionStd;
            this.accountCompanyCommand.Connection = FrmMain.ConnectionStd;
            // extraCommand1, extraCommand2, extraCommand3 and headerAuxCommand receive only a
            // connection in this method, with no text or parameters.
            this.extraCommand1.Connection = FrmMain.ConnectionStd;
            this.insertMasterCommand.Connection = FrmMain.ConnectionStd;
            this.updateMasterCommand.Connection = FrmMain.ConnectionStd;
            this.extraCommand2.Connection = FrmMain.ConnectionStd;
            this.extraCommand3.Connection = FrmMain.ConnectionStd;
            this.accountDetailCommand.Connection = FrmMain.ConnectionStd;
            this.creditorDateCommand.Connection = FrmMain.ConnectionStd;
            this.detailInsertCommand.Connection = FrmMain.ConnectionStd;
            this.headerKeyCommand.Connection = FrmMain.ConnectionStd;
            this.transactionIdCommand.Connection = FrmMain.ConnectionStd;
            this.detailByKeyCommand.Connection = FrmMain.ConnectionStd;
            this.openingQueryCommand.Connection = FrmMain.ConnectionStd;
            this.miscCommand.Connection = FrmMain.ConnectionStd;
            this.dueCommand.Connection = FrmMain.ConnectionStd;
            // detailByKeyCommand, headerKeyCommand and headerByIdCommand each take one Int
            // parameter added under the same string-table entry. That entry is also the trailing
            // parameter of both update commands.
            this.detailByKeyCommand.CommandText = StringTable.Get(42972);
            this.detailByKeyCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // detailInsertCommand is given no text or parameters in this method. The command
            // object itself is handed to generalPurpose along with a string-table entry, so
            // whatever that helper sets on it applies to this form's instance.
            this.generalPurpose.SetInsertCommand(StringTable.Get(97040), this.detailInsertCommand);
            this.transactionIdCommand.CommandText = StringTable.Get(42894);
            this.transactionIdCommand.Parameters.Add(StringTable.Get(42916), OdbcType.NVarChar, 15);
            this.headerKeyCommand.CommandText = StringTable.Get(42591);
            this.headerKeyCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            this.dueCommand.CommandText = StringTable.Get(745468);
            this.dueCommand.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar);
            this.dueCommand.Parameters.Add(StringTable.Get(63693), OdbcType.NVarChar);
            this.companyCommand.CommandText = StringTable.Get(76815);
            this.companyCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
            // creditorDateCommand pairs the NVarChar 15 entry of the two creditor-lines commands
            // with the DateTime entry that is the last column value in the header and master
            // insert and update lists.
            this.creditorDateCommand.CommandText = StringTable.Get(41184);
            this.creditorDateCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
            this.creditorDateCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // creditorLinesCommand and creditorLinesCommand2 are two separate command objects with
            // identical SQL and an identical single parameter, so each one carries its own
            // parameter value.
            this.creditorLinesCommand.CommandText = StringTable.Get(1181919);
            this.creditorLinesCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
            this.creditorLinesCommand2.CommandText = StringTable.Get(1181919);
            this.creditorLinesCommand2.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
            this.accountCommand.CommandText = StringTable.Get(1182312);
            this.accountCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
            // The first parameter here has the same string-table entry and NVarChar 40 declaration
            // as the first parameter of accountCommand, accountCompanyCommand and
            // accountDetailCommand, and as the seventh parameter of both header commands. A width
            // change has to be made in all of them.
            this.accountJobCommand.CommandText = StringTable.Get(43822);
            this.accountJobCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
            this.accountJobCommand.Parameters.Add(StringTable.Get(43905), OdbcType.NVarChar, 15);
            this.accountJobCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
            this.accountCompanyCommand.CommandText = StringTable.Get(43964);
            this.accountCompanyCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
            this.accountCompanyCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
            this.accountDetailCommand.CommandText = StringTable.Get(54296);
            this.accountDetailCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
            // insertHeaderCommand takes 34 parameters in a fixed order. updateHeaderCommand
            // repeats exactly this list and appends one Int, so a change to one list must be
            // mirrored in the other at the same position.
            this.insertHeaderCommand.CommandText = StringTable.Get(563084);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(17071), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18322), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(53563), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar, 25);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(19774), OdbcType.Double);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(19751), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
            this.insertHeaderCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            this.updateHeaderCommand.CommandText = StringTable.Get(1193312);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(53514), OdbcType.Bit);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(33428), OdbcType.NVarChar, 30);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(17071), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18322), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(53563), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(53548), OdbcType.NVarChar, 25);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(19774), OdbcType.Double);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(19815), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(19751), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(17936), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar, 15);
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // The Int key goes last, after all 34 column values, so its value fills the final ?
            // marker of the update text.
            this.updateHeaderCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            this.headerByIdCommand.CommandText = StringTable.Get(54176);
            this.headerByIdCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // updateMasterCommand is not a copy of this 56-parameter list. It leaves out the 25th
            // parameter (NVarChar 15) and the 48th (Bit), moves the 35th (NVarChar 15) to follow
            // the NVarChar 30 parameter, and ends with the Int key, giving 55. Code that fills the
            // two commands therefore cannot use one index per field for both.
            this.insertMasterCommand.CommandText = StringTable.Get(1193740);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20099), OdbcType.Int);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20122), OdbcType.Int);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18120), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(4345), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(4334), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(33350), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20014), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20189), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57317), OdbcType.Double);
            // This is the one NVarChar 5000 parameter; every other string parameter in these
            // commands is at most 200 characters.
            this.insertMasterCommand.Parameters.Add(StringTable.Get(19669), OdbcType.NVarChar, 5000);
            // This is position 25 of the insert, and the update list has no counterpart for it.
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18031), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(33326), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(19586), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20449), OdbcType.NVarChar, 100);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20466), OdbcType.NVarChar, 100);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20431), OdbcType.NVarChar, 50);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20351), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20372), OdbcType.NVarChar, 100);
            // This is position 35 here; in updateMasterCommand the same entry comes right after
            // the NVarChar 30 parameter instead.
            this.insertMasterCommand.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20225), OdbcType.NVarChar, 50);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20443), OdbcType.NVarChar, 50);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(97922), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57232), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(19620), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20277), OdbcType.NVarChar, 10);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16814), OdbcType.Bit);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18092), OdbcType.NVarChar, 25);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 30);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
            // This is position 48, and it is absent from updateMasterCommand.
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57230), OdbcType.Bit);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar, 1);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(36810), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(18210), OdbcType.NVarChar, 15);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
            this.insertMasterCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            this.updateMasterCommand.CommandText = StringTable.Get(1191952);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(57337), OdbcType.Bit);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16555), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20099), OdbcType.Int);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20122), OdbcType.Int);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18120), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(4345), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(4334), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(33350), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20014), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20189), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18471), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(57317), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(19669), OdbcType.NVarChar, 5000);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(33326), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18874), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(53559), OdbcType.NVarChar, 1);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(19586), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20449), OdbcType.NVarChar, 100);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20466), OdbcType.NVarChar, 100);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20431), OdbcType.NVarChar, 50);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20351), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20372), OdbcType.NVarChar, 100);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20225), OdbcType.NVarChar, 50);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20443), OdbcType.NVarChar, 50);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(97922), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(57232), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(19620), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20277), OdbcType.NVarChar, 10);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(17250), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16814), OdbcType.Bit);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18092), OdbcType.NVarChar, 25);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 30);
            // This entry is placed here, after the NVarChar 30 parameter, rather than after the
            // NVarChar 100 parameter as in the insert list.
            this.updateMasterCommand.Parameters.Add(StringTable.Get(19073), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar, 1);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(32867), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(36810), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(18210), OdbcType.NVarChar, 15);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(16655), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
            this.updateMasterCommand.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // The key is last and is bound to the final ? marker.
            this.updateMasterCommand.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // The query text depends on FrmMain.piDatabase: the value 1 selects one string-table
            // entry and every other value selects the other. In both cases FrmMain.pszFalse is
            // appended as literal text to the end of the SQL rather than passed as a parameter.
            if (FrmMain.piDatabase == 1)
            {
                this.openingQueryCommand.CommandText = StringTable.Get(1195470) + FrmMain.pszFalse;
            }
            else
            {
                this.openingQueryCommand.CommandText = StringTable.Get(1195916) + FrmMain.pszFalse;
            }
            // This parameter is added after the branch, so whichever text was chosen must contain
            // one ? marker for this DateTime value.
            this.openingQueryCommand.Parameters.Add(StringTable.Get(17979), OdbcType.DateTime, 0);
            // miscCommand gets its text but no parameters here.
            this.miscCommand.CommandText = StringTable.Get(1194098);
        }

        /// <summary>
        /// Runs the toolbar action named by FrmMain.pToolBar and ignores sender and e, so
        /// FrmMain.pToolBar has to hold the wanted action when this handler is raised.
        /// </summary>
        private void OnToolbarClick(object sender, EventArgs e)
        {
            // This flag is set on every call, including the calls that return early below.
            this.toolbarEventRaised = true;
            // toolbarReady alternates. Starting from false, the first call only sets it to true
            // and returns, the second sets it back to false and acts, and the third returns again.
            // So only every second call reaches the switch unless other code changes the flag.
            if (!this.toolbarReady)
            {
                this.toolbarReady = true;
                return;
            }
            this.toolbarReady = false;
            // The modified flag, the back color and pendingChanges are reset before the switch.
            // Each action, including Print, Preview and Save, therefore starts with pendingChanges
            // empty and recordModified false.
            this.recordModified = false;
            this.BackColor = this.defaultBackColor;
            this.pendingChanges.Clear();
            switch (FrmMain.pToolBar)
            {
                // All four moves call BeforeNavigate first and then change Position on the header
                // CurrencyManager, which moves every control bound to headerTable to the chosen
                // row.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    this.BeforeNavigate();
                    this.BindingContext[this.headerTable].Position = 0;
                    break;

                // MovePrevious and MoveNext step the position by one. CurrencyManager keeps the
                // position inside the list, so stepping past either end leaves the row where it
                // was.
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.BeforeNavigate();
                    this.BindingContext[this.headerTable].Position--;
                    break;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.BeforeNavigate();
                    this.BindingContext[this.headerTable].Position++;
                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.BeforeNavigate();
                    // Count - 1 is the last index: with 12 header rows the position becomes 11.
                    this.BindingContext[this.headerTable].Position = this.BindingContext[this.headerTable].Count - 1;
                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    this.BeforeNavigate();
                    // previousPosition is taken before the detail commit, and it keeps that value
                    // even when the commit fails and the method returns.
                    this.previousPosition = this.BindingContext[this.headerTable].Position;
                    // EndCurrentEdit pushes any pending edit in the detail source into its data.
                    // If that throws, the message is shown and no record is added, while the flags
                    // reset above stay reset.
                    try
                    {
                        this.BindingContext[this.detailDataSource].EndCurrentEdit();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // currentPosition is read after the commit and before AddNew, so it still
                    // names the row that was showing, not the new one.
                    this.currentPosition = this.BindingContext[this.headerTable].Position;
                    this.AddNewRecord();
                    break;

                // pendingRestore is cleared first, so it is already false when RestoreRecord runs.
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    this.pendingRestore = false;
                    this.RestoreRecord();
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Save runs only when the transaction number box has text. With the box empty,
                    // nothing is saved and no message is shown.
                    if (!string.IsNullOrEmpty(this.transactionNumberBox.Text))
                    {
                        // The wait cursor is shown while SaveRecord runs and is put back to the
                        // default after it returns.
                        Cursor.Current = Cursors.WaitCursor;
                        this.SaveRecord();
                        Cursor.Current = Cursors.Default;
                    }
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // modeSelector index 0 deletes through DeleteRecord and index 2 through
                    // DeleteTransactionSet. Any other index makes Delete do nothing.
                    if (this.modeSelector.SelectedIndex == 0)
                    {
                        // In index 0 the focus only decides which question is asked: with the
                        // number box focused the set-of-transactions question, otherwise the
                        // single-record question. A Yes to either one calls DeleteRecord.
                        if (this.transactionNumberBox.Focused)
                        {
                            this.dialogAnswer = this.generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        else
                        {
                            this.dialogAnswer = this.generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        if (this.dialogAnswer == DialogResult.Yes)
                        {
                            this.DeleteRecord();
                        }
                    }
                    else if ((this.modeSelector.SelectedIndex == 2) && (this.generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions) == DialogResult.Yes))
                    {
                        // In index 2 the answer is tested directly and not stored in dialogAnswer.
                        this.DeleteTransactionSet();
                    }
                    break;

                // Print and Preview act only in mode index 2 and go to reportGrid; in every other
                // mode they do nothing.
                case LorveNiaEnum.TableMovementText.Print:
                    if (this.modeSelector.SelectedIndex == 2)
                    {
                        this.reportGrid.Print();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Preview:
                    if (this.modeSelector.SelectedIndex == 2)
                    {
                        this.reportGrid.ShowPrintPreview();
                    }
                    break;
            }
        }

        /// <summary>
        /// Either handles an empty header list or marks the current header row as being edited.
        /// With no rows it offers to add one; with rows it sets the edit flags, remembers the
        /// position and, in mode index 0, narrows the toolbar.
        /// </summary>
        private void PrepareAddNew()
        {
            // Nothing happens while isLoading is set.
            if (!this.isLoading)
            {
                // With zero header rows there is no current row to edit. The user is told so and
                // asked about adding: Yes calls AddNewRecord and No calls RestoreRecord. The
                // method returns after either answer without setting the edit flags below.
                if (this.headerTable.Count == 0)
                {
                    this.generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_data_to_proceed);
                    if (this.generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                    {
                        this.AddNewRecord();
                    }
                    else
                    {
                        this.RestoreRecord();
                    }
                    return;
                }
                // These are the flags for editing an existing row: not adding, a restore pending,
                // and the position locked to the row that is now current.
                this.isAdding = false;
                this.pendingRestore = true;
                this.positionLocked = true;
                this.currentPosition = this.BindingContext[this.headerTable].Position;
                // The toolbar is narrowed to save, restore, delete and recur only in mode index 0.
                if (this.modeSelector.SelectedIndex == 0)
                {
                    this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                }
            }
        }

        /// <summary>
        /// Enables entry, puts the form into adding mode and appends a blank header row. It then
        /// fills in the new record's defaults: a fresh transaction number, both dates from
        /// FrmMain.pdDate, the two check boxes from FrmMain flags, an empty items list, an empty
        /// SalesDetail table and the first tab page.
        /// </summary>
        private void AddNewRecord()
        {
            this.SetEntryEnabled(true);
            // rateFactor starts at 1.0 for every new record.
            this.rateFactor = 1.0;
            // isInitializing is true only while optionCheck is unchecked and the number box is
            // selected. Any handler that reads the flag during these two steps sees it set.
            this.isInitializing = true;
            this.optionCheck.Checked = false;
            this.transactionNumberBox.Select();
            this.isInitializing = false;
            // isAdding and isNewRecord are set before AddNew, so they are already true when the
            // new row becomes current.
            this.isAdding = true;
            this.isNewRecord = true;
            this.selectedReference = string.Empty;
            // AddNew appends a row to the header list and makes it current. newRecordPosition
            // records its index, for example 7 when rows 0 to 6 existed before.
            this.BindingContext[this.headerTable].AddNew();
            this.newRecordPosition = this.BindingContext[this.headerTable].Position;
            // With FrmMain.pbDepartmentNo set, the number comes from GetNewNumberDep with the
            // department number and a string-table entry; otherwise it comes from
            // GetNewNumberLo(0).
            if (FrmMain.pbDepartmentNo)
            {
                this.newNumber = this.generalPurpose.GetNewNumberDep(FrmMain.pszDepartmentNo, StringTable.Get(85302));
            }
            else
            {
                this.newNumber = this.generalPurpose.GetNewNumberLo(0);
            }
            // ResetText empties the box first, so assigning SelectedText inserts the new number as
            // its whole text. The box is then selected again.
            this.transactionNumberBox.ResetText();
            this.transactionNumberBox.SelectedText = this.newNumber;
            this.transactionNumberBox.Select();
            // Both date pickers start at FrmMain.pdDate.
            this.entryDatePicker.Value = FrmMain.pdDate;
            this.postingDatePicker.Value = FrmMain.pdDate;
            this.itemsList.Items.Clear();
            this.checkBox1.Checked = FrmMain.pbExclusive;
            this.taxOnTotalCheck.Checked = FrmMain.pbTaxOnTotal;
            this.entryDatePicker.Value = FrmMain.pdDate;
            this.postingDatePicker.Value = FrmMain.pdDate;
            this.xtraTabControl1.SelectedTabPageIndex = 0;
            // SalesDetail in salesDataSet is cleared, so no detail lines from the record shown
            // before remain under the new one.
            this.salesDataSet.SalesDetail.Clear();
            // This is the same toolbar state that PrepareAddNew sets in mode index 0, but here it
            // is set in every mode.
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }
    }
}
