/*
 * Sets up the inventory form when it loads and fills it with data. It styles the grids with
 * FrmMain's font and colours, and seeds the date pickers from GetPeriodSE's start and end of
 * today. It fills MiscTable lookup lists from CompanySetup queries and FillMiscList, copies and
 * binds those lists to editors, loads the inventory rows into dsReport, and derives distinct
 * description and category lists. Splash progress advances in stages, each followed by
 * akvg.Refresh, until akvg is disposed. DisableGrids turns off a fixed set of editors when
 * FrmMain.pbIsUpdateAC is false.
 */
using SpreadsheetGear;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using System.Drawing.Drawing2D;
using DevExpress.Data;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {
        /// <summary>
        /// The steps run in order: styling, dates, lookups, inventory rows, then current inventory,
        /// tree, layouts and form state. ConnectionDb is opened if closed before the first query
        /// and closed once the inventory rows are read; ConnectionStd is opened and closed around
        /// the MiscTable query alone.
        /// </summary>
        private void FrmInventory_Load(object e, System.EventArgs g)
        {
            // IndexOf with a string argument compares case-sensitively under the current culture,
            // so a title containing "Inventory" hides alkw, while one containing only "inventory"
            // leaves it visible.
            bool found = FrmMain.psTitle.IndexOf("historyreceipt") != -1 || FrmMain.psTitle.IndexOf("Inventory") != -1;
            if (found)
            {
                alkw.Visible = false;
            }
            // The filter helper is built over algm before any data is bound, so it exists before
            // the grids are filled.
            akxk = new GridViewFilterHelperInv(algm);
            // One command is reused for every ConnectionDb query below; each new CommandText
            // replaces the previous query.
            akvj = dbProvider.GetCommand();
            akvj.Connection = FrmMain.ConnectionDb;
            akxi.ory.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            akxi.ory.Appearance.Row.Font = FrmMain.pfFont;
            akxi.orv.DataSource = akzn;
            FrmMain.SetGridViewFont(akxi.ory);
            akxe.jnk.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            akxe.jnk.Appearance.GroupPanel.Font = FrmMain.pfFont;
            akxe.jnk.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            akxe.jnk.Appearance.Row.Font = FrmMain.pfFont;
            // akxe and akxg both bind their jng to the same alll list, so both show the same rows.
            akxe.jng.DataSource = alll;
            FrmMain.SetGridViewFont(akxe.jnk);
            akxg.jnk.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            akxg.jnk.Appearance.GroupPanel.Font = FrmMain.pfFont;
            akxg.jnk.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            akxg.jnk.Appearance.Row.Font = FrmMain.pfFont;
            akxg.jng.DataSource = alll;
            FrmMain.SetGridViewFont(akxg.jnk);
            FrmMain.SetGridViewFont(algm);
            FrmMain.SetGridViewFont(algv);
            FrmMain.SetGridViewFont(alhl);
            FrmMain.SetGridViewFont(alhz);
            FrmMain.SetGridViewFont(aliw);
            FrmMain.SetGridViewFont(aljl);
            FrmMain.SetGridViewFont(aljv);
            FrmMain.SetGridViewFont(alkd);
            FrmMain.SetGridViewFont(alkm);
            FrmMain.SetGridViewFont(alln);
            FrmMain.SetGridViewFont(almd);
            // akzz starts with an "All" entry keyed "All" with the translated word as its text;
            // alae gets the same first entry before its query rows.
            akzz.Add(new MiscTable("All", FrmMain.GetWord("all")));
            alco.Connection = FrmMain.ConnectionStd;
            // A single GetPeriodSE is reused: StartDate is read after Process("TODAY") and EndDate
            // after Process("TODAYEND").
            GetPeriodSE DateFindForDP = new GetPeriodSE();
            DateFindForDP.Process("TODAY");
            akyl = DateFindForDP.StartDate;
            aldi.Value = DateFindForDP.StartDate;
            dateRegDate.Value = DateFindForDP.StartDate;
            alfl.Value = DateFindForDP.StartDate;
            DateFindForDP.Process("TODAYEND");
            dateChangeDate.Value = DateFindForDP.EndDate;
            alfm.Value = DateFindForDP.EndDate;
            // .Date drops the time of day, so these four pairs hold midnight of the start and end
            // days even when alfl and alfm carry a time.
            alfu.Value = alfl.Value.Date;
            alft.Value = alfm.Value.Date;
            algb.Value = alfl.Value.Date;
            alga.Value = alfm.Value.Date;
            aljg.Value = alfl.Value.Date;
            aljh.Value = alfm.Value.Date;
            FrmSplash.piProgress = 20;
            akvg.Refresh();
            // Command and connection setup runs before ConnectionDb is checked and the first
            // reader is opened.
            InitializeCommands();
            InitConnection();
            // ExecuteReader needs an open connection, so ConnectionDb is opened only when it is
            // closed.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            // Each payment term joined to the default setup becomes a MiscTable pairing the term
            // description with ShowIDMask.
            akvj.CommandText = "SELECT A.TermDescription, B.ShowIDMask FROM [CompanySetup].[dbo].[PaymentTerm] A join [CompanySetup].[dbo].[DefaultSetup] B on A.ID=B.TermCode and A.StartBal=B.TermStartBal";
            alae.Add(new MiscTable("All", FrmMain.GetWord("all")));
            // The reader is closed before akvj runs its next query, because an ADO.NET connection
            // normally allows only one open reader at a time.
            DbDataReader dbDataReader1 = akvj.ExecuteReader();
            while (dbDataReader1.Read())
            {
                // The try is inside the loop, so a row that fails its string cast, such as one
                // holding DBNull, is skipped and reading goes on with the next row.
                try
                {
                    alae.Add(new MiscTable((string)dbDataReader1[0], dbDataReader1.GetString(1)));
                }
                catch
                {
                }
            }
            dbDataReader1.Close();
            FrmSplash.piProgress = 30;
            akvg.Refresh();
            // Companies matched to the setup on code, version and registration number fill alag as
            // code and description pairs, with the same per-row skip on a failed cast.
            akvj.CommandText = "SELECT A.CompanyCode, Description FROM [CompanySetup].[dbo].[Company] A join [CompanySetup].[dbo].CompanySetup B on A.CompanyCode=B.CompanyCode AND A.VersionCode = B.VersionCode AND A.RegNo1 = B.RegNo1";
            DbDataReader dbDataReader2 = akvj.ExecuteReader();
            while (dbDataReader2.Read())
            {
                try
                {
                    alag.Add(new MiscTable((string)dbDataReader2[0], (string)dbDataReader2[1]));
                }
                catch
                {
                }
            }
            dbDataReader2.Close();
            // Only the first half of the union changes with language: ENU reads IDDescription, any
            // other language reads IDDescriptionC. Renamed rows take IDRenameInM in both cases,
            // and UNION drops duplicate rows.
            if (FrmMain.psLanguage == "ENU")
            {
                akvj.CommandText = "SELECT IDDescription, IDData, ID FROM [CompanySetup].[dbo].[DefaultSetupID] where IDViewMain = '1' and IDRenamed != '1' and IDActive = '1' union select IDRenameInM as IDDescription, IDData, ID from [CompanySetup].[dbo].[DefaultSetupID] where IDViewMain = '1' and IDRenamed = '1' and IDActive = '1'";
            }
            else
            {
                akvj.CommandText = "SELECT IDDescriptionC as IDDescription, IDData, ID FROM [CompanySetup].[dbo].[DefaultSetupID] where IDViewMain = '1' and IDRenamed != '1' and IDActive = '1' union select IDRenameInM as IDDescription, IDData, ID from [CompanySetup].[dbo].[DefaultSetupID] where IDViewMain = '1' and IDRenamed = '1' and IDActive = '1'";
            }
            try
            {
                // The using block disposes the reader even when Load throws, and the outer try
                // then lets loading continue without these rows.
                using (DbDataReader dbDataReader3 = akvj.ExecuteReader())
                {
                    dsReport.InventoryManyUnits1.Load(dbDataReader3);
                }
            }
            catch
            {
            }
            FrmSplash.piProgress = 40;
            akvg.Refresh();
            // TERMS_TYPE rows from MiscTable are read over ConnectionStd, which is opened just
            // before and closed right after, independent of ConnectionDb.
            akwt.CommandText = "SELECT Code, Description FROM [CompanySetup].[dbo].[MiscTable] WHERE TableName = 'TERMS_TYPE'";
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsMisc.MiscTable.Load(akwt.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // Sorting follows language: ENU sorts alap by Description, any other value by
            // Description2.
            if (FrmMain.psLanguage == "ENU")
            {
                alap.Sort = "Description";
            }
            else
            {
                alap.Sort = "Description2";
            }
            // Each FillMiscList call fills the given list for the named entry; these must run
            // before the Clone calls below, which copy only what is present at that moment.
            FillMiscList("Fin Year", alaa);
            FillMiscList("Period", alab);
            FillMiscList("RetUOM", alac);
            FillMiscList("PCurr", alad);
            FillMiscList("oldLocation", akzu);
            FillMiscList("TOLoc", akzv);
            FillMiscList("newLocation", akze);
            FillMiscList(bv.axad(4617), akzl);
            FillMiscList(bv.axad(4617), akzt);
            FillMiscList(bv.axad(522265), alaf);
            FillMiscList(bv.axad(35239), alak);
            FillMiscList(bv.axad(34906), alal);
            FillMiscList(bv.axad(306903), alam);
            // If the first period word has no translation, the period list comes from FillMiscList.
            // Otherwise it is built here in a fixed order that the combo's positions depend on.
            if (string.IsNullOrEmpty(FrmMain.GetWord(bv.axad(287882))))
            {
                FillMiscList(bv.axad(61079), alai);
            }
            else
            {
                // Every entry pairs a fixed key with a translated label, and the combo's positions
                // come from this insertion order.
                alai.Add(new MiscTable("TODAY", FrmMain.GetWord(bv.axad(287882))));
                alai.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(287884))));
                alai.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(287878))));
                alai.Add(new MiscTable(bv.axad(18222), FrmMain.GetWord(bv.axad(287928))));
                alai.Add(new MiscTable(bv.axad(71484), FrmMain.GetWord(bv.axad(287922))));
                alai.Add(new MiscTable(bv.axad(18220), FrmMain.GetWord(bv.axad(287924))));
                alai.Add(new MiscTable(bv.axad(64356), FrmMain.GetWord(bv.axad(287918))));
                alai.Add(new MiscTable(bv.axad(33090), FrmMain.GetWord(bv.axad(287904))));
                alai.Add(new MiscTable(bv.axad(33088), FrmMain.GetWord(bv.axad(288602))));
                // For each of the last three entries, an empty translation falls back to a fixed
                // bv.axad text as the label, so the entry is still added and the order stays the
                // same.
                if (!string.IsNullOrEmpty(FrmMain.GetWord(bv.axad(1071335))))
                {
                    alai.Add(new MiscTable(bv.axad(499208), FrmMain.GetWord(bv.axad(1071335))));
                }
                else
                {
                    alai.Add(new MiscTable(bv.axad(499208), bv.axad(1071257)));
                }
                if (!string.IsNullOrEmpty(FrmMain.GetWord(bv.axad(1071247))))
                {
                    alai.Add(new MiscTable(bv.axad(84258), FrmMain.GetWord(bv.axad(1071247))));
                }
                else
                {
                    alai.Add(new MiscTable(bv.axad(84258), bv.axad(1071233)));
                }
                if (!string.IsNullOrEmpty(FrmMain.GetWord(bv.axad(1071271))))
                {
                    alai.Add(new MiscTable(bv.axad(33145), FrmMain.GetWord(bv.axad(1071271))));
                }
                else
                {
                    alai.Add(new MiscTable(bv.axad(33145), bv.axad(1071961)));
                }
                // The separator is the translated word wrapped by the same bv.axad(4589) text on
                // each side, so piece S and word W give S+W+S. costMessage is set only in this
                // branch and keeps its earlier value when the period list comes from FillMiscList.
                string separator = bv.axad(4589) + FrmMain.GetWord(bv.axad(1071997)) + bv.axad(4589);
                costMessage = FrmMain.GetWord(bv.axad(288622)) + bv.axad(4589)
                    + FrmMain.GetWord(bv.axad(1071991)) + bv.axad(4589)
                    + FrmMain.GetWord(bv.axad(287928)) + separator
                    + FrmMain.GetWord(bv.axad(288602)) + separator
                    + FrmMain.GetWord(bv.axad(1071247));
            }
            // ArrayList.Clone makes a shallow copy: each copy can gain or lose entries
            // independently, but all of them refer to the same MiscTable objects.
            akzf = (ArrayList)akze.Clone();
            akzg = (ArrayList)akze.Clone();
            akzh = (ArrayList)akze.Clone();
            akzi = (ArrayList)akze.Clone();
            akzj = (ArrayList)akze.Clone();
            akzm = (ArrayList)akzl.Clone();
            akzq = (ArrayList)akzl.Clone();
            akzr = (ArrayList)akzl.Clone();
            akzs = (ArrayList)akzl.Clone();
            akzx = (ArrayList)akzu.Clone();
            akzy = (ArrayList)akzv.Clone();
            // akxe and akxg share the cloned location lists akzx and akzy, while alcv and alcu
            // below bind the originals, so the grids' lists are separate lists from those
            // editors'.
            akxe.jnm.DataSource = akzx;
            akxe.jno.DataSource = akzy;
            akxg.jnm.DataSource = akzx;
            akxg.jno.DataSource = akzy;
            alcv.DataSource = akzu;
            alcu.DataSource = akzv;
            alct.DataSource = akze;
            alcs.DataSource = akzl;
            alcr.DataSource = akzm;
            alcq.DataSource = alaa;
            alcp.DataSource = alab;
            allx.DataSource = akzt;
            aldj.DataSource = alag;
            aldk.DataSource = alai;
            aldp.DataSource = akzz;
            alez.DataSource = alae;
            alfb.DataSource = alad;
            alfd.DataSource = alac;
            algi.DataSource = alam;
            // alaj reuses "All", "TODAY" and three of the period keys from alai, but labels them
            // with fixed English status words instead of translations.
            alaj.Add(new MiscTable("All", "Released"));
            alaj.Add(new MiscTable("TODAY", "WIP"));
            alaj.Add(new MiscTable(bv.axad(18218), "Unproduct"));
            alaj.Add(new MiscTable(bv.axad(18216), "Inspection"));
            alaj.Add(new MiscTable(bv.axad(18222), "Rejected"));
            aleh.DataSource = alaj;
            // Several editors bind to the same list, for example alhj, alhx, allp and alnb all use
            // akzl, so they show the same list object.
            aljz.DataSource = akzf;
            alkt.DataSource = alaf;
            alki.DataSource = alak;
            alkj.DataSource = alal;
            alkk.DataSource = akzj;
            alhj.DataSource = akzl;
            alhx.DataSource = akzl;
            allp.DataSource = akzl;
            alnb.DataSource = akzl;
            alji.DataSource = akzx;
            aljj.DataSource = akzy;
            aljt.DataSource = akzj;
            FillBlankGroupList();
            // aldx binds after FillBlankGroupList has run.
            aldx.DataSource = akzk;
            FrmSplash.piProgress = 50;
            akvg.Refresh();
            // When piDatabase is 1 the query adds CostingCost and LastCost and rounds costs and
            // prices to 4 places, exchange rate to 12 and purchase quantities to 8. Otherwise
            // these are rounded to 2, with the rate at 3, so a cost of 1.23456 shows as 1.2346 in
            // the first case and 1.23 in the second.
            if (FrmMain.piDatabase == 1)
            {
                akvj.CommandText = "SELECT ChemicalCode, CommodityCode, OthersCode, CatCode, ProdCode, I.ProductDescription1, I.ProductDescription2, CatDescription, P.RetUOM, I.ProdGroup, I.LocationCode, I.BinLocation , ROUND(CostingCost,4) as CostingCost, ROUND(LastCost,4) as LastCost, ROUND(AvgCost,4) as AvgCost, ROUND(StdCost,4) as StdCost, ROUND(LatestCost,4) as LatestCost, ROUND(LowestCost,4) as LowestCost, ROUND(RecentCost,4) as RecentCost, ROUND(HighestCost,4) as HighestCost, FirstCost, ROUND(MinimumCost,4) as MinimumCost,ROUND(SalesPrice,4) as SalesPrice, ROUND(SalesPriceWithTax,4) as SalesPriceWithTax, ROUND(SalesPrice2,4) as SalesPrice2, ROUND(SalesPrice2WithTax,4) as SalesPrice2WithTax, ROUND(SalesPrice3,4) as SalesPrice3, ROUND(SalesPrice3WithTax,4) as SalesPrice3WithTax, ROUND(SalesPrice4,4) as SalesPrice4, ROUND(SalesPrice4WithTax,4) as SalesPrice4WithTax, ROUND(SalesPrice5,4) as SalesPrice5, ROUND(SalesPrice5WithTax,4) as SalesPrice5WithTax, I.RetPriceCurr, B.Description as LocationDescription, ROUND(I.Weight,2) as Weight, ROUND(I.Volume,2) as Volume, I.WaterLevel, ROUND(I.ExpiresInMonth,2) as ExpiresInMonth, I.PriceByQty, I.RetQty1, I.RetQty2, I.RetQty3, I.RetQty4, I.RetQty5, I.QtyNo1, I.QtyNo2, I.QtyNo3, I.QtyNo4, I.QtyNo5, ROUND(I.QtyPrice1,4) as QtyPrice1, ROUND(I.QtyPrice2,4) as QtyPrice2, ROUND(I.QtyPrice3,4) as QtyPrice3, ROUND(I.QtyPrice4,4) as QtyPrice4, ROUND(I.QtyPrice5,4) as QtyPrice5, I.SpecialPriceCurr, CONVERT(VARCHAR(10), I.FromDate,21) as SPFromDate, CONVERT(VARCHAR(10),I.ToDate,21) as SPToDate, I.PCurr, ROUND(I.PExRate,12) as PExRate, ROUND(I.Pqty1,8) as PQty1, ROUND(I.PPrice1,12) as PPrice1, ROUND(I.PDiscount1,5) as PDiscount1, ROUND(I.Pqty2,8) as PQty2, ROUND(I.PPrice2,12) as PPrice2, ROUND(I.PDiscount2,5) as PDiscount2, ROUND(I.Pqty3,8) as PQty3, ROUND(I.PPrice3,12) as PPrice3, ROUND(I.PDiscount3,5) as PDiscount3, ROUND(I.Pqty4,8) as PQty4, ROUND(I.PPrice4,12) as PPrice4, ROUND(I.PDiscount4,5) as PDiscount4, ROUND(I.PQty5,8) as PQty5, ROUND(I.PPrice5,12) as PPrice5, ROUND(I.PDiscount5,5) as PDiscount5, I.DefaultCurrCode, I.COMSWeightUnit, I.COMSWeightValue, I.COMSVolumeUnit, I.COMSVolumeValue, I.COMSCartonL, I.COMSCartonW, I.COMSCartonH, I.COMSFCL, I.COMSTotalCBM, I.COMSCalcType, I.COMSCalcValue, I.GLSalesAcc, I.GLSalesAccOffSet, I.GLReturnAcc, I.GLDimension1, I.GLDimension2, I.GLDimension3, I.FiscalYear, I.RefNo1, I.RefNo2, I.Remarks1,I.Remarks2,I.Remarks3,I.Remarks4,I.CountryOfOrigin, I.CountryOfOrigin2, I.Manufacturer, I.Chemicals, I.Manufacturer, I.TransferCode, I.TransferDate, I.ProdCatCode, I.ProdCatCode2, I.ProdCatCode3, I.ProdCatCode4, I.InActiveItem, I.QuoteExpiry, I.UDF_Label, I.UDF_OW, I.UDF_INDT, I.UDF_PV, I.UDF_NPANo, I.UDF_SO, I.UDF_BE, I.UDF_GENDER, I.UDF_IdentityType, I.UDF_QCType, I.UDF_FGCType, I.UDF_FGTax, I.UDF_BCDType, I.UDF_BCD, I.UDF_HighTariffType, I.UDF_HighTariff, I.UDF_HVATType, I.UDF_HVATType, I.UDF_LVATType, I.UDF_LVATType, I.RemarksExpiry, I.UDF_Null01, I.UDF_Null02, I.UDF_Null03, I.UDF_Null04, I.UDF_Null05, I.UDF_Null06, I.UDF_Null07, I.UDF_Null08, I.UDF_Null09, I.UDF_Null10, I.UDF_Null11, I.UDF_Null12, I.UDF_Null13, I.UDF_Null14, I.UDF_Null15, I.UDF_Null16, I.UDF_Null17, I.UDF_Null18, I.UDF_Null19, I.UDF_Null20, I.UDF_Null21, I.UDF_Null22, I.UDF_Null23, I.UDF_Null24, I.UDF_Null25, I.QuoteExpPeriodID,I.ProdCatCode1,I.OffWhite,I.UDF_DETAILS AS CategoryType FROM [CompanySetup].[dbo].Product P INNER JOIN [CompanySetup].[dbo].Code I ON P.ProdCode = I.ItemCode LEFT JOIN [CompanySetup].[dbo].[Location] B ON I.LocationCode = B.LocationCode LEFT JOIN dbo.ProductCategory D ON LEFT(I.ProdCatCode, 1) = D.CatCode WHERE I.ItemType='INVENTORY' AND B.BalOnly = '0' ORDER BY I.ItemCode";
            }
            else
            {
                akvj.CommandText = "SELECT ChemicalCode, CommodityCode, OthersCode, CatCode, ProdCode, I.ProductDescription1, I.ProductDescription2, CatDescription, P.RetUOM, I.ProdGroup, I.LocationCode, I.BinLocation , ROUND(AvgCost,2) as AvgCost, ROUND(StdCost,2) as StdCost, ROUND(LatestCost,2) as LatestCost, ROUND(LowestCost,2) as LowestCost, ROUND(RecentCost,2) as RecentCost, ROUND(HighestCost,2) as HighestCost, FirstCost, ROUND(MinimumCost,2) as MinimumCost,ROUND(SalesPrice,2) as SalesPrice, ROUND(SalesPriceWithTax,2) as SalesPriceWithTax, ROUND(SalesPrice2,2) as SalesPrice2, ROUND(SalesPrice2WithTax,2) as SalesPrice2WithTax, ROUND(SalesPrice3,2) as SalesPrice3, ROUND(SalesPrice3WithTax,2) as SalesPrice3WithTax, ROUND(SalesPrice4,2) as SalesPrice4, ROUND(SalesPrice4WithTax,2) as SalesPrice4WithTax, ROUND(SalesPrice5,2) as SalesPrice5, ROUND(SalesPrice5WithTax,2) as SalesPrice5WithTax, I.RetPriceCurr, B.Description as LocationDescription, ROUND(I.Weight,2) as Weight, ROUND(I.Volume,2) as Volume, I.WaterLevel, ROUND(I.ExpiresInMonth,2) as ExpiresInMonth, I.PriceByQty, I.RetQty1, I.RetQty2, I.RetQty3, I.RetQty4, I.RetQty5, I.QtyNo1, I.QtyNo2, I.QtyNo3, I.QtyNo4, I.QtyNo5, ROUND(I.QtyPrice1,2) as QtyPrice1, ROUND(I.QtyPrice2,2) as QtyPrice2, ROUND(I.QtyPrice3,2) as QtyPrice3, ROUND(I.QtyPrice4,2) as QtyPrice4, ROUND(I.QtyPrice5,2) as QtyPrice5, I.SpecialPriceCurr, CONVERT(VARCHAR(10),I.FromDate,21) as SPFromDate, CONVERT(VARCHAR(10),I.ToDate,21) as SPToDate, I.PCurr, ROUND(I.PExRate,3) as PExRate, ROUND(I.PQty1,2) as PQty1, ROUND(I.PPrice1,2) as PPrice1, ROUND(I.PDiscount1,2) as PDiscount1, ROUND(I.PQty2,2) as PQty2, ROUND(I.PPrice2,2) as PPrice2, ROUND(I.PDiscount2,2) as PDiscount2, ROUND(I.PQty3,2) as PQty3, ROUND(I.PPrice3,2) as PPrice3, ROUND(I.PDiscount3,2) as PDiscount3, ROUND(I.PQty4,2) as PQty4, ROUND(I.PPrice4,2) as PPrice4, ROUND(I.PDiscount4,2) as PDiscount4, ROUND(I.PQty5,2) as PQty5, ROUND(I.PPrice5,2) as PPrice5, ROUND(I.PDiscount5,2) as PDiscount5, I.DefaultCurrCode, I.COMSWeightUnit, I.COMSWeightValue, I.COMSVolumeUnit, I.COMSVolumeValue, I.COMSCartonL, I.COMSCartonW, I.COMSCartonH, I.COMSFCL, I.COMSTotalCBM, I.COMSCalcType, I.COMSCalcValue, I.GLSalesAcc, I.GLSalesAccOffSet, I.GLReturnAcc, I.GLDimension1, I.GLDimension2, I.GLDimension3, I.FiscalYear, I.RefNo1, I.RefNo2, I.Remarks1,I.Remarks2,I.Remarks3,I.Remarks4,I.CountryOfOrigin, I.CountryOfOrigin2,I.Manufacturer, I.Chemicals, I.Manufacturer, I.TransferCode, I.TransferDate, I.ProdCatCode, I.ProdCatCode2, I.ProdCatCode3, I.ProdCatCode4, I.InActiveItem, I.QuoteExpiry, I.UDF_Label, I.UDF_OW, I.UDF_INDT, I.UDF_PV, I.UDF_NPANo, I.UDF_SO, I.UDF_BE, I.UDF_GENDER, I.UDF_IdentityType, I.UDF_QCType, I.UDF_FGCType, I.UDF_FGTax, I.UDF_BCDType, I.UDF_BCD, I.UDF_HighTariffType, I.UDF_HighTariff, I.UDF_HVATType, I.UDF_HVATType, I.UDF_LVATType, I.UDF_LVATType, I.RemarksExpiry, I.UDF_Null01, I.UDF_Null02, I.UDF_Null03, I.UDF_Null04, I.UDF_Null05, I.UDF_Null06, I.UDF_Null07, I.UDF_Null08, I.UDF_Null09, I.UDF_Null10, I.UDF_Null11, I.UDF_Null12, I.UDF_Null13, I.UDF_Null14, I.UDF_Null15, I.UDF_Null16, I.UDF_Null17, I.UDF_Null18, I.UDF_Null19, I.UDF_Null20, I.UDF_Null21, I.UDF_Null22, I.UDF_Null23, I.UDF_Null24, I.UDF_Null25, I.QuoteExpPeriodID,I.ProdCatCode1,I.OffWhite,I.UDF_DETAILS AS CategoryType 	FROM [CompanySetup].[dbo].Product P INNER JOIN [CompanySetup].[dbo].Code I ON P.ProdCode = I.ItemCode LEFT JOIN [CompanySetup].[dbo].[Location] B ON I.LocationCode = B.LocationCode LEFT JOIN dbo.ProductCategory D ON LEFT(I.ProdCatCode, 1) = D.CatCode WHERE I.ItemType='INVENTORY' AND B.BalOnly = '0' ORDER BY I.ItemCode";
            }
            try
            {
                // If the query or the load fails, dsReport.Inventory keeps whatever it held, and
                // the distinct lists below are built from that.
                dsReport.Inventory.Load(akvj.ExecuteReader());
            }
            catch
            {
            }
            DataSet objDataSet = new DataSet();
            // The helper receives objDataSet by reference and returns a table of the distinct
            // ProductDescription1 values from dsReport's Inventory table.
            DataSetHelper objDsHelper = new DataSetHelper(ref objDataSet);
            DataTable objDataTable = new DataTable();
            objDataTable = objDsHelper.SelectDistinct("Inventory", dsReport.Tables["Inventory"], "ProductDescription1");
            // Each distinct description becomes an almx item; ToString turns a DBNull value into
            // an empty string, so a missing description shows as a blank item.
            for (int ds = 0; ds < objDataTable.Rows.Count; ds++)
            {
                almx.Items.Add(objDataTable.Rows[ds]["ProductDescription1"].ToString());
            }
            // objDataSet's first table is removed before another table named Inventory is
            // requested, because a DataSet will not hold two tables with the same name.
            objDataSet.Tables.RemoveAt(0);
            objDataTable = objDsHelper.SelectDistinct("Inventory", dsReport.Tables["Inventory"], "ProdCatCode1");
            for (int id = 0; id < objDataTable.Rows.Count; id++)
            {
                alnq.Items.Add(objDataTable.Rows[id]["ProdCatCode1"].ToString());
            }
            // Every ConnectionDb query is finished by this point, so the connection is closed
            // before the remaining UI setup.
            FrmMain.ConnectionDb.Close();
            FrmSplash.piProgress = 75;
            akvg.Refresh();
            FrmSplash.piProgress = 85;
            akvg.Refresh();
            alba.BringToFront();
            aldg.Checked = true;
            // akxa and akzc record the form's and albn's background colours as they are now,
            // before any later step changes them.
            akxa = BackColor;
            akzc = albn.BackColor;
            // The toolbar state is kept in rtt as well as applied, so later code can read which
            // mode was last set.
            rtt = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreAttach;
            RefreshToolbar(rtt);
            FrmSplash.piProgress = 90;
            akvg.Refresh();
            LoadCurrentInventory(true);
            // akyu keeps almy's text as set by LoadCurrentInventory, so it can be compared against later.
            akyu = almy.Text;
            FillTree();
            // akvg is disposed after the last progress update, so nothing after this point can
            // refresh it.
            akvg.Dispose();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            FormatNumbers();
            // Assigning an index a tab control already holds is not a change, so stepping to 1 and
            // back to 0 makes selecting the first tab an actual change.
            tabMain.SelectedIndex = 1;
            tabMain.SelectedIndex = 0;
            // The resize handler is attached only now; when FrmMain reports the window maximized
            // it is also called once directly, since no resize may follow.
            SizeChanged += new EventHandler(Form_Resize);
            generalPurpose.GetFormState(this);
            generalPurpose.SetGridSize(Text + "ProdCat", frmItemPopup);
            SaveOrLoadLayouts(false);
            if (FrmMain.pbIsMaximized)
            {
                Form_Resize(this, new EventArgs());
            }
            // This runs after the form state and layouts are restored, so alhz's group panel ends
            // up hidden whatever the restored layout set.
            alhz.OptionsView.ShowGroupPanel = false;
            generalPurpose.SetSplitterLocation(Text, aljr, splitMain);
            akxm = false;
            // When pbIsUpdateAC is false, the editors listed in DisableGrids are switched off as
            // the last step of loading.
            if (!FrmMain.pbIsUpdateAC)
            {
                DisableGrids();
            }
        }

        /// <summary>
        /// Sets Enabled to false on eight editors, including alcq and alcp (bound to alaa and alab)
        /// and alfb and alfd (bound to alad and alac); nothing in this method turns them back on.
        /// </summary>
        private void DisableGrids()
        {
            alcq.Enabled = false;
            alcp.Enabled = false;
            alfb.Enabled = false;
            alfd.Enabled = false;
            alin.Enabled = false;
            alim.Enabled = false;
            alip.Enabled = false;
            aliq.Enabled = false;
        }
    }
}
