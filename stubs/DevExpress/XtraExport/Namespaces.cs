// Stand-in for DevExpress.XtraExport (not to be had here): holds nothing the code calls.
namespace DevExpress.XtraExport { internal class Placeholder { } }
