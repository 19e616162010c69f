/*
 * Sets up the bank deposit screen, which works in one of two modes chosen by alxf: deposits paid
 * to vendors or deposits received from customers. FrmBankDeposit_Load styles the grids and fills
 * the lookup lists. It then points the shared command alvq at FrmMain.ConnectionStd and runs its
 * queries one after another through that command, filling misc codes, tax rates, company details,
 * bank rows and extra column names before closing the connection. After that it reads period dates
 * and values from FrmMain.GetControl, loads the first dvBank row or empties the detail area, and
 * restores saved layout and form state. LoadLabel sets localized captions and tooltips, and many
 * of its captions copy text set earlier in the same method, so the order of its assignments
 * matters.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmBankDeposit : MDIForm
    {
        /// <summary>
        /// Load handler for the deposit screen. It fills the lookup lists, the tax rates, company
        /// details, bank entries and fiscal year dates, then selects the first deposit row if there
        /// is one. alxf decides the mode: 1 shows deposits paid to vendors and 2 shows deposits
        /// received from customers. Any other value matches no case, so bIsPurchase keeps whatever value
        /// it already had.
        /// </summary>
        private void FrmBankDeposit_Load(object e, EventArgs g)
        {
            FrmMain.SetGridViewFont(this.gridViewEntry);
            FrmMain.SetGridViewFont(this.amco);
            FrmMain.SetGridViewFont(this.amce);
            FrmMain.SetGridViewFont(this.amcj);
            FrmMain.SetGridViewFont(this.amdh);
            FrmMain.SetGridViewFont(this.amde);
            FrmMain.SetGridViewFont(this.amdf);
            FrmMain.SetGridViewFont(this.amdg);
            FrmMain.SetGridViewFont(this.amew);
            // The alwz views get their back color and fonts set directly here, and SetGridViewFont
            // is applied to eg as well a few lines further on.
            this.alwz.eg.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            this.alwz.eg.Appearance.GroupPanel.Font = (Font) FrmMain.pfFont;
            this.alwz.eg.Appearance.HeaderPanel.Font = (Font) FrmMain.pfFont;
            this.alwz.eg.Appearance.Row.Font = (Font) FrmMain.pfFont;
            // amft becomes the data source of alwz.ed, and three members are mapped to DetailId,
            // AutoLabel and EmilyCol; LoadLabel later captions those same three from the texts of
            // amah, ambg and amar.
            this.alwz.ed.DataSource = this.amft;
            this.alwz.ee.FieldName = "DetailId";
            this.alwz.ef.FieldName = "AutoLabel";
            this.alwz.eh.FieldName = "EmilyCol";
            FrmMain.SetGridViewFont(this.alwz.eg);
            // The sort is set before GetVendorTable or GetCustomerTable fills ambj.Customer
            // further down, and a DataView keeps its Sort as rows arrive, so the filled rows come
            // out ordered by ContactOnly.
            this.ambj.Customer.DefaultView.Sort = "ContactOnly";
            // alvq is reused for every query in this method: only its CommandText changes before
            // each ExecuteReader.
            this.alvq.Connection = FrmMain.ConnectionStd;
            this.alvr.Connection = FrmMain.ConnectionStd;
            this.alvq.CommandText = "SELECT MiscCode FROM tbl_Misc WHERE MiscType = 'M'";
            // The shared connection is opened only when it is closed, so an already open
            // connection is reused; it stays open through the remaining queries and is closed near
            // the end of this method.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Any failure while loading misc codes is swallowed, MiscTable keeps whatever rows it
            // had, and the load carries on.
            try
            {
                this.ambj.MiscTable.Load(this.alvq.ExecuteReader());
            }
            catch
            {
            }
            // MiscPayment is called with a code and a target list for each of five lists; the two
            // checks below give alzj and alzl one entry with an empty key and the SelectOption
            // word when nothing was added, so those two lists are never left empty.
            this.MiscPayment("CC", this.alzj);
            this.MiscPayment("CU", this.alzk);
            this.MiscPayment("CI", this.alzl);
            this.MiscPayment("MM", this.alzm);
            this.MiscPayment("Z", this.alzq);
            if (this.alzj.Count == 0)
            {
                this.alzj.Add(new MiscTable(string.Empty, FrmMain.GetWord("SelectOption")));
            }
            if (this.alzl.Count == 0)
            {
                this.alzl.Add(new MiscTable(string.Empty, FrmMain.GetWord("SelectOption")));
            }
            // Three fixed entries keyed "1", "2" and "3"; this same alzp instance is then bound to
            // both comboBox12 and amdc.
            this.alzp.Add(new MiscTable("1", FrmMain.GetWord("NoLabelC")));
            this.alzp.Add(new MiscTable("2", FrmMain.GetWord("NoLabelB")));
            this.alzp.Add(new MiscTable("3", FrmMain.GetWord("NoLabelA")));
            this.comboBox12.DataSource = this.alzp;
            // ArrayList.Clone makes a shallow copy: adding or removing entries in alzf leaves
            // FrmMain.parlAllocation unchanged, though both lists hold the same element objects.
            this.alzf = (ArrayList) FrmMain.parlAllocation.Clone();
            this.amfk.DataSource = this.alzf;
            this.ambi.DataSource = this.alzm;
            this.amdc.DataSource = this.alzp;
            this.ameb.DataSource = this.alzq;
            this.aman.BringToFront();
            // The values of alxj and alxl chosen here become part of the bank query text built
            // below; apart from the grid view and data source, the rest only changes wording and
            // help pages between the two modes.
            switch (this.alxf)
            {
                case 1:
                    this.alwx.Table = this.ambp.Purchase;
                    this.amdd.DataSource = this.ambf;
                    this.amdd.MainView = this.amdh;
                    this.bIsPurchase = true;
                    this.alxj = "PayDeposit";
                    this.alxl = "FindPay";
                    this.alxm = "0706";
                    this.amai.Text = FrmMain.GetWord("PayableDeposit");
                    this.amaj.Text = FrmMain.GetWord("VendName");
                    this.amal.Text = FrmMain.GetWord("BillRefundDate");
                    this.amav.Text = this.amal.Text;
                    this.ambg.Text = FrmMain.GetWord("VendRefund");
                    this.alzx.Text = FrmMain.GetWord("AcctPayReprintClearVPerfomaBank2");
                    this.helpProvider1.SetHelpKeyword(this, "Help\\Menu\\bankpaydeposit.htm");
                    // amfp is hidden only in vendor mode; the customer case leaves its visibility
                    // as it was.
                    this.amfp.Visible = false;
                    break;

                case 2:
                    this.alwx.Table = this.ambp.Sales;
                    this.amdd.DataSource = this.ambs;
                    this.amdd.MainView = this.amdf;
                    this.bIsPurchase = false;
                    this.alxj = "RecdDeposit";
                    this.alxl = "FindRecd";
                    this.alxm = "0107";
                    this.amai.Text = FrmMain.GetWord("RecdDeposit");
                    this.amaj.Text = FrmMain.GetWord("CustName");
                    this.amal.Text = FrmMain.GetWord("RevRefundDate");
                    this.amav.Text = this.amal.Text;
                    this.ambg.Text = FrmMain.GetWord("CustRefund");
                    this.alzx.Text = FrmMain.GetWord("AcctReceiveReprintDepBank2");
                    this.helpProvider1.SetHelpKeyword(this, "Help\\Menu\\bankrecddeposit.htm");
                    break;
            }
            // When alxf is neither 1 nor 2, bIsPurchase keeps its earlier value, and both this
            // branch and the vendor or customer queries below follow that kept value.
            if (this.bIsPurchase)
            {
                this.ShowPayeeLookup(true);
                // The culture name is compared exactly, so only "ja-JP" shows ambz; a culture
                // named just "ja" does not.
                if (CultureInfo.CurrentCulture.Name == "ja-JP")
                {
                    this.ambz.Visible = true;
                }
                this.amaw.Visible = true;
            }
            else
            {
                this.ShowDebtorType(true);
                this.amaw.Visible = false;
            }
            this.InitializeCommands();
            string cmdText = "";
            // The company query comes in three forms, and each one aliases its columns to the same
            // names (CompName, VendAddr, TaxNo and so on), so dsCompany.AccInformation receives
            // one column set whichever source is used. With piDatabase 4 the data comes from the
            // AccountInfo row of tbl_Misc, and TaxNo, GTaxNo, VendZip, VendContact, VendTel and
            // VendFax are empty strings.
            if (FrmMain.piDatabase == 4)
            {
                // In the tbl_Misc form, psLanguage "1" leaves VendAddr empty and maps Value2 to
                // Remark and Value3 to VendAddr2, while any other language maps Value2, Value3 and
                // Value4 to VendAddr, Remark and VendAddr2.
                if (FrmMain.psLanguage == "1")
                {
                    cmdText = "SELECT Value1 AS CompName, '' AS VendAddr, '' AS TaxNo, '' AS GTaxNo, '' AS VendZip, '' AS VendContact, '' AS VendTel, '' AS VendFax, Value2 AS Remark, Value3 AS VendAddr2, AsciiName, LocalName FROM tbl_Misc WHERE MiscCode = 'AccountInfo'";
                }
                else
                {
                    cmdText = "SELECT Value1 AS CompName, Value2 AS VendAddr, '' AS TaxNo, '' AS GTaxNo, '' AS VendZip, '' AS VendContact, '' AS VendTel, '' AS VendFax, Value3 AS Remark, Value4 AS VendAddr2, AsciiName, LocalName FROM tbl_Misc WHERE MiscCode = 'AccountInfo'";
                }
            }
            else if (FrmMain.psLanguage == "1")
            {
                cmdText = "SELECT CompName AS CompName, VendAddr AS VendAddr, TaxNo AS TaxNo, GTaxNo AS GTaxNo, VendZip AS VendZip, VendContact AS VendContact, VendTel AS VendTel, VendFax AS VendFax, Remark AS Remark, VendAddr2 AS VendAddr2, AsciiName, LocalName FROM tbl_Account WHERE (AccId = 1)";
            }
            else
            {
                cmdText = "SELECT CompName1 AS CompName, VendAddr1 AS VendAddr, TaxNo1 AS TaxNo, GTaxNo1 AS GTaxNo, VendZip1 AS VendZip, VendContact1 AS VendContact, VendTel1 AS VendTel, VendFax1 AS VendFax, Remark AS Remark, VendAddr2 AS VendAddr2, AsciiName, LocalName FROM tbl_Account WHERE (AccId = 1)";
            }
            // Worked example for alxf 1: the pieces join into SELECT SupId AS ctl00 FROM
            // (PayDeposit) tCount WHERE SupId = 'FindPay' UNION SELECT CustId AS ctl00 FROM (...)
            // tCount WHERE CustId = '...', with FrmMain.pszFalse inserted at both of the last two
            // places. string.Concat turns any null piece into an empty string. The result is
            // loaded into ambj.Bank further down.
            object[] args = new object[] { 
                "SELECT SupId AS ctl00 FROM (", this.alxj, ") tCount WHERE SupId = '", this.alxl, "' UNION SELECT CustId AS ctl00 FROM (", FrmMain.pszFalse, ") tCount WHERE CustId = '", FrmMain.pszFalse, 
                "'"
             };
            string str2 = string.Concat(args);
            // The tax query groups deposit rows (PINo '0' with PInoType DPS for vendors or DCS for
            // customers) into one row per party, tax type and rate. The left outer join keeps rows
            // whose TaxId has no tbl_Misc match, with Tax and TaxRate null.
            string str3 = "";
            if (this.bIsPurchase)
            {
                str3 = "SELECT Purchase.VendId AS DetailId, Vend.ContactOnly AS Payee, TaxType1 AS Tax, TaxRate1 AS TaxRate FROM tbl_Vendor Vend INNER JOIN (tbl_Purchase Purchase LEFT OUTER JOIN tbl_Misc ON Purchase.TaxId = tbl_Misc.MiscCode) ON Vend.VendId = Purchase.VendId WHERE (PINo = '0') AND (PInoType = 'DPS') GROUP BY Purchase.VendId, Vend.ContactOnly, TaxType1, TaxRate1";
                this.objGeneralPurpose.GetVendorTable(this.ambj.Customer);
            }
            else
            {
                str3 = "SELECT Purchase.CustId AS DetailId, Cust.ContactOnly AS Payee, TaxType1 AS Tax, TaxRate1 AS TaxRate FROM tbl_Customer Cust INNER JOIN (tbl_Sales Purchase LEFT OUTER JOIN tbl_Misc ON Purchase.TaxId = tbl_Misc.MiscCode) ON Cust.CustId = Purchase.CustId WHERE (PINo = '0') AND (PInoType = 'DCS') GROUP BY Purchase.CustId, Cust.ContactOnly, TaxType1, TaxRate1";
                this.objGeneralPurpose.GetCustomerTable(this.ambj.Customer);
            }
            // One GetPeriodSE object serves both dates: StartDate is read right after Process("1")
            // and EndDate right after Process("End_Year"). The detail range then copies the search
            // range with the time of day dropped by .Date.
            GetPeriodSE se = new GetPeriodSE();
            se.Process("1");
            this.dateSearchStart.Value = se.StartDate;
            se.Process("End_Year");
            this.dateSearchEnd.Value = se.EndDate;
            this.dateDetailStart.Value = this.dateSearchStart.Value.Date;
            this.dateDetailEnd.Value = this.dateSearchEnd.Value.Date;
            // These three pickers start at FrmMain.pdDate, not at the system clock date.
            this.amaf.Value = FrmMain.pdDate;
            this.amap.Value = FrmMain.pdDate;
            this.amfq.Value = FrmMain.pdDate;
            // The connection state is checked again before the tax, company and bank queries run
            // on it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.alvq.CommandText = str3;
            // A failed tax load is swallowed and TaxTable stays as it was; the combo below is then
            // built from whatever amax holds.
            try
            {
                this.ambj.TaxTable.Load(this.alvq.ExecuteReader());
            }
            catch
            {
            }
            // The tax-rate combo is built with the rows ordered by rate. The view goes back to
            // sorting by tax type afterwards. A null Tax or TaxRate is turned into an empty
            // string, and this loop is not inside a try.
            this.amax.Sort = "TaxRate";
            for (int i = 0; i < this.amax.Count; i++)
            {
                this.alzr.Add(new MiscTable(Convert.ToString(this.amax[i].Row["Tax"]), Convert.ToString(this.amax[i].Row["TaxRate"])));
            }
            this.ambt.DataSource = this.alzr;
            this.amax.Sort = "Tax";
            this.alvq.CommandText = cmdText;
            // Company details and the bank rows are each loaded inside their own try with an empty
            // catch, so either one can fail without stopping the other or the rest of the load.
            try
            {
                this.dsCompany.AccInformation.Load(this.alvq.ExecuteReader());
            }
            catch
            {
            }
            this.alvq.CommandText = str2;
            try
            {
                this.ambj.Bank.Load(this.alvq.ExecuteReader());
            }
            catch
            {
            }
            // The column names for codes $ch0 and $ch1 are read by hand in iColNum order and
            // appended to amgf and amgi. These reads are not wrapped in try, so a query failure
            // here propagates out of the load handler.
            this.alvq.CommandText = "SELECT ColName FROM tbl_ZGlobal WHERE MiscCode = '$ch0' ORDER BY iColNum";
            this.alwt = this.alvq.ExecuteReader();
            while (this.alwt.Read())
            {
                this.amgf.Items.Add(this.alwt[0]);
            }
            // Each reader is closed before the next ExecuteReader on the same command and
            // connection.
            this.alwt.Close();
            this.alvq.CommandText = "SELECT ColName FROM tbl_ZGlobal WHERE MiscCode = '$ch1' ORDER BY iColNum";
            this.alwt = this.alvq.ExecuteReader();
            while (this.alwt.Read())
            {
                this.amgi.Items.Add(this.alwt[0]);
            }
            this.alwt.Close();
            // The connection is closed once every query in this method has run.
            FrmMain.ConnectionStd.Close();
            this.SortAccountView();
            // Each value is fetched from FrmMain.GetControl by its key and stored in a field at
            // this point.
            this.alxw = FrmMain.GetControl("InterUnitPrice");
            this.alxx = FrmMain.GetControl("NoTaxRefund");
            this.alxn = FrmMain.GetControl("Item");
            this.alxp = FrmMain.GetControl("PurchPrice");
            this.alxo = FrmMain.GetControl("CInvAssignment");
            this.alxq = FrmMain.GetControl("CU");
            this.alxs = FrmMain.GetControl("CC");
            this.alxr = FrmMain.GetControl("PInvAssignment");
            this.alxt = FrmMain.GetControl("CI");
            this.alxu = FrmMain.GetControl("PDeptAssignment");
            // alxi starts from FrmMain.pdTaxRate.
            this.alxi = FrmMain.pdTaxRate;
            this.alyi = true;
            string str4 = "";
            // The key of the first dvBank row is taken as trimmed text; when there are no rows it
            // stays empty and is never passed on.
            int count = this.dvBank.Count;
            if (count > 0)
            {
                str4 = this.dvBank[0].Row["DetailId"].ToString().Trim();
            }
            Cursor.Current = Cursors.Default;
            // If there are rows, the first one is loaded; if not, the fields are cleared, the
            // detail area is disabled and only adding is allowed, so an empty list opens in
            // add-only mode.
            if (this.dvBank.Count > 0)
            {
                this.LoadAll(str4);
            }
            else
            {
                this.ClearFields();
                this.SetDetailEnabled(false);
                this.AllowOnlyAdding();
            }
            this.LoadGridLayouts();
            this.defaultBackColor = this.BackColor;
            this.checkBoxBackColor = this.ambr.BackColor;
            // The browse toolbar state is kept in a field as well as applied, so the same state
            // value can be reused.
            this.browseToolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
            this.RefreshToolbarColor(this.browseToolbarState);
            // Totals are computed after LoadAll or ClearFields, so they match whichever state the
            // detail area was left in.
            this.CalculateTotal();
            // The SizeChanged subscription is added only after the form is filled, so size changes
            // during loading do not reach the resize handler through it.
            this.SizeChanged += new EventHandler(this.FrmBankDeposit_Resize);
            this.objGeneralPurpose.GetFormState(this);
            this.objGeneralPurpose.SetGridSize(this.Text + "Size", this.alxa);
            this.EnableMyFromItem(false);
            // When the main window is maximized, the resize handler is called once directly so the
            // layout fits without waiting for a size change.
            if (FrmMain.pbIsMaximized)
            {
                this.FrmBankDeposit_Resize(this, new EventArgs());
            }
            this.alyj = false;
            this.ShowTitleOnTab();
        }

        /// <summary>
        /// Sets localized texts, tooltips and grid column captions. Many captions copy the Text of
        /// a control set earlier in this method, so moving a line can leave a caption with stale or
        /// designer text. For example, amcz, amdt and amen copy ambg.Text, which is set just before
        /// them according to alxf. Here any alxf other than 1 gets the customer wording, unlike the
        /// load handler, where only 2 does.
        /// </summary>
        public void LoadLabel()
        {
            this.alzt.Text = FrmMain.GetWord("CustSupplier");
            this.alzu.Text = FrmMain.GetWord("PayeeSupplierDetails");
            this.amfm.Text = FrmMain.GetWord("ShippingAddress");
            this.amfu.Text = FrmMain.GetWord("PayeeSupplierRemarks");
            this.alzv.Text = FrmMain.GetWord("Description");
            this.alzw.Text = FrmMain.GetWord("Amount");
            this.alzy.Text = this.alzv.Text;
            this.alzz.Text = this.alzw.Text;
            this.amah.Text = FrmMain.GetWord("CustSupplier");
            this.amar.Text = FrmMain.GetWord("Particular");
            this.amfn.Text = FrmMain.GetWord("AddrCol");
            this.amak.Text = FrmMain.GetWord("Origin");
            this.ambo.Text = FrmMain.GetWord("PreTaxAmt");
            this.checkBox1.Text = FrmMain.GetWord("System");
            this.ambr.Text = FrmMain.GetWord("ReTaxBasedOn");
            this.ambd.Text = FrmMain.GetWord("NoTax");
            this.amas.Text = FrmMain.GetWord("SalesPerson");
            this.amat.Text = FrmMain.GetWord("DistChannel");
            this.amau.Text = FrmMain.GetWord("Area");
            this.ambl.Text = FrmMain.GetWord("ToTax");
            this.amgg.Text = FrmMain.GetWord("HpmChecker");
            this.amgh.Text = FrmMain.GetWord("CheckerApp");
            // An empty or missing VChecker word falls back to the literal "Checker"; an empty
            // Follow word further down instead leaves amgc with the text it already has.
            string word = FrmMain.GetWord("VChecker");
            if (string.IsNullOrEmpty(word))
            {
                word = "Checker";
            }
            this.amfs.Text = word;
            this.alxc.SetToolTip(this.ambr, FrmMain.GetWord("ReTaxBasedOnTip"));
            this.alxc.SetToolTip(this.amah, FrmMain.GetWord("CustSupplierTip"));
            this.alxc.SetToolTip(this.amar, FrmMain.GetWord("ParticularTip"));
            this.alxc.SetToolTip(this.alzv, FrmMain.GetWord("DescriptionTip"));
            this.alxc.SetToolTip(this.alzw, FrmMain.GetWord("AmountTip"));
            this.alxc.SetToolTip(this.alzy, FrmMain.GetWord("DescriptionTip"));
            this.alxc.SetToolTip(this.alzz, FrmMain.GetWord("AmountTip"));
            this.alxc.SetToolTip(this.amaw, FrmMain.GetWord("ButtonTip"));
            this.alxc.SetToolTip(this.amag, FrmMain.GetWord("Rate"));
            this.alxc.SetToolTip(this.ambl, FrmMain.GetWord("ToTaxTip"));
            this.alxc.SetToolTip(this.amag, FrmMain.GetWord("Rate"));
            this.amfe.Caption = this.amas.Text;
            this.amff.Caption = FrmMain.GetWord("Dept");
            this.amfi.Caption = FrmMain.GetWord("Project");
            this.amez.Text = FrmMain.GetWord("InvNo");
            if (this.alxf == 1)
            {
                this.ambg.Text = FrmMain.GetWord("VendRefund");
            }
            else
            {
                this.ambg.Text = FrmMain.GetWord("CustRefund");
            }
            this.amcp.Caption = this.amah.Text;
            this.amcq.Caption = this.amar.Text;
            this.amcr.Caption = this.amas.Text;
            this.amcs.Caption = FrmMain.GetWord("CurrCol");
            this.amct.Caption = this.amfi.Caption;
            this.amcu.Caption = FrmMain.GetWord("BillRefundDate");
            this.amcv.Caption = this.amat.Text;
            this.amcw.Caption = this.amau.Text;
            this.amcx.Caption = this.amak.Text;
            this.amcy.Caption = FrmMain.GetWord("Rate");
            this.amcz.Caption = this.ambg.Text;
            this.amck.Caption = FrmMain.GetWord("CurrOrderNo");
            this.amcl.Caption = FrmMain.GetWord("Dept");
            this.amcm.Caption = FrmMain.GetWord("Terms");
            this.amcn.Caption = FrmMain.GetWord("Quote");
            // Columns[0] and Columns[1] are indexed directly, so amfx, amfy, amfz and amfb each
            // need at least two lookup columns or this throws; amfy and amfz copy the amfx
            // captions set just here.
            this.amfx.Properties.Columns[0].Caption = FrmMain.GetWord("CurrOrderNo");
            this.amfx.Properties.Columns[1].Caption = FrmMain.GetWord("Dept");
            this.amfx.Properties.AppearanceDropDown.Font = (Font) FrmMain.pfFont;
            this.amfy.Properties.Columns[0].Caption = this.amfx.Properties.Columns[0].Caption;
            this.amfy.Properties.Columns[1].Caption = this.amfx.Properties.Columns[1].Caption;
            this.amfy.Properties.AppearanceDropDown.Font = (Font) FrmMain.pfFont;
            this.amfz.Properties.Columns[0].Caption = this.amfx.Properties.Columns[0].Caption;
            this.amfz.Properties.Columns[1].Caption = this.amfx.Properties.Columns[1].Caption;
            this.amfz.Properties.AppearanceDropDown.Font = (Font) FrmMain.pfFont;
            // The vendor branch captions the amd* columns and the customer branch the ame*
            // columns; amfg is the only one set in both.
            if (this.alxf == 1)
            {
                this.amfg.Caption = FrmMain.GetWord("CurrCustVend");
                this.amdi.Caption = FrmMain.GetWord("PInvCol");
                this.amdj.Caption = FrmMain.GetWord("InterCol");
                this.amdk.Caption = FrmMain.GetWord("ItemCodeCol");
                this.amdl.Caption = FrmMain.GetWord("CurrCustVend");
                this.amdm.Caption = FrmMain.GetWord("VendRef");
                this.amdn.Caption = FrmMain.GetWord("SupRefNo");
                this.amdo.Caption = FrmMain.GetWord("DONoC");
                this.amdp.Caption = FrmMain.GetWord("VendorDO");
                this.amdq.Caption = FrmMain.GetWord("SalOrderNo");
                this.amdr.Caption = this.amak.Text;
                this.amds.Caption = FrmMain.GetWord("Rate");
                this.amdt.Caption = this.ambg.Text;
                this.amdu.Caption = this.amas.Text;
                this.amdv.Caption = FrmMain.GetWord("Dept");
                this.amdw.Caption = FrmMain.GetWord("TermsCol");
                this.amdx.Caption = FrmMain.GetWord("TotalGST");
                this.amdy.Caption = FrmMain.GetWord("TotalGSTBff");
                this.amdz.Caption = FrmMain.GetWord("Remarks");
            }
            else
            {
                this.amfg.Caption = FrmMain.GetWord("CustomerCode");
                this.amec.Caption = FrmMain.GetWord("POIN");
                this.amed.Caption = FrmMain.GetWord("InvoiceNo");
                this.amee.Caption = FrmMain.GetWord("ItemCodeCol");
                this.amef.Caption = FrmMain.GetWord("CustomerCode");
                this.ameg.Caption = FrmMain.GetWord("VendRef");
                this.ameh.Caption = FrmMain.GetWord("SupRefNo");
                this.amei.Caption = FrmMain.GetWord("DONoC");
                this.amej.Caption = FrmMain.GetWord("CustomerDO");
                this.amek.Caption = FrmMain.GetWord("SalOrderNo");
                this.amel.Caption = this.amak.Text;
                this.amem.Caption = FrmMain.GetWord("Rate");
                this.amen.Caption = this.ambg.Text;
                this.ameo.Caption = this.amas.Text;
                this.amep.Caption = FrmMain.GetWord("Dept");
                this.ameq.Caption = FrmMain.GetWord("TermsCol");
                this.amer.Caption = FrmMain.GetWord("TotalGST");
                this.ames.Caption = FrmMain.GetWord("TotalGSTBff");
                this.amet.Caption = FrmMain.GetWord("DelDate2");
            }
            // These reuse texts set above (amas, amff, amfi, amfn), so they must stay after those
            // assignments.
            this.amcf.Caption = this.amas.Text;
            this.amcg.Caption = this.amff.Caption;
            this.amch.Caption = FrmMain.GetWord("AssignmentCol");
            this.amci.Caption = this.amfi.Caption;
            this.amex.Caption = this.amcf.Caption;
            this.amey.Caption = this.amci.Caption;
            this.amga.Caption = this.amfn.Text;
            this.amgb.Caption = FrmMain.GetWord("ShipMethod");
            string str2 = FrmMain.GetWord("Follow");
            if (!string.IsNullOrEmpty(str2))
            {
                this.amgc.Text = str2;
            }
            this.amfb.Properties.Columns[0].Caption = FrmMain.GetWord("Address");
            this.amfb.Properties.Columns[1].Caption = FrmMain.GetWord("Remark");
            this.amfb.Properties.AppearanceDropDown.Font = (Font) FrmMain.pfFont;
            // The alwz captions copy the texts of amah, ambg and amar, and ambg's text depends on
            // alxf.
            this.alwz.ee.Caption = this.amah.Text;
            this.alwz.ef.Caption = this.ambg.Text;
            this.alwz.eh.Caption = this.amar.Text;
            // Called only after every text in this method has been set.
            this.objGeneralPurpose.ControlsSizeSave(this, this.alxe, this.alxd);
        }

        /// <summary>
        /// Forwards the event straight to FrmBankDeposit_Resize with the same sender and arguments.
        /// </summary>
        private void FrmBankDeposit_SizeChanged(object e, EventArgs g)
        {
            this.FrmBankDeposit_Resize(e, g);
        }
    }
}
