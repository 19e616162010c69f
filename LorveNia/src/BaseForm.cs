using System;
using System.Windows.Forms;

/// <summary>
/// Base of the screens that MainForm opens as MDI children. MainForm gives each screen the shared
/// tab control (OwnerTabs) and a page of its own (OwnerTabPage) before Show: the screen selects its
/// page when it is activated and removes the page when it closes.
/// </summary>
public class BaseForm : Form
{
    public TabControl OwnerTabs;
    public TabPage OwnerTabPage;

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        if (OwnerTabs != null && OwnerTabPage != null && OwnerTabPage.Parent == OwnerTabs)
        {
            OwnerTabs.SelectedTab = OwnerTabPage;
        }
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        if (OwnerTabPage != null)
        {
            OwnerTabPage.Dispose();
            OwnerTabPage = null;
        }
        base.OnFormClosed(e);
    }
}
