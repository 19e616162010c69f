/*
 * A form derived from MDIForm that builds itself in its constructor while a FrmSplash window shows
 * progress. During construction it applies a colour, a help file and number display formats, all
 * read from static settings on FrmMain, and hooks position-change events on two binding sources.
 * One handler copies the current row position of the akbo binding into ajwp, so other members can
 * read it without asking the binding context. A key override lets Escape move focus to ajzk while
 * ajzg.SelectedIndex is 0, with akkv raised only for the length of that Select call.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
	public partial class FrmSalesRTCS : MDIForm
	{
		private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();
		/// <summary>
		/// Each command is created with no command text or connection; both must be set before it
		/// can run.
		/// </summary>
		private System.Data.Odbc.OdbcCommand odbcCommand1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand3 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand4 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand5 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand6 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand7 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand8 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand9 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand10 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand11 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand12 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand13 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand14 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand15 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand16 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand17 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand18 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand19 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand20 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand21 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand22 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand23 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand24 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand25 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand26 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand27 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand28 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand29 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand30 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand31 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand32 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand33 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand34 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand35 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand36 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand37 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand38 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand39 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand40 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand41 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand42 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand43 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand44 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand45 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand46 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand47 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand48 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand49 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand50 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand51 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand52 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand53 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand54 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand55 = new System.Data.Odbc.OdbcCommand();
		private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		private bool isFirstLoad = true;
		private double scaleFactor = 1d;
		private string reportUserName = "";
		private string reportPassword = "";
		/// <summary>
		/// ArrayList stores items as object, so every value read back needs a cast, and value types
		/// are boxed on insert.
		/// </summary>
		private System.Collections.ArrayList arrayList1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList2 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList3 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList4 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList5 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList6 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList7 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList8 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList9 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList10 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList11 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList12 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList13 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList14 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList15 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList16 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList17 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList18 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList19 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList20 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList21 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList22 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList23 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList24 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList25 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList26 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList27 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList28 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList29 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList30 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList31 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList32 = new System.Collections.ArrayList();
		private System.Collections.ArrayList arrayList33 = new System.Collections.ArrayList();
		/// <summary>
		/// Each stream starts empty at position 0; a stream that is written and then read needs
		/// Position set back to 0 first, because reading starts at the current position.
		/// </summary>
		private System.IO.MemoryStream layoutStream1 = new System.IO.MemoryStream();
		private System.IO.MemoryStream layoutStream2 = new System.IO.MemoryStream();
		private System.IO.MemoryStream layoutStream3 = new System.IO.MemoryStream();
		private System.IO.MemoryStream layoutStream4 = new System.IO.MemoryStream();
		private System.IO.MemoryStream layoutStream5 = new System.IO.MemoryStream();

		/// <summary>
		/// The order matters: the splash is created and shown first, so it is on screen before the
		/// slower setup below runs.
		/// </summary>
		public FrmSalesRTCS()
        {
            ajte = new FrmSplash();
            ajte.Show();
            // DoEvents pumps pending window messages so the splash can paint now; without it the
            // splash may stay blank until the constructor returns.
            System.Windows.Forms.Application.DoEvents();
            // piProgress is set through the FrmSplash type, so it is static state shared with the
            // splash; Refresh then forces a repaint so the new value can show.
            FrmSplash.piProgress = 5;
            ajte.Refresh();
            // akle and LoadLabel run before any control below is touched, and akle runs first.
            akle();
            LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;
            // Width and Height are read after the setup above, so ajwl and ajwk record the size
            // the form has at this point in construction.
            ajwl = this.Width;
            ajwk = this.Height;
            FrmSplash.piProgress = 10;
            ajte.Refresh();
            ajzf.HelpNamespace = FrmMain.pszHelpFile;
            // Most fields take FrmMain.pszNumberF0; akes and akkc take FrmMain.pszNumberF000
            // instead, so changing one FrmMain setting does not affect the other group.
            akdw.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akdx.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akdy.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akdr.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akds.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            aker.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akes.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            akfq.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akfv.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akfw.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akkl.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akkc.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            // Group summaries 0, 2 and 3 get a format string built from bv.axad pieces placed
            // around FrmMain.pszNumberF0; summary 1 is not set here and keeps its own format.
            // Index 3 requires akdt to have at least four group summaries, or the indexer throws
            // ArgumentOutOfRangeException.
            akdt.GroupSummary[0].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
            akdt.GroupSummary[2].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
            akdt.GroupSummary[3].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
            // BindingContext returns the same manager for the same data source within this form's
            // context, so SaleId_Changed fires whenever any control bound to ajzt through this
            // context moves to another row.
            this.BindingContext[ajzt].PositionChanged += new System.EventHandler(SaleId_Changed);
            // Hooked for the same reason, on akbo, so ajwp tracks the selected row of that list.
            this.BindingContext[akbo].PositionChanged += new System.EventHandler(InvoiceList_PositionChanged);
            akgn.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akgr.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            akgp.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akhz.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            akib.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        }
		/// <summary>
		/// The handler keeps ajwp equal to the akbo manager's Position, a zero-based row index.
		/// When the list has no rows a currency manager reports -1, so code that reads ajwp must
		/// allow for -1 before using it as an index.
		/// </summary>
		private void InvoiceList_PositionChanged(object sender, System.EventArgs e)
		{
			ajwp = this.BindingContext[akbo].Position;
		}
		/// <summary>
		/// Runs before the focused control sees the key, which lets Escape be acted on whatever
		/// control has focus. keyData carries modifier flags, so only a bare Escape matches:
		/// Shift+Escape is Keys.Escape | Keys.Shift and does not equal Keys.Escape.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Escape is acted on only while ajzg.SelectedIndex is 0; for any other index, or any
			// other key, the method falls straight through to the base call.
			if (keyData == Keys.Escape) {
				if (ajzg.SelectedIndex == 0) {
					// akkv is true only while ajzk.Select runs, so focus handlers fired by that
					// Select can tell this focus move apart from one the user made; it is cleared
					// right after.
					akkv = true;
					ajzk.Select();
					akkv = false;
				}
			}
			// The base call still runs for every key, Escape included, so its return value decides
			// whether the key counts as handled and other Escape behaviour is kept.
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
