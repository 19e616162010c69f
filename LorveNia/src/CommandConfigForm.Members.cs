using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// CommandConfigForm's constructor and designer code, and the steps its pieces
/// call. The form edits the rights that MainForm's ApplyMenuPermissions (MainForm.Permissions.cs) reads: one
/// row a role (comboBox3 lists the roles in the order of ledgerView's rows), whose flags are the
/// columns named as the parameters of firstFlagsCommand (90 flags) and secondFlagsCommand (70 flags)
/// that ConfigureCommands adds, each shown in a check box of the panels that comboBox2 and comboBox4
/// bring to the front. The controls are created without their layout and captions.
/// </summary>
public partial class CommandConfigForm : System.Windows.Forms.Form
{
    private const int FirstFlagCount = 90, SecondFlagCount = 70;

    private Container components;
    private AmountFormatter formatter = new AmountFormatter();
    private ToolTip toolTipHelper = new ToolTip();
    private LorveNia.dsCommon commonData;
    /// <summary>The roles' first set of flags (commonData.euhg) and their second set (commonData.euhf), one row a role.</summary>
    private DataView ledgerView, secondView;
    /// <summary>The roles that comboBox3 lists.</summary>
    private ArrayList lookupItems = new ArrayList();
    private OdbcCommand queryCommand = new OdbcCommand(), codeLookupCommand = new OdbcCommand(),
        firstFlagsCommand = new OdbcCommand(), firstFlagsAltCommand = new OdbcCommand(),
        secondFlagsCommand = new OdbcCommand(), secondFlagsAltCommand = new OdbcCommand();
    private ComboBox comboBox2, comboBox3, comboBox4, comboBox5;
    private Button helpButton;
    private Panel pnFile, pnDefault, pnPeriod, pnProduct, pnPurchase, pnSales, pnARAP, pnBank, pnOthers;
    private Panel pnFile1, pnDefault1, pnPeriod1, pnProduct1, pnPurchase1, pnSales1, pnARAP1, pnBank1, pnOthers1;
    /// <summary>The check boxes of the flags, in the order of their commands' parameters.</summary>
    private CheckBox[] firstFlags = new CheckBox[FirstFlagCount], secondFlags = new CheckBox[SecondFlagCount];
    private Color savedBackColor;
    private MenuCommands.ViewMode defaultViewMode;
    /// <summary>Set once the load has filled the lists.</summary>
    private bool isInitialized;
    /// <summary>True while ReloadData refills the views.</summary>
    private bool isLoading;
    /// <summary>True while the check boxes are being set from a record, so that their changes are not saved back.</summary>
    private bool dataLoaded;
    /// <summary>Set by a key or a click in a field: only then does leaving it save the record.</summary>
    private bool userInteracted;
    private bool suppressSelection, changing, refreshed;

