using System;
using System.Collections;
using System.Resources;
using System.Data;
using System.Data.Odbc;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
using DevExpress.Data.Printing;
using SpreadsheetGear;
namespace LorveNia
{
    public partial class FrmSalesInvoiceOnly : MDIForm
    {
        #region Load
        private void FrmSalesInvoiceOnly_Load(object sender, EventArgs e)
        {
            aqtm.BackColor = FrmMain.pcButtonColor;
            aqtl.BackColor = FrmMain.pcButtonColor;
            aqtk.BackColor = FrmMain.pcButtonColor;
            aqtj.BackColor = FrmMain.pcButtonColor;
            aqtm.ForeColor = FrmMain.pcForeColor;
            aqtl.ForeColor = FrmMain.pcForeColor;
            aqtk.ForeColor = FrmMain.pcForeColor;
            aqtj.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            aqpt.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            aqkt = aqks.GetCommand();
            aqkt.Connection = FrmMain.ConnectionDb;

            aqlq.gridView1.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            aqlq.gridView1.Appearance.GroupPanel.Font = FrmMain.pfFont;
            aqlq.gridView1.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            aqlq.gridView1.Appearance.Row.Font = FrmMain.pfFont;
            aqlq.gridControl1.DataSource = aqpk.BankDetail.DefaultView;
            FrmMain.SetGridViewFont(aqlq.gridView1);

            aqls.gridView1.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            aqls.gridView1.Appearance.GroupPanel.Font = FrmMain.pfFont;
            aqls.gridView1.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            aqls.gridView1.Appearance.Row.Font = FrmMain.pfFont;
            aqls.gridControl1.DataSource = aqwa;
            FrmMain.SetGridViewFont(aqls.gridView1);
            FrmMain.SetGridViewFont(aqtp);
            FrmMain.SetGridViewFont(aqus);
            if (FrmMain.pbIsParallel == true)
                aqtt.Visible = true;
            else aqtt.Visible = false;
            if (FrmMain.pbIsInventory == false) aqoz.TabPages.RemoveAt(2);
            if (FrmMain.pbIsCurrency == true)
                aqri.ReadOnly = false;

            FrmSplash.piProgress = 30;
            aqkq.Refresh();
            aqkr = new XtraReport();
            LoadingReport(true);
            string strCommonData = FrmMain.GetWord(bv.axad(30139));
            aqrk.Items.Add(strCommonData + bv.axad(30141));
            aqrk.Items.Add(strCommonData + bv.axad(30128));
            aqrk.Items.Add(strCommonData + bv.axad(30135));
            aqrk.Items.Add(strCommonData + bv.axad(30122));
            aqrk.Items.Add(strCommonData + bv.axad(30121));
            aqrk.SelectedIndex = 0;

            if (FrmMain.pbIsJob == true) aqlp.SetComboBoxData(bv.axad(30124), aqny);
            else aqlp.SetComboBoxData(bv.axad(30115), aqny);
            aqnz = (ArrayList)aqny.Clone();
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed) FrmMain.ConnectionDb.Open();
            aqkt.CommandText = bv.axad(35267) + FrmMain.pszFalse + bv.axad(35262);
            try
            {
                aqpk.Employee.Load(aqkt.ExecuteReader());
            }
            catch { }
            FrmMain.SetComboBoxData(bv.axad(17597), aqow);
            FrmMain.SetComboBoxData(bv.axad(30118), aqox);
            FrmMain.SetComboBoxData(bv.axad(30117), aqod);
            FrmMain.SetComboBoxData(bv.axad(18272), aqnt);
            FrmMain.SetComboBoxData(bv.axad(18272), aqnu);
            FrmMain.SetComboBoxData(bv.axad(18272), aqnv);
            FrmMain.SetComboBoxData(bv.axad(18272), aqnw);
            FrmMain.SetComboBoxData(bv.axad(18272), aqnx);
            FrmMain.SetComboBoxData(bv.axad(4617), aqoe);
            FrmMain.SetComboBoxData(bv.axad(4617), aqof);
            FrmMain.SetComboBoxData(bv.axad(4617), aqoh);
            FrmMain.SetComboBoxData(bv.axad(29784), aqoj);
            FrmMain.SetComboBoxData(bv.axad(29778), aqok);
            FrmMain.SetComboBoxData(bv.axad(29777), aqol);
            FrmMain.SetComboBoxData(bv.axad(35232), aqom);
            FrmMain.SetComboBoxData(bv.axad(63614), aqon);
            FrmMain.SetComboBoxData(bv.axad(71445), aqoq);
            FrmMain.SetComboBoxData(bv.axad(71432), aqor);
            FrmMain.SetComboBoxData(bv.axad(71439), aqot);
            FrmMain.SetComboBoxData(bv.axad(29791), aqob);
            aqns = (ArrayList)FrmMain.parlAllocation.Clone();
            aqvu.DataSource = aqns;
            if (aqon.Count == 0)
            {
                aqon.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            if (aqor.Count == 0)
            {
                aqor.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            if (aqot.Count == 0)
            {
                aqot.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            aqos = (ArrayList)aqor.Clone();
            aqou = (ArrayList)aqot.Clone();
            aqoo = (ArrayList)aqon.Clone();
            aqop = (ArrayList)aqon.Clone();
            aqov.Add(new MiscTable("", FrmMain.GetWord(bv.axad(71482))));
            aqov.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
            aqov.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
            aqov.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));
            if (FrmMain.pbIsUpdateAC)
            {
                aqov.Add(new MiscTable(bv.axad(18222), FrmMain.GetWord(bv.axad(18180))));
                aqov.Add(new MiscTable(bv.axad(71484), FrmMain.GetWord(bv.axad(71474))));
                aqov.Add(new MiscTable(bv.axad(18220), FrmMain.GetWord(bv.axad(18238))));
            }
            aqvz.Sort = bv.axad(18436);
            for (int i = 0; i < aqvz.Count; i++)
            {
                aqoa.Add(new MiscTable(aqvz[i][bv.axad(34899)].ToString(), aqvz[i][bv.axad(18436)].ToString()));
            }
            aqvz.Sort = bv.axad(34899);
            aqqc.DataSource = aqny;
            aqqm.DataSource = aqod;
            aqrj.DataSource = aqoa;
            comboBox12.DataSource = aqov;
            aqso.DataSource = aqos;
            aqsn.DataSource = aqot;
            aqss.DataSource = aqop;
            aqua.DataSource = aqnv;
            aquy.DataSource = aqnv;
            aqvf.DataSource = aqnz;
            aqvh.DataSource = aqow;
            aqvk.DataSource = aqox;
            aqwn.DataSource = aqoj;
            InitializeDefaults();
            aqsz.Value = FrmMain.pdDate;
            aqrw.Value = FrmMain.pdDate;
            aqrx.Value = FrmMain.pdDate;
            aqsy.Value = FrmMain.pdDate;
            aqwl.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 40;
            aqkq.Refresh();
            FrmSplash.piProgress = 60;
            aqkq.Refresh();
            if (FrmMain.psLanguage == bv.axad(4583)) aqkt.CommandText = bv.axad(29771) + FrmMain.pszFalse + bv.axad(29698);
            else aqkt.CommandText = bv.axad(29744) + FrmMain.pszFalse + bv.axad(29698);
            DbDataReader _dr = aqkt.ExecuteReader();
            while (_dr.Read())
            {
                try
                {
                    aqoc.Add(new AccTable(_dr[0].ToString().Trim(), _dr[1].ToString().Trim()));
                }
                catch { }
            }
            _dr.Close();
            FrmSplash.piProgress = 70;
            aqkq.Refresh();
            aqnl = FrmMain.GetControl(bv.axad(71288));
            aqmu = FrmMain.GetControl(bv.axad(30118));
            aqmv = FrmMain.GetControl(bv.axad(34876));
            aqmw = FrmMain.GetControl(bv.axad(34867));
            aqmx = FrmMain.GetControl(bv.axad(34870));
            aqnb = FrmMain.GetControl(bv.axad(17597));
            aqnd = FrmMain.GetControl(bv.axad(34869));
            aqnh = FrmMain.GetControl(bv.axad(63614));
            aqng = FrmMain.GetControl(bv.axad(71445));
            aqnk = FrmMain.GetControl(bv.axad(71432));
            FrmSplash.piProgress = 75;
            aqkq.Refresh();
            aqqb.DataSource = aqob;
            aqqn.DataSource = aqoc;
            aqkt.CommandText = bv.axad(29851);
            try
            {
                aqpk.TaxTable.Load(aqkt.ExecuteReader());
            }
            catch { }
            aqkt.CommandText = bv.axad(30559);
            try
            {
                aqpq.LastPrice.Load(aqkt.ExecuteReader());
            }
            catch { }
            FrmSplash.piProgress = 80;
            aqkq.Refresh();
            aqlp.GetInventorySI(aqpq.Inventory);
            aqlp.GetCustomerTable(aqpk.Buyer);

            string salesby = "";
            if (FrmMain.pbIsSOByLocation == true)
            {
                salesby = bv.axad(30512) + FrmMain.pszLocation + bv.axad(5791);
            }
            else
                salesby = bv.axad(30503) + FrmMain.psEmployee_id + bv.axad(5791);

            if (FrmMain.pbDepartmentNo == false || FrmMain.pbIsSupervisor == true)
                aqkt.CommandText = bv.axad(1230537) + FrmMain.pszDistinctCustomer + bv.axad(1229703) +
                                    FrmMain.pszFalse + FrmMain.pszSalesAuthority + bv.axad(1229526);
            else
                aqkt.CommandText = bv.axad(1230537) + FrmMain.pszDistinctCustomer + bv.axad(1229562) +
                                    salesby + bv.axad(1232158) + FrmMain.pszFalse + bv.axad(1229526);
            try
            {
                aqpq.Sales.Load(aqkt.ExecuteReader());
            }
            catch { }
            aqpm.Sort = bv.axad(4345);

            aqlk = LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrintAttach;
            FrmMain.ConnectionDb.Close();

            aqkq.Refresh();
            Cursor.Current = Cursors.Default;
            aqly = true;

            if (aqpm.Count > 0)
            {
                navigateTo(aqwh.Text);
                retListTax();
            }
            else
            {
                addClearRecord();
                aqrw.Value = FrmMain.pdDate;
                aqrx.Value = FrmMain.pdDate;
                aqrq.Value = FrmMain.pdDate;
                aqsy.Value = FrmMain.pdDate;
                aqsz.Value = FrmMain.pdDate;
                aqpd.SelectedIndex = -1;
            }
            aqpc.BringToFront();
            HandleToolbarLocationButton();

            FrmSplash.piProgress = 100; aqkq.Refresh();
            aqll = this.BackColor;
            aqlm = checkBox1.BackColor;

            prepareToolbar(aqlk);
            aqkq.Dispose();

            aqoz.SelectedIndex = 1;
            aqoz.SelectedIndex = 0;
            aqtn.SelectedTabPageIndex = 1;
            aqtn.SelectedTabPageIndex = 0;

            this.SizeChanged += new EventHandler(FrmSalesInvoiceOnly_SizeChanged);
            aqlp.GetFormState(this);
            aqlp.SetGridSize(this.Text + bv.axad(48660), aqlt);
            DisableGridControl(false);
            if (FrmMain.pbIsMaximized)
            {
                FrmSalesInvoiceOnly_SizeChanged(this, new EventArgs());
            }
            aqkr.DesignerLoaded += new DesignerLoadedEventHandler(Report_DesignerLoaded);
            aqlz = false;
        }

