/*
 * A dialog that collects a user name and a masked second value, prefilled from a per-user registry
 * key. When that key is absent and MainForm.Note is empty, it prefills instead from a settings
 * resource file in the startup folder. OK stores both values in that registry key, the second one
 * encrypted, along with other MainForm settings. Cancel clears MainForm.IsDirty. Both buttons
 * close through CloseDialog, which calls the closing handler directly.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public class ImportDialog : Form {
    private ToolTip  toolTip;
    private Color    originalBackColor;
    private Button   button1;
    private Button   button2;
    private HelpProvider helpProvider;
    private Label    label2;
    private TextBox  textBox2;
    private Label    label1;
    private TextBox  textBox3;
    private Container components;

    public ImportDialog() {
        InitializeComponent();
        toolTip = new ToolTip();
        this.helpProvider.HelpNamespace = MainForm.HelpFilePath;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportDialog));
        button1      = new Button();
        button2      = new Button();
        helpProvider = new HelpProvider();
        label2       = new Label();
        textBox2     = new TextBox();
        label1       = new Label();
        textBox3     = new TextBox();
        SuspendLayout();

        button1.BackColor     = SystemColors.GradientInactiveCaption;
        button1.FlatStyle     = FlatStyle.Flat;
        button1.Font          = new Font(StringTable.Lookup(687124), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 222);
        button1.Location      = new Point(256, 122);
        button1.Name          = StringTable.Lookup(32362);
        button1.Size          = new Size(96, 28);
        button1.TabIndex      = 2;
        button1.Text          = StringTable.Lookup(818082);
        button1.UseVisualStyleBackColor = false;
        button1.Click        += OkButton_Click;

        button2.BackColor     = SystemColors.GradientInactiveCaption;
        button2.DialogResult  = DialogResult.Cancel;
        button2.FlatStyle     = FlatStyle.Flat;
        button2.Font          = new Font(StringTable.Lookup(687124), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 222);
        button2.Location      = new Point(367, 122);
        button2.Name          = StringTable.Lookup(686153);
        button2.Size          = new Size(95, 29);
        button2.TabIndex      = 3;
        button2.Text          = StringTable.Lookup(818087);
        button2.UseVisualStyleBackColor = false;
        button2.Click        += CancelButton_Click;

        label2.Location       = new Point(29, 30);
        label2.Name           = StringTable.Lookup(687202);
        label2.Size           = new Size(168, 27);
        label2.TabIndex       = 5;
        label2.Text           = StringTable.Lookup(861980);
        label2.TextAlign      = ContentAlignment.MiddleRight;

        textBox2.Location     = new Point(206, 31);
        textBox2.Name         = StringTable.Lookup(686011);
        textBox2.Size         = new Size(204, 26);
        textBox2.TabIndex     = 0;
        textBox2.KeyDown     += TextBox_KeyDown;

        label1.Location       = new Point(29, 63);
        label1.Name           = StringTable.Lookup(687133);
        label1.Size           = new Size(168, 27);
        label1.TabIndex       = 8;
        label1.Text           = StringTable.Lookup(862054);
        label1.TextAlign      = ContentAlignment.MiddleRight;

        textBox3.Location     = new Point(206, 64);
        textBox3.Name         = StringTable.Lookup(685413);
        textBox3.PasswordChar = '*';
        textBox3.Size         = new Size(204, 26);
        textBox3.TabIndex     = 1;
        textBox3.KeyDown     += TextBox_KeyDown;

        AutoScaleMode   = AutoScaleMode.Inherit;
        BackColor       = SystemColors.ControlLightLight;
        ClientSize      = new Size(497, 179);
        Controls.Add(textBox3);
        Controls.Add(label1);
        Controls.Add(textBox2);
        Controls.Add(label2);
        Controls.Add(button2);
        Controls.Add(button1);
        DoubleBuffered  = true;
        Font            = new Font(StringTable.Lookup(687124), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 222);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        helpProvider.SetHelpKeyword(this, "");
        helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        Icon            = (Icon)resources.GetObject(StringTable.Lookup(687344));
        Name            = StringTable.Lookup(861473);
        helpProvider.SetShowHelp(this, true);
        StartPosition   = FormStartPosition.CenterScreen;
        Text            = StringTable.Lookup(861491);

        Closing += ImportDialog_Closing;
        Load    += ImportDialog_Load;

        ResumeLayout(false);
        PerformLayout();
    }

    private void ImportDialog_Load(object sender, EventArgs e) {
        // The key path joins two looked-up fragments with RegistryAppName and Note; OK writes to
        // this same path.
        RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.Lookup(862187) + MainForm.RegistryAppName + StringTable.Lookup(862206) + MainForm.Note);
        if (registryKey == null) {
            if (MainForm.Note == "") {
                // Repoints the shared SettingsFilePath to the startup folder, and OkButton_Click
                // later reads from this path.
                MainForm.SettingsFilePath = Application.StartupPath + StringTable.Lookup(862155);
                try {
                    IResourceReader resourceReader = new ResourceReader(MainForm.SettingsFilePath);
                    IDictionaryEnumerator dictionaryEnumerator = resourceReader.GetEnumerator();
                    while (dictionaryEnumerator.MoveNext()) {
                        if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup( 99168)) {
                            textBox2.Text = (string)dictionaryEnumerator.Value;
                        }
                        if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup(874274)) {
                            textBox3.Text = (string)dictionaryEnumerator.Value;
                        }
                    }
                    resourceReader.Close();
                } catch {
                }
            }
        } else {
            // A missing value yields the empty default; a non-string value becomes null through
            // the cast.
            textBox2.Text = (registryKey.GetValue(StringTable.Lookup( 99168), "") as string);
            // The stored value is encrypted by OkButton_Click through EncryptSetting, so it is
            // decrypted here before display.
            textBox3.Text = MainForm.DecryptSetting(registryKey.GetValue(StringTable.Lookup(874274),"").ToString());
            registryKey.Close();
        }
        originalBackColor = BackColor;
        textBox2.Focus();
    }

    private void ImportDialog_Closing(object sender, CancelEventArgs e) {
        // Shared MainForm state is reset and the parent repainted only when the dialog is hosted
        // as an MDI child; disposal happens in every case.
        if (IsMdiChild) {
            MainForm.clickHandlingEnabled = true;
            MainForm.LastExitMode = MenuCommands.ExitMode.Closed;
            MainForm.CurrentViewMode = default(MenuCommands.ViewMode);
            RefreshParent();
        }
        Dispose();
    }

    private void RefreshParent() {
        Color backColor = ParentForm.BackColor;
        ParentForm.BackColor = Color.AliceBlue;
        ParentForm.BackColor = backColor;
    }

    private void TextBox_KeyDown(object sender, KeyEventArgs e) {
        // Down or Enter moves focus forward through the tab order; with indexes 0, 1 and 2, Enter
        // in the name box moves to the masked box and then to OK.
        if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return) {
            ProcessTabKey(true);
            return;
        }
        if (e.KeyCode == Keys.Up) {
            ProcessTabKey(false);
        }
    }

    private void OkButton_Click(object sender, EventArgs e) {
        bool flag    = true;
        string text2 = string.Empty;
        // An empty DatabasePath suppresses the message shown after saving.
        if (MainForm.DatabasePath == string.Empty) {
            flag = false;
        }
        try {
            IResourceReader resourceReader = new ResourceReader(MainForm.SettingsFilePath);
            IDictionaryEnumerator dictionaryEnumerator = resourceReader.GetEnumerator();
            while (dictionaryEnumerator.MoveNext()) {
                if (dictionaryEnumerator.Key.ToString() == StringTable.Lookup(862419) ) {
                    text2 = (string)dictionaryEnumerator.Value;
                }
            }
            resourceReader.Close();
        } catch {}
        MainForm.AccessLevel = 4;
        MainForm.UserName = textBox2.Text.Trim();
        MainForm.Separator = textBox3.Text.Trim();
        // Called before the key is created or written.
        MainForm.GrantRegistryAccess();

        // CreateSubKey opens the key if it exists or creates it, and the null check retries the
        // same call once.
        RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + MainForm.RegistryAppName + StringTable.Lookup(862206) + MainForm.Note);
        if (registryKey == null) {
            registryKey = Registry.CurrentUser.CreateSubKey(StringTable.Lookup(862187) + MainForm.RegistryAppName + StringTable.Lookup(862206) + MainForm.Note);
        }
        registryKey.SetValue(   StringTable.Lookup(862172), MainForm.DataSource);
        registryKey.SetValue(   StringTable.Lookup(862408), MainForm.DatabasePath);
        registryKey.SetValue(   StringTable.Lookup( 99168), MainForm.UserName);
        registryKey.SetValue(   StringTable.Lookup(874274), MainForm.EncryptSetting(MainForm.Separator));
        // AccessLevel was set to 4 above, so this always stores "4".
        registryKey.SetValue(   StringTable.Lookup(866895), MainForm.AccessLevel.ToString());
        // The preview setting is stored as one of two looked-up strings rather than as a boolean.
        if (MainForm.ShowPreview) {
            registryKey.SetValue(StringTable.Lookup(861221), StringTable.Lookup(861229));
        } else {
            registryKey.SetValue(StringTable.Lookup(861221), StringTable.Lookup(861242));
        }
        // A null name targets the key's default value, which receives the integer 7.
        registryKey.SetValue((string)null, (object)7);
        registryKey.Close();
        if (flag) {
            MessageBox.Show(StringTable.Lookup(861184), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        CloseDialog();
    }

    private void CancelButton_Click(object sender, EventArgs e) {
        MainForm.IsDirty = false;
        CloseDialog();
    }

    private void CloseDialog() {
        CancelEventArgs e = new CancelEventArgs();
        ImportDialog_Closing(this, e);
    }
}
