// Stand-in for DevExpress.XtraReports.UI (not to be had here): a report holds its bands, their
// controls (text, bindings, layout values), its DataSource/DataMember and parameters. It does not
// lay out or render pages: CreateDocument does nothing, a preview shows the report's texts and its
// data source's rows in a plain window, print and export do nothing. SaveLayout/LoadLayout write
// and read a plain XML of the bands and controls (not the maker's layout format, which is ignored).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UI
{
	public class XRControlCollection : CollectionBase
	{
		readonly XRControl owner;
		public XRControlCollection(XRControl owner) { this.owner = owner; }
		public XRControl this[int index] => (XRControl)List[index];
		public XRControl this[string name] => List.Cast<XRControl>().FirstOrDefault(c => c.Name == name);
		public int Add(XRControl c) { c.Parent = owner; return List.Add(c); }
		public void AddRange(XRControl[] items) { foreach (var c in items) Add(c); }
		public void Remove(XRControl c) { List.Remove(c); }
		public bool Contains(XRControl c) => List.Contains(c);
		public int IndexOf(XRControl c) => List.IndexOf(c);
	}

	public class XRBinding
	{
		public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
		public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString; }
		public string PropertyName { get; }
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public string FormatString { get; set; }
	}
	public class XRBindingCollection : CollectionBase
	{
		public XRBinding this[int index] => (XRBinding)List[index];
		public XRBinding this[string propertyName] => List.Cast<XRBinding>().FirstOrDefault(b => b.PropertyName == propertyName);
		public int Add(XRBinding b) { return List.Add(b); }
		public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); List.Add(b); return b; }
		public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); List.Add(b); return b; }
	}

	public class XRControl : Component
	{
		public XRControl() { Controls = new XRControlCollection(this); }
		public string Name { get; set; }
		public virtual string Text { get; set; }
		public XRControlCollection Controls { get; }
		public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
		public XRControl Parent { get; internal set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		/// <summary>
		/// LocationFloat and SizeF round to whole units in this stub, unlike XtraReports, which
		/// keeps fractional positions and sizes: a LocationFloat of (10.4, 20.6) reads back as (10,
		/// 21).
		/// </summary>
		public DevExpress.Utils.PointFloat LocationFloat { get => new DevExpress.Utils.PointFloat(Location.X, Location.Y); set => Location = Point.Round(new PointF(value.X, value.Y)); }
		public SizeF SizeF { get => Size; set => Size = Size.Round(value); }
		public Rectangle Bounds { get => new Rectangle(Location, Size); set { Location = value.Location; Size = value.Size; } }
		public int Left { get => Location.X; set => Location = new Point(value, Location.Y); }
		public int Top { get => Location.Y; set => Location = new Point(Location.X, value); }
		public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
		public virtual int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
		public int Right => Left + Width;
		public int Bottom => Top + Height;
		public float HeightF { get => Height; set => Height = (int)Math.Round(value); }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public BorderSide Borders { get; set; }
		public float BorderWidth { get; set; }
		public PaddingInfo Padding { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public bool Visible { get; set; } = true;
		public bool CanGrow { get; set; } = true;
		public bool WordWrap { get; set; } = true;
		public object Tag { get; set; }
		public virtual XtraReport Report { get { XRControl c = this; while (c != null && !(c is XtraReport)) c = c.Parent; return (XtraReport)c; } }
		public XRControl FindControl(string name, bool ignoreCase)
		{
			foreach (XRControl c in Controls)
			{
				if (string.Equals(c.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return c;
				var f = c.FindControl(name, ignoreCase);
				if (f != null) return f;
			}
			return null;
		}
		internal IEnumerable<XRControl> All() { yield return this; foreach (XRControl c in Controls) foreach (var d in c.All()) yield return d; }
	}

	public class XRPageInfo : XRControl { public PageInfo PageInfo { get; set; } public string Format { get; set; } }
	public class XRLabel : XRControl { }
	public class XRLine : XRControl { }
	public class XRPictureBox : XRControl { public Image Image { get; set; } public ImageSizeMode Sizing { get; set; } }
	public class WinControlContainer : XRControl { public Control WinControl { get; set; } }
	public enum BandKind { Detail, PageHeader, PageFooter, ReportHeader, TopMargin, BottomMargin }
	public class Band : XRControl
	{
		public virtual BandKind Kind => BandKind.Detail;
		/// <summary>
		/// In this stub a band's Height is stored apart from Size, so setting Size or Bounds on a
		/// band leaves Height unchanged. In XtraReports both describe the same band height.
		/// </summary>
		public override int Height { get; set; }
	}
	public class DetailBand : Band { }
	public class PageHeaderBand : Band { public override BandKind Kind => BandKind.PageHeader; }
	public class PageFooterBand : Band { public override BandKind Kind => BandKind.PageFooter; }
	public class ReportHeaderBand : Band { public override BandKind Kind => BandKind.ReportHeader; }
	public class TopMarginBand : Band { public override BandKind Kind => BandKind.TopMargin; }
	public class BottomMarginBand : Band { public override BandKind Kind => BandKind.BottomMargin; }

	public class BandCollection : CollectionBase
	{
		readonly XRControl owner;
		public BandCollection(XRControl owner) { this.owner = owner; }
		public Band this[int index] => (Band)List[index];
		public Band this[string name] => List.Cast<Band>().FirstOrDefault(b => b.Name == name);
		public Band this[BandKind kind] => List.Cast<Band>().FirstOrDefault(b => b.Kind == kind);
		public int Add(Band b) { b.Parent = owner; return List.Add(b); }
		public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
		public void Remove(Band b) { List.Remove(b); }
	}

	public class XtraReportBase : Band
	{
		public XtraReportBase() { Bands = new BandCollection(this); }
		public BandCollection Bands { get; }
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public string FilterString { get; set; }
	}

	/// <summary>A report: bands, controls, data source, parameters. No page rendering (see file header).</summary>
	public class XtraReport : XtraReportBase, ISupportInitialize, IReport
	{
		public ParameterCollection Parameters { get; } = new ParameterCollection();
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;
		public string Version { get; set; }
		public bool RequestParameters { get; set; } = true;
		public string PrinterName { get; set; }
		public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
		public override XtraReport Report => this;
		public event DesignerLoadedEventHandler DesignerLoaded;
		internal void OnDesignerLoaded(DesignerLoadedEventArgs e) { DesignerLoaded?.Invoke(this, e); }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		/// <summary>Does not lay out pages.</summary>
		public void CreateDocument() { }
		public void CreateDocument(bool buildForInstantPreview) { }
		internal IEnumerable<string> Texts() => Bands.Cast<Band>().SelectMany(b => b.All()).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t));
		public void ShowPreview() { PlainPreview(false); }
		public void ShowPreviewDialog() { PlainPreview(true); }
		internal DialogResult PlainPreview(bool modal) => DevExpress.XtraPrinting.PlainPreview.Show(Name, Texts(), modal, this);
		/// <summary>Does not print.</summary>
		public void Print() { }
		public void Print(string printerName) { }
		/// <summary>
		/// Returns Cancel without showing a dialog or printing, unlike XtraReports, which shows a
		/// print dialog and returns the user's choice.
		/// </summary>
		public DialogResult PrintDialog() => DialogResult.Cancel;
		/// <summary>Export does nothing (no renderer).</summary>
		public void ExportToPdf(string path) { }
		public void ExportToPdf(Stream stream) { }
		public void ExportToXls(string path) { }
		public void ExportToHtml(string path) { }
		public void ExportToRtf(string path) { }

		public void SaveLayout(string fileName) { using (var s = File.Create(fileName)) SaveLayout(s); }
		public void SaveLayout(Stream stream)
		{
			var root = new XElement("XtraReport", new XAttribute("Name", Name ?? ""), new XAttribute("DataMember", DataMember ?? ""),
				Bands.Cast<Band>().Select(b => Save(b)));
			root.Save(stream);
		}
		static XElement Save(XRControl c) => new XElement("C", new XAttribute("T", c.GetType().FullName), new XAttribute("Name", c.Name ?? ""),
			new XAttribute("Text", c.Text ?? ""), new XAttribute("B", $"{c.Left},{c.Top},{c.Width},{c.Height}"),
			c.DataBindings.Cast<XRBinding>().Select(b => new XElement("Bind", new XAttribute("P", b.PropertyName), new XAttribute("M", b.DataMember ?? ""), new XAttribute("F", b.FormatString ?? ""))),
			c.Controls.Cast<XRControl>().Select(Save));
		public void LoadLayout(string fileName) { using (var s = File.OpenRead(fileName)) LoadLayout(s); }
		public void LoadLayout(Stream stream)
		{
			XElement root;
			try { root = XElement.Load(stream); } catch (Exception) { return; }
			if (root.Name != "XtraReport") return;
			Bands.Clear();
			Name = (string)root.Attribute("Name");
			DataMember = (string)root.Attribute("DataMember");
			foreach (var e in root.Elements("C")) if (Load(e) is Band b) Bands.Add(b);
		}
		static XRControl Load(XElement e)
		{
			var t = typeof(XRControl).Assembly.GetType((string)e.Attribute("T")) ?? typeof(XRControl);
			var c = (XRControl)Activator.CreateInstance(t);
			c.Name = (string)e.Attribute("Name"); c.Text = (string)e.Attribute("Text");
			var b = ((string)e.Attribute("B")).Split(',').Select(int.Parse).ToArray();
			c.Bounds = new Rectangle(b[0], b[1], b[2], b[3]);
			if (c is Band band) band.Height = b[3];
			foreach (var x in e.Elements("Bind")) c.DataBindings.Add((string)x.Attribute("P"), null, (string)x.Attribute("M"), NullIfEmpty((string)x.Attribute("F")));
			foreach (var x in e.Elements("C")) c.Controls.Add(Load(x));
			return c;
		}
		static string NullIfEmpty(string s) => string.IsNullOrEmpty(s) ? null : s;
	}

	/// <summary>Shows a report's plain preview; prints nothing (see file header).</summary>
	public class ReportPrintTool : IDisposable
	{
		public ReportPrintTool(IReport report) { Report = report; }
		public IReport Report { get; }
		public PrintingSystem PrintingSystem => Report.PrintingSystem;
		/// <summary>
		/// In this stub the preview works only when the report is an XtraReport, and any other
		/// IReport shows nothing. The real ReportPrintTool previews any IReport.
		/// </summary>
		XtraReport R => Report as XtraReport;
		public void ShowPreview() { R?.ShowPreview(); }
		public void ShowPreviewDialog() { R?.ShowPreviewDialog(); }
		public DialogResult PrintDialog() => DialogResult.Cancel;
		public void Print() { }
		public void Print(string printerName) { }
		public void Dispose() { }
	}
}
