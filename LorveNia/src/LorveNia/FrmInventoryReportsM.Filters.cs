/*
 * Event handlers and helpers for an inventory pivot report. Three check boxes each show or hide
 * one pivot field, and each handler then renumbers all three fields in a fixed order.
 * Double-clicking a cell copies the records behind that cell into the bound list afzu and shows
 * them in a popup over the cell. Data loading goes to a SQLite or MySQL loader, and switching tabs
 * changes which toolbar actions are offered.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;

namespace LorveNia
{
	public partial class FrmInventoryReportsM : MDIForm
	{
		/// <summary>
		/// Each field keeps a fixed slot (afzj 0, afzk 1, afzl 2) or -1 when hidden, so hiding afzj
		/// still leaves afzk at 1 rather than moving it to 0.
		/// </summary>
		private void checkEditCategory_CheckedChanged(object sender, EventArgs e)
		{
			this.afzj.Visible = this.afzq.Checked;
			if (this.afzj.Visible)
			{
				this.afzj.AreaIndex = 0;
			}
			else
			{
				this.afzj.AreaIndex = -1;
			}
			if (this.afzk.Visible)
			{
				this.afzk.AreaIndex = 1;
			}
			else
			{
				this.afzk.AreaIndex = -1;
			}
			if (this.afzl.Visible)
			{
				this.afzl.AreaIndex = 2;
				return;
			}
			this.afzl.AreaIndex = -1;
		}

		private void checkEditSupplier_CheckedChanged(object sender, EventArgs e)
		{
			this.afzk.Visible = this.afzp.Checked;
			if (this.afzj.Visible)
			{
				this.afzj.AreaIndex = 0;
			}
			else
			{
				this.afzj.AreaIndex = -1;
			}
			if (this.afzk.Visible)
			{
				this.afzk.AreaIndex = 1;
			}
			else
			{
				this.afzk.AreaIndex = -1;
			}
			if (this.afzl.Visible)
			{
				this.afzl.AreaIndex = 2;
				return;
			}
			this.afzl.AreaIndex = -1;
		}

		private void checkEditProduct_CheckedChanged(object sender, EventArgs e)
		{
			this.afzl.Visible = this.afzo.Checked;
			if (this.afzj.Visible)
			{
				this.afzj.AreaIndex = 0;
			}
			else
			{
				this.afzj.AreaIndex = -1;
			}
			if (this.afzk.Visible)
			{
				this.afzk.AreaIndex = 1;
			}
			else
			{
				this.afzk.AreaIndex = -1;
			}
			if (this.afzl.Visible)
			{
				this.afzl.AreaIndex = 2;
				return;
			}
			this.afzl.AreaIndex = -1;
		}

		/// <summary>
		/// The popup has to be filled before it is shown, and e.Bounds places it over the clicked
		/// cell.
		/// </summary>
		private void pivotGridControlInventort_CellDoubleClick(object sender, PivotCellEventArgs e)
		{
			this.funcFillPopupData();
			this.afsy.Show(this.afzg, e.Bounds);
		}

		/// <summary>
		/// Rebuilds the popup rows from the focused cell's drill-down rows, mapping four source
		/// properties onto afzu columns.
		/// </summary>
		private void funcFillPopupData()
		{
			PivotDrillDownDataSource pivotDrillDownDataSource = this.afzg.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
			GridControl gridControl = this.afsx.dataGridOrderHis;
			// The grid is unbound while rows are added and rebound at the end.
			gridControl.DataSource = null;
			this.afzu.AllowNew = true;
			if (this.afzt.InventoryPivot.Count > 0)
			{
				this.afzt.InventoryPivot.Clear();
			}
			for (int i = 0; i < pivotDrillDownDataSource.RowCount; i++)
			{
				// AddNew moves the binding position to the new row, so Position is the index to
				// fill.
				base.BindingContext[this.afzu].AddNew();
				int position = base.BindingContext[this.afzu].Position;
				foreach (PropertyDescriptor current in ((ITypedList)pivotDrillDownDataSource).GetItemProperties(null))
				{
					// When aftd is set, PopupProductID fills the PopupRefNo column. This check
					// stands apart from the else-chain below, so the other columns are still
					// copied.
					if (this.aftd && current.Name == "PopupProductID")
					{
						this.afzu[position]["PopupRefNo"] = current.GetValue(pivotDrillDownDataSource[i]);
					}
					if (!this.aftd && current.Name == "PopupRefNo")
					{
						this.afzu[position]["PopupRefNo"] = current.GetValue(pivotDrillDownDataSource[i]);
					}
					else if (current.Name == "PopupCategory")
					{
						this.afzu[position]["PopupCategory"] = current.GetValue(pivotDrillDownDataSource[i]);
					}
					else if (current.Name == "PopupSupplier")
					{
						this.afzu[position]["PopupSupplier"] = current.GetValue(pivotDrillDownDataSource[i]);
					}
					else if (current.Name == "PopupProduct")
					{
						this.afzu[position]["PopupProduct"] = current.GetValue(pivotDrillDownDataSource[i]);
					}
				}
				// Commits the new row before the next AddNew.
				this.afzu[position].EndEdit();
			}
			this.afzu.AllowNew = false;
			this.afsx.dataGridOrderHis.DataSource = this.afzu;
		}

		private void execGetData()
		{
			// A value of 1 selects SQLite, and any other value selects MySQL.
			if (FrmMain.piDatabase == 1)
			{
				this.funcGetInventoryDatafromSqlLite(this.aftw.SelectedIndex);
				return;
			}
			this.funcGetInventoryDatafromMySql(this.aftw.SelectedIndex);
		}

		private void tabControlMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Only the first tab offers Excel export alongside printing.
			if (this.afze.SelectedTabPageIndex == 0)
			{
				base.funUpdateRefreshToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
				return;
			}
			base.funUpdateRefreshToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnly);
		}
	}
}
