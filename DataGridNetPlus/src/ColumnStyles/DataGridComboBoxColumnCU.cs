/*
 * Hosts one hidden combo box inside a Windows Forms DataGrid and shows it over the active cell, so
 * a column's values are picked from a list bound to a DataTable, DataView or ArrayList. Edit loads
 * the row value into the combo and positions it. Commit writes the combo's SelectedValue back
 * through the CurrencyManager. Abort restores the saved text. Paint draws plain text for cells not
 * being edited, looking up a description when the combo is bound to the ArrayList source. The
 * combo's events are forwarded through the column's own events, and the static IsInEdit and
 * _SetSelection flags are shared by every instance of this column type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace DataGridNetPlus.ColumnStyles
{
	public class DataGridComboBoxColumnCU : DataGridColumnStyle
	{

#region Get events

		public delegate void OnNotInComboListEventHandler(object Sender, CancelEventArgs e);
		public event OnNotInComboListEventHandler OnNotInComboList;

		public delegate void SelectedIndexChangedEventHandler(object Sender, EventArgs e);
		public event SelectedIndexChangedEventHandler SelectedIndexChanged;

		public delegate void ValidatingEventHandler(object sender, CancelEventArgs e);
		public event ValidatingEventHandler Validating;

		public delegate void ValidatedEventHandler(object sender, EventArgs e);
		public event ValidatedEventHandler Validated;

		public delegate void KeyUpEventHandler(object sender, KeyEventArgs e);
		public event KeyUpEventHandler KeyUp;

		public delegate void KeyDownEventHandler(object sender, KeyEventArgs e);
		public event KeyDownEventHandler KeyDown;

		public delegate void KeyPressEventHandler(object sender, KeyPressEventArgs e);
		public event KeyPressEventHandler KeyPress;

		public delegate void EnterEventHandler(object sender, EventArgs e);
		public event EnterEventHandler Enter;

		public delegate void BeforeEditEventHandler(object sender, EventArgs e);
		public event BeforeEditEventHandler BeforeEdit;

		public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);
		public event MouseUpEventHandler MouseUp;

		public delegate void MouseDownEventHandler(object sender,MouseEventArgs e);
		public event MouseDownEventHandler MouseDown;


#endregion

#region Var

		/// <summary>
		/// Raises the column's Enter event with the combo as sender. The _Combobox setter attaches
		/// it alongside the combo's own private Enter handler, so both run when the combo gains
		/// focus.
		/// </summary>
		private void DataGridCombo_Enter(object sender, EventArgs e)
		{
			Enter?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// Combo box subclass used as the in-cell editor; it adds list-only validation and a short
		/// window after focus in which Tab and Enter are swallowed.
		/// </summary>
		private class DataGridCombo : DataGridComboBox
		{

			/// <summary>
			/// Read by OnValidating; it is set to true in the constructor.
			/// </summary>
			private bool _LimitToList; // if true, only allow a value from the list to be selected
			private bool InEditMode;
			private bool EnterOK;
			/// <summary>
			/// Time until which Tab or Enter is swallowed by PreProcessMessage; each focus entry
			/// sets it to 0.2 seconds after that moment.
			/// </summary>
			private DateTime TEntered;

			internal delegate void tTextChangedEventHandler(EventArgs e);

            public delegate void OnNotInComboListEventHandler(object Sender, CancelEventArgs e);
            public event OnNotInComboListEventHandler OnNotInComboList;

			public DataGridCombo() 
			{
				// Subscribes this class's private DataGridCombo_Enter, which opens the Tab/Enter
				// window; the outer column attaches its own Enter handler as well.
				this.Enter += new EventHandler(DataGridCombo_Enter);
				_LimitToList=true;
				InEditMode=true;
				EnterOK=false;
				// Starting at construction time means the swallow window has already passed before
				// the first focus.
				this.TEntered=DateTime.Now;
			}


			internal event tTextChangedEventHandler tTextChanged;

			[Category("Behavior")]
			public bool LimitToList
			{
				get {return _LimitToList;}
				set{_LimitToList=value;}
			}

            // make sure user has not entered any text that doesn't belong in the list.
            protected override void OnValidating(CancelEventArgs e)
            {
                try
                {

                    int Idx;

                    // FindStringExact returns -1 when no item's text matches, for example when
                    // typed text is only a prefix of an item.
                    Idx = FindStringExact(Text);
                    if (LimitToList)
                    {
                        if (Idx == -1)
                        {
                            // Passes the same CancelEventArgs, so an OnNotInComboList handler that
                            // sets Cancel also cancels this validation.
                            OnNotInComboList?.Invoke(this, e);
                        }
                        else
                        {
                            // Selecting the exact match makes SelectedValue follow the typed text
                            // before Commit reads it.
                            SelectedIndex = Idx;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is recorded in the Visual Basic runtime error state and
                    // cleared at once, so validation continues to the base call.
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                // You must call the base class version of this event
                base.OnValidating(e);
            }

            /// <summary>
            /// Inspects the key code carried in WParam before normal processing; it either swallows
            /// Tab or Enter early after focus or updates InEditMode and falls through to the base
            /// handler.
            /// </summary>
            public override bool PreProcessMessage(ref Message msg)
            {
                DateTime tdtime;
                switch (msg.WParam.ToInt32())
                {
                    case 37:
                        // the left arrow key
                    case 39:
                        // the right arrow key
                    case 8:
                        //the backspace key
                    case 46:
                        //the delete key
                         //the user is editing text
                         InEditMode = false;
                        break;
                    default:
                        // Example: focus enters at 10:00:00.000, so TEntered is 10:00:00.200;
                        // Enter pressed at 10:00:00.100 compares TEntered >= now and is swallowed,
                        // while at 10:00:00.300 it reaches the base handler.
                        if (msg.WParam.ToInt32() == 9 || msg.WParam.ToInt32() == 13) // the tab or enter key
                        {
                            tdtime = DateTime.Now; // If TEntered is greater than the Now time, we're OK
                            if (DateTime.Compare(TEntered, tdtime) >= 0)
                            {
                                // we're OK
                                // Q321644 best fix is to return True w/o processing
                                return true; // msg: the Message that is to be processed
                            }
                        }
                        else
                        {
                            // was a character or number  key
                            InEditMode = true;
                        }
                        break;
                }

                return base.PreProcessMessage(ref msg); // msg: the Message to process
            }

            private void DataGridCombo_Enter(object sender, EventArgs e)
            {
                // Opens a 0.2 second window during which PreProcessMessage swallows Tab and Enter.
                TEntered = DateTime.Now.AddSeconds(0.2);
            }

        }

        /// <summary>
        /// Static, so it is shared by every column of this type: Edit sets it, EndEdit clears it,
        /// Combo_OnNotInComboList may clear it, and Commit writes nothing while it is false.
        /// </summary>
        internal static bool IsInEdit = false;
		/// <summary>
		/// Horizontal inset in pixels applied on both sides of the cell when sizing the editor and
		/// measuring text; set to 0 in the constructor.
		/// </summary>
		private int xMargin;
		/// <summary>
		/// Vertical inset in pixels added to heights and removed from the editor's height; set to 0
		/// in the constructor.
		/// </summary>
		private int yMargin;
 
        private DataGridCombo __Combobox;
        /// <summary>
        /// Setting this property moves every combo event subscription from the old control to the
        /// new one, so the column only hears from the combo it currently hosts.
        /// </summary>
        private DataGridCombo _Combobox
        {
            get
            {
                return __Combobox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {

                // Delegates built from the same target and method compare equal, so the -= calls
                // below remove the handlers added in a previous set.
                EventHandler EnterEventHandler = DataGridCombo_Enter;

                KeyEventHandler Combo_KeyUpEvent = Combo_KeyUp;

                MouseEventHandler Combo_MouseUpEvent = Combo_MouseUp;

                MouseEventHandler Combo_MouseDownEvent = Combo_MouseDown;

                KeyEventHandler Combo_KeyDownEvent = Combo_KeyDown;

                System.Windows.Forms.KeyPressEventHandler Combo_KeyPressEvent = Combo_KeyPress;

                DataGridCombo.OnNotInComboListEventHandler Combo_OnNotInComboListEvent = Combo_OnNotInComboList;

                EventHandler Combo_ValidatedEvent = Combo_Validated;

                CancelEventHandler Combo_ValidatingEvent = Combo_Validating;

                EventHandler Combo_SelectedIndexChangedEvent = Combo_SelectedIndexChanged;

                if (__Combobox != null)
                {
                    __Combobox.Enter -= EnterEventHandler;

                    __Combobox.KeyUp -= Combo_KeyUpEvent;

                    __Combobox.MouseUp -= Combo_MouseUpEvent;

                    __Combobox.MouseDown -= Combo_MouseDownEvent;

                    __Combobox.KeyDown -= Combo_KeyDownEvent;

                    __Combobox.KeyPress -= Combo_KeyPressEvent;

                    __Combobox.OnNotInComboList -= Combo_OnNotInComboListEvent;

                    __Combobox.Validated -= Combo_ValidatedEvent;

                    __Combobox.Validating -= Combo_ValidatingEvent;

                    __Combobox.SelectedIndexChanged -= Combo_SelectedIndexChangedEvent;
                }

                // With a null value the old combo is unhooked and nothing new is attached.
                __Combobox = value;
                if (__Combobox != null)
                {
                    __Combobox.Enter += EnterEventHandler;

                    __Combobox.KeyUp += Combo_KeyUpEvent;

                    __Combobox.MouseUp += Combo_MouseUpEvent;

                    __Combobox.MouseDown += Combo_MouseDownEvent;

                    __Combobox.KeyDown += Combo_KeyDownEvent;

                    __Combobox.KeyPress += Combo_KeyPressEvent;

                    __Combobox.OnNotInComboList += Combo_OnNotInComboListEvent;

                    __Combobox.Validated += Combo_ValidatedEvent;

                    __Combobox.Validating += Combo_ValidatingEvent;

                    __Combobox.SelectedIndexChanged += Combo_SelectedIndexChangedEvent;
                }
            }
        }

        private DataTable _Datasource1;
        private DataView _Datasource2;
        private ArrayList _Datasource3;
        private string _DisplayMember;
        private string _ValueMember;
        /// <summary>
        /// Combo text captured by Edit; RollBack puts it back on Abort or a failed Commit.
        /// </summary>
        private string OldValue;
		// we are in the middle of an alternating row
        private bool IsAlternatingRow;
        // (background color takes preference over selection)
        private bool IsSelectedRow;
        /// <summary>
        /// Static and shared by all instances; when true, Combo_SelectedIndexChanged keeps
        /// forwarding every selection change instead of only the first one after Commit.
        /// </summary>
        internal static bool _SetSelection = false;
        /// <summary>
        /// Gate for Combo_SelectedIndexChanged and for clearing the selection on DBNull in Edit;
        /// Commit and the constructor set it to true, and a forwarded selection change sets it to
        /// false unless _SetSelection is on.
        /// </summary>
        private bool _IsOKSelect;
        private bool IsSetSource;

        #endregion

        #region "_Format"

        private string _Format;
        private IFormatProvider _FormatInfo;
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


        #endregion



        public DataGridComboBoxColumnCU() : base()
        {
            this.xMargin = 0;
            this.yMargin = 0;
            this.OldValue = string.Empty;
            this.IsAlternatingRow = false;
            this.IsSelectedRow = false;
            this._IsOKSelect = true;
            this.IsSetSource = false;
            this._Format = string.Empty;
            // Assigning through the property attaches all event forwarders; the editor starts
            // hidden until Edit shows it.
            this._Combobox = new DataGridCombo();
            _Combobox.Visible = false;
        }

        #region DataGridComboBoxColumn Properties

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

        [Category("ComboboxColumn")]
        public DataTable DataSource1
        {
            get
            {
                return _Datasource1;
            }
            set
            {
                // A null value is stored but leaves the combo bound to whatever source it had, so
                // the last non-null source set among the three properties wins.
                this._Datasource1 = value;
                // this will always be rows of one item
                if (value != null)
                {

                    this._Combobox.DataSource = this._Datasource1;
                }
            }
        }

        // gets or sets the data source for the comboboxcolumn 
        [Category("ComboboxColumn")]
        public DataView DataSource2
        {
            get
            {
                return _Datasource2;
            }
            set
            {
                this._Datasource2 = value;
                if (value != null)
                {

                    this._Combobox.DataSource = this._Datasource2;
                }
            }
        }

        // gets or sets the data source for the comboboxcolumn 
        [Category("ComboboxColumn")]
        public ArrayList DataSource3
        {
            get
            {
                return _Datasource3;
            }
            set
            {

                this._Datasource3 = value;
                if (value != null)
                {
                    // Binding the combo to this list turns on the Code-to-Description lookup in
                    // Paint, which compares the combo's DataSource with this field.
                    this._Combobox.DataSource = this._Datasource3;
                }

            }
        }


        [Category("ComboboxColumn")]
        public string DisplayMember
        {
            get
            {
                // Read from and written to the combo directly; the _DisplayMember and _ValueMember
                // fields are not involved.
                return  this._Combobox.DisplayMember;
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

        [Category("ComboboxColumn")]
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return _Combobox.DropDownStyle;
            }
            set
            {
                _Combobox.DropDownStyle = value;
            }
        }

        [Category("ComboboxColumn")]
        public int MaxDropDownItems
        {
            get
            {
                return _Combobox.MaxDropDownItems;
            }
            set
            {
                _Combobox.MaxDropDownItems = value;
            }
        }

        [Category("ComboboxColumn")]
        public int MaxLength
        {
            get
            {
                return _Combobox.MaxLength;
            }
            set
            {
                _Combobox.MaxLength = value;
            }
        }

        [Category("ComboboxColumn")]
        public int Dropdownwidth
        {
            get
            {
                return _Combobox.DropDownWidth;
            }
            set
            {
                _Combobox.DropDownWidth = value;
            }
        }

        [Category("ComboboxColumn")]
        public bool SetSelection
        {
            get
            {
                // Backed by a static field, so setting it on one column changes it for every
                // column of this type.
                return _SetSelection;
            }
            set
            {
                _SetSelection = value;
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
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
                return _Combobox.Text;
            }
            set
            {
                _Combobox.Text = value;
            }
        }

        #endregion
        #region DataGridTable Calls
        

        protected override void Abort(int RowNum)
        {
            // Restores the text saved in Edit before hiding, then clears IsInEdit and repaints.
            RollBack();
            HideComboBox();
            EndEdit();
        }

        ///<summary>Updates the applicable row after editing.</summary>
		///<returns>
        /// <see cref="Boolean" />.  If the editing operation committed without error, returns true.</returns>
		///<param name="RowNum" type="Integer">The relative row to update.</param>
		///<param name="DataSource" type="CurrencyManager"> The currency manager(datasource) to bind to.</param>
        protected override bool Commit(CurrencyManager DataSource, int RowNum)
        {
            // Hiding first moves focus back to the grid if the combo holds it. _IsOKSelect is
            // reset so the next edit may forward a selection change again.
            HideComboBox();
            _IsOKSelect = true;
            // No edit in progress, or a not-in-list value was not cancelled: nothing is written
            // and the commit still counts as successful.
            if (!IsInEdit)
            {
                return true;
            }

            try
            {

                object NewValue = RuntimeHelpers.GetObjectValue(_Combobox.SelectedValue);
                // A selected value equal to the column's NullText is stored as DBNull rather than
                // as that text.
                if (NullText.Equals(RuntimeHelpers.GetObjectValue(NewValue)))
                {
                    // convert back to DBNull
                    NewValue = RuntimeHelpers.GetObjectValue(Convert.DBNull);
                }

                SetColumnValueAtRow(DataSource, RowNum, RuntimeHelpers.GetObjectValue(NewValue));
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                // On a write failure the combo text is rolled back and false is returned; EndEdit
                // is skipped, so IsInEdit stays true.
                RollBack();
                ProjectData.ClearProjectError();
                return false;
            }
            
            EndEdit();
            return true;

        }
        ///<summary>Concedes the focus to the hosted editing control.</summary>
		///<remarks>This method reverses the Focus value in "System.Windows.Forms.DataGridColumnStyle". If you override the "Paint" method, you should call this method to conserve the current focus when you update the display.</remarks>

        protected override void ConcedeFocus()
        {
            _Combobox.Visible = false;
        }



        ///<param name="Source" type="CurrencyManager">he currency manager(datasource) to bind to.</param>
		///<param name="Rownum" type="Integer">The relative row that contains the data to display.</param>
		///<param name="Bounds"  type = "System.Drawing.Rectangle"> The boundaries of the cell relative to the DataGrid control.</param>
		///<param name="_ReadOnly"  type = "System.Boolean"> Relects the value of ReadOnly.Returns True if the column is read-only; otherwise, False.</param>
		///<param name="instantText"  type = "System.String"> The text to display in the cell.</param>
		///<param name="cellIsVisible"  type = "System.Boolean"> Represents an object that is visible. Returns true if the specified resource is visible; returns false if the resource is not visible..</param>
        protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool _ReadOnly, string InstantText, bool CellIsVisible)
        {
            // The editor is cleared and its previous selection index saved before the row value is
            // loaded; OldValue below is read after this clearing.
            _Combobox.Text = string.Empty;
            int OldSelectedIndex = _Combobox.SelectedIndex;
            if ((_ReadOnly))
            {
                _Combobox.Enabled = false;
            }
            else
            {
                _Combobox.Enabled = true;
            }

            Rectangle SaveBounds = Bounds;
            OldValue = _Combobox.Text;

            // before the control is shown -- this is important
            BeforeEditEventHandler BeforeEditHandler = BeforeEdit;
            // Raised before the combo is positioned and shown, with a new plain object as sender
            // rather than the combo.
            if (BeforeEditHandler != null)
            {
                object tempLateBinding = RuntimeHelpers.GetObjectValue(new object());
                BeforeEditHandler(RuntimeHelpers.GetObjectValue(tempLateBinding), new EventArgs());
            }

            if ((CellIsVisible))
            {
                // Example: with xMargin 2 and yMargin 1, a 100x20 cell at (10,5) becomes a 96x19
                // editor at (12,6).
                Bounds.Offset(xMargin, yMargin);
                Bounds.Width = Bounds.Width - xMargin * 2;
                Bounds.Height = Bounds.Height - yMargin;

                _Combobox.Bounds = Bounds;
                _Combobox.Visible = true;
            }
            else
            {
                // For a cell scrolled out of view the combo keeps the unshrunk bounds but stays
                // hidden.
                _Combobox.Bounds = SaveBounds;
                _Combobox.Visible = false;
            }

            object CurValue = RuntimeHelpers.GetObjectValue(GetColumnValueAtRow(Source, Rownum));

            // code to avoid the "Mistake of Some Kind" error 
            // brought about by the Combobox not selecting on of its options in certain circumstances 
            // (such as when in the middle of an asyncronous transaction)
            if (CurValue == DBNull.Value)
            {
                // DBNull clears the selection only while _IsOKSelect is true; otherwise the index
                // saved above is put back, so a selection already made during this edit is kept.
                if (_IsOKSelect)
                {
                    _Combobox.SelectedIndex = -1;
                    this.Text = "";
                }
                else
                {
                    _Combobox.SelectedIndex = OldSelectedIndex;
                }
            }
            else
            {
                // Selection is made by value, matched against the combo's ValueMember.
                _Combobox.SelectedValue = RuntimeHelpers.GetObjectValue(CurValue);
            }

            if (InstantText != null)
            {
                // Typed text that starts the edit becomes the combo's text, replacing the text
                // loaded from the row just above.
                _Combobox.Text = InstantText;
            }

            _Combobox.RightToLeft = DataGridTableStyle.DataGrid.RightToLeft;
            _Combobox.Focus();
            // With no typed text the whole entry is selected; with typed text the caret goes after
            // it so typing continues.
            if (InstantText == null)
            {
                _Combobox.SelectAll();
            }
            else
            {
                int Lenchars = 0;
                Lenchars = _Combobox.Text.Length;
                _Combobox.Select(Lenchars, 0);
            }

            if (_Combobox.Visible == true)
            {
                // Repaints the cell area under the editor so the grid's painted text does not show
                // around it.
                DataGridTableStyle.DataGrid.Invalidate(SaveBounds);
            }
            // Set last, so selection changes made while loading the row are not forwarded by
            // Combo_SelectedIndexChanged.
            IsInEdit = true;
        }


        ///<summary>Gets the minimum height of a cell in a column.</summary>
		///<returns>
        /// <see cref="System.Int32" />.  The minimum height, in pixels, of a cell.</returns>

        protected override int GetMinimumHeight()
        {
            // Preferred combo height plus the vertical margin.
            return _Combobox.PreferredHeight + yMargin;
        }

        ///<returns>
        /// <see cref="Int32" />  The height, in pixels, of a cell in a column.</returns>
        protected override int GetPreferredHeight(Graphics g, object Value)
        {
            int iStart;
            int numLines;
            string strInput;
            // Counts lines as newline characters plus one: "a\nb" finds '\n' at 1 (1 line), then
            // -1 (2 lines), giving 2; an empty string gives 1.
            strInput = GetText(RuntimeHelpers.GetObjectValue(Value));

            // this counts the number of lines
            iStart = -1;
            numLines = 0;
            do
            {
                iStart = strInput.IndexOf('\n', iStart + 1);
                numLines++;
            } while (iStart != -1);
            return FontHeight * numLines + yMargin;
        }


        ///<summary>Determines the height and width of the specified value when displayed in the cell for the column.</summary>
		///<returns>
        /// <see cref="Size" />.A Size containing the width and height, in pixels, of a cell in the column.</returns>
		///<param name="G" type="Graphics"> The graphics to use to determine the optimum width.</param>
		///<param name="Value" type="object">The value representing the cell for which to calculate the optimum width.</param>
        protected override Size GetPreferredSize(Graphics g, object Value)
        {
            Size sz = default(Size);
            // Measures the displayed text in the grid font, then rounds up to whole pixels.
            sz = Size.Ceiling(g.MeasureString(GetText(RuntimeHelpers.GetObjectValue(Value)), DataGridTableStyle.DataGrid.Font));
            // Adds both horizontal margins and one pixel for a solid grid line.
            sz.Width += (xMargin * 2 + DataGridTableGridLineWidth);
            sz.Height += yMargin;
            return sz;
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum)
        {
            // Forwards to the overload that picks brushes from row parity and selection.
            this.Paint(g, Bounds, Source, RowNum, false);
        }

		///<summary>Formats the specified string to display in the specified cell.</summary>
		///<param name="Source" type="CurrencyManager">The currency manager(datasource) to bind to.</param>
		///<param name="Rownum" type="Integer">The relative row that contains the data to display.</param>
		///<param name="Bounds"  type = "System.Drawing.Rectangle"> The boundaries of the cell relative to its DataGrid.</param>
		///<param name="G"  type = "System.Drawing.Graphics"> The Graphics to use for painting.</param>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, bool AlignToRight)
        {
            string Text = GetText(RuntimeHelpers.GetObjectValue(GetColumnValueAtRow(Source, RowNum)));
            string TextName = Text;

            // When the combo is bound to the ArrayList, the stored code is shown as its
            // description; if the lookup throws, the raw text is drawn instead.
            if (_Combobox.DataSource == _Datasource3)
            {
                try
                {
                    Text = GetTextName(TextName);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }

            // Even row numbers are flagged true here and get BackColor in PaintText; odd rows get
            // AlternatingBackColor.
            IsAlternatingRow = !((RowNum % 2 != 0));
            try
            {
                // If the selection check throws, the row is painted as not selected.
                IsSelectedRow = DataGridTableStyle.DataGrid.IsSelected(RowNum);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                IsSelectedRow = false;
                ProjectData.ClearProjectError();
            }

            PaintText(g, Bounds, Text, AlignToRight);
        }

        /// <summary>
        /// Same text lookup as the other Paint overloads, but drawn with brushes supplied by the
        /// caller.
        /// </summary>
        protected void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            string Text = GetText(RuntimeHelpers.GetObjectValue(GetColumnValueAtRow(Source, RowNum)));
            string TextName = Text;

            if (_Combobox.DataSource == _Datasource3)
            {
                try
                {
                    Text = GetTextName(TextName);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
            PaintText(g, Bounds, Text, BackBrush, ForeBrush, AlignToRight);
        }

        protected override void SetDataGridInColumn(DataGrid Value)
        {
            base.SetDataGridInColumn(Value);
            // Removes the editor from any previous grid before adding it to the new one, so it
            // lives in the Controls collection of the grid it paints over.
            if (_Combobox.Parent != Value && _Combobox.Parent != null)
            {
                _Combobox.Parent.Controls.Remove(_Combobox);
            }
            if (Value != null)
            {
                Value.Controls.Add(_Combobox);
            }
        }

        protected override void UpdateUI(CurrencyManager Source, int RowNum, string InstantText)
        {
            // Shows the stored value as text, then lets typed text replace it.
            _Combobox.Text = GetText(RuntimeHelpers.GetObjectValue(GetColumnValueAtRow(Source, RowNum)));
            if (InstantText != null)
            {
                _Combobox.Text = InstantText;
            }
        }


        #endregion
        private int DataGridTableGridLineWidth
        {
            get
            {
                // Counts one pixel for solid grid lines and none for any other style.
                if (DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid)
                {
                    return 1;
                }
                return 0;
            }
        }
        private void EndEdit()
        {
            IsInEdit = false;
            // Clears the shared flag and repaints the column.
            Invalidate();
        }
        private string GetText(object Value)
        {
            // DBNull shows NullText, null shows an empty string, and any other value shows its
            // ToString result.
            if (Value == DBNull.Value)
            {
                return NullText;
            }
            if (Value != null)
            {
                return Value.ToString();
            }
            return string.Empty;
        }
        private void HideComboBox()
        {
            // Hands focus back to the grid before hiding, so focus does not remain on an invisible
            // control.
            if (_Combobox.Focused == true)
            {
                DataGridTableStyle.DataGrid.Focus();
            }
            _Combobox.Visible = false;
        }


        private void RollBack()
        {
            _Combobox.Text = OldValue;
        }
        private void PaintText(Graphics g, Rectangle Bounds, string Text, bool AlignToRight)
        {
            Brush _ForeBrush = new SolidBrush(DataGridTableStyle.ForeColor);
            Brush _BackBrush;
            // Selection colours take precedence over the row's parity colour.
            if (IsSelectedRow)
            {
                _BackBrush = new SolidBrush(DataGridTableStyle.SelectionBackColor);
                _ForeBrush = new SolidBrush(DataGridTableStyle.SelectionForeColor);
            }
            else if (IsAlternatingRow)
            {
                _BackBrush = new SolidBrush(DataGridTableStyle.BackColor);
            }
            else
            {
                _BackBrush = new SolidBrush(DataGridTableStyle.AlternatingBackColor);
            }

            // Both brushes are created anew on each paint.
            PaintText(g, Bounds, Text, _BackBrush, _ForeBrush, AlignToRight);

        }
        private void PaintText(Graphics g, Rectangle TextBounds, string Text, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            StringFormat Format = default(StringFormat);

            Rectangle Bounds = TextBounds;
            RectangleF BoundsF = Bounds;
            Format = new StringFormat();
            // Right-to-left direction is set first, and NoWrap is then OR-ed in, so both flags
            // apply together.
            if ((AlignToRight))
            {
                Format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }

            // Maps the column's Alignment onto StringFormat: Left to Near, Right to Far, Center to
            // Center.
            switch (Alignment)
            {
                case HorizontalAlignment.Left:
                    Format.Alignment = StringAlignment.Near;
                    break;
                case HorizontalAlignment.Right:
                    Format.Alignment = StringAlignment.Far;
                    break;
                case HorizontalAlignment.Center:
                    Format.Alignment = StringAlignment.Center;
                    break;
            }

            Format.FormatFlags = Format.FormatFlags | StringFormatFlags.NoWrap;
            // Fills the whole cell with the background brush before drawing the text over it.
            g.FillRectangle(BackBrush, Bounds);
            Bounds.Offset(0, yMargin);
            Bounds.Height = Bounds.Height - yMargin;

            g.DrawString(Text, DataGridTableStyle.DataGrid.Font, ForeBrush, BoundsF, Format);
            Format.Dispose();
        }


        /// <summary>
        /// Linear search of the ArrayList items, reading each item's Code property by late binding
        /// and comparing it with _Code; returns the matching item's Description.
        /// </summary>
        private string GetTextName(string _Code)
        {
            int i = 0;

            for (i = 0; i <= _Datasource3.Count - 1; i++)
            {
                if (Operators.ConditionalCompareObjectEqual(_Code, NewLateBinding.LateGet(_Datasource3[i], null, "Code", new object[] { }, null, null, null), false))
                {
                    // On a match the loop stops with i on that item. With no match i ends at Count
                    // and the lookup below throws, which both Paint callers catch.
                    break;
                }
            }
            return Conversions.ToString(NewLateBinding.LateGet(_Datasource3[i], null, "Description", new object[] { }, null, null, null));

        }

        #region COMBOBOX EVENTS


        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Forwards only during an edit and while _IsOKSelect allows it.
			if ((IsInEdit & _IsOKSelect == true)) {
                SelectedIndexChanged?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);

				if (!_SetSelection) {
					// Blocks further forwarding until Commit resets _IsOKSelect, unless the shared
					// _SetSelection flag is on.
					_IsOKSelect = false;
				}

				// Tells the grid that the cell is now being edited.
				ColumnStartedEditing(_Combobox);
				
			}

        }

        private void Combo_Validating(object sender, CancelEventArgs e)
        {
			// Reached from the combo's base OnValidating, so subscribers see this after any
			// OnNotInComboList handler has already run.
			Validating?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
        }

        private void Combo_Validated(object sender, EventArgs e)
        {
			Validated?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
        }

        private void Combo_OnNotInComboList(object Sender, CancelEventArgs e)
        {
			OnNotInComboList?.Invoke(RuntimeHelpers.GetObjectValue(Sender), e);
			// If no handler sets Cancel, IsInEdit becomes false, and the next Commit writes
			// nothing and returns true.
			IsInEdit = e.Cancel;
        }

        private void Combo_KeyPress(object sender, KeyPressEventArgs e)
        {
			KeyPress?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
        }

        private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
			KeyDown?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
        }

        private void Combo_MouseDown(object sender, MouseEventArgs e)
        {
			MouseDown?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
        }

        private void Combo_MouseUp(object sender, MouseEventArgs e)
        {
			MouseUp?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
        }

        private void Combo_KeyUp(object Sender, KeyEventArgs e)
        {

            int Key;
            Key = e.KeyValue;
            // For the Return key (F4 excluded), runs FindString on the current text before the key
            // is forwarded.
            if (Key != (int)Keys.F4)
            {
                if (Key == (int)Keys.Return)
                {
                    _Combobox.FindString(_Combobox.Text);
                }
            }

			KeyUp?.Invoke(RuntimeHelpers.GetObjectValue(Sender), e);
        }

        #endregion

    }
}
