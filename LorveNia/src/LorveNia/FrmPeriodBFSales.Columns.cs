namespace LorveNia
{
	/// <summary>The columns of a document line (the detail view) that PopulateDetailGrid and CalculateTotal read and write.</summary>
	internal static class bTranViewFields
	{
		internal const string AdjAmt = "AdjAmt";
		internal const string AvgCost = "AvgCost";
		internal const string DiscPerc = "DiscPerc";
		internal const string DiscThru = "DiscThru";
		internal const string Discount = "Discount";
		internal const string ExtField = "ExtField";
		internal const string Ind = "Ind";
		internal const string IsTaxInclusive = "IsTaxInclusive";
		internal const string IsTaxable = "IsTaxable";
		internal const string ItemCode = "ItemCode";
		internal const string ItemDesc = "ItemDesc";
		internal const string ItemType = "ItemType";
		internal const string Location = "Location";
		internal const string MCost = "MCost";
		internal const string MDP = "MDP";
		internal const string MRP = "MRP";
		internal const string OrderQty = "OrderQty";
		internal const string OriDocNo = "OriDocNo";
		internal const string Price = "Price";
		internal const string Qty = "Qty";
		internal const string RateFD = "RateFD";
		internal const string Remarks = "Remarks";
		internal const string TotalBF = "TotalBF";
		internal const string TranType = "TranType";
		internal const string UOM = "UOM";
	}

	/// <summary>The columns of a sales document header.</summary>
	internal static class bARARdHdr
	{
		internal const string AdjAmt = "AdjAmt";
		internal const string CurrCode = "CurrCode";
		internal const string CustCode = "CustCode";
		internal const string CustDiscPerc = "CustDiscPerc";
		internal const string DelAddr1 = "DelAddr1";
		internal const string DelAddr2 = "DelAddr2";
		internal const string DelAddr3 = "DelAddr3";
		internal const string DelAddr4 = "DelAddr4";
		internal const string DelFax = "DelFax";
		internal const string DelName = "DelName";
		internal const string DelPhone = "DelPhone";
		internal const string DiscPerc = "DiscPerc";
		internal const string ExchRate = "ExchRate";
		internal const string ExtraAmt = "ExtraAmt";
		internal const string IncomeTax = "IncomeTax";
	}

	/// <summary>The columns of the item master and the parameter name of its item code.</summary>
	internal static class bItemMst
	{
		internal const string AvgCost = "AvgCost";
		internal const string ClosedSubscr = "ClosedSubscr";
		internal const string Description = "Description";
		internal const string Description_R = "Description_R";
		internal const string ExtCode = "ExtCode";
		internal const string IncomeTax = "IncomeTax";
		internal const string ItemCode = "ItemCode";
		internal const string ItemType = "ItemType";
		internal const string MCost = "MCost";
		internal const string PerDisc = "PerDisc";
		internal const string PurPrice = "PurPrice";
		internal const string PurUOM = "PurUOM";
		internal const string Qty = "Qty";
		internal const string SellPrice = "SellPrice";
		internal const string SellPriceTaxInc = "SellPriceTaxInc";
		internal const string SellTaxable = "SellTaxable";
		internal const string ShortDesc = "ShortDesc";
		internal const string SubItem = "SubItem";
		internal const string UOM = "UOM";
	}

	/// <summary>The columns of the customer list.</summary>
	internal static class bCustomer
	{
		internal const string Addr1 = "Addr1";
		internal const string Addr2 = "Addr2";
		internal const string Addr3 = "Addr3";
		internal const string Addr4 = "Addr4";
		internal const string CustCode = "CustCode";
		internal const string Fax = "Fax";
		internal const string Name = "Name";
		internal const string Phone = "Phone";
	}

	/// <summary>The parameter names of the last-price lookup by document, customer and date.</summary>
	internal static class bTranMst
	{
		internal const string CustCode = "CustCode";
		internal const string DocNo = "DocNo";
		internal const string EffectDate = "EffectDate";
	}

	/// <summary>The columns of the discount table an item names by its ExtCode.</summary>
	internal static class bExtDel
	{
		internal const string Description = "Description";
	}

	/// <summary>The document and item types a line carries.</summary>
	internal static class DocumentType
	{
		internal const string ACCESSORIES = "ACCESSORIES";
		internal const string MAINTENANCE = "MAINTENANCE";
		internal const string PERIODICAL = "PERIODICAL";
		internal const string SALES_INVOICE = "SALES_INVOICE";
		internal const string SERVICE = "SERVICE";
	}

	/// <summary>Delivery address 1 of a customer: the query that reads it by customer code (the caller appends the code and the closing quote) and its columns.</summary>
	internal static class bShipAddr1
	{
		internal const string SelectByCode = "SELECT * FROM ShipAddr1 WHERE CustCode = '";
		internal const string Name = "Name";
		internal const string Addr1 = "Addr1";
		internal const string Addr2 = "Addr2";
		internal const string Addr3 = "Addr3";
		internal const string Addr4 = "Addr4";
		internal const string Phone = "Phone";
		internal const string Fax = "Fax";
	}

	/// <summary>Delivery address 2 of a customer: the query that reads it by customer code (the caller appends the code and the closing quote) and its columns.</summary>
	internal static class bShipAddr2
	{
		internal const string SelectByCode = "SELECT * FROM ShipAddr2 WHERE CustCode = '";
		internal const string Name = "Name";
		internal const string Addr1 = "Addr1";
		internal const string Addr2 = "Addr2";
		internal const string Addr3 = "Addr3";
		internal const string Addr4 = "Addr4";
		internal const string Phone = "Phone";
		internal const string Fax = "Fax";
	}

	/// <summary>Delivery address 3 of a customer: the query that reads it by customer code (the caller appends the code and the closing quote) and its columns.</summary>
	internal static class bShipAddr3
	{
		internal const string SelectByCode = "SELECT * FROM ShipAddr3 WHERE CustCode = '";
		internal const string Name = "Name";
		internal const string Addr1 = "Addr1";
		internal const string Addr2 = "Addr2";
		internal const string Addr3 = "Addr3";
		internal const string Addr4 = "Addr4";
		internal const string Phone = "Phone";
		internal const string Fax = "Fax";
	}

	/// <summary>Delivery address 4 of a customer: the query that reads it by customer code (the caller appends the code and the closing quote) and its columns.</summary>
	internal static class bShipAddr4
	{
		internal const string SelectByCode = "SELECT * FROM ShipAddr4 WHERE CustCode = '";
		internal const string Name = "Name";
		internal const string Addr1 = "Addr1";
		internal const string Addr2 = "Addr2";
		internal const string Addr3 = "Addr3";
		internal const string Addr4 = "Addr4";
		internal const string Phone = "Phone";
		internal const string Fax = "Fax";
	}

	/// <summary>The menu language that shows the items' local descriptions: the local language FrmMain.GetWord answers in.</summary>
	internal static class bStMenu
	{
		internal const string MenuLocal = "VIE";
	}
}
