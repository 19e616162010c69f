// Stand-in for DevExpress.XtraReports.Parameters (not to be had here): report parameters hold a
// name and a value. It does not show a parameter-request panel.
using System;
using System.Collections;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
	public class LookUpSettings { }
	public class DynamicListLookUpSettings : LookUpSettings
	{
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public string ValueMember { get; set; }
		public string DisplayMember { get; set; }
	}
	public class Parameter : System.ComponentModel.Component
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public Type Type { get; set; } = typeof(string);
		public object Value { get; set; }
		public bool Visible { get; set; } = true;
		public LookUpSettings LookUpSettings { get; set; }
	}
	public class ParameterCollection : CollectionBase
	{
		public Parameter this[int index] => (Parameter)List[index];
		/// <summary>The parameter of that name; null when there is none.</summary>
		public Parameter this[string name] => List.Cast<Parameter>().FirstOrDefault(p => p.Name == name);
		public int Add(Parameter p) => List.Add(p);
	}
}
