/*
 * Turns the claims shown in claimsView into a journal entry and then writes the claims, their
 * closing records and the journal rows to the database. BuildFeeEntries rebuilds journalView from
 * scratch: one credit row for the total INVPAY, then one debit row per FEE value. SaveToDatabase
 * reads claimsView and journalView as they stand, so it belongs after BuildFeeEntries, which also
 * clears the row filter it sets on claimsView. All three commands run on MainForm.Transaction and
 * stamp each row with MainForm.StartTime. LoadNewItemCode puts a fresh document number in
 * textBox1A.
 */
using System.Linq;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using System.Data.Odbc;

public partial class CodeEntryForm : BaseForm
{
    //기중경비
    private void BuildFeeEntries()
    {
        // Any exception from clearing the journal table is swallowed, so building goes on over
        // whatever rows remain.
        try
        {
            journalView.Table.Clear();
        }
        catch{}
        
        // The item code and the form caption become ITEMCODE and MELLA on every journal row built
        // below.
        string szitemcode = textBox1A.Text;
        string szitemname = this.Text;           
        string szitemserial = "";	
        string sztemp = "";
        DateTime docdate = dateTimePicker2.Value.Date;
        double totalpay=0;
        double sumpay=0;
        double thepay = 0;
        int row = -1;
        // feeAccounts is emptied first so its values come only from the current claims.
        feeAccounts.Clear();
        MainForm.FillDistinctValues(claimsView, "FEE", feeAccounts);
        // The total runs over the whole table, because Compute with an empty filter ignores the
        // view's RowFilter.
        totalpay = Double.Parse(claimsView.Table.Compute("SUM(INVPAY)", "").ToString());
        
        // AddNew appends a row through the form's binding manager, and Position then points at
        // that new row. Since the table was just cleared, this credit row comes first.
        this.BindingContext[journalView].AddNew();
        row = this.BindingContext[journalView].Position;
        journalView[row]["COMCODE"] = MainForm.CompanyCode;
        journalView[row]["POSTTYPE"] = "A";
        journalView[row]["ACCNO"] = creditAccount;
        journalView[row]["ACCNA"] = MainForm.LookupSecondaryString(creditAccount);
        journalView[row]["CUSTNO"] = "";
        journalView[row]["POSTDATE"] = docdate;
        journalView[row]["MELLA"] = szitemname;
        journalView[row]["MDEBI"] = 0;
        // The credit side carries the full total, and each debit row below carries one FEE group's
        // share. For example, with claims A:100, A:50 and blank:30, and feeAccounts holding A and
        // the empty value, this row holds 180 and the debit rows hold 150 and 30.
        journalView[row]["MCRED"] = totalpay;
        journalView[row]["ITEMCODE"] = szitemcode;
        journalView[row]["TYP"] = "";
        journalView[row].EndEdit();
        
        for(int j=0; j< feeAccounts.Count; j++)
        {
            sztemp = feeAccounts[j].ToString();
            // A blank FEE value is posted to the blankFeeAccount account instead. The filter below matches
            // the original FEE value, so claims whose FEE is empty are summed under blankFeeAccount.
            if(string.IsNullOrEmpty(sztemp))
            {
                sztemp = blankFeeAccount;
            }
            // ISNULL makes null and empty FEE values match the same empty-string group.
            szitemserial = "ISNULL(FEE, '') = '" + feeAccounts[j].ToString() + "'";                
            // Only the view is narrowed here. The sum on the next line passes the same filter to
            // Compute itself.
            claimsView.RowFilter = szitemserial;
            thepay = Double.Parse(claimsView.Table.Compute("SUM(INVPAY)", szitemserial).ToString());     
            sumpay = sumpay + thepay;      
            
            this.BindingContext[journalView].AddNew();
            row = this.BindingContext[journalView].Position; 
            journalView[row]["COMCODE"] = MainForm.CompanyCode;
            journalView[row]["POSTTYPE"] = "A";
            journalView[row]["ACCNO"] = sztemp;
            journalView[row]["ACCNA"] = MainForm.LookupSecondaryString(sztemp);
            journalView[row]["CUSTNO"] = "";
            journalView[row]["POSTDATE"] = docdate;
            journalView[row]["MELLA"] = szitemname;                           
            // Each debit row takes its group's sum and has zero credit, which mirrors the single
            // credit row built above.
            journalView[row]["MDEBI"] = thepay;
            journalView[row]["MCRED"] = 0;          
            journalView[row]["ITEMCODE"] = szitemcode;
            journalView[row]["TYP"] = "";
            journalView[row].EndEdit();
        }	
        // Clearing the filter makes claimsView show every claim again, and SaveToDatabase then
        // walks all of them.
        claimsView.RowFilter = "";
    }

