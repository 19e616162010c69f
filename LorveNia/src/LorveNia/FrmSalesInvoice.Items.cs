// FrmSalesInvoice's InitializeComponent: the controls and components in a plain layout. bgb holds the
// five pages (sales order entry, list, delivery, cash sales, other); each grid has its view, columns and
// editors; the other controls sit in a scrolling panel on the entry page.
namespace LorveNia
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using System.Windows.Forms;

	public partial class FrmSalesInvoice
	{
		/// <summary>
		/// Builds the whole form between SuspendLayout and ResumeLayout(false). It places the
		/// pages, grids and panel first, then sets the lookup columns and binds the data views to
		/// tables of bgv, bgl and bkv. Event handlers are attached last. The grids for blf and boo
		/// are held only in locals, so no field reaches them.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// The tab pages, named after their fields.
			this.bgb.Name = "bgb";
			this.bgb.Dock = DockStyle.Fill;
			this.bue.Name = "bue";
			this.bjt.Name = "bjt";
			this.bub.Name = "bub";
			this.bjs.Name = "bjs";
			this.bju.Name = "bju";
			this.bgb.TabPages.AddRange(new TabPage[] { this.bue, this.bjt, this.bub, this.bjs, this.bju });
			this.bme.TabPages.Add(this.xtraTabPage1);
			// Each grid with its view and the columns of the view.
			this.bmf.Name = "bmf";
			this.bmf.MainView = this.bmg;
			this.bnc.Name = "bnc";
			this.bnc.MainView = this.bnd;
			this.boh.Name = "boh";
			this.boh.MainView = this.boi;
			this.bqa.Name = "bqa";
			this.bqa.MainView = this.bqb;
			this.ble.Name = "ble";
			this.ble.MainView = this.blj;
			this.brx.Name = "brx";
			this.brx.MainView = this.brz;
			this.gcInventoryCS.Name = "gcInventoryCS";
			this.gcInventoryCS.MainView = this.gvInventoryCS;
			this.bte.View = this.btg;
			this.bmf.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bmt });
			this.bnc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bnk, this.bnw, this.bny, this.bob });
			this.boh.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bom, this.boq, this.bos, this.bou, this.box, this.bqw });
			this.bqa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bqm, this.bqj });
			this.brx.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bte });
			// Views not shown elsewhere get a grid of their own.
			GridControl blfGrid = new GridControl();
			blfGrid.MainView = this.blf;
			blfGrid.Dock = DockStyle.Top;
			GridControl booGrid = new GridControl();
			booGrid.MainView = this.boo;
			booGrid.Dock = DockStyle.Top;
			this.blf.Name = "blf";
			this.blf.Columns.AddRange(new GridColumn[] { this.blg, this.blh, this.bli });
			this.blj.Name = "blj";
			this.blj.Columns.AddRange(new GridColumn[] { this.blk, this.bll, this.blm, this.bln, this.blo, this.blp, this.blq, this.blr, this.bls, this.blu, this.blw });
			this.bmg.Name = "bmg";
			this.bmg.Columns.AddRange(new GridColumn[] { this.bmh, this.bmi, this.bmk, this.bml, this.bmm, this.bmn, this.bmo, this.bmp, this.bmq, this.bms, this.bmu, this.bmw, this.bmz });
			this.bnd.Name = "bnd";
			this.bnd.Columns.AddRange(new GridColumn[] { this.bne, this.bnf, this.bng, this.bnh, this.bnj, this.bnl, this.bnn, this.bnp, this.bnr, this.bnt, this.bnv, this.bnx, this.bnz, this.boa, this.bod, this.bof, this.bog });
			this.boi.Name = "boi";
			this.boi.Columns.AddRange(new GridColumn[] { this.boj, this.bok, this.bol, this.bqn });
			this.boo.Name = "boo";
			this.boo.Columns.AddRange(new GridColumn[] { this.bop, this.bor, this.bot, this.bov, this.bpj, this.bpl, this.bpw });
			this.bqb.Name = "bqb";
			this.bqb.Columns.AddRange(new GridColumn[] { this.bqc, this.bqd, this.bqe, this.bqg, this.bqi, this.bqu, this.bqv });
			this.brz.Name = "brz";
			this.brz.Columns.AddRange(new GridColumn[] { this.bsa, this.bsb, this.bsc, this.bsd, this.bse, this.bsf, this.bsh, this.bsi, this.bsj, this.bsk, this.bsl, this.bsm, this.bsn, this.bso, this.bsq, this.bsr, this.bsv, this.bsx, this.bth, this.bti, this.btj, this.btk, this.bto, this.btp, this.btq, this.btr, this.bts, this.btt, this.btv, this.btx });
			this.blg.Name = "blg";
			this.blg.Visible = true;
			this.blh.Name = "blh";
			this.blh.Visible = true;
			this.bli.Name = "bli";
			this.bli.Visible = true;
			this.blk.Name = "blk";
			this.blk.Visible = true;
			this.bll.Name = "bll";
			this.bll.Visible = true;
			this.blm.Name = "blm";
			this.blm.Visible = true;
			this.bln.Name = "bln";
			this.bln.Visible = true;
			this.blo.Name = "blo";
			this.blo.Visible = true;
			this.blp.Name = "blp";
			this.blp.Visible = true;
			this.blq.Name = "blq";
			this.blq.Visible = true;
			this.blr.Name = "blr";
			this.blr.Visible = true;
			this.bls.Name = "bls";
			this.bls.Visible = true;
			this.blu.Name = "blu";
			this.blu.Visible = true;
			this.blw.Name = "blw";
			this.blw.Visible = true;
			this.bmh.Name = "bmh";
			this.bmh.Visible = true;
			this.bmi.Name = "bmi";
			this.bmi.Visible = true;
			this.bmk.Name = "bmk";
			this.bmk.Visible = true;
			this.bml.Name = "bml";
			this.bml.Visible = true;
			this.bmm.Name = "bmm";
			this.bmm.Visible = true;
			this.bmn.Name = "bmn";
			this.bmn.Visible = true;
			this.bmo.Name = "bmo";
			this.bmo.Visible = true;
			this.bmp.Name = "bmp";
			this.bmp.Visible = true;
			this.bmq.Name = "bmq";
			this.bmq.Visible = true;
			this.bms.Name = "bms";
			this.bms.Visible = true;
			this.bmu.Name = "bmu";
			this.bmu.Visible = true;
			this.bmw.Name = "bmw";
			this.bmw.Visible = true;
			this.bmz.Name = "bmz";
			this.bmz.Visible = true;
			this.bne.Name = "bne";
			this.bne.Visible = true;
			this.bnf.Name = "bnf";
			this.bnf.Visible = true;
			this.bng.Name = "bng";
			this.bng.Visible = true;
			this.bnh.Name = "bnh";
			this.bnh.Visible = true;
			this.bnj.Name = "bnj";
			this.bnj.Visible = true;
			this.bnl.Name = "bnl";
			this.bnl.Visible = true;
			this.bnn.Name = "bnn";
			this.bnn.Visible = true;
			this.bnp.Name = "bnp";
			this.bnp.Visible = true;
			this.bnr.Name = "bnr";
			this.bnr.Visible = true;
			this.bnt.Name = "bnt";
			this.bnt.Visible = true;
			this.bnv.Name = "bnv";
			this.bnv.Visible = true;
			this.bnx.Name = "bnx";
			this.bnx.Visible = true;
			this.bnz.Name = "bnz";
			this.bnz.Visible = true;
			this.boa.Name = "boa";
			this.boa.Visible = true;
			this.bod.Name = "bod";
			this.bod.Visible = true;
			this.bof.Name = "bof";
			this.bof.Visible = true;
			this.bog.Name = "bog";
			this.bog.Visible = true;
			this.boj.Name = "boj";
			this.boj.Visible = true;
			this.bok.Name = "bok";
			this.bok.Visible = true;
			this.bol.Name = "bol";
			this.bol.Visible = true;
			this.bop.Name = "bop";
			this.bop.Visible = true;
			this.bor.Name = "bor";
			this.bor.Visible = true;
			this.bot.Name = "bot";
			this.bot.Visible = true;
			this.bov.Name = "bov";
			this.bov.Visible = true;
			this.bpj.Name = "bpj";
			this.bpj.Visible = true;
			this.bpl.Name = "bpl";
			this.bpl.Visible = true;
			this.bpw.Name = "bpw";
			this.bpw.Visible = true;
			this.bqc.Name = "bqc";
			this.bqc.Visible = true;
			this.bqd.Name = "bqd";
			this.bqd.Visible = true;
			this.bqe.Name = "bqe";
			this.bqe.Visible = true;
			this.bqg.Name = "bqg";
			this.bqg.Visible = true;
			this.bqi.Name = "bqi";
			this.bqi.Visible = true;
			this.bqn.Name = "bqn";
			this.bqn.Visible = true;
			this.bqu.Name = "bqu";
			this.bqu.Visible = true;
			this.bqv.Name = "bqv";
			this.bqv.Visible = true;
			this.bsa.Name = "bsa";
			this.bsa.Visible = true;
			this.bsb.Name = "bsb";
			this.bsb.Visible = true;
			this.bsc.Name = "bsc";
			this.bsc.Visible = true;
			this.bsd.Name = "bsd";
			this.bsd.Visible = true;
			this.bse.Name = "bse";
			this.bse.Visible = true;
			this.bsf.Name = "bsf";
			this.bsf.Visible = true;
			this.bsh.Name = "bsh";
			this.bsh.Visible = true;
			this.bsi.Name = "bsi";
			this.bsi.Visible = true;
			this.bsj.Name = "bsj";
			this.bsj.Visible = true;
			this.bsk.Name = "bsk";
			this.bsk.Visible = true;
			this.bsl.Name = "bsl";
			this.bsl.Visible = true;
			this.bsm.Name = "bsm";
			this.bsm.Visible = true;
			this.bsn.Name = "bsn";
			this.bsn.Visible = true;
			this.bso.Name = "bso";
			this.bso.Visible = true;
			this.bsq.Name = "bsq";
			this.bsq.Visible = true;
			this.bsr.Name = "bsr";
			this.bsr.Visible = true;
			this.bsv.Name = "bsv";
			this.bsv.Visible = true;
			this.bsx.Name = "bsx";
			this.bsx.Visible = true;
			this.bth.Name = "bth";
			this.bth.Visible = true;
			this.bti.Name = "bti";
			this.bti.Visible = true;
			this.btj.Name = "btj";
			this.btj.Visible = true;
			this.btk.Name = "btk";
			this.btk.Visible = true;
			this.bto.Name = "bto";
			this.bto.Visible = true;
			this.btp.Name = "btp";
			this.btp.Visible = true;
			this.btq.Name = "btq";
			this.btq.Visible = true;
			this.btr.Name = "btr";
			this.btr.Visible = true;
			this.bts.Name = "bts";
			this.bts.Visible = true;
			this.btt.Name = "btt";
			this.btt.Visible = true;
			this.btv.Name = "btv";
			this.btv.Visible = true;
			this.btx.Name = "btx";
			this.btx.Visible = true;
			this.itemRefNo.Name = "itemRefNo";
			this.itemRefNo.Visible = true;
			// The other controls, in a scrolling panel on the entry page.
			FlowLayoutPanel entryPanel = new FlowLayoutPanel();
			entryPanel.Dock = DockStyle.Fill;
			entryPanel.AutoScroll = true;
			this.bgc.Name = "bgc";
			this.bgd.Name = "bgd";
			this.bge.Name = "bge";
			this.bgf.Name = "bgf";
			this.bgg.Name = "bgg";
			this.bgh.Name = "bgh";
			this.bgi.Name = "bgi";
			this.bgj.Name = "bgj";
			this.bgk.Name = "bgk";
			this.bgm.Name = "bgm";
			this.bgn.Name = "bgn";
			this.bgo.Name = "bgo";
			this.bgp.Name = "bgp";
			this.bgx.Name = "bgx";
			this.bgy.Name = "bgy";
			this.bgz.Name = "bgz";
			this.bha.Name = "bha";
			this.bhb.Name = "bhb";
			this.bhc.Name = "bhc";
			this.bhd.Name = "bhd";
			this.bhe.Name = "bhe";
			this.bhf.Name = "bhf";
			this.bhg.Name = "bhg";
			this.bhh.Name = "bhh";
			this.bho.Name = "bho";
			this.bhp.Name = "bhp";
			this.bhq.Name = "bhq";
			this.bhr.Name = "bhr";
			this.bhs.Name = "bhs";
			this.bhu.Name = "bhu";
			this.bhv.Name = "bhv";
			this.bhw.Name = "bhw";
			this.bhx.Name = "bhx";
			this.bhy.Name = "bhy";
			this.bhz.Name = "bhz";
			this.bia.Name = "bia";
			this.bib.Name = "bib";
			this.bic.Name = "bic";
			this.bid.Name = "bid";
			this.bie.Name = "bie";
			this.bif.Name = "bif";
			this.big.Name = "big";
			this.bih.Name = "bih";
			this.bii.Name = "bii";
			this.bij.Name = "bij";
			this.bik.Name = "bik";
			this.bim.Name = "bim";
			this.bin.Name = "bin";
			this.biq.Name = "biq";
			this.bir.Name = "bir";
			this.bis.Name = "bis";
			this.bit.Name = "bit";
			this.biu.Name = "biu";
			this.biw.Name = "biw";
			this.bix.Name = "bix";
			this.biy.Name = "biy";
			this.biz.Name = "biz";
			this.bja.Name = "bja";
			this.bjb.Name = "bjb";
			this.bjc.Name = "bjc";
			this.bjd.Name = "bjd";
			this.bje.Name = "bje";
			this.bjg.Name = "bjg";
			this.bjh.Name = "bjh";
			this.bjj.Name = "bjj";
			this.bjk.Name = "bjk";
			this.bjn.Name = "bjn";
			this.bjo.Name = "bjo";
			this.bjp.Name = "bjp";
			this.bjq.Name = "bjq";
			this.bjr.Name = "bjr";
			this.bjv.Name = "bjv";
			this.bjw.Name = "bjw";
			this.bjx.Name = "bjx";
			this.bjy.Name = "bjy";
			this.bjz.Name = "bjz";
			this.bka.Name = "bka";
			this.bkb.Name = "bkb";
			this.bkc.Name = "bkc";
			this.bkd.Name = "bkd";
			this.bke.Name = "bke";
			this.bkf.Name = "bkf";
			this.bkg.Name = "bkg";
			this.bkh.Name = "bkh";
			this.bki.Name = "bki";
			this.bkj.Name = "bkj";
			this.bkk.Name = "bkk";
			this.bkm.Name = "bkm";
			this.bkn.Name = "bkn";
			this.bko.Name = "bko";
			this.bkp.Name = "bkp";
			this.bkr.Name = "bkr";
			this.bkx.Name = "bkx";
			this.bky.Name = "bky";
			this.blb.Name = "blb";
			this.blc.Name = "blc";
			this.blt.Name = "blt";
			this.blv.Name = "blv";
			this.blx.Name = "blx";
			this.bly.Name = "bly";
			this.bma.Name = "bma";
			this.bmb.Name = "bmb";
			this.bmc.Name = "bmc";
			this.bmd.Name = "bmd";
			this.bnb.Name = "bnb";
			this.boc.Name = "boc";
			this.boe.Name = "boe";
			this.bpg.Name = "bpg";
			this.bph.Name = "bph";
			this.bpi.Name = "bpi";
			this.bpo.Name = "bpo";
			this.bpq.Name = "bpq";
			this.bpr.Name = "bpr";
			this.bps.Name = "bps";
			this.bpt.Name = "bpt";
			this.bpu.Name = "bpu";
			this.bpv.Name = "bpv";
			this.bpz.Name = "bpz";
			this.bqh.Name = "bqh";
			this.bqk.Name = "bqk";
			this.bqs.Name = "bqs";
			this.bqx.Name = "bqx";
			this.bqz.Name = "bqz";
			this.bra.Name = "bra";
			this.brb.Name = "brb";
			this.brc.Name = "brc";
			this.brg.Name = "brg";
			this.bri.Name = "bri";
			this.brj.Name = "brj";
			this.brl.Name = "brl";
			this.brm.Name = "brm";
			this.brn.Name = "brn";
			this.bro.Name = "bro";
			this.brp.Name = "brp";
			this.brq.Name = "brq";
			this.brs.Name = "brs";
			this.brt.Name = "brt";
			this.bru.Name = "bru";
			this.brv.Name = "brv";
			this.brw.Name = "brw";
			this.bsg.Name = "bsg";
			this.bsp.Name = "bsp";
			this.btb.Name = "btb";
			this.btd.Name = "btd";
			this.btl.Name = "btl";
			this.btm.Name = "btm";
			this.btn.Name = "btn";
			this.btnInventory.Name = "btnInventory";
			this.btu.Name = "btu";
			this.btw.Name = "btw";
			this.btz.Name = "btz";
			this.bua.Name = "bua";
			this.checkBox1.Name = "checkBox1";
			this.chkInventory.Name = "chkInventory";
			this.chkIssueDate.Name = "chkIssueDate";
			this.comboBox12.Name = "comboBox12";
			this.dtpIssueDate.Name = "dtpIssueDate";
			this.gnetprice.Name = "gnetprice";
			this.groupBox2.Name = "groupBox2";
			this.groupBox4.Name = "groupBox4";
			this.gsheet1.Name = "gsheet1";
			this.gsheet2.Name = "gsheet2";
			this.gsheet3.Name = "gsheet3";
			this.lblLastNumber.Name = "lblLastNumber";
			this.lblMissingNumber.Name = "lblMissingNumber";
			this.pnlInventoryCS.Name = "pnlInventoryCS";
			this.txtInfo1.Name = "txtInfo1";
			this.txtInfo10.Name = "txtInfo10";
			this.txtInfo11.Name = "txtInfo11";
			this.txtInfo12.Name = "txtInfo12";
			this.txtInfo13.Name = "txtInfo13";
			this.txtInfo2.Name = "txtInfo2";
			this.txtInfo3.Name = "txtInfo3";
			this.txtInfo4.Name = "txtInfo4";
			this.txtInfo5.Name = "txtInfo5";
			this.txtInfo6.Name = "txtInfo6";
			this.txtInfo7.Name = "txtInfo7";
			this.txtInfo8.Name = "txtInfo8";
			this.txtInfo9.Name = "txtInfo9";
			this.txtTotal1.Name = "txtTotal1";
			this.txtTotal2.Name = "txtTotal2";
			this.txtTotal3.Name = "txtTotal3";
			entryPanel.Controls.AddRange(new Control[] {
				this.bgc, this.bgd, this.bge, this.bgf, this.bgg, this.bgh, this.bgi, this.bgj,
				this.bgk, this.bgm, this.bgn, this.bgo, this.bgp, this.bgx, this.bgy, this.bgz,
				this.bha, this.bhb, this.bhc, this.bhd, this.bhe, this.bhf, this.bhg, this.bhh,
				this.bho, this.bhp, this.bhq, this.bhr, this.bhs, this.bhu, this.bhv, this.bhw,
				this.bhx, this.bhy, this.bhz, this.bia, this.bib, this.bic, this.bid, this.bie,
				this.bif, this.big, this.bih, this.bii, this.bij, this.bik, this.bim, this.bin,
				this.biq, this.bir, this.bis, this.bit, this.biu, this.biw, this.bix, this.biy,
				this.biz, this.bja, this.bjb, this.bjc, this.bjd, this.bje, this.bjg, this.bjh,
				this.bjj, this.bjk, this.bjn, this.bjo, this.bjp, this.bjq, this.bjr, this.bjv,
				this.bjw, this.bjx, this.bjy, this.bjz, this.bka, this.bkb, this.bkc, this.bkd,
				this.bke, this.bkf, this.bkg, this.bkh, this.bki, this.bkj, this.bkk, this.bkm,
				this.bkn, this.bko, this.bkp, this.bkr, this.bkx, this.bky, this.blb, this.blc,
				this.blt, this.blv, this.blx, this.bly, this.bma, this.bmb, this.bmc, this.bmd,
				this.bnb, this.boc, this.boe, this.bpg, this.bph, this.bpi, this.bpo, this.bpq,
				this.bpr, this.bps, this.bpt, this.bpu, this.bpv, this.bpz, this.bqh, this.bqk,
				this.bqs, this.bqx, this.bqz, this.bra, this.brb, this.brc, this.brg, this.bri,
				this.brj, this.brl, this.brm, this.brn, this.bro, this.brp, this.brq, this.brs,
				this.brt, this.bru, this.brv, this.brw, this.bsg, this.bsp, this.btb, this.btd,
				this.btl, this.btm, this.btn, this.btnInventory, this.btu, this.btw, this.btz,
				this.bua, this.checkBox1, this.chkInventory, this.chkIssueDate, this.comboBox12, this.dtpIssueDate, this.gnetprice,
				this.groupBox2, this.groupBox4,
				this.gsheet1, this.gsheet2, this.gsheet3, this.lblLastNumber, this.lblMissingNumber, this.pnlInventoryCS,
				this.txtInfo1, this.txtInfo10, this.txtInfo11, this.txtInfo12, this.txtInfo13, this.txtInfo2,
				this.txtInfo3, this.txtInfo4, this.txtInfo5, this.txtInfo6, this.txtInfo7, this.txtInfo8, this.txtInfo9,
				this.txtTotal1, this.txtTotal2, this.txtTotal3,
				this.bme, this.splitContainerControl2 });
			this.bmf.Dock = DockStyle.Bottom;
			this.bmf.Height = 260;
			this.bue.Controls.Add(entryPanel);
			this.bue.Controls.Add(this.bmf);
			this.bnc.Dock = DockStyle.Fill;
			this.bjt.Controls.Add(this.bnc);
			this.ble.Dock = DockStyle.Fill;
			this.bub.Controls.Add(this.ble);
			this.brx.Dock = DockStyle.Fill;
			this.bjs.Controls.Add(this.brx);
			this.buc.Dock = DockStyle.Top;
			this.boh.Dock = DockStyle.Top;
			this.bqa.Dock = DockStyle.Top;
			this.gcInventoryCS.Dock = DockStyle.Top;
			this.bju.AutoScroll = true;
			this.bju.Controls.AddRange(new Control[] { this.boh, this.bqa, this.gcInventoryCS, blfGrid, booGrid, this.buc });
			// The lookups of codes (lists of MiscTable) show a code and its description.
			foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup in new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit[] {
				this.bmt, this.bnk, this.bnw, this.bny, this.bob, this.bom, this.boq, this.bos, this.bou, this.box, this.bqm })
			{
				lookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description") });
				lookup.DisplayMember = "Description";
				lookup.ValueMember = "Code";
			}
			// The customer lookups list bgs's customers by code and name.
			foreach (LookUpEdit lookup in new LookUpEdit[] { this.boc, this.bqs })
			{
				lookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Buyer", "Buyer", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BuyerN", "Name", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
				lookup.Properties.DataSource = this.bgs;
				lookup.Properties.DisplayMember = "BuyerN";
				lookup.Properties.ValueMember = "Buyer";
			}
			// The views of the datasets' tables: the invoices (bgr) and their lines (bbg), the
			// customers (bgs, bkw, sorted on the code their Find takes) and the items (bgq).
			this.bgr.Table = this.bgv.Sales;
			this.bbg.Table = this.bgv.SalesDetail;
			this.bgs.Table = this.bgl.Buyer;
			this.bgs.Sort = "Buyer";
			this.bkw.Table = this.bgl.Buyer;
			this.bkw.Sort = "Buyer";
			this.bgq.AllowNew = false;
			this.bgq.Table = this.bgv.Inventory;
			this.bgq.Sort = "InventoryKey";
			this.bkz.Table = this.bgl.InventoryVolDis;
			// The tax rates the Load reads into bgl's TaxTable: the customer and line steps find a tax code in bgw
			// and take its rate.
			this.bgw.Table = this.bgl.TaxTable;
			this.bgw.Sort = "TaxPolicyKey";
			this.bsz.Table = this.bgl.BankCreditCardDetail;
			this.bjf.Table = this.bgv.Sales1;
			// The serials of the lines (bio), their quantities (buh), the lots with their costs (bjm)
			// and serials (brh), the stock of the items (biv), the serial numbers (boy), the number
			// list (bqq) and the allocation rows (dvInventoryCS). The report views: headers (bku, bst) and lines (bkt, bsu).
			this.bio.Table = this.bgv.InventorySerial;
			this.buh.Table = this.bgv.InventorySerialQDetail;
			this.bjm.Table = this.bgv.PurchaseDetailLog;
			this.brh.Table = this.bgv.InventorySerial1;
			this.biv.Table = this.bgv.InventoryR;
			this.boy.Table = this.bgv.InventorySerial2;
			this.bqq.Table = this.bgv.Sales;
			this.dvInventoryCS.Table = this.bgv.InventoryCS;
			this.bku.Table = this.bkv.SalesColR;
			this.bst.Table = this.bkv.SalesColR;
			this.bkt.Table = this.bkv.SalesDetailColR;
			this.bsu.Table = this.bkv.SalesDetailColR;
			// Events of the line grid (bmf, bmg), its item lookup (bte), the serial grid (boi) and its check box
			// (bqw), the stock list (blj), the currency combos (biq, bps), the payment type (comboBox12) and the
			// header check boxes.
			this.bmg.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.DetailView_CustomDrawCell);
			this.bmg.KeyPress += new KeyPressEventHandler(this.DetailView_KeyPress);
			this.bmg.DoubleClick += new System.EventHandler(this.DetailView_ShowItemDetails);
			this.bmf.Enter += new System.EventHandler(this.DetailView_Enter);
			this.bte.EditValueChanged += new System.EventHandler(this.ItemLookUp_EditValueChanged);
			this.bte.Validating += new System.ComponentModel.CancelEventHandler(this.ItemLookUp_Validating);
			this.bte.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.ItemLookUp_CloseUp);
			this.bte.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.ItemLookUp_Closed);
			this.bte.KeyPress += new KeyPressEventHandler(this.ItemLookUp_KeyPress);
			this.bte.Popup += new System.EventHandler(this.ItemLookUp_Popup);
			this.bte.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.ItemLookUp_ProcessNewValue);
			this.bte.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.ItemLookUp_QueryPopUp);
			this.boi.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvSerial_CustomSummaryCalculate);
			this.boi.RowCellStyle += new RowCellStyleEventHandler(this.gvSerial_RowCellStyle);
			this.bqw.CheckedChanged += new System.EventHandler(this.eSerialSelect_CheckedChanged);
			this.blj.DoubleClick += new System.EventHandler(this.gridViewItems_DoubleClick);
			this.biq.SelectedIndexChanged += new System.EventHandler(this.biq_SelectedIndexChanged);
			this.bps.SelectedIndexChanged += new System.EventHandler(this.bps_SelectedIndexChanged);
			this.bps.Enter += new System.EventHandler(this.bps_Enter);
			this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.cbPaymentType_SelectedIndexChanged);
			// The number box brm: its button opens the number lookup, its keys pick a number, and leaving it
			// applies the typed number.
			this.brm.Click += new System.EventHandler(this.NumberButton_ButtonClick);
			this.brm.KeyDown += new KeyEventHandler(this.NumberEdit_KeyDown);
			this.brm.KeyPress += new KeyPressEventHandler(this.NumberEdit_KeyPress);
			this.brm.Leave += new System.EventHandler(this.NumberEdit_Leave);
			// The four totals bmd, bma, bmc, bmb: typed amounts are checked key by key, and the discount
			// amount is spread over the lines when it is left.
			foreach (TextBox total in new TextBox[] { this.bmd, this.bma, this.bmc, this.bmb })
			{
				total.KeyDown += new KeyEventHandler(this.HandleString_KeyDown);
			}
			this.bma.KeyPress += new KeyPressEventHandler(this.HandleText_KeyPress);
			this.bma.Validated += new System.EventHandler(this.OnDiscountAmountLeave);
			this.bmc.KeyPress += new KeyPressEventHandler(this.HandleString_KeyPress);
			this.bmc.Validated += new System.EventHandler(this.Detail_Changed);
			// The reference number bgk: F5 opens its lookup, and a right click focuses it.
			this.bgk.KeyDown += new KeyEventHandler(this.HandleLookup_KeyDown);
			this.bgk.KeyPress += new KeyPressEventHandler(this.HandleString_KeyPress);
			this.bgk.MouseDown += new MouseEventHandler(this.Form_MouseDown);
			// Changing the payment date runs Key_Enter.
			this.bik.ValueChanged += new System.EventHandler(this.Key_Enter);
			// The date pickers bij, bkp, bko: value changes, keys and mouse moves.
			foreach (DateTimePicker date in new DateTimePicker[] { this.bij, this.bkp, this.bko })
			{
				date.ValueChanged += new System.EventHandler(this.Date_ValueChanged);
				date.KeyDown += new KeyEventHandler(this.GrdCol_KeyDown);
			}
			this.bik.KeyDown += new KeyEventHandler(this.Form_KeyUp);
			this.bik.Leave += new System.EventHandler(this.Date_ValueChanged);
			foreach (DateTimePicker date in new DateTimePicker[] { this.bij, this.bik, this.bkp, this.bko })
			{
				date.DropDown += new System.EventHandler(this.bps_Enter);
				date.KeyPress += new KeyPressEventHandler(this.HandleDate_KeyPress);
				date.MouseDown += new MouseEventHandler(this.Form_MouseMove);
			}
			// The check boxes bgx, checkBox1 and the posted box bja: focus colours, keys and the posted warning.
			foreach (CheckBox checkBox in new CheckBox[] { this.bgx, this.bja, this.checkBox1 })
			{
				checkBox.Enter += new System.EventHandler(this.CheckBox_GotFocus);
				checkBox.Leave += new System.EventHandler(this.CheckBox_Leave);
				checkBox.KeyPress += new KeyPressEventHandler(this.CheckBox_KeyPress);
				checkBox.MouseDown += new MouseEventHandler(this.CheckBox_MouseMove);
			}
			this.bgx.CheckedChanged += new System.EventHandler(this.CheckBox_LostFocus);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_LostFocus);
			this.bja.CheckedChanged += new System.EventHandler(this.CheckBoxPrint_LostFocus);
			this.Controls.Add(this.bgb);
			// The form.
			this.ClientSize = new System.Drawing.Size(1000, 680);
			this.KeyPreview = true;
			this.Name = "FrmSalesInvoice";
			this.Load += new System.EventHandler(this.FrmSalesInvoice_Load);
			// Activating the form lays it out again; closing saves the layout.
			this.Activated += new System.EventHandler(this.SalesInvoices_SizeChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesInvoice_Closing);
			this.BackColorChanged += new System.EventHandler(this.FrmSalesInvoice_BackColorChanged);
			this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
			this.ResumeLayout(false);
		}
	}
}
