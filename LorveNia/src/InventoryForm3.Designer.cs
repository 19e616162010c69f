using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// InventoryForm3's constructor and designer code: the creation of the controls, views, lists and
/// commands its pieces use (without their layout and captions), and the events its handlers are
/// made for. Its other steps are in InventoryForm3.Join.cs.
/// </summary>
public partial class InventoryForm3 : BaseForm
{
    private System.ComponentModel.IContainer components;
    /// <summary>The views: the documents (HeaderRows), their lines (SourceLines, the data set's fava), the customers (customersView), items (itemsView), currencies (currenciesView), groups (dolk), the printed rows (outputRows, printRows, detailLines, dotl), the journal lines (journalLines), a document's header read back (loadedHeader), its links (fawp), notes (faux) and contacts (fawn).</summary>
    private System.Data.DataView HeaderRows, SourceLines, customersView, itemsView, currenciesView, outputRows, dolk, printRows, detailLines, dotl, journalLines, loadedHeader, linkView, notesView, contactView;
    /// <summary>The data set whose tables the document's lines, notes, links and contacts are loaded into.</summary>
    private LorveNia.dsInventory inventoryData;
    /// <summary>The report data set of the printed document.</summary>
    private LorveNia.dsInventoryR reportData;
    /// <summary>The commands (their SQL is in no file).</summary>
    private System.Data.Odbc.OdbcCommand PendingCommand, UpdateCommand, selectLinksCommand, dodl, dodw, dodx, detailLinesCommand, selectImageCommand, loadHeaderCommand, interestInsertCommand, selectContactsCommand, selectDetailsCommand, selectNotesCommand;
    private System.Data.Odbc.OdbcDataReader detailReader;
    private System.Data.DataRowView currentRow;
    /// <summary>The helpers of this version's screens.</summary>
    private AmountFormatter amountFormatter;
    /// <summary>The printed document's report, whose header takes the company address.</summary>
    private StockReport Report;
    private DocumentState Document;
    /// <summary>Lists of codes and descriptions (MiscTable) that FindDescriptionByCode searches and the line editors show.</summary>
    private System.Collections.ArrayList AccountList, CategoryList, FirstLookupList, FourthLookupList, SupplierList, doix, dojd, dojk, doka, dokb;
    /// <summary>Amounts of the document: the exchange rate (AdjustmentAmount), its base, discount, return and service amounts and totals.</summary>
    private double AdjustmentAmount, BaseAmount, DiscountAmount, ReturnAmount, ServiceAmount, dogn, dogo, dogr, dogu, totalTax, unitCost;
    /// <summary>How the printed lines are grouped: 2 by reference code, otherwise by document number (MainForm's entry that opened the screen).</summary>
    private int lineGrouping;
    /// <summary>Flags: LogEnabled while a document is edited, isAdding while one is added, saveSucceeded while a save goes well.</summary>
    private bool LogEnabled, UseFixedAmounts, comboEdited, isAdding, saveSucceeded, dofo, checkEdited, amountTyped, isReloadPending, nameEdited, textInputActive;
    /// <summary>Codes and texts: the accounts the journal lines take, the document's row text before and after an edit (rowTextBefore, rowTextAfter) and its name (documentName).</summary>
    private string AlternateCreditAccount, AlternateCreditName, DefaultCreditAccount, DefaultCreditCode, DefaultDebitCode, DefaultDebitCodeAlt, FeeAccountCode, FeeAccountName, currentCode, rowTextBefore, rowTextAfter, documentName, dohr, doht, dohy, doia, doib, doic, doid, doie, lookupName, sourceCode;
    /// <summary>The check boxes' colour when they lose the focus.</summary>
    private System.Drawing.Color checkBoxLeaveColor;
    private System.Windows.Forms.TextBox SuffixTextBox, textBox1, textBox1A, textBox26, textBox8, textBoxNote, textBoxT3, textBoxQuantity, textBoxTotal, textBoxListed;
    private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
    /// <summary>The customer of the document.</summary>
    private DevExpress.XtraEditors.LookUpEdit customerLookup;
    private System.Windows.Forms.CheckBox checkBox1, checkBox3, checkBox4, checkBox5, checkBoxClose;
    private System.Windows.Forms.ComboBox comboBox10, comboBox101, comboBox7, doog, dooi;
    private System.Windows.Forms.DateTimePicker dateTimePicker1, dateTimePicker2, dateTimePicker6, dateTimePickerR1, dola, dateTimePickerCommission;
    /// <summary>The grids of the lines, contacts, links and notes.</summary>
    private DevExpress.XtraGrid.GridControl linesGrid, contactsGrid, linksGrid, notesGrid;
    private System.Windows.Forms.ListBox listBox1;
    private System.Windows.Forms.PictureBox pictureBoxA;
    private GridView linesView, contactsView, linksView, notesGridView;
    /// <summary>Set by ShowLinesLater: the form was maximized when the last delayed show started.</summary>
    private bool showPending;

