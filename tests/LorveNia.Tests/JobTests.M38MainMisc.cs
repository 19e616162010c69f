using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The mends of issue 38 to the login, the main window's pieces and the miscellaneous code screens.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Log In (rBBActLogIn) with one user in Employee (as the database that setup.sh makes holds E001 only): a wrong
        /// password of that user is refused with a message and the dialog stays, as with more users.
        /// </summary>
        [Fact]
        public void LogInWithTheOnlyUserRefusesAWrongPassword()
        {
            var refused = new System.Collections.Generic.List<string>();
            bool stayed = false, loggedIn = true;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Employee WHERE Employee_Id = 'M38-U1'");
                Sql("INSERT INTO Employee (Employee_Id, Employee_Password, Position_Id, Is_Cost, Is_Discount, Is_Price, Is_Hide_Price) VALUES ('M38-U1', ?, 'P01', true, false, true, false)",
                    new EncryptDecrypt().Encrypt("m38-secret"));
                string psTitle = FrmMain.psTitle;
                try
                {
                    using (FrmMain main = new FrmMain())
                    {
                        bool typed = false;
                        EventHandler idle = null;
                        idle = (s, e) =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is FrmLogin));
                            if (box != null)
                            {
                                refused.Add(MessageText(box));
                                box.Close();
                                return;
                            }
                            FrmLogin login = Application.OpenForms.OfType<FrmLogin>().FirstOrDefault(f => f.Visible);
                            if (login == null || typed)
                                return;
                            typed = true;
                            // The users that the dialog read, narrowed to the one user of such a database.
                            ((DataView)Field(login, "DataViewSearch")).RowFilter = "Employee_Id = 'M38-U1'";
                            ((TextBox)Field(login, "txtComputer")).Text = "M38-U1";
                            ((TextBox)Field(login, "txtPassword")).Text = "wrong";
                            ((Button)Field(login, "btnOK")).PerformClick();
                            stayed = !login.IsDisposed;
                            loggedIn = FrmMain.pbOK;
                            Application.Idle -= idle;
                            if (stayed)
                                login.Close();
                        };
                        Application.Idle += idle;
                        FrmMain.pbOK = false;
                        try
                        {
                            ((BarItem)Field(main, "rBBActLogIn")).PerformClick();
                        }
                        catch (System.Data.Odbc.OdbcException)
                        {
                            // A login that passes goes on to the user's rights (GetFormRole), whose given SQL ("Exec ...")
                            // PostgreSQL can't run; the asserts below tell what the dialog did.
                        }
                    }
                }
                finally
                {
                    FrmMain.psTitle = psTitle;
                    FrmMain.pbOK = false;
                    Sql("DELETE FROM Employee WHERE Employee_Id = 'M38-U1'");
                }
            });
            Assert.False(loggedIn);
            Assert.True(stayed);
            Assert.Equal(new[] { "Exceed Login" }, refused);
        }

        /// <summary>
        /// Exit (rBBExit) on engine 1, the first exit of the day: the daily backup goes into the folder of the last one
        /// (XSetup's BackupPath), and of that folder's files only the oldest backups beyond fourteen are deleted; a file
        /// that is not a backup stays.
        /// </summary>
        [Fact]
        public void ExitBackupDeletesOnlyOldBackups()
        {
            bool kept = false;
            string[] backups = null;
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lorvenia-exit-" + Guid.NewGuid().ToString("N"));
            RunSta(() =>
            {
                Connect();
                string psFile = FrmMain.psFile;
                bool created = Rows("SELECT COUNT(*) FROM information_schema.tables WHERE table_name = 'xsetup'")[0] == "0";
                Sql("CREATE TABLE IF NOT EXISTS XSetup (SYNO integer, BackupPath varchar(255), LastBackupDate varchar(30))");
                Sql("DELETE FROM XSetup WHERE SYNO = 1");
                Sql("INSERT INTO XSetup (SYNO, BackupPath) VALUES (1, ?)", dir + @"\Backup20200101.mde");
                System.IO.Directory.CreateDirectory(dir);
                System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "acc.mdb"), "data");
                System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Accounts.xls"), "user's file");
                for (int day = 1; day <= 15; day++)
                    System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Backup202001" + day.ToString("00") + ".mde"), "old");
                Application.Idle += AnswerYes;
                FrmMain main = null;
                try
                {
                    FrmMain.psFile = dir + @"\acc.mdb";
                    main = ShowMain();
                    // The command on the data file that jbz makes once it has connected.
                    System.Data.Common.DbCommand ird = new DbProviderClass().GetCommand();
                    ird.Connection = FrmMain.ConnectionDb;
                    typeof(FrmMain).GetField("ird", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, ird);
                    FrmMain.piDatabase = 1;
                    ((BarItem)Field(main, "rBBExit")).PerformClick();
                    kept = System.IO.File.Exists(System.IO.Path.Combine(dir, "Accounts.xls"));
                    backups = System.IO.Directory.GetFiles(dir, "Backup*.mde").Select(System.IO.Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                }
                finally
                {
                    FrmMain.piDatabase = 4;
                    FrmMain.psFile = psFile;
                    Application.Idle -= AnswerYes;
                    if (main != null)
                        CloseAll(main);
                    Sql(created ? "DROP TABLE XSetup" : "DELETE FROM XSetup WHERE SYNO = 1");
                    System.IO.Directory.Delete(dir, true);
                }
            });
            Assert.True(kept, "The exit's backup deleted a file that is not a backup.");
            Assert.Equal(Enumerable.Range(2, 14).Select(day => "Backup202001" + day.ToString("00") + ".mde")
                .Concat(new[] { "Backup" + DateTime.Now.ToString("yyyyMMdd") + ".mde" }), backups);
        }

        /// <summary>
        /// Miscellaneous codes, categories (iwx): a new code typed after New (ise) and saved (isg) is stored under the
        /// screen's whole type name ('Category'), with its name.
        /// </summary>
        [Fact]
        public void MiscellaneousSaveStoresANewCodeUnderItsType()
        {
            string[] stored = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "iwx")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    ((ComboBox)Field(screen, "txtMiscNo")).Text = "M38-S1";
                    TextBox name = (TextBox)Field(screen, "txtMiscName");
                    name.Focus();
                    name.Text = "Saw";
                    ((BarItem)Field(main, "isg")).PerformClick();
                    Application.DoEvents();
                    stored = Rows("SELECT Misc_type || ' ' || Misc_name FROM Misc_data_tb_acc WHERE Misc_no = 'M38-S1'");
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                }
            });
            Assert.Equal(new[] { "Category Saw" }, stored);
        }

        /// <summary>Miscellaneous codes, categories (iwx): a name typed over a listed code and saved (isg) is stored.</summary>
        [Fact]
        public void MiscellaneousSaveStoresAChangedName()
        {
            string[] stored = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                Sql("INSERT INTO Misc_data_tb_acc (Misc_no, Misc_name, Misc_type) VALUES ('M38-S2', 'Saw', 'Category')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "iwx")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ComboBox code = (ComboBox)Field(screen, "txtMiscNo");
                    code.SelectedIndex = code.FindStringExact("M38-S2");
                    TextBox name = (TextBox)Field(screen, "txtMiscName");
                    name.Focus();
                    name.Text = "Drill";
                    ((BarItem)Field(main, "isg")).PerformClick();
                    Application.DoEvents();
                    stored = Rows("SELECT Misc_type || ' ' || Misc_name FROM Misc_data_tb_acc WHERE Misc_no = 'M38-S2'");
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                }
            });
            Assert.Equal(new[] { "Category Drill" }, stored);
        }
    }
}
