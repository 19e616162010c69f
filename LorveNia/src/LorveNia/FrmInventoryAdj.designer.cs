using System;
using System.Windows.Forms;
using System.Data;

namespace LorveNia {
    public partial class FrmInventoryAdj : MDIForm {

        #region Event Handler
        private void ProcessButton1(object sender, EventArgs e){
			if(string.IsNullOrEmpty(txtGenItemCode.Text) | string.IsNullOrEmpty(txtGenQty.Text)){
                return;
            }

            string sItem = txtGenItemCode.Text;
            int iQty = 0;
            double dCost = 0;

            try{
                int.TryParse(txtGenQty.Text, out iQty);
            }catch{}

            try{
                double.TryParse(txtGenItemCr.Text,out dCost);
            }catch{}

            for(int iRoop = 1; iRoop <= iQty; iRoop++){
                this.BindingContext[dvSIL2].AddNew();
				int iPos = this.BindingContext[dvSIL2].Position;
				dvSIL2[iPos]["Item_id"] = sItem;
				dvSIL2[iPos]["Cost"] = dCost;
				dvSIL2[iPos]["Unit_Cost"] = dCost;
                dvSIL2[iPos].EndEdit(); 

                sItem = objGeneralPurpose.AddNumber(sItem);
            }

            txtGenItemCode.Text = sItem;
		}

        private void InventoryTransDetailDelete() {
            asgy.CloseEditor();
            bool iRow = this.asgy.UpdateCurrentRow();
            asgy.Focus();
            
            asgy.SelectRow(asgy.FocusedRowHandle);
            this.BindingContext[dvSIL2].RemoveAt(this.BindingContext[dvSIL2].Position);
            asgy.Focus();

            if(this.dvSIL2.Count > 0){asgy.SelectRow(0);}
        }

        private void InvTransSerialDelete() {
            ashn.CloseEditor();
            bool iRow = this.ashn.UpdateCurrentRow();
            ashn.Focus();
            
            ashn.SelectRow(ashn.FocusedRowHandle);
            this.BindingContext[dvSILQD].RemoveAt(this.BindingContext[dvSILQD].Position);
            ashn.Focus();

            if(this.dvSILQD.Count > 0){ashn.SelectRow(0);}
        }

        private bool Item_Located(double QtyVar, string ItemVar) {
            bool Located = true;

            string SearchCriteria = "Item_Id = \'" + ItemVar.Replace("\'","\'\'") + "\'";
            dvSIL2.RowFilter = SearchCriteria;
            int rowCount = dvSIL2.Count;

            if(rowCount == 0){
                Located = false;
            }else if(QtyVar != (double)(dvSIL2.Table.Compute("SUM(Quantity)",
                    SearchCriteria))){
                Located = false;
            }
            
            if(Located)
            {
            }
            else
            {
                MessageBox.Show(FrmMain.GetWord("Item") + " " + ItemVar 
                    + " serial quantity cell should at least be equal to its quantity cell",FrmMain.psTitle,MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
            }

            return Located;
        }

        private void ShowMainPanel() {
            asdy.BringToFront();
            entryMode = 0;
            
			if(flgEdit | flgNew){
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                return;
            }
            
            RefreshToolbar(_RefreshToolbarText);
        }

        private void InventoryTrans_PositionChanged(object sender, EventArgs e) {
            if(asek.Count > 0){
                LoadTransaction();
            }
        }

		private void LoadTransaction(){
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
				FrmMain.ConnectionStd.Open();
            }

            dteACDate.Visible = false;
            mtxtACur.Visible = false;
            try{
                this.asfp.Table.Clear();
                this.dvSIL.Table.Clear();
                this.dvSIL2.Table.Clear();
                this.dvSILQD.Table.Clear();
            }catch{}
            
            int iPos = this.BindingContext[this.asek].Position;
            ascr = this.asek[iPos]["Trans_Code"].ToString().Trim();
            
            if(iPos != -1){
                currentDocNo = this.asek[iPos]["Trans_ID"].ToString();
                
                if(ascr == "OP" | ascr == "PP" | ascr == "OQ"){
                    lblACDate.Visible = true;
                }else{
                    lblACDate.Visible = false;
                }
                
                if(ascr == "SI" || ascr == "CN" || ascr == "SR"){
                    lblACur.Visible = true;
                    
                    if(ascr == "SI"){
                        lblACur.Text = FrmMain.GetWord("Customer");
                        txtAExcRate.Visible = true;
                    }else{
                        if(rbPurChg.Checked){
                            lblACDate.Visible = true;
                            dteACDate.Visible = false;
                            mtxtACur.Visible = false;
                            lblACur.Visible = false;
                        }else{
                            lblACur.Text = FrmMain.GetWord("Supplier");
                            mtxtACur.Visible = true;
                            lblACur.Visible = true;
                            dteACDate.Visible = true;
                            lblACDate.Visible = false;
                        }
                    }
                }else{
                    lblACur.Visible = false;
                    txtAExcRate.Visible = false;
                }

                txtAExcRate.Text = "";
                mtxtACur.Text = "";
            }

            LoadInventorySerial();
        }

