/*
 * Builds DevExpress super tooltips for two separate groups of ribbon bar buttons, one of twenty
 * and one of nine, and attaches each tip to its button. Each method creates matching local sets of
 * tips, title items and text items, gives every item the form's shared ribbonFont, and adds a
 * title and then a text item to each tip. It fills each title from a button's current Caption and
 * each body from GetWord applied to what bv.axad returns for a fixed number, then assigns the
 * finished tip to the button's SuperTip. The numeric suffix ties the pieces together: tip N, title
 * N, text N and the button assigned tip N all belong to one button. Both methods read ribbonFont,
 * the captions and GetWord at call time, so those must be ready before either method runs.
 */
#region Using Directives

using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
#endregion

namespace LorveNia
{
    /// <summary>
    /// Main Menu
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the first group of twenty buttons. Every tip is built from locals, so once the
        /// method returns the tips survive only through the SuperTip properties assigned at the
        /// end. Calling it a second time builds twenty new tips and replaces the ones already on
        /// these buttons.
        /// </summary>
        private void InitializeBarItemSuperTips()
        {
            // One tip per button. superTipN is later filled with titleItemN and textItemN and
            // assigned to the Nth button, so these twenty declarations must stay matched with
            // twenty title items, twenty text items and twenty assignments.
            DevExpress.Utils.SuperToolTip superTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip20 = new DevExpress.Utils.SuperToolTip();
            // Title items hold the heading line of each tip; their Text is copied from a button
            // caption further down.
            DevExpress.Utils.ToolTipTitleItem titleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            // Text items hold the body line of each tip; their Text comes from GetWord further
            // down.
            DevExpress.Utils.ToolTipItem textItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem20 = new DevExpress.Utils.ToolTipItem();
            // Every title and text item shares the form's font object ribbonFont rather than a copy.
            // Changing or disposing ribbonFont therefore affects all tips in both groups, so it must
            // outlive them.
            titleItem1.Font = ribbonFont;
            titleItem2.Font = ribbonFont;
            titleItem3.Font = ribbonFont;
            titleItem4.Font = ribbonFont;
            titleItem5.Font = ribbonFont;
            titleItem6.Font = ribbonFont;
            titleItem7.Font = ribbonFont;
            titleItem8.Font = ribbonFont;
            titleItem9.Font = ribbonFont;
            titleItem10.Font = ribbonFont;
            titleItem11.Font = ribbonFont;
            titleItem12.Font = ribbonFont;
            titleItem13.Font = ribbonFont;
            titleItem14.Font = ribbonFont;
            titleItem15.Font = ribbonFont;
            titleItem16.Font = ribbonFont;
            titleItem17.Font = ribbonFont;
            titleItem18.Font = ribbonFont;
            titleItem19.Font = ribbonFont;
            titleItem20.Font = ribbonFont;
            // The body items take the same ribbonFont as the titles, so the heading and body of
            // each tip use one font.
            textItem1.Font = ribbonFont;
            textItem2.Font = ribbonFont;
            textItem3.Font = ribbonFont;
            textItem4.Font = ribbonFont;
            textItem5.Font = ribbonFont;
            textItem6.Font = ribbonFont;
            textItem7.Font = ribbonFont;
            textItem8.Font = ribbonFont;
            textItem9.Font = ribbonFont;
            textItem10.Font = ribbonFont;
            textItem11.Font = ribbonFont;
            textItem12.Font = ribbonFont;
            textItem13.Font = ribbonFont;
            textItem14.Font = ribbonFont;
            textItem15.Font = ribbonFont;
            textItem16.Font = ribbonFont;
            textItem17.Font = ribbonFont;
            textItem18.Font = ribbonFont;
            textItem19.Font = ribbonFont;
            textItem20.Font = ribbonFont;
            // Titles are added first, so in each tip's Items collection the title comes before the
            // body text added in the next block. The index must match on both sides: superTip7
            // receives titleItem7 here and textItem7 below.
            superTip1.Items.Add(titleItem1);
            superTip2.Items.Add(titleItem2);
            superTip3.Items.Add(titleItem3);
            superTip4.Items.Add(titleItem4);
            superTip5.Items.Add(titleItem5);
            superTip6.Items.Add(titleItem6);
            superTip7.Items.Add(titleItem7);
            superTip8.Items.Add(titleItem8);
            superTip9.Items.Add(titleItem9);
            superTip10.Items.Add(titleItem10);
            superTip11.Items.Add(titleItem11);
            superTip12.Items.Add(titleItem12);
            superTip13.Items.Add(titleItem13);
            superTip14.Items.Add(titleItem14);
            superTip15.Items.Add(titleItem15);
            superTip16.Items.Add(titleItem16);
            superTip17.Items.Add(titleItem17);
            superTip18.Items.Add(titleItem18);
            superTip19.Items.Add(titleItem19);
            superTip20.Items.Add(titleItem20);
            // Bodies go in second, after their titles. Swapping this block with the previous one
            // would put each description ahead of its heading in the Items collection.
            superTip1.Items.Add(textItem1);
            superTip2.Items.Add(textItem2);
            superTip3.Items.Add(textItem3);
            superTip4.Items.Add(textItem4);
            superTip5.Items.Add(textItem5);
            superTip6.Items.Add(textItem6);
            superTip7.Items.Add(textItem7);
            superTip8.Items.Add(textItem8);
            superTip9.Items.Add(textItem9);
            superTip10.Items.Add(textItem10);
            superTip11.Items.Add(textItem11);
            superTip12.Items.Add(textItem12);
            superTip13.Items.Add(textItem13);
            superTip14.Items.Add(textItem14);
            superTip15.Items.Add(textItem15);
            superTip16.Items.Add(textItem16);
            superTip17.Items.Add(textItem17);
            superTip18.Items.Add(textItem18);
            superTip19.Items.Add(textItem19);
            superTip20.Items.Add(textItem20);
            // Titles copy each button's Caption as it stands at this moment. The string is read
            // once, so a caption changed after this method runs does not reach the tip unless the
            // title is set again. titleItem1 to titleItem4 belong to bbiReceiptNote,
            // bbiReceiptNoteRT, bbiCheckOutNote and bbiCheckOutNoteRT, the same buttons that
            // receive superTip1 to superTip4 below.
            titleItem1.Text = bbiReceiptNote.Caption;
            titleItem2.Text = bbiReceiptNoteRT.Caption;
            titleItem3.Text = bbiCheckOutNote.Caption;
            titleItem4.Text = bbiCheckOutNoteRT.Caption;
            // The buttons from here are bbiCheckBoxReceive, bbiRawPrint, bbiReportManagement, bbiBankCashFlow, bbiBillingManage. The matching
            // description keys at textItem5 to textItem9 follow this same order. Sorting the
            // buttons without moving the keys would mismatch the tips.
            titleItem5.Text = bbiCheckBoxReceive.Caption;
            titleItem6.Text = bbiRawPrint.Caption;
            titleItem7.Text = bbiReportManagement.Caption;
            titleItem8.Text = bbiBankCashFlow.Caption;
            titleItem9.Text = bbiBillingManage.Caption;
            // titleItem10 to titleItem17 continue with bbiReceiptCancel through bbiBankDepositRT.
            // Each index here must equal the index of the tip that button is given in the
            // assignment block.
            titleItem10.Text = bbiReceiptCancel.Caption;
            titleItem11.Text = bbiReceiptCancelRT.Caption;
            titleItem12.Text = bbiDepositCancel.Caption;
            titleItem13.Text = bbiCheckOutCancel.Caption;
            titleItem14.Text = bbiCheckOutCancelRT.Caption;
            titleItem15.Text = bbiBankDepositCan.Caption;
            titleItem16.Text = bbiBankWithdrawalRT.Caption;
            titleItem17.Text = bbiBankDepositRT.Caption;
            // ivu and ivy take positions 18 and 19 like any other button: their captions become
            // the titles of superTip18 and superTip19, which are also the tips they receive below.
            titleItem18.Text = ivu.Caption;
            titleItem19.Text = ivy.Caption;
            titleItem20.Text = bbiBankChangeDuedate.Caption;
            // Each body text is GetWord applied to what bv.axad returns for a fixed number. The
            // number is the only link between a tip and its text, so it must sit at the same index
            // as the button it describes. Example: index 1 passes 503912, and the result lands in
            // textItem1, inside superTip1, on bbiReceiptNote.
            textItem1.Text = GetWord(bv.axad(503912));
            textItem2.Text = GetWord(bv.axad(503906));
            textItem3.Text = GetWord(bv.axad(503908));
            textItem4.Text = GetWord(bv.axad(503838));
            textItem5.Text = GetWord(bv.axad(503824));
            textItem6.Text = GetWord(bv.axad(505567));
            textItem7.Text = GetWord(bv.axad(505553));
            textItem8.Text = GetWord(bv.axad(503818));
            textItem9.Text = GetWord(bv.axad(503820));
            // Positions 10 to 17 use their numbers in the listed order. Reordering these lines
            // without reordering the titles would give a button the body text meant for another.
            textItem10.Text = GetWord(bv.axad(503814));
            textItem11.Text = GetWord(bv.axad(503864));
            textItem12.Text = GetWord(bv.axad(503858));
            textItem13.Text = GetWord(bv.axad(503860));
            textItem14.Text = GetWord(bv.axad(503854));
            textItem15.Text = GetWord(bv.axad(503840));
            textItem16.Text = GetWord(bv.axad(504026));
            textItem17.Text = GetWord(bv.axad(504028));
            // Example: index 18 passes 504082, and that text joins ivu's caption in superTip18.
            textItem18.Text = GetWord(bv.axad(504082));
            textItem19.Text = GetWord(bv.axad(504254));
            textItem20.Text = GetWord(bv.axad(504022));
            // Assignment comes only after each tip holds both items with font and text set, so no
            // button gets a half-built tip from this method. The Nth button gets superTipN; for
            // instance bbiCheckOutNote, titled at index 3, gets superTip3.
            bbiReceiptNote.SuperTip = superTip1;
            bbiReceiptNoteRT.SuperTip = superTip2;
            bbiCheckOutNote.SuperTip = superTip3;
            bbiCheckOutNoteRT.SuperTip = superTip4;
            bbiCheckBoxReceive.SuperTip = superTip5;
            bbiRawPrint.SuperTip = superTip6;
            bbiReportManagement.SuperTip = superTip7;
            bbiBankCashFlow.SuperTip = superTip8;
            bbiBillingManage.SuperTip = superTip9;
            bbiReceiptCancel.SuperTip = superTip10;
            bbiReceiptCancelRT.SuperTip = superTip11;
            bbiDepositCancel.SuperTip = superTip12;
            bbiCheckOutCancel.SuperTip = superTip13;
            bbiCheckOutCancelRT.SuperTip = superTip14;
            bbiBankDepositCan.SuperTip = superTip15;
            bbiBankWithdrawalRT.SuperTip = superTip16;
            bbiBankDepositRT.SuperTip = superTip17;
            ivu.SuperTip = superTip18;
            ivy.SuperTip = superTip19;
            bbiBankChangeDuedate.SuperTip = superTip20;
        }
        /// <summary>
        /// Handles a second group of nine buttons with the same steps as the first method. Its
        /// locals reuse the names superTip1, titleItem1 and so on, but they are new objects in this
        /// method's scope, so numbering restarts at 1 and has no link to the first group's
        /// numbering. None of its buttons are touched by the first method, so the two methods can
        /// run in either order.
        /// </summary>
        private void InitializeMoreBarItemSuperTips()
        {
            // Nine tips for nine buttons. The counts of tips, title items, text items and
            // assignments below must stay at nine together.
            DevExpress.Utils.SuperToolTip superTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superTip9 = new DevExpress.Utils.SuperToolTip();
            // Title items for the nine headings, filled from button captions further down.
            DevExpress.Utils.ToolTipTitleItem titleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem titleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            // Text items for the nine bodies, filled through GetWord further down.
            DevExpress.Utils.ToolTipItem textItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem textItem9 = new DevExpress.Utils.ToolTipItem();
            // These items use the same shared font ribbonFont as the first group, so both groups keep one
            // look. They depend on that object staying alive in the same way.
            titleItem1.Font = ribbonFont;
            titleItem2.Font = ribbonFont;
            titleItem3.Font = ribbonFont;
            titleItem4.Font = ribbonFont;
            titleItem5.Font = ribbonFont;
            titleItem6.Font = ribbonFont;
            titleItem7.Font = ribbonFont;
            titleItem8.Font = ribbonFont;
            titleItem9.Font = ribbonFont;
            // Body items also take ribbonFont, matching their titles in this group.
            textItem1.Font = ribbonFont;
            textItem2.Font = ribbonFont;
            textItem3.Font = ribbonFont;
            textItem4.Font = ribbonFont;
            textItem5.Font = ribbonFont;
            textItem6.Font = ribbonFont;
            textItem7.Font = ribbonFont;
            textItem8.Font = ribbonFont;
            textItem9.Font = ribbonFont;
            // As in the first method, titles are added before bodies, so each tip's Items
            // collection holds the heading first.
            superTip1.Items.Add(titleItem1);
            superTip2.Items.Add(titleItem2);
            superTip3.Items.Add(titleItem3);
            superTip4.Items.Add(titleItem4);
            superTip5.Items.Add(titleItem5);
            superTip6.Items.Add(titleItem6);
            superTip7.Items.Add(titleItem7);
            superTip8.Items.Add(titleItem8);
            superTip9.Items.Add(titleItem9);
            // Bodies are added second; superTip9, for example, ends up with titleItem9 followed by
            // textItem9.
            superTip1.Items.Add(textItem1);
            superTip2.Items.Add(textItem2);
            superTip3.Items.Add(textItem3);
            superTip4.Items.Add(textItem4);
            superTip5.Items.Add(textItem5);
            superTip6.Items.Add(textItem6);
            superTip7.Items.Add(textItem7);
            superTip8.Items.Add(textItem8);
            superTip9.Items.Add(textItem9);
            // Order here is barButtonItemAccPeriodSetup, barButtonItemYearEnd, barButtonItemInvCostItemAna, barButtonItemiInvComRe. The keys in the next block follow
            // it position by position, so move a button and its key together.
            titleItem1.Text = barButtonItemAccPeriodSetup.Caption;
            titleItem2.Text = barButtonItemYearEnd.Caption;
            titleItem3.Text = barButtonItemInvCostItemAna.Caption;
            titleItem4.Text = barButtonItemiInvComRe.Caption;
            // Positions 5 to 9 continue with barButtonItemiPeriodBFSales, rBBComIQ,
            // barButtonItemiPeriodBFCustomerC, barButtonItemiPeriodBFCustomerS and rBBComInAD.
            // Their captions are read now, so later caption changes will not reach the tips.
            titleItem5.Text = barButtonItemiPeriodBFSales.Caption;
            titleItem6.Text = rBBComIQ.Caption;
            titleItem7.Text = barButtonItemiPeriodBFCustomerC.Caption;
            titleItem8.Text = barButtonItemiPeriodBFCustomerS.Caption;
            titleItem9.Text = rBBComInAD.Caption;
            // Body text numbers follow the titles index by index. Example: 504008 at index 1 goes
            // into textItem1, which shares superTip1 with barButtonItemAccPeriodSetup's caption
            // and is given to that same button below.
            textItem1.Text = GetWord(bv.axad(504008));
            textItem2.Text = GetWord(bv.axad(504002));
            textItem3.Text = GetWord(bv.axad(504004));
            textItem4.Text = GetWord(bv.axad(504062));
            textItem5.Text = GetWord(bv.axad(504048));
            textItem6.Text = GetWord(bv.axad(504042));
            textItem7.Text = GetWord(bv.axad(504044));
            textItem8.Text = GetWord(bv.axad(504038));
            // The ninth number, 503960, pairs with rBBComInAD's caption in titleItem9.
            textItem9.Text = GetWord(bv.axad(503960));
            // Attaching happens last, after every item has its text and font, as in the first
            // group. rBBComInAD is the ninth button and takes the last tip.
            barButtonItemAccPeriodSetup.SuperTip = superTip1;
            barButtonItemYearEnd.SuperTip = superTip2;
            barButtonItemInvCostItemAna.SuperTip = superTip3;
            barButtonItemiInvComRe.SuperTip = superTip4;
            // barButtonItemiPeriodBFSales receives superTip5, whose body came from 504048 at index
            // 5.
            barButtonItemiPeriodBFSales.SuperTip = superTip5;
            rBBComIQ.SuperTip = superTip6;
            barButtonItemiPeriodBFCustomerC.SuperTip = superTip7;
            barButtonItemiPeriodBFCustomerS.SuperTip = superTip8;
            rBBComInAD.SuperTip = superTip9;
        }
    }
}
