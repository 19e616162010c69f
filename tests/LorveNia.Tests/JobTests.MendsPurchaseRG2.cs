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
        /// Repairs not yet repaired (bbiRepairNotRepair): the Load lists the repairs due in the period that were finished too
        /// (LorveNiaSQL.gsSqlSelect2, _REFTYPE 'C'), as the range's Modify button does, not only those still in the shop.
        /// </summary>
        [Fact]
        public void RepairListShowsTheFinishedRepairsDueAtLoad()
        {
            DataRow[] rows = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM RepairDetail WHERE RepairNo = 'T-RG2-C'");
                Sql("DELETE FROM RepairInformation WHERE RepairNo = 'T-RG2-C'");
                Sql("INSERT INTO RepairInformation (RepairNo, Date, DueDate, CustomerCode, FinishDate) VALUES ('T-RG2-C', ?, ?, 'C01', ?)",
                    DateTime.Today.AddDays(-3), DateTime.Today.AddHours(12), DateTime.Today.AddDays(-1));
                Sql("INSERT INTO RepairDetail (RepairNo, Name, Qty, Price, Amount) VALUES ('T-RG2-C', 'Valve', 1, 30, 30)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiRepairNotRepair")).PerformClick();
                    Application.DoEvents();
                    DataSet repairs = (DataSet)Field(main.MdiChildren.Single(), "dsSEInventory");
                    rows = repairs.Tables["RepairDetail"].Select("SOrderNoField = 'T-RG2-C'");
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM RepairDetail WHERE RepairNo = 'T-RG2-C'");
                    Sql("DELETE FROM RepairInformation WHERE RepairNo = 'T-RG2-C'");
                }
            });
            Assert.Single(rows);
            Assert.Equal("C", rows[0]["_REFTYPE"].ToString());
            Assert.Equal("Valve", rows[0]["SampCodeField"].ToString());
        }
    }
}
