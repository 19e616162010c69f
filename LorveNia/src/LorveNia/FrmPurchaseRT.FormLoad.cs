using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Builds the lookup lists, fills the data tables from one open connection, then shows the
        /// first purchase or an empty form. The splash progress value rises from 30 to 100 along
        /// the way.
        /// </summary>
        private void FrmPurchaseRT_Load(object e, System.EventArgs g)
        {
            aams = new GridCheckMarksSR(gvSerial, bv.axad(36219), aazr, aazq, dvInventorySerial);
            aawh.BackColor = FrmMain.pcButtonColor; aawi.BackColor = FrmMain.pcButtonColor; aawj.BackColor = FrmMain.pcButtonColor; aawk.BackColor = FrmMain.pcButtonColor;
            aawk.ForeColor = FrmMain.pcForeColor; aawj.ForeColor = FrmMain.pcForeColor; aawi.ForeColor = FrmMain.pcForeColor; aawh.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor; aaqv.BackColor = FrmMain.pcMainBackColor; groupBox4.BackColor = FrmMain.pcMainBackColor;

            FrmMain.SetGridViewFont(aazy); aamp.ory.Appearance.HeaderPanel.Font = (System.Drawing.Font)FrmMain.pfFont; aamp.ory.Appearance.Row.Font = (System.Drawing.Font)FrmMain.pfFont;
            aamp.orv.DataSource = aapr;
            FrmMain.SetGridViewFont(aamp.ory); FrmMain.SetGridViewFont(aawn); FrmMain.SetGridViewFont(aaxq); FrmMain.SetGridViewFont(aaug); FrmMain.SetGridViewFont(aauc);
            FrmMain.SetGridViewFont(aauz); FrmMain.SetGridViewFont(aauy); FrmMain.SetGridViewFont(gvHistory); FrmMain.SetGridViewFont(gvSerial); FrmMain.SetGridViewFont(gvTax);

            aazm.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;

            if (FrmMain.pbIsParallel) { aawt.Visible = true; }
            else { aawt.Visible = false; }

            aanq = FrmMain.piFormNo;
            // Form number 1 hides the detail toggle and its two history columns and lets the
            // history columns fill the grid width.
            if (aanq == 1) { chkShowDetail.Visible = false; aavz.Visible = false; aawa.Visible = false; gvHistory.OptionsView.ColumnAutoWidth = true; }

            // The tab is removed by position, so this depends on the designer tab order. Any later
            // code that uses tab indexes sees the shifted positions.
            if (!FrmMain.pbIsInventory) { tabMain.TabPages.RemoveAt(2); }
            if (FrmMain.pbIsCurrency) { aasp.ReadOnly = false; }

            aaoj = bv.axad(318905);
            GetPeriodSE period = new GetPeriodSE();
            period.Process(bv.axad(4624));
            aata.Value = period.StartDate;
            period.Process(bv.axad(4630));
            aatb.Value = period.EndDate;

            System.DateTime localDateTime;
            localDateTime = FrmMain.pdDate.AddMonths(-3);
            // Moves back to day 1 of the month three months earlier, keeping the time of day. For
            // example, day 15 minus 14 days gives day 1.
            localDateTime = localDateTime.AddDays((localDateTime.Day - 1)*-1);
            aato.Value = localDateTime;
            // Takes only the date part of the period end, dropping any time of day.
            aats.Value = aatb.Value.Date;
            currentReport = new DevExpress.XtraReports.UI.XtraReport();

            // The report list is copied after it is filled and before it is bound to the combo
            // box.
            aamr.SetComboBoxRep(bv.axad(845701), aapb); aaoz = bv.axad(845701); aapc = (System.Collections.ArrayList)aapb.Clone();
            cboReport.DataSource = aapb;

            string localString;
            localString = FrmMain.GetWord(bv.axad(30139));
            cboAddressSource.Items.Add(localString + bv.axad(30141));
            cboAddressSource.Items.Add(localString + bv.axad(30128));
            cboAddressSource.Items.Add(localString + bv.axad(30135));
            cboAddressSource.Items.Add(localString + bv.axad(30122));
            cboAddressSource.Items.Add(localString + bv.axad(30121));
            cboAddressSource.SelectedIndex = 0;

            aakm.Connection = FrmMain.ConnectionStd;
            if (FrmMain.pbIsJob) { aamr.SetComboBoxData(bv.axad(30124), aapi); }
            else{ aamr.SetComboBoxData(bv.axad(30115), aapi); }
            // Copied after filling, so aapj holds the same items as aapi but is a separate list.
            aapj = (System.Collections.ArrayList)aapi.Clone();
            FrmSplash.piProgress = 30; aakk.Refresh();

            FrmMain.SetComboBoxData(bv.axad(96672), aaps);
            aaph = (System.Collections.ArrayList)FrmMain.parlAllocation.Clone();
            FrmMain.SetComboBoxData(bv.axad(30117), aapm); 
            FrmMain.SetComboBoxData(bv.axad(18272),  aapd);
            FrmMain.SetComboBoxData(bv.axad(4617),  aapn);
            FrmMain.SetComboBoxData(bv.axad(4617),  aapo);
            FrmMain.SetComboBoxData(bv.axad(4617),  aapq);
            FrmMain.SetComboBoxData(bv.axad(4617),  aapr);
            FrmMain.SetComboBoxData(bv.axad(96524), aapk);
            FrmMain.SetComboBoxData(bv.axad(29784), aapt);
            FrmMain.SetComboBoxData(bv.axad(29778), aapu);
            FrmMain.SetComboBoxData(bv.axad(29777), aapv);
            FrmMain.SetComboBoxData(bv.axad(35232), aapw);
            FrmMain.SetComboBoxData(bv.axad(35239), aapx);
            FrmMain.SetComboBoxData(bv.axad(34906), aapy); 
            // These are shallow copies: each lookup gets its own list while sharing the element
            // objects. Adding or removing items in one list does not change the others.
            aape = (System.Collections.ArrayList)aapd.Clone();
            aapf = (System.Collections.ArrayList)aapd.Clone();
            aapg = (System.Collections.ArrayList)aapd.Clone();
 
            aard.DataSource = aaph;
            aare.DataSource = aapi;
            aaro.DataSource = aapm;
            aaso.DataSource = aapt;
            // Both lookups are bound to the same list aapf, unlike the other lookups, which each
            // get their own copy.
            aaxf.DataSource = aapf;
            aaxz.DataSource = aapf;
            aaym.DataSource = aapj;
            aayo.DataSource = aaps;
            aaus.DataSource = aapu;
            aauu.DataSource = aapv;
            aauw.DataSource = aapw;
            aavo.DataSource = aapq;
            aavp.DataSource = aapd;
            aazo.DataSource = aape;
            aayy.DataSource = aapx;
            aaza.DataSource = aapy;
            aazc.DataSource = aapg; 

            InitCommands();
            InitializeReceiptCommands();

            FrmSplash.piProgress = 40; aakk.Refresh();
            // The connection is opened only when closed. An already open connection is reused as
            // it is.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            FrmSplash.piProgress = 60; aakk.Refresh();

            // The language setting picks one of two query texts. Both add the same false marker
            // and the same suffix.
            if (FrmMain.psLanguage == bv.axad(4583))
                aakm.CommandText = bv.axad(96515) + FrmMain.pszFalse + bv.axad(29698);
            else
                aakm.CommandText = bv.axad(96762) + FrmMain.pszFalse + bv.axad(29698);

            dataReader = aakm.ExecuteReader();
            // A row that throws while being read is skipped silently. Both columns are trimmed,
            // and a failure on one row does not stop the rest.
            while (dataReader.Read()) { try { aapl.Add(new AccTable(dataReader[0].ToString().Trim(), dataReader[1].ToString().Trim())); } catch { } }
            dataReader.Close();
            FrmSplash.piProgress = 70; aakk.Refresh();

            aaon = FrmMain.GetControl(bv.axad(576782));
            aaoo = FrmMain.GetControl(bv.axad(96672));
            aaop = FrmMain.GetControl(bv.axad(96679));
            aaoq = FrmMain.GetControl(bv.axad(34870));
            aaov = FrmMain.GetControl(bv.axad(17597));
            FrmSplash.piProgress = 75; aakk.Refresh();

            aasr.DataSource = aapk; aarp.DataSource = aapl;

            aakm.CommandText = bv.axad(29851);
            // A failed load is swallowed and leaves the table as it was. The form still opens
            // without tax rows.
            try { aaqm.TaxTable.Load(aakm.ExecuteReader()); }
            catch { }
            FrmSplash.piProgress = 80; aakk.Refresh();

            aamr.GetInventoryPI(aaqs.Inventory);

            // Inventory detail and location data load only when the inventory table has fewer than
            // 40000 rows and inventory is enabled. At exactly 40000 rows or more, InventoryR and
            // InventoryLocationR are left unloaded.
            if (aaqs.Inventory.Rows.Count < 40000 && FrmMain.pbIsInventory)
            {
                aamg.Parameters[bv.axad(17979)].Value = FrmMain.pdDate;
                // A failure here is swallowed and leaves InventoryR unloaded, while the location
                // query below still runs.
                try { aaqs.InventoryR.Load(aamg.ExecuteReader()); }
                catch { }

                if (FrmMain.psLanguage == bv.axad(4583))
                    aakm.CommandText = bv.axad(62928) + FrmMain.pszFalse;
                else
                    aakm.CommandText = bv.axad(62639) + FrmMain.pszFalse;

                try { aaqs.InventoryLocationR.Load(aakm.ExecuteReader()); }
                catch { }
            }

            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                aakm.CommandText = bv.axad(845753) + FrmMain.pszFalse + bv.axad(843968);
            else
                aakm.CommandText = bv.axad(843930) + (FrmMain.pszDepartmentNo ?? string.Empty).Replace("'", "''") + bv.axad(513944) + FrmMain.pszFalse + bv.axad(843968);

            try { aaqs.Purchase.Load(aakm.ExecuteReader()); }
            catch { }

            FrmMain.ConnectionStd.Close();

            aamr.GetVendorTable(aaqm.Vendor);

            aakk.Refresh();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // With at least one purchase, the first one is selected and loaded. With none, totals
            // are cleared, the grid is disabled and all three dates default to the working date.
            if (dvPurchase.Count > 0) { cboPurchaseNo.SelectedIndex = 0; setGridEnabled(true); LoadVoucher(cboPurchaseNo.Text); ShowSupplier(); }
            else { ClearTotals(); setGridEnabled(false); dtpDocumentDate.Value = FrmMain.pdDate; aash.Value = FrmMain.pdDate; dtpDueDate.Value = FrmMain.pdDate; }

            pnlHeader.BringToFront();
            LoadLastReport();

            FrmSplash.piProgress = 100; aakk.Refresh();

            // Records the form and checkbox background colours as they are after loading.
            aaml = BackColor; aamm = checkBox1.BackColor; aamk = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            RefreshToolbar(aamk);

            // The progress splash is disposed here, so no aakk.Refresh may follow this line.
            aakk.Dispose(); aanb = true;

            // Switching to page 1 and back visits that page once and always ends on page 0.
            // Selection-change handlers, if any, run for both switches.
            tabMain.SelectedIndex = 1; tabMain.SelectedIndex = 0;
            aawl.SelectedTabPageIndex = 1; aawl.SelectedTabPageIndex = 0;

            // The resize handler is attached only after loading, so size changes made during load
            // do not run it. When the form is maximized, it is called once by hand below.
            SizeChanged += new System.EventHandler(FrmPurchaseRT_Resize);
            aamr.GetFormState(this);aamr.SetCustomGridSize(Text + bv.axad(71282), aazx);

            currentReport.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(xrxtraReport3_DesignerLoaded);
            SaveGridLayouts(false);

            if (FrmMain.pbIsMaximized) { FrmPurchaseRT_Resize(this, new System.EventArgs()); }

            if (!FrmMain.pbIsCost) { aaum.Visible = false; aaup.Visible = false; }

            // Without update rights, the account lookups are disabled and one column is hidden.
            if (!FrmMain.pbIsUpdateAC) { DisableRestrictedControls(); }
            // Cleared as the last step of loading.
            aanl = false;
        }

        private void DisableRestrictedControls()
        {
            aasr.Enabled = false;
            aarp.Enabled = false;

            aayn.Visible = false;
        }

        /// <summary>
        /// Sets the localized texts. Several captions copy text set earlier in this method, so
        /// those source lines must stay above the copies.
        /// </summary>
        public void LoadLabel()
        {
            aaqg.Text = FrmMain.GetWord(bv.axad(851555));
            aaqh.Text = FrmMain.GetWord(bv.axad(502715));

            aaqi.Text = FrmMain.GetWord(bv.axad(507010));
            aaqj.Text = FrmMain.GetWord(bv.axad(96446));
            aaqk.Text = FrmMain.GetWord(bv.axad(35121));

            aawk.Text = FrmMain.GetWord(bv.axad(96426));
            aawj.Text = FrmMain.GetWord(bv.axad(32687));
            aawi.Text = FrmMain.GetWord(bv.axad(96428));
            aawh.Text = FrmMain.GetWord(bv.axad(96422));

            aarr.Text = FrmMain.GetWord(bv.axad(32349));
            aars.Text = FrmMain.GetWord(bv.axad(32343));
            aart.Text = FrmMain.GetWord(bv.axad(32329));
            aaru.Text = FrmMain.GetWord(bv.axad(32323));
            aarv.Text = FrmMain.GetWord(bv.axad(32325));
            aarw.Text = FrmMain.GetWord(bv.axad(32383));
            aarx.Text = FrmMain.GetWord(bv.axad(32369));
            aary.Text = FrmMain.GetWord(bv.axad(97112));
            aarz.Text = FrmMain.GetWord(bv.axad(32316));
            aasa.Text = FrmMain.GetWord(bv.axad(32365));
            aasb.Text = FrmMain.GetWord(bv.axad(32673));
            aasc.Text = FrmMain.GetWord(bv.axad(48694));
            aasd.Text = FrmMain.GetWord(bv.axad(97106));
            aase.Text = FrmMain.GetWord(bv.axad(97108));
            aasf.Text = FrmMain.GetWord(bv.axad(32270));
            aasn.Text = FrmMain.GetWord(bv.axad(97102));
            aasx.Text = FrmMain.GetWord(bv.axad(32314));
            aatd.Text = FrmMain.GetWord(bv.axad(32458));
            aate.Text = FrmMain.GetWord(bv.axad(32460));
            aati.Text = FrmMain.GetWord(bv.axad(745291));
            // Copies the two labels set just above and must stay after them.
            aatp.Text = aatd.Text; aatr.Text = aate.Text;
            cmdReturn.Text = FrmMain.GetWord(bv.axad(48676));

            aaqb.Text = FrmMain.GetWord(bv.axad(32290));
            aaqc.Text = FrmMain.GetWord(bv.axad(32292));
            aasv.Text = FrmMain.GetWord(bv.axad(48848));
            aasz.Text = FrmMain.GetWord(bv.axad(32464));
            aatn.Text = FrmMain.GetWord(bv.axad(100850));

            abac.Text = FrmMain.GetWord(bv.axad(48842));
            aazw.Text = FrmMain.GetWord(bv.axad(48844));

            groupBox2.Text = FrmMain.GetWord(bv.axad(32454));
            aaqv.Text = FrmMain.GetWord(bv.axad(97146));
            groupBox4.Text = FrmMain.GetWord(bv.axad(32498));
            checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
            aaqu.Text = FrmMain.GetWord(bv.axad(32296));
            aasj.Text = FrmMain.GetWord(bv.axad(71189));
            aasl.Text = FrmMain.GetWord(bv.axad(48888));
            aasq.Text = FrmMain.GetWord(bv.axad(97148));

            chkShowDetail.Text = FrmMain.GetWord(bv.axad(71391));
            aamj.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
            aamj.SetToolTip(aaqu, FrmMain.GetWord(bv.axad(48878)));
            aamj.SetToolTip(aasl, FrmMain.GetWord(bv.axad(48882)));
            aamj.SetToolTip(aaqv, FrmMain.GetWord(bv.axad(32494)));
            aamj.SetToolTip(cboReport, FrmMain.GetWord(bv.axad(48864)));
            aamj.SetToolTip(cmdVendorInfo, FrmMain.GetWord(bv.axad(48794)));

            aauh.Caption = FrmMain.GetWord(bv.axad(32410));
            aaui.Caption = FrmMain.GetWord(bv.axad(32412));
            aauj.Caption = FrmMain.GetWord(bv.axad(48816));
            aauk.Caption = FrmMain.GetWord(bv.axad(847136));
            aaul.Caption = FrmMain.GetWord(bv.axad(48812));
            aaum.Caption = FrmMain.GetWord(bv.axad(48806));
            aaun.Caption = FrmMain.GetWord(bv.axad(847322));
            aauo.Caption = FrmMain.GetWord(bv.axad(847324));
            aaup.Caption = FrmMain.GetWord(bv.axad(47448));
            aauq.Caption = FrmMain.GetWord(bv.axad(47442));
            aaur.Caption = FrmMain.GetWord(bv.axad(31060));
            aaut.Caption = FrmMain.GetWord(bv.axad(31054));
            aauv.Caption = FrmMain.GetWord(bv.axad(47444));
            aaud.Caption = FrmMain.GetWord(bv.axad(31098));
            aaue.Caption = FrmMain.GetWord(bv.axad(48816));
            aauf.Caption = FrmMain.GetWord(bv.axad(31175));

            // These reuse label texts set above, so the label lines must run first.
            aava.Caption = aaqi.Text;
            aavb.Caption = aaqk.Text;
            aavc.Caption = FrmMain.GetWord(bv.axad(31181));
            aavd.Caption = FrmMain.GetWord(bv.axad(32446));
            aave.Caption = FrmMain.GetWord(bv.axad(319148));
            aavf.Caption = aaqg.Text;
            aavg.Caption = aaqj.Text;
            aavh.Caption = FrmMain.GetWord(bv.axad(32410));
            aavi.Caption = FrmMain.GetWord(bv.axad(32412));
            aavj.Caption = FrmMain.GetWord(bv.axad(31076));
            aavk.Caption = FrmMain.GetWord(bv.axad(31006));
            aavl.Caption = FrmMain.GetWord(bv.axad(32446));
            aavm.Caption = FrmMain.GetWord(bv.axad(32422));
            aavn.Caption = FrmMain.GetWord(bv.axad(31098));

            aavs.Caption = FrmMain.GetWord(bv.axad(32410));
            aavt.Caption = FrmMain.GetWord(bv.axad(32412));
            aavu.Caption = FrmMain.GetWord(bv.axad(31076));
            aavv.Caption = FrmMain.GetWord(bv.axad(31006));
            aavw.Caption = FrmMain.GetWord(bv.axad(32446));
            aavx.Caption = aaqi.Text;
            aavy.Caption = aaqk.Text;
            aavz.Caption = FrmMain.GetWord(bv.axad(621509));
            aawa.Caption = FrmMain.GetWord(bv.axad(71391));
            aawb.Caption = aaqj.Text;

            aazz.Caption = FrmMain.GetWord(bv.axad(32410));
            abaa.Caption = FrmMain.GetWord(bv.axad(31181));
            abab.Caption = FrmMain.GetWord(bv.axad(71377));

            aamp.orw.Caption = FrmMain.GetWord(bv.axad(30986));
            aamp.orx.Caption = FrmMain.GetWord(bv.axad(30988));
            aayp.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
            aayp.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
            aayp.Properties.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;

            string localString;
            localString = FrmMain.GetWord(bv.axad(30982));
            // Falls back to a fixed text when no translation exists.
            if (string.IsNullOrEmpty(localString)) { localString = bv.axad(31032); }
            xtraTabPage1.Text = localString;

            localString = FrmMain.GetWord(bv.axad(31019));
            if (string.IsNullOrEmpty(localString)) { localString = bv.axad(31021); }
            aaxo.Text = localString;

            aawo.Caption = FrmMain.GetWord(bv.axad(32410));
            aawp.Caption = FrmMain.GetWord(bv.axad(31181));
            aawr.Caption = FrmMain.GetWord(bv.axad(31076));
            aawv.Caption = FrmMain.GetWord(bv.axad(31006));
            aawx.Caption = FrmMain.GetWord(bv.axad(30992));
            aawt.Caption = FrmMain.GetWord(bv.axad(31175));
            aawy.Caption = FrmMain.GetWord(bv.axad(32383));
            aaxa.Caption = FrmMain.GetWord(bv.axad(31225));
            aaxc.Caption = FrmMain.GetWord(bv.axad(97124));
            aaxe.Caption = FrmMain.GetWord(bv.axad(31098));
            aaxg.Caption = FrmMain.GetWord(bv.axad(32369));
            aaxi.Caption = FrmMain.GetWord(bv.axad(31219));
            aaxk.Caption = FrmMain.GetWord(bv.axad(31221));
            aaxm.Caption = FrmMain.GetWord(bv.axad(31215));

            // These copy captions assigned just above and depend on that order.
            aaxr.Caption = aawo.Caption;
            aaxs.Caption = aawy.Caption;
            aaxu.Caption = aaxa.Caption;
            aaxw.Caption = aaxc.Caption;
            aaxy.Caption = aaxe.Caption;
            aaya.Caption = aaxg.Caption;
            aayc.Caption = aaxi.Caption;
            aayh.Caption = aaxk.Caption;
            aayj.Caption = aaxm.Caption;
            aayl.Caption = FrmMain.GetWord(bv.axad(32365));
            aaye.Caption = FrmMain.GetWord(bv.axad(32386));
            aayg.Caption = FrmMain.GetWord(bv.axad(97054));
            aayn.Caption = FrmMain.GetWord(bv.axad(31201));
            aayq.Caption = FrmMain.GetWord(bv.axad(317780));
            aayt.Caption = aasn.Text;
            aayr.Caption = aaxm.Caption;
            aays.Caption = aaxk.Caption;

            aazl.Caption = FrmMain.GetWord(bv.axad(47482));
            aazn.Caption = FrmMain.GetWord(bv.axad(31098));
            aazp.Caption = FrmMain.GetWord(bv.axad(47448));
            aazs.Caption = FrmMain.GetWord(bv.axad(47484));
            aazt.Caption = FrmMain.GetWord(bv.axad(31221));
            cmdSelectBatch.Text = FrmMain.GetWord(bv.axad(847318));

            cmdCloseTax.Text = FrmMain.GetWord(bv.axad(48676));
            aayx.Caption = FrmMain.GetWord(bv.axad(47438));
            aayz.Caption = FrmMain.GetWord(bv.axad(47424));
            aazb.Caption = FrmMain.GetWord(bv.axad(31098));
            aazd.Caption = FrmMain.GetWord(bv.axad(31076)); 

            aaxf.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
            aaxf.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
            aaxf.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;

            aaxz.Columns[0].Caption = aaxf.Columns[0].Caption;
            aaxz.Columns[1].Caption = aaxf.Columns[1].Caption;
            aaxz.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            aayo.Columns[0].Caption = aaxf.Columns[0].Caption;
            aayo.Columns[1].Caption = aaxf.Columns[1].Caption;
            aayo.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            aaym.Columns[0].Caption = aaxf.Columns[0].Caption;
            aaym.Columns[1].Caption = aaxf.Columns[1].Caption;
            aaym.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            aazo.Columns[0].Caption = aaxf.Columns[0].Caption;
            aazo.Columns[1].Caption = aaxf.Columns[1].Caption;
            aazo.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;
            aayy.Columns[0].Caption = aaxf.Columns[0].Caption;
            aayy.Columns[1].Caption = aaxf.Columns[1].Caption;
            aaza.Columns[0].Caption = aaxf.Columns[0].Caption;
            aaza.Columns[1].Caption = aaxf.Columns[1].Caption;
            aazc.Columns[0].Caption = aaxf.Columns[0].Caption;
            aazc.Columns[1].Caption = aaxf.Columns[1].Caption;
            aayy.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont; 
            aaza.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont; 
            aazc.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;

            // Control sizes are saved only when the font has changed.
            if (FrmMain.pbFontChange) { aamr.ControlsSizeSave(this, _FormWidth, _FormHeight); }
        }

        private void FrmPurchaseRT_Activated(object e, System.EventArgs g)
        {
            TabControl_Click(e, g);
            // The flag is cleared before resizing, so the deferred resize runs once per pending
            // request, and only when the form is not maximized.
            if (abam && !FrmMain.pbIsMaximized) { abam = false; FrmPurchaseRT_Resize(e, g); }

            if (tabMain.Visible == false)
                tabMain.Visible = true;

            // Focus goes to the purchase number box each time the form is activated.
            cboPurchaseNo.Select();
        }
    }
}
