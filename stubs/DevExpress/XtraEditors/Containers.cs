// Stand-in for the DevExpress.XtraEditors buttons, labels, containers and format rules
// (DevExpress is not to be had here): SimpleButton is a Button, LabelControl a Label, GroupControl
// a GroupBox, SplitterControl a Splitter; SplitContainerControl lays out two SplitGroupPanels with
// a draggable splitter. Format rules are kept for the grid, which does not apply them.
// No skins, panel captions or collapse buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public enum SplitFixedPanel { None, Panel1, Panel2 }
	public enum SplitCollapsePanel { None, Panel1, Panel2 }
	public enum FormatCondition { None, Equal }

	public class SimpleButton : Button
	{
		readonly UserLookAndFeel lookAndFeel;
		public SimpleButton() { lookAndFeel = new UserLookAndFeel(this); }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
	}

	public class LabelControl : Label { }

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SplitterControl : Splitter { }

	public class SplitGroupPanel : Panel { }

	/// <summary>Two panels side by side (Horizontal) or stacked, split at SplitterPosition from the
	/// fixed panel's side; the 5-pixel splitter between them can be dragged. A collapsed panel
	/// (Collapsed with CollapsePanel) leaves the whole area to the other.</summary>
	public class SplitContainerControl : ContainerControl, ISupportInitialize
	{
		const int SplitterSize = 5;
		readonly SplitGroupPanel panel1 = new SplitGroupPanel(), panel2 = new SplitGroupPanel();
		readonly AppearanceObject appearance = new AppearanceObject();
		bool horizontal = true, collapsed; int position = 100, dragStart = -1, dragPos; SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
		public SplitContainerControl()
		{
			panel1.Name = "Panel1"; panel2.Name = "Panel2";
			Controls.Add(panel1); Controls.Add(panel2);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			appearance.Changed += (s, e) => { if (appearance.Options.UseBackColor) BackColor = appearance.BackColor; };
		}
		protected override Size DefaultSize { get { return new Size(400, 200); } }
		public SplitGroupPanel Panel1 { get { return panel1; } }
		public SplitGroupPanel Panel2 { get { return panel2; } }
		public AppearanceObject Appearance { get { return appearance; } }
		public bool Horizontal { get { return horizontal; } set { horizontal = value; Arrange(); } }
		public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; Arrange(); } }
		public SplitCollapsePanel CollapsePanel { get; set; }
		public bool Collapsed { get { return collapsed; } set { collapsed = value; Arrange(); } }
		public event EventHandler SplitterMoved;
		/// <summary>Size of the fixed panel (Panel1 unless FixedPanel is Panel2).</summary>
		public int SplitterPosition { get { return position; } set { position = value; Arrange(); } }
		public void BeginInit() { SuspendLayout(); }
		public void EndInit() { ResumeLayout(true); }
		int Extent { get { return horizontal ? ClientSize.Width : ClientSize.Height; } }
		int Panel1Size
		{
			get {
				int p = Math.Max(0, Math.Min(position, Extent - SplitterSize));
				return fixedPanel == SplitFixedPanel.Panel2 ? Math.Max(0, Extent - SplitterSize - p) : p;
			}
		}
		protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Arrange(); }
		/// <summary>The panels follow the container's size and splitter at once, also while its layout is suspended
		/// (designer code), as DevExpress's do: a docked child then keeps the size the designer gave it.</summary>
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Arrange(); }
		void Arrange()
		{
			Rectangle r = ClientRectangle;
			bool hide1 = collapsed && CollapsePanel == SplitCollapsePanel.Panel1, hide2 = collapsed && CollapsePanel == SplitCollapsePanel.Panel2;
			panel1.Visible = !hide1; panel2.Visible = !hide2;
			if (hide2) { panel1.Bounds = r; return; }
			if (hide1) { panel2.Bounds = r; return; }
			int s = Panel1Size;
			if (horizontal) { panel1.Bounds = new Rectangle(r.X, r.Y, s, r.Height); panel2.Bounds = new Rectangle(r.X + s + SplitterSize, r.Y, Math.Max(0, r.Width - s - SplitterSize), r.Height); }
			else { panel1.Bounds = new Rectangle(r.X, r.Y, r.Width, s); panel2.Bounds = new Rectangle(r.X, r.Y + s + SplitterSize, r.Width, Math.Max(0, r.Height - s - SplitterSize)); }
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (collapsed) return;
			Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
			if (dragStart < 0) return;
			int s = Math.Max(0, Math.Min(Extent - SplitterSize, dragPos + (horizontal ? e.X : e.Y) - dragStart));
			position = fixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterSize - s : s; Arrange();
		}
		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left && !collapsed) { dragStart = horizontal ? e.X : e.Y; dragPos = Panel1Size; Capture = true; } }
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragStart < 0) return;
			dragStart = -1; Capture = false;
			if (SplitterMoved != null) SplitterMoved(this, EventArgs.Empty);
		}
	}

	/// <summary>A grid format rule's condition: kept (Appearance, Condition, Value1) for the grid.</summary>
	public class FormatConditionRuleValue
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		public AppearanceObject Appearance { get { return appearance; } }
		public FormatCondition Condition { get; set; }
		public object Value1 { get; set; }
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	/// <summary>The Windows Forms ErrorProvider.</summary>
	public class DXErrorProvider : ErrorProvider
	{
		public DXErrorProvider() { }
		public DXErrorProvider(IContainer container) : base(container) { }
	}
}

// Namespaces that files name in using lines only.
namespace DevExpress.XtraEditors.Filtering { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Popup { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Container { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ButtonPanel { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.TextEditController { internal class NamespaceMarker { } }
