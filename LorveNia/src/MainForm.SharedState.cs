using System;
using System.Collections;
using System.Data.Odbc;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

public partial class MainForm : System.Windows.Forms.Form
{
	public static string cpnLicense=StringTable.Lookup(1703498);
	public static ArrayList RecordSet=new ArrayList();
	public static ArrayList MyQ=new ArrayList() ;
	public static string Act="";

	#region Form Variables;
	public static string  Struser = "";
	public static string  StrPassword = "";
	public static string  Separator = "";
	public static string  Header = StringTable.Lookup(1673166);
	public static string  fld_short_code = StringTable.Lookup(1673173);
	public static string  Note = "";
	public static string  Remark = "";
	public static string  Comment = "";
	public static string  FileName = StringTable.Lookup(1673183);
	/// <summary>
	/// Both are fixed once, when the class is first used, and do not follow the clock afterwards.
	/// </summary>
	public static DateTime BaseDate =  DateTime.Today ;
	public static DateTime StartTime =  DateTime.Now;
	#endregion;
	//Variables;
	public static bool IsDirty = false ;
	public static bool IsLocked = false ;
	public static bool IsAutoSave = true ;
	public static bool ShowToolbar = true ;
	public static bool ShowStatusBar = true ;
	public static bool IsBusy = false ;
	public static bool IsPrinting = false ;
	public static bool ShowGrid = true ;
	public static bool ConfirmExit = false ;
	public static bool AllowEdit = false ;
	public static bool ShowPreview = true ;
	public static bool IsSearching = false ;
	public static bool WrapText = true ;
	public static bool IsConnected = false ;
	public static bool IsExporting = false ;
	public static bool ShowTooltips = false ;
	public static bool IsUpdating = false ;
	public static bool IsLoggedIn = false ;
	public static bool IsSorted = false ;
	public static bool IsFiltered = false ;
	public static bool ShowSidebar = true ;
	public static bool IsMaximized = false ;
	public static bool PlaySound = false ;
	public static bool ShowHints = false ;
	public static bool IsRecording = false ;
	public static bool UseDarkTheme = false ;
	public static bool IsValidated = false ;
	public static bool IsSaved = false ;
	public static bool ShowLineNumbers = false ;
	public static bool IsRefreshing = false ;
	/// <summary>
	/// Declared with new, so this static hides the inherited Control.AllowDrop member and does not
	/// change drag-and-drop on any form.
	/// </summary>
	public static new bool AllowDrop = false ;
	public static bool IsCompressed = false ;
	public static bool ShowWarnings = false ;
	public static bool IsEncrypted = false ;
	public static bool EnableNoteDialog = false ;
	public static bool AutoCorrect = false ;
	public static bool EnableInfoDialog = false ;
	public static bool IsPaused = false ;
	public static bool ShowHelp = false ;
	public static bool IsHidden = false ;
	public static bool UseProxy = false ;
	public static bool IsSynced = false ;
	public static bool ShowIcons = false ;
	public static bool IsArchived = false ;
	public static bool IsDebug = false ;
	public static bool IsCancelled = false ;
	public static bool ShowBorders = false ;
	public static bool IsReady = false ;
	public static bool UseCache = false ;
	public static bool IsCompleted = false ;
	public static bool ShowMargins = false ;
	public static bool IsMarked = false ;
	public static bool IsStarted = false ;
	public static bool IsStopped = false ;
	public static Color ForeColorDefault=SystemColors.InactiveCaptionText;
	public static Color BackColorAlt=SystemColors.GradientInactiveCaption;
	/// <summary>
	/// Number of decimal places for amounts; with 2, a value of 10.005 rounded away from zero shows
	/// as 10.01.
	/// </summary>
	public static int DecimalPlaces=2;
	public static int MaxItems=8 ;
	public static int ColumnCount=8;
	public static int iQuantityDecPlace=2;
	/// <summary>
	/// Math.Round accepts at most 15 decimal places for double and 28 for decimal, so passing this
	/// value of 30 to Math.Round throws ArgumentOutOfRangeException.
	/// </summary>
	public static int iExchRateDecPlace=30;
	public static int PollSeconds=30;
	public static int iTaxRateDecPlace=1;
	public static double BalanceTotal=0	;
	public static double Balance=0	;
	public static double Rate=0	;
	/// <summary>
	/// Applies where rounding takes this mode: a midpoint such as 2.345 at two places gives 2.35,
	/// and -2.345 gives -2.35, rather than rounding to even.
	/// </summary>
	public static MidpointRounding RoundingMode=MidpointRounding.AwayFromZero	;
	public static int iCtrlWidth=17	;
	public static bool fbDisableUMPCtrl = false ;
	public static bool fbDisablePortalCtrl = false ;
	public static bool fbDisablePortalAccess = false ;
	public static bool IsPreviewOnly = false ;

	public static string Key=""	;
	public static string Code=""	;
	/// <summary>
	/// Hides the inherited Control.Name, so code that reaches the form through a Form or Control
	/// reference still reads the control's own name.
	/// </summary>
	public static new string Name=""	;
	public static string Address=""	;
	public static string Phone=""	;
	public static string Email=""	;
	public static string City=""	;
	public static new string Region=""	;
	public static string PostalCode=""	;
	public static string HostName=StringTable.Lookup(1672234)	;
	public static string LoginPath=StringTable.Lookup(1672249)	;
	public static string ServerUrl=StringTable.Lookup(1672303)	;
	public static string DatabaseName=StringTable.Lookup(1672354)	;
	private static string cachedToken=""	;
	private static string defaultTitle=StringTable.Lookup(1672347)	;
	private static string defaultPath=StringTable.Lookup(1672682)	;
	public static string ExportFolder=""	;
	public static string ImportFolder=""	;
	public static string SelectedCode=StringTable.Lookup(349389)	;
	public static string ConnectionTag=string.Empty	;
	/// <summary>
	/// Each column array holds ten slots that all start null, so readers must handle unset entries.
	/// </summary>
	public static string[] ColumnHeaders=new string[10]	;
	public static string[] ColumnFormats=new string[10]	;
	public static string[] ColumnWidths=new string[10]	;
	public static string[] ColumnAlignments=new string[10]	;
	public static string[] ColumnCaptions=new string[10]	;
	public static string ReportTitle=""	;
	public static string FilterText=""	;

