// Stand-in for SpreadsheetGear (workbook engine; not to be had here): workbooks hold their
// worksheets and cells, and the values and formulas written into them read back; named ranges
// feed GetDataSet, CopyFromDataTable and Find work on the cells. It does not compute formulas
// (a formula is kept as text and its Value is null), does not size columns, and reads and writes
// no Excel file: SaveAs/SaveToStream write plain tab-separated text (one block per sheet) and
// Open/OpenFromStream read that text back; a binary Excel file is refused with an exception.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using SpreadsheetGear.Data;

namespace SpreadsheetGear
{
	public enum FileFormat { Excel8 }

	public static class Factory
	{
		public static IWorkbook GetWorkbook() { return GetWorkbookSet().Workbooks.Add(); }
		public static IWorkbookSet GetWorkbookSet() { return new WorkbookSet(); }
	}

	public interface IWorkbookSet { IWorkbooks Workbooks { get; } }
	public interface IWorkbooks
	{
		int Count { get; }
		IWorkbook this[int index] { get; }
		IWorkbook Add();
		IWorkbook Open(string path);
		IWorkbook OpenFromStream(Stream stream);
	}

	public interface IWorkbook
	{
		string Name { get; }
		IWorkbookSet WorkbookSet { get; }
		IWorksheets Worksheets { get; }
		IWorksheet ActiveWorksheet { get; }
		INames Names { get; }
		DataSet GetDataSet(string names, GetDataFlags flags);
		void SaveAs(string path, FileFormat format);
		void SaveToStream(Stream stream, FileFormat format);
	}

	public interface ISheet { string Name { get; set; } }
	public interface IWorksheet : ISheet { IRange Cells { get; } IRange UsedRange { get; } }
	public interface IWorksheets
	{
		int Count { get; }
		IWorksheet this[int index] { get; }
		IWorksheet this[string name] { get; }
		IWorksheet Add();
	}

	public interface IName { string Name { get; } string RefersTo { get; } IRange RefersToRange { get; } }
	public interface INames
	{
		int Count { get; }
		IName this[string name] { get; }
		IName Add(string name, string refersTo);
	}

	class WorkbookSet : IWorkbookSet, IWorkbooks
	{
		readonly List<IWorkbook> books = new List<IWorkbook>();
		public IWorkbooks Workbooks => this;
		public int Count => books.Count;
		public IWorkbook this[int index] => books[index];

		public IWorkbook Add()
		{
			var wb = new Workbook(this, "Book" + (books.Count + 1));
			wb.Worksheets.Add();
			books.Add(wb);
			return wb;
		}

		public IWorkbook Open(string path)
		{
			using (var fs = File.OpenRead(path))
			{
				var wb = (Workbook)OpenFromStream(fs);
				wb.Name = Path.GetFileName(path);
				return wb;
			}
		}

		public IWorkbook OpenFromStream(Stream stream)
		{
			var ms = new MemoryStream();
			stream.CopyTo(ms);
			byte[] data = ms.ToArray();
			// Binary workbooks (.xls compound files, .xlsx zip packages) are not read here.
			if (data.Length >= 2 && (data[0] == 0xD0 && data[1] == 0xCF || data[0] == 'P' && data[1] == 'K'))
				throw new NotSupportedException("Only plain tab-separated workbooks can be read here.");
			var wb = new Workbook(this, "Book" + (books.Count + 1));
			Worksheet ws = null;
			int row = 0;
			foreach (string line in Encoding.UTF8.GetString(data).TrimStart('\uFEFF').Replace("\r\n", "\n").Split('\n'))
			{
				if (line.StartsWith("\f")) { ws = wb.AddSheet(line.Substring(1)); row = 0; continue; }
				if (ws == null) ws = wb.AddSheet(null);
				string[] cells = line.Split('\t');
				for (int c = 0; c < cells.Length; c++)
					if (cells[c].Length > 0) ws.Cells[row, c].Formula = Unescape(cells[c]);
				row++;
			}
			if (ws == null) wb.AddSheet(null);
			books.Add(wb);
			return wb;
		}

		static string Unescape(string s)
		{
			return s.Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\\\", "\\");
		}
	}

