// Stand-in for DevExpress.Docs (not to be had here): holds nothing the code calls.
namespace DevExpress.Docs { internal class Placeholder { } }
