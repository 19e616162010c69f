/*
 * Gives the sales screen's word-named objects short names and declares the short-named fields of
 * its state. Each property in the first part has no storage of its own: its getter returns the
 * word-named field and its setter replaces it. The two names therefore always refer to the same
 * object, and an assignment through either is seen through the other. The fields after them are
 * plain instance fields that start at their type's default, except the report, which is built when
 * the form is constructed. The one computed property, ajwo, reads the binding position of ajvo
 * each time it is asked.
 */
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia {
    // Short names for the objects that FrmSalesRTCS.cs declares under word names (ajtg.. =
    // odbcCommand1..55, ajxy.. = arrayList1..33, akkw.. = layoutStream1..5).
    public partial class FrmSalesRTCS {
        /// <summary>
        /// Properties declared without an access modifier are private, so these short names can be
        /// used only inside FrmSalesRTCS and its other partial files; the same holds for ajwo
        /// below.
        /// </summary>
        ErrorProvider ajtd { get => errorProvider; set => errorProvider = value; }
        ToolTip ajvk { get => toolTip; set => toolTip = value; }
        GeneralPurpose ajvq { get => generalPurpose; set => generalPurpose = value; }
        /// <summary>
        /// The 55 command aliases map in order, from ajtg for odbcCommand1 to ajvi for
        /// odbcCommand55, with no suffix skipped. Setting one only swaps the command object the
        /// word name holds; the setter does nothing to the previous command.
        /// </summary>
        OdbcCommand ajtg { get => odbcCommand1; set => odbcCommand1 = value; }
        OdbcCommand ajth { get => odbcCommand2; set => odbcCommand2 = value; }
        OdbcCommand ajti { get => odbcCommand3; set => odbcCommand3 = value; }
        OdbcCommand ajtj { get => odbcCommand4; set => odbcCommand4 = value; }
        OdbcCommand ajtk { get => odbcCommand5; set => odbcCommand5 = value; }
        OdbcCommand ajtl { get => odbcCommand6; set => odbcCommand6 = value; }
        OdbcCommand ajtm { get => odbcCommand7; set => odbcCommand7 = value; }
        OdbcCommand ajtn { get => odbcCommand8; set => odbcCommand8 = value; }
        OdbcCommand ajto { get => odbcCommand9; set => odbcCommand9 = value; }
        OdbcCommand ajtp { get => odbcCommand10; set => odbcCommand10 = value; }
        OdbcCommand ajtq { get => odbcCommand11; set => odbcCommand11 = value; }
        OdbcCommand ajtr { get => odbcCommand12; set => odbcCommand12 = value; }
        OdbcCommand ajts { get => odbcCommand13; set => odbcCommand13 = value; }
        OdbcCommand ajtt { get => odbcCommand14; set => odbcCommand14 = value; }
        OdbcCommand ajtu { get => odbcCommand15; set => odbcCommand15 = value; }
        OdbcCommand ajtv { get => odbcCommand16; set => odbcCommand16 = value; }
        OdbcCommand ajtw { get => odbcCommand17; set => odbcCommand17 = value; }
        OdbcCommand ajtx { get => odbcCommand18; set => odbcCommand18 = value; }
        OdbcCommand ajty { get => odbcCommand19; set => odbcCommand19 = value; }
        OdbcCommand ajtz { get => odbcCommand20; set => odbcCommand20 = value; }
        OdbcCommand ajua { get => odbcCommand21; set => odbcCommand21 = value; }
        OdbcCommand ajub { get => odbcCommand22; set => odbcCommand22 = value; }
        OdbcCommand ajuc { get => odbcCommand23; set => odbcCommand23 = value; }
        OdbcCommand ajud { get => odbcCommand24; set => odbcCommand24 = value; }
        OdbcCommand ajue { get => odbcCommand25; set => odbcCommand25 = value; }
        OdbcCommand ajuf { get => odbcCommand26; set => odbcCommand26 = value; }
        OdbcCommand ajug { get => odbcCommand27; set => odbcCommand27 = value; }
        OdbcCommand ajuh { get => odbcCommand28; set => odbcCommand28 = value; }
        OdbcCommand ajui { get => odbcCommand29; set => odbcCommand29 = value; }
        OdbcCommand ajuj { get => odbcCommand30; set => odbcCommand30 = value; }
        OdbcCommand ajuk { get => odbcCommand31; set => odbcCommand31 = value; }
        OdbcCommand ajul { get => odbcCommand32; set => odbcCommand32 = value; }
        OdbcCommand ajum { get => odbcCommand33; set => odbcCommand33 = value; }
        OdbcCommand ajun { get => odbcCommand34; set => odbcCommand34 = value; }
        OdbcCommand ajuo { get => odbcCommand35; set => odbcCommand35 = value; }
        OdbcCommand ajup { get => odbcCommand36; set => odbcCommand36 = value; }
        OdbcCommand ajuq { get => odbcCommand37; set => odbcCommand37 = value; }
        OdbcCommand ajur { get => odbcCommand38; set => odbcCommand38 = value; }
        OdbcCommand ajus { get => odbcCommand39; set => odbcCommand39 = value; }
        OdbcCommand ajut { get => odbcCommand40; set => odbcCommand40 = value; }
        OdbcCommand ajuu { get => odbcCommand41; set => odbcCommand41 = value; }
        OdbcCommand ajuv { get => odbcCommand42; set => odbcCommand42 = value; }
        OdbcCommand ajuw { get => odbcCommand43; set => odbcCommand43 = value; }
        OdbcCommand ajux { get => odbcCommand44; set => odbcCommand44 = value; }
        OdbcCommand ajuy { get => odbcCommand45; set => odbcCommand45 = value; }
        OdbcCommand ajuz { get => odbcCommand46; set => odbcCommand46 = value; }
        OdbcCommand ajva { get => odbcCommand47; set => odbcCommand47 = value; }
        OdbcCommand ajvb { get => odbcCommand48; set => odbcCommand48 = value; }
        OdbcCommand ajvc { get => odbcCommand49; set => odbcCommand49 = value; }
        OdbcCommand ajvd { get => odbcCommand50; set => odbcCommand50 = value; }
        OdbcCommand ajve { get => odbcCommand51; set => odbcCommand51 = value; }
        OdbcCommand ajvf { get => odbcCommand52; set => odbcCommand52 = value; }
        OdbcCommand ajvg { get => odbcCommand53; set => odbcCommand53 = value; }
        OdbcCommand ajvh { get => odbcCommand54; set => odbcCommand54 = value; }
        OdbcCommand ajvi { get => odbcCommand55; set => odbcCommand55 = value; }
        /// <summary>
        /// The 33 list aliases follow the same order, from ajxy for arrayList1 to ajze for
        /// arrayList33. A getter returns the list itself, so adding to or clearing it through the
        /// short name changes the list the word name holds.
        /// </summary>
        System.Collections.ArrayList ajxy { get => arrayList1; set => arrayList1 = value; }
        System.Collections.ArrayList ajxz { get => arrayList2; set => arrayList2 = value; }
        System.Collections.ArrayList ajya { get => arrayList3; set => arrayList3 = value; }
        System.Collections.ArrayList ajyb { get => arrayList4; set => arrayList4 = value; }
        System.Collections.ArrayList ajyc { get => arrayList5; set => arrayList5 = value; }
        System.Collections.ArrayList ajyd { get => arrayList6; set => arrayList6 = value; }
        System.Collections.ArrayList ajye { get => arrayList7; set => arrayList7 = value; }
        System.Collections.ArrayList ajyf { get => arrayList8; set => arrayList8 = value; }
        System.Collections.ArrayList ajyg { get => arrayList9; set => arrayList9 = value; }
        System.Collections.ArrayList ajyh { get => arrayList10; set => arrayList10 = value; }
        System.Collections.ArrayList ajyi { get => arrayList11; set => arrayList11 = value; }
        System.Collections.ArrayList ajyj { get => arrayList12; set => arrayList12 = value; }
        System.Collections.ArrayList ajyk { get => arrayList13; set => arrayList13 = value; }
        System.Collections.ArrayList ajyl { get => arrayList14; set => arrayList14 = value; }
        System.Collections.ArrayList ajym { get => arrayList15; set => arrayList15 = value; }
        System.Collections.ArrayList ajyn { get => arrayList16; set => arrayList16 = value; }
        System.Collections.ArrayList ajyo { get => arrayList17; set => arrayList17 = value; }
        System.Collections.ArrayList ajyp { get => arrayList18; set => arrayList18 = value; }
        System.Collections.ArrayList ajyq { get => arrayList19; set => arrayList19 = value; }
        System.Collections.ArrayList ajyr { get => arrayList20; set => arrayList20 = value; }
        System.Collections.ArrayList ajys { get => arrayList21; set => arrayList21 = value; }
        System.Collections.ArrayList ajyt { get => arrayList22; set => arrayList22 = value; }
        System.Collections.ArrayList ajyu { get => arrayList23; set => arrayList23 = value; }
        System.Collections.ArrayList ajyv { get => arrayList24; set => arrayList24 = value; }
        System.Collections.ArrayList ajyw { get => arrayList25; set => arrayList25 = value; }
        System.Collections.ArrayList ajyx { get => arrayList26; set => arrayList26 = value; }
        System.Collections.ArrayList ajyy { get => arrayList27; set => arrayList27 = value; }
        System.Collections.ArrayList ajyz { get => arrayList28; set => arrayList28 = value; }
        System.Collections.ArrayList ajza { get => arrayList29; set => arrayList29 = value; }
        System.Collections.ArrayList ajzb { get => arrayList30; set => arrayList30 = value; }
        System.Collections.ArrayList ajzc { get => arrayList31; set => arrayList31 = value; }
        System.Collections.ArrayList ajzd { get => arrayList32; set => arrayList32 = value; }
        System.Collections.ArrayList ajze { get => arrayList33; set => arrayList33 = value; }
        /// <summary>
        /// The five stream aliases run from akkw for layoutStream1 to akla for layoutStream5. A
        /// MemoryStream keeps its Position between uses, so reading one after writing to it needs
        /// Position set back to zero first.
        /// </summary>
        System.IO.MemoryStream akkw { get => layoutStream1; set => layoutStream1 = value; }
        System.IO.MemoryStream akkx { get => layoutStream2; set => layoutStream2 = value; }
        System.IO.MemoryStream akky { get => layoutStream3; set => layoutStream3 = value; }
        System.IO.MemoryStream akkz { get => layoutStream4; set => layoutStream4 = value; }
        System.IO.MemoryStream akla { get => layoutStream5; set => layoutStream5 = value; }
        // Fields of the screen's state.
        private FrmSplash ajte;
        /// <summary>
        /// The only field here with an initializer: the report exists from construction, so ajtf
        /// can be used without a null check, while every other field below starts at its type's
        /// default.
        /// </summary>
        private DevExpress.XtraReports.UI.XtraReport ajtf = new DevExpress.XtraReports.UI.XtraReport();
        /// <summary>
        /// Null until a reader is assigned; held as a field, it outlives any single method and
        /// stays open until some code closes it.
        /// </summary>
        private OdbcDataReader ajvj;
        /// <summary>
        /// Holds the enum's value 0 until it is set.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText ajvl;
        /// <summary>
        /// Both colors start as Color.Empty, the default of the System.Drawing.Color struct, until
        /// assigned.
        /// </summary>
        private System.Drawing.Color ajvm, ajvn;
        /// <summary>
        /// Null until a row view is stored, so a read before then needs a null check.
        /// </summary>
        private DataRowView ajvp;
        /// <summary>
        /// All twenty flags start false.
        /// </summary>
        private bool ajvr, ajvs, ajvt, ajvv, ajvw, ajvx, ajvy, ajvz, ajwa, ajwb, ajwc, ajwd, ajwe, ajwf, ajwg, ajwi, ajwj, ajxf, akkv, aklc;
        /// <summary>
        /// These nine counters start at zero. ajwo is not among them because it is computed from
        /// the binding position on every read and has no setter, so moving the current line has to
        /// go through the BindingContext of ajvo.
        /// </summary>
        private int ajwk, ajwl, ajwm, ajwn, ajwp, ajwq, ajwr, ajws, ajwt;
        // The current line of ajvo, which the cell handlers and RowKeyPress index: its binding position.
        int ajwo => this.BindingContext[ajvo].Position;
        /// <summary>
        /// The ten doubles start at 0.0. As binary doubles they round, so summing 0.1 and 0.2 in
        /// them gives 0.30000000000000004 rather than 0.3.
        /// </summary>
        private double ajwu, ajwv, ajww, ajwy, ajwz, ajxa, ajxb, ajxc, ajxd, ajxe;
        /// <summary>
        /// The eighteen strings start as null, so calling a string member on one before it is
        /// assigned throws NullReferenceException.
        /// </summary>
        private string ajxg, ajxh, ajxi, ajxj, ajxk, ajxl, ajxm, ajxn, ajxo, ajxp, ajxq, ajxr, ajxs, ajxt, ajxu, ajxv, ajxw, aklb;
        /// <summary>
        /// Starts as DialogResult.None, the enum's zero value, until a dialog's result is stored in
        /// it.
        /// </summary>
        private DialogResult ajxx;
    }
}
