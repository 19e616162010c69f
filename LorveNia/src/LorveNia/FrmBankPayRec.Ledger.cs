/*
 * Builds the voucher's entry lines in the asxz table from amounts held on the form and in the
 * current asrg row. It also reloads GLTran rows for the current asxx row over the shared ODBC
 * connection, and handles key and format events for the amount and input boxes. FillReceiptEntries
 * clears asxz and appends a row for each amount that qualifies, each through the same AddNew, fill
 * and EndEdit sequence on the shared asrj field; in its payment branch it also writes back to the
 * asrg row. The key handlers move the form into editing through StartEditing and set astp, and
 * Amount_KeyPress also sets astm, which RecalculateAmount consumes before storing the amount in
 * astu and calling atke and atkf. FormatAmountText and FormatAmountFields render amounts as
 * #,##0.00, a form that double.Parse and double.TryParse read back.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
 

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
        /// <summary>
        /// Rebuilds the entry list from scratch on each call. The order of rows in the table
        /// follows the order of the if blocks below, with the Received line on the atha account
        /// placed between the first group of blocks and the rest. Each block appends a row through
        /// AddNew on the asxz binding manager, fills it and commits it with EndEdit. asrj is
        /// overwritten by every block and ends up holding the last line written.
        /// </summary>
        private void FillReceiptEntries()
        {
            // Every row added below goes into this same table, so it is emptied first; otherwise
            // lines from an earlier call would stay next to the new ones.
            for(int i = 0; i < this.asxz.Count;i++)
            {
                asxz.Table.Clear();
            }              
            // strSp is stamped into CustomerCreditMemoRef on every line. It falls back to assx and
            // is replaced by the UNIQUEID of the current asxc row when there is one; Position is
            // -1 when that list has no current row.
            string strSp = this.assx;
            string strParticular = this.atge.Text;
                if(this.BindingContext[this.asxc].Position !=-1)
                {
                    strSp = this.asxc[this.BindingContext[this.asxc].Position][@"UNIQUEID"].ToString();
                }
            // These start at zero and stay zero when a read below fails, and a zero value in turn
            // suppresses the lines that test it.
            double amountPayment = 0;        
            double amountSum =0;
            double VatTotal = 0;
            double wth = 0;
            double vte = 0;
            // The direct (double) cast unboxes the cell. It throws when the cell holds DBNull or a
            // boxed type other than double, and the empty catch then leaves amountPayment at 0, so
            // neither the payment lines nor the write-back to drGL happen.
            try
            {
                amountPayment = (double)this.asrg[this.BindingContext[this.asrg].Position][@"Amountpay"];
            }
            catch
            {}
            // amountrec feeds vte, which later selects a Received line (vte > 0) or a Shipped line
            // (vte < 0) on the sourcevatcode account.
            try
            {
                vte = (double)this.asrg[this.BindingContext[this.asrg].Position][@"amountrec"];
            }
            catch
            {}
            // sourcevat feeds wth, and only a positive value produces a line, against flxComCode.
            // Both reads happen before the single-line branch further down zeroes sourcevat and
            // amountrec on this same row, so that reset does not change the lines built in this
            // call.
            try
            {
                wth = (double)this.asrg[this.BindingContext[this.asrg].Position][@"sourcevat"];
            }
            catch
            {}
            
             // The single | evaluates all three comparisons. astv only opens this branch and is
             // not added to amountSum. Example: asua 1000, astw 70, astx -30 give amountSum 960
             // and VatTotal 40. When astw and astx are both zero, the result equals the else
             // branch.
             if(astv != 0 | astw != 0 | astx != 0)
             {
                 amountSum = this.asua - this.astw - this.astx;
                 VatTotal = this.astw + this.astx;
             }
             else
             {
                 amountSum = this.asua;
             }

             // The memo number ends up in sRemark of every line, including those that first set
             // sRemark to an empty string.
             string strMemoNo = this.atgq.Text;
            
             // Any nonzero payment enters here, negative values included. The branch both adds
             // lines and edits the current asrg row through drGL, and those edits are committed by
             // the EndEdit after the if/else.
             if(amountPayment != 0)
             {
                // drGL is the same row the three reads above came from, taken through Current
                // instead of by Position.
                DataRowView drGL = (DataRowView)this.BindingContext[this.asrg].Current;
                
                // Index 5 of comboBox12 selects the split form. Instead of one line for
                // amountPayment, up to five lines are built from the amounts typed in aszq, aszp,
                // aszo, aszn and aszf, each under its own account, and amountPayment itself is not
                // written. Example: aszq 500 with the other boxes blank gives one line, Shipped
                // 500 on assg.
                if(this.comboBox12.SelectedIndex == 5)
                {
                    MiscTable objSpecConfigRow = new MiscTable();
                    
                    double payVat7 = 0;
                    double payVat = 0;
                    double payVatVer = 0;
                    double payWhtax = 0;                                                            
                    double payWhtaxVer = 0;
                    // Account codes for three of the split lines. Each stays empty when its combo
                    // box's SelectedValue is null, because ToString on null throws and the catch
                    // keeps the empty string.
                    string sCheckCompany = "";
                    string sCheckSupplier = "";
                    string sVatSupplier = "";                    
                    
                    try
                    {
                        sVatSupplier = aszs.SelectedValue.ToString();
                    }
                    catch
                    {}
                    
                    try
                    {
                        sCheckSupplier = aszr.SelectedValue.ToString();
                    }
                    catch
                    {}
                    
                    try
                    {
                        sCheckCompany = asze.SelectedValue.ToString();
                    }
                    catch
                    {}

                    // double.Parse with default styles accepts thousands separators, so text
                    // already formatted as #,##0.00 reads back. Blank or other text throws and
                    // leaves the amount at 0, which skips its line.
                    try
                    {
                        payVat7 = double.Parse(this.aszq.Text);
                    }
                    catch
                    {}
                    try
                    {
                        payVat = double.Parse(this.aszp.Text);
                    }
                    catch
                    {}

                    try
                    {
                        payVatVer = double.Parse(this.aszo.Text);
                    }
                    catch
                    {}
                    try
                    {
                        payWhtaxVer = double.Parse(this.aszn.Text);
                    }
                    catch
                    {}
                    try
                    {
                        payWhtax = double.Parse(this.aszf.Text);
                    }
                    catch
                    {}

                    // Each split line is written only for a strictly positive amount, so zero and
                    // negative entries add nothing. This first one goes to assg.
                    if(payVat7 >0)
                    {
                           // AddNew appends a row to the list behind asxz and moves the binding
                           // position onto it, which is why Current right after it is the new row.
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.assg;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.assg);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = payVat7;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                        
                            asrj.EndEdit();                    
                    }


                    // The VAT amount from aszp goes to the account selected in aszs; the account
                    // code and the name lookup use the same value.
                    if(payVat>0)
                    {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = sVatSupplier;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(sVatSupplier);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)payVat;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                        
                            asrj.EndEdit();                    
                    }

                    // The amount from aszo goes to the account selected in aszr.
                    if(payVatVer>0)
                    {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = sCheckSupplier;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(sCheckSupplier);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)payVatVer;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                        
                            asrj.EndEdit();                    
                    }

                    
                    // The amount from aszn goes to assb, the same account stored below as
                    // AccountOriginal on drGL.
                    if(payWhtaxVer>0)
                    {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.assb;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.assb);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)payWhtaxVer;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                        
                            asrj.EndEdit();                    
                    }

                    // The amount from aszf goes to the account selected in asze.
                    if(payWhtax>0)
                    {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = sCheckCompany;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(sCheckCompany);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)payWhtax;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;
                            asrj.EndEdit();                    
                    }
                    // In the split form the row records the cheque number from aszi, while the
                    // lines themselves carry aswq; the single-line form records aswq on both.
                    drGL[@"ChequeNo"]  = this.aszi.Text.ToString();
                    drGL[@"AccountOriginal"] = this.assb;
                }
                else
                {
                           // Single-line form: the whole amountPayment becomes one Shipped line on
                           // assw, and the same account is stored as AccountOriginal on drGL. A
                           // negative payment is written unchanged, so -100 gives Shipped -100.
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.assw;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.assw);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)amountPayment;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;
                            asrj.EndEdit();


                            drGL[@"ChequeNo"]  = this.aswq.Text.ToString();
                            drGL[@"AccountOriginal"] = this.assw;
                            // The single-line form resets the row's flags and the fields used by
                            // the split form: numbers to 0 and the bank and cheque fields to empty
                            // strings.
                            drGL[@"isTran"] = 0;
                            drGL[@"isPrint"] = 0;
                            drGL[@"abl"] = 0;
                            drGL[@"sourcevat"] = 0;
                            drGL[@"amountrec"] = 0;
                            drGL[@"BankSup"] = "";
                            drGL[@"BankCom"] = "";
                            drGL[@"ChequeNoCom"] = "";
                            drGL[@"ChequeRefDateCom"] = "";
                            drGL[@"ChequeNoSup"] = "";

                }


                // Commits the drGL edits made in either branch; it is reached only when
                // amountPayment is nonzero.
                drGL.EndEdit();
             }
             // From here on, blocks no longer depend on amountPayment. The asty line goes to assn
             // and is added only for a positive amount.
             if(asty>0)
             {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.assn;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.assn);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)asty;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                        
                            asrj.EndEdit();
             }

             // The account code comes from atha.EditValue, while the name lookup uses atha.Text;
             // the Received line further down uses the same pair.
             if(this.astz>0)
             {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.atha.EditValue;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.atha.Text);
                            asrj[@"sRemark"] = strMemoNo;
                            asrj[@"Shipped"] = (double)this.astz;
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                     
                            asrj.EndEdit();
             }

             // The withholding line takes its account from the flxComCode column of the current
             // asrg row.
             if(wth>0)
             {
                 BindingContext[this.asxz].AddNew();
                 this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;


                 asrj[@"Department"] = this.atgt.Text;
                 asrj[@"typevoucher"] = this.asrq;
                 asrj[@"dateproc"] = this.aswi.Value;
                 
                 // The code is read from the row twice, once to store it and once for the name
                 // lookup.
                 asrj[@"Accountcode"] = this.asrg[this.BindingContext[this.asrg].Position][@"flxComCode"].ToString();
                 asrj[@"Parnername"] = FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position][@"flxComCode"].ToString());

                 asrj[@"sRemark"] = strMemoNo;
                 asrj[@"Shipped"] = (double)wth;
                 asrj[@"Received"] = (double)0;
                 asrj[@"CustomerCreditMemoRef"] = strSp;
                 asrj[@"Particular"] = strParticular;
                 asrj[@"ChequeNo"] = this.aswq.Text;
                 asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                     
                 asrj.EndEdit();
             }

             // asuc and asud follow the same pattern as wth, taking their accounts from the
             // amountinadvccode and surchargecode columns of the current asrg row.
             if(this.asuc>0)
             {
                 BindingContext[this.asxz].AddNew();
                 this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                 asrj[@"Department"] = this.atgt.Text;
                 asrj[@"typevoucher"] = this.asrq;
                 asrj[@"dateproc"] = this.aswi.Value;

                asrj[@"Accountcode"] = this.asrg[this.BindingContext[this.asrg].Position][@"amountinadvccode"].ToString();
                asrj[@"Parnername"] = FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position][@"amountinadvccode"].ToString());

                 asrj[@"sRemark"] = strMemoNo;
                 asrj[@"Shipped"] = (double)this.asuc;
                 asrj[@"Received"] = (double)0;
                 asrj[@"CustomerCreditMemoRef"] = strSp;
                 asrj[@"Particular"] = strParticular;
                 asrj[@"ChequeNo"] = this.aswq.Text;
                 asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                     
                 asrj.EndEdit();
             }

             if(this.asud>0)
             {
                 BindingContext[this.asxz].AddNew();
                 this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                 asrj[@"Department"] = this.atgt.Text;
                 asrj[@"typevoucher"] = this.asrq;
                 asrj[@"dateproc"] = this.aswi.Value;

                asrj[@"Accountcode"] = this.asrg[this.BindingContext[this.asrg].Position][@"surchargecode"].ToString();
                asrj[@"Parnername"] = FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position][@"surchargecode"].ToString());

                 asrj[@"sRemark"] = strMemoNo;
                 asrj[@"Shipped"] = (double)this.asud;
                 asrj[@"Received"] = (double)0;
                 asrj[@"CustomerCreditMemoRef"] = strSp;
                 asrj[@"Particular"] = strParticular;
                 asrj[@"ChequeNo"] = this.aswq.Text;
                 asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                    
                 asrj.EndEdit();
             }

             // astv is split by sign across two blocks on assl: a positive value is written here
             // as Shipped, and a negative one further down as Received with the sign flipped.
             // Example: astv -25 adds no line here and a Received 25 line later.
             if(astv>0)
             {
                 BindingContext[this.asxz].AddNew();
                 this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                 asrj[@"Department"] = this.atgt.Text;
                 asrj[@"typevoucher"] = this.asrq;
                 asrj[@"dateproc"] = this.aswi.Value;
                 asrj[@"Accountcode"] = this.assl;
                 asrj[@"Parnername"] = FrmMain.GetAccountName(this.assl);
                 asrj[@"sRemark"] = strMemoNo;
                 asrj[@"Shipped"] = (double)this.astv;
                 asrj[@"Received"] = (double)0;
                 asrj[@"CustomerCreditMemoRef"] = strSp;
                 asrj[@"Particular"] = strParticular;
                 asrj[@"ChequeNo"] = this.aswq.Text;
                 asrj[@"ChequeRefDate"] = this.aswr.Value.Date;                     
                 asrj.EndEdit();
             }

             // VatTotal is also split by sign against assm. With astw -50 and astx 30, VatTotal is
             // -20 and this block adds Shipped 20; a positive VatTotal such as 40 adds Received 40
             // in the last block instead.
             if(VatTotal <0)
             {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.assm;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.assm);
                            // The empty sRemark is overwritten with strMemoNo before EndEdit, so
                            // the committed row carries the memo number like the others.
                            asrj[@"sRemark"] = "";
                            asrj[@"Shipped"] = (double)(VatTotal *-1);
                            asrj[@"Received"] = (double)0;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;

                 this.asrj["sRemark"] = strMemoNo;
                 this.asrj.EndEdit();
             }
         
           // This line is written on every call, even when every amount is zero. It carries
           // amountSum as Received against the atha account. With the figures above, Received is
           // 960.
           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.atha.EditValue;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.atha.Text);
                            asrj[@"sRemark"] = "";
                            asrj[@"Shipped"] = (double)0;
                            // A negative amountSum is stored as a negative Received value. Unlike
                            // the VatTotal, vte and astv lines, no sign check moves it to the
                            // Shipped side.
                            asrj[@"Received"] = (double)amountSum;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;


                 this.asrj["sRemark"] = strMemoNo;
                 this.asrj.EndEdit();


             // A positive vte becomes a Received line on the sourcevatcode account of the current
             // asrg row.
             if(vte >0)
             {

                BindingContext[this.asxz].AddNew();
                this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                asrj[@"Department"] = this.atgt.Text;
                asrj[@"typevoucher"] = this.asrq;
                asrj[@"dateproc"] = this.aswi.Value;

                asrj[@"Accountcode"] = this.asrg[this.BindingContext[this.asrg].Position][@"sourcevatcode"].ToString();
                asrj[@"Parnername"] =  FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position][@"sourcevatcode"].ToString());
                
                asrj[@"sRemark"] = "";
                asrj[@"Shipped"] = (double)0;
                asrj[@"Received"] = (double)vte;
                asrj[@"CustomerCreditMemoRef"] = strSp;
                asrj[@"Particular"] = strParticular;
                asrj[@"ChequeNo"] = this.aswq.Text;
                asrj[@"ChequeRefDate"] = this.aswr.Value.Date;


                asrj[@"sRemark"] = strMemoNo;
                asrj.EndEdit();


             }
             // Mirror of the block above: vte -15 gives Shipped 15, and vte 0 adds neither line.
             if(vte <0)
             {

                BindingContext[this.asxz].AddNew();
                this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                asrj[@"Department"] = this.atgt.Text;
                asrj[@"typevoucher"] = this.asrq;
                asrj[@"dateproc"] = this.aswi.Value;              
                asrj[@"Accountcode"] = this.asrg[this.BindingContext[this.asrg].Position][@"sourcevatcode"].ToString();
                asrj[@"Parnername"] =  FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position][@"sourcevatcode"].ToString());

                asrj[@"sRemark"] = "";
                asrj[@"Shipped"] = (double)(vte * -1);
                asrj[@"Received"] = (double)0;
                asrj[@"CustomerCreditMemoRef"] = strSp;
                asrj[@"Particular"] = strParticular;
                asrj[@"ChequeNo"] = this.aswq.Text;
                asrj[@"ChequeRefDate"] = this.aswr.Value.Date;


                asrj[@"sRemark"] = strMemoNo;
                asrj.EndEdit();


             }

             // Mirror of the astv > 0 block; astv 0 adds neither line.
             if(this.astv<0)
             {

                BindingContext[this.asxz].AddNew();
                this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                asrj[@"Department"] = this.atgt.Text;
                asrj[@"typevoucher"] = this.asrq;
                asrj[@"dateproc"] = this.aswi.Value;
                asrj[@"Accountcode"] = this.assl;
                asrj[@"Parnername"] = FrmMain.GetAccountName(this.assl);
                asrj[@"sRemark"] = "";
                asrj[@"Shipped"] = (double)0;
                asrj[@"Received"] = (double)(this.astv * -1);
                asrj[@"CustomerCreditMemoRef"] = strSp;
                asrj[@"Particular"] = strParticular;
                asrj[@"ChequeNo"] = this.aswq.Text;
                asrj[@"ChequeRefDate"] = this.aswr.Value.Date;


                asrj[@"sRemark"] = strMemoNo;
                asrj.EndEdit();

             }
             // When the branch at the top was skipped, VatTotal stays 0 and neither VatTotal line
             // is added.
             if(VatTotal > 0)
             {
                           BindingContext[this.asxz].AddNew();
                           this.asrj =(DataRowView)this.BindingContext[this.asxz].Current;
                    

                            asrj[@"Department"] = this.atgt.Text;
                            asrj[@"typevoucher"] = this.asrq;
                            asrj[@"dateproc"] = this.aswi.Value;
                            asrj[@"Accountcode"] = this.assm;
                            asrj[@"Parnername"] = FrmMain.GetAccountName(this.assm);
                            asrj[@"sRemark"] = "";
                            asrj[@"Shipped"] = (double)0;
                            asrj[@"Received"] = (double)VatTotal;
                            asrj[@"CustomerCreditMemoRef"] = strSp;
                            asrj[@"Particular"] = strParticular;
                            asrj[@"ChequeNo"] = this.aswq.Text;
                            asrj[@"ChequeRefDate"] = this.aswr.Value.Date;


                 asrj[@"sRemark"] = strMemoNo;
                 asrj.EndEdit();
             }
        }
        /// <summary>
        /// Reloads GLTran from the database for the current asxx row, matching on CompanyCode and
        /// UniqueID.
        /// </summary>
        private void LoadLedgerLines()
        {
            // As in FillReceiptEntries, this runs Clear at most once and skips it when the view is empty.
            for(int i =0; i < this.asxz.Count;i++)
            {
                asxz.Table.Clear();
            }
            System.Data.Odbc.OdbcCommand odbcCommand1 = new OdbcCommand();

            // The ODBC provider binds ? markers by position, not by name. The parameters must
            // therefore be added in the same order as the markers, CompanyCode first and then
            // UniqueID; the names only serve to find them when the values are set below.
            odbcCommand1.CommandText = "SELECT * FROM GLTran WHERE CompanyCode = ? AND UniqueID = ?";
            System.Data.Odbc.OdbcParameter odbcparameter1 =
                odbcCommand1.Parameters.Add("CompanyCode", OdbcType.NVarChar, 15);
            // UniqueID is bound as DateTime, so the value taken from asxx is sent as a date-time.
            odbcCommand1.Parameters.Add("UniqueID", OdbcType.DateTime, 0);




            odbcCommand1.Connection = FrmMain.ConnectionStd;


            // Both values come from the row of asxx at its current binding position.
            int i1 = this.BindingContext[this.asxx].Position;
            odbcCommand1.Parameters["CompanyCode"].Value = this.asxx[i1]["CompanyCode"];
            odbcCommand1.Parameters["UniqueID"].Value = this.asxx[i1]["UniqueID"];


            // The shared connection is opened only when it is Closed and is not closed here, so it
            // stays open for later users.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
           
                try
                {
                    // DataTable.Load adds the reader's rows to GLTran. Any error from the query or
                    // the load is swallowed, so a failure shows up only as missing rows.
                    this.asre.GLTran.Load(odbcCommand1.ExecuteReader());
                }
                catch
                { }
        }

        


        /// <summary>
        /// Reformats the sender's text as #,##0.00 with the current culture's separators, for
        /// example 1234.5 to 1,234.50. The single | evaluates both flags, and formatting happens
        /// when astf is false or astn is true. The sender must be a TextBox, since the cast sits
        /// outside the try. Text that does not parse is left as typed.
        /// </summary>
        private void FormatAmountText(object e, EventArgs g)
        {
            if (!this.astf | this.astn)
            {
                TextBox textBox1 = (TextBox)e;
                try
                {
                    double amount = double.Parse(textBox1.Text);
                    textBox1.Text = amount.ToString(@"#,##0.00");
                }
                catch
                {
                }
            }
        }



        /// <summary>
        /// Runs the recalculation once per edit. Amount_KeyPress sets astm on a key press, and astm is cleared
        /// here before atke and atkf run, so a repeat call without new typing does nothing. Blank
        /// or non-numeric text is taken as zero.
        /// </summary>
        private void RecalculateAmount(object e, EventArgs g)
        {
            // Add or edit mode is required as well as astm, so nothing happens outside those modes
            // even if astm is set.
            if ((this.bIsAdding || this.bIsEditing) && this.astm)
            {
                this.astm = false;
                double amount;
                // double.TryParse with default styles accepts group separators, so 1,234.50 left
                // by formatting reads as 1234.5.
                if (!double.TryParse(((TextBox)e).Text, out amount))
                {
                    amount = 0;
                }
                // astu is assigned before atke and atkf are called, so any read of astu inside
                // them sees the new amount.
                this.astu = amount;
                this.atke();
                this.atkf();
            }
        }

        /// <summary>
        /// When neither bIsAdding nor bIsEditing is set, any key except Enter or Escape (27) calls StartEditing and
        /// sets astp and astm. After that, every key except Enter sets astm, Escape included, so
        /// pressing Enter alone never marks the field for RecalculateAmount.
        /// </summary>
        private void Amount_KeyPress(object e, KeyPressEventArgs g)
        {
            char keyChar = g.KeyChar;

            if (!this.bIsAdding && !this.bIsEditing)
            {
                if (keyChar != '\r' && keyChar != 27)
                {
                    this.StartEditing();
                    this.astp = true;
                    this.astm = true;
                }
            }
            // This check also runs after the first-key branch above. Either path leaves astm set,
            // and that is what later lets RecalculateAmount act.
            if (g.KeyChar != '\r')
                this.astm = true;
        }

        /// <summary>
        /// Same as Amount_KeyPress except that it never sets astm, so typing here alone does not arm RecalculateAmount.
        /// </summary>
        private void Input_KeyPress(object e, KeyPressEventArgs g)
        {
            if (!this.bIsAdding && !this.bIsEditing)
            {
                if (g.KeyChar != '\r' && g.KeyChar != 27)
                {
                    this.StartEditing();
                    this.astp = true;
                }
            }
        }

        /// <summary>
        /// Delete on a form that is not adding or editing starts editing and returns at once, so it
        /// does not also move focus. In add or edit mode, Delete falls through to the checks below
        /// and matches none of them.
        /// </summary>
        private void Input_KeyDown(object e, KeyEventArgs g)
        {
            if (!this.bIsAdding && !this.bIsEditing && g.KeyCode == Keys.Delete)
            {
                this.StartEditing();
                this.astp = true;
                return;
            }

            // Down and Return both move focus to the next control in tab order through
            // ProcessTabKey(true), and Up moves it backward; the | evaluates both comparisons.
            if (g.KeyCode == Keys.Down | g.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }

            if (g.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Same key handling as Input_KeyDown, plus F5 to call AssignNewChequeNumber. Because of
        /// the early returns, F5 is checked only for keys not handled above.
        /// </summary>
        private void ChequeInput_KeyDown(object e, KeyEventArgs g)
        {
            if (!this.bIsAdding && !this.bIsEditing && g.KeyCode == Keys.Delete)
            {
                this.StartEditing();
                this.astp = true;
                return;
            }
            if (g.KeyCode == Keys.Down | g.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (g.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
                return;
            }
            // The & evaluates both operands, and F5 does nothing while asxa is hidden.
            if (g.KeyCode == Keys.F5 & this.asxa.Visible)
            {
                this.AssignNewChequeNumber();
            }
        }

        /// <summary>
        /// Reformats seven amount fields as #,##0.00. Unlike FormatAmountText, blank or unparseable text is
        /// replaced rather than left as typed. For example, abc becomes 0.00 and 1234.5 becomes
        /// 1,234.50.
        /// </summary>
        private void FormatAmountFields()
        {
            // amount is shared by all seven fields. Each catch resets it to 0 so that a failed
            // parse never carries over the previous field's value.
            double amount = 0;
            try
            {
                amount = double.Parse(this.asxo.Text);
            }
            catch
            {
                amount = 0;
            }

            // double.Parse accepts the group separators written here, so running the method again
            // on already formatted text leaves it unchanged: 1,234.50 stays 1,234.50.
            this.asxo.Text = amount.ToString(@"#,##0.00");

            try
            {
                amount = double.Parse(this.asws.Text);
            }
            catch
            {
                amount = 0;
            }

            this.asws.Text = amount.ToString(@"#,##0.00");

            try
            {
                amount = double.Parse(this.asxv.Text);
            }
            catch
            {
                amount = 0;
            }

            this.asxv.Text = amount.ToString(@"#,##0.00");

            try
            {
                amount = double.Parse(this.asxj.Text);
            }
            catch
            {
                amount = 0;
            }

            this.asxj.Text = amount.ToString(@"#,##0.00");

            try
            {
                amount = double.Parse(this.aszv.Text);
            }
            catch
            {
                amount = 0;
            }

            this.aszv.Text = amount.ToString(@"#,##0.00");

            try
            {
                amount = double.Parse(this.atfm.Text);
            }
            catch
            {
                amount = 0;
            }

            this.atfm.Text = amount.ToString(@"#,##0.00");

            try
            {
                amount = double.Parse(this.atei.Text);
            }
            catch
            {
                amount = 0;
            }

            this.atei.Text = amount.ToString(@"#,##0.00");
        }
    }
}
