/*
 * Builds a ribbon gallery of skins and applies the clicked one, stores and reads two date strings
 * under current-user registry keys, and opens several report forms as MDI children with tabs.
 * InitSkinGallery reuses one button as a painting surface: it switches the button's skin, then
 * GetSkinImage renders previews from that skin's painters. SkinGallery_ItemClick sets the skin
 * named by the item caption, so captions must stay equal to skin names. The report handlers each
 * create a child form, attach it to a new page in tabControl1, select that page and count the
 * child in childCount.
 */
#region CSharp 2.0 Namespaces

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;

#endregion

#region Component Designer Namespaces

using System.Drawing.Text;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;

using DevExpress.Skins;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

#region Using Namespaces

using System.Data.SqlClient;
using System.Data.OleDb;


using Microsoft.Win32;

using ICSharpCode.SharpZipLib.Zip;


using DevExpress.XtraNavBar;
using SpreadsheetGear;


#endregion

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        #region Sales and Tax Forms

        #endregion

        #region Skin Gallery

        private void InitSkinGallery()
        {
            // A single button is reused for every skin, so each SetSkinStyle call must come before
            // that skin's GetSkinImage calls, or a preview would show the previous skin.
            SimpleButton button = new SimpleButton();
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                button.LookAndFeel.SetSkinStyle(skin.SkinName);
                GalleryItem item = new GalleryItem();
                // Items go into the first group only, so the gallery must already have at least
                // one group.
                skinGallery.Gallery.Groups[0].Items.Add(item);
                item.Caption = skin.SkinName;
                // Small preview is 32x17 with a 2-pixel inset, so the button face is drawn at
                // (2,2) sized 28x13.
                item.Image = GetSkinImage(button, 32, 17, 2);
                // Hover preview is 70x36 with a 5-pixel inset, giving a button face at (5,5) sized
                // 60x26.
                item.HoverImage = GetSkinImage(button, 70, 36, 5);
                item.Hint = skin.SkinName;
            }
            skinGallery.Gallery.ItemClick += new GalleryItemClickEventHandler(SkinGallery_ItemClick);
        }

        private Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent)
        {
            // The caller owns the returned bitmap, which is handed to the gallery item.
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                DevExpress.Utils.Drawing.StyleObjectInfoArgs info = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(new DevExpress.Utils.Drawing.GraphicsCache(g));
                info.Bounds = new Rectangle(0, 0, width, height);
                // Group panel and border fill the whole bitmap as the background before the button
                // face is drawn on top.
                button.LookAndFeel.Painter.GroupPanel.DrawObject(info);
                button.LookAndFeel.Painter.Border.DrawObject(info);
                // The inset is subtracted from both sides, so width and height shrink by twice the
                // indent.
                info.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(info);
            }
            return image;
        }

        private void SkinGallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The caption is used as the skin name, so renaming captions would break skin
            // selection.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(e.Item.Caption);
            ApplySkinColors();
        }

        #endregion

        #region Registry Dates

        public static void SaveInStallDate(string _InStallDate)
        {
            // CreateSubKey opens the key if it exists, so repeated saves overwrite the same value.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(bv.axad(504964));
            if (key == null)
            {
                // On a null key, SetRegPermission runs and creation is retried once.
                SetRegPermission();
                key = Registry.CurrentUser.CreateSubKey(bv.axad(504964));
            }
            key.SetValue(bv.axad(505688), _InStallDate);
            // A null name writes the key's unnamed default value, here the integer 7.
            key.SetValue(null, 7);
            key.Close();
        }

        public static void SaveLastDate(string _LastDate)
        {
            // Same pattern as SaveInStallDate but under a separate key; both use the same value
            // name.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(bv.axad(505692));
            if (key == null)
            {
                SetRegPermission();
                key = Registry.CurrentUser.CreateSubKey(bv.axad(505692));
            }
            key.SetValue(bv.axad(505688), _LastDate);
            key.SetValue(null, 7);
            key.Close();
        }

        public static string GetInStallDate()
        {
            string result = "";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(bv.axad(504964));
            // A missing key yields an empty string rather than null.
            if (key == null)
                return result;

            // Returns "" when the value is absent, but null when the stored value is not a string,
            // because of the as cast.
            result = key.GetValue(bv.axad(505688), "") as string;
            key.Close();
            return result;
        }

        public static string GetLastDate()
        {
            string result = "";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(bv.axad(505692));
            if (key == null)
                return result;

            result = key.GetValue(bv.axad(505688), "") as string;
            key.Close();
            return result;
        }


        private void barSalesCSHis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without a connection nothing is opened and the menu item stays enabled.
            if (!ConnectionExists())
                return;

            // The menu item is disabled before the form opens; this handler does not re-enable it.
            barSalesCSHis.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Report;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm frm = new FrmSalesCSHis();
            frm.MdiParent = this;
            frm.Text = barSalesCSHis.Caption;
            frm.TabCtrl = tabControl1;

            TabPage tabPage = new TabPage();
            tabPage.Parent = tabControl1;
            tabPage.Text = frm.Text;
            tabPage.Show();
            frm.TabPag = tabPage;

            childCount++;
            tabControl1.SelectedTab = tabPage;
            frm.Show();
        }

        private void barSalesDemoRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ConnectionExists())
                return;

            barSalesDemoRT.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Report;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm frm = new FrmSalesDemoRT();
            frm.MdiParent = this;
            frm.Text = barSalesDemoRT.Caption;
            frm.TabCtrl = tabControl1;

            TabPage tabPage = new TabPage();
            tabPage.Parent = tabControl1;
            tabPage.Text = frm.Text;
            tabPage.Show();
            frm.TabPag = tabPage;

            childCount++;
            tabControl1.SelectedTab = tabPage;
            frm.Show();
        }

        private void barSalesDemo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ConnectionExists())
                return;

            barSalesDemo.Enabled = false;
            pToolBar = LorveNiaEnum.TableMovementText.Report;
            Cursor.Current = Cursors.WaitCursor;

            // piFormNo is set only by this handler, before the form is constructed.
            piFormNo = 1;
            MDIForm frm = new FrmSalesDemo();
            frm.MdiParent = this;
            frm.Text = barSalesDemo.Caption;
            frm.TabCtrl = tabControl1;

            // The tab page is parented to tabControl1 and handed to the form through TabPag, so the form
            // can reach its own tab.
            TabPage tabPage = new TabPage();
            tabPage.Parent = tabControl1;
            tabPage.Text = frm.Text;
            tabPage.Show();
            frm.TabPag = tabPage;

            // childCount is incremented once per opened child form, after its tab is created.
            childCount++;
            tabControl1.SelectedTab = tabPage;
            frm.Show();
        }

        private void barAccTaxThai_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike the other report handlers, this one does not check ConnectionExists before
            // opening the form.
            pToolBar = LorveNiaEnum.TableMovementText.Report;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm frm = new FrmAccTaxThai();
            frm.MdiParent = this;
            // Here the item is disabled after MdiParent is set rather than first, but still before
            // the form is shown.
            barAccTaxThai.Enabled = false;
            frm.Text = barAccTaxThai.Caption;
            frm.TabCtrl = tabControl1;

            TabPage tabPage = new TabPage();
            tabPage.Parent = tabControl1;
            tabPage.Text = frm.Text;
            tabPage.Show();
            frm.TabPag = tabPage;

            childCount++;
            tabControl1.SelectedTab = tabPage;
            // Showing the form comes last, after TabCtrl, TabPag and the selected tab are all in
            // place.
            frm.Show();
        }
        #endregion
    }
}
