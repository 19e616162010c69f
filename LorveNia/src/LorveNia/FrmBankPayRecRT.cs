/*
 * Prepares a bank payment or receipt entry form, relabels it, and recalculates its totals when a
 * field loses focus. The load handler binds grid fonts and connections, loads lookup data, and
 * picks payment or receipt behaviour from iFormNo, which sets awjt, awio and awiq. The queries run
 * afterwards are built from those three fields, so they must be set first. The handler then fills
 * the tax, account, bank, list and customer data, opens the first header row's document or clears
 * the detail, and applies the saved form state and toolbar colours. ArrangeBankControls hides a
 * set of controls and moves others into their places, LoadLabel sets every caption per mode, and
 * the lost-focus handler refreshes input and totals.
 */
namespace LorveNia
{
#region USING DIRECTIVES

using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

#endregion // USING DIRECTIVES



public partial class FrmBankPayRecRT : LorveNia.MDIForm
	{
#region Operation
	private void FrmBankPayRecRT_Load(object sender, System.EventArgs e)
	{
		// Everything from here to the first reader needs the shared standard connection, which is
		// attached to the commands before any query runs.
		this.awii.AllowNew = false;
		FrmMain.SetGridViewFont(this.awqt);
		FrmMain.SetGridViewFont(this.awod);
		FrmMain.SetGridViewFont(this.awob);
		FrmMain.SetGridViewFont(this.awoc);
		FrmMain.SetGridViewFont(this.awoz);
		FrmMain.SetGridViewFont(this.awpa);
		FrmMain.SetGridViewFont(this.awpb);
		FrmMain.SetGridViewFont(this.awpc);
		this.awgy.Connection = FrmMain.ConnectionStd;
		this.awgz.Connection = FrmMain.ConnectionStd;
		this.awie.Connection = FrmMain.ConnectionStd;
		this.awie.CommandText = bv.axad(597957);
		// The save's commands get their connection, text and parameters before the
		// data loads.
		this.InitCommands();
		// The connection is opened only when closed, so an already open shared connection is
		// reused, and it stays open until the close after the customer load.
		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}
		try
		{
			// Any exception from the query or the load is caught and ignored, so the form keeps
			// loading with whatever rows MiscTable holds; the other try blocks below behave the
			// same way.
			this.awnc.MiscTable.Load(this.awie.ExecuteReader());
		}
		catch
		{
		}
		// The sort expression of awnd depends on the interface language, so the lists filled next
		// come out in that language's order.
		if (FrmMain.psLanguage == bv.axad(4583))
		{
			this.awnd.Sort = bv.axad(4525);
		}
		else
		{
			this.awnd.Sort = bv.axad(18204);
		}
		this.FillMiscList(bv.axad(492795), this.awkv);
		this.FillMiscList(bv.axad(63614), this.awkz);
		this.FillMiscList(bv.axad(71445), this.awla);
		this.FillMiscList(bv.axad(71432), this.awlb);
		this.FillMiscList(bv.axad(29784), this.awlc);
		this.FillMiscList(bv.axad(4617), this.awlg);
		// When a list comes back empty, one entry with an empty key and a looked-up word is added,
		// so the controls bound to awkz and awlb always have at least one item.
		if (this.awkz.Count == 0)
		{
			this.awkz.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
		}
		if (this.awlb.Count == 0)
		{
			this.awlb.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
		}
		// awlf is built from three fixed entries rather than from the database, and two controls,
		// comboBox12 and awox, share it as their data source.
		this.awlf.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
		this.awlf.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
		this.awlf.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));
		this.comboBox12.DataSource = this.awlf;
		this.awqz.DataSource = this.awkv;
		this.awnb.DataSource = this.awlc;
		this.awox.DataSource = this.awlf;
		this.awpv.DataSource = this.awlg;
		this.accPanel1.BringToFront();
		// Only modes 1 and 2 are handled. Any other iFormNo value leaves awjt, awio, awiq, the grid
		// view and the captions unchanged, and the queries below are built from whatever those
		// already hold.
		switch (this.iFormNo)
		{
		case 1:
		{
				this.awjt = true;
				this.awio = bv.axad(597923);
				this.awiq = bv.axad(759273);
				this.awoy.DataSource = this.awnj;
				this.awoy.MainView = this.awpb;
				this.awlz.Text = FrmMain.GetWord(bv.axad(597926));
				this.awma.Text = FrmMain.GetWord(bv.axad(597574));
				this.awmc.Text = FrmMain.GetWord(bv.axad(531949));
				this.awmm.Text = this.awmc.Text;
				this.tabPage3.Text = FrmMain.GetWord(bv.axad(491565));
				this.hpGeneral.SetHelpKeyword(this, bv.axad(1318153));
				break;
		}
		case 2:
		{
				this.awjt = false;
				this.awio = bv.axad(85908);
				this.awiq = bv.axad(64404);
				this.awoy.DataSource = this.awmx;
				this.awoy.MainView = this.awoz;
				this.awlz.Text = FrmMain.GetWord(bv.axad(597580));
				this.awma.Text = FrmMain.GetWord(bv.axad(597592));
				this.awmc.Text = FrmMain.GetWord(bv.axad(597624));
				this.awmm.Text = this.awmc.Text;
				this.tabPage3.Text = FrmMain.GetWord(bv.axad(504982));
				this.hpGeneral.SetHelpKeyword(this, bv.axad(1318203));
				break;
		}
		}
		// The balance command of the save (awgv, which UpdateBankBalance runs) and its two
		// companions: their text depends on awiq, so they are set up once the mode switch has set awiq.
		this.InitBalanceCommands();
		if (this.awjt)
		{
			this.DDMOption(true);
			this.awmo.Visible = true;
			if (CultureInfo.CurrentCulture.Name == bv.axad(5037))
			{
				this.awnu.Visible = true;
			}
		}
		else
		{
			this.VRMOption(true);
			this.awmo.Visible = false;
			this.awnu.Visible = false;
		}
		this.ResetPayRecAccount();
		this.ResetTaxRate();
		string text6 = "";
		// Four account queries are possible: database type 4 or any other, crossed with the two
		// language cases.
		if (FrmMain.piDatabase == 4)
		{
			if (FrmMain.psLanguage == bv.axad(4583))
			{
				text6 = bv.axad(596797);
			}
			else
			{
				text6 = bv.axad(596668);
			}
		}
		else if (FrmMain.psLanguage == bv.axad(4583))
		{
			text6 = bv.axad(590885);
		}
		else
		{
			text6 = bv.axad(591782);
		}
		// The bank query is assembled from the mode-dependent awio and awiq with FrmMain.pszFalse
		// inserted twice, so it must be built after the mode switch.
		string text4 = bv.axad(1318185) + this.awio + bv.axad(590450) + this.awiq + bv.axad(761682) + FrmMain.pszFalse + bv.axad(761667) + FrmMain.pszFalse + bv.axad(4589);
		string text5 = "";
		string text3 = "";
		// The tax query (text5) and the customer query (text3) are each chosen from two variants
		// by awjt.
		if (!this.awjt)
		{
			text5 = bv.axad(597612);
			text3 = bv.axad(1318858);
		}
		else
		{
			text5 = bv.axad(596363);
			text3 = bv.axad(1318566);
		}
		// The same GetPeriodSE object is processed twice, first for the start date and then for
		// the end date; awls and awlt take only the date part of those values.
		GetPeriodSE getPeriodSE = new GetPeriodSE();
		getPeriodSE.Process(bv.axad(4624));
		this.awlq.Value = getPeriodSE.StartDate;
		getPeriodSE.Process(bv.axad(4630));
		this.awlr.Value = getPeriodSE.EndDate;
		this.awls.Value = this.awlq.Value.Date;
		this.awlt.Value = this.awlr.Value.Date;
		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}
		this.awgy.CommandText = text5;
		try
		{
			this.awnc.TaxTable.Load(this.awgy.ExecuteReader());
		}
		catch
		{
		}
		// Rows are copied into awlh in this sort order, so list index i matches awmq row i. For
		// example, if the parsed values are 5, 0 and 0, awki ends as 2, the last zero row, because
		// each match overwrites it. When no row is zero, awki keeps its earlier value.
		this.awmq.Sort = bv.axad(4525);
		double num = 0.0;
		for (int num2 = 0; num2 < this.awmq.Count; num2++)
		{
			this.awlh.Add(new MiscTable((string)this.awmq[num2][bv.axad(4916)], (string)this.awmq[num2][bv.axad(4525)]));
			num = double.Parse(this.awmq[num2][bv.axad(17250)].ToString());
			if (num == 0.0)
			{
				this.awki = num2;
			}
		}
		this.awmp.DataSource = this.awlh;
		// awmq is sorted again only after the loop, so awki still points into awlh's order, not
		// into this new one.
		this.awmq.Sort = bv.axad(4916);
		this.awgy.CommandText = text6;
		try
		{
			this.awih.AccInformation.Load(this.awgy.ExecuteReader());
		}
		catch
		{
		}
		this.awgy.CommandText = text4;
		try
		{
			this.awnc.Bank.Load(this.awgy.ExecuteReader());
		}
		catch
		{
		}
		// These two readers have no try block, so a failing query here stops the load handler;
		// each reader is closed before the command is reused.
		this.awgy.CommandText = bv.axad(1085179);
		this.awig = this.awgy.ExecuteReader();
		while (this.awig.Read())
		{
			this.awrg.Items.Add(this.awig[0]);
		}
		this.awig.Close();
		this.awgy.CommandText = bv.axad(1085099);
		this.awig = this.awgy.ExecuteReader();
		while (this.awig.Read())
		{
			this.awrj.Items.Add(this.awig[0]);
		}
		this.awig.Close();
		this.awgy.CommandText = text3;
		try
		{
			this.awnc.Customer.Load(this.awgy.ExecuteReader());
		}
		catch
		{
		}
		// The connection is closed once all loads are done; from here on the form works with the
		// filled tables.
		FrmMain.ConnectionStd.Close();
		this.awnc.Customer.DefaultView.Sort = bv.axad(18157);
		this.awir = FrmMain.GetControl(bv.axad(590337));
		this.awis = FrmMain.GetControl(bv.axad(34867));
		this.awit = FrmMain.GetControl(bv.axad(96679));
		this.awiu = FrmMain.GetControl(bv.axad(71445));
		this.awiw = FrmMain.GetControl(bv.axad(63614));
		this.awix = FrmMain.GetControl(bv.axad(71432));
		this.awiv = FrmMain.GetControl(bv.axad(590340));
		this.awiy = FrmMain.GetControl(bv.axad(492795));
		this.awiz = FrmMain.GetControl(bv.axad(590398));
		this.awjb = FrmMain.GetControl(bv.axad(590397));
		this.awjc = FrmMain.GetControl(bv.axad(1252925));
		this.awjk = true;
		string txt = "";
		// The first header row's value is read before the cursor is reset, and it is passed to
		// LoadDocument only when at least one header row exists.
		int count = this.dvHeader.Count;
		if (count > 0)
		{
			txt = this.dvHeader[0].Row[bv.axad(42904)].ToString().Trim();
		}
		Cursor.Current = Cursors.Default;
		if (this.dvHeader.Count > 0)
		{
			this.awlx.SelectedIndex = 0;
			this.LoadDocument(txt);
		}
		else
		{
			// With no header rows, the detail is cleared and paper number entry is disabled
			// instead.
			this.mpsClearDetail();
			this.mpsEnablePaperNo(false);
		}
		this.mpsChangeFormModeStyle();
		// The form and awnh back colours are saved before RefreshToolbarColor changes the
		// appearance.
		this.awko = this.BackColor;
		this.awkp = this.awnh.BackColor;
		this.awkn = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
		this.RefreshToolbarColor(this.awkn);
		this.TextBoxZoomSet();
		// The resize handler is attached after the saved form state is applied, and it is called
		// once directly when FrmMain.pbIsMaximized is set, so the layout is adjusted without
		// waiting for a size change.
		this.SizeChanged += new System.EventHandler(this.SetControlsSize);
		this.objGeneralPurpose.GetFormState(this);
		this.mpoStateManager(false);
		if (FrmMain.pbIsMaximized)
		{
			this.SetControlsSize(this, new System.EventArgs());
		}
		this.awjw = false;
		this.mpsSetTTitle();
	}
		/// <summary>
		/// Hides eleven controls and turns off detail tabs on awod. The freed spots are reused:
		/// awrh, awri, awrj and awrg take the locations of hidden controls, which keep their
		/// positions while invisible, and awri and awrj are widened to match awrh and awrg.
		/// </summary>
		private void ArrangeBankControls() {
			this.awmw.Visible = false;
			this.awrd.Visible = false;
			this.awre.Visible = false;
			this.awrf.Visible = false;
			this.awqq.Visible = false;
			this.awlz.Visible = false;
			this.awma.Visible = false;
			this.awmc.Visible = false;
			this.awmz.Visible = false;
			this.awnm.Visible = false;
			this.awnf.Visible = false;
			this.awod.OptionsDetail.ShowDetailTabs = false;
			this.awqs.Top = 188;
			this.awqs.Left = 25;
			this.awqs.Height = 188;
			this.awrh.Location = this.awlz.Location;
			this.awri.Location = this.awma.Location;
			this.awri.Width = this.awrh.Width;
			this.awrj.Location = this.awmw.Location;
			this.awrj.Width = this.awrg.Width;
			this.awrg.Location = this.awrd.Location;
		}
		/// <summary>
		/// Sets localized text for tabs, labels, tooltips, grid columns and lookup columns. Several
		/// captions are copied from controls set earlier in this method, such as awlo from awll,
		/// awmz from awno and awos from awmy, so the order of these assignments matters. Mode 2
		/// labels the awpd–awpu columns, and any other mode labels the awpw–awqn set.
		/// </summary>
		public void LoadLabel() {
			this.tabPage1.Text = FrmMain.GetWord(bv.axad(590391));
			this.tabPage2.Text = FrmMain.GetWord(bv.axad(1316920));
			this.awrk.Text = FrmMain.GetWord(bv.axad(48842));
			this.awrc.Text = FrmMain.GetWord(bv.axad(48844));
			this.awll.Text = FrmMain.GetWord(bv.axad(32458));
			this.awlm.Text = FrmMain.GetWord(bv.axad(32460));
			this.awlo.Text = this.awll.Text;
			this.awlp.Text = this.awlm.Text;
			this.awly.Text = FrmMain.GetWord(bv.axad(47390));
			this.awmi.Text = FrmMain.GetWord(bv.axad(48698));
			this.awmb.Text = FrmMain.GetWord(bv.axad(32256));
			this.awnm.Text = FrmMain.GetWord(bv.axad(590542));
			this.awnh.Text = FrmMain.GetWord(bv.axad(48888));
			this.awmv.Text = FrmMain.GetWord(bv.axad(761719));
			this.awmj.Text = FrmMain.GetWord(bv.axad(106123));
			this.awmk.Text = FrmMain.GetWord(bv.axad(332625));
			this.awml.Text = FrmMain.GetWord(bv.axad(531943));
			this.awmn.Text = FrmMain.GetWord(bv.axad(590546));
			this.awno.Text = FrmMain.GetWord(bv.axad(590548));
			this.awmz.Text = this.awno.Text;
			this.awrh.Text = FrmMain.GetWord(bv.axad(959273));
			this.awri.Text = FrmMain.GetWord(bv.axad(959267));
			this.awin.SetToolTip(this.awnh, FrmMain.GetWord(bv.axad(48882)));
			this.awin.SetToolTip(this.awly, FrmMain.GetWord(bv.axad(761705)));
			this.awin.SetToolTip(this.awmi, FrmMain.GetWord(bv.axad(761699)));
			this.awin.SetToolTip(this.awll, FrmMain.GetWord(bv.axad(761701)));
			this.awin.SetToolTip(this.awlm, FrmMain.GetWord(bv.axad(761631)));
			this.awin.SetToolTip(this.awlo, FrmMain.GetWord(bv.axad(761701)));
			this.awin.SetToolTip(this.awlp, FrmMain.GetWord(bv.axad(761631)));
			this.awin.SetToolTip(this.awnu, FrmMain.GetWord(bv.axad(1316914)));
			this.awin.SetToolTip(this.awmo, FrmMain.GetWord(bv.axad(761617)));
			this.awin.SetToolTip(this.textBox1, FrmMain.GetWord(bv.axad(31074)));
			this.awin.SetToolTip(this.lblLocalDifference, FrmMain.GetWord(bv.axad(590568)));
			this.awin.SetToolTip(this.awnf, FrmMain.GetWord(bv.axad(590562)));
			this.awin.SetToolTip(this.awqq, FrmMain.GetWord(bv.axad(71169)));
			this.splitContainerControl2.Text = FrmMain.GetWord(bv.axad(531947));
			if (this.iFormNo == 2) {
				this.awmy.Text = FrmMain.GetWord(bv.axad(553038));
			} else {
				this.awmy.Text = FrmMain.GetWord(bv.axad(100832));
			}
			this.awqu.Caption = this.awmj.Text;
			this.awqv.Caption = FrmMain.GetWord(bv.axad(32412));
			this.awqw.Caption = FrmMain.GetWord(bv.axad(47376));
			this.awqy.Caption = FrmMain.GetWord(bv.axad(32446));
			this.awqx.Caption = FrmMain.GetWord(bv.axad(590564));
			this.awrd.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(31201));
			this.awrd.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32412));
			this.awrd.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
			// awre and awrf copy awrd's column captions and use the same drop-down font, so all
			// three lookups read alike.
			this.awre.Properties.Columns[0].Caption = this.awrd.Properties.Columns[0].Caption;
			this.awre.Properties.Columns[1].Caption = this.awrd.Properties.Columns[1].Caption;
			this.awre.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
			this.awrf.Properties.Columns[0].Caption = this.awrd.Properties.Columns[0].Caption;
			this.awrf.Properties.Columns[1].Caption = this.awrd.Properties.Columns[1].Caption;
			this.awrf.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
			this.awoi.Caption = this.awly.Text;
			this.awoj.Caption = this.awmi.Text;
			this.awok.Caption = this.awmj.Text;
			this.awol.Caption = FrmMain.GetWord(bv.axad(531947));
			this.awom.Caption = this.awqy.Caption;
			this.awon.Caption = FrmMain.GetWord(bv.axad(531949));
			this.awoo.Caption = this.awmk.Text;
			this.awop.Caption = this.awml.Text;
			this.awoq.Caption = this.awmb.Text;
			this.awor.Caption = FrmMain.GetWord(bv.axad(31074));
			this.awos.Caption = this.awmy.Text;
			this.awoe.Caption = this.awmj.Text;
			this.awof.Caption = this.awqv.Caption;
			this.awog.Caption = this.awqy.Caption;
			this.awoh.Caption = FrmMain.GetWord(bv.axad(306046));
			this.awot.Caption = FrmMain.GetWord(bv.axad(31201));
			this.awou.Caption = FrmMain.GetWord(bv.axad(32412));
			this.awov.Caption = FrmMain.GetWord(bv.axad(590494));
			this.awow.Caption = FrmMain.GetWord(bv.axad(590480));
			if (this.iFormNo == 2) {
				this.awpd.Caption = FrmMain.GetWord(bv.axad(851555));
				this.awpe.Caption = FrmMain.GetWord(bv.axad(502715));
				this.awpf.Caption = FrmMain.GetWord(bv.axad(48700));
				this.awpg.Caption = FrmMain.GetWord(bv.axad(96422));
				this.awph.Caption = FrmMain.GetWord(bv.axad(32329));
				this.awpi.Caption = FrmMain.GetWord(bv.axad(32323));
				this.awpj.Caption = FrmMain.GetWord(bv.axad(32383));
				this.awpk.Caption = FrmMain.GetWord(bv.axad(32325));
				this.awpl.Caption = FrmMain.GetWord(bv.axad(31219));
				this.awpm.Caption = this.awmb.Text;
				this.awpn.Caption = FrmMain.GetWord(bv.axad(31074));
				this.awpo.Caption = FrmMain.GetWord(bv.axad(84733));
				this.awpp.Caption = FrmMain.GetWord(bv.axad(32410));
				this.awpq.Caption = FrmMain.GetWord(bv.axad(32412));
				this.grid2ColBAmt.Caption = FrmMain.GetWord(bv.axad(31076));
				this.awps.Caption = FrmMain.GetWord(bv.axad(31006));
				this.awpt.Caption = FrmMain.GetWord(bv.axad(30992));
				this.awpu.Caption = FrmMain.GetWord(bv.axad(740123));
			} else {
				this.awpw.Caption = FrmMain.GetWord(bv.axad(319163));
				this.awpx.Caption = FrmMain.GetWord(bv.axad(319165));
				this.awpy.Caption = FrmMain.GetWord(bv.axad(48700));
				this.awpz.Caption = FrmMain.GetWord(bv.axad(305988));
				this.awqa.Caption = FrmMain.GetWord(bv.axad(32329));
				this.awqb.Caption = FrmMain.GetWord(bv.axad(32323));
				this.awqc.Caption = FrmMain.GetWord(bv.axad(32383));
				this.awqd.Caption = FrmMain.GetWord(bv.axad(32325));
				this.awqe.Caption = FrmMain.GetWord(bv.axad(31219));
				this.awqf.Caption = this.awmb.Text;
				this.awqg.Caption = FrmMain.GetWord(bv.axad(31074));
				this.awqh.Caption = FrmMain.GetWord(bv.axad(84733));
				this.awqi.Caption = FrmMain.GetWord(bv.axad(32410));
				this.awqj.Caption = FrmMain.GetWord(bv.axad(32412));
				this.grid3ColBAmt.Caption = FrmMain.GetWord(bv.axad(31076));
				this.awql.Caption = FrmMain.GetWord(bv.axad(31006));
				this.awqm.Caption = FrmMain.GetWord(bv.axad(30992));
				this.awqn.Caption = FrmMain.GetWord(bv.axad(32422));
			}
			this.awqr.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
			this.awqr.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
			this.awqr.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
			// When FrmMain.pbFontChange is set, control sizes are saved with this form's iWidth
			// and iHeight after the captions change.
			if (FrmMain.pbFontChange) {
				this.objGeneralPurpose.ControlsSizeSave(this, this.iWidth, this.iHeight);
			}
		}
		/// <summary>
		/// Input_Changed runs first, and the document total is recalculated only while awjv is
		/// true.
		/// </summary>
		private void FormEventHandler_LostFocus(object sender, System.EventArgs e) {
			this.Input_Changed(sender, e);
			if (this.awjv) {
				this.CalculateDocumentTotal();
			}
		}
#endregion
	}
}
