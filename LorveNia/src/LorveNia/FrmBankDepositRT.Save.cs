/*
 * Saves a bank deposit or payment header and its detail lines through prepared commands that share
 * FrmMain.pTransaction, and checks the document number typed in urt. InsertCurrentRow and
 * UpdateCurrentRow first copy form values into the current header row, then copy that row's
 * columns into the command parameters. SaveDetailRows, InsertDetailRows and UpdateBalances send
 * detail rows picked by changing dvDetail's row-state and row filters. Every command runs only
 * while bTransactionOk is true, and ShowError rolls back and clears that flag, so after the first
 * failure the remaining commands in the save are skipped. ValidateNumber and CheckNumber accept a
 * free number into upi and the header row, or reject a number that is already taken.
 */
namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmBankDepositRT : MDIForm
    {
        #region Methods

        private void InsertCurrentRow()
        {
            // Works on the header row at the binding's current position. The form values are
            // written into this row first because the parameters below are read back from the row,
            // not from the controls.
            this.uoy = (DataRowView) this.BindingContext[this.dvHeader].Current;
            // Only index 1 of the sequence combo copies BDDT_Type into BDDT_CashType. Every other
            // index leaves the cash type as it is.
            if (this.comboBox12.SelectedIndex == 1)
            {
                this.uoy["BDDT_CashType"] = this.uoy["BDDT_Type"];
            }
            // The sequence is stored as text one higher than the combo index, so index 0 gives "1"
            // and index 2 gives "3".
            int sequence = this.comboBox12.SelectedIndex + 1;
            this.uoy["BDDT_Sequence"] = sequence.ToString();
            this.uoy["BDDT_No"]       = this.upr;
            this.uoy["BDDT_Remark"]   = this.uph;
            this.uoy["BDDT_GLFrom"]   = this.upj;
            this.uoy["BDDT_Currency"] = this.ups;
            // The debit date keeps its time of day, while .Date cuts the cheque date to midnight.
            this.uoy["BDDT_DbDate"]   = this.urr.Value;
            this.uoy["BDDT_ChqDate"]  = this.usb.Value.Date;
            // EndEdit commits the values into the row before they are copied into the parameters
            // below.
            this.uoy.EndEdit();
            // Parameters are looked up by name, so each name here has to match a parameter defined
            // on the uoj command.
            this.uoj.Parameters["@bdds_emp"].Value              = FrmMain.psEmployee_id;
            this.uoj.Parameters["BDDT_No"].Value                = this.uoy["BDDT_No"];
            this.uoj.Parameters["@BDDS_BANK"].Value             = this.uoy["BDDT_Bank"];
            this.uoj.Parameters["BDDT_Bank"].Value              = this.uoy["BDDT_Bank"];
            this.uoj.Parameters["BDDT_BranchCode"].Value        = this.uoy["BDDT_BranchCode"];
            this.uoj.Parameters["BDDT_AccNumber"].Value         = this.uoy["BDDT_AccNumber"];
            this.uoj.Parameters["BDDT_AccName"].Value           = this.uoy["BDDT_AccName"];
            this.uoj.Parameters["BDDT_AccType"].Value           = this.uoy["BDDT_AccType"];
            this.uoj.Parameters["BDDT_BankRef"].Value           = this.uoy["BDDT_BankRef"];
            this.uoj.Parameters["BDDT_ChqNumber"].Value         = this.uoy["BDDT_ChqNumber"];
            this.uoj.Parameters["BDDT_Type"].Value              = this.uoy["BDDT_Type"];
            this.uoj.Parameters["BDDT_BankProv"].Value          = this.uoy["BDDT_BankProv"];
            this.uoj.Parameters["BDDT_SourceType"].Value        = this.uoy["BDDT_SourceType"];
            this.uoj.Parameters["BDDT_MRTRef"].Value            = this.uoy["BDDT_MRTRef"];
            this.uoj.Parameters["BDDT_Sequence"].Value          = this.uoy["BDDT_Sequence"];
            this.uoj.Parameters["BDDT_BankBookID"].Value        = this.uoy["BDDT_BankBookID"];
            this.uoj.Parameters["BDDT_CurrencyRate"].Value      = this.uoy["BDDT_CurrencyRate"];
            this.uoj.Parameters["PLTD_STotal"].Value            = this.uoy["PLTD_STotal"];
            this.uoj.Parameters["BDDT_Currency"].Value          = this.uoy["BDDT_Currency"];
            this.uoj.Parameters["BDDT_MRTRefID"].Value          = this.uoy["BDDT_MRTRefID"];
            this.uoj.Parameters["BDDT_ChqDate"].Value           = this.uoy["BDDT_ChqDate"];
            this.uoj.Parameters["BDDT_Status"].Value            = this.uoy["BDDT_Status"];
            this.uoj.Parameters["BDDT_Link"].Value              = this.uoy["BDDT_Link"];
            this.uoj.Parameters["BDDT_Remark"].Value            = this.uoy["BDDT_Remark"];
            this.uoj.Parameters["BDDT_Exp"].Value               = this.uoy["BDDT_Exp"];
            this.uoj.Parameters["BDDT_GLTo"].Value              = this.uoy["BDDT_GLTo"];
            this.uoj.Parameters["BDDT_DocType"].Value           = this.uoy["BDDT_DocType"];
            this.uoj.Parameters["BDDT_Number"].Value            = this.uoy["BDDT_Number"];
            this.uoj.Parameters["BDDT_DbDate"].Value            = this.uoy["BDDT_DbDate"];
            this.uoj.Parameters["BDDT_ExportTime"].Value        = this.uoy["BDDT_ExportTime"];
            this.uoj.Parameters["BDDT_GLFrom"].Value            = this.uoy["BDDT_GLFrom"];
            // @bdds_print and @bdds_autorec are fixed to false for a new record rather than taken
            // from the row.
            this.uoj.Parameters["@bdds_print"].Value            = false;
            this.uoj.Parameters["BDDT_ReconcileOnly"].Value     = this.uoy["BDDT_ReconcileOnly"];
            this.uoj.Parameters["@bdds_autorec"].Value          = false;
            this.uoj.Parameters["BDDT_BDDTRef"].Value           = this.uoy["BDDT_BDDTRef"];
            this.uoj.Parameters["BDDT_Printed"].Value           = this.uoy["BDDT_Printed"];
            this.uoj.Parameters["BDDT_SourceTranType"].Value    = this.uoy["BDDT_SourceTranType"];
            this.uoj.Parameters["BDDT_SourceTranTypeID"].Value  = this.uoy["BDDT_SourceTranTypeID"];
            this.uoj.Parameters["BDDT_CreatedBy"].Value         = this.uoy["BDDT_CreatedBy"];
            this.uoj.Parameters["BDDT_POSID"].Value             = this.uoy["BDDT_POSID"];
            this.uoj.Parameters["@timestamp"].Value             = FrmMain.pdTimeStamp;
            // If an earlier step already failed, bTransactionOk is false and nothing is sent, so
            // the row keeps BDDT_UsrID unset.
            if (this.bTransactionOk)
            {
                try
                {
                    // After the insert, uoe is run with the same number and timestamp. Its single
                    // result is parsed as an int and stored as BDDT_UsrID, which UpdateCurrentRow
                    // later sends back.
                    this.uoj.ExecuteNonQuery();
                    this.uoe.Parameters["BDDT_Number"].Value = this.uoy["BDDT_Number"];
                    this.uoe.Parameters["@timestamp"].Value  = FrmMain.pdTimeStamp;
                    this.uoy["BDDT_UsrID"] = int.Parse(this.uoe.ExecuteScalar().ToString());
                    this.uoy.EndEdit();
                }
                catch (Exception exception)
                {
                    // A failure in the insert, the lookup or the int parse rolls back the shared
                    // transaction and clears bTransactionOk through ShowError.
                    this.ShowError(exception.Message);
                }
            }
        }

        private void UpdateCurrentRow()
        {
            // Clearing upz first keeps OnDetailChanged from calling SaveData again while this save
            // is running.
            this.upz = false;
            // Unlike the insert path, only the sequence, number, currency and the two dates are
            // refreshed from the form. The cash type, remark and GL-from columns keep their stored
            // values.
            this.uoy = (DataRowView) this.BindingContext[this.dvHeader].Current;
            int sequence = this.comboBox12.SelectedIndex + 1;
            this.uoy["BDDT_Sequence"] = sequence.ToString();
            this.uoy["BDDT_No"]       = this.upr;
            this.uoy["BDDT_Currency"] = this.ups;
            this.uoy["BDDT_DbDate"]   = this.urr.Value;
            this.uoy["BDDT_ChqDate"]  = this.usb.Value.Date;
            this.uoy.EndEdit();
            this.uog.Parameters["@bdds_emp"].Value              = FrmMain.psEmployee_id;
            this.uog.Parameters["BDDT_No"].Value                = this.uoy["BDDT_No"];
            this.uog.Parameters["@BDDS_BANK"].Value             = this.uoy["BDDT_Bank"];
            this.uog.Parameters["BDDT_Bank"].Value              = this.uoy["BDDT_Bank"];
            this.uog.Parameters["BDDT_BranchCode"].Value        = this.uoy["BDDT_BranchCode"];
            this.uog.Parameters["BDDT_AccNumber"].Value         = this.uoy["BDDT_AccNumber"];
            this.uog.Parameters["BDDT_AccName"].Value           = this.uoy["BDDT_AccName"];
            this.uog.Parameters["BDDT_AccType"].Value           = this.uoy["BDDT_AccType"];
            this.uog.Parameters["BDDT_BankRef"].Value           = this.uoy["BDDT_BankRef"];
            this.uog.Parameters["BDDT_ChqNumber"].Value         = this.uoy["BDDT_ChqNumber"];
            this.uog.Parameters["BDDT_Type"].Value              = this.uoy["BDDT_Type"];
            this.uog.Parameters["BDDT_BankProv"].Value          = this.uoy["BDDT_BankProv"];
            this.uog.Parameters["BDDT_SourceType"].Value        = this.uoy["BDDT_SourceType"];
            this.uog.Parameters["BDDT_MRTRef"].Value            = this.uoy["BDDT_MRTRef"];
            this.uog.Parameters["BDDT_Sequence"].Value          = this.uoy["BDDT_Sequence"];
            this.uog.Parameters["BDDT_BankBookID"].Value        = this.uoy["BDDT_BankBookID"];
            this.uog.Parameters["BDDT_CurrencyRate"].Value      = this.uoy["BDDT_CurrencyRate"];
            this.uog.Parameters["PLTD_STotal"].Value            = this.uoy["PLTD_STotal"];
            this.uog.Parameters["BDDT_Currency"].Value          = this.uoy["BDDT_Currency"];
            this.uog.Parameters["BDDT_MRTRefID"].Value          = this.uoy["BDDT_MRTRefID"];
            this.uog.Parameters["BDDT_ChqDate"].Value           = this.uoy["BDDT_ChqDate"];
            this.uog.Parameters["BDDT_Status"].Value            = this.uoy["BDDT_Status"];
            this.uog.Parameters["BDDT_Link"].Value              = this.uoy["BDDT_Link"];
            this.uog.Parameters["BDDT_Remark"].Value            = this.uoy["BDDT_Remark"];
            this.uog.Parameters["BDDT_Exp"].Value               = this.uoy["BDDT_Exp"];
            this.uog.Parameters["BDDT_GLTo"].Value              = this.uoy["BDDT_GLTo"];
            this.uog.Parameters["BDDT_DocType"].Value           = this.uoy["BDDT_DocType"];
            this.uog.Parameters["BDDT_Number"].Value            = this.uoy["BDDT_Number"];
            this.uog.Parameters["BDDT_DbDate"].Value            = this.uoy["BDDT_DbDate"];
            this.uog.Parameters["BDDT_ExportTime"].Value        = this.uoy["BDDT_ExportTime"];
            this.uog.Parameters["BDDT_GLFrom"].Value            = this.uoy["BDDT_GLFrom"];
            this.uog.Parameters["@bdds_print"].Value            = false;
            this.uog.Parameters["BDDT_ReconcileOnly"].Value     = this.uoy["BDDT_ReconcileOnly"];
            this.uog.Parameters["@bdds_autorec"].Value          = false;
            this.uog.Parameters["BDDT_BDDTRef"].Value           = this.uoy["BDDT_BDDTRef"];
            this.uog.Parameters["BDDT_Printed"].Value           = this.uoy["BDDT_Printed"];
            this.uog.Parameters["BDDT_SourceTranType"].Value    = this.uoy["BDDT_SourceTranType"];
            this.uog.Parameters["BDDT_SourceTranTypeID"].Value  = this.uoy["BDDT_SourceTranTypeID"];
            this.uog.Parameters["BDDT_CreatedBy"].Value         = this.uoy["BDDT_CreatedBy"];
            this.uog.Parameters["BDDT_POSID"].Value             = this.uoy["BDDT_POSID"];
            this.uog.Parameters["@timestamp"].Value             = FrmMain.pdTimeStamp;
            // The BDDT_UsrID filled in by InsertCurrentRow is sent along with the other columns.
            this.uog.Parameters["BDDT_UsrID"].Value             = this.uoy["BDDT_UsrID"];
            try
            {
                // Here the flag check sits inside the try, so a failing update reaches ShowError
                // in the same way as in the insert path.
                if (this.bTransactionOk)
                {
                    this.uog.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception.Message);
            }
        }

        private void SaveDetailRows()
        {
            this.upz = false;
            // The deleted rows are handled first. With this filter the view shows only rows marked
            // deleted, and reading them gives their original values, which still hold the
            // BDDT_UsrID to send.
            this.dvDetail.RowStateFilter = DataViewRowState.Deleted;
            if (this.dvDetail.Count > 0)
            {
                // The transaction is attached only when there is something to run, so an empty
                // view leaves the command untouched.
                this.uoo.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.dvDetail.Count; i++)
            {
                this.uoo.Parameters["BDDT_UsrID"].Value  = this.dvDetail[i]["BDDT_UsrID"];
                // Each delete is keyed by the row's BDDT_UsrID together with the number currently
                // typed in urt, not the number stored in the row.
                this.uoo.Parameters["BDDT_Number"].Value = this.urt.Text;
                try
                {
                    if (this.bTransactionOk)
                    {
                        this.uoo.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.ShowError(exception.Message);
                }
            }
            // uqk selects the path. When it is false, added type 1 rows are inserted here with
            // uon. When it is true, this step is skipped and the modified rows go through uon
            // below instead.
            if (!this.uqk)
            {
                this.dvDetail.RowStateFilter = DataViewRowState.Added;
                // This row filter stays in force for the modified-rows pass below. It is only
                // cleared before the final all-rows pass.
                this.dvDetail.RowFilter = "BDDT_Type = 1";
                if (this.dvDetail.Count > 0)
                {
                    this.uon.Transaction = FrmMain.pTransaction;
                }
                for (int j = 0; j < this.dvDetail.Count; j++)
                {
                    this.uon.Parameters["@bdds_emp"].Value          = FrmMain.psEmployee_id;
                    this.uon.Parameters["BDDT_Amount"].Value        = this.dvDetail[j].Row["BDDT_Amount"];
                    this.uon.Parameters["BDDT_Type"].Value          = this.dvDetail[j].Row["BDDT_Type"];
                    this.uon.Parameters["BDDT_Link"].Value          = this.dvDetail[j].Row["BDDT_Link"];
                    // @bdds_depnumber takes usv's text, while @bdds_exporttime and BDDT_Number
                    // both take urt's text.
                    this.uon.Parameters["@bdds_depnumber"].Value    = this.usv.Text;
                    this.uon.Parameters["@bdds_exporttime"].Value   = this.urt.Text;
                    this.uon.Parameters["BDDT_Number"].Value        = this.urt.Text;
                    this.uon.Parameters["BDDT_GLFrom"].Value        = this.upj;
                    // The rate is the form-wide exchangeRate set by SetCurrencyRate, the same for
                    // every row, and not a value read from the row.
                    this.uon.Parameters["BDDT_CurrencyRate"].Value  = this.exchangeRate;
                    this.uon.Parameters["BDDT_BDDTRefID"].Value     = this.dvDetail[j].Row["BDDT_BDDTRefID"];
                    this.uon.Parameters["@timestamp"].Value         = FrmMain.pdTimeStamp;
                    try
                    {
                        if (this.bTransactionOk)
                        {
                            this.uon.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.ShowError(exception.Message);
                    }
                }
            }
            // The view now shows only modified rows. While the filter above is still set, these
            // are narrowed to type 1.
            this.dvDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.uqk)
            {
                // With uqk set, the modified type 1 rows are sent through the insert command uon
                // rather than the update command.
                this.dvDetail.RowFilter = "BDDT_Type = 1";
                if (this.dvDetail.Count > 0)
                {
                    this.uon.Transaction = FrmMain.pTransaction;
                }
                for (int k = 0; k < this.dvDetail.Count; k++)
                {
                    this.uon.Parameters["@bdds_emp"].Value          = FrmMain.psEmployee_id;
                    this.uon.Parameters["BDDT_Amount"].Value        = this.dvDetail[k].Row["BDDT_Amount"];
                    this.uon.Parameters["BDDT_Type"].Value          = this.dvDetail[k].Row["BDDT_Type"];
                    this.uon.Parameters["BDDT_Link"].Value          = this.dvDetail[k].Row["BDDT_Link"];
                    this.uon.Parameters["@bdds_depnumber"].Value    = this.usv.Text;
                    this.uon.Parameters["@bdds_exporttime"].Value   = this.urt.Text;
                    this.uon.Parameters["BDDT_Number"].Value        = this.urt.Text;
                    this.uon.Parameters["BDDT_GLFrom"].Value        = this.upj;
                    this.uon.Parameters["BDDT_CurrencyRate"].Value  = this.exchangeRate;
                    this.uon.Parameters["BDDT_BDDTRefID"].Value     = this.dvDetail[k].Row["BDDT_BDDTRefID"];
                    this.uon.Parameters["@timestamp"].Value         = FrmMain.pdTimeStamp;
                    try
                    {
                        if (this.bTransactionOk)
                        {
                            this.uon.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.ShowError(exception.Message);
                    }
                }
            }
            else
            {
                if (this.dvDetail.Count > 0)
                {
                    // Without uqk, the modified rows still under the type 1 filter are sent
                    // through the update command uom, keyed by their BDDT_UsrID.
                    this.uom.Transaction = FrmMain.pTransaction;
                }
                for (int m = 0; m < this.dvDetail.Count; m++)
                {
                    this.uom.Parameters["@bdds_emp"].Value          = FrmMain.psEmployee_id;
                    this.uom.Parameters["BDDT_Amount"].Value        = this.dvDetail[m].Row["BDDT_Amount"];
                    this.uom.Parameters["BDDT_Type"].Value          = this.dvDetail[m].Row["BDDT_Type"];
                    this.uom.Parameters["BDDT_Link"].Value          = this.dvDetail[m].Row["BDDT_Link"];
                    this.uom.Parameters["@bdds_depnumber"].Value    = this.usv.Text;
                    this.uom.Parameters["@bdds_exporttime"].Value   = this.urt.Text;
                    this.uom.Parameters["BDDT_Number"].Value        = this.urt.Text;
                    this.uom.Parameters["BDDT_GLFrom"].Value        = this.upj;
                    this.uom.Parameters["BDDT_CurrencyRate"].Value  = this.exchangeRate;
                    this.uom.Parameters["BDDT_BDDTRefID"].Value     = this.dvDetail[m].Row["BDDT_BDDTRefID"];
                    this.uom.Parameters["@timestamp"].Value         = FrmMain.pdTimeStamp;
                    this.uom.Parameters["BDDT_UsrID"].Value         = this.dvDetail[m]["BDDT_UsrID"];
                    // @BDDS_POSID is filled with urt's text, the same value as BDDT_Number.
                    this.uom.Parameters["@BDDS_POSID"].Value        = this.urt.Text;
                    try
                    {
                        if (this.bTransactionOk)
                        {
                            this.uom.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.ShowError(exception.Message);
                    }
                }
                // Clearing both filters makes this second uom pass cover every current row,
                // whether added, modified or unchanged, including rows already sent in the pass
                // above.
                this.dvDetail.RowFilter = "";
                this.dvDetail.RowStateFilter = DataViewRowState.CurrentRows;
                if (this.dvDetail.Count > 0)
                {
                    this.uom.Transaction = FrmMain.pTransaction;
                }
                for (int n = 0; n < this.dvDetail.Count; n++)
                {
                    this.uom.Parameters["@bdds_emp"].Value          = FrmMain.psEmployee_id;
                    this.uom.Parameters["BDDT_Amount"].Value        = this.dvDetail[n].Row["BDDT_Amount"];
                    this.uom.Parameters["BDDT_Type"].Value          = this.dvDetail[n].Row["BDDT_Type"];
                    this.uom.Parameters["BDDT_Link"].Value          = this.dvDetail[n].Row["BDDT_Link"];
                    this.uom.Parameters["@bdds_depnumber"].Value    = this.usv.Text;
                    this.uom.Parameters["@bdds_exporttime"].Value   = this.urt.Text;
                    this.uom.Parameters["BDDT_Number"].Value        = this.urt.Text;
                    this.uom.Parameters["BDDT_GLFrom"].Value        = this.upj;
                    this.uom.Parameters["BDDT_CurrencyRate"].Value  = this.exchangeRate;
                    this.uom.Parameters["BDDT_BDDTRefID"].Value     = this.dvDetail[n].Row["BDDT_BDDTRefID"];
                    this.uom.Parameters["@timestamp"].Value         = FrmMain.pdTimeStamp;
                    this.uom.Parameters["BDDT_UsrID"].Value         = this.dvDetail[n]["BDDT_UsrID"];
                    this.uom.Parameters["@BDDS_POSID"].Value        = this.urt.Text;
                    try
                    {
                        if (this.bTransactionOk)
                        {
                            this.uom.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.ShowError(exception.Message);
                    }
                }
            }
            // The view is reset to all current rows with no filter so the grid shows everything
            // again. uqk is cleared so the next save takes the added-rows path unless it is set
            // again.
            this.dvDetail.RowStateFilter = DataViewRowState.CurrentRows;
            this.dvDetail.RowFilter = "";
            this.uqk = false;
        }

        private void InsertDetailRows()
        {
            // Clears upz for the same reason as the other save methods, so OnDetailChanged does
            // not start another save.
            this.upz = false;
            // Only type 1 rows are inserted. The filter is not cleared when the method ends, so
            // the view stays narrowed to type 1 for whatever runs next.
            this.dvDetail.RowFilter = "BDDT_Type = 1";
            // The binding manager wraps dvDetail, so its count is the filtered count under
            // whatever row-state filter is currently set.
            int count = this.BindingContext[this.dvDetail].Count;
            if (count > 0)
            {
                this.uon.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                this.uon.Parameters["@bdds_emp"].Value          = FrmMain.psEmployee_id;
                this.uon.Parameters["BDDT_Amount"].Value        = this.dvDetail[i].Row["BDDT_Amount"];
                this.uon.Parameters["BDDT_Type"].Value          = this.dvDetail[i].Row["BDDT_Type"];
                this.uon.Parameters["BDDT_Link"].Value          = this.dvDetail[i].Row["BDDT_Link"];
                this.uon.Parameters["@bdds_depnumber"].Value    = this.usv.Text;
                this.uon.Parameters["@bdds_exporttime"].Value   = this.urt.Text;
                // The inserted lines get urt's number and the form's GL-from value and rate rather
                // than values from each row.
                this.uon.Parameters["BDDT_Number"].Value        = this.urt.Text;
                this.uon.Parameters["BDDT_GLFrom"].Value        = this.upj;
                this.uon.Parameters["BDDT_CurrencyRate"].Value  = this.exchangeRate;
                this.uon.Parameters["BDDT_BDDTRefID"].Value     = this.dvDetail[i].Row["BDDT_BDDTRefID"];
                this.uon.Parameters["@timestamp"].Value         = FrmMain.pdTimeStamp;
                try
                {
                    if (this.bTransactionOk)
                    {
                        this.uon.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.ShowError(exception.Message);
                }
            }
        }

        private void FillBankDetails()
        {
            string str = "";
            // Copies bank setup values from the current dvBankSetup row into the current header
            // row. When the setup view is empty, only BDDT_ChqNumber is changed, and it is set to
            // an empty string.
            this.uoy = (DataRowView) this.BindingContext[this.dvHeader].Current;
            if (this.dvBankSetup.Count > 0)
            {
                DataRowView current = (DataRowView) this.BindingContext[this.dvBankSetup].Current;
                this.uoy["PLTD_STotal"]   = current["PLTD_STotal"];
                // PLTD_GLTo goes into BDDT_Currency, and the two remark columns go into
                // BDDT_AccType and BDDT_BankRef.
                this.uoy["BDDT_Currency"] = current["PLTD_GLTo"];
                this.uoy["BDDT_AccType"]  = current["PLTD_BankRemark"];
                this.uoy["BDDT_BankRef"]  = current["PLTD_BankRemark1"];
                // The bank, account number and account name are joined with "-", and blank parts
                // are skipped. For example, bank "B1", no account number and name "Main" give
                // "B1-Main". A blank bank with number "123" gives "-123", with a leading dash.
                if (!string.IsNullOrEmpty(current["PLTD_Bank"].ToString().Trim()))
                {
                    str = current["PLTD_Bank"].ToString().Trim();
                }
                if (!string.IsNullOrEmpty(current["PLTD_AccNumber"].ToString().Trim()))
                {
                    str = str + "-" + current["PLTD_AccNumber"].ToString().Trim();
                }
                if (!string.IsNullOrEmpty(current["PLTD_AccName"].ToString().Trim()))
                {
                    str = str + "-" + current["PLTD_AccName"].ToString().Trim();
                }
            }
            this.uoy["BDDT_ChqNumber"] = str;
            this.uoy.EndEdit();
        }

        private void UpdateBalances()
        {
            // Clears upz so OnDetailChanged cannot trigger another save while the balances are
            // posted.
            this.upz = false;
            // Only type 1 detail rows are posted, and the filter is cleared again once the loop
            // ends.
            this.dvDetail.RowFilter = "BDDT_Type = 1";
            int count = this.BindingContext[this.dvDetail].Count;
            if (count > 0)
            {
                this.uos.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                double balance = 0.0;
                double amount  = 0.0;

                // If a value is missing or not a number, the parse throws and the value stays 0. A
                // blank amount therefore posts the full balance, and a blank balance posts the
                // negated amount.
                try
                {
                    balance = double.Parse(this.dvDetail[i][bv.axad(18336)].ToString());
                }
                catch
                {
                }
                try
                {
                    amount = double.Parse(this.dvDetail[i]["BDDT_Amount"].ToString());
                }
                catch
                {
                }
                // The posted value is the balance minus the amount, rounded to FrmMain.piDecimal
                // places in mode FrmMain.pMRound. For example, a balance of 500 and an amount of
                // 120.25 with 2 decimals post 379.75. Math.Round throws if piDecimal falls outside
                // 0 to 15.
                amount = Math.Round(balance - amount, FrmMain.piDecimal, FrmMain.pMRound);
                this.uos.Parameters["BDDT_Amount"].Value = amount;
                this.uos.Parameters["@bdds_emp"].Value   = FrmMain.psEmployee_id;
                this.uos.Parameters["@timestamp"].Value  = FrmMain.pdTimeStamp;
                // The row's BDDT_BDDTRefID is what is sent in the parameter named BDDT_UsrID.
                this.uos.Parameters["BDDT_UsrID"].Value  = this.dvDetail[i]["BDDT_BDDTRefID"];
                try
                {
                    if (this.bTransactionOk)
                    {
                        this.uos.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.ShowError(exception.Message);
                }
            }
            this.dvDetail.RowFilter = "";
        }

        private void OnViewRefresh(object sender, EventArgs e)
        {
            // Outside add and edit mode, the referenced record is reloaded and the form is marked
            // changed, matching the currency-list handler.
            if (!this.bIsAdding && !this.bIsEditing)
            {
                this.ShowReferencedRecord();
                this.bChanged = true;
            }
        }

        private void OnAmountEdited(object sender, EventArgs e)
        {
            // This runs only in add or edit mode while uqg is set. uqg is cleared only after a
            // nonzero number has been stored, so a zero or invalid entry leaves the flag set for
            // the next event.
            if ((this.bIsAdding || this.bIsEditing) && this.uqg)
            {
                bool isNumber = true;
                double value = 0.0;
                string text = "";
                try
                {
                    // The cell's editing value is tried first. If reading it throws or it is
                    // empty, the focused row's display text in column uuf is used instead.
                    text = this.utz.EditingValue.ToString();
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = this.utz.GetFocusedRowCellDisplayText(this.uuf).ToString();
                }
                try
                {
                    value = double.Parse(text);
                }
                catch
                {
                    isNumber = false;
                }
                // For example, "0" or "abc" returns here with nothing stored and the totals not
                // recalculated.
                if (!isNumber || value == 0.0)
                {
                    return;
                }
                // Position -1 means there is no current detail row. The amount is then not stored,
                // but the totals are still recalculated.
                int position = this.BindingContext[this.dvDetail].Position;
                if (position != -1)
                {
                    // The original text is stored rather than the parsed double, so the column
                    // converts it on assignment.
                    this.dvDetail[position].Row["BDDT_Amount"] = text;
                    this.dvDetail[position].EndEdit();
                }
                this.CalculateTotalAmount();
                this.uqg = false;
            }
        }

        private void SetGridEnabled(bool enabled)
        {
            // Turns the uty control on or off as a whole.
            this.uty.Enabled = enabled;
        }

        private void OnNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus forward, through ProcessTabKey in add or edit mode and otherwise
            // by sending a Tab keystroke. The key is not handled further.
            if (e.KeyChar == '\r')
            {
                if (this.bIsAdding || this.bIsEditing)
                {
                    this.ProcessTabKey(true);
                }
                else
                {
                    SendKeys.Send("{Tab}");
                }
                return;
            }
            // While adding, once upi holds an accepted number, every other key is refused with a
            // message. e.Handled stops the character from reaching the box.
            if (this.bIsAdding && !string.IsNullOrEmpty(this.upi))
            {
                this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        private void OnDetailChanged(object sender, EventArgs e)
        {
            // In edit mode a detail change saves straight away, but only while upz is set. The
            // save methods clear upz first, so their own changes do not start another save.
            if (this.bIsEditing && this.upz)
            {
                this.SaveData();
            }
        }

        private void ValidateNumber()
        {
            string str = this.urt.Text.Trim();
            // A blank number is refused with a message and focus goes back to urt. Nothing else
            // changes.
            if (string.IsNullOrEmpty(str))
            {
                this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
                this.urt.Select();
                return;
            }
            bool exists;
            // upd equal to 1 checks existence under code 18 and later stores the last number under
            // "BankDeposit". Any other value uses code 19 and "BankPayment".
            if (this.upd == 1)
            {
                exists = this.objGeneralPurpose.CheckExisting(18, str);
            }
            else
            {
                exists = this.objGeneralPurpose.CheckExisting(19, str);
            }
            if (!exists)
            {
                // If a number was already accepted into upi, a free number is ignored and nothing
                // is rewritten.
                if (!string.IsNullOrEmpty(this.upi))
                {
                    return;
                }
                this.upi = str;
                int position = this.BindingContext[this.dvHeader].Position;
                this.dvHeader[position]["BDDT_Number"] = str;
                if (this.bIsPurchase)
                {
                    // The bank column is taken from upl for purchase mode and from upk otherwise.
                    this.dvHeader[position]["BDDT_Bank"] = this.upl;
                }
                else
                {
                    this.dvHeader[position]["BDDT_Bank"] = this.upk;
                }
                this.dvHeader[position].EndEdit();
                if (this.upd == 1)
                {
                    this.objGeneralPurpose.SaveLastNumber("BankDeposit", str);
                }
                else
                {
                    this.objGeneralPurpose.SaveLastNumber("BankPayment", str);
                }
                // Setting upx stops OnNumberValidating from running this check again. Focus then
                // moves to urr before BeginAdding is called.
                this.upx = true;
                this.urr.Focus();
                this.BeginAdding();
                return;
            }
            // If the number is already taken, upq is advanced through AddNumber and written into
            // the header row at index upg. The binding then moves to that row and upi is cleared,
            // so the next valid number can be accepted.
            this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.urt.Select();
            this.upq = this.objGeneralPurpose.AddNumber(this.upq);
            this.dvHeader[this.upg]["BDDT_Number"] = this.upq;
            this.BindingContext[this.dvHeader].Position = this.upg;
            this.upi = string.Empty;
        }

        private bool CheckNumber()
        {
            // Unlike ValidateNumber, a blank number is not refused here and goes to CheckExisting
            // as it is.
            string str = this.urt.Text.Trim();
            bool exists;
            if (this.upd == 1)
            {
                exists = this.objGeneralPurpose.CheckExisting(18, str);
            }
            else
            {
                exists = this.objGeneralPurpose.CheckExisting(19, str);
            }
            // Returns true for a free number even when upi already holds one, but the row and the
            // last-number store are only written the first time. Bank, upx and BeginAdding are
            // left untouched.
            if (!exists)
            {
                if (string.IsNullOrEmpty(this.upi))
                {
                    this.upi = str;
                    int position = this.BindingContext[this.dvHeader].Position;
                    this.dvHeader[position]["BDDT_Number"] = str;
                    this.dvHeader[position].EndEdit();
                    if (this.upd == 1)
                    {
                        this.objGeneralPurpose.SaveLastNumber("BankDeposit", str);
                    }
                    else
                    {
                        this.objGeneralPurpose.SaveLastNumber("BankPayment", str);
                    }
                }
                return true;
            }
            // A taken number shows the message, refocuses urt, clears upi and returns false.
            // ReportType_Changed calls this method and does not use the result.
            this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.urt.Select();
            this.upi = string.Empty;
            return false;
        }

        private void OnNumberValidating(object sender, CancelEventArgs e)
        {
            // Checks the number only while adding and only until ValidateNumber has set upx.
            // e.Cancel is never set, so focus can leave urt even when the number is refused.
            if (this.bIsAdding && !this.upx)
            {
                this.ValidateNumber();
            }
        }

        private bool CheckAccountExists()
        {
            bool result = true;
            // The existence check uses the editor's Text, while the message shows its EditValue.
            if (!this.objGeneralPurpose.CheckAccount(this.glAccID_TranNoEdit.Text))
            {
                // The message joins the translated word for "This", " account #: ", the edit value
                // and " not exist". An edit value of 1100 gives "<word> account #: 1100 not
                // exist", and the method then returns false.
                object[] objects = new object[] { FrmMain.GetWord("This"), " account #: ", this.glAccID_TranNoEdit.EditValue, " not exist" };
                MessageBox.Show(string.Concat(objects), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                result = false;
            }
            return result;
        }

        #endregion Methods
    }
}
