// Stand-in for DevExpress.XtraBars (not to be had here): bar items, their links and link lists,
// shown as plain Windows Forms tool strip items (buttons, check buttons, drop-down sub menus,
// labels). A click raises the item's ItemClick and then its owner's (ribbon) ItemClick with the item
// in ItemClickEventArgs.Item; Caption, Enabled, Visibility and Checked show at once, a SuperTip as
// plain tool tip text. It does not draw skins, paint styles or images, nor customize bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	public enum BarItemLinkAlignment { Default, Left, Right }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

	public class BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	/// <summary>What holds links and shows them (a ribbon, its toolbar): gets clicks and changes.</summary>
	internal interface IBarOwner
	{
		void RaiseItemClick(ItemClickEventArgs e);
	}

	public class BarItem : Component
	{
		string caption = "";
		bool enabled = true;
		BarItemVisibility visibility;
		DevExpress.Utils.SuperToolTip superTip;
		internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
		/// <summary>The links to this item, in the order made.</summary>
		public List<BarItemLink> Links { get; } = new List<BarItemLink>();

		public string Caption { get { return caption; } set { caption = value ?? ""; Sync(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Sync(); } }
		public string Name { get; set; }
		public int Id { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int LargeImageIndex { get; set; } = -1;
		public int LargeImageIndexDisabled { get; set; } = -1;
		public DevExpress.Utils.SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Sync(); } }
		public BarShortcut ItemShortcut { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
		public int SmallWithoutTextWidth { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public bool ShowImageInToolbar { get; set; } = true;
		/// <summary>Width of the item's views in pixels (0: sized to its text).</summary>
		public int Width { get; set; }

		public event ItemClickEventHandler ItemClick;

		public void PerformClick() { OnClick(null, null); }

		internal virtual void OnClick(BarItemLink link, IBarOwner owner)
		{
			var e = new ItemClickEventArgs(this, link);
			ItemClick?.Invoke((object)owner ?? this, e);
			owner?.RaiseItemClick(e);
		}

		internal bool Shown { get { return visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing; } }

		/// <summary>Makes a tool strip item for a link of this item; menu: for a drop-down menu.</summary>
		internal virtual ToolStripItem CreateView(BarItemLink link, IBarOwner owner, bool menu)
		{
			ToolStripItem v = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			v.Click += delegate { OnClick(link, owner); };
			return v;
		}

		internal ToolStripItem AddView(BarItemLink link, IBarOwner owner, bool menu)
		{
			var v = CreateView(link, owner, menu);
			v.Tag = link;
			if (ItemShortcut != null && v is ToolStripMenuItem)
				((ToolStripMenuItem)v).ShortcutKeys = ItemShortcut.Key;
			Views.Add(v);
			SyncView(v);
			return v;
		}

		internal void Sync() { foreach (var v in Views) SyncView(v); }

		internal virtual void SyncView(ToolStripItem v)
		{
			v.Text = caption;
			v.ToolTipText = superTip != null ? superTip.ToString() : caption;
			v.Enabled = enabled;
			v.Visible = Shown;
			if (Width > 0) { v.AutoSize = false; v.Width = Width; }
			if (v.Owner is ToolStrip && !(v.Owner is ToolStripDropDown) && (RibbonStyle & Ribbon.RibbonItemStyles.Large) != 0)
				v.TextImageRelation = TextImageRelation.ImageAboveText;
		}
	}

	public class BarButtonItem : BarItem { }

	public class BarCheckItem : BarItem
	{
		bool check;
		public bool Checked { get { return check; } set { check = value; Sync(); } }

		internal override void OnClick(BarItemLink link, IBarOwner owner)
		{
			Checked = !Checked;
			base.OnClick(link, owner);
		}

		internal override void SyncView(ToolStripItem v)
		{
			base.SyncView(v);
			if (v is ToolStripButton) ((ToolStripButton)v).Checked = check;
			if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = check;
		}
	}

	/// <summary>A text item; a click raises ItemClick as for a button.</summary>
	public class BarStaticItem : BarItem
	{
		public StringAlignment TextAlignment { get; set; }

		internal override ToolStripItem CreateView(BarItemLink link, IBarOwner owner, bool menu)
		{
			var v = new ToolStripLabel();
			v.Click += delegate { OnClick(link, owner); };
			return v;
		}
	}

	/// <summary>A sub menu: shows its links in a drop-down.</summary>
	public class BarSubItem : BarItem
	{
		public BarSubItem()
		{
			ItemLinks = new BarItemLinkCollection();
			ItemLinks.Changed += delegate { foreach (var v in Views) Fill((ToolStripDropDownItem)v); };
			LinksPersistInfo = new LinksInfo(ItemLinks);
		}
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get; }

		internal override ToolStripItem CreateView(BarItemLink link, IBarOwner owner, bool menu)
		{
			ToolStripDropDownItem v = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			Fill(v, owner);
			return v;
		}

		void Fill(ToolStripDropDownItem v) { Fill(v, ((BarItemLink)v.Tag).Owner); }
		void Fill(ToolStripDropDownItem v, IBarOwner owner) { ItemLinks.Show(v.DropDownItems, owner, true); }
	}

	public class BarItemLink
	{
		internal BarItemLink(BarItem item, bool beginGroup, IBarOwner owner) { Item = item; BeginGroup = beginGroup; Owner = owner; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
		public string Caption { get { return Item.Caption; } }
		public bool Visible { get { return Item.Shown; } }
		internal IBarOwner Owner;
	}

	/// <summary>A list of links to items, in the order shown.</summary>
	public class BarItemLinkCollection : IEnumerable
	{
		readonly List<BarItemLink> list = new List<BarItemLink>();
		internal IBarOwner Owner;
		internal event EventHandler Changed;

		public int Count { get { return list.Count; } }
		public BarItemLink this[int index] { get { return list[index]; } }
		public BarItemLink Add(BarItem item) { return Add(item, false); }
		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			var l = new BarItemLink(item, beginGroup, Owner);
			list.Add(l);
			item.Links.Add(l);
			OnChanged();
			return l;
		}
		public void Remove(BarItemLink link) { if (list.Remove(link)) { link.Item.Links.Remove(link); OnChanged(); } }
		public void Clear() { foreach (var l in list) l.Item.Links.Remove(l); list.Clear(); OnChanged(); }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
		void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

		/// <summary>Replaces the tool strip items of target by views of these links.</summary>
		internal void Show(ToolStripItemCollection target, IBarOwner owner, bool menu)
		{
			Drop(target);
			foreach (var l in list)
			{
				l.Owner = owner;
				if (l.BeginGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				target.Add(l.Item.AddView(l, owner, menu));
			}
		}

		/// <summary>Removes the views in target, and from their items.</summary>
		internal static void Drop(ToolStripItemCollection target)
		{
			foreach (ToolStripItem v in target)
				if (v.Tag is BarItemLink) ((BarItemLink)v.Tag).Item.Views.Remove(v);
			target.Clear();
		}

		/// <summary>Saves the links (item names, group starts) under HKEY_CURRENT_USER\key.</summary>
		internal void Save(string key)
		{
			var names = new List<string>();
			foreach (var l in list) names.Add((l.BeginGroup ? "+" : "") + l.Item.Name);
			using (var k = Registry.CurrentUser.CreateSubKey(key))
				k.SetValue("Links", names.ToArray(), RegistryValueKind.MultiString);
		}

		/// <summary>Adds the links saved by Save under key, taking the items by name from items.</summary>
		internal void Restore(string key, IEnumerable items)
		{
			string[] names;
			using (var k = Registry.CurrentUser.OpenSubKey(key))
				names = k?.GetValue("Links") as string[];
			if (names == null) return;
			foreach (var n in names)
				foreach (BarItem i in items)
					if (i.Name == n.TrimStart('+')) { Add(i, n.StartsWith("+")); break; }
		}
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
	}

	/// <summary>The designer's list of links: AddRange adds them to the item links at once.</summary>
	public class LinksInfo
	{
		readonly BarItemLinkCollection links;
		internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
		public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) links.Add(i.Item, i.BeginGroup); }
	}

	/// <summary>Holds the appearance settings of bars and ribbons (not applied).</summary>
	public class BarAndDockingController : Component, ISupportInitialize
	{
		public RibbonAppearances AppearancesRibbon { get; } = new RibbonAppearances();
		public BarAppearances AppearancesBar { get; } = new BarAppearances();
		public BarProperties PropertiesBar { get; } = new BarProperties();
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RibbonAppearances
	{
		public DevExpress.Utils.AppearanceObject Item { get; } = new DevExpress.Utils.AppearanceObject();
		public DevExpress.Utils.AppearanceObject PageGroupCaption { get; } = new DevExpress.Utils.AppearanceObject();
		public DevExpress.Utils.AppearanceObject PageHeader { get; } = new DevExpress.Utils.AppearanceObject();
	}

	public class BarProperties
	{
		public Size DefaultGlyphSize { get; set; }
		public Size DefaultLargeGlyphSize { get; set; }
	}

	public class BarAppearances
	{
		public DevExpress.Utils.AppearanceObject Bar { get; } = new DevExpress.Utils.AppearanceObject();
		public Font ItemsFont { get; set; }
	}

	public class DefaultBarAndDockingController : Component
	{
		public DefaultBarAndDockingController() { }
		public DefaultBarAndDockingController(IContainer container) { container?.Add(this); }
		public BarAndDockingController Controller { get; } = new BarAndDockingController();
	}
}
