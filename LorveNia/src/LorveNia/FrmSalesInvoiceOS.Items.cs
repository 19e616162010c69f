// FrmSalesInvoiceOS's constructor and the methods and handlers its steps call. GridView5's column
// menu stays empty (below).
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
			// The captions, then the designed sizes the layout scales from (ControlsSizeSave at its end).
			this.LoadLabel();
			// The skin colour: the change arms the toolbar step, which acts on every second change of the colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void SetDefaultToolbarButton(RefreshToolbarText value)
		{
			this.funUpdateRefreshToolbarText(value);
		}

		/// <summary>On activation FrmMain's toolbar takes the shown page's state again, with its record count.</summary>
		private void RefreshOnActivate(object sender, EventArgs e)
		{
			this.TabControl1_SelectedIndexChanged(sender, e);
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

		/// <summary>The size change runs the layout step; a maximized layout already settled (vc) is kept.</summary>
		private void FrmSalesInvoiceOS_SizeChanged(object sender, EventArgs e)
		{
			this.SalesInvoiceFrm_Layout(sender, e);
		}

		// Shows the record count; run after a load or a page change.
		private void vt()
		{
			this.ShowRecordCount();
		}

		// Reloads the chosen period (checkBox1_CheckedChanged, which nothing wires).
		private void vw()
		{
			this.LoadPeriodData();
		}

		// The first display lays the form out and shows the tabs.
		private void FrmSalesInvoiceOS_Shown(object sender, EventArgs e)
		{
			this.SalesInvoiceFrm_Leave(sender, e);
		}

		private void TabPage2_Paint(object sender, PaintEventArgs e)
		{
			this.mytabcontrol_Paint(sender, e);
		}

		// The column menu of GridView3 (and GridView2_1) with its grouping items 3 and 4 turned off.
		// GridView5's stays empty: this screen keeps no default layout to restore.
		private void GridView3_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Column)
			{
				e.Menu.Items[3].Enabled = false;
				e.Menu.Items[4].Enabled = false;
			}
		}
		private void GridView5_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { }
		// The designer's handler names.
		private void GridView3_CustomDrawFooter(object sender, RowCellCustomDrawEventArgs e) { this.gridView2_CustomDrawCell(sender, e); }
		private void GridView3_TopRowChanged(object sender, EventArgs e) { this.gvGrid_TopRowIndexChanged(sender, e); }

		// The two amount boxes of the Other page show the document's values: Enter and Down go to the next box,
		// Up to the one before, and typing changes nothing.
		private void PaymentTypeAdd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
				this.ProcessTabKey(true);
			if (e.KeyCode == Keys.Up)
				this.ProcessTabKey(false);
		}

		private void PaymentTypeAdd_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		// The button beside the Grid View page's From and To dates loads the invoices of that range and counts them.
		private void BtnCopyFromOS_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.sdtpTrans_ValueChanged(sender, e);
			Cursor.Current = Cursors.Default;
		}

		// The Grid View page's inner tabs (invoices, credit notes) each count their own rows.
		private void Tabcontrol3_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.checkBox2_CheckedChanged(sender, e);
		}

		// A page of the main tab control sets FrmMain's toolbar: the Detail page the screen's state, the Other
		// page none with its totals made again, the list pages print and export; then the page's row count.
		private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (this.TabControl1.SelectedIndex)
			{
				case 0:
					this.SetDefaultToolbarButton(this.x_strCurToolbarTxt);
					break;
				case 1:
					this.SetDefaultToolbarButton(RefreshToolbarText.DisableAll);
					this.CalculateDetail();
					this.CheckAmount();
					break;
				case 2:
				case 3:
					this.SetDefaultToolbarButton(RefreshToolbarText.PrintOnlyAndExcel);
					break;
			}
			this.ShowRecordCount();
		}

		/// <summary>The rows of the shown page in FrmMain's status bar: the invoices (DataView1) on the Detail and Other
		/// pages, the outstanding lines (DataView6) on the Invoice Outstanding page, and on the Grid View page
		/// those of its shown inner tab (the invoices of DataView5, the credit notes of DataView16).</summary>
		private void ShowRecordCount()
		{
			switch (this.TabControl1.SelectedIndex)
			{
				case 0:
				case 1:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.DataView1.Count.ToString(FrmMain.pszNumberF);
					break;
				case 2:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.DataView6.Count.ToString(FrmMain.pszNumberF);
					break;
				case 3:
					if (this.Tabcontrol3.SelectedTabPageIndex == 0)
						FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.DataView5.Count.ToString(FrmMain.pszNumberF);
					else
						FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.DataView16.Count.ToString(FrmMain.pszNumberF);
					break;
			}
		}

		// The Detail page's combo filters the list by its text once the form has loaded.
		private void txtDeliveryMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cmbLocFilter_SelectedIndexChanged(sender, e);
		}

		// Closing keeps the form's size (the Load reads it with GetFormState) and gives FrmMain back its menu item
		// and an empty toolbar.
		private void FrmSalesInvoiceOS_Closing(object sender, CancelEventArgs e)
		{
			this.GP.SaveFormState(this, this.ControlsSizeArray, this.ControlsFontArray);
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesOS;
			FrmMain.pbMenu = true;
			FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
			// The parent's colour is changed and put back, so it sees a change and refreshes.
			System.Drawing.Color backColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = backColor;
			base.Dispose();
		}

		// ResizeEnd shows the tabs again; a move waits for the move to settle before it does.
		private void FrmSalesInvoiceOS_EndResize(object sender, EventArgs e) { this.SalesInvoiceFrm_Shown(sender, e); }

		// FrmMain signals a toolbar command by setting the active screen's BackColor (twice: the command runs
		// on the second change, which puts the colour back): the navigator moves through the invoices, Print and
		// Preview run the report, Report Edit opens the chosen report in the designer.
		private void FrmSalesInvoiceOS_BackColorChanged(object sender, EventArgs e)
		{
			if (!this.x_bToolbarCalled)
			{
				this.x_bToolbarCalled = true;
				return;
			}
			this.x_bToolbarCalled = false;
			this.BackColor = this.x_clrDefault;
			switch (FrmMain.pToolBar)
			{
				case TableMovementText.MoveFirst:
					this.BindingContext[this.DataView1].Position = 0;
					break;
				case TableMovementText.MovePrevious:
					this.BindingContext[this.DataView1].Position = this.BindingContext[this.DataView1].Position - 1;
					break;
				case TableMovementText.MoveNext:
					this.BindingContext[this.DataView1].Position = this.BindingContext[this.DataView1].Position + 1;
					break;
				case TableMovementText.MoveLast:
					this.BindingContext[this.DataView1].Position = this.BindingContext[this.DataView1].Count - 1;
					break;
				case TableMovementText.Print:
					this.kd = true;
					this.FrmPreview();
					break;
				case TableMovementText.Preview:
					this.kd = false;
					this.FrmPreview();
					break;
				case TableMovementText.ReportEdit:
					if (this.ok.SelectedIndex != -1)
						this.ReportDesign();
					break;
			}
		}

		private void FrmSalesInvoiceOS_Move(object sender, EventArgs e) { this.SalesInvoiceFrm_Resize(sender, e); }
	}
}
