/*
 * Ribbon click handlers that each open a view form as an MDI child inside its own new page of
 * MainTabs, plus a skin gallery filled with a preview of every registered skin. Every view opener
 * follows one sequence: disable the launching button, set BusyMode and the wait cursor, create the
 * form, create a tab page, link them, count the view in openViewCount, then select the page and
 * show the form. Picking a gallery item applies the skin named by its caption.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using Microsoft.Win32;

public partial class MainForm : Form
{
    void OpenThirdView(object sender, ItemClickEventArgs e)
    {
        // When CheckNetwork returns false, the handler exits before anything changes, so the
        // button stays enabled and no tab is created.
        if (!CheckNetwork())
            return;
        thirdViewButton.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.ViewOpen;
        Cursor.Current = Cursors.WaitCursor;
        BaseForm view = new ThirdViewForm();
        view.MdiParent = this;
        view.Text = thirdViewButton.Caption;
        view.OwnerTabs = MainTabs;
        TabPage page = new TabPage();
        page.Text = view.Text;
        // The page is placed in MainTabs and shown before the view gets it, so OwnerTabPage always
        // refers to a page that is already in the tab control.
        page.Parent = MainTabs;
        page.Show();
        view.OwnerTabPage = page;
        openViewCount++;
        MainTabs.SelectedTab = page;
        view.Show();
    }
    void OpenFirstView(object sender, ItemClickEventArgs e)
    {
        if (!CheckNetwork())
            return;
        barButtonItem115.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.ViewOpen;
        Cursor.Current = Cursors.WaitCursor;
        // Of the view openers here, only this one sets LastViewKind.
        LastViewKind = 1;
        BaseForm view = new FirstViewForm();
        view.MdiParent = this;
        view.Text = barButtonItem115.Caption;
        view.OwnerTabs = MainTabs;
        TabPage page = new TabPage();
        page.Text = view.Text;
        page.Parent = MainTabs;
        page.Show();
        view.OwnerTabPage = page;
        openViewCount++;
        MainTabs.SelectedTab = page;
        view.Show();
    }
    void OpenSecondView(object sender, ItemClickEventArgs e)
    {
        if (!CheckNetwork())
            return;
        secondViewButton.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.ViewOpen;
        Cursor.Current = Cursors.WaitCursor;
        BaseForm view = new SecondViewForm();
        view.MdiParent = this;
        view.Text = secondViewButton.Caption;
        view.OwnerTabs = MainTabs;
        TabPage page = new TabPage();
        page.Text = view.Text;
        page.Parent = MainTabs;
        page.Show();
        view.OwnerTabPage = page;
        openViewCount++;
        MainTabs.SelectedTab = page;
        view.Show();
    }
    void OpenFourthView(object sender, ItemClickEventArgs e)
    {
        if (!CheckNetwork())
            return;
        fourthViewButton.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.ViewOpen;
        Cursor.Current = Cursors.WaitCursor;
        BaseForm view = new FourthViewForm();
        view.MdiParent = this;
        view.Text = fourthViewButton.Caption;
        view.OwnerTabs = MainTabs;
        TabPage page = new TabPage();
        page.Text = view.Text;
        page.Parent = MainTabs;
        page.Show();
        view.OwnerTabPage = page;
        openViewCount++;
        MainTabs.SelectedTab = page;
        view.Show();
    }
    void PopulateSkinGallery()
    {
        // One button is reused across the loop; each SetSkinStyle call switches the painter that
        // RenderSkinPreview draws with, so each preview must be rendered before the next skin is
        // set.
        DevExpress.XtraEditors.SimpleButton button = new SimpleButton();
        foreach (SkinContainer skin in SkinManager.Default.Skins)
        {
            button.LookAndFeel.SetSkinStyle(skin.SkinName);
            GalleryItem item = new GalleryItem();
            int groupIndex = 0;
            // Every item goes into group 0, so the gallery needs at least one group before this
            // runs.
            skinGalleryItem.Gallery.Groups[groupIndex].Items.Add(item);
            // OnSkinItemClick passes the caption to SetSkinStyle, so the caption must stay the
            // exact skin name.
            item.Caption = skin.SkinName;
            item.Image = RenderSkinPreview(button, 32, 17, 2);
            item.HoverImage = RenderSkinPreview(button, 70, 36, 5);
            item.Caption = skin.SkinName;
            item.Hint = skin.SkinName;
        }
        // The handler is attached after the loop, and each call of this method adds another item
        // per skin and another subscription.
        skinGalleryItem.Gallery.ItemClick += new GalleryItemClickEventHandler(OnSkinItemClick);
    }
    /// <summary>
    /// Fills the whole bitmap with the skin's group panel and border, then draws a button inset by
    /// margin on every side. With 32×17 and margin 2 the button is 28×13; with 70×36 and margin 5
    /// it is 60×26. Twice the margin must stay below both sizes, or the inner rectangle's width or
    /// height is not positive.
    /// </summary>
    private Bitmap RenderSkinPreview(SimpleButton button, int width, int height, int margin)
    {
        Bitmap bitmap = new Bitmap(width, height);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            DevExpress.Utils.Drawing.StyleObjectInfoArgs args = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(new DevExpress.Utils.Drawing.GraphicsCache(graphics));
            args.Bounds = new Rectangle(0, 0, width, height);
            button.LookAndFeel.Painter.GroupPanel.DrawObject(args);
            button.LookAndFeel.Painter.Border.DrawObject(args);
            args.Bounds = new Rectangle(margin, margin, width - margin * 2, height - margin * 2);
            button.LookAndFeel.Painter.Button.DrawObject(args);
        }
        return bitmap;
    }
    void OnSkinItemClick(object sender, GalleryItemClickEventArgs e)
    {
        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(e.Item.Caption);
        // The skin is applied globally first, so ApplySkinColors runs with the new skin already in
        // effect.
        ApplySkinColors();
    }
    void OpenFifthView(object sender, ItemClickEventArgs e)
    {
        BusyMode = MenuCommands.ViewMode2.ViewOpen;
        Cursor.Current = Cursors.WaitCursor;
        BaseForm view = new FifthViewForm();
        view.MdiParent = this;
        CommandButton23.Enabled = false;
        view.Text = CommandButton23.Caption;
        view.OwnerTabs = MainTabs;
        TabPage page = new TabPage();
        page.Parent = MainTabs;
        page.Text = view.Text;
        page.Show();
        view.OwnerTabPage = page;
        openViewCount++;
        MainTabs.SelectedTab = page;
        view.Show();
    }
}
