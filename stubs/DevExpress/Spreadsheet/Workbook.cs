// Stand-in for DevExpress.Spreadsheet (not to be had here): a workbook holds worksheets and cell
// values that the code writes and reads back (by "A1" reference or row/column), with a display
// text through a .NET number format, a fill colour and a value search. It does not compute
// formulas, size columns, or read Excel files: LoadDocument reads plain tab-separated text (a
// form-feed line "\fName" starts a sheet).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.Spreadsheet
{
	public enum DocumentFormat { Undefined, Xls, Xlsx, Xlsm, Csv, Text, OpenXml }
	public enum SearchBy { Rows, Columns }
	public enum SearchIn { Values, Formulas, ValuesAndNotes }

	public class SearchOptions
	{
		public SearchBy SearchBy { get; set; }
		public SearchIn SearchIn { get; set; }
		public bool MatchEntireCellContents { get; set; }
	}
	public class WorkbookOptions { public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture; }
	public class Fill { public Color BackgroundColor { get; set; } = Color.Empty; }

	public interface IWorkbook
	{
		WorksheetCollection Worksheets { get; }
		WorkbookOptions Options { get; }
		void CreateNewDocument();
		bool LoadDocument(Stream stream, DocumentFormat format);
	}

	public class Workbook : IWorkbook
	{
		public Workbook() { Worksheets = new WorksheetCollection(this); CreateNewDocument(); }
		public WorksheetCollection Worksheets { get; }
		public WorkbookOptions Options { get; } = new WorkbookOptions();
		public event EventHandler Changed;
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public void CreateNewDocument() { Worksheets.Reset(); Worksheets.Add("Sheet1"); OnChanged(); }
		/// <summary>Reads the whole stream (from its start when it can seek) as tab-separated text.</summary>
		public bool LoadDocument(Stream stream, DocumentFormat format)
		{
			// The format argument is never read: every stream is taken as UTF-8 tab-separated
			// text, whereas DevExpress parses it by the format given, for example Xlsx as a
			// spreadsheet package.
			if (stream.CanSeek) stream.Position = 0;
			string text = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
			Worksheets.Reset();
			Worksheet ws = null; int row = 0;
			foreach (string line in text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'))
			{
				if (line.StartsWith("\f")) { ws = Worksheets.Add(line.Substring(1)); row = 0; continue; }
				if (ws == null) ws = Worksheets.Add("Sheet1");
				var parts = line.Split('\t');
				for (int c = 0; c < parts.Length; c++)
					if (parts[c].Length > 0) ws.Cells[row, c].SetValue(Parse(parts[c].Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\\\", "\\")));
				row++;
			}
			if (ws == null) Worksheets.Add("Sheet1");
			OnChanged();
			return true;
		}
		object Parse(string s) => double.TryParse(s, NumberStyles.Float, Options.Culture, out double d) ? (object)d : s;
	}

	public class WorksheetCollection : IEnumerable<Worksheet>
	{
		readonly Workbook book; readonly List<Worksheet> list = new List<Worksheet>(); int active;
		internal WorksheetCollection(Workbook book) { this.book = book; }
		internal void Reset() { list.Clear(); active = 0; }
		public int Count => list.Count;
		public Worksheet this[int index] => list[index];
		public Worksheet ActiveWorksheet { get => list.Count == 0 ? null : list[active]; set => active = Math.Max(0, list.IndexOf(value)); }
		public Worksheet Add(string name) { var w = new Worksheet(book, name); list.Add(w); return w; }
		public IEnumerator<Worksheet> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	/// <summary>A rectangular block of cells of one sheet.</summary>
	public class Range : IEnumerable<Cell>
	{
		internal Range(Worksheet sheet, int top, int left, int bottom, int right) { Worksheet = sheet; TopRowIndex = top; LeftColumnIndex = left; BottomRowIndex = bottom; RightColumnIndex = right; }
		public Worksheet Worksheet { get; }
		public int TopRowIndex { get; }
		public int LeftColumnIndex { get; }
		public int BottomRowIndex { get; }
		public int RightColumnIndex { get; }
		public int RowCount => BottomRowIndex - TopRowIndex + 1;
		public int ColumnCount => RightColumnIndex - LeftColumnIndex + 1;
		public string NumberFormat { get => Worksheet.Cells[TopRowIndex, LeftColumnIndex].NumberFormat; set { foreach (var c in this) c.NumberFormat = value; Worksheet.ColumnFormat(this, value); } }
		/// <summary>
		/// Only the top-left cell's Fill comes back, so setting BackgroundColor through a range of
		/// several cells colours just that one cell, where DevExpress colours the whole range.
		/// </summary>
		public Fill Fill => Worksheet.Cells[TopRowIndex, LeftColumnIndex].Fill;
		public string GetReferenceA1() => Worksheet.Ref(TopRowIndex, LeftColumnIndex) + (RowCount * ColumnCount > 1 ? ":" + Worksheet.Ref(BottomRowIndex, RightColumnIndex) : "");
		/// <summary>Does nothing (no column sizing).</summary>
		public void AutoFitColumns() { }
		public IEnumerator<Cell> GetEnumerator()
		{
			for (int r = TopRowIndex; r <= BottomRowIndex; r++) for (int c = LeftColumnIndex; c <= RightColumnIndex; c++) yield return Worksheet.Cells[r, c];
		}
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class Cell : Range
	{
		object value; string numberFormat;
		internal Cell(Worksheet sheet, int row, int column) : base(sheet, row, column, row, column) { }
		public int RowIndex => TopRowIndex;
		public int ColumnIndex => LeftColumnIndex;
		public new Fill Fill { get; } = new Fill();
		public new string NumberFormat { get => numberFormat ?? Worksheet.ColumnFormat(ColumnIndex); set => numberFormat = value; }
		internal object Value => value;
		public new void SetValue(object v) { value = v; Worksheet.Workbook.OnChanged(); }
		/// <summary>The value as text, through the number format where the value is a number or date.</summary>
		public string DisplayText
		{
			get
			{
				var f = NumberFormat; var ci = Worksheet.Workbook.Options.Culture;
				if (value == null) return "";
				// The format is used as a .NET format string, not as an Excel number format code
				// as in DevExpress: "0.00" shows 3.14159 as 3.14 in both, but "mm/dd/yyyy" puts
				// minutes first here where Excel reads months; a format that .NET rejects with
				// FormatException falls back to the plain value.
				if (!string.IsNullOrEmpty(f) && f != "@" && f != "General" && value is IFormattable x) { try { return x.ToString(f, ci); } catch (FormatException) { } }
				return value is IFormattable y ? y.ToString(null, ci) : value.ToString();
			}
		}
	}

	public class CellCollection : IEnumerable<Cell>
	{
		readonly Worksheet sheet;
		internal CellCollection(Worksheet sheet) { this.sheet = sheet; }
		public Cell this[int row, int column] => sheet.Get(row, column);
		public Cell this[string reference] { get { var p = Worksheet.Parse(reference); return sheet.Get(p.Y, p.X); } }
		public IEnumerator<Cell> GetEnumerator() => sheet.Stored().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
	public class ColumnCollection { readonly Worksheet s; internal ColumnCollection(Worksheet s) { this.s = s; } public Range this[int index] => new Range(s, 0, index, 1048575, index); }

	public class Worksheet
	{
		readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
		readonly Dictionary<int, string> columnFormats = new Dictionary<int, string>();
		internal Worksheet(Workbook book, string name) { Workbook = book; Name = name; Cells = new CellCollection(this); Columns = new ColumnCollection(this); }
		public Workbook Workbook { get; }
		public string Name { get; set; }
		public CellCollection Cells { get; }
		public ColumnCollection Columns { get; }
		internal Cell Get(int row, int col) { long k = (long)row << 20 | (uint)col; if (!cells.TryGetValue(k, out var c)) cells[k] = c = new Cell(this, row, col); return c; }
		internal IEnumerable<Cell> Stored() => cells.Values.OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex);
		internal string ColumnFormat(int col) => columnFormats.TryGetValue(col, out var f) ? f : null;
		internal void ColumnFormat(Range r, string f) { if (r.RowCount > 1000) for (int c = r.LeftColumnIndex; c <= r.RightColumnIndex; c++) columnFormats[c] = f; }
		/// <summary>From A1 to the last row and column that hold a value.</summary>
		public Range GetUsedRange()
		{
			var used = cells.Values.Where(c => c.Value != null && !(c.Value is string s && s.Length == 0)).ToList();
			return used.Count == 0 ? new Range(this, 0, 0, 0, 0) : new Range(this, 0, 0, used.Max(c => c.RowIndex), used.Max(c => c.ColumnIndex));
		}
		public IEnumerable<Cell> Search(string text, SearchOptions options)
		{
			var cmp = StringComparison.OrdinalIgnoreCase;
			// SearchIn is never read and every match is made on DisplayText, ignoring case, even
			// for SearchIn.Formulas, for which DevExpress searches the formulas.
			var list = cells.Values.Where(c => options.MatchEntireCellContents ? string.Equals(c.DisplayText, text, cmp) : c.DisplayText.IndexOf(text, cmp) >= 0);
			return (options.SearchBy == SearchBy.Columns ? list.OrderBy(c => c.ColumnIndex).ThenBy(c => c.RowIndex) : list.OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex)).ToList();
		}
		internal static Point Parse(string a1)
		{
			int i = 0, col = 0;
			a1 = a1.Trim().Replace("$", "").ToUpperInvariant();
			while (i < a1.Length && char.IsLetter(a1[i])) col = col * 26 + (a1[i++] - 'A' + 1);
			int row = i < a1.Length ? int.Parse(a1.Substring(i), CultureInfo.InvariantCulture) : 1;
			return new Point(col - 1, row - 1);
		}
		internal string Ref(int row, int col) { string s = ""; for (int c = col + 1; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s; return s + (row + 1); }
	}
}
