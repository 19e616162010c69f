using System;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

// The dialogs and helpers below are used by MainForm (MainForm.Load.cs, .Tables.cs, .MenuClicks.cs, .TabbedForms.cs) and
// RecordGridForm and are in no file of the first commit. Each is written from its callers with plain
// controls: their captions are hidden strings (empty here), and what the callers do not show is not there.

/// <summary>A plain dialog with OK and Cancel buttons at the bottom and a panel of labelled boxes.</summary>
public class PlainDialog : Form
{
    protected readonly TableLayoutPanel Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
    protected readonly Button OkButton = new Button { Text = StringTable.Lookup(818082) };
    protected readonly Button CancelButtonItem = new Button { Text = StringTable.Lookup(818087), DialogResult = DialogResult.Cancel };

    public PlainDialog()
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = MinimizeBox = false;
        ClientSize = new Size(380, 200);
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.Add(CancelButtonItem);
        buttons.Controls.Add(OkButton);
        Controls.Add(Fields);
        Controls.Add(buttons);
        OkButton.Click += (s, e) => OnOk();
        CancelButtonItem.Click += (s, e) => OnCancel();
        AcceptButton = OkButton;
        CancelButton = CancelButtonItem;
    }

    /// <summary>Adds a box under a label; the captions are hidden strings, as ImportDialog's are.</summary>
    protected T AddField<T>(T control, string caption = "") where T : Control
    {
        control.Width = 240;
        Fields.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = caption });
        Fields.Controls.Add(control);
        return control;
    }

    protected virtual void OnOk() { DialogResult = DialogResult.OK; }
    protected virtual void OnCancel() { DialogResult = DialogResult.Cancel; }
}

/// <summary>
/// Builds MainForm.Address, the ODBC connection string of ConnectionPrimary, from the data source, the
/// database, the user and the password that the dialogs and the registry set (MainForm.Load.cs reruns it
/// after a lookup changes them).
/// </summary>
public class ConfigLoader
{
    public void Load()
    {
        OdbcConnectionStringBuilder b = new OdbcConnectionStringBuilder();
        if (!string.IsNullOrEmpty(MainForm.DataSource)) b.Dsn = MainForm.DataSource;
        if (!string.IsNullOrEmpty(MainForm.DatabasePath)) b["Database"] = MainForm.DatabasePath;
        if (!string.IsNullOrEmpty(MainForm.UserName)) b["Uid"] = MainForm.UserName;
        if (!string.IsNullOrEmpty(MainForm.Separator)) b["Pwd"] = MainForm.Separator;
        MainForm.Address = b.ConnectionString;
    }

    /// <summary>Called after the settings file changed (MainForm.Tables.cs): the connection string is built again.</summary>
    public void LoadConfig()
    {
        Load();
    }
}

/// <summary>Constructed once at start for its side effects (MainForm.Load.cs); what it set up is in no file.</summary>
public class DataInitializer
{
}

/// <summary>
/// The connection dialog of the start (MainForm.Load.cs, .MenuClicks.cs): data source, database, user and password.
/// OK keeps them in MainForm's settings and sets IsDirty so the start goes on; Cancel clears IsDirty.
/// checkBox1 to checkBox3 are its three connection options (the callers hide the second and third).
/// </summary>
public class SearchDialog : PlainDialog
{
    public CheckBox checkBox1, checkBox2, checkBox3;
    public bool OpenedFromMenu;
    private readonly TextBox dataSource, database, user, password;

    public SearchDialog()
    {
        dataSource = AddField(new TextBox { Text = MainForm.DataSource });
        database = AddField(new TextBox { Text = MainForm.DatabasePath });
        user = AddField(new TextBox { Text = MainForm.UserName }, StringTable.Lookup(861980));
        password = AddField(new TextBox { UseSystemPasswordChar = true, Text = MainForm.Separator }, StringTable.Lookup(862054));
        checkBox1 = AddField(new CheckBox());
        checkBox2 = AddField(new CheckBox());
        checkBox3 = AddField(new CheckBox());
    }

    protected override void OnOk()
    {
        MainForm.DataSource = dataSource.Text.Trim();
        MainForm.DatabasePath = database.Text.Trim();
        MainForm.UserName = user.Text.Trim();
        MainForm.Separator = password.Text.Trim();
        MainForm.IsDirty = true;
        base.OnOk();
    }

    protected override void OnCancel()
    {
        MainForm.IsDirty = false;
        base.OnCancel();
    }
}

/// <summary>
/// The log-in dialog (MainForm.Load.cs, .MenuClicks.cs): IsDirty is cleared before it and only a log-in sets it back.
/// OK logs in by opening a connection to the database with the user and password typed; a refused
/// log-in shows the server's message and the dialog stays open.
/// </summary>
public class ConfirmDialog : PlainDialog
{
    private readonly TextBox user, password;

    public ConfirmDialog()
    {
        user = AddField(new TextBox { Text = MainForm.UserName }, StringTable.Lookup(861980));
        password = AddField(new TextBox { UseSystemPasswordChar = true }, StringTable.Lookup(862054));
    }

    protected override void OnOk()
    {
        MainForm.UserName = user.Text.Trim();
        MainForm.Separator = password.Text;
        new ConfigLoader().Load();
        try
        {
            using (OdbcConnection connection = new OdbcConnection(MainForm.Address))
            {
                connection.Open();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        MainForm.IsDirty = true;
        base.OnOk();
    }
}

/// <summary>Shown at start when the settings row says the program is not set up yet (MainForm.Tables.cs).</summary>
public class SetupDialog : PlainDialog
{
}

/// <summary>
/// Chooses the value that becomes the second view's caption and filters the group menu (MainForm.TabbedForms.cs):
/// OK stores it in the settings under the key the caller reads.
/// </summary>
public class SelectionDialog : PlainDialog
{
    private readonly TextBox value;

    public SelectionDialog()
    {
        value = AddField(new TextBox());
        if (MainForm.Settings != null) value.Text = MainForm.Settings.GetValue(StringTable.Lookup(869482));
    }

    protected override void OnOk()
    {
        if (MainForm.Settings != null) MainForm.Settings.SetValue(StringTable.Lookup(869482), value.Text.Trim());
        base.OnOk();
    }
}

/// <summary>The detail of one document that RecordGridForm opens on a double-click: SetDocument gives its code.</summary>
public class DetailDialog : PlainDialog
{
    private readonly TextBox code;
    public int Mode;

    public DetailDialog()
    {
        code = AddField(new TextBox { ReadOnly = true });
        CancelButtonItem.Visible = false;
    }

    public void SetDocument(string documentCode, int mode)
    {
        code.Text = documentCode;
        Mode = mode;
    }
}
