// Stand-in for DevExpress.XtraWaitForm (not to be had here): WaitForm is a plain small form and
// ProgressPanel a control that writes its caption and description (in the caption and description
// fonts). There is no animated wait indicator and no skin.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
	public class WaitForm : Form
	{
		public WaitForm()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			ControlBox = false;
		}
		public virtual void SetCaption(string caption) { Text = caption; }
		public virtual void SetDescription(string description) { }
		public virtual void ProcessCommand(Enum cmd, object arg) { }
	}

	public class ProgressPanel : Control
	{
		string caption = "", description = "";
		public ProgressPanel() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); }
		public string Caption { get { return caption; } set { caption = value ?? ""; Invalidate(); } }
		public string Description { get { return description; } set { description = value ?? ""; Invalidate(); } }
		public bool AutoHeight { get; set; }
		public int ImageHorzOffset { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var f1 = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;
			var f2 = AppearanceDescription.Options.UseFont ? AppearanceDescription.Font : Font;
			TextRenderer.DrawText(e.Graphics, caption, f1, new Point(ImageHorzOffset, 2), ForeColor);
			TextRenderer.DrawText(e.Graphics, description, f2, new Point(ImageHorzOffset, 4 + f1.Height), ForeColor);
		}
	}
}
