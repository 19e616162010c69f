/*
 * Attaches a DevExpress super tooltip to each of a fixed set of ribbon bar items, with the item's
 * caption as the title and a looked-up text as the body. InitializeSuperTips pairs items with
 * texts by array position and hands each pair to SetSuperTip, which builds the tooltip.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain
    {
        private void InitializeSuperTips()
        {
            BarItem[] buttons =
            {
                barCustomer, barEmployee, barCompany, barFont, iwo, barLabel, barZipCode, bbiMiscCategory, barButtonItemDepT,
                bbiMiscUnit, bbiMiscTransport, bbiMiscellaneousDep, bbiMiscBrand, barButtonItemMiscDepX, bbiMiscColor, bbiMiscSize, bbiMiscStockTransact
            };
            // Entries pair with buttons by index, so both arrays must keep the same length and
            // order; the null at index 6 gives barZipCode a title but no body text.
            string[] descriptions =
            {
                GetWord(bv.axad(505499)),
                GetWord(bv.axad(505501)),
                GetWord(bv.axad(505495)),
                GetWord(bv.axad(505481)),
                GetWord(bv.axad(505475)),
                GetWord(bv.axad(505477)),
                null,
                GetWord(bv.axad(505535)),
                GetWord(bv.axad(505521)),
                GetWord(bv.axad(505515)),
                GetWord(bv.axad(505517)),
                GetWord(bv.axad(505511)),
                GetWord(bv.axad(504153)),
                GetWord(bv.axad(504147)),
                GetWord(bv.axad(504149)),
                GetWord(bv.axad(504149)),
                GetWord(bv.axad(504136))
            };

            // Indexing descriptions by buttons.Length throws if descriptions is ever shorter.
            for (int i = 0; i < buttons.Length; i++)
                SetSuperTip(buttons[i], descriptions[i]);
        }

        private void SetSuperTip(BarItem button, string description)
        {
            SuperToolTip superTip = new SuperToolTip();
            ToolTipTitleItem title = new ToolTipTitleItem();
            ToolTipItem body = new ToolTipItem();

            // Title and body share the same font object, ribbonFont.
            title.Font = ribbonFont;
            body.Font = ribbonFont;
            superTip.Items.Add(title);
            superTip.Items.Add(body);

            // The caption is copied now, so later caption changes leave the title unchanged.
            title.Text = button.Caption;
            if (description != null)
                body.Text = description;

            button.SuperTip = superTip;
        }
    }
}
