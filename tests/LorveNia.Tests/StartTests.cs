using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

// One test at a time: Mono crashed (SIGSEGV in mono_assembly_load_reference) when the start's
// AppDomain loaded the program's assemblies while another collection's test was being compiled.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorveNia.Tests
{
    /// <summary>
    /// The start: FrmMain.Main run as the program runs it, against the database that
    /// LorveNia/db/setup.sh sets up (PostgreSQL on localhost, DSN DEFAULT, the connection in
    /// the registry). It runs in an AppDomain whose configuration holds the program's app.config
    /// (Npgsql under system.data/DbProviderFactories), under Xvfb (xvfb-run -a dotnet test).
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void MainComesUpConnectedToTheDatabaseAndStopsAtTheLicenceCheck()
        {
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = WriteConfig()
            };
            AppDomain domain = AppDomain.CreateDomain("LorveNia start", null, setup);
            StartRun run = (StartRun)domain.CreateInstanceAndUnwrap(typeof(StartRun).Assembly.FullName, typeof(StartRun).FullName);
            bool ended = run.Start(60000);
            bool connected = run.Connected, odbc = run.OdbcConnected, mainWindow = run.MainWindowCreated, licence = run.StoppedAtLicence;
            string report = run.Report;
            // A domain whose window thread still runs is left alone: unloading it would take the test
            // host down.
            if (ended)
                AppDomain.Unload(domain);
            Assert.True(connected, "The start did not connect to the database. " + report);
            Assert.True(odbc, "The start's ODBC connection string does not open. " + report);
            Assert.True(mainWindow, "The main window did not come up. " + report);
            Assert.True(licence, "The start did not reach the licence check. " + report);
            Assert.True(ended, "The start did not end after the licence check. " + report);
        }

        /// <summary>
        /// The test's own configuration (its binding redirects) with the program's system.data
        /// section added, written next to the test assembly.
        /// </summary>
        static string WriteConfig()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string programConfig = null;
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null && programConfig == null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "LorveNia", "app.config");
                if (File.Exists(p))
                    programConfig = p;
            }
            Assert.True(programConfig != null, "LorveNia/app.config not found above " + dir);
            XmlDocument config = new XmlDocument();
            string own = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (File.Exists(own))
                config.Load(own);
            else
                config.LoadXml("<configuration />");
            XmlDocument program = new XmlDocument();
            program.Load(programConfig);
            XmlNode old = config.DocumentElement.SelectSingleNode("system.data");
            if (old != null)
                config.DocumentElement.RemoveChild(old);
            config.DocumentElement.AppendChild(config.ImportNode(program.DocumentElement.SelectSingleNode("system.data"), true));
            string path = Path.Combine(dir, "LorveNia.Start.config");
            config.Save(path);
            return path;
        }
    }

    /// <summary>
    /// Runs FrmMain.Main on an STA thread and watches it from Application.Idle, which also runs
    /// inside modal dialogs. At the licence agreement (FrmFileLicense, shown by jcc while
    /// SystemInformation.Server is false) it notes the state and declines, as a user would; if the
    /// registration check (MRegistration.CheckRegister) refuses by throwing, Main ends with it.
    /// </summary>
    public class StartRun : MarshalByRefObject
    {
        public bool MainWindowCreated, Connected, OdbcConnected, StoppedAtLicence;
        public string Report = "";
        bool closing, exitAsked;

        public bool Start(int timeoutMs)
        {
            // jbz writes Config\State.xml and Config keeps its settings in User, both under the
            // working directory, where the program starts.
            Directory.CreateDirectory("Config");
            Directory.CreateDirectory("User");
            Thread thread = new Thread(Run);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (thread.Join(timeoutMs))
                return true;
            Report += " Timed out; open forms: " + openForms + ".";
            closing = true;
            thread.Join(20000);
            return false;
        }

        string openForms = "";

        void Run()
        {
            Application.Idle += OnIdle;
            Application.ThreadException += (s, e) => Report += " Exception in the message loop: " + e.Exception;
            try
            {
                typeof(FrmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            catch (TargetInvocationException e)
            {
                Note();
                Exception inner = e.InnerException;
                if (inner.StackTrace != null && inner.StackTrace.Contains("MRegistration.CheckRegister"))
                    StoppedAtLicence = true;
                Report += " Main ended with " + inner.GetType().Name + ": " + inner.Message + inner.StackTrace;
            }
            finally
            {
                Application.Idle -= OnIdle;
            }
        }

        void OnIdle(object sender, EventArgs e)
        {
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            openForms = string.Join(", ", forms.Select(f => f.GetType().Name + " '" + f.Text + "'"));
            foreach (Form form in forms)
            {
                if (form is FrmMain && form.IsHandleCreated)
                    MainWindowCreated = true;
                if (form is FrmFileLicense && !StoppedAtLicence)
                {
                    Note();
                    StoppedAtLicence = true;
                    Report += " Stopped at the licence agreement (FrmFileLicense).";
                    form.GetType().GetMethod("btnDecline_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                }
                else if (StoppedAtLicence && form.Modal)
                {
                    // After declining, the program exits and FrmMain_Closing asks to confirm: Yes.
                    foreach (Button button in form.Controls.OfType<Button>().Where(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes").ToArray())
                        button.PerformClick();
                }
                else if (closing && !(form is FrmMain))
                    form.Close();
            }
            if (closing && !exitAsked)
            {
                exitAsked = true;
                Application.Exit();
            }
        }

        void Note()
        {
            FrmMain main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault();
            MainWindowCreated |= main != null && main.IsHandleCreated;
            Connected |= FrmMain.ConnectionDb != null && FrmMain.ConnectionDb.State == ConnectionState.Open;
            // The ODBC string the start built for ConnectionStd (most screens and MRegistration).
            try
            {
                using (System.Data.Odbc.OdbcConnection odbc = new System.Data.Odbc.OdbcConnection(FrmMain.pszConnectionStr))
                {
                    odbc.Open();
                    OdbcConnected = true;
                }
            }
            catch (Exception e)
            {
                Report += " ODBC: " + e.Message;
            }
            Report += " Connection: " + (FrmMain.ConnectionDb == null ? "none" : FrmMain.ConnectionDb.State + " (" + FrmMain.ConnectionDb.GetType().Name + ")") + ".";
        }
    }
}
