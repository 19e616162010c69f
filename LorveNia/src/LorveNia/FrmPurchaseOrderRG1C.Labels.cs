/*
 * Sets the display text of the form's labels, tab pages, grid columns and look-up editor columns,
 * along with tooltips and drop-down fonts, by passing the bv.axad value of a fixed number to
 * FrmMain.GetWord. Many captions are copied from controls filled earlier in the same method, so
 * the order of assignments decides what each copy receives. Three entries fall back to a raw
 * bv.axad value, or keep their current text, when the lookup comes back null or empty. The
 * activation handler runs a panel selection step, then a pending layout refresh, then makes the
 * tab area visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
	public partial class FrmPurchaseOrderRG1C : MDIForm
	{
		/// <summary>
		/// Every assignment dereferences a control field, so all of these controls must already be
		/// created before this runs; it only writes Text, Caption, tooltip and font values onto
		/// existing objects.
		/// </summary>
		public void LoadLabel()
		{
			// Each label takes FrmMain.GetWord of a bv.axad value, and several keys recur
			// elsewhere: 96426 serves both aeez here and aebx's caption further down.
			this.aefr.Text = FrmMain.GetWord(bv.axad(576866));
			this.aefq.Text = FrmMain.GetWord(bv.axad(507012));
			this.aekt.Text = FrmMain.GetWord(bv.axad(723595));
			this.aefp.Text = FrmMain.GetWord(bv.axad(96446));
			this.aefo.Text = FrmMain.GetWord(bv.axad(745291));
			this.aeff.Text = FrmMain.GetWord(bv.axad(507010));
			this.aeez.Text = FrmMain.GetWord(bv.axad(96426));
			this.aeey.Text = FrmMain.GetWord(bv.axad(32687));
			this.aeex.Text = FrmMain.GetWord(bv.axad(96428));
			this.aeew.Text = FrmMain.GetWord(bv.axad(96422));
			this.aelm.Text = FrmMain.GetWord(bv.axad(106123));
			this.aefd.Text = FrmMain.GetWord(bv.axad(48698));
			this.aejv.Text = FrmMain.GetWord(bv.axad(4762));
			this.aejt.Text = FrmMain.GetWord(bv.axad(4764));
			this.aemq.Text = FrmMain.GetWord(bv.axad(32673));
			this.aemp.Text = FrmMain.GetWord(bv.axad(48694));
			this.aemo.Text = FrmMain.GetWord(bv.axad(97106));
			this.aemn.Text = FrmMain.GetWord(bv.axad(97108));
			this.aemx.Text = FrmMain.GetWord(bv.axad(48680));
			this.aemw.Text = FrmMain.GetWord(bv.axad(48674));
			// Built from the aemx and aemw texts assigned just above, plus a suffix from
			// bv.axad(31179); moving these two lines higher would append the suffix to whatever
			// text those labels held before.
			this.aeml.Text = this.aemx.Text + bv.axad(31179);
			this.aemk.Text = this.aemw.Text + bv.axad(31179);
			this.xtraTabPage3.Text = FrmMain.GetWord(bv.axad(32498));
			this.aels.Text = FrmMain.GetWord(bv.axad(48676));
			this.adzv.Text = FrmMain.GetWord(bv.axad(32290));
			this.aeal.Text = FrmMain.GetWord(bv.axad(576615));
			this.aejq.Text = FrmMain.GetWord(bv.axad(32464));
			this.aekv.Text = FrmMain.GetWord(bv.axad(48842));
			this.aenm.Text = FrmMain.GetWord(bv.axad(48838));
			this.aend.Text = FrmMain.GetWord(bv.axad(48844));
			this.aekz.Text = FrmMain.GetWord(bv.axad(48862));
			this.checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
			this.aefb.Text = FrmMain.GetWord(bv.axad(71189));
			this.aefk.Text = FrmMain.GetWord(bv.axad(48888));
			this.aenn.Text = FrmMain.GetWord(bv.axad(795704));

			// One lookup result can serve several controls: aekp and aekq share a tooltip, aejw
			// and aekz share another, and aefl's tooltip uses the same key as aefq's label.
			this.advj.SetToolTip(this.checkBox1, FrmMain.GetWord(bv.axad(48884)));
			this.advj.SetToolTip(this.aefk, FrmMain.GetWord(bv.axad(48882)));
			this.advj.SetToolTip(this.aefa, FrmMain.GetWord(bv.axad(48864)));
			this.advj.SetToolTip(this.aejp, FrmMain.GetWord(bv.axad(97102)));
			this.advj.SetToolTip(this.aefi, FrmMain.GetWord(bv.axad(48794)));
			this.advj.SetToolTip(this.aefm, FrmMain.GetWord(bv.axad(35121)));
			this.advj.SetToolTip(this.aefl, FrmMain.GetWord(bv.axad(507012)));
			this.advj.SetToolTip(this.aekp, FrmMain.GetWord(bv.axad(48796)));
			this.advj.SetToolTip(this.aekq, FrmMain.GetWord(bv.axad(48796)));
			this.advj.SetToolTip(this.aejw, FrmMain.GetWord(bv.axad(48790)));
			this.advj.SetToolTip(this.aekz, FrmMain.GetWord(bv.axad(48790)));

			this.aemb.Caption = FrmMain.GetWord(bv.axad(47482));
			this.aemd.Caption = FrmMain.GetWord(bv.axad(31098));
			this.aemf.Caption = FrmMain.GetWord(bv.axad(47448));
			this.aemg.Caption = FrmMain.GetWord(bv.axad(47484));
			this.aemi.Caption = FrmMain.GetWord(bv.axad(31221));
			// aelm.Text was assigned near the top of the method and is overwritten here with
			// aemg's caption, so this later value is the one shown; aelu likewise takes aemi's
			// caption.
			this.aelm.Text = this.aemg.Caption;
			this.aelu.Text = this.aemi.Caption;

			this.aebo.Caption = FrmMain.GetWord(bv.axad(576537));
			this.aebp.Caption = FrmMain.GetWord(bv.axad(553038));
			this.aebq.Caption = FrmMain.GetWord(bv.axad(32412));
			this.aebr.Caption = FrmMain.GetWord(bv.axad(576531));
			this.aebs.Caption = FrmMain.GetWord(bv.axad(576533));
			this.aebt.Caption = FrmMain.GetWord(bv.axad(32446));
			this.aebu.Caption = FrmMain.GetWord(bv.axad(576527));
			this.aebv.Caption = FrmMain.GetWord(bv.axad(528699));
			this.aebw.Caption = FrmMain.GetWord(bv.axad(576513));
			this.aebx.Caption = FrmMain.GetWord(bv.axad(96426));
			this.aeby.Caption = FrmMain.GetWord(bv.axad(576571));
			this.aebz.Caption = FrmMain.GetWord(bv.axad(35135));
			this.aeca.Caption = FrmMain.GetWord(bv.axad(35121));
			this.aecb.Caption = FrmMain.GetWord(bv.axad(576573));
			this.aecc.Caption = FrmMain.GetWord(bv.axad(97102));
			this.aena.Caption = FrmMain.GetWord(bv.axad(32410));
			this.aeaq.Text = FrmMain.GetWord(bv.axad(48676));
			this.aecf.Caption = FrmMain.GetWord(bv.axad(47438));
			this.aecg.Caption = FrmMain.GetWord(bv.axad(47424));
			this.aech.Caption = FrmMain.GetWord(bv.axad(31098));
			this.aeci.Caption = FrmMain.GetWord(bv.axad(31076));

			// advq and advs expose nested column objects whose captions are set directly; advq's
			// two captions use the same keys as aedi's columns below.
			this.advq.orw.Caption = FrmMain.GetWord(bv.axad(30986));
			this.advq.orx.Caption = FrmMain.GetWord(bv.axad(30988));
			this.advs.ynd.Caption = FrmMain.GetWord(bv.axad(47460));
			this.advs.yne.Caption = FrmMain.GetWord(bv.axad(47390));
			this.advs.ynf.Caption = FrmMain.GetWord(bv.axad(32412));
			this.advs.ynj.Caption = FrmMain.GetWord(bv.axad(97142));
			this.advs.ynk.Caption = FrmMain.GetWord(bv.axad(47376));

			// Indexes 0 and 1 assume the editor already holds at least two columns.
			this.aefc.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
			this.aefc.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
			this.aefc.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

			// aedi's two captions become the source for the editor list below, so they must be set
			// before that loop runs.
			this.aedi.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
			this.aedi.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
			this.aedi.AppearanceDropDown.Font = FrmMain.pfFont;

			// Every other look-up editor shares the captions of the first one.
			RepositoryItemLookUpEdit[] lookUpEdits = new RepositoryItemLookUpEdit[]
			{
				this.aeec, this.aeme, this.aeer, this.aeep, this.aeaz, this.aebi, this.aeay,
				this.aebg, this.aebe, this.aebd, this.aenb, this.aecj, this.aeck, this.aecl
			};
			// Each of the fourteen editors receives aedi's column 0 and 1 captions and the shared
			// drop-down font, so each must also hold at least two columns.
			foreach (RepositoryItemLookUpEdit lookUpEdit in lookUpEdits)
			{
				lookUpEdit.Columns[0].Caption = this.aedi.Columns[0].Caption;
				lookUpEdit.Columns[1].Caption = this.aedi.Columns[1].Caption;
				lookUpEdit.AppearanceDropDown.Font = FrmMain.pfFont;
			}

			// When FrmMain.GetWord yields null or empty, the tab text falls back to the bv.axad
			// value of a second number, used as is without going through GetWord. For example, an
			// empty result for 30982 gives xtraTabPage1 the text bv.axad(31032).
			string word = FrmMain.GetWord(bv.axad(30982));
			if (string.IsNullOrEmpty(word))
			{
				word = bv.axad(31032);
			}
			this.xtraTabPage1.Text = word;
			word = FrmMain.GetWord(bv.axad(31019));
			if (string.IsNullOrEmpty(word))
			{
				word = bv.axad(31021);
			}
			this.aedr.Text = word;
			// Unlike the two entries above, there is no fallback here: on null or empty, aekr
			// keeps whatever text it already had.
			word = FrmMain.GetWord(bv.axad(868129));
			if (!string.IsNullOrEmpty(word))
			{
				this.aekr.Text = word;
			}

			this.aecr.Caption = FrmMain.GetWord(bv.axad(32410));
			this.aecs.Caption = FrmMain.GetWord(bv.axad(31181));
			this.aecu.Caption = FrmMain.GetWord(bv.axad(31076));
			this.aecy.Caption = FrmMain.GetWord(bv.axad(31006));
			this.aeda.Caption = FrmMain.GetWord(bv.axad(30992));
			this.aecw.Caption = FrmMain.GetWord(bv.axad(31175));
			this.aedb.Caption = FrmMain.GetWord(bv.axad(32383));
			this.aedd.Caption = FrmMain.GetWord(bv.axad(31225));
			this.aedf.Caption = FrmMain.GetWord(bv.axad(97124));
			this.aedh.Caption = FrmMain.GetWord(bv.axad(31098));
			this.aedj.Caption = FrmMain.GetWord(bv.axad(32369));
			this.aedl.Caption = FrmMain.GetWord(bv.axad(31219));
			this.aedn.Caption = FrmMain.GetWord(bv.axad(31221));
			this.aedp.Caption = FrmMain.GetWord(bv.axad(31215));
			this.aejm.Caption = FrmMain.GetWord(bv.axad(97142));
			this.aejn.Caption = FrmMain.GetWord(bv.axad(97054));
			this.aenh.Caption = FrmMain.GetWord(bv.axad(31064));

			// These copies read captions assigned in the block just above, so that block must stay
			// ahead of them; aeeo, aeeh and aeeq are the only ones here with their own lookups.
			this.aedu.Caption = this.aecr.Caption;
			this.aedv.Caption = this.aedb.Caption;
			this.aedx.Caption = this.aedd.Caption;
			this.aedz.Caption = this.aedf.Caption;
			this.aeeb.Caption = this.aedh.Caption;
			this.aeed.Caption = this.aedj.Caption;
			this.aeef.Caption = this.aedl.Caption;
			this.aeek.Caption = this.aedn.Caption;
			this.aeem.Caption = this.aedp.Caption;
			this.aeeo.Caption = FrmMain.GetWord(bv.axad(32365));
			this.aeeh.Caption = FrmMain.GetWord(bv.axad(32386));
			this.aeej.Caption = this.aejn.Caption;
			this.aeeq.Caption = FrmMain.GetWord(bv.axad(31201));
			this.aeni.Caption = this.aenh.Caption;

			// Captions here reuse texts from the top of the method (aefr, aefq, aeff, aefp) and
			// captions from the grid block above. aelf adds a bv.axad suffix to aefp's text, while
			// aelg takes that text unchanged.
			this.aejz.Caption = this.aefr.Text;
			this.aeka.Caption = this.aefq.Text;
			this.aekb.Caption = this.aecr.Caption;
			this.aekc.Caption = this.aecs.Caption;
			this.aekd.Caption = this.aecu.Caption;
			this.aeke.Caption = this.aecy.Caption;
			this.aekf.Caption = this.aeda.Caption;
			this.aekg.Caption = this.aejm.Caption;
			this.aekh.Caption = this.aeff.Text;
			this.aeki.Caption = this.aedf.Caption;
			this.aekj.Caption = FrmMain.GetWord(bv.axad(35121));
			this.aekk.Caption = FrmMain.GetWord(bv.axad(47372));
			this.aekl.Caption = FrmMain.GetWord(bv.axad(47366));
			this.aekn.Caption = this.aedp.Caption;
			this.aela.Caption = this.aedh.Caption;
			this.aeld.Caption = this.aedn.Caption;
			this.aele.Caption = this.aeeq.Caption;
			this.aelf.Caption = this.aefp.Text + bv.axad(47416);
			this.aelg.Caption = this.aefp.Text;
			this.aelh.Caption = FrmMain.GetWord(bv.axad(31060));
			this.aeli.Caption = FrmMain.GetWord(bv.axad(31054));
			this.aenj.Caption = this.aenh.Caption;
			this.aenk.Caption = FrmMain.GetWord(bv.axad(47420));
			this.aenl.Caption = FrmMain.GetWord(bv.axad(47414));
			this.aeno.Caption = FrmMain.GetWord(bv.axad(736066));

			// advu's members ee, ef and eh take the same three texts as aefr, aefp and aefq.
			this.advu.ee.Caption = this.aefr.Text;
			this.advu.ef.Caption = this.aefp.Text;
			this.advu.eh.Caption = this.aefq.Text;

			// Runs only when FrmMain.pbFontChange is true, and comes last, so ControlsSizeSave
			// receives the form after every text and caption above has been set.
			if (FrmMain.pbFontChange)
			{
				this.advw.ControlsSizeSave(this, this.adwp, this.adwo);
			}
		}

		/// <summary>
		/// Runs on every activation. The layout refresh UpdateNewSize runs at most once, and only while the
		/// form is not maximized; the tab area is shown after it.
		/// </summary>
		private void FrmPurchaseOrderRG1C_Activated(object sender, EventArgs e)
		{
			// pnlControl_Selecting is invoked with the activation's own sender and arguments
			// before the layout check.
			this.pnlControl_Selecting(sender, e);
			// The flag is cleared before calling UpdateNewSize, so a re-entrant activation during the
			// refresh does not run it again. While the form is maximized the refresh stays
			// pending.
			if (this.aeny && !FrmMain.pbIsMaximized)
			{
				this.aeny = false;
				this.UpdateNewSize(sender, e);
			}
			// The Visible check leaves adzu untouched on later activations once it is shown. The
			// tab area is made visible even while the refresh is still pending because the form is
			// maximized.
			if (!this.adzu.Visible)
			{
				this.adzu.Visible = true;
			}
		}
	}
}
