using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The purchase screens' mends of issue 38, run through their ribbon commands.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Purchase analysis (ito, FrmPurchaseCC): a report link of the main menu whose load fails (here the given T-SQL of
        /// DisplayHeader, which PostgreSQL can't run) says so in a message; the error had been swallowed, and the report
        /// stood empty as if the period had no rows.
        /// </summary>
        [Fact]
        public void PurchaseAnalysisReportLoadShowsItsError()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ito")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    Form screen = main.MdiChildren.Single();
                    LinkLabel link = ((Control)Field(screen, "navbarControl1")).Controls.OfType<LinkLabel>().First();
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    Application.DoEvents();
                    shown = dialogs.ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains(shown, d => d.StartsWith("MessageBoxForm"));
        }
    }
}
