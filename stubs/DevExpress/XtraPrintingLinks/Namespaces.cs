// Stand-in for DevExpress.XtraPrintingLinks (not to be had here): holds nothing the code calls.
namespace DevExpress.XtraPrintingLinks { internal class Placeholder { } }
