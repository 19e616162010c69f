/*
 * Displays a bound column's values as painted text and, when a cell is edited, lays one reusable
 * button over that cell. Edit formats the cell through GetText, then sizes and captions the button
 * from CaptionText or the cell text. It shows the button only for visible cells whose text is not
 * "False". Clicks and dialog keys on the button are passed on through the column's ButtonClick and
 * KeyPress events, while Commit, Abort and ConcedeFocus hide it again. The button can only appear
 * after SetDataGridInColumn has added it to the grid's Controls. Paint stores row parity and
 * selection in fields that PaintText then reads to pick brushes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;

namespace DataGridNetPlus.ColumnStyles
{
    /// <summary>
    /// Grid column that shows a button in the edited cell 
    /// and fires an event when it is clicked. 
    /// </summary>
    public class DataGridButtonColumn : System.Windows.Forms.DataGridColumnStyle
    {
        #region " Variables "

        /// <summary>
        /// Padding in pixels between the cell edge and the button or text. Both start at 0 in the
        /// constructor and are read by Edit, the sizing methods and PaintText.
        /// </summary>
        private int xMargin;
        private int yMargin;
        private string OldValue;
        /// <summary>
        /// Set when Edit shows the button and cleared by EndEdit on Abort.
        /// </summary>
        private bool IsInEdit;
        /// <summary>
        /// Row state written by the five-argument Paint just before PaintText reads it. The fields
        /// are per instance, so they hold only the values of the row painted last.
        /// </summary>
        private bool IsAlternatingRow;
        private bool IsSelectedRow;
        /// <summary>
        /// An empty caption makes Edit label the button with the formatted cell value instead.
        /// </summary>
        private string _Caption;
        /// <summary>
        /// Format string and provider passed to ToString for numeric and DateTime values in
        /// GetText; the empty default gives the type's general format.
        /// </summary>
        private string _Format;
        private FlatStyle _FlatStyle;
        private IFormatProvider _FormatInfo;

        #endregion

        #region " Events... "

        // Event declaration
        public delegate void ButtonClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised with the embedded button as sender each time the button is clicked.
        /// </summary>
        public event ButtonClickEventHandler ButtonClick;

        public delegate void KeyPressEventHandler(object sender, Keys e);
        /// <summary>
        /// Carries the Keys value of each dialog key (such as Tab, Enter or an arrow key) that
        /// reaches the embedded button, not a character.
        /// </summary>
        public event KeyPressEventHandler KeyPress;

        #endregion

        #region " Public Properties "

        [System.ComponentModel.Category("Appearance")]
        public FlatStyle FlatStyle
        {
            get { return _FlatStyle; }
            set { _FlatStyle = value; }
        }

        [System.ComponentModel.Category("Appearance")]
        public string CaptionText
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public IFormatProvider FormatInfo
        {
            get { return _FormatInfo; }
            set { _FormatInfo = value; }
        }

        #endregion
        /// <summary>
        /// Static, so every instance of this column shares the alignment last copied in by Edit.
        /// </summary>
        static System.Windows.Forms.HorizontalAlignment _Alignment;

        #region " Constructor... "
        private TextboxButton __TextboxButton;

        /// <summary>
        /// Assigning the button rewires its handlers: the old button's handlers are removed before
        /// the new one's are attached, so a replaced button no longer raises this column's events.
        /// Removal works with freshly created delegates because delegates compare equal when their
        /// target and method match.
        /// </summary>
        private TextboxButton _TextboxButton
        {

            get
            {
                return __TextboxButton;
            }
            set
            {
                //define event listeners
                var cdelgmethod1 = new TextboxButton.tKeyPressEventHandler(Text_KeyPress);
                var cdelgmethod2 = new System.EventHandler(_TextboxButton_Click);

                //detach from the previous button
                if (__TextboxButton != null)
                {
                    //Text_KeyPress cdelgmethod
                    __TextboxButton.tKeyPress -= cdelgmethod1;
                    //_TextboxButton_Click cdelgmethods
                    __TextboxButton.Click -= cdelgmethod2;
                }

                __TextboxButton = value;

                if (__TextboxButton != null)
                {
                    //Text_KeyPress cdelgmethod
                    __TextboxButton.tKeyPress += cdelgmethod1;
                    //_TextboxButton_Click cdelgmethods
                    __TextboxButton.Click += cdelgmethod2;
                }
            }
        }
        public DataGridButtonColumn():base()
        {
            xMargin = 0;
            yMargin = 0;
            OldValue = string.Empty;
            IsInEdit = false;
            IsAlternatingRow = false;
            IsSelectedRow = false;
            _Caption = string.Empty;
            _Format = string.Empty;
            // Assigned through the property so its Click and key handlers are attached; it stays
            // hidden until Edit shows it.
            this._TextboxButton = new TextboxButton();
            //init...
            _TextboxButton.Visible = false;

        }

        #endregion

        #region " DataGridColumnStyle Methods... "

        /// <summary>
        /// Cancelling an edit hides the button, hands focus back to the grid if the button had it,
        /// clears IsInEdit and repaints the column.
        /// </summary>
        protected override void Abort(int RowNum)
        {
            RollBack();
            HideTextBox();
            EndEdit();
        }

        /// <summary>
        /// Nothing is written to DataSource. Returning true tells the grid the edit succeeded, and
        /// the cell keeps its bound value.
        /// </summary>
        protected override Boolean Commit(CurrencyManager DataSource, int RowNum)
        {
            HideTextBox();
            return true;
        }

        /// <summary>
        /// Hides the button directly without moving focus, unlike HideTextBox.
        /// </summary>
        protected override void ConcedeFocus()
        {
            _TextboxButton.Visible = false;
        }

        /// <summary>
        /// Runs when a cell of this column starts editing, and reuses the single button rather than
        /// creating one per cell.
        /// </summary>
        protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, Boolean ReadOnly, string InstantText, Boolean CellIsVisible)
        {
            _Alignment = this.Alignment;

            DataGridButtonColumn.InEditMode = false;

            // GetText turns the bound value into display text. For example, a Boolean false
            // becomes "False", which takes the else branch and hides the button, so such cells get
            // no button.
            var cellValue = this.GetText(this.GetColumnValueAtRow(Source, Rownum));
            if (cellValue != "False")
            {

                //Backup of bounds
                var Backup = Bounds;

                // Shrinks the cell rectangle by the margins. With xMargin 2 and yMargin 1, a
                // 100x20 cell at (10,5) becomes 96x19 at (12,6).
                if (CellIsVisible)
                {
                    Bounds.Offset(xMargin, yMargin);
                    Bounds.Width = Bounds.Width - (xMargin * 2);
                    Bounds.Height = Bounds.Height - yMargin;

                    _TextboxButton.Bounds = Bounds;
                    _TextboxButton.Visible = true;
                }
                else
                {
                    // A cell scrolled out of view still gives the button its full bounds, but the
                    // button stays hidden.
                    _TextboxButton.Bounds = Backup;
                    _TextboxButton.Visible = false;
                }

                _TextboxButton.FlatStyle = _FlatStyle;

                // A fixed caption wins over the cell text; with an empty caption, each row's
                // button shows its own formatted value.
                if (!(_Caption == string.Empty))
                {
                    _TextboxButton.Text = _Caption;
                }
                else
                {
                    _TextboxButton.Text = this.GetText(this.GetColumnValueAtRow(Source, Rownum));
                }
                _TextboxButton.Focus();
                // Copies the grid's RightToLeft so the caption reads in the same direction as the
                // grid.
                _TextboxButton.RightToLeft = this.DataGridTableStyle.DataGrid.RightToLeft;

                _TextboxButton.Select();

                // Repaints the full, unshrunk cell area when the button has been shown.
                if (_TextboxButton.Visible)
                {
                    this.DataGridTableStyle.DataGrid.Invalidate(Backup);
                }

                IsInEdit = true;
            }
            else
            {
                HideTextBox();
            }
        }

        /// <summary>
        /// The grid row cannot be shorter than the button plus the top margin.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            return _TextboxButton.Height + yMargin;
        }

        protected override int GetPreferredHeight(System.Drawing.Graphics g, object Value)
        {
            int Pos = 0;
            int Rows = 0;
            string Text = GetText(Value);
            while ((Pos != -1))
            {
                Pos = Text.IndexOf("r\\n", Math.Min(Pos + 1, Text.Length));
                Rows = Rows + 1;
            }
            return 0;
        }

        protected override System.Drawing.Size GetPreferredSize(System.Drawing.Graphics g, object Value)
        {
            // Measures the formatted value in the grid font and rounds up with Ceiling, so 40.3 by
            // 13.2 becomes 41 by 14. With zero margins and solid grid lines, the width then grows
            // by 1 to 42.
            System.Drawing.Size Size = System.Drawing.Size.Ceiling(g.MeasureString(GetText(Value), this.DataGridTableStyle.DataGrid.Font));
            // Padding
            Size.Width = Size.Width + ((xMargin * 2) + DataGridTableGridLineWidth);
            Size.Height = Size.Height + yMargin;
            return Size;
        }

        /// <summary>
        /// Delegates with AlignToRight false, so no right-to-left flag is set when drawing.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum)
        {
            Paint(g, Bounds, Source, RowNum, false);
        }

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, Boolean AlignToRight)
        {
            string Text = GetText(this.GetColumnValueAtRow(Source, RowNum));
            // Even rows set IsAlternatingRow, which PaintText maps to BackColor, while odd rows
            // get AlternatingBackColor; row 0 uses BackColor and row 1 AlternatingBackColor.
            // Selection state is read from the grid at paint time.
            IsAlternatingRow = !((RowNum % 2) != 0);
            IsSelectedRow = this.DataGridTableStyle.DataGrid.IsSelected(RowNum);
            PaintText(g, Bounds, Text, AlignToRight);
        }

        /// <summary>
        /// Takes its brushes from the caller and leaves the stored row state untouched.
        /// </summary>
        protected void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, Boolean AlignToRight)
        {
            string Text = GetText(GetColumnValueAtRow(Source, RowNum));
            PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }

        /// <summary>
        /// Moves the button into the new grid's Controls so it can be shown over that grid's cells.
        /// A button owned by another grid is removed from that grid first.
        /// </summary>
        protected override void SetDataGridInColumn(DataGrid Value)
        {
            base.SetDataGridInColumn(Value);
            if (_TextboxButton.Parent != Value && _TextboxButton.Parent != null)
            {
                _TextboxButton.Parent.Controls.Remove(_TextboxButton);
            }

            if ((Value != null))
            {
                Value.Controls.Add(_TextboxButton);
            }
        }

        /// <summary>
        /// Shows the cell value on the button, then replaces it with InstantText when the grid
        /// supplies typed text.
        /// </summary>
        protected override void UpdateUI(System.Windows.Forms.CurrencyManager Source, int RowNum, string InstantText)
        {
            _TextboxButton.Text = GetText(GetColumnValueAtRow(Source, RowNum));
            if (!(InstantText == null))
            {
                _TextboxButton.Text = InstantText;
            }
        }

        #endregion

        #region " Private Instance Methods... "

        /// <summary>
        /// Width added to preferred sizes for the vertical grid line: 1 pixel with Solid lines, 0
        /// otherwise.
        /// </summary>
        private int DataGridTableGridLineWidth
        {
            get
            {
                if ((this.DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        // Ends the editing procedure on the active cell

        private void EndEdit()
        {
            // Invalidates the column so its cells are painted again after editing ends.
            IsInEdit = false;
            base.Invalidate();
        }

        /// <summary>
        /// Lets code outside the column put keyboard focus on the embedded button.
        /// </summary>
        public void Focus()
        {
            _TextboxButton.Focus();
        }

        /// <summary>
        /// Builds the display text by checking, in order, for DBNull, null, numeric, date and
        /// Boolean, so the first match decides the result.
        /// </summary>
        private string GetText(object Value)
        {
            bool _IsNumeric;
            // DBNull shows the column's NullText, while a plain null falls through to the empty
            // string at the end.
            if ((Value == System.DBNull.Value))
            {
                return (this.NullText);
            }
            else if (!Information.IsNothing(Value))
            {
                // IsNumeric also accepts numeric strings, but those reach the default case below
                // because the switch is on the runtime type, so the string "12" stays "12" without
                // Format.
                _IsNumeric = Information.IsNumeric(Value);
                if (_IsNumeric)
                {

                    // Only the six listed types use _Format and _FormatInfo. For example, the
                    // Double 1234.5 with Format "N2" and an en-US provider becomes "1,234.50",
                    // while a Byte uses plain ToString.
                    switch (Value.GetType().ToString())
                    {
                        case "System.Double":
                            {
                                return Convert.ToDouble(Value).ToString(_Format, _FormatInfo);
                            }

                        case "System.Single":
                            {
                                return Convert.ToSingle(Value).ToString(_Format, _FormatInfo);
                            }

                        case "System.Int64":
                            {
                                return Convert.ToInt64(Value).ToString(_Format, _FormatInfo);
                            }

                        case "System.Int32":
                            {
                                return Convert.ToInt32(Value).ToString(_Format, _FormatInfo);
                            }

                        case "System.Int16":
                            {
                                return Convert.ToInt16(Value).ToString(_Format, _FormatInfo);
                            }

                        case "System.Decimal":
                            {
                                return Convert.ToDecimal(Value).ToString(_Format, _FormatInfo);
                            }

                        default:
                            {
                                return Value.ToString();
                            }
                    }
                }
                else
                {
                    // Not numeric... Check DateTime

                    bool _IsDate;
                    // Same pattern as above: only a real DateTime is formatted, and other values
                    // that IsDate accepts, such as date strings, are shown as they are.
                    _IsDate = Information.IsDate(Value);
                    if (_IsDate)
                    {

                        // Ok, just DateTime... 
                        switch (Value.GetType().ToString())
                        {
                            case "System.DateTime":
                                {
                                    return Convert.ToDateTime(Value).ToString(_Format, _FormatInfo);
                                }

                            default:
                                {
                                    return Value.ToString();
                                }
                        }
                    }
                    else
                    {
                        // Not DateTime or Numeric... But maybe Boolean?

                        try
                        {
                            // Convert.ToBoolean accepts Boolean values and the strings
                            // "True"/"False" in any case, so "true" is shown as "True". Anything
                            // it cannot convert throws, and the value's own ToString is used.
                            var boolval = Convert.ToBoolean(Value);
                            return boolval.ToString();
                        }
                        catch (Exception ex)
                        {
                            // Not Boolean either, must be regular text...
                            return Value.ToString();
                        }
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }

        private void HideTextBox()
        {
            // Hands focus back to the grid before hiding, so the grid keeps receiving keys.
            if (_TextboxButton.Focused)
            {
                this.DataGridTableStyle.DataGrid.Focus();
            }
            _TextboxButton.Visible = false;
        }

        private void RollBack()
        {
            bool b;
            string text;
            b = true;
            try
            {
                text = _TextboxButton.Text;
            }
            catch (System.Exception ex)
            {
                b = false;
            }
        }

        private void PaintText(System.Drawing.Graphics g, Rectangle Bounds, string Text, Boolean AlignToRight)
        {
            System.Drawing.Brush ForeBrush;

            System.Drawing.Brush BackBrush;
            // Chooses brushes from the table style: selection colours for a selected row,
            // otherwise ForeColor with BackColor or AlternatingBackColor by the parity stored in
            // Paint.
            if ((IsSelectedRow))
            {
                BackBrush = new SolidBrush(this.DataGridTableStyle.SelectionBackColor);
                ForeBrush = new SolidBrush(this.DataGridTableStyle.SelectionForeColor);
            }
            else
            {
                ForeBrush = new SolidBrush(this.DataGridTableStyle.ForeColor);
                if ((IsAlternatingRow))
                {
                    BackBrush = new SolidBrush(this.DataGridTableStyle.BackColor);
                }
                else
                {
                    BackBrush = new SolidBrush(this.DataGridTableStyle.AlternatingBackColor);
                }
            }
            PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }
        
        /// <summary>
        /// Fills the whole cell with BackBrush, then draws one unwrapped line of text aligned by
        /// the column's Alignment.
        /// </summary>
        private void PaintText(System.Drawing.Graphics g, System.Drawing.Rectangle TextBounds, string Text, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, Boolean AlignToRight)
        {
            System.Drawing.StringFormat Format;
            System.Drawing.Rectangle r = TextBounds;

            // Float copy of the cell bounds as passed in; the text is drawn into this rectangle.
            System.Drawing.RectangleF R = (System.Drawing.RectangleF)r;
            Format = new System.Drawing.StringFormat();

            // Right aligned...
            if ((AlignToRight == true))
            {
                // Set before the alignment switch; the NoWrap step below ORs onto it, so this flag
                // survives.
                Format.FormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
            }
            // Left, Right and Center map to Near, Far and Center. When AlignToRight is set, Near
            // and Far are measured from the right edge.
            switch (this.Alignment)
            {
                case System.Windows.Forms.HorizontalAlignment.Left:
                    {
                        Format.Alignment = System.Drawing.StringAlignment.Near;
                        break;
                    }
                case System.Windows.Forms.HorizontalAlignment.Right:
                    {
                        Format.Alignment = System.Drawing.StringAlignment.Far;
                        break;
                    }
                case System.Windows.Forms.HorizontalAlignment.Center:
                    {
                        Format.Alignment = System.Drawing.StringAlignment.Center;
                        break;
                    }
            }
            // NoWrap keeps long values on one line, clipped to the cell's layout rectangle rather
            // than wrapping below it.
            Format.FormatFlags = Format.FormatFlags | System.Drawing.StringFormatFlags.NoWrap;

            // Paint background and text
            g.FillRectangle(BackBrush, r);
            r.Offset(0, yMargin);
            r.Height = r.Height - yMargin;
            g.DrawString(Text, this.DataGridTableStyle.DataGrid.Font, ForeBrush, R, Format);

            // Cleanup
            Format.Dispose();
        }

        #endregion

        #region " Event Handlers... "

        /// <summary>
        /// Forwards the embedded button's Click to ButtonClick subscribers, with the button as
        /// sender; with no subscribers the click is ignored.
        /// </summary>
        private void _TextboxButton_Click(object sender, System.EventArgs e)
        {
            // Raise event...

            if ((ButtonClick != null))
            {
                ButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards each dialog key from the button to KeyPress subscribers, if any.
        /// </summary>
        private void Text_KeyPress(object sender, System.Windows.Forms.Keys e)
        {
            if ((KeyPress != null))
            {
                KeyPress(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Static flags shared by all instances of the column; Edit resets InEditMode to false.
        /// </summary>
        private static bool IsFocus = false;

        private static bool InEditMode = false;

        #region " TextboxButton "

        /// <summary>
        /// Button used as the column's editing control. It reports dialog keys through tKeyPress
        /// and keeps key messages out of the base key processing.
        /// </summary>
        private class TextboxButton : System.Windows.Forms.Button
        {
            private System.Windows.Forms.Button _button1;

            internal delegate void tButtonClickEventHandler(object sender, System.EventArgs e);
            internal event tButtonClickEventHandler tButtonClick;

            internal delegate void tKeyPressEventHandler(object sender, System.Windows.Forms.Keys keyData);
            internal event tKeyPressEventHandler tKeyPress;

            /// <summary>
            /// The setter moves the Click handler from any previous inner button to the new one,
            /// and that button's clicks surface as tButtonClick.
            /// </summary>
            private System.Windows.Forms.Button button1
            {
                get
                {
                    return _button1;
                }
                set
                {
                    var cdelgmethod = new System.EventHandler(Button1_Click);

                    if (_button1 != null)
                    {
                        _button1.Click -= cdelgmethod;
                    }

                    _button1 = value;

                    if (_button1 != null)
                    {
                        _button1.Click += cdelgmethod;
                    }
                }
            }

            public TextboxButton() : base()
            {
                button1 = new System.Windows.Forms.Button();
            }

            /// <summary>
            /// Raises tKeyPress before the base handling and returns the base result, so Tab, Enter
            /// and arrow keys still do their usual work.
            /// </summary>
            protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
            {
                if ((tKeyPress != null))
                {
                    tKeyPress(this, keyData);
                }
                return base.ProcessDialogKey(keyData);
            }

            private void Button1_Click(object sender, System.EventArgs e)
            {
                if ((tButtonClick != null))
                {
                    tButtonClick(sender, e);
                }
            }

            /// <summary>
            /// Returning false without calling base skips the base path, which raises this
            /// control's KeyDown, KeyPress and KeyUp events and the parent's key preview.
            /// </summary>
            protected override bool ProcessKeyMessage(ref System.Windows.Forms.Message m)
            {
                return false;
            }
        }

        #endregion
    }
}
