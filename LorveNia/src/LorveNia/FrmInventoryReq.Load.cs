/*
 * Sets up the inventory requisition form when it loads. It sets grid fonts, fills lookup lists
 * through FrmMain and acwr helpers plus ArrayList copies, runs several reader queries on
 * FrmMain.ConnectionStd, and fills aczu tables. It then enables the grid if aczr has rows,
 * restores saved form state and disposes the splash form. _intSelectedTab picks between two modes,
 * which changes the check-mark helper, several queries, the help keyword, label words and the cost
 * columns. LoadLabel sets captions through FrmMain.GetWord and copies some captions from other
 * controls, so its assignment order matters. The Activated handler reruns cmbItem_Changed and uses
 * the flags adfv and acxj for conditional work.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraPivotGrid;
using System.Data.Odbc;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        /// <summary>
        /// Runs the whole load in a fixed order: controls and lookups first, then queries on the
        /// shared connection, then grid and toolbar state. FrmSplash.piProgress goes through 30,
        /// 40, 70, 80 and 100, and the splash is refreshed after each step.
        /// </summary>
        private void FrmInventoryReq_Load(object sender, EventArgs e)
        {
            // Operational Performance Indicators
            GeneralPurpose vpPi = acwr;
            // The Inventory table of aczu is passed to GetInventoryPI before any other table of
            // aczu is loaded further down.
            LorveNia.dsInventory.InventoryDataTable dtRequisition = this.aczu.Inventory;
            vpPi.GetInventoryPI(dtRequisition);

            if (this._intSelectedTab == 1)
            {
                // In mode 1 the check-mark helper is bound to the grid and its columns. In the
                // other mode an empty helper is created, so _GroupCheckQR is never null.
                this._GroupCheckQR = new GridCheckMarksSQ(this.addr, Conversions.ToString(36219), "At", Conversions.ToString(70930), this.addt, this.adds, this.adeb);
            }
            else
            {
                // The column is both hidden and made read-only, so it can be neither seen nor
                // edited when _intSelectedTab is not 1.
                this.adds.Visible = false;
                this.adds.OptionsColumn.ReadOnly = true;
                this._GroupCheckQR = new GridCheckMarksSQ();
            }
            // Unlike _GroupCheckQR, this helper is built with the same arguments in both modes.
            this._GroupCheckR = new GridCheckMarksSR(this.adeg, Conversions.ToString(36219), this.aden, this.adem, this.aczx);
            FrmMain.SetGridViewFont(this.adfc);
            // The header and row fonts of acwp.ory are set directly here, and the same view also
            // goes through SetGridViewFont below.
            this.acwp.ory.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            this.acwp.ory.Appearance.Row.Font = FrmMain.pfFont;
            this.acwp.orv.DataSource = this.aczc;
            FrmMain.SetGridViewFont(this.acwp.ory);
            FrmMain.SetGridViewFont(this.adcb);
            FrmMain.SetGridViewFont(this.adbc);
            FrmMain.SetGridViewFont(this.adbb);
            FrmMain.SetGridViewFont(this.adeg);
            FrmMain.SetGridViewFont(this.adcu);
            FrmMain.SetGridViewFont(this.addr);
            this.adei.AppearanceDropDown.Font = FrmMain.pfFont;
            // adch is visible exactly when FrmMain.pbIsParallel is true.
            if (FrmMain.pbIsParallel)
            {
                this.adch.Visible = true;
            }
            else
            {
                this.adch.Visible = false;
            }

            // The key passed to SetComboBoxRep is stored in acyj, so later code can reuse the same
            // key that filled acyl.
            this.acwr.SetComboBoxRep(Conversions.ToString(815004), this.acyl);
            this.acyj = Conversions.ToString(815004);
            // ArrayList.Clone makes a shallow copy: acym is a separate list holding the same
            // element references, so adding or removing entries in acyl later does not change
            // acym.
            this.acym = (ArrayList)(this.acyl.Clone());
            this.adao.DataSource = this.acyl;

            this.actu.Connection = FrmMain.ConnectionStd;
            this.actv.Connection = FrmMain.ConnectionStd;

            // One GetPeriodSE object is used twice, so each date is read right after its own
            // Process call, before the object is processed again.
            GetPeriodSE getPeriodSe = new GetPeriodSE();
            getPeriodSe.Process(Conversions.ToString(4624));
            this.adas.Value = getPeriodSe.StartDate;
            getPeriodSe.Process(Conversions.ToString(4630));
            this.adat.Value = getPeriodSe.EndDate;
            // Both date controls start from the same FrmMain.pdDate value.
            this.aczv.Value = FrmMain.pdDate;
            this.adae.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 30;
            this._FrmSplash.Refresh();
            if (FrmMain.pbIsJob)
            {
                this.acwr.SetComboBoxData(Conversions.ToString(30124), this.acys);
            }
            else
            {
                this.acwr.SetComboBoxData(Conversions.ToString(30115), this.acys);
            }

            // The copy is taken after acys is filled, so it holds the same entries. adaj is bound
            // to acys and adby to acyv, and each has its own list object.
            this.acyv = (ArrayList)(this.acys.Clone());
            FrmMain.SetComboBoxData(Conversions.ToString(4617), this.acyy);
            FrmMain.SetComboBoxData(Conversions.ToString(4617), this.acyz);
            FrmMain.SetComboBoxData(Conversions.ToString(4617), this.aczb);
            FrmMain.SetComboBoxData(Conversions.ToString(4617), this.aczc);
            FrmMain.SetComboBoxData(Conversions.ToString(18272), this.acyn);
            FrmMain.SetComboBoxData(Conversions.ToString(492795), this.acyr);
            FrmMain.SetComboBoxData(Conversions.ToString(492795), this.acyu);
            FrmMain.SetComboBoxData(Conversions.ToString(35239), this.aczf);
            FrmMain.SetComboBoxData(Conversions.ToString(34906), this.aczg);

            // Three separate copies of acyn are made for adbv, adda and adek, while adaf keeps
            // acyn itself. Each control therefore binds to a different list instance with the same
            // entries.
            this.acyo = (ArrayList)(this.acyn.Clone());
            this.acyp = (ArrayList)(this.acyn.Clone());
            this.acyq = (ArrayList)(this.acyn.Clone());

            this.adaf.DataSource = this.acyn;
            this.adai.DataSource = this.acyr;
            this.adaj.DataSource = this.acys;
            this.adbv.DataSource = this.acyo;
            this.adbx.DataSource = this.acyu;
            this.adby.DataSource = this.acyv;
            this.adbu.DataSource = this.aczb;
            this.adek.DataSource = this.acyq;
            this.adcw.DataSource = this.aczf;
            this.adcy.DataSource = this.aczg;
            this.adda.DataSource = this.acyp;
            // The queries and requisition-master parameters are set up before any command in this
            // method is executed.
            this.InitializeQueries();
            this.AddParameterRequisitionMaster();
            if (this._intSelectedTab == 1)
                this.ukErrorProvider.SetHelpKeyword(this, Conversions.ToString(735450));
            else
                this.ukErrorProvider.SetHelpKeyword(this, Conversions.ToString(501976));
            // This text is set after InitializeQueries, so it is the query that the reader below
            // runs.
            this.actu.CommandText = Conversions.ToString(501966);

            FrmSplash.piProgress = 40;
            this._FrmSplash.Refresh();
            // The shared connection is opened only when it is closed, so an already open
            // connection is reused.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            this.acwi = this.actu.ExecuteReader();
            while (this.acwi.Read())
            {
                try
                {
                    // Columns 0 and 1 of each row are trimmed into a MiscTable. A row that throws
                    // while being read or added is skipped by the empty catch, and the loop goes
                    // on with the next row.
                    this.acyt.Add(new MiscTable(this.acwi[0].ToString().Trim(), this.acwi[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            this.acwi.Close();
            // The copy has to come after the reader loop. Taken earlier, acyw would miss the rows
            // just added to acyt.
            this.acyw = (ArrayList)(this.acyt.Clone());
            this.adbw.DataSource = this.acyw;

            FrmMain.SetComboBoxData(Conversions.ToString(879505), this.acyx);
            this.adag.DataSource = this.acyt;
            this.adah.DataSource = this.acyx;

            FrmSplash.piProgress = 70;
            this._FrmSplash.Refresh();
            // acyf holds the account name looked up for the control value stored in acye.
            this.acye = FrmMain.GetControl(Conversions.ToString(17597));
            this.acyf = FrmMain.GetAccountName(this.acye);

            if (this._intSelectedTab == 1)
            {
                // Which query fills adez depends on the mode. The reader that follows is shared by
                // both branches.
                this.actu.CommandText = Conversions.ToString(879508);
            }
            else
            {
                this.actu.CommandText = Conversions.ToString(879168);
            }


            this.acwi = this.actu.ExecuteReader();
            while (this.acwi.Read())
            {
                // Column 0 is added as the raw object, without ToString or Trim, unlike the
                // MiscTable rows above.
                this.adez.Items.Add(this.acwi[0]);
            }
            this.acwi.Close();
            FrmSplash.piProgress = 80;
            this._FrmSplash.Refresh();

            try
            {
                // This reader comes from acua, not actu. Any exception from running it or loading
                // the table is swallowed, so a failure here does not stop the rest of the load.
                this.aczu.Requisition.Load(this.acua.ExecuteReader());
            }
            catch
            {
            }
            // The text is joined from two fixed pieces, each followed by FrmMain.pszFalse, and the
            // next try block runs it.
            this.actu.CommandText = Conversions.ToString(71476) + FrmMain.pszFalse + Conversions.ToString(54561) + FrmMain.pszFalse;

            try
            {
                // As with Requisition, a failure here is swallowed and the load continues.
                this.aczu.InventorySerial2.Load(this.actu.ExecuteReader());
            }
            catch
            {
            }
            if (this._intSelectedTab == 1)
            {
                this.actu.CommandText = Conversions.ToString(879164);
            }
            else
            {
                this.actu.CommandText = Conversions.ToString(879354);
            }

            this.acwi = this.actu.ExecuteReader();
            while (this.acwi.Read())
            {
                // The loop keeps overwriting acyg and acyh, so with several rows the values from
                // the last row remain. With no rows, both keep the values they had before.
                this.acyg = this.acwi[Conversions.ToString(336401)].ToString().Trim();
                this.acyh = this.acwi[Conversions.ToString(336408)].ToString().Trim();
            }
            // The shared connection is closed here whether or not it was open when the method
            // began. Later code that queries through it must open it again.
            FrmMain.ConnectionStd.Close();
            this._FrmSplash.Refresh();
            Cursor.Current = Cursors.Default;
            // acxd is set before SetGridEnabled and the grid bindings run, so code that checks it sees
            // loading as finished.
            this.acxd = true;
            // The grid is disabled first and enabled again below only when aczr has rows. With an
            // empty aczr it stays disabled and no row is loaded.
            this.SetGridEnabled(false);
            this.adca.DataSource = this.acwn;
            if (this.aczr.Count > 0)
            {
                this.SetGridEnabled(true);
                this.aczl.SelectedIndex = 0;
                // The first entry of aczl is selected, and its text is the key used to load the
                // row data.
                this.GetDataRowH(this.aczl.Text);
            }

            this.aczk.BringToFront();
            this.SetLastReport();
            FrmSplash.piProgress = 100;
            this._FrmSplash.Refresh();
            // The form's back color and checkBox1's back color are captured after loading, as the
            // two status colors used later.
            this._defaultStatusColor = this.BackColor;
            this._changeStatusColor = this.checkBox1.BackColor;
            // The chosen toolbar mode is stored in the field before it is applied, so later
            // refreshes can reuse it.
            this._enmRefreshToolbarText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
            this.RefreshToolbar(this._enmRefreshToolbarText);
            // The splash form is disposed here, so _FrmSplash must not be refreshed after this point.
            this._FrmSplash.Dispose();
            this.aczl.Select();
            // The handler is attached only here, so SizeChanged events raised earlier in the load
            // do not call ControlsVisible.
            this.SizeChanged += new EventHandler(this.ControlsVisible);
            this.acwr.GetFormState(this);
            this.acwr.SetCustomGridSize(this.Text + ".", this.adfb);
            this.SaveVuItem(false);
            // When the application runs maximized, ControlsVisible is called once directly,
            // because no size change has reached the handler yet.
            if (FrmMain.pbIsMaximized)
            {
                this.ControlsVisible(this, new EventArgs());
            }

            // Without the update right, controls that only make sense for updates are switched off
            // after everything else is bound.
            if (!FrmMain.pbIsUpdateAC)
            {
                this.DisableUpdateOnlyControls();
            }

            this.acxk = false;

            // Cost columns are hidden only when _intSelectedTab is 1 and the user lacks cost rights. In the
            // other mode they stay visible.
            if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
            {
                this.adcj.Visible = false;
                this.adcl.Visible = false;
                this.adbg.Visible = false;
                this.adbh.Visible = false;
                this.adbr.Visible = false;
                // Clearing ShowInCustomizationForm keeps the hidden cost columns out of the
                // DevExpress column customization form, so the user cannot show them again from
                // there.
                this.adcj.OptionsColumn.ShowInCustomizationForm = false;
                this.adcl.OptionsColumn.ShowInCustomizationForm = false;
                this.adbg.OptionsColumn.ShowInCustomizationForm = false;
                this.adbh.OptionsColumn.ShowInCustomizationForm = false;
                this.adbr.OptionsColumn.ShowInCustomizationForm = false;
            }
        }

        /// <summary>
        /// Called from the load handler when FrmMain.pbIsUpdateAC is false. adah, bound earlier to
        /// acyx, stays visible but cannot be used, while adbl is hidden.
        /// </summary>
        private void DisableUpdateOnlyControls()
        {
            this.adah.Enabled = false;
            this.adbl.Visible = false;
        }

        /// <summary>
        /// Sets control texts, tooltips and grid column captions from FrmMain.GetWord. Many
        /// captions are copied from controls set earlier in this method, for example adbd from aczm
        /// and adbo from adcc, so those sources must be assigned first.
        /// </summary>
        public void LoadLabel()
        {
            this.adaa.Text = FrmMain.GetWord(Conversions.ToString(502671));
            this.aczo.Text = FrmMain.GetWord(Conversions.ToString(31098));
            this.aczy.Text = FrmMain.GetWord(Conversions.ToString(84731));
            this.addk.Text = FrmMain.GetWord(Conversions.ToString(31040));
            // aczm, aczn, adac and aded get different words in the two modes. Column captions
            // later copy the texts of aczm, aczn and adac.
            if (this._intSelectedTab == 1)
            {
                this.aczm.Text = FrmMain.GetWord(Conversions.ToString(879232));
                this.aczn.Text = FrmMain.GetWord(Conversions.ToString(879290));
                this.adac.Text = FrmMain.GetWord(Conversions.ToString(671676));
                this.aded.Text = FrmMain.GetWord(Conversions.ToString(47478));
            }
            else
            {
                this.aczm.Text = FrmMain.GetWord(Conversions.ToString(319163));
                this.aczn.Text = FrmMain.GetWord(Conversions.ToString(319165));
                this.adac.Text = FrmMain.GetWord(Conversions.ToString(502717));
                this.aded.Text = FrmMain.GetWord(Conversions.ToString(502691));
            }
            this.adam.Text = FrmMain.GetWord(Conversions.ToString(32316));
            this.adan.Text = FrmMain.GetWord(Conversions.ToString(32365));
            this.adap.Text = FrmMain.GetWord(Conversions.ToString(84733));
            this.adav.Text = FrmMain.GetWord(Conversions.ToString(4762));
            this.adau.Text = FrmMain.GetWord(Conversions.ToString(4764));
            this.toolStripMenuItem1.Text = FrmMain.GetWord(Conversions.ToString(48842));
            this.toolStripMenuItem2.Text = FrmMain.GetWord(Conversions.ToString(48844));
            this.aczj.Text = FrmMain.GetWord(Conversions.ToString(32290));
            this.adad.Text = FrmMain.GetWord(Conversions.ToString(32464));
            this.adeq.Text = FrmMain.GetWord(Conversions.ToString(48676));
            this.adak.Text = FrmMain.GetWord(Conversions.ToString(879292));
            this.adal.Text = FrmMain.GetWord(Conversions.ToString(879286));
            this.checkBox1.Text = FrmMain.GetWord(Conversions.ToString(71189));
            this.adab.Text = FrmMain.GetWord(Conversions.ToString(48888));
            this._objToolTip.SetToolTip(this.checkBox1, FrmMain.GetWord(Conversions.ToString(48884)));
            this._objToolTip.SetToolTip(this.adab, FrmMain.GetWord(Conversions.ToString(48882)));
            this._objToolTip.SetToolTip(this.adao, FrmMain.GetWord(Conversions.ToString(48864)));
            this._objToolTip.SetToolTip(this.ades, FrmMain.GetWord(Conversions.ToString(71169)));
            this._objToolTip.SetToolTip(this.aczo, FrmMain.GetWord(Conversions.ToString(502711)));

            this.adcc.Caption = FrmMain.GetWord(Conversions.ToString(32410));
            this.adcd.Caption = FrmMain.GetWord(Conversions.ToString(32412));
            this.adcf.Caption = FrmMain.GetWord(Conversions.ToString(31076));
            this.adcj.Caption = FrmMain.GetWord(Conversions.ToString(106129));
            this.adcl.Caption = FrmMain.GetWord(Conversions.ToString(32446));
            this.adch.Caption = FrmMain.GetWord(Conversions.ToString(31175));
            this.adcm.Caption = FrmMain.GetWord(Conversions.ToString(84713));
            this.addd.Caption = FrmMain.GetWord(Conversions.ToString(31221));
            this.adde.Caption = FrmMain.GetWord(Conversions.ToString(31215));
            // From here on, captions that repeat a label reuse its text, so the column and the
            // label always show the same word.
            this.adbd.Caption = this.aczm.Text;
            this.adbe.Caption = this.aczn.Text;
            this.adbf.Caption = this.adaa.Text;
            this.adbg.Caption = FrmMain.GetWord(Conversions.ToString(502697));
            this.adbh.Caption = this.aczo.Text;
            this.adbi.Caption = this.aczy.Text;
            this.adbj.Caption = this.adam.Text;
            this.adbk.Caption = this.adan.Text;
            this.adbl.Caption = this.adac.Text;
            this.adbm.Caption = FrmMain.GetWord(Conversions.ToString(47372));
            this.adbn.Caption = FrmMain.GetWord(Conversions.ToString(47366));
            this.adfa.Caption = this.adap.Text;
            this.adbo.Caption = this.adcc.Caption;
            this.adbp.Caption = this.adcd.Caption;
            this.NetAmtR.Caption = this.adcf.Caption;
            this.adbr.Caption = FrmMain.GetWord(Conversions.ToString(47448));
            this.adbs.Caption = this.adcm.Caption;
            this.NetAmtZ.Caption = FrmMain.GetWord(Conversions.ToString(31175));
            this.addh.Caption = this.addd.Caption;
            this.addi.Caption = this.adde.Caption;
            this.adfg.Caption = FrmMain.GetWord(Conversions.ToString(506329));
            this.adfd.Caption = FrmMain.GetWord(Conversions.ToString(32410));
            this.adfe.Caption = FrmMain.GetWord(Conversions.ToString(31181));
            this.adff.Caption = FrmMain.GetWord(Conversions.ToString(71377));
            this.acwp.orw.Caption = FrmMain.GetWord(Conversions.ToString(30986));
            this.acwp.orx.Caption = FrmMain.GetWord(Conversions.ToString(30988));
            this.adeh.Caption = FrmMain.GetWord(Conversions.ToString(47482));
            this.adej.Caption = FrmMain.GetWord(Conversions.ToString(31098));
            this.TaxAmt.Caption = FrmMain.GetWord(Conversions.ToString(47448));
            this.adeo.Caption = FrmMain.GetWord(Conversions.ToString(47484));
            this.adep.Caption = FrmMain.GetWord(Conversions.ToString(31221));
            this.adfi.Caption = FrmMain.GetWord(Conversions.ToString(47438));
            this.adfj.Caption = FrmMain.GetWord(Conversions.ToString(71223));
            this.adfk.Caption = FrmMain.GetWord(Conversions.ToString(71209));
            this.adfl.Caption = FrmMain.GetWord(Conversions.ToString(71203));
            this.adfm.Caption = FrmMain.GetWord(Conversions.ToString(71205));
            this.adaz.Text = FrmMain.GetWord(Conversions.ToString(48676));
            this.adcv.Caption = FrmMain.GetWord(Conversions.ToString(47438));
            this.adcx.Caption = FrmMain.GetWord(Conversions.ToString(47424));
            this.adcz.Caption = FrmMain.GetWord(Conversions.ToString(31098));
            this.DiscAmt.Caption = FrmMain.GetWord(Conversions.ToString(31076));
            this.addu.Caption = this.adeh.Caption;
            this.addw.Caption = this.adej.Caption;
            this.BaseAmt.Caption = FrmMain.GetWord(Conversions.ToString(31076));
            this.addz.Caption = FrmMain.GetWord(Conversions.ToString(71391));
            this.addo.Text = FrmMain.GetWord(Conversions.ToString(47478));
            // addp copies adaz, which is set a few lines above.
            this.addp.Text = this.adaz.Text;
            string sWord;
            sWord = FrmMain.GetWord(Conversions.ToString(736068));

            // If GetWord returns null or a zero-length word, adey keeps the text it already had.
            if ((sWord != null) && (0 != sWord.Length))
            {
                this.adey.Text = sWord;
            }

            this.adek.Columns[0].Caption = FrmMain.GetWord(Conversions.ToString(30986));
            this.adek.Columns[1].Caption = FrmMain.GetWord(Conversions.ToString(30988));
            this.adek.AppearanceDropDown.Font = FrmMain.pfFont;
            // The first two column captions of adek are copied to adcw, adcy and adda, so all four
            // lookups show the same two headers.
            this.adcw.Columns[0].Caption = this.adek.Columns[0].Caption;
            this.adcw.Columns[1].Caption = this.adek.Columns[1].Caption;
            this.adcy.Columns[0].Caption = this.adek.Columns[0].Caption;
            this.adcy.Columns[1].Caption = this.adek.Columns[1].Caption;
            this.adda.Columns[0].Caption = this.adek.Columns[0].Caption;
            this.adda.Columns[1].Caption = this.adek.Columns[1].Caption;
            this.adcw.AppearanceDropDown.Font = FrmMain.pfFont;
            this.adcy.AppearanceDropDown.Font = FrmMain.pfFont;
            this.adda.AppearanceDropDown.Font = FrmMain.pfFont;

            // When FrmMain.pbFontChange is set, the control sizes are saved against _intWidth and
            // _intHeight after all texts have changed.
            if (FrmMain.pbFontChange)
            {
                this.acwr.ControlsSizeSave(this, this._intWidth, this._intHeight);
            }
        }

        private void FrmInventoryReq_Activated(object sender, EventArgs e)
        {
            // cmbItem_Changed runs on every activation, before the one-off resize below.
            this.cmbItem_Changed(sender, e);

            // adfv works as a one-shot flag. It is cleared before ControlsVisible runs, so the
            // resize happens once. While the application is maximized the flag stays set, and the
            // resize waits for a later activation.
            if (this.adfv && !FrmMain.pbIsMaximized)
            {
                this.adfv = false;
                this.ControlsVisible(sender, e);
            }

            // aczi is made visible on activation whenever it is hidden.
            if (!this.aczi.Visible)
            {
                this.aczi.Visible = true;
            }

            // LoadLookDepartData runs on activation only while acxj is set.
            if (this.acxj)
            {
                this.LoadLookDepartData();
            }
        }
    }
}
