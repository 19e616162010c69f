// Stand-in for DevExpress.Office and DevExpress.Office.Utils (not to be had here): hold nothing the code calls.
namespace DevExpress.Office { internal class Placeholder { } }
namespace DevExpress.Office.Utils { internal class Placeholder { } }
