/*
 * Declares a two-value enum that names a kind of data source.
 */
using DevExpress.XtraCharts;

namespace LorveNia
{
    /// <summary>
    /// PivotGrid is 0, so default(ChartDataSourceType) is PivotGrid.
    /// </summary>
    public enum ChartDataSourceType { PivotGrid, PivotSummary }
}