    //db저장
    private void SaveToDatabase()
    {
        // All three commands join one shared transaction, so their writes commit or roll back
        // together with whatever else uses MainForm.Transaction.
        claimUpdateCommand.Transaction = MainForm.Transaction;
        journalInsertCommand.Transaction = MainForm.Transaction;
        closingInsertCommand.Transaction = MainForm.Transaction;
        // For each claim, writes the claim marked as closed (claimUpdateCommand) and then its closing record
        // (closingInsertCommand). Both use the same SN start time as the journal rows.
        for(int i=0; i < claimsView.Count; i++)
        {
            // Parameters are filled by name from the current claim row, so every named parameter
            // must exist on claimUpdateCommand.
            claimUpdateCommand.Parameters["COMCODE"].Value = MainForm.CompanyCode;
            // The update marks each claim as closed and paid, and resets FLAG to N.
            claimUpdateCommand.Parameters["CLOSED"].Value = true;
            claimUpdateCommand.Parameters["INCCLMNO"].Value = claimsView[i]["INCCLMNO"];                    
            claimUpdateCommand.Parameters["CUSTNO"].Value = claimsView[i]["CUSTNO"];
            claimUpdateCommand.Parameters["INCSEX"].Value = claimsView[i]["INCSEX"];
            claimUpdateCommand.Parameters["INCBIRTH"].Value = claimsView[i]["INCBIRTH"];
            claimUpdateCommand.Parameters["HOSPDT"].Value = claimsView[i]["HOSPDT"];
            claimUpdateCommand.Parameters["HOSPCD"].Value = claimsView[i]["HOSPCD"];
            claimUpdateCommand.Parameters["FEE"].Value = claimsView[i]["FEE"];
            claimUpdateCommand.Parameters["ETC"].Value = claimsView[i]["ETC"];                    
            claimUpdateCommand.Parameters["INVPAY"].Value = claimsView[i]["INVPAY"];
            claimUpdateCommand.Parameters["CLAMPAY"].Value = claimsView[i]["CLAMPAY"];
            claimUpdateCommand.Parameters["CLAMPAY2"].Value = claimsView[i]["CLAMPAY2"];
            claimUpdateCommand.Parameters["CLAMPAY3"].Value = claimsView[i]["CLAMPAY3"];
            claimUpdateCommand.Parameters["INCPAY"].Value =  true;
            claimUpdateCommand.Parameters["CLAMDDT"].Value = claimsView[i]["CLAMDDT"];
            claimUpdateCommand.Parameters["INCCLMCD"].Value = claimsView[i]["INCCLMCD"];
            claimUpdateCommand.Parameters["TYP"].Value = claimsView[i]["TYP"];
            claimUpdateCommand.Parameters["INVPAY"].Value = claimsView[i]["INVPAY"];
            claimUpdateCommand.Parameters["PNUM"].Value = claimsView[i]["PNUM"];
            claimUpdateCommand.Parameters["PDEPT"].Value = claimsView[i]["PDEPT"];
            claimUpdateCommand.Parameters["PCLMNO"].Value = claimsView[i]["PCLMNO"];
            claimUpdateCommand.Parameters["CAPA"].Value = claimsView[i]["CAPA"];
            claimUpdateCommand.Parameters["ADMIN"].Value = claimsView[i]["ADMIN"];
            claimUpdateCommand.Parameters["DISCNT"].Value = claimsView[i]["DISCNT"];
            claimUpdateCommand.Parameters["INCURE"].Value = claimsView[i]["INCURE"];
            claimUpdateCommand.Parameters["INCADD"].Value = claimsView[i]["INCADD"];  
            // These two parameter names come from StringTable, and each one is read from the
            // column of the same name.
            claimUpdateCommand.Parameters[StringTable.Lookup(26999)].Value = claimsView[i][StringTable.Lookup(26999)];
            claimUpdateCommand.Parameters[StringTable.Lookup(26947)].Value = claimsView[i][StringTable.Lookup(26947)];
            claimUpdateCommand.Parameters["FLAG"].Value = "N";
            claimUpdateCommand.Parameters["INCREASE"].Value = claimsView[i]["INCREASE"];
            claimUpdateCommand.Parameters["INCREASE2"].Value = claimsView[i]["INCREASE2"];
            claimUpdateCommand.Parameters["INCREASE3"].Value = claimsView[i]["INCREASE3"];  
            claimUpdateCommand.Parameters["class_code3"].Value = claimsView[i]["class_code3"];
            claimUpdateCommand.Parameters["class_code2"].Value = claimsView[i]["class_code2"];
            claimUpdateCommand.Parameters["class_code1"].Value = claimsView[i]["class_code1"];
            claimUpdateCommand.Parameters["CAPA_CODE"].Value = claimsView[i]["CAPA_CODE"];
            // The same StartTime value goes into SN for claims, closing records and journal rows.
            claimUpdateCommand.Parameters["SN"].Value = MainForm.StartTime;
            try
            {
                // Commands run only while writeEnabled is true; otherwise each loop only fills parameters.
                if(writeEnabled == true)
                    claimUpdateCommand.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                // A failed update is reported and the loop goes on, so this claim's closing record
                // is still attempted.
                HandleWriteError(ex.Message);  
            }
    
            // The closing record takes several of its values from claim columns with other names,
            // for example INCOMEALL, INCOMECLM and INSUREAMT all from CLAMDDT.
            closingInsertCommand.Parameters["COMCODE"].Value = MainForm.CompanyCode;
            closingInsertCommand.Parameters["INCOMEALL"].Value = claimsView[i]["CLAMDDT"];
            closingInsertCommand.Parameters["INCOMECLM"].Value = claimsView[i]["CLAMDDT"];
            closingInsertCommand.Parameters["INCOMEETC"].Value = claimsView[i]["INCURE"];
            closingInsertCommand.Parameters["INSUREAMT"].Value = claimsView[i]["CLAMDDT"];
            closingInsertCommand.Parameters["ORGCLMAMT"].Value = claimsView[i]["class_code1"];
            closingInsertCommand.Parameters["INCCLMNO"].Value = claimsView[i]["INCCLMNO"];
            // The closing record's ITEMCODE is a fixed label, not the item code in textBox1A.
            closingInsertCommand.Parameters["ITEMCODE"].Value = "처리완료";
            closingInsertCommand.Parameters["PAYOK"].Value = true;
            closingInsertCommand.Parameters["INCPAY"].Value = true;
            closingInsertCommand.Parameters["DELCHK"].Value = false;
            closingInsertCommand.Parameters["CLMDATE"].Value = claimsView[i]["ADMIN"];
            closingInsertCommand.Parameters["INCSEX"].Value = claimsView[i]["DISCNT"];
            closingInsertCommand.Parameters["INCNAMK"].Value = claimsView[i]["PNUM"];
            closingInsertCommand.Parameters["CUSTOMERNAME"].Value = claimsView[i]["PNUM"];
            // ACCDATE uses the same picker date as POSTDATE in BuildFeeEntries.
            closingInsertCommand.Parameters["ACCDATE"].Value = dateTimePicker2.Value.Date;
            closingInsertCommand.Parameters["QTY"].Value = 0;
            closingInsertCommand.Parameters["PDEPT"].Value = System.DBNull.Value;
            closingInsertCommand.Parameters["impgubun"].Value = true;
            closingInsertCommand.Parameters["SOUGUBUN"].Value = MainForm.ekjn;
            closingInsertCommand.Parameters["SN"].Value = MainForm.StartTime;
            try
            {
                if(writeEnabled == true)
                {
                    closingInsertCommand.ExecuteNonQuery();
                }
            }
            catch(Exception ex)
            {
                // As with the update, an insert failure is reported through HandleWriteError and
                // the loop continues with the next claim.
                HandleWriteError(ex.Message);  
            }
            
        }
        
        // Journal rows are written only after every claim has been processed. Their values are
        // read from the underlying DataRow, and only COMCODE and SN are supplied fresh.
        for(int i=0; i < journalView.Count; i++)
        {
            journalInsertCommand.Parameters["COMCODE"].Value = MainForm.CompanyCode;
            journalInsertCommand.Parameters["POSTTYPE"].Value = journalView[i].Row["POSTTYPE"];
            journalInsertCommand.Parameters["POSTDATE"].Value = journalView[i].Row["POSTDATE"];
            journalInsertCommand.Parameters["ACCNO"].Value = journalView[i].Row["ACCNO"];
            journalInsertCommand.Parameters["ACCNA"].Value = journalView[i].Row["ACCNA"];
            journalInsertCommand.Parameters["MELLA"].Value = journalView[i].Row["MELLA"];
            journalInsertCommand.Parameters["MDEBI"].Value = journalView[i].Row["MDEBI"];
            journalInsertCommand.Parameters["MCRED"].Value = journalView[i].Row["MCRED"];
            journalInsertCommand.Parameters["ITEMCODE"].Value = journalView[i].Row["ITEMCODE"];
            journalInsertCommand.Parameters["CUSTNO"].Value = journalView[i].Row["CUSTNO"];
            journalInsertCommand.Parameters["TYP"].Value = journalView[i].Row["TYP"];
            journalInsertCommand.Parameters["SN"].Value = MainForm.StartTime; 
            try
            {
                if(writeEnabled == true)
                    journalInsertCommand.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                // Each failed journal insert is reported, and the remaining rows are still tried.
                HandleWriteError(ex.Message);  
            }
        }	
    }
    
    //버튼클릭
    private void OnNewClick(object sender, System.EventArgs e)
    {
        // The click handler does nothing except ask for a new number.
        LoadNewItemCode();
    }
    
    //새로만들기
    private void LoadNewItemCode()
    {			
        //품목코드 가져오기
        if(MainForm.IsConnected==true)
        {
            // When connected, the number comes through amountFormatter for the department in
            // MainForm.ekew and the given label. Otherwise it is made locally under the same
            // label.
            textBox1A.Text = amountFormatter.GetNewNumberForDepartment(MainForm.ekew,"인수수수료");
        }
        else
        {
            textBox1A.Text = amountFormatter.NewDocumentNumber("인수수수료");
        }
	    // Focus returns to the code box so the user can edit the new number straight away.
	    textBox1A.Focus();
    }
}
