using System.IO;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The File menu's, the company and the tax screens' jobs, and the document-number rules of GeneralPurpose.</summary>
    // [Collection("WinForms")] is on the class in JobTests.cs (a partial class takes the attribute once).
    public partial class JobTests
    {
        /// <summary>The first column of each row the query gives.</summary>
        static string[] Rows(string text, params object[] values)
        {
            return Query(text, values).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm paints it from its field msgbox_text).</summary>
        static string MessageText(Form box)
        {
            System.Reflection.FieldInfo text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return text == null ? box.Text : (string)text.GetValue(box);
        }

        /// <summary>
        /// Log In (rBBActLogIn): a user not in Employee, or whose password is not the one stored (EncryptDecrypt), is refused
        /// with a message and the dialog stays. (The right password's path disposes the dialog from inside its own modal loop,
        /// which under Mono leaves the modal state behind and breaks the message boxes of the jobs run after it, so it is not run here.)
        /// </summary>
        [Fact]
        public void LogInRefusesAnUnknownUserAndAWrongPassword()
        {
            var refused = new System.Collections.Generic.List<string>();
            bool stayed = false;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Employee WHERE Employee_Id = 'T-FU1'");
                Sql("INSERT INTO Employee (Employee_Id, Employee_Password, Position_Id, Is_Cost, Is_Discount, Is_Price, Is_Hide_Price) VALUES ('T-FU1', ?, 'P01', true, false, true, false)",
                    new EncryptDecrypt().Encrypt("t-secret"));
                string psTitle = FrmMain.psTitle;
                try
                {
                    using (FrmMain main = new FrmMain())
                    {
                        int step = 0;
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
                            if (login == null || step > 0)
                                return;
                            step = 1;
                            ((TextBox)Field(login, "txtComputer")).Text = "T-NOBODY";
                            ((TextBox)Field(login, "txtPassword")).Text = "t-secret";
                            ((Button)Field(login, "btnOK")).PerformClick();
                            ((TextBox)Field(login, "txtComputer")).Text = "T-FU1";
                            ((TextBox)Field(login, "txtPassword")).Text = "wrong";
                            ((Button)Field(login, "btnOK")).PerformClick();
                            stayed = !login.IsDisposed;
                            Application.Idle -= idle;
                            login.Close();
                        };
                        Application.Idle += idle;
                        FrmMain.pbOK = false;
                        ((BarItem)Field(main, "rBBActLogIn")).PerformClick();
                    }
                }
                finally
                {
                    FrmMain.psTitle = psTitle;
                    Sql("DELETE FROM Employee WHERE Employee_Id = 'T-FU1'");
                }
            });
            Assert.Equal(new[] { "User Not Found", "Exceed Login" }, refused);
            Assert.True(stayed);
        }

        /// <summary>
        /// GetNewNumber, GetNewNumberBOM, GetNewNumberLo, GetNewNumberDep and GetNewNumberCheck: the new document number is the
        /// one after the last one that LOCATION keeps for the series (by OnCode, the current location's for "ADJ" and the
        /// Lo kinds, by OnCode and Code for a department); a series with no row gives "".
        /// </summary>
        [Fact]
        public void NewDocumentNumberFollowsTheLocationsLastOne()
        {
            string[] got = null;
            RunSta(() =>
            {
                Connect();
                string location = FrmMain.pszLocation;
                try
                {
                    Sql("DELETE FROM LOCATION WHERE OnCode = 'T-N1'");
                    Sql("INSERT INTO LOCATION (OnCode, Code, FirstNo, FirstBOM, FirstALC, FirstCheck) VALUES ('T-N1', 'C1', 'IV0099', 'BM009', 'AL7', 'CQ0999')");
                    Sql("INSERT INTO LOCATION (OnCode, Code, FirstNo) VALUES ('T-N1', 'C2', 'DP0041')");
                    FrmMain.pszLocation = "T-N1";
                    GeneralPurpose purpose = new GeneralPurpose();
                    got = new[]
                    {
                        purpose.GetNewNumber("T-N9"), purpose.GetNewNumber("ADJ"), purpose.GetNewNumberBOM("T-N1"),
                        purpose.GetNewNumberLo(1), purpose.GetNewNumberDep("T-N1", "C2"), purpose.GetNewNumberCheck("T-N1")
                    };
                }
                finally
                {
                    FrmMain.pszLocation = location;
                    Sql("DELETE FROM LOCATION WHERE OnCode = 'T-N1'");
                }
            });
            Assert.Equal(new[] { "", "IV0100", "BM010", "AL8", "DP0042", "CQ1000" }, got);
        }

        /// <summary>
        /// SaveLastNumber, SaveLastNumberBOM, SaveLastNumberLo, SaveLastNumberCheck and SaveLastNumberDep: a saved document
        /// number is kept in tblConfig as the series' last number unless it would move the series back (same prefix, not
        /// longer, lower than the number after LOCATION's last one of the series: by ID, the BOM's too, and by the current
        /// location for the Lo kinds); a number that does not end in a digit is not kept; a cheque number is kept even
        /// backwards; a department's series gets its row when it has none.
        /// </summary>
        [Fact]
        public void SavedDocumentNumberMovesTheSeriesOnOnly()
        {
            string[] back = null, on = null, letter = null, dep = null, bom = null, lo = null, check = null;
            RunSta(() =>
            {
                Connect();
                string location = FrmMain.pszLocation;
                try
                {
                    Sql("DELETE FROM LOCATION WHERE OnCode = 'T-S1'");
                    Sql("DELETE FROM tblConfig WHERE FIELD1 IN ('T-S1', 'T-D1', 'T-C1') OR (FIELD1 = 'LBL-COMBOCUSTOMERLOCODE' AND FIELD3 = 'T-S1')");
                    Sql("INSERT INTO LOCATION (OnCode, FirstNo, FirstBOM, FirstALC) VALUES ('T-S1', 'AB0100', 'BM0100', 'AL0100')");
                    Sql("INSERT INTO tblConfig (FIELD1, FIELD2, FIELD3) VALUES ('T-S1', 'AB0100', 'BM0100'), ('LBL-COMBOCUSTOMERLOCODE', 'AL0100', 'T-S1'), ('T-C1', 'CQ0100', NULL)");
                    FrmMain.pszLocation = "T-S1";
                    GeneralPurpose purpose = new GeneralPurpose();
                    purpose.SaveLastNumber("T-S1", "AB0099");
                    back = Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'T-S1'");
                    purpose.SaveLastNumber("T-S1", "AB0102");
                    on = Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'T-S1'");
                    purpose.SaveLastNumber("T-S1", "AB0103X");
                    letter = Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'T-S1'");
                    purpose.SaveLastNumberDep("T-D1", "C1", "DP0007");
                    purpose.SaveLastNumberDep("T-D1", "C1", "DP0008");
                    dep = Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'T-D1' AND FIELD3 = 'C1'");
                    purpose.SaveLastNumberBOM("T-S1", "BM0099");
                    purpose.SaveLastNumberLo(1, "AL0099");
                    purpose.SaveLastNumberCheck("T-C1", "CQ0001");
                    purpose.SaveLastNumberBOM("T-S1", "BM0105");
                    purpose.SaveLastNumberLo(1, "AL0105");
                    bom = Rows("SELECT FIELD3 FROM tblConfig WHERE FIELD1 = 'T-S1'");
                    lo = Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'LBL-COMBOCUSTOMERLOCODE' AND FIELD3 = 'T-S1'");
                    check = Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'T-C1'");
                    purpose.SaveLastNumberBOM("T-S1", "BM0099");
                    purpose.SaveLastNumberLo(1, "AL0099");
                    bom = bom.Concat(Rows("SELECT FIELD3 FROM tblConfig WHERE FIELD1 = 'T-S1'")).ToArray();
                    lo = lo.Concat(Rows("SELECT FIELD2 FROM tblConfig WHERE FIELD1 = 'LBL-COMBOCUSTOMERLOCODE' AND FIELD3 = 'T-S1'")).ToArray();
                }
                finally
                {
                    FrmMain.pszLocation = location;
                    Sql("DELETE FROM LOCATION WHERE OnCode = 'T-S1'");
                    Sql("DELETE FROM tblConfig WHERE FIELD1 IN ('T-S1', 'T-D1', 'T-C1') OR (FIELD1 = 'LBL-COMBOCUSTOMERLOCODE' AND FIELD3 = 'T-S1')");
                }
            });
            Assert.Equal(new[] { "AB0100" }, back);
            Assert.Equal(new[] { "AB0102" }, on);
            Assert.Equal(new[] { "AB0102" }, letter);
            Assert.Equal(new[] { "DP0008" }, dep);
            Assert.Equal(new[] { "BM0105", "BM0105" }, bom);
            Assert.Equal(new[] { "AL0105", "AL0105" }, lo);
            Assert.Equal(new[] { "CQ0001" }, check);
        }
            /// <summary>Closes each message box that comes up while the job runs and keeps its text (subscribe before ShowMain).</summary>
        static EventHandler KeepMessages(System.Collections.Generic.List<string> into)
        {
            return (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    into.Add(MessageText(box));
                    box.Close();
                }
            };
        }

        /// <summary>
        /// Tables whose code codechange_newcode renames (table, the column it changes, the column it finds the old code in).
        /// </summary>
        static readonly string[][] ChangedCodes =
        {
            new[] { "t_taxtype", "code", "ledgcode" }, new[] { "voucher", "cust_code", "cust_code" }, new[] { "t_ledgcode", "code", "code" },
            new[] { "trans", "ledg_code", "ledg_code" }, new[] { "customer", "code", "code" }, new[] { "stockin", "ledg_code", "ledg_code" }
        };

        /// <summary>Tables whose code codechange_avcode renames (table, column), besides those it shares with codechange_newcode.</summary>
        static readonly string[][] ExistingLedgerCodes =
        {
            new[] { "emp_master", "tax_name" }, new[] { "rec", "customer" }, new[] { "b1", "cust_code" }, new[] { "tax", "cust_code" },
            new[] { "artax", "ledg_code" }
        };

        /// <summary>
        /// Change code (bbiFileChangeCode): a ledger code changed to a new one with the screen's button (BtnGroup, "new ledger", checked)
        /// is renamed in the tables that hold it; a new code that t_ledgcode already holds is refused ("Existing Code")
        /// and nothing is renamed; a code changed to an existing ledger's (one t_ledgcode holds) is renamed in the ledger
        /// tables, and outside ProEditor not in the customers.
        /// </summary>
        [Fact]
        public void ChangeCodeRenamesTheCodeAndRefusesAnExistingOne()
        {
            var messages = new System.Collections.Generic.List<string>();
            string[] refused = null, renamed = null, refusedMessages = null, renamedExisting = null, customers = null;
            RunSta(() =>
            {
                Connect();
                Action clean = () =>
                {
                    Sql("DELETE FROM t_ledgcode WHERE code IN ('T-FC1', 'T-FC2', 'T-FC3', 'T-FC4')");
                    foreach (string[] t in ChangedCodes)
                        Sql("DELETE FROM " + t[0] + " WHERE " + t[2] + " IN ('T-FC1', 'T-FC2', 'T-FC3', 'T-FC4')");
                    foreach (string[] t in ExistingLedgerCodes)
                        Sql("DELETE FROM " + t[0] + " WHERE " + t[1] + " IN ('T-FC1', 'T-FC2', 'T-FC3', 'T-FC4')");
                };
                clean();
                Sql("INSERT INTO t_ledgcode (code, ledg_name) VALUES ('T-FC3', 'T other ledger'), ('T-FC4', 'T existing ledger')");
                foreach (string[] t in ChangedCodes)
                    Sql("INSERT INTO " + t[0] + " (" + string.Join(", ", t.Skip(1).Distinct()) + ") VALUES (" + (t[1] == t[2] ? "'T-FC1'" : "'T-FC1', 'T-FC1'") + ")");
                Func<string, string[]> holders = code => ChangedCodes.Where(t => Rows("SELECT COUNT(*) FROM " + t[0] + " WHERE " + t[1] + " = ?", code)[0] == "1").Select(t => t[0]).ToArray();
                EventHandler keep = KeepMessages(messages);
                Application.Idle += keep;
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiFileChangeCode")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((RadioButton)Field(screen, "RadNew")).Checked = true;
                    ((DevExpress.XtraEditors.BaseEdit)Field(screen, "grdlupLedgCode")).EditValue = "T-FC1";
                    TextBox newCode = (TextBox)Field(screen, "TxtLedgName");
                    Button change = (Button)Field(screen, "BtnGroup");
                    newCode.Text = "T-FC3";
                    change.PerformClick();
                    refused = holders("T-FC1");
                    refusedMessages = messages.ToArray();
                    newCode.Text = "T-FC2";
                    change.PerformClick();
                    renamed = holders("T-FC2");
                    foreach (string[] t in ExistingLedgerCodes)
                        Sql("INSERT INTO " + t[0] + " (" + t[1] + ") VALUES ('T-FC2')");
                    ((RadioButton)Field(screen, "RadExist")).Checked = true;
                    ((DevExpress.XtraEditors.BaseEdit)Field(screen, "grdlupLedgCode")).EditValue = "T-FC2";
                    newCode.Text = "T-FC4";
                    change.PerformClick();
                    renamedExisting = ExistingLedgerCodes.Concat(ChangedCodes.Where(t => t[0] == "voucher" || t[0] == "trans"))
                        .Where(t => Rows("SELECT COUNT(*) FROM " + t[0] + " WHERE " + t[1] + " = 'T-FC4'")[0] == "1").Select(t => t[0]).ToArray();
                    customers = Rows("SELECT code FROM customer WHERE code IN ('T-FC1', 'T-FC2', 'T-FC3', 'T-FC4')");
                }
                finally
                {
                    Application.Idle -= keep;
                    if (main != null)
                        CloseAll(main);
                    clean();
                }
            });
            Assert.Equal(new[] { "Existing Code" }, refusedMessages);
            Assert.Equal(ChangedCodes.Select(t => t[0]), refused);
            Assert.Equal(ChangedCodes.Select(t => t[0]), renamed);
            Assert.Equal(new[] { "emp_master", "rec", "b1", "tax", "artax", "voucher", "trans" }, renamedExisting);
            Assert.Equal(new[] { "T-FC2" }, customers);
        }
            /// <summary>
        /// Period setup (barButtonItemAccPeriodSetup): a start date changed and taken back with the toolbar's Restore (rBBToolRestore) shows the loaded date
        /// again and is not written to PeriodDetail.
        /// </summary>
        [Fact]
        public void PeriodSetupRestoreTakesBackAChangedDate()
        {
            DateTime shown = DateTime.MinValue, kept = DateTime.MinValue, loaded = DateTime.MinValue;
            RunSta(() =>
            {
                Connect();
                string before = Rows("SELECT DateStart FROM PeriodDetail WHERE YearPeriod = 'Accounting Period'")[0];
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barButtonItemAccPeriodSetup")).PerformClick();
                    Form screen = main.MdiChildren.Single();
                    DateTimePicker begin = (DateTimePicker)Field(screen, "dtBeginDate");
                    loaded = begin.Value;
                    begin.Focus();
                    begin.Value = loaded.AddMonths(3);
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    shown = begin.Value;
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    kept = DateTime.Parse(Rows("SELECT DateStart FROM PeriodDetail WHERE YearPeriod = 'Accounting Period'")[0]);
                    if (kept.ToString() != before)
                        Sql("UPDATE PeriodDetail SET DateStart = ? WHERE YearPeriod = 'Accounting Period'", DateTime.Parse(before));
                }
            });
            Assert.Equal(loaded, shown);
            Assert.Equal(loaded.Date, kept.Date);
        }
            /// <summary>
        /// Change password (bbiSelectCompany): the logged-in user's new password is written (encrypted) to u03 once the current one
        /// is given right and the new one is confirmed; a confirmation that differs, or a wrong current password, is
        /// refused with its message and changes nothing.
        /// </summary>
        [Fact]
        public void ChangePasswordWritesTheConfirmedNewOne()
        {
            var messages = new System.Collections.Generic.List<string>();
            string[] refusedMessages = null;
            string refusedPassword = null, newPassword = null;
            RunSta(() =>
            {
                Connect();
                EncryptDecrypt cipher = new EncryptDecrypt();
                Action clean = () =>
                {
                    Sql("DELETE FROM Employee WHERE Employee_Id = 'T-FU2'");
                    Sql("DELETE FROM u03 WHERE employee_id = 990001");
                };
                clean();
                Sql("INSERT INTO Employee (Employee_Id, code, Passworde, id) VALUES ('T-FU2', 'T-FU2', ?, 990001)", cipher.Encrypt("t-old"));
                Sql("INSERT INTO u03 (employee_id, password) VALUES (990001, ?)", cipher.Encrypt("t-old"));
                string user = FrmMain.psEmployee_id;
                EventHandler keep = KeepMessages(messages);
                Application.Idle += keep;
                FrmMain main = null;
                try
                {
                    FrmMain.psEmployee_id = "T-FU2";
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiSelectCompany")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.OfType<FrmFilePassword>().Single();
                    TextBox current = (TextBox)Field(screen, "txtID"), changed = (TextBox)Field(screen, "txtNewPassword"),
                        confirmed = (TextBox)Field(screen, "txtConfirmNewPassword");
                    Button ok = (Button)Field(screen, "btnOk");
                    current.Text = "t-old";
                    changed.Text = "t-new";
                    confirmed.Text = "t-nwe";
                    ok.PerformClick();
                    current.Text = "t-wrong";
                    confirmed.Text = "t-new";
                    ok.PerformClick();
                    refusedMessages = messages.ToArray();
                    refusedPassword = cipher.Decrypt(Rows("SELECT password FROM u03 WHERE employee_id = 990001")[0]);
                    current.Text = "t-old";
                    ok.PerformClick();
                    newPassword = cipher.Decrypt(Rows("SELECT password FROM u03 WHERE employee_id = 990001")[0]);
                }
                finally
                {
                    Application.Idle -= keep;
                    FrmMain.psEmployee_id = user;
                    if (main != null)
                        CloseAll(main);
                    clean();
                }
            });
            Assert.Equal(new[] { "New Request Confirm Password", "User ID Not Found" }, refusedMessages);
            Assert.Equal("t-old", refusedPassword);
            Assert.Equal("t-new", newPassword);
        }

        /// <summary>
        /// Thai tax (barAccTaxThai): the toolbar reaches the screen through its BackColor, whose handler is .2's toolbar step; Excel on
        /// the first tab opens the workbook of its grid. The Load stops at the report lists' hidden SQL before it gives the
        /// toolbar its state (PrintExcelAndDelete), so the Excel item is enabled as that state would leave it.
        /// </summary>
        [Fact]
        public void TaxThaiExcelOpensTheWorkbookOfItsGrid()
        {
            string[] opened = null;
            int failed = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barAccTaxThai")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    BarItem excel = (BarItem)Field(main, "rBBToolExcel");
                    excel.Enabled = true;
                    excel.PerformClick();
                    Application.DoEvents();
                    opened = Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToArray();
                    failed = errors.Count + dialogs.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains("FrmAccTaxThai", opened);
            Assert.Contains("WorkbookDesigner", opened);
            Assert.Equal(0, failed);
        }

        /// <summary>Answers a screen's open or save dialog (Mono's DialogForm) with the given path.</summary>
        static EventHandler AnswerFileDialog(Func<FileDialog> dialog, string path)
        {
            return (s, e) =>
            {
                if (!Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.GetType().Name == "DialogForm"))
                    return;
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog())).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog())).PerformClick();
            };
        }

        /// <summary>Opens a screen of the data file (Backup rBBtBackup, Restore rBBRestore: FrmMain opens them on engine 1 only) and clicks its OK.</summary>
        static void RunFileScreen(string item, string dialogField, string path)
        {
            Form screen = null;
            EventHandler answer = AnswerFileDialog(() => (FileDialog)Field(screen, dialogField), path);
            EventHandler keep = KeepMessages(new System.Collections.Generic.List<string>());
            Application.Idle += answer;
            Application.Idle += keep;
            FrmMain main = null;
            try
            {
                main = ShowMain();
                FrmMain.piDatabase = 1;
                ((BarItem)Field(main, item)).PerformClick();
                FrmMain.piDatabase = 4;
                screen = main.MdiChildren.Single();
                ((Button)Field(screen, "OK")).PerformClick();
            }
            finally
            {
                FrmMain.piDatabase = 4;
                Application.Idle -= answer;
                Application.Idle -= keep;
                if (main != null)
                    CloseAll(main);
            }
        }

        /// <summary>Backup (rBBtBackup): once the data file is in the archive, nothing holds it open.</summary>
        [Fact]
        public void BackupReleasesTheDataFile()
        {
            bool released = false;
            string dir = Path.Combine(Path.GetTempPath(), "lorvenia-backup-" + Guid.NewGuid().ToString("N"));
            RunSta(() =>
            {
                Connect();
                string psFile = FrmMain.psFile;
                Directory.CreateDirectory(dir);
                try
                {
                    FrmMain.psFile = dir + @"\acc.mdb";
                    File.WriteAllText(Path.Combine(dir, "acc.mdb"), "data");
                    RunFileScreen("rBBtBackup", "SfdFilePath", Path.Combine(dir, "backup.zip"));
                    using (new FileStream(Path.Combine(dir, "acc.mdb"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        released = File.Exists(Path.Combine(dir, "backup.zip"));
                }
                catch (IOException)
                {
                }
                finally
                {
                    FrmMain.psFile = psFile;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Directory.Delete(dir, true);
                }
            });
            Assert.True(released);
        }

        /// <summary>Restore (rBBRestore): an archive with two files restores the first over the data file, not the last.</summary>
        [Fact]
        public void RestoreTakesTheFirstFileOfTheArchive()
        {
            string restored = null;
            string dir = Path.Combine(Path.GetTempPath(), "lorvenia-restore-" + Guid.NewGuid().ToString("N"));
            RunSta(() =>
            {
                Connect();
                string psFile = FrmMain.psFile;
                Directory.CreateDirectory(dir);
                try
                {
                    FrmMain.psFile = dir + @"\acc.mdb";
                    File.WriteAllText(Path.Combine(dir, "acc.mdb"), "old");
                    using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(dir, "backup.zip"))))
                        foreach (string[] entry in new[] { new[] { "acc.mdb", "backed up" }, new[] { "readme.txt", "other" } })
                        {
                            zip.PutNextEntry(new ZipEntry(entry[0]));
                            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(entry[1]);
                            zip.Write(bytes, 0, bytes.Length);
                        }
                    RunFileScreen("rBBRestore", "OfdFilePath", Path.Combine(dir, "backup.zip"));
                    restored = File.ReadAllText(Path.Combine(dir, "acc.mdb"));
                }
                finally
                {
                    FrmMain.psFile = psFile;
                    Directory.Delete(dir, true);
                }
            });
            Assert.Equal("backed up", restored);
        }

        /// <summary>
        /// Update database (bbiAccUpdate): where an earlier run left rvoucher's LocalPoint and the first credit memo table (spo_cm),
        /// OK still adds PickupLocationID and creates the credit memo tables after spo_cm.
        /// </summary>
        [Fact]
        public void UpdateDBAddsWhatAnEarlierRunLeftOut()
        {
            string[] added = null;
            string[] created = "rvoucher spo_cm spo_cmi spo_cmt spo_cmtmp vp_cm vp_cmi vp_cmt vp_cmtmp sl_pickupsalesid sl_ord_pickuplocation bpsls_expand".Split(' ');
            RunSta(() =>
            {
                Connect();
                Action clean = () => Sql("DROP TABLE IF EXISTS " + string.Join(", ", created));
                clean();
                Sql("CREATE TABLE rvoucher (LocalPoint float)");
                Sql("CREATE TABLE spo_cm (SalesCreditMemoID varchar(20))");
                EventHandler keep = KeepMessages(new System.Collections.Generic.List<string>());
                Application.Idle += keep;
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiAccUpdate")).PerformClick();
                    ((Button)Field(main.MdiChildren.Single(), "cmdOk")).PerformClick();
                    added = Rows("SELECT COUNT(*) FROM information_schema.columns WHERE table_name = 'rvoucher' AND column_name = 'pickuplocationid'")
                        .Concat(Rows("SELECT COUNT(*) FROM information_schema.tables WHERE table_name = 'spo_cmt'")).ToArray();
                }
                finally
                {
                    Application.Idle -= keep;
                    if (main != null)
                        CloseAll(main);
                    clean();
                }
            });
            Assert.Equal(new[] { "1", "1" }, added);
        }

        /// <summary>Change code (bbiFileChangeCode): clearing the ledger lookup after a code was chosen clears the title beside it.</summary>
        [Fact]
        public void ChangeCodeClearingTheLedgerLookupClearsItsTitle()
        {
            string title = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiFileChangeCode")).PerformClick();
                    Form screen = main.MdiChildren.Single();
                    DevExpress.XtraEditors.BaseEdit ledger = (DevExpress.XtraEditors.BaseEdit)Field(screen, "grdlupLedgCode");
                    ledger.EditValue = "T-FC1";
                    ledger.EditValue = null;
                    title = ((Control)Field(screen, "LabLedgTitle")).Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", title);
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
                    typeof(FrmMain).GetField("dbCommand", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, ird);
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

        /// <summary>Change code (bbiFileChangeCode): clearing the tax name lookup after a name was chosen clears the name box beside it.</summary>
        [Fact]
        public void ChangeCodeClearingTheTaxNameLookupClearsItsName()
        {
            string name = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiFileChangeCode")).PerformClick();
                    Form screen = main.MdiChildren.Single();
                    DevExpress.XtraEditors.BaseEdit tax = (DevExpress.XtraEditors.BaseEdit)Field(screen, "grdlupTaxName");
                    tax.EditValue = "T-TAX1";
                    tax.EditValue = null;
                    name = ((Control)Field(screen, "TxtLedgName1")).Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", name);
        }

        /// <summary>
        /// An inventory loader (GetInventorySIx, the body its thread runs) with the database out of reach: the failed open
        /// is swallowed like a failed load, instead of escaping the loader's thread.
        /// </summary>
        [Fact]
        public void AnInventoryLoaderWithTheDatabaseOutOfReachReturns()
        {
            Connect();
            GeneralPurpose loading = new GeneralPurpose();
            string port = FrmMain.psPort;
            FrmMain.psPort = "1";
            try
            {
                loading.GetInventorySIx(new DataTable());
            }
            finally
            {
                FrmMain.psPort = port;
            }
        }

        /// <summary>
        /// The start page (LocalizedAboutForm) closed with its box cleared while the database is out of reach: the failed
        /// open is ignored like a failed update and the page closes.
        /// </summary>
        [Fact]
        public void TheStartPageClosesWithTheDatabaseOutOfReach()
        {
            RunSta(() =>
            {
                Connect();
                string address = MainForm.ConnectionPrimary.ConnectionString;
                MainForm.ConnectionPrimary.ConnectionString = FrmMain.ConnectionStd.ConnectionString.Replace("Port=" + FrmMain.psPort + ";", "Port=1;");
                try
                {
                    using (LocalizedAboutForm page = new LocalizedAboutForm())
                    {
                        page.Show();
                        ((CheckBox)Field(page, "checkBox1")).Checked = false;
                        page.Close();
                    }
                }
                finally
                {
                    MainForm.ConnectionPrimary.ConnectionString = address;
                }
            });
        }
    
    }
}
