/*
 * Sets up a customer maintenance form derived from MDIForm. On load it styles the grids, fills
 * combo boxes from lookup lists and fixed item strings, and runs ODBC queries over
 * FrmMain.ConnectionStd to fill three MiscTable lists and several tables of aopn. It then builds
 * distinct-value item lists from aopn's uzICALERT table. The shared connection is opened when
 * closed and closed again after each batch, and LoadDefinitionTable reloads aomv through aoml,
 * whose connection and query text Load sets first. Captions come from FrmMain.GetWord, and
 * activation reruns tab handling, a one-time resize and a lookup reload when aoni is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Data.Odbc;

using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;

namespace LorveNia
{
    /// <summary>
    /// 客戶清單
    /// </summary>
    public partial class FrmCustomer : LorveNia.MDIForm
    {
        #region windows code
        /// <summary>
        /// Runs once when the form loads, and the order of steps matters because later steps use
        /// what earlier ones set. aomv must be cloned, and aoml given its connection and query,
        /// before LoadDefinitionTable runs. The connection is opened whenever it is found closed
        /// before a reader runs. Failures of the Load calls wrapped in try blocks are swallowed, so
        /// the form still opens with whatever data did load.
        /// </summary>
        private void FrmCustomer_Load(object sender, EventArgs e)
        {
            DevExpress.Utils.AppearanceObject oCurrentCVAppearance = this.aomt.eg.Appearance.EvenRow;
            // Only the even-row appearance gets FrmMain.pcGridBackColor; the other appearances set
            // here receive only the shared font.
            Color backColor = FrmMain.pcGridBackColor;
            oCurrentCVAppearance.BackColor = backColor;
            this.aomt.eg.Appearance.GroupPanel.Font = FrmMain.pfFont;
            this.aomt.eg.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            this.aomt.eg.Appearance.Row.Font = FrmMain.pfFont;

            this.aomt.ed.DataSource = this.aoyo;
            this.aomt.ee.FieldName = "Currency";
            this.aomt.ef.FieldName = "iSortID";
            this.aomt.eh.Visible = false;
            this.aomt.eg.OptionsView.ShowGroupPanel = false;

            FrmMain.SetGridViewFont(this.aomt.eg);

            this.aomx = new GridViewFilterHelperCus(this.aowf);

            FrmMain.SetGridViewFont(this.aowf);

            // Clone copies only the schema of dvCustomer's table, so aomv starts with no rows; it
            // must exist before LoadDefinitionTable fills it further down.
            this.aomv = this.dvCustomer.Table.Clone();

            this.aomb.Connection = FrmMain.ConnectionStd;
            // aoml is not executed here; LoadDefinitionTable runs it later and needs this
            // connection to be set first.
            this.aoml.Connection = FrmMain.ConnectionStd;

            //Language combox
            FrmMain.SetComboBoxData("CultureentryLanuage", this.aooe);
            this.objGeneralPurpose.SetComboBoxData("uzICConsiderationType", this.aooh);
            this.aorf.DataSource = this.aooe;
            this.comboBox12.DataSource = this.aooh;
            // A shallow copy gives aoyj its own list object. Controls bound to the very same list
            // share one binding position, so without the copy a selection in comboBox12 would also
            // move aoyj.
            this.aooi = (ArrayList)this.aooh.Clone();
            this.aoyj.DataSource = this.aooi;

            // Each item text is the localized word for zzzzzAll joined to a fixed key string with
            // no separator. The five combo boxes get different subsets, from one item for aorw up
            // to five for aorv.
            string mstrAll = FrmMain.GetWord("zzzzzAll");
            this.aorv.Items.Add(mstrAll + "uzrp_CustomerStatement");
            this.aorv.Items.Add(mstrAll + "JCCOGA2AA");
            this.aorv.Items.Add(mstrAll + "HEECOA");
            this.aorv.Items.Add(mstrAll + "FFFWACoOprJcc");
            this.aorv.Items.Add(mstrAll + "FFFWAcPrjcc");
            this.aorw.Items.Add(mstrAll + "uzrp_CustomerStatement");
            this.aoss.Items.Add(mstrAll + "uzrp_CustomerStatement");
            this.aoss.Items.Add(mstrAll + "JCCOGA2AA");
            this.aoto.Items.Add(mstrAll + "uzrp_CustomerStatement");
            this.aoto.Items.Add(mstrAll + "JCCOGA2AA");
            this.aoto.Items.Add(mstrAll + "HEECOA");
            this.aouk.Items.Add(mstrAll + "uzrp_CustomerStatement");
            this.aouk.Items.Add(mstrAll + "JCCOGA2AA");
            this.aouk.Items.Add(mstrAll + "HEECOA");
            this.aouk.Items.Add(mstrAll + "FFFWACoOprJcc");
            // Setting SelectedIndex to 0 needs at least one item, which the Add calls above
            // guarantee; run before the adds, it would throw ArgumentOutOfRangeException.
            this.aorv.SelectedIndex = 0;
            this.aorw.SelectedIndex = 0;
            this.aoss.SelectedIndex = 0;
            this.aoto.SelectedIndex = 0;
            this.aouk.SelectedIndex = 0;
            FrmSplash.piProgress = 20;
            this.aoly.Refresh();

            // binding data to comboboxs
            FrmMain.SetComboBoxData("uzICPUMPNumber", this.aood);

            FrmMain.SetComboBoxData("BankEntryBankCode", this.aooc);
            FrmMain.SetComboBoxData("uzAccountCoordinate", this.aoof);
            FrmMain.SetComboBoxData("JCCGAStatusAA", this.aoog);

            // Only the text is set here; the query runs in LoadDefinitionTable, with rows ordered
            // by Sequence.
            this.aoml.CommandText = "Select * from uz0DEFS Order BY Sequence";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The same command runs three times below, with @Character set to 1, 8 and 9, and
            // fills aony, aonz and aoob in turn.
            this.aomb.CommandText = "SELECT Chinese,EntryEnglish FROM RTITA 12";
            this.aomb.Parameters.Add("@Character", OdbcType.NVarChar, 1).Value = "1";
            // Each reader is closed before the parameter changes and the command runs again,
            // because ADO.NET does not allow a new reader on a connection that still has one open.
            this.aoms = this.aomb.ExecuteReader();

            while (this.aoms.Read())
            {
                try
                {
                    // A column that is not a string, such as a NULL read back as DBNull, makes the
                    // cast throw. The empty catch then drops just that row, and reading goes on
                    // with the next one.
                    this.aony.Add(new MiscTable((string)this.aoms[0], (string)this.aoms[1]));
                }
                catch
                {
                }
            }
            this.aoms.Close();

            this.aomb.Parameters["@Character"].Value = "8";
            this.aoms = this.aomb.ExecuteReader();

            while (this.aoms.Read())
            {
                try
                {
                    this.aonz.Add(new MiscTable((string)this.aoms[0], (string)this.aoms[1]));
                }
                catch
                {
                }
            }
            this.aoms.Close();

            this.aomb.Parameters["@Character"].Value = "9";
            this.aoms = this.aomb.ExecuteReader();

            while (this.aoms.Read())
            {
                try
                {
                    this.aoob.Add(new MiscTable((string)this.aoms[0], (string)this.aoms[1]));
                }
                catch
                {
                }
            }
            this.aoms.Close();

            FrmSplash.piProgress = 50;
            this.aoly.Refresh();

            // type comboxs
            this.aooa = (ArrayList)this.aony.Clone();
            this.aoqf.DataSource = this.aooc;
            this.aoqg.DataSource = this.aony;
            this.aoqh.DataSource = this.aonz;
            this.aoqm.DataSource = this.aood;
            // aooa is a shallow copy of aony made just above, so aoql and aoqg show the same
            // MiscTable items while keeping separate selections.
            this.aoql.DataSource = this.aooa;
            this.aoqj.DataSource = this.aoob;
            this.aorg.DataSource = this.aoof;
            this.aovp.DataSource = this.aoog;

            // load general data set
            this.aolz.Connection = FrmMain.ConnectionStd;
            // Only the exact culture name zh-TW reads uzACCORRRI; every other culture, zh-CN
            // included, reads uzACCORRRI_Eng.
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "zh-TW")
            {
                this.aolz.CommandText = "SELECT * FROM uzACCORRRI";
            }
            else
            {
                this.aolz.CommandText = "SELECT * FROM uzACCORRRI_Eng";
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // Each table load sits in its own try block, so a failed query leaves that table
                // as it was and the following loads still run.
                this.aopn.ZipCode.Load(this.aolz.ExecuteReader());
            }
            catch
            {
            }

            // load customer rebate def
            this.aolz.CommandText = "Select * FROM uz0andQQQ";
            try
            {
                this.aopn.CustomerDef.Load(this.aolz.ExecuteReader());
            }
            catch
            {
            }
            FrmSplash.piProgress = 60;
            this.aoly.Refresh();

            // load vendor
            this.aolz.CommandText = "SELECT  *  FROM uzHESQAEOCCA";
            try
            {
                this.aopn.Vendor.Load(this.aolz.ExecuteReader());
            }
            catch
            {
            }

            this.aolz.CommandText = "SELECT * FROM aIICCAEOEEA";
            try
            {
                this.aopn.Buyer.Load(this.aolz.ExecuteReader());
            }
            catch
            {
            }

            this.aolz.CommandText = "Select * FROM EBBOUZCCAA";

            try
            {
                this.aopn.Customer.Load(this.aolz.ExecuteReader());
            }
            catch
            {
            }
            
            // dsTempTable is the scratch DataSet passed to DataSetHelper by ref, and dt is
            // replaced by each SelectDistinct result below.
            DataSet dsTempTable = new DataSet();
            DataSetHelper objTable = new DataSetHelper(ref dsTempTable);
            DataTable dt = new DataTable();
            
            // Each block takes the distinct values of one column of aopn's uzICALERT table and
            // appends them as text to one combo box; a DBNull value becomes an empty string
            // through ToString.
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "uzZCArea");
            for (int i = 0; i < dt.Rows.Count;i++ )
            {
                this.aoxr.Items.Add(dt.Rows[i]["uzZCArea"].ToString());
            }
            // The first table of dsTempTable is dropped before the next SelectDistinct call, which
            // asks for the same name, uzICALERT, again.
            dsTempTable.Tables.RemoveAt(0);

            // State
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "StateConsiderationType");
            for (int i=0;i<dt.Rows.Count;i++)
            {
                this.aoxq.Items.Add(dt.Rows[i]["StateConsiderationType"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            // TaxCode
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "CustomerTaxCodeNumber");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoxp.Items.Add(dt.Rows[i]["CustomerTaxCodeNumber"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            // TAXCounty
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "uzzUR3TaxCounty");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoxy.Items.Add(dt.Rows[i]["uzzUR3TaxCounty"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            // TAXCountry
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "CustomerTaxCountry");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoxx.Items.Add(dt.Rows[i]["CustomerTaxCountry"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            //TAXCity
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "uzzUR3TaxTownship");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoxw.Items.Add(dt.Rows[i]["uzzUR3TaxTownship"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            // TAXState
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "uziAP7TaxProvince");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoxv.Items.Add(dt.Rows[i]["uziAP7TaxProvince"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            // tax1
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "uzUR3Tax1");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoyq.Items.Add(dt.Rows[i]["uzUR3Tax1"].ToString());
            }
            dsTempTable.Tables.RemoveAt(0);

            // tax2
            dt = objTable.SelectDistinct("uzICALERT", this.aopn.Tables["uzICALERT"], "uzUR3Tax2");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.aoyr.Items.Add(dt.Rows[i]["uzUR3Tax2"].ToString());
            }
            
            // The connection is closed here, and LoadDefinitionTable opens it again because it
            // finds it closed.
            FrmMain.ConnectionStd.Close();
            this.LoadDefinitionTable();
            // aomv was cloned from dvCustomer's table earlier, so it has the same schema before its rows
            // are loaded.
            this.aowe.DataSource = this.aomv.DefaultView;
            FrmSplash.piProgress = 80;
            this.aoly.Refresh();

            this.GetDataTable();

            // initialize detail for data view
            this.aoqc.AddNew();
            this.aoqc[0].EndEdit();
            this.aorb.AddNew();
            this.aorb[0].EndEdit();

            // For refresing
            this.formBackColor = this.BackColor;
            this.checkBoxBackColor = this.checkBox1.BackColor;
            Cursor.Current = Cursors.Default;
            FrmSplash.piProgress = 100;
            this.aoly.Refresh();
            // aoly is disposed right after the final progress value, so nothing after this point
            // may refresh it.
            this.aoly.Dispose();

            this.browseToolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurringAttach;
            this.RefreshColor(this.browseToolbarState);
            // The handler is attached only now, so size changes made while the form was being set
            // up do not run it. When the main form is maximized, it is called once by hand below.
            this.SizeChanged += new System.EventHandler(this.FrmCustomer_SizeChanged);

            this.objGeneralPurpose.GetFormState(this);
            this.FunctionSaveAndResorePosition(false);
            if (FrmMain.pbIsMaximized)
            {
                this.FrmCustomer_SizeChanged(this, new EventArgs());
            }

            // find if exist ac upgrade module
            if (!(FrmMain.pbIsUpdateAC))
            {
                this.DisableUpgradeFields();
            }

            this.aonp = false;

            // Nothing from the first record is shown when dvCustomer has no rows.
            if (dvCustomer.Count > 0)
            {
                ShowCurrentCustomer();
            }
        }

        /// <summary>
        /// Disables aoqf and aoqm, whose DataSource lists are aooc and aood. Load calls this only
        /// when FrmMain.pbIsUpdateAC is false.
        /// </summary>
        private void DisableUpgradeFields()
        {
            this.aoqf.Enabled = false;
            this.aoqm.Enabled = false;
        }

        /// <summary>
        /// Reloads aomv with the rows of aoml's query. Existing rows are cleared first, so a
        /// repeated call does not add the new rows on top of the old ones. aomv must already have a
        /// schema, and aoml a connection and command text; FrmCustomer_Load sets both.
        /// </summary>
        private void LoadDefinitionTable()
        {
            // iColCount holds the number of rows, not columns. Clearing keeps the columns, so Load
            // still has a matching schema.
            int iColCount = this.aomv.Rows.Count;
            if (iColCount > 0)
            {
                this.aomv.Clear();
            }

            // The shared connection is opened only when it is closed, so a connection that is
            // already open is reused.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // If the query or load fails, the exception is swallowed and aomv stays empty,
                // since it was cleared above.
                this.aomv.Load(this.aoml.ExecuteReader());
            }
            catch
            {
            }

            // The connection is closed after loading even if it was already open on entry, so
            // callers cannot rely on it staying open.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Sets Text, tooltip and Caption values from FrmMain.GetWord. Many captions copy the text
        /// of a control set earlier in this method, so each source must be assigned before any copy
        /// of it. A copy takes the text at that moment and does not follow later changes.
        /// </summary>
        private void SetControlCaptions()
        {
            this.aoyh.Text = FrmMain.GetWord("zzzzzOrganization");
            this.aooq.Text = FrmMain.GetWord("JCCBIGNAKCOTab");
            this.aoor.Text = FrmMain.GetWord("JCCBIGNAKQQQTab");
            this.aoos.Text = FrmMain.GetWord("JCCBIGNAKACTab"); 
            this.aoru.Text = FrmMain.GetWord("zzzzzCustomerClass");
            this.aopd.Text = FrmMain.GetWord("zzzzzCustomerNumber");
            this.aope.Text = FrmMain.GetWord("CashEntryClient");
            this.aopf.Text = FrmMain.GetWord("UZAMEArtHeEntryClientAbbreviat");
            this.aopg.Text = FrmMain.GetWord("uzMTShortNameEntryClient");
            this.aoph.Text = FrmMain.GetWord("uzMTSNickNameEntryClient");
            this.aopi.Text = FrmMain.GetWord("zzzzzBankArea");
            this.aopj.Text = FrmMain.GetWord("uzMTSAccountNumber");
            this.aorq.Text = FrmMain.GetWord("zzzzzShippingAddress");
            this.aorr.Text = FrmMain.GetWord("CashEntryPostCityId");
            this.aors.Text = FrmMain.GetWord("uziAP3CZipCode");
            this.aovo.Text = FrmMain.GetWord("zzzzzStatus");
            this.aowq.Text = FrmMain.GetWord("zzzzzConsiderationType");

            this.aoxa.Text = FrmMain.GetWord("uziAP3DTitle");    //Mail Title
            this.aoww.Text = this.aoxa.Text;
            this.aoxc.Text = this.aoxa.Text;
            this.aoxe.Text = this.aoxa.Text;
            this.aoxk.Text = this.aoxa.Text;
            this.aovu.Text = FrmMain.GetWord("uziAP3BContactPerson");    //Mail Name

            // The four blocks starting here copy the same ten source texts, aopd through aors,
            // onto four more sets of controls in the same order.
            this.aosh.Text = this.aopd.Text;
            this.aosg.Text = this.aope.Text;
            this.aosf.Text = this.aopf.Text;
            this.aose.Text = this.aopg.Text;
            this.aosd.Text = this.aoph.Text;
            this.aosc.Text = this.aopi.Text;
            this.aosb.Text = this.aopj.Text;
            this.aosa.Text = this.aorq.Text;
            this.aorz.Text = this.aorr.Text;
            this.aory.Text = this.aors.Text;
            this.aotd.Text = this.aopd.Text;
            this.aotc.Text = this.aope.Text;
            this.aotb.Text = this.aopf.Text;
            this.aota.Text = this.aopg.Text;
            this.aosz.Text = this.aoph.Text;
            this.aosy.Text = this.aopi.Text;
            this.aosx.Text = this.aopj.Text;
            this.aosw.Text = this.aorq.Text;
            this.aosv.Text = this.aorr.Text;
            this.aosu.Text = this.aors.Text;
            this.aotz.Text = this.aopd.Text;
            this.aoty.Text = this.aope.Text;
            this.aotx.Text = this.aopf.Text;
            this.aotw.Text = this.aopg.Text;
            this.aotv.Text = this.aoph.Text;
            this.aotu.Text = this.aopi.Text;
            this.aott.Text = this.aopj.Text;
            this.aots.Text = this.aorq.Text;
            this.aotr.Text = this.aorr.Text;
            this.aotq.Text = this.aors.Text;
            this.aouu.Text = this.aopd.Text;
            this.aout.Text = this.aope.Text;
            this.aous.Text = this.aopf.Text;
            this.aour.Text = this.aopg.Text;
            this.aouq.Text = this.aoph.Text;
            this.aoup.Text = this.aopi.Text;
            this.aouo.Text = this.aopj.Text;
            this.aoxl.Text = this.aorq.Text;
            this.aoun.Text = this.aorr.Text;
            this.aoum.Text = this.aors.Text;
            this.aoum.Text = this.aors.Text;

            this.aovn.Text = FrmMain.GetWord("JCCBIGNAKYEJTab");
            this.aovm.Text = FrmMain.GetWord("uzMTSYMTab");
            this.aovl.Text = FrmMain.GetWord("uzMTSSECMTB");
            this.aovk.Text = FrmMain.GetWord("BigSalesFinancial");
            // This replaces the mail-title text that aoww received near the top of this method.
            this.aoww.Text = FrmMain.GetWord("AP5BFiscalStatement");
            this.aowx.Text = FrmMain.GetWord("AP5BProvisionStatement");
            this.aowy.Text = FrmMain.GetWord("uziAPBBillingAddress");
            this.aopv.Text = FrmMain.GetWord("mmainly_0058");
            this.aopw.Text = FrmMain.GetWord("uziAPBZipCode");    //Zip Code
            this.aopx.Text = FrmMain.GetWord("uziAPBFaxNumber");    //Fax Number
            this.aopy.Text = FrmMain.GetWord("zzzzzPhoneNumber");    //Phone Number
            this.aopz.Text = FrmMain.GetWord("uziAPBCountry");    //country
            this.aoqa.Text = FrmMain.GetWord("AEEBEntryProvinceCity");    //Province City
            this.aoqb.Text = FrmMain.GetWord("uziAPBMailingAddress");    //Mailing Address
            this.aoqe.Text = FrmMain.GetWord("JSLDEDAA11");
            this.aoqi.Text = FrmMain.GetWord("removeitem");
            // These copies depend on aopv through aoqa, aoqe and aoqi being set just above.
            this.aoqu.Text = this.aopv.Text;
            this.aoqt.Text = this.aopw.Text;
            this.aoqs.Text = this.aopx.Text;
            this.aoqr.Text = this.aopy.Text;
            this.aoqq.Text = this.aopz.Text;
            this.aoqp.Text = this.aoqa.Text;
            this.aoqo.Text = FrmMain.GetWord("uziAPBName");
            this.aoqn.Text = this.aoqe.Text;
            this.aoqk.Text = this.aoqi.Text;

            this.aore.Text = FrmMain.GetWord("zzzzzCodeTax");
            this.aorh.Text = FrmMain.GetWord("TotalPlanning");
            this.aork.Text = FrmMain.GetWord("mmainly_0156");
            this.aoxt.Text = FrmMain.GetWord("zzzzzCustomerMenu1");
            this.aoxu.Text = FrmMain.GetWord("zzzzzCustomerMenu2");

            this.aomw.SetToolTip(this.aooq, FrmMain.GetWord("zzzzzBasic"));
            this.aomw.SetToolTip(this.aoos, FrmMain.GetWord("accgetacc_0001"));
            this.aomw.SetToolTip(this.aopd, FrmMain.GetWord("BasicInformation"));
            this.aomw.SetToolTip(this.aopj, FrmMain.GetWord("BasicAccountInformation"));
            this.aomw.SetToolTip(this.aorq, FrmMain.GetWord("BasicInformation"));
            this.aomw.SetToolTip(this.aovn, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.aovm, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.aovl, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.checkBox1, FrmMain.GetWord("BasicAccountInformation"));
            this.aomw.SetToolTip(this.aoov, FrmMain.GetWord("BasicAccountInformation"));
            this.aomw.SetToolTip(this.aosr, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.aotn, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.aouj, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.aove, FrmMain.GetWord("BasicOpeningInformation"));
            this.aomw.SetToolTip(this.aovh, FrmMain.GetWord("BasicAccountInformationNotes"));

            // When GetWord returns null or an empty string, a fixed literal is used as the tooltip
            // instead, so the seven controls below never get an empty tooltip.
            string strTooltip = FrmMain.GetWord("JCCBIGNAKADNText");
            if (string.IsNullOrEmpty(strTooltip))
            {
                strTooltip = "県･市 ";
            }
            this.aomw.SetToolTip(this.aovv, strTooltip);
            this.aomw.SetToolTip(this.aovy, strTooltip);
            this.aomw.SetToolTip(this.aovx, strTooltip);
            this.aomw.SetToolTip(this.aovw, strTooltip);
            this.aomw.SetToolTip(this.aowb, strTooltip);
            this.aomw.SetToolTip(this.aowa, strTooltip);
            this.aomw.SetToolTip(this.aovz, strTooltip);

            //ckb and Label
            this.checkBox1.Text = FrmMain.GetWord("JCCBIGNAKAlertTab");
            this.aoov.Text = FrmMain.GetWord("uzMTSNShortTab");
            this.aori.Text = FrmMain.GetWord("uzACH2000ManageTab");
            this.aovf.Text = FrmMain.GetWord("uzACH2000ManageOver");
            this.aovg.Text = FrmMain.GetWord("uzACH2000ManageOpp");

            //Tab 
            this.aoom.Text = FrmMain.GetWord("SYBAA");
            this.aoon.Text = FrmMain.GetWord("SYEAA");
            // aooo and aoop copy the text of checkBox1 and aoov, so those two must be set first,
            // as they are just above.
            this.aooo.Text = this.checkBox1.Text;
            this.aoop.Text = this.aoov.Text;
            this.aovi.Text = FrmMain.GetWord("SYOC");

            this.aovq.Text = FrmMain.GetWord("AU3DFile");
            this.aovj.Text = FrmMain.GetWord("uzMACHHNInput");

            this.aosr.Text = FrmMain.GetWord("LCDTitle");
            this.aotn.Text = FrmMain.GetWord("LCDTitle");
            this.aouj.Text = FrmMain.GetWord("LCDTitle");
            this.aove.Text = FrmMain.GetWord("LCDTitle");

            this.aovr.Text = FrmMain.GetWord("zzzzzSearch");
            this.aowc.Text = FrmMain.GetWord("clear");

            this.aowg.Caption = FrmMain.GetWord("CashEntryId");
            this.aowh.Caption = FrmMain.GetWord("uzMTSAccountNumber");
            this.aowi.Caption = this.aoph.Text;
            this.aowj.Caption = this.aopg.Text;
            this.aowk.Caption = this.checkBox1.Text;
            this.aowl.Caption = this.aoov.Text;
            // aowm and aowo use the same base word with a suffix appended, so a base word X gives
            // X(#1) and X(#2).
            this.aowm.Caption = this.aopv.Text + "(#1)";
            this.aown.Caption = this.aoqb.Text;
            this.aowo.Caption = this.aopv.Text + "(#2)";
            this.aowp.Caption = this.aoqo.Text;
            this.aoxz.Caption = this.aope.Text;
            this.aoya.Caption = this.aopf.Text;
            this.aoyb.Caption = this.aorr.Text;
            this.aoyc.Caption = this.aopi.Text;
            this.aoyd.Caption = this.aopj.Text;
            this.aoye.Caption = this.aorq.Text;
            this.aoyf.Caption = this.aoxa.Text;
            this.aoyg.Caption = this.aors.Text;
            this.aoyi.Caption = this.aowq.Text;
            this.aoyk.Caption = this.aovn.Text;
            this.aoyl.Caption = this.aovm.Text;
            this.aoym.Caption = this.aovl.Text;
            this.aoyn.Caption = this.aovk.Text;

            // These two captions copy aowg and aowh, so they must follow those assignments.
            this.aomt.ee.Caption = this.aowg.Caption;
            this.aomt.ef.Caption = this.aowh.Caption;
            if (FrmMain.pbFontChange)
            {
                // Called only when FrmMain.pbFontChange is set, and only after every text has been
                // assigned, with the form, aons and aonr.
                this.objGeneralPurpose.ControlsSizeSave(this, this.aons, this.aonr);
            }
        }

        /// <summary>
        /// Runs each time the form becomes active. It reruns the tab handler, so tab-dependent
        /// state is refreshed on every return to this form.
        /// </summary>
        private void FrmCustomer_Activated(object sender, System.EventArgs e)
        {
            this.TabControl_SelectedIndexChanged(sender, e);
            // aoyv is cleared before the resize, so the handler runs once per setting of the flag.
            // While the main form is maximized, the flag stays set and the resize waits for a
            // later activation.
            if (this.aoyv && !FrmMain.pbIsMaximized)
            {
                this.aoyv = false;
                this.FrmCustomer_SizeChanged(sender, e);
            }
            if (!this.aool.Visible)
            {
                this.aool.Visible = true;
            }
            if (this.aoni)
            {
                // ReloadLookupLists runs on an activation only while aoni is true.
                this.ReloadLookupLists();
            }

            this.aoyp.Select();
        }
        #endregion
    }
}
