using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales return (iuz, FrmSalesRT) and the sales return CS (ivh, FrmSalesRTCS): their boxes on a new document.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Opens the screen of ribbon item screenItem, adds a document (toolbar Add, ise) and runs step on the box named box;
        /// gives back what a handler threw and the value of the named field after it.
        /// </summary>
        static Tuple<Exception, object> OnNewSalesReturn(string screenItem, string box, Action<TextBox> step, string field)
        {
            Exception thrown = null;
            object value = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, screenItem)).PerformClick();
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
                    value = Field(screen, field);
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            return Tuple.Create(thrown, value);
        }

        /// <summary>
        /// The sales return's rate box (gbz), typed into, cleared and left: its Validated handler (gnb) keeps the rate fxi (field rate),
        /// where double.Parse threw out of it.
        /// </summary>
        [Fact]
        public void SalesReturnRateBoxLeftEmptyKeepsTheRate()
        {
            object before = null;
            var result = OnNewSalesReturn("iuz", "gbz", box =>
            {
                before = Field(box.FindForm(), "rate");
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('x') });
                box.Text = "";
                Raise(box, "OnValidated", EventArgs.Empty);
            }, "rate");
            Assert.Null(result.Item1);
            Assert.Equal(before, result.Item2);
        }

        /// <summary>
        /// The sales return CS's discount box (akag) of a new document, empty, entered and left: its Enter and Leave handlers
        /// (DetailFieldsGetFocus, DetailFieldsLostFocus) take the empty box as 0, where double.Parse threw out of them.
        /// </summary>
        [Fact]
        public void SalesReturnCSDiscountBoxLeftEmptyDoesNotThrow()
        {
            var result = OnNewSalesReturn("ivh", "akag", box =>
            {
                box.Text = "";
                Raise(box, "OnEnter", EventArgs.Empty);
                Raise(box, "OnLeave", EventArgs.Empty);
            }, "oldValue");
            Assert.Null(result.Item1);
            Assert.Equal(0.0, result.Item2);
        }
    }
}
