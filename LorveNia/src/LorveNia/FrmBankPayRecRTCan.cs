/*
 * Cancels a posted bank receipt or payment voucher. FrmMain.piFormNo picks the mode: 1 is a
 * receipt, 2 is a payment. The user types or double-clicks a document number. LoadDocument then
 * fills the typed Bank, BankDetail and GLTran tables that the controls are bound to.
 * SaveCancellation writes the reversal as one ODBC transaction on the shared
 * FrmMain.ConnectionStd, running Calculate, the ledger step, detail and header updates, account
 * reversal, the posted total and the party balance in that order. Every write step checks saveOk,
 * which HandleError clears after rolling back, so one failure stops the later writes and the
 * commit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
namespace LorveNia
{
   /// <summary>
   /// Summary description for FrmBankPayRecRTCan.
   /// </summary>
   public partial class FrmBankPayRecRTCan : LorveNia.MDIForm
   {
#pragma warning disable 1591

		/// <summary>
		/// Reads the mode from FrmMain.piFormNo while the form is being built, so the main form
		/// must set that value before it creates this form.
		/// </summary>
		public FrmBankPayRecRTCan()
		{

         // This call is required by the Windows Form Designer.
         InitializeComponent();

         formNo = FrmMain.piFormNo;

         toolTip = new ToolTip();

         // LoadLabel reads formNo to choose the caption of lblBatch, so it has to run after formNo
         // is assigned above.
         LoadLabel();

         this.BackColor = FrmMain.pcSkillColor;

         // The size the designer gave the form becomes the baseline that ControlsSizeSave,
         // ControlsSizeGet and SaveFormState scale against when the font changes.
         formWidth = this.Width;
         formHeight = this.Height;
         helpProvider.HelpNamespace = FrmMain.pszHelpFile;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
      protected override void Dispose(bool disposing)
      {
         // The three layout snapshot streams belong to this form and are released only on a
         // disposing call.
         if (disposing)
         {
            mainLayout.Dispose();
            bankLayout.Dispose();
            bankDetailLayout.Dispose();
            if (components != null)
               components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Sets up everything the form needs, and the order matters. The MiscTable rows must exist
      /// before the lists are filled. sourceCode and documentType must be set before
      /// PrepareCommands builds SQL from them. isLoading stays true to the end so SetTypeList
      /// ignores the combo events raised while data sources are bound.
      /// </summary>
      private void FrmBankPayRecRTCan_Load(object sender, System.EventArgs e)
		{
         FrmMain.SetGridViewFont(detailGridView);
         FrmMain.SetGridViewFont(searchGridView);
         FrmMain.SetGridViewFont(bankGridView);
         FrmMain.SetGridViewFont(bankDetailGridView);
         detailView.AllowNew = false;

         cmdGeneral.Connection = FrmMain.ConnectionStd;
         cmdGeneral2.Connection = FrmMain.ConnectionStd;
         cmdLoadHeader.Connection = FrmMain.ConnectionStd;
         #region Load Misc table
         // Everything FillMiscList reads comes from this table through miscView. If the load
         // fails, the error is swallowed and each list holds only its fixed leading entries.
         cmdGeneral.CommandText = @"Select * From MiscTable";
         if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            FrmMain.ConnectionStd.Open();
         try
         {
            commonData.MiscTable.Load(cmdGeneral.ExecuteReader());
         }
         catch
         {
         }
         #endregion

         // Each call appends to its own list. The three batch status lists are filled separately
         // from the same type, so each gets its own entry objects.
         FillMiscList("System.ftCurrency", currencyTypes);
         FillMiscList("System.ftBankingType", bankingTypes);
         FillMiscList("Payment.Voucher.StatusType", statusTypes);
         FillMiscList("Payment.Voucher.VAT.Group", vatGroups);
         FillMiscList("Batch.StatusType", batchStatus);
         FillMiscList("Batch.StatusType", batchStatus2);
         FillMiscList("Batch.StatusType", batchStatus3);
         FillMiscList("Banking.UOB.Format", uobFormats);


         // If MiscTable has no rows of a type, a single "none" entry is added so the combo still
         // has something to show.
         if (bankingTypes.Count == 0)
         {
            //No type
            bankingTypes.Add(new MiscTable(string.Empty, FrmMain.GetWord("xNone")));
         }
         if (vatGroups.Count == 0)
         {
            //No type
            vatGroups.Add(new MiscTable(string.Empty, FrmMain.GetWord("xNone")));
         }
         // The order of this fixed list matters. SetTypeList treats index 2 and index 3 as
         // special, and LoadDocument selects index Location - 1, so a Location of 3 selects the
         // third entry here.
         currencies.Add(new MiscTable("ALL", FrmMain.GetWord("zAll")));
         currencies.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord("Baht")));
         currencies.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord("Euro")));
         currencies.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord("Pound")));
         currencies.Add(new MiscTable(bv.axad(18222), FrmMain.GetWord("Yen")));
         currencies.Add(new MiscTable(bv.axad(71484), FrmMain.GetWord("Dollar")));
         currencies.Add(new MiscTable(bv.axad(18220), FrmMain.GetWord("Others")));

         // The same currencies list is the data source of both the grid lookup and cboCurrency.
         cboStatus.DataSource = batchStatus;
         accountLookUp.DataSource = currencies;
         cboCurrency.DataSource = currencies;
         systemPanel.BringToFront();
         string pszSql;
         string pszSqlGLCtrl;
         string cns;
         // For any formNo other than 1 or 2, isReceipt keeps its default of true, and sourceCode
         // and documentType stay null.
         switch (this.formNo)
         {
         case 1:
            //cnt
            isReceipt = true;
            sourceCode = "BankCrv";
            documentType = bv.axad(759273);
            lblCustomer.Text = FrmMain.GetWord("zCash");
            lblExcAmount.Text = FrmMain.GetWord("zRe");
            lblAccount.Text = FrmMain.GetWord("Receipt");
            lblConfirmedBy.Text = lblAccount.Text;
            helpProvider.SetHelpKeyword(this, bv.axad(759276));
            break;
         case 2:
            //cpt
            isReceipt = false;
            sourceCode = "BankCpv";
            documentType = bv.axad(64404);
            lblCustomer.Text = FrmMain.GetWord("Vend");
            lblExcAmount.Text = FrmMain.GetWord("zPa");
            lblAccount.Text = FrmMain.GetWord("xPayment");
            lblConfirmedBy.Text = lblAccount.Text;
            helpProvider.SetHelpKeyword(this, bv.axad(759198));
            break;
         }

         //Load Lookup Customer and Account
         pszSql = "";
         pszSqlGLCtrl = "";
         // pszSql feeds TaxTable and pszSqlGLCtrl feeds Customer below, and the query chosen
         // depends on whether this is a receipt.
         if (isReceipt)
         {
            pszSql = "Selective 09";
            pszSqlGLCtrl = "Selective 06";
         }
         else
         {
            pszSql = "Selective 10";
            pszSqlGLCtrl = "Selective 05";
         }
         //Load Currency, Vat
         PrepareCommands();
         PrepareBalanceCommands();

         cns = "";
         // The query that loads AccInformation is chosen by database kind and by whether the
         // interface language is EN-US.
         if (FrmMain.piDatabase == 4)
         {
            //Pervasive
            if (FrmMain.psLanguage == "EN-US")
            {
               cns = "Selective 62";
            }
            else
            {
               cns = "Selective 61";
            }
         }
         else
         {
            //SQLServer
            if (FrmMain.psLanguage == "EN-US")
            {
               cns = "Selective 58";
            }
            else
            {
               cns = "Selective 59";
            }
         }

         // The header query is concatenated from fragments plus sourceCode, documentType and
         // FrmMain.pszFalse. Its single positional parameter receives the document number in
         // LoadDocument.
         cmdLoadHeader.CommandText = bv.axad(759177) + FrmMain.pszFalse + bv.axad(590413) + sourceCode +
            bv.axad(590450) + documentType + bv.axad(590435) + FrmMain.pszFalse +
            bv.axad(538111) + FrmMain.pszFalse + bv.axad(590353);

         cmdLoadHeader.Parameters.Add("yOrder", OdbcType.NVarChar, 15);
         // The search range starts at the beginning of the "PD" period and ends at the end of the
         // "PM" period, as GetPeriodSE computes them.
         GetPeriodSE utmp = new GetPeriodSE();
         utmp.Process("PD");
         dtpFrom.Value = utmp.StartDate;
         utmp.Process("PM");
         dtpTo.Value = utmp.EndDate;


         dtpPosting.Value = FrmMain.pdDate;
         dtpConfirmation.Value = FrmMain.pdDate;
         dtpRemittance.Value = FrmMain.pdDate;


		   // All three lookup loads share one connection, so each reader is closed before
		   // cmdGeneral executes the next query.
		   if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            FrmMain.ConnectionStd.Open();
         cmdGeneral.CommandText = cns;
         reader = cmdGeneral.ExecuteReader();
         try
         {
            accountData.AccInformation.Load(reader);
         }
         catch
         {
         }
         reader.Close();

         cmdGeneral.CommandText = pszSql;
         reader = cmdGeneral.ExecuteReader();
         try
         {
            commonData.TaxTable.Load(reader);
         }
         catch
         {
         }
         reader.Close();

         cmdGeneral.CommandText = pszSqlGLCtrl;
         reader = cmdGeneral.ExecuteReader();
         try
         {
            commonData.Customer.Load(reader);
         }
         catch
         {
         }
         reader.Close();
         commonData.Customer.DefaultView.Sort = "Code";
         taxView.Sort = "Description";

         // Builds the tax combo entries in Description order. zeroRateIndex ends up as the last
         // row whose fJobRate is 0; with rates 7, 0, 0 it becomes 2.
         double dcRate = 0;
         for (int iLoop = 0; iLoop < taxView.Count; iLoop++)
         {
            taxGroups.Add(new MiscTable((string)(taxView[iLoop]["yVat"]), (string)(taxView[iLoop]["Description"])));
            dcRate = double.Parse(taxView[iLoop]["fJobRate"].ToString());
            if (dcRate == 0)
               zeroRateIndex = iLoop;

         }
         // The tax combo starts with no selection. A tax group is chosen only when LoadDocument
         // finds it by its exact text.
         cboTaxGroup.DataSource = taxGroups;
         cboTaxGroup.SelectedIndex = -1;
         // After the combo entries are built, taxView is re-sorted by yVat. Calculate later
         // indexes taxView by the combo's SelectedIndex.
         taxView.Sort = "yVat";

         FrmMain.ConnectionStd.Close();


         // Message texts and combo defaults are read once here and kept in fields for SetTypeList
         // and the save path.
         msgConfirmation = FrmMain.GetControl("Confirmation");
         msgAmount = FrmMain.GetControl("Amount");
         msgAutoPrint = FrmMain.GetControl("Auto Print");
         statusTypeDefault = FrmMain.GetControl("Payment.Voucher.StatusType");
         bankingTypeDefault = FrmMain.GetControl("System.ftBankingType");
         vatGroupDefault = FrmMain.GetControl("Payment.Voucher.VAT.Group");
         msgDescriptionLength = FrmMain.GetControl("Description(Large.than.30");
         currencyDefault = FrmMain.GetControl("System.ftCurrency");
         msgIssuedDate = FrmMain.GetControl("Issued.Date");
         msgDetailsChanged = FrmMain.GetControl("Details.have.changed");
         msgNotBalanced = FrmMain.GetControl("Credit.total.and.Debit.total.is.not.equal");
         msgStatus = FrmMain.GetControl("Status");
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
         originalBackColor = this.BackColor;
         // All toolbar actions start disabled. TabControl_Click and SetEditMode enable Save and
         // Restore once a document is being edited.
         toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAll;
         RefreshToolbar(toolbarState);
         FormatTotals();

         // Resizing re-runs the Shown handler, so control sizing and combo text selection are
         // reapplied after every size change.
         this.SizeChanged += new System.EventHandler(this.FrmBankPayRecRTCan_Shown);


         // SaveOrRestoreLayout(false) first snapshots the designer layouts for Reset Layout and
         // then applies any layout saved in the registry.
         general.GetFormState(this);

         SaveOrRestoreLayout(false);
         if(FrmMain.pbIsMaximized)
            FrmBankPayRecRTCan_Shown(this, new System.EventArgs());

         // The same flag also decides whether SaveCancellation checks accounts and runs the GL
         // step.
         if (FrmMain.pbIsUpdateAC == false)
             DisableAccountFields();

         // Cleared last. Binding cboCurrency's data source earlier raises SelectedIndexChanged,
         // and SetTypeList must ignore that event.
         isLoading = false;
		}
      /// <summary>
      /// Used only when account updating is off. These fields show account values but cannot be
      /// changed in that mode.
      /// </summary>
      private void DisableAccountFields()
      {
          cboType.Enabled = false;
          txtAltAmount.Enabled = false;
          txtHomeAmount.Enabled = false;
          txtExcAmount.Enabled = false;
          txtAccount.Enabled = false;
      }

      #region Language Support

      /// <summary>
      /// Translates captions through FrmMain.GetWord. Many grid captions copy label text, so the
      /// labels are set first; for example, colNo copies lblDocTotal and colLastModified copies
      /// lblBatch.
      /// </summary>
      public void LoadLabel()
      {
          systemTab.Text = FrmMain.GetWord("System");
          searchTab.Text = FrmMain.GetWord("Search");
          lblFrom.Text = FrmMain.GetWord("zBusiness");
          lblTo.Text = FrmMain.GetWord("SalesDate");
          lblConfirmationDate.Text = FrmMain.GetWord(bv.axad(47366));
          lblDocNo.Text = FrmMain.GetWord("DocumentNo");
          lblPostingDate.Text = FrmMain.GetWord("PostingDate");
          lblCurrency.Text = FrmMain.GetWord("Currency");
          lblRemark.Text = FrmMain.GetWord("Remark");
          lblDocTotal.Text = FrmMain.GetWord("DocTotal");
          lblDescription.Text = FrmMain.GetWord("Description");
          lblTotalPayment.Text = FrmMain.GetWord("xTotalPayment");

          lblAmount.Text = FrmMain.GetWord("Amount");
          lblWithholding.Text = FrmMain.GetWord("yWithholding");
          lblLastModifiedUser.Text = FrmMain.GetWord("LastModifiedUserID");
          // The home amount label shows the withholding caption, not a caption of its own.
          lblHomeAmount.Text = lblWithholding.Text;
          lblConfirmation.Text = FrmMain.GetWord("Confirmation");
          // In payment mode (formNo 2) the batch label gets a different caption, and
          // colLastModified copies it at the end of this method.
          if (this.formNo == 2)
             lblBatch.Text = FrmMain.GetWord("SecondRemark");
          else
             lblBatch.Text = FrmMain.GetWord("zBatch");

          colDetailNo.Caption = lblDocTotal.Text;
          colDetailAccount.Caption = FrmMain.GetWord("Account");
          colDetailTotal.Caption = FrmMain.GetWord("xTotal");
          colDetailAmount.Caption = FrmMain.GetWord("Amount");

          colType.Caption = lblDocNo.Text;
          colDate.Caption = lblPostingDate.Text;
          colNo.Caption = lblDocTotal.Text;
          colAccount.Caption = FrmMain.GetWord("Confirmation");
          colAmount.Caption = colDetailAmount.Caption;
          colWithholding.Caption = FrmMain.GetWord("zWithholding");
          colDescription.Caption = lblDescription.Text;
          colRate.Caption = lblTotalPayment.Text;
          colVatGroup.Caption = lblCurrency.Text;
          colVat.Caption = FrmMain.GetWord("yVAT");
          colLastModified.Caption = lblBatch.Text;

          colBankNo.Caption = lblDocTotal.Text;
          colBankCode.Caption = colDetailAccount.Caption;
          colBankPayment.Caption = colDetailAmount.Caption;
          colBankAmount.Caption = FrmMain.GetWord("zFunds");

          colBankDetailNo.Caption = FrmMain.GetWord("Row");
          colBankDetailRefNo.Caption = FrmMain.GetWord("Document.No");
          colBankDetailWithdraw.Caption = FrmMain.GetWord("zBefore");
          colBankDetailAmount.Caption = FrmMain.GetWord("zAfter");

          // After a font change, control sizes are saved against the baseline width and height
          // recorded in the constructor.
          if (FrmMain.pbFontChange)
              general.ControlsSizeSave(this, formWidth, formHeight);
      }
      #endregion

      /// <summary>
      /// Both Activated and Enter are wired here, so returning to the form redraws the toolbar for
      /// the selected tab.
      /// </summary>
      private void FrmBankPayRecRTCan_Activated(Object sender, System.EventArgs e)
      {
         TabControl_Click(sender, e);
      }

      /// <summary>
      /// Binds every command to the shared connection and sets its SQL and parameters. ODBC binds
      /// '?' placeholders by position, so each parameter list must be added in placeholder order.
      /// The names only serve for lookup in the Parameters collection.
      /// </summary>
      private void PrepareCommands()
      {
         cmdGeneral3.Connection = FrmMain.ConnectionStd;
         cmdUpdateHeader.Connection = FrmMain.ConnectionStd;
         cmdUpdateDetail.Connection = FrmMain.ConnectionStd;

         cmdInsertGLTran.Connection = FrmMain.ConnectionStd;
         cmdGeneral4.Connection = FrmMain.ConnectionStd;
         cmdGeneral5.Connection = FrmMain.ConnectionStd;
         cmdLoadDetail.Connection = FrmMain.ConnectionStd;
         cmdUpdateDocument.Connection = FrmMain.ConnectionStd;
         cmdGeneral8.Connection = FrmMain.ConnectionStd;
         cmdSearchDetail.Connection = FrmMain.ConnectionStd;
         cmdSearchAccount.Connection = FrmMain.ConnectionStd;
         cmdSearchHeader.Connection = FrmMain.ConnectionStd;
         cmdReverseDetail.Connection = FrmMain.ConnectionStd;
         cmdReverseAccount.Connection = FrmMain.ConnectionStd;
         cmdLoadGLReceipt.Connection = FrmMain.ConnectionStd;
         cmdLoadGLPayment.Connection = FrmMain.ConnectionStd;
         cmdReverseGL.Connection = FrmMain.ConnectionStd;

         // Reads receipt detail rows for one Customer value whose RefDate lies in a half-open
         // window, leaving out rows of Type 'CC'. The parameter named yOrder fills the Customer
         // placeholder.
         cmdLoadGLReceipt.CommandText = "Select Customer, RefDate, RefNo, Type, Code, imSub1, yWithholding, Remark, fRate, Confirmation, yVat, yType, LastModified "
             + " From BankRDetail" +
             " Where Customer = ? And RefDate >= ? And RefDate < ? and Type <> 'CC' " +
             "Order By xBankDetailIN";
         cmdLoadGLReceipt.Parameters.Add("yOrder", OdbcType.NVarChar, 15); 
         cmdLoadGLReceipt.Parameters.Add("RefDate", OdbcType.DateTime);
         cmdLoadGLReceipt.Parameters.Add("RefDate1", OdbcType.DateTime);

         // The payment counterpart reads BankPDetail with the same filter. LoadDocument uses it
         // only when the receipt query returned no rows.
         cmdLoadGLPayment.CommandText = "Select Customer, RefDate, DocNo, Type, Code, imSub1, yWithholding, Remark, fRate, Confirmation, yVat, yType, LastModified"
             + " From BankPDetail" +
             " Where Customer = ? And RefDate >= ? And RefDate < ? and Type <> 'CC' " +
             "Order By xBankDetailIN ";
         cmdLoadGLPayment.Parameters.Add("yOrder", OdbcType.NVarChar, 15);
         cmdLoadGLPayment.Parameters.Add("RefDate", OdbcType.DateTime);
         cmdLoadGLPayment.Parameters.Add("RefDate1", OdbcType.DateTime);

         // Thirteen parameters in placeholder order. InsertGLTran fills them from each GLTran row
         // for a payment ledger.
         cmdInsertGLTran.CommandText = bv.axad(590470);
         cmdInsertGLTran.Parameters.Add("Source", OdbcType.NVarChar, 10);
         cmdInsertGLTran.Parameters.Add("Process", OdbcType.NVarChar, 2);
         cmdInsertGLTran.Parameters.Add("yDate", OdbcType.DateTime);
         cmdInsertGLTran.Parameters.Add("Account", OdbcType.NVarChar, 15);
         cmdInsertGLTran.Parameters.Add("Description", OdbcType.NVarChar, 100);
         cmdInsertGLTran.Parameters.Add("xBankRefIN", OdbcType.NVarChar, 200);
         cmdInsertGLTran.Parameters.Add("Debit", OdbcType.Double);
         cmdInsertGLTran.Parameters.Add("Credit", OdbcType.Double);
         cmdInsertGLTran.Parameters.Add("Employee_ID", OdbcType.NVarChar, 15);
         cmdInsertGLTran.Parameters.Add("Link", OdbcType.NVarChar);
         cmdInsertGLTran.Parameters.Add("LinkType", OdbcType.NVarChar);
         cmdInsertGLTran.Parameters.Add("OrderSet", OdbcType.NVarChar);
         cmdInsertGLTran.Parameters.Add("LastModified", OdbcType.DateTime);

         // The document number is bound once and documentType twice, one for each of the two Type
         // placeholders.
         cmdLoadDetail.CommandText = bv.axad(593401);
         cmdLoadDetail.Parameters.Add("yOrder", OdbcType.NVarChar, 15);
         cmdLoadDetail.Parameters.Add("Type", OdbcType.NVarChar, 2);
         cmdLoadDetail.Parameters.Add("Type1", OdbcType.NVarChar, 2);

         // cmdReverseDetail and cmdReverseAccount below get the same command text and the same
         // single yIndex parameter.
         cmdReverseDetail.CommandText = bv.axad(603179);
         cmdReverseDetail.Parameters.Add("yIndex", OdbcType.Int);

         cmdUpdateDocument.CommandText = bv.axad(593112) + FrmMain.pszFalse + bv.axad(593864);
         cmdUpdateDocument.Parameters.Add("DocNo", OdbcType.NVarChar, 12);
         cmdUpdateDocument.Parameters.Add("Completed", OdbcType.NVarChar, 2);


         // The search lists GLTran rows with from <= yDate < to. LoadSearch sets "to" to the day
         // after the chosen end date, so the end day is included.
         cmdSearchDetail.CommandText = "Select " + FrmMain.pszFalse + " as DocumentTemplate, Source,Process, " +
             FrmMain.pszFalse + " ,Description,Debit,Credit, EmployeeLevel, Business,Employee_ID,LinkType,OrderSet"
             + " from GLTran Where yDate >= ?  and yDate < ? " +
             "Order By Account";
         cmdSearchDetail.Parameters.Add("yDateFrom", OdbcType.DateTime);
         cmdSearchDetail.Parameters.Add("yDateTo", OdbcType.DateTime);

         // The search header SQL embeds sourceCode and documentType, so this method must run after
         // the mode switch in the Load handler.
         cmdSearchHeader.CommandText = bv.axad(758129) + sourceCode + bv.axad(590450) + documentType +
             bv.axad(590435) + FrmMain.pszFalse + bv.axad(757806) + FrmMain.pszFalse +
             bv.axad(538111) + FrmMain.pszFalse + bv.axad(533303);
         cmdSearchHeader.Parameters.Add("yDateFrom", OdbcType.DateTime);
         cmdSearchHeader.Parameters.Add("yDateTo", OdbcType.DateTime);

         cmdSearchAccount.CommandText = bv.axad(757971) + FrmMain.pszFalse + bv.axad(41229) +
             FrmMain.pszFalse + bv.axad(533455);
         cmdSearchAccount.Parameters.Add("yDateFrom", OdbcType.DateTime);
         cmdSearchAccount.Parameters.Add("yDateTo", OdbcType.DateTime);


         // UpdateDetails binds the new amount, the save timestamp and the row key, in this order.
         cmdUpdateDetail.CommandText = bv.axad(758558);
         cmdUpdateDetail.Parameters.Add("fAmount", OdbcType.Double);
         cmdUpdateDetail.Parameters.Add("LastModified", OdbcType.DateTime);
         cmdUpdateDetail.Parameters.Add("yIndex", OdbcType.Int);

         // UpdateHeader always sets Confirmation to true for the current header row.
         cmdUpdateHeader.CommandText = bv.axad(603255);
         cmdUpdateHeader.Parameters.Add("Confirmation", OdbcType.Bit);
         cmdUpdateHeader.Parameters.Add("LastModified", OdbcType.DateTime);
         cmdUpdateHeader.Parameters.Add("yIndex", OdbcType.Int);

         cmdReverseAccount.CommandText = bv.axad(603179);
         cmdReverseAccount.Parameters.Add("yIndex", OdbcType.Int);

         cmdReverseGL.CommandText = bv.axad(563219);
         cmdReverseGL.Parameters.Add("yIndex", OdbcType.Int);
      }

      /// <summary>
      /// Prepares the total and balance commands. The total command's text depends on isReceipt.
      /// Customer balance rows use the Banking and BankDetail ledger commands, and vendor balance
      /// rows use the Balance commands.
      /// </summary>
      private void PrepareBalanceCommands()
      {
         cmdPostTotal.Connection = FrmMain.ConnectionStd;
         if (isReceipt)
            cmdPostTotal.CommandText = bv.axad(758733);
         else
            cmdPostTotal.CommandText = bv.axad(758688);
         cmdPostTotal.Parameters.Add("Source", OdbcType.NVarChar, 10);
         cmdPostTotal.Parameters.Add("Amount", OdbcType.Double);
         cmdPostTotal.Parameters.Add("LastModified", OdbcType.DateTime);
         cmdPostTotal.Parameters.Add("Customer", OdbcType.NVarChar, 13);

         cmdInsertBalance.Connection = FrmMain.ConnectionStd;
         cmdUpdateBalance.Connection = FrmMain.ConnectionStd;
         cmdSelectBalance.Connection = FrmMain.ConnectionStd;
         cmdCountBalance.Connection = FrmMain.ConnectionStd;

         cmdSelectBalance.CommandText = bv.axad(603910);
         cmdSelectBalance.Parameters.Add("Customer", OdbcType.NVarChar, 20);

         cmdCountBalance.CommandText = bv.axad(604118);
         cmdCountBalance.Parameters.Add("Customer", OdbcType.NVarChar, 20);
         cmdCountBalance.Parameters.Add("LastModified", OdbcType.DateTime);

         cmdInsertBalance.CommandText = bv.axad(604040);
         cmdInsertBalance.Parameters.Add("Customer", OdbcType.NVarChar, 20);
         cmdInsertBalance.Parameters.Add("Amount", OdbcType.Double);
         cmdInsertBalance.Parameters.Add("LastModified", OdbcType.DateTime);

         cmdUpdateBalance.CommandText = bv.axad(603717);
         cmdUpdateBalance.Parameters.Add("Amount", OdbcType.Double);
         cmdUpdateBalance.Parameters.Add("LastModified", OdbcType.DateTime);
         cmdUpdateBalance.Parameters.Add("Customer", OdbcType.NVarChar, 20);
         // The second date parameter is the match value in the WHERE clause, while the first is
         // the new LastModified value being written.
         cmdUpdateBalance.Parameters.Add("LastModified1", OdbcType.DateTime, 0);

         cmdInsertLedger.Connection = FrmMain.ConnectionStd;
         cmdUpdateLedger.Connection = FrmMain.ConnectionStd;
         cmdSelectLedger.Connection = FrmMain.ConnectionStd;
         cmdCountLedger.Connection = FrmMain.ConnectionStd;

         // PostCustomerBalance reads a "LineAmt" column from this query's reader to get the amount
         // it writes.
         cmdSelectLedger.CommandText = "Select Count(*) from Banking Where BatchNo = ?";
         cmdSelectLedger.Parameters.Add("Customer", OdbcType.NVarChar, 20);

         // Returns the latest LastModified after a given day for one BatchNo. PostCustomerBalance
         // treats a non-null result as "a row already exists".
         cmdCountLedger.CommandText = "Select Max(LastModified) from Banking Where BatchNo = ?"
             + " and LastModified > ?";
         cmdCountLedger.Parameters.Add("Customer", OdbcType.NVarChar, 20);
         cmdCountLedger.Parameters.Add("LastModified", OdbcType.DateTime);

         cmdInsertLedger.CommandText = bv.axad(602460);
         cmdInsertLedger.Parameters.Add("Customer", OdbcType.NVarChar, 20);
         cmdInsertLedger.Parameters.Add("Amount", OdbcType.Double);
         cmdInsertLedger.Parameters.Add("LastModified", OdbcType.DateTime);

         // Updates only rows whose LastModified equals the value passed as LastModified1, which
         // PostCustomerBalance sets to the same day it writes.
         cmdUpdateLedger.CommandText = "Update BankDetail"
             + " Set Change = ?, LastModified = ?"
             + " Where BatchNo = ? and LastModified = ?";
         cmdUpdateLedger.Parameters.Add("Amount", OdbcType.Double);
         cmdUpdateLedger.Parameters.Add("LastModified", OdbcType.DateTime);
         cmdUpdateLedger.Parameters.Add("Customer", OdbcType.NVarChar, 20);
         cmdUpdateLedger.Parameters.Add("LastModified1", OdbcType.DateTime, 0);
      }
      /// <summary>
      /// Does something only while isUpdating is true and detail rows are bound. An unsaved new or
      /// edited document prompts the user: No discards it, and any other answer saves the
      /// cancellation. An unedited document is simply cleared. isEdited is reset in every case.
      /// </summary>
      private void ConfirmPendingChanges()
      {
         if (isUpdating)
         {
            if (this.BindingContext[detailView].Count != 0)
            {
               if (isNew || isEdited)
               {
                  answer = general.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                  if (answer == DialogResult.No)
                  {
                     //user cancel modified
                     ClearDocument();
                  }
                  else
                  {
                     SaveCancellation();
                  }
               }
               else
               {
                  ClearDocument();
               }
            }
         }
         isEdited = false;
      }
      private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state)
      {
         general.RefreshColor(this, state, "");
      }
      /// <summary>
      /// Assigning AliceBlue and then the old color raises the parent's BackColorChanged twice and
      /// leaves its color unchanged. If the parent is already AliceBlue, the first assignment
      /// raises no event.
      /// </summary>
      private void RefreshParentColor()
      {
         System.Drawing.Color oldcolor = this.ParentForm.BackColor;
         this.ParentForm.BackColor    = Color.AliceBlue;
         this.ParentForm.BackColor = oldcolor;
      }
      /// <summary>
      /// Saves the form state and the grid layouts, resolves any pending document, tells the main
      /// form which menu to refresh, and then disposes the form inside its own Closing handler.
      /// </summary>
      private void FrmBankPayRecRTCan_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
      {
         general.SaveFormState(this, formWidth, formHeight);
         bool saveLayout = true;

         #region Close Form Procedure

         SaveOrRestoreLayout(saveLayout);
         ConfirmPendingChanges();

         FrmMain.pbMenu = true;
         // Mode 1 sends one menu-refresh code and every other mode sends the other.
         if (this.formNo == 1)
         {
            FrmMain.pMenuRefresh =  LorveNiaEnum.MenuRefresh.FunctionBankCanRT;

         }
         else
         {
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankCanRRT;
         }
         FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

         RefreshParentColor();
         #endregion
         base.Dispose();
      }


      /// <summary>
      /// With save set, writes the three grid layouts to registry keys made of "LayOut", the form
      /// text and the view name, for example "LayOutCancel: Payment VouchersearchGridView".
      /// Otherwise it first snapshots the current layouts into memory streams, rewinding before and
      /// after each write so ResetLayout_Click reads from the start, and only then applies the
      /// registry layouts. The snapshot must come first so the streams hold the designer layout.
      /// </summary>
      private void SaveOrRestoreLayout(bool save)
      {
          #region Show the Column List
          if (save)
          {
              searchGridView.SaveLayoutToRegistry("LayOut" + this.Text + searchGridView.Name);
              bankGridView.SaveLayoutToRegistry("LayOut" + this.Text + bankGridView.Name);
              bankDetailGridView.SaveLayoutToRegistry("LayOut" + this.Text + bankDetailGridView.Name);
          }
          else
          {
                mainLayout.Seek(0, System.IO.SeekOrigin.Begin);
                searchGridView.SaveLayoutToStream(mainLayout);
                mainLayout.Seek(0, System.IO.SeekOrigin.Begin);

                bankLayout.Seek(0, System.IO.SeekOrigin.Begin);
                bankGridView.SaveLayoutToStream(bankLayout);
                bankLayout.Seek(0, System.IO.SeekOrigin.Begin);

                bankDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);
                bankDetailGridView.SaveLayoutToStream(bankDetailLayout);
                bankDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);

              searchGridView.RestoreLayoutFromRegistry("LayOut" + this.Text + searchGridView.Name);
              bankGridView.RestoreLayoutFromRegistry("LayOut" + this.Text + bankGridView.Name);
              bankDetailGridView.RestoreLayoutFromRegistry("LayOut" + this.Text + bankDetailGridView.Name);
          }
          #endregion
      }

        /// <summary>
        /// Adds "Reset Layout" only to the group-panel context menu and leaves every other grid
        /// menu as it is.
        /// </summary>
        private void SearchGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group) return;

            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;

            DevExpress.Utils.Menu.DXMenuItem menuItem = new DevExpress.Utils.Menu.DXMenuItem("Reset Layout", new System.EventHandler(this.ResetLayout_Click));

            menuItem.Tag = e.Menu;

            menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Rewinds each snapshot stream before and after reading it, so the reset can be repeated
        /// any number of times.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

            object menu = item.Tag;

            mainLayout.Seek(0, System.IO.SeekOrigin.Begin);
            searchGridView.RestoreLayoutFromStream(mainLayout);
            mainLayout.Seek(0, System.IO.SeekOrigin.Begin);

            bankLayout.Seek(0, System.IO.SeekOrigin.Begin);
            bankGridView.RestoreLayoutFromStream(bankLayout);
            bankLayout.Seek(0, System.IO.SeekOrigin.Begin);

            bankDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);
            bankDetailGridView.RestoreLayoutFromStream(bankDetailLayout);
            bankDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);

        }


        /// <summary>
        /// Loads one document in several stages: the header, the type list and dates, the detail
        /// rows, and the GL rows for the issue day. Read errors are swallowed, so a failed query
        /// looks like missing data. FindDocument reports an empty header as a missing code. If any
        /// GL rows are found, the form enters edit mode.
        /// </summary>
        private void LoadDocument(string pszID)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            cmdLoadHeader.Parameters["yOrder"].Value = pszID;
            //Load header information screen
            try
            {
                // The header table is emptied first so the binding holds only this document's
                // rows.
                commonData.Bank.Clear();
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                commonData.Bank.Load(cmdLoadHeader.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();


            // The binding position is -1 when no header row loaded, and every header-dependent
            // step below is then skipped.
            int CurrRow = this.BindingContext[headerView].Position;
            //Load header information
            if (CurrRow != -1)
            {
              // Stored for SetTypeList, where a non-empty group overrides the default type
              // selection.
              customerGroup = headerView[CurrRow]["CustomerGroup"].ToString().Trim();

              // A missing or non-numeric Location leaves 0, which selects index -1 (nothing).
              // Location 3 selects index 2, which is the status-type case in SetTypeList.
              int iVatLocation = 0;
              try
              {
                  iVatLocation = int.Parse(headerView[CurrRow]["Location"].ToString());
              }
              catch
              {
              }
                // Resetting to -1 first makes SelectedIndexChanged fire even when the target index
                // equals the current one.
                cboCurrency.SelectedIndex = -1;
                cboCurrency.SelectedIndex = iVatLocation - 1;

        // Called directly as well, because the index change may not raise the event, and
        // customerGroup has just been updated.
        SetTypeList();                   //set remark at remark field


                try
                {
                    // If either date is null or not a DateTime, the cast throws and both pickers
                    // keep their earlier values.
                    dtpPosting.Value = (System.DateTime)headerView[CurrRow]["yIssued"];
                    dtpRemittance.Value = (System.DateTime)headerView[CurrRow]["imRemittance"];
                }
                catch
                {
                }
              String pszTaxGroup;
              //load detail for tax group
              pszTaxGroup = headerView[CurrRow]["yVat"].ToString().Trim();
                try
                {
                    cboTaxGroup.SelectedIndex = cboTaxGroup.FindStringExact(pszTaxGroup, 0);
                }
                catch
                {
                }
                // Shows the form title, the document number and the header's WhseCode joined with
                // slashes.
                txtLastModified.Text = this.Text + "/" + txtDocNo.Text + "/" + headerView[CurrRow]["WhseCode"].ToString().Trim();

                bool bChq = false;
                #region Check Have Username Clear Confirm this Document
                try
                {
                    // A true imChequeAmt only raises a warning. Loading and a later cancellation
                    // still go ahead.
                    bChq = (bool)headerView[CurrRow]["imChequeAmt"];
                }
                catch
                {
                }
                if (bChq)             //Security Check
                {
                    general.SendMessageBox(LorveNiaEnum.ErrorMessage.Check_was_cleared);
                }
                #endregion

                #region Load Subsidiary Ledger
                try
                {
                    commonData.BankDetail.Clear();
                }
                catch
                {
                }
                // The document number and documentType filter the detail rows. The same type value
                // fills both Type placeholders.
                cmdLoadDetail.Parameters["yOrder"].Value = pszID;
                cmdLoadDetail.Parameters["Type"].Value = documentType;
                cmdLoadDetail.Parameters["Type1"].Value = documentType;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                try
                {
                    commonData.BankDetail.Load(cmdLoadDetail.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
                #endregion

                //Load detail information
                try
                {
                    commonData.BankDetail1.Clear();
                }
                catch
                {
                }
                // Calculate may clamp amounts or write zeros into null cells. AcceptChanges then
                // marks the loaded rows unchanged, and the rows are ordered by yIndex.
                int iDetailRow = this.BindingContext[detailView].Count;

                if (iDetailRow > 0)
                {
                    Calculate();
                    detailView.Table.AcceptChanges();
                    detailView.Sort = "yIndex";
                }
            }

            FormatTotals();
            //Show Log

            if (headerView.Count > 0)
            {
                String pszDocNo;
                // If yIssued cannot be read, the current time is used instead. For an issue time T
                // the window runs from T up to T plus one day.
                DateTime stmp = DateTime.Now;
                pszDocNo = pszID;
                try
                {
                    stmp = (DateTime)headerView[CurrRow]["yIssued"];
                }
                catch
                {
                }
                cmdLoadGLReceipt.Parameters["yOrder"].Value = pszDocNo;
                cmdLoadGLReceipt.Parameters["RefDate"].Value = stmp;
                cmdLoadGLReceipt.Parameters["RefDate1"].Value = stmp.AddDays(1);
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                try
                {
                    // GLTran is not cleared here. SaveCancellation clears it after each save, and
                    // ClearDocument does not touch it.
                    accountData.GLTran.Load(cmdLoadGLReceipt.ExecuteReader());
                }
                catch
                {
                }
                // Starts as true. It becomes false only when the receipt query found nothing and
                // the payment query then loaded without throwing; this flag later chooses between
                // reversing and inserting GL rows.
                isReceiptLedger = true;
                #region Process if GLTran no data
                if (glTranView.Count == 0)      //Have't Account
                {
                    cmdLoadGLPayment.Parameters["yOrder"].Value = pszDocNo;
                    cmdLoadGLPayment.Parameters["RefDate"].Value = stmp;
                    cmdLoadGLPayment.Parameters["RefDate1"].Value = stmp.AddDays(1);
                    try
                    {
                        accountData.GLTran.Load(cmdLoadGLPayment.ExecuteReader());
                        isReceiptLedger = false;       //Paysale
                    }
                    catch
                    {
                    }
                }
                #endregion
            }
            FrmMain.ConnectionStd.Close();

            #region Message Box no Debit and Credit
            if (glTranView.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Show Details Not Complete", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Rows loaded from the payment detail get their sides swapped before editing, so
                // InsertGLTran writes them as the reversing entries.
                if (!isReceiptLedger)
                    SwapGLTranSides();
                SetEditMode();
            }
            #endregion
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Swaps Debit and Credit in every GLTran row and gives every row the first row's
        /// xINTERNALID plus a fixed suffix. A row with Debit 100 and Credit 0 ends with Debit 0 and
        /// Credit 100. Missing or non-double values count as 0.
        /// </summary>
        private void SwapGLTranSides()
        {
            // Reads row 0 once, before the loop. The only caller runs this when the view has at
            // least one row.
            string pszTemp = glTranView[0]["xINTERNALID"].ToString().Trim() + "-4666";
            for (int iLoopCustomer = 0; iLoopCustomer < glTranView.Count; iLoopCustomer++)
            {
                double dclmCredit = 0;
                double dclmDebit = 0;
                try
                {
                    dclmCredit = (double)glTranView[iLoopCustomer]["Credit"];
                }
                catch
                {
                }
                try
                {
                    dclmDebit = (double)glTranView[iLoopCustomer]["Debit"];
                }
                catch
                {
                }
                //change key and data
                glTranView[iLoopCustomer]["xINTERNALID"] = pszTemp;
                glTranView[iLoopCustomer]["Credit"] = dclmDebit;
                glTranView[iLoopCustomer]["Debit"] = dclmCredit;
                glTranView[iLoopCustomer].EndEdit();
            }

        }


        /// <summary>
        /// Truncates both pickers to whole days and moves the end one day later, so picking day 1
        /// at 15:30 through day 5 queries from day 1 at 00:00 up to, but not including, day 6 at
        /// 00:00. The same range goes to all three search queries.
        /// </summary>
        private void LoadSearch()
        {
            DateTime oMonthTo;
            oMonthTo = dtpFrom.Value;
            DateTime tmp;
            tmp = System.DateTime.Parse(oMonthTo.ToShortDateString());
            DateTime oMonthTo1;
            oMonthTo1 = dtpTo.Value;
            DateTime reDate;
            reDate = System.DateTime.Parse(oMonthTo1.ToShortDateString());
            reDate = reDate.AddDays(1);

            cmdSearchHeader.Parameters["yDateFrom"].Value = tmp;
            cmdSearchHeader.Parameters["yDateTo"].Value = reDate;

            cmdSearchDetail.Parameters["yDateFrom"].Value = tmp;
            cmdSearchDetail.Parameters["yDateTo"].Value = reDate;

            cmdSearchAccount.Parameters["yDateFrom"].Value = tmp;
            cmdSearchAccount.Parameters["yDateTo"].Value = reDate;
            try
            {
                // The three result tables are emptied before reloading so results from the
                // previous search do not remain.
                if (commonData.BankDetailR.Rows.Count > 0)
                    commonData.BankDetailR.Clear();
                if (commonData.GLMastR.Rows.Count > 0)
                    commonData.GLMastR.Clear();
                if (commonData.BankR.Rows.Count > 0)
                    commonData.BankR.Clear();

            }
            catch
            {
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // BankR feeds searchView and the grid's main level. The designer attaches the bank
                // levels to searchGrid through the relations BankRecieve and BankRecieveDetail.
                commonData.BankR.Load(cmdSearchHeader.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                commonData.BankDetailR.Load(cmdSearchDetail.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                commonData.GLMastR.Load(cmdSearchAccount.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            UpdateStatusBar();
        }


      /// <summary>
      /// On the System tab, Save and Restore are offered only while a document is new or edited. On
      /// the Search tab, every toolbar action is disabled.
      /// </summary>
      private void TabControl_Click(object sender, System.EventArgs e)
      {
         if (tabControl.SelectedIndex == 0)
         {
            if (isNew || isEdited)
               RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            else
               RefreshToolbar(toolbarState);

            FormatTotals();
         }
         else
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);

         UpdateStatusBar();
      }


      /// <summary>
      /// The Search tab shows the number of rows in searchView, formatted with the application's
      /// number format.
      /// </summary>
      private void UpdateStatusBar()
      {
         switch (this.tabControl.SelectedIndex)
         {
         case 0:
            FrmMain.toolStripStatusLabel2.Text = "";
            break;

         case 1:
            //Search
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +
                ": " + searchView.Count.ToString(FrmMain.pszNumberF);
            break;
         }
      }


      private void SearchTab_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
      {
          general.PaintTab(sender, e);
      }

      /// <summary>
      /// Toolbar commands reach this form as back-color changes. The first change only arms the
      /// flag. The next one disarms it, puts back the original color and runs the action in
      /// FrmMain.pToolBar: Restore clears the document, and Save runs SaveCancellation.
      /// </summary>
      private void FrmBankPayRecRTCan_BackColorChanged(object sender, System.EventArgs e)
      {
         if (backColorArmed)          //Don't show AmountChange when changing 
         {
            backColorArmed = false;
            this.BackColor = originalBackColor;
            switch (FrmMain.pToolBar)
            {
            case LorveNiaEnum.TableMovementText.RecordRestore:
               ClearDocument();
               break;
            case LorveNiaEnum.TableMovementText.RecordSave:
               Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
               SaveCancellation();
               Cursor.Current = System.Windows.Forms.Cursors.Default;
               break;
            }
         }
         else
         {
            backColorArmed = true;
         }
      }
      /// <summary>
      /// Marks the loaded document as edited, which Calculate needs before it writes header totals,
      /// and enables only Save and Restore.
      /// </summary>
      private void SetEditMode()
      {
         isUpdating = false;
         isEdited = true;

         RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
         general.SetConfirmLabel(lblBatch);
      }

      /// <summary>
      /// Empties the header and detail tables, each only when its view has rows. It then unlocks
      /// and focuses the document number and returns the toolbar to its stored state.
      /// </summary>
      private void ClearDocument()
      {
         isUpdating = false;
         try
         {
             if (headerView.Count > 0)
             {
                 commonData.Bank.Clear();
             }
         }
         catch
         {
         }
         try
         {
             if (detailView.Count > 0)
             {
                 commonData.BankDetail.Clear();
             }
         }
         catch
         {
         }

         txtDocNo.Text = "";
         txtLastModified.Text = "";
         txtDocNo.Focus();
         txtDocNo.ReadOnly = false;

         isNew = false;
         isEdited = false;
         isUpdating = false;
         RefreshToolbar(toolbarState);
      }
      /// <summary>
      /// Writes the cancellation in one transaction and clears the form, whether or not the write
      /// succeeded. It returns early without writing if there are no detail rows, if account
      /// validation fails while account updating is on, or if the header has a blank xINTERNALID.
      /// </summary>
      private void SaveCancellation()
      {
         if (detailView.Count == 0)
            return;             //BankCode has no detail

         saveOk = true;
         isUpdating = false;
         txtDocNo.Focus();
         if (FrmMain.pbIsUpdateAC && !CheckAccounts())
            return;
         if (string.IsNullOrEmpty(headerView[this.BindingContext[headerView].Position]["xINTERNALID"].ToString().Trim()))
            return;

         // Pushes pending edits in the bound controls into the header row before any values are
         // read from it.
         this.BindingContext[headerView].EndCurrentEdit();
         try
         {
            double.Parse(txtWithholding.Text);
         }
         catch
         {

         }
         this.BindingContext[detailView].EndCurrentEdit();
         // The detail grid is detached while rows are rewritten during the save and is reattached
         // near the end of this method.
         detailGrid.DataSource = null;
         // One timestamp is shared by every row written in this save.
         FrmMain.pdTimeStamp =  general.GetTimeStamp();
         if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
             FrmMain.ConnectionStd.Open();
         // The .NET ODBC provider will not execute a command on a connection with a pending local
         // transaction unless that command's Transaction is set. That is why each step below
         // assigns FrmMain.pTransaction before it executes.
         FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
         // Recomputes totalAmount, which PostTotal writes further down.
         Calculate();

         // A receipt ledger has its existing GL rows reversed by yIndex. A payment ledger has its
         // swapped rows inserted as new GLTran entries.
         if (saveOk && FrmMain.pbIsUpdateAC == true)
         {
             cmdGeneral6.Transaction = FrmMain.pTransaction;
             if (isReceiptLedger)
             {
                 cmdReverseGL.Transaction = FrmMain.pTransaction;
                 ReverseGLBalances();
             }
             else
             {
                 cmdInsertGLTran.Transaction = FrmMain.pTransaction;
                 InsertGLTran();
             }
         }

         // The GLTran table is cleared here, after the ledger step has read glTranView.
         try
         {
             glTranView.Table.Clear();
         }
         catch
         {
         }

         // UpdateDetails always runs, but each of its executes is skipped once saveOk is false.
         cmdUpdateDetail.Transaction = FrmMain.pTransaction;
         UpdateDetails();
         if (saveOk)
         {
             cmdUpdateHeader.Transaction = FrmMain.pTransaction;
             UpdateHeader();
         }
         if (saveOk)
         {
             cmdReverseAccount.Transaction = FrmMain.pTransaction;
             ReverseAccountBalances();
         }

         if (saveOk)
         {
             PostTotal();
         }

         // The vendor balance is posted when documentType equals the type set for mode 2, and the
         // customer balance when it equals the type set for mode 1. Both are keyed by the header's
         // Code.
         if (saveOk)
         {
             if (documentType == bv.axad(64404))
                 PostVendorBalance(headerView[this.BindingContext[headerView].Position]["Code"].ToString().Trim());
             else if (documentType == bv.axad(759273))
                 PostCustomerBalance(headerView[this.BindingContext[headerView].Position]["Code"].ToString().Trim());
         }

         // Commits only if no step failed. If the commit throws, HandleError rolls back and the
         // header row's in-memory changes are rejected.
         if (saveOk)
         {
            try
            {
                FrmMain.pTransaction.Commit();
            }
            catch (Exception ex)
            {
                HandleError(ex.Message);
                headerView[this.BindingContext[headerView].Position].Row.RejectChanges();
            }
         }
         FrmMain.ConnectionStd.Close();
         detailGrid.DataSource = detailView;
         ClearDocument();
      }
        /// <summary>
        /// Inserts one GLTran row for each GL row. It uses the user id as Source, sourceCode as
        /// Process, the posting date without its time, the document number plus a fixed suffix as
        /// Employee_ID, and documentType as OrderSet. After a failure HandleError clears saveOk, so
        /// the remaining iterations still run but execute nothing.
        /// </summary>
        private void InsertGLTran()
        {
            int icount = 0;
            while (icount < glTranView.Count)
            {
                #region Paysale
                cmdInsertGLTran.Parameters["Source"].Value = FrmMain.psEmployee_id;
                cmdInsertGLTran.Parameters["Process"].Value = sourceCode;
                cmdInsertGLTran.Parameters["yDate"].Value = dtpPosting.Value.Date;
                cmdInsertGLTran.Parameters["Account"].Value = glTranView[icount].Row["Account"];
                cmdInsertGLTran.Parameters["Description"].Value = glTranView[icount].Row["Description"];
                cmdInsertGLTran.Parameters["xBankRefIN"].Value = glTranView[icount].Row["xBankRefIN"];
                cmdInsertGLTran.Parameters["Debit"].Value = glTranView[icount].Row["Debit"];
                cmdInsertGLTran.Parameters["Credit"].Value = glTranView[icount].Row["Credit"];
                cmdInsertGLTran.Parameters["Employee_ID"].Value = txtDocNo.Text + "-4666";
                cmdInsertGLTran.Parameters["Link"].Value = glTranView[icount].Row["Link"];
                cmdInsertGLTran.Parameters["LinkType"].Value = glTranView[icount].Row["LinkType"];
                cmdInsertGLTran.Parameters["OrderSet"].Value = documentType;
                cmdInsertGLTran.Parameters["LastModified"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk)
                        cmdInsertGLTran.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                #endregion

                icount = icount + 1;
            }
        }

        /// <summary>
        /// Runs the reversal command once for each GL row, keyed by that row's yIndex. Executes are
        /// skipped after the first failure.
        /// </summary>
        private void ReverseGLBalances()
        {
            int icount = 0;
            while (icount < glTranView.Count)
            {
                //change index of account

                cmdReverseGL.Parameters["yIndex"].Value = glTranView[icount].Row["yIndex"];

                try
                {
                    if (saveOk)
                        cmdReverseGL.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                icount = icount + 1;
            }
        }
        /// <summary>
        /// Writes fAmount back only for detail rows with a non-zero amount, keyed by xBankDetailIN.
        /// A null or non-double amount counts as 0 and is skipped.
        /// </summary>
        private void UpdateDetails()
        { //update detail amounts
            double dclmBalance;

            int iCount = this.BindingContext[detailView].Count;
            if (iCount > 0)
            {
                cmdUpdateDetail.Transaction = FrmMain.pTransaction;
            }
            int icount2 = 0;
            while (icount2 < iCount)
            {
                //change Balance and AmtDue
                try
                {
                    dclmBalance = (double)detailView[icount2]["fAmount"];

                }
                catch
                {
                    dclmBalance = 0;
                }
                if (dclmBalance != 0)
                {
                    cmdUpdateDetail.Parameters["fAmount"].Value = dclmBalance;
                    cmdUpdateDetail.Parameters["yIndex"].Value = detailView[icount2]["xBankDetailIN"];
                    cmdUpdateDetail.Parameters["LastModified"].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        if (saveOk)
                            cmdUpdateDetail.ExecuteNonQuery();
                    }
                    catch (Exception ee)
                    {
                        HandleError(ee.Message);
                    }
                }

                icount2 = icount2 + 1;
            }
        }

        /// <summary>
        /// Marks the current header as confirmed with the save timestamp, then runs
        /// cmdReverseDetail for every detail row by its yIndex.
        /// </summary>
        private void UpdateHeader()
        { //update header

            this.currentHeader = (DataRowView)this.BindingContext[headerView].Current;
            #region save Before header
            cmdUpdateHeader.Parameters["Confirmation"].Value = true;
            cmdUpdateHeader.Parameters["yIndex"].Value = currentHeader["yIndex"];
            cmdUpdateHeader.Parameters["LastModified"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (saveOk)
                    cmdUpdateHeader.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                HandleError(ee.Message);
            }
            #endregion
            #region Save Before detail
            cmdReverseDetail.Transaction = FrmMain.pTransaction;
            int CurrRow = 0;
            while (CurrRow < detailView.Count)
            {
                cmdReverseDetail.Parameters["yIndex"].Value = detailView[CurrRow]["yIndex"];
                try
                {
                    if (saveOk)
                        cmdReverseDetail.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                CurrRow++;
            }
            #endregion
        }
        /// <summary>
        /// Runs the same command text as cmdReverseDetail, again once for each detail row's yIndex.
        /// </summary>
        private void ReverseAccountBalances()
        {
            //change index of account
            int icount1 = 0;
            while (icount1 < detailView.Count)
            {
                cmdReverseAccount.Parameters["yIndex"].Value = detailView[icount1]["yIndex"];

                try
                {
                    if (saveOk)
                        cmdReverseAccount.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                icount1 = icount1 + 1;
            }
        }

        /// <summary>
        /// Chooses between inserting and updating a vendor balance row for today's date. The insert
        /// path runs only when the count query throws or returns a value that does not parse as an
        /// integer, which leaves iFirstTime at -1. A count of "0" parses and takes the update path.
        /// </summary>
        private void PostVendorBalance(string cust)
        {
            DateTime uop;
            uop = System.DateTime.Parse(FrmMain.pdDate.ToShortDateString());
            #region bank regular
            cmdSelectBalance.Transaction = FrmMain.pTransaction;
            cmdCountBalance.Transaction = FrmMain.pTransaction;

            cmdCountBalance.Parameters["LastModified"].Value = uop;
            cmdSelectBalance.Parameters["Customer"].Value = cust;
            cmdCountBalance.Parameters["Customer"].Value = cust;
            int iFirstTime = -1;
            try
            {
                iFirstTime = int.Parse(cmdCountBalance.ExecuteScalar().ToString());
            }
            catch
            {
            }
            if (iFirstTime == -1)
            {
                cmdInsertBalance.Transaction = FrmMain.pTransaction;

                cmdInsertBalance.Parameters["LastModified"].Value = uop;
                cmdInsertBalance.Parameters["Customer"].Value = cust;
                // The amount written is LineAmt from the last row the reader returns. If no row
                // comes back, the parameter keeps whatever value it held before.
                reader = cmdSelectBalance.ExecuteReader();
                while (reader.Read())
                {
                    try
                    {
                        cmdInsertBalance.Parameters["Amount"].Value = reader["LineAmt"];
                    }
                    catch
                    {
                    }
                }
                reader.Close();

                #region Post detail
                try
                {
                    if (saveOk)
                        cmdInsertBalance.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                #endregion
            }
            else
            {
                //Update customer balance
                cmdUpdateBalance.Parameters["Customer"].Value = cust;
                cmdUpdateBalance.Parameters["LastModified"].Value = uop;
                cmdUpdateBalance.Parameters["LastModified1"].Value = uop;

                cmdUpdateBalance.Transaction = FrmMain.pTransaction;
                reader = cmdSelectBalance.ExecuteReader();
                while (reader.Read())
                {
                    try
                    {
                        cmdUpdateBalance.Parameters["Amount"].Value = reader["LineAmt"];
                    }
                    catch
                    {
                    }


                }
                #region Post bank detail
                reader.Close();
                try
                {
                    if (saveOk)
                        cmdUpdateBalance.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                #endregion
            }
            #endregion
        }



        /// <summary>
        /// Uses the latest ledger date after today for this BatchNo as an existence test. A
        /// non-null date updates the existing BankDetail row, and a null date or a failed query
        /// inserts a new ledger row.
        /// </summary>
        private void PostCustomerBalance(string cust)
        {
            #region bank regular
            DateTime oMonthTo;

            cmdCountLedger.Transaction = FrmMain.pTransaction;
            cmdSelectLedger.Transaction = FrmMain.pTransaction;

            oMonthTo = System.DateTime.Parse(FrmMain.pdDate.ToShortDateString());
            cmdCountLedger.Parameters["LastModified"].Value = oMonthTo;
            cmdSelectLedger.Parameters["Customer"].Value = cust;
            cmdCountLedger.Parameters["Customer"].Value = cust;

            int iFirstTime = -1;
            try
            {
                object oMaxDate = cmdCountLedger.ExecuteScalar();
                if (oMaxDate != null && oMaxDate != DBNull.Value)
                    iFirstTime = 1;
            }
            catch
            {
            }
            if (iFirstTime == -1)
            {
                cmdInsertLedger.Transaction = FrmMain.pTransaction;

                cmdInsertLedger.Parameters["LastModified"].Value = oMonthTo;
                cmdInsertLedger.Parameters["Customer"].Value = cust;
                reader = cmdSelectLedger.ExecuteReader();
                while (reader.Read())
                {
                    try
                    {
                        cmdInsertLedger.Parameters["Amount"].Value = reader["LineAmt"];
                    }
                    catch
                    {
                    }
                }
                reader.Close();

                #region Post detail
                try
                {
                    if (saveOk)
                        cmdInsertLedger.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                #endregion
            }
            else
            {
                cmdUpdateLedger.Parameters["Customer"].Value = cust;
                cmdUpdateLedger.Parameters["LastModified"].Value = oMonthTo;
                cmdUpdateLedger.Parameters["LastModified1"].Value = oMonthTo;

                cmdUpdateLedger.Transaction = FrmMain.pTransaction;
                reader = cmdSelectLedger.ExecuteReader();
                while (reader.Read())
                {
                    try
                    {
                        cmdUpdateLedger.Parameters["Amount"].Value = reader["LineAmt"];
                    }
                    catch
                    {
                    }


                }
                #region Post bank detail
                reader.Close();
                try
                {
                    if (saveOk)
                        cmdUpdateLedger.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    HandleError(ee.Message);
                }
                #endregion
            }
            #endregion
        }


        /// <summary>
        /// Posts the totalAmount that Calculate computed earlier in this save, tagged with the user
        /// id, the save timestamp and the header's Code.
        /// </summary>
        private void PostTotal()
        {
            cmdPostTotal.Transaction = FrmMain.pTransaction;
            cmdPostTotal.Parameters["Source"].Value = FrmMain.psEmployee_id;
            cmdPostTotal.Parameters["Amount"].Value = totalAmount;
            cmdPostTotal.Parameters["LastModified"].Value = FrmMain.pdTimeStamp;
            cmdPostTotal.Parameters["Customer"].Value = this.headerView[this.BindingContext[headerView].Position]["Code"];
            try
            {
                if (saveOk)
                    cmdPostTotal.ExecuteNonQuery();
            }
            catch (Exception ep)
            {
                HandleError(ep.Message);
            }
        }

        /// <summary>
        /// Validates each account field and shows a warning for every one that fails before
        /// returning false, so the user sees all the problems at once. The exc account is always
        /// checked. The others are checked only when their amount is positive: txtAccount when
        /// withholding is above 0, the home account when homeTotal is above 0, and the alt account
        /// when the net total is above 0.
        /// </summary>
        private bool CheckAccounts()
        {
            bool xe1 = true;
            if (!general.CheckAccount(txtExcAmount.Text))
            {
                System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("zExcluding") + " " + txtExcAmount.Text + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                xe1 = false;
            }

            double dcAmount;
            try
            {
                dcAmount = double.Parse(txtWithholding.Text);
            }
            catch
            {
                dcAmount = 0;
            }

            if (dcAmount > 0)
            {
                if (!general.CheckAccount(txtAccount.Text))
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("zExcluding") + " " + txtAccount.Text + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    xe1 = false;
                }
            }
            if (homeTotal > 0)
                if (!general.CheckAccount(txtHomeAmount.Text))
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("zExcluding") + " " + txtHomeAmount.Text + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    xe1 = false;
                }
            try
            {
                dcAmount = double.Parse(txtNetTotal.Text);
            }
            catch
            {
                dcAmount = 0;
            }
            if (dcAmount > 0)
            {
                if (!general.CheckAccount(txtAltAmount.Text))
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("zExcluding") + " " + txtAltAmount.Text + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    xe1 = false;
                }
            }
            return xe1;
        }
        /// <summary>
        /// Totals the detail rows and, when a document is new or edited, writes the results into
        /// the header. Example with a rate of 1: InAmount 1000, TotalCharge 300 and fAmount 800
        /// clamps fAmount to 700, giving a paid total of 300, a net of 700 and a totalAmount of
        /// 1000. With withholding 20 and VAT 49 the header amount is 700 - 20 + 49 = 729.
        /// isUpdating is saved and restored around the work.
        /// </summary>
        private void Calculate()
        {
            #region Calculation
            bool oldupd = isUpdating;
            isUpdating = false;
            int CurrRow = this.BindingContext[detailView].Count - 1;
            double dclmPaidTotal = 0;
            double dclmBalance = 0;
            double dclmNet = 0;
            double dclmWithholding = 0;
            double dclmAmount = 0;
            totalAmount = 0.00;
            if (CurrRow != -1)
            {
                for (int iLoop = 0; iLoop <= CurrRow; iLoop++)
                {
                    double dclmInAmount;
                    try
                    {
                        dclmInAmount = (double)(detailView[iLoop]["InAmount"]);
                    }
                    catch
                    {
                        dclmInAmount = 0;
                    }

                    double dclmPaid;
                    try
                    {
                        dclmPaid = (double)(detailView[iLoop]["TotalCharge"]);
                    }
                    catch
                    {
                        dclmPaid = 0;
                        // A TotalCharge or fAmount that is null or not a double is replaced with 0
                        // in the row itself, not only in the local variable.
                        detailView[iLoop]["TotalCharge"] = 0;
                        detailView[iLoop].EndEdit();
                    }

                    double dclmPay;
                    try
                    {
                        dclmPay = (double)(detailView[iLoop]["fAmount"]);
                    }
                    catch
                    {
                        dclmPay = 0;
                        detailView[iLoop]["fAmount"] = 0;
                        detailView[iLoop].EndEdit();
                    }
                    // A payment can never exceed what remains open on the line, which is InAmount
                    // minus what was already charged. The row is clamped to that amount.
                    if (dclmInAmount - dclmPaid < dclmPay)
                    {
                        dclmPay = dclmInAmount - dclmPaid;
                        detailView[iLoop]["fAmount"] = dclmPay;
                        detailView[iLoop].EndEdit();
                    }

                    double dclmRate;
                    try
                    {
                        dclmRate = (double)(detailView[iLoop][bv.axad(16723)]);
                    }
                    catch
                    {
                        dclmRate = 1;
                    }
                    // A rate that is missing or zero is treated as 1, so the line still counts at
                    // its face value.
                    if (dclmRate == 0)
                    {
                        dclmRate = 1;
                    }

                    double dclmRowNet = System.Math.Round(dclmRate * dclmPay, FrmMain.piDecimal, FrmMain.pMRound);
                    dclmPaidTotal = dclmPaidTotal + System.Math.Round(dclmRate * dclmPaid, FrmMain.piDecimal, FrmMain.pMRound);
                    dclmBalance = dclmBalance + dclmPay;
                    dclmNet = dclmNet + dclmRowNet;
                }
            }

            totalAmount = dclmPaidTotal + dclmNet;
            double dclmHome = dclmBalance;
            double dclmVatAmount = 0;
            try
            {
                dclmVatAmount = double.Parse(txtVatAmount.Text);
            }
            catch
            {
            }
            // vatFactor starts at 1, so rounding here leaves the balance unchanged; the net shown
            // then becomes the rate-converted total minus the plain total.
            dclmBalance = System.Math.Round(vatFactor * dclmBalance, FrmMain.piDecimal, FrmMain.pMRound);
            dclmNet = dclmNet - dclmBalance;

            int CurrRow1 = this.BindingContext[headerView].Position;
            try
            {
                dclmWithholding = (double)(headerView[CurrRow1]["yWithholding"]);
            }
            catch
            {
                dclmWithholding = 0;
            }

            dclmAmount = dclmBalance - dclmWithholding + dclmVatAmount;

            // During LoadDocument, Calculate runs before SetEditMode, so isEdited is still false
            // and the header is left untouched. FindDocument calls Calculate again after
            // SetEditMode, and that call writes the totals.
            if (CurrRow1 != -1 && (isNew || isEdited))
            {
                headerView[CurrRow1]["fAmount"] = dclmAmount;
                headerView[CurrRow1]["yWithholding"] = dclmWithholding;
                headerView[CurrRow1]["TotalCharge"] = dclmPaidTotal;
                if (cboTaxGroup.SelectedIndex != -1)
                    headerView[CurrRow1]["yVat"] = taxView[cboTaxGroup.SelectedIndex]["Description"];
            }
            homeTotal = dclmHome;

            txtNetTotal.Text = dclmNet.ToString("n2");
            txtWithholding.Text = dclmWithholding.ToString("n2");
            txtAmount.Text = dclmAmount.ToString("n2");
            isUpdating = oldupd;
            #endregion
        }

        /// <summary>
        /// Enter in the document number moves focus on to the next control, as Tab would.
        /// </summary>
        private void TxtDocNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.ProcessTabKey(true);

            }
        }

        /// <summary>
        /// Re-parses the three amount boxes and rewrites them with "n2" in the current culture, so
        /// "1234.5" becomes "1,234.50" under en-US. Text that does not parse becomes 0.00.
        /// </summary>
        private void FormatTotals()
        {
            double dcAmount;
            try
            {
                dcAmount = double.Parse(txtWithholding.Text);
            }
            catch
            {
                dcAmount = 0;
            }
            txtWithholding.Text = dcAmount.ToString("n2");
            try
            {
                dcAmount = double.Parse(txtAmount.Text);
            }
            catch
            {
                dcAmount = 0;
            }
            txtAmount.Text = dcAmount.ToString("n2");
            try
            {
                dcAmount = double.Parse(txtVatAmount.Text);
            }
            catch
            {
                dcAmount = 0;
            }
            txtVatAmount.Text = dcAmount.ToString("n2");
        }
      /// <summary>
      /// Chooses the type list from the currency index. Index 2 shows status types, index 3 shows
      /// VAT groups, and these two enable the remark. Any other index shows banking types with the
      /// remark disabled. A non-empty customerGroup from the loaded header overrides the default
      /// and is matched against each entry's Code.
      /// </summary>
      private void SetTypeList()
      {
         if (isLoading)            //loading window
            return;
         string pszTemp = "";
         int iPosition = cboCurrency.SelectedIndex;

         switch (iPosition)
         {

         case 2:
             txtRemark.Enabled = true;
             pszTemp = statusTypeDefault;
             cboType.DataSource = statusTypes;
             break;
         case 3:
             txtRemark.Enabled = true;
             pszTemp = vatGroupDefault;
             cboType.DataSource = vatGroups;
             break;
         default:
             txtRemark.Enabled = false;
             cboType.DataSource = bankingTypes;
             pszTemp = bankingTypeDefault;
             
             break;

         }
         if (!string.IsNullOrEmpty(customerGroup))
         {
             pszTemp = customerGroup;
         }

         cboType.SelectedValue = pszTemp;
      }

        private void TabControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                txtDocNo.Focus();
            }
        }

      /// <summary>
      /// Appends the MiscTable rows of one Type to the list and never clears it first, so calling
      /// it twice duplicates entries. Currency, supplier and batch status lists get a blank-code
      /// entry first. Batch status prefers the "Status.Not.Have" text when it is non-empty. Rows
      /// whose Code or description is not a string are skipped.
      /// </summary>
      private void FillMiscList(string pzszComboID, System.Collections.ArrayList oArrayList)
      {
         miscView.RowFilter = "Type = '" + pzszComboID + "'";
         if (pzszComboID == "System.ftSupplier" || pzszComboID == "System.ftCurrency")
         {//no blank entry otherwise
            oArrayList.Add(new MiscTable(string.Empty, FrmMain.GetWord("xNone")));
         }
         if (pzszComboID == "Batch.StatusType")
         {
            string pszNone = FrmMain.GetWord("Status.Not.Have");
            if (string.IsNullOrEmpty(pszNone))
            {
               oArrayList.Add(new MiscTable(string.Empty, FrmMain.GetWord("xNone")));
            }
            else
            {
               oArrayList.Add(new MiscTable(string.Empty, pszNone));
            }
         }
         for (int iLoopMiscTable = 0; iLoopMiscTable < miscView.Count; iLoopMiscTable++)
         {
            try
            {
               if (FrmMain.psLanguage == "EN-US")
               {
                  oArrayList.Add(new MiscTable((string)(miscView[iLoopMiscTable]["Code"]), (string)(miscView[iLoopMiscTable]["Description"])));
               }
               else
               {
                  oArrayList.Add(new MiscTable((string)(miscView[iLoopMiscTable]["Code"]), (string)(miscView[iLoopMiscTable]["Description_T"])));
               }
            }
            catch
            {
            }
         }
      }
      /// <summary>
      /// Clears saveOk so every later step and the commit are skipped, then rolls back. A failed
      /// rollback, such as a second one on the same transaction, is ignored. The error text is
      /// shown to the user.
      /// </summary>
      private void HandleError(string pszError)
      {
         saveOk = false;
         try
         {
            FrmMain.pTransaction.Rollback();
         }
         catch
         {
         }
         System.Windows.Forms.MessageBox.Show(pszError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
      }

        private void BtnFind_Click(object eventSender, System.EventArgs eventArgs)
        {

            FindDocument();
        }

        /// <summary>
        /// A missing header is reported as an unknown code. A header without detail rows is
        /// cleared. Otherwise the document enters edit mode and is recalculated, and the number is
        /// locked.
        /// </summary>
        private void FindDocument()
        {
            string pszLastDocNo;
            pszLastDocNo = txtDocNo.Text;
            LoadDocument(pszLastDocNo);
            if (headerView.Count == 0)
            {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Existing_Code);
                return;
            }
            if (detailView.Count == 0)
            {
                ClearDocument();        //Header only
                return;
            }
            SetEditMode();
            Calculate();
            txtDocNo.ReadOnly = true;
        }

        private void BtnSearch_Click(object eventSender, System.EventArgs eventArgs)
        {
            #region Get information
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            LoadSearch();  //Get inquiry detail
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            #endregion
            UpdateStatusBar();
        }

        /// <summary>
        /// After a font change, rescales the controls and puts the search splitter just below the
        /// date labels. The lookup is matched to the combo's height, and the combo text is
        /// deselected.
        /// </summary>
        private void FrmBankPayRecRTCan_Shown(object eventSender, System.EventArgs eventArgs)
        {
            bool bFontChange = FrmMain.pbFontChange;
            if (bFontChange)
            {
                general.ControlsSizeGet(this, formWidth, formHeight);
                general.SetSplitterLocationS(lblFrom.Top + lblFrom.Height, searchSplit);
            }
            customerLookUp.Height = cboCurrency.Height;
            cboCurrency.Select(0, 0);
            cboTaxGroup.Select(0, 0);
            cboType.Select(0, 0);
            cboStatus.Select(0, 0);
            
        }
        /// <summary>
        /// For message 0x0112, the low four bits of WParam are masked off before comparing. Either
        /// of the two commands clears FrmMain.pbIsMaximized, and 0xF030 then sets it, so the flag
        /// the Load handler reads follows the last of these commands.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112)
            {
                if (((int)m.WParam & 0xFFF0) == 0xF120 || (((int)m.WParam & 0xFFF0) == 0xF030))
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;

                }
            }

            base.WndProc(ref m);
        }

      /// <summary>
      /// Opens the focused search row on the System tab by putting its xINTERNALID into the number
      /// box and running the same lookup as the Find button.
      /// </summary>
      private void SearchGrid_DoubleClick(object sender, System.EventArgs e)
      {
         int CurrRow;
         CurrRow = this.BindingContext[searchView].Position;
         if (CurrRow != -1)
         {
            if (tabControl.SelectedIndex != 0)
               tabControl.SelectedIndex = 0;
            txtDocNo.Text = searchView[CurrRow]["xINTERNALID"].ToString();
            FindDocument();
         }
      }

      /// <summary>
      /// Currency changes re-pick the type list. SetTypeList returns at once while the Load handler
      /// is still running.
      /// </summary>
      private void CboCurrency_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
      {
          SetTypeList();
        }
	}
}
