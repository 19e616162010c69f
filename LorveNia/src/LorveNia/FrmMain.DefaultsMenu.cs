/*
 * Drives the main window's ribbon toolbar and a few of its menu commands. TbrRefresh turns a
 * RefreshToolbarText mode into local on/off flags in a switch, then copies them onto the toolbar
 * buttons. The report edit and delete buttons are gated separately by a module check and the
 * print-only flag. RefreshMenuToolbar reapplies the stored modes in pMenuRefresh and pTbrRefresh.
 * The company and label handlers each open one child screen as an MDI child that has its own tab
 * page in tabControl1, and the font handler saves the user's font choice in the current user's
 * registry and in pfFont.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using LorveNia;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.Win32;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Each mode turns on only the flags its case names, so any mode that is not listed ends up
        /// in default with every button disabled. For example, DisableAllExceptDeletePrint enables
        /// Delete, the four move buttons, Print and Preview, and leaves Add, Save, Restore, the
        /// recurring buttons, Excel and Attach off.
        /// </summary>
        public void TbrRefresh(LorveNiaEnum.RefreshToolbarText tcCondition)
        {
            bTabClicked = false;
            // bPrintOnly is read only in the report-button step at the end, never in the main
            // button assignments.
            bool bPrintOnly = false;

            // When the form's background brightness equals that of pcMainBackColor, the method
            // returns here and every toolbar item keeps its current Enabled state. bTabClicked is already
            // cleared above, so that reset happens even on this early return.
            if (this.BackColor.GetBrightness() == pcMainBackColor.GetBrightness())
                return;

            // All flags start false so each case only has to name the buttons it turns on.
            bool bNavigate = false;
            bool bNew = false;
            bool bSave = false;
            bool bRestore = false;
            bool bDelete = false;
            bool bRecurring = false;
            bool bPrint = false;
            bool bPreview = false;
            bool bExcel = false;
            bool bAttach = false;

            // DisableAll and default both leave every flag false, so they produce the same toolbar
            // state.
            switch (tcCondition)
            {
                case LorveNiaEnum.RefreshToolbarText.DisableAll:
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptNew:
                    bNew = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptNewPrint:
                    bNew = true;
                    bPrint = true;
                    bPreview = true;
                    break;
                // The "PrintOnly" modes also set bPrintOnly. Further down, that flag forces rBBToolReportEdit
                // and rBBToolReportDelete off even though print and preview are on.
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptNewPrintOnly:
                    bNew = true;
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint:
                    bPrint = true;
                    bPreview = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrintAttach:
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    bAttach = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeleteRestore:
                    bRestore = true;
                    bDelete = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptRecurDelete:
                    bDelete = true;
                    bRecurring = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore:
                    bRestore = true;
                    bSave = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestorePrint:
                    bRestore = true;
                    bSave = true;
                    bPrint = true;
                    bPreview = true;
                    break;
                // This mode sets the same flags as DisableAllExceptSaveRestore, so the two give
                // identical toolbars.
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore:
                    bRestore = true;
                    bSave = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSave:
                    bSave = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEdit:
                    bSave = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigator:
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigatorAttach:
                    bNavigate = true;
                    bAttach = true;
                    break;
                // This mode sets the same flags as DisableAllExceptNavigator, so the two give
                // identical toolbars.
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigatorEdit:
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete:
                    bDelete = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrint:
                    bDelete = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrintOnly:
                    bDelete = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrintAttach:
                    bDelete = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    bAttach = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DeleteOnly:
                    bDelete = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveDelete:
                    bSave = true;
                    bDelete = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur:
                    bRestore = true;
                    bSave = true;
                    bDelete = true;
                    bRecurring = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete:
                    bRestore = true;
                    bSave = true;
                    bDelete = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint:
                    bRestore = true;
                    bSave = true;
                    bDelete = true;
                    bPrint = true;
                    bPreview = true;
                    break;
                // EnableAll leaves Print, Preview, Excel and Attach off, because those flags are
                // set only by the modes that name them.
                case LorveNiaEnum.RefreshToolbarText.EnableAll:
                    bNew = true;
                    bRestore = true;
                    bSave = true;
                    bDelete = true;
                    bRecurring = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptRecurring:
                    bNew = true;
                    bRestore = true;
                    bSave = true;
                    bDelete = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptDeleteRecurring:
                    bNew = true;
                    bRestore = true;
                    bSave = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptNewDeleteRecurring:
                    bRestore = true;
                    bSave = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestore:
                    bNew = true;
                    bDelete = true;
                    bRecurring = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreAttach:
                    bNew = true;
                    bDelete = true;
                    bRecurring = true;
                    bNavigate = true;
                    bAttach = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring:
                    bNew = true;
                    bDelete = true;
                    bNavigate = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurringAttach:
                    bNew = true;
                    bDelete = true;
                    bNavigate = true;
                    bAttach = true;
                    break;
                // Unlike the plain EnableAllExceptSaveRestore case, the "WithRecurring...Print"
                // variants add Print and Preview on top of the recurring buttons.
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrint:
                    bNew = true;
                    bDelete = true;
                    bRecurring = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach:
                    bNew = true;
                    bDelete = true;
                    bRecurring = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    bAttach = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint:
                    bNew = true;
                    bDelete = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach:
                    bNew = true;
                    bDelete = true;
                    bNavigate = true;
                    bPrint = true;
                    bPreview = true;
                    bAttach = true;
                    break;
                // Unlike the ...WithPrint and ...WithPrintAttach variants above, this mode leaves
                // navigation off and also sets bPrintOnly, which keeps the report buttons
                // disabled.
                case LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintOnly:
                    bNew = true;
                    bDelete = true;
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintOnly:
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel:
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    bExcel = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintAndExcel:
                    bPrint = true;
                    bPreview = true;
                    bExcel = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach:
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    bExcel = true;
                    bAttach = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintAndExcelAttach:
                    bPrint = true;
                    bPreview = true;
                    bExcel = true;
                    bAttach = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintOnlyAndDelete:
                    bDelete = true;
                    bPrint = true;
                    bPreview = true;
                    bPrintOnly = true;
                    break;
                case LorveNiaEnum.RefreshToolbarText.PrintExcelAndDelete:
                    bDelete = true;
                    bPrint = true;
                    bPreview = true;
                    bExcel = true;
                    break;
                default:
                    break;
            }

            // bNavigate drives all four move buttons and bRecurring drives both recurring buttons.
            // Every case sets bPrint and bPreview together, so rBBToolPrint and rBBToolPreview
            // always end up in the same state.
            this.rBBToolMoveFirst.Enabled = bNavigate;
            this.rBBtoolMovePrevious.Enabled = bNavigate;
            this.rBBtoolMoveNext.Enabled = bNavigate;
            this.rBBToolMoveLast.Enabled = bNavigate;
            this.rBBToolAdd.Enabled = bNew;
            this.rBBToolSave.Enabled = bSave;
            this.rBBToolRestore.Enabled = bRestore;
            this.rBBToolDelete.Enabled = bDelete;
            this.rBBToolRecurringSave.Enabled = bRecurring;
            this.rBBToolRecurringUse.Enabled = bRecurring;
            this.rBBToolPrint.Enabled = bPrint;
            this.rBBToolPreview.Enabled = bPreview;
            this.rBBToolExcel.Enabled = bExcel;
            this.rBBToolAttach.Enabled = bAttach;

            // bModuleAllowed is true only when pszModule is empty and at least one of irh, iri,
            // irj, irk or irl is true. The non-short-circuit | evaluates every operand.
            bool bModuleAllowed = (pszModule == "" && irh) | (pszModule == "" && iri) | (pszModule == "" && irj) | (pszModule == "" && irk) | (pszModule == "" && irl);
            // rBBToolReportEdit and rBBToolReportDelete follow the preview flag only outside print-only modes and only when the
            // module check passes. In every other case they are forced off, whatever the selected
            // mode.
            if (!bPrintOnly && bModuleAllowed)
            {
                // Example: with PrintAndExcel, an empty pszModule and irh true, both report
                // buttons take bPreview (true) and are enabled. With PrintOnlyAndExcel under the
                // same conditions, bPrintOnly sends control to the else branch and both are
                // disabled.
                this.rBBToolReportEdit.Enabled = bPreview;
                this.rBBToolReportDelete.Enabled = bPreview;
            }
            else
            {
                this.rBBToolReportEdit.Enabled = false;
                this.rBBToolReportDelete.Enabled = false;
            }

            // The status label is cleared only on passes that get past the brightness check, so
            // the early return leaves its text in place.
            toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// Reapplies the stored modes: the menu first, and only while pbMenu is set, then the
        /// toolbar. Because it goes through TbrRefresh, this handler also clears bTabClicked every
        /// time it runs.
        /// </summary>
        private void RefreshMenuToolbar(object sender, EventArgs e)
        {
            if (pbMenu)
                MenuRefresh(pMenuRefresh);
            TbrRefresh(pTbrRefresh);
        }

        /// <summary>
        /// Opens the company screen in a new tab. Its caption comes from barCompany, and barCompany is disabled
        /// before Show.
        /// </summary>
        private void BarCompanyClick(object sender, ItemClickEventArgs e)
        {
            // The shared toolbar movement state is reset to First before the new child is created.
            pToolBar = LorveNiaEnum.TableMovementText.First;
            // The wait cursor is shown while the child form and its tab page are built.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The screen is held through MDIForm, which exposes TabCtrl and TabPag for linking the
            // child to its host tab.
            MDIForm fr = new FrmCompany(); 
            
            // fr.Text must be set before the tab page is created, because the page copies its text
            // from fr.Text.
            fr.Text = this.barCompany.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            // Each click creates a fresh TabPage. Setting Parent adds the page to tabControl1's
            // pages.
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            // TabPag links the child form to the page that was just created for it.
            fr.TabPag = p;

            // childCount goes up by one for each screen opened through this handler.
            childCount += 1;
            this.tabControl1.SelectedTab = p;
            // While barCompany stays disabled, a second click cannot open another company screen.
            this.barCompany.Enabled = false;
            // The form is shown last, after its tab has been selected.
            fr.Show();
        }

        /// <summary>
        /// Preselects the saved font in a FontDialog. If the user accepts, the choice is written
        /// back to the registry and pfFont is replaced.
        /// </summary>
        private void BarFontClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.FontDialog FontDlg1 = new System.Windows.Forms.FontDialog();

            // Both values default to empty text, which is what the dialog setup works with when
            // nothing can be read.
            string fonttext = "";
            string fontsize = "";
            try
            {
                // OpenSubKey returns null when the Font subkey does not exist. GetValue on it then
                // throws, the empty catch swallows the exception, and both strings stay empty.
                RegistryKey rkFont = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Allara\" + FrmMain.pszApplication + @"\Font");
                fonttext = rkFont.GetValue("Font", "") as string;
                fontsize = rkFont.GetValue("FontSize", "") as string;
                rkFont.Close();
            }
            catch { }
            try
            {
                // With an empty or non-numeric size, int.Parse throws and the dialog keeps its own
                // default font. A stored size of "9" gives a 9-point regular font.
                FontDlg1.Font = new System.Drawing.Font(fonttext, int.Parse(fontsize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            catch { }

            // Any result other than Cancel is treated as acceptance.
            if (FontDlg1.ShowDialog() != DialogResult.Cancel)
            {
                string fonttext1 = FontDlg1.Font.Name;
                // The cast truncates fractional sizes: a 10.5-point choice becomes 10 and is
                // stored as the text "10".
                int fonts = (int)FontDlg1.Font.Size;

                // CreateSubKey opens the subkey if it exists or creates it. If the call returns
                // null, SetRegPermission is called and the call is tried once more.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Allara\" + pszApplication + @"\Font");
                if (rk == null)
                {
                    SetRegPermission();
                    rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Allara\" + pszApplication + @"\Font");
                }



                // Both values are stored as strings, which matches the "as string" reads and the
                // int.Parse when the dialog next opens.
                rk.SetValue("Font", fonttext1);
                rk.SetValue("FontSize", fonts.ToString());

                rk.Close();

                // pfFont uses the same truncated size that was saved, so the in-memory font and
                // the registry agree.
                pfFont = new System.Drawing.Font(fonttext1, fonts, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
        }

        /// <summary>
        /// Opens the label screen in a new tab. Its caption comes from barLabel, and barLabel is disabled
        /// before Show.
        /// </summary>
        private void BarLabelClick(object sender, ItemClickEventArgs e)
        {
            // Same flow as BarCompanyClick. Only the form type, the caption source and the menu
            // item that gets disabled differ.
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The label screen is held through MDIForm so that TabCtrl and TabPag can be set the
            // same way as for the company screen.
            MDIForm fr = new FrmLabel(); 
            
            fr.Text = this.barLabel.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;
            // While barLabel stays disabled, a second click cannot open another label screen.
            this.barLabel.Enabled = false;
            fr.Show();
        }



    }
}
