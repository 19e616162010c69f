/*
 * Handles the customer form's picture, lookup lists, code entry and map printing. A picture moves
 * between aovs's Image and the database as JPEG bytes: LoadPicture reads it by Id over
 * FrmMain.ConnectionStd, and SavePicture writes it inside FrmMain.pTransaction. The Refresh*_Click
 * handlers set one flag per lookup table, and ReloadLookupLists later refills only the combo boxes
 * whose flag is set, then clears it. The code box aoyp either assigns a new code while adding or,
 * in browse mode, jumps to the record with the typed code, either directly or through a popup
 * grid. The shared reader field aoms is reused by each query here and closed before the next one
 * opens.
 */
namespace LorveNia
{
    using DataGridNetPlus;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Layout.ViewInfo;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmCustomer : MDIForm
    {
        /// <summary>
        /// Waits 200 ms, then shows aool through Invoke, which runs ShowTabs on the thread that
        /// owns aool's handle, so this method can run off the UI thread. Any exception from Invoke
        /// is dropped, and aool then stays as it was.
        /// </summary>
        private void ShowTabsAfterDelay(bool value)
        {
            Thread.Sleep(200);
            this.aoyv = value;
            try
            {
                this.aool.Invoke(new MethodInvoker(this.ShowTabs));
            }
            catch
            {
            }
        }

        private void ShowTabs()
        {
            this.aool.Visible = true;
        }

        private void Tab_Paint(object sender, PaintEventArgs e)
        {
            this.objGeneralPurpose.PaintTab(sender, e);
        }

        private void LoadPictureMenu_Click(object sender, EventArgs e)
        {
            this.LoadPictureFromFile();
        }

        /// <summary>
        /// aonq is set here, in PastePictureFromClipboard and in RemovePicture_Click, and
        /// SavePicture clears it. Here it is set before the dialog opens, so it stays set even when
        /// the user cancels.
        /// </summary>
        private void LoadPictureFromFile()
        {
            this.aonq = true;
            OpenFileDialog dialog = new OpenFileDialog {
                RestoreDirectory = true,
                Filter = "Image|*.bmp;*.png;*.gif;*.jpg;*.jpeg"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (fileName.Length > 0)
                {
                    try
                    {
                        // Any failure in loading or passing on the bitmap, such as a file that is
                        // not a readable image, reaches the catch and shows the file name in an
                        // error box.
                        Bitmap bitmap = new Bitmap(fileName);
                        this.objGeneralPurpose.SaveJpeg(bitmap, this.aovs);
                        // The follow-up StartEdit call is skipped while bIsAdding or bIsEditing is set.
                        if (!(this.bIsAdding || this.bIsEditing))
                        {
                            this.StartEdit();
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Error : " + fileName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the picture bytes for one Id and shows them in aovs. If the reader returns several
        /// rows, the bytes of the last row are kept. The connection is opened only when it is
        /// closed, and it is closed again afterwards.
        /// </summary>
        private void LoadPicture(int id)
        {
            byte[] buffer = new byte[0];
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.aomk.Parameters["@Id"].Value = id;
            this.aoms = this.aomk.ExecuteReader();
            byte[] bytes = buffer;
            int length = 0;
            while (this.aoms.Read())
            {
                try
                {
                    // GetBytes with a null buffer returns the field's total length, which sizes
                    // the array that the second call fills.
                    length = (int) this.aoms.GetBytes(0, 0L, null, 0, 0x7fffffff);
                    bytes = new byte[length];
                    this.aoms.GetBytes(0, 0L, bytes, 0, length);
                }
                catch
                {
                    this.aovs.Image = null;
                }
            }
            this.aoms.Close();
            FrmMain.ConnectionStd.Close();
            // SavePicture stores a 2-byte placeholder when there is no image, so a length of 2 or
            // less means no picture. For example, a row saved with no image reads back with length
            // 2, and Image becomes null. A stream that fails to decode leaves the previous Image
            // in place.
            if (length > 2)
            {
                MemoryStream stream = new MemoryStream(bytes);
                try
                {
                    this.aovs.Image = Image.FromStream(stream);
                }
                catch
                {
                }
            }
            else
            {
                this.aovs.Image = null;
            }
        }

        /// <summary>
        /// Writes aovs's picture as JPEG bytes for the given Id. The command joins
        /// FrmMain.pTransaction, so that transaction must be open. A failed write goes to
        /// RollbackAndShowError, which rolls back the whole transaction.
        /// </summary>
        private void SavePicture(int id)
        {
            this.aomj.Transaction = FrmMain.pTransaction;
            this.aonq = false;
            MemoryStream stream = new MemoryStream();
            try
            {
                // When Image is null, Save throws and the catch leaves the stream empty. This is
                // how a removed picture reaches the length-0 case below.
                this.aovs.Image.Save(stream, ImageFormat.Jpeg);
            }
            catch
            {
            }
            stream.Position = 0L;
            byte[] buffer = new byte[stream.Length];
            int length = (int) stream.Length;
            // An empty stream is replaced by a 2-byte array. LoadPicture treats this as no picture
            // because its length is not greater than 2.
            if (length == 0)
            {
                buffer = new byte[2];
            }
            else
            {
                stream.Read(buffer, 0, length);
            }
            this.aomj.Parameters["@Picture"].Value = buffer;
            this.aomj.Parameters["@Id"].Value = id;
            try
            {
                this.aomj.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.RollbackAndShowError(exception.Message);
            }
        }

        /// <summary>
        /// Builds a RepMap report from the form's title text, three trimmed address texts and
        /// aovs's image. The document is created before any dialog opens, and aonh then chooses the
        /// print dialog over the preview.
        /// </summary>
        private void PrintMap()
        {
            Cursor.Current = Cursors.WaitCursor;
            RepMap report = new RepMap();
            report.titleLabel.Text = this.aovq.Text;
            // The three parts are joined with single spaces after trimming, so the values "A", ""
            // and "B" give "A  B".
            report.subtitleLabel.Text = this.aoow.Text.Trim() + " " + this.aoox.Text.Trim() + " " + this.aooz.Text.Trim();
            report.mapPictureBox.Image = this.aovs.Image;
            ReportPrintTool tool = new ReportPrintTool(report);
            tool.Report.CreateDocument(false);
            if (this.aonh)
            {
                Cursor.Current = Cursors.Default;
                tool.PrintDialog();
            }
            else
            {
                tool.ShowPreviewDialog();
            }
        }

        private void RollbackAndShowError(string message)
        {
            // bTransactionOk is cleared before the rollback. A failed rollback is ignored so that the
            // message is still shown.
            this.bTransactionOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Each Refresh*_Click handler sets the reload flag of one table, calls RefreshAutoSize
        /// with that table's name and sets aoni. The list itself is refilled later, in
        /// ReloadLookupLists.
        /// </summary>
        private void RefreshJobTitle_Click(object sender, EventArgs e)
        {
            this.aonm = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "JobTitle");
            this.aoni = true;
        }

        private void RefreshDept_Click(object sender, EventArgs e)
        {
            this.aonj = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "Dept");
            this.aoni = true;
        }

        private void RefreshSalesman_Click(object sender, EventArgs e)
        {
            this.aonl = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "Salesman");
            this.aoni = true;
        }

        private void RefreshCustType_Click(object sender, EventArgs e)
        {
            this.aono = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "CustType");
            this.aoni = true;
        }

        private void RefreshNationality_Click(object sender, EventArgs e)
        {
            this.aonn = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "Nationality");
            this.aoni = true;
        }

        private void RefreshSecondDept_Click(object sender, EventArgs e)
        {
            this.aonj = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "Dept");
            this.aoni = true;
        }

        private void RefreshProject_Click(object sender, EventArgs e)
        {
            this.aonk = true;
            this.objGeneralPurpose.RefreshAutoSize(this, "Project");
            this.aoni = true;
        }

        /// <summary>
        /// Each block follows the same order. It saves the selected code, detaches DataSource, sets
        /// DisplayMember and ValueMember, clears and refills the list, reattaches it and restores
        /// the saved code, or no selection if the saved code was empty. Each block runs only when
        /// its flag is set, and it clears that flag.
        /// </summary>
        private void ReloadLookupLists()
        {
            this.aong = false;
            if (this.aonm)
            {
                // The code is captured before DataSource is set to null, because detaching the
                // list clears the combo box's selection.
                string str = "";
                if (this.aoqf.SelectedIndex != -1)
                {
                    str = this.aoqf.SelectedValue.ToString();
                }
                this.aoqf.DataSource = null;
                this.aoqf.DisplayMember = "Name";
                this.aoqf.ValueMember = "Code";
                this.aooc.Clear();
                FrmMain.SetComboBoxData("SELECT * FROM JobTitle", this.aooc);
                this.aoqf.DataSource = this.aooc;
                this.aonm = false;
                if (!string.IsNullOrEmpty(str))
                {
                    this.aoqf.SelectedValue = str;
                }
                else
                {
                    this.aoqf.SelectedIndex = -1;
                }
            }
            if (this.aonn)
            {
                string str2 = "";
                if (this.aoqm.SelectedIndex != -1)
                {
                    str2 = this.aoqm.SelectedValue.ToString();
                }
                this.aoqm.DataSource = null;
                this.aoqm.DisplayMember = "Name";
                this.aoqm.ValueMember = "Code";
                this.aood.Clear();
                FrmMain.SetComboBoxData("SELECT * FROM Nationality", this.aood);
                this.aoqm.DataSource = this.aood;
                this.aonn = false;
                if (!string.IsNullOrEmpty(str2))
                {
                    this.aoqm.SelectedValue = str2;
                }
                else
                {
                    this.aoqm.SelectedIndex = -1;
                }
            }
            // The Dept table feeds two combo boxes, aoqg and aoql, and both selections are saved
            // before either one is detached.
            if (this.aonj)
            {
                string str3 = "";
                string str4 = "";
                if (this.aoqg.SelectedIndex != -1)
                {
                    str3 = this.aoqg.SelectedValue.ToString();
                }
                if (this.aoql.SelectedIndex != -1)
                {
                    str4 = this.aoql.SelectedValue.ToString();
                }
                this.aoqg.DataSource = null;
                this.aoqg.DisplayMember = "Name";
                this.aoqg.ValueMember = "Code";
                this.aoql.DataSource = null;
                this.aoql.DisplayMember = "Name";
                this.aoql.ValueMember = "Code";
                this.aony.Clear();
                // Dept, Project and Salesman are read through aomb by setting @pTableName, and the
                // connection is opened and closed around each read. JobTitle, Nationality and
                // CustType go through FrmMain.SetComboBoxData instead.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                this.aomb.Parameters["@pTableName"].Value = "Dept";
                this.aoms = this.aomb.ExecuteReader();
                while (this.aoms.Read())
                {
                    try
                    {
                        // A row whose first two columns cannot both be cast to string is skipped
                        // by the catch. The rest of the list still loads.
                        this.aony.Add(new MiscTable((string) this.aoms[0], (string) this.aoms[1]));
                    }
                    catch
                    {
                    }
                }
                this.aoms.Close();
                FrmMain.ConnectionStd.Close();
                this.aonj = false;
                // aoql is bound to a shallow copy of aony rather than to aony itself. Binding to a
                // separate list object gives aoql its own position in the BindingContext, so
                // choosing in one Dept box does not move the other.
                this.aooa = (ArrayList) this.aony.Clone();
                this.aoqg.DataSource = this.aony;
                this.aoql.DataSource = this.aooa;
                if (!string.IsNullOrEmpty(str3))
                {
                    this.aoqg.SelectedValue = str3;
                }
                else
                {
                    this.aoqg.SelectedIndex = -1;
                }
                if (!string.IsNullOrEmpty(str4))
                {
                    this.aoql.SelectedValue = str4;
                }
                else
                {
                    this.aoql.SelectedIndex = -1;
                }
            }
            if (this.aonk)
            {
                string str5 = "";
                if (this.aoqj.SelectedIndex != -1)
                {
                    str5 = this.aoqj.SelectedValue.ToString();
                }
                this.aoqj.DataSource = null;
                this.aoqj.DisplayMember = "Name";
                this.aoqj.ValueMember = "Code";
                this.aoob.Clear();
                this.aomb.Parameters["@pTableName"].Value = "Project";
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                this.aoms = this.aomb.ExecuteReader();
                while (this.aoms.Read())
                {
                    try
                    {
                        this.aoob.Add(new MiscTable((string) this.aoms[0], (string) this.aoms[1]));
                    }
                    catch
                    {
                    }
                }
                this.aoms.Close();
                FrmMain.ConnectionStd.Close();
                this.aoqj.DataSource = this.aoob;
                this.aonk = false;
                if (!string.IsNullOrEmpty(str5))
                {
                    this.aoqj.SelectedValue = str5;
                }
                else
                {
                    this.aoqj.SelectedIndex = -1;
                }
            }
            if (this.aonl)
            {
                string str6 = "";
                if (this.aoqh.SelectedIndex != -1)
                {
                    str6 = this.aoqh.SelectedValue.ToString();
                }
                this.aoqh.DataSource = null;
                this.aoqh.DisplayMember = "Name";
                this.aoqh.ValueMember = "Code";
                this.aonz.Clear();
                this.aomb.Parameters["@pTableName"].Value = "Salesman";
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                this.aoms = this.aomb.ExecuteReader();
                while (this.aoms.Read())
                {
                    try
                    {
                        this.aonz.Add(new MiscTable((string) this.aoms[0], (string) this.aoms[1]));
                    }
                    catch
                    {
                    }
                }
                this.aoms.Close();
                FrmMain.ConnectionStd.Close();
                this.aoqh.DataSource = this.aonz;
                this.aonl = false;
                if (!string.IsNullOrEmpty(str6))
                {
                    this.aoqh.SelectedValue = str6;
                }
                else
                {
                    this.aoqh.SelectedIndex = -1;
                }
            }
            if (this.aono)
            {
                string str7 = "";
                if (this.aorf.SelectedIndex != -1)
                {
                    str7 = this.aorf.SelectedValue.ToString();
                }
                this.aorf.DataSource = null;
                this.aorf.DisplayMember = "Name";
                this.aorf.ValueMember = "Code";
                this.aooe.Clear();
                FrmMain.SetComboBoxData("SELECT * FROM CustType", this.aooe);
                this.aorf.DataSource = this.aooe;
                this.aono = false;
                if (!string.IsNullOrEmpty(str7))
                {
                    this.aorf.SelectedValue = str7;
                }
                else
                {
                    this.aorf.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Clears the image and enters edit mode if the form is not already adding or editing. This
        /// path does not set aonq.
        /// </summary>
        private void ClearPicture_Click(object sender, EventArgs e)
        {
            this.aovs.Image = null;
            if (!(this.bIsAdding || this.bIsEditing))
            {
                this.StartEdit();
            }
        }

        private void CustomerGrid_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is in screen coordinates, so it is converted to the grid
            // control's client coordinates before the hit test.
            GridHitInfo info = this.aowf.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            // Only data rows have a handle of zero or more, so clicks on group rows or empty space
            // do not change the record. aoyp is selected in every case.
            if (info.RowHandle >= 0)
            {
                DataRow dataRow = this.aowf.GetDataRow(info.RowHandle);
                this.aool.SelectedIndex = 0;
                // The clicked row's Code is looked up in dvCustomer. A result of -1 means the code
                // was not found, and the current position is kept.
                int recordPosition = FrmMain.GetRecordPosition(this.dvCustomer, "Code", dataRow["Code"].ToString());
                if (recordPosition != -1)
                {
                    this.BindingContext[this.dvCustomer].Position = recordPosition;
                }
            }
            this.aoyp.Select();
        }

        private void PastePicture_Click(object sender, EventArgs e)
        {
            this.PastePictureFromClipboard();
            if (!(this.bIsAdding || this.bIsEditing))
            {
                this.StartEdit();
            }
        }

        private void PastePictureFromClipboard()
        {
            this.aonq = true;
            IDataObject dataObject = Clipboard.GetDataObject();
            // Only bitmap clipboard data is used. Any other content leaves the picture unchanged,
            // but aonq has already been set.
            if (dataObject.GetDataPresent(DataFormats.Bitmap))
            {
                this.objGeneralPurpose.SaveJpeg((Bitmap) dataObject.GetData(DataFormats.Bitmap), this.aovs);
            }
        }

        private void LoadPictureButton_Click(object sender, EventArgs e)
        {
            this.LoadPictureFromFile();
        }

        private void RemovePicture_Click(object sender, EventArgs e)
        {
            this.aonq = true;
            this.aovs.Image = null;
            if (!(this.bIsAdding || this.bIsEditing))
            {
                this.StartEdit();
            }
        }

        private void ComboBox_Leave(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox) sender;
            // FindStringExact ignores case, so the typed text "alpha" matches an existing item
            // "Alpha" and is not added again.
            int index = box.FindStringExact(box.Text);
            if (index == -1)
            {
                box.Items.Add(box.Text);
            }
        }

        /// <summary>
        /// Emptying aovt raises FilterText_TextChanged, which then clears aomx's ActiveFilter.
        /// </summary>
        private void ClearFilter_Click(object sender, EventArgs e)
        {
            this.aovt.Text = "";
        }

        private void FilterText_TextChanged(object sender, EventArgs e)
        {
            this.aomx.ActiveFilter = this.aovt.Text;
        }

        private void CodeButton_Click(object sender, EventArgs e)
        {
            this.ShowCodePopup();
        }

        private void ShowCodePopup()
        {
            if (!this.bIsAdding)
            {
                // The typed text is passed to the popup and the box shows the stored code again.
                // In bIsAdding mode the popup never opens.
                string featureName = this.aoyp.Text;
                this.aoyp.Text = this.aonw;
                this.UpdateForm();
                FrmMain.PopupDataGridShow(this.aomt.eg, this.aomu, this.aoyp, featureName, "Code", "Name");
            }
        }

        private void PopupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            // Key value 13 and 0x72 both select the focused popup row. 0x73 and 0x75 close the
            // popup without selecting and return focus to aoyp.
            if (keyValue == 13)
            {
                this.SelectPopupRow();
                return;
            }
            switch (keyValue)
            {
                case 0x72:
                    this.SelectPopupRow();
                    break;

                case 0x73:
                    this.aomu.Close();
                    this.aoyp.Focus();
                    break;

                case 0x75:
                    this.aomu.Close();
                    this.aoyp.Focus();
                    break;
            }
        }

        private void PopupGrid_DoubleClick(object sender, EventArgs e)
        {
            this.SelectPopupRow();
        }

        private void SelectPopupRow()
        {
            // A focused group row has no Code cell, and a list that shows no row no cell at all, so
            // only the popup is closed.
            bool flag = this.aomt.eg.IsGroupRow(this.aomt.eg.FocusedRowHandle);
            if (!flag && this.aomt.eg.GetFocusedRowCellValue(this.aomt.ee) != null)
            {
                int recordPosition = FrmMain.GetRecordPosition(this.dvCustomer, "Code", this.aomt.eg.GetFocusedRowCellValue(this.aomt.ee).ToString());
                if (recordPosition != -1)
                {
                    this.BindingContext[this.dvCustomer].Position = recordPosition;
                }
            }
            // The popup is closed and focus returns to the code box whether or not a record was
            // found.
            this.aomu.Close();
            this.aoyp.Focus();
        }

        private void Code_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Enter)
            {
                // Enter moves focus to the next control. Leaving aoyp lets Code_Validating run for
                // the typed text.
                this.ProcessTabKey(true);
            }
            else if ((e.KeyValue == 0x73) || (e.KeyValue == 40))
            {
                // The popup is offered only when dvCustomer has rows to list.
                if (this.dvCustomer.Count > 0)
                {
                    this.ShowCodePopup();
                }
            }
        }

        private void Code_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.bIsAdding)
            {
                char keyChar = e.KeyChar;
                // In bIsAdding mode, once a code has been assigned (assignedCode is not empty), every key
                // except Enter is refused, so the assigned code cannot be edited.
                if (!string.IsNullOrEmpty(this.assignedCode) && (keyChar != '\r'))
                {
                    this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// When the code is free, it is written into the current row only if no code has been
        /// assigned yet. Either way the method returns true. A taken code returns false after
        /// showing Existing_Code.
        /// </summary>
        private bool ValidateCode()
        {
            string str = this.aoyp.Text.Trim();
            // CheckExisting returning true means the code is taken. The user is sent back to the
            // box and assignedCode is cleared, so the next attempt can assign again.
            if (!this.objGeneralPurpose.CheckExisting(0x1f, str))
            {
                if (string.IsNullOrEmpty(this.assignedCode))
                {
                    this.assignedCode = this.aoyp.Text;
                    this.drvCustomer = (DataRowView) this.BindingContext[this.dvCustomer].Current;
                    this.drvCustomer.BeginEdit();
                    this.drvCustomer["Code"] = this.aoyp.Text;
                    this.drvCustomer.EndEdit();
                    this.objGeneralPurpose.SaveLastNumber("Customer", this.aoyp.Text);
                }
                return true;
            }
            this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.aoyp.Select();
            this.assignedCode = string.Empty;
            return false;
        }

        /// <summary>
        /// Runs from Code_Validating while a new record is being added. It checks the trimmed code
        /// and, if the code is free, writes it into the new row once.
        /// </summary>
        private void AssignNewCode()
        {
            string str = this.aoyp.Text.Trim();
            if (!string.IsNullOrEmpty(str))
            {
                bool flag = false;
                // Codes longer than 15 characters are cut, and the box shows the cut value. An
                // 18-character entry keeps its first 15 characters, and those are checked and
                // stored.
                if (str.Length > 15)
                {
                    str = str.Substring(0, 15);
                    this.aoyp.Text = str;
                }
                flag = this.objGeneralPurpose.CheckExisting(0x1f, str);
                if (!flag)
                {
                    // A code is written into the current row only once per new record. After assignedCode
                    // is set, later validations leave the row unchanged.
                    if (string.IsNullOrEmpty(this.assignedCode))
                    {
                        this.assignedCode = str;
                        this.drvCustomer = (DataRowView) this.BindingContext[this.dvCustomer].Current;
                        this.drvCustomer.BeginEdit();
                        this.drvCustomer["Code"] = str;
                        this.drvCustomer.EndEdit();
                        // aonw holds the new code. Code_Validating and ShowCodePopup put it back
                        // into aoyp whenever the typed text is used only for a lookup.
                        this.aonw = this.assignedCode;
                        this.objGeneralPurpose.SaveLastNumber("Customer", str);
                        // bInAddNew stops Code_Validating from calling this method again for the
                        // same record. The two checkboxes take their defaults from
                        // FrmMain.pbIsDebtor and FrmMain.pbIsCreditor.
                        this.bInAddNew = true;
                        this.checkBox1.Checked = FrmMain.pbIsDebtor;
                        this.aoov.Checked = FrmMain.pbIsCreditor;
                    }
                }
                else
                {
                    this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    this.aoyp.Select();
                    this.assignedCode = string.Empty;
                    // On a duplicate code, the row at newRowPosition is removed and the mode flags are reset
                    // before RefreshColor runs with browseToolbarState.
                    this.BindingContext[this.dvCustomer].RemoveAt(this.newRowPosition);
                    this.bIsAdding = false;
                    this.bIsEditing = false;
                    this.aonc = false;
                    this.aong = false;
                    this.aonf = false;
                    this.RefreshColor(this.browseToolbarState);
                }
            }
            else
            {
                // An empty code leaves the form in adding mode, with focus back in the code box
                // and no row changed.
                this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_can_not_be_empty);
                this.aoyp.Select();
            }
        }

        private void Code_Validating(object sender, CancelEventArgs e)
        {
            // While bIsAdding is set and bInAddNew is not, leaving the code box assigns a new code.
            // Otherwise, unless aonp is set, the typed text is used to look up and jump to an
            // existing record.
            if (this.bIsAdding && !this.bInAddNew)
            {
                this.AssignNewCode();
            }
            else if (!(this.bIsAdding || this.aonp))
            {
                // Example: if the current position is 3 and the typed code is found at 7, the form
                // is updated and moves to 7. If the code is found at 3, or is not found (-1), the
                // box simply shows aonw again.
                int recordPosition = FrmMain.GetRecordPosition(this.dvCustomer, "Code", this.aoyp.Text);
                this.aoyp.Text = this.aonw;
                if ((recordPosition != this.BindingContext[this.dvCustomer].Position) && (recordPosition != -1))
                {
                    this.UpdateForm();
                    this.BindingContext[this.dvCustomer].Position = recordPosition;
                }
            }
        }
    }
}
