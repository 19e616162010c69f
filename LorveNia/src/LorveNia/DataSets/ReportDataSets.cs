// Typed DataSets of the report screens (no XSD): each report builds its
// own one, adds clones of its tables and relates them, so these hold no tables of their own.
using System.Data;

namespace LorveNia
{
	public class SODataSet : DataSet { public SODataSet() { DataSetName = "SODataSet"; } }
	public class SODataSetPK : DataSet { public SODataSetPK() { DataSetName = "SODataSetPK"; } }
	public class SOColDataSet : DataSet { public SOColDataSet() { DataSetName = "SOColDataSet"; } }
	public class PODataSet : DataSet { public PODataSet() { DataSetName = "PODataSet"; } }
	public class POColDataSet : DataSet { public POColDataSet() { DataSetName = "POColDataSet"; } }
	public class INDataSet : DataSet { public INDataSet() { DataSetName = "INDataSet"; } }
	public class RPDataSet : DataSet { public RPDataSet() { DataSetName = "RPDataSet"; } }
	public class ARDataSet : DataSet { public ARDataSet() { DataSetName = "ARDataSet"; } }
	public class BDDataSet : DataSet { public BDDataSet() { DataSetName = "BDDataSet"; } }
	public class BDDataSet1 : DataSet { public BDDataSet1() { DataSetName = "BDDataSet1"; } }
}
