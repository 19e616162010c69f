/*
 * Partial form logic that records, deletes, cancels and reloads purchase entries keyed by a table
 * number. Database work goes through FrmMain.ConnectionStd and, for writes, the shared
 * FrmMain.pTransaction. DeleteRecord opens that transaction itself, while
 * SaveInventoryTransactions expects a caller to have opened it already. Most methods read or reset
 * the same form flags (isAdding, isEditing, trackChanges, handleEvents, isIdle, saveSucceeded and
 * the *Changed flags), and later steps check saveSucceeded before they run. Grid layouts are kept
 * in registry keys and in in-memory stream snapshots, and tab changes pick the toolbar state and
 * the record count shown in the status bar.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using AxShockwaveFlashObjects;
using System.Text.RegularExpressions;


namespace LorveNia {
public partial class FrmPurchaseRTCS: MDIForm {
   /// <summary>
   /// Writes one row through cmdInsertInventory for each dvPurchaseDetail row whose value in the
   /// bv.axad(16602) column is nonzero. The command is bound to FrmMain.pTransaction, so the caller
   /// must open that transaction first and commit or discard it afterwards. The parameter set
   /// through bv.axad(57592) is chosen per row as shown below. Every other parameter is copied
   /// straight from the row or from the method arguments.
   /// </summary>
   private void SaveInventoryTransactions(string transType,string tableNumber,string voucherNo,string reference){
      double qty=0;
        bool useBaseUnit=false;
        for(int l=0;l<dvPurchaseDetail.Count ;l++){
            cmdInsertInventory.Transaction=FrmMain.pTransaction;
            try {
               // A direct (double) unboxing only succeeds when the cell holds a double. DBNull, an
               // int or a decimal throws, so qty falls to 0 and the row is skipped.
               qty=(double)dvPurchaseDetail[l][bv.axad(16602)];
            }catch {
               qty=0;
            }
            if(qty != 0){
               // Rows whose bv.axad(33108) cell matches either of two values look the item up in
               // dvItem. When the row's bv.axad(18387) value equals the item's, the bv.axad(16602)
               // cell is used, otherwise the bv.axad(16636) cell. An item that isn't found falls
               // back to bv.axad(16602).
               if(dvPurchaseDetail[l][bv.axad(33108)].ToString()==bv.axad(64356) || dvPurchaseDetail[l][bv.axad(33108)].ToString()==bv.axad(33145)){
                 int i=dvItem.Find(dvPurchaseDetail[l][bv.axad(4542)].ToString());
                 if(i!=-1){
                   if(dvPurchaseDetail[l][bv.axad(18387)].ToString().Trim()==dvItem[i][bv.axad(18387)].ToString().Trim())
                    cmdInsertInventory.Parameters[bv.axad(57592)].Value=dvPurchaseDetail[l][bv.axad(16602)];
                   else
                    cmdInsertInventory.Parameters[bv.axad(57592)].Value=dvPurchaseDetail[l][bv.axad(16636)];
                 }else
                   cmdInsertInventory.Parameters[bv.axad(57592)].Value=dvPurchaseDetail[l][bv.axad(16602)];
               }else{
                 // For all other rows the flag in bv.axad(53722) decides the value, and an
                 // unreadable flag counts as false. When it is true, qty is multiplied by
                 // FrmMain.GetBaseUnit for the item and the trimmed bv.axad(18387) value; for
                 // example qty 3 with a result of 12 writes 36.
                 try{
                 useBaseUnit=(bool)dvPurchaseDetail[l][bv.axad(53722)];
                 }catch{
                 useBaseUnit=false;
                 }
                 if(useBaseUnit)
                     cmdInsertInventory.Parameters[bv.axad(57592)].Value=(qty *
                      FrmMain.GetBaseUnit(dvPurchaseDetail[l][bv.axad(4542)].ToString(),dvPurchaseDetail[l][bv.axad(18387)].ToString().Trim()));
                 else
                     cmdInsertInventory.Parameters[bv.axad(57592)].Value=dvPurchaseDetail[l][bv.axad(16602)];
               }

               cmdInsertInventory.Parameters[bv.axad(36834)].Value=FrmMain.psEmployee_id;
               cmdInsertInventory.Parameters[bv.axad(18336)].Value=dvPurchaseDetail[l][bv.axad(18336)];
               cmdInsertInventory.Parameters[bv.axad(33032)].Value=dvPurchaseDetail[l][bv.axad(33032)];
               cmdInsertInventory.Parameters[bv.axad(4525)].Value=dvPurchaseDetail[l][bv.axad(4525)];

               cmdInsertInventory.Parameters[bv.axad(16512)].Value=dvPurchaseDetail[l][bv.axad(16512)];
               cmdInsertInventory.Parameters[bv.axad(16555)].Value=dvPurchaseDetail[l][bv.axad(16555)];
               cmdInsertInventory.Parameters[bv.axad(19815)].Value=dvPurchaseDetail[l][bv.axad(19815)];
               cmdInsertInventory.Parameters[bv.axad(4542)].Value=dvPurchaseDetail[l][bv.axad(4542)];
               cmdInsertInventory.Parameters[bv.axad(53514)].Value=dvPurchaseDetail[l][bv.axad(53514)];
               cmdInsertInventory.Parameters[bv.axad(18279)].Value=dvPurchaseDetail[l][bv.axad(18279)];
               cmdInsertInventory.Parameters[bv.axad(98009)].Value=dtpPurchaseDate.Value.Date;
               cmdInsertInventory.Parameters[bv.axad(40268)].Value=tableNumber;
               cmdInsertInventory.Parameters[bv.axad(36219)].Value=true;

               cmdInsertInventory.Parameters[bv.axad(16602)].Value=dvPurchaseDetail[l][bv.axad(16602)];
               cmdInsertInventory.Parameters[bv.axad(16636)].Value=dvPurchaseDetail[l][bv.axad(16636)];
               cmdInsertInventory.Parameters[bv.axad(93552)].Value=voucherNo;
               cmdInsertInventory.Parameters[bv.axad(17250)].Value=dvPurchaseDetail[l][bv.axad(17250)];
               cmdInsertInventory.Parameters[bv.axad(17172)].Value=dvPurchaseDetail[l][bv.axad(17172)];
               cmdInsertInventory.Parameters[bv.axad(49854)].Value=transType;
               cmdInsertInventory.Parameters[bv.axad(18387)].Value=dvPurchaseDetail[l][bv.axad(18387)];
               cmdInsertInventory.Parameters[bv.axad(53722)].Value=dvPurchaseDetail[l][bv.axad(53722)];
               cmdInsertInventory.Parameters[bv.axad(18361)].Value=dvPurchaseDetail[l][bv.axad(18361)];
               cmdInsertInventory.Parameters[bv.axad(33108)].Value=dvPurchaseDetail[l][bv.axad(33108)];
               cmdInsertInventory.Parameters[bv.axad(18393)].Value=dvPurchaseDetail[l][bv.axad(18393)];

               cmdInsertInventory.Parameters[bv.axad(50447)].Value=0;
               cmdInsertInventory.Parameters[bv.axad(53507)].Value=dvPurchaseDetail[l][bv.axad(53507)];

               cmdInsertInventory.Parameters[bv.axad(17936)].Value=dvPurchaseDetail[l][bv.axad(17936)];
               cmdInsertInventory.Parameters[bv.axad(53712)].Value=dvPurchaseDetail[l][bv.axad(53712)];
               cmdInsertInventory.Parameters[bv.axad(99872)].Value=reference;
               cmdInsertInventory.Parameters[bv.axad(36750)].Value=FrmMain.pdTimeStamp;

               // The insert runs only while saveSucceeded is true. An exception is passed to
               // MessageStore and the loop carries on with the next row.
               try{
               if(saveSucceeded)
                 cmdInsertInventory.ExecuteNonQuery();
               }catch (Exception ex){
                 MessageStore(ex.Message);
               }
            }
        }
   }
   /// <summary>
   /// Has two modes. When the table-number combo lacks focus and detail rows exist, only the
   /// current detail row is removed in memory. Otherwise the current purchase record and its
   /// details are deleted from the database.
   /// </summary>
   private void DeleteRecord(){
     if(!cboTableNumber.Focused & dvPurchaseDetail.Count > 0){
       // AddReconClearRow runs before the removal only outside add/edit mode, and it runs again
       // after the removal in every case.
       if(!(isAdding | isEditing))
            AddReconClearRow();
        gvPurchaseDetail.Focus();
        gvPurchaseDetail.SelectRow(gvPurchaseDetail.FocusedRowHandle);
        this.BindingContext[dvPurchaseDetail].RemoveAt(this.BindingContext[dvPurchaseDetail].Position);
        AddReconClearRow();
        trackChanges=true;
        handleEvents=true;
        CalcAmount();
        // After a removal that leaves rows, the first row is selected and any open cell editor is
        // closed.
        if(!(this.BindingContext[dvPurchaseDetail].Count <= 0)){
			gvPurchaseDetail.SelectRow(0);
			gvPurchaseDetail.CloseEditor();
		}
		return;
     }
       
		int ppp = this.BindingContext[dvPurchase].Position;
		
		// A position of -1 means no current purchase record, so nothing is deleted.
		if(ppp==-1) return;
		
		isIdle=false;
		if(FrmMain.ConnectionStd.State==  ConnectionState.Closed)
			FrmMain.ConnectionStd.Open();
		// Both delete commands are enlisted in the same ReadCommitted transaction, so they commit
		// together.
		FrmMain.pTransaction=FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
		cmdDeleteDetail.Transaction=FrmMain.pTransaction;
		cmdDeletePurchase.Transaction=FrmMain.pTransaction;
		
		// Details are matched by the header's bv.axad(40268) value and the header by its
		// bv.axad(36886) value. The details are deleted first.
		cmdDeleteDetail.Parameters[bv.axad(42916)].Value=dvPurchase[ppp].Row[bv.axad(40268)];
		cmdDeletePurchase.Parameters[bv.axad(36886)].Value=dvPurchase[ppp].Row[bv.axad(36886)];
			
		saveSucceeded=true;

        try{
         cmdDeleteDetail.ExecuteNonQuery();
        }catch (Exception e){
         MessageStore(e.Message);
        }
        try{
         if(saveSucceeded){
          cmdDeletePurchase.ExecuteNonQuery();
          // The row leaves dvPurchase only after its database delete has run without throwing.
          this.BindingContext[dvPurchase].RemoveAt(ppp);
         }
        }catch (Exception e){
         MessageStore(e.Message);
        }
        // Commit happens only while saveSucceeded is true. The connection is closed in either
        // case.
        if(saveSucceeded){
           try{
           FrmMain.pTransaction.Commit();
           }catch (Exception e){
            MessageStore(e.Message);
           }
        }
        FrmMain.ConnectionStd.Close();
        
		if(saveSucceeded){
		  	// The grid is detached while detail data is cleared or reloaded, then reattached
		  	// below. If no purchase records remain, the view is disabled and the totals are
		  	// zeroed; otherwise the details for the combo's table number are reloaded.
		  	gridPurchaseDetail.DataSource=null;
            cboTableNumber.Select();
			if(dvPurchase.Count==0){
			  try{
			  dvPurchaseDetail.Table.Clear();
			  }catch{
			  }
			  ViewIsEnable(false);
			  ClearTotals();
			}else{
				LoadPurchaseDetail(cboTableNumber.Text);
				SelectDept();
			}
			gridPurchaseDetail.DataSource=dvPurchaseDetail;

			isAdding=false;
			isEditing=false;
			trackChanges=false;
			handleEvents=true;
			headerChanged=false;detailChanged=false;serialChanged=false;costChanged=false;
			isIdle=true;
			ChangeRefreshText(toolbarState);
		}
   }
   /// <summary>
   /// Removes the focused serial row with trackChanges off, so the removal is not counted as a user
   /// edit, then selects the first remaining row if any.
   /// </summary>
   private void DeleteSerialRow(){
		this.trackChanges=false;
        gvSerial.Focus();
        gvSerial.SelectRow(gvSerial.FocusedRowHandle);
        this.BindingContext[dvSerial].RemoveAt(this.BindingContext[dvSerial].Position);
        gvSerial.Focus();
		if (dvSerial.Count >0)
        	gvSerial.SelectRow(0);
        if(!(isAdding || isEditing))
			AddReconClearRow();
	    trackChanges=true;
	    handleEvents=true;
   }
   /// <summary>
   /// Same steps as DeleteSerialRow, applied to the dvInventoryCs grid.
   /// </summary>
   private void DeleteInventoryCsRow(){
		this.trackChanges=false;
        gvInventoryCs.Focus();
        gvInventoryCs.SelectRow(gvInventoryCs.FocusedRowHandle);
        this.BindingContext[dvInventoryCs].RemoveAt(this.BindingContext[dvInventoryCs].Position);
        gvInventoryCs.Focus();
		if (dvInventoryCs.Count >0)
        	gvInventoryCs.SelectRow(0);
        if(!(isAdding || isEditing))
			AddReconClearRow();
	    trackChanges=true;
	    handleEvents=true;
   }
   /// <summary>
   /// Discards pending edits to the current purchase record, clears the serial and InventoryCS
   /// tables, and reloads or clears the detail grid. All edit and change flags end reset.
   /// </summary>
   private void CancelChanges(){
	   trackChanges=false;
       cboTableNumber.Select();
       gridPurchaseDetail.DataSource =null;
       if(this.BindingContext[dvPurchase].Count >0){
	     this.BindingContext[dvPurchase].CancelCurrentEdit();
	     int ppp=this.BindingContext[dvPurchase].Position;
       	     if(ppp!=-1){
		string ncu="";
		     // ncu comes from the previous record's bv.axad(18157) value, or from row 0 at
		     // position 0; for example position 3 reads row 2. It is applied to lueStore only when
		     // a new record was being added.
		     if (ppp-1 != -1)
			      ncu = dvPurchase[ppp-1][bv.axad(18157)].ToString();
		     else if (ppp==0)
			      ncu = dvPurchase[0][bv.axad(18157)].ToString(); 
	
		              try{
		              	// RejectChanges restores the row's original values, and an exception here
		              	// is ignored.
		              	dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
		              }catch{
	              }
		      if (isAdding){
		        isAdding=false;
				lueStore.EditValue=ncu;
		      }
		 }
       }
	   if(dvSerial.Count>0)
          dsPurchase.InventorySerial.Clear();
       if(dsPurchase.InventoryCS .Count>0)
          dsPurchase.InventoryCS .Clear();
       if(dvPurchase.Count ==0){
		  try{
		  dvPurchaseDetail.Table.Clear();
		  }catch{
		  }
		  ClearTotals();
	      ViewIsEnable(false);
        }else
	      LoadPurchaseDetail(cboTableNumber.Text);

       gridPurchaseDetail.DataSource=dvPurchaseDetail;
       isAdding=false;
       isEditing=false;
       trackChanges=false;
       handleEvents=true;
       headerChanged=false;detailChanged=false;serialChanged=false;costChanged=false;
       isIdle=true;
       FirstTextData();
       ChangeRefreshText(toolbarState);
   }
   /// <summary>
   /// Runs only while trackChanges is set and detail rows exist. In add/edit mode the user is asked
   /// whether to save: the answer No cancels, and any other answer calls SaveRecord. Outside
   /// add/edit mode changes are cancelled without asking.
   /// </summary>
   private void RestoreRecord(){
      if(trackChanges){
         int count = this.BindingContext[dvPurchaseDetail].Count;
         if(count !=0){
           if(isAdding || isEditing){
              dialogResult = general.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
		      if (dialogResult== DialogResult.No){
		        handleEvents=false;
		     	CancelChanges();
		      }else
		        SaveRecord();
           }else{
		   		CancelChanges();
           }
         }
      }
      // This is reached on every path, so handleEvents ends false even after CancelChanges has set
      // it back to true.
      handleEvents=false;
      isIdle=true;
   }
   private void ChangeRefreshText(LorveNiaEnum.RefreshToolbarText state){
     general.RefreshColor(this,state ,bv.axad(96524));
   }
   private void RefreshParentColor(){
    // The parent's BackColor is switched to AliceBlue and back. If the parent is already
    // AliceBlue, neither assignment changes the value.
    Color oldColor=this.ParentForm.BackColor ; 
    this.ParentForm.BackColor=Color.AliceBlue;
    this.ParentForm.BackColor=oldColor;
   }
   /// <summary>
   /// Steps run in order: form size is saved, grid layouts go to the registry, and RestoreRecord
   /// may prompt to save. Then flags are reset, FrmMain's menu and toolbar are told to refresh, and
   /// the form is disposed. e.Cancel is never set here, so closing always proceeds.
   /// </summary>
   private void FrmPurchaseRTCS_Closing(object sender,System.ComponentModel.CancelEventArgs e){
       general.SaveFormState(this,savedWidth,savedHeight);
       SaveGridLayouts(true);
       RestoreRecord();
       isAdding = false;
       isEditing = false;
   	   trackChanges = false;
       FrmMain.pbMenu=true;
       FrmMain.pMenuRefresh=LorveNiaEnum.MenuRefresh.FunctionPurchaseCSRTA1;
       FrmMain.pTbrRefresh=LorveNiaEnum.RefreshToolbarText.DisableAll;
       RefreshParentColor();
       base.Dispose();
   }
   /// <summary>
   /// With false, snapshots of five views are taken into memory streams, and all eight views are
   /// then loaded from the registry. With true, all eight views are saved to the registry. Registry
   /// keys combine bv.axad(36935), the form's Text and the view name, so changing the caption
   /// changes the keys.
   /// </summary>
   private void SaveGridLayouts(bool toRegistry){
       if(!toRegistry){
		  // Each stream is rewound before writing so the layout starts at offset 0, and again
		  // afterwards so OnMenuItemClick reads from the start.
		  layoutBrowse.Seek(0,SeekOrigin.Begin);
		  gvBrowse .SaveLayoutToStream (layoutBrowse);
		  layoutBrowse.Seek(0,SeekOrigin.Begin);
		  layoutBrowseDetail.Seek(0,SeekOrigin.Begin);
		  gvBrowseDetail .SaveLayoutToStream (layoutBrowseDetail);
		  layoutBrowseDetail.Seek(0,SeekOrigin.Begin);
		  layoutDeleted.Seek(0,SeekOrigin.Begin);
		  gvDeleted.SaveLayoutToStream (layoutDeleted);
		  layoutDeleted.Seek(0,SeekOrigin.Begin);
		  layoutDeletedDetail.Seek(0,SeekOrigin.Begin);
		  gvDeletedDetail.SaveLayoutToStream (layoutDeletedDetail);
		  layoutDeletedDetail.Seek(0,SeekOrigin.Begin);
		  layoutDepartment.Seek(0,SeekOrigin.Begin);
		  gvDepartment.SaveLayoutToStream (layoutDepartment);
		  layoutDepartment.Seek(0,SeekOrigin.Begin);

		  gvBrowse .RestoreLayoutFromRegistry(bv.axad(36935) + this.Text  + gvBrowse.Name);
		  gvBrowseDetail .RestoreLayoutFromRegistry(bv.axad(36935) + this.Text  + gvBrowseDetail.Name);
		  gvDeleted .RestoreLayoutFromRegistry(bv.axad(36935) + this.Text  + gvDeleted.Name);
		  gvDeletedDetail .RestoreLayoutFromRegistry(bv.axad(36935)  + this.Text  + gvDeletedDetail.Name);
		  gvDepartment .RestoreLayoutFromRegistry(bv.axad(36935)  + this.Text  + gvDepartment.Name);
		  gvSerial .RestoreLayoutFromRegistry(bv.axad(36935) + this.Text  + gvSerial.Name);
		  gvPurchaseDetail .RestoreLayoutFromRegistry(bv.axad(36935) + this.Text  + gvPurchaseDetail.Name);
		  gvHistory .RestoreLayoutFromRegistry(bv.axad(36935) + this.Text  + gvHistory.Name);
      }else{
		  gvBrowse .SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvBrowse.Name);
		  gvBrowseDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text  + gvBrowseDetail.Name);
		  gvDeleted.SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvDeleted.Name);
		  gvDeletedDetail.SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvDeletedDetail.Name);
		  gvDepartment.SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvDepartment.Name);
		  gvSerial.SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvSerial.Name);
		  gvPurchaseDetail.SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvPurchaseDetail.Name);
		  gvHistory.SaveLayoutToRegistry(bv.axad(36935)  + this.Text  + gvHistory.Name);
      }
   }
   /// <summary>
   /// For row menus the items at index 3 and 4 are disabled, which requires the menu to hold at
   /// least five items.
   /// </summary>
   private void DetailView_PopupMenuShowing(object sender,PopupMenuShowingEventArgs e){
     switch(e.MenuType ){
     case GridMenuType.Row:
        e.Menu.Items[3].Enabled=false;
        e.Menu.Items[4].Enabled=false;
        break;
     }
   }
   /// <summary>
   /// Group-panel menus get one extra item handled by OnMenuItemClick, with the menu stored in its
   /// Tag.
   /// </summary>
   private void ListView_PopupMenuShowing(object sender ,PopupMenuShowingEventArgs e){
     if(e.MenuType==GridMenuType.Group){
       DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu=e.Menu as 
          DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
	DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new EventHandler(OnMenuItemClick));
	item.Tag=e.Menu;
	menu.Items.Add(item);
	}
   }
   /// <summary>
   /// Restores the in-memory snapshot made by SaveGridLayouts(false) for the views on the selected
   /// tab: 2 for the browse pair, 3 for the deleted pair, 4 for departments. Other tabs do nothing.
   /// </summary>
   private void OnMenuItemClick(object sender ,EventArgs e){
	DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
	object tag = item.Tag;
        switch(tabMain.SelectedIndex ){
        case 2:
		layoutBrowse.Seek(0,SeekOrigin.Begin);
		gvBrowse .RestoreLayoutFromStream (layoutBrowse);
		layoutBrowse.Seek(0,SeekOrigin.Begin);
		layoutBrowseDetail.Seek(0,SeekOrigin.Begin);
		gvBrowseDetail .RestoreLayoutFromStream (layoutBrowseDetail);
		layoutBrowseDetail.Seek(0,SeekOrigin.Begin);
          break;
	case 3:
		layoutDeleted.Seek(0,SeekOrigin.Begin);
		gvDeleted.RestoreLayoutFromStream (layoutDeleted);
		layoutDeleted.Seek(0,SeekOrigin.Begin);
		layoutDeletedDetail.Seek(0,SeekOrigin.Begin);
		gvDeletedDetail.RestoreLayoutFromStream (layoutDeletedDetail);
		layoutDeletedDetail.Seek(0,SeekOrigin.Begin);
          break;
	case 4:
		layoutDepartment.Seek(0,SeekOrigin.Begin);
		gvDepartment.RestoreLayoutFromStream (layoutDepartment);
		layoutDepartment.Seek(0,SeekOrigin.Begin);
          break;
	}
   }
   private void tabMain_SelectedIndexChanged(object sender,EventArgs e){
	headerChanged=false;
	detailChanged=false;
	serialChanged=false;
	costChanged=false;
	// handleEvents is cleared while the pending header edit is committed, so event handlers that
	// check it skip this commit.
	handleEvents=false;
	this.BindingContext[dvPurchase].EndCurrentEdit();
	handleEvents=true;
	Cursor.Current = Cursors.WaitCursor;
        switch(tabMain.SelectedIndex ){
        case 0:
			// On the entry tab, add/edit mode limits the toolbar to save, restore and delete, and
			// totals are recalculated.
			if(isAdding || isEditing){
				ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
				CalcAmount();
			}else {
				ChangeRefreshText(toolbarState);
			}
          break;
        case 1:
			ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAll);
			FirstTextData();
          break;
        case 2:
			ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAll);
          break;
        case 3:
			ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAll);
          break;
        case 4:
			ChangeRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAll);
			// On the department tab the department matching the current store's bv.axad(4342)
			// value is found. The items are collected only when that position differs from the
			// current one.
			if(this.BindingContext[dvStore].Position ==-1)
				break;
	       	   int deptPos = dvDepartment.Find (dvStore[this.BindingContext[dvStore].Position ][bv.axad(4342)].ToString());
	       	   if(deptPos==this.BindingContext[dvDepartment].Position)
				break;
		   this.BindingContext[dvDepartment].Position=deptPos;
		   CollectItemInDepartment();
          break;
        }

        Cursor.Current = Cursors.Default;

		CheckRecordCount();
 }
   /// <summary>
   /// Shows the row count of the view that belongs to the selected tab, formatted with
   /// FrmMain.pszNumberF. Tabs 0 and 1 both count dvPurchase.
   /// </summary>
   private void CheckRecordCount(){
      switch(tabMain.SelectedIndex ){
         case 0:
		FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +bv.axad(4589)+dvPurchase.Count.ToString(FrmMain.pszNumberF);
             break;
	   case 1:
		FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +bv.axad(4589)+dvPurchase.Count.ToString(FrmMain.pszNumberF);
             break;
	   case 2:
		FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +bv.axad(4589)+dvHistory.Count.ToString(FrmMain.pszNumberF);
             break;
	   case 3:
		FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +bv.axad(4589)+dvSummary.Count.ToString(FrmMain.pszNumberF);
             break;
	   case 4:
		FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +bv.axad(4589)+dvDepartmentItem.Count.ToString(FrmMain.pszNumberF);
             break;
	}
   }
   /// <summary>
   /// Fills the header controls and the detail grid for the current purchase record, reloading
   /// detail rows from the database for the given table number. Returns early when no purchase
   /// record is current.
   /// </summary>
   private void LoadPurchaseDetail(string tablenumber){
	Cursor.Current = Cursors.WaitCursor;
	headerChanged=false;
	costChanged=false;
	trackChanges=false;
        int pos = this.BindingContext[dvPurchase].Position;
	  chkSelectAll.Checked=false;
        if (pos==-1){
	      Cursor.Current = Cursors.Default;
	      return;
	}
	this.BindingContext [dvStore].Position  = dvStore.Find (lueStore.EditValue);
	SelectDept();

	try {
		// All three dates share one try block, so a failed read leaves the remaining date controls
		// unchanged.
		dtpPurchaseDate.Value =(DateTime)dvPurchase[pos][bv.axad(57324)];
		dtpPostDate.Value=(DateTime)dvPurchase[pos][bv.axad(98009)];
		// The column the save writes from ahee.
		ahee.Value=(DateTime)dvPurchase[pos][bv.axad(32655)];
       }catch {
       }
       try {
	   txtRemark.Text=dvPurchase[pos][bv.axad(20221)].ToString().Trim();
	   chkPosted.Checked=(bool)dvPurchase[pos][bv.axad(64495)];
       }catch {
       }

       try{
	   exchangeRate = (double)dvPurchase[pos][bv.axad(16723)];
       }catch {
	   exchangeRate = 0;
       }
       // If the read fails, the rate counts as 0. A rate of 0 becomes 1.
       if(exchangeRate==0)
	   exchangeRate=1 ;
       try{
		// The detail table is emptied before loading, so a failed query leaves it empty rather
		// than showing another record's rows.
		dsPurchase.PurchaseDetail.Clear ();
	}catch {
	}

        cmdSelectDetail.Parameters[bv.axad(40268)].Value =tablenumber;
        if(FrmMain.ConnectionStd.State ==System.Data.ConnectionState.Closed)
         FrmMain.ConnectionStd.Open();

        try{
     		dsPurchase.PurchaseDetail.Load(cmdSelectDetail.ExecuteReader());
        }catch {
        }
        FrmMain.ConnectionStd.Close();
	  double qty;
	  double price;
          int count= this.BindingContext[dvPurchaseDetail].Count ;
          if(count >0){
	    for(int i=0;i<count;i++){
		    try {
			qty = (double)dvPurchaseDetail[i].Row[bv.axad(16602)];
       	            }catch {
		       qty=0;
       	            }
		    try {
			price = (double)dvPurchaseDetail[i].Row[bv.axad(18361)];
       	            }catch {
		       price=0;
       	            }

		    // For each row with a nonzero qty and price, the bv.axad(18336) cell becomes qty*price
		    // rounded as a decimal to FrmMain.piDecimal places using the FrmMain.pMRound midpoint
		    // mode. For example 2.5*1.25=3.125 gives 3.12 under ToEven and 3.13 under
		    // AwayFromZero.
		    if(price!=0 & qty!=0 ){
			  dvPurchaseDetail[i].Row[bv.axad(18336)]=Convert.ToDouble(
			  Math.Round(Convert.ToDecimal(qty *price),FrmMain.piDecimal,FrmMain.pMRound));
			  dvPurchaseDetail[i].EndEdit();
		     }
	     }
	     CalcAmount();
        // AcceptChanges marks the recalculated rows unchanged, so the amounts written above do not
        // count as pending edits.
        dvPurchaseDetail.Table.AcceptChanges ();
            dvPurchaseDetail.Sort = bv.axad(36886);
           FindVoucherAndSetTitle(tablenumber);
           LoadSerialData(tablenumber);
	 }else
           ClearTotals();
	      Cursor.Current = Cursors.Default;
   }
   /// <summary>
   /// Writes zero into all four total labels using the bv.axad(18363) format, and empties the
   /// serial list.
   /// </summary>
   private void ClearTotals(){
     int i=0;
	lblSubTotal.Text=i.ToString(bv.axad(18363)) ;
	lblDiscount.Text=i.ToString(bv.axad(18363)) ;
	lblTax.Text=i.ToString(bv.axad(18363)) ;
	lblTotal.Text=i.ToString(bv.axad(18363)) ;
     lstSerial.Items.Clear () ;
   }
}
}
