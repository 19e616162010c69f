/*
 * Declares the fields and forwarding properties of FrmPeriodBFPurchase: grid, editor and Windows
 * Forms controls with no initializer, data views, sixteen ODBC commands, a set of array lists
 * created with the instance, and the amounts, positions, strings and flags that hold the screen's
 * state. The read-only properties tkg, tlf, tul, tum, tme and tmd forward to members held under
 * other names, so each read shows that member's current value. tmg instead asks the binding over
 * tlc for its position on every access. Fields with initializers exist before any constructor body
 * runs; the rest stay null or at their default value until assigned.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace LorveNia
{
	// Fields of FrmPeriodBFPurchase that its designer creates, with the types it creates them as.
	public partial class FrmPeriodBFPurchase
	{
		/// <summary>
		/// None of the control and component fields from here to ton has an initializer, so each
		/// one stays null until it is assigned.
		/// </summary>
		private AccPanel toa;
		private CustomGridView tuf;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit tsk, tte;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit tss, ttp;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit trn, tro, tsm, ttg, ttt, ttv;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit trw, trz, tsb, tsd, tsg, tsi, tso, tsq, tsu, tta, ttc, tti;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ttk, ttm, ttr;
		private DevExpress.XtraGrid.Columns.GridColumn tqz, tra, trb, trc, trd, tre, trf, trg, trh, tri, trj, trk;
		private DevExpress.XtraGrid.Columns.GridColumn trl, trm, tru, trv, trx, tsa, tsc, tse, tsf, tsh, tsj, tsl;
		private DevExpress.XtraGrid.Columns.GridColumn tsn, tsp, tsr, tst, tsy, tsz, ttb, ttd, ttf, tth, ttj, ttl;
		private DevExpress.XtraGrid.Columns.GridColumn ttn, tto, ttq, tts, ttu, tug, tuh, tui;
		private DevExpress.XtraGrid.GridControl tqw, trs, tsw;
		private DevExpress.XtraGrid.Views.Grid.GridView tqx, tqy, trt, tsx;
		private DevExpress.XtraTab.XtraTabControl trr;
		private DevExpress.XtraTab.XtraTabPage tsv;
		private RepositoryItemCustomGridLookUpEdit tue;
		/// <summary>
		/// Fourteen DataView fields; tlc is the one whose binding position tmg reports.
		/// </summary>
		private System.Data.DataView tlc, toi, toj, tok, tol, tom, too, tqd, tqn, tqs, tqt, tqu;
		private System.Data.DataView tqv, trq;
		private System.Windows.Forms.Button tqk;
		private System.Windows.Forms.CheckBox top, chkAutoRef, tqh;
		private System.Windows.Forms.ComboBox toc, toy, toz, tpj, tpk, tqf, tqi, cboPurchaseType;
		private System.Windows.Forms.DateTimePicker tqb, tqq;
		private System.Windows.Forms.GroupBox tob, toq;
		private System.Windows.Forms.HelpProvider tnw;
		private System.Windows.Forms.Label tod, toe, tof, tpm, tpn, tpo, tpp, tpq, tpr, tps, tpt, tpu;
		private System.Windows.Forms.Label tpv, tpw, tpx, tpy, tpz, tqa, tqe, tqo, tqr, tua, tub, tuc;
		private System.Windows.Forms.Label tud;
		private System.Windows.Forms.ListBox tql;
		private System.Windows.Forms.TabControl tnx;
		private System.Windows.Forms.TabPage tny, tnz, tqm;
		private System.Windows.Forms.TextBox txtReference, tor, tos, tot, tou, tov, txtDiscountPercent, tox, tpa, tpb, tpc, tpd;
		private System.Windows.Forms.TextBox tpe, tpf, tpg, tph, tpi, tpl, tqg, tqj, ttw, ttx, tty, ttz;
		private bk trp;
		private dsCommon toh;
		private dsInventory ton;
		/// <summary>
		/// Sixteen OdbcCommand objects are created with every instance, before any constructor body
		/// runs. Each has an empty CommandText and no Connection until code sets them.
		/// </summary>
		private System.Data.Odbc.OdbcCommand tkh = new System.Data.Odbc.OdbcCommand(), tki = new System.Data.Odbc.OdbcCommand(), tkj = new System.Data.Odbc.OdbcCommand(), tkk = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand tkl = new System.Data.Odbc.OdbcCommand(), tkm = new System.Data.Odbc.OdbcCommand(), tkn = new System.Data.Odbc.OdbcCommand(), tko = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand tkp = new System.Data.Odbc.OdbcCommand(), tkq = new System.Data.Odbc.OdbcCommand(), tkr = new System.Data.Odbc.OdbcCommand(), tks = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand tkt = new System.Data.Odbc.OdbcCommand(), tku = new System.Data.Odbc.OdbcCommand(), tkv = new System.Data.Odbc.OdbcCommand(), tkw = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcDataReader tkx;
		private DataRowView tld;
		/// <summary>
		/// Get-only forwarders: a read returns whatever objSplash or popupContainerDataGrid holds
		/// at that moment, and nothing can be assigned through these names.
		/// </summary>
		private FrmSplash tkg { get { return objSplash; } }
		private Popup tlf { get { return popupContainerDataGrid; } }
		private LocationPopup tle;
		// The layout streams: ms and msStyle, which Dispose releases.
		private System.IO.MemoryStream tul => ms;
		/// <summary>
		/// Returns the msStyle reference itself, not a copy, so disposing or rewinding the stream
		/// through tum acts on the same stream as msStyle.
		/// </summary>
		private System.IO.MemoryStream tum => msStyle;
		/// <summary>
		/// Six of the lists (tnb, tnc, tnd, tne, tnh and tnr) start null, while the other fifteen
		/// are created empty with the instance. The six must be assigned before Add or Count is
		/// used on them.
		/// </summary>
		private System.Collections.ArrayList tna = new System.Collections.ArrayList(), tnb, tnc, tnd, tne, tnf = new System.Collections.ArrayList(), tng = new System.Collections.ArrayList(), tnh;
		private System.Collections.ArrayList tni = new System.Collections.ArrayList(), tnj = new System.Collections.ArrayList(), tnk = new System.Collections.ArrayList(), tnl = new System.Collections.ArrayList();
		private System.Collections.ArrayList tnm = new System.Collections.ArrayList(), tnn = new System.Collections.ArrayList(), tno = new System.Collections.ArrayList(), tnp = new System.Collections.ArrayList();
		private System.Collections.ArrayList tnq = new System.Collections.ArrayList(), tnr, tns = new System.Collections.ArrayList(), tnt = new System.Collections.ArrayList(), tnu = new System.Collections.ArrayList();
		/// <summary>
		/// Enum, DialogResult and Color fields start at their zero values: tkz at the enum's zero
		/// member, tmz at DialogResult.None, and tla and tlb at Color.Empty.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText tkz;
		private DialogResult tmz;
		private Color tla, tlb;
		// Amounts: tmo/tmp header rebate, tmr last rate applied, tms/tmt commission and tax, tmk posted total;
		// discountPercentOnEnter is the discount percentage when its box was entered.
		private double totalAmount, tmk, discountTotal, discountPercentOnEnter, taxAmount, tmo, tmp, taxRate, tmr, tms, tmt, exchangeRate;
		// Positions and sizes: tmg current line, tmf/tmh document positions, tmc/tmb popup size; tme/tmd are the
		// designed form size the constructor keeps.
		private int tmb, tmc, tmf, tmh;
		/// <summary>
		/// Reads the currency manager's position for tlc on every access, so it follows navigation
		/// without storing anything. With three rows and the second one current it returns 1, and
		/// with no rows it returns -1.
		/// </summary>
		private int tmg { get { return this.BindingContext[this.tlc].Position; } }
		private int tme { get { return intWidthPanel; } }
		private int tmd { get { return intHeightPanel; } }
		/// <summary>
		/// tmi and tmv start null while the other three start empty, so string calls on tmi or tmv
		/// need a null check until they are set.
		/// </summary>
		private string tmi, tmv, tmw = string.Empty, tmx = string.Empty, tmy = string.Empty;
		// Mode and change flags: bIsAdding adding, bIsEditing editing, bChanged changed, bTransactionOk writes allowed, bHandlersActive handlers may act, the rest mark user input.
		private bool bIsEditing, bIsAdding, tlj, tlk, tll, tlm, bTransactionOk, bHandlersActive, bChanged, tlq, bDocNoTouched, bComboTouched, bCheckBoxTouched, bExchangeRateTyped, tlw, bDiscountPercentEntered, tly, tlz, tma, tuk, tun;
	}
}
