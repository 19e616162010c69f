using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


namespace LorveNia
{
    public partial class FrmAccTaxThai : LorveNia.MDIForm
    {
        private void setDataFilter()
        {
            string stmpD = "";
            string stmpT = "";
            stmpD = vot.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(stmpD))
            {
                stmpT = " and iGroup_Code= '" + stmpD + "'";
            }
            if (checkBox1.Checked)
            {
                stmpT += " and bNotTaxVend";
            }

            if (vou.Checked)
            {
            }
            else if (vql.Checked)
            {
                stmpT += " and iFlag=" + 0;
            }
            else if (vqk.Checked)
            {
                stmpT += " and iFlag=" + 1;
            }
            else
            {
                stmpT += " and iFlag=" + 2;
            }
            vjl = stmpT;
            vjy.RowFilter = "iPage =-1" + vjl;
            vjz.RowFilter = "iPage =-1" + vjl;
        }
        private void showAccTaxThai()
        {
            if (vop.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            viq = new RepAccount();
            int id = int.Parse(vop.SelectedValue.ToString());
            vka.CreateReport(viq, id);
            String sTag = viq.Tag.ToString();
            if (sTag == "List.50.1")
            {
                string sSortLeft = "sFinal_Code,dtDate";
                vjy.Sort = sSortLeft;
                for (int i = 0; i < vjy.Count; i++)
                {
                    vjy[i]["iCNum"] = i + 1;
                    vjy[i].EndEdit();
                }
                vjy.Sort = "iCNum";
                viq.DataSource = vjy;
                viq.DataMember = vjy.Table.TableName;
            }
            else
            {
                vkf.Tables["PO_iPurchase_Tax"].DefaultView.Sort = "sFinal_Code,dtDate";
                vkf.Tables["PO_iPurchase_Tax"].DefaultView.RowFilter = "iPage =-1" + vjl;
                viq.DataSource = vkf.Tables["PO_iPurchase_Tax"].DefaultView;
                viq.DataMember = "PO_iPurchase_Tax";
            }
            string x = vkg.Value.ToShortDateString();
            viq.agva.Text = FrmMain.GetMonth(vkg.Value.Month, FrmMain.psLanguage);
            viq.agvb.Text = x.Substring(x.Length - 4, 4);
            FrmMain.SetRepAccount(viq);
            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void showVendorGroup()
        {
            if (vmc.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            viq = new RepAccount();
            if (vos.Count > 0)
            {
                vos.Table.Clear();
            }
            vos.AddNew();
            checkString(vkw.Text);
            vos[0]["iRistNo_I1"] = vjj;
            vos[0]["iRistNo_I2"] = vjk;
            checkString(vkx.Text);
            vos[0]["isno"] = vjj;
            vos[0]["ipsno"] = vjk;
            checkString(vld.Text);
            vos[0]["siid"] = vjj;
            vos[0]["sipid"] = vjk;
            checkString(vle.Text);
            vos[0]["iss1"] = vjj;
            vos[0]["ipss1"] = vjk;
            checkString(vlf.Text);
            vos[0]["iHNameAss1"] = vjj;
            vos[0]["ipHNameAss"] = vjk;
            checkString(vli.Text);
            vos[0]["iHRole1"] = vjj;
            vos[0]["ipHRole"] = vjk;
            checkString(vlj.Text);
            vos[0]["iCompany1"] = vjj;
            vos[0]["iCompany2"] = vjk;
            checkString(vlk.Text);
            vos[0]["iAddress1"] = vjj;
            vos[0]["iAddress2"] = vjk;
            checkString(vll.Text);
            vos[0]["iAddress3"] = vjj;
            vos[0]["iAddress4"] = vjk;
            checkString(vlm.Text);
            vos[0]["iFax1"] = vjj;
            vos[0]["iFax2"] = vjk;
            checkString(vln.Text);
            vos[0]["iTel1"] = vjj;
            vos[0]["iTel2"] = vjk;
            checkString(vlo.Text);
            vos[0]["iEmail1"] = vjj;
            vos[0]["iEmail2"] = vjk;
            checkString(vlp.Text);
            vos[0][bv.axad(349611)] = vjj;
            vos[0][bv.axad(349602)] = vjk;
            checkString(vlq.Text);
            vos[0][bv.axad(349605)] = vjj;
            vos[0][bv.axad(349276)] = vjk;
            checkString(vlr.Text);
            vos[0][bv.axad(349271)] = vjj;
            vos[0][bv.axad(349262)] = vjk;
            checkString(vls.Text);
            vos[0][bv.axad(349428)] = vjj;
            vos[0][bv.axad(349423)] = vjk;
            vos[0][bv.axad(18436)] = vme.Text;
            vos[0]["sdnm"] = vmf.Value.ToLongDateString();
            vos[0]["isyear"] = vku.Value.Date;
            double nValue = 0;

            try
            {
                nValue = Double.Parse(vln.Text);
            }
            catch
            {
                nValue = 0;
            }
            if (nValue != 0)
            {
                vos[0]["iWriteN"] = vka.StrNumber(vln.Text);
            }
            else
            {
                try
                {
                    nValue = Double.Parse(vlo.Text);
                }
                catch
                {
                    nValue = 0;
                }
                if (nValue != 0)
                {
                    vos[0]["iWriteN"] = vka.StrNumber(vlo.Text);
                }
                else
                {
                    vos[0]["iWriteN"] = "";
                }

            }
            try
            {
                nValue = Double.Parse(vlr.Text);
            }
            catch
            {
                nValue = 0;
            }
            if (nValue != 0)
            {
                vos[0]["iUnder_Taxs"] = vka.StrNumber(vlr.Text);
            }
            else
            {
                try
                {
                    nValue = Double.Parse(vls.Text);
                }
                catch
                {
                    nValue = 0;
                }
                if (nValue != 0)
                {
                    vos[0]["iUnder_Taxs"] = vka.StrNumber(vls.Text);
                }
                else
                {
                    vos[0]["iUnder_Taxs"] = "";
                }
            }

            vos[0].EndEdit();

            vka.CreateReport(viq, int.Parse(vmc.SelectedValue.ToString()));
            viq.DataSource = vos;
            viq.DataMember = vos.Table.TableName;

            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void showASinglePayment()
        {
            if (vmn.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            savePaymentValues();
            viq = new RepAccount();
            int id = int.Parse(vmn.SelectedValue.ToString());
            vka.CreateReport(viq, id);
            String sTag = viq.Tag.ToString();
            if (sTag == "List.50.7")
            {
                if (vos.Count > 0)
                {
                    vos.Table.Clear();
                }
                vos.AddNew();
                checkString(vmv.Text);
                vos[0]["iRistNo_I1"] = vjj;
                vos[0]["iRistNo_I2"] = vjk;
                checkString(vmu.Text);
                vos[0]["isno"] = vjj;
                vos[0]["ipsno"] = vjk;
                checkString(vmp.Text);
                vos[0]["siid"] = vjj;
                vos[0]["sipid"] = vjk;
                checkString(vmo.Text);
                vos[0]["iss1"] = vjj;
                vos[0]["ipss1"] = vjk;
                vos[0][bv.axad(18436)] = vml.Text;
                vos[0][bv.axad(4525)] = vna.Text;
                vos[0]["sdnm"] = vmk.Value.ToLongDateString();
                vos[0]["isyear"] = vku.Value.Date;
                vos[0]["iCount1"] = vnc.Count.ToString();
                vos[0]["iCount2"] = vne.Count.ToString();

                vos[0].EndEdit();

                viq.DataSource = vos;
                viq.DataMember = vos.Table.TableName;

            }
            else
            {
                viq.DataSource = vne;
                viq.DataMember = vne.Table.TableName;
            }
            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void showxOneFile1()
        {
            if (vnn.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            BuildFilingForm();
            viq = new RepAccount();
            int id = int.Parse(vnn.SelectedValue.ToString());
            vka.CreateReport(viq, id);
            String sTag = viq.Tag.ToString();
            if (sTag == "List.50.7")
            {
                if (vos.Count > 0)
                {
                    vos.Table.Clear();
                }
                vos.AddNew();
                checkString(vnv.Text);
                vos[0]["iRistNo_I1"] = vjj;
                vos[0]["iRistNo_I2"] = vjk;
                checkString(vnu.Text);
                vos[0]["isno"] = vjj;
                vos[0]["ipsno"] = vjk;
                checkString(vnp.Text);
                vos[0]["siid"] = vjj;
                vos[0]["sipid"] = vjk;
                checkString(vno.Text);
                vos[0]["iss1"] = vjj;
                vos[0]["ipss1"] = vjk;
                vos[0][bv.axad(18436)] = vnl.Text;
                vos[0][bv.axad(4525)] = vnh.Text;
                vos[0]["sdnm"] = vnk.Value.ToLongDateString();
                vos[0]["isyear"] = vku.Value.Date;
                vos[0]["iCount1"] = vnc.Count.ToString();
                vos[0]["iCount2"] = vne.Count.ToString();
                double nValue = 0;
                Double.TryParse(vno.Text, out nValue);
                if (nValue > 0)
                {
                    vos[0]["iWriteN"] = vka.StrNumber(vno.Text);
                }

                vos[0].EndEdit();

                viq.DataSource = vos;
                viq.DataMember = vos.Table.TableName;

            }
            else
            {
                viq.DataSource = vne;
                viq.DataMember = vne.Table.TableName;
            }
            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void TabPageAllAccount_Paint(object sender, PaintEventArgs e)
        {
            vka.PaintTab(sender, e);
        }
        private void TabPageTax(object sender, EventArgs e)
        {
            clearValues();
            if (vjy.Count == 0 && vjz.Count == 0)
            {
                setDataFilter();
            }
            showCombo();
            loadTaxValues();
        }
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            computeTax();
            saveTaxValues();
        }
        private TextBox[] getAmountBoxes()
        {
            return new TextBox[] { vkw, vkx, vld, vle, vlf, vli, vlj, vlk, vll, vlm, vln, vlo, vlp, vlq, vlr, vls };
        }
        private double readAmount(TextBox txtAmount)
        {
            double nValue = 0;
            try
            {
                nValue = Double.Parse(txtAmount.Text);
            }
            catch
            {
                nValue = 0;
            }
            txtAmount.Text = nValue.ToString("0.00");
            return nValue;
        }
        private void formatValues()
        {
            foreach (TextBox txtAmount in getAmountBoxes())
            {
                readAmount(txtAmount);
            }
        }
        private void clearValues()
        {
            double nValue = 0;
            foreach (TextBox txtAmount in getAmountBoxes())
            {
                txtAmount.Text = nValue.ToString("0.00");
            }
        }
        private void computeTax()
        {
            double nZero = 0;
            double nValue1 = readAmount(vkw);
            double nValue2 = readAmount(vkx);
            double nValue3 = readAmount(vld);
            double nBalance = nValue1 - nValue2 - nValue3;
            vle.Text = nBalance.ToString("0.00");

            readAmount(vli);
            nValue1 = readAmount(vlf);
            nValue2 = readAmount(vlj);
            double nNet = nValue1 - nValue2;
            if (nNet > 0)
            {
                vlk.Text = nNet.ToString("0.00");
                vll.Text = nZero.ToString("0.00");
            }
            else
            {
                vll.Text = (nNet * -1).ToString("0.00");
                vlk.Text = nZero.ToString("0.00");
            }

            nValue1 = readAmount(vlm);
            nBalance = nNet - nValue1;
            if (nBalance > 0)
            {
                vln.Text = nBalance.ToString("0.00");
                vlo.Text = nZero.ToString("0.00");
            }
            else
            {
                vlo.Text = (nBalance * -1).ToString("0.00");
                vln.Text = nZero.ToString("0.00");
            }

            nValue1 = readAmount(vlp);
            nValue2 = readAmount(vlq);
            nNet = nBalance + nValue1 + nValue2;
            if (nValue1 == 0 & nValue2 == 0)
            {
                vlr.Text = nZero.ToString("0.00");
                vls.Text = nZero.ToString("0.00");
                return;
            }
            if (nNet > 0)
            {
                vlr.Text = nNet.ToString("0.00");
                vls.Text = nZero.ToString("0.00");
            }
            else
            {
                vls.Text = (nNet * -1).ToString("0.00");
                vlr.Text = nZero.ToString("0.00");
            }
        }
        private string findValue(string sKey)
        {
            int nIndex = voq.Find(sKey);
            if (nIndex != -1)
            {
                return voq[nIndex][bv.axad(4525)].ToString().Trim();
            }
            return "";
        }
        private void checkString(string sValue)
        {
            double nValue = 0;
            string stmp = "";
            try 
            {
                nValue = Double.Parse(sValue);
            }
            catch 
            {
                nValue = 0;
            }
            stmp = nValue.ToString("0.00");
            vjj = stmp.Substring(0, stmp.Length - 3);
            vjk = stmp.Substring(stmp.Length - 2, 2);
        }
        private void txtsCBook_Name2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Boolean myChk = e.KeyCode == Keys.Down | e.KeyCode == Keys.Return;
            if (myChk)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }
        private void showCombo()
        {
            int ncbo = vmc.Items.Count;
            if (ncbo > 0)
            {
                vmc.SelectedIndex = vmc.FindStringExact(bv.axad(775509));
            }
            if (vmn.Items.Count > 0)
            {
                vmn.SelectedIndex = vmn.FindStringExact(bv.axad(775489));
            }
            if (vnn.Items.Count > 0)
            {
                vnn.SelectedIndex = vnn.FindStringExact(bv.axad(775535));
            }
        }
        private void loadTaxValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = bv.axad(775444);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            vix = myCommand.ExecuteReader();
            while (vix.Read())
            {
                vlm.Text = vix[bv.axad(336483)].ToString().Trim();
                vme.Text = vix[bv.axad(336408)].ToString().Trim();
            }
            FrmMain.ConnectionStd.Close();
        }
        private void saveTaxValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = bv.axad(775634) + vlo.Text.Replace("'", "''") + bv.axad(775665) + vme.Text.Replace("'", "''") + bv.axad(775654);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            myCommand.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }
        private void loadPaymentValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = bv.axad(775572);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            vix = myCommand.ExecuteReader();
            while (vix.Read())
            {
                vml.Text = vix[bv.axad(336401)].ToString().Trim();
                vna.Text = vix[bv.axad(336398)].ToString().Trim();
            }
            FrmMain.ConnectionStd.Close();
        }
        private void savePaymentValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = bv.axad(775250) + vml.Text.Replace("'", "''") + bv.axad(775281) + vna.Text.Replace("'", "''") + bv.axad(775654);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            myCommand.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }
    }
}
