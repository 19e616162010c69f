/*
 * Builds DevExpress SuperToolTip popups for the form's toolbar buttons, each holding a title item
 * and a body item drawn in the shared TipFont. Three methods split the 35 button fields into
 * groups of 20, 9 and 6, and between them every declared button gets exactly one tooltip. Each
 * method runs the same passes: create all tooltips and items, set fonts, add titles, add bodies,
 * copy each title from its button's Caption, and fill each body with
 * LookupString(StringTable.Lookup(key)). Each tooltip is then attached to its button's SuperTip.
 * The buttons and TipFont are read directly, so they must already be set when any of these methods
 * runs.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;


public partial class MainForm : Form {

    /// <summary>
    /// One Font reference is assigned to every title and body item in all three methods. It is read
    /// when each method runs, so it must already hold the wanted font by then. Replacing the field
    /// afterwards does not reach items that were already built.
    /// </summary>
    private Font TipFont;



    /// <summary>
    /// These buttons are only read in this file. Their Caption supplies a tooltip title and their
    /// SuperTip receives the finished tooltip. Each must be assigned before the methods below run,
    /// or the first Caption read throws a NullReferenceException.
    /// </summary>
    private BarButtonItem ToolbarButton01;

    private BarButtonItem ToolbarButton02;

    private BarButtonItem ToolbarButton03;

    private BarButtonItem ToolbarButton04;

    private BarButtonItem ToolbarButton05;

    private BarButtonItem ToolbarButton06;

    private BarButtonItem ToolbarButton07;

    private BarButtonItem ToolbarButton08;

    private BarButtonItem ToolbarButton09;

    /// <summary>
    /// Buttons are matched by field name, not by declaration position. For example,
    /// ToolbarButton102 is served by index 05 in ConfigureFirstToolTips.
    /// </summary>
    private BarButtonItem ToolbarButton102;

    private BarButtonItem ToolbarButton112;

    private BarButtonItem ToolbarButton122;

    private BarButtonItem ToolbarButton132;

    private BarButtonItem ToolbarButton14;

    private BarButtonItem ToolbarButton152;

    private BarButtonItem ToolbarButton162;

    private BarButtonItem ToolbarButton172;

    private BarButtonItem ToolbarButton182;

    private BarButtonItem ToolbarButton192;

    private BarButtonItem ToolbarButton202;

    private BarButtonItem ToolbarButton212;

    private BarButtonItem ToolbarButton22;

    private BarButtonItem ToolbarButton23;

    private BarButtonItem ToolbarButton24;

    private BarButtonItem ToolbarButton25;

    private BarButtonItem ToolbarButton26;

    private BarButtonItem ToolbarButton27;

    private BarButtonItem ToolbarButton28;

    private BarButtonItem ToolbarButton29;

    private BarButtonItem ToolbarButton30;

    private BarButtonItem ToolbarButton31;

    private BarButtonItem ToolbarButton32;

    private BarButtonItem ToolbarButton33;

    private BarButtonItem ToolbarButton34;

    private BarButtonItem ToolbarButton35;

    /// <summary>
    /// Gives 20 buttons a two-item tooltip. Index NN ties together superTipNN, titleItemNN and
    /// textItemNN, plus one button that supplies the caption and receives the tooltip. Calling the
    /// method again builds fresh tooltips and replaces the ones each button holds.
    /// </summary>
    private void ConfigureFirstToolTips()
    {
        // One new SuperToolTip per button, with none shared. Editing one button's tooltip later
        // leaves the others unchanged.
        DevExpress.Utils.SuperToolTip superTip01 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip02 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip03 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip04 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip05 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip06 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip07 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip08 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip09 = new DevExpress.Utils.SuperToolTip();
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
        // One title item per tooltip, matched by its two-digit index.
        DevExpress.Utils.ToolTipTitleItem titleItem01 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem02 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem03 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem04 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem05 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem06 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem07 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem08 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem09 = new DevExpress.Utils.ToolTipTitleItem();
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
        // One body item per tooltip, matched by its two-digit index.
        DevExpress.Utils.ToolTipItem textItem01 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem02 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem03 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem04 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem05 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem06 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem07 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem08 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem09 = new DevExpress.Utils.ToolTipItem();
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
        // Fonts are set on every item before any item is added or filled. The order within this
        // pass does not matter because each line touches a different item.
        titleItem01.Font = TipFont;
        titleItem02.Font = TipFont;
        titleItem03.Font = TipFont;
        titleItem04.Font = TipFont;
        titleItem05.Font = TipFont;
        titleItem06.Font = TipFont;
        titleItem07.Font = TipFont;
        titleItem08.Font = TipFont;
        titleItem09.Font = TipFont;
        titleItem10.Font = TipFont;
        titleItem11.Font = TipFont;
        titleItem12.Font = TipFont;
        titleItem13.Font = TipFont;
        titleItem14.Font = TipFont;
        titleItem15.Font = TipFont;
        titleItem16.Font = TipFont;
        titleItem17.Font = TipFont;
        titleItem18.Font = TipFont;
        titleItem19.Font = TipFont;
        titleItem20.Font = TipFont;
        textItem01.Font = TipFont;
        textItem02.Font = TipFont;
        textItem03.Font = TipFont;
        textItem04.Font = TipFont;
        textItem05.Font = TipFont;
        textItem06.Font = TipFont;
        textItem07.Font = TipFont;
        textItem08.Font = TipFont;
        textItem09.Font = TipFont;
        textItem10.Font = TipFont;
        textItem11.Font = TipFont;
        textItem12.Font = TipFont;
        textItem13.Font = TipFont;
        textItem14.Font = TipFont;
        textItem15.Font = TipFont;
        textItem16.Font = TipFont;
        textItem17.Font = TipFont;
        textItem18.Font = TipFont;
        textItem19.Font = TipFont;
        textItem20.Font = TipFont;
        // All titles are added in a pass before any body. As a result, each tooltip's Items holds
        // its title first and its body second, and merging or reordering these passes would change
        // that order.
        superTip01.Items.Add(titleItem01);
        superTip02.Items.Add(titleItem02);
        superTip03.Items.Add(titleItem03);
        superTip04.Items.Add(titleItem04);
        superTip05.Items.Add(titleItem05);
        superTip06.Items.Add(titleItem06);
        superTip07.Items.Add(titleItem07);
        superTip08.Items.Add(titleItem08);
        superTip09.Items.Add(titleItem09);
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
        superTip01.Items.Add(textItem01);
        superTip02.Items.Add(textItem02);
        superTip03.Items.Add(textItem03);
        superTip04.Items.Add(textItem04);
        superTip05.Items.Add(textItem05);
        superTip06.Items.Add(textItem06);
        superTip07.Items.Add(textItem07);
        superTip08.Items.Add(textItem08);
        superTip09.Items.Add(textItem09);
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
        // Each title copies its button's Caption string as it stands at call time. Strings are
        // immutable, so a caption changed later is not reflected in the tooltip title.
        titleItem01.Text = ToolbarButton01.Caption;
        titleItem02.Text = ToolbarButton02.Caption;
        // Index 03 pairs with ToolbarButton05, not ToolbarButton03. This title and the SuperTip
        // assignment for ToolbarButton05 below both use index 03, and ToolbarButton03 is served by
        // index 18. Any edit must keep the caption source and the SuperTip target on the same
        // index.
        titleItem03.Text = ToolbarButton05.Caption;
        titleItem04.Text = ToolbarButton06.Caption;
        titleItem05.Text = ToolbarButton102.Caption;
        titleItem06.Text = ToolbarButton122.Caption;
        titleItem07.Text = ToolbarButton112.Caption;
        titleItem08.Text = ToolbarButton132.Caption;
        titleItem09.Text = ToolbarButton09.Caption;
        titleItem10.Text = ToolbarButton14.Caption;
        titleItem11.Text = ToolbarButton152.Caption;
        titleItem12.Text = ToolbarButton162.Caption;
        titleItem13.Text = ToolbarButton172.Caption;
        titleItem14.Text = ToolbarButton182.Caption;
        titleItem15.Text = ToolbarButton192.Caption;
        titleItem16.Text = ToolbarButton08.Caption;
        titleItem17.Text = ToolbarButton04.Caption;
        titleItem18.Text = ToolbarButton03.Caption;
        titleItem19.Text = ToolbarButton07.Caption;
        titleItem20.Text = ToolbarButton34.Caption;
        // Each body text is whatever LookupString returns for the value StringTable.Lookup gives
        // back for the integer key. The keys are opaque here, and each one belongs to the tooltip
        // with the same index.
        textItem01.Text = LookupString(StringTable.Lookup(1673677));
        textItem02.Text = LookupString(StringTable.Lookup(1673683));
        textItem03.Text = LookupString(StringTable.Lookup(1673689));
        textItem04.Text = LookupString(StringTable.Lookup(1673695));
        textItem05.Text = LookupString(StringTable.Lookup(1672741));
        // The same key, 1673246, is passed twice more in ConfigureThirdToolTips, for indexes 03
        // and 06.
        textItem06.Text = LookupString(StringTable.Lookup(1673246));
        textItem07.Text = LookupString(StringTable.Lookup(1673316));
        textItem08.Text = LookupString(StringTable.Lookup(1672747));
        textItem09.Text = LookupString(StringTable.Lookup(1672753));
        textItem10.Text = LookupString(StringTable.Lookup(1672759));
        textItem11.Text = LookupString(StringTable.Lookup(1672765));
        textItem12.Text = LookupString(StringTable.Lookup(1672707));
        textItem13.Text = LookupString(StringTable.Lookup(1672713));
        textItem14.Text = LookupString(StringTable.Lookup(1672719));
        textItem15.Text = LookupString(StringTable.Lookup(1672725));
        textItem16.Text = LookupString(StringTable.Lookup(1672731));
        textItem17.Text = LookupString(StringTable.Lookup(1672801));
        textItem18.Text = LookupString(StringTable.Lookup(1673507));
        textItem19.Text = LookupString(StringTable.Lookup(1673663));
        textItem20.Text = LookupString(StringTable.Lookup(1672807));
        // Attaching each tooltip is the step that makes it reachable from the button. Until this
        // point the tooltips are local objects that nothing else references.
        ToolbarButton01.SuperTip = superTip01;
        ToolbarButton02.SuperTip = superTip02;
        ToolbarButton05.SuperTip = superTip03;
        ToolbarButton06.SuperTip = superTip04;
        ToolbarButton102.SuperTip = superTip05;
        ToolbarButton122.SuperTip = superTip06;
        ToolbarButton112.SuperTip = superTip07;
        ToolbarButton132.SuperTip = superTip08;
        ToolbarButton09.SuperTip = superTip09;
        ToolbarButton14.SuperTip = superTip10;
        ToolbarButton152.SuperTip = superTip11;
        ToolbarButton162.SuperTip = superTip12;
        ToolbarButton172.SuperTip = superTip13;
        ToolbarButton182.SuperTip = superTip14;
        ToolbarButton192.SuperTip = superTip15;
        ToolbarButton08.SuperTip = superTip16;
        // Indexes 16 to 20 cover ToolbarButton08, 04, 03, 07 and 34, which completes the 20
        // buttons handled by this method.
        ToolbarButton04.SuperTip = superTip17;
        ToolbarButton03.SuperTip = superTip18;
        ToolbarButton07.SuperTip = superTip19;
        ToolbarButton34.SuperTip = superTip20;
    }

    /// <summary>
    /// Gives 9 further buttons a tooltip, following the same passes and index pairing as
    /// ConfigureFirstToolTips. It shares no local objects with that method, so the two can run in
    /// either order.
    /// </summary>
    private void ConfigureSecondToolTips()
    {
        DevExpress.Utils.SuperToolTip superTip01 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip02 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip03 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip04 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip05 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip06 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip07 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip08 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip09 = new DevExpress.Utils.SuperToolTip();
        // Titles 01 to 08 and bodies 01 to 08 are created here, and the ninth pair is created
        // separately below.
        DevExpress.Utils.ToolTipTitleItem titleItem01 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem02 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem03 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem04 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem05 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem06 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem07 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem08 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem textItem01 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem02 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem03 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem04 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem05 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem06 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem07 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem08 = new DevExpress.Utils.ToolTipItem();
        // The ninth pair is created after the rest, but no item is read until the font pass, so
        // construction order has no effect.
        DevExpress.Utils.ToolTipTitleItem titleItem09 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem textItem09 = new DevExpress.Utils.ToolTipItem();
        // Every item, including the ninth pair, is set to TipFont before any item is added to a
        // tooltip.
        titleItem01.Font = TipFont;
        titleItem02.Font = TipFont;
        titleItem03.Font = TipFont;
        titleItem04.Font = TipFont;
        titleItem05.Font = TipFont;
        titleItem06.Font = TipFont;
        titleItem07.Font = TipFont;
        titleItem08.Font = TipFont;
        titleItem09.Font = TipFont;
        textItem01.Font = TipFont;
        textItem02.Font = TipFont;
        textItem03.Font = TipFont;
        textItem04.Font = TipFont;
        textItem05.Font = TipFont;
        textItem06.Font = TipFont;
        textItem07.Font = TipFont;
        textItem08.Font = TipFont;
        textItem09.Font = TipFont;
        // Titles are added before bodies, as in ConfigureFirstToolTips, so each tooltip lists its
        // title first.
        superTip01.Items.Add(titleItem01);
        superTip02.Items.Add(titleItem02);
        superTip03.Items.Add(titleItem03);
        superTip04.Items.Add(titleItem04);
        superTip05.Items.Add(titleItem05);
        superTip06.Items.Add(titleItem06);
        superTip07.Items.Add(titleItem07);
        superTip08.Items.Add(titleItem08);
        superTip09.Items.Add(titleItem09);
        superTip01.Items.Add(textItem01);
        superTip02.Items.Add(textItem02);
        superTip03.Items.Add(textItem03);
        superTip04.Items.Add(textItem04);
        superTip05.Items.Add(textItem05);
        superTip06.Items.Add(textItem06);
        superTip07.Items.Add(textItem07);
        superTip08.Items.Add(textItem08);
        superTip09.Items.Add(textItem09);
        // Indexes here mix two-digit and three-digit names. Index 02 reads ToolbarButton202 and
        // index 04 reads ToolbarButton212, and each SuperTip assignment below uses the same
        // pairing.
        titleItem01.Text = ToolbarButton22.Caption;
        titleItem02.Text = ToolbarButton202.Caption;
        titleItem03.Text = ToolbarButton23.Caption;
        titleItem04.Text = ToolbarButton212.Caption;
        titleItem05.Text = ToolbarButton24.Caption;
        titleItem06.Text = ToolbarButton25.Caption;
        titleItem07.Text = ToolbarButton32.Caption;
        titleItem08.Text = ToolbarButton33.Caption;
        titleItem09.Text = ToolbarButton35.Caption;
        // Body keys are looked up per index in the same way as in ConfigureFirstToolTips.
        textItem01.Text = LookupString(StringTable.Lookup(1672813));
        textItem02.Text = LookupString(StringTable.Lookup(1672819));
        textItem03.Text = LookupString(StringTable.Lookup(1672825));
        textItem04.Text = LookupString(StringTable.Lookup(1672831));
        textItem05.Text = LookupString(StringTable.Lookup(1672773));
        textItem06.Text = LookupString(StringTable.Lookup(1672779));
        textItem07.Text = LookupString(StringTable.Lookup(1672785));
        textItem08.Text = LookupString(StringTable.Lookup(1672791));
        textItem09.Text = LookupString(StringTable.Lookup(1672797));
        // The nine assignments here, added to the twenty above, leave only ToolbarButton26 to
        // ToolbarButton31 for ConfigureThirdToolTips.
        ToolbarButton22.SuperTip = superTip01;
        ToolbarButton202.SuperTip = superTip02;
        ToolbarButton23.SuperTip = superTip03;
        ToolbarButton212.SuperTip = superTip04;
        ToolbarButton24.SuperTip = superTip05;
        ToolbarButton25.SuperTip = superTip06;
        ToolbarButton32.SuperTip = superTip07;
        ToolbarButton33.SuperTip = superTip08;
        ToolbarButton35.SuperTip = superTip09;
    }

    /// <summary>
    /// Gives the remaining six buttons, ToolbarButton26 to ToolbarButton31, a tooltip, with index
    /// 01 to 06 matching the buttons in order. It follows the same passes as the other two methods
    /// and depends on no state from them.
    /// </summary>
    private void ConfigureThirdToolTips()
    {
        DevExpress.Utils.SuperToolTip superTip01 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip02 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip03 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip04 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip05 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip superTip06 = new DevExpress.Utils.SuperToolTip();
        // Six title items, one per tooltip, with indexes matching superTip01 to superTip06.
        DevExpress.Utils.ToolTipTitleItem titleItem01 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem02 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem03 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem04 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem05 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem titleItem06 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem textItem01 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem02 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem03 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem04 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem05 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem textItem06 = new DevExpress.Utils.ToolTipItem();
        // TipFont is applied to all twelve items before any item is added to a tooltip.
        titleItem01.Font = TipFont;
        titleItem02.Font = TipFont;
        titleItem03.Font = TipFont;
        titleItem04.Font = TipFont;
        titleItem05.Font = TipFont;
        titleItem06.Font = TipFont;
        textItem01.Font = TipFont;
        textItem02.Font = TipFont;
        textItem03.Font = TipFont;
        textItem04.Font = TipFont;
        textItem05.Font = TipFont;
        textItem06.Font = TipFont;
        // The title pass runs before the body pass, so each tooltip's Items holds its title first
        // and its body second.
        superTip01.Items.Add(titleItem01);
        superTip02.Items.Add(titleItem02);
        superTip03.Items.Add(titleItem03);
        superTip04.Items.Add(titleItem04);
        superTip05.Items.Add(titleItem05);
        superTip06.Items.Add(titleItem06);
        superTip01.Items.Add(textItem01);
        superTip02.Items.Add(textItem02);
        superTip03.Items.Add(textItem03);
        superTip04.Items.Add(textItem04);
        superTip05.Items.Add(textItem05);
        superTip06.Items.Add(textItem06);
        // Each title copies ToolbarButton26 to ToolbarButton31's Caption in order, as it stands at
        // call time.
        titleItem01.Text = ToolbarButton26.Caption;
        titleItem02.Text = ToolbarButton27.Caption;
        titleItem03.Text = ToolbarButton28.Caption;
        titleItem04.Text = ToolbarButton29.Caption;
        titleItem05.Text = ToolbarButton30.Caption;
        titleItem06.Text = ToolbarButton31.Caption;
        // Each body text comes from LookupString applied to the result of StringTable.Lookup for
        // the given key.
        textItem01.Text = LookupString(StringTable.Lookup(1672867));
        textItem02.Text = LookupString(StringTable.Lookup(1672873));
        // Indexes 03 and 06 both pass key 1673246, the same key used for index 06 in
        // ConfigureFirstToolTips. Changing the lookup for one of these tooltips means changing
        // only that line's key.
        textItem03.Text = LookupString(StringTable.Lookup(1673246));
        textItem04.Text = LookupString(StringTable.Lookup(1672879));
        textItem05.Text = LookupString(StringTable.Lookup(1672885));
        textItem06.Text = LookupString(StringTable.Lookup(1673246));
        // Each button gets its own SuperToolTip instance, even where two tooltips were given the
        // same body key.
        ToolbarButton26.SuperTip = superTip01;
        ToolbarButton27.SuperTip = superTip02;
        ToolbarButton28.SuperTip = superTip03;
        ToolbarButton29.SuperTip = superTip04;
        ToolbarButton30.SuperTip = superTip05;
        ToolbarButton31.SuperTip = superTip06;
    }
}
