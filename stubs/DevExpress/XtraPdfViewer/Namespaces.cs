// Stand-in for DevExpress.XtraPdfViewer and .Commands (not to be had here): hold nothing the code calls.
namespace DevExpress.XtraPdfViewer { internal class Placeholder { } }
namespace DevExpress.XtraPdfViewer.Commands { internal class Placeholder { } }
