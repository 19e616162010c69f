/*
 * Builds an MDI child form and holds the state its handlers share: helper objects, ODBC commands
 * and a reader, edit flags, strings, lists and two memory streams. The constructor builds the
 * designer controls, then the tax items, then the labels, then applies the main form's shared
 * colour and help file and records the form's starting size. Read-only properties give short
 * aliases to designer-created tabs, date pickers, buttons, text boxes, grids and panels. Key
 * presses wired to the recompute handler rerun the tax calculation, and disposal releases the
 * streams and the component container.
 */
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DataGridNetPlus;
using SpreadsheetGear;
using System.Security.AccessControl;

namespace LorveNia
{
    public partial class FrmAccTaxThai : MDIForm
    {
        #region "Init"

        /// <summary>
        /// One instance of each helper is created with the form and kept for its lifetime, so every
        /// method of this form shares it.
        /// </summary>
        private GeneralPurpose vka = new GeneralPurpose();
        private RepAccount viq = new RepAccount();

        /// <summary>
        /// Unlike the four commands below, which are created eagerly, vir and vis start as null and
        /// must be assigned before any use.
        /// </summary>
        private OdbcCommand vir;
        private OdbcCommand vis;
        private OdbcCommand vit = new OdbcCommand();
        private OdbcCommand viu = new OdbcCommand();
        private OdbcCommand viv = new OdbcCommand();
        private OdbcCommand viw = new OdbcCommand();

        /// <summary>
        /// The reader is held in a field so it can pass between methods; it is null until a query
        /// assigns it.
        /// </summary>
        private OdbcDataReader vix;

        private ToolTip viy = new ToolTip();

        /// <summary>
        /// bool fields default to false, so nothing counts as edited when the form opens.
        /// </summary>
        private bool bEdited4211;

        private int vjh;
        private int vji;

        private bool bEditedTaxBook;
        private bool vjb;
        private bool vjc;
        /// <summary>
        /// Of the flags declared here, only vjd and vjg start as true; the rest start as false.
        /// </summary>
        private bool vjd = true;
        private bool vje;
        private bool vjf;
        private bool vjg = true;

        /// <summary>
        /// vjj, vjk and vjl start as null, while vjm starts as an empty string, so string calls on
        /// vjm work before any assignment but calls on the other three would throw.
        /// </summary>
        private string vjj;
        private string vjk;
        private string vjl;
        private string vjm = "";

