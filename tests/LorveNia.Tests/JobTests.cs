using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Microsoft.Win32;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>
    /// The jobs of the main window's ribbon, run through FrmMain's own handlers (the item's
    /// PerformClick) against the database that 001_LorveNia/db/setup.sh sets up, behind the licence
    /// check: the connection is set up as jbz sets it. Under Xvfb (xvfb-run -a dotnet test).
    /// </summary>
    [Collection("WinForms")]
    public class JobTests
    {
        /// <summary>Log In (rBBActLogIn): the login dialog lists the users and shows the locations of the database.</summary>
        [Fact]
        public void LogInShowsTheUsersAndLocationsOfTheDatabase()
        {
            string[] users = null, locations = null;
            string openForms = RunSta(() =>
            {
                Connect();
                using (FrmMain main = new FrmMain())
                {
                    EventHandler idle = null;
                    idle = (s, e) =>
                    {
                        FrmLogin login = Application.OpenForms.OfType<FrmLogin>().FirstOrDefault(f => f.Visible);
                        if (login == null)
                            return;
                        Application.Idle -= idle;
                        users = ((DataSet)Field(login, "dsCommon1")).Tables["Employee"].Rows.Cast<DataRow>().Select(r => r["Employee_Id"].ToString()).ToArray();
                        ComboBox cboLocation = (ComboBox)Field(login, "cboLocation");
                        locations = cboLocation.Items.Cast<object>().Select(i => cboLocation.GetItemText(i)).ToArray();
                        login.Close();
                    };
                    Application.Idle += idle;
                    ((BarItem)Field(main, "rBBActLogIn")).PerformClick();
                }
            });
            Assert.True(users != null, "The login dialog did not come up. Open forms: " + openForms);
            Assert.Contains("E001", users);
            Assert.Contains("Main Store", locations);
        }

        /// <summary>
        /// A ribbon command opens its screen through FrmMain's own handler: the screen is built, loads from the
        /// database and shows as an MDI child of the main window (or as the dialog the command shows).
        /// </summary>
        [Theory]
        [InlineData("iwx", "FrmMiscellaneous")]
        [InlineData("iwz", "FrmMiscellaneousX")]
        [InlineData("jbs", "FrmCurrency")]
        [InlineData("ixm", "FrmMiscellaneousVolDis")]
        [InlineData("ixv", "FrmAccPeriod")]
        [InlineData("ixk", "FrmInventoryCom")]
        [InlineData("ixw", "FrmInventoryBud")]
        [InlineData("jaf", "FrmPeriodBFCustomer")]
        [InlineData("jbh", "FrmInventoryAdjBF")]
        [InlineData("iwm", "FrmEmployee")]
        [InlineData("iwr", "FrmCustomerDef")]
        [InlineData("iws", "FrmTaxRates")]
        [InlineData("iww", "FrmZipCode")]
        [InlineData("itc", "FrmFileChangeCode")]
        [InlineData("ivp", "FrmFilePassword")]
        [InlineData("jbd", "FrmFileUpdateDB")]
        [InlineData("isx", "FrmFileSelectDB")]
        [InlineData("barButtonHelpAbout", "LocalizedAboutForm")]
        [InlineData("bbiInventoryAging", "FrmInventoryAging")]
        [InlineData("iub", "FrmInventoryPriceG")]
        [InlineData("iyf", "FrmInventoryEQ")]
        [InlineData("jar", "FrmInventoryBarcode")]
        [InlineData("bbiPurchaseReqOS", "FrmPurchaseReqOS")]
        [InlineData("bbiRepairExpense", "FrmRepairSC")]
        [InlineData("bbiRepairNotRepair", "FrmRepairEQ")]
        [InlineData("itm", "FrmPurchaseReportsM")]
        [InlineData("itu", "FrmPurchaseCSHis")]
        [InlineData("itw", "FrmPurchaseRTCSC")]
        [InlineData("itx", "FrmSalesInvoiceExtendDate")]
        [InlineData("ivc", "FrmSalesReports")]
        [InlineData("ivg", "FrmSalesCSHis")]
        [InlineData("iwb", "FrmBankCheckRT")]
        [InlineData("iwc", "FrmBankReportsM")]
        [InlineData("iwe", "FrmBankCashFlow")]
        [InlineData("jbf", "FrmBankChangeDuedate")]
        [InlineData("ixz", "FrmCustomerHis")]
        [InlineData("iyb", "FrmCustomerReports")]
        [InlineData("iya", "FrmCustomerAging")]
        [InlineData("jay", "FrmVideo")]
        public void CommandOpensItsScreen(string item, string screen)
        {
            string[] opened = null;
            RunSta(() =>
            {
                Connect();
                using (FrmMain main = new FrmMain())
                {
                    var dialogs = new System.Collections.Generic.List<string>();
                    EventHandler idle = (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        {
                            dialogs.Add(f.GetType().Name);
                            f.Close();
                        }
                    };
                    Application.Idle += idle;
                    ((BarItem)Field(main, item)).PerformClick();
                    Application.DoEvents();
                    Application.Idle -= idle;
                    opened = main.MdiChildren.Select(f => f.GetType().Name).Concat(dialogs).ToArray();
                    foreach (Form child in main.MdiChildren)
                        child.Close();
                }
            });
            Assert.Contains(screen, opened);
        }

        /// <summary>
        /// The connection as jbz sets it: the values of HKCU\Software\Agape\&lt;pszApplication&gt;\Connection\&lt;pszDatabase&gt;,
        /// the shared ODBC connection string of ConnectionStringStd, and the settings file (coConfig).
        /// </summary>
        static void Connect()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Agape\" + FrmMain.pszApplication + @"\Connection\" + FrmMain.pszDatabase))
            {
                FrmMain.psServer = key.GetValue("ServerName", "") as string;
                FrmMain.psPort = key.GetValue("Port", FrmMain.psPort) as string;
                FrmMain.psFile = key.GetValue("DatabaseNameDSNFile", "") as string;
                FrmMain.psUserID = key.GetValue("UserId", "") as string;
                FrmMain.psPassword = FrmMain.DecryptString(key.GetValue("Password", "").ToString());
                FrmMain.piDatabase = int.Parse(key.GetValue("Database", "") as string);
                FrmMain.pbTrusted = key.GetValue("Trusted Connection", "") as string == "Yes";
            }
            FrmMain.pfFont = new System.Drawing.Font("Arial Unicode MS", 9f);
            new ConnectionStringStd().ConnectionString();
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            Directory.CreateDirectory("Config");
            Directory.CreateDirectory("User");
            FrmMain.coConfig = new Config();
            FrmMain.coConfig.cfgFile = @"Config\State.xml";
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs the job on an STA thread; gives back the forms left open if it does not end in a minute.</summary>
        static string RunSta(Action job)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { job(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            string open = "";
            if (!thread.Join(60000))
                open = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
            if (error != null)
                throw new Exception("The job failed.", error);
            return open;
        }
    }
}
