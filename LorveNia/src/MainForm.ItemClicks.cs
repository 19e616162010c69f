/*
 * Routes keyboard-style command keys and ribbon clicks to the views they open, checks a remote
 * file for a newer version, and resets stored user data. OnItemClicked compares the current Key
 * with strings from StringTable and calls one Handle*ItemClick method per key. Each handler either
 * opens its view when its command is enabled or, when it is disabled, brings forward the tab that
 * already carries that command's caption. CheckForUpdates and ResetUserData stand alone, sharing
 * only StringTable, MessageBoxTitle and the Settings field with the rest of the form.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;


using System.Security.Cryptography;

using System.Security.AccessControl;


using System.Security.Principal;

using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPdfViewer.Commands;

public partial class MainForm : System.Windows.Forms.Form
{   
    /// <summary>
    /// Nothing happens while clickHandlingEnabled is false. Otherwise the first matching key wins,
    /// and a key with no match is ignored.
    /// </summary>
    private void OnItemClicked(object e, EventArgs m)
    {
        if (clickHandlingEnabled)
        {
            // CommandButton07 must have at least one link here, or indexing Links throws. The same
            // event arguments, built from that link, go to whichever handler the key selects.
            BarItemLink _barItemLink = CommandButton07.Links[0];
            ItemClickEventArgs _itemClickEventArgs = new ItemClickEventArgs(CommandButton07, _barItemLink);
            // Key is read once, so every comparison below tests the same value even if the
            // property changes meanwhile.
            string key = Key;
            if (key == StringTable.Lookup(26586))
            {
                // A command hidden with Visibility set to Never ignores its key entirely. Any
                // other visibility lets the key through, and the handler then checks Enabled.
                if (CommandButton07.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleOpenItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(24387))
            {
                if (CloseItem.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleCloseItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(25685))
            {
                if (CommandButton09.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleSaveItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(25747))
            {
                if (CommandButton12.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandlePrintItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(893124))
            {
                if (CommandButton16.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleExportItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(805925))
            {
                if (CommandButton02.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleRefreshItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(805931))
            {
                if (CommandButton03.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleFilterItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(805948))
            {
                if (CommandButton04.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleSortItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(27847))
            {
                if (CommandButton14.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleGroupItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(29459))
            {
                if (SettingsItem.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleSettingsItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(227661))
            {
                if (CommandButton01.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleHelpItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(952535))
            {
                if (DefaultItem.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleDefaultItemClick(e, _itemClickEventArgs);
                }
            }
        }
    }
    
    

    /// <summary>
    /// The open/close/save names do not decide the action. Each handler runs the view opener that
    /// its own command maps to, and the other handlers below share this shape.
    /// </summary>
    private void HandleOpenItemClick(object e, ItemClickEventArgs m)
    {
        // An enabled command opens its view. A disabled one is treated as already open, and the
        // matching tab is searched for instead.
        if (CommandButton07.Enabled)
            OpenListViewThree(e, m);
        else
        {
            // The tab is matched on exact text equal to the command's caption, and the first match
            // is selected. If no tab has that text, the method does nothing.
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton07.Caption)
                {
                    // The flag is set before SelectedTab changes, so it is already true while the
                    // selection change is processed.
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    /// <summary>
    /// The same pattern applies here for CloseItem, whose enabled path opens OpenListViewEleven.
    /// </summary>
    private void HandleCloseItemClick(object e, ItemClickEventArgs m)
    {
        if (CloseItem.Enabled)
            OpenListViewEleven(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CloseItem.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    /// <summary>
    /// For CommandButton09 the enabled path runs OnSalesReportClick, and the disabled path selects
    /// the tab titled with its caption.
    /// </summary>
    private void HandleSaveItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton09.Enabled)
            OnSalesReportClick(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton09.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandlePrintItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton12.Enabled)
            OpenListViewFive(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton12.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleExportItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton16.Enabled)
            OpenListViewTwentySeven(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton16.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    /// <summary>
    /// CommandButton02 opens OpenViewTypeOne when enabled. Otherwise its caption finds the tab to
    /// show.
    /// </summary>
    private void HandleRefreshItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton02.Enabled)
            OpenViewTypeOne(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton02.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleFilterItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton03.Enabled)
            OpenViewTypeTwo(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton03.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleSortItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton04.Enabled)
            OpenViewTypeThree(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton04.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleGroupItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton14.Enabled)
            OpenListViewTen(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton14.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleSettingsItemClick(object e, ItemClickEventArgs m)
    {
        if (SettingsItem.Enabled)
            OpenCaptionedDocument(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == SettingsItem.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleHelpItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton01.Enabled)
            OpenTertiaryDocument(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton01.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    /// <summary>
    /// DefaultItem's enabled path opens OpenTabbedFormZ. Like the others, a caption changed after
    /// its tab was created stops the tab from being found.
    /// </summary>
    private void HandleDefaultItemClick(object e, ItemClickEventArgs m)
    {
        if (DefaultItem.Enabled)
            OpenTabbedFormZ(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == DefaultItem.Caption)
                {
                    mouseDownSeen = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }

    void CheckForUpdates()
    {
        // The host lookup serves only as a reachability test. Any failure shows a warning and ends
        // the check before the version file is read.
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
        }
        catch 
        {
            MessageBox.Show(this, StringTable.Lookup(1672977), MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        // These stay null and empty if reading fails, because the catch below swallows every
        // exception and execution continues.
        Version _version = null;
        string _strPath = "";
        try
        {
            // XmlResolver is set to null, so no external resources referenced by the document are
            // fetched while it is parsed.
            XmlTextReader textReader = new XmlTextReader(StringTable.Lookup(1673069));
            textReader.XmlResolver = null;
            textReader.MoveToContent();

            string name = "";
            // The document is read only when its root element has the expected name. Otherwise
            // both values keep their defaults.
            if (textReader.NodeType == XmlNodeType.Element && textReader.Name == StringTable.Lookup(1673043))
            {
                while (textReader.Read())
                {
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        // The name of the most recent element is remembered, so each text node is
                        // credited to the element that opened just before it.
                        name = textReader.Name;
                    }
                    else
                    {
                        if ((textReader.NodeType == XmlNodeType.Text) && (textReader.HasValue))
                        {
                            // Version's constructor throws on malformed text. That lands in the
                            // catch and leaves _version unset if it had not been assigned yet.
                            if (name == StringTable.Lookup(1673053))
                                _version = new Version(textReader.Value);
                            else if (name == StringTable.Lookup(1673125))
                                _strPath = textReader.Value;
                        }
                    }
                }
            }
            if (textReader != null)
            {
                textReader.Close();
            }
        }
        catch { }
        // currentVersion is parsed outside any try, so a malformed value throws out of this
        // method.
        Version _oldVersion = new Version(currentVersion);
        // Version.CompareTo(null) returns a positive number, so an unreadable file falls to the
        // else branch. With current 2.0.5 and remote 2.1.0, the result is negative and the prompt
        // appears.
        if (_oldVersion.CompareTo(_version) < 0)
        {
            Uri _uri;
            // Both conditions must hold. The user must answer Yes, and the path must be an
            // absolute http or https URI; a file path or a relative address silently opens
            // nothing.
            if (DialogResult.Yes == MessageBox.Show(this, StringTable.Lookup(1673129), MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                && Uri.TryCreate(_strPath, UriKind.Absolute, out _uri) && (_uri.Scheme == Uri.UriSchemeHttp || _uri.Scheme == Uri.UriSchemeHttps))
            {
                // Starting the URI hands it to the system's default handler for that scheme.
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(_uri.AbsoluteUri);
            }
        }
        else 
        {
            // This warning shows both when the remote version is not newer and when no version
            // could be read.
            MessageBox.Show(this, StringTable.Lookup(1673091), MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
    
    void ResetUserData(object e, ItemClickEventArgs m)
    {
        try
        {
            // The registry deletion and the file rebuild sit in separate try blocks, so a failure
            // in the first does not stop the second.
            RegistryKey _Registry = Registry.CurrentUser;
            if (_Registry == null)
                return;
            // DeleteSubKeyTree with only a name throws if the subkey is absent. The empty catch
            // turns that into no change.
            _Registry.DeleteSubKeyTree(StringTable.Lookup(1673117));
        }
        catch { }
        try
        {
            // File.Delete does not throw for a missing file, so the file is rewritten whether or
            // not it existed.
            File.Delete(StringTable.Lookup(1606816));
            // The new file holds only a root element with one empty child, which is the minimal
            // structure written here.
            XmlTextWriter _writer = new XmlTextWriter(StringTable.Lookup(1606816), Encoding.UTF8);
            _writer.WriteStartDocument(true);
            _writer.WriteStartElement(StringTable.Lookup(1606833));
            _writer.WriteStartElement(StringTable.Lookup(1606847));
            _writer.WriteEndElement();
            _writer.WriteEndElement();            
            _writer.WriteEndDocument();
            _writer.Close();
            // Settings is replaced only after the file is fully written and closed. If anything
            // before this throws, the previous Settings object stays in use.
            Settings = new AppSettings();

            Settings.FilePath = StringTable.Lookup(1606816);
        }
        catch { }
    }
    
}
