// Stand-in for namespaces of DevExpress.XtraBars (not to be had here) that the code names only in
// using lines: they hold no types the code uses.
namespace DevExpress.XtraBars.Docking { internal class Unused { } }
namespace DevExpress.XtraBars.Localization { internal class Unused { } }
namespace DevExpress.XtraBars.Helpers { internal class Unused { } }
namespace DevExpress.XtraBars.Alerter { internal class Unused { } }
namespace DevExpress.XtraBars.Ribbon.ViewInfo { internal class Unused { } }
namespace DevExpress.XtraBars.Ribbon.Localization { internal class Unused { } }
namespace DevExpress.XtraTreeList.ViewInfo { internal class Unused { } }
