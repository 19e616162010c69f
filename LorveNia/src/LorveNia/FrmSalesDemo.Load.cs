/*
 * Sets up the sales form when it loads, builds its localized labels and runs per-activation work.
 * FrmSalesDemo_Load fills the customer and inventory tables, several ArrayLists and their copies,
 * binds them to controls, then reads two queries and a requisition table over
 * FrmMain.ConnectionStd before closing it. Splash progress is raised in steps, each followed by
 * arbn.Refresh, until arbn is disposed. The field arfb chooses between two sets of lookup keys,
 * both in loading and in LoadLabel. Activation runs OnFormActivated, a one-time resize and an
 * optional tab display.
 */
namespace LorveNia
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// The steps run in a fixed order: lists are filled before they are copied and bound, and
        /// all database reads finish before the connection is closed. The form is then enabled, the
        /// toolbar refreshed and the resize handler attached.
        /// </summary>
        private void FrmSalesDemo_Load(object sender, EventArgs e)
        {
            // arec fills argy.Buyer and arhd.Inventory before anything is bound to them.
            arec.GetCustomerTable(argy.Buyer);
            arec.GetInventorySDI(arhd.Inventory);
            ared = new GridCheckMarksSR(arku, bv.axad(36219), arlb, arla, arhg);
            // arhk is hidden only when approval is on and the user is not a supervisor. In every
            // other case its designed visibility is kept.
            if (FrmMain.pbIsApprove)
            {
                if (!FrmMain.pbIsSupervisor)
                {
                    arhk.Visible = false;
                }
            }
            FrmMain.SetGridViewFont(arlt);
            ardz.viewPopup.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            ardz.viewPopup.Appearance.Row.Font = FrmMain.pfFont;
            ardz.gridPopup.DataSource = argk;
            FrmMain.SetGridViewFont(ardz.viewPopup);
            FrmMain.SetGridViewFont(arjt);
            FrmMain.SetGridViewFont(ariq);
            FrmMain.SetGridViewFont(arir);
            FrmMain.SetGridViewFont(arku);
            FrmMain.SetGridViewFont(arke);
            arkw.AppearanceDropDown.Font = FrmMain.pfFont;
            // arjx visibility follows pbIsParallel on every load, whatever its designed value.
            if (FrmMain.pbIsParallel)
            {
                arjx.Visible = true;
            }
            else
            {
                arjx.Visible = false;
            }
            // arfb equal to 1 picks one set of keys. Any other value, including 0, picks the
            // second set. The same choice is made again for the last number, the help keyword and
            // the labels, so these stay consistent. arfp and arfq keep the chosen key strings for
            // later use.
            if (arfb == 1)
            {
                arec.SetComboBoxRep(bv.axad(1230920), arfs);
                arfp = bv.axad(1230920);
                arfq = bv.axad(71447);
            }
            else
            {
                arec.SetComboBoxRep(bv.axad(501809), arfs);
                arfp = bv.axad(501809);
                arfq = bv.axad(85031);
            }
            // ArrayList.Clone is a shallow copy: arft gets its own list holding the same item
            // objects as arfs. Later adds or removes on arfs do not change arft.
            arft = (ArrayList)arfs.Clone();
            arhv.DataSource = arfs;
            // Both commands share the main connection, so opening or closing it affects both.
            arbp.Connection = FrmMain.ConnectionStd;
            arbq.Connection = FrmMain.ConnectionStd;
            if (arfb == 1)
            {
                arfn = arec.GetLastNumberDep(bv.axad(501813), bv.axad(1230924));
            }
            else
            {
                arfn = arec.GetLastNumberDep(bv.axad(501813), bv.axad(501795));
            }
            // One GetPeriodSE object is reused. StartDate is read right after the first Process
            // call and EndDate right after the second.
            GetPeriodSE period = new GetPeriodSE();
            period.Process(bv.axad(4624));
            aria.Value = period.StartDate;
            period.Process(bv.axad(4630));
            arib.Value = period.EndDate;
            // Both date pickers start at FrmMain.pdDate.
            arhe.Value = FrmMain.pdDate;
            arhn.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 30;
            arbn.Refresh();
            if (FrmMain.pbIsJob)
            {
                arec.SetComboBoxData(bv.axad(30124), arfz);
            }
            else
            {
                arec.SetComboBoxData(bv.axad(30115), arfz);
            }
            // argc is bound to arjm and arfz to arhs, so the two controls hold separate list
            // objects with the same starting items.
            argc = (ArrayList)arfz.Clone();
            // The connection is opened if closed before the FrmMain.SetComboBoxData calls that
            // follow.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The same key fills four separate lists, so each bound control gets its own list.
            FrmMain.SetComboBoxData(bv.axad(4617), argg);
            FrmMain.SetComboBoxData(bv.axad(4617), argh);
            FrmMain.SetComboBoxData(bv.axad(4617), argj);
            FrmMain.SetComboBoxData(bv.axad(4617), argk);
            FrmMain.SetComboBoxData(bv.axad(18272), arfu);
            FrmMain.SetComboBoxData(bv.axad(35239), argn);
            FrmMain.SetComboBoxData(bv.axad(34906), argo);
            // arfy starts as a shallow copy of FrmMain.parlAllocation, and argb is a copy of arfy.
            // arfu is copied three times, once for each control that needs its own list.
            arfy = (ArrayList)FrmMain.parlAllocation.Clone();
            argb = (ArrayList)arfy.Clone();
            arfv = (ArrayList)arfu.Clone();
            arfw = (ArrayList)arfu.Clone();
            arfx = (ArrayList)arfu.Clone();
            arho.DataSource = arfu;
            arhr.DataSource = arfy;
            arhs.DataSource = arfz;
            // arfv is bound to both arjj and arll, so these two controls share one list.
            arjj.DataSource = arfv;
            arjl.DataSource = argb;
            arjm.DataSource = argc;
            arjn.DataSource = argj;
            arky.DataSource = arfx;
            arkg.DataSource = argn;
            arki.DataSource = argo;
            arkk.DataSource = arfw;
            arll.DataSource = arfv;
            // armm and SetSqlCommand run before arbp.CommandText is assigned below.
            armm();
            SetSqlCommand();
            if (arfb == 1)
            {
                argp.SetHelpKeyword(this, bv.axad(735450));
            }
            else
            {
                argp.SetHelpKeyword(this, bv.axad(501976));
            }
            arbp.CommandText = bv.axad(501966);
            FrmSplash.piProgress = 40;
            arbn.Refresh();
            // The open check is repeated right before the reader is executed.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // For each row, the first two columns are converted to strings, trimmed and stored as
            // one MiscTable in arga.
            ards = arbp.ExecuteReader();
            while (ards.Read())
            {
                try
                {
                    arga.Add(new MiscTable(ards[0].ToString().Trim(), ards[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            ards.Close();
            // argd is taken only after the reader is done, so it holds every row that was read.
            argd = (ArrayList)arga.Clone();
            arjl.DataSource = argd;
            // The prefix key depends on whether FrmMain.psLanguage matches one key.
            // FrmMain.pszFalse sits between the prefix and the shared suffix.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                arbp.CommandText = bv.axad(501951) + FrmMain.pszFalse + bv.axad(502550);
            }
            else
            {
                arbp.CommandText = bv.axad(502532) + FrmMain.pszFalse + bv.axad(502550);
            }
            // ards is reused here; the reader from the first query was closed just above.
            ards = arbp.ExecuteReader();
            while (ards.Read())
            {
                try
                {
                    arge.Add(new MiscTable(ards[0].ToString().Trim(), ards[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            ards.Close();
            arhp.DataSource = arga;
            arhq.DataSource = arge;
            FrmSplash.piProgress = 70;
            arbn.Refresh();
            // arfl holds the value returned by GetControl, and arfm holds the account name looked
            // up for it.
            arfl = FrmMain.GetControl(bv.axad(17597));
            arfm = FrmMain.GetAccountName(arfl);
            FrmSplash.piProgress = 75;
            arbn.Refresh();
            FrmSplash.piProgress = 80;
            arbn.Refresh();
            try
            {
                // DataTable.Load fills arhd.Requisition directly from the reader returned by arbv.
                arhd.Requisition.Load(arbv.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed after the last read, so any later database work must open
            // it again.
            FrmMain.ConnectionStd.Close();
            arbn.Refresh();
            // arem is set only once every list and table above has been filled. aret is cleared at
            // the very end of the method.
            arem = true;
            // The controls start disabled and are enabled only when arha has items. In that case
            // the first item is selected and its text is passed to LoadRecord.
            SetGridEnabled(false);
            if (arha.Count > 0)
            {
                SetGridEnabled(true);
                argu.SelectedIndex = 0;
                LoadRecord(argu.Text);
            }
            Cursor.Current = Cursors.Default;
            argt.BringToFront();
            SelectLastReport();
            FrmSplash.piProgress = 100;
            arbn.Refresh();
            // The form and checkBox1 background colors are stored once loading has finished.
            ardv = this.BackColor;
            ardw = checkBox1.BackColor;
            // ardu keeps the chosen toolbar mode after it is passed to RefreshToolbar.
            ardu = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
            RefreshToolbar(ardu);
            // arbn is disposed after its last refresh at 100 percent; nothing later in this method
            // refreshes it.
            arbn.Dispose();
            // The resize handler is attached only after loading. Size changes made while the form
            // was being built therefore never reach FrmSalesDemo_SizeChanged.
            this.SizeChanged += new EventHandler(FrmSalesDemo_SizeChanged);
            // Form state and the custom grid size are restored first, and the grid layouts are
            // saved after them.
            arec.GetFormState(this);
            arec.SetCustomGridSize(this.Text + bv.axad(71282), arlr);
            SaveGridLayouts(false);
            // A maximized form raises no SizeChanged after the handler is attached, so FrmSalesDemo_SizeChanged is
            // called directly once.
            if (FrmMain.pbIsMaximized)
            {
                FrmSalesDemo_SizeChanged(this, new EventArgs());
            }
            // arlx is only ever shown here, never hidden.
            if (FrmMain.pbIsShowImage && !arlx.Visible)
            {
                arlx.Visible = true;
            }
            // arhq is disabled when pbIsUpdateAC is false; otherwise its enabled state is left as
            // it is.
            if (!FrmMain.pbIsUpdateAC)
            {
                arhq.Enabled = false;
            }
            aret = false;
        }

        /// <summary>
        /// Sets the text of labels, column captions and tooltips from FrmMain.GetWord, using the
        /// key set chosen by arfb. Several captions are copied from label texts set earlier in this
        /// method, so those label assignments must stay ahead of them.
        /// </summary>
        public void LoadLabel()
        {
            arhj.Text = FrmMain.GetWord(bv.axad(502671));
            argx.Text = FrmMain.GetWord(bv.axad(31098));
            arhh.Text = FrmMain.GetWord(bv.axad(84731));
            arii.Text = FrmMain.GetWord(bv.axad(32647));
            if (arfb == 1)
            {
                argv.Text = FrmMain.GetWord(bv.axad(879232));
                argw.Text = FrmMain.GetWord(bv.axad(879290));
                arhl.Text = FrmMain.GetWord(bv.axad(671676));
            }
            else
            {
                argv.Text = FrmMain.GetWord(bv.axad(502657));
                argw.Text = FrmMain.GetWord(bv.axad(502715));
                arhl.Text = FrmMain.GetWord(bv.axad(502717));
            }
            arht.Text = FrmMain.GetWord(bv.axad(32316));
            arhu.Text = FrmMain.GetWord(bv.axad(32365));
            arhw.Text = FrmMain.GetWord(bv.axad(84733));
            arid.Text = FrmMain.GetWord(bv.axad(4762));
            aric.Text = FrmMain.GetWord(bv.axad(4764));
            argr.Text = FrmMain.GetWord(bv.axad(32290));
            arhm.Text = FrmMain.GetWord(bv.axad(32464));
            arle.Text = FrmMain.GetWord(bv.axad(48676));
            checkBox1.Text = FrmMain.GetWord(bv.axad(71189));
            arhk.Text = FrmMain.GetWord(bv.axad(48888));
            ardt.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
            ardt.SetToolTip(arhk, FrmMain.GetWord(bv.axad(48882)));
            ardt.SetToolTip(arhv, FrmMain.GetWord(bv.axad(48864)));
            ardt.SetToolTip(argx, FrmMain.GetWord(bv.axad(502711)));
            ardt.SetToolTip(arjp, FrmMain.GetWord(bv.axad(71169)));
            // The captions from here on reuse texts that were just assigned.
            aris.Caption = argv.Text;
            arit.Caption = argw.Text;
            ariu.Caption = arhj.Text;
            ariv.Caption = FrmMain.GetWord(bv.axad(502697));
            ariw.Caption = argx.Text;
            arix.Caption = arhh.Text;
            ariy.Caption = arht.Text;
            ariz.Caption = arhu.Text;
            arja.Caption = arhl.Text;
            arjb.Caption = FrmMain.GetWord(bv.axad(47372));
            arjc.Caption = FrmMain.GetWord(bv.axad(47366));
            arjd.Caption = FrmMain.GetWord(bv.axad(32410));
            arje.Caption = FrmMain.GetWord(bv.axad(32412));
            arjf.Caption = FrmMain.GetWord(bv.axad(31076));
            arjg.Caption = FrmMain.GetWord(bv.axad(31006));
            arjh.Caption = FrmMain.GetWord(bv.axad(84713));
            arji.Caption = FrmMain.GetWord(bv.axad(31175));
            arjo.Caption = arii.Text;
            arkp.Caption = FrmMain.GetWord(bv.axad(31215));
            arkq.Caption = FrmMain.GetWord(bv.axad(31221));
            arih.Text = FrmMain.GetWord(bv.axad(48676));
            arkf.Caption = FrmMain.GetWord(bv.axad(47438));
            arkh.Caption = FrmMain.GetWord(bv.axad(47424));
            arkj.Caption = FrmMain.GetWord(bv.axad(31098));
            arkl.Caption = FrmMain.GetWord(bv.axad(31076));
            arkv.Caption = FrmMain.GetWord(bv.axad(47482));
            arkx.Caption = FrmMain.GetWord(bv.axad(31098));
            arkz.Caption = FrmMain.GetWord(bv.axad(47448));
            arlc.Caption = FrmMain.GetWord(bv.axad(47484));
            arld.Caption = FrmMain.GetWord(bv.axad(31221));
            arkr.Text = FrmMain.GetWord(bv.axad(47478));
            // arky's two column captions are set first and then copied to arkg, arki and arkk, so
            // all four drop-downs show the same headers.
            arky.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
            arky.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
            arky.AppearanceDropDown.Font = FrmMain.pfFont;
            arkg.Columns[0].Caption = arky.Columns[0].Caption;
            arkg.Columns[1].Caption = arky.Columns[1].Caption;
            arki.Columns[0].Caption = arky.Columns[0].Caption;
            arki.Columns[1].Caption = arky.Columns[1].Caption;
            arkk.Columns[0].Caption = arky.Columns[0].Caption;
            arkk.Columns[1].Caption = arky.Columns[1].Caption;
            arkg.AppearanceDropDown.Font = FrmMain.pfFont;
            arki.AppearanceDropDown.Font = FrmMain.pfFont;
            arkk.AppearanceDropDown.Font = FrmMain.pfFont;
            arlu.Caption = FrmMain.GetWord(bv.axad(32410));
            arlv.Caption = FrmMain.GetWord(bv.axad(31181));
            arlw.Caption = FrmMain.GetWord(bv.axad(71377));
            arlx.Caption = FrmMain.GetWord(bv.axad(71371));
            ardz.colId.Caption = FrmMain.GetWord(bv.axad(30986));
            ardz.colName.Caption = FrmMain.GetWord(bv.axad(30988));
            arjr.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
            arjr.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
            arjr.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
            arll.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
            arll.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
            arju.Caption = FrmMain.GetWord(bv.axad(32410));
            arjv.Caption = FrmMain.GetWord(bv.axad(31181));
            arjw.Caption = FrmMain.GetWord(bv.axad(31076));
            arjy.Caption = FrmMain.GetWord(bv.axad(31006));
            arjz.Caption = FrmMain.GetWord(bv.axad(30992));
            arjx.Caption = FrmMain.GetWord(bv.axad(31175));
            arka.Caption = FrmMain.GetWord(bv.axad(32422));
            arkb.Caption = FrmMain.GetWord(bv.axad(31098));
            arkn.Caption = FrmMain.GetWord(bv.axad(31221));
            arko.Caption = FrmMain.GetWord(bv.axad(31215));
            // When a font change is flagged, arec.ControlsSizeSave runs after every text is set,
            // with arez and arey.
            if (FrmMain.pbFontChange)
            {
                arec.ControlsSizeSave(this, arez, arey);
            }
        }

        /// <summary>
        /// OnFormActivated runs first on every activation, before any layout or refresh work.
        /// </summary>
        private void FrmSalesDemo_Activated(object sender, EventArgs e)
        {
            OnFormActivated(sender, e);
            // armg acts as a one-time flag. It is cleared before FrmSalesDemo_SizeChanged runs, so later activations
            // skip this block, and it is skipped entirely while the form is maximized.
            if (armg && !FrmMain.pbIsMaximized)
            {
                armg = false;
                FrmSalesDemo_SizeChanged(sender, e);
            }
            // argq is made visible on each activation if it is hidden.
            if (!argq.Visible)
            {
                argq.Visible = true;
            }
            // While ares is true, each activation calls ShowTabControlInvoked again.
            if (ares)
            {
                ShowTabControlInvoked();
            }
        }
    }
}
