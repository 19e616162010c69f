using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The requisition screen's faults of issue 38 (FrmInventoryReq), run through FrmMain's ribbon and the screen's own grid.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Requisition (bbiInventoryReq): the lines grid's name column (gridColumn17, FrmInventoryReq.Designer.cs) neither shows the
        /// line's item code nor writes what is typed in it over the item code (ProductNum). The Load stops at the hidden strings of
        /// its combos (README); the grid and its lines are the designer's.
        /// </summary>
        [Fact]
        public void RequisitionNameColumnLeavesTheItemCode()
        {
            string shown = null, code = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryReq")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView lines = (DataView)Field(screen, "_dvwView");
                    DataRow line = lines.Table.NewRow();
                    line["ProductNum"] = "T-RQ1";
                    lines.Table.Rows.Add(line);
                    Control grid = (Control)Field(screen, "gridControl2");
                    grid.Visible = true;
                    Application.DoEvents();
                    DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
                    GridColumn name = (GridColumn)Field(screen, "gridColumn17");
                    DataGridViewCell cell = cells.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == name);
                    shown = Convert.ToString(cell.FormattedValue);
                    cells.CurrentCell = cell;
                    if (cells.BeginEdit(true))
                    {
                        cells.EditingControl.Text = "Widget";
                        cells.EndEdit();
                    }
                    code = line["ProductNum"].ToString();
                    lines.Table.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.NotEqual("T-RQ1", shown);
            Assert.Equal("T-RQ1", code);
        }
    }
}
