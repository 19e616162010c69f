// Stand-in for DevExpress.Utils appearances and formats (DevExpress is not to be had here).
// AppearanceObject holds colours, font and text options (setting one sets its Use flag) and draws
// with them through GraphicsCache; FormatInfo formats values. No skins or appearance inheritance.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum FormatType { None, Numeric, DateTime, Custom }

	/// <summary>Formats a value by FormatType and FormatString (a .NET format or a {0:...} pattern).</summary>
	public class FormatInfo
	{
		FormatType formatType; string formatString = "";
		public FormatType FormatType { get { return formatType; } set { formatType = value; } }
		public string FormatString { get { return formatString; } set { formatString = value ?? ""; } }
		public bool IsEmpty { get { return formatType == FormatType.None && formatString == ""; } }
		public virtual string GetDisplayText(object val)
		{
			if (val == null || val is DBNull) return "";
			if (formatType == FormatType.None || formatString == "") return Convert.ToString(val);
			try {
				if (formatString.Contains("{")) return string.Format(formatString, val);
				IFormattable f = val as IFormattable;
				return f != null ? f.ToString(formatString, null) : Convert.ToString(val);
			} catch (FormatException) { return Convert.ToString(val); }
		}
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseTextOptions { get; set; }
		internal void Assign(AppearanceOptions o) { UseBackColor = o.UseBackColor; UseForeColor = o.UseForeColor; UseFont = o.UseFont; UseBorderColor = o.UseBorderColor; UseTextOptions = o.UseTextOptions; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		internal StringFormat GetStringFormat()
		{
			// Text is always laid out on a single line, where DevExpress wraps it when
			// TextOptions.WordWrap asks for that.
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
			sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
			return sf;
		}
	}

	/// <summary>Colours, font and text options of a painted element.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AppearanceObject
	{
		Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
		Font font;
		readonly AppearanceOptions options = new AppearanceOptions();
		readonly TextOptions textOptions = new TextOptions();
		public event EventHandler Changed;
		public AppearanceObject() { }
		public AppearanceObject(AppearanceObject source) { Assign(source); }
		public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = true; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = true; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = true; OnChanged(); } }
		public Font Font { get { return font ?? System.Windows.Forms.Control.DefaultFont; } set { font = value; options.UseFont = true; OnChanged(); } }
		public LinearGradientMode GradientMode { get; set; }
		public AppearanceOptions Options { get { return options; } }
		public TextOptions TextOptions { get { return textOptions; } }
		internal Color GetForeColor() { return foreColor.IsEmpty ? SystemColors.ControlText : foreColor; }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
		public void Assign(AppearanceObject source)
		{
			if (source == null) return;
			backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor; borderColor = source.borderColor;
			font = source.font; GradientMode = source.GradientMode; options.Assign(source.options);
			textOptions.HAlignment = source.textOptions.HAlignment; textOptions.VAlignment = source.textOptions.VAlignment;
			OnChanged();
		}
		/// <summary>Takes the other's colours and font where this one sets none.</summary>
		public void Combine(AppearanceObject other)
		{
			if (other == null) return;
			if (!options.UseBackColor && other.options.UseBackColor) BackColor = other.backColor;
			if (!options.UseForeColor && other.options.UseForeColor) ForeColor = other.foreColor;
			if (!options.UseFont && other.options.UseFont) Font = other.font;
		}
		/// <summary>Fills r with BackColor, or a gradient to BackColor2 if that is set.</summary>
		public void FillRectangle(GraphicsCache cache, Rectangle r)
		{
			if (backColor.IsEmpty || r.Width <= 0 || r.Height <= 0) return;
			using (Brush b = backColor2.IsEmpty ? (Brush)new SolidBrush(backColor) : new LinearGradientBrush(r, backColor, backColor2, GradientMode))
				cache.Graphics.FillRectangle(b, r);
		}
		public void DrawString(GraphicsCache cache, string text, Rectangle r) { using (Brush b = new SolidBrush(GetForeColor())) DrawString(cache, text, r, b); }
		public void DrawString(GraphicsCache cache, string text, Rectangle r, Brush brush)
		{
			using (StringFormat sf = textOptions.GetStringFormat()) cache.Graphics.DrawString(text, Font, brush, r, sf);
		}
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	public struct PointFloat
	{
		public PointFloat(float x, float y) { X = x; Y = y; }
		public float X { get; set; }
		public float Y { get; set; }
	}

	public class KeyShortcut
	{
		public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
		public System.Windows.Forms.Keys Key { get; private set; }
	}
}
