// Stand-in for DevExpress.XtraGauges (not to be had here): the code names its namespaces only
// (Core.Model, Core.Base, Core.Drawing, Core.Custom, Win, Win.Gauges.Linear, Win.Gauges.Digital);
// no gauge is built or drawn.
namespace DevExpress.XtraGauges.Core.Model { internal class Placeholder { } }
namespace DevExpress.XtraGauges.Core.Base { internal class Placeholder { } }
namespace DevExpress.XtraGauges.Core.Drawing { internal class Placeholder { } }
namespace DevExpress.XtraGauges.Core.Custom { internal class Placeholder { } }
namespace DevExpress.XtraGauges.Win { internal class Placeholder { } }
namespace DevExpress.XtraGauges.Win.Gauges.Linear { internal class Placeholder { } }
namespace DevExpress.XtraGauges.Win.Gauges.Digital { internal class Placeholder { } }
