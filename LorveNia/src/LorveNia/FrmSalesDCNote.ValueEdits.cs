/*
 * Handles edits to line values in the form's grids. Each cell editor's Leave handler reads the
 * editor's value, or the focused cell's display text if that is empty, and parses it as a double.
 * It then writes the value into the current row of zmu, found through the form's BindingContext
 * position, ends the row edit and calls RunCalculateTotal. The shared flag zna links the handlers:
 * LineValue_EditValueChanged sets it, and the Leave handlers act only while it is true, then clear
 * it. Most handlers also require zmy or zmx. Report-list refresh, report-designer setup and tab
 * painting sit alongside.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia;

public partial class FrmSalesDCNote : MDIForm
{
	private void RefreshReportList(string value)
	{
		// Acts only when zph's first entry is chosen and zst already has a selection. zst is bound
		// to zoo while zon is cleared and refilled by zmw.SetComboBoxRep, then bound back to zon.
		// The selection is then restored to the first item starting with value, or cleared if
		// FindString returns -1.
		if (zph.SelectedIndex == 0)
		{
			if (zst.SelectedIndex != -1)
			{
				zst.DataSource = zoo;
				zon.Clear();
				zmw.SetComboBoxRep(zok, zon);
				zst.DataSource = zon;
				zst.SelectedIndex = zst.FindString(value);
			}
		}
	}

	private void ReportDesigner_Loaded(object sender, DesignerLoadedEventArgs e)
	{
		// Takes the design panel from the designer host and sets two report properties, looked up
		// by name through TypeDescriptor, to false before editing starts.
		XRDesignPanel xRDesignPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
		TypeDescriptor.GetProperties(xRDesignPanel.Report)[bv.axad(60961)].SetValue(xRDesignPanel.Report, false);
		TypeDescriptor.GetProperties(xRDesignPanel.Report)[bv.axad(61140)].SetValue(xRDesignPanel.Report, false);
	}

	private void zzu(bool enabled)
	{
		((Control)ztv).Enabled = enabled;
	}

	private void LineValue_EditValueChanged(object sender, EventArgs e)
	{
		// RunEditRecord runs and znf is set only when neither zmy nor zmx is already set.
		if (!zmy)
		{
			if (!zmx)
			{
				RunEditRecord();
				znf = true;
			}
		}
		// zna is set on every call, even when RunEditRecord is skipped. The value handlers recalculate only
		// while it is true and then reset it, so each edit is applied at most once.
		zna = true;
	}

	private void repositoryItemTextBaseQTY_Leave(object sender, EventArgs e)
	{
		if ((zmy || zmx) && zna)
		{
			double result = 0.0;
			double num = 0.0;
			string text = "";
			try
			{
				text = ((ColumnView)ztw).EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = ((ColumnView)ztw).GetFocusedRowCellDisplayText(zuh).ToString();
			}
			int position = base.BindingContext[zmu].Position;
			bool flag;
			try
			{
				// TryParse reports failure by leaving num at 0.0 instead of throwing, so an
				// unparsable entry is stopped by the num != 0.0 test below.
				double.TryParse(text, out num);
				flag = true;
			}
			catch
			{
				flag = false;
			}
			try
			{
				result = (double)zmu[position].Row[bv.axad(16602)];
			}
			catch
			{
			}
			double result2;
			try
			{
				result2 = (double)zmu[position].Row[bv.axad(18361)];
			}
			catch
			{
				result2 = 0.0;
			}
			// A zero or unparsable entry leaves the row as it is, but the edit is still ended and
			// RunCalculateTotal still runs.
			if (flag && num != 0.0 && position != -1)
			{
				zmu[position].Row[bv.axad(63631)] = num;
				if (result != 0.0)
				{
					num -= result2;
					// Column 18336 becomes result * (num - result2), rounded with the form-wide
					// decimals and rounding mode. With num 10, result2 2 and result 3.5, it stores
					// 28.
					zmu[position].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(result * num), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}
			zmu[position].EndEdit();
			RunCalculateTotal();
			zna = false;
		}
	}

	private void TextAmount_Leave(object sender, EventArgs e)
	{
		// Unlike the other handlers, this one is gated only by zna and not by zmy or zmx.
		if (zna)
		{
			int position = base.BindingContext[zmu].Position;
			if (position != -1)
			{
				string text = "";
				try
				{
					text = ((ColumnView)ztw).EditingValue.ToString();
				}
				catch
				{
				}
				if (string.IsNullOrEmpty(text))
				{
					text = ((ColumnView)ztw).GetFocusedRowCellDisplayText(zuj).ToString();
				}
				double result;
				try
				{
					result = double.Parse(text);
				}
				catch
				{
					result = 0.0;
				}
				double num;
				try
				{
					num = (double)zmu[position].Row[bv.axad(63631)];
				}
				catch
				{
					num = 0.0;
				}
				double result2;
				try
				{
					result2 = (double)zmu[position].Row[bv.axad(16602)];
				}
				catch
				{
					result2 = 0.0;
				}
				double result5;
				try
				{
					result5 = (double)zmu[position].Row[bv.axad(18361)];
				}
				catch
				{
					result5 = 0.0;
				}
				if (num != 0.0 && result2 > 0.0)
				{
					num -= result5;
					double result3 = Convert.ToDouble(Math.Round(Convert.ToDecimal(result2 * num), FrmMain.piDecimal, FrmMain.pMRound));
					// A typed amount within 0.05 of the computed one is kept, and anything further
					// off is replaced. If the computed amount is 28.00, typing 28.03 stores 28.03,
					// while typing 28.10 stores 28.00. When num is 0 or result2 is not positive,
					// the typed amount is not written at all.
					if (result != result3 && Math.Abs(result - result3) < 0.05)
					{
						result3 = result;
					}
					zmu[position].Row[bv.axad(18336)] = result3;
				}
				RunCalculateTotal();
			}
			// zna is cleared even when there is no current row.
			zna = false;
		}
	}

	private void repositoryItemTextCuryTotalAmount_Leave(object sender, EventArgs e)
	{
		string value = "";
		try
		{
			value = ((ColumnView)ztw).EditingValue.ToString();
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(value))
		{
			value = ((ColumnView)ztw).GetFocusedRowCellDisplayText(zuk).ToString();
		}
		// Cells from grid ztw and grid zvb share the same write path through aaaa.
		aaaa(value);
	}

	private void repositoryItemTextEdit2_Leave(object sender, EventArgs e)
	{
		string value = "";
		try
		{
			value = ((ColumnView)zvb).EditingValue.ToString();
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(value))
		{
			value = ((ColumnView)zvb).GetFocusedRowCellDisplayText(zvd).ToString();
		}
		aaaa(value);
	}

	private void aaaa(string value)
	{
		if ((zmy || zmx) && zna)
		{
			double result = 0.0;
			int position = base.BindingContext[zmu].Position;
			bool flag;
			try
			{
				// A failed parse leaves result at 0.0, so an unreadable entry stores 0 in column
				// 16512.
				double.TryParse(value, out result);
				flag = true;
			}
			catch
			{
				flag = false;
			}
			if (flag)
			{
				zmu[position].Row[bv.axad(16512)] = result;
				zmu[position].EndEdit();
				RunCalculateTotal();
			}
			zna = false;
		}
	}

	private void repositoryItemTextCuryUnitCost_Leave(object sender, EventArgs e)
	{
		string value = "";
		try
		{
			value = ((ColumnView)ztw).EditingValue.ToString();
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(value))
		{
			value = ((ColumnView)ztw).GetFocusedRowCellDisplayText(zum).ToString();
		}
		aaad(value);
	}

	private void repositoryItemTextEdit5_Leave(object sender, EventArgs e)
	{
		string value = "";
		try
		{
			value = ((ColumnView)zvb).EditingValue.ToString();
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(value))
		{
			value = ((ColumnView)zvb).GetFocusedRowCellDisplayText(zvf).ToString();
		}
		aaad(value);
	}

	private void aaad(string value)
	{
		// No zmy, zmx or zna check is made here, yet zna is still cleared at the end.
		int position = base.BindingContext[zmu].Position;
		bool flag;
		double result = 0.0;
		try
		{
			double.TryParse(value, out result);
			flag = true;
		}
		catch
		{
			flag = false;
		}
		if (flag)
		{
			double result2;
			try
			{
				result2 = (double)zmu[position].Row[bv.axad(16512)];
			}
			catch
			{
				result2 = 0.0;
			}
			double num;
			try
			{
				num = (double)zmu[position].Row[bv.axad(18336)];
			}
			catch
			{
				num = 0.0;
			}
			// Column 16512 is kept only if it still reproduces the entered value. With 16512 = 10
			// and 18336 = 250, the check value is 25.00, so entering 25 keeps 10 and entering 30
			// resets it to 0.
			if (Math.Round(result2 / 100.0 * num, 2) != result)
			{
				zmu[position].Row[bv.axad(16512)] = 0;
			}
			zmu[position].Row[bv.axad(16555)] = result;
			zmu[position].EndEdit();
			RunCalculateTotal();
		}
		zna = false;
	}

	private void repositoryItemTextEdit6_Leave(object sender, EventArgs e)
	{
		string value = "";
		try
		{
			value = ((ColumnView)ztw).EditingValue.ToString();
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(value))
		{
			value = ((ColumnView)ztw).GetFocusedRowCellDisplayText(zur).ToString();
		}
		aaag(value);
	}

	private void repositoryItemTextEdit8_Leave(object sender, EventArgs e)
	{
		string value = "";
		try
		{
			value = ((ColumnView)zvb).EditingValue.ToString();
		}
		catch
		{
		}
		if (string.IsNullOrEmpty(value))
		{
			value = ((ColumnView)zvb).GetFocusedRowCellDisplayText(zvk).ToString();
		}
		aaag(value);
	}

	private void aaag(string value)
	{
		// Same flow as aaaa, but the parsed value goes to column 17250.
		if ((zmy || zmx) && zna)
		{
			double result = 0.0;
			int position = base.BindingContext[zmu].Position;
			bool flag;
			try
			{
				double.TryParse(value, out result);
				flag = true;
			}
			catch
			{
				flag = false;
			}
			if (flag)
			{
				zmu[position].Row[bv.axad(17250)] = result;
				zmu[position].EndEdit();
				RunCalculateTotal();
			}
			zna = false;
		}
	}

	private void TabPage_Paint(object sender, PaintEventArgs e)
	{
		// Tab drawing is left entirely to zmw.PaintTab.
		zmw.PaintTab(sender, e);
	}
}
