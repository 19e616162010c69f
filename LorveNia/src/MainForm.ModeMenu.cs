/*
 * Drives the main window's bar menu and its document tabs. ApplyModeMenuState turns a view mode
 * into a fixed set of enable flags and copies them onto bar items, with two items also gated by
 * Key and per-option permissions. RefreshMenuOnActivate reruns it from the shared MenuViewMode
 * field. Most click handlers share one sequence: set BusyMode to Loading, show the wait cursor,
 * build a BaseForm child, disable the launching item, add a TabPage to MainTabs titled like the
 * form, link form and tab, bump openDocumentCount, select the tab and show the form.
 * ChooseAndSaveFont instead round-trips a font name and whole-point size through a per-user
 * registry key and sets DefaultFont.
 */
using DevExpress.XtraBars;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
public partial class MainForm : System.Windows.Forms.Form
{
    #region Events
    /// <summary>
    /// Computes eleven enable flags from the mode and applies them to the bar items. Every flag
    /// starts false, so a mode with no case disables every item this method touches once the update
    /// runs.
    /// </summary>
    public void ApplyModeMenuState(MenuCommands.ViewMode e)
    {
        // Cleared on entry, before the brightness test, so even a call that changes nothing marks
        // the refresh as done.
        menuRefreshPending = false;

        // Each case below only turns flags on, never off, so the flags for a mode are exactly the
        // ones listed in its case.
        bool enableRecalcAll = false;
        bool enableRecalcAct = false;
        bool enableRecalc = false;
        bool enableRecalcPO = false;
        bool enableRecalcTax = false;
        bool enableRecalcInc = false;
        bool enableFindType = false;
        bool enableFindDoc = false;
        bool enableButtonPrintCertificateEPS = false;
        bool enableButtonSendCertificateEPS = false;
        bool enableRecalcAdvPayForm = false;

        // The whole update runs only when the form's background brightness differs from
        // FormBackColor's. When they match, no button is touched and every item keeps its
        // previous Enabled state, but menuRefreshPending has still been cleared above.
        if (this.BackColor.GetBrightness() != FormBackColor.GetBrightness())
        {
            // Some modes yield identical flag sets yet each has its own case: Mode12 and Mode13
            // both give Act, Tax, Inc and All, and Mode17 and Mode3 both give PO and Recalc. A new
            // mode needs a case here, or it ends with every flag false.
            switch (e)
            {
                // Mode1 sets enableRecalcAct, so ShowIcons becomes true for it below.
                case MenuCommands.ViewMode.Mode1:
                    enableRecalcAct = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode29:
                    enableRecalcAct = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                case MenuCommands.ViewMode.Mode30:
                    enableRecalcAct = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    // Mode30 differs from Mode29 only by enableRecalcAdvPayForm, which forces
                    // barButtonItem221 and barButtonItem222 off below.
                    enableRecalcAdvPayForm = true;
                    break;
                case MenuCommands.ViewMode.Mode21:
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                case MenuCommands.ViewMode.Mode40:
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode8:
                    enableRecalcPO = true;
                    enableRecalcTax = true;
                    break;
                case MenuCommands.ViewMode.Mode27:
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode17:
                    enableRecalcPO = true;
                    enableRecalc = true;
                    break;
                case MenuCommands.ViewMode.Mode31:
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                case MenuCommands.ViewMode.Mode3:
                    enableRecalcPO = true;
                    enableRecalc = true;
                    break;
                case MenuCommands.ViewMode.Mode4:
                    enableRecalc = true;
                    break;
                case MenuCommands.ViewMode.Mode5:
                    enableRecalc = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode6:
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode39:
                    enableRecalcAll = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode18:
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode7:
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode25:
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                case MenuCommands.ViewMode.Mode47:
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableRecalcAdvPayForm = true;
                    break;
                case MenuCommands.ViewMode.Mode43:
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode19:
                    enableRecalcTax = true;
                    break;
                case MenuCommands.ViewMode.Mode15:
                    enableRecalc = true;
                    enableRecalcTax = true;
                    break;
                case MenuCommands.ViewMode.Mode16:
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    break;
                case MenuCommands.ViewMode.Mode23:
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableRecalcTax = true;
                    break;
                case MenuCommands.ViewMode.Mode24:
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableRecalcTax = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                // Mode9 turns on all six Recalc flags (Act, PO, plain, Tax, Inc, All) but none of
                // the find or certificate flags.
                case MenuCommands.ViewMode.Mode9:
                    enableRecalcAct = true;
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode10:
                    enableRecalcAct = true;
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode11:
                    enableRecalcAct = true;
                    enableRecalcPO = true;
                    enableRecalc = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode12:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode13:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode38:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode14:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    break;
                case MenuCommands.ViewMode.Mode37:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode22:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                case MenuCommands.ViewMode.Mode41:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcInc = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode20:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    break;
                case MenuCommands.ViewMode.Mode42:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableRecalcAll = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode28:
                    enableRecalcAct = true;
                    enableRecalcTax = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableRecalcAdvPayForm = true;
                    break;
                case MenuCommands.ViewMode.Mode26:
                    enableFindType = true;
                    enableFindDoc = true;
                    enableRecalcAdvPayForm = true;
                    break;
                case MenuCommands.ViewMode.Mode33:
                    enableFindType = true;
                    enableFindDoc = true;
                    enableRecalcAdvPayForm = true;
                    enableButtonPrintCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode34:
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonPrintCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode35:
                    enableFindType = true;
                    enableFindDoc = true;
                    enableRecalcAdvPayForm = true;
                    enableButtonPrintCertificateEPS = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                case MenuCommands.ViewMode.Mode36:
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonPrintCertificateEPS = true;
                    enableButtonSendCertificateEPS = true;
                    break;
                // Mode44 differs from Mode28 only in lacking enableRecalcAct, so ShowIcons is
                // false for Mode44 and true for Mode28.
                case MenuCommands.ViewMode.Mode44:
                    enableRecalcTax = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableRecalcAdvPayForm = true;
                    break;
                case MenuCommands.ViewMode.Mode48:
                    enableRecalcTax = true;
                    enableFindType = true;
                    enableFindDoc = true;
                    enableButtonPrintCertificateEPS = true;
                    break;
            }
            // One flag drives four items, so changing which modes set enableRecalcAll changes all
            // four together.
            barButtonItem19.Enabled = enableRecalcAll;
            barButtonItem20.Enabled = enableRecalcAll;
            barButtonItem156.Enabled = enableRecalcAll;
            barButtonItem160.Enabled = enableRecalcAll;

            barButtonItem21.Enabled = enableRecalcAct;
            barButtonItem22.Enabled = enableRecalc;
            barButtonItem23.Enabled = enableRecalcPO;
            barButtonItem24.Enabled = enableRecalcTax;
            // As with enableRecalcAll, one flag feeds two items, so barButtonItem25 and
            // barButtonItem34 always share the same state.
            barButtonItem25.Enabled = enableRecalcInc;
            barButtonItem34.Enabled = enableRecalcInc;
            // Every case that sets enableFindType also sets enableFindDoc, so barButtonItem27 and
            // barButtonItem28 always end up in the same state.
            barButtonItem27.Enabled = enableFindType;
            barButtonItem28.Enabled = enableFindDoc;
            // Only Mode33, Mode34, Mode35, Mode36 and Mode48 enable the print item. The send item
            // is on for Mode35–43 except Mode40's neighbours not listed: exactly Mode35, Mode36,
            // Mode37, Mode38, Mode39, Mode40, Mode41, Mode42 and Mode43.
            barButtonItem237.Enabled = enableButtonPrintCertificateEPS;
            barButtonItem233.Enabled = enableButtonSendCertificateEPS;

            // ShowIcons is true exactly for the modes whose case sets enableRecalcAct.
            ShowIcons = enableRecalcAct;
            // barButtonItem221 and barButtonItem222 are enabled only if three things hold: the
            // mode does not set enableRecalcAdvPayForm, Key matches one of five looked-up strings
            // whose paired AllowOption flag is true, and the mode sets enableFindDoc. Example:
            // Mode21 with a matching key and flag enables both. Mode26 also sets FindDoc, but its
            // AdvPayForm flag keeps both disabled.
            if (!enableRecalcAdvPayForm)
            {
                // Each Key comparison counts only together with its own AllowOption flag, so a Key
                // match whose flag is false counts as no match. The five pairs are checked left to
                // right with short-circuit OR.
                if (((Key == StringTable.Lookup(225551) && AllowOption1) || (Key == StringTable.Lookup(914384) && AllowOption2) || (Key == StringTable.Lookup(812693) && AllowOption3) || (Key == StringTable.Lookup(812694) && AllowOption4) || (Key == StringTable.Lookup(666400) && AllowOption5)))
                {
                    // Even with a permitted key, these two items still follow the mode's FindDoc
                    // flag, so a mode without find flags leaves them off.
                    barButtonItem221.Enabled = enableFindDoc;
                    barButtonItem222.Enabled = enableFindDoc;
                }
                else
                {
                    // Key matched none of the permitted pairs, so both items are off regardless of
                    // mode.
                    barButtonItem221.Enabled = false;
                    barButtonItem222.Enabled = false;
                }
            }
            else
            {
                // enableRecalcAdvPayForm overrides Key, permissions and enableFindDoc for these
                // two items.
                barButtonItem221.Enabled = false;
                barButtonItem222.Enabled = false;
            }

            // The status label text is emptied on every update that passes the brightness test.
            ExtraStatusLabel.Text = "";
        }
    }

