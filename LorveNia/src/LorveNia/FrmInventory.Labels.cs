/*
 * Puts localized text on the inventory form and reacts when the form is activated. LoadLabel
 * fetches each label text, caption, tooltip and dropdown column header from FrmMain.GetWord by
 * number. Many controls then copy text from a control set a few lines earlier instead of fetching
 * it again, so the order of the assignments matters. Once all text is in place, LoadLabel records
 * control sizes through generalPurpose. The activation handler re-runs the tab layout, applies a
 * pending one-time resize and reloads lookups when asked.
 */
using System;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmInventory : MDIForm
	{
		/// <summary>
		/// Activation handler: refreshes the layout, restores it once if the main window isn't
		/// maximized, re-shows the tab area and, if bReloadLookups is set, runs ReloadLookups.
		/// </summary>
		private void FrmInventory_Activated(object e, EventArgs g)
		{
			// tabMain_Click runs first, so the restore and tab steps below act on the layout it has just
			// set.
			tabMain_Click(e, g);
			// bRestorePending is a one-shot flag. It is cleared before Form_Resize runs, so the restore happens at
			// most once and only while the main window is not maximized. If the main window is
			// maximized, the flag stays set and the restore is retried on a later activation.
			if (bRestorePending)
			{
				if (!FrmMain.pbIsMaximized)
				{
					bRestorePending = false;
					Form_Resize(e, g);
				}
			}
			// The check means Visible is only assigned when the tab area is hidden, so an already
			// visible tabMain is left alone.
			if (!tabMain.Visible)
			{
				tabMain.Visible = true;
			}
			// This method does not clear bReloadLookups itself, so ReloadLookups runs on every
			// activation for as long as the flag stays set.
			if (bReloadLookups)
			{
				ReloadLookups();
			}
		}

		/// <summary>
		/// Fills every user-visible string on the form in one pass. Later lines read the Text or
		/// Caption of controls assigned earlier in this method. If a source assignment is moved
		/// below its copies, the copies keep the old designer text.
		/// </summary>
		public void LoadLabel()
		{
			alao.Text = FrmMain.GetWord(103232);
			alel.Text = FrmMain.GetWord(103290);
			alem.Text = FrmMain.GetWord(32292);
			ales.Text = alel.Text + " F8";
			alfi.Text = FrmMain.GetWord(100850);
			alfj.Text = FrmMain.GetWord(64260);
			alfy.Text = FrmMain.GetWord(1068564);
			allk.Text = FrmMain.GetWord(48842);
			// The summary label falls back to the fixed text "(Total)" when the lookup returns
			// null or an empty string, so it is never blank.
			string word = FrmMain.GetWord(288608);
			if (string.IsNullOrEmpty(word))
			{
				word = "(Total)";
			}
			alis.Text = word;
			// Unlike the line above, an empty lookup here leaves alky.Text as it was. alnl and
			// allu later copy alky.Text, so they inherit that earlier value too.
			word = FrmMain.GetWord(31040);
			if (!string.IsNullOrEmpty(word))
			{
				alky.Text = word;
			}
			albf.Text = FrmMain.GetWord(103292);
			albh.Text = FrmMain.GetWord(1068606);
			albi.Text = FrmMain.GetWord(1068592);
			albl.Text = FrmMain.GetWord(31060);
			albr.Text = FrmMain.GetWord(31054);
			albs.Text = FrmMain.GetWord(31098);
			albt.Text = FrmMain.GetWord(1068586);
			albu.Text = FrmMain.GetWord(740123);
			albv.Text = FrmMain.GetWord(32422);
			albw.Text = FrmMain.GetWord(106129);
			albx.Text = FrmMain.GetWord(993477);
			alby.Text = FrmMain.GetWord(1068588);
			albz.Text = FrmMain.GetWord(31133);
			alca.Text = FrmMain.GetWord(48816);
			alcb.Text = FrmMain.GetWord(1068582);
			aley.Text = FrmMain.GetWord(553038);
			alcc.Text = FrmMain.GetWord(48806);
			alcd.Text = FrmMain.GetWord(847322);
			alce.Text = FrmMain.GetWord(847324);
			alcf.Text = FrmMain.GetWord(47442);
			alob.Text = FrmMain.GetWord(288622);
			allw.Text = FrmMain.GetWord(1068760);
			almm.Text = FrmMain.GetWord(920202);
			almq.Text = FrmMain.GetWord(1068754);
			almo.Text = FrmMain.GetWord(1068756);
			almw.Text = FrmMain.GetWord(1068750);
			almt.Text = FrmMain.GetWord(1068736);
			aldl.Text = FrmMain.GetWord(906108);
			aldq.Text = FrmMain.GetWord(47444);
			alds.Text = FrmMain.GetWord(4762);
			aldy.Text = FrmMain.GetWord(4764);
			aldz.Text = FrmMain.GetWord(1068794);
			alea.Text = FrmMain.GetWord(671674);
			alee.Text = FrmMain.GetWord(1068796);
			aleg.Text = FrmMain.GetWord(1068790);
			alei.Text = FrmMain.GetWord(31131);
			aleo.Text = FrmMain.GetWord(1068776);
			alen.Text = FrmMain.GetWord(1068770);
			aler.Text = FrmMain.GetWord(1068772);
			alfa.Text = FrmMain.GetWord(1068702);
			alfc.Text = FrmMain.GetWord(1068688);
			alfg.Text = FrmMain.GetWord(1068682);
			alff.Text = FrmMain.GetWord(1068684);
			// The same two lookups are shared with alfv/alfs, algc/alfz and alje/aljf below
			// through copies of alfo and alfn.
			alfo.Text = FrmMain.GetWord(4762);
			alfn.Text = FrmMain.GetWord(4764);
			alfv.Text = alfo.Text;
			alfs.Text = alfn.Text;
			alfw.Text = FrmMain.GetWord(1068678);
			algc.Text = alfo.Text;
			alfz.Text = alfn.Text;
			algh.Text = FrmMain.GetWord(1068728);
			algj.Text = FrmMain.GetWord(851557);
			alje.Text = alfo.Text;
			aljf.Text = alfn.Text;
			aloc.Caption = FrmMain.GetWord(736066);
			alod.Caption = FrmMain.GetWord(31094);
			aldf.Text = FrmMain.GetWord(1068722);
			aldt.Text = FrmMain.GetWord(1068724);
			alek.Text = FrmMain.GetWord(1068718);
			alkw.Text = FrmMain.GetWord(879292);
			alep.Text = FrmMain.GetWord(1068704);
			// Concatenating with "" turns a null lookup result into an empty string before it is
			// assigned and copied to algg.
			algf.Text = FrmMain.GetWord(4738) + "";
			algg.Text = algf.Text;
			alnd.Text = FrmMain.GetWord(31181);
			alne.Text = alnd.Text;
			alng.Text = alnd.Text;
			alnk.Text = FrmMain.GetWord(4295);
			alno.Text = FrmMain.GetWord(47420);
			alnn.Text = FrmMain.GetWord(47414);
			alnw.Text = FrmMain.GetWord(621507);
			alni.Text = FrmMain.GetWord(868164);
			aljm.Caption = FrmMain.GetWord(47482);
			aljn.Caption = FrmMain.GetWord(47448);
			aljo.Caption = FrmMain.GetWord(814832);
			aljp.Caption = FrmMain.GetWord(1067354);
			// aljq reuses the text albs received above, so both show the same wording.
			aljq.Caption = albs.Text;
			almh.Caption = FrmMain.GetWord(32410);
			almg.Caption = FrmMain.GetWord(32422);
			alme.Caption = FrmMain.GetWord(31076);
			// The grid captions algn and algo copy albl and albr, which were set earlier. aljb and
			// aljc later copy these captions in turn, forming a two-step chain.
			algn.Caption = albl.Text;
			algo.Caption = albr.Text;
			algp.Caption = FrmMain.GetWord(32410);
			algq.Caption = alnd.Text;
			algr.Caption = alca.Text;
			algs.Caption = FrmMain.GetWord(48806);
			algt.Caption = FrmMain.GetWord(1067356);
			alna.Caption = FrmMain.GetWord(84713);
			alnl.Caption = alky.Text;
			alnr.Caption = albx.Text;
			aljy.Caption = FrmMain.GetWord(31098);
			aljw.Caption = alca.Text;
			aljx.Caption = FrmMain.GetWord(31175);
			alkn.Caption = FrmMain.GetWord(523026);
			alko.Caption = albv.Text;
			alkp.Caption = FrmMain.GetWord(523032);
			alkq.Caption = FrmMain.GetWord(4762);
			alkr.Caption = FrmMain.GetWord(4764);
			allo.Caption = FrmMain.GetWord(84713);
			allq.Caption = FrmMain.GetWord(31076);
			alls.Caption = FrmMain.GetWord(31006);
			allu.Caption = alky.Text;
			alnx.Caption = FrmMain.GetWord(31215);
			alny.Caption = FrmMain.GetWord(31221);
			alay.Text = alca.Text;
			alax.Text = alcc.Text;
			alaw.Text = FrmMain.GetWord(103286);
			aldg.Text = FrmMain.GetWord(1067350);
			aldh.Text = FrmMain.GetWord(621509);
			checkBox1.Text = FrmMain.GetWord(1067336);
			alcw.Text = FrmMain.GetWord(48676);
			aldb.Text = FrmMain.GetWord(1067330);
			alcy.Text = FrmMain.GetWord(48676);
			alml.Text = FrmMain.GetWord(1067332);
			almz.Text = FrmMain.GetWord(1067390);
			alcz.Text = alcy.Text;
			aldn.Text = alcy.Text;
			aleb.Text = FrmMain.GetWord(1067376);
			alge.Text = FrmMain.GetWord(337448);
			toolTip.SetToolTip(albf, FrmMain.GetWord(103178));
			toolTip.SetToolTip(albh, FrmMain.GetWord(1067370));
			toolTip.SetToolTip(albi, FrmMain.GetWord(1067370));
			toolTip.SetToolTip(aldj, FrmMain.GetWord(1067372));
			toolTip.SetToolTip(aldb, FrmMain.GetWord(1067366));
			toolTip.SetToolTip(albm, FrmMain.GetWord(1067288));
			toolTip.SetToolTip(albo, FrmMain.GetWord(1067282));
			toolTip.SetToolTip(albq, FrmMain.GetWord(1067284));
			toolTip.SetToolTip(alml, FrmMain.GetWord(1067278));
			toolTip.SetToolTip(almz, FrmMain.GetWord(821669));
			toolTip.SetToolTip(albs, FrmMain.GetWord(1067264));
			toolTip.SetToolTip(albt, FrmMain.GetWord(1067322));
			toolTip.SetToolTip(albu, FrmMain.GetWord(1067324));
			toolTip.SetToolTip(albv, FrmMain.GetWord(1067318));
			toolTip.SetToolTip(albw, FrmMain.GetWord(1067304));
			toolTip.SetToolTip(albx, FrmMain.GetWord(1067298));
			toolTip.SetToolTip(albz, FrmMain.GetWord(1067300));
			toolTip.SetToolTip(alca, FrmMain.GetWord(1067486));
			toolTip.SetToolTip(allw, FrmMain.GetWord(1067472));
			toolTip.SetToolTip(alcx, FrmMain.GetWord(868149));
			toolTip.SetToolTip(aldi, FrmMain.GetWord(1067466));
			// A null or empty lookup is replaced by "". As a result, the same tooltip string is
			// passed to all nine controls below.
			word = FrmMain.GetWord(71169);
			if (string.IsNullOrEmpty(word))
			{
				word = "";
			}
			// These nine controls share one tooltip text, so one lookup covers all of them.
			toolTip.SetToolTip(alij, word);
			toolTip.SetToolTip(alik, word);
			toolTip.SetToolTip(alil, word);
			toolTip.SetToolTip(alio, word);
			toolTip.SetToolTip(alin, word);
			toolTip.SetToolTip(alim, word);
			toolTip.SetToolTip(alip, word);
			toolTip.SetToolTip(aliq, word);
			toolTip.SetToolTip(alir, word);
			aljv.ViewCaption = FrmMain.GetWord(1067508);
			alkm.ViewCaption = FrmMain.GetWord(1067502);
			almd.ViewCaption = FrmMain.GetWord(1067488);
			alke.Caption = FrmMain.GetWord(47438);
			alkf.Caption = FrmMain.GetWord(47424);
			alkg.Caption = FrmMain.GetWord(31098);
			alkh.Caption = FrmMain.GetWord(31076);
			// alev shows the caption set for alkg just above. alew joins the alke and alkf
			// captions with a slash. For example, "In" and "Out" become "In/Out".
			alev.Text = alkg.Caption;
			alew.Text = alke.Caption + "/" + alkf.Caption;
			algw.Caption = FrmMain.GetWord(97142);
			algx.Caption = FrmMain.GetWord(553044);
			algy.Caption = FrmMain.GetWord(576866);
			algz.Caption = FrmMain.GetWord(32386);
			alha.Caption = FrmMain.GetWord(621509);
			alhb.Caption = FrmMain.GetWord(31006);
			alhc.Caption = FrmMain.GetWord(30992);
			alhd.Caption = FrmMain.GetWord(32687);
			alhe.Caption = FrmMain.GetWord(31225);
			alhf.Caption = FrmMain.GetWord(31215);
			alhg.Caption = FrmMain.GetWord(31221);
			alhh.Caption = FrmMain.GetWord(84713);
			alhi.Caption = FrmMain.GetWord(553038);
			aloh.Caption = FrmMain.GetWord(106129);
			aloi.Caption = FrmMain.GetWord(106163);
			alhm.Caption = FrmMain.GetWord(571699);
			alhn.Caption = FrmMain.GetWord(571686);
			alho.Caption = FrmMain.GetWord(35135);
			alhp.Caption = FrmMain.GetWord(31076);
			// These captions copy the alhb to alhe captions set a few lines above. Changing a
			// source lookup therefore changes both columns.
			alhq.Caption = alhb.Caption;
			alhr.Caption = alhc.Caption;
			alhs.Caption = alhd.Caption;
			alht.Caption = alhe.Caption;
			alhu.Caption = FrmMain.GetWord(84713);
			alhv.Caption = alhf.Caption;
			aljd.Caption = alhg.Caption;
			alhw.Caption = FrmMain.GetWord(100832);
			alia.Caption = FrmMain.GetWord(106123);
			alib.Caption = FrmMain.GetWord(331941);
			alic.Caption = FrmMain.GetWord(47390);
			// alid takes alfy.Text, which was set at the top of the method. alie takes alhp's
			// caption, set just above.
			alid.Caption = alfy.Text;
			alie.Caption = alhp.Caption;
			alif.Caption = FrmMain.GetWord(106129);
			alig.Caption = FrmMain.GetWord(621509);
			alih.Caption = FrmMain.GetWord(31006);
			// aliy to aljc mirror the algn to algr captions set earlier, so these two groups of
			// columns show the same headings.
			aliy.Caption = algp.Caption;
			aliz.Caption = algq.Caption;
			alja.Caption = algr.Caption;
			aljb.Caption = algn.Caption;
			aljc.Caption = algo.Caption;
			// aljz's two column captions are the template for the six dropdowns that follow. Each
			// of those dropdowns must have at least two columns, or the index access throws.
			aljz.Columns[0].Caption = FrmMain.GetWord(30986);
			aljz.Columns[1].Caption = FrmMain.GetWord(30988);
			// Every dropdown gets the shared font FrmMain.pfFont, so its list text matches the
			// rest of the application.
			aljz.AppearanceDropDown.Font = FrmMain.pfFont;
			// Copying from aljz instead of looking the words up again keeps the seven dropdowns'
			// headers identical.
			alki.Columns[0].Caption = aljz.Columns[0].Caption;
			alki.Columns[1].Caption = aljz.Columns[1].Caption;
			alki.AppearanceDropDown.Font = FrmMain.pfFont;
			alkj.Columns[0].Caption = aljz.Columns[0].Caption;
			alkj.Columns[1].Caption = aljz.Columns[1].Caption;
			alkj.AppearanceDropDown.Font = FrmMain.pfFont;
			alkk.Columns[0].Caption = aljz.Columns[0].Caption;
			alkk.Columns[1].Caption = aljz.Columns[1].Caption;
			alkk.AppearanceDropDown.Font = FrmMain.pfFont;
			alkt.Columns[0].Caption = aljz.Columns[0].Caption;
			alkt.Columns[1].Caption = aljz.Columns[1].Caption;
			alkt.AppearanceDropDown.Font = FrmMain.pfFont;
			almi.Columns[0].Caption = aljz.Columns[0].Caption;
			almi.Columns[1].Caption = aljz.Columns[1].Caption;
			almi.AppearanceDropDown.Font = FrmMain.pfFont;
			allp.Columns[0].Caption = aljz.Columns[0].Caption;
			allp.Columns[1].Caption = aljz.Columns[1].Caption;
			allp.AppearanceDropDown.Font = FrmMain.pfFont;
			// Sets five captions on akxe's jnh, jni, jnj, jnl and jnn. akxg receives copies of
			// these same five captions right after.
			akxe.jnh.Caption = FrmMain.GetWord(32410);
			akxe.jni.Caption = FrmMain.GetWord(31181);
			akxe.jnj.Caption = FrmMain.GetWord(71377);
			akxe.jnl.Caption = FrmMain.GetWord(31060);
			akxe.jnn.Caption = FrmMain.GetWord(31054);
			// akxg mirrors akxe caption for caption, so the two show matching headings.
			akxg.jnh.Caption = akxe.jnh.Caption;
			akxg.jni.Caption = akxe.jni.Caption;
			akxg.jnj.Caption = akxe.jnj.Caption;
			akxg.jnl.Caption = akxe.jnl.Caption;
			akxg.jnn.Caption = akxe.jnn.Caption;
			// akxi's two captions use the same word numbers as the dropdown column headers at the
			// top of this block.
			akxi.orw.Caption = FrmMain.GetWord(30986);
			akxi.orx.Caption = FrmMain.GetWord(30988);
			// Size saving runs after all text is set, so the saved sizes reflect the translated
			// captions. ControlsPanelSizeSave also covers the controls in splitMain.Panel1.
			generalPurpose.ControlsSizeSave(this, piSizex, piSizey);
			generalPurpose.ControlsPanelSizeSave(this, splitMain.Panel1, piSizex, piSizey);
		}
	}
}
