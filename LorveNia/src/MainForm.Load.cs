/*
 * Runs the main form's startup: it sets up fonts, the splash manager, the quick access toolbar and
 * colours, then reads user preferences from an XML settings file through AppSettings. Connection
 * details come from a per-user registry key, or are seeded from a resource file and written to
 * that key. A connect loop then retries through dialogs until Connection1 opens or the user gives
 * up. After licence checks it loads the key and parameter tables, maps parameter rows onto form
 * flags and starts LoadAllTables on a new thread. IsDirty is the shared go-on flag: wherever it is
 * false at a check, the method calls CloseConnectionsAndExit and returns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AxShockwaveFlashObjects;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Export.Xl;
using DevExpress.Office;
using DevExpress.Skins;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ICSharpCode.SharpZipLib.Zip;
using JRO;


public partial class MainForm : Form
{
    private void HandleFormLoad(object sender, System.EventArgs e)
    {
        // Starting font of 9 points. The registry font block further down replaces it, but if that
        // block throws, this font stays in use.
        DefaultFont = new Font(StringTable.Lookup(687124), 9F, FontStyle.Regular, GraphicsUnit.Point);

        // The manager is only built and given a 500 ms closing delay here. Nothing in this method
        // shows the splash form.
        SplashManager = new SplashScreenManager(this, typeof(SplashScreenView), true, true);
        SplashManager.ClosingDelay = 500;

        // The links are cleared before the layout is restored so that restored links do not add to
        // the designer's ones. If the registry holds no layout, the toolbar stays empty and the
        // check below rebuilds it.
        Ribbon.Toolbar.ItemLinks.Clear();
        Ribbon.Toolbar.RestoreLayoutFromRegistry(StringTable.Lookup(1681401));
        // One flag per expected caption. Each flag turns true when its caption is seen on any
        // toolbar link.
        string caption = "";
        bool hasBlank = false;
        bool hasLink1 = false;
        bool hasLink2 = false;
        bool hasLink3 = false;
        bool hasLink4 = false;
        bool hasLink5 = false;
        bool hasLink6 = false;
        bool hasLink7 = false;
        bool hasLink8 = false;
        bool hasLink9 = false;
        bool hasLink10 = false;
        bool hasLink11 = false;
        bool hasLink12 = false;
        bool hasLink13 = false;
        bool hasLink14 = false;
        bool hasLink15 = false;
        bool hasLink16 = false;
        bool hasLink17 = false;
        bool hasLink18 = false;

        // Each link's caption is matched against the expected captions. A caption that matches
        // none is ignored, and a repeated caption just sets the same flag again, so extra or
        // duplicated links never force a rebuild.
        for (int linkIndex = 0; linkIndex < Ribbon.Toolbar.ItemLinks.Count; linkIndex++)
        {
            caption = Ribbon.Toolbar.ItemLinks[linkIndex].Caption.ToString();
            // A link with an empty caption counts as the blank entry.
            if (caption == "")
            {
                hasBlank = true;
            }
            else if (caption == StringTable.Lookup(1687721))
            {
                hasLink1 = true;
            }
            else if (caption == StringTable.Lookup(1687738))
            {
                hasLink2 = true;
            }
            else if (caption == StringTable.Lookup(1687701))
            {
                hasLink3 = true;
            }
            else if (caption == StringTable.Lookup(1687780))
            {
                hasLink4 = true;
            }
            else if (caption == StringTable.Lookup(1210056))
            {
                hasLink5 = true;
            }
            else if (caption == StringTable.Lookup(1687659))
            {
                hasLink6 = true;
            }
            else if (caption == StringTable.Lookup(921780))
            {
                hasLink7 = true;
            }
            else if (caption == StringTable.Lookup(666409))
            {
                hasLink8 = true;
            }
            else if (caption == StringTable.Lookup(29786))
            {
                hasLink9 = true;
            }
            else if (caption == StringTable.Lookup(1687870))
            {
                hasLink10 = true;
            }
            else if (caption == StringTable.Lookup(1687831))
            {
                hasLink11 = true;
            }
            else if (caption == StringTable.Lookup(1687920))
            {
                hasLink12 = true;
            }
            else if (caption == StringTable.Lookup(922054))
            {
                hasLink13 = true;
            }
            else if (caption == StringTable.Lookup(1687799))
            {
                hasLink14 = true;
            }
            else if (caption == StringTable.Lookup(1687764))
            {
                hasLink15 = true;
            }
            else if (caption == StringTable.Lookup(1682519))
            {
                hasLink16 = true;
            }
            else if (caption == StringTable.Lookup(1682561))
            {
                hasLink17 = true;
            }
            else if (caption == StringTable.Lookup(1682175))
            {
                hasLink18 = true;
            }
        }
        // The non-short-circuit & combines every flag. If any expected caption is missing, the
        // toolbar is rebuilt from scratch in a fixed order, dropping whatever layout was restored.
        if (!(hasBlank & hasLink1 & hasLink2 & hasLink3 & hasLink4 & hasLink5 & hasLink6 & hasLink7 & hasLink8 & hasLink9 & hasLink10 & hasLink11 & hasLink12 & hasLink13 & hasLink14 & hasLink15 & hasLink16 & hasLink17 & hasLink18))
        {
            Ribbon.Toolbar.ItemLinks.Clear();
            Ribbon.Toolbar.ItemLinks.Add(SpacerItem);
            // The second argument true starts a new group, so a separator is drawn before that
            // button.
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton1, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton2);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton3);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton4);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton5, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton6);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton7);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton8, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton9, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton10);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton11, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton12);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton13);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton14);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton15, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton16);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton17, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton18, true);
            Ribbon.Toolbar.ItemLinks.Add(ToolbarButton19, true);
        }

        // Set to true here so that the IsDirty checks after later dialogs and checks pass unless
        // it has been cleared in between.
        IsDirty = true;

        // Working-area width picks a compact layout. At width 800 the form is maximised and the
        // ribbon minimised. The Ribbon.Minimized value chosen here is replaced further down by the
        // saved setting.
        int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
        if (screenWidth == 800)
        {
            IsMaximized = true;
            Ribbon.Minimized = true;
        }
        else
        {
            if (screenWidth == 1024)
            {
                // DpiY / 120 equals 1 only at 120 dpi. For example, a 1024-wide screen at 96 dpi
                // gives 0.8, so nothing changes, while at 120 dpi it gives 1 and the compact
                // layout is used.
                if (CreateGraphics().DpiY / 120F == 1)
                {
                    IsMaximized = true;
                    Ribbon.Minimized = true;
                }
            }
        }

        // Integer division happens before the 0.8 factor. Example: width 1280 with 20 links gives
        // (1280 - 560) / 2 = 360, and 360 * 0.8 = 288. Width 1366 gives 806 / 2 = 403, then 322.4,
        // which rounds to 322. The count is taken after any rebuild above.
        SpacerItem.Width = (int)Math.Round(((Screen.PrimaryScreen.WorkingArea.Width - (Ribbon.Toolbar.ItemLinks.Count * 28)) / 2) * 0.8, 0);
        // Translated through the skin active at this moment, which comes before the saved skin is
        // applied further down.
        ControlDarkColor = CommonSkins.GetSkin(LookAndFeel.LookAndFeel).TranslateColor(SystemColors.ControlDark);

        // The RGB components of the system inactive caption text colour choose the background.
        // Each branch tests an exact triple, so a near match falls through to the last branch.
        Color captionColor = System.Drawing.Color.FromKnownColor(SystemColors.InactiveCaptionText.ToKnownColor());
        byte blue = captionColor.B;
        byte green = captionColor.G;
        byte red = captionColor.R;
        // For this triple the system colour itself becomes both BackColor and BackColorAlt. In the
        // other branches BackColorAlt is set only in the 162,161,161 case and otherwise keeps its
        // earlier value.
        if (blue == 248 & green == 228 & red == 216)
        {
            BackColor = SystemColors.InactiveCaptionText;
            BackColorAlt = BackColor;
        }
        else if (blue == 255 & green == 255 & red == 255)
        {
            BackColor = System.Drawing.Color.FromArgb(232, 234, 206);
        }
        else if (blue == 161 & green == 161 & red == 162)
        {
            BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            BackColorAlt = SystemColors.ScrollBar;
        }
        else if (blue == 80 & green == 80 & red == 80 | blue == 84 & green == 78 & red == 67)
        {
            BackColor = SystemColors.ControlLightLight;
        }
        else
        {
            BackColor = SystemColors.ControlLightLight;
        }

        // ForeColorDefault changes only for white or for 67,78,84. Every other scheme keeps
        // whatever value the field already had.
        if (blue == 255 & green == 255 & red == 255 | blue == 84 & green == 78 & red == 67)
        {
            ForeColorDefault = SystemColors.InactiveCaption;
        }

        // The resource file path is rebuilt from the startup folder. It is assigned again when
        // connection details are seeded from it.
        SettingsFilePath = Application.StartupPath + StringTable.Lookup(862155);
        // The XML file is checked and created with the same lookup that becomes Settings.FilePath
        // below, so AppSettings always finds a file to read. A fresh file holds a root element
        // with one empty child element.
        if (!File.Exists(StringTable.Lookup(1606816)))
        {
            // WriteStartDocument(true) writes an XML declaration marked standalone="yes". The file
            // is UTF-8.
            XmlTextWriter settingsWriter = new XmlTextWriter(StringTable.Lookup(1606816), Encoding.UTF8);
            settingsWriter.WriteStartDocument(true);
            settingsWriter.WriteStartElement(StringTable.Lookup(1606833));
            settingsWriter.WriteStartElement(StringTable.Lookup(1606847));
            settingsWriter.WriteEndElement();
            settingsWriter.WriteEndElement();
            settingsWriter.WriteEndDocument();
            settingsWriter.Close();
        }

        Settings = new AppSettings();
        Settings.FilePath = StringTable.Lookup(1606816);
        // Every preference below follows one pattern: GetValue returns the stored text and the
        // first comma-separated field is used, so "x,1" yields "x".
        string settingValue = "";
        char[] separators = { ',' };
        string settingKey = StringTable.Lookup(1681365);
        string settingText = Settings.GetValue(settingKey);
        // Null or empty text skips the split, and settingValue keeps whatever it held before.
        if (!string.IsNullOrEmpty(settingText))
        {
            settingValue = (string)settingText.Split(separators).GetValue(0);
        }
        // The ribbon starts minimised only for this exact value, which is also the value that
        // marks ShowPreview as on in the registry. Any other value expands it.
        if (settingValue == StringTable.Lookup(861229))
        {
            Ribbon.Minimized = true;
        }
        else
        {
            Ribbon.Minimized = false;
        }

        settingKey = StringTable.Lookup(1680442);
        settingText = Settings.GetValue(settingKey);
        if (!string.IsNullOrEmpty(settingText))
        {
            settingValue = (string)settingText.Split(separators).GetValue(0);
        }
        // Restores the last selected ribbon page. Unknown or missing values fall back to ribbonPage1,
        // the same page as one of the named cases.
        if (settingValue == StringTable.Lookup(1682216))
        {
            Ribbon.SelectedPage = ribbonHome;
        }
        else if (settingValue == StringTable.Lookup(1681457))
        {
            Ribbon.SelectedPage = ribbonPageBrowsers;
        }
        else if (settingValue == StringTable.Lookup(1681658))
        {
            Ribbon.SelectedPage = ribbonPage1;
        }
        else if (settingValue == StringTable.Lookup(1681853))
        {
            Ribbon.SelectedPage = ribbonPageProcess;
        }
        else if (settingValue == StringTable.Lookup(1682340))
        {
            Ribbon.SelectedPage = ribbonPageTransactions;
        }
        else if (settingValue == StringTable.Lookup(1680951))
        {
            Ribbon.SelectedPage = ribbonPageTransfers;
        }
        else if (settingValue == StringTable.Lookup(1681010))
        {
            Ribbon.SelectedPage = ribbonPageReports;
        }
        else if (settingValue == StringTable.Lookup(1681073))
        {
            Ribbon.SelectedPage = ribbonPageSettings;
        }
        else
        {
            Ribbon.SelectedPage = ribbonPage1;
        }

        settingKey = StringTable.Lookup(1680414);
        settingText = Settings.GetValue(settingKey);
        if (!string.IsNullOrEmpty(settingText))
        {
            settingValue = (string)settingText.Split(separators).GetValue(0);
        }
        if (!string.IsNullOrEmpty(settingValue))
        {
            // A saved skin is accepted only if it is one of these nine names. Anything else, like
            // an empty value, falls back to the default name, which is itself one of the nine.
            if (settingValue == StringTable.Lookup(1681217) | settingValue == StringTable.Lookup(688847) | settingValue == StringTable.Lookup(1681222) | settingValue == StringTable.Lookup(1681244) | settingValue == StringTable.Lookup(1681326) | settingValue == StringTable.Lookup(1681283) | settingValue == StringTable.Lookup(1681295) | settingValue == StringTable.Lookup(1681304) | settingValue == StringTable.Lookup(1681387))
            {
                LookAndFeel.LookAndFeel.SkinName = settingValue;
            }
            else
            {
                LookAndFeel.LookAndFeel.SkinName = StringTable.Lookup(688847);
            }
        }
        else
        {
            LookAndFeel.LookAndFeel.SkinName = StringTable.Lookup(688847);
        }
        // Called after SkinName is assigned, so it runs against the chosen skin.
        ApplySkinColors();

        settingKey = StringTable.Lookup(1680448);
        settingText = Settings.GetValue(settingKey);
        if (!string.IsNullOrEmpty(settingText))
        {
            settingValue = (string)settingText.Split(separators).GetValue(0);
        }
        // Only one stored value places the toolbar above the ribbon. Every other value, including
        // none, puts it below.
        if (settingValue == StringTable.Lookup(1680555))
        {
            Ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
        }
        else
        {
            Ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
        }

        // The culture name is read once. It is compared with one lookup further down to choose
        // between paired messages and forms.
        string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
        FormatPattern1 = StringTable.Lookup(1127400);
        FormatPattern5 = StringTable.Lookup(1680561);
        FormatPattern2 = StringTable.Lookup(1680567);
        FormatPattern3 = StringTable.Lookup(1680517);
        FormatPattern4 = StringTable.Lookup(1165172);
        // Passing false as useUserOverride ignores the user's regional customisations. The display
        // format is short date, then a separator, then short time. For en-US that gives
        // "M/d/yyyy", the separator, and "h:mm tt".
        System.Globalization.DateTimeFormatInfo dateFormat = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false).DateTimeFormat;
        DateTimeDisplayFormat = dateFormat.ShortDatePattern + StringTable.Lookup(675823) + dateFormat.ShortTimePattern;


        // The instance is not kept. Only what the constructor does takes effect.
        new DataInitializer();
        // Per-user connection settings live under a key built from RegistryAppName and Note. If the key
        // is absent, the resource file next to the executable seeds them, and they are written
        // back to the registry.
        Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(862206) + Note);
        if (registryKey == null)
        {
            // The resource file is read only when Note is empty. With a Note and no key, nothing
            // is loaded, and the fields keep their existing values.
            if (string.IsNullOrEmpty(Note))
            {
                SettingsFilePath = Application.StartupPath + StringTable.Lookup(862155);
                try
                {
                    // Each entry is scanned and compared by key, so key order does not matter. Any
                    // exception, such as a missing file or a non-numeric access value, ends the
                    // scan. The catch swallows it, and values read up to then are kept.
                    System.Resources.IResourceReader resourceReader = new System.Resources.ResourceReader(SettingsFilePath);
                    var resourceEntries = resourceReader.GetEnumerator();
                    while (resourceEntries.MoveNext())
                    {
                        if (resourceEntries.Key.ToString() == StringTable.Lookup(862172))
                        {
                            DataSource = (string)resourceEntries.Value;
                        }
                        if (resourceEntries.Key.ToString() == StringTable.Lookup(862408))
                        {
                            // The truth table is: not embedded, always take the file's path;
                            // embedded, take it only while DataFilePath is still empty. A path
                            // supplied before load in embedded mode therefore survives.
                            if ((IsEmbedded & string.IsNullOrEmpty(DataFilePath)) | IsEmbedded == false)
                            {
                                DataFilePath = (string)resourceEntries.Value;
                            }
                        }
                        if (resourceEntries.Key.ToString() == StringTable.Lookup(99168))
                        {
                            UserName = (string)resourceEntries.Value;
                        }
                        if (resourceEntries.Key.ToString() == StringTable.Lookup(874274))
                        {
                            Separator = (string)resourceEntries.Value;
                        }
                        // The access value is read only when not embedded. int.Parse throws on
                        // non-numeric text, which ends the whole scan through the catch below.
                        if (resourceEntries.Key.ToString() == StringTable.Lookup(866895) & IsEmbedded == false)
                        {
                            string expiredText = (string)resourceEntries.Value;
                            AccessLevel = int.Parse(expiredText);
                            // One particular access value also clears DataSource.
                            if (expiredText == StringTable.Lookup(687596))
                            {
                                DataSource = "";
                            }
                        }
                        // ShowPreview is on only for this exact value. Any other stored value
                        // turns it off.
                        if (resourceEntries.Key.ToString() == StringTable.Lookup(861221))
                        {
                            if (resourceEntries.Value.ToString() == StringTable.Lookup(861229))
                            {
                                ShowPreview = true;
                            }
                            else
                            {
                                ShowPreview = false;
                            }
                        }
                    }
                    resourceReader.Close();
                }
                catch
                {
                }
                // The registry key is created and filled only when seeding produced a data file
                // path. Otherwise the next start reads the resource file again.
                if (!string.IsNullOrEmpty(DataFilePath))
                {
                    registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(862206) + Note);
                    // If CreateSubKey returns null, GrantRegistryAccess runs and creation is tried
                    // once more. The code does not check the second result.
                    if (registryKey == null)
                    {
                        GrantRegistryAccess();
                        registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(862206) + Note);

                    }
                    registryKey.SetValue(StringTable.Lookup(862172), DataSource);
                    registryKey.SetValue(StringTable.Lookup(862408), DataFilePath);
                    registryKey.SetValue(StringTable.Lookup(99168), UserName);
                    // The stored Separator passes through EncryptSetting. The read path decodes it
                    // with DecryptSetting, so the two must stay a matching pair.
                    registryKey.SetValue(StringTable.Lookup(874274), EncryptSetting(Separator));
                    // AccessLevel is stored as a decimal string because the read path parses it
                    // back with int.Parse.
                    registryKey.SetValue(StringTable.Lookup(866895), AccessLevel.ToString());
                    // ShowPreview is stored as one of two values. The read path treats only the
                    // first one as on.
                    if (ShowPreview == true)
                    {
                        registryKey.SetValue(StringTable.Lookup(861221), StringTable.Lookup(861229));
                    }
                    else
                    {
                        registryKey.SetValue(StringTable.Lookup(861221), StringTable.Lookup(861242));
                    }
                    // A null name writes the integer 7 to the key's unnamed default value.
                    registryKey.SetValue(null, 7);
                    registryKey.Close();
                }
            }
        }
        else
        {
            // GetValue falls back to "" when a value is absent. The as string cast gives null when
            // the stored value is not a string.
            DataSource = registryKey.GetValue(StringTable.Lookup(862172), "") as string;
            if ((IsEmbedded & string.IsNullOrEmpty(DataFilePath)) | IsEmbedded == false)
            {
                DataFilePath = registryKey.GetValue(StringTable.Lookup(862408), "") as string;
            }
            // UserName and Separator are read inside one try. A decryption failure is swallowed,
            // leaving Separator as it was.
            try
            {
                UserName = registryKey.GetValue(StringTable.Lookup(99168), "") as string;
                if (!string.IsNullOrEmpty(registryKey.GetValue(StringTable.Lookup(874274), "").ToString()))
                {
                    Separator = DecryptSetting(registryKey.GetValue(StringTable.Lookup(874274), "").ToString());
                }
                else
                {
                    Separator = "";
                }
            }
            catch
            {

            }
            string expiredText = registryKey.GetValue(StringTable.Lookup(866895), "") as string;
            // The access value is parsed from the decimal string written by the seeding path.
            AccessLevel = int.Parse(expiredText);
            if (expiredText == StringTable.Lookup(687596))
            {
                DataSource = "";
            }
            if (registryKey.GetValue(StringTable.Lookup(861221), "") as string == StringTable.Lookup(861229))
            {
                ShowPreview = true;
            }
            else
            {
                ShowPreview = false;
            }
            registryKey.Close();
        }

        // Every access level other than 1 needs the network check. On failure the application
        // exits and this method returns at once.
        if (AccessLevel != 1 && !CheckNetwork() == true)
        {
            Application.Exit();
            return;
        }
        // After this call, defaultTitle holds the transformed text, which serves as the ODBC
        // connection string. Its emptiness then decides whether search dialogs show checkBox2.
        defaultTitle = XorCipher(defaultTitle);
        // The ODBC connection and command are only prepared here. They are opened only in the
        // connect loop's alias lookup.
        System.Data.Odbc.OdbcConnection odbcConnection = new System.Data.Odbc.OdbcConnection();
        odbcConnection.ConnectionString = defaultTitle;
        System.Data.Odbc.OdbcCommand odbcCommand = new System.Data.Odbc.OdbcCommand();
        odbcCommand.Connection = odbcConnection;

        // Level 1 needs a path that exists on disk, while other levels only need a non-empty path.
        // Example: level 1 with a path to a missing file enters this block, but level 3 with the
        // same path does not.
        if ((AccessLevel == 1 & (DataFilePath == "" | System.IO.File.Exists(DataFilePath) != true)) | (AccessLevel != 1 & DataFilePath == ""))
        {
            // The path is cleared so the connect loop below is skipped unless a dialog or
            // SyncResourceFile sets a new path.
            DataFilePath = string.Empty;
            // The error message is picked by culture. Embedded mode shows no message in either
            // case.
            if (cultureName != StringTable.Lookup(226389))
            {
                if (IsEmbedded == false)
                {
                    MessageBox.Show(StringTable.Lookup(1680530), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                if (IsEmbedded == false)
                {
                    MessageBox.Show(StringTable.Lookup(1680584), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            if (IsEmbedded)
            {
                SyncResourceFile();
            }
            else
            {
                SearchDialog searchDialog = new SearchDialog();
                if (string.IsNullOrEmpty(defaultTitle))
                {
                    searchDialog.checkBox2.Visible = false;
                }
                searchDialog.ShowDialog(this);
            }
            // IsDirty has been true since the start, so this exits only when it was cleared during
            // the dialog or the sync.
            if (IsDirty == false)
            {
                CloseConnectionsAndExit();
                return;
            }
        }

        // ConfigLoader.Load runs once here, and again inside the loop after the alias lookup
        // changes DataSource and Separator.
        ConfigLoader configLoader = new ConfigLoader();
        configLoader.Load();
        LorveNia.DbFactoryClass factoryHost = new LorveNia.DbFactoryClass();
        LorveNia.DbProviderClass commandFactory = new LorveNia.DbProviderClass();
        ProviderFactory = factoryHost.GetDbFactory();

        // The views are built before connecting and hold no data yet. KeyView needs its Sort
        // because DataView.Find, used on it further down, searches by the sort columns.
        KeyView = new System.Data.DataView();
        KeyView.Table = CommonData.KeyTable;
        KeyView.Sort = StringTable.Lookup(30406);

        MemberView = new System.Data.DataView();
        MemberView.Table = CommonData.MemberTable;
        MemberView.Sort = StringTable.Lookup(31176);

        SecondaryKeyView = new System.Data.DataView();
        SecondaryKeyView.Table = CommonData.SecondaryKeyTable;
        SecondaryKeyView.Sort = StringTable.Lookup(30406);

        // Views without a Sort show rows in the table's own order.
        PeriodRangeView = new System.Data.DataView();
        PeriodRangeView.Table = CommonData.PeriodTable;

        SalesView = new System.Data.DataView();
        SalesView.Table = CommonData.SalesTable;

        CodeView = new System.Data.DataView();
        CodeView.Table = CommonData.CodeTable;
        CodeView.Sort = StringTable.Lookup(219871);

        PlanView = new System.Data.DataView();
        PlanView.Table = CommonData.PlanTable;
        PlanView.Sort = StringTable.Lookup(224403);

        AuxView = new System.Data.DataView();
        AuxView.Table = CommonData.AuxTable;

        LookupView = new System.Data.DataView();
        LookupView.Table = CommonData.LookupTable;

        DetailView = new System.Data.DataView();
        DetailView.Table = CommonData.DetailTable;

        // The LookupView sort order depends on the user mode in force at this point. ViewSetting may
        // change later, but the sort does not.
        if (ViewSetting == StringTable.Lookup(681669))
        {
            LookupView.Sort = StringTable.Lookup(28831);
        }
        else
        {
            LookupView.Sort = StringTable.Lookup(226467);
        }

        // The connect, licence and loading steps run only with a data file path. Without one,
        // control goes straight to ApplyModeMenuState with IsDirty unchanged.
        if (DataFilePath != string.Empty)
        {
            // attempt is 1 on the first pass of each round. Only the level 1 silent retry raises
            // it to 2.
            int attempt = 1;
            int recordCount;
            LicenseValidator licenseValidator;
            string savedTitle;
            Form confirmDialog;

            // Connect loop. Each pass refreshes the connection details, tries to open
            // Connection1, and breaks on success. On failure it shows a dialog and retries, or
            // exits if IsDirty was cleared. Level 1 gets one silent retry first.
            while (true)
            {
                // For this server alias, outside level 1, the real alias and Separator are looked
                // up in a central ODBC catalogue by UserName.
                if (DataSource == StringTable.Lookup(684694) & AccessLevel != 1)
                {
                    // If the catalogue connection will not open, its error is shown, IsDirty is
                    // cleared and startup ends.
                    try
                    {
                        odbcConnection.Open();
                    }
                    catch (SystemException connectError)
                    {
                        MessageBox.Show(connectError.Message);
                        IsDirty = false;
                        CloseConnectionsAndExit();
                        return;
                    }
                    // Single quotes in UserName are doubled so the value stays one SQL string
                    // literal. A null UserName counts as empty.
                    odbcCommand.CommandText = defaultPath + (UserName ?? "").Replace("'", "''") + StringTable.Lookup(675629);
                    // Separator is emptied first so an empty result can be detected. Each row read
                    // overwrites both fields, so the last row wins. A row whose fields cannot be
                    // read as strings is skipped.
                    Separator = string.Empty;
                    System.Data.Odbc.OdbcDataReader odbcReader = odbcCommand.ExecuteReader();
                    while (odbcReader.Read())
                    {
                        try
                        {
                            Separator = odbcReader.GetString(0);
                            DataSource = odbcReader.GetString(1).ToString();
                        }
                        catch { }
                    }
                    odbcReader.Close();
                    // No match for the firm: the user is sent to the search dialog and the loop
                    // restarts with the attempt counter reset. The ODBC connection is closed on
                    // this path, so the next pass can open it again.
                    if (string.IsNullOrEmpty(Separator))
                    {
                        MessageBox.Show(StringTable.Lookup(1680723), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        SearchDialog retrySearchDialog = new SearchDialog();
                        if (string.IsNullOrEmpty(defaultTitle))
                        {
                            retrySearchDialog.checkBox2.Visible = false;
                            retrySearchDialog.checkBox3.Visible = false;
                        }
                        retrySearchDialog.ShowDialog(this);
                        attempt = 1;
                        odbcConnection.Close();
                        continue;
                    }
                    // The catalogue connection is closed before ConfigLoader.Load runs again with
                    // the new DataSource and Separator.
                    odbcConnection.Close();
                    configLoader.Load();
                }

                // Address is copied into ConnectionPrimary on every pass. A provider factory is
                // then fetched again, so each attempt uses fresh values.
                ConnectionPrimary.ConnectionString = Address;
                LorveNia.DbFactoryClass reconnectFactoryHost = new LorveNia.DbFactoryClass();
                ProviderFactory = reconnectFactoryHost.GetDbFactory();

                // Three new connections are created on each pass. Only Connection1 is opened here,
                // and the later steps use it through Command.
                Connection1 = commandFactory.GetConnection();
                Connection2 = commandFactory.GetConnection();
                Connection3 = commandFactory.GetConnection();

                Command = commandFactory.GetCommand();
                Command.Connection = Connection1;
                // The same query text is used for the level 1 pre-check. Command's text is
                // replaced before Command runs any query.
                Command.CommandText = StringTable.Lookup(1680803);
                recordCount = 0;

                // Level 1 pre-check: a separate ODBC connection is built around DataFilePath and
                // runs a scalar query. A result of exactly 1 aborts startup. An error or any other
                // result leaves recordCount at 0 and the loop goes on.
                if (AccessLevel == 1)
                {
                    System.Data.Odbc.OdbcConnection accessConnection = new System.Data.Odbc.OdbcConnection();
                    System.Data.Odbc.OdbcCommand accessCommand = new System.Data.Odbc.OdbcCommand();
                    accessCommand.CommandText = StringTable.Lookup(1680803);
                    accessConnection.ConnectionString = StringTable.Lookup(1680778) + DataFilePath + StringTable.Lookup(1680890);
                    accessCommand.Connection = accessConnection;
                    recordCount = 0;
                    try
                    {
                        accessConnection.Open();
                        recordCount = int.Parse(accessCommand.ExecuteScalar().ToString());
                    }
                    catch
                    {
                    }
                    if (recordCount == 1)
                    {
                        MessageBox.Show(StringTable.Lookup(1680852), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        IsDirty = false;
                        CloseConnectionsAndExit();
                        return;
                    }
                    // This connection is closed only on the path that continues.
                    accessConnection.Close();
                }

                recordCount = 0;
                try
                {
                    // The break runs only when Connection1 is open, either already or after this
                    // call. An exception skips it and falls through to the retry logic.
                    if (Connection1.State == System.Data.ConnectionState.Closed)
                    {
                        Connection1.Open();
                    }
                    break;
                }
                catch
                {
                }

                // At level 1 the first failure retries once without a message, with attempt now 2.
                // A second failure, or any failure at another level, reaches the messages below.
                if (attempt == 1 & AccessLevel == 1)
                {
                    attempt = attempt + 1;
                    continue;
                }

                if (cultureName != StringTable.Lookup(226389))
                {
                    MessageBox.Show(StringTable.Lookup(1679910), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(StringTable.Lookup(1679888), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The recovery step depends on mode: embedded mode resyncs the resource file,
                // IsPreviewOnly shows the import dialog, and every other case shows the search
                // dialog.
                if (IsEmbedded)
                {
                    SyncResourceFile();
                }
                else
                {
                    if (IsPreviewOnly)
                    {
                        using (ImportDialog importDialog = new ImportDialog())
                        {
                            importDialog.ShowDialog();
                        }
                    }
                    else
                    {
                        SearchDialog failSearchDialog = new SearchDialog();
                        if (string.IsNullOrEmpty(defaultTitle))
                        {
                            failSearchDialog.checkBox2.Visible = false;
                        }
                        failSearchDialog.ShowDialog(this);
                    }
                }
                // Startup continues only while IsDirty stays true. Otherwise a new round begins
                // with attempt reset to 1.
                if (IsDirty == false)
                {
                    CloseConnectionsAndExit();
                    return;
                }
                attempt = 1;
            }

            // LoadSettings runs on the open connection before the licence checks. The main tabs
            // stay hidden from this point on.
            LoadSettings();
            MainTabs.Visible = false;
            if (IsDirty == false)
            {
                CloseConnectionsAndExit();
                return;
            }

            licenseValidator = new LicenseValidator();
            if (IsEmbedded)
            {
                // The non-short-circuit & runs both checks. Both must pass before the registration
                // dialog is shown. Otherwise an error is shown and startup ends.
                if (licenseValidator.IsLicensed() & licenseValidator.CheckUsageLimits())
                {
                    RegistrationDialog registrationDialog = new RegistrationDialog();
                    registrationDialog.ShowDialog();
                }
                else
                {
                    MessageBox.Show(StringTable.Lookup(1680004), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    IsDirty = false;
                    CloseConnectionsAndExit();
                    return;
                }
            }
            else
            {
                // This branch applies only on OS major versions above 4. The loop repeats until
                // the key validates, with no other way out. Each failure shows a dialog and then a
                // fresh validator.
                if (Environment.OSVersion.Version.Major > 4)
                {
                    while (!licenseValidator.ValidateRegistrationKey(2))
                    {
                        if (IsPreviewOnly)
                        {
                            using (ImportDialog keyImportDialog = new ImportDialog())
                            {
                                keyImportDialog.ShowDialog();
                            }
                        }
                        else
                        {
                            SearchDialog keySearchDialog = new SearchDialog();
                            if (string.IsNullOrEmpty(defaultTitle))
                            {
                                keySearchDialog.checkBox2.Visible = false;
                            }
                            keySearchDialog.ShowDialog(this);
                        }
                        licenseValidator = new LicenseValidator();
                    }
                }
            }

            if (IsEmbedded)
            {
                EmbeddedHiddenItem.Visibility = BarItemVisibility.Never;
                EmbeddedHiddenControl.Visible = false;
            }

            // IsDirty is cleared before the confirm dialog. Loading continues further down only if
            // it is true again afterwards; otherwise the final else exits.
            IsDirty = false;
            Cursor.Current = Cursors.Default;
            // AppTitle is saved because the dialog may change it. The form caption takes whatever
            // value AppTitle has after the dialog, and then the saved value is restored.
            savedTitle = AppTitle;
            confirmDialog = new ConfirmDialog();
            try
            {
                confirmDialog.ShowDialog();
            }
            catch { }
            Text = AppTitle;
            AppTitle = savedTitle;

            // Registered users see an extra modal form chosen by culture. Any failure to create or
            // show it is swallowed.
            if (isRegistered)
            {
                System.Windows.Forms.Form infoForm = null;
                try
                {
                    if (cultureName == StringTable.Lookup(226389))
                    {
                        infoForm = new MovieForm();
                    }
                    else
                    {
                        infoForm = new LocalizedAboutForm();
                    }
                    infoForm.ShowDialog();
                }
                catch { }

            }

            // This item is hidden only when both conditions hold: a culture other than the one
            // compared, and the view mode that matches.
            if (cultureName != StringTable.Lookup(226389) && ViewSetting == StringTable.Lookup(681669))
            {
                LocaleHiddenItem.Visibility = BarItemVisibility.Never;
            }
            // A wait cursor is shown while the tables load. The default cursor returns just after
            // the loader thread starts.
            Cursor.Current = Cursors.WaitCursor;

            // Connection1 is opened again if it is not open at this point. This open sits outside
            // any try.
            if (Connection1.State != System.Data.ConnectionState.Open)
            {
                Connection1.Open();
            }

            if (IsDirty == true)
            {
                string userCaption = Settings.GetValue(StringTable.Lookup(869482));

                // With no saved caption, a fixed caption and query are used and the caption is
                // stored. If that throws, an alternate query text is set instead.
                if (string.IsNullOrEmpty(userCaption))
                {
                    try
                    {
                        userCaption = StringTable.Lookup(1680162);
                        Command.CommandText = StringTable.Lookup(1680169);
                        if (!string.IsNullOrEmpty(userCaption))
                        {
                            Settings.SetValue(StringTable.Lookup(869482), userCaption);
                        }
                    }
                    catch
                    {
                        Command.CommandText = StringTable.Lookup(1680215);
                    }
                }
                else
                {
                    // A saved caption is put into the query as a string literal, with single
                    // quotes doubled.
                    Command.CommandText = StringTable.Lookup(1680362) + userCaption.Replace("'", "''") + StringTable.Lookup(675629);
                }
                try
                {
                    // A failed load leaves KeyTable empty. The KeyView.Find further down then
                    // misses, and ViewSetting keeps its value.
                    CommonData.KeyTable.Load(Command.ExecuteReader());
                }
                catch { }

                Command.CommandText = StringTable.Lookup(1679381);
                // The scalar result is parsed as an int. Any value below 10000 sets UseDarkTheme.
                // Example: 9999 sets it, while 10000 leaves it unchanged.
                if (int.Parse(Command.ExecuteScalar().ToString()) < 10000)
                {
                    UseDarkTheme = true;
                }
                // Runs after UseDarkTheme and before the edition items are shown or hidden.
                ApplyMenuPermissions();

                // Level 1 shows three extra items and uses a small item style. Every other level
                // hides them and uses the large style.
                if (AccessLevel == 1)
                {
                    FullEditionItem1.Visibility = BarItemVisibility.Always;
                    FullEditionItem2.Visibility = BarItemVisibility.Always;
                    FullEditionItem3.Visibility = BarItemVisibility.Always;
                    EditionStyleItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
                }
                else
                {
                    FullEditionItem1.Visibility = BarItemVisibility.Never;
                    FullEditionItem2.Visibility = BarItemVisibility.Never;
                    FullEditionItem3.Visibility = BarItemVisibility.Never;
                    EditionStyleItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
                }

                try
                {
                    // Find returns -1 when the key is missing, so the indexer throws and ViewSetting
                    // keeps its value.
                    ViewSetting = KeyView[KeyView.Find(StringTable.Lookup(1679477))][StringTable.Lookup(226395)].ToString();
                }
                catch { }

                // Copies the background colour chosen from the system scheme earlier.
                FormBackColor = BackColor;

                OptionCheckItem.Checked = false;

                string erpUser = "";
                try
                {
                    erpUser = Settings.GetValue(StringTable.Lookup(1105758));
                }
                catch { }

                // A non-empty value from the settings file overrides the ViewSetting taken from
                // the key table.
                if (erpUser != "")
                {
                    ViewSetting = erpUser;
                }

                // ViewSetting decides which of the two mode items is checked and which title is
                // used. The title also becomes the help namespace.
                if (ViewSetting == StringTable.Lookup(681669))
                {
                    bbiCash.Checked = true;
                    bbiQues.Checked = false;
                    ViewTitle = StringTable.Lookup(1679480);
                }
                else
                {
                    bbiCash.Checked = false;
                    bbiQues.Checked = true;
                    ViewTitle = StringTable.Lookup(1679430);
                }
                HelpProvider.HelpNamespace = ViewTitle;

                Phone = LookupString(StringTable.Lookup(1176940));

                if (!string.IsNullOrEmpty(userCaption))
                {
                    bbiQues.Caption = userCaption;
                }

                // fontName and fontSize keep the registry values after this block. They serve as
                // the tip font when the settings file holds none.
                string fontName = "";
                string fontSize = "";
                try
                {
                    Microsoft.Win32.RegistryKey fontKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(1679447));
                    // With no font key, the key is created with the default name and size, and the
                    // 9 point default is used. In that case the locals stay empty.
                    if (fontKey == null)
                    {
                        fontKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(1679447));
                        if (fontKey == null)
                        {
                            GrantRegistryAccess();
                            fontKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + RegistryAppName + StringTable.Lookup(1679447));
                        }
                        fontKey.SetValue(StringTable.Lookup(1679452), StringTable.Lookup(687124));
                        fontKey.SetValue(StringTable.Lookup(1679527), StringTable.Lookup(817744));
                        fontKey.Close();
                        DefaultFont = new Font(StringTable.Lookup(687124), 9F, FontStyle.Regular, GraphicsUnit.Point);
                    }
                    else
                    {
                        fontName = fontKey.GetValue(StringTable.Lookup(1679452), "") as string;
                        fontSize = fontKey.GetValue(StringTable.Lookup(1679527), "") as string;
                        fontKey.Close();
                        // The size must be a whole number because of int.Parse. Any failure in
                        // this block leaves DefaultFont as it was.
                        DefaultFont = new Font(fontName, int.Parse(fontSize), FontStyle.Regular, GraphicsUnit.Point);
                    }
                }
                catch { }

                FontFamily fontFamily = null;
                try
                {
                    // The FontFamily constructor throws for a font that is not installed. That
                    // throw resets DefaultFont to the 9 point default.
                    fontFamily = new FontFamily(DefaultFont.Name);
                }
                catch
                {
                    try
                    {
                        DefaultFont = new Font(StringTable.Lookup(687124), 9F, FontStyle.Regular, GraphicsUnit.Point);
                    }
                    catch { }
                }

                // Settings-file values override the registry name and size for TipFont only.
                string paramKey = StringTable.Lookup(1679534);
                string paramText = Settings.GetValue(paramKey);
                if (!string.IsNullOrEmpty(paramText))
                {
                    fontName = (string)paramText.Split(separators).GetValue(0);
                }

                paramKey = StringTable.Lookup(1679504);
                paramText = Settings.GetValue(paramKey);
                if (!string.IsNullOrEmpty(paramText))
                {
                    fontSize = (string)paramText.Split(separators).GetValue(0);
                }
                // Example: name X with size "10" gives a 10 point font. Size "10.5" or an empty
                // size makes int.Parse throw, so TipFont falls back to DefaultFont.
                try
                {
                    TipFont = new Font(fontName, int.Parse(fontSize), FontStyle.Regular, GraphicsUnit.Point);
                }
                catch
                {
                    TipFont = DefaultFont;
                }

                // The same TipFont is applied to ribbon items, page headers, group captions and
                // bars.
                BarController.Controller.AppearancesRibbon.Item.Font = TipFont;
                BarController.Controller.AppearancesRibbon.PageHeader.Font = TipFont;
                BarController.Controller.AppearancesRibbon.PageGroupCaption.Font = TipFont;
                BarController.Controller.AppearancesBar.Bar.Font = TipFont;
                BarController.Controller.AppearancesBar.ItemsFont = TipFont;


                // A failed load leaves the parameter table empty, and the mapping below is
                // skipped.
                Command.CommandText = StringTable.Lookup(1679602);
                try
                {
                    CommonData.ParameterTable.Load(Command.ExecuteReader());
                }
                catch { }

                if (CommonData.ParameterTable.DefaultView.Count > 0)
                {
                    // Each row is a name and value pair. The name picks a field, and a name that
                    // matches no case is ignored. When a name appears twice, the later row wins.
                    for (int rowIndex = 0; rowIndex < CommonData.ParameterTable.DefaultView.Count; rowIndex++)
                    {
                        if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(814132))
                        {
                            // int.TryParse writes 0 on failure, so a non-numeric value such as
                            // "abc" sets MaxItems to 0.
                            int.TryParse((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString(), out MaxItems);
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(814137))
                        {
                            int.TryParse((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString(), out ColumnCount);
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(814138))
                        {
                            int.TryParse((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString(), out SecondaryLimit);
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679661))
                        {
                            // For this group of flags, the field is false only for one exact value
                            // and true for anything else, including empty.
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(349389))
                            {
                                WrapText = false;
                            }
                            else
                            {
                                WrapText = true;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679662))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(349389))
                            {
                                ShowStatusBar = false;
                            }
                            else
                            {
                                ShowStatusBar = true;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679667))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(349389))
                            {
                                ShowToolbar = false;
                            }
                            else
                            {
                                ShowToolbar = true;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679668))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(349389))
                            {
                                IsAutoSave = false;
                            }
                            else
                            {
                                IsAutoSave = true;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679673))
                        {
                            int.TryParse((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString(), out ItemParam);
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679674))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(349389))
                            {
                                IsBusy = false;
                            }
                            else
                            {
                                IsBusy = true;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(864471))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(349389))
                            {
                                IsPrinting = false;
                            }
                            else
                            {
                                IsPrinting = true;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(864472))
                        {
                            // For this group of flags, the field is true only for one exact value
                            // and false for anything else, including empty.
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                ShowGrid = true;
                            }
                            else
                            {
                                ShowGrid = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(672103))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                ConfirmExit = true;
                            }
                            else
                            {
                                ConfirmExit = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679679))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                AllowEdit = true;
                            }
                            else
                            {
                                AllowEdit = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679616))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                RoundingMode = MidpointRounding.ToEven;
                            }
                            else
                            {
                                RoundingMode = MidpointRounding.AwayFromZero;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679621))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                ParamFlag = true;
                            }
                            else
                            {
                                ParamFlag = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679622))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                IsExporting = true;
                            }
                            else
                            {
                                IsExporting = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679627))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                ShowTooltips = true;
                            }
                            else
                            {
                                ShowTooltips = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679628))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                IsSearching = true;
                            }
                            else
                            {
                                IsSearching = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679633))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                IsLoggedIn = true;
                            }
                            else
                            {
                                IsLoggedIn = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679634))
                        {
                            // Three-way setting: one value means sorted, a second means filtered,
                            // and anything else clears both. The two are never both true.
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596))
                            {
                                IsSorted = true;
                                IsFiltered = false;
                            }
                            else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(675816))
                            {
                                IsSorted = false;
                                IsFiltered = true;
                            }
                            else
                            {
                                IsSorted = false;
                                IsFiltered = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679639))
                        {
                            // For this group of flags, the field is true for the matching value or
                            // an empty value, so a row left blank turns the option on.
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                ShowSidebar = true;
                            }
                            else
                            {
                                ShowSidebar = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679640))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                PlaySound = true;
                            }
                            else
                            {
                                PlaySound = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679645))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                ShowLineNumbers = true;
                            }
                            else
                            {
                                ShowLineNumbers = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679646))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                IsRefreshing = true;
                            }
                            else
                            {
                                IsRefreshing = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679715))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                AllowDrop = true;
                            }
                            else
                            {
                                AllowDrop = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679716))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                IsCompressed = true;
                            }
                            else
                            {
                                IsCompressed = false;
                            }
                        }
                        else if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220562)]).ToString() == StringTable.Lookup(1679721))
                        {
                            if ((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString() == StringTable.Lookup(687596) | string.IsNullOrEmpty((CommonData.ParameterTable.DefaultView[rowIndex][StringTable.Lookup(220571)]).ToString()) == true)
                            {
                                ShowWarnings = true;
                            }
                            else
                            {
                                ShowWarnings = false;
                            }
                        }
                    }
                    // The rows are cleared once mapped. Only the fields keep the values.
                    CommonData.ParameterTable.Clear();
                }

                // Runs after every parameter flag has been set.
                ApplyLocalizedCaptions();

                if (AccessLevel == 2)
                {
                    SelectedCode = StringTable.Lookup(349389);
                }
                else
                {
                    SelectedCode = StringTable.Lookup(1679722);
                }

                if (AccessLevel == 4)
                {
                    // Format strings are built from MaxItems and DecimalPlaces between two
                    // lookups, with a different prefix at level 4. Example: MaxItems 3 gives
                    // prefix + "3" + suffix. DecimalPlaces is not set in this method.
                    Code = StringTable.Lookup(1679728) + MaxItems.ToString() + StringTable.Lookup(1679742);
                    Name = StringTable.Lookup(1679728) + DecimalPlaces.ToString() + StringTable.Lookup(1679742);
                    Email = StringTable.Lookup(1679685);
                }
                else
                {
                    Code = StringTable.Lookup(1679749) + MaxItems.ToString() + StringTable.Lookup(1679742);
                    Name = StringTable.Lookup(1679749) + DecimalPlaces.ToString() + StringTable.Lookup(1679742);
                    Email = StringTable.Lookup(1679753);
                }

                // LoadAllTables starts on a new thread and is not joined, so RefreshAllData runs
                // on the UI thread at the same time. A new Thread is a foreground thread, so it
                // keeps the process alive until it finishes.
                System.Threading.Thread loaderThread = new System.Threading.Thread(LoadAllTables);
                loaderThread.Start();
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                RefreshAllData();

                // Each of the three options is switched on when its setting is missing or its
                // first field parses to a number other than 1. Example: "1,x" leaves it unchanged,
                // and "0" or no value turns it on. Non-numeric text makes int.Parse throw. This
                // block never sets an option to false.
                if (!string.IsNullOrEmpty(LookupString(StringTable.Lookup(1103610))))
                {
                    paramKey = StringTable.Lookup(1103529);
                    paramText = Settings.GetValue(paramKey);
                    if (!string.IsNullOrEmpty(paramText))
                    {
                        if (int.Parse((string)paramText.Split(separators).GetValue(0)) != 1)
                        {
                            EnableNoteDialog = true;
                        }
                    }
                    else
                    {
                        EnableNoteDialog = true;
                    }

                    paramKey = StringTable.Lookup(1103487);
                    paramText = Settings.GetValue(paramKey);
                    if (!string.IsNullOrEmpty(paramText))
                    {
                        if (int.Parse((string)paramText.Split(separators).GetValue(0)) != 1)
                        {
                            AutoCorrect = true;
                        }
                    }
                    else
                    {
                        AutoCorrect = true;
                    }

                    paramKey = StringTable.Lookup(1103552);
                    paramText = Settings.GetValue(paramKey);
                    if (!string.IsNullOrEmpty(paramText))
                    {
                        if (int.Parse((string)paramText.Split(separators).GetValue(0)) != 1)
                        {
                            EnableInfoDialog = true;
                        }
                    }
                    else
                    {
                        EnableInfoDialog = true;
                    }
                }

            }
            else
            {
                // Reached when IsDirty is still false after the confirm dialog.
                IsDirty = false;
                CloseConnectionsAndExit();
                return;
            }
        }
        // Runs on every path that reaches it, including when there is no data file path, before
        // the final IsDirty check.
        ApplyModeMenuState(MenuCommands.ViewMode.Default);

        if (IsDirty == false)
        {
            CloseConnectionsAndExit();
        }
    }

    /// <summary>
    /// Closes each open connection in order, then calls Application.Exit. If a connection field is
    /// null or Close throws, the catch skips the remaining ones. Application.Exit does not stop the
    /// calling method, which is why callers return right after it.
    /// </summary>
    private void CloseConnectionsAndExit()
    {
        try
        {
            if (ConnectionPrimary.State == System.Data.ConnectionState.Open)
            {
                ConnectionPrimary.Close();
            }
            if (Connection1.State == System.Data.ConnectionState.Open)
            {
                Connection1.Close();
            }
            if (Connection2.State == System.Data.ConnectionState.Open)
            {
                Connection2.Close();
            }
            if (Connection3.State == System.Data.ConnectionState.Open)
            {
                Connection3.Close();
            }
        }
        catch
        {
        }
        Application.Exit();
    }
}
