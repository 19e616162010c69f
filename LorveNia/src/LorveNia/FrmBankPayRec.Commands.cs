/*
 * Prepares the form's ODBC commands before any of them runs. Every command listed here is bound to
 * the shared FrmMain.ConnectionStd, and most also get SQL text from StringTable and a typed
 * parameter list. Some texts are plain lookups. Others are assembled by placing the form fields
 * pszCode, pszName, pszColumn1 and pszColumn2, and FrmMain.pszFalse, between StringTable
 * fragments. Two flags steer the text: goodSellReturn == 1 picks one of two query sets for several
 * commands, and FrmMain.piDatabase == 1 picks between two texts for odbcSelectCommand61 and
 * odbcSelectCommand54. Field values are fixed into the text and parameters are appended, so the
 * fields must be set first and the method relies on running once per form.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using System.Data.OleDb;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Utils;
using System.Drawing.Printing;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraCharts;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Menu;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
        /// <summary>
        /// Binds each command to the shared connection, then gives most of them their text and
        /// parameters. Only odbcSelectCommand61 gets a parameter value here; every other parameter
        /// carries just a name, type and size. Parameters.Add appends without clearing, so a second
        /// call on the same form would leave each command with a doubled parameter list that no
        /// longer matches its placeholders.
        /// </summary>
        private void BuildConnection()
        {
            // All commands share the one static FrmMain.ConnectionStd object. Assigning a
            // Connection does not open it, so it must be open, or opened by whatever runs the
            // command, at execution time.
            this.odbcSelectCommand1.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand30.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand31.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand34.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand35.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand32.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand33.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand48.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand37.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand38.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand39.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand40.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand41.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand42.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand43.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand44.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand45.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand46.Connection = FrmMain.ConnectionStd;
            // The assignment order here does not matter, since each line only sets a reference.
            // Commands 1, 30, 35, 37, 44 and 45 get a connection only; this method sets no text or
            // parameters for them.
            this.odbcSelectCommand49.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand47.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand50.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand51.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand52.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand53.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand54.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand55.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand56.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand57.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand58.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand59.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand36.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand60.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand62.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand63.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand61.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand64.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand65.Connection = FrmMain.ConnectionStd;
            this.odbcSelectCommand67.Connection = FrmMain.ConnectionStd;
            // odbcSelectCommand68 is the last command bound to the connection and the first one
            // given text.
            this.odbcSelectCommand68.Connection = FrmMain.ConnectionStd;
            // A fixed query text taken straight from StringTable, with no field values spliced in.
            this.odbcSelectCommand68.CommandText = StringTable.Get(1083671);
            // With the ODBC provider, parameters in plain command text bind by position, not by
            // name. Each command's Add order must therefore match the order of placeholders in its
            // text. The names only serve for later lookup.
            this.odbcSelectCommand68.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // Shared scratch array, reassigned in whichever goodSellReturn branch runs, that holds
            // the five fragments of odbcSelectCommand63's text.
            string[] pszTemp1;
            // goodSellReturn == 1 selects one query set for commands 61, 63 and 65. Any other
            // value, including 0 or a negative number, takes the else branch. The parameters for
            // those three commands are added after the branch because they are the same either
            // way.
            if (goodSellReturn == 1)
            {
                // Within the chosen set, FrmMain.piDatabase == 1 picks one of two texts for
                // odbcSelectCommand61. Any other value uses the second text.
                if (FrmMain.piDatabase == 1)
                {
                    this.odbcSelectCommand61.CommandText = StringTable.Get(1261397);
                }
                else
                {
                    this.odbcSelectCommand61.CommandText = StringTable.Get(1261445);
                }
                // The text alternates fixed fragments with FrmMain.pszFalse: fragment, pszFalse,
                // fragment, pszFalse, fragment. The flag value is written into the SQL as a
                // literal rather than passed as a parameter.
                pszTemp1 = new string[5];
                pszTemp1[0] = StringTable.Get(1261293);
                pszTemp1[1] = FrmMain.pszFalse;
                pszTemp1[2] = StringTable.Get(757211);
                pszTemp1[3] = FrmMain.pszFalse;
                pszTemp1[4] = StringTable.Get(1259890);
                // string.Concat treats a null element as empty, so a null FrmMain.pszFalse would
                // drop out of the text silently instead of throwing.
                this.odbcSelectCommand63.CommandText = string.Concat(pszTemp1);
                // odbcSelectCommand65 follows the same pattern with one pszFalse between two
                // fragments. The closing fragment is shared with the else branch; only the first
                // fragment differs.
                this.odbcSelectCommand65.CommandText = StringTable.Get(1259813) + FrmMain.pszFalse + StringTable.Get(590353);
            }
            else
            {
                // The same FrmMain.piDatabase test as in the first branch, here choosing between
                // the texts of the other query set.
                if (FrmMain.piDatabase == 1)
                {
                    this.odbcSelectCommand61.CommandText = StringTable.Get(1259915);
                }
                else
                {
                    this.odbcSelectCommand61.CommandText = StringTable.Get(1259771);
                }
                // Elements 0 to 3 are identical to the first branch. Only the closing fragment in
                // element 4 differs between the two query sets.
                pszTemp1 = new string[5];
                pszTemp1[0] = StringTable.Get(1261293);
                pszTemp1[1] = FrmMain.pszFalse;
                pszTemp1[2] = StringTable.Get(757211);
                pszTemp1[3] = FrmMain.pszFalse;
                pszTemp1[4] = StringTable.Get(1260323);
                this.odbcSelectCommand63.CommandText = string.Concat(pszTemp1);
                // Only the leading fragment differs from the first branch's odbcSelectCommand65
                // text; the pszFalse splice and the trailing fragment are the same.
                this.odbcSelectCommand65.CommandText = StringTable.Get(1260426) + FrmMain.pszFalse + StringTable.Get(590353);
            }
            // This parameter and the two below are added after the branch, so commands 61, 63 and
            // 65 get the same parameter lists whichever texts were chosen.
            this.odbcSelectCommand61.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
            // This is the only parameter given a value in this method. The parameter is looked up
            // by the name it was just added under, and its value is FrmMain.pdDate moved back 665
            // days, roughly one year and 300 days. The value is read once, when the method runs,
            // so a later change to FrmMain.pdDate does not reach it.
            this.odbcSelectCommand61.Parameters[StringTable.Get(49763)].Value = FrmMain.pdDate.AddDays(-665);
            // odbcSelectCommand63 takes a 15-character text parameter followed by an integer, in
            // that order.
            this.odbcSelectCommand63.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            this.odbcSelectCommand63.Parameters.Add(StringTable.Get(349364), OdbcType.Int);
            // odbcSelectCommand65 takes just one 15-character text parameter, under the same name
            // as the first parameter of 63.
            this.odbcSelectCommand65.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            // odbcSelectCommand62 is a fixed text with a text parameter followed by a date-time
            // parameter.
            this.odbcSelectCommand62.CommandText = StringTable.Get(760825);
            this.odbcSelectCommand62.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            this.odbcSelectCommand62.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // odbcSelectCommand42 takes thirteen parameters. Sizes are given for some text
            // parameters (10, 2, 15, 100, 200 and 15 characters) and omitted for others.
            this.odbcSelectCommand42.CommandText = StringTable.Get(590470);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(61266), OdbcType.NVarChar, 2);
            // A size of 0 is passed for date-time parameters throughout this method.
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(61259), OdbcType.NVarChar, 15);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(61249), OdbcType.NVarChar, 100);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(61311), OdbcType.NVarChar, 200);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(61281), OdbcType.Double);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(61289), OdbcType.Double);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            // These three text parameters are added without a size, unlike the sized text
            // parameters above them.
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(18393), OdbcType.NVarChar);
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar);
            // The final date-time parameter of 42 also ends the lists of commands 62, 46, 38, 52,
            // 50, 51 and 39 to 41 (it is third of four in 39 and 41).
            this.odbcSelectCommand42.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // odbcSelectCommand43 uses a subset of 42's list in the same relative order. It lacks
            // 42's first parameter, the two unsized text parameters before the shared one and the
            // closing date-time, leaving nine.
            this.odbcSelectCommand43.CommandText = StringTable.Get(760762);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(61266), OdbcType.NVarChar, 2);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(61259), OdbcType.NVarChar, 15);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(61249), OdbcType.NVarChar, 100);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(61311), OdbcType.NVarChar, 200);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(61281), OdbcType.Double);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(61289), OdbcType.Double);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            this.odbcSelectCommand43.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar);
            // odbcSelectCommand48 is a fixed text with one 15-character text parameter.
            this.odbcSelectCommand48.CommandText = StringTable.Get(760372);
            this.odbcSelectCommand48.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            // pszName is placed between two fragments of odbcSelectCommand34's text. Its value is
            // fixed into the SQL at this moment, and a null pszName becomes empty.
            this.odbcSelectCommand34.CommandText = StringTable.Get(1260152) + this.pszName + StringTable.Get(1260263);
            this.odbcSelectCommand34.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            // odbcSelectCommand46 gets the longest list in this method, 68 parameters.
            // odbcSelectCommand38 below repeats the same sequence and adds one more, so an edit to
            // either list usually needs the matching edit in the other.
            this.odbcSelectCommand46.CommandText = StringTable.Get(1260177);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(19628), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50072), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350160), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350159), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350201), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349989), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350062), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350052), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349970), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(36619), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(113444), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349376), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(114259), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
            // Date-time parameters in this list are interleaved with text, double and bit
            // parameters. Their positions must line up with the placeholders in the StringTable
            // text.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50154), OdbcType.DateTime, 0);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50144), OdbcType.NVarChar);
            // OdbcType.Bit is used for the boolean-like columns in this list.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349960), OdbcType.Bit);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(36464), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50112), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349954), OdbcType.Bit);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349288), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350014), OdbcType.Double);
            // This parameter shares its name with the 15-character parameter used by commands 63,
            // 65, 62 and 48, but here it is added without a size.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349229), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(344730), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350191), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(351024), OdbcType.DateTime, 0);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349993), OdbcType.Bit);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar);
            // Sized text parameters in this list run from 1 to 25 characters.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349242), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349232), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(336603), OdbcType.NVarChar, 1);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349199), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349401), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349396), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50058), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50050), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50108), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50100), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(50093), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49753), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49751), OdbcType.NVarChar, 20);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49728), OdbcType.NVarChar, 20);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49787), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(49783), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(59886), OdbcType.NVarChar, 15);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(351174), OdbcType.DateTime, 0);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(350196), OdbcType.Double);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(344711), OdbcType.NVarChar, 15);
            // Same name as an unsized parameter in odbcSelectCommand42, sized to 15 characters
            // here.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
            // Sized at 250 characters in 46; the matching parameter in odbcSelectCommand38 is
            // added without a size.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(33656), OdbcType.NVarChar, 250);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(344740), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(347475), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(339041), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(338974), OdbcType.NVarChar);
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(349652), OdbcType.DateTime, 0);
            // 46's list ends with the same date-time parameter that closes most lists here.
            this.odbcSelectCommand46.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // odbcSelectCommand38's parameters follow 46's one for one through this block, with
            // only a size difference on one text parameter.
            this.odbcSelectCommand38.CommandText = StringTable.Get(1255135);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(19628), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50072), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350160), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350159), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350201), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349989), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350062), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350052), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349970), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(36619), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(113444), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349376), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(114259), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(18224), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(16761), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50154), OdbcType.DateTime, 0);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50144), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349960), OdbcType.Bit);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(36464), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50112), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349954), OdbcType.Bit);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349288), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350014), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349229), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(344730), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350191), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(351024), OdbcType.DateTime, 0);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349993), OdbcType.Bit);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349242), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349232), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(336603), OdbcType.NVarChar, 1);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349199), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349401), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349396), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(17172), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50058), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50050), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50108), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50100), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(50093), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49753), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49751), OdbcType.NVarChar, 20);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49728), OdbcType.NVarChar, 20);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49787), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(49783), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(59886), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(351174), OdbcType.DateTime, 0);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(350196), OdbcType.Double);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(344711), OdbcType.NVarChar, 15);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
            // This is the one parameter added without the 250-character size it has in
            // odbcSelectCommand46.
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(33656), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(344740), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(347475), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(339041), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(338974), OdbcType.NVarChar);
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(349652), OdbcType.DateTime, 0);
            // Up to this point the list matches 46 position for position.
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // This integer parameter is the one addition over 46. It is also the only parameter of
            // commands 68, 53 and 64, and the last one of 51 and 39 to 41.
            this.odbcSelectCommand38.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // odbcSelectCommand52 takes eighteen parameters ending in the common date-time.
            // odbcSelectCommand50 below repeats them and adds two more.
            this.odbcSelectCommand52.CommandText = StringTable.Get(1254034);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 100);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(349370), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar);
            // The same integer parameter name used by odbcSelectCommand63.
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(349364), OdbcType.Int);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(64448), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(63532), OdbcType.Double);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(63739), OdbcType.Bit);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(99872), OdbcType.NVarChar);
            this.odbcSelectCommand52.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // odbcSelectCommand50 shares 52's first eighteen parameters in the same order.
            this.odbcSelectCommand50.CommandText = StringTable.Get(1256846);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 100);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(57328), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(16723), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(349370), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(49694), OdbcType.NVarChar);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(349364), OdbcType.Int);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(41169), OdbcType.DateTime, 0);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(64448), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(63532), OdbcType.Double);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(63739), OdbcType.Bit);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(99872), OdbcType.NVarChar);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            // This integer parameter and the 15-character text parameter below are the two
            // additions over 52, and they come last, so their placeholders must be the final two
            // in the text.
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            this.odbcSelectCommand50.Parameters.Add(StringTable.Get(350191), OdbcType.NVarChar, 15);
            // odbcSelectCommand53 has a fixed text and the single integer parameter.
            this.odbcSelectCommand53.CommandText = StringTable.Get(603179);
            this.odbcSelectCommand53.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // The fragments for odbcSelectCommand47 hold pszCode once and FrmMain.pszFalse twice,
            // the second as the very end of the text. Nothing follows that last value.
            string[] pszTemp2 = new string[6];
            pszTemp2[0] = StringTable.Get(1257291);
            pszTemp2[1] = this.pszCode;
            pszTemp2[2] = StringTable.Get(833060);
            pszTemp2[3] = FrmMain.pszFalse;
            pszTemp2[4] = StringTable.Get(1257014);
            pszTemp2[5] = FrmMain.pszFalse;
            // Null elements become empty here, so an unset pszCode would leave a gap in the SQL
            // rather than raise an error.
            this.odbcSelectCommand47.CommandText = string.Concat(pszTemp2);
            // odbcSelectCommand47 binds a 12-character and a 2-character text parameter.
            this.odbcSelectCommand47.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 12);
            this.odbcSelectCommand47.Parameters.Add(StringTable.Get(592936), OdbcType.NVarChar, 2);
            // Thirteen fragments for odbcSelectCommand54. pszCode appears once, pszName twice and
            // FrmMain.pszFalse three times, alternating with StringTable fragments.
            string[] pszTemp3 = new string[13];
            // FrmMain.piDatabase == 1 changes only the leading fragment of 54. The remaining
            // twelve elements are the same for both settings.
            if (FrmMain.piDatabase == 1)
            {
                pszTemp3[0] = StringTable.Get(1257097);
            }
            else
            {
                pszTemp3[0] = StringTable.Get(1255553);
            }
            // From here the elements are filled the same way regardless of the FrmMain.piDatabase
            // test above.
            pszTemp3[1] = this.pszCode;
            pszTemp3[2] = StringTable.Get(833060);
            pszTemp3[3] = FrmMain.pszFalse;
            pszTemp3[4] = StringTable.Get(592207);
            pszTemp3[5] = this.pszName;
            pszTemp3[6] = StringTable.Get(1255482);
            pszTemp3[7] = FrmMain.pszFalse;
            pszTemp3[8] = StringTable.Get(1255471);
            pszTemp3[9] = FrmMain.pszFalse;
            pszTemp3[10] = StringTable.Get(1255578);
            pszTemp3[11] = this.pszName;
            pszTemp3[12] = StringTable.Get(5791);
            // The field values are copied into the text at this point, so later changes to
            // pszCode, pszName or pszFalse do not reach this command unless its text is rebuilt.
            this.odbcSelectCommand54.CommandText = string.Concat(pszTemp3);
            // A pair of date-time parameters, added in this order, also serves commands 57, 55,
            // 56, 59, 58 and 67. Each of those texts is expected to use them in the same order.
            this.odbcSelectCommand54.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand54.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            // Ten fragments for odbcSelectCommand57: pszCode and pszName once each, then
            // FrmMain.pszFalse three times, with the last one closing the text.
            string[] pszTemp4 = new string[10];
            pszTemp4[0] = StringTable.Get(1255971);
            pszTemp4[1] = this.pszCode;
            pszTemp4[2] = StringTable.Get(590450);
            pszTemp4[3] = this.pszName;
            pszTemp4[4] = StringTable.Get(590435);
            pszTemp4[5] = FrmMain.pszFalse;
            pszTemp4[6] = StringTable.Get(538111);
            pszTemp4[7] = FrmMain.pszFalse;
            pszTemp4[8] = StringTable.Get(592028);
            pszTemp4[9] = FrmMain.pszFalse;
            this.odbcSelectCommand57.CommandText = string.Concat(pszTemp4);
            this.odbcSelectCommand57.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand57.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            // odbcSelectCommand55 and odbcSelectCommand56 are built in parallel thirteen-element
            // arrays. They differ only in the opening fragment, the column field in element 3 and
            // the closing fragment.
            string[] pszTemp5 = new string[13];
            pszTemp5[0] = StringTable.Get(1267080);
            pszTemp5[1] = this.pszCode;
            pszTemp5[2] = StringTable.Get(301346);
            // 55 places pszColumn2 here, and 56 places pszColumn1 at the same position. Otherwise
            // the two commands' texts match.
            pszTemp5[3] = this.pszColumn2;
            pszTemp5[4] = StringTable.Get(1266908);
            pszTemp5[5] = FrmMain.pszFalse;
            pszTemp5[6] = StringTable.Get(1266881);
            pszTemp5[7] = this.pszName;
            pszTemp5[8] = StringTable.Get(1266875);
            pszTemp5[9] = FrmMain.pszFalse;
            pszTemp5[10] = StringTable.Get(757211);
            pszTemp5[11] = FrmMain.pszFalse;
            pszTemp5[12] = StringTable.Get(1266849);
            // Gets the same date-time pair as 54 and 57.
            this.odbcSelectCommand55.CommandText = string.Concat(pszTemp5);
            this.odbcSelectCommand55.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand55.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            // Elements 1, 2 and 4 to 11 repeat 55's fragments exactly.
            string[] pszTemp6 = new string[13];
            pszTemp6[0] = StringTable.Get(1267541);
            pszTemp6[1] = this.pszCode;
            pszTemp6[2] = StringTable.Get(301346);
            pszTemp6[3] = this.pszColumn1;
            pszTemp6[4] = StringTable.Get(1266908);
            pszTemp6[5] = FrmMain.pszFalse;
            pszTemp6[6] = StringTable.Get(1266881);
            pszTemp6[7] = this.pszName;
            pszTemp6[8] = StringTable.Get(1266875);
            pszTemp6[9] = FrmMain.pszFalse;
            pszTemp6[10] = StringTable.Get(757211);
            pszTemp6[11] = FrmMain.pszFalse;
            pszTemp6[12] = StringTable.Get(1267608);
            // odbcSelectCommand56 gets the same date-time pair.
            this.odbcSelectCommand56.CommandText = string.Concat(pszTemp6);
            this.odbcSelectCommand56.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand56.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            // odbcSelectCommand51 binds a double, a date-time and an integer, in that order.
            this.odbcSelectCommand51.CommandText = StringTable.Get(1267596);
            this.odbcSelectCommand51.Parameters.Add(StringTable.Get(51048), OdbcType.Double);
            this.odbcSelectCommand51.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            this.odbcSelectCommand51.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // odbcSelectCommand64 has a fixed text and one integer parameter.
            this.odbcSelectCommand64.CommandText = StringTable.Get(1267270);
            this.odbcSelectCommand64.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // The second goodSellReturn test chooses texts for commands 31, 32, 59, 58, 33, 67 and
            // 49. Both branches add the same parameters to 31, 32 and 33. The parameters for 59,
            // 58, 67 and 49 are added after the branch.
            if (goodSellReturn == 1)
            {
                // Scoped to this branch, so the else branch can declare arrays with the same
                // names.
                string[] pszTemp7 = new string[5];
                pszTemp7[0] = StringTable.Get(1267219);
                pszTemp7[1] = FrmMain.pszFalse;
                pszTemp7[2] = StringTable.Get(577193);
                pszTemp7[3] = FrmMain.pszFalse;
                pszTemp7[4] = StringTable.Get(1265698);
                this.odbcSelectCommand31.CommandText = string.Concat(pszTemp7);
                // odbcSelectCommand31 binds a 13-character text parameter and a bit, in that
                // order.
                this.odbcSelectCommand31.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
                this.odbcSelectCommand31.Parameters.Add(StringTable.Get(63697), OdbcType.Bit);
                // odbcSelectCommand32 has a fixed text here, with a 13-character text parameter
                // followed by a date-time.
                this.odbcSelectCommand32.CommandText = StringTable.Get(1266516);
                this.odbcSelectCommand32.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
                this.odbcSelectCommand32.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
                // Shares its middle and closing fragments with the 31 text in this branch; only
                // the opening fragment differs.
                string[] pszTemp8 = new string[5];
                pszTemp8[0] = StringTable.Get(1269008);
                pszTemp8[1] = FrmMain.pszFalse;
                pszTemp8[2] = StringTable.Get(577193);
                pszTemp8[3] = FrmMain.pszFalse;
                pszTemp8[4] = StringTable.Get(1269745);
                this.odbcSelectCommand59.CommandText = string.Concat(pszTemp8);
                // odbcSelectCommand58 uses the same middle fragment as 31 and 59 in this branch,
                // with its own opening and closing fragments.
                string[] pszTemp9 = new string[5];
                pszTemp9[0] = StringTable.Get(1269667);
                pszTemp9[1] = FrmMain.pszFalse;
                pszTemp9[2] = StringTable.Get(577193);
                pszTemp9[3] = FrmMain.pszFalse;
                pszTemp9[4] = StringTable.Get(1268492);
                this.odbcSelectCommand58.CommandText = string.Concat(pszTemp9);
                // odbcSelectCommand33 has a text built the same way, with one 13-character text
                // parameter added right after.
                string[] pszTemp10 = new string[5];
                pszTemp10[0] = StringTable.Get(660942);
                pszTemp10[1] = FrmMain.pszFalse;
                pszTemp10[2] = StringTable.Get(92810);
                pszTemp10[3] = FrmMain.pszFalse;
                pszTemp10[4] = StringTable.Get(763209);
                this.odbcSelectCommand33.CommandText = string.Concat(pszTemp10);
                this.odbcSelectCommand33.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
                // Fourteen elements for odbcSelectCommand67: pszFalse at positions 1, 3, 7, 11 and
                // 13, pszCode at 5 and pszName at 9. The text ends on pszFalse.
                string[] pszTemp11 = new string[14];
                pszTemp11[0] = StringTable.Get(1268612);
                pszTemp11[1] = FrmMain.pszFalse;
                pszTemp11[2] = StringTable.Get(41229);
                pszTemp11[3] = FrmMain.pszFalse;
                pszTemp11[4] = StringTable.Get(1262987);
                pszTemp11[5] = this.pszCode;
                pszTemp11[6] = StringTable.Get(833060);
                pszTemp11[7] = FrmMain.pszFalse;
                pszTemp11[8] = StringTable.Get(1266881);
                pszTemp11[9] = this.pszName;
                pszTemp11[10] = StringTable.Get(1266875);
                pszTemp11[11] = FrmMain.pszFalse;
                pszTemp11[12] = StringTable.Get(757211);
                pszTemp11[13] = FrmMain.pszFalse;
                this.odbcSelectCommand67.CommandText = string.Concat(pszTemp11);
                // odbcSelectCommand49 gets a fixed text; its three parameters are added after the
                // branch.
                this.odbcSelectCommand49.CommandText = StringTable.Get(1262666);
            }
            else
            {
                // The else branch mirrors the first one element for element. For 31, 59 and 33
                // only the opening and middle fragments change, and the closing fragments are
                // shared.
                string[] pszTemp7 = new string[5];
                pszTemp7[0] = StringTable.Get(1263248);
                pszTemp7[1] = FrmMain.pszFalse;
                pszTemp7[2] = StringTable.Get(335739);
                pszTemp7[3] = FrmMain.pszFalse;
                pszTemp7[4] = StringTable.Get(1265698);
                this.odbcSelectCommand31.CommandText = string.Concat(pszTemp7);
                this.odbcSelectCommand31.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
                this.odbcSelectCommand31.Parameters.Add(StringTable.Get(63697), OdbcType.Bit);
                // A different fixed text for odbcSelectCommand32, with the same two parameters as
                // in the first branch.
                this.odbcSelectCommand32.CommandText = StringTable.Get(1261751);
                this.odbcSelectCommand32.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
                this.odbcSelectCommand32.Parameters.Add(StringTable.Get(32655), OdbcType.DateTime, 0);
                string[] pszTemp8 = new string[5];
                pszTemp8[0] = StringTable.Get(1262265);
                pszTemp8[1] = FrmMain.pszFalse;
                pszTemp8[2] = StringTable.Get(335739);
                pszTemp8[3] = FrmMain.pszFalse;
                pszTemp8[4] = StringTable.Get(1269745);
                this.odbcSelectCommand59.CommandText = string.Concat(pszTemp8);
                string[] pszTemp9 = new string[5];
                // For odbcSelectCommand58 the opening, middle and closing fragments all differ
                // from the first branch.
                pszTemp9[0] = StringTable.Get(1265427);
                pszTemp9[1] = FrmMain.pszFalse;
                pszTemp9[2] = StringTable.Get(335739);
                pszTemp9[3] = FrmMain.pszFalse;
                pszTemp9[4] = StringTable.Get(1263645);
                this.odbcSelectCommand58.CommandText = string.Concat(pszTemp9);
                string[] pszTemp10 = new string[5];
                pszTemp10[0] = StringTable.Get(659650);
                pszTemp10[1] = FrmMain.pszFalse;
                pszTemp10[2] = StringTable.Get(305851);
                pszTemp10[3] = FrmMain.pszFalse;
                pszTemp10[4] = StringTable.Get(763209);
                this.odbcSelectCommand33.CommandText = string.Concat(pszTemp10);
                this.odbcSelectCommand33.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
                string[] pszTemp11 = new string[14];
                // Only the opening fragment differs from the first branch's odbcSelectCommand67
                // text. Elements 1 to 13 are identical.
                pszTemp11[0] = StringTable.Get(1263773);
                pszTemp11[1] = FrmMain.pszFalse;
                pszTemp11[2] = StringTable.Get(41229);
                pszTemp11[3] = FrmMain.pszFalse;
                pszTemp11[4] = StringTable.Get(1262987);
                pszTemp11[5] = this.pszCode;
                pszTemp11[6] = StringTable.Get(833060);
                pszTemp11[7] = FrmMain.pszFalse;
                pszTemp11[8] = StringTable.Get(1266881);
                pszTemp11[9] = this.pszName;
                pszTemp11[10] = StringTable.Get(1266875);
                pszTemp11[11] = FrmMain.pszFalse;
                pszTemp11[12] = StringTable.Get(757211);
                pszTemp11[13] = FrmMain.pszFalse;
                this.odbcSelectCommand67.CommandText = string.Concat(pszTemp11);
                // The second fixed text for odbcSelectCommand49.
                this.odbcSelectCommand49.CommandText = StringTable.Get(1275217);
            }
            // These parameters are added once, after whichever branch ran, because each command
            // takes the same date-time pair under both query sets.
            this.odbcSelectCommand59.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand59.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            this.odbcSelectCommand58.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand58.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            // odbcSelectCommand67 takes the same date-time pair as well.
            this.odbcSelectCommand67.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            this.odbcSelectCommand67.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
            // odbcSelectCommand49 binds a 15-character text parameter and then two 2-character
            // ones.
            this.odbcSelectCommand49.Parameters.Add(StringTable.Get(42904), OdbcType.NVarChar, 15);
            this.odbcSelectCommand49.Parameters.Add(StringTable.Get(592936), OdbcType.NVarChar, 2);
            this.odbcSelectCommand49.Parameters.Add(StringTable.Get(592928), OdbcType.NVarChar, 2);
            // FrmMain.pszFalse is appended as the final piece of odbcSelectCommand39's text. A
            // null value adds nothing.
            this.odbcSelectCommand39.CommandText = StringTable.Get(1275874) + FrmMain.pszFalse;
            // 39 binds a double, a date-time, the common date-time and the integer, in that order.
            this.odbcSelectCommand39.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand39.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
            this.odbcSelectCommand39.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            this.odbcSelectCommand39.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // odbcSelectCommand40 follows the same pattern as 39 with two extra parameters, a
            // second date-time and a bit, between the first date-time and the common one.
            this.odbcSelectCommand40.CommandText = StringTable.Get(1275505) + FrmMain.pszFalse;
            this.odbcSelectCommand40.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand40.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
            this.odbcSelectCommand40.Parameters.Add(StringTable.Get(57223), OdbcType.DateTime, 0);
            // This bit parameter shares its name with one in commands 52 and 50.
            this.odbcSelectCommand40.Parameters.Add(StringTable.Get(63739), OdbcType.Bit);
            this.odbcSelectCommand40.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            this.odbcSelectCommand40.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // odbcSelectCommand41 has a plain StringTable text with no pszFalse suffix, but the
            // same four parameters as 39.
            this.odbcSelectCommand41.CommandText = StringTable.Get(1275547);
            this.odbcSelectCommand41.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
            this.odbcSelectCommand41.Parameters.Add(StringTable.Get(57324), OdbcType.DateTime, 0);
            this.odbcSelectCommand41.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
            this.odbcSelectCommand41.Parameters.Add(StringTable.Get(36886), OdbcType.Int);
            // odbcSelectCommand36 binds a single 15-character text parameter.
            this.odbcSelectCommand36.CommandText = StringTable.Get(1274238);
            this.odbcSelectCommand36.Parameters.Add(StringTable.Get(59886), OdbcType.NVarChar, 15);
            // odbcSelectCommand60 uses that same 15-character text parameter, preceded by a bit.
            this.odbcSelectCommand60.CommandText = StringTable.Get(1274320);
            // The bit is added first, so it binds to the first placeholder in 60's text and the
            // text parameter to the second.
            this.odbcSelectCommand60.Parameters.Add(StringTable.Get(351138), OdbcType.Bit);
            this.odbcSelectCommand60.Parameters.Add(StringTable.Get(59886), OdbcType.NVarChar, 15);
        }
    }
}
