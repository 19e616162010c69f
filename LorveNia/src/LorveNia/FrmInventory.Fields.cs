using System;
using System.Collections;
using System.Windows.Forms;

namespace LorveNia
{
    // The fields, controls and components that FrmInventory.Commands.cs, .Pages.cs and .Adds.cs name by words and that no piece
    // declared. Where a word name is the same object as a member the short-named pieces use (same role, same calls),
    // it is joined to that member; the others are new, typed from their use, and created in InitializeWordComponents, which
    // alop (FrmInventory.Designer.cs) calls.
    public partial class FrmInventory
    {
        private GeneralPurpose AccMsg { get => generalPurpose; set => generalPurpose = value; }
        private int piSizex { get => akyn; set => akyn = value; }
        private int piSizey { get => akym; set => akym = value; }
        private int basex { get => akyp; set => akyp = value; }
        private int basey { get => akyo; set => akyo = value; }
        private int iPanelWidth { get => akyp; set => akyp = value; }
        private int iPanelHeight { get => akyo; set => akyo = value; }
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1 { get => aljs; set => aljs = value; }
        private DevExpress.XtraEditors.SplitContainerControl splitMain { get => aljs; set => aljs = value; }
        private System.Data.DataView dv31 { get => alda; set => alda = value; }
        private System.Data.DataView dvInventory { get => alda; set => alda = value; }
        private System.Windows.Forms.TreeView tvCategory { get => alar; set => alar = value; }
        private System.Windows.Forms.Timer timerTree { get => alle; set => alle = value; }
        private dsInventory dsFixed { get => alcm; set => alcm = value; }
        private dsInventory dsReport { get => alcm; set => alcm = value; }
        private dsCommon dsMisc { get => akxb; set => akxb = value; }
        private LorveNiaEnum.RefreshToolbarText rtt { get => akwz; set => akwz = value; }
        private bool bNew { get => akxp; set => akxp = value; }
        private bool bAdd { get => akxp; set => akxp = value; }
        private bool bEdit { get => akxo; set => akxo = value; }
        private Popup frmItemPopup { get => akxf; set => akxf = value; }
        private DevExpress.XtraEditors.PictureEdit picImage { get => picInventory; set => picInventory = value; }
        private System.Windows.Forms.TextBox txtDetailItem { get => alnh; set => alnh = value; }
        private string szDetailItemCode { get => akyz; set => akyz = value; }
        private bool bReloadLookups { get => akxv; set => akxv = value; }
        private bool bTreeReady { get => akyh; set => akyh = value; }
        private string szOriginalItemCode { get => akyt; set => akyt = value; }
        // The record load's captions by item type (.Pages:296-307) are .FormEvents' ItemTypeChanged captions line for line, with the
        // same words under the same test (.FormEvents:71-84): tabPage3, tabPage7, tabPage4 and tabPage5 are albu, albv, alca and alcb.
        private System.Windows.Forms.Button tabPage3 => this.albu;
        private System.Windows.Forms.Button tabPage7 => this.albv;
        private System.Windows.Forms.Button tabPage4 => this.alca;
        private System.Windows.Forms.Label tabPage5 => this.alcb;
        // The record load reads the two dates from the columns (.Pages:272, :279) that the save writes from aldv and aldw
        // (.Toolbar:509-510).
        private System.Windows.Forms.DateTimePicker dateRegDate => this.aldv;
        private System.Windows.Forms.DateTimePicker dateChangeDate => this.aldw;
        // .Pages' Field_Click, Field_KeyDown and Field_Changed are _A's alqe, alqf and alqg line for line (a user's key or
        // click arms akxt; a change then runs AssignEditRecord and sets akxw), and the record load clears the two as the save and
        // restore steps clear akxw and akxt (.Toolbar:418-419, .Voucher:697-698).
        private bool CantallowEscape { get => akxt; set => akxt = value; }
        private bool HasChanged { get => akxw; set => akxw = value; }
        // SaveData saves the picture (SavePicture) only under akyk (.Toolbar:398); SavePicture clears bSelectPic (.Pages:774),
        // which choosing a picture sets (.Pages:700).
        private bool bSelectPic { get => akyk; set => akyk = value; }
        // .Adds' paste and remove of the picture set bImageChanged where .Pages' SelectPicture sets bSelectPic (.Adds:717, :733;
        // .Pages:700); its unit options set bUnitSettingsChanged where .Pages' Field_KeyDown sets HasChanged (.Adds:885-889; .Pages:606-610).
        private bool bImageChanged { get => akyk; set => akyk = value; }
        private bool bUnitSettingsChanged { get => akxw; set => akxw = value; }
        // The record load (.Pages:253-258, :393) is FrmCustomer's ShowCurrentCustomer line for line (FrmCustomer.4.cs:370-374:
        // the current row into aomr, its code into aonw, the picture, CheckAttached(aonw)): the row is akxc, which the save
        // steps take as FrmCustomer's take aomr (.Toolbar:444, .Voucher:35), and the code akyv, which the toolbar puts back into the
        // number box as FrmCustomer's puts aonw (.Toolbar:68; FrmCustomer.3.cs:332); .Adds' ShowItemPopup is FrmCustomer's
        // ShowCodePopup line for line (FrmCustomer.6.cs:597-606), its saved code aonw's.
        private System.Data.DataRowView drvSelect { get => akxc; set => akxc = value; }
        private string sInventoryCode { get => akyv; set => akyv = value; }
        private string szSavedItemCode { get => akyv; set => akyv = value; }
        // SavePicture sets the picture's bytes (4216) and number (36886) on ocmdPicInsert (.Pages:790-791); alot gives exactly
        // those two parameters to one command only, OdbcCmdStatusGroup (.Commands:405-409), which nothing else runs.
        private System.Data.Odbc.OdbcCommand ocmdPicInsert => this.OdbcCmdStatusGroup;
        private System.Data.Odbc.OdbcCommand OdbcAggiuntaCatSconto;
        private System.Data.Odbc.OdbcCommand OdbcAggiuntaEAN;
        private System.Data.Odbc.OdbcCommand OdbcCmdDictionaryUpdate;
        private System.Data.Odbc.OdbcCommand OdbcCmdGoodsCharact;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowAltCodArt;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowArt;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowArtMeasureUnit;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowClientArt;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowGoods;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowLevel5;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowMeasureUnit;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowMultipliciMulArt;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowMultipliciProd;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowMultipliciProdObsolete;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowMultipliciProdStatus;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowMultipliciStatus;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowProdObsolete;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowProducer;
        private System.Data.Odbc.OdbcCommand OdbcCmdInsertInventoryRowStatusesMul;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowAltArt;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowArtMeasureUnit;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowArtOwner;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowArtStatus;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowImage;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowLevel5;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowMainUnitOfMeasure;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowMeasureUnit;
        private System.Data.Odbc.OdbcCommand OdbcCmdInventoryRowMultipliciProdObsolete;
        private System.Data.Odbc.OdbcCommand OdbcCmdMeasureUnit;
        private System.Data.Odbc.OdbcCommand OdbcCmdMulArtFamilies;
        private System.Data.Odbc.OdbcCommand OdbcCmdMulArtGroups;
        private System.Data.Odbc.OdbcCommand OdbcCmdMulArtSubFamilies;
        private System.Data.Odbc.OdbcCommand OdbcCmdProdLevel5;
        private System.Data.Odbc.OdbcCommand OdbcCmdProductGroupStatus;
        private System.Data.Odbc.OdbcCommand OdbcCmdProductGroupStatusSelect;
        private System.Data.Odbc.OdbcCommand OdbcCmdStatusGroup;
        private System.Data.Odbc.OdbcCommand OdbcCmdStatusGroupSelect;
        private System.Data.Odbc.OdbcCommand ocmdInvCS;
        private System.Data.Odbc.OdbcCommand ocmdInvKit;
        private System.Data.Odbc.OdbcCommand ocmdInvManyUnits;
        private System.Data.Odbc.OdbcCommand ocmdInventoryLocation;
        private System.Data.Odbc.OdbcCommand ocmdPicGet;
        private System.Data.Odbc.OdbcCommand ocmdPurchaseDetailGet;
        private System.Data.Odbc.OdbcCommand cmdItemList;
        private System.Data.Odbc.OdbcCommand cmdLastNumber;
        private System.Data.Odbc.OdbcCommand cmdMisc;
        private System.Data.Odbc.OdbcCommand cmdPurchaseDetail;
        private System.Data.Odbc.OdbcCommand cmdRequisitionDetail;
        private System.Data.Odbc.OdbcCommand cmdSalesDetail;
        private System.Windows.Forms.ComboBox cboAccessCode;
        private System.Windows.Forms.ComboBox cboAreaCode;
        private System.Windows.Forms.ComboBox cboInvSubGroup;
        private System.Windows.Forms.ComboBox cboInventGroup;
        private System.Windows.Forms.ComboBox cboInventTransType;
        private System.Windows.Forms.ComboBox cboInventoryType;
        private System.Windows.Forms.ComboBox cboItemClass1;
        private System.Windows.Forms.ComboBox cboItemClass2;
        private System.Windows.Forms.ComboBox cboItemClass3;
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.ComboBox cboLocation1;
        private System.Windows.Forms.ComboBox cboLocation2;
        private System.Windows.Forms.ComboBox cboLocation3;
        private System.Windows.Forms.ComboBox cboLocation4;
        private System.Windows.Forms.ComboBox cboLotType;
        private System.Windows.Forms.ComboBox cboManyUnit;
        private System.Windows.Forms.ComboBox cboSerialType;
        private System.Windows.Forms.ComboBox cboSupplier;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.ComboBox cboAlloy;
        private System.Windows.Forms.ComboBox cboBrand;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.ComboBox cboClass;
        private System.Windows.Forms.ComboBox cboClassFilter;
        private System.Windows.Forms.ComboBox cboDrawing;
        private System.Windows.Forms.ComboBox cboGrade;
        private System.Windows.Forms.ComboBox cboItemType;
        private System.Windows.Forms.ComboBox cboSubClass;
        private System.Windows.Forms.ComboBox cboVarieties;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox chkAllLocation;
        private System.Windows.Forms.CheckBox chkStockFilter;
        private System.Windows.Forms.CheckBox chkStockOption;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode9;
        private DevExpress.XtraGrid.Columns.GridColumn colLotNo9;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitFactor;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitSelect;
        private System.Windows.Forms.DateTimePicker dateFrom;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.DateTimePicker dtpPurchaseFrom;
        private System.Windows.Forms.DateTimePicker dtpPurchaseTo;
        private System.Windows.Forms.DateTimePicker dtpRequisitionFrom;
        private System.Windows.Forms.DateTimePicker dtpRequisitionTo;
        private System.Windows.Forms.DateTimePicker dtpSalesFrom;
        private System.Windows.Forms.DateTimePicker dtpSalesTo;
        private System.Windows.Forms.DateTimePicker txtSelectDate;
        private System.Data.DataView dv11;
        private System.Data.DataView dv22;
        private System.Data.DataView dv31_select;
        private System.Data.DataView dv33;
        private System.Data.DataView dv41;
        private System.Data.DataView dv5;
        private System.Data.DataView dv9;
        private System.Data.DataView dvManyUnits;
        private System.Data.DataView dvPurchaseDetail;
        private System.Data.DataView dvSalesOrder;
        private System.Data.DataView dvStockList;
        private System.Data.DataView myInventLocation;
        private DevExpress.XtraGrid.GridControl gridControl11;
        private DevExpress.XtraGrid.GridControl ldatagrid5;
        private DevExpress.XtraGrid.GridControl gridPurchaseDetail;
        private DevExpress.XtraGrid.GridControl gridRequisition;
        private DevExpress.XtraGrid.GridControl gridUnits;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDet9;
        private DevExpress.XtraGrid.Views.Grid.GridView viewUnits;
        private System.Windows.Forms.Label lblInventoryHead;
        private System.Windows.Forms.Label lblInventoryHead1;
        private System.Windows.Forms.Label lblInventoryHead2;
        private System.Windows.Forms.Label lblInventoryHead3;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUp29;
        private System.Windows.Forms.Button btnAutoGen;
        private System.Windows.Forms.GroupBox gbKit;
        private System.Windows.Forms.Panel tcrf;
        private System.Windows.Forms.Panel pnlFilter2;
        private System.Windows.Forms.Panel pnlFilter3;
        private System.Windows.Forms.Panel pnlFilter4;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlHeader1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerDetail;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerMain;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox txtAvgQty;
        private System.Windows.Forms.TextBox txtInvAddress1;
        private System.Windows.Forms.TextBox txtInvAddress2;
        private System.Windows.Forms.TextBox txtItemCode1;
        private System.Windows.Forms.TextBox txtItemCode2;
        private System.Windows.Forms.TextBox txtNoOfLocation;
        private System.Windows.Forms.TextBox txtRecord;
        private System.Windows.Forms.TextBox txtRegQty;
        private System.Windows.Forms.TextBox txtStockCode;
        private System.Windows.Forms.TextBox txtStockName;
        private System.Windows.Forms.TextBox txtWCAddress2;
        private System.Windows.Forms.TextBox txtSalesOrder;
        private System.Windows.Forms.TextBox txtStockFilter;
        private LorveNia.ButtonEdit txtItemCode;
        private DevExpress.XtraEditors.PictureEdit picInventory;
        private System.Windows.Forms.BindingSource requisitionSource;
        private System.Collections.ArrayList ar13;
        private System.Collections.ArrayList ar33;
        private System.Collections.ArrayList ar33_master;
        private System.Collections.ArrayList ar41;
        private System.Collections.ArrayList ar41_master;
        private System.Collections.ArrayList listAlloy;
        private System.Collections.ArrayList listBrand;
        private System.Collections.ArrayList listCategory;
        private System.Collections.ArrayList listClass;
        private System.Collections.ArrayList listClassCopy1;
        private System.Collections.ArrayList listClassCopy2;
        private System.Collections.ArrayList listClassCopy3;
        private System.Collections.ArrayList listClassFilter;
        private System.Collections.ArrayList listDrawing;
        private System.Collections.ArrayList listGrade;
        private System.Collections.ArrayList listItemType;
        private System.Collections.ArrayList listSubClass;
        private System.Collections.ArrayList listVarieties;
        private System.Data.Odbc.OdbcDataReader drLastNumber;
        private System.Data.Odbc.OdbcDataReader reader;
        private bool bCallBack;
        private bool bMainView;
        private bool bLoaded;
        private bool bPanelSized;
        private bool blmanyunit;
        private bool pbBusy;
        private bool bActSelect;
        private bool bAlloyChanged;
        private bool bBrandChanged;
        private bool bCategoryChanged;
        private bool bCheckUnitFactor;
        private bool bClassChanged;
        private bool bDrawingChanged;
        private bool bFilterChanged;
        private bool bGradeChanged;
        private bool bItemTypeChanged;
        private bool bLookupChanged;
        private bool bRecordChanged;
        private bool bVarietiesChanged;
        private int nb;
        private string strMulArtGroup;
        private string strMulArtGroupSelect;
        private string sInventoryChoice;
        private string sInventoryCode1;
        private string sInventoryCode2;
        private string szCurrentItemCode;

