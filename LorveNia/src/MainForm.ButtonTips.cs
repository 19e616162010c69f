/*
 * Builds rich hover tooltips for the main form's toolbar buttons and the two view-switching
 * buttons. Each tooltip is a DevExpress SuperToolTip holding a bold-style title item and a body
 * item, both drawn in the shared TipFont. The title repeats the button's own Caption, and the body
 * text comes from a two-step lookup through StringTable.Lookup and LookupString keyed by an
 * integer. The single method runs in four passes over the same local objects: create, style,
 * attach items, fill text, then hand each finished tooltip to its button. Buttons and their
 * captions must already exist when it runs.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Repository;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.Spreadsheet;
using DevExpress.XtraSplashScreen;
using System.Xml.Schema;
using DevExpress.Utils;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraEditors.Repository;
using System.Security.Cryptography;
using System.Data.SqlClient;
using DevExpress.XtraSpreadsheet;

public partial class MainForm : System.Windows.Forms.Form
{
    #region Declare Var Icon in Form

    /// <summary>
    /// Objects are grouped by a shared suffix (not, out, ref, and so on), and that suffix is the
    /// only thing tying a title, a body and a tooltip container to one button. The suffix has no
    /// relation to the number in the button's name. When adding a button, create all three objects
    /// with one new suffix and wire it through every pass below. Each call builds fresh objects and
    /// replaces whatever SuperTip the buttons held before, so calling it again after captions or
    /// language strings change rebuilds the tooltips.
    /// </summary>
    private void InitializeToolTips3()
    {
        // One SuperToolTip container per button; it owns the ordered list of items shown when the
        // pointer rests on the button.
        DevExpress.Utils.SuperToolTip sut_not = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_out = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_ref = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_set = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_try = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_var = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_args = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_base = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_bool = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_byte = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_case = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_cell = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_char = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_code = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_else = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_enum = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_file = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_cmd = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_for = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_get = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_spare = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_let = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_msg = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_new = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.SuperToolTip sut_ppw = new DevExpress.Utils.SuperToolTip();
        // Title items: the heading line of each tooltip, later filled from the matching button's
        // caption.
        DevExpress.Utils.ToolTipTitleItem tti_not = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_out = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_ref = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_set = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_try = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_var = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_args = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_base = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_bool = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_byte = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_case = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_cell = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_char = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_code = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_else = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_enum = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_file = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_cmd = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_for = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_get = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_spare = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_new = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_let = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_msg = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipTitleItem tti_ppw = new DevExpress.Utils.ToolTipTitleItem();
        // Body items: the descriptive text under each heading, later filled from the string table.
        DevExpress.Utils.ToolTipItem ti_not = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_out = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_ref = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_set = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_try = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_var = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_args = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_base = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_bool = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_byte = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_case = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_cell = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_char = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_code = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_else = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_enum = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_file = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_cmd = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_for = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_get = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_spare = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_new = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_let = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_msg = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipItem ti_ppw = new DevExpress.Utils.ToolTipItem();

        #region set font
        // All items share the single TipFont instance rather than each getting a copy, so titles
        // and bodies render alike; the font's look is fixed wherever TipFont is created.
        tti_not.Font = TipFont;
        tti_out.Font = TipFont;
        tti_ref.Font = TipFont;
        tti_set.Font = TipFont;
        tti_try.Font = TipFont;
        tti_var.Font = TipFont;
        tti_args.Font = TipFont;
        tti_base.Font = TipFont;
        tti_bool.Font = TipFont;
        tti_byte.Font = TipFont;
        tti_case.Font = TipFont;
        tti_cell.Font = TipFont;
        tti_char.Font = TipFont;
        tti_code.Font = TipFont;
        tti_else.Font = TipFont;
        tti_enum.Font = TipFont;
        tti_file.Font = TipFont;
        tti_cmd.Font = TipFont;
        tti_for.Font = TipFont;
        tti_get.Font = TipFont;
        tti_spare.Font = TipFont;
        tti_new.Font = TipFont;
        tti_let.Font = TipFont;
        tti_msg.Font = TipFont;
        tti_ppw.Font = TipFont;
        // Body items get the same font as the titles, so any visual difference between heading and
        // text comes from the item type, not from a font change here.
        ti_not.Font = TipFont;
        ti_out.Font = TipFont;
        ti_ref.Font = TipFont;
        ti_set.Font = TipFont;
        ti_try.Font = TipFont;
        ti_var.Font = TipFont;
        ti_args.Font = TipFont;
        ti_base.Font = TipFont;
        ti_bool.Font = TipFont;
        ti_byte.Font = TipFont;
        ti_case.Font = TipFont;
        ti_cell.Font = TipFont;
        ti_char.Font = TipFont;
        ti_code.Font = TipFont;
        ti_else.Font = TipFont;
        ti_enum.Font = TipFont;
        ti_file.Font = TipFont;
        ti_cmd.Font = TipFont;
        ti_for.Font = TipFont;
        ti_get.Font = TipFont;
        ti_spare.Font = TipFont;
        ti_new.Font = TipFont;
        ti_let.Font = TipFont;
        ti_msg.Font = TipFont;
        ti_ppw.Font = TipFont;

        #endregion

        // Titles are added before bodies for every container, and the order of Items is the order
        // they are drawn, so the heading appears above the description. Swapping these two blocks
        // would put the text first.
        sut_not.Items.Add(tti_not);
        sut_out.Items.Add(tti_out);
        sut_ref.Items.Add(tti_ref);
        sut_set.Items.Add(tti_set);
        sut_try.Items.Add(tti_try);
        sut_var.Items.Add(tti_var);
        sut_args.Items.Add(tti_args);
        sut_base.Items.Add(tti_base);
        sut_bool.Items.Add(tti_bool);
        sut_byte.Items.Add(tti_byte);
        sut_case.Items.Add(tti_case);
        sut_cell.Items.Add(tti_cell);
        sut_char.Items.Add(tti_char);
        sut_code.Items.Add(tti_code);
        sut_else.Items.Add(tti_else);
        sut_enum.Items.Add(tti_enum);
        sut_file.Items.Add(tti_file);
        sut_cmd.Items.Add(tti_cmd);
        sut_for.Items.Add(tti_for);
        sut_get.Items.Add(tti_get);
        sut_spare.Items.Add(tti_spare);
        sut_new.Items.Add(tti_new);
        sut_let.Items.Add(tti_let);
        sut_msg.Items.Add(tti_msg);
        sut_ppw.Items.Add(tti_ppw);
        // Items are attached before their Text is set; this works because the container keeps a
        // reference to the item object, so text assigned in the next pass still shows.
        sut_not.Items.Add(ti_not);
        sut_out.Items.Add(ti_out);
        sut_ref.Items.Add(ti_ref);
        sut_set.Items.Add(ti_set);
        sut_try.Items.Add(ti_try);
        sut_var.Items.Add(ti_var);
        sut_args.Items.Add(ti_args);
        sut_base.Items.Add(ti_base);
        sut_bool.Items.Add(ti_bool);
        sut_byte.Items.Add(ti_byte);
        sut_case.Items.Add(ti_case);
        sut_cell.Items.Add(ti_cell);
        sut_char.Items.Add(ti_char);
        sut_code.Items.Add(ti_code);
        sut_else.Items.Add(ti_else);
        sut_enum.Items.Add(ti_enum);
        sut_file.Items.Add(ti_file);
        sut_cmd.Items.Add(ti_cmd);
        sut_for.Items.Add(ti_for);
        sut_get.Items.Add(ti_get);
        sut_spare.Items.Add(ti_spare);
        sut_new.Items.Add(ti_new);
        sut_let.Items.Add(ti_let);
        sut_msg.Items.Add(ti_msg);
        sut_ppw.Items.Add(ti_ppw);

        // Each title copies the button's Caption as it is at this moment. A string is assigned by
        // value of the reference, so a later change to a Caption does not reach the tooltip until
        // this method runs again.
        tti_not.Text = ToolbarButton7.Caption;
        tti_out.Text = ToolbarButton10.Caption;
        tti_ref.Text = ToolbarButton2.Caption;
        tti_set.Text = ToolbarButton1.Caption;
        tti_try.Text = ToolbarButton3.Caption;
        tti_var.Text = ToolbarButton222.Caption;
        tti_args.Text = ToolbarButton232.Caption;
        tti_base.Text = ToolbarButton4.Caption;
        tti_bool.Text = ToolbarButton242.Caption;
        tti_byte.Text = ToolbarButton19.Caption;
        tti_case.Text = ToolbarButton15.Caption;
        tti_cell.Text = ToolbarButton13.Caption;
        tti_char.Text = ToolbarButton12.Caption;
        // The code suffix pairs with thirdViewButton rather than a numbered toolbar button; the
        // view buttons get the same title and body treatment as the toolbar buttons.
        tti_code.Text = thirdViewButton.Caption;
        tti_else.Text = ToolbarButton16.Caption;
        tti_enum.Text = ToolbarButton17.Caption;
        tti_file.Text = ToolbarButton18.Caption;
        tti_cmd.Text = ToolbarButton8.Caption;
        tti_for.Text = ToolbarButton9.Caption;
        tti_get.Text = ToolbarButton20.Caption;
        tti_new.Text = ToolbarButton21.Caption;
        tti_let.Text = ToolbarButton11.Caption;
        tti_msg.Text = ToolbarButton5.Caption;
        // The ppw suffix goes with secondViewButton, the other view-switching button.
        tti_ppw.Text = secondViewButton.Caption;
        // Body text is the result of passing the value StringTable.Lookup returns for an integer
        // key to LookupString. Keys are not in sequence with the suffixes or the buttons, so the
        // key on each line is the only link between a description and its button; moving a key to
        // another line moves that description to another button.
        ti_not.Text = LookupString(StringTable.Lookup(1673545));
        ti_out.Text = LookupString(StringTable.Lookup(1673551));
        ti_ref.Text = LookupString(StringTable.Lookup(1673557));
        ti_set.Text = LookupString(StringTable.Lookup(1673563));
        ti_try.Text = LookupString(StringTable.Lookup(1673633));
        ti_var.Text = LookupString(StringTable.Lookup(1673639));
        ti_args.Text = LookupString(StringTable.Lookup(1673645));
        ti_base.Text = LookupString(StringTable.Lookup(1673651));
        ti_bool.Text = LookupString(StringTable.Lookup(1673657));
        ti_byte.Text = LookupString(StringTable.Lookup(1673663));
        ti_case.Text = LookupString(StringTable.Lookup(1673605));
        ti_cell.Text = LookupString(StringTable.Lookup(1673246));
        ti_char.Text = LookupString(StringTable.Lookup(1673316));
        ti_code.Text = LookupString(StringTable.Lookup(1673513));
        ti_else.Text = LookupString(StringTable.Lookup(1673611));
        ti_enum.Text = LookupString(StringTable.Lookup(1673617));
        ti_file.Text = LookupString(StringTable.Lookup(1673623));
        ti_cmd.Text = LookupString(StringTable.Lookup(1673629));
        ti_for.Text = LookupString(StringTable.Lookup(1673699));
        ti_get.Text = LookupString(StringTable.Lookup(1673705));
        // The spare suffix gets body text from its own key like the others, in the same lookup
        // chain.
        ti_spare.Text = LookupString(StringTable.Lookup(1673711));
        ti_new.Text = LookupString(StringTable.Lookup(1673717));
        ti_let.Text = LookupString(StringTable.Lookup(1673723));
        ti_msg.Text = LookupString(StringTable.Lookup(1673665));
        ti_ppw.Text = LookupString(StringTable.Lookup(1673671));

        // Assigning SuperTip is what makes a tooltip appear; until this pass runs, the objects
        // built above are not visible anywhere. Each button receives the container whose suffix
        // matched its caption in the title pass, so the title and the button's label agree.
        ToolbarButton7.SuperTip = sut_not;
        ToolbarButton10.SuperTip = sut_out;
        ToolbarButton2.SuperTip = sut_ref;
        ToolbarButton1.SuperTip = sut_set;
        ToolbarButton3.SuperTip = sut_try;
        ToolbarButton222.SuperTip = sut_var;
        ToolbarButton232.SuperTip = sut_args;
        ToolbarButton4.SuperTip = sut_base;
        ToolbarButton242.SuperTip = sut_bool;
        ToolbarButton19.SuperTip = sut_byte;
        ToolbarButton15.SuperTip = sut_case;
        ToolbarButton13.SuperTip = sut_cell;
        ToolbarButton12.SuperTip = sut_char;
        // thirdViewButton receives the code tooltip, whose title came from this same button's
        // caption.
        thirdViewButton.SuperTip = sut_code;
        ToolbarButton16.SuperTip = sut_else;
        ToolbarButton17.SuperTip = sut_enum;
        ToolbarButton18.SuperTip = sut_file;
        ToolbarButton8.SuperTip = sut_cmd;
        ToolbarButton9.SuperTip = sut_for;
        ToolbarButton20.SuperTip = sut_get;
        ToolbarButton21.SuperTip = sut_new;
        ToolbarButton11.SuperTip = sut_let;
        ToolbarButton5.SuperTip = sut_msg;
        // secondViewButton receives the ppw tooltip, whose title was read from this same button's
        // caption in the title pass.
        secondViewButton.SuperTip = sut_ppw;

    }
    #endregion

}
