// Names the pieces of FrmPurchaseOrderRG1C call under another spelling, joined to the pieces' methods
// (by caller, signature and the sibling order screens' same steps). Not yet complete: InitializeComponent
// and the save steps aeou, aerv, aeru, aesm, the report edit aesy, aesh, aeup, the calculation steps of
// aerq, Checking_PONo, the unit popup's handlers and a few fields are still missing.
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C
    {
        private void aeok() { InitializeCommands(); }
        private void aerc() { SelectLastReport(); }
        private void aepk(bool save) { Gv_ChangeLayout(save); }
        private void aesr(object sender, EventArgs e) { UpdateNewSize(sender, e); }
        private void aeto(bool enabled) { SetDetailEnabled(enabled); }
        private void aept() { NewDetail(); }
        private void aepr() { StatusBarUpdate(); }
        private void aepu() { StatusBarUpdate(); }
        private void aere() { RunReport(); }
        private void aepq(object sender, EventArgs e) { FrmGeneralForm_ToolBarButtonClick(sender, e); }
        /// <summary>Outside add and edit, a change to a field begins the edit of the current order.</summary>
        private void aeom() { CmdNew_AddProcedure(); }
        private void MarkChanged() { CmdNew_AddProcedure(); }
        private void CheckAmount() { CmdNew_AddProcedure(); }
        private void aeoo() { CmdSave_AddProcedure(); }
        private void CheckUse() { aepg(); }
        private void aeqs() { calTax(); }
        private void aeqt() { calTax2(); }
        private void aeqy() { calMisc(); }
        private void ValidChk() { calTax(); }
        private void aerf() { BuildFormReportData(); }
        private void aerg() { BuildPagedReportData(); }
        private bool aeuy() { return !advw.CheckExisting(2, aene.Text.Trim()); }
        private bool aesc() { return VerifyDetailDataBeforeSave(); }
        private bool aerd() { return CheckDetailCount(); }
        private bool aesk() { return VerifyBeforeSave(); }
        private bool aetf() { return VerifyBankDetail(); }
        private void aeoq() { SaveHeader(); }
        private void aeos() { SaveSchedule(); }
        private void aeot() { UpdateLocations(); }
        private void aesl() { SaveProductGroups(); }
        private void aeor(bool vatIncluded) { SaveDetail(vatIncluded); }
        private void aetg() { SaveBankDetail(); }
        private void aert() { SaveTrxCashJournal(); }
        private void aese(int page) { aeco.SelectedTabPageIndex = page; }
        private void RebuildCollection(string docNumber) { RebuildDetailS(); }
        private void GetHeaderSL(string docNumber) { GetVendorInfo(); }
        private void ChkDisplayCollection(string docNumber, string refDocNumber) { getPurchaseEx(docNumber, refDocNumber); }
        private void SetToolBarMenu() { aeph(advk); }
        private void SetToolBarMenu(LorveNiaEnum.RefreshToolbarText state) { aeph(state); }
        private LorveNiaEnum.RefreshToolbarText ilToolBar => advk;
        private string strUserCode => FrmMain.psEmployee_id;
        /// <summary>The colours kept at load (advl, advm) are put back on the form and its check box.</summary>
        private void SetControlBackColor() { BackColor = advl; checkBox1.BackColor = advm; }
        /// <summary>The buying rate of the currency on the working date (1 when none), as FrmPurchaseOrderRG1.SetExchangeRate.</summary>
        private void SetCurrency(string currency)
        {
            fCurrencyFormat = FrmMain.GetBuyingRate(currency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            if (fCurrencyFormat == 0) fCurrencyFormat = 1;
            txtRate.Text = fCurrencyFormat.ToString();
            if (rowsHeader != null) rowsHeader["ExchangeRate"] = fCurrencyFormat;
        }
        private void GridView_PO_SOKeyDown(object sender, KeyEventArgs e) { fohpeNoEdt_KeyDown(sender, e); }
        private void GridControl_PO_SODoubleClick(object sender, EventArgs e) { fodfFind_Click(sender, e); }
    }
}
