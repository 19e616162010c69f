/*
 * Declares the state that FrmFileAuthority's other parts share: the designer-created panels, check
 * boxes, combos, labels and tabs, six ODBC commands, a data set and two data views, and the flags
 * and cached values that its handlers read and set from one call to the next. The commands, list,
 * helper and tooltip are created as the form is built, so they exist before the constructor's own
 * calls run. The remaining reference fields stay null until other code assigns them.
 */
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	// Fields of FrmFileAuthority: the controls its InitializeComponent creates,
	// the commands InitializeAuthorityCommands prepares and the state flags its handlers share.
	public partial class FrmFileAuthority
	{
		private AccPanel aqcm, aqcn, aqco, aqcp, aqcq, aqcr, aqcs, aqct, aqcu, aqcv, aqdf, aqdm;
		private AccPanel aqdt, aqdx, aqeg, aqep, aqfz, aqga, aqgb, aqgc, aqid, aqip;
		private Button aqge;
		private CheckBox aqae, aqaf, aqag, aqah, aqai, aqaj, aqak, aqal, aqam, aqan, aqao, aqap;
		private CheckBox aqaq, aqar, aqas, aqat, aqau, aqav, aqaw, aqax, aqay, aqaz, aqba, aqbb;
		private CheckBox aqbc, aqbd, aqbe, aqbf, aqbg, aqbh, aqbi, aqbj, aqbk, aqbl, aqbm, aqbn;
		private CheckBox aqbo, aqbp, aqbq, aqbr, aqbs, aqbt, aqbu, aqbv, aqbw, aqbx, aqby, aqbz;
		private CheckBox aqca, aqcb, aqcc, aqcd, aqce, aqcf, aqcg, aqch, aqci, aqcj, aqck, aqcl;
		private CheckBox aqcw, aqcx, aqcy, aqcz, aqdg, aqdh, aqdi, aqdj, aqdk, aqdl, aqdn, aqdo;
		private CheckBox aqdp, aqdq, aqdr, aqds, aqdu, aqdv, aqdw, aqdy, aqdz, aqea, aqeb, aqec;
		private CheckBox aqed, aqee, aqef, aqeh, aqei, aqej, aqek, aqel, aqem, aqen, aqeo, aqeq;
		private CheckBox aqer, aqes, aqet, aqeu, aqev, aqew, aqex, aqey, aqez, aqfa, aqfb, aqfc;
		private CheckBox aqfd, aqfe, aqff, aqfg, aqfh, aqfi, aqfj, aqfk, aqfl, aqfm, aqfn, aqfo;
		private CheckBox aqfp, aqfq, aqfr, aqfs, aqft, aqfu, aqfv, aqfw, aqfx, aqfy, aqgf, aqgg;
		private CheckBox aqgh, aqgi, aqgj, aqgk, aqgl, aqgm, aqgn, aqgo, aqgp, aqgq, aqgr, aqgs;
		private CheckBox aqgt, aqgu, aqgv, aqgw, aqgx, aqgy, aqgz, aqha, aqhb, aqhc, aqhd, aqhf;
		private CheckBox aqhg, aqhh, aqhi, aqhj, aqhk, aqhl, aqhm, aqhn, aqho, aqhp, aqhq, aqhr;
		private CheckBox aqhs, aqht, aqhu, aqhv, aqhw, aqhx, aqhy, aqhz, aqia, aqib, aqic, aqie;
		private CheckBox aqif, aqig, aqih, aqii, aqij, aqik, aqil, aqim, aqin, aqio, aqiq, aqir;
		private CheckBox aqis, aqit, aqiu, aqiv, aqiw, aqix, aqiy, aqiz, aqja, aqjb, aqjc, aqjd;
		private CheckBox aqje, aqjf, aqjg, aqjh, aqji, checkBox1;
		private ComboBox apzw, aqaa, aqad, aqdc, aqde;
		private DataView apzf, aqgd;
		private GroupBox apzs, aqda, groupBox2;
		private HelpProvider apzu;
		private Label apzt, aqab, aqac, aqdb, aqdd;
		private TabControl apzx;
		private TabPage apzy, apzz;
		private dsCommon aqhe;
		/// <summary>
		/// Field initializers run before the constructor body, so these six commands already exist
		/// when InitializeComponent and InitializeAuthorityCommands run. Each starts with empty
		/// command text and no connection until it is prepared.
		/// </summary>
		private OdbcCommand apyw = new OdbcCommand(), apyx = new OdbcCommand(), apyy = new OdbcCommand(), apyz = new OdbcCommand(), apza = new OdbcCommand(), apzb = new OdbcCommand();
		/// <summary>
		/// Null until a handler assigns a row view to it.
		/// </summary>
		private DataRowView apzg;
		/// <summary>
		/// Starts as an empty list for each form instance.
		/// </summary>
		private System.Collections.ArrayList apzv = new System.Collections.ArrayList();
		/// <summary>
		/// Each form gets its own GeneralPurpose helper, created before InitializeComponent runs.
		/// </summary>
		private GeneralPurpose objGeneralPurpose = new GeneralPurpose();
		private ToolTip apzc = new ToolTip();
		/// <summary>
		/// saveEditSales hands this toolbar state back to RefreshForm through enableFields when tab
		/// 0 is selected. Until it is assigned, it holds the enum's zero value.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText apzd;
		/// <summary>
		/// These value-type fields start at their defaults (Color.Empty, DialogResult.None and 0)
		/// until a handler sets them.
		/// </summary>
		private Color apze;
		private DialogResult apzr;
		private int apzq;
		// bIsEditing: an edit is open (startEdit); bChanged: a change is pending; apzk: toggles navigater_Click;
		// bHandlersActive: index handlers may act; the Touched flags mark input in the locations, range and pm editors.
		private bool bIsEditing, bChanged, apzk, bHandlersActive, bEditPending, bLocationsTouched, bRangeTouched, bPmTouched;
	}
}
