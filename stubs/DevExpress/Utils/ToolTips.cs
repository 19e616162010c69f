// Stand-in for the tool tips of DevExpress.Utils (not to be had here): a SuperToolTip is a list of
// title and text items; a bar item shows it as the plain tool tip text of its buttons. The tool tip
// controllers hold their settings only: they do not draw tool tips or HTML text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public class BaseToolTipItem
	{
		public string Text { get; set; } = "";
		public Font Font { get; set; }
	}
	public class ToolTipItem : BaseToolTipItem { }
	public class ToolTipTitleItem : BaseToolTipItem { }
	public class ToolTipSeparatorItem : BaseToolTipItem { }

	public class SuperToolTip
	{
		public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
		/// <summary>The texts of the items, one a line.</summary>
		public override string ToString()
		{
			var lines = new List<string>();
			foreach (var i in Items) if (!(i is ToolTipSeparatorItem)) lines.Add(i.Text);
			return string.Join("\n", lines);
		}
	}

	public class ToolTipController : Component
	{
		public int AutoPopDelay { get; set; } = 5000;
		public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
	}

	public class DefaultToolTipController : Component
	{
		public DefaultToolTipController() { }
		public DefaultToolTipController(IContainer container) { container?.Add(this); }
		public ToolTipController DefaultController { get; } = new ToolTipController();
		public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
	}
}
