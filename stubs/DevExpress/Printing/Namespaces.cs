// Stand-in for DevExpress.Printing (not to be had here): holds nothing the code calls.
namespace DevExpress.Printing { internal class Placeholder { } }
