// The controls the designer does not create (CreateItems, called first in the constructor), and the
// methods and handlers the steps call. The steps still empty below say why above them.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraTab;
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceCan
	{
		/// <summary>Creates the controls and components the designer does not create.</summary>
		private void CreateItems()
		{
			this.currentView = new DataView();
			this.tabControl = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.accPanel1 = new AccPanel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.textBox1 = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.dataView2 = new DataView();
			this.dataView3 = new DataView();
			this.dataView4 = new DataView();
			this.dataView5 = new DataView();
			this.dataView6 = new DataView();
			this.groupBox1 = new GroupBox();
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.textBox4 = new TextBox();
			this.textBox5 = new TextBox();
			this.textBox6 = new TextBox();
			this.textBox7 = new TextBox();
			this.textBox8 = new TextBox();
			this.comboBox1 = new ComboBox();
			this.comboBox2 = new ComboBox();
			this.textBox9 = new TextBox();
			this.textBox10 = new TextBox();
			this.textBox11 = new TextBox();
			this.textBox12 = new TextBox();
			this.textBox13 = new TextBox();
			this.textBox14 = new TextBox();
			this.textBox15 = new TextBox();
			this.textBox16 = new TextBox();
			this.textBox17 = new TextBox();
			this.comboBox3 = new ComboBox();
			this.comboBox4 = new ComboBox();
			this.textBox18 = new TextBox();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.label21 = new Label();
			this.label22 = new Label();
			this.label23 = new Label();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.dataView7 = new DataView();
			this.comboBox5 = new ComboBox();
			this.label28 = new Label();
			this.textBox19 = new TextBox();
			this.comboBox6 = new ComboBox();
			this.dataView8 = new DataView();
			this.dataView9 = new DataView();
			this.accPanel2 = new AccPanel();
			this.button1 = new Button();
			this.dataView10 = new DataView();
			this.textBox20 = new TextBox();
			this.label29 = new Label();
			this.comboBox7 = new ComboBox();
			this.button2 = new Button();
			this.checkBox2 = new CheckBox();
			this.dataView11 = new DataView();
			this.textBox21 = new TextBox();
			this.textBox22 = new TextBox();
			this.label30 = new Label();
			this.dateTimePicker1 = new DateTimePicker();
			this.dateTimePicker2 = new DateTimePicker();
			this.label31 = new Label();
			this.label32 = new Label();
			this.textBox23 = new TextBox();
			this.checkBox3 = new CheckBox();
			this.dataView12 = new DataView();
			this.accPanel3 = new AccPanel();
			this.button3 = new Button();
			this.dataView13 = new DataView();
			this.dataView14 = new DataView();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridControl3 = new DevExpress.XtraGrid.GridControl();
			this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridControl4 = new DevExpress.XtraGrid.GridControl();
			this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel1 = new Panel();
			this.label33 = new Label();
			this.comboBox8 = new ComboBox();
			this.tabPage3 = new TabPage();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.dateTimePicker3 = new DateTimePicker();
			this.label34 = new Label();
			this.dateTimePicker4 = new DateTimePicker();
			this.label35 = new Label();
			this.button4 = new Button();
			this.gridControl5 = new DevExpress.XtraGrid.GridControl();
			this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dataView15 = new DataView();
			this.accPanel4 = new AccPanel();
			this.button5 = new Button();
			this.gridControl6 = new DevExpress.XtraGrid.GridControl();
			this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.dataView16 = new DataView();
		}

		/// <summary>Names the parameters SetUpCommand adds by the names the load and stock steps fill them by, at the
		/// position and of the type SetUpCommand gives (ODBC binds by position; the names only find the parameter).
		/// The parameters filled by hidden names keep SetUpCommand's names.</summary>
		private void LabelPieceParameters()
		{
			this.LabelParameters(this.mjx, "LocationID", "InventoryID");
			this.LabelParameters(this.mjy, "LocationID");
			this.LabelParameters(this.mjz, "@ANo");
			this.LabelParameters(this.mkd, "@ASI");
			// LoadInvoiceByIndex (type 3) looks a number up by one index, LoadInvoiceByTaxNo (types 1 and 2) by tax number and account.
			if (this.iFormType == 3)
				this.LabelParameters(this.mkt, "@AIndex");
			else
				this.LabelParameters(this.mkt, "@ATax", "@ANo");
			this.LabelParameters(this.mku, "@APC");
			this.LabelParameters(this.mkz, "BalanceQty", "InvoiceQty", "InventoryDocQty", "TimeStamp", "InventoryDocDetailID");
			// StampInventoryDetails fills no amount (the second parameter).
			this.LabelParameters(this.mla, "EmployeeID", null, "TimeStamp", "InventoryDocDetailID");
			this.LabelParameters(this.mlb, "@InventoryID");
			this.LabelParameters(this.mlc, "@NewStockQty", "InventoryDocDetailID");
			this.LabelParameters(this.mld, "InventoryID", "WarehouseID", "BatchNo", "UnitID");
			this.LabelParameters(this.mli, "InventoryDocQty", "@StockQty4", "@StockQtyUnit", "@StockStockQty", "InventoryDocDetailID");
			this.LabelParameters(this.mll, "@DateFrom", "@DateTo");
			this.LabelParameters(this.mlm, "@InventoryID");
		}

		/// <summary>Names the command's parameters in order (null keeps a parameter's name).</summary>
		private void LabelParameters(DbCommand command, params string[] names)
		{
			for (int i = 0; i < names.Length && i < command.Parameters.Count; i++)
			{
				if (names[i] != null)
					command.Parameters[i].ParameterName = names[i];
			}
		}

		// The designer wires the load and activation under these names.
		private void FrmSales_Load(object sender, EventArgs e) { this.SetValue(sender, e); }
		private void FrmSales_Activated(object sender, EventArgs e) { this.SetStyle(sender, e); }

		/// <summary>On activation (the designer wires Activated and Enter to SetStyle): the main panel comes to the front
		/// and the toolbar takes the edit state.</summary>
		private void SetStyle1(object sender, EventArgs e) { this.FrmSalesInvoiceCan_Activated(sender, e); }

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void RefreshToolbars(RefreshToolbarText value) { this.funUpdateRefreshToolbarText(value); }
		private void UpdateToolbars(RefreshToolbarText value) { this.RefreshToolbars(value); }

		/// <summary>The form's colours, as the other screens take them from FrmMain.</summary>
		private void FormStyle()
		{
			this.BackColor = FrmMain.pcSkillColor;
		}

		/// <summary>The grids' lookups take the lists SetValue gives them just before (lists of MiscTable/AccTable items):
		/// each shows its items' Description and gives back their Code.</summary>
		private void LoadGridLookups()
		{
			foreach (RepositoryItemLookUpEdit lookup in new[] { this.msi, this.msu, this.mtb, this.mtd, this.mti, this.mtk, this.mtm, this.mtu })
			{
				lookup.DisplayMember = "Description";
				lookup.ValueMember = "Code";
			}
		}

		/// <summary>The controls follow the form's size: sizes when the font has been changed, the list's splitter under
		/// its dates, the boxes' text unselected.</summary>
		private void FrmSizeChanged(object sender, EventArgs e)
		{
			this.bInvoice_Validated(sender, e);
		}

		// A failed step of the save: the transaction is rolled back and the message shown.
		private void mxc(string message) { this.RollbackWithMessage(message); }

		/// <summary>The line's quantity leaves its location's stock (tInventory: item, location, quantity) inside the open
		/// transaction: a sale takes it out, the return's negated quantities put it back; a location with no row of
		/// the item gets one. The stock table holds one quantity, so the second quantity is not written.</summary>
		private void mwp(double quantity, double secondQty, string location, string itemId)
		{
			using (System.Data.Odbc.OdbcCommand update = new System.Data.Odbc.OdbcCommand("UPDATE tInventory SET nQTY = COALESCE(nQTY, 0) - ? WHERE scItem = ? AND scLocation = ?", FrmMain.ConnectionStd, FrmMain.pTransaction))
			using (System.Data.Odbc.OdbcCommand insert = new System.Data.Odbc.OdbcCommand("INSERT INTO tInventory (scItem, scLocation, nQTY) VALUES (?, ?, ?)", FrmMain.ConnectionStd, FrmMain.pTransaction))
			{
				update.Parameters.Add("nQTY", System.Data.Odbc.OdbcType.Double).Value = quantity;
				update.Parameters.Add("scItem", System.Data.Odbc.OdbcType.NVarChar, 25).Value = itemId;
				update.Parameters.Add("scLocation", System.Data.Odbc.OdbcType.NVarChar, 25).Value = location;
				insert.Parameters.Add("scItem", System.Data.Odbc.OdbcType.NVarChar, 25).Value = itemId;
				insert.Parameters.Add("scLocation", System.Data.Odbc.OdbcType.NVarChar, 25).Value = location;
				insert.Parameters.Add("nQTY", System.Data.Odbc.OdbcType.Double).Value = -quantity;
				try
				{
					if (this.mmb && update.ExecuteNonQuery() == 0)
					{
						insert.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.mxc(ex.Message);
				}
			}
		}
		/// <summary>A returned line's quantity goes back to the item (Item.quantity) inside the open transaction; the
		/// item row holds one quantity, so the second quantity and the line type are not written.</summary>
		private void mwo(double quantity, double secondQty, string itemId, string billingType)
		{
			using (System.Data.Odbc.OdbcCommand update = new System.Data.Odbc.OdbcCommand("UPDATE Item SET quantity = COALESCE(quantity, 0) + ? WHERE ID = ?", FrmMain.ConnectionStd, FrmMain.pTransaction))
			{
				update.Parameters.Add("quantity", System.Data.Odbc.OdbcType.Double).Value = quantity;
				update.Parameters.Add("ID", System.Data.Odbc.OdbcType.NVarChar, 25).Value = itemId;
				try
				{
					if (this.mmb)
					{
						update.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.mxc(ex.Message);
				}
			}
		}
		/// <summary>Adds amount to the customer's balances: the save's period column (mmi) and the two other balances of the
		/// account's row, inside the open transaction; nothing is written when the account has no row.</summary>
		private void mww(double amount, string account)
		{
			double balance1 = 0.0;
			double balance2 = 0.0;
			double periodBalance = 0.0;
			int logId = 0;
			bool found = false;
			string periodColumn = bv.axad(51013) + this.mmi.ToString();
			using (System.Data.Odbc.OdbcCommand select = new System.Data.Odbc.OdbcCommand(bv.axad(61214) + periodColumn + bv.axad(61244) + account.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791), FrmMain.ConnectionStd, FrmMain.pTransaction))
			{
				try
				{
					using (System.Data.Odbc.OdbcDataReader reader = select.ExecuteReader())
					{
						if (reader.Read())
						{
							double.TryParse(reader[bv.axad(51068)].ToString(), out balance1);
							double.TryParse(reader[bv.axad(51048)].ToString(), out balance2);
							double.TryParse(reader[periodColumn].ToString(), out periodBalance);
							int.TryParse(reader[bv.axad(36886)].ToString(), out logId);
							found = true;
						}
					}
				}
				catch (Exception ex)
				{
					this.mxc(ex.Message);
					return;
				}
			}
			if (!found)
			{
				return;
			}
			using (System.Data.Odbc.OdbcCommand update = new System.Data.Odbc.OdbcCommand(bv.axad(61405) + periodColumn + bv.axad(61424), FrmMain.ConnectionStd, FrmMain.pTransaction))
			{
				update.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10).Value = FrmMain.psEmployee_id;
				update.Parameters.Add(bv.axad(51013), System.Data.Odbc.OdbcType.Double).Value = amount + periodBalance;
				update.Parameters.Add(bv.axad(51068), System.Data.Odbc.OdbcType.Double).Value = amount + balance1;
				update.Parameters.Add(bv.axad(51048), System.Data.Odbc.OdbcType.Double).Value = amount + balance2;
				update.Parameters.Add(bv.axad(36750), System.Data.Odbc.OdbcType.DateTime).Value = FrmMain.pdTimeStamp;
				update.Parameters.Add(bv.axad(36886), System.Data.Odbc.OdbcType.Int).Value = logId;
				try
				{
					if (this.mmb)
					{
						update.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.mxc(ex.Message);
				}
			}
		}
		/// <summary>The save's ledger step (under FrmMain.pbIsUpdateAC): the document's ledger rows are loaded into GLTran
		/// with odbcCommand35, else 36, for the header's number and the document's date. Rows only the second
		/// loader finds are reversed (the number marked " [CN]", debit and credit swapped) and written through
		/// odbcCommand15 on the cancellation's date. Rows the first loader finds are left as they are. A failed
		/// row fails the save (mxc).</summary>
		private void mwq()
		{
			try
			{
				this.mre.GLTran.Clear();
			}
			catch
			{
			}
			string salesNo = this.mon.Text;
			int position = this.BindingContext[this.moy].Position;
			if (position != -1)
			{
				salesNo = this.moy[position][FrmMain.pszANo].ToString().Trim();
			}
			DateTime date = this.mrk.Value.Date;
			this.mle.Transaction = FrmMain.pTransaction;
			this.mlf.Transaction = FrmMain.pTransaction;
			this.mle.Parameters[bv.axad(42904)].Value = salesNo;
			this.mle.Parameters[bv.axad(49763)].Value = date;
			this.mle.Parameters[bv.axad(351024)].Value = date.AddDays(1);
			try
			{
				this.mre.GLTran.Load(this.mle.ExecuteReader());
			}
			catch
			{
			}
			bool reverse = false;
			if (this.dvGLTran.Count == 0)
			{
				this.mlf.Parameters[bv.axad(42904)].Value = salesNo;
				this.mlf.Parameters[bv.axad(49763)].Value = date;
				this.mlf.Parameters[bv.axad(351024)].Value = date.AddDays(1);
				try
				{
					this.mre.GLTran.Load(this.mlf.ExecuteReader());
					reverse = true;
				}
				catch
				{
				}
			}
			if (this.dvGLTran.Count == 0)
			{
				MessageBox.Show(@"No SubItem Balance !", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			if (!reverse)
			{
				return;
			}
			this.odbcCommand15.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < this.dvGLTran.Count && this.mmb; i++)
			{
				DataRowView row = this.dvGLTran[i];
				try
				{
					double debit = 0.0;
					double credit = 0.0;
					double.TryParse(row[@"mAmt1"].ToString(), out debit);
					double.TryParse(row[@"mAmt"].ToString(), out credit);
					row[@"sPONo"] = row[@"sPONo"].ToString().Trim() + @" [CN]";
					row[@"mAmt1"] = credit;
					row[@"mAmt"] = debit;
					row.EndEdit();
					this.odbcCommand15.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
					this.odbcCommand15.Parameters[@"siItem_ID"].Value = row.Row[@"siItem_ID"];
					this.odbcCommand15.Parameters[bv.axad(49763)].Value = this.mrj.Value.Date;
					this.odbcCommand15.Parameters[@"lLocation_ID"].Value = row.Row[@"lLocation_ID"];
					this.odbcCommand15.Parameters[@"mLocalAmt"].Value = row.Row[@"mLocalAmt"];
					this.odbcCommand15.Parameters[@"siCurrFxRate"].Value = row.Row[@"siCurrFxRate"];
					this.odbcCommand15.Parameters[@"mAmt"].Value = row.Row[@"mAmt"];
					this.odbcCommand15.Parameters[@"mAmt1"].Value = row.Row[@"mAmt1"];
					this.odbcCommand15.Parameters[bv.axad(42904)].Value = row.Row[@"sPONo"];
					this.odbcCommand15.Parameters[@"dBCAmt"].Value = row.Row[@"dBCAmt"];
					this.odbcCommand15.Parameters[@"sParentItemCodeId"].Value = row.Row[@"sParentItemCodeId"];
					this.odbcCommand15.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					this.odbcCommand15.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					this.mxc(ex.Message);
				}
			}
		}
		/// <summary>After the ledger step the cancellation writes a new transaction row flagged as the latest version for
		/// the document (odbcCommand41: employee, flag, date, two numbers), for the header's number, else the
		/// number box's.</summary>
		private void mwr()
		{
			int position = this.BindingContext[this.moy].Position;
			if (position == -1)
			{
				this.mlk.Parameters[bv.axad(42904)].Value = this.mon.Text;
			}
			else
			{
				this.mlk.Parameters[bv.axad(42904)].Value = this.moy[position][FrmMain.pszANo];
			}
			this.mlk.Transaction = FrmMain.pTransaction;
			this.mlk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			this.mlk.Parameters[bv.axad(305216)].Value = true;
			this.mlk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			this.mlk.Parameters[bv.axad(50172)].Value = this.mon.Text;
			try
			{
				if (this.mmb)
				{
					this.mlk.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.mxc(ex.Message);
			}
		}
		/// <summary>The document's header row (kept in mlv) is flagged and stamped by its voucher id (odbcCommand28: flag,
		/// date, id).</summary>
		private void mwx()
		{
			this.mlv = (DataRowView)this.BindingContext[this.moy].Current;
			this.mkx.Transaction = FrmMain.pTransaction;
			this.mkx.Parameters[bv.axad(305216)].Value = true;
			this.mkx.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			this.mkx.Parameters[bv.axad(36886)].Value = this.mlv[bv.axad(36886)];
			try
			{
				if (this.mmb)
				{
					this.mkx.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.mxc(ex.Message);
			}
		}
		/// <summary>Each line of the document is stamped by its voucher id (odbcCommand29: date, id).</summary>
		private void mwy()
		{
			this.mky.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < this.mlu.Count; i++)
			{
				this.mky.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				this.mky.Parameters[bv.axad(36886)].Value = this.mlu[i][bv.axad(36886)];
				try
				{
					if (this.mmb)
					{
						this.mky.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.mxc(ex.Message);
				}
			}
		}
		// The save's steps over the document lines, held by .Stock under word names: the documents' rows
		// (mwz), or for a delivery the quantities spread over the sales lines and their stock (CopyDeliveryQuantities, UpdateLineQuantities),
		// the lines stamped (StampStockLines), the stock taken (TakeStockOut) or, for a return, put back (PutStockBack).
		private void mwz() { this.UpdateInventoryDocs(); }
		private void CopyDeliveryQuantities() { this.ApplyDeliveryQtyToSalesDetail(); }
		private void UpdateLineQuantities() { this.UpdateSalesDetailQty(); }
		private void StampStockLines() { this.StampInventoryDetails(); }
		private void PutStockBack() { this.RestoreStock(); }
		private void TakeStockOut() { this.DeductStock(); }
		/// <summary>At a document's load, after its serial and stock lines: the document's ledger rows are loaded into
		/// mre's GLTran with mle, for the number, the document's day (mrk) and the next day. The connection is the
		/// caller's, as for LoadSerialLines.</summary>
		private void mxe(string salesNo)
		{
			try
			{
				this.mre.GLTran.Clear();
			}
			catch
			{
			}
			this.mle.Parameters[0].Value = salesNo;
			this.mle.Parameters[1].Value = this.mrk.Value.Date;
			this.mle.Parameters[2].Value = this.mrk.Value.Date.AddDays(1);
			try
			{
				this.mre.GLTran.Load(this.mle.ExecuteReader());
			}
			catch
			{
			}
			this.mre.GLTran.AcceptChanges();
		}
		/// <summary>At an invoice's load, after its serial lines: its stock lines (InventoryCS).</summary>
		private void LoadStockLines(string salesNo) { this.LoadInventoryCS(salesNo); }
		/// <summary>A found document with lines is put in the confirm state.</summary>
		private void ConfirmDocument() { this.SetChangedState(); }
		// An invoice whose number is found but has no lines to cancel: the form is cleared (flag, grid, number
		// box, texts, lines, totals, toolbar).
		private void ClearDocument() { this.ResetForm(); }

		// The Refresh buttons of the stock, serial and serial-detail pages load their grid's lines of the shown
		// document again.
		private void btRefreshAc_Click(object sender, EventArgs e) { this.LoadInventoryCS(this.mon.Text); }
		private void btNextSerial_Click(object sender, EventArgs e)
		{
			if (this.mlu.Count > 0)
				this.LoadSerialLines(this.mlu[this.BindingContext[this.mlu].Position][FrmMain.pszANo].ToString());
		}
		private void btRefreshHes_Click(object sender, EventArgs e) { this.LoadInventorySerial(this.mon.Text); }
		// The search button beside the date range loads the list of documents; the button beside the number box
		// looks the number up.
		private void btTaxSearch_Click(object sender, EventArgs e) { this.ButtonEdit1_Click(sender, e); }
		private void btEmp_Click(object sender, EventArgs e) { this.bInvoice_Click(sender, e); }
		private void tabHDetail_Paint(object sender, PaintEventArgs e) { this.mlx.PaintTab(sender, e); }
		// The summary and header boxes' keys and validation: .LoadInvoice's handlers for them (Field_KeyDown, Field_KeyPress, FormatAmountText).
		private void cb_KeyDown(object sender, KeyEventArgs e) { this.Field_KeyDown(sender, e); }
		private void tb_KeyPress(object sender, KeyPressEventArgs e) { this.Field_KeyPress(sender, e); }
		private void tb_Validated(object sender, EventArgs e) { this.FormatAmountText(sender, e); }
		// The designer's handlers: a document picked from the list is loaded, a tab's change sets the toolbar,
		// the detail grid's cells are coloured, a double-clicked line shows its source, and the closing asks to
		// save and sets FrmMain's menu.
		private void gcListII_DoubleClick(object sender, EventArgs e) { this.muh_MouseDown(sender, e); }
		private void tcDetail_Click(object sender, EventArgs e) { this.tabControl1_SelectedIndexChanged(sender, e); }
		private void gvXAcDn_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { this.muh_CustomDrawCell(sender, e); }
		private void riTxtAmt_DoubleClick(object sender, EventArgs e) { this.muh_DoubleClick(sender, e); }
		private void FrmSalesInvoiceCan_Closing(object sender, CancelEventArgs e) { this.form(sender, e); }
		// At the first show the controls take the form's size (the Load sizes only a maximized form and selects
		// the number box).
		private void FrmSalesInvoiceCan_Shown(object sender, EventArgs e) { this.FrmSizeChanged(sender, e); }
		// FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
		private void MDIForm_BackColorChanged(object sender, EventArgs e) { this.cpToolBar(sender, e); }
	}
}
