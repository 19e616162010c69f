/*
 * Gives a group of ribbon or menu commands DevExpress SuperToolTips. Each tooltip has a bold title
 * and, in most cases, a description below it. Each of the two methods builds a fresh tooltip for
 * each of its commands. It creates matching numbered tip, title and body objects, gives every item
 * the shared TipFont, and adds the title and then the body to the tip. It copies the command's own
 * caption into the title and resolves the body text through StringTable.Lookup and LookupString.
 * Only after that does it attach the finished tip to the command. The two methods touch disjoint
 * sets of commands, so they can run in either order, but the command objects and TipFont must
 * already exist when either one runs.
 */
using System.Windows.Forms; using DevExpress.Utils;

public partial class MainForm : Form
{
    /// <summary>
    /// Handles the first command group: DefaultItem and the ekxx items. The number in each local's
    /// name is the link. tipN, titleN and textN belong together, and tipN goes to the same command
    /// whose caption fills titleN. When adding or removing a command, change all four places for
    /// that number together.
    /// </summary>
    private void AssignFirstToolTips()
    {
        // Each command gets its own SuperToolTip instance, so later edits to one command's tip
        // never show up on another.
        SuperToolTip tip1 = new SuperToolTip();
        SuperToolTip tip2 = new SuperToolTip();
        SuperToolTip tip3 = new SuperToolTip();
        SuperToolTip tip4 = new SuperToolTip();
        SuperToolTip tip5 = new SuperToolTip();
        SuperToolTip tip6 = new SuperToolTip();
        SuperToolTip tip7 = new SuperToolTip();
        SuperToolTip tip8 = new SuperToolTip();
        SuperToolTip tip9 = new SuperToolTip();
        SuperToolTip tip10 = new SuperToolTip();
        SuperToolTip tip11 = new SuperToolTip();
        SuperToolTip tip12 = new SuperToolTip();
        SuperToolTip tip13 = new SuperToolTip();
        SuperToolTip tip14 = new SuperToolTip();
        SuperToolTip tip15 = new SuperToolTip();
        SuperToolTip tip16 = new SuperToolTip();
        SuperToolTip tip17 = new SuperToolTip();
        SuperToolTip tip18 = new SuperToolTip();
        SuperToolTip tip19 = new SuperToolTip();
        SuperToolTip tip20 = new SuperToolTip();

        // Title items show the command caption as the heading of each tip.
        ToolTipTitleItem title1 = new ToolTipTitleItem();
        ToolTipTitleItem title2 = new ToolTipTitleItem();
        ToolTipTitleItem title3 = new ToolTipTitleItem();
        ToolTipTitleItem title4 = new ToolTipTitleItem();
        ToolTipTitleItem title5 = new ToolTipTitleItem();
        ToolTipTitleItem title6 = new ToolTipTitleItem();
        ToolTipTitleItem title7 = new ToolTipTitleItem();
        ToolTipTitleItem title8 = new ToolTipTitleItem();
        ToolTipTitleItem title9 = new ToolTipTitleItem();
        ToolTipTitleItem title10 = new ToolTipTitleItem();
        ToolTipTitleItem title11 = new ToolTipTitleItem();
        ToolTipTitleItem title12 = new ToolTipTitleItem();
        ToolTipTitleItem title13 = new ToolTipTitleItem();
        ToolTipTitleItem title14 = new ToolTipTitleItem();
        ToolTipTitleItem title15 = new ToolTipTitleItem();
        ToolTipTitleItem title16 = new ToolTipTitleItem();
        ToolTipTitleItem title17 = new ToolTipTitleItem();
        ToolTipTitleItem title18 = new ToolTipTitleItem();
        ToolTipTitleItem title19 = new ToolTipTitleItem();
        ToolTipTitleItem title20 = new ToolTipTitleItem();
        // Body items hold the descriptive text shown beneath the title.
        ToolTipItem text1 = new ToolTipItem();
        ToolTipItem text2 = new ToolTipItem();
        ToolTipItem text3 = new ToolTipItem();
        ToolTipItem text4 = new ToolTipItem();
        ToolTipItem text5 = new ToolTipItem();
        ToolTipItem text6 = new ToolTipItem();
        ToolTipItem text7 = new ToolTipItem();
        ToolTipItem text8 = new ToolTipItem();
        ToolTipItem text9 = new ToolTipItem();
        ToolTipItem text10 = new ToolTipItem();
        ToolTipItem text11 = new ToolTipItem();
        ToolTipItem text12 = new ToolTipItem();
        ToolTipItem text13 = new ToolTipItem();
        ToolTipItem text14 = new ToolTipItem();
        ToolTipItem text15 = new ToolTipItem();
        ToolTipItem text16 = new ToolTipItem();
        ToolTipItem text17 = new ToolTipItem();
        ToolTipItem text18 = new ToolTipItem();
        ToolTipItem text19 = new ToolTipItem();

        // Every title and body item takes the same TipFont, so all tips in this group look alike.
        // TipFont must already hold the intended font before this method is called.
        title1.Font = TipFont; title2.Font = TipFont; title3.Font = TipFont; title4.Font = TipFont; title5.Font = TipFont; title6.Font = TipFont; title7.Font = TipFont; title8.Font = TipFont; title9.Font = TipFont; title10.Font = TipFont; title11.Font = TipFont; title12.Font = TipFont; title13.Font = TipFont; title14.Font = TipFont; title15.Font = TipFont; title16.Font = TipFont; title17.Font = TipFont; title18.Font = TipFont; title19.Font = TipFont; title20.Font = TipFont;
        text1.Font = TipFont; text2.Font = TipFont; text3.Font = TipFont; text4.Font = TipFont; text5.Font = TipFont; text6.Font = TipFont; text7.Font = TipFont; text8.Font = TipFont; text9.Font = TipFont; text10.Font = TipFont; text11.Font = TipFont; text12.Font = TipFont; text13.Font = TipFont; text14.Font = TipFont; text15.Font = TipFont; text16.Font = TipFont; text17.Font = TipFont; text18.Font = TipFont; text19.Font = TipFont;

        // Titles go into Items before bodies, and SuperToolTip draws items in list order, so the
        // caption sits on top. Swapping these two lines would put the description first.
        tip1.Items.Add(title1); tip2.Items.Add(title2); tip3.Items.Add(title3); tip4.Items.Add(title4); tip5.Items.Add(title5); tip6.Items.Add(title6); tip7.Items.Add(title7); tip8.Items.Add(title8); tip9.Items.Add(title9); tip10.Items.Add(title10); tip11.Items.Add(title11); tip12.Items.Add(title12); tip13.Items.Add(title13); tip14.Items.Add(title14); tip15.Items.Add(title15); tip16.Items.Add(title16); tip17.Items.Add(title17); tip18.Items.Add(title18); tip19.Items.Add(title19); tip20.Items.Add(title20);
        // Second item of each tip: the body text created above, matched by number.
        tip1.Items.Add(text1); tip2.Items.Add(text2); tip3.Items.Add(text3); tip4.Items.Add(text4); tip5.Items.Add(text5); tip6.Items.Add(text6); tip7.Items.Add(text7); tip8.Items.Add(text8); tip9.Items.Add(text9); tip10.Items.Add(text10); tip11.Items.Add(text11); tip12.Items.Add(text12); tip13.Items.Add(text13); tip14.Items.Add(text14); tip15.Items.Add(text15); tip16.Items.Add(text16); tip17.Items.Add(text17); tip18.Items.Add(text18); tip19.Items.Add(text19);

        // The title copies the caption string as it is at this moment. If a command's caption
        // changes later, its tooltip keeps the old heading until this method runs again.
        title1.Text = DefaultItem.Caption;
        title2.Text = ekoa.Caption;
        title3.Text = ekob.Caption;
        title4.Text = ekny.Caption;
        title5.Text = ekoc.Caption;
        title6.Text = ekod.Caption;
        title8.Text = ekof.Caption;
        title9.Text = eknz.Caption;
        title10.Text = ekon.Caption;
        title11.Text = ekom.Caption;
        title12.Text = ekog.Caption;
        title13.Text = ekoh.Caption;
        title14.Text = ekoi.Caption;
        title15.Text = ekoj.Caption;
        title16.Text = ekol.Caption;
        title17.Text = ekok.Caption;
        // title7 is set after title17 here. That is harmless, because no tip is visible until the
        // SuperTip assignments at the end of the method.
        title7.Text = ekoe.Caption;
        title18.Text = eksd.Caption;
        title19.Text = ekuk.Caption;
        title20.Text = ekuy.Caption;
        // Each body text comes from a fixed numeric key that goes through StringTable.Lookup and
        // then LookupString. The keys do not rise with the text number. For example, text5 uses a
        // lower key than text1, so find the entry to edit by its textN name, not by key order.
        text1.Text = LookupString(StringTable.Lookup(1673256));
        text2.Text = LookupString(StringTable.Lookup(1673262));
        text3.Text = LookupString(StringTable.Lookup(1673268));
        text4.Text = LookupString(StringTable.Lookup(1673274));
        text5.Text = LookupString(StringTable.Lookup(1673216));
        text6.Text = LookupString(StringTable.Lookup(1673222));
        text7.Text = LookupString(StringTable.Lookup(1673228));
        text8.Text = LookupString(StringTable.Lookup(1673234));
        text9.Text = LookupString(StringTable.Lookup(1673240));
        text10.Text = LookupString(StringTable.Lookup(1673246));
        // From text11 on, the keys jump to a different range and then fall back for text16 to
        // text19. Each pairing is still one key to one text item.
        text11.Text = LookupString(StringTable.Lookup(1673316));
        text12.Text = LookupString(StringTable.Lookup(1673322));
        text13.Text = LookupString(StringTable.Lookup(1673328));
        text14.Text = LookupString(StringTable.Lookup(1673334));
        text15.Text = LookupString(StringTable.Lookup(1673340));
        text16.Text = LookupString(StringTable.Lookup(1673282));
        text17.Text = LookupString(StringTable.Lookup(1673288));
        text18.Text = LookupString(StringTable.Lookup(1673294));
        text19.Text = LookupString(StringTable.Lookup(1673300));

        // Attaching comes last, so each command receives a tip whose title, body and font are
        // already complete. Assigning SuperTip again on a later call replaces the tip the command
        // had before.
        DefaultItem.SuperTip = tip1; ekoa.SuperTip = tip2; ekob.SuperTip = tip3; ekny.SuperTip = tip4; ekoc.SuperTip = tip5; ekod.SuperTip = tip6; ekoe.SuperTip = tip7; ekof.SuperTip = tip8;
        // The pairing by number continues: tip9 goes to eknz because title9 was taken from eknz's
        // caption.
        eknz.SuperTip = tip9; ekon.SuperTip = tip10; ekom.SuperTip = tip11; ekog.SuperTip = tip12; ekoh.SuperTip = tip13; ekoi.SuperTip = tip14; ekoj.SuperTip = tip15; ekol.SuperTip = tip16;
        // End of the first group. ekuy receives tip20 with the caption from title20.
        ekok.SuperTip = tip17; eksd.SuperTip = tip18; ekuk.SuperTip = tip19; ekuy.SuperTip = tip20;
    }

