/*
 * Shows one item's package rows (catalog ID and unit name) in a DevExpress grid and writes changes
 * back through ODBC stored procedures on the shared FrmMain connection. After construction, the
 * caller calls LoadData with an item ID; it fills the lookup lists, loads the rows and sets which
 * buttons are enabled. OK and Save open a transaction held in FrmMain.pTransaction, then run one
 * of two paths: EditPackage inserts every row, and OKPackage applies deletes, inserts and updates
 * by row state. ShowError clears bCommit and rolls back, so the commit and the closing of the form
 * are skipped. Picking a catalog in the combo reloads rows that have the deleted flag set and
 * switches Save to the row-state path.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace LorveNia
{
	//-- This class is to edit the item's package configuration.
	public class FrmInventoryDetail: Form
	{	
		//-- Local variables.
		GeneralPurpose gp = new GeneralPurpose();
		/// <summary>
		/// Set when LoadData finds no rows; OK then inserts every row, and Change_Value stops
		/// tracking edits because OK is already enabled.
		/// </summary>
		bool bIsNewItem;
		/// <summary>
		/// Set once AddPackage loads deleted rows for a picked catalog and never reset; Save then
		/// writes row-state changes under sCatalogID instead of inserting under the typed text.
		/// </summary>
		bool bIsCatalogChanged;
		/// <summary>
		/// Makes StateChanged run only on the first edit.
		/// </summary>
		bool bStateChanged;
		/// <summary>
		/// Set true at the start of each save; ShowError clears it, which stops the remaining
		/// commands, the commit and the close.
		/// </summary>
		bool bCommit;
		/// <summary>
		/// Size taken right after InitializeComponent, before LoadData applies any saved state, and
		/// passed to SaveFormState.
		/// </summary>
		int wid, ht;
		/// <summary>
		/// Stays empty until LoadData gets a non-empty ID; Form_Load and Form_Closing test it.
		/// </summary>
		string sItemID = "";
		/// <summary>
		/// Text of the last combo selection, used by Save and Delete; it is empty if nothing was
		/// picked.
		/// </summary>
		string sCatalogID ="";

		//-- Variables to construct SQL statements to be executed against SQL server.
		OdbcCommand cmdNew = new OdbcCommand();	//-- To read all catalog IDs.
		/// <summary>
		/// Parameters are added once in the constructor, and each call only sets their values.
		/// </summary>
		OdbcCommand cmdInsert = new OdbcCommand();
		OdbcCommand cmdLoad = new OdbcCommand();
		OdbcCommand cmdUpdate = new OdbcCommand();
		OdbcCommand cmdDel = new OdbcCommand();
		OdbcCommand cmdRoll = new OdbcCommand();
		OdbcCommand cmdDelRow = new OdbcCommand();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip tbrClose;
		private System.Windows.Forms.ToolStripButton cmdSave;
		private System.Windows.Forms.ToolStripButton cmdDelete;
		private System.Windows.Forms.ToolStripButton cmdRollback;
		private System.Windows.Forms.ToolStripSeparator tbsDel;
		private System.Windows.Forms.ToolStripSeparator tbsMRU;
		private System.Windows.Forms.ToolStripLabel lblCatalogID;
		private System.Windows.Forms.ToolStripComboBox cboCatalogID;
		private System.Windows.Forms.ToolStripTextBox txtCatalogID;
		private System.Windows.Forms.ToolStripButton cmdOK;
		private System.Windows.Forms.ToolStripButton cmdEdit;
		private DevExpress.XtraGrid.GridControl grdPackage;
		private DevExpress.XtraGrid.Views.Grid.GridView grdPackageView;
		/// <summary>
		/// Grid data source over the typed InventoryDetail table; OKPackage changes its
		/// RowStateFilter to walk rows by state.
		/// </summary>
		private DataView dvPackage;
		private dsInventory dsInventoryDetail;
		private DevExpress.XtraGrid.Columns.GridColumn colPackageID;
		private DevExpress.XtraGrid.Columns.GridColumn colPackageUnitName;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rePackageUnitName;
		private DevExpress.XtraGrid.Columns.GridColumn colDefaultPackage;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit reDefaultPackage;
		/// <summary>
		/// Editor for the catalog column; LoadData fills its items from Invc_ItemCatalog.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit reCatalogID;
		
		#region Constructor
		/// <summary>
		/// Every command shares FrmMain.ConnectionStd, and each caller opens and closes that
		/// connection around its own work.
		/// </summary>
		public FrmInventoryDetail()
		{
			//-- Initialize the screen component.
			InitializeComponent();

			//-- Read the initial size of the screen.
			wid = this.Width;
			// Kept so that Form_Closing can pass the designed size to SaveFormState.
			ht = this.Height;			

			//-- Connect all local variables.
			cmdInsert.Connection = FrmMain.ConnectionStd;
			cmdUpdate.Connection = FrmMain.ConnectionStd;
			cmdDel.Connection = FrmMain.ConnectionStd;
			cmdDelRow.Connection = FrmMain.ConnectionStd;
			cmdRoll.Connection = FrmMain.ConnectionStd;
			cmdNew.Connection = FrmMain.ConnectionStd;
			cmdLoad.Connection = FrmMain.ConnectionStd;

			//-- Initialize the commands.
			cmdLoad.CommandText = "Usp_Invc_Item_Catalog_Load";
			// ODBC binds parameters by position, so the order added here must match the
			// procedure's order. @Deleted starts false, so LoadData reads non-deleted rows;
			// AddPackage overwrites it.
			cmdLoad.Parameters.Add("ItemID", OdbcType.VarChar);
			cmdLoad.Parameters.Add("@Deleted", OdbcType.Bit).Value = false;

			cmdRoll.CommandText = "Usp_Invc_Item_Catalog_Rollback";
			// Fixed to true; LoadData reads the ItemID column of its result into the combo.
			cmdRoll.Parameters.Add("@Deleted", OdbcType.Bit).Value = true;

			cmdDel.CommandText = "Usp_Invc_Item_Catalog_Del";
			cmdDel.Parameters.Add("ItemID", OdbcType.VarChar);
			cmdDel.Parameters.Add("@Deleted", OdbcType.Bit);

			cmdDelRow.CommandText = "Usp_Invc_Item_Catalog_DelRow";
			cmdDelRow.Parameters.Add("RowID", OdbcType.Int);

			cmdInsert.CommandText = "Usp_Invc_Item_Catalog_Insert";
			cmdInsert.Parameters.Add("ItemID", OdbcType.VarChar);
			cmdInsert.Parameters.Add("CatalogID", OdbcType.VarChar);
			cmdInsert.Parameters.Add("PackageUnitName", OdbcType.VarChar);
			cmdInsert.Parameters.Add("@Deleted", OdbcType.Bit);
			cmdInsert.Parameters.Add("@UpdateID", OdbcType.NVarChar,10);
			cmdInsert.Parameters.Add("@UpdateDate", OdbcType.DateTime);

			cmdUpdate.CommandText = "Usp_Invc_Item_Catalog_Update";
			cmdUpdate.Parameters.Add("CatalogID", OdbcType.VarChar);
			cmdUpdate.Parameters.Add("PackageUnitName", OdbcType.VarChar);
			cmdUpdate.Parameters.Add("@UpdateID", OdbcType.NVarChar,10);
			cmdUpdate.Parameters.Add("@UpdateDate", OdbcType.DateTime);
			// RowID goes last because it is bound by position after the changed values.
			cmdUpdate.Parameters.Add("RowID", OdbcType.Int);

			//-- Save the screen state when the form is closing.
			this.Closing += new System.ComponentModel.CancelEventHandler(Form_Closing);
		}	
		#endregion
		#region Form Handler
		//-- On screen loading, set all necessary initial value.
		private void Form_Load(object sender, System.EventArgs e)
		{
			// Without an item ID from LoadData, no state is saved and the form is disposed.
			if(string.IsNullOrEmpty(sItemID))
				Form_Closing(this, new System.ComponentModel.CancelEventArgs());
			
			// Captions are looked up by code through FrmMain.GetWord.
			this.Text = FrmMain.GetWord("719931");
			colPackageID.Caption = FrmMain.GetWord("EW0036");
			colPackageUnitName.Caption = FrmMain.GetWord("720661");
			colDefaultPackage.Caption = FrmMain.GetWord("33173");
		}

		//-- Load all package configuration for this item.
		//-- This function is for the external usage.
		public void LoadData(string _ItemID)
		{
			// An empty ID returns with nothing loaded and leaves sItemID empty.
			if(string.IsNullOrEmpty(_ItemID))
				return;
			
			//-- Read the saved state of the screen.
			try
			{
				// A failure to restore the saved layout is ignored.
				gp.GetFormState(this);
			}
			catch{}			
			FrmMain.SetGridViewFont(grdPackageView);

			//-- Get all packages for this item.
			sItemID = _ItemID;
			// Stored before any query so that Form_Closing can save state even if loading fails.
			cmdLoad.Parameters["ItemID"].Value = _ItemID; 

			//-- Open connection.
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)	FrmMain.ConnectionStd.Open();
			
			//-- Load the catalog ID for RepositoryItemMRUEdit.
			cmdNew.CommandText = "Select CatalogID from Invc_ItemCatalog";
			// Adds every catalog ID in the table as a choice for the grid's catalog column.
			OdbcDataReader odr = cmdNew.ExecuteReader();
			while(odr.Read())
				reCatalogID.Items.Add(odr[0]);
			odr.Close();
			
			//-- Load the package of this item.
			try{dvPackage.Table.Load(cmdLoad.ExecuteReader());}
			catch{}			
			
			//-- Fill the item IDs to ComboBox cboCatalogID.
			try
			{
				// cmdRoll carries @Deleted = true; the ItemID column of each result row becomes a
				// combo entry.
				odr = cmdRoll.ExecuteReader();
				while(odr.Read())
					cboCatalogID.Items.Add(odr["ItemID"].ToString());
				odr.Close();
			}
			catch{}

			//-- Set cboCatalogID to has no value.
			cboCatalogID.SelectedIndex = -1;

			//-- Close connection.
			FrmMain.ConnectionStd.Close();

			//-- Set the command button.
			if(dvPackage.Count>0)
			{
				// Existing rows: OK stays off until the first edit calls StateChanged.
				cmdEdit.Enabled = true;
				cmdOK.Enabled = false;
			}
			else
			{	
				// No rows: the item is treated as new, so OK is usable at once and will insert
				// every grid row.
				bIsNewItem = true;
				cmdEdit.Enabled = false;
				cmdOK.Enabled = true;
			}
		}
		#endregion

		#region Function to add/modify/delete packages
		//-- This function is to load the packages of the given catalog ID.
		private void AddPackage(string _ItemID,bool _Deleted)
		{
			// Both values are overwritten, so later loads keep the flag passed here.
			cmdLoad.Parameters["ItemID"].Value = _ItemID; 
			cmdLoad.Parameters["@Deleted"].Value = _Deleted; 

			//-- Open connection.
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			//-- Reload the packages from database.
			try
			{
				// Clearing first makes the result replace the grid rows instead of appending; the
				// loaded rows are Unchanged, so only later edits show up in OKPackage.
				dvPackage.Table.Clear();
				dvPackage.Table.Load(cmdLoad.ExecuteReader());
			}
			catch{}

			//-- Close connection.
			FrmMain.ConnectionStd.Close();

			//-- Set the command button.
			if (dvPackage.Count>0)
			{	
				// A non-deleted load behaves like LoadData's existing-item case.
				if (!_Deleted)
				{
					cmdEdit.Enabled = true;
					cmdOK.Enabled = false;
				}
				else
				{
					// Deleted rows were found: OK and Delete become usable, and the flag routes
					// Save through OKPackage.
					cmdOK.Enabled = true;
					cmdEdit.Enabled = false;
					bIsCatalogChanged = true;
					cmdDelete.Enabled = true;
				}
			}
			else
			{
				// Nothing found, so neither Delete nor OK is offered.
				cmdDelete.Enabled = false;
				cmdOK.Enabled = false;
			}
		}

		//-- This function is use to delete/insert/update the changed packages
		//-- within the current transaction.
		private void OKPackage(string _ItemID, bool _add)
		{
			//-- Pass all removed package for deleting.
			dvPackage.RowStateFilter = DataViewRowState.Deleted;
			// Rows are handled in the order deleted, added, then modified. Example: with one
			// removed row, one new row and one edited row, this runs one DelRow, one Insert and
			// one Update. A command only needs the transaction when it will run; with zero rows
			// the loop is skipped.
			if(dvPackage.Count>0) cmdDelRow.Transaction = FrmMain.pTransaction;

			int i;
			for(i=0;i<dvPackage.Count;i++)
			{
				// Under the Deleted filter, the view exposes the original row version, so RowID is
				// still readable.
				cmdDelRow.Parameters["RowID"].Value = dvPackage[i]["RowID"];

				try
				{
					// After an error, bCommit is false; the loop keeps going but sends nothing
					// more.
					if(bCommit) cmdDelRow.ExecuteNonQuery();
				}
				catch(Exception err)
				{
					ShowError(err.Message);
				}
			}

			//-- Pass all package for adding.
			dvPackage.RowStateFilter = DataViewRowState.Added;
			// New rows are inserted under the given ID, with @Deleted taken from the caller.
			if(dvPackage.Count>0) cmdInsert.Transaction = FrmMain.pTransaction;

			for(i=0;i<dvPackage.Count;i++)
			{
				cmdInsert.Parameters["ItemID"].Value = _ItemID;
				cmdInsert.Parameters["CatalogID"].Value = dvPackage[i]["CatalogID"] ;
				cmdInsert.Parameters["PackageUnitName"].Value = dvPackage[i]["PackageUnitName"] ;
				cmdInsert.Parameters["@Deleted"].Value = _add;
				cmdInsert.Parameters["@UpdateID"].Value = FrmMain.psEmployee_id;
				cmdInsert.Parameters["@UpdateDate"].Value = FrmMain.pdTimeStamp;

				try
				{
					if(bCommit) cmdInsert.ExecuteNonQuery();
				}
				catch(Exception err)
				{
					ShowError(err.Message);
				}					
			}

			//-- Pass all modified package for updating.
			dvPackage.RowStateFilter = DataViewRowState.ModifiedCurrent;
			// Edited rows are updated in place by their RowID.
			if(dvPackage.Count>0) cmdUpdate.Transaction = FrmMain.pTransaction;

			for(i=0;i<dvPackage.Count;i++)
			{
				cmdUpdate.Parameters["CatalogID"].Value = dvPackage[i]["CatalogID"] ;
				cmdUpdate.Parameters["PackageUnitName"].Value = dvPackage[i]["PackageUnitName"] ;
				cmdUpdate.Parameters["@UpdateID"].Value = FrmMain.psEmployee_id;
				cmdUpdate.Parameters["@UpdateDate"].Value = FrmMain.pdTimeStamp;
				cmdUpdate.Parameters["RowID"].Value = dvPackage[i]["RowID"];

				try
				{
					if(bCommit) cmdUpdate.ExecuteNonQuery();
				}
				catch(Exception err)
				{
					ShowError(err.Message);
				}
			}

			//-- Pass all package for editting.
			dvPackage.RowStateFilter = DataViewRowState.CurrentRows;
		}

		//--  This function is use to insert all packages under the given item ID
		//--  within the current transaction.
		private void EditPackage(string _ItemID, bool _edit)
		{
			// Inserts every visible row whatever its state; the filter is CurrentRows here, so
			// removed rows are left out. Example: two rows typed into an empty grid give two
			// inserts.
			if(dvPackage.Count>0) cmdInsert.Transaction = FrmMain.pTransaction;
			for(int i=0;i<dvPackage.Count;i++)
			{
				cmdInsert.Parameters["ItemID"].Value = _ItemID;
				cmdInsert.Parameters["CatalogID"].Value = dvPackage[i]["CatalogID"] ;
				cmdInsert.Parameters["PackageUnitName"].Value = dvPackage[i]["PackageUnitName"] ;
				cmdInsert.Parameters["@Deleted"].Value = _edit;
				cmdInsert.Parameters["@UpdateID"].Value = FrmMain.psEmployee_id;
				cmdInsert.Parameters["@UpdateDate"].Value = FrmMain.pdTimeStamp;

				try
				{
					if(bCommit) cmdInsert.ExecuteNonQuery();
				}
				catch(Exception err)
				{
					ShowError(err.Message);
				}
			}
		}

		//-- This function is use to set the deleted flag of an item and close the form.
		private void DeletePackage(string _ItemID,bool _delete)
		{
			//-- Open connection.
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// Runs outside any transaction, and errors are ignored before the form closes.
			cmdDel.Parameters["ItemID"].Value = _ItemID;
			cmdDel.Parameters["@Deleted"].Value = _delete;

			try
			{
				cmdDel.ExecuteNonQuery();
			}
			catch{}

			//-- Close connection.
			FrmMain.ConnectionStd.Close();

			Form_Closing(this, new System.ComponentModel.CancelEventArgs());
		}		
		#endregion
		#region Event Procedure
		//-- Call the StateChanged() function when the value is changed by the user.	
		private void Change_Value(object sender, System.EventArgs e)
		{
			// New items skip tracking because OK is already enabled.
			if(bIsNewItem)
				return;

			if(!bStateChanged)
				StateChanged();
		}
		
		//-- This form is closing, save the state in case this form need to open next time.
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Layout is saved only when LoadData set an ID; Dispose then closes the form.
			if(!string.IsNullOrEmpty(sItemID))
				gp.SaveFormState(this, wid, ht);
			this.Dispose();
		}

		//-- Save the packages of this item.
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Moving focus off the grid, then CloseEditor and UpdateCurrentRow, pushes a pending
			// cell edit into its row so it gets a row state before OKPackage filters.
			txtCatalogID.Focus();

			//-- Commit all edit in stactGrid.
			grdPackageView.CloseEditor();
			grdPackageView.UpdateCurrentRow();
			// A single timestamp is shared by every row written in this save.
			FrmMain.pdTimeStamp = gp.GetTimeStamp();

			//-- Open connection.
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			//-- Create transaction for the following transaction.
			bCommit = true;
			// Kept on FrmMain so that OKPackage, EditPackage and ShowError all use the same
			// transaction.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			
			//-- To execute the SQL commands.
			if(bIsNewItem)
				EditPackage(sItemID,false);
			else
				OKPackage(sItemID,false);

			//-- Commit transaction.
			if(bCommit)
			{ 
				// On any earlier error, ShowError has already rolled back and the form stays open
				// with its edits.
				try{FrmMain.pTransaction.Commit();}
				catch(Exception err)
				{
					ShowError(err.Message);
				}
			}

			//-- Close connection.
			FrmMain.ConnectionStd.Close();
			
			//-- Close the screen.
			if(bCommit)	Form_Closing(this, new System.ComponentModel.CancelEventArgs());
		}

		//-- Save the packages under a catalog ID.
		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			txtCatalogID.Focus();

			//-- To check this is it valid data.
			if(!bIsCatalogChanged && string.IsNullOrEmpty(txtCatalogID.Text))
			{
				txtCatalogID.Focus();		
				gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return;
			}

			//-- Commit all edit in stactGrid.
			grdPackageView.CloseEditor();
			grdPackageView.UpdateCurrentRow();
			FrmMain.pdTimeStamp = gp.GetTimeStamp();

			//-- Open connection.
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			//-- Create transaction for the following transaction.
			bCommit = true;
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			
			//-- To execute the SQL commands.
			if(bIsCatalogChanged)
				OKPackage(sCatalogID,true);
			else
				EditPackage(txtCatalogID.Text,true);

			//-- Commit transaction.
			if(bCommit)
			{ 
				try{FrmMain.pTransaction.Commit();}
				catch(Exception err)
				{
					ShowError(err.Message);
				}
			}

			//-- Close connection.
			FrmMain.ConnectionStd.Close();
			
			//-- Close the screen.
			if(bCommit)	Form_Closing(this, new System.ComponentModel.CancelEventArgs());
		}

		//-- Clear the deleted flag of this item.
		private void cmdEdit_Click(object sender, System.EventArgs e)
		{
			// Clears the deleted flag for this item through cmdDel.
			DeletePackage(sItemID,false);

			//-- Close the form.
			Form_Closing(this, new System.ComponentModel.CancelEventArgs());
		}

		//-- Delete the selected catalog ID.
		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			// Uses the picked catalog; the button is enabled only after AddPackage has found
			// deleted rows for it.
			DeletePackage(sCatalogID, true);

			//-- Close the form.
			Form_Closing(this, new System.ComponentModel.CancelEventArgs());
		}

		//-- Close the form.
		private void cmdRollback_Click(object sender, System.EventArgs e)
		{
			Form_Closing(this, new System.ComponentModel.CancelEventArgs());
		}

		//-- Select the catalog ID.
		private void cboCatalogID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = cboCatalogID.SelectedIndex;

			// The index is -1 when LoadData clears the selection, so no reload happens then.
			if(index!=-1)
			{
				sCatalogID = cboCatalogID.Text;
				AddPackage(sCatalogID, true);
			}
		}

		//-- Error handler function.
		private void ShowError(string _msg)
		{
			// Clearing the flag makes the save loops send nothing more and skips the commit and
			// the close; a failed rollback is ignored.
			bCommit = false;

			//-- Rollback transaction.
			try{FrmMain.pTransaction.Rollback();}
			catch{}

			MessageBox.Show(_msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}

		//-- Current state has been changed.
		private void StateChanged()
		{
			// Enables OK once; Change_Value and the row delete skip this call afterwards.
			bStateChanged = true;
			cmdOK.Enabled = true;
		}

		//-- Delete the focused row.
		private void reDefaultPackage_Click(object sender, System.EventArgs e)
		{
			// Clicking the check editor deletes the focused row rather than toggling a value. An
			// existing row becomes Deleted and is later sent to DelRow, while a row added in this
			// session is removed outright.
			int index = grdPackageView.FocusedRowHandle;
			grdPackageView.DeleteRow(index);

			if(bIsNewItem)
				return;

			if(!bStateChanged)
				StateChanged();
		}

		#endregion
		#region Designer Code
		//-- For Microsoft Component. Clean the resources being used.
		protected override void Dispose(bool disposing)
		{
			// Any exception thrown during disposal is swallowed.
			try
			{
				if(disposing)
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch{}
		}
		
		//-- For Microsoft Component. This method is required for Designer support
		//-- It is to initialize all component in this form.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryDetail));
			this.tbrClose = new System.Windows.Forms.ToolStrip();
			this.cmdOK = new System.Windows.Forms.ToolStripButton();
			this.cmdEdit = new System.Windows.Forms.ToolStripButton();
			this.tbsMRU = new System.Windows.Forms.ToolStripSeparator();
			this.lblCatalogID = new System.Windows.Forms.ToolStripLabel();
			this.cboCatalogID = new System.Windows.Forms.ToolStripComboBox();
			this.txtCatalogID = new System.Windows.Forms.ToolStripTextBox();
			this.cmdSave = new System.Windows.Forms.ToolStripButton();
			this.cmdDelete = new System.Windows.Forms.ToolStripButton();
			this.tbsDel = new System.Windows.Forms.ToolStripSeparator();
			this.cmdRollback = new System.Windows.Forms.ToolStripButton();
			this.grdPackage = new DevExpress.XtraGrid.GridControl();
			this.dvPackage = new System.Data.DataView();
			this.dsInventoryDetail = new dsInventory();
			this.grdPackageView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPackageID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.reCatalogID = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
			this.colPackageUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rePackageUnitName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDefaultPackage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.reDefaultPackage = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tbrClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdPackage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPackage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsInventoryDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPackageView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reCatalogID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rePackageUnitName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reDefaultPackage)).BeginInit();
			this.SuspendLayout();
			// 
			// tbrClose
			// 
			this.tbrClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdOK,
            this.cmdEdit,
            this.tbsMRU,
            this.lblCatalogID,
            this.cboCatalogID,
            this.txtCatalogID,
            this.cmdSave,
            this.cmdDelete,
            this.tbsDel,
            this.cmdRollback});
			this.tbrClose.Location = new System.Drawing.Point(0, 0);
			this.tbrClose.Name = "tbrClose";
			this.tbrClose.Size = new System.Drawing.Size(627, 28);
			this.tbrClose.TabIndex = 0;
			this.tbrClose.Text = "tbrClose";
			// 
			// cmdOK
			// 
			this.cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("cmdOK.Image")));
			this.cmdOK.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(60, 25);
			this.cmdOK.Text = "EW0002";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdEdit
			// 
			this.cmdEdit.Image = ((System.Drawing.Image)(resources.GetObject("cmdEdit.Image")));
			this.cmdEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(73, 25);
			this.cmdEdit.Text = "BT0025";
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// tbsMRU
			// 
			this.tbsMRU.Name = "tbsMRU";
			this.tbsMRU.Size = new System.Drawing.Size(6, 28);
			// 
			// lblCatalogID
			// 
			this.lblCatalogID.BackColor = System.Drawing.SystemColors.Control;
			this.lblCatalogID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblCatalogID.BackgroundImage")));
			this.lblCatalogID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.lblCatalogID.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblCatalogID.Name = "lblCatalogID";
			this.lblCatalogID.Size = new System.Drawing.Size(96, 25);
			this.lblCatalogID.Text = "EW0037";
			// 
			// cboCatalogID
			// 
			this.cboCatalogID.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cboCatalogID.Name = "cboCatalogID";
			this.cboCatalogID.Size = new System.Drawing.Size(121, 28);
			this.cboCatalogID.ToolTipText = "EW0037";
			this.cboCatalogID.SelectedIndexChanged += new System.EventHandler(this.cboCatalogID_SelectedIndexChanged);
			// 
			// txtCatalogID
			// 
			this.txtCatalogID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCatalogID.Name = "txtCatalogID";
			this.txtCatalogID.Size = new System.Drawing.Size(100, 28);
			this.txtCatalogID.ToolTipText = "EW0037";
			// 
			// cmdSave
			// 
			this.cmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave.Image")));
			this.cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(23, 25);
			this.cmdSave.Text = "cmdSave";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdDelete
			// 
			this.cmdDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdDelete.Enabled = false;
			this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
			this.cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(23, 25);
			this.cmdDelete.Text = "cmdDelete";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// tbsDel
			// 
			this.tbsDel.Name = "tbsDel";
			this.tbsDel.Size = new System.Drawing.Size(6, 28);
			// 
			// cmdRollback
			// 
			this.cmdRollback.Image = ((System.Drawing.Image)(resources.GetObject("cmdRollback.Image")));
			this.cmdRollback.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdRollback.Name = "cmdRollback";
			this.cmdRollback.Size = new System.Drawing.Size(65, 25);
			this.cmdRollback.Text = "BT0007";
			this.cmdRollback.Click += new System.EventHandler(this.cmdRollback_Click);
			// 
			// grdPackage
			// 
			this.grdPackage.DataSource = this.dvPackage;
			this.grdPackage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdPackage.Location = new System.Drawing.Point(0, 28);
			this.grdPackage.MainView = this.grdPackageView;
			this.grdPackage.Name = "grdPackage";
			this.grdPackage.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rePackageUnitName,
            this.reDefaultPackage,
            this.reCatalogID});
			this.grdPackage.Size = new System.Drawing.Size(627, 393);
			this.grdPackage.TabIndex = 1;
			this.grdPackage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdPackageView});
			// 
			// dvPackage
			// 
			this.dvPackage.Table = this.dsInventoryDetail.InventoryDetail;
			// 
			// dsInventoryDetail
			// 
			this.dsInventoryDetail.DataSetName = "dsInventory";
			this.dsInventoryDetail.Locale = new System.Globalization.CultureInfo("zh-TW");
			this.dsInventoryDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// grdPackageView
			// 
			this.grdPackageView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPackageID,
            this.colPackageUnitName,
            this.colDefaultPackage});
			this.grdPackageView.GridControl = this.grdPackage;
			this.grdPackageView.Name = "grdPackageView";
			this.grdPackageView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.grdPackageView.OptionsView.ShowGroupPanel = false;
			// 
			// colPackageID
			// 
			this.colPackageID.Caption = "colPackageID";
			this.colPackageID.ColumnEdit = this.reCatalogID;
			this.colPackageID.FieldName = "CatalogID";
			this.colPackageID.Name = "colPackageID";
			this.colPackageID.Visible = true;
			this.colPackageID.VisibleIndex = 0;
			this.colPackageID.Width = 291;
			// 
			// reCatalogID
			// 
			this.reCatalogID.AutoHeight = false;
			this.reCatalogID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.reCatalogID.Name = "reCatalogID";
			this.reCatalogID.PopupSizeable = true;
			this.reCatalogID.Sorted = true;
			this.reCatalogID.EditValueChanged += new System.EventHandler(this.Change_Value);
			// 
			// colPackageUnitName
			// 
			this.colPackageUnitName.Caption = "colPackageUnitName";
			this.colPackageUnitName.ColumnEdit = this.rePackageUnitName;
			this.colPackageUnitName.FieldName = "PackageUnitName";
			this.colPackageUnitName.Name = "colPackageUnitName";
			this.colPackageUnitName.Visible = true;
			this.colPackageUnitName.VisibleIndex = 1;
			this.colPackageUnitName.Width = 315;
			// 
			// rePackageUnitName
			// 
			this.rePackageUnitName.AutoHeight = false;
			this.rePackageUnitName.Name = "rePackageUnitName";
			this.rePackageUnitName.EditValueChanged += new System.EventHandler(this.Change_Value);
			// 
			// colDefaultPackage
			// 
			this.colDefaultPackage.Caption = "colDefaultPackage";
			this.colDefaultPackage.ColumnEdit = this.reDefaultPackage;
			this.colDefaultPackage.Name = "colDefaultPackage";
			this.colDefaultPackage.OptionsColumn.TabStop = false;
			this.colDefaultPackage.Visible = true;
			this.colDefaultPackage.VisibleIndex = 2;
			// 
			// reDefaultPackage
			// 
			this.reDefaultPackage.AutoHeight = false;
			this.reDefaultPackage.Name = "reDefaultPackage";
			this.reDefaultPackage.Click += new System.EventHandler(this.reDefaultPackage_Click);
			// 
			// FrmInventoryDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(627, 421);
			this.Controls.Add(this.grdPackage);
			this.Controls.Add(this.tbrClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmInventoryDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MW0060";
			this.Load += new System.EventHandler(this.Form_Load);
			this.tbrClose.ResumeLayout(false);
			this.tbrClose.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdPackage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPackage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsInventoryDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPackageView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reCatalogID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rePackageUnitName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reDefaultPackage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
