using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales invoice (invoice only) screen's steps joined to its designer's controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales invoice only (iut): a change of the customer combo starts the edit of the record once the user has touched
        /// the header (the document date's list opened), and not before. (The Load first stops at a hidden string; the
        /// window stays and its controls still act.)
        /// </summary>
        [Fact]
        public void InvoiceOnlyCustomerChangeStartsTheEditAfterTheUsersTouch()
        {
            bool beforeTouch = true, afterTouch = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iut")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataTable buyers = ((dsCommon)Field(screen, "dsCommon1")).Buyer;
                    foreach (string no in new[] { "T-B1", "T-B2", "T-B3" })
                    {
                        DataRow row = buyers.NewRow();
                        row["BuyerNo"] = no;
                        row["Name"] = "T " + no;
                        buyers.Rows.Add(row);
                    }
                    ComboBox buyer = (ComboBox)Field(screen, "CbBuyer");
                    buyer.SelectedIndex = 1;
                    Application.DoEvents();
                    beforeTouch = (bool)Field(screen, "aqlu");
                    typeof(DateTimePicker).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Field(screen, "ETDtDoc"), new object[] { EventArgs.Empty });
                    buyer.SelectedIndex = 2;
                    Application.DoEvents();
                    afterTouch = (bool)Field(screen, "aqlu");
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.False(beforeTouch);
            Assert.True(afterTouch);
        }
    }
}
