/*
 * Partial main-form code covering four jobs: picking a report's line count from labels inside a
 * sort container, keeping the tab strip in step with the active MDI child, applying per-employee
 * menu rights, and copying company or customer address data into reports and rows. The rights step
 * runs a stored procedure through the shared ODBC connection, reads one row of boolean flags,
 * hides bar items or sets container visibility from them, and keeps some flags in fields for later
 * checks. The static helpers share the company address array and the fax and tax id fields, and
 * set the static report-line value.
 */
namespace LorveNia
{
    using DevExpress.XtraBars;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Finds the largest number suffixed to a "trexpr" binding among the labels inside the
        /// detail band's "lblSort" control. If no such number above zero turns up, it tries
        /// "lblexp" bindings the same way. The result goes into piReportLine only when it is above
        /// zero, so a report with no numbered labels leaves the previous value in place.
        /// </summary>
        public static void SetReportLines(XtraReport report)
        {
            // The search also looks inside nested controls; when no "lblSort" exists, control is
            // null and nothing below runs.
            XRControl control = report.Bands[BandKind.Detail].FindControl("lblSort", true);
            XRLabel label = new XRLabel();
            string expression = "";
            int num3;
            // num4 holds the running maximum; starting at 0 makes 0 mean that no numbered label
            // was found.
            int num4 = 0;
            if (control != null)
            {
                for (int i = 0; i <= (control.Controls.Count - 1); i++)
                {
                    if ((control.Controls[i] is XRLabel) && (control.Controls[i] != null))
                    {
                        label = (XRLabel) control.Controls[i];
                        if (label.DataBindings.Count != 0)
                        {
                            // Only the binding on the Text property is read; its DataMember
                            // carries the prefix and number.
                            expression = label.DataBindings["Text"].DataMember;
                            // A length above 6 means at least one character follows the six-letter
                            // prefix.
                            if ((expression.Length > 6) && (expression.Substring(0, 6) == "trexpr"))
                            {
                                // For "trexpr7" the length is 7, so one digit is read and the
                                // result is 7. For "trexpr12" two digits are read and the result
                                // is 12. Longer members such as "trexpr123" still give only "12".
                                // A failed TryParse sets num3 to 0, which never raises the
                                // maximum.
                                if (expression.Length == 7)
                                {
                                    int.TryParse(expression.Substring(6, 1).Trim(), out num3);
                                }
                                else
                                {
                                    int.TryParse(expression.Substring(6, 2).Trim(), out num3);
                                }
                                if (num4 < num3)
                                {
                                    num4 = num3;
                                }
                            }
                        }
                    }
                }
                // Falls back to "lblexp" bindings only when no "trexpr" label gave a positive
                // number. It uses the same one- or two-digit parsing and the same maximum.
                if (num4 == 0)
                {
                    for (int j = 0; j <= (control.Controls.Count - 1); j++)
                    {
                        if (control.Controls[j] is XRLabel)
                        {
                            label = (XRLabel) control.Controls[j];
                            if (label.DataBindings.Count != 0)
                            {
                                expression = label.DataBindings["Text"].DataMember;
                                if ((expression.Length > 6) && (expression.Substring(0, 6) == "lblexp"))
                                {
                                    if (expression.Length == 7)
                                    {
                                        int.TryParse(expression.Substring(6, 1).Trim(), out num3);
                                    }
                                    else
                                    {
                                        int.TryParse(expression.Substring(6, 2).Trim(), out num3);
                                    }
                                    if (num4 < num3)
                                    {
                                        num4 = num3;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Guards the shared static value so a report without numbered labels does not reset it
            // to 0.
            if (num4 > 0)
            {
                piReportLine = num4;
            }
        }

        /// <summary>
        /// Selects the tab whose text equals the active child form's caption. When the child closes
        /// and none is active, nothing happens, and the tab selection is left unchanged if no
        /// caption matches.
        /// </summary>
        private void frmMain_MdiChildActivate(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                int tabCount = this.tabbedMdiChildsManager.TabCount;
                if (tabCount > 0)
                {
                    // Returns early when the selected tab already shows the active child, so
                    // SelectedTab is not assigned again.
                    if (this.tabbedMdiChildsManager.TabPages[this.tabbedMdiChildsManager.SelectedIndex].Text == this.ActiveMdiChild.Text)
                    {
                        return;
                    }
                }
                // Tabs are matched by caption only. If two tabs share a caption, the first one in
                // order is selected.
                for (int j = 0; j < this.tabbedMdiChildsManager.TabCount; j++)
                {
                    if (this.tabbedMdiChildsManager.TabPages[j].Text == this.ActiveMdiChild.Text)
                    {
                        this.tabbedMdiChildsManager.SelectedTab = this.tabbedMdiChildsManager.TabPages[j];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the current employee's rights and applies them to the main menu. Bar items are
        /// only ever hidden; they are never shown here, so their designer visibility stays unless a
        /// flag is false. Containers named iT* are often assigned the flag directly and so can be
        /// shown or hidden. Some containers are hidden only when every flag behind their items is
        /// false.
        /// </summary>
        private void GetFormRole()
        {
            OdbcCommand cmdGrant = new OdbcCommand();
            cmdGrant.Connection = ConnectionStd;
            // The shared connection is opened only if it is closed, and it is left open afterwards
            // for other callers.
            if (ConnectionStd.State == ConnectionState.Closed)
            {
                ConnectionStd.Open();
            }
            // ODBC binds parameters by position to the "?" marker, so the parameter name added
            // below does not matter, only its order.
            cmdGrant.CommandText = "Exec S_Func_StarNet_GetEmpRole ?";
            // A null employee id is sent as an empty string.
            cmdGrant.Parameters.AddWithValue("@EmployeeId", psEmployee_id ?? "");
            // The reader is stored in a field; only its first row is used below.
            this.roleReader = cmdGrant.ExecuteReader();
            if (this.roleReader.HasRows)
            {
                // Only failures while reading the row are caught here. A missing column or a
                // DBNull value fails its cast, and then every setting after that point keeps its
                // previous state.
                try
                {
                    this.roleReader.Read();
                    // Each flag is cast straight to bool, so the procedure must return non-null
                    // bit columns with these exact names.
                    if (!((bool) this.roleReader["bfrmMasterF"]))
                    {
                        this.mnuMasterFile.Visibility = BarItemVisibility.Never;
                        this.iTMas.Visible = false;
                    }
                    if (!((bool) this.roleReader["bInvAddE"]))
                    {
                        this.mnuInvNew.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bInvAddF"]))
                    {
                        this.mnuInvFast.Visibility = BarItemVisibility.Never;
                    }
                    // The barcode item follows the same "bInvAddF" flag as the fast-add item.
                    if (!((bool) this.roleReader["bInvAddF"]))
                    {
                        this.barInvBarCode.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bInvDelete"]))
                    {
                        this.barTransferDelete.Visibility = BarItemVisibility.Never;
                    }
                    // The account and cash flags are only stored here for checks made elsewhere;
                    // they change no menu item in this method.
                    this.bIsAccountViewer = (bool) this.roleReader["bAccountViewer"];
                    this.bIsAccountEditor = (bool) this.roleReader["bAccountEditor"];
                    this.bIsAccountCreditor = (bool) this.roleReader["bAccountCreditor"];
                    this.bIsAccountDebitor = (bool) this.roleReader["bAccountDebitor"];
                    this.bIsRunCash = (bool) this.roleReader["bRunCash"];
                    // Backup and the iTUti container are hidden only for employees other than
                    // "Admin". Restore is hidden whenever the flag is false, even for "Admin".
                    if (!((bool) this.roleReader["bNotBackup"]) && (psEmployee_id != "Admin"))
                    {
                        this.barSystemBackup.Visibility = BarItemVisibility.Never;
                        this.iTUti.Visible = false;
                    }
                    if (!((bool) this.roleReader["bNotBackup"]))
                    {
                        this.barSystemRestore.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bAddCustomer"]))
                    {
                        this.barBillBOM.Visibility = BarItemVisibility.Never;
                        this.barpaymentExpense.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bInStockOrder"]))
                    {
                        this.barInStock.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bSOInvoice"]))
                    {
                        this.barSalesOrder.Visibility = BarItemVisibility.Never;
                    }
                    this.iTSal.Visible = ((bool) this.roleReader["bfrmOptionSalesOrder"]);
                    if (!((bool) this.roleReader["brptSalesList"]))
                    {
                        this.barReptSaleLog.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptSONoAmt"]))
                    {
                        this.barReptSaleWithNoAMT.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptSoldsByItem"]))
                    {
                        this.barReptSaleByItem.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bSalespositionLog"]))
                    {
                        this.barReptSalePositionLog.Visibility = BarItemVisibility.Never;
                    }
                    this.iTPur.Visible = ((bool) this.roleReader["bfrmOptionPOrder"]);
                    if (!((bool) this.roleReader["bfrmPOReceiveAll"]))
                    {
                        this.barPOASN.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmPODiscrepancy"]))
                    {
                        this.barPODiscrepancy.Visibility = BarItemVisibility.Never;
                    }
                    this.iTPor.Visible = ((bool) this.roleReader["bfrmPOLog"]);
                    this.iTPor2.Visible = ((bool) this.roleReader["bPurchaseOrder"]);
                    this.iTBom.Visible = ((bool) this.roleReader["bfrmPOWatingList"]);
                    if (!((bool) this.roleReader["brptPOListPerQty"]))
                    {
                        this.barReptPOLogByQty.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptPOListPerPrice"]))
                    {
                        this.barReptPOLogByPrice.Visibility = BarItemVisibility.Never;
                    }
                    this.iTSOrderMain.Visible = ((bool) this.roleReader["bInvoice"]);
                    if (!((bool) this.roleReader["bfrmSOFast"]))
                    {
                        this.barSOFast.Visibility = BarItemVisibility.Never;
                        this.barSOFastQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmSOManult"]))
                    {
                        this.barSOManult.Visibility = BarItemVisibility.Never;
                        this.barSOManultQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bInvoiceAeired"]))
                    {
                        this.barSalesAired.Visibility = BarItemVisibility.Never;
                        this.barSalesAiredQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bSaleReceiving"]))
                    {
                        this.barSaleReceiving.Visibility = BarItemVisibility.Never;
                        this.barSaleReceivingQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmBankFile"]))
                    {
                        this.barAccountRcv.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bInvAired"]))
                    {
                        this.barInvAired.Visibility = BarItemVisibility.Never;
                    }
                    this.iTSOrderRpt.Visible = ((bool) this.roleReader["bConfigurationSetup"]);
                    this.iTSOrderRpt2.Visible = ((bool) this.roleReader["bSecurity"]);
                    this.iTSOrderMisc.Visible = ((bool) this.roleReader["bDataConversion"]);
                    if (!((bool) this.roleReader["bPOReceive"]))
                    {
                        this.barPOReceive.Visibility = BarItemVisibility.Never;
                    }
                    // Combined conditions hide a container only when every flag behind its visible
                    // items is false. For example, iTSOrder stays visible if either fast or manual
                    // order entry is allowed.
                    if (!((bool) this.roleReader["bfrmSOFast"]) && !((bool) this.roleReader["bfrmSOManult"]))
                    {
                        this.iTSOrder.Visible = false;
                    }
                    if (!((bool) this.roleReader["bfrmSOFast"]) && !((bool) this.roleReader["bPOReceive"]))
                    {
                        this.iTPOrder.Visible = false;
                    }
                    if (!((bool) this.roleReader["brptSalesDetailProfit"]))
                    {
                        this.barSalesProfitDetail.Visibility = BarItemVisibility.Never;
                        this.barInvSalesProfitDetail.Visibility = BarItemVisibility.Never;
                        this.iTReportPro.Visible = false;
                    }
                    this.iTMisc.Visible = ((bool) this.roleReader["bfrmSalesAgent"]);
                    // The inventory flag is also kept in a static field so other forms can check
                    // it.
                    pbIsAddInventory = (bool) this.roleReader["bfrmInventory"];
                    if (!((bool) this.roleReader["bfrmInventory"]))
                    {
                        this.barMasInventory.Visibility = BarItemVisibility.Never;
                        this.iTInv.Visible = false;
                    }
                    if (!((bool) this.roleReader["bfrmInventoryKit"]))
                    {
                        this.barMasKitInventory.Visibility = BarItemVisibility.Never;
                        this.iTKit.Visible = false;
                    }
                    if (!((bool) this.roleReader["bfrmCreditOrder"]))
                    {
                        this.barMasCreditOrder.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmJobs"]))
                    {
                        this.barMasJobs.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmPallet"]))
                    {
                        this.barMasPallet.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmMasterShortage"]))
                    {
                        this.barMasShortage.Visibility = BarItemVisibility.Never;
                        this.barInvFavorite.Visibility = BarItemVisibility.Never;
                        this.barMasInventoryList.Visibility = BarItemVisibility.Never;
                    }
                    // iTKit may already have been hidden by the kit flag alone; this repeats the
                    // check jointly with the shortage flag, so kit being false is enough either
                    // way.
                    if (!((bool) this.roleReader["bfrmInventoryKit"]) && !((bool) this.roleReader["bfrmMasterShortage"]))
                    {
                        this.iTKit.Visible = false;
                    }
                    this.iTInvOption.Visible = ((bool) this.roleReader["bfrmOptionInventory"]);
                    if (!((bool) this.roleReader["bfrmMasterRMA"]))
                    {
                        this.barMasRMA.Visibility = BarItemVisibility.Never;
                    }
                    this.iTInvList.Visible = ((bool) this.roleReader["bfrmPONew"]);
                    this.iTReportInv.Visible = ((bool) this.roleReader["brptInventSalesCostAlias"]);
                    if (!((bool) this.roleReader["brptInventPriceList"]))
                    {
                        this.barInvSalePriceList.Visibility = BarItemVisibility.Never;
                        this.iTReportInvPrice.Visible = false;
                    }
                    if (!((bool) this.roleReader["brptInventReOrder"]))
                    {
                        this.barInvReorderByItem.Visibility = BarItemVisibility.Never;
                        this.barInvReorderQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptInventNotAll0"]))
                    {
                        this.barInvNoAdjustList.Visibility = BarItemVisibility.Never;
                        this.barInvNoAdjustQuick.Visibility = BarItemVisibility.Never;
                        this.iTReportInv4.Visible = false;
                        this.iTReportInv5.Visible = false;
                        this.iTReportInv6.Visible = false;
                        this.barInvNotAll0AliasReport.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptInventSalesList"]))
                    {
                        this.barInvNetSales.Visibility = BarItemVisibility.Never;
                        this.barInvNetSalesQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptInventSalesCost"]))
                    {
                        this.barInvSalesCost.Visibility = BarItemVisibility.Never;
                        this.barInvSalesCostQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptOnlyNegativeInvMail"]))
                    {
                        this.barReptInventOnlyNegative.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptInventSalesListAlias"]))
                    {
                        this.barInventNetSales.Visibility = BarItemVisibility.Never;
                    }
                    this.iTReportInvAlias.Visible = ((bool) this.roleReader["brptInventNotAll0AndAlias"]);
                    if (!((bool) this.roleReader["brptCustomerList"]))
                    {
                        this.barReptCustomerList.Visibility = BarItemVisibility.Never;
                        this.iTReportCus.Visible = false;
                    }
                    if (!((bool) this.roleReader["brptInventoryQuery"]))
                    {
                        this.barInvQuery.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptInventPriceList"]) && !((bool) this.roleReader["brptInventNotAll0"]))
                    {
                        this.iTReportInv2.Visible = false;
                    }
                    if (!((bool) this.roleReader["brptInventPriceList"]) && !((bool) this.roleReader["brptInventoryQuery"]))
                    {
                        this.iTReportInv3.Visible = false;
                    }
                    if (!((bool) this.roleReader["bDeleteInventory"]))
                    {
                        this.iTInvDelete.Visible = false;
                        this.barInvBulkDelete.Visibility = BarItemVisibility.Never;
                    }
                    this.iTFre.Visible = ((bool) this.roleReader["bfrmFreeShip"]);
                    if (!((bool) this.roleReader["bFreeShipping"]))
                    {
                        this.barFreeShip.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmFreeShipWaitList"]))
                    {
                        this.barFreeShipWaitList.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmFreeShipList"]))
                    {
                        this.barFreeShipRpt.Visibility = BarItemVisibility.Never;
                    }
                    this.iTOei.Visible = ((bool) this.roleReader["bfrmImportEcommerceOrder"]);
                    if (!((bool) this.roleReader["beBayItemMaster"]))
                    {
                        this.barebItemMaster.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmeBaySOMang"]))
                    {
                        this.bareBaySOManage.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["beBayItemPostMang"]))
                    {
                        this.bareBayOnline.Visibility = BarItemVisibility.Never;
                    }
                    // Reads the Visible values assigned to iTFre and iTOei just above, so this
                    // check must stay after those two assignments.
                    if (!this.iTFre.Visible && !this.iTOei.Visible)
                    {
                        this.iTImporExport.Visible = false;
                    }
                    this.iTQut.Visible = ((bool) this.roleReader["bfrmQuoteMang"]);
                    if (!((bool) this.roleReader["bfrmQuote"]))
                    {
                        this.barQuote.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmQuoteCreate"]))
                    {
                        this.barQuoteBuildNewQuote.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmQuoteWaitList"]))
                    {
                        this.barQuoteWaittList.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmQuote"]) && !((bool) this.roleReader["bfrmQuoteWaitList"]))
                    {
                        this.iTQutList.Visible = false;
                    }
                    if (!((bool) this.roleReader["brptQuoteList"]))
                    {
                        this.barQuoteRpt.Visibility = BarItemVisibility.Never;
                        this.barQuoteRptQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptQuoteListConvert"]))
                    {
                        this.barQuoteConvertRpt.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptQuoteListLeftHold"]))
                    {
                        this.barQuoteLeftHold.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmInvoiceAeired"]))
                    {
                        this.barAiredInvoice.Visibility = BarItemVisibility.Never;
                        this.barAiredInvoiceQuick.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["bfrmAeiredList"]))
                    {
                        this.barAiredRptEdu.Visibility = BarItemVisibility.Never;
                    }
                    if (!((bool) this.roleReader["brptQuoteListConvert"]) && !((bool) this.roleReader["bfrmAeired"]))
                    {
                        this.iTQuoRpt.Visible = false;
                    }
                    if (!((bool) this.roleReader["bfrmAeiredList"]) && !((bool) this.roleReader["bfrmCouponListPolicy"]))
                    {
                        this.iTAre.Visible = false;
                    }
                    this.iTCoupon.Visible = ((bool) this.roleReader["bfrmCouponList"]);
                    if (!((bool) this.roleReader["bfrmOptions"]))
                    {
                        this.mnuCfgOption.Visibility = BarItemVisibility.Never;
                    }
                    this.iTImp.Visible = ((bool) this.roleReader["bIMPORT"]);
                }
                catch (Exception ex)
                {
                    // Shows the error with the application title instead of letting it propagate,
                    // so the form still opens with partly applied rights.
                    MessageBox.Show(ex.Message, psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Turns the combo box's selected entry into a report-type code. It matches by Description
        /// against the list of entries and returns that entry's Code. When nothing is selected it
        /// returns an empty string. When no entry matches it returns _Option, and with an empty
        /// list it returns an empty string.
        /// </summary>
        public static string GetReportType(ArrayList _arlRepType, System.Windows.Forms.ComboBox _comboBox, string _Option)
        {
            string str = "";
            MiscTable table = new MiscTable();
            MiscTable table2 = new MiscTable();
            // SelectedIndex -1 means no selection; the result is then an empty string whatever
            // _Option is.
            if (_comboBox.SelectedIndex != -1)
            {
                // Both the selected item and every list element must be MiscTable, or the cast
                // throws.
                table = (MiscTable) _comboBox.SelectedItem;
                for (int j = 0; j < _arlRepType.Count; j++)
                {
                    table2 = (MiscTable) _arlRepType[j];
                    // Comparison is by Description text, not by object reference, so a separate
                    // copy of the entry still matches.
                    if (table.Description == table2.Description)
                    {
                        str = table2.Code;
                        break;
                    }
                    // After the first non-matching element, str becomes _Option. A later match
                    // then replaces it with the real code. For example, with entries A, B and B
                    // selected, the first pass sets _Option and the second pass returns B's code.
                    if (string.IsNullOrEmpty(str))
                    {
                        str = _Option;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Fills the account report's header labels from the company data. The array slots are 0
        /// name, 1 and 2 address lines, 3 city, 4 state, 5 zip and 6 phone, so pszAddress1 needs at
        /// least seven non-null elements. Fax and tax id come from their own fields.
        /// </summary>
        public static void SetRepAccount(RepAccount report)
        {
            report.CompanyName.Text = pszAddress1[0].ToString();
            report.Address1.Text = pszAddress1[1].ToString();
            report.Address2.Text = pszAddress1[2].ToString();
            report.City.Text = pszAddress1[3].ToString();
            report.State.Text = pszAddress1[4].ToString();
            report.ZipCode.Text = pszAddress1[5].ToString();
            report.FaxNo.Text = pszFax;
            report.TaxID.Text = pszTaxID;
            report.PhoneNo.Text = pszAddress1[6].ToString();
        }

        /// <summary>
        /// Same header mapping as SetRepAccount, applied to the inventory report's labels.
        /// </summary>
        public static void SetRepInventory(RepInventory report)
        {
            report.CompanyName.Text = pszAddress1[0].ToString();
            report.Address1.Text = pszAddress1[1].ToString();
            report.Address2.Text = pszAddress1[2].ToString();
            report.City.Text = pszAddress1[3].ToString();
            report.State.Text = pszAddress1[4].ToString();
            report.ZipCode.Text = pszAddress1[5].ToString();
            report.FaxNo.Text = pszFax;
            report.TaxID.Text = pszTaxID;
            report.PhoneNo.Text = pszAddress1[6].ToString();
        }

        /// <summary>
        /// Writes the company's own address into a row's ship-to columns, using the same array
        /// slots as the report headers. The row must contain every named column or the assignment
        /// throws.
        /// </summary>
        public static void SetCompanyAddress(DataRow _DataRow)
        {
            _DataRow["cshipname"] = pszAddress1[0].ToString();
            _DataRow["cShip1"] = pszAddress1[1].ToString();
            _DataRow["cShip2"] = pszAddress1[2].ToString();
            _DataRow["cShipCity"] = pszAddress1[3].ToString();
            _DataRow["cShipState"] = pszAddress1[4].ToString();
            _DataRow["cShipZip"] = pszAddress1[5].ToString();
            _DataRow["cShipFax"] = pszFax;
            _DataRow["TaxID"] = pszTaxID;
            _DataRow["cShipBusPhone"] = pszAddress1[6].ToString();
        }

        /// <summary>
        /// Copies a customer row into the ship-to columns of another row. Several columns are
        /// renamed on the way: cCoName goes to cshipname, cContact to cshipcontact, cPhoneNo to
        /// cShipBusPhone and cBalAmt to TotalUnUsedCommison. Values are copied as objects, so
        /// DBNull stays DBNull.
        /// </summary>
        public static void SetCustomerAddress(DataRow _DataRow, DataRow _DataRow1)
        {
            _DataRow["cshipname"] = _DataRow1["cCoName"];
            _DataRow["cShip1"] = _DataRow1["cShip1"];
            _DataRow["cShip2"] = _DataRow1["cShip2"];
            _DataRow["cShipCity"] = _DataRow1["cShipCity"];
            _DataRow["cShipState"] = _DataRow1["cShipState"];
            _DataRow["cShipZip"] = _DataRow1["cShipZip"];
            _DataRow["cShipFax"] = _DataRow1["cShipFax"];
            _DataRow["cshipcontact"] = _DataRow1["cContact"];
            _DataRow["cShipBusPhone"] = _DataRow1["cPhoneNo"];
            _DataRow["Email"] = _DataRow1["Email"];
            _DataRow["PriceLevel"] = _DataRow1["PriceLevel"];
            _DataRow["Level2"] = _DataRow1["Level2"];
            _DataRow["Level3"] = _DataRow1["Level3"];
            _DataRow["ParentAccountRef"] = _DataRow1["ParentAccountRef"];
            _DataRow["TotalUnUsedCommison"] = _DataRow1["cBalAmt"];
            _DataRow["LABatch"] = _DataRow1["LABatch"];
        }

        /// <summary>
        /// Copies the same customer fields as SetCustomerAddress, but into a row that uses the
        /// customer's own column names. The differences are that Email lands in CBOEmail and
        /// cBalAmt in TotalUnUsedCommison. Both rows need every named column.
        /// </summary>
        public static void SetCustomerAddressS(DataRow _DataRow, DataRow _DataRow1)
        {
            _DataRow["cCoName"] = _DataRow1["cCoName"];
            _DataRow["cShip1"] = _DataRow1["cShip1"];
            _DataRow["cShip2"] = _DataRow1["cShip2"];
            _DataRow["cShipCity"] = _DataRow1["cShipCity"];
            _DataRow["cShipState"] = _DataRow1["cShipState"];
            _DataRow["cShipZip"] = _DataRow1["cShipZip"];
            _DataRow["cShipFax"] = _DataRow1["cShipFax"];
            _DataRow["cContact"] = _DataRow1["cContact"];
            _DataRow["cPhoneNo"] = _DataRow1["cPhoneNo"];
            _DataRow["CBOEmail"] = _DataRow1["Email"];
            _DataRow["PriceLevel"] = _DataRow1["PriceLevel"];
            _DataRow["Level2"] = _DataRow1["Level2"];
            _DataRow["Level3"] = _DataRow1["Level3"];
            _DataRow["ParentAccountRef"] = _DataRow1["ParentAccountRef"];
            _DataRow["TotalUnUsedCommison"] = _DataRow1["cBalAmt"];
            _DataRow["LABatch"] = _DataRow1["LABatch"];
        }
    }
}
