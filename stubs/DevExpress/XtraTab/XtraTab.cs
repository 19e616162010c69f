// Stand-in for DevExpress.XtraTab (not to be had here): XtraTabControl is a Windows Forms TabControl
// and XtraTabPage a TabPage; the control raises SelectedPageChanging (which can cancel) and
// SelectedPageChanged. It does not draw skins, page images or close buttons.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
		bool pageVisible = true;
		XtraTabControl home;
		int homeIndex;

		public XtraTabPage() { UseVisualStyleBackColor = true; }

		/// <summary>False takes the page out of its tab control; true puts it back where it was.</summary>
		public bool PageVisible
		{
			get { return pageVisible; }
			set
			{
				if (value == pageVisible) return;
				pageVisible = value;
				if (!value && Parent is XtraTabControl)
				{
					home = (XtraTabControl)Parent;
					homeIndex = home.TabPages.IndexOf(this);
					home.TabPages.Remove(this);
				}
				else if (value && home != null)
					home.TabPages.Insert(Math.Min(homeIndex, home.TabPages.Count), this);
			}
		}
	}

	public class XtraTabPageCollection : TabControl.TabPageCollection
	{
		public XtraTabPageCollection(XtraTabControl owner) : base(owner) { }
		public new XtraTabPage this[int index] { get { return (XtraTabPage)base[index]; } }
	}

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
		public XtraTabPage PrevPage { get; }
		public XtraTabPage Page { get; }
	}
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class TabPageChangingEventArgs : TabPageChangedEventArgs
	{
		public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
		public bool Cancel { get; set; }
	}
	public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

	public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
	{
		XtraTabPage shown;

		public new XtraTabPageCollection TabPages { get { return new XtraTabPageCollection(this); } }
		public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
		public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }

		public void BeginUpdate() { SuspendLayout(); }
		public void EndUpdate() { ResumeLayout(); }
		public void BeginInit() { }
		public void EndInit() { }

		public event TabPageChangingEventHandler SelectedPageChanging;
		public event TabPageChangedEventHandler SelectedPageChanged;

		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			var a = new TabPageChangingEventArgs(shown, e.TabPage as XtraTabPage);
			SelectedPageChanging?.Invoke(this, a);
			e.Cancel |= a.Cancel;
			base.OnSelecting(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			var prev = shown;
			shown = SelectedTabPage;
			base.OnSelectedIndexChanged(e);
			SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, shown));
		}
	}
}

// Named only in using lines.
namespace DevExpress.XtraTab.ViewInfo { internal class Unused { } }
