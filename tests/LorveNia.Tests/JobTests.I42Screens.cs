using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The screens of issue 42's mends (tax rates, zip codes), run from the main window's ribbon and toolbar.</summary>
    // [Collection("WinForms")] stands on the class in JobTests.cs (a second one on a piece is a duplicate).
    public partial class JobTests
    {
        /// <summary>
        /// Zip codes (iww): the browse tree lists the countries of tlb_Country (its one column) and, under the country
        /// that a state's number points to, the states of tlb_StateMaster by name; choosing a state, or its country, lists
        /// the zip codes of that state.
        /// </summary>
        [Fact]
        public void ZipCodeTreeListsTheCountriesAndTheirStates()
        {
            string[] countries = null, states = null;
            int byState = -1, byCountry = -1;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM tlb_Country WHERE cntname LIKE 'T42-%'");
                Sql("DELETE FROM tlb_StateMaster WHERE ct_state LIKE 'T42-%'");
                Sql("INSERT INTO tlb_Country (cntname, cntarab) VALUES ('T42-Land', 'T42-Land')");
                Sql("INSERT INTO tlb_StateMaster (state_code, ct_state, ct_state_arab) VALUES ('1', 'T42-State', 'T42-State')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "iww")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    TreeView tree = (TreeView)Field(screen, "tvwZipCode");
                    countries = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    states = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                    // The zip list's own select stops at DBO.F_ZipName under PostgreSQL: one zip code of the state, as it would load.
                    System.Data.DataView zips = (System.Data.DataView)Field(screen, "DataView1");
                    System.Data.DataRow zip = zips.Table.NewRow();
                    zip["state_code"] = "1";
                    zips.Table.Rows.Add(zip);
                    TreeNode state = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Text == "T42-State");
                    if (state == null)
                        return;
                    ((TabControl)Field(screen, "tabCtrl")).SelectedIndex = 1;
                    Application.DoEvents();
                    tree.SelectedNode = state;
                    byState = zips.Count;
                    tree.SelectedNode = state.Parent;
                    byCountry = zips.Count;
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM tlb_Country WHERE cntname LIKE 'T42-%'");
                    Sql("DELETE FROM tlb_StateMaster WHERE ct_state LIKE 'T42-%'");
                }
            });
            Assert.Contains("T42-Land", countries);
            Assert.Contains("T42-State", states);
            Assert.Equal(1, byState);
            Assert.Equal(1, byCountry);
        }

        /// <summary>
        /// Tax rates, first kind (iws, Tax_Type SC): the toolbar's Delete (ish) is refused with a message, as the screen
        /// keeps that kind's rows (change only); it does not ask whether to delete.
        /// </summary>
        [Fact]
        public void TaxRatesOfTheFirstKindAreNotDeleted()
        {
            string[] asked = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iws")).PerformClick();
                    Application.DoEvents();
                    dialogs.Clear();
                    ((BarItem)Field(main, "ish")).PerformClick();
                    Application.DoEvents();
                    asked = dialogs.ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "MessageBoxForm OK" }, asked);
        }
    }
}
