using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sales invoice (iur): while a new invoice is entered (ise), a change of the payment date (bik, after the invoice date) sets the
        /// posting date (bko) to its day: .20's Key_Enter, wired on bik's ValueChanged as FrmSalesInvoiceC's designer
        /// wires its twin aub on afv, with its pickers the twin's (grcvdate bik, gayear_id bko).
        /// </summary>
        [Fact]
        public void SalesInvoicePaymentDateSetsThePostingDate()
        {
            DateTime posting = DateTime.MinValue;
            bool adding = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iur")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden worksheet name; the window stays and its toolbar acts.
                    errors.Clear();
                    Form screen = main.MdiChildren[0];
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    adding = (bool)Field(screen, "bbu");
                    ((DateTimePicker)Field(screen, "bik")).Value = DateTime.Today.AddDays(5).AddHours(10);
                    Application.DoEvents();
                    posting = ((DateTimePicker)Field(screen, "bko")).Value;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(adding);
            Assert.Equal(DateTime.Today.AddDays(5), posting);
        }
    }
}
