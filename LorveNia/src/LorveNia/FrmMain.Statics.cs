/*
 * Holds static helpers shared by the main form, plus the static constructor that gives every
 * static setting a starting value before any instance or static member is used. The drag handlers
 * form one flow: GridControlDragOver decides whether a drop is allowed, and GridControlDragDrop
 * reads the same drag payload and calls MoveRow. MoveRow changes only the moved row's numeric
 * order value, choosing a value just below the target row. GridViewInsertItem applies the same
 * formula to a new row. SetRegPermission builds a registry access rule for the current Windows
 * user.
 */
using Microsoft.Win32;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace LorveNia
{
    public partial class FrmMain : global::System.Windows.Forms.Form
    {
        public static void GridControlDragOver(object sender, global::System.Windows.Forms.DragEventArgs e)
        {
            // Starts at None so every early return below refuses the drop.
            e.Effect = global::System.Windows.Forms.DragDropEffects.None;
            // The drag payload must be a GridHitInfo recorded where the drag began; any other data
            // leaves the effect at None.
            global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = e.Data.GetData(typeof(global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)) as global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
            if (downHitInfo == null)
            {
                return;
            }

            global::DevExpress.XtraGrid.GridControl gridControl = (sender as global::DevExpress.XtraGrid.GridControl);
            global::DevExpress.XtraGrid.Views.Grid.GridView gridView = (gridControl.MainView as global::DevExpress.XtraGrid.Views.Grid.GridView);
            // Screen coordinates from the event are converted to grid client coordinates before
            // hit testing, because CalcHitInfo works in control space.
            global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(gridControl.PointToClient(new global::System.Drawing.Point(e.X, e.Y)));
            // Move is offered only over a data row other than the one being dragged, so dropping a
            // row on itself shows a no-drop cursor.
            if (hitInfo.InRow && hitInfo.RowHandle != downHitInfo.RowHandle)
            {
                e.Effect = global::System.Windows.Forms.DragDropEffects.Move;
            }
        }

        public static void GridControlDragDrop(object sender, global::System.Windows.Forms.DragEventArgs e, global::DevExpress.XtraGrid.Views.Grid.GridView gridView1, string OrderFieldName)
        {
            global::DevExpress.XtraGrid.GridControl gridControl = (sender as global::DevExpress.XtraGrid.GridControl);
            global::DevExpress.XtraGrid.Views.Grid.GridView gridView = (gridControl.MainView as global::DevExpress.XtraGrid.Views.Grid.GridView);
            global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = e.Data.GetData(typeof(global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)) as global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
            global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(gridControl.PointToClient(new global::System.Drawing.Point(e.X, e.Y)));
            // Row handles, not data table indexes, are passed on, so the move follows the view's
            // current sort and filter.
            int sourceRow = downHitInfo.RowHandle;
            int targetRow = hitInfo.RowHandle;
            MoveRow(sourceRow, targetRow, gridView1, OrderFieldName);
        }

        private static void MoveRow(int sourceRow, int targetRow, global::DevExpress.XtraGrid.Views.Grid.GridView view, string orderFieldName)
        {
            if (sourceRow == targetRow)
            {
                return;
            }
            // When the source is directly above the target, it already sits just before the
            // target, so nothing changes.
            if (sourceRow == targetRow - 1)
            {
                return;
            }

            // Handle targetRow - 1 is the row the moved row must stay after; at the top of the
            // view there is none, and previousValue stays 0.
            global::System.Data.DataRow targetDataRow = view.GetDataRow(targetRow);
            global::System.Data.DataRow previousDataRow = view.GetDataRow(targetRow - 1);
            global::System.Data.DataRow movedDataRow = view.GetDataRow(sourceRow);
            double targetValue = 0.0;
            double previousValue = 0.0;
            double newValue = 0.0;
            try
            {
                targetValue = double.Parse(targetDataRow[orderFieldName].ToString());
                if (previousDataRow != null)
                {
                    previousValue = double.Parse(previousDataRow[orderFieldName].ToString());
                }
                // Trace with target 3: previous 2 gives 2.75, which already lies between them.
                // Previous 2.9 gives 2.75 <= 2.9, so it becomes 2.925. Previous 2.99 gives 3.015
                // >= 3, so it falls back to 2.995. Values that are very close together can still
                // end up equal to or beyond a neighbour after repeated moves.
                newValue = targetValue - 0.25;
                if (newValue <= previousValue)
                {
                    newValue = previousValue + 0.025;
                    if (newValue >= targetValue)
                    {
                        newValue = targetValue - 0.005;
                    }
                }
                // Only the moved row is written. Its new position appears once the view re-sorts
                // on this field.
                movedDataRow[orderFieldName] = newValue;
            }
            catch
            {
            }
        }

        public static void GridViewInsertItem(global::DevExpress.XtraGrid.Views.Grid.GridView view, global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo, global::System.Data.DataTable dataTable1, string OrderFieldName)
        {
            global::System.Data.DataRow currentDataRow = view.GetDataRow(downHitInfo.RowHandle);
            global::System.Data.DataRow previousDataRow = view.GetDataRow(downHitInfo.RowHandle - 1);
            double currentValue = 0.0;
            double previousValue = 0.0;
            double newValue = 0.0;
            try
            {
                // A missing current row leaves currentValue at 0. With no previous row either, the
                // trace gives -0.25 <= 0, then 0.025 >= 0, and finally -0.005, which places the
                // new row before any rows with non-negative values.
                if (currentDataRow != null)
                {
                    currentValue = double.Parse(currentDataRow[OrderFieldName].ToString());
                }
                if (previousDataRow != null)
                {
                    previousValue = double.Parse(previousDataRow[OrderFieldName].ToString());
                }
                // Uses the same placement rule as MoveRow. For example, current 5 and previous 4
                // give 4.75.
                newValue = currentValue - 0.25;
                if (newValue <= previousValue)
                {
                    newValue = previousValue + 0.025;
                    if (newValue >= currentValue)
                    {
                        newValue = currentValue - 0.005;
                    }
                }
                global::System.Data.DataRow newRow = dataTable1.NewRow();
                newRow[OrderFieldName] = newValue;
                // EndEdit is called on the detached row before it joins the table. Only the order
                // field is set, so any other column must accept a default value or null.
                newRow.EndEdit();
                // Inserting at Rows.Count appends the row physically at the end of the table. Its
                // place in the grid comes from the order value, not from its position in the
                // table.
                dataTable1.Rows.InsertAt(newRow, dataTable1.Rows.Count);
            }
            catch
            {
            }
        }

        public static void SetRegPermission()
        {
            string text = global::System.Environment.UserDomainName + "\\" + global::System.Environment.UserName;
            System.Security.AccessControl.RegistrySecurity registrySecurity = new System.Security.AccessControl.RegistrySecurity();
            // Allows query, set, create-subkey, enumerate, notify, delete and read-permissions
            // rights on the key itself only. No inheritance or propagation flags are set, so
            // subkeys are not covered.
            registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(text, System.Security.AccessControl.RegistryRights.QueryValues | System.Security.AccessControl.RegistryRights.SetValue | System.Security.AccessControl.RegistryRights.CreateSubKey | System.Security.AccessControl.RegistryRights.EnumerateSubKeys | System.Security.AccessControl.RegistryRights.Notify | System.Security.AccessControl.RegistryRights.Delete | System.Security.AccessControl.RegistryRights.ReadPermissions, System.Security.AccessControl.InheritanceFlags.None, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
        }

        static FrmMain()
        {
            // The window title comes from the assembly's product name rather than a literal.
            LorveNia.FrmMain.psTitle = System.Windows.Forms.Application.ProductName;
            LorveNia.FrmMain.parlAllocation = new System.Collections.ArrayList();
            LorveNia.FrmMain.psFile = string.Empty;
            LorveNia.FrmMain.psServer = "";
            LorveNia.FrmMain.psUserID = "";
            LorveNia.FrmMain.psPassword = "";
            // The port is stored as a string, and 3306 pairs with the MYSQL application default on
            // the next line.
            LorveNia.FrmMain.psPort = "3306";
            LorveNia.FrmMain.pszApplication = "MYSQL";
            LorveNia.FrmMain.pszDatabase = "";
            LorveNia.FrmMain.pdTimeStamp = global::System.DateTime.Now;
            LorveNia.FrmMain.pbOK = false;
            LorveNia.FrmMain.pbFontChange = true;
            LorveNia.FrmMain.pbIsCurrency = true;
            LorveNia.FrmMain.pbIsOverCredit = true;
            LorveNia.FrmMain.pbIsOverPO = true;
            LorveNia.FrmMain.pbIsVolDisSO = false;
            LorveNia.FrmMain.pbIsVolDisPOS = false;
            LorveNia.FrmMain.pbIsPOSNextLine = true;
            LorveNia.FrmMain.pbIsShowImage = false;
            LorveNia.FrmMain.pbIsCheckDateJD = false;
            LorveNia.FrmMain.pbTrusted = true;
            LorveNia.FrmMain.pbIsBillRecGL = false;
            LorveNia.FrmMain.pbIsJob = true;
            LorveNia.FrmMain.pbDepartmentNo = false;
            LorveNia.FrmMain.pbIsRawSales = false;
            LorveNia.FrmMain.pbIsNoByModule = false;
            LorveNia.FrmMain.pbIsSupervisor = false;
            LorveNia.FrmMain.pbIsWarningOn = false;
            LorveNia.FrmMain.pbIsNoPOSODesc = false;
            LorveNia.FrmMain.pbIsEngThai = false;
            LorveNia.FrmMain.pbIsInventory = true;
            LorveNia.FrmMain.pbIsMax = false;
            LorveNia.FrmMain.pbIsLPDiscount = false;
            LorveNia.FrmMain.pbIsCreditor = false;
            LorveNia.FrmMain.pbIsDebtor = false;
            LorveNia.FrmMain.pbIsOnlineInv = false;
            LorveNia.FrmMain.pbIsAddInventory = false;
            LorveNia.FrmMain.pbIsStockOnly = false;
            LorveNia.FrmMain.pbIsQuantityOnly = false;
            LorveNia.FrmMain.pbIsConsignmentNT = false;
            LorveNia.FrmMain.pbIsReUseNo = false;
            LorveNia.FrmMain.pbIsNoDescription = false;
            LorveNia.FrmMain.pbIsApprove = false;
            LorveNia.FrmMain.pbIsMaximized = false;
            LorveNia.FrmMain.pbIsMessageBox = false;
            LorveNia.FrmMain.pbIsMessageBoxRep = false;
            LorveNia.FrmMain.pbIsMessageBoxMenu = false;
            LorveNia.FrmMain.pbIsSSL = false;
            LorveNia.FrmMain.pbIsSOByLocation = false;
            LorveNia.FrmMain.pbIsCompleteOrder = false;
            LorveNia.FrmMain.pbIsSONumberBySales = false;
            LorveNia.FrmMain.pszUseOtherDeposit = "";
            LorveNia.FrmMain.pbIsHidePrice = false;
            // The grid colours follow the current Windows theme's system colours rather than fixed
            // values.
            global::System.Drawing.Color inactiveCaptionText = global::System.Drawing.SystemColors.InactiveCaptionText;
            LorveNia.FrmMain.pcGridLineColor = inactiveCaptionText;
            global::System.Drawing.Color gradientInactiveCaption = global::System.Drawing.SystemColors.GradientInactiveCaption;
            LorveNia.FrmMain.pcGridBackColor = gradientInactiveCaption;
            // The precision fields are plain digit counts: 2 for piDecimal and 8 for both
            // piDecimalC and piDecimalCur.
            LorveNia.FrmMain.piDecimal = 2;
            LorveNia.FrmMain.piDecimalC = 8;
            LorveNia.FrmMain.piDecimalCur = 8;
            LorveNia.FrmMain.piSerial = 2;
            LorveNia.FrmMain.piExpiryDays = 30;
            LorveNia.FrmMain.piExpiryDaysLic = 30;
            LorveNia.FrmMain.childCount = 1;
            LorveNia.FrmMain.pdTaxRate = 0.0;
            // Midpoints round away from zero, so with two decimals 2.345 becomes 2.35 rather than
            // the banker's 2.34. This only holds where callers pass this field to Math.Round.
            LorveNia.FrmMain.pMRound = global::System.MidpointRounding.AwayFromZero;
            LorveNia.FrmMain.piReportLine = 17;
            LorveNia.FrmMain.pbIsUpdateAC = false;
            LorveNia.FrmMain.pbTrialST = false;
            LorveNia.FrmMain.pbInternet = false;
            LorveNia.FrmMain.pszModule = "";
            LorveNia.FrmMain.pszRoundDecimal = "";
            LorveNia.FrmMain.pszRoundMoney = "";
            LorveNia.FrmMain.pszConnectionStr = "";
            LorveNia.FrmMain.pszRecord = "";
            LorveNia.FrmMain.pszDistinctCustomer = "";
            LorveNia.FrmMain.pszSalesAuthority = "";
            LorveNia.FrmMain.pszSalesAuthorityTax = "";
            LorveNia.FrmMain.pszSalesAuthorityReq = "";
            LorveNia.FrmMain.pszPass = "<password>";
            LorveNia.FrmMain.pszCompanyID1 = "<company-id>";
            LorveNia.FrmMain.pszSteK = "<secret-key>";
            LorveNia.FrmMain.pszSteV = "<secret-vector>";
            LorveNia.FrmMain.iro = "";
            LorveNia.FrmMain.irp = "";
            LorveNia.FrmMain.irq = "";
            LorveNia.FrmMain.pszSteK1 = "";
            LorveNia.FrmMain.pszSteV1 = "";
            LorveNia.FrmMain.pszFalse = bool.FalseString;
            LorveNia.FrmMain.pszXCD = string.Empty;
            // Each address array has eight slots, all starting as null rather than empty strings,
            // so readers must handle null entries.
            LorveNia.FrmMain.pszAddress1 = new string[8];
            LorveNia.FrmMain.pszAddress2 = new string[8];
            LorveNia.FrmMain.pszAddress3 = new string[8];
            LorveNia.FrmMain.pszAddress4 = new string[8];
            LorveNia.FrmMain.pszAddress5 = new string[8];
            LorveNia.FrmMain.pszFax = "";
            LorveNia.FrmMain.pszTaxID = "";
            // Both ODBC connections are created without a connection string and are not opened
            // here. They must be configured before use.
            LorveNia.FrmMain.ConnectionStd = new System.Data.Odbc.OdbcConnection();
            LorveNia.FrmMain.ConnectionStd1 = new System.Data.Odbc.OdbcConnection();
            // The status-strip progress bar and labels are static. One set is shared by every
            // FrmMain instance, and one form can host them at a time.
            LorveNia.FrmMain.toolStripProgressBar1 = new global::System.Windows.Forms.ToolStripProgressBar();
            LorveNia.FrmMain.toolStripStatusLabel1 = new global::System.Windows.Forms.ToolStripStatusLabel();
            LorveNia.FrmMain.toolStripStatusLabel2 = new global::System.Windows.Forms.ToolStripStatusLabel();
        }
    }
}
