/*
 * Builds the period sales form's screen and loads its data. LoadLabel fills label, tooltip, tab
 * and grid-column texts from FrmMain.GetWord, and some captions copy texts set earlier in the same
 * method. The Load handler sets fonts and edit rights from FrmMain flags, fills and binds the list
 * sources, and reads buyers, tax types, prices, sales masters and inventory stock over the shared
 * FrmMain.ConnectionStd connection through antb. It then shows the first record or starts a new
 * one. Splash progress advances through anta until anta is disposed near the end.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
    public partial class FrmPeriodBFSales : LorveNia.MDIForm
    {
        /// <summary>
        /// Each text comes from a numbered FrmMain.GetWord lookup. Later statements copy texts set
        /// earlier here, so assignments must keep their order.
        /// </summary>
        public void LoadLabel()
        {
            anxl.Text = FrmMain.GetWord(153);
            anxm.Text = FrmMain.GetWord(2837);
            anxo.Text = FrmMain.GetWord(32647);
            anzw.Text = FrmMain.GetWord(31058);
            anxn.Text = FrmMain.GetWord(35135);
            anxp.Text = FrmMain.GetWord(35121);
            aodm.Text = FrmMain.GetWord(32693);
            aodl.Text = FrmMain.GetWord(32687);
            aodk.Text = FrmMain.GetWord(32673);
            aodj.Text = FrmMain.GetWord(32347);
            anyw.Text = FrmMain.GetWord(32349);
            anyx.Text = FrmMain.GetWord(32343);
            anyy.Text = FrmMain.GetWord(32329);
            anyz.Text = FrmMain.GetWord(32323);
            anza.Text = FrmMain.GetWord(32325);
            anzb.Text = FrmMain.GetWord(32383);
            anzc.Text = FrmMain.GetWord(32369);
            anzd.Text = FrmMain.GetWord(32363);
            anze.Text = FrmMain.GetWord(32365);
            anzf.Text = FrmMain.GetWord(32359);
            anzg.Text = FrmMain.GetWord(32673);
            anzh.Text = FrmMain.GetWord(48694);
            anzi.Text = FrmMain.GetWord(32274);
            anzj.Text = FrmMain.GetWord(32276);
            anzk.Text = FrmMain.GetWord(32270);
            anzp.Text = FrmMain.GetWord(32256);
            anzu.Text = FrmMain.GetWord(32314);
            aoaa.Text = FrmMain.GetWord(48700);
            anxg.Text = FrmMain.GetWord(2843);
            anxh.Text = FrmMain.GetWord(2845);
            aoae.Text = FrmMain.GetWord(2847);
            groupBox2.Text = FrmMain.GetWord(2821);
            anya.Text = FrmMain.GetWord(3001);
            groupBox4.Text = FrmMain.GetWord(2999);
            checkBox1.Text = FrmMain.GetWord(2841);
            anxz.Text = FrmMain.GetWord(2839);
            anzx.Text = FrmMain.GetWord(48806);

            // Tooltips go through anuc. The same word number serves both anxz and anya, and
            // another serves both checkBox1 and aoaa.
            anuc.SetToolTip((Control)anzx, FrmMain.GetWord(48800));
            anuc.SetToolTip((Control)checkBox1, FrmMain.GetWord(48247));
            anuc.SetToolTip((Control)anxz, FrmMain.GetWord(48246));
            anuc.SetToolTip((Control)anya, FrmMain.GetWord(48246));
            anuc.SetToolTip((Control)aoaa, FrmMain.GetWord(48247));

            // These column captions read label texts assigned above, so they must stay below those
            // assignments or they would pick up the designer text.
            aoak.Caption = anxn.Text;
            aoal.Caption = anxp.Text;
            aoam.Caption = aoaa.Text;
            aoan.Caption = anxo.Text;
            aoao.Caption = aodj.Text;
            aoap.Caption = FrmMain.GetWord(32256);
            aoar.Caption = FrmMain.GetWord(31074);
            aoas.Caption = FrmMain.GetWord(32410);
            aoat.Caption = FrmMain.GetWord(32412);
            aoau.Caption = FrmMain.GetWord(31076);
            aoav.Caption = FrmMain.GetWord(31006);
            aoaw.Caption = FrmMain.GetWord(32446);
            aoax.Caption = FrmMain.GetWord(32422);
            aodp.Caption = FrmMain.GetWord(32410);
            aodq.Caption = FrmMain.GetWord(31181);
            aodr.Caption = FrmMain.GetWord(71377);

            // Only drop-down columns 0 and 1 of the lookup editor are captioned, and its drop-down
            // font follows FrmMain.pfFont.
            aode.LookUpEdit.Columns[0].Caption = FrmMain.GetWord(47464);
            aode.LookUpEdit.Columns[1].Caption = FrmMain.GetWord(32426);
            aode.LookUpEdit.AppearanceDropDown.Font = FrmMain.pfFont;

            // aobt's two headings are copied to four other editors so all five show the same
            // column names. Each must already have at least two columns.
            aobt.Columns[0].Caption = FrmMain.GetWord(30986);
            aobt.Columns[1].Caption = FrmMain.GetWord(30988);
            aocl.Columns[0].Caption = aobt.Columns[0].Caption;
            aocl.Columns[1].Caption = aobt.Columns[1].Caption;
            aocy.Columns[0].Caption = aobt.Columns[0].Caption;
            aocy.Columns[1].Caption = aobt.Columns[1].Caption;
            aodb.Columns[0].Caption = aobt.Columns[0].Caption;
            aodb.Columns[1].Caption = aobt.Columns[1].Caption;
            aocw.Columns[0].Caption = aobt.Columns[0].Caption;
            aocw.Columns[1].Caption = aobt.Columns[1].Caption;

            // The two tab titles fall back to "Page 1" and "Page 2" when the lookup returns null
            // or empty. No other text here has a fallback.
            string strCaption = FrmMain.GetWord(30982);
            if (string.IsNullOrEmpty(strCaption))
            {
                strCaption = "Page 1";
            }
            xtraTabPage1.Text = strCaption;
            strCaption = FrmMain.GetWord(31019);
            if (string.IsNullOrEmpty(strCaption))
            {
                strCaption = "Page 2";
            }
            aoca.Text = strCaption;

            // The aob* captions are set first and then copied to the matching aoc* columns, so the
            // grids on both tabs share headings. The copies must follow the originals.
            aobc.Caption = FrmMain.GetWord(32410);
            aobd.Caption = FrmMain.GetWord(31181);
            aobf.Caption = FrmMain.GetWord(31076);
            aobj.Caption = FrmMain.GetWord(31006);
            aobl.Caption = FrmMain.GetWord(30992);
            aobh.Caption = FrmMain.GetWord(31175);
            aobm.Caption = FrmMain.GetWord(32383);
            aobo.Caption = FrmMain.GetWord(31225);
            aobq.Caption = FrmMain.GetWord(32422);
            aobs.Caption = FrmMain.GetWord(31098);
            aobu.Caption = FrmMain.GetWord(32369);
            aobw.Caption = FrmMain.GetWord(31219);
            aoby.Caption = FrmMain.GetWord(31215);
            aocd.Caption = aobc.Caption;
            aoce.Caption = aobm.Caption;
            aocg.Caption = aobo.Caption;
            aoci.Caption = aobq.Caption;
            aock.Caption = aobs.Caption;
            aocm.Caption = aobu.Caption;
            aoco.Caption = aobw.Caption;
            aoct.Caption = aoby.Caption;
            aocv.Caption = FrmMain.GetWord(32365);
            aocq.Caption = FrmMain.GetWord(32386);
            aocs.Caption = FrmMain.GetWord(32388);
            aocx.Caption = FrmMain.GetWord(31201);
            aocz.Caption = FrmMain.GetWord(31131);
            aoda.Caption = FrmMain.GetWord(31133);

            // Runs only when FrmMain.pbFontChange is set, and only after every text above has been
            // assigned.
            if (FrmMain.pbFontChange)
            {
                generalPurpose.ControlsSizeSave(this, anvh, anvg);
            }
        }

        /// <summary>
        /// Steps run in a fixed order: fill tables, apply fonts and edit rights, fill list sources,
        /// query the database, pick a record, and then wire resizing. Splash progress is refreshed
        /// between steps.
        /// </summary>
        private void FrmPeriodBFSales_Load(object sender, System.EventArgs e)
        {

            #region Define variable
            // The buyer table of anxr and the inventory table of anxx are filled through
            // generalPurpose before any control is bound below.
            dsCommon.BuyerDataTable dtBuyer = anxr.Buyer;
            generalPurpose.GetCustomerTable(dtBuyer);

            dsInventory.InventoryDataTable dtInventory = anxx.Inventory;
            generalPurpose.GetInventorySI(dtInventory);
            #endregion
            LorveNia.FrmMain.SetGridViewFont(aodo);
            anui.GridView.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            anui.GridView.Appearance.Row.Font = FrmMain.pfFont;
            // anwv is bound here but only filled by SetComboBoxData further down.
            anui.GridControl.DataSource = anwv;
            LorveNia.FrmMain.SetGridViewFont(anui.GridView);
            LorveNia.FrmMain.SetGridViewFont(aobb);
            LorveNia.FrmMain.SetGridViewFont(aocc);
            LorveNia.FrmMain.SetGridViewFont(aoai);
            LorveNia.FrmMain.SetGridViewFont(aoaj);
            // Column aobh is shown only when FrmMain.pbIsParallel is set.
            if (FrmMain.pbIsParallel)
            {
                aobh.Visible = true;
            }
            else
            {
                aobh.Visible = false;
            }
            // anzq becomes editable only when pbIsCurrency is true. Otherwise it keeps its
            // designer setting.
            if (FrmMain.pbIsCurrency == true)
            {
                anzq.ReadOnly = false;
            }

            #region Label Caption
            anxp.Text = FrmMain.GetWord(35121);
            anxe.SetHelpKeyword(this, "155065a4-ef08-41bf-ba61-e915e4c8ab64.htm");
            // With discounts off, four discount columns lose editing and five fields turn
            // read-only. With discounts on, nothing is changed.
            if (FrmMain.pbIsDiscount == false)
            {
                aobm.OptionsColumn.AllowEdit = false;
                aobo.OptionsColumn.AllowEdit = false;
                aoce.OptionsColumn.AllowEdit = false;
                aocg.OptionsColumn.AllowEdit = false;

                anyc.ReadOnly = true;
                anyd.ReadOnly = true;
                anye.ReadOnly = true;
                anyf.ReadOnly = true;
                anyg.ReadOnly = true;
            }
            // The price column is locked only when FrmMain.pbIsPrice is false.
            if (FrmMain.pbIsPrice == false)
            {
                aobj.OptionsColumn.AllowEdit = false;
            }
            #endregion

            #region Label Date
            // Both date pickers start at FrmMain.pdDate.
            anzm.Value = FrmMain.pdDate;
            aoab.Value = FrmMain.pdDate;
            #endregion
            #region Misellanous
            // The shared command antb runs every unparameterised query below on
            // FrmMain.ConnectionStd.
            antb.Connection = FrmMain.ConnectionStd;

            // Progress climbs 30, 40, 60, 70, 75, 80, then 100. Each step is followed by
            // anta.Refresh, which must happen before anta is disposed.
            FrmSplash.piProgress = 30;
            anta.Refresh();

            // Each of the five items is the looked-up word followed by a fixed suffix, and the
            // first item starts selected.
            string strTerm = FrmMain.GetWord(40);
            anzt.Items.Add(strTerm + "47");
            anzt.Items.Add(strTerm + "34");
            anzt.Items.Add(strTerm + "41");
            anzt.Items.Add(strTerm + "28");
            anzt.Items.Add(strTerm + "27");
            anzt.SelectedIndex = 0;

            #region Set ComboBox Items

            // Lists are filled by numeric code. ArrayList.Clone is shallow, so clones such as anwn
            // and the five copies of anwg get their own list but share item objects.
            generalPurpose.SetComboBoxData(16, anwm);
            anwn = (ArrayList)anwm.Clone();
            generalPurpose.SetComboBoxData(29780, anwo);
            FrmMain.SetComboBoxData(2233, anxc);
            FrmMain.SetComboBoxData(30118, anxd);
            FrmMain.SetComboBoxData(30117, anwr);
            FrmMain.SetComboBoxData(18272, anwg);
            FrmMain.SetComboBoxData(15, anws);
            // Code 15 fills three lists separately rather than cloning one.
            FrmMain.SetComboBoxData(15, anwt);
            FrmMain.SetComboBoxData(15, anwv);
            FrmMain.SetComboBoxData(29784, anwx);
            FrmMain.SetComboBoxData(29032, anwz);
            FrmMain.SetComboBoxData(11, anxa);
            FrmMain.SetComboBoxData(10777, anxb);

            anwy = (ArrayList)anwx.Clone();
            anwh = (ArrayList)anwg.Clone();
            anwi = (ArrayList)anwg.Clone();
            anwj = (ArrayList)anwg.Clone();
            anwk = (ArrayList)anwg.Clone();
            anwl = (ArrayList)anwg.Clone();

            // Each list is bound to its control. aobt and aocl share anwi, so they show the same
            // items.
            anyj.DataSource = anwm;
            anyt.DataSource = anwr;
            anzr.DataSource = anwo;
            anzo.DataSource = anwx;
            aoaq.DataSource = anwy;
            aoay.DataSource = anwv;
            aobt.DataSource = anwi;
            aocl.DataSource = anwi;
            aocw.DataSource = anwn;
            aocy.DataSource = anxc;
            aodb.DataSource = anxd;

            #endregion

            anwc = "PeriodBFSales";
            DataLookup();

            FrmSplash.piProgress = 40;
            anta.Refresh();
            // The connection is opened only if it is closed. Any other state is left alone.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmSplash.piProgress = 60;
            anta.Refresh();

            // The language picks the English or the other buyer name column. The inactive test
            // compares against the text in FrmMain.pszFalse.
            if (FrmMain.psLanguage == "English")
            {
                antb.CommandText = "SELECT tblBuyerMaster.BUM_No, tblBuyerMaster.BUM_NameE FROM tblBuyerMaster WHERE tblBuyerMaster.BUM_inActive =" + FrmMain.pszFalse + ";";
            }
            else
            {
                antb.CommandText = "SELECT tblBuyerMaster.BUM_No, tblBuyerMaster.BUM_NameT FROM tblBuyerMaster WHERE tblBuyerMaster.BUM_inActive =" + FrmMain.pszFalse + ";";
            }
            // Each row becomes an AccTable of trimmed number and name in anwq. A row that throws
            // is skipped, and the reader is closed before antb runs another query.
            anub = antb.ExecuteReader();
            while (anub.Read())
            {
                try
                {
                    anwq.Add(new AccTable(anub[0].ToString().Trim(), anub[1].ToString().Trim()));
                }
                catch { }
            }
            anub.Close();

            // The tax rate is copied into anvw once at load.
            anvw = FrmMain.pdTaxRate;

            FrmSplash.piProgress = 70;
            anta.Refresh();
            #region Dataset
            FrmSplash.piProgress = 75;
            anta.Refresh();
            // anwq was filled just above, so anyu's buyer list is complete at binding time.
            anyi.DataSource = anwp;
            anyu.DataSource = anwq;

            #region Select來自 dsCommon
            // Each Load sits in a try with an empty catch, so a failing query leaves that table
            // unfilled and loading continues.
            antb.CommandText = "SELECT tblTaxType.TAX_Code, tblTaxType.TAX_Percentage, tblTaxType.TAX_Trans FROM tblTaxType";
            try
            {
                anxr.TaxTable.Load(antb.ExecuteReader());
            }
            catch { }
           
            // Only items whose INV_ConsignPeriod equals 100 go into LastPrice.
            antb.CommandText = "SELECT tblInventoryMaster.INV_Item, tblInventoryMaster.INV_Description, tblInventoryMaster.INV_StandardPrice FROM tblInventoryMaster WHERE tblInventoryMaster.INV_ConsignPeriod = 100;";
            try
            {
                anxx.LastPrice.Load(antb.ExecuteReader());
            }
            catch { }
            #endregion

            FrmSplash.piProgress = 80;
            anta.Refresh();

            #region Table Name
            // anud is stored now and passed to RefreshToolbarText near the end.
            anud = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;

            // Sales holds non-recurring masters. SalesR holds recurring masters of type 0, and
            // SalesDetailR joins details to those same masters using the same filter.
            antb.CommandText = "SELECT tblSalesMaster.* FROM tblSalesMaster WHERE tblSalesMaster.SAL_Recurring = " + FrmMain.pszFalse + " AND tblSalesMaster.SAL_SalesType = " + FrmMain.pszFalse + ";";
            try
            {
                anxx.Sales.Load(antb.ExecuteReader());
            }
            catch { }

            antb.CommandText = "SELECT tblSalesMaster.* FROM tblSalesMaster WHERE tblSalesMaster.SAL_Recurring <>" + FrmMain.pszFalse + " AND tblSalesMaster.SAL_SalesType = 0;";
            try
            {
                anxx.SalesR.Load(antb.ExecuteReader());
            }
            catch { }

            antb.CommandText = "SELECT tblSalesDetail.* FROM tblSalesDetail INNER JOIN tblSalesMaster ON tblSalesDetail.SAD_No = tblSalesMaster.SAL_No WHERE tblSalesMaster.SAL_Recurring <>" + FrmMain.pszFalse + " AND tblSalesMaster.SAL_SalesType = 0;";
            try
            {
                anxx.SalesDetailR.Load(antb.ExecuteReader());
            }
            catch { }

            //Select From DataSet ชื่อ dsInventory Table inventory
            OdbcCommand cmdOdbc = new OdbcCommand();
            // The ODBC provider binds '?' markers by position, not name, so Location must be added
            // before Date to match the SQL order.
            cmdOdbc.Connection = FrmMain.ConnectionStd;

            // The LEFT OUTER JOIN and the IS NULL tests keep unlocked type 0 or 4 items that have
            // no location row, and IIF turns their missing stock into 0. For example, an item
            // never stocked at pszLocation still appears with Stock 0.
            cmdOdbc.CommandText = "SELECT tblInventoryMaster.INV_Item, tblInventoryMaster.INV_Description, tblInventoryMaster.INV_UOM, tblInventoryMaster.INV_SalesAccountNo, tblInventoryMaster.INV_StandardPrice,tblInventoryMaster.INV_DiscountPercentage1, tblInventoryMaster.INV_DiscountPercentage2, tblInventoryMaster.INV_DiscountPercentage3, tblInventoryMaster.INV_DiscountPercentage4,  IIF(tblItemPerLocation.UOM_StockQuantity is null,0,tblItemPerLocation.UOM_StockQuantity) AS Stock FROM tblInventoryMaster LEFT OUTER JOIN tblItemPerLocation ON tblInventoryMaster.INV_AutoKey = tblItemPerLocation.UOM_LocationMaster WHERE  tblInventoryMaster.INV_Lock = " + FrmMain.pszFalse + " AND (tblInventoryMaster.INV_InventoryType = 0 OR tblInventoryMaster.INV_InventoryType = 4) AND (tblItemPerLocation.UOM_Location = ? OR tblItemPerLocation.UOM_Location IS NULL) AND (tblItemPerLocation.UOM_EffectiveDate <= ? OR tblItemPerLocation.UOM_EffectiveDate IS NULL) ORDER BY tblItemPerLocation.UOM_EffectiveDate, Stock";
            cmdOdbc.Parameters.Add("@Location", OdbcType.NVarChar);
            cmdOdbc.Parameters.Add("@Date", OdbcType.DateTime);
            cmdOdbc.Parameters["@Location"].Value = FrmMain.pszLocation;
            // The stock cutoff uses today's date, not FrmMain.pdDate.
            cmdOdbc.Parameters["@Date"].Value = System.DateTime.Today;
            try
            {
                // After this load the connection is closed, so later queries must open it again.
                anxx.Inventory.Load(cmdOdbc.ExecuteReader());
            }
            catch { }
            //Close Connection
            FrmMain.ConnectionStd.Close();
            #endregion
            anta.Refresh();
            Cursor.Current = Cursors.Default;
            #endregion
            #endregion

            #region Check Row onf DataView Sales
            // Switch buttons start disabled. When anxt has rows, the first anxk entry is selected,
            // its text is passed to LoadData and the buttons are enabled. Otherwise NewData starts
            // a blank record.
            EnableSwitchButton(false);//Turn Off init
            if (anxt.Count > 0)
            {
                anxk.SelectedIndex = 0;
                EnableSwitchButton(true);
                LoadData(anxk.Text);
                NoValidate();
            }
            else
            {
                NewData();
            }
            #endregion
            // anus and anut are set only after a record has been loaded or started.
            anxi.BringToFront();
            anus = true;
            anut = true;
            FrmSplash.piProgress = 100;
            anta.Refresh();

            // The form and checkBox1 back colours are stored in anue and anuf after loading.
            anue = this.BackColor;
            anuf = checkBox1.BackColor;

            // The toolbar is refreshed with anud before the splash anta is disposed. Nothing may
            // call anta after this point.
            RefreshToolbarText(anud);
            anta.Dispose();

            // SizeChanged is attached only now, so resizes during loading never reach the handler.
            this.SizeChanged += new System.EventHandler(this.FrmPeriodBFSales_ResizeEnd);
            generalPurpose.GetFormState(this);
            generalPurpose.SetCustomGridSize(Text + "Grid", aodn);

            SalesDiscountRefresher(false);

            // When FrmMain.pbIsMaximized is set, the resize handler is called directly once.
            if (FrmMain.pbIsMaximized)
            {
                FrmPeriodBFSales_ResizeEnd(this, new System.EventArgs());
            }
            // anvb is cleared as the final step of loading.
            anvb = false;
        }

        /// <summary>
        /// The shared FormSwitchGotFocus runs first. The resize runs only when aodw is set and the
        /// form isn't maximized, and clearing aodw beforehand limits it to once per setting. A
        /// hidden tabControl is then shown.
        /// </summary>
        private void txtSalAmount1_GotFocus(object sender, System.EventArgs e)
        {
            FormSwitchGotFocus(sender, e);
            if (aodw == true)
            {
                if (FrmMain.pbIsMaximized == false)
                {
                    aodw = false;
                    FrmPeriodBFSales_ResizeEnd(sender, e);
                }
            }
            if (tabControl.Visible == false)
            {
                tabControl.Visible = true;
            }
        }
    }
}
