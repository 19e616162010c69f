/*
 * Loading the sales form first applies FrmMain's shared colors and fonts, then uses FrmMain
 * feature flags to show or hide columns, tab pages and editors and to set which ones can be
 * edited. It fills the lookup lists, binds them to editors, and opens FrmMain.ConnectionStd only
 * while it loads rows into AccTable items and the TaxTable, LastPrice, InventoryVolDis, Inventory,
 * TaxData and Sales tables. After closing the connection it shows the first record or clears the
 * totals, resets tab selections and hooks the resize and report designer handlers, advancing
 * FrmSplash.piProgress from 30 to 100 along the way. LoadLabel sets the translated texts, captions
 * and tooltips, and many of them copy a caption set a few lines earlier. The Activated handler
 * refreshes the toolbar and replays one pending resize.
 */
namespace LorveNia
{
    using static LorveNia.LorveNiaEnum;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmSalesRTCS : MDIForm
    {
        private void FrmSalesRTCS_Load(object e, System.EventArgs g)
        {
            // The four buttons take both the button back color and fore color from FrmMain, and
            // the three group boxes take the main back color.
            this.akgf.BackColor = FrmMain.pcButtonColor;
            this.akge.BackColor = FrmMain.pcButtonColor;
            this.akgd.BackColor = FrmMain.pcButtonColor;
            this.akgc.BackColor = FrmMain.pcButtonColor;
            this.akgf.ForeColor = FrmMain.pcForeColor;
            this.akge.ForeColor = FrmMain.pcForeColor;
            this.akgd.ForeColor = FrmMain.pcForeColor;
            this.akgc.ForeColor = FrmMain.pcForeColor;
            this.groupBox2.BackColor = FrmMain.pcMainBackColor;
            this.akaa.BackColor = FrmMain.pcMainBackColor;
            this.groupBox4.BackColor = FrmMain.pcMainBackColor;
            // SetGridViewFont is called once per grid view, so adding a grid to the form means
            // adding a call here.
            FrmMain.SetGridViewFont(this.akgi);
            FrmMain.SetGridViewFont(this.akhl);
            FrmMain.SetGridViewFont(this.akdt);
            FrmMain.SetGridViewFont(this.akdp);
            FrmMain.SetGridViewFont(this.akey);
            FrmMain.SetGridViewFont(this.akeo);
            FrmMain.SetGridViewFont(this.akfn);
            FrmMain.SetGridViewFont(this.akjg);
            FrmMain.SetGridViewFont(this.akjx);
            FrmMain.SetGridViewFont(this.akke);
            // The cast throws InvalidCastException if FrmMain.pfFont holds anything other than a
            // Font.
            this.akjz.AppearanceDropDown.Font = (Font)FrmMain.pfFont;
            FrmMain.SetTreeListFont(this.akiq);
            // Both branches set Visible, so akgp follows pbIsParallel whatever the designer
            // default is.
            if (FrmMain.pbIsParallel)
            {
                this.akgp.Visible = true;
            }
            else
            {
                this.akgp.Visible = false;
            }
            if (!FrmMain.pbIsInventory)
            {
                this.ajzg.TabPages.RemoveAt(2);
            }
            // akbs is only ever made writable here; when pbIsCurrency is off it keeps whatever
            // ReadOnly setting it already had.
            if (FrmMain.pbIsCurrency)
            {
                this.akbs.ReadOnly = false;
            }
            this.ajxg = bv.axad(318905);
            this.ajtg.Connection = FrmMain.ConnectionStd;
            this.ajva.Connection = FrmMain.ConnectionStd;
            FrmSplash.piProgress = 30;
            this.ajte.Refresh();
            // Without pbIsDiscount, four grid columns and five editors are locked. Nothing here
            // unlocks them when the flag is on, so in that case they keep their designer settings.
            if (!FrmMain.pbIsDiscount)
            {
                this.akgu.OptionsColumn.AllowEdit = false;
                this.akgw.OptionsColumn.AllowEdit = false;
                this.akhn.OptionsColumn.AllowEdit = false;
                this.akhp.OptionsColumn.AllowEdit = false;
                this.akac.ReadOnly = true;
                this.akad.ReadOnly = true;
                this.akae.ReadOnly = true;
                this.akaf.ReadOnly = true;
                this.akag.ReadOnly = true;
            }
            if (!FrmMain.pbIsPrice)
            {
                this.akgr.OptionsColumn.AllowEdit = false;
            }
            GetPeriodSE se = new GetPeriodSE();
            se.Process(bv.axad(4624));
            this.akem.Value = se.StartDate;
            se.Process(bv.axad(4630));
            this.akei.Value = se.EndDate;
            this.akbk.Value = FrmMain.pdDate;
            this.akcq.Value = FrmMain.pdDate;
            // Finds the first day of the month three months back, keeping pdDate's time of day.
            // For example, 15 May goes to 15 Feb, and AddDays(-14) gives 1 Feb. For 31 May,
            // AddMonths clamps to the last day of February, and subtracting Day - 1 still lands on
            // the 1st.
            DateTime time = FrmMain.pdDate.AddMonths(-3);
            time = time.AddDays((double)((time.Day - 1) * -1));
            this.akfk.Value = time;
            // Date drops the time part, so these three pickers hold midnight of the period dates.
            this.akfg.Value = this.akei.Value.Date;
            this.akiy.Value = this.akem.Value.Date;
            this.akiv.Value = this.akei.Value.Date;
            this.ajtf = new XtraReport();
            // ajxz is cloned right after ajxy is filled. ArrayList.Clone is shallow, so the two
            // lists can be changed independently but share the same element objects, and akbn is
            // bound to ajxy, not to the copy.
            this.ajvq.SetComboBoxRep(bv.axad(318911), this.ajxy);
            this.ajxw = bv.axad(318911);
            this.ajxz = (ArrayList)this.ajxy.Clone();
            this.akbn.DataSource = this.ajxy;
            // The five items share one translated prefix with different fixed suffixes. Setting
            // SelectedIndex to 0 is safe because all five were just added.
            string word = FrmMain.GetWord(bv.axad(30139));
            this.akbw.Items.Add(word + bv.axad(30141));
            this.akbw.Items.Add(word + bv.axad(30128));
            this.akbw.Items.Add(word + bv.axad(30135));
            this.akbw.Items.Add(word + bv.axad(30122));
            this.akbw.Items.Add(word + bv.axad(30121));
            this.akbw.SelectedIndex = 0;
            // pbIsJob picks which key fills ajyh, and ajyi is cloned only after that fill, so both
            // lists start with the same entries.
            if (FrmMain.pbIsJob)
            {
                this.ajvq.SetComboBoxData(bv.axad(30124), this.ajyh);
            }
            else
            {
                this.ajvq.SetComboBoxData(bv.axad(30115), this.ajyh);
            }
            this.ajyi = (ArrayList)this.ajyh.Clone();
            // Two different fillers are used: FrmMain.SetComboBoxData here and
            // ajvq.SetComboBoxData elsewhere. ajyn, ajyo, ajyq and ajyr are filled from the same
            // key but remain four separate lists.
            FrmMain.SetComboBoxData(bv.axad(17597), this.ajzb);
            FrmMain.SetComboBoxData(bv.axad(34870), this.ajzc);
            FrmMain.SetComboBoxData(bv.axad(30117), this.ajym);
            FrmMain.SetComboBoxData(bv.axad(18272), this.ajyb);
            FrmMain.SetComboBoxData(bv.axad(4617), this.ajyn);
            FrmMain.SetComboBoxData(bv.axad(4617), this.ajyo);
            FrmMain.SetComboBoxData(bv.axad(4617), this.ajyq);
            FrmMain.SetComboBoxData(bv.axad(4617), this.ajyr);
            FrmMain.SetComboBoxData(bv.axad(29784), this.ajyt);
            FrmMain.SetComboBoxData(bv.axad(29778), this.ajyu);
            FrmMain.SetComboBoxData(bv.axad(29777), this.ajyv);
            FrmMain.SetComboBoxData(bv.axad(35232), this.ajyw);
            FrmMain.SetComboBoxData(bv.axad(63614), this.ajyx);
            FrmMain.SetComboBoxData(bv.axad(71445), this.ajyy);
            FrmMain.SetComboBoxData(bv.axad(71432), this.ajyz);
            FrmMain.SetComboBoxData(bv.axad(29791), this.ajyk);
            FrmMain.SetComboBoxData(bv.axad(35239), this.ajzd);
            FrmMain.SetComboBoxData(bv.axad(34906), this.ajze);
            // A shallow copy of FrmMain.parlAllocation, so adding or removing entries through akko
            // doesn't touch the shared list, though the element objects are shared.
            this.ajya = (ArrayList)FrmMain.parlAllocation.Clone();
            this.akko.DataSource = this.ajya;
            // If ajyx or ajyz comes back empty, one placeholder entry with an empty code and a
            // translated word is added, so editors bound to them have at least one row.
            if (this.ajyx.Count == 0)
            {
                this.ajyx.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            if (this.ajyz.Count == 0)
            {
                this.ajyz.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            this.ajyc = (ArrayList)this.ajyb.Clone();
            this.ajyd = (ArrayList)this.ajyb.Clone();
            this.ajye = (ArrayList)this.ajyb.Clone();
            this.ajyf = (ArrayList)this.ajyb.Clone();
            this.ajyg = (ArrayList)this.ajyb.Clone();
            // ajza gets exactly four fixed entries, and the first has an empty code, which here is
            // the same as string.Empty.
            this.ajza.Add(new MiscTable("", FrmMain.GetWord(bv.axad(71482))));
            this.ajza.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
            this.ajza.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
            this.ajza.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));
            this.ajvq.SetComboBoxData(bv.axad(29780), this.ajyj);
            this.akaj.DataSource = this.ajyh;
            this.akat.DataSource = this.ajym;
            this.akbt.DataSource = this.ajyj;
            this.akbq.DataSource = this.ajyt;
            this.akhb.DataSource = this.ajyd;
            this.akhu.DataSource = this.ajyd;
            this.akih.DataSource = this.ajyi;
            this.akij.DataSource = this.ajzb;
            this.akim.DataSource = this.ajzc;
            this.akex.DataSource = this.ajyq;
            this.akev.DataSource = this.ajyf;
            this.aked.DataSource = this.ajyu;
            this.akef.DataSource = this.ajyv;
            this.akeh.DataSource = this.ajyw;
            this.akjs.DataSource = this.ajyj;
            this.akju.DataSource = this.ajyj;
            this.akkb.DataSource = this.ajye;
            this.akkg.DataSource = this.ajzd;
            this.akki.DataSource = this.ajze;
            this.akkk.DataSource = this.ajyg;
            // InitializeCommands and aklj run after every lookup list is filled and bound, and before the
            // database is opened.
            this.InitializeCommands();
            this.aklj();
            FrmSplash.piProgress = 40;
            this.ajte.Refresh();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmSplash.piProgress = 60;
            this.ajte.Refresh();
            // The language setting chooses between two query prefixes. Both wrap FrmMain.pszFalse
            // and end with the same suffix.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                this.ajtg.CommandText = bv.axad(29771) + FrmMain.pszFalse + bv.axad(29698);
            }
            else
            {
                this.ajtg.CommandText = bv.axad(29744) + FrmMain.pszFalse + bv.axad(29698);
            }
            // Each row adds an AccTable built from the trimmed text of columns 0 and 1. A database
            // null becomes an empty string through ToString, and a row that throws is skipped
            // without stopping the loop.
            this.ajvj = this.ajtg.ExecuteReader();
            while (this.ajvj.Read())
            {
                try
                {
                    this.ajyl.Add(new AccTable(this.ajvj[0].ToString().Trim(), this.ajvj[1].ToString().Trim()));
                    continue;
                }
                catch
                {
                    continue;
                }
            }
            // The reader is closed before ajtg runs its next query, because many ADO.NET providers
            // refuse a second open reader on one connection.
            this.ajvj.Close();
            FrmSplash.piProgress = 70;
            this.ajte.Refresh();
            // The results of FrmMain.GetControl are cached in fields so later code doesn't look
            // them up again.
            this.ajxk = FrmMain.GetControl(bv.axad(318899));
            this.ajxl = FrmMain.GetControl(bv.axad(34876));
            this.ajxm = FrmMain.GetControl(bv.axad(34867));
            this.ajxn = FrmMain.GetControl(bv.axad(98774));
            this.ajxp = FrmMain.GetControl(bv.axad(17597));
            this.ajxo = FrmMain.GetControl(bv.axad(34869));
            this.ajxr = FrmMain.GetControl(bv.axad(63614));
            this.ajxq = FrmMain.GetControl(bv.axad(71445));
            this.ajxs = FrmMain.GetControl(bv.axad(71432));
            FrmSplash.piProgress = 75;
            this.ajte.Refresh();
            this.akai.DataSource = this.ajyk;
            this.akau.DataSource = this.ajyl;
            this.ajtg.CommandText = bv.axad(29851);
            // If this fails, TaxTable stays as it was and loading continues silently; the same
            // applies to each empty catch below.
            try
            {
                this.ajzr.TaxTable.Load(this.ajtg.ExecuteReader());
            }
            catch
            {
            }
            this.ajtg.CommandText = bv.axad(30559);
            try
            {
                this.ajzx.LastPrice.Load(this.ajtg.ExecuteReader());
            }
            catch
            {
            }
            // InventoryVolDis is loaded only when pbIsVolDisSO is set. akdc.Sort is set even if
            // that load fails.
            if (FrmMain.pbIsVolDisSO)
            {
                this.ajtg.CommandText = bv.axad(34856);
                try
                {
                    this.ajzr.InventoryVolDis.Load(this.ajtg.ExecuteReader());
                }
                catch
                {
                }
                this.akdc.Sort = bv.axad(35705);
            }
            FrmSplash.piProgress = 80;
            this.ajte.Refresh();
            this.ajtg.CommandText = bv.axad(1051887) + FrmMain.pszFalse + bv.axad(4589);
            try
            {
                this.ajzx.Inventory.Load(this.ajtg.ExecuteReader());
            }
            catch
            {
            }
            this.ajtg.CommandText = bv.axad(1052465);
            try
            {
                this.ajzr.TaxData.Load(this.ajtg.ExecuteReader());
            }
            catch
            {
            }
            // When pbDepartmentNo is off, or the user is a supervisor, the Sales query is filtered
            // through FrmMain.pszSalesAuthority; otherwise it is filtered through
            // FrmMain.psEmployee_id. This query runs on ajva, not ajtg.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                this.ajva.CommandText = bv.axad(1052306) + FrmMain.pszFalse + bv.axad(319177) + FrmMain.pszSalesAuthority + bv.axad(28776);
            }
            else
            {
                this.ajva.CommandText = bv.axad(1052306) + FrmMain.pszFalse + bv.axad(319218) + FrmMain.psEmployee_id + bv.axad(319200);
            }
            try
            {
                this.ajzx.Sales.Load(this.ajva.ExecuteReader());
            }
            catch
            {
            }
            // All queries above ran while the connection was open. It is closed before the
            // customer table and the first sale are loaded.
            FrmMain.ConnectionStd.Close();
            this.ajvq.GetCustomerTable(this.ajzr.Buyer);
            this.ajvl = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            this.ajte.Refresh();
            Cursor.Current = Cursors.Default;
            // ChangeGridState(false) runs before ajvz is set to true, so that call happens while the flag is
            // still false.
            this.ChangeGridState(false);
            this.ajvz = true;
            if (this.ajzt.Count > 0)
            {
                this.ajzk.SelectedIndex = 0;
                this.ChangeGridState(true);
                this.LoadSale(this.ajzk.Text);
                this.LoadCustomer();
            }
            else
            {
                this.ClearTotals();
                this.akbj.Value = FrmMain.pdDate;
                this.akbk.Value = FrmMain.pdDate;
                this.akcq.Value = FrmMain.pdDate;
            }
            this.ajzj.BringToFront();
            this.SelectLastReport();
            FrmSplash.piProgress = 100;
            this.ajte.Refresh();
            // The base colors are captured here, after the theme colors above were applied and
            // before RefreshColor runs.
            this.ajvm = base.BackColor;
            this.ajvn = this.checkBox1.BackColor;
            this.RefreshColor(this.ajvl);
            // ajte is disposed after the last progress update; nothing later in this method
            // refreshes it.
            this.ajte.Dispose();
            // Switching to index 1 and back to 0 raises each control's selection-change handling,
            // if the index actually changes, and leaves the first page selected.
            this.ajzg.SelectedIndex = 1;
            this.ajzg.SelectedIndex = 0;
            this.akgg.SelectedTabPageIndex = 1;
            this.akgg.SelectedTabPageIndex = 0;
            // The resize handler is attached only now, so resizes during loading don't reach it.
            // When the main form is maximized, the handler is called once directly.
            base.SizeChanged += new EventHandler(this.FrmSalesRTCS_SizeChanged);
            // The stored form state is read first and then saved with false.
            this.ajvq.GetFormState(this);
            this.SaveFormState(false);
            if (FrmMain.pbIsMaximized)
            {
                this.FrmSalesRTCS_SizeChanged(this, new EventArgs());
            }
            // Without pbIsCost, the two columns are hidden, not just locked.
            if (!FrmMain.pbIsCost)
            {
                this.akdz.Visible = false;
                this.akea.Visible = false;
            }
            this.ajtf.DesignerLoaded += new DesignerLoadedEventHandler(this.Report_DesignerLoaded);
            if (!FrmMain.pbIsUpdateAC)
            {
                this.DisableAccountControls();
            }
            this.ajwj = false;
        }

        private void DisableAccountControls()
        {
            this.akai.Enabled = false;
            this.akau.Enabled = false;
            this.akii.Visible = false;
            this.akil.Visible = false;
        }

        public void LoadLabel()
        {
            this.ajzl.Text = FrmMain.GetWord(bv.axad(319163));
            this.ajzm.Text = FrmMain.GetWord(bv.axad(319165));
            this.ajzn.Text = FrmMain.GetWord(bv.axad(35135));
            this.ajzo.Text = FrmMain.GetWord(bv.axad(32647));
            this.akcr.Text = FrmMain.GetWord(bv.axad(35121));
            this.ajzp.Text = FrmMain.GetWord(bv.axad(48700));
            this.akgf.Text = FrmMain.GetWord(bv.axad(32693));
            this.akge.Text = FrmMain.GetWord(bv.axad(32687));
            this.akgd.Text = FrmMain.GetWord(bv.axad(32673));
            this.akgc.Text = FrmMain.GetWord(bv.axad(32347));
            this.akav.Text = FrmMain.GetWord(bv.axad(32349));
            this.akaw.Text = FrmMain.GetWord(bv.axad(32343));
            this.akax.Text = FrmMain.GetWord(bv.axad(32329));
            this.akay.Text = FrmMain.GetWord(bv.axad(32323));
            this.akaz.Text = FrmMain.GetWord(bv.axad(32325));
            this.akba.Text = FrmMain.GetWord(bv.axad(32383));
            this.akbb.Text = FrmMain.GetWord(bv.axad(32369));
            this.akbc.Text = FrmMain.GetWord(bv.axad(32363));
            this.akbd.Text = FrmMain.GetWord(bv.axad(32365));
            this.akbe.Text = FrmMain.GetWord(bv.axad(32359));
            this.akbf.Text = FrmMain.GetWord(bv.axad(32673));
            // akbg uses the same word as akgd and akbf, followed by a fixed suffix.
            this.akbg.Text = FrmMain.GetWord(bv.axad(32673)) + bv.axad(32281);
            this.akbh.Text = FrmMain.GetWord(bv.axad(32274));
            this.akbi.Text = FrmMain.GetWord(bv.axad(32276));
            this.akcx.Text = FrmMain.GetWord(bv.axad(32270));
            this.akbr.Text = FrmMain.GetWord(bv.axad(32256));
            this.akbx.Text = FrmMain.GetWord(bv.axad(32314));
            this.akck.Text = FrmMain.GetWord(bv.axad(106163));
            this.akcj.Text = FrmMain.GetWord(bv.axad(103286));
            this.akci.Text = FrmMain.GetWord(bv.axad(106165));
            this.akkn.Text = FrmMain.GetWord(bv.axad(32316));
            this.akek.Text = FrmMain.GetWord(bv.axad(32458));
            this.akel.Text = FrmMain.GetWord(bv.axad(32460));
            this.akiw.Text = this.akek.Text;
            this.akiz.Text = this.akel.Text;
            this.akfi.Text = this.akek.Text;
            this.akfl.Text = this.akel.Text;
            this.akdj.Text = this.ajzn.Text + bv.axad(319159);
            this.akcg.Text = FrmMain.GetWord(bv.axad(48676));
            this.akch.Text = FrmMain.GetWord(bv.axad(1051441));
            this.akdl.Text = FrmMain.GetWord(bv.axad(48862));
            this.ajzh.Text = FrmMain.GetWord(bv.axad(32290));
            this.ajzi.Text = FrmMain.GetWord(bv.axad(32292));
            this.akbu.Text = FrmMain.GetWord(bv.axad(48848));
            this.akco.Text = FrmMain.GetWord(bv.axad(32464));
            this.akcz.Text = FrmMain.GetWord(bv.axad(989595));
            this.akip.Text = this.akco.Text + bv.axad(31179);
            this.akku.Text = FrmMain.GetWord(bv.axad(48842));
            this.akkt.Text = FrmMain.GetWord(bv.axad(48844));
            this.groupBox2.Text = FrmMain.GetWord(bv.axad(32454));
            this.akaa.Text = FrmMain.GetWord(bv.axad(32504));
            this.groupBox4.Text = FrmMain.GetWord(bv.axad(32498));
            this.checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
            this.ajzz.Text = FrmMain.GetWord(bv.axad(32296));
            this.akbm.Text = FrmMain.GetWord(bv.axad(71189));
            this.akfh.Text = FrmMain.GetWord(bv.axad(48812));
            this.akdh.Text = FrmMain.GetWord(bv.axad(979757));
            this.akdg.Text = FrmMain.GetWord(bv.axad(979751));
            this.akbz.Text = FrmMain.GetWord(bv.axad(48888));
            // Tooltips go through ajvk.SetToolTip; the six calls each attach one translated word
            // to one control.
            this.ajvk.SetToolTip(this.akbz, FrmMain.GetWord(bv.axad(48882)));
            this.ajvk.SetToolTip(this.checkBox1, FrmMain.GetWord(bv.axad(48884)));
            this.ajvk.SetToolTip(this.ajzz, FrmMain.GetWord(bv.axad(48878)));
            this.ajvk.SetToolTip(this.akaa, FrmMain.GetWord(bv.axad(32494)));
            this.ajvk.SetToolTip(this.akbn, FrmMain.GetWord(bv.axad(48864)));
            this.ajvk.SetToolTip(this.akcm, FrmMain.GetWord(bv.axad(48794)));
            this.akjc.Caption = this.ajzn.Text;
            this.akir.Caption = this.akcr.Text;
            this.akis.Caption = FrmMain.GetWord(bv.axad(32432));
            this.akit.Caption = this.ajzo.Text;
            this.akiu.Caption = FrmMain.GetWord(bv.axad(502697));
            this.akjh.Caption = this.akjc.Caption;
            this.akji.Caption = this.akir.Caption;
            this.akjj.Caption = this.akit.Caption;
            this.akjk.Caption = this.akiu.Caption;
            this.akjl.Caption = this.akgf.Text;
            this.akjr.Caption = this.akbe.Text;
            this.akjt.Caption = this.akbe.Text;
            this.akdu.Caption = FrmMain.GetWord(bv.axad(32410));
            this.akdv.Caption = FrmMain.GetWord(bv.axad(32412));
            this.akdw.Caption = FrmMain.GetWord(bv.axad(48816));
            this.akdx.Caption = FrmMain.GetWord(bv.axad(48810));
            this.akdy.Caption = FrmMain.GetWord(bv.axad(48812));
            this.akdz.Caption = FrmMain.GetWord(bv.axad(48806));
            this.akea.Caption = FrmMain.GetWord(bv.axad(47448));
            this.akeb.Caption = FrmMain.GetWord(bv.axad(47442));
            this.akec.Caption = FrmMain.GetWord(bv.axad(31060));
            this.akee.Caption = FrmMain.GetWord(bv.axad(31054));
            this.akeg.Caption = FrmMain.GetWord(bv.axad(47444));
            this.akdq.Caption = FrmMain.GetWord(bv.axad(31098));
            this.akdr.Caption = FrmMain.GetWord(bv.axad(48816));
            this.akds.Caption = FrmMain.GetWord(bv.axad(31175));
            this.akez.Caption = this.ajzn.Text;
            this.akfa.Caption = this.ajzp.Text;
            this.akfb.Caption = FrmMain.GetWord(bv.axad(32412));
            this.akfc.Caption = FrmMain.GetWord(bv.axad(32446));
            this.akfd.Caption = FrmMain.GetWord(bv.axad(319148));
            this.akfe.Caption = this.ajzl.Text;
            this.akff.Caption = this.ajzo.Text;
            this.akep.Caption = FrmMain.GetWord(bv.axad(32410));
            this.akeq.Caption = FrmMain.GetWord(bv.axad(32412));
            this.aker.Caption = FrmMain.GetWord(bv.axad(31076));
            this.akes.Caption = FrmMain.GetWord(bv.axad(31006));
            this.aket.Caption = FrmMain.GetWord(bv.axad(32446));
            this.akeu.Caption = FrmMain.GetWord(bv.axad(31098));
            this.akew.Caption = FrmMain.GetWord(bv.axad(32422));
            this.akfo.Caption = this.akep.Caption;
            this.akfp.Caption = FrmMain.GetWord(bv.axad(32412));
            this.akfq.Caption = FrmMain.GetWord(bv.axad(31076));
            this.akfr.Caption = FrmMain.GetWord(bv.axad(31006));
            this.akfs.Caption = FrmMain.GetWord(bv.axad(32446));
            this.akft.Caption = this.ajzn.Text;
            this.akfu.Caption = this.akcr.Text;
            this.akfv.Caption = FrmMain.GetWord(bv.axad(319142));
            this.akfw.Caption = FrmMain.GetWord(bv.axad(48812));
            this.akfx.Caption = this.ajzo.Text;
            this.akcu.Text = FrmMain.GetWord(bv.axad(48676));
            this.akkf.Caption = FrmMain.GetWord(bv.axad(47438));
            this.akkh.Caption = FrmMain.GetWord(bv.axad(47424));
            this.akkj.Caption = FrmMain.GetWord(bv.axad(31098));
            this.akkl.Caption = FrmMain.GetWord(bv.axad(31076));
            this.akjy.Caption = FrmMain.GetWord(bv.axad(47482));
            this.akka.Caption = FrmMain.GetWord(bv.axad(31098));
            this.akkc.Caption = FrmMain.GetWord(bv.axad(47448));
            // The translated captions for columns 0 and 1 are set once on akkb and copied to akkg,
            // akki and akkk. Each of these must have at least two columns.
            this.akkb.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
            this.akkb.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
            this.akkg.Columns[0].Caption = this.akkb.Columns[0].Caption;
            this.akkg.Columns[1].Caption = this.akkb.Columns[1].Caption;
            this.akki.Columns[0].Caption = this.akkb.Columns[0].Caption;
            this.akki.Columns[1].Caption = this.akkb.Columns[1].Caption;
            this.akkk.Columns[0].Caption = this.akkb.Columns[0].Caption;
            this.akkk.Columns[1].Caption = this.akkb.Columns[1].Caption;
            // The same pattern repeats with akhb as the source for akhu, akij, akim and akih.
            this.akhb.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
            this.akhb.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
            // akio's columns and drop-down font are reached through its Properties.
            this.akio.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
            this.akio.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
            this.akio.Properties.AppearanceDropDown.Font = (Font)FrmMain.pfFont;
            this.akhu.Columns[0].Caption = this.akhb.Columns[0].Caption;
            this.akhu.Columns[1].Caption = this.akhb.Columns[1].Caption;
            this.akij.Columns[0].Caption = this.akhb.Columns[0].Caption;
            this.akij.Columns[1].Caption = this.akhb.Columns[1].Caption;
            this.akim.Columns[0].Caption = this.akhb.Columns[0].Caption;
            this.akim.Columns[1].Caption = this.akhb.Columns[1].Caption;
            this.akih.Columns[0].Caption = this.akhb.Columns[0].Caption;
            this.akih.Columns[1].Caption = this.akhb.Columns[1].Caption;
            // If GetWord returns null or empty, a fixed fallback string is used. Only xtraTabPage1
            // and akhj have this fallback; xtraTabPage3 and akje take whatever GetWord returns.
            string str = FrmMain.GetWord(bv.axad(30982));
            if (string.IsNullOrEmpty(str))
            {
                str = bv.axad(31032);
            }
            ((Control)this.xtraTabPage1).Text = str;
            str = FrmMain.GetWord(bv.axad(31019));
            if (string.IsNullOrEmpty(str))
            {
                str = bv.axad(31021);
            }
            ((Control)this.akhj).Text = str;
            ((Control)this.xtraTabPage3).Text = FrmMain.GetWord(bv.axad(1051435));
            ((Control)this.akje).Text = FrmMain.GetWord(bv.axad(1051437));
            this.akgj.Caption = FrmMain.GetWord(bv.axad(32410));
            this.akgl.Caption = FrmMain.GetWord(bv.axad(31181));
            this.akgn.Caption = FrmMain.GetWord(bv.axad(31076));
            this.akgr.Caption = FrmMain.GetWord(bv.axad(31006));
            this.akgt.Caption = FrmMain.GetWord(bv.axad(30992));
            this.akgp.Caption = FrmMain.GetWord(bv.axad(31175));
            this.akgu.Caption = FrmMain.GetWord(bv.axad(32383));
            this.akgw.Caption = FrmMain.GetWord(bv.axad(31225));
            this.akgy.Caption = FrmMain.GetWord(bv.axad(32422));
            this.akha.Caption = FrmMain.GetWord(bv.axad(31098));
            this.akhc.Caption = FrmMain.GetWord(bv.axad(32369));
            this.akhe.Caption = FrmMain.GetWord(bv.axad(31219));
            this.akhg.Caption = FrmMain.GetWord(bv.axad(31215));
            this.akhm.Caption = this.akgj.Caption;
            this.akhn.Caption = this.akgu.Caption;
            this.akhp.Caption = this.akgw.Caption;
            this.akhr.Caption = this.akgy.Caption;
            this.akht.Caption = this.akha.Caption;
            this.akhv.Caption = this.akhc.Caption;
            this.akhx.Caption = this.akhe.Caption;
            this.akie.Caption = this.akhg.Caption;
            this.akig.Caption = FrmMain.GetWord(bv.axad(32365));
            this.akhz.Caption = FrmMain.GetWord(bv.axad(32386));
            this.akib.Caption = FrmMain.GetWord(bv.axad(32388));
            this.akii.Caption = FrmMain.GetWord(bv.axad(31201));
            this.akik.Caption = FrmMain.GetWord(bv.axad(31131));
            this.akil.Caption = FrmMain.GetWord(bv.axad(31133));
            this.akic.Caption = FrmMain.GetWord(bv.axad(317778));
            // Only when pbFontChange is set are the control sizes saved through ajvq with ajwl and
            // ajwk.
            if (FrmMain.pbFontChange)
            {
                this.ajvq.ControlsSizeSave(this, this.ajwl, this.ajwk);
            }
        }

        /// <summary>
        /// Runs on every activation. The toolbar is always refreshed, and aklc marks a pending
        /// resize that is replayed once, only when the main form isn't maximized, and then cleared
        /// so it doesn't repeat. ajzg is made visible if it was hidden.
        /// </summary>
        private void FrmSalesRTCS_Activated(object e, System.EventArgs g)
        {
            this.pMToolBarFirst_RefreshToolbar(e, g);
            if (this.aklc && !FrmMain.pbIsMaximized)
            {
                this.aklc = false;
                this.FrmSalesRTCS_SizeChanged(e, g);
            }
            if (!this.ajzg.Visible)
            {
                this.ajzg.Visible = true;
            }
        }
    }
}
