// Other names under which the code of FrmPurchaseOrderRG1C calls its methods.
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C
    {
        // The check box's step, as the serial code calls it.
        private void aeqv() { checkBox1_Checked(this, EventArgs.Empty); }
        // Other names for the same steps.
        /// <summary>Outside add and edit, a change to a field begins the edit of the current order.</summary>
        private void MarkChanged() { CmdNew_AddProcedure(); }
        private void CheckAmount() { CmdNew_AddProcedure(); }
        private void CheckUse() { AskSaveChanges(); }
        private void ValidChk() { calTax(); }
        private void LoadSpecialUnit() { filterData(); }
        private void Checking_PONo() { CountBankDetail(); }
        // The document load reloads the order's serials, bills and extras (getSerial, getGroup, getPurchaseEx,
        // in that order).
        private void RebuildCollection(string docNumber) { getSerial(docNumber); }
        private void GetHeaderSL(string docNumber) { getGroup(docNumber); }
        private void ChkDisplayCollection(string docNumber, string refDocNumber) { getPurchaseEx(docNumber, refDocNumber); }
        private void SetToolBarMenu() { RefreshToolbar(ilToolBar); }
        private void SetToolBarMenu(LorveNiaEnum.RefreshToolbarText state) { RefreshToolbar(state); }
        private string strUserCode => FrmMain.psEmployee_id;
        private DbProviderClass dbHelper => DbProvider;
        /// <summary>The colours kept at load (advl, advm) are put back on the form and its check box.</summary>
        private void SetControlBackColor() { BackColor = advl; checkBox1.BackColor = advm; }
        /// <summary>The buying rate of the currency on the working date (1 when none).</summary>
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
