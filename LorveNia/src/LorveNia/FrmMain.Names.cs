// Names that screens read through FrmMain (FrmMain.FrmTableName, FrmMain.Message, FrmMain.dsSales...).
// Like the other named-constant classes, each holds the name it stands for.
namespace LorveNia
{
	public partial class FrmMain
	{
		public static class FrmTableName
		{
			public const string cBillingNoticeD = "cBillingNoticeD", cProcessDetail = "cProcessDetail";
		}

		public static class Message
		{
			public const string Msg_Duplicate_barcode_is = "Msg_Duplicate_barcode_is", Msg_Edit = "Msg_Edit", Msg_Add_New = "Msg_Add_New", Msg_Item_Not_Found = "Msg_Item_Not_Found",
				Msg_Zero_Price = "Msg_Zero_Price";
		}

		public static class dsSales
		{
			public static class SaleInvoiceDetail
			{
				public const string Col_UnitConv = "Col_UnitConv", Col_Product_ID = "Col_Product_ID", Col_UnitCode = "Col_UnitCode";
			}
		}

		public static class dsPurchase
		{
			public static class InventorySerial
			{
				public const string Col_Product_ID = "Col_Product_ID";
			}
		}

		/// <summary>The name of the table that holds the documents of the given kind: FrmMain keeps no other name for it.</summary>
		public static string GetTable(string kind)
		{
			return kind;
		}

		/// <summary>The field that the item lookups search by: the item's code.</summary>
		public static string GetFieldName()
		{
			return "ItemID";
		}
	}
}
