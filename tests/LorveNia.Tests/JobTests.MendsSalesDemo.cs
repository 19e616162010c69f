using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales consignment history and the sales debit/credit note, used through their own controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales consignment history (ivg): "Authorised only" (Chk_Auth) keeps the lines whose GroupCode is 'default', with
        /// no error (a filter written N'default' is not one a DataView reads).
        /// </summary>
        [Fact]
        public void SalesConsignmentHistoryAuthorisedOnlyKeepsTheDefaultGroup()
        {
            int all = -1, kept = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivg")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView lines = (DataView)Field(screen, "DtView");
                    lines.Table.Clear();
                    foreach (string group in new[] { "default", "T-other" })
                    {
                        DataRow line = lines.Table.NewRow();
                        line["GroupCode"] = group;
                        lines.Table.Rows.Add(line);
                    }
                    all = lines.Count;
                    ((CheckBox)Field(screen, "Chk_Auth")).Checked = true;
                    Application.DoEvents();
                    kept = lines.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(2, all);
            Assert.Equal(1, kept);
        }

        /// <summary>
        /// Sales debit/credit note (iva): on a new note (ise), a number box (txtUser5) that the user clears and leaves stays
        /// empty, with no error, and a number typed there is shown in the number format.
        /// </summary>
        [Fact]
        public void SalesNoteNumberBoxLeftEmptyStaysEmpty()
        {
            string cleared = null, typed = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iva")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "txtUser5");
                    MethodInfo validated = typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance);
                    box.Text = "";
                    validated.Invoke(box, new object[] { EventArgs.Empty });
                    cleared = box.Text;
                    box.Text = "12.5";
                    validated.Invoke(box, new object[] { EventArgs.Empty });
                    typed = box.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", cleared);
            Assert.Equal(12.5m.ToString(FrmMain.pszNumberF), typed);
        }
    }
}
