using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The same faults of issue 38 in the other sales screens, run through their ribbon commands.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Opens a sales screen with its ribbon item, adds a line to its lines view and enters a code in the line's item
        /// lookup (the repository item's ProcessNewValue, which takes the editor's value). Gives back the error the entry
        /// threw (or null), the dialogs it showed and the line's values of the named columns.
        /// </summary>
        static Tuple<Exception, string[], object[]> EnterItemCode(string item, string lookup, string lines, string code, params string[] columns)
        {
            Exception thrown = null;
            string[] shown = null;
            object[] values = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, item)).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView view = (DataView)Field(screen, lines);
                    view.AddNew().EndEdit();
                    screen.BindingContext[view].Position = view.Count - 1;
                    CustomGridLookUpEdit editor = new CustomGridLookUpEdit();
                    editor.EditValue = code;
                    object repository = Field(screen, lookup);
                    try
                    {
                        repository.GetType().GetMethod("RaiseProcessNewValue", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(repository, new object[] { editor, new ProcessNewValueEventArgs(code) });
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    Application.DoEvents();
                    shown = dialogs.ToArray();
                    values = columns.Select(c => view[view.Count - 1][c]).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            return Tuple.Create(thrown, shown, values);
        }

        /// <summary>
        /// Sales order (iuw): a scanned code of 21 to 25 characters is too short for the composite layout (item, lot,
        /// date); it is looked up as it is, and refused as an unknown item, where its split threw out of the entry.
        /// </summary>
        [Fact]
        public void SalesOrderShortScannedCodeIsLookedUpAsItIs()
        {
            var result = EnterItemCode("iuw", "repositoryItemCustomGridLookUpEdit1", "dataView1", "T-0123456789012345678", "ItemID");
            Assert.Null(result.Item1);
            Assert.Single(result.Item2);
            Assert.Equal(DBNull.Value, result.Item3[0]);
        }

        /// <summary>
        /// Sales demo (iuu): the same short code in the item lookup of the demo's lines is looked up as it is.
        /// </summary>
        [Fact]
        public void SalesDemoShortScannedCodeIsLookedUpAsItIs()
        {
            var result = EnterItemCode("iuu", "RepositoryItemCustomGridLookUpEdit1", "RequisitionDetailBindingSource", "T-0123456789012345678");
            Assert.Null(result.Item1);
            Assert.Single(result.Item2);
        }

        /// <summary>
        /// Sales order (iuw): a composite scan whose last six characters are not a delivery date is refused with the
        /// not-found message before the line is changed; it had written the item and description and then thrown.
        /// </summary>
        [Fact]
        public void SalesOrderScanWithNoDateLeavesTheLine()
        {
            var result = EnterItemCode("iuw", "repositoryItemCustomGridLookUpEdit1", "dataView1", "T-0123456789012345678901234XXXXXX", "ItemID", "Description");
            Assert.Null(result.Item1);
            Assert.Single(result.Item2);
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value }, result.Item3);
        }

        /// <summary>
        /// Sales demo return with consignment stock in NT (ivf, FrmSalesDemoSELMEZA): on a new document (toolbar Add, ise),
        /// leaving the exchange-rate box typed empty keeps the rate; it had thrown out of the box's Validated handler.
        /// </summary>
        [Fact]
        public void SalesDemoSELMEZARateBoxLeftEmptyKeepsTheRate()
        {
            Exception thrown = null;
            object rate = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "ivf")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "textBox17");
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('x') });
                    box.Text = "";
                    try
                    {
                        typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    rate = Field(screen, "doubleValue11");
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
            Assert.Equal(1.0, rate);
        }
    }
}
