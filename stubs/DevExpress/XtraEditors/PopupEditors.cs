// Stand-in for the DevExpress.XtraEditors popup editors (DevExpress is not to be had here):
// LookUpEdit, GridLookUpEdit and ComboBoxEdit host a ComboBox, DateEdit a DateTimePicker. Their
// drop-down is the hosted control's own list or calendar, so there is no popup form (PopupWindow
// is null) and a lookup lists the DisplayMember column only (not Columns, not a grid View).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class PopupBaseEdit : ButtonEdit, DevExpress.Utils.Win.IPopupControl
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
		public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
		public event CloseUpEventHandler CloseUp;
		public event ClosedEventHandler Closed;
		public Control PopupWindow { get { return null; } }
		protected override bool OwnsButton(EditorButton b) { return b.Kind == ButtonPredefines.Combo && !(inner is TextBox); }
		/// <summary>Raises QueryPopUp and, unless cancelled, Popup; false if cancelled.</summary>
		protected bool RaisePopup() { CancelEventArgs q = new CancelEventArgs(); Properties.RaiseQueryPopUp(this, q); if (!q.Cancel) Properties.RaisePopup(this, EventArgs.Empty); return !q.Cancel; }
		/// <summary>Raises QueryCloseUp, CloseUp with the chosen value (taken if accepted) and Closed.</summary>
		protected void RaiseCloseUp(object value)
		{
			// QueryCloseUp is raised, but its Cancel is never read, so a handler cannot keep the
			// list open. In DevExpress, setting Cancel in QueryCloseUp keeps the popup open.
			Properties.RaiseQueryCloseUp(this, new CancelEventArgs());
			CloseUpEventArgs e = new CloseUpEventArgs(value);
			if (CloseUp != null) CloseUp(this, e); Properties.RaiseCloseUp(this, e);
			if (e.AcceptValue) SetEditValue(e.Value, true); else UpdateDisplay();
			ClosedEventArgs c = new ClosedEventArgs();
			if (Closed != null) Closed(this, c); Properties.RaiseClosed(this, c);
		}
	}

	/// <summary>A list editor on a ComboBox whose drop-down is the popup; a choice made in the
	/// drop-down is passed through CloseUp when it closes.</summary>
	public abstract class ComboPopupEdit : PopupBaseEdit
	{
		bool dropped, hasPending; object pending;
		protected ComboBox Combo { get { return inner as ComboBox; } }
		protected override Control CreateInnerControl()
		{
			ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
			// A cancelled QueryPopUp closes the list only at the next message, after it has
			// already opened. DevExpress does not show the popup at all when QueryPopUp is
			// cancelled.
			c.DropDown += (s, e) => { dropped = true; hasPending = false; if (!RaisePopup()) BeginInvoke((MethodInvoker)(() => c.DroppedDown = false)); };
			// CloseUp waits for the messages in hand, so a choice committed just after the list closes still counts.
			c.DropDownClosed += (s, e) => BeginInvoke((MethodInvoker)(() => { dropped = false; if (!Updating && !IsDisposed) RaiseCloseUp(hasPending ? pending : EditValue); hasPending = false; }));
			c.SelectionChangeCommitted += (s, e) => { if (Updating) return; object v = ValueOfItem(c.SelectedItem); if (dropped) { pending = v; hasPending = true; } else SetEditValue(v, false); };
			c.TextChanged += (s, e) => { if (!Updating && c.DropDownStyle == ComboBoxStyle.DropDown && !dropped && c.SelectedIndex < 0) OnTextTyped(c.Text); };
			c.Validating += (s, e) => { if (!Updating && c.DropDownStyle == ComboBoxStyle.DropDown) OnTextCommitted(c.Text); };
			return c;
		}
		protected virtual object ValueOfItem(object item) { return item; }
		protected virtual void OnTextTyped(string text) { }
		protected virtual void OnTextCommitted(string text) { }
		protected void FillCombo(IList items, int selected)
		{
			ComboBox c = Combo;
			c.BeginUpdate(); c.Items.Clear(); foreach (object o in items) c.Items.Add(o); c.EndUpdate();
			c.SelectedIndex = selected < c.Items.Count ? selected : -1;
		}
	}

	public class LookUpEditBase : ComboPopupEdit
	{
		IBindingList watched; bool refreshQueued;
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
		public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }
		/// <summary>A list row as the combo shows it: by DisplayMember.</summary>
		class Entry { public object Row; public string Text; public override string ToString() { return Text; } }
		public LookUpEditBase() { Combo.DrawItem += DrawEntry; }
		protected override void OnPropertiesChanged()
		{
			RepositoryItemLookUpEditBase p = Properties;
			IBindingList bl = p.GetList() as IBindingList;
			if (bl != watched) { if (watched != null) watched.ListChanged -= OnListChanged; watched = bl; if (bl != null) bl.ListChanged += OnListChanged; }
			if (Combo != null) {
				// Typing is allowed only when HasProcessNewValue is true. Otherwise the lookup is
				// a fixed list even with TextEditStyle Standard, which in DevExpress lets the user
				// type into a lookup.
				Combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard && p.HasProcessNewValue ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				Combo.MaxDropDownItems = Math.Max(1, p.DropDownRows);
				if (p.AppearanceDropDown.Options.UseFont) Combo.Font = p.AppearanceDropDown.Font;
				Combo.Enabled = !p.ReadOnly;
			}
			base.OnPropertiesChanged();
		}
		/// <summary>Rows added, removed or changed in the list show at the next idle moment.</summary>
		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (IsDisposed || refreshQueued) return;
			if (!IsHandleCreated) { UpdateDisplay(); return; }
			refreshQueued = true; BeginInvoke((MethodInvoker)(() => { refreshQueued = false; UpdateDisplay(); }));
		}
		/// <summary>The visible Columns of a lookup item, if it lists more than one.</summary>
		ArrayList ListColumns()
		{
			ArrayList cols = new ArrayList();
			RepositoryItemLookUpEdit lk = base.Properties as RepositoryItemLookUpEdit;
			if (lk != null) foreach (LookUpColumnInfo c in lk.Columns) if (c.Visible) cols.Add(c);
			return cols.Count > 1 ? cols : null;
		}
		/// <summary>Draws a list row as the visible Columns side by side, sharing the list's width by
		/// their Width (the edit part shows the display text).</summary>
		void DrawEntry(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0) return;
			Entry en = (Entry)Combo.Items[e.Index];
			ArrayList cols = (e.State & DrawItemState.ComboBoxEdit) != 0 ? null : ListColumns();
			Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : e.ForeColor;
			if (cols == null) { TextRenderer.DrawText(e.Graphics, en.Text, e.Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter); return; }
			int x = e.Bounds.X, sum = 0;
			foreach (LookUpColumnInfo c in cols) sum += Math.Max(1, c.Width);
			foreach (LookUpColumnInfo c in cols) {
				object v = RepositoryItemLookUpEditBase.GetRowValue(en.Row, c.FieldName);
				string text = v == null || v is DBNull ? "" : string.IsNullOrEmpty(c.FormatString) || !(v is IFormattable) ? Convert.ToString(v) : ((IFormattable)v).ToString(c.FormatString, null);
				int w = e.Bounds.Width * Math.Max(1, c.Width) / sum;
				TextRenderer.DrawText(e.Graphics, text, e.Font, new Rectangle(x, e.Bounds.Y, w, e.Bounds.Height), fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				x += w;
			}
		}
		protected override void ShowValue(object value)
		{
			RepositoryItemLookUpEditBase p = Properties;
			ArrayList cols = ListColumns();
			Combo.DrawMode = cols == null ? DrawMode.Normal : DrawMode.OwnerDrawFixed;
			if (cols != null) Combo.DropDownWidth = Math.Max(Combo.Width, p.PopupWidth > 0 ? p.PopupWidth : 100 * cols.Count);
			IList list = p.GetList();
			ArrayList entries = new ArrayList(list.Count);
			int selected = -1;
			for (int i = 0; i < list.Count; i++) {
				object row = list[i];
				entries.Add(new Entry { Row = row, Text = Convert.ToString(RepositoryItemLookUpEditBase.GetRowValue(row, p.DisplayMember)) });
				if (selected < 0 && RepositoryItemLookUpEditBase.SameValue(RepositoryItemLookUpEditBase.GetRowValue(row, p.ValueMember), value)) selected = i;
			}
			FillCombo(entries, selected);
			if (selected < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = value == null || value is DBNull ? p.NullText : Convert.ToString(value);
		}
		protected override object ValueOfItem(object item) { Entry e = item as Entry; return e == null ? null : RepositoryItemLookUpEditBase.GetRowValue(e.Row, Properties.ValueMember); }
		/// <summary>Typed text: a listed display text gives its value; other text goes to ProcessNewValue,
		/// and if a handler takes it (Handled) the list is read again for it.</summary>
		protected override void OnTextCommitted(string text)
		{
			if (text == "") { SetEditValue(null, true); return; }
			object row = Properties.GetDataSourceRowByDisplayValue(text);
			if (row == null) {
				ProcessNewValueEventArgs e = new ProcessNewValueEventArgs(text);
				Properties.RaiseProcessNewValue(this, e);
				if (!e.Handled) { UpdateDisplay(); return; }
				row = Properties.GetDataSourceRowByDisplayValue(e.DisplayValue);
			}
			SetEditValue(RepositoryItemLookUpEditBase.GetRowValue(row, Properties.ValueMember), true);
		}
		public override string Text { get { return Properties.GetDisplayText(EditValue); } set { EditValue = RepositoryItemLookUpEditBase.GetRowValue(Properties.GetDataSourceRowByDisplayValue(value), Properties.ValueMember); } }
		/// <summary>The list row whose ValueMember equals EditValue.</summary>
		public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }
		public int ItemIndex
		{
			get { return Properties.GetRowIndexByKeyValue(EditValue); }
			set { IList list = Properties.GetList(); EditValue = value < 0 || value >= list.Count ? null : RepositoryItemLookUpEditBase.GetRowValue(list[value], Properties.ValueMember); }
		}
		protected override void Dispose(bool disposing) { if (disposing && watched != null) { watched.ListChanged -= OnListChanged; watched = null; } base.Dispose(disposing); }
	}

	public class LookUpEdit : LookUpEditBase
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
	}

	public class ComboBoxEdit : ComboPopupEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
		public event EventHandler SelectedIndexChanged;
		protected override void OnPropertiesChanged()
		{
			if (Combo != null) {
				Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				Combo.Sorted = Properties.Sorted; Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows); Combo.Enabled = !Properties.ReadOnly;
			}
			base.OnPropertiesChanged();
		}
		protected override void ShowValue(object value)
		{
			ArrayList items = new ArrayList(Properties.Items);
			FillCombo(items, items.IndexOf(value));
			if (Combo.SelectedIndex < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = value == null ? "" : Properties.GetDisplayText(value);
		}
		protected override void OnTextTyped(string text) { SetEditValue(text, false); }
		/// <summary>
		/// SelectedIndexChanged is raised on every EditValue change, including typed text that
		/// matches no item. DevExpress raises it only when the selected index changes.
		/// </summary>
		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
			Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
		}
		public int SelectedIndex { get { return new ArrayList(Properties.Items).IndexOf(EditValue); } set { EditValue = value < 0 || value >= Properties.Items.Count ? null : Properties.Items[value]; } }
		public object SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; } set { EditValue = value; } }
		public override string Text { get { return Combo != null && Combo.Focused && Combo.DropDownStyle == ComboBoxStyle.DropDown ? Combo.Text : base.Text; } set { base.Text = value; } }
	}

	/// <summary>A date editor hosting a DateTimePicker; no value shows blank, Delete clears it.</summary>
	public class DateEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
		DateTimePicker Picker { get { return inner as DateTimePicker; } }
		protected override Control CreateInnerControl()
		{
			DateTimePicker p = new DateTimePicker { Format = DateTimePickerFormat.Custom };
			p.ValueChanged += (s, e) => { if (!Updating) SetEditValue(p.Value.Date, false); ShowFormat(); };
			// The result of RaisePopup is ignored, so the calendar opens even when a QueryPopUp
			// handler cancels. DevExpress does not open a popup whose QueryPopUp was cancelled.
			p.DropDown += (s, e) => RaisePopup();
			p.CloseUp += (s, e) => { if (!Updating) RaiseCloseUp(EditValue); };
			p.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && !Properties.ReadOnly) { EditValue = null; e.Handled = true; } };
			return p;
		}
		/// <summary>The picker shows DisplayFormat's pattern (short date if none), or blank for no value.</summary>
		void ShowFormat()
		{
			string f = Properties.DisplayFormat.FormatString;
			if (f.StartsWith("{0:") && f.EndsWith("}")) f = f.Substring(3, f.Length - 4);
			if (f.Length <= 1) f = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			Picker.CustomFormat = EditValue is DateTime ? f : " ";
		}
		protected override void ShowValue(object value)
		{
			DateTimePicker p = Picker;
			if (value is DateTime) { DateTime d = (DateTime)value; p.Value = d < p.MinDate ? p.MinDate : d > p.MaxDate ? p.MaxDate : d; }
			p.Enabled = !Properties.ReadOnly;
			ShowFormat();
		}
		public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
	}
}
