/*
 * Looks up the display text for the purchase order form's labels, tabs, check boxes, tooltips,
 * grid column headers and lookup columns through FrmMain.GetWord, and handles the form's Activated
 * event. LoadLabel gives each control its looked-up string. Many later assignments copy text
 * already set on another control rather than looking it up again, so the order of the statements
 * matters. Each lookup editor handled here also gets FrmMain.pfFont for its drop-down list. On
 * activation the form calls the shared child-form handler, resizes once while the main window is
 * not maximized, shows the drag panel, returns to the last record in modify mode and checks button
 * permissions again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        #region 
        /// <summary>
        /// Sets every caption in one pass from FrmMain.GetWord keys. Assigning a null result to a
        /// WinForms Text property leaves the control showing an empty string, so a missing key
        /// blanks the control rather than throwing. Only the two tab pages and checkBox2 further
        /// down handle a missing result explicitly.
        /// </summary>
        public void LoadLabel()
        {
            // lblcrn_code, label14, label37, label47, label60, label63 and label83 are set here
            // before later lines copy their text. Moving one of these lines after the line that
            // copies it would copy the designer's text instead.
            lblcrn_code.Text = FrmMain.GetWord("녹내");
            lblRate.Text = FrmMain.GetWord("남刀");
            lblsalesman.Text = FrmMain.GetWord("횎칈탕");

            label14.Text = FrmMain.GetWord("횇");
            label12.Text = FrmMain.GetWord("싱횗탕");
            label11.Text = FrmMain.GetWord("찌屎쫀");
            label10.Text = FrmMain.GetWord("횎칈탕랬曜");
            label9.Text = FrmMain.GetWord("횎칈");
            label7.Text = FrmMain.GetWord("쒸싸횕혜");
            label1.Text = FrmMain.GetWord("횗녹싸횕혜");
            label3.Text = FrmMain.GetWord("횟忙");
            label5.Text = FrmMain.GetWord("瑟숩濂겼");
            label6.Text = FrmMain.GetWord("濂겼姦符");
            label8.Text = FrmMain.GetWord("爻콘");
            label2.Text = FrmMain.GetWord("횎칈횕혜");
            label13.Text = FrmMain.GetWord("졈");
            label17.Text = FrmMain.GetWord("濂겼");
            label21.Text = FrmMain.GetWord("컬白");
            label24.Text = FrmMain.GetWord("혤크왠");
            label15.Text = FrmMain.GetWord("몰굿");
            label20.Text = FrmMain.GetWord("틔허跛");
            label18.Text = FrmMain.GetWord("슥콘");
            label35.Text = FrmMain.GetWord("횗녹専煌符");
            label43.Text = FrmMain.GetWord("쵠따싸횕혜");
            label40.Text = FrmMain.GetWord("姦符");
            label37.Text = FrmMain.GetWord("쫩녹姦符");
            lblperson.Text = FrmMain.GetWord("쫩녹없");

            label16.Text = FrmMain.GetWord("饋릿焜칭");
            label22.Text = FrmMain.GetWord("焜칭");
            label19.Text = FrmMain.GetWord("劤藁");
            label61.Text = FrmMain.GetWord("柰뼤");
            label62.Text = FrmMain.GetWord("憩굔");
            label60.Text = FrmMain.GetWord("憩굔횕혜");
            label59.Text = FrmMain.GetWord("칟句뽦혤");

            label23.Text = FrmMain.GetWord("係崎");
            label65.Text = FrmMain.GetWord("猶뽦");
            label64.Text = FrmMain.GetWord("놓迦틉왠");
            label63.Text = FrmMain.GetWord("濡돨틉왠");

            label83.Text = FrmMain.GetWord("濡돨썩旗");
            label80.Text = FrmMain.GetWord("혼竟깃츰");
            // Builds on the text just resolved for label83 by adding a fixed suffix, so this line
            // must stay after the assignment to label83. label82 does the same with label80.
            label81.Text = label83.Text + "先";
            label82.Text = label80.Text + "先";
            label86.Text = FrmMain.GetWord("횟忙컬");
            label25.Text = FrmMain.GetWord("퓻퓻");
            label26.Text = FrmMain.GetWord("敬데쒸횕혜");
            label27.Text = FrmMain.GetWord("탤");
            label28.Text = FrmMain.GetWord("넣槨");
            label29.Text = FrmMain.GetWord("柬");
            // Looks up the same key as label83 again instead of copying it. label31 to label33
            // likewise repeat the keys of label61, label62 and label60, so each pair shows
            // identical text.
            label30.Text = FrmMain.GetWord("濡돨썩旗");
            label31.Text = FrmMain.GetWord("柰뼤");
            label32.Text = FrmMain.GetWord("憩굔");
            label33.Text = FrmMain.GetWord("憩굔횕혜");

            groupBox2.Text = FrmMain.GetWord("猷燎法云");
            linkLabel2.Text = FrmMain.GetWord("濂겼竣힛");
            groupBox4.Text = FrmMain.GetWord("혼竟");
            checkBox1.Text = FrmMain.GetWord("횚近錦맣횎칈");
            label84.Text = FrmMain.GetWord("횎칈狂痙");
            label87.Text = FrmMain.GetWord("햔쥴");
            linkLabel1.Text = FrmMain.GetWord("濡굿");
            label90.Text = FrmMain.GetWord("硫珂");
            chkPrint.Text = FrmMain.GetWord("쀱係볕녘");
            label47.Text = FrmMain.GetWord("표檄힛숨");
            // Copies label47 so the two labels always show the same text.
            label48.Text = label47.Text;

            // The tooltips are attached through toolTip1. linkLabel3 and linkLabel7 take their
            // text from label37 and label60, which are already resolved above.
            toolTip1.SetToolTip(checkBox1, FrmMain.GetWord("욜츰냔왠齡횚近錦맣횎칈，濂겼橙菴寧횎包횆櫓"));
            toolTip1.SetToolTip(label84, FrmMain.GetWord("릿痙狂痙，寧濾횎칈橙路濂겼썩魚좆茄匡"));
            toolTip1.SetToolTip(linkLabel1, FrmMain.GetWord("겼魚濡굿졍痰令"));
            toolTip1.SetToolTip(linkLabel2, FrmMain.GetWord("겼魚憩굔썩驕令횓"));
            toolTip1.SetToolTip(linkLabel4, FrmMain.GetWord("겼魚틔허跛썩驕"));
            toolTip1.SetToolTip(linkLabel3, label37.Text);
            toolTip1.SetToolTip(linkLabel5, FrmMain.GetWord("작狂친謳"));
            toolTip1.SetToolTip(linkLabel6, FrmMain.GetWord("혼狂친謳"));
            toolTip1.SetToolTip(linkLabel7, label60.Text);
            toolTip1.SetToolTip(linkLabel8, FrmMain.GetWord("濡狂친謳"));
            toolTip1.SetToolTip(linkLabel9, FrmMain.GetWord("썩魚濡狂친謳"));
            toolTip1.SetToolTip(linkLabel10, FrmMain.GetWord("돕遼휑퍅"));

            // colActualQty, colForCurQty, colAmount and colForCurPrice are read back by later
            // lines (label39, label41, uNITPRICE1, uNITPRICE), so these captions must be set
            // first.
            colActualQty.Caption = FrmMain.GetWord("졈됐");
            colForCurQty.Caption = FrmMain.GetWord("焜칭");
            colPrice.Caption = FrmMain.GetWord("몸");
            colAmount.Caption = FrmMain.GetWord("쥬");
            colForCurPrice.Caption = FrmMain.GetWord("쨍혤");
            gridColumn1.Caption = FrmMain.GetWord("煤");
            gridColumn2.Caption = FrmMain.GetWord("됐");
            gridColumn3.Caption = FrmMain.GetWord("목쥬");
            gridColumn18.Caption = FrmMain.GetWord("생柯쥬");
            gridColumn19.Caption = FrmMain.GetWord("왠쒸횕혜");
            label39.Text = colAmount.Caption;
            label41.Text = colForCurPrice.Caption;
            label42.Text = FrmMain.GetWord("劤藁");
            label44.Text = FrmMain.GetWord("柰뼤");
            label45.Text = FrmMain.GetWord("冝匡쒸썩");
            uNITPRICE1.Caption = colActualQty.Caption;
            uNITPRICE.Caption = colForCurQty.Caption;
            // label45 is resolved two lines above, so colAmountNT shows the same text as that
            // label.
            colAmountNT.Caption = label45.Text;
            colWages_Type.Caption = FrmMain.GetWord("櫓쫩냔");
            // Repeats the text of label63, which was set in the earlier group of labels.
            label46.Text = label63.Text;

            colpoen_No.Caption = FrmMain.GetWord("뀌헙뵀뵀");
            colpoen_Date.Caption = FrmMain.GetWord("휑퍅");
            colpoen_IssuedQty.Caption = FrmMain.GetWord("勤써榴檄");
            colpoen_InvoiceNo.Caption = FrmMain.GetWord("굔뵀");
            colpoen_InvoiceDate.Caption = FrmMain.GetWord("冷鑒휑퍅");
            colpoen_DueDate.Caption = FrmMain.GetWord("冷鑒莖鑒");
            colpoen_DueDays.Caption = FrmMain.GetWord("櫓힛");
            colpoen_Balance.Caption = FrmMain.GetWord("궐쾨鑒");
            colpoen_Age.Caption = FrmMain.GetWord("몸");

            colpoep_No.Caption = FrmMain.GetWord("뀌뾟뵀뵀");
            colpoep_ChequeNo.Caption = FrmMain.GetWord("틱昑뵀뵀");
            colpoep_ChequeDate.Caption = FrmMain.GetWord("틱昑휑퍅");
            colpoep_DueDate.Caption = FrmMain.GetWord("틔허跛景쐤횕혜");
            colpoep_Date.Caption = FrmMain.GetWord("焜칭");
            colpoep_IssuedQty.Caption = FrmMain.GetWord("勤써榴檄");
            colpoep_DueDays.Caption = FrmMain.GetWord("틔허跛莖鑒");

            colcrn_Code.Caption = FrmMain.GetWord("쐤砧");
            colRateNet.Caption = FrmMain.GetWord("덜쯤");
            colmm_Code.Caption = FrmMain.GetWord("冝匡쒸썩");
            colNetPerQty.Caption = FrmMain.GetWord("썩魚濡狂친謳");
            // Reuses label texts so that these column headers match the labels elsewhere on the
            // form, e.g. the currency column shows the same word as lblcrn_code.
            colmm_TypeUnit.Caption = lblcrn_code.Text;
            colCrnName.Caption = label14.Text;
            colpoep_Received.Caption = FrmMain.GetWord("뤳붐");
            colpoep_Balance.Caption = FrmMain.GetWord("탤셾");
            colpoep_CrnName.Caption = FrmMain.GetWord("쐤砧");
            colpoep_Rate.Caption = FrmMain.GetWord("휑퍅");
            colpoep_Comments.Caption = FrmMain.GetWord("폡휩");
            colpoep_Remark.Caption = FrmMain.GetWord("구茄");
            colrpo_No.Caption = FrmMain.GetWord("입連뵀뵀");
            colrpo_Date.Caption = FrmMain.GetWord("훨蛟휑퍅");
            colm_No.Caption = FrmMain.GetWord("쐤濂");
            colm_Name.Caption = FrmMain.GetWord("혼굿졍썩");
            colFirstVendor.Caption = FrmMain.GetWord("횎칈탕랬曜");
            colSecondVendor.Caption = FrmMain.GetWord("됐貫");
            colpoe_OuterNumber.Caption = FrmMain.GetWord("凜콰굔뵀");
            colpoe_InnerNumber.Caption = FrmMain.GetWord("썩魚濡狂친謳");
            colpoe_PrintCount.Caption = FrmMain.GetWord("코콰굔뵀");
            colrpoGCount.Caption = FrmMain.GetWord("쫩녹姦符");
            colNetAmount.Caption = FrmMain.GetWord("뀌헙뵀뵀");
            label49.Text = FrmMain.GetWord("濡돨틉왠");
            colNetAmountNT.Caption = FrmMain.GetWord("煤");
            col_rpoKeyID.Caption = FrmMain.GetWord("댔丹늑鑒");
            colpdt_ParentUUID.Caption = FrmMain.GetWord("焜칭");
            coleClosedDate.Caption = FrmMain.GetWord("冝匡쒸썩");
            colRemark.Caption = FrmMain.GetWord("뀌헙뵀뵀");
            col_UUID.Caption = FrmMain.GetWord("碌됨鑒");
            col_segUUID.Caption = FrmMain.GetWord("쒸썩긍썩");

            // currencyGrid and detailGrid expose their columns as properties (ColCode, ColName,
            // ColNo and so on), so their headers are set through those properties and not through
            // designer field names.
            currencyGrid.ColCode.Caption = FrmMain.GetWord("구");
            currencyGrid.ColName.Caption = FrmMain.GetWord("茄");
            detailGrid.ColNo.Caption = FrmMain.GetWord("품槨");
            detailGrid.ColType.Caption = FrmMain.GetWord("확");
            detailGrid.ColDate.Caption = FrmMain.GetWord("휑퍅");
            detailGrid.ColCurrency.Caption = FrmMain.GetWord("녹내");
            detailGrid.ColRemark.Caption = FrmMain.GetWord("跛");

            // Lookup columns are addressed by position. The column collection must already hold at
            // least two entries, and its order decides which caption goes where: with columns
            // ordered code then name, index 0 gets the first key and index 1 gets the second.
            lookUpCurrency.Properties.Columns[0].Caption = FrmMain.GetWord("槨");
            lookUpCurrency.Properties.Columns[1].Caption = FrmMain.GetWord("槨쨍혤");
            lookUpCurrency.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
            // The document lookup copies the colpoen_No, colpoen_Date and colpoen_IssuedQty
            // headers, so its drop-down columns read the same as those grid columns. This only
            // works because those captions are set above.
            lookUpDocument.Properties.Columns[0].Caption = colpoen_No.Caption;
            lookUpDocument.Properties.Columns[1].Caption = colpoen_Date.Caption;
            lookUpDocument.Properties.Columns[2].Caption = colpoen_IssuedQty.Caption;
            lookUpDocument.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

            // repositoryItemLookUpEditCrn is the source for the following lookups. Its two column
            // captions are resolved once here, and every col_gridLookUpEditcrn,
            // col_gridLookUpEditDep and repositoryItemLookUpEdit editor below copies them rather
            // than looking them up again.
            repositoryItemLookUpEditCrn.Columns[0].Caption = FrmMain.GetWord("구");
            repositoryItemLookUpEditCrn.Columns[1].Caption = FrmMain.GetWord("茄");
            repositoryItemLookUpEditCrn.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditcrn1.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditcrn1.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditcrn1.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditcrn2.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditcrn2.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditcrn2.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditcrn3.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditcrn3.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditcrn3.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditcrn4.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditcrn4.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditcrn4.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditcrn5.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditcrn5.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditcrn5.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditDep1.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditDep1.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditDep1.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditDep2.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditDep2.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditDep2.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditDep3.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditDep3.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditDep3.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditDep4.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditDep4.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditDep4.AppearanceDropDown.Font = FrmMain.pfFont;
            col_gridLookUpEditDep5.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            col_gridLookUpEditDep5.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            col_gridLookUpEditDep5.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit1.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            repositoryItemLookUpEdit1.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            repositoryItemLookUpEdit1.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit2.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            repositoryItemLookUpEdit2.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            repositoryItemLookUpEdit3.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            repositoryItemLookUpEdit3.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            repositoryItemLookUpEdit4.Columns[0].Caption = repositoryItemLookUpEditCrn.Columns[0].Caption;
            repositoryItemLookUpEdit4.Columns[1].Caption = repositoryItemLookUpEditCrn.Columns[1].Caption;
            // The fonts for repositoryItemLookUpEdit2 to 4 are set after all their captions. That
            // grouping differs from the other editors, but the result is the same.
            repositoryItemLookUpEdit2.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit3.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit4.AppearanceDropDown.Font = FrmMain.pfFont;

            // If GetWord returns null or empty, the tab page falls back to the lookup key itself.
            // The tab header is therefore never blank, whereas ordinary labels above simply show
            // an empty string in that case.
            String title = FrmMain.GetWord("칈匡뒈쵠");
            if (string.IsNullOrEmpty ( title ) )
            {
                title = "칈匡뒈쵠";
            }
            xtraTabPage1.Text = title;

            title = FrmMain.GetWord("퓻퓻麟힛");
            if (string.IsNullOrEmpty(title))
            {
                title = "퓻퓻麟힛";
            }
            xtraTabPage2.Text = title;
          
            // Unlike the tab pages, checkBox2 is changed only when a translation exists. Otherwise
            // it keeps whatever text it already had.
            title = FrmMain.GetWord("凜콰졍痰令,凜콰관윗");
            if (!string.IsNullOrEmpty(title))
            {
                checkBox2.Text = title;
            }

            gridColumn4.Caption = FrmMain.GetWord("뀌헙뵀뵀");
            gridColumn5.Caption = FrmMain.GetWord("碌됨鑒");
            gridColumn6.Caption = FrmMain.GetWord("冝匡쒸썩");
            gridColumn7.Caption = FrmMain.GetWord("덜쯤");
            gridColumn8.Caption = FrmMain.GetWord("槨쐤濂");
            gridColumn9.Caption = FrmMain.GetWord("틔허跛莖鑒");
            gridColumn10.Caption = FrmMain.GetWord("졈");
            gridColumn11.Caption = FrmMain.GetWord("槨덜쯤");
            gridColumn12.Caption = FrmMain.GetWord("썩魚");
            gridColumn13.Caption = FrmMain.GetWord("焜칭");
            gridColumn14.Caption = FrmMain.GetWord("濂겼");
            gridColumn15.Caption = FrmMain.GetWord("橙路");
            gridColumn16.Caption = FrmMain.GetWord("쨍혤");
            gridColumn17.Caption = FrmMain.GetWord("櫓힛");
            gridColumn20.Caption = FrmMain.GetWord("졈됐");
            // Appends a fixed suffix to gridColumn5's caption, which is set a few lines earlier.
            gridColumn21.Caption = gridColumn5.Caption + "先";
            // The following copies mirror captions of columns set just above (gridColumn4 to
            // gridColumn17 and gridColumn20). For example, gridColumn22 and gridColumn38 both show
            // gridColumn4's text, so the source columns must be assigned before these lines.
            gridColumn22.Caption = gridColumn4.Caption;
            gridColumn23.Caption = gridColumn10.Caption;
            gridColumn24.Caption = gridColumn11.Caption;
            gridColumn25.Caption = gridColumn12.Caption;
            gridColumn26.Caption = gridColumn13.Caption;
            gridColumn27.Caption = gridColumn14.Caption;
            gridColumn28.Caption = gridColumn15.Caption;
            gridColumn29.Caption = gridColumn16.Caption;
            gridColumn30.Caption = gridColumn17.Caption;
            gridColumn31.Caption = FrmMain.GetWord("몰굿");
            gridColumn32.Caption = FrmMain.GetWord("휑퍅");
            gridColumn33.Caption = FrmMain.GetWord("굔뵀");
            gridColumn34.Caption = FrmMain.GetWord("덜쯤");
            gridColumn35.Caption = gridColumn20.Caption;
            gridColumn36.Caption = lblcrn_code.Text;
            gridColumn37.Caption = FrmMain.GetWord("돕遼휑퍅");
            gridColumn38.Caption = gridColumn4.Caption;
            gridColumn39.Caption = gridColumn5.Caption;
            gridColumn40.Caption = gridColumn6.Caption;
            gridColumn41.Caption = gridColumn12.Caption;
            gridColumn42.Caption = gridColumn7.Caption;
            gridColumn43.Caption = gridColumn8.Caption;
            gridColumn44.Caption = FrmMain.GetWord("濂겼");
            gridColumn45.Caption = FrmMain.GetWord("남刀");
            gridColumn46.Caption = gridColumn17.Caption;
            gridColumn47.Caption = FrmMain.GetWord("졈");
            gridColumn48.Caption = FrmMain.GetWord("쥬");
            gridColumn49.Caption = gridColumn13.Caption;
            gridColumn50.Caption = gridColumn16.Caption;
            gridColumn51.Caption = FrmMain.GetWord("횇");
            gridColumn52.Caption = FrmMain.GetWord("槨");
            gridColumn53.Caption = FrmMain.GetWord("틱昑뵀뵀");
            gridColumn54.Caption = FrmMain.GetWord("틱昑휑퍅");

            // The summary grid takes its currency code and name headers from lblcrn_code and
            // label14, matching colmm_TypeUnit and colCrnName above. Only the rate header gets a
            // fresh lookup.
            currencySummary.ColCurrency.Caption = lblcrn_code.Text;
            currencySummary.ColCurrencyName.Caption = label14.Text;
            currencySummary.ColRate.Caption = FrmMain.GetWord("쐤濂");

            // lookUpCurrency2 repeats the keys used for lookUpCurrency instead of copying from it.
            // The two drop-downs still show the same headers as long as both sets of keys stay the
            // same.
            lookUpCurrency2.Properties.Columns[0].Caption = FrmMain.GetWord("槨");
            lookUpCurrency2.Properties.Columns[1].Caption = FrmMain.GetWord("槨쨍혤");
            lookUpCurrency2.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

            // Called last, after every text and caption in this method has been assigned. It
            // receives the form together with groupPlank and splitContainer6.
            controlsHelper.ControlsSizeSave(this, groupPlank, splitContainer6);
        }

        #endregion

        /// <summary>
        /// Runs on each activation. The resize branch runs only while bIsInit is true and the main
        /// window is not maximized. Clearing bIsInit before calling FrmPurchaseOrderRG1_Resize
        /// keeps that resize from running again on later activations. While the main window is
        /// maximized, the flag stays set, so the resize waits for the first activation after it is
        /// restored.
        /// </summary>
        private void FrmPurchaseOrderRG1_Activated(object sender, System.EventArgs e)
        {
            // The shared child-form activation logic runs before any form-specific steps below.
            ChildForm_Activated(sender, e);
            if (bIsInit && !FrmMain.pbIsMaximized)
            {
                bIsInit = false;
                FrmPurchaseOrderRG1_Resize(sender, e);
            }
            // Makes sure pnlDrag is shown again each time the form is activated.
            if (!pnlDrag.Visible)
            {
                pnlDrag.Visible = true;
            }
            // In modify mode, activation moves to the last record through GoToLastRecord.
            if (isModify)
            {
                GoToLastRecord();
            }
            // Button permissions are checked again on every activation, after any record
            // navigation above, so the buttons reflect the current person's rights each time the
            // form comes to the front.
            CheckButtonAllByPersonPermission();
        }
    }
}