        private void InitializeWordComponents()
        {
            this.OdbcAggiuntaCatSconto = new System.Data.Odbc.OdbcCommand();
            this.OdbcAggiuntaEAN = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdDictionaryUpdate = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdGoodsCharact = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowAltCodArt = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowArt = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowArtMeasureUnit = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowClientArt = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowGoods = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowLevel5 = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowMeasureUnit = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowMultipliciMulArt = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowMultipliciProd = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowMultipliciProdObsolete = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowMultipliciProdStatus = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowMultipliciStatus = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowProdObsolete = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowProducer = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInsertInventoryRowStatusesMul = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowAltArt = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowArtMeasureUnit = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowArtOwner = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowArtStatus = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowImage = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowLevel5 = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowMainUnitOfMeasure = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowMeasureUnit = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdInventoryRowMultipliciProdObsolete = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdMeasureUnit = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdMulArtFamilies = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdMulArtGroups = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdMulArtSubFamilies = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdProdLevel5 = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdProductGroupStatus = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdProductGroupStatusSelect = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdStatusGroup = new System.Data.Odbc.OdbcCommand();
            this.OdbcCmdStatusGroupSelect = new System.Data.Odbc.OdbcCommand();
            this.ocmdInvCS = new System.Data.Odbc.OdbcCommand();
            this.ocmdInvKit = new System.Data.Odbc.OdbcCommand();
            this.ocmdInvManyUnits = new System.Data.Odbc.OdbcCommand();
            this.ocmdInventoryLocation = new System.Data.Odbc.OdbcCommand();
            this.ocmdPicGet = new System.Data.Odbc.OdbcCommand();
            this.ocmdPurchaseDetailGet = new System.Data.Odbc.OdbcCommand();
            this.cmdItemList = new System.Data.Odbc.OdbcCommand();
            this.cmdLastNumber = new System.Data.Odbc.OdbcCommand();
            this.cmdMisc = new System.Data.Odbc.OdbcCommand();
            this.cmdPurchaseDetail = new System.Data.Odbc.OdbcCommand();
            this.cmdRequisitionDetail = new System.Data.Odbc.OdbcCommand();
            this.cmdSalesDetail = new System.Data.Odbc.OdbcCommand();
            this.cboAccessCode = new System.Windows.Forms.ComboBox();
            this.cboAreaCode = new System.Windows.Forms.ComboBox();
            this.cboInvSubGroup = new System.Windows.Forms.ComboBox();
            this.cboInventGroup = new System.Windows.Forms.ComboBox();
            this.cboInventTransType = new System.Windows.Forms.ComboBox();
            this.cboInventoryType = new System.Windows.Forms.ComboBox();
            this.cboItemClass1 = new System.Windows.Forms.ComboBox();
            this.cboItemClass2 = new System.Windows.Forms.ComboBox();
            this.cboItemClass3 = new System.Windows.Forms.ComboBox();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.cboLocation1 = new System.Windows.Forms.ComboBox();
            this.cboLocation2 = new System.Windows.Forms.ComboBox();
            this.cboLocation3 = new System.Windows.Forms.ComboBox();
            this.cboLocation4 = new System.Windows.Forms.ComboBox();
            this.cboLotType = new System.Windows.Forms.ComboBox();
            this.cboManyUnit = new System.Windows.Forms.ComboBox();
            this.cboSerialType = new System.Windows.Forms.ComboBox();
            this.cboSupplier = new System.Windows.Forms.ComboBox();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.cboAlloy = new System.Windows.Forms.ComboBox();
            this.cboBrand = new System.Windows.Forms.ComboBox();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.cboClass = new System.Windows.Forms.ComboBox();
            this.cboClassFilter = new System.Windows.Forms.ComboBox();
            this.cboDrawing = new System.Windows.Forms.ComboBox();
            this.cboGrade = new System.Windows.Forms.ComboBox();
            this.cboItemType = new System.Windows.Forms.ComboBox();
            this.cboSubClass = new System.Windows.Forms.ComboBox();
            this.cboVarieties = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chkAllLocation = new System.Windows.Forms.CheckBox();
            this.chkStockFilter = new System.Windows.Forms.CheckBox();
            this.chkStockOption = new System.Windows.Forms.CheckBox();
            this.colItemCode9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLotNo9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitFactor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.dtpPurchaseFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpPurchaseTo = new System.Windows.Forms.DateTimePicker();
            this.dtpRequisitionFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpRequisitionTo = new System.Windows.Forms.DateTimePicker();
            this.dtpSalesFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpSalesTo = new System.Windows.Forms.DateTimePicker();
            this.txtSelectDate = new System.Windows.Forms.DateTimePicker();
            this.dv11 = new System.Data.DataView();
            this.dv22 = new System.Data.DataView();
            this.dv31_select = new System.Data.DataView();
            this.dv33 = new System.Data.DataView();
            this.dv41 = new System.Data.DataView();
            this.dv5 = new System.Data.DataView();
            this.dv9 = new System.Data.DataView();
            this.dvManyUnits = new System.Data.DataView();
            this.dvPurchaseDetail = new System.Data.DataView();
            this.dvSalesOrder = new System.Data.DataView();
            this.dvStockList = new System.Data.DataView();
            this.myInventLocation = new System.Data.DataView();
            this.gridControl11 = new DevExpress.XtraGrid.GridControl();
            this.ldatagrid5 = new DevExpress.XtraGrid.GridControl();
            this.gridPurchaseDetail = new DevExpress.XtraGrid.GridControl();
            this.gridRequisition = new DevExpress.XtraGrid.GridControl();
            this.gridUnits = new DevExpress.XtraGrid.GridControl();
            this.grvDet9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewUnits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblInventoryHead = new System.Windows.Forms.Label();
            this.lblInventoryHead1 = new System.Windows.Forms.Label();
            this.lblInventoryHead2 = new System.Windows.Forms.Label();
            this.lblInventoryHead3 = new System.Windows.Forms.Label();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.lookUp29 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnAutoGen = new System.Windows.Forms.Button();
            this.gbKit = new System.Windows.Forms.GroupBox();
            this.tcrf = new System.Windows.Forms.Panel();
            this.pnlFilter2 = new System.Windows.Forms.Panel();
            this.pnlFilter3 = new System.Windows.Forms.Panel();
            this.pnlFilter4 = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeader1 = new System.Windows.Forms.Panel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerDetail = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtAvgQty = new System.Windows.Forms.TextBox();
            this.txtInvAddress1 = new System.Windows.Forms.TextBox();
            this.txtInvAddress2 = new System.Windows.Forms.TextBox();
            this.txtItemCode1 = new System.Windows.Forms.TextBox();
            this.txtItemCode2 = new System.Windows.Forms.TextBox();
            this.txtNoOfLocation = new System.Windows.Forms.TextBox();
            this.txtRecord = new System.Windows.Forms.TextBox();
            this.txtRegQty = new System.Windows.Forms.TextBox();
            this.txtStockCode = new System.Windows.Forms.TextBox();
            this.txtStockName = new System.Windows.Forms.TextBox();
            this.txtWCAddress2 = new System.Windows.Forms.TextBox();
            this.txtSalesOrder = new System.Windows.Forms.TextBox();
            this.txtStockFilter = new System.Windows.Forms.TextBox();
            this.txtItemCode = new LorveNia.ButtonEdit();
            this.picInventory = new DevExpress.XtraEditors.PictureEdit();
            this.requisitionSource = new System.Windows.Forms.BindingSource();
            this.ar13 = new ArrayList();
            this.ar33 = new ArrayList();
            this.ar33_master = new ArrayList();
            this.ar41 = new ArrayList();
            this.ar41_master = new ArrayList();
            this.listAlloy = new ArrayList();
            this.listBrand = new ArrayList();
            this.listCategory = new ArrayList();
            this.listClass = new ArrayList();
            this.listClassCopy1 = new ArrayList();
            this.listClassCopy2 = new ArrayList();
            this.listClassCopy3 = new ArrayList();
            this.listClassFilter = new ArrayList();
            this.listDrawing = new ArrayList();
            this.listGrade = new ArrayList();
            this.listItemType = new ArrayList();
            this.listSubClass = new ArrayList();
            this.listVarieties = new ArrayList();
            // The detail views over the tables LoadCurrentInventory and the report steps load into dsFixed/dsReport.
            this.dv11.Table = this.dsFixed.InventoryKit;
            this.dv5.Table = this.dsFixed.InventoryCS;
            this.dv22.Table = this.dsFixed.InventoryLocation;
            this.myInventLocation.Table = this.dsFixed.InventoryLocation;
            this.dvManyUnits.Table = this.dsFixed.InventoryManyUnits;
            this.dvPurchaseDetail.Table = this.dsReport.PurchaseDetail;
            this.requisitionSource.DataSource = this.dsReport;
            this.requisitionSource.DataMember = "RequisitionDetail";
            // The units grid shows the item's units (its view is viewUnits), the lot grid's view grvDet9.
            this.gridUnits.MainView = this.viewUnits;
            this.gridUnits.DataSource = this.dvManyUnits;
            this.viewUnits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colUnitFactor, this.colUnitSelect });
            this.grvDet9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colItemCode9, this.colLotNo9 });
            this.viewUnits.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.UnitView_CellValueChanged);
            this.txtInvAddress1.Leave += new EventHandler(this.txtInvAddress1_Leave);
            this.txtSelectDate.ValueChanged += new EventHandler(this.txtSelectDate_ValueChanged);
            this.txtItemCode.KeyDown += new KeyEventHandler(this.ItemCode_KeyDown);
            this.txtItemCode.KeyPress += new KeyPressEventHandler(this.ItemCode_KeyPress);
            this.chkStockFilter.CheckedChanged += new EventHandler(this.StockFilter_CheckedChanged);
            this.tabMain.Selected += new TabControlEventHandler(this.tabMain_Selected);
            // The tree timer that FillTree starts shows the tree once FillTreeNodes has built it.
            this.alle.Tick += new EventHandler(this.TreeTimer_Tick);
            // The report, lookup and list commands of FrmInventory.Adds.cs run on the shared connection that their
            // steps open, with the parameters those steps set by name.
            foreach (System.Data.Odbc.OdbcCommand command in new[] { this.cmdItemList, this.cmdLastNumber, this.cmdMisc, this.cmdPurchaseDetail, this.cmdRequisitionDetail, this.cmdSalesDetail })
                command.Connection = FrmMain.ConnectionStd;
            this.cmdSalesDetail.Parameters.Add("@start", System.Data.Odbc.OdbcType.DateTime);
            this.cmdSalesDetail.Parameters.Add("@end", System.Data.Odbc.OdbcType.DateTime);
            this.cmdSalesDetail.Parameters.Add("@customer", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdPurchaseDetail.Parameters.Add("@end", System.Data.Odbc.OdbcType.DateTime);
            this.cmdPurchaseDetail.Parameters.Add("@mtr_end", System.Data.Odbc.OdbcType.DateTime);
            this.cmdPurchaseDetail.Parameters.Add("@start", System.Data.Odbc.OdbcType.DateTime);
            this.cmdPurchaseDetail.Parameters.Add("@mtr_start", System.Data.Odbc.OdbcType.DateTime);
            this.cmdPurchaseDetail.Parameters.Add("@customer", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdPurchaseDetail.Parameters.Add("@mtr_customer", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdRequisitionDetail.Parameters.Add("@start", System.Data.Odbc.OdbcType.DateTime);
            this.cmdRequisitionDetail.Parameters.Add("@end", System.Data.Odbc.OdbcType.DateTime);
        }
    }
}
