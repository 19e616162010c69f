namespace LorveNia {
  using System;
  using DevExpress.XtraEditors;
  using System.Windows.Forms;
  using DevExpress.XtraPivotGrid;
  using DevExpress.XtraPrintingLinks;
  using DevExpress.XtraReports.UI;
  using DevExpress.XtraGrid.Views.BandedGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid;
  using DevExpress.XtraReports.Design;
  using System.Drawing;
  using DevExpress.XtraPrinting;
  using DevExpress.XtraExport;

  public partial class FrmBankPayRec : MDIForm {
    private void atke() {
      bool blnFlag = astp ;
      astp=false  ;
      int intLastRow = BindingContext[asrf].Count - 1  ;
      Double dblAmount        =0  ;
      Double dblSales         =0  ;
      Double dblSalesAmt      =0  ;
      Double dblRetail        =0  ;
      Double dblRetailAmt     =0  ;
      Double dblCost          =0  ;
      Double dblCostAmt       =0  ;
      Double dblExRate        =0  ;
      Double dblAmt           =0  ;
      Double dblGST           =0  ;
      Double dblNetAmt        =0  ;
      Double dblTGST          =0  ;
      Double dblGSTAmt        =0  ;
      MiscTable clsGST        =new MiscTable() ;
      int ok ;

      dblGSTAmt=0  ;
      asua=0  ;
      if(intLastRow != - 1 ) {
        for( ok = 0 ;  ok <= intLastRow ; ok ++ ) {
          {  
            try {
              dblNetAmt=(Double)asrf[ok] [bv.axad(64448)]  ;
            }
            catch{
              dblNetAmt=0  ;
            }
          }
          {  
            try {
              dblAmt=(Double)asrf[ok] [bv.axad(63532)]  ;
            }
            catch{
              dblAmt=0  ;
            }
          }
          {  
            try {
              dblTGST=(Double)asrf[ok] [bv.axad(51048)]  ;
            }
            catch{}
          }
          {  
            try {
              dblExRate=(Double)asrf[ok] [bv.axad(57328)]  ;
            }
            catch{
              dblExRate=0  ;
              asrf[ok] [bv.axad(57328)]=0  ;
              asrf[ok] .EndEdit()  ;
            }
          }
          {  
            try {
              dblCost=(Double)asrf[ok] [bv.axad(18336)]  ;
            }
            catch{
              dblCost=0  ;
              asrf[ok] [bv.axad(18336)]=0  ;
              asrf[ok] .EndEdit()  ;
            }
          }
          {  
            try {
              dblSales=(Double)asrf[ok] [bv.axad(16723)]  ;
            }
            catch{
              dblSales=1  ;
            }
          }
          if(dblSales == 0 ) {
            dblSales=1  ;
          }
          dblRetailAmt=System.Math.Round(dblSales * dblCost ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          dblAmount=dblAmount + dblExRate  ;
          dblSales=System.Math.Round(dblSales * dblExRate ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          dblSalesAmt=dblSalesAmt + dblSales  ;
          dblCostAmt=dblCostAmt + dblCost  ;
          dblRetail=dblRetail + dblRetailAmt  ;
          dblGST=System.Math.Round((dblSales + dblRetailAmt ) / dblAmt * dblNetAmt ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          if(double.IsNaN(dblGST) || double.IsInfinity(dblGST)) {
            dblGST=0  ;
          }
          dblGSTAmt=dblGSTAmt + dblGST  ;
        }
      }
      double dblTtl        =0  ;
      double dblCharges        =0  ;
      double dblComm        =0  ;
      try {
        dblTtl=double.Parse(asyk.Text)  ;
      }
      catch{}
      try {
        dblCharges=double.Parse(asxj.Text)  ;
      }
      catch{}
      try {
        dblComm=double.Parse(asyd.Text)  ;
      }
      catch{}
      dblCostAmt=dblCostAmt - dblComm  ;
      dblCostAmt=System.Math.Round(astu * dblCostAmt ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
      dblRetail=dblRetail - dblCostAmt - dblTtl  ;
      ok=BindingContext[asrg].Position  ;
      dblCostAmt=dblCostAmt + dblCharges - dblGSTAmt  ;
      if(( ! (ok == - 1 ) ) & ( bIsEditing || bIsAdding ) ) {
        asrg[ok] [bv.axad(349401)]=dblCostAmt  ;
      }
      
      aszv.Text=dblCostAmt.ToString(bv.axad(18363))  ;
      astp=blnFlag  ;
    }
    private void atkf() {
      bool blnFlag = astp ;
      astp=false  ;
      int intLastRow = BindingContext[asrf].Count - 1  ;
      Double dblAmount        =0  ;
      Double dblSales        =0  ;
      Double dblSales2        =0  ;
      Double dblSalesAmt        =0  ;
      Double dblCost        =0  ;
      Double dblCostAmt        =0  ;
      Double dblRetail        =0  ;
      Double dblRetailAmt        =0  ;
      Double dblRetailAmt2        =0  ;
      Double dblRetailAmt2Ms        =0  ;
      Double dblAmt        =0  ;
      Double dblGST        =0  ;
      Double dblTGST        =0  ;
      Double dblNetAmt2        =0  ;
      Double dblExRate        =0  ;
      Double dblAmtMs        =0  ;
      Double dblRcount        =0  ;
      Double dblCcount        =0  ;
      Double dblAmt01        =0  ;
      Double dblAmt02        =0  ;
      int ok ;
      asud=0  ;
      asuc=0  ;
      asua=0  ;
      if(asrg.Count > 0 ) {
        BindingContext[asrg].EndCurrentEdit()  ;
      }
      if(intLastRow != - 1 ) {
        for( ok = 0 ;  ok <= intLastRow ; ok ++ ) {
          {  
            try {
              dblNetAmt2=(Double)asrf[ok] [bv.axad(64448)]  ;
            }
            catch{
              dblNetAmt2=0  ;
            }
          }
          {  
            try {
              dblAmt=(Double)asrf[ok] [bv.axad(63532)]  ;
            }
            catch{
              dblAmt=0  ;
            }
          }
          {  
            try {
              dblTGST=(Double)asrf[ok] [bv.axad(51048)]  ;
            }
            catch{}
          }
          {  
            try {
              dblExRate=(Double)asrf[ok] [bv.axad(57328)]  ;
            }
            catch{
              dblExRate=0  ;
              asrf[ok] [bv.axad(57328)]=0  ;
              asrf[ok] .EndEdit()  ;
            }
          }
          {  
            try {
              dblCost=(Double)asrf[ok] [bv.axad(18336)]  ;
            }
            catch{
              dblCost=0  ;
              asrf[ok] [bv.axad(18336)]=0  ;
              asrf[ok] .EndEdit()  ;
            }
          }
          {  
            try {
              dblSales=(Double)asrf[ok][bv.axad(16723)]  ;
            }
            catch{
              dblSales=1  ;
            }
          }
          {  
            try {
              dblSales2=(Double)asrf[ok] [bv.axad(349370)]  ;
            }
            catch{
              dblSales2=0  ;
            }
          }
          if(dblSales == 0 ) {
            dblSales=1  ;
          }
          if(dblSales2 == 0 ) {
            dblSales2=dblSales  ;
          }
          dblRetailAmt=(Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dblSales * dblCost) ,FrmMain.piDecimal ,FrmMain.pMRound )))  ;
          dblRetailAmt2=(Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dblSales2 * dblCost) ,FrmMain.piDecimal ,FrmMain.pMRound )))  ;
          dblRetailAmt2Ms=dblRetailAmt2Ms + dblRetailAmt - dblRetailAmt2  ;
          dblAmount=dblAmount + dblExRate  ;
          dblSales=(Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dblSales * dblExRate) ,FrmMain.piDecimal ,FrmMain.pMRound )))  ;
          dblSalesAmt=dblSalesAmt + dblSales  ;
          dblCostAmt=dblCostAmt + dblCost  ;
          dblRetail=dblRetail + dblRetailAmt  ;
          if(dblNetAmt2 > 0 && dblAmt != 0 ) {
            dblGST=dblGST + (Convert.ToDouble(System.Math.Round(Convert.ToDecimal((dblSales + dblRetailAmt ) / dblAmt * dblNetAmt2) ,FrmMain.piDecimal ,FrmMain.pMRound )))  ;
          }
        }
      }
      asua=dblRetail + dblSalesAmt  ;
      double dblTtl        =0  ;
      double dblCharges        =0  ;
      double dblComm        =0  ;
      try {
        dblTtl=double.Parse(asyk.Text)  ;
      }
      catch{}
      try {
        dblCharges=double.Parse(asxj.Text)  ;
      }
      catch{}
      try {
        dblComm=double.Parse(asyd.Text)  ;
      }
      catch{}
      dblCostAmt=dblCostAmt - dblComm  ;
      dblCostAmt=Convert.ToDouble(System.Math.Round(Convert.ToDecimal(astu * dblCostAmt) ,FrmMain.piDecimal ,FrmMain.pMRound ))  ;
      dblRetail=Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dblRetail - dblCostAmt - dblTtl) ,FrmMain.piDecimal ,FrmMain.pMRound ))  ;
      if(bIsAdding || bIsEditing ) {
        dblAmt01=0  ;
        dblAmt02=0  ;
        {  
          try {
            dblAmt01=double.Parse(aszv.Text)  ;
          }
          catch{}
        }
        {  
          try {
            dblAmt02=double.Parse(atfm.Text)  ;
          }
          catch{}
        }
        if(asyu.SelectedIndex != - 1 ) {
          ok=asxb.Find(asyu.SelectedValue.ToString())  ;
          if(ok != - 1 ) {
            dblRcount=(Double)asxb[ok] [bv.axad(17250)]  ;
          }
          else {
            dblRcount=0  ;
          }
        }
        if(atfl.SelectedIndex != - 1 ) {
          ok=asxb.Find(atfl.SelectedValue.ToString())  ;
          if(ok != - 1 ) {
            dblCcount=(Double)asxb[ok] [bv.axad(17250)]  ;
          }
          else {
            dblCcount=0  ;
          }
        }
        if(dblRcount > 0 ) {
          dblAmt01=System.Math.Round((dblAmt01 * dblRcount) / 100 ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
        }
        else {
          dblAmt01=0  ;
        }
        if(dblCcount > 0 ) {
          dblAmt02=System.Math.Round((dblAmt02 * dblCcount) / 100 ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
        }
        else {
          dblAmt02=0  ;
        }
        ok=BindingContext[asrg].Position  ;
        if(( ! (ok == - 1 ) ) & ( ! astf )) {
          asrg[ok] [bv.axad(350014)]=dblRcount  ;
          asrg[ok] [bv.axad(344730)]=dblCcount  ;
          asrg[ok] [bv.axad(349288)]=dblAmt01  ;
          asrg[ok] [bv.axad(349229)]=dblAmt02  ;
          asrg[ok] [bv.axad(57328)]=dblSalesAmt  ;
        }
      }
      else {
        ok=BindingContext[asrg].Position  ;
        {  
          try {
            dblAmt01=(Double)asrg[ok] [bv.axad(349288)]  ;
            dblAmt02=(Double)asrg[ok] [bv.axad(349229)]  ;
          }
          catch{}
        }
      }
      asuc=dblAmt01 + dblAmt02  ;
      dblAmtMs=Convert.ToDouble(System.Math.Round(Convert.ToDecimal(dblCostAmt - asuc + dblCharges) ,FrmMain.piDecimal ,FrmMain.pMRound ))  ;
      ok=BindingContext[asrg].Position  ;
      {  
        try {
          asud=double.Parse(atei.Text)  ;
        }
        catch{}
      }
      if(asui == 1 ) {
        dblAmtMs=dblAmtMs + asud  ;
      }
      else {
        dblAmtMs=dblAmtMs - asud  ;
      }
      if(( ! (ok == - 1 ) ) & ( bIsEditing || bIsAdding ) ) {
        asrg[ok] [bv.axad(18336)]=dblAmtMs  ;
      }
      
      astv=dblRetail  ;
      astw=dblRetailAmt2Ms  ;
      asub=dblAmount  ;
      asxt.Text=dblRetail.ToString(bv.axad(18363))  ;
      asws.Text=dblAmt01.ToString(bv.axad(18363))  ;
      atfn.Text=dblAmt02.ToString(bv.axad(18363))  ;
      asxv.Text=dblAmtMs.ToString(bv.axad(18363))  ;
      astp=blnFlag  ;
    }
    private void CalculateAllocationTotals() {
      Double dblSalesAmt        =0  ;
      Double dblExSalesAmt        =0  ;
      Double dblExRate3        =0  ;
      Double dblSales3        =0  ;
      Double dblSales03        =0  ;
      Double dblRetail3        =0  ;
      Double dblRetailAmt3        =0  ;
      Double dblRetailAmt03        =0  ;
      Double dblAmt3        =0  ;
      Double dblTotal3        =0  ;
      asty=0  ;
      astz=0  ;
      String strAccId        ="" ;
      if(asrh.Count > 0 ) {
        for( int ok = 0 ;  ok <= asrh.Count - 1 ; ok ++ ) {
          {  
            try {
              dblExRate3=(Double)asrh[ok] [bv.axad(57328)]  ;
            }
            catch{
              dblExRate3=0  ;
              asrh[ok] [bv.axad(57328)]=0  ;
            }
          }
          {  
            try {
              dblAmt3=(Double)asrh[ok] [bv.axad(51048)]  ;
            }
            catch{
              dblAmt3=0  ;
            }
          }
          if(dblExRate3 > dblAmt3 ) {
            dblExRate3=dblAmt3  ;
            asrh[ok] [bv.axad(57328)]=dblAmt3  ;
          }
          {  
            try {
              dblSales3=(Double)asrh[ok] [bv.axad(16723)]  ;
            }
            catch{
              dblSales3=1  ;
            }
          }
          {  
            try {
              dblSales03=(Double)asrh[ok] [bv.axad(349370)]  ;
            }
            catch{
              dblSales03=0  ;
            }
          }
          strAccId=asrh[ok] [bv.axad(99872)].ToString()  ;
          if(string.IsNullOrEmpty(strAccId) ) {
            if(astq ) {
              assp=assq  ;
            }
            else {
              assn=asso  ;
            }
          }
          else {
            if(astq ) {
              assp=strAccId  ;
            }
            else {
              assn=strAccId  ;
            }
          }
          if(dblSales3 == 0 ) {
            dblSales3=1  ;
          }
          if(dblSales03 == 0 ) {
            dblSales03=dblSales3  ;
          }
          dblRetail3=System.Math.Round(dblSales3 * dblExRate3 ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          dblRetailAmt3=System.Math.Round(dblSales03 * dblExRate3 ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          dblRetailAmt03=dblRetailAmt03 + dblRetail3 - dblRetailAmt3  ;
          asrh[ok] [bv.axad(16512)]=dblAmt3 - dblExRate3  ;
          asrh[ok] .EndEdit()  ;
          dblTotal3=dblTotal3 + dblExRate3  ;
          asty=asty + dblRetail3  ;
        }
      }
      if(asyi.Count > 0 ) {
        for( int ok = 0 ;  ok <= asyi.Count - 1 ; ok ++ ) {
          {  
            try {
              dblExRate3=(Double)asyi[ok] [bv.axad(57328)]  ;
            }
            catch{
              dblExRate3=0  ;
              asyi[ok] [bv.axad(57328)]=0  ;
            }
          }
          {  
            try {
              dblAmt3=(Double)asyi[ok] [bv.axad(51048)]  ;
            }
            catch{
              dblAmt3=0  ;
            }
          }
          if(dblExRate3 > dblAmt3 ) {
            dblExRate3=dblAmt3  ;
            asyi[ok] [bv.axad(57328)]=dblAmt3  ;
          }
          {  
            try {
              dblSales3=(Double)asyi[ok] [bv.axad(16723)]  ;
            }
            catch{
              dblSales3=1  ;
            }
          }
          {  
            try {
              dblSales03=(Double)asyi[ok] [bv.axad(349370)]  ;
            }
            catch{
              dblSales03=0  ;
            }
          }
          if(dblSales3 == 0 ) {
            dblSales3=1  ;
          }
          if(dblSales03 == 0 ) {
            dblSales03=dblSales3  ;
          }
          dblRetail3=System.Math.Round(dblSales3 * dblExRate3 ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          dblRetailAmt3=System.Math.Round(dblSales03 * dblExRate3 ,FrmMain.piDecimal ,FrmMain.pMRound )  ;
          dblRetailAmt03=dblRetailAmt03 - dblRetail3 + dblRetailAmt3  ;
          asyi[ok] [bv.axad(16512)]=dblAmt3 - dblExRate3  ;
          asyi[ok] .EndEdit()  ;
          dblExSalesAmt=dblExSalesAmt + dblExRate3  ;
          astz=astz + dblRetail3  ;
        }
      }
      dblSalesAmt=astz + asty  ;
      dblAmt3=dblExSalesAmt + dblTotal3  ;
      astx=dblRetailAmt03  ;
      asyb.Text=dblTotal3.ToString(bv.axad(18363))  ;
      asyc.Text=dblExSalesAmt.ToString(bv.axad(18363))  ;
      asyd.Text=dblAmt3.ToString(bv.axad(18363))  ;
      asyk.Text=dblSalesAmt.ToString(bv.axad(18363))  ;
      asxo.Text=dblAmt3.ToString(bv.axad(18363))  ;
    }
    private void CheckBox_KeyPress(object e ,System.Windows.Forms.KeyPressEventArgs g ) {
      {  
        var   txt        =(CheckBox)e  ;
        switch(g.KeyChar )
      {case '\r':
        
          ProcessTabKey(true )  ;
          break;}
      }
      asti=true  ;
    }
    private void CheckBox_MouseDown(object e ,MouseEventArgs g ) {
      asti=true  ;
      if(!( bIsAdding || bIsEditing )) {
        StartEditing()  ;
      }
    }
    private void CheckBox_Enter(object e ,EventArgs g ) {
      {  
        var   txt        =(CheckBox)e  ;
        txt.BackColor=Color.AntiqueWhite  ;
      }
    }
    private void CheckBox_Leave(object e ,EventArgs g ) {
      {  
        var   txt        =(CheckBox)e  ;
        txt.BackColor=asur  ;
      }
    }
    private void CheckBox_CheckedChanged(object e ,EventArgs g ) {
      if(( ! bIsAdding ) & ( ! bIsEditing ) & asti ) {
        StartEditing()  ;
      }
      if(asti ) {
        astp=true  ;
      }
      
    }
    private void SetDefaultAccounts() {
      if(asrs == bv.axad(61083) ) {
        ((DevExpress.XtraEditors.BaseEdit)atha ).EditValue=assa  ;
        ((DevExpress.XtraEditors.BaseEdit)athe ).EditValue=asse  ;
        ((DevExpress.XtraEditors.BaseEdit)athc ).EditValue=assd  ;
        ((DevExpress.XtraEditors.BaseEdit)athd ).EditValue=assj  ;
      }
      else if(asrs == bv.axad(64401) ) {
        ((DevExpress.XtraEditors.BaseEdit)atha ).EditValue=asrz  ;
        ((DevExpress.XtraEditors.BaseEdit)athe ).EditValue=asry  ;
        ((DevExpress.XtraEditors.BaseEdit)athc ).EditValue=asrx  ;
        ((DevExpress.XtraEditors.BaseEdit)athd ).EditValue=assj  ;
      }
      
      asyu.SelectedIndex=- 1  ;
      atfl.SelectedIndex=- 1  ;
      SelectLastReport()  ;
      FormatAmountFields()  ;
    }
    private void PickAccountFromPopup() {
      var   strSearch        =((System.Windows.Forms.DataGrid)asrk.eq)[((System.Windows.Forms.DataGrid)asrk.eq).CurrentRowIndex ,0].ToString()  ;
      asrl.Close()  ;
      asyo.Sort=bv.axad(59886)  ;
      var   nRowPos        =asyo.Find(strSearch)  ;
      if(nRowPos != - 1 ) {
        SetPickedAccount(asyo[nRowPos] [bv.axad(59886)].ToString().Trim() ,asyo[nRowPos] [bv.axad(18157)].ToString().Trim() )  ;
      }
      
    }
    private void AccountPopup_KeyDown(object e ,System.Windows.Forms.KeyEventArgs g ) {
      {  
        switch(g.KeyCode )
      {case System.Windows.Forms.Keys.F11:
        PickAccountFromPopup()  ;
        break;
        case System.Windows.Forms.Keys.F3:
        PickAccountFromPopup()  ;
        break;
        case System.Windows.Forms.Keys.F4:
        asrl.Close()  ;
        break;
        case System.Windows.Forms.Keys.F6:
        asrl.Close()  ;
        break;
        case System.Windows.Forms.Keys.F5:
        break;}
      }
    }
    private void atkp(object e ,EventArgs g ) {
      if(( ! bIsAdding ) & ( ! bIsEditing ) ) {
        StartEditing()  ;
      }
      astp=true  ;
      PickAccountFromPopup()  ;
    }
    private void NewChequeNumber_Click(object e ,EventArgs g ) {
      AssignNewChequeNumber()  ;
    }
    private void AssignNewChequeNumber() {
      var   intRowCount        =asrg.Count  ;
      if(intRowCount > 0 ) {
        if(( ! bIsAdding ) & ( ! bIsEditing ) ) {
          StartEditing()  ;
        }
        astp=true  ;
        if(asxh.SelectedIndex != - 1 ) {
          aswq.Text=objGeneralPurpose.GetNewNumberCheck(asxh.SelectedValue.ToString() )  ;
          aswq.Refresh()  ;
        }
        
      }
    }
  }
}
