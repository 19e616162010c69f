// Stand-in for SpreadsheetGear's worksheets and ranges (see Workbook.cs for what the stand-in
// does and does not do). Rows and columns are counted from 0, as the callers' Cells[row, col] do.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using SpreadsheetGear.Data;

namespace SpreadsheetGear
{
	public enum FindLookIn { Formulas, Values }
	public enum LookAt { Whole, Part }
	public enum SearchOrder { ByRows, ByColumns }
	public enum SearchDirection { Next, Previous }

	public interface IFont { string Name { get; set; } double Size { get; set; } }
	public interface IInterior { System.Drawing.Color Color { get; set; } }

	public interface IRange
	{
		IRange this[string address] { get; }
		IRange this[int row, int column] { get; }
		IWorksheet Worksheet { get; }
		int Row { get; }
		int Column { get; }
		int RowCount { get; }
		int ColumnCount { get; }
		string Address { get; }
		IRange Cells { get; }
		IRange Columns { get; }
		object Value { get; set; }
		string Formula { get; set; }
		string Text { get; }
		string NumberFormat { get; set; }
		bool WrapText { get; set; }
		IFont Font { get; }
		IInterior Interior { get; }
		void Activate();
		void AutoFit();
		IRange Find(object what, IRange after, FindLookIn lookIn, LookAt lookAt, SearchOrder searchOrder, SearchDirection searchDirection, bool matchCase);
		void CopyFromDataTable(DataTable dataTable, SetDataFlags flags);
	}

	class Cell
	{
		public object Value;
		public string Formula;
		public string FormulaText => Formula ?? (Value is double ? ((double)Value).ToString("R", CultureInfo.CurrentCulture) : Convert.ToString(Value, CultureInfo.CurrentCulture));
	}

	class Worksheet : IWorksheet
	{
		internal const int MaxRows = 1048576, MaxColumns = 16384;
		internal readonly Dictionary<Tuple<int, int>, Cell> Data = new Dictionary<Tuple<int, int>, Cell>();
		/// <summary>Formats set on ranges, later ones over earlier ones: (range, property, value).</summary>
		internal readonly List<Tuple<Range, string, object>> Formats = new List<Tuple<Range, string, object>>();
		public Worksheet(string name) { Name = name; }
		public string Name { get; set; }
		public IRange Cells => new Range(this, 0, 0, MaxRows - 1, MaxColumns - 1);
		internal Tuple<int, int> ActiveCell = Tuple.Create(0, 0);

		public IRange UsedRange
		{
			get
			{
				var keys = Data.Where(d => d.Value.Value != null || d.Value.Formula != null).Select(d => d.Key).ToList();
				if (keys.Count == 0) return new Range(this, 0, 0, 0, 0);
				return new Range(this, keys.Min(k => k.Item1), keys.Min(k => k.Item2), keys.Max(k => k.Item1), keys.Max(k => k.Item2));
			}
		}

		internal object GetFormat(int r, int c, string property, object fallback)
		{
			for (int i = Formats.Count - 1; i >= 0; i--)
				if (Formats[i].Item2 == property && Formats[i].Item1.Holds(r, c)) return Formats[i].Item3;
			return fallback;
		}
	}

