using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using LorveNia;

/// <summary>
/// The other version's screen helper: it tells MainForm which toolbar mode a screen is in, keeps
/// the screen's size, layout and splitters, asks and warns, and reads the report lists, document
/// numbers and settings. The layout, list and numbering work is LorveNia's GeneralPurpose.
/// </summary>
public class AmountFormatter : Component
{
    private readonly GeneralPurpose gp = new GeneralPurpose();
    private DataTable commonTable, inventoryTable;

    /// <summary>
    /// Sets MainForm's toolbar mode and module, and flips the parent's BackColor so that MainForm
    /// rebuilds its menu for them (MainForm.RefreshMenuOnActivate); the module is then cleared.
    /// </summary>
    public void SetToolbarState(Form form, MenuCommands.ViewMode mode, string module)
    {
        Color backColor = form.ParentForm.BackColor;
        MainForm.CurrentViewMode = mode;
        MainForm.Key = module;
        MainForm.clickHandlingEnabled = false;
        form.ParentForm.BackColor = Color.AliceBlue;
        form.ParentForm.BackColor = backColor;
        MainForm.Key = "";
    }

    /// <summary>Puts the form back at its saved size and place.</summary>
    public void ApplyAppearance(Form form) { gp.GetFormState(form); }

    /// <summary>Records the controls' layout at the form's design size (formWidth x formHeight).</summary>
    public void ApplyLanguageLayout(Form form, int formWidth, int formHeight) { gp.ControlsSizeSave(form, formWidth, formHeight); }

    /// <summary>Lays the recorded controls out again for the form's current size.</summary>
    public void ResizeControls(Form form, int formWidth, int formHeight) { gp.ControlsSizeGet(form, formWidth, formHeight); }

    public void SaveFormSize(Form form, int formWidth, int formHeight) { gp.SaveFormState(form, formWidth, formHeight); }

    public void SavePanelSize(Form form, SplitGroupPanel panel, int formWidth, int formHeight) { gp.ControlsPanelSizeSave(form, panel, formWidth, formHeight); }

    public void SetPanelSize(Form form, SplitGroupPanel panel, int formWidth, int formHeight) { gp.ControlsPanelSizeSet(form, panel, formWidth, formHeight); }

    /// <summary>Saves two splitter positions under the name that SetSplitterPositions reads them back from.</summary>
    public void SaveSplitterPositions(string name, int position1, int position2)
    {
        FrmMain.coConfig.SetValue("Form." + name + ".Splitter", position1 + "," + position2);
    }

    public void SetSplitterPositions(string name, SplitContainerControl splitter1, SplitContainerControl splitter2) { gp.SetSplitterLocation(name, splitter1, splitter2); }

    public void SetSplitterByHeight(int height, SplitContainerControl splitter) { gp.SetSplitterLocationS(height, splitter); }

    public void PaintBackground(object sender, PaintEventArgs e) { gp.PaintForm(sender, e); }

