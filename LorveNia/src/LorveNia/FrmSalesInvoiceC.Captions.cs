/*
 * Fills the sales-invoice form's visible text (labels, menu items, tooltips, grid column captions,
 * drop-down headers and tab titles), each looked up by a numeric key through FrmMain.GetWord. Many
 * captions are copied from controls assigned earlier in LoadLabel instead of being looked up
 * again, so the order of assignments matters: a copy takes whatever its source held when the copy
 * ran. LoadLabel ends by calling aac.ControlsSizeSave, but only when FrmMain.pbFontChange is true.
 * The apv handler runs tabMain_Click, then FrmSalesInvoiceC_SizeChanged when apj is set and the
 * main window is not maximized, and finally makes adu visible.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        /// <summary>
        /// Only assigns text and fonts; no data is read. Calling it again reassigns every text from
        /// the current GetWord results, and copied captions still follow their sources because the
        /// sources are assigned first within the same call.
        /// </summary>
        public void LoadLabel()
        {
            // ady, adz, aea and aeb are read back further down as captions for the table 5 grids
            // and the aaa query grid, so these assignments must stay ahead of those copies.
            this.ady.Text = FrmMain.GetWord("23110");//日期(C)
            this.adz.Text = FrmMain.GetWord("24031");//摘要(W)
            this.aeb.Text = FrmMain.GetWord("8492");//单位
            this.aea.Text = FrmMain.GetWord("5461");//号码
            this.aec.Text = FrmMain.GetWord("5453");//摘要
            this.aef.Text = FrmMain.GetWord("36323");//海关报关单号
            this.aeg.Text = FrmMain.GetWord("36299");//出口国(地区)
            this.aeh.Text = FrmMain.GetWord("29179");//运抵国(地区)
            this.aei.Text = FrmMain.GetWord("36270");//内销(F)
            this.afj.Text = FrmMain.GetWord("36274");//价外费用
            this.afk.Text = FrmMain.GetWord("36294");//运输工具
            this.afl.Text = FrmMain.GetWord("36244");//征免方式
            this.afm.Text = FrmMain.GetWord("36250");//监管方式
            this.afn.Text = FrmMain.GetWord("36246");//贸易国别
            this.afo.Text = FrmMain.GetWord("36232");//运费
            this.afp.Text = FrmMain.GetWord("36212");//装货港
            this.afq.Text = FrmMain.GetWord("36207");//指运港
            this.afr.Text = FrmMain.GetWord("36209");//离境口岸
            this.afs.Text = FrmMain.GetWord("36201");//保费
            this.aft.Text = FrmMain.GetWord("36112");//随附单据
            // agb's text is reused below as ald's tooltip, so that tooltip shows whatever GetWord
            // returns here.
            this.agb.Text = FrmMain.GetWord("36089");//代理报关行
            this.agh.Text = FrmMain.GetWord("36131");//办单位
            this.ale.Text = FrmMain.GetWord("36133");//经营单位
            this.agq.Text = FrmMain.GetWord("24041");//开始日期(M)
            this.agr.Text = FrmMain.GetWord("23098");//结束日期(T)
            this.alp.Text = FrmMain.GetWord("4548");//退出系统(&X)
            this.aln.Text = FrmMain.GetWord("4550");//注销(&Z)
            this.anu.Text = FrmMain.GetWord("36281");//件数
            this.ant.Text = FrmMain.GetWord("36311");//毛重(Kg)
            this.ans.Text = FrmMain.GetWord("36093");//净重(Kg)
            this.anr.Text = FrmMain.GetWord("36095");//箱量
            // ann and anm must be set before the next three lines, which build the print and
            // preview texts by appending a suffix word to them. Moved below those lines, the
            // suffix would be appended to the old text.
            this.ann.Text = FrmMain.GetWord("36313");//表5(1)
            this.anm.Text = FrmMain.GetWord("36319");//表5(2)
            // Plain concatenation with no separator: if ann holds "A" and key 36355 returns "B",
            // anp shows "AB".
            this.anp.Text = this.ann.Text + FrmMain.GetWord("36355");//打印..
            this.ano.Text = this.anm.Text + FrmMain.GetWord("36355");//打印..
            this.aoy.Text = this.ann.Text + FrmMain.GetWord("36356");//预览..
            this.xtraTabPage3.Text = FrmMain.GetWord("36295");//表5
            this.amy.Text = FrmMain.GetWord("29155");//查询
            this.ahd.Text = FrmMain.GetWord("24030");//审核(&R)
            this.adv.Text = FrmMain.GetWord("18628");//凭证日期
            this.adw.Text = FrmMain.GetWord("18629");//凭证日期
            
            this.age.Text = FrmMain.GetWord("24011");//重新载入(&L)
            this.alk.Text = FrmMain.GetWord("4544");//程序(&M)
            this.mnuLastNumber.Text = FrmMain.GetWord("24013");//在线更新(&D)
            this.mnuMissingNumber.Text = FrmMain.GetWord("1704");//帮助(&H)
            this.mnuChangeNumber.Text = FrmMain.GetWord("24007");//关于(&A)

            this.groupBox2.Text = FrmMain.GetWord("24034");//转入合约单
            this.aer.Text = FrmMain.GetWord("25898");//出货单信息
            // Same key as ahd, so both controls show identical text.
            this.amo.Text = FrmMain.GetWord("24030");//审核(&R)
            this.checkBox1.Text = FrmMain.GetWord("36087");//海关申报
            this.aeq.Text = FrmMain.GetWord("36085");//不作账
            this.agj.Text = FrmMain.GetWord("24047");//显示日期
            // Tooltips are registered on zp one control at a time. agr and agq get the same words
            // as their own label texts above, and ags and agt repeat those two keys.
            this.zp.SetToolTip(this.agj, FrmMain.GetWord("24046"));
            this.zp.SetToolTip(this.checkBox1, FrmMain.GetWord("36081"));
            this.zp.SetToolTip(this.aeq, FrmMain.GetWord("36076"));
            this.zp.SetToolTip(this.aer, FrmMain.GetWord("25897"));
            this.zp.SetToolTip(this.afx, FrmMain.GetWord("25968"));
            this.zp.SetToolTip(this.ald, this.agb.Text);
            this.zp.SetToolTip(this.ago, FrmMain.GetWord("24054"));
            this.zp.SetToolTip(this.agr, FrmMain.GetWord("23098")); //结束日期(T)
            this.zp.SetToolTip(this.agq, FrmMain.GetWord("24041")); //开始日期(M)

            this.zp.SetToolTip(this.agt, FrmMain.GetWord("23098"));//结束日期(T)
            this.zp.SetToolTip(this.ags, FrmMain.GetWord("24041"));//开始日期(M)

            this.zp.SetToolTip(this.alg, FrmMain.GetWord("18628"));//凭证日期
            this.zp.SetToolTip(this.alh, FrmMain.GetWord("18628"));//凭证日期
            this.zp.SetToolTip(this.alq, FrmMain.GetWord("24012"));//重新载入(R)
            this.zp.SetToolTip(this.agl, FrmMain.GetWord("24012"));//重新载入(R)
            this.zp.SetToolTip(this.afh, FrmMain.GetWord("23814"));//打印
            this.zp.SetToolTip(this.aob, FrmMain.GetWord("23776"));//打印 
            this.zp.SetToolTip(this.aot, FrmMain.GetWord("18792"));//预览
            this.zp.SetToolTip(this.aos, FrmMain.GetWord("24056"));//表5  


            #region 显示表头(第一块)
            // aho and ahj share key 36271, and ahi shares key 36499 with akv and ane, so those
            // columns show the same word.
            this.ahm.Caption = FrmMain.GetWord("29689");//部门
            this.ahn.Caption = FrmMain.GetWord("29202");
            this.aho.Caption = FrmMain.GetWord("36271");
            this.ahp.Caption = FrmMain.GetWord("36268");
            this.ahq.Caption = FrmMain.GetWord("36272");
            this.ahr.Caption = FrmMain.GetWord("36257");
            this.ahs.Caption = FrmMain.GetWord("36190");
            this.aht.Caption = FrmMain.GetWord("36183");
            this.ahu.Caption = FrmMain.GetWord("36052");
            this.ahw.Caption = FrmMain.GetWord("36042");
            this.ahy.Caption = FrmMain.GetWord("36187");
            this.ahi.Caption = FrmMain.GetWord("36499");
            this.ahj.Caption = FrmMain.GetWord("36271");
            this.ahk.Caption = FrmMain.GetWord("36554");

            // Same key as amy's text.
            this.agv.Text = FrmMain.GetWord("29155");
            #endregion

            #region 表格中的文字(第二块)
            this.akr.Caption = FrmMain.GetWord("36179");//启运地
            this.akt.Caption = FrmMain.GetWord("36143");//国内目的地
            this.akv.Caption = FrmMain.GetWord("36499");//货品编号
            this.akx.Caption = FrmMain.GetWord("36097");//个件
            #endregion


            #region 表格中的文字(第三块)
            this.anb.Caption = FrmMain.GetWord("36189");
            this.ane.Caption = FrmMain.GetWord("36499");//货品编号
            this.ang.Caption = FrmMain.GetWord("36190");
            this.anj.Caption = FrmMain.GetWord("36187");
            this.ank.Caption = FrmMain.GetWord("36642");

            this.serialEditButton.Text = FrmMain.GetWord("36188");


            #endregion

            #region 表格中的文字(第四块)
            // Only the captions of zw's colId and colName members change here.
            this.zw.colId.Caption = FrmMain.GetWord("36128");
            this.zw.colName.Caption = FrmMain.GetWord("36130");
            #endregion




            #region 当表格控件显示时候






            #region 换PopupGrid表格控件表头文字
            // Indexes 0 and 1 assume that cmbCustomer's column collection already holds at least
            // two columns when LoadLabel runs.
            this.cmbCustomer.Properties.Columns[0].Caption = FrmMain.GetWord("36189");
            this.cmbCustomer.Properties.Columns[1].Caption = FrmMain.GetWord("36053");

            // The drop-down list uses FrmMain.pfFont, the same font given to every drop-down
            // editor below.
            this.cmbCustomer.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
            #endregion

            #region 换PopupGrid表格控件表头文字
            // aiz is the source for the two-column headers. Every editor below copies
            // aiz.Columns[0] and [1], so this pair must be set first, and changing a key here
            // relabels all of them.
            this.aiz.Columns[0].Caption = FrmMain.GetWord("36128");
            this.aiz.Columns[1].Caption = FrmMain.GetWord("36130");

            this.aiz.AppearanceDropDown.Font = FrmMain.pfFont;
            #endregion




            #region//更换Gridcontrol中设置为PopupGrid表格控件的的表头文字
            //下面代码(使用ajs)，皆是为表格控件设置表头，此表格控件为表格设置为PopupGrid
            this.ajs.Columns[0].Caption = this.aiz.Columns[0].Caption;
            // The copy takes the string aiz holds at this moment. Replacing aiz's caption later
            // does not update ajs, because strings are immutable and only the reference is copied.
            this.ajs.Columns[1].Caption = this.aiz.Columns[1].Caption;
            this.ajs.AppearanceDropDown.Font = FrmMain.pfFont;

            //下面代码(使用akg)，皆是为表格控件设置表头，此表格控件为表格设置为PopupGrid
            this.akg.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.akg.Columns[1].Caption = this.aiz.Columns[1].Caption;
            this.akg.AppearanceDropDown.Font = FrmMain.pfFont;

            //下面代码(使用akj)，皆是为表格控件设置表头，此表格控件为表格设置为PopupGrid
            this.akj.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.akj.Columns[1].Caption = this.aiz.Columns[1].Caption;
            this.akj.AppearanceDropDown.Font = FrmMain.pfFont;

            this.ake.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.ake.Columns[1].Caption = this.aiz.Columns[1].Caption;
            this.ake.AppearanceDropDown.Font = FrmMain.pfFont;

            this.anf.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.anf.Columns[1].Caption = this.aiz.Columns[1].Caption;
            this.anf.AppearanceDropDown.Font = FrmMain.pfFont;

            // aks, aku and akw get their fonts together after all six caption copies, while the
            // earlier editors set the font right after their captions. The end state is the same
            // either way.
            this.aks.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.aks.Columns[1].Caption = this.aiz.Columns[1].Caption;
            this.aku.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.aku.Columns[1].Caption = this.aiz.Columns[1].Caption;

            this.akw.Columns[0].Caption = this.aiz.Columns[0].Caption;
            this.akw.Columns[1].Caption = this.aiz.Columns[1].Caption;

            this.aks.AppearanceDropDown.Font = FrmMain.pfFont;
            this.aku.AppearanceDropDown.Font = FrmMain.pfFont;
            this.akw.AppearanceDropDown.Font = FrmMain.pfFont;
            #endregion
            #endregion

            #region//tabPage1标签
            string ls = FrmMain.GetWord("36087");
            // When key 18616 yields null or an empty string, the tab title falls back to a fixed
            // text so it is never blank. ls is then reused for the second tab.
            ls = FrmMain.GetWord("18616");
            if (string.IsNullOrEmpty(ls))
                ls = "申报错误";
            this.xtraTabPage1.Text = ls;//申报
            #endregion


            #region //tabPage2标签
            // Same fallback rule for ajh, using key 18615.
            ls = FrmMain.GetWord("18615");
            if (string.IsNullOrEmpty(ls))
                ls = "申报正确";
            this.ajh.Text = ls;
            #endregion



            #region 表格[海关申报日期查询]
            // Captions of zy's query columns are set through its named column members.
            this.zy.colChk.Caption = FrmMain.GetWord("64560");//海关申报日期查询
            this.zy.colCusName.Caption = FrmMain.GetWord("36124");//公司别
            this.zy.colCoName.Caption = FrmMain.GetWord("24328");//合约单号
            this.zy.colRepName.Caption = FrmMain.GetWord("25947");//出口日期
            this.zy.colMinRemain.Caption = FrmMain.GetWord("36030");//申报日期
            #endregion

            #region 表格[客户发票(内外销发票合并)]
            // Primary captions of the combined invoice grid. The block after the blank line copies
            // them onto a second set of columns, so the paired columns stay worded alike.
            this.aii.Caption = FrmMain.GetWord("23110");//日期(C)
            this.aij.Caption = FrmMain.GetWord("24045");//摘要
            this.ail.Caption = FrmMain.GetWord("36076");//号码
            this.aip.Caption = FrmMain.GetWord("36064");//商业发票
            this.air.Caption = FrmMain.GetWord("36050");//海关发票
            this.ain.Caption = FrmMain.GetWord("36556");//是否作账
            this.ais.Caption = FrmMain.GetWord("36187");//贸易国别
            this.aiu.Caption = FrmMain.GetWord("36064");//商业发票
            this.aiw.Caption = FrmMain.GetWord("36178");//扩充字段1
            this.aiy.Caption = FrmMain.GetWord("36192");//合约单号

            this.aja.Caption = FrmMain.GetWord("36179");//启运地
            this.ajc.Caption = FrmMain.GetWord("36048");//商业发票折讯
            this.akn.Caption = FrmMain.GetWord("36050");//海关发票
            this.ajf.Caption = FrmMain.GetWord("36047");//海关发票折讯
            this.ala.Caption = FrmMain.GetWord("36181");//启运地
            this.alb.Caption = FrmMain.GetWord("36197");//装货港
            this.aoc.Caption = FrmMain.GetWord("36520");//内销所得税
            this.aom.Caption = FrmMain.GetWord("36556");//是否作账 


            // Each copy depends on the matching assignment above. For example, ajk takes aii's
            // caption, which comes from key 23110, the same key used for ady's label.
            this.ajk.Caption = this.aii.Caption;//日期(C)
            this.ajl.Caption = this.ais.Caption;//贸易国别
            this.ajn.Caption = this.aiu.Caption;//商业发票
            this.ajp.Caption = this.aiw.Caption;//扩充字段1
            this.ajr.Caption = this.aiy.Caption;//合约单号

            this.ajt.Caption = this.aja.Caption;//启运地
            this.ajv.Caption = this.ajc.Caption;//商业发票折讯
            this.ako.Caption = this.akn.Caption;//海关发票
            this.akb.Caption = this.ajf.Caption;//海关发票折讯
            // Columns with no counterpart above get a fresh lookup instead of a copy.
            this.akd.Caption = FrmMain.GetWord("36100");//应收账款
            this.ajx.Caption = FrmMain.GetWord("36101");//预售账款
            this.ajz.Caption = this.ala.Caption;//启运地
            this.akf.Caption = FrmMain.GetWord("36054");//军需字号

            this.akh.Caption = FrmMain.GetWord("36456");//待认证税额
            this.aki.Caption = FrmMain.GetWord("36453");//已认证税额
            // akl copies aki, which was assigned on the previous line.
            this.akl.Caption = this.aki.Caption;//已认证税额

            this.aoe.Caption = FrmMain.GetWord("36520");//内销所得税
            this.aon.Caption = this.aom.Caption;//是否作账 
            #endregion



            #region 表格[表5(1)]
            // Table 5(1) mixes label Text values (ady, adz, aea) with grid captions set earlier.
            // alt and alv both end up with key 23110's word, one through ady and one through aii.
            this.alt.Caption = this.ady.Text;//日期(C)
            this.alu.Caption = this.adz.Text;//摘要(W)
            this.alv.Caption = this.aii.Caption;//日期(C)
            this.alw.Caption = this.aij.Caption;//摘要
            this.alx.Caption = this.ail.Caption;//号码
            this.ama.Caption = this.aip.Caption;//商业发票
            this.amb.Caption = this.air.Caption;//海关发票
            this.amc.Caption = this.alb.Caption;//装货港
            this.amd.Caption = this.aea.Text;//号码(O)
            this.amk.Caption = this.akn.Caption;//海关发票
            this.aml.Caption = this.akf.Caption;//军需字号

            this.aly.Caption = this.aiw.Caption;//扩充字段1
            // Same key as aip and aiu, but looked up again instead of copied.
            this.ame.Caption = FrmMain.GetWord("36064");
            this.amg.Caption = FrmMain.GetWord("36045");//核销单
            this.amh.Caption = FrmMain.GetWord("36053");//报关单
            this.amf.Caption = this.ajf.Caption;//海关发票折讯
            this.ami.Caption = this.aiy.Caption;//合约单号
            this.aoo.Caption = this.aom.Caption;//是否作账 
            #endregion

            #region 表格[表5(2)]
            // Joins aeb's unit label with key 36060's word without a separator. amr repeats aeb's
            // text alone.
            this.amq.Caption = this.aeb.Text + FrmMain.GetWord("36060");//单位单价
            this.amr.Caption = this.aeb.Text;//单位(K)
            this.ams.Caption = FrmMain.GetWord("36052");//单价
            this.amt.Caption = FrmMain.GetWord("36042");//货品价值
            this.aop.Caption = FrmMain.GetWord("36103");//教育附加费
            this.aoq.Caption = FrmMain.GetWord("36108");//发票附加费
            this.aou.Caption = FrmMain.GetWord("36194");
            #endregion





            #region [海关申报查询表格tabPage1]
            // aaa's ee, ef and eh columns take the label texts of ady, aeb and adz, so they depend
            // on the first block of this method.
            this.aaa.ee.Caption = this.ady.Text;
            this.aaa.ef.Caption = this.aeb.Text;
            this.aaa.eh.Caption = this.adz.Text;

            #endregion

            // Resizing runs only when FrmMain.pbFontChange is true, and only after every text has
            // been assigned, so ControlsSizeSave receives the form with its final captions. aaw
            // and aav are passed as they stand.
            if (FrmMain.pbFontChange == true)
            {
                //根据用户选择的pfTempFt字型来设置界面控件大小
                this.aac.ControlsSizeSave(this, aaw, aav);
            }
        }

        /// <summary>
        /// Runs tabMain_Click before anything else, then deals with the pending apj request, and ends by
        /// making sure adu is showing, so the tab control stays visible after every pass through
        /// this handler.
        /// </summary>
        private void apv(object e, EventArgs g)
        {
            // tabMain_Click gets the same sender and event arguments that this handler received.
            this.tabMain_Click(e, g);

            if (apj == true)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    // The flag is cleared before FrmSalesInvoiceC_SizeChanged is called. That way FrmSalesInvoiceC_SizeChanged runs once for each
                    // time apj is set, even if it leads back into this handler. While the main
                    // window is maximized the request stays pending for a later call.
                    this.apj = false;
                    // The sender and event arguments are passed on unchanged.
                    this.FrmSalesInvoiceC_SizeChanged(e, g);
                }
            }

            // The check skips the assignment when adu is already visible.
            if (this.adu.Visible != true)
                this.adu.Visible = true;
        }
    }
}
