// Stand-in for DevExpress.LookAndFeel (DevExpress is not to be had here): a look-and-feel holds a
// style and a skin name (its own, else the default one's); its painters draw plain panels,
// borders and buttons with ControlPaint. Skins do not change how the stand-in controls look.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);
		public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
		string skinName; LookAndFeelStyle? style;
		public UserLookAndFeel(object owner) { }
		UserLookAndFeel Parent { get { return this == defaultLookAndFeel ? null : defaultLookAndFeel; } }
		public string SkinName { get { return skinName ?? (Parent != null ? Parent.SkinName : Skins.SkinManager.DefaultSkinName); } set { skinName = value; } }
		public LookAndFeelStyle Style { get { return style ?? (Parent != null ? Parent.Style : LookAndFeelStyle.Skin); } set { style = value; } }
		public UserLookAndFeel LookAndFeel { get { return this; } }
		public void SetSkinStyle(string name) { skinName = name; style = LookAndFeelStyle.Skin; }
		public BaseLookAndFeelPainters Painter { get { return new BaseLookAndFeelPainters(Style); } }
	}

	/// <summary>Sets the style that every UserLookAndFeel without its own follows.</summary>
	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
		public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
	}

	public class ObjectPainter
	{
		readonly Action<StyleObjectInfoArgs> draw;
		internal ObjectPainter(Action<StyleObjectInfoArgs> draw) { this.draw = draw; }
		public void DrawObject(StyleObjectInfoArgs e) { if (e.Bounds.Width > 0 && e.Bounds.Height > 0) draw(e); }
	}

	public class BaseLookAndFeelPainters
	{
		readonly LookAndFeelStyle style;
		internal BaseLookAndFeelPainters(LookAndFeelStyle style) { this.style = style; }
		public ObjectPainter GroupPanel { get { return new ObjectPainter(e => { using (Brush b = new SolidBrush(e.Appearance != null && !e.Appearance.BackColor.IsEmpty ? e.Appearance.BackColor : SystemColors.Control)) e.Graphics.FillRectangle(b, e.Bounds); }); } }
		public ObjectPainter Border { get { return new ObjectPainter(e => ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, style == LookAndFeelStyle.Style3D ? Border3DStyle.Sunken : Border3DStyle.Flat)); } }
		public ObjectPainter Button { get { return new ObjectPainter(e => ControlPaint.DrawButton(e.Graphics, e.Bounds, style == LookAndFeelStyle.Flat || style == LookAndFeelStyle.UltraFlat ? ButtonState.Flat : ButtonState.Normal)); } }
	}
}
