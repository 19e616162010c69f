/*
 * Event handlers for the fields of a purchase form. Key, mouse and value-change events on the
 * header controls call EditRecord and set aanc, and the flags aand, aanf and aang let a change
 * start editing only after a key or mouse event on that kind of control. Choosing a supplier runs
 * SupplierLookup_EditValueChanged, then SelectSupplier, then ShowSupplier. ShowSupplier fills the
 * address list, copies vendor fields into the current dvPurchase row, sets the exchange rate and
 * tax, calls CalculateTotals, and reloads serials through LoadInventorySerials. ApplyNewNumber and
 * ReserveNumber check the typed number with aamr.CheckExisting, keep it in aaok and save it as the
 * last number used.
 */
using static LorveNia.LorveNiaEnum;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmPurchaseRT : MDIForm
	{
		/// <summary>
		/// Lists the current dvVendorByKey row as address lines in lstVendorAddress. While isAdding is set, or isEditing is set
		/// with focus in aayp, it also copies that row's fields into the current dvPurchase row and
		/// recalculates totals.
		/// </summary>
		private void ShowSupplier()
		{
			// && binds tighter than ||, so this returns when dvPurchase is empty, or when isAdding is set
			// but aamy is not yet.
			if (!this.aamy && this.isAdding || this.dvPurchase.Count == 0)
			{
				return;
			}
			// aanc is saved and cleared while the vendor fields are copied, then restored at the
			// end. A call that passes the first check leaves aanc as it found it.
			bool changed = this.aanc;
			this.aanc = false;
			// A position of -1 means dvVendorByKey has no current row. The address list then stays
			// empty and nothing is copied, but aanc is still restored.
			int position = this.BindingContext[this.dvVendorByKey].Position;
			this.lstVendorAddress.Items.Clear();
			if (position != -1)
			{
				// Each address column is read in its own try, so a failing read skips only that
				// line. Blank values are skipped too, so the list ends with between zero and five
				// lines.
				try
				{
					if (!string.IsNullOrEmpty(this.dvVendorByKey[position][bv.axad(64258)].ToString().Trim()))
					{
						this.lstVendorAddress.Items.Add(this.dvVendorByKey[position][bv.axad(64258)].ToString().Trim().TrimEnd(new char[0]));
						// The first address value also goes into txtVendorDesc, after a localized
						// word and a separator.
						this.txtVendorDesc.Text = FrmMain.GetWord(bv.axad(590476)) + bv.axad(63511) + this.dvVendorByKey[position][bv.axad(64258)].ToString().Trim();
					}
				}
				catch
				{
				}
				try
				{
					if (!string.IsNullOrEmpty(this.dvVendorByKey[position][bv.axad(64318)].ToString().Trim()))
					{
						this.lstVendorAddress.Items.Add(this.dvVendorByKey[position][bv.axad(64318)].ToString().Trim().TrimEnd(new char[0]));
					}
				}
				catch
				{
				}
				try
				{
					if (!string.IsNullOrEmpty(this.dvVendorByKey[position][bv.axad(64308)].ToString().Trim()))
					{
						this.lstVendorAddress.Items.Add(this.dvVendorByKey[position][bv.axad(64308)].ToString().Trim().TrimEnd(new char[0]));
					}
				}
				catch
				{
				}
				try
				{
					if (!string.IsNullOrEmpty(this.dvVendorByKey[position][bv.axad(64290)].ToString().Trim()))
					{
						this.lstVendorAddress.Items.Add(this.dvVendorByKey[position][bv.axad(64290)].ToString().Trim().TrimEnd(new char[0]));
					}
				}
				catch
				{
				}
				try
				{
					if (!string.IsNullOrEmpty(this.dvVendorByKey[position][bv.axad(64292)].ToString().Trim()))
					{
						// The fifth list line joins two vendor columns with a separator string.
						this.lstVendorAddress.Items.Add(this.dvVendorByKey[position][bv.axad(64292)].ToString().Trim().TrimEnd(new char[0]) + bv.axad(64479) + this.dvVendorByKey[position][bv.axad(64464)].ToString().Trim().TrimEnd(new char[0]));
					}
				}
				catch
				{
				}
				if (this.isAdding)
				{
					// On a new record the due date is FrmMain.pdDate plus FrmMain.piExpiryDays.
					// For example, 30 gives a date 30 days after pdDate. An edited record keeps
					// its due date.
					this.dtpDueDate.Value = FrmMain.pdDate.AddDays((double)FrmMain.piExpiryDays);
				}
				if (this.isAdding || (this.isEditing && this.aayp.EditorContainsFocus))
				{
					// The current purchase row is read again here, so the copies go into the row
					// under the binding position at this moment.
					this.currentPurchase = (DataRowView)this.BindingContext[this.dvPurchase].Current;
					this.currentPurchase[bv.axad(18157)] = this.dvVendorByKey[position][bv.axad(18157)];
					this.currentPurchase[bv.axad(20148)] = this.dvVendorByKey[position][bv.axad(20148)];
					this.currentPurchase[bv.axad(20099)] = this.dvVendorByKey[position][bv.axad(20099)];
					this.currentPurchase[bv.axad(16512)] = this.dvVendorByKey[position][bv.axad(16512)];
					this.currentPurchase[bv.axad(20122)] = this.dvVendorByKey[position][bv.axad(20122)];
					this.currentPurchase[bv.axad(20221)] = this.dvVendorByKey[position][bv.axad(20221)];
					this.currentPurchase[bv.axad(64495)] = this.dvVendorByKey[position][bv.axad(64495)];
					// Unlike its neighbours, this copy reads a vendor column under a different key
					// from the purchase column it writes.
					this.currentPurchase[bv.axad(97968)] = this.dvVendorByKey[position][bv.axad(19628)];
					this.currentPurchase[bv.axad(16780)] = this.dvVendorByKey[position][bv.axad(16780)];
					this.currentPurchase[bv.axad(16761)] = this.dvVendorByKey[position][bv.axad(16761)];
					// currencyCode starts as "", so a failed read takes the base-currency branch.
					// That branch sets aaoi to 1.0, selects the first aaso entry and stores 1 in
					// the row.
					string currencyCode = "";
					try
					{
						currencyCode = this.dvVendorByKey[position][bv.axad(16761)].ToString().Trim();
					}
					catch
					{
					}
					if (string.IsNullOrEmpty(currencyCode))
					{
						this.aaoi = 1.0;
						this.aaso.SelectedIndex = 0;
						this.currentPurchase[bv.axad(16723)] = 1;
					}
					else
					{
						this.GetExchangeRate(currencyCode);
					}
					// Find returns -1 when no dvTaxTable row matches the vendor value. The
					// purchase row then keeps whatever it already held in that column.
					int num = this.dvTaxTable.Find(this.dvVendorByKey[position][bv.axad(64448)].ToString());
					if (num != -1)
					{
						this.currentPurchase[bv.axad(17250)] = this.dvTaxTable[num][bv.axad(17250)];
					}
					this.currentPurchase[bv.axad(20372)] = this.dvVendorByKey[position][bv.axad(64258)];
					this.currentPurchase[bv.axad(20449)] = this.dvVendorByKey[position][bv.axad(64318)];
					this.currentPurchase[bv.axad(20466)] = this.dvVendorByKey[position][bv.axad(64308)];
					this.currentPurchase[bv.axad(20431)] = this.dvVendorByKey[position][bv.axad(64290)];
					this.currentPurchase[bv.axad(20443)] = this.dvVendorByKey[position][bv.axad(64292)];
					this.currentPurchase[bv.axad(20277)] = this.dvVendorByKey[position][bv.axad(64464)];
					this.currentPurchase[bv.axad(20225)] = this.dvVendorByKey[position][bv.axad(64452)];
					this.aarb.Text = this.dvVendorByKey[position][bv.axad(20221)].ToString().Trim();
					// These casts need the vendor columns to hold booleans.
					this.aasq.Checked = (bool)this.dvVendorByKey[position][bv.axad(64495)];
					this.checkBox1.Checked = (bool)this.dvVendorByKey[position][bv.axad(16780)];
					// The check boxes are set from the vendor before CalculateTotals runs, because
					// its tax branches read aasq.Checked and checkBox1.Checked rather than the
					// row.
					this.currentPurchase.EndEdit();
					this.cboAddressSource.SelectedIndex = 0;
					this.CalculateTotals();
				}
				// Serials are reloaded for any supplier row found, even when no fields were
				// copied.
				this.LoadInventorySerials(this.dvVendorByKey[position][bv.axad(18157)]);
			}
			this.aanc = changed;
		}

		/// <summary>
		/// Fills aaqs.InventorySerial1 with the rows aaks returns for one supplier code. The table
		/// is cleared first, so a failed query leaves it empty. The connection is opened only if it
		/// was closed, but it is closed at the end either way.
		/// </summary>
		private void LoadInventorySerials(object supplierCode)
		{
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			if (this.aaqs.InventorySerial1.Rows.Count > 0)
			{
				this.aaqs.InventorySerial1.Clear();
			}
			this.aaks.Parameters[bv.axad(18157)].Value = supplierCode;
			try
			{
				this.aaqs.InventorySerial1.Load(this.aaks.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Sets the date range for both log queries. The start is aata's date at midnight and the
		/// end is midnight after aatb's date. For example, 10:30 on the 5th and 14:00 on the 7th
		/// give the 5th 00:00 and the 8th 00:00, so all of aatb's day lies before the end value.
		/// </summary>
		private void LoadReturnLogs()
		{
			DateTime dateTime = this.aata.Value;
			// Formatting with ToShortDateString and parsing back drops the time of day, using the
			// current culture both ways.
			DateTime dateTime2 = DateTime.Parse(dateTime.ToShortDateString());
			dateTime = this.aatb.Value;
			DateTime dateTime3 = dateTime;
			dateTime3 = DateTime.Parse(dateTime3.ToShortDateString());
			dateTime3 = dateTime3.AddDays(1.0);
			this.aalt.Parameters[bv.axad(17551)].Value = dateTime2;
			this.aalt.Parameters[bv.axad(17541)].Value = dateTime3;
			this.aals.Parameters[bv.axad(17551)].Value = dateTime2;
			this.aals.Parameters[bv.axad(17541)].Value = dateTime3;
			try
			{
				if (this.aaqs.SalesDetailLogR.Rows.Count > 0)
				{
					this.aaqs.SalesDetailLogR.Clear();
				}
				if (this.aaqs.TaxDataR.Rows.Count > 0)
				{
					this.aaqs.TaxDataR.Clear();
				}
			}
			catch
			{
			}
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Each table load has its own try, so a failure on the tax query does not stop the
			// sales detail load.
			try
			{
				this.aaqs.TaxDataR.Load(this.aalt.ExecuteReader());
			}
			catch
			{
			}
			try
			{
				this.aaqs.SalesDetailLogR.Load(this.aals.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// A change of number text loads that voucher only while aanb is set.
		/// </summary>
		private void NumberComboBox_Changed(object sender, EventArgs e)
		{
			if (this.aanb)
			{
				this.LoadVoucher(this.cboPurchaseNo.Text);
			}
		}

		/// <summary>
		/// Enter moves focus forward. While adding, once aaok holds a number, every other key is
		/// rejected with a message, so the number cannot be retyped.
		/// </summary>
		private void NumberComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				base.ProcessTabKey(true);
			}
			else
			{
				if (this.isAdding && !string.IsNullOrEmpty(this.aaok))
				{
					this.aamr.SendMessageBox(ErrorMessage.Can_not_change);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Leave runs before Validating in WinForms, so this handler still sees aane before
		/// NumberComboBox_Validating clears it.
		/// </summary>
		private void NumberComboBox_Leave(object sender, EventArgs e)
		{
			if ((this.isEditing || this.isAdding) && this.aamz && this.aane)
			{
				this.PromptSaveChanges();
			}
		}

		/// <summary>
		/// Has three outcomes. Empty text asks for a number. A number that exists already shows a
		/// message, advances aaoy with aamr.AddNumber, writes it into row aany, moves there and
		/// clears aaok so the next validation tries again. A new number with aaok empty is
		/// reserved. A new number with aaok already set changes nothing.
		/// </summary>
		private void ApplyNewNumber()
		{
			string text = this.cboPurchaseNo.Text.Trim();
			if (!string.IsNullOrEmpty(text))
			{
				if (!this.aamr.CheckExisting(2, text))
				{
					if (string.IsNullOrEmpty(this.aaok))
					{
						this.aaok = text;
						this.currentPurchase = (DataRowView)this.BindingContext[this.dvPurchase].Current;
						this.currentPurchase.BeginEdit();
						this.currentPurchase[bv.axad(40268)] = text;
						// A new record takes two defaults from FrmMain and a blank supplier code,
						// so it starts with no supplier until ShowSupplier copies one.
						this.currentPurchase[bv.axad(16780)] = FrmMain.pbExclusive;
						this.currentPurchase[bv.axad(16814)] = FrmMain.pbTaxOnTotal;
						this.currentPurchase[bv.axad(18157)] = "";
						this.currentPurchase.EndEdit();
						this.lstVendorAddress.Items.Clear();
						// The last number is stored per department when FrmMain.pbDepartmentNo is
						// set, otherwise through SaveLastNumberLo with 5.
						if (FrmMain.pbDepartmentNo)
						{
							this.aamr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(30124), text);
						}
						else
						{
							this.aamr.SaveLastNumberLo(5, text);
						}
						// Setting aamy lets ShowSupplier run while adding and stops
						// NumberComboBox_Validating from calling ApplyNewNumber again.
						this.aamy = true;
						return;
					}
				}
				else
				{
					this.aamr.SendMessageBox(ErrorMessage.Existing_Code);
					this.cboPurchaseNo.Select();
					this.aaoy = this.aamr.AddNumber(this.aaoy);
					this.dvPurchase[this.aany][bv.axad(40268)] = this.aaoy;
					this.BindingContext[this.dvPurchase].Position = this.aany;
					this.aaok = string.Empty;
				}
			}
			else
			{
				this.aamr.SendMessageBox(ErrorMessage.Please_enter);
				this.cboPurchaseNo.Select();
			}
		}

		/// <summary>
		/// Returns false and clears aaok when the number exists already, otherwise returns true. It
		/// writes only the number column, and only when aaok was empty. It does not set aamy.
		/// </summary>
		private bool ReserveNumber()
		{
			string text = this.cboPurchaseNo.Text.Trim();
			if (this.aamr.CheckExisting(2, text))
			{
				this.aamr.SendMessageBox(ErrorMessage.Existing_Code);
				this.cboPurchaseNo.Select();
				this.aaok = string.Empty;
				return false;
			}
			if (string.IsNullOrEmpty(this.aaok))
			{
				this.aaok = text;
				this.currentPurchase = (DataRowView)base.BindingContext[this.dvPurchase].Current;
				this.currentPurchase.BeginEdit();
				this.currentPurchase[bv.axad(40268)] = text;
				this.currentPurchase.EndEdit();
				if (FrmMain.pbDepartmentNo)
				{
					this.aamr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(30124), text);
				}
				else
				{
					this.aamr.SaveLastNumberLo(5, text);
				}
			}
			return true;
		}

		/// <summary>
		/// aane is cleared on every validation, so a later Leave prompts only once aane is set
		/// again.
		/// </summary>
		private void NumberComboBox_Validating(object sender, CancelEventArgs e)
		{
			if (this.isAdding && !this.aamy)
			{
				this.ApplyNewNumber();
			}
			this.aane = false;
		}

		/// <summary>
		/// aanh is set by RateTextBox_KeyPress for any key but Enter. Leave copies the text into
		/// aaoi once and clears the flag. Text that does not parse leaves aaoi unchanged.
		/// </summary>
		private void RateTextBox_Leave(object sender, EventArgs e)
		{
			if ((this.isEditing || this.isAdding) && this.aanh)
			{
				this.aanh = false;
				TextBox textBox = (TextBox)sender;
				double num;
				if (double.TryParse(textBox.Text, out num))
				{
					this.aaoi = num;
				}
			}
		}

		/// <summary>
		/// Follows the same edit-start rule as EditField_KeyPress, and also marks the rate text as
		/// typed.
		/// </summary>
		private void RateTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!this.isAdding && !this.isEditing)
			{
				if (e.KeyChar != '\r' && e.KeyChar != (char)27)
				{
					this.EditRecord();
					this.aanc = true;
				}
			}
			if (e.KeyChar != '\r')
			{
				this.aanh = true;
			}
		}

		/// <summary>
		/// While aamz is clear, the number is rewritten with a fixed format string. Text that does
		/// not parse stays as typed.
		/// </summary>
		private void DecimalTextBox_Leave(object sender, EventArgs e)
		{
			if (!this.aamz)
			{
				try
				{
					TextBox textBox = (TextBox)sender;
					double num = double.Parse(textBox.Text);
					textBox.Text = num.ToString(bv.axad(18363));
				}
				catch
				{
				}
			}
		}

		private void IntegerTextBox_Leave(object sender, EventArgs e)
		{
			if (!this.aamz)
			{
				try
				{
					TextBox textBox = (TextBox)sender;
					int num = int.Parse(textBox.Text);
					// aaqw uses the same format as the decimal boxes, and the other integer boxes
					// use another format.
					if (textBox.Name == this.aaqw.Name)
					{
						textBox.Text = num.ToString(bv.axad(18363));
					}
					else
					{
						textBox.Text = num.ToString(bv.axad(321779));
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Reformats only while adding or editing, and parses as decimal, so text that does not
		/// parse stays as typed.
		/// </summary>
		private void AmountTextBox_Leave(object sender, EventArgs e)
		{
			if (this.isAdding || this.isEditing)
			{
				TextBox textBox = (TextBox)sender;
				decimal num;
				if (decimal.TryParse(textBox.Text, out num))
				{
					textBox.Text = num.ToString(bv.axad(18363));
				}
			}
		}

		private void EditField_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any key except Enter or Escape, while neither isAdding nor isEditing is set, calls EditRecord and
			// sets aanc.
			if (!this.isAdding && !this.isEditing)
			{
				if (e.KeyChar != '\r' && e.KeyChar != (char)27)
				{
					this.EditRecord();
					this.aanc = true;
				}
			}
		}

		private void EditCombo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!this.isAdding && !this.isEditing)
			{
				if (e.KeyChar != '\r' && e.KeyChar != (char)27)
				{
					this.EditRecord();
					this.aanc = true;
				}
			}
		}

		/// <summary>
		/// Delete raises no KeyPress in WinForms, so it starts editing here. Down and Enter move
		/// focus forward and Up moves it back.
		/// </summary>
		private void EditField_KeyDown(object sender, KeyEventArgs e)
		{
			if (!this.isAdding && !this.isEditing && e.KeyCode == Keys.Delete)
			{
				this.EditRecord();
				this.aanc = true;
				return;
			}
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
			{
				base.ProcessTabKey(true);
				return;
			}
			if (e.KeyCode == Keys.Up)
			{
				base.ProcessTabKey(false);
			}
		}

		private void EditDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!this.isAdding && !this.isEditing)
			{
				if (e.KeyChar != '\r' && e.KeyChar != (char)27)
				{
					this.EditRecord();
					this.aanc = true;
				}
			}
		}

		private void HeaderDate_ValueChanged(object sender, EventArgs e)
		{
			if (!this.isAdding)
			{
				if (!this.isEditing&&this.aand)
				{
					this.EditRecord();
					this.aanc = true;
				}
			}
		}

		private void HeaderList_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Return)
			{
				SendKeys.Send(bv.axad(64415));
			}
			// aanf is set only by keys or the mouse, so selection changes before any user input do not
			// call EditRecord.
			this.aanf = true;
		}

		private void HeaderList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.isAdding)
			{
				if (!this.isEditing && this.aanf)
				{
					this.EditRecord();
					this.aanc = true;
				}
			}
		}

		private void HeaderList_MouseDown(object sender, MouseEventArgs e)
		{
			this.aanf = true;
		}

		/// <summary>
		/// Up and Down change the date value, so outside add or edit mode they start editing first.
		/// Enter moves focus instead.
		/// </summary>
		private void HeaderDate_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode != Keys.Return)
			{
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					if (!this.isAdding && !this.isEditing)
					{
						this.EditRecord();
						this.aanc = true;
					}
				}
			}
			else
			{
				base.ProcessTabKey(true);
			}
			// aand is set only here, so value changes before any key in the date do not call
			// EditRecord.
			this.aand = true;
		}

		/// <summary>
		/// Only changes made while the lookup editor has focus count, so values set by data binding
		/// start no edit and select no supplier. EditRecord runs before SelectSupplier so that
		/// ShowSupplier's check of isEditing sees the state EditRecord leaves.
		/// </summary>
		private void SupplierLookup_EditValueChanged(object sender, EventArgs e)
		{
			if (this.aayp.EditorContainsFocus && !this.isAdding && !this.isEditing)
			{
				this.EditRecord();
			}
			if (this.aayp.EditorContainsFocus)
			{
				this.SelectSupplier(this.aayp.EditValue);
			}
		}

		private void SupplierLookup_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			base.ProcessTabKey(true);
		}

		/// <summary>
		/// Nothing happens while dvPurchase is empty. Otherwise dvVendorByKey moves to the row
		/// whose sort key matches the code, and ShowSupplier runs.
		/// </summary>
		private void SelectSupplier(object supplierCode)
		{
			if (this.dvPurchase.Count > 0)
			{
				this.BindingContext[this.dvVendorByKey].Position = this.dvVendorByKey.Find(supplierCode);
				this.ShowSupplier();
			}
		}

		private void OptionCheckBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				base.ProcessTabKey(true);
			}
			// aang is set by a key or the mouse, so a CheckedChanged raised by binding before any
			// user input starts no edit and no recalculation.
			this.aang = true;
		}

		private void OptionCheckBox_MouseDown(object sender, MouseEventArgs e)
		{
			this.aang = true;
		}

		/// <summary>
		/// aanc is set on every change, even one made by binding. EditRecord and CalculateTotals
		/// run only after aang is set.
		/// </summary>
		private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isAdding && !this.isEditing && this.aang)
			{
				this.EditRecord();
			}
			this.aanc = true;
			if (this.aang)
			{
				this.CalculateTotals();
			}
		}

		private void PrintCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isAdding && !this.isEditing && this.aang)
			{
				this.EditRecord();
			}
			this.aanc = true;
			if (this.aang)
			{
				// After user input, checking aasl shows the print reminder when
				// FrmMain.pbIsWarningOn is set.
				if (this.aasl.Checked && FrmMain.pbIsWarningOn)
				{
					this.aamr.SendMessageBox(ErrorMessage.Please_print_before_closing);
				}
				this.CalculateTotals();
			}
		}

		/// <summary>
		/// A focused check box is painted AntiqueWhite, and CheckBox_Leave restores the colour held
		/// in aamm.
		/// </summary>
		private void CheckBox_Enter(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			checkBox.BackColor = Color.AntiqueWhite;
		}

		private void CheckBox_Leave(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			checkBox.BackColor = this.aamm;
		}

		/// <summary>
		/// Clears RowFilter so that Find searches every row by the view's sort key. When nothing is
		/// found, aaom and the result are both "". Otherwise aaom gets one item column and the
		/// result another.
		/// </summary>
		private string LookupItem(string text)
		{
			this.dvInventory.RowFilter = "";
			int num = this.dvInventory.Find(text);
			this.aaom = "";
			string result;
			if (num == -1)
			{
				result = "";
			}
			else
			{
				this.aaom = this.dvInventory[num][bv.axad(4542)].ToString().Trim();
				result = this.dvInventory[num][bv.axad(4525)].ToString().Trim();
			}
			return result;
		}

		/// <summary>
		/// Looks up the item of the current detail row and puts its two unit values into aapn. An
		/// unknown item passes two empty strings.
		/// </summary>
		private void LoadUnitChoices()
		{
			string text = "";
			string text2 = "";
			int position = this.BindingContext[this.dvPurchaseDetail].Position;
			this.dvInventory.RowFilter = "";
			int num = this.dvInventory.Find(this.dvPurchaseDetail[position][bv.axad(4542)].ToString().Trim());
			if (num != -1)
			{
				text = this.dvInventory[num][bv.axad(18387)].ToString().Trim();
				text2 = this.dvInventory[num][bv.axad(58779)].ToString().Trim();
			}
			this.aapn.Clear();
			FrmMain.SetComboBoxDataUN(text, this.aapn);
			FrmMain.SetComboBoxDataUN(text2, this.aapn);
		}

		/// <summary>
		/// Recomputes, for each detail line, a percentage amount and a tax amount and writes them
		/// back. Their sums go into aaoc and aaoe and the line amounts into aaoa. Roundings use
		/// FrmMain.piDecimal places with the FrmMain.pMRound mode, mostly through decimal. Lines
		/// whose amount is 0 are skipped entirely.
		/// </summary>
		private void CalculateTotals()
		{
			// num is 0 and only gives the two header values read later a default.
			double num = 0.0;
			this.aaoa = 0.0;
			this.aaoc = 0.0;
			this.aaoe = 0.0;
			for (int i = 0; i < this.dvPurchaseDetail.Count; i++)
			{
				double num2 = 0.0;
				double num3 = 0.0;
				double num4 = 0.0;
				double num5 = 0.0;
				double num6 = 0.0;
				double num7 = 0.0;
				try
				{
					num2 = (double)this.dvPurchaseDetail[i][bv.axad(18336)];
				}
				catch
				{
				}
				try
				{
					num3 = (double)this.dvPurchaseDetail[i][bv.axad(16602)];
				}
				catch
				{
				}
				try
				{
					num4 = (double)this.dvPurchaseDetail[i][bv.axad(16512)];
				}
				catch
				{
				}
				try
				{
					num7 = (double)this.dvPurchaseDetail[i][bv.axad(17250)];
				}
				catch
				{
				}
				if (num2 != 0.0)
				{
					this.aaoa += num2;
					// When aasq is checked, tax is taken first and the percentage is applied after
					// it. Example with amount 100 and rate 10: checkBox1 checked gives tax 10, a
					// base of 110 and, at 5 percent, 5.5. Unchecked gives tax 100 - 100/1.1 = 9.09
					// and 5 percent of 100, which is 5.
					if (this.aasq.Checked)
					{
						if (num7 != 0.0)
						{
							if (this.checkBox1.Checked)
							{
								num6 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(num2 * num7 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								num6 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(num2 - num2 / (1.0 + num7 / 100.0)), FrmMain.piDecimal, FrmMain.pMRound));
							}
						}
						this.aaoe += num6;
						double num8;
						if (this.checkBox1.Checked)
						{
							num8 = num2 + num6;
						}
						else
						{
							num8 = num2;
						}
						// With a percentage of 0, the line's stored amount in that column is used
						// as a fixed value and is not written back.
						if (num4 != 0.0)
						{
							num5 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(num8 * num4 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							try
							{
								num5 = (double)this.dvPurchaseDetail[i][bv.axad(16555)];
							}
							catch
							{
							}
						}
						this.aaoc += num5;
						// Computed values go back into the row only while isAdding or isEditing is set.
						// Otherwise the totals are shown but the rows stay as loaded.
						if (this.isAdding || this.isEditing)
						{
							if (num4 != 0.0)
							{
								this.dvPurchaseDetail[i][bv.axad(16555)] = num5;
							}
							this.dvPurchaseDetail[i][bv.axad(17172)] = num6;
							this.dvPurchaseDetail[i].EndEdit();
						}
					}
					else
					{
						// When aasq is clear, the percentage comes off first and tax is taken on
						// the rest. With 100, 5 percent and rate 10: checkBox1 checked gives 95 *
						// 10 / 100 = 9.5, unchecked gives 95 - 95/1.1 = 8.64.
						if (num4 != 0.0)
						{
							num5 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(num2 * num4 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							try
							{
								num5 = (double)this.dvPurchaseDetail[i][bv.axad(16555)];
							}
							catch
							{
							}
						}
						this.aaoc += num5;
						if (num7 != 0.0)
						{
							if (this.checkBox1.Checked)
							{
								num6 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((num2 - num5) * num7 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								double num9 = num2 - num5;
								num6 = Math.Round(num9 - num9 / (1.0 + num7 / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
							}
						}
						this.aaoe += num6;
						if (this.isAdding || this.isEditing)
						{
							if (num4 != 0.0)
							{
								this.dvPurchaseDetail[i][bv.axad(16555)] = num5;
							}
							this.dvPurchaseDetail[i][bv.axad(17172)] = num6;
							this.dvPurchaseDetail[i].EndEdit();
						}
					}
					// The net and per-unit columns are written whatever the mode. With 100, 5 and
					// tax 9.5 and checkBox1 checked, net is 95 and a divisor of 2 gives 47.5.
					// Unchecked, the tax is also subtracted.
					if (this.checkBox1.Checked)
					{
						this.dvPurchaseDetail[i][bv.axad(63631)] = num2 - num5;
						this.dvPurchaseDetail[i][bv.axad(33032)] = Math.Round((num2 - num5) / num3, FrmMain.piDecimal, FrmMain.pMRound);
					}
					else
					{
						this.dvPurchaseDetail[i][bv.axad(63631)] = num2 - num5 - num6;
						this.dvPurchaseDetail[i][bv.axad(33032)] = Math.Round((num2 - num5 - num6) / num3, FrmMain.piDecimal, FrmMain.pMRound);
					}
				}
			}
			// Two header values are read from the current purchase row, and each stays 0 if its
			// read fails.
			double num10 = num;
			double num11 = num;
			try
			{
				num10 = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(20351)];
			}
			catch
			{
			}
			try
			{
				num11 = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(97922)];
			}
			catch
			{
			}
			// When aaqu is checked, the summed line tax is replaced by one tax on (aaoa - aaoc) at
			// the header rate. For example, 200 and 10 at 10 percent give 19 with checkBox1
			// checked.
			if (this.aaqu.Checked)
			{
				double num3 = 0.0;
				try
				{
					num3 = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(17250)];
				}
				catch
				{
				}
				if (this.checkBox1.Checked)
				{
					this.aaoe = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((this.aaoa - this.aaoc) * num3 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					double num12 = this.aaoa - this.aaoc;
					this.aaoe = Math.Round(num12 - num12 / (1.0 + num3 / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
				}
			}
			this.aaoe += num11;
			// The tax and header texts are set before aaoa is overwritten below, where it changes
			// from the sum of line amounts to the grand total.
			this.aawg.Text = this.aaoe.ToString(bv.axad(18363));
			this.aawe.Text = num10.ToString(bv.axad(18363));
			// With checkBox1 checked, aaoe is added to the total: 100 - 5 + 9.5 + 2 = 106.5.
			// Unchecked, the total adds the two header values and not aaoe.
			if (this.checkBox1.Checked)
			{
				this.aaoa = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(this.aaoa - this.aaoc + this.aaoe + num10), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				this.aaoa = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(this.aaoa - this.aaoc + num10 + num11), FrmMain.piDecimal, FrmMain.pMRound));
			}
			this.aawf.Text = this.aaoc.ToString(bv.axad(18363));
			this.aawd.Text = this.aaoa.ToString(bv.axad(18363));
			// Both grids are refreshed so the values written into the detail rows show.
			this.aawm.RefreshDataSource();
			this.aaxp.RefreshDataSource();
		}
	}
}