	class Workbook : IWorkbook, IWorksheets, INames
	{
		readonly List<Worksheet> sheets = new List<Worksheet>();
		readonly Dictionary<string, IName> names = new Dictionary<string, IName>(StringComparer.OrdinalIgnoreCase);
		public Workbook(WorkbookSet set, string name) { WorkbookSet = set; Name = name; }
		public string Name { get; set; }
		public IWorkbookSet WorkbookSet { get; }
		public IWorksheets Worksheets => this;
		/// <summary>
		/// Here this is always the first worksheet. SpreadsheetGear gives the sheet that was last
		/// activated.
		/// </summary>
		public IWorksheet ActiveWorksheet => sheets.Count > 0 ? sheets[0] : null;
		public INames Names => this;

		int IWorksheets.Count => sheets.Count;
		public IWorksheet this[int index] => sheets[index];
		IWorksheet IWorksheets.this[string name] => sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
		public IWorksheet Add() { return AddSheet(null); }

		internal Worksheet AddSheet(string name)
		{
			var ws = new Worksheet(name ?? "Sheet" + (sheets.Count + 1));
			sheets.Add(ws);
			return ws;
		}

		int INames.Count => names.Count;
		IName INames.this[string name] { get { IName n; names.TryGetValue(name, out n); return n; } }
		public IName Add(string name, string refersTo)
		{
			var n = new DefinedName(this, name, refersTo);
			names[name] = n;
			return n;
		}

		/// <summary>Finds the range of a reference such as "=Sheet1!$A$1:$C$9" or "A1:C9".</summary>
		internal IRange Resolve(string reference)
		{
			string r = (reference ?? "").TrimStart('=');
			IWorksheet ws = ActiveWorksheet;
			int bang = r.LastIndexOf('!');
			if (bang >= 0)
			{
				ws = ((IWorksheets)this)[r.Substring(0, bang).Trim('\'')];
				r = r.Substring(bang + 1);
			}
			if (ws == null) throw new ArgumentException("No such sheet in reference " + reference);
			return ws.Cells[r];
		}

		public DataSet GetDataSet(string names, GetDataFlags flags)
		{
			var ds = new DataSet();
			foreach (string name in names.Split(','))
			{
				IName n = ((INames)this)[name.Trim()];
				if (n == null) throw new ArgumentException("No such name: " + name);
				ds.Tables.Add(((Range)n.RefersToRange).GetDataTable(name.Trim(), flags));
			}
			return ds;
		}

		/// <summary>
		/// The format argument is ignored, both here and in SaveToStream, and the same
		/// tab-separated text is written whatever format is named. SpreadsheetGear writes an Excel
		/// 97-2003 workbook for Excel8.
		/// </summary>
		public void SaveAs(string path, FileFormat format)
		{
			using (var fs = File.Create(path)) SaveToStream(fs, format);
			Name = Path.GetFileName(path);
		}

		public void SaveToStream(Stream stream, FileFormat format)
		{
			var sb = new StringBuilder();
			foreach (Worksheet ws in sheets)
			{
				sb.Append('\f').Append(ws.Name).Append('\n');
				int rows = ws.Data.Count == 0 ? 0 : ws.Data.Keys.Max(k => k.Item1) + 1;
				int cols = ws.Data.Count == 0 ? 0 : ws.Data.Keys.Max(k => k.Item2) + 1;
				for (int r = 0; r < rows; r++)
				{
					for (int c = 0; c < cols; c++)
					{
						if (c > 0) sb.Append('\t');
						Cell cell;
						if (ws.Data.TryGetValue(Tuple.Create(r, c), out cell))
							sb.Append(cell.FormulaText.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "").Replace("\n", "\\n"));
					}
					sb.Append('\n');
				}
			}
			byte[] data = Encoding.UTF8.GetBytes(sb.ToString());
			stream.Write(data, 0, data.Length);
		}

	}

	class DefinedName : IName
	{
		readonly Workbook book;
		public DefinedName(Workbook book, string name, string refersTo) { this.book = book; Name = name; RefersTo = refersTo; }
		public string Name { get; }
		public string RefersTo { get; }
		public IRange RefersToRange => book.Resolve(RefersTo);
	}
}

namespace SpreadsheetGear.Data
{
	[Flags] public enum GetDataFlags { None = 0, NoColumnHeaders = 1, FormattedText = 2 }
	[Flags] public enum SetDataFlags { None = 0, NoColumnHeaders = 1 }
}
