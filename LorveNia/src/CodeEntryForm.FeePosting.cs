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
        try
        {
            djtt.Table.Clear();
        }
        catch{}
        
        string szitemcode = textBox1A.Text;
        string szitemname = this.Text;           
        string szitemserial = "";	
        string sztemp = "";
        DateTime docdate = dateTimePicker2.Value.Date;
        double totalpay=0;
        double sumpay=0;
        double thepay = 0;
        int row = -1;
        djub.Clear();
        MainForm.FillDistinctValues(djtm, "FEE", djub);
        // Computes the credit side as the sum of INVPAY over every loaded claim, before any row
        // filter is set. Compute returns DBNull on an empty table, and Parse then throws on the
        // empty string.
        totalpay = Double.Parse(djtm.Table.Compute("SUM(INVPAY)", "").ToString());
        
        // The first journal row is the single credit line for the whole total. The debit lines
        // added below split that same amount by FEE account, so debits and credits balance.
        this.BindingContext[djtt].AddNew();
        row = this.BindingContext[djtt].Position;
        djtt[row]["COMCODE"] = MainForm.CompanyCode;
        djtt[row]["POSTTYPE"] = "A";
        djtt[row]["ACCNO"] = djol;
        djtt[row]["ACCNA"] = MainForm.LookupSecondaryString(djol);
        djtt[row]["CUSTNO"] = "";
        djtt[row]["POSTDATE"] = docdate;
        djtt[row]["MELLA"] = szitemname;
        djtt[row]["MDEBI"] = 0;
        djtt[row]["MCRED"] = totalpay;
        djtt[row]["ITEMCODE"] = szitemcode;
        djtt[row]["TYP"] = "";
        djtt[row].EndEdit();
        
        // Adds one debit row for each distinct FEE value that FillDistinctValues collected.
        // Example: claims with INVPAY 100 and 50 under FEE A and 30 under FEE B give a credit of
        // 180 and debits of 150 and 30.
        for(int j=0; j< djub.Count; j++)
        {
            sztemp = djub[j].ToString();
            // A blank FEE value is posted to the djom account instead. The filter below matches
            // the original FEE value, so claims whose FEE is empty are summed under djom.
            if(string.IsNullOrEmpty(sztemp))
            {
                sztemp = djom;
            }
            // The filter is built by plain concatenation, so a FEE value that contains a quote
            // would break the expression.
            szitemserial = "ISNULL(FEE, '') = '" + djub[j].ToString() + "'";                
            djtm.RowFilter = szitemserial;
            thepay = Double.Parse(djtm.Table.Compute("SUM(INVPAY)", szitemserial).ToString());     
            sumpay = sumpay + thepay;      
            
            this.BindingContext[djtt].AddNew();
            row = this.BindingContext[djtt].Position; 
            djtt[row]["COMCODE"] = MainForm.CompanyCode;
            djtt[row]["POSTTYPE"] = "A";
            djtt[row]["ACCNO"] = sztemp;
            djtt[row]["ACCNA"] = MainForm.LookupSecondaryString(sztemp);
            djtt[row]["CUSTNO"] = "";
            djtt[row]["POSTDATE"] = docdate;
            djtt[row]["MELLA"] = szitemname;                           
            djtt[row]["MDEBI"] = thepay;
            djtt[row]["MCRED"] = 0;          
            djtt[row]["ITEMCODE"] = szitemcode;
            djtt[row]["TYP"] = "";
            djtt[row].EndEdit();
        }	
        // Clears the filter so that SaveToDatabase walks every claim row rather than only the last
        // fee group.
        djtm.RowFilter = "";
    }

    //db저장
    private void SaveToDatabase()
    {
        // All three commands share the main form's transaction, so the claim, closing and journal
        // rows commit or roll back together.
        djlx.Transaction = MainForm.Transaction;
        djmg.Transaction = MainForm.Transaction;
        djlz.Transaction = MainForm.Transaction;
        // For each claim, writes the claim marked as closed (djlx) and then its closing record
        // (djlz). Both use the same SN start time as the journal rows.
        for(int i=0; i < djtm.Count; i++)
        {
            djlx.Parameters["COMCODE"].Value = MainForm.CompanyCode;
            djlx.Parameters["CLOSED"].Value = true;
            djlx.Parameters["INCCLMNO"].Value = djtm[i]["INCCLMNO"];                    
            djlx.Parameters["CUSTNO"].Value = djtm[i]["CUSTNO"];
            djlx.Parameters["INCSEX"].Value = djtm[i]["INCSEX"];
            djlx.Parameters["INCBIRTH"].Value = djtm[i]["INCBIRTH"];
            djlx.Parameters["HOSPDT"].Value = djtm[i]["HOSPDT"];
            djlx.Parameters["HOSPCD"].Value = djtm[i]["HOSPCD"];
            djlx.Parameters["FEE"].Value = djtm[i]["FEE"];
            djlx.Parameters["ETC"].Value = djtm[i]["ETC"];                    
            djlx.Parameters["INVPAY"].Value = djtm[i]["INVPAY"];
            djlx.Parameters["CLAMPAY"].Value = djtm[i]["CLAMPAY"];
            djlx.Parameters["CLAMPAY2"].Value = djtm[i]["CLAMPAY2"];
            djlx.Parameters["CLAMPAY3"].Value = djtm[i]["CLAMPAY3"];
            djlx.Parameters["INCPAY"].Value =  true;
            djlx.Parameters["CLAMDDT"].Value = djtm[i]["CLAMDDT"];
            djlx.Parameters["INCCLMCD"].Value = djtm[i]["INCCLMCD"];
            djlx.Parameters["TYP"].Value = djtm[i]["TYP"];
            // INVPAY is assigned a second time with the same value.
            djlx.Parameters["INVPAY"].Value = djtm[i]["INVPAY"];
            djlx.Parameters["PNUM"].Value = djtm[i]["PNUM"];
            djlx.Parameters["PDEPT"].Value = djtm[i]["PDEPT"];
            djlx.Parameters["PCLMNO"].Value = djtm[i]["PCLMNO"];
            djlx.Parameters["CAPA"].Value = djtm[i]["CAPA"];
            djlx.Parameters["ADMIN"].Value = djtm[i]["ADMIN"];
            djlx.Parameters["DISCNT"].Value = djtm[i]["DISCNT"];
            djlx.Parameters["INCURE"].Value = djtm[i]["INCURE"];
            djlx.Parameters["INCADD"].Value = djtm[i]["INCADD"];  
            djlx.Parameters[StringTable.Lookup(26999)].Value = djtm[i][StringTable.Lookup(26999)];
            djlx.Parameters[StringTable.Lookup(26947)].Value = djtm[i][StringTable.Lookup(26947)];
            djlx.Parameters["FLAG"].Value = "N";
            djlx.Parameters["INCREASE"].Value = djtm[i]["INCREASE"];
            djlx.Parameters["INCREASE2"].Value = djtm[i]["INCREASE2"];
            djlx.Parameters["INCREASE3"].Value = djtm[i]["INCREASE3"];  
            djlx.Parameters["class_code3"].Value = djtm[i]["class_code3"];
            djlx.Parameters["class_code2"].Value = djtm[i]["class_code2"];
            djlx.Parameters["class_code1"].Value = djtm[i]["class_code1"];
            djlx.Parameters["CAPA_CODE"].Value = djtm[i]["CAPA_CODE"];
            djlx.Parameters["SN"].Value = MainForm.StartTime;
            try
            {
                // Commands run only while djmz is true; otherwise each loop only fills parameters.
                if(djmz == true)
                    djlx.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                djxc(ex.Message);  
            }
    
            djlz.Parameters["COMCODE"].Value = MainForm.CompanyCode;
            // Several closing-record columns take claim fields under different names, e.g. CLMDATE
            // from ADMIN and INCSEX from DISCNT. Keep this mapping in step with the claim columns.
            djlz.Parameters["INCOMEALL"].Value = djtm[i]["CLAMDDT"];
            djlz.Parameters["INCOMECLM"].Value = djtm[i]["CLAMDDT"];
            djlz.Parameters["INCOMEETC"].Value = djtm[i]["INCURE"];
            djlz.Parameters["INSUREAMT"].Value = djtm[i]["CLAMDDT"];
            djlz.Parameters["ORGCLMAMT"].Value = djtm[i]["class_code1"];
            djlz.Parameters["INCCLMNO"].Value = djtm[i]["INCCLMNO"];
            djlz.Parameters["ITEMCODE"].Value = "처리완료";
            djlz.Parameters["PAYOK"].Value = true;
            djlz.Parameters["INCPAY"].Value = true;
            djlz.Parameters["DELCHK"].Value = false;
            djlz.Parameters["CLMDATE"].Value = djtm[i]["ADMIN"];
            djlz.Parameters["INCSEX"].Value = djtm[i]["DISCNT"];
            djlz.Parameters["INCNAMK"].Value = djtm[i]["PNUM"];
            djlz.Parameters["CUSTOMERNAME"].Value = djtm[i]["PNUM"];
            djlz.Parameters["ACCDATE"].Value = dateTimePicker2.Value.Date;
            djlz.Parameters["QTY"].Value = 0;
            djlz.Parameters["PDEPT"].Value = System.DBNull.Value;
            djlz.Parameters["impgubun"].Value = true;
            djlz.Parameters["SOUGUBUN"].Value = MainForm.ekjn;
            djlz.Parameters["SN"].Value = MainForm.StartTime;
            try
            {
                if(djmz == true)
                {
                    djlz.ExecuteNonQuery();
                }
            }
            catch(Exception ex)
            {
                djxc(ex.Message);  
            }
            
        }
        
        // Writes every journal row built by BuildFeeEntries, credit row first.
        for(int i=0; i < djtt.Count; i++)
        {
            djmg.Parameters["COMCODE"].Value = MainForm.CompanyCode;
            djmg.Parameters["POSTTYPE"].Value = djtt[i].Row["POSTTYPE"];
            djmg.Parameters["POSTDATE"].Value = djtt[i].Row["POSTDATE"];
            djmg.Parameters["ACCNO"].Value = djtt[i].Row["ACCNO"];
            djmg.Parameters["ACCNA"].Value = djtt[i].Row["ACCNA"];
            djmg.Parameters["MELLA"].Value = djtt[i].Row["MELLA"];
            djmg.Parameters["MDEBI"].Value = djtt[i].Row["MDEBI"];
            djmg.Parameters["MCRED"].Value = djtt[i].Row["MCRED"];
            djmg.Parameters["ITEMCODE"].Value = djtt[i].Row["ITEMCODE"];
            djmg.Parameters["CUSTNO"].Value = djtt[i].Row["CUSTNO"];
            djmg.Parameters["TYP"].Value = djtt[i].Row["TYP"];
            djmg.Parameters["SN"].Value = MainForm.StartTime; 
            try
            {
                if(djmz == true)
                    djmg.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                djxc(ex.Message);  
            }
        }	
    }
    
    //버튼클릭
    private void OnNewClick(object sender, System.EventArgs e)
    {
        LoadNewItemCode();
    }
    
    //새로만들기
    private void LoadNewItemCode()
    {			
        //품목코드 가져오기
        if(MainForm.IsConnected==true)
        {
            // The item code for the fee is fetched one way when connected, using ekew, and another
            // way when offline. Both use the same item name.
            textBox1A.Text = djmq.ehse(MainForm.ekew,"인수수수료");
        }
        else
        {
            textBox1A.Text = djmq.ehsb("인수수수료");
        }
	    textBox1A.Focus();
    }
}