        private void HideUnusedControls()
        {
            aqqb.Enabled = false;
            aqqn.Enabled = false;
            aqvg.Visible = false;
            aqvj.Visible = false;
            aqry.Visible = false;
            aqro.Visible = false;
            aqrq.Location = aqrp.Location;
            aqrp.Location = aqro.Location;
            aqtb.Visible = false;
            aqsz.Visible = false;
        }
        #endregion
        #region Published Method
        public void LoadLabel()
        {
            aqpe.Text = FrmMain.GetWord(bv.axad(32697));
            aqpf.Text = FrmMain.GetWord(bv.axad(32428));
            aqpg.Text = FrmMain.GetWord(bv.axad(35135));
            aqph.Text = FrmMain.GetWord(bv.axad(32647));
            aqrn.Text = FrmMain.GetWord(bv.axad(1232143));
            aqpi.Text = FrmMain.GetWord(bv.axad(35121));
            aqtm.Text = FrmMain.GetWord(bv.axad(32693));
            aqtl.Text = FrmMain.GetWord(bv.axad(32687));
            aqtk.Text = FrmMain.GetWord(bv.axad(32673));
            aqtj.Text = FrmMain.GetWord(bv.axad(32347));
            aqqp.Text = FrmMain.GetWord(bv.axad(331941));
            aqqq.Text = FrmMain.GetWord(bv.axad(32343));
            aqqr.Text = FrmMain.GetWord(bv.axad(32329));
            aqqs.Text = FrmMain.GetWord(bv.axad(32323));
            aqqt.Text = FrmMain.GetWord(bv.axad(32325));
            aqqu.Text = FrmMain.GetWord(bv.axad(32383));
            aqqv.Text = FrmMain.GetWord(bv.axad(32369));
            aqqw.Text = FrmMain.GetWord(bv.axad(32363));
            aqqx.Text = FrmMain.GetWord(bv.axad(32365));
            aqqy.Text = FrmMain.GetWord(bv.axad(32359));
            aqqz.Text = FrmMain.GetWord(bv.axad(32673));
            aqra.Text = FrmMain.GetWord(bv.axad(32673)) + bv.axad(32281);
            aqrb.Text = FrmMain.GetWord(bv.axad(32274));
            aqrc.Text = FrmMain.GetWord(bv.axad(32276));
            aqrd.Text = FrmMain.GetWord(bv.axad(32270));
            aqrh.Text = FrmMain.GetWord(bv.axad(32256));
            aqrl.Text = FrmMain.GetWord(bv.axad(32314));
            aqrr.Text = FrmMain.GetWord(bv.axad(71281));
            aqsw.Text = FrmMain.GetWord(bv.axad(48654));
            aqsq.Text = FrmMain.GetWord(bv.axad(18198));
            aqsp.Text = FrmMain.GetWord(bv.axad(18184));
            aqse.Text = FrmMain.GetWord(bv.axad(32347));
            aqsd.Text = FrmMain.GetWord(bv.axad(71275));
            aqsr.Text = FrmMain.GetWord(bv.axad(71474));
            aqvy.Text = FrmMain.GetWord(bv.axad(48796));
            aqta.Text = FrmMain.GetWord(bv.axad(48700));
            aqtb.Text = FrmMain.GetWord(bv.axad(48698));
            aqvt.Text = FrmMain.GetWord(bv.axad(32316));
            aqwk.Text = FrmMain.GetWord(bv.axad(48680));
            aqwm.Text = FrmMain.GetWord(bv.axad(48674));
            aqsa.Text = FrmMain.GetWord(bv.axad(48676));
            aqpa.Text = FrmMain.GetWord(bv.axad(32290));
            aqpb.Text = FrmMain.GetWord(bv.axad(32292));
            aqwf.Text = FrmMain.GetWord(bv.axad(48842));
            aqwg.Text = FrmMain.GetWord(bv.axad(48844));
            groupBox2.Text = FrmMain.GetWord(bv.axad(32454));
            aqpt.Text = FrmMain.GetWord(bv.axad(32504));
            groupBox4.Text = FrmMain.GetWord(bv.axad(32498));
            aqsb.Text = FrmMain.GetWord(bv.axad(71281));
            checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
            aqps.Text = FrmMain.GetWord(bv.axad(32296));
            aqlj.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
            aqlj.SetToolTip(aqps, FrmMain.GetWord(bv.axad(48878)));
            aqlj.SetToolTip(aqpt, FrmMain.GetWord(bv.axad(32494)));
            aqlj.SetToolTip(aqrf, FrmMain.GetWord(bv.axad(48864)));
            aqlj.SetToolTip(aqsx, FrmMain.GetWord(bv.axad(48790)));
            aqlj.SetToolTip(aqru, FrmMain.GetWord(bv.axad(48794)));
            aqlj.SetToolTip(aqry, FrmMain.GetWord(bv.axad(71183)));
            aqlj.SetToolTip(aqtb, FrmMain.GetWord(bv.axad(48698)));
            aqlj.SetToolTip(aqta, FrmMain.GetWord(bv.axad(48700)));
            aqlq.sdgcoldesc.Caption = FrmMain.GetWord(bv.axad(47460));
            aqlq.sdgcolpincode.Caption = FrmMain.GetWord(bv.axad(47390));
            aqlq.sdgcolbankacc.Caption = FrmMain.GetWord(bv.axad(32412));
            aqlq.sdgcolcurname.Caption = aqpe.Text;
            aqlq.sdgcolsortcode.Caption = FrmMain.GetWord(bv.axad(47376));
            string smt = FrmMain.GetWord(bv.axad(30982));
            if (String.IsNullOrEmpty(smt)) smt = bv.axad(31032);
            xtraTabPage1.Text = smt;
            smt = FrmMain.GetWord(bv.axad(31019));
            if (String.IsNullOrEmpty(smt)) smt = bv.axad(31021);
            aquq.Text = smt;
            smt = FrmMain.GetWord(bv.axad(1232129));
            if (!String.IsNullOrEmpty(smt)) aqvv.Text = smt;
            aqtq.Caption = FrmMain.GetWord(bv.axad(32410));
            aqtr.Caption = FrmMain.GetWord(bv.axad(31181));
            aqts.Caption = FrmMain.GetWord(bv.axad(31076));
            aqtu.Caption = FrmMain.GetWord(bv.axad(31006));
            aqtv.Caption = FrmMain.GetWord(bv.axad(30992));
            aqtt.Caption = FrmMain.GetWord(bv.axad(31175));
            aqtw.Caption = FrmMain.GetWord(bv.axad(32383));
            aqtx.Caption = FrmMain.GetWord(bv.axad(31225));
            aqty.Caption = FrmMain.GetWord(bv.axad(32422));
            aqtz.Caption = FrmMain.GetWord(bv.axad(31098));
            aqub.Caption = FrmMain.GetWord(bv.axad(32369));
            aquc.Caption = FrmMain.GetWord(bv.axad(31219));
            aqud.Caption = FrmMain.GetWord(bv.axad(31215));
            aqut.Caption = aqtq.Caption;
            aquu.Caption = aqtw.Caption;
            aquv.Caption = aqtx.Caption;
            aquw.Caption = aqty.Caption;
            aqux.Caption = aqtz.Caption;
            aquz.Caption = aqub.Caption;
            aqva.Caption = aquc.Caption;
            aqvd.Caption = aqud.Caption;
            aqve.Caption = FrmMain.GetWord(bv.axad(32365));
            aqvb.Caption = FrmMain.GetWord(bv.axad(32386));
            aqvc.Caption = FrmMain.GetWord(bv.axad(32388));
            aqvg.Caption = FrmMain.GetWord(bv.axad(31201));
            aqvi.Caption = FrmMain.GetWord(bv.axad(31131));
            aqvj.Caption = FrmMain.GetWord(bv.axad(31133));
            aqwi.Caption = FrmMain.GetWord(bv.axad(47370));
            aqls.gridColumn1.Caption = aqpe.Text;
            aqls.gridColumn2.Caption = aqph.Text;
            aqls.gridColumn3.Caption = FrmMain.GetWord(bv.axad(32428));

            if (FrmMain.pbFontChange == true)
            {
                aqlp.ControlsSizeSave(this, aqmh, aqmg);
            }
        }

        private void FrmSalesInvoiceOnly_ResizeEnd(object sender, EventArgs e)
        {
            AdjustLayout(sender, e);
            if (aqwt == true && FrmMain.pbIsMaximized == false)
            {
                aqwt = false;
                FrmSalesInvoiceOnly_SizeChanged(sender, e);
            }
            if (aqoz.Visible == false)
                aqoz.Visible = true;
        }
        #endregion
    }
}
