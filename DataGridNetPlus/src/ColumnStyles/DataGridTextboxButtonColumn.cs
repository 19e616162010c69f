/*
 * Provides a Windows Forms DataGrid column style whose cells are edited in a hosted control: a
 * borderless text box with a small image button docked to its right. The column creates one hidden
 * TextboxButton and parents it to the grid in SetDataGridInColumn. On Edit it moves that control
 * over the cell, loads the cell value as unformatted text and shows it. Commit writes the text
 * back, storing NullText as DBNull, and Abort restores the text saved at Edit. Painting does not
 * use the control: Paint formats the value through GetText and draws it with selection or
 * row-parity brushes. Events from the inner Textbox1 pass through TextboxButton's t-prefixed
 * events and are re-raised as the column's public events, while the static flags IsFocus and
 * InEditMode decide when a text change is reported to the grid as a started edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DataGridNetPlus.ColumnStyles {
    /// <summary>
    /// One editing control exists per column instance and is reused for every row. Its Controls[0]
    /// is the inner text box and Controls[1] the button; TextboxButton.InitL fixes that order, and
    /// each Controls[0] access in this class relies on it.
    /// </summary>
    public class DataGridTextboxButtonColumn : System.Windows.Forms.DataGridColumnStyle {
        /// <summary>
        /// Insets applied to the editor bounds in Edit and added to the measured sizes. Both start
        /// at 0 and no code in this class changes them, so with the defaults the editor covers the
        /// whole cell.
        /// </summary>
        private int xMargin;
        private int yMargin;
        /// <summary>
        /// Backing field for _TextboxButton. Assign through the property, not this field, so that
        /// the event handlers move along with the reference.
        /// </summary>
        private TextboxButton __TextboxButton;

        /// <summary>
        /// The setter detaches the column's handlers from the previous control before storing the
        /// new one and attaches them afterwards. Replacing the control therefore never leaves
        /// handlers on the old instance or subscribes twice. Synchronized makes the setter lock on
        /// this column instance.
        /// </summary>
        private TextboxButton _TextboxButton {
            get {
                return __TextboxButton;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Delegates built from the same instance method compare equal, which is what lets
                // the -= calls below remove the subscriptions made by an earlier assignment.
                TextboxButton.tTextChangedEventHandler __tTextChangedEvent = TextboxButton_TextChanged;
                TextboxButton.tDoubleClickEventHandler __tDoubleClickEvent = TextboxButton_DoubleClick;
                TextboxButton.tMouseEnterEventHandler __tMouseEnterEvent = TextboxButton_MouseEnter;
                TextboxButton.tButtonClickEventHandler __tButtonClickEvent = Text_Click;
                TextboxButton.tKeyPressOEventHandler __tKeyPressOEvent = Text_KeyPressO;
                EventHandler __tLeaveEvent = Text_Leave;
                TextboxButton.tValidatedEventHandler __tValidatedEvent = Text_Validated;
                TextboxButton.tValidatingEventHandler __tValidatingEvent = Text_Validating;
                TextboxButton.tEnterEventHandler __tEnterEvent = Text_Enter;
                TextboxButton.tKeyDownEventHandler __tKeyDownEvent = TextboxButton_tKeyDown;
                TextboxButton.tKeyPressEventHandler __tKeyPressEvent = Text_KeyPress;
                TextboxButton.tClickEventHandler __tClickEvent = TextboxButton_Click;
                if (null != __TextboxButton) {
                    __TextboxButton.tTextChanged -= __tTextChangedEvent;
                    __TextboxButton.tDoubleClick -= __tDoubleClickEvent;
                    __TextboxButton.tMouseEnter -= __tMouseEnterEvent;
                    __TextboxButton.tButtonClick -= __tButtonClickEvent;
                    __TextboxButton.tKeyPressO -= __tKeyPressOEvent;
                    // This is the standard Control.Leave of the hosted control itself rather than
                    // its relayed tLeave, so Text_Leave is driven by the composite control's own
                    // focus change.
                    __TextboxButton.Leave -= __tLeaveEvent;
                    __TextboxButton.tValidated -= __tValidatedEvent;
                    __TextboxButton.tValidating -= __tValidatingEvent;
                    __TextboxButton.tEnter -= __tEnterEvent;
                    __TextboxButton.tKeyDown -= __tKeyDownEvent;
                    __TextboxButton.tKeyPress -= __tKeyPressEvent;
                    __TextboxButton.tClick -= __tClickEvent;
                }
                __TextboxButton = value;
                if (null != __TextboxButton) {
                    __TextboxButton.tTextChanged += __tTextChangedEvent;
                    __TextboxButton.tDoubleClick += __tDoubleClickEvent;
                    __TextboxButton.tMouseEnter += __tMouseEnterEvent;
                    __TextboxButton.tButtonClick += __tButtonClickEvent;
                    __TextboxButton.tKeyPressO += __tKeyPressOEvent;
                    __TextboxButton.Leave += __tLeaveEvent;
                    __TextboxButton.tValidated += __tValidatedEvent;
                    __TextboxButton.tValidating += __tValidatingEvent;
                    __TextboxButton.tEnter += __tEnterEvent;
                    __TextboxButton.tKeyDown += __tKeyDownEvent;
                    __TextboxButton.tKeyPress += __tKeyPressEvent;
                    __TextboxButton.tClick += __tClickEvent;
                }
            }
        }

        /// <summary>
        /// Static, so all instances of this column share it. Each Edit copies its own Alignment
        /// here, and Textbox1_Enter applies whatever value was last written when the inner box
        /// gains focus.
        /// </summary>
        private static HorizontalAlignment _Alignment;
        /// <summary>
        /// Holds the inner box text captured at the start of Edit, before the cell value is loaded.
        /// RollBack writes it back on Abort or after a failed Commit.
        /// </summary>
        private String OldValue;
        /// <summary>
        /// True from the end of Edit until EndEdit. Commit writes to the data source only while it
        /// is set, and TextboxButton_TextChanged reports an edit only while it is set.
        /// </summary>
        private Boolean IsInEdit;
        /// <summary>
        /// Set by the five-argument Paint just before PaintText reads them. They describe the row
        /// being painted right now, not the row being edited.
        /// </summary>
        private Boolean IsAlternatingRow;
        private Boolean IsSelectedRow;
        /// <summary>
        /// Backing value for the overridden ReadOnly property. Edit does not read it, because
        /// inside that method the grid-supplied ReadOnly parameter hides this property.
        /// </summary>
        private Boolean _ReadOnly;
        /// <summary>
        /// Format string that GetText passes to ToString for the six recognized numeric types. It
        /// affects painted text and UpdateUI, but not the text Edit loads for editing, which comes
        /// from GetTextEdit.
        /// </summary>
        private String _Format;
        /// <summary>
        /// Format provider used together with _Format; while it is null, the numeric ToString calls
        /// fall back to the current culture.
        /// </summary>
        private IFormatProvider _FormatInfo;

        /// <summary>
        /// Backing delegates for the column's public events. Each is raised through a local copy,
        /// so an unsubscribe between the null check and the call cannot null the delegate being
        /// invoked.
        /// </summary>
        private EnterEventHandler EnterEvent;
        private ValidatingEventHandler ValidatingEvent;
        private ValidatedEventHandler ValidatedEvent;
        private LeaveEventHandler LeaveEvent;
        private KeyPressEventHandler KeyPressEvent;
        private KeyPressOEventHandler KeyPressOEvent;
        private KeyDownEventHandler KeyDownEvent;
        private ButtonClickEventHandler ButtonClickEvent;
        private ClickEventHandler ClickEvent;
        private MouseEnterEventHandler MouseEnterEvent;
        private DoubleClickEventHandler DoubleClickEvent;

        /// <summary>
        /// Each public event uses Synchronized add and remove accessors that combine or remove
        /// delegates under a lock on this instance; the raise sites read the field without taking
        /// that lock.
        /// </summary>
        public event EnterEventHandler Enter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                EnterEvent = EnterEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                EnterEvent = EnterEvent - value;
            }
        }
        /// <summary>
        /// Raised while the inner box validates, with the same CancelEventArgs it received.
        /// </summary>
        public event ValidatingEventHandler Validating {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                ValidatingEvent = ValidatingEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                ValidatingEvent = ValidatingEvent - value;
            }
        }
        /// <summary>
        /// Raised after validation succeeds; Text_Validated clears InEditMode before subscribers
        /// run.
        /// </summary>
        public event ValidatedEventHandler Validated {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                ValidatedEvent = ValidatedEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                ValidatedEvent = ValidatedEvent - value;
            }
        }
        /// <summary>
        /// Raised from Text_Leave, which also clears the shared InEditMode flag before subscribers
        /// run.
        /// </summary>
        public event LeaveEventHandler Leave {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                LeaveEvent = LeaveEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                LeaveEvent = LeaveEvent - value;
            }
        }
        /// <summary>
        /// Unlike the framework event of the same name, this carries a Keys value. It is driven by
        /// Textbox1.ProcessDialogKey, not by character input.
        /// </summary>
        public event KeyPressEventHandler KeyPress {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                KeyPressEvent = KeyPressEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                KeyPressEvent = KeyPressEvent - value;
            }
        }
        /// <summary>
        /// Carries the framework KeyPressEventArgs from the inner box's ordinary KeyPress.
        /// Subscribers can read KeyChar or set Handled on the same object the box sees.
        /// </summary>
        public event KeyPressOEventHandler KeyPressO {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                KeyPressOEvent = KeyPressOEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                KeyPressOEvent = KeyPressOEvent - value;
            }
        }
        /// <summary>
        /// Carries the inner box's KeyEventArgs unchanged, so Handled set by a subscriber reaches
        /// the box.
        /// </summary>
        public event KeyDownEventHandler KeyDown {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                KeyDownEvent = KeyDownEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                KeyDownEvent = KeyDownEvent - value;
            }
        }
        /// <summary>
        /// Raised when the image button is clicked. The sender is the Button itself, because each
        /// relay passes the original sender along unchanged.
        /// </summary>
        public event ButtonClickEventHandler ButtonClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                ButtonClickEvent = ButtonClickEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                ButtonClickEvent = ButtonClickEvent - value;
            }
        }
        /// <summary>
        /// Raised for clicks in the inner text box, separately from ButtonClick.
        /// </summary>
        public event ClickEventHandler Click {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                ClickEvent = ClickEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                ClickEvent = ClickEvent - value;
            }
        }
        /// <summary>
        /// By the time this is raised, the inner box has already selected all of its text, because
        /// TextboxButton_MouseEnter calls SelectAll before relaying.
        /// </summary>
        public event MouseEnterEventHandler MouseEnter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                MouseEnterEvent = MouseEnterEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                MouseEnterEvent = MouseEnterEvent - value;
            }
        }
        /// <summary>
        /// Raised for double-clicks on the inner text box only; clicks on the button go to
        /// ButtonClick.
        /// </summary>
        public event DoubleClickEventHandler DoubleClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                DoubleClickEvent = DoubleClickEvent + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                DoubleClickEvent = DoubleClickEvent - value;
            }
        }
        /// <summary>
        /// Creates the single hidden editor; assigning through the _TextboxButton property is what
        /// wires the column's handlers. The control has no parent until the grid calls
        /// SetDataGridInColumn.
        /// </summary>
        public DataGridTextboxButtonColumn() {
            xMargin = 0;
            yMargin = 0;
            OldValue = string.Empty;
            IsInEdit = false;
            IsAlternatingRow = false;
            IsSelectedRow = false;
            _Format = string.Empty;
            _TextboxButton = new TextboxButton();
            _TextboxButton.Visible = false;
        }
        /// <summary>
        /// Example: with Format "N2" and an invariant FormatInfo, the Double 1234.5 paints as
        /// 1,234.50. Editing the same cell under a culture using '.' as the decimal separator shows
        /// 1234.5, because Edit does not apply Format.
        /// </summary>
        public String Format {
            get {
                return _Format;
            }
            set {
                _Format = value;
            }
        }
        public override Boolean ReadOnly {
            get {
                return _ReadOnly;
            }
            set {
                _ReadOnly = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this from the designer's property grid, so it has to be set in
        /// code.
        /// </summary>
        [Browsable(false)]
        public IFormatProvider FormatInfo {
            set {
                _FormatInfo = value;
            }
            get {
                return _FormatInfo;
            }
        }
        /// <summary>
        /// Reads and writes the inner text box's Text through TextboxButton.TextX and
        /// Textbox1.TextX. A write that changes the text reaches TextboxButton_TextChanged and can
        /// mark the cell as edited if an edit is open and the box has focus.
        /// </summary>
        [Browsable(false)]
        public String TextX {
            get {
                return _TextboxButton.TextX;
            }
            set {
                _TextboxButton.TextX = value;
            }
        }
        /// <summary>
        /// Cancels an edit: it restores the text saved at Edit, hides the editor (moving focus to
        /// the grid if the inner box had it), then clears IsInEdit and repaints. Nothing is written
        /// to the data source.
        /// </summary>
        protected override void Abort(Int32 RowNum) {
            RollBack();
            HideTextBox();
            EndEdit();
        }
        /// <summary>
        /// The editor is hidden first, so it ends up hidden whether or not the write succeeds. With
        /// no edit open, Commit reports success without touching the data source.
        /// </summary>
        protected override Boolean Commit(CurrencyManager DataSource, Int32 RowNum) {
            HideTextBox();
            if (!IsInEdit) {
                return true;
            }
            try {
                // The value is written as raw text, and converting it to the column's data type is
                // left to SetColumnValueAtRow. That call can throw when the text does not fit, for
                // example "abc" written to an Int32 column.
                object Value = _TextboxButton.Controls[0].Text;
                // Text equal to the column's NullText, which is "(null)" by default, is stored as
                // DBNull rather than as that literal string.
                if (NullText.Equals(Value)) {
                    Value = Convert.DBNull;
                }
                SetColumnValueAtRow(DataSource, RowNum, Value);
            } catch( Exception e) {
                ProjectData.SetProjectError(e);
                object ex = e;
                RollBack();
                ProjectData.ClearProjectError();
                return false;
            }
            EndEdit();
            return true;
        }
        /// <summary>
        /// Only hides the editor. Unlike HideTextBox, it does not move focus back to the grid, and
        /// it leaves IsInEdit unchanged.
        /// </summary>
        protected override void ConcedeFocus() {
            _TextboxButton.Visible = false;
        }
        /// <summary>
        /// Positions and fills the editor for one cell, and the order of steps matters. The old
        /// text is saved before the cell value is loaded, the value is loaded before InstantText
        /// can replace it, and IsInEdit is set only at the very end, after the Enter event.
        /// </summary>
        protected override void Edit(CurrencyManager Source, 
                                      Int32 Rownum, 
                                      System.Drawing.Rectangle Bounds, 
                                      Boolean ReadOnly, 
                                      String InstantText, 
                                      Boolean CellIsVisible) {
            // Publishes this column's alignment through the shared static field so that
            // Textbox1_Enter can apply it when the inner box receives focus.
            _Alignment = Alignment;
            // Clears the shared flag so a new edit starts unmarked until TextboxButton_TextChanged
            // sees a change while the box is focused.
            InEditMode = false;
            // The ReadOnly parameter, not the column property, decides whether the inner box
            // accepts input.
            if (ReadOnly) {
                _TextboxButton.Controls[0].Enabled = false;
            } else {
                _TextboxButton.Controls[0].Enabled = true;
            }
            EventArgs e;
            System.Drawing.Rectangle _oldBounds = Bounds;
            // Saves whatever text the inner box holds before this cell's value is loaded; RollBack
            // restores exactly this string.
            OldValue = _TextboxButton.Controls[0].Text;
            if (CellIsVisible) {
                // Example: with xMargin 2 and yMargin 1, a cell at (10, 20) sized 100 by 18 gives
                // an editor at (12, 21) sized 96 by 17. With the default zero margins, the editor
                // matches the cell exactly.
                Bounds.Offset(xMargin, yMargin);
                Bounds.Width -= xMargin * 2;
                Bounds.Height -= yMargin;
                _TextboxButton.Bounds = Bounds;
                // Leaves 19 pixels on the right of the hosted control for the docked button. For
                // example, a cell 100 pixels wide gets an inner box 81 pixels wide.
                _TextboxButton.Controls[0].Width = _TextboxButton.Width - 19;
                _TextboxButton.Visible = true;
            } else {
                _TextboxButton.Bounds = _oldBounds;
                _TextboxButton.Controls[0].Width = _TextboxButton.Width - 19;
                _TextboxButton.Visible = false;
            }
            // Loads the unformatted text from GetTextEdit, so numbers are edited without the
            // display Format.
            _TextboxButton.Controls[0].Text = GetTextEdit(GetColumnValueAtRow(Source, Rownum));
            _TextboxButton.Controls[0].Focus();
            // When the grid supplies InstantText, it replaces the value just loaded.
            if (!(InstantText == null)) {
                _TextboxButton.Controls[0].Text = InstantText;
            }
            // Copies the grid's RightToLeft setting each time the editor is prepared.
            _TextboxButton.Controls[0].RightToLeft = DataGridTableStyle.DataGrid.RightToLeft;
            _TextboxButton.Controls[0].Select();
            // Without InstantText, Select() only activates the box. With InstantText, the caret
            // moves to the end, so for "7" the selection is (1, 0) and further typing appends.
            if (InstantText == null) {
                _TextboxButton.Controls[0].Select();
            } else {
                Int32 end = _TextboxButton.Controls[0].Text.Length;
                ((TextBox)_TextboxButton.Controls[0]).Select(end, 0);
            }
            // Repaints the grid area under the editor once the editor is visible.
            if (_TextboxButton.Visible) {
                DataGridTableStyle.DataGrid.Invalidate(_oldBounds);
            }
            // Enter subscribers receive a freshly created plain object as sender, not the control
            // or this column.
            object sender = new object();
            e = new EventArgs();
            EnterEventHandler InvokeEvent = EnterEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
            // Set last so that the text assignments above do not count as user edits in
            // TextboxButton_TextChanged, unless an earlier edit was never ended.
            IsInEdit = true;
        }
        /// <summary>
        /// The minimum row height is the hosted control's preferred height plus the vertical
        /// margin, so with yMargin 0 a row is never shorter than the editor's preferred height.
        /// </summary>
        protected override Int32 GetMinimumHeight() {
            return _TextboxButton.PreferredHeight + yMargin;
        }
        /// <summary>
        /// Counts lines by counting newline characters in the displayed text, each search starting
        /// just after the previous hit. The loop runs at least once, so text with no newline,
        /// including an empty string, counts as one line. For "a\nb" the first search finds index 1
        /// and the second returns -1, giving 2 lines and a height of 2 * FontHeight + yMargin.
        /// </summary>
        protected override Int32 GetPreferredHeight(Graphics g, object Value) {
            int num = -1;
            int num2 = 0;
            string Text = GetText(Value);
            do {
                num = Text.IndexOf('\n', num + 1);
                num2++;
            } while (num != -1);
            return num2 * FontHeight + yMargin;
        }
        /// <summary>
        /// Measures the displayed text in the grid font, rounds up to whole pixels, then adds both
        /// horizontal margins, the grid line width and the vertical margin. A string measuring 52.3
        /// by 13.1 becomes 53 by 14, and then 54 by 14 with zero margins and solid grid lines.
        /// </summary>
        protected override Size GetPreferredSize(Graphics g, object Value) {
            Size _size = Size.Ceiling(g.MeasureString(GetText(Value), DataGridTableStyle.DataGrid.Font));
            _size.Width += xMargin * 2 + DataGridTableGridLineWidth;
            _size.Height += yMargin;
            return _size;
        }
        /// <summary>
        /// Forwards to the five-argument overload with AlignToRight set to false.
        /// </summary>
        protected override void Paint(Graphics g, System.Drawing.Rectangle Bounds, CurrencyManager Source, Int32 RowNum) {
            Paint(g, Bounds, Source, RowNum, false);
        }
        /// <summary>
        /// Stores the row's parity and selection state in fields that PaintText reads, so these two
        /// assignments must come before the call.
        /// </summary>
        protected override void Paint(Graphics g, System.Drawing.Rectangle Bounds, CurrencyManager Source, Int32 RowNum, Boolean AlignToRight) {
            String _Msg = GetText(GetColumnValueAtRow(Source, RowNum));
            // Rows 0, 2, 4 and so on set this flag to true, so PaintText gives those rows the
            // table's BackColor and odd rows its AlternatingBackColor; selected rows override
            // both.
            IsAlternatingRow = RowNum % 2 == 0;
            IsSelectedRow = DataGridTableStyle.DataGrid.IsSelected(RowNum);
            PaintText(g, Bounds, _Msg, AlignToRight);
        }
        /// <summary>
        /// Paints with caller-supplied brushes and leaves the row-state fields untouched; the
        /// caller keeps ownership of both brushes.
        /// </summary>
        protected void Paint(Graphics g, System.Drawing.Rectangle Bounds, CurrencyManager Source, Int32 RowNum, Brush BackBrush, Brush ForeBrush, Boolean AlignToRight) {
            String _Msg = GetText(GetColumnValueAtRow(Source, RowNum));
            PaintText(g, Bounds, _Msg, BackBrush, ForeBrush, AlignToRight);
        }
        /// <summary>
        /// Moves the single editor between grids: it is removed from a different previous parent
        /// and then added to the new grid's controls. A null grid leaves the editor with no parent.
        /// </summary>
        protected override void SetDataGridInColumn(DataGrid Value) {
            base.SetDataGridInColumn(Value);
            if (!(_TextboxButton.Parent == Value)) {
                if (!ReferenceEquals(_TextboxButton.Parent, null)) {
                    _TextboxButton.Parent.Controls.Remove(_TextboxButton);
                }
            }
            if (!ReferenceEquals(Value, null)) {
                Value.Controls.Add(_TextboxButton);
            }
        }
        /// <summary>
        /// Refreshes the editor text for RowNum using the display formatting of GetText, not the
        /// edit text of GetTextEdit; InstantText, when given, replaces it.
        /// </summary>
        protected override void UpdateUI(CurrencyManager Source, Int32 RowNum, String InstantText) {
            _TextboxButton.Controls[0].Text = GetText(GetColumnValueAtRow(Source, RowNum));
            if (!(InstantText == null)) {
                _TextboxButton.Controls[0].Text = InstantText;
            }
        }
        /// <summary>
        /// Returns one pixel when the table draws solid grid lines and zero otherwise;
        /// GetPreferredSize adds it to the width.
        /// </summary>
        private Int32 DataGridTableGridLineWidth {
            get {
                if (DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid) {
                    return 1;
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Ends the edit state and asks the column to repaint, so the cell again shows the stored
        /// value through Paint.
        /// </summary>
        private void EndEdit() {
            IsInEdit = false;
            Invalidate();
        }
        /// <summary>
        /// Gives keyboard focus to the inner text box rather than the composite control.
        /// </summary>
        public void Focus() {
            _TextboxButton.FocusX();
        }
        /// <summary>
        /// Builds the text loaded into the editor: DBNull becomes NullText, null becomes an empty
        /// string, and other values use their plain ToString. Values of the six listed numeric
        /// types are first converted to that exact type and printed with the current culture and no
        /// Format.
        /// </summary>
        private String GetTextEdit(Object Value) {
            if (Value == System.DBNull.Value) {
                return NullText;
            } else if (!ReferenceEquals(Value, null)) {
                // Information.IsNumeric is also true for a numeric string such as "12". Its type
                // name matches none of the checks below, so it falls through to Value.ToString();
                // a Byte, also numeric, falls through the same way.
                if (Information.IsNumeric(Value)) {
                    // Types are matched by full name with a binary, case-sensitive comparison, so
                    // only these exact types take a typed branch. For example, Decimal 2.50m
                    // prints as 2.50 because Decimal keeps its scale.
                    string text1 = Value.GetType().ToString();
                    if (Operators.CompareString(text1, "System.Double", false) == 0) {
                        double text2 = Conversions.ToDouble(Value);
                        return text2.ToString();
                    }
                    if (Operators.CompareString(text1, "System.Single", false) == 0) {
                        float text3 = Conversions.ToSingle(Value);
                        return text3.ToString();
                    }
                    if (Operators.CompareString(text1, "System.Int64", false) == 0) {
                        long text4 = Conversions.ToLong(Value);
                        return text4.ToString();
                    }
                    if (Operators.CompareString(text1, "System.Int32", false) == 0) {
                        int text5 = Conversions.ToInteger(Value);
                        return text5.ToString();
                    }
                    if (Operators.CompareString(text1, "System.Int16", false) == 0) {
                        short text6 = Conversions.ToShort(Value);
                        return text6.ToString();
                    }
                    if (Operators.CompareString(text1, "System.Decimal", false) == 0) {
                        decimal text7 = Conversions.ToDecimal(Value);
                        return text7.ToString();
                    }
                    return Value.ToString();
                }
                return Value.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Uses the same branches as GetTextEdit, but each listed numeric type is printed with
        /// _Format and _FormatInfo. An empty _Format acts as the general format, so with the
        /// defaults an Int32 42 paints as 42. Other types, and numeric strings, ignore Format
        /// entirely.
        /// </summary>
        private String GetText(Object Value) {
            if (Value == System.DBNull.Value) {
                return NullText;
            } else if (!ReferenceEquals(Value, null)) {
                if (Information.IsNumeric(Value)) {
                    string text1 = Value.GetType().ToString();
                    if (Operators.CompareString(text1, "System.Double", false) == 0) {
                        double text2 = Conversions.ToDouble(Value);
                        return text2.ToString(_Format, _FormatInfo);
                    }
                    if (Operators.CompareString(text1, "System.Single", false) == 0) {
                        float text3 = Conversions.ToSingle(Value);
                        return text3.ToString(_Format, _FormatInfo);
                    }
                    if (Operators.CompareString(text1, "System.Int64", false) == 0) {
                        long text4 = Conversions.ToLong(Value);
                        return text4.ToString(_Format, _FormatInfo);
                    }
                    if (Operators.CompareString(text1, "System.Int32", false) == 0) {
                        int text5 = Conversions.ToInteger(Value);
                        return text5.ToString(_Format, _FormatInfo);
                    }
                    if (Operators.CompareString(text1, "System.Int16", false) == 0) {
                        short text6 = Conversions.ToShort(Value);
                        return text6.ToString(_Format, _FormatInfo);
                    }
                    if (Operators.CompareString(text1, "System.Decimal", false) == 0) {
                        decimal text7 = Conversions.ToDecimal(Value);
                        return text7.ToString(_Format, _FormatInfo);
                    }
                    return Value.ToString();
                }
                return Value.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Hides the editor, first focusing the grid when the inner box holds focus so that focus
        /// is not left on a hidden control. Reading Text serves as a probe: if it throws, the focus
        /// move is skipped, but the editor is still hidden.
        /// </summary>
        private void HideTextBox() {
            String _Text;
            Boolean _CanSetFocusToGrid = true;
            try {
                _Text = _TextboxButton.Controls[0].Text;
            } catch( Exception e) {
                ProjectData.SetProjectError(e);
                object ex = e;
                _CanSetFocusToGrid = false;
                ProjectData.ClearProjectError();
            }
            if (_CanSetFocusToGrid && _TextboxButton.Controls[0].Focused) {
                DataGridTableStyle.DataGrid.Focus();
            }
            _TextboxButton.Visible = false;
        }
        /// <summary>
        /// Restores the text saved by Edit into the inner box, skipping the restore if reading Text
        /// throws. Only the editor text changes; the data source is not touched.
        /// </summary>
        private void RollBack() {
            String _Text;
            Boolean _CanUndo = true;
            try {
                _Text = _TextboxButton.Controls[0].Text;
            } catch( Exception e) {
                ProjectData.SetProjectError(e);
                object ex = e;
                _CanUndo = false;
                ProjectData.ClearProjectError();
            }
            if (_CanUndo) {
                _TextboxButton.Controls[0].Text = OldValue;
            }
        }
        /// <summary>
        /// Chooses brushes from the row state stored by Paint. Selection colors take precedence
        /// over the parity colors, and any unselected row uses the table ForeColor.
        /// </summary>
        private void PaintText(Graphics g, System.Drawing.Rectangle Bounds, String Text, Boolean AlignToRight) {
            Brush BackBrush;
            Brush ForeBrush;
            if (IsSelectedRow) {
                BackBrush = new SolidBrush(DataGridTableStyle.SelectionBackColor);
                ForeBrush = new SolidBrush(DataGridTableStyle.SelectionForeColor);
            } else {
                ForeBrush = new SolidBrush(DataGridTableStyle.ForeColor);
                if (IsAlternatingRow) {
                    BackBrush = new SolidBrush(DataGridTableStyle.BackColor);
                } else {
                    BackBrush = new SolidBrush(DataGridTableStyle.AlternatingBackColor);
                }
            }
            PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }

        /// <summary>
        /// Fills the whole cell with the back brush, then draws the text on one line in the grid
        /// font. The text is laid out in the cell rectangle as received and aligned by the column's
        /// Alignment.
        /// </summary>
        private void PaintText(Graphics g, System.Drawing.Rectangle TextBounds, String Text, Brush BackBrush, Brush ForeBrush, Boolean AlignToRight) {
            System.Drawing.Rectangle _rTextBounds = TextBounds;
            RectangleF _rectLayout = (RectangleF)(_rTextBounds);
            StringFormat _Format = new StringFormat();
            // AlignToRight sets a right-to-left reading order; the horizontal alignment below is
            // applied on top of it.
            if (AlignToRight) {
                _Format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }
            // A HorizontalAlignment outside these three cases leaves the StringFormat's default
            // near alignment.
            switch (Alignment) {
                case HorizontalAlignment.Left:
                    _Format.Alignment = StringAlignment.Near;
                    break;
                case HorizontalAlignment.Right:
                    _Format.Alignment = StringAlignment.Far;
                    break;
                case HorizontalAlignment.Center:
                    _Format.Alignment = StringAlignment.Center;
                    break;
            }
            // NoWrap is OR'd in after the direction flag was assigned above, so both flags hold;
            // assigning them in the reverse order would drop NoWrap.
            _Format.FormatFlags |= StringFormatFlags.NoWrap;
            g.FillRectangle(BackBrush, _rTextBounds);
            _rTextBounds.Offset(0, yMargin);
            _rTextBounds.Height -= yMargin;
            g.DrawString(Text, DataGridTableStyle.DataGrid.Font, ForeBrush, _rectLayout, _Format);
            // The StringFormat is created per call and disposed once drawing is done.
            _Format.Dispose();
        }

        private void Text_Enter(Object sender, EventArgs e) {
        }
        /// <summary>
        /// Forwards the same CancelEventArgs, so a subscriber that sets Cancel stops the inner
        /// box's validation.
        /// </summary>
        private void Text_Validating(object sender, CancelEventArgs e) {
            ValidatingEventHandler InvokeEvent = ValidatingEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
        }
        /// <summary>
        /// Clears the shared InEditMode before subscribers see the event.
        /// </summary>
        private void Text_Validated(object sender, EventArgs e) {
            InEditMode = false;
            ValidatedEventHandler InvokeEvent = ValidatedEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
        }
        private void Text_Leave(object sender, EventArgs e) {
            InEditMode = false;
            LeaveEventHandler InvokeEvent = LeaveEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
        }
        /// <summary>
        /// Receives the Keys value raised from Textbox1.ProcessDialogKey and re-raises it as the
        /// public KeyPress.
        /// </summary>
        private void Text_KeyPress(object sender, Keys e) {
            KeyPressEventHandler InvokeEvent = KeyPressEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
        }
        /// <summary>
        /// Passes the framework KeyPressEventArgs through unchanged, so Handled set by a subscriber
        /// applies to the inner box.
        /// </summary>
        private void Text_KeyPressO(object sender, KeyPressEventArgs e) {
            KeyPressOEventHandler InvokeEvent = KeyPressOEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            }
        }
        /// <summary>
        /// Handles the relayed tButtonClick, so it runs for clicks on the image button and raises
        /// ButtonClick.
        /// </summary>
        private void Text_Click(object sender, EventArgs e) {
            ButtonClickEventHandler InvokeEvent = ButtonClickEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            }
        }
        private void TextboxButton_MouseEnter(Object sender, EventArgs e) {
            MouseEnterEventHandler InvokeEvent = MouseEnterEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
        }
        private void TextboxButton_DoubleClick(object sender, EventArgs e) {
            DoubleClickEventHandler InvokeEvent = DoubleClickEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            };
        }
        private void TextboxButton_Click(object sender, EventArgs e) {
            ClickEventHandler InvokeEvent = ClickEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            }
        }
        /// <summary>
        /// Marks the cell as edited only when an edit is open and the inner box has focus; IsFocus
        /// is set by Textbox1 on Enter and cleared after Validated. ColumnStartedEditing then tells
        /// the grid that the user has started editing the cell. Text changes made while the box is
        /// unfocused are ignored here.
        /// </summary>
        private void TextboxButton_TextChanged(object sender, EventArgs e) {
            if (IsInEdit && IsFocus) {
                InEditMode = true;
                ColumnStartedEditing(_TextboxButton);
            };
        }
        /// <summary>
        /// Re-raises the inner box's KeyDown with the same KeyEventArgs as the public KeyDown.
        /// </summary>
        private void TextboxButton_tKeyDown(object sender, KeyEventArgs e) {
            KeyDownEventHandler InvokeEvent = KeyDownEvent;
            if (InvokeEvent != null) {
                InvokeEvent(sender, e);
            }
        }

        /// <summary>
        /// Composite editor: a TextBox with its border removed that hosts a Textbox1 docked left
        /// and a Button docked right. It relays their events outward as t-prefixed events, keeping
        /// the original sender and arguments.
        /// </summary>
        internal class TextboxButton : System.Windows.Forms.TextBox {
            private Textbox1 _text1;
            private Button _button1;

            private tEnterEventHandler tEnterEvent;
            private tValidatingEventHandler tValidatingEvent;
            private tValidatedEventHandler tValidatedEvent;
            private tLeaveEventHandler tLeaveEvent;
            private tTextChangedEventHandler tTextChangedEvent;
            private tKeyPressEventHandler tKeyPressEvent;
            private tKeyPressOEventHandler tKeyPressOEvent;
            private tKeyDownEventHandler tKeyDownEvent;
            private tButtonClickEventHandler tButtonClickEvent;
            private tClickEventHandler tClickEvent;
            private tMouseEnterEventHandler tMouseEnterEvent;
            private tDoubleClickEventHandler tDoubleClickEvent;

            /// <summary>
            /// Follows the same detach-then-attach pattern as the column's _TextboxButton property.
            /// Click, TextChanged, DoubleClick and MouseEnter use the inner box's standard Control
            /// events; the others use its relayed events.
            /// </summary>
            private Textbox1 text1 {
                get {
                    return _text1;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                set {
                    Textbox1.tEnterEventHandler __tEnterEvent = Textbox1_Enter;
                    Textbox1.tKeyPressOEventHandler __tKeyPressOEvent = TextboxButton_KeyPress1;
                    Textbox1.tKeyDownEventHandler __tKeyDownEvent = TextboxButton_KeyDown;
                    Textbox1.tLeaveEventHandler __tLeaveEvent = TextboxButton_Leave;
                    Textbox1.tValidatingEventHandler __tValidatingEvent = TextboxButton_Validating;
                    Textbox1.tValidatedEventHandler __tValidatedEvent = TextboxButton_Validated;
                    Textbox1.tKeyPressEventHandler __tKeyPressEvent = TextboxButton_KeyPress;
                    EventHandler __ClickEvent = text1_Click;
                    EventHandler __TextChangedEvent = TextboxButton_TextChanged;
                    EventHandler __DoubleClickEvent = TextboxButton_DoubleClick;
                    EventHandler __MouseEnterEvent = TextboxButton_MouseEnter;
                    if (!ReferenceEquals(_text1, null)) {
                        _text1.tEnter -= __tEnterEvent;
                        _text1.tKeyPressO -= __tKeyPressOEvent;
                        _text1.tKeyDown -= __tKeyDownEvent;
                        _text1.tLeave -= __tLeaveEvent;
                        _text1.tValidating -= __tValidatingEvent;
                        _text1.tValidated -= __tValidatedEvent;
                        _text1.tKeyPress -= __tKeyPressEvent;
                        _text1.Click -= __ClickEvent;
                        _text1.TextChanged -= __TextChangedEvent;
                        _text1.DoubleClick -= __DoubleClickEvent;
                        _text1.MouseEnter -= __MouseEnterEvent;
                    }
                    _text1 = value;
                    if (!ReferenceEquals(_text1, null)) {
                        _text1.tEnter += __tEnterEvent;
                        _text1.tKeyPressO += __tKeyPressOEvent;
                        _text1.tKeyDown += __tKeyDownEvent;
                        _text1.tLeave += __tLeaveEvent;
                        _text1.tValidating += __tValidatingEvent;
                        _text1.tValidated += __tValidatedEvent;
                        _text1.tKeyPress += __tKeyPressEvent;
                        _text1.Click += __ClickEvent;
                        _text1.TextChanged += __TextChangedEvent;
                        _text1.DoubleClick += __DoubleClickEvent;
                        _text1.MouseEnter += __MouseEnterEvent;
                    }
                }
            }

            /// <summary>
            /// Keeps exactly one Click subscription on whichever Button is assigned.
            /// </summary>
            private Button button1 {
                get {
                    return _button1;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                set {
                    System.EventHandler __ClickEvent = Button1_Click;
                    if (null != _button1) {
                        _button1.Click -= __ClickEvent;
                    }
                    _button1 = value;
                    if (null != _button1) {
                        _button1.Click += __ClickEvent;
                    }
                }
            }

            /// <summary>
            /// Delegate types for the relayed events: tKeyPressEventHandler carries a Keys value,
            /// while tKeyPressOEventHandler carries the framework KeyPressEventArgs.
            /// </summary>
            internal delegate void tButtonClickEventHandler(object sender, System.EventArgs e);

            internal delegate void tClickEventHandler(object sender, System.EventArgs e);

            internal delegate void tDoubleClickEventHandler(object sender, System.EventArgs e);

            internal delegate void tEnterEventHandler(object sender, System.EventArgs e);

            internal delegate void tKeyDownEventHandler(object sender, System.Windows.Forms.KeyEventArgs e);

            internal delegate void tKeyPressEventHandler(object sender, System.Windows.Forms.Keys e);

            internal delegate void tKeyPressOEventHandler(object sender, System.Windows.Forms.KeyPressEventArgs keyData);

            internal delegate void tLeaveEventHandler(object sender, System.EventArgs e);

            internal delegate void tMouseEnterEventHandler(object sender, System.EventArgs e);

            internal delegate void tTextChangedEventHandler(object sender, System.EventArgs e);

            internal delegate void tValidatedEventHandler(object sender, System.EventArgs e);

            internal delegate void tValidatingEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

            /// <summary>
            /// All relayed events combine delegates under a lock on this instance, matching the
            /// column's public events.
            /// </summary>
            internal event tEnterEventHandler tEnter {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tEnterEvent = tEnterEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tEnterEvent = tEnterEvent - value;
                }
            }
            internal event tValidatingEventHandler tValidating {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tValidatingEvent = tValidatingEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tValidatingEvent = tValidatingEvent - value;
                }
            }
            internal event tValidatedEventHandler tValidated {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tValidatedEvent = tValidatedEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tValidatedEvent = tValidatedEvent - value;
                }
            }
            internal event tLeaveEventHandler tLeave {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tLeaveEvent = tLeaveEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tLeaveEvent = tLeaveEvent - value;
                }
            }
            internal event tTextChangedEventHandler tTextChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tTextChangedEvent = tTextChangedEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tTextChangedEvent = tTextChangedEvent - value;
                }
            }
            internal event tKeyPressEventHandler tKeyPress {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tKeyPressEvent = tKeyPressEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tKeyPressEvent = tKeyPressEvent - value;
                }
            }
            internal event tKeyPressOEventHandler tKeyPressO {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tKeyPressOEvent = tKeyPressOEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tKeyPressOEvent = tKeyPressOEvent - value;
                }
            }
            internal event tKeyDownEventHandler tKeyDown {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tKeyDownEvent = tKeyDownEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tKeyDownEvent = tKeyDownEvent - value;
                }
            }
            internal event tButtonClickEventHandler tButtonClick {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tButtonClickEvent = tButtonClickEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tButtonClickEvent = tButtonClickEvent - value;
                }
            }
            internal event tClickEventHandler tClick {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tClickEvent = tClickEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tClickEvent = tClickEvent - value;
                }
            }
            internal event tMouseEnterEventHandler tMouseEnter {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tMouseEnterEvent = tMouseEnterEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tMouseEnterEvent = tMouseEnterEvent - value;
                }
            }
            internal event tDoubleClickEventHandler tDoubleClick {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tDoubleClickEvent = tDoubleClickEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tDoubleClickEvent = tDoubleClickEvent - value;
                }
            }
            /// <summary>
            /// Assigning through the text1 and button1 properties wires the relays before InitL
            /// adds both controls, making the inner box Controls[0] and the button Controls[1].
            /// </summary>
            public TextboxButton() {
                text1 = new Textbox1();
                button1 = new Button();
                InitL();
            }
            public String TextX {
                get {
                    return text1.TextX;
                }
                set {
                    text1.TextX = value;
                }
            }
            private void InitL() {
                Icon ico;
                // Loads the button image from the resource set embedded in this assembly. If the
                // entry is missing, ico is null and ToBitmap throws, which aborts construction of
                // the column that creates this control.
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager("DataGridNetPlus.Resource1", System.Reflection.Assembly.GetExecutingAssembly());
                ico = (Icon)(resources.GetObject("Icon5")) as Icon;
                button1.Image = ico.ToBitmap();
                // The button is first sized 16 by 19, then its height is set one pixel below the
                // inner box's height; docking to the right afterwards stretches it to this
                // control's height.
                button1.Size = new Size(16, 19);
                button1.Height = text1.Height - 1;
                button1.FlatStyle = FlatStyle.Popup;
                // Both borders are removed so the composite looks like a single flat editor inside
                // the grid cell.
                this.BorderStyle = BorderStyle.None;
                text1.BorderStyle = BorderStyle.None;
                // The order of the Add calls fixes the indices used here and throughout the column
                // code: the text box is index 0 and the button index 1. Top and Left are
                // overridden by Dock.
                this.Controls.Add(text1);
                this.Controls[0].Top = 0;
                this.Controls[0].Left = 0;
                this.Controls[0].Dock = DockStyle.Left;
                this.Controls.Add(button1);
                this.Controls[1].Top = 0;
                this.Controls[1].Left = 0;
                // The button uses the system default control color and an arrow cursor, rather
                // than taking on the cursor of the text box that contains it.
                this.Controls[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                this.Controls[1].Dock = System.Windows.Forms.DockStyle.Right;
                this.Controls[1].Visible = true;
                this.Controls[1].Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            /// <summary>
            /// Focuses the inner text box; the column's Focus method reaches the editable part
            /// through this call.
            /// </summary>
            public void FocusX() {
                text1.Focus();
            }
            private void Button1_Click(object sender, EventArgs e) {
                tButtonClickEventHandler InvokeEvent = tButtonClickEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                }
            }
            private void text1_Click(object sender, EventArgs e) {
                tClickEventHandler InvokeEvent = tClickEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void Textbox1_Enter(Object sender, EventArgs e) {
            }
            private void TextboxButton_KeyPress(object sender, System.Windows.Forms.Keys e) {
                tKeyPressEventHandler InvokeEvent = tKeyPressEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxButton_Validated(object sender, EventArgs e) {
                tValidatedEventHandler InvokeEvent = tValidatedEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxButton_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
                tValidatingEventHandler InvokeEvent = tValidatingEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxButton_Leave(object sender, EventArgs e) {
                tLeaveEventHandler InvokeEvent = tLeaveEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            /// <summary>
            /// Selects all text in the inner box whenever the mouse enters it, before the event is
            /// relayed, so typing then replaces the whole value.
            /// </summary>
            private void TextboxButton_MouseEnter(object sender, EventArgs e) {
                text1.SelectAll();
                tMouseEnterEventHandler InvokeEvent = tMouseEnterEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxButton_TextChanged(object sender, EventArgs e) {
                tTextChangedEventHandler InvokeEvent = tTextChangedEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxButton_DoubleClick(object sender, EventArgs e) {
                tDoubleClickEventHandler InvokeEvent = tDoubleClickEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxButton_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
                tKeyDownEventHandler InvokeEvent = tKeyDownEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                }
            }
            private void TextboxButton_KeyPress1(object sender, KeyPressEventArgs e) {
                tKeyPressOEventHandler InvokeEvent = tKeyPressOEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                }
            }
        }
        /// <summary>
        /// Inner editable box derived from the framework DataGridTextBox. It subscribes to its own
        /// standard events in the constructor, re-raises them as t-prefixed events, and keeps the
        /// shared IsFocus flag and its text alignment in step with focus.
        /// </summary>
        internal class Textbox1 : DataGridTextBox {
            /// <summary>
            /// Their signatures match TextboxButton's handler methods, which are attached to these
            /// events through its text1 property.
            /// </summary>
            internal delegate void tDoubleClickEventHandler(object sender, EventArgs e);
            internal delegate void tEnterEventHandler(object sender, EventArgs e);
            internal delegate void tKeyDownEventHandler(object sender, KeyEventArgs keyData);
            internal delegate void tKeyPressEventHandler(object sender, Keys keyData);
            internal delegate void tKeyPressOEventHandler(object sender, KeyPressEventArgs keyData);
            internal delegate void tLeaveEventHandler(object sender, EventArgs e);
            internal delegate void tValidatedEventHandler(object sender, EventArgs e);
            internal delegate void tValidatingEventHandler(object sender, CancelEventArgs e);

            private tValidatingEventHandler tValidatingEvent;
            private tValidatedEventHandler tValidatedEvent;
            private tLeaveEventHandler tLeaveEvent;
            private tKeyPressEventHandler tKeyPressEvent;
            private tKeyPressOEventHandler tKeyPressOEvent;
            private tKeyDownEventHandler tKeyDownEvent;
            private tEnterEventHandler tEnterEvent;
            private tDoubleClickEventHandler tDoubleClickEvent;

            internal event tValidatingEventHandler tValidating {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tValidatingEvent = tValidatingEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tValidatingEvent = tValidatingEvent - value;
                }
            }
            internal event tValidatedEventHandler tValidated {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tValidatedEvent = tValidatedEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tValidatedEvent = tValidatedEvent - value;
                }
            }
            internal event tLeaveEventHandler tLeave {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tLeaveEvent = tLeaveEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tLeaveEvent = tLeaveEvent - value;
                }
            }
            internal event tKeyPressEventHandler tKeyPress {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tKeyPressEvent = tKeyPressEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tKeyPressEvent = tKeyPressEvent - value;
                }
            }
            internal event tKeyPressOEventHandler tKeyPressO {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tKeyPressOEvent = tKeyPressOEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tKeyPressOEvent = tKeyPressOEvent - value;
                }
            }
            internal event tKeyDownEventHandler tKeyDown {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tKeyDownEvent = tKeyDownEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tKeyDownEvent = tKeyDownEvent - value;
                }
            }
            internal event tEnterEventHandler tEnter {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tEnterEvent = tEnterEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tEnterEvent = tEnterEvent - value;
                }
            }
            internal event tDoubleClickEventHandler tDoubleClick {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    tDoubleClickEvent = tDoubleClickEvent + value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    tDoubleClickEvent = tDoubleClickEvent - value;
                }
            }
            /// <summary>
            /// Handlers are attached once, for the life of the box. The fully qualified
            /// KeyPressEventHandler is needed because inside this class the short name resolves to
            /// the column's own delegate that carries Keys.
            /// </summary>
            public Textbox1() {
                this.Validated += new EventHandler(Textbox1_Validated);
                this.Leave += new EventHandler(Textbox1_Leave);
                this.Validating += new System.ComponentModel.CancelEventHandler(Textbox1_Validating);
                this.DoubleClick += new EventHandler(TextboxPlus_DoubleClick);
                this.KeyDown += new KeyEventHandler(Textbox1_KeyDown);
                this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Textbox1_KeyPress);
                this.Enter += new EventHandler(Textbox1_Enter);
            }
            /// <summary>
            /// Plain pass-through to Text.
            /// </summary>
            public String TextX {
                get {
                    return Text;
                }
                set {
                    Text = value;
                }
            }
            /// <summary>
            /// Sets the shared focus flag read by the column's TextChanged handler and applies the
            /// alignment published by the latest Edit of any instance of the column.
            /// </summary>
            private void Textbox1_Enter(object sender, EventArgs e) {
                IsFocus = true;
                TextAlign = _Alignment;
            }
            /// <summary>
            /// Relays first and then clears IsFocus, so Validated subscribers still run while the
            /// flag says the box has focus.
            /// </summary>
            private void Textbox1_Validated(object sender, EventArgs e) {
                tValidatedEventHandler InvokeEvent = tValidatedEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
                IsFocus = false;
            }
            private void Textbox1_Leave(object sender, EventArgs e) {
                tLeaveEventHandler InvokeEvent = tLeaveEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void Textbox1_Validating(object sender, CancelEventArgs e) {
                tValidatingEventHandler InvokeEvent = tValidatingEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            private void TextboxPlus_DoubleClick(object sender, EventArgs e) {
                tDoubleClickEventHandler InvokeEvent = tDoubleClickEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                };
            }
            /// <summary>
            /// Each key that reaches dialog-key processing is first raised as tKeyPress with its
            /// full Keys value, modifiers included. Then F15 is processed as Up, F16 as Down, and
            /// any other key unchanged; the return value tells the framework whether the key was
            /// consumed.
            /// </summary>
            protected override Boolean ProcessDialogKey(Keys keyData) {
                tKeyPressEventHandler InvokeEvent = tKeyPressEvent;
                if (!ReferenceEquals(InvokeEvent, null)) {
                    InvokeEvent(this, keyData);
                }
                if (keyData == Keys.F15) {
                    return base.ProcessDialogKey(Keys.Up);
                } else if (keyData == Keys.F16) {
                    return base.ProcessDialogKey(Keys.Down);
                } else {
                    return base.ProcessDialogKey(keyData);
                }
            }
            /// <summary>
            /// Relays the framework KeyDown with its KeyEventArgs, so Handled set by a subscriber
            /// affects this box.
            /// </summary>
            private void Textbox1_KeyDown(object sender, KeyEventArgs e) {
                tKeyDownEventHandler InvokeEvent = tKeyDownEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                }
            }
            /// <summary>
            /// Relays the character-level KeyPress as tKeyPressO, separately from the Keys-based
            /// tKeyPress raised in ProcessDialogKey.
            /// </summary>
            private void Textbox1_KeyPress(object sender, KeyPressEventArgs e) {
                tKeyPressOEventHandler InvokeEvent = tKeyPressOEvent;
                if (InvokeEvent != null) {
                    InvokeEvent(sender, e);
                }
            }
        }
        /// <summary>
        /// Public delegate types for the column's events. KeyPressEventHandler here takes a Keys
        /// value and hides the framework type of the same name inside this class, while
        /// KeyPressOEventHandler takes the framework KeyPressEventArgs.
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, EventArgs e);
        public delegate void ClickEventHandler(object sender, EventArgs e);
        public delegate void DoubleClickEventHandler(object sender, EventArgs e);
        public delegate void EnterEventHandler(object sender, EventArgs e);
        public delegate void KeyDownEventHandler(object sender, KeyEventArgs e);
        public delegate void KeyPressEventHandler(object sender, Keys e);
        public delegate void KeyPressOEventHandler(object sender, KeyPressEventArgs e);
        public delegate void LeaveEventHandler(object sender, EventArgs e);
        public delegate void MouseEnterEventHandler(object sender, EventArgs e);
        public delegate void ValidatedEventHandler(object sender, EventArgs e);
        public delegate void ValidatingEventHandler(object sender, CancelEventArgs e);

        /// <summary>
        /// Static, so these flags are shared by all instances of the column and are read or written
        /// by the nested Textbox1. IsFocus is true between the inner box's Enter and Validated.
        /// InEditMode is set on a focused text change and cleared by Edit, Text_Validated and
        /// Text_Leave.
        /// </summary>
        static bool IsFocus = false;
        static bool InEditMode = false;
    }
}