        private void LoadInventorySerial() {
            asio.DataSource = null;
            try{
                dsInventory.InventorySerial.Clear();
            }catch{}
            
            cmdDepartment.Parameters["Trans_ID"].Value = this.asek[this.BindingContext[this.asek].Position]["Trans_ID"];
            if(FrmMain.ConnectionStd.State == ConnectionState.Closed){FrmMain.ConnectionStd.Open();}

            try{
                dsInventory.InventorySerial.Load(cmdDepartment.ExecuteReader());
            }catch{}
            FrmMain.ConnectionStd.Close();
            this.dsInventory.InventorySerial.AcceptChanges();
            asio.DataSource = dvSIL;
        }

        private void CalculateAmounts() {
            double dQty = 0;

            double dNewQty = 0;

            double dAmount = 0;
            
            double dp = 0;
            double dNetT = 0;
            

            if (chkADisPer.Checked){
                try{
                    dAmount = double.Parse(txtAmount.Text);
                }catch{}

                try{
                    dNetT = double.Parse(txtTotal.Text);
                }catch{}

                try{
                    dQty = System.Math.Round((dNetT / dAmount), FrmMain.piDecimalC, FrmMain.pMRound);
                }
                catch{
                }

                
                txtADis.Text = dQty.ToString();
            }else{
                try{
                    dAmount = double.Parse(txtAmount.Text);
                }catch{}

                try{
                    dQty = double.Parse(txtADis.Text);
                }catch{}

                try{                    
                    dNewQty = System.Math.Round((dQty * (1+(dp/100))), FrmMain.piDecimalC, FrmMain.pMRound);
                    dNetT = System.Math.Round((dAmount * dNewQty), FrmMain.piDecimal, FrmMain.pMRound); 
                }catch{}

                txtTotal.Text = dNetT.ToString();
                
            }

            if(txtAExcRate.Visible){
                double dQty2 = 0;
                int iPos = this.BindingContext[this.asek].Position;
                if(iPos == -1){
                    return;
                }

                if((ascr == "SI") | (ascr == "CN")){
                    try{
                        dQty2 = double.Parse(asek[iPos]["Conversion_Rate"].ToString());
                    }catch{}

                    txtAExcRate.Text = System.Math.Round((dAmount * dQty2), FrmMain.piDecimalC, FrmMain.pMRound).ToString(FrmMain.pszNumberF); 
                }

            }else{
                    txtAExcRate.Text = "";
            }
		}

