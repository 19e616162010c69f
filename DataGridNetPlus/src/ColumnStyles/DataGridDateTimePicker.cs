/*
 * Provides a DataGrid column style that paints each cell's value as text and edits cells with one
 * hidden DateTimePicker that it moves over the current cell. The grid drives the cycle. Edit loads
 * the cell value into the picker, sizes it to the cell, shows it and opens the edit. Commit writes
 * the picker value back through SetColumnValueAtRow, and Abort restores OldValue. Painting formats
 * values with the Format string and FormatInfo and fills the cell with selection, normal or
 * alternating colours. Picker events are relayed to this column's own events, and a value change
 * during an open edit tells the grid the column has started editing.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataGridNetPlus.ColumnStyles
{
    /// <summary>
    /// One picker instance serves the whole column and is reused for every row, so its Value always
    /// holds whatever Edit or UpdateUI loaded into it last.
    /// </summary>
    public class DataGridDateTimePicker : DataGridColumnStyle
    {

        /// <summary>
        /// Horizontal inset applied to both sides of the picker and added twice to the preferred
        /// width; the constructor sets it to 0 and nothing here changes it.
        /// </summary>
        int xMargin;
        /// <summary>
        /// Vertical inset: Edit moves the picker down by it and shortens it by the same amount, and
        /// GetMinimumHeight adds it to the picker's preferred height.
        /// </summary>
        int yMargin;
        /// <summary>
        /// Picker subclass used by the column; its ProcessDialogKey override only defers to the
        /// base, so dialog keys behave as in DataGridDTPicker.
        /// </summary>
        private class DTPickerPlus : DataGridDTPicker
        {
            public DTPickerPlus() : base()
            {

            }
            protected override bool ProcessDialogKey(Keys keyData)

            {

                return base.ProcessDialogKey(keyData);
            }

        }
        /// <summary>
        /// Assigning this property moves the seven event subscriptions from the previous picker to
        /// the new one, so the relay handlers are attached only to the current instance. Removing
        /// with freshly built delegates works because delegates to the same method on the same
        /// target compare equal.
        /// </summary>
        private DTPickerPlus _DateTimePicker
        {
            get
            {
                return __DateTimePicker;
            }
            // Synchronized locks on this instance, so two threads cannot swap the picker and its
            // subscriptions at the same time.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler dtpDropDown = new EventHandler(DTP_DropDown);
                EventHandler dtpEnter = new EventHandler(DTP_Enter);
                MouseEventHandler dtpMouseUp = new MouseEventHandler(DTP_MouseUp);
                MouseEventHandler dtpMouseDown = new MouseEventHandler(DTP_MouseDown);
                EventHandler dtpValueChanged = new EventHandler(DTP_ValueChanged);
                EventHandler dtpValidated = new EventHandler(DTP_Validated);
                CancelEventHandler dtpValidating = new CancelEventHandler(DTP_Validating);
                if (__DateTimePicker != null)
                {
                    __DateTimePicker.DropDown -= dtpDropDown;
                    __DateTimePicker.Enter -= dtpEnter;
                    __DateTimePicker.MouseUp -= dtpMouseUp;
                    __DateTimePicker.MouseDown -= dtpMouseDown;
                    __DateTimePicker.ValueChanged -= dtpValueChanged;
                    __DateTimePicker.Validated -= dtpValidated;
                    __DateTimePicker.Validating -= dtpValidating;
                }

                __DateTimePicker = value;
                if (__DateTimePicker != null)
                {
                    __DateTimePicker.DropDown += dtpDropDown;
                    __DateTimePicker.Enter += dtpEnter;
                    __DateTimePicker.MouseUp += dtpMouseUp;
                    __DateTimePicker.MouseDown += dtpMouseDown;
                    __DateTimePicker.ValueChanged += dtpValueChanged;
                    __DateTimePicker.Validated += dtpValidated;
                    __DateTimePicker.Validating += dtpValidating;
                }
            }
        }

        /// <summary>
        /// Backing field; assign through _DateTimePicker so the event wiring follows the instance.
        /// </summary>
        DTPickerPlus __DateTimePicker;

        /// <summary>
        /// Picker value captured in Edit; RollBack restores it on Abort, on a failed Commit, and
        /// when Commit runs on a read-only column.
        /// </summary>
        private DateTime OldValue;

        /// <summary>
        /// Set by the Paint overloads that do not take brushes and read by PaintText to choose the
        /// background brush; it holds the state of the row painted last only.
        /// </summary>
        private bool IsAlternatingRow;

        /// <summary>
        /// Set from the grid's selection state while painting; when true, PaintText uses the
        /// selection colours and ignores IsAlternatingRow.
        /// </summary>
        private bool IsSelectedRow;

        /// <summary>
        /// Format string passed to DateTime.ToString in GetText; it starts empty, which gives the
        /// general date and time pattern.
        /// </summary>
        private string _Format;
        /// <summary>
        /// Provider passed with _Format in GetText; while it is null, DateTime.ToString uses the
        /// current culture.
        /// </summary>
        private IFormatProvider _FormatInfo;

        /// <summary>
        /// Static, so it is shared by every instance: Edit clears it and DTP_ValueChanged sets it
        /// when the value changes while IsInEdit is true.
        /// </summary>
        private static bool InEditMode;
        /// <summary>
        /// Each public event below stores its subscribers in a private delegate field, combined or
        /// removed under a lock on this instance; the DTP_ handlers invoke these fields with the
        /// picker as sender.
        /// </summary>
        public delegate void ValidatingEventHandler(object sender, CancelEventArgs e);

        private ValidatingEventHandler ValidatingEvent;
        public delegate void ValidatedEventHandler(object sender, EventArgs e);

        private ValidatedEventHandler ValidatedEvent;
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        private ValueChangedEventHandler ValueChangedEvent;
        public delegate void EnterEventHandler(object sender, EventArgs e);

        private EnterEventHandler EnterEvent;
        public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);

        private MouseUpEventHandler MouseUpEvent;
        public delegate void MouseDownEventHandler(object sender, MouseEventArgs e);

        private MouseDownEventHandler MouseDownEvent;
        public delegate void DropDownEventHandler(object sender, EventArgs e);

        private DropDownEventHandler DropDownEvent;
        public event ValidatingEventHandler Validating
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                ValidatingEvent = (ValidatingEventHandler)System.Delegate.Combine(ValidatingEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                ValidatingEvent = (ValidatingEventHandler)System.Delegate.Remove(ValidatingEvent, value);
            }
        }

        public event ValidatedEventHandler Validated
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                ValidatedEvent = (ValidatedEventHandler)System.Delegate.Combine(ValidatedEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                ValidatedEvent = (ValidatedEventHandler)System.Delegate.Remove(ValidatedEvent, value);
            }
        }

        public event ValueChangedEventHandler ValueChanged
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                ValueChangedEvent = (ValueChangedEventHandler)System.Delegate.Combine(ValueChangedEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                ValueChangedEvent = (ValueChangedEventHandler)System.Delegate.Remove(ValueChangedEvent, value);
            }
        }
        public event EnterEventHandler Enter
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                EnterEvent = (EnterEventHandler)System.Delegate.Combine(EnterEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                EnterEvent = (EnterEventHandler)System.Delegate.Remove(EnterEvent, value);
            }
        }

        public event MouseUpEventHandler MouseUp
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                MouseUpEvent = (MouseUpEventHandler)System.Delegate.Combine(MouseUpEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                MouseUpEvent = (MouseUpEventHandler)System.Delegate.Remove(MouseUpEvent, value);
            }
        }

        public event MouseDownEventHandler MouseDown
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                MouseDownEvent = (MouseDownEventHandler)System.Delegate.Combine(MouseDownEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                MouseDownEvent = (MouseDownEventHandler)System.Delegate.Remove(MouseDownEvent, value);
            }
        }

        public event DropDownEventHandler DropDown
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                DropDownEvent = (DropDownEventHandler)System.Delegate.Combine(DropDownEvent, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                DropDownEvent = (DropDownEventHandler)System.Delegate.Remove(DropDownEvent, value);
            }
        }
        /// <summary>
        /// The picker starts hidden and becomes visible only when Edit places it over a visible
        /// cell; OldValue starts at the current time, so a RollBack before any Edit still assigns a
        /// date.
        /// </summary>
        public DataGridDateTimePicker() : base()
        {
            xMargin = 0;
            yMargin = 0;
            _DateTimePicker = new DTPickerPlus();
            OldValue = DateAndTime.Now;
            IsAlternatingRow = false;
            IsSelectedRow = false;
            _Format = string.Empty;
            _DateTimePicker.Visible = false;
        }
        /// <summary>
        /// Used only when painting and measuring text through GetText; the picker's own display is
        /// set by CustomFormat and FormatPTD.
        /// </summary>
        public string Format
        {
            get
            {
                return _Format;
            }
            set
            {
                _Format = value;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this out of the designer's property list, so it is set in code.
        /// </summary>
        [Browsable(false)]
        public IFormatProvider FormatInfo
        {
            get
            {
                return _FormatInfo;
            }
            set
            {
                _FormatInfo = value;
            }
        }

        /// <summary>
        /// The properties in this category read and write the shared picker directly, so they take
        /// effect on the next edit and are subject to the picker's own range checks, for example
        /// between MinDate and MaxDate.
        /// </summary>
        [Category("DateTimePicker")]
        public LeftRightAlignment DropDownAlign
        {
            get
            {
                return _DateTimePicker.DropDownAlign;
            }
            set
            {
                _DateTimePicker.DropDownAlign = value;
            }
        }
        [Category("DateTimePicker")]
        public Font CalendarFont
        {
            get
            {
                return _DateTimePicker.CalendarFont;
            }
            set
            {
                _DateTimePicker.CalendarFont = value;
            }
        }
        [Category("DateTimePicker")]
        public Color CalendarForeColor
        {
            get
            {
                return _DateTimePicker.CalendarForeColor;
            }
            set
            {
                _DateTimePicker.CalendarForeColor = value;
            }
        }
        [Category("DateTimePicker")]
        public Color CalendarMonthBackground
        {
            get
            {
                return _DateTimePicker.CalendarMonthBackground;
            }
            set
            {
                _DateTimePicker.CalendarMonthBackground = value;
            }
        }
        [Category("DateTimePicker")]
        public Color CalendarTitleBackColor
        {
            get
            {
                return _DateTimePicker.CalendarTitleBackColor;
            }
            set
            {
                _DateTimePicker.CalendarTitleBackColor = value;
            }
        }
        [Category("DateTimePicker")]
        public Color CalendarTitleForeColor
        {
            get
            {
                return _DateTimePicker.CalendarTitleForeColor;
            }
            set
            {
                _DateTimePicker.CalendarTitleForeColor = value;
            }
        }
        [Category("DateTimePicker")]
        public Color CalendarTrailingForeColor
        {
            get
            {
                return _DateTimePicker.CalendarTrailingForeColor;
            }
            set
            {
                _DateTimePicker.CalendarTrailingForeColor = value;
            }
        }
        [Category("DateTimePicker")]
        public bool Checked
        {
            get
            {
                return _DateTimePicker.Checked;
            }
            set
            {
                _DateTimePicker.Checked = value;
            }
        }
        [Category("DateTimePicker")]
        public string CustomFormat
        {
            get
            {
                return _DateTimePicker.CustomFormat;
            }
            set
            {
                _DateTimePicker.CustomFormat = value;
            }
        }
        /// <summary>
        /// Display format of the picker while a cell is being edited, separate from the Format
        /// string used when cells are painted.
        /// </summary>
        [Category("DateTimePicker")]
        public DateTimePickerFormat FormatPTD
        {
            get
            {
                return _DateTimePicker.Format;
            }
            set
            {
                _DateTimePicker.Format = value;
            }
        }
        [Category("DateTimePicker")]
        public DateTime MaxDate
        {
            get
            {
                return _DateTimePicker.MaxDate;
            }
            set
            {
                _DateTimePicker.MaxDate = value;
            }
        }
        [Category("DateTimePicker")]
        public DateTime MinDate
        {
            get
            {
                return _DateTimePicker.MinDate;
            }
            set
            {
                _DateTimePicker.MinDate = value;
            }
        }
        /// <summary>
        /// Reads or writes the shared picker, so outside an edit it returns the value last loaded
        /// for some row, not a value stored per row.
        /// </summary>
        [Category("DateTimePicker")]
        public DateTime Value
        {
            get
            {
                return _DateTimePicker.Value;
            }
            set
            {
                _DateTimePicker.Value = value;
            }
        }
        [Category("DateTimePicker")]
        public bool ShowCheckBox
        {
            get
            {
                return _DateTimePicker.ShowCheckBox;
            }
            set
            {
                _DateTimePicker.ShowCheckBox = value;
            }
        }
        [Category("DateTimePicker")]
        public bool ShowUpDown
        {
            get
            {
                return _DateTimePicker.ShowUpDown;
            }
            set
            {
                _DateTimePicker.ShowUpDown = value;
            }
        }

        /// <summary>
        /// Abort the current edits.
        /// </summary>
        protected override void Abort(int RowNum)
        {
            // The pre-edit value is restored before hiding the picker, and nothing is written to
            // the data source.
            RollBack();
            HideTextBox();
            EndEdit();
        }

        /// <summary>
        /// Complete the cell editing.
        /// </summary>
        protected override bool Commit(CurrencyManager DataSource, int RowNum)
        {
            // The picker is hidden first, so focus goes back to the grid even when no edit is
            // open.
            HideTextBox();

            // in the case of a cancelled edit, just return true.
            if (!IsInEdit)
                return true;

            // update the value of the underlying data set from the edited value in the picker.
            try
            {
                DateTime newValue = _DateTimePicker.Value;

                // A read-only column discards the edit by restoring OldValue, yet still ends
                // editing and returns true.
                if (!ReadOnly)
                {
                    SetColumnValueAtRow(DataSource, RowNum, newValue);
                }
                else
                {
                    RollBack();
                }
            }
            catch (Exception ex)
            {
                // If storing the value throws, the picker is reset and false is returned without
                // calling EndEdit, so IsInEdit stays true.
                ProjectData.SetProjectError(ex);
                // the value couldn't be stored - roll back.
                RollBack();
                ProjectData.ClearProjectError();
                return false;
            }


            // end editing.
            EndEdit();

            return true;
        }

        /// <summary>
        /// Called when the grid takes focus away from the column; it only hides the picker and
        /// leaves IsInEdit and the picker value unchanged.
        /// </summary>
        protected override void ConcedeFocus()
        {
            _DateTimePicker.Visible = false;
        }

        /// <summary>
        /// Prepare the picker for editing a cell.
        /// </summary>
        protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool _ReadOnly, string InstantText, bool CellIsVisible)
        {

            InEditMode = false;
            // Bounds is a struct parameter, so this copy keeps the unadjusted cell rectangle for
            // the hidden case and for the repaint below.
            Rectangle OldBounds = Bounds;

            // Read-only cells still get the picker, but disabled, so the date is shown without
            // being changeable.
            if (_ReadOnly)
            {
                _DateTimePicker.Enabled = false;
            }
            else
            {
                _DateTimePicker.Enabled = true;
            }
            OldValue = _DateTimePicker.Value;

            // size and position the picker.
            if (CellIsVisible)
            {
                // Example: with xMargin 2 and yMargin 1, a cell at (10, 20) sized 100 by 18 gives
                // a picker at (12, 21) sized 96 by 17.
                Bounds.Offset(xMargin, yMargin);
                Bounds.Width -= xMargin * 2;
                Bounds.Height -= yMargin;
                _DateTimePicker.Bounds = Bounds;
                _DateTimePicker.Visible = true;
            }
            else
            {
                // A cell scrolled out of view gets the raw bounds and a hidden picker, which is
                // still loaded with the cell value below.
                _DateTimePicker.Bounds = OldBounds;
                _DateTimePicker.Visible = false;
            }

            // Information.IsDate accepts DateTime values and strings that parse as dates; null,
            // DBNull and other values load the current time. These assignments run before IsInEdit
            // is set to true at the end of Edit, so while no earlier edit is open, loading the
            // cell does not call ColumnStartedEditing.
            if (Information.IsDate(GetColumnValueAtRow(Source, Rownum)))
            {
                _DateTimePicker.Value = Conversions.ToDate(GetColumnValueAtRow(Source, Rownum));
            }
            else
            {
                _DateTimePicker.Value = DateAndTime.Now;
            }
            // Copies the grid's RightToLeft setting so the picker reads in the same direction as
            // the cells around it.
            _DateTimePicker.RightToLeft = DataGridTableStyle.DataGrid.RightToLeft;
            _DateTimePicker.Focus();


            // show the goods.
            if (_DateTimePicker.Visible == true)
            {
                // Repaints the whole cell rectangle so the area under the picker is redrawn.
                DataGridTableStyle.DataGrid.Invalidate(OldBounds);
            }
            // set it.
            IsInEdit = true;
        }
        /// <summary>
        /// Return the minimum height that a row must have to accomodate the picker.
        /// </summary>
        protected override int GetMinimumHeight()
        {

            // Example: a picker PreferredHeight of 20 with yMargin 0 requires rows at least 20
            // pixels high.
            return _DateTimePicker.PreferredHeight + yMargin;
        }

        protected override int GetPreferredHeight(Graphics g, object Value)
        {

            int Index = 0;
            int Lines = 0;
            string MultiLine = GetText(Value);

            while (Index != -1)
            {
                Index = MultiLine.IndexOf("r\\n", Index + 1);
                Lines += 1;
            }

            return 0;
        }

        protected override Size GetPreferredSize(Graphics g, object Value)
        {
            // Measures the formatted text in the grid's font and rounds up. Example: a measurement
            // of 63.4 by 13.2 becomes 64 by 14, and with both margins 0 and solid grid lines the
            // result is 65 by 14.
            Size retSize = Size.Ceiling(g.MeasureString(GetText(Value), DataGridTableStyle.DataGrid.Font));
            retSize.Width = retSize.Width + (xMargin * 2 + DataGridTableGridLineWidth); // *2, because there's a margin at the left of the text
            retSize.Height = retSize.Height + yMargin;
            return retSize;
        }
        /// <summary>
        /// Paint the cell contents.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
        {
            // Forwards to the overload below with left-to-right drawing.
            Paint(g, Bounds, Source, RowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
        {
            // GetText produces the display string, so DBNull, null and non-date values are painted
            // too.
            string Text = GetText(GetColumnValueAtRow(Source, RowNum));
            // This equals RowNum % 2 == 0, so rows 0, 2 and 4 are flagged and rows 1 and 3 are
            // not.
            IsAlternatingRow = !(RowNum % 2 != 0);
            IsSelectedRow = DataGridTableStyle.DataGrid.IsSelected(RowNum);

            PaintText(g, Bounds, Text, AlignToRight);
        }
        /// <summary>
        /// Takes brushes from the caller and leaves IsAlternatingRow and IsSelectedRow untouched.
        /// </summary>
        protected void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            string Text = GetText(GetColumnValueAtRow(Source, RowNum));
            PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }
        /// <summary>
        /// The picker has to be a child of the grid to be placed over its cells, so it is removed
        /// from a previous parent that differs from the new grid and added to the new grid's
        /// Controls.
        /// </summary>
        protected override void SetDataGridInColumn(DataGrid Value)
        {
            base.SetDataGridInColumn(Value);
            if (!object.ReferenceEquals(_DateTimePicker.Parent, Value) & _DateTimePicker.Parent != null)
            {
                _DateTimePicker.Parent.Controls.Remove(_DateTimePicker);
            }
            if (Value != null)
            {
                Value.Controls.Add(_DateTimePicker);
            }
        }

        /// <summary>
        /// Adds one pixel to the preferred width when the table style draws solid grid lines and
        /// none otherwise.
        /// </summary>
        private int DataGridTableGridLineWidth
        {
            get
            {
                if (DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid)
                    return 1;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Loads the row's value into the picker without showing it; a non-date value becomes
        /// MinDate here, unlike Edit, which uses the current time. A non-null InstantText then
        /// replaces that value and has to convert to a date, or Conversions.ToDate throws.
        /// </summary>
        protected override void UpdateUI(CurrencyManager Source, int RowNum, string InstantText)
        {
            if (Information.IsDate(GetColumnValueAtRow(Source, RowNum)))
            {
                _DateTimePicker.Value = Conversions.ToDate(GetColumnValueAtRow(Source, RowNum));
            }
            else
            {
                _DateTimePicker.Value = _DateTimePicker.MinDate;
            }
            if (InstantText != null)
            {
                _DateTimePicker.Value = Conversions.ToDate(InstantText);
            }
        }
        /// <summary>
        /// Clears the shared flag so later picker value changes are not reported as edits, then
        /// invalidates the column so the grid repaints it.
        /// </summary>
        private void EndEdit()
        {
            IsInEdit = false;

            // redraw the last edited cell.
            Invalidate();
        }

        /// <summary>
        /// DBNull maps to NullText, null to an empty string and non-date values to their ToString.
        /// A value IsDate accepts is formatted with _Format and _FormatInfo only when its runtime
        /// type is System.DateTime; a date-like string falls through to the final return and yields
        /// null.
        /// </summary>
        private string GetText(object Value)
        {
            if (Value == System.DBNull.Value)
            {
                return NullText;
            }
            else if (Value != null)
            {
                if (Information.IsDate(Value))
                {
                    string type = Value.GetType().ToString();
                    if (Operators.CompareString(type, "System.DateTime", false) == 0)
                    {
                        var val = Conversions.ToDate(Value);
                        return val.ToString(_Format, _FormatInfo);
                    }
                }
                else
                {
                    return Value.ToString();
                }
            }
            else
            {
                return string.Empty;
            }
            return null;
        }

        /// <summary>
        /// If the picker holds focus, focus goes to the grid before the picker is hidden, so
        /// keyboard input keeps going to the grid.
        /// </summary>
        private void HideTextBox()
        {
            if (_DateTimePicker.Focused)
                DataGridTableStyle.DataGrid.Focus();
            _DateTimePicker.Visible = false;
        }

        /// <summary>
        /// Static, so one flag covers every instance of this column style: Edit sets it, EndEdit
        /// clears it, and Commit and DTP_ValueChanged read it.
        /// </summary>
        static bool IsInEdit = false;
        private void RollBack()
        {
            _DateTimePicker.Value = OldValue;
        }

        /// <summary>
        /// A selected row gets the selection colours. Otherwise the foreground is ForeColor, and
        /// the background is BackColor when IsAlternatingRow is true and AlternatingBackColor when
        /// it is false.
        /// </summary>
        private void PaintText(Graphics g, Rectangle Bounds, string Text, bool AlignToRight)
        {
            Brush BackBrush;
            Brush ForeBrush;
            if (IsSelectedRow)
            {
                BackBrush = new SolidBrush(DataGridTableStyle.SelectionBackColor);
                ForeBrush = new SolidBrush(DataGridTableStyle.SelectionForeColor);
            }
            else
            {
                ForeBrush = new SolidBrush(DataGridTableStyle.ForeColor);
                if (IsAlternatingRow)
                {
                    BackBrush = new SolidBrush(DataGridTableStyle.BackColor);
                }
                else
                {
                    BackBrush = new SolidBrush(DataGridTableStyle.AlternatingBackColor);
                }
            }
            PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }
        /// <summary>
        /// Builds a StringFormat from AlignToRight and the column's Alignment, fills the background
        /// with BackBrush and draws the text with ForeBrush in the grid's font.
        /// </summary>
        private void PaintText(Graphics g, Rectangle TextBounds, string Text, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            StringFormat strFormat;
            RectangleF TextLocation = (RectangleF)TextBounds;
            // set up some rendering parameters.
            strFormat = new StringFormat();
            // Right-to-left reading is set first; the NoWrap flag added below is combined with it
            // by bitwise OR, so both remain.
            if (AlignToRight)
            {
                strFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }

            switch (Alignment)
            {
                case HorizontalAlignment.Left:
                    {
                        strFormat.Alignment = StringAlignment.Near;
                        break;
                    }

                case HorizontalAlignment.Right:
                    {
                        strFormat.Alignment = StringAlignment.Far;
                        break;
                    }

                case HorizontalAlignment.Center:
                    {
                        strFormat.Alignment = StringAlignment.Center;
                        break;
                    }
            }
            // NoWrap keeps the text on one line, and since NoClip is not set, text longer than the
            // cell is cut off at the layout rectangle.
            strFormat.FormatFlags = strFormat.FormatFlags | StringFormatFlags.NoWrap;
            // erase the background.
            g.FillRectangle(BackBrush, TextBounds);

            TextBounds.Offset(0, yMargin);
            TextBounds.Height -= yMargin;

            // draw the string.
            g.DrawString(Text, DataGridTableStyle.DataGrid.Font, ForeBrush, TextLocation, strFormat);
            // StringFormat holds a GDI+ resource, so it is disposed once the string is drawn.
            strFormat.Dispose();
            return;
        }

        /// <summary>
        /// Each DTP_ handler relays one picker event to the matching column event with the picker
        /// as sender; when there are no subscribers nothing is raised.
        /// </summary>
        private void DTP_Validating(object sender, CancelEventArgs e)
        {
            if (ValidatingEvent != null)
            {
                ValidatingEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        private void DTP_Validated(object sender, EventArgs e)
        {
            if (ValidatedEvent != null)
            {
                ValidatedEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        /// <summary>
        /// Besides relaying, a change while IsInEdit is true calls ColumnStartedEditing, which
        /// tells the grid the user has started editing in this column.
        /// </summary>
        private void DTP_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChangedEvent != null)
            {
                ValueChangedEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
            if (IsInEdit == true)
            {
                InEditMode = true;
                ColumnStartedEditing(_DateTimePicker);
            }
        }
        private void DTP_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDownEvent != null)
            {
                MouseDownEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        private void DTP_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUpEvent != null)
            {
                MouseUpEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        private void DTP_Enter(object sender, EventArgs e)
        {
            if (EnterEvent != null)
            {
                EnterEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        private void DTP_DropDown(object sender, EventArgs e)
        {
            if (DropDownEvent != null)
            {
                DropDownEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }



    }

    /// <summary>
    /// Base picker for the column. ProcessKeyMessage returns false without calling the base, which
    /// skips the parent's key preview and this control's own KeyDown, KeyPress and KeyUp processing
    /// at that stage and reports the message as not handled.
    /// </summary>
    internal class DataGridDTPicker : DateTimePicker
    {
        public DataGridDTPicker() : base()
        {

        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            return false;
        }
    }
}
