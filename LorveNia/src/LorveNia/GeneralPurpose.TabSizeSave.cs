/*
 * Records where controls sit inside a WinForms tab control and gives them one shared font, by
 * walking a fixed tree of nested containers written out level by level instead of by recursion.
 * For every tab page it visits the direct children. For Panels, GroupBoxes, standard tab controls
 * and DevExpress split containers, split group panels, group controls and tab controls, it goes
 * down a set number of levels along hard-coded paths. Most visited controls receive FrmMain.pfFont
 * and a Tag of the form Left;Top;Width;Height. Controls deeper than a path reaches, and several
 * intermediate containers, keep their previous font and Tag. Running it again overwrites earlier
 * Tags with the bounds current at that moment.
 */
using Microsoft.VisualBasic;
using System.Collections;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Walks the pages of tabControl1 and changes controls in place, returning nothing. The
        /// Tags capture whatever bounds exist when the call runs, so it has to run while the
        /// controls still have the layout that should be recorded. Only tabControl1 decides which
        /// controls are visited.
        /// </summary>
        public void ControlsSizeSaveTab(Form _Form, int iFormW, int iFormH, TabControl tabControl1)
        {
            // The page index runs from 0 up to TabCount - 1, inclusive.
            int i = 0;
            // TabCount is read once, before the loop starts. With no pages, num is -1, the loop
            // body never runs and nothing is changed. With 3 pages, num is 2 and the loop visits
            // pages 0, 1 and 2.
            int num = tabControl1.TabCount - 1;
            while (i <= num)
            {
                // Only the controls placed directly on the page are listed here. Anything nested
                // deeper is reached only through the type checks below, so a container type that
                // none of the checks names is tagged but its children are not.
                IEnumerator enumerator = tabControl1.TabPages[i].Controls.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // ControlCollection yields its items as object through the non-generic
                    // enumerator, so each one is cast to Control. Setting Font or Tag does not add
                    // or remove controls, so the enumeration keeps going over the same set.
                    Control control = (Control)enumerator.Current;
                    // The font is assigned before the bounds are read, so the Tag holds the bounds
                    // as they stand after the font change. Every control touched in this method
                    // shares this one static font object.
                    control.Font = FrmMain.pfFont;
                    // Tag is overwritten with four integers separated by ';' in the order Left, Top,
                    // Width, Height, for example "12;40;200;23", the form ControlsSizeSave writes and
                    // ControlsSizeSetTab reads back; any earlier value stored in Tag is lost.
                    control.Tag = (Conversion.Int(control.Left) + ";" + Conversion.Int(control.Top) + ";" + Conversion.Int(control.Width) + ";" + Conversion.Int(control.Height));
                    // A Panel on a page gets a deeper walk than a GroupBox. Its children may
                    // themselves be GroupBoxes, Panels, split containers, XtraTabControls or
                    // standard TabControls, and each of these is opened one or more further
                    // levels.
                    if (control is Panel)
                    {
                        // Each child of the Panel first gets the font and a Tag of its own. Only
                        // after that is its type checked to decide whether to go one level deeper.
                        IEnumerator enumerator28 = control.Controls.GetEnumerator();
                        while (enumerator28.MoveNext())
                        {
                            Control control28 = (Control)enumerator28.Current;
                            control28.Font = FrmMain.pfFont;
                            control28.Tag = (Conversion.Int(control28.Left) + ";" + Conversion.Int(control28.Top) + ";" + Conversion.Int(control28.Width) + ";" + Conversion.Int(control28.Height));
                            // A GroupBox or Panel inside the page's Panel has only its direct
                            // children tagged. Anything inside those children is not visited.
                            if (control28 is GroupBox || control28 is Panel)
                            {
                                // This is the third level below the tab page: page, then Panel,
                                // then container, then these controls.
                                IEnumerator enumerator29 = control28.Controls.GetEnumerator();
                                while (enumerator29.MoveNext())
                                {
                                    Control control29 = (Control)enumerator29.Current;
                                    control29.Font = FrmMain.pfFont;
                                    control29.Tag = (Conversion.Int(control29.Left) + ";" + Conversion.Int(control29.Top) + ";" + Conversion.Int(control29.Width) + ";" + Conversion.Int(control29.Height));
                                }
                            }
                            else if (control28 is DevExpress.XtraEditors.SplitContainerControl)
                            {
                                // The split container itself was already tagged as control28. Its
                                // parts are walked next, but only split group panels and
                                // XtraTabControls among them are acted on. Other parts are
                                // skipped.
                                IEnumerator enumerator4 = control28.Controls.GetEnumerator();
                                while (enumerator4.MoveNext())
                                {
                                    Control control4 = (Control)enumerator4.Current;
                                    // A split group panel is not tagged itself. Only what it
                                    // contains is handled.
                                    if (control4 is DevExpress.XtraEditors.SplitGroupPanel)
                                    {
                                        IEnumerator enumerator5 = control4.Controls.GetEnumerator();
                                        while (enumerator5.MoveNext())
                                        {
                                            Control control5 = (Control)enumerator5.Current;
                                            // A split container nested inside a panel of another
                                            // split container is opened the same way. Neither the
                                            // nested container nor its panels get a font or Tag.
                                            if (control5 is DevExpress.XtraEditors.SplitContainerControl)
                                            {
                                                IEnumerator enumerator6 = control5.Controls.GetEnumerator();
                                                while (enumerator6.MoveNext())
                                                {
                                                    Control control6 = (Control)enumerator6.Current;
                                                    // Only the SplitGroupPanel parts of the nested split
                                                    // container are walked. Anything else among its
                                                    // parts is ignored.
                                                    if (control6 is DevExpress.XtraEditors.SplitGroupPanel)
                                                    {
                                                        IEnumerator enumerator7 = control6.Controls.GetEnumerator();
                                                        while (enumerator7.MoveNext())
                                                        {
                                                            Control control7 = (Control)enumerator7.Current;
                                                            // An XtraTabControl found here is handled
                                                            // differently. It gets no font change, and its Tag
                                                            // stores ClientRectangle.Height in the last field
                                                            // instead of Height. After that, the direct children
                                                            // of each of its pages are tagged.
                                                            if (control7 is DevExpress.XtraTab.XtraTabControl)
                                                            {
                                                                // Left, Top and Width are read as usual, but the
                                                                // last field is the height of the client area. For a
                                                                // control whose client area is shorter than the
                                                                // control, the stored value is the smaller one.
                                                                control7.Tag = (Conversion.Int(control7.Left) + ";" + Conversion.Int(control7.Top) + ";" + Conversion.Int(control7.Width) + ";" + Conversion.Int(control7.ClientRectangle.Height));
                                                                DevExpress.XtraTab.XtraTabControl xtraTabControl2 = (DevExpress.XtraTab.XtraTabControl)control7;
                                                                int count2 = xtraTabControl2.TabPages.Count;
                                                                // The page count is taken once. Only the direct
                                                                // children of each page are tagged, one level deep,
                                                                // and no nested containers inside them are opened.
                                                                for (int j = 0; j < count2; j++)
                                                                {
                                                                    IEnumerator enumerator8 = xtraTabControl2.TabPages[j].Controls.GetEnumerator();
                                                                    while (enumerator8.MoveNext())
                                                                    {
                                                                        Control control8 = (Control)enumerator8.Current;
                                                                        control8.Font = FrmMain.pfFont;
                                                                        control8.Tag = (Conversion.Int(control8.Left) + ";" + Conversion.Int(control8.Top) + ";" + Conversion.Int(control8.Width) + ";" + Conversion.Int(control8.Height));
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Any other control inside the nested split panel is
                                                                // tagged without being opened, so its own children
                                                                // keep their previous values.
                                                                control7.Font = FrmMain.pfFont;
                                                                control7.Tag = (Conversion.Int(control7.Left) + ";" + Conversion.Int(control7.Top) + ";" + Conversion.Int(control7.Width) + ";" + Conversion.Int(control7.Height));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A child of the outer split panel that is not a
                                                // split container is tagged as a leaf, even if it
                                                // holds other controls.
                                                control5.Font = FrmMain.pfFont;
                                                control5.Tag = (Conversion.Int(control5.Left) + ";" + Conversion.Int(control5.Top) + ";" + Conversion.Int(control5.Width) + ";" + Conversion.Int(control5.Height));
                                            }
                                        }
                                    }
                                    else if (control4 is DevExpress.XtraTab.XtraTabControl)
                                    {
                                        // An XtraTabControl that sits directly in a split
                                        // container's parts is neither given the font nor tagged.
                                        // Only the direct children of its pages are.
                                        DevExpress.XtraTab.XtraTabControl xtraTabControl3 = (DevExpress.XtraTab.XtraTabControl)control4;
                                        int count3 = xtraTabControl3.TabPages.Count;
                                        for (int k = 0; k < count3; k++)
                                        {
                                            IEnumerator enumerator9 = xtraTabControl3.TabPages[k].Controls.GetEnumerator();
                                            while (enumerator9.MoveNext())
                                            {
                                                Control control9 = (Control)enumerator9.Current;
                                                control9.Font = FrmMain.pfFont;
                                                control9.Tag = (Conversion.Int(control9.Left) + ";" + Conversion.Int(control9.Top) + ";" + Conversion.Int(control9.Width) + ";" + Conversion.Int(control9.Height));
                                            }
                                        }
                                    }
                                }
                            }
                            else if (control28 is DevExpress.XtraTab.XtraTabControl)
                            {
                                // The XtraTabControl itself already got the font and a Tag with
                                // its full Height as control28. Here only the direct children of
                                // its pages are handled.
                                DevExpress.XtraTab.XtraTabControl xtraTabControl = (DevExpress.XtraTab.XtraTabControl)control28;
                                int i2 = 0;
                                int count = xtraTabControl.TabPages.Count;
                                // This loop starts at 0 and stops before count, so a tab control
                                // with no pages does nothing here.
                                while (i2 < count)
                                {
                                    IEnumerator enumerator3 = xtraTabControl.TabPages[i2].Controls.GetEnumerator();
                                    while (enumerator3.MoveNext())
                                    {
                                        Control control3 = (Control)enumerator3.Current;
                                        control3.Font = FrmMain.pfFont;
                                        control3.Tag = (Conversion.Int(control3.Left) + ";" + Conversion.Int(control3.Top) + ";" + Conversion.Int(control3.Width) + ";" + Conversion.Int(control3.Height));
                                    }
                                    // The page index advances only after all controls on the
                                    // current page have been handled.
                                    i2++;
                                }
                            }
                            else if (control28 is TabControl)
                            {
                                // A standard TabControl inside the page's Panel is walked page by
                                // page. Panels and GroupBoxes found on its pages are opened one
                                // more level.
                                TabControl tabControl2 = (TabControl)control28;
                                int tabCount = tabControl2.TabCount;
                                for (int l = 0; l < tabCount; l++)
                                {
                                    IEnumerator enumerator10 = tabControl2.TabPages[l].Controls.GetEnumerator();
                                    while (enumerator10.MoveNext())
                                    {
                                        Control control10 = (Control)enumerator10.Current;
                                        control10.Font = FrmMain.pfFont;
                                        control10.Tag = (Conversion.Int(control10.Left) + ";" + Conversion.Int(control10.Top) + ";" + Conversion.Int(control10.Width) + ";" + Conversion.Int(control10.Height));
                                        // Inside a Panel on this inner tab page, only GroupBox
                                        // children are opened further. A nested Panel is tagged
                                        // but its contents are not.
                                        if (control10 is Panel)
                                        {
                                            IEnumerator enumerator11 = control10.Controls.GetEnumerator();
                                            while (enumerator11.MoveNext())
                                            {
                                                Control control11 = (Control)enumerator11.Current;
                                                control11.Font = FrmMain.pfFont;
                                                control11.Tag = (Conversion.Int(control11.Left) + ";" + Conversion.Int(control11.Top) + ";" + Conversion.Int(control11.Width) + ";" + Conversion.Int(control11.Height));
                                                // The GroupBox's own children are the deepest level
                                                // this path reaches: outer page, Panel, TabControl,
                                                // page, Panel, GroupBox, control.
                                                if (control11 is GroupBox)
                                                {
                                                    IEnumerator enumerator12 = control11.Controls.GetEnumerator();
                                                    while (enumerator12.MoveNext())
                                                    {
                                                        Control control12 = (Control)enumerator12.Current;
                                                        control12.Font = FrmMain.pfFont;
                                                        control12.Tag = (Conversion.Int(control12.Left) + ";" + Conversion.Int(control12.Top) + ";" + Conversion.Int(control12.Width) + ";" + Conversion.Int(control12.Height));
                                                    }
                                                }
                                            }
                                        }
                                        else if (control10 is GroupBox)
                                        {
                                            // A GroupBox placed directly on the inner tab page has
                                            // its children tagged, without going any deeper.
                                            IEnumerator enumerator13 = control10.Controls.GetEnumerator();
                                            while (enumerator13.MoveNext())
                                            {
                                                Control control13 = (Control)enumerator13.Current;
                                                control13.Font = FrmMain.pfFont;
                                                control13.Tag = (Conversion.Int(control13.Left) + ";" + Conversion.Int(control13.Top) + ";" + Conversion.Int(control13.Width) + ";" + Conversion.Int(control13.Height));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (control is GroupBox || control is Panel)
                    {
                        // Panels are taken by the first branch, so in practice only GroupBoxes
                        // reach this branch. The GroupBox itself was tagged above, and its direct
                        // children are tagged here.
                        IEnumerator enumerator2 = control.Controls.GetEnumerator();
                        while (enumerator2.MoveNext())
                        {
                            Control control2 = (Control)enumerator2.Current;
                            control2.Font = FrmMain.pfFont;
                            control2.Tag = (Conversion.Int(control2.Left) + ";" + Conversion.Int(control2.Top) + ";" + Conversion.Int(control2.Width) + ";" + Conversion.Int(control2.Height));
                        }
                    }
                    else if (control is DevExpress.XtraEditors.SplitContainerControl)
                    {
                        // A split container on the page was tagged as control. From here on, only
                        // the contents of its SplitGroupPanel parts are visited, and the group
                        // panels themselves get no Tag.
                        IEnumerator enumerator14 = control.Controls.GetEnumerator();
                        while (enumerator14.MoveNext())
                        {
                            Control control14 = (Control)enumerator14.Current;
                            if (control14 is DevExpress.XtraEditors.SplitGroupPanel)
                            {
                                IEnumerator enumerator15 = control14.Controls.GetEnumerator();
                                while (enumerator15.MoveNext())
                                {
                                    Control control15 = (Control)enumerator15.Current;
                                    // Inside the split panel, four cases are told apart: a further
                                    // split container, a Panel, an XtraTabControl, or any other
                                    // control, which is treated as a leaf.
                                    if (control15 is DevExpress.XtraEditors.SplitContainerControl)
                                    {
                                        IEnumerator enumerator16 = control15.Controls.GetEnumerator();
                                        while (enumerator16.MoveNext())
                                        {
                                            Control control16 = (Control)enumerator16.Current;
                                            // The nested split container and its panels are passed
                                            // through untouched. Only the controls inside the
                                            // panels are examined.
                                            if (control16 is DevExpress.XtraEditors.SplitGroupPanel)
                                            {
                                                IEnumerator enumerator17 = control16.Controls.GetEnumerator();
                                                while (enumerator17.MoveNext())
                                                {
                                                    Control control17 = (Control)enumerator17.Current;
                                                    if (control17 is DevExpress.XtraTab.XtraTabControl)
                                                    {
                                                        // Like the matching branch under a Panel, the
                                                        // XtraTabControl keeps its font. Its last Tag field
                                                        // is the client-area height instead of Height.
                                                        control17.Tag = (Conversion.Int(control17.Left) + ";" + Conversion.Int(control17.Top) + ";" + Conversion.Int(control17.Width) + ";" + Conversion.Int(control17.ClientRectangle.Height));
                                                        DevExpress.XtraTab.XtraTabControl xtraTabControl4 = (DevExpress.XtraTab.XtraTabControl)control17;
                                                        int count4 = xtraTabControl4.TabPages.Count;
                                                        for (int m = 0; m < count4; m++)
                                                        {
                                                            IEnumerator enumerator18 = xtraTabControl4.TabPages[m].Controls.GetEnumerator();
                                                            while (enumerator18.MoveNext())
                                                            {
                                                                Control control18 = (Control)enumerator18.Current;
                                                                control18.Font = FrmMain.pfFont;
                                                                control18.Tag = (Conversion.Int(control18.Left) + ";" + Conversion.Int(control18.Top) + ";" + Conversion.Int(control18.Width) + ";" + Conversion.Int(control18.Height));
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        control17.Font = FrmMain.pfFont;
                                                        control17.Tag = (Conversion.Int(control17.Left) + ";" + Conversion.Int(control17.Top) + ";" + Conversion.Int(control17.Width) + ";" + Conversion.Int(control17.Height));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (control15 is Panel)
                                    {
                                        // A Panel inside the split panel is tagged first. Then its
                                        // direct children are tagged, one level only.
                                        control15.Font = FrmMain.pfFont;
                                        control15.Tag = (Conversion.Int(control15.Left) + ";" + Conversion.Int(control15.Top) + ";" + Conversion.Int(control15.Width) + ";" + Conversion.Int(control15.Height));
                                        IEnumerator enumerator19 = control15.Controls.GetEnumerator();
                                        while (enumerator19.MoveNext())
                                        {
                                            Control control19 = (Control)enumerator19.Current;
                                            control19.Font = FrmMain.pfFont;
                                            control19.Tag = (Conversion.Int(control19.Left) + ";" + Conversion.Int(control19.Top) + ";" + Conversion.Int(control19.Width) + ";" + Conversion.Int(control19.Height));
                                        }
                                    }
                                    else if (control15 is DevExpress.XtraTab.XtraTabControl)
                                    {
                                        // This XtraTabControl is also recorded with its
                                        // client-area height and no font change. Its pages are
                                        // then walked, and split containers and group controls on
                                        // them are opened further.
                                        control15.Tag = (Conversion.Int(control15.Left) + ";" + Conversion.Int(control15.Top) + ";" + Conversion.Int(control15.Width) + ";" + Conversion.Int(control15.ClientRectangle.Height));
                                        DevExpress.XtraTab.XtraTabControl xtraTabControl5 = (DevExpress.XtraTab.XtraTabControl)control15;
                                        int count5 = xtraTabControl5.TabPages.Count;
                                        for (int n = 0; n < count5; n++)
                                        {
                                            IEnumerator enumerator20 = xtraTabControl5.TabPages[n].Controls.GetEnumerator();
                                            while (enumerator20.MoveNext())
                                            {
                                                Control control20 = (Control)enumerator20.Current;
                                                // For a split container on an XtraTabControl page,
                                                // neither the container nor its panels are tagged.
                                                // Only the controls directly inside each panel get
                                                // the font and a Tag.
                                                if (control20 is DevExpress.XtraEditors.SplitContainerControl)
                                                {
                                                    IEnumerator enumerator21 = control20.Controls.GetEnumerator();
                                                    while (enumerator21.MoveNext())
                                                    {
                                                        Control control21 = (Control)enumerator21.Current;
                                                        if (control21 is DevExpress.XtraEditors.SplitGroupPanel)
                                                        {
                                                            IEnumerator enumerator22 = control21.Controls.GetEnumerator();
                                                            while (enumerator22.MoveNext())
                                                            {
                                                                Control control22 = (Control)enumerator22.Current;
                                                                control22.Font = FrmMain.pfFont;
                                                                control22.Tag = (Conversion.Int(control22.Left) + ";" + Conversion.Int(control22.Top) + ";" + Conversion.Int(control22.Width) + ";" + Conversion.Int(control22.Height));
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (control20 is DevExpress.XtraEditors.GroupControl)
                                                {
                                                    // A GroupControl is tagged before its children are,
                                                    // so both the frame and its contents have recorded
                                                    // bounds. Grandchildren are not visited.
                                                    control20.Font = FrmMain.pfFont;
                                                    control20.Tag = (Conversion.Int(control20.Left) + ";" + Conversion.Int(control20.Top) + ";" + Conversion.Int(control20.Width) + ";" + Conversion.Int(control20.Height));
                                                    IEnumerator enumerator23 = control20.Controls.GetEnumerator();
                                                    while (enumerator23.MoveNext())
                                                    {
                                                        Control control23 = (Control)enumerator23.Current;
                                                        control23.Font = FrmMain.pfFont;
                                                        control23.Tag = (Conversion.Int(control23.Left) + ";" + Conversion.Int(control23.Top) + ";" + Conversion.Int(control23.Width) + ";" + Conversion.Int(control23.Height));
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other control on the XtraTabControl page is
                                                    // tagged as a leaf, without visiting its children.
                                                    control20.Font = FrmMain.pfFont;
                                                    control20.Tag = (Conversion.Int(control20.Left) + ";" + Conversion.Int(control20.Top) + ";" + Conversion.Int(control20.Width) + ";" + Conversion.Int(control20.Height));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Controls in the split panel that match none of the cases
                                        // above are tagged without being opened.
                                        control15.Font = FrmMain.pfFont;
                                        control15.Tag = (Conversion.Int(control15.Left) + ";" + Conversion.Int(control15.Top) + ";" + Conversion.Int(control15.Width) + ";" + Conversion.Int(control15.Height));
                                    }
                                }
                            }
                        }
                    }
                    // This test stands apart from the chain above. A TabControl is neither a
                    // Panel, a GroupBox nor a split container, so only this block opens it. It
                    // walks every page of a TabControl placed directly on the outer page.
                    if (control is TabControl)
                    {
                        TabControl tabControl3 = (TabControl)control;
                        int tabCount2 = tabControl3.TabCount;
                        int num2 = 0;
                        while (num2 < tabCount2)
                        {
                            // Only the page's direct controls start the walk. Panels and
                            // GroupBoxes among them are opened below.
                            IEnumerator enumerator24 = tabControl3.TabPages[num2].Controls.GetEnumerator();
                            while (enumerator24.MoveNext())
                            {
                                Control control24 = (Control)enumerator24.Current;
                                control24.Font = FrmMain.pfFont;
                                control24.Tag = (Conversion.Int(control24.Left) + ";" + Conversion.Int(control24.Top) + ";" + Conversion.Int(control24.Width) + ";" + Conversion.Int(control24.Height));
                                // Inside a Panel, only GroupBox children are opened further, which
                                // mirrors the TabControl handling under a Panel earlier on.
                                if (control24 is Panel)
                                {
                                    IEnumerator enumerator25 = control24.Controls.GetEnumerator();
                                    while (enumerator25.MoveNext())
                                    {
                                        Control control25 = (Control)enumerator25.Current;
                                        control25.Font = FrmMain.pfFont;
                                        control25.Tag = (Conversion.Int(control25.Left) + ";" + Conversion.Int(control25.Top) + ";" + Conversion.Int(control25.Width) + ";" + Conversion.Int(control25.Height));
                                        if (control25 is GroupBox)
                                        {
                                            IEnumerator enumerator26 = control25.Controls.GetEnumerator();
                                            while (enumerator26.MoveNext())
                                            {
                                                Control control26 = (Control)enumerator26.Current;
                                                control26.Font = FrmMain.pfFont;
                                                control26.Tag = (Conversion.Int(control26.Left) + ";" + Conversion.Int(control26.Top) + ";" + Conversion.Int(control26.Width) + ";" + Conversion.Int(control26.Height));
                                            }
                                        }
                                    }
                                }
                                else if (control24 is GroupBox)
                                {
                                    // A GroupBox on the inner page has its direct children tagged,
                                    // and that is the deepest level here.
                                    IEnumerator enumerator27 = control24.Controls.GetEnumerator();
                                    while (enumerator27.MoveNext())
                                    {
                                        Control control27 = (Control)enumerator27.Current;
                                        control27.Font = FrmMain.pfFont;
                                        control27.Tag = (Conversion.Int(control27.Left) + ";" + Conversion.Int(control27.Top) + ";" + Conversion.Int(control27.Width) + ";" + Conversion.Int(control27.Height));
                                    }
                                }
                            }
                            // The index is incremented by hand after each page is finished, so
                            // each page is visited exactly once.
                            num2++;
                        }
                    }
                }
                // Moves to the next page of tabControl1. The loop ends once i passes num, which
                // was fixed before the first iteration.
                i++;
            }
        }
    }
}
