/*
 * Gives 27 toolbar buttons a two-part tooltip each, with a caption title above a description taken
 * from the string tables, all in one pass of InitializeToolTips2. Data moves through the method in
 * fixed stages. It creates every tooltip, title item and body item, gives them all one font, and
 * stacks title over body in each tooltip. It then copies each button's caption into the title,
 * resolves a numeric string ID into the body, and hangs each tooltip on its button. The method
 * reads form state (TipFont, the button fields, the string tables) and stores nothing back except
 * each button's SuperTip, so it can run again whenever that state changes.
 */
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm
{
	/// <summary>
	/// Builds 27 two-part tooltips and attaches one to each toolbar button listed at the end. Every
	/// list below runs in the same slot order. Slot N ties together superToolTipN,
	/// toolTipTitleItemN, toolTipItemN, one string-table ID and one button. Slot numbers do not
	/// follow button numbers: slot 1 goes to toolbarButton02 and slot 3 to toolbarButton01. Adding,
	/// removing or reordering a button means editing the same slot in every list. Otherwise a tip
	/// shows another button's caption or description.
	/// </summary>
	private void InitializeToolTips2()
	{
		// A fresh set of objects is created on each call. Running this again replaces every
		// button's tip rather than adding to it.
		DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
		// Every object built here is held only in a local variable, and the method keeps no field
		// that points at any of them. Code that wants to change one tip later has to read it back
		// from the button's SuperTip property.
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
		// Title items carry the button caption. The body items further down carry the localized
		// description.
		DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
		// The title list mirrors the tooltip list one for one, because toolTipTitleItemN is only
		// ever added to superToolTipN.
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
		// All 54 items share the one Font object read from TipFont at this point. Each item keeps
		// the reference it is given here. Assigning a different font to TipFont afterwards does
		// not reach these items, so a font change needs this method to run again. That Font must
		// stay alive for as long as any of these tips can be shown.
		toolTipTitleItem1.Font = this.TipFont;
		toolTipTitleItem2.Font = this.TipFont;
		toolTipTitleItem3.Font = this.TipFont;
		toolTipTitleItem4.Font = this.TipFont;
		toolTipTitleItem5.Font = this.TipFont;
		toolTipTitleItem6.Font = this.TipFont;
		toolTipTitleItem7.Font = this.TipFont;
		toolTipTitleItem8.Font = this.TipFont;
		toolTipTitleItem9.Font = this.TipFont;
		toolTipTitleItem10.Font = this.TipFont;
		toolTipTitleItem11.Font = this.TipFont;
		toolTipTitleItem12.Font = this.TipFont;
		toolTipTitleItem13.Font = this.TipFont;
		toolTipTitleItem14.Font = this.TipFont;
		toolTipTitleItem15.Font = this.TipFont;
		toolTipTitleItem16.Font = this.TipFont;
		toolTipTitleItem17.Font = this.TipFont;
		toolTipTitleItem18.Font = this.TipFont;
		toolTipTitleItem19.Font = this.TipFont;
		toolTipTitleItem20.Font = this.TipFont;
		toolTipTitleItem21.Font = this.TipFont;
		toolTipTitleItem22.Font = this.TipFont;
		toolTipTitleItem23.Font = this.TipFont;
		toolTipTitleItem24.Font = this.TipFont;
		toolTipTitleItem25.Font = this.TipFont;
		toolTipTitleItem26.Font = this.TipFont;
		toolTipTitleItem27.Font = this.TipFont;
		// The body items get the same TipFont reference as the title items, so nothing in this
		// method tells a title apart from its body by font. A separate heading font would have to
		// be read and assigned to the title items on their own.
		toolTipItem1.Font = this.TipFont;
		toolTipItem2.Font = this.TipFont;
		toolTipItem3.Font = this.TipFont;
		toolTipItem4.Font = this.TipFont;
		toolTipItem5.Font = this.TipFont;
		toolTipItem6.Font = this.TipFont;
		toolTipItem7.Font = this.TipFont;
		toolTipItem8.Font = this.TipFont;
		toolTipItem9.Font = this.TipFont;
		toolTipItem10.Font = this.TipFont;
		toolTipItem11.Font = this.TipFont;
		toolTipItem12.Font = this.TipFont;
		toolTipItem13.Font = this.TipFont;
		toolTipItem14.Font = this.TipFont;
		toolTipItem15.Font = this.TipFont;
		toolTipItem16.Font = this.TipFont;
		toolTipItem17.Font = this.TipFont;
		toolTipItem18.Font = this.TipFont;
		toolTipItem19.Font = this.TipFont;
		toolTipItem20.Font = this.TipFont;
		toolTipItem21.Font = this.TipFont;
		toolTipItem22.Font = this.TipFont;
		toolTipItem23.Font = this.TipFont;
		toolTipItem24.Font = this.TipFont;
		toolTipItem25.Font = this.TipFont;
		toolTipItem26.Font = this.TipFont;
		toolTipItem27.Font = this.TipFont;
		// The title item is added to each tooltip first, so it sits above the body text added in
		// the next block. Swapping the two blocks would put the description above the caption.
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
		// A body item added to the wrong superToolTip would give one tooltip two descriptions and
		// leave another with only a title. Keep toolTipItemN paired with superToolTipN.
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
		// Captions are copied at call time. A caption changed later, for example when the UI
		// language changes, leaves the tooltip title showing the old text until this runs again.
		// Each button field must already be created before this runs, or reading Caption throws a
		// NullReferenceException.
		toolTipTitleItem1.Text = this.toolbarButton02.Caption;
		// Each Caption is taken as it stands, so a button whose Caption is empty at this moment
		// gets an empty title text above its description.
		toolTipTitleItem2.Text = this.toolbarButton07.Caption;
		toolTipTitleItem3.Text = this.toolbarButton01.Caption;
		// Slot 4 belongs to eknd, and slot 17 further down belongs to ekng. These two fields,
		// together with the two barButtonItem fields, are the four slots whose button is not a
		// numbered toolbarButton field.
		toolTipTitleItem4.Text = this.eknd.Caption;
		toolTipTitleItem5.Text = this.toolbarButton23.Caption;
		toolTipTitleItem6.Text = this.toolbarButton24.Caption;
		toolTipTitleItem7.Text = this.toolbarButton04.Caption;
		toolTipTitleItem8.Text = this.toolbarButton25.Caption;
		toolTipTitleItem9.Text = this.toolbarButton22.Caption;
		toolTipTitleItem10.Text = this.toolbarButton11.Caption;
		toolTipTitleItem11.Text = this.toolbarButton10.Caption;
		toolTipTitleItem12.Text = this.toolbarButton12.Caption;
		toolTipTitleItem13.Text = this.toolbarButton13.Caption;
		toolTipTitleItem14.Text = this.toolbarButton14.Caption;
		toolTipTitleItem15.Text = this.toolbarButton15.Caption;
		toolTipTitleItem16.Text = this.toolbarButton21.Caption;
		toolTipTitleItem17.Text = this.ekng.Caption;
		toolTipTitleItem18.Text = this.toolbarButton09.Caption;
		toolTipTitleItem19.Text = this.toolbarButton08.Caption;
		toolTipTitleItem20.Text = this.toolbarButton05.Caption;
		toolTipTitleItem21.Text = this.toolbarButton16.Caption;
		toolTipTitleItem22.Text = this.toolbarButton17.Caption;
		// Slots 23 and 24 serve barButtonItem77 and barButtonItem81. Their descriptions therefore
		// come from IDs 1673579 and 1673585, and their tips from superToolTip23 and
		// superToolTip24.
		toolTipTitleItem23.Text = this.barButtonItem77.Caption;
		toolTipTitleItem24.Text = this.barButtonItem81.Caption;
		toolTipTitleItem25.Text = this.toolbarButton20.Caption;
		toolTipTitleItem26.Text = this.toolbarButton26.Caption;
		// The 23 numbered toolbarButton fields used in these slots skip toolbarButton03,
		// toolbarButton06, toolbarButton18 and toolbarButton19, so this method gives those four no
		// tip.
		toolTipTitleItem27.Text = this.toolbarButton27.Caption;
		// Each body text comes from passing the slot's numeric ID through StringTable.Lookup and
		// then LookupString. The ID belongs to the slot, not to the button number: ID 1673459
		// fills slot 1 and so ends up on toolbarButton02. The text is resolved once here, so it
		// reflects whatever strings are active at the time of the call.
		toolTipItem1.Text = LookupString(StringTable.Lookup(1673459));
		toolTipItem2.Text = LookupString(StringTable.Lookup(1673465));
		toolTipItem3.Text = LookupString(StringTable.Lookup(1673471));
		toolTipItem4.Text = LookupString(StringTable.Lookup(1673413));
		toolTipItem5.Text = LookupString(StringTable.Lookup(1673419));
		toolTipItem6.Text = LookupString(StringTable.Lookup(1673425));
		toolTipItem7.Text = LookupString(StringTable.Lookup(1673431));
		toolTipItem8.Text = LookupString(StringTable.Lookup(1673437));
		toolTipItem9.Text = LookupString(StringTable.Lookup(1673507));
		// Slots 10 and 11 run crossed against button numbers. ID 1673246 ends up on
		// toolbarButton11 and ID 1673316 on toolbarButton10, as the caption and SuperTip lines for
		// those slots show.
		toolTipItem10.Text = LookupString(StringTable.Lookup(1673246));
		toolTipItem11.Text = LookupString(StringTable.Lookup(1673316));
		toolTipItem12.Text = LookupString(StringTable.Lookup(1673513));
		toolTipItem13.Text = LookupString(StringTable.Lookup(1673519));
		toolTipItem14.Text = LookupString(StringTable.Lookup(1673525));
		toolTipItem15.Text = LookupString(StringTable.Lookup(1673531));
		toolTipItem16.Text = LookupString(StringTable.Lookup(1673473));
		toolTipItem17.Text = LookupString(StringTable.Lookup(1673479));
		toolTipItem18.Text = LookupString(StringTable.Lookup(1673485));
		toolTipItem19.Text = LookupString(StringTable.Lookup(1673491));
		toolTipItem20.Text = LookupString(StringTable.Lookup(1673497));
		toolTipItem21.Text = LookupString(StringTable.Lookup(1673503));
		toolTipItem22.Text = LookupString(StringTable.Lookup(1673573));
		toolTipItem23.Text = LookupString(StringTable.Lookup(1673579));
		toolTipItem24.Text = LookupString(StringTable.Lookup(1673585));
		toolTipItem25.Text = LookupString(StringTable.Lookup(1673591));
		toolTipItem26.Text = LookupString(StringTable.Lookup(1673597));
		// All 27 IDs differ, so no two buttons share a description. Reusing an ID in a second slot
		// would show the same body text on both buttons.
		toolTipItem27.Text = LookupString(StringTable.Lookup(1673539));
		// Setting SuperTip replaces whatever tip the button had before. Each button gets its own
		// SuperToolTip instance and none are shared, so editing one tip's items later affects only
		// that button.
		this.toolbarButton02.SuperTip = superToolTip1;
		// Each button field appears in only one assignment. If a button were listed twice, the
		// later line would replace the earlier tooltip, and the tooltip from the earlier slot
		// would reach no button.
		this.toolbarButton07.SuperTip = superToolTip2;
		this.toolbarButton01.SuperTip = superToolTip3;
		this.eknd.SuperTip = superToolTip4;
		this.toolbarButton23.SuperTip = superToolTip5;
		this.toolbarButton24.SuperTip = superToolTip6;
		this.toolbarButton04.SuperTip = superToolTip7;
		this.toolbarButton25.SuperTip = superToolTip8;
		this.toolbarButton22.SuperTip = superToolTip9;
		this.toolbarButton11.SuperTip = superToolTip10;
		this.toolbarButton10.SuperTip = superToolTip11;
		this.toolbarButton12.SuperTip = superToolTip12;
		this.toolbarButton13.SuperTip = superToolTip13;
		this.toolbarButton14.SuperTip = superToolTip14;
		this.toolbarButton15.SuperTip = superToolTip15;
		this.toolbarButton21.SuperTip = superToolTip16;
		this.ekng.SuperTip = superToolTip17;
		this.toolbarButton09.SuperTip = superToolTip18;
		this.toolbarButton08.SuperTip = superToolTip19;
		this.toolbarButton05.SuperTip = superToolTip20;
		this.toolbarButton16.SuperTip = superToolTip21;
		this.toolbarButton17.SuperTip = superToolTip22;
		this.barButtonItem77.SuperTip = superToolTip23;
		this.barButtonItem81.SuperTip = superToolTip24;
		this.toolbarButton20.SuperTip = superToolTip25;
		this.toolbarButton26.SuperTip = superToolTip26;
		// Slot numbers and button numbers agree only for slots 12 to 15, 26 and 27. For every
		// other slot, find the button in this list rather than assuming that slot N means
		// toolbarButtonN.
		this.toolbarButton27.SuperTip = superToolTip27;
	}
}
