/*
 * Builds the hover tips for the main form's SuperTipButton controls in one pass.
 * InitializeToolTips creates SuperToolTip containers with their title and body items and gives
 * every item the shared TipFont. It then adds each title ahead of its body, fills in the text, and
 * finally attaches the containers through the buttons' SuperTip properties. Text comes from two
 * sources. Most strings are numeric keys resolved by StringTable.Lookup and usually passed on to
 * LookupString; for a group of buttons the title is the button's own Caption. TipFont and the
 * captions are read once, so the tips show the values those fields hold at the moment of the call
 * and miss any later change.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Repository;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Digital;


public partial class MainForm : Form
{
    /// <summary>
    /// Takes no arguments and returns nothing; everything it needs comes from form fields (TipFont,
    /// the SuperTipButton controls, StringTable and LookupString). It works only through those
    /// fields and local objects. Each call builds new tip objects and assigns them to the same
    /// SuperTip properties, so a second call replaces the earlier tips on those buttons rather than
    /// adding to them.
    /// </summary>
    private void InitializeToolTips()
    {
        // Thirty containers are declared here. Their numeric suffixes are not contiguous (11–16,
        // 55, 120–133, 156–157, 176–182) and do not match the suffixes of the title or body items.
        // Read the pairings from the Items.Add lines below rather than guessing them from the
        // names.
        DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip55 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip120 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip121 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip122 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip123 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip124 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip125 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip126 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip127 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip128 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip129 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip130 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip131 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip132 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip133 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip156 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip157 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip176 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip177 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip178 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip179 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip180 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip181 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superToolTip182 = new DevExpress.Utils.SuperToolTip();
        // Thirty title items, one per container. Suffixes 11–16 and 55 match their containers.
        // Suffixes 150–172 go into containers 120–133, 156–157 and 176–182 in that order. For
        // example, title 150 goes into container 120, and title 164 into container 156.
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem55 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem150 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem151 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem152 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem153 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem154 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem155 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem156 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem157 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem158 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem159 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem160 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem161 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem162 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem163 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem164 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem165 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem166 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem167 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem168 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem169 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem170 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem171 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem172 = new DevExpress.Utils.ToolTipTitleItem();
        // Twenty-nine body items, numbered 31–59, one fewer than the containers. They are handed
        // out in container order starting at container 11, so the last container in that order,
        // 182, gets a title and no body.
        DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem40 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem41 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem42 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem43 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem44 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem45 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem46 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem47 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem48 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem49 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem50 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem51 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem52 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem53 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem54 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem55 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem56 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem57 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem58 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem toolTipItem59 = new DevExpress.Utils.ToolTipItem();



        // Every title item gets the same TipFont reference before it is placed in a container. The
        // field is read only here, so assigning a different Font to TipFont afterwards leaves
        // these items on the one read now.
        toolTipTitleItem11.Font = TipFont;
        toolTipTitleItem12.Font = TipFont;
        toolTipTitleItem13.Font = TipFont;
        toolTipTitleItem14.Font = TipFont;
        toolTipTitleItem15.Font = TipFont;
        toolTipTitleItem16.Font = TipFont;
        toolTipTitleItem55.Font = TipFont;
        toolTipTitleItem150.Font = TipFont;
        toolTipTitleItem151.Font = TipFont;
        toolTipTitleItem152.Font = TipFont;
        toolTipTitleItem153.Font = TipFont;
        toolTipTitleItem154.Font = TipFont;
        toolTipTitleItem155.Font = TipFont;
        toolTipTitleItem156.Font = TipFont;
        toolTipTitleItem157.Font = TipFont;
        toolTipTitleItem158.Font = TipFont;
        toolTipTitleItem159.Font = TipFont;
        toolTipTitleItem160.Font = TipFont;
        toolTipTitleItem161.Font = TipFont;
        toolTipTitleItem162.Font = TipFont;
        toolTipTitleItem163.Font = TipFont;
        toolTipTitleItem164.Font = TipFont;
        toolTipTitleItem165.Font = TipFont;
        toolTipTitleItem166.Font = TipFont;
        toolTipTitleItem167.Font = TipFont;
        toolTipTitleItem168.Font = TipFont;
        toolTipTitleItem169.Font = TipFont;
        toolTipTitleItem170.Font = TipFont;
        toolTipTitleItem171.Font = TipFont;
        toolTipTitleItem172.Font = TipFont;
        // Body items take the same TipFont as the titles, so one field controls the typeface of
        // every tip built in this method.
        toolTipItem31.Font = TipFont;
        toolTipItem32.Font = TipFont;
        toolTipItem33.Font = TipFont;
        toolTipItem34.Font = TipFont;
        toolTipItem35.Font = TipFont;
        toolTipItem36.Font = TipFont;
        toolTipItem37.Font = TipFont;
        toolTipItem38.Font = TipFont;
        toolTipItem39.Font = TipFont;
        toolTipItem40.Font = TipFont;
        toolTipItem41.Font = TipFont;
        toolTipItem42.Font = TipFont;
        toolTipItem43.Font = TipFont;
        toolTipItem44.Font = TipFont;
        toolTipItem45.Font = TipFont;
        toolTipItem46.Font = TipFont;
        toolTipItem47.Font = TipFont;
        toolTipItem48.Font = TipFont;
        toolTipItem49.Font = TipFont;
        toolTipItem50.Font = TipFont;
        toolTipItem51.Font = TipFont;
        toolTipItem52.Font = TipFont;
        toolTipItem53.Font = TipFont;
        toolTipItem54.Font = TipFont;
        toolTipItem55.Font = TipFont;
        toolTipItem56.Font = TipFont;
        toolTipItem57.Font = TipFont;
        toolTipItem58.Font = TipFont;
        toolTipItem59.Font = TipFont;
        // All titles are added before any body item, and a SuperToolTip lays out its Items in
        // collection order. As a result each tip shows its heading above its text. Moving the
        // body-item Add calls ahead of these lines would put the text above the heading.
        superToolTip11.Items.Add(toolTipTitleItem11);
        superToolTip12.Items.Add(toolTipTitleItem12);
        superToolTip13.Items.Add(toolTipTitleItem13);
        superToolTip14.Items.Add(toolTipTitleItem14);
        superToolTip15.Items.Add(toolTipTitleItem15);
        superToolTip16.Items.Add(toolTipTitleItem16);
        superToolTip55.Items.Add(toolTipTitleItem55);
        // From here the title suffix runs thirty ahead of the container suffix: container 120
        // takes title 150, and container 133 takes title 163.
        superToolTip120.Items.Add(toolTipTitleItem150);
        superToolTip121.Items.Add(toolTipTitleItem151);
        superToolTip122.Items.Add(toolTipTitleItem152);
        superToolTip123.Items.Add(toolTipTitleItem153);
        superToolTip124.Items.Add(toolTipTitleItem154);
        superToolTip125.Items.Add(toolTipTitleItem155);
        superToolTip126.Items.Add(toolTipTitleItem156);
        superToolTip127.Items.Add(toolTipTitleItem157);
        superToolTip128.Items.Add(toolTipTitleItem158);
        superToolTip129.Items.Add(toolTipTitleItem159);
        superToolTip130.Items.Add(toolTipTitleItem160);
        superToolTip131.Items.Add(toolTipTitleItem161);
        superToolTip132.Items.Add(toolTipTitleItem162);
        superToolTip133.Items.Add(toolTipTitleItem163);
        // The pairing jumps here. Containers 156 and 157 take titles 164 and 165, and then
        // containers 176 through 182 take titles 166 through 172.
        superToolTip156.Items.Add(toolTipTitleItem164);
        superToolTip157.Items.Add(toolTipTitleItem165);
        superToolTip176.Items.Add(toolTipTitleItem166);
        superToolTip177.Items.Add(toolTipTitleItem167);
        superToolTip178.Items.Add(toolTipTitleItem168);
        superToolTip179.Items.Add(toolTipTitleItem169);
        superToolTip180.Items.Add(toolTipTitleItem170);
        superToolTip181.Items.Add(toolTipTitleItem171);
        superToolTip182.Items.Add(toolTipTitleItem172);
        // Body items follow the same container order as the titles, from item 31 into container 11
        // through item 59 into container 181. Container 182 is not in this list, so it keeps only
        // its title.
        superToolTip11.Items.Add(toolTipItem31);
        superToolTip12.Items.Add(toolTipItem32);
        superToolTip13.Items.Add(toolTipItem33);
        superToolTip14.Items.Add(toolTipItem34);
        superToolTip15.Items.Add(toolTipItem35);
        superToolTip16.Items.Add(toolTipItem36);
        superToolTip55.Items.Add(toolTipItem37);
        superToolTip120.Items.Add(toolTipItem38);
        superToolTip121.Items.Add(toolTipItem39);
        superToolTip122.Items.Add(toolTipItem40);
        superToolTip123.Items.Add(toolTipItem41);
        superToolTip124.Items.Add(toolTipItem42);
        superToolTip125.Items.Add(toolTipItem43);
        superToolTip126.Items.Add(toolTipItem44);
        superToolTip127.Items.Add(toolTipItem45);
        superToolTip128.Items.Add(toolTipItem46);
        superToolTip129.Items.Add(toolTipItem47);
        superToolTip130.Items.Add(toolTipItem48);
        superToolTip131.Items.Add(toolTipItem49);
        superToolTip132.Items.Add(toolTipItem50);
        superToolTip133.Items.Add(toolTipItem51);
        // Items 52 and 53 go into containers 156 and 157; items 54–59 then go into containers
        // 176–181.
        superToolTip156.Items.Add(toolTipItem52);
        superToolTip157.Items.Add(toolTipItem53);
        superToolTip176.Items.Add(toolTipItem54);
        superToolTip177.Items.Add(toolTipItem55);
        superToolTip178.Items.Add(toolTipItem56);
        superToolTip179.Items.Add(toolTipItem57);
        superToolTip180.Items.Add(toolTipItem58);
        superToolTip181.Items.Add(toolTipItem59);
        // For these twelve tips the title is the Caption of the same button the tip is attached to
        // at the end. For example, title 160 sits in container 130, and container 130 goes to
        // SuperTipButton16, so the heading matches the button label. The Caption string is copied
        // at this point, so renaming the button later leaves the old heading on the tip.
        toolTipTitleItem160.Text = SuperTipButton16.Caption;
        toolTipTitleItem161.Text = SuperTipButton17.Caption;
        toolTipTitleItem163.Text = SuperTipButton18.Caption;
        toolTipTitleItem164.Text = SuperTipButton19.Caption;
        toolTipTitleItem165.Text = SuperTipButton20.Caption;
        toolTipTitleItem166.Text = SuperTipButton25.Caption;
        toolTipTitleItem167.Text = SuperTipButton28.Caption;
        toolTipTitleItem168.Text = SuperTipButton21.Caption;
        toolTipTitleItem169.Text = SuperTipButton22.Caption;
        toolTipTitleItem170.Text = SuperTipButton23.Caption;
        toolTipTitleItem171.Text = SuperTipButton26.Caption;
        toolTipTitleItem172.Text = SuperTipButton24.Caption;
        // Body texts for the caption-titled group come from the string table. Each numeric key is
        // resolved by StringTable.Lookup, and the result is passed to LookupString, which sets the
        // final text. Edit the wording through the table entries rather than by changing these
        // keys. For example, item 48 gets key 1673937 and ends up under SuperTipButton16's
        // caption.
        toolTipItem48.Text = LookupString(StringTable.Lookup(1673937));
        toolTipItem49.Text = LookupString(StringTable.Lookup(1673943));
        toolTipItem50.Text = LookupString(StringTable.Lookup(1673949));
        toolTipItem51.Text = LookupString(StringTable.Lookup(1674019));
        toolTipItem52.Text = LookupString(StringTable.Lookup(1674025));
        toolTipItem53.Text = LookupString(StringTable.Lookup(1674031));
        toolTipItem54.Text = LookupString(StringTable.Lookup(1674037));
        toolTipItem55.Text = LookupString(StringTable.Lookup(1674043));
        toolTipItem56.Text = LookupString(StringTable.Lookup(1673985));
        toolTipItem57.Text = LookupString(StringTable.Lookup(1673991));
        toolTipItem58.Text = LookupString(StringTable.Lookup(1673997));
        toolTipItem59.Text = LookupString(StringTable.Lookup(1674003));
        // Titles that do not come from a caption use the same two-step lookup, so the title and
        // body of those tips are both table driven.
        toolTipTitleItem11.Text = LookupString(StringTable.Lookup(1674009));
        toolTipTitleItem12.Text = LookupString(StringTable.Lookup(1674015));
        toolTipTitleItem13.Text = LookupString(StringTable.Lookup(1674085));
        toolTipTitleItem14.Text = LookupString(StringTable.Lookup(1674091));
        toolTipTitleItem15.Text = LookupString(StringTable.Lookup(1674097));
        toolTipTitleItem16.Text = LookupString(StringTable.Lookup(1674103));
        toolTipTitleItem55.Text = LookupString(StringTable.Lookup(1674109));
        // Titles 150–159 belong to containers 120–129. These containers go to SuperTipButton08
        // through SuperTipButton15 and then to SuperTipButton27 and SuperTipButton29.
        toolTipTitleItem150.Text = LookupString(StringTable.Lookup(1674051));
        toolTipTitleItem151.Text = LookupString(StringTable.Lookup(1674057));
        toolTipTitleItem152.Text = LookupString(StringTable.Lookup(1375917));
        toolTipTitleItem153.Text = LookupString(StringTable.Lookup(1375923));
        toolTipTitleItem154.Text = LookupString(StringTable.Lookup(1674063));
        toolTipTitleItem155.Text = LookupString(StringTable.Lookup(1674069));
        toolTipTitleItem156.Text = LookupString(StringTable.Lookup(1674075));
        toolTipTitleItem157.Text = LookupString(StringTable.Lookup(1674145));
        // Title 158 takes the StringTable.Lookup result directly, without the LookupString step
        // its neighbours use, so its text appears exactly as the table returns it.
        toolTipTitleItem158.Text = StringTable.Lookup(1674151);
        toolTipTitleItem159.Text = LookupString(StringTable.Lookup(1674160));
        toolTipItem31.Text = LookupString(StringTable.Lookup(1674166));
        toolTipItem32.Text = LookupString(StringTable.Lookup(1674172));
        toolTipItem33.Text = LookupString(StringTable.Lookup(1674114));
        toolTipItem34.Text = LookupString(StringTable.Lookup(1674120));
        toolTipItem35.Text = LookupString(StringTable.Lookup(1674126));
        toolTipItem36.Text = LookupString(StringTable.Lookup(1674132));
        toolTipItem37.Text = LookupString(StringTable.Lookup(1674138));
        toolTipItem38.Text = LookupString(StringTable.Lookup(1674208));
        toolTipItem39.Text = LookupString(StringTable.Lookup(1674214));
        toolTipItem40.Text = LookupString(StringTable.Lookup(1674220));
        toolTipItem41.Text = LookupString(StringTable.Lookup(1674226));
        toolTipItem42.Text = LookupString(StringTable.Lookup(1674232));
        toolTipItem43.Text = LookupString(StringTable.Lookup(1674238));
        toolTipItem44.Text = LookupString(StringTable.Lookup(1674180));
        toolTipItem45.Text = LookupString(StringTable.Lookup(1674186));
        // Body item 46 goes into the same container as title 158. That is container 128, attached
        // to SuperTipButton27, so both parts of that one tip skip the LookupString step.
        toolTipItem46.Text = StringTable.Lookup(1674192);
        toolTipItem47.Text = LookupString(StringTable.Lookup(1673250));
        // Button numbers and container numbers do not run in step. For example, SuperTipButton08
        // receives container 120. Its title is item 150, from key 1674051, and its body is item
        // 38, from key 1674208.
        SuperTipButton01.SuperTip = superToolTip11;
        SuperTipButton02.SuperTip = superToolTip12;
        SuperTipButton03.SuperTip = superToolTip13;
        SuperTipButton04.SuperTip = superToolTip14;
        SuperTipButton05.SuperTip = superToolTip15;
        SuperTipButton06.SuperTip = superToolTip16;
        SuperTipButton07.SuperTip = superToolTip55;
        SuperTipButton08.SuperTip = superToolTip120;
        SuperTipButton09.SuperTip = superToolTip121;
        SuperTipButton10.SuperTip = superToolTip122;
        SuperTipButton11.SuperTip = superToolTip123;
        SuperTipButton12.SuperTip = superToolTip124;
        SuperTipButton13.SuperTip = superToolTip125;
        SuperTipButton14.SuperTip = superToolTip126;
        SuperTipButton15.SuperTip = superToolTip127;
        // SuperTipButton27 and SuperTipButton29 are attached between buttons 15 and 16 and take
        // containers 128 and 129. Both parts of these two tips come from the string table, whereas
        // buttons 16 onward use their captions as titles.
        SuperTipButton27.SuperTip = superToolTip128;
        SuperTipButton29.SuperTip = superToolTip129;
        SuperTipButton16.SuperTip = superToolTip130;
        SuperTipButton17.SuperTip = superToolTip131;
        // SuperTipButton18 receives container 133. That container holds title 163, set from this
        // button's Caption above, and body item 51, from key 1674019.
        SuperTipButton18.SuperTip = superToolTip133;
        SuperTipButton19.SuperTip = superToolTip156;
        SuperTipButton20.SuperTip = superToolTip157;
        // From here the button order switches to 25, 28, 21, 22, 23, 26, 24. Each one still
        // receives the container whose title was copied from its own Caption.
        SuperTipButton25.SuperTip = superToolTip176;
        SuperTipButton28.SuperTip = superToolTip177;
        SuperTipButton21.SuperTip = superToolTip178;
        SuperTipButton22.SuperTip = superToolTip179;
        SuperTipButton23.SuperTip = superToolTip180;
        SuperTipButton26.SuperTip = superToolTip181;
        // SuperTipButton24 receives container 182. That container holds only its Caption title and
        // no body item, so its tip shows a heading with no text beneath it.
        SuperTipButton24.SuperTip = superToolTip182;

    }


}
