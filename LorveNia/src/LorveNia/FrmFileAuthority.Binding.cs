/*
 * Moves the values of one bound row between two data sources and two commands, and handles
 * rollback, the save prompt and cleanup when the form closes. BindingCurrentMenu reads the current
 * row of aqgd into the apzg field, copies its columns into the parameters of apyy and apza, and
 * runs both. UpdateEditMenu copies the same columns from aqgd's current row into the current row
 * of apzf and commits it. CancelData and CheckDataChange share the flags bEditPending, bChanged,
 * bIsEditing and bHandlersActive; CheckDataChange either saves the pending edit or rolls it back
 * through CancelData. The closing handler runs CheckDataChange first, then updates static fields
 * on FrmMain and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using LorveNia.Properties;

namespace LorveNia
{
    using System.Diagnostics.CodeAnalysis;

    public partial class FrmFileAuthority : System.Windows.Forms.Form
    {
        #region "Dataset Event"
        /// <summary>
        /// Sends the current aqgd row to two commands. The values go to apyy first and then to
        /// apza, and each command runs on its own, so a failure in one does not stop the other.
        /// </summary>
        private void BindingCurrentMenu()
        {
            DataRowView drvUsers;
            // The current row is read from aqgd's binding manager at call time. If that list has
            // no current item, reading Current throws before any parameter is set.
            drvUsers = (DataRowView)BindingContext[aqgd].Current;
            // The row view is stored in the apzg field, and every value copied below is read from
            // it.
            apzg = drvUsers;
            // Each parameter gets the column read with the same bv.axad argument. Columns up to
            // bv.axad(349179) fill apyy's parameters, and the later ones fill apza's.
            apyy.Parameters[bv.axad(348658)].Value = apzg[bv.axad(348658)];
            apyy.Parameters[bv.axad(348662)].Value = apzg[bv.axad(348662)];
            apyy.Parameters[bv.axad(348651)].Value = apzg[bv.axad(348651)];
            apyy.Parameters[bv.axad(348655)].Value = apzg[bv.axad(348655)];
            apyy.Parameters[bv.axad(348643)].Value = apzg[bv.axad(348643)];
            apyy.Parameters[bv.axad(348647)].Value = apzg[bv.axad(348647)];
            apyy.Parameters[bv.axad(348571)].Value = apzg[bv.axad(348571)];
            apyy.Parameters[bv.axad(348575)].Value = apzg[bv.axad(348575)];
            apyy.Parameters[bv.axad(348563)].Value = apzg[bv.axad(348563)];
            apyy.Parameters[bv.axad(348567)].Value = apzg[bv.axad(348567)];
            apyy.Parameters[bv.axad(348555)].Value = apzg[bv.axad(348555)];
            apyy.Parameters[bv.axad(348546)].Value = apzg[bv.axad(348546)];
            apyy.Parameters[bv.axad(348550)].Value = apzg[bv.axad(348550)];
            apyy.Parameters[bv.axad(348603)].Value = apzg[bv.axad(348603)];
            apyy.Parameters[bv.axad(348607)].Value = apzg[bv.axad(348607)];
            apyy.Parameters[bv.axad(348595)].Value = apzg[bv.axad(348595)];
            apyy.Parameters[bv.axad(348599)].Value = apzg[bv.axad(348599)];
            apyy.Parameters[bv.axad(348587)].Value = apzg[bv.axad(348587)];
            apyy.Parameters[bv.axad(348591)].Value = apzg[bv.axad(348591)];
            apyy.Parameters[bv.axad(348579)].Value = apzg[bv.axad(348579)];
            apyy.Parameters[bv.axad(348583)].Value = apzg[bv.axad(348583)];
            apyy.Parameters[bv.axad(348251)].Value = apzg[bv.axad(348251)];
            apyy.Parameters[bv.axad(348242)].Value = apzg[bv.axad(348242)];
            apyy.Parameters[bv.axad(348244)].Value = apzg[bv.axad(348244)];
            apyy.Parameters[bv.axad(348239)].Value = apzg[bv.axad(348239)];
            apyy.Parameters[bv.axad(348230)].Value = apzg[bv.axad(348230)];
            apyy.Parameters[bv.axad(348281)].Value = apzg[bv.axad(348281)];
            apyy.Parameters[bv.axad(348272)].Value = apzg[bv.axad(348272)];
            apyy.Parameters[bv.axad(348267)].Value = apzg[bv.axad(348267)];
            apyy.Parameters[bv.axad(348258)].Value = apzg[bv.axad(348258)];
            apyy.Parameters[bv.axad(348260)].Value = apzg[bv.axad(348260)];
            apyy.Parameters[bv.axad(348190)].Value = apzg[bv.axad(348190)];
            apyy.Parameters[bv.axad(348176)].Value = apzg[bv.axad(348176)];
            apyy.Parameters[bv.axad(348170)].Value = apzg[bv.axad(348170)];
            apyy.Parameters[bv.axad(348216)].Value = apzg[bv.axad(348216)];
            apyy.Parameters[bv.axad(348172)].Value = apzg[bv.axad(348172)];
            apyy.Parameters[bv.axad(348166)].Value = apzg[bv.axad(348166)];
            // Among apyy's parameters, this is the one pair where the keys differ: the parameter
            // bv.axad(1236511) takes the column bv.axad(348210). UpdateEditMenu uses the same
            // pairing.
            apyy.Parameters[bv.axad(1236511)].Value = apzg[bv.axad(348210)];
            apyy.Parameters[bv.axad(338008)].Value = apzg[bv.axad(338008)];
            apyy.Parameters[bv.axad(348203)].Value = apzg[bv.axad(348203)];
            apyy.Parameters[bv.axad(348192)].Value = apzg[bv.axad(348192)];
            apyy.Parameters[bv.axad(348382)].Value = apzg[bv.axad(348382)];
            apyy.Parameters[bv.axad(348375)].Value = apzg[bv.axad(348375)];
            apyy.Parameters[bv.axad(348364)].Value = apzg[bv.axad(348364)];
            apyy.Parameters[bv.axad(348402)].Value = apzg[bv.axad(348402)];
            apyy.Parameters[bv.axad(348357)].Value = apzg[bv.axad(348357)];
            apyy.Parameters[bv.axad(348395)].Value = apzg[bv.axad(348395)];
            apyy.Parameters[bv.axad(348384)].Value = apzg[bv.axad(348384)];
            apyy.Parameters[bv.axad(348313)].Value = apzg[bv.axad(348313)];
            apyy.Parameters[bv.axad(348310)].Value = apzg[bv.axad(348310)];
            apyy.Parameters[bv.axad(338006)].Value = apzg[bv.axad(338006)];
            apyy.Parameters[bv.axad(348290)].Value = apzg[bv.axad(348290)];
            apyy.Parameters[bv.axad(348294)].Value = apzg[bv.axad(348294)];
            apyy.Parameters[bv.axad(348347)].Value = apzg[bv.axad(348347)];
            apyy.Parameters[bv.axad(348351)].Value = apzg[bv.axad(348351)];
            apyy.Parameters[bv.axad(348339)].Value = apzg[bv.axad(348339)];
            apyy.Parameters[bv.axad(348343)].Value = apzg[bv.axad(348343)];
            apyy.Parameters[bv.axad(348331)].Value = apzg[bv.axad(348331)];
            apyy.Parameters[bv.axad(348335)].Value = apzg[bv.axad(348335)];
            apyy.Parameters[bv.axad(348323)].Value = apzg[bv.axad(348323)];
            apyy.Parameters[bv.axad(348327)].Value = apzg[bv.axad(348327)];
            apyy.Parameters[bv.axad(349019)].Value = apzg[bv.axad(349019)];
            apyy.Parameters[bv.axad(349010)].Value = apzg[bv.axad(349010)];
            apyy.Parameters[bv.axad(349012)].Value = apzg[bv.axad(349012)];
            apyy.Parameters[bv.axad(349007)].Value = apzg[bv.axad(349007)];
            apyy.Parameters[bv.axad(348998)].Value = apzg[bv.axad(348998)];
            apyy.Parameters[bv.axad(349049)].Value = apzg[bv.axad(349049)];
            apyy.Parameters[bv.axad(349040)].Value = apzg[bv.axad(349040)];
            apyy.Parameters[bv.axad(349035)].Value = apzg[bv.axad(349035)];
            apyy.Parameters[bv.axad(349026)].Value = apzg[bv.axad(349026)];
            apyy.Parameters[bv.axad(349028)].Value = apzg[bv.axad(349028)];
            apyy.Parameters[bv.axad(348958)].Value = apzg[bv.axad(348958)];
            apyy.Parameters[bv.axad(348944)].Value = apzg[bv.axad(348944)];
            apyy.Parameters[bv.axad(348938)].Value = apzg[bv.axad(348938)];
            apyy.Parameters[bv.axad(348940)].Value = apzg[bv.axad(348940)];
            apyy.Parameters[bv.axad(348934)].Value = apzg[bv.axad(348934)];
            apyy.Parameters[bv.axad(348984)].Value = apzg[bv.axad(348984)];
            apyy.Parameters[bv.axad(348978)].Value = apzg[bv.axad(348978)];
            apyy.Parameters[bv.axad(348971)].Value = apzg[bv.axad(348971)];
            apyy.Parameters[bv.axad(348975)].Value = apzg[bv.axad(348975)];
            apyy.Parameters[bv.axad(348960)].Value = apzg[bv.axad(348960)];
            apyy.Parameters[bv.axad(348964)].Value = apzg[bv.axad(348964)];
            apyy.Parameters[bv.axad(349144)].Value = apzg[bv.axad(349144)];
            apyy.Parameters[bv.axad(349148)].Value = apzg[bv.axad(349148)];
            apyy.Parameters[bv.axad(349136)].Value = apzg[bv.axad(349136)];
            apyy.Parameters[bv.axad(349140)].Value = apzg[bv.axad(349140)];
            apyy.Parameters[bv.axad(349128)].Value = apzg[bv.axad(349128)];
            apyy.Parameters[bv.axad(349132)].Value = apzg[bv.axad(349132)];
            apyy.Parameters[bv.axad(349120)].Value = apzg[bv.axad(349120)];
            apyy.Parameters[bv.axad(349179)].Value = apzg[bv.axad(349179)];
            // From here on the values go to apza's parameters instead of apyy's.
            apza.Parameters[bv.axad(349180)].Value = apzg[bv.axad(349180)];
            apza.Parameters[bv.axad(349172)].Value = apzg[bv.axad(349172)];
            apza.Parameters[bv.axad(349165)].Value = apzg[bv.axad(349165)];
            apza.Parameters[bv.axad(349157)].Value = apzg[bv.axad(349157)];
            apza.Parameters[bv.axad(349085)].Value = apzg[bv.axad(349085)];
            apza.Parameters[bv.axad(349077)].Value = apzg[bv.axad(349077)];
            apza.Parameters[bv.axad(349069)].Value = apzg[bv.axad(349069)];
            apza.Parameters[bv.axad(349061)].Value = apzg[bv.axad(349061)];
            apza.Parameters[bv.axad(349117)].Value = apzg[bv.axad(349117)];
            apza.Parameters[bv.axad(349109)].Value = apzg[bv.axad(349109)];
            apza.Parameters[bv.axad(349101)].Value = apzg[bv.axad(349101)];
            apza.Parameters[bv.axad(348760)].Value = apzg[bv.axad(348760)];
            apza.Parameters[bv.axad(348753)].Value = apzg[bv.axad(348753)];
            apza.Parameters[bv.axad(348751)].Value = apzg[bv.axad(348751)];
            apza.Parameters[bv.axad(348741)].Value = apzg[bv.axad(348741)];
            apza.Parameters[bv.axad(348787)].Value = apzg[bv.axad(348787)];
            apza.Parameters[bv.axad(348777)].Value = apzg[bv.axad(348777)];
            apza.Parameters[bv.axad(348775)].Value = apzg[bv.axad(348775)];
            apza.Parameters[bv.axad(348701)].Value = apzg[bv.axad(348701)];
            apza.Parameters[bv.axad(348682)].Value = apzg[bv.axad(348682)];
            apza.Parameters[bv.axad(348675)].Value = apzg[bv.axad(348675)];
            apza.Parameters[bv.axad(348728)].Value = apzg[bv.axad(348728)];
            apza.Parameters[bv.axad(348721)].Value = apzg[bv.axad(348721)];
            apza.Parameters[bv.axad(348718)].Value = apzg[bv.axad(348718)];
            apza.Parameters[bv.axad(348711)].Value = apzg[bv.axad(348711)];
            apza.Parameters[bv.axad(348892)].Value = apzg[bv.axad(348892)];
            apza.Parameters[bv.axad(348885)].Value = apzg[bv.axad(348885)];
            apza.Parameters[bv.axad(348865)].Value = apzg[bv.axad(348865)];
            apza.Parameters[bv.axad(348927)].Value = apzg[bv.axad(348927)];
            apza.Parameters[bv.axad(348906)].Value = apzg[bv.axad(348906)];
            apza.Parameters[bv.axad(348897)].Value = apzg[bv.axad(348897)];
            apza.Parameters[bv.axad(348828)].Value = apzg[bv.axad(348828)];
            apza.Parameters[bv.axad(348811)].Value = apzg[bv.axad(348811)];
            apza.Parameters[bv.axad(348806)].Value = apzg[bv.axad(348806)];
            apza.Parameters[bv.axad(348861)].Value = apzg[bv.axad(348861)];
            apza.Parameters[bv.axad(348843)].Value = apzg[bv.axad(348843)];
            apza.Parameters[bv.axad(348833)].Value = apzg[bv.axad(348833)];
            apza.Parameters[bv.axad(351583)].Value = apzg[bv.axad(351583)];
            apza.Parameters[bv.axad(351573)].Value = apzg[bv.axad(351573)];
            apza.Parameters[bv.axad(351555)].Value = apzg[bv.axad(351555)];
            apza.Parameters[bv.axad(351609)].Value = apzg[bv.axad(351609)];
            apza.Parameters[bv.axad(351607)].Value = apzg[bv.axad(351607)];
            apza.Parameters[bv.axad(351597)].Value = apzg[bv.axad(351597)];
            apza.Parameters[bv.axad(351518)].Value = apzg[bv.axad(351518)];
            apza.Parameters[bv.axad(351507)].Value = apzg[bv.axad(351507)];
            apza.Parameters[bv.axad(351509)].Value = apzg[bv.axad(351509)];
            apza.Parameters[bv.axad(351502)].Value = apzg[bv.axad(351502)];
            apza.Parameters[bv.axad(351491)].Value = apzg[bv.axad(351491)];
            apza.Parameters[bv.axad(351492)].Value = apzg[bv.axad(351492)];
            apza.Parameters[bv.axad(351545)].Value = apzg[bv.axad(351545)];
            apza.Parameters[bv.axad(351538)].Value = apzg[bv.axad(351538)];
            apza.Parameters[bv.axad(351543)].Value = apzg[bv.axad(351543)];
            apza.Parameters[bv.axad(351528)].Value = apzg[bv.axad(351528)];
            apza.Parameters[bv.axad(351533)].Value = apzg[bv.axad(351533)];
            apza.Parameters[bv.axad(112553)].Value = apzg[bv.axad(112553)];
            apza.Parameters[bv.axad(351525)].Value = apzg[bv.axad(351525)];
            apza.Parameters[bv.axad(351709)].Value = apzg[bv.axad(351709)];
            apza.Parameters[bv.axad(351701)].Value = apzg[bv.axad(351701)];
            apza.Parameters[bv.axad(351693)].Value = apzg[bv.axad(351693)];
            apza.Parameters[bv.axad(351685)].Value = apzg[bv.axad(351685)];
            apza.Parameters[bv.axad(351741)].Value = apzg[bv.axad(351741)];
            apza.Parameters[bv.axad(351733)].Value = apzg[bv.axad(351733)];
            apza.Parameters[bv.axad(351724)].Value = apzg[bv.axad(351724)];
            apza.Parameters[bv.axad(351719)].Value = apzg[bv.axad(351719)];
            apza.Parameters[bv.axad(351646)].Value = apzg[bv.axad(351646)];
            apza.Parameters[bv.axad(351633)].Value = apzg[bv.axad(351633)];
            apza.Parameters[bv.axad(351624)].Value = apzg[bv.axad(351624)];
            apza.Parameters[bv.axad(351619)].Value = apzg[bv.axad(351619)];
            apza.Parameters[bv.axad(351674)].Value = apzg[bv.axad(351674)];
            apza.Parameters[bv.axad(351677)].Value = apzg[bv.axad(351677)];
            // The bv.axad(36886) column is written to both commands, apza here and apyy on the
            // next line. UpdateEditMenu does not copy this column.
            apza.Parameters[bv.axad(36886)].Value = apzg[bv.axad(36886)];
            apyy.Parameters[bv.axad(36886)].Value = apzg[bv.axad(36886)];
            // All parameter assignments happen before this try. An exception thrown while setting
            // one ends the method with no message box, and neither command runs.
            try
            {
                // apyy runs before apza. Its failure is caught here, so apza below still executes.
                apyy.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception's message is shown with FrmMain.psTitle as the caption, and then
                // the exception is dropped, so the caller does not see that the command failed.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // apza runs in its own try block, so its failure gets a separate message box
                // whatever the outcome of apyy.
                apza.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Copies the column values of aqgd's current row into apzf's current row, then commits
        /// that row. Both lists must have a current item when this runs.
        /// </summary>
        private void UpdateEditMenu()
        {
            DataRowView drvUsers;
            // apzg is read again here rather than reused from BindingCurrentMenu, so the source is
            // the row that is current in aqgd at the time of this call.
            apzg = (DataRowView)BindingContext[aqgd].Current;
            // The target is apzf's current row, which is a separate list from the source aqgd.
            drvUsers = (DataRowView)BindingContext[apzf].Current;
            // The column keys match BindingCurrentMenu's apyy and apza parameter lists, including
            // the bv.axad(1236511) and bv.axad(348210) pairing further down. The copy stops before
            // the bv.axad(36886) column.
            drvUsers[bv.axad(348658)] = apzg[bv.axad(348658)];
            drvUsers[bv.axad(348662)] = apzg[bv.axad(348662)];
            drvUsers[bv.axad(348651)] = apzg[bv.axad(348651)];
            drvUsers[bv.axad(348655)] = apzg[bv.axad(348655)];
            drvUsers[bv.axad(348643)] = apzg[bv.axad(348643)];
            drvUsers[bv.axad(348647)] = apzg[bv.axad(348647)];
            drvUsers[bv.axad(348571)] = apzg[bv.axad(348571)];
            drvUsers[bv.axad(348575)] = apzg[bv.axad(348575)];
            drvUsers[bv.axad(348563)] = apzg[bv.axad(348563)];
            drvUsers[bv.axad(348567)] = apzg[bv.axad(348567)];
            drvUsers[bv.axad(348555)] = apzg[bv.axad(348555)];
            drvUsers[bv.axad(348546)] = apzg[bv.axad(348546)];
            drvUsers[bv.axad(348550)] = apzg[bv.axad(348550)];
            drvUsers[bv.axad(348603)] = apzg[bv.axad(348603)];
            drvUsers[bv.axad(348607)] = apzg[bv.axad(348607)];
            drvUsers[bv.axad(348595)] = apzg[bv.axad(348595)];
            drvUsers[bv.axad(348599)] = apzg[bv.axad(348599)];
            drvUsers[bv.axad(348587)] = apzg[bv.axad(348587)];
            drvUsers[bv.axad(348591)] = apzg[bv.axad(348591)];
            drvUsers[bv.axad(348579)] = apzg[bv.axad(348579)];
            drvUsers[bv.axad(348583)] = apzg[bv.axad(348583)];
            drvUsers[bv.axad(348251)] = apzg[bv.axad(348251)];
            drvUsers[bv.axad(348242)] = apzg[bv.axad(348242)];
            drvUsers[bv.axad(348244)] = apzg[bv.axad(348244)];
            drvUsers[bv.axad(348239)] = apzg[bv.axad(348239)];
            drvUsers[bv.axad(348230)] = apzg[bv.axad(348230)];
            drvUsers[bv.axad(348281)] = apzg[bv.axad(348281)];
            drvUsers[bv.axad(348272)] = apzg[bv.axad(348272)];
            drvUsers[bv.axad(348267)] = apzg[bv.axad(348267)];
            drvUsers[bv.axad(348258)] = apzg[bv.axad(348258)];
            drvUsers[bv.axad(348260)] = apzg[bv.axad(348260)];
            drvUsers[bv.axad(348190)] = apzg[bv.axad(348190)];
            drvUsers[bv.axad(348176)] = apzg[bv.axad(348176)];
            drvUsers[bv.axad(348170)] = apzg[bv.axad(348170)];
            drvUsers[bv.axad(348216)] = apzg[bv.axad(348216)];
            drvUsers[bv.axad(348172)] = apzg[bv.axad(348172)];
            drvUsers[bv.axad(348166)] = apzg[bv.axad(348166)];
            drvUsers[bv.axad(1236511)] = apzg[bv.axad(348210)];
            drvUsers[bv.axad(338008)] = apzg[bv.axad(338008)];
            drvUsers[bv.axad(348203)] = apzg[bv.axad(348203)];
            drvUsers[bv.axad(348192)] = apzg[bv.axad(348192)];
            drvUsers[bv.axad(348382)] = apzg[bv.axad(348382)];
            drvUsers[bv.axad(348375)] = apzg[bv.axad(348375)];
            drvUsers[bv.axad(348364)] = apzg[bv.axad(348364)];
            drvUsers[bv.axad(348402)] = apzg[bv.axad(348402)];
            drvUsers[bv.axad(348357)] = apzg[bv.axad(348357)];
            drvUsers[bv.axad(348395)] = apzg[bv.axad(348395)];
            drvUsers[bv.axad(348384)] = apzg[bv.axad(348384)];
            drvUsers[bv.axad(348313)] = apzg[bv.axad(348313)];
            drvUsers[bv.axad(348310)] = apzg[bv.axad(348310)];
            drvUsers[bv.axad(338006)] = apzg[bv.axad(338006)];
            drvUsers[bv.axad(348290)] = apzg[bv.axad(348290)];
            drvUsers[bv.axad(348294)] = apzg[bv.axad(348294)];
            drvUsers[bv.axad(348347)] = apzg[bv.axad(348347)];
            drvUsers[bv.axad(348351)] = apzg[bv.axad(348351)];
            drvUsers[bv.axad(348339)] = apzg[bv.axad(348339)];
            drvUsers[bv.axad(348343)] = apzg[bv.axad(348343)];
            drvUsers[bv.axad(348331)] = apzg[bv.axad(348331)];
            drvUsers[bv.axad(348335)] = apzg[bv.axad(348335)];
            drvUsers[bv.axad(348323)] = apzg[bv.axad(348323)];
            drvUsers[bv.axad(348327)] = apzg[bv.axad(348327)];
            drvUsers[bv.axad(349019)] = apzg[bv.axad(349019)];
            drvUsers[bv.axad(349010)] = apzg[bv.axad(349010)];
            drvUsers[bv.axad(349012)] = apzg[bv.axad(349012)];
            drvUsers[bv.axad(349007)] = apzg[bv.axad(349007)];
            drvUsers[bv.axad(348998)] = apzg[bv.axad(348998)];
            drvUsers[bv.axad(349049)] = apzg[bv.axad(349049)];
            drvUsers[bv.axad(349040)] = apzg[bv.axad(349040)];
            drvUsers[bv.axad(349035)] = apzg[bv.axad(349035)];
            drvUsers[bv.axad(349026)] = apzg[bv.axad(349026)];
            drvUsers[bv.axad(349028)] = apzg[bv.axad(349028)];
            drvUsers[bv.axad(348958)] = apzg[bv.axad(348958)];
            drvUsers[bv.axad(348944)] = apzg[bv.axad(348944)];
            drvUsers[bv.axad(348938)] = apzg[bv.axad(348938)];
            drvUsers[bv.axad(348940)] = apzg[bv.axad(348940)];
            drvUsers[bv.axad(348934)] = apzg[bv.axad(348934)];
            drvUsers[bv.axad(348984)] = apzg[bv.axad(348984)];
            drvUsers[bv.axad(348978)] = apzg[bv.axad(348978)];
            drvUsers[bv.axad(348971)] = apzg[bv.axad(348971)];
            drvUsers[bv.axad(348975)] = apzg[bv.axad(348975)];
            drvUsers[bv.axad(348960)] = apzg[bv.axad(348960)];
            drvUsers[bv.axad(348964)] = apzg[bv.axad(348964)];
            drvUsers[bv.axad(349144)] = apzg[bv.axad(349144)];
            drvUsers[bv.axad(349148)] = apzg[bv.axad(349148)];
            drvUsers[bv.axad(349136)] = apzg[bv.axad(349136)];
            drvUsers[bv.axad(349140)] = apzg[bv.axad(349140)];
            drvUsers[bv.axad(349128)] = apzg[bv.axad(349128)];
            drvUsers[bv.axad(349132)] = apzg[bv.axad(349132)];
            drvUsers[bv.axad(349120)] = apzg[bv.axad(349120)];
            drvUsers[bv.axad(349179)] = apzg[bv.axad(349179)];
            drvUsers[bv.axad(349180)] = apzg[bv.axad(349180)];
            drvUsers[bv.axad(349172)] = apzg[bv.axad(349172)];
            drvUsers[bv.axad(349165)] = apzg[bv.axad(349165)];
            drvUsers[bv.axad(349157)] = apzg[bv.axad(349157)];
            drvUsers[bv.axad(349085)] = apzg[bv.axad(349085)];
            drvUsers[bv.axad(349077)] = apzg[bv.axad(349077)];
            drvUsers[bv.axad(349069)] = apzg[bv.axad(349069)];
            drvUsers[bv.axad(349061)] = apzg[bv.axad(349061)];
            drvUsers[bv.axad(349117)] = apzg[bv.axad(349117)];
            drvUsers[bv.axad(349109)] = apzg[bv.axad(349109)];
            drvUsers[bv.axad(349101)] = apzg[bv.axad(349101)];
            drvUsers[bv.axad(348760)] = apzg[bv.axad(348760)];
            drvUsers[bv.axad(348753)] = apzg[bv.axad(348753)];
            drvUsers[bv.axad(348751)] = apzg[bv.axad(348751)];
            drvUsers[bv.axad(348741)] = apzg[bv.axad(348741)];
            drvUsers[bv.axad(348787)] = apzg[bv.axad(348787)];
            drvUsers[bv.axad(348777)] = apzg[bv.axad(348777)];
            drvUsers[bv.axad(348775)] = apzg[bv.axad(348775)];
            drvUsers[bv.axad(348701)] = apzg[bv.axad(348701)];
            drvUsers[bv.axad(348682)] = apzg[bv.axad(348682)];
            drvUsers[bv.axad(348675)] = apzg[bv.axad(348675)];
            drvUsers[bv.axad(348728)] = apzg[bv.axad(348728)];
            drvUsers[bv.axad(348721)] = apzg[bv.axad(348721)];
            drvUsers[bv.axad(348718)] = apzg[bv.axad(348718)];
            drvUsers[bv.axad(348711)] = apzg[bv.axad(348711)];
            drvUsers[bv.axad(348892)] = apzg[bv.axad(348892)];
            drvUsers[bv.axad(348885)] = apzg[bv.axad(348885)];
            drvUsers[bv.axad(348865)] = apzg[bv.axad(348865)];
            drvUsers[bv.axad(348927)] = apzg[bv.axad(348927)];
            drvUsers[bv.axad(348906)] = apzg[bv.axad(348906)];
            drvUsers[bv.axad(348897)] = apzg[bv.axad(348897)];
            drvUsers[bv.axad(348828)] = apzg[bv.axad(348828)];
            drvUsers[bv.axad(348811)] = apzg[bv.axad(348811)];
            drvUsers[bv.axad(348806)] = apzg[bv.axad(348806)];
            drvUsers[bv.axad(348861)] = apzg[bv.axad(348861)];
            drvUsers[bv.axad(348843)] = apzg[bv.axad(348843)];
            drvUsers[bv.axad(348833)] = apzg[bv.axad(348833)];
            drvUsers[bv.axad(351583)] = apzg[bv.axad(351583)];
            drvUsers[bv.axad(351573)] = apzg[bv.axad(351573)];
            drvUsers[bv.axad(351555)] = apzg[bv.axad(351555)];
            drvUsers[bv.axad(351609)] = apzg[bv.axad(351609)];
            drvUsers[bv.axad(351607)] = apzg[bv.axad(351607)];
            drvUsers[bv.axad(351597)] = apzg[bv.axad(351597)];
            drvUsers[bv.axad(351518)] = apzg[bv.axad(351518)];
            drvUsers[bv.axad(351507)] = apzg[bv.axad(351507)];
            drvUsers[bv.axad(351509)] = apzg[bv.axad(351509)];
            drvUsers[bv.axad(351502)] = apzg[bv.axad(351502)];
            drvUsers[bv.axad(351491)] = apzg[bv.axad(351491)];
            drvUsers[bv.axad(351492)] = apzg[bv.axad(351492)];
            drvUsers[bv.axad(351545)] = apzg[bv.axad(351545)];
            drvUsers[bv.axad(351538)] = apzg[bv.axad(351538)];
            drvUsers[bv.axad(351543)] = apzg[bv.axad(351543)];
            drvUsers[bv.axad(351528)] = apzg[bv.axad(351528)];
            drvUsers[bv.axad(351533)] = apzg[bv.axad(351533)];
            drvUsers[bv.axad(112553)] = apzg[bv.axad(112553)];
            drvUsers[bv.axad(351525)] = apzg[bv.axad(351525)];
            drvUsers[bv.axad(351709)] = apzg[bv.axad(351709)];
            drvUsers[bv.axad(351701)] = apzg[bv.axad(351701)];
            drvUsers[bv.axad(351693)] = apzg[bv.axad(351693)];
            drvUsers[bv.axad(351685)] = apzg[bv.axad(351685)];
            drvUsers[bv.axad(351741)] = apzg[bv.axad(351741)];
            drvUsers[bv.axad(351733)] = apzg[bv.axad(351733)];
            drvUsers[bv.axad(351724)] = apzg[bv.axad(351724)];
            drvUsers[bv.axad(351719)] = apzg[bv.axad(351719)];
            drvUsers[bv.axad(351646)] = apzg[bv.axad(351646)];
            drvUsers[bv.axad(351633)] = apzg[bv.axad(351633)];
            drvUsers[bv.axad(351624)] = apzg[bv.axad(351624)];
            drvUsers[bv.axad(351619)] = apzg[bv.axad(351619)];
            drvUsers[bv.axad(351674)] = apzg[bv.axad(351674)];
            drvUsers[bv.axad(351677)] = apzg[bv.axad(351677)];
            // bEditPending is cleared before EndEdit, so any code that reads it while the edit is
            // being committed finds no pending edit.
            bEditPending = false;
            // Commits the values written through drvUsers to the underlying row of apzf.
            drvUsers.EndEdit();
        }
        #endregion
        /// <summary>
        /// Rolls back the current row of one of the two lists, chosen by apzx.SelectedIndex, and
        /// resets every edit-tracking flag.
        /// </summary>
        private void CancelData()
        {
            // These flags are cleared before any binding call, so code that reads them during
            // EndCurrentEdit and RejectChanges sees no edit in progress.
            bHandlersActive = false;
            bEditPending = false;
            bLocationsTouched = false;
            // Index 0 rolls back apzf. Any other index rolls back aqgd.
            if (apzx.SelectedIndex == 0)
            {
                // EndCurrentEdit first pushes the values still held in bound controls into the
                // row, so that RejectChanges below reverts those values as well.
                BindingContext[apzf].EndCurrentEdit();
                // RejectChanges restores the row's original values. A row added since the last
                // AcceptChanges is removed instead.
                apzf[BindingContext[apzf].Position].Row.RejectChanges();
                RefreshForm(apzd);
            }
            else
            {
                BindingContext[aqgd].EndCurrentEdit();
                // Same rollback as above, applied to the current aqgd row: pending control values
                // are pushed into the row first and then rejected.
                aqgd[BindingContext[aqgd].Position].Row.RejectChanges();
                RefreshForm(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            // bHandlersActive is switched back on only after the rollback has finished.
            bHandlersActive = true;
            // bEditPending and bLocationsTouched are cleared again here together with the other
            // flags, so every flag is false when the method returns, whichever branch ran.
            bChanged = false;
            bIsEditing = false;
            bEditPending = false;
            bLocationsTouched = false;
            bRangeTouched = false;
            bPmTouched = false;
            // This refresh runs in both branches, so the last call always passes apzd. In the aqgd
            // branch it follows the DisableAll refresh directly; in the apzf branch it repeats the
            // earlier apzd refresh.
            RefreshForm(apzd);
        }
        /// <summary>
        /// Runs before the form closes. It does nothing unless bEditPending marks a pending edit and the
        /// apzf list has at least one row.
        /// </summary>
        private void CheckDataChange()
        {
            if (bEditPending)
            {
                if (BindingContext[apzf].Count != 0)
                {
                    // The save prompt appears only when bChanged or bIsEditing is set. Any other pending
                    // edit is discarded without asking.
                    if (bChanged || bIsEditing)
                    {
                        // The answer is kept in the apzr field.
                        apzr = objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        // Only No discards the edit. Every other answer goes to SaveData.
                        if (apzr == DialogResult.No)
                        {
                            // bHandlersActive is cleared before CancelData runs. CancelData clears it again
                            // at its start and then sets it back to true when it finishes.
                            bHandlersActive = false;
                            CancelData();
                        }
                        else
                        {
                            SaveData();
                        }
                    }
                    else
                        CancelData();
                }
            }
            // bIsEditing is reset whether or not anything was saved, so a later check starts without a
            // stale flag.
            bIsEditing = false;
        }
        /// <summary>
        /// Passes this form, the requested toolbar state and an empty string to
        /// objGeneralPurpose.RefreshColor.
        /// </summary>
        private void RefreshForm(LorveNiaEnum.RefreshToolbarText e)
        {
            objGeneralPurpose.RefreshColor(this, e, "");
        }
        /// <summary>
        /// Despite its name, this method leaves the parent form's color unchanged. It sets
        /// AliceBlue for a moment and then restores the saved color. It reads ParentForm, so the
        /// form must have a parent form when it is called.
        /// </summary>
        private void ToRedColor()
        {
            System.Drawing.Color fbLightRed;
            // The current color is saved so that it can be put back two lines later.
            fbLightRed = ParentForm.BackColor;
            // If the parent's color is not already AliceBlue, this assignment and the next one
            // each change BackColor, so the parent handles two back-color changes and repaints. If
            // the parent already has AliceBlue, neither assignment changes anything.
            ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            ParentForm.BackColor = fbLightRed;
        }
        /// <summary>
        /// Settles any pending edit, tells FrmMain how to refresh its menu and toolbar, then
        /// disposes the form. The event arguments are never read, so this handler never cancels the
        /// close.
        /// </summary>
        private void FrmFileAuthority_Closed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This must run before Dispose. It reads the binding managers and may save the current
            // rows or roll them back.
            CheckDataChange();
            FrmMain.pbMenu = true;
            // The menu refresh value is the integer 70 cast to LorveNiaEnum.MenuRefresh.
            FrmMain.pMenuRefresh = (LorveNiaEnum.MenuRefresh)70;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            // Called while the form still has its parent, since ToRedColor reads ParentForm.
            ToRedColor();
            // Dispose is called before Close.
            Dispose();
            Close();
        }
    }
}
