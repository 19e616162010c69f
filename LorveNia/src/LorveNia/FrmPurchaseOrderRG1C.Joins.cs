// Names the pieces of FrmPurchaseOrderRG1C call under another spelling, joined to the pieces' methods
// (by the declaration order of the obfuscated names, callers and signatures). The steps no piece holds
// (aert to aesj) are in FrmPurchaseOrderRG1C.Steps.cs, InitializeComponent in FrmPurchaseOrderRG1C.Designer.cs.
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C
    {
        // The short names run in the order of the methods of the pieces (Commands: aeok; Toolbar: aeol to
        // aeop; Save: aeoq to aeou; SaveDelete: SavePurchaseExtras to FlashParentForm; Document: aepj to aeqg; Calculate: aeqh to aeqw;
        // ReportDetail: aeqx to aere; ReportData: aerf, aerg; Serials: FillPrintTables to PostItemStock; Verify: to aeto;
        // LineEdits: DetailView_CustomDrawCell to aeuo; FindPanel: aeup to aevf).
        private void aeok() { InitializeCommands(); }
        private void aeom() { CmdNew_AddProcedure(); }
        private void aeoo() { CmdSave_AddProcedure(); }
        private void aeoq() { SaveHeader(); }
        private void aeor(bool vatIncluded) { SaveDetail(vatIncluded); }
        private void aeos() { SaveSchedule(); }
        private void aeot() { UpdateLocations(); }
        private void aeou() { SaveProductGroups(); }
        private void aepk(bool save) { Gv_ChangeLayout(save); }
        private void aepq(object sender, EventArgs e) { pnlControl_Selecting(sender, e); }
        private void aepr() { StatusBarUpdate(); }
        private void aept() { NewDetail(); }
        private void aepu() { GetVendorInfo(); }
        private void aeqs() { calTax2(); }
        private void aeqt() { calMoney(); }
        private void aeqv() { checkBox1_Checked(this, EventArgs.Empty); }
        private void aeqw() { calMisc(); }
        private void aeqx() { GenDetailRSum(); }
        private void aeqy() { GenDetailR(); }
        private void aeqz() { GenDetailRQty(); }
        private void aera() { RebuildDetailS(); }
        private void aerc() { SelectLastReport(); }
        private bool aerd() { return CheckDetailCount(); }
        private void aere() { ReportCombo_Update(); }
        private void aerf() { BuildPagedReportData(); }
        private void aerg() { BuildFormReportData(); }
        private bool aesk() { return VerifyDetailDataBeforeSave(); }
        private void aesl() { SaveTrxCashJournal(); }
        private bool aesm() { return VerifyBeforeSave(); }
        private void aesr(object sender, EventArgs e) { UpdateNewSize(sender, e); }
        private void aesy() { RunReport(); }
        private bool aetf() { return VerifyBankDetail(); }
        private void aetg() { SaveBankDetail(); }
        private void aeto(bool enabled) { SetDetailEnabled(enabled); }
        private void aeup() { fosabUpdate(); }
        private bool aeuy() { return fosAfterEnterFind(); }
        // Word names of the other pieces for the same steps.
        /// <summary>Outside add and edit, a change to a field begins the edit of the current order.</summary>
        private void MarkChanged() { CmdNew_AddProcedure(); }
        private void CheckAmount() { CmdNew_AddProcedure(); }
        private void CheckUse() { AskSaveChanges(); }
        private void ValidChk() { calTax(); }
        private void LoadSpecialUnit() { filterData(); }
        private void Checking_PONo() { CountBankDetail(); }
        // The document load reloads the order's serials, bills and extras (.Calculate's getSerial, getGroup, getPurchaseEx:
        // aeqn-aeqp, in that order), as FrmPurchaseOrderRG1's load runs acik, acil and acim with the order number.
        private void RebuildCollection(string docNumber) { getSerial(docNumber); }
        private void GetHeaderSL(string docNumber) { getGroup(docNumber); }
        private void ChkDisplayCollection(string docNumber, string refDocNumber) { getPurchaseEx(docNumber, refDocNumber); }
        private void SetToolBarMenu() { RefreshToolbar(advk); }
        private void SetToolBarMenu(LorveNiaEnum.RefreshToolbarText state) { RefreshToolbar(state); }
        private LorveNiaEnum.RefreshToolbarText ilToolBar => advk;
        private string strUserCode => FrmMain.psEmployee_id;
        private DbProviderClass dbHelper => DbProvider;
        /// <summary>The colours kept at load (advl, advm) are put back on the form and its check box.</summary>
        private void SetControlBackColor() { BackColor = advl; checkBox1.BackColor = advm; }
        /// <summary>The buying rate of the currency on the working date (1 when none), as FrmPurchaseOrderRG1.SetExchangeRate.</summary>
        private void SetCurrency(string currency)
        {
            fCurrencyFormat = FrmMain.GetBuyingRate(currency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            if (fCurrencyFormat == 0) fCurrencyFormat = 1;
            if (rowsHeader != null) rowsHeader["ExchangeRate"] = fCurrencyFormat;
        }
        private void GridView_PO_SOKeyDown(object sender, KeyEventArgs e) { fohpeNoEdt_KeyDown(sender, e); }
        private void GridControl_PO_SODoubleClick(object sender, EventArgs e) { fodfFind_Click(sender, e); }
    }
}
