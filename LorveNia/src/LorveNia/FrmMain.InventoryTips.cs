/*
 * Builds and attaches a SuperTip for each of twenty toolbar items of the form, as one pass that
 * runs in a fixed order: create the tooltip objects, give every title and help line the shared
 * ribbonFont, put the title items and help lines into their tooltips, fill titles from the items'
 * current captions and help lines from GetWord(bv.axad(n)), and only then hand each tooltip to its
 * item. The method reads the form's item fields, ribbonFont and bv, so all of them have to be set
 * up before it is called. Calling it again replaces every item's SuperTip with a newly built one.
 */
namespace LorveNia
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives twenty toolbar items a SuperTip each: a title holding the item's own caption and,
        /// for all but superToolTip18, a help line built from GetWord(bv.axad(n)). Every title and
        /// help line shares the font in ribbonFont. Captions are copied when this runs, so a caption
        /// changed later does not reach its tooltip unless this method runs again.
        /// </summary>
        private void InitInventoryToolTips()
        {
            // The numeric suffix ties a SuperToolTip to the item it is assigned to below, in this
            // order: bbiInventory, bbiInventoryBud, bbiInventoryAdj, bbiInventoryTR, iue, iuf, iug, iuh, bbiInventoryPriceG, bbiInventoryReports, bbiInventoryReportsM, iui, iuj, iuk, iul,
            // iun, ium, bbiInventoryEQ, jam, bbiInventoryBar. Title item N is filled from that same item, so keep all
            // three lists aligned when inserting or removing a button.
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            // Every item gets its own SuperToolTip instance. If one instance were assigned to two
            // buttons, any change to its Items or texts would show under both buttons.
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
            // Title item N is always added to superToolTip N, so unlike the help lines the title
            // numbering never shifts.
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
            // There are only nineteen help lines, because superToolTip18 (for bbiInventoryEQ) gets a title
            // but no body. From toolTipItem18 onward the help-line number is one lower than its
            // tooltip's number.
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
            // The font has to be set on each item separately, because the title items and the help
            // lines are separate objects and each has its own Font. If ribbonFont is null when this runs,
            // every item here receives null as its font.
            toolTipTitleItem1.Font = this.ribbonFont;
            // Titles 2 to 20 all get the same ribbonFont reference, so every title shows in the
            // same font. Assigning fonts before the texts are filled makes no difference to the
            // result, because the font and the text of an item are set independently.
            toolTipTitleItem2.Font = this.ribbonFont;
            toolTipTitleItem3.Font = this.ribbonFont;
            toolTipTitleItem4.Font = this.ribbonFont;
            toolTipTitleItem5.Font = this.ribbonFont;
            toolTipTitleItem6.Font = this.ribbonFont;
            toolTipTitleItem7.Font = this.ribbonFont;
            toolTipTitleItem8.Font = this.ribbonFont;
            toolTipTitleItem9.Font = this.ribbonFont;
            toolTipTitleItem10.Font = this.ribbonFont;
            toolTipTitleItem11.Font = this.ribbonFont;
            toolTipTitleItem12.Font = this.ribbonFont;
            toolTipTitleItem13.Font = this.ribbonFont;
            toolTipTitleItem14.Font = this.ribbonFont;
            toolTipTitleItem15.Font = this.ribbonFont;
            toolTipTitleItem16.Font = this.ribbonFont;
            toolTipTitleItem17.Font = this.ribbonFont;
            toolTipTitleItem18.Font = this.ribbonFont;
            toolTipTitleItem19.Font = this.ribbonFont;
            toolTipTitleItem20.Font = this.ribbonFont;
            // The nineteen help lines get the same ribbonFont as the titles, so each tooltip's
            // title and body match. An added help line needs its own Font line here, or it will
            // not get ribbonFont.
            toolTipItem1.Font = this.ribbonFont;
            toolTipItem2.Font = this.ribbonFont;
            toolTipItem3.Font = this.ribbonFont;
            toolTipItem4.Font = this.ribbonFont;
            toolTipItem5.Font = this.ribbonFont;
            toolTipItem6.Font = this.ribbonFont;
            toolTipItem7.Font = this.ribbonFont;
            toolTipItem8.Font = this.ribbonFont;
            toolTipItem9.Font = this.ribbonFont;
            toolTipItem10.Font = this.ribbonFont;
            toolTipItem11.Font = this.ribbonFont;
            toolTipItem12.Font = this.ribbonFont;
            toolTipItem13.Font = this.ribbonFont;
            toolTipItem14.Font = this.ribbonFont;
            toolTipItem15.Font = this.ribbonFont;
            toolTipItem16.Font = this.ribbonFont;
            toolTipItem17.Font = this.ribbonFont;
            toolTipItem18.Font = this.ribbonFont;
            toolTipItem19.Font = this.ribbonFont;
            // Each tooltip gets its title before any help line. Items.Add appends, so the title
            // stays first in Items; if this block were swapped with the next one, the help line
            // would come first in each tooltip.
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
            // For tooltips 1 to 17, help line N goes to superToolTip N. superToolTip18 is left out
            // on purpose, so it ends up with only its title item.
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
            // Here the numbering shifts: toolTipItem18 goes to superToolTip19 (jam) and
            // toolTipItem19 goes to superToolTip20 (bbiInventoryBar). Adding a help line for bbiInventoryEQ means adding
            // to superToolTip18, and the later item numbers do not need to change.
            superToolTip19.Items.Add(toolTipItem18);
            // After this line superToolTip18 holds one item and every other tooltip holds two, a
            // title and then a help line.
            superToolTip20.Items.Add(toolTipItem19);
            // Captions are read from the item fields at this moment. Each field has to be non-null
            // by now, or the method throws here, before any SuperTip has been assigned.
            toolTipTitleItem1.Text = this.bbiInventory.Caption;
            toolTipTitleItem2.Text = this.bbiInventoryBud.Caption;
            toolTipTitleItem3.Text = this.bbiInventoryAdj.Caption;
            toolTipTitleItem4.Text = this.bbiInventoryTR.Caption;
            toolTipTitleItem5.Text = this.iue.Caption;
            toolTipTitleItem6.Text = this.iuf.Caption;
            // Titles are filled out of numeric order: title 7 is set further down. The result is
            // unchanged, because each line writes a different title item, and title 7 is still
            // read from iug.
            toolTipTitleItem8.Text = this.iuh.Caption;
            toolTipTitleItem9.Text = this.bbiInventoryPriceG.Caption;
            toolTipTitleItem10.Text = this.bbiInventoryReports.Caption;
            toolTipTitleItem11.Text = this.bbiInventoryReportsM.Caption;
            toolTipTitleItem12.Text = this.iui.Caption;
            toolTipTitleItem13.Text = this.iuj.Caption;
            toolTipTitleItem14.Text = this.iuk.Caption;
            toolTipTitleItem15.Text = this.iul.Caption;
            toolTipTitleItem16.Text = this.iun.Caption;
            toolTipTitleItem17.Text = this.ium.Caption;
            toolTipTitleItem7.Text = this.iug.Caption;
            // bbiInventoryEQ still gets a title even without a help line, so its tooltip shows its
            // caption alone.
            toolTipTitleItem18.Text = this.bbiInventoryEQ.Caption;
            toolTipTitleItem19.Text = this.jam.Caption;
            toolTipTitleItem20.Text = this.bbiInventoryBar.Caption;
            // Help-line text is looked up by number through bv.axad and then passed through
            // GetWord. Item N gets the text for the Nth number in this list, so toolTipItem18 and
            // toolTipItem19 receive the 18th and 19th texts, which show up under jam and bbiInventoryBar. A
            // number moved within this list moves its text to a different button.
            toolTipItem1.Text = GetWord(bv.axad(505365));
            toolTipItem2.Text = GetWord(bv.axad(505359));
            toolTipItem3.Text = GetWord(bv.axad(505345));
            toolTipItem4.Text = GetWord(bv.axad(505403));
            toolTipItem5.Text = GetWord(bv.axad(505405));
            toolTipItem6.Text = GetWord(bv.axad(505399));
            toolTipItem7.Text = GetWord(bv.axad(505385));
            toolTipItem8.Text = GetWord(bv.axad(505379));
            toolTipItem9.Text = GetWord(bv.axad(505381));
            toolTipItem10.Text = GetWord(bv.axad(505567));
            toolTipItem11.Text = GetWord(bv.axad(505553));
            toolTipItem12.Text = GetWord(bv.axad(505547));
            toolTipItem13.Text = GetWord(bv.axad(505549));
            toolTipItem14.Text = GetWord(bv.axad(505543));
            toolTipItem15.Text = GetWord(bv.axad(505593));
            toolTipItem16.Text = GetWord(bv.axad(505587));
            toolTipItem17.Text = GetWord(bv.axad(505589));
            toolTipItem18.Text = GetWord(bv.axad(505583));
            toolTipItem19.Text = GetWord(bv.axad(505569));
            this.bbiInventory.SuperTip = superToolTip1;
            this.bbiInventoryBud.SuperTip = superToolTip2;
            this.bbiInventoryAdj.SuperTip = superToolTip3;
            this.bbiInventoryTR.SuperTip = superToolTip4;
            this.iue.SuperTip = superToolTip5;
            this.iuf.SuperTip = superToolTip6;
            this.iug.SuperTip = superToolTip7;
            this.iuh.SuperTip = superToolTip8;
            this.bbiInventoryPriceG.SuperTip = superToolTip9;
            this.bbiInventoryReports.SuperTip = superToolTip10;
            this.bbiInventoryReportsM.SuperTip = superToolTip11;
            this.iui.SuperTip = superToolTip12;
            this.iuj.SuperTip = superToolTip13;
            this.iuk.SuperTip = superToolTip14;
            this.iul.SuperTip = superToolTip15;
            this.iun.SuperTip = superToolTip16;
            this.ium.SuperTip = superToolTip17;
            this.bbiInventoryEQ.SuperTip = superToolTip18;
            this.jam.SuperTip = superToolTip19;
            // This is the last assignment. After it, all twenty items point to tooltips built in
            // this call, and any SuperTip they held before is replaced.
            this.bbiInventoryBar.SuperTip = superToolTip20;
        }
    }
}
