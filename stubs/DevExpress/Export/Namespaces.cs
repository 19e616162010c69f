// Stand-in for DevExpress.Export and DevExpress.Export.Xl (not to be had here): hold nothing the code calls.
namespace DevExpress.Export { internal class Placeholder { } }
namespace DevExpress.Export.Xl { internal class Placeholder { } }
