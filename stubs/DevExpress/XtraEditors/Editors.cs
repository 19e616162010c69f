// Stand-in for the DevExpress.XtraEditors editors (DevExpress is not to be had here). Each editor
// is a Control hosting the nearest Windows Forms control (TextBox, CheckBox, PictureBox, TrackBar;
// the popup editors are in PopupEditors.cs); it holds EditValue, shows it as Text and raises
// EditValueChanged and its Properties' events with the editor as sender.
// No skins, no masks beyond numbers, no EditValueChanging.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class BaseEdit : Control, ISupportInitialize
	{
		RepositoryItem properties; object editValue; int updating;
		protected Control inner;
		System.Windows.Forms.BorderStyle borderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		public BaseEdit()
		{
			properties = CreateRepositoryItem();
			properties.PropertiesChanged += OnItemChanged;
			inner = CreateInnerControl();
			if (inner != null) {
				inner.Dock = DockStyle.Fill; Controls.Add(inner);
				inner.KeyDown += (s, e) => OnKeyDown(e); inner.KeyUp += (s, e) => OnKeyUp(e); inner.KeyPress += (s, e) => OnKeyPress(e);
				inner.Click += (s, e) => OnClick(e); inner.DoubleClick += (s, e) => OnDoubleClick(e);
				inner.MouseDown += (s, e) => OnMouseDown(e); inner.MouseUp += (s, e) => OnMouseUp(e);
			}
			OnPropertiesChanged();
		}
		protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
		protected virtual Control CreateInnerControl() { return null; }
		protected override Size DefaultSize { get { return new Size(100, 20); } }
		public RepositoryItem Properties { get { return properties; } }
		internal void SetProperties(RepositoryItem item)
		{
			properties.PropertiesChanged -= OnItemChanged;
			properties = item; item.PropertiesChanged += OnItemChanged;
			OnPropertiesChanged();
		}
		void OnItemChanged(object sender, EventArgs e) { if (!IsDisposed) OnPropertiesChanged(); }
		protected virtual void OnPropertiesChanged() { UpdateDisplay(); }
		protected bool Updating { get { return updating > 0; } }
		public UserLookAndFeel LookAndFeel { get { return properties.LookAndFeel; } }
		public bool EnterMoveNextControl { get; set; }
		public bool EditorContainsFocus { get { return ContainsFocus; } }
		public System.Windows.Forms.BorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; TextBox t = inner as TextBox; if (t != null) t.BorderStyle = value; } }
		public event EventHandler EditValueChanged;

		public virtual object EditValue { get { return editValue; } set { SetEditValue(value, true); } }
		/// <summary>Sets the value and raises EditValueChanged if it differs.</summary>
		protected void SetEditValue(object value, bool updateDisplay)
		{
			bool same = (editValue == null || editValue is DBNull) ? (value == null || value is DBNull) && (editValue == null) == (value == null) : editValue.Equals(value) && editValue.GetType() == value.GetType();
			if (!same) editValue = value;
			if (updateDisplay) UpdateDisplay();
			if (same) return;
			OnEditValueChanged();
			base.OnTextChanged(EventArgs.Empty);
		}
		protected virtual void OnEditValueChanged()
		{
			if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			properties.RaiseEditValueChanged(this, EventArgs.Empty);
		}
		/// <summary>Shows EditValue in the hosted control without feeding back as input.</summary>
		protected void UpdateDisplay() { if (inner == null) return; updating++; try { ShowValue(editValue); } finally { updating--; } }
		protected virtual void ShowValue(object value) { }
		public override string Text { get { return properties == null ? "" : properties.GetDisplayText(editValue); } set { EditValue = value; } }
		public void Reset() { EditValue = null; }
		/// <summary>Selects the editor's text; editors without text have none to select.</summary>
		public virtual void SelectAll() { }
		public virtual void BeginInit() { }
		public virtual void EndInit() { }

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (inner != null && inner.CanFocus) inner.Focus(); }
		protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this, e); }
		protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this, e); }
		protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }
		protected override void OnValidated(EventArgs e) { base.OnValidated(e); properties.RaiseValidated(this, e); }
		protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
		protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this, e); }
		protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e); properties.RaiseKeyDown(this, e);
			if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Alt) { e.Handled = true; Parent?.SelectNextControl(this, !e.Shift, true, true, true); }
		}
		protected override void Dispose(bool disposing) { if (disposing) properties.PropertiesChanged -= OnItemChanged; base.Dispose(disposing); }
	}

	/// <summary>A text editor hosting a TextBox; out of focus it shows the value by DisplayFormat.</summary>
	public class TextEdit : BaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
		protected TextBox TextBox { get { return inner as TextBox; } }
		protected override Control CreateInnerControl()
		{
			TextBox t = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
			t.TextChanged += (s, e) => { if (!Updating) SetEditValue(ParseText(t.Text), false); };
			t.Enter += (s, e) => UpdateDisplay();
			t.Leave += (s, e) => UpdateDisplay();
			return t;
		}
		protected override void OnPropertiesChanged()
		{
			TextBox t = TextBox;
			if (t != null) {
				RepositoryItemTextEdit p = Properties; AppearanceObject a = p.Appearance;
				// A MaxLength of 0 caps the hosted TextBox at 32767 characters here, while in
				// DevExpress a MaxLength of 0 means no limit.
				t.ReadOnly = p.ReadOnly; t.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767; t.PasswordChar = p.PasswordChar;
				if (a.Options.UseBackColor) t.BackColor = a.BackColor;
				if (a.Options.UseForeColor) t.ForeColor = a.ForeColor;
				if (a.Options.UseFont) t.Font = a.Font;
				HorzAlignment h = a.TextOptions.HAlignment;
				t.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right : h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
			}
			base.OnPropertiesChanged();
		}
		/// <summary>Typed text to a value: empty gives null unless the value was text; numbers and dates
		/// stay numbers and dates when the value or the mask is one.</summary>
		protected virtual object ParseText(string text)
		{
			object old = EditValue;
			if (text.Length == 0) return old is string ? "" : null;
			// Text that does not parse as a number stays a string in EditValue even under a
			// numeric mask. DevExpress's numeric mask would refuse such keystrokes before they
			// reach the value.
			if (Properties.Mask.MaskType == MaskType.Numeric || old is decimal || old is double || old is float || old is int || old is long || old is short) { decimal d; if (decimal.TryParse(text, System.Globalization.NumberStyles.Any, null, out d)) return d; }
			else if (old is DateTime || Properties.Mask.MaskType == MaskType.DateTime) { DateTime dt; if (DateTime.TryParse(text, out dt)) return dt; }
			return text;
		}
		protected override void ShowValue(object value)
		{
			TextBox t = TextBox; if (t == null) return;
			t.Text = t.Focused ? Properties.GetEditText(value) : Properties.GetDisplayText(value);
		}
		public override string Text { get { TextBox t = TextBox; return t != null && t.Focused ? t.Text : base.Text; } set { base.Text = value; } }
		public override void SelectAll() { if (TextBox != null) TextBox.SelectAll(); }
		public int SelectionLength { get { return TextBox == null ? 0 : TextBox.SelectionLength; } set { if (TextBox != null) TextBox.SelectionLength = value; } }
		public string SelectedText { get { return TextBox == null ? "" : TextBox.SelectedText; } set { if (TextBox != null) TextBox.SelectedText = value; } }
		public void Select(int start, int length) { if (TextBox != null) TextBox.Select(start, length); }
	}

	/// <summary>A text editor with Properties.Buttons shown as buttons beside the text.</summary>
	public class ButtonEdit : TextEdit
	{
		readonly ArrayList shownButtons = new ArrayList();
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
		public event ButtonPressedEventHandler ButtonClick;
		/// <summary>Whether the hosted control shows this button kind itself (a combo's arrow).</summary>
		protected virtual bool OwnsButton(EditorButton b) { return false; }
		protected override void OnPropertiesChanged()
		{
			foreach (Control c in shownButtons) { Controls.Remove(c); c.Dispose(); }
			shownButtons.Clear();
			foreach (EditorButton eb in Properties.Buttons) {
				if (!eb.Visible || OwnsButton(eb)) continue;
				EditorButton b = eb;
				// A Width of -1 or 0 gives a fixed 20-pixel button here, where DevExpress sizes
				// the button to fit its glyph or caption.
				Button btn = new Button { Text = b.Image == null ? b.ShownText : "", Image = b.Image, Enabled = b.Enabled, TabStop = false, Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right, Width = b.Width > 0 ? b.Width : 20 };
				btn.Click += (s, e) => PerformClick(b);
				shownButtons.Add(btn); Controls.Add(btn);
			}
			if (TextBox != null) { TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor; if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) TextBox.ReadOnly = true; }
			base.OnPropertiesChanged();
		}
		/// <summary>Raises ButtonClick (the editor's and its Properties') for button b.</summary>
		public void PerformClick(EditorButton b)
		{
			ButtonPressedEventArgs e = new ButtonPressedEventArgs(b);
			// In this stub, ButtonPressed is raised just before ButtonClick on each click.
			// DevExpress raises ButtonPressed when the button is pressed down.
			Properties.RaiseButtonPressed(this, e);
			if (ButtonClick != null) ButtonClick(this, e);
			Properties.RaiseButtonClick(this, e);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			foreach (EditorButton b in Properties.Buttons)
				if (b.Shortcut != null && b.Shortcut.Key != Keys.None && b.Shortcut.Key == e.KeyData && b.Enabled) { PerformClick(b); e.Handled = true; return; }
		}
	}

	/// <summary>A check editor hosting a CheckBox; EditValue is a bool.</summary>
	public class CheckEdit : BaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
		CheckBox Box { get { return inner as CheckBox; } }
		public event EventHandler CheckedChanged;
		public CheckEdit() { EditValue = false; }
		protected override Control CreateInnerControl()
		{
			CheckBox c = new CheckBox();
			c.CheckStateChanged += (s, e) => { if (!Updating) SetEditValue(c.CheckState == CheckState.Indeterminate ? null : (object)(c.CheckState == CheckState.Checked), false); };
			return c;
		}
		protected override void OnPropertiesChanged()
		{
			if (Box != null) { Box.Text = Properties.Caption; Box.AutoCheck = !Properties.ReadOnly; if (Properties.Appearance.Options.UseFont) Box.Font = Properties.Appearance.Font; }
			base.OnPropertiesChanged();
		}
		protected override void ShowValue(object value) { Box.CheckState = Properties.GetCheckState(value); }
		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
			Properties.RaiseCheckedChanged(this, EventArgs.Empty);
		}
		public bool Checked { get { return Properties.GetCheckState(EditValue) == CheckState.Checked; } set { EditValue = value; } }
		public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
	}

	/// <summary>An image editor hosting a PictureBox; EditValue is an Image or its bytes.</summary>
	public class PictureEdit : BaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
		PictureBox Box { get { return inner as PictureBox; } }
		protected override Size DefaultSize { get { return new Size(100, 96); } }
		protected override Control CreateInnerControl() { return new PictureBox(); }
		protected override void OnPropertiesChanged()
		{
			if (Box != null) {
				PictureSizeMode m = Properties.SizeMode;
				// Squeeze is shown as Zoom, so images smaller than the box are enlarged, whereas
				// DevExpress's Squeeze only shrinks images that do not fit. StretchHorizontal and
				// StretchVertical fall back to the image's own size rather than stretching along
				// one axis.
				Box.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : m == PictureSizeMode.Zoom || m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
				Box.ContextMenuStrip = Properties.ContextMenuStrip;
			}
			base.OnPropertiesChanged();
		}
		protected override void ShowValue(object value) { Box.Image = ToImage(value); }
		static Image ToImage(object value)
		{
			if (value is Image) return (Image)value;
			byte[] b = value as byte[];
			if (b == null || b.Length == 0) return null;
			try { return Image.FromStream(new System.IO.MemoryStream(b)); } catch (ArgumentException) { return null; }
		}
		public Image Image { get { return ToImage(EditValue); } set { EditValue = value; } }
		public override string Text { get { return ""; } set { } }
	}

	/// <summary>A zoom slider hosting a TrackBar; EditValue is the int Value.</summary>
	public class ZoomTrackBarControl : BaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemZoomTrackBar(); }
		public new RepositoryItemZoomTrackBar Properties { get { return (RepositoryItemZoomTrackBar)base.Properties; } }
		TrackBar Bar { get { return inner as TrackBar; } }
		protected override Control CreateInnerControl() { TrackBar t = new TrackBar { TickStyle = TickStyle.None, AutoSize = false }; t.ValueChanged += (s, e) => { if (!Updating) SetEditValue(t.Value, false); }; return t; }
		protected override void OnPropertiesChanged()
		{
			if (Bar != null) { RepositoryItemZoomTrackBar p = Properties; Bar.Minimum = p.Minimum; Bar.Maximum = Math.Max(p.Minimum, p.Maximum); Bar.SmallChange = p.SmallChange; Bar.LargeChange = p.LargeChange; }
			base.OnPropertiesChanged();
		}
		protected override void ShowValue(object value) { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Value)); }
		public int Value { get { try { return EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue); } catch (FormatException) { return 0; } } set { EditValue = value; } }
	}
}