    public DialogResult AskQuestion(MenuCommands.PromptKind kind)
    {
        return MessageBox.Show(FrmMain.GetWord(kind.ToString()), FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    public void ShowWarning(MenuCommands.WarningKind kind)
    {
        MessageBox.Show(FrmMain.GetWord(kind.ToString()), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public string ReadSetting(string section, string key) { return FrmMain.coConfig.GetValue(section + "/" + key); }

    public void WriteSetting(string section, string key, string value) { FrmMain.coConfig.SetValue(section + "/" + key, value); }

    public void LoadReportList(string reportType, ArrayList reports) { gp.SetComboBoxRep(reportType, reports); }

    /// <summary>Fills the list with the entries of one type of the miscellaneous table.</summary>
    public void FillComboFromTable(string tableType, ArrayList entries) { gp.SetComboBoxData(tableType, entries); }

    public void LoadReportLayout(XtraReport report, int reportId) { gp.CreateReport(report, reportId); }

    public void DeleteReport(ArrayList reports, ArrayList reportsCopy, ComboBox comboBox, string reportName) { gp.DeleteReport(reports, reportsCopy, comboBox); }

    /// <summary>True when the code already exists in the given table.</summary>
    public bool CodeExists(int table, string code) { return gp.CheckExisting(table, code); }

    /// <summary>The next document number of the given kind.</summary>
    public string NewDocumentNumber(string id) { return gp.GetNewNumber(id); }

    /// <summary>The number that follows the given one (the label codes count on by it).</summary>
    public string NextNumber(string number) { return gp.GetNextNumber(number); }

    /// <summary>The next document number of the given kind for the given department.</summary>
    public string GetNewNumberForDepartment(string department, string id) { return gp.GetNewNumberDep(department, id); }

    /// <summary>The amount in words (GeneralPurpose.StrNumber), as the check lines print it.</summary>
    public string NumberInWords(string amount) { return gp.StrNumber(amount); }

    /// <summary>Stores the number as the last one used for the given kind.</summary>
    public void StoreLastNumber(string id, string number) { gp.SaveLastNumber(id, number); }

    // The names under which the account report screen (AccountReportForm) calls these helpers.

    /// <summary>Reads a setting saved under the key.</summary>
    public string ReadSetting(string key) { return FrmMain.coConfig.GetValue(key); }

    /// <summary>The number that follows the chosen last number (NextNumber).</summary>
    public string FormatAccountCode(string number) { return NextNumber(number); }

    /// <summary>Lists the numbers missing in a journal of a book (GeneralPurpose.GetMissingNumberGL).</summary>
    public void FillBatchItems(ArrayList items, string journal, string bookId) { gp.GetMissingNumberGL(items, journal, bookId); }

    /// <summary>Lays the controls out again for the form's size (ResizeControls).</summary>
    public void ApplyFormSize(Form form, int formWidth, int formHeight) { ResizeControls(form, formWidth, formHeight); }

    /// <summary>Puts the splitter's top under the given height (SetSplitterByHeight).</summary>
    public void AlignBelow(int height, SplitContainerControl splitter) { SetSplitterByHeight(height, splitter); }

    /// <summary>The amount in words in the currency (GeneralPurpose.StrNumber).</summary>
    public string AmountInWords(string amount, object currency) { return gp.StrNumber(amount, currency); }

    /// <summary>Fills the list with the codes of a kind (FillComboFromTable).</summary>
    public void FillFromSetting(string tableType, ArrayList entries) { FillComboFromTable(tableType, entries); }

    /// <summary>Puts the form back at its saved size and place (ApplyAppearance).</summary>
    public void RestoreFormState(Form form) { ApplyAppearance(form); }

    /// <summary>Gives a drop-down list its saved size (GeneralPurpose.SetGridSize).</summary>
    public void RestoreGridState(string name, Popup popup) { gp.SetGridSize(name, popup); }

    /// <summary>Whether a file of the kind is attached to the document (GeneralPurpose.CheckAttached).</summary>
    public bool IsAttached(string document, string kind) { return gp.CheckAttached(document, kind); }

    // The names under which the items screen (MainForm2) calls these helpers.

    /// <summary>Records the controls' layout for the form's designed size (ApplyLanguageLayout).</summary>
    public void ApplyTheme(Form form, int formWidth, int formHeight) { ApplyLanguageLayout(form, formWidth, formHeight); }

    /// <summary>The form's background is painted as the other screens' Paint handlers paint it (PaintBackground).</summary>
    public void Attach(Form form) { form.Paint += PaintBackground; }

    /// <summary>Gives a drop-down list its saved size (RestoreGridState).</summary>
    public void LoadLayout(string name, Popup popup) { RestoreGridState(name, popup); }

    public void BindCommonTable(DataTable table) { commonTable = table; }

    public void BindInventoryTable(DataTable table) { inventoryTable = table; }
}
