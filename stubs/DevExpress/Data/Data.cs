// Stand-in for DevExpress.Data (not to be had here): the enums, summary event types and filter
// criteria the program uses. A CriteriaOperator prints as a DataView RowFilter expression, which is
// how the grid stand-in applies it; no criteria parser, no server mode, no LINQ sources.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Data
{
	public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
	public enum ColumnSortOrder { None, Ascending, Descending }
	public enum CacheRowValuesMode { CacheAll, Disabled }
	public enum CustomSummaryProcess { Start, Calculate, Finalize }

	public class CustomSummaryEventArgs : EventArgs
	{
		public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process)
		{ RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process; }
		public int RowHandle { get; private set; }
		public object FieldValue { get; private set; }
		public object Item { get; private set; }
		public CustomSummaryProcess SummaryProcess { get; private set; }
		public object TotalValue { get; set; }
	}
	public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.Data.Filtering
{
	public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }
	public enum GroupOperatorType { And, Or }

	/// <summary>A filter criterion; ToString gives a DataView RowFilter expression.</summary>
	public abstract class CriteriaOperator
	{
		/// <summary>
		/// Gives the same RowFilter text as ToString, where DevExpress gives the criterion in its
		/// older criteria syntax.
		/// </summary>
		public string LegacyToString() { return ToString(); }
		internal static string ToString(CriteriaOperator c) { return ReferenceEquals(c, null) ? string.Empty : c.ToString(); }
		internal static string Quote(object v)
		{
			if (v == null || v is DBNull) return "NULL";
			if (v is string) return "'" + ((string)v).Replace("'", "''") + "'";
			if (v is DateTime) return "#" + ((DateTime)v).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
			if (v is bool) return (bool)v ? "True" : "False";
			return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	class OperandProperty : CriteriaOperator
	{
		readonly string name;
		public OperandProperty(string propertyName) { name = propertyName; }
		public override string ToString() { return "[" + name + "]"; }
	}
	class OperandValue : CriteriaOperator
	{
		readonly object value;
		public OperandValue(object value) { this.value = value; }
		public override string ToString() { return Quote(value); }
	}
	public class BinaryOperator : CriteriaOperator
	{
		readonly CriteriaOperator LeftOperand, RightOperand;
		readonly BinaryOperatorType OperatorType;
		public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
		{ LeftOperand = new OperandProperty(propertyName); RightOperand = new OperandValue(value); OperatorType = type; }
		static readonly string[] ops = { "=", "<>", ">", "<", "<=", ">=", "LIKE" };
		public override string ToString()
		{
			// Before LIKE the column is turned into text, so a DataView filter can match numbers
			// or dates by pattern: Like with 'AB%' on Code prints CONVERT([Code], 'System.String')
			// LIKE 'AB%', where DevExpress prints [Code] Like 'AB%' in its own criteria language.
			string left = OperatorType == BinaryOperatorType.Like ? "CONVERT(" + LeftOperand + ", 'System.String')" : LeftOperand.ToString();
			return left + " " + ops[(int)OperatorType] + " " + RightOperand;
		}
	}
	public class GroupOperator : CriteriaOperator
	{
		public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
		{ OperatorType = type; Operands = new List<CriteriaOperator>(operands ?? new CriteriaOperator[0]); }
		readonly GroupOperatorType OperatorType;
		readonly List<CriteriaOperator> Operands;
		public override string ToString()
		{
			var parts = Operands.Where(o => !ReferenceEquals(o, null)).Select(o => "(" + o + ")").ToArray();
			return string.Join(OperatorType == GroupOperatorType.And ? " AND " : " OR ", parts);
		}
	}
}

// Namespaces the program names in using lines only.
namespace DevExpress.Data.Linq { internal class NamespaceMarker { } }
namespace DevExpress.Data.Linq.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.Data.PivotGrid { internal class NamespaceMarker { } }
namespace DevExpress.Data.TreeList { internal class NamespaceMarker { } }
namespace DevExpress.Data.Summary { internal class NamespaceMarker { } }
namespace DevExpress.Data.Printing { internal class NamespaceMarker { } }
namespace DevExpress.Data.Mask { internal class NamespaceMarker { } }
