/*
 * Attaches DevExpress super tooltips to ribbon command buttons, one spacer button and ribbon page
 * groups, all drawn in TipFont. Tooltip titles come from each item's caption or group text, and
 * body texts come from string-table ids resolved through LookupString. The chosen ribbon font is
 * stored in Settings and applied to item, page header and group caption appearances. Two handlers
 * size a spacer from the form width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

public partial class MainForm : System.Windows.Forms.Form
{
    private void BuildItemToolTips()
    {
        // Paired by index with textIds, so both arrays must keep the same length and order; the
        // loop bound comes from this array alone.
        BarItem[] items = new BarItem[]
        {
            CommandButton01, CommandButton02, CommandButton03, CommandButton04,
            CommandButton05, CommandButton06, CommandButton18, CommandButton07,
            CommandButton13, CommandButton12, CommandButton15, CommandButton17,
            CloseItem, CommandButton09, CommandButton14, CommandButton24,
            CommandButton19, CommandButton20, CommandButton10, CommandButton11,
            CommandButton21, CommandButton16, CommandButton22
        };
        int[] textIds = new int[]
        {
            1672891, 1672833, 1672839, 1672845,
            1672851, 1672857, 1672863, 1672933,
            1672939, 1672945, 1672951, 1672957,
            1672899, 1672905, 1672911, 1672917,
            1672923, 1672993, 1672999, 1673005,
            1673011, 1673017, 1673023
        };

        for (int i = 0; i < items.Length; i++)
        {
            SuperToolTip tip = new SuperToolTip();
            ToolTipTitleItem title = new ToolTipTitleItem();
            ToolTipItem body = new ToolTipItem();
            title.Font = TipFont;
            body.Font = TipFont;
            tip.Items.Add(title);
            tip.Items.Add(body);
            title.Text = items[i].Caption;
            // The body is the string-table entry at the matching index, passed through
            // LookupString; the title reuses the item's own caption.
            body.Text = LookupString(StringTable.Lookup(textIds[i]));
            items[i].SuperTip = tip;
        }
    }

    private void BuildSpacerToolTip()
    {
        // Same title-plus-body tooltip as BuildItemToolTips, built on its own for CommandButton23
        // with a single id.
        SuperToolTip tip = new SuperToolTip();
        ToolTipTitleItem title = new ToolTipTitleItem();
        ToolTipItem body = new ToolTipItem();
        title.Font = TipFont;
        body.Font = TipFont;
        tip.Items.Add(title);
        tip.Items.Add(body);
        title.Text = CommandButton23.Caption;
        body.Text = LookupString(StringTable.Lookup(1672971));
        CommandButton23.SuperTip = tip;
    }

    private void BuildGroupToolTips()
    {
        RibbonPageGroup[] groups = new RibbonPageGroup[]
        {
            RibbonGroup01, RibbonGroup02, RibbonGroup03, RibbonGroup04,
            RibbonGroup05, RibbonGroup06, RibbonGroup07, RibbonGroup08,
            RibbonGroup12, RibbonGroup09, RibbonGroup10, RibbonGroup11
        };

        foreach (RibbonPageGroup group in groups)
        {
            // Group tooltips carry only a title, the group's text, with no body item.
            SuperToolTip tip = new SuperToolTip();
            ToolTipTitleItem title = new ToolTipTitleItem();
            title.Font = TipFont;
            tip.Items.Add(title);
            title.Text = group.Text;
            group.SuperTip = tip;
        }
    }

    private void ChooseFont(object sender, ItemClickEventArgs e)
    {
        FontDialog dialog = new FontDialog();
        string fontName = "";
        string fontSize = "";
        char[] separators = new char[] { ',' };

        string key = StringTable.Lookup(1679534);
        string value = Settings.GetValue(key);
        if (!string.IsNullOrEmpty(value))
        {
            // Only the text before the first comma is kept as the font name.
            fontName = value.Split(separators)[0];
        }

        key = StringTable.Lookup(1679504);
        value = Settings.GetValue(key);
        if (!string.IsNullOrEmpty(value))
        {
            fontSize = value.Split(separators)[0];
        }

        // An empty or non-numeric stored size makes int.Parse throw, and the empty catch leaves
        // the dialog on its default font.
        try
        {
            dialog.Font = new Font(fontName, (float)int.Parse(fontSize), FontStyle.Regular, GraphicsUnit.Point);
        }
        catch
        {
        }

        if (dialog.ShowDialog() != DialogResult.Cancel)
        {
            // The cast truncates fractional sizes, so 10.5 becomes 10, and that whole number is
            // both saved and used for the ribbon font.
            int size = (int)dialog.Font.Size;
            Settings.SetValue(StringTable.Lookup(1679534), dialog.Font.Name);
            Settings.SetValue(StringTable.Lookup(1679504), size.ToString());
            Font ribbonFont = new Font(dialog.Font.Name, (float)size, FontStyle.Regular, GraphicsUnit.Point);
            BarController.Controller.AppearancesRibbon.Item.Font = ribbonFont;
            BarController.Controller.AppearancesRibbon.PageHeader.Font = ribbonFont;
            BarController.Controller.AppearancesRibbon.PageGroupCaption.Font = ribbonFont;
        }
    }

    private void OnResizeSpacer(object sender, EventArgs e)
    {
        // Integer division runs before the 0.8 factor: a width of 1000 with 5 toolbar links gives
        // (1000 - 140) / 2 = 430, then 344.
        SpacerItem.Width = (int)Math.Round((this.Width - Ribbon.Toolbar.ItemLinks.Count * 28) / 2 * 0.8, 0);
    }

    private void OnLayoutSpacer(object sender, EventArgs e)
    {
        // Uses the same formula as OnResizeSpacer, so layout and resize give the spacer the same
        // width.
        SpacerItem.Width = (int)Math.Round((this.Width - Ribbon.Toolbar.ItemLinks.Count * 28) / 2 * 0.8, 0);
    }
}
