// Stand-in for DevExpress.Utils menus, image collections, XPaint and small helpers (DevExpress is
// not to be had here). A DXPopupMenu shows as a Windows Forms ContextMenuStrip; an ImageCollection
// keeps images in an ImageList (the maker's serialized image streams are not read).
// No menu painting styles, no switch between GDI and GDI+ painting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
	public class DXMenuItem
	{
		public DXMenuItem(string caption) { Caption = caption; Enabled = true; Visible = true; }
		public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
		public string Caption { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public bool BeginGroup { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }
		public event EventHandler Click;
		internal virtual ToolStripItem ToToolStripItem()
		{
			ToolStripMenuItem t = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
			t.Click += (s, e) => { if (Click != null) Click(this, EventArgs.Empty); };
			return t;
		}
	}

	public class DXMenuItemCollection : CollectionBase
	{
		public DXMenuItem this[int index] { get { return (DXMenuItem)List[index]; } }
		public int Add(DXMenuItem item) { return List.Add(item); }
		public void Insert(int index, DXMenuItem item) { List.Insert(index, item); }
	}

	public class DXSubMenuItem : DXMenuItem
	{
		readonly DXMenuItemCollection items = new DXMenuItemCollection();
		public DXSubMenuItem(string caption) : base(caption) { }
		public DXMenuItemCollection Items { get { return items; } }
		internal override ToolStripItem ToToolStripItem()
		{
			ToolStripMenuItem t = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
			AddItems(t.DropDownItems);
			return t;
		}
		internal void AddItems(ToolStripItemCollection target)
		{
			foreach (DXMenuItem i in items) {
				if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(i.ToToolStripItem());
			}
		}
	}

	public class DXPopupMenu : DXSubMenuItem
	{
		public DXPopupMenu() : base("") { }
		/// <summary>Shows the items as a ContextMenuStrip at pt in control's client coordinates.</summary>
		public void ShowPopup(Control control, Point pt)
		{
			ContextMenuStrip strip = new ContextMenuStrip();
			AddItems(strip.Items);
			strip.Closed += (s, e) => control.BeginInvoke((MethodInvoker)strip.Dispose);
			strip.Show(control, pt);
		}
	}
}

namespace DevExpress.Utils.Win
{
	/// <summary>An editor that opens a popup window (null while none is open).</summary>
	public interface IPopupControl
	{
		Control PopupWindow { get; }
	}
}

namespace DevExpress.Utils.Paint
{
	using DevExpress.Utils;

	public class XPaint
	{
		/// <summary>The stand-in always paints with GDI+; nothing to switch.</summary>
		public static void ForceGDIPlusPaint() { }
		/// <summary>Draws Text left to right in pieces, each in the colours of the last range covering it.</summary>
		public void MultiColorDrawString(DevExpress.Utils.Drawing.GraphicsCache cache, MultiColorDrawStringParams p)
		{
			string text = p.Text ?? ""; if (text.Length == 0) return;
			Graphics g = cache.Graphics; Font font = p.Appearance.Font;
			int[] owner = new int[text.Length];
			for (int i = 0; i < owner.Length; i++) owner[i] = -1;
			if (p.Ranges != null) for (int r = 0; r < p.Ranges.Length; r++) { CharacterRangeWithFormat c = p.Ranges[r]; for (int i = Math.Max(0, c.Start); i < Math.Min(text.Length, c.Start + c.Length); i++) owner[i] = r; }
			float x = p.Bounds.X;
			using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center })
			for (int i = 0; i < text.Length && x < p.Bounds.Right;) {
				int j = i; while (j < text.Length && owner[j] == owner[i]) j++;
				string piece = text.Substring(i, j - i);
				Color fore = owner[i] < 0 ? p.Appearance.GetForeColor() : p.Ranges[owner[i]].ForeColor, back = owner[i] < 0 ? Color.Empty : p.Ranges[owner[i]].BackColor;
				float w = g.MeasureString(piece, font, PointF.Empty, sf).Width;
				RectangleF rc = new RectangleF(x, p.Bounds.Y, Math.Min(w, p.Bounds.Right - x), p.Bounds.Height);
				if (!back.IsEmpty) using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rc);
				using (Brush b = new SolidBrush(fore.IsEmpty ? SystemColors.ControlText : fore)) g.DrawString(piece, font, b, rc, sf);
				x += w; i = j;
			}
		}
	}

	public class CharacterRangeWithFormat
	{
		public CharacterRangeWithFormat(int start, int length, Color foreColor, Color backColor) { Start = start; Length = length; ForeColor = foreColor; BackColor = backColor; }
		public int Start { get; private set; }
		public int Length { get; private set; }
		public Color ForeColor { get; private set; }
		public Color BackColor { get; private set; }
	}

	public class MultiColorDrawStringParams
	{
		public MultiColorDrawStringParams(AppearanceObject appearance) { Appearance = new AppearanceObject(appearance); }
		public AppearanceObject Appearance { get; private set; }
		public Rectangle Bounds { get; set; }
		public string Text { get; set; }
		public CharacterRangeWithFormat[] Ranges { get; set; }
	}
}

namespace DevExpress.Utils
{
	/// <summary>Images kept for bars and menus by index.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
		public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
		public ImageList.ImageCollection Images { get { return list.Images; } }
		public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
		public ImageCollectionStreamer ImageStream { get { return null; } set { if (value != null) foreach (Image i in value.Images) list.Images.Add(i); } }
		public void BeginInit() { }
		public void EndInit() { }
		protected override void Dispose(bool disposing) { if (disposing) list.Dispose(); base.Dispose(disposing); }
	}

	/// <summary>Serialized images of an ImageCollection. The maker's resource format is not read:
	/// a streamer holds only images given to it.</summary>
	[Serializable]
	public class ImageCollectionStreamer
	{
		readonly List<Image> images = new List<Image>();
		public List<Image> Images { get { return images; } }
	}

	public class DXMouseEventArgs : MouseEventArgs
	{
		public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
		public bool Handled { get; set; }
		/// <summary>The args as DXMouseEventArgs; plain MouseEventArgs give a copy whose Handled nobody reads.</summary>
		public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) { return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta); }
	}
}

// Namespaces that files name in using lines only.
namespace DevExpress.Utils.Frames { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Localization { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Serializing { internal class NamespaceMarker { } }
