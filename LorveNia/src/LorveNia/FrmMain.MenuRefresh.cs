using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain : Form
    {
        public void MenuRefresh(LorveNiaEnum.MenuRefresh tcCondition)
        {
            switch (tcCondition)
            {
                case LorveNiaEnum.MenuRefresh.DefaultCompany:
                    miStockQuote.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultFont:
                    miExportRTFF.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultFormLabel:
                    miExportExcel.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultCustomer:
                    miExportText.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionTaxSP:
                    miMailCustomer.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionTaxAD:
                    miMailVendor.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionTaxWH:
                    miMailSender.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionTaxCD:
                    miMailCompany.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultZipCode:
                    miExportPDF.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscCat:
                    miExportHTML.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscDep:
                    miImportDB.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscLoc:
                    miImportSTD.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscRegion:
                    miImportSTD1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscTrans:
                    miImportDB1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscUnit:
                    miExportXML.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscPriceLevel:
                    miImportTXT1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscBrand:
                    miExportPDF1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscCur:
                    miImportXML2.Enabled = true;
                    break;

                case LorveNiaEnum.MenuRefresh.DefaultCurrency:
                    miExport.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscModel:
                    miAutoUS2HK.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultComRate:
                    miImportXLS2.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscPE:
                    miImportXLS1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscColor:
                    miExportXLS1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscSize:
                    miExportXLS2.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodAccPeriod:
                    miBackUpWeb.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodYearEndAC:
                    miExportRTF.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodProduct:
                    miMailVendor1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionCom:
                    miExportCustomer.Enabled = true;
                    break;

                case LorveNiaEnum.MenuRefresh.PeriodCustomerB:
                    miRestoreWeb.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodCustomerV:
                    miSciencePos.Enabled = true;
                    break;

                case LorveNiaEnum.MenuRefresh.FunctionCustomer:
                    miXRT.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionEmployee:
                    miXRR.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPO:
                    miBankPO.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentSR:
                    miBankSO.Enabled = true;
                    break;

                case LorveNiaEnum.MenuRefresh.FunctionBankReceivePR:
                    miBankRT.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankReceiveSO:
                    miBankRR.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankReturn:
                    miBankSF.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankRM:
                    miBankPB.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankRF:
                    miBankPR.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankBilling:
                    miBankBilling.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCanPO:
                    miBankCF.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCanRT:
                    miBankCP.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCanPODP:
                    miBankCRF.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCanSO:
                    miBankCS.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCanRRT:
                    miBankCRP.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCanSODP:
                    miBankCRR.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionTax:
                    miComAcc.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsInv:
                    miPrWorkScreen1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsTR:
                    miPrWorkScreen2.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsAdj:
                    miPrImport.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsUP:
                    miPrWorkScreen3.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsBud:
                    miPrBilling.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRF:
                    miPrCheckSum.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRM:
                    miPrECP1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsKit:
                    miPrCheckAch.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsReq1:
                    miPrChangeDate.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsReq2:
                    miPrChangeAlias.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsFG:
                    miPrTaxComputationing.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRRC:
                    miPrUpdatePrice.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRSV:
                    miPrUpdateReorder.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRRV:
                    miPrUpdateCost.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRSC:
                    miPrUpdateSPCost.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsRCH:
                    miPrUpdateCommission.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchasePO:
                    miPrEmailings.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRGW:
                    miPrWareHouse.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRGNo:
                    miPrNoneInv.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRGInv:
                    miPrInv.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchasePODP:
                    miPrPRBill.Enabled = true;
                    miBankPODP.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRT:
                    miPrPRN.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRepRM:
                    miPrCatSummary.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRepRF:
                    miPrPurChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCanPO:
                    miPrPOFlowChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCanRT:
                    miPrPOTranxFlowChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCanRec:
                    miPrPORecFlowChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRP:
                    miLookPO.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseHis:
                    miPrResetBegin.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseAdj:
                    miPrOrphanAdj.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseDC:
                    miPrBuyerCommission.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseOS:
                    miPrBilled.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesQ:
                    miSaSCommission.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSO:
                    miSaWithoutGP.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSOW:
                    miSaProfitSummary.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSONo:
                    miSaInvSummary.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSOInv:
                    miSaSalesSummary.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSODP:
                    miSaWHSO.Enabled = true;
                    miBankSODP.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesRT:
                    miSaSalesCost.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSOR:
                    miSaList.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSORepRM:
                    miSaCatSummary.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCanSO:
                    miSaSOFlowChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCanRT:
                    miSaRBFlowChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCanDel:
                    miSaDeliveryFlowChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesOS:
                    miSaBill.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesHis:
                    miSaResetBegin.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesRS:
                    miSaPL.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesPL:
                    miSaCheckSales.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesDC:
                    miSaSalesCommission.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionARCustomer:
                    miArArchieve.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionARAging:
                    miArCustomerAgingList.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionARReport:
                    miArLists.Enabled = true;
                    break;

                case LorveNiaEnum.MenuRefresh.FunctionAPVendor:
                    miApVendor.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionAPAging:
                    miApAging.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionAPReport:
                    miApReport.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FileSetCompany:
                    miSetCompany.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FileNewCompany:
                    miNewCompany.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FileBackUp:
                    miBackUp.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FileRestore:
                    miRestore.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FilePassword:
                    miPassword.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FileAuthority:
                    miAuthority.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FileChangeCode:
                    miChangeCode.Enabled = true;
                    break;
                    
                case LorveNiaEnum.MenuRefresh.DefaultControlAC:
                case LorveNiaEnum.MenuRefresh.DefaultTax:
                case LorveNiaEnum.MenuRefresh.DefaultMiscP:
                case LorveNiaEnum.MenuRefresh.DefaultMiscS:
                case LorveNiaEnum.MenuRefresh.PeriodMonthEnd:
                case LorveNiaEnum.MenuRefresh.PeriodYearEndPL:
                case LorveNiaEnum.MenuRefresh.PeriodBudget:
                case LorveNiaEnum.MenuRefresh.PeriodBeginningBal:
                case LorveNiaEnum.MenuRefresh.PeriodPriorAdjust:
                case LorveNiaEnum.MenuRefresh.FunctionGLTranx:
                case LorveNiaEnum.MenuRefresh.FunctionGLChartAC:
                case LorveNiaEnum.MenuRefresh.FunctionGLCards:
                case LorveNiaEnum.MenuRefresh.FunctionGLPrepayment:
                case LorveNiaEnum.MenuRefresh.FunctionGLAccruals:
                case LorveNiaEnum.MenuRefresh.FunctionGLUpdateJR:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportTB:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportPL:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportBS:
                case LorveNiaEnum.MenuRefresh.FunctionFAMT:
                case LorveNiaEnum.MenuRefresh.FunctionFAReport:
                case LorveNiaEnum.MenuRefresh.FileReportTB:
                case LorveNiaEnum.MenuRefresh.FileReportPL1:
                case LorveNiaEnum.MenuRefresh.FileReportPL2:
                case LorveNiaEnum.MenuRefresh.FileReportBS:
                case LorveNiaEnum.MenuRefresh.FileReportCF:
                case LorveNiaEnum.MenuRefresh.FileSetOffice:
                case LorveNiaEnum.MenuRefresh.FileImport:
                case LorveNiaEnum.MenuRefresh.FileExport:
                case LorveNiaEnum.MenuRefresh.FileUpdateData:
                case LorveNiaEnum.MenuRefresh.FileConsolidatedInf:
                case LorveNiaEnum.MenuRefresh.FunctionGLAutomate:
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPE:
                case LorveNiaEnum.MenuRefresh.FunctionBankReceiveOI:
                case LorveNiaEnum.MenuRefresh.FunctionBankClearing:
                case LorveNiaEnum.MenuRefresh.DefaultMiscCheck:
                case LorveNiaEnum.MenuRefresh.PeriodAdjustBuyerVendor:
                case LorveNiaEnum.MenuRefresh.FileReportGL:
                case LorveNiaEnum.MenuRefresh.FileReportJP:
                case LorveNiaEnum.MenuRefresh.FileReportJR:
                case LorveNiaEnum.MenuRefresh.FileAudit:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportOT:
                case LorveNiaEnum.MenuRefresh.FileReportOT:
                case LorveNiaEnum.MenuRefresh.FunctionProductsRep:
                case LorveNiaEnum.MenuRefresh.FunctionPOTranx:
                case LorveNiaEnum.MenuRefresh.FunctionSOTranx:
                case LorveNiaEnum.MenuRefresh.FunctionCashTranx:
                case LorveNiaEnum.MenuRefresh.DefaultMiscCC:
                case LorveNiaEnum.MenuRefresh.DefaultMiscJR:
                case LorveNiaEnum.MenuRefresh.DefaultMiscCS:
                case LorveNiaEnum.MenuRefresh.FunctionBankReports:
                case LorveNiaEnum.MenuRefresh.DefaultMiscIn:
                case LorveNiaEnum.MenuRefresh.FunctionJob:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportWS:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportCF:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportCS:
                case LorveNiaEnum.MenuRefresh.DefaultMiscLoan:
                case LorveNiaEnum.MenuRefresh.FunctionBankTR:
                case LorveNiaEnum.MenuRefresh.FunctionBankCanPE:
                case LorveNiaEnum.MenuRefresh.FunctionBankCanOI:
                case LorveNiaEnum.MenuRefresh.FunctionManPB:
                case LorveNiaEnum.MenuRefresh.FunctionManPO:
                case LorveNiaEnum.MenuRefresh.FunctionManPlan:
                case LorveNiaEnum.MenuRefresh.FunctionManReq:
                case LorveNiaEnum.MenuRefresh.FunctionManReqRT:
                case LorveNiaEnum.MenuRefresh.FunctionManRecOP:
                case LorveNiaEnum.MenuRefresh.FunctionManBin:
                case LorveNiaEnum.MenuRefresh.FunctionManUWC:
                case LorveNiaEnum.MenuRefresh.FunctionManUMC:
                case LorveNiaEnum.MenuRefresh.FunctionManUCP:
                case LorveNiaEnum.MenuRefresh.FunctionManCPWC:
                case LorveNiaEnum.MenuRefresh.FunctionManCPMC:
                case LorveNiaEnum.MenuRefresh.FunctionManAI:
                case LorveNiaEnum.MenuRefresh.FunctionManWCG:
                case LorveNiaEnum.MenuRefresh.FunctionManShift:
                case LorveNiaEnum.MenuRefresh.FunctionManType:
                case LorveNiaEnum.MenuRefresh.FunctionManSC:
                case LorveNiaEnum.MenuRefresh.FunctionManDA:
                case LorveNiaEnum.MenuRefresh.FunctionManWSH:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportPRO:
                case LorveNiaEnum.MenuRefresh.DefaultMiscAllo:
                case LorveNiaEnum.MenuRefresh.DefaultMiscA1:
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPE1:
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPE2:
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPE31:
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPE32:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFA:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFA1:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFA2:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFA3:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFA4:
                case LorveNiaEnum.MenuRefresh.DefaultMiscDV:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFAL1:
                case LorveNiaEnum.MenuRefresh.DefaultMiscCus:
                case LorveNiaEnum.MenuRefresh.FunctionFAWO:
                case LorveNiaEnum.MenuRefresh.FunctionFAWS:
                case LorveNiaEnum.MenuRefresh.FunctionFARC:
                case LorveNiaEnum.MenuRefresh.FunctionFAPR:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFACat:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFABrand:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFAModel:
                case LorveNiaEnum.MenuRefresh.FunctionFATO:
                case LorveNiaEnum.MenuRefresh.FunctionFATS:
                case LorveNiaEnum.MenuRefresh.FunctionFAMS:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFADD:
                case LorveNiaEnum.MenuRefresh.DefaultMiscFADP:
                case LorveNiaEnum.MenuRefresh.FunctionSalesPLH:
                    break;

                case LorveNiaEnum.MenuRefresh.DefaultMiscVolDis:
                    miAcTransLog.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscInST:
                    miExportDB1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodCustomerBD:
                    miRestoreWebD.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodCustomerVD:
                    miSciencePosD.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionInvEQ:
                    miUpdateBarcode.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankCashFlow:
                    miChangeDuedate.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentSODPR:
                    miBankBillingwo.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankPaymentPODPR:
                    miBankRRB.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRepCC:
                    miPrPRCat.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCSRG:
                    miPrCatDiscount.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseSELMEZA:
                    miPrCatVendor.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCSRTA1:
                    miPrCollect.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCSRTA2:
                    miPrCatPaid.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCSHis:
                    miPrResetWeb.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSORepRF:
                    miSaSaChart.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesRepCC:
                    miSaCat.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCSDG:
                    miSaCatDiscount.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSELMEZA:
                    miSaCatCustomer.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCSRTA:
                    miSaCatPaid.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCSHis:
                    miSaWeb.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesDMDG:
                    miSaCommission.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesDMRT:
                    miSaCommissionList.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionInvAge:
                    miApCollect.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionFileImport:
                    miImportDB2.Enabled = true;
                    break;
                    
                case LorveNiaEnum.MenuRefresh.FunctionGLRev:
                case LorveNiaEnum.MenuRefresh.FunctionManRecOPCan:
                case LorveNiaEnum.MenuRefresh.FunctionBankCanRecBill:
                case LorveNiaEnum.MenuRefresh.FunctionManPRep:
                case LorveNiaEnum.MenuRefresh.FunctionManPOST:
                case LorveNiaEnum.MenuRefresh.FunctionManPOSTD:
                case LorveNiaEnum.MenuRefresh.FunctionManSPRF:
                case LorveNiaEnum.MenuRefresh.FunctionManBOMVW:
                case LorveNiaEnum.MenuRefresh.FunctionManPOPGSO:
                case LorveNiaEnum.MenuRefresh.FunctionManWCAlt:
                case LorveNiaEnum.MenuRefresh.FunctionFAExport:
                case LorveNiaEnum.MenuRefresh.FunctionHotelAGDPRT:
                case LorveNiaEnum.MenuRefresh.FunctionHotelTax:
                case LorveNiaEnum.MenuRefresh.FunctionHotelRepTax:
                    break;

                case LorveNiaEnum.MenuRefresh.FunctionProductsBarcode:
                    miPrBarcode.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsPricePOS:
                    miPrPricePOS.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsDis:
                    miPrDiscount.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionProductsBar:
                    miPrBarCode1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionBankChangeDuedate:
                    miChangeDueDate.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRGNo1:
                    miPrNoneWithBill.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRGW1:
                    miPrWithoutBill.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseRGInv1:
                    miPrBilled1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseReq:
                    miPrNoSupplier.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseReqOS:
                    miPrNoSupplierOS.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSONo1:
                    miSaInvSummary1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSOW1:
                    miSaProfitSummary1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesSOInv1:
                    miSaSalesSummary1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionSalesCanSOS:
                    miSaSOFlowChart1.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseCanPOP:
                    miPrPOOutstanding.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.DefaultMiscBranch:
                    miImportTXT2.Enabled = true;
                    break;
                case LorveNiaEnum.MenuRefresh.PeriodProdAdj:
                    miAutoD2H1.Enabled = true;
                    break;
                
                case LorveNiaEnum.MenuRefresh.FunctionManSFA:
                case LorveNiaEnum.MenuRefresh.FunctionManSFU:
                case LorveNiaEnum.MenuRefresh.FunctionManSFUCan:
                case LorveNiaEnum.MenuRefresh.FunctionManReqRTI:
                case LorveNiaEnum.MenuRefresh.FunctionManPlanMC:
                case LorveNiaEnum.MenuRefresh.FunctionGLReportDep1:
                case LorveNiaEnum.MenuRefresh.FunctionGLUpdateUndo:
                case LorveNiaEnum.MenuRefresh.FunctionPurchaseShipTax:
                    break;
                    
                default:
                    break;
            }
        }
    }
}
