// Stand-in for DevExpress.XtraReports.UserDesigner (not to be had here): the report designer is not
// rebuilt. XRDesignPanel shows the opened report's bands and controls in a tree with a property grid
// (no drawing surface, no toolbox, no undo); opening a report raises its DesignerLoaded event with
// a host that serves the panel.
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
	public class DesignerLoadedEventArgs : EventArgs
	{
		public DesignerLoadedEventArgs(IServiceProvider designerHost) { DesignerHost = designerHost; }
		public IServiceProvider DesignerHost { get; }
	}
	public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

	public class XRDesignPanel : Panel, IServiceProvider
	{
		readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 250, HideSelection = false };
		readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
		public XRDesignPanel()
		{
			Controls.Add(grid);
			Controls.Add(tree);
			tree.AfterSelect += (s, e) => grid.SelectedObject = e.Node.Tag;
		}
		public XtraReport Report { get; private set; }
		public void OpenReport(XtraReport report)
		{
			Report = report;
			tree.Nodes.Clear();
			if (report != null)
			{
				tree.Nodes.Add(Node(report));
				tree.ExpandAll();
				report.OnDesignerLoaded(new DesignerLoadedEventArgs(this));
			}
		}
		static TreeNode Node(XRControl c)
		{
			var n = new TreeNode((c.Name ?? "") + " (" + c.GetType().Name + ")") { Tag = c };
			if (c is XtraReportBase r) foreach (Band b in r.Bands) n.Nodes.Add(Node(b));
			foreach (XRControl x in c.Controls) n.Nodes.Add(Node(x));
			return n;
		}
		object IServiceProvider.GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : GetService(serviceType);
	}
}
