/*
 * A form that shows the current database path and lets the user pick a new database file. On a
 * valid choice it rewrites the settings resource file with the new path and four values it read
 * from that file, optionally confirms, then closes. Load, Activated and Enter each push the
 * default view mode into the toolbar through the owned AmountFormatter. Both buttons end in
 * CloseWindow, which runs the closing handler directly: that handler resets shared MainForm state,
 * repaints the parent and disposes this window.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public class ClientWindow : Form {
    /// <summary>
    /// Set to the enum default on Load and never changed in the shown code, so every toolbar
    /// refresh passes that default.
    /// </summary>
    private MenuCommands.ViewMode viewMode;
    private Color    originalBackColor;
    /// <summary>
    /// Alternates on each BackColorChanged so that every second colour change is undone.
    /// </summary>
    private bool     restoringBackColor;
    private bool     showConfirmation = true;
    private AmountFormatter formatter = new AmountFormatter();
    private GroupBox groupBox1;
    private Button   button1;
    private Button   button2;
    private Label    label1;
    private OpenFileDialog openFileDialog;
    private HelpProvider helpProvider;
    private Container components;

    public ClientWindow() {
        InitializeComponent();
        // When MainForm.UseCache is set, the whole window mirrors to a right-to-left layout.
        if (MainForm.UseCache) {
            RightToLeft        = RightToLeft.Yes;
            RightToLeftLayout  = true;
        }
        ApplyLocalizedText();
        // Overrides the ControlLightLight set in InitializeComponent; the BackColorChanged handler
        // is already attached, so this first change arms restoringBackColor.
        BackColor             = MainForm.ControlDarkColor;
        helpProvider.HelpNamespace = MainForm.HelpFilePath;
    }

    protected override void Dispose(bool disposing) {
        if (disposing) {
            // The formatter is owned by this window and released together with the designer
            // components.
            formatter.Dispose();
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientWindow));
        groupBox1      = new GroupBox();
        label1         = new Label();
        button1        = new Button();
        button2        = new Button();
        openFileDialog = new OpenFileDialog();
        helpProvider   = new HelpProvider();
        groupBox1.SuspendLayout();
        SuspendLayout();

        groupBox1.Controls.Add(label1);
        groupBox1.Font       = new Font(StringTable.Lookup(687124), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 222);
        groupBox1.Location   = new Point(34, 28);
        groupBox1.Name       = StringTable.Lookup(688263);
        groupBox1.Size       = new Size(413, 144);
        groupBox1.TabIndex   = 0;
        groupBox1.TabStop    = false;

        label1.Location      = new Point(28, 42);
        label1.Name          = StringTable.Lookup(687133);
        label1.Size          = new Size(360, 80);
        label1.TabIndex      = 0;
        label1.Text          = StringTable.Lookup(873980);

        button1.BackColor    = SystemColors.GradientInactiveCaption;
        button1.FlatStyle    = FlatStyle.Flat;
        button1.Font         = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
        button1.Location     = new Point(465, 35);
        button1.Name         = StringTable.Lookup(32362);
        button1.Size         = new Size(126, 30);
        button1.TabIndex     = 2;
        button1.Text         = StringTable.Lookup(873050);
        button1.UseVisualStyleBackColor = false;
        button1.Click       += BrowseButton_Click;

        button2.BackColor    = SystemColors.GradientInactiveCaption;
        button2.FlatStyle    = FlatStyle.Flat;
        button2.Font         = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
        button2.Location     = new Point(465, 70);
        button2.Name         = StringTable.Lookup(686153);
        button2.Size         = new Size(126, 30);
        button2.TabIndex     = 3;
        button2.Text         = StringTable.Lookup(818087);
        button2.UseVisualStyleBackColor = false;
        button2.Click       += CancelButton_Click;

        openFileDialog.RestoreDirectory = true;

        AutoScaleBaseSize    = new Size(7, 19);
        AutoScaleMode        = AutoScaleMode.Inherit;
        BackColor            = SystemColors.ControlLightLight;
        ClientSize           = new Size(614, 206);
        Controls.Add(button2);
        Controls.Add(button1);
        Controls.Add(groupBox1);
        DoubleBuffered       = true;
        Font                 = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
        FormBorderStyle      = FormBorderStyle.FixedSingle;
        helpProvider.SetHelpKeyword(this, StringTable.Lookup(861440));
        helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        Icon                 = (Icon)resources.GetObject(StringTable.Lookup(687344));
        Name                 = StringTable.Lookup(861456);
        helpProvider.SetShowHelp(this, true);
        Text                 = StringTable.Lookup(861538);

        Activated           += ClientWindow_Activated;
        Closing             += ClientWindow_Closing;
        Load                += ClientWindow_Load;
        BackColorChanged    += ClientWindow_BackColorChanged;
        Enter               += ClientWindow_Activated;

        groupBox1.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void ClientWindow_Load(object sender, EventArgs e) {
        Cursor.Current    = Cursors.Default;
        label1.Text       = MainForm.DatabasePath;
        // Captured only after the constructor's colour change, so the BackColorChanged handler
        // restores the dark colour rather than the designer one.
        originalBackColor = BackColor;
        viewMode          = default(MenuCommands.ViewMode);
        ApplyViewMode(viewMode);
    }

    /// <summary>
    /// The loops reach only direct children, so the label inside groupBox1 needs the second loop to
    /// get MainForm.DefaultFont.
    /// </summary>
    public void ApplyLocalizedText() {
        button2.Text                = MainForm.LookupString(StringTable.Lookup(873104));
        button1.Text                = MainForm.LookupString(StringTable.Lookup(873110));
        groupBox1.Text              = MainForm.LookupString(StringTable.Lookup(873116));
        foreach (object obj in Controls) { ((Control)obj).Font = MainForm.DefaultFont; };
        foreach (object obj2 in groupBox1.Controls) { ((Control)obj2).Font = MainForm.DefaultFont; };
    }

    /// <summary>
    /// Also wired to Enter, so the toolbar state and the cleared status label are reapplied
    /// whenever the window regains focus.
    /// </summary>
    private void ClientWindow_Activated(object sender, EventArgs e) {
        ApplyViewMode(viewMode);
        MainForm.ExtraStatusLabel.Text  = "";
    }

    private void ApplyViewMode(MenuCommands.ViewMode e) {
        formatter.SetToolbarState(this, e, "");
    }

    private void RefreshParent() {
        // Setting AliceBlue and then the saved colour makes the parent raise two colour changes
        // and repaint; ParentForm must be non-null here.
        Color backColor    = ParentForm.BackColor;
        ParentForm.BackColor = Color.AliceBlue;
        ParentForm.BackColor = backColor;
    }

    /// <summary>
    /// Calls Dispose from inside the closing handler, so nothing may touch this window's controls
    /// after it returns.
    /// </summary>
    private void ClientWindow_Closing(object sender, CancelEventArgs e) {
        MainForm.clickHandlingEnabled = true;
        MainForm.LastExitMode         = MenuCommands.ExitMode.Closed;
        MainForm.CurrentViewMode      = default(MenuCommands.ViewMode);
        RefreshParent();
        Dispose();
    }

    /// <summary>
    /// Example: with the flag armed, a change clears it and writes originalBackColor back; if that
    /// differs from the current colour, the write raises this handler again and re-arms the flag.
    /// </summary>
    private void ClientWindow_BackColorChanged(object sender, EventArgs e) {
        if (restoringBackColor) {
            restoringBackColor = false;
            BackColor          = originalBackColor;
            return;
        }
        restoringBackColor     = true;
    }

    private void BrowseButton_Click(object sender, EventArgs e) {
        string result;
        string text2       = string.Empty;
        string text4       = string.Empty;
        string text5       = string.Empty;
        string text6       = string.Empty;
        string text7       = string.Empty;
        // A missing or unreadable settings file, or a non-string value, throws into the empty
        // catch, which keeps the values found so far and leaves the rest empty.
        try {
            IResourceReader resourceReader = new ResourceReader(MainForm.SettingsFilePath);
            IDictionaryEnumerator dictionaryEnumerator = resourceReader.GetEnumerator();
            while (dictionaryEnumerator.MoveNext()) {
                if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup(862463)) {
                    text2  = (string)dictionaryEnumerator.Value;
                }
                if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup(862419) ) {
                    text5  = (string)dictionaryEnumerator.Value;
                }
                if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup(861370)) {
                    text6  = (string)dictionaryEnumerator.Value;
                }
                if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup(861315)) {
                    text7  = (string)dictionaryEnumerator.Value;
                }
            }
            resourceReader.Close();
        } catch {}

        openFileDialog.Title             = StringTable.Lookup(862139);
        openFileDialog.RestoreDirectory  = true;
        // text4 is never assigned, so the dialog always opens with an empty file name.
        openFileDialog.FileName          = text4;
        openFileDialog.Filter            = StringTable.Lookup(862517) ;
        if (openFileDialog.ShowDialog() == DialogResult.OK) {
            result                  = openFileDialog.FileName;
            // Takes the last dot and the three characters after it, for example
            // "C:\data\books.mdb" gives ".mdb". A name with no dot, or with fewer than three
            // characters after its last dot, gives an empty string.
            int dotIndex            = result.LastIndexOf(StringTable.Lookup(686613));
            result                  = (dotIndex >= 0 && dotIndex + 4 <= result.Length) ? result.Substring(dotIndex, 4) : string.Empty;
            // Both operands are always evaluated; the upper-cased four-character extension must
            // equal the looked-up string exactly.
            if ((!string.IsNullOrEmpty(openFileDialog.FileName)) & result.ToUpper() == StringTable.Lookup( 862488)) {
                MainForm.DatabasePath = openFileDialog.FileName;
                // ResourceWriter replaces the whole file, so only the new path and the four
                // carried values remain in it.
                ResourceWriter resourceWriter = new ResourceWriter(MainForm.SettingsFilePath);
                resourceWriter.AddResource(StringTable.Lookup(862408), openFileDialog.FileName);
                resourceWriter.AddResource(StringTable.Lookup(862463), text2);
                resourceWriter.AddResource(StringTable.Lookup(862419), text5);
                resourceWriter.AddResource(StringTable.Lookup(861370), text6);
                resourceWriter.AddResource(StringTable.Lookup(861315), text7);
                resourceWriter.Close();

                if (showConfirmation) {
                    string text;
                    // If the localized lookup throws, a fixed fallback string is shown instead.
                    try {
                        text        = MainForm.LookupString(StringTable.Lookup(862495));
                    } catch {
                        text        = StringTable.Lookup(862565);
                    }

                    MessageBox.Show(text, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
        // Runs whether the user cancelled, picked a wrong extension or saved, so the window always
        // closes after Browse.
        openFileDialog.Dispose();
        CloseWindow();
    }

    private void CancelButton_Click(object sender, EventArgs e) {
        CloseWindow();
    }

    private void CloseWindow() {
        CancelEventArgs e      = new CancelEventArgs();
        ClientWindow_Closing(this, e);
    }
}
