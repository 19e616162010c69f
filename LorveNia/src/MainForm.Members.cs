/*
 * Holds instance state that MainForm's partial pieces share: permission flags, the chosen view and
 * its title, code lists, format strings, limits, data views, a saved back colour, and a large set
 * of ribbon items, groups and one page. Each item, group and page field is built by its own field
 * initializer. C# runs field initializers before any constructor body, so every one of them exists
 * from the start of construction and code that sets its properties never meets null. The code here
 * adds none of them to a ribbon or to a page's group list. The string, view and colour fields have
 * no initializer, so they start as null or the default Color until a load step assigns them, while
 * the two ArrayLists start empty.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

/// <summary>
/// Members of MainForm that its pieces use and no piece declares. The ribbon items and groups below are
/// in no InitializeComponent (MainForm.Designer.cs builds another ribbon): each is created here, not placed
/// on the ribbon, so the rights and tool-tip code that sets their Visibility, SuperTip and Visible finds
/// an item. The screens' handlers use the items that MainForm.Designer.cs wires to them.
/// </summary>
public partial class MainForm
{
    /// <summary>Rights read by ApplyMenuPermissions (MainForm.Permissions.cs); ApplyModeMenuState (MainForm.ModeMenu.cs) uses them.</summary>
    private bool AllowOption1, AllowOption2, AllowOption3, AllowOption4, AllowOption5;
    /// <summary>The view chosen by SwitchToViewOne/SwitchToViewTwo (saved by SaveSetting) and its title.</summary>
    private string ViewSetting, ViewTitle;
    /// <summary>Code and description lists that LoadAllTables (MainForm.Tables.cs) fills.</summary>
    private System.Collections.ArrayList ekem = new System.Collections.ArrayList(), eken = new System.Collections.ArrayList();
    /// <summary>SyncResourceFile (MainForm.Tables.cs): the database sits next to the program, no file is asked for.</summary>
    private bool ekin;
    /// <summary>The group that BuildGroupToolTips (MainForm.ItemTips.cs) gives a tip; MainForm.cs declares the others.</summary>
    private RibbonPageGroup RibbonGroup09 = new RibbonPageGroup();
    /// <summary>Set by HandleFormLoad (MainForm.Load.cs) from the string table and the parameter table.</summary>
    private string FormatPattern1, FormatPattern2, FormatPattern3, FormatPattern4, FormatPattern5;
    /// <summary>
    /// Both ints have no initializer, so they hold 0 until some piece assigns them. Code that runs
    /// before that assignment and compares or divides by them sees 0.
    /// </summary>
    private int SecondaryLimit, ItemParam;
    /// <summary>
    /// Starts as false, the bool default, until assigned.
    /// </summary>
    private bool ParamFlag;
    /// <summary>The back colour HandleFormLoad keeps; ApplyModeMenuState (MainForm.ModeMenu.cs) compares the current one with it.</summary>
    private System.Drawing.Color FormBackColor;
    /// <summary>Views of the key, secondary key and auxiliary tables that HandleFormLoad builds.</summary>
    private System.Data.DataView KeyView, SecondaryKeyView, AuxView;
    /// <summary>Items and the control that HandleFormLoad shows or hides by edition, locale and embedding.</summary>
    private BarButtonItem EmbeddedHiddenItem = new BarButtonItem(), LocaleHiddenItem = new BarButtonItem(),
        FullEditionItem1 = new BarButtonItem(), FullEditionItem2 = new BarButtonItem(), FullEditionItem3 = new BarButtonItem(),
        EditionStyleItem = new BarButtonItem();
    /// <summary>
    /// The only check item in this set. Unlike a BarButtonItem, it carries a Checked state, which
    /// is false on creation.
    /// </summary>
    private BarCheckItem OptionCheckItem = new BarCheckItem();
    /// <summary>
    /// The object is a Panel but is held as a plain Control, so only Control members such as
    /// Visible are reachable without a cast. The code here adds it to no Controls collection.
    /// </summary>
    private System.Windows.Forms.Control EmbeddedHiddenControl = new System.Windows.Forms.Panel();
    /// <summary>ApplyModeMenuState (MainForm.ModeMenu.cs): it clears menuRefreshPending and sets these items by mode.</summary>
    private bool menuRefreshPending;
    /// <summary>
    /// The numbers in these names have gaps (no 26, no 29 to 33), and the names are only labels;
    /// nothing here iterates over them by number. Any item added to this set needs its own "= new
    /// BarButtonItem()". A bare declaration would leave the field null, and the first property set
    /// on it would throw a NullReferenceException.
    /// </summary>
    private BarButtonItem barButtonItem19 = new BarButtonItem(), barButtonItem20 = new BarButtonItem(),
        barButtonItem21 = new BarButtonItem(), barButtonItem22 = new BarButtonItem(),
        barButtonItem23 = new BarButtonItem(), barButtonItem24 = new BarButtonItem(),
        barButtonItem25 = new BarButtonItem(), barButtonItem27 = new BarButtonItem(),
        barButtonItem28 = new BarButtonItem(), barButtonItem34 = new BarButtonItem(),
        barButtonItem156 = new BarButtonItem(), barButtonItem160 = new BarButtonItem(),
        barButtonItem221 = new BarButtonItem(), barButtonItem222 = new BarButtonItem(),
        barButtonItem233 = new BarButtonItem(), barButtonItem237 = new BarButtonItem();
    /// <summary>
    /// Seventeen items, MenuButton01 to MenuButton17, each created with the default BarButtonItem
    /// properties. Their captions, tips and visibility are whatever later code assigns.
    /// </summary>
    private BarButtonItem MenuButton01 = new BarButtonItem(), MenuButton02 = new BarButtonItem(),
        MenuButton03 = new BarButtonItem(), MenuButton04 = new BarButtonItem(), MenuButton05 = new BarButtonItem(),
        MenuButton06 = new BarButtonItem(), MenuButton07 = new BarButtonItem(), MenuButton08 = new BarButtonItem(),
        MenuButton09 = new BarButtonItem(), MenuButton10 = new BarButtonItem(), MenuButton11 = new BarButtonItem(),
        MenuButton12 = new BarButtonItem(), MenuButton13 = new BarButtonItem(), MenuButton14 = new BarButtonItem(),
        MenuButton15 = new BarButtonItem(), MenuButton16 = new BarButtonItem(), MenuButton17 = new BarButtonItem();
    /// <summary>
    /// Twenty-nine items, SuperTipButton01 to SuperTipButton29. A BarButtonItem created this way
    /// has no SuperTip of its own, so whatever tip it shows comes from code that assigns one.
    /// </summary>
    private BarButtonItem SuperTipButton01 = new BarButtonItem(), SuperTipButton02 = new BarButtonItem(),
        SuperTipButton03 = new BarButtonItem(), SuperTipButton04 = new BarButtonItem(),
        SuperTipButton05 = new BarButtonItem(), SuperTipButton06 = new BarButtonItem(),
        SuperTipButton07 = new BarButtonItem(), SuperTipButton08 = new BarButtonItem(),
        SuperTipButton09 = new BarButtonItem(), SuperTipButton10 = new BarButtonItem(),
        SuperTipButton11 = new BarButtonItem(), SuperTipButton12 = new BarButtonItem(),
        SuperTipButton13 = new BarButtonItem(), SuperTipButton14 = new BarButtonItem(),
        SuperTipButton15 = new BarButtonItem(), SuperTipButton16 = new BarButtonItem(),
        SuperTipButton17 = new BarButtonItem(), SuperTipButton18 = new BarButtonItem(),
        SuperTipButton19 = new BarButtonItem(), SuperTipButton20 = new BarButtonItem(),
        SuperTipButton21 = new BarButtonItem(), SuperTipButton22 = new BarButtonItem(),
        SuperTipButton23 = new BarButtonItem(), SuperTipButton24 = new BarButtonItem(),
        SuperTipButton25 = new BarButtonItem(), SuperTipButton26 = new BarButtonItem(),
        SuperTipButton27 = new BarButtonItem(), SuperTipButton28 = new BarButtonItem(),
        SuperTipButton29 = new BarButtonItem();
    /// <summary>
    /// Twenty-three items: ToolbarButton1 to 13, 15 to 21, then 222, 232 and 242. C# names are
    /// case-sensitive, so ToolbarButton10 here and toolbarButton10 in the next set are two separate
    /// items. A change meant for one does not reach the other.
    /// </summary>
    private BarButtonItem ToolbarButton1 = new BarButtonItem(), ToolbarButton2 = new BarButtonItem(),
        ToolbarButton3 = new BarButtonItem(), ToolbarButton4 = new BarButtonItem(),
        ToolbarButton5 = new BarButtonItem(), ToolbarButton6 = new BarButtonItem(),
        ToolbarButton7 = new BarButtonItem(), ToolbarButton8 = new BarButtonItem(),
        ToolbarButton9 = new BarButtonItem(), ToolbarButton10 = new BarButtonItem(),
        ToolbarButton11 = new BarButtonItem(), ToolbarButton12 = new BarButtonItem(),
        ToolbarButton13 = new BarButtonItem(), ToolbarButton15 = new BarButtonItem(),
        ToolbarButton16 = new BarButtonItem(), ToolbarButton17 = new BarButtonItem(),
        ToolbarButton18 = new BarButtonItem(), ToolbarButton19 = new BarButtonItem(),
        ToolbarButton20 = new BarButtonItem(), ToolbarButton21 = new BarButtonItem(),
        ToolbarButton222 = new BarButtonItem(), ToolbarButton232 = new BarButtonItem(),
        ToolbarButton242 = new BarButtonItem();
    /// <summary>
    /// Twenty-three more items with a lower-case prefix and two-digit numbers: 01, 02, 04, 05, 07
    /// to 17 and 20 to 27. They are separate objects from the upper-case ToolbarButton set above,
    /// even where the numbers match.
    /// </summary>
    private BarButtonItem toolbarButton01 = new BarButtonItem(), toolbarButton02 = new BarButtonItem(),
        toolbarButton04 = new BarButtonItem(), toolbarButton05 = new BarButtonItem(),
        toolbarButton07 = new BarButtonItem(), toolbarButton08 = new BarButtonItem(),
        toolbarButton09 = new BarButtonItem(), toolbarButton10 = new BarButtonItem(),
        toolbarButton11 = new BarButtonItem(), toolbarButton12 = new BarButtonItem(),
        toolbarButton13 = new BarButtonItem(), toolbarButton14 = new BarButtonItem(),
        toolbarButton15 = new BarButtonItem(), toolbarButton16 = new BarButtonItem(),
        toolbarButton17 = new BarButtonItem(), toolbarButton20 = new BarButtonItem(),
        toolbarButton21 = new BarButtonItem(), toolbarButton22 = new BarButtonItem(),
        toolbarButton23 = new BarButtonItem(), toolbarButton24 = new BarButtonItem(),
        toolbarButton25 = new BarButtonItem(), toolbarButton26 = new BarButtonItem(),
        toolbarButton27 = new BarButtonItem();
    /// <summary>
    /// Four more items created with the form, like the others. Their names are kept exactly as the
    /// code uses them.
    /// </summary>
    private BarButtonItem eknd = new BarButtonItem(), ekng = new BarButtonItem(), ekny = new BarButtonItem(),
        eknz = new BarButtonItem();
    /// <summary>Items that EnableBarItem (MainForm.EnableCommands.cs) turns on.</summary>
    private BarButtonItem barItem01 = new BarButtonItem(), barItem02 = new BarButtonItem(),
        barItem03 = new BarButtonItem(), barItem04 = new BarButtonItem(), barItem05 = new BarButtonItem(),
        barItem06 = new BarButtonItem(), barItem07 = new BarButtonItem(), barItem08 = new BarButtonItem(),
        barItem09 = new BarButtonItem(), barItem10 = new BarButtonItem(), barItem11 = new BarButtonItem(),
        barItem12 = new BarButtonItem(), barItem13 = new BarButtonItem(), barItem14 = new BarButtonItem(),
        barItem15 = new BarButtonItem(), barItem16 = new BarButtonItem(), barItem17 = new BarButtonItem(),
        barItem18 = new BarButtonItem(), barItem19 = new BarButtonItem(), barItem20 = new BarButtonItem(),
        barItem21 = new BarButtonItem(), barItem22 = new BarButtonItem(), barItem23 = new BarButtonItem(),
        barItem24 = new BarButtonItem(), barItem25 = new BarButtonItem(), barItem26 = new BarButtonItem(),
        barItem27 = new BarButtonItem(), barItem28 = new BarButtonItem(), barItem29 = new BarButtonItem(),
        barItem30 = new BarButtonItem(), barItem31 = new BarButtonItem(), barItem32 = new BarButtonItem(),
        barItem33 = new BarButtonItem(), barItem34 = new BarButtonItem(), barItem35 = new BarButtonItem(),
        barItem36 = new BarButtonItem(), barItem37 = new BarButtonItem();
    /// <summary>Items that AssignFirstToolTips and AssignSecondToolTips (MainForm.CommandTips.cs) give tips.</summary>
    private BarButtonItem ekoa = new BarButtonItem(), ekob = new BarButtonItem(), ekoc = new BarButtonItem(),
        ekod = new BarButtonItem(), ekoe = new BarButtonItem(), ekof = new BarButtonItem(), ekog = new BarButtonItem(),
        ekoh = new BarButtonItem(), ekoi = new BarButtonItem(), ekoj = new BarButtonItem(), ekok = new BarButtonItem(),
        ekol = new BarButtonItem(), ekom = new BarButtonItem(), ekon = new BarButtonItem(), ekqk = new BarButtonItem(),
        ekql = new BarButtonItem(), ekqm = new BarButtonItem(), ekqn = new BarButtonItem(), ekqo = new BarButtonItem(),
        ekrd = new BarButtonItem(), eksd = new BarButtonItem(), ekuk = new BarButtonItem(), ekuy = new BarButtonItem();
    /// <summary>
    /// A single page that starts with no groups. None of the groups declared below is added to its
    /// Groups collection here, so showing or hiding one of them has no effect through this page.
    /// </summary>
    private RibbonPage RibbonPage01 = new RibbonPage();
    /// <summary>
    /// Twenty-seven groups, RibbonPageGroup01 to RibbonPageGroup27. RibbonPageGroup09 here is a
    /// different object from RibbonGroup09 declared earlier, and a tip or visibility set on one
    /// leaves the other unchanged.
    /// </summary>
    private RibbonPageGroup RibbonPageGroup01 = new RibbonPageGroup(), RibbonPageGroup02 = new RibbonPageGroup(),
        RibbonPageGroup03 = new RibbonPageGroup(), RibbonPageGroup04 = new RibbonPageGroup(),
        RibbonPageGroup05 = new RibbonPageGroup(), RibbonPageGroup06 = new RibbonPageGroup(),
        RibbonPageGroup07 = new RibbonPageGroup(), RibbonPageGroup08 = new RibbonPageGroup(),
        RibbonPageGroup09 = new RibbonPageGroup(), RibbonPageGroup10 = new RibbonPageGroup(),
        RibbonPageGroup11 = new RibbonPageGroup(), RibbonPageGroup12 = new RibbonPageGroup(),
        RibbonPageGroup13 = new RibbonPageGroup(), RibbonPageGroup14 = new RibbonPageGroup(),
        RibbonPageGroup15 = new RibbonPageGroup(), RibbonPageGroup16 = new RibbonPageGroup(),
        RibbonPageGroup17 = new RibbonPageGroup(), RibbonPageGroup18 = new RibbonPageGroup(),
        RibbonPageGroup19 = new RibbonPageGroup(), RibbonPageGroup20 = new RibbonPageGroup(),
        RibbonPageGroup21 = new RibbonPageGroup(), RibbonPageGroup22 = new RibbonPageGroup(),
        RibbonPageGroup23 = new RibbonPageGroup(), RibbonPageGroup24 = new RibbonPageGroup(),
        RibbonPageGroup25 = new RibbonPageGroup(), RibbonPageGroup26 = new RibbonPageGroup(),
        RibbonPageGroup27 = new RibbonPageGroup();
}

