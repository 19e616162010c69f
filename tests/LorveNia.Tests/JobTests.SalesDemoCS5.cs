using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sales invoice with the consignment option (ive opens FrmSalesDemoCS): FrmMain's first toolbar command reaches the
        /// screen's toolbar step, as the twins' constructors set the skin colour that arms the step's toggle; New (ise) adds
        /// a document to the header list and dates it with the working date. (The Load first stops at a hidden string.)
        /// </summary>
        [Fact]
        public void SalesDemoCSNewFromTheToolbarAddsADocument()
        {
            int before = -1, after = -1;
            DateTime date = DateTime.MinValue;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                try
                {
                    FrmMain.pbIsConsignmentNT = true;
                    ((BarItem)Field(main, "ive")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView headers = (DataView)Field(screen, "pnb");
                    before = headers.Count;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    after = headers.Count;
                    date = ((DateTimePicker)Field(screen, "ptc")).Value;
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Equal(before + 1, after);
            Assert.Equal(FrmMain.pdDate, date);
        }

        /// <summary>
        /// Sales invoice with the consignment option (ive): after the button beside the customer lookup has asked FrmMain
        /// for the customer screen, the window's next activation reloads its customer list (a row that is not in the
        /// database is gone), as FrmSalesInvoice's activation reloads its buyers after its button of that place.
        /// </summary>
        [Fact]
        public void SalesDemoCSReloadsTheCustomersAfterTheCustomerButton()
        {
            bool before = false, after = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                try
                {
                    FrmMain.pbIsConsignmentNT = true;
                    ((BarItem)Field(main, "ive")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataTable buyers = ((dsCommon)Field(screen, "pmv")).Buyer;
                    DataRow row = buyers.NewRow();
                    foreach (DataColumn c in buyers.Columns)
                        if (!c.AllowDBNull && c.DataType == typeof(string)) row[c] = "T-DemoCS5";
                    buyers.Rows.Add(row);
                    var activated = typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    activated.Invoke(screen, new object[] { EventArgs.Empty });
                    before = buyers.Rows.Cast<DataRow>().Contains(row);
                    ((Control)Field(screen, "psx")).Enabled = true;
                    ((Button)Field(screen, "psy")).PerformClick();
                    activated.Invoke(screen, new object[] { EventArgs.Empty });
                    after = buyers.Rows.Cast<DataRow>().Contains(row);
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    FrmMain.pbIsDebtor = false;
                    CloseAll(main);
                }
            });
            Assert.True(before);
            Assert.False(after);
        }
    }
}