	class Range : IRange, IFont, IInterior
	{
		readonly Worksheet ws;
		readonly int r1, c1, r2, c2;
		public Range(Worksheet ws, int r1, int c1, int r2, int c2) { this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
		internal bool Holds(int r, int c) { return r >= r1 && r <= r2 && c >= c1 && c <= c2; }

		public IWorksheet Worksheet => ws;
		public int Row => r1;
		public int Column => c1;
		public int RowCount => r2 - r1 + 1;
		public int ColumnCount => c2 - c1 + 1;
		public string Address => "$" + ColumnName(c1) + "$" + (r1 + 1) + (r1 == r2 && c1 == c2 ? "" : ":$" + ColumnName(c2) + "$" + (r2 + 1));
		public IRange Cells => this;
		public IRange Columns => this;

		public IRange this[int row, int column] => new Range(ws, r1 + row, c1 + column, r1 + row, c1 + column);

		/// <summary>An A1 address ("B2", "$A$1:$C$9", "A:C", "2:5"), relative to this range.</summary>
		public IRange this[string address]
		{
			get
			{
				var m = Regex.Match(address ?? "", @"^\$?([A-Za-z]*)\$?(\d*)(?::\$?([A-Za-z]*)\$?(\d*))?$");
				if (!m.Success || m.Groups[1].Length == 0 && m.Groups[2].Length == 0)
					throw new ArgumentException("Not a cell address: " + address);
				bool second = m.Groups[3].Success;
				int ra = m.Groups[2].Length > 0 ? int.Parse(m.Groups[2].Value) - 1 : 0;
				int ca = m.Groups[1].Length > 0 ? ColumnIndex(m.Groups[1].Value) : 0;
				string rowB = second ? m.Groups[4].Value : m.Groups[2].Value, colB = second ? m.Groups[3].Value : m.Groups[1].Value;
				int rb = rowB.Length > 0 ? int.Parse(rowB) - 1 : SpreadsheetGear.Worksheet.MaxRows - 1;
				int cb = colB.Length > 0 ? ColumnIndex(colB) : SpreadsheetGear.Worksheet.MaxColumns - 1;
				return new Range(ws, r1 + ra, c1 + ca, r1 + rb, c1 + cb);
			}
		}

		static int ColumnIndex(string letters)
		{
			int n = 0;
			foreach (char ch in letters.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1);
			return n - 1;
		}

		static string ColumnName(int c)
		{
			string s = "";
			for (c++; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
			return s;
		}

		Cell Get(int r, int c) { Cell cell; ws.Data.TryGetValue(Tuple.Create(r, c), out cell); return cell; }
		IEnumerable<Tuple<int, int>> Stored() { return ws.Data.Keys.Where(k => Holds(k.Item1, k.Item2)).ToList(); }

		void SetAll(Action<Cell> set)
		{
			if ((long)RowCount * ColumnCount > 100000)
			{
				foreach (var k in Stored()) set(ws.Data[k]);
				return;
			}
			for (int r = r1; r <= r2; r++)
				for (int c = c1; c <= c2; c++)
				{
					Cell cell = Get(r, c);
					if (cell == null) ws.Data[Tuple.Create(r, c)] = cell = new Cell();
					set(cell);
				}
		}

		public object Value
		{
			get { return Get(r1, c1)?.Value; }
			set { object v = value is DBNull ? null : value; SetAll(cell => { cell.Value = v; cell.Formula = null; }); }
		}

		/// <summary>A formula ("=...") is kept as text; other text is stored as a number when it reads as one.</summary>
		public string Formula
		{
			get { return Get(r1, c1)?.FormulaText ?? ""; }
			set
			{
				string f = value ?? "";
				double d;
				object v = f.Length == 0 ? null : f.StartsWith("=") ? null
					: double.TryParse(f, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d) ? (object)d : f;
				SetAll(cell => { cell.Value = v; cell.Formula = f.StartsWith("=") ? f : null; });
			}
		}

		public string Text => TextOf(r1, c1);

		string TextOf(int r, int c)
		{
			Cell cell = Get(r, c);
			if (cell == null || cell.Value == null) return "";
			string format = (string)ws.GetFormat(r, c, "NumberFormat", "");
			var f = cell.Value as IFormattable;
			// The NumberFormat is applied as a .NET format string, whereas SpreadsheetGear reads
			// Excel number format codes. A code that means something else in .NET, such as "m" in
			// a date format (minute in .NET, month in Excel), gives other text here.
			return f != null && format.Length > 0 && format != "General" ? f.ToString(format, CultureInfo.CurrentCulture) : cell.FormulaText;
		}

		object Format(string property, object fallback) { return ws.GetFormat(r1, c1, property, fallback); }
		void SetFormat(string property, object value) { ws.Formats.Add(Tuple.Create(this, property, value)); }

		public string NumberFormat { get { return (string)Format("NumberFormat", "General"); } set { SetFormat("NumberFormat", value); } }
		public bool WrapText { get { return (bool)Format("WrapText", false); } set { SetFormat("WrapText", value); } }
		public IFont Font => this;
		public IInterior Interior => this;
		string IFont.Name { get { return (string)Format("Font.Name", "Arial"); } set { SetFormat("Font.Name", value); } }
		double IFont.Size { get { return (double)Format("Font.Size", 10.0); } set { SetFormat("Font.Size", value); } }
		System.Drawing.Color IInterior.Color { get { return (System.Drawing.Color)Format("Interior.Color", System.Drawing.Color.White); } set { SetFormat("Interior.Color", value); } }

		/// <summary>
		/// Only the active cell is kept here. Activating a range does not make its sheet the active
		/// worksheet, unlike in SpreadsheetGear.
		/// </summary>
		public void Activate() { ws.ActiveCell = Tuple.Create(r1, c1); }
		/// <summary>Column widths are not kept (nothing is laid out).</summary>
		public void AutoFit() { }

		/// <summary>
		/// The after argument is ignored here: the search starts at the first stored cell in the
		/// chosen order, or at the last one for Previous. SpreadsheetGear, like Excel, starts just
		/// past the after cell and wraps around the range.
		/// </summary>
		public IRange Find(object what, IRange after, FindLookIn lookIn, LookAt lookAt, SearchOrder searchOrder, SearchDirection searchDirection, bool matchCase)
		{
			string s = Convert.ToString(what, CultureInfo.CurrentCulture);
			var cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			var keys = Stored().Where(k => Get(k.Item1, k.Item2).Value != null || Get(k.Item1, k.Item2).Formula != null);
			keys = searchOrder == SearchOrder.ByRows ? keys.OrderBy(k => k.Item1).ThenBy(k => k.Item2) : keys.OrderBy(k => k.Item2).ThenBy(k => k.Item1);
			if (searchDirection == SearchDirection.Previous) keys = keys.Reverse();
			foreach (var k in keys)
			{
				string t = lookIn == FindLookIn.Values ? TextOf(k.Item1, k.Item2) : Get(k.Item1, k.Item2).FormulaText;
				if (lookAt == LookAt.Whole ? string.Equals(t, s, cmp) : t.IndexOf(s, cmp) >= 0)
					return new Range(ws, k.Item1, k.Item2, k.Item1, k.Item2);
			}
			return null;
		}

		/// <summary>Writes the table's rows from the range's top-left cell, its column names first unless NoColumnHeaders.</summary>
		public void CopyFromDataTable(DataTable dataTable, SetDataFlags flags)
		{
			int r = r1;
			if ((flags & SetDataFlags.NoColumnHeaders) == 0)
			{
				for (int c = 0; c < dataTable.Columns.Count; c++) this[0, c].Value = dataTable.Columns[c].ColumnName;
				r++;
			}
			foreach (DataRow row in dataTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				for (int c = 0; c < dataTable.Columns.Count; c++) new Range(ws, r, c1 + c, r, c1 + c).Value = row[c];
				r++;
			}
		}

		internal DataTable GetDataTable(string name, GetDataFlags flags)
		{
			var table = new DataTable(name);
			var used = (Range)ws.UsedRange;
			int last = Math.Min(r2, used.r2), cEnd = Math.Min(c2, used.c2);
			bool headers = (flags & GetDataFlags.NoColumnHeaders) == 0;
			for (int c = c1; c <= cEnd; c++)
			{
				string caption = headers ? TextOf(r1, c) : "";
				table.Columns.Add(caption.Length > 0 && !table.Columns.Contains(caption) ? caption : "Column" + (c - c1 + 1), typeof(object));
			}
			for (int r = headers ? r1 + 1 : r1; r <= last; r++)
			{
				var values = new object[table.Columns.Count];
				for (int c = c1; c <= cEnd; c++)
					values[c - c1] = (flags & GetDataFlags.FormattedText) != 0 ? TextOf(r, c) : (Get(r, c)?.Value ?? DBNull.Value);
				table.Rows.Add(values);
			}
			return table;
		}
	}
}
