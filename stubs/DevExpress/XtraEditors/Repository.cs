// Stand-in for DevExpress.XtraEditors.Repository (DevExpress is not to be had here): repository
// items keep an editor's settings and events; an editor raises its item's events with itself as
// sender. Lookup items read their DataSource by DisplayMember and ValueMember; CreateEditor gives
// an editor of the item's kind (a memo item gives a TextEdit, a calc item a ButtonEdit).
// Masks only parse numbers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
	public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

	public class RepositoryItem : Component, ISupportInitialize
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		readonly FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();
		readonly UserLookAndFeel lookAndFeel;
		string nullText = ""; bool readOnly; int initCount;
		public RepositoryItem() { lookAndFeel = new UserLookAndFeel(this); AutoHeight = true; }
		public string Name { get; set; }
		public bool AutoHeight { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
		public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
		public BorderStyles BorderStyle { get; set; }
		public AppearanceObject Appearance { get { return appearance; } }
		public FormatInfo DisplayFormat { get { return displayFormat; } }
		public FormatInfo EditFormat { get { return editFormat; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

		public event EventHandler EditValueChanged, Enter, Leave, Click, DoubleClick;
		public event CancelEventHandler Validating;
		public event EventHandler Validated;
		public event KeyEventHandler KeyDown;
		public event KeyPressEventHandler KeyPress;
		/// <summary>Raised when a setting that editors show changes.</summary>
		public event EventHandler PropertiesChanged;

		protected void OnPropertiesChanged() { if (initCount == 0 && PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty); }
		public virtual void BeginInit() { initCount++; }
		public virtual void EndInit() { if (initCount > 0) initCount--; OnPropertiesChanged(); }

		internal void RaiseEditValueChanged(object sender, EventArgs e) { if (EditValueChanged != null) EditValueChanged(sender, e); }
		internal void RaiseValidating(object sender, CancelEventArgs e) { if (Validating != null) Validating(sender, e); }
		internal void RaiseValidated(object sender, EventArgs e) { if (Validated != null) Validated(sender, e); }
		internal void RaiseEnter(object sender, EventArgs e) { if (Enter != null) Enter(sender, e); }
		internal void RaiseLeave(object sender, EventArgs e) { if (Leave != null) Leave(sender, e); }
		internal void RaiseClick(object sender, EventArgs e) { if (Click != null) Click(sender, e); }
		internal void RaiseDoubleClick(object sender, EventArgs e) { if (DoubleClick != null) DoubleClick(sender, e); }
		internal void RaiseKeyDown(object sender, KeyEventArgs e) { if (KeyDown != null) KeyDown(sender, e); }
		internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { if (KeyPress != null) KeyPress(sender, e); }

		/// <summary>Text shown for a value: formatted by DisplayFormat, NullText for no value.</summary>
		public virtual string GetDisplayText(object editValue) { return editValue == null || editValue is DBNull ? NullText : DisplayFormat.GetDisplayText(editValue); }
		/// <summary>Text put in the editor while it edits the value.</summary>
		/// <summary>An editor of this item's kind that uses this item (shared) as its Properties.</summary>
		public BaseEdit CreateEditor() { BaseEdit edit = CreateEditorCore(); edit.SetProperties(this); return edit; }
		protected virtual BaseEdit CreateEditorCore() { return new TextEdit(); }
		internal virtual string GetEditText(object editValue) { return editValue == null || editValue is DBNull ? "" : EditFormat.IsEmpty ? Convert.ToString(editValue) : EditFormat.GetDisplayText(editValue); }
		public override string ToString() { return Name ?? GetType().Name; }
	}

	public class RepositoryItemCollection : CollectionBase
	{
		public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
		public int Add(RepositoryItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
		public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem r in items) Add(r); }
	}

	/// <summary>A component that holds repository items shared by several grids.</summary>
	public class PersistentRepository : Component, ISupportInitialize
	{
		readonly RepositoryItemCollection items = new RepositoryItemCollection();
		public PersistentRepository() { }
		public PersistentRepository(IContainer container) { if (container != null) container.Add(this); }
		public RepositoryItemCollection Items { get { return items; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		readonly MaskProperties mask = new MaskProperties();
		public MaskProperties Mask { get { return mask; } }
		public int MaxLength { get; set; }
		public char PasswordChar { get; set; }
		public bool ValidateOnEnterKey { get; set; }
		public bool HideSelection { get; set; }
		public DefaultBoolean AllowNullInput { get; set; }
	}

	/// <summary>
	/// CreateEditor gives the TextEdit of RepositoryItem in this stub, unlike DevExpress, whose
	/// memo item gives a MemoEdit.
	/// </summary>
	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public ScrollBars ScrollBars { get; set; }
		public bool WordWrap { get; set; }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		readonly EditorButtonCollection buttons = new EditorButtonCollection();
		TextEditStyles textEditStyle;
		public RepositoryItemButtonEdit() { buttons.Changed += (s, e) => OnPropertiesChanged(); }
		public EditorButtonCollection Buttons { get { return buttons; } }
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
		public BorderStyles ButtonsStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick, ButtonPressed;
		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(sender, e); }
		internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { if (ButtonPressed != null) ButtonPressed(sender, e); }
		protected override BaseEdit CreateEditorCore() { return new ButtonEdit(); }
	}

	/// <summary>A popup editor's settings: the drop-down appearance of RepositoryItemPopupBase.</summary>
	public class RepositoryItemPopupEdit : RepositoryItemPopupBase { }

	/// <summary>A memo that drops down its text in a popup: the drop-down appearance of RepositoryItemPopupBase.</summary>
	public class RepositoryItemMemoExEdit : RepositoryItemPopupBase { }

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		readonly AppearanceObject appearanceDropDown = new AppearanceObject();
		public RepositoryItemPopupBase() { ShowDropDown = ShowDropDown.SingleClick; PopupSizeable = true; }
		public ShowDropDown ShowDropDown { get; set; }
		public bool PopupSizeable { get; set; }
		public Size PopupFormSize { get; set; }
		public KeyShortcut CloseUpKey { get; set; }
		public PopupBorderStyles PopupBorderStyle { get; set; }
		public AppearanceObject AppearanceDropDown { get { return appearanceDropDown; } }
		public event CloseUpEventHandler CloseUp;
		public event ClosedEventHandler Closed;
		public event EventHandler Popup;
		public event CancelEventHandler QueryPopUp, QueryCloseUp;
		internal void RaisePopup(object sender, EventArgs e) { if (Popup != null) Popup(sender, e); }
		internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { if (QueryPopUp != null) QueryPopUp(sender, e); }
		internal void RaiseQueryCloseUp(object sender, CancelEventArgs e) { if (QueryCloseUp != null) QueryCloseUp(sender, e); }
		internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { if (CloseUp != null) CloseUp(sender, e); }
		internal void RaiseClosed(object sender, ClosedEventArgs e) { if (Closed != null) Closed(sender, e); }
	}

	/// <summary>Settings of a list-backed lookup: the list is DataSource, shown by DisplayMember,
	/// valued by ValueMember.</summary>
	public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
	{
		object dataSource; string displayMember = "", valueMember = "";
		ProcessNewValueEventHandler processNewValue;
		public RepositoryItemLookUpEditBase() { DropDownRows = 7; }
		public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
		public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
		public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
		public int DropDownRows { get; set; }
		public int PopupWidth { get; set; }
		public BestFitMode BestFitMode { get; set; }
		/// <summary>Raised for typed text not in the list; with a handler the editor takes typed text.</summary>
		public event ProcessNewValueEventHandler ProcessNewValue { add { processNewValue += value; OnPropertiesChanged(); } remove { processNewValue -= value; OnPropertiesChanged(); } }
		internal void RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e) { if (processNewValue != null) processNewValue(sender, e); }
		internal bool HasProcessNewValue { get { return processNewValue != null; } }

		/// <summary>The rows of DataSource (a DataView for a DataTable), or an empty list.</summary>
		internal IList GetList() { return (dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList) ?? new object[0]; }
		/// <summary>Value of a field of a list row (the row itself when the field is empty).</summary>
		internal static object GetRowValue(object row, string fieldName)
		{
			if (row == null || string.IsNullOrEmpty(fieldName)) return row;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
			return pd == null ? null : pd.GetValue(row);
		}
		/// <summary>Equal values, numbers compared by value and text against its string form.</summary>
		internal static bool SameValue(object a, object b)
		{
			bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
			if (an || bn) return an && bn;
			if (a.Equals(b)) return true;
			if (a is string || b is string) return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.Ordinal);
			try { return a is IConvertible && b is IConvertible && Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
		}
		internal int GetRowIndexByKeyValue(object keyValue)
		{
			IList list = GetList();
			for (int i = 0; i < list.Count; i++) if (SameValue(GetRowValue(list[i], valueMember), keyValue)) return i;
			return -1;
		}
		internal object GetDataSourceRowByKeyValue(object keyValue) { int i = GetRowIndexByKeyValue(keyValue); return i < 0 ? null : GetList()[i]; }
		public object GetDataSourceRowByDisplayValue(object displayValue)
		{
			foreach (object row in GetList())
				if (string.Equals(Convert.ToString(GetRowValue(row, displayMember)), Convert.ToString(displayValue), StringComparison.OrdinalIgnoreCase)) return row;
			return null;
		}
		public override string GetDisplayText(object editValue)
		{
			object row = editValue == null || editValue is DBNull ? null : GetDataSourceRowByKeyValue(editValue);
			return row == null ? base.GetDisplayText(editValue) : base.GetDisplayText(GetRowValue(row, displayMember));
		}
	}

	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
		readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
		public RepositoryItemLookUpEdit() { ShowHeader = true; ShowFooter = true; SortColumnIndex = -1; columns.Changed += (s, e) => OnPropertiesChanged(); }
		public LookUpColumnInfoCollection Columns { get { return columns; } }
		public bool ShowHeader { get; set; }
		public bool ShowFooter { get; set; }
		public int SortColumnIndex { get; set; }
		protected override BaseEdit CreateEditorCore() { return new LookUpEdit(); }
	}

	/// <summary>
	/// This item has no CreateEditorCore of its own, so CreateEditor gives the ButtonEdit of
	/// RepositoryItemButtonEdit, unlike DevExpress, which gives a TimeEdit.
	/// </summary>
	public class RepositoryItemTimeEdit : RepositoryItemPopupBase { }

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit(), calendarTimeProperties = new RepositoryItemTimeEdit();
		public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }
		public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTimeProperties; } }
		public override string GetDisplayText(object editValue)
		{
			if (editValue is DateTime && DisplayFormat.IsEmpty) return ((DateTime)editValue).ToShortDateString();
			return base.GetDisplayText(editValue);
		}
		protected override BaseEdit CreateEditorCore() { return new DateEdit(); }
	}

	/// <summary>
	/// CreateEditor gives a ButtonEdit here, unlike DevExpress, where a calc item gives a CalcEdit.
	/// </summary>
	public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
		public RepositoryItemComboBox() { DropDownRows = 7; items.Changed += (s, e) => OnPropertiesChanged(); }
		public ComboBoxItemCollection Items { get { return items; } }
		public int DropDownRows { get; set; }
		public bool Sorted { get; set; }
		public bool AutoComplete { get; set; }
		public event EventHandler SelectedIndexChanged;
		internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { if (SelectedIndexChanged != null) SelectedIndexChanged(sender, e); }
		protected override BaseEdit CreateEditorCore() { return new ComboBoxEdit(); }
	}

	/// <summary>
	/// CreateEditor gives the ComboBoxEdit of RepositoryItemComboBox in this stub, unlike
	/// DevExpress, which gives an MRUEdit.
	/// </summary>
	public class RepositoryItemMRUEdit : RepositoryItemComboBox { }

	/// <summary>A check editor's settings; its value is a bool (null shows as NullStyle says).</summary>
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption = "";
		public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
		public StyleIndeterminate NullStyle { get; set; }
		public event EventHandler CheckedChanged;
		internal void RaiseCheckedChanged(object sender, EventArgs e) { if (CheckedChanged != null) CheckedChanged(sender, e); }
		internal CheckState GetCheckState(object value)
		{
			if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
			if (value == null || value is DBNull) return NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : CheckState.Indeterminate;
			try { return Convert.ToBoolean(value) ? CheckState.Checked : CheckState.Unchecked; } catch (Exception) { return CheckState.Indeterminate; }
		}
		public override string GetDisplayText(object editValue) { CheckState s = GetCheckState(editValue); return s == CheckState.Indeterminate ? "" : s.ToString(); }
		public CheckEditViewInfo CreateViewInfo() { return new CheckEditViewInfo(this); }
		public CheckEditPainter CreatePainter() { return new CheckEditPainter(); }
		protected override BaseEdit CreateEditorCore() { return new CheckEdit(); }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public RepositoryItemPictureEdit() { ShowMenu = true; ZoomPercent = 100; }
		public int CustomHeight { get; set; }
		public PictureSizeMode SizeMode { get; set; }
		public bool ShowMenu { get; set; }
		public DefaultBoolean ShowZoomSubMenu { get; set; }
		public bool ShowScrollBars { get; set; }
		public double ZoomPercent { get; set; }
		public ContextMenuStrip ContextMenuStrip { get; set; }
		public override string GetDisplayText(object editValue) { return ""; }
		protected override BaseEdit CreateEditorCore() { return new PictureEdit(); }
	}

	/// <summary>
	/// With no CreateEditorCore, CreateEditor gives a TextEdit in this stub, unlike DevExpress,
	/// which gives a ZoomTrackBarControl.
	/// </summary>
	public class RepositoryItemZoomTrackBar : RepositoryItem
	{
		public RepositoryItemZoomTrackBar() { Maximum = 100; Middle = 50; SmallChange = 1; LargeChange = 10; }
		public int Minimum { get; set; }
		public int Maximum { get; set; }
		public int Middle { get; set; }
		public int SmallChange { get; set; }
		public int LargeChange { get; set; }
		public ScrollThumbStyle ScrollThumbStyle { get; set; }
		public bool ShowValueToolTip { get; set; }
	}
}
