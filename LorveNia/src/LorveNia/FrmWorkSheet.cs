/*
 * Shows and edits four kinds of content attached to one record, each on its own tab: a
 * spreadsheet, a PDF, an image and plain-text notes, plus named spreadsheet templates that can be
 * copied onto the record's sheet. LoadData reads each kind from the [FILE] table through five
 * reused ODBC commands on the shared FrmMain.ConnectionStd connection, and each kind's load sets a
 * "new" flag when no row with content was found. User edits go through Save_NotTrue, which marks
 * the current tab as changed, and Save then inserts or updates that tab's row depending on its
 * flag. Clear deletes the row at once, and switching tabs rebuilds the toolbar from the flags kept
 * for each tab. LoadData must be called before the form is shown, or the Load handler closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using System.Drawing;

namespace LorveNia
{
    public class FrmWorkSheet : Form
    {
        /// <summary>
        /// Helper used for restoring and saving the window state, for edit timestamps, for message
        /// boxes and for placing a picked or pasted picture into picImage.
        /// </summary>
        private GeneralPurpose gp = new GeneralPurpose();

        /// <summary>
        /// True when the record has no stored spreadsheet content. It is set by LoadData and by
        /// Clear on the spreadsheet tab, and cleared only after a successful insert. tsbSave_Click
        /// reads it to choose between insert and update, and the three Insert handlers read it
        /// together with _IsChanged.
        /// </summary>
        private bool _IsNew;
        /// <summary>
        /// These three flags play the same role as _IsNew for the PDF, image and notes tabs. Each
        /// is set by its Load method or by Clear, and cleared only by a successful insert for that
        /// tab.
        /// </summary>
        private bool _IsPdfNew;
        private bool _IsImgNew;
        private bool _IsNotesNew;
        /// <summary>
        /// Set once a template with content has loaded. After that, Save File overwrites the
        /// template named in _FileName instead of inserting one under the typed name. Nothing in
        /// this form sets it back to false.
        /// </summary>
        private bool _IsFileLoaded;
        /// <summary>
        /// Set by every call to Save_NotTrue, including in view mode. The Insert handlers call
        /// Save_NotTrue only while this is false and _IsNew is false.
        /// </summary>
        private bool _IsChanged;
        /// <summary>
        /// View mode disables every editing button in LoadData, and it makes Save_NotTrue return
        /// before it enables Save.
        /// </summary>
        private bool _IsView;
        /// <summary>
        /// Only read in the shown code, by the Load handler and the closing handler. When it is
        /// true, the form closes at Load and its window state is not saved.
        /// </summary>
        private bool _IsClosing;
        /// <summary>
        /// The DataExists flags record that a row with content is stored for that tab, and
        /// tabControl1_SelectedIndexChanged uses them to enable Clear. The Changed flags decide
        /// whether Save is enabled on that tab.
        /// </summary>
        private bool _IsPdfDataExists;
        private bool _IsPdfChanged;
        private bool _IsExcelDataExists;
        private bool _IsExcelChanged;
        private bool _IsImageDataExists;
        private bool _IsImgChanged;
        private bool _IsNotesDataExists;
        private bool _IsNotesChanged;

        /// <summary>
        /// Second key of every query, so templates and attachments are kept apart for each record
        /// type.
        /// </summary>
        private string _RecordType = "";
        /// <summary>
        /// Key of the record's rows. The PDF, image and notes rows use it with a suffix appended.
        /// </summary>
        private string _ReferenceNo = "";
        /// <summary>
        /// Name of the template last picked in cbFileName. Save File overwrites this template and
        /// Delete File deletes it.
        /// </summary>
        private string _FileName = "";
        /// <summary>
        /// Path on disk of the PDF picked in this session. SavePDFFile and InsertPDFFile reread the
        /// file from this path when Save is pressed.
        /// </summary>
        private string _PdfFile = "";
        /// <summary>
        /// Designer size of the form, captured before any saved state is applied and passed to
        /// gp.SaveFormState on close.
        /// </summary>
        private int _FormWidth;
        private int _FormHeight;

        /// <summary>
        /// The five commands are built once in the constructor and reused for every query.
        /// Parameter values stay set between calls, so every caller assigns each of a command's
        /// parameters before it runs; the only exception is the del_status flag preset on
        /// cmdLoadDataType. cmdNW, for example, is shared by LoadData, LoadExcelData and the three
        /// suffixed loads.
        /// </summary>
        private OdbcCommand cmdFileIns = new OdbcCommand();
        private OdbcCommand cmdNW = new OdbcCommand();
        private OdbcCommand cmdLoadDataType = new OdbcCommand();
        private OdbcCommand cmdFileDel = new OdbcCommand();
        private OdbcCommand cmdFileUpd = new OdbcCommand();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbClear;
        internal SpreadsheetGear.Windows.Forms.FormulaBar formulaBar;
        internal SpreadsheetGear.Windows.Forms.WorkbookView workbookView;
        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tslFileName;
        private System.Windows.Forms.ToolStripComboBox cbFileName;
        private System.Windows.Forms.ToolStripTextBox tsttxtName;
        private System.Windows.Forms.ToolStripButton tsbSaveFile;
        private System.Windows.Forms.ToolStripButton tsbDeleteFile;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageExcel;
        private System.Windows.Forms.TabPage tabPagePdf;
        private System.Windows.Forms.Panel panelFormulaBar;
        private System.Windows.Forms.Panel panelWorkbook;
        private System.Windows.Forms.TabPage tabPageImage;
        private Syncfusion.Windows.Forms.PdfViewer.PdfDocumentView pdfDocumentView1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.TabPage tabPageNotes;
        private System.Windows.Forms.RichTextBox txtNotes;
        private System.Windows.Forms.ContextMenuStrip cmsImage;
        private System.Windows.Forms.ToolStripMenuItem tsmiPasteImage;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ContextMenuStrip cmsNotes;
        private System.Windows.Forms.ToolStripMenuItem tsmiPasteNotes;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearNotes;
        private DevExpress.XtraEditors.PictureEdit picImage;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControl;

        public FrmWorkSheet()
        {
            InitializeComponent();

            // This runs right after InitializeComponent and before LoadData calls gp.GetFormState,
            // so it records the size set by the designer and not a restored one.
            _FormWidth = this.Width;
            _FormHeight = this.Height;

            // All five commands share one connection. The methods open it just before they use it
            // and close it afterwards, so the connection is normally closed between user actions.
            cmdFileIns.Connection = FrmMain.ConnectionStd;
            cmdNW.Connection = FrmMain.ConnectionStd;
            cmdLoadDataType.Connection = FrmMain.ConnectionStd;
            cmdFileDel.Connection = FrmMain.ConnectionStd;
            cmdFileUpd.Connection = FrmMain.ConnectionStd;

            // ODBC binds "?" placeholders by position, not by name, so the order of the
            // Parameters.Add calls below must match the column order in the SQL. The names only
            // serve as keys for the Parameters["..."] lookups.
            cmdFileIns.CommandText = "INSERT INTO [FILE] (File_data, Reference_no, record_type, del_status, last_edit_id, last_edit_date) VALUES(?,?,?,?,?,?)";
            cmdFileIns.Parameters.Add("File_data", OdbcType.VarBinary);
            cmdFileIns.Parameters.Add("Reference_no", OdbcType.VarChar);
            cmdFileIns.Parameters.Add("record_type", OdbcType.VarChar);
            cmdFileIns.Parameters.Add("del_status", OdbcType.Bit);
            // last_edit_id is limited to 10 characters. FrmMain.psEmployee_id is written into it
            // on every insert and update.
            cmdFileIns.Parameters.Add("last_edit_id", OdbcType.NVarChar, 10);
            cmdFileIns.Parameters.Add("last_edit_date", OdbcType.DateTime);

            // Reads the single blob column. Reference_no picks the content kind through its
            // suffix, and del_status picks a template (true) or a record row (false).
            cmdNW.CommandText = "SELECT File_data FROM [FILE] WHERE Reference_no = ? AND record_type = ? AND del_status = ?";
            cmdNW.Parameters.Add("Reference_no", OdbcType.VarChar);
            cmdNW.Parameters.Add("record_type", OdbcType.VarChar);
            cmdNW.Parameters.Add("del_status", OdbcType.Bit);

            // Lists the names of saved spreadsheet templates. Rows with del_status true are named
            // templates, and rows with false are the attachments of a record, so this flag is
            // preset to true and never changed.
            cmdLoadDataType.CommandText = "SELECT DISTINCT Reference_no FROM [FILE] WHERE record_type = ? AND del_status = ?";
            cmdLoadDataType.Parameters.Add("record_type", OdbcType.VarChar);
            cmdLoadDataType.Parameters.Add("del_status", OdbcType.Bit).Value = true;

            // All four kinds of content share this table and are told apart by Reference_no. The
            // spreadsheet uses the bare reference, while the PDF, the image and the notes use it
            // with ".PDF", ".IMG" and ".TXT" appended. A template uses its own name in place of
            // the reference.
            cmdFileDel.CommandText = "DELETE FROM [FILE] WHERE Reference_no = ? AND record_type = ? AND del_status = ?";
            cmdFileDel.Parameters.Add("Reference_no", OdbcType.VarChar);
            cmdFileDel.Parameters.Add("record_type", OdbcType.VarChar);
            cmdFileDel.Parameters.Add("del_status", OdbcType.Bit);

            // The three SET values come first and the three WHERE keys last, so the positional
            // parameters follow the same order.
            cmdFileUpd.CommandText = "UPDATE [FILE] SET File_data = ?, last_edit_id = ?, last_edit_date = ? WHERE Reference_no = ? AND record_type = ? AND del_status = ?";
            cmdFileUpd.Parameters.Add("File_data", OdbcType.VarBinary);
            cmdFileUpd.Parameters.Add("last_edit_id", OdbcType.NVarChar, 10);
            cmdFileUpd.Parameters.Add("last_edit_date", OdbcType.DateTime);
            cmdFileUpd.Parameters.Add("Reference_no", OdbcType.VarChar);
            cmdFileUpd.Parameters.Add("record_type", OdbcType.VarChar);
            cmdFileUpd.Parameters.Add("del_status", OdbcType.Bit);

            // The handler also disposes the form, so closing through this event, the Close button
            // or the Load check all end in Dispose.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmWorkSheet_FormClosing);
        }

        /// <summary>
        /// LoadData must run before the form is shown. If no reference was given, or the form is
        /// already closing, the form closes straight away.
        /// </summary>
        private void FrmWorkSheet_Load(object sender, EventArgs e)
        {
            // The non-short-circuit | evaluates both tests, and either one being true closes the
            // form. For example, a caller that shows the form without calling LoadData, or calls
            // it with an empty reference, sees the form close during Load.
            if (string.IsNullOrEmpty(_ReferenceNo) | _IsClosing) this.FrmWorkSheet_FormClosing(this, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Loads the record's spreadsheet, PDF, image and notes in that order, and sets the toolbar
        /// for edit or view mode. An empty reference leaves the form untouched, and the Load
        /// handler then closes it.
        /// </summary>
        public void LoadData(string _ReferenceNo, string _RecordType, bool _IsView)
        {
            if (string.IsNullOrEmpty(_ReferenceNo))
                return;

            // Restores the saved window state. _FormWidth and _FormHeight were captured in the
            // constructor first, so they still hold the designer size that SaveFormState receives
            // later.
            try { gp.GetFormState(this); }
            catch { }

            // The parameters share their names with the fields, so "this." is needed to store
            // them. They are stored only after the state restore, and a failed restore is ignored.
            this._ReferenceNo = _ReferenceNo;
            this._RecordType = _RecordType;
            this._IsView = _IsView;

            // Asks for the record's own spreadsheet row, with del_status false, under the bare
            // reference.
            cmdNW.Parameters["Reference_no"].Value = _ReferenceNo;
            cmdNW.Parameters["record_type"].Value = _RecordType;
            cmdNW.Parameters["del_status"].Value = false;
            // The template list is filtered to the current record type only, so each record type
            // has its own set of templates.
            cmdLoadDataType.Parameters["record_type"].Value = _RecordType;

            // The shared connection is opened only when it is closed, and every method closes it
            // again afterwards. Each database step therefore assumes the connection is closed when
            // it starts.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcDataReader dr = cmdNW.ExecuteReader();
            // Starts empty with size 0. If no row matches, size stays 0 and the "no spreadsheet"
            // branch below runs.
            byte[] rgbFiles = new byte[] { };
            int size = 0;

            while (dr.Read())
            {
                try
                {
                    // A null buffer makes GetBytes return the field length without copying
                    // anything. The array is then sized from that length and filled by the second
                    // call. If several rows match, only the last one is kept.
                    size = (int)dr.GetBytes(0, 0, null, 0, System.Int32.MaxValue);
                    rgbFiles = new byte[size];
                    dr.GetBytes(0, 0, rgbFiles, 0, size);
                }
                catch { }
            }
            // The reader is closed before the template query runs on the same connection.
            dr.Close();

            // The template list is filled only in edit mode, because view mode disables the combo
            // box anyway.
            if (!_IsView)
            {
                dr = cmdLoadDataType.ExecuteReader();
                while (dr.Read())
                {
                    try
                    {
                        // DISTINCT in the query gives one combo box entry per template name, even
                        // if several rows share that name.
                        this.cbFileName.Items.Add(dr["Reference_no"].ToString());
                    }
                    catch { }
                }
                dr.Close();
                // With no selection set, the form does not load a template on open.
                // SelectedIndexChanged ignores -1.
                this.cbFileName.SelectedIndex = -1;
            }

            // Closed here because Load_PDF, Load_IMG and Load_Notes each open the connection again
            // when they find it closed.
            FrmMain.ConnectionStd.Close();

            // A stored value of 2 bytes or less counts as "no content". The save methods write a
            // 2-byte buffer to mark a cleared item, so a length of 2 must never be read as a real
            // file.
            if (size > 2)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(rgbFiles);

                try
                {
                    // The workbook view is locked while its active workbook is replaced, and each
                    // load opens the bytes into a new workbook set. If the bytes cannot be opened,
                    // the exception is swallowed and the view keeps its current workbook.
                    this.workbookView.GetLock();
                    this.workbookView.ActiveWorkbook = SpreadsheetGear.Factory.GetWorkbookSet().Workbooks.OpenFromStream(ms);
                    this.workbookView.ReleaseLock();
                }
                catch { }
                // Clear is enabled because a stored row exists that it can delete. Save stays
                // disabled until an edit calls Save_NotTrue.
                this.tsbClear.Enabled = true;
                this.tsbSave.Enabled = false;
                this._IsExcelDataExists = true;
                this._IsExcelChanged = false;
            }
            else
            {
                // No stored spreadsheet exists for this record, so the next Save inserts a row
                // instead of updating one.
                this._IsNew = true;
                this.tsbClear.Enabled = false;
                this.tsbSave.Enabled = false;
                this._IsExcelDataExists = false;
                this._IsExcelChanged = false;
            }

            // View mode overrides the button states set above, whatever was loaded.
            if (_IsView)
            {
                this.tsbClear.Enabled = false;
                this.tsbSave.Enabled = false;
                this.tsbSaveFile.Enabled = false;
                this.tsbInsert.Enabled = false;
                this.cbFileName.Enabled = false;
                this.tsttxtName.Enabled = false;
            }

            _PdfFile = "";
            // The three loads run after the connection was closed above. Each one sets its own
            // cmdNW keys and its own flags, and none of them touches the spreadsheet state.
            Load_PDF(_ReferenceNo);
            Load_IMG(_ReferenceNo);
            Load_Notes(_ReferenceNo);
        }

        /// <summary>
        /// Loads a spreadsheet by name. When IsFileName is true, the name is a template name and
        /// the template row is read instead of the record row. A successful load marks the template
        /// as the current file, so Save File then updates the template rather than inserting a new
        /// one.
        /// </summary>
        private void LoadExcelData(string ReferenceNo, bool IsFileName)
        {
            // IsFileName is passed straight into del_status. Picking from cbFileName passes true,
            // so a template row is read.
            cmdNW.Parameters["Reference_no"].Value = ReferenceNo;
            cmdNW.Parameters["record_type"].Value = this._RecordType;
            cmdNW.Parameters["del_status"].Value = IsFileName;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcDataReader dr = cmdNW.ExecuteReader();
            byte[] rgbFiles = new byte[] { };
            int size = 0;

            while (dr.Read())
            {
                try
                {
                    size = (int)dr.GetBytes(0, 0, null, 0, System.Int32.MaxValue);
                    rgbFiles = new byte[size];
                    dr.GetBytes(0, 0, rgbFiles, 0, size);
                }
                catch { }
            }
            dr.Close();
            // The connection is closed before the workbook is opened, so later saves can open it
            // without a state check.
            FrmMain.ConnectionStd.Close();

            if (size > 2)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(rgbFiles);

                try
                {
                    this.workbookView.GetLock();
                    this.workbookView.ActiveWorkbook = SpreadsheetGear.Factory.GetWorkbookSet().Workbooks.OpenFromStream(ms);
                    this.workbookView.ReleaseLock();
                }
                catch { }
                // Save copies the template onto the record's own row, either as an insert or as an
                // update depending on _IsNew. Clear is disabled, so the template just loaded
                // cannot be cleared before it is saved.
                this.tsbSave.Enabled = true;
                this.tsbClear.Enabled = false;
                // A loaded template is treated as a change to the record's sheet, so Save stays
                // enabled and copies it onto the record.
                this._IsExcelChanged = true;
                this._IsFileLoaded = true;
                // Delete File becomes usable only after a template with content has loaded, so
                // _FileName then names an existing template.
                this.tsbDeleteFile.Enabled = true;
            }
            else
            {
                // A template with 2 bytes or less is treated as empty. Nothing is loaded, and both
                // Delete File and Save are disabled.
                this.tsbDeleteFile.Enabled = false;
                this.tsbSave.Enabled = false;
            }
        }

        /// <summary>
        /// Inserts the current workbook as a new row. It is used the first time a record's sheet is
        /// saved (IsFileName false) and when a new template is saved (IsFileName true). The
        /// workbook is saved in Excel8 format, which is the .xls format that the Insert dialog also
        /// accepts.
        /// </summary>
        private void SaveExcelData(string ReferenceNo, bool IsFileName)
        {
            System.IO.MemoryStream ms = new MemoryStream();

            this.workbookView.GetLock();
            SpreadsheetGear.IWorkbook wb = this.workbookView.ActiveWorkbook;
            // The whole active workbook is written into memory while the view is locked.
            wb.SaveToStream(ms, FileFormat.Excel8);

            this.workbookView.ReleaseLock();
            // The stream is rewound before it is read, and its length sizes the buffer. For
            // example, a 13,824-byte stream gives a 13,824-byte buffer and one Read call.
            ms.Position = 0;
            byte[] buffer = new byte[ms.Length];

            int size = (int)ms.Length;
            // An empty stream writes nothing and leaves the connection and the flags unchanged.
            if (size > 0)
            {
                ms.Read(buffer, 0, size);
                // Open is called without a state check, so the connection must be closed at this
                // point. Every caller's earlier step closes it.
                FrmMain.ConnectionStd.Open();
                cmdFileIns.Parameters["File_data"].Value = buffer;
                cmdFileIns.Parameters["Reference_no"].Value = ReferenceNo; 
                cmdFileIns.Parameters["record_type"].Value = this._RecordType;
                cmdFileIns.Parameters["del_status"].Value = IsFileName;
                cmdFileIns.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id; //ID of Employee                    
                FrmMain.pdTimeStamp = gp.GetTimeStamp();
                cmdFileIns.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;

                // _IsNew is cleared only when the insert succeeded and only for the record's
                // sheet. Saving a template leaves the record's sheet marked as new.
                try { cmdFileIns.ExecuteNonQuery(); if (!IsFileName) this._IsNew = false; }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                // The catch shows the error without rethrowing it, so the connection is closed
                // after a failure as well.
                FrmMain.ConnectionStd.Close();
            }
        }

        /// <summary>
        /// Overwrites an existing row (record sheet or template) with the current workbook. If no
        /// row matches the reference, type and flag, the update changes nothing.
        /// </summary>
        private void SaveWorkSheet(string ReferenceNo, bool IsFileName)
        {
            System.IO.MemoryStream ms = new MemoryStream();
            this.workbookView.GetLock();
            // Only the first worksheet gets the active-cell change. Other sheets are saved as they
            // are.
            SpreadsheetGear.IWorksheet worksheet = this.workbookView.ActiveWorkbook.Worksheets[0];
            SpreadsheetGear.IRange range = worksheet.Cells;

            // These calls set the active cell before saving, and the active cell is written into
            // the file. The sheet therefore reopens with A61 as the active cell.
            range["A61"].Activate();
            worksheet.Cells["A30"].Activate();
            range["A61"].Activate();

            SpreadsheetGear.IWorkbook wb = this.workbookView.ActiveWorkbook;
            wb.SaveToStream(ms, SpreadsheetGear.FileFormat.Excel8);

            this.workbookView.ReleaseLock();
            ms.Position = 0;
            byte[] buffer = new byte[ms.Length];

            int size = (int)ms.Length;
            if (size > 0)
            {
                ms.Read(buffer, 0, size);
                FrmMain.ConnectionStd.Open();

                cmdFileUpd.Parameters["File_data"].Value = buffer;
                cmdFileUpd.Parameters["Reference_no"].Value = ReferenceNo;
                cmdFileUpd.Parameters["record_type"].Value = this._RecordType;
                cmdFileUpd.Parameters["del_status"].Value = IsFileName;
                cmdFileUpd.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id; //ID of Employee                    
                FrmMain.pdTimeStamp = gp.GetTimeStamp();
                cmdFileUpd.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;

                // On failure an error box is shown. The flags and the Save button stay as they
                // were, so the user can try again.
                try { cmdFileUpd.ExecuteNonQuery(); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                FrmMain.ConnectionStd.Close();
            }
        }

        /// <summary>
        /// Deletes every row that matches the name, type and flag. IsFileName picks between the
        /// record's rows and a template.
        /// </summary>
        private void DeleteFileData(string ReferenceNo, bool IsFileName)
        {
            // Unlike the save methods, this one opens the connection only when it is closed, so it
            // works whatever state the connection is in.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            cmdFileDel.Parameters["Reference_no"].Value = ReferenceNo;
            cmdFileDel.Parameters["record_type"].Value = this._RecordType;
            cmdFileDel.Parameters["del_status"].Value = IsFileName;

            // A failed delete is ignored without a message. The Clear handlers then empty the
            // control anyway.
            try { cmdFileDel.ExecuteNonQuery(); }
            catch { }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// The four workbook handlers below all route the first user edit into Save_NotTrue. After
        /// _IsExcelChanged is set, they do nothing more.
        /// </summary>
        private void workbookView_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this._IsExcelChanged)
            {
                // A Delete key or a Ctrl key counts as an edit, and the Ctrl key covers shortcuts
                // such as paste. The | operator evaluates both comparisons.
                if (e.KeyCode == Keys.Delete | e.KeyCode == Keys.ControlKey)
                    Save_NotTrue();
            }
        }

        private void workbookView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this._IsExcelChanged)
            {
                // Enter and Escape only commit or cancel an edit, so they do not count as a
                // change.
                if (e.KeyChar != '\r' && e.KeyChar != (char)System.Windows.Forms.Keys.Escape)
                    Save_NotTrue();
            }
        }

        private void workbookView_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this._IsExcelChanged)
            {
                // Only the right button counts. Left clicks that only select cells do not mark the
                // sheet as changed.
                if (e.Button == MouseButtons.Right)
                    Save_NotTrue();
            }
        }

        private void workbookView_CellBeginEdit(object sender, CellBeginEditEventArgs e)
        {
            // Starting an in-cell edit counts as a change before any value has been committed.
            if (!this._IsExcelChanged)
                Save_NotTrue();
        }

        /// <summary>
        /// Records that something changed and enables Save, except in view mode. The tab index
        /// picks the flag: 0 is the spreadsheet, 1 the PDF, 2 the image and 3 the notes. This must
        /// stay in step with the tab order in InitializeComponent.
        /// </summary>
        private void Save_NotTrue()
        {
            // This is set before the view-mode check, so _IsChanged becomes true even when nothing
            // can be saved.
            this._IsChanged = true;

            if (this._IsView)
                return;

            this.tsbSave.Enabled = true;

            // For example, typing in the notes while tab 3 is selected sets only _IsNotesChanged,
            // and the spreadsheet flag stays false.
            if (this.tabControl1.SelectedIndex == 0)
                this._IsExcelChanged = true;
            else if (this.tabControl1.SelectedIndex == 1)
                this._IsPdfChanged = true;
            else if (this.tabControl1.SelectedIndex == 2)
                this._IsImgChanged = true;
            else if (this.tabControl1.SelectedIndex == 3)
                this._IsNotesChanged = true;
        }

        /// <summary>
        /// Each tab decides between insert and update by its own "New" flag, which its Load method
        /// sets when no row was found.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The dispatch uses the same tab indices as Save_NotTrue, so Save always acts on the
            // tab that is visible now.
            if (this.tabControl1.SelectedIndex == 0)
            {
                // The focus is moved off the workbook view before its contents are saved.
                this.tsttxtName.Focus();

                // A record whose spreadsheet was never stored gets an insert, while an existing
                // row is overwritten in place.
                if (this._IsNew)
                    SaveExcelData(this._ReferenceNo, false);
                else
                    SaveWorkSheet(this._ReferenceNo, false);
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                if (this._IsPdfNew)
                    InsertPDFFile(this._ReferenceNo);
                else
                    SavePDFFile(this._ReferenceNo);
            }
            else if (this.tabControl1.SelectedIndex == 2)
            {
                if (this._IsImgNew)
                    InsertImgFile(this._ReferenceNo);
                else
                    SaveImgFile(this._ReferenceNo);
            }
            else if (this.tabControl1.SelectedIndex == 3)
            {
                if (this._IsNotesNew)
                    InsertNotesFile(this._ReferenceNo);
                else
                    SaveNotesFile(this._ReferenceNo);
            }
        }

        /// <summary>
        /// Clear deletes the stored row right away, with no confirmation, and then empties the
        /// control on the current tab.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Clear is disabled at once. It comes back only when a tab switch finds stored data
            // for the tab that is then selected.
            this.tsbClear.Enabled = false;

            if (this.tabControl1.SelectedIndex == 0)
            {
                // Deletes the record's own spreadsheet row (del_status false) under the bare
                // reference. Templates are not affected.
                DeleteFileData(this._ReferenceNo, false);
                // The row is gone, so the next Save must insert.
                this._IsNew = true;

                try
                {
                    this.workbookView.GetLock();
                    // Replaces the sheet with a blank workbook so that the view never holds a null
                    // workbook.
                    this.workbookView.ActiveWorkbook = SpreadsheetGear.Factory.GetWorkbook();
                    this.workbookView.ReleaseLock();
                }
                catch { }
                this._IsExcelDataExists = false;
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                // Each helper deletes the suffixed row and then empties its control. The handler
                // then marks the tab so that its next Save inserts.
                ClearPDF(this._ReferenceNo);
                this._IsPdfDataExists = false;
                this._IsPdfNew = true;
            }
            else if (this.tabControl1.SelectedIndex == 2)
            {
                ClearImage(this._ReferenceNo);
                this._IsImageDataExists = false;
                this._IsImgNew = true;
            }
            else if (this.tabControl1.SelectedIndex == 3)
            {
                ClearNotes(this._ReferenceNo);
                this._IsNotesDataExists = false;
                this._IsNotesNew = true;
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            // Calls the closing handler directly, which saves the window state and disposes the
            // form.
            this.FrmWorkSheet_FormClosing(this, new System.ComponentModel.CancelEventArgs());
        }

        private void tsbInsert_Click(object sender, EventArgs e)
        {
            // Uses the same tab indices as Save and Clear, so Insert always loads content into the
            // tab that is visible.
            if (this.tabControl1.SelectedIndex == 0)
                OpenExcelFile();
            else if (this.tabControl1.SelectedIndex == 1)
                InsertPDF();
            else if (this.tabControl1.SelectedIndex == 2)
                InsertImage();
            else if (this.tabControl1.SelectedIndex == 3)
                InsertNotes();
        }

        private void OpenExcelFile()
        {
            // Stays empty if the dialog is cancelled, and the method then returns without changing
            // the workbook.
            string filePath = "";
            OpenFileDialog dialog = this.openFileDialog1;

            dialog.Title = "Excel Spreadsheets";
            dialog.RestoreDirectory = true;
            dialog.FileName = filePath;
            // Only .xls files are offered, which matches the Excel8 format that the save methods
            // write.
            dialog.Filter = "Excel Spreadsheets (*.xls)|*.xls";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                filePath = dialog.FileName;
            }
            dialog.Dispose();

            if (string.IsNullOrEmpty(filePath))
                return;

            // Each file opened here gets a new workbook set, as LoadData and LoadExcelData do.
            SpreadsheetGear.IWorkbookSet wbs = SpreadsheetGear.Factory.GetWorkbookSet();

            try
            {
                this.workbookView.GetLock();
                this.workbookView.ActiveWorkbook = wbs.Workbooks.Open(filePath);
                this.workbookView.ReleaseLock();

                // Save_NotTrue returns early in view mode, so the next two lines set the flag and
                // enable the button directly.
                Save_NotTrue();
                this._IsExcelChanged = true;
                this.tsbSave.Enabled = true;
            }
            catch { }
        }

        private void FrmWorkSheet_FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The form state is saved only for a form that was actually loaded with a reference.
            if (!(string.IsNullOrEmpty(_ReferenceNo) | _IsClosing))
                gp.SaveFormState(this, _FormWidth, _FormHeight);
            // Disposing the form also takes it off the screen, which is how all three closing
            // paths end.
            this.Dispose();
        }

        /// <summary>
        /// Saves a template. If a template was loaded from the list, it is overwritten under its
        /// own name, and the text box is ignored. Otherwise a new template is inserted under the
        /// typed name, and an empty name is rejected.
        /// </summary>
        private void tsbSaveFile_Click(object sender, EventArgs e)
        {
            // Moves the focus off the workbook view before its contents are saved, as
            // tsbSave_Click does.
            this.tsttxtName.Focus();

            if (this._IsFileLoaded)
            {
                SaveWorkSheet(this._FileName, true);
                return;
            }

            // Only an empty name is rejected. A name made of spaces, or the name of an existing
            // template, is inserted as a new row.
            if (string.IsNullOrEmpty(this.tsttxtName.Text))
            {
                this.tsttxtName.Focus();
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                return;
            }

            // Inserts a template row with del_status true. Templates with the same name share one
            // DISTINCT entry in cbFileName when the list is next filled.
            SaveExcelData(this.tsttxtName.Text, true);
        }

        private void tsbDeleteFile_Click(object sender, EventArgs e)
        {
            // Deletes the template that was last picked in the combo box. The button is enabled
            // only after a successful template load.
            DeleteFileData(this._FileName, true);
        }

        private void cbFileName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 is the value LoadData sets on purpose, so no template loads when the form opens.
            if (this.cbFileName.SelectedIndex == -1)
                return;

            // The text of the chosen item becomes the template key used by LoadExcelData, Save
            // File and Delete File.
            this._FileName = this.cbFileName.Text;
            LoadExcelData(this._FileName, true);
        }

        /// <summary>
        /// Only the spreadsheet tab offers templates, and only the other tabs offer printing. Clear
        /// and Save follow the flags kept for each tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 0)
            {
                // Template controls and Save File work only on the spreadsheet tab, and they stay
                // disabled in view mode.
                this.cbFileName.Enabled = !this._IsView;
                this.tsttxtName.Enabled = !this._IsView;
                this.tsbSaveFile.Enabled = !this._IsView;
                this.tsbPrint.Enabled = false;
                this.tsbClear.Enabled = this._IsExcelDataExists && !this._IsView;
                // Save follows only the flag of the tab being shown. For example, an unsaved image
                // edit leaves Save disabled while the notes tab is shown, and enables it again
                // when the image tab is selected.
                this.tsbSave.Enabled = this._IsExcelChanged;
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                this.cbFileName.Enabled = false;
                this.tsttxtName.Enabled = false;
                this.tsbSaveFile.Enabled = false;
                this.tsbPrint.Enabled = true;
                this.tsbClear.Enabled = this._IsPdfDataExists && !this._IsView;
                this.tsbSave.Enabled = this._IsPdfChanged;
            }
            else if (this.tabControl1.SelectedIndex == 2)
            {
                this.cbFileName.Enabled = false;
                this.tsttxtName.Enabled = false;
                this.tsbSaveFile.Enabled = false;
                this.tsbPrint.Enabled = true;
                this.tsbClear.Enabled = this._IsImageDataExists && !this._IsView;
                this.tsbSave.Enabled = this._IsImgChanged;
            }
            else if (this.tabControl1.SelectedIndex == 3)
            {
                this.cbFileName.Enabled = false;
                this.tsttxtName.Enabled = false;
                this.tsbSaveFile.Enabled = false;
                this.tsbPrint.Enabled = true;
                this.tsbClear.Enabled = this._IsNotesDataExists && !this._IsView;
                this.tsbSave.Enabled = this._IsNotesChanged;
            }
        }

        private void InsertPDF()
        {
            // A new dialog is created for each PDF pick, unlike the spreadsheet picker, which
            // reuses openFileDialog1.
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.RestoreDirectory = true;
            dialog.Filter = @"PDF Files|*.pdf;*.xfdf|All Files (*.*)|*.*";

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // The path is kept because Save rereads the file from disk. The viewer's contents are
            // not written back.
            _PdfFile = dialog.FileName;

            if (_PdfFile.Length == 0)
                return;

            try
            {
                FileStream fs = File.OpenRead(_PdfFile);
                // The viewer loads the document from the opened file stream for display. Save
                // rereads the bytes from _PdfFile.
                this.pdfDocumentView1.Load(fs);

                // In edit mode, this call marks the form as changed even though the PDF tab sets
                // its own flag below.
                if (this._IsNew == false && this._IsChanged == false)
                    Save_NotTrue();

                // These two lines enable saving even when the Save_NotTrue call above is skipped.
                this._IsPdfChanged = true;
                this.tsbSave.Enabled = true;
            }
            catch
            {
                MessageBox.Show(string.Format("Invalid PDF File Format: {0}", _PdfFile), "Invalid File Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearPDF(string pcReferenceNo)
        {
            // The ".PDF" suffix must match the one used by Load_PDF, SavePDFFile and
            // InsertPDFFile, or the wrong row is targeted.
            DeleteFileData(pcReferenceNo + ".PDF", false);
            // Empties the viewer after the stored row has been deleted. _PdfFile keeps the last
            // picked path.
            this.pdfDocumentView1.Unload();
        }

        private void ClearImage(string pcReferenceNo)
        {
            DeleteFileData(pcReferenceNo + ".IMG", false);
            // Empties the picture, so a later Save sends a 2-byte empty marker or inserts nothing.
            this.picImage.Image = null;
        }

        private void ClearNotes(string pcReferenceNo)
        {
            DeleteFileData(pcReferenceNo + ".TXT", false);
            // Empties the notes box after its stored row has been deleted.
            this.txtNotes.Text = "";
        }

        private void Load_PDF(string pcReferenceNo)
        {
            // Reads the record's PDF row, which is the reference with ".PDF" appended and
            // del_status false.
            cmdNW.Parameters["Reference_no"].Value = pcReferenceNo + ".PDF";
            cmdNW.Parameters["record_type"].Value = this._RecordType;
            cmdNW.Parameters["del_status"].Value = false;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcDataReader dr = cmdNW.ExecuteReader();
            byte[] rgbFiles = new byte[] { };
            int size = 0;

            while (dr.Read())
            {
                try
                {
                    size = (int)dr.GetBytes(0, 0, null, 0, System.Int32.MaxValue);
                    rgbFiles = new byte[size];
                    dr.GetBytes(0, 0, rgbFiles, 0, size);
                }
                catch { }
            }
            dr.Close();
            FrmMain.ConnectionStd.Close();

            // The same threshold as the spreadsheet. A 2-byte marker written by SavePDFFile leaves
            // the viewer empty and marks the PDF as new.
            if (size > 2)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(rgbFiles);
                this.pdfDocumentView1.Load(ms);
                this._IsPdfDataExists = true;
                this._IsPdfChanged = false;
            }
            else
            {
                // No stored PDF was found, so the next Save inserts a row instead of updating one.
                this._IsPdfNew = true;
                this._IsPdfDataExists = false;
                this._IsPdfChanged = false;
            }
        }

        private void SavePDFFile(string pcReferenceNo)
        {
            // If a file was picked during this session, its bytes replace the stored PDF.
            // Otherwise a 2-byte buffer is written, and Load_PDF then reads it back as "no
            // content".
            if (!string.IsNullOrEmpty(_PdfFile))
            {
                // The file is reread at save time, so what gets stored is the file's state when
                // Save is pressed, not when it was picked.
                FileStream fs = File.OpenRead(_PdfFile);
                try
                {
                    // The buffer is sized from the file length and filled by one Read call.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);

                    // Opened without a state check, so the connection is expected to be closed at
                    // this point, as every other method leaves it.
                    FrmMain.ConnectionStd.Open();
                    cmdFileUpd.Parameters["File_data"].Value = buffer;
                    cmdFileUpd.Parameters["Reference_no"].Value = pcReferenceNo + ".PDF";
                    cmdFileUpd.Parameters["record_type"].Value = this._RecordType;
                    cmdFileUpd.Parameters["del_status"].Value = false;
                    cmdFileUpd.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
                    FrmMain.pdTimeStamp = gp.GetTimeStamp();
                    cmdFileUpd.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;
                    try { cmdFileUpd.ExecuteNonQuery(); }
                    catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    FrmMain.ConnectionStd.Close();
                }
                finally { if (fs != null) ((IDisposable)fs).Dispose(); }
            }
            else if (string.IsNullOrEmpty(_PdfFile))
            {
                byte[] buffer = new byte[2];
                FrmMain.ConnectionStd.Open();
                cmdFileUpd.Parameters["File_data"].Value = buffer;
                cmdFileUpd.Parameters["Reference_no"].Value = pcReferenceNo + ".PDF";
                cmdFileUpd.Parameters["record_type"].Value = this._RecordType;
                cmdFileUpd.Parameters["del_status"].Value = false;
                cmdFileUpd.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
                FrmMain.pdTimeStamp = gp.GetTimeStamp();
                cmdFileUpd.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;
                try { cmdFileUpd.ExecuteNonQuery(); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                FrmMain.ConnectionStd.Close();
            }
        }

        /// <summary>
        /// Nothing is inserted unless a PDF file was picked during this session.
        /// </summary>
        private void InsertPDFFile(string pcReferenceNo)
        {
            // Without a picked file there is nothing to insert, and _IsPdfNew stays true.
            if (string.IsNullOrEmpty(_PdfFile))
                return;

            // As in SavePDFFile, the PDF bytes come from the file on disk, not from the viewer.
            FileStream fs = File.OpenRead(_PdfFile);
            try
            {
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);

                FrmMain.ConnectionStd.Open();
                cmdFileIns.Parameters["File_data"].Value = buffer;
                cmdFileIns.Parameters["Reference_no"].Value = pcReferenceNo + ".PDF";
                cmdFileIns.Parameters["record_type"].Value = this._RecordType;
                cmdFileIns.Parameters["del_status"].Value = false;
                cmdFileIns.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
                FrmMain.pdTimeStamp = gp.GetTimeStamp();
                cmdFileIns.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;
                // _IsPdfNew is cleared only after a successful insert, so later saves of the PDF
                // tab update this row.
                try { cmdFileIns.ExecuteNonQuery(); this._IsPdfNew = false; }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                FrmMain.ConnectionStd.Close();
            }
            finally { if (fs != null) ((IDisposable)fs).Dispose(); }
        }

        private void InsertImage()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.RestoreDirectory = true;
            // The filter offers JPEG and GIF files, but any file can be chosen through "All
            // Files". A file that is not a valid image fails in the Bitmap constructor and shows
            // the error box.
            dialog.Filter = @"JPG Files|*.jpg;*.jpeg;*.jif|GIF Files|*.gif|All Files (*.*)|*.*";

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            string fileName = dialog.FileName;

            if (fileName.Length == 0)
                return;

            try
            {
                // gp.SaveJpegX puts the picture into picImage. Saving happens later, from the
                // control's contents, as JPEG.
                gp.SaveJpegX(new System.Drawing.Bitmap(fileName), picImage);

                // The same check as in InsertPDF. In edit mode it marks the form changed and
                // enables Save for the image tab.
                if (this._IsNew == false && this._IsChanged == false)
                    Save_NotTrue();

                this._IsImgChanged = true;
                this.tsbSave.Enabled = true;
            }

            catch { MessageBox.Show(string.Format("Invalid Image File Format: {0}", fileName), "Invalid File Format", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void Load_IMG(string pcReferenceNo)
        {
            // Reads the record's image row, which is the reference with ".IMG" appended.
            cmdNW.Parameters["Reference_no"].Value = pcReferenceNo + ".IMG";
            cmdNW.Parameters["record_type"].Value = this._RecordType;
            cmdNW.Parameters["del_status"].Value = false;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcDataReader dr = cmdNW.ExecuteReader();
            byte[] rgbFiles = new byte[] { };
            int size = 0;

            while (dr.Read())
            {
                try
                {
                    size = (int)dr.GetBytes(0, 0, null, 0, System.Int32.MaxValue);
                    rgbFiles = new byte[size];
                    dr.GetBytes(0, 0, rgbFiles, 0, size);
                }
                catch { this.picImage.Image = null; }
            }
            dr.Close();
            FrmMain.ConnectionStd.Close();

            // Bytes that are not a valid image leave the picture and the flags unchanged.
            if (size > 2)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(rgbFiles);
                try
                {
                    // The stream is not disposed here, because an Image created from a stream
                    // needs that stream to stay open for as long as the image is in use.
                    this.picImage.Image = System.Drawing.Image.FromStream(ms);
                    this._IsImageDataExists = true;
                    this._IsImgChanged = false;
                }
                catch { }
            }
            else
            {
                this.picImage.Image = null;
                // No stored picture was found, so the next Save on the image tab inserts a row.
                this._IsImgNew = true;
                this._IsImageDataExists = false;
                this._IsImgChanged = false;
            }
        }

        private void SaveImgFile(string pcReferenceNo)
        {
            // Whatever picture the control holds is saved as JPEG, whatever format it was loaded
            // from.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // With no picture (for example after Clear or a paste that did nothing), the save
            // fails and leaves the stream empty. A 2-byte "no content" buffer is then written in
            // its place.
            try { this.picImage.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg); }
            catch { }

            ms.Position = 0;
            byte[] buffer = new byte[ms.Length];
            int size = (int)ms.Length;

            // For example, with no picture the stream length is 0, so two zero bytes are stored.
            // Load_IMG later reads them as size 2 and treats the image as absent.
            if (size == 0)
                buffer = new byte[2];
            else
                ms.Read(buffer, 0, size);

            // An update that matches no row changes nothing. That cannot happen while _IsImgNew is
            // false, because the row was found or inserted.
            FrmMain.ConnectionStd.Open();
            cmdFileUpd.Parameters["File_data"].Value = buffer;
            cmdFileUpd.Parameters["Reference_no"].Value = pcReferenceNo + ".IMG";
            cmdFileUpd.Parameters["record_type"].Value = this._RecordType;
            cmdFileUpd.Parameters["del_status"].Value = false;
            cmdFileUpd.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
            FrmMain.pdTimeStamp = gp.GetTimeStamp();
            cmdFileUpd.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;

            try { cmdFileUpd.ExecuteNonQuery(); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// An empty picture inserts nothing, so the image tab stays "new".
        /// </summary>
        private void InsertImgFile(string pcReferenceNo)
        {
            // Encodes the picture as JPEG, as SaveImgFile does.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            try { this.picImage.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg); }
            catch { }

            ms.Position = 0;
            byte[] buffer = new byte[ms.Length];
            int size = (int)ms.Length;

            // With no picture nothing is inserted, and _IsImgNew stays true.
            if (size == 0)
                return;

            ms.Read(buffer, 0, size);

            FrmMain.ConnectionStd.Open();
            cmdFileIns.Parameters["File_data"].Value = buffer;
            cmdFileIns.Parameters["Reference_no"].Value = pcReferenceNo + ".IMG";
            cmdFileIns.Parameters["record_type"].Value = this._RecordType;
            cmdFileIns.Parameters["del_status"].Value = false;
            cmdFileIns.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
            FrmMain.pdTimeStamp = gp.GetTimeStamp();
            cmdFileIns.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;

            // _IsImgNew is cleared only on success, so later image saves update this row.
            try { cmdFileIns.ExecuteNonQuery(); this._IsImgNew = false; }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Tab 0 has no branch because Print is disabled on the spreadsheet tab. Tab 1 prints
            // the document loaded in the viewer through the viewer's own PrintDocument.
            if (this.tabControl1.SelectedIndex == 1)
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                    pdfDocumentView1.PrintDocument.Print();
            }
            else if (this.tabControl1.SelectedIndex == 2)
            {
                // printDocument1 raises PrintPage, which picImage_PrintPage handles by drawing the
                // current picture.
                if (printDialog1.ShowDialog() == DialogResult.OK)
                    printDocument1.Print();
            }
            else if (this.tabControl1.SelectedIndex == 3)
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                    printDocument1.Print();
            }
        }

        /// <summary>
        /// Draws the picture at its full size at the top-left of the margin area, because
        /// OriginAtMargins is set. Anything larger than the page is cut off.
        /// </summary>
        private void picImage_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // HasMorePages is left false, so exactly one page prints.
            e.Graphics.DrawImage(picImage.Image, 0, 0);
        }

        private void tsmiPasteImage_Click(object sender, EventArgs e)
        {
            PasteImage();
        }

        private void PasteImage()
        {
            // Reads whatever the clipboard holds at the moment the menu item is clicked.
            IDataObject selObject = Clipboard.GetDataObject();
            // Only bitmap data on the clipboard is used. Anything else is ignored.
            if (selObject.GetDataPresent(DataFormats.Bitmap))
            {
                // The clipboard bitmap goes through the same gp.SaveJpegX step as a picked file.
                this.gp.SaveJpegX((System.Drawing.Bitmap)selObject.GetData(DataFormats.Bitmap), picImage);
                // The paste menu belongs to the image tab, so Save_NotTrue sets _IsImgChanged here
                // and also enables Save unless the form is in view mode.
                Save_NotTrue();
            }
        }

        private void InsertNotes()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.RestoreDirectory = true;
            // Only text files are offered first, but "All Files" allows any file, and it is read
            // as plain text.
            dialog.Filter = @"Text Files|*.txt|All Files (*.*)|*.*";

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            string fileName = dialog.FileName;

            if (fileName.Length == 0)
                return;

            try
            {
                // The notes file is read as plain text but stored as UnicodePlainText. Load_Notes
                // reads it back in that encoding.
                this.txtNotes.LoadFile(fileName, RichTextBoxStreamType.PlainText);

                // Same check as in InsertPDF and InsertImage, so edit mode marks the form as
                // changed.
                if (this._IsNew == false && this._IsChanged == false)
                    Save_NotTrue();

                this._IsNotesChanged = true;
                this.tsbSave.Enabled = true;
            }

            catch { MessageBox.Show(string.Format("Invalid Image File Format: {0}", fileName), "Invalid File Format", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void Load_Notes(string pcReferenceNo)
        {
            // Reads the record's notes row, which is the reference with ".TXT" appended.
            cmdNW.Parameters["Reference_no"].Value = pcReferenceNo + ".TXT";
            cmdNW.Parameters["record_type"].Value = this._RecordType;
            cmdNW.Parameters["del_status"].Value = false;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcDataReader dr = cmdNW.ExecuteReader();
            byte[] rgbFiles = new byte[] { };
            int size = 0;

            while (dr.Read())
            {
                try
                {
                    size = (int)dr.GetBytes(0, 0, null, 0, System.Int32.MaxValue);
                    rgbFiles = new byte[size];
                    dr.GetBytes(0, 0, rgbFiles, 0, size);
                }
                catch { this.txtNotes.Text = ""; }
            }
            dr.Close();
            FrmMain.ConnectionStd.Close();

            // As with the other kinds, a length of 2 bytes or less means no notes are stored.
            if (size > 2)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(rgbFiles);
                try
                {
                    // The bytes are read back as UnicodePlainText, the same stream type that
                    // SaveNotesFile and InsertNotesFile write.
                    this.txtNotes.LoadFile(ms, RichTextBoxStreamType.UnicodePlainText);
                    this._IsNotesDataExists = true;
                    this._IsNotesChanged = false;
                }
                catch { }
            }
            else
            {
                this.txtNotes.Text = "";
                // No stored notes were found, so the next Save on the notes tab inserts a row.
                this._IsNotesNew = true;
                this._IsNotesDataExists = false;
                this._IsNotesChanged = false;
            }
        }

        private void SaveNotesFile(string pcReferenceNo)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The text is written as Unicode plain text, and any formatting in the box is dropped.
            try { this.txtNotes.SaveFile(ms, RichTextBoxStreamType.UnicodePlainText); }
            catch { }

            ms.Position = 0;
            byte[] buffer = new byte[ms.Length];
            int size = (int)ms.Length;

            // When the notes cannot be written to the stream, the stored row is left as it was.
            if (size == 0)
                return;

            // The buffer is filled from the rewound stream, and the update then overwrites the
            // ".TXT" row.
            ms.Read(buffer, 0, size);

            FrmMain.ConnectionStd.Open();
            cmdFileUpd.Parameters["File_data"].Value = buffer;
            cmdFileUpd.Parameters["Reference_no"].Value = pcReferenceNo + ".TXT";
            cmdFileUpd.Parameters["record_type"].Value = this._RecordType;
            cmdFileUpd.Parameters["del_status"].Value = false;
            cmdFileUpd.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
            FrmMain.pdTimeStamp = gp.GetTimeStamp();
            cmdFileUpd.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;

            try { cmdFileUpd.ExecuteNonQuery(); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        private void InsertNotesFile(string pcReferenceNo)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // Uses the same encoding as SaveNotesFile, so Load_Notes can read either one back.
            try { this.txtNotes.SaveFile(ms, RichTextBoxStreamType.UnicodePlainText); }
            catch { }

            ms.Position = 0;
            byte[] buffer = new byte[ms.Length];
            int size = (int)ms.Length;

            // If nothing was written to the stream, no row is inserted and _IsNotesNew stays true.
            if (size == 0)
                return;

            ms.Read(buffer, 0, size);

            FrmMain.ConnectionStd.Open();
            cmdFileIns.Parameters["File_data"].Value = buffer;
            cmdFileIns.Parameters["Reference_no"].Value = pcReferenceNo + ".TXT";
            cmdFileIns.Parameters["record_type"].Value = this._RecordType;
            cmdFileIns.Parameters["del_status"].Value = false;
            cmdFileIns.Parameters["last_edit_id"].Value = FrmMain.psEmployee_id;
            FrmMain.pdTimeStamp = gp.GetTimeStamp();
            cmdFileIns.Parameters["last_edit_date"].Value = FrmMain.pdTimeStamp;

            // _IsNotesNew is cleared only on success, so later notes saves update this row.
            try { cmdFileIns.ExecuteNonQuery(); this._IsNotesNew = false; }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key needs this handler. Backspace and typed characters reach
            // txtNotes_KeyPress instead.
            if (e.KeyCode == Keys.Delete)
                Save_NotTrue();
        }

        private void txtNotes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character counts as a change, including navigation keys that produce a
            // character.
            Save_NotTrue();
        }

        private void tsmiPasteNotes_Click(object sender, EventArgs e)
        {
            // Reads the clipboard's string data at the moment the menu item is clicked.
            IDataObject selObject = Clipboard.GetDataObject();
            // This replaces all existing notes with the clipboard text rather than inserting it at
            // the caret.
            txtNotes.Text = (string)selObject.GetData(DataFormats.StringFormat);
            Save_NotTrue();
        }

        private void btnClearNotes_Click(object sender, EventArgs e)
        {
            // Empties only the text box. The stored row changes only when Save is pressed on the
            // notes tab.
            txtNotes.Text = "";
            Save_NotTrue();
        }

        private void zoomTrackBarControl_EditValueChanged(object sender, EventArgs e)
        {
            // The picture control applies ZoomPercent only in Clip size mode, so the mode is set
            // before the zoom. The track bar runs from 1 to 1000 percent.
            this.picImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            // For example, a track bar value of 250 shows the picture at 250 percent of its size.
            this.picImage.Properties.ZoomPercent = zoomTrackBarControl.Value;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Exceptions are swallowed here because the form can be disposed more than once
                // through the closing paths.
                if (disposing) if (components != null) components.Dispose();
                // The base call runs after the designer components have been disposed.
                base.Dispose(disposing);
            }
            catch { }
        }

        /// <summary>
        /// Builds the controls and wires every event handler of the form, including Load, the tab
        /// change handler and PrintPage. The order in which the pages are added to tabControl1 sets
        /// the indices 0 to 3 that every tab dispatch relies on. printDialog1 is bound to
        /// printDocument1, and tsbDeleteFile starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWorkSheet));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslFileName = new System.Windows.Forms.ToolStripLabel();
            this.cbFileName = new System.Windows.Forms.ToolStripComboBox();
            this.tsttxtName = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSaveFile = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.formulaBar = new SpreadsheetGear.Windows.Forms.FormulaBar();
            this.workbookView = new SpreadsheetGear.Windows.Forms.WorkbookView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageExcel = new System.Windows.Forms.TabPage();
            this.panelWorkbook = new System.Windows.Forms.Panel();
            this.panelFormulaBar = new System.Windows.Forms.Panel();
            this.tabPagePdf = new System.Windows.Forms.TabPage();
            this.pdfDocumentView1 = new Syncfusion.Windows.Forms.PdfViewer.PdfDocumentView();
            this.tabPageImage = new System.Windows.Forms.TabPage();
            this.zoomTrackBarControl = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.picImage = new DevExpress.XtraEditors.PictureEdit();
            this.cmsImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPasteImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.txtNotes = new System.Windows.Forms.RichTextBox();
            this.cmsNotes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPasteNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageExcel.SuspendLayout();
            this.panelWorkbook.SuspendLayout();
            this.panelFormulaBar.SuspendLayout();
            this.tabPagePdf.SuspendLayout();
            this.tabPageImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage.Properties)).BeginInit();
            this.cmsImage.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.cmsNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbSave,
            this.tsbClear,
            this.tsbPrint,
            this.toolStripSeparator1,
            this.tslFileName,
            this.cbFileName,
            this.tsttxtName,
            this.tsbSaveFile,
            this.tsbDeleteFile,
            this.toolStripSeparator2,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(711, 28);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsert.Image")));
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(65, 25);
            this.tsbInsert.Text = "Insert";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(60, 25);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(73, 25);
            this.tsbClear.Text = "Clear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 25);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // tslFileName
            // 
            this.tslFileName.BackColor = System.Drawing.SystemColors.Control;
            this.tslFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tslFileName.BackgroundImage")));
            this.tslFileName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tslFileName.ForeColor = System.Drawing.Color.DarkBlue;
            this.tslFileName.Name = "tslFileName";
            this.tslFileName.Size = new System.Drawing.Size(96, 25);
            this.tslFileName.Text = "File Name";
            // 
            // cbFileName
            // 
            this.cbFileName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbFileName.Name = "cbFileName";
            this.cbFileName.Size = new System.Drawing.Size(121, 28);
            this.cbFileName.ToolTipText = "Select a saved file";
            this.cbFileName.SelectedIndexChanged += new System.EventHandler(this.cbFileName_SelectedIndexChanged);
            // 
            // tsttxtName
            // 
            this.tsttxtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsttxtName.Name = "tsttxtName";
            this.tsttxtName.Size = new System.Drawing.Size(100, 28);
            this.tsttxtName.ToolTipText = "Name of the file to save";
            // 
            // tsbSaveFile
            // 
            this.tsbSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveFile.Image")));
            this.tsbSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFile.Name = "tsbSaveFile";
            this.tsbSaveFile.Size = new System.Drawing.Size(23, 25);
            this.tsbSaveFile.Text = "Save File";
            this.tsbSaveFile.Click += new System.EventHandler(this.tsbSaveFile_Click);
            // 
            // tsbDeleteFile
            // 
            this.tsbDeleteFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteFile.Enabled = false;
            this.tsbDeleteFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteFile.Image")));
            this.tsbDeleteFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteFile.Name = "tsbDeleteFile";
            this.tsbDeleteFile.Size = new System.Drawing.Size(23, 25);
            this.tsbDeleteFile.Text = "Delete File";
            this.tsbDeleteFile.Click += new System.EventHandler(this.tsbDeleteFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(65, 25);
            this.tsbClose.Text = "Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // formulaBar
            // 
            this.formulaBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.formulaBar.Location = new System.Drawing.Point(0, 0);
            this.formulaBar.Name = "formulaBar";
            this.formulaBar.Size = new System.Drawing.Size(697, 31);
            this.formulaBar.TabIndex = 4;
            this.formulaBar.TabStop = false;
            // 
            // workbookView
            // 
            this.workbookView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workbookView.Location = new System.Drawing.Point(0, 0);
            this.workbookView.Name = "workbookView";
            this.workbookView.Size = new System.Drawing.Size(697, 323);
            this.workbookView.TabIndex = 5;
            this.workbookView.WorkbookSetState = resources.GetString("workbookView.WorkbookSetState");
            this.workbookView.CellBeginEdit += new SpreadsheetGear.Windows.Forms.CellBeginEditEventHandler(this.workbookView_CellBeginEdit);
            this.workbookView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.workbookView_KeyDown);
            this.workbookView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.workbookView_KeyPress);
            this.workbookView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workbookView_MouseDown);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageExcel);
            this.tabControl1.Controls.Add(this.tabPagePdf);
            this.tabControl1.Controls.Add(this.tabPageImage);
            this.tabControl1.Controls.Add(this.tabPageNotes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(711, 393);
            this.tabControl1.TabIndex = 6;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageExcel
            // 
            this.tabPageExcel.Controls.Add(this.panelWorkbook);
            this.tabPageExcel.Controls.Add(this.panelFormulaBar);
            this.tabPageExcel.Location = new System.Drawing.Point(4, 25);
            this.tabPageExcel.Name = "tabPageExcel";
            this.tabPageExcel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExcel.Size = new System.Drawing.Size(703, 364);
            this.tabPageExcel.TabIndex = 0;
            this.tabPageExcel.Text = "Worksheet";
            this.tabPageExcel.UseVisualStyleBackColor = true;
            // 
            // panelWorkbook
            // 
            this.panelWorkbook.Controls.Add(this.workbookView);
            this.panelWorkbook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkbook.Location = new System.Drawing.Point(3, 38);
            this.panelWorkbook.Name = "panelWorkbook";
            this.panelWorkbook.Size = new System.Drawing.Size(697, 323);
            this.panelWorkbook.TabIndex = 7;
            // 
            // panelFormulaBar
            // 
            this.panelFormulaBar.Controls.Add(this.formulaBar);
            this.panelFormulaBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormulaBar.Location = new System.Drawing.Point(3, 3);
            this.panelFormulaBar.Name = "panelFormulaBar";
            this.panelFormulaBar.Size = new System.Drawing.Size(697, 35);
            this.panelFormulaBar.TabIndex = 6;
            // 
            // tabPagePdf
            // 
            this.tabPagePdf.Controls.Add(this.pdfDocumentView1);
            this.tabPagePdf.Location = new System.Drawing.Point(4, 25);
            this.tabPagePdf.Name = "tabPagePdf";
            this.tabPagePdf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePdf.Size = new System.Drawing.Size(703, 364);
            this.tabPagePdf.TabIndex = 1;
            this.tabPagePdf.Text = "PDF";
            this.tabPagePdf.UseVisualStyleBackColor = true;
            // 
            // pdfDocumentView1
            // 
            this.pdfDocumentView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pdfDocumentView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfDocumentView1.Location = new System.Drawing.Point(3, 3);
            this.pdfDocumentView1.Name = "pdfDocumentView1";
            this.pdfDocumentView1.Size = new System.Drawing.Size(697, 358);
            this.pdfDocumentView1.TabIndex = 0;
            this.pdfDocumentView1.ZoomMode = Syncfusion.Windows.Forms.PdfViewer.ZoomMode.Default;
            // 
            // tabPageImage
            // 
            this.tabPageImage.Controls.Add(this.zoomTrackBarControl);
            this.tabPageImage.Controls.Add(this.picImage);
            this.tabPageImage.Location = new System.Drawing.Point(4, 25);
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImage.Size = new System.Drawing.Size(703, 364);
            this.tabPageImage.TabIndex = 2;
            this.tabPageImage.Text = "Image";
            this.tabPageImage.UseVisualStyleBackColor = true;
            // 
            // zoomTrackBarControl
            // 
            this.zoomTrackBarControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zoomTrackBarControl.EditValue = 1;
            this.zoomTrackBarControl.Location = new System.Drawing.Point(3, 338);
            this.zoomTrackBarControl.Margin = new System.Windows.Forms.Padding(4);
            this.zoomTrackBarControl.Name = "zoomTrackBarControl";
            this.zoomTrackBarControl.Properties.LargeChange = 20;
            this.zoomTrackBarControl.Properties.Maximum = 1000;
            this.zoomTrackBarControl.Properties.Middle = 5;
            this.zoomTrackBarControl.Properties.Minimum = 1;
            this.zoomTrackBarControl.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarControl.Properties.ShowValueToolTip = true;
            this.zoomTrackBarControl.Properties.SmallChange = 10;
            this.zoomTrackBarControl.Size = new System.Drawing.Size(697, 23);
            this.zoomTrackBarControl.TabIndex = 10;
            this.zoomTrackBarControl.Value = 1;
            this.zoomTrackBarControl.EditValueChanged += new System.EventHandler(this.zoomTrackBarControl_EditValueChanged);
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Location = new System.Drawing.Point(3, 3);
            this.picImage.Name = "picImage";
            this.picImage.Properties.ContextMenuStrip = this.cmsImage;
            this.picImage.Properties.ShowMenu = false;
            this.picImage.Properties.ShowScrollBars = true;
            this.picImage.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.picImage.Size = new System.Drawing.Size(697, 358);
            this.picImage.TabIndex = 0;
            // 
            // cmsImage
            // 
            this.cmsImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPasteImage});
            this.cmsImage.Name = "contextMenuStrip1";
            this.cmsImage.Size = new System.Drawing.Size(114, 28);
            // 
            // tsmiPasteImage
            // 
            this.tsmiPasteImage.Name = "tsmiPasteImage";
            this.tsmiPasteImage.Size = new System.Drawing.Size(113, 24);
            this.tsmiPasteImage.Text = "Paste";
            this.tsmiPasteImage.Click += new System.EventHandler(this.tsmiPasteImage_Click);
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.txtNotes);
            this.tabPageNotes.Location = new System.Drawing.Point(4, 25);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotes.Size = new System.Drawing.Size(703, 364);
            this.tabPageNotes.TabIndex = 3;
            this.tabPageNotes.Text = "Notes";
            this.tabPageNotes.UseVisualStyleBackColor = true;
            // 
            // txtNotes
            // 
            this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNotes.ContextMenuStrip = this.cmsNotes;
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Location = new System.Drawing.Point(3, 3);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(697, 358);
            this.txtNotes.TabIndex = 0;
            this.txtNotes.Text = "";
            this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNotes_KeyDown);
            this.txtNotes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNotes_KeyPress);
            // 
            // cmsNotes
            // 
            this.cmsNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPasteNotes,
            this.tsmiClearNotes});
            this.cmsNotes.Name = "contextMenuStrip1";
            this.cmsNotes.Size = new System.Drawing.Size(114, 52);
            // 
            // tsmiPasteNotes
            // 
            this.tsmiPasteNotes.Name = "tsmiPasteNotes";
            this.tsmiPasteNotes.Size = new System.Drawing.Size(113, 24);
            this.tsmiPasteNotes.Text = "Paste";
            this.tsmiPasteNotes.Click += new System.EventHandler(this.tsmiPasteNotes_Click);
            // 
            // tsmiClearNotes
            // 
            this.tsmiClearNotes.Name = "tsmiClearNotes";
            this.tsmiClearNotes.Size = new System.Drawing.Size(113, 24);
            this.tsmiClearNotes.Text = "Clear";
            this.tsmiClearNotes.Click += new System.EventHandler(this.btnClearNotes_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.OriginAtMargins = true;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.picImage_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // FrmWorkSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 421);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWorkSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Worksheet";
            this.Load += new System.EventHandler(this.FrmWorkSheet_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageExcel.ResumeLayout(false);
            this.panelWorkbook.ResumeLayout(false);
            this.panelFormulaBar.ResumeLayout(false);
            this.tabPagePdf.ResumeLayout(false);
            this.tabPageImage.ResumeLayout(false);
            this.tabPageImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage.Properties)).EndInit();
            this.cmsImage.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.cmsNotes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
