/*
 * Prepares the purchase order form when it loads. It fills the vendor and inventory tables, styles
 * buttons and grids from FrmMain settings, and binds many lookup lists, or copies of them, to
 * editors. It then opens the shared connection to read account rows, the tax table and purchase
 * data, and closes it again. After that it either loads the current document, when adzz has rows,
 * or starts a blank one, and sets the period dates and restores the layout. Last, it hides columns
 * and controls according to the FrmMain cost, price and account-update flags. Progress is reported
 * through FrmSplash.piProgress and adsz between stages, and adsz is disposed at the end.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner;
    using ICSharpCode.SharpZipLib;
    using SpreadsheetGear;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// The order of steps matters here: the commands get the shared connection before
        /// InitializeCommands and the reads, and ilToolBar is set before RefreshToolbar applies it.
        /// </summary>
        private void FrmPurchaseOrderRG1C_Load(object sender, System.EventArgs e)
        {
            advw.GetVendorTable(adzx.Vendor);
            advw.GetInventoryPI(aead.Inventory);
            // Users who are approvers but not supervisors lose aefk; supervisors keep it whatever
            // their approve flag.
            if (FrmMain.pbIsApprove && !FrmMain.pbIsSupervisor)
            {
                aefk.Visible = false;
            }
            // DataTable.Clone copies only the schema, so advp starts with aelc's columns and no
            // rows.
            advp = aelc.Table.Clone();
            aeez.BackColor = FrmMain.pcButtonColor;
            aeey.BackColor = FrmMain.pcButtonColor;
            aeex.BackColor = FrmMain.pcButtonColor;
            aeew.BackColor = FrmMain.pcButtonColor;
            aeez.ForeColor = FrmMain.pcForeColor;
            aeey.ForeColor = FrmMain.pcForeColor;
            aeex.ForeColor = FrmMain.pcForeColor;
            aeew.ForeColor = FrmMain.pcForeColor;
            // All three commands share FrmMain.ConnectionDb. adtc runs the account and tax queries
            // below and adte the purchase load; adtd is not executed in this method.
            adtc = DbProvider.GetCommand();
            adtd = DbProvider.GetCommand();
            adte = DbProvider.GetCommand();
            adtc.Connection = FrmMain.ConnectionDb;
            adtd.Connection = FrmMain.ConnectionDb;
            adte.Connection = FrmMain.ConnectionDb;
            // The splitter is placed 50 pixels below the container's top edge; for example, Top 12
            // gives position 62.
            splitContainerControl2.SplitterPosition = splitContainerControl2.Top + 50;
            advq.ory.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            advq.ory.Appearance.Row.Font = FrmMain.pfFont;
            advq.orv.DataSource = adza;
            FrmMain.SetGridViewFont(advq.ory);
            advu.eg.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            advu.eg.Appearance.GroupPanel.Font = FrmMain.pfFont;
            advu.eg.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            advu.eg.Appearance.Row.Font = FrmMain.pfFont;
            advu.ed.DataSource = aelj;
            advu.ee.FieldName = bv.axad(40268);
            advu.eh.FieldName = bv.axad(98009);
            FrmMain.SetGridViewFont(advu.eg);
            advs.yng.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            advs.yng.Appearance.GroupPanel.Font = FrmMain.pfFont;
            advs.yng.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            advs.yng.Appearance.Row.Font = FrmMain.pfFont;
            advs.ync.DataSource = adzx.BankDetail.DefaultView;
            FrmMain.SetGridViewFont(advs.yng);
            FrmMain.SetGridViewFont(gvDetail);
            FrmMain.SetGridViewFont(aedt);
            FrmMain.SetGridViewFont(aebn);
            FrmMain.SetGridViewFont(aejy);
            FrmMain.SetGridViewFont(gvSerial);
            FrmMain.SetGridViewFont(gvExtra);
            // aejo becomes editable only when currencies are enabled; otherwise it keeps its
            // designed read-only state.
            if (FrmMain.pbIsCurrency)
            {
                aejo.ReadOnly = false;
            }
            // A form number of 2 removes the second tab page, hides several date controls and
            // shifts aefd and aefe left into the freed space. A value of 1 only sets the help
            // keyword and adxo, and any other value leaves both untouched.
            iFormPDSType = FrmMain.piFormNo;
            if (iFormPDSType == 2)
            {
                // After this removal, every later tab index refers to the remaining pages,
                // including the index toggling near the end of the method.
                adzu.TabPages.RemoveAt(1);
                aefo.Visible = false;
                aeff.Text = FrmMain.GetWord(bv.axad(48654));
                aefj.Visible = false;
                aefm.Visible = false;
                aefg.Visible = false;
                aeax.Enabled = false;
                aefd.Left = aefm.Left;
                aefe.Left = aefh.Left;
                adxo = bv.axad(35129);
                adzt.SetHelpKeyword(this, bv.axad(868222));
            }
            else if (iFormPDSType == 1)
            {
                adzt.SetHelpKeyword(this, bv.axad(743320));
                adxo = bv.axad(35129);
            }
            // This value is stored here and applied by RefreshToolbar near the end of the method.
            ilToolBar = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
            adta = new XtraReport();
            advw.SetComboBoxRep(bv.axad(631974), adyl);
            szTableRep = bv.axad(631974);
            // ArrayList.Clone is shallow: adym is a separate list, so adding or removing items in
            // either list does not affect the other, but both hold the same item objects.
            adym = (System.Collections.ArrayList)adyl.Clone();
            aefa.DataSource = adyl;
            FrmMain.SetComboBoxData(bv.axad(17597), adzb);
            // adys is filled from one of two sources, depending on whether jobs are enabled,
            // before it is copied into adyt.
            if (FrmMain.pbIsJob)
            {
                advw.SetComboBoxData(bv.axad(30124), adys);
            }
            else
            {
                advw.SetComboBoxData(bv.axad(30115), adys);
            }
            adyt = (System.Collections.ArrayList)adys.Clone();
            aefm.Value = FrmMain.pdDate;
            aefl.Value = FrmMain.pdDate;
            aefe.Value = FrmMain.pdDate;
            aeju.Value = FrmMain.pdDate;
            aejs.Value = FrmMain.pdDate;
            aeln.Value = FrmMain.pdDate;
            aell.Value = FrmMain.pdDate;
            aenf.Value = FrmMain.pdDate;
            aeng.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 30;
            adsz.Refresh();
            FrmMain.SetComboBoxData(bv.axad(30117), adyw);
            FrmMain.SetComboBoxData(bv.axad(18272), adyn);
            FrmMain.SetComboBoxData(bv.axad(4617), adyx);
            FrmMain.SetComboBoxData(bv.axad(4617), adyy);
            FrmMain.SetComboBoxData(bv.axad(4617), adza);
            FrmMain.SetComboBoxData(bv.axad(96524), adyu);
            FrmMain.SetComboBoxData(bv.axad(29784), adzc);
            FrmMain.SetComboBoxData(bv.axad(29778), adze);
            FrmMain.SetComboBoxData(bv.axad(29777), adzf);
            FrmMain.SetComboBoxData(bv.axad(35232), adzg);
            FrmMain.SetComboBoxData(bv.axad(576779), adzh);
            FrmMain.SetComboBoxData(bv.axad(30117), adzj);
            FrmMain.SetComboBoxData(bv.axad(35239), adzp);
            FrmMain.SetComboBoxData(bv.axad(34906), adzq);
            // Each copy is its own list instance. adyp is bound to three editors (aedi, aeec,
            // aeme) and adyq to two (aelq, aecl), so those editors share one list, while adyo and
            // adzk get lists of their own.
            adyr = (System.Collections.ArrayList)FrmMain.parlAllocation.Clone();
            aeko.DataSource = adyr;
            adzk = (System.Collections.ArrayList)adzj.Clone();
            adzi = (System.Collections.ArrayList)adzh.Clone();
            adyo = (System.Collections.ArrayList)adyn.Clone();
            adyp = (System.Collections.ArrayList)adyn.Clone();
            adyq = (System.Collections.ArrayList)adyn.Clone();
            adzd = (System.Collections.ArrayList)adzc.Clone();
            aelq.DataSource = adyq;
            aejp.DataSource = adzc;
            aedi.DataSource = adyp;
            aeec.DataSource = adyp;
            aeep.DataSource = adyt;
            aeer.DataSource = adzb;
            aeme.DataSource = adyp;
            aeay.DataSource = adzh;
            aeaz.DataSource = adzj;
            aebi.DataSource = adzk;
            aebd.DataSource = adzd;
            aekm.DataSource = adza;
            aelb.DataSource = adyo;
            aecj.DataSource = adzp;
            aeck.DataSource = adzq;
            aecl.DataSource = adyq;
            // An entry with two empty strings is appended to adzs before it is bound to aenb,
            // giving that editor a blank choice.
            try
            {
                adzs.Add(new MiscTable("", ""));
            }
            catch
            {
            }
            aenb.DataSource = adzs;
            InitializeCommands();
            FrmSplash.piProgress = 40;
            adsz.Refresh();
            // The connection is opened only if it is closed; it is closed again after the purchase
            // load below.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            FrmSplash.piProgress = 60;
            adsz.Refresh();
            // The query text differs only in its leading part, chosen by language; both versions
            // insert FrmMain.pszFalse and use the same trailing part.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                adtc.CommandText = bv.axad(96515) + FrmMain.pszFalse + bv.axad(29698);
            }
            else
            {
                adtc.CommandText = bv.axad(96762) + FrmMain.pszFalse + bv.axad(29698);
            }
            // For each row, the first two columns are trimmed and added to adyv as an AccTable;
            // any row whose conversion throws is skipped and the loop goes on.
            System.Data.Common.DbDataReader reader = adtc.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    adyv.Add(new AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            reader.Close();
            // adxd takes the tax rate as it is at load time; later changes to FrmMain.pdTaxRate
            // are not seen through this field.
            adxd = FrmMain.pdTaxRate;
            FrmSplash.piProgress = 70;
            adsz.Refresh();
            adyg = FrmMain.GetControl(bv.axad(590384));
            adxu = FrmMain.GetControl(bv.axad(96685));
            adxv = FrmMain.GetControl(bv.axad(96672));
            adxw = FrmMain.GetControl(bv.axad(802203));
            adyd = FrmMain.GetControl(bv.axad(17597));
            adxx = FrmMain.GetControl(bv.axad(96679));
            adxy = FrmMain.GetControl(bv.axad(98774));
            FrmSplash.piProgress = 75;
            adsz.Refresh();
            // adtc is reused for the tax table read now that the account reader is closed.
            adtc.CommandText = bv.axad(576606);
            try
            {
                adzx.TaxTable.Load(adtc.ExecuteReader());
            }
            catch
            {
            }
            // dvTaxStatus and aean are mapped through the same two columns. adzl alone starts with
            // an extra entry that has an empty code and a translated label, so aebe gets a leading
            // blank choice and aebg does not.
            for (int i = 0; i < dvTaxStatus.Count; i++)
            {
                adzn.Add(new MiscTable(dvTaxStatus[i][bv.axad(4916)].ToString().Trim(), dvTaxStatus[i][bv.axad(4525)].ToString().Trim()));
            }
            adzl.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            for (int i = 0; i < aean.Count; i++)
            {
                adzl.Add(new MiscTable(aean[i][bv.axad(4916)].ToString().Trim(), aean[i][bv.axad(4525)].ToString().Trim()));
            }
            // The editors are bound to copies, while adzn and adzl keep the original lists.
            adzo = (System.Collections.ArrayList)adzn.Clone();
            adzm = (System.Collections.ArrayList)adzl.Clone();
            aebe.DataSource = adzm;
            aebg.DataSource = adzo;
            FrmSplash.piProgress = 50;
            adsz.Refresh();
            FrmSplash.piProgress = 60;
            adsz.Refresh();
            try
            {
                aead.Purchase.Load(adte.ExecuteReader());
            }
            catch
            { }
            // This is the last database read in the method, so the connection is closed here.
            FrmMain.ConnectionDb.Close();
            // With this default, new rows get an empty string instead of DBNull in this column.
            aeam.Table.Columns[bv.axad(4542)].DefaultValue = string.Empty;
            // Each aeaa row adds one MiscTable entry to adzr; a row that fails conversion is
            // skipped.
            for (int i = 0; i < aeaa.Count; i++)
            {
                try
                {
                    adzr.Add(new MiscTable(aeaa[i][bv.axad(18157)].ToString(), aeaa[i][bv.axad(4342)].ToString()));
                }
                catch
                {
                }
            }
            adsz.Refresh();
            FrmSplash.piProgress = 70;
            adsz.Refresh();
            aecn.BringToFront();
            // If adzz has rows, the document named in aene is loaded with details enabled;
            // otherwise the dates are reset, a new detail is started and the details are locked
            // while aefc stays enabled.
            if (adzz.Count > 0)
            {
                SetDetailEnabled(true);
                LoadDocument(aene.Text);
            }
            else
            {
                // aefg is set only on this path; the other three date editors already got the same
                // date earlier.
                aefm.Value = FrmMain.pdDate;
                aefl.Value = FrmMain.pdDate;
                aefg.Value = FrmMain.pdDate;
                aefe.Value = FrmMain.pdDate;
                NewDetail();
                SetDetailEnabled(false);
                aefc.Enabled = true;
            }
            // One GetPeriodSE object is reused: the first Process supplies the start date and the
            // second the end date, and only the property read after each call is used.
            GetPeriodSE psDate = new GetPeriodSE();
            psDate.Process(bv.axad(4624));
            aeju.Value = psDate.StartDate;
            psDate.Process(bv.axad(4630));
            aejs.Value = psDate.EndDate;
            Cursor.Current = Cursors.WaitCursor;
            SelectLastReport();
            FrmSplash.piProgress = 90;
            adsz.Refresh();
            // The current colours are saved before RefreshToolbar and the tab toggling run.
            advl = BackColor;
            advm = checkBox1.BackColor;
            RefreshToolbar(ilToolBar);
            adwg = true;
            // Selecting index 1 and then 0 makes each selection change fire and leaves the first
            // page selected; it needs at least two pages left after any removal above.
            adzu.SelectedIndex = 1;
            adzu.SelectedIndex = 0;
            aeco.SelectedTabPageIndex = 1;
            aeco.SelectedTabPageIndex = 0;
            // UpdateNewSize is hooked up only after the layout is built, and it is called directly
            // when the form opens maximized.
            SizeChanged += new EventHandler(UpdateNewSize);
            advw.GetFormState(this);
            FrmSplash.piProgress = 99;
            adsz.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            // Grid sizes are looked up by the form's Text plus a suffix, so changing the caption
            // changes which saved sizes are found.
            advw.SetGridSize(this.Text + bv.axad(48651), advt);
            advw.SetGridSize(this.Text + bv.axad(48660), advv);
            // ConnChanged is attached to adta, the XtraReport created earlier in this method.
            adta.DesignerLoaded +=
                new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(ConnChanged);
            Gv_ChangeLayout(false);
            if (FrmMain.pbIsMaximized)
            {
                UpdateNewSize(this, new EventArgs());
            }
            // Hidden cost columns are also removed from the customization form, so users cannot
            // bring them back with the column chooser.
            if (!FrmMain.pbIsCost)
            {
                aeke.Visible = false;
                aekh.Visible = false;
                aelf.Visible = false;
                aeke.OptionsColumn.ShowInCustomizationForm = false;
                aekh.OptionsColumn.ShowInCustomizationForm = false;
                aelf.OptionsColumn.ShowInCustomizationForm = false;
            }
            // aeke is hidden by both the cost flag and this price flag. This block also hides the
            // aeez to aeew buttons whose colours were set earlier.
            if (FrmMain.pbIsHidePrice)
            {
                aecy.Visible = false;
                aeda.Visible = false;
                aedb.Visible = false;
                aedd.Visible = false;
                aedl.Visible = false;
                aedv.Visible = false;
                aedx.Visible = false;
                aeef.Visible = false;
                aeni.Visible = false;
                aeke.Visible = false;
                aekf.Visible = false;
                aecy.OptionsColumn.ShowInCustomizationForm = false;
                aeda.OptionsColumn.ShowInCustomizationForm = false;
                aedb.OptionsColumn.ShowInCustomizationForm = false;
                aedd.OptionsColumn.ShowInCustomizationForm = false;
                aedl.OptionsColumn.ShowInCustomizationForm = false;
                aedv.OptionsColumn.ShowInCustomizationForm = false;
                aedx.OptionsColumn.ShowInCustomizationForm = false;
                aeef.OptionsColumn.ShowInCustomizationForm = false;
                aeni.OptionsColumn.ShowInCustomizationForm = false;
                aeke.OptionsColumn.ShowInCustomizationForm = false;
                aekf.OptionsColumn.ShowInCustomizationForm = false;
                aeez.Visible = false;
                aeey.Visible = false;
                aeex.Visible = false;
                aeew.Visible = false;
                aeev.Visible = false;
                aeeu.Visible = false;
                aeet.Visible = false;
                aees.Visible = false;
                aefb.Visible = false;
                aekq.Visible = false;
                aekp.Visible = false;
            }
            // The checkbox state is keyed by the form's Text plus a suffix, like the grid sizes
            // above.
            advw.SetCheckBox(this.Text + bv.axad(780365), aekr);
            if (!FrmMain.pbIsUpdateAC)
            {
                HideAccountUpdateControls();
            }
            aeet.Text = adwz.ToString(bv.axad(18363));
            adwb = false;
            FrmSplash.piProgress = 100;
            adsz.Refresh();
            // adsz is disposed only after it reports 100, so it must not be refreshed after this
            // method returns.
            adsz.Dispose();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Hides three controls, including aefd and aefe, which were moved earlier for form type 2;
        /// nothing in this method makes them visible again.
        /// </summary>
        private void HideAccountUpdateControls()
        {
            aeeq.Visible = false;
            aefd.Visible = false;
            aefe.Visible = false;
        }
    }
}