    public CommandConfigForm()
    {
        InitializeComponent();
        if (MainForm.UseCache)
        {
            base.RightToLeftLayout = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            formatter.Dispose();
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        commonData = new LorveNia.dsCommon();
        ledgerView = new DataView();
        secondView = new DataView();
        comboBox2 = new ComboBox();
        comboBox3 = new ComboBox();
        comboBox4 = new ComboBox();
        comboBox5 = new ComboBox();
        helpButton = new Button();
        Panel[] firstPanels = new Panel[] { pnFile = new Panel(), pnDefault = new Panel(), pnPeriod = new Panel(), pnProduct = new Panel(),
            pnPurchase = new Panel(), pnSales = new Panel(), pnARAP = new Panel(), pnBank = new Panel(), pnOthers = new Panel() };
        Panel[] secondPanels = new Panel[] { pnFile1 = new Panel(), pnDefault1 = new Panel(), pnPeriod1 = new Panel(), pnProduct1 = new Panel(),
            pnPurchase1 = new Panel(), pnSales1 = new Panel(), pnARAP1 = new Panel(), pnBank1 = new Panel(), pnOthers1 = new Panel() };
        SuspendLayout();
        ledgerView.Table = commonData.euhg;
        secondView.Table = commonData.euhf;
        // 
        // comboBox3: the roles; comboBox2 and comboBox4: the panels of the two sets; comboBox5
        // 
        comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox3.DisplayMember = "Description";
        comboBox3.ValueMember = "Code";
        comboBox3.Location = new Point(8, 8);
        comboBox3.Size = new Size(200, 24);
        comboBox3.TabIndex = 0;
        comboBox3.SelectedIndexChanged += OnRowSelectionChanged;
        comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox2.Location = new Point(8, 40);
        comboBox2.Size = new Size(200, 24);
        comboBox2.TabIndex = 1;
        comboBox2.SelectedIndexChanged += OnModuleChanged;
        comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox4.Location = new Point(368, 40);
        comboBox4.Size = new Size(200, 24);
        comboBox4.TabIndex = 2;
        comboBox4.SelectedIndexChanged += OnSectionChanged;
        comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox5.Location = new Point(216, 8);
        comboBox5.Size = new Size(144, 24);
        comboBox5.TabIndex = 3;
        helpButton.Location = new Point(576, 8);
        helpButton.Size = new Size(32, 24);
        helpButton.TabIndex = 4;
        // 
        // the panels and the flags' check boxes: the first set ten to a panel, the second eight
        // 
        for (int i = 0; i < FirstFlagCount; i++)
        {
            firstFlags[i] = NewFlag(i % 10);
            firstPanels[i / 10].Controls.Add(firstFlags[i]);
        }
        for (int i = 0; i < SecondFlagCount; i++)
        {
            secondFlags[i] = NewFlag(i % 8);
            secondPanels[i / 8].Controls.Add(secondFlags[i]);
        }
        foreach (Panel panel in firstPanels)
        {
            panel.Location = new Point(8, 72);
            panel.Size = new Size(352, 320);
            Controls.Add(panel);
        }
        foreach (Panel panel in secondPanels)
        {
            panel.Location = new Point(368, 72);
            panel.Size = new Size(352, 320);
            Controls.Add(panel);
        }
        // 
        // CommandConfigForm
        // 
        ClientSize = new Size(728, 400);
        Controls.Add(comboBox3);
        Controls.Add(comboBox2);
        Controls.Add(comboBox4);
        Controls.Add(comboBox5);
        Controls.Add(helpButton);
        Name = "CommandConfigForm";
        Load += InitializeLookups;
        Enter += RefreshViewMode;
        Shown += OnFormShown;
        BackColorChanged += OnBackColorChanged;
        ResumeLayout(false);
    }

    private CheckBox NewFlag(int row)
    {
        CheckBox flag = new CheckBox();
        flag.Location = new Point(8, 8 + row * 30);
        flag.Size = new Size(336, 24);
        flag.KeyDown += OnSearchKeyDown;
        flag.MouseDown += OnMouseActivity;
        flag.Leave += OnFieldLeave;
        return flag;
    }

    /// <summary>The toolbar mode of this screen, set through MainForm as the other screens do.</summary>
    private void SetViewMode(MenuCommands.ViewMode mode)
    {
        formatter.SetToolbarState(this, mode, "");
    }

    /// <summary>MainForm flips the back colour to rebuild its menu; the colour kept at load is put back.</summary>
    private void OnBackColorChanged(object sender, EventArgs e)
    {
        if (changing)
        {
            changing = false;
            BackColor = savedBackColor;
        }
        else
        {
            changing = true;
        }
    }

    /// <summary>Sets the check boxes from the current role's row of each set.</summary>
    private void ShowCurrentRecord()
    {
        int position = BindingContext[ledgerView].Position;
        if (position < 0)
        {
            return;
        }
        dataLoaded = true;
        try
        {
            ShowFlags(firstFlags, firstFlagsCommand, ledgerView[position]);
            if (position < secondView.Count)
            {
                ShowFlags(secondFlags, secondFlagsCommand, secondView[position]);
            }
        }
        finally
        {
            dataLoaded = false;
        }
    }

    /// <summary>Each flag's column is named as its parameter (the parameters are in the flags' order, the role's id last).</summary>
    private void ShowFlags(CheckBox[] flags, OdbcCommand command, DataRowView row)
    {
        for (int i = 0; i < flags.Length; i++)
        {
            object value = row[command.Parameters[i].ParameterName];
            flags[i].Checked = value != DBNull.Value && (bool)value;
        }
    }

    /// <summary>
    /// Writes the check boxes to the current role's rows: the flags by their parameters, the role's
    /// id by its own (the Int parameter). The first commands serve access level 1, the Alt commands
    /// the others, as this version's queries do.
    /// </summary>
    private void SaveCurrentRecord()
    {
        int position = BindingContext[ledgerView].Position;
        if (position < 0)
        {
            return;
        }
        bool first = MainForm.AccessLevel == 1;
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            SaveFlags(firstFlags, first ? firstFlagsCommand : firstFlagsAltCommand, ledgerView[position]);
            if (position < secondView.Count)
            {
                SaveFlags(secondFlags, first ? secondFlagsCommand : secondFlagsAltCommand, secondView[position]);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, MainForm.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        MainForm.ConnectionPrimary.Close();
    }

    private void SaveFlags(CheckBox[] flags, OdbcCommand command, DataRowView row)
    {
        for (int i = 0; i < flags.Length; i++)
        {
            command.Parameters[i].Value = flags[i].Checked;
            row[command.Parameters[i].ParameterName] = flags[i].Checked;
        }
        OdbcParameter id = command.Parameters[flags.Length];
        id.Value = row[id.ParameterName];
        row.EndEdit();
        command.ExecuteNonQuery();
    }

    /// <summary>Reads the roles' two sets of flags again, as the load does, and shows the current role.</summary>
    private void ReloadData()
    {
        isLoading = true;
        try
        {
            commonData.euhg.Clear();
            commonData.euhf.Clear();
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
            {
                MainForm.ConnectionPrimary.Open();
            }
            queryCommand.CommandText = StringTable.Lookup(1696905);
            try
            {
                commonData.euhg.Load(queryCommand.ExecuteReader());
            }
            catch
            {
            }
            queryCommand.CommandText = StringTable.Lookup(1698686);
            try
            {
                commonData.euhf.Load(queryCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ConnectionPrimary.Close();
        }
        finally
        {
            isLoading = false;
        }
        BindingContext[ledgerView].Position = comboBox3.SelectedIndex;
        ShowCurrentRecord();
    }
}
