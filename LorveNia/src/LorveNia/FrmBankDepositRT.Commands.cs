/*
 * Sets up the form's ODBC commands, resolves unsaved edits, keeps grid layouts, handles closing
 * and reloads detail rows for the current header record. getSqlStmt attaches each command to the
 * shared FrmMain.ConnectionStd and fixes its SQL text and parameter list; later code only fills in
 * parameter values and runs the commands, opening and closing that shared connection around each
 * query. FrmBankDepositRT_Click reloads the rows tied to the current header and clears the change
 * flags that SaveData checks before it prompts. Grid layouts are kept in two places: the registry,
 * written on close and read back by SaveRestoreGridLayout(false), and the in-memory streams uun
 * and uuo, which hold the layout in place before that registry read so the group panel menu can
 * bring it back. Closing saves form state, layouts and pending data, then sets the main form's
 * refresh flags before disposing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using LorveNia;
#region [ FRMBANKDEPOSIT Class ]
namespace LorveNia
	{
	public partial class FrmBankDepositRT : MDIForm
		{
		#region [ Methods starts here ]
            /// <summary>
            /// Gives the listed command objects the shared FrmMain.ConnectionStd and fixes each
            /// one's SQL text and parameter list; callers later set only Value and execute.
            /// Parameters.Add appends, so a second call would add every parameter again after the
            /// first set. OdbcCommand binds parameters by position rather than by name, so the
            /// order of the Add calls in each block must match the placeholders in that command's
            /// text.
            /// </summary>
            private void getSqlStmt()
            {
                uob.Connection = FrmMain.ConnectionStd;
                uoc.Connection = FrmMain.ConnectionStd;
                uod.Connection = FrmMain.ConnectionStd;
                uok.Connection = FrmMain.ConnectionStd;
                uof.Connection = FrmMain.ConnectionStd;
                uog.Connection = FrmMain.ConnectionStd;
                uoh.Connection = FrmMain.ConnectionStd;
                uoi.Connection = FrmMain.ConnectionStd;
                uoj.Connection = FrmMain.ConnectionStd;
                uol.Connection = FrmMain.ConnectionStd;
                uom.Connection = FrmMain.ConnectionStd;
                uon.Connection = FrmMain.ConnectionStd;
                uoo.Connection = FrmMain.ConnectionStd;
                uop.Connection = FrmMain.ConnectionStd;
                uoq.Connection = FrmMain.ConnectionStd;
                uoe.Connection = FrmMain.ConnectionStd;
                uor.Connection = FrmMain.ConnectionStd;
                uos.Connection = FrmMain.ConnectionStd;

                // uor's text depends on two switches, upd and FrmMain.piDatabase, which gives four
                // possible statements; for example, upd 1 with piDatabase 2 takes the inner else
                // branch.
                if (upd == 1)
                {
                    if (FrmMain.piDatabase == 1)
                    {
                        uor.CommandText = bv.axad(761613);
                    }
                    else
                    {
                        uor.CommandText = bv.axad(761405);
                    }
                }
                else if (FrmMain.piDatabase == 1)
                {
                    uor.CommandText = bv.axad(760103);
                }
                else
                {
                    uor.CommandText = bv.axad(760023);
                }
                // The value is fixed when getSqlStmt runs: 365 days before FrmMain.pdDate, which
                // is one calendar day later than the same date a year earlier whenever a leap day
                // falls in between. A later change to pdDate does not reach this parameter unless
                // the value is set again.
                uor.Parameters.Add(bv.axad(49763), System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

                uoe.CommandText = bv.axad(760825);
                // Parameters added here without a value get their values from the code that
                // executes the command, just before it runs.
                uoe.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoe.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);

                uoh.CommandText = bv.axad(590470);
                uoh.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
                uoh.Parameters.Add(bv.axad(61266), System.Data.Odbc.OdbcType.NVarChar, 2);
                uoh.Parameters.Add(bv.axad(49763), System.Data.Odbc.OdbcType.DateTime, 0);
                uoh.Parameters.Add(bv.axad(61259), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoh.Parameters.Add(bv.axad(61249), System.Data.Odbc.OdbcType.NVarChar, 100);
                uoh.Parameters.Add("Description", System.Data.Odbc.OdbcType.NVarChar, 200);
                uoh.Parameters.Add(bv.axad(61281), System.Data.Odbc.OdbcType.Double);
                uoh.Parameters.Add(bv.axad(61289), System.Data.Odbc.OdbcType.Double);
                uoh.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoh.Parameters.Add(bv.axad(20400), System.Data.Odbc.OdbcType.NVarChar);
                uoh.Parameters.Add(bv.axad(18393), System.Data.Odbc.OdbcType.NVarChar);
                uoh.Parameters.Add(bv.axad(49694), System.Data.Odbc.OdbcType.NVarChar);
                uoh.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);

                // uoi binds a subset of uoh's parameters in the same relative order, so the two
                // commands' positional placeholders differ and their lists cannot be swapped.
                uoi.CommandText = bv.axad(760762);
                uoi.Parameters.Add(bv.axad(61266), System.Data.Odbc.OdbcType.NVarChar, 2);
                uoi.Parameters.Add(bv.axad(49763), System.Data.Odbc.OdbcType.DateTime, 0);
                uoi.Parameters.Add(bv.axad(61259), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoi.Parameters.Add(bv.axad(61249), System.Data.Odbc.OdbcType.NVarChar, 100);
                uoi.Parameters.Add("Description", System.Data.Odbc.OdbcType.NVarChar, 200);
                uoi.Parameters.Add(bv.axad(61281), System.Data.Odbc.OdbcType.Double);
                uoi.Parameters.Add(bv.axad(61289), System.Data.Odbc.OdbcType.Double);
                uoi.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoi.Parameters.Add(bv.axad(49694), System.Data.Odbc.OdbcType.NVarChar);

                // uok and uod each take a single NVarChar(15) parameter with the same name that
                // uoe, uoh and uoi also use; FrmBankDepositRT_Click fills uod's from the header
                // row's column of that name.
                uok.CommandText = bv.axad(760372);
                uok.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);

                uod.CommandText = bv.axad(760521);
                uod.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);

                // uoj's long list, including Bit flags and unsized NVarChar values, must stay in
                // step with the placeholders in its SQL text; inserting one parameter shifts every
                // later binding by one position.
                uoj.CommandText = bv.axad(755057);
                uoj.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
                uoj.Parameters.Add("Details", System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(50072), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(350160), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(350159), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(350201), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(349989), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(350062), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(350052), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(349970), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(18336), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(36619), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(113444), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(114259), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add("BankType", System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(16761), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(16723), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add("DOCDt1", System.Data.Odbc.OdbcType.DateTime, 0);
                uoj.Parameters.Add(bv.axad(50144), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(349960), System.Data.Odbc.OdbcType.Bit);
                uoj.Parameters.Add(bv.axad(18157), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(36464), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(50112), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(57328), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(53507), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(36219), System.Data.Odbc.OdbcType.Bit);
                uoj.Parameters.Add(bv.axad(349954), System.Data.Odbc.OdbcType.Bit);
                uoj.Parameters.Add(bv.axad(349401), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(349288), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(350014), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(49763), System.Data.Odbc.OdbcType.DateTime, 0);
                uoj.Parameters.Add(bv.axad(349993), System.Data.Odbc.OdbcType.Bit);
                uoj.Parameters.Add(bv.axad(49694), System.Data.Odbc.OdbcType.NVarChar);
                uoj.Parameters.Add(bv.axad(349242), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoj.Parameters.Add(bv.axad(349232), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoj.Parameters.Add(bv.axad(336603), System.Data.Odbc.OdbcType.NVarChar, 1);
                uoj.Parameters.Add(bv.axad(349199), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoj.Parameters.Add(bv.axad(17172), System.Data.Odbc.OdbcType.Double);
                uoj.Parameters.Add(bv.axad(20400), System.Data.Odbc.OdbcType.NVarChar, 15);
                uoj.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);

                // uog repeats uoj's parameter list position for position and appends
                // BankPaymentRTNo as its last parameter, so the two lists line up except for that
                // final entry.
                uog.CommandText = bv.axad(755496);
                uog.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
                uog.Parameters.Add("Details", System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(50072), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(350160), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(350159), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(350201), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(349989), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(350062), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(350052), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(349970), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(18336), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(36619), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(113444), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(114259), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add("BankType", System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(16761), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(16723), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add("DOCDt1", System.Data.Odbc.OdbcType.DateTime, 0);
                uog.Parameters.Add(bv.axad(50144), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(349960), System.Data.Odbc.OdbcType.Bit);
                uog.Parameters.Add(bv.axad(18157), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(36464), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(50112), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(57328), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(53507), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(36219), System.Data.Odbc.OdbcType.Bit);
                uog.Parameters.Add(bv.axad(349954), System.Data.Odbc.OdbcType.Bit);
                uog.Parameters.Add(bv.axad(349401), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(349288), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(350014), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(49763), System.Data.Odbc.OdbcType.DateTime, 0);
                uog.Parameters.Add(bv.axad(349993), System.Data.Odbc.OdbcType.Bit);
                uog.Parameters.Add(bv.axad(49694), System.Data.Odbc.OdbcType.NVarChar);
                uog.Parameters.Add(bv.axad(349242), System.Data.Odbc.OdbcType.NVarChar, 15);
                uog.Parameters.Add(bv.axad(349232), System.Data.Odbc.OdbcType.NVarChar, 15);
                uog.Parameters.Add(bv.axad(336603), System.Data.Odbc.OdbcType.NVarChar, 1);
                uog.Parameters.Add(bv.axad(349199), System.Data.Odbc.OdbcType.NVarChar, 15);
                uog.Parameters.Add(bv.axad(17172), System.Data.Odbc.OdbcType.Double);
                uog.Parameters.Add(bv.axad(20400), System.Data.Odbc.OdbcType.NVarChar, 15);
                uog.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);
                uog.Parameters.Add("BankPaymentRTNo", System.Data.Odbc.OdbcType.Int);

                uon.CommandText = bv.axad(753744);
                uon.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
                uon.Parameters.Add(bv.axad(51048), System.Data.Odbc.OdbcType.Double);
                uon.Parameters.Add(bv.axad(18336), System.Data.Odbc.OdbcType.Double);
                uon.Parameters.Add(bv.axad(4525), System.Data.Odbc.OdbcType.NVarChar, 100);
                uon.Parameters.Add(bv.axad(57328), System.Data.Odbc.OdbcType.Double);
                uon.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);
                uon.Parameters.Add(bv.axad(16723), System.Data.Odbc.OdbcType.Double);
                uon.Parameters.Add(bv.axad(49694), System.Data.Odbc.OdbcType.NVarChar);
                uon.Parameters.Add(bv.axad(49854), System.Data.Odbc.OdbcType.NVarChar);
                uon.Parameters.Add(bv.axad(349364), System.Data.Odbc.OdbcType.Int);
                uon.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);

                // uom follows the same pattern against uon: identical leading list, then
                // BankPaymentRTNo and one more NVarChar(15) parameter appended at the end.
                uom.CommandText = bv.axad(753895);
                uom.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
                uom.Parameters.Add(bv.axad(51048), System.Data.Odbc.OdbcType.Double);
                uom.Parameters.Add(bv.axad(18336), System.Data.Odbc.OdbcType.Double);
                uom.Parameters.Add(bv.axad(4525), System.Data.Odbc.OdbcType.NVarChar, 100);
                uom.Parameters.Add(bv.axad(57328), System.Data.Odbc.OdbcType.Double);
                uom.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);
                uom.Parameters.Add(bv.axad(16723), System.Data.Odbc.OdbcType.Double);
                uom.Parameters.Add(bv.axad(49694), System.Data.Odbc.OdbcType.NVarChar);
                uom.Parameters.Add(bv.axad(49854), System.Data.Odbc.OdbcType.NVarChar);
                uom.Parameters.Add(bv.axad(349364), System.Data.Odbc.OdbcType.Int);
                uom.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);
                uom.Parameters.Add("BankPaymentRTNo", System.Data.Odbc.OdbcType.Int);
                uom.Parameters.Add(bv.axad(350191), System.Data.Odbc.OdbcType.NVarChar, 15);

                // uoo binds BankPaymentRTNo first and the NVarChar(15) parameter second, the
                // reverse of their relative order in uom.
                uoo.CommandText = bv.axad(754639);
                uoo.Parameters.Add("BankPaymentRTNo", System.Data.Odbc.OdbcType.Int);
                uoo.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);

                // uol is the query FrmBankDepositRT_Click uses to reload dsCommon.BankDetail; its
                // only parameter receives that method's crsCallFrom argument.
                uol.CommandText = bv.axad(754578);
                uol.Parameters.Add(bv.axad(42904), System.Data.Odbc.OdbcType.NVarChar, 15);

                // uph and FrmMain.pszFalse are spliced into the SQL text rather than bound, so
                // their values at the moment getSqlStmt runs are fixed into uop's statement; only
                // the two DateTime parameters vary between executions.
                uop.CommandText = bv.axad(754218) + uph + bv.axad(757006) + FrmMain.pszFalse +
                                  bv.axad(757211) + FrmMain.pszFalse + bv.axad(757184);
                uop.Parameters.Add(bv.axad(17551), System.Data.Odbc.OdbcType.DateTime, 0);
                uop.Parameters.Add(bv.axad(17541), System.Data.Odbc.OdbcType.DateTime, 0);

                // uoq is built the same way, with pszFalse spliced in three times, and binds the
                // same two DateTime parameter names in the same order as uop.
                uoq.CommandText = bv.axad(757143) + uph + bv.axad(756865) + FrmMain.pszFalse +
                                  bv.axad(757211) + FrmMain.pszFalse + bv.axad(538111) +
                                  FrmMain.pszFalse + bv.axad(533303);
                uoq.Parameters.Add(bv.axad(17551), System.Data.Odbc.OdbcType.DateTime, 0);
                uoq.Parameters.Add(bv.axad(17541), System.Data.Odbc.OdbcType.DateTime, 0);

                // Both branches share the leading text and the two pszFalse splices; upd only
                // chooses the final piece of uoc's statement.
                if (upd == 1)
                {
                    uoc.CommandText = bv.axad(756901) + FrmMain.pszFalse + bv.axad(757211) +
                                      FrmMain.pszFalse + bv.axad(757370);
                }
                else
                {
                    uoc.CommandText = bv.axad(756901) + FrmMain.pszFalse + bv.axad(757211) +
                                      FrmMain.pszFalse + bv.axad(757259);
                }
                uoc.Parameters.Add(bv.axad(18157), System.Data.Odbc.OdbcType.NVarChar, 13);

                uos.CommandText = bv.axad(757464);
                uos.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
                uos.Parameters.Add(bv.axad(51048), System.Data.Odbc.OdbcType.Double);
                uos.Parameters.Add("@CreateDate", System.Data.Odbc.OdbcType.DateTime);
                uos.Parameters.Add("BankPaymentRTNo", System.Data.Odbc.OdbcType.Int);
            }

            /// <summary>
            /// Called from Function_Closing after the layouts are saved. FrmBankDepositRT_Click
            /// clears bChanged, so a record just loaded there causes no prompt until some other
            /// code sets bChanged again.
            /// </summary>
            private void SaveData()
            {
                // The prompt is only considered when bChanged is set and the bound list has at least
                // one row. In every case bIsEditing is cleared and uqa is set on the way out.
                if (bChanged)
                {
                    if (this.BindingContext[dvDetail].Count != 0)
                    {
                        // The non-short-circuit | gives the same result as || here because both
                        // operands are plain fields. Changed rows seen while neither adding nor
                        // editing are discarded through RestoreRecordData with no prompt.
                        if (bIsAdding | bIsEditing)
                        {
                            uqs = objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                            // Only an explicit No discards; any other result falls to default and
                            // saves, which includes Cancel if the message box offers it. upz is
                            // cleared only on the No path.
                            switch (uqs)
                            {
                                case DialogResult.No:
                                    upz = false;
                                    RestoreRecordData();
                                    break;
                                default:
                                    SaveRecordData();
                                    break;
                            }
                        }
                        else
                        {
                            RestoreRecordData();
                        }
                    }
                }
                bIsEditing = false;
                uqa = true;
            }

            /// <summary>
            /// With true, the layouts of BankGV, utf and utz are written to the registry under a key
            /// built from a fixed prefix, this.Text and the view name. Renaming the form caption or
            /// a view therefore orphans any saved layout.
            /// </summary>
            private void SaveRestoreGridLayout(bool blSaveLayout)
            {
                // The true branch returns early, so the stream snapshot below is taken only on the
                // restore path.
                if (blSaveLayout)
                {
                    BankGV.SaveLayoutToRegistry(bv.axad(36935) + this.Text + BankGV.Name);
                    utf.SaveLayoutToRegistry(bv.axad(36935) + this.Text + utf.Name);
                    utz.SaveLayoutToRegistry(bv.axad(36935) + this.Text + utz.Name);
                    return;
                }

                // Before the registry layouts are applied, the current BankGV and utf layouts are
                // copied into uun and uuo; Item_Click reads these back later, so the user can
                // return to the layout that was in place before this restore. Each stream is
                // rewound before writing and again after, so the next reader starts at position
                // zero. utz gets no stream copy and is restored only from the registry.
                uun.Seek(0, System.IO.SeekOrigin.Begin);
                BankGV.SaveLayoutToStream(uun);
                uun.Seek(0, System.IO.SeekOrigin.Begin);
                uuo.Seek(0, System.IO.SeekOrigin.Begin);
                utf.SaveLayoutToStream(uuo);
                uuo.Seek(0, System.IO.SeekOrigin.Begin);

                BankGV.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + BankGV.Name);
                utf.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + utf.Name);
                utz.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + utz.Name);
            }

            /// <summary>
            /// For row menus only, the fourth and fifth items (indexes 3 and 4) are disabled. The
            /// cast and the indexing expect e.Menu to be a DXSubMenuItem with at least five items;
            /// anything else throws.
            /// </summary>
            private void vwMaster_PopupMenuShowing(Object sender, PopupMenuShowingEventArgs e)
            {
                if (e.MenuType == GridMenuType.Row)
                {
                    ((DXSubMenuItem)e.Menu).Items[3].Enabled = false;
                }

                if (e.MenuType == GridMenuType.Row)
                {
                    ((DXSubMenuItem)e.Menu).Items[4].Enabled = false;
                }
            }
            /// <summary>
            /// Adds a "Restore Grid View Layout" item only to the group panel menu and returns at
            /// once for every other menu type. The item's Tag holds the menu it was added to, and
            /// clicks go to Item_Click.
            /// </summary>
            private void gv_PopupMenuShowing(Object sender, PopupMenuShowingEventArgs e)
            {
                if (e.MenuType != GridMenuType.Group)
                { return; }


                GridViewGroupPanelMenu gridMenu = e.Menu as GridViewGroupPanelMenu;


                DXMenuItem Item3 = new DXMenuItem("Restore Grid View Layout", new EventHandler(Item_Click));
                Item3.Tag = e.Menu;
                gridMenu.Items.Add(Item3);

            }
            void Item_Click(object sender, System.EventArgs e)
            {
                // The menu item that was clicked.
                DXMenuItem item = sender as DXMenuItem;

                // Brings back the BankGV and utf layouts from the copies that
                // SaveRestoreGridLayout(false) wrote into uun and uuo. Each stream is rewound
                // before reading and again after, so every click restores the same snapshot; utz
                // is not touched.
                uun.Seek(0, System.IO.SeekOrigin.Begin);
                BankGV.RestoreLayoutFromStream(uun);
                uun.Seek(0, System.IO.SeekOrigin.Begin);

                uuo.Seek(0, System.IO.SeekOrigin.Begin);
                utf.RestoreLayoutFromStream(uuo);
                uuo.Seek(0, System.IO.SeekOrigin.Begin);
            }

            /// <summary>
            /// Sets the parent form's back color to AliceBlue and then straight back to the saved
            /// color, so the color ends where it began; each assignment that changes the value
            /// raises BackColorChanged on the parent. If the parent is already AliceBlue, neither
            /// assignment changes anything. It reads this.ParentForm, so it needs the form still
            /// attached to its parent.
            /// </summary>
            private void ColorControl()
            {
                System.Drawing.Color clrOldColor = this.ParentForm.BackColor;
                this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
                this.ParentForm.BackColor = clrOldColor;
            }
			#endregion
		#region [ Events Starts Here ]

		/// <summary>
		/// The order matters. Form state and grid layouts are saved, and pending data is resolved
		/// through SaveData, while the form and its bindings are intact. After that the main-form
		/// flags are set and ColorControl touches the parent form. Dispose comes last because every
		/// earlier step still reads this form.
		/// </summary>
		private void Function_Closing(Object sender,System.ComponentModel.CancelEventArgs e)
		{
			objGeneralPurpose.SaveFormState(this, iFormWidth, iFormHeight);
			SaveRestoreGridLayout(true);
			SaveData();

			FrmMain.pbMenu = true;
			// bIsPurchase decides which function's menu the main form refreshes after this screen closes.
			if (bIsPurchase)
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankPaymentPODPR;
			else
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankPaymentSODPR;

			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			ColorControl();    
			this.Dispose();
		}

        /// <summary>
        /// Passes the form, the caller's toolbar state and a fixed string to
        /// objGeneralPurpose.RefreshColor and does nothing else.
        /// </summary>
        private void RefreshColor(LorveNiaEnum.RefreshToolbarText pszCallFrom) 
		{
            objGeneralPurpose.RefreshColor(this, pszCallFrom, bv.axad(494287));
		}
        #endregion

        /// <summary>
        /// Reloads what belongs to the current header row. It selects the matching setup row, fills
        /// the combo box, dates and description, and reloads dsCommon.BankDetail through uol with
        /// crsCallFrom as its parameter. It then marks the detail rows unchanged. The three flags
        /// are cleared first, so even the early return below leaves nothing pending for SaveData to
        /// prompt about.
        /// </summary>
        private void FrmBankDepositRT_Click(string crsCallFrom)
        {
            Cursor crs = Cursors.WaitCursor;
            Cursor.Current = crs;

            int intPosition;
            bInputTouched = false;
            uqe = false;
            bChanged = false;

            intPosition = this.BindingContext[dvHeader].Position;

            // A position of -1 means the header binding has no current row, so the cursor is reset
            // and nothing else is loaded.
            if (intPosition == -1)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // Find returns -1 when ITaxAuth's value matches no row, so ups is only updated when a match
            // exists; otherwise it keeps its previous value.
            int intCustomer = dvBankSetup.Find(ITaxAuth.EditValue);
            this.BindingContext[dvBankSetup].Position = intCustomer;
            if(intCustomer != -1)
                ups = dvBankSetup[intCustomer]["CustomerCode"].ToString();

            // BankType is treated as one-based while the combo box index is zero-based: a stored
            // "2" selects index 1. If the value is empty or not a number, Parse throws,
            // intBankIndex stays 0 and the index becomes -1, which leaves nothing selected.
            int intBankIndex = 0;
            try
            {
                intBankIndex = Int32.Parse(dvHeader[intPosition]["BankType"].ToString().Trim());
            }
            catch { }
            // Setting -1 first makes the final assignment a real change even when the target index
            // equals the current one, so SelectedIndexChanged is raised again unless the target
            // itself is -1.
            comboBox12.SelectedIndex = -1;
            comboBox12.SelectedIndex = intBankIndex - 1;
            upp = dvHeader[intPosition]["Details"].ToString();
            // Both dates share one try block: if the first column holds DBNull, the cast throws,
            // usb is not updated either, and both pickers keep their earlier values.
            try
            {
                urr.Value = (DateTime)dvHeader[intPosition][bv.axad(49763)];
                usb.Value = (DateTime)dvHeader[intPosition]["DOCDt1"];
            }
            catch { }
            // Each query opens the shared connection only if it is closed and closes it straight
            // after, so no reader stays open across the steps below.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            uod.Parameters[bv.axad(42904)].Value = dvHeader[intPosition][bv.axad(42904)];
            // If the query returns several rows, usv.Text ends up with the last row's Description;
            // if it returns none, usv.Text keeps its previous text.
            uot = uod.ExecuteReader();
            while (uot.Read())
            {
                usv.Text = uot["Description"].ToString().Trim();
            }
            uot.Close();
            FrmMain.ConnectionStd.Close();
            try
            {
                // BankDetail is emptied before the load so rows from the previous header do not
                // mix with the new ones; if the load below fails, the exception is swallowed and
                // the table stays empty.
                dsCommon.BankDetail.Clear();

            }
            catch { }
            uol.Parameters[bv.axad(42904)].Value = crsCallFrom;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                dsCommon.BankDetail.Load(uol.ExecuteReader());

            }
            catch { }
            FrmMain.ConnectionStd.Close();

            int intRecord = this.BindingContext[dvDetail].Count;

            if (intRecord > 0)
            {
                // UpdateCheckDetailGV runs before AcceptChanges, so whatever it changes in
                // dvDetail's table becomes part of the unchanged baseline rather than a pending
                // edit. The sort then orders the rows dvDetail exposes by BankPaymentRTNo. With no
                // rows, neither step runs.
                UpdateCheckDetailGV();

                dvDetail.Table.AcceptChanges();
                dvDetail.Sort = "BankPaymentRTNo";

            }

            Cursor.Current = Cursors.Default;

        }
	  }
	}
	#endregion [ FrmBankDepositRT Class ]
