/*
 * Prepares the form's ODBC commands and handles its closing. InitCommands points a set of commands
 * at the shared FrmMain.ConnectionStd, picks SQL text from bv.axad by iFormNo and
 * FrmMain.piDatabase, and declares each command's parameters in binding order. InitBalanceCommands
 * does the same for awgv, awgw and awgx, with awgv's text chosen by awiq. Neither method executes
 * a command, and apart from awic's date no parameter value is set here. On closing, the form saves
 * its size and grid layout, settles unsaved edits through PromptSaveChanges, then sets static
 * FrmMain fields for the menu and toolbar before repainting the parent and disposing itself.
 */
using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmBankPayRecRT : MDIForm
    {
        /// <summary>
        /// Every Parameters.Add appends to the collection, so a second call on the same form would
        /// give each command a doubled parameter list that no longer lines up with its
        /// placeholders.
        /// </summary>
        private void InitCommands()
        {
            // All these commands share the one FrmMain.ConnectionStd object, so they run on
            // whatever state that connection is in; nothing here opens it.
            awha.Connection = FrmMain.ConnectionStd;
            awhb.Connection = FrmMain.ConnectionStd;
            awhc.Connection = FrmMain.ConnectionStd;
            awhd.Connection = FrmMain.ConnectionStd;
            awhf.Connection = FrmMain.ConnectionStd;
            awhg.Connection = FrmMain.ConnectionStd;
            awhe.Connection = FrmMain.ConnectionStd;
            awhr.Connection = FrmMain.ConnectionStd;
            awhi.Connection = FrmMain.ConnectionStd;
            awhj.Connection = FrmMain.ConnectionStd;
            awhk.Connection = FrmMain.ConnectionStd;
            awhl.Connection = FrmMain.ConnectionStd;
            awhm.Connection = FrmMain.ConnectionStd;
            awhn.Connection = FrmMain.ConnectionStd;
            awho.Connection = FrmMain.ConnectionStd;
            awhp.Connection = FrmMain.ConnectionStd;
            awhs.Connection = FrmMain.ConnectionStd;
            awhq.Connection = FrmMain.ConnectionStd;
            awht.Connection = FrmMain.ConnectionStd;
            awhu.Connection = FrmMain.ConnectionStd;
            awhv.Connection = FrmMain.ConnectionStd;
            awhw.Connection = FrmMain.ConnectionStd;
            awhx.Connection = FrmMain.ConnectionStd;
            awhy.Connection = FrmMain.ConnectionStd;
            awhz.Connection = FrmMain.ConnectionStd;
            awia.Connection = FrmMain.ConnectionStd;
            awib.Connection = FrmMain.ConnectionStd;
            awhh.Connection = FrmMain.ConnectionStd;
            awid.Connection = FrmMain.ConnectionStd;
            awic.Connection = FrmMain.ConnectionStd;
            awif.Connection = FrmMain.ConnectionStd;
            // The Int declared here under bv.axad(36886) is declared again under the same name on
            // awhj, awht, awhu, awhw and awhk, each time near or at the end of the list.
            awif.CommandText = bv.axad(1083671);
            // The ODBC provider binds parameters by position to the ? markers in the SQL, not by
            // name, so the order of the Add calls must match the order of markers in each decoded
            // statement; the names serve lookups such as the indexer used to set awic's date
            // below.
            awif.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // iFormNo selects the payment or receipt form; closing maps 1 to the payment menu and
            // every other value to the receipt menu, so the SQL here follows the same split.
            if (iFormNo == 1)
            {
                // A piDatabase of 1 picks one stored statement for awic; any other value, 0
                // included, picks the other, and the same split repeats in the else branch below.
                if (FrmMain.piDatabase == 1)
                {
                    awic.CommandText = bv.axad(1316916);
                }
                else
                {
                    awic.CommandText = bv.axad(1317651);
                }
                // FrmMain.pszFalse is concatenated into the SQL text rather than bound as a
                // parameter, so its value becomes literal statement text; awhx, awhy, awhz, awhc,
                // awhd and one form of awib do the same.
                awid.CommandText = bv.axad(1317494) + FrmMain.pszFalse;
            }
            else
            {
                if (FrmMain.piDatabase == 1)
                {
                    awic.CommandText = bv.axad(1317591);
                }
                else
                {
                    awic.CommandText = bv.axad(1312050);
                }
                awid.CommandText = bv.axad(1311761) + FrmMain.pszFalse;
            }
            // awic's single parameter is added after the branch, so whichever of the four texts
            // was chosen gets the same DateTime marker.
            awic.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
            // The cutoff is computed once, here, as 665 days before FrmMain.pdDate; if pdDate
            // changes later, awic keeps the old cutoff unless this value is assigned again.
            awic.Parameters[bv.axad(49763)].Value = FrmMain.pdDate.AddDays(-665);
            awhh.CommandText = bv.axad(760825);
            awhh.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            awhh.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // awid's parameter is added outside the iFormNo branch, so both texts chosen for awid
            // above receive exactly this one parameter.
            awid.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            // awhm below uses the same parameter names as awhl in the same relative order, but
            // without the ones under 36834, 20400, 18393 and 36750.
            awhl.CommandText = bv.axad(590470);
            awhl.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            awhl.Parameters.Add(bv.axad(61266), OdbcType.NVarChar, 2);
            awhl.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
            awhl.Parameters.Add(bv.axad(61259), OdbcType.NVarChar, 15);
            awhl.Parameters.Add(bv.axad(61249), OdbcType.NVarChar, 100);
            awhl.Parameters.Add(bv.axad(61311), OdbcType.NVarChar, 200);
            awhl.Parameters.Add(bv.axad(61281), OdbcType.Double);
            awhl.Parameters.Add(bv.axad(61289), OdbcType.Double);
            awhl.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            // An NVarChar with no size lets the provider take the size from the value assigned at
            // run time, while the sized ones carry a fixed limit.
            awhl.Parameters.Add(bv.axad(20400), OdbcType.NVarChar);
            awhl.Parameters.Add(bv.axad(18393), OdbcType.NVarChar);
            awhl.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
            awhl.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awhm.CommandText = bv.axad(760762);
            awhm.Parameters.Add(bv.axad(61266), OdbcType.NVarChar, 2);
            awhm.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
            awhm.Parameters.Add(bv.axad(61259), OdbcType.NVarChar, 15);
            awhm.Parameters.Add(bv.axad(61249), OdbcType.NVarChar, 100);
            awhm.Parameters.Add(bv.axad(61311), OdbcType.NVarChar, 200);
            awhm.Parameters.Add(bv.axad(61281), OdbcType.Double);
            awhm.Parameters.Add(bv.axad(61289), OdbcType.Double);
            awhm.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            awhm.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
            awhr.CommandText = bv.axad(760372);
            awhr.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            awhf.CommandText = bv.axad(760521);
            awhf.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            // awhp carries forty-two parameters in one fixed order; nothing checks that count
            // against the markers in its statement, so adding or dropping one here without
            // matching SQL shifts every later value to the wrong marker.
            awhp.CommandText = bv.axad(1311990);
            awhp.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            awhp.Parameters.Add(bv.axad(19628), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(50072), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(350160), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(350159), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(350201), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(349989), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(350062), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(350052), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(349970), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(18336), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(36619), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(113444), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(114259), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(18224), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(16761), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(16723), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(50154), OdbcType.DateTime, 0);
            awhp.Parameters.Add(bv.axad(50144), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(349960), OdbcType.Bit);
            awhp.Parameters.Add(bv.axad(18157), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(36464), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(50112), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(57328), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(53507), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            awhp.Parameters.Add(bv.axad(349954), OdbcType.Bit);
            awhp.Parameters.Add(bv.axad(349401), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(349288), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(350014), OdbcType.Double);
            awhp.Parameters.Add(bv.axad(42904), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
            awhp.Parameters.Add(bv.axad(349993), OdbcType.Bit);
            awhp.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(349242), OdbcType.NVarChar, 15);
            awhp.Parameters.Add(bv.axad(349232), OdbcType.NVarChar, 15);
            awhp.Parameters.Add(bv.axad(336603), OdbcType.NVarChar, 1);
            awhp.Parameters.Add(bv.axad(349199), OdbcType.NVarChar, 15);
            awhp.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            awhp.Parameters.Add(bv.axad(339041), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(338974), OdbcType.NVarChar);
            awhp.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // awhj repeats awhp's list name for name, type for type and in the same order, then
            // appends the Int under bv.axad(36886), so the two lists differ only in that trailing
            // Int.
            awhj.CommandText = bv.axad(1311066);
            awhj.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            awhj.Parameters.Add(bv.axad(19628), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(50072), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(350160), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(350159), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(350201), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(349989), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(350062), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(350052), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(349970), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(18336), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(36619), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(113444), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(114259), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(18224), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(16761), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(16723), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(50154), OdbcType.DateTime, 0);
            awhj.Parameters.Add(bv.axad(50144), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(349960), OdbcType.Bit);
            awhj.Parameters.Add(bv.axad(18157), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(36464), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(50112), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(57328), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(53507), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            awhj.Parameters.Add(bv.axad(349954), OdbcType.Bit);
            awhj.Parameters.Add(bv.axad(349401), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(349288), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(350014), OdbcType.Double);
            awhj.Parameters.Add(bv.axad(42904), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
            awhj.Parameters.Add(bv.axad(349993), OdbcType.Bit);
            awhj.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(349242), OdbcType.NVarChar, 15);
            awhj.Parameters.Add(bv.axad(349232), OdbcType.NVarChar, 15);
            awhj.Parameters.Add(bv.axad(336603), OdbcType.NVarChar, 1);
            awhj.Parameters.Add(bv.axad(349199), OdbcType.NVarChar, 15);
            awhj.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            awhj.Parameters.Add(bv.axad(339041), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(338974), OdbcType.NVarChar);
            awhj.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awhj.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // awhv has fourteen parameters; awht below repeats them in order and adds the Int
            // under 36886 and an NVarChar of size 15 under 350191.
            awhv.CommandText = bv.axad(1311741);
            awhv.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            awhv.Parameters.Add(bv.axad(51048), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(18336), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 100);
            awhv.Parameters.Add(bv.axad(57328), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            awhv.Parameters.Add(bv.axad(16723), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(349370), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
            awhv.Parameters.Add(bv.axad(49854), OdbcType.NVarChar);
            awhv.Parameters.Add(bv.axad(349364), OdbcType.Int);
            awhv.Parameters.Add(bv.axad(64448), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(63532), OdbcType.Double);
            awhv.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awht.CommandText = bv.axad(1311448);
            awht.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            awht.Parameters.Add(bv.axad(51048), OdbcType.Double);
            awht.Parameters.Add(bv.axad(18336), OdbcType.Double);
            awht.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 100);
            awht.Parameters.Add(bv.axad(57328), OdbcType.Double);
            awht.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            awht.Parameters.Add(bv.axad(16723), OdbcType.Double);
            awht.Parameters.Add(bv.axad(349370), OdbcType.Double);
            awht.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
            awht.Parameters.Add(bv.axad(49854), OdbcType.NVarChar);
            awht.Parameters.Add(bv.axad(349364), OdbcType.Int);
            awht.Parameters.Add(bv.axad(64448), OdbcType.Double);
            awht.Parameters.Add(bv.axad(63532), OdbcType.Double);
            awht.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awht.Parameters.Add(bv.axad(36886), OdbcType.Int);
            awht.Parameters.Add(bv.axad(350191), OdbcType.NVarChar, 15);
            awhw.CommandText = bv.axad(603179);
            awhw.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // awhs and awhq both bind a two-character NVarChar under bv.axad(592936); awhs also
            // binds a second one under 592928.
            awhs.CommandText = bv.axad(1314268);
            awhs.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            awhs.Parameters.Add(bv.axad(592936), OdbcType.NVarChar, 2);
            awhs.Parameters.Add(bv.axad(592928), OdbcType.NVarChar, 2);
            awhq.CommandText = bv.axad(1313847);
            // The name bv.axad(18157) is declared with size 12 here, 13 on awhc, awhd and awhe,
            // and 20 on awgw and awgx, so each command keeps its own length limit for it.
            awhq.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 12);
            awhq.Parameters.Add(bv.axad(592936), OdbcType.NVarChar, 2);
            // awhx and awhy share the same middle and end pieces and the same two DateTime
            // parameters, bound 17551 first and 17541 second; only their leading statement text
            // differs.
            awhx.CommandText = bv.axad(759321) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(533455);
            awhx.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            awhx.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            // awio and awiq are read as this line runs and written into the SQL text, so they must
            // hold their values before InitCommands is called; changing them later does not alter
            // awhz's statement.
            awhz.CommandText = bv.axad(758129) + awio + bv.axad(590450) + awiq + bv.axad(590435) + FrmMain.pszFalse + bv.axad(757806) + FrmMain.pszFalse + bv.axad(538111) + FrmMain.pszFalse + bv.axad(533303);
            awhz.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            awhz.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            awhy.CommandText = bv.axad(757971) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(533455);
            awhy.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            awhy.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            awhu.CommandText = bv.axad(1267596);
            awhu.Parameters.Add(bv.axad(51048), OdbcType.Double);
            awhu.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awhu.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // Only iFormNo equal to 2 takes this branch; every other value, including 1, uses the
            // else branch, so awhc, awhd, awhe, awib and awia always get a statement and
            // parameters.
            if (iFormNo == 2)
            {
                // In both branches awhc and awhd start with the same piece and the pszFalse
                // splice; the branch changes the piece after that, 92810 here and 305851 below,
                // and what follows.
                awhc.CommandText = bv.axad(1314797) + FrmMain.pszFalse + bv.axad(92810) + FrmMain.pszFalse + bv.axad(1314547);
                awhc.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
                // awhc binds a Bit after the 13-character NVarChar, awhd binds only the NVarChar,
                // and awhe binds a DateTime in the second place instead.
                awhc.Parameters.Add(bv.axad(63697), OdbcType.Bit);
                awhd.CommandText = bv.axad(1314797) + FrmMain.pszFalse + bv.axad(92810) + FrmMain.pszFalse + bv.axad(1313108) + FrmMain.pszFalse + bv.axad(1313132);
                awhd.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
                awhe.CommandText = bv.axad(1313245);
                awhe.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
                awhe.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
                awib.CommandText = bv.axad(1313778);
                awib.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
                awib.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
                awia.CommandText = bv.axad(1324333);
                awia.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
                awia.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            }
            else
            {
                awhc.CommandText = bv.axad(1314797) + FrmMain.pszFalse + bv.axad(305851) + FrmMain.pszFalse + bv.axad(1324872);
                awhc.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
                awhc.Parameters.Add(bv.axad(63697), OdbcType.Bit);
                awhd.CommandText = bv.axad(1314797) + FrmMain.pszFalse + bv.axad(305851) + FrmMain.pszFalse + bv.axad(1324844) + FrmMain.pszFalse + bv.axad(1313132);
                awhd.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
                awhe.CommandText = bv.axad(1324999);
                awhe.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
                awhe.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
                // In this branch awib's text has FrmMain.pszFalse spliced in, while the iFormNo 2
                // branch gives awib a single stored statement.
                awib.CommandText = bv.axad(1323310) + FrmMain.pszFalse + bv.axad(1323178);
                awib.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
                awib.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
                awia.CommandText = bv.axad(1323885);
                awia.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
                awia.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            }
            // awhk is set up after the branch, so it gets the same text and parameters whatever
            // iFormNo holds.
            awhk.CommandText = bv.axad(1323768);
            awhk.Parameters.Add(bv.axad(18336), OdbcType.Double);
            awhk.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
            awhk.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awhk.Parameters.Add(bv.axad(36886), OdbcType.Int);
        }

        /// <summary>
        /// Reads awiq, so awiq must be set before this runs; like InitCommands, each Add appends,
        /// so a repeat call would double awgv's, awgw's and awgx's parameters.
        /// </summary>
        private void InitBalanceCommands()
        {
            awgv.Connection = FrmMain.ConnectionStd;
            // String == in C# compares ordinally and case-sensitively, so awiq has to match the
            // decoded value exactly, including case and spaces.
            if (awiq == bv.axad(64404))
            {
                awgv.CommandText = bv.axad(603298);
            }
            else
            {
                if (awiq == bv.axad(759273))
                {
                    awgv.CommandText = bv.axad(603343);
                }
            }
            // These four parameters are added after the choice, so either text for awgv receives
            // the same NVarChar, Double, DateTime and NVarChar markers in that order.
            awgv.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            awgv.Parameters.Add(bv.axad(51048), OdbcType.Double);
            awgv.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            awgv.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            awgw.Connection = FrmMain.ConnectionStd;
            awgw.CommandText = bv.axad(603910);
            awgw.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 20);
            awgx.Connection = FrmMain.ConnectionStd;
            awgx.CommandText = bv.axad(603848);
            awgx.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 20);
        }

        /// <summary>
        /// Runs while the form closes. If bUserEdited is set and there are rows, it asks about saving only
        /// when bIsAdding or bIsEditing shows a change; without a change it goes straight to awss.
        /// </summary>
        private void PromptSaveChanges()
        {
            if (bUserEdited)
            {
                // With no rows in awii there is nothing to save, so neither awss nor awsv runs;
                // bIsEditing is still cleared.
                if (BindingContext[awii].Count != 0)
                {
                    if (bIsAdding || bIsEditing)
                    {
                        // The answer is kept in the awkr field, not a local, so it stays readable
                        // after this method returns.
                        awkr = objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        // Only No discards: awjj is cleared and Restore runs. Any other result
                        // SendMessageBoxR returns, Yes or otherwise, goes to Save.
                        if (awkr == DialogResult.No)
                        {
                            awjj = false;
                            Restore();
                        }
                        else
                        {
                            Save();
                        }
                    }
                    else
                    {
                        // With neither bIsAdding nor bIsEditing set, Restore runs without a
                        // question and awjj is left as it was.
                        Restore();
                    }
                }
                // bIsEditing is cleared whatever the answer, so a second pass through here does not ask
                // again.
                bIsEditing = false;
            }
            // awjk is set even when bUserEdited is false, which marks that this step has run.
            awjk = true;
        }

        /// <summary>
        /// Passes the form and the toolbar state e on to objGeneralPurpose.RefreshColor; the third
        /// argument is a stored string when awli's first item is selected and an empty string
        /// otherwise, including SelectedIndex -1 when nothing is selected.
        /// </summary>
        private void RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText e)
        {
            if (awli.SelectedIndex == 0)
            {
                objGeneralPurpose.RefreshColor(this, e, bv.axad(494287));
            }
            else
            {
                objGeneralPurpose.RefreshColor(this, e, "");
            }
        }

        private void RefreshParentBackColor()
        {
            // Setting BackColor to a different value raises BackColorChanged and invalidates the
            // parent, so this round trip forces a repaint while leaving the colour as it was; if
            // the parent is already AliceBlue, both assignments set the same value and nothing
            // happens.
            Color savedColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = savedColor;
        }

        /// <summary>
        /// Steps run in a fixed order: if PromptSaveChanges throws, form state and grid layout are
        /// already saved, but the FrmMain fields, the repaint and Dispose are not reached.
        /// </summary>
        private void FrmBankPayRecRT_Closing(object sender, CancelEventArgs e)
        {
            // iWidth and iHeight are passed as they stand; the form's current size is not read
            // here.
            objGeneralPurpose.SaveFormState(this, iWidth, iHeight);
            bool isDone = true;
            ManageGridLayout(isDone);
            PromptSaveChanges();
            // This handler only writes these FrmMain fields; it does not act on them itself.
            FrmMain.pbMenu = true;
            if (iFormNo == 1)
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankPaymentSR;
            }
            else
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankReceivePR;
            }
            // The toolbar state is set to DisableAll whichever menu value was chosen.
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentBackColor();
            // Runs last, after every FrmMain field is written and the parent repainted; e.Cancel
            // is never set here, so this handler does not stop the close.
            base.Dispose();
        }
    }
}
