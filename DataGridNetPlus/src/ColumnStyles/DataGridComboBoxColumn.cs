/*
 * Provides a DataGrid column whose cells are drawn as plain text and edited through one combo that
 * is moved over the active cell and shown there. Edit fills and places the combo from the cell
 * value, Commit writes the combo's SelectedValue back, with NullText turned into DBNull, and Abort
 * puts back the text saved at the start of the edit. The static IsInEdit flag ties these calls
 * together: Commit only writes after Edit has set it and no list check has cleared it. The combo's
 * key, mouse, focus, selection and validation events go to private handlers that pass them on to
 * the column's own public events. The nested combo completes typed text to list items, can report
 * text that is not in its list, and holds back two key codes for a short time after it gains
 * focus.
 */
namespace DataGridNetPlus.ColumnStyles
{

    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// A DataGridColumnStyle that owns a single combo for all of its cells. The cells are painted
    /// as text, and the combo is only shown over the cell being edited.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridColumnStyle
    {
        /// <summary>
        /// Horizontal inset of the combo and the text inside a cell. It is set to 0 in the
        /// constructor and is not changed anywhere else in this class, so every bounds calculation
        /// that uses it adds or removes nothing.
        /// </summary>
        private int xMargin;

        private int yMargin;

        /// <summary>
        /// Backing field of the _Combobox property. Writing through the property instead of to this
        /// field is what moves the event handlers from the old combo to the new one.
        /// </summary>
        [AccessedThroughProperty("_Combobox")]
        private DataGridCombo __Combobox;

        /// <summary>
        /// Static, so one flag is shared by every instance of this column class. Edit sets it,
        /// EndEdit and Combo_OnNotInComboList clear it, and Commit skips writing back when it is
        /// false.
        /// </summary>
        internal static bool IsInEdit = false;

        /// <summary>
        /// Replacing the combo detaches all ten handlers from the previous instance and attaches
        /// them to the new one, so events from a discarded combo no longer reach this column.
        /// </summary>
        private DataGridCombo _Combobox
        {
            get
            {
                return this.__Combobox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Fresh delegates are built on each set. Delegates that wrap the same method of
                // the same instance compare equal, so the removals below still match the delegates
                // attached on an earlier set.
                KeyEventHandler value2 = new KeyEventHandler(this.Combo_KeyUp);
                MouseEventHandler value3 = new MouseEventHandler(this.Combo_MouseUp);
                MouseEventHandler value4 = new MouseEventHandler(this.Combo_MouseDown);
                KeyEventHandler value5 = new KeyEventHandler(this.Combo_KeyDown);
                System.Windows.Forms.KeyPressEventHandler value6 = new System.Windows.Forms.KeyPressEventHandler(this.Combo_KeyPress);
                DataGridCombo.OnNotInComboListEventHandler value7 = new DataGridCombo.OnNotInComboListEventHandler(this.Combo_OnNotInComboList);
                EventHandler value8 = new EventHandler(this.Combo_Validated);
                CancelEventHandler value9 = new CancelEventHandler(this.Combo_Validating);
                EventHandler value10 = new EventHandler(this.Combo_SelectedIndexChanged);
                EventHandler value11 = new EventHandler(this.DataGridCombo_Enter);
                // On the first assignment the backing field is still null, so this detach step is
                // skipped.
                if (this.__Combobox != null)
                {
                    this.__Combobox.KeyUp -= value2;
                    this.__Combobox.MouseUp -= value3;
                    this.__Combobox.MouseDown -= value4;
                    this.__Combobox.KeyDown -= value5;
                    this.__Combobox.KeyPress -= value6;
                    this.__Combobox.OnNotInComboList -= value7;
                    this.__Combobox.Validated -= value8;
                    this.__Combobox.Validating -= value9;
                    this.__Combobox.SelectedIndexChanged -= value10;
                    this.__Combobox.Enter -= value11;
                }
                // Assigning null only detaches. A non-null value is wired to the same handlers the
                // old combo had.
                this.__Combobox = value;
                if (this.__Combobox != null)
                {
                    this.__Combobox.KeyUp += value2;
                    this.__Combobox.MouseUp += value3;
                    this.__Combobox.MouseDown += value4;
                    this.__Combobox.KeyDown += value5;
                    this.__Combobox.KeyPress += value6;
                    this.__Combobox.OnNotInComboList += value7;
                    this.__Combobox.Validated += value8;
                    this.__Combobox.Validating += value9;
                    this.__Combobox.SelectedIndexChanged += value10;
                    this.__Combobox.Enter += value11;
                }
            }
        }

        /// <summary>
        /// The three data source fields keep whatever was assigned through DataSource1, DataSource2
        /// or DataSource3. The combo itself is bound only to the last one that was set to a
        /// non-null value.
        /// </summary>
        private System.Data.DataTable _Datasource1;

        private System.Data.DataView _Datasource2;

        private System.Collections.ArrayList _Datasource3;

        private string _DisplayMember;

        private string _ValueMember;

        /// <summary>
        /// The combo text captured in Edit. RollBack copies it back when an edit is aborted or a
        /// commit fails.
        /// </summary>
        private string OldValue;

        /// <summary>
        /// Set in Paint for each row just before the text is drawn. PaintText then uses it to pick
        /// the background brush.
        /// </summary>
        private bool IsAlternatingRow;

        private bool IsSelectedRow;

        private bool IsSetSource;

        private string _Format;

        private IFormatProvider _FormatInfo;

        /// <summary>
        /// This event is raised when we have looking up a value into the combobox items. If the value is not found in the
        /// combobox items (see the LimitToList property) then this event is raised.
        /// </summary>
		public event OnNotInComboListEventHandler OnNotInComboList
        {
            // Each public event of the column keeps its subscribers in a private delegate field
            // through synchronized add and remove accessors. The Combo_ handlers further down read
            // that field and invoke it.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNotInComboListEvent = (OnNotInComboListEventHandler)System.Delegate.Combine(this.OnNotInComboListEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNotInComboListEvent = (OnNotInComboListEventHandler)System.Delegate.Remove(this.OnNotInComboListEvent, value);
            }
        }

