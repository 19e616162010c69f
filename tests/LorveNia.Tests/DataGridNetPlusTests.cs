using System.Data;
using System.Windows.Forms;
using DataGridNetPlus.ColumnStyles;
using Xunit;
using System.Drawing;
using System.Reflection;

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

        /// <summary>
        /// Typing in a combo column's editor completes the text to the first item that starts with
        /// it, while an item equal to the text keeps its place ahead of a longer one.
        /// </summary>
        [Fact]
        public void ComboColumnTypingCompletesTheTextToAnItem()
        {
            var column = new DataGridComboBoxColumn { MappingName = "unit", DisplayMember = "name", ValueMember = "code", Width = 90 };
            column.DataSource1 = Units();
            using (var form = Show(column, out var grid, out var lines))
            {
                Assert.True(grid.BeginEdit(column, 0));
                column.Text = "Bo";
                Assert.Equal("Box of 10", column.Text);
                column.Text = "Box";
                Assert.True(grid.EndEdit(column, 0, false));
                Assert.Equal("BX", lines.Rows[0]["unit"]);
            }
        }

        /// <summary>
        /// An edit that the grid starts with a typed character (its instant text) shows that
        /// character in the combo, in both combo columns, instead of treating it as a value.
        /// </summary>
        [Fact]
        public void ComboColumnsEditStartedByTypingShowTheTypedText()
        {
            var cu = new DataGridComboBoxColumnCU { MappingName = "unit", DisplayMember = "name", ValueMember = "code", Width = 90 };
            cu.DataSource1 = Units();
            using (var form = Show(cu, out var grid, out var lines))
            {
                Assert.True(grid.BeginEdit(cu, 0));
                EditWithTypedText(cu, grid, "B");
                Assert.Equal("B", cu.Text);
            }
            var column = new DataGridComboBoxColumn { MappingName = "unit", DisplayMember = "name", ValueMember = "code", Width = 90 };
            column.DataSource1 = Units();
            using (var form = Show(column, out var grid, out var lines))
            {
                Assert.True(grid.BeginEdit(column, 0));
                EditWithTypedText(column, grid, "B");
                Assert.Equal("Box of 10", column.Text);
            }
        }

        private static DataTable Units()
        {
            var units = new DataTable("Units");
            units.Columns.Add("code");
            units.Columns.Add("name");
            units.Rows.Add("PC", "Piece");
            units.Rows.Add("B10", "Box of 10");
            units.Rows.Add("BX", "Box");
            return units;
        }

        private static Form Show(DataGridColumnStyle column, out global::DataGridNetPlus.DataGridNetPlus grid, out DataTable lines)
        {
            lines = new DataTable("Lines");
            lines.Columns.Add("unit");
            lines.Rows.Add("PC");
            var style = new global::DataGridNetPlus.DataGridNetPlusTableStyle { MappingName = "Lines" };
            style.GridColumnStyles.Add(column);
            grid = new global::DataGridNetPlus.DataGridNetPlus { Dock = DockStyle.Fill, EnterToNext = true };
            grid.TableStyles.Add(style);
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = lines;
            Application.DoEvents();
            return form;
        }

        /// <summary>The grid's call when a key press starts the edit of row 0.</summary>
        private static void EditWithTypedText(DataGridColumnStyle column, DataGrid grid, string typed)
        {
            var source = (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
            typeof(DataGridColumnStyle).GetMethod("Edit", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(CurrencyManager), typeof(int), typeof(Rectangle), typeof(bool), typeof(string), typeof(bool) }, null)
                .Invoke(column, new object[] { source, 0, grid.GetCellBounds(0, 0), false, typed, true });
        }
    }
}
