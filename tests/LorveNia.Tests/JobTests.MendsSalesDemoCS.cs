using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales invoice with the consignment option (ive, FrmSalesDemoCS): its amount boxes on a new document.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Runs step on the box named box of a new document (toolbar Add, ise) of ive's screen; gives back what a handler
        /// threw and the values of the named fields after it.
        /// </summary>
        static Tuple<Exception, object[]> OnNewSalesDemoCS(string box, Action<TextBox> step, params string[] fields)
        {
            Exception thrown = null;
            object[] values = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "ive")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    try
                    {
                        step((TextBox)Field(screen, box));
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    values = fields.Select(f => Field(screen, f)).ToArray();
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            return Tuple.Create(thrown, values);
        }

        static void Raise(Control control, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// The header discount box (pnn) of a new document, entered, cleared and left: its Leave and Validated handlers
        /// leave the text as typed, where double.Parse and decimal.Parse threw out of them.
        /// </summary>
        [Fact]
        public void SalesDemoCSDiscountBoxLeftEmptyKeepsItsText()
        {
            string text = null;
            var result = OnNewSalesDemoCS("pnn", box =>
            {
                Raise(box, "OnEnter", EventArgs.Empty);
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('x') });
                box.Text = "";
                Raise(box, "OnLeave", EventArgs.Empty);
                Raise(box, "OnValidated", EventArgs.Empty);
                text = box.Text;
            });
            Assert.Null(result.Item1);
            Assert.Equal("", text);
        }

        /// <summary>
        /// The balance box of a new document (poy, whose first change after a key press sets the rate pks), left empty:
        /// the rate is kept, where double.Parse threw out of its Validated handler.
        /// </summary>
        [Fact]
        public void SalesDemoCSBalanceBoxLeftEmptyKeepsTheRate()
        {
            object before = null;
            var result = OnNewSalesDemoCS("poy", box =>
            {
                before = Field(box.FindForm(), "pks");
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('x') });
                box.Text = "";
                Raise(box, "OnValidated", EventArgs.Empty);
            }, "pks");
            Assert.Null(result.Item1);
            Assert.Equal(before, result.Item2[0]);
        }
    }
}
