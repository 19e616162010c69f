// Stand-in for DevExpress.PivotGrid, .OLAP, .OLAP.Adomd (not to be had here): hold nothing the code calls.
namespace DevExpress.PivotGrid { internal class Placeholder { } }
namespace DevExpress.PivotGrid.OLAP { internal class Placeholder { } }
namespace DevExpress.PivotGrid.OLAP.Adomd { internal class Placeholder { } }
