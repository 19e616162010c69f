/*
 * Shows the recurring journal entries stored in an ODBC table named Recurring in a DevExpress grid
 * and writes the user's changes back when the form closes. LoadData fills the typed table behind
 * rcrDataView with the rows for one journal, and AddRecord can then append a new row before the
 * form is shown. bSave, set by the caller before showing, picks the mode: it decides the title,
 * whether the grid is editable, and which row is focused. A double-click stores the focused row's
 * Reference in szReference and closes the form. Every close runs Cleanup, which pushes deleted,
 * added and modified rows to the table. Each of these steps opens the shared FrmMain.ConnectionStd
 * if it is closed and closes it when done.
 */
namespace LorveNia
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmRecurring : Form
    {
        private IContainer components;
        /// <summary>
        /// View over rcrDS.Recur; it is the grid's data source, and its RowStateFilter is changed
        /// by Cleanup to pick out each kind of pending change.
        /// </summary>
        private DataView rcrDataView;
        private dsAccount rcrDS;
        private GeneralPurpose rcrGE = new GeneralPurpose();
        private string rcrJournal = "";
        /// <summary>
        /// Output for the caller: the Reference of the row double-clicked, or empty if none was
        /// chosen.
        /// </summary>
        public string szReference = "";
        private GridView rcrTableView;
        /// <summary>
        /// Must be set before the form loads; true gives the editable save mode, false gives the
        /// read-only recall mode.
        /// </summary>
        public bool bSave;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridControl gridControl1;
        private RepositoryItemComboBox comboFrom;

        public FrmRecurring()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Appends a row through the currency manager so Position moves to the new row and the four
        /// fields are set on it. EndEdit commits it as an Added row, which Cleanup's insert pass
        /// picks up.
        /// </summary>
        public void AddRecord(string _Reference, string _Name, string _Journal)
        {
            // AllowNew is false by design, so it is opened only for this one AddNew and closed
            // again afterwards.
            this.rcrDataView.AllowNew = true;
            this.BindingContext[this.rcrDataView].AddNew();
            this.rcrDataView[this.BindingContext[this.rcrDataView].Position]["Reference"] = _Reference;
            this.rcrDataView[this.BindingContext[this.rcrDataView].Position]["Description"] = _Name;
            this.rcrDataView[this.BindingContext[this.rcrDataView].Position]["Journal"] = _Journal;
            this.rcrDataView[this.BindingContext[this.rcrDataView].Position]["rcrDate"] = DateTime.Today;
            this.rcrDataView[this.BindingContext[this.rcrDataView].Position].EndEdit();
            this.rcrDataView.AllowNew = false;
        }

        /// <summary>
        /// Runs on every close, in both modes. Each pass filters the view to one row state and then
        /// indexes rows 0 to Count-1 of that filtered view. A failing row shows its error and the
        /// loop moves on to the next row, so one bad row does not stop the rest.
        /// </summary>
        private void Cleanup()
        {
            // Commits any cell still being edited to the DataView first; otherwise that edit would
            // not yet show as Modified or Added and would be missed.
            this.rcrTableView.CloseEditor();
            this.rcrTableView.UpdateCurrentRow();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // With the Deleted filter the view exposes the rows' original values, which is how
            // RecurID can still be read from removed rows.
            this.rcrDataView.RowStateFilter = DataViewRowState.Deleted;
            int count = this.BindingContext[this.rcrDataView].Count;
            if (count > 0)
            {
                OdbcCommand command = new OdbcCommand {
                    Connection = FrmMain.ConnectionStd,
                    CommandText = "DELETE FROM Recurring WHERE RecurID = ?"
                };
                command.Parameters.Add("RecurID", OdbcType.Int);
                for (int i = 0; i < count; i++)
                {
                    command.Parameters["RecurID"].Value = this.rcrDataView[i]["RecurID"];
                    try
                    {
                        command.ExecuteNonQuery();
                        continue;
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        continue;
                    }
                }
            }
            // Added rows have no RecurID of their own in the table; the database assigns it
            // through the AUTOINCREMENT column.
            this.rcrDataView.RowStateFilter = DataViewRowState.Added;
            count = this.BindingContext[this.rcrDataView].Count;
            if (count > 0)
            {
                OdbcCommand command2 = new OdbcCommand {
                    Connection = FrmMain.ConnectionStd,
                    CommandText = "INSERT INTO Recurring (Description, Reference, Journal, rcrDate) VALUES (?, ?, ?, ?)"
                };
                command2.Parameters.Add("Description", OdbcType.NVarChar);
                command2.Parameters.Add("Reference", OdbcType.NVarChar);
                command2.Parameters.Add("Journal", OdbcType.NVarChar);
                command2.Parameters.Add("rcrDate", OdbcType.DateTime, 0);
                command2.Parameters.Add("RecurID", OdbcType.NVarChar);
                for (int i = 0; i < count; i++)
                {
                    command2.Parameters["Description"].Value = this.rcrDataView[i]["Description"];
                    command2.Parameters["Reference"].Value = this.rcrDataView[i]["Reference"];
                    command2.Parameters["Journal"].Value = this.rcrDataView[i]["Journal"];
                    command2.Parameters["rcrDate"].Value = this.rcrDataView[i]["rcrDate"];
                    command2.Parameters["RecurID"].Value = this.rcrDataView[i]["RecurID"];
                    try
                    {
                        command2.ExecuteNonQuery();
                        continue;
                    }
                    catch (Exception exception2)
                    {
                        MessageBox.Show(exception2.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        continue;
                    }
                }
            }
            // ModifiedCurrent yields the edited rows with their new values, matched to the table
            // by their original RecurID.
            this.rcrDataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
            count = this.BindingContext[this.rcrDataView].Count;
            if (count > 0)
            {
                OdbcCommand command3 = new OdbcCommand {
                    Connection = FrmMain.ConnectionStd,
                    CommandText = "UPDATE Recurring SET Description = ?, Reference = ?, rcrDate = ? WHERE RecurID = ?"
                };
                command3.Parameters.Add("Description", OdbcType.NVarChar);
                command3.Parameters.Add("Reference", OdbcType.NVarChar);
                command3.Parameters.Add("rcrDate", OdbcType.DateTime, 0);
                command3.Parameters.Add("RecurID", OdbcType.Int);
                for (int i = 0; i < count; i++)
                {
                    command3.Parameters["Description"].Value = this.rcrDataView[i]["Description"];
                    command3.Parameters["Reference"].Value = this.rcrDataView[i]["Reference"];
                    command3.Parameters["rcrDate"].Value = this.rcrDataView[i]["rcrDate"];
                    command3.Parameters["RecurID"].Value = this.rcrDataView[i]["RecurID"];
                    try
                    {
                        command3.ExecuteNonQuery();
                        continue;
                    }
                    catch (Exception exception3)
                    {
                        MessageBox.Show(exception3.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        continue;
                    }
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fmrccrForm_Closing(object sender, FormClosingEventArgs e)
        {
            this.Cleanup();
        }

        /// <summary>
        /// Fills the Journal combo and column captions with words translated through
        /// FrmMain.GetWord, so the stored Journal text is the translated word.
        /// </summary>
        private void fmrccrForm_Load(object sender, EventArgs e)
        {
            this.comboFrom.Items.Add(FrmMain.GetWord("Invoice"));
            this.comboFrom.Items.Add(FrmMain.GetWord("Credit"));
            this.comboFrom.Items.Add(FrmMain.GetWord("Payment"));
            this.comboFrom.Items.Add(FrmMain.GetWord("Purchases"));
            this.comboFrom.Items.Add(FrmMain.GetWord("Sales"));
            this.comboFrom.Items.Add(FrmMain.GetWord("General"));
            this.comboFrom.Items.Add(FrmMain.GetWord("Receipt"));
            this.comboFrom.Items.Add(FrmMain.GetWord("Other"));
            this.gridColumn1.Caption = FrmMain.GetWord("Description");
            this.gridColumn2.Caption = FrmMain.GetWord("Journal");
            this.gridColumn3.Caption = FrmMain.GetWord("Date");
            if (FrmMain.pbFontChange)
            {
                // Only the form's top-level controls get the font, which here is just the grid
                // control.
                foreach (Control control in base.Controls)
                {
                    control.Font = FrmMain.pfFont;
                }
            }
            if (this.bSave)
            {
                base.Text = FrmMain.GetWord("Save Entry As Recurring");
                // Focuses the last row, which is where AddRecord's new row sits; for example, with
                // three loaded rows and one added, Count is 4 and Position becomes 3.
                this.BindingContext[this.rcrDataView].Position = this.rcrDataView.Count - 1;
            }
            else
            {
                base.Text = FrmMain.GetWord("Recall Recurring Journal Entry");
                this.rcrTableView.OptionsBehavior.Editable = false;
            }
        }

        /// <summary>
        /// Delete removes the focused row only in the view; the database row is deleted later by
        /// Cleanup when the form closes.
        /// </summary>
        private void fmrccrForm_ShowNow(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.rcrTableView.DeleteRow(this.rcrTableView.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Binds the grid to rcrDataView over rcrDS.Recur, uses comboFrom as the Journal column's
        /// editor and wires the double-click, key-down, load and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecurring));
            this.rcrDataView = new System.Data.DataView();
            this.rcrDS = new LorveNia.dsAccount();
            this.rcrTableView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboFrom = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.rcrDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcrDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcrTableView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            this.rcrDataView.AllowNew = false;
            this.rcrDataView.Table = this.rcrDS.Recur;
            this.rcrDS.DataSetName = "dsAccountWithIssues";
            this.rcrDS.Locale = new System.Globalization.CultureInfo("en-US");
            this.rcrDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.rcrTableView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3 });
            this.rcrTableView.GridControl = this.gridControl1;
            this.rcrTableView.Name = "grdctrlRecurVW";
            this.rcrTableView.OptionsView.ShowGroupPanel = false;
            this.gridColumn1.Caption = "Description";
            this.gridColumn1.FieldName = "Description";
            this.gridColumn1.Name = "ccc1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 0x1a8;
            this.gridColumn2.Caption = "Journal";
            this.gridColumn2.ColumnEdit = this.comboFrom;
            this.gridColumn2.FieldName = "Journal";
            this.gridColumn2.Name = "grdclmnFrom";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 0x75;
            this.comboFrom.AutoHeight = false;
            this.comboFrom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboFrom.Name = "comboFrom";
            this.gridColumn3.Caption = "Date";
            this.gridColumn3.DisplayFormat.FormatString = "d";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "rcrDate";
            this.gridColumn3.Name = "grdclmnDate";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 0x7e;
            this.gridControl1.DataSource = this.rcrDataView;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.rcrTableView;
            this.gridControl1.Name = "grdctrlRecurring";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.comboFrom });
            this.gridControl1.Size = new System.Drawing.Size(0x1bb, 0xee);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.rcrTableView });
            this.gridControl1.DoubleClick += new System.EventHandler(this.rcrGridView_DblClick);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmrccrForm_ShowNow);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1bb, 0xee);
            base.Controls.Add(this.gridControl1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(2);
            base.Name = "FrmRecurring";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            base.Load += new System.EventHandler(this.fmrccrForm_Load);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmrccrForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rcrDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcrDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcrTableView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the rows of one journal into rcrDS.Recur; a null journal is sent as an empty
        /// string.
        /// </summary>
        public void LoadData(string _Journal)
        {
            string str;
            this.rcrJournal = _Journal;
            OdbcCommand command = new OdbcCommand();
            str = "SELECT RecurID, Description, Reference, Journal, rcrDate FROM Recurring WHERE Journal = ?";
            command.Connection = FrmMain.ConnectionStd;
            command.CommandText = str;
            command.Parameters.Add("Journal", OdbcType.NVarChar).Value = _Journal ?? string.Empty;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Load merges the reader's rows into the typed table, so calling this twice adds
                // to the rows already there.
                this.rcrDS.Recur.Load(command.ExecuteReader());
            }
            catch
            {
                // A failing SELECT is taken to mean the table does not exist yet, so it is created
                // with an auto-numbered RecurID key and the query is run once more.
                OdbcCommand command1 = new OdbcCommand {
                    Connection = FrmMain.ConnectionStd,
                    CommandText = "CREATE TABLE Recurring (RecurID AUTOINCREMENT NOT NULL, Description Text, Reference Text, Journal Text, rcrDate Date, CONSTRAINT PrimaryKey PRIMARY KEY (RecurID))"
                };
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                command1.ExecuteNonQuery();
                try
                {
                    // If the retry fails too, the error is dropped and the form opens with no
                    // loaded rows.
                    this.rcrDS.Recur.Load(command.ExecuteReader());
                }
                catch
                {
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        private void rcrGridView_DblClick(object sender, EventArgs e)
        {
            // The binding position stands for the focused row; it is -1 when there is no current
            // row, and then szReference keeps its earlier value.
            int rowHandle = this.BindingContext[this.rcrDataView].Position;
            if (rowHandle != -1)
            {
                this.szReference = this.rcrDataView[rowHandle]["Reference"].ToString();
            }
            // Closing here also raises FormClosing, so Cleanup saves any pending changes before
            // the caller reads szReference.
            base.Close();
        }
    }
}
