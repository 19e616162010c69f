/*
 * Prepares the purchase form when it loads and sets up its localized labels. Form5_Load applies
 * the shared colours, fonts and dates from FrmMain, then adjusts labels, tab pages and visibility
 * for the mode in FrmMain.piFormNo. It fills and clones the combo lists, opens
 * FrmMain.ConnectionStd to read accounts, last prices, inventory codes and tax rows into memory,
 * and then closes it. It advances the splash screen at each stage, disposes the splash screen, and
 * hooks up resizing. LoadLabel fills the captions from GetWord, and ShowRecords_Click runs
 * ShowRecords and then clears the status text.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using SpreadsheetGear;

namespace LorveNia
{
    public partial class FrmPurchaseCan : LorveNia.MDIForm
    {
        #region private void Form5_Load(object sender, System.EventArgs e)
        private void Form5_Load(object sender, System.EventArgs e)
        {
            // The tax table is cloned, not shared, so edits bound through nrn never reach
            // dsAccount1.TaxData, the shared copy other forms may read.
            nib = dsAccount1.TaxData.Clone();
            // nrn is bound to the clone, so it starts with the schema of dsAccount1.TaxData but
            // holds no rows.
            nrn.Table = nib;

            // The four buttons take both colours from FrmMain, so this form matches the main
            // window's theme.
            noo.BackColor = FrmMain.pcButtonColor;
            non.BackColor = FrmMain.pcButtonColor;
            nom.BackColor = FrmMain.pcButtonColor;
            nol.BackColor = FrmMain.pcButtonColor;
            noo.ForeColor = FrmMain.pcForeColor;
            non.ForeColor = FrmMain.pcForeColor;
            nom.ForeColor = FrmMain.pcForeColor;
            nol.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            nln.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            FrmMain.SetGridViewFont(nor);
            FrmMain.SetGridViewFont(npk);
            FrmMain.SetGridViewFont(nrp);
            FrmMain.SetGridViewFont(nqd);
            FrmMain.SetGridViewFont(nsw);
            FrmMain.SetGridViewFont(nqk);
            FrmMain.SetGridViewFont(nrc);

            // now is shown only when FrmMain.pbIsParallel is set.
            if (FrmMain.pbIsParallel)
            {
                this.now.Visible = true;
            }
            else
            {
                this.now.Visible = false;
            }

            // nqz starts three months before the working date, and the other three pickers start
            // on it. AddMonths clamps to the month's end, so a working date of 31 May gives 28 or
            // 29 February.
            nns.Value = FrmMain.pdDate;
            nnt.Value = FrmMain.pdDate;
            nqz.Value = FrmMain.pdDate.AddMonths(-3);
            nqx.Value = FrmMain.pdDate;

            // nim picks one of four layouts. Any other value leaves nla and nlc with the texts set
            // just below, leaves nlb as it was, and sets no help keyword.
            nim = LorveNia.FrmMain.piFormNo;
            // These two texts are the defaults that cases 3 and 4 overwrite.
            this.nla.Text = FrmMain.GetWord("30820");
            this.nlc.Text = FrmMain.GetWord("30823");
            switch (nim)
            {
                case 1:
                    this.nlb.Text = FrmMain.GetWord("438");
                    helpProvider1.SetHelpKeyword(this, "08.03.03_Purchase_Transaction.htm");
                    break;
                case 2:
                    this.nlb.Text = FrmMain.GetWord("29779");
                    helpProvider1.SetHelpKeyword(this, "10.02.03_Sales_Query.htm");
                    break;
                case 3:
                    // Removing the page at index 3 shifts any later pages down by one index.
                    this.nkw.TabPages.RemoveAt(3);
                    this.nla.Text = FrmMain.GetWord("30888");
                    this.nlb.Text = FrmMain.GetWord("438");
                    this.nlc.Text = FrmMain.GetWord("30818");
                    // Clearing the bindings detaches nnp from its data source, so in this mode it
                    // no longer follows the current record.
                    this.nnp.DataBindings.Clear();
                    this.nnv.Visible = false;
                    this.nnq.Visible = false;
                    this.nof.Visible = false;
                    helpProvider1.SetHelpKeyword(this, "08.03.04_Purchase_Return_Query.htm");
                    break;
                case 4:
                    // Case 4 hides the same controls as case 3 and also hides nth, nnw, nns and
                    // nnx, which the other modes leave visible.
                    this.nkw.TabPages.RemoveAt(3);
                    this.nla.Text = FrmMain.GetWord("438");
                    this.nlb.Text = FrmMain.GetWord("438");
                    this.nlc.Text = FrmMain.GetWord("24665");
                    this.nnp.DataBindings.Clear();
                    this.nnv.Visible = false;
                    this.nth.Visible = false;
                    this.nnw.Visible = false;
                    this.nns.Visible = false;
                    this.nnq.Visible = false;
                    this.nnx.Visible = false;
                    this.nof.Visible = false;
                    helpProvider1.SetHelpKeyword(this, "08.03.04_Purchase_Return_Query.htm");
                    break;
            }
            // Both commands share the standard connection, which is opened further down before any
            // query runs.
            nfx.Connection = FrmMain.ConnectionStd;
            nfy.Connection = FrmMain.ConnectionStd;

            // The splash screen shows progress at each stage, at 30, 40, 60, 70, 75, 80 and 100.
            FrmSplash.piProgress = 30;
            fSplash.Refresh();

            // Each of the five items is the same localized prefix followed by a fixed suffix.
            // Selecting index 0 makes the first one the default.
            string s = FrmMain.GetWord("17158");
            this.nnk.Items.Add(s + "4600");
            this.nnk.Items.Add(s + "4593");
            this.nnk.Items.Add(s + "4590");
            this.nnk.Items.Add(s + "4578");
            this.nnk.Items.Add(s + "4577");

            this.nnk.SelectedIndex = 0;

            FrmMain.SetComboBoxData("dFForeignCurrency", nkk);
            // The same list njv is filled from a job source or a project source, depending on
            // FrmMain.pbIsJob.
            if (FrmMain.pbIsJob)
            {
                nic.SetComboBoxData("dFSpJob", njv);
            }
            else
            {
                nic.SetComboBoxData("dFSpProject", njv);
            }
            // ArrayList.Clone makes a shallow copy. njw shares its items with njv, but items added
            // to or removed from one list do not change the other, so npy and nnc work on separate
            // lists.
            njw = (ArrayList)njv.Clone();
            njx = (ArrayList)FrmMain.parlAllocation.Clone();

            FrmMain.SetComboBoxData("dFLot", nka);
            FrmMain.SetComboBoxData("dFSpCode", njp);
            FrmMain.SetComboBoxData("dFSpCode", nkb);
            FrmMain.SetComboBoxData("dFSpCode", nkc);
            FrmMain.SetComboBoxData("dFSpCode", nke);
            FrmMain.SetComboBoxData("dFTaxClass", nkg);
            FrmMain.SetComboBoxData("dFNotDefine", nkh);
            FrmMain.SetComboBoxData("dFNotDefine", nki);
            FrmMain.SetComboBoxData("dFTaxClass", nkj);
            FrmMain.SetComboBoxData("dFReasonCode", njy);
            FrmMain.SetComboBoxData("dFReasonCode", nkl);
            FrmMain.SetComboBoxData("dFNotDefine", nkm);
            FrmMain.SetComboBoxData("dFProdCatName1", nkn);
            FrmMain.SetComboBoxData("dFLot", nkp);

            // Five separate copies of the code list are made from njp. Only njr, njt and nju are
            // bound in this method, and njr feeds both npd and npq.
            njq = (ArrayList)njp.Clone();
            njr = (ArrayList)njp.Clone();
            njs = (ArrayList)njp.Clone();
            njt = (ArrayList)njp.Clone();
            nju = (ArrayList)njp.Clone();
            nkt = (ArrayList)nkg.Clone();
            nkq = (ArrayList)nkp.Clone();
            nko = (ArrayList)nkn.Clone();

            // The lists must be filled before they are bound here, because each editor reads its
            // list when its DataSource is set.
            nlw.DataSource = njx;
            nmg.DataSource = nka;
            nnc.DataSource = njv;
            nmz.DataSource = nkg;
            this.npd.DataSource = njr;
            this.npq.DataSource = njr;
            this.npy.DataSource = njw;
            this.nqa.DataSource = nkk;
            this.nqh.DataSource = njt;
            this.nqm.DataSource = nkl;
            this.nqo.DataSource = nkm;
            this.nqq.DataSource = nju;
            this.nrr.DataSource = nkn;
            this.nrt.DataSource = nkp;
            this.nsk.DataSource = nkq;
            this.nss.DataSource = nkt;
            try {
                // nku receives an entry with an empty key and an empty text before it becomes the
                // source of ntf.
                nku.Add(new MiscTable("", ""));
            } catch { }

            this.ntf.DataSource = nku;

            // InitLookUps runs after every DataSource above has been assigned.
            InitLookUps();

            FrmSplash.piProgress = 40;
            fSplash.Refresh();

            // The connection is opened only when it is closed, but it is closed further down in
            // every case, even if it was already open here.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();

            FrmSplash.piProgress = 60;
            fSplash.Refresh();

            if (FrmMain.psLanguage == "eng")
                nfx.CommandText = "SELECT Account.AccountCode, Account.AccountName, Account.NGroup FROM Account Where Account.Editable = " + FrmMain.pszFalse + " order by NGroup asc";
            else
                nfx.CommandText = "SELECT Account.AccountCode, Account.AccountName, Account.NGroup FROM Account Where Account.Editable = " + FrmMain.pszFalse + " order by NGroup asc";
            dataReader = nfx.ExecuteReader();
            while (dataReader.Read())
            {
                try {
                    // Each row adds one AccTable with a trimmed code and name to njz. A row whose
                    // Add throws is skipped and the loop moves on to the next row.
                    njz.Add(new AccTable(dataReader[0].ToString().Trim(), dataReader[1].ToString().Trim()));
                } catch { }
            }
            // The reader is closed here so the connection is free for the next query on nfx.
            dataReader.Close();

            FrmSplash.piProgress = 70;
            fSplash.Refresh();

            // Seven control values are read from FrmMain, and each is then passed to
            // GetAccountName in the block below.
            niz = FrmMain.GetControl("ecDocType");
            nja = FrmMain.GetControl("ecCash");
            njl = FrmMain.GetControl("ecTotalDisc");
            njj = FrmMain.GetControl("ecFC");
            njh = FrmMain.GetControl("dFForeignCurrency");
            njb = FrmMain.GetControl("ecPriceClass");
            njc = FrmMain.GetControl("ecPayment");

            njd = FrmMain.GetAccountName(niz);
            nje = FrmMain.GetAccountName(nja);
            njm = FrmMain.GetAccountName(njl);
            njf = FrmMain.GetAccountName(njb);
            njk = FrmMain.GetAccountName(njj);
            nji = FrmMain.GetAccountName(njh);
            njg = FrmMain.GetAccountName(njc);

            FrmSplash.piProgress = 75;
            fSplash.Refresh();

            // nlv lists the reason codes and nmh lists the accounts read from the database above.
            nlv.DataSource = njy;
            nmh.DataSource = njz;
            //----
            nfx.CommandText = "SELECT * FROM LastPrice ORDER BY LastPrice.PrKey;";
            try {
                // If the load throws, the exception is swallowed and dsInventory1.LastPrice keeps
                // whatever rows it held. The same holds for the two loads below.
                dsInventory1.LastPrice.Load(nfx.ExecuteReader());
            }catch{}

            FrmSplash.piProgress = 80;
            fSplash.Refresh();

            // Only the iCode column is read, for items whose InType equals FrmMain.pszFalse.
            nfx.CommandText = "SELECT iCode FROM Inventory Where InType = " + FrmMain.pszFalse + " ORDER BY PrKey;";
            try{
                dsInventory1.Inventory.Load(nfx.ExecuteReader());
            }catch{}

            nfx.CommandText = "SELECT * FROM TaxTable ORDER BY PrKey;";
            try {
                nlf.TaxTable.Load(nfx.ExecuteReader());
            }catch{}

            // Every query in this method has run by this point, so the lists built below come from
            // data already in memory.
            FrmMain.ConnectionStd.Close();

            //--
            for (int i = 0; i < nlm.Count; i++)
            {
                // nks gets one entry per row of nlm, pairing the trimmed fSpName with the trimmed
                // AccountName.
                nks.Add(new MiscTable(nlm[i]["fSpName"].ToString().Trim(), nlm[i]["AccountName"].ToString().Trim()));
            }

            // nkr starts with an entry that has an empty key and localized text. With three rows
            // in noe, nkr ends with four entries, and this one stays at index 0.
            nkr.Add(new MiscTable(string.Empty, FrmMain.GetWord("24674")));

            for (int i = 0; i < noe.Count; i++)
            {
                nkr.Add(new MiscTable(noe[i]["fSpName"].ToString().Trim(), noe[i]["AccountName"].ToString().Trim()));
            }

            this.nsc.DataSource = nkr;
            this.nse.DataSource = nks;

            // The toolbar state starts at DisableAll. It is applied by Style after nhy has saved
            // the form's current background colour.
            nhx = LorveNiaEnum.RefreshToolbarText.DisableAll;
            fSplash.Refresh();

            Cursor.Current = Cursors.Default;

            // Me and the BringToFront of accPanel1 run before the splash screen reaches 100.
            Me();

            this.accPanel1.BringToFront();

            FrmSplash.piProgress = 100;
            fSplash.Refresh();

            nhy = this.BackColor;
            Style(nhx);
            // The splash screen is disposed only after progress reaches 100. Calling fSplash.Refresh
            // after this line would touch a disposed object.
            fSplash.Dispose();

            // The handler is attached before the saved form state is restored, so size changes
            // during GetFormState already reach it.
            this.SizeChanged += new EventHandler(Form5_SizeChanged);
            nic.GetFormState(this);
            // When the main window is maximized, the handler is called once directly, so the
            // layout is adjusted without waiting for a size change.
            if (FrmMain.pbIsMaximized) Form5_SizeChanged(this, new EventArgs());

            // Without pbIsUpdateAC the two lookups are disabled and npz is hidden, so this happens
            // before focus moves to txtDocumentNo.
            if (!FrmMain.pbIsUpdateAC)
                Form5_Load1();
            // Focus goes to txtDocumentNo as the last step of loading.
            txtDocumentNo.Select();
        }
        #endregion

        #region private void Form5_Load1()
        /// <summary>
        /// This is called from Form5_Load when FrmMain.pbIsUpdateAC is false.
        /// </summary>
        private void Form5_Load1()
        {
            nlv.Enabled = false;
            nmh.Enabled = false;
            npz.Visible = false;
        }
        #endregion

        #region public void LoadLabel()
        /// <summary>
        /// All visible texts and grid column captions come from FrmMain.GetWord. Several captions
        /// copy one already set above, so those pairs always show the same wording.
        /// </summary>
        public void LoadLabel()
        {
            nnw.Text = FrmMain.GetWord("527");
            nld.Text = FrmMain.GetWord("31114");
            nnr.Text = FrmMain.GetWord("555997");
            nnv.Text = FrmMain.GetWord("32347");
            nth.Text = FrmMain.GetWord("47390");
            noo.Text = FrmMain.GetWord("96426");
            non.Text = FrmMain.GetWord("32687");
            nom.Text = FrmMain.GetWord("24665");
            nol.Text = FrmMain.GetWord("32347");
            nmj.Text = FrmMain.GetWord("32349");
            nmk.Text = FrmMain.GetWord("32343");
            nml.Text = FrmMain.GetWord("32329");
            nmm.Text = FrmMain.GetWord("32323");
            nmn.Text = FrmMain.GetWord("29777");
            nmo.Text = FrmMain.GetWord("17112");
            nmp.Text = FrmMain.GetWord("17146");
            nmq.Text = FrmMain.GetWord("17147");
            nmr.Text = FrmMain.GetWord("29787");
            nms.Text = FrmMain.GetWord("17144");
            nmt.Text = FrmMain.GetWord("24665");
            nmu.Text = FrmMain.GetWord("17158");
            nmv.Text = FrmMain.GetWord("17142");
            nmw.Text = FrmMain.GetWord("29775");
            nmx.Text = FrmMain.GetWord("29876");
            nna.Text = FrmMain.GetWord("32256");
            nnj.Text = FrmMain.GetWord("438");
            nng.Text = FrmMain.GetWord("20278");
            checkBox1.Text = FrmMain.GetWord("32310");
            nnm.Text = FrmMain.GetWord("32296");
            nkx.Text = FrmMain.GetWord("30824");
            nky.Text = FrmMain.GetWord("29788");
            nob.Text = FrmMain.GetWord("576615");
            nqu.Text = FrmMain.GetWord("9137");
            groupBox2.Text = FrmMain.GetWord("17131");
            nln.Text = FrmMain.GetWord("17133");
            groupBox4.Text = FrmMain.GetWord("17135");
            nhw.SetToolTip(nlb, FrmMain.GetWord("17124"));
            nhw.SetToolTip(nnl, FrmMain.GetWord("555991"));
            nhw.SetToolTip(nln, FrmMain.GetWord("32494"));
            nqe.Caption = FrmMain.GetWord("47482");
            nqg.Caption = FrmMain.GetWord("31098");
            nqi.Caption = FrmMain.GetWord("47448");
            nsx.Caption = nqe.Caption;
            nsy.Caption = nqg.Caption;
            nsz.Caption = FrmMain.GetWord("31076");
            ntb.Caption = FrmMain.GetWord("71391");
            // nti copies nng's text, so this line must stay after nng is set.
            nti.Text = nng.Text;
            nrq.Caption = FrmMain.GetWord("576537");
            nrs.Caption = FrmMain.GetWord("553038");
            nru.Caption = FrmMain.GetWord("32412");
            nrw.Caption = FrmMain.GetWord("576531");
            nry.Caption = FrmMain.GetWord("576533");
            nsa.Caption = FrmMain.GetWord("32446");
            nsb.Caption = FrmMain.GetWord("576527");
            nsd.Caption = FrmMain.GetWord("528699");
            nsf.Caption = FrmMain.GetWord("576513");
            nsh.Caption = FrmMain.GetWord("96426");
            nsj.Caption = FrmMain.GetWord("576571");
            nsl.Caption = FrmMain.GetWord("30820");
            nsn.Caption = FrmMain.GetWord("30823");
            nsp.Caption = FrmMain.GetWord("576573");
            nsr.Caption = FrmMain.GetWord("97102");
            nte.Caption = FrmMain.GetWord("32410");
            noa.Text = FrmMain.GetWord("20278");
            nql.Caption = FrmMain.GetWord("47438");
            nqn.Caption = FrmMain.GetWord("47424");
            nqp.Caption = FrmMain.GetWord("31098");
            nqr.Caption = FrmMain.GetWord("31076");
            // Six other lookups copy their first two column captions from npd, so npd must be set
            // first, and each of these lookups is indexed at columns 0 and 1.
            npd.Columns[0].Caption = FrmMain.GetWord("30986");
            npd.Columns[1].Caption = FrmMain.GetWord("30988");
            npq.Columns[0].Caption = npd.Columns[0].Caption;
            npq.Columns[1].Caption = npd.Columns[1].Caption;
            nqa.Columns[0].Caption = npd.Columns[0].Caption;
            nqa.Columns[1].Caption = npd.Columns[1].Caption;
            npy.Columns[0].Caption = npd.Columns[0].Caption;
            npy.Columns[1].Caption = npd.Columns[1].Caption;
            nqm.Columns[0].Caption = npd.Columns[0].Caption;
            nqm.Columns[1].Caption = npd.Columns[1].Caption;
            nqo.Columns[0].Caption = npd.Columns[0].Caption;
            nqo.Columns[1].Caption = npd.Columns[1].Caption;
            nqq.Columns[0].Caption = npd.Columns[0].Caption;
            nqq.Columns[1].Caption = npd.Columns[1].Caption;

            // When GetWord returns null or empty for this key or the next, a fixed English caption
            // is used instead.
            string text = FrmMain.GetWord("30982");
            if (string.IsNullOrEmpty(text))
            {
                text = "Column Info";
            }
            xtraTabPage1.Text = text;
            text = FrmMain.GetWord("31019");
            if (string.IsNullOrEmpty(text))
            {
                text = "Column Detail";
            }
            npi.Text = text;
            text = FrmMain.GetWord("555977");
            // This key has no fallback. When it returns null or empty, nof keeps the text it
            // already had.
            if (!string.IsNullOrEmpty(text))
            {
                nof.Text = text;
            }

            nos.Caption = FrmMain.GetWord("32410");
            nou.Caption = FrmMain.GetWord("31181");
            nov.Caption = FrmMain.GetWord("31076");
            nox.Caption = FrmMain.GetWord("31006");
            noy.Caption = FrmMain.GetWord("30992");
            now.Caption = FrmMain.GetWord("31175");
            noz.Caption = FrmMain.GetWord("17112");
            npa.Caption = FrmMain.GetWord("31225");
            npb.Caption = FrmMain.GetWord("97124");
            npc.Caption = FrmMain.GetWord("31098");
            npe.Caption = FrmMain.GetWord("17146");
            npf.Caption = FrmMain.GetWord("31219");
            npg.Caption = FrmMain.GetWord("31221");
            nph.Caption = FrmMain.GetWord("31215");
            // These nine captions repeat the ones set just above them, in the same order.
            npl.Caption = nos.Caption;
            npm.Caption = noz.Caption;
            npn.Caption = npa.Caption;
            npo.Caption = npb.Caption;
            npp.Caption = npc.Caption;
            npr.Caption = npe.Caption;
            nps.Caption = npf.Caption;
            npv.Caption = npg.Caption;
            npw.Caption = nph.Caption;
            npx.Caption = FrmMain.GetWord("17144");
            npt.Caption = FrmMain.GetWord("32386");
            npu.Caption = FrmMain.GetWord("97054");
            npz.Caption = FrmMain.GetWord("31201");
            nra.Text = FrmMain.GetWord("11360");
            nqy.Text = FrmMain.GetWord("11361");
            nrd.Caption = FrmMain.GetWord("438");
            nre.Caption = FrmMain.GetWord("30820");
            nrf.Caption = FrmMain.GetWord("30823");
            nrg.Caption = FrmMain.GetWord("32412");
            nrh.Caption = FrmMain.GetWord("32347");
            nri.Caption = FrmMain.GetWord("332639");
            nrj.Caption = FrmMain.GetWord("306046");
            nrk.Caption = FrmMain.GetWord("31114");
            nrl.Caption = FrmMain.GetWord("48700");
            nrm.Caption = FrmMain.GetWord("30888");

            // Control sizes are saved only when FrmMain.pbFontChange is set, after all texts have
            // been assigned, so the saved sizes include the new captions.
            if (FrmMain.pbFontChange)
            {
                this.nic.ControlsSizeSave(this, Iwidth, Iheight);
            }
        }
        #endregion

        #region private void ShowRecords_Click(object sender, System.EventArgs e)
        private void ShowRecords_Click(object sender, System.EventArgs e)
        {
            // The button passes its own sender and arguments on to ShowRecords.
            ShowRecords(sender, e);
            // The status text is cleared only after ShowRecords returns.
            FrmMain.toolStripStatusLabel2.Text = "";
        }
        #endregion
    }
}