        private void UpdateInventoryQty(double dQty, double dCost, double dUnitCost, string sTransID) {
            double dStandardCost = 0;
            double dDBCost = 0;
            double dDBUnitcost = 0;
            double dDBInventory = 0;
            double dDBTotal = 0;
            double dRoundCostIn = 0;
            double dRoundCost = 0;

            int loc = -1;
            int iCostingMethod = 0;

            int iPos = this.BindingContext[this.asek].Position;

            if(iPos != -1){
                
                try{
                    iCostingMethod = int.Parse(asek[iPos]["Costing_Method"].ToString().Trim());
                }catch{
                    iCostingMethod = FrmMain.piCost;
                }

                if(iCostingMethod == 3){
                    try{
                        dStandardCost = double.Parse(asek[iPos]["Standard_Cost"].ToString());
                    }catch{}
                }else if(iCostingMethod == 4){
                    iCostingMethod = FrmMain.piCost;
                }

            }else{
                iCostingMethod = FrmMain.piCost;
            }

            cmdPrintDO.Parameters["Trans_ID"].Value = sTransID;

            asbg = cmdPrintDO.ExecuteReader();

            while(asbg.Read()){

                try{dDBCost = double.Parse(asbg["QuantityIn"].ToString());}catch{}

                try{dDBUnitcost = double.Parse(asbg["CostIn"].ToString());}catch{}
                
                try{dDBInventory = double.Parse(asbg["Quantity"].ToString());}catch{dDBInventory = 0;}

                try{dDBTotal = double.Parse(asbg["Total"].ToString());}catch{dDBTotal = 0;}

                loc = int.Parse(asbg["Location_ID"].ToString());
            }

			asbg.Close();

            if(loc == -1){
                asbx = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord("System error : Main") + " ID = " + sTransID + "\'",FrmMain.psTitle,MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);
            }

            try{
                dRoundCostIn = System.Math.Round((dQty * dUnitCost), FrmMain.piDecimal, FrmMain.pMRound);
            }catch{
                dRoundCostIn = 0;
            }

            try{
                dRoundCost = System.Math.Round(
                    (
                    (dDBTotal + dRoundCostIn)
                    /
                    (dDBInventory + dQty)
                    ),
                    FrmMain.piDecimalC,
                    FrmMain.pMRound);
            }catch{
                dRoundCost = 0; 
            }

            if(double.IsNaN(dRoundCost) | double.IsInfinity(dRoundCost)){
                dRoundCost = 0;
            }

