/*
 * Loads a purchase-order document into the form's header controls and detail lines, copies a
 * chosen supplier's address, terms and default lines into the current header row, and recomputes
 * the four totals boxes. LoadDocument reads header values at afal's current binding position,
 * moves afam to the document's supplier for FillSupplierDetails, then reloads
 * purchaseData.PurchaseDetail through aevp on FrmMain.ConnectionDb and calls CalculateTotals. The
 * key and mouse handlers set the flags aexo, aexp, aexq and aexr. When neither isAdding nor
 * isEditing is set, the first editing keystroke calls ProductOrderAdd and sets isChanged.
 * CalculateTotals writes the discount and VAT it derives back into the detail rows only while
 * isAdding or isEditing is set.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmPurchaseOrder : MDIForm
	{

		/// <summary>
		/// Resets aexo, aexq and isChanged, then fills the header from the row at afal's current
		/// position rather than by looking up docNo; docNo is used only for the detail query,
		/// FilterPOInventory and the attachment check.
		/// </summary>
		private void LoadDocument(string docNo)
		{
			Cursor.Current = Cursors.WaitCursor;
			aexo = false;
			aexq = false;
			isChanged = false;
			// afcj stays disabled while loading and is re-enabled at the end whether or not a
			// current row existed.
			afcj.Enabled = false;
			int pos = 0;
			pos = BindingContext[afal].Position;
			// A position of -1 means afal has no current row; then only afcj and afki are updated.
			if (pos != -1) {
				aeyq = afal[pos][bv.axad(40268)].ToString();
				// afce and afcf share one try block, so if the first cast fails afcf keeps its
				// previous value too; each other try block likewise leaves its controls unchanged
				// on a null or mistyped column.
				try {
					afce.Value = (System.DateTime)afal[pos][bv.axad(98009)];
					afcf.Value = (System.DateTime)afal[pos][bv.axad(17979)];
				} catch {
				}
				try {
					afay.Text = afal[pos][bv.axad(20221)].ToString().Trim();
					afcn.Checked = (bool)afal[pos][bv.axad(64495)];
				} catch {
				}
				try {
					afhw.Value = (System.DateTime)afal[pos][bv.axad(16655)];
				} catch {
				}
				try {
					afka.Value = (System.DateTime)afal[pos][bv.axad(57267)];
				} catch {
				}
				try {
					afkd.Value = (System.DateTime)afal[pos][bv.axad(57256)];
				} catch {
				}
				try {
					// If the cast fails, aeyo counts as 0. A zero is replaced by 1 below.
					aeyo = (double)afal[pos][bv.axad(16723)];
				} catch {
					aeyo = 0;
				}
				if (aeyo == 0) {
					aeyo = 1;
				}
				// Unlike aeyo, a failed read leaves aeyp at 0 and it is not replaced.
				try {
					aeyp = (double)afal[pos][bv.axad(17250)];
				} catch {
					aeyp = 0;
				}
				// Find returns -1 when the document's supplier is not in the list, and then no
				// address is shown.
				int supplierPos = afam.Find(afgr.EditValue);
				if (supplierPos != -1) {
					// FillSupplierDetails reads the supplier at afam's binding position, so the
					// position must be moved before the call.
					BindingContext[afam].Position = supplierPos;
					FillSupplierDetails();
				} else {
					afcq.Items.Clear();
				}
				try {
					// DataTable.Load adds the reader's rows to those already present, so the
					// previous document's lines are cleared first.
					purchaseData.PurchaseDetail.Clear();
				} catch {
				}
				aevp.Parameters[bv.axad(40268)].Value = docNo;
				// The connection is opened only if closed, but it is closed below in every case.
				if (FrmMain.ConnectionDb.State == ConnectionState.Closed) {
					FrmMain.ConnectionDb.Open();
				}
				// If the query fails the detail table stays empty, which leads to the ClearTotals
				// branch below.
				try {
					purchaseData.PurchaseDetail.Load(aevp.ExecuteReader());
				} catch {
				}
				FrmMain.ConnectionDb.Close();
				// AcceptChanges runs after CalculateTotals, so any discount and VAT values it
				// writes into the rows are not left as pending row changes.
				if (aewx.Count > 0) {
					CalculateTotals();
					aewx.Table.AcceptChanges();
					FilterPOInventory(docNo);
				} else {
					ClearTotals();
					// With no lines, totals are zeroed and one blank line is added so the grid has
					// a row to edit.
					BindingContext[aewx].AddNew();
				}
			}
			afcj.Enabled = true;
			// afki is shown only when aexd.CheckAttached returns true for docNo.
			afki.Visible = aexd.CheckAttached(docNo, bv.axad(96524));
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Writes zero, in the same format string CalculateTotals uses, into afen, afep, afeo and
		/// afem, and empties the supplier lines in afcq.
		/// </summary>
		private void ClearTotals()
		{
			int zero = 0;
			afen.Text = zero.ToString(bv.axad(18363));
			afep.Text = zero.ToString(bv.axad(18363));
			afeo.Text = zero.ToString(bv.axad(18363));
			afem.Text = zero.ToString(bv.axad(18363));
			afcq.Items.Clear();
		}

		/// <summary>
		/// Rebuilds afcq from up to five fields of the supplier row at afam's position, the fifth
		/// line joining two fields with a separator. For a new document, or while the supplier
		/// editor has focus in isEditing mode, it also copies supplier terms into the header row
		/// and recomputes totals. It returns early when afal is empty, or when isAdding is set and
		/// aexj is not.
		/// </summary>
		private void FillSupplierDetails()
		{
			// & binds tighter than |, so this reads (!aexj & isAdding) | afal.Count == 0.
			if (!aexj & isAdding | afal.Count == 0)
				return;
			// isChanged is restored at the end, so filling supplier details never changes it.
			bool previous = isChanged;
			isChanged = false;
			int pos = BindingContext[afam].Position;
			afcq.Items.Clear();
			if (pos != -1 & afal.Count > 0) {
				// Each field has its own try block, so a missing column drops only that line;
				// values that are empty or whitespace after Trim are not added.
				try {
					if (!string.IsNullOrEmpty(afam[pos][bv.axad(64258)].ToString().Trim())) {
						afcq.Items.Add(afam[pos][bv.axad(64258)].ToString().Trim().TrimEnd(new char[0]));
					}
				} catch {
				}
				try {
					if (!string.IsNullOrEmpty(afam[pos][bv.axad(64318)].ToString().Trim())) {
						afcq.Items.Add(afam[pos][bv.axad(64318)].ToString().Trim().TrimEnd(new char[0]));
					}
				} catch {
				}
				try {
					if (!string.IsNullOrEmpty(afam[pos][bv.axad(64308)].ToString().Trim())) {
						afcq.Items.Add(afam[pos][bv.axad(64308)].ToString().Trim().TrimEnd(new char[0]));
					}
				} catch {
				}
				try {
					if (!string.IsNullOrEmpty(afam[pos][bv.axad(64290)].ToString().Trim())) {
						afcq.Items.Add(afam[pos][bv.axad(64290)].ToString().Trim().TrimEnd(new char[0]));
					}
				} catch {
				}
				try {
					if (!string.IsNullOrEmpty(afam[pos][bv.axad(64292)].ToString().Trim())) {
						// The line is added only when the first field is non-empty; if reading the
						// second field throws, the whole line is dropped.
						afcq.Items.Add(afam[pos][bv.axad(64292)].ToString().Trim().TrimEnd(new char[0]) + bv.axad(64479) + afam[pos][bv.axad(64464)].ToString().Trim().TrimEnd(new char[0]));
					}
				} catch {
				}
				// aeyr takes the supplier key in every mode, not only when the header is
				// overwritten.
				aeyr = afam[pos][bv.axad(18157)].ToString();
				// For a new document afcf is set to FrmMain.pdDate plus FrmMain.piExpiryDays days,
				// for example 30 days after that date when piExpiryDays is 30.
				if (isAdding) {
					afcf.Value = FrmMain.pdDate.AddDays((double)FrmMain.piExpiryDays);
				}
				// The header row is overwritten only for a new document, or while the supplier
				// editor has focus in isEditing mode.
				if (isAdding | (isEditing && afgr.EditorContainsFocus)) {
					// aewy is a shared field; here it points at the header row, while
					// LoadSupplierDefaults later points it at detail rows.
					aewy = (DataRowView)BindingContext[afal].Current;
					aewy[bv.axad(18157)] = afam[pos][bv.axad(18157)];
					aewy[bv.axad(20148)] = afam[pos][bv.axad(20148)];
					aewy[bv.axad(20099)] = afam[pos][bv.axad(20099)];
					aewy[bv.axad(16512)] = afam[pos][bv.axad(16512)];
					aewy[bv.axad(20122)] = afam[pos][bv.axad(20122)];
					aewy[bv.axad(20221)] = afam[pos][bv.axad(20221)];
					aewy[bv.axad(64495)] = afam[pos][bv.axad(64495)];
					// This column takes its value from a differently named supplier column; the
					// other lines copy column to same-named column.
					aewy[bv.axad(97968)] = afam[pos][bv.axad(19628)];
					aewy[bv.axad(16761)] = afam[pos][bv.axad(16761)];
					aewy[bv.axad(4342)] = afam[pos][bv.axad(4342)];

					int nonVatPos = 0;
					string code = "";
					try {
						code = afam[pos][bv.axad(16761)].ToString().Trim();
					} catch {
					}
					// Without a currency code the rate aeyo becomes 1, afcl selects its first item
					// and the header rate column is set to 1; otherwise ApplyCurrency handles the
					// code.
					if (string.IsNullOrEmpty(code)) {
						aeyo = 1;
						afcl.SelectedIndex = 0;
						aewy[bv.axad(16723)] = 1;
					} else {
						ApplyCurrency(code);
					}
					// When afaq has no row for the supplier's value, the header rate column and
					// aeyp keep their current values.
					nonVatPos = afaq.Find(afam[pos][bv.axad(64448)].ToString());
					if (nonVatPos != -1) {
						aewy[bv.axad(17250)] = afaq[nonVatPos][bv.axad(17250)];
						aeyp = double.Parse(afaq[nonVatPos][bv.axad(17250)].ToString());
					}
					afay.Text = afam[pos][bv.axad(20221)].ToString().Trim();
					afcn.Checked = (bool)afam[pos][bv.axad(64495)];
					checkBox1.Checked = (bool)afam[pos][bv.axad(16780)];
					// Totals are recomputed after afcn and checkBox1 are set, because
					// CalculateTotals branches on both.
					CalculateTotals();
				}
			}
			isChanged = previous;
		}

		/// <summary>
		/// Empties the detail lines, copies header fields from the rows aevv returns for afam's
		/// current supplier on FrmMain.ConnectionStd, then loads lines through aevp using the
		/// document key from that result. Each line's amount is recomputed as quantity times price.
		/// </summary>
		private void LoadSupplierDefaults()
		{
			isChanged = false;
			string docKey = "";
			double qty = 0;
			double price = 0;
			// Rows are removed from last to first so earlier indices do not shift during RemoveAt.
			for (int i = aewx.Count - 1; i >= 0; i--) {
				BindingContext[aewx].RemoveAt(i);
			}
			this.aewy = (System.Data.DataRowView)this.BindingContext[this.afal].Current;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
				FrmMain.ConnectionStd.Open();
			}
			aevv.Parameters[bv.axad(18157)].Value = afam[BindingContext[afam].Position][bv.axad(18157)];
			aews = aevv.ExecuteReader();
			// Every returned row overwrites the same header fields, so with several rows the last
			// one's values and docKey win. A failing column stops the remaining copies for that
			// row, and EndEdit is skipped.
			while (aews.Read()) {
				try {
					aewy[bv.axad(20148)] = aews[bv.axad(20148)];
					aewy[bv.axad(20099)] = aews[bv.axad(20099)];
					aewy[bv.axad(16512)] = aews[bv.axad(16512)];
					aewy[bv.axad(20122)] = aews[bv.axad(20122)];
					aewy[bv.axad(20221)] = aews[bv.axad(20221)];
					aewy[bv.axad(64495)] = aews[bv.axad(64495)];
					aewy[bv.axad(97968)] = aews[bv.axad(97968)];
					aewy[bv.axad(20400)] = aews[bv.axad(20400)];
					aewy[bv.axad(16780)] = aews[bv.axad(16780)];
					aewy[bv.axad(18393)] = aews[bv.axad(18393)];
					aewy[bv.axad(98000)] = aews[bv.axad(98000)];
					aewy[bv.axad(17250)] = aews[bv.axad(17250)];
					aewy[bv.axad(16814)] = aews[bv.axad(16814)];
					aewy[bv.axad(19586)] = aews[bv.axad(19586)];
					aewy[bv.axad(20449)] = aews[bv.axad(20449)];
					aewy[bv.axad(20466)] = aews[bv.axad(20466)];
					aewy[bv.axad(20431)] = aews[bv.axad(20431)];
					aewy[bv.axad(20351)] = aews[bv.axad(20351)];
					aewy[bv.axad(20372)] = aews[bv.axad(20372)];
					aewy[bv.axad(20225)] = aews[bv.axad(20225)];
					aewy[bv.axad(20443)] = aews[bv.axad(20443)];
					aewy[bv.axad(97922)] = aews[bv.axad(97922)];
					aewy[bv.axad(57232)] = aews[bv.axad(57232)];
					aewy[bv.axad(19620)] = aews[bv.axad(19620)];
					aewy[bv.axad(20277)] = aews[bv.axad(20277)];
					aewy[bv.axad(18157)] = aews[bv.axad(18157)];
					aewy[bv.axad(16761)] = aews[bv.axad(16761)];
					aewy[bv.axad(16723)] = aews[bv.axad(16723)];
					afay.Text = aews[bv.axad(20221)].ToString().Trim();
					docKey = aews[bv.axad(40268)].ToString().Trim();
					aewy.EndEdit();
				} catch {
				}
			}
			aews.Close();
			try {
				if (aewx.Count > 0) {
					purchaseData.PurchaseDetail.Clear();
				}
			} catch {
			}
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed) {
				FrmMain.ConnectionDb.Open();
			}
			// If aevv returned no rows, docKey is still empty and aevp runs with an empty key.
			aevp.Parameters[bv.axad(40268)].Value = docKey;
			DbDataReader reader = aevp.ExecuteReader();
			while (reader.Read()) {
				try {
					// AddNew makes a new detail line current, and aewy now refers to that line
					// instead of the header.
					BindingContext[aewx].AddNew();
					aewy = (DataRowView)BindingContext[aewx].Current;
					try {
						qty = (double)reader[bv.axad(18322)];
					} catch {
						qty = 0;
					}
					try {
						price = (double)reader[bv.axad(18361)];
					} catch {
						price = 0;
					}
					// A failed cast counts as 0, and a zero quantity or price gives an amount of
					// 0; for example, quantity 3 at price 12.5 gives 37.5.
					if (qty != 0 & price != 0) {
						aewy[bv.axad(18336)] = qty * price;
					} else {
						aewy[bv.axad(18336)] = 0;
					}
					aewy[bv.axad(4542)] = reader[bv.axad(4542)];
					// These two columns take fixed values from bv.axad rather than from the
					// reader.
					aewy[bv.axad(53507)] = bv.axad(96524);
					aewy[bv.axad(93552)] = bv.axad(4579);
					aewy[bv.axad(4525)] = reader[bv.axad(4525)];
					aewy[bv.axad(16602)] = qty;
					aewy[bv.axad(16636)] = reader[bv.axad(16636)];
					aewy[bv.axad(18361)] = price;
					aewy[bv.axad(18279)] = reader[bv.axad(18279)];
					aewy[bv.axad(18387)] = reader[bv.axad(18387)];
					aewy[bv.axad(53722)] = reader[bv.axad(53722)];
					aewy[bv.axad(53514)] = reader[bv.axad(53514)];
					// The line's order number comes from txtOrderNo and its date from afce, not
					// from docKey.
					aewy[bv.axad(40268)] = txtOrderNo.Text;
					aewy[bv.axad(18322)] = qty;
					aewy[bv.axad(16512)] = reader[bv.axad(16512)];
					aewy[bv.axad(16555)] = reader[bv.axad(16555)];
					aewy[bv.axad(17250)] = reader[bv.axad(17250)];
					aewy[bv.axad(17172)] = reader[bv.axad(17172)];
					aewy[bv.axad(33108)] = reader[bv.axad(33108)];
					aewy[bv.axad(19815)] = reader[bv.axad(19815)];
					aewy[bv.axad(18393)] = reader[bv.axad(18393)];
					aewy[bv.axad(98009)] = afce.Value.Date;
					aewy.EndEdit();
				} catch {
				}
			}
			reader.Close();
			// Both connections are closed whether or not they were open before this method ran.
			FrmMain.ConnectionDb.Close();
			FrmMain.ConnectionStd.Close();
			CalculateTotals();
			// isChanged is set after defaults are copied, whereas LoadDocument clears it.
			isChanged = true;
		}

		private void DocNo_Changed(object sender, System.EventArgs e)
		{
			// Reloads only while aexm is set; otherwise a change of order number is ignored.
			if (this.aexm) {
				this.LoadDocument(this.txtOrderNo.Text);
			}
		}

		private void Amount_Leave(object sender, System.EventArgs e)
		{
			// Only while adding or editing; the text must parse as a decimal and is rewritten with
			// the totals format string.
			if (this.isAdding | this.isEditing) {
				System.Windows.Forms.TextBox box = (System.Windows.Forms.TextBox)sender;
				decimal value = decimal.Parse(box.Text);
				box.Text = value.ToString(bv.axad(18363));
			}
		}

		private void Rate_Validated(object sender, System.EventArgs e)
		{
			// aexr is set by Rate_KeyPress on any key other than Enter and cleared here, so aeyo
			// is read from the box only after typing.
			if ((this.isAdding | this.isEditing) & this.aexr) {
				this.aexr = false;
				System.Windows.Forms.TextBox box = (System.Windows.Forms.TextBox)sender;
				this.aeyo = double.Parse(box.Text);
			}
		}

		private void Rate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// When neither isAdding nor isEditing is set, any key other than Enter (13) or Escape
			// (27) calls ProductOrderAdd and marks the form changed.
			if (!this.isAdding & !this.isEditing) {
				if (!(e.KeyChar == 13 | e.KeyChar == 27)) {
					this.ProductOrderAdd();
					this.isChanged = true;
				}
			}
			if (e.KeyChar != 13) {
				this.aexr = true;
			}
		}

		private void Field_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// aexu is set on every key, in any mode.
			this.aexu = true;
			if (!this.isAdding & !this.isEditing) {
				if (!(e.KeyChar == 13 | e.KeyChar == 27)) {
					this.ProductOrderAdd();
					this.isChanged = true;
				}
			}
		}

		private void Text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!this.isAdding & !this.isEditing) {
				if (!(e.KeyChar == 13 | e.KeyChar == 27)) {
					this.ProductOrderAdd();
					this.isChanged = true;
				}
			}
		}

		private void Field_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete is treated as an edit keystroke when neither isAdding nor isEditing is set;
			// Down and Return move focus forward, Up moves it back.
			if (!this.isAdding & !this.isEditing & e.KeyCode == Keys.Delete) {
				this.ProductOrderAdd();
				this.isChanged = true;
				return;
			}
			if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return) {
				this.ProcessTabKey(true);
				return;
			}
			if (e.KeyCode == Keys.Up) {
				this.ProcessTabKey(false);
			}
		}

		private void Field_DeleteKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!this.isAdding & !this.isEditing & e.KeyCode == Keys.Delete) {
				this.ProductOrderAdd();
				this.isChanged = true;
			}
		}

		private void Combo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!this.isAdding & !this.isEditing) {
				if (!(e.KeyChar == 13 | e.KeyChar == 27)) {
					this.ProductOrderAdd();
					this.isChanged = true;
				}
			}
		}

		private void Grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.aexo = true;
		}

		private void Grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.Enter:
					// On Enter the key string from bv.axad(64415) is sent to the focused control;
					// aexo is set for any key.
					SendKeys.Send(bv.axad(64415));
					break;
			}
			this.aexo = true;
		}

		private void SecondGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.Enter:
					SendKeys.Send(bv.axad(64415));
					break;
			}
			this.aexp = true;
		}

		private void SecondGrid_Changed(object sender, System.EventArgs e)
		{
			// Acts only after a key or mouse event on the second grid has set aexp; earlier
			// changes do nothing.
			if (!this.isAdding & !this.isEditing & this.aexp) {
				this.ProductOrderAdd();
				this.isChanged = true;
			}
		}

		private void SecondGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.aexp = true;
		}

		private void List_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.Enter:
					this.ProcessTabKey(true);
					break;
				default:
					// Up and Down start editing when neither isAdding nor isEditing is set, Enter
					// moves focus forward, and every key sets aexo.
					if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up) {
						if (!this.isAdding & !this.isEditing) {
							this.ProductOrderAdd();
							this.isChanged = true;
						}
					}
					break;
			}
			this.aexo = true;
		}

		private void Supplier_EditValueChanged(object sender, System.EventArgs e)
		{
			// Both steps run only while afgr has focus, so value changes made when focus is
			// elsewhere apply no supplier; ProductOrderAdd runs before SelectSupplier.
			if (this.afgr.EditorContainsFocus) {
				if (!this.isAdding & !this.isEditing) {
					this.ProductOrderAdd();
				}
			}
			if (this.afgr.EditorContainsFocus) {
				this.SelectSupplier(this.afgr.EditValue);
			}
		}

		private void Supplier_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.ProcessTabKey(true);
		}

		private void SelectSupplier(object supplierCode)
		{
			// LoadSupplierDefaults runs only when FrmMain.pbIsEmpty is false; FillSupplierDetails
			// then reads afam at the position set here.
			if (this.afal.Count > 0) {
				BindingContext[afam].Position = afam.Find(supplierCode);
				this.aexo = false;
				if (!FrmMain.pbIsEmpty) {
					this.LoadSupplierDefaults();
				}
				FillSupplierDetails();
			}
		}

		private void CheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)sender;
			if (e.KeyChar == 13) {
				this.ProcessTabKey(true);
			}
			// aexq is set on any key, so the next CheckedChanged counts as a user change;
			// LoadDocument clears it.
			this.aexq = true;
		}

		private void CheckBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.aexq = true;
		}

		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// When aexq is false, as after LoadDocument, a check change neither starts editing nor
			// recomputes totals.
			if (!this.isAdding & !this.isEditing & this.aexq) {
				this.ProductOrderAdd();
			}
			if (this.aexq) {
				this.isChanged = true;
				this.CalculateTotals();
			}
		}

		private void CheckBox_Enter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)sender;
			chk.BackColor = Color.AntiqueWhite;
		}

		private void CheckBox_Leave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)sender;
			// The colour is restored to originalCheckBackColor, undoing the focus highlight set on enter.
			chk.BackColor = originalCheckBackColor;
		}

		private string GetItemCost(string itemCode)
		{
			// The row filter is cleared before Find and stays cleared afterwards; when the item is
			// not found, both aeyt and the returned cost are empty strings.
			this.afak.RowFilter = "";
			int pos = afak.Find(itemCode);
			string cost = "";
			aeyt = "";
			if (pos != -1) {
				aeyt = afak[pos][bv.axad(4542)].ToString().Trim();
				cost = afak[pos][bv.axad(4525)].ToString().Trim();
			}
			return cost;
		}

		private void LoadUnits()
		{
			string first = "";
			string second = "";
			int pos = BindingContext[aewx].Position;
			afak.RowFilter = "";
			// The item comes from the detail line at aewx's current position; if afak has no such
			// item, empty strings are passed to FrmMain.SetComboBoxDataUN.
			int itemPos = afak.Find(aewx[pos][bv.axad(4542)].ToString().Trim());
			if (itemPos != -1) {
				first = afak[itemPos][bv.axad(18387)].ToString().Trim();
				second = afak[itemPos][bv.axad(58779)].ToString().Trim();
			}
			aezk.Clear();
			FrmMain.SetComboBoxDataUN(first, aezk);
			FrmMain.SetComboBoxDataUN(second, aezk);
		}

		/// <summary>
		/// Sums line amounts into aeyi, discounts into aeyj and VAT into aeyl, then adds header
		/// charges and extra VAT. When afcn is checked VAT is taken first and the discount rate
		/// applies to the gross; otherwise the discount comes first and VAT applies to the rest.
		/// checkBox1 checked adds VAT on top of amounts; unchecked extracts it from amounts that
		/// already include it.
		/// </summary>
		private void CalculateTotals()
		{
			double charges = 0;
			double extraVat = 0;
			this.aeyi = 0;
			this.aeyj = 0;
			this.aeyl = 0;
			double amount = 0;
			double gross = 0;
			double discountRate = 0;
			double discount = 0;
			double vat = 0;
			double vatRate = 0;
			for (int i = 0; i < this.aewx.Count; i++) {
				amount = 0;
				discountRate = 0;
				discount = 0;
				vat = 0;
				vatRate = 0;
				try {
					amount = (double)this.aewx[i][bv.axad(18336)];
				} catch {
				}
				try {
					discountRate = (double)this.aewx[i][bv.axad(16512)];
				} catch {
				}
				try {
					vatRate = (double)this.aewx[i][bv.axad(17250)];
				} catch {
				}
				// Lines with a zero amount are skipped, so their stored discount is not counted.
				if (amount != 0) {
					this.aeyi += amount;
					if (this.afcn.Checked) {
						if (vatRate != 0) {
							if (this.checkBox1.Checked) {
								// With FrmMain.piDecimal of 2, an amount of 200 at 15% gives VAT
								// 30 when added on top, or 200 - 173.91 = 26.09 when extracted.
								vat = RoundAmount(amount * vatRate / 100);
							} else {
								vat = amount - RoundAmount(amount / (1 + vatRate / 100));
							}
						}
						this.aeyl += vat;
						if (this.checkBox1.Checked) {
							// The discount rate applies to this gross; for example 200 plus VAT 30
							// at a 10% rate gives a discount of 23.
							gross = amount + vat;
						} else {
							gross = amount;
						}
						if (discountRate != 0) {
							discount = RoundAmount(gross * discountRate / 100);
						} else {
							// Without a discount rate, the line's stored discount is used as it
							// stands.
							try {
								discount = (double)this.aewx[i][bv.axad(16555)];
							} catch {
							}
						}
						this.aeyj += discount;
						// Line values are written back only in isAdding or isEditing mode. The discount is
						// overwritten only when it was derived from a rate.
						if (this.isAdding || this.isEditing) {
							if (discountRate != 0) {
								this.aewx[i][bv.axad(16555)] = discount;
							}
							this.aewx[i][bv.axad(17172)] = vat;
							this.aewx[i].EndEdit();
						}
					} else {
						if (discountRate != 0) {
							// For example 200 at a 10% rate gives a discount of 20, and VAT at 15%
							// on the remaining 180 is 27 on top, or 180 - 156.52 = 23.48
							// extracted.
							discount = RoundAmount(amount * discountRate / 100);
						} else {
							try {
								discount = (double)this.aewx[i][bv.axad(16555)];
							} catch {
							}
						}
						this.aeyj += discount;
						if (vatRate != 0) {
							if (this.checkBox1.Checked) {
								vat = RoundAmount((amount - discount) * vatRate / 100);
							} else {
								gross = amount - discount;
								vat = RoundAmount(gross - gross / (1 + vatRate / 100));
							}
						}
						this.aeyl += vat;
						if (this.isAdding || this.isEditing) {
							if (discountRate != 0) {
								this.aewx[i][bv.axad(16555)] = discount;
							}
							this.aewx[i][bv.axad(17172)] = vat;
							this.aewx[i].EndEdit();
						}
					}
				}
			}
			try {
				charges = (double)this.afal[this.BindingContext[this.afal].Position][bv.axad(20351)];
			} catch {
			}
			try {
				extraVat = (double)this.afal[this.BindingContext[this.afal].Position][bv.axad(97922)];
			} catch {
			}
			// When afar is checked, the summed line VAT is replaced by one figure from the header
			// rate on aeyi less aeyj; values already written into lines are kept.
			if (this.afar.Checked) {
				vatRate = 0;
				try {
					vatRate = (double)this.afal[this.BindingContext[this.afal].Position][bv.axad(17250)];
				} catch {
				}
				if (this.checkBox1.Checked) {
					this.aeyl = RoundAmount((this.aeyi - this.aeyj) * vatRate / 100);
				} else {
					gross = this.aeyi - this.aeyj;
					this.aeyl = RoundAmount(gross - gross / (1 + vatRate / 100));
				}
			}
			this.aeyl += extraVat;
			this.afen.Text = this.aeyl.ToString(bv.axad(18363));
			this.afeo.Text = charges.ToString(bv.axad(18363));
			// With VAT on top the total adds aeyl, which already holds extraVat. Without it, only
			// extraVat is added, because line VAT is inside the amounts. For example 200 - 20 + 27
			// + 5 charges = 212, against 200 - 20 + 5 = 185.
			if (this.checkBox1.Checked) {
				this.aeyi = RoundAmount(this.aeyi - this.aeyj + this.aeyl + charges);
			} else {
				this.aeyi = RoundAmount(this.aeyi - this.aeyj + charges + extraVat);
			}
			this.afep.Text = this.aeyj.ToString(bv.axad(18363));
			this.afem.Text = this.aeyi.ToString(bv.axad(18363));
			// Both grids are refreshed so discount and VAT values written into the rows are shown.
			this.gridDetail.RefreshDataSource();
			this.gridDetail2.RefreshDataSource();
		}

		/// <summary>
		/// Rounds through decimal to FrmMain.piDecimal places using FrmMain.pMRound. A NaN or a
		/// value outside decimal's range makes Convert.ToDecimal throw OverflowException.
		/// </summary>
		private static double RoundAmount(double value)
		{
			return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), FrmMain.piDecimal, FrmMain.pMRound));
		}
	}
}
