/*
 * Declares the main window as a Windows Forms form built around a DevExpress ribbon, with its many
 * button, check, submenu and gallery items arranged into pages and page groups, plus a tab control
 * and a status strip. Field initializers create an ODBC connection, an empty item list and a
 * version string before the constructor body starts. The constructor then pumps pending messages,
 * builds the controls with InitializeComponent, sets AccessLevel from IsPreviewOnly, forces the
 * ribbon to initialize, calls PopulateSkinGallery and lays out the status strip at fixed widths.
 * The ODBC command, reader and connection fields, the flags and the open tab, document and view
 * counters are shared state for the form's other members. Dispose releases the component container
 * and then hands off to the base form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Net.NetworkInformation;
using AxShockwaveFlashObjects;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts.Wizard;

using System.Linq;

using DevExpress.XtraBars;
using DevExpress.Data;
using JRO;

public partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Container for designer components; Dispose releases it only when it is not null, so a form
    /// whose container was never created still disposes without error.
    /// </summary>
    private System.ComponentModel.IContainer Components;
    /// <summary>
    /// Declared as the provider-neutral DbCommand, so it can hold an ODBC or SQL Server command;
    /// nothing in this constructor assigns it, so it starts as null.
    /// </summary>
    private System.Data.Common.DbCommand Command;
    /// <summary>
    /// These six flags, like isRegistered, mouseDownSeen and IsEmbedded below, start false because
    /// nothing here assigns them, so any code that reads them before setting them sees false.
    /// </summary>
    private bool stateFlag1;
    private bool stateFlag2;
    private bool stateFlag3;
    private bool stateFlag4;
    private bool stateFlag5;
    private bool stateFlag6;
    private bool isRegistered;
    /// <summary>
    /// ODBC reader slot, null until assigned; a reader holds its connection busy until it is
    /// closed, so it should be closed before ConnectionSettings runs another command.
    /// </summary>
    private System.Data.Odbc.OdbcDataReader Reader;
    private bool mouseDownSeen;
    /// <summary>
    /// All three counters start at 0 when the form is built; nothing in the constructor changes
    /// them.
    /// </summary>
    private int OpenTabCount, openDocumentCount, openViewCount;
    private bool IsEmbedded;
    /// <summary>
    /// Starts as null, not an empty string, so code that reads it before it is assigned must handle
    /// null.
    /// </summary>
    private string DataFilePath;
    /// <summary>
    /// Created by a field initializer, so the connection object exists before the constructor body
    /// runs; no connection string is set here, and Open fails until one is assigned.
    /// </summary>
    private System.Data.Odbc.OdbcConnection ConnectionSettings = new System.Data.Odbc.OdbcConnection();
    private LorveNia.dsCommon CommonData;
    private System.Windows.Forms.HelpProvider HelpProvider;
    private System.Windows.Forms.OpenFileDialog OpenFileDialog;
    private System.Windows.Forms.StatusStrip StatusBar;
    private System.Windows.Forms.TabControl MainTabs;
    private DevExpress.Utils.ImageCollection SmallImages;
    private DevExpress.Utils.ImageCollection LargeImages;
    private DevExpress.LookAndFeel.DefaultLookAndFeel LookAndFeel;
    private DevExpress.XtraBars.DefaultBarAndDockingController BarController;
    private DevExpress.XtraBars.Ribbon.RibbonControl Ribbon;
    private DevExpress.XtraBars.BarStaticItem SpacerItem;
    /// <summary>
    /// None of these ribbon items are assigned in the lines shown here, so each one stays null
    /// until it is assigned; the constructor reads Ribbon and StatusBar only after
    /// InitializeComponent has run.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem BarButton001;
    private DevExpress.XtraBars.BarButtonItem BarButton002;
    private DevExpress.XtraBars.BarButtonItem BarButton003;
    private DevExpress.XtraBars.BarButtonItem BarButton004;
    private DevExpress.XtraBars.BarButtonItem BarButton005;
    private DevExpress.XtraBars.BarButtonItem BarButton006;
    private DevExpress.XtraBars.BarButtonItem BarButton007;
    private DevExpress.XtraBars.BarButtonItem BarButton008;
    private DevExpress.XtraBars.BarButtonItem BarButton009;
    private DevExpress.XtraBars.BarButtonItem BarButton010;
    private DevExpress.XtraBars.BarButtonItem BarButton011;
    private DevExpress.XtraBars.BarButtonItem BarButton012;
    private DevExpress.XtraBars.BarButtonItem BarButton013;
    private DevExpress.XtraBars.BarButtonItem BarButton014;
    private DevExpress.XtraBars.BarButtonItem BarButton015;
    private DevExpress.XtraBars.BarButtonItem BarButton016;
    private DevExpress.XtraBars.BarCheckItem CheckItem1;
    private DevExpress.XtraBars.BarCheckItem CheckItem2;
    private DevExpress.XtraBars.BarButtonItem BarButton017;
    private DevExpress.XtraBars.BarButtonItem BarButton018;
    private DevExpress.XtraBars.BarButtonItem BarButton019;
    private DevExpress.XtraBars.BarButtonItem BarButton020;
    private DevExpress.XtraBars.BarButtonItem BarButton021;
    private DevExpress.XtraBars.BarButtonItem BarButton022;
    private DevExpress.XtraBars.BarButtonItem BarButton023;
    private DevExpress.XtraBars.BarButtonItem BarButton024;
    private DevExpress.XtraBars.BarButtonItem BarButton025;
    private DevExpress.XtraBars.BarButtonItem BarButton026;
    private DevExpress.XtraBars.BarButtonItem BarButton027;
    private DevExpress.XtraBars.BarButtonItem BarButton028;
    private DevExpress.XtraBars.BarButtonItem BarButton029;
    private DevExpress.XtraBars.BarButtonItem BarButton030;
    private DevExpress.XtraBars.BarButtonItem BarButton031;
    private DevExpress.XtraBars.BarButtonItem BarButton032;
    private DevExpress.XtraBars.BarButtonItem BarButton033;
    private DevExpress.XtraBars.BarButtonItem BarButton034;
    private DevExpress.XtraBars.BarButtonItem BarButton035;
    private DevExpress.XtraBars.BarButtonItem BarButton036;
    private DevExpress.XtraBars.BarButtonItem BarButton037;
    private DevExpress.XtraBars.BarButtonItem BarButton038;
    private DevExpress.XtraBars.BarButtonItem BarButton039;
    private DevExpress.XtraBars.BarButtonItem BarButton040;
    private DevExpress.XtraBars.BarButtonItem BarButton041;
    private DevExpress.XtraBars.BarButtonItem BarButton042;
    private DevExpress.XtraBars.BarButtonItem BarButton043;
    private DevExpress.XtraBars.BarButtonItem BarButton044;
    private DevExpress.XtraBars.BarButtonItem DefaultItem;
    private DevExpress.XtraBars.BarButtonItem BarButton045;
    private DevExpress.XtraBars.BarButtonItem BarButton046;
    private DevExpress.XtraBars.BarButtonItem BarButton047;
    private DevExpress.XtraBars.BarButtonItem BarButton048;
    private DevExpress.XtraBars.BarButtonItem BarButton049;
    private DevExpress.XtraBars.BarButtonItem BarButton050;
    private DevExpress.XtraBars.BarButtonItem BarButton051;
    private DevExpress.XtraBars.BarButtonItem BarButton052;
    private DevExpress.XtraBars.BarButtonItem BarButton053;
    private DevExpress.XtraBars.BarButtonItem BarButton054;
    private DevExpress.XtraBars.BarButtonItem BarButton055;
    private DevExpress.XtraBars.BarButtonItem BarButton056;
    private DevExpress.XtraBars.BarButtonItem BarButton057;
    private DevExpress.XtraBars.BarButtonItem BarButton058;
    private DevExpress.XtraBars.BarButtonItem BarButton059;
    private DevExpress.XtraBars.BarButtonItem BarButton060;
    private DevExpress.XtraBars.BarButtonItem BarButton061;
    private DevExpress.XtraBars.BarButtonItem BarButton062;
    private DevExpress.XtraBars.BarButtonItem BarButton063;
    private DevExpress.XtraBars.BarButtonItem BarButton064;
    private DevExpress.XtraBars.BarButtonItem BarButton065;
    private DevExpress.XtraBars.BarButtonItem secondViewButton;
    private DevExpress.XtraBars.BarButtonItem BarButton066;
    private DevExpress.XtraBars.BarButtonItem BarButton067;
    private DevExpress.XtraBars.BarButtonItem BarButton068;
    private DevExpress.XtraBars.BarButtonItem BarButton069;
    private DevExpress.XtraBars.BarButtonItem BarButton070;
    private DevExpress.XtraBars.BarButtonItem BarButton071;
    private DevExpress.XtraBars.BarButtonItem BarButton072;
    private DevExpress.XtraBars.BarButtonItem thirdViewButton;
    private DevExpress.XtraBars.BarButtonItem BarButton073;
    private DevExpress.XtraBars.BarButtonItem BarButton074;
    private DevExpress.XtraBars.BarButtonItem fourthViewButton;
    private DevExpress.XtraBars.BarButtonItem BarButton075;
    private DevExpress.XtraBars.BarButtonItem BarButton076;
    private DevExpress.XtraBars.BarButtonItem BarButton077;
    private DevExpress.XtraBars.BarButtonItem BarButton078;
    private DevExpress.XtraBars.BarButtonItem BarButton079;
    private DevExpress.XtraBars.BarButtonItem BarButton080;
    private DevExpress.XtraBars.BarButtonItem BarButton081;
    private DevExpress.XtraBars.BarButtonItem BarButton082;
    private DevExpress.XtraBars.BarButtonItem BarButton083;
    private DevExpress.XtraBars.BarButtonItem BarButton084;
    private DevExpress.XtraBars.RibbonGalleryBarItem skinGalleryItem;
    private DevExpress.XtraBars.BarButtonItem BarButton085;
    private DevExpress.XtraBars.BarButtonItem BarButton086;
    private DevExpress.XtraBars.BarButtonItem BarButton087;
    private DevExpress.XtraBars.BarButtonItem BarButton088;
    private DevExpress.XtraBars.BarButtonItem BarButton089;
    private DevExpress.XtraBars.BarButtonItem BarButton090;
    private DevExpress.XtraBars.BarButtonItem BarButton091;
    private DevExpress.XtraBars.BarButtonItem BarButton092;
    private DevExpress.XtraBars.BarButtonItem BarButton093;
    private DevExpress.XtraBars.BarButtonItem BarButton094;
    private DevExpress.XtraBars.BarButtonItem BarButton095;
    private DevExpress.XtraBars.BarButtonItem BarButton096;
    private DevExpress.XtraBars.BarButtonItem BarButton097;
    private DevExpress.XtraBars.BarButtonItem BarButton098;
    private DevExpress.XtraBars.BarButtonItem BarButton099;
    private DevExpress.XtraBars.BarButtonItem BarButton100;
    private DevExpress.XtraBars.BarButtonItem BarButton101;
    private DevExpress.XtraBars.BarButtonItem BarButton102;
    private DevExpress.XtraBars.BarButtonItem BarButton103;
    private DevExpress.XtraBars.BarButtonItem SettingsItem;
    private DevExpress.XtraBars.BarButtonItem BarButton104;
    private DevExpress.XtraBars.BarButtonItem BarButton105;
    private DevExpress.XtraBars.BarButtonItem BarButton106;
    private DevExpress.XtraBars.BarButtonItem BarButton107;
    private DevExpress.XtraBars.BarButtonItem BarButton108;
    private DevExpress.XtraBars.BarButtonItem CommandButton01;
    private DevExpress.XtraBars.BarButtonItem CommandButton02;
    private DevExpress.XtraBars.BarButtonItem CommandButton03;
    private DevExpress.XtraBars.BarButtonItem CommandButton04;
    private DevExpress.XtraBars.BarButtonItem CommandButton05;
    private DevExpress.XtraBars.BarButtonItem CommandButton06;
    private DevExpress.XtraBars.BarButtonItem CommandButton07;
    private DevExpress.XtraBars.BarButtonItem CloseItem;
    private DevExpress.XtraBars.BarButtonItem CommandButton09;
    private DevExpress.XtraBars.BarButtonItem CommandButton10;
    private DevExpress.XtraBars.BarButtonItem CommandButton11;
    private DevExpress.XtraBars.BarButtonItem CommandButton12;
    private DevExpress.XtraBars.BarButtonItem CommandButton13;
    private DevExpress.XtraBars.BarButtonItem CommandButton14;
    private DevExpress.XtraBars.BarButtonItem BarButton109;
    private DevExpress.XtraBars.BarButtonItem CommandButton15;
    private DevExpress.XtraBars.BarButtonItem CommandButton16;
    private DevExpress.XtraBars.BarButtonItem CommandButton17;
    private DevExpress.XtraBars.BarButtonItem CommandButton18;
    private DevExpress.XtraBars.BarButtonItem CommandButton19;
    private DevExpress.XtraBars.BarButtonItem CommandButton20;
    private DevExpress.XtraBars.BarButtonItem CommandButton21;
    private DevExpress.XtraBars.BarButtonItem BarButton110;
    private DevExpress.XtraBars.BarButtonItem BarButton111;
    private DevExpress.XtraBars.BarButtonItem BarButton112;
    private DevExpress.XtraBars.BarCheckItem CheckItem3;
    private DevExpress.XtraBars.BarCheckItem CheckItem4;
    private DevExpress.XtraBars.BarCheckItem CheckItem5;
    private DevExpress.XtraBars.BarButtonItem BarButton113;
    private DevExpress.XtraBars.BarButtonItem BarButton114;
    private DevExpress.XtraBars.BarButtonItem BarButton115;
    private DevExpress.XtraBars.BarButtonItem BarButton116;
    private DevExpress.XtraBars.BarButtonItem BarButton117;
    private DevExpress.XtraBars.BarButtonItem BarButton118;
    private DevExpress.XtraBars.BarButtonItem BarButton119;
    private DevExpress.XtraBars.BarButtonItem BarButton120;
    private DevExpress.XtraBars.BarButtonItem BarButton121;
    private DevExpress.XtraBars.BarButtonItem BarButton122;
    private DevExpress.XtraBars.BarButtonItem BarButton123;
    private DevExpress.XtraBars.BarButtonItem BarButton124;
    private DevExpress.XtraBars.BarButtonItem BarButton125;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup01;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup02;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup03;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup04;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup05;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup06;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup07;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup08;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup01;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup02;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup03;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup09;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup10;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup11;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup04;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup12;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup05;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup06;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup07;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup08;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage4;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup13;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup14;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup15;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup10;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage5;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup16;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup17;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup18;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup19;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup11;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage6;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup20;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup21;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup22;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage7;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup23;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup24;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup25;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup26;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage8;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup27;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup28;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup29;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage9;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup30;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup31;
    private DevExpress.Utils.DefaultToolTipController ToolTipController;
    private DevExpress.XtraBars.BarButtonItem BarButton126;
    private DevExpress.XtraBars.BarButtonItem BarButton127;
    private DevExpress.XtraBars.BarSubItem SubMenu1;
    private DevExpress.XtraBars.BarSubItem SubMenu2;
    private DevExpress.XtraBars.BarSubItem SubMenu3;
    private DevExpress.XtraBars.BarSubItem SubMenu4;
    private DevExpress.XtraBars.BarSubItem SubMenu5;
    private DevExpress.XtraBars.BarButtonItem BarButton128;
    private DevExpress.XtraBars.BarButtonItem BarButton129;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup32;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup33;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup34;
    private DevExpress.XtraBars.BarButtonItem BarButton130;
    private DevExpress.XtraBars.BarButtonItem BarButton131;
    private DevExpress.XtraBars.BarSubItem SubMenu6;
    private DevExpress.XtraBars.BarButtonItem BarButton132;
    private DevExpress.XtraBars.BarButtonItem BarButton133;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup35;
    private DevExpress.XtraBars.BarButtonItem BarButton134;
    private DevExpress.XtraBars.BarButtonItem BarButton135;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup RibbonGroup12;
    private DevExpress.XtraBars.BarButtonItem BarButton136;
    private DevExpress.XtraBars.BarButtonItem BarButton137;
    private System.Windows.Forms.MenuStrip MainMenu;
    private DevExpress.XtraBars.BarButtonItem BarButton138;
    private DevExpress.XtraBars.BarButtonItem BarButton139;
    private DevExpress.XtraBars.BarButtonItem BarButton140;
    private DevExpress.XtraBars.BarButtonItem CommandButton22;
    private DevExpress.XtraBars.BarButtonItem BarButton141;
    private DevExpress.XtraBars.BarButtonItem CommandButton23;
    private DevExpress.XtraBars.BarButtonItem BarButton142;
    private DevExpress.XtraBars.BarButtonItem BarButton143;
    private DevExpress.XtraBars.BarButtonItem BarButton144;
    private DevExpress.XtraBars.BarButtonItem BarButton145;
    private DevExpress.XtraBars.BarButtonItem BarButton146;
    private DevExpress.XtraBars.BarButtonItem BarButton147;
    private DevExpress.XtraBars.BarButtonItem BarButton148;
    private DevExpress.XtraBars.BarButtonItem BarButton149;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup PageGroup36;
    private DevExpress.XtraBars.BarButtonItem CommandButton24;
    private DevExpress.XtraBars.BarButtonItem BarButton150;
    private DevExpress.XtraBars.BarButtonItem BarButton151;
    private DevExpress.XtraBars.BarButtonItem BarButton152;
    private DevExpress.XtraBars.BarStaticItem StaticItem1;
    /// <summary>
    /// Field initializers run before the constructor body, so this lookup happens before DoEvents
    /// and InitializeComponent; if StringTable.Lookup throws, no controls are ever built.
    /// </summary>
    private string currentVersion = StringTable.Lookup(1688134);
    /// <summary>
    /// Untyped ArrayList, so items come back as object and readers must cast them; the list is
    /// empty when the form is constructed.
    /// </summary>
    private System.Collections.ArrayList ItemList = new System.Collections.ArrayList();

    #region Windows Form Designer generated code

    public MainForm()
    {

        // Pumps the thread's pending window messages before this form has any child controls, so
        // anything that runs during this call sees the form with no controls built yet.
        System.Windows.Forms.Application.DoEvents();

        // Must come before every line below, because the ribbon, status strip and status items
        // used later have to exist by the time those lines read them.
        InitializeComponent();

        // Picks the access level once at construction: a preview-only run gets 4 and any other run
        // gets 1; nothing else in this constructor changes it.
        if (IsPreviewOnly)
        {
            AccessLevel = 4;
        }
        else
        {
            AccessLevel = 1;
        }

        // Makes the ribbon finish its internal setup now, before the form is first shown, so the
        // gallery work on the next line acts on a fully initialized ribbon.
        Ribbon.ForceInitialize();

        // Runs after ForceInitialize and before the form is shown; if it throws, the status strip
        // setup below never runs.
        PopulateSkinGallery();

        // The progress bar starts hidden, so at first the strip shows only the two labels; code
        // that reports progress has to make it visible.
        ProgressBar.Visible = false;
        // AutoSize is turned off before the width is set, so the 150 pixel width is not resized to
        // fit the bar's contents.
        ProgressBar.AutoSize = false;
        ProgressBar.Width = 150;
        // Fixed widths of 400, 150 and 300 pixels give the three items 850 pixels in all when the
        // progress bar is visible, and 700 pixels while it is hidden.
        StatusLabel.Width = 400;
        StatusLabel.Text = "";
        StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // Turning AutoSize off keeps the 400 pixel width even though the text is empty; with
        // AutoSize on, the label would size itself to its text and shrink when the text is empty.
        StatusLabel.AutoSize = false;
        ExtraStatusLabel.Width = 300;
        ExtraStatusLabel.Text = "";
        ExtraStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // Same layout as the main label: a fixed 300 pixel width, text cleared and aligned middle
        // left so that later text starts at the left edge.
        ExtraStatusLabel.AutoSize = false;

        // The array order sets the left-to-right order on the strip: the main label first, then
        // the progress bar, then the second label. Each item is added once, here at the end of the
        // constructor.
        StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { StatusLabel, ProgressBar, ExtraStatusLabel });

    }

    //Form overrides dispose to clean up the component list.
    //Required by the Windows Form Designer

    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit Dispose call; when disposing is
        // false, only the base class runs.
        if (disposing)
        {
            // Skips the release when the container was never created, so Dispose does not throw on
            // a null container.
            if (Components != null)
            {
                Components.Dispose();
            }
        }
        // Always runs, whether disposing is true or false, so the base form releases its own
        // handle and controls after the container.
        base.Dispose(disposing);
    }

#endregion
}
