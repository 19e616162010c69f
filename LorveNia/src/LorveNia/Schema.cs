// Names of the purchase order detail's columns and values that FrmPurchaseOrder reads.
namespace LorveNia
{
    public static class Schema
    {
        /// <summary>
        /// These nested classes hold only constants and no state; each const is copied into the
        /// code that reads it at build time, so a changed value needs those callers rebuilt.
        /// </summary>
        public static class MSCM
        {
            public static class PackageHeader
            {
                public static class strColumn
                {
                    public const string PackageTemp = "PackageTemp";
                }
            }

            public static class PurchaseOrderDetail
            {
                public static class strColumn
                {
                    /// <summary>
                    /// TrackType and the strValue codes are plain text, and nothing here ties them
                    /// together.
                    /// </summary>
                    public const string TrackType = "TrackType";
                    public const string PurchaseOrderDetailTemp = "PurchaseOrderDetailTemp";
                }

                public static class strValue
                {
                    public const string TrackTypeA = "A";
                    public const string TrackTypeB = "B";
                }
            }
        }
    }
}
