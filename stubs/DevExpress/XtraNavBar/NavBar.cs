// Stand-in for DevExpress.XtraNavBar (not to be had here): NavBarControl is a plain scrolling control (not a Panel:
// the screens' resizing walks into Panels, and DevExpress's control has no child controls) that shows
// each group as a header button followed, while the group is expanded, by its links as link labels.
// A click on a link raises the item's and the control's LinkClicked; a click on a header makes the
// group the active one (raising ActiveGroupChanged) and expands or collapses it. It does not draw
// skins, paint styles, images or the navigation pane's collapsed form.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
	public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

	/// <summary>A list that tells its NavBarControl when it changes.</summary>
	public class NavBarList<T> : Collection<T>
	{
		internal Action Changed;
		public void AddRange(T[] items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
	}

	public class NavElement
	{
		string caption = "";
		bool visible = true;
		internal NavBarControl NavBar;
		public string Caption { get { return caption; } set { caption = value ?? ""; NavBar?.Changed(); } }
		public bool Visible { get { return visible; } set { visible = value; NavBar?.Changed(); } }
		public string Name { get; set; }
		public string Hint { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
	}

	public class NavBarItem : NavElement
	{
		public event NavBarLinkEventHandler LinkClicked;
		internal void OnLinkClicked(NavBarItemLink link) { LinkClicked?.Invoke(NavBar, new NavBarLinkEventArgs(link)); }
	}

	public class NavBarItemLink
	{
		public NavBarItemLink(NavBarItem item) { Item = item; }
		public NavBarItem Item { get; }
		public string Caption { get { return Item.Caption; } }
		public NavBarGroup Group { get; internal set; }
	}

	public class NavBarGroup : NavElement
	{
		bool expanded;
		public NavBarGroup() { ItemLinks.Changed = delegate { NavBar?.Changed(); }; }
		public NavBarList<NavBarItemLink> ItemLinks { get; } = new NavBarList<NavBarItemLink>();
		public bool Expanded { get { return expanded; } set { expanded = value; NavBar?.Changed(); } }
		public int SelectedLinkIndex { get; set; } = -1;
	}

	public class NavBarLinkEventArgs : EventArgs
	{
		public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
		public NavBarItemLink Link { get; }
	}
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

	public class NavBarGroupEventArgs : EventArgs
	{
		public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
		public NavBarGroup Group { get; }
	}
	public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

	public class OptionsNavPane
	{
		public int ExpandedWidth { get; set; }
	}

	public class NavBarControl : ScrollableControl, System.ComponentModel.ISupportInitialize
	{
		bool init, pending;
		NavBarGroup active;

		public NavBarControl()
		{
			AutoScroll = true;
			Groups.Changed = Changed;
			Items.Changed = Changed;
		}

		public NavBarList<NavBarGroup> Groups { get; } = new NavBarList<NavBarGroup>();
		public NavBarList<NavBarItem> Items { get; } = new NavBarList<NavBarItem>();
		public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
		public NavBarViewKind PaintStyleKind { get; set; }
		public object View { get; set; }
		public bool StoreDefaultPaintStyleName { get; set; }
		public string ContentButtonHint { get; set; }
		public bool AllowSelectedLink { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public event NavBarLinkEventHandler LinkClicked;
		public event NavBarGroupEventHandler ActiveGroupChanged;

		public NavBarGroup ActiveGroup
		{
			get { return active ?? (Groups.Count > 0 ? Groups[0] : null); }
			set
			{
				if (active == value) return;
				active = value;
				ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
				Changed();
			}
		}

		public void BeginInit() { init = true; }
		public void EndInit() { init = false; Changed(); }

		/// <summary>Groups, links or captions changed: show them anew once the form's messages run.</summary>
		internal void Changed()
		{
			foreach (var g in Groups) g.NavBar = this;
			foreach (var i in Items) i.NavBar = this;
			if (init || pending || !IsHandleCreated) return;
			pending = true;
			BeginInvoke((Action)delegate { pending = false; Rebuild(); });
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Rebuild();
		}

		void Rebuild()
		{
			SuspendLayout();
			while (Controls.Count > 0) Controls[0].Dispose();
			bool pane = PaintStyleKind == NavBarViewKind.NavigationPane;
			foreach (var g in Groups)
			{
				if (!g.Visible) continue;
				var grp = g;
				var head = new Button { Text = g.Caption, Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat };
				head.Click += delegate { if (!pane) grp.Expanded = !grp.Expanded; ActiveGroup = grp; };
				Add(head);
				if (pane ? grp != ActiveGroup : !grp.Expanded) continue;
				foreach (var l in g.ItemLinks)
				{
					if (!l.Item.Visible) continue;
					var link = l;
					link.Group = grp;
					var lbl = new LinkLabel { Text = l.Caption, Dock = DockStyle.Top, Height = 22, Padding = new Padding(12, 3, 0, 0) };
					if (l.Item.Appearance.Options.UseFont) lbl.Font = l.Item.Appearance.Font;
					lbl.LinkClicked += delegate { link.Item.OnLinkClicked(link); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); };
					Add(lbl);
				}
			}
			ResumeLayout();
		}

		void Add(Control c) { Controls.Add(c); c.BringToFront(); }
	}
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	public class SkinNavigationPaneViewInfoRegistrator { }
}
