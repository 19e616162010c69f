/*
 * Fills in the invoice form's display texts and keeps its layout in step when it is resized.
 * LoadLabel passes each bv.axad value through FrmMain.GetWord and writes the result to Text and
 * Caption properties, tooltips on bbc, and column captions of lookup editors. It also sets their
 * drop-down font to FrmMain.pfFont, and it ends with bbq.ControlsSizeSave. Many captions are
 * copied from ones assigned earlier in the same method, so the order of the assignments matters.
 * SalesInvoices_SizeChanged reruns the tab handler, runs the one-shot FrmSalesInvoice_SizeChanged
 * guarded by buq, shows bgb, calls cci when bck is set and finishes with byu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.Data;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
		/// <summary>
		/// Each call overwrites every text it touches, so calling it again picks up whatever
		/// FrmMain.GetWord returns at that moment. Besides FrmMain.pfFont, the only values it reads
		/// from the form are texts it has already set earlier in the same call.
		/// </summary>
		public void LoadLabel()
		{
			bgf.Text = FrmMain.GetWord(bv.axad(32697));
			bgg.Text = FrmMain.GetWord(bv.axad(32428));
			bgi.Text = FrmMain.GetWord(bv.axad(32647));
			biz.Text = FrmMain.GetWord(bv.axad(31058));
			bgh.Text = FrmMain.GetWord(bv.axad(35135));
			bgj.Text = FrmMain.GetWord(bv.axad(35121));
			bgm.Text = FrmMain.GetWord(bv.axad(32693));
			bgn.Text = FrmMain.GetWord(bv.axad(32687));
			bgo.Text = FrmMain.GetWord(bv.axad(32673));
			bgp.Text = FrmMain.GetWord(bv.axad(32347));
			bhu.Text = FrmMain.GetWord(bv.axad(32349));
			bhv.Text = FrmMain.GetWord(bv.axad(32343));
			bhw.Text = FrmMain.GetWord(bv.axad(32329));
			bhx.Text = FrmMain.GetWord(bv.axad(32323));
			bhy.Text = FrmMain.GetWord(bv.axad(32325));
			bhz.Text = FrmMain.GetWord(bv.axad(32383));
			bia.Text = FrmMain.GetWord(bv.axad(32369));
			bib.Text = FrmMain.GetWord(bv.axad(32363));
			bic.Text = FrmMain.GetWord(bv.axad(32365));
			bid.Text = FrmMain.GetWord(bv.axad(32359));
			// bie repeats bgo's key, and bif uses the same key with the bv.axad(32281) value
			// appended after GetWord, so that suffix is added as it stands and is never passed
			// through GetWord.
			bie.Text = FrmMain.GetWord(bv.axad(32673));
			bif.Text = FrmMain.GetWord(bv.axad(32673)) + bv.axad(32281);
			big.Text = FrmMain.GetWord(bv.axad(32274));
			bih.Text = FrmMain.GetWord(bv.axad(32276));
			bii.Text = FrmMain.GetWord(bv.axad(32270));
			bir.Text = FrmMain.GetWord(bv.axad(32256));
			bix.Text = FrmMain.GetWord(bv.axad(32314));
			bje.Text = FrmMain.GetWord(bv.axad(71281));
			bpu.Text = FrmMain.GetWord(bv.axad(31064));
			bph.Text = FrmMain.GetWord(bv.axad(32316));
			bkg.Text = FrmMain.GetWord(bv.axad(18198));
			bkf.Text = FrmMain.GetWord(bv.axad(18184));
			// bju uses the same key as bgp instead of copying bgp.Text, so the two get separate
			// GetWord results.
			bju.Text = FrmMain.GetWord(bv.axad(32347));
			bjt.Text = FrmMain.GetWord(bv.axad(71275));
			bkj.Text = FrmMain.GetWord(bv.axad(71474));
			bky.Text = FrmMain.GetWord(bv.axad(48796));
			bkm.Text = FrmMain.GetWord(bv.axad(48698));
			bkn.Text = FrmMain.GetWord(bv.axad(48700));
			bra.Text = FrmMain.GetWord(bv.axad(48680));
			bqz.Text = FrmMain.GetWord(bv.axad(48674));
			// brc and brb copy the bra and bqz texts set just above and add the bv.axad(31179)
			// value without GetWord. Moving these lines above those assignments would copy the
			// texts from before this call.
			brc.Text = bra.Text + bv.axad(31179);
			brb.Text = bqz.Text + bv.axad(31179);
			brj.Text = FrmMain.GetWord(bv.axad(31040));
			brv.Text = FrmMain.GetWord(bv.axad(4762));
			brt.Text = FrmMain.GetWord(bv.axad(4764));
			bub.Text = FrmMain.GetWord(bv.axad(71277));
			bjj.Text = FrmMain.GetWord(bv.axad(48676));
			// bjr mirrors bjj, and bqh does the same further down, so all three follow whatever
			// bjj receives.
			bjr.Text = bjj.Text;
			blb.Text = FrmMain.GetWord(bv.axad(48862));
			bue.Text = FrmMain.GetWord(bv.axad(71271));
			bgc.Text = FrmMain.GetWord(bv.axad(32290));
			bgd.Text = FrmMain.GetWord(bv.axad(32292));
			biu.Text = FrmMain.GetWord(bv.axad(48848));
			brq.Text = FrmMain.GetWord(bv.axad(32464));
			bua.Text = FrmMain.GetWord(bv.axad(71193));
			bpo.Text = FrmMain.GetWord(bv.axad(48842));
			brl.Text = FrmMain.GetWord(bv.axad(48844));
			btl.Text = FrmMain.GetWord(bv.axad(48838));
			btb.Text = FrmMain.GetWord(bv.axad(71187));
			groupBox2.Text = FrmMain.GetWord(bv.axad(32454));
			bgy.Text = FrmMain.GetWord(bv.axad(32504));
			groupBox4.Text = FrmMain.GetWord(bv.axad(32498));
			bjs.Text = FrmMain.GetWord(bv.axad(71281));
			checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
			bgx.Text = FrmMain.GetWord(bv.axad(32296));
			bim.Text = FrmMain.GetWord(bv.axad(71189));
			bja.Text = FrmMain.GetWord(bv.axad(48888));
			bbc.SetToolTip(bja, FrmMain.GetWord(bv.axad(48882)));
			bbc.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
			bbc.SetToolTip(bgx, FrmMain.GetWord(bv.axad(48878)));
			bbc.SetToolTip(bgy, FrmMain.GetWord(bv.axad(32494)));
			bbc.SetToolTip(bin, FrmMain.GetWord(bv.axad(48864)));
			// bps takes bir's label text as its tooltip, and bpi later takes bky's, so both depend
			// on those labels being assigned earlier in this method.
			bbc.SetToolTip(bps, bir.Text);
			bbc.SetToolTip(brw, FrmMain.GetWord(bv.axad(48790)));
			bbc.SetToolTip(bjn, FrmMain.GetWord(bv.axad(48794)));
			bbc.SetToolTip(bjp, FrmMain.GetWord(bv.axad(71183)));
			// bkn and bkm get tooltips with the same keys as their own texts, and bkp and bko
			// share those same two keys.
			bbc.SetToolTip(bkn, FrmMain.GetWord(bv.axad(48700)));
			bbc.SetToolTip(bkm, FrmMain.GetWord(bv.axad(48698)));
			bbc.SetToolTip(bkp, FrmMain.GetWord(bv.axad(48700)));
			bbc.SetToolTip(bko, FrmMain.GetWord(bv.axad(48698)));
			bbc.SetToolTip(bpi, bky.Text);
			bbc.SetToolTip(bly, FrmMain.GetWord(bv.axad(71169)));
			bbc.SetToolTip(bpq, FrmMain.GetWord(bv.axad(71227)));
			bbc.SetToolTip(bho, FrmMain.GetWord(bv.axad(48776)));
			bbc.SetToolTip(brg, FrmMain.GetWord(bv.axad(48770)));
			bbc.SetToolTip(btm, FrmMain.GetWord(bv.axad(48772)));
			bbc.SetToolTip(btn, FrmMain.GetWord(bv.axad(48830)));
			// anhf, anhh and anhj on bbk copy the bgi, bgp and bid texts set above rather than
			// looking them up again.
			bbk.anhd.Caption = FrmMain.GetWord(bv.axad(31100));
			bbk.anhe.Caption = FrmMain.GetWord(bv.axad(71229));
			bbk.anhf.Caption = bgi.Text;
			bbk.anhh.Caption = bgp.Text;
			bbk.anhj.Caption = bid.Text;
			blk.Caption = FrmMain.GetWord(bv.axad(32410));
			bll.Caption = FrmMain.GetWord(bv.axad(32412));
			blm.Caption = FrmMain.GetWord(bv.axad(48816));
			bln.Caption = FrmMain.GetWord(bv.axad(48810));
			blo.Caption = FrmMain.GetWord(bv.axad(48812));
			blp.Caption = FrmMain.GetWord(bv.axad(48806));
			blq.Caption = FrmMain.GetWord(bv.axad(47448));
			blr.Caption = FrmMain.GetWord(bv.axad(47442));
			bls.Caption = FrmMain.GetWord(bv.axad(31060));
			blu.Caption = FrmMain.GetWord(bv.axad(31054));
			blw.Caption = FrmMain.GetWord(bv.axad(47444));
			blg.Caption = FrmMain.GetWord(bv.axad(31098));
			blh.Caption = FrmMain.GetWord(bv.axad(48816));
			bli.Caption = FrmMain.GetWord(bv.axad(31175));
			bkr.Text = FrmMain.GetWord(bv.axad(48676));
			bop.Caption = FrmMain.GetWord(bv.axad(47438));
			bor.Caption = FrmMain.GetWord(bv.axad(47424));
			bot.Caption = FrmMain.GetWord(bv.axad(31098));
			bov.Caption = FrmMain.GetWord(bv.axad(31076));
			boj.Caption = FrmMain.GetWord(bv.axad(47482));
			bok.Caption = FrmMain.GetWord(bv.axad(31098));
			bol.Caption = FrmMain.GetWord(bv.axad(47448));
			bqu.Caption = FrmMain.GetWord(bv.axad(47484));
			bqv.Caption = FrmMain.GetWord(bv.axad(31221));
			bto.Caption = FrmMain.GetWord(bv.axad(47438));
			btp.Caption = FrmMain.GetWord(bv.axad(71223));
			btq.Caption = FrmMain.GetWord(bv.axad(71209));
			btr.Caption = FrmMain.GetWord(bv.axad(71203));
			bts.Caption = FrmMain.GetWord(bv.axad(71205));
			// bqc and bqd copy the boj and bok captions assigned a few lines earlier, so they must
			// stay below them.
			bqc.Caption = boj.Caption;
			bqd.Caption = bok.Caption;
			bqe.Caption = FrmMain.GetWord(bv.axad(31076));
			bqg.Caption = FrmMain.GetWord(bv.axad(71391));
			bqk.Text = FrmMain.GetWord(bv.axad(47478));
			bqh.Text = bjj.Text;
			bqx.Text = bqk.Text;
			bth.Caption = FrmMain.GetWord(bv.axad(32410));
			bti.Caption = FrmMain.GetWord(bv.axad(31181));
			btj.Caption = FrmMain.GetWord(bv.axad(71377));
			btk.Caption = FrmMain.GetWord(bv.axad(71371));
			// ynj on bbm copies bgf.Text, set at the start of this method.
			bbm.ynd.Caption = FrmMain.GetWord(bv.axad(47460));
			bbm.yne.Caption = FrmMain.GetWord(bv.axad(47390));
			bbm.ynf.Caption = FrmMain.GetWord(bv.axad(32412));
			bbm.ynj.Caption = bgf.Text;
			bbm.ynk.Caption = FrmMain.GetWord(bv.axad(47376));
			bbi.orw.Caption = FrmMain.GetWord(bv.axad(30986));
			bbi.orx.Caption = FrmMain.GetWord(bv.axad(30988));
			// Indexing Columns[0] and Columns[1] assumes the lookup already has at least two
			// columns.
			boc.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
			boc.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
			boc.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
			// bmt's two column captions are the source for bnk, bny, bob, bnw, bom, boq, bos and
			// bou, so bmt must be set first; each of those editors also gets pfFont for its
			// drop-down.
			bmt.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
			bmt.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
			bmt.AppearanceDropDown.Font = FrmMain.pfFont;
			bnk.Columns[0].Caption = bmt.Columns[0].Caption;
			bnk.Columns[1].Caption = bmt.Columns[1].Caption;
			bnk.AppearanceDropDown.Font = FrmMain.pfFont;
			bny.Columns[0].Caption = bmt.Columns[0].Caption;
			bny.Columns[1].Caption = bmt.Columns[1].Caption;
			bny.AppearanceDropDown.Font = FrmMain.pfFont;
			bob.Columns[0].Caption = bmt.Columns[0].Caption;
			bob.Columns[1].Caption = bmt.Columns[1].Caption;
			bob.AppearanceDropDown.Font = FrmMain.pfFont;
			bnw.Columns[0].Caption = bmt.Columns[0].Caption;
			bnw.Columns[1].Caption = bmt.Columns[1].Caption;
			bnw.AppearanceDropDown.Font = FrmMain.pfFont;
			bom.Columns[0].Caption = bmt.Columns[0].Caption;
			bom.Columns[1].Caption = bmt.Columns[1].Caption;
			bom.AppearanceDropDown.Font = FrmMain.pfFont;
			boq.Columns[0].Caption = bmt.Columns[0].Caption;
			boq.Columns[1].Caption = bmt.Columns[1].Caption;
			bos.Columns[0].Caption = bmt.Columns[0].Caption;
			bos.Columns[1].Caption = bmt.Columns[1].Caption;
			bou.Columns[0].Caption = bmt.Columns[0].Caption;
			bou.Columns[1].Caption = bmt.Columns[1].Caption;
			// The drop-down fonts for boq, bos and bou are set after their captions; the order of
			// these two kinds of assignment has no effect on each other.
			boq.AppearanceDropDown.Font = FrmMain.pfFont;
			bos.AppearanceDropDown.Font = FrmMain.pfFont;
			bou.AppearanceDropDown.Font = FrmMain.pfFont;
			// Tab texts have a fallback: when GetWord yields null or an empty string, the bv.axad
			// value itself is used, without GetWord, so the page does not get an empty lookup
			// result.
			string lcTabTxt = FrmMain.GetWord(bv.axad(30982));
			if (string.IsNullOrEmpty(lcTabTxt))
			{
				lcTabTxt = bv.axad(31032);
			}
			xtraTabPage1.Text = lcTabTxt;
			// lcTabTxt is reused for the second tab, bnb, with its own pair of keys and the same
			// fallback rule.
			lcTabTxt = FrmMain.GetWord(bv.axad(31019));
			if (string.IsNullOrEmpty(lcTabTxt))
			{
				lcTabTxt = bv.axad(31021);
			}
			bnb.Text = lcTabTxt;
			bmh.Caption = FrmMain.GetWord(bv.axad(32410));
			bmi.Caption = FrmMain.GetWord(bv.axad(31181));
			bmk.Caption = FrmMain.GetWord(bv.axad(31076));
			bmm.Caption = FrmMain.GetWord(bv.axad(31006));
			bmn.Caption = FrmMain.GetWord(bv.axad(30992));
			bml.Caption = FrmMain.GetWord(bv.axad(31175));
			bmo.Caption = FrmMain.GetWord(bv.axad(32383));
			bmp.Caption = FrmMain.GetWord(bv.axad(31225));
			bmq.Caption = FrmMain.GetWord(bv.axad(32422));
			bms.Caption = FrmMain.GetWord(bv.axad(31098));
			bmu.Caption = FrmMain.GetWord(bv.axad(32369));
			bmw.Caption = FrmMain.GetWord(bv.axad(31219));
			bof.Caption = FrmMain.GetWord(bv.axad(31221));
			bmz.Caption = FrmMain.GetWord(bv.axad(31215));
			bsv.Caption = FrmMain.GetWord(bv.axad(31064));
			// bpw is bmi's caption plus the same bv.axad(31179) suffix used for brc and brb, so
			// bmi must be assigned first.
			bpw.Caption = bmi.Caption + bv.axad(31179);
			// From here, bne through bnt mirror the bm* captions assigned just above, so changing
			// a key on a bm* line also changes its mirror.
			bne.Caption = bmh.Caption;
			bnf.Caption = bmo.Caption;
			bng.Caption = bmp.Caption;
			bnh.Caption = bmq.Caption;
			bnj.Caption = bms.Caption;
			bnl.Caption = bmu.Caption;
			bnn.Caption = bmw.Caption;
			bog.Caption = bof.Caption;
			bnt.Caption = bmz.Caption;
			bnv.Caption = FrmMain.GetWord(bv.axad(32365));
			bnp.Caption = FrmMain.GetWord(bv.axad(32386));
			bnr.Caption = FrmMain.GetWord(bv.axad(32388));
			bnx.Caption = FrmMain.GetWord(bv.axad(31201));
			bnz.Caption = FrmMain.GetWord(bv.axad(31131));
			boa.Caption = FrmMain.GetWord(bv.axad(31133));
			bod.Caption = boa.Caption;
			bpj.Caption = FrmMain.GetWord(bv.axad(47370));
			bpl.Caption = bpj.Caption;
			bsx.Caption = bsv.Caption;
			// This bs* group mixes copies of bgf and the bm* captions with fresh lookups such as
			// 48640 and 48654.
			bsa.Caption = bgf.Text;
			bsb.Caption = FrmMain.GetWord(bv.axad(48640));
			bsc.Caption = bmh.Caption;
			bsd.Caption = bmi.Caption;
			bse.Caption = bmk.Caption;
			bsf.Caption = bmq.Caption;
			bsh.Caption = bmm.Caption;
			bsi.Caption = bmn.Caption;
			bsj.Caption = FrmMain.GetWord(bv.axad(35135));
			bsk.Caption = FrmMain.GetWord(bv.axad(48654));
			bsl.Caption = bmz.Caption;
			bsm.Caption = FrmMain.GetWord(bv.axad(47372));
			bsn.Caption = FrmMain.GetWord(bv.axad(47366));
			bso.Caption = bms.Caption;
			bsq.Caption = bof.Caption;
			bsr.Caption = FrmMain.GetWord(bv.axad(32647));
			btt.Caption = FrmMain.GetWord(bv.axad(31060));
			btv.Caption = FrmMain.GetWord(bv.axad(31054));
			btx.Caption = FrmMain.GetWord(bv.axad(31094));
			// ee, ef and eh on bbo copy the bgf, bgi and bgg label texts.
			bbo.ee.Caption = bgf.Text;
			bbo.ef.Caption = bgi.Text;
			bbo.eh.Caption = bgg.Text;
			// bqs follows the same pattern as boc, with the same two keys and the same assumption
			// that at least two columns exist.
			bqs.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
			bqs.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
			bqs.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
			// Called only after every text and font is assigned, so it sees the final texts;
			// moving it earlier would let it see the texts from before this call.
			bbq.ControlsSizeSave(this, bcq, bcp);
		}

        /// <summary>
        /// TabControl_SelectedIndexChanged runs first and byu runs last on every resize, whatever the flags say.
        /// </summary>
        private void SalesInvoices_SizeChanged(object sender, EventArgs e)
        {
            // The handler gets this resize event's sender and arguments, not those of a tab
            // change.
            TabControl_SelectedIndexChanged(sender, e);
            // Runs only while buq is set and the main form is not maximized. buq is cleared before
            // FrmSalesInvoice_SizeChanged is called, so FrmSalesInvoice_SizeChanged runs at most once even if it causes another SizeChanged.
            if (buq == true && FrmMain.pbIsMaximized == false)
            {
                buq = false;
                FrmSalesInvoice_SizeChanged(sender, e);
            }

            // bgb is made visible on every resize; the check skips the assignment when it is
            // already visible.
            if (bgb.Visible == false) bgb.Visible = true;

            // bck is not cleared here, so cci runs on every resize for as long as bck stays true.
            if (bck == true)
            {
                cci();
            }
            byu();
        }
    }
}
