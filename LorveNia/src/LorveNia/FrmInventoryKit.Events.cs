/*
 * Handles the inventory kit form's cost posting, report and layout events. ProcessKit recalculates
 * a built item's cost from its stock row and writes it through mCommU. UpdateComponent adjusts or
 * inserts a component's location stock through mCommComponentU or mCommComponentI. Both execute
 * only while bTransactionOk is true; ExitSystem, called when those commands throw, clears the flag
 * and rolls back FrmMain.pTransaction. Report code reuses a cached XtraReport until the chosen
 * template changes and lays kit lines into paged rows of mRepoDataTable, while WndProc, ThreadCtrl
 * and the ControlSizing overloads share maximize state through FrmMain.pbIsMaximized and
 * bMaximizedLayout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	/// <summary>
	/// Inventory Kit.
	/// </summary>
	public partial class FrmInventoryKit : MDIForm
	{
		/// <summary>
		/// Takes a cost-method code for szItem_id and its stock row, computes a weighted net cost
		/// for dAssembly units built at dAssembly_cost each, then fills mCommU and runs it. The
		/// command text depends on the cost method and the conversion ratio.
		/// </summary>
		private void ProcessKit( double dAssembly, double dAssembly_cost, string szItem_id ) {
			double dLast_Cost = 0;
			double dqty = 0;
			double dnetcost = 0;
			double dcost = 0;
			double dtwh = 0;
			double dtotalcost = 0;
			double dratio = 0;
			
			int iCost;
			int iQtyType = -1;
			
			int iLookIn;
			// Find gives -1 when the item is not in mItemCbt, and the global FrmMain.piCost is
			// then used.
			iLookIn = mItemCbt.Find( szItem_id );
			if ( iLookIn != -1 )
			{
				try {
					// Column 21 holds the item's own cost-method code; a blank or non-numeric
					// value falls back to FrmMain.piCost.
					iCost = int.Parse( mItemCbt[iLookIn][21].ToString().Trim() );
				} catch {
					iCost = FrmMain.piCost;
				}

				if ( iCost == 3 ) {
					/// Last Cost
					try {
						// dLast_Cost is read only when the item's own code is 3. If 3 comes from
						// FrmMain.piCost instead, or the parse fails, dLast_Cost stays 0.
						dLast_Cost = double.Parse( mItemCbt[iLookIn][14].ToString() );
					} catch {
					}
				} else
				if ( iCost == 4 )
				{
					iCost = FrmMain.piCost;
				}
			} else {
				iCost = FrmMain.piCost;
			}
			
			mComm.Parameters["@prm_item_id"].Value = szItem_id;
			// Each row read overwrites the previous values, so the last row wins. item_qty_type is
			// parsed without a catch, so a bad value throws out of this method.
			mReader = mComm.ExecuteReader();
			while ( mReader.Read() ) {
				try {	
					dratio				= double.Parse( mReader["item_kit_convrate"].ToString() );
				} catch {
					dratio = 0;
				}
				try {	
					dqty				= double.Parse( mReader["item_on_hand"].ToString() );
				} catch {
					dqty = 0;
				}
				try {	
					dcost				= double.Parse( mReader["item_avg_cost"].ToString() );
				} catch {
					dcost = 0;
				}
				try {	
					dtwh				= double.Parse( mReader["item_avg_twh"].ToString() );
				} catch {
					dtwh = 0;
				}
				iQtyType				= int.Parse( mReader["item_qty_type"].ToString() );
			}
			
			mReader.Close();

			// iQtyType is still -1 only when the reader returned no row. The method carries on,
			// but the final ExecuteNonQuery is skipped because bTransactionOk is now false.
			if ( iQtyType == -1 ) {
				bTransactionOk = false;
				FrmMain.pTransaction.Rollback();
				MessageBox.Show( FrmMain.GetWord( "E3036" ) + " " + szItem_id + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
			}
			/// New Average Cost
			try {
				// Value of the built units, e.g. 4 units at 2.50 gives 10.00, rounded to
				// FrmMain.piDecimal places.
				dtotalcost	= Math.Round( dAssembly*dAssembly_cost, FrmMain.piDecimal, FrmMain.pMRound );
			} catch {
				dtotalcost = 0;
			}
			
			try {
				// This is a weighted average: (existing total value dtwh + new value) / (existing
				// quantity dqty + new quantity). For example, (100 + 10) / (40 + 4) = 2.50. A
				// zero denominator gives Infinity or NaN rather than an exception, which is why
				// the result is checked below.
				dnetcost = Math.Round( (dtwh + dtotalcost)/(dqty + dAssembly ),FrmMain.piDecimalC, FrmMain.pMRound);
			} catch {
				dnetcost = 0;
			}
			// For example, no stock and dAssembly 0 gives 0/0 = NaN, which becomes 0 here and
			// sends each case to its fallback cost.
			if ( Double.IsNaN( dnetcost ) | Double.IsInfinity( dnetcost ) ) {
				dnetcost = 0;
			}
			
			// The switch uses the per-item iCost worked out above.
			switch ( iCost ) {
				// Code 0 sets only last and landed cost: a positive net cost wins, otherwise the
				// unit assembly cost is used.
				case 0:		mCommU.CommandText = " UPDATE item_mst "
											   + "    SET item_last_cost = @item_last_cost, "
											   + "   		 item_landed_cost = @item_landed_cost "
											   + "  WHERE item_id = @item_id ";
							if ( dnetcost > 0 ) {
								mCommU.Parameters["@item_last_cost"].Value = dnetcost;
								mCommU.Parameters["@item_landed_cost"].Value = dnetcost;
							} else {
								mCommU.Parameters["@item_last_cost"].Value = dAssembly_cost;
								mCommU.Parameters["@item_landed_cost"].Value = dAssembly_cost;
							}
							mCommU.Parameters["@item_avg_cost"].Value = 0;
							mCommU.Parameters["@item_avg_twh"].Value = 0;
							break;
				// The non-short-circuit | makes this a ratio of zero or less, which updates
				// item_mst directly. A positive ratio updates item_avg from @NetCost and @Qty
				// instead.
				case 1:		if ( dratio == 0 | dratio < 0 ) {
								mCommU.CommandText = " UPDATE item_mst "
													+ "   SET item_avg_cost = @item_avg_cost, "
													+ "   	  item_last_cost = @item_last_cost, "
													+ "   	  item_landed_cost = @item_last_cost "
													+ " WHERE item_id = @item_id ";
								if ( dnetcost > 0 ) {
									mCommU.Parameters["@item_last_cost"].Value = dnetcost;
								} else {
									mCommU.Parameters["@item_last_cost"].Value = dAssembly_cost;
								}
								mCommU.Parameters["@item_avg_cost"].Value = 0;
							} else {
								mCommU.CommandText = " UPDATE item_avg "
												   + " 	  SET avg_avg_cost = ROUND(( Avg_Avg_Cost*Item_on_hand + "+ FrmMain.pszRoundDecimal + "(@NetCost*@Qty))/(Item_on_hand + @Qty ), 2), "
												   + " 		  avg_avg_twh = ROUND(( Avg_Avg_Cost*Item_on_hand + "+ FrmMain.pszRoundDecimal + "(@NetCost*@Qty) ), 2) "
												   + " WHERE item_id = @item_id ";
								mCommU.Parameters["@item_last_cost"].Value = dtotalcost;
								mCommU.Parameters["@item_avg_cost"].Value = dAssembly;
							}
							// Landed cost carries the unit assembly cost only when the item had
							// nothing on hand; otherwise 0 is passed.
							if ( dqty == 0 ) {
								mCommU.Parameters["@item_landed_cost"].Value = dAssembly_cost;
							} else {
								mCommU.Parameters["@item_landed_cost"].Value = 0;
							}
							mCommU.Parameters["@item_avg_twh"].Value = 0;
							break;
				// Same split as code 1, except that landed cost is always the unit assembly cost.
				case 2:		if ( dratio == 0 | dratio < 0 ) {
								mCommU.CommandText = " UPDATE item_mst "
											   + "    SET item_last_cost = @item_last_cost, "
											   + "   		 item_landed_cost = @item_landed_cost "
											   + "  WHERE item_id = @item_id ";
								if ( dnetcost > 0 ) {
									mCommU.Parameters["@item_last_cost"].Value = dnetcost;
								} else {
									mCommU.Parameters["@item_last_cost"].Value = dAssembly_cost;
								}
								mCommU.Parameters["@item_avg_cost"].Value = 0;
							} else {
								mCommU.CommandText = " UPDATE item_avg "
												   + " 	  SET avg_avg_cost = ROUND((Avg_Avg_Cost*Item_on_hand + "+ FrmMain.pszRoundDecimal + "(@NetCost*@Qty))/(Item_on_hand + @Qty ), 2), "
												   + " 		  avg_avg_twh = ROUND(( Avg_Avg_Cost*Item_on_hand +"+ FrmMain.pszRoundDecimal + "(@NetCost*@Qty) ), 2) "
												   + " WHERE item_id = @item_id ";
								mCommU.Parameters["@item_last_cost"].Value = dtotalcost;
								mCommU.Parameters["@item_avg_cost"].Value = dAssembly;
							}
							mCommU.Parameters["@item_landed_cost"].Value = dAssembly_cost;
							mCommU.Parameters["@item_avg_twh"].Value = 0;
							break;
				// Code 3 falls back to dLast_Cost rather than the assembly cost when the net cost
				// is not positive.
				case 3:		if ( dratio == 0 | dratio < 0 ) {
								mCommU.CommandText = " UPDATE item_mst "
													+ " SET item_avg_cost = @item_avg_cost, "
													+ " 	item_last_cost = @item_last_cost, "
													+ " 	item_landed_cost = @item_landed_cost "
													+ " WHERE item_id = @item_id ";
								if ( dnetcost > 0 ) {
									mCommU.Parameters["@item_last_cost"].Value = dnetcost;
									mCommU.Parameters["@item_landed_cost"].Value = dnetcost;
								} else {
									mCommU.Parameters["@item_last_cost"].Value = dLast_Cost;
									mCommU.Parameters["@item_landed_cost"].Value = dLast_Cost;
								}
								mCommU.Parameters["@item_avg_cost"].Value = 0;
								mCommU.Parameters["@item_avg_twh"].Value = 0;
							} else {
								mCommU.CommandText = " UPDATE item_avg "
												   + " 	  SET avg_avg_cost = ROUND(( Avg_Avg_Cost*Item_on_hand + "+ FrmMain.pszRoundDecimal + "(@NetCost*@Qty))/(Item_on_hand + @Qty ), 2), "
												   + " 		  avg_avg_twh = ROUND(( Avg_Avg_Cost*Item_on_hand + "+ FrmMain.pszRoundDecimal + "(@NetCost*@Qty) ), 2) "
												   + " WHERE item_id = @item_id ";
								mCommU.Parameters["@item_last_cost"].Value = dtotalcost;
								mCommU.Parameters["@item_avg_cost"].Value = dAssembly;
								mCommU.Parameters["@item_landed_cost"].Value = dLast_Cost;
								mCommU.Parameters["@item_avg_twh"].Value = 0;
								// This re-priced total matters because it is written to
								// @item_avg_twh after the switch, e.g. 4 units at a last cost of
								// 3.00 give 12.00.
								dtotalcost = Math.Round( dAssembly*dLast_Cost, FrmMain.piDecimal, FrmMain.pMRound );
							}
							break;
			}
				
			// These assignments run after the switch and overwrite @item_avg_twh whatever
			// branch was taken; the built quantity goes to the @Qty of the item_avg updates.
			// The other parameter names here do not match the values placed in them. For
			// example, @item_on_hand receives the unit cost.
			mCommU.Parameters["@cus_vdr_id"].Value = FrmMain.psEmployee_id;
			mCommU.Parameters["@Qty"].Value = dAssembly;
			mCommU.Parameters["@item_avg_twh"].Value = dtotalcost;
			mCommU.Parameters["@itt_date"].Value = tDate.Value.Date;
			mCommU.Parameters["@item_on_hand"].Value = dAssembly_cost;
			mCommU.Parameters["@prm_time_stamp"].Value = FrmMain.pdTimeStamp;
			// When no case matched, as with a code outside 0..3, mCommU still runs with whatever
			// CommandText it held before.
			mCommU.Parameters["@prm_child_time_stamp"].Value = iQtyType;
			
			try {
				// Skipped once any earlier step has cleared bTransactionOk. A failure here goes
				// through ExitSystem, which clears the flag for every later call.
				if ( bTransactionOk ) {
					mCommU.ExecuteNonQuery();	
				}
			} catch ( Exception err ) {
				ExitSystem( err.Message );
			}
		}
		
		/// <summary>
		/// Takes dqty units of component szItem_id out of location szLoc_id. An existing stock row
		/// is updated with the negated quantity; a missing row is inserted.
		/// </summary>
		private void UpdateComponent( double dqty, string szLoc_id, string szItem_id )
		{
			double dQty_On_Hand = 0;
			int iQty_Type = 0;
			bool bNoRow = true;

			mCommComponent.Parameters["@prm_item_id"].Value = szItem_id;
			mCommComponent.Parameters["@prm_loc_id"].Value = szLoc_id;
			// Only the first row is read, and bNoRow tells the two paths apart.
			mReader = mCommComponent.ExecuteReader();
			if ( mReader.Read() ) {

				try {
					dQty_On_Hand = double.Parse( mReader["item_on_hand"].ToString() );
				} catch {
					dQty_On_Hand = 0;
				}
				
				try {	iQty_Type = int.Parse( mReader["item_qty_type"].ToString() );
				} catch {}
				
				bNoRow = false;
			}
			
			mReader.Close();
			
			if ( ! bNoRow ) {
				// Both branches send the same values, because dQty_On_Hand is 0 in the first one;
				// for example, dqty 3 sends @prm_qty -3.
				if ( dQty_On_Hand == 0 ) {
					mCommComponentU.Parameters["@item_on_hand"].Value = 0;
					mCommComponentU.Parameters["@prm_qty"].Value = dqty * -1;
				} else {
					mCommComponentU.Parameters["@item_on_hand"].Value = dQty_On_Hand;
					mCommComponentU.Parameters["@prm_qty"].Value = dqty * -1;
				}
				mCommComponentU.Parameters["@prm_item_id"].Value = szItem_id;
				mCommComponentU.Parameters["@prm_loc_id"].Value = szLoc_id;
				mCommComponentU.Parameters["@prm_child_time_stamp"].Value = iQty_Type;
				
				try {
					if ( bTransactionOk ) {
						mCommComponentU.ExecuteNonQuery();	
					}
				} catch ( Exception err ) {
					ExitSystem( err.Message );
				}
				return;
			}
			
			// The insert command is joined to FrmMain.pTransaction only on its first use in this
			// form instance. bComponentITransaction then stays true, so later inserts keep that
			// same transaction object.
			if ( ! bComponentITransaction ) {
				mCommComponentI.Transaction = FrmMain.pTransaction;
			}
			bComponentITransaction = true;
			// A new row gets dqty itself as its on-hand value, not the negated amount used for
			// updates.
			mCommComponentI.Parameters["@item_on_hand"].Value = dqty;
			mCommComponentI.Parameters["@prm_item_id"].Value = szItem_id;
			mCommComponentI.Parameters["@prm_loc_id"].Value = szLoc_id;
			
			try {
				if ( bTransactionOk ) {
					mCommComponentI.ExecuteNonQuery();
				}
			} catch ( Exception err ) {
				ExitSystem( err.Message );
			}
		}
		
		/// <summary>
		/// Clears bTransactionOk so every later guarded execute is skipped, rolls back the shared
		/// transaction and shows szError; it does not close the form. A rollback that throws, for
		/// instance after ProcessKit already rolled back, is ignored.
		/// </summary>
		private void ExitSystem( string szError ) {
			bTransactionOk = false;
			
			try {
				FrmMain.pTransaction.Rollback();
			} catch {
				
			}

			MessageBox.Show( szError, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
		}
		
		private void GridViewPaintTab ( object sender, System.Windows.Forms.PaintEventArgs e ) {
			mGeneral.PaintTab( sender, e );
		}

		private void SearchItem( object sender, System.EventArgs e) {
			try {
				dsInventoryKit.InventoryKitLog.Clear();
			} catch {}
			// Going through ToShortDateString drops the time of day. The From date is moved one
			// day forward, so a From value on day N becomes @adj_dt_fr of day N+1; @adj_dt_to
			// keeps the To date.
			DateTime d = DateTime.Parse( dtpLogFrom.Value.ToShortDateString() );
			d = d.AddDays(1);
			comPmsAdjList.Parameters["@adj_dt_to"].Value = DateTime.Parse(dtpLogTo.Value.ToShortDateString());
			comPmsAdjList.Parameters["@adj_dt_fr"].Value = d;
			// The shared connection is opened only if it is closed, and closed afterwards either
			// way. A failed load is swallowed and leaves the log empty before TBRecord shows the
			// count.
			if ( FrmMain.ConnectionStd.State == ConnectionState.Closed ) FrmMain.ConnectionStd.Open();
			try {
				dsInventoryKit.InventoryKitLog.Load( comPmsAdjList.ExecuteReader());
			} catch {}
			FrmMain.ConnectionStd.Close();
			
			TBRecord();
		}

		/// <summary>
		/// Does nothing when there are no kit rows. Otherwise it takes the next number from the kit
		/// sequence when mRepoComm is checked, or from the adjustment sequence when it is not,
		/// shows it and saves it as that sequence's last number.
		/// </summary>
		private void CmdSave_Click( object sender, System.EventArgs e)
		{
			string newNo = "";
			
			if ( dvKit.Count <= 0 ) {
				return;
			}

			if (mRepoComm.Checked)
			{
				newNo = mGeneral.GetNewNumber(LorveNiaConst.Kit);
			}
			else
			{
				newNo = mGeneral.GetNewNumber(LorveNiaConst.AdjustmentSequence);
			}
			txtNumber.Text = newNo;
			txtNumber.Focus();
			
			if ( mRepoComm.Checked ) mGeneral.SaveLastNumber( LorveNiaConst.Kit, newNo );
			else
								   	 mGeneral.SaveLastNumber( LorveNiaConst.AdjustmentSequence, newNo );
		}
		
		private void ControlSizing ( object sender, System.EventArgs e ) {
			// Once a maximized layout is in place, resizing is skipped unless ControlEvent is set.
			// tViewer stays hidden until ShowViewer, _KeyPress or ControlSizing(bool) shows it
			// again.
			if ( bMaximizedLayout && ! ControlEvent )
			{
				return;
			}
			tViewer.Visible = false;
			mGeneral.ControlsSizeGet(this, iLayoutWidth, iLayoutHeight );
			
			mGeneral.SetSplitterLocationS(comViewerFind.Top+comViewerFind.Height, splitContainerControl2);
			mGeneral.SetSplitterLocationS(panelAdj.Top+panelAdj.Height, panelViewNFind );
			comItem.Height = pGeneral.Height;
			
			comNumber.Select(0, 0);
			comAdjustment.Select(0, 0);
			comDate.Select(0, 0);
			comViewerFind.Select(0, 0);
		}
		
		private void ShowViewer ( object sender, System.EventArgs e ) {
			tViewer.Visible = true;
		}
		
		/// <summary>
		/// Replays the sizing handler with this event's sender and arguments, then shows the viewer
		/// and focuses comItem.
		/// </summary>
		private void _KeyPress ( object sender, System.EventArgs e ) {
			object a = sender;
			EventArgs b = e;

			ControlSizing( a, b );
			tViewer.Visible = true;
			comItem.Select();
		}

		/// <summary>
		/// Records in FrmMain.pbIsMaximized whether the window was last maximized or restored, for
		/// ThreadCtrl to read. Every message still reaches the base handler.
		/// </summary>
		protected override void WndProc( ref System.Windows.Forms.Message m )
		{
			const int WM_SYSCOMMAND		= 0x0112;
			const int SC_RESTORE		= 0xF120;
			const int SC_MAXIMIZE		= 0xF030;
			
			switch ( m.Msg )
			{
				case WM_SYSCOMMAND:
					// The low four bits are masked off before comparing, e.g. 0xF032 & 0xFFF0 =
					// 0xF030, which matches SC_MAXIMIZE. Other system commands leave the flag as
					// it is.
					if ( ((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE ) {
						FrmMain.pbIsMaximized = false;
						if ( ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE ) {
							FrmMain.pbIsMaximized = true;
						}
					} 
					break;
				default:
					break;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Returns early when the window is flagged maximized and the layout is already maximized.
		/// Otherwise it reads WindowState on the UI thread and passes it to a worker thread.
		/// </summary>
		private void ThreadCtrl( object sender, System.EventArgs e )
		{
			bool bMaximized;

			if ( FrmMain.pbIsMaximized && bMaximizedLayout )
			{
				return;
			}
			bMaximizedLayout = false;
			
			bMaximized = false;
			if ( WindowState == FormWindowState.Maximized )
			{
				bMaximized = true;
			}
			
			new System.Threading.Thread(delegate() {
											ControlSizing( bMaximized );
			}).Start();
		}
		
		private void ControlSizing() {
			tViewer.Visible = true;
		}

		private void ControlSizing ( bool wOpt ) {
			// The wait and the write to bMaximizedLayout happen on the worker thread, and Invoke
			// moves the tViewer change onto the UI thread. An Invoke failure, such as a control
			// with no handle, is ignored.
			System.Threading.Thread.Sleep( 200 );
			bMaximizedLayout = wOpt;
			try{
				tViewer.Invoke((System.Windows.Forms.MethodInvoker) delegate() { ControlSizing(); }); }catch{}

		}
		
		/// <summary>
		/// Reselects the template saved under this form's title; FindString matches by prefix. When
		/// nothing matches, the first entry is used, and an empty list is left alone.
		/// </summary>
		private void ReportRefreshData() {
			string Str = "";
			
			if ( comViewerFind.Items.Count > 0 )
			{
				Str = mGeneral.GetLastReport( this.Text + "_CURRENTREPORT" );
				comViewerFind.SelectedIndex = comViewerFind.FindString( Str );
				if ( comViewerFind.SelectedIndex == -1 )
				{
					comViewerFind.SelectedIndex = 0;
				}
			}
		}
		
		/// <summary>
		/// The XtraReport is rebuilt only when the selected template's text differs from
		/// szLastReport, so repeated previews reuse one layout. The data rows are regenerated on
		/// every call.
		/// </summary>
		private void btnPreview_Click() {
			if ( comViewerFind.SelectedIndex == -1 ) {
				return;
			}
			
			System.Windows.Forms.Cursor RbT = Cursors.WaitCursor;
			
			Cursor.Current = RbT;
			
			if ( szLastReport != comViewerFind.Text ) {
				szLastReport = comViewerFind.Text;

				mGeneral.SaveLastReport( this.Text + LorveNiaConst.CurrentReportSapce, comViewerFind.Text );

				report = new DevExpress.XtraReports.UI.XtraReport();
				mGeneral.CreateReport( report, int.Parse(comViewerFind.SelectedValue.ToString()));
			}
			
			TempReportDatasource();
			report.DataSource = mRepoDataTable;
			DevExpress.XtraReports.UI.ReportPrintTool preview = new DevExpress.XtraReports.UI.ReportPrintTool( report );
			((DevExpress.XtraReports.UI.XtraReport)preview.Report).CreateDocument(false);	                                                    
			
			if ( bImmediatePrint )
			{		
				Cursor.Current = Cursors.Default;
				preview.PrintDialog();
			}
			else
			{
				preview.ShowPreviewDialog();
			}
			preview.Dispose();
		}
		
		/// <summary>
		/// Spreads kit detail lines over report rows: each row holds up to FrmMain.piReportLine
		/// lines in numbered columns such as item_id1 and item_id2, with one row per page.
		/// txtKitQty must hold a number, or double.Parse throws.
		/// </summary>
		private void TempReportDatasource()
		{
			int iRow;
			int iPage;
			int iLine;
			int iCount;
			int x;
			double dQty;
			string szItemCol, szNameCol, szUnitCol, szQtyCol, szLineCol;
			
			FrmMain.SetReportLines( report );
			
			if ( dsInventoryKit.Tables["InventoryKitReport"].Rows.Count > 0 )
			{
				try
				{
					dsInventoryKit.Tables["InventoryKitReport"].Clear();
				}
				catch{}
			}
			
			iPage = 1;
			this.BindingContext[mRepoDataTable].AddNew();
			iRow = this.BindingContext[mRepoDataTable].Position;
			mRepoDataTable[ iRow ]["kit_number"] = txtNumber.Text;
			mRepoDataTable[ iRow ]["kit_date"] = tDate.Value.Date;
			mRepoDataTable[ iRow ]["kit_item"] = txtKitItem.Text;
			mRepoDataTable[ iRow ]["kit_qty"] = double.Parse( txtKitQty.Text );
			mRepoDataTable[ iRow ]["kit_remark"] = comDate.Text;
			
			iCount = 1;
			iLine = 1;
			x = 0;
			while( x < dvKitDetail.Count )
			{
				// A row tagged "Z" is not printed, but iLine and iCount still advance below. It
				// leaves its slot blank and its line number unused.
				if( dvKitDetail[ x ]["tag"].ToString().Trim() != "Z" )
				{
					szItemCol = "item_id" + iLine.ToString();
					szNameCol = "item_name" + iLine.ToString();
					szUnitCol = "unt_id" + iLine.ToString();
					szQtyCol = "unt_qty" + iLine.ToString();
					szLineCol = "line_no" + iLine.ToString();
					
					mRepoDataTable[ iRow ][ szItemCol ] = dvKitDetail[ x ]["item_id"];
					mRepoDataTable[ iRow ][ szNameCol ] = GetItemName( dvKitDetail[ x ]["item_id"].ToString() );
					mRepoDataTable[ iRow ][ szUnitCol ] = FrmMain.GetDescription( dvKitDetail[ x ]["unt_id"].ToString().Trim(), dvUnit );
					try {
						dQty = double.Parse( dvKitDetail[ x ]["item_kit_qty"].ToString() );
					} catch {
						dQty = 0;
					}
					mRepoDataTable[ iRow ][ szQtyCol ] = dQty.ToString( FrmMain.pszNumberF0 );
					mRepoDataTable[ iRow ][ szLineCol ] = iCount.ToString();
					
					if ( iLine == FrmMain.piReportLine & dvKitDetail.Count > iCount )
					{
						mRepoDataTable[ iRow ].EndEdit();
						mRepoDataTable[ iRow ]["page_no"] = iPage;
						mRepoDataTable[ iRow ].EndEdit();
						iPage++;
						
						// Continuation rows repeat the date, item, quantity and remark, but not
						// kit_number.
						this.BindingContext[mRepoDataTable].AddNew();
						iRow = this.BindingContext[mRepoDataTable].Position;
						mRepoDataTable[ iRow ]["kit_date"] = tDate.Value.Date;
						mRepoDataTable[ iRow ]["kit_item"] = txtKitItem.Text;
						mRepoDataTable[ iRow ]["kit_qty"] = double.Parse( txtKitQty.Text );
						mRepoDataTable[ iRow ]["kit_remark"] = comDate.Text;
						iLine = 0;
					}
				}
				iLine++;
				iCount++;
				x++;
			}
			
			mRepoDataTable[ iRow ]["page_no"] = iPage;
			try
			{
				mRepoDataTable[ iRow ].EndEdit();
			}
			catch{}
		}
		
		/// <summary>
		/// Returns the trimmed name, or an empty string when mItemCbt has no such item.
		/// </summary>
		private string GetItemName( string szItem_id )
		{
			string szName = "";
			int i = mItemCbt.Find( szItem_id );
			if ( i != -1 )
			{
				szName = mItemCbt[ i ]["item_name"].ToString().Trim();
			}
			return szName;
		}
		
		/// <summary>
		/// Clearing szLastReport makes the next preview reload the template. Clone copies the
		/// table's columns without its rows, so the designer sees the fields.
		/// </summary>
		private void InventoryKitCreated()
		{
			szLastReport = "";
			Cursor.Current = Cursors.WaitCursor;
			
			report = new DevExpress.XtraReports.UI.XtraReport();
			//open report load style
			mGeneral.CreateReport( report, int.Parse(comViewerFind.SelectedValue.ToString()));
			report.DataSource = mRepoDataTable.Table.Clone();
			
			ReportDesigner Repdi = new ReportDesigner();
			Repdi.iID = int.Parse(comViewerFind.SelectedValue.ToString());
			Repdi.szRepType = szReportType;
			
			Repdi.xrDesignPanel.OpenReport(report);

			try
			{
				Repdi.ShowDialog();	
			}
			finally
			{
				// Because this runs in finally, a name set by the designer is picked up and the
				// dialog is disposed even if ShowDialog throws.
				if ( !string.IsNullOrEmpty( Repdi.szNewName ) )
				{
					RepositoryRefresh( Repdi.szNewName );
				}
				Repdi.Dispose();
			}
		}

		/// <summary>
		/// Acts only on the first tab while an entry is selected. The combo is pointed at
		/// alReportsNone so that it is not bound to alReports while that list is cleared and
		/// refilled, then Str is selected by prefix.
		/// </summary>
		private void RepositoryRefresh( string Str )
		{
			int iTab = tViewer.SelectedIndex;
			
			if ( iTab == 0 )
			{
				int iLast = comViewerFind.SelectedIndex;
				if ( iLast != -1 )
				{
					comViewerFind.DataSource = alReportsNone;

					alReports.Clear();
					
					mGeneral.SetComboBoxRep( szReportType, alReports );
					
					comViewerFind.DataSource = alReports;
					comViewerFind.SelectedIndex = comViewerFind.FindString(Str);
				}
			}
		}
		
		/// <summary>
		/// On tab 0, the toolbar is limited to save and restore while adding or editing, otherwise
		/// mReportToolbar is restored. Tab 1 gets print and Excel only.
		/// </summary>
		private void CmdTab_Click( object sender, System.EventArgs e )
		{
			int i = tViewer.SelectedIndex;
			
			switch(i) {
				case  0:
							if ( bAddMode | bEditMode ) {
								ReportInit(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
							} else {
								ReportInit(mReportToolbar);
							}
							break;
				case 1: 	ReportInit(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
							break;
			}
			TBRecord();
		}

		/// <summary>
		/// The count follows the visible tab: kits on tab 0 and log entries on tab 1. Other tabs
		/// leave the text unchanged.
		/// </summary>
		private void TBRecord() {
			int iv = tViewer.SelectedIndex;
			
			switch( iv ) {
				default:	break;
				case 0:		FrmMain.toolStripStatusLabel2.Text =	FrmMain.pszRecord + " : " + 
																	dvKit.Count.ToString( FrmMain.pszNumberF );
							break;
				case 1:		FrmMain.toolStripStatusLabel2.Text =	FrmMain.pszRecord + " : " + 
																	dvKitLog.Count.ToString( FrmMain.pszNumberF );
							break;
			}
		}
		
		private void TRXAssemblyEnable( bool eOpt ) {
			gridReclass.Enabled = eOpt;
		}
		
		private void ReclassItem_KeyDown( object sender, System.EventArgs e ) {
			if ( !bAddMode & !bEditMode ) {
				ReclassItemCheck();
				bReclassChanged = true;
			}
		}
		
		private void ItemChanger_KeyDown( object sender, System.EventArgs e ) {
			if ( !bAddMode & !bEditMode ) {
				ReclassItemCheck();
				bReclassChanged = true;
			}
			// bPosting stops this handler from re-entering if committing the editor raises it
			// again. bRowChanged lets Update_gvReclass commit the row next.
			if ( bPosting ) {
				return;
			}

			GridView GReclass = gridReclass.FocusedView as GridView;
			bPosting = true;
			GReclass.PostEditor();
			GReclass.CloseEditor();
			bPosting = false;
			
			bRowChanged = true;
		}
		
		private void Combo_Closeup( object sender, CloseUpEventArgs e )
		{
			bRowChanged = true;
		}
		
		/// <summary>
		/// Commits the focused row once for each change flagged by ItemChanger_KeyDown or
		/// Combo_Closeup, then copies component data into the detail row.
		/// </summary>
		private void Update_gvReclass( object sender, System.EventArgs e )
		{
			if ( !bRowChanged )
			{
				return;
			}

			GridView GReclass;
			GReclass = gridReclass.FocusedView as GridView;
			GReclass.UpdateCurrentRow();
			
			bRowChanged = false;

			TRXUpdateJournal();
		}

		/// <summary>
		/// DataView.Find searches dvComponent on its sort key. Four fields are copied across, then
		/// itt_id is replaced by the positioned kit row's itt_id. Errors, such as an out-of-range
		/// iReclassRow, are swallowed.
		/// </summary>
		private void TRXUpdateJournal()
		{
			int x = dvKit.Count;
			
			if ( x <= 0 )
			{
				return;
			}
			
			if ( bAddMode | bEditMode )
			{
				int h = iReclassRow;
				try
				{
					if ( h != -1 )
					{
						int j = dvComponent.Find( dvKitDetail[h]["item_id"]);
						if ( j != -1 )
						{
							dvKitDetail[h]["itt_id"] = dvComponent[j]["itt_id"];
							dvKitDetail[h]["unt_cost"] = dvComponent[j]["unt_cost"];
							dvKitDetail[h]["unt_qty"] = dvComponent[j]["unt_qty"];
							dvKitDetail[h]["loc_id_fr"] = dvComponent[j]["loc_id_fr"];
							if ( this.BindingContext[dvKit].Position != -1 )
							{
								dvKitDetail[ h ]["itt_id"] = dvKit[ this.BindingContext[dvKit].Position ]["itt_id"];
							}
							dvKitDetail[h].EndEdit();
						}
					}
				}
				catch { }
			}
		}

		private void ReclassItem_Click( object sender, System.EventArgs e )
		{
			ReclassItem();
		}
		/// <summary>
		/// Does nothing in add mode. The typed text is kept, comItem is set to szReclassItemID for
		/// ReclassItemPass, and the kept text is passed to the popup.
		/// </summary>
		private void ReclassItem()
		{
			if ( ! bAddMode )
			{				
				string Str = comItem.Text;
				
				comItem.Text = szReclassItemID;
				ReclassItemPass();
				mItemPopup.txtBarCode.Text = "";
				FrmMain.PopupDataGridShow( mItemPopup.mView, frmItemPopup, comItem, Str, "item_id", "item_name" );
			}
		}
	
		/// <summary>
		/// Keys 114 and 13 go through ReclassItemEsc, which moves to the chosen item. Keys 115 and
		/// 117 only close the popup, and other keys are ignored.
		/// </summary>
		private void ReclassItem_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			int i = e.KeyValue;
			switch ( i ){
				case 114:
					ReclassItemEsc();
					break;
				case 115:
					frmItemPopup.Close();
					comItem.Focus();
					break;
				case 117:
					frmItemPopup.Close();
					comItem.Focus();
					break;
				case 13:
					ReclassItemEsc();
					break;
			}
		}
		private void ReclassItem_Closeup( object sender, System.EventArgs e )
		{
			ReclassItemEsc();
		}
		
		private void ReclassItemEsc()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			// A list that shows no row gives no cell value, and then only the list closes.
			if ( ! mItemPopup.mView.IsGroupRow( mItemPopup.mView.FocusedRowHandle) && mItemPopup.mView.GetFocusedRowCellValue( mItemPopup.colItemId ) != null )
			{
				// The kit list moves only when the chosen item is found in dvKit; the popup closes
				// either way.
				int i = FrmMain.GetRecordPosition( dvKit, "item_id", mItemPopup.mView.GetFocusedRowCellValue( mItemPopup.colItemId ).ToString() );
				if ( i != -1 )
				{
					this.BindingContext[dvKit].Position = i;
				}
			}
			frmItemPopup.Close();
			comItem.Focus();
				
			Cursor.Current = Cursors.Default;
		}

		private void ReclassItemDown ( object sender, System.Windows.Forms.KeyEventArgs e ) {
			Keys i;
			i = e.KeyCode;
			
			switch ( i ) {
				// Keys 115 or 40 open the item popup only when there are kit rows to move to.
				case Keys.Enter:this.ProcessTabKey(true);
								break;
				default:		if ( e.KeyValue == 115 | e.KeyValue == 40 ) {
									if ( dvKit.Count > 0 ) {
										ReclassItem();
									}
								}
								break;
			}
		}
	}
}
