/*
 * Initialises the sales invoice, quote or deposit form and loads its labels in the current
 * language. SetValue reads the form type from FrmMain.piFormNo into mmh and adjusts captions, help
 * pages and controls for that type. It then fills combo lists and grid data sources, and loads
 * brand, tax, last-price and inventory rows over FrmMain.ConnectionStd. It closes that connection
 * when done, while FrmSplash.piProgress is raised step by step. LoadLabel sets the captions from
 * FrmMain.GetWord, and SetStyle delegates to SetStyle1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraBars;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Base;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.Odbc;
using DevExpress.XtraGrid.Views.Layout;
namespace LorveNia
{
	public partial class FrmSalesInvoiceCan : MDIForm
	{
    #region ^ Set Value

    /// <summary>
    /// Takes the usual event handler arguments and uses neither of them. Later steps depend on
    /// earlier ones: mmh must be set before SetUpCommand runs, and the connection must be open
    /// before the readers run.
    /// </summary>
    private void SetValue(object sender, EventArgs e)
    {
      //Creat DataTable
      System.Data.DataTable dtbFormat = mre.TaxData.Clone();
      // Clone copies only the schema of mre.TaxData, so mus.Table and mlw share one empty table of
      // the same shape.
      mus.Table = dtbFormat;
      mlw = dtbFormat;
      mop.BackColor = FrmMain.pcButtonColor;
      moq.BackColor = FrmMain.pcButtonColor;
      mor.BackColor = FrmMain.pcButtonColor;
      mos.BackColor = FrmMain.pcButtonColor;
      mop.ForeColor = FrmMain.pcForeColor;
      moq.ForeColor = FrmMain.pcForeColor;
      mor.ForeColor = FrmMain.pcForeColor;
      mos.ForeColor = FrmMain.pcForeColor;
      groupBox2.BackColor = FrmMain.pcMainBackColor;
      mpe.BackColor = FrmMain.pcMainBackColor;
      groupBox4.BackColor = FrmMain.pcMainBackColor;
      FrmMain.SetGridViewFont(mrw);
      FrmMain.SetGridViewFont(mso);
      FrmMain.SetGridViewFont(mtq);
      FrmMain.SetGridViewFont(mtg);
      FrmMain.SetGridViewFont(muh);
      // msa is shown only when FrmMain.pbIsParallel is true.
      if (FrmMain.pbIsParallel)
        msa.Visible = true;
      else
        msa.Visible = false;
      mrj.Value = FrmMain.pdDate;
      mrk.Value = FrmMain.pdDate;
      // AddMonths(-3) moves the day back to the last valid day when needed, so the 31st of a month
      // lands on the 30th of a 30-day month.
      mud.Value = FrmMain.pdDate.AddMonths(-3);
      mub.Value = FrmMain.pdDate;
      // mmh values 1, 2 and 3 each get their own branch. Any other value keeps the designer
      // captions and help keyword, but the setup after the branches still runs.
      mmh = FrmMain.piFormNo;

      moj.Text = FrmMain.GetWord(35135);
      mol.Text = FrmMain.GetWord(35121);
      //Build WindowStyle
      if (mmh == 1)
      {
        mok.Text = FrmMain.GetWord(32697);
        moe.SetHelpKeyword(this, @"Doc/Help/555418/Sales_invoice.htm");
        msy.Caption = FrmMain.GetWord(32388);
      }
      else if (mmh == 2)
      {
        mok.Text = FrmMain.GetWord(319163);
        msy.Caption = FrmMain.GetWord(97054);
        moe.SetHelpKeyword(this, @"Doc/Help/555413/Sales_quote.htm");
      }
      else if (mmh == 3)
      {
        // Removes the third tab page, so this line throws if mof has fewer than three pages.
        mof.TabPages.RemoveAt(2);
        moj.Text = FrmMain.GetWord(48654);
        mok.Text = FrmMain.GetWord(32697);
        mol.Text = FrmMain.GetWord(48640);
        mrg.DataBindings.Clear();
        mrl.Visible = false;
        mrh.Visible = false;
        mro.Visible = false;
        moe.SetHelpKeyword(this, @"Doc/Help/555396/Sales_deposit.htm");
        msy.Caption = FrmMain.GetWord(97054);
      }
      // The commands' set-up, once mmh gives the form type.
      SetUpCommand();
      LabelPieceParameters();
      mjt.Connection = FrmMain.ConnectionStd;
      mju.Connection = FrmMain.ConnectionStd;
      //configuration
      FrmSplash.piProgress = 30;
      mjs.Refresh();

      string lstrVatRate = FrmMain.GetWord(30139);
      mrb.Items.Add(lstrVatRate + "(" + FrmMain.pscVat + ")");
      mrb.Items.Add(lstrVatRate + "(" + "01" + ")");
      mrb.Items.Add(lstrVatRate + "(" + "03" + ")");
      mrb.Items.Add(lstrVatRate + "(" + "00" + ")");
      mrb.Items.Add(lstrVatRate + "(" + "04" + ")");
      // Each item reads as the word followed by a code in brackets, and index 0 selects the item
      // built from FrmMain.pscVat.
      mrb.SelectedIndex=0;

      FrmMain.SetComboBoxData(@"Vat Type List", mob);
      if (FrmMain.pbIsJob)
        mlx.SetComboBoxData("Job ID List for Inv", mnm);
      else
        mlx.SetComboBoxData("Terms Payment List for Inv", mnm);
      // mnm holds job IDs when pbIsJob is true and payment terms otherwise. ArrayList.Clone is a
      // shallow copy, so mtb gets its own list object while mpn stays on mnm.
      mnn = (ArrayList)mnm.Clone();//for already load combobox data.
      mlx.SetComboBoxData("Shipments List for Inv", mno);
      FrmMain.SetComboBoxData("Group For Customer List", mnr);
      FrmMain.SetComboBoxData("Project List", mng);
      FrmMain.SetComboBoxData("Warehouse List", mns);
      FrmMain.SetComboBoxData("Warehouse List", mnt);
      FrmMain.SetComboBoxData("Warehouse List", mnv);
      FrmMain.SetComboBoxData("Product GroupID", mnx);
      FrmMain.SetComboBoxData("Customer BillType", mny);
      FrmMain.SetComboBoxData("ProductBrand List", mnz);
      FrmMain.SetComboBoxData("List 35232", moa);
      FrmMain.SetComboBoxData("Product Type List", mnp);
      FrmMain.SetComboBoxData("List 35239", moc);
      FrmMain.SetComboBoxData("ProductWarranty List", mod);

      //for filter combobox data load
      mnf = (ArrayList)FrmMain.parlAllocation.Clone();
      mty.DataSource = mnf;

      // Gives separate list objects copied from the project list. mni feeds both msi and msu, mnk
      // feeds mtu and mnl feeds mtm.
      mnh = (ArrayList)mng.Clone();
      mni = (ArrayList)mng.Clone();
      mnj = (ArrayList)mng.Clone();
      mnk = (ArrayList)mng.Clone();
      mnl = (ArrayList)mng.Clone();

      mpn.DataSource = mnm;
      mpx.DataSource = mnr;
      mqt.DataSource = mno;
      mqq.DataSource = mnx;

      mtu.DataSource = mnk;
      msi.DataSource = mni;
      msu.DataSource = mni;
      mtb.DataSource = mnn;
      mtd.DataSource = mob;
      mti.DataSource = moc;
      mtk.DataSource = mod;
      mtm.DataSource = mnl;
      LoadGridLookups();
      FrmSplash.piProgress = 40;
      mjs.Refresh();
      // The connection is opened only if it is closed, and it is closed again after the inventory
      // loads below.
      if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
      {
        FrmMain.ConnectionStd.Open();
      }
      FrmSplash.piProgress = 60;
      mjs.Refresh();
      //Form load
      if (FrmMain.psLanguage == "English")
      {
        // The two queries differ only in whether DescC or DescE comes first. AccTable is built
        // from columns 0 and 1, so the language decides which description is its first value.
        mjt.CommandText = "SELECT DescC, DescE, DescT FROM ProductBrand where FlagInactive=" + FrmMain.pszFalse + "order by DescC";
      }
      else
      {
        mjt.CommandText = "SELECT DescE, DescC, DescT FROM ProductBrand where FlagInactive=" + FrmMain.pszFalse + "order by DescC";
      }
      mlq = mjt.ExecuteReader();
      while (mlq.Read())
      {
        // A row whose AccTable add throws is skipped, and reading goes on with the next row.
        try
        {
          mnq.Add(new AccTable(mlq[0].ToString(), mlq[1].ToString()));  
        }
        catch {};//Null
      }
      // mjt and the same connection run more readers below, so this reader is closed first.
      mlq.Close();

      FrmSplash.piProgress = 70;
      mjs.Refresh();

      //Get FormControl
      mmv = FrmMain.GetControl("Vat No");
      mmw = FrmMain.GetControl("PO No");
      mmx = FrmMain.GetControl("SalesRep");
      mmy = FrmMain.GetControl("DcRate");
      mmz = FrmMain.GetControl("Vat Type List");
      mnc = FrmMain.GetControl("Shipment Type");
      mnb = FrmMain.GetControl("ShipmentCost");
      mna = FrmMain.GetControl("Term Payment");
      FrmSplash.piProgress = 75;
      mjs.Refresh();

      mpm.DataSource = mnp;
      mpy.DataSource = mnq;

      //Get grdTax Data
      mjt.CommandText = "SELECT * FROM TaxTable";
      // If a load fails here, the exception is swallowed: the table keeps whatever was loaded
      // before the failure, and set-up continues.
      try
      {
        moo.TaxTable.Load(mjt.ExecuteReader());
      }
      catch {};//Null

      //Get DataTable
      mjt.CommandText = "SELECT * FROM ItemAnalysis WHERE TranID='ItemLastPrice'";
      try
      {
        mpc.LastPrice.Load(mjt.ExecuteReader());
      }
      catch {};//Null

      FrmSplash.piProgress = 80;
      mjs.Refresh();
      //Get dataTable
      mjt.CommandText = "SELECT ProductID, DescC, DescE, DescT, UOM2YD4, UOMCost, FlagUpdate, URC, URCDate, ProductWarrantyID, VatCodeOut, RC, RCDate FROM Inventory WHERE FlagInactive =" + FrmMain.pszFalse + "AND ItemType<>3";
      try
      {
        mpc.Inventory.Load(mjt.ExecuteReader());
      }
      catch {};//Null

      // ODBC binds "?" markers by position, not by name. So @WhCode must be added before @URCDate
      // to match the order of the markers in the SQL.
      OdbcCommand cmd = new OdbcCommand();
      cmd.Connection = FrmMain.ConnectionStd;
      cmd.CommandText = "SELECT ProductID, DescC, DescE, DescT, UOM2YD4, FlagUpdate, URC, URCDate, ProductWarrantyID, VatCodeOut, RC, RCDate, WhRC FROM Inventory WHERE FlagInactive =" + FrmMain.pszFalse + "AND ItemType<>3 And WhCode=? And URCDate<=?";
      cmd.Parameters.Add("@WhCode", OdbcType.NVarChar).Value = FrmMain.pszLocation;
      cmd.Parameters.Add("@URCDate", OdbcType.DateTime).Value = DateTime.Today;
      try
      {
        // Loads into the same table as the unfiltered query above, limited to the
        // FrmMain.pszLocation warehouse and URCDate up to today. DataTable.Load merges rows that
        // match the table's key and appends the rest.
        mpc.Inventory.Load(cmd.ExecuteReader());
      }
      catch { };//Null
      FrmMain.ConnectionStd.Close();

      //Build Style and Permission
      mls = LorveNiaEnum.RefreshToolbarText.DisableAll;

      mjs.Refresh();
      Cursor.Current = Cursors.Default;
      FormStyle();
      moi.BringToFront();
      FrmSplash.piProgress = 100;
      mjs.Refresh();//di 100%
      mlt = this.BackColor;
      RefreshToolbars(mls);
      mjs.Dispose();
      // The resize handler is attached only after layout is done, so it is run once by hand when
      // FrmMain.pbIsMaximized is set.
      this.SizeChanged += new System.EventHandler(FrmSizeChanged);
      mlx.GetFormState(this);
      if (FrmMain.pbIsMaximized)
      {
        FrmSizeChanged(this, new EventArgs());
      }
      // When FrmMain.pbIsUpdateAC is false, LoadTax disables mpm and mpy and hides mtc.
      if (!FrmMain.pbIsUpdateAC)
      {
        LoadTax();
      }
      mon.Select();
    }
    private void LoadTax()
    {
      mpm.Enabled = false;
      mpy.Enabled = false;
      mtc.Visible = false;
    }
    #endregion
    #region ^ Change Language

    /// <summary>
    /// Captions come from FrmMain.GetWord by number. Three captions fall back to fixed English text
    /// or keep their current text when the word is empty.
    /// </summary>
    public void LoadLabel()
    {
      mrm.Text = FrmMain.GetWord(47366);
      mom.Text = FrmMain.GetWord(32647);
      mri.Text = FrmMain.GetWord(555997);
      mrl.Text = FrmMain.GetWord(32347);
      mop.Text = FrmMain.GetWord(32693);
      moq.Text = FrmMain.GetWord(32687);
      mor.Text = FrmMain.GetWord(32673);
      mos.Text = FrmMain.GetWord(32347);
      mqa.Text = FrmMain.GetWord(32349);
      mqb.Text = FrmMain.GetWord(32343);
      mqc.Text = FrmMain.GetWord(32329);
      mqd.Text = FrmMain.GetWord(32323);
      mqe.Text = FrmMain.GetWord(32325);
      mqf.Text = FrmMain.GetWord(32383);
      mqg.Text = FrmMain.GetWord(32369);
      mqh.Text = FrmMain.GetWord(32363);
      mqi.Text = FrmMain.GetWord(32365);
      mqj.Text = FrmMain.GetWord(32359);
      mqk.Text = FrmMain.GetWord(32673);
      mql.Text = FrmMain.GetWord(32673) + ".." + "..";
      mqm.Text = FrmMain.GetWord(32274);
      mqn.Text = FrmMain.GetWord(32276);
      mqo.Text = FrmMain.GetWord(32270);
      mqr.Text = FrmMain.GetWord(32256);
      mra.Text = FrmMain.GetWord(32314);
      mtx.Text = FrmMain.GetWord(32316);
      mqx.Text = FrmMain.GetWord(48676);
      checkBox1.Text = FrmMain.GetWord(32310);
      mrd.Text = FrmMain.GetWord(32296);
      mog.Text = FrmMain.GetWord(32290);
      moh.Text = FrmMain.GetWord(32292);
      mtz.Text = FrmMain.GetWord(32464);
      groupBox2.Text = FrmMain.GetWord(32454);
      mpe.Text = FrmMain.GetWord(32504);
      groupBox4.Text = FrmMain.GetWord(32498);

      mlr.SetToolTip(mok, FrmMain.GetWord(32500));
      mlr.SetToolTip(mrc, FrmMain.GetWord(555991));
      mlr.SetToolTip(mpe, FrmMain.GetWord(32494));

      mtr.Caption = FrmMain.GetWord(47482);
      mtt.Caption = FrmMain.GetWord(31098);
      mtv.Caption = FrmMain.GetWord(47448);
      mrr.Text = FrmMain.GetWord(48676);
      mth.Caption = FrmMain.GetWord(47438);
      mtj.Caption = FrmMain.GetWord(47424);
      mtl.Caption = FrmMain.GetWord(31098);
      mtn.Caption = FrmMain.GetWord(31076);
      msi.Columns[0].Caption = FrmMain.GetWord(30986);
      msi.Columns[1].Caption = FrmMain.GetWord(30988);
      // These copies read msi's captions, so msi's two columns must be set before they are.
      msu.Columns[0].Caption = msi.Columns[0].Caption;
      msu.Columns[1].Caption = msi.Columns[1].Caption;
      mtd.Columns[0].Caption = msi.Columns[0].Caption;
      mtd.Columns[1].Caption = msi.Columns[1].Caption;
      mtb.Columns[0].Caption = msi.Columns[0].Caption;
      mtb.Columns[1].Caption = msi.Columns[1].Caption;
      mti.Columns[0].Caption = msi.Columns[0].Caption;
      mti.Columns[1].Caption = msi.Columns[1].Caption;
      mtk.Columns[0].Caption = msi.Columns[0].Caption;
      mtk.Columns[1].Caption = msi.Columns[1].Caption;
      mtm.Columns[0].Caption = msi.Columns[0].Caption;
      mtm.Columns[1].Caption = msi.Columns[1].Caption;
      // If no word is found, the tab text falls back to English, so the tab never shows an empty
      // title.
      string lstrCaption = FrmMain.GetWord(30982);
      if (string.IsNullOrEmpty(lstrCaption))
      {
        lstrCaption = "List of (Items)";
      }
      xtraTabPage1.Text = lstrCaption;
      lstrCaption = FrmMain.GetWord(31019);
      if (string.IsNullOrEmpty(lstrCaption))
      {
        lstrCaption = "Stock";
      }
      msm.Text = lstrCaption;
      lstrCaption = FrmMain.GetWord(555977);
      // mro is changed only when a word exists; otherwise it keeps its existing text.
      if (!string.IsNullOrEmpty(lstrCaption))
      {
        mro.Text = lstrCaption;
      }
      mrx.Caption = FrmMain.GetWord(32410);
      mry.Caption = FrmMain.GetWord(31181);
      mrz.Caption = FrmMain.GetWord(31076);
      msb.Caption = FrmMain.GetWord(31006);
      msc.Caption = FrmMain.GetWord(30992);
      msa.Caption = FrmMain.GetWord(31175);
      msd.Caption = FrmMain.GetWord(32383);
      mse.Caption = FrmMain.GetWord(31225);
      msf.Caption = FrmMain.GetWord(32422);
      msh.Caption = FrmMain.GetWord(31098);
      msj.Caption = FrmMain.GetWord(32369);
      msk.Caption = FrmMain.GetWord(31219);
      msl.Caption = FrmMain.GetWord(31215);
      msp.Caption = mrx.Caption;
      msq.Caption = msd.Caption;
      msr.Caption = mse.Caption;
      mss.Caption = msf.Caption;
      mst.Caption = msh.Caption;
      msv.Caption = msj.Caption;
      msw.Caption = msk.Caption;
      msz.Caption = msl.Caption;
      mta.Caption = FrmMain.GetWord(32365);
      msx.Caption = FrmMain.GetWord(32386);
      // Sets msy to the same word that form type 1 uses. So calling this after SetValue replaces
      // the caption chosen for types 2 and 3.
      msy.Caption = FrmMain.GetWord(32388);
      mtc.Caption = FrmMain.GetWord(31201);
      mue.Text = FrmMain.GetWord(4762);
      muc.Text = FrmMain.GetWord(4764);
      mui.Caption = FrmMain.GetWord(35135);
      muj.Caption = FrmMain.GetWord(35121);
      muk.Caption = FrmMain.GetWord(32412);
      mul.Caption = FrmMain.GetWord(32347);
      mum.Caption = FrmMain.GetWord(32647);
      mun.Caption = FrmMain.GetWord(332639);
      muo.Caption = FrmMain.GetWord(306046);
      mup.Caption = FrmMain.GetWord(48700);
      muq.Caption = FrmMain.GetWord(32697);
      mur.Caption = FrmMain.GetWord(48654);

      // Only after a font change are control sizes saved through mlx, with mmg and mmf.
      if (FrmMain.pbFontChange)
      {
        mlx.ControlsSizeSave(this, mmg, mmf);
      }
    }
    /// <summary>
    /// After SetStyle1 runs, the status label text is cleared.
    /// </summary>
    private void SetStyle(object sender, EventArgs e)
    {
      SetStyle1(sender, e);
      FrmMain.toolStripStatusLabel2.Text = "";
    }
    #endregion
	}
}
