/*
 * Displays each cell of a Windows Forms DataGrid column as blue underlined link text. The stored
 * value holds a display name and a link string separated by '#' characters, as in "name#link#".
 * Paint draws only the name part from GetText. Edit places a shared read-only TextboxPlus over the
 * active cell, fills it with the name, and shows the link part from GetText1 as its tooltip. A
 * left mouse-up on that box raises MouseUp and then OnClick with the link string. When the column
 * is writable, the box's context menu opens a Form2 dialog to change either part, and the result
 * is written straight back to the row remembered by the last Edit, so Edit must run before any
 * menu action.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataGridNetPlus.ColumnStyles
{

    /// <summary>
    /// Hosts a single TextboxPlus shared by all rows of the column; the row it currently stands for
    /// is the one held in _RowNum and _Datasource.
    /// </summary>
    public class DataGridLinkLabelColumn : System.Windows.Forms.DataGridColumnStyle
    {

        /// <summary>
        /// Handlers receive the TextboxPlus as sender together with the original mouse arguments,
        /// passed through unchanged by Text_MouseUp.
        /// </summary>
        public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);
        /// <summary>
        /// The Synchronized accessors lock on this column instance while combining or removing
        /// delegates, so concurrent subscriptions do not overwrite each other.
        /// </summary>
        public event MouseUpEventHandler MouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                MouseUpEvent = (MouseUpEventHandler)System.Delegate.Combine(MouseUpEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                MouseUpEvent = (MouseUpEventHandler)System.Delegate.Remove(MouseUpEvent, value);
            }
        }

        /// <summary>
        /// LinkText carries the link part of the active cell, the text between the first and second
        /// '#', as cached by the last Edit or link-string dialog.
        /// </summary>
        public delegate void OnClickEventHandler(object sender, string LinkText);
        public event OnClickEventHandler OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnClickEvent = (OnClickEventHandler)System.Delegate.Combine(OnClickEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnClickEvent = (OnClickEventHandler)System.Delegate.Remove(OnClickEvent, value);
            }
        }

        // Declare required variables
        private int xMargin = 0;
        /// <summary>
        /// Both margins are zero, so the offsets and shrinks applied to the overlay, the minimum
        /// height and the preferred size have no effect until these values change.
        /// </summary>
        private int yMargin = 0;

        private TextboxPlus __Textbox;

        /// <summary>
        /// The setter moves the tMouseUp subscription from the old box to the new one, so replacing
        /// the box never leaves Text_MouseUp attached twice or attached to a discarded control.
        /// </summary>
        private TextboxPlus _Textbox
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __Textbox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                TextboxPlus.tMouseUpEventHandler eventHandler = this.Text_MouseUp;
                if (__Textbox != null)
                {
                    __Textbox.tMouseUp -= eventHandler;
                }
                __Textbox = value;
                if (__Textbox != null)
                {
                    __Textbox.tMouseUp += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ContextMenu __ContextMenu;

        private System.Windows.Forms.ContextMenu _ContextMenu
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __ContextMenu;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __ContextMenu = value;
            }
        }

        private System.Windows.Forms.MenuItem __MenuItem1;

        /// <summary>
        /// As with _Textbox, the setter re-points the Click subscription so this item always routes
        /// to MenuItem1_Click and the name editor.
        /// </summary>
        private System.Windows.Forms.MenuItem _MenuItem1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __MenuItem1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.MenuItem1_Click;
                if (__MenuItem1 != null)
                {
                    __MenuItem1.Click -= eventHandler;
                }
                __MenuItem1 = value;
                if (__MenuItem1 != null)
                {
                    __MenuItem1.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.MenuItem __MenuItem2;

        /// <summary>
        /// The setter re-points the Click subscription so this item always routes to
        /// MenuItem2_Click and the link-string editor.
        /// </summary>
        private System.Windows.Forms.MenuItem _MenuItem2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __MenuItem2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.MenuItem2_Click;
                if (__MenuItem2 != null)
                {
                    __MenuItem2.Click -= eventHandler;
                }
                __MenuItem2 = value;
                if (__MenuItem2 != null)
                {
                    __MenuItem2.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Despite the names these hold colors, not brushes: the grid's selection colors captured
        /// on the first Edit and used as the overlay's colors from then on.
        /// </summary>
        private System.Drawing.Color _BackBrush;
        private System.Drawing.Color _ForeBrush;
        private System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// Text restored into the overlay by RollBack when an edit is aborted; captured in Edit.
        /// </summary>
        private string OldValue = string.Empty;



        /// <summary>
        /// Name and link parts of the cell being edited, cached by Edit and updated by the dialogs;
        /// OnClick reports _LinkString.
        /// </summary>
        private string _LinkString = string.Empty;
        private string _LinkName = string.Empty;
        /// <summary>
        /// Row and source of the last Edit call; the dialogs write the recombined value to this
        /// row, so they depend on Edit having run first.
        /// </summary>
        private int _RowNum = 0;
        private System.Windows.Forms.CurrencyManager _Datasource;
        /// <summary>
        /// Captions for the dialog buttons, applied each time a dialog opens.
        /// </summary>
        private string _OKButtonText = "OK";
        private string _CancelButtonText = "Cancel";

        /// <summary>
        /// Menu captions are copied onto the menu items only on the first writable Edit, while the
        /// dialog titles read them every time a dialog opens.
        /// </summary>
        private string _MenuItemText1 = "Edit Link Name";
        private string _MenuItemText2 = "Edit Link string";
        private System.Drawing.Rectangle _Rectangle;

        /// <summary>
        /// Builds the two-item context menu, the hidden overlay and the tooltip; the menu is
        /// attached to the overlay later, on the first Edit of a writable column.
        /// </summary>
        public DataGridLinkLabelColumn()
        {
            _ContextMenu = new System.Windows.Forms.ContextMenu();
            _MenuItem1 = new System.Windows.Forms.MenuItem();
            _MenuItem2 = new System.Windows.Forms.MenuItem();
            ToolTip1 = new System.Windows.Forms.ToolTip();

            _ContextMenu.MenuItems.Clear();
            _ContextMenu.MenuItems.Add(_MenuItem1);
            _ContextMenu.MenuItems.Add(_MenuItem2);

            _Textbox = new TextboxPlus();
            _Textbox.Visible = false;
            this.CreateToolTip();
        }

        /// <summary>
        /// Setting this after the first writable Edit changes the name dialog's title but not the
        /// menu caption, which Edit copies only once.
        /// </summary>
        public string EditLinkNameText
        {
            [DebuggerNonUserCode()]
            get
            {
                return _MenuItemText1;
            }
            [DebuggerNonUserCode()]
            set
            {
                _MenuItemText1 = value;
            }
        }

        /// <summary>
        /// Same timing as EditLinkNameText: later changes reach the link dialog's title but not the
        /// menu caption.
        /// </summary>
        public string EditLinkStringText
        {
            [DebuggerNonUserCode()]
            get
            {
                return _MenuItemText2;
            }
            [DebuggerNonUserCode()]
            set
            {
                _MenuItemText2 = value;
            }
        }

        public string OKButtonText
        {
            [DebuggerNonUserCode()]
            get
            {
                return _OKButtonText;
            }
            [DebuggerNonUserCode()]
            set
            {
                _OKButtonText = value;
            }
        }

        public string CancelButtonText
        {
            [DebuggerNonUserCode()]
            get
            {
                return _CancelButtonText;
            }
            [DebuggerNonUserCode()]
            set
            {
                _CancelButtonText = value;
            }
        }
        #region Function for handle mesage
        /// <summary>
        /// Restores the overlay text, hides the overlay and ends the edit; the cell value itself is
        /// untouched here, because the dialogs write to the data source directly.
        /// </summary>
        protected override void Abort(int RowNum)
        {
            this.RollBack();
            this.HideTextBox();
            this.EndEdit();
        }

        /// <summary>
        /// Always reports success. Nothing is written here, since name and link changes reach the
        /// data source immediately from the dialogs; EndEdit and its repaint run only when IsInEdit
        /// is set.
        /// </summary>
        protected override bool Commit(System.Windows.Forms.CurrencyManager DataSource, int RowNum)
        {
            this.HideTextBox();
            if (!IsInEdit)
            {
                return true;
            }
            this.EndEdit();
            return true;
        }

        /// <summary>
        /// Hides the overlay without moving focus, unlike HideTextBox.
        /// </summary>
        protected override void ConcedeFocus()
        {
            _Textbox.Visible = false;
        }

        protected override void Edit(System.Windows.Forms.CurrencyManager Source, int Rownum, System.Drawing.Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
        {

            // Underlined font at the grid's font size, matching the look that PaintText draws.
            System.Drawing.Font fontt = new System.Drawing.Font(DataGridTableStyle.DataGrid.Font.ToString(), DataGridTableStyle.DataGrid.Font.Size, System.Drawing.FontStyle.Underline);
            System.Drawing.Rectangle OriginalBounds = Bounds;
            // The selection colors are cached on the first Edit only, so later changes to the
            // table style's selection colors do not reach the overlay.
            if (!IsInit)
            {
                IsInit = true;
                _BackBrush = DataGridTableStyle.SelectionBackColor;
                _ForeBrush = DataGridTableStyle.SelectionForeColor;
            }
            _Textbox.Text = string.Empty;
            // The menu is attached once, and only if the column is writable at that moment;
            // without it neither dialog can be opened from the overlay.
            if (!this.ReadOnly & !IsSetMenu)
            {
                _Textbox.ContextMenu = _ContextMenu;
                _ContextMenu.MenuItems[0].Text = _MenuItemText1;
                _ContextMenu.MenuItems[1].Text = _MenuItemText2;
                IsSetMenu = true;
            }
            _Rectangle = Bounds;
            _Datasource = Source;
            this.OldValue = _Textbox.Text;
            // Both parts come from the same cell value: for "Docs#page1#" the link is "page1" and
            // the name is "Docs".
            _LinkString = this.GetText1(this.GetColumnValueAtRow(Source, Rownum));
            _LinkName = this.GetText(this.GetColumnValueAtRow(Source, Rownum));
            _RowNum = Rownum;
            // Margins are applied only when the cell is visible; a hidden cell leaves the overlay
            // hidden at the unmodified bounds.
            if (CellIsVisible)
            {
                Bounds.Offset(xMargin, yMargin);
                Bounds.Width -= (xMargin * 2);
                Bounds.Height -= yMargin;
                _Textbox.Bounds = Bounds;
                _Textbox.Visible = true;
            }
            else
            {
                _Textbox.Bounds = OriginalBounds;
                _Textbox.Visible = false;
            }
            _Textbox.Font = fontt;
            _Textbox.ForeColor = _ForeBrush;
            _Textbox.BackColor = _BackBrush;
            _Textbox.Text = _LinkName;
            // The tooltip reveals the link part while the overlay shows the name.
            ToolTip1.SetToolTip(_Textbox, _LinkString);
            _Textbox.RightToLeft = DataGridTableStyle.DataGrid.RightToLeft;
            // The cell underneath is repainted only when the overlay is actually shown.
            if ((_Textbox.Visible))
            {
                DataGridTableStyle.DataGrid.Invalidate(OriginalBounds);
            }
        }


        /// <summary>
        /// With yMargin at zero this is just the overlay's PreferredHeight.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            return _Textbox.PreferredHeight + yMargin;
        }

        /// <summary>
        /// Counts matches of the searched sequence from index 1 onward, plus one for the final
        /// failed search, then multiplies by the minimum height; a value with no match gets one
        /// line's height.
        /// </summary>
        protected override int GetPreferredHeight(System.Drawing.Graphics g, object Value)
        {
            int i = 0;
            int startPosition = 0;
            string textString = this.GetText(Value);
            while (i != -1)
            {
                i = textString.IndexOf("r\\n", i + 1);
                startPosition += 1;

            }
            return startPosition * this.GetMinimumHeight();
        }

        /// <summary>
        /// Measures the name part in the grid font and rounds up, then adds the margins and one
        /// pixel for a solid grid line: a 80.3 by 15.2 measurement becomes 82 by 16 with solid
        /// lines.
        /// </summary>
        protected override System.Drawing.Size GetPreferredSize(System.Drawing.Graphics g, object Value)
        {
            System.Drawing.Size sizeee = System.Drawing.Size.Ceiling(g.MeasureString(this.GetText(Value), DataGridTableStyle.DataGrid.Font));
            sizeee.Width += (xMargin * 2 + DataGridTableGridLineWidth);
            sizeee.Height += yMargin;
            return sizeee;
        }

        /// <summary>
        /// Delegates to the five-argument overload with AlignToRight set to false.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum)
        {
            this.Paint(g, Bounds, Source, RowNum, false);
        }

        /// <summary>
        /// Sets the row-state fields that the four-argument PaintText reads, so these assignments
        /// must come before the call. Even row numbers count as alternating, so row 0 gets
        /// BackColor and row 1 gets AlternatingBackColor.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, bool AlignToRight)
        {
            string text = this.GetText(this.GetColumnValueAtRow(Source, RowNum));
            IsAlternatingRow = (RowNum % 2 == 0);
            IsSelectedRow = DataGridTableStyle.DataGrid.IsSelected(RowNum);
            this.PaintText(g, Bounds, text, AlignToRight);

        }

        /// <summary>
        /// Draws with a caller-chosen background brush but does not refresh IsSelectedRow, so the
        /// text color follows whichever row the last Paint call marked.
        /// </summary>
        protected void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
        {
            string text = this.GetText(this.GetColumnValueAtRow(Source, RowNum));
            this.PaintText(g, Bounds, text, BackBrush, ForeBrush, AlignToRight);
        }

        /// <summary>
        /// Moves the shared overlay into the new grid's Controls. It is removed from a different
        /// previous parent, then added to Value unless the column is being detached with null.
        /// </summary>
        protected override void SetDataGridInColumn(System.Windows.Forms.DataGrid Value)
        {
            base.SetDataGridInColumn(Value);
            if (!(((_Textbox.Parent == Value) || (_Textbox.Parent == null))))
            {
                _Textbox.Parent.Controls.Remove(_Textbox);
            }
            if (!(Value == null))
            {
                Value.Controls.Add(_Textbox);
            }
        }
        /// <summary>
        /// Shows the name part of the row, replaced by InstantText whenever the grid supplies one.
        /// </summary>
        protected override void UpdateUI(System.Windows.Forms.CurrencyManager Source, int RowNum, string InstantText)
        {
            _Textbox.Text = this.GetText(this.GetColumnValueAtRow(Source, RowNum));
            if (!(InstantText == null))
            {
                _Textbox.Text = InstantText;
            }
        }
        #endregion
        /// <summary>
        /// One pixel for solid grid lines and zero otherwise; used by GetPreferredSize.
        /// </summary>
        private int DataGridTableGridLineWidth
        {
            get
            {
                if ((DataGridTableStyle.GridLineStyle == System.Windows.Forms.DataGridLineStyle.Solid))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Clears the edit flag and repaints the column.
        /// </summary>
        private void EndEdit()
        {
            IsInEdit = false;
            this.Invalidate();
        }

        /// <summary>
        /// Returns the name part, which is everything before the first '#'. InStr is 1-based and
        /// returns 0 when the character is absent. DBNull gives NullText and null gives an empty
        /// string.
        /// </summary>
        private string GetText(object Value)
        {
            if ((Value == System.DBNull.Value))
            {
                return this.NullText;
            }
            string value_Renamed = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Value);
            int iendpo = Microsoft.VisualBasic.Strings.InStr(1, value_Renamed, "#", Microsoft.VisualBasic.CompareMethod.Text);
            // With no '#' the whole string is the name: for "Docs", iendpo becomes 5 and Mid takes
            // 4 characters.
            if (iendpo == 0)
            {
                iendpo = Microsoft.VisualBasic.Strings.Len(value_Renamed) + 1;
            }
            if (!(Value == null))
            {
                // For "Docs#page1#", InStr returns 5, so Mid takes characters 1 to 4, giving
                // "Docs".
                return Microsoft.VisualBasic.Strings.Mid(value_Renamed, 1, iendpo - 1);
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the link part: the text after the first '#' up to the second '#' or the end of
        /// the string.
        /// </summary>
        private string GetText1(object Value)
        {
            if ((Value == System.DBNull.Value))
            {
                return this.NullText;
            }
            string value_Renamed = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Value);
            int istartpos = Microsoft.VisualBasic.Strings.InStr(1, value_Renamed, "#", Microsoft.VisualBasic.CompareMethod.Text);
            // Searching from istartpos + 1 skips the first '#'. For "Docs#page1#", istartpos is 5
            // and iendpos is 11, so Mid takes 5 characters from position 6, giving "page1".
            int iendpos = Microsoft.VisualBasic.Strings.InStr(istartpos + 1, value_Renamed, "#", Microsoft.VisualBasic.CompareMethod.Text);
            // Without a closing '#', as in "Docs#page1", iendpos falls back to Len + 1, which is
            // 11, with the same result. With no '#' at all, istartpos is 0 and Mid returns the
            // whole string, so name and link are the same text.
            if (iendpos == 0)
            {
                iendpos = Microsoft.VisualBasic.Strings.Len(value_Renamed) + 1;
            }
            if (!(Value == null))
            {
                return Microsoft.VisualBasic.Strings.Mid(value_Renamed, istartpos + 1, iendpos - (istartpos + 1));
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Focus is handed back to the grid before hiding, so an invisible overlay is not left
        /// holding the focus.
        /// </summary>
        private void HideTextBox()
        {
            if ((_Textbox.Focused))
            {
                DataGridTableStyle.DataGrid.Focus();
            }
            _Textbox.Visible = false;
        }
        private void RollBack()
        {

            _Textbox.Text = this.OldValue;
        }
        /// <summary>
        /// Picks colors from the table style: selection colors for a selected row; otherwise the
        /// foreground color, with BackColor on even rows and AlternatingBackColor on odd ones.
        /// </summary>
        private void PaintText(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, string Text, bool AlignToRight)
        {

            System.Drawing.Brush backBrush = null;
            System.Drawing.Brush foreBrush = null;
            if (IsSelectedRow)
            {
                backBrush = new System.Drawing.SolidBrush(DataGridTableStyle.SelectionBackColor);
                foreBrush = new System.Drawing.SolidBrush(DataGridTableStyle.SelectionForeColor);
            }
            else
            {
                foreBrush = new System.Drawing.SolidBrush(DataGridTableStyle.ForeColor);
                if ((IsAlternatingRow))
                {
                    backBrush = new System.Drawing.SolidBrush(DataGridTableStyle.BackColor);
                }
                else
                {
                    backBrush = new System.Drawing.SolidBrush(DataGridTableStyle.AlternatingBackColor);
                }
            }
            this.PaintText(g, Bounds, Text, backBrush, foreBrush, AlignToRight);

        }
        /// <summary>
        /// Fills the cell with BackBrush, then draws the text underlined in blue, or in white on a
        /// selected row, without wrapping.
        /// </summary>
        private void PaintText(System.Drawing.Graphics g, System.Drawing.Rectangle TextBounds, string Text, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
        {

            System.Drawing.Rectangle Bounds = TextBounds;
            System.Drawing.RectangleF TextlayoutRectangle = TextBounds;
            System.Drawing.SolidBrush sBrush;
            System.Drawing.Font fontt;
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            fontt = new System.Drawing.Font(DataGridTableStyle.DataGrid.Font.ToString(), DataGridTableStyle.DataGrid.Font.Size, System.Drawing.FontStyle.Underline);
            sBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
            if (IsSelectedRow)
            {
                sBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
            }
            // This flag is set before the alignment switch; NoWrap is OR-ed in afterwards, so the
            // right-to-left flag is kept.
            if (AlignToRight)
            {
                format.FormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
            }
            // Maps the column's horizontal alignment to the string format; any other value keeps
            // the default Near alignment.
            switch (Alignment)
            {
                case System.Windows.Forms.HorizontalAlignment.Left:
                    format.Alignment = System.Drawing.StringAlignment.Near;
                    break;
                case System.Windows.Forms.HorizontalAlignment.Right:
                    format.Alignment = System.Drawing.StringAlignment.Far;
                    break;
                case System.Windows.Forms.HorizontalAlignment.Center:
                    format.Alignment = System.Drawing.StringAlignment.Center;
                    break;
            }
            format.FormatFlags = format.FormatFlags | System.Drawing.StringFormatFlags.NoWrap;
            g.FillRectangle(BackBrush, Bounds);
            Bounds.Offset(0, yMargin);
            Bounds.Height -= yMargin;
            g.DrawString(Text, fontt, sBrush, TextlayoutRectangle, format);
            format.Dispose();
        }

        /// <summary>
        /// Delays are in milliseconds: the tip appears after half a second and stays for three
        /// seconds, and ShowAlways lets it appear even when the form is not active.
        /// </summary>
        private void CreateToolTip()
        {
            ToolTip1.AutoPopDelay = 3000;
            ToolTip1.InitialDelay = 500;
            ToolTip1.ReshowDelay = 500;
            ToolTip1.ShowAlways = true;
        }

        /// <summary>
        /// Runs only for left-button releases, because TextboxPlus filters on the button. MouseUp
        /// subscribers run before OnClick, which receives the cached link string rather than the
        /// box text.
        /// </summary>
        private void Text_MouseUp(object sender, MouseEventArgs e)
        {
            if ((MouseUpEvent != null))
            {
                MouseUpEvent(sender, e);
            }
            if ((OnClickEvent != null))
            {
                OnClickEvent(sender, _LinkString);
            }
        }
        private void MenuItem1_Click(object sender, System.EventArgs e)
        {
            this.EditLinkName();
        }

        private void MenuItem2_Click(object sender, System.EventArgs e)
        {
            this.EditLinkString();
        }

        /// <summary>
        /// Opens the dialog prefilled with the name. On OK the cell is rewritten as trimmed name,
        /// '#', link, '#', so " Docs " with link "page1" stores "Docs#page1#". The cached name and
        /// overlay keep the untrimmed input, and focus returns to the overlay whichever button
        /// closed the dialog.
        /// </summary>
        private void EditLinkName()
        {

            Form2 frmInput = new Form2();

            frmInput.TextBox1.Text = _LinkName;
            frmInput.Text = _MenuItemText1;
            frmInput.Button1.Text = _OKButtonText;
            frmInput.Button2.Text = _CancelButtonText;
            // Button1 gets no DialogResult from the designer; without this line, clicking it would
            // not close the modal dialog with an OK result.
            frmInput.Button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            frmInput.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            frmInput.ShowDialog();
            if ((frmInput.DialogResult == System.Windows.Forms.DialogResult.OK))
            {
                _LinkName = frmInput.TextBox1.Text;
                string newValue = Microsoft.VisualBasic.Strings.Trim(_LinkName) + "#" + _LinkString + "#";
                this.SetColumnValueAtRow(_Datasource, _RowNum, newValue);
                _Textbox.Text = _LinkName;
                frmInput.Dispose();
            }
            else
            {
                frmInput.Dispose();
            }
            _Textbox.Focus();
        }

        /// <summary>
        /// Same flow as EditLinkName, except both parts are trimmed in the stored value and the
        /// tooltip is refreshed instead of the overlay text.
        /// </summary>
        private void EditLinkString()
        {

            Form2 frmInput = new Form2();
            frmInput.TextBox1.Text = _LinkString;
            frmInput.Text = _MenuItemText2;
            frmInput.Button1.Text = _OKButtonText;
            frmInput.Button2.Text = _CancelButtonText;
            frmInput.Button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            frmInput.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            frmInput.ShowDialog();
            if ((frmInput.DialogResult == System.Windows.Forms.DialogResult.OK))
            {
                _LinkString = frmInput.TextBox1.Text;
                string newValue = Microsoft.VisualBasic.Strings.Trim(_LinkName) + "#" + Microsoft.VisualBasic.Strings.Trim(_LinkString) + "#";
                this.SetColumnValueAtRow(_Datasource, _RowNum, newValue);
                ToolTip1.SetToolTip(_Textbox, _LinkString);
                frmInput.Dispose();
            }
            else
            {
                frmInput.Dispose();
            }
            _Textbox.Focus();
        }
        /// <summary>
        /// Delegates behind the OnClick and MouseUp events; they stay null while no handler is
        /// attached, which Text_MouseUp checks.
        /// </summary>
        private OnClickEventHandler OnClickEvent;
        private MouseUpEventHandler MouseUpEvent;
        /// <summary>
        /// IsAlternatingRow and IsSelectedRow are written by Paint and read by PaintText for the
        /// row being drawn. IsSetMenu and IsInit make their setup in Edit run only once.
        /// </summary>
        private bool IsInEdit = false;
        private bool IsSetMenu = false;
        private bool IsInit = false;
        private bool IsAlternatingRow = false;
        private bool IsSelectedRow = false;
        /// <summary>
        /// A read-only, borderless text box with a hand cursor, used as the click target over the
        /// active cell; it forwards left-button releases through tMouseUp.
        /// </summary>
        private class TextboxPlus : System.Windows.Forms.TextBox
        {

            public delegate void tMouseUpEventHandler(object sender, System.Windows.Forms.MouseEventArgs e);
            public event tMouseUpEventHandler tMouseUp
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    tMouseUpEvent = (tMouseUpEventHandler)System.Delegate.Combine(tMouseUpEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    tMouseUpEvent = (tMouseUpEventHandler)System.Delegate.Remove(tMouseUpEvent, value);
                }
            }

            private bool InEditMode = true;
            private tMouseUpEventHandler tMouseUpEvent;

            public TextboxPlus()
            {
                this.MouseUp += this.TextboxPlus_MouseUp;
                InEditMode = true;
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.Cursor = System.Windows.Forms.Cursors.Hand;
                this.ReadOnly = true;
            }

            /// <summary>
            /// Records in InEditMode whether the key code in WParam is Back, Delete, Left or Right
            /// (false) or anything else (true), then passes the message on to the base handling
            /// unchanged.
            /// </summary>
            public override bool PreProcessMessage(ref System.Windows.Forms.Message msg)
            {
                System.IntPtr myIntPointer = msg.WParam;
                int KeyNum = myIntPointer.ToInt32();
                switch (KeyNum)
                {
                    case (int)System.Windows.Forms.Keys.Back:
                    case (int)System.Windows.Forms.Keys.Delete:
                    case (int)System.Windows.Forms.Keys.Left:
                    case (int)System.Windows.Forms.Keys.Right:
                        InEditMode = false;
                        break;
                    default:
                        InEditMode = true;
                        break;
                }
                return base.PreProcessMessage(ref msg);
            }


            /// <summary>
            /// Only left-button releases are forwarded; a right click is left to the attached
            /// context menu.
            /// </summary>
            private void TextboxPlus_MouseUp(object sender, MouseEventArgs e)
            {
                if ((e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    if ((tMouseUpEvent != null))
                    {
                        tMouseUpEvent(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Modal prompt with one text box and two buttons; Enter presses Button1 and Escape presses
        /// Button2, through AcceptButton and CancelButton.
        /// </summary>
        private class Form2 : System.Windows.Forms.Form
        {

            //Form overrides dispose to clean up the component list.
            [DebuggerNonUserCode()]
            protected override void Dispose(bool disposing)
            {
                // The null check matters because InitializeComponent never creates the components
                // container.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            public Form2()
            {
                InitializeComponent();
            }

            //Required by the Windows Form Designer
            private System.ComponentModel.IContainer components;

            private System.Windows.Forms.TextBox _TextBox1;

            /// <summary>
            /// The setter re-points the Enter subscription when the box is replaced, as
            /// InitializeComponent does during construction.
            /// </summary>
            internal virtual System.Windows.Forms.TextBox TextBox1
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                get
                {
                    return _TextBox1;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    EventHandler eventHandler = this.TextBox1_Enter;
                    if (_TextBox1 != null)
                    {
                        _TextBox1.Enter -= eventHandler;
                    }
                    _TextBox1 = value;
                    if (_TextBox1 != null)
                    {
                        _TextBox1.Enter += eventHandler;
                    }
                }
            }

            private System.Windows.Forms.Button _Button1;

            internal virtual System.Windows.Forms.Button Button1
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                get
                {
                    return _Button1;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    _Button1 = value;
                }
            }

            private System.Windows.Forms.Button _Button2;

            internal virtual System.Windows.Forms.Button Button2
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                get
                {
                    return _Button2;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    _Button2 = value;
                }
            }

            //NOTE: The following procedure is required by the Windows Form Designer
            //It can be modified using the Windows Form Designer.  
            //Do not modify it using the code editor.
            [DebuggerStepThrough()]
            private void InitializeComponent()
            {
                this.TextBox1 = new System.Windows.Forms.TextBox();
                this.Button1 = new System.Windows.Forms.Button();
                this.Button2 = new System.Windows.Forms.Button();
                this.SuspendLayout();
                //
                //TextBox1
                //
                this.TextBox1.Location = new System.Drawing.Point(8, 16);
                this.TextBox1.Name = "TextBox1";
                this.TextBox1.Size = new System.Drawing.Size(336, 22);
                this.TextBox1.TabIndex = 2;
                this.TextBox1.Text = "TextBox1";
                //
                //Button1
                //
                this.Button1.Location = new System.Drawing.Point(77, 56);
                this.Button1.Name = "Button1";
                this.Button1.Size = new System.Drawing.Size(88, 24);
                this.Button1.TabIndex = 3;
                this.Button1.Text = "OK";
                //
                //Button2
                //
                this.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Button2.Location = new System.Drawing.Point(189, 56);
                this.Button2.Name = "Button2";
                this.Button2.Size = new System.Drawing.Size(88, 24);
                this.Button2.TabIndex = 4;
                this.Button2.Text = "Cancel";
                //
                //Form2
                //
                this.AcceptButton = this.Button1;
                this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
                this.CancelButton = this.Button2;
                this.ClientSize = new System.Drawing.Size(354, 89);
                this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.Button2,
			this.Button1,
			this.TextBox1
		});
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.Name = "Form2";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Form2";
                this.ResumeLayout(false);
            }

            private void TextBox1_Enter(object sender, System.EventArgs e)
            {

            }
        }
    }

}
