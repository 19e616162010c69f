/*
 * Prepares a point-of-sale sales invoice form. The Load handler styles the grids, fills combo-box
 * lists, and reads lookup rows and data tables through one shared command on
 * FrmMain.ConnectionStd. It then reads settings, loads the first invoice if one exists, and
 * restores the saved sizes, printers and layout. LoadLabel sets every caption, header and tooltip
 * from FrmMain.GetWord. Leaving the customer box reruns the tab-change handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;

//Dev Express
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using DevExpress.Utils;

namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        #region "Form Method"

        /// <summary>
        /// The steps run in a fixed order: styling, combo data, then the lookup reads, the table
        /// loads and the invoice. The connection is opened if it is closed before the first query
        /// and closed again after the last one. Between stages the splash value rises from 30 to
        /// 100 and atph is refreshed, and atph is disposed near the end.
        /// </summary>
        private void FrmSalesInvoicePOS_Load(object sender, EventArgs e)
        {
            ((DataGridTableStyle)atwq).GridLineColor = FrmMain.pcGridLineColor;
            ((DataGridTableStyle)atxd).GridLineColor = FrmMain.pcGridLineColor;
            ((DataGridTableStyle)atyq).GridLineColor = FrmMain.pcGridLineColor;

            //Popup Grids
            atru.ynn.DataSource = atzx;
            // The appearance settings of atrq follow FrmMain's shared back colour and font.
            // FrmMain.SetGridViewFont is then applied to the same views below.
            atrq.dn.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            atrq.dn.Appearance.GroupPanel.Font = (Font)FrmMain.pfFont;
            atrq.dn.Appearance.HeaderPanel.Font = (Font)FrmMain.pfFont;
            atrq.dn.Appearance.Row.Font = (Font)FrmMain.pfFont;
            atrq.dj.DataSource = atzy;
            atrq.dn.OptionsView.ShowGroupPanel = false;
            atrs.ory.Appearance.HeaderPanel.Font = (Font)FrmMain.pfFont;
            atrs.ory.Appearance.Row.Font = (Font)FrmMain.pfFont;
            atrs.orv.DataSource = atut;

            FrmMain.SetGridViewFont(atrq.dn);
            FrmMain.SetGridViewFont(atrs.ory);
            FrmMain.SetGridViewFont(gvDetail);

            // auai is visible exactly when FrmMain.pbIsParallel is true.
            if (FrmMain.pbIsParallel)
                auai.Visible = true;
            else
                auai.Visible = false;

            // Without the discount flag, the auao column becomes read-only and two related
            // controls are disabled.
            if (!FrmMain.pbIsDiscount)
            {
                auao.OptionsColumn.AllowEdit = false;
                atwj.Enabled = false;
                atww.Enabled = false;
            }

            // atpj stays bound to this connection and is reused by every query below, each time
            // with a new CommandText.
            atpj.Connection = FrmMain.ConnectionStd;
            FrmSplash.piProgress = 30;
            atph.Refresh();
            atpi = new XtraReport();

            //Combo Box Data
            atrx.SetComboBoxRep(bv.axad(63610), atuj);
            atrx.SetComboBoxRep(bv.axad(60973), atuj);
            atvx.DataSource = atuj;
            FrmMain.SetComboBoxData(bv.axad(4617), atuq);
            FrmMain.SetComboBoxData(bv.axad(4617), atur);
            FrmMain.SetComboBoxData(bv.axad(4617), atut);
            FrmMain.SetComboBoxData(bv.axad(71432), atuv);
            FrmMain.SetComboBoxData(bv.axad(71439), atux);
            FrmMain.SetComboBoxData(bv.axad(35239), atva);
            FrmMain.SetComboBoxData(bv.axad(34906), atvb);
            // atuw and atuy are shallow ArrayList clones taken before the placeholder below is
            // added. So when atuv is empty, only atuv gets the placeholder and atuw stays empty.
            atuw = (ArrayList)atuv.Clone();
            atuy = (ArrayList)atux.Clone();
            if (atuv.Count == 0)
                atuv.Add(new MiscTable("", bv.axad(735270)));

            // atuz holds five fixed entries, each pairing a code with a caption translated through
            // GetWord, and is bound to comboBox12.
            atuz.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
            atuz.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
            atuz.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));
            atuz.Add(new MiscTable(bv.axad(18222), FrmMain.GetWord(bv.axad(18180))));
            atuz.Add(new MiscTable(bv.axad(18220), FrmMain.GetWord(bv.axad(18238))));
            comboBox12.DataSource = atuz;
            atwx.DataSource = atuv;
            atxz.DataSource = atuw;
            atxy.DataSource = atux;
            atyr.DataSource3 = atva;
            atys.DataSource3 = atvb;
            // The commands are prepared and given their text before any query runs.
            PrepareCommands();
            SetCommandText();

            atpj.CommandText = bv.axad(501966);
            FrmSplash.piProgress = 40;
            atph.Refresh();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Each row becomes a MiscTable from the trimmed first two columns. A row whose
            // conversion throws is skipped by the empty catch, so one bad row does not stop the
            // loop. The reader is closed before atpj runs its next query.
            atrj = atpj.ExecuteReader();
            while (atrj.Read())
            {
                try
                {
                    atum.Add(new MiscTable(atrj[0].ToString().Trim(), atrj[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            atrj.Close();

            // The language setting chooses between two query texts, and the rows of either go into
            // atun as AccTable entries.
            if (FrmMain.psLanguage == bv.axad(4583))
                atpj.CommandText = bv.axad(1277838);
            else
                atpj.CommandText = bv.axad(1277511);

            atrj = atpj.ExecuteReader();
            while (atrj.Read())
            {
                try
                {
                    atun.Add(new AccTable(atrj[0].ToString().Trim(), atrj[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            atrj.Close();

            FrmSplash.piProgress = 60;
            atph.Refresh();
            // The query text is built by placing FrmMain.pszFalse between two fixed fragments,
            // with the first fragment chosen by language.
            if (FrmMain.psLanguage == bv.axad(4583))
                atpj.CommandText = bv.axad(29771) + FrmMain.pszFalse + bv.axad(29698);
            else
                atpj.CommandText = bv.axad(29744) + FrmMain.pszFalse + bv.axad(29698);

            atrj = atpj.ExecuteReader();
            while (atrj.Read())
            {
                try
                {
                    atuo.Add(new AccTable(atrj[0].ToString().Trim(), atrj[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            atrj.Close();

            FrmSplash.piProgress = 70;
            atph.Refresh();

            //Control Settings
            attp = FrmMain.GetControl(bv.axad(30118));
            attq = FrmMain.GetControl(bv.axad(34876));
            attr = FrmMain.GetControl(bv.axad(34867));
            atts = FrmMain.GetControl(bv.axad(34870));
            attv = FrmMain.GetControl(bv.axad(17597));
            attx = FrmMain.GetControl(bv.axad(34869));
            atua = FrmMain.GetControl(bv.axad(63614));
            attz = FrmMain.GetControl(bv.axad(71445));
            atud = FrmMain.GetControl(bv.axad(71432));
            atug = FrmMain.GetControl(bv.axad(510265));
            atue = FrmMain.GetControl(bv.axad(590398));

            FrmSplash.piProgress = 75;
            atph.Refresh();
            // The current culture name chooses the query that fills the zip code table.
            if (System.Globalization.CultureInfo.CurrentCulture.Name == bv.axad(5037))
                atpj.CommandText = bv.axad(500006);
            else
                atpj.CommandText = bv.axad(500106);

            // Each DataTable.Load sits in its own empty catch. A failed query leaves that table as
            // it was, and loading continues with the next one.
            try
            {
                atvm.ZipCode.Load(atpj.ExecuteReader());
            }
            catch
            {
            }

            atpj.CommandText = bv.axad(1277485);
            try
            {
                atvm.TaxTable.Load(atpj.ExecuteReader());
            }
            catch
            {
            }

            atpj.CommandText = bv.axad(30559);
            try
            {
                atvt.LastPrice.Load(atpj.ExecuteReader());
            }
            catch
            {
            }

            // The volume-discount rows, and the sort on atzv, are set up only when
            // FrmMain.pbIsVolDisPOS is true.
            if (FrmMain.pbIsVolDisPOS)
            {
                atpj.CommandText = bv.axad(34856);
                try
                {
                    atvm.InventoryVolDis.Load(atpj.ExecuteReader());
                }
                catch
                {
                }
                atzv.Sort = bv.axad(35705);
            }

            FrmSplash.piProgress = 80;
            atph.Refresh();
            atpj.CommandText = bv.axad(1277596) + FrmMain.pszFalse;
            try
            {
                atvm.Customer.Load(atpj.ExecuteReader());
            }
            catch
            {
            }

            atrx.GetInventorySI(atvt.Inventory);

            // atpo runs twice with the same location and date. The third parameter is false for
            // the run that fills Sales and true for the run that fills Sales1.
            atpo.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            atpo.Parameters[bv.axad(36750)].Value = FrmMain.pdDate.Date;
            atpo.Parameters[bv.axad(57337)].Value = false;
            try
            {
                atvt.Sales.Load(atpo.ExecuteReader());
            }
            catch
            {
            }

            atpo.Parameters[bv.axad(57337)].Value = true;
            try
            {
                atvt.Sales1.Load(atpo.ExecuteReader());
            }
            catch
            {
            }

            // No query in this method runs after this point, so the connection can be closed here.
            FrmMain.ConnectionStd.Close();
            atph.Refresh();

            atsl = true;
            // EnableInput is called with false first. It is switched to true only when atvq has entries,
            // and then the first entry is selected and its text is passed to LoadInvoice.
            EnableInput(false);
            // The detail grid is bound before LoadInvoice runs, so the first invoice's rows show
            // in a grid that is already bound.
            gcDetail.DataSource = atro;
            if (atvq.Count > 0)
            {
                EnableInput(true);
                cboInvoiceNo.SelectedIndex = 0;
                LoadInvoice(cboInvoiceNo.Text);
            }

            dtpInvoiceDate.Value = FrmMain.pdDate;
            atwy.Value = FrmMain.pdDate;
            atzt.Value = FrmMain.pdDate;

            atvf.BringToFront();

            // The filter narrows atvu so that row 0 holds the wanted value. Row 0 is read as a
            // boxed double, and then the filter is cleared. If no row matches, the index 0 access
            // throws IndexOutOfRangeException. If the stored value is not a double, the cast
            // throws InvalidCastException.
            atvu.RowFilter = bv.axad(1276341);
            attk = (double)atvu[0][bv.axad(17250)];
            atvu.RowFilter = "";

            SelectLastReport();

            FrmSplash.piProgress = 100;
            atph.Refresh();
            //Backup Original Color
            atrm = this.BackColor; //MDI Form Background Color
            atrn = checkBox1.BackColor;

            // The toolbar state is kept in atrl as well as being applied, so it can be read again
            // later.
            atrl = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;

            RefreshToolbar(atrl);
            atph.Dispose();
            cboInvoiceNo.Select();

            // The handler is attached only after loading is done, so resizing during startup does
            // not trigger it. When the form is maximized, the handler is called once directly so
            // that the same sizing is applied.
            this.SizeChanged += new System.EventHandler(FrmSalesInvoicePOS_SizeChanged);
            atrx.GetFormState(this);
            atrx.SetGridSize(this.Text + bv.axad(35129), atrr);
            atrx.SetGridSize(this.Text + bv.axad(61085), atrv);
            LoadPrinters();
            SaveOrRestoreLayout(false);

            if (FrmMain.pbIsMaximized)
                FrmSalesInvoicePOS_SizeChanged(this, new EventArgs());
            // When FrmMain.pbIsShowImage is set, the image column of atrq is shown if it is
            // hidden.
            if (FrmMain.pbIsShowImage && !atrq.dp.Visible)
                atrq.dp.Visible = true;
            Cursor.Current = Cursors.Default;
            atsk = false;
        }

        /// <summary>
        /// Load The Page Label
        /// </summary>
        public void LoadLabel()
        {
            // Each caption is looked up by key through FrmMain.GetWord.
            atvi.Text = FrmMain.GetWord(bv.axad(1275994));
            atvj.Text = FrmMain.GetWord(bv.axad(1275996));
            atwf.Text = FrmMain.GetWord(bv.axad(32687));
            atvk.Text = FrmMain.GetWord(bv.axad(47464));
            atwa.Text = FrmMain.GetWord(bv.axad(32426));
            atwh.Text = FrmMain.GetWord(bv.axad(30139));
            atvn.Text = FrmMain.GetWord(bv.axad(959291));
            atvo.Text = FrmMain.GetWord(bv.axad(32347));
            atwi.Text = FrmMain.GetWord(bv.axad(71281));
            atwv.Text = FrmMain.GetWord(bv.axad(502697));
            atxx.Text = FrmMain.GetWord(bv.axad(18198));
            atxk.Text = FrmMain.GetWord(bv.axad(18184));
            atxv.Text = FrmMain.GetWord(bv.axad(32347));
            atxw.Text = FrmMain.GetWord(bv.axad(71275));
            atyj.Text = FrmMain.GetWord(bv.axad(1275990));

            // When the tab word lookup returns text, it is appended to the base word after a
            // separator string. Otherwise a different fixed suffix is appended.
            string tabWord = FrmMain.GetWord(bv.axad(1275976));
            if (!string.IsNullOrEmpty(tabWord))
                atve.Text = FrmMain.GetWord(bv.axad(32290)) + bv.axad(1275970) + tabWord;
            else
                atve.Text = FrmMain.GetWord(bv.axad(32290)) + bv.axad(1276026);

            atwo.Text = FrmMain.GetWord(bv.axad(103290));
            atxh.Text = FrmMain.GetWord(bv.axad(48676));
            atxg.Text = FrmMain.GetWord(bv.axad(1051441));
            // atxu reuses atxh's caption, and groupBox2 below reuses atwi's, instead of doing a
            // second lookup.
            atxu.Text = atxh.Text;
            atye.Text = FrmMain.GetWord(bv.axad(316222));
            groupBox2.Text = atwi.Text;
            this.checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
            atyx.Text = FrmMain.GetWord(bv.axad(1276152));
            atwg.Text = FrmMain.GetWord(bv.axad(48888));
            atzw.Text = FrmMain.GetWord(bv.axad(1276146));

            //Tool Tips
            atrk.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
            atrk.SetToolTip(atwg, FrmMain.GetWord(bv.axad(48882)));
            atrk.SetToolTip(atvx, FrmMain.GetWord(bv.axad(48864)));
            atrk.SetToolTip(atxi, FrmMain.GetWord(bv.axad(71183)));
            atrk.SetToolTip(atvk, FrmMain.GetWord(bv.axad(502711)));

            //For Datagrid Popup
            atru.yno.Caption = FrmMain.GetWord(bv.axad(32432));
            atru.ynp.Caption = FrmMain.GetWord(bv.axad(736986));
            atru.ynq.Caption = FrmMain.GetWord(bv.axad(993293));

            // The first header copies atvi's text, which is set at the top of this method, so this
            // line must stay below that assignment.
            atwr.HeaderText = atvi.Text;
            atws.HeaderText = FrmMain.GetWord(bv.axad(32426));
            atwt.HeaderText = FrmMain.GetWord(bv.axad(32347));
            atxe.HeaderText = FrmMain.GetWord(bv.axad(47482));
            atxf.HeaderText = FrmMain.GetWord(bv.axad(31098));

            atrq.dk.Caption = FrmMain.GetWord(bv.axad(32410));
            atrq.dl.Caption = FrmMain.GetWord(bv.axad(31181));
            atrq.dm.Caption = FrmMain.GetWord(bv.axad(71377));
            atrq.dp.Caption = FrmMain.GetWord(bv.axad(71371));
            atrs.orw.Caption = FrmMain.GetWord(bv.axad(30986));
            atrs.orx.Caption = FrmMain.GetWord(bv.axad(30988));

            // If the lookup returns null or empty, a fixed fallback text is used, so the group
            // panel never shows a blank caption.
            string groupPanelText = FrmMain.GetWord(bv.axad(47458));
            if (string.IsNullOrEmpty(groupPanelText))
                groupPanelText = bv.axad(1276148);
            atrq.dn.GroupPanelText = groupPanelText;

            auac.Caption = FrmMain.GetWord(bv.axad(32410));
            auae.Caption = FrmMain.GetWord(bv.axad(32412));
            auag.Caption = FrmMain.GetWord(bv.axad(31076));
            auak.Caption = FrmMain.GetWord(bv.axad(31006));
            auam.Caption = FrmMain.GetWord(bv.axad(30992));
            auai.Caption = FrmMain.GetWord(bv.axad(31175));
            auao.Caption = FrmMain.GetWord(bv.axad(31225));
            auaq.Caption = FrmMain.GetWord(bv.axad(32422));
            auas.Caption = FrmMain.GetWord(bv.axad(31219));

            ((DataGrid)atxb).CaptionText = FrmMain.pdDate.ToLongDateString();
            atyn.Text = FrmMain.GetWord(bv.axad(48676));
            ((DataGridColumnStyle)atyr).HeaderText = FrmMain.GetWord(bv.axad(47438));
            ((DataGridColumnStyle)atys).HeaderText = FrmMain.GetWord(bv.axad(47424));
            atyt.HeaderText = FrmMain.GetWord(bv.axad(31076));

            // The fonts of atzz, atyb and atyd are captured before ControlsSizeSave, which runs
            // only when FrmMain.pbFontChange is set. They are put back afterwards, so any font
            // change made by that call is undone for these three controls.
            Font textBoxFont = atzz.Font;
            Font textBoxFont2 = atyb.Font;
            Font labelFont = atyd.Font;

            if (FrmMain.pbFontChange)
                atrx.ControlsSizeSave(this, atsw, atsv);

            atzz.Font = textBoxFont;
            atyb.Font = textBoxFont2;
            atyd.Font = labelFont;
        }

        /// <summary>
        /// Leaving the customer box runs the same logic as a tab change. The sender and event
        /// arguments are passed through unchanged.
        /// </summary>
        private void cboCus_Leave(object sender, EventArgs e)
        {
            tabMain_SelectedIndexChanged(sender, e);
        }
        #endregion
    }
}
