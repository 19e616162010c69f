// Stand-in for DevExpress.XtraEditors.Controls (DevExpress is not to be had here): editor buttons,
// lookup columns, item collections, enums and event args of the editors. Plain data holders; the
// editors in Editors.cs raise the events. No painting styles.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus, Redo, Undo, Delete, OK, Search, Clear, DropDown }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum ShowDropDown { SingleClick, DoubleClick, Never }
	public enum StyleIndeterminate { Inactive, Grayed, Unchecked }
	public enum BestFitMode { None, BestFit, BestFitResizePopup }
	public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
	public enum PopupBorderStyles { Default, NoBorder, Simple, Flat, Style3D }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; Enabled = true; Visible = true; Width = -1; Caption = ""; }
		/// <summary>
		/// The superTip and enableImageTransparency arguments are accepted but not kept, while the
		/// DevExpress EditorButton stores them as its SuperTip and EnableImageTransparency.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
			: this(kind) { Caption = caption ?? ""; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageLocation = imageLocation; Image = image; Shortcut = shortcut; ToolTip = toolTip; Tag = tag; if (appearance != null) Appearance.Assign(appearance); }
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public bool IsLeft { get; set; }
		public ImageLocation ImageLocation { get; set; }
		public Image Image { get; set; }
		public KeyShortcut Shortcut { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
		readonly AppearanceObject appearance = new AppearanceObject();
		public AppearanceObject Appearance { get { return appearance; } }
		/// <summary>The text the stand-in shows on the button.</summary>
		internal string ShownText
		{
			// The stub shows each predefined kind as a text from this switch, whereas DevExpress
			// paints a skin glyph image for it.
			get {
				if (!string.IsNullOrEmpty(Caption)) return Caption;
				switch (Kind) {
					case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: return "\u25BE";
					case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "\u00D7";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Minus: return "-";
					case ButtonPredefines.OK: return "OK";
					case ButtonPredefines.Up: return "\u25B4";
					case ButtonPredefines.Left: return "<";
					case ButtonPredefines.Right: return ">";
					default: return "...";
				}
			}
		}
	}

	public class EditorButtonCollection : CollectionBase
	{
		internal event EventHandler Changed;
		public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
		public int Add(EditorButton b) { return List.Add(b); }
		public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20, FormatType.None, "", true, HorzAlignment.Default) { }
		public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width, FormatType.None, "", true, HorzAlignment.Default) { }
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
		{ FieldName = fieldName; Caption = caption; Width = width; FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
			: this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }
		public HorzAlignment Alignment { get; set; }
		public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
	}

	public class LookUpColumnInfoCollection : CollectionBase
	{
		public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
		internal event EventHandler Changed;
		public int Add(LookUpColumnInfo c) { return List.Add(c); }
		public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) Add(c); }
		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	/// <summary>Items of a combo box editor.</summary>
	public class ComboBoxItemCollection : CollectionBase
	{
		internal event EventHandler Changed;
		public object this[int index] { get { return List[index]; } }
		public int Add(object item) { return List.Add(item); }
		public void AddRange(object[] items) { foreach (object o in items) List.Add(o); }
		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; private set; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>The value chosen in a popup; a handler may refuse it (AcceptValue = false).</summary>
	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
		public object Value { get; set; }
		public bool AcceptValue { get; set; }
	}
	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

	public class ClosedEventArgs : EventArgs { }
	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

	/// <summary>Typed text not in a lookup's list; a handler that adds it sets Handled.</summary>
	public class ProcessNewValueEventArgs : EventArgs
	{
		public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
		public object DisplayValue { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}
