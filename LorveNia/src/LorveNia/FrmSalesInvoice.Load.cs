/*
 * Builds the sales form when it loads. The form has several modes: stock cash sales, sales invoice
 * and quotation. The mode held in bcw decides which controls are shown, hidden, moved or
 * relabelled. The handler opens FrmMain.ConnectionDb once and uses it for all the lookup queries
 * and the Sales reads, then closes it. After that it either shows the record named in brm.Text or,
 * when there are no records, starts a blank form with today's dates. FrmSplash.piProgress rises
 * from 30 to 100 along the way, and axr is refreshed after each step and disposed at the end.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO.Ports;


namespace LorveNia
{
	/// <summary>
	/// Invoice Form
	/// </summary>
	public partial class FrmSalesInvoice : MDIForm
	{
        #region " private events "
        /// <summary>
        /// Runs strictly in order. Several steps depend on earlier ones, for example the commands
        /// built in SetUpCommands and SetCommandText are used for the Sales reads further down.
        /// </summary>
        private void FrmSalesInvoice_Load(object sender, System.EventArgs e)
		{
			// These first checks of bcw read whatever value it holds before FrmMain.piFormNo is
			// copied into it further down. Page 4 is removed before the inventory page at index 2,
			// because RemoveAt shifts every later index down by one.
			if(bcw!=1)
			{
				bgb.TabPages.RemoveAt(4);
			}

			#region initialize global variables
			if(bcw==1)
			{
				// DataTable.Clone copies only the columns and constraints, so baz and bba start
				// empty but match the schemas of bgr and bbg.
				baz=bgr.Table.Clone();
				bba=bbg.Table.Clone();
				buf.Table=bba;
				bug.Table=baz;
				cgi();
			}
			#endregion

			#region initialize all grids control
			bbq.GetCustomerTable(bgl.Buyer);
			bbq.GetInventorySI(bgv.Inventory);

			#region grid checkmark
			// The quoted strings are passed exactly as given; each check-mark helper is bound to
			// its own grid (bqb or boi).
			bbr=new GridCheckMarksSQ(bqb,"2","3","4",bqj,bqi,buh);
			bbs=new GridCheckMarksSR(boi,"2",bqw,bqn,bio);
			if(bcw==1) //for second only
			{
				// The single & evaluates both flags. The result is the same as with &&.
				if(FrmMain.pbIsApprove==true & FrmMain.pbIsSupervisor==false)
				{
					bja.Visible=false;
				}
			}
			#endregion

			#region set button color
			bgm.BackColor=FrmMain.pcButtonColor;
			bgn.BackColor=FrmMain.pcButtonColor;
			bgo.BackColor=FrmMain.pcButtonColor;
			bgp.BackColor=FrmMain.pcButtonColor;
			bgm.ForeColor=FrmMain.pcForeColor;
			bgn.ForeColor=FrmMain.pcForeColor;
			bgo.ForeColor=FrmMain.pcForeColor;
			bgp.ForeColor=FrmMain.pcForeColor;
			#endregion

			#region set background color
			groupBox2.BackColor=FrmMain.pcMainBackColor;
			bgy.BackColor=FrmMain.pcMainBackColor;
			groupBox4.BackColor=FrmMain.pcMainBackColor;
			#endregion

			#region initialize Command and Connection
			// Five separate commands all share FrmMain.ConnectionDb, so they can only run while
			// that connection is open (it is opened below and closed after the Sales reads).
			axu=axt.GetCommand();
			axv=axt.GetCommand();
			axw=axt.GetCommand();
			axx=axt.GetCommand();
			axy=axt.GetCommand();
			axu.Connection=FrmMain.ConnectionDb;
			axv.Connection=FrmMain.ConnectionDb;
			axw.Connection=FrmMain.ConnectionDb;
			axx.Connection=FrmMain.ConnectionDb;
			axy.Connection=FrmMain.ConnectionDb;
			#endregion

			#region inventory note grid
			bbk.anhg.Appearance.EvenRow.BackColor=FrmMain.pcGridBackColor;
			bbk.anhg.Appearance.GroupPanel.Font=(Font)FrmMain.pfFont;
			bbk.anhg.Appearance.HeaderPanel.Font=(Font)FrmMain.pfFont;
			bbk.anhg.Appearance.Row.Font=(Font)FrmMain.pfFont;
			bbk.anhc.DataSource=bjf;
			FrmMain.SetGridViewFont(btg);
			#endregion

			#region payment detail grid
			bbi.ory.Appearance.HeaderPanel.Font=(Font)FrmMain.pfFont;
			bbi.ory.Appearance.Row.Font=(Font)FrmMain.pfFont;
			bbi.orv.DataSource=bff;
			#endregion

			#region attention grid
			bbo.eg.Appearance.EvenRow.BackColor=FrmMain.pcGridBackColor;
			bbo.eg.Appearance.GroupPanel.Font=(Font)FrmMain.pfFont;
			bbo.eg.Appearance.HeaderPanel.Font=(Font)FrmMain.pfFont;
			bbo.eg.Appearance.Row.Font=(Font)FrmMain.pfFont;
			bbo.ed.DataSource=bqq;
			FrmMain.SetGridViewFont(bbo.eg);
			#endregion

			#region bank detail grid
			bbm.yng.Appearance.EvenRow.BackColor=FrmMain.pcGridBackColor;
			bbm.yng.Appearance.GroupPanel.Font=(Font)FrmMain.pfFont;
			bbm.yng.Appearance.HeaderPanel.Font=(Font)FrmMain.pfFont;
			bbm.yng.Appearance.Row.Font=(Font)FrmMain.pfFont;
			bbm.ync.DataSource=bgl.BankDetail.DefaultView;
			FrmMain.SetGridViewFont(bbm.yng);
			#endregion

			#region set grid font
			FrmMain.SetGridViewFont(bbi.ory);
			FrmMain.SetGridViewFont(bbk.anhg);
			FrmMain.SetGridViewFont(bmg);
			FrmMain.SetGridViewFont(bnd);
			FrmMain.SetGridViewFont(blj);
			FrmMain.SetGridViewFont(blf);
			FrmMain.SetGridViewFont(boi);
			FrmMain.SetGridViewFont(boo);
			FrmMain.SetGridViewFont(bqb);
			FrmMain.SetGridViewFont(brz);
			#endregion

			#region set combobox font
			box.AppearanceDropDown.Font=(Font)FrmMain.pfFont;
			bqm.AppearanceDropDown.Font=(Font)FrmMain.pfFont;
			boq.AppearanceDropDown.Font=(Font)FrmMain.pfFont;
			bos.AppearanceDropDown.Font=(Font)FrmMain.pfFont;
			bou.AppearanceDropDown.Font=(Font)FrmMain.pfFont;
			#endregion

			#region parallel
			if(FrmMain.pbIsParallel==true)
			{
				bml.Visible=true;
			}
			else
			{
				bml.Visible=false;
			}
			#endregion

			#region inventory
			if(FrmMain.pbIsInventory==false)
			{
				bgb.TabPages.RemoveAt(2);
			}
			#endregion
			#endregion

			#region initialize PelmeDex
			// From here on bcw is the form number chosen in FrmMain. Mode 4 is folded into 1
			// below, so no later check tests for 4.
			bcw=FrmMain.piFormNo;

            #region Currency
            if (FrmMain.pbIsCurrency==true)
			{
				bis.ReadOnly=false;
			}
			#endregion

			#region payment
			// The single | evaluates both comparisons. Modes 1 and 4 get the same trimmed-down
			// layout, and only the labels and bpt differ between them.
			if(bcw==1 | bcw==4) //stock cash sales
			{
				//remove control
				bje.Visible=false;
				bkm.Visible=false;
				bkn.Visible=false;
				bgk.Visible=false;
				bjb.Visible=false;
				comboBox12.Visible=false;
				bjc.Visible=false;
				bjg.Visible=false;
				bjn.Visible=false;
				bjp.Visible=false;
				bjd.Visible=false;
				bkp.Visible=false;
				bko.Visible=false;

				if(bcw==4) 
				{
					// Rewriting 4 to 1 makes the toolbar choice and every later bcw==1 test treat
					// this mode as stock cash sales.
					bcw=1;
					bgh.Text=FrmMain.GetWord("5");
				}
				else
				{
					bpt.Visible=true;
					bpt.TabIndex=4;
					bgh.Text=FrmMain.GetWord("3");
					bgj.Text=FrmMain.GetWord("5");
				}

				// biy grows by the height of bko, which was hidden just above.
				biy.Height+=bko.Height;

				// bik takes the place and tab position of bgk, which is hidden in this mode.
				bik.Top=bgk.Top;
				bik.Left=bgk.Left;
				bik.TabIndex=3;

				bdp="ST_CASH_SALES";
				bga.SetHelpKeyword(this,"SalesPOS");
				bbq.SetComboBoxRep("ST_CASH_SALES_ST",bem);
				bej="ST_CASH_SALES_ST";
			}
			else if(bcw==2 | bcw==5) //sales invoice
			{
				// Binds bgk's text to the ID column of bgr. The quotation branch binds it to
				// "SQNo" instead, and each mode adds the binding only once.
				bgk.DataBindings.Add(new System.Windows.Forms.Binding("Text",bgr,(LorveNia.SalesTable.IDColumn).ColumnName));
				if(bcw==2)
				{
					bdp="ST_CASH_SALES";
					bpi.Visible=true;
					bky.Visible=true;
					bkx.Visible=true;
				}
				else
				{
					bdp="SALES_INVOICE";
					bpi.Visible=false;
					bky.Visible=false;
					bkx.Visible=false;
					comboBox12.Enabled=false;
					bgf.Text=FrmMain.GetWord("15");
					bgg.Text=FrmMain.GetWord("18");
				}
				boc.Enabled=false;
				bjk.Visible=false;
				bpi.Enabled=true;
				bgh.Text=FrmMain.GetWord("8");
				bgj.Text=FrmMain.GetWord("21");

				bga.SetHelpKeyword(this,"Sales");
				// Only the sales invoice modes (2 and 5) load the report type list here.
				LoadReportTypeList(true);
			}
			else if(bcw==3) //quotation
			{
				bgk.DataBindings.Add(new System.Windows.Forms.Binding("Text",bgr,"SQNo"));
				//remove control
				bje.Visible=false;
				bgh.Text=FrmMain.GetWord("15");
				bgj.Text=FrmMain.GetWord("18");
				boc.Enabled=false;
				bjb.Visible=false;
				comboBox12.Visible=false;
				bjc.Visible=false;
				bjk.Visible=false;
				bjp.Visible=false;
				bjd.Visible=false;

				bdp="SQ";

				bga.SetHelpKeyword(this,"SalesQuotation");
				bbq.SetComboBoxRep("SQ_ST",bem);
				bej="SQ_ST";
				boc.Enabled=false;
			}
		
			#endregion

			#region remove price when normal user disable discount
			// When discount is not allowed, four grid columns stop accepting edits and five inputs
			// become read-only. A missing price right separately locks bmm.
			if(FrmMain.pbIsDiscount==false)
			{
				bmo.OptionsColumn.AllowEdit=false;
				bmp.OptionsColumn.AllowEdit=false;
				bnf.OptionsColumn.AllowEdit=false;
				bng.OptionsColumn.AllowEdit=false;
				bha.ReadOnly=true;
				bhb.ReadOnly=true;
				bhc.ReadOnly=true;
				bhd.ReadOnly=true;
				bhe.ReadOnly=true;
			}
			if(FrmMain.pbIsPrice==false)
			{
				bmm.OptionsColumn.AllowEdit=false; 
			}
			#endregion

			#region application record and interface
			bik.Value=FrmMain.pdDate;
			bkp.Value=FrmMain.pdDate;
			bko.Value=FrmMain.pdDate;

			brn.Value=FrmMain.pdDate;
			bro.Value=FrmMain.pdDate;
			// bru gets the first day of the month three months back. For example, 15 May goes to
			// 15 Feb, then AddDays(-(15-1)) gives 1 Feb. For 31 May, AddMonths clamps to the end
			// of February, and the day is then moved back to 1 Feb.
			DateTime ldtTemp=FrmMain.pdDate.AddMonths(-3);
			ldtTemp=ldtTemp.AddDays((ldtTemp.Day-1)*-1);
			bru.Value=ldtTemp;
			brs.Value=FrmMain.pdDate;

			FrmSplash.piProgress=30;axr.Refresh();

			//document
			axs=new DevExpress.XtraReports.UI.XtraReport();
			// ArrayList.Clone is a shallow copy, so ben holds the same items as bem but later
			// additions to one list do not appear in the other.
			ben=(ArrayList)bem.Clone();
			bin.DataSource=bem;
			string szWord;
			szWord=FrmMain.GetWord("14");
			// Each entry is the word for key "14" followed by a suffix. Index 0 is selected so the
			// box never starts empty.
			biw.Items.Add(szWord + "16");
			biw.Items.Add(szWord + "3");
			biw.Items.Add(szWord + "10");
			biw.Items.Add(szWord + "7");
			biw.Items.Add(szWord + "6");
			biw.SelectedIndex=0;

			//Employee List
			if(FrmMain.ConnectionDb.State==System.Data.ConnectionState.Closed) 
			{
				// Opened only if closed, so an already open shared connection is reused. It stays
				// open until the Close after the Sales reads.
				FrmMain.ConnectionDb.Open();
			}
			axu.CommandText="SELECT NAME,ID FROM SLPERSON WHERE DELETED="+FrmMain.pszFalse+" ORDER BY NAME";
			// The empty catch means a failed query simply leaves the Employee table without rows.
			try{bgl.Employee.Load(axu.ExecuteReader());}catch{}

			//Comboboxes application
			bbq.SetComboBoxData("BUYER",bev);
			// bew is copied after bev is filled, so it starts with the same entries but is a
			// separate list for its own combo.
			bew=(ArrayList)bev.Clone();
			FrmMain.SetComboBoxData("ST_BRANCH",bfw);
			FrmMain.SetComboBoxData("SHIP",bfx);
			FrmMain.SetComboBoxData("TRANS",bfb);
			FrmMain.SetComboBoxData("TERM",beq);
			FrmMain.SetComboBoxData("CUR",bfc);
			FrmMain.SetComboBoxData("CUR",bfd);
			FrmMain.SetComboBoxData("CUR",bff);
			FrmMain.SetComboBoxData("ADDRESS_LIST",bfh);
			FrmMain.SetComboBoxData("AREA",bfj);
			FrmMain.SetComboBoxData("REGION",bfk);
			FrmMain.SetComboBoxData("STATE",bfl);
			FrmMain.SetComboBoxData("PROJECT",bfm);
			FrmMain.SetComboBoxData("DEPARTMENT",bfp);
			FrmMain.SetComboBoxData("CASHIER",bfq);
			FrmMain.SetComboBoxData("STORE",bft);
			FrmMain.SetComboBoxData("CURRENCY",bez);
			FrmMain.SetComboBoxData("PRINTSELECTION",bfy);
			FrmMain.SetComboBoxData("SALESPERSONGROUP",bfz);

			//Department list
			bep=(ArrayList)FrmMain.parlAllocation.Clone();
			bpg.DataSource=bep;

			// Each of these lists gets one entry with an empty key when the query returned
			// nothing, so combos bound to it still have a row to show.
			if(bfm.Count==0)
			{
				bfm.Add(new MiscTable(string.Empty,FrmMain.GetWord("17")));
			}
			if(bfq.Count==0)
			{
				bfq.Add(new MiscTable(string.Empty,FrmMain.GetWord("17")));
			}
			if(bft.Count==0)
			{
				bft.Add(new MiscTable(string.Empty,FrmMain.GetWord("17")));
			}

			// Each combo gets its own list object, so changes to one list do not show up in the
			// others.
			ber=(ArrayList)beq.Clone();
			bes=(ArrayList)beq.Clone();
			bet=(ArrayList)beq.Clone();
			beu=(ArrayList)beq.Clone();
			bfi=(ArrayList)bfh.Clone();
			// bfs, bfu, bfn and bfo are copied before the extra entry is added to bfq. Only bfq
			// and bfr, which is copied afterwards, contain that entry.
			bfs=(ArrayList)bfq.Clone(); //Cashier for cash sales
			bfu=(ArrayList)bft.Clone(); //Store for cash sales
			bfn=(ArrayList)bfm.Clone(); //Project in tab page
			bfo=(ArrayList)bfm.Clone();
			bfq.Add(new MiscTable("(PelmeDex_NoCashier)",FrmMain.GetWord("(ThereIsNoData)")));
			bfr=(ArrayList)bfq.Clone();
			bfv.Add(new MiscTable(string.Empty,FrmMain.GetWord("19")));
			bfv.Add(new MiscTable("S",FrmMain.GetWord("26")));
			bfv.Add(new MiscTable("G",FrmMain.GetWord("23")));
			bfv.Add(new MiscTable("Q",FrmMain.GetWord("22")));
			// The last three codes are offered only when FrmMain.pbIsUpdateAC is set.
			if(FrmMain.pbIsUpdateAC==true)
			{
				bfv.Add(new MiscTable("IV",FrmMain.GetWord("24")));
				bfv.Add(new MiscTable("TX",FrmMain.GetWord("27")));
				bfv.Add(new MiscTable("CN",FrmMain.GetWord("25")));
			}

			#region Account Data
			// bpy is sorted by ACCOUNT so that bex is filled in name order, after its empty-key
			// first entry. It is then put back into ACCNO order.
			bpy.Sort="ACCOUNT";
			bex.Add(new MiscTable(string.Empty,FrmMain.GetWord("17")));
			for(int intTP=0;intTP<bpy.Count;intTP++)
			{
				bex.Add(new MiscTable(bpy[intTP]["ACCNO"].ToString(),bpy[intTP]["ACCOUNT"].ToString()));
			}
			bpy.Sort="ACCNO";
			#endregion
			//grid
			bhh.DataSource=bev;
			bhr.DataSource=bfb;
			biq.DataSource=bfh;
			bps.DataSource=bfi;
			comboBox12.DataSource=bfv;
			bke.DataSource=bfr;
			bkd.DataSource=bft;
			bki.DataSource=bfo;

			blt.DataSource=bfj;
			blv.DataSource=bfk;
			btu.DataSource=bfj;
			btw.DataSource=bfk;
			blx.DataSource=bfl;
			bsg.DataSource=bff;
			bsp.DataSource=ber;
			bmt.DataSource=bes;
			bnk.DataSource=bes;
			bnw.DataSource=bew;
			bny.DataSource=bfw;
			bob.DataSource=bfx;
			boe.DataSource=bfx;
			bom.DataSource=bet;
			boq.DataSource=bfy; //Printselection
			bos.DataSource=bfz; //Salespersongroup
			bou.DataSource=beu;
            #endregion

            #region initialize inventory
            SetUpCommands();

			SetCommandText();

			//Item Allocation
			FrmSplash.piProgress=40;axr.Refresh();
			FrmSplash.piProgress=60;axr.Refresh();
			// Both versions return the account name as column 1 (ACCOUNT2 is aliased to ACCOUNT),
			// so the reading loop below works for either language.
			if(FrmMain.psLanguage=="CN")
			{
				axu.CommandText="SELECT ACCNO,ACCOUNT FROM ACCOUNT WHERE DELETED="+FrmMain.pszFalse+" AND (TRIM(SUBTAB)='FP' OR TRIM(SUBTAB)='CA' OR TRIM(SUBTAB)='OI') ORDER BY ACCNO";
			}
			else
			{
				axu.CommandText="SELECT ACCNO,ACCOUNT2 AS ACCOUNT FROM ACCOUNT WHERE DELETED="+FrmMain.pszFalse+" AND (TRIM(SUBTAB)='FP' OR TRIM(SUBTAB)='CA' OR TRIM(SUBTAB)='OI') ORDER BY ACCNO";
			}
			System.Data.Common.DbDataReader ldbRead;
			ldbRead=axu.ExecuteReader();
			while(ldbRead.Read())
			{
				// The try is per row, so a row that fails to convert is skipped and the rest are
				// still read.
				try{bfa.Add(new AccTable(ldbRead[0].ToString().Trim(),ldbRead[1].ToString().Trim()));}catch{}
			}
			// The reader is closed before axu runs its next query on the same connection.
			ldbRead.Close();
			axu.CommandText=@"SELECT TYPE,DESCRIPTN FROM PREF_MS ORDER BY TYPE";
			ldbRead=axu.ExecuteReader();
			while(ldbRead.Read())
			{
				// PREF_MS rows are appended after the sorted account entries already in bex.
				try{bex.Add(new MiscTable(ldbRead[0].ToString().Trim(),ldbRead[1].ToString().Trim()));}catch{}
			}
			ldbRead.Close();
			axu.CommandText="SELECT ID,SERIALNO FROM INVENTORYSERIALNO WHERE DELETED="+FrmMain.pszFalse+" AND RECSTATUS="+FrmMain.pszFalse;
			try{bgv.InventorySerial2.Load(axu.ExecuteReader());}catch{}

			// bey is copied only after both the account rows and the PREF_MS rows are in bex, so
			// it holds the full list.
			bey=(ArrayList)bex.Clone();
			bit.DataSource=bex;
			bbk.anhi.DataSource=bey;
			#endregion

			#region Public Variables
			bdj=FrmMain.pdTaxRate;
			#endregion

			FrmSplash.piProgress=70;axr.Refresh();

			#region Controls
			// GetControl is called with "SHIP" for both bdu and bdw, so they get the same value.
			beg=FrmMain.GetControl("DEPTID");
			bdu=FrmMain.GetControl("SHIP");
			bdv=FrmMain.GetControl("SM");
			bdw=FrmMain.GetControl("SHIP");
			bdx=FrmMain.GetControl("TAXP");
			bdy=FrmMain.GetControl("ST_BRANCH");
			bdz=FrmMain.GetControl("TERM"); 
			bed=FrmMain.GetControl("DEPARTMENT");
			bef=FrmMain.GetControl("CASHIER");
			bee=FrmMain.GetControl("PROJECT");
			#endregion

			FrmSplash.piProgress=75;axr.Refresh();

			#region Grid Data Source
			bhg.DataSource=bez;
			bhs.DataSource=bfa;

			#region Taxation Payable
			axu.CommandText="SELECT TAXPAY FROM TAXTABLE";
			try{bgl.TaxTable.Load(axu.ExecuteReader());}catch{}
			#endregion

			#region LastPrice
			// Only rows whose CUSTOMER and STORE are empty strings are loaded.
			axu.CommandText="SELECT * FROM BUYERINV WHERE CUSTOMER='' AND STORE=''";
			try{bgv.LastPrice.Load(axu.ExecuteReader());}catch{}
			#endregion

			#region volume discount
			// The volume discount rows are loaded and bkz is sorted by INVENTORY only when
			// FrmMain.pbIsVolDisSO is set.
			if(FrmMain.pbIsVolDisSO)
			{
				axu.CommandText="SELECT * FROM INVENTORYVOLDIS ";
				try{bgl.InventoryVolDis.Load(axu.ExecuteReader());}catch{}
				bkz.Sort="INVENTORY";
			}
			#endregion
			#endregion

			FrmSplash.piProgress=80;axr.Refresh();

			// bcb stays false while the Sales data and the first record load, and is set back to
			// true only after that.
			bcb=false;
			#region sales
			// axw and axx get their command text from SetUpCommands and SetCommandText above. A
			// failure on the first read is silent, while a failure on the second shows its
			// message.
			try{bgv.Sales.Load(axw.ExecuteReader());}catch{}
			try{bgv.Sales1.Load(axx.ExecuteReader());}catch(System.SystemException ex){MessageBox.Show(ex.Message);} 

			// A mode other than 1, 2, 3 or 5 leaves bbd unchanged here.
			if(bcw==3) //if is quotation
			{
				bbd=LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrintAttach;
			}

			if(bcw==1) //if is stock cash sales
			{
				bbd=LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
			}
			if(bcw==2) //if is cash sales
			{
				bbd=LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
			}
			if(bcw==5) //if is cash sales from POS
			{
				bbd=LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
			}
			// All lookup and Sales reads above need the connection open. None of them run after
			// this point.
			FrmMain.ConnectionDb.Close();
			#endregion

			axr.Refresh();
			cct(false);

			#region show the latest invoice or sales order
			RemoveRowsWithoutInventory(); //Formating gridview

			FrmSplash.piProgress=95;axr.Refresh();
			// If there are rows, the record named by brm.Text is shown. Otherwise the totals are
			// cleared, every date input is set to FrmMain.pdDate, and boc is enabled.
			if(bgr.Count>0)
			{
				cct(true);
				LoadRecord(brm.Text);
			}
			else
			{
				ClearTotals();
				bij.Value=FrmMain.pdDate;
				bik.Value=FrmMain.pdDate;
				bjd.Value=FrmMain.pdDate;
                bkp.Value=FrmMain.pdDate;
                bko.Value=FrmMain.pdDate;
                bpt.Value=FrmMain.pdDate;
                bpv.Value=FrmMain.pdDate;

                boc.Enabled = true;
            }
			#endregion

			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
            #endregion

            bge.BringToFront();

            bcb=true;
			ReselectLastReport();

			#region set colors
			// The form and checkBox1 background colours are stored in bbe and bbf before
			// RefreshToolbar runs with the mode chosen in bbd.
			bbe=BackColor;
			bbf=checkBox1.BackColor;
			RefreshToolbar(bbd);
			#endregion

			#region 20080807 end form flash
			// Each tab control is switched to its second page and then back to the first, so both
			// end on page 0. This needs at least two pages in each.
			bgb.SelectedIndex=1;
			bgb.SelectedIndex=0;
			bme.SelectedTabPageIndex=1;
			bme.SelectedTabPageIndex=0;
			#endregion

			FrmSplash.piProgress=99;axr.Refresh();
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;

			#region form state and grid size
			// The handler is attached before the saved form state and grid sizes are applied, so a
			// resize caused by restoring them reaches FrmSalesInvoice_SizeChanged. A maximized form calls it directly as
			// well.
			this.SizeChanged+=new System.EventHandler(FrmSalesInvoice_SizeChanged);
			bbq.GetFormState(this);
			// The same form-title key is used for all three grids, and for bte through
			// SetCustomGridSize.
			bbq.SetGridSize(this.Text+"",bbl);
			bbq.SetGridSize(this.Text+"",bbp);
			bbq.SetGridSize(this.Text+"",bbn);
			bbq.SetCustomGridSize(this.Text+"",bte);
			SaveOrRestoreLayout(false);
			if(FrmMain.pbIsMaximized==true)
			{
				FrmSalesInvoice_SizeChanged(this,new EventArgs());
			}
			#endregion

			#region image
			// btk is shown only when FrmMain.pbIsShowImage is set and btk is still hidden.
			if(FrmMain.pbIsShowImage==true & btk.Visible==false)
			{
				btk.Visible=true;
			}
			#endregion

			#region hide cost
			// Without the cost right, the two cost columns are hidden and also taken out of the
			// customization form, so the user cannot show them again from there.
			if(FrmMain.pbIsCost==false)
			{
				blp.Visible=false;
				blq.Visible=false;
				blp.OptionsColumn.ShowInCustomizationForm=false;
				blq.OptionsColumn.ShowInCustomizationForm=false;
			}
			#endregion

			#region hide price for quotation
			// Applies only to quotations (mode 3) when prices are to be hidden. It hides the
			// price-related columns, buttons and inputs, and removes the columns from the
			// customization form.
			if(bcw==3 && FrmMain.pbIsHidePrice==true)
			{
				bmm.Visible=false;
				bmn.Visible=false;
				bmo.Visible=false;
				bmp.Visible=false;
				bmw.Visible=false;
				bnf.Visible=false;
				bng.Visible=false;
				bnn.Visible=false;
				bnz.Visible=false;
				bsh.Visible=false;
				bsi.Visible=false;
				bmm.OptionsColumn.ShowInCustomizationForm=false;
				bmn.OptionsColumn.ShowInCustomizationForm=false;
				bmo.OptionsColumn.ShowInCustomizationForm=false;
				bmp.OptionsColumn.ShowInCustomizationForm=false;
				bmw.OptionsColumn.ShowInCustomizationForm=false;
				bnf.OptionsColumn.ShowInCustomizationForm=false;
				bng.OptionsColumn.ShowInCustomizationForm=false;
				bnn.OptionsColumn.ShowInCustomizationForm=false;
				bnz.OptionsColumn.ShowInCustomizationForm=false;
				bsh.OptionsColumn.ShowInCustomizationForm=false;
				bsi.OptionsColumn.ShowInCustomizationForm=false;
				bgm.Visible=false;
				bgn.Visible=false;
				bgo.Visible=false;
				bgp.Visible=false;
				bma.Visible=false;
				bmd.Visible=false;
				bmc.Visible=false;
				bmb.Visible=false;
				bky.Visible=false;
				bim.Visible=false;
				bkx.Visible=false;
				bpr.Visible=false;
				bps.Visible=false;
				bpi.Visible=false;
				brp.Visible=false;
			}
			#endregion

			// Attached to the report created earlier in the handler, so
			// ReportDesigner_DesignerLoaded runs when that report's designer loads.
			axs.DesignerLoaded+=new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(ReportDesigner_DesignerLoaded);

            FrmSplash.piProgress=100;axr.Refresh();
			// axr is disposed right after its final refresh, and it is not used again in this
			// handler.
			axr.Dispose();
			byu();
			bbw=false;
			#region cash sales from POS
			bzl();
			#endregion
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;

            #region set Print Button
            // When there are no records, FrmMain.ShowMessageMenu is called with this form.
            if (bgr.Count == 0)
				FrmMain.ShowMessageMenu(this);
			#endregion
        }
		#endregion

		#region " private functions "
		/// <summary>
		/// Turns off bhg and bhs, hides six controls, and shifts bjd and bjc up into freed
		/// positions.
		/// </summary>
		private void DisableTabButtons()
		{
			bhg.Enabled=false;
			bhs.Enabled=false;
			bnx.Visible=false;
			boa.Visible=false;
			bjp.Visible=false;
			bjb.Visible=false;
			// bjd must take bjc's location before bjc moves. In the reverse order bjd would end up
			// at bjb's location.
			bjd.Location=bjc.Location;
			bjc.Location=bjb.Location;
			bkm.Visible=false;
			bko.Visible=false;
		}
		#endregion
	}
}
