// Stand-in for DevExpress.XtraCharts (not to be had here): a chart holds its series and their
// points; bound to a data source, RefreshData builds the points (one series per SeriesDataMember
// value from SeriesTemplate, or the bound Series) from ArgumentDataMember and ValueDataMembers.
// It does not draw the chart (a renderer is not rebuilt): the control shows the series and points
// as plain text. Views, labels and diagrams hold their settings only; no wizard or designer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ViewType { Bar, StackedBar, FullStackedBar, SideBySideStackedBar, SideBySideFullStackedBar, Pie, Doughnut, Funnel, Point, Bubble, Line, StepLine, Spline, ScatterLine, SwiftPlot, Area, StepArea, SplineArea, StackedArea, StackedSplineArea, FullStackedArea, FullStackedSplineArea, RangeArea, Stock, CandleStick, SideBySideRangeBar, RangeBar, SideBySideGantt, Gantt, PolarPoint, PolarLine, PolarArea, RadarPoint, RadarLine, RadarArea, Bar3D, StackedBar3D, FullStackedBar3D, ManhattanBar, SideBySideStackedBar3D, SideBySideFullStackedBar3D, Pie3D, Doughnut3D, Funnel3D, Line3D, StepLine3D, Area3D, StackedArea3D, FullStackedArea3D, Spline3D, SplineArea3D, StackedSplineArea3D, FullStackedSplineArea3D }
	public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }

	public abstract class ChartElement : ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
	public class SeriesViewBase : ChartElement { public Color Color { get; set; } }
	public class LineSeriesView : SeriesViewBase { }
	public class SideBySideBarSeriesView : SeriesViewBase { }
	public class SideBySideBar3DSeriesView : SeriesViewBase { }
	public class PieSeriesView : SeriesViewBase { }

	public class NumericOptions { public NumericFormat Format { get; set; } public int Precision { get; set; } }
	public class PointOptions : ChartElement
	{
		public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
		public NumericOptions ArgumentNumericOptions { get; } = new NumericOptions();
	}
	public class SeriesLabelBase : ChartElement
	{
		public bool LineVisible { get; set; }
		public DefaultBoolean LineVisibility { get; set; }
		public bool Visible { get; set; } = true;
		public PointOptions PointOptions { get; set; } = new PointOptions();
	}
	public class PointSeriesLabel : SeriesLabelBase { }
	public class BarSeriesLabel : SeriesLabelBase { }
	public class SideBySideBarSeriesLabel : BarSeriesLabel { }
	public class Bar3DSeriesLabel : SeriesLabelBase { }

	public class SeriesPoint
	{
		public SeriesPoint(object argument, params object[] values) { Argument = argument; Values = values; }
		public object Argument { get; set; }
		public object[] Values { get; set; }
	}
	public class SeriesPointCollection : List<SeriesPoint> { }
	public class ValueDataMemberCollection : List<string> { public new void AddRange(IEnumerable<string> items) { Clear(); base.AddRange(items); } }

	public class SeriesBase : ChartElement
	{
		public string ArgumentDataMember { get; set; }
		public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
		public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
		public SeriesLabelBase Label { get; set; } = new SideBySideBarSeriesLabel();
		public bool Visible { get; set; } = true;
		public ViewType ViewType { get; private set; } = ViewType.Bar;
		public void ChangeView(ViewType viewType)
		{
			ViewType = viewType;
			string n = viewType.ToString();
			// Views are chosen by name here: any ViewType whose name contains Line gets a
			// LineSeriesView, Pie and Doughnut types get a PieSeriesView, the other types ending
			// in 3D get a SideBySideBar3DSeriesView and all the rest get a
			// SideBySideBarSeriesView. DevExpress gives each ViewType its own view class instead
			// (Area gets an AreaSeriesView, for one).
			View = n.Contains("Line") ? new LineSeriesView() : n.Contains("Pie") || n.Contains("Doughnut") ? (SeriesViewBase)new PieSeriesView() : n.EndsWith("3D") ? new SideBySideBar3DSeriesView() : new SideBySideBarSeriesView();
		}
	}
	public class SeriesTemplate : SeriesBase { }
	public class Series : SeriesBase
	{
		public Series() { }
		public Series(string name, ViewType viewType) { Name = name; ChangeView(viewType); }
		public string Name { get; set; }
		public object DataSource { get; set; }
		public SeriesPointCollection Points { get; } = new SeriesPointCollection();
		public override string ToString() => Name ?? "";
	}
	public class SeriesCollection : List<Series> { }

	public class Diagram : ChartElement { }
	public class RangeOptions { public bool SideMarginsEnabled { get; set; } public object MinValue { get; set; } public object MaxValue { get; set; } }
	public class AxisRange : RangeOptions { public RangeOptions ScrollingRange { get; } = new RangeOptions(); }
	public class AxisBase { public AxisRange Range { get; } = new AxisRange(); public bool Visible { get; set; } = true; }
	public class XYDiagram : Diagram { public AxisBase AxisX { get; } = new AxisBase(); public AxisBase AxisY { get; } = new AxisBase(); }
	public class Diagram3D : Diagram
	{
		public string RotationMatrixSerializable { get; set; }
		public bool RuntimeRotation { get; set; }
		public bool RuntimeScrolling { get; set; }
		public bool RuntimeZooming { get; set; }
	}
	public class XYDiagram3D : Diagram3D { public AxisBase AxisX { get; } = new AxisBase(); public AxisBase AxisY { get; } = new AxisBase(); }
	public class SimpleDiagram : Diagram { }

	public class Legend { public string Name { get; set; } public bool Visible { get; set; } = true; }
	public class CrosshairOptions { public Color ArgumentLineColor { get; set; } public Color ValueLineColor { get; set; } public bool ShowValueLabels { get; set; } public bool ShowValueLine { get; set; } }
	public class ChartOptionsPrint { public Printing.PrintSizeMode SizeMode { get; set; } }

	/// <summary>Holds series and points; shows them as text (see the file header).</summary>
	public class ChartControl : Control, ISupportInitialize
	{
		readonly SeriesCollection series = new SeriesCollection();
		readonly List<Series> generated = new List<Series>();
		object dataSource;
		public ChartControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); BackColor = SystemColors.Window; }
		public object DataSource { get => dataSource; set { dataSource = value; RefreshData(); } }
		public string DataMember { get; set; }
		public string SeriesDataMember { get; set; }
		public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
		public SeriesCollection Series => series;
		public Series[] SeriesSerializable { get => series.ToArray(); set { series.Clear(); if (value != null) series.AddRange(value); RefreshData(); } }
		public Diagram Diagram { get; set; } = new XYDiagram();
		public Legend Legend { get; } = new Legend();
		public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
		public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
		public bool RuntimeRotation { get; set; }
		public bool RuntimeScrolling { get; set; }
		public bool RuntimeZooming { get; set; }
		/// <summary>Settable, as the designer code sets it to null; the setter does nothing.</summary>
		public new ControlBindingsCollection DataBindings { get => base.DataBindings; set { } }
		/// <summary>The series the chart shows: the bound series and those built from SeriesTemplate.</summary>
		public IEnumerable<Series> AllSeries => series.Concat(generated);
		public void BeginInit() { }
		public void EndInit() { RefreshData(); }

		/// <summary>Rebuilds the points of the series from DataSource.</summary>
		public void RefreshData()
		{
			generated.Clear();
			IList list;
			try { list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, DataMember) as IList; }
			catch (ArgumentException) { list = ListBindingHelper.GetList(dataSource) as IList; }
			if (list != null)
			{
				var props = ListBindingHelper.GetListItemProperties(list);
				object Get(object row, string member) => string.IsNullOrEmpty(member) ? null : props.Find(member, true)?.GetValue(row);
				// Only series with no DataSource of their own take points from the chart's source.
				// A series with its own DataSource keeps whatever points it already holds, whereas
				// DevExpress builds that series' points from its own source.
				foreach (var s in series.Where(s => s.DataSource == null && !string.IsNullOrEmpty(s.ArgumentDataMember)))
				{
					s.Points.Clear();
					foreach (object r in list) s.Points.Add(new SeriesPoint(Get(r, s.ArgumentDataMember), s.ValueDataMembers.Select(m => Get(r, m)).ToArray()));
				}
				var t = SeriesTemplate;
				if (!string.IsNullOrEmpty(t.ArgumentDataMember) && t.ValueDataMembers.Count > 0)
					foreach (object r in list)
					{
						string name = Convert.ToString(Get(r, SeriesDataMember));
						var s = generated.FirstOrDefault(g => g.Name == name);
						if (s == null) { s = new Series { Name = name, View = t.View, Label = t.Label, ArgumentDataMember = t.ArgumentDataMember }; s.ValueDataMembers.AddRange(t.ValueDataMembers); generated.Add(s); }
						s.Points.Add(new SeriesPoint(Get(r, t.ArgumentDataMember), t.ValueDataMembers.Select(m => Get(r, m)).ToArray()));
					}
			}
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var sb = new StringBuilder();
			foreach (var s in AllSeries)
			{
				sb.AppendLine(s.Name);
				foreach (var p in s.Points) sb.AppendLine("  " + p.Argument + ": " + string.Join(", ", p.Values.Select(Convert.ToString)));
			}
			TextRenderer.DrawText(e.Graphics, sb.ToString(), Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
		}
		/// <summary>Does nothing (no renderer).</summary>
		public void ShowPrintPreview() { }
		/// <summary>
		/// Does nothing in this stub, unlike the DevExpress chart's Print, which sends the chart to
		/// a printer.
		/// </summary>
		public void Print() { }
	}
}
namespace DevExpress.XtraCharts.Printing
{
	public enum PrintSizeMode { None, Stretch, Zoom }
}
namespace DevExpress.XtraCharts.Native { internal class Placeholder { } }
namespace DevExpress.XtraCharts.Wizard { internal class Placeholder { } }
namespace DevExpress.XtraCharts.UI { internal class Placeholder { } }
namespace DevExpress.XtraCharts.Designer { internal class Placeholder { } }
