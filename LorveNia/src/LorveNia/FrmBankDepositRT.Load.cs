/*
 * Prepares the bank deposit or withdrawal entry form when it loads, and fills its labels in the
 * current language. The load handler runs a series of queries on the shared standard connection,
 * reusing one command, to fill lookup lists and the tax, account, bank and customer tables. It
 * picks the tax and customer queries by the direction set by upd, and the account query by
 * database type and language. It then binds combo and grid sources and either shows the first
 * record in dvHeader or clears and disables the entry controls. LoadLabel sets captions and
 * tooltips, and mnuTax_Click passes menu clicks to the tax button handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LorveNia;

namespace LorveNia
{
    public partial class FrmBankDepositRT : MDIForm
    {
        #region "FrmBankDepositRT_Load"
        private void FrmBankDepositRT_Load(object sender, System.EventArgs e) {


            // Applies the shared font to the three grid views before any data is bound to them.
            DevExpress.XtraGrid.Views.Grid.GridView[] grids = new DevExpress.XtraGrid.Views.Grid.GridView[] { utz, BankGV, utf };
            foreach (DevExpress.XtraGrid.Views.Grid.GridView grid in grids)
                FrmMain.SetGridViewFont(grid);



            // The sort is set before the customer rows are loaded further down, so the default
            // view is already ordered by COL_COMPANY once they arrive.
            dsCommon.Customer.DefaultView.Sort = LorveNiaRes.LorveNiaRes.COL_COMPANY;
            // Both commands use FrmMain.ConnectionStd, and unz is reused for every query in this
            // method by replacing its CommandText.
            unz.Connection = FrmMain.ConnectionStd;
            uoa.Connection = FrmMain.ConnectionStd;
            unz.CommandText = LorveNiaRes.LorveNiaRes.SQLMiscTable;

            // The connection is opened only when it is closed, because opening a connection that
            // is already open throws InvalidOperationException.
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // An exception from this query is swallowed, so the lists below are filled from
            // whatever rows MiscTable already holds.
            try
            {
                // Start by loading the miscellaneous table.
                dsCommon.MiscTable.Load( unz.ExecuteReader());
            }
            catch
            {}

            // Fill the array lists.
            LoadMiscTableArrayList(LorveNiaRes.LorveNiaRes.COL_BANK, ura);
            // Each call takes a key and a target list, and all of them run after the MiscTable
            // load above.
            LoadMiscTableArrayList(LorveNiaRes.LorveNiaRes.COL_CURRENCYCODE, urb);
            LoadMiscTableArrayList(LorveNiaRes.LorveNiaRes.COL_REPORTTYPE, urc);
            LoadMiscTableArrayList("PBSTTax", urd);
            LoadMiscTableArrayList("PBSTTax", ure);
            LoadMiscTableArrayList("PBSTTax", urf);
            LoadMiscTableArrayList("ServiceTax", urh);



            // When no entries were found, one placeholder with an empty code and the localised
            // select word is added, so the list is never left empty.
            if (ura.Count == 0)
            {
               ura.Add(new MiscTable(string.Empty , FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_SELECT)));
            }

            if (urc.Count == 0)
            {
               urc.Add(new MiscTable(string.Empty , FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_SELECT)));
            }

            // urg is built by hand with three fixed entries rather than from MiscTable, and it is
            // bound to both comboBox12 and utr.
            urg.Add(new MiscTable(LorveNiaRes.LorveNiaRes.ENUM_FOREIGNCURRENCY, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.STR_FOREIGNCURRENCY)));
            urg.Add(new MiscTable(LorveNiaRes.LorveNiaRes.ENUM_TONEXCHANGERATE, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.STR_TONEXCHANGERATE)));
            urg.Add(new MiscTable(LorveNiaRes.LorveNiaRes.ENUM_FURTHER, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.STR_FURTHER)));
            comboBox12.DataSource = urg;

            // Take a copy of the allocation array list so that we don't corrupt the original array list.
            uqw = (ArrayList)FrmMain.parlAllocation.Clone();
            // ArrayList.Clone is shallow. Adding or removing entries in uqw leaves
            // FrmMain.parlAllocation unchanged, but both lists still share the same element
            // objects.
            uug.DataSource = uqw;

            // urd and ure are filled from the same key but are separate lists. Binding each
            // control to its own list gives it its own currency manager, so their positions move
            // independently.
            usr.DataSource = urd;

            uts.DataSource = ure;
            utr.DataSource = urg;

            AccPanel1.BringToFront();

            // The value of upd decides between deposit (1) and withdrawal (2). For any other value
            // no case matches. In that case bIsPurchase, uph and upj keep their prior values, and the
            // query and captions below are built from them.
            switch (upd)
            {
                case  1: // Bank Deposit
                    bIsPurchase = true;
                    uph = LorveNiaRes.LorveNiaRes.COL_BANKDEPOSIT;
                    upj = LorveNiaRes.LorveNiaRes.COL_CODE;
                    urv.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_BANKDEPOSIT);
                    urw.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_DEPOSIT);
                    usp.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_DEPOSITIN);
                    ury.SetHelpKeyword(this, LorveNiaRes.LorveNiaRes.HLP_CASHBOOK41);
                    break;
                case 2: // Bank Withdrawal
                    bIsPurchase = false;
                    uph = LorveNiaRes.LorveNiaRes.COL_BANKWITHDRAWAL;
                    upj = LorveNiaRes.LorveNiaRes.COL_CODE;
                    urv.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_BANKWITHDRAWAL);
                    urw.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_WITHDRAWAL);
                    usp.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_WITHDRAWALOUT);
                    ury.SetHelpKeyword(this, LorveNiaRes.LorveNiaRes.HLP_CASHBOOK42);
                    break;
            }
            // The column caption copies usp.Text, so this line must come after the switch that
            // sets that text.
            uto.Caption = usp.Text;

            // A deposit calls SetMYSelected and shows usg. A withdrawal calls SetMYSelectedOut and
            // hides usg.
            if (bIsPurchase)
            {
                SetMYSelected(true);
                usg.Visible = true;
            }
            else
            {
                SetMYSelectedOut(true);
                usg.Visible = false;
            }

            CreateNextPrevButton();
            string pszSQL = "";
			// Two tests choose among four account queries. For example, piDatabase 4 with
			// LBL_SIMCHINESE gives SQLAccInformationC, and any other database with any other
			// language gives SQLAccInformationA.
			if (FrmMain.piDatabase == 4)
			{
				if (FrmMain.psLanguage == LorveNiaRes.LorveNiaRes.LBL_SIMCHINESE)
				{
					pszSQL = LorveNiaRes.LorveNiaRes.SQLAccInformationC;
				}
				else
				{
					pszSQL = LorveNiaRes.LorveNiaRes.SQLAccInformation;
				}
			}
			else
			{
				if (FrmMain.psLanguage == LorveNiaRes.LorveNiaRes.LBL_SIMCHINESE)
				{
					pszSQL = LorveNiaRes.LorveNiaRes.SQLAccInformationAC;
				}
				else
				{
					pszSQL = LorveNiaRes.LorveNiaRes.SQLAccInformationA;
				}
			}

            // The bank query is assembled from resource fragments, uph, upj and FrmMain.pszFalse,
            // which appears twice. For a deposit, uph is COL_BANKDEPOSIT, and for a withdrawal it
            // is COL_BANKWITHDRAWAL.
            string pszSQL2 = LorveNiaRes.LorveNiaRes.SQLBankDepositRT1 +
                                    uph +
                                    LorveNiaRes.LorveNiaRes.SQLBankDepositRT2 +
                                    upj +
                                    LorveNiaRes.LorveNiaRes.SQLBankDepositRT3 +
                                    FrmMain.pszFalse +
                                    LorveNiaRes.LorveNiaRes.SQLBankDepositRT4 +
                                    FrmMain.pszFalse +
                                    LorveNiaRes.LorveNiaRes.SQLBankDepositRT5;

            string pszSQL3 = "";
            string pszSQL4 = "";
            // The tax and customer queries each have an In form for deposits and an Out form for
            // withdrawals.
            if (!bIsPurchase)
            {
                pszSQL3 = LorveNiaRes.LorveNiaRes.SQLTaxTableOut;
                pszSQL4 = LorveNiaRes.LorveNiaRes.SQLCustomerOut;
            }
            else
            {
                pszSQL3 = LorveNiaRes.LorveNiaRes.SQLTaxTableIn;
                pszSQL4 = LorveNiaRes.LorveNiaRes.SQLCustomerIn;
            }

            // One GetPeriodSE instance is processed twice. StartDate is read right after the first
            // Process call and EndDate right after the second, so each read must follow its own
            // call.
            GetPeriodSE period = new GetPeriodSE();
            period.Process(LorveNiaRes.LorveNiaRes.ENUM_FOREIGNCURRENCY);
            uro.Value = period.StartDate;
            period.Process(LorveNiaRes.LorveNiaRes.ENUM_PERIODEND);
            urp.Value = period.EndDate;
            urr.Value = FrmMain.pdDate;
            usb.Value = FrmMain.pdDate;

            // The connection is checked again before the four loads that follow, and it is closed
            // once after the last of them.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            unz.CommandText = pszSQL3;
            try
            {
                dsCommon.TaxTable.Load(unz.ExecuteReader());
            }
            catch{}

            // ush is sorted by tax name while its rows are copied into uri, so uri ends up in name
            // order. The view is then put back into tax-code order, which does not change uri. A
            // DBNull code or name makes the string cast throw, and this loop is not inside a try.
            ush.Sort = LorveNiaRes.LorveNiaRes.COL_TAXNAME;
            for (int i = 0; i < ush.Count; i++)
            {
                uri.Add(new MiscTable((string)ush[i][LorveNiaRes.LorveNiaRes.COL_TAXCODE], (string)ush[i][LorveNiaRes.LorveNiaRes.COL_TAXNAME]));
            }
            ush.Sort = LorveNiaRes.LorveNiaRes.COL_TAXCODE;

            unz.CommandText = pszSQL;
            try
            {
                uou.AccInformation.Load(unz.ExecuteReader());
            }
            catch{}

            unz.CommandText = pszSQL2;
            try
            {
                dsCommon.Bank.Load( unz.ExecuteReader());
            }
            catch{}

            unz.CommandText = pszSQL4;
            try
            {
                dsCommon.Customer.Load( unz.ExecuteReader());
            }
            catch{}

            // The connection is closed here only after all four loads have used it.
            FrmMain.ConnectionStd.Close();

            upl = FrmMain.GetControl(LorveNiaRes.LorveNiaRes.COL_DATE);


            upk = FrmMain.GetControl(LorveNiaRes.LorveNiaRes.COL_CUSTOMER);
            upk = FrmMain.GetControl(LorveNiaRes.LorveNiaRes.COL_CURRENCYCODE);
            upm = FrmMain.GetControl(LorveNiaRes.LorveNiaRes.COL_BANK);
            upn = FrmMain.GetControl(LorveNiaRes.LorveNiaRes.COL_REPORTTYPE);
            upo = FrmMain.GetControl(LorveNiaRes.LorveNiaRes.COL_REFERENCE);

            uqa = true;
            string pszInvoice = "";
            // The reference of the first row in dvHeader is taken as the record to show first. It is
            // left empty when dvHeader has no rows.
            int iInv = dvHeader.Count;
            if (iInv > 0)
            {
                pszInvoice = dvHeader[0].Row[LorveNiaRes.LorveNiaRes.COL_REF1].ToString().Trim();
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // With rows present, urt is set to its first entry and the record whose reference is
            // pszInvoice is shown. For example, a first row whose COL_REF1 is " R001 " gives
            // "R001". With no rows, the form is cleared and its entry controls are disabled.
            if (dvHeader.Count > 0)
            {
                //Load the header combo box tag and select the latest record
                urt.SelectedIndex = 0;
                FrmBankDepositRT_Click(pszInvoice);
            }
            else
            {
                clear_all();
                EnableControls(false);
                ClearData();
            }

            GetACSetup();

            // The form and usy background colours are stored before RefreshColor runs with the
            // chosen toolbar state.
            uqp = this.BackColor;
            uqq = this.usy.BackColor;
            uqo = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint ;
            RefreshColor(uqo);
            LoadTaxGrid();

            SetUnloadDecimalPoint();

            // Add the SizeChanged Event Handler
            this.SizeChanged += new EventHandler(FrmBankDepositRT_SizeChanged);

            // Form state is restored after the SizeChanged handler is attached, so any resize it
            // causes goes through that handler.
            objGeneralPurpose.GetFormState(this);

            LoadFormThemeFont(false);
            // When the main form is maximised, the handler is called directly once, so the layout
            // follows the current size without waiting for a resize event.
            if (FrmMain.pbIsMaximized)
                FrmBankDepositRT_SizeChanged(this, new System.EventArgs());

            // The tax defaults run only when FrmMain.pbIsUpdateAC is false.
            if (!FrmMain.pbIsUpdateAC) LoadTaxDefault();

            // upw is cleared as the very last step of loading.
            upw = false;
        }
        #endregion

        /// <summary>
        /// Disables uso, glAccID_TranNoEdit and usv. The load handler calls this only when
        /// FrmMain.pbIsUpdateAC is false.
        /// </summary>
        private void LoadTaxDefault()
        {
            uso.Enabled = false;
            glAccID_TranNoEdit.Enabled = false;
            usv.Enabled = false;
        }

        #region "LoadLabel"
        public void LoadLabel()
        {
            // Procedure to load all the labels

            // Tab Page
            this.TabPage1.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_GENERAL);
            // Every text in this method comes from FrmMain.GetWord for a resource key, so the
            // labels follow the current language.
            this.TabPage2.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_OTHERINFO1);
            
            // Menu
            this.uul.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.BTN_TAX);
            this.uuj.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.BTN_PROPOSED);

            // Label
            this.TermEntLabel29.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_START);
            this.TermEntLabel30.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_END);
            this.uru.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_ACCOUNTTYPE);
            this.usc.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_CUSTOMER);
            this.urx.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_BANK);
            this.usy.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.BTN_DIFFDATE);
            this.usn.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_BANKDEPOSIT);
            this.usd.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_DATE);
            this.use.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_REFERENCE);
            this.usf.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_REPORTTYPE);
            this.TermEntLabel36.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_CURRENCYCODE);
            this.utw.Text = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_ALLOCATION);

            // ToolTip
            this.upa.SetToolTip(this.usy, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_DIFFDATERT));
            this.upa.SetToolTip(this.uru, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_DATE));
            this.upa.SetToolTip(this.usc, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_CUSTOMER));
            this.upa.SetToolTip(this.TermEntLabel29, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_BANKRT));
            this.upa.SetToolTip(this.TermEntLabel30, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_END));
            this.upa.SetToolTip(this.usg, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_TAX));
            this.upa.SetToolTip(this.TextBox1, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_REFERENCE));
            this.upa.SetToolTip(this.TermEntLabel36, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_FINALRATE));
            this.upa.SetToolTip(this.TextBox1, FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_REFERENCE));

            // Grid 
            this.uua.Caption = usd.Text;
            this.uub.Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_DESCRIPTION);
            this.uud.Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_EXCHANGERATE);
            this.uuf.Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_EXCHANGERATERT);
            this.uth.Caption = uru.Text;
            this.uti.Caption = usc.Text;
            this.utj.Caption = usd.Text;
            this.utk.Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_AMOUNTC);
            this.utl.Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_AMOUNT);
            this.utm.Caption = use.Text;
            this.utn.Caption = usf.Text;
            this.utp.Caption = urx.Text;
            this.utq.Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.TIP_REFERENCE);
            this.utt.Caption = usd.Text;
            this.utu.Caption = uub.Caption;
            this.utv.Caption = uuf.Caption;

            // Combo Box
            this.glAccID_TranNoEdit.Properties.Columns[0].Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.LBL_CODE);
            this.glAccID_TranNoEdit.Properties.Columns[1].Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_DESCRIPTION);

            // Font Style
            this.glAccID_TranNoEdit.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

            this.ITaxAuth.Properties.Columns[0].Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_ACCOUNT);
            this.ITaxAuth.Properties.Columns[1].Caption = FrmMain.GetWord(LorveNiaRes.LorveNiaRes.COL_NAME);
            this.ITaxAuth.Properties.AppearanceDropDown.Font = FrmMain.pfFont;


            // Only when the font-change flag is set are the control sizes saved against iFormWidth
            // and iFormHeight.
            if (FrmMain.pbFontChange == true)
            {
                objGeneralPurpose.ControlsSizeSave(this, iFormWidth, iFormHeight);
            }
        }
        #endregion

        /// <summary>
        /// The menu item runs the same code as the tax button, passing on the same sender and
        /// arguments.
        /// </summary>
        private void mnuTax_Click(object sender, System.EventArgs e)
        {
            btnTax_Click(sender, e);
        }
    }
}