        /// <summary>
        /// These seven untyped lists start empty and store their items as object, so reading an
        /// item back needs a cast to its real type.
        /// </summary>
        private ArrayList vjo = new ArrayList();
        private ArrayList vjp = new ArrayList();
        private ArrayList vjq = new ArrayList();
        private ArrayList vjr = new ArrayList();
        private ArrayList vjs = new ArrayList();
        private ArrayList vjt = new ArrayList();
        private ArrayList vju = new ArrayList();
        /// <summary>
        /// These are expression-bodied properties, not fields: each read returns the designer field
        /// it names at that moment, and they have no setters, so an alias can only be changed by
        /// changing the designer field itself.
        /// </summary>
        private System.Windows.Forms.TabPage vkd => tabPage1;
        private System.Windows.Forms.TabPage vke => tabPage2;
        /// <summary>
        /// Until it is assigned, this holds the default DialogResult.None.
        /// </summary>
        private System.Windows.Forms.DialogResult vjn;
        private System.Windows.Forms.DateTimePicker vkh => dateSEARCHF;
        private System.Windows.Forms.Button vki => bAccFind;
        private System.Windows.Forms.Button vkj => bTaxFind;
        private LorveNiaEnum.RefreshToolbarText vjv;
        private System.Windows.Forms.DateTimePicker vkk => dateSEARCHTS;
        private System.Windows.Forms.DateTimePicker vkl => dateSEARCHT;
        /// <summary>
        /// Plain label, grid column and repository fields like these are not aliases; each stays
        /// null unless code assigns it.
        /// </summary>
        private System.Windows.Forms.Label vkm;
        private System.Windows.Forms.Label vkn;
        private System.Windows.Forms.Label vkp;
        private System.Windows.Forms.TabPage vkq => tabPage3;
        private System.Windows.Forms.TabPage vkr => tabPage6;
        private System.Windows.Forms.Label vks;
        private System.Windows.Forms.Label vkt;
        private System.Windows.Forms.DateTimePicker vkv => dateVoucherDate;
        private System.Windows.Forms.TextBox vkw => ccbVatChange;
        private System.Windows.Forms.Label vky;
        private System.Windows.Forms.Label vkz;
        private System.Windows.Forms.Label vla;
        private System.Windows.Forms.Label vlb;
        private System.Windows.Forms.Label vlc;
        private System.Windows.Forms.Label vlg;
        private System.Windows.Forms.Label vlh;
        private System.Windows.Forms.Label vlt;
        private System.Windows.Forms.Label vlu;
        private System.Windows.Forms.Label vlv;
        private System.Windows.Forms.Label vlw;
        private System.Windows.Forms.Label vlx;
        private System.Windows.Forms.Label vly;
        private System.Windows.Forms.Label vlz;
        private System.Windows.Forms.Label vma;
        private System.Windows.Forms.Label vmb;
        private System.Windows.Forms.Label vmd;
        private System.Windows.Forms.Label vmg;
        private System.Windows.Forms.Label vmh;
        private System.Windows.Forms.Label vmi;
        private System.Windows.Forms.Label vmj;
        private System.Windows.Forms.Label vmm;
        private System.Windows.Forms.Label vmq;
        private System.Windows.Forms.Label vmr;
        private System.Windows.Forms.Label vms;
        private System.Windows.Forms.Label vmt;
        private System.Windows.Forms.Label vmw;
        private System.Windows.Forms.Label vmx;
        private System.Windows.Forms.DateTimePicker vmy => dateTaxDate1;
        private System.Windows.Forms.DateTimePicker vmz => dateBLTaxDate;
        private System.Windows.Forms.Label vnb;
        private System.Data.DataView vnd => TaxTable;
        private System.Windows.Forms.TabPage vnf => tabPage7;
        private System.Windows.Forms.Label vng;
        private System.Windows.Forms.Label vni;
        private System.Windows.Forms.Label vnj;
        private System.Windows.Forms.Label vnm;
        private System.Windows.Forms.Label vnq;
        private System.Windows.Forms.Label vnr;
        private System.Windows.Forms.Label vns;
        private System.Windows.Forms.Label vnt;
        private System.Windows.Forms.Label vnw;
        private System.Windows.Forms.Label vnx;
        private System.Windows.Forms.TabPage voa => tabPage4;
        private System.Windows.Forms.GroupBox vob => groupBox1;
        private System.Windows.Forms.GroupBox voc => groupBox2;
        private System.Windows.Forms.Label vod;
        private System.Windows.Forms.Label voe;
        private System.Windows.Forms.Label vof;
        private System.Windows.Forms.Label vog;
        private System.Windows.Forms.Label voh;
        private System.Windows.Forms.Label voi;
        private System.Windows.Forms.TextBox voj => tffWhtAmount2;
        private System.Windows.Forms.TextBox vok => tffVatAmount2;
        private System.Windows.Forms.TextBox vol => tffVatBaht2;
        private System.Windows.Forms.TextBox vom => tffWhtAmount;
        private System.Windows.Forms.TextBox von => tffVatAmount;
        private System.Windows.Forms.TextBox voo => tffVatBaht;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox vou => chkBALANCE;
        private System.Windows.Forms.Button vov => bAccSave;
        private System.Windows.Forms.Button vow => bAddTaxTable;
        private System.Windows.Forms.Button vox => bPaySave;
        private System.Windows.Forms.Button voy => bSRPSave;
        /// <summary>
        /// The grid aliases come in pairs, each a GridControl followed by the GridView it shows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl voz => gdAccFindGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView vpa => gdAccFindGridView;
        private DevExpress.XtraGrid.Columns.GridColumn vpb;
        private DevExpress.XtraGrid.Columns.GridColumn vpc;
        private DevExpress.XtraGrid.Columns.GridColumn vpd;
        private DevExpress.XtraGrid.Columns.GridColumn vpe;
        private DevExpress.XtraGrid.Columns.GridColumn vpf;
        private DevExpress.XtraGrid.Columns.GridColumn vpg;
        private DevExpress.XtraGrid.Columns.GridColumn vph;
        private DevExpress.XtraGrid.Columns.GridColumn vpi;
        private DevExpress.XtraGrid.Columns.GridColumn vpj;
        private DevExpress.XtraGrid.Columns.GridColumn vpk;
        private DevExpress.XtraGrid.Columns.GridColumn vpl;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vpm;
        private DevExpress.XtraGrid.GridControl vpn => gdTaxFindGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView vpo => gdTaxFindGridView;
        private DevExpress.XtraGrid.Columns.GridColumn vpp;
        private DevExpress.XtraGrid.Columns.GridColumn vpq;
        private DevExpress.XtraGrid.Columns.GridColumn vpr;
        private DevExpress.XtraGrid.Columns.GridColumn vps;
        private DevExpress.XtraGrid.Columns.GridColumn vpt;
        private DevExpress.XtraGrid.Columns.GridColumn vpu;
        private DevExpress.XtraGrid.Columns.GridColumn vpv;
        private DevExpress.XtraGrid.Columns.GridColumn vpw;
        private DevExpress.XtraGrid.Columns.GridColumn vpx;
        private DevExpress.XtraGrid.Columns.GridColumn vpy;
        private DevExpress.XtraGrid.Columns.GridColumn vpz;
        private DevExpress.XtraGrid.Views.Grid.GridView vqa => gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vqb;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit vqc;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit vqd;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.Panel vqf => panel2;
        private System.Windows.Forms.Panel vqg => panel4;
        private System.Windows.Forms.Panel vqh => panel5;
        private System.Windows.Forms.Panel vqi => panel6;

