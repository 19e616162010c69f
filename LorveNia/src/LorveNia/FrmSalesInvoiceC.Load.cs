/*
 * Sets up the sales invoice form when it loads. It styles the grids and buttons, switches controls
 * on or off from the FrmMain user and feature flags, and fills the lookup lists and DataSet
 * tables. Both commands share FrmMain.ConnectionDb, which is opened if closed, runs every query in
 * turn and is closed before the remaining setup. Afterwards it either shows the record named by
 * aoj.Text or starts a blank entry, sets the period dates, tabs, grid sizes and layouts, and hides
 * price, cost and account controls the user may not see.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.ComponentModel; 
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Repository;

using Syncfusion.Windows.Forms.PdfViewer;
using DevExpress.XtraGrid;
using System.Media;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using SpreadsheetGear;
using System.Runtime.Remoting;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.Parameters;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Mime;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : LorveNia.MDIForm
    {
        /// <summary>
        /// Builds the form in a fixed order: look, then flags, then lookup data, then database
        /// tables, then record state, then layout. Each query result lands in a field or table that
        /// a later step binds or reads, so reordering steps can bind a control to a list before it
        /// is filled. FrmSplash.piProgress is raised at set points as the steps finish.
        /// </summary>
        private void FrmSalesInvoiceC_Load(object sender, System.EventArgs e)
        {
            aad = new LorveNia.GridCheckMarksSR(ana, LorveNia.bv.axad(36219), ani, anh, afy);
            // A user with the approve flag who is not a supervisor gets agj hidden; supervisors
            // keep it whatever the approve flag says.
            if (LorveNia.FrmMain.pbIsApprove && (!(LorveNia.FrmMain.pbIsSupervisor)))
            {
                this.agj.Visible = false;
            }

            // DataTable.Clone copies the columns and constraints but no rows, so zv starts empty
            // with the same schema as amp's table.
            this.zv = this.amp.Table.Clone();
            this.aef.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.aeg.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.aeh.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.aei.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.aef.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.aeg.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.aeh.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.aei.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.groupBox2.BackColor = LorveNia.FrmMain.pcMainBackColor;
            this.aer.BackColor = LorveNia.FrmMain.pcMainBackColor;
            // Both commands come from wz and are pointed at the shared FrmMain.ConnectionDb. The
            // connection is not opened until further down, so neither command may run before that.
            this.xa = this.wz.GetCommand();
            this.xb = this.wz.GetCommand();
            this.xa.Connection = LorveNia.FrmMain.ConnectionDb;
            this.xb.Connection = LorveNia.FrmMain.ConnectionDb;
            this.zw.viewPopup.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.zw.viewPopup.Appearance.Row.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.zw.gridPopup.DataSource = this.adi;
            LorveNia.FrmMain.SetGridViewFont(this.zw.viewPopup);
            this.aaa.gridView1.Appearance.EvenRow.BackColor = LorveNia.FrmMain.pcGridBackColor;
            this.aaa.gridView1.Appearance.GroupPanel.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.aaa.gridView1.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.aaa.gridView1.Appearance.Row.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.aaa.gridControl1.DataSource = this.amv;
            LorveNia.FrmMain.SetGridViewFont(this.aaa.gridView1);
            this.zy.gridViewDPD.Appearance.EvenRow.BackColor = LorveNia.FrmMain.pcGridBackColor;
            this.zy.gridViewDPD.Appearance.GroupPanel.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.zy.gridViewDPD.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.zy.gridViewDPD.Appearance.Row.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            this.zy.gridControlDPD.DataSource = this.aee.BankDetail.DefaultView;
            LorveNia.FrmMain.SetGridViewFont(this.zy.gridViewDPD);
            LorveNia.FrmMain.SetGridViewFont(this.gvSalesDetail);
            LorveNia.FrmMain.SetGridViewFont(this.ajj);
            LorveNia.FrmMain.SetGridViewFont(this.ahl);
            LorveNia.FrmMain.SetGridViewFont(this.ahh);
            LorveNia.FrmMain.SetGridViewFont(this.als);
            LorveNia.FrmMain.SetGridViewFont(this.ana);
            LorveNia.FrmMain.SetGridViewFont(this.akq);
            this.anc.AppearanceDropDown.Font = ((System.Drawing.Font)(LorveNia.FrmMain.pfFont));
            if (LorveNia.FrmMain.pbIsParallel)
            {
                this.ain.Visible = true;
            }
            else
            {
                this.ain.Visible = false;
            }

            // Without the inventory flag the third tab page is removed. Later indexes of adu then
            // refer to the pages that remain.
            if ((!(LorveNia.FrmMain.pbIsInventory)))
            {
                this.adu.TabPages.RemoveAt(2);
            }

            // abb decides the two setup branches below and, further down, whether prices can be
            // hidden (only when it equals 2).
            this.abb = LorveNia.FrmMain.piFormNo;
            if (LorveNia.FrmMain.pbIsCurrency)
            {
                this.agc.ReadOnly = false;
            }

            this.cmbCustomer.Enabled = true;
            this.abt = LorveNia.bv.axad(35129);
            // Form number 1 sets its own captions and help keyword and calls ave(true). Any other
            // number disables the five controls listed and loads acp's combo data under a
            // different key, which is also stored in acn.
            if ((this.abb == 1))
            {
                this.aea.Text = LorveNia.FrmMain.GetWord(LorveNia.bv.axad(35135));
                this.aec.Text = LorveNia.FrmMain.GetWord(LorveNia.bv.axad(35121));
                this.adt.SetHelpKeyword(this, LorveNia.bv.axad(35115));
                this.ave(true);
            }
            else
            {
                this.aed.Enabled = false;
                this.agl.Enabled = false;
                this.afv.Enabled = false;
                this.agt.Enabled = false;
                this.ags.Enabled = false;
                this.adt.SetHelpKeyword(this, LorveNia.bv.axad(35288));
                this.aac.SetComboBoxRep(LorveNia.bv.axad(35279), this.acp);
                this.acn = LorveNia.bv.axad(35279);
            }

            // Without the discount flag the four discount columns can't be edited and the five
            // boxes turn read-only; their values stay visible.
            if ((!(LorveNia.FrmMain.pbIsDiscount)))
            {
                this.ais.OptionsColumn.AllowEdit = false;
                this.aiu.OptionsColumn.AllowEdit = false;
                this.ajl.OptionsColumn.AllowEdit = false;
                this.ajn.OptionsColumn.AllowEdit = false;
                this.aet.ReadOnly = true;
                this.aeu.ReadOnly = true;
                this.aev.ReadOnly = true;
                this.aew.ReadOnly = true;
                this.aex.ReadOnly = true;
            }

            if ((!(LorveNia.FrmMain.pbIsPrice)))
            {
                this.aip.OptionsColumn.AllowEdit = false;
            }

            // These pickers start at FrmMain.pdDate. Three of them are set again further down when
            // no record is shown.
            this.afv.Value = LorveNia.FrmMain.pdDate;
            this.agt.Value = LorveNia.FrmMain.pdDate;
            this.ags.Value = LorveNia.FrmMain.pdDate;
            this.aok.Value = LorveNia.FrmMain.pdDate;
            this.aol.Value = LorveNia.FrmMain.pdDate;
            LorveNia.FrmSplash.piProgress = 30;
            this.wx.Refresh();
            this.wy = new DevExpress.XtraReports.UI.XtraReport();
            // ArrayList.Clone is a shallow copy: acq is a separate list holding the same items as
            // acp, taken before afx is bound to acp.
            this.acq = ((System.Collections.ArrayList)(this.acp.Clone()));
            this.afx.DataSource = this.acp;
            // The five entries share one translated prefix, and the first is selected, so agg
            // never starts with no selection.
            System.String prefix = LorveNia.FrmMain.GetWord(LorveNia.bv.axad(30139));
            this.agg.Items.Add((prefix + LorveNia.bv.axad(30141)));
            this.agg.Items.Add((prefix + LorveNia.bv.axad(30128)));
            this.agg.Items.Add((prefix + LorveNia.bv.axad(30135)));
            this.agg.Items.Add((prefix + LorveNia.bv.axad(30122)));
            this.agg.Items.Add((prefix + LorveNia.bv.axad(30121)));
            this.agg.SelectedIndex = 0;
            // The connection is opened only if closed. If it is already open, that state is used
            // as is, and it is closed again after the last query.
            if ((LorveNia.FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed))
            {
                LorveNia.FrmMain.ConnectionDb.Open();
            }

            // An exception from this query or load is caught and Load goes on; the Employee table
            // then keeps whatever rows it had. The same pattern follows each guarded load below.
            this.xa.CommandText = (LorveNia.bv.axad(35267) + (LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(35262)));
            try
            {
                this.aee.Employee.Load(this.xa.ExecuteReader());
            }
            catch (System.Exception)
            {
            }

            this.aac.SetComboBoxData(LorveNia.bv.axad(30124), this.acy);
            // acz is a copy of acy made after acy is filled. afa binds to acy and ake to acz, so
            // the two controls use separate list objects.
            this.acz = ((System.Collections.ArrayList)(this.acy.Clone()));
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(17597), this.adp);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(30118), this.adq);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(30117), this.ade);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(18272), this.act);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(4617), this.adf);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(4617), this.adg);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(4617), this.adi);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(29784), this.adk);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(29778), this.adm);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(29777), this.adn);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(35232), this.ado);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(29791), this.adb);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(35239), this.adr);
            LorveNia.FrmMain.SetComboBoxData(LorveNia.bv.axad(34906), this.ads);
            // The allocation list is copied from FrmMain into acs and bound to alf, so the form
            // has its own list object rather than FrmMain's.
            this.acs = ((System.Collections.ArrayList)(LorveNia.FrmMain.parlAllocation.Clone()));
            this.alf.DataSource = this.acs;
            // act is copied four times into acu through acx. Each control bound to a different
            // copy gets its own list. Controls given the same copy (aiz and ajs on acv, amj and
            // akw on acx) share it.
            this.acu = ((System.Collections.ArrayList)(this.act.Clone()));
            this.acv = ((System.Collections.ArrayList)(this.act.Clone()));
            this.acw = ((System.Collections.ArrayList)(this.act.Clone()));
            this.acx = ((System.Collections.ArrayList)(this.act.Clone()));
            this.adl = ((System.Collections.ArrayList)(this.adk.Clone()));
            // ada is built in a set order. First comes an entry with an empty key and a translated
            // label, then amu's rows in the order of the column used to sort, then the rows of the
            // query further down. amu is then sorted by its key column again.
            this.amu.Sort = LorveNia.bv.axad(18436);
            this.ada.Add(new LorveNia.MiscTable(System.String.Empty, LorveNia.FrmMain.GetWord(LorveNia.bv.axad(34905))));
            for (System.Int32 index = 0; (index < this.amu.Count); index++)
            {
                this.ada.Add(new LorveNia.MiscTable(this.amu[index][LorveNia.bv.axad(34899)].ToString(), this.amu[index][LorveNia.bv.axad(18436)].ToString()));
            }

            this.amu.Sort = LorveNia.bv.axad(34899);
            this.afa.DataSource = this.acy;
            this.aga.DataSource = this.adk;
            this.ald.DataSource = this.adl;
            this.anw.DataSource = this.ade;
            this.ahv.DataSource = this.adm;
            this.ahx.DataSource = this.adn;
            this.ahz.DataSource = this.ado;
            this.alz.DataSource = this.adi;
            this.amj.DataSource = this.acx;
            this.aov.DataSource = this.adm;
            this.aow.DataSource = this.adn;
            this.aiz.DataSource = this.acv;
            this.ajs.DataSource = this.acv;
            this.ake.DataSource = this.acz;
            this.akg.DataSource = this.adp;
            this.akj.DataSource = this.adq;
            this.akm.DataSource = this.adq;
            this.anf.DataSource = this.acw;
            this.aks.DataSource = this.adr;
            this.aku.DataSource = this.ads;
            this.akw.DataSource = this.acx;
            // Both Prepare calls run after every lookup list is bound and before xa is given its
            // next query text.
            this.PrepareCommands();
            this.PrepareAdapterCommands();
            LorveNia.FrmSplash.piProgress = 40;
            this.wx.Refresh();
            LorveNia.FrmSplash.piProgress = 60;
            this.wx.Refresh();
            // One of two query openings is chosen from FrmMain.psLanguage; both end with the same
            // text, so only the start differs.
            if ((LorveNia.FrmMain.psLanguage == LorveNia.bv.axad(4583)))
            {
                this.xa.CommandText = (LorveNia.bv.axad(29771) + (LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(29698)));
            }
            else
            {
                this.xa.CommandText = (LorveNia.bv.axad(29744) + (LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(29698)));
            }

            // Each row's first two columns are trimmed and added to adc as an AccTable. A row
            // whose conversion throws is skipped, and the remaining rows are still read.
            System.Data.Common.DbDataReader reader = this.xa.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    this.adc.Add(new LorveNia.AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch (System.Exception)
                {
                }
            }

            // The reader is closed before xa runs another query. A connection without multiple
            // active result sets allows only one open reader at a time.
            reader.Close();
            this.xa.CommandText = LorveNia.bv.axad(34894);
            reader = this.xa.ExecuteReader();
            // These rows are appended after the entries added from amu, so they appear last in
            // ada.
            while (reader.Read())
            {
                try
                {
                    this.ada.Add(new LorveNia.MiscTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch (System.Exception)
                {
                }
            }

            reader.Close();
            // agd is bound only now, after both sources have been added to ada.
            this.agd.DataSource = this.ada;
            this.abo = LorveNia.FrmMain.pdTaxRate;
            LorveNia.FrmSplash.piProgress = 70;
            this.wx.Refresh();
            // Each of these six fields takes a setting from FrmMain.GetControl under its own key.
            // The first key is the same one used for adq's combo data.
            this.aby = LorveNia.FrmMain.GetControl(LorveNia.bv.axad(30118));
            this.abz = LorveNia.FrmMain.GetControl(LorveNia.bv.axad(34876));
            this.aca = LorveNia.FrmMain.GetControl(LorveNia.bv.axad(34867));
            this.acb = LorveNia.FrmMain.GetControl(LorveNia.bv.axad(34870));
            this.acf = LorveNia.FrmMain.GetControl(LorveNia.bv.axad(17597));
            this.ach = LorveNia.FrmMain.GetControl(LorveNia.bv.axad(34869));
            LorveNia.FrmSplash.piProgress = 75;
            this.wx.Refresh();
            this.aez.DataSource = this.adb;
            this.anv.DataSource = this.adc;
            this.xa.CommandText = LorveNia.bv.axad(29851);
            try
            {
                this.aee.TaxTable.Load(this.xa.ExecuteReader());
            }
            catch (System.Exception)
            {
            }

            this.xa.CommandText = LorveNia.bv.axad(30559);
            try
            {
                this.aeo.LastPrice.Load(this.xa.ExecuteReader());
            }
            catch (System.Exception)
            {
            }

            // Volume discount rows are loaded, and ahb sorted, only when the flag is set;
            // otherwise that table stays as it is.
            if (LorveNia.FrmMain.pbIsVolDisSO)
            {
                this.xa.CommandText = LorveNia.bv.axad(34856);
                try
                {
                    this.aee.InventoryVolDis.Load(this.xa.ExecuteReader());
                }
                catch (System.Exception)
                {
                }

                this.ahb.Sort = LorveNia.bv.axad(35705);
            }

            LorveNia.FrmSplash.piProgress = 80;
            this.wx.Refresh();
            this.aac.GetInventorySI(this.aeo.Inventory);
            this.aac.GetCustomerTable(this.aee.Buyer);
            // With the by-location flag the filter is built from pszLocation; otherwise it is
            // built from psEmployee_id. The filter is used only in the second query below.
            System.String salesFilter = "";
            if (LorveNia.FrmMain.pbIsSOByLocation)
            {
                salesFilter = (LorveNia.bv.axad(30512) + (LorveNia.FrmMain.pszLocation + LorveNia.bv.axad(5791)));
            }
            else
            {
                salesFilter = (LorveNia.bv.axad(30503) + (LorveNia.FrmMain.psEmployee_id + LorveNia.bv.axad(5791)));
            }

            LorveNia.GetPeriodSE period;
            // Users without the department flag, and supervisors, get a query ending with
            // pszSalesAuthority. Only a non-supervisor with the department flag gets the query
            // ending with salesFilter, for example the location text when pbIsSOByLocation is on.
            if (((!(LorveNia.FrmMain.pbDepartmentNo)) || LorveNia.FrmMain.pbIsSupervisor))
            {
                this.xa.CommandText = (LorveNia.bv.axad(35693) + LorveNia.FrmMain.pszDistinctCustomer + LorveNia.bv.axad(47040) + LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(47017) + LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(46674) + LorveNia.FrmMain.pszSalesAuthority + LorveNia.bv.axad(1443));
            }
            else
            {
                this.xa.CommandText = (LorveNia.bv.axad(35693) + LorveNia.FrmMain.pszDistinctCustomer + LorveNia.bv.axad(47040) + LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(47017) + LorveNia.FrmMain.pszFalse + LorveNia.bv.axad(46713) + salesFilter + LorveNia.bv.axad(1443));
            }

            try
            {
                this.aeo.Sales.Load(this.xa.ExecuteReader());
            }
            catch (System.Exception)
            {
            }

            // zq is given this toolbar state here and passed unchanged to SetToolbar further down.
            this.zq = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach;
            // The same user check picks the Sales1 query: the sales authority text for most users,
            // the employee id for a non-supervisor with the department flag.
            if (((!(LorveNia.FrmMain.pbDepartmentNo)) || LorveNia.FrmMain.pbIsSupervisor))
            {
                this.xa.CommandText = (LorveNia.bv.axad(46617) + (LorveNia.FrmMain.pszSalesAuthority + LorveNia.bv.axad(45681)));
            }
            else
            {
                this.xa.CommandText = (LorveNia.bv.axad(45671) + (LorveNia.FrmMain.psEmployee_id + LorveNia.bv.axad(48754)));
            }

            try
            {
                this.aeo.Sales1.Load(this.xa.ExecuteReader());
            }
            catch (System.Exception)
            {
            }

            // This is the last query in Load, so the connection is closed here no matter how it
            // was found at the start.
            LorveNia.FrmMain.ConnectionDb.Close();
            this.wx.Refresh();
            // The detail grid is first disabled. If aek has rows, it is enabled again and ard
            // shows the record named by aoj.Text. Otherwise are() runs and the date pickers and
            // customer combo are reset for a new entry.
            this.EnableDetailGrid(false);
            if ((this.aek.Count > 0))
            {
                this.EnableDetailGrid(true);
                this.ard(this.aoj.Text);
            }
            else
            {
                this.are();
                this.afu.Value = LorveNia.FrmMain.pdDate;
                this.afv.Value = LorveNia.FrmMain.pdDate;
                this.agt.Value = LorveNia.FrmMain.pdDate;
                this.ags.Value = LorveNia.FrmMain.pdDate;
                this.cmbCustomer.Enabled = true;
            }

            // One GetPeriodSE object is used twice. alo gets StartDate after the first Process
            // call and alm gets EndDate after the second, each for its own key.
            period = new LorveNia.GetPeriodSE();
            period.Process(LorveNia.bv.axad(4624));
            this.alo.Value = period.StartDate;
            period.Process(LorveNia.bv.axad(4630));
            this.alm.Value = period.EndDate;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.adx.BringToFront();
            // aam is set before SelectLastReport runs, and zr and zs keep the form's and
            // checkBox1's colours as they are at this point.
            this.aam = true;
            this.SelectLastReport();
            LorveNia.FrmSplash.piProgress = 100;
            this.wx.Refresh();
            this.zr = this.BackColor;
            this.zs = this.checkBox1.BackColor;
            this.SetToolbar(this.zq);
            this.wx.Dispose();
            // Selecting index 1 then 0 leaves the first page of adu showing after the second has
            // been selected once. aif goes through pages 1, 2 and back to 0 the same way.
            this.adu.SelectedIndex = 1;
            this.adu.SelectedIndex = 0;

            this.aif.SelectedTabPageIndex = 1;
            this.aif.SelectedTabPageIndex = 2;
            this.aif.SelectedTabPageIndex = 0;
            // FrmSalesInvoiceC_SizeChanged is attached only here, so size changes earlier in Load do not reach it.
            this.SizeChanged += new System.EventHandler(this.FrmSalesInvoiceC_SizeChanged);
            this.aac.GetFormState(this);
            // Each grid size is stored under the form's Text plus a suffix, so a different caption
            // gives different stored sizes.
            this.aac.SetGridSize((this.Text + LorveNia.bv.axad(48660)), this.aab);
            this.aac.SetGridSize((this.Text + LorveNia.bv.axad(48651)), this.zz);
            LorveNia.FrmSplash.piProgress = 99;
            this.wx.Refresh();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.SaveOrRestoreLayouts(false);
            // A form that is already maximized raises no SizeChanged for that size, so FrmSalesInvoiceC_SizeChanged is
            // called directly.
            if (LorveNia.FrmMain.pbIsMaximized)
            {
                this.FrmSalesInvoiceC_SizeChanged(this, new System.EventArgs());
            }

            if ((!(LorveNia.FrmMain.pbIsCost)))
            {
                this.ahq.Visible = false;
                this.ahr.Visible = false;
            }

            // This runs after SaveOrRestoreLayouts. With form number 2 and the hide-price flag
            // these price columns end up hidden whatever that call sets. Removing them from the
            // customization form stops the user from showing them through the column chooser.
            if (((this.abb == 2) && LorveNia.FrmMain.pbIsHidePrice))
            {
                this.aip.Visible = false;
                this.air.Visible = false;
                this.ais.Visible = false;
                this.aiu.Visible = false;
                this.ajc.Visible = false;
                this.ajl.Visible = false;
                this.ajn.Visible = false;
                this.ajv.Visible = false;
                this.akh.Visible = false;
                this.ama.Visible = false;
                this.amb.Visible = false;
                this.aip.OptionsColumn.ShowInCustomizationForm = false;
                this.air.OptionsColumn.ShowInCustomizationForm = false;
                this.ais.OptionsColumn.ShowInCustomizationForm = false;
                this.aiu.OptionsColumn.ShowInCustomizationForm = false;
                this.ajc.OptionsColumn.ShowInCustomizationForm = false;
                this.ajl.OptionsColumn.ShowInCustomizationForm = false;
                this.ajn.OptionsColumn.ShowInCustomizationForm = false;
                this.ajv.OptionsColumn.ShowInCustomizationForm = false;
                this.akh.OptionsColumn.ShowInCustomizationForm = false;
                this.ama.OptionsColumn.ShowInCustomizationForm = false;
                this.amb.OptionsColumn.ShowInCustomizationForm = false;
                this.aef.Visible = false;
                this.aeg.Visible = false;
                this.aeh.Visible = false;
                this.aei.Visible = false;
                this.aib.Visible = false;
                this.aie.Visible = false;
                this.aid.Visible = false;
                this.aic.Visible = false;
                this.alh.Visible = false;
                this.alc.Visible = false;
                this.ald.Visible = false;
                this.alg.Visible = false;
            }

            // The DesignerLoaded handler avf is attached to the report created in wy near the
            // start of Load.
            this.wy.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.avf);
            // Without the account-update flag the account controls are hidden or disabled after
            // all other setup, so no earlier step makes them visible again.
            if ((!(LorveNia.FrmMain.pbIsUpdateAC)))
            {
                this.HideAccountControls();
            }

            LorveNia.FrmSplash.piProgress = 100;
            this.wx.Refresh();
            this.wx.Dispose();
            // Amount boxes are formatted last, after every flag has set which of them are shown or
            // read-only.
            this.FormatAmountBoxes();
            // aaj is cleared only at the very end of Load, once all setup has finished.
            this.aaj = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Disables aez and hides four controls. ags is among them; for form numbers other than 1
        /// it was already disabled in Load.
        /// </summary>
        private void HideAccountControls()
        {
            this.aez.Enabled = false;
            this.akf.Visible = false;
            this.aki.Visible = false;
            this.agq.Visible = false;
            this.ags.Visible = false;
        }
    }
}
