/*
 * Runs the toolbar, record editing, printing, grid layout and detail loading for a sales invoice
 * history form. OnToolBarAction dispatches on FrmMain.pToolBar to navigation, save, restore,
 * print, preview, Excel export and attachments. Every navigation step first calls
 * ConfirmPendingChanges, which saves or discards the current edit. Key, mouse and combo handlers
 * set the shared flags gtq, gtm, gtr and gts. BeginEdit, SaveRecord and RestoreRecord read and
 * reset these flags, so edit mode starts on the first typed key or user-picked combo item and ends
 * on save or restore. Grid layouts go to the registry on close, and the designer layout is kept in
 * hcs for a later reset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using static LorveNia.LorveNiaEnum;
using System.Data.Odbc;
using SpreadsheetGear;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.Utils.Menu;
using System.Drawing.Printing;
namespace LorveNia
{
	public partial class FrmSalesInvoiceHis:MDIForm
	{
		
		private void OnToolBarAction(object sender, EventArgs e)
		{
			
			// gtp enables InvoiceNumber_Changed and Company_Changed. When gtn is false the call
			// only sets gtn and returns, and the next call clears gtn and acts, so actions run on
			// every second invocation.
			gtp = true;
			if (!gtn)
			{
				gtn = true;
				return ;
			}
			gtn = false;
			
			this.BackColor = gtg;
			switch (FrmMain.pToolBar)
			{
				// Pending edits on the current row are resolved before the position moves. The
				// binding manager keeps Position within 0..Count-1, so MovePrevious at row 0 stays
				// on row 0.
				case LorveNiaEnum.TableMovementText.MoveFirst: 
					ConfirmPendingChanges();
					this.BindingContext[gvs].Position = 0;
					break;
				
				case LorveNiaEnum.TableMovementText.MovePrevious: 
					ConfirmPendingChanges();
					this.BindingContext[gvs].Position = this.BindingContext[gvs].Position - 1;
					break;
				
				case LorveNiaEnum.TableMovementText.MoveNext: 
					ConfirmPendingChanges();
					this.BindingContext[gvs].Position = this.BindingContext[gvs].Position + 1;
					break;
				
				case LorveNiaEnum.TableMovementText.MoveLast: 
					ConfirmPendingChanges();
					this.BindingContext[gvs].Position = this.BindingContext[gvs].Count - 1;
					break;
				
				// Clearing gto stops Control_Leave from calling ConfirmPendingChanges during the
				// restore. RestoreRecord sets gto again at its end.
				case LorveNiaEnum.TableMovementText.RecordRestore: 
					gto = false;
					RestoreRecord();
					break;
				
				case LorveNiaEnum.TableMovementText.RecordSave: 
					Cursor.Current = Cursors.WaitCursor;
					SaveRecord();
					Cursor.Current = Cursors.Default;
					break;
				
				// gtt tells heh whether to print (true) or preview (false). Tab 0 prints the
				// current record only when rows exist, tab 2 prints the grid, and other tabs do
				// nothing.
				case LorveNiaEnum.TableMovementText.Print: 
					gtt = true;
					if (gve.SelectedIndex == 0)
					{
						if (gvs.Count > 0)
							heh();
					}
					else if (gve.SelectedIndex == 2)
						PrintGrid(true);
					break;
				
				case LorveNiaEnum.TableMovementText.Preview: 
					gtt = false;
					if (gve.SelectedIndex == 0)
					{
						if (gvs.Count > 0)
							heh();
					}
					else if (gve.SelectedIndex == 2)
						PrintGrid(false);
					break;
				
				case LorveNiaEnum.TableMovementText.Excel: 
					FrmMain.ShowExcel(gxq.Text, gyp, this);
					break;
				
				case LorveNiaEnum.TableMovementText.Attach: 
					// The using block disposes the worksheet once the modal dialog closes.
					// Attachments are keyed by invoice number and "SaleTax", the same key
					// CheckAttached uses in LoadInvoiceDetail.
					using (FrmWorkSheet workSheet = new FrmWorkSheet())
					{
						workSheet.LoadData(gvi.Text, "SaleTax", true);
						workSheet.ShowDialog(this);
					}
					break;
			}
		}
		
		/// <summary>
		/// Builds an A4 DevExpress link over grid gyp with a 30-unit top margin and the header from
		/// Link_CreateReportHeaderArea. A new PrintDocument supplies the default printer name when
		/// print is true; otherwise a preview opens.
		/// </summary>
		private void PrintGrid(bool print)
		{
			DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
			IPrintable printable = gyp;
			DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem);
			link.PaperKind = System.Drawing.Printing.PaperKind.A4;
			link.Margins.Top = 30;
			link.CreateReportHeaderArea += new CreateAreaEventHandler(Link_CreateReportHeaderArea);
			link.Component = printable;
			link.CreateDocument();
			if (print)
			{
				System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
				link.Print(document.PrinterSettings.PrinterName);
			}
			else
				link.ShowPreview();
		}
		
		private void Link_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
		{
			// The title is the form caption and the tab caption joined by "/", drawn centred in
			// 20pt bold across a 50-unit band the width of the page.
			string title = this.Text + "/" + gve.SelectedTab.Text;
			e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
			e.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);
			SizeF pageSize = e.Graph.ClientPageSize;
			RectangleF area = new RectangleF(0, 0, pageSize.Width, 50);
			e.Graph.DrawString(title, Color.Black, area, DevExpress.XtraPrinting.BorderSide.None);
		}
		
		private void BeginEdit()
		{
			// Does nothing on an empty list. Otherwise it enters edit mode (gtm), re-arms leave
			// confirmation (gto), records the row position in gtx and limits the toolbar to save
			// and restore.
			if (gvs.Count == 0)
				return ;
			gtq = false;
			gtm = true;
			gto = true;
			gtx = this.BindingContext[gvs].Position;
			CalculateTotals();
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
		
		private void SaveRecord()
		{
			gto = false;
			gtq = false;
			// When nothing is selected but items exist, the first item is chosen so the bound
			// value is not left empty.
			if (gwh.SelectedIndex == -1 & gwh.Items.Count > 0)
				gwh.SelectedIndex = 0;
			// Moving focus to gvi makes the edited control push its value before EndCurrentEdit
			// commits the row.
			gvi.Select();
			this.BindingContext[gvs].EndCurrentEdit();
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			gtj = (DataRowView) this.BindingContext[gvs].Current;
			// Two key columns and InvSchItemID are copied from the current row into gta's
			// parameters of the same names.
			gta.Parameters["__UNREADABLE_19620__"].Value = gtj["__UNREADABLE_19620__"];
			gta.Parameters["__UNREADABLE_19669__"].Value = gtj["__UNREADABLE_19669__"];
			gta.Parameters["InvSchItemID"].Value = gtj["InvSchItemID"];
			try
			{
				gta.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			FrmMain.ConnectionStd.Close();
			gtm = false;
			gtq = false;
			gto = true;
			gts = false;
			// Processes any queued keystrokes, such as the {TAB} sent by the KeyDown handlers,
			// before focus returns to gvi.
			SendKeys.Flush();
			gvi.Select();
			FormatAmountBoxes();
			RefreshToolbar(gtf);
		}
		
		private void RestoreRecord()
		{
			gtq = false;
			gtr = false;
			if (gvs.Count > 0)
			{
				// CancelCurrentEdit drops values not yet pushed into the row, and RejectChanges
				// reverts values already written to it. The -1 guard skips the revert when no row
				// is current.
				this.BindingContext[gvs].CancelCurrentEdit();
				if (this.BindingContext[gvs].Position != -1)
					gvs[this.BindingContext[gvs].Position].Row.RejectChanges();
			}
			gtm = false;
			gtq = false;
			gto = true;
			gts = false;
			FormatAmountBoxes();
			RefreshToolbar(gtf);
		}
		
		private void ConfirmPendingChanges()
		{
			// Acts only when a change is pending (gtq) and gti has rows. In edit mode any answer
			// other than No saves; outside edit mode the change is discarded.
			if (gtq)
			{
				if (this.BindingContext[gti].Count > 0)
				{
					if (gtm)
					{
						gue = gtl.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
						if (gue == DialogResult.No)
						{
							gto = false;
							RestoreRecord();
						}
						else
							SaveRecord();
					}
					else
						RestoreRecord();
				}
			}
			gto = false;
			gtp = true;
		}
		
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarState)
		{
			gtl.RefreshColor(this, toolbarState, "");
		}
		
		private void RefreshParentColor()
		{
			// Switching the parent's colour away and back leaves it unchanged but raises its
			// colour change, so the parent repaints.
			Color color = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = color;
		}
		
		private void FrmSalesInvoiceHis_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Form state and grid layouts are saved before pending edits are resolved. The FrmMain
			// flags then tell the main form to refresh its menu and disable the toolbar.
			gtl.SaveFormState(this, gtw, gtv);
			SaveOrRestoreLayout(true);
			ConfirmPendingChanges();
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesHis;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshParentColor();
			this.Dispose();
		}
		
		private void SaveOrRestoreLayout(bool save)
		{
			if (save)
			{
				// Keys combine "SalesInvoiceHis", the form caption and the grid name. For example,
				// caption "A" and grid "B" give "SalesInvoiceHisAB", so a changed caption reads a
				// different key.
				gyq.SaveLayoutToRegistry("SalesInvoiceHis" + this.Text + gyq.Name);
				gzt.SaveLayoutToRegistry("SalesInvoiceHis" + this.Text + gzt.Name);
				haw.SaveLayoutToRegistry("SalesInvoiceHis" + this.Text + haw.Name);
			}
			else
			{
				// The layout gyq has before the registry restore is written to hcs, which
				// ResetLayout_Click reads back. Each seek to 0 makes the next read or write start
				// at the beginning.
				hcs.Seek(0, SeekOrigin.Begin);
				gyq.SaveLayoutToStream(hcs);
				hcs.Seek(0, SeekOrigin.Begin);
				gyq.RestoreLayoutFromRegistry("SalesInvoiceHis" + this.Text + gyq.Name);
				gzt.RestoreLayoutFromRegistry("SalesInvoiceHis" + this.Text + gzt.Name);
				haw.RestoreLayoutFromRegistry("SalesInvoiceHis" + this.Text + haw.Name);
			}
		}
		
		private void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridMenuType menuType = e.MenuType;
			// Column header menu items are disabled by position (indexes 3 and 4), so this depends
			// on the grid's menu order.
			if (menuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
			{
				GridViewMenu menu = e.Menu;
				menu.Items[3].Enabled = false;
			}
			if (menuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
			{
				GridViewMenu menu = e.Menu;
				menu.Items[4].Enabled = false;
			}
		}
		
		private void GridView_GroupPanelMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
				return ;
			// Adds a "Reset To Default" entry only to the group panel menu; other menu types
			// return early.
			DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu groupPanelMenu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
			DevExpress.Utils.Menu.DXMenuItem menuItem = new DevExpress.Utils.Menu.DXMenuItem("Reset To Default", this.ResetLayout_Click);
			menuItem.Tag = e.Menu;
			groupPanelMenu.Items.Add(menuItem);
		}
		
		private void ResetLayout_Click(object sender, EventArgs e)
		{
			DevExpress.Utils.Menu.DXMenuItem menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
			object tag = menuItem.Tag;
			// Reloads the gyq layout captured in hcs, then rewinds the stream so a later reset
			// reads it again. gzt and haw are not reset here.
			hcs.Seek(0, SeekOrigin.Begin);
			gyq.RestoreLayoutFromStream(hcs);
			hcs.Seek(0, SeekOrigin.Begin);
		}
		
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clears the keyboard and mouse flags so a selection change caused by the tab switch
			// does not start an edit.
			gtr = false;
			gts = false;
			switch (gve.SelectedIndex)
			{
				case 0: 
					// On tab 0 the toolbar stays limited to save and restore while an edit is
					// open; otherwise it returns to the state stored in gtf.
					if (gtm)
					{
						RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
						CalculateTotals();
					}
					else
						RefreshToolbar(gtf);
					break;
				
				case 1: 
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					FormatAmountBoxes();
					break;
				
				case 2: 
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
					break;
				
				case 3: 
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					break;
			}
			UpdateRecordCount();
		}
		
		/// <summary>
		/// Tabs 0 and 1 count gvs, tab 2 counts gxv and tab 3 clears the label. Any other index
		/// leaves the label unchanged.
		/// </summary>
		private void UpdateRecordCount()
		{
			int tabIndex = gve.SelectedIndex;
			switch (tabIndex)
			{
				case 0: 
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + gvs.Count.ToString(FrmMain.pszNumberF);
					break;
				
				case 1: 
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + gvs.Count.ToString(FrmMain.pszNumberF);
					break;
				
				case 2: 
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + gxv.Count.ToString(FrmMain.pszNumberF);
					break;
				
				case 3: 
					FrmMain.toolStripStatusLabel2.Text = "";
					break;
			}
		}
		
		private void LoadInvoiceDetail(string invoiceId)
		{
			Cursor.Current = Cursors.WaitCursor;
			int row = this.BindingContext[gvs].Position;
			if (row != -1)
			{
				gti.RowFilter = "";
				try
				{
					// Cast failures, such as from DBNull, are ignored and the date pickers keep
					// their previous values.
					gxz.Value = (DateTime) gvs[row]["InvSchTaxDate"];
					gya.Value = (DateTime) gvs[row]["InvSchDueDate"];
				}
				catch
				{
				}
				try
				{
					// The rate falls back to 1 when the cast fails or gives 0. For example, DBNull
					// or 0 both give gud = 1.
					gud = (double) gvs[row]["RateAmount"];
				}
				catch
				{
					gud = 1;
				}
				if (gud == 0)
				{
					gud = 1;
				}
				try
				{
					gvw.SalesDetail.Clear();
				}
				catch
				{
				}
				gtb.Parameters["InvSchID"].Value = invoiceId;
				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();
				try
				{
					gvw.SalesDetail.Load(gtb.ExecuteReader());
				}
				catch (System.SystemException ex)
				{
					MessageBox.Show(ex.Message);
				}
				FrmMain.ConnectionStd.Close();
				// Totals are computed before AcceptChanges, so the computed values become the
				// unchanged baseline of the detail rows.
				CalculateTotals();
				gti.Table.AcceptChanges();
				gti.Sort = "InvSchItemID";
				gsz.Parameters["ID"].Value = gvp.Text;
				gsz.Parameters["InvSchID"].Value = gvi.Text;
				double storedTotal = 0;
				if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
					FrmMain.ConnectionDb.Open();
				try
				{
					// If the scalar fails or returns null, storedTotal stays 0.
					storedTotal = System.Double.Parse(gsz.ExecuteScalar().ToString());
				}
				catch
				{
				}
				FrmMain.ConnectionDb.Close();
				// Only the whole-number parts are compared, so 100.40 and 100.90 match but 100.9
				// and 101.0 do not. On a mismatch checkBox1 is toggled and the totals recomputed;
				// if they still differ, the toggle is undone.
				if (Math.Floor(storedTotal) != Math.Floor(gty))
				{
					bool wasChecked = checkBox1.Checked;
					if (checkBox1.Checked)
					{
						checkBox1.Checked = false;
					}
					else
					{
						checkBox1.Checked = true;
					}
					CalculateTotals();
                    if (Math.Floor(storedTotal) != Math.Floor(gty))
                    {
					    checkBox1.Checked = wasChecked;
					    CalculateTotals();
                    }
				}
			}
			// Runs even when no row is current, so the attachment marker always reflects
			// invoiceId.
			hcq.Visible = gtl.CheckAttached(invoiceId, "SaleTax");
			Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Unlike LoadInvoiceDetail, this clears details only when gti has rows, loads by
		/// SalesInvID through gtc, ignores load errors silently, uses RecalculateTotals and skips
		/// the stored-total check.
		/// </summary>
		private void LoadSalesInvoiceDetail(string salesInvoiceId)
		{
			int row = this.BindingContext[gvs].Position;
			if (row != -1)
			{
				gti.RowFilter = "";
				try
				{
					gxz.Value = (DateTime) gvs[row]["InvSchTaxDate"];
					gya.Value = (DateTime) gvs[row]["InvSchDueDate"];
				}
				catch
				{
				}
				try
				{
					gud = (double) gvs[row]["RateAmount"];
				}
				catch
				{
					gud = 1;
				}
				if (gud == 0)
				{
					gud = 1;
				}
				try
				{
					if (gti.Count > 0)
					{
						gvw.SalesDetail.Clear();
					}
				}
				catch
				{
				}
				gtc.Parameters["SalesInvID"].Value = salesInvoiceId;
				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();
				try
				{
					gvw.SalesDetail.Load(gtc.ExecuteReader());
				}
				catch
				{
				}
				FrmMain.ConnectionStd.Close();
				gti.Sort = "InvSchItemID";
				RecalculateTotals();
				gti.Table.AcceptChanges();
			}
		}
		
		private void ShowCompanyAddress()
		{
			// gtq is saved and cleared while the address list is rebuilt, then restored on both
			// exits, so filling the list never counts as an edit.
			bool pendingChanges = gtq;
			gtq = false;
			int row = this.BindingContext[gvt].Position;
			gxt.Items.Clear();
			if (row == -1)
			{
				gtq = pendingChanges;
				return ;
			}
			try
			{
				if (!System.String.IsNullOrEmpty(gvt[row]["CompAddress01"].ToString().Trim()))
					gxt.Items.Add(gvt[row]["CompAddress01"].ToString().Trim().TrimEnd());
			}
			catch
			{
			}
			try
			{
				if (!System.String.IsNullOrEmpty(gvt[row]["CompAddress02"].ToString().Trim()))
					gxt.Items.Add(gvt[row]["CompAddress02"].ToString().Trim().TrimEnd());
			}
			catch
			{
			}
			try
			{
				if (!System.String.IsNullOrEmpty(gvt[row]["CompAddress03"].ToString().Trim()))
					gxt.Items.Add(gvt[row]["CompAddress03"].ToString().Trim().TrimEnd());
			}
			catch
			{
			}
			try
			{
				if (!System.String.IsNullOrEmpty(gvt[row]["CompCity"].ToString().Trim()))
					gxt.Items.Add(gvt[row]["CompCity"].ToString().Trim().TrimEnd());
			}
			catch
			{
			}
			try
			{
				// State and postcode share one line, added only when the state is non-blank. For
				// example, "S" and "1234" give "S 1234".
				if (!System.String.IsNullOrEmpty(gvt[row]["CompState"].ToString().Trim()))
					gxt.Items.Add((gvt[row]["CompState"].ToString().Trim().TrimEnd()) + " " + (gvt[row]["CompPostcode"].ToString().Trim().TrimEnd()));
			}
			catch
			{
			}
			gtq = pendingChanges;
		}
		
		private void InvoiceNumber_Changed(object sender, EventArgs e)
		{
			// gtp is set by OnToolBarAction and ConfirmPendingChanges; until then, text changes do
			// not reload the details.
			if (gtp)
			{
				LoadInvoiceDetail(gvi.Text);
			}
		}
		
		private void Company_Changed(object sender, EventArgs e)
		{
			if (gtp)
			{
				ShowCompanyAddress();
			}
		}
		
		private void Control_KeyPressTab(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				this.ProcessTabKey(true);
			}
		}
		
		private void Control_Leave(object sender, EventArgs e)
		{
			if (gtm)
			{
				// Leaving a control triggers confirmation only while an edit is open and gto
				// allows it.
				if (gto)
					ConfirmPendingChanges();
			}
		}
		
		private void Control_KeyPressEdit(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!gtm)
			{
				// Enter (13) and Escape (27) never start an edit; any other first key enters edit
				// mode and marks a pending change.
				switch (e.KeyChar)
				{
					case (char) 13: 
						break;
					
					case (char) 27: 
						break;
					
					default: 
						BeginEdit();
						gtq = true;
						break;
				}
			}
		}
		
		private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Enter: 
					System.Windows.Forms.SendKeys.Send("{TAB}");
					break;
			}
			// Marks user input for any key, including the Enter that is turned into a Tab.
			gtr = true;
		}
		
		private void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			gtr = true;
		}
		
		private void ComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Enter: 
					System.Windows.Forms.SendKeys.Send("{TAB}");
					break;
			}
			// gts marks combo input as user-driven, so only user changes start an edit. A change
			// with gts still false, such as from binding, is ignored.
			gts = true;
		}
		
		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!gtm & gts)
			{
				BeginEdit();
				gtq = true;
			}
		}
		
		private void ComboBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			gts = true;
		}
	}
}