    /// <summary>
    /// The (object, EventArgs) signature fits a standard EventHandler. Both branches end with
    /// ApplyModeMenuState(MenuViewMode), so after this runs the menu reflects that field, subject
    /// to the brightness check inside that method.
    /// </summary>
    private void RefreshMenuOnActivate(object e, EventArgs m)
    {
        // When click handling is on, the pending mode is applied first, so the menu is then built
        // from MenuViewMode as it stands after that call. The else branch skips that step and
        // reuses whatever MenuViewMode already holds.
        if ((clickHandlingEnabled))
        {
            EnableBarItem(MenuExitMode);
            ApplyModeMenuState(MenuViewMode);
        }
        else
        {
            ApplyModeMenuState(MenuViewMode);
        }
    }

    /// <summary>
    /// Opens a ReportDocumentForm as an MDI child with its own tab in MainTabs, titled with
    /// SettingsItem's caption. SettingsItem is disabled first, and nothing in this method enables
    /// it again.
    /// </summary>
    private void OpenCaptionedDocument(object e, ItemClickEventArgs i)
    {
        SettingsItem.Enabled = false;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // BusyMode is set to Loading before the form is built, and nothing here sets it back.
        BusyMode = MenuCommands.ViewMode2.Loading;

        // Typed as BaseForm, so OwnerTabs and OwnerTabPage are set the same way whichever concrete
        // document form is created.
        BaseForm e1 = new ReportDocumentForm();
        e1.MdiParent = this;
        // The caption goes to the form text first, and the tab text is copied from the form below,
        // so form and tab show the same title.
        e1.Text = SettingsItem.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        // Setting Parent adds the page to MainTabs, which is what makes the tab appear.
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        // Form and tab are linked before Show, so the form already holds its tab and tab control
        // when it first appears.
        e1.OwnerTabPage = m;
        // Each open handler in this file adds one here per document it opens.
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        // Show comes last, after the tab exists and has been selected.
        e1.Show();

    }

