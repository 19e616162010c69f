/*
 * Localizes the captions of the period brought-forward purchase form and runs its first-time load.
 * LoadLabel sets label text, grid column captions, tooltips and tab page titles through
 * FrmMain.GetWord, and some column captions reuse the text of labels it has already translated.
 * The Load handler fills lookup lists through FrmMain and objGeneralPurpose, clones and binds them
 * to editors, then reads accounts, the tax table and purchase header and detail rows over
 * FrmMain.ConnectionStd through the shared command tkh. It advances the splash progress between
 * stages and ends by either selecting the first document or clearing the form. FormMain_Resize is
 * attached to SizeChanged only at the very end of Load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SpreadsheetGear;
using System.Data.Odbc;
using System.Collections;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace LorveNia
{
    public partial class FrmPeriodBFPurchase : MDIForm
	{
        #region UltilityFunction
        #region LoadLabel()
        /// <summary>
        /// Each caption is looked up by passing an English key, or a value from bv.axad, to
        /// FrmMain.GetWord. Where a grid column repeats a label, it copies that label's translated
        /// Text so the two stay identical.
        /// </summary>
        public void LoadLabel()
		{
			this.tod.Text                       = FrmMain.GetWord("Doc No");
			this.toe.Text                       = FrmMain.GetWord("Total");
			this.tof.Text                       = FrmMain.GetWord("Tax");
		   
			this.tqr.Text                       = FrmMain.GetWord(bv.axad(507010));
			this.tud.Text                       = FrmMain.GetWord("Line No");
			this.tuc.Text                       = FrmMain.GetWord("Payment Type");
			this.tub.Text                       = FrmMain.GetWord("Ref No");
			this.tua.Text                       = FrmMain.GetWord("Pay Date");
			this.tpm.Text                       = FrmMain.GetWord("Address");
			this.tpn.Text                       = FrmMain.GetWord("Address");
			this.tpo.Text                       = FrmMain.GetWord("Address");
			this.tpp.Text                       = FrmMain.GetWord("Address");
			this.tpq.Text                       = FrmMain.GetWord("Address");
			this.tpr.Text                       = FrmMain.GetWord("Tel No.");
			this.tps.Text                       = FrmMain.GetWord("Vendor Name");
            this.tpt.Text                       = FrmMain.GetWord("Ship Name");
            this.tpu.Text                       = FrmMain.GetWord("Ship From");
            this.tpv.Text                       = FrmMain.GetWord("Ship Addr.");
            this.tpw.Text                       = FrmMain.GetWord("Ship Addr1");
            this.tpx.Text                       = FrmMain.GetWord("Ship Addr2");
            this.tpy.Text                       = FrmMain.GetWord("Ship Addr3");
            this.tpz.Text                       = FrmMain.GetWord("Ship Addr4");
			this.tqa.Text                       = FrmMain.GetWord("Tel No.");
			this.tqe.Text                       = FrmMain.GetWord("Our Ref.");
            this.tqo.Text                       = FrmMain.GetWord("Interval");
			this.tny.Text                       = FrmMain.GetWord("Manage");
			this.tnz.Text                       = FrmMain.GetWord("Memo");
			this.tqm.Text                       = FrmMain.GetWord("Recurring");
			this.groupBox2.Text                 = FrmMain.GetWord("Vendor");
			this.toq.Text                       = FrmMain.GetWord("Sales Rep.");
			this.groupBox4.Text                 = FrmMain.GetWord("Ship");
			this.checkBox1.Text                 = FrmMain.GetWord("Inclusive");
			this.top.Text						= FrmMain.GetWord("Calculate Tax");
			this.chkAutoRef.Text                       = FrmMain.GetWord("Auto Ref.");
			this.tqh.Text						= FrmMain.GetWord("Line Disc. Amount");
			this.ToolTipGeneral.SetToolTip(this.checkBox1, FrmMain.GetWord("Tax included in amount"));
			this.ToolTipGeneral.SetToolTip(this.top, FrmMain.GetWord("Check for calculate tax"));
			this.ToolTipGeneral.SetToolTip(this.chkAutoRef, FrmMain.GetWord("Discount Amount Line"));
			this.ToolTipGeneral.SetToolTip(this.toq, FrmMain.GetWord("Select vendor"));
			this.ToolTipGeneral.SetToolTip(this.tqk, FrmMain.GetWord("Advance..."));
			// These captions copy label Text set earlier in this method, so those labels must be
			// assigned first; moving these lines above them would copy the designer text instead.
			this.tqz.Caption                    = tod.Text;
			this.tra.Caption                    = tqr.Text;   
			this.trb.Caption                    = FrmMain.GetWord("Vendor Name");
			this.trc.Caption                    = tof.Text;
			this.trd.Caption                    = tua.Text;
			this.tre.Caption                    = toe.Text;  
			this.trf.Caption                    = FrmMain.GetWord("Tax Type");
		   	this.trg.Caption                    = FrmMain.GetWord("Description");
			this.trh.Caption                    = FrmMain.GetWord("Memo");
			this.tri.Caption                    = FrmMain.GetWord("Qty");
			this.trj.Caption                    = FrmMain.GetWord("Unit Price");
			this.trk.Caption                    = FrmMain.GetWord("Amount");	
			this.trl.Caption                    = FrmMain.GetWord("Unit");
			this.trm.Caption                    = FrmMain.GetWord("Account");
			this.tug.Caption                    = FrmMain.GetWord("Memo");
			this.tuh.Caption                    = FrmMain.GetWord("Qty");
			this.tui.Caption                    = FrmMain.GetWord(bv.axad(71377));
			this.tle.orw.Caption                = FrmMain.GetWord("Location Code");
			this.tle.orx.Caption                = FrmMain.GetWord("Location Desc");
			this.trp.Properties.Columns[0].Caption    = FrmMain.GetWord("Unit Code");
			this.trp.Properties.Columns[1].Caption    = FrmMain.GetWord("Unit Desc");
		    this.trp.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

			// The tsm captions are set once and then copied into ttg, ttv and ttt, so all four
			// location lookups show the same two headings.
			this.tsm.Columns[0].Caption    = FrmMain.GetWord("Location Code");
			this.tsm.Columns[1].Caption    = FrmMain.GetWord("Location Desc");
			this.ttg.Columns[0].Caption    = tsm.Columns[0].Caption;
			this.ttg.Columns[1].Caption    = tsm.Columns[1].Caption;
			this.ttv.Columns[0].Caption    = tsm.Columns[0].Caption;
			this.ttv.Columns[1].Caption    = tsm.Columns[1].Caption;
			this.ttt.Columns[0].Caption    = tsm.Columns[0].Caption;
			this.ttt.Columns[1].Caption    = tsm.Columns[1].Caption;

            // Unlike the other labels, the tab page titles fall back to the English key when
            // GetWord returns null or empty, so a tab is never left blank.
            string lsPageName = FrmMain.GetWord("Item Line");
            if (string.IsNullOrEmpty(lsPageName)) { lsPageName = "Item Line"; }
			this.xtraTabPage1.Text = lsPageName;
			
            lsPageName = FrmMain.GetWord("Close PO Line");
			if(string.IsNullOrEmpty(lsPageName)) { lsPageName = "Close PO Line"; }
			this.tsv.Text = lsPageName;
			this.tru.Caption = FrmMain.GetWord("Memo");
			this.trv.Caption = FrmMain.GetWord("Qty");
			this.trx.Caption = FrmMain.GetWord("Unit Price");
			this.tsc.Caption = FrmMain.GetWord("Amount");
			this.tse.Caption = FrmMain.GetWord("Unit");
			this.tsa.Caption = FrmMain.GetWord(bv.axad(31175));
			this.tsf.Caption = FrmMain.GetWord("Tel No.");
			this.tsh.Caption = FrmMain.GetWord(bv.axad(31225));
			this.tsj.Caption = FrmMain.GetWord("Account");
			this.tsl.Caption = FrmMain.GetWord(bv.axad(31098));
			this.tsn.Caption = FrmMain.GetWord("Vendor Name");
			this.tsp.Caption = FrmMain.GetWord(bv.axad(31219));
			this.tsr.Caption = FrmMain.GetWord(bv.axad(31221));
			this.tst.Caption = FrmMain.GetWord(bv.axad(31215));
			// This second group copies the first group one to one (tsy from tru, tsz from tsf and
			// so on), so changing a heading in the first group also changes its counterpart here.
			this.tsy.Caption = this.tru.Caption;
			this.tsz.Caption = this.tsf.Caption;
			this.ttb.Caption = this.tsh.Caption;
			this.ttd.Caption = this.tsj.Caption;
			this.ttf.Caption = this.tsl.Caption;
			this.tth.Caption = this.tsn.Caption;
			this.ttj.Caption = this.tsp.Caption;
			this.tto.Caption = this.tsr.Caption;
			this.ttq.Caption = this.tst.Caption;
			this.tts.Caption = FrmMain.GetWord("Ship Addr.");
			this.ttl.Caption = FrmMain.GetWord(bv.axad(32386));
			this.ttn.Caption = FrmMain.GetWord(bv.axad(97054));
			this.ttu.Caption = FrmMain.GetWord(bv.axad(31201));
 
			// ControlsSizeSave runs only after every caption above has been set, and only when the
			// global font has been changed.
			if(LorveNia.FrmMain.pbFontChange)
			{
                this.objGeneralPurpose.ControlsSizeSave(this, this.tme, this.tmd);
			}   
		}
		#endregion
        #endregion
        #region MousEvent
        /// <summary>
        /// Controls are re-laid out on every size change. The tun flag is one-shot: while it is set
        /// and the main window is not maximized, it is cleared and FormMain_Resize runs once. tnx
        /// is made visible on the first size change and stays visible.
        /// </summary>
        private void FrmPeriodBFPurchase_SizeChanged(Object sender, System.EventArgs e)
        {
            this.ResizeFormControls(sender, e);
            if (this.tun)
            {
                if (FrmMain.pbIsMaximized == false)
                {
                    this.tun = false;
                    this.FormMain_Resize(sender, e);
                }
            }
            if (this.tnx.Visible == false)
            {
                this.tnx.Visible = true;
            }
        }

        /// <summary>
        /// The order of steps matters here. Lookup lists are filled before they are cloned and
        /// bound, the connection is opened before the reader queries, and the connection is closed
        /// before the vendor table is fetched.
        /// </summary>
        private void FrmPeriodBFPurchase_Load(object sender, System.EventArgs e)
        {
            this.objGeneralPurpose.GetInventoryPI(this.ton.Inventory);
            FrmMain.SetGridViewFont(this.tuf);
            this.tle.ory.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            this.tle.ory.Appearance.Row.Font = FrmMain.pfFont;
            this.tle.orv.DataSource = this.tno;
            FrmMain.SetGridViewFont(this.tle.ory);
            FrmMain.SetGridViewFont(this.trt);
            FrmMain.SetGridViewFont(this.tsx);
            FrmMain.SetGridViewFont(this.tqx);
            FrmMain.SetGridViewFont(this.tqy);

            // The tsa column is visible only when FrmMain.pbIsParallel is set.
            if (FrmMain.pbIsParallel)
            {
                this.tsa.Visible = true;
            }
            else
            {
                this.tsa.Visible = false;
            }

            // tqg becomes editable only in currency mode; otherwise it keeps whatever ReadOnly
            // setting it already had.
            if (FrmMain.pbIsCurrency)
            {
                this.tqg.ReadOnly = false;
            }
    
            this.tnw.SetHelpKeyword(this, bv.axad(743320));
            this.tmv = "23111";
            // tkz is the toolbar mode that is passed to QryAppSecurity near the end of this
            // method.
            this.tkz = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;

            // The five purchase types join the translated prefix with a fixed suffix. For example,
            // if GetWord returns "Purchase", the first item is "Purchase CASH", and index 0 is
            // selected by default.
            string lsPurchase = FrmMain.GetWord("Purchase");
            this.cboPurchaseType.Items.Add(lsPurchase + " CASH");
            this.cboPurchaseType.Items.Add(lsPurchase + " C/CARD");
            this.cboPurchaseType.Items.Add(lsPurchase + " CHEQUE");
            this.cboPurchaseType.Items.Add(lsPurchase + " C/D");
            this.cboPurchaseType.Items.Add(lsPurchase + " TRF");
            this.cboPurchaseType.SelectedIndex = 0;

            this.tkh.Connection = FrmMain.ConnectionStd;
            FrmMain.SetComboBoxData("Purchase Payment", this.tnp);
            // tng holds either job codes or department codes depending on pbIsJob. tnh is cloned
            // only after that fill, so ttt receives a separate list object with the same entries.
            if (FrmMain.pbIsJob)
            {
                this.objGeneralPurpose.SetComboBoxData("Job Code", this.tng);
            }
            else
            {
                this.objGeneralPurpose.SetComboBoxData("Department Code", this.tng);
            }
            this.tnh = (ArrayList)this.tng.Clone();
            this.tqb.Value = FrmMain.pdDate;
            this.tqq.Value = FrmMain.pdDate;

            FrmSplash.piProgress = 30;
            this.tkg.Refresh();

            FrmMain.SetComboBoxData("Terms", this.tnf);
            FrmMain.SetComboBoxData("Vendor Payment Type", this.tnk);
            FrmMain.SetComboBoxData("Account Code", this.tna);
            FrmMain.SetComboBoxData("Location Code", this.tnl);
            FrmMain.SetComboBoxData("Location Code", this.tnm);
            FrmMain.SetComboBoxData("Location Code", this.tno);
            FrmMain.SetComboBoxData("Recurring Interval", this.tni);
            FrmMain.SetComboBoxData("Job", this.tnq);
            FrmMain.SetComboBoxData("Type of PO 53", this.tns);
            FrmMain.SetComboBoxData("Type of PO 54", this.tnt);
            FrmMain.SetComboBoxData(bv.axad(35232), this.tnu);

            // ArrayList.Clone is shallow, so these four lists are distinct objects that share the
            // same account entries. Only tnc is bound below.
            tnb = (ArrayList)tna.Clone();
            tnc = (ArrayList)tna.Clone();
            tnd = (ArrayList)tna.Clone();
            tne = (ArrayList)tna.Clone();

            tnr = (ArrayList)tnq.Clone();

            this.toy.DataSource = this.tnf;
            this.toz.DataSource = this.tng;
            this.tpj.DataSource = this.tnk;
            this.tqf.DataSource = this.tnq;
            // tsm and ttg are bound to the same list object, tnc, so any change to tnc shows in
            // both.
            this.tsm.DataSource = this.tnc;
            this.ttg.DataSource = this.tnc;

            this.ttt.DataSource = this.tnh;
            this.ttv.DataSource = this.tnp;
            this.tro.DataSource = this.tnr;
            this.trn.DataSource = this.tno;

            // SetDataSource runs after every list above has been filled and bound.
            this.SetDataSource();
            FrmSplash.piProgress = 40;
            this.tkg.Refresh();

            // The connection is opened only if it is closed, so a connection that is already open
            // is reused as is.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            FrmSplash.piProgress = 60;
            this.tkg.Refresh();
            // Thai picks the TITLE column and every other language picks TITLE_A. Both queries
            // return at most 500 accounts with CAT 'E' and INVENTORY equal to FrmMain.pszFalse.
            if (FrmMain.psLanguage == "TH")
            {
                tkh.CommandText = "SELECT ACCOUNT#, TITLE from CYMENEX.CFMSSTD WHERE CAT IN('E') AND INVENTORY = " + FrmMain.pszFalse + " LIMIT 500";
            }
            else
            {
                tkh.CommandText = "SELECT ACCOUNT#, TITLE_A from CYMENEX.CFMSSTD WHERE CAT IN('E') AND INVENTORY = " + FrmMain.pszFalse + " LIMIT 500";
            }          
            tkx = tkh.ExecuteReader();
            // Each row is wrapped in its own try, so a row whose AccTable cannot be built is
            // skipped and the remaining rows are still added to tnj.
            while (tkx.Read())
            {
                try
                {
                    tnj.Add(new AccTable(tkx[0].ToString().Trim(), tkx[1].ToString().Trim()));
                }
                catch { }

            }
            // The reader is closed before tkh is given a new CommandText and executed again.
            this.tkx.Close();

            this.taxRate = FrmMain.pdTaxRate;
            FrmSplash.piProgress = 70;
            this.tkg.Refresh();

            FrmSplash.piProgress = 75;
            this.tkg.Refresh();

            // tqi and tpk are bound only after tnj has been filled from the account reader.
            this.tqi.DataSource = this.tni;
            this.tpk.DataSource = this.tnj;

            // Each table load is wrapped in its own try. If one fails, that table stays as it was
            // and the later loads still run.
            this.tkh.CommandText = "SELECT * from CYMENEX.BATAXTABLE";
            try
            {
                this.toh.TaxTable.Load(this.tkh.ExecuteReader());
            }
            catch { }
            FrmSplash.piProgress = 80;
            this.tkg.Refresh();

            // The header queries keep only rows whose ALLMONEY equals FrmMain.pszFalse, ordered by
            // DOC#. The detail query filters on FLAG_AMT instead.
            this.tkh.CommandText = "SELECT * from CYMENEX.BAPDHD WHERE ALLMONEY = " + FrmMain.pszFalse + " ORDER BY DOC#";
            try
            {
				this.ton.Purchase.Load(this.tkh.ExecuteReader());
            }
            catch { }

            this.tkh.CommandText = "SELECT * from CYMENEX.EAPDHD WHERE ALLMONEY = " + FrmMain.pszFalse + " ORDER BY DOC#";
            try
            {
                this.ton.PurchaseR.Load(this.tkh.ExecuteReader());
            }
            catch { }

            this.tkh.CommandText = "SELECT * from CYMENEX.EWAPDTL WHERE FLAG_AMT = " + FrmMain.pszFalse + " ORDER BY DOC#";
            try
            {
                this.ton.PurchaseDetailR.Load(this.tkh.ExecuteReader());
            }
            catch { }
            // The connection is closed before the vendor table is loaded through objGeneralPurpose.
            FrmMain.ConnectionStd.Close();
            // GetVendorTable fills toh.Vendor after ConnectionStd has been closed by the line
            // above.
            objGeneralPurpose.GetVendorTable(this.toh.Vendor);
            this.tkg.Refresh();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.toa.BringToFront();
            // If toj has entries, the first document is selected, access is enabled, its data is
            // shown through DocNoSelect and NextRefNo, and two Tab keystrokes are queued to move
            // focus. If toj is empty, the form is cleared and access is disabled.
            if (this.toj.Count > 0)
            {
                this.toc.SelectedIndex = 0;
                this.EnableDisableAccess(true);
                DocNoSelect(this.toc.Text);
                NextRefNo();
                SendKeys.Send("{Tab}");
                SendKeys.Send("{Tab}");
            }
            else
            {
                this.CleartForm();
                this.EnableDisableAccess(false);
            }

            FrmSplash.piProgress = 100;
            this.tkg.Refresh();

            // tla and tlb store the form and checkBox1 background colours as they are once loading
            // has finished.
            this.tla = this.BackColor;
            this.tlb = this.checkBox1.BackColor;
            this.QryAppSecurity(this.tkz);
            // tkg is disposed after its last Refresh call; nothing in this handler refreshes it
            // afterwards.
            this.tkg.Dispose();
            this.bHandlersActive = true;
            // From this point on, FormMain_Resize runs on every size change, together with
            // whatever is already attached to SizeChanged.
            this.SizeChanged += new System.EventHandler(this.FormMain_Resize);

           
            this.objGeneralPurpose.GetFormState(this);
            this.objGeneralPurpose.SetCustomGridSize(this.Text + ".TboxGridSize", this.tue);
            // The changed flag is reset after form state and grid size are restored, so all the
            // assignments made during loading are excluded from it.
            this.SetFormChanged(false);
            // If the main window is already maximized, no size change will fire, so
            // FormMain_Resize is called once directly here.
            if (FrmMain.pbIsMaximized)
            {
                FormMain_Resize(this, new System.EventArgs());
            }
            // tly is cleared as the last step of the load.
            this.tly = false;
        }
        #endregion    
    }
}
