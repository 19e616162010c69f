using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
	// Methods that the designer (kfb), the load and the save of FrmSalesDemoRT call.
	public partial class FrmSalesDemoRT
	{
		/// <summary>
		/// Points the names that the constructor (FrmSalesDemoRT.cs) and .Detail use at the objects that
		/// kfb creates, right after kfb; gridColumn17, 21, 22, 23, 30 and 37 stay columns of their own.
		/// </summary>
		private void JoinDesignerNames()
		{
			this.helpProvider1 = this.jzn;
			this.dataView2 = this.jzx;
			this.dataView6 = this.kad;
			// The header (dataView2), the lines (dvList) and the serials (dataView6) that the constructor tracks.
			this.dvList = this.jwx;
			this.gridColumn3 = this.kbs;
			this.gridColumn6 = this.kbw;
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
			// .Detail's names for the lines view (jwx) and the unit column (kcx) that its cell drawing
			// (OnRowCellDraw, LineView_CustomDrawCell) colours. The lines (RequisitionDetail) have no rtype column, so the drawing
			// finds no type and colours nothing.
			this.dvpurchasedetailsinv = this.jwx;
			this.tcCHUnit = this.kcx;
			// The stock check box, whose state the save's detail step (kin, .Detail's SaveDataSalesDetail)
			// writes with each line; kio (.Detail's stock step) runs only while it is checked. The lines view
			// is jwx.
			this.chkStock = this.kah;
			this.dvsalesdetdelete = this.jwx;
			// .Detail's names for the detail grid and its view, the data set and its view of
			// RequisitionDetail1, the report list and its GeneralPurpose, the date and the memo box.
			this.grdDetails = this.kcq;
			this.grdView1 = this.kcr;
			this.dsRequisition = this.kaa;
			this.dvRequisitionDetail = this.kbh;
			this.cboReport = this.kas;
			this.arReportList = this.jyq;
			this.FrmFormat = this.jxb;
			this.dtpDate = this.kab;
			this.txtDescription = this.kau;
			// The commands juo to jwr are odbcCommand1 to 56, in order.
			this.juo = this.odbcCommand1;
			this.jup = this.odbcCommand2;
			this.juq = this.odbcCommand3;
			this.jur = this.odbcCommand4;
			this.jus = this.odbcCommand5;
			this.jut = this.odbcCommand6;
			this.juu = this.odbcCommand7;
			this.juv = this.odbcCommand8;
			this.juw = this.odbcCommand9;
			this.jux = this.odbcCommand10;
			this.juy = this.odbcCommand11;
			this.juz = this.odbcCommand12;
			this.jva = this.odbcCommand13;
			this.jvb = this.odbcCommand14;
			this.jvc = this.odbcCommand15;
			this.jvd = this.odbcCommand16;
			this.jve = this.odbcCommand17;
			this.jvg = this.odbcCommand19;
			this.jvh = this.odbcCommand20;
			this.jvi = this.odbcCommand21;
			this.jvj = this.odbcCommand22;
			this.jvk = this.odbcCommand23;
			this.jvl = this.odbcCommand24;
			this.jvm = this.odbcCommand25;
			this.jvn = this.odbcCommand26;
			this.jvo = this.odbcCommand27;
			this.jvp = this.odbcCommand28;
			this.jvq = this.odbcCommand29;
			this.jvr = this.odbcCommand30;
			this.jvs = this.odbcCommand31;
			this.jvt = this.odbcCommand32;
			this.jvu = this.odbcCommand33;
			this.jvv = this.odbcCommand34;
			this.jvw = this.odbcCommand35;
			this.jvx = this.odbcCommand36;
			this.jvy = this.odbcCommand37;
			this.jvz = this.odbcCommand38;
			this.jwa = this.odbcCommand39;
			this.jwb = this.odbcCommand40;
			this.jwc = this.odbcCommand41;
			this.jwd = this.odbcCommand42;
			this.jwe = this.odbcCommand43;
			this.jwf = this.odbcCommand44;
			this.jwg = this.odbcCommand45;
			this.jwh = this.odbcCommand46;
			this.jwi = this.odbcCommand47;
			this.jwj = this.odbcCommand48;
			this.jwk = this.odbcCommand49;
			this.jwl = this.odbcCommand50;
			this.jwm = this.odbcCommand51;
			this.jwn = this.odbcCommand52;
			this.jwo = this.odbcCommand53;
			this.jwp = this.odbcCommand54;
			this.jwq = this.odbcCommand55;
			this.jwr = this.odbcCommand56;
		}

		/// <summary>Save step after SaveSerials (DataSave): the detail lines are written by .Detail's
		/// SaveDataSalesDetail, which runs its statements while bActive (here the save's flag jxk).
		/// Its commands (cmdSalesDet_Delete, _Insert, _Update) are never created or set up, and no
		/// command has their parameters (@id, @product_id, ...), so a document with lines stops at the
		/// first of them. (kfm writes the same lines by row state with jur, juq and jus.)</summary>
		private void kin()
		{
			this.bActive = this.jxk;
			this.SaveDataSalesDetail();
		}

		/// <summary>Posting step run when kah is checked (DataSave): the stock of the lines is adjusted
		/// by .Detail's SaveDataStock_Sales. Its commands (cmdRUnit, cmdsalestock, cmdStock_SalesInsert) are,
		/// like kin's, never set up, so it stops at cmdRUnit when the document has lines.</summary>
		private void kio()
		{
			this.bActive = this.jxk;
			this.SaveDataStock_Sales();
		}

		/// <summary>
		/// SizeChanged: the controls follow their docking; the document number is left unselected.
		/// (GeneralPurpose.ControlsSizeGet is not called: ControlsSizeSaveTab writes tab-separated
		/// Tags that ControlsSizeSetTab cannot parse, so it throws on this tabbed form.)
		/// </summary>
		private void FrmSalesDemoRT_SizeChanged(object sender, EventArgs e)
		{
			this.jzr.Select(0, 0);
		}

		/// <summary>ResizeEnd: the tab control shows again after a resize.</summary>
		private void FrmSalesDemoRT_ResizeEnd(object sender, EventArgs e)
		{
			this.jzo.Visible = true;
		}

		/// <summary>Shown: lays the form out once and puts the focus in the document number.</summary>
		private void FrmSalesDemoRT_Shown(object sender, EventArgs e)
		{
			this.FrmSalesDemoRT_SizeChanged(sender, e);
			this.jzo.Visible = true;
			this.jzr.Select();
		}

		/// <summary>
		/// Move: .Detail's FormResizeEnd: after 200 ms a thread leaves kex set to whether the form is
		/// maximized (which the activation, FrmSalesDemoRT_Activated, reads) and shows the tab control again.
		/// </summary>
		private void FrmSalesDemoRT_Move(object sender, EventArgs e)
		{
			this.FormResizeEnd(sender, e);
		}

		/// <summary>
		/// RecurringSave: while the document has lines, its number and memo are offered to the recurring
		/// list under this screen's journal.
		/// </summary>
		private void kiv()
		{
			if (this.jwx.Count > 0)
			{
				using (FrmRecurring frmRecurring = new FrmRecurring())
				{
					frmRecurring.LoadData(RecurringJournal);
					frmRecurring.AddRecord(this.jzr.Text, this.kau.Text, RecurringJournal);
					frmRecurring.bSave = true;
					frmRecurring.ShowDialog(this);
				}
			}
		}

		/// <summary>The recurring journal of this screen (NewInvSub and GetNewReference in .Detail).</summary>
		private const string RecurringJournal = "p.no LIKE '@%'";

		/// <summary>
		/// RecurringUse: the user picks a saved document of this screen's journal; its lines are read as
		/// the screen reads a document's lines (eGetRequitonRecords) and become new lines of the document
		/// being added (its number, rows marked added so the save writes them).
		/// </summary>
		private void kiw()
		{
			this.kab.Focus();
			string szDocs = "";
			using (FrmRecurring frmRecurring = new FrmRecurring())
			{
				frmRecurring.LoadData(RecurringJournal);
				frmRecurring.ShowDialog(this);
				szDocs = frmRecurring.szReference;
			}
			if (string.IsNullOrEmpty(szDocs))
			{
				return;
			}
			string szNo = this.jzr.Text.Trim();
			this.eGetRequitonRecords(szDocs.Trim());
			// The rows are taken first: jwx is sorted by DocNo, so setting it may move them in the view.
			System.Collections.Generic.List<System.Data.DataRow> rows = new System.Collections.Generic.List<System.Data.DataRow>();
			for (int iRow = 0; iRow < this.jwx.Count; iRow++)
			{
				rows.Add(this.jwx[iRow].Row);
			}
			foreach (System.Data.DataRow row in rows)
			{
				if (row.RowState == System.Data.DataRowState.Unchanged)
				{
					row.SetAdded();
				}
				row["DocNo"] = szNo;
			}
			this.Calculate_Amount();
		}

		/// <summary>
		/// ReportEdit: the chosen layout (kas) is opened in the report designer over an empty copy of the
		/// print's data set (kbc, member Requisition, as GetRequisitionPrint binds it). A layout saved
		/// under a new name is reselected.
		/// </summary>
		private void kiz()
		{
			// keu holds the layout the print built last; clearing it makes the print rebuild the edited one.
			this.keu = "";
			Cursor.Current = Cursors.WaitCursor;
			int id = int.Parse(this.kas.SelectedValue.ToString());
			DevExpress.XtraReports.UI.XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
			this.jxb.CreateReport(report, id);
			report.DataSource = this.kbc.Clone();
			report.DataMember = "Requisition";

			ReportDesigner frmDesigner = new ReportDesigner();
			frmDesigner.iID = id;
			frmDesigner.szRepType = this.jyn;
			frmDesigner.xrDesignPanel.OpenReport(report);
			try
			{
				frmDesigner.ShowDialog();
			}
			finally
			{
				if (!string.IsNullOrEmpty(frmDesigner.szNewName))
				{
					this.kja(frmDesigner.szNewName);
				}
				frmDesigner.Dispose();
			}
		}

		/// <summary>
		/// Refills the report list: the combo is pointed at an empty list while jyq is refilled, jyr is
		/// copied again for DeleteReport, and the new name is selected.
		/// </summary>
		private void kja(string szName)
		{
			if (this.jzo.SelectedIndex != 0 || this.kas.SelectedIndex == -1)
			{
				return;
			}
			this.kas.DataSource = this.arEmptyList;
			this.jyq.Clear();
			this.jxb.SetComboBoxRep(this.jyn, this.jyq);
			this.jyr = (System.Collections.ArrayList)this.jyq.Clone();
			this.kas.DataSource = this.jyq;
			this.kas.SelectedIndex = this.kas.FindString(szName);
		}

		/// <summary>
		/// kbg.Click: .Detail's HeaderPositionChanged: the lines are rebuilt from the requisition that the
		/// header list's rtype names. That header list (dvpurchaseheader) is never made and no table here
		/// has rtype, so the step stops at its first statement, before it touches the lines.
		/// </summary>
		private void OnHeaderPositionChanged(object sender, EventArgs e) { this.HeaderPositionChanged(sender, e); }

		/// <summary>kdd (Comment column) button: shows the list popup under the focused cell.</summary>
		private void CommentButton_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			Rectangle cell = FrmMain.GetCellRect(this.kcr, this.kcr.FocusedRowHandle, this.kcr.FocusedColumn);
			this.popup.Show(this.kcq, cell);
		}

		/// <summary>kdd: a key other than Enter, Tab, Up or Down opens the list popup.</summary>
		private void CommentButton_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
			{
				this.CommentButton_ButtonClick(sender, null);
			}
		}

		/// <summary>kdd takes its value from the popup only, so typed characters are swallowed.</summary>
		private void CommentButton_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>Popup list: Enter takes the focused row, F4 closes the popup.</summary>
		private void viewPopup_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.gridPopup_DoubleClick(sender, e);
			}
			else if (e.KeyCode == Keys.F4)
			{
				this.popup.Close();
				this.kcr.Focus();
			}
		}

		/// <summary>Popup list: writes the picked code into the focused cell and returns to the grid.</summary>
		private void gridPopup_DoubleClick(object sender, EventArgs e)
		{
			this.kcr.SetFocusedRowCellValue(this.kcr.FocusedColumn, this.popupGridUM.viewPopup.GetFocusedRowCellValue(this.popupGridUM.colId));
			this.popup.Close();
			this.kcr.Focus();
		}

		/// <summary>Enables or disables the detail grid (off until there is a document).</summary>
		private void kjl(bool enabled)
		{
			this.kcq.Enabled = enabled;
		}

		/// <summary>
		/// kcr.CustomDrawCell: .Detail's OnRowCellDraw: the focused row's unit cell is coloured by the
		/// current line's type. Its names are joined in JoinDesignerNames.
		/// </summary>
		private void LineView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			this.OnRowCellDraw(sender, e);
		}

		/// <summary>kcw, kcy, kda: an edit arms jxh, so their Leave handlers recalculate the line once.</summary>
		private void LineValue_EditValueChanged(object sender, EventArgs e)
		{
			this.jxh = true;
		}

		/// <summary>FrmSalesDemoRT.Detail: reports a failed row and lets the loop go on.</summary>
		private void Inv_Show(string message)
		{
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// FrmSalesDemoRT.Detail: the document total in numbers, the sum of the lines' amount, shown in
		/// txtAmount (the total box that .Detail's load leaves unselected).
		/// </summary>
		private void ShowTotalInNum()
		{
			double dTotal_ = 0;
			for (int iRow = 0; iRow < dvpurchasedetailsinv.Count; iRow++)
			{
				try
				{
					dTotal_ += Convert.ToDouble(dvpurchasedetailsinv[iRow]["amount"]);
				}
				catch
				{
				}
			}
			txtAmount.Text = dTotal_.ToString(FrmMain.pszNumberF);
		}

		/// <summary>
		/// FrmSalesDemoRT.Detail: after a line is edited (value, unit) the lines' amount is worked out again
		/// as CopyRequisitionDetail does (quantity times price, rounded with the global decimals and
		/// mode) and the total is shown again.
		/// </summary>
		private void getExportSum()
		{
			for (int iRow = 0; iRow < dvpurchasedetailsinv.Count; iRow++)
			{
				double dQty_ = 0;
				double dPrice_ = 0;
				try
				{
					dQty_ = Convert.ToDouble(dvpurchasedetailsinv[iRow]["qty_balance"]);
				}
				catch
				{
				}
				try
				{
					dPrice_ = Convert.ToDouble(dvpurchasedetailsinv[iRow]["unit_price"]);
				}
				catch
				{
				}
				dvpurchasedetailsinv[iRow]["amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty_ * dPrice_), FrmMain.piDecimal, FrmMain.pMRound));
				dvpurchasedetailsinv[iRow].EndEdit();
			}
			ShowTotalInNum();
		}

		/// <summary>FrmSalesDemoRT.Detail: the serial unit list; it starts empty when none was loaded.</summary>
		private void getSeri()
		{
			if (this.dtsalesunitdentify == null)
			{
				this.dtsalesunitdentify = new System.Collections.ArrayList();
			}
		}
	}
}
