/*
 * Builds a two-line rich tooltip for each of 27 bar items on the main form and attaches it to that
 * item. For each item, the tooltip's title is copied from the item's current Caption and its body
 * text comes from GetWord applied to bv.axad with a per-item number. Everything runs inside
 * setToolTip, which works in fixed passes: create the objects, apply the shared font, add items to
 * each tooltip, fill in the texts, then assign the finished tooltips. The position in the numbered
 * list is what ties a bar item to its tooltip, title and body, so all three sets must stay
 * aligned.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;

namespace LorveNia
{
    public partial class FrmMain
    {
        /// <summary>
        /// Called with no arguments; it reads the form's bar items, ribbonFont, GetWord and bv, so
        /// they must already exist and the captions must already hold their final text. Each call
        /// makes 27 new tooltip objects and replaces the SuperTip of every listed item. Calling it
        /// again after captions change will refresh the titles; nothing else in the method runs
        /// that refresh on its own. To add a bar item, create one more SuperToolTip,
        /// ToolTipTitleItem and ToolTipItem with the next number and extend every block below in
        /// the same position.
        /// </summary>
        private void setToolTip()
        {
            // One SuperToolTip per bar item. superToolTipN is assigned in the final block to the
            // item whose Caption fills toolTipTitleItemN, so the number N is the only link between
            // them. The objects are local, and after the method returns they stay reachable only
            // through the SuperTip properties they are assigned to.
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            // Title lines, one per tooltip. Each takes the owning bar item's Caption as its text
            // further down, so the tooltip heading repeats the label the user already sees on the
            // button.
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            // Body lines, one per tooltip. They hold the longer descriptive text, which is looked
            // up through GetWord and not taken from any control property.
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();

            // Every title and body item is given the same Font instance, ribbonFont, so all tooltip text
            // matches the form's font. The Font object is shared, not copied per item, and this
            // method never disposes it. It therefore has to stay alive for as long as the tooltips
            // can be shown.
            toolTipTitleItem1.Font = ribbonFont;
            toolTipTitleItem2.Font = ribbonFont;
            toolTipTitleItem3.Font = ribbonFont;
            toolTipTitleItem4.Font = ribbonFont;
            toolTipTitleItem5.Font = ribbonFont;
            toolTipTitleItem6.Font = ribbonFont;
            toolTipTitleItem7.Font = ribbonFont;
            toolTipTitleItem8.Font = ribbonFont;
            toolTipTitleItem9.Font = ribbonFont;
            toolTipTitleItem10.Font = ribbonFont;
            toolTipTitleItem11.Font = ribbonFont;
            toolTipTitleItem12.Font = ribbonFont;
            toolTipTitleItem13.Font = ribbonFont;
            toolTipTitleItem14.Font = ribbonFont;
            toolTipTitleItem15.Font = ribbonFont;
            toolTipTitleItem16.Font = ribbonFont;
            toolTipTitleItem17.Font = ribbonFont;
            toolTipTitleItem18.Font = ribbonFont;
            toolTipTitleItem19.Font = ribbonFont;
            toolTipTitleItem20.Font = ribbonFont;
            toolTipTitleItem21.Font = ribbonFont;
            toolTipTitleItem22.Font = ribbonFont;
            toolTipTitleItem23.Font = ribbonFont;
            toolTipTitleItem24.Font = ribbonFont;
            toolTipTitleItem25.Font = ribbonFont;
            toolTipTitleItem26.Font = ribbonFont;
            toolTipTitleItem27.Font = ribbonFont;
            toolTipItem1.Font = ribbonFont;
            toolTipItem2.Font = ribbonFont;
            toolTipItem3.Font = ribbonFont;
            toolTipItem4.Font = ribbonFont;
            toolTipItem5.Font = ribbonFont;
            toolTipItem6.Font = ribbonFont;
            toolTipItem7.Font = ribbonFont;
            toolTipItem8.Font = ribbonFont;
            toolTipItem9.Font = ribbonFont;
            toolTipItem10.Font = ribbonFont;
            toolTipItem11.Font = ribbonFont;
            toolTipItem12.Font = ribbonFont;
            toolTipItem13.Font = ribbonFont;
            toolTipItem14.Font = ribbonFont;
            toolTipItem15.Font = ribbonFont;
            toolTipItem16.Font = ribbonFont;
            toolTipItem17.Font = ribbonFont;
            toolTipItem18.Font = ribbonFont;
            toolTipItem19.Font = ribbonFont;
            toolTipItem20.Font = ribbonFont;
            toolTipItem21.Font = ribbonFont;
            toolTipItem22.Font = ribbonFont;
            toolTipItem23.Font = ribbonFont;
            toolTipItem24.Font = ribbonFont;
            toolTipItem25.Font = ribbonFont;
            toolTipItem26.Font = ribbonFont;
            toolTipItem27.Font = ribbonFont;

            // Titles are added to all 27 tooltips before any body is added. As a result, each
            // SuperToolTip's Items collection holds exactly two entries: the title at index 0 and
            // the body at index 1. SuperToolTip draws its items in collection order, so moving
            // this block below the next one would put the body above the heading.
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip27.Items.Add(toolTipTitleItem27);
            // Body items are appended after the titles, so each one sits below the heading in its
            // tooltip. Each superToolTipN receives only toolTipItemN. Pairing a tooltip with a
            // body of a different number would show one button's description under another
            // button's name.
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip8.Items.Add(toolTipItem8);
            superToolTip9.Items.Add(toolTipItem9);
            superToolTip10.Items.Add(toolTipItem10);
            superToolTip11.Items.Add(toolTipItem11);
            superToolTip12.Items.Add(toolTipItem12);
            superToolTip13.Items.Add(toolTipItem13);
            superToolTip14.Items.Add(toolTipItem14);
            superToolTip15.Items.Add(toolTipItem15);
            superToolTip16.Items.Add(toolTipItem16);
            superToolTip17.Items.Add(toolTipItem17);
            superToolTip18.Items.Add(toolTipItem18);
            superToolTip19.Items.Add(toolTipItem19);
            superToolTip20.Items.Add(toolTipItem20);
            superToolTip21.Items.Add(toolTipItem21);
            superToolTip22.Items.Add(toolTipItem22);
            superToolTip23.Items.Add(toolTipItem23);
            superToolTip24.Items.Add(toolTipItem24);
            superToolTip25.Items.Add(toolTipItem25);
            superToolTip26.Items.Add(toolTipItem26);
            superToolTip27.Items.Add(toolTipItem27);

            // Title text is read from each Caption once, at this moment. Text then holds that
            // string. If a caption is changed later, for example by switching language, the
            // tooltip keeps the old heading until setToolTip runs again. Worked trace for entry
            // 10: barButtonPurchaseReports.Caption becomes toolTipTitleItem10.Text, and the same
            // button later receives superToolTip10, which holds that title.
            toolTipTitleItem1.Text = ite.Caption;
            toolTipTitleItem2.Text = itj.Caption;
            toolTipTitleItem3.Text = itd.Caption;
            toolTipTitleItem4.Text = itf.Caption;
            toolTipTitleItem5.Text = jbj.Caption;
            toolTipTitleItem6.Text = jbk.Caption;
            toolTipTitleItem7.Text = itg.Caption;
            toolTipTitleItem8.Text = jbl.Caption;
            toolTipTitleItem9.Text = ity.Caption;
            // Entries 10 to 25 are the named buttons. Their order here must match the order of the
            // SuperTip assignments below: entry 16 is barButtonSOExtendOD in both blocks, even
            // though it sits among purchase buttons.
            toolTipTitleItem10.Text = barButtonPurchaseReports.Caption;
            toolTipTitleItem11.Text = barButtonPurchaseReportsM.Caption;
            toolTipTitleItem12.Text = barButtonPurchaseCC.Caption;
            toolTipTitleItem13.Text = barButtonPurchaseCAN.Caption;
            toolTipTitleItem14.Text = barButtonPurchaseCAN2.Caption;
            toolTipTitleItem15.Text = barButtonPurchaseCAN3.Caption;
            toolTipTitleItem16.Text = barButtonSOExtendOD.Caption;
            toolTipTitleItem17.Text = barButtonPurchaseOrderHis.Caption;
            toolTipTitleItem18.Text = barButtonPurchaseAdj.Caption;
            toolTipTitleItem19.Text = barButtonPurchaseDC.Caption;
            toolTipTitleItem20.Text = barButtonPurchaseOS.Caption;
            toolTipTitleItem21.Text = barButtonPurchaseRG.Caption;
            toolTipTitleItem22.Text = barButtonPurchaseRT.Caption;
            toolTipTitleItem23.Text = barButtonPurchaseCSHis.Caption;
            toolTipTitleItem24.Text = barButtonPurchaseRTCS.Caption;
            toolTipTitleItem25.Text = barButtonPurchaseRTCSC.Caption;
            toolTipTitleItem26.Text = jbp.Caption;
            toolTipTitleItem27.Text = jbq.Caption;

            // Each body text is produced by passing a fixed integer to bv.axad and passing that
            // result to GetWord. The integer belongs to the entry by position, not by any order of
            // its own; entry 9 uses a smaller number than entry 8. Continuing the trace for entry
            // 10: GetWord(bv.axad(505567)) becomes toolTipItem10.Text, which shows under
            // barButtonPurchaseReports' caption. Like the titles, these strings are fetched once
            // per call, so later changes to what GetWord returns only appear after this method
            // runs again.
            toolTipItem1.Text = GetWord(bv.axad(504130));
            toolTipItem2.Text = GetWord(bv.axad(504132));
            toolTipItem3.Text = GetWord(bv.axad(504190));
            toolTipItem4.Text = GetWord(bv.axad(504176));
            toolTipItem5.Text = GetWord(bv.axad(504170));
            toolTipItem6.Text = GetWord(bv.axad(504172));
            toolTipItem7.Text = GetWord(bv.axad(504166));
            toolTipItem8.Text = GetWord(bv.axad(504088));
            toolTipItem9.Text = GetWord(bv.axad(504082));
            toolTipItem10.Text = GetWord(bv.axad(505567));
            toolTipItem11.Text = GetWord(bv.axad(505553));
            toolTipItem12.Text = GetWord(bv.axad(504084));
            toolTipItem13.Text = GetWord(bv.axad(504078));
            toolTipItem14.Text = GetWord(bv.axad(504064));
            toolTipItem15.Text = GetWord(bv.axad(504122));
            toolTipItem16.Text = GetWord(bv.axad(504124));
            toolTipItem17.Text = GetWord(bv.axad(504118));
            toolTipItem18.Text = GetWord(bv.axad(504104));
            toolTipItem19.Text = GetWord(bv.axad(504098));
            toolTipItem20.Text = GetWord(bv.axad(504100));
            // Entries 21 to 25 take numbers from a higher range than entries 12 to 20. When a line
            // is inserted or removed anywhere in this block, check that each number still sits on
            // the same entry index as its button in the title and SuperTip blocks. A shift by one
            // would quietly move every following description onto the wrong button.
            toolTipItem21.Text = GetWord(bv.axad(504286));
            toolTipItem22.Text = GetWord(bv.axad(504272));
            toolTipItem23.Text = GetWord(bv.axad(504266));
            toolTipItem24.Text = GetWord(bv.axad(504268));
            toolTipItem25.Text = GetWord(bv.axad(504262));
            toolTipItem26.Text = GetWord(bv.axad(504312));
            toolTipItem27.Text = GetWord(bv.axad(504306));

            // Assignment comes last, after every tooltip has its font, both items and both texts.
            // Each bar item gets a fully built tooltip and is never handed an empty one. Each item
            // here gets its own SuperToolTip instance; none is shared between two bar items. The
            // left-hand item on each line must be the same control whose Caption was read into the
            // title of the same number.
            ite.SuperTip = superToolTip1;
            itj.SuperTip = superToolTip2;
            itd.SuperTip = superToolTip3;
            itf.SuperTip = superToolTip4;
            jbj.SuperTip = superToolTip5;
            jbk.SuperTip = superToolTip6;
            itg.SuperTip = superToolTip7;
            jbl.SuperTip = superToolTip8;
            ity.SuperTip = superToolTip9;
            // Entry 10 closes the trace: barButtonPurchaseReports gets superToolTip10. That
            // tooltip's heading is the button's own caption and its body is
            // GetWord(bv.axad(505567)), both set in the same ribbonFont.
            barButtonPurchaseReports.SuperTip = superToolTip10;
            barButtonPurchaseReportsM.SuperTip = superToolTip11;
            barButtonPurchaseCC.SuperTip = superToolTip12;
            barButtonPurchaseCAN.SuperTip = superToolTip13;
            barButtonPurchaseCAN2.SuperTip = superToolTip14;
            barButtonPurchaseCAN3.SuperTip = superToolTip15;
            barButtonSOExtendOD.SuperTip = superToolTip16;
            barButtonPurchaseOrderHis.SuperTip = superToolTip17;
            barButtonPurchaseAdj.SuperTip = superToolTip18;
            barButtonPurchaseDC.SuperTip = superToolTip19;
            barButtonPurchaseOS.SuperTip = superToolTip20;
            barButtonPurchaseRG.SuperTip = superToolTip21;
            barButtonPurchaseRT.SuperTip = superToolTip22;
            barButtonPurchaseCSHis.SuperTip = superToolTip23;
            barButtonPurchaseRTCS.SuperTip = superToolTip24;
            barButtonPurchaseRTCSC.SuperTip = superToolTip25;
            // The last two entries return to the short-named items whose captions filled titles 26
            // and 27. Every one of the 27 numbers appears exactly once in each block, and that has
            // to stay true after any edit.
            jbp.SuperTip = superToolTip26;
            jbq.SuperTip = superToolTip27;
        }
    }
}
