/*
 * Groups string constants in nested static classes, each value spelling out its own identifier, so
 * code writes DbSchema.Inventory.COST_METHOD_INV instead of the bare text. As C# consts, the
 * values are copied into the code that uses them when that code is compiled, so a changed value
 * only reaches callers once they are rebuilt.
 */
namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class DbSchema
    {
        public static class Inventory
        {
            /// <summary>
            /// Several constants share one declaration, each still its own public const string; the
            /// _INV ending is part of every value, so text compared against these must include it.
            /// </summary>
            public const string COST_METHOD_INV = "COST_METHOD_INV", LAST_COST_INV = "LAST_COST_INV",
                INVENTORY_TRANSFERS_TAG_INV = "INVENTORY_TRANSFERS_TAG_INV", WAREHOUSE_ID_1_INV = "WAREHOUSE_ID_1_INV", WAREHOUSE_ID_TAG_INV = "WAREHOUSE_ID_TAG_INV",
                WAREHOUSE_ON_HAND_TAG_INV = "WAREHOUSE_ON_HAND_TAG_INV", ITEM_NO_INV = "ITEM_NO_INV";
        }
        public static class InventoryTransferDetail
        {
            public const string ITEM_NO_IVTRD = "ITEM_NO_IVTRD", ITEM_COST_IVTRD = "ITEM_COST_IVTRD", QTY_IVTRD = "QTY_IVTRD",
                VALUE_DIFFERENCE_IVTRD = "VALUE_DIFFERENCE_IVTRD", EMPLOYEE_ID_IVTRD = "EMPLOYEE_ID_IVTRD", TRANSFER_DATE_IVTRD = "TRANSFER_DATE_IVTRD",
                TIME_STAMP_IVTRD = "TIME_STAMP_IVTRD", REVISION_NO_IVTRD = "REVISION_NO_IVTRD", TRANSFER_NUMBER_IVTRD = "TRANSFER_NUMBER_IVTRD",
                ON_HAND_SOURCE_IVTRD = "ON_HAND_SOURCE_IVTRD";
        }
        /// <summary>
        /// The numbers in these procedure names run 0, 1, 2, 5, 7, 10, 11, 13; they are part of
        /// each name, not indexes, and the declaration order does not follow them.
        /// </summary>
        public static class Procedure
        {
            public const string INV_INVENTORY_TRANSFER_ADD_0 = "INV_INVENTORY_TRANSFER_ADD_0", INV_INVENTORY_TRANSFER_ADD_1 = "INV_INVENTORY_TRANSFER_ADD_1",
                INV_INVENTORY_TRANSFER_ADD_5 = "INV_INVENTORY_TRANSFER_ADD_5", INV_INVENTORY_TRANSFER_ADD_10 = "INV_INVENTORY_TRANSFER_ADD_10",
                INV_INVENTORY_TRANSFER_ADD_2 = "INV_INVENTORY_TRANSFER_ADD_2", INV_INVENTORY_TRANSFER_ADD_11 = "INV_INVENTORY_TRANSFER_ADD_11",
                INV_INVENTORY_TRANSFER_ADD_7 = "INV_INVENTORY_TRANSFER_ADD_7", INV_INVENTORY_TRANSFER_ADD_13 = "INV_INVENTORY_TRANSFER_ADD_13";
        }
        public static class InventoryTransfer
        {
            /// <summary>
            /// Two endings occur in this class, _IVTRN on QTY and ITEM_COST and _IVTR on the two
            /// transfer dates, and each value matches its identifier exactly.
            /// </summary>
            public const string QTY_IVTRN = "QTY_IVTRN", ITEM_COST_IVTRN = "ITEM_COST_IVTRN", TRANSFER_DATE_FROM_IVTR = "TRANSFER_DATE_FROM_IVTR",
                TRANSFER_DATE_TO_IVTR = "TRANSFER_DATE_TO_IVTR";
        }
        public static class InventoryUOM
        {
            public const string QTY_INVU = "QTY_INVU";
        }
        public static class Warehouse
        {
            public const string DEPARTMENT_ID_WHS = "DEPARTMENT_ID_WHS", WAREHOUSE_LOCATION_ID_WHS = "WAREHOUSE_LOCATION_ID_WHS";
        }
    }
}
