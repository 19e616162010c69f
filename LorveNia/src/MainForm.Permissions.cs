/*
 * Applies per-company feature switches to the main form's ribbon and keeps the tab strip in step
 * with the active MDI child window. ApplyMenuPermissions runs one query on the shared primary ODBC
 * connection, filtered by CompanyCode. It reads the first returned row through the form's Reader
 * field and turns each boolean column into the visibility of ribbon pages, page groups and bar
 * items, storing a few of the flags in fields instead. Column names and query fragments come from
 * StringTable.Lookup rather than literals. SyncTabWithActiveChild is an event handler that selects
 * the tab whose caption equals the active child's title; the two methods share no state.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using XControl = DevExpress.XtraReports.UI.XRControl;

public partial class MainForm : Form
{
    /// <summary>
    /// Two patterns are mixed here. "if (!flag) hide" blocks can only hide an item and never make
    /// it visible again. Direct "Visible = flag" assignments set visibility both ways from the
    /// column. Some later checks combine several flags, and one reads control state set earlier in
    /// the method, so moving a line can change the result.
    /// </summary>
    private void ApplyMenuPermissions()
    {
        // The command uses the form's shared primary connection rather than a private one.
        OdbcCommand odbcCommand = new OdbcCommand();
        odbcCommand.Connection = ConnectionPrimary;
        // The connection is opened only when it is closed, so one that is already open is reused.
        // It is left open when the method returns.
        if (ConnectionPrimary.State == ConnectionState.Closed)
        {
            ConnectionPrimary.Open();
        }
        // The company code sits between two looked-up SQL fragments. A null code becomes empty,
        // and every apostrophe is doubled as SQL needs inside a quoted literal, so "A'B" is sent
        // as "A''B".
        odbcCommand.CommandText = StringTable.Lookup(1676513) + (CompanyCode ?? "").Replace("'", "''") + StringTable.Lookup(675629);
        // The reader is stored in the form's Reader field, replacing whatever reader that field
        // held before.
        this.Reader = odbcCommand.ExecuteReader();
        // Only the first row is used. If the query returns no rows, nothing below runs and every
        // control keeps the visibility it already had.
        if (this.Reader.HasRows && this.Reader.Read())
        {
            // Each column is unboxed with a (bool) cast, so a missing column name or a DBNull
            // value throws. The empty catch then ends the method quietly: settings applied before
            // the failing line stay in effect and all later ones are skipped.
            try
            {
                // A false column hides both the button and its ribbon group; a true column leaves
                // both as they were.
                if (!(bool)this.Reader[StringTable.Lookup(224203)])
                {
                    this.SuperTipButton17.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup01.Visible = false;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223233)])
                {
                    this.SuperTipButton18.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223233)])
                {
                    this.SuperTipButton19.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223239)])
                {
                    this.SuperTipButton20.Visibility = BarItemVisibility.Never;
                }
                // These five flags are stored on the form rather than applied to any control in
                // this method.
                this.AllowOption1 = (bool)this.Reader[StringTable.Lookup(223245)];
                this.AllowOption2 = (bool)this.Reader[StringTable.Lookup(223251)];
                this.AllowOption3 = (bool)this.Reader[StringTable.Lookup(223257)];
                this.AllowOption4 = (bool)this.Reader[StringTable.Lookup(223263)];
                this.AllowOption5 = (bool)this.Reader[StringTable.Lookup(223333)];
                // This flag hides SuperTipButton21 and RibbonPageGroup02 only when CompanyCode
                // also differs from a looked-up value. For that one company code both stay visible
                // even when the flag is false.
                if (!(bool)this.Reader[StringTable.Lookup(224209)] && CompanyCode != StringTable.Lookup(1674789))
                {
                    this.SuperTipButton21.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup02.Visible = false;
                }
                // The same flag is checked again without the company exception, so
                // SuperTipButton25 is hidden whenever the flag is false, for every company.
                if (!(bool)this.Reader[StringTable.Lookup(224209)])
                {
                    this.SuperTipButton25.Visibility = BarItemVisibility.Never;
                }
                // A single flag can control several controls; here one false value hides two
                // buttons.
                if (!(bool)this.Reader[StringTable.Lookup(224223)])
                {
                    this.SuperTipButton22.Visibility = BarItemVisibility.Never;
                    this.SuperTipButton28.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(225541)])
                {
                    this.MenuButton01.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(225595)])
                {
                    this.SettingsItem.Visibility = BarItemVisibility.Never;
                }
                // This direct assignment can also make RibbonPageGroup23 visible, so the column
                // value alone decides it regardless of its previous state.
                this.RibbonPageGroup23.Visible = (bool)this.Reader[StringTable.Lookup(224143)];
                if (!(bool)this.Reader[StringTable.Lookup(224114)])
                {
                    this.MenuButton02.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224071)])
                {
                    this.MenuButton03.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224078)])
                {
                    this.MenuButton04.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224171)])
                {
                    this.CommandButton01.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup24.Visible = (bool)this.Reader[StringTable.Lookup(224160)];
                if (!(bool)this.Reader[StringTable.Lookup(224178)])
                {
                    this.CommandButton06.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224132)])
                {
                    this.CommandButton19.Visibility = BarItemVisibility.Never;
                }
                // These three groups follow their columns directly, visible when true and hidden
                // when false.
                this.RibbonPageGroup25.Visible = (bool)this.Reader[StringTable.Lookup(223480)];
                this.RibbonPageGroup26.Visible = (bool)this.Reader[StringTable.Lookup(223416)];
                this.RibbonPageGroup27.Visible = (bool)this.Reader[StringTable.Lookup(223368)];
                if (!(bool)this.Reader[StringTable.Lookup(223376)])
                {
                    this.ToolbarButton212.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223313)])
                {
                    this.CommandButton23.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup03.Visible = (bool)this.Reader[StringTable.Lookup(222776)];
                // This flag is read again at the group checks further down, where it is combined
                // with other flags.
                if (!(bool)this.Reader[StringTable.Lookup(223580)])
                {
                    this.toolbarButton02.Visibility = BarItemVisibility.Never;
                    this.toolbarButton05.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223720)])
                {
                    this.toolbarButton01.Visibility = BarItemVisibility.Never;
                    this.toolbarButton23.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223730)])
                {
                    this.MenuButton05.Visibility = BarItemVisibility.Never;
                    this.toolbarButton24.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223740)])
                {
                    this.toolbarButton04.Visibility = BarItemVisibility.Never;
                    this.toolbarButton25.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223686)])
                {
                    this.toolbarButton07.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223696)])
                {
                    this.toolbarButton22.Visibility = BarItemVisibility.Never;
                }
                this.RibbonGroup01.Visible = (bool)this.Reader[StringTable.Lookup(223706)];
                this.RibbonGroup02.Visible = (bool)this.Reader[StringTable.Lookup(222756)];
                this.RibbonPageGroup06.Visible = (bool)this.Reader[StringTable.Lookup(223654)];
                if (!(bool)this.Reader[StringTable.Lookup(222766)])
                {
                    this.MenuButton06.Visibility = BarItemVisibility.Never;
                }
                // RibbonPageGroup04 is hidden only when both flags are false. If either grants
                // access the group stays, so a remaining visible button is not left inside a
                // hidden group.
                if (!(bool)this.Reader[StringTable.Lookup(223580)] && !(bool)this.Reader[StringTable.Lookup(223720)])
                {
                    this.RibbonPageGroup04.Visible = false;
                }
                // This works like the check above but pairs the same first flag with a different
                // second one for RibbonPageGroup05.
                if (!(bool)this.Reader[StringTable.Lookup(223580)] && !(bool)this.Reader[StringTable.Lookup(222766)])
                {
                    this.RibbonPageGroup05.Visible = false;
                }
                // A false value hides two toolbar buttons and a whole page group together.
                if (!(bool)this.Reader[StringTable.Lookup(223667)])
                {
                    this.toolbarButton26.Visibility = BarItemVisibility.Never;
                    this.toolbarButton27.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup12.Visible = false;
                }
                this.RibbonPageGroup17.Visible = (bool)this.Reader[StringTable.Lookup(223568)];
                // This flag is kept in IsValidated as well as used to hide DefaultItem and
                // RibbonPageGroup18 just below.
                IsValidated = (bool)this.Reader[StringTable.Lookup(223429)];
                if (!(bool)this.Reader[StringTable.Lookup(223429)])
                {
                    this.DefaultItem.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup18.Visible = false;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223496)])
                {
                    this.MenuButton07.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup19.Visible = false;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223507)])
                {
                    this.MenuButton08.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223514)])
                {
                    this.MenuButton09.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223589)])
                {
                    this.MenuButton10.Visibility = BarItemVisibility.Never;
                }
                // A single false flag hides three menu buttons.
                if (!(bool)this.Reader[StringTable.Lookup(223607)])
                {
                    this.MenuButton11.Visibility = BarItemVisibility.Never;
                    this.MenuButton12.Visibility = BarItemVisibility.Never;
                    this.MenuButton13.Visibility = BarItemVisibility.Never;
                }
                // This hides RibbonPageGroup19 only when neither of the two flags is set.
                if (!(bool)this.Reader[StringTable.Lookup(223496)] && !(bool)this.Reader[StringTable.Lookup(223607)])
                {
                    this.RibbonPageGroup19.Visible = false;
                }
                this.RibbonGroup11.Visible = (bool)this.Reader[StringTable.Lookup(223614)];
                if (!(bool)this.Reader[StringTable.Lookup(223561)])
                {
                    this.MenuButton14.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup20.Visible = (bool)this.Reader[StringTable.Lookup(223436)];
                this.RibbonPageGroup07.Visible = (bool)this.Reader[StringTable.Lookup(222961)];
                // A false value hides the toolbar button and its page group. The same flag is used
                // again in two group checks below.
                if (!(bool)this.Reader[StringTable.Lookup(222784)])
                {
                    this.ToolbarButton7.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup08.Visible = false;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222905)])
                {
                    this.ToolbarButton2.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton8.Visibility = BarItemVisibility.Never;
                }
                // This flag has the widest reach in the method: when false it hides two toolbar
                // buttons, three ribbon groups and a menu button.
                if (!(bool)this.Reader[StringTable.Lookup(222910)])
                {
                    this.ToolbarButton1.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton222.Visibility = BarItemVisibility.Never;
                    this.RibbonGroup07.Visible = false;
                    this.RibbonGroup08.Visible = false;
                    this.RibbonGroup04.Visible = false;
                    this.MenuButton16.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222855)])
                {
                    this.ToolbarButton3.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton232.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222860)])
                {
                    this.MenuButton15.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton242.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222869)])
                {
                    this.ToolbarButton10.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222874)])
                {
                    this.ToolbarButton19.Visibility = BarItemVisibility.Never;
                }
                this.RibbonGroup05.Visible = (bool)this.Reader[StringTable.Lookup(222947)];
                if (!(bool)this.Reader[StringTable.Lookup(222952)])
                {
                    this.ToolbarButton15.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup11.Visible = false;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222793)])
                {
                    this.ToolbarButton9.Visibility = BarItemVisibility.Never;
                }
                // RibbonPageGroup09 stays visible while either of the two flags is true.
                if (!(bool)this.Reader[StringTable.Lookup(222784)] && !(bool)this.Reader[StringTable.Lookup(222910)])
                {
                    this.RibbonPageGroup09.Visible = false;
                }
                // This pairs the first flag with a different one for RibbonPageGroup10, following
                // the same rule of hiding only when both are false.
                if (!(bool)this.Reader[StringTable.Lookup(222784)] && !(bool)this.Reader[StringTable.Lookup(222793)])
                {
                    this.RibbonPageGroup10.Visible = false;
                }
                if (!(bool)this.Reader[StringTable.Lookup(222801)])
                {
                    this.RibbonGroup06.Visible = false;
                    this.MenuButton17.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup21.Visible = (bool)this.Reader[StringTable.Lookup(223938)];
                if (!(bool)this.Reader[StringTable.Lookup(223899)])
                {
                    this.ToolbarButton26.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223970)])
                {
                    this.ToolbarButton27.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223974)])
                {
                    this.ToolbarButton28.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup22.Visible = (bool)this.Reader[StringTable.Lookup(223890)];
                if (!(bool)this.Reader[StringTable.Lookup(223915)])
                {
                    this.ToolbarButton29.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223922)])
                {
                    this.ToolbarButton30.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(223926)])
                {
                    this.ToolbarButton31.Visibility = BarItemVisibility.Never;
                }
                // This reads the Visible state set at the two direct assignments above, not a
                // column, so it must stay after both of them. The whole page is hidden only when
                // both of its groups were hidden.
                if (!this.RibbonPageGroup21.Visible && !this.RibbonPageGroup22.Visible)
                {
                    this.RibbonPage01.Visible = false;
                }
                // Unlike the page check above, RibbonPageGroup13 is set directly from its own
                // column.
                this.RibbonPageGroup13.Visible = (bool)this.Reader[StringTable.Lookup(224107)];
                if (!(bool)this.Reader[StringTable.Lookup(223947)])
                {
                    this.ToolbarButton01.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224059)])
                {
                    this.ToolbarButton02.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224001)])
                {
                    this.ToolbarButton34.Visibility = BarItemVisibility.Never;
                }
                // RibbonPageGroup14 is hidden only when both flags are false; each flag also hid
                // its own toolbar button earlier.
                if (!(bool)this.Reader[StringTable.Lookup(223947)] && !(bool)this.Reader[StringTable.Lookup(224001)])
                {
                    this.RibbonPageGroup14.Visible = false;
                }
                // A false value hides two toolbar buttons together.
                if (!(bool)this.Reader[StringTable.Lookup(224007)])
                {
                    this.ToolbarButton03.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton04.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224013)])
                {
                    this.ToolbarButton05.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224019)])
                {
                    this.ToolbarButton06.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224025)])
                {
                    this.ToolbarButton07.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton08.Visibility = BarItemVisibility.Never;
                }
                if (!(bool)this.Reader[StringTable.Lookup(224031)])
                {
                    this.ToolbarButton102.Visibility = BarItemVisibility.Never;
                }
                // The second flag in this pair is not used anywhere else in the method. It only
                // affects RibbonPageGroup15 through this combination.
                if (!(bool)this.Reader[StringTable.Lookup(224013)] && !(bool)this.Reader[StringTable.Lookup(224101)])
                {
                    this.RibbonPageGroup15.Visible = false;
                }
                // RibbonGroup12 stays visible while either flag is true.
                if (!(bool)this.Reader[StringTable.Lookup(224031)] && !(bool)this.Reader[StringTable.Lookup(223953)])
                {
                    this.RibbonGroup12.Visible = false;
                }
                this.RibbonPageGroup16.Visible = (bool)this.Reader[StringTable.Lookup(223958)];
                if (!(bool)this.Reader[StringTable.Lookup(223967)])
                {
                    this.ToolbarButton09.Visibility = BarItemVisibility.Never;
                }
                // This is the last assignment, so any column-read failure anywhere above leaves
                // RibbonGroup10 unchanged.
                this.RibbonGroup10.Visible = (bool)this.Reader[StringTable.Lookup(224036)];
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Selects the tab whose caption equals the active MDI child's Text. Tabs are matched by title,
    /// not by reference, so two children with the same title resolve to the first matching tab.
    /// </summary>
    private void SyncTabWithActiveChild(object sender, EventArgs e)
    {
        // When no child is active, for example after the last one closes, the selection is left as
        // it is.
        if (base.ActiveMdiChild != null)
        {
            // The scan is skipped when the selected tab already matches. With zero tabs, the &&
            // stops before TabPages is indexed.
            bool flag2 = this.MainTabs.TabCount > 0 && this.MainTabs.TabPages[this.MainTabs.SelectedIndex].Text == base.ActiveMdiChild.Text;
            if (!flag2)
            {
                // The upper bound is TabCount - 1, so with no tabs it is -1 and the loop body
                // never runs.
                int num = this.MainTabs.TabCount - 1;
                for (int i = 0; i <= num; i = checked(i + 1))
                {
                    // The first matching tab is selected and the search stops; if no tab matches,
                    // the current selection stays.
                    if (this.MainTabs.TabPages[i].Text == base.ActiveMdiChild.Text)
                    {
                        this.MainTabs.SelectedTab = this.MainTabs.TabPages[i];
                        break;
                    }
                }
            }
        }
    }

}