        /// <summary>
        /// Both streams are created with the form and are released only in Dispose.
        /// </summary>
        private System.IO.MemoryStream vqn = new System.IO.MemoryStream();
        private System.IO.MemoryStream vqo = new System.IO.MemoryStream();
        private DevExpress.XtraGrid.Columns.GridColumn vqj;
        /// <summary>
        /// This container may never be created, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.Container vqm;
        private bool vqp;
        /// <summary>
        /// A Color field defaults to Color.Empty until it is assigned.
        /// </summary>
        private System.Drawing.Color vjw;

        /// <summary>
        /// InitializeComponent must run first, because the aliases return the designer fields and
        /// those are null until it has created them.
        /// </summary>
        public FrmAccTaxThai()
        {
            //
            // การสนับสนุนของนักออกแบบ Windows Forms
            //
            InitializeComponent();
            CreateTaxItems();

            LoadLabel();
            // The colour is read once from the static FrmMain field, so a later change there does
            // not reach an open form unless it is applied again.
            this.BackColor = FrmMain.pcSkillColor;
            // These are read after the designer has set the size, so they keep the starting width
            // and height, not any later resize.
            vji = this.Width;
            vjh = this.Height;
            HelpProvider.HelpNamespace = FrmMain.pszHelpFile;
        }
        #endregion

        /// <summary>
        /// The sender and event arguments are ignored. Because WinForms raises KeyPress before the
        /// typed character enters the text box, computeTax sees the text as it was before this key.
        /// For example, typing 5 after 10 computes from 10, not 105.
        /// </summary>
        private void RecomputeTax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            computeTax();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true; a finalizer call skips
            // them and goes straight to the base.
            if (disposing)
            {
                vqn.Dispose();
                vqo.Dispose();
                if (vqm != null)
                {
                    vqm.Dispose();
                }
            }
            // The base call comes last so the form's own streams and container are released before
            // the base class tears down the controls.
            base.Dispose(disposing);
        }

    }
}
