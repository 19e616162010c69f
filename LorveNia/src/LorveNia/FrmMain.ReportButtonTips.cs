/*
 * Builds and attaches rich tooltips for thirty ribbon bar buttons of the main form, slot by slot.
 * Each numbered slot pairs one SuperToolTip with one title item and, for slots 1 to 29, one body
 * item. Every item gets the form's ribbonFont. Titles 1 to 17 and all body texts come from GetWord
 * with a numeric code, while titles 18 to 30 reuse the caption of the button that receives that
 * slot's tooltip. The method relies on every button field named here, on ribbonFont and on GetWord
 * already being usable when it runs, and each call replaces the buttons' SuperTip with freshly
 * built objects.
 */
using System.Drawing;
using System.Windows.Forms;
using SD = System.Drawing;


using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Data;

namespace LorveNia
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works in numbered slots: slot N is made from superToolTipN, toolTipTitleItemN and
        /// toolTipItemN, and the last block attaches superToolTipN to one button. For example, slot
        /// 20 gets its title from bbiNewCompany.Caption and its body from GetWord("6213"), then
        /// goes to bbiNewCompany. Each button field is read, either for its Caption or for its
        /// SuperTip, so any of them that is still null throws a NullReferenceException partway
        /// through, leaving earlier buttons updated and later ones not.
        /// </summary>
        private void setBlocknameToolTips()
        {
            // Thirty tooltip containers, one per button that gets a tooltip at the end of the
            // method; the number in each name is the slot that ties it to its title, its body and
            // its button.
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
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            // Thirty title items, one per tooltip; each becomes the first entry in its tooltip
            // because titles are added before bodies further down.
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            // Only twenty-nine body items are created, so slot 30 has no body and its tooltip
            // shows just a title; adding a body to slot 30 means declaring toolTipItem30 here and
            // repeating it in the font, add and text blocks.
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
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();

            // All thirty titles use the same ribbonFont value, so the tooltip titles match in font
            // whatever that field holds when this method runs.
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
            toolTipTitleItem28.Font = ribbonFont;
            toolTipTitleItem29.Font = ribbonFont;
            toolTipTitleItem30.Font = ribbonFont;
            // The twenty-nine body items get the same ribbonFont as the titles, so title and body
            // in one tooltip differ only by what DevExpress does for each item kind.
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
            toolTipItem28.Font = ribbonFont;
            toolTipItem29.Font = ribbonFont;

            // Titles go into each tooltip's Items collection before the bodies, which puts the
            // title at the top of each tooltip; swapping this block with the next would put the
            // body text above the title.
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
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip30.Items.Add(toolTipTitleItem30);
            // Body items follow their titles in slots 1 to 29; superToolTip30 gets nothing here,
            // which is why it keeps only its title.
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
            superToolTip28.Items.Add(toolTipItem28);
            superToolTip29.Items.Add(toolTipItem29);
            // For slots 18 to 30 the title is the caption of the very button that receives that
            // slot's tooltip below, e.g. slot 23 takes ita.Caption and ita is given
            // superToolTip23. The caption is read once, at call time, so a caption changed later
            // shows the old text in the tooltip until this method runs again.
            toolTipTitleItem18.Text = ist.Caption;
            toolTipTitleItem19.Text = rBBtnSetting.Caption;
            toolTipTitleItem20.Text = bbiNewCompany.Caption;
            toolTipTitleItem21.Text = rBBtBackup.Caption;
            toolTipTitleItem22.Text = rBBRestore.Caption;
            toolTipTitleItem23.Text = ita.Caption;
            toolTipTitleItem24.Text = bbiImportExcel.Caption;
            toolTipTitleItem25.Text = bbiAccUpdate.Caption;
            toolTipTitleItem26.Text = bbiUserSetting.Caption;
            toolTipTitleItem27.Text = bbiFileChangeCode.Caption;
            toolTipTitleItem28.Text = bbiSelectCompany.Caption;
            toolTipTitleItem29.Text = jax.Caption;
            toolTipTitleItem30.Text = ivq.Caption;

            // Body texts for slots 18 to 29 come from GetWord codes; the code for each slot is
            // fixed here, so moving a button to another slot means moving its code along with it.
            // Slot 30 has no body, so no code follows for it.
            toolTipItem18.Text = GetWord("6209");
            toolTipItem19.Text = GetWord("6211");
            toolTipItem20.Text = GetWord("6213");
            toolTipItem21.Text = GetWord("6207");
            toolTipItem22.Text = GetWord("6124");
            toolTipItem23.Text = GetWord("6118");
            toolTipItem24.Text = GetWord("6120");
            toolTipItem25.Text = GetWord("6114");
            toolTipItem26.Text = GetWord("6100");
            toolTipItem27.Text = GetWord("6158");
            toolTipItem28.Text = GetWord("6160");
            toolTipItem29.Text = GetWord("6154");
            // Titles for slots 1 to 17 are not taken from button captions but from GetWord codes,
            // so they can differ from the captions shown on those buttons. For example, slot 1
            // gets its title from GetWord("6140") and is attached to rBBToolAdd.
            toolTipTitleItem1.Text = GetWord("6140");
            toolTipTitleItem2.Text = GetWord("6134");
            toolTipTitleItem3.Text = GetWord("6136");
            toolTipTitleItem4.Text = GetWord("6322");
            toolTipTitleItem5.Text = GetWord("6308");
            toolTipTitleItem6.Text = GetWord("6302");
            toolTipTitleItem7.Text = GetWord("6304");
            toolTipTitleItem8.Text = GetWord("6298");
            toolTipTitleItem9.Text = GetWord("6348");
            toolTipTitleItem10.Text = GetWord("6342");
            toolTipTitleItem11.Text = GetWord("6344");
            toolTipTitleItem12.Text = GetWord("6338");
            toolTipTitleItem13.Text = GetWord("6324");
            toolTipTitleItem14.Text = GetWord("6254");
            toolTipTitleItem15.Text = GetWord("6256");
            toolTipTitleItem16.Text = GetWord("6250");
            toolTipTitleItem17.Text = GetWord("6241");
            // Body texts for slots 1 to 17 also come from GetWord codes; slot 1 gets its body from
            // GetWord("6235"), so rBBToolAdd ends up with title "6140" text above body "6235"
            // text.
            toolTipItem1.Text = GetWord("6235");
            toolTipItem2.Text = GetWord("6285");
            toolTipItem3.Text = GetWord("6279");
            toolTipItem4.Text = GetWord("6281");
            toolTipItem5.Text = GetWord("6275");
            toolTipItem6.Text = GetWord("6261");
            toolTipItem7.Text = GetWord("5935");
            toolTipItem8.Text = GetWord("5937");
            toolTipItem9.Text = GetWord("5931");
            toolTipItem10.Text = GetWord("5917");
            toolTipItem11.Text = GetWord("5911");
            toolTipItem12.Text = GetWord("5913");
            toolTipItem13.Text = GetWord("5971");
            toolTipItem14.Text = GetWord("5957");
            toolTipItem15.Text = GetWord("5951");
            toolTipItem16.Text = GetWord("5953");
            toolTipItem17.Text = GetWord("5863");
            // Each tooltip is attached here, which is the only place where a slot is bound to a
            // button; the slot number on the left of each pair must match the one used in the text
            // blocks above, or a button shows another button's tooltip.
            rBBToolAdd.SuperTip = superToolTip1;
            rBBToolRestore.SuperTip = superToolTip2;
            rBBToolSave.SuperTip = superToolTip3;
            rBBToolDelete.SuperTip = superToolTip4;
            // isi takes slot 5, whose title and body come from GetWord("6308") and
            // GetWord("6275").
            isi.SuperTip = superToolTip5;
            // The four move buttons take slots 6 to 9 in first, previous, next and last order,
            // with titles from GetWord("6302"), "6304", "6298" and "6348".
            rBBToolMoveFirst.SuperTip = superToolTip6;
            rBBtoolMovePrevious.SuperTip = superToolTip7;
            rBBtoolMoveNext.SuperTip = superToolTip8;
            rBBToolMoveLast.SuperTip = superToolTip9;
            // Slots 10 and 11 go to the two recurring buttons, and slots 12 and 13 go to print and
            // preview, all with titles from GetWord codes rather than from the buttons' captions.
            rBBToolRecurringSave.SuperTip = superToolTip10;
            rBBToolRecurringUse.SuperTip = superToolTip11;
            rBBToolPrint.SuperTip = superToolTip12;
            rBBToolPreview.SuperTip = superToolTip13;
            // Report edit and report delete take slots 14 and 15; their titles come from
            // GetWord("6254") and GetWord("6256").
            rBBToolReportEdit.SuperTip = superToolTip14;
            rBBToolReportDelete.SuperTip = superToolTip15;
            // rBBToolExcel and rBBToolAttach sit between rBBToolReportDelete and ist.
            // Each line pairs a specific button with a specific tooltip number, so keep this line
            // order in step with the numbering above when adding or removing a button.
            rBBToolExcel.SuperTip = superToolTip16;
            // rBBToolAttach closes the range of slots whose titles come from GetWord; from the
            // next line on, every title was copied from the same button's caption.
            rBBToolAttach.SuperTip = superToolTip17;
            // ist takes slot 18, whose title was set from ist.Caption and whose body comes from
            // GetWord("6209"), so title and target button agree by construction.
            ist.SuperTip = superToolTip18;
            rBBtnSetting.SuperTip = superToolTip19;
            // Slots 20 to 22 go to bbiNewCompany, rBBtBackup and rBBRestore, each titled with its
            // own caption and bodies from GetWord("6213"), "6207" and "6124".
            bbiNewCompany.SuperTip = superToolTip20;
            rBBtBackup.SuperTip = superToolTip21;
            rBBRestore.SuperTip = superToolTip22;
            ita.SuperTip = superToolTip23;
            // Slots 24 to 28 follow the same caption-as-title pattern for bbiImportExcel,
            // bbiAccUpdate, bbiUserSetting, bbiFileChangeCode and bbiSelectCompany.
            bbiImportExcel.SuperTip = superToolTip24;
            bbiAccUpdate.SuperTip = superToolTip25;
            bbiUserSetting.SuperTip = superToolTip26;
            bbiFileChangeCode.SuperTip = superToolTip27;
            bbiSelectCompany.SuperTip = superToolTip28;
            // jax takes slot 29, the last slot with a body, from GetWord("6154").
            jax.SuperTip = superToolTip29;
            // ivq takes slot 30, so its tooltip shows only ivq's caption as a title with no body
            // line beneath it.
            ivq.SuperTip = superToolTip30;
        }
    }
}