        /// <summary>
        /// Invoked from Combo_OnNotInComboList. The subscribers get the combo's CancelEventArgs, so
        /// what they set on it also decides IsInEdit.
        /// </summary>
        private OnNotInComboListEventHandler OnNotInComboListEvent;

        /// <summary>
        /// When the selected item of the DataGridCombo changes,
        /// fire this event
        /// </summary>
		public event SelectedIndexChangedEventHandler SelectedIndexChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SelectedIndexChangedEvent = (SelectedIndexChangedEventHandler)System.Delegate.Combine(this.SelectedIndexChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SelectedIndexChangedEvent = (SelectedIndexChangedEventHandler)System.Delegate.Remove(this.SelectedIndexChangedEvent, value);
            }
        }

        private SelectedIndexChangedEventHandler SelectedIndexChangedEvent;

        /// <summary>
        /// When test a DataGridCombo value,
        /// fire this event
        /// </summary>
		public event ValidatingEventHandler Validating
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ValidatingEvent = (ValidatingEventHandler)System.Delegate.Combine(this.ValidatingEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ValidatingEvent = (ValidatingEventHandler)System.Delegate.Remove(this.ValidatingEvent, value);
            }
        }

        private ValidatingEventHandler ValidatingEvent;

        /// <summary>
        /// When cell is validated,
        /// fire this event
        /// </summary>
		public event ValidatedEventHandler Validated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ValidatedEvent = (ValidatedEventHandler)System.Delegate.Combine(this.ValidatedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ValidatedEvent = (ValidatedEventHandler)System.Delegate.Remove(this.ValidatedEvent, value);
            }
        }

        private ValidatedEventHandler ValidatedEvent;

        /// <summary>
        /// When a key is released,
        /// fire this event
        /// </summary>
		public event KeyUpEventHandler KeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeyUpEvent = (KeyUpEventHandler)System.Delegate.Combine(this.KeyUpEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyUpEvent = (KeyUpEventHandler)System.Delegate.Remove(this.KeyUpEvent, value);
            }
        }

        private KeyUpEventHandler KeyUpEvent;

        /// <summary>
        /// When a key is down,
        /// fire this event
        /// </summary>
		public event KeyDownEventHandler KeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeyDownEvent = (KeyDownEventHandler)System.Delegate.Combine(this.KeyDownEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyDownEvent = (KeyDownEventHandler)System.Delegate.Remove(this.KeyDownEvent, value);
            }
        }

        private KeyDownEventHandler KeyDownEvent;

        /// <summary>
        /// When a key is preseed,
        /// fire this event
        /// </summary>
		public event KeyPressEventHandler KeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeyPressEvent = (KeyPressEventHandler)System.Delegate.Combine(this.KeyPressEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyPressEvent = (KeyPressEventHandler)System.Delegate.Remove(this.KeyPressEvent, value);
            }
        }

        private KeyPressEventHandler KeyPressEvent;

        /// <summary>
        /// When a DataGridCombo is activated entering,
        /// fire this event
        /// </summary>
		public event EnterEventHandler Enter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.EnterEvent = (EnterEventHandler)System.Delegate.Combine(this.EnterEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.EnterEvent = (EnterEventHandler)System.Delegate.Remove(this.EnterEvent, value);
            }
        }

        private EnterEventHandler EnterEvent;

        /// <summary>
        /// When a DataGridCombo is activated before editing,
        /// fire this event
        /// </summary>
		public event BeforeEditEventHandler BeforeEdit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.BeforeEditEvent = (BeforeEditEventHandler)System.Delegate.Combine(this.BeforeEditEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.BeforeEditEvent = (BeforeEditEventHandler)System.Delegate.Remove(this.BeforeEditEvent, value);
            }
        }

        private BeforeEditEventHandler BeforeEditEvent;

        /// <summary>
        /// When release Mouse,
        /// fire this event
        /// </summary>
		public event MouseUpEventHandler MouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseUpEvent = (MouseUpEventHandler)System.Delegate.Combine(this.MouseUpEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseUpEvent = (MouseUpEventHandler)System.Delegate.Remove(this.MouseUpEvent, value);
            }
        }

        private MouseUpEventHandler MouseUpEvent;

        /// <summary>
        /// When press Mouse,
        /// fire this event
        /// </summary>
		public event MouseDownEventHandler MouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseDownEvent = (MouseDownEventHandler)System.Delegate.Combine(this.MouseDownEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseDownEvent = (MouseDownEventHandler)System.Delegate.Remove(this.MouseDownEvent, value);
            }
        }

        private MouseDownEventHandler MouseDownEvent;

        /// <summary>
        /// Creates the combo through the property, so its events are wired at once, and keeps it
        /// hidden until Edit places it over a cell.
        /// </summary>
        public DataGridComboBoxColumn() : base()
        {
            this.xMargin = 0;
            this.yMargin = 0;
            this.OldValue = string.Empty;
            this.IsAlternatingRow = false;
            this.IsSelectedRow = false;
            this.IsSetSource = false;
            this._Format = string.Empty;
            // The combo is not added to any form here. SetDataGridInColumn puts it into the grid's
            // Controls once the column joins a grid.
            this._Combobox = new DataGridCombo();
            this._Combobox.Visible = false;
        }

        public string Format
        {
            get
            {
                return this._Format;
            }
            set
            {
                this._Format = value;
            }
        }

        [Browsable(false)]
        public IFormatProvider FormatInfo
        {
            get
            {
                return this._FormatInfo;
            }
            set
            {
                this._FormatInfo = value;
            }
        }


        /// <summary>
        /// Setting null stores null but leaves the combo bound to whatever source it already had.
        /// </summary>
        [Category("ComboboxColumn")]
        public System.Data.DataTable DataSource1
        {
            get
            {
                return this._Datasource1;
            }
            set
            {
                this._Datasource1 = value;
                if (!(value == null))
                {
                    this._Combobox.DataSource = this._Datasource1;
                }
            }
        }

        [Category("ComboboxColumn")]
        public System.Data.DataView DataSource2
        {
            get
            {
                return this._Datasource2;
            }
            set
            {
                this._Datasource2 = value;
                if (!(value == null))
                {
                    this._Combobox.DataSource = this._Datasource2;
                }
            }
        }

        /// <summary>
        /// Write-only. The list is stored and bound, but no getter returns it.
        /// </summary>
        [Category("ComboboxColumn")]
        public System.Collections.ArrayList DataSource3
        {
            set
            {
                this._Datasource3 = value;
                if (!(value == null))
                {
                    this._Combobox.DataSource = this._Datasource3;
                }
            }
        }

        /// <summary>
        /// DisplayMember and ValueMember are read from and written to the combo directly.
        /// ValueMember decides what SelectedValue, and so Commit, hands back to the cell.
        /// </summary>
        [Category("ComboboxColumn")]
        public string DisplayMember
        {
            get
            {
                return this._Combobox.DisplayMember;
            }
            set
            {
                this._Combobox.DisplayMember = value;
            }
        }

        [Category("ComboboxColumn")]
        public string ValueMember
        {
            get
            {
                return this._Combobox.ValueMember;
            }
            set
            {
                this._Combobox.ValueMember = value;
            }
        }

        /// <summary>
        /// he ComboBoxStyle of the control
        /// </summary>
		[Category("ComboboxColumn")]
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return this._Combobox.DropDownStyle;
            }
            set
            {
                this._Combobox.DropDownStyle = value;
            }
        }

        [Category("ComboboxColumn")]
        public int MaxDropDownItems
        {
            get
            {
                return this._Combobox.MaxDropDownItems;
            }
            set
            {
                this._Combobox.MaxDropDownItems = value;
            }
        }

        /// <summary>
        /// he length of text in the control
        /// </summary>
		[Category("ComboboxColumn")]
        public int MaxLength
        {
            get
            {
                return this._Combobox.MaxLength;
            }
            set
            {
                this._Combobox.MaxLength = value;
            }
        }

        /// <summary>
        /// the width of the drop-down portion of a combo box
        /// </summary>
		[Category("ComboboxColumn")]
        public int Dropdownwidth
        {
            get
            {
                return this._Combobox.DropDownWidth;
            }
            set
            {
                this._Combobox.DropDownWidth = value;
            }
        }

        /// <summary>
        /// the index specifying the currently selected item
        /// </summary>
		[Browsable(false)]
        public int SelectedIndex
        {
            // SelectedIndex and Text pass straight through to the shared combo, so they show the
            // state of the cell edited last.
            get
            {
                return this._Combobox.SelectedIndex;
            }
            set
            {
                this._Combobox.SelectedIndex = value;
            }
        }

        [Browsable(false)]
        public string Text
        {
            get
            {
                return this._Combobox.Text;
            }
            set
            {
                this._Combobox.Text = value;
            }
        }

        /// <summary>
        /// Runs in this order: restore the saved text, hide the combo and hand focus back to the
        /// grid, then clear IsInEdit and repaint the column. Nothing is written to the data source.
        /// </summary>
        protected override void Abort(int RowNum)
        {
            this.RollBack();
            this.HideComboBox();
            this.EndEdit();
        }

        /// <summary>
        /// Returning true without writing when no edit is active lets the grid move on. Returning
        /// false after a failed write tells the grid the commit did not succeed.
        /// </summary>
        protected override bool Commit(CurrencyManager DataSource, int RowNum)
        {
            this.HideComboBox();
            // IsInEdit can be false here because Edit never ran, or because a list check in
            // Combo_OnNotInComboList was not cancelled. In both cases the value already in the
            // cell stays as it is.
            if ((IsInEdit == false))
            {
                return true;
            }
            try
            {
                // The stored value is the selected item's ValueMember value, not the visible text.
                // With no selected item, what is stored depends on what SelectedValue returns.
                object val = this._Combobox.SelectedValue;
                // A selection whose value equals NullText is stored as DBNull. For example, with
                // NullText "(null)" and a value of "(null)", the cell receives DBNull.
                if (this.NullText.Equals(RuntimeHelpers.GetObjectValue(val)))
                {
                    val = RuntimeHelpers.GetObjectValue(Convert.DBNull);
                }
                this.SetColumnValueAtRow(DataSource, RowNum, RuntimeHelpers.GetObjectValue(val));
            }
            catch (Exception exception1)
            {
                // If the write throws, the text goes back to OldValue and false is returned.
                // EndEdit is not called on this path, so IsInEdit stays true.
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.RollBack();
                ProjectData.ClearProjectError();
                return false;
            }
            // Only a successful write reaches this line, which clears IsInEdit and repaints the
            // column.
            this.EndEdit();
            return true;
        }

        /// <summary>
        /// Only hides the combo. Unlike HideComboBox it does not move focus, and IsInEdit is left
        /// as it is.
        /// </summary>
        protected override void ConcedeFocus()
        {
            this._Combobox.Visible = false;
        }

        /// <summary>
        /// Prepares the shared combo for one cell: clears its text, enables or disables it, raises
        /// BeforeEdit, places it, loads the cell value, applies any typed text and focus, and
        /// finally sets IsInEdit.
        /// </summary>
        protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool _ReadOnly, string InstantText, bool CellIsVisible)
        {
            // Clearing first means a cell whose value is DBNull does not show the text left over
            // from the previous cell.
            this._Combobox.Text = string.Empty;
            // A read-only cell still shows the combo, but disabled, so the user cannot change it.
            if (_ReadOnly == true)
            {
                this._Combobox.Enabled = false;
            }
            else
            {
                this._Combobox.Enabled = true;
            }
            // A copy of the untouched cell bounds, kept before Bounds is adjusted by the margins.
            // It is used for the hidden case and for the invalidate call at the end.
            Rectangle rectangle1 = Bounds;
            // The text was cleared just above, so what is saved here for RollBack is the combo's
            // text after that clearing.
            this.OldValue = this._Combobox.Text;
            // Subscribers to BeforeEdit receive a new plain object as the sender, not the column
            // or the combo.
            BeforeEditEventHandler beforeEditEvent = this.BeforeEditEvent;
            if (!(beforeEditEvent == null))
            {
                beforeEditEvent(RuntimeHelpers.GetObjectValue(new object()), new EventArgs());
            }
            if (CellIsVisible)
            {
                // The combo is moved in by the margins and shrunk on both sides. For example, with
                // xMargin 2, a cell 100 wide would give a combo 96 wide; with the margins at 0 the
                // combo covers the cell exactly.
                Bounds.Offset(this.xMargin, this.yMargin);
                Bounds.Width = Bounds.Width - xMargin * 2;
                Bounds.Height = Bounds.Height - yMargin;
                this._Combobox.Bounds = Bounds;
                this._Combobox.Visible = true;
            }
            else
            {
                // For a cell that is not visible the combo still receives the unadjusted bounds
                // but stays hidden.
                this._Combobox.Bounds = rectangle1;
                this._Combobox.Visible = false;
            }
            // A DBNull value does not change the combo's selection. Any other value selects the
            // item whose ValueMember value equals it.
            object object1 = this.GetColumnValueAtRow(Source, Rownum);
            if ((object1 == System.DBNull.Value))
            {
                // Moving the CurrencyManager back one row and then forward again returns to the
                // same row and raises its position change notifications twice. At position 0 this
                // step is skipped.
                if ((Source.Position != 0))
                {
                    Source.Position -= 1;
                    Source.Position += 1;
                }
            }
            else
            {
                this._Combobox.SelectedValue = object1;
            }
            // Typed text that started the edit overrides the stored value. It becomes the combo's
            // text, which the combo completes to an item that starts with it.
            if ((InstantText != null))
            {
                this._Combobox.Text = InstantText;
            }
            // The combo follows the grid's right-to-left setting again on every edit, because one
            // combo serves all cells.
            this._Combobox.RightToLeft = this.DataGridTableStyle.DataGrid.RightToLeft;
            this._Combobox.Focus();
            // When no text was typed, all of the text is selected so the next key replaces it.
            // When text was typed, the caret goes after it, for example to position 3 after
            // "abc", and the completed rest stays selected.
            if ((InstantText == null))
            {
                this._Combobox.SelectAll();
            }
            else
            {
                // The caret goes after the typed text, as the completion left it.
                int ii = Math.Min(InstantText.Length, this._Combobox.Text.Length);
                this._Combobox.Select(ii, this._Combobox.Text.Length - ii);
            }
            // The grid area under the original cell bounds is repainted only when the combo is
            // actually shown.
            if (this._Combobox.Visible)
            {
                this.DataGridTableStyle.DataGrid.Invalidate(rectangle1);
            }
            // Set last, after the combo holds the cell's value, so a Commit that reaches this
            // column after Edit writes that value back.
            IsInEdit = true;
        }

        /// <summary>
        /// The combo's preferred height plus the vertical margin. GetPreferredHeight multiplies
        /// this value.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            return (this._Combobox.PreferredHeight + yMargin);
        }

        /// <summary>
        /// Counts matches of the three characters r, backslash, n in the cell text, starting the
        /// search at index 1. The number of lines is that count plus one, and the height is that
        /// many minimum heights. For example, "ab" finds no match, i ends at 1 and the result is
        /// one minimum height.
        /// </summary>
        protected override int GetPreferredHeight(Graphics g, object Value)
        {
            int Counter = 0;
            int i = 0;
            string TextToEvaluate = this.GetText(RuntimeHelpers.GetObjectValue(Value));
            while ((Counter != -1))
            {
                Counter = TextToEvaluate.IndexOf("r\\n", Math.Min(Counter + 1, TextToEvaluate.Length));
                i = i + 1;
            }
            return (this.GetMinimumHeight() * i);
        }
        /// <summary>
        /// Measures the cell text in the grid's font and rounds up to whole pixels before the
        /// margins are added.
        /// </summary>
        protected override Size GetPreferredSize(Graphics g, object Value)
        {
            Size TheSize = Size.Ceiling(g.MeasureString(this.GetText(Value), this.DataGridTableStyle.DataGrid.Font));
            // Room for both side margins and the grid line. For example, a measured width of 57.2
            // rounds up to 58, then becomes 59 when the grid lines are Solid, with the margins at
            // 0.
            TheSize.Width = TheSize.Width + (this.xMargin * 2 + this.DataGridTableGridLineWidth);
            TheSize.Height = TheSize.Height + this.yMargin;
            return TheSize;
        }

        /// <summary>
        /// Same as the overload below with AlignToRight set to false.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
        {
            this.Paint(g, Bounds, Source, RowNum, false);
        }

        /// <summary>
        /// Works out the row's selected and alternating state into fields, then draws the text with
        /// brushes chosen from that state.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
        {
            string Text = this.GetText(this.GetColumnValueAtRow(Source, RowNum));
            // True for even row numbers, so rows 0, 2, 4 … are marked as alternating rows.
            this.IsAlternatingRow = !(RowNum % 2 != 0);
            try
            {
                // If IsSelected throws for this row, the row is painted as not selected.
                this.IsSelectedRow = this.DataGridTableStyle.DataGrid.IsSelected(RowNum);
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.IsSelectedRow = false;
                ProjectData.ClearProjectError();
            }
            this.PaintText(g, Bounds, Text, AlignToRight);
        }

        /// <summary>
        /// Lets a caller supply both brushes, bypassing the selected and alternating logic in
        /// PaintText.
        /// </summary>
        protected void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            string Text = this.GetText(this.GetColumnValueAtRow(Source, RowNum));
            this.PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }

        /// <summary>
        /// Moves the combo into the Controls of the grid the column is attached to, so the combo
        /// can be shown on top of that grid's cells.
        /// </summary>
        protected override void SetDataGridInColumn(DataGrid Value)
        {
            base.SetDataGridInColumn(Value);
            // Both sides are always evaluated because & is not short-circuiting. The combo is
            // removed only when it already has a parent and that parent is a different control.
            if ((this._Combobox.Parent != Value) & (this._Combobox.Parent != null))
            {
                this._Combobox.Parent.Controls.Remove(this._Combobox);
            }
            if (Value != null)
            {
                // A null grid leaves the combo detached from any parent.
                Value.Controls.Add(this._Combobox);
            }
        }

        /// <summary>
        /// Shows the cell's text in the combo, with typed text, when given, replacing it. The
        /// combo's selection and IsInEdit are not changed here.
        /// </summary>
        protected override void UpdateUI(CurrencyManager Source, int RowNum, string InstantText)
        {
            this._Combobox.Text = this.GetText(RuntimeHelpers.GetObjectValue(this.GetColumnValueAtRow(Source, RowNum)));
            if ((InstantText != null))
            {
                this._Combobox.Text = InstantText;
            }
        }

        /// <summary>
        /// One pixel for a Solid grid line, otherwise none. GetPreferredSize adds this to the
        /// width.
        /// </summary>
        private int DataGridTableGridLineWidth
        {
            get
            {
                if ((this.DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid))
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Clears the shared edit flag and asks the base column to repaint itself, so the cell is
        /// redrawn as text.
        /// </summary>
        private void EndEdit()
        {
            IsInEdit = false;
            Invalidate();
        }

        /// <summary>
        /// Turns a cell value into display text: DBNull gives NullText, null gives an empty string,
        /// and anything else gives its ToString result.
        /// </summary>
        private string GetText(object Value)
        {
            // DBNull.Value is a single shared instance, and GetObjectValue returns reference types
            // unchanged, so this reference comparison finds DBNull.
            if (RuntimeHelpers.GetObjectValue(Value) == RuntimeHelpers.GetObjectValue(System.DBNull.Value))
            {
                return this.NullText;
            }
            if (RuntimeHelpers.GetObjectValue(Value) != null)
            {
                return Value.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// If the combo has focus, focus is moved to the grid before the combo is hidden, so
        /// keyboard input goes back to the grid instead of to a control that is no longer visible.
        /// </summary>
        private void HideComboBox()
        {
            if (this._Combobox.Focused)
            {
                this.DataGridTableStyle.DataGrid.Focus();
            }
            this._Combobox.Visible = false;
        }

        /// <summary>
        /// Used by Abort and by the failure path of Commit. It restores text only, and setting Text
        /// also runs the combo's OnTextChanged completion.
        /// </summary>
        private void RollBack()
        {
            this._Combobox.Text = this.OldValue;
        }

        /// <summary>
        /// Picks the brushes: a selected row gets the style's selection colours. Otherwise an even
        /// row gets BackColor and an odd row gets AlternatingBackColor, both with the style's
        /// ForeColor.
        /// </summary>
        private void PaintText(Graphics g, Rectangle Bounds, string Text, bool AlignToRight)
        {
            Brush BackBrush;
            Brush ForeBrush;
            if (this.IsSelectedRow)
            {
                BackBrush = new SolidBrush(this.DataGridTableStyle.SelectionBackColor);
                ForeBrush = new SolidBrush(this.DataGridTableStyle.SelectionForeColor);
            }
            else
            {
                ForeBrush = new SolidBrush(this.DataGridTableStyle.ForeColor);
                if (this.IsAlternatingRow)
                {
                    BackBrush = new SolidBrush(this.DataGridTableStyle.BackColor);
                }
                else
                {
                    BackBrush = new SolidBrush(this.DataGridTableStyle.AlternatingBackColor);
                }
            }
            this.PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }

        /// <summary>
        /// Fills the whole cell with the background brush, then draws the text on one line, aligned
        /// according to the column's Alignment.
        /// </summary>
        private void PaintText(Graphics g, Rectangle TextBounds, string Text, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            StringFormat TheStringFormat;
            Rectangle DrawRect = TextBounds;
            RectangleF RectF = DrawRect;
            TheStringFormat = new StringFormat();
            if (AlignToRight)
            {
                // The right-to-left flag is assigned here, and NoWrap is added to it further down
                // with OR, so that order keeps both flags.
                TheStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }
            switch (this.Alignment)
            {
                case HorizontalAlignment.Left:
                    TheStringFormat.Alignment = StringAlignment.Near;
                    break;
                case HorizontalAlignment.Right:
                    TheStringFormat.Alignment = StringAlignment.Far;
                    break;
                case HorizontalAlignment.Center:
                    TheStringFormat.Alignment = StringAlignment.Center;
                    break;
            }
            // NoWrap keeps the text on a single line even when the cell is too narrow for it.
            TheStringFormat.FormatFlags = TheStringFormat.FormatFlags | StringFormatFlags.NoWrap;
            g.FillRectangle(BackBrush, DrawRect);
            DrawRect.Offset(0, this.yMargin);
            DrawRect.Height = DrawRect.Height - this.yMargin;
            g.DrawString(Text, this.DataGridTableStyle.DataGrid.Font, ForeBrush, RectF, TheStringFormat);
            TheStringFormat.Dispose();
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChangedEventHandler SelectedItemChangedEvent = this.SelectedIndexChangedEvent;
            if (!(SelectedItemChangedEvent == null))
            {
                SelectedItemChangedEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_Validating(object sender, CancelEventArgs e)
        {
            ValidatingEventHandler ValidatingEvent = this.ValidatingEvent;
            if (!(ValidatingEvent == null))
            {
                ValidatingEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_Validated(object sender, EventArgs e)
        {
            ValidatedEventHandler ValidatedEvent = this.ValidatedEvent;
            if (!(ValidatedEvent == null))
            {
                ValidatedEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Converts the combo's own OnNotInComboList event into the column's event of the same
        /// name. The two have different delegate types, so the column keeps its own subscribers.
        /// </summary>
        private void Combo_OnNotInComboList(object Sender, CancelEventArgs e)
        {
            OnNotInComboListEventHandler OnNotInComboListEvent = this.OnNotInComboListEvent;
            if (!(OnNotInComboListEvent == null))
            {
                OnNotInComboListEvent(RuntimeHelpers.GetObjectValue(Sender), e);
            }
            // If no subscriber sets Cancel, IsInEdit becomes false and the following Commit
            // returns true without writing. For example, typing "Zz" with no such item leaves the
            // cell unchanged unless a handler cancels.
            IsInEdit = e.Cancel;
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEventHandler KeyPressEvent = this.KeyPressEvent;
            if (!(KeyPressEvent == null))
            {
                KeyPressEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEventHandler KeyDownEvent = this.KeyDownEvent;
            if (!(KeyDownEvent == null))
            {
                KeyDownEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEventHandler MouseDownEvent = this.MouseDownEvent;
            if (!(MouseDownEvent == null))
            {
                MouseDownEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUpEventHandler MouseUpEvent = this.MouseUpEvent;
            if (!(MouseUpEvent == null))
            {
                MouseUpEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void Combo_KeyUp(object Sender, KeyEventArgs e)
        {
            int i = e.KeyValue;
            if (((i == 13)))
            {
                this._Combobox.FindString(this._Combobox.Text);
            }
            // Enter, key code 13, first triggers a prefix search for the current text. The key
            // event is then passed on to KeyUp subscribers like any other key.
            KeyUpEventHandler KeyUpEvent = this.KeyUpEvent;
            if (!(KeyUpEvent == null))
            {
                KeyUpEvent(RuntimeHelpers.GetObjectValue(Sender), e);
            }
        }

        /// <summary>
        /// call this event for reserver
        /// </summary>
		private void DataGridCombo_Enter(object sender, EventArgs e)
        {
            EnterEventHandler EnterEvent = this.EnterEvent;
            if (!(EnterEvent == null))
            {
                EnterEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// The combo used as the cell editor. It adds completion while typing, an optional check
        /// against its own list, and a short delay after focus before two key codes are let
        /// through.
        /// </summary>
        private class DataGridCombo : DataGridComboBox
        {

            /// <summary>
            /// When true, which is the constructor default, OnValidating either selects the exactly
            /// matching item or raises OnNotInComboList.
            /// </summary>
            private bool _LimitToList;

            /// <summary>
            /// Turns completion in OnTextChanged on and off. PreProcessMessage clears it for four
            /// key codes and sets it again for every key code it does not list.
            /// </summary>
            private bool InEditMode;

            private bool EnterOK;

            /// <summary>
            /// The time until which PreProcessMessage holds back two key codes. The constructor
            /// sets it to the creation time, and each Enter event sets it to 0.2 seconds later than
            /// the moment of entry.
            /// </summary>
            private DateTime TEntered;

            internal delegate void tTextChangedEventHandler(EventArgs e);

            internal event tTextChangedEventHandler tTextChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    this.tTextChangedEvent = (tTextChangedEventHandler)System.Delegate.Combine(this.tTextChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    this.tTextChangedEvent = (tTextChangedEventHandler)System.Delegate.Remove(this.tTextChangedEvent, value);
                }
            }

            private tTextChangedEventHandler tTextChangedEvent;




            /// <summary>
            /// The event type used by this combo. The outer column declares its own delegate with
            /// the same signature.
            /// </summary>
            public delegate void OnNotInComboListEventHandler(object Sender, CancelEventArgs e);

            public event OnNotInComboListEventHandler OnNotInComboList
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    this.OnNotInComboListEvent = (OnNotInComboListEventHandler)System.Delegate.Combine(this.OnNotInComboListEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    this.OnNotInComboListEvent = (OnNotInComboListEventHandler)System.Delegate.Remove(this.OnNotInComboListEvent, value);
                }
            }

            private OnNotInComboListEventHandler OnNotInComboListEvent;




            /// <summary>
            /// Wires the combo's Enter event to its own handler, which refreshes TEntered each time
            /// the combo gains focus.
            /// </summary>
            public DataGridCombo() : base()
            {
                this.Enter += new System.EventHandler(this.DataGridCombo_Enter);
                this._LimitToList = true;
                this.InEditMode = true;
                this.EnterOK = false;
                this.TEntered = DateTime.Now;
            }

            [Category("Behavior")]
            public bool LimitToList
            {
                get
                {
                    return this._LimitToList;
                }
                set
                {
                    this._LimitToList = value;
                }
            }

            /// <summary>
            /// With LimitToList on, text that exactly matches an item selects that item, and
            /// unmatched text raises OnNotInComboList with the same CancelEventArgs. The base call
            /// then still runs the standard Validating handling.
            /// </summary>
            protected override void OnValidating(CancelEventArgs e)
            {
                try
                {
                    // FindStringExact returns -1 when no item's text equals the current text,
                    // including when the text is empty and no item is empty.
                    int FoundPos = this.FindStringExact(this.Text);
                    if (this.LimitToList)
                    {
                        if ((FoundPos == -1))
                        {
                            OnNotInComboListEventHandler OnNotInComboListEvent = this.OnNotInComboListEvent;
                            if (!(OnNotInComboListEvent == null))
                            {
                                OnNotInComboListEvent(this, e);
                            }
                        }
                        else
                        {
                            this.SelectedIndex = FoundPos;
                        }
                    }
                }
                catch (Exception exception2)
                {
                    // Any exception from the lookup, the selection or a subscriber is caught and
                    // dropped here, so validation continues to the base call.
                    ProjectData.SetProjectError(exception2);
                    Exception exception = exception2;
                    ProjectData.ClearProjectError();
                }
                // Runs after the list check, so Validating subscribers see any Cancel value that
                // an OnNotInComboList handler set.
                base.OnValidating(e);
            }

            /// <summary>
            /// While typing, the text is completed to the item it equals or, failing that, to the
            /// first item that starts with it. Setting SelectedIndex replaces the text, and the
            /// Select call then highlights the part that was not typed. For example, "Ap" with an
            /// item "Apple" becomes "Apple" with "ple" selected; an item whose text is "Ap" wins, and
            /// the selection has zero length. Empty text or no match makes the index -1.
            /// </summary>
            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                if (this.InEditMode)
                {
                    string SaveText = this.Text;
                    int FoundPos = this.FindStringExact(SaveText);
                    this.SelectedIndex = (FoundPos == -1 && SaveText.Length > 0) ? this.FindString(SaveText) : FoundPos;
                    this.Select(SaveText.Length, this.Text.Length - SaveText.Length);
                }
            }

            /// <summary>
            /// Looks at the message's WParam value before the standard key preprocessing. The
            /// listed codes turn completion off, and any other code turns it back on.
            /// </summary>
            public override bool PreProcessMessage(ref Message msg)
            {
                DateTime EnteredTime;
                // The variable named _LParam holds the WParam value.
                IntPtr _LParam = msg.WParam;
                switch (_LParam.ToInt32())
                {
                    // These four codes clear InEditMode and then fall through to the base
                    // processing. OnTextChanged then leaves the text as it was edited instead of
                    // completing it to an item again.
                    case 8:
                    case 46:
                    case 37:
                    case 39:
                        this.InEditMode = false;
                        break;

                    // These two codes do not change InEditMode. While TEntered is still the same
                    // as or later than the current time, true is returned and the base
                    // preprocessing is skipped.
                    case 9:
                    case 13:
                        EnteredTime = DateTime.Now;
                        // For example, entering the combo at time T sets TEntered to T plus 0.2 s;
                        // one of these codes at T plus 0.1 s is held back, while at T plus 0.3 s
                        // it goes on to the base class.
                        if (System.DateTime.Compare(this.TEntered, EnteredTime) >= 0)
                        {
                            return true;
                        }
                        break;
                    default:
                        // Any other code turns completion back on for the next text change.
                        this.InEditMode = true;
                        break;
                }
                return base.PreProcessMessage(ref msg);
            }

            private void DataGridCombo_Enter(object sender, EventArgs e)
            {
                // Sets the hold-back window for PreProcessMessage to 0.2 seconds after the combo
                // gains focus.
                TEntered = DateTime.Now.AddSeconds(0.2);
            }
        }
        /// <summary>
        /// Delegate types for the column's public events. The sender passed to them is the combo,
        /// except for BeforeEdit, which receives a new plain object.
        /// </summary>
        public delegate void BeforeEditEventHandler(object sender, EventArgs e);

        public delegate void EnterEventHandler(object sender, EventArgs e);

        public delegate void KeyDownEventHandler(object sender, KeyEventArgs e);

        public delegate void KeyPressEventHandler(object sender, KeyPressEventArgs e);

        public delegate void KeyUpEventHandler(object sender, KeyEventArgs e);

        public delegate void MouseDownEventHandler(object sender, MouseEventArgs e);

        public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);

        public delegate void OnNotInComboListEventHandler(object Sender, CancelEventArgs e);

        public delegate void SelectedIndexChangedEventHandler(object Sender, EventArgs e);

        public delegate void ValidatedEventHandler(object sender, EventArgs e);

        public delegate void ValidatingEventHandler(object sender, CancelEventArgs e);
    }
}