    /// <summary>
    /// Handles the second command group: SettingsItem, CloseItem, the ekq and ekrd items, and the
    /// numbered CommandButtons. It uses the same build, fill and attach sequence as
    /// AssignFirstToolTips. None of these commands appear in the first method, so running either
    /// method does not disturb the tips the other one set.
    /// </summary>
    private void AssignSecondToolTips()
    {
        // As in the first group, each command gets a new SuperToolTip of its own.
        SuperToolTip tip1 = new SuperToolTip();
        SuperToolTip tip2 = new SuperToolTip();
        SuperToolTip tip3 = new SuperToolTip();
        SuperToolTip tip4 = new SuperToolTip();
        SuperToolTip tip5 = new SuperToolTip();
        SuperToolTip tip6 = new SuperToolTip();
        SuperToolTip tip7 = new SuperToolTip();
        SuperToolTip tip8 = new SuperToolTip();
        SuperToolTip tip9 = new SuperToolTip();
        SuperToolTip tip10 = new SuperToolTip();
        SuperToolTip tip11 = new SuperToolTip();
        SuperToolTip tip12 = new SuperToolTip();
        SuperToolTip tip13 = new SuperToolTip();
        SuperToolTip tip14 = new SuperToolTip();
        SuperToolTip tip15 = new SuperToolTip();
        SuperToolTip tip16 = new SuperToolTip();
        SuperToolTip tip17 = new SuperToolTip();
        // Title items, which will carry the command captions.
        ToolTipTitleItem title1 = new ToolTipTitleItem();
        ToolTipTitleItem title2 = new ToolTipTitleItem();
        ToolTipTitleItem title3 = new ToolTipTitleItem();
        ToolTipTitleItem title4 = new ToolTipTitleItem();
        ToolTipTitleItem title5 = new ToolTipTitleItem();
        ToolTipTitleItem title6 = new ToolTipTitleItem();
        ToolTipTitleItem title7 = new ToolTipTitleItem();
        ToolTipTitleItem title8 = new ToolTipTitleItem();
        ToolTipTitleItem title9 = new ToolTipTitleItem();
        ToolTipTitleItem title10 = new ToolTipTitleItem();
        ToolTipTitleItem title11 = new ToolTipTitleItem();
        ToolTipTitleItem title12 = new ToolTipTitleItem();
        ToolTipTitleItem title13 = new ToolTipTitleItem();
        ToolTipTitleItem title14 = new ToolTipTitleItem();
        ToolTipTitleItem title15 = new ToolTipTitleItem();
        ToolTipTitleItem title16 = new ToolTipTitleItem();
        ToolTipTitleItem title17 = new ToolTipTitleItem();
        // Body items; textN belongs to tipN.
        ToolTipItem text1 = new ToolTipItem();
        ToolTipItem text2 = new ToolTipItem();
        ToolTipItem text3 = new ToolTipItem();
        ToolTipItem text4 = new ToolTipItem();
        ToolTipItem text5 = new ToolTipItem();
        ToolTipItem text6 = new ToolTipItem();
        ToolTipItem text7 = new ToolTipItem();
        ToolTipItem text8 = new ToolTipItem();
        ToolTipItem text9 = new ToolTipItem();
        ToolTipItem text10 = new ToolTipItem();
        ToolTipItem text11 = new ToolTipItem();
        ToolTipItem text12 = new ToolTipItem();
        ToolTipItem text13 = new ToolTipItem();
        ToolTipItem text14 = new ToolTipItem();
        ToolTipItem text15 = new ToolTipItem();
        ToolTipItem text16 = new ToolTipItem();
        ToolTipItem text17 = new ToolTipItem();

        // Shared font for all titles, as in the first group. The same precondition on TipFont
        // applies.
        title1.Font = TipFont; title2.Font = TipFont; title3.Font = TipFont; title4.Font = TipFont; title5.Font = TipFont; title6.Font = TipFont; title7.Font = TipFont; title8.Font = TipFont; title9.Font = TipFont; title10.Font = TipFont; title11.Font = TipFont; title12.Font = TipFont; title13.Font = TipFont; title14.Font = TipFont; title15.Font = TipFont; title16.Font = TipFont; title17.Font = TipFont;
        text1.Font = TipFont; text2.Font = TipFont; text3.Font = TipFont; text4.Font = TipFont; text5.Font = TipFont; text6.Font = TipFont; text7.Font = TipFont; text8.Font = TipFont; text9.Font = TipFont; text10.Font = TipFont; text11.Font = TipFont; text12.Font = TipFont; text13.Font = TipFont; text14.Font = TipFont; text15.Font = TipFont; text16.Font = TipFont; text17.Font = TipFont;

        // Title first, split across two lines; tip12 to tip17 continue on the next line.
        tip1.Items.Add(title1); tip2.Items.Add(title2); tip3.Items.Add(title3); tip4.Items.Add(title4); tip5.Items.Add(title5); tip6.Items.Add(title6); tip7.Items.Add(title7); tip8.Items.Add(title8); tip9.Items.Add(title9); tip10.Items.Add(title10); tip11.Items.Add(title11);
        tip12.Items.Add(title12); tip13.Items.Add(title13); tip14.Items.Add(title14); tip15.Items.Add(title15); tip16.Items.Add(title16); tip17.Items.Add(title17);
        // Bodies are added after every title, so in each tip the description follows the caption.
        tip1.Items.Add(text1); tip2.Items.Add(text2); tip3.Items.Add(text3); tip4.Items.Add(text4); tip5.Items.Add(text5); tip6.Items.Add(text6); tip7.Items.Add(text7); tip8.Items.Add(text8); tip9.Items.Add(text9); tip10.Items.Add(text10); tip11.Items.Add(text11); tip12.Items.Add(text12); tip13.Items.Add(text13); tip14.Items.Add(text14); tip15.Items.Add(text15); tip16.Items.Add(text16); tip17.Items.Add(text17);

        // The CommandButton numbers do not follow the title numbers. For example, title9 reads
        // CommandButton13 and title10 reads CommandButton12. Pairing is by the local's number, so
        // keep titleN and the matching SuperTip assignment on the same button.
        title1.Text = SettingsItem.Caption; title2.Text = ekqk.Caption; title3.Text = ekql.Caption; title4.Text = ekqn.Caption; title5.Text = ekqm.Caption; title6.Text = ekqo.Caption; title7.Text = CommandButton06.Caption;
        title8.Text = CommandButton07.Caption; title9.Text = CommandButton13.Caption; title10.Text = CommandButton12.Caption; title11.Text = CommandButton15.Caption; title12.Text = ekrd.Caption; title13.Text = CloseItem.Caption; title14.Text = CommandButton09.Caption; title15.Text = CommandButton10.Caption; title16.Text = CommandButton11.Caption; title17.Text = CommandButton16.Caption;
        // Body keys for the settings and ekq items. Like the first group, they pass through
        // StringTable.Lookup and then LookupString.
        text1.Text = LookupString(StringTable.Lookup(1673306)); text2.Text = LookupString(StringTable.Lookup(1673376)); text3.Text = LookupString(StringTable.Lookup(1673382)); text4.Text = LookupString(StringTable.Lookup(1673388)); text5.Text = LookupString(StringTable.Lookup(1673394)); text6.Text = LookupString(StringTable.Lookup(1673400)); text8.Text = LookupString(StringTable.Lookup(1673406));
        // These keys come from a lower range than the ones on the line above. Each key still maps
        // to exactly one text item.
        text9.Text = LookupString(StringTable.Lookup(1673348)); text10.Text = LookupString(StringTable.Lookup(1673354)); text11.Text = LookupString(StringTable.Lookup(1673360)); text12.Text = LookupString(StringTable.Lookup(1673366)); text13.Text = LookupString(StringTable.Lookup(1673372));
        // The keys for the CommandButton09 to CommandButton16 bodies. text15 and text16 use the
        // same key here.
        text14.Text = LookupString(StringTable.Lookup(1673442)); text15.Text = LookupString(StringTable.Lookup(1673448)); text16.Text = LookupString(StringTable.Lookup(1673448)); text17.Text = LookupString(StringTable.Lookup(1673453));

        // Attaching happens after all text is set. Each command gets the tip whose title was read
        // from its own caption, so SettingsItem receives tip1 and CommandButton06 receives tip7.
        SettingsItem.SuperTip = tip1; ekqk.SuperTip = tip2; ekql.SuperTip = tip3; ekqn.SuperTip = tip4; ekqm.SuperTip = tip5; ekqo.SuperTip = tip6; CommandButton06.SuperTip = tip7; CommandButton07.SuperTip = tip8;
        // The attachments follow the same scrambled button order as the titles: CommandButton13
        // receives tip9 and CommandButton12 receives tip10.
        CommandButton13.SuperTip = tip9; CommandButton12.SuperTip = tip10; CommandButton15.SuperTip = tip11; ekrd.SuperTip = tip12; CloseItem.SuperTip = tip13; CommandButton09.SuperTip = tip14; CommandButton10.SuperTip = tip15; CommandButton11.SuperTip = tip16;
        // Last assignment of the group: CommandButton16 receives tip17, whose title came from its
        // own caption.
        CommandButton16.SuperTip = tip17;
    }
}
