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
    /// Hides ribbon items and groups from one row of rights for CompanyCode. Button lines only ever
    /// set Never and never restore an item, so items hidden for one company stay hidden on a later
    /// call. Group lines that assign a column directly set Visible both ways.
    /// </summary>
    private void ApplyMenuPermissions()
    {
        OdbcCommand odbcCommand = new OdbcCommand();
        odbcCommand.Connection = ConnectionPrimary;
        // The connection is opened only if it is closed, and this method leaves it open.
        bool flag = ConnectionPrimary.State == ConnectionState.Closed;
        if (flag)
        {
            ConnectionPrimary.Open();
        }
        // Single quotes are doubled so the code stays inside the SQL literal, for example O'Brien
        // becomes O''Brien. A null CompanyCode is sent as an empty string.
        odbcCommand.CommandText = StringTable.Lookup(1676513) + (CompanyCode ?? "").Replace("'", "''") + StringTable.Lookup(675629);
        // The reader is kept in the Reader field, not a local, so later code that reads this field
        // sees this result set.
        this.Reader = odbcCommand.ExecuteReader();
        // HasRows is tested before Read, and only the first row is used. With no matching row
        // nothing is hidden, and AllowOption1 to AllowOption5 and IsValidated keep their earlier
        // values.
        bool hasRows = this.Reader.HasRows && this.Reader.Read();
        if (hasRows)
        {
            // Every cast to bool throws if a column is DBNull or missing. The empty catch then
            // ends the pass at that column: items handled before it stay hidden, and items after
            // it keep whatever visibility they already had.
            try
            {
                bool flag2 = !(bool)this.Reader[StringTable.Lookup(224203)];
                if (flag2)
                {
                    this.SuperTipButton17.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup01.Visible = false;
                }
                bool flag3 = !(bool)this.Reader[StringTable.Lookup(223233)];
                if (flag3)
                {
                    this.SuperTipButton18.Visibility = BarItemVisibility.Never;
                }
                bool flag4 = !(bool)this.Reader[StringTable.Lookup(223233)];
                if (flag4)
                {
                    this.SuperTipButton19.Visibility = BarItemVisibility.Never;
                }
                bool flag5 = !(bool)this.Reader[StringTable.Lookup(223239)];
                if (flag5)
                {
                    this.SuperTipButton20.Visibility = BarItemVisibility.Never;
                }
                // These five rights are only stored here, for use elsewhere; they change no
                // visibility in this method.
                this.AllowOption1 = (bool)this.Reader[StringTable.Lookup(223245)];
                this.AllowOption2 = (bool)this.Reader[StringTable.Lookup(223251)];
                this.AllowOption3 = (bool)this.Reader[StringTable.Lookup(223257)];
                this.AllowOption4 = (bool)this.Reader[StringTable.Lookup(223263)];
                this.AllowOption5 = (bool)this.Reader[StringTable.Lookup(223333)];
                // A single CompanyCode value keeps SuperTipButton21 and RibbonPageGroup02 visible
                // whatever this column holds. SuperTipButton25 below reads the same column without
                // that exception.
                bool flag6 = !(bool)this.Reader[StringTable.Lookup(224209)] && CompanyCode != StringTable.Lookup(1674789);
                if (flag6)
                {
                    this.SuperTipButton21.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup02.Visible = false;
                }
                bool flag7 = !(bool)this.Reader[StringTable.Lookup(224209)];
                if (flag7)
                {
                    this.SuperTipButton25.Visibility = BarItemVisibility.Never;
                }
                bool flag8 = !(bool)this.Reader[StringTable.Lookup(224223)];
                if (flag8)
                {
                    this.SuperTipButton22.Visibility = BarItemVisibility.Never;
                    this.SuperTipButton28.Visibility = BarItemVisibility.Never;
                }
                bool flag9 = !(bool)this.Reader[StringTable.Lookup(225541)];
                if (flag9)
                {
                    this.MenuButton01.Visibility = BarItemVisibility.Never;
                }
                bool flag10 = !(bool)this.Reader[StringTable.Lookup(225595)];
                if (flag10)
                {
                    this.SettingsItem.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup23.Visible = (bool)this.Reader[StringTable.Lookup(224143)];
                bool flag11 = !(bool)this.Reader[StringTable.Lookup(224114)];
                if (flag11)
                {
                    this.MenuButton02.Visibility = BarItemVisibility.Never;
                }
                bool flag12 = !(bool)this.Reader[StringTable.Lookup(224071)];
                if (flag12)
                {
                    this.MenuButton03.Visibility = BarItemVisibility.Never;
                }
                bool flag13 = !(bool)this.Reader[StringTable.Lookup(224078)];
                if (flag13)
                {
                    this.MenuButton04.Visibility = BarItemVisibility.Never;
                }
                bool flag14 = !(bool)this.Reader[StringTable.Lookup(224171)];
                if (flag14)
                {
                    this.CommandButton01.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup24.Visible = (bool)this.Reader[StringTable.Lookup(224160)];
                bool flag15 = !(bool)this.Reader[StringTable.Lookup(224178)];
                if (flag15)
                {
                    this.CommandButton06.Visibility = BarItemVisibility.Never;
                }
                bool flag16 = !(bool)this.Reader[StringTable.Lookup(224132)];
                if (flag16)
                {
                    this.CommandButton19.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup25.Visible = (bool)this.Reader[StringTable.Lookup(223480)];
                this.RibbonPageGroup26.Visible = (bool)this.Reader[StringTable.Lookup(223416)];
                this.RibbonPageGroup27.Visible = (bool)this.Reader[StringTable.Lookup(223368)];
                bool flag17 = !(bool)this.Reader[StringTable.Lookup(223376)];
                if (flag17)
                {
                    this.ToolbarButton212.Visibility = BarItemVisibility.Never;
                }
                bool flag18 = !(bool)this.Reader[StringTable.Lookup(223313)];
                if (flag18)
                {
                    this.CommandButton23.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup03.Visible = (bool)this.Reader[StringTable.Lookup(222776)];
                bool flag19 = !(bool)this.Reader[StringTable.Lookup(223580)];
                if (flag19)
                {
                    this.toolbarButton02.Visibility = BarItemVisibility.Never;
                    this.toolbarButton05.Visibility = BarItemVisibility.Never;
                }
                bool flag20 = !(bool)this.Reader[StringTable.Lookup(223720)];
                if (flag20)
                {
                    this.toolbarButton01.Visibility = BarItemVisibility.Never;
                    this.toolbarButton23.Visibility = BarItemVisibility.Never;
                }
                bool flag21 = !(bool)this.Reader[StringTable.Lookup(223730)];
                if (flag21)
                {
                    this.MenuButton05.Visibility = BarItemVisibility.Never;
                    this.toolbarButton24.Visibility = BarItemVisibility.Never;
                }
                bool flag22 = !(bool)this.Reader[StringTable.Lookup(223740)];
                if (flag22)
                {
                    this.toolbarButton04.Visibility = BarItemVisibility.Never;
                    this.toolbarButton25.Visibility = BarItemVisibility.Never;
                }
                bool flag23 = !(bool)this.Reader[StringTable.Lookup(223686)];
                if (flag23)
                {
                    this.toolbarButton07.Visibility = BarItemVisibility.Never;
                }
                bool flag24 = !(bool)this.Reader[StringTable.Lookup(223696)];
                if (flag24)
                {
                    this.toolbarButton22.Visibility = BarItemVisibility.Never;
                }
                this.RibbonGroup01.Visible = (bool)this.Reader[StringTable.Lookup(223706)];
                this.RibbonGroup02.Visible = (bool)this.Reader[StringTable.Lookup(222756)];
                this.RibbonPageGroup06.Visible = (bool)this.Reader[StringTable.Lookup(223654)];
                bool flag25 = !(bool)this.Reader[StringTable.Lookup(222766)];
                if (flag25)
                {
                    this.MenuButton06.Visibility = BarItemVisibility.Never;
                }
                // The group is hidden only when both columns are false, so either right on its own
                // keeps it visible.
                bool flag26 = !(bool)this.Reader[StringTable.Lookup(223580)] && !(bool)this.Reader[StringTable.Lookup(223720)];
                if (flag26)
                {
                    this.RibbonPageGroup04.Visible = false;
                }
                // Same two-column rule as above; one right being true keeps RibbonPageGroup05
                // visible.
                bool flag27 = !(bool)this.Reader[StringTable.Lookup(223580)] && !(bool)this.Reader[StringTable.Lookup(222766)];
                if (flag27)
                {
                    this.RibbonPageGroup05.Visible = false;
                }
                bool flag28 = !(bool)this.Reader[StringTable.Lookup(223667)];
                if (flag28)
                {
                    this.toolbarButton26.Visibility = BarItemVisibility.Never;
                    this.toolbarButton27.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup12.Visible = false;
                }
                this.RibbonPageGroup17.Visible = (bool)this.Reader[StringTable.Lookup(223568)];
                // The same column that hides DefaultItem and RibbonPageGroup18 below is also
                // stored in IsValidated.
                IsValidated = (bool)this.Reader[StringTable.Lookup(223429)];
                bool flag29 = !(bool)this.Reader[StringTable.Lookup(223429)];
                if (flag29)
                {
                    this.DefaultItem.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup18.Visible = false;
                }
                bool flag30 = !(bool)this.Reader[StringTable.Lookup(223496)];
                if (flag30)
                {
                    this.MenuButton07.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup19.Visible = false;
                }
                bool flag31 = !(bool)this.Reader[StringTable.Lookup(223507)];
                if (flag31)
                {
                    this.MenuButton08.Visibility = BarItemVisibility.Never;
                }
                bool flag32 = !(bool)this.Reader[StringTable.Lookup(223514)];
                if (flag32)
                {
                    this.MenuButton09.Visibility = BarItemVisibility.Never;
                }
                bool flag33 = !(bool)this.Reader[StringTable.Lookup(223589)];
                if (flag33)
                {
                    this.MenuButton10.Visibility = BarItemVisibility.Never;
                }
                bool flag34 = !(bool)this.Reader[StringTable.Lookup(223607)];
                if (flag34)
                {
                    this.MenuButton11.Visibility = BarItemVisibility.Never;
                    this.MenuButton12.Visibility = BarItemVisibility.Never;
                    this.MenuButton13.Visibility = BarItemVisibility.Never;
                }
                bool flag35 = !(bool)this.Reader[StringTable.Lookup(223496)] && !(bool)this.Reader[StringTable.Lookup(223607)];
                if (flag35)
                {
                    this.RibbonPageGroup19.Visible = false;
                }
                this.RibbonGroup11.Visible = (bool)this.Reader[StringTable.Lookup(223614)];
                bool flag36 = !(bool)this.Reader[StringTable.Lookup(223561)];
                if (flag36)
                {
                    this.MenuButton14.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup20.Visible = (bool)this.Reader[StringTable.Lookup(223436)];
                this.RibbonPageGroup07.Visible = (bool)this.Reader[StringTable.Lookup(222961)];
                bool flag37 = !(bool)this.Reader[StringTable.Lookup(222784)];
                if (flag37)
                {
                    this.ToolbarButton7.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup08.Visible = false;
                }
                bool flag38 = !(bool)this.Reader[StringTable.Lookup(222905)];
                if (flag38)
                {
                    this.ToolbarButton2.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton8.Visibility = BarItemVisibility.Never;
                }
                bool flag39 = !(bool)this.Reader[StringTable.Lookup(222910)];
                if (flag39)
                {
                    this.ToolbarButton1.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton222.Visibility = BarItemVisibility.Never;
                    this.RibbonGroup07.Visible = false;
                    this.RibbonGroup08.Visible = false;
                    this.RibbonGroup04.Visible = false;
                    this.MenuButton16.Visibility = BarItemVisibility.Never;
                }
                bool flag40 = !(bool)this.Reader[StringTable.Lookup(222855)];
                if (flag40)
                {
                    this.ToolbarButton3.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton232.Visibility = BarItemVisibility.Never;
                }
                bool flag41 = !(bool)this.Reader[StringTable.Lookup(222860)];
                if (flag41)
                {
                    this.MenuButton15.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton242.Visibility = BarItemVisibility.Never;
                }
                bool flag42 = !(bool)this.Reader[StringTable.Lookup(222869)];
                if (flag42)
                {
                    this.ToolbarButton10.Visibility = BarItemVisibility.Never;
                }
                bool flag43 = !(bool)this.Reader[StringTable.Lookup(222874)];
                if (flag43)
                {
                    this.ToolbarButton19.Visibility = BarItemVisibility.Never;
                }
                this.RibbonGroup05.Visible = (bool)this.Reader[StringTable.Lookup(222947)];
                bool flag44 = !(bool)this.Reader[StringTable.Lookup(222952)];
                if (flag44)
                {
                    this.ToolbarButton15.Visibility = BarItemVisibility.Never;
                    this.RibbonPageGroup11.Visible = false;
                }
                bool flag45 = !(bool)this.Reader[StringTable.Lookup(222793)];
                if (flag45)
                {
                    this.ToolbarButton9.Visibility = BarItemVisibility.Never;
                }
                // Hidden only when both rights are false.
                bool flag46 = !(bool)this.Reader[StringTable.Lookup(222784)] && !(bool)this.Reader[StringTable.Lookup(222910)];
                if (flag46)
                {
                    this.RibbonPageGroup09.Visible = false;
                }
                bool flag47 = !(bool)this.Reader[StringTable.Lookup(222784)] && !(bool)this.Reader[StringTable.Lookup(222793)];
                if (flag47)
                {
                    this.RibbonPageGroup10.Visible = false;
                }
                bool flag48 = !(bool)this.Reader[StringTable.Lookup(222801)];
                if (flag48)
                {
                    this.RibbonGroup06.Visible = false;
                    this.MenuButton17.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup21.Visible = (bool)this.Reader[StringTable.Lookup(223938)];
                bool flag49 = !(bool)this.Reader[StringTable.Lookup(223899)];
                if (flag49)
                {
                    this.ToolbarButton26.Visibility = BarItemVisibility.Never;
                }
                bool flag50 = !(bool)this.Reader[StringTable.Lookup(223970)];
                if (flag50)
                {
                    this.ToolbarButton27.Visibility = BarItemVisibility.Never;
                }
                bool flag51 = !(bool)this.Reader[StringTable.Lookup(223974)];
                if (flag51)
                {
                    this.ToolbarButton28.Visibility = BarItemVisibility.Never;
                }
                this.RibbonPageGroup22.Visible = (bool)this.Reader[StringTable.Lookup(223890)];
                bool flag52 = !(bool)this.Reader[StringTable.Lookup(223915)];
                if (flag52)
                {
                    this.ToolbarButton29.Visibility = BarItemVisibility.Never;
                }
                bool flag53 = !(bool)this.Reader[StringTable.Lookup(223922)];
                if (flag53)
                {
                    this.ToolbarButton30.Visibility = BarItemVisibility.Never;
                }
                bool flag54 = !(bool)this.Reader[StringTable.Lookup(223926)];
                if (flag54)
                {
                    this.ToolbarButton31.Visibility = BarItemVisibility.Never;
                }
                // This check must stay after the assignments to RibbonPageGroup21 and
                // RibbonPageGroup22 above, because it reads the Visible values they just set. The
                // page is hidden only when both groups are off, so one visible group keeps the
                // page shown.
                bool flag55 = !this.RibbonPageGroup21.Visible && !this.RibbonPageGroup22.Visible;
                if (flag55)
                {
                    this.RibbonPage01.Visible = false;
                }
                this.RibbonPageGroup13.Visible = (bool)this.Reader[StringTable.Lookup(224107)];
                bool flag56 = !(bool)this.Reader[StringTable.Lookup(223947)];
                if (flag56)
                {
                    this.ToolbarButton01.Visibility = BarItemVisibility.Never;
                }
                bool flag57 = !(bool)this.Reader[StringTable.Lookup(224059)];
                if (flag57)
                {
                    this.ToolbarButton02.Visibility = BarItemVisibility.Never;
                }
                bool flag58 = !(bool)this.Reader[StringTable.Lookup(224001)];
                if (flag58)
                {
                    this.ToolbarButton34.Visibility = BarItemVisibility.Never;
                }
                // Hidden only when both rights are false; either one keeps RibbonPageGroup14
                // shown.
                bool flag59 = !(bool)this.Reader[StringTable.Lookup(223947)] && !(bool)this.Reader[StringTable.Lookup(224001)];
                if (flag59)
                {
                    this.RibbonPageGroup14.Visible = false;
                }
                bool flag60 = !(bool)this.Reader[StringTable.Lookup(224007)];
                if (flag60)
                {
                    this.ToolbarButton03.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton04.Visibility = BarItemVisibility.Never;
                }
                bool flag61 = !(bool)this.Reader[StringTable.Lookup(224013)];
                if (flag61)
                {
                    this.ToolbarButton05.Visibility = BarItemVisibility.Never;
                }
                bool flag62 = !(bool)this.Reader[StringTable.Lookup(224019)];
                if (flag62)
                {
                    this.ToolbarButton06.Visibility = BarItemVisibility.Never;
                }
                bool flag63 = !(bool)this.Reader[StringTable.Lookup(224025)];
                if (flag63)
                {
                    this.ToolbarButton07.Visibility = BarItemVisibility.Never;
                    this.ToolbarButton08.Visibility = BarItemVisibility.Never;
                }
                bool flag64 = !(bool)this.Reader[StringTable.Lookup(224031)];
                if (flag64)
                {
                    this.ToolbarButton102.Visibility = BarItemVisibility.Never;
                }
                bool flag65 = !(bool)this.Reader[StringTable.Lookup(224013)] && !(bool)this.Reader[StringTable.Lookup(224101)];
                if (flag65)
                {
                    this.RibbonPageGroup15.Visible = false;
                }
                bool flag66 = !(bool)this.Reader[StringTable.Lookup(224031)] && !(bool)this.Reader[StringTable.Lookup(223953)];
                if (flag66)
                {
                    this.RibbonGroup12.Visible = false;
                }
                this.RibbonPageGroup16.Visible = (bool)this.Reader[StringTable.Lookup(223958)];
                bool flag67 = !(bool)this.Reader[StringTable.Lookup(223967)];
                if (flag67)
                {
                    this.ToolbarButton09.Visibility = BarItemVisibility.Never;
                }
                this.RibbonGroup10.Visible = (bool)this.Reader[StringTable.Lookup(224036)];
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Tabs are matched to the active child by title text. The first tab with an equal title is
    /// selected, and if none matches the selection stays as it is.
    /// </summary>
    private void SyncTabWithActiveChild(object sender, EventArgs e)
    {
        bool flag = base.ActiveMdiChild != null;
        if (flag)
        {
            // The scan is skipped when the selected tab already shows the active child's title.
            bool flag2 = this.MainTabs.TabCount > 0 && this.MainTabs.TabPages[this.MainTabs.SelectedIndex].Text == base.ActiveMdiChild.Text;
            if (!flag2)
            {
                int num = this.MainTabs.TabCount - 1;
                for (int i = 0; i <= num; i = checked(i + 1))
                {
                    bool flag3 = this.MainTabs.TabPages[i].Text == base.ActiveMdiChild.Text;
                    if (flag3)
                    {
                        this.MainTabs.SelectedTab = this.MainTabs.TabPages[i];
                        break;
                    }
                }
            }
        }
    }

}
