/*
 * Loads sales, delivery-note, postal, customer and vendor rows into DataTables that callers pass
 * in, and scales WinForms control layouts. The constructor builds every query once from FrmMain
 * settings. Each Get...x loader then opens a connection for its prepared command, empties the
 * target table, loads the reader into it and closes the connection. The plain Get... methods run
 * that loader on a new thread. The PI and SI loaders also time themselves and clear
 * FrmMain.pbIsOnlineInv when a load takes longer than two seconds. The layout helpers store
 * geometry as Left;Top;Width;Height strings in control Tags: SaveControlsSize and ControlsSizeSave
 * write them, and SetControlsSize reads them back to scale children, so saving must happen first.
 */
#region NameSpaces
#region DLL/API Area
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data.Common;
using LorveNia;
#endregion
#endregion

namespace LorveNia
{
    #region Class-General Purpose
    public partial class GeneralPurpose
    {
        #region DbProviderclass Var Area

        /// <summary>
        /// Supplies every DbCommand in this class and the new connections the threaded loaders
        /// attach to their commands; each GeneralPurpose instance creates its own.
        /// </summary>
        DbProviderClass Dbprovider = new DbProviderClass();
        #endregion
        #region Current Stock Var Area

        OdbcCommand odbcCommand = new OdbcCommand();
        OdbcDataReader odbcReader;
        string szMove_Dbprovider, storedNumber, nextNumber;
        string szOperator;
        /// <summary>
        /// Plain int field, so it is 0 until something assigns it; SetControlsSize gives this
        /// height to every Button child.
        /// </summary>
        int buttonHeight;

        /// <summary>
        /// One prepared command per loader. PI and PD read sales transactions, SDI and SDD read
        /// delivery-note transactions, and SI and SD read sales and delivery rows filtered by
        /// location and date. The same command object is reused on every call to its loader.
        /// </summary>
        DbCommand pInventoryPI;
        DbCommand pInventoryPD;
        DbCommand pInventorySDI;
        DbCommand pInventorySDD;
        DbCommand pInventorySI;
        DbCommand pInventorySD;

        DbCommand pInventoryPI2;//PostalTable

        /// <summary>
        /// The customer and vendor commands run synchronously on the shared ConnectionDb2, through
        /// GetCustomerTable and GetVendorTable.
        /// </summary>
        DbCommand pcCustomerTable;
        DbCommand pcVendorTable;

        /// <summary>
        /// Only chartTable is created here; dTable gets its instance at the end of the constructor.
        /// </summary>
        DataTable dTable, chartTable = new DataTable();
        #endregion
        #region Constructor Area

