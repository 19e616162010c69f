// Stand-in for DevExpress.XtraBars.Ribbon (not to be had here): the ribbon is a plain panel docked
// at the top of its form, with the quick access toolbar (a ToolStrip) and a TabControl of pages;
// each page shows its visible groups as group boxes holding a ToolStrip of the group's item links.
// A click on an item raises the item's and the ribbon's ItemClick. Minimized shows only the toolbar
// and the page tabs. It does not draw skins, styles, images from image collections, the application
// button or key tips; the toolbar layout is kept in the registry as a list of item names.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	/// <summary>The items of a ribbon.</summary>
	public class BarItems : Collection<BarItem>
	{
		public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
	}

	/// <summary>A gallery shown as a drop-down of its items; a click raises Gallery.ItemClick.</summary>
	public class RibbonGalleryBarItem : BarItem
	{
		public Ribbon.Gallery.InRibbonGallery Gallery { get; } = new Ribbon.Gallery.InRibbonGallery();

		internal override ToolStripItem CreateView(BarItemLink link, IBarOwner owner, bool menu)
		{
			ToolStripDropDownItem v = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			v.DropDownItems.Add(new ToolStripMenuItem());
			v.DropDownOpening += delegate
			{
				v.DropDownItems.Clear();
				foreach (var g in Gallery.Groups)
					foreach (var i in g.Items)
					{
						var gi = i;
						v.DropDownItems.Add(new ToolStripMenuItem(gi.Caption, gi.Image, delegate { Gallery.OnItemClick(gi); }) { ToolTipText = gi.Hint });
					}
			};
			return v;
		}
	}
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
	public class InRibbonGallery
	{
		public RibbonList<GalleryItemGroup> Groups { get; } = new RibbonList<GalleryItemGroup>();
		public bool AllowHoverImages { get; set; }
		public int ColumnCount { get; set; }
		public event GalleryItemClickEventHandler ItemClick;
		internal void OnItemClick(GalleryItem item) { ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item)); }
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	[Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
	public enum RibbonControlStyle { Default, Office2007, Office2010, MacOffice }
	public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

	/// <summary>A list that tells its owner when it changes; AddRange as the designer calls it.</summary>
	public class RibbonList<T> : Collection<T>
	{
		internal Action Changed;
		public void AddRange(T[] items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
	}

	public class GalleryItem
	{
		public string Caption { get; set; } = "";
		public string Hint { get; set; }
		public Image Image { get; set; }
		public Image HoverImage { get; set; }
	}

	public class GalleryItemGroup
	{
		public string Caption { get; set; } = "";
		public RibbonList<GalleryItem> Items { get; } = new RibbonList<GalleryItem>();
	}

	public class GalleryItemClickEventArgs : EventArgs
	{
		public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
		public GalleryItem Item { get; }
	}
	public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

	public class RibbonPageGroup
	{
		bool visible = true;
		ToolStrip strip;
		internal RibbonControl Ribbon;

		public RibbonPageGroup()
		{
			ItemLinks.Changed += delegate { if (strip != null) ItemLinks.Show(strip.Items, Ribbon, false); };
		}
		public string Text { get; set; } = "";
		public string Name { get; set; }
		public bool Visible { get { return visible; } set { visible = value; Ribbon?.Changed(); } }
		public bool ShowCaptionButton { get; set; }
		/// <summary>Held only: a group shows no tool tip.</summary>
		public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
		public bool AllowMinimize { get; set; } = true;
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		internal Control CreateView()
		{
			strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, Location = new Point(4, 16), CanOverflow = false };
			ItemLinks.Show(strip.Items, Ribbon, false);
			var box = new GroupBox { Text = Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(2), Margin = new Padding(2, 0, 2, 0) };
			box.Controls.Add(strip);
			return box;
		}

		internal void DropView()
		{
			if (strip != null) BarItemLinkCollection.Drop(strip.Items);
			strip = null;
		}
	}

	public class RibbonPage
	{
		bool visible = true;
		RibbonControl ribbon;

		public RibbonPage()
		{
			Groups.Changed = delegate { Ribbon = ribbon; ribbon?.Changed(); };
		}
		public string Text { get; set; } = "";
		public string Name { get; set; }
		public bool Visible { get { return visible; } set { visible = value; ribbon?.Changed(); } }
		public RibbonList<RibbonPageGroup> Groups { get; } = new RibbonList<RibbonPageGroup>();

		internal RibbonControl Ribbon
		{
			get { return ribbon; }
			set { ribbon = value; foreach (var g in Groups) g.Ribbon = value; }
		}
	}

	/// <summary>The quick access toolbar of a ribbon.</summary>
	public class RibbonQuickAccessToolbar
	{
		readonly RibbonControl ribbon;
		internal RibbonQuickAccessToolbar(RibbonControl ribbon) { this.ribbon = ribbon; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		/// <summary>Saves the toolbar's links (item names) under HKEY_CURRENT_USER\path.</summary>
		public void SaveLayoutToRegistry(string path) { ItemLinks.Save(path); }
		/// <summary>Adds the links saved under path, taking the items by name from the ribbon's Items.</summary>
		public void RestoreLayoutFromRegistry(string path) { ItemLinks.Restore(path, ribbon.Items); }
	}

	public class RibbonControl : Control, ISupportInitialize, IBarOwner
	{
		readonly ToolStrip qat = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
		readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
		bool init, dirty = true, pending, minimized, building;
		RibbonPage selected;
		RibbonQuickAccessToolbarLocation toolbarLocation;

		public RibbonControl()
		{
			Toolbar = new RibbonQuickAccessToolbar(this);
			Toolbar.ItemLinks.Changed += delegate { Toolbar.ItemLinks.Show(qat.Items, this, false); };
			Pages.Changed = delegate { foreach (var p in Pages) p.Ribbon = this; Changed(); };
			ExpandCollapseItem.ItemClick += delegate { Minimized = !Minimized; };
			Dock = DockStyle.Top;
			Height = 150;
			Controls.Add(tabs);
			Controls.Add(qat);
			tabs.MouseDoubleClick += delegate { Minimized = !Minimized; };
			tabs.SelectedIndexChanged += delegate
			{
				if (building) return;
				selected = tabs.SelectedTab?.Tag as RibbonPage;
			};
		}

		public BarItems Items { get; } = new BarItems();
		public RibbonList<RibbonPage> Pages { get; } = new RibbonList<RibbonPage>();
		public RibbonQuickAccessToolbar Toolbar { get; }
		public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Name = "ExpandCollapseItem" };
		public Bitmap ApplicationIcon { get; set; }
		public object Images { get; set; }
		public object LargeImages { get; set; }
		public int MaxItemId { get; set; }
		public RibbonControlStyle RibbonStyle { get; set; }
		public event ItemClickEventHandler ItemClick;

		public RibbonQuickAccessToolbarLocation ToolbarLocation
		{
			get { return toolbarLocation; }
			set { toolbarLocation = value; qat.Dock = value == RibbonQuickAccessToolbarLocation.Below ? DockStyle.Bottom : DockStyle.Top; qat.Visible = value != RibbonQuickAccessToolbarLocation.Hidden; }
		}

		/// <summary>Minimized shows the toolbar and the page tabs only; a double click on the tabs toggles it.</summary>
		public bool Minimized
		{
			get { return minimized; }
			set { minimized = value; Height = value ? qat.Height + tabs.ItemSize.Height + 6 : 150; }
		}

		public RibbonPage SelectedPage
		{
			get
			{
				if (selected != null && selected.Visible) return selected;
				foreach (var p in Pages) if (p.Visible) return p;
				return null;
			}
			set
			{
				selected = value;
				foreach (TabPage t in tabs.TabPages) if (t.Tag == value) tabs.SelectedTab = t;
			}
		}

		void IBarOwner.RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

		public void BeginInit() { init = true; }
		public void EndInit() { init = false; Changed(); }
		/// <summary>Builds the pages and groups now.</summary>
		public void ForceInitialize() { Rebuild(); }
		public override void Refresh() { if (dirty) Rebuild(); base.Refresh(); }

		/// <summary>Pages or groups changed: rebuild once the form's messages run.</summary>
		internal void Changed()
		{
			dirty = true;
			if (init || pending || !IsHandleCreated) return;
			pending = true;
			BeginInvoke((Action)delegate { pending = false; if (dirty) Rebuild(); });
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (dirty) Rebuild();
		}

		void Rebuild()
		{
			dirty = false;
			building = true;
			var keep = selected;
			tabs.SuspendLayout();
			foreach (TabPage t in tabs.TabPages)
			{
				foreach (var g in ((RibbonPage)t.Tag).Groups) g.DropView();
				t.Dispose();
			}
			tabs.TabPages.Clear();
			foreach (var p in Pages)
			{
				if (!p.Visible) continue;
				var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
				foreach (var g in p.Groups)
					if (g.Visible) flow.Controls.Add(g.CreateView());
				var tab = new TabPage(p.Text) { Tag = p };
				tab.Controls.Add(flow);
				tabs.TabPages.Add(tab);
				if (p == keep) tabs.SelectedTab = tab;
			}
			Toolbar.ItemLinks.Show(qat.Items, this, false);
			building = false;
			selected = keep ?? tabs.SelectedTab?.Tag as RibbonPage;
			tabs.ResumeLayout();
		}
	}
}
