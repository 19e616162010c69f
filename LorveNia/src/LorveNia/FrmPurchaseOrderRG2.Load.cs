/*
 * Prepares the purchase order form on load and drives its toolbar and edit tracking. The load
 * handler styles the grids and buttons and fills the combo box lists. It then opens the
 * connection, reads document codes, tax rows, vendors and purchase orders into datasets, closes
 * the connection, and puts the form on its first record or on a blank one. LoadLabel sets the
 * captions through FrmMain.GetWord, and SetDataCommands prepares the ODBC commands used after
 * loading. ToolBarClick reads FrmMain.pToolBar to move, save, delete or attach. TrackValueChanged
 * marks the record dirty once bRefresh has been set at the end of loading.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System;
using System.Collections;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2 : MDIForm
    {

        ///<Summary>Load form style and datasource</Summary>
        private void FrmPurchaseOrderRG2_Load(object e, System.EventArgs g)
        {
            // set dataview style
            wcd.eg.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            // The FrmMain font goes to the group panel, headers and rows, and
            // FrmMain.SetGridViewFont is then applied to the same view a few lines below.
            wcd.eg.Appearance.GroupPanel.Font = FrmMain.pfFont;
            wcd.eg.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            wcd.eg.Appearance.Row.Font = FrmMain.pfFont;

            // set datasource and column
            wcd.ed.DataSource = wiz;
            // The popup columns are bound by field name to the order number and date columns of
            // wiz, which is the grid's data source.
            wcd.ee.FieldName = "POORDERNO";
            wcd.eh.FieldName = "POORDERDATE";

            // set dataview style
            FrmMain.SetGridViewFont(wcd.eg);

            // apply color
            whh.BackColor = FrmMain.pcButtonColor;
            whg.BackColor = FrmMain.pcButtonColor;
            whf.BackColor = FrmMain.pcButtonColor;
            whe.BackColor = FrmMain.pcButtonColor;
            whh.ForeColor = FrmMain.pcForeColor;
            whg.ForeColor = FrmMain.pcForeColor;
            whf.ForeColor = FrmMain.pcForeColor;
            whe.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            wfb.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;

            // set transaction and connection
            wbj = wbi.GetCommand();
            // Every query run during loading goes through wbj, so it must have the connection
            // before its first ExecuteReader call.
            wbj.Connection = FrmMain.ConnectionDb;

            // set the font style for all dataview
            FrmMain.SetGridViewFont(gvMain);
            FrmMain.SetGridViewFont(wic);

            // apply parallel
            if (FrmMain.pbIsParallel)
            {
                // The who column, whose caption LoadLabel sets, is shown only in parallel mode.
                who.Visible = true;
            }
            else
            {
                who.Visible = false;
            }

            // apply multicurrency
            if (FrmMain.pbIsCurrency)
            {
                // wgr is made editable only when multicurrency is on; nothing here makes it
                // read-only again.
                wgr.ReadOnly = false;
            }

            // apply grid view by user group access
            wcu = FrmMain.piFormNo;

            // wee filled here later becomes the data source of the wis lookup.
            wcf.SetComboBoxData("PDOCNO", wee);

            // reconstruct cache data for custom code by job
            if (FrmMain.pbIsJob)
            {
                // Both branches take vendor type 0 ordered by code into wdw. Job mode also
                // requires CUSTVENDJOBSTATUS 0.
                wcf.SetComboBoxData("SELECT CUSTVEND.CUSTVENDCODE, CUSTVEND.CUSTVENDNAME FROM CUSTVEND WHERE CUSTVENDJOBSTATUS = 0 AND CUSTVENDTYPE = 0 ORDER BY CUSTVENDCODE;", wdw);
            }
            else
            {
                wcf.SetComboBoxData("SELECT CUSTVEND.CUSTVENDCODE, CUSTVEND.CUSTVENDNAME FROM CUSTVEND WHERE CUSTVENDTYPE = 0 ORDER BY CUSTVENDCODE;", wdw);
            }
            // ArrayList.Clone makes a shallow copy, so wdx (bound to wiq) and wdw (bound to wfk)
            // are separate lists that share the same elements.
            wdx = (ArrayList)wdw.Clone();
            // The splash progress rises through 30, 40, 60, 70, 75, 80 and 100 as loading
            // proceeds. wbh is refreshed after each step so the value shows, and it is disposed
            // once loading ends.
            FrmSplash.piProgress = 30;
            wbh.Refresh();

            // set department allocation code
            wdv = (ArrayList)FrmMain.parlAllocation.Clone();

            // populate data from database to form combo box
            FrmMain.SetComboBoxData("SELECT SETUPCODE.SETUPCODENO, SETUPCODE.SETUPCODENAME FROM SETUPCODE WHERE SETUPCODETYPE = 064 ORDER BY SETUPCODENO;", wea);
            // The same warehouse query runs three times so that wds, wdt and wdu are separate
            // lists. Only wdu is bound below, to both whv and wii.
            FrmMain.SetComboBoxData("SELECT MATHOUSE.MATHOUSECODE, MATHOUSE.MATHOUSENAME FROM MATHOUSE ORDER BY MATHOUSECODENO;", wds);
            FrmMain.SetComboBoxData("SELECT MATHOUSE.MATHOUSECODE, MATHOUSE.MATHOUSENAME FROM MATHOUSE ORDER BY MATHOUSECODENO;", wdt);
            FrmMain.SetComboBoxData("SELECT MATHOUSE.MATHOUSECODE, MATHOUSE.MATHOUSENAME FROM MATHOUSE ORDER BY MATHOUSECODENO;", wdu);
            FrmMain.SetComboBoxData("SELECT SUBJTYPE.SUBJTYPECODE, SUBJTYPE.SUBJTYPENAME FROM SUBJTYPE ORDER BY SUBJTYPECODE;", web);
            FrmMain.SetComboBoxData("SELECT SUBJTYPE.SUBJTYPECODE, SUBJTYPE.SUBJTYPENAME FROM SUBJTYPE ORDER BY SUBJTYPECODE;", wec);
            FrmMain.SetComboBoxData("SELECT SUBJTYPE.SUBJTYPECODE, SUBJTYPE.SUBJTYPENAME FROM SUBJTYPE ORDER BY SUBJTYPECODE;", wed);
            FrmMain.SetComboBoxData("SELECT FORMCONT.FORMNO, FORMCONT.FORMNAME FROM FORMCONT;", wdy);
            FrmMain.SetComboBoxData("SELECT PRICEGRADECODE.PRICEGRADECODENO, PRICEGRADECODE.PRICEGRADECODENAME FROM PRICEGRADECODE;", wef);

            // apply combo box data
            wfj.DataSource = wdv;
            wfk.DataSource = wdw;
            wfu.DataSource = wea;
            ((RepositoryItemLookUpEditBase)whv).DataSource = wdu;
            ((RepositoryItemLookUpEditBase)wii).DataSource = wdu;
            ((RepositoryItemLookUpEditBase)wiq).DataSource = wdx;
            ((RepositoryItemLookUpEditBase)wis).DataSource = wee;
            wjj.DataSource = wef;

            // populate form data
            SetDataCommands();

            // apply date and time
            wgm.Value = FrmMain.pdDate;
            // All three date pickers start at FrmMain.pdDate.
            wgn.Value = FrmMain.pdDate;
            wjf.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 40;
            wbh.Refresh();

            // open database connection
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                // The connection is opened only if it is closed, so an open one is reused. Either
                // way it is closed after the purchase orders load.
                FrmMain.ConnectionDb.Open();
            }
            FrmSplash.piProgress = 60;
            wbh.Refresh();

            // populate cache document code with no access
            if (FrmMain.psLanguage == "zho")
            {
                // pszFalse is inserted right after the WORDMENU column name, so it has to carry
                // its own comparison operator.
                wbj.CommandText = "SELECT DOCNO, DOCTYPE FROM DOCNOSETUP WHERE WORDMENU" + FrmMain.pszFalse + "108;";
            }
            else
            {
                wbj.CommandText = "SELECT DOCNO, DOCTYPE FROM DOCNOSETUP WHERE WORDMENU" + FrmMain.pszFalse + "108;";
            }
            // Each row becomes an AccTable with trimmed code and type. A row that throws while
            // converting or adding is skipped and reading goes on. The filled wdz list becomes the
            // data source of wfv.
            System.Data.Common.DbDataReader reader = wbj.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    wdz.Add(new AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            // The reader is closed before wbj is given new command text and executed again.
            reader.Close();
            FrmSplash.piProgress = 70;
            wbh.Refresh();

            // populate variable
            wde = FrmMain.GetControl("PmemoPO");
            wdf = FrmMain.GetControl("PMEMO");
            wdg = FrmMain.GetControl("PMEMO2");
            wdo = FrmMain.GetControl("PDOCNO");
            wdh = FrmMain.GetControl("PREFNO");
            wdi = FrmMain.GetControl("PCHEQUENO");
            FrmSplash.piProgress = 75;
            wbh.Refresh();

            // cache data from database to document type combo box
            wgt.DataSource = wdy;

            // populate document no for access right
            wfv.DataSource = wdz;

            // data populate to dataset
            wbj.CommandText = "SELECT * FROM TAXTABLE;";
            try
            {
                // If the query or the load throws, the tax table keeps what it had and loading
                // continues. The vendor and purchase loads below behave the same way.
                wes.TaxTable.Load(wbj.ExecuteReader());
            }
            catch
            {

            }

            FrmSplash.piProgress = 80;
            wbh.Refresh();

            // cache inventory data for multi-price, multi-locatioin, multi-uom, and promotion
            wcf.GetInventoryPI(dsItem.Inventory);

            // load data from database to dataset
            wbj.CommandText = "SELECT ARAP.* FROM ARAP WHERE APARTYPE = 4 AND ARAPCONTROL" + FrmMain.pszFalse;
            try
            {
                // Only ARAP rows with APARTYPE 4 that meet the ARAPCONTROL condition are loaded as
                // vendors.
                wes.Vendor.Load(wbj.ExecuteReader());
            }
            catch
            {

            }

            // load data from database to dataset
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                // pszDistinctCustomer directly follows WHERE, so it must supply its own leading
                // space and a complete condition. Users without department filtering, and
                // supervisors, get every matching order. Otherwise, for example when
                // pbDepartmentNo is true and pbIsSupervisor false, only orders of pszDepartmentNo
                // are loaded.
                wbj.CommandText = "SELECT POORDER.* FROM POORDER WHERE" + FrmMain.pszDistinctCustomer + " ORDER BY POORDERNO, POORDERDATE";
            }
            else
            {
                wbj.CommandText = "SELECT POORDER.* FROM POORDER WHERE" + FrmMain.pszDistinctCustomer + " AND POORDERDEPARTMENT = " + FrmMain.pszDepartmentNo + " ORDER BY POORDERNO, POORDERDATE";
            }
            try
            {
                // Orders are ordered by number and date in the query, and weu is then sorted by
                // number for navigation.
                dsItem.Purchase.Load(wbj.ExecuteReader());
            }
            catch
            {
            }

            // sort
            weu.Sort = "POORDERNO";

            // close database connection
            FrmMain.ConnectionDb.Close();

            wbh.Refresh();
            // The default cursor is restored here because the heavy database work is done.
            Cursor.Current = Cursors.Default;

            // switch on panel
            wek.BringToFront();

            // populate data to controls
            if (weu.Count > 0)
            {
                // With at least one order, the grid stays read-only and the detail lines for the
                // number in wjd are fetched.
                SetGridEditable(false);
                FetchDetail(wjd.Text);
                SearchEntryItem();
            }
            else
            {
                // With no orders, the fields are cleared and the three dates are reset to
                // FrmMain.pdDate.
                ClearText();
                SetGridEditable(false);
                wgm.Value = FrmMain.pdDate;
                wgn.Value = FrmMain.pdDate;
                whd.Value = FrmMain.pdDate;
            }
            FrmSplash.piProgress = 100;
            wbh.Refresh();

            // The load-time colors are kept. ToolBarClick restores BackColor from wbz before each
            // action.
            wbz = BackColor;
            wca = checkBox1.BackColor;
            // At first only the navigator and attach toolbar buttons are enabled.
            dTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigatorAttach;
            RefreshToolbarText(dTbrRefresh);
            wbh.Dispose();
            // TrackValueChanged returns early until bRefresh is true, so the values bound while
            // loading do not mark the record dirty.
            bRefresh = true;

            // refresh tabcontrol
            tabControl.SelectedIndex = 1;
            // Index 0 is the data-entry page. It must end up selected, because the save and delete
            // cases check that tabControl is on index 0.
            tabControl.SelectedIndex = 0;
            // whi is switched to its second page and back, so it ends on the first page like
            // tabControl.
            whi.SelectedTabPageIndex = 1;
            whi.SelectedTabPageIndex = 0;

            // event to resize the grid
            SizeChanged += pFormLayout;

            // retain current control state
            wcf.GetFormState(this);
            wcf.SetGridSize(Text + " - ", wce);
            SaveLayout(false);

            // set current screen to maximize
            if (FrmMain.pbIsMaximized)
            {
                // pFormLayout is already hooked to SizeChanged above, and here it runs once
                // directly when the maximized setting is on.
                pFormLayout(this, new EventArgs());
            }

            if (!FrmMain.pbIsUpdateAC)
            {
                // Without pbIsUpdateAC, the user cannot pick a document type or document number,
                // and the wir column is hidden.
                DisableDocumentControls();
            }
            // The format groups thousands and keeps two decimals, so 1234.5 shows as "1,234.50"
            // and 0 shows as "0.00".
            wiu.Text = dTaxAmount.ToString("###,###,###,##0.00");
            // form ready
            wcq = false;
        }

        ///<Summary>Disable document type and document no selection</Summary>
        private void DisableDocumentControls()
        {
            wgt.Enabled = false;
            wfv.Enabled = false;
            wir.Visible = false;
        }

        /// <summary>
        /// Sets the label, button, tab, tooltip and column captions from FrmMain.GetWord by code.
        /// Only the two grid tab pages get an English fallback when the lookup returns nothing.
        /// </summary>
        public void LoadLabel()
        {
            // labels
            wem.Text = FrmMain.GetWord("97142");
            wen.Text = FrmMain.GetWord("47390");
            wep.Text = FrmMain.GetWord("96446");
            weo.Text = FrmMain.GetWord("507010");
            weq.Text = FrmMain.GetWord("35121");
            whh.Text = FrmMain.GetWord("96426");
            whg.Text = FrmMain.GetWord("32687");
            whf.Text = FrmMain.GetWord("96428");
            whe.Text = FrmMain.GetWord("96422");
            wfx.Text = FrmMain.GetWord("32349");
            wfy.Text = FrmMain.GetWord("32343");
            wfz.Text = FrmMain.GetWord("32329");
            wga.Text = FrmMain.GetWord("32323");
            wgb.Text = FrmMain.GetWord("32325");
            wgc.Text = FrmMain.GetWord("32383");
            wgd.Text = FrmMain.GetWord("32369");
            wge.Text = FrmMain.GetWord("97112");
            wgf.Text = FrmMain.GetWord("32316");
            wgg.Text = FrmMain.GetWord("32365");
            wgh.Text = FrmMain.GetWord("32673");
            wgi.Text = FrmMain.GetWord("48694");
            wgj.Text = FrmMain.GetWord("97106");
            wgk.Text = FrmMain.GetWord("97108");
            wgl.Text = FrmMain.GetWord("32270");
            wgq.Text = FrmMain.GetWord("97102");
            wgz.Text = FrmMain.GetWord("576866");
            whc.Text = FrmMain.GetWord("745291");
            wji.Text = FrmMain.GetWord("48680");
            wjg.Text = FrmMain.GetWord("48674");

            // tab pages and group boxes
            wei.Text = FrmMain.GetWord("32290");
            wej.Text = FrmMain.GetWord("32292");
            groupBox2.Text = FrmMain.GetWord("32454");
            wfb.Text = FrmMain.GetWord("97146");
            groupBox4.Text = FrmMain.GetWord("32498");

            // check boxes
            checkBox1.Text = FrmMain.GetWord("32310");
            wfa.Text = FrmMain.GetWord("32296");
            wje.Text = FrmMain.GetWord("795704");
            wgs.Text = FrmMain.GetWord("97148");

            // tooltips
            wbx.SetToolTip(checkBox1, FrmMain.GetWord("48884"));
            wbx.SetToolTip(wfa, FrmMain.GetWord("48878"));
            wbx.SetToolTip(wfb, FrmMain.GetWord("32494"));
            wbx.SetToolTip(wgv, FrmMain.GetWord("48794"));
            wbx.SetToolTip(whb, FrmMain.GetWord("48790"));

            // lookup columns
            whv.Columns[0].Caption = FrmMain.GetWord("30986");
            whv.Columns[1].Caption = FrmMain.GetWord("30988");
            // The other lookups copy whv's captions, so whv must be set first.
            wii.Columns[0].Caption = whv.Columns[0].Caption;
            wii.Columns[1].Caption = whv.Columns[1].Caption;
            wis.Columns[0].Caption = whv.Columns[0].Caption;
            wis.Columns[1].Caption = whv.Columns[1].Caption;
            wiq.Columns[0].Caption = whv.Columns[0].Caption;
            wiq.Columns[1].Caption = whv.Columns[1].Caption;

            // grid tab pages
            string caption = FrmMain.GetWord("30982");
            // A null or empty lookup falls back to the fixed English text.
            if (string.IsNullOrEmpty(caption))
            {
                caption = "Details";
            }
            xtraTabPage1.Text = caption;
            caption = FrmMain.GetWord("31019");
            if (string.IsNullOrEmpty(caption))
            {
                caption = "Summary";
            }
            wia.Text = caption;

            // grid columns
            whl.Caption = FrmMain.GetWord("32410");
            whm.Caption = FrmMain.GetWord("31181");
            whn.Caption = FrmMain.GetWord("31076");
            whp.Caption = FrmMain.GetWord("31006");
            whq.Caption = FrmMain.GetWord("30992");
            who.Caption = FrmMain.GetWord("31175");
            whr.Caption = FrmMain.GetWord("32383");
            whs.Caption = FrmMain.GetWord("31225");
            wht.Caption = FrmMain.GetWord("97124");
            whu.Caption = FrmMain.GetWord("31098");
            whw.Caption = FrmMain.GetWord("32369");
            whx.Caption = FrmMain.GetWord("31219");
            why.Caption = FrmMain.GetWord("31221");
            whz.Caption = FrmMain.GetWord("31215");
            // wix reuses whm's caption with " 2" appended. If whm reads "Qty", wix reads "Qty 2".
            wix.Caption = whm.Caption + " 2";
            // These columns copy the captions of the matching columns set just above, so those
            // lines must run first.
            wid.Caption = whl.Caption;
            wie.Caption = whr.Caption;
            wif.Caption = whs.Caption;
            wig.Caption = wht.Caption;
            wih.Caption = whu.Caption;
            wij.Caption = whw.Caption;
            wik.Caption = whx.Caption;
            win.Caption = why.Caption;
            wio.Caption = whz.Caption;
            wip.Caption = FrmMain.GetWord("32365");
            wil.Caption = FrmMain.GetWord("32386");
            wim.Caption = FrmMain.GetWord("97054");
            wir.Caption = FrmMain.GetWord("31201");

            // popup columns
            wcd.ee.Caption = wem.Text;
            // The popup grid columns reuse the label texts set at the top of this method.
            wcd.ef.Caption = wep.Text;
            wcd.eh.Caption = FrmMain.GetWord("553044");

            if (FrmMain.pbFontChange)
            {
                // Control sizes are saved with dSizeW and dSizeH only when the font change setting
                // is on.
                wcf.ControlsSizeSave(this, dSizeW, dSizeH);
            }
        }

        ///<Summary>Refresh form when activated</Summary>
        private void FormActivated(object e, System.EventArgs g)
        {
            // DataControlState runs on every activation, before the one-time layout below.
            DataControlState(e, g);

            if (wjn)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    // wjn is cleared before the layout, so a non-maximized form is laid out only
                    // once.
                    wjn = false;
                    pFormLayout(e, g);
                }
            }

            // for first loading only
            if (!tabControl.Visible)
            {
                // tabControl stays hidden until the form is first activated.
                tabControl.Visible = true;
            }
        }

        ///<Summary>Set data command</Summary>
        private void SetDataCommands()
        {
            // set database connection
            wbk.Connection = FrmMain.ConnectionStd;
            // These commands use ConnectionStd, while the load queries above use ConnectionDb.
            wbl.Connection = FrmMain.ConnectionStd;
            wbm.Connection = FrmMain.ConnectionStd;
            wbn.Connection = FrmMain.ConnectionStd;
            wbo.Connection = FrmMain.ConnectionStd;
            wbp.Connection = FrmMain.ConnectionStd;
            wbq.Connection = FrmMain.ConnectionStd;
            wbr.Connection = FrmMain.ConnectionStd;
            wbs.Connection = FrmMain.ConnectionStd;
            wbt.Connection = FrmMain.ConnectionStd;
            wbu.Connection = FrmMain.ConnectionStd;
            wbv.Connection = FrmMain.ConnectionStd;
            // The POPRICE and PODTLTAX inserts are built by wcf.SetInsertCommand with @-named
            // parameters.
            wcf.SetInsertCommand("INSERT INTO POPRICE( POPRICEORDERNO,POPRICECODE,POPRICECURRENCYCODE,POPRICENO,POPRICERATE,POPRICEUPDATE,POPRICEINVENTORY )VALUES(@POPRICEORDERNO,@POPRICECODE,@POPRICECURRENCYCODE,@POPRICENO,@POPRICERATE,@POPRICEUPDATE,@POPRICEINVENTORY );", wbp);
            wcf.SetInsertCommand("INSERT INTO PODTLTAX( PODTLTAXORDERNO,PODTLTAXCITEM,PODTLTAXTYPE,PODTLTAXINC,PODTLTAXCODE,PODTLTAXRATE,PODTLTAXUPDATE,PODTLTAXNO )VALUES(@PODTLTAXORDERNO,@PODTLTAXCITEM,@PODTLTAXTYPE,@PODTLTAXINC,@PODTLTAXCODE,@PODTLTAXRATE,@PODTLTAXUPDATE,@PODTLTAXNO );", wbs);

            // apply data table based on barcode structure
            if (FrmMain.piDatabase == 1)
            {
                // Both forms return the distinct item codes of order lines whose order date is on
                // or after the parameter. The second form also groups by item code.
                wbu.CommandText = "SELECT DISTINCT POORDERTRANS.POORDERTRANSITEMCODE FROM POORDERTRANS INNER JOIN POORDER ON POORDERTRANS.POORDERTRANSORDERNO = POORDER.POORDERNO WHERE POORDER.POORDERDATE >= ?;";
            }
            else
            {
                wbu.CommandText = "SELECT DISTINCT POORDERTRANS.POORDERTRANSITEMCODE FROM POORDERTRANS INNER JOIN POORDER ON POORDERTRANS.POORDERTRANSORDERNO = POORDER.POORDERNO WHERE POORDER.POORDERDATE >= ? GROUP BY POORDERTRANS.POORDERTRANSITEMCODE;";
            }
            // The date limit is 365 days before FrmMain.pdDate.
            wbu.Parameters.Add("POORDERDATE", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            // ODBC binds ? placeholders by position, so the order of Parameters.Add counts and the
            // parameter name does not. Here POORDERNO fills DOCCONTCODE.
            wbk.CommandText = "SELECT DOCCONT.DOCCONTNAME FROM DOCCONT WHERE DOCCONTCODE = ? ORDER BY DOCCONTCODENO;";
            wbk.Parameters.Add("POORDERNO", OdbcType.NVarChar, 15);

            wbl.CommandText = "SELECT JOB.JOBCODE, JOB.JOBCODENAME FROM JOB WHERE JOBCODE = ? AND JOBISITEM <> 1 ORDER BY JOBCODENO;";
            wbl.Parameters.Add("POORDERJOB", OdbcType.NVarChar, 40);

            wbn.CommandText = "SELECT INVENTORY.INVENTORYCODE, INVENTORY.INVENTORYNAME, INVENTORY.INVENTORYCLASSIFICATIONCODE, INVENTORY.INVENTORYMATHOUSE FROM INVENTORY WHERE INVENTORYCODE = ?;";
            // The parameter named POORDERJOB fills the inventory code placeholder of this query.
            wbn.Parameters.Add("POORDERJOB", OdbcType.NVarChar, 40);

            // wbq gets only its six parameters here. Any command text given to it must list its
            // placeholders in this order: item, location, quantity, quantity ordered, date, line.
            wbq.Parameters.Add("POTRANSITEMCODE", OdbcType.NVarChar, 10);
            wbq.Parameters.Add("POTRANSLOCATION", OdbcType.NVarChar, 15);
            wbq.Parameters.Add("POTRANSQTY", OdbcType.Double);
            wbq.Parameters.Add("POTRANSQTYORDERED", OdbcType.Double);
            wbq.Parameters.Add("POTRANSDATE", OdbcType.DateTime);
            wbq.Parameters.Add("POTRANSCITEM", OdbcType.Int);

            // Returns the unit data for one item code and unit code pair.
            wbm.CommandText = "SELECT UOM.UOMCODE, INVENTORYUOM.INVENTORYUOMBASEQTY, INVENTORYUOM.INVENTORYUOMBARCODEINCLUDE, INVENTORYUOM.INVENTORYUOMRATE, INVENTORYUOM.INVENTORYUOMWIDTH, INVENTORYUOM.INVENTORYUOMLENGTH, INVENTORYUOM.INVENTORYUOMHEIGHT, INVENTORYUOM.INVENTORYUOMDIMENSION FROM INVENTORYUOM INNER JOIN UOM ON INVENTORYUOM.INVENTORYUOMCODE = UOM.UOMNO WHERE INVENTORYUOM.INVENTORYUOMITEMCODE = ? AND UOM.UOMCODE = ?;";
            wbm.Parameters.Add("POTRANSITEMCODE", OdbcType.NVarChar, 10);
            wbm.Parameters.Add("POTRANSBARCODE", OdbcType.NVarChar, 1);
            wbm.Parameters.Add("POTRANSBASEQTY", OdbcType.Bit);
            wbm.Parameters.Add("POTRANSMULTIPRICE", OdbcType.NVarChar, 25);
            wbm.Parameters.Add("POTRANSUOM", OdbcType.NVarChar, 15);
            wbm.Parameters.Add("POTRANSDATE", OdbcType.DateTime);
            wbm.Parameters.Add("POTRANSCITEM", OdbcType.Int);

            // Returns the price and price number of one order line, found by order number and line
            // number.
            wbv.CommandText = "SELECT POPRICE.POPRICEPRICE, POPRICE.POPRICENO FROM POPRICE WHERE POPRICEORDERNO = ? AND POPRICECITEM = ?;";
            wbv.Parameters.Add("POTRANSMULTIPRICE", OdbcType.NVarChar, 25);
            wbv.Parameters.Add("POTRANSCITEM", OdbcType.Int);
        }

        ///<Summary>Handle toolbar action</Summary>
        private void ToolBarClick(object e, System.EventArgs g)
        {
            // confirmation
            if (!wch)
            {
                // The first call only arms wch and returns. The chosen action runs on the next
                // call, which disarms it again.
                wch = true;
                return;
            }
            wch = false;
            wcm = false;

            // change color
            BackColor = wbz;

            // dispose error provider
            wbg.Clear();
            // reset focus
            wjd.Text = wdd;
            wjd.Select();

            // The action comes from FrmMain.pToolBar, not from the sender.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    {
                        // Each move calls SaveNew before changing the position of weu's binding.
                        SaveNew();
                        BindingContext[weu].Position = 0;
                        break;
                    }

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    {
                        SaveNew();
                        // At position 0 the -1 is clamped to 0 by the CurrencyManager, so the form
                        // stays on the first record.
                        BindingContext[weu].Position = BindingContext[weu].Position - 1;
                        break;
                    }

                case LorveNiaEnum.TableMovementText.MoveNext:
                    {
                        SaveNew();
                        BindingContext[weu].Position = BindingContext[weu].Position + 1;
                        break;
                    }

                case LorveNiaEnum.TableMovementText.MoveLast:
                    {
                        SaveNew();
                        BindingContext[weu].Position = BindingContext[weu].Count - 1;
                        break;
                    }

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    {
                        // wci is cleared before DelRow restores the record.
                        wci = false;
                        DelRow();
                        break;
                    }

                case LorveNiaEnum.TableMovementText.RecordSave:
                    {
                        // Saving with an empty order number does nothing.
                        if (!string.IsNullOrEmpty(wjd.Text))
                        {
                            bAddFlag = false;
                            // switch to data-entry tab
                            if (tabControl.SelectedIndex == 1)
                            {
                                // The form is switched to the data-entry page before saving,
                                // because the save works on page 0.
                                tabControl.SelectedIndex = 0;
                            }
                            // save to database
                            Cursor.Current = Cursors.WaitCursor;
                            SaveData();
                            Cursor.Current = Cursors.Default;
                        }

                        break;
                    }

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    {
                        // switch to data-entry tab
                        if (tabControl.SelectedIndex == 1)
                        {
                            // Delete does nothing while the summary page of tabControl is shown.
                            return;
                        }

                        // The prompt appears only when there are unsaved changes or wjd does not
                        // have focus. Otherwise wdr keeps the answer from the last prompt.
                        if (bSaveFlag || !wjd.Focused)
                        {
                            wdr = wcf.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        if (wdr == DialogResult.Yes)
                        {
                            DelSubRow();
                        }

                        break;
                    }

                case LorveNiaEnum.TableMovementText.Attach:
                    {
                        using (var worksheet = new FrmWorkSheet())
                        {
                            // The worksheet gets the current order number and the FORMCONT query.
                            // The using block disposes it after the modal dialog closes.
                            worksheet.LoadData(wjd.Text, "SELECT FORMCONT.FORMNO, FORMCONT.FORMNAME FROM FORMCONT;", false);
                            worksheet.ShowDialog(this);
                        }
                        break;
                    }

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    {
                        // Add and Edit do nothing beyond the common reset above.
                        break;
                    }

                case LorveNiaEnum.TableMovementText.RecordEdit:
                    {
                        break;
                    }
            }
        }

        ///<Summary>Track control value changed</Summary>
        private void TrackValueChanged()
        {
            // While wjm is set, value changes are not tracked at all.
            if (wjm)
            {
                return;
            }

            // Changes are not tracked when there are no orders or before loading has finished.
            if (weu.Count == 0 || !bRefresh)
            {
                return;
            }
            bAddFlag = false;
            wci = true;
            bSaveFlag = true;
            // wct records the current position, and the total moves below use it.
            wct = BindingContext[weu].Position;
            if (wcu == 2)
            {
                // When wcu, taken from FrmMain.piFormNo at load, is 2, the totals move into the
                // cost columns. A POORDERTOTAL of 150 becomes a POORDERCOST of 150 and a
                // POORDERTOTAL of 0, and the base columns change the same way.
                weu[wct]["POORDERCOST"] = weu[wct]["POORDERTOTAL"];
                weu[wct]["POORDERBASECOST"] = weu[wct]["POORDERBASETOTAL"];
                weu[wct]["POORDERTOTAL"] = 0;
                weu[wct]["POORDERBASETOTAL"] = 0;
            }

            // Totals are recalculated after the move, so they use the updated columns.
            CalculateTotals();

            // change application toolbar condition
            if (tabControl.SelectedIndex == 0)
            {
                // Delete is offered only on the data-entry page, matching the early return for
                // delete on the summary page.
                RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
        }
    }
}
