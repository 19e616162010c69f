// Stand-in for SpreadsheetGear.Windows.Forms (not to be had here): WorkbookView is a plain
// DataGridView over the cells of its workbook's first worksheet (typing into a cell writes the
// cell's formula/value, the grid shows the cell's text); FormulaBar is a plain text box not tied
// to a view; WorkbookDesigner is a window holding a WorkbookView. No formatting, fonts, colours,
// sheet tabs, charts or formula computing are shown.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpreadsheetGear.Windows.Forms
{
	public class CellBeginEditEventArgs : CancelEventArgs { }
	public delegate void CellBeginEditEventHandler(object sender, CellBeginEditEventArgs e);

	public class WorkbookView : DataGridView
	{
		IWorkbook workbook;
		int locks;

		public WorkbookView()
		{
			VirtualMode = true;
			AllowUserToAddRows = false;
			ActiveWorkbook = Factory.GetWorkbook();
		}

		/// <summary>The designer's saved state; kept, not applied.</summary>
		public string WorkbookSetState { get; set; }
		public new event CellBeginEditEventHandler CellBeginEdit;
		public IWorkbookSet ActiveWorkbookSet => workbook?.WorkbookSet;
		public IWorkbook ActiveWorkbook { get { return workbook; } set { workbook = value; Fill(); } }

		/// <summary>Lock while the workbook is changed by code; the grid shows the cells again on the last release.</summary>
		public void GetLock() { locks++; }
		public void ReleaseLock() { if (locks > 0 && --locks == 0) Fill(); }

		IRange Cells => workbook?.Worksheets.Count > 0 ? workbook.Worksheets[0].Cells : null;

		void Fill()
		{
			if (locks > 0) return;
			IRange used = Cells == null ? null : Cells.Worksheet.UsedRange;
			int cols = Math.Max(26, used == null ? 0 : used.Column + used.ColumnCount + 1);
			Rows.Clear();
			ColumnCount = cols;
			for (int c = 0; c < cols; c++)
				Columns[c].HeaderText = Cells == null ? "" : Cells[0, c].Address.Split('$')[1];
			RowCount = Math.Max(100, used == null ? 0 : used.Row + used.RowCount + 1);
			for (int r = 0; r < RowCount; r++) Rows[r].HeaderCell.Value = (r + 1).ToString();
			Invalidate();
		}

		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
		{
			e.Value = Cells?[e.RowIndex, e.ColumnIndex].Text;
			base.OnCellValueNeeded(e);
		}

		protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
		{
			if (Cells != null) Cells[e.RowIndex, e.ColumnIndex].Formula = Convert.ToString(e.Value);
			base.OnCellValuePushed(e);
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			var args = new CellBeginEditEventArgs();
			CellBeginEdit?.Invoke(this, args);
			e.Cancel = args.Cancel;
			base.OnCellBeginEdit(e);
		}
	}

	public class FormulaBar : TextBox { }

	public class WorkbookDesigner : Form
	{
		public WorkbookDesigner(IWorkbookSet workbookSet)
		{
			var view = new WorkbookView { Dock = DockStyle.Fill };
			if (workbookSet.Workbooks.Count > 0) view.ActiveWorkbook = workbookSet.Workbooks[0];
			Controls.Add(view);
		}
	}
}

// The callers name these namespaces in `using` lines only; each holds one marker type so that
// the line resolves.
namespace SpreadsheetGear.Advanced { public static class AdvancedNamespace { } }
namespace SpreadsheetGear.Advanced.Cells { public static class CellsNamespace { } }
namespace SpreadsheetGear.Shapes { public static class ShapesNamespace { } }
namespace SpreadsheetGear.Drawing { public static class DrawingNamespace { } }
namespace SpreadsheetGear.Charts { public static class ChartsNamespace { } }
