// Stand-in for DevExpress.XtraEditors.Mask, .ViewInfo and .Drawing (DevExpress is not to be had
// here): mask settings are kept (a numeric mask makes typed text a number); a check editor's view
// info and painter draw a plain check box and caption with ControlPaint. No other painters.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, Numeric }

	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	public class CheckObjectInfoArgs : StyleObjectInfoArgs
	{
		public string Caption { get; set; }
		internal CheckState CheckState;
		internal Rectangle GlyphRect;
	}

	/// <summary>Where and in which state a check box is drawn for EditValue within Bounds.</summary>
	public class CheckEditViewInfo : StyleObjectInfoArgs
	{
		readonly CheckObjectInfoArgs checkInfo = new CheckObjectInfoArgs();
		public CheckEditViewInfo(RepositoryItemCheckEdit item) { Item = item; Appearance = new AppearanceObject(item.Appearance); }
		public RepositoryItemCheckEdit Item { get; private set; }
		public object EditValue { get; set; }
		public CheckObjectInfoArgs CheckInfo { get { return checkInfo; } }
		public void CalcViewInfo(Graphics g)
		{
			checkInfo.Bounds = Bounds; checkInfo.Caption = Item.Caption; checkInfo.CheckState = Item.GetCheckState(EditValue);
			int size = Math.Min(13, Math.Min(Bounds.Width, Bounds.Height));
			int x = string.IsNullOrEmpty(checkInfo.Caption) ? Bounds.X + (Bounds.Width - size) / 2 : Bounds.X + 2;
			checkInfo.GlyphRect = new Rectangle(x, Bounds.Y + (Bounds.Height - size) / 2, size, size);
		}
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	public class ControlGraphicsInfoArgs : ObjectInfoArgs
	{
		public ControlGraphicsInfoArgs(CheckEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
		public CheckEditViewInfo ViewInfo { get; private set; }
	}

	public class CheckEditPainter
	{
		/// <summary>Draws the check box (checked, unchecked or mixed) and the caption, if any, after it.</summary>
		public void Draw(ControlGraphicsInfoArgs e)
		{
			CheckEditViewInfo vi = e.ViewInfo; CheckObjectInfoArgs ci = vi.CheckInfo;
			Rectangle r = ci.GlyphRect;
			if (r.Width <= 0 || r.Height <= 0) return;
			if (ci.CheckState == CheckState.Indeterminate) ControlPaint.DrawMixedCheckBox(e.Graphics, r, ButtonState.Checked);
			else ControlPaint.DrawCheckBox(e.Graphics, r, (ci.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
			if (!string.IsNullOrEmpty(ci.Caption))
				vi.Appearance.DrawString(e.Cache, ci.Caption, new Rectangle(r.Right + 3, e.Bounds.Y, Math.Max(0, e.Bounds.Right - r.Right - 3), e.Bounds.Height));
		}
	}
}
