/*
 * Handles edits on the purchase form's fields and keeps the current purchase row and its totals in
 * step with them. Most key and leave handlers call NewRecord and set agyi when neither agya nor
 * agxz is set. Flags such as agyj, agyl, agym and agyn are set by key or click handlers and read
 * later by the matching leave or validated handlers. Picking a vendor in lookUpVendor runs
 * SelectSourceDocument and then ShowSourceDocument. That fills ahdw with the vendor's address
 * entries and, under agya (or agxz while the lookup has focus), copies vendor columns into the
 * current dvPurchase row, resolves exchange and tax rates, and calls SubTotal. SubTotal sums the
 * dvPurchaseDetail lines into agzb, agzd and agzf and shows them in the summary labels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
	public partial class FrmPurchaseRTCS : MDIForm
	{
		private void ShowSourceDocument()
		{
			// & binds tighter than |, so this returns when agye is false while agya is true, or
			// when dvPurchase has no rows.
			if (!agye & agya | dvPurchase.Count == 0)
				return;

			// The prior agyi value is kept and put back at the end, so whatever state agyi held
			// before the call outlives the writes below.
			bool previousChanged = agyi;
			agyi = false;

			// Position is -1 when dvVendor has no current row; then ahdw is only cleared and
			// nothing is copied.
			int position = this.BindingContext[dvVendor].Position;

			ahdw.Items.Clear();
			if (position != -1)
			{
				// Each vendor column is read in its own try block, so a column that fails to read
				// only skips that ahdw entry and the remaining entries still load.
				try
				{
					if (!string.IsNullOrEmpty(dvVendor[position][bv.axad(64258)].ToString().Trim()))
					{
						ahdw.Items.Add(dvVendor[position][bv.axad(64258)].ToString().Trim().TrimEnd());
						// ahdu shows a word looked up through FrmMain.GetWord, a separator and the
						// first address column.
						ahdu.Text = FrmMain.GetWord(bv.axad(590476)) + bv.axad(63511) + dvVendor[position][bv.axad(64258)].ToString().Trim();
					}
				}
				catch { }
				try
				{
					if (!string.IsNullOrEmpty(dvVendor[position][bv.axad(64318)].ToString().Trim()))
					{
						ahdw.Items.Add(dvVendor[position][bv.axad(64318)].ToString().Trim().TrimEnd());
					}
				}
				catch { }
				try
				{
					if (!string.IsNullOrEmpty(dvVendor[position][bv.axad(64308)].ToString().Trim()))
					{
						ahdw.Items.Add(dvVendor[position][bv.axad(64308)].ToString().Trim().TrimEnd());
					}
				}
				catch { }
				try
				{
					if (!string.IsNullOrEmpty(dvVendor[position][bv.axad(64290)].ToString().Trim()))
					{
						ahdw.Items.Add(dvVendor[position][bv.axad(64290)].ToString().Trim().TrimEnd());
					}
				}
				catch { }
				try
				{
					if (!string.IsNullOrEmpty(dvVendor[position][bv.axad(64292)].ToString().Trim()))
					{
						// This entry joins two vendor columns with a separator string into one
						// list item.
						ahdw.Items.Add(dvVendor[position][bv.axad(64292)].ToString().Trim().TrimEnd() + bv.axad(64479) + dvVendor[position][bv.axad(64464)].ToString().Trim().TrimEnd());
					}
				}
				catch { }

				if (agya)
					ahee.Value = FrmMain.pdDate.AddDays(FrmMain.piExpiryDays);

				// The non-short-circuit | still evaluates the right side; the copy runs when agya
				// is set, or when agxz is set and the vendor lookup holds focus.
				if (agya | (agxz && lookUpVendor.EditorContainsFocus))
				{
					currentPurchase = (DataRowView)this.BindingContext[dvPurchase].Current;
					currentPurchase[bv.axad(18157)] = dvVendor[position][bv.axad(18157)];
					currentPurchase[bv.axad(20148)] = dvVendor[position][bv.axad(20148)];
					currentPurchase[bv.axad(20099)] = dvVendor[position][bv.axad(20099)];
					currentPurchase[bv.axad(16512)] = dvVendor[position][bv.axad(16512)];
					currentPurchase[bv.axad(20122)] = dvVendor[position][bv.axad(20122)];
					currentPurchase[bv.axad(20221)] = dvVendor[position][bv.axad(20221)];
					currentPurchase[bv.axad(64495)] = dvVendor[position][bv.axad(64495)];
					// Unlike the neighbouring lines, the target column key differs from the source
					// column key here.
					currentPurchase[bv.axad(97968)] = dvVendor[position][bv.axad(19628)];
					currentPurchase[bv.axad(16780)] = dvVendor[position][bv.axad(16780)];
					currentPurchase[bv.axad(16761)] = dvVendor[position][bv.axad(16761)];

					int iActNo;
					string szCurrency = "";
					try { szCurrency = dvVendor[position][bv.axad(16761)].ToString().Trim(); }
					catch { }
					// With no currency on the vendor, agzj becomes 1, ahdq moves to its first item
					// and the row's rate column is set to 1; otherwise GetExchangeRate works from
					// the currency code.
					if (string.IsNullOrEmpty(szCurrency))
					{
						agzj = 1d;
						ahdq.SelectedIndex = 0;
						currentPurchase[bv.axad(16723)] = 1;
					}
					else
					{
						GetExchangeRate(szCurrency);
					}

					// DataView.Find needs dvTaxTable sorted on the searched column and returns -1
					// when nothing matches; in that case the purchase keeps its current tax rate.
					iActNo = dvTaxTable.Find(dvVendor[position][bv.axad(64448)].ToString());
					if (iActNo != -1)
					{
						currentPurchase[bv.axad(17250)] = dvTaxTable[iActNo][bv.axad(17250)];
					}

					// The purchase's address columns get the same vendor values that were offered
					// in ahdw above.
					currentPurchase[bv.axad(20372)] = dvVendor[position][bv.axad(64258)];
					currentPurchase[bv.axad(20449)] = dvVendor[position][bv.axad(64318)];
					currentPurchase[bv.axad(20466)] = dvVendor[position][bv.axad(64308)];
					currentPurchase[bv.axad(20431)] = dvVendor[position][bv.axad(64290)];
					currentPurchase[bv.axad(20443)] = dvVendor[position][bv.axad(64292)];
					currentPurchase[bv.axad(20277)] = dvVendor[position][bv.axad(64464)];
					currentPurchase[bv.axad(20225)] = dvVendor[position][bv.axad(64452)];

					ahcd.Text = dvVendor[position][bv.axad(20221)].ToString().Trim();
					// These direct casts expect the vendor columns to hold bool values.
					chkTaxOption.Checked = (bool)dvVendor[position][bv.axad(64495)];
					checkBox1.Checked = (bool)dvVendor[position][bv.axad(16780)];

					// The row is committed before SubTotal, which reads columns of the current
					// dvPurchase row.
					currentPurchase.EndEdit();

					cboAddressSelect.SelectedIndex = 0;

					SubTotal();
				}

				// Serials are reloaded on every call with a valid vendor position, whether or not
				// the copy above ran.
				LoadInventorySerials(dvVendor[position][bv.axad(18157)]);
			}

			agyi = previousChanged;
		}

		/// <summary>
		/// Opens FrmMain.ConnectionStd if it is closed, empties InventorySerial1, runs agvv with
		/// the key as its parameter and loads the returned rows. Because the clear comes first and
		/// the load's exception is swallowed, a failing query leaves the table empty.
		/// </summary>
		private void LoadInventorySerials(object key)
		{
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			if (dsInventoryData.InventorySerial1.Rows.Count > 0)
			{
				dsInventoryData.InventorySerial1.Clear();
			}

			agvv.Parameters[bv.axad(18157)].Value = key;
			try
			{
				dsInventoryData.InventorySerial1.Load(agvv.ExecuteReader());
			}
			catch { }

			// The connection is closed even when it was already open on entry.
			FrmMain.ConnectionStd.Close();
		}

		private void cbInvoices_Changed(object sender, EventArgs e)
		{
			if (agyh)
			{
				LoadPurchaseDetail(cboPurchaseNo.Text);
			}
		}

		private void cbInvoices_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus to the next control instead of being typed.
			if (e.KeyChar == (char)13)
			{
				this.ProcessTabKey(true);
				return;
			}

			// Under agya, once agzl holds a claimed number, further typing is refused with a
			// message.
			if (agya && !string.IsNullOrEmpty(agzl))
			{
				agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}

		private void cbInvoices_Enter(object sender, EventArgs e)
		{
			// RestoreRecord runs only when agyf and agyk are both set and at least one of agxz or
			// agya is set.
			if ((agxz | agya) & agyf & agyk)
			{
				RestoreRecord();
			}
		}

		/// <summary>
		/// Empty text is rejected and focus goes back to the box. A number that CheckExisting(2, …)
		/// does not find is claimed only while agzl is empty: the row gets the number, FrmMain's
		/// tax defaults and an empty vendor key, the last number is saved per department or
		/// globally, and agye is set so validation stops calling here. A taken number is reported,
		/// ahaa is advanced with AddNumber and written to row agyz, which becomes current, and agzl
		/// is cleared.
		/// </summary>
		private void CheckDocNo()
		{
			string szDocNo = cboPurchaseNo.Text.Trim();
			if (string.IsNullOrEmpty(szDocNo))
			{
				agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
				cboPurchaseNo.Select();
				return;
			}

			if (!agxx.CheckExisting(2, szDocNo))
			{
				if (string.IsNullOrEmpty(agzl))
				{
					agzl = szDocNo;

					currentPurchase = (DataRowView)this.BindingContext[dvPurchase].Current;
					currentPurchase.BeginEdit();
					currentPurchase[bv.axad(40268)] = szDocNo;
					currentPurchase[bv.axad(16780)] = FrmMain.pbExclusive;
					currentPurchase[bv.axad(16814)] = FrmMain.pbTaxOnTotal;
					currentPurchase[bv.axad(18157)] = "";
					currentPurchase.EndEdit();

					// The vendor key was just emptied, so its address entries are dropped too.
					ahdw.Items.Clear();

					if (FrmMain.pbDepartmentNo)
						agxx.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(30124), szDocNo);
					else
						agxx.SaveLastNumberLo(5, szDocNo);

					agye = true;
				}
			}
			else
			{
				agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				cboPurchaseNo.Select();

				ahaa = agxx.AddNumber(ahaa);

				dvPurchase[agyz][bv.axad(40268)] = ahaa;
				this.BindingContext[dvPurchase].Position = agyz;

				agzl = string.Empty;
			}
		}

		/// <summary>
		/// Runs the same free-number test as CheckDocNo, without the empty check or defaults. It
		/// returns true whenever the number is free, even if agzl was already set and nothing was
		/// written. It returns false after reporting a taken number.
		/// </summary>
		private bool CheckChangeDocNo()
		{
			string szDocNo = cboPurchaseNo.Text.Trim();
			if (!agxx.CheckExisting(2, szDocNo))
			{
				if (string.IsNullOrEmpty(agzl))
				{
					agzl = szDocNo;
					currentPurchase = (DataRowView)this.BindingContext[dvPurchase].Current;
					currentPurchase.BeginEdit();
					currentPurchase[bv.axad(40268)] = szDocNo;
					currentPurchase.EndEdit();

					if (FrmMain.pbDepartmentNo)
						agxx.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(30124), szDocNo);
					else
						agxx.SaveLastNumberLo(5, szDocNo);
				}
				return true;
			}
			else
			{
				agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				cboPurchaseNo.Select();

				agzl = string.Empty;
				return false;
			}
		}

		private void cbInvoices_Validating(object sender, CancelEventArgs e)
		{
			if (agya && !agye)
			{
				CheckDocNo();
			}

			// agyk is cleared after every validation, so cbInvoices_Enter calls RestoreRecord only until
			// the box has been left once.
			agyk = false;
		}

		private void tbCurrencyRate_Validated(object sender, EventArgs e)
		{
			// agyn, set by tbCurrencyRate_KeyPress, is cleared first so each typed edit is parsed
			// once; text that fails TryParse leaves agzj unchanged, while "1.25" makes agzj 1.25.
			if ((agya || agxz) & agyn)
			{
				agyn = false;
				TextBox m = (TextBox)sender;
				double value;
				if (double.TryParse(m.Text, out value))
				{
					agzj = value;
				}
			}
		}

		private void tbCurrencyRate_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Outside agya and agxz, any key other than Enter or Escape starts a new record.
			if (!agya && !agxz)
			{
				if (e.KeyChar != (char)13 && e.KeyChar != (char)27)
				{
					NewRecord();
					agyi = true;
				}
			}

			// Every key except Enter marks the rate as typed, Escape included.
			if (e.KeyChar != '\r')
			{
				agyn = true;
			}
		}

		private void DoubleFormat_Leave(object sender, EventArgs e)
		{
			// While agyf is set the text is left alone; text that fails to parse throws inside the
			// try and stays as typed.
			if (!agyf)
			{
				try
				{
					TextBox m = (TextBox)sender;
					double value = double.Parse(m.Text);
					m.Text = value.ToString(bv.axad(18363));
				}
				catch { }
			}
		}

		private void IntegerFormat_Leave(object sender, EventArgs e)
		{
			if (!agyf)
			{
				try
				{
					TextBox m = (TextBox)sender;
					int value = int.Parse(m.Text);
					// ahby gets the same format string as the double fields; every other integer
					// box uses a second format.
					if (m.Name == ahby.Name)
					{
						m.Text = value.ToString(bv.axad(18363));
					}
					else
					{
						m.Text = value.ToString(bv.axad(321779));
					}
				}
				catch { }
			}
		}

		private void DecimalFormat_Validated(object sender, EventArgs e)
		{
			// Reformatting happens only under agya or agxz, and unparsable text is kept as typed.
			if (agya || agxz)
			{
				TextBox m = (TextBox)sender;
				decimal value;
				if (decimal.TryParse(m.Text, out value))
				{
					m.Text = value.ToString(bv.axad(18363));
				}
			}
		}

		private void iInvDetailKeyPressed(object sender, KeyPressEventArgs e)
		{
			if (agya || agxz)
			{
				return;
			}

			// Enter and Escape are excluded so that moving on or cancelling does not start a new
			// record.
			if (e.KeyChar != '\r' && e.KeyChar != (char)27)
			{
				NewRecord();
				agyi = true;
			}
		}

		private void tbKeyPress(object sender, KeyPressEventArgs e)
		{
			if (agya || agxz)
			{
				return;
			}

			if (e.KeyChar != '\r' && e.KeyChar != (char)27)
			{
				NewRecord();
				agyi = true;
			}
		}

		private void iInvDetailKeyDown(object sender, KeyEventArgs e)
		{
			// & binds tighter than &&, so this reads !agya && (!agxz & Delete), which is true in
			// the same cases as a plain conjunction.
			if (!agya && !agxz & e.KeyCode == Keys.Delete)
			{
				NewRecord();
				agyi = true;
				return;
			}

			// Down and Return move focus forward and Up moves it back.
			if (e.KeyCode == (Keys.Down) | e.KeyCode == (Keys.Return))
			{
				this.ProcessTabKey(true);
				return;
			}
			if (e.KeyCode == (Keys.Up))
			{
				this.ProcessTabKey(false);
			}
		}

		private void iUnitKeyPressed(object sender, KeyPressEventArgs e)
		{
			if (agya || agxz)
			{
				return;
			}

			if (e.KeyChar != '\r' && e.KeyChar != (char)27)
			{
				NewRecord();
				agyi = true;
			}
		}

		private void iLocationLeave(object sender, EventArgs e)
		{
			// agyj is set by iLocation_KeyDown and is not cleared here, so every later leave also
			// starts a new record.
			if (!agya && !agxz & agyj)
			{
				NewRecord();
				agyi = true;
			}
		}

		private void cbAccount_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter sends the keystroke string from bv.axad(64415) to the focused control.
				SendKeys.Send(bv.axad(64415));
			}

			// Any key sets agyl, as does a click in cbAccount_MouseClick; cbAccount_Leave reads
			// it.
			agyl = true;
		}

		private void cbAccount_Leave(object sender, EventArgs e)
		{
			if (!agya && !agxz & agyl)
			{
				NewRecord();
				agyi = true;
			}
		}

		private void cbAccount_MouseClick(object sender, MouseEventArgs e)
		{
			agyl = true;
		}

		private void iLocation_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.ProcessTabKey(true);
			}
			else if (e.KeyCode == (Keys.Down) | e.KeyCode == (Keys.Up))
			{
				if (!agya && !agxz)
				{
					NewRecord();
					agyi = true;
				}
			}

			agyj = true;
		}

		private void SourceEdit_EditValueChanged(object sender, EventArgs e)
		{
			// Value changes made while the lookup does not hold focus are ignored by both blocks.
			if (lookUpVendor.EditorContainsFocus)
			{
				if (!agya && !agxz)
				{
					NewRecord();
				}
			}

			if (lookUpVendor.EditorContainsFocus)
			{
				SelectSourceDocument(lookUpVendor.EditValue);
			}
		}

		private void SourceEdit_Closed(object sender, ClosedEventArgs e)
		{
			// Closing the dropdown moves focus to the next field.
			this.ProcessTabKey(true);
		}

		private void SelectSourceDocument(object key)
		{
			// ShowSourceDocument writes into the current dvPurchase row, so nothing is done while dvPurchase
			// is empty.
			if (dvPurchase.Count > 0)
			{
				// DataView.Find needs dvVendor sorted on the key column and returns -1 for an
				// unknown key.
				this.BindingContext[dvVendor].Position = dvVendor.Find(key);
				ShowSourceDocument();
			}
		}

		private void cbTaxIn_KeyPress(object sender, KeyPressEventArgs e)
		{
			CheckBox n = ((CheckBox)sender);

			if (e.KeyChar == '\r')
			{
				this.ProcessTabKey(true);
			}

			agym = true;
		}

		private void cbTaxIn_MouseClick(object sender, MouseEventArgs e)
		{
			agym = true;
		}

		/// <summary>
		/// agyi is set on every leave, but SubTotal runs only after a key or click has set agym,
		/// which is never cleared here.
		/// </summary>
		private void cbTaxIn_Leave(object sender, EventArgs e)
		{
			if (!agya && !agxz & agym)
			{
				NewRecord();
			}

			agyi = true;

			if (agym)
			{
				SubTotal();
			}
		}

		private void cbTaxOnTotal_Leave(object sender, EventArgs e)
		{
			if (!agya && !agxz & agym)
			{
				NewRecord();
			}

			agyi = true;

			if (agym)
			{
				// The warning is shown only when ahdn is checked and FrmMain.pbIsWarningOn is set.
				if (ahdn.Checked && FrmMain.pbIsWarningOn)
				{
					agxx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
				}

				SubTotal();
			}
		}

		private void CheckBox_Enter(object sender, EventArgs e)
		{
			CheckBox m = (CheckBox)sender;
			// The focused check box is highlighted, and CheckBox_Leave restores pcChkColor.
			m.BackColor = Color.AntiqueWhite;
		}

		private void CheckBox_Leave(object sender, EventArgs e)
		{
			CheckBox m = (CheckBox)sender;
			m.BackColor = pcChkColor;
		}

		private void FillUnitList()
		{
			string szFirstUnit = "";
			string szSecondUnit = "";

			int position = this.BindingContext[dvPurchaseDetail].Position;

			// Clearing RowFilter lets Find search every inventory row, and the filter stays
			// cleared afterwards. An unknown item leaves both unit names empty, and those empty
			// names are still passed to SetComboBoxDataUN.
			dvInventory.RowFilter = "";
			int index = dvInventory.Find(dvPurchaseDetail[position][bv.axad(4542)].ToString().Trim());
			if (index != -1)
			{
				szFirstUnit = dvInventory[index][bv.axad(18387)].ToString().Trim();
				szSecondUnit = dvInventory[index][bv.axad(58779)].ToString().Trim();
			}

			unitChoices.Clear();
			FrmMain.SetComboBoxDataUN(szFirstUnit, unitChoices);
			FrmMain.SetComboBoxDataUN(szSecondUnit, unitChoices);
		}

		/// <summary>
		/// Recomputes the summary from scratch. agzb, agzd and agzf are reset, each detail line
		/// adds its amount, discount and tax, and header values are applied last. agzb ends up
		/// holding the grand total rather than the gross amount.
		/// </summary>
		private void SubTotal()
		{
			double dOtherAmount = 0d;
			double dExtraTax = 0d;
			double dBaseAmount;

			agzb = 0d;
			agzd = 0d;
			agzf = 0d;

			// Lines whose amount is zero or unreadable are skipped, so their computed columns keep
			// their old values.
			for (int Num = 0; Num < dvPurchaseDetail.Count; Num++)
			{
				double dItemAmount = 0d;
				double dItemQty = 0d;
				double dItemDP = 0d;
				double dDiscAmt = 0d;
				double dTaxAmt = 0d;
				double dTaxRate = 0d;

				// A cell holding DBNull or a non-double value fails the cast and counts as 0.
				try
				{
					dItemAmount = (double)dvPurchaseDetail[Num][bv.axad(18336)];
				}
				catch { }
				try
				{
					dItemQty = (double)dvPurchaseDetail[Num][bv.axad(16602)];
				}
				catch { }
				try
				{
					dItemDP = (double)dvPurchaseDetail[Num][bv.axad(16512)];
				}
				catch { }
				try
				{
					dTaxRate = (double)dvPurchaseDetail[Num][bv.axad(17250)];
				}
				catch { }

				if (dItemAmount != 0d)
				{
					agzb += dItemAmount;

					// With chkTaxOption checked, tax is taken from the full line amount and the discount
					// comes afterwards. Otherwise the discount comes first and tax is taken from
					// the discounted amount.
					if (chkTaxOption.Checked)
					{
						if (dTaxRate != 0d)
						{
							// Example with amount 100 and rate 10%: checked gives tax 10 on top;
							// unchecked treats 100 as tax-inclusive, giving 100 − 100/1.1 = 9.09
							// at two decimals.
							if (checkBox1.Checked)
							{
								dTaxAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dItemAmount * dTaxRate / 100d), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								dTaxAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dItemAmount - dItemAmount / (1d + dTaxRate / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
							}
						}

						agzf += dTaxAmt;

						if (checkBox1.Checked)
						{
							dBaseAmount = dItemAmount + dTaxAmt;
						}
						else
						{
							dBaseAmount = dItemAmount;
						}

						// A nonzero percent replaces the stored discount amount; with a zero
						// percent the stored amount is used as is. Example: base 110 at 5% gives a
						// discount of 5.50.
						if (dItemDP != 0d)
						{
							dDiscAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dBaseAmount * dItemDP / 100d), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							try
							{
								dDiscAmt = (double)dvPurchaseDetail[Num][bv.axad(16555)];
							}
							catch { }
						}

						agzd += dDiscAmt;

						// Discount and tax are written back only under agya or agxz, while the net
						// and unit columns below are written in every case.
						if (agya || agxz)
						{
							if (dItemDP != 0d)
							{
								dvPurchaseDetail[Num][bv.axad(16555)] = dDiscAmt;
							}
							dvPurchaseDetail[Num][bv.axad(17172)] = dTaxAmt;

							dvPurchaseDetail[Num].EndEdit();
						}
					}
					else
					{
						if (dItemDP != 0d)
						{
							dDiscAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dItemAmount * dItemDP / 100d), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							try
							{
								dDiscAmt = (double)dvPurchaseDetail[Num][bv.axad(16555)];
							}
							catch { }
						}

						agzd += dDiscAmt;

						if (dTaxRate != 0d)
						{
							if (checkBox1.Checked)
							{
								// Example: amount 100 with a 5% discount gives 95, and 10% tax on
								// that gives 9.50.
								dTaxAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((dItemAmount - dDiscAmt) * dTaxRate / 100d), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								dBaseAmount = dItemAmount - dDiscAmt;
								dTaxAmt = Math.Round(dBaseAmount - dBaseAmount / (1d + dTaxRate / 100d), FrmMain.piDecimal, FrmMain.pMRound);
							}
						}

						agzf += dTaxAmt;

						if (agya || agxz)
						{
							if (dItemDP != 0d)
							{
								dvPurchaseDetail[Num][bv.axad(16555)] = dDiscAmt;
							}
							dvPurchaseDetail[Num][bv.axad(17172)] = dTaxAmt;

							dvPurchaseDetail[Num].EndEdit();
						}
					}

					// With checkBox1 checked, tax is outside the line amount and the net is amount
					// minus discount (100 − 5.50 = 94.50). Unchecked, tax is also removed (100 − 5
					// − 9.09 = 85.91). The unit column divides the net by the quantity.
					if (checkBox1.Checked)
					{
						dvPurchaseDetail[Num][bv.axad(63631)] = dItemAmount - dDiscAmt;
						dvPurchaseDetail[Num][bv.axad(33032)] = Math.Round((dItemAmount - dDiscAmt) / dItemQty, FrmMain.piDecimal, FrmMain.pMRound);
					}
					else
					{
						dvPurchaseDetail[Num][bv.axad(63631)] = dItemAmount - dDiscAmt - dTaxAmt;
						dvPurchaseDetail[Num][bv.axad(33032)] = Math.Round((dItemAmount - dDiscAmt - dTaxAmt) / dItemQty, FrmMain.piDecimal, FrmMain.pMRound);
					}
				}
			}

			// Other amount and extra tax come from the current purchase row, and unreadable values
			// count as 0.
			try
			{
				dOtherAmount = (double)dvPurchase[this.BindingContext[dvPurchase].Position][bv.axad(20351)];
			}
			catch { }
			try
			{
				dExtraTax = (double)dvPurchase[this.BindingContext[dvPurchase].Position][bv.axad(97922)];
			}
			catch { }

			// With ahbw checked, the per-line tax sum is replaced by one tax on gross minus
			// discounts at the header rate. For example, 200 − 10 at 5% gives 9.50, or 190 −
			// 190/1.05 = 9.05 when tax is inclusive.
			if (ahbw.Checked)
			{
				double dTotalTaxRate = 0d;
				try
				{
					dTotalTaxRate = (double)dvPurchase[this.BindingContext[dvPurchase].Position][bv.axad(17250)];
				}
				catch { }

				if (checkBox1.Checked)
				{
					agzf = Convert.ToDouble(Math.Round(Convert.ToDecimal((agzb - agzd) * dTotalTaxRate / 100d), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					dBaseAmount = agzb - agzd;
					agzf = Math.Round(dBaseAmount - dBaseAmount / (1d + dTotalTaxRate / 100d), FrmMain.piDecimal, FrmMain.pMRound);
				}
			}

			// Extra tax is added after either path, so it also applies when ahbw is checked.
			agzf += dExtraTax;

			lblSummaryValue3.Text = agzf.ToString(bv.axad(18363));
			lblSummaryValue2.Text = dOtherAmount.ToString(bv.axad(18363));

			// Tax is added to the total only when checkBox1 is checked, because otherwise it is
			// already inside the line amounts. Example: 200 − 10 + 9.50 + 5 gives 204.50.
			if (checkBox1.Checked)
			{
				agzb = Convert.ToDouble(Math.Round(Convert.ToDecimal(agzb - agzd + agzf + dOtherAmount), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				agzb = Convert.ToDouble(Math.Round(Convert.ToDecimal(agzb - agzd + dOtherAmount), FrmMain.piDecimal, FrmMain.pMRound));
			}

			lblSummaryValue1.Text = agzd.ToString(bv.axad(18363));
			lblSummaryValue4.Text = agzb.ToString(bv.axad(18363));
		}
	}
}
