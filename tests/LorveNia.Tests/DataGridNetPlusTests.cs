using System.Data;
using System.Windows.Forms;
using DataGridNetPlus.ColumnStyles;
using Xunit;

namespace LorveNia.Tests
{
    [Collection("WinForms")]
    public class DataGridNetPlusTests
    {
        /// <summary>
        /// A combo column in a DataGridNetPlus grid: the grid's edit runs the column's Edit (the
        /// combo shows the bound unit), a pick in the combo is written to the row by its Commit.
        /// </summary>
        [Fact]
        public void ComboColumnEditAndCommitWriteTheChosenValueToTheRow()
        {
            var units = new DataTable("Units");
            units.Columns.Add("code");
            units.Columns.Add("name");
            units.Rows.Add("PC", "Piece");
            units.Rows.Add("BX", "Box");
            var lines = new DataTable("Lines");
            lines.Columns.Add("unit");
            lines.Rows.Add("PC");

            var column = new DataGridComboBoxColumn { MappingName = "unit", DisplayMember = "name", ValueMember = "code", Width = 90 };
            column.DataSource1 = units;
            var style = new global::DataGridNetPlus.DataGridNetPlusTableStyle { MappingName = "Lines" };
            style.GridColumnStyles.Add(column);
            var grid = new global::DataGridNetPlus.DataGridNetPlus { Dock = DockStyle.Fill, EnterToNext = true };
            grid.TableStyles.Add(style);
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = lines;
                Application.DoEvents();

                Assert.True(grid.BeginEdit(column, 0));
                Assert.Equal("Piece", column.Text);
                column.SelectedIndex = 1;
                Assert.True(grid.EndEdit(column, 0, false));
                Assert.Equal("BX", lines.Rows[0]["unit"]);
            }
        }
    }
}
