/*
 * Sets up an invoice form and then drives its toolbar and edit state. LoadProgram applies
 * FrmMain's colours and fonts, fills combo lists and lookup bindings, and creates commands. It
 * opens FrmMain.ConnectionDb to read AccTable, TaxTable and Vendor rows, then shows the current
 * record or resets an empty form. PrepareCommands, called from the middle of LoadProgram, gives
 * the ConnectionStd commands their SQL and parameters. RunToolbarCommand acts on FrmMain.pToolBar
 * against the ahvo binding position. MarkRecordEdited does nothing until LoadProgram has set ahtj,
 * then flags the record as changed and recalculates totals.
 */
#region using directives

using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout;

#endregion

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2C : MDIForm
    {
        /// <summary>
        /// Order matters here. Commands are created before PrepareCommands sets their text, the connection is
        /// open only for the lookups, and ahtj is set only after the data and toolbar are ready.
        /// </summary>
        private void LoadProgram(object sender, EventArgs e)
        {
            // These colours and fonts are read from FrmMain's globals, so each form takes whatever
            // theme was set before it loaded.
            ahtb.eg.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            ahtb.eg.Appearance.GroupPanel.Font = FrmMain.pfFont;
            ahtb.eg.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            ahtb.eg.Appearance.Row.Font = FrmMain.pfFont;

            ahtb.ed.DataSource = ahzq;
            ahtb.ee.FieldName = "JobNo";
            ahtb.eh.FieldName = "InvoiceDate";

            FrmMain.SetGridViewFont(ahtb.eg);

            ahxx.BackColor = FrmMain.pcButtonColor;
            ahxw.BackColor = FrmMain.pcButtonColor;
            ahxv.BackColor = FrmMain.pcButtonColor;
            ahxu.BackColor = FrmMain.pcButtonColor;

            ahxx.ForeColor = FrmMain.pcForeColor;
            ahxw.ForeColor = FrmMain.pcForeColor;
            ahxv.ForeColor = FrmMain.pcForeColor;
            ahxu.ForeColor = FrmMain.pcForeColor;

            groupBox2.BackColor = FrmMain.pcMainBackColor;
            ahvu.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;

            // ahse, ahsf and ahsg come from ahsd.GetCommand and share FrmMain.ConnectionDb. They
            // must exist before PrepareCommands runs, because that method sets the CommandText of
            // ahsf and ahsg. ahse is reused for several lookups below by swapping its CommandText.
            ahse = ahsd.GetCommand();
            ahse.Connection = FrmMain.ConnectionDb;
            ahsf = ahsd.GetCommand();
            ahsf.Connection = FrmMain.ConnectionDb;
            ahsg = ahsd.GetCommand();
            ahsg.Connection = FrmMain.ConnectionDb;
            DbCommand ah = ahsd.GetCommand();
            ah.Connection = FrmMain.ConnectionDb;

            FrmMain.SetGridViewFont(ahya);
            FrmMain.SetGridViewFont(ahys);

            // ahye is the column LoadLabel captions "Forex Price", so it appears only when
            // pbIsParallel is set.
            if (FrmMain.pbIsParallel)
                ahye.Visible = true;
            else
                ahye.Visible = false;

            // When pbIsCurrency is false nothing here touches ahxk or ahzl, so they keep the
            // ReadOnly value they already had.
            if (FrmMain.pbIsCurrency)
            {
                ahxk.ReadOnly = false;
                ahzl.ReadOnly = false;
            }

            // ahtr keeps the form number as it stood at load time, even if FrmMain.piFormNo
            // changes later.
            ahtr = FrmMain.piFormNo;

            FrmMain.SetComboBoxData("REMARKS_SO", ahuy);
            // pbIsJob decides what fills ahuq: job-assignment numbers when true, departments
            // otherwise. ahwd binds to ahuq itself, and ahzg gets the clone made just below.
            if (FrmMain.pbIsJob)
                ahtd.SetComboBoxData("JobAssignNo", ahuq);
            else
                ahtd.SetComboBoxData("Department", ahuq);

            // ArrayList.Clone is shallow, so ahur is a separate list holding the same element
            // objects. Adding or removing items in one list does not change the other.
            ahur = (ArrayList)ahuq.Clone();

            // Progress rises in fixed steps (30, 40, 60, 70, 75, 80, 100), each followed by
            // ahsc.Refresh so the value can show while this handler still holds the UI thread.
            // ahsc is disposed near the end, so it must not be refreshed after that.
            FrmSplash.piProgress = 30;
            ahsc.Refresh();

            // The SOPI and SOPIDESC data are each loaded into three separate lists. In this method
            // only ahuo is bound, to both ahyl and ahyy.
            FrmMain.SetComboBoxData("CustomerDO", ahuu);
            FrmMain.SetComboBoxData("SOPI", ahum);
            FrmMain.SetComboBoxData("SOPI", ahun);
            FrmMain.SetComboBoxData("SOPI", ahuo);
            FrmMain.SetComboBoxData("SOPIDESC", ahuv);
            FrmMain.SetComboBoxData("SOPIDESC", ahuw);
            FrmMain.SetComboBoxData("SOPIDESC", ahux);
            FrmMain.SetComboBoxData("SO", ahus);
            FrmMain.SetComboBoxData("TRANS_CONDITION", ahuz);
            // ahup is a shallow copy of FrmMain.parlAllocation, so binding it to ahwc leaves the
            // global list's membership unchanged.
            ahup = (ArrayList)FrmMain.parlAllocation.Clone();

            ahwc.DataSource = ahup;
            ahwd.DataSource = ahuq;
            ahwn.DataSource = ahuu;

            ahyl.DataSource = ahuo;
            ahyy.DataSource = ahuo;
            ahzg.DataSource = ahur;
            ahzi.DataSource = ahuy;

            aiaa.DataSource = ahuz;
            ahzz.DataSource = ahuz;

            // Must follow the creation of ahsf and ahsg above, since it assigns their statements.
            PrepareCommands();

            // The dates start at FrmMain.pdDate. The empty-table branch below sets ahxf and ahxg
            // to the same value again and also sets ahxt.
            ahxf.Value = FrmMain.pdDate;
            ahxg.Value = FrmMain.pdDate;
            ahzv.Value = FrmMain.pdDate;

            FrmSplash.piProgress = 40;
            ahsc.Refresh();

            // The connection is opened only if closed, but it is closed after the Vendor load
            // below in either case.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            FrmSplash.piProgress = 60;
            ahsc.Refresh();

            // Only "KHM" selects KhmName; every other language value reads ChnName. pszFalse is
            // inserted into the SQL text as the Allow value.
            if (FrmMain.psLanguage == "KHM")
                ahse.CommandText = "SELECT AccTableCode,KhmName FROM AccTable WHERE Allow=" + FrmMain.pszFalse + " ORDER BY AccTableCode";
            else
                ahse.CommandText = "SELECT AccTableCode,ChnName FROM AccTable WHERE Allow=" + FrmMain.pszFalse + " ORDER BY AccTableCode";
            // Each row becomes an AccTable of trimmed code and name; a DBNull field gives an empty
            // string through ToString. If building or adding a row throws, that row is skipped and
            // reading goes on.
            DbDataReader ds = ahse.ExecuteReader();
            while (ds.Read())
            {
                try
                {
                    ahut.Add(new AccTable(ds[0].ToString().Trim(), ds[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            // The reader is closed here before ahse is given new text and run again on the same
            // connection.
            ds.Close();

            FrmSplash.piProgress = 70;
            ahsc.Refresh();

            ahua = FrmMain.GetControl("TRANSPORTATION");
            ahub = FrmMain.GetControl("INCO_TERMS");
            ahui = FrmMain.GetControl("CHK_RS_REC_ITEM");
            ahuc = FrmMain.GetControl("SALESMAN");
            ahud = FrmMain.GetControl("LOCATION");

            FrmSplash.piProgress = 75;
            ahsc.Refresh();

            // ahwo binds to ahut, which was filled by the AccTable read above, so the list already
            // holds its rows when bound.
            ahxm.DataSource = ahus;
            ahwo.DataSource = ahut;
            // If this query or the load throws, the exception is dropped and setup continues with
            // whatever rows TaxTable already holds.
            ahse.CommandText = "SELECT * FROM TaxTable";
            try
            {
                ahvm.TaxTable.Load(ahse.ExecuteReader());
            }
            catch { }

            FrmSplash.piProgress = 80;
            ahsc.Refresh();

            ahtd.GetInventoryPI(ahvs.Inventory);

            // Vendor loads all rows with the Allow value, with no department filter. Errors are
            // dropped here as for TaxTable.
            ahse.CommandText = "SELECT AccountID,AccountName,BankType,BankRate FROM VendorTable WHERE Allow=" + FrmMain.pszFalse;
            try
            {
                ahvm.Vendor.Load(ahse.ExecuteReader());
            }
            catch { }
            // From here on the form's own commands in PrepareCommands use FrmMain.ConnectionStd,
            // not this connection.
            FrmMain.ConnectionDb.Close();

            isLeftNavigationMaximized(false);
            // Sorting ahvo by JobNo sets the order that the MoveFirst, MovePrevious, MoveNext and
            // MoveLast toolbar actions walk through.
            ahvo.Sort = "JobNo";

            ahsc.Refresh();

            Cursor.Current = Cursors.Default;

            // ahvo.Count chooses the start-up path. With records, the grid stays read-only while
            // the record named in ahzu.Text is looked up and its addresses filled. With none, the
            // detail is reset and three dates go back to pdDate.
            ahve.BringToFront();
            if (ahvo.Count > 0)
            {
                SetGridEditable(false);
                LookupDataMain(ahzu.Text);
                FillAddressList();
            }
            else
            {
                ResetDetailPaySup();
                SetGridEditable(false);

                ahxf.Value = FrmMain.pdDate;
                ahxg.Value = FrmMain.pdDate;
                ahxt.Value = FrmMain.pdDate;
            }

            FrmSplash.piProgress = 100;
            ahsc.Refresh();

            // Captured after setup so RunToolbarCommand can put this BackColor back after each toolbar action.
            ahsx = this.BackColor;
            ahsy = checkBox1.BackColor;
            // The toolbar starts with only navigation and attach enabled; MarkRecordEdited later
            // switches it to a save/restore set.
            ahsw = LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigatorAttach;
            RefreshToolbarColor(ahsw);
            // ahsc is released here, after its last Refresh above.
            ahsc.Dispose();

            ahtj = true;
            ahvb.SelectedIndex = 1;
            // Going to 1 and back to 0 makes the selection really change, so page 0's change
            // handling runs even if it was already selected. ahtj is set just before, so code
            // guarded by it, such as MarkRecordEdited, no longer returns early.
            ahvb.SelectedIndex = 0;
            // The same 1-then-0 switch as on ahvb above, applied to ahxy's tab pages.
            ahxy.SelectedTabPageIndex = 1;
            ahxy.SelectedTabPageIndex = 0;

            // Subscribed only now so resizes during setup do not call ControlResize. The maximized case is
            // then applied once by hand below.
            this.SizeChanged += new EventHandler(ControlResize);
            // This runs after the SizeChanged subscription, so any size change it makes raises
            // SizeChanged and reaches ControlResize.
            ahtd.GetFormState(this);

            ahtd.SetGridSize(this.Text + ": ", ahtc);

            SaveGridLayout(false);
            if (FrmMain.pbIsMaximized)
                ControlResize(this, new EventArgs());
            // Without pbIsUpdateAC, HideAccountUpdateControls disables the ahxm and ahwo lookups and hides the ahzh
            // column.
            if (!FrmMain.pbIsUpdateAC)
                HideAccountUpdateControls();

            // "hh" is the 12-hour hour and the format has no AM/PM mark, so a time of 14:05:09
            // shows as 02:05:09.
            ahzn.Text = ahtw.ToString("dd/MM/yyyy hh:mm:ss");

            ahtg = false;
        }

        private void HideAccountUpdateControls()
        {
            ahxm.Enabled = false;
            ahwo.Enabled = false;
            ahzh.Visible = false;
        }

        /// <summary>
        /// Most texts take whatever FrmMain.GetWord returns. Only the two tab titles have a
        /// fallback for an empty word, and ahzj keeps its existing text when its word is empty.
        /// </summary>
        public void LoadLabel()
        {
            ahvg.Text = FrmMain.GetWord("Application Source");
            ahvh.Text = FrmMain.GetWord("Location");
            ahvi.Text = FrmMain.GetWord("Transportation");
            ahvj.Text = FrmMain.GetWord("Department");
            ahvk.Text = FrmMain.GetWord("Remarks");
            ahxx.Text = FrmMain.GetWord("New Inv.");
            ahxw.Text = FrmMain.GetWord("Find Record");
            ahxv.Text = FrmMain.GetWord("Activity");
            ahxu.Text = FrmMain.GetWord("Attach");
            ahwq.Text = FrmMain.GetWord("Invoice Date");
            ahwr.Text = FrmMain.GetWord("Currency");
            ahws.Text = FrmMain.GetWord("Inventory Code");
            ahwt.Text = FrmMain.GetWord("Quantity");
            ahwu.Text = FrmMain.GetWord("Unit");
            ahwv.Text = FrmMain.GetWord("Description");
            ahww.Text = FrmMain.GetWord("Discount%");
            ahwx.Text = FrmMain.GetWord("Forex Rate");
            ahwy.Text = FrmMain.GetWord("Search");
            ahwz.Text = FrmMain.GetWord("Unit Price");
            ahxa.Text = FrmMain.GetWord("Account No.");
            ahxb.Text = FrmMain.GetWord("Amount");
            ahxc.Text = FrmMain.GetWord("Tax%");
            ahxd.Text = FrmMain.GetWord("Amount Tax");
            ahxe.Text = FrmMain.GetWord("Total");
            ahxj.Text = FrmMain.GetWord("Employee");
            ahxs.Text = FrmMain.GetWord("Customer");
            ahzy.Text = FrmMain.GetWord("Sub Total");
            ahzw.Text = FrmMain.GetWord("Job");
            ahvc.Text = FrmMain.GetWord("Customer");
            ahvd.Text = FrmMain.GetWord("Deposit");
            groupBox2.Text = FrmMain.GetWord("Customer");
            ahvu.Text = FrmMain.GetWord("Customer Project");
            groupBox4.Text = FrmMain.GetWord("Invoice No.");
            checkBox1.Text = FrmMain.GetWord("Recurring");
            ahxl.Text = FrmMain.GetWord("Disc. Code");
            ahsv.SetToolTip(checkBox1, FrmMain.GetWord("Check point to Save Invoice regularly"));
            ahsv.SetToolTip(ahvu, FrmMain.GetWord("Enter to find Customer Project"));
            ahsv.SetToolTip(ahxo, FrmMain.GetWord("Enter to find Employee"));
            ahsv.SetToolTip(ahxf, FrmMain.GetWord("Select Date to filter Customer P/O"));

            // ahyy, ahzi and ahzg copy ahyl's first two captions, so these two lines must run
            // before the copies, and each lookup needs at least two columns.
            ahyl.Columns[0].Caption = FrmMain.GetWord("Inventory Code");
            ahyl.Columns[1].Caption = FrmMain.GetWord("Description");

            ahyy.Columns[0].Caption = ahyl.Columns[0].Caption;
            ahyy.Columns[1].Caption = ahyl.Columns[1].Caption;
            ahzi.Columns[0].Caption = ahyl.Columns[0].Caption;
            ahzi.Columns[1].Caption = ahyl.Columns[1].Caption;
            ahzg.Columns[0].Caption = ahyl.Columns[0].Caption;
            ahzg.Columns[1].Caption = ahyl.Columns[1].Caption;

            // The lookup key is "Iv. Header". When it returns null or empty, the literal "Inv.
            // Header" is used instead; the detail tab follows the same pattern.
            String lpszWord = FrmMain.GetWord("Iv. Header");
            if (String.IsNullOrEmpty(lpszWord))
                lpszWord = "Inv. Header";
            xtraTabPage1.Text = lpszWord;
            lpszWord = FrmMain.GetWord("Iv. Detail");
            if (String.IsNullOrEmpty(lpszWord))
                lpszWord = "Inv. Detail";
            ahyq.Text = lpszWord;
            // Unlike the tab titles, ahzj is changed only when a non-empty word comes back.
            lpszWord = FrmMain.GetWord("Filter By Customer");
            if (!String.IsNullOrEmpty(lpszWord))
                ahzj.Text = lpszWord;

            ahyb.Caption = FrmMain.GetWord("Description");
            ahyc.Caption = FrmMain.GetWord("Sale Code.");
            ahyd.Caption = FrmMain.GetWord("Qty");
            ahyf.Caption = FrmMain.GetWord("Unit");
            ahyg.Caption = FrmMain.GetWord("Price");
            ahye.Caption = FrmMain.GetWord("Forex Price");
            ahyh.Caption = FrmMain.GetWord("Account No.");
            ahyi.Caption = FrmMain.GetWord("Amount");
            ahyj.Caption = FrmMain.GetWord("Tax%");
            ahyk.Caption = FrmMain.GetWord("Amount Tax");
            ahym.Caption = FrmMain.GetWord("Description");
            ahyn.Caption = FrmMain.GetWord("Disc%");
            ahyo.Caption = FrmMain.GetWord("Dept.");
            ahyp.Caption = FrmMain.GetWord("Employee");
            ahzk.Caption = FrmMain.GetWord("Area");

            // These captions copy from the first group of columns set just above, so that group
            // must be set first. ahzf, ahzb, ahzc and ahzh look up their own words.
            ahyt.Caption = ahyb.Caption;
            ahyu.Caption = ahyh.Caption;
            ahyv.Caption = ahyi.Caption;
            ahyw.Caption = ahyj.Caption;
            ahyx.Caption = ahyk.Caption;
            ahyz.Caption = ahym.Caption;
            ahza.Caption = ahyn.Caption;
            ahzd.Caption = ahyo.Caption;
            ahze.Caption = ahyp.Caption;
            ahzf.Caption = FrmMain.GetWord("Amount");
            ahzb.Caption = FrmMain.GetWord("Message");
            ahzc.Caption = FrmMain.GetWord("Deposite");
            ahzh.Caption = FrmMain.GetWord("Job");

            // These captions reuse the ahvg and ahvj texts set at the top of this method, so this
            // step depends on that earlier order.
            ahtb.ee.Caption = ahvg.Text;
            ahtb.ef.Caption = ahvj.Text;
            ahtb.eh.Caption = FrmMain.GetWord("Date (yyyy-MM-dd)");

            // ControlsSizeSave runs only when pbFontChange is set, and only after every text and
            // caption above has been assigned.
            if (FrmMain.pbFontChange)
                ahtd.ControlsSizeSave(this, ahtq, ahtp);
        }

        /// <summary>
        /// On every activation the tab-change handler runs again, a one-time resize may follow, and
        /// ahvb is made visible if it was hidden.
        /// </summary>
        private void ActivateForm(object sender, EventArgs e)
        {
            tabControl1_SelectedIndexChanged(sender, e);
            // aiaf works once. The first call made while the form is not maximized clears it and
            // applies ControlResize a single time.
            if (aiaf)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    aiaf = false;
                    ControlResize(sender, e);
                }
            }
            if (!ahvb.Visible)
                ahvb.Visible = true;
        }

        /// <summary>
        /// All thirteen commands from ahsh to ahst use ConnectionStd. ahsf and ahsg, which get
        /// their text below, stay on ConnectionDb.
        /// </summary>
        private void PrepareCommands()
        {
            ahsh.Connection = FrmMain.ConnectionStd;
            ahsi.Connection = FrmMain.ConnectionStd;
            ahsj.Connection = FrmMain.ConnectionStd;
            ahsk.Connection = FrmMain.ConnectionStd;
            ahsl.Connection = FrmMain.ConnectionStd;
            ahsm.Connection = FrmMain.ConnectionStd;
            ahsn.Connection = FrmMain.ConnectionStd;
            ahso.Connection = FrmMain.ConnectionStd;
            ahsp.Connection = FrmMain.ConnectionStd;
            ahsq.Connection = FrmMain.ConnectionStd;
            ahsr.Connection = FrmMain.ConnectionStd;
            ahss.Connection = FrmMain.ConnectionStd;
            ahst.Connection = FrmMain.ConnectionStd;

            // ahsn and ahsq get their statements from ahtd by the key names given here.
            ahtd.SetInsertCommand("DevTools_MaxTransNo", ahsn);
            ahtd.SetInsertCommand("DevTools_MaxJobTransNo", ahsq);

            // For a user who is not a supervisor while pbDepartmentNo is on, customers are limited
            // to pszDepartmentNo, quoted into the SQL. ahsg orders by AccountName and ahsf by
            // AccountID; otherwise the two queries match.
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                ahsg.CommandText = "SELECT " + FrmMain.pszDistinctCustomer + " FROM VendorTable WHERE InActive=" + FrmMain.pszFalse + " AND Department='" + FrmMain.pszDepartmentNo + "' ORDER BY AccountName";
            else
                ahsg.CommandText = "SELECT " + FrmMain.pszDistinctCustomer + " FROM VendorTable WHERE InActive=" + FrmMain.pszFalse + " ORDER BY AccountName";

            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                ahsf.CommandText = "SELECT " + FrmMain.pszDistinctCustomer + " FROM VendorTable WHERE InActive=" + FrmMain.pszFalse + " AND Department='" + FrmMain.pszDepartmentNo + "' ORDER BY AccountID";
            else
                ahsf.CommandText = "SELECT " + FrmMain.pszDistinctCustomer + " FROM VendorTable WHERE InActive=" + FrmMain.pszFalse + " ORDER BY AccountID";

            // When piDatabase is 1 the date marker is the named @TransDate; any other value uses
            // '?'. Both forms read ARINV rows dated from 365 days before pdDate onward. The LEFT
            // join keeps invoices with no matching VENDOR row, leaving AccountName null.
            if (FrmMain.piDatabase == 1)
                ahss.CommandText = "SELECT ARINV.ID,ARINV.TransNo,ARINV.AccountID,ARINV.TransDate,ARINV.DueDate,ARINV.TaxDate,ARINV.Deposit,VENDOR.AccountName,ARINV.Amount,ARINV.RecurNo,ARINV.Recurring,ARINV.REC_Date,ARINV.EveryType,ARINV.REC_Every,ARINV.LAST_DATE,ARINV.NEXT_DATE,ARINV.FROM_DATE,ARINV.TO_DATE,ARINV.COUNTER,ARINV.TXT_DATE,ARINV.Remark AS txtMemo,ARINV.Project,ARINV.OLD_RECUR_NO,ARINV.ShipTo,ARINV.Ship,ARINV.SalesMan,ARINV.ShipAdd,ARINV.SOID,ARINV.DODate,ARINV.TransType,ARINV.Currency,ARINV.Rate,ARINV.Amount AS AmountUSD,ARINV.Department,ARINV.Sign,ARINV.Type,ARINV.AccountNo,ARINV.Location FROM ARINV LEFT OUTER JOIN VENDOR ON ARINV.AccountID = VENDOR.AccountID WHERE TransDate>=@TransDate";
            else
                ahss.CommandText = "SELECT ARINV.ID,ARINV.TransNo,ARINV.AccountID,ARINV.TransDate,ARINV.DueDate,ARINV.TaxDate,ARINV.Deposit,VENDOR.AccountName,ARINV.Amount,ARINV.RecurNo,ARINV.Recurring,ARINV.REC_Date,ARINV.EveryType,ARINV.REC_Every,ARINV.LAST_DATE,ARINV.NEXT_DATE,ARINV.FROM_DATE,ARINV.TO_DATE,ARINV.COUNTER,ARINV.TXT_DATE,ARINV.Remark AS txtMemo,ARINV.Project,ARINV.OLD_RECUR_NO,ARINV.ShipTo,ARINV.Ship,ARINV.SalesMan,ARINV.ShipAdd,ARINV.SOID,ARINV.DODate,ARINV.TransType,ARINV.Currency,ARINV.Rate,ARINV.Amount AS AmountUSD,ARINV.Department,ARINV.Sign,ARINV.Type,ARINV.AccountNo,ARINV.Location FROM ARINV LEFT OUTER JOIN VENDOR ON ARINV.AccountID = VENDOR.AccountID WHERE TransDate>=?";
            ahss.Parameters.Add("TransDate", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            // ahsh, ahsi, ahsj and ahsl each get one parameter here with no value; the code that
            // runs them must set it first. ahsi returns two aliased JobAssign columns plus every
            // joined column, matched on jobTask.InvoiceNo.
            ahsh.CommandText = "SELECT ARINV.TransNo,ARINVD.TransType,ARINVD.Currency,ARINVD.Rate,ARINVD.Transport,ARINVD.InCoTerms,ARINVD.Department,ARINVD.Location FROM ARINV INNER JOIN ARINVD ON ARINV.TransNo = ARINVD.TransNo WHERE ARINV.TransNo=?";
            ahsh.Parameters.Add("TransNo", OdbcType.NVarChar, 15);

            ahsi.CommandText = "SELECT JobAssign.OtherPurAccID AS AssignTo,TaskName AS JobTaskName,* FROM JobAssign INNER JOIN jobTask ON JobAssign.JobAssgnID = jobTask.JobAssgnID WHERE jobTask.InvoiceNo=?";
            ahsi.Parameters.Add("TransNo", OdbcType.NVarChar, 15);

            ahsj.CommandText = "SELECT AccTableCode,Description,ChnDescript,KhmDescript FROM AccTable WHERE AccTableCode=?";
            ahsj.Parameters.Add("AccTableCode", OdbcType.NVarChar, 40);

            ahsl.CommandText = "SELECT AccountID,AccountName,BankType,BankRate FROM VendorTable WHERE AccountID=?";
            ahsl.Parameters.Add("AccountID", OdbcType.NVarChar, 40);

            // With ODBC '?' markers, parameters bind by position. The order they are added here is
            // therefore the order any statement run on ahso must use.
            ahso.Parameters.Add("TransNo", OdbcType.NVarChar, 10);
            ahso.Parameters.Add("InvItem", OdbcType.NVarChar, 15);
            ahso.Parameters.Add("InvQty", OdbcType.Double);
            ahso.Parameters.Add("UnitPrice", OdbcType.Double);
            ahso.Parameters.Add("TaskStart", OdbcType.DateTime);
            ahso.Parameters.Add("JobAssgnID", OdbcType.Int);

            // The column list and the VALUES list follow the same order, so a new column must be
            // added at the same position in both.
            ahsk.CommandText = "INSERT INTO ARINVD(TransNo,Disc,TransType,FinYear,Currency,DiscPer2,TransDate,TransDate2,DueDate,DueDate2,Purchase,Purchase2,PurchDate,PurchDate2,IsFix,IsFix2,Quantity,Quantity2,UnitIn,UnitIn2,UnitPrice,UnitPrice2,Rate,Rate2,Description,Description2,IType,SType,IType2,SType2,UnitCost,UnitCost2,UnitDisc,UnitDisc2,PurchPrice,PurchPrice2,Shipment,ItemBalance,ItemCost,Amount,Amount2,Discount,Discount2,Tax,Tax2,Kind,Kind2,TaxCode,TaxCode2,Voucher,Voucher2,Paid,Paid2,BankName,BankName2,Account,Account2,Project,Project2,Remark,Remark2,Check,Check2,PrintIt,PrintIt2,WareHouse,WareHouse2,Color,Color2,SizeType,SizeType2,Transport,Transport2,InCoTerms,InCoTerms2,Department,Department2,ItemCode,ItemCode2,Location,Location2,LocationTo,LocationTo2,Destination,Destination2,Country,Country2,Status,Status2,IsDecrease,IsDecrease2,BuyStatus,BuyStatus2,ContNo,ContDate,Validity,DispatchAdd,PayCode,Vehicle,Driver,LocCode,QtyFree,QtyFree2"
                                + ",Tax3,Tax3Code,Produced,Removed,Sign,RemovedDate,ProdDate,ExpDate,Licence,DNNo,PortNo,DNDate,PortDate"
                                + ",ARAccountNo,SaleCode,PONo,SOIDD,AccountNo,AccountID,ItemShort,TaskStart,EmployeeID,JobAssgnID,BOMConsumed) VALUES (@TransNo,"
                                + "@Disc,@TransType,@FinYear,@Currency,@DiscPer2,@TransDate,@TransDate2,@DueDate,@DueDate2,@Purchase,@Purchase2,@PurchDate,@PurchDate2,@IsFix,@IsFix2,@Quantity,@Quantity2,@UnitIn,@UnitIn2,@UnitPrice,@UnitPrice2,"
                                + "@Rate,@Rate2,@Description,@Description2,@IType,@SType,@IType2,@SType2,@UnitCost,@UnitCost2,@UnitDisc,@UnitDisc2,@PurchPrice,@PurchPrice2,@Shipment,@ItemBalance,@ItemCost,@Amount,"
                                + "@Amount2,@Discount,@Discount2,@Tax,@Tax2,@Kind,@Kind2,@TaxCode,@TaxCode2,@Voucher,@Voucher2,@Paid,@Paid2,@BankName,@BankName2,@Account,@Account2,@Project,@Project2,@Remark,"
                                + "@Remark2,@Check,@Check2,@PrintIt,@PrintIt2,@WareHouse,@WareHouse2,@Color,@Color2,@SizeType,@SizeType2,@Transport,@Transport2,@InCoTerms,@InCoTerms2,@Department,@Department2,@ItemCode,"
                                + "@ItemCode2,@Location,@Location2,@LocationTo,@LocationTo2,@Destination,@Destination2,@Country,@Country2,@Status,@Status2,@IsDecrease,@IsDecrease2,@BuyStatus,@BuyStatus2,@ContNo,@ContDate,"
                                + "@Validity,@DispatchAdd,@PayCode,@Vehicle,@Driver,@LocCode,@QtyFree,@QtyFree2"
                                + ",@Tax3,@Tax3Code,@Produced,@Removed,@Sign,@RemovedDate,@ProdDate,@ExpDate,@Licence,@DNNo,@PortNo,@DNDate,@PortDate"
                                + ",@ARAccountNo,@SaleCode,@PONo,@SOIDD,@AccountNo,@AccountID,@ItemShort,@TaskStart,@EmployeeID,@JobAssgnID,@BOMConsumed)";
            ahsk.Parameters.Add("TransNo", OdbcType.NVarChar, 10);
            ahsk.Parameters.Add("@Currency", OdbcType.NVarChar, 1);
            ahsk.Parameters.Add("@Disc", OdbcType.Bit);
            ahsk.Parameters.Add("@Description", OdbcType.NVarChar, 25);
            ahsk.Parameters.Add("@ItemCode", OdbcType.NVarChar, 15);
            ahsk.Parameters.Add("@TaskStart", OdbcType.DateTime);
            ahsk.Parameters.Add("JobAssgnID", OdbcType.Int);

            // The jobTask column and VALUES lists also follow the same order and must be kept in
            // step.
            ahst.CommandText = "INSERT INTO jobTask(TransNo,Disc,InCoTerms,Transport,Remark,Location,Check,DocNoIN,TransDate,InvoiceNo,Voucher,Description,ItemCode,CheckDate,UnitIn,UnitPrice,Quantity,PrintIt,JobAssgnID,Status,TaskStart2,"
                                + "JobEmpID,TaskDone,TaskNo,BOMConsumed) VALUES (@TransNo,@Disc,@InCoTerms,@Transport,@Remark,@Location,@Check,@DocNoIN,@TransDate,@InvoiceNo,@Voucher,@Description,@ItemCode,@CheckDate,"
                                + "@UnitIn,@UnitPrice,@Quantity,@PrintIt,@JobAssgnID,@Status,@TaskStart2,@JobEmpID,@TaskDone,@TaskNo,@BOMConsumed)";
            ahst.Parameters.Add("@Description", OdbcType.NVarChar, 25);
            ahst.Parameters.Add("TaskNo", OdbcType.Int);
        }

        /// <summary>
        /// ahtf makes calls alternate. A call made while it is true clears it and performs the
        /// action; the next call only sets it back to true. So two calls in a row perform one
        /// action.
        /// </summary>
        private void RunToolbarCommand(object sender, EventArgs e)
        {
            if (ahtf)
            {
                ahtf = false;
                ahtl = false;
                // Before any action, the BackColor captured at load is put back, ahsb is cleared,
                // and ahzu gets the text held in ahtz and takes focus.
                this.BackColor = ahsx;
                ahsb.Clear();
                ahzu.Text = ahtz;
                ahzu.Select();
                switch (FrmMain.pToolBar)
                {
                    // Each move first offers to save pending changes, then shifts ahvo's position.
                    // At either end the currency manager keeps the position in range, so
                    // MovePrevious on the first record stays there.
                    case LorveNiaEnum.TableMovementText.MoveFirst:
                        AskSaveChanges();

                        this.BindingContext[ahvo].Position = 0;

                        break;
                    case LorveNiaEnum.TableMovementText.MovePrevious:
                        AskSaveChanges();

                        this.BindingContext[ahvo].Position = this.BindingContext[ahvo].Position - 1;

                        break;
                    case LorveNiaEnum.TableMovementText.MoveNext:
                        AskSaveChanges();

                        this.BindingContext[ahvo].Position = this.BindingContext[ahvo].Position + 1;

                        break;
                    case LorveNiaEnum.TableMovementText.MoveLast:
                        AskSaveChanges();

                        this.BindingContext[ahvo].Position = this.BindingContext[ahvo].Count - 1;

                        break;
                    // Clearing ahth, which MarkRecordEdited sets, comes before SaveAndCancel runs.
                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        ahth = false;
                        SaveAndCancel();

                        break;
                    case LorveNiaEnum.TableMovementText.RecordSave:
                        // A save runs only when ahzu has text. It first returns ahvb to page 0 if
                        // page 1 is showing, and shows the wait cursor only around SaveAndNew.
                        if (!String.IsNullOrEmpty(ahzu.Text))
                        {
                            ahtk = false;

                            if (ahvb.SelectedIndex == 1)
                                ahvb.SelectedIndex = 0;

                            Cursor.Current = Cursors.WaitCursor;

                            SaveAndNew();

                            Cursor.Current = Cursors.Default;
                        }

                        break;
                    case LorveNiaEnum.TableMovementText.RecordDelete:
                        // Delete runs only on a Yes answer; the answer stays in ahul.
                        ahul = ahtd.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        if (ahul == DialogResult.Yes)
                            Delete();

                        break;
                    case LorveNiaEnum.TableMovementText.Attach:
                        // The worksheet opens modally with the current number and "ARINVD", and
                        // the using block disposes it once the dialog closes.
                        using (FrmWorkSheet lFrmWorkSheet = new FrmWorkSheet())
                        {
                            lFrmWorkSheet.LoadData(ahzu.Text, "ARINVD", false);
                            lFrmWorkSheet.ShowDialog(this);
                        }

                        break;
                    // RecordAdd and RecordEdit take no action in this handler.
                    case LorveNiaEnum.TableMovementText.RecordAdd:

                        break;
                    case LorveNiaEnum.TableMovementText.RecordEdit:

                        break;
                }
            }
            else
                ahtf = true;
        }

        /// <summary>
        /// Returns early while aiad is set, while ahvo is empty, or before ahtj is set. Otherwise
        /// it marks the record changed and recalculates totals. The toolbar then offers save,
        /// restore and delete on page 0, but only save and restore on any other page.
        /// </summary>
        private void MarkRecordEdited()
        {
            if (aiad) return;

            if (ahvo.Count == 0 || !ahtj) return;

            ahtk = false;
            ahth = true;
            ahte = true;
            CalculateTotals();

            if (ahvb.SelectedIndex == 0)
                RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            else
                RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }
    }
}
