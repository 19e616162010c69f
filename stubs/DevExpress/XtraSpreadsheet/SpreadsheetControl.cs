// Stand-in for DevExpress.XtraSpreadsheet (not to be had here): SpreadsheetControl is a
// DataGridView over the active worksheet of its Document (a DevExpress.Spreadsheet workbook): it
// shows the cell texts, and what the user types or pastes (Ctrl+V, tab-separated) is written back
// into the cells. The name box shows the current cell's reference and moves to a typed one; the
// formula bar shows and edits the current cell's value. No formulas, formatting UI, ribbon,
// sheet tabs, charts or printing.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;

namespace DevExpress.XtraSpreadsheet
{
	public interface ISpreadsheetControl
	{
		IWorkbook Document { get; }
		Cell ActiveCell { get; }
		event EventHandler SelectionChanged;
	}

	public class SpreadsheetControl : DataGridView, ISpreadsheetControl
	{
		readonly Workbook document = new Workbook();
		int updating; bool filling;
		public SpreadsheetControl()
		{
			AllowUserToAddRows = false; AllowUserToDeleteRows = false; AutoGenerateColumns = false;
			SelectionMode = DataGridViewSelectionMode.CellSelect; RowHeadersWidth = 50;
			document.Changed += (s, e) => { if (updating == 0 && !filling) Fill(); };
			Fill();
		}
		public IWorkbook Document => document;
		public Worksheet ActiveWorksheet => document.Worksheets.ActiveWorksheet;
		public Cell ActiveCell => CurrentCell == null || ActiveWorksheet == null ? null : ActiveWorksheet.Cells[CurrentCell.RowIndex, CurrentCell.ColumnIndex];
		public void BeginUpdate() { updating++; }
		public void EndUpdate() { if (--updating <= 0) { updating = 0; Fill(); } }
		public bool LoadDocument(System.IO.Stream stream, DocumentFormat format) { bool ok = document.LoadDocument(stream, format); Fill(); return ok; }

		/// <summary>Shows the active sheet: at least 50 rows and 10 columns, more as used.</summary>
		void Fill()
		{
			var ws = ActiveWorksheet; if (ws == null) return;
			filling = true;
			var used = ws.GetUsedRange();
			int rows = Math.Max(50, used.RowCount + 10), cols = Math.Max(10, used.ColumnCount + 2);
			if (ColumnCount != cols) { Columns.Clear(); for (int c = 0; c < cols; c++) { int i = Columns.Add("c" + c, ws.Cells[0, c].GetReferenceA1().TrimEnd('1')); Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable; } }
			if (RowCount != rows) { RowCount = rows; for (int r = 0; r < rows; r++) Rows[r].HeaderCell.Value = (r + 1).ToString(); }
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < cols; c++)
				{
					var cell = ws.Cells[r, c];
					this[c, r].Value = cell.DisplayText;
					this[c, r].Style.BackColor = cell.Fill.BackgroundColor;
				}
			filling = false;
		}
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (filling || e.RowIndex < 0 || e.ColumnIndex < 0 || ActiveWorksheet == null) return;
			string s = Convert.ToString(this[e.ColumnIndex, e.RowIndex].Value) ?? "";
			filling = true;
			ActiveWorksheet.Cells[e.RowIndex, e.ColumnIndex].SetValue(double.TryParse(s, System.Globalization.NumberStyles.Float, document.Options.Culture, out double d) ? (object)d : s);
			filling = false;
			if (e.RowIndex >= RowCount - 2 || e.ColumnIndex >= ColumnCount - 1) Fill();
		}
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (!IsCurrentCellInEditMode && CurrentCell != null)
			{
				if (e.KeyData == (Keys.Control | Keys.V) && Clipboard.ContainsText()) { Paste(Clipboard.GetText()); return true; }
				if (e.KeyCode == Keys.Delete) { foreach (DataGridViewCell c in SelectedCells) c.Value = ""; return base.ProcessDataGridViewKey(e); }
			}
			return base.ProcessDataGridViewKey(e);
		}
		void Paste(string text)
		{
			int r0 = CurrentCell.RowIndex, c0 = CurrentCell.ColumnIndex;
			BeginUpdate();
			var lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
			for (int r = 0; r < lines.Length; r++)
			{
				var parts = lines[r].Split('\t');
				for (int c = 0; c < parts.Length; c++)
					ActiveWorksheet.Cells[r0 + r, c0 + c].SetValue(double.TryParse(parts[c], System.Globalization.NumberStyles.Float, document.Options.Culture, out double d) ? (object)d : parts[c]);
			}
			EndUpdate();
		}
	}

	/// <summary>Shows the current cell's reference; Enter on a typed reference moves there.</summary>
	public class SpreadsheetNameBoxControl : DevExpress.XtraEditors.ComboBoxEdit
	{
		SpreadsheetControl control;
		public new DefaultBoolean ReadOnly { get; set; }
		public SpreadsheetControl SpreadsheetControl
		{
			get => control;
			set { if (control != null) control.CurrentCellChanged -= Update2; control = value; if (control != null) control.CurrentCellChanged += Update2; }
		}
		void Update2(object s, EventArgs e) { var c = control.ActiveCell; if (c != null) EditValue = c.GetReferenceA1(); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode != Keys.Enter || control == null || ReadOnly == DefaultBoolean.True) return;
			try { var c = control.ActiveWorksheet.Cells[Convert.ToString(EditValue)]; control.CurrentCell = control[c.ColumnIndex, c.RowIndex]; } catch (Exception) { }
		}
	}

	/// <summary>Shows the current cell's value; Enter writes the typed text into the cell.</summary>
	public class SpreadsheetFormulaBarControl : TextBox
	{
		ISpreadsheetControl control;
		public ISpreadsheetControl SpreadsheetControl
		{
			get => control;
			set { if (control != null) control.SelectionChanged -= Update2; control = value; if (control != null) control.SelectionChanged += Update2; }
		}
		void Update2(object s, EventArgs e) { Text = control.ActiveCell?.DisplayText ?? ""; }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter && control?.ActiveCell != null) { control.ActiveCell.SetValue(Text); e.SuppressKeyPress = true; }
		}
	}
}
namespace DevExpress.XtraSpreadsheet.Commands { internal class Placeholder { } }
