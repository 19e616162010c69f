using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	// Fields of FrmSalesDemoRT that the code uses; types follow the designer's creations (kfb) or their uses.
	public partial class FrmSalesDemoRT
	{
		private GeneralPurpose FrmFormat;
		private ArrayList arEmptyList = new ArrayList(), arReportList = new ArrayList(), dtsalesunitcombomany = new ArrayList(), dtsalesunitdentify = new ArrayList(), jyq = new ArrayList(), jyr = new ArrayList(), jys = new ArrayList(), jyt = new ArrayList(), jyu = new ArrayList(), jyv = new ArrayList(), jyw = new ArrayList(), jyx = new ArrayList();
		private ArrayList jyy = new ArrayList(), jyz = new ArrayList(), jza = new ArrayList(), jzb = new ArrayList(), jzc = new ArrayList(), jze = new ArrayList(), jzf = new ArrayList(), jzh = new ArrayList(), jzi = new ArrayList(), jzl = new ArrayList(), jzm = new ArrayList(), stockInfo = new ArrayList();
		private bool bActive, bDataChanged, bFlagCopy, bLoaded, bNewData_, bOrderMode, bPOSMode, jxd, jxe, jxf, jxg;
		private bool jxh, jxi, jxj, jxk, jxl, jxm, jxn, jxo, jxp, jxq, jxr, jxs;
		private bool jxt, kex;
		// DataEdit does not start editing while Escape moves the focus to the document number: ker is
		// pbEscapeLeave (FrmSalesDemoRT.cs), declared as the first of the same run bool, string, int, double,
		// bool (ker, keu, kev, kew, kex) beside the layout streams.
		private bool ker { get { return pbEscapeLeave; } }
		private ComboBox cboReport, jzr, kal, kam, kan, kao, kap, kas;
		private CheckBox chkStock, kah;
		private OdbcCommand cmdFetch, cmdRUnit, cmdRequisitionDetail, cmdSalesDet_Delete, cmdSalesDet_Insert, cmdSalesDet_Update, cmdSrvDet, cmdStock_SalesInsert, cmdsalestock, juo, jup, juq;
		private OdbcCommand jur, jus, jut, juu, juv, juw, jux, juy, juz, jva, jvb, jvc;
		private OdbcCommand jvd, jve, jvg, jvh, jvi, jvj, jvk, jvl, jvm, jvn, jvo, jvp;
		private OdbcCommand jvq, jvr, jvs, jvt, jvu, jvv, jvw, jvx, jvy, jvz, jwa, jwb;
		private OdbcCommand jwc, jwd, jwe, jwf, jwg, jwh, jwi, jwj, jwk, jwl, jwm, jwn;
		private OdbcCommand jwo, jwp, jwq, jwr;
		private DataRowView drvsalesdotail, jwy;
		private dsInventory dsRequisition, kaa;
		private DataSet dsSalesReport;
		private DateTimePicker dtpDate, kab, kak, kbj, kbl;
		private DataView dvRequisitionDetail, dvpurchasedetailsinv, dvpurchaseh, dvpurchaseheader, dvsalesdetdelete, jwx, jzw, jzx, jzy, jzz, kac, kad;
		private DataView kaf, kav, kay, kbb, kbd, kbe, kbf, kbh, kco, kdq;
		private GridControl grdDetails;
		private FrmTypeGrid grdFrmType;
		private DevExpress.XtraGrid.Views.Grid.GridView grdView1, kbp, kbx, kcr, kdh, kea;
		private int jxu, jxv, jxy, jxz, jyb, jye;
		// The current rows of the lines (jwx) and of the serials (kad), which the constructor keeps as their
		// positions change (PosList, PosDetail).
		private int jya { get { return PosList; } set { PosList = value; } }
		private int jyc { get { return PosDetail; } set { PosDetail = value; } }
		// .Detail's design size of the form, which its xFormLoad hands to ControlsSizeGet: the size that
		// LoadLabel hands to ControlsSizeSave (jxx, jxw).
		private int iDefaultthis_Width => jxx;
		private int iDefaultthis_Height => jxw;
		private int kev;
		// .Detail's cell drawing (OnRowCellDraw) reads the current line at rwHandle: the lines' position (jya).
		private int rwHandle { get { return PosList; } set { PosList = value; } }
		private double kew;
						private DevExpress.XtraReports.UI.XtraReport jun, xtraReport;
		private OdbcDataReader jws, myReader;
				private LorveNiaEnum.RefreshToolbarText jwu;
		private Color jwv, jww;
		private GeneralPurpose jxb { get { return generalPurpose; } set { generalPurpose = value; } }
		private FrmSplash jum { get { return frmSplash; } set { frmSplash = value; } }
		private ToolTip jwt { get { return toolTip; } set { toolTip = value; } }
		private ErrorProvider jul { get { return piError; } set { piError = value; } }
		private int jxx { get { return piFormWidth; } set { piFormWidth = value; } }
		private int jxw { get { return piFormHeight; } set { piFormHeight = value; } }
		// The names the load (kfb, FrmSalesDemoRT_Load) uses for objects that FrmSalesDemoRT.cs creates; jwz is the unit popup.
		private PopupDataGridUM jwz { get { return popupGridUM; } }
		private GridCheckMarksSR jxc;
		private double jyd, jyf, jyg;
		private string jyh, jyi, jyj, jyk, jyl, jym, jyn, jyo, keu, szReportName;
		private DialogResult jyp;
		private HelpProvider jzn;
		private TabControl jzo;
		// .Detail's names for the designer's tab control (jzo) and for the flag that its move step
		// (FormResizeEnd, DelayVisible) leaves set when the form was maximized and that the activation
		// (FrmSalesDemoRT_Activated) reads (kex).
		private TabControl tbsales => jzo;
		private bool bMenuFormLoad { get => kex; set => kex = value; }
		private TabPage jzp, kaj;
		private AccPanel jzq, kaw, kax;
		private Label jzs, jzt, jzu, kae, kag, kai, kaq, kar, kat, kba, kbk, kbm;
		private dsCommon jzv;
		private TextBox kau, kdy, txtAmount, txtDescription, txtDocsRef, txtLng_Main, txtTerm;
		private Button kaz, kbg, kbn, kdx, kek;
		private dsInventoryR kbc;
		private DevExpress.XtraEditors.SplitContainerControl kbi;
		private DevExpress.XtraGrid.GridControl kbo, kcq, kdg, kdz;
		private DevExpress.XtraGrid.Columns.GridColumn kbq, kbr, kbs, kbt, kbu, kbw, kby, kbz, kca, kcb, kcc, kce;
		private DevExpress.XtraGrid.Columns.GridColumn kcg, kci, kck, kcl, kcm, kcn, kcs, kct, kcv, kcx, kcz, kdb;
		private DevExpress.XtraGrid.Columns.GridColumn kdc, kde, kdi, kdk, kdm, kdo, kdr, kdt, kdv, kdw, keb, ked;
		private DevExpress.XtraGrid.Columns.GridColumn kef, keg, kei, kej, ken, keo, kep;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit kbv, kcd, kcf, kch, kcj, kdf, kdj, kdl, kdn, kec, kee;
		private bk kcp;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit kcu, kcw, kcy, kda, kdp, kdu;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit kdd;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit kds;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit keh;
		private RepositoryItemCustomGridLookUpEdit kel;
		private CustomGridView kem;
		// The layout streams that FrmSalesDemoRT.cs creates and disposes (memoryStream1, memoryStream2).
		private System.IO.MemoryStream kes { get { return memoryStream1; } }
		private System.IO.MemoryStream ket { get { return memoryStream2; } }
		// .Detail's names for the document number box (NewInvSub adds txtTitle's text to the recurring list
		// where kiv adds jzr's), the report type that the load sets (jyn, which kja passes where
		// RefreshReportList passes szRepType) and the unit popup (popup, which CommentButton_ButtonClick and gridPopup_DoubleClick show and
		// close where popUP and poppuMenu show and close popMenu).
		private ComboBox txtTitle => jzr;
		private string szRepType => jyn;
		private Popup popMenu => popup;
		private GridColumn tcCHUnit, tcSalesUnit;

		/// <summary>The unit list that FrmSalesDemoRT.Detail pops up over the detail grid.</summary>
		private class FrmTypeGrid : UserControl
		{
			internal GridControl grdList;
			internal GridView grvList;
			internal GridColumn colValue;
		}
	}
}
