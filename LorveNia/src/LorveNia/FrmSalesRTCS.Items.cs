namespace LorveNia {
	using System;
	using System.Data;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Data.Odbc;
	using System.Data.OleDb;
	using DevExpress.XtraPrinting;
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;

	public partial class FrmSalesRTCS : MDIForm {
		/// <summary>
		/// Writes the picker dates and the arguments into the current header row and commits them
		/// with EndEdit before any parameter reads the row, so the parameters see the new values.
		/// </summary>
		private void SalesItem_Update(string cPONo, string TypeSaleID, string posted, string bsd, bool tax) {
			ajvp = (DataRowView) BindingContext[ajzt].Current;
			ajvp[DbSo.SO_DOC_DATE] = akbj.Value.Date;
			ajvp[DbSo.DUE_DATE] = akbk.Value.Date;
			ajvp[DbSo.TAX_DATE] = akcq.Value.Date;
			ajvp[DbSo.VAT_FLAG] = tax;
			ajvp[DbSo.RC_ID] = bsd;
			ajvp[DbSo.DIV_RATE] = ajxe;
			// An empty posted or TypeSaleID leaves the row's existing value in place, and that
			// older value is what goes to the command.
			if (!string.IsNullOrEmpty(posted))
			{
				ajvp[DbSo.SO_EXT_NOTE] = posted;
			}

			if (!string.IsNullOrEmpty(TypeSaleID))
			{
				ajvp[DbSo.TYPE_SALE_ID] = TypeSaleID;
			}

			ajvp.EndEdit();
			ajtp.Parameters[LorveNia.DbStructure.UPDATED_BY].Value = FrmMain.psEmployee_id;
			// The VAT flag parameter takes akbz's state, while the row keeps the tax argument, so
			// the row and the command can hold different flags.
			ajtp.Parameters[DbSo.VAT_FLAG].Value = akbz.Checked;
			ajtp.Parameters[DbSo.SO_EXT_NOTE].Value = ajvp[DbSo.SO_EXT_NOTE];
			ajtp.Parameters[DbSo.SO_NO].Value = ajvp[DbSo.SO_NO];
			ajtp.Parameters[DbSo.DIS_RATE].Value = ajvp[DbSo.DIS_RATE];
			ajtp.Parameters[DbSo.DIS_AMT].Value = ajvp[DbSo.DIS_AMT];
			ajtp.Parameters[DbSo.POST_FLAG1].Value = ajvp[DbSo.POST_FLAG1];
			ajtp.Parameters[DbSo.DUE_DATE].Value = ajvp[DbSo.DUE_DATE];
			ajtp.Parameters[DbSo.VAT_BASE].Value = ajvp[DbSo.VAT_BASE];
			ajtp.Parameters[DbSo.REMARK].Value = ajvp[DbSo.REMARK];
			ajtp.Parameters[DbSo.TAX_DATE].Value = ajvp[DbSo.TAX_DATE];
			ajtp.Parameters[DbSo.SO_TYPE].Value = ajvp[DbSo.SO_TYPE];
			ajtp.Parameters[DbSo.SO_BRANCH_ID].Value = ajvp[DbSo.SO_BRANCH_ID];
			ajtp.Parameters[DbSo.COMPANY_CODE].Value = ajvp[DbSo.COMPANY_CODE];
			ajtp.Parameters[DbSo.DIV_MODE].Value = ajvp[DbSo.DIV_MODE];
			ajtp.Parameters[DbSo.SO_DOC_NO].Value = ajvp[DbSo.SO_DOC_NO];
			// Both document ID parameters come from cPONo rather than from the row.
			ajtp.Parameters[DbSo.SO_DOC_ID].Value = cPONo;
			ajtp.Parameters[DbSo.AMOUNT].Value = ajvp[DbSo.AMOUNT];
			ajtp.Parameters[DbSo.SET_TRANS_FLAG].Value = ajvp[DbSo.SET_TRANS_FLAG];
			ajtp.Parameters[DbSo.SO_DOC_DATE].Value = ajvp[DbSo.SO_DOC_DATE];
			ajtp.Parameters[DbSo.DIV_RATE1_AMT].Value = ajvp[DbSo.DIV_RATE1_AMT];
			ajtp.Parameters[DbSo.DIV_AMT].Value = ajvp[DbSo.DIV_AMT];
			ajtp.Parameters[DbSo.DOC_ID].Value = cPONo;
			ajtp.Parameters[DbSo.TOT_AMT].Value = ajvp[DbSo.TOT_AMT];
			ajtp.Parameters[DbSo.TOT_DIS_AMT].Value = ajvp[DbSo.TOT_DIS_AMT];
			ajtp.Parameters[DbSo.RC_ID].Value = ajvp[DbSo.RC_ID];
			ajtp.Parameters[DbSo.TOT_SPEC_DIS_AMT].Value = ajvp[DbSo.TOT_SPEC_DIS_AMT];
			ajtp.Parameters[DbSo.TOT_VAT_AMT].Value = ajvp[DbSo.TOT_VAT_AMT];
			ajtp.Parameters[DbSo.TOT_PAY_AMT].Value = ajvp[DbSo.TOT_PAY_AMT];
			ajtp.Parameters[DbSo.TOT_TRANSFER_AMT].Value = ajvp[DbSo.TOT_TRANSFER_AMT];
			ajtp.Parameters[DbSo.TOT_DIS_ORDER_AMT].Value = ajvp[DbSo.TOT_DIS_ORDER_AMT];
			ajtp.Parameters[DbSo.SO_DOC_NO1].Value = ajvp[DbSo.SO_DOC_NO1];
			ajtp.Parameters[DbSo.DIV_RATE1].Value = ajvp[DbSo.DIV_RATE1];
			ajtp.Parameters[DbSo.DIV_MODE1].Value = ajvp[DbSo.DIV_MODE1];
			ajtp.Parameters[DbSo.DIV_RATE2_AMT].Value = ajvp[DbSo.DIV_RATE2_AMT];
			ajtp.Parameters[DbSo.DIV_RATE2].Value = ajvp[DbSo.DIV_RATE2];
			ajtp.Parameters[DbSo.DIV_MODE2].Value = ajvp[DbSo.DIV_MODE2];
			ajtp.Parameters[DbSo.RC_ID_TAX].Value = ajvp[DbSo.RC_ID_TAX];
			ajtp.Parameters[DbSo.TAX_BASE_AMT].Value = ajvp[DbSo.TAX_BASE_AMT];
			ajtp.Parameters[DbSo.TAX_AMT].Value = ajvp[DbSo.TAX_AMT];
			ajtp.Parameters[DbSo.DIV_RATE].Value = ajvp[DbSo.DIV_RATE];
			ajtp.Parameters[DbSo.VAT_RATE].Value = ajvp[DbSo.VAT_RATE];
			ajtp.Parameters[DbSo.ADDRESS].Value = ajvp[DbSo.ADDRESS];
			ajtp.Parameters[DbSo.PROVINCE_CODE].Value = ajvp[DbSo.PROVINCE_CODE];
			ajtp.Parameters[DbSo.PROVINCE_NAME].Value = ajvp[DbSo.PROVINCE_NAME];
			ajtp.Parameters[DbSo.POSTAL_CODE].Value = ajvp[DbSo.POSTAL_CODE];
			ajtp.Parameters[DbSo.TYPE_SALE_ID].Value = ajvp[DbSo.TYPE_SALE_ID];
			ajtp.Parameters[DbSo.AMOUNT_TEXT_TH].Value = ajvp[DbSo.AMOUNT_TEXT_TH];
			ajtp.Parameters[DbSo.AMOUNT_TEXT_ENG].Value = ajvp[DbSo.AMOUNT_TEXT_ENG];
			ajtp.Parameters[DbSo.SIGN_FLAG].Value = ajvp[DbSo.SIGN_FLAG];
			ajtp.Parameters[DbSo.CREATED_DATE].Value = ajvp[DbSo.CREATED_DATE];
			ajtp.Parameters[DbSo.UPDATED_DATE].Value = ajvp[DbSo.UPDATED_DATE];
			ajtp.Parameters[DbSo.PRINT_FLAG].Value = ajvp[DbSo.PRINT_FLAG];
			// Created-by, department and time stamp come from FrmMain on every call, not from the
			// row.
			ajtp.Parameters[DbSo.CREATED_BY].Value = FrmMain.psEmployee_id;
			ajtp.Parameters[DbSo.DEPARTMENT_CODE].Value = FrmMain.pszDepartmentNo;
			ajtp.Parameters[DbSo.TIME_STAMP].Value = FrmMain.pdTimeStamp;
			try
			{
				// The command runs only while ajvy is set; otherwise the row is edited in memory
				// and nothing is sent. A failure is written to the error file and not rethrown, so
				// the caller carries on.
				if (ajvy)
				{
					ajtp.ExecuteNonQuery();
				}
			}
			catch(Exception ex)
			{
				SendErrorToTextFile(ex.Message);
			}
		}

		/// <summary>
		/// Runs the detail command once per row of ajvo as currently filtered. RC_ID is BsdNo and
		/// DOC_DATE is akbj's date for every row, and DIV_MODE and AMT_DIS_3 are always false and
		/// 0.
		/// </summary>
		private void SalesItemDetails_Update(string cPONo, string BsdNo) {
			foreach (DataRowView dt in ajvo)
			{
				ajth.Parameters[LorveNia.DbStructure.UPDATED_BY].Value = FrmMain.psEmployee_id;
				ajth.Parameters[DbSo.LINE_AMT].Value = dt[DbSo.LINE_AMT];
				ajth.Parameters[DbSo.QTY1].Value = dt[DbSo.QTY1];
				ajth.Parameters[DbSo.LN].Value = dt[DbSo.LN];
				ajth.Parameters[DbSo.DIS_RATE].Value = dt[DbSo.DIS_RATE];
				ajth.Parameters[DbSo.DIS_AMT].Value = dt[DbSo.DIS_AMT];
				ajth.Parameters[DbSo.ITEM_CODE].Value = dt[DbSo.ITEM_CODE];
				ajth.Parameters[DbSo.PMT_PROMO_ID].Value = dt[DbSo.PMT_PROMO_ID];
				ajth.Parameters[DbSo.PRD_SET_FLAG].Value = dt[DbSo.PRD_SET_FLAG];
				ajth.Parameters[DbSo.UNIT_CODE].Value = dt[DbSo.UNIT_CODE];
				ajth.Parameters[DbSo.UNIT_DESC].Value = dt[DbSo.UNIT_DESC];
				ajth.Parameters[DbSo.DOC_DATE].Value = akbj.Value.Date;
				ajth.Parameters[DbSo.DOC_ID].Value = cPONo;
				ajth.Parameters[DbSo.AMT_DIS_1].Value = dt[DbSo.AMT_DIS_1];
				ajth.Parameters[DbSo.DIV_MODE].Value = false;
				ajth.Parameters[DbSo.QTY].Value = dt[DbSo.QTY];
				ajth.Parameters[DbSo.QTY2].Value = dt[DbSo.QTY2];
				ajth.Parameters[DbSo.TOT_DIS_AMT].Value = dt[DbSo.TOT_DIS_AMT];
				ajth.Parameters[DbSo.AMT_DIS_3].Value = 0;
				ajth.Parameters[DbSo.PRICE1].Value = dt[DbSo.PRICE1];
				ajth.Parameters[DbSo.AMT_DIS_2].Value = dt[DbSo.AMT_DIS_2];
				ajth.Parameters[DbSo.RC_ID].Value = BsdNo;
				ajth.Parameters[DbSo.VAT_RATE].Value = dt[DbSo.VAT_RATE];
				ajth.Parameters[DbSo.VAT_AMT].Value = dt[DbSo.VAT_AMT];
				ajth.Parameters[DbStk.STK_CODE].Value = dt[DbStk.STK_CODE];
				ajth.Parameters[DbSo.DIV_RATE3].Value = dt[DbSo.DIV_RATE3];
				ajth.Parameters[DbSo.PRICE].Value = dt[DbSo.PRICE];
				ajth.Parameters[DbSo.MIN_PRICE].Value = dt[DbSo.MIN_PRICE];
				ajth.Parameters[DbStk.TYPE_NAME].Value = dt[DbStk.TYPE_NAME];
				ajth.Parameters[DbSo.AFT_DIS_AMT_1].Value = dt[DbSo.AFT_DIS_AMT_1];
				ajth.Parameters[DbSo.AFT_DIS_AMT_2].Value = dt[DbSo.AFT_DIS_AMT_2];
				ajth.Parameters[DbSo.AFT_DIS_AMT].Value = dt[DbSo.AFT_DIS_AMT];
				ajth.Parameters[DbSo.SO_NO].Value = dt[DbSo.SO_NO];
				ajth.Parameters[DbSo.TYPE_SALE_ID].Value = dt[DbSo.TYPE_SALE_ID];
				ajth.Parameters[DbSo.LOCATION_CODE].Value = dt[DbSo.LOCATION_CODE];
				ajth.Parameters[DbSo.TIME_STAMP].Value = FrmMain.pdTimeStamp;
				try
				{
					// A failing row is logged and the loop moves on, so some rows can be written
					// while others are not.
					if (ajvy)
					{
						ajth.ExecuteNonQuery();
					}
				}
				catch(Exception ex)
				{
					SendErrorToTextFile(ex.Message);
				}
			}
		}

		/// <summary>
		/// Runs one movement command per distinct location in ajvo. The filter is cleared first so
		/// the distinct list covers every row, not whatever filter was left on.
		/// </summary>
		private void UpdateMovement() {
			ajve.Transaction = FrmMain.pTransaction;
			System.Collections.ArrayList catArray = new System.Collections.ArrayList();
			ajvo.RowFilter = "";
			FrmMain.GetDistinct(ajvo, DbSo.LOCATION_CODE, catArray);
			string cat = "";
			for (int i = 0; i < catArray.Count; i++)
			{
				cat = catArray[i].ToString();
				// While the view is filtered to one location, GetNetAmt counts only that
				// location's lines, and the document number comes from the first of them.
				ajvo.RowFilter = DbSo.LOCATION_CODE + "='" + cat + "'";
				if (ajvo.Count > 0)
				{
					ajve.Parameters[DbStk.DOC_NO].Value = ajvo[0][DbSo.SO_NO].ToString();
					ajve.Parameters[DbStk.STK_CODE].Value = cat;
					ajve.Parameters[DbInv.INV_AMOUNT].Value = GetNetAmt();
					ajve.Parameters[DbStk.MOVE_DATE].Value = akbk.Value.Date;
					ajve.Parameters[DbSo.TIME_STAMP].Value = FrmMain.pdTimeStamp;
					try
					{
						if (ajvy)
						{
							ajve.ExecuteNonQuery();
						}
					}
					catch(Exception ex)
					{
						SendErrorToTextFile(ex.Message);
					}
				}
			}

			// The filter is cleared again so later code sees all rows; a failed command is logged,
			// and the loop has already gone on to the next location.
			ajvo.RowFilter = "";
		}

		/// <summary>
		/// Returns the net amount of the ajvo rows counted through the binding context, so any row
		/// filter the caller has set decides which lines count. LINE_AMT is the line amount,
		/// DIS_RATE a discount percent and VAT_RATE a tax percent. A value that is null or not a
		/// double reads as 0, and a line whose amount is 0 is skipped entirely.
		/// </summary>
		private double GetNetAmt() {
			int maxrow = this.BindingContext[ajvo].Count - 1;
			double dAmount = 0;
			double totNetAmount = 0;
			double totalAmount = 0;
			double discount = 0;
			double dOrgPrice;
			double dCatid;
			double dQuantity;
			double dOrgDiscount;
			double dOrgDisrate;
            if (maxrow != -1)
            {
				for (int li = 0; li <= maxrow; li++)
				{
					dOrgPrice = 0;
					dCatid = 0;
					dQuantity = 0;
					// Every per-line value is reset here, so a failed read or a zero rate on this
					// row never reuses the previous row's figure.
					dOrgDiscount = 0;
					dOrgDisrate = 0;
					try
					{
						dOrgPrice = (double)ajvo[li][DbSo.LINE_AMT];
					}
					catch
					{
					}
					try
					{
						dCatid = (double)ajvo[li][DbSo.DIS_RATE];
					}
					catch
					{
					}
					try
					{
						dOrgDisrate = (double)ajvo[li][DbSo.VAT_RATE];
					}
					catch
					{
					}
					if (dOrgPrice != 0)
					{
						dAmount += dOrgPrice;
						// With akfh checked, VAT is worked out on the undiscounted line amount and
						// the discount percent is applied after it. checkBox1 checked adds VAT on
						// top; unchecked takes it out of an inclusive amount. For 107 at 7%
						// unchecked, VAT is 107 - 107 / 1.07 = 7. For 100 at 7% checked, VAT is 7
						// and a 10% discount is taken from 107, giving 10.7.
						if (akfh.Checked)
						{
							if (dOrgDisrate != 0)
							{
								if (checkBox1.Checked)
								{
									// Each line's VAT is rounded on its own to FrmMain.piDecimal
									// places with FrmMain.pMRound, so the sum over lines can
									// differ from VAT on the total by a rounding step.
									dOrgDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal((dOrgPrice * dOrgDisrate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
								}
								else
								{
									dOrgDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal(dOrgPrice - dOrgPrice / (1 + dOrgDisrate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
								}
							}

							discount = discount + dOrgDiscount;
							if (checkBox1.Checked)
							{
								totNetAmount = dOrgPrice + dOrgDiscount;
							}
                            else
                            {
								totNetAmount = dOrgPrice;
                            }

							// A zero discount rate falls back to the row's stored DIS_AMT, so a
							// fixed-amount discount survives recalculation.
							if (dCatid != 0)
							{
								dQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(totNetAmount * dCatid / 100), FrmMain.piDecimal, FrmMain.pMRound));
							}
                            else
                            {
								try
								{
									dQuantity = (double)ajvo[li][DbSo.DIS_AMT];
								}
								catch
								{
								}
                            }

							totalAmount += dQuantity;
							// Computed values are written back to the row only in the ajvs or ajvr
							// state. DIS_AMT is overwritten only when it came from a rate, so a
							// typed fixed amount is kept.
							if (ajvs || ajvr)
							{
								if (dCatid != 0)
								{
									ajvo[li][DbSo.DIS_AMT] = dQuantity;
								}

								ajvo[li][DbSo.VAT_AMT] = dOrgDiscount;
								ajvo[li].EndEdit();
							}
						}
                        else
                        {
							// Without akfh the discount comes first and VAT is taken on the
							// discounted amount. 200 with 10% off gives a discount of 20, and with
							// checkBox1 checked a VAT of 180 * 7 / 100 = 12.6.
							if (dCatid != 0)
							{
								dQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(dOrgPrice * dCatid / 100), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								try
								{
									dQuantity = (double)ajvo[li][DbSo.DIS_AMT];
								}
								catch
								{
								}
							}

							totalAmount += dQuantity;
							if (dOrgDisrate != 0)
							{
								if (checkBox1.Checked)
								{
									dOrgDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal((dOrgPrice - dQuantity) * dOrgDisrate / 100), FrmMain.piDecimal, FrmMain.pMRound));
								}
								else
								{
									totNetAmount = dOrgPrice - dQuantity;
									dOrgDiscount = Math.Round(totNetAmount - totNetAmount / (1 + dOrgDisrate / 100), FrmMain.piDecimal, FrmMain.pMRound);
								}
							}

							discount += dOrgDiscount;
                        }
                    }
                }
            }

			// With ajzz checked, the per-line VAT sum is discarded. VAT is computed once on the
			// total less all discounts, at the header row's rate; if that rate can't be read it is
			// 0, and so is the VAT.
			if (ajzz.Checked)
			{
				dOrgDisrate = 0;
				try
				{
					dOrgDisrate = (double) ajzt[this.BindingContext[ajzt].Position][DbSo.VAT_RATE];
				}
				catch
				{
				}

				if (checkBox1.Checked)
				{
					discount = Convert.ToDouble(Math.Round(Convert.ToDecimal((dAmount - totalAmount) * dOrgDisrate / 100), FrmMain.piDecimal, FrmMain.pMRound));
				}
                else
                {
					totNetAmount = dAmount - totalAmount;
					discount = Math.Round(totNetAmount - totNetAmount / (1 + dOrgDisrate / 100), FrmMain.piDecimal, FrmMain.pMRound);
                }
			}

			// Exclusive VAT is added to the result. Inclusive VAT is already inside the line
			// amounts, so only discounts are taken off: 107 inclusive with no discount returns
			// 107, and 100 exclusive at 7% also returns 107.
			if (checkBox1.Checked)
            {
				dAmount = dAmount - totalAmount + discount;
			}
            else
            {
				dAmount -= totalAmount;
            }

			return dAmount;
		}

		/// <summary>
		/// Reloads the R inventory tables only when ajzx.Inventory holds fewer than 40000 rows and
		/// FrmMain.pbIsInventory is set.
		/// </summary>
		private void GetItemFromServer() {
			int lCount = ajzx.Inventory.Rows.Count;
			int REFRESH_TIME_TICK = 40000;
			if (lCount >= REFRESH_TIME_TICK)
			{
				return;
			}

			bool isLloadInv = FrmMain.pbIsInventory;
			if (!isLloadInv)
			{
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			if (ajzx.InventoryLocationR.Count > 0)
			{
				ajzx.InventoryLocationR.Clear();
			}

			if (ajzx.InventoryR.Count > 0)
			{
				ajzx.InventoryR.Clear();
			}

			// akdo is detached while the tables are cleared and reloaded, and it is rebound to
			// akbv once loading ends.
			akdo.DataSource = null;
			ajvf.Parameters[DbGenLookup.ENTRY_DATE].Value = FrmMain.pdDate;
			// The connection is opened only if closed, but it is always closed at the end, even
			// when it was open on entry.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			try
			{
				// A failed load is swallowed, leaving that table empty because it was cleared
				// above.
				ajzx.InventoryR.Load(ajvf.ExecuteReader());
			}
			catch
			{
			}

			try
			{
				ajzx.InventoryLocationR.Load(ajvg.ExecuteReader());
			}
			catch
			{
            }
            FrmMain.ConnectionStd.Close();
			akdo.DataSource = akbv;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The current text is kept across the reload and reselected by exact match. If it is no
		/// longer listed, FindStringExact gives -1 and the selection is cleared.
		/// </summary>
		private void dtFrom_ValueChanged(object sender, System.EventArgs e) {
			string id = akdm.Text;
			GetItemFromServer();
			akdm.SelectedIndex = akdm.FindStringExact(id);
			SeekItem();
		}

		private void ChangeGridState(bool in_enable) {
			akgh.Enabled = in_enable;
		}

		/// <summary>
		/// Only the focused row's akgn cell is coloured, using the type name of row ajwo in ajvo. A
		/// type that can't be read, or isn't one of the listed names, keeps the default colour.
		/// </summary>
		private void GridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
			GridView gv = sender as GridView;
			string txtType = "";
			try
			{
				txtType = ajvo[ajwo][DbStk.TYPE_NAME].ToString();
			}
			catch
			{
			}
	
			int rHandle = e.RowHandle;
			int iFocusedhandle = gv.FocusedRowHandle;
			if (rHandle != iFocusedhandle)
			{
				return;
			}

			if (e.Column.Name != akgn.Name)
			{
				return;
			}

			if (txtType == "ลด")
			{
				e.Appearance.BackColor = Color.LightBlue;
			}
            else if (txtType == "แถม")
            {
				e.Appearance.BackColor = Color.LightGray;
            }
            else if (txtType == "รางวัล" || txtType == "อื่น ๆ")
            {
				e.Appearance.BackColor = Color.LightGreen;
            }
		}

		/// <summary>
		/// While ajvs or ajvr is set the change is ignored; otherwise the form enters edit mode and
		/// ajwc records the change.
		/// </summary>
		private void VATCheckChange(object sender, System.EventArgs e) {
			if (ajvs || ajvr)
			{
				return;
			}

			BeginEditMode();
			ajwc = true;
		}

		/// <summary>
		/// ajvv is set whether or not edit mode starts. The cell-change handlers below act only
		/// while it is set, and they clear it when done.
		/// </summary>
		private void TaxCheckChange(object sender, System.EventArgs e) {
			if (!ajvs && !ajvr)
			{
				BeginEditMode();
				ajwc = true;
			}

			ajvv = true;
		}

		private void gridTrackCatalog_GotFocus(object sender, System.EventArgs e) {
			if (!FrmMain.pbIsInventory)
			{
				return;
			}

			if (ajvo.Count <= 0)
			{
				return;
			}

			string itemCode = ajvo[this.BindingContext[ajvo].Position][DbSo.ITEM_CODE].ToString().Trim();
			if (string.IsNullOrEmpty(itemCode) || akgi.GetFocusedDataRow() == null)
			{
				return;
			}

			// The inventory is reloaded only when akbv is empty, before the item code is looked up
			// in it.
			if (akbv.Count == 0)
			{
				GetItemFromServer();
			}

			ajzg.SelectedIndex = 2;
			RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAll);
			BindingContext[akbv].Position = akbv.Find(itemCode);
		}

		private void grid_trackLot_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			int maxrow = this.BindingContext[ajvo].Position;
			// Keystrokes are swallowed on rows whose type name is Label1 or Label2.
			if (ajvo[maxrow].Row[DbStk.TYPE_NAME].ToString().Trim() == "Label1" | ajvo[maxrow].Row[DbStk.TYPE_NAME].ToString().Trim() == "Label2")
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Handles an edit of the akgn quantity column on row ajwo, and acts only while ajvv is set
		/// together with ajvs or ajvr.
		/// </summary>
		private void GridView1_CellValueChanged(object sender, System.EventArgs e) {
			bool bTemp = true;
			double dTemp = 0;
			double dQty2 = 0;
			double dStkFactor = 0;
			double dRate = 0;
			if ((!ajvs && !ajvr) || !ajvv)
			{
				return;
			}

			string strValue = "";
			try
			{
				strValue = akgi.EditingValue.ToString();
			}
			catch
			{
			}

			if (string.IsNullOrEmpty(strValue))
			{
				strValue = akgi.GetFocusedRowCellDisplayText(akgn).ToString();
			}

			int rowNo = ajwo;
			try
			{
				// TryParse never throws, so bTemp stays true. Text that isn't a number parses to 0
				// and takes the branch that zeros QTY and LINE_AMT.
				double.TryParse(strValue, out dTemp);
			}
			catch
			{
				bTemp = false;
			}

			try
			{
				dRate = (double)ajvo[rowNo].Row[DbSo.PRICE];
			}
			catch
			{
			}

			try
			{
				dQty2 = (double)ajvo[rowNo].Row[DbSo.QTY2];
			}
			catch
			{
			}

			if (bTemp && dTemp != 0)
			{
				if (rowNo != -1)
				{
					ajvo[rowNo].Row[DbSo.QTY] = dTemp;
					if (dRate != 0)
					{
						ajvo[rowNo].Row[DbSo.LINE_AMT] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dTemp * dRate), FrmMain.piDecimal, FrmMain.pMRound));
					}

					// For the listed type names with no second quantity yet, QTY2 is derived
					// through the item's factor. With factor 12, a quantity of 2 gives 24 in the
					// same unit, or 2 / 12 = 0.16667 in another unit, kept to 5 places.
					if ((ajvo[rowNo].Row[DbStk.TYPE_NAME].ToString().Trim() == "ลด" || ajvo[rowNo].Row[DbStk.TYPE_NAME].ToString().Trim() == "อื่น ๆ") && dQty2 == 0)
					{
						int catRow = ajzs.Find(ajvo[rowNo].Row[DbSo.ITEM_CODE].ToString());
						if (catRow != -1)
						{
							try
							{
								dStkFactor = (double)ajzs[catRow][DbSo.FACTOR];
							}
							catch
							{
							}

							if (dStkFactor != 0)
							{
								if (ajvo[rowNo][DbSo.UNIT_CODE].ToString().Trim() == ajzs[catRow][DbSo.UNIT_CODE].ToString().Trim())
								{
									ajvo[rowNo].Row[DbSo.QTY2] = Math.Round(dTemp * dStkFactor, 5);
								}
								else
								{
									ajvo[rowNo].Row[DbSo.QTY2] = Math.Round(dTemp / dStkFactor, 5);
								}
							}
						}
					}
				}
			}
			else
			{
				ajvo[rowNo].Row[DbSo.QTY] = 0;
				ajvo[rowNo].Row[DbSo.LINE_AMT] = 0;
			}

			// The row is committed and totals recalculated only when akgn is not the first visible
			// column.
			if (akgn.VisibleIndex != 0)
			{
				ajvo[rowNo].EndEdit();
				CalculateNetAmount();
			}

			ajvv = false;
		}

		/// <summary>
		/// Reverse of the handler above, for the akgp column. It acts only while QTY is still 0,
		/// and for the listed type names it derives QTY from QTY2: with factor 12, a QTY2 of 24 in
		/// the same unit gives 2.
		/// </summary>
		private void GridView1_CellValueChanging(object sender, System.EventArgs e) {
			bool bTemp = true;
			double rtVal = 0;
			double dQty2 = 0;
			double out_factor = 0;
			double dPrice = 0;
			if ((!ajvs && !ajvr) || !ajvv)
			{
				return;
			}

			string cat = "";
			try
			{
				cat = akgi.EditingValue.ToString();
			}
			catch
			{
			}

			if (string.IsNullOrEmpty(cat))
			{
				cat = akgi.GetFocusedRowCellDisplayText(akgp).ToString();
			}

			int catRow = ajwo;
			try
			{
				double.TryParse(cat, out dQty2);
			}
			catch
			{
				bTemp = false;
			}

			try
			{
				rtVal = (double)ajvo[catRow].Row[DbSo.QTY];
			}
			catch
			{
			}

			try
			{
				dPrice = (double)ajvo[catRow].Row[DbSo.PRICE];
			}
			catch
			{
			}

			if (bTemp && dQty2 != 0 && rtVal == 0 && catRow != -1)
			{
				if (ajvo[catRow].Row[DbStk.TYPE_NAME].ToString().Trim() == "ลด" || ajvo[catRow].Row[DbStk.TYPE_NAME].ToString().Trim() == "อื่น ๆ")
				{
					int item_row = ajzs.Find(ajvo[catRow].Row[DbSo.ITEM_CODE].ToString());
					if (item_row != -1)
					{
						try
						{
							out_factor = (double)ajzs[item_row][DbSo.FACTOR];
						}
						catch
						{
						}

						if (out_factor != 0)
						{
							if (ajvo[catRow][DbSo.UNIT_CODE].ToString().Trim() == ajzs[item_row][DbSo.UNIT_CODE].ToString().Trim())
							{
								rtVal = Math.Round(dQty2 / out_factor, 5);
							}
							else
							{
								rtVal = Math.Round(dQty2 * out_factor, 5);
							}
						}

						// If the factor is 0 or unreadable, QTY is written as 0; if the item isn't
						// found in ajzs, QTY is left unchanged.
						ajvo[catRow].Row[DbSo.QTY] = rtVal;
						if (dPrice != 0)
						{
							ajvo[catRow].Row[DbSo.LINE_AMT] = Convert.ToDouble(Math.Round(Convert.ToDecimal(rtVal * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
				}

				ajvo[catRow].Row[DbSo.QTY2] = dQty2;
				ajvo[catRow].EndEdit();
				CalculateNetAmount();
			}

			ajvv = false;
		}

		/// <summary>
		/// Handles a price edit on the row at the binding position. A price below a positive
		/// MIN_PRICE shows a message and is raised to it: with a minimum of 50, an entry of 40 or
		/// an unparsable entry becomes 50.
		/// </summary>
		private void gridColPriceDiscount_CellValueChanging(object sender, System.EventArgs e) {
			bool bTemp = true;
			double rtVal = 0;
			double bsd = 0;
			double out_disInfo = 0;
			if ((!ajvs && !ajvr) || !ajvv)
			{
				return;
			}

			string cat = "";
			try
			{
				cat = akgi.EditingValue.ToString();
			}
			catch
			{
			}

			if (string.IsNullOrEmpty(cat))
			{
				cat = akgi.GetFocusedRowCellDisplayText(akgr).ToString();
			}

			int catRow = this.BindingContext[ajvo].Position;
			try
			{
				double.TryParse(cat, out rtVal);
			}
			catch
			{
				bTemp = false;
			}

			try
			{
				bsd = (double)ajvo[catRow].Row[DbSo.QTY];
			}
			catch
			{
			}

			try
			{
				out_disInfo = (double)ajvo[catRow].Row[DbSo.MIN_PRICE];
			}
			catch
			{
			}

			if (out_disInfo > 0 && out_disInfo > rtVal)
			{
				ajvq.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
				rtVal = out_disInfo;
			}

			// With no minimum and a zero price, the line amount is set to 0 while the stored price
			// is kept.
			if (bTemp && rtVal != 0)
			{
				if (catRow != -1)
				{
					ajvo[catRow].Row[DbSo.PRICE] = rtVal;
					if (bsd != 0)
					{
						ajvo[catRow].Row[DbSo.LINE_AMT] = Convert.ToDouble(Math.Round(Convert.ToDecimal(bsd * rtVal), FrmMain.piDecimal, FrmMain.pMRound));
					}
				}
			}
			else
			{
				ajvo[catRow].Row[DbSo.LINE_AMT] = 0;
			}

			// The row is committed and totals recalculated in every case, including a zero price.
			ajvo[catRow].EndEdit();
			CalculateNetAmount();
			ajvv = false;
		}

		/// <summary>
		/// Selects the item named by the editing value, or by the akgu cell's display text when
		/// that is empty.
		/// </summary>
		private void gridColPic_CellValueChanging(object sender, System.EventArgs e) {
			string cat = "";
			try
			{
				cat = akgi.EditingValue.ToString();
			}
			catch
			{
			}

			if (string.IsNullOrEmpty(cat))
			{
				cat = akgi.GetFocusedRowCellDisplayText(akgu).ToString();
			}

			SelectItem(cat);
		}
	}
}
