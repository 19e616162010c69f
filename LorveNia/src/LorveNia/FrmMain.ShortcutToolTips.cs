/*
 * Attaches DevExpress hover tips (SuperToolTip) to bar buttons on FrmMain, either one group at a
 * time or, in the last method, to one button. All three methods build each tip the same way: a new
 * SuperToolTip gets a title item and then a body item, both set to the ribbonFont font. The title
 * holds the button's current Caption and the body holds the text GetWord returns for a numeric
 * key, and the finished tip is then assigned to the button's SuperTip. The methods share only the
 * ribbonFont field, the button fields and GetWord, and they do not depend on one another. Every
 * button field is dereferenced, so the bar items must already be constructed before any of these
 * methods runs.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// Builds one two-part hover tip per toolbar button in this group: a title item showing the
        /// button's own caption, then a body item with localized text from GetWord. All items share
        /// the font held in ribbonFont, so ribbonFont must already be set before this runs, or every item gets
        /// whatever ribbonFont holds at that moment.
        /// </summary>
        private void InitialToolTipShortkey()
        {
            // The six tips are matched by position with the title items, body items and buttons
            // below. For example, superToolTipbadget ends up on bbiVendorHis, and
            // superToolTipsaleaddetail ends up on bbiVendorReports.
            DevExpress.Utils.SuperToolTip superToolTipbardelete = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipbaredit = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipbadadd = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipbadget = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipsalegetexcel = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipsaleaddetail = new DevExpress.Utils.SuperToolTip();

            // Each title item becomes the first entry of one tip. toolTipTitleItemget belongs to
            // superToolTipbadget, and toolTipTitleIteminsert belongs to superToolTipsaleaddetail.
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemdelete = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemedit = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemadd = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemget = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItempexcel = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleIteminsert = new DevExpress.Utils.ToolTipTitleItem();
            // Font is set before the item joins a tip, but the order does not matter. The tip
            // keeps a reference to the same item object, so a Font set after the Add would still
            // show.
            toolTipTitleItemdelete.Font = ribbonFont;
            toolTipTitleItemedit.Font = ribbonFont;
            toolTipTitleItemadd.Font = ribbonFont;
            toolTipTitleItemget.Font = ribbonFont;
            toolTipTitleItempexcel.Font = ribbonFont;
            toolTipTitleIteminsert.Font = ribbonFont;
            // The titles are added before any body item, so each tip's Items collection holds the
            // title at index 0. Moving the body Add block above this one would put the description
            // above the caption.
            superToolTipbardelete.Items.Add(toolTipTitleItemdelete);
            superToolTipbaredit.Items.Add(toolTipTitleItemedit);
            superToolTipbadadd.Items.Add(toolTipTitleItemadd);
            superToolTipbadget.Items.Add(toolTipTitleItemget);
            superToolTipsalegetexcel.Items.Add(toolTipTitleItempexcel);
            superToolTipsaleaddetail.Items.Add(toolTipTitleIteminsert);


            // Body items are created only after every title is already in place. Each tip
            // therefore gets exactly two entries, title first and body second.
            DevExpress.Utils.ToolTipItem toolTipItemdelete = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItemedit = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItemadd = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItemget = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItemexcel = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItemincart = new DevExpress.Utils.ToolTipItem();


            // The body items share the same Font reference as the titles, so the title line and
            // the description line of a tip use the same font.
            toolTipItemdelete.Font = ribbonFont;
            toolTipItemedit.Font = ribbonFont;
            toolTipItemadd.Font = ribbonFont;
            toolTipItemget.Font = ribbonFont;
            toolTipItemexcel.Font = ribbonFont;
            toolTipItemincart.Font = ribbonFont;
            // The second Add on each tip puts the body at index 1. For example,
            // superToolTipbaredit now holds toolTipTitleItemedit followed by toolTipItemedit.
            superToolTipbardelete.Items.Add(toolTipItemdelete);
            superToolTipbaredit.Items.Add(toolTipItemedit);
            superToolTipbadadd.Items.Add(toolTipItemadd);
            superToolTipbadget.Items.Add(toolTipItemget);
            superToolTipsalegetexcel.Items.Add(toolTipItemexcel);
            superToolTipsaleaddetail.Items.Add(toolTipItemincart);
            // Titles are filled in after their items are already inside the tips. This works
            // because the tips hold references to the items, not copies. The Caption string is
            // read at this moment, so a caption that changes later leaves the old title until the
            // method runs again.
            toolTipTitleItemdelete.Text = bbiCustomerHis.Caption;
            toolTipTitleItemedit.Text = bbiCustomerAging.Caption;
            toolTipTitleItemadd.Text = bbiCustomerReports.Caption;
            toolTipTitleItemget.Text = bbiVendorHis.Caption;
            toolTipTitleItempexcel.Text = bbiVendorAging.Caption;
            toolTipTitleIteminsert.Text = bbiVendorReports.Caption;

            // Body text comes from GetWord by numeric key, and the key is chosen by the button's
            // position in this group. bbiCustomerHis gets the text for 28010, and bbiCustomerAging
            // gets the text for 28012.
            toolTipItemdelete.Text = GetWord(28010);
            toolTipItemedit.Text = GetWord(28012);
            // Three buttons here (bbiCustomerReports, bbiVendorAging and bbiVendorReports) use the same key, 17623, so they show
            // identical description text under different captions.
            toolTipItemadd.Text = GetWord(17623);
            // bbiVendorHis is the only button in this group that uses key 28006. No other tip
            // built in this partial class reads it.
            toolTipItemget.Text = GetWord(28006);
            toolTipItemexcel.Text = GetWord(17623);
            toolTipItemincart.Text = GetWord(17623);



            // Until these assignments run, the six tips exist only as locals and no button shows
            // them. Each assignment replaces the button's previous SuperTip, so calling the method
            // again swaps in a fresh set of tips with the captions and GetWord text of that
            // moment.
            bbiCustomerHis.SuperTip = superToolTipbardelete;
            bbiCustomerAging.SuperTip = superToolTipbaredit;
            bbiCustomerReports.SuperTip = superToolTipbadadd;
            bbiVendorHis.SuperTip = superToolTipbadget;
            bbiVendorAging.SuperTip = superToolTipsalegetexcel;
            // bbiVendorReports is the last pairing in this group. Its tip,
            // superToolTipsaleaddetail, carries its own caption and the body text for key 17623.
            bbiVendorReports.SuperTip = superToolTipsaleaddetail;
        }

        /// <summary>
        /// Sets up hover tips for the main toolbar group in the same pattern as
        /// InitialToolTipShortkey: a caption title and a localized body per button, all in the ribbonFont
        /// font. The numbering of the local variables skips 10, so the indexes 11 to 24 do not
        /// match a button's position in this list.
        /// </summary>
        private void InitialToolTipShortkeyBAR()
        {
            // There are 23 tips here, matched in order with 23 title items, 23 body items and 23
            // buttons. For example, superToolTipC is the seventh tip and ends up on barMisc, while
            // superToolTipLoadPict is the tenth and ends up on bbiMiscUnit.
            DevExpress.Utils.SuperToolTip superToolTipAdd = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipEdit = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipDel = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarcodeAdd = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipGroupAdd = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipCloseWindow = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipC = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipScan = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipB = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipLoadPict = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipLang = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarSale = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarSaleDel = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarCheck = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarCheckDel = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarPrint = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarEmpty = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarInsert = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarPaste = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarQueryCus = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarQueryBill = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarItem23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTipBarItem24 = new DevExpress.Utils.SuperToolTip();

            // The number in each toolTipTitleItem name matches the number in its toolTipItem
            // partner, and both go into the same tip. toolTipTitleItem11 and toolTipItem11 share
            // superToolTipLoadPict.
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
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

            // Every item, title and body alike, is given the same Font object held in ribbonFont.
            // Swapping ribbonFont for a new Font after this runs does not update these items; the method
            // would have to run again.
            toolTipTitleItem1.Font = ribbonFont;
            // These repeat the same Font reference for the rest of the titles. A new title added
            // to this group needs its own line here, or it keeps whatever font the item starts
            // with.
            toolTipTitleItem2.Font = ribbonFont;
            toolTipTitleItem3.Font = ribbonFont;
            toolTipTitleItem4.Font = ribbonFont;
            toolTipTitleItem5.Font = ribbonFont;
            toolTipTitleItem6.Font = ribbonFont;
            toolTipTitleItem7.Font = ribbonFont;
            toolTipTitleItem8.Font = ribbonFont;
            toolTipTitleItem9.Font = ribbonFont;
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
            // Titles go in first so each tip's caption sits at index 0. For example, superToolTipC
            // receives toolTipTitleItem7 and superToolTipB receives toolTipTitleItem9.
            superToolTipAdd.Items.Add(toolTipTitleItem1);
            superToolTipEdit.Items.Add(toolTipTitleItem2);
            superToolTipDel.Items.Add(toolTipTitleItem3);
            superToolTipBarcodeAdd.Items.Add(toolTipTitleItem4);
            superToolTipGroupAdd.Items.Add(toolTipTitleItem5);
            superToolTipCloseWindow.Items.Add(toolTipTitleItem6);
            superToolTipC.Items.Add(toolTipTitleItem7);
            superToolTipScan.Items.Add(toolTipTitleItem8);
            superToolTipB.Items.Add(toolTipTitleItem9);
            // Because of the gap after 9, the tenth tip, superToolTipLoadPict, takes
            // toolTipTitleItem11 rather than a title numbered 10.
            superToolTipLoadPict.Items.Add(toolTipTitleItem11);
            superToolTipLang.Items.Add(toolTipTitleItem12);
            superToolTipBarSale.Items.Add(toolTipTitleItem13);
            superToolTipBarSaleDel.Items.Add(toolTipTitleItem14);
            superToolTipBarCheck.Items.Add(toolTipTitleItem15);
            superToolTipBarCheckDel.Items.Add(toolTipTitleItem16);
            superToolTipBarPrint.Items.Add(toolTipTitleItem17);
            superToolTipBarEmpty.Items.Add(toolTipTitleItem18);
            superToolTipBarInsert.Items.Add(toolTipTitleItem19);
            superToolTipBarPaste.Items.Add(toolTipTitleItem20);
            superToolTipBarQueryCus.Items.Add(toolTipTitleItem21);
            superToolTipBarQueryBill.Items.Add(toolTipTitleItem22);
            superToolTipBarItem23.Items.Add(toolTipTitleItem23);
            superToolTipBarItem24.Items.Add(toolTipTitleItem24);

            // The body items use the same numbering as the titles, including the missing 10, so
            // each toolTipItem joins the tip that already holds the title with the same number.
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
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

            // The body items take the same shared ribbonFont reference as the titles. Title and
            // body in a tip therefore use one font.
            toolTipItem1.Font = ribbonFont;
            toolTipItem2.Font = ribbonFont;
            toolTipItem3.Font = ribbonFont;
            toolTipItem4.Font = ribbonFont;
            toolTipItem5.Font = ribbonFont;
            toolTipItem6.Font = ribbonFont;
            toolTipItem7.Font = ribbonFont;
            toolTipItem8.Font = ribbonFont;
            toolTipItem9.Font = ribbonFont;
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
            // The body Add calls run after all title Add calls, so every tip in this group ends
            // with the title at index 0 and the body at index 1.
            superToolTipAdd.Items.Add(toolTipItem1);
            superToolTipEdit.Items.Add(toolTipItem2);
            superToolTipDel.Items.Add(toolTipItem3);
            superToolTipBarcodeAdd.Items.Add(toolTipItem4);
            superToolTipGroupAdd.Items.Add(toolTipItem5);
            superToolTipCloseWindow.Items.Add(toolTipItem6);
            superToolTipC.Items.Add(toolTipItem7);
            superToolTipScan.Items.Add(toolTipItem8);
            superToolTipB.Items.Add(toolTipItem9);
            // toolTipItem11 becomes the second entry of superToolTipLoadPict, next to
            // toolTipTitleItem11, which keeps that tip's title and body together.
            superToolTipLoadPict.Items.Add(toolTipItem11);
            superToolTipLang.Items.Add(toolTipItem12);
            superToolTipBarSale.Items.Add(toolTipItem13);
            superToolTipBarSaleDel.Items.Add(toolTipItem14);
            superToolTipBarCheck.Items.Add(toolTipItem15);
            superToolTipBarCheckDel.Items.Add(toolTipItem16);
            superToolTipBarPrint.Items.Add(toolTipItem17);
            superToolTipBarEmpty.Items.Add(toolTipItem18);
            superToolTipBarInsert.Items.Add(toolTipItem19);
            superToolTipBarPaste.Items.Add(toolTipItem20);
            superToolTipBarQueryCus.Items.Add(toolTipItem21);
            superToolTipBarQueryBill.Items.Add(toolTipItem22);
            superToolTipBarItem23.Items.Add(toolTipItem23);
            superToolTipBarItem24.Items.Add(toolTipItem24);

            // Each title takes the caption of one button, in the order of the SuperTip block below.
            // For example, the seventh title takes barMisc and the ninth takes barButtonItemDepT. It must
            // stay aligned with the SuperTip block below so each tip's heading matches the button
            // it is attached to.
            toolTipTitleItem1.Text = barCustomerDef.Caption;
            toolTipTitleItem2.Text = barTaxType.Caption;
            toolTipTitleItem3.Text = barGSTRate.Caption;
            toolTipTitleItem4.Text = barCSTRate.Caption;
            toolTipTitleItem5.Text = barAuthorityRate.Caption;
            toolTipTitleItem6.Text = barZipCode.Caption;
            toolTipTitleItem7.Text = barMisc.Caption;
            toolTipTitleItem8.Text = bbiMiscCategory.Caption;
            toolTipTitleItem9.Text = barButtonItemDepT.Caption;
            // Traced through the gap: toolTipTitleItem11 is the tenth title set here. It takes
            // bbiMiscUnit's caption, and bbiMiscUnit receives superToolTipLoadPict in the
            // assignment block below.
            toolTipTitleItem11.Text = bbiMiscUnit.Caption;
            toolTipTitleItem12.Text = bbiMiscTransport.Caption;
            toolTipTitleItem13.Text = barButtonItemBudPRCCost.Caption;
            toolTipTitleItem14.Text = bbiMiscBrand.Caption;
            toolTipTitleItem15.Text = barButtonItemMiscDepX.Caption;
            toolTipTitleItem16.Text = barButtonItemPRTrailer.Caption;
            toolTipTitleItem17.Text = bbiCurrency.Caption;
            toolTipTitleItem18.Text = barButtonItemInventoryCommittee.Caption;
            toolTipTitleItem19.Text = bbiMiscPE.Caption;
            toolTipTitleItem20.Text = bbiMiscColor.Caption;
            toolTipTitleItem21.Text = bbiMiscSize.Caption;
            toolTipTitleItem22.Text = barButtonItemiVolProdDis.Caption;
            toolTipTitleItem23.Text = bbiMiscStockTransact.Caption;
            toolTipTitleItem24.Text = bbiMiscPressRelease.Caption;

            // Body keys follow the same order as the titles. The seventh body, toolTipItem7 for
            // barMisc, gets key 28018, and toolTipItem11 for bbiMiscUnit gets key 28022.
            toolTipItem1.Text = GetWord(28012);
            // The key 28012 appears both here for toolTipItem1 and in InitialToolTipShortkey for
            // bbiCustomerAging. The 28010 used for toolTipItem3 is likewise shared with bbiCustomerHis, so those buttons
            // show matching descriptions across the two toolbar groups.
            toolTipItem2.Text = GetWord(28014);
            toolTipItem3.Text = GetWord(28010);
            toolTipItem4.Text = GetWord(28042);
            toolTipItem5.Text = GetWord(28016);
            toolTipItem6.Text = GetWord(28024);
            toolTipItem7.Text = GetWord(28018);
            toolTipItem8.Text = GetWord(28020);
            toolTipItem9.Text = GetWord(28044);
            toolTipItem11.Text = GetWord(28022);
            // The tip for bbiMiscTransport, held in superToolTipLang, takes its body text from key
            // 30094.
            toolTipItem12.Text = GetWord(30094);
            toolTipItem13.Text = GetWord(28428);
            toolTipItem14.Text = GetWord(28256);
            toolTipItem15.Text = GetWord(28432);
            toolTipItem16.Text = GetWord(28418);
            toolTipItem17.Text = GetWord(28334);
            toolTipItem18.Text = GetWord(28292);
            toolTipItem19.Text = GetWord(28414);
            toolTipItem20.Text = GetWord(28344);
            toolTipItem21.Text = GetWord(28896);
            toolTipItem22.Text = GetWord(28756);
            toolTipItem23.Text = GetWord(28448);
            // The last body, toolTipItem24, takes key 28412. It sits in superToolTipBarItem24,
            // which goes to bbiMiscPressRelease.
            toolTipItem24.Text = GetWord(28412);
            // This block must attach each tip to the same button whose Caption filled its title
            // above. For example, the tip titled from barMisc is assigned back to barMisc. A mismatch
            // would show one button's name over another button's tip.
            barCustomerDef.SuperTip = superToolTipAdd;
            barTaxType.SuperTip = superToolTipEdit;
            barGSTRate.SuperTip = superToolTipDel;
            barCSTRate.SuperTip = superToolTipBarcodeAdd;
            barAuthorityRate.SuperTip = superToolTipGroupAdd;
            barZipCode.SuperTip = superToolTipCloseWindow;
            barMisc.SuperTip = superToolTipC;
            bbiMiscCategory.SuperTip = superToolTipScan;
            barButtonItemDepT.SuperTip = superToolTipB;
            bbiMiscUnit.SuperTip = superToolTipLoadPict;
            bbiMiscTransport.SuperTip = superToolTipLang;
            // Traced pairing: superToolTipBarSale holds the caption of barButtonItemBudPRCCost and
            // the text for key 28428, and it is attached back to barButtonItemBudPRCCost here.
            barButtonItemBudPRCCost.SuperTip = superToolTipBarSale;
            bbiMiscBrand.SuperTip = superToolTipBarSaleDel;
            barButtonItemMiscDepX.SuperTip = superToolTipBarCheck;
            barButtonItemPRTrailer.SuperTip = superToolTipBarCheckDel;
            bbiCurrency.SuperTip = superToolTipBarPrint;
            // barButtonItemInventoryCommittee gets superToolTipBarEmpty, whose title came from its
            // own caption and whose body is the text for key 28292.
            barButtonItemInventoryCommittee.SuperTip = superToolTipBarEmpty;
            bbiMiscPE.SuperTip = superToolTipBarInsert;
            bbiMiscColor.SuperTip = superToolTipBarPaste;
            bbiMiscSize.SuperTip = superToolTipBarQueryCus;
            barButtonItemiVolProdDis.SuperTip = superToolTipBarQueryBill;
            bbiMiscStockTransact.SuperTip = superToolTipBarItem23;
            // This last assignment finishes the group. Each of the 23 buttons now holds a tip
            // built in this call, and any tip it held before is replaced.
            bbiMiscPressRelease.SuperTip = superToolTipBarItem24;
        }

        /// <summary>
        /// Builds the hover tip for the single button barAccTaxThai, using the same title-plus-body layout
        /// and the ribbonFont font as the toolbar groups above.
        /// </summary>
        private void toolTipcontrolcommenshortcut()
        {
            // One tip, one title and one body are built here, following the same two-entry layout
            // as the groups above.
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();

            // The font is the same ribbonFont reference used by the toolbar groups, so this tip
            // matches them as long as ribbonFont is not replaced between calls.
            toolTipTitleItem1.Font = ribbonFont;

            // The title is added before the body, so it is entry 0 and the description is entry 1.
            superToolTip1.Items.Add(toolTipTitleItem1);

            toolTipItem1.Font = ribbonFont;
            superToolTip1.Items.Add(toolTipItem1);

            // barAccTaxThai's caption is copied at this point. Key 28404 is used only for this
            // button among the tips built in this partial class.
            toolTipTitleItem1.Text = barAccTaxThai.Caption;
            toolTipItem1.Text = GetWord(28404);

            // Assigning the tip replaces any tip already on barAccTaxThai, so repeated calls leave exactly
            // one tip on the button rather than stacking tips.
            barAccTaxThai.SuperTip = superToolTip1;
        }
        #endregion
    }
}