            switch(iCostingMethod){
                case 0:
                    if(dDBCost == 0 | dDBCost < 0){
                        cmdListPriceLQT.CommandText= @"UPDATE [Inventory_Qty] SET
                            [QTY_OnHand] = [QTY_OnHand] 
                            + @QtyIn,
                            [Cost] = @Cost,
                            [Unit_Cost] = @UnitCost
                            WHERE [Item_Id] = @Item_Id
                            AND
                            [Location_ID] = @Location_ID
                            ";
                        if(dRoundCost > 0){
                            cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCost;
                            cmdListPriceLQT.Parameters["@UnitCost"].Value = dRoundCost;
                        }else{
                            cmdListPriceLQT.Parameters["@Cost"].Value = dUnitCost;
                            cmdListPriceLQT.Parameters["@UnitCost"].Value = dUnitCost;
                        }

                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = 0;
                        cmdListPriceLQT.Parameters["@WIPQty"].Value = 0;
                    }else{
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET 
								[QTY_OnHand] = [QTY_OnHand] 
                                + @QtyIn,
                                [Cost] = 
                                ROUND(
                                (([Cost] * [QTY_OnHand]) + @CostIn)
                                /
                                ([QTY_OnHand] + @QtyIn),"
                                 + FrmMain.pszRoundDecimal
                                 + @"
                                ),
                                [Unit_Cost] =
                                ROUND(
                                (([Unit_Cost] * [QTY_OnHand]) + @UnitCostIn)
                                /
                                ([QTY_OnHand] + @QtyIn),"
                                 + FrmMain.pszRoundDecimal
                                 + @"
                                )
                                WHERE [Item_Id] = @Item_Id
                                AND
                                [Location_ID] = @Location_ID
                                ";
                        cmdListPriceLQT.Parameters["@UnitCost"].Value = dRoundCostIn;
                        cmdListPriceLQT.Parameters["@WIPQty"].Value = dQty;
                        cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCostIn;
                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = dQty;
                    }
                    break;
                case 1:
                    if(dDBCost == 0 | dDBCost < 0){
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET
                                [QTY_OnHand] = [QTY_OnHand]
                                + @QtyIn,
                                [Cost] = @CostIn
                                WHERE [Item_Id] = @Item_Id
                                AND
                                [Location_ID] = @Location_ID
                                ";
                        if(dRoundCost > 0){
                            cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCost;
                        }else{
                            cmdListPriceLQT.Parameters["@Cost"].Value = dUnitCost;
                        }

                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = 0;
                    }else{
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET 
                            [QTY_OnHand] = [QTY_OnHand]
                            + @QtyIn,
                            [Cost] = 
                            ROUND((@UnitCostIn / @QtyIn),"
                             + FrmMain.pszRoundDecimal
                             + @")
                            WHERE [Item_Id] = @Item_Id
                            AND
                            [Location_ID] = @Location_ID
                            ";
                        cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCostIn;
                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = dQty;
                    }

                    if(dDBUnitcost == 0){
                        cmdListPriceLQT.Parameters["@UnitCost"].Value = dUnitCost;
                    }else{
                        cmdListPriceLQT.Parameters["@UnitCost"].Value = 0;
                    }

                    cmdListPriceLQT.Parameters["@WIPQty"].Value = 0;
                    break;
                case 2:
                    if(dDBCost == 0 | dDBCost < 0){
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET
								[QTY_OnHand] = [QTY_OnHand] 
								+ @QtyIn
                                WHERE [Item_Id] = @Item_Id
                                AND
                                [Location_ID] = @Location_ID
                                ";
                        if(dRoundCost > 0){
                            cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCost;
                        }else{
                            cmdListPriceLQT.Parameters["@Cost"].Value = dUnitCost;
                        }

                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = 0;
                    }else{
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET 
										[QTY_OnHand] =
										[QTY_OnHand] + @QtyIn,
										[Cost] = 
										ROUND((@UnitCostIn / @QtyIn),"
                                         + FrmMain.pszRoundDecimal
                                         + @")
										WHERE [Item_Id] = @Item_Id
										AND
										[Location_ID] = @Location_ID
                                        ";
                        cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCostIn;
                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = dQty;
                    }

                    cmdListPriceLQT.Parameters["@UnitCost"].Value = dUnitCost;
                    cmdListPriceLQT.Parameters["@WIPQty"].Value = 0;
                    break;
                case 3:
                    if(dDBCost == 0 | dDBCost < 0){
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET
								[QTY_OnHand] = [QTY_OnHand]
								+ @QtyIn,
								[Cost] = @CostIn
								WHERE [Item_Id] = @Item_Id
								AND
								[Location_ID] = @Location_ID
                                ";
                        if(dRoundCost > 0){
                            cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCost;
                            cmdListPriceLQT.Parameters["@UnitCost"].Value = dRoundCost;
                        }else{
                            cmdListPriceLQT.Parameters["@Cost"].Value = dStandardCost;
                            cmdListPriceLQT.Parameters["@UnitCost"].Value = dStandardCost;
                        }

                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = 0;
                        cmdListPriceLQT.Parameters["@WIPQty"].Value = 0;
                    }else{
                        cmdListPriceLQT.CommandText = @"UPDATE [Inventory_Qty] SET 
								[QTY_OnHand] = [QTY_OnHand] 
                                + @QtyIn,
                                [Cost] = 
                                ROUND(
                                (([Cost] * [QTY_OnHand]) + @CostIn)
                                /
                                ([QTY_OnHand] + @QtyIn),"
                                 + FrmMain.pszRoundDecimal
                                 + @")
										WHERE [Item_Id] = @Item_Id
										AND
										[Location_ID] = @Location_ID
										";
                        cmdListPriceLQT.Parameters["@Cost"].Value = dRoundCostIn;
                        cmdListPriceLQT.Parameters["@QtyOnHand"].Value = dQty;
                        cmdListPriceLQT.Parameters["@UnitCost"].Value = dStandardCost;
                        cmdListPriceLQT.Parameters["@WIPQty"].Value = 0;
                        dRoundCostIn = System.Math.Round((dQty * dStandardCost), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }

            cmdListPriceLQT.Parameters["@Created_By"].Value = FrmMain.psEmployee_id;
            cmdListPriceLQT.Parameters["Quantity"].Value = dQty;
            cmdListPriceLQT.Parameters["Cost"].Value = dCost;
            cmdListPriceLQT.Parameters["Total"].Value = dRoundCostIn;
            cmdListPriceLQT.Parameters["@trans_date"].Value = dteAdjDate.Value.Date;
            cmdListPriceLQT.Parameters["@Item_id"].Value = sTransID;
            cmdListPriceLQT.Parameters["@Updated"].Value = FrmMain.pdTimeStamp;
            cmdListPriceLQT.Parameters["Location_ID"].Value = loc;

            try{if(asbx){cmdListPriceLQT.ExecuteNonQuery();}}catch(Exception ex){AbortTransaction(ex.Message);}
            
        }

        private void UpdateWIPQty(double dQty, double dCost, string sItemID, string sTransID) {
            
            cmdMasterProduct.Parameters["Trans_ID"].Value = sTransID;
            cmdMasterProduct.Parameters["Item_ID"].Value = sItemID;
            asbg = cmdMasterProduct.ExecuteReader();

            double dOriginalCost = 0;
            double dOriginalUnitCost = 0;
            int loc = 0;
            bool bRow = false;
            if(this.asbg.HasRows){
                asbg.Read();

                try{
                    dOriginalCost = double.Parse(asbg["Quantity"].ToString()); 
                }catch{
                    dOriginalCost = 0;
                }
                try{
                    dOriginalUnitCost = double.Parse(asbg["Cost"].ToString());
                }catch{
                    dOriginalUnitCost = 0;
                }
                try{
                    loc = int.Parse(asbg["Location_ID"].ToString());
                }catch{}
                bRow = true;

            }
            
            asbg.Close();

            if(bRow){
                if(dOriginalCost == 0){
                    cmdInsertInventoryAdj.Parameters["Cost"].Value = 0;
                    cmdInsertInventoryAdj.Parameters["@WIP"].Value = dQty;
                    cmdInsertInventoryAdj.Parameters["@QtyOnHand"].Value = 0;
                    cmdInsertInventoryAdj.Parameters["@Cost"].Value = dCost;
				}else{
                    cmdInsertInventoryAdj.Parameters["Cost"].Value = dOriginalCost;
					cmdInsertInventoryAdj.Parameters["@WIP"].Value = dQty;
					cmdInsertInventoryAdj.Parameters["@QtyOnHand"].Value = dOriginalUnitCost;
					cmdInsertInventoryAdj.Parameters["@Cost"].Value = dCost;
				}

                cmdInsertInventoryAdj.Parameters["Trans_ID"].Value = sTransID; 
                
                cmdInsertInventoryAdj.Parameters["Item_ID"].Value = sItemID;
                
                cmdInsertInventoryAdj.Parameters["Location_ID"].Value = loc;
                try{
                    if(asbx){cmdInsertInventoryAdj.ExecuteNonQuery();}
                }catch(Exception ex){AbortTransaction(ex.Message);}
				
            }else{
                if(!bInTransaction){
                    cmdCommon.Transaction = FrmMain.pTransaction;
                }
                bInTransaction = true;
                cmdCommon.Parameters["Quantity"].Value = dQty;
                cmdCommon.Parameters["Cost"].Value = dCost;
                
				cmdCommon.Parameters["Trans_ID"].Value = sTransID; 
                
                cmdCommon.Parameters["Item_ID"].Value = sItemID;
				try{if(asbx){cmdCommon.ExecuteNonQuery();}}catch(Exception ex){AbortTransaction(ex.Message);} 
			}

		}
        #endregion
    }

}
