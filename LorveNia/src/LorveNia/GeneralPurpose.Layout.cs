/*
 * Saves and restores window, popup and splitter geometry through FrmMain.coConfig, lines up narrow
 * buttons and labels against editors, paints gradient backgrounds, sizes and positions legacy
 * DataGrid columns and overlays, and reads the database server clock. Stored values live under
 * keys of the form "Form.<name>.Size" (or ".Splitter") as comma-separated integers: SaveFormState
 * writes width,height,top,left,maxflag for GetFormState, SaveGridSize writes width,height for the
 * popup setters, and SaveCheckBox writes a single 1 or 0 for SetCheckBox. Because all of these
 * share the ".Size" key pattern, a form, grid and checkbox given the same name overwrite one
 * another's stored value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows;
using System.Data.Odbc;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class GeneralPurpose
    {
        /// <summary>
        /// Applies FrmMain.pfFont to each direct child of the panel and overwrites its Tag with its
        /// current bounds as "left*top*width*height", e.g. a control at (10,20) sized 100x25 gets
        /// "10*20*100*25".
        /// </summary>
        public void ControlsPanelSizeSave(Form _Form, SplitGroupPanel _Control, int iFormW, int iFormH)
        {
            foreach (Control control in _Control.Controls)
            {
                Control butControl = control;

                butControl.Font = FrmMain.pfFont;

                butControl.Tag = butControl.Left + "*" + butControl.Top + "*" + butControl.Width + "*" + butControl.Height;

                // Only GroupBox children are visited one level deeper; children of any other
                // container keep their old font and Tag.
                if (butControl is GroupBox)
                {
                    foreach (Control gb in butControl.Controls)
                    {
                        Control chkControl = gb;
                        chkControl.Font = FrmMain.pfFont;
                        chkControl.Tag = chkControl.Left + "*" + chkControl.Top + "*" + chkControl.Width + "*" + chkControl.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Restores size and position from "Form.&lt;Name&gt;.Size". With no stored value, or when
        /// maximised, the form fills its parent's client area less 10 pixels at (2,2), so
        /// _Form.Parent must not be null on those paths.
        /// </summary>
        public void GetFormState(System.Windows.Forms.Form _Form)
        {
            char[] delimiter = new char[] { ',' };

            string cKey = "Form." + _Form.Name + ".Size";

            string cPlacement = FrmMain.coConfig.GetValue(cKey);

            string[] SizePlacement = null;

            if (!string.IsNullOrEmpty(cPlacement))
            {
                SizePlacement = cPlacement.Split(delimiter);

                string cMax = "";
                // A value with fewer than five fields, such as the two written by SaveGridSize,
                // makes GetValue(4) throw IndexOutOfRangeException; it is swallowed and cMax stays
                // empty.
                try
                {
                    cMax = (string)SizePlacement.GetValue(4);
                }
                catch
                {

                }

                // The global pbIsMax flag overrides whatever flag was stored for this form.
                if ((FrmMain.pbIsMax == true) || (cMax == "1"))
                {
                    _Form.Width = _Form.Parent.ClientSize.Width - 10;
                    _Form.Height = _Form.Parent.ClientSize.Height - 10;
                    _Form.Top = 2;
                    _Form.Left = 2;
                }
                else
                {
                    // Fields 0-3 must be present and numeric or Int32.Parse throws. Example:
                    // "800,600,40,30," gives width 800, height 600, top 40, left 30, while
                    // "800,600,40,30,1" takes the maximised branch instead.
                    _Form.Width = Int32.Parse((string)SizePlacement.GetValue(0));
                    _Form.Height = Int32.Parse((string)SizePlacement.GetValue(1));
                    _Form.Top = Int32.Parse((string)SizePlacement.GetValue(2));
                    _Form.Left = Int32.Parse((string)SizePlacement.GetValue(3));
                }
            }
            else
            {
                _Form.Width = _Form.Parent.ClientSize.Width - 10;
                _Form.Height = _Form.Parent.ClientSize.Height - 10;
                _Form.Top = 2;
                _Form.Left = 2;
            }
        }

        /// <summary>
        /// Writes width,height,top,left and a fifth field that is "1" when maximised and empty
        /// otherwise, leaving a trailing comma that GetFormState reads back as "". Minimised forms
        /// are skipped so their minimised bounds are never stored.
        /// </summary>
        public void SaveFormState(System.Windows.Forms.Form _Form, int _Width, int _Height)
        {
            string pIsMax = "";

            if (_Form.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            if (_Form.WindowState == FormWindowState.Maximized)
            {
                pIsMax = "1";
            }

            FrmMain.coConfig.SetValue("Form." + _Form.Name + ".Size",
                                        _Form.Width.ToString() + "," +
                                        _Form.Height.ToString() + "," +
                                        _Form.Top.ToString() + "," +
                                        _Form.Left.ToString() + "," + pIsMax);
        }

        /// <summary>
        /// Stores only width and height, which the popup setters below read back.
        /// </summary>
        public void SaveGridSize(string _Name, int _Width, int _Height)
        {
            FrmMain.coConfig.SetValue("Form." + _Name + ".Size", _Width.ToString() + "," + _Height.ToString());
        }

        /// <summary>
        /// Applies stored width and height to the popup with no range check; a non-numeric or
        /// missing field makes Int32.Parse throw.
        /// </summary>
        public void SetGridSize(string _Name, Popup _Popup)
        {
            char[] delimiter = new char[] { ',' };

            string cKey = "Form." + _Name + ".Size";

            string cPlacement = FrmMain.coConfig.GetValue(cKey);

            string[] SizePlacement = null;

            if (!string.IsNullOrEmpty(cPlacement))
            {
                SizePlacement = cPlacement.Split(delimiter);

                _Popup.Width = Int32.Parse((string)SizePlacement.GetValue(0));
                _Popup.Height = Int32.Parse((string)SizePlacement.GetValue(1));
            }
        }

        /// <summary>
        /// Sets the repository item's PopupFormSize from the stored pair, but leaves it unchanged
        /// when either value is zero or negative, e.g. "0,300" has no effect.
        /// </summary>
        public void SetCustomGridSize(string _Name, RepositoryItemCustomGridLookUpEdit _GridLookUp)
        {
            char[] delimiter = new char[] { ',' };

            string cKey = "Form." + _Name + ".Size";

            string cPlacement = FrmMain.coConfig.GetValue(cKey);

            string[] SizePlacement = null;

            if (!string.IsNullOrEmpty(cPlacement))
            {
                SizePlacement = cPlacement.Split(delimiter);

                int pWidht = Int32.Parse((string)SizePlacement.GetValue(0));
                int pHeight = Int32.Parse((string)SizePlacement.GetValue(1));

                // Both dimensions must be positive before a Size is built.
                if (pHeight <= 0) return;
                if (pWidht <= 0) return;

                _GridLookUp.PopupFormSize = new Size(pWidht, pHeight);
            }
        }

        /// <summary>
        /// Same as SetCustomGridSize but applies the size through the editor's Properties.
        /// </summary>
        public void SetCustomGridLookUpEditSize(string _Name, CustomGridLookUpEdit _GridLookUp)
        {
            char[] delimiter = new char[] { ',' };

            string cKey = "Form." + _Name + ".Size";

            string cPlacement = FrmMain.coConfig.GetValue(cKey);

            string[] SizePlacement = null;

            if (!string.IsNullOrEmpty(cPlacement))
            {
                SizePlacement = cPlacement.Split(delimiter);

                int pWidht = Int32.Parse((string)SizePlacement.GetValue(0));
                int pHeight = Int32.Parse((string)SizePlacement.GetValue(1));

                if (pHeight <= 0) return;
                if (pWidht <= 0) return;

                _GridLookUp.Properties.PopupFormSize = new Size(pWidht, pHeight);
            }
        }

        public void SetButtonLocation(Button _buttonS, ComboBox _comboBox1)
        {
            _buttonS.Height = _comboBox1.Height;
            _buttonS.Top = _comboBox1.Top;
            _comboBox1.Width = _comboBox1.Width + _buttonS.Width - 10;
            _buttonS.Left = _comboBox1.Left + _comboBox1.Width;
            _buttonS.Width = 10;
        }

        /// <summary>
        /// Same 10-pixel docking as SetButtonLocation, applied to a TextBox.
        /// </summary>
        public void SetButtonTextLocation(Button _buttonS, TextBox _TextBox1)
        {
            _buttonS.Height = _TextBox1.Height;
            _buttonS.Top = _TextBox1.Top;
            _TextBox1.Width = _TextBox1.Width + _buttonS.Width - 10;
            _buttonS.Left = _TextBox1.Left + _TextBox1.Width;
            _buttonS.Width = 10;
        }

        /// <summary>
        /// Docks a 3-pixel label to the text box's right edge, giving the text box the rest of the
        /// label's old width; the label width is reset only after it has been used.
        /// </summary>
        public void SetLabelTextLocation(Label _LabelS, TextBox _TextBox1)
        {
            _LabelS.Height = _TextBox1.Height;
            _LabelS.Top = _TextBox1.Top;
            _TextBox1.Width = _TextBox1.Width + _LabelS.Width - 3;
            _LabelS.Left = _TextBox1.Left + _TextBox1.Width;
            _LabelS.Width = 3;
        }

        /// <summary>
        /// Same 3-pixel docking for a ComboBox.
        /// </summary>
        public void SetLabelComboLocation(Label _LabelS, ComboBox _TextBox1)
        {
            _LabelS.Height = _TextBox1.Height;
            _LabelS.Top = _TextBox1.Top;
            _TextBox1.Width = _TextBox1.Width + _LabelS.Width - 3;
            _LabelS.Left = _TextBox1.Left + _TextBox1.Width;
            _LabelS.Width = 3;
        }

        /// <summary>
        /// Same 3-pixel docking for a DevExpress DateEdit.
        /// </summary>
        public void SetLabelDateEditLocation(Label _LabelS, DateEdit _TextBox1)
        {
            _LabelS.Height = _TextBox1.Height;
            _LabelS.Top = _TextBox1.Top;
            _TextBox1.Width = _TextBox1.Width + _LabelS.Width - 3;
            _LabelS.Left = _TextBox1.Left + _TextBox1.Width;
            _LabelS.Width = 3;
        }

        /// <summary>
        /// Stores the checked state as "1" or "0" under the name's ".Size" key.
        /// </summary>
        public void SaveCheckBox(string _Name, CheckBox _CheckBox)
        {
            if (_CheckBox.Checked == true)
            {
                FrmMain.coConfig.SetValue("Form." + _Name + ".Size", "1");
            }
            else
            {
                FrmMain.coConfig.SetValue("Form." + _Name + ".Size", "0");
            }
        }

        /// <summary>
        /// Restores the checked state from the first stored field; any number other than 1
        /// unchecks, a non-numeric value throws, and a missing key leaves the box as it is.
        /// </summary>
        public void SetCheckBox(string _Name, CheckBox _CheckBox)
        {
            char[] delimiter = new char[] { ',' };

            string cKey = "Form." + _Name + ".Size";

            string cPlacement = FrmMain.coConfig.GetValue(cKey);

            string[] SizePlacement = null;

            if (!string.IsNullOrEmpty(cPlacement))
            {
                SizePlacement = cPlacement.Split(delimiter);

                if (Int32.Parse((string)SizePlacement.GetValue(0)) == 1)
                {
                    _CheckBox.Checked = true;
                }
                else
                {
                    _CheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Reads two splitter positions from the ".Splitter" key, the first for _Splitter1 and the
        /// second for _Splitter2; both fields must be numeric.
        /// </summary>
        public void SetSplitterLocation(string _Name, DevExpress.XtraEditors.SplitContainerControl _Splitter1, DevExpress.XtraEditors.SplitContainerControl _Splitter2)
        {
            char[] delimiter = new char[] { ',' };

            string cKey = "Form." + _Name + ".Splitter";

            string cPlacement = FrmMain.coConfig.GetValue(cKey);

            string[] SizePlacement = null;

            if (!string.IsNullOrEmpty(cPlacement))
            {
                SizePlacement = cPlacement.Split(delimiter);

                _Splitter1.SplitterPosition = Int32.Parse((string)SizePlacement.GetValue(0));
                _Splitter2.SplitterPosition = Int32.Parse((string)SizePlacement.GetValue(1));
            }
        }

        /// <summary>
        /// Places the splitter 12 pixels below the given height, e.g. 200 gives position 212.
        /// </summary>
        public void SetSplitterLocationS(int _Height, DevExpress.XtraEditors.SplitContainerControl _Splitter1)
        {
            _Splitter1.SplitterPosition = _Height + 12;
        }

        /// <summary>
        /// Uses the localized text for the given word key, falling back to "Confirma!" when the
        /// lookup returns null or empty, and shows it left-aligned in red.
        /// </summary>
        public void SetConfirmLabel(Label label1)
        {
            string lConfim= FrmMain.GetWord("Confirmaqueelregistroeliminado");

            if (string.IsNullOrEmpty(lConfim))
            {
                label1.Text = "Confirma!";
            }
            else
            {
                label1.Text = lConfim;
            }

            label1.TextAlign = ContentAlignment.MiddleLeft;
            label1.ForeColor = Color.Red;
        }

        /// <summary>
        /// Fills the tab page with a vertical (90 degree) gradient from WhiteSmoke to
        /// FrmMain.pcSkillColor. Any exception is ignored, including a sender that is not a TabPage
        /// or a zero-sized client rectangle, which the brush constructor rejects.
        /// </summary>
        public void PaintTab(System.Object sender, PaintEventArgs pe)
        {
            // Create a linear gradient brush 

            try
            {
                System.Windows.Forms.TabPage TabPage = (System.Windows.Forms.TabPage)sender;

                // Clipping to the client rectangle limits painting to the page's own area.
                pe.Graphics.Clip = new Region(TabPage.ClientRectangle);

                System.Drawing.Drawing2D.LinearGradientBrush linGrBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                   TabPage.ClientRectangle, Color.WhiteSmoke, FrmMain.pcSkillColor, 90.0f);

                // Draw the linear gradient as a background. 
                pe.Graphics.FillRectangle(linGrBrush, TabPage.ClientRectangle);
                linGrBrush.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same gradient fill as PaintTab, for a sender that is a Form.
        /// </summary>
        public void PaintForm(System.Object sender, PaintEventArgs pe)
        {
            try
            {
                System.Windows.Forms.Form TabPage = (System.Windows.Forms.Form)sender;

                pe.Graphics.Clip = new Region(TabPage.ClientRectangle);

                System.Drawing.Drawing2D.LinearGradientBrush linGrBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                   TabPage.ClientRectangle, Color.WhiteSmoke, FrmMain.pcSkillColor, 90.0f);

                // Draw the linear gradient as a background. 
                pe.Graphics.FillRectangle(linGrBrush, TabPage.ClientRectangle);
                linGrBrush.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same gradient fill for a sender that is a DevExpress SplitGroupPanel.
        /// </summary>
        public void PaintSplitGroupPanel(System.Object sender, PaintEventArgs pe)
        {
            try
            {
                SplitGroupPanel Panel = (SplitGroupPanel)sender;

                pe.Graphics.Clip = new Region(Panel.ClientRectangle);

                System.Drawing.Drawing2D.LinearGradientBrush linGrBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                   Panel.ClientRectangle, Color.WhiteSmoke, FrmMain.pcSkillColor, 90.0f);

                // Draw the linear gradient as a background. 
                pe.Graphics.FillRectangle(linGrBrush, Panel.ClientRectangle);
                linGrBrush.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stretches the last column so the columns fill the grid. totalWidth is the client width
        /// less the vertical scrollbar and a border allowance of 6, 2 or 4 pixels; rowHeaderWidth
        /// accumulates the row header and every column but the last. numCols must be between 1 and
        /// the number of column styles.
        /// </summary>
        public void GridColumnWidth(DataGrid dataGrid1, DataGridTableStyle dataGridTableStyle1, int numCols, int numRecords)
        {
            int rowHeaderWidth = 0,
                bCHVisible = 0,
                captVisible = 0, rowsVisible;

            int totalWidth = 0;

            switch (dataGrid1.BorderStyle)
            {
                case BorderStyle.Fixed3D:
                    totalWidth = dataGrid1.ClientSize.Width -
                        SystemInformation.VerticalScrollBarWidth - 6;
                    break;
                case BorderStyle.None:
                    totalWidth = dataGrid1.ClientSize.Width -
                        SystemInformation.VerticalScrollBarWidth - 2;
                    break;
                case BorderStyle.FixedSingle:
                    totalWidth = dataGrid1.ClientSize.Width -
                        SystemInformation.VerticalScrollBarWidth - 4;
                    break;
            }

            if (dataGridTableStyle1.RowHeadersVisible == true)
                rowHeaderWidth = dataGridTableStyle1.RowHeaderWidth;
            if (dataGridTableStyle1.ColumnHeadersVisible == true)
                bCHVisible = dataGridTableStyle1.PreferredRowHeight;
            if (dataGrid1.CaptionVisible == true)
                captVisible = dataGrid1.PreferredRowHeight;

            // Estimates how many rows fit, taking each row as PreferredRowHeight + 2. Example:
            // height 300, caption 20, header 20, row height 18 gives (300-20-20-4)/20 = 12 with
            // integer division.
            rowsVisible = (dataGrid1.Height - captVisible -
                bCHVisible - 4) / (dataGridTableStyle1.PreferredRowHeight + 2);

            for (int Counter = 0; Counter < (numCols - 1); Counter++)
                rowHeaderWidth += dataGridTableStyle1.GridColumnStyles[Counter].Width;

            // With fewer records than visible rows no scrollbar shows, so its width is given back
            // to the last column. Example: total 477, other widths 290, scrollbar 17 gives 204;
            // otherwise 187, and only when the other columns leave room.
            if (numRecords < rowsVisible)
                dataGridTableStyle1.GridColumnStyles[numCols - 1].Width =
                    totalWidth - rowHeaderWidth +
                    SystemInformation.VerticalScrollBarWidth;
            else if (rowHeaderWidth < totalWidth)
                dataGridTableStyle1.GridColumnStyles[numCols - 1].Width =
                    totalWidth - rowHeaderWidth;
        }

        /// <summary>
        /// Gives every column the same width from the space left after border, scrollbar and row
        /// header. The division is integer, so leftover pixels go unused (437 over 3 columns gives
        /// 145 each), and numCols of 0 throws DivideByZeroException.
        /// </summary>
        public void GridColumnWidthEQ(DataGrid dataGrid1, DataGridTableStyle dataGridTableStyle1, int numCols, int numRecords)
        {
            int iExtra = 0, nWidth = 0, totalWidth = 0;

            switch (dataGrid1.BorderStyle)
            {
                case BorderStyle.Fixed3D:
                    totalWidth = dataGrid1.ClientSize.Width -
                        SystemInformation.VerticalScrollBarWidth - 6;
                    break;
                case BorderStyle.None:
                    totalWidth = dataGrid1.ClientSize.Width -
                        SystemInformation.VerticalScrollBarWidth - 2;
                    break;
                case BorderStyle.FixedSingle:
                    totalWidth = dataGrid1.ClientSize.Width -
                        SystemInformation.VerticalScrollBarWidth - 4;
                    break;
            }

            if (dataGridTableStyle1.RowHeadersVisible == true)
                totalWidth -= dataGridTableStyle1.RowHeaderWidth;

            if (dataGridTableStyle1.ColumnHeadersVisible == true)
                iExtra = dataGridTableStyle1.PreferredRowHeight;
            if (dataGrid1.CaptionVisible == true)
                nWidth = dataGrid1.PreferredRowHeight;

            int rowsVisible = (dataGrid1.Height - nWidth -
                iExtra - 4) / (dataGridTableStyle1.PreferredRowHeight + 2);
            // As in GridColumnWidth, the scrollbar's width is added back when all records fit.
            if (numRecords < rowsVisible)
                totalWidth += SystemInformation.VerticalScrollBarWidth;

            int colWidth = totalWidth / numCols;

            for (int Counter = 0; Counter < numCols; Counter++)
                dataGridTableStyle1.GridColumnStyles[Counter].Width = colWidth;
        }

        /// <summary>
        /// Places the list box just under the current cell. Grid position and cell bounds are added
        /// together, so the list box must share the grid's parent for the coordinates to match.
        /// </summary>
        public void GridLocationListBox(DataGrid dataGrid1, ListBox listBox1)
        {
            System.Drawing.Rectangle rect = dataGrid1.GetCurrentCellBounds();
            listBox1.Top = dataGrid1.Top + rect.Top + rect.Height;
            listBox1.Left = dataGrid1.Left + rect.Left;
        }

        /// <summary>
        /// Same placement as GridLocationListBox, for a second DataGrid.
        /// </summary>
        public void GridLocationGrid(DataGrid dataGrid1, DataGrid dataGrid2)
        {
            System.Drawing.Rectangle rect = dataGrid1.GetCurrentCellBounds();
            dataGrid2.Top = dataGrid1.Top + rect.Top + rect.Height;
            dataGrid2.Left = dataGrid1.Left + rect.Left;
        }

        /// <summary>
        /// Moves the current cell away and back. From row 0 it ends at row 1, column 0; otherwise
        /// it passes through column 1 and ends at column 0 of the same row. Any exception is
        /// ignored.
        /// </summary>
        public void GridReLocation(DataGrid dataGrid1)
        {
            try
            {
                DataGridCell cell = dataGrid1.CurrentCell;
                if (cell.RowNumber == 0)
                {
                    // move to next row
                    dataGrid1.CurrentCell = new DataGridCell(0, 0);
                    dataGrid1.CurrentCell = new DataGridCell(1, 0);
                }
                else
                {
                    dataGrid1.CurrentCell = new DataGridCell(dataGrid1.CurrentCell.RowNumber, 1);
                    dataGrid1.CurrentCell = new DataGridCell(dataGrid1.CurrentCell.RowNumber, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the current row's selection, then hit-tests the mouse point, which must be in
        /// grid coordinates; a hit on a cell makes it current and selects its row. Exceptions are
        /// ignored.
        /// </summary>
        public void GridSelected(DataGrid dataGrid1, MouseEventArgs e)
        {
            try
            {
                DataGrid dg = dataGrid1;
                for (int i = 0; i < 1; i++)
                    dg.UnSelect(dataGrid1.CurrentRowIndex);

                int x = e.X;
                int y = e.Y;
                Point pt = new Point(x, y);
                DataGrid.HitTestInfo hti = dataGrid1.HitTest(pt);
                if (hti.Type == DataGrid.HitTestType.Cell)
                {
                    dataGrid1.CurrentCell = new DataGridCell(hti.Row, hti.Column);
                    dataGrid1.Select(hti.Row);
                }
            }
            catch { }
        }

        /// <summary>
        /// Toggles a boolean cell under the mouse and returns true, or returns false for any other
        /// hit. The grid needs at least one TableStyle, the type test matches DataGridBoolColumn
        /// exactly so subclasses are not toggled, and a DBNull cell makes the bool cast throw.
        /// </summary>
        public bool GridCheckBox(DataGrid dataGrid1, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            Point pt = new Point(x, y);
            DataGrid.HitTestInfo hti = dataGrid1.HitTest(pt);
            if (hti.Type == DataGrid.HitTestType.Cell)
            {
                // get the TableStyle for this instance of the grid
                DataGridTableStyle ts = (dataGrid1.TableStyles)[0];

                DataGridColumnStyle colStyle = ts.GridColumnStyles[hti.Column];

                if (colStyle.GetType() == typeof(DataGridBoolColumn))
                {
                    dataGrid1[hti.Row, hti.Column] = !((bool)dataGrid1[hti.Row, hti.Column]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the database server's current time through the shared ODBC command. piDatabase 1
        /// uses getDate(); every other value uses NOW().
        /// </summary>
        public DateTime GetTimeStamp()
        {
            DateTime vpdDate = DateTime.Now;
            if (FrmMain.piDatabase == 1)
            {
                odbcCommand.CommandText = "SELECT getDate();";
            }
            else
            {
                odbcCommand.CommandText = "SELECT NOW();";
            }

            // The shared connection is opened only when closed, but it is always closed
            // afterwards, even if it was already open on entry.
            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd1.Open();
            }

            odbcCommand.Connection = FrmMain.ConnectionStd1;
            // A null scalar makes ToString throw; an unparseable result makes TryParse set vpdDate
            // to DateTime.MinValue, replacing the DateTime.Now default.
            DateTime.TryParse(odbcCommand.ExecuteScalar().ToString(), out vpdDate);

            FrmMain.ConnectionStd1.Close();

            return vpdDate;
        }
    }
}
