// Stand-in for DevExpress.Data.PivotGrid (not to be had here): holds nothing the code calls.
namespace DevExpress.Data.PivotGrid { internal class Placeholder { } }
