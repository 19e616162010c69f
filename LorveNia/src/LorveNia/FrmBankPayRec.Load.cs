/*
 * Sets up the form when it loads. It binds the shared connections and the grid appearance, fills
 * the combo-box lists, and picks a mode from asui that decides which statements later run. It then
 * reads lookup tables from ConnectionStd and ConnectionDb and builds the atai rows from a reader,
 * before setting the dates, toolbar, size and tab state. The steps run in a fixed order: the mode
 * fields must be set before BuildConnection and InitAllocationCommands, and each reader is closed
 * before aspk runs again. FrmSplash.piProgress climbs from 30 to 100, and asph is refreshed after
 * each step and disposed at the end. HideControl is a separate layout step that hides a group of
 * controls and moves others into their places.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DataGridNetPlus;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
        /// <summary>
        /// The shared connections are opened only when closed and are closed again after each batch
        /// of reads, so this handler does not leave them open. Most table loads sit in empty catch
        /// blocks, so a failing query leaves its table as it was and the load goes on.
        /// </summary>
        private void _INITIAL(object sender,EventArgs e)
        {
            // aspk is the one command used for every read on ConnectionDb below; each query
            // replaces its CommandText and reuses the same command and connection.
            aspk = aspj.GetCommand();
            aspk.Connection = FrmMain.ConnectionDb;
            // The colours of asrk.er come from FrmMain's shared settings, so this grid looks like
            // the other forms' grids; eq is bound to asyo.
            asrk.er.GridLineColor = FrmMain.pcGridLineColor;
            asrk.er.BackColor = FrmMain.pcGridBackColor;
            asrk.er.MappingName = bv.axad(336262);
            asrk.eq.DataSource = asyo;
            asrk.es.MappingName = bv.axad(59886);
            asrk.et.MappingName = bv.axad(351174);
            asrk.eu.MappingName = bv.axad(36464);
            asrk.ev.MappingName = bv.axad(18336);
            // The appearance fonts of asrm.eg come from FrmMain.pfFont, and its data comes from
            // atgk.
            asrm.eg.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            asrm.eg.Appearance.GroupPanel.Font = FrmMain.pfFont;
            asrm.eg.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            asrm.eg.Appearance.Row.Font = FrmMain.pfFont;
            asrm.ed.DataSource = atgk;
            asrm.ee.FieldName = bv.axad(42904);
            asrm.ef.FieldName = bv.axad(36464);
            asrm.eh.FieldName = bv.axad(49763);
            // Each grid view on the form passes through SetGridViewFont, so all of them share
            // FrmMain's font setting.
            FrmMain.SetGridViewFont(asrm.eg);
            FrmMain.SetGridViewFont(atea);
            FrmMain.SetGridViewFont(atap);
            FrmMain.SetGridViewFont(atbc);
            FrmMain.SetGridViewFont(atbl);
            FrmMain.SetGridViewFont(atby);
            FrmMain.SetGridViewFont(atcd);
            FrmMain.SetGridViewFont(atcj);
            FrmMain.SetGridViewFont(atck);
            FrmMain.SetGridViewFont(atdc);
            FrmMain.SetGridViewFont(atcl);
            FrmMain.SetGridViewFont(atep);
            FrmMain.SetGridViewFont(atfp);
            FrmMain.SetGridViewFont(atfw);
            xtraTabPage1.Font = FrmMain.pfFont;
            atdw.Font = FrmMain.pfFont;
            xtraTabPage3.Font = FrmMain.pfFont;
            aten.Font = FrmMain.pfFont;
            objGeneralPurpose.SetComboBoxData(bv.axad(29780), asvu);

            // New rows cannot be added through asrf.
            asrf.AllowNew = false;
            // aspo and asra both use ConnectionStd; asra's text is set here and run just once
            // below, to fill MiscTable.
            aspo.Connection = FrmMain.ConnectionStd;
            asra.Connection = FrmMain.ConnectionStd;
            asra.CommandText = bv.axad(597957);

            // Open is called only when the connection is closed, because opening an already open
            // ADO.NET connection throws.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                asxr.MiscTable.Load(asra.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed whether or not the read succeeded, since the empty catch
            // lets control reach this line in both cases.
            FrmMain.ConnectionStd.Close();

            // The sort key of asxs depends on FrmMain.psLanguage, so the lists read from it follow
            // the chosen language.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                asxs.Sort = bv.axad(4525);
            }
            else
            {
                asxs.Sort = bv.axad(18204);
            }

            // asvm, asvn and asvo are filled from the same key, so they start with the same
            // entries.
            _SET_COMBOBOX_DATA(bv.axad(63614), asvc);
            _SET_COMBOBOX_DATA(bv.axad(71445), asvf);
            _SET_COMBOBOX_DATA(bv.axad(71432), asvg);
            _SET_COMBOBOX_DATA(bv.axad(71439), asvi);
            _SET_COMBOBOX_DATA(bv.axad(29784), asvm);
            _SET_COMBOBOX_DATA(bv.axad(29784), asvn);
            _SET_COMBOBOX_DATA(bv.axad(29784), asvo);
            _SET_COMBOBOX_DATA(bv.axad(4617), asvp);
            FrmSplash.piProgress = 30;
            asph.Refresh();

            // An empty list gets one placeholder entry, with an empty code and the GetWord text,
            // so the combo boxes bound to it and to its clones have at least one item.
            if (asvc.Count == 0)
            {
                asvc.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            if (asvg.Count == 0)
            {
                asvg.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }

            if (asvi.Count == 0)
            {
                asvi.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }

            // Clone gives a separate ArrayList holding the same MiscTable objects. Controls bound
            // to different lists get separate WinForms currency managers, so choosing in one combo
            // box does not move another.
            asvh = (ArrayList)asvg.Clone();
            asvj = (ArrayList)asvi.Clone();

            asvd = (ArrayList)asvc.Clone();
            asve = (ArrayList)asvc.Clone();

            // asvk holds six fixed code/text pairs. comboBox12 binds asvk, while atbx and atfh
            // each bind their own clone.
            asvk.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
            asvk.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
            asvk.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));
            asvk.Add(new MiscTable(bv.axad(18222), FrmMain.GetWord(bv.axad(18180))));
            asvk.Add(new MiscTable(bv.axad(71484), FrmMain.GetWord(bv.axad(71474))));
            asvk.Add(new MiscTable(bv.axad(18220), FrmMain.GetWord(bv.axad(18238))));

            asvl = (ArrayList)asvk.Clone();

            atbx.DataSource = asvl;
            atdb.DataSource = asvp;
            atel.DataSource = asvu;
            atfg.DataSource = asvo;
            atfh.DataSource = (ArrayList)asvl.Clone();
            atfi.DataSource = (ArrayList)asvu.Clone();
            comboBox12.DataSource = asvk;
            aszs.DataSource = asvh;
            aszr.DataSource = asvi;
            asze.DataSource = asve;

            // Both allocation lists are copies of FrmMain.parlAllocation, so atge and atgg select
            // on their own.
            asux = (ArrayList)FrmMain.parlAllocation.Clone();
            asuy = (ArrayList)FrmMain.parlAllocation.Clone();

            atge.DataSource = asux;
            asxm.DataSource = asvm;
            atgg.DataSource = asuy;

            atdu.BringToFront();

            // These fields store the values returned by GetControl; asse and assf are used by mode
            // 1 just below.
            asrw = FrmMain.GetControl(bv.axad(30118));
            asry = FrmMain.GetControl(bv.axad(590337));
            asss = FrmMain.GetControl(bv.axad(96672));
            asst = FrmMain.GetControl(bv.axad(802203));
            asrz = FrmMain.GetControl(bv.axad(34867));
            assa = FrmMain.GetControl(bv.axad(96679));
            assb = FrmMain.GetControl(bv.axad(71445));
            assg = FrmMain.GetControl(bv.axad(63614));
            assh = FrmMain.GetControl(bv.axad(71432));
            assc = FrmMain.GetControl(bv.axad(96685));
            asse = FrmMain.GetControl(bv.axad(590340));
            assf = FrmMain.GetControl(bv.axad(1004183));
            assi = FrmMain.GetControl(bv.axad(492795));
            assd = FrmMain.GetControl(bv.axad(590395));
            asrx = FrmMain.GetControl(bv.axad(510265));
            assj = FrmMain.GetControl(bv.axad(590398));
            assl = FrmMain.GetControl(bv.axad(590397));
            assm = FrmMain.GetControl(bv.axad(1252925));
            assq = FrmMain.GetControl(bv.axad(590384));
            asso = FrmMain.GetControl(bv.axad(71288));

            // asui picks the mode. With 1, astq is true; with 2, it is false. Any other value
            // leaves astq, the statement fields and the labels as they were.
            switch (asui)
            {
                case 1:
                    astq = true;
                    asrq = bv.axad(597923);
                    assy = bv.axad(1252912);
                    assz = bv.axad(1253063);
                    asrs = bv.axad(61083);
                    asrt = bv.axad(602601);
                    asru = bv.axad(602604);
                    asrv = bv.axad(651013);

                    aswl.Text = FrmMain.GetWord(bv.axad(597926));
                    aswm.Text = FrmMain.GetWord(bv.axad(597592));
                    aswo.Text = FrmMain.GetWord(bv.axad(531949));
                    aswx.Text = aswo.Text;
                    aswz.Text = aswo.Text + bv.axad(31179);
                    asxi.Text = FrmMain.GetWord(bv.axad(553038));
                    aswa.Text = FrmMain.GetWord(bv.axad(1253002));
                    aswp.SetHelpKeyword(this, bv.axad(1253004));

                    // When assf is empty it falls back to asse, so the entries built below always
                    // carry a code. In that case the two entries are the same.
                    if (string.IsNullOrEmpty(assf))
                    {
                        assf = asse;
                    }
                    _SET_COMBOBOX_DATA(bv.axad(1069572), asvs);

                    // If _SET_COMBOBOX_DATA returned no entries, asvs gets the pair built from
                    // asse and assf, named by GetAccountName.
                    if (asvs.Count == 0)
                    {
                        asvs.Add(new MiscTable(asse, FrmMain.GetAccountName(asse)));
                        asvs.Add(new MiscTable(assf, FrmMain.GetAccountName(assf)));
                    }

                    asvt = (ArrayList)asvs.Clone();
                    atgu.DataSource = asvs;
                    atgx.DataSource = asvt;
                    break;
                case 2:
                    astq = false;
                    asrq = bv.axad(85908);
                    assy = bv.axad(1253054);
                    assz = bv.axad(1251661);
                    asrs = bv.axad(64401);
                    asrt = bv.axad(602595);
                    asru = bv.axad(602598);
                    asrv = bv.axad(651014);

                    aswl.Text = FrmMain.GetWord(bv.axad(597580));
                    aswm.Text = FrmMain.GetWord(bv.axad(597574));
                    aswo.Text = FrmMain.GetWord(bv.axad(597624));
                    aswx.Text = aswo.Text;
                    aswz.Text = aswo.Text + bv.axad(31179);
                    asxi.Text = FrmMain.GetWord(bv.axad(100832));
                    aswa.Text = FrmMain.GetWord(bv.axad(491559));
                    aswp.SetHelpKeyword(this, bv.axad(1251600));

                    // Mode 2 hides the four controls bound to asvs and asvt, which only mode 1
                    // fills.
                    atgw.Visible = false;
                    atgv.Visible = false;
                    atgu.Visible = false;
                    atgx.Visible = false;
                    break;
            }
            // In both modes, atgw and atgv copy the label text just set; aswz is aswo's text plus
            // a fixed suffix.
            atgw.Text = aswx.Text;
            atgv.Text = aswz.Text;
            // The commands get their connection, text and parameters before the data loads.
            BuildConnection();
            // The balance command the save's mPar7 runs (aspl) and its two companions get their
            // connection, text and parameters; their text follows the mode (astq) set above.
            InitAllocationCommands();
            FrmSplash.piProgress = 40;
            asph.Refresh();

            // stmt1 and stmt2 are chosen by mode and run later against ConnectionDb to fill
            // TaxTable and Customer.
            string stmt1 = "", stmt2 = "";

            if (astq)
            {
                asxa.Visible = true;
                asyn.Visible = false;
                // asyl's text changes only when the current culture and psLanguage both match;
                // otherwise it keeps the designer text.
                if (CultureInfo.CurrentCulture.Name == bv.axad(5037) && FrmMain.psLanguage == bv.axad(4583))
                {
                    asyl.Text = bv.axad(1251590);
                }
                stmt1 = bv.axad(597612);
                stmt2 = bv.axad(1251634);
            }
            else
            {
                asxa.Visible = false;
                stmt1 = bv.axad(596363);
                stmt2 = bv.axad(1252168);
            }

            // These three helpers run after the commands are built and before ConnectionDb is
            // opened here.
            AddBalanceCalculationSE(true);
            GetExchangeRateSE();
            GetChequeNoList();

            string stmt4 = "", stmt5 = "";

            // The statement text depends on the database kind: kind 4 takes the first texts.
            if (FrmMain.piDatabase == 4)
            {
                if (FrmMain.psLanguage == bv.axad(4583))
                {
                    stmt4 = bv.axad(596797);
                }
                else
                {
                    stmt4 = bv.axad(596668);
                }
                stmt5 = bv.axad(1252076) + asrq + bv.axad(1245612) + asrs + bv.axad(1245270) + FrmMain.pszFalse + bv.axad(1245304) + FrmMain.pszFalse + bv.axad(4589);
            }
            else
            {
                if (FrmMain.psLanguage == bv.axad(4583))
                {
                    stmt4 = bv.axad(590885);
                }
                else
                {
                    stmt4 = bv.axad(591782);
                }
                stmt5 = bv.axad(1245281) + asrq + bv.axad(1245612) + asrs + bv.axad(1245270) + FrmMain.pszFalse + bv.axad(1245304) + FrmMain.pszFalse + bv.axad(4589);
            }

            // stmt6 is run only in mode 2, to fill BillingNotice.
            string stmt6 = bv.axad(1249073) + FrmMain.pszFalse + bv.axad(1249161) + FrmMain.pszFalse + bv.axad(4589);

            // GP.Process runs twice. StartDate is read after the first call and EndDate after the
            // second, and together they give the default range.
            aswi.Value = FrmMain.pdDate;

            GetPeriodSE GP = new GetPeriodSE();
            GP.Process(bv.axad(4624));

            aswd.Value = GP.StartDate;

            GP.Process(bv.axad(4630));

            aswe.Value = GP.EndDate;

            // The filter pickers take only the date part, so each range starts at midnight; aswr,
            // ataj and athk take FrmMain.pdDate as it is.
            aswf.Value = aswd.Value.Date;
            aswg.Value = aswe.Value.Date;
            dtpFilterFrom.Value = aswd.Value.Date;
            asyr.Value = aswe.Value.Date;
            atab.Value = aswd.Value.Date;
            ataa.Value = aswe.Value.Date;
            atah.Value = aswd.Value.Date;
            atag.Value = aswe.Value.Date;
            aswr.Value = FrmMain.pdDate;
            ataj.Value = FrmMain.pdDate;
            athk.Value = FrmMain.pdDate;

            FrmSplash.piProgress = 60;
            asph.Refresh();

            // One batch of reads from here to the Close below shares this opened connection.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            aspk.CommandText = stmt1;
            try
            {
                asxr.TaxTable.Load(aspk.ExecuteReader());
            }
            catch
            {
            }
            // In the tax loop, each row of asxb adds a code/text pair, and asul ends as the index
            // of the last row whose rate is zero. For rates 5, 0, 7, 0, asul becomes 3; with no
            // zero rate it keeps its prior value. The index refers to this sort order, not the one
            // set just after the loop.
            asxb.Sort = bv.axad(4525);
            double dblRate = 0;

            for (int i1 = 0; i1 < asxb.Count; i1++)
            {
                asvq.Add(new MiscTable(asxb[i1][bv.axad(4916)].ToString(), asxb[i1][bv.axad(4525)].ToString()));
                dblRate = double.Parse(asxb[i1][bv.axad(17250)].ToString());
                if (dblRate == 0)
                {
                    asul = i1;
                }
            }
            asvr = (ArrayList)asvq.Clone();

            asyu.DataSource = asvq;
            atfl.DataSource = asvr;

            // asxb is sorted again by its code column once the lists are built.
            asxb.Sort = bv.axad(4916);
            aspk.CommandText = stmt4;
            try
            {
                asre.AccInformation.Load(aspk.ExecuteReader());
            }
            catch
            {
            }
            aspk.CommandText = stmt5;
            try
            {
                asxr.Bank.Load(aspk.ExecuteReader());
            }
            catch
            {
            }
            aspk.CommandText = stmt2;
            try
            {
                asxr.Customer.Load(aspk.ExecuteReader());
            }
            catch
            {
            }
            // BillingNotice is read only in mode 2, with stmt6.
            if (!astq)
            {
                aspk.CommandText = stmt6;
                try
                {
                    asxr.BillingNotice.Load(aspk.ExecuteReader());
                }
                catch
                {
                }
            }

            string stmt8 = "";

            // stmt8 has four forms, one for each mix of mode and of whether piDatabase is 1. This
            // test uses 1, while the stmt4 choice above tests 4.
            if (astq)
            {
                if (FrmMain.piDatabase == 1)
                {
                    stmt8 = bv.axad(1249210) + FrmMain.pszFalse + bv.axad(1248957) + FrmMain.pszFalse + bv.axad(1247505) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(531000) + FrmMain.pszFalse + bv.axad(1247257);
                }
                else
                {
                    stmt8 = bv.axad(1247477) + FrmMain.pszFalse + bv.axad(1248159) + FrmMain.pszFalse + bv.axad(1247846) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(531000) + FrmMain.pszFalse + bv.axad(1258776);
                }
            }
            else
            {
                if (FrmMain.piDatabase == 1)
                {
                    stmt8 = bv.axad(1258983) + FrmMain.pszFalse + bv.axad(1258638) + FrmMain.pszFalse + bv.axad(1259282) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(316588) + FrmMain.pszFalse + bv.axad(1259177);
                }
                else
                {
                    stmt8 = bv.axad(1257781) + FrmMain.pszFalse + bv.axad(1257679) + FrmMain.pszFalse + bv.axad(1258311) + FrmMain.pszFalse + bv.axad(41229) + FrmMain.pszFalse + bv.axad(316588) + FrmMain.pszFalse + bv.axad(1258127);
                }
            }

            aspk.CommandText = stmt8;

            try
            {
                asxr.TaxData1.Load(aspk.ExecuteReader());
            }
            catch
            {
            }
            // refreshBalanceCalcuationSE2 runs after this batch, once the tables above are filled.
            FrmMain.ConnectionDb.Close();

            refreshBalanceCalcuationSE2();

            FrmSplash.piProgress = 75;
            asph.Refresh();
            // Customer's default view is sorted by a single key column.
            asxr.Customer.DefaultView.Sort = bv.axad(18157);

            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            // This query's text depends only on the mode; its rows become new rows of atai.
            if (astq)
            {
                aspk.CommandText = bv.axad(1260859) + FrmMain.pszFalse + bv.axad(92810) + FrmMain.pszFalse + bv.axad(305832);
            }
            else
            {
                aspk.CommandText = bv.axad(1260666) + FrmMain.pszFalse + bv.axad(305851) + FrmMain.pszFalse + bv.axad(305832);
            }

            // atai accepts new rows only while the reader loop runs; AllowNew is set back to false
            // after the reads.
            atai.AllowNew = true;
            DbDataReader dr = aspk.ExecuteReader();
            double day1 = 0;
            double day2 = 0;
            double day3 = 0;

            while (dr.Read())
            {
                // AddNew on the binding manager for atai appends a row and moves Position to it,
                // so intRowA points at the row just added.
                BindingContext[atai].AddNew();

                int intRowA = BindingContext[atai].Position;

                // Each of the three values is parsed on its own. A missing or non-numeric field
                // gives 0 rather than stopping the loop.
                try
                {
                    day1 = double.Parse(dr[bv.axad(36619)].ToString());
                }
                catch
                {
                    day1 = 0;
                }
                try
                {
                    day2 = double.Parse(dr[bv.axad(18336)].ToString());
                }
                catch
                {
                    day2 = 0;
                }
                try
                {
                    day3 = double.Parse(dr[bv.axad(33350)].ToString());
                }
                catch
                {
                    day3 = 0;
                }
                atai[intRowA][bv.axad(53548)] = bv.axad(651031);
                // The computed value is 0 when day1 is 0, which avoids dividing by zero. Otherwise
                // it is (day1 − day3) × (day2 / day1), rounded to piDecimal places with pMRound.
                // For day1 100, day2 50 and day3 40, it is 60 × 0.5 = 30.
                atai[intRowA][bv.axad(51048)] = day1 == 0 ? 0 : Math.Round((day1 - day3) * (day2 / day1), FrmMain.piDecimal, FrmMain.pMRound);
                atai[intRowA][bv.axad(18336)] = dr[bv.axad(18336)];
                atai[intRowA][bv.axad(36619)] = dr[bv.axad(36619)];
                atai[intRowA][bv.axad(33350)] = dr[bv.axad(33350)];
                atai[intRowA][bv.axad(18157)] = dr[bv.axad(18157)];
                // The row takes GP.StartDate as it stands after the second Process call, and its
                // flag column starts false.
                atai[intRowA][bv.axad(41169)] = GP.StartDate;
                atai[intRowA][bv.axad(63697)] = false;
                // EndEdit commits the row before the next AddNew.
                atai[intRowA].EndEdit();
            }

            // Each reader is closed before aspk runs again on the same connection.
            dr.Close();
            // athh and athl are filled from the first column of their own queries.
            aspk.CommandText = bv.axad(1085179);
            dr = aspk.ExecuteReader();
            while (dr.Read())
            {
                athh.Items.Add(dr[0]);
            }
            dr.Close();
            aspk.CommandText = bv.axad(1085099);
            dr = aspk.ExecuteReader();
            while (dr.Read())
            {
                athl.Items.Add(dr[0]);
            }
            dr.Close();
            FrmMain.ConnectionDb.Close();
            atai.AllowNew = false;
            astg = true;
            string locNo = "";
            // locNo is the trimmed value from the first row of asrg; it stays empty when asrg has
            // no rows.
            int intRowCount = asrg.Count;
            if (intRowCount > 0)
            {
                locNo = asrg[0].Row[bv.axad(42904)].ToString().Trim();
            }
            FrmSplash.piProgress = 90;
            asph.Refresh();

            Cursor.Current = Cursors.Default;

            // With rows, WhiteAfterNoon shows the first one. Otherwise setupAccAmount runs and the
            // controls are disabled through EnableMeEx(false).
            if (asrg.Count > 0)
            {
                WhiteAfterNoon(locNo);
            }
            else
            {
                setupAccAmount();
                EnableMeEx(false);
            }
            FrmSplash.piProgress = 95;
            asph.Refresh();
            UpdateControlDocumentStatus();

            // asuq and asur store the form's and asxw's current back colours.
            asuq = this.BackColor;
            asur = asxw.BackColor;
            // The toolbar starts in the browse state, with everything enabled except save, edit
            // and restore, and with print and attach included.
            browseToolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
            _RefreshToolbarText(browseToolbarState);
            UpdateWindowsTitle();
            FrmSplash.piProgress = 100;
            asph.Refresh();
            // The SizeChanged handler is attached only after loading. When FrmMain.pbIsMaximized
            // is set, _MAXIMIZED is also called once directly.
            this.SizeChanged += new EventHandler(_MAXIMIZED);
            objGeneralPurpose.GetFormState(this);
            // The stored sizes of the two grids are looked up by the form's Text plus a fixed
            // suffix, one suffix for each grid.
            objGeneralPurpose.SetGridSize(this.Text + bv.axad(71295), asrl);
            objGeneralPurpose.SetGridSize(this.Text + bv.axad(48660), asrn);
            // Selecting page 1 and then page 0 makes each page current once and ends on the first
            // page.
            atdv.SelectedTabPageIndex = 1;
            atdv.SelectedTabPageIndex = 0;

            SetNewControl(false);

            if (FrmMain.pbIsMaximized)
            {
                _MAXIMIZED(this, new System.EventArgs());
            }
            // asph is disposed after the last progress step; astt is then set false.
            asph.Dispose();
            astt = false;

            GridColumnVisibility();

            // atek is hidden in mode 1 only.
            if (astq)
            {
                atek.Visible = false;
            }
        }

        /// <summary>
        /// Hides the labels and extra fields and moves the remaining controls into the freed
        /// places. ateh must take asxk's location before asxk is moved to aswo's; reversing the two
        /// lines would put ateh at aswo's place. atei takes athd's place and asxj's width, and atbl
        /// stops showing detail tabs.
        /// </summary>
        private void HideControl()
        {
            asxh.Visible = false;
            asyz.Visible = false;
            atdx.Visible = false;
            aswl.Visible = false;
            aswm.Visible = false;
            aswu.Location = aswl.Location;
            asxd.Location = asxh.Location;
            ateh.Location = asxk.Location;
            asxk.Location = aswo.Location;
            asxj.Location = athe.Location;
            atei.Location = athd.Location;
            atei.Width = asxj.Width;
            atha.Visible = false;
            athe.Visible = false;
            athd.Visible = false;
            athc.Visible = false;
            athb.Visible = false;
            aswo.Visible = false;
            asxn.Visible = false;
            athf.Visible = false;
            atgw.Visible = false;
            atgv.Visible = false;
            atgu.Visible = false;
            atgx.Visible = false;
            atbl.OptionsDetail.ShowDetailTabs = false;
        }
    }
}