    public InventoryForm3()
    {
        InitializeComponent();
        // Which of MainForm's entries opened the screen, as MainForm sets it just before.
        lineGrouping = MainForm.LastViewKind;
        foreach (System.Data.Odbc.OdbcCommand command in new System.Data.Odbc.OdbcCommand[] { PendingCommand, UpdateCommand, selectLinksCommand,
            dodl, dodw, dodx, detailLinesCommand, selectImageCommand, loadHeaderCommand, interestInsertCommand, selectContactsCommand, selectDetailsCommand, selectNotesCommand })
        {
            command.Connection = MainForm.ConnectionPrimary;
        }
        this.BackColor = MainForm.ControlDarkColor;
        checkBoxLeaveColor = checkBox1.BackColor;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            amountFormatter.Dispose();
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.inventoryData = new LorveNia.dsInventory();
        this.reportData = new LorveNia.dsInventoryR();
        this.PendingCommand = new System.Data.Odbc.OdbcCommand();
        this.UpdateCommand = new System.Data.Odbc.OdbcCommand();
        this.selectLinksCommand = new System.Data.Odbc.OdbcCommand();
        this.dodl = new System.Data.Odbc.OdbcCommand();
        this.dodw = new System.Data.Odbc.OdbcCommand();
        this.dodx = new System.Data.Odbc.OdbcCommand();
        this.detailLinesCommand = new System.Data.Odbc.OdbcCommand();
        this.selectImageCommand = new System.Data.Odbc.OdbcCommand();
        this.loadHeaderCommand = new System.Data.Odbc.OdbcCommand();
        this.interestInsertCommand = new System.Data.Odbc.OdbcCommand();
        this.selectContactsCommand = new System.Data.Odbc.OdbcCommand();
        this.selectDetailsCommand = new System.Data.Odbc.OdbcCommand();
        this.selectNotesCommand = new System.Data.Odbc.OdbcCommand();
        this.amountFormatter = new AmountFormatter();
        this.Report = new StockReport();
        this.Document = new DocumentState();
        this.AccountList = new System.Collections.ArrayList();
        this.CategoryList = new System.Collections.ArrayList();
        this.FirstLookupList = new System.Collections.ArrayList();
        this.FourthLookupList = new System.Collections.ArrayList();
        this.SupplierList = new System.Collections.ArrayList();
        this.doix = new System.Collections.ArrayList();
        this.dojd = new System.Collections.ArrayList();
        this.dojk = new System.Collections.ArrayList();
        this.doka = new System.Collections.ArrayList();
        this.dokb = new System.Collections.ArrayList();
        this.AlternateCreditAccount = "";
        this.AlternateCreditName = "";
        this.DefaultCreditAccount = "";
        this.DefaultCreditCode = "";
        this.DefaultDebitCode = "";
        this.DefaultDebitCodeAlt = "";
        this.FeeAccountCode = "";
        this.FeeAccountName = "";
        this.currentCode = "";
        this.rowTextBefore = "";
        this.rowTextAfter = "";
        this.documentName = "";
        this.dohr = "";
        this.doht = "";
        this.dohy = "";
        this.doia = "";
        this.doib = "";
        this.doic = "";
        this.doid = "";
        this.doie = "";
        this.lookupName = "";
        this.sourceCode = "";
        this.SuffixTextBox = new System.Windows.Forms.TextBox();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.textBox1A = new System.Windows.Forms.TextBox();
        this.textBox26 = new System.Windows.Forms.TextBox();
        this.textBox8 = new System.Windows.Forms.TextBox();
        this.textBoxNote = new System.Windows.Forms.TextBox();
        this.textBoxT3 = new System.Windows.Forms.TextBox();
        this.textBoxQuantity = new System.Windows.Forms.TextBox();
        this.textBoxTotal = new System.Windows.Forms.TextBox();
        this.textBoxListed = new System.Windows.Forms.TextBox();
        this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
        this.customerLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.checkBox3 = new System.Windows.Forms.CheckBox();
        this.checkBox4 = new System.Windows.Forms.CheckBox();
        this.checkBox5 = new System.Windows.Forms.CheckBox();
        this.checkBoxClose = new System.Windows.Forms.CheckBox();
        this.comboBox10 = new System.Windows.Forms.ComboBox();
        this.comboBox101 = new System.Windows.Forms.ComboBox();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.doog = new System.Windows.Forms.ComboBox();
        this.dooi = new System.Windows.Forms.ComboBox();
        this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerR1 = new System.Windows.Forms.DateTimePicker();
        this.dola = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerCommission = new System.Windows.Forms.DateTimePicker();
        this.linesGrid = new DevExpress.XtraGrid.GridControl();
        this.contactsGrid = new DevExpress.XtraGrid.GridControl();
        this.linksGrid = new DevExpress.XtraGrid.GridControl();
        this.notesGrid = new DevExpress.XtraGrid.GridControl();
        this.listBox1 = new System.Windows.Forms.ListBox();
        this.pictureBoxA = new System.Windows.Forms.PictureBox();
        this.SourceLines = new DataView(this.inventoryData.fava);
        this.notesView = new DataView(this.inventoryData.faux);
        this.linkView = new DataView(this.inventoryData.fawp);
        this.contactView = new DataView(this.inventoryData.fawn);
        this.HeaderRows = new DataView(new DataTable("HeaderRows"));
        this.customersView = new DataView(new DataTable("dokk"));
        this.itemsView = new DataView(new DataTable("doki"));
        this.currenciesView = new DataView(new DataTable("doko"));
        this.outputRows = new DataView(new DataTable("dokr"));
        this.dolk = new DataView(new DataTable("dolk"));
        this.printRows = new DataView(new DataTable("doll"));
        this.detailLines = new DataView(new DataTable("doln"));
        this.dotl = new DataView(new DataTable("dotl"));
        this.journalLines = new DataView(new DataTable("douy"));
        this.loadedHeader = new DataView(new DataTable("loadedHeader"));
        this.linesView = new GridView();
        this.contactsView = new GridView();
        this.linksView = new GridView();
        this.notesGridView = new GridView();
        this.SuspendLayout();
        // 
        // the grids of the lines, contacts, links and notes
        // 
        GridControl[] grids = new GridControl[] { this.linesGrid, this.contactsGrid, this.linksGrid, this.notesGrid };
        GridView[] views = new GridView[] { this.linesView, this.contactsView, this.linksView, this.notesGridView };
        for (int i = 0; i < grids.Length; i++)
        {
            grids[i].Dock = DockStyle.Fill;
            grids[i].MainView = views[i];
            grids[i].ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { views[i] });
            views[i].GridControl = grids[i];
        }
        this.linesGrid.DataSource = this.SourceLines;
        this.contactsGrid.DataSource = this.contactView;
        this.linksGrid.DataSource = this.linkView;
        this.notesGrid.DataSource = this.notesView;
        // 
        // the header's fields and the events their handlers are made for
        // 
        this.customerLookup.Properties.DataSource = this.customersView;
        this.textBox1.TextChanged += new EventHandler(this.OnReferenceChanged);
        foreach (DateTimePicker picker in new DateTimePicker[] { this.dateTimePicker1, this.dateTimePicker2, this.dateTimePicker6, this.dola })
        {
            picker.Enter += new EventHandler(this.HandleDatePickerEnter);
            picker.Leave += new EventHandler(this.HandleDatePickerLeave);
            picker.Validating += new System.ComponentModel.CancelEventHandler(this.HandleDatePickerValidating);
        }
        foreach (CheckBox box in new CheckBox[] { this.checkBox1, this.checkBox3, this.checkBox4, this.checkBox5 })
        {
            box.Enter += new EventHandler(this.OnCheckEnter);
            box.Leave += new EventHandler(this.OnCheckExit);
            box.Leave += new EventHandler(this.OnCheckLeave);
            box.MouseUp += new MouseEventHandler(this.OnCheckMouseUp);
            box.KeyPress += new KeyPressEventHandler(this.OnCheckKeyPress);
        }
        this.checkBoxClose.Enter += new EventHandler(this.OnCheckEnter);
        this.checkBoxClose.Leave += new EventHandler(this.OnCheckExit);
        this.checkBoxClose.Leave += new EventHandler(this.OnCloseCheckLeave);
        this.checkBoxClose.MouseUp += new MouseEventHandler(this.OnCheckMouseUp);
        this.checkBoxClose.KeyPress += new KeyPressEventHandler(this.OnCheckKeyPress);
        this.textBoxT3.Leave += new EventHandler(this.OnRateLeave);
        this.textBoxT3.KeyDown += new KeyEventHandler(this.OnRateKeyDown);
        this.textBox8.KeyPress += new KeyPressEventHandler(this.OnNoteKeyPress);
        this.textBox8.MouseDown += new MouseEventHandler(this.OnTextBoxMouseDown);
        this.listBox1.KeyDown += new KeyEventHandler(this.OnListKeyDown);
        this.listBox1.MouseUp += new MouseEventHandler(this.OnListMouseUp);
        this.comboBox7.Leave += new EventHandler(this.OnComboLeave);
        this.comboBox7.MouseUp += new MouseEventHandler(this.OnComboMouseUp);
        this.linesView.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        FlowLayoutPanel header = new FlowLayoutPanel();
        header.Dock = DockStyle.Top;
        header.Height = 200;
        header.AutoScroll = true;
        header.Controls.AddRange(new Control[] { this.buttonEdit1, this.customerLookup, this.textBox1, this.textBox1A, this.SuffixTextBox,
            this.dateTimePicker1, this.dateTimePicker2, this.dateTimePicker6, this.dateTimePickerR1, this.dola, this.dateTimePickerCommission,
            this.comboBox7, this.comboBox10, this.comboBox101, this.doog, this.dooi, this.textBoxNote, this.textBox8, this.textBox26,
            this.checkBox1, this.checkBox3, this.checkBox4, this.checkBox5, this.checkBoxClose, this.listBox1, this.pictureBoxA,
            this.textBoxQuantity, this.textBoxTotal, this.textBoxListed, this.textBoxT3 });
        TabControl pages = new TabControl();
        pages.Dock = DockStyle.Fill;
        foreach (GridControl grid in grids)
        {
            TabPage page = new TabPage();
            page.Controls.Add(grid);
            pages.TabPages.Add(page);
        }
        // 
        // InventoryForm3
        // 
        this.ClientSize = new Size(800, 560);
        this.Controls.Add(pages);
        this.Controls.Add(header);
        this.Name = "InventoryForm3";
        this.Activated += new EventHandler(this.OnFormActivated);
        this.Move += new EventHandler(this.InventoryForm3_Move);
        this.ResumeLayout(false);
    }

    /// <summary>The document's reference (ReferenceText), which OnReferenceChanged keeps equal to textBox1.</summary>
    private sealed class DocumentState
    {
        public string ReferenceText = "";
    }

    protected override void WndProc(ref Message m)
    {
        // WM_SYSCOMMAND with SC_RESTORE or SC_MAXIMIZE records whether the form is being maximized.
        if ((m.Msg == 0x112) && (((((int) m.WParam) & 0xfff0) == 0xf120) | ((((int) m.WParam) & 0xfff0) == 0xf030)))
        {
            MainForm.IsEncrypted = false;
            if ((((int) m.WParam) & 0xfff0) == 0xf030)
            {
                MainForm.IsEncrypted = true;
            }
        }
        base.WndProc(ref m);
    }

    private void InventoryForm3_Move(object sender, EventArgs e)
    {
        if (MainForm.IsEncrypted && this.showPending)
        {
            return;
        }
        this.showPending = false;
        RecalcClosure closure = new RecalcClosure();
        closure.Owner = this;
        closure.Flag = this.WindowState == FormWindowState.Maximized;
        new Thread(new ThreadStart(closure.Run)).Start();
    }

    /// <summary>Runs off the UI thread: waits for the move to settle, then shows the lines' grid.</summary>
    private void ShowLinesLater(bool flag)
    {
        Thread.Sleep(200);
        this.showPending = flag;
        try
        {
            this.linesGrid.Invoke(new MethodInvoker(this.ShowLines));
        }
        catch
        {
        }
    }

    private void ShowLines()
    {
        this.linesGrid.Visible = true;
    }
}
