namespace LorveNia.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using LorveNia;
    using Xunit;

    public partial class JobTests
    {
        /// <summary>
        /// Sales invoice only (iut): a key typed in a header box puts the record in edit (.3's Field_KeyPress:
        /// FreeParticulars, .2's RecordChanged, pbAddNew), and then a change of the document date (ETDtDoc) moves
        /// the due date (ETDtPay) with it (.8's InvoiceDate_ValueChanged, which reads the same flag as aqlu), as
        /// FrmSalesInvoiceOnlyC keeps one flag (auhz) for both steps. The record is a row of the screen's own list.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyHeaderEditLetsTheDateMoveTheDueDate()
        {
            DateTime due = DateTime.MinValue, before = DateTime.MinValue;
            DateTime date = DateTime.Today.AddDays(9);
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iut")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    DataView sales = (DataView)Field(screen, "dvSales");
                    sales.Table.Rows.Add(sales.Table.NewRow());
                    Application.DoEvents();
                    // The Load stops at a hidden report list name; the window stays and its controls act.
                    errors.Clear();
                    DateTimePicker doc = (DateTimePicker)Field(screen, "ETDtDoc");
                    DateTimePicker pay = (DateTimePicker)Field(screen, "ETDtPay");
                    doc.Value = DateTime.Today.AddDays(3);
                    before = pay.Value;
                    Control reference = (Control)Field(screen, "TxRef");
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reference, new object[] { new KeyPressEventArgs('a') });
                    doc.Value = date;
                    Application.DoEvents();
                    due = pay.Value;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.NotEqual(date, before);
            Assert.Equal(date, due);
        }
    }
}