	/// <summary>
	/// Both connections start unopened with no connection string, so callers must configure and
	/// open them before use.
	/// </summary>
	public static OdbcConnection ConnectionPrimary=new OdbcConnection();
	public static OdbcConnection ConnectionSecondary=new OdbcConnection();
	/// <summary>
	/// These status-bar parts are shared static instances, so any form that adds them to its own
	/// strip takes them from the strip they were on before.
	/// </summary>
	public static ToolStripProgressBar ProgressBar=new ToolStripProgressBar();
	public static ToolStripStatusLabel StatusLabel=new ToolStripStatusLabel();
	public static ToolStripStatusLabel ExtraStatusLabel=new ToolStripStatusLabel();
	/// <summary>
	/// Shared settings the other screens read as MainForm.X; no file sets their values.
	/// </summary>
	public static string AppTitle="", ProgramTitle="", MessageCaption="", MessageBoxTitle="", Language="", LanguageCode="", eker="", ekey="", ekjn="", ekew="";
	public static string ekjg="", DateTimeDisplayFormat="", ekjj="", AmountFormat="", QuantityFormat="", CountFormat="", NumberFormat="";
	public static string DatabasePath="", DatabaseType="", ServerType="", SystemMode="", ConnectionMode="", DataSource="", UserName="", EnabledModules="";
	public static string HelpFile="", HelpFilePath="", HelpNamespaceFile="", SettingsFile="", SettingsFilePath="", RegistryAppName="";
	public static int ekic, ekid, SlotsPerRow, LinesPerPage, MaxColumnIndex;
	public static bool HasWriteAccess;
	public static DateTime StartDate=DateTime.Today, InstallDate=DateTime.Today;
	public static System.Data.DataView ItemView=new System.Data.DataView();
	public static ArrayList CurrencyItems=new ArrayList(), AccountItems=new ArrayList();
	public static OdbcConnection ConnectionSecond=new OdbcConnection(), Connection=new OdbcConnection(), ConnectionThird=new OdbcConnection(), ConnectionFourth=new OdbcConnection();
	public static MenuCommands.ExitMode MenuExitMode, PendingExitMode, LastExitMode, ExitState, CloseMode;
	public static MenuCommands.ViewMode MenuViewMode, ActiveViewMode;
    public static string DecryptSetting(string message)
    {
        try
        {
            string key = HostName;

            // Create a new instance of the UTF8Encoding class to convert the message into a byte array.
            UTF8Encoding utf8 = new UTF8Encoding();
            // Create a new instance of the MD5CryptoServiceProvider class to create the hash value.
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // Compute the key's hash value.
            // This hash value will be used as the key to encrypt the message with Triple DES.
            byte[] byteHash, byteBuff;
            byteHash = hashmd5.ComputeHash(utf8.GetBytes(key));
            // Create a new instance of the TripleDESCryptoServiceProvider class.
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();


            // Set the secret key for the tripleDES algorithm.
            tripleDES.Key = byteHash;
            // Mode of operation. There are other 4 modes.
            // We choose ECB(Electronic code Book)
            tripleDES.Mode = CipherMode.ECB;
            // Padding mode(if any extra byte added).
            tripleDES.Padding = PaddingMode.PKCS7;
            // Convert the encrypted text string to a byte array.
            byte[] _txt = System.Convert.FromBase64String(message);
            try
            {
                // Create the decryptor
                ICryptoTransform transform = tripleDES.CreateDecryptor();
                byteBuff = transform.TransformFinalBlock(_txt, 0, _txt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information.
                tripleDES.Clear();
                hashmd5.Clear();
            }
            return utf8.GetString(byteBuff);
        }
        catch
        {
            return string.Empty;
        }
    }
    public static string EncryptSetting(string message)
    {
        try
        {
            string key = HostName;

            // Create a new instance of the UTF8Encoding class to convert the message into a byte array.
            UTF8Encoding utf8 = new UTF8Encoding();
            // Create a new instance of the MD5CryptoServiceProvider class to create the hash value.
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();


            // Compute the key's hash value.
            // This hash value will be used as the key to encrypt the message with Triple DES.
            byte[] byteHash, byteBuff;
            byteHash = hashmd5.ComputeHash(utf8.GetBytes(key));


            // Create a new instance of the TripleDESCryptoServiceProvider class.
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();


            // Set the secret key for the tripleDES algorithm.
            tripleDES.Key = byteHash;
            // Mode of operation. There are other 4 modes. We choose ECB(Electronic code Book)
            tripleDES.Mode = CipherMode.ECB;
            // Padding mode(if any extra byte added).
            tripleDES.Padding = PaddingMode.PKCS7;

            // Convert the input string to a byte array.
            byte[] _txt = utf8.GetBytes(message);

            try
            {
                // Create the encryptor
                ICryptoTransform transform = tripleDES.CreateEncryptor();
                byteBuff = transform.TransformFinalBlock(_txt, 0, _txt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information.
                tripleDES.Clear();
                hashmd5.Clear();
            }
            // Return the encrypted text as a string.
            return Convert.ToBase64String(byteBuff);
        }
        catch
        {
            return string.Empty;
        }
    }
}
