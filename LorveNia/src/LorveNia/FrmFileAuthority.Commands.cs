/*
 * Sets up six ODBC commands for the authority form, taking their SQL text from bv.axad and giving
 * five of them the standard connection held by FrmMain. Four of the commands form two matched
 * pairs. apyx and apyy each get the same 90 Bit parameters followed by one Int, and apyz and apza
 * each get the same 70 Bit parameters followed by one Int. apzb takes two NVarChar parameters with
 * fixed sizes. Only names, types and sizes are fixed here: no values are assigned and nothing is
 * executed. ODBC binds parameters by position, so the order of the Add calls must match the order
 * of the placeholders in each command text.
 */
using System.Data.Odbc;
using System.Windows.Forms;
using System.Security;

namespace LorveNia
{
    partial class FrmFileAuthority
    {
        /// <summary>
        /// Run this once per set of commands. Parameters.Add appends and never replaces, so a
        /// second call would leave apyx with 182 entries instead of 91, and apyz with 142 instead
        /// of 71. Those lists would then no longer match the placeholder count of their command
        /// texts.
        /// </summary>
        private void InitializeAuthorityCommands()
        {
            // These five assignments give apyx, apyy, apyz, apza and apzb the same connection
            // object, so they share its open or closed state. Each command keeps the reference
            // read at this moment. If FrmMain.ConnectionStd is assigned a new connection later,
            // these commands still point at the earlier one until this setup runs again.
            this.apyx.Connection = FrmMain.ConnectionStd;
            this.apyy.Connection = FrmMain.ConnectionStd;
            this.apyz.Connection = FrmMain.ConnectionStd;
            this.apza.Connection = FrmMain.ConnectionStd;
            this.apzb.Connection = FrmMain.ConnectionStd;
            // In this method apyw gets only its command text. It is given no connection and no
            // parameters here, unlike the five commands above.
            this.apyw.CommandText = bv.axad(1222851);
            // Each command text is the string bv.axad returns for a numeric key. Changing a key
            // selects a different text, and the new text must still expect exactly 91 parameters
            // in the order apyx adds them below.
            this.apyx.CommandText = bv.axad(1234479);
            // Setting CommandText does not clear or reorder a command's Parameters collection. So
            // setting apyz's text here, before apyx's parameters are added, has no effect on
            // binding. Only the order of Add calls within each collection matters.
            this.apyz.CommandText = bv.axad(1233461);
            // This begins apyx's 90 Bit parameters; OdbcType.Bit carries a boolean, so each slot
            // holds a true or false flag. ODBC matches parameters to question-mark placeholders by
            // the order they were added, not by name. The parameter added here fills the first
            // placeholder, the next Add fills the second, and so on. Swapping two of these calls
            // raises no error; the two flags simply land in each other's slots.
            this.apyx.Parameters.Add(bv.axad(348658), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348662), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348651), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348655), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348643), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348647), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348571), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348575), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348563), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348567), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348555), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348546), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348550), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348603), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348607), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348595), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348599), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348587), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348591), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348579), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348583), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348251), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348242), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348244), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348239), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348230), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348281), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348272), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348267), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348258), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348260), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348190), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348176), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348170), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348216), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348172), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348166), OdbcType.Bit);
            // The keys do not form a continuous run: 1236511 here and 338008 next stand among keys
            // near 348000. apyy's list has the same keys at the same positions, which keeps the
            // two lists aligned slot for slot.
            this.apyx.Parameters.Add(bv.axad(1236511), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(338008), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348203), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348192), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348382), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348375), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348364), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348402), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348357), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348395), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348384), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348313), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348310), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(338006), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348290), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348294), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348347), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348351), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348339), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348343), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348331), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348335), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348323), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348327), OdbcType.Bit);
            // From here the keys move into the 349000 range. The order follows neither ascending
            // nor descending key value, so sorting these calls by key would silently change which
            // placeholder each flag fills.
            this.apyx.Parameters.Add(bv.axad(349019), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349010), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349012), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349007), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348998), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349049), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349040), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349035), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349026), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349028), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348958), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348944), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348938), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348940), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348934), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348984), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348978), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348971), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348975), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348960), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(348964), OdbcType.Bit);
            // With the eight Bit parameters starting here, the Bit count for apyx reaches its full
            // 90 before the integer slot is added.
            this.apyx.Parameters.Add(bv.axad(349144), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349148), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349136), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349140), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349128), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349132), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349120), OdbcType.Bit);
            this.apyx.Parameters.Add(bv.axad(349179), OdbcType.Bit);
            // The only Int parameter is added last, so it binds to the 91st placeholder of apyx's
            // text, after all 90 flags. OdbcType.Int maps to a 32-bit integer. The same key,
            // 36886, also closes the lists of apyz, apyy and apza, each time as their final
            // parameter.
            this.apyx.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // This begins apyz's own list: 70 Bit parameters and then the Int, 71 in all. As with
            // apyx, these bind in order of addition, so this first flag fills the first
            // placeholder of apyz's text.
            this.apyz.Parameters.Add(bv.axad(349180), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349172), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349165), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349157), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349085), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349077), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349069), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349061), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349117), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349109), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(349101), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348760), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348753), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348751), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348741), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348787), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348777), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348775), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348701), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348682), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348675), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348728), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348721), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348718), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348711), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348892), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348885), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348865), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348927), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348906), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348897), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348828), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348811), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348806), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348861), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348843), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(348833), OdbcType.Bit);
            // The keys move into the 351000 range for the rest of apyz's flags. Counting from the
            // first apyz parameter, this is the 38th, and the run continues to the 70th before the
            // Int.
            this.apyz.Parameters.Add(bv.axad(351583), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351573), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351555), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351609), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351607), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351597), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351518), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351507), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351509), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351502), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351491), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351492), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351545), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351538), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351543), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351528), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351533), OdbcType.Bit);
            // Key 112553 sits out of range among its neighbours, and it occupies the same 55th
            // position in apza's list. Keeping that position equal in both lists is what keeps
            // apyz and apza aligned.
            this.apyz.Parameters.Add(bv.axad(112553), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351525), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351709), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351701), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351693), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351685), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351741), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351733), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351724), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351719), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351646), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351633), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351624), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351619), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351674), OdbcType.Bit);
            this.apyz.Parameters.Add(bv.axad(351677), OdbcType.Bit);
            // In apyz the Int lands at position 71, right after the 70 flags. Its placeholder must
            // therefore be the 71st in apyz's text, not the 91st as in apyx.
            this.apyz.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // apyy's list below repeats apyx's keys and order exactly: 90 Bit, then the Int. Its
            // command text must have the same count and order of placeholders. Any change to one
            // list has to be made to the other at the same position, or the pair drifts apart.
            this.apyy.CommandText = bv.axad(1236500);
            // apza pairs with apyz in the same way. Its list below repeats apyz's 70 Bit keys in
            // the same order and ends with the Int, so its text must expect 71 parameters.
            this.apza.CommandText = bv.axad(1235474);
            // Each Add creates a new OdbcParameter that belongs to apyy's collection alone. The
            // keys match apyx's, but the parameter objects are separate, so a value set on one
            // command's parameter leaves the other command's parameter unchanged.
            this.apyy.Parameters.Add(bv.axad(348658), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348662), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348651), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348655), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348643), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348647), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348571), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348575), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348563), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348567), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348555), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348546), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348550), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348603), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348607), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348595), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348599), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348587), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348591), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348579), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348583), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348251), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348242), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348244), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348239), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348230), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348281), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348272), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348267), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348258), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348260), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348190), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348176), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348170), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348216), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348172), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348166), OdbcType.Bit);
            // This is the 38th apyy parameter, using the same out-of-run key 1236511 as apyx at
            // that position. Keeping such positions identical is what lets both commands use one
            // slot layout.
            this.apyy.Parameters.Add(bv.axad(1236511), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(338008), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348203), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348192), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348382), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348375), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348364), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348402), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348357), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348395), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348384), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348313), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348310), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(338006), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348290), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348294), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348347), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348351), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348339), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348343), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348331), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348335), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348323), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348327), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349019), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349010), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349012), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349007), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348998), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349049), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349040), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349035), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349026), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349028), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348958), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348944), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348938), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348940), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348934), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348984), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348978), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348971), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348975), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348960), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(348964), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349144), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349148), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349136), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349140), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349128), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349132), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349120), OdbcType.Bit);
            this.apyy.Parameters.Add(bv.axad(349179), OdbcType.Bit);
            // As in apyx, the Int comes after all 90 flags and binds to the 91st placeholder of
            // apyy's text.
            this.apyy.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // This begins apza's copy of apyz's 70 flags. The parameter objects are new and belong
            // only to apza, so values set on apyz do not carry over.
            this.apza.Parameters.Add(bv.axad(349180), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349172), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349165), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349157), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349085), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349077), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349069), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349061), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349117), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349109), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(349101), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348760), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348753), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348751), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348741), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348787), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348777), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348775), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348701), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348682), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348675), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348728), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348721), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348718), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348711), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348892), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348885), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348865), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348927), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348906), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348897), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348828), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348811), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348806), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348861), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348843), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(348833), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351583), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351573), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351555), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351609), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351607), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351597), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351518), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351507), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351509), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351502), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351491), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351492), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351545), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351538), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351543), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351528), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351533), OdbcType.Bit);
            // Key 112553 appears again as the 55th parameter, matching its place in apyz's list.
            this.apza.Parameters.Add(bv.axad(112553), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351525), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351709), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351701), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351693), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351685), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351741), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351733), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351724), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351719), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351646), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351633), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351624), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351619), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351674), OdbcType.Bit);
            this.apza.Parameters.Add(bv.axad(351677), OdbcType.Bit);
            // The closing Int of apza binds to the 71st placeholder, as it does for apyz.
            this.apza.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // apzb differs from the other commands: it takes two string parameters and no flags.
            this.apzb.CommandText = bv.axad(1230404);
            // For NVarChar the size counts characters, so this first parameter is declared with a
            // length of 2 characters. Being added first, it binds to the first placeholder of
            // apzb's text.
            this.apzb.Parameters.Add(bv.axad(338630), OdbcType.NVarChar, 2);
            // This second parameter is declared with a length of 10 characters and binds to the
            // second placeholder. If these two Add calls were swapped, the values would trade
            // places, and the 2-character length would apply to the value meant for the
            // 10-character slot.
            this.apzb.Parameters.Add(bv.axad(34899), OdbcType.NVarChar, 10);
        }
    }
}
