/*
 * Sets up an inventory adjustment form: the load handler fills lookup lists from the database,
 * binds them to combo boxes and grid editors, loads several tables, sets default dates and toolbar
 * state, and restores saved layout. The load work shares FrmMain.ConnectionStd, which is opened
 * once if closed and closed after the last query. It also steps the splash progress through 45,
 * 65, 85 and 100 before disposing the splash. LoadLabel fills captions and tooltips from word
 * codes, and the activation handler refreshes the toolbar and runs a deferred layout adjustment.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmInventoryAdj : MDIForm
    {
        /// <summary>
        /// The order matters: list objects are filled and cloned before controls are bound to them,
        /// and all queries run before the connection is closed. Layout restoring and
        /// permission-based hiding come last, and flgOpen is cleared only at the very end.
        /// </summary>
        private void FrmInventoryAdj_Load(object e, EventArgs g)
        {
            sqProdCheck = new GridCheckMarksSQ(ashn, "ProductFlag", "D04", "ComputerName", repositoryCChk, colCChk, dvSILQD);
            asbm.jnk.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            asbm.jnk.Appearance.GroupPanel.Font = FrmMain.pfFont;
            asbm.jnk.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            asbm.jnk.Appearance.Row.Font = FrmMain.pfFont;
            // The misc grid reads its rows from dvMisc.
            asbm.jng.DataSource = dvMisc;
            FrmMain.SetGridViewFont(asbm.jnk);
            FrmMain.SetGridViewFont(asfs);
            FrmMain.SetGridViewFont(gridViewList);
            FrmMain.SetGridViewFont(gridViewLog);
            FrmMain.SetGridViewFont(asgh);
            FrmMain.SetGridViewFont(asgy);
            FrmMain.SetGridViewFont(ashn);
            string number = "";
            FrmSplash.piProgress = 45;
            objAccSplash.Refresh();
            cmdUnit.Connection = FrmMain.ConnectionStd;
            cmdLocation.Connection = FrmMain.ConnectionStd;
            // number holds the last number for component "11/19". Later each FCode read from
            // TR_GL_RefNo is compared against it to choose which comboTaxCode entry starts
            // selected.
            number = objGeneralPurpose.GetLastNumber("11/19");
            // Each call pairs a query with the list it fills. The same product-code and
            // product-name queries feed separate lists, so each control gets its own list object.
            FrmMain.SetComboBoxData("select FReason from IC_Code_InvAdj_F order by FReason", asdk);
            FrmMain.SetComboBoxData("select FDesc from IC_Code_InvAdj_F order by FDesc", asdl);
            FrmMain.SetComboBoxData("select distinct FLocationCode from vs_Location order by FLocationCode", arrLocation);
            // BETWEEN compares strings inclusively, so status 'A', 'C' or 'F' is excluded while
            // 'G' or an empty status is kept.
            FrmMain.SetComboBoxData("select distinct FProductCode from IC_Product where FStatus not between 'A' and 'F' order by FProductCode", asda);
            FrmMain.SetComboBoxData("select distinct FProductCode from IC_Product where FStatus not between 'A' and 'F' order by FProductCode", asdb);
            FrmMain.SetComboBoxData("select distinct FProductCode from IC_Product where FStatus not between 'A' and 'F' order by FProductCode", asde);
            FrmMain.SetComboBoxData("select distinct FProductName from IC_Product where FStatus not between 'A' and 'F' order by FProductName", asdf);
            FrmMain.SetComboBoxData("select distinct FProductName from IC_Product where FStatus not between 'A' and 'F' order by FProductName", asdg);
            FrmMain.SetComboBoxData("select distinct FProductName from IC_Product where FStatus not between 'A' and 'F' order by FProductName", asdh);
            FrmMain.SetComboBoxData("select distinct FProductName from IC_Product where FStatus not between 'A' and 'F' order by FProductName", asdi);
            FrmMain.SetComboBoxData("select distinct FProductName from IC_Product where FStatus not between 'A' and 'F' order by FProductName", asdj);
            FrmMain.SetComboBoxData("select FPackageCode from IC_Code_PackageOut order by FPackageCode", asdr);
            FrmMain.SetComboBoxData("select distinct FRef from IC_InvAdj_DD order by FRef", asds);
            FrmMain.SetComboBoxData("select distinct FRef from IC_InvAdj_DD order by FRef", asdt);
            // ArrayList.Clone gives each control a separate shallow copy of the location list, so
            // changing one list's membership leaves the others alone. ascv and ascx are cloned
            // here but not bound in this method.
            ascv = (ArrayList)arrLocation.Clone();
            ascw = (ArrayList)arrLocation.Clone();
            ascx = (ArrayList)arrLocation.Clone();
            ascy = (ArrayList)arrLocation.Clone();
            ascz = (ArrayList)arrLocation.Clone();
            cboSerialLoc.DataSource = asdk;
            asei.DataSource = asdl;
            cboWarehouse.DataSource = arrLocation;
            asif.DataSource = ascw;
            repositoryItemLookUpEdit1.DataSource = asds;
            repositoryItemLookUpEdit2.DataSource = asdt;
            repositorySItem.DataSource = ascz;
            asit.DataSource = ascy;
            // Reason and description lists are cloned once, and each clone is shared by two
            // editors: asdm by asbm.jnm and repositoryLDept, and asdn by asbm.jno and
            // repositoryLClass.
            asdm = (ArrayList)asdk.Clone();
            asdn = (ArrayList)asdl.Clone();
            asbm.jnm.DataSource = asdm;
            asbm.jno.DataSource = asdn;
            repositoryLDept.DataSource = asdm;
            repositoryLClass.DataSource = asdn;
            InitializeCommands();
            FrmSplash.piProgress = 65;
            objAccSplash.Refresh();
            // An error in this load is swallowed, so MiscTable keeps whatever rows it had before
            // the query.
            cmdUnit.CommandText = "select * from IC_Adjust_MI where FStatus = '9'";
            // Open is called only when the state is exactly Closed; any other state is left as it
            // is.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsCommon.MiscTable.Load(cmdUnit.ExecuteReader());
            }
            catch
            {
            }
            // The language decides whether the Thai or English reference text is paired with each
            // FCode. pszFalse is concatenated directly into the SQL text.
            if (FrmMain.psLanguage == "TH")
            {
                cmdUnit.CommandText = "select FCode, FRefTH from TR_GL_RefNo where FComponent like '11/19%' and FStatus = " + FrmMain.pszFalse + " group by FCode, FRefTH order by FCode, FRefTH";
            }
            else
            {
                cmdUnit.CommandText = "select FCode, FRefEN from TR_GL_RefNo where FComponent like '11/19%' and FStatus = " + FrmMain.pszFalse + " group by FCode, FRefEN order by FCode, FRefEN";
            }
            // Unlike the loads around it, this query and its read loop are not wrapped in try, so
            // an exception here leaves the handler before the connection is closed.
            asbg = cmdUnit.ExecuteReader();
            // i counts every row read, including rows whose Add threw. For rows A1, A2 and A3 with
            // number "A2", comboRow ends as 1. With no match it stays 0, and if codes repeat, the
            // last matching row wins.
            int i = 0;
            int comboRow = 0;
            while (asbg.Read())
            {
                try
                {
                    asdo.Add(new MiscTable(asbg[0].ToString().Trim(), asbg[1].ToString().Trim()));
                    if (number == asbg[0].ToString().Trim())
                    {
                        comboRow = i;
                    }
                }
                catch
                {
                }
                i = i + 1;
            }
            asbg.Close();
            try
            {
                // IsNull makes a null FCanceled_Flag count as 0, so rows with no flag are listed.
                // If the query fails partway, repositoryRemark keeps the codes already added.
                cmdUnit.CommandText = "Select FCode from TR_GL_RefNo where FComponent like '11%' and IsNull(FCanceled_Flag, 0) = 0 order by FCode";
                asbg = cmdUnit.ExecuteReader();
                while (asbg.Read())
                {
                    repositoryRemark.Items.Add(asbg[0]);
                }
                asbg.Close();
            }
            catch
            {
            }
            // The data source is set before SelectedIndex, so the index refers to the order in
            // which rows were added to asdo.
            comboTaxCode.DataSource = asdo;
            comboTaxCode.SelectedIndex = comboRow;
            // Inventory rows are loaded newest document number first; a failing query leaves the
            // table unchanged.
            cmdUnit.CommandText = "select * from IC_Inventory_MI where FStatus = " + FrmMain.pszFalse + " order by FDocNo desc";
            try
            {
                dsInventory.Inventory.Load(cmdUnit.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed unconditionally, even if it was already open when the
            // handler started.
            FrmMain.ConnectionStd.Close();
            // ascn holds the control value for "AC05", and asco holds the account name looked up
            // from it.
            ascn = FrmMain.GetControl("AC05");
            asco = FrmMain.GetAccountName(ascn);
            FrmSplash.piProgress = 85;
            objAccSplash.Refresh();
            Cursor.Current = Cursors.Default;
            asdy.BringToFront();
            rbPurChgNa.Checked = true;
            // These captured colours are stored in _BackgroundColor and curColor for later use
            // elsewhere.
            _BackgroundColor = BackColor;
            curColor = chkADisPer.BackColor;
            _RefreshToolbarText = RefreshToolbarText.DisableAllExceptNavigatorAttach;
            RefreshToolbar(_RefreshToolbarText);
            // The period for "11" gives dStartTime and the default log start. The log end is the
            // current time, including its time of day, and the other date pickers use
            // FrmMain.pdDate.
            GetPeriodSE period = new GetPeriodSE();
            period.Process("11");
            dStartTime = period.StartDate;
            dteAdjDate.Value = FrmMain.pdDate;
            dteLogFrom.Value = period.StartDate;
            dteLogTo.Value = DateTime.Now;
            dteACDate.Value = FrmMain.pdDate;
            dteTo.Value = FrmMain.pdDate;
            dteFrom.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 100;
            objAccSplash.Refresh();
            // LoadTransaction runs only when asek already holds entries.
            if (asek.Count > 0)
            {
                LoadTransaction();
            }
            objAccSplash.Dispose();
            // AdjustLayout is attached only now, so resizes during the setup above do not run it,
            // while any resize from here on does. When the main form is maximized, it is also
            // called once directly.
            SizeChanged += new EventHandler(AdjustLayout);
            objGeneralPurpose.GetFormState(this);
            SaveOrLoadLayouts(false);
            if (FrmMain.pbIsMaximized)
            {
                AdjustLayout(this, new EventArgs());
            }
            objGeneralPurpose.SetGridSize(Text + " Grid", poPopup);
            // Without the cost flag, the subtotal column and the charge label and textbox are
            // hidden.
            if (!FrmMain.pbIsCost)
            {
                colSubtotal.Visible = false;
                lblCharge.Visible = false;
                txtCharge.Visible = false;
            }
            if (!FrmMain.pbIsUpdateAC)
            {
                HideUpdateAccountControls();
            }
            flgOpen = false;
        }

        /// <summary>
        /// The tax-code combo is only hidden; it keeps the data source and selection set during
        /// load.
        /// </summary>
        private void HideUpdateAccountControls()
        {
            asgc.Visible = false;
            comboTaxCode.Visible = false;
        }

        /// <summary>
        /// Several captions copy text that was already set earlier in this method, so reordering
        /// lines changes what is shown. For example, lblFrom is first set to word 16090 and then
        /// overwritten with colGItemCr's caption (word 703). colRemark copies colCBalance (word
        /// 697).
        /// </summary>
        public void LoadLabel()
        {
            tabPageH.Text = FrmMain.GetWord("1605");
            btnAdd.Text = FrmMain.GetWord("1612");
            btnSerialFind.Text = FrmMain.GetWord("431");
            lblADis.Text = FrmMain.GetWord("1613");
            lblExcRate.Text = FrmMain.GetWord("80");
            lblTotalD.Text = FrmMain.GetWord("85");
            lblTotal.Text = FrmMain.GetWord("23371");
            lblQuantity.Text = FrmMain.GetWord("2557");
            lblSearch.Text = FrmMain.GetWord("83");
            fl_txtProdName.Text = FrmMain.GetWord("81");
            lblWarr.Text = FrmMain.GetWord("700");
            asey.Text = FrmMain.GetWord("16099");
            asex.Text = FrmMain.GetWord("2564");
            lblACur.Text = FrmMain.GetWord("102");
            asgc.Text = FrmMain.GetWord("13764");
            lblCharge.Text = FrmMain.GetWord("2461");
            tabPageC.Text = FrmMain.GetWord("1341");
            asfm.Text = FrmMain.GetWord("1346");
            lblFrom.Text = FrmMain.GetWord("16090");
            lblSerialQty.Text = FrmMain.GetWord("23360");
            lblTo.Text = FrmMain.GetWord("85");
            asim.Text = FrmMain.GetWord("23354");
            lblSerialItem.Text = FrmMain.GetWord("23356");
            colCBalance.Caption = FrmMain.GetWord("697");
            colGData.Caption = FrmMain.GetWord("85");
            colGItemName.Caption = FrmMain.GetWord("700");
            colGItemCr.Caption = FrmMain.GetWord("703");
            colGItemNo.Caption = FrmMain.GetWord("712");
            colLDept.Caption = FrmMain.GetWord("2555");
            colLogNumber.Caption = FrmMain.GetWord("23381");
            colLogName.Caption = FrmMain.GetWord("23359");
            colLogQty.Caption = FrmMain.GetWord("23347");
            colLogAmount.Caption = FrmMain.GetWord("23341");
            colLogDate.Caption = FrmMain.GetWord("23343");
            lblFrom.Text = colGItemCr.Caption;
            asij.Text = colGItemNo.Caption;
            lblGenItem.Text = FrmMain.GetWord("23354");
            lblGenQty.Text = FrmMain.GetWord("23356");
            lblGenCount.Text = FrmMain.GetWord("83");
            colRemark.Caption = colCBalance.Caption;
            colMemo.Caption = colGData.Caption;
            colNote.Caption = lblGenCount.Text;
            colONameC.Caption = FrmMain.GetWord("23379");
            colOItemNameC.Caption = colCBalance.Caption;
            colCSerial.Caption = colGData.Caption;
            colCLoc.Caption = FrmMain.GetWord("83");
            colCQty.Caption = FrmMain.GetWord("23379");
            lblLogTo.Text = FrmMain.GetWord("10134");
            // btnCur.Text is copied here before btnCur gets its own word further down, so lblLogFrom shows
            // btnCur's earlier text.
            lblLogFrom.Text = btnCur.Text;
            butTM.Text = lblLogTo.Text;
            colDescription.Caption = lblQuantity.Text;
            colItem.Caption = FrmMain.GetWord("2556");
            colUnit.Caption = lblSearch.Text;
            colLoc.Caption = asey.Text;
            colQuantity.Caption = lblTotal.Text;
            colSerialNo.Caption = FrmMain.GetWord("23373");
            colLClass.Caption = FrmMain.GetWord("80");
            colLNumber.Caption = FrmMain.GetWord("76");
            colLName.Caption = colItem.Caption;
            colLAmount.Caption = FrmMain.GetWord("16101");
            colLExRate.Caption = FrmMain.GetWord("2477");
            colSubtotal.Caption = FrmMain.GetWord("2461");
            colLTaxAdj.Caption = FrmMain.GetWord("23365");
            colLogType.Caption = colLAmount.Caption;
            rbPurChgNa.Text = FrmMain.GetWord("23387");
            rbPurChg.Text = FrmMain.GetWord("23353");
            checkBox1.Text = FrmMain.GetWord("447");
            // lblACDate copies btnAdd's text, which is word 1612.
            lblACDate.Text = btnAdd.Text;
            btnCur.Text = FrmMain.GetWord("10066");
            _toolPelmeDex.SetToolTip(lblADis, FrmMain.GetWord("1681"));
            _toolPelmeDex.SetToolTip(lblACDate, FrmMain.GetWord("23366"));
            _toolPelmeDex.SetToolTip(btnIToggle, FrmMain.GetWord("23359"));
            _toolPelmeDex.SetToolTip(dteACDate, FrmMain.GetWord("712"));
            // asit's first two column captions are reused by the three other lookup editors, so
            // each of these editors must have at least two columns.
            asit.Columns[0].Caption = FrmMain.GetWord("23361");
            asit.Columns[1].Caption = FrmMain.GetWord("22760");
            asit.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit1.Columns[0].Caption = asit.Columns[0].Caption;
            repositoryItemLookUpEdit1.Columns[1].Caption = asit.Columns[1].Caption;
            repositoryItemLookUpEdit2.Columns[0].Caption = asit.Columns[0].Caption;
            repositoryItemLookUpEdit2.Columns[1].Caption = asit.Columns[1].Caption;
            repositorySItem.Columns[0].Caption = asit.Columns[0].Caption;
            repositorySItem.Columns[1].Caption = asit.Columns[1].Caption;
            repositoryItemLookUpEdit1.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit2.AppearanceDropDown.Font = FrmMain.pfFont;
            repositorySItem.AppearanceDropDown.Font = FrmMain.pfFont;
            btnAddID.Text = FrmMain.GetWord("10066");
            colSLoc.Caption = FrmMain.GetWord("23381");
            colExpiry.Caption = FrmMain.GetWord("2541");
            colWarranty.Caption = FrmMain.GetWord("85");
            colSIcChk.Caption = FrmMain.GetWord("83");
            // The asbm grid columns get their captions directly from word codes, independently of
            // the form's own columns.
            asbm.jnh.Caption = FrmMain.GetWord("2556");
            asbm.jni.Caption = FrmMain.GetWord("16101");
            asbm.jnj.Caption = FrmMain.GetWord("2564");
            asbm.jnl.Caption = FrmMain.GetWord("80");
            asbm.jnn.Caption = FrmMain.GetWord("76");
            if (FrmMain.pbFontChange)
            {
                // Control sizes are saved against intWidth and intHeight only when the font-change
                // flag is set.
                objGeneralPurpose.ControlsSizeSave(this, intWidth, intHeight);
            }
        }

        /// <summary>
        /// The toolbar is refreshed on every activation. When asko is set, the layout adjustment
        /// waits until an activation happens with the main form not maximized, then runs once and
        /// clears the flag. The tab control is made visible on each activation if it is hidden.
        /// </summary>
        private void FrmInventoryAdj_Activated(object e, EventArgs g)
        {
            RefreshTabToolbar(e, g);
            if (asko)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    asko = false;
                    AdjustLayout(e, g);
                }
            }
            if (!tabControl.Visible)
            {
                tabControl.Visible = true;
            }
        }
    }
}
