// Stand-in for DevExpress.Utils.Drawing (DevExpress is not to be had here): GraphicsCache wraps a
// Graphics for custom-draw handlers; the info args carry what a painter draws. No caching.
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
	public class GraphicsCache : IDisposable
	{
		public GraphicsCache(Graphics g) { Graphics = g; }
		public Graphics Graphics { get; private set; }
		public void FillRectangle(Brush b, Rectangle r) { Graphics.FillRectangle(b, r); }
		public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) { Graphics.DrawString(s, f, b, r, sf); }
		/// <summary>The Graphics belongs to the caller; nothing is released.</summary>
		public void Dispose() { }
	}

	public class ObjectInfoArgs
	{
		public GraphicsCache Cache { get; set; }
		public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }
		public Rectangle Bounds { get; set; }
	}

	public class StyleObjectInfoArgs : ObjectInfoArgs
	{
		public StyleObjectInfoArgs() { }
		public StyleObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
		public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
		public AppearanceObject Appearance { get; set; }
	}
}