        /// <summary>
        /// FrmMain.pbIsShowImage, piDatabase, pbIsRawSales, pszFalse and pszLocation are read only
        /// once, here, while the query text and parameter values are built. Changing those settings
        /// later affects only instances constructed afterwards.
        /// </summary>
        public GeneralPurpose()
        {
            //Use Dbprovider
            pInventoryPI = Dbprovider.GetCommand();
            pInventoryPD = Dbprovider.GetCommand();
            pInventorySDI = Dbprovider.GetCommand();
            pInventorySDD = Dbprovider.GetCommand();
            pInventorySI = Dbprovider.GetCommand();
            pInventorySD = Dbprovider.GetCommand();

            pInventoryPI2 = Dbprovider.GetCommand();

            pcCustomerTable = Dbprovider.GetCommand();
            pcVendorTable = Dbprovider.GetCommand();

            // The stock and sales commands start on ConnectionDb1; each of their loaders, which run
            // on their own threads, gives its command a connection of its own made as ConnectionDb1
            // is. The postal, customer and vendor commands share ConnectionDb2. Each loader opens the
            // connection it needs only if it is closed, and closes it afterwards.
            pInventoryPI.Connection = FrmMain.ConnectionDb1;
            pInventoryPD.Connection = FrmMain.ConnectionDb1;
            pInventorySDI.Connection = FrmMain.ConnectionDb1;
            pInventorySDD.Connection = FrmMain.ConnectionDb1;
            pInventorySI.Connection = FrmMain.ConnectionDb1;
            pInventorySD.Connection = FrmMain.ConnectionDb1;

            pInventoryPI2.Connection = FrmMain.ConnectionDb2;

            pcCustomerTable.Connection = FrmMain.ConnectionDb2;
            pcVendorTable.Connection = FrmMain.ConnectionDb2;
            // Both lookups return whole rows, filtered only by the condition text in
            // FrmMain.pszFalse, which is pasted into the SQL as it stands.
            pcCustomerTable.CommandText = "Select * from CustomerTable where " + FrmMain.pszFalse;
            pcVendorTable.CommandText = "Select * from VendorTable where " + FrmMain.pszFalse;

            // A UNION needs equal column counts, so POSALE_TRANSACTION must have exactly one more
            // column than TEMP_POSALE_TRANSACTION; the TEMP side gets a blank CustomerLoc to
            // match. UNION also drops rows that are identical in both tables. AmountRemal starts
            // as a copy of SalesQty. The extra all-blank row in the customer list lets sales with
            // an empty LocationCode and CustomerCode still match, but sales whose codes are absent
            // from customertable drop out. The barcode join is a left join, so sales with no
            // matching UBC keep null item columns.
            pInventoryPI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from ("
                + "Select AA.*, BB.CustomerLoc from (Select *, SalesQty AmountRemal from ("
                + "Select distinct * from POSALE_TRANSACTION where " + FrmMain.pszFalse + " union "
                + "Select distinct *, '' CustomerLoc from TEMP_POSALE_TRANSACTION)B)AA, "
                + "(Select LocationCode, CustomerCode, Remark as CustomerLoc from customertable Union (Select '' LocationCode, '' CustomerCode, '' as CustomerLoc) ) BB "
                + "Where (AA.LocationCode=BB.LocationCode and AA.CustomerCode=BB.CustomerCode))as BB "
                + " left join (select B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, UBC.UBC FROM iXBarCode UBC, inventory B where UBC.ItemCode=B.ItemCode) B ON (BB.UBC=B.UBC)"
                + " left join (SELECT iXUOM.ItemCode, iXUOM.Ratio, iXUOM.UOM, iXUOMShare.UOMDesc FROM iXUOM LEFT OUTER JOIN iXUOMShare On iXUOM.UOM = iXUOMShare.UOM)C ON BB.ItemCode=C.ItemCode";

            // PD uses the same sales base as PI, plus a left join to TEMP_POSTAL_TRANSACTION on
            // location, customer, invoice and sales column i against MCode. Each sale row
            // therefore carries its pending postal quantity as AmountPD and presseday, or nulls
            // when nothing matches. Neither PI nor PD filters iXUOM by Ratio, so a sale row
            // repeats once per UOM row of its item: an item with units of ratio 1 and 12 yields
            // two rows.
            pInventoryPD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from ("
                + "Select AA.*, BB.CustomerLoc from (Select *, SalesQty AmountRemal from ("
                + "Select distinct * from POSALE_TRANSACTION where " + FrmMain.pszFalse + " union "
                + "Select distinct *, '' CustomerLoc from TEMP_POSALE_TRANSACTION)B)AA, "
                + "(Select LocationCode, CustomerCode, Remark as CustomerLoc from customertable Union (Select '' LocationCode, '' CustomerCode, '' as CustomerLoc) ) BB "
                + "Where (AA.LocationCode=BB.LocationCode and AA.CustomerCode=BB.CustomerCode))as BB "
                + " left join (select LocationCode,DocNo as DocNoPD,DocDate as DocDatePD,CustomerCode,SalesInvoice,MCode iPD,"
                + "PostalQty as AmountPD,PostalQty as presseday,Modifiedby as ModifiedbyPD,"
                + "ModifiedDT as ModifiedDTPD from TEMP_POSTAL_TRANSACTION)D"
                + " ON BB.LocationCode=D.LocationCode and BB.CustomerCode=D.CustomerCode and BB.SalesInvoice=D.SalesInvoice and BB.i=D.iPD"
                + " left join (select B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, UBC.UBC FROM iXBarCode UBC, inventory B where UBC.ItemCode=B.ItemCode) B ON (BB.UBC=B.UBC)"
                + " left join (SELECT iXUOM.ItemCode, iXUOM.Ratio, iXUOM.UOM, iXUOMShare.UOMDesc FROM iXUOM LEFT OUTER JOIN iXUOMShare On iXUOM.UOM = iXUOMShare.UOM)C ON BB.ItemCode=C.ItemCode";

            // In image mode the SDI query applies the pszFalse condition to the inventory subquery
            // and leaves both SDIN tables unfiltered; the text variant filters SDIN_TRD instead.
            // All four SDI and SDD forms use inner joins, so a movement is left out when its item
            // has no inventory row or no iXUOM row with Ratio 1.
            if (FrmMain.pbIsShowImage == true)
            {
                //*-------------------------Image----------------------
                pInventorySDI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                    + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                    + "(Select LocationCode, SDINNo, SDINDate, LocationCodeTo, MCode iSDI, SDINQty AmountSDI, Modifiedby ModifiedbySDI, ModifiedDT ModifiedDTSDI FROM SDIN_TRD UNION SELECT LocationCode, SDINNo, SDINDate, LocationCodeTo, MCode iSDI, SDINQty AmountSDI, Modifiedby ModifiedbySDI, ModifiedDT ModifiedDTSDI FROM TEMP_SDIN_TRANSACTION) BB "
                    + "WHERE B.ItemCode=BB.iSDI AND C.ItemCode=BB.iSDI AND C.Ratio=1";

                // The WHERE binds only to the SDD_TRD select, so every TEMP_SDD_TRANSACTION row
                // passes. This image-mode query differs from the text form only in the letter case
                // of the average alias.
                pInventorySDD.CommandText = "SELECT BB.*, B.ItemCode, B.ItemDesc, B.Barcode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc FROM (Select LocationCode, SDDNNo, SDDNDate, LocationCodeTo, MCode iSDD, SDDNQty AmountSDD, Modifiedby ModifiedbySDD, ModifiedDT  ModifiedDTSDD FROM SDD_TRD WHERE " + FrmMain.pszFalse
                    + " UNION SELECT LocationCode, SDDNNo, SDDNDate, LocationCodeTo, MCode iSDD, SDDNQty AmountSDD, Modifiedby ModifiedbySDD, ModifiedDT ModifiedDTSDD FROM TEMP_SDD_TRANSACTION) BB, "
                    + " (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory) B, "
                    + " (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C "
                    + "WHERE B.ItemCode=BB.iSDD AND C.ItemCode=BB.iSDD AND C.Ratio=1";
            }
            else
            {
                //*-------------------------Text----------------------
                pInventorySDI.CommandText = "SELECT BB.*, B.ItemCode, B.ItemDesc, B.Barcode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc FROM (Select LocationCode, SDINNo, SDINDate, LocationCodeTo, MCode iSDI, SDINQty AmountSDI, Modifiedby ModifiedbySDI, ModifiedDT  ModifiedDTSDI FROM SDIN_TRD WHERE " + FrmMain.pszFalse
                    + " UNION SELECT LocationCode, SDINNo, SDINDate, LocationCodeTo, MCode iSDI, SDINQty AmountSDI, Modifiedby ModifiedbySDI, ModifiedDT ModifiedDTSDI FROM TEMP_SDIN_TRANSACTION) BB, "
                    + " (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory) B, "
                    + " (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C "
                    + "WHERE B.ItemCode=BB.iSDI AND C.ItemCode=BB.iSDI AND C.Ratio=1";

                pInventorySDD.CommandText = "SELECT BB.*, B.ItemCode, B.ItemDesc, B.Barcode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc FROM (Select LocationCode, SDDNNo, SDDNDate, LocationCodeTo, MCode iSDD, SDDNQty AmountSDD, Modifiedby ModifiedbySDD, ModifiedDT  ModifiedDTSDD FROM SDD_TRD WHERE " + FrmMain.pszFalse
                    + " UNION SELECT LocationCode, SDDNNo, SDDNDate, LocationCodeTo, MCode iSDD, SDDNQty AmountSDD, Modifiedby ModifiedbySDD, ModifiedDT ModifiedDTSDD FROM TEMP_SDD_TRANSACTION) BB, "
                    + " (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory) B, "
                    + " (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C "
                    + "WHERE B.ItemCode=BB.iSDD AND C.ItemCode=BB.iSDD AND C.Ratio=1";
            }

            // A piDatabase of 1 selects the bracketed, dbo-qualified spellings; any other value
            // takes the plain ones. The choice also changes what PI2 returns. Here MCode comes
            // back as i and AmountPD is PostalQty plus BonusQty; the other branch returns iPD and
            // PostalQty alone. Code that reads PI2's results must expect either shape.
            if (FrmMain.piDatabase == 1)
            {
                pInventoryPI2.CommandText = "SELECT LocationCode, CustomerCode, [DocNo] DocNoPD, [DocDate] DocDatePD, [SalesInvoice], [MCode] i, "
                    + "[PostalQty] + [BonusQty] AmountPD, [PostalQty] presseday, [Modifiedby] ModifiedbyPD, [ModifiedDT] ModifiedDTPD "
                    + "FROM [dbo].[POSTAL_TRD]";
                if (FrmMain.pbIsShowImage)
                {
                    // With raw sales on, SI reads SI_TRD and takes items from inventory only.
                    // Otherwise it reads pos_sales, and the item side adds SP_ITEM rows, both
                    // filtered by pszFalse. For example, piDatabase 1 with images off and raw
                    // sales on uses SI_TRD here and SD_TRD below. The image and text forms differ
                    // only in the case of the average alias.
                    if (FrmMain.pbIsRawSales)
                    {
                        // Rows are limited to @LocationCode, and to a DocDate on or before
                        // @StockDate; both values are set at the end of the constructor.
                        pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(SELECT [LocationCode], [DocNo] DocNoSI, [DocDate] DocDateSI, [CustomerCode], [SalesInvoice], [MCode] iSI, [SalesQty] AmountSI, [SalesQty] Sales, [Modifiedby] ModifiedbySI, [ModifiedDT] ModifiedDTSI FROM [dbo].[SI_TRD] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                    }
                    else
                    {
                        // UNION drops item rows that are identical in inventory and SP_ITEM. An
                        // item code present in both with different details stays twice, which
                        // doubles its sales rows in the join.
                        pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(SELECT [LocationCode], [DocNo] DocNoSI, [DocDate] DocDateSI, [CustomerCode], [SalesInvoice], [MCode] iSI, [SalesQty] AmountSI, [SalesQty] Sales, [Modifiedby] ModifiedbySI, [ModifiedDT] ModifiedDTSI FROM [dbo].[pos_sales] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                    }
                }
                else if (FrmMain.pbIsRawSales)
                {
                    pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(SELECT [LocationCode], [DocNo] DocNoSI, [DocDate] DocDateSI, [CustomerCode], [SalesInvoice], [MCode] iSI, [SalesQty] AmountSI, [SalesQty] Sales, [Modifiedby] ModifiedbySI, [ModifiedDT] ModifiedDTSI FROM [dbo].[SI_TRD] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                }
                else
                {
                    pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(SELECT [LocationCode], [DocNo] DocNoSI, [DocDate] DocDateSI, [CustomerCode], [SalesInvoice], [MCode] iSI, [SalesQty] AmountSI, [SalesQty] Sales, [Modifiedby] ModifiedbySI, [ModifiedDT] ModifiedDTSI FROM [dbo].[pos_sales] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                }
                // SD follows the same choice as SI: raw sales read SD_TRD, and otherwise
                // SD_TRANSACTION with SP_ITEM items added. Unlike SI, these rows have no
                // SalesInvoice column.
                if (FrmMain.pbIsShowImage)
                {
                    if (FrmMain.pbIsRawSales)
                    {
                        pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(SELECT [LocationCode], [DocNo] DocNoSD, [DocDate] DocDateSD, [CustomerCode], [MCode] iSD, [SDQty] AmountSD, [Modifiedby] ModifiedbySD, [ModifiedDT] ModifiedDTSD FROM [dbo].[SD_TRD] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                    }
                    else
                    {
                        pInventorySD.CommandText = "SELECT BB.*, B.ItemCode, B.ItemDesc, B.Barcode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc FROM (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(SELECT [LocationCode], [DocNo] DocNoSD, [DocDate] DocDateSD, [CustomerCode], [MCode] iSD, [SDQty] AmountSD, [Modifiedby] ModifiedbySD, [ModifiedDT] ModifiedDTSD FROM [dbo].[SD_TRANSACTION] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                    }
                }
                else if (FrmMain.pbIsRawSales)
                {
                    pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(SELECT [LocationCode], [DocNo] DocNoSD, [DocDate] DocDateSD, [CustomerCode], [MCode] iSD, [SDQty] AmountSD, [Modifiedby] ModifiedbySD, [ModifiedDT] ModifiedDTSD FROM [dbo].[SD_TRD] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                }
                else
                {
                    pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(SELECT [LocationCode], [DocNo] DocNoSD, [DocDate] DocDateSD, [CustomerCode], [MCode] iSD, [SDQty] AmountSD, [Modifiedby] ModifiedbySD, [ModifiedDT] ModifiedDTSD FROM [dbo].[SD_TRANSACTION] WHERE [LocationCode]=@LocationCode AND [DocDate]<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                }
            }
            else
            {
                // These plain spellings apply to any piDatabase other than 1. The SI and SD
                // queries below pick the same tables, filters and columns as the bracketed branch
                // above.
                pInventoryPI2.CommandText = "select LocationCode,DocNo as DocNoPD,DocDate as DocDatePD,CustomerCode,SalesInvoice,MCode iPD,"
                    + "PostalQty as AmountPD,PostalQty as presseday,Modifiedby as ModifiedbyPD,"
                    + "ModifiedDT as ModifiedDTPD from POSTAL_TRD";
                if (FrmMain.pbIsShowImage)
                {
                    if (FrmMain.pbIsRawSales)
                    {
                        pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(Select LocationCode, DocNo DocNoSI, DocDate DocDateSI, CustomerCode, SalesInvoice, MCode iSI, SalesQty AmountSI, SalesQty Sales, Modifiedby ModifiedbySI, ModifiedDT ModifiedDTSI from SI_TRD where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                    }
                    else
                    {
                        pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(SELECT LocationCode,DocNo as DocNoSI,DocDate as DocDateSI,CustomerCode,SalesInvoice,MCode as iSI,SalesQty AmountSI,SalesQty as Sales,Modifiedby as ModifiedbySI,ModifiedDT as ModifiedDTSI FROM pos_sales where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                    }
                }
                else if (FrmMain.pbIsRawSales)
                {
                    pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(Select LocationCode, DocNo DocNoSI, DocDate DocDateSI, CustomerCode, SalesInvoice, MCode iSI, SalesQty AmountSI, SalesQty Sales, Modifiedby ModifiedbySI, ModifiedDT ModifiedDTSI from SI_TRD where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                }
                else
                {
                    pInventorySI.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(SELECT LocationCode,DocNo as DocNoSI,DocDate as DocDateSI,CustomerCode,SalesInvoice,MCode as iSI,SalesQty AmountSI,SalesQty as Sales,Modifiedby as ModifiedbySI,ModifiedDT as ModifiedDTSI FROM pos_sales where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSI and C.ItemCode=BB.iSI and C.Ratio=1";
                }
                if (FrmMain.pbIsShowImage)
                {
                    if (FrmMain.pbIsRawSales)
                    {
                        pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(Select LocationCode, DocNo DocNoSD, DocDate DocDateSD, CustomerCode, MCode iSD, SDQty AmountSD, Modifiedby ModifiedbySD, ModifiedDT ModifiedDTSD from SD_TRD where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                    }
                    else
                    {
                        pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost as average from inventory where " + FrmMain.pszFalse
                            + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                            + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                            + "(Select LocationCode, DocNo DocNoSD, DocDate DocDateSD, CustomerCode, MCode iSD, SDQty AmountSD, Modifiedby ModifiedbySD, ModifiedDT ModifiedDTSD from SD_TRANSACTION where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                            + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                    }
                }
                else if (FrmMain.pbIsRawSales)
                {
                    pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(Select LocationCode, DocNo DocNoSD, DocDate DocDateSD, CustomerCode, MCode iSD, SDQty AmountSD, Modifiedby ModifiedbySD, ModifiedDT ModifiedDTSD from SD_TRD where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                }
                else
                {
                    pInventorySD.CommandText = "Select BB.*, B.ItemCode, B.ItemDesc, B.BarCode, B.ItemBrand, B.Average, C.UOM, C.UOMDesc from (Select ItemCode, ItemDesc, Barcode, ItemBrand, InvAverageCost Average from inventory where " + FrmMain.pszFalse
                        + " Union Select ItemCode, ItemDesc, BarCode, ItemBrand, InvAverageCost from SP_ITEM where " + FrmMain.pszFalse
                        + ") B, (Select UOM, Ratio, ItemCode, UOMDesc from iXUOM) C, "
                        + "(Select LocationCode, DocNo DocNoSD, DocDate DocDateSD, CustomerCode, MCode iSD, SDQty AmountSD, Modifiedby ModifiedbySD, ModifiedDT ModifiedDTSD from SD_TRANSACTION where LocationCode=@LocationCode and DocDate<=@StockDate) BB "
                        + "where B.ItemCode=BB.iSD and C.ItemCode=BB.iSD and C.Ratio=1";
                }
            }

            Dbprovider.SetParameter(pInventoryPI2, "@qQty", System.Data.DbType.Int32, 0);

            // SI and SD each get the same two parameters because both queries filter on them. The
            // values are assigned right after, so neither command runs with them unset.
            Dbprovider.SetParameter(pInventorySI, "@LocationCode", System.Data.DbType.String, 15);
            Dbprovider.SetParameter(pInventorySI, "@StockDate", System.Data.DbType.DateTime, 0);
            Dbprovider.SetParameter(pInventorySD, "@LocationCode", System.Data.DbType.String, 15);
            Dbprovider.SetParameter(pInventorySD, "@StockDate", System.Data.DbType.DateTime, 0);

            // The location is copied from FrmMain.pszLocation at construction; a later change of
            // location does not reach this instance.
            pInventorySI.Parameters["@LocationCode"].Value = FrmMain.pszLocation;
            // DateTime.Today has a midnight time, so DocDate<=@StockDate keeps rows dated today
            // only when their stored time is midnight. It is also the day of construction, so an
            // instance kept past midnight still filters on the earlier day.
            pInventorySI.Parameters["@StockDate"].Value = DateTime.Today;
            pInventorySD.Parameters["@LocationCode"].Value = FrmMain.pszLocation;
            pInventorySD.Parameters["@StockDate"].Value = DateTime.Today;

            dTable = new DataTable();
        }
        #endregion
        #region Service Method Area

        #region -----------------INVENTORY POSTALE INVOICE---------------------
        /// <summary>
        /// Returns as soon as the worker thread starts. The table is cleared and filled on that
        /// thread, so the caller gets no completion signal and must not treat _DataTable as loaded
        /// when this returns. Exceptions raised outside the loader's try block, such as from
        /// GetConnection, are not caught on that thread.
        /// </summary>
        public void GetInventoryPI(System.Data.DataTable _DataTable)
        {
            ThreadStart loadTable = delegate
            {
                GetInventoryPIx(_DataTable);
            };
            // A new Thread is a foreground thread by default, so the process keeps running until
            // this load finishes.
            new Thread(loadTable).Start();
        }
        #endregion
        #region Get PI Inventory
        /// <summary>
        /// Runs the PI query synchronously and loads the result into _DataTable, then times the
        /// whole call, including connect and Open. Errors inside the try are swallowed, which can
        /// leave the table cleared or only partly loaded. The connection is closed either way.
        /// </summary>
        public void GetInventoryPIx(DataTable _DataTable)
        {
            DateTime date1 = DateTime.Now;
            pInventoryPI.Connection = Dbprovider.GetConnection();
            try
            {
                if (pInventoryPI.Connection.State == ConnectionState.Closed)
                {
                    pInventoryPI.Connection.Open();
                }
                // Load adds to the rows already present, so the table is emptied first to hold
                // only this result; an empty table skips the Clear.
                if (_DataTable.Rows.Count > 0)
                {
                    _DataTable.Clear();
                }
                _DataTable.Load(pInventoryPI.ExecuteReader());
            }
            catch
            {
            }
            pInventoryPI.Connection.Close();
            DateTime date2 = DateTime.Now;
            TimeSpan date3 = new TimeSpan(0, 0, 0);
            TimeSpan date4 = new TimeSpan(0, 0, 0);
            // Both instants are cut to whole seconds of the time of day before subtracting, so
            // fractions are lost. A start at 10:15:03.9 and an end at 10:15:06.1 become 10:15:03
            // and 10:15:06: a 3-second span, though only 2.2 seconds passed. A run from 10:15:03.0
            // to 10:15:05.9 gives 2 and passes the check. A load across midnight, 23:59:59 to
            // 00:00:02, gives -86397 seconds and never trips it.
            date3 = TimeSpan.Parse(date1.ToString("HH:mm:ss"));
            date4 = TimeSpan.Parse(date2.ToString("HH:mm:ss"));
            TimeSpan ts = new TimeSpan(0, 0, 0);
            ts = date4.Subtract(date3);

            // This only ever clears FrmMain.pbIsOnlineInv; nothing here sets it back to true.
            if (ts.TotalSeconds > 2.0)
            {
                FrmMain.pbIsOnlineInv = false;
            }
        }
        #endregion
        #region -----------------INVENTORY POSTALE DELIVERY ORDER---------------------
        /// <summary>
        /// Same fire-and-forget pattern as GetInventoryPI, without the timing check.
        /// </summary>
        public void GetInventoryPD(System.Data.DataTable _DataTable)
        {
            ThreadStart loadTable = delegate
            {
                GetInventoryPDx(_DataTable);
            };
            new Thread(loadTable).Start();
        }
        #endregion
        #region Get PD Inventory
        /// <summary>
        /// Exceptions are swallowed, and the connection is closed whether or not Load succeeded.
        /// </summary>
        public void GetInventoryPDx(System.Data.DataTable _DataTable)
        {
            pInventoryPD.Connection = Dbprovider.GetConnection();
            try
            {
                if (pInventoryPD.Connection.State == ConnectionState.Closed)
                {
                    pInventoryPD.Connection.Open();
                }
                int m = _DataTable.Rows.Count;
                int n = 0;
                if (m > n)
                {
                    _DataTable.Clear();
                }
                // If ExecuteReader throws after the Clear above, the table stays empty and the
                // error is swallowed.
                _DataTable.Load(pInventoryPD.ExecuteReader());
                
            }
            catch
            {

            }
            pInventoryPD.Connection.Close();
        }
        #endregion

        #region -----------------INVENTORY SALES DELIVERY NOTE INVOICE---------------------
        /// <summary>
        /// Same threaded pattern, for the delivery-note-in query.
        /// </summary>
        public void GetInventorySDI(System.Data.DataTable _DataTable)
        {
            ThreadStart loadTable = delegate
            {
                GetInventorySDIx(_DataTable);
            };
            new Thread(loadTable).Start();

        }
        #endregion
        #region Get SDI Inventory
        /// <summary>
        /// The SDI query has no parameters and no date filter, so it returns every movement that
        /// survives the inner joins.
        /// </summary>
        public void GetInventorySDIx(DataTable _DataTable)
        {
            pInventorySDI.Connection = Dbprovider.GetConnection();
            try
            {
                if (pInventorySDI.Connection.State == ConnectionState.Closed)
                {
                    pInventorySDI.Connection.Open();
                }
                int m = _DataTable.Rows.Count;
                int n = 0;
                if (m > n)
                {
                    _DataTable.Clear();
                }
                // Load adds to existing rows, which is why the table was cleared only when it
                // already had some.
                _DataTable.Load(pInventorySDI.ExecuteReader());              
            }
            catch
            {

            }
            pInventorySDI.Connection.Close();
        }
        #endregion
        #region -----------------INVENTORY SALES DELIVERY NOTE RETURN---------------------
        /// <summary>
        /// Same threaded pattern, for the delivery-note-return query.
        /// </summary>
        public void GetInventorySDD(System.Data.DataTable _DataTable)
        {
            ThreadStart loadTable = delegate
            {
                GetInventorySDDx(_DataTable);
            };
            new Thread(loadTable).Start();
        }
        #endregion
        #region Get SDD Inventory
        /// <summary>
        /// Like GetInventorySDIx, with no parameters or date filter; it returns all SDD movements
        /// that match an inventory item and a Ratio 1 unit.
        /// </summary>
        public void GetInventorySDDx(DataTable _DataTable)
        {
            pInventorySDD.Connection = Dbprovider.GetConnection();
            try
            {
                if (pInventorySDD.Connection.State == ConnectionState.Closed)
                {
                    pInventorySDD.Connection.Open();
                }
                int m = _DataTable.Rows.Count;
                int n = 0;
                if (m > n)
                {
                    _DataTable.Clear();
                }
                _DataTable.Load(pInventorySDD.ExecuteReader());
            }
            catch
            {

            }
            pInventorySDD.Connection.Close();
        }
        #endregion

        #region -----------------INVENTORY SALES INVOICE---------------------
        /// <summary>
        /// Same threaded pattern; this loader also runs the two-second online check.
        /// </summary>
        public void GetInventorySI(System.Data.DataTable _DataTable)
        {
            ThreadStart loadTable = delegate
            {
                GetInventorySIx(_DataTable);
            };
            new Thread(loadTable).Start();
        }
        #endregion
        #region Get SI Inventory
        public void GetInventorySIx(DataTable _DataTable)
        {
            DateTime date1 = System.DateTime.Now;
            pInventorySI.Connection = Dbprovider.GetConnection();
            try
            {
                if (pInventorySI.Connection.State == ConnectionState.Closed)
                {
                    pInventorySI.Connection.Open();
                }
                if (_DataTable.Rows.Count > 0)
                {
                    _DataTable.Clear();
                }
                _DataTable.Load(pInventorySI.ExecuteReader());
            }
            catch
            {
            }
            pInventorySI.Connection.Close();
            DateTime date2 = System.DateTime.Now;
            TimeSpan date3 = new TimeSpan(0, 0, 0);
            TimeSpan date4 = new TimeSpan(0, 0, 0);
            date3 = TimeSpan.Parse(date1.ToString("HH:mm:ss"));
            date4 = TimeSpan.Parse(date2.ToString("HH:mm:ss"));
            TimeSpan ts = new TimeSpan(0, 0, 0);
            ts = date4.Subtract(date3);
            // Same whole-second, time-of-day comparison as in GetInventoryPIx, with the same
            // truncation and midnight behaviour.
            if (ts.TotalSeconds > 2.0)
            {
                FrmMain.pbIsOnlineInv = false;
            }
        }
        #endregion
        #region -----------------INVENTORY SALES DELIVERY NOTE---------------------
        /// <summary>
        /// Same threaded pattern, for the location- and date-filtered delivery query.
        /// </summary>
        public void GetInventorySD(System.Data.DataTable _DataTable)
        {
            ThreadStart loadTable = delegate
            {
                GetInventorySDx(_DataTable);
            };
            new Thread(loadTable).Start();
        }
        #endregion
        #region Get SD Inventory
        /// <summary>
        /// Loads SD rows for the constructor's location and date; exceptions are swallowed, and the
        /// connection is closed after the catch.
        /// </summary>
        public void GetInventorySDx(DataTable _DataTable)
        {
            pInventorySD.Connection = Dbprovider.GetConnection();
            try
            {
                if (pInventorySD.Connection.State == ConnectionState.Closed)
                {
                    pInventorySD.Connection.Open();
                }
                int m = _DataTable.Rows.Count;
                int n = 0;
                if (m > n)
                {
                    _DataTable.Clear();
                }
                _DataTable.Load(pInventorySD.ExecuteReader());

            }
            catch
            {

            }
            pInventorySD.Connection.Close();
        }
        #endregion


        /// <summary>
        /// Runs synchronously on the caller's thread over the shared FrmMain.ConnectionDb2. The
        /// Open sits outside the try, so a connection failure reaches the caller, while errors
        /// during the load are swallowed. The connection is closed at the end even if it was
        /// already open when the call began.
        /// </summary>
        public void GetCustomerTable(System.Data.DataTable _DataTable)
        {
            if (FrmMain.ConnectionDb2.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb2.Open();
            }
            try
            {
                int m = _DataTable.Rows.Count;
                int n = 0;
                if (m > n)
                {
                    _DataTable.Clear();
                }
                _DataTable.Load(this.pcCustomerTable.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb2.Close();
        }

        /// <summary>
        /// Same steps as GetCustomerTable against VendorTable, including the Close of ConnectionDb2
        /// whatever its state beforehand.
        /// </summary>
        public void GetVendorTable(System.Data.DataTable _DataTable)
        {
            if (FrmMain.ConnectionDb2.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb2.Open();
            }
            try
            {
                int m = _DataTable.Rows.Count;
                int n = 0;
                if (m > n)
                {
                    _DataTable.Clear();
                }
                _DataTable.Load(this.pcVendorTable.ExecuteReader());                
                
            }
            catch
            {
            }
            FrmMain.ConnectionDb2.Close();
        }

        #region Refresh Form Area
        /// <summary>
        /// Requires _Form.ParentForm to be non-null. Setting BackColor to AliceBlue and back raises
        /// BackColorChanged twice on the parent form, synchronously, while pTbrRefresh, pszModule
        /// and pbMenu hold the values set just before; pszModule is emptied afterwards. If the
        /// parent's colour is already AliceBlue, neither assignment changes the value, and no
        /// change event occurs.
        /// </summary>
        public void RefreshColor(Form _Form, LorveNiaEnum.RefreshToolbarText Value, string _Module)
        {
            Color szBackColor = _Form.ParentForm.BackColor;
            FrmMain.pTbrRefresh = Value;
            FrmMain.pszModule = _Module;
            FrmMain.pbMenu = false;
            _Form.ParentForm.BackColor = Color.AliceBlue;
            _Form.ParentForm.BackColor = szBackColor;
            FrmMain.pszModule = "";
        }

        /// <summary>
        /// Each assignment to the parent form's AutoSize differs from the current value, so both
        /// flips take effect. Handlers reacting to the first flip see pbMenu true; handlers
        /// reacting to the second see it false. pTbrRefresh is left as it was, and pszModule is
        /// emptied afterwards.
        /// </summary>
        public void RefreshAutoSize(Form _Form, string _Module)
        {
            Boolean bol = _Form.ParentForm.AutoSize;
            FrmMain.pszModule = _Module;
            FrmMain.pbMenu = true;
            _Form.ParentForm.AutoSize = !bol;
            FrmMain.pbMenu = false;
            _Form.ParentForm.AutoSize = bol;
            FrmMain.pszModule = "";
        }
        #endregion

        #region Set Array Size Area
        /// <summary>
        /// Records only the direct children of _Control1 and overwrites any existing Tag. A child
        /// at Left 10 and Top 20, 100 wide and 30 high, gets 10;20;100;30. Controls nested deeper
        /// keep their own Tags.
        /// </summary>
        public void SaveControlsSize(Control _Control1)
        {
            foreach (Control _Control in _Control1.Controls)
            {
                //保存坐标、大小
                _Control.Tag = _Control.Left + ";" + _Control.Top + ";" + _Control.Width + ";" + _Control.Height;

            }
        }

        /// <summary>
        /// Scales each direct child from its Tag by the ratio of the container's current size to
        /// iControlW and iControlH, the size at save time. Multiplication comes before the integer
        /// division: a saved Left of 100, in a container now 1200 wide with iControlW 800, gives
        /// 1200*100/800 = 150. Each child needs a string Tag holding the saved integers, or the
        /// cast, split, index or parse throws. An iControlW or iControlH of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public void SetControlsSize(Control _Control, int iControlW, int iControlH)
        {
            char[] ch = new char[] { ';' };
            foreach (Control c in _Control.Controls)
            {
                //特别注意(string)arr.GetValue(0)必须强制转换为string类型，否则不能正确调整，程序也不会报错
                Array arr = ((string)c.Tag).Split(ch);
                //等比缩放c的大小
                c.Left = _Control.Width * int.Parse((string)arr.GetValue(0)) / iControlW;
                c.Top = _Control.Height * int.Parse((string)arr.GetValue(1)) / iControlH;
                c.Width = _Control.Width * int.Parse((string)arr.GetValue(2)) / iControlW;
                // Buttons take a fixed height from buttonHeight and the shared button color, instead
                // of a scaled height.
                if (c is Button)
                {
                    c.Height = buttonHeight;
                    c.BackColor = FrmMain.pcButtonColor;
                }
                else
                {
                    // A container height of 0 would scale non-button children to height 0, so
                    // their height is left unchanged then. Left, Top and Width are still
                    // recomputed, and Top becomes 0.
                    if (_Control.Height > 0)
                    {
                        c.Height = _Control.Height * int.Parse((string)arr.GetValue(3)) / iControlH;
                    }
                }
            }
        }

        #region Control Size At Controls Area
        /// <summary>
        /// This saves the current font and geometry of the form's controls into each Tag, in the
        /// format SetControlsSize reads. It goes only to the nesting depths handled here: tab
        /// controls, one Panel level with GroupBoxes inside, GroupBoxes, and the panels of a
        /// DevExpress split container with the group boxes and panels on them.
        /// </summary>
        public void ControlsSizeSave(Form _Form, int iFormW, int iFormH)
        {
            // The first pass gives every top-level control, containers included, FrmMain.pfFont
            // and a geometry Tag, so SetControlsSize can scale the containers themselves.
            foreach (Control c in _Form.Controls)
            {
                //保存窗体中每个控件的位置和大小，以Tag属性保存，Tag属性的内容形式为：Left;Top;Width;Height												
                c.Font = FrmMain.pfFont;
                c.Tag = c.Left + ";" + c.Top + ";" + c.Width + ";" + c.Height;
            }
            // The second pass tests TabControl first, then Panel, which also catches Panel-derived
            // types such as FlowLayoutPanel and TableLayoutPanel, then GroupBox, then the split
            // container. A control matching none of these keeps only its first-pass Tag, and its
            // children are not recorded.
            foreach (Control c in _Form.Controls)
            {
                //如果控件是GroupBox或Panel类容器，则单独保存它们所containsde控件的size
                if (c is TabControl)
                {
                    ControlsSizeSaveTab(_Form, iFormW, iFormH, (TabControl)c);
                }
                else if (c is Panel)
                {
                    // Each panel child gets the font and a Tag. A child tab control is handed on
                    // to ControlsSizeSaveTab with the form and the sizes.
                    foreach (Control C1 in c.Controls)
                    {
                        C1.Font = FrmMain.pfFont;
                        C1.Tag = C1.Left + ";" + C1.Top + ";" + C1.Width + ";" + C1.Height;
                        if (C1 is TabControl)
                        {
                            ControlsSizeSaveTab(_Form, iFormW, iFormH, (TabControl)C1);
                        }
                        else
                        {
                            if (C1 is GroupBox)
                            {
                                foreach (Control C5 in C1.Controls)
                                {
                                    C5.Font = FrmMain.pfFont;
                                    //保存窗体中每个控件的位置和大小，以Tag属性保存，Tag属性的内容形式为：Left;Top;Width;Height												
                                    C5.Tag = C5.Left + ";" + C5.Top + ";" + C5.Width + ";" + C5.Height;
                                }
                            }
                            else
                            {
                                // Here c is the panel being walked, so this branch runs for every
                                // panel child that is neither a tab control nor a GroupBox. That
                                // child's own children are recorded too.
                                if (c is Panel)
                                {
                                    foreach (Control C6 in C1.Controls)
                                    {
                                        C6.Font = FrmMain.pfFont;
                                        //保存窗体中每个控件的位置和大小，以Tag属性保存，Tag属性的内容形式为：Left;Top;Width;Height												
                                        C6.Tag = C6.Left + ";" + C6.Top + ";" + C6.Width + ";" + C6.Height;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A GroupBox at form level has one level of children recorded. A panel or
                    // group box nested inside it gets a Tag, but its own children do not.
                    if (c is GroupBox)
                    {
                        foreach (Control C2 in c.Controls)
                        {
                            C2.Font = FrmMain.pfFont;
                            //保存窗体中每个控件的位置和大小，以Tag属性保存，Tag属性的内容形式为：Left;Top;Width;Height												
                            C2.Tag = C2.Left + ";" + C2.Top + ";" + C2.Width + ";" + C2.Height;
                        }
                    }
                    else
                    {
                        // Only the children inside SplitGroupPanel controls, and those of a group
                        // box or panel among them, are recorded. The split container and its panels
                        // keep the Tag from the first pass.
                        if (c is DevExpress.XtraEditors.SplitContainerControl)
                        {
                            foreach (Control C7 in c.Controls)
                            {
                                if (C7 is DevExpress.XtraEditors.SplitGroupPanel)
                                {
                                    foreach (Control C71 in C7.Controls)
                                    {
                                        C71.Font = FrmMain.pfFont;
                                        //保存窗体中每个控件的位置和大小，以Tag属性保存，Tag属性的内容形式为：Left;Top;Width;Height												
                                        C71.Tag = C71.Left + ";" + C71.Top + ";" + C71.Width + ";" + C71.Height;

                                        // Recording stops at this depth: controls inside C72 are
                                        // not tagged.
                                        if (C71 is GroupBox || C71 is Panel)
                                        {
                                            foreach (Control C72 in C71.Controls)
                                            {
                                                C72.Font = FrmMain.pfFont;
                                                //保存窗体中每个控件的位置和大小，以Tag属性保存，Tag属性的内容形式为：Left;Top;Width;Height												
                                                C72.Tag = C72.Left + ";" + C72.Top + ";" + C72.Width + ";" + C72.Height;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion

}
