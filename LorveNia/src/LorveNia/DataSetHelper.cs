using System.Data;

namespace LorveNia
{
    /// <summary>
    /// Builds tables from the tables of a data set: SelectDistinct gives the distinct values of one
    /// column of a table, sorted, as a new one-column table that it also adds to the helper's data
    /// set (under the name given).
    /// </summary>
    public class DataSetHelper
    {
        public DataSet ds;

        public DataSetHelper(ref DataSet dataSet)
        {
            ds = dataSet;
        }

        public DataTable SelectDistinct(string tableName, DataTable sourceTable, string fieldName)
        {
            DataTable table = new DataTable(tableName);
            table.Columns.Add(fieldName, sourceTable.Columns[fieldName].DataType);
            object last = null;
            foreach (DataRow row in sourceTable.Select("", fieldName))
            {
                object value = row[fieldName];
                if (table.Rows.Count == 0 || !value.Equals(last))
                {
                    table.Rows.Add(value);
                    last = value;
                }
            }
            if (ds != null)
            {
                ds.Tables.Add(table);
            }
            return table;
        }
    }
}
