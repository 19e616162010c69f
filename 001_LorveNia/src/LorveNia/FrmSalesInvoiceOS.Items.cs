// FrmSalesInvoiceOS's constructor and the methods and handlers its pieces call that no piece holds,
// written from their callers and names. Handlers its designer piece wires whose work is in no file
// do nothing.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceOS
	{
		public FrmSalesInvoiceOS()
		{
			this.InitializeComponent();
			// The designed size, which the sizing code scales from.
			this.ControlsSizeArray = this.Width;
			this.ControlsFontArray = this.Height;
		}

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void SetDefaultToolbarButton(RefreshToolbarText value)
		{
			this.funUpdateRefreshToolbarText(value);
		}

		/// <summary>On activation FrmMain's toolbar takes this screen's state again.</summary>
		private void RefreshOnActivate(object sender, EventArgs e)
		{
			this.SetDefaultToolbarButton(this.x_strCurToolbarTxt);
		}

		/// <summary>Edit mode lets the detail grids take input; view mode (false) locks them.</summary>
		private void ChangeMode(bool edit)
		{
			this.GridView2.OptionsBehavior.Editable = edit;
			this.GridView3.OptionsBehavior.Editable = edit;
			this.x_strCurToolbarTxt = edit ? RefreshToolbarText.DisableAllExceptSaveRestore : RefreshToolbarText.DisableAllExceptNavigatorAttach;
		}

		/// <summary>Totals of the loaded rows (CalculateDetail) once the sales are in.</summary>
		private void SetValueSales()
		{
			this.CalculateDetail();
		}

		/// <summary>Shows the loaded invoices of one location (column LocationID).</summary>
		private void FilterByLocation(string location)
		{
			this.DsInventory.Sales.DefaultView.RowFilter = "LocationID = '" + location.Replace("'", "''") + "'";
		}

		private void LoadFirstLocation()
		{
			this.FilterByLocation(this.cmbLocFilter.Text);
		}

		private void LoadWithoutLocation()
		{
			this.DsInventory.Sales.DefaultView.RowFilter = "";
		}

		/// <summary>A size change while maximized waits for the next activation; else the controls
		/// take the new size at once.</summary>
		private void FrmSalesInvoiceOS_SizeChanged(object sender, EventArgs e)
		{
			if (!FrmMain.pbFontChange) return;
			if (FrmMain.pbIsMaximized && Form.ActiveForm != this.MdiParent)
				this.pbResizePending = true;
			else
				this.ka.ControlsSizeGet(this, this.ControlsSizeArray, this.ControlsFontArray);
		}

		// The totals follow the tax check boxes.
		private void vt()
		{
			this.CalculateDetail();
		}

		// Reloads the chosen period before the totals are made again.
		private void vw()
		{
			this.LoadPeriodData();
		}

		private void FrmSalesInvoiceOS_Shown(object sender, EventArgs e)
		{
			this.SalesInvoiceFrm_Shown(sender, e);
		}

		private void TabPage2_Paint(object sender, PaintEventArgs e)
		{
			this.mytabcontrol_Paint(sender, e);
		}

		// The column menu of GridView3 (and GridView2_1, which the designer gives the same handler) with
		// its grouping items 3 and 4 turned off, as the siblings' column menu handlers do it
		// (FrmSalesDemo's GridView_PopupMenuShowing, FrmSalesInvoiceC's ColumnMenu_PopupMenuShowing).
		// GridView5's stays empty: the siblings' other handler adds a restore-default-layout item, and
		// this screen keeps no default layout to restore.
		private void GridView3_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Column)
			{
				e.Menu.Items[3].Enabled = false;
				e.Menu.Items[4].Enabled = false;
			}
		}
		private void GridView5_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { }
		// The designer's names for the pieces' handlers of the same events.
		private void GridView3_CustomDrawFooter(object sender, RowCellCustomDrawEventArgs e) { this.gridView2_CustomDrawCell(sender, e); }
		private void GridView3_TopRowChanged(object sender, EventArgs e) { this.gvGrid_TopRowIndexChanged(sender, e); }
		private void PaymentTypeAdd_KeyDown(object sender, KeyEventArgs e) { }
		private void PaymentTypeAdd_KeyPress(object sender, KeyPressEventArgs e) { }
		private void BtnCopyFromOS_Click(object sender, EventArgs e) { }
		private void Tabcontrol3_SelectedIndexChanged(object sender, EventArgs e) { }
		private void TabControl1_SelectedIndexChanged(object sender, EventArgs e) { }
		private void txtDeliveryMethod_SelectedIndexChanged(object sender, EventArgs e) { }
		private void FrmSalesInvoiceOS_Closing(object sender, CancelEventArgs e) { }
		private void FrmSalesInvoiceOS_EndResize(object sender, EventArgs e) { this.SalesInvoiceFrm_Resize(sender, e); }
		private void FrmSalesInvoiceOS_BackColorChanged(object sender, EventArgs e) { }
		private void FrmSalesInvoiceOS_Move(object sender, EventArgs e) { }
	}
}