    /// <summary>
    /// Same open sequence for a LocalizedDocumentForm, but the title comes from LookupString
    /// applied to a string-table entry rather than a menu caption. The item disabled is
    /// barButtonItem184.
    /// </summary>
    private void OpenLocalizedDocument(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new LocalizedDocumentForm();
        e1.MdiParent = this;
        barButtonItem184.Enabled = false;
        // The tab title below copies whatever LookupString returns here.
        e1.Text = LookupString(StringTable.Lookup(1674529));
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }

    /// <summary>
    /// Opens a GridDocumentForm in a new tab. barButtonItem186 is both disabled and used as the
    /// title source; disabling it does not change its Caption.
    /// </summary>
    private void OpenItemDocument(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new GridDocumentForm();
        e1.MdiParent = this;
        barButtonItem186.Enabled = false;
        e1.Text = barButtonItem186.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// Preloads a FontDialog from a key under HKEY_CURRENT_USER, lets the user pick a font, then
    /// writes the choice back and applies it to DefaultFont. Cancel leaves both the registry and
    /// DefaultFont untouched.
    /// </summary>
    private void ChooseAndSaveFont(object e, ItemClickEventArgs i)
    {

        System.Windows.Forms.FontDialog m = new System.Windows.Forms.FontDialog();
        // x and y hold the stored font name and size as strings and stay empty if the key cannot
        // be read.
        string x = "";
        string y = "";
        RegistryKey z;
        // OpenSubKey returns null when the key does not exist, so GetValue then throws and the
        // empty catch leaves x and y empty. A missing value instead returns the "" default.
        try
        {
            z = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(1679447));
            // The as-string cast yields null if the stored value is not a string.
            x = (z.GetValue(StringTable.Lookup(1679452), "") as string);
            y = (z.GetValue(StringTable.Lookup(1679527), "") as string);
            z.Close();
        }
        catch 
        {
        }
        // Any failure here, such as int.Parse on an empty or non-numeric y, is swallowed, and the
        // dialog opens with its own default font. Example: y = "12" with a valid face name
        // preloads that face at 12 points.
        try
        {
            m.Font = new System.Drawing.Font(x, int.Parse(y), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        }
        catch 
        {
        }

        if (!(m.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
        {

            string s = m.Font.Name;
            // The int cast truncates the size to whole points, so a chosen 10.5 is stored and
            // applied as 10. This matches the int.Parse used when reading it back.
            int x1 = (int)m.Font.Size;

            // CreateSubKey opens the key if it exists or creates it, returning it writable.
            z = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(1679447));

            // A null key leads to one GrantRegistryAccess call and a single retry of the same
            // CreateSubKey.
            if (z == null)
            {
                GrantRegistryAccess();
                z = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(1679447));
            }

            // Name and size are written under the same two value names read at the top, so the
            // next call preloads this choice.
            z.SetValue(StringTable.Lookup(1679452), s);
            z.SetValue(StringTable.Lookup(1679527), x1.ToString());
            z.Close();

            // DefaultFont is built from the truncated size, so it matches what was saved rather
            // than the exact size picked.
            DefaultFont = new Font(s, x1, FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

        }
    }
    /// <summary>
    /// Opens a PanelDocumentForm in a new tab, disabling barButtonItem210 and using its caption as
    /// the title.
    /// </summary>
    private void OpenPanelDocument(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new PanelDocumentForm();
        e1.MdiParent = this;
        barButtonItem210.Enabled = false;
        e1.Text = barButtonItem210.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// Opens a TertiaryDocumentForm in a new tab, disabling CommandButton01 and using its caption
    /// as the title.
    /// </summary>
    private void OpenTertiaryDocument(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new TertiaryDocumentForm();
        e1.MdiParent = this;
        CommandButton01.Enabled = false;
        e1.Text = CommandButton01.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// OpenViewTypeOne to OpenViewTypeFour all create a ViewTypeDocumentForm and differ only in the
    /// LastViewKind value (1 to 4) and the launching button. LastViewKind is set before the form is
    /// constructed, so it already holds the value while the constructor runs.
    /// </summary>
    private void OpenViewTypeOne(object e, ItemClickEventArgs i)
    {
        LastViewKind = 1;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new ViewTypeDocumentForm();
        e1.MdiParent = this;
        CommandButton02.Enabled = false;
        e1.Text = CommandButton02.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// Same as OpenViewTypeOne, with LastViewKind 2 and CommandButton03.
    /// </summary>
    private void OpenViewTypeTwo(object e, ItemClickEventArgs i)
    {
        LastViewKind = 2;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new ViewTypeDocumentForm();
        e1.MdiParent = this;
        CommandButton03.Enabled = false;
        e1.Text = CommandButton03.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// Same as OpenViewTypeOne, with LastViewKind 3 and CommandButton04.
    /// </summary>
    private void OpenViewTypeThree(object e, ItemClickEventArgs i)
    {
        LastViewKind = 3;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new ViewTypeDocumentForm();
        e1.MdiParent = this;
        CommandButton04.Enabled = false;
        e1.Text = CommandButton04.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// Same as OpenViewTypeOne, with LastViewKind 4 and CommandButton05.
    /// </summary>
    private void OpenViewTypeFour(object e, ItemClickEventArgs i)
    {
        LastViewKind = 4;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new ViewTypeDocumentForm();
        e1.MdiParent = this;
        CommandButton05.Enabled = false;
        e1.Text = CommandButton05.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();

    }
    /// <summary>
    /// Opens a StatusDocumentForm in a new tab, disabling CommandButton06 and using its caption as
    /// the title. It leaves LastViewKind unchanged.
    /// </summary>
    private void OpenStatusDocument(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new StatusDocumentForm();
        e1.MdiParent = this;
        CommandButton06.Enabled = false;
        e1.Text = CommandButton06.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// The InvoiceWindow handlers set LastViewKind after construction but before Show. Unlike the
    /// view-type handlers, the constructor therefore still sees the previous value. Here the value
    /// is 2 and the button is CommandButton18.
    /// </summary>
    private void OpenListViewTwo(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton18.Enabled = false;
        // LastViewKind is one shared field, so any later open handler that sets it overwrites the
        // value set here.
        LastViewKind = 2;
        e1.Text = CommandButton18.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 3, launched from CommandButton07.
    /// </summary>
    private void OpenListViewThree(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton07.Enabled = false;
        LastViewKind = 3;
        e1.Text = CommandButton07.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 30, launched from CommandButton22. Here the button is
    /// disabled before BusyMode and the cursor are set.
    /// </summary>
    private void OpenListViewThirty(object e, ItemClickEventArgs i)
    {
        CommandButton22.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        LastViewKind = 30;
        e1.Text = CommandButton22.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 5, launched from CommandButton12.
    /// </summary>
    private void OpenListViewFive(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton12.Enabled = false;
        LastViewKind = 5;
        e1.Text = CommandButton12.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 6, launched from CommandButton15.
    /// </summary>
    private void OpenListViewSix(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton15.Enabled = false;
        LastViewKind = 6;
        e1.Text = CommandButton15.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// Opens a FormDocumentForm with LastViewKind 1, set after construction as in the InvoiceWindow
    /// handlers. barButtonItem238 is disabled and used for the title.
    /// </summary>
    private void OpenFormViewOne(object e, ItemClickEventArgs i)
    {
        barButtonItem238.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new FormDocumentForm();
        e1.MdiParent = this;
        LastViewKind = 1;
        e1.Text = barButtonItem238.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// FormDocumentForm with LastViewKind 2, launched from CommandButton13.
    /// </summary>
    private void OpenFormViewTwo(object e, ItemClickEventArgs i)
    {
        CommandButton13.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new FormDocumentForm();
        e1.MdiParent = this;
        LastViewKind = 2;
        e1.Text = CommandButton13.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 10, launched from CommandButton14.
    /// </summary>
    private void OpenListViewTen(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton14.Enabled = false;
        LastViewKind = 10;
        e1.Text = CommandButton14.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 11. CloseItem is the item disabled here and the source of
    /// the title.
    /// </summary>
    private void OpenListViewEleven(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CloseItem.Enabled = false;
        LastViewKind = 11;
        e1.Text = CloseItem.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 21, launched from CommandButton20.
    /// </summary>
    private void OpenListViewTwentyOne(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton20.Enabled = false;
        LastViewKind = 21;
        e1.Text = CommandButton20.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// InvoiceWindow with LastViewKind 27, launched from CommandButton16.
    /// </summary>
    private void OpenListViewTwentySeven(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new InvoiceWindow();
        e1.MdiParent = this;
        CommandButton16.Enabled = false;
        LastViewKind = 27;
        e1.Text = CommandButton16.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// Opens a SettingsDocumentForm in a new tab, disabling CommandButton17 and using its caption
    /// as the title. It leaves LastViewKind unchanged.
    /// </summary>
    private void OpenSettingsDocument(object e, ItemClickEventArgs i)
    {
        BusyMode = MenuCommands.ViewMode2.Loading;
        CommandButton17.Enabled = false;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new SettingsDocumentForm();
        e1.MdiParent = this;
        e1.Text = CommandButton17.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    /// <summary>
    /// Opens a HelpDocumentForm in a new tab, disabling CommandButton24 before anything else and
    /// using its caption as the title.
    /// </summary>
    private void OpenHelpDocument(object e, ItemClickEventArgs i)
    {
        CommandButton24.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.Loading;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm e1 = new HelpDocumentForm();
        e1.MdiParent = this;
        e1.Text = CommandButton24.Caption;
        e1.OwnerTabs = MainTabs;
        TabPage m = new TabPage();
        m.Parent = MainTabs;
        m.Text = e1.Text;
        m.Show();
        e1.OwnerTabPage = m;
        openDocumentCount += 1;
        MainTabs.SelectedTab = m;
        e1.Show();
    }
    #endregion
}
