/*
 * Event handlers and helpers of the sales form. They load a transaction's header and detail rows
 * into the bound views, check a newly typed invoice code, and fill a detail row from an item
 * lookup with a price chosen by price group. Key and mouse handlers set flags (pjn, pjm, pjo, pjk)
 * that the matching change handlers read, so a value change counts as an edit only after user
 * input. Edits go through EditRecord and set pjl. Database work opens FrmMain.ConnectionStd only
 * if it is closed, and closes it when the readers are done.
 */
#pragma warning disable 1591

namespace LorveNia
{
	public partial class FrmSalesDemoCS
	{
		/// <summary>
		/// Copies the header of the transaction at pnc's current position into pnb's current row,
		/// then rebuilds piv from the detail reader, keyed by the id that the header reader
		/// returned.
		/// </summary>
		private void pxe()
		{
			this.pjl = false;
			string key = "";
			double quantity = 0;
			double price = 0;
			// Removes rows from the end through the binding manager until piv is empty, so no
			// detail rows from the previously shown transaction remain.
			while (this.piv.Count > 0)
				this.BindingContext[this.piv].RemoveAt(this.piv.Count - 1);
			this.piw = (System.Data.DataRowView)this.BindingContext[this.pnb].Current;
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// TransNum is read from pnc at its binding position, not from pnb.
			this.pgt.Parameters["TransNum"].Value = this.pnc[this.BindingContext[this.pnc].Position]["TransNum"];
			this.piq = this.pgt.ExecuteReader();
			// Every header row read overwrites the same piw, so if several rows come back the last
			// one wins and key holds its id. An exception skips the rest of that row, but the
			// columns already assigned stay.
			while (this.piq.Read())
			{
				try
				{
					this.piw["CoID"] = this.piq["CoID"];
					this.piw["Status"] = this.piq["Status"];
					this.piw["Payment"] = this.piq["Payment"];
					this.piw["PMethod"] = this.piq["PMethod"];
					this.piw["Subject"] = this.piq["Subject"];
					this.piw["InvoiceNo"] = this.piq["InvoiceNo"];
					this.piw["SalesID"] = this.piq["SalesID"];
					this.piw["Discount"] = this.piq["Discount"];
					this.piw["ExistingCost"] = this.piq["ExistingCost"];
					this.piw["TotalTaxable"] = this.piq["TotalTaxable"];
					this.piw["TotalNonTax"] = this.piq["TotalNonTax"];
					this.piw["TotalV_Tax"] = this.piq["TotalV_Tax"];
					this.piw["TaxOnTotal"] = this.piq["TaxOnTotal"];
					this.piw["Total_Tax"] = this.piq["Total_Tax"];
					this.piw["TotalCash"] = this.piq["TotalCash"];
					this.piw["IVat"] = this.piq["IVat"];
					this.piw["ExchRate"] = this.piq["ExchRate"];
					this.piw["WHT"] = this.piq["WHT"];
					this.piw["WHTCredit"] = this.piq["WHTCredit"];
					this.piw["TaxBase"] = this.piq["TaxBase"];
					this.piw["TaxNumber"] = this.piq["TaxNumber"];
					this.piw["TaxFarmer"] = this.piq["TaxFarmer"];
					this.piw["Approver"] = this.piq["Approver"];
					this.piw["ReferNum"] = this.piq["ReferNum"];
					this.piw["ReferType"] = this.piq["ReferType"];
					this.piw["TransNum"] = this.piq["TransNum"];
					this.piw["GPS_X"] = this.piq["GPS_X"];
					this.piw["GPS_Y"] = this.piq["GPS_Y"];
					this.pnn.Text = this.piq["Subject"].ToString().Trim();
					key = this.piq["id"].ToString().Trim();
					this.piw.EndEdit();
				}
				catch
				{
				}
			}
			this.piq.Close();
			try
			{
				// pnf.SalesDetail is cleared only while piv still holds rows, and any exception
				// from it is ignored.
				if (this.piv.Count > 0)
					this.pnf.SalesDetail.Clear();
			}
			catch
			{
			}
			this.pgs.Parameters["id"].Value = key;
			this.piq = this.pgs.ExecuteReader();
			while (this.piq.Read())
			{
				try
				{
					// Each detail row is appended with AddNew and then filled through the binding
					// manager's Current row.
					this.BindingContext[this.piv].AddNew();
					this.piw = (System.Data.DataRowView)this.BindingContext[this.piv].Current;
					try
					{
						// A null or non-numeric Quantity becomes 0. Price is treated the same way
						// below.
						quantity = double.Parse(this.piq["Quantity"].ToString());
					}
					catch
					{
						quantity = 0;
					}
					try
					{
						price = double.Parse(this.piq["Price"].ToString());
					}
					catch
					{
						price = 0.0;
					}
					// For example, quantity 3 and price 12.5 give an Amount of 37.5. If either is
					// 0, Amount is set to 0.
					if (quantity != 0.0 & price != 0.0)
						this.piw["Amount"] = quantity * price;
					else
						this.piw["Amount"] = 0;
					this.piw["ItemCode"] = this.piq["ItemCode"];
					this.piw["ItemCodeBar"] = "SyncCash";
					this.piw["ItemDesc2"] = "";
					this.piw["ItemDesc"] = this.piq["ItemDesc"];
					this.piw["Post_QTY"] = quantity;
					this.piw["Stock_cd"] = this.piq["Stock_cd"];
					this.piw["SalesType"] = this.piq["SalesType"];
					this.piw["Price"] = price;
					this.piw["Location"] = this.piq["Location"];
					this.piw["SubUnit"] = this.piq["SubUnit"];
					this.piw["Unit"] = this.piq["Unit"];
					this.piw["TaxMask"] = this.piq["TaxMask"];
					this.piw["TaxType"] = this.piq["TaxType"];
					// The row id comes from pth's text, not from the reader, and Approve_dt uses
					// only the date part of ptc.
					this.piw["id"] = this.pth.Text;
					this.piw["Quantity"] = quantity;
					this.piw["Payment"] = this.piq["Payment"];
					this.piw["Memo"] = this.piq["Memo"];
					this.piw["TotalV_Tax"] = this.piq["TotalV_Tax"];
					this.piw["Comment"] = this.piq["Comment"];
					this.piw["ItemType"] = this.piq["ItemType"];
					this.piw["TotalTaxable"] = this.piq["TotalTaxable"];
					this.piw["GroupType"] = this.piq["GroupType"];
					this.piw["Approve_dt"] = this.ptc.Value.Date;
					this.piw.EndEdit();
				}
				catch
				{
				}
			}
			this.piq.Close();
			FrmMain.ConnectionStd.Close();
			// pjl is false while the rows load and is set true only after CalculateTotals has run.
			this.CalculateTotals();
			this.pjl = true;
			this.ShowCustomerAddress();
		}

		/// <summary>
		/// Reloads the transaction named in pth only while pjj is set.
		/// </summary>
		private void pxf(object sender, System.EventArgs e)
		{
			if (this.pjj)
				this.LoadTransaction(this.pth.Text);
		}

		/// <summary>
		/// Enter moves focus forward. Otherwise, while pjc is set and pkw already holds an accepted
		/// code, every key is swallowed with Can_not_change, so an accepted code can't be retyped.
		/// </summary>
		private void InvoiceNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char keyChar = e.KeyChar;
			if (keyChar == '\r')
			{
				this.ProcessTabKey(true);
			}
			else if (this.pjc)
			{
				if (!string.IsNullOrEmpty(this.pkw))
				{
					this.piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Asks to save only when pjh is set together with pjc or pjb.
		/// </summary>
		private void InvoiceNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((this.pjb || this.pjc) && this.pjh)
				this.PromptSaveChanges();
		}

		/// <summary>
		/// Checks the code typed in pth. Empty text shows Code_is_required and refocuses the box. A
		/// code that CheckExisting(4, text) reports as free is accepted once: it goes into the
		/// current pnb row with FrmMain defaults, and pjg is set so that InvoiceNo_Validating won't
		/// run this again. A code that already exists is replaced by the next number.
		/// </summary>
		private void pxi()
		{
			string text = this.pth.Text.Trim();
			if (string.IsNullOrEmpty(text))
			{
				this.piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_is_required);
				this.pth.Select();
				return;
			}
			// If the code is free but pkw is already set, nothing changes and the method returns.
			if (!this.piz.CheckExisting(4, text))
			{
				if (string.IsNullOrEmpty(this.pkw))
				{
					this.pkw = text;
					this.piw = (System.Data.DataRowView)this.BindingContext[this.pnb].Current;
					this.piw.BeginEdit();
					this.piw["Code"] = text;
					this.piw["id"] = text;
					this.piw["SalesID"] = FrmMain.psEmployee_id;
					this.piw["ExistingCost"] = FrmMain.pbExclusive;
					this.piw["TaxOnTotal"] = FrmMain.pbTaxOnTotal;
					this.piw["TransNum"] = "";
					this.piw.EndEdit();
					this.psz.Items.Clear();
					// The accepted code is recorded through SaveLastNumberDep, and setting pjg
					// stops further checks.
					this.piz.SaveLastNumberDep("91", "91", text);
					this.pjg = true;
				}
				return;
			}
			this.piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
			this.pth.Select();
			// pll is advanced by AddNumber and written as Code into row pkf. The binding position
			// then moves to pkf and pkw is cleared, so a later check can accept a new code.
			this.pll = this.piz.AddNumber(this.pll);
			this.pnb[this.pkf]["Code"] = this.pll;
			this.BindingContext[this.pnb].Position = this.pkf;
			this.pkw = string.Empty;
		}

		/// <summary>
		/// Same existence check as pxi, but it returns a result: false only when the code exists.
		/// It has no empty-text check and writes no FrmMain defaults. It returns true for a free
		/// code even when pkw is already set, in which case nothing is written.
		/// </summary>
		private bool pxj()
		{
			string text = this.pth.Text.Trim();
			if (this.piz.CheckExisting(4, text))
			{
				this.piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				this.pth.Select();
				this.pkw = string.Empty;
				return false;
			}
			if (string.IsNullOrEmpty(this.pkw))
			{
				this.pkw = text;
				this.piw = (System.Data.DataRowView)this.BindingContext[this.pnb].Current;
				this.piw.BeginEdit();
				this.piw["Code"] = text;
				this.piw["id"] = text;
				this.piw.EndEdit();
				this.piz.SaveLastNumberDep("91", "91", text);
			}
			return true;
		}

		/// <summary>
		/// e.Cancel is never set, so focus leaves the box even when pxi rejects the code.
		/// </summary>
		private void InvoiceNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.pjc && !this.pjg)
				this.pxi();
		}

		/// <summary>
		/// Any key other than Enter or Escape, while neither pjc nor pjb is set, calls EditRecord
		/// and sets pjl. Several handlers below repeat this rule.
		/// </summary>
		private void HeaderField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!this.pjc)
			{
				if (!this.pjb && e.KeyChar != '\r' && e.KeyChar != '\x1b')
				{
					this.EditRecord();
					this.pjl = true;
				}
			}
		}

		/// <summary>
		/// A mouse press marks the date as touched, so InvoiceDate_ValueChanged treats the next
		/// change as an edit.
		/// </summary>
		private void InvoiceDate_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pjm = true;
		}

		/// <summary>
		/// Enter is turned into a TAB keystroke with SendKeys. Any key sets pjn, which lets
		/// Combo_SelectedIndexChanged count the next selection change as an edit.
		/// </summary>
		private void Combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys keyCode = e.KeyCode;
			if (keyCode == System.Windows.Forms.Keys.Return)
			{
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
			this.pjn = true;
		}

		/// <summary>
		/// A selection change made before any key or mouse input on a combo (pjn false) does not
		/// call EditRecord.
		/// </summary>
		private void Combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.pjc)
			{
				if (!this.pjb & this.pjn)
				{
					this.EditRecord();
					this.pjl = true;
				}
			}
		}

		private void Combo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pjn = true;
		}

		/// <summary>
		/// Up and Down change the picker's value, so they count as an edit when neither pjc nor pjb
		/// is set. Any key sets pjm.
		/// </summary>
		private void InvoiceDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys keyCode = e.KeyCode;
			if (keyCode == System.Windows.Forms.Keys.Return)
			{
				this.ProcessTabKey(true);
			}
			else if ((e.KeyCode == System.Windows.Forms.Keys.Down | e.KeyCode == System.Windows.Forms.Keys.Up) && !this.pjc && !this.pjb)
			{
				this.EditRecord();
				this.pjl = true;
			}
			this.pjm = true;
		}

		private void AmountBox_Validated(object sender, System.EventArgs e)
		{
			// Reformats only while pjc or pjb is set. The sender is cast to TextBox, so this
			// handler fits only TextBox controls.
			if (this.pjc || this.pjb)
			{
				System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
				// Empty or non-numeric text is left as typed; for valid text, 1234.5 is
				// shown as "1,234.5" and 1234.567 as "1,234.57".
				decimal value;
				if (decimal.TryParse(textBox.Text, out value))
					textBox.Text = value.ToString("#,##0.##");
			}
		}

		private void RateBox_Validated(object sender, System.EventArgs e)
		{
			// pks takes the value only on the first change after a key press, because pjk is reset
			// here and set again by RateBox_KeyPress.
			if ((this.pjc || this.pjb) && this.pjk)
			{
				this.pjk = false;
				System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
				double value;
				if (double.TryParse(textBox.Text, out value))
					this.pks = value;
			}
		}

		/// <summary>
		/// Enter neither edits nor sets pjk. Escape sets pjk but does not call EditRecord.
		/// </summary>
		private void RateBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!this.pjc && !this.pjb && e.KeyChar != '\r' && e.KeyChar != '\x1b')
			{
				this.EditRecord();
				this.pjl = true;
			}
			if (e.KeyChar != '\r')
				this.pjk = true;
		}

		private void TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!this.pjc)
			{
				if (!this.pjb && e.KeyChar != '\r' && e.KeyChar != '\x1b')
				{
					this.EditRecord();
					this.pjl = true;
				}
			}
		}

		/// <summary>
		/// pjq is set for every key. The while loop runs at most once: it calls EditRecord only for
		/// keys other than Enter and Escape, and only while neither pjc nor pjb is set.
		/// </summary>
		private void textItemNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.pjq = true;

			if (!this.pjc)
			{
				while (!this.pjb)
				{
					if (e.KeyChar == '\r')
						break;
					if (e.KeyChar != '\x1b')
					{
						this.EditRecord();
						this.pjl = true;
						break;
					}
					break;
				}

			}

		}

		/// <summary>
		/// Delete counts as an edit only while neither pjc nor pjb is set. Down and Enter tab
		/// forward, and Up tabs back. If a flag is set, Delete matches none of the branches and
		/// does nothing.
		/// </summary>
		private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!this.pjc && !this.pjb && e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				this.EditRecord();
				this.pjl = true;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Down | e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.ProcessTabKey(true);
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				this.ProcessTabKey(false);
			}
		}

		/// <summary>
		/// Only the Delete key counts as an edit in this handler.
		/// </summary>
		private void textPayNote_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!this.pjc && (!this.pjb & e.KeyCode == System.Windows.Forms.Keys.Delete))
			{
				this.EditRecord();
				this.pjl = true;
			}
		}

		/// <summary>
		/// Enter moves focus forward. Every key, Enter included, sets pjo so the following check
		/// change is treated as user input.
		/// </summary>
		private void CheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
			if (e.KeyChar == '\r')
			{
				this.ProcessTabKey(true);
			}
			this.pjo = true;
		}

		private void CheckBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pjo = true;
		}

		/// <summary>
		/// EditRecord runs only when pjo is set and neither pjc nor pjb is. Totals are recalculated
		/// whenever pjo is set, even when pjc or pjb is set.
		/// </summary>
		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.pjc && !this.pjb & this.pjo)
			{
				this.EditRecord();
			}
			if (this.pjo)
			{
				this.pjl = true;
				this.CalculateTotals();
			}
		}

		/// <summary>
		/// Unlike CheckBox_CheckedChanged, pjl is set even without pjo. The print warning appears
		/// only when ptb is checked, piv has rows and FrmMain.pbIsWarningOn is on.
		/// </summary>
		private void chkCustomer_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.pjc && !this.pjb & this.pjo)
			{
				this.EditRecord();
			}
			this.pjl = true;
			if (this.pjo)
			{
				if (this.ptb.Checked && this.piv.Count > 0 && FrmMain.pbIsWarningOn)
				{
					this.piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
				}
				this.CalculateTotals();
			}
		}

		private void CheckBox_Enter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
			// The check box is highlighted while it has focus, and CheckBox_Leave restores the
			// colour held in piu.
			checkBox.BackColor = System.Drawing.Color.AntiqueWhite;
		}

		private void CheckBox_Leave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
			checkBox.BackColor = this.piu;
		}

		/// <summary>
		/// Clears pna's RowFilter so Find searches every row. DataView.Find matches on the view's
		/// Sort key. When nothing is found (-1), pky and the returned description both stay empty.
		/// </summary>
		private string pye(string itemCode)
		{
			string filter = "";
			this.pna.RowFilter = filter;
			int index = this.pna.Find(itemCode);
			string description = "";
			this.pky = "";
			if (index != -1)
			{
				this.pky = this.pna[index]["ItemCode"].ToString().Trim();
				description = this.pna[index]["ItemDesc"].ToString().Trim();
			}
			return description;
		}

		/// <summary>
		/// Fills detail row pkc of piv for itemCode from the pgu reader and picks its price. It
		/// also sets SalesTax and, for Assembly items, appends one zero-priced row per component.
		/// </summary>
		private void pyf(string itemCode)
		{
			double price = 0;
			double cost = 0;
			double taxRate = 0;
			double basePrice = 0;
			this.piv[this.pkc].Row["ItemCode"] = itemCode;
			this.piv[this.pkc].Row["ItemCodeBar"] = "SyncCash";
			this.piv[this.pkc].Row["ItemDesc2"] = "";
			// The row's Payment starts as the header's Subject. It may be replaced below by a
			// price from pgw.
			this.piv[this.pkc].Row["Payment"] = this.pnb[this.BindingContext[this.pnb].Position]["Subject"];
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			this.pgu.Parameters["ItemCode"].Value = itemCode;
			this.piq = this.pgu.ExecuteReader();
			string itemType = "";
			bool freeComponents = false;
			bool taxOnCost = false;
			while (this.piq.Read())
			{
				try
				{
					// Description source: with pbIsNoPOSODesc, ItemDesc is used and PosDesc goes
					// to Remark. With pbIsEngThai, ItemDescEng is used when psLanguage is "ENG"
					// and ItemDescPos otherwise. In every other case ItemDescPos is used.
					if (FrmMain.pbIsNoPOSODesc)
					{
						this.piv[this.pkc].Row["ItemDesc"] = this.piq["ItemDesc"];
						this.piv[this.pkc].Row["Remark"] = this.piq["PosDesc"];
					}
					else if (FrmMain.pbIsEngThai)
					{
						if (FrmMain.psLanguage == "ENG")
							this.piv[this.pkc].Row["ItemDesc"] = this.piq["ItemDescEng"];
						else
							this.piv[this.pkc].Row["ItemDesc"] = this.piq["ItemDescPos"];
					}
					else
					{
						this.piv[this.pkc].Row["ItemDesc"] = this.piq["ItemDescPos"];
					}
					this.piv[this.pkc].Row["GroupType"] = this.piq["GroupType"];
					this.piv[this.pkc].Row["Category"] = this.piq["Category"];
					this.piv[this.pkc].Row["Post_QTY"] = 1;
					this.piv[this.pkc].Row["Quantity"] = 1;
					this.piv[this.pkc].Row["Factor"] = 1;
					this.piv[this.pkc].Row["Location"] = FrmMain.pszLocation;
					itemType = this.piq["ItemType"].ToString().Trim();
					try
					{
						freeComponents = (bool)this.piq["ComponentFree"];
					}
					catch
					{
					}
					this.piv[this.pkc].Row["ItemType"] = this.piq["ItemType"];
					try
					{
						// Service and Non-Stock items use SubUnit, and all other types use
						// DefaultUnit. If that fails, the Code of pmd's first entry is used.
						if (itemType == "Service" || itemType == "Non-Stock")
							this.piv[this.pkc].Row["SubUnit"] = this.piq["SubUnit"].ToString();
						else
							this.piv[this.pkc].Row["SubUnit"] = this.piq["DefaultUnit"].ToString();
					}
					catch
					{
						MiscTable miscTable = (MiscTable)this.pmd[0];
						this.piv[this.pkc].Row["SubUnit"] = miscTable.Code;
					}
					// A failed parse leaves the previous value, which starts at 0. The same holds
					// for TaxRate, IsTaxOnCost and Cost below.
					try
					{
						basePrice = double.Parse(this.piq["SalesPrice"].ToString());
					}
					catch
					{
					}
					try
					{
						taxRate = double.Parse(this.piq["TaxRate"].ToString());
					}
					catch
					{
					}
					try
					{
						taxOnCost = (bool)this.piq["IsTaxOnCost"];
					}
					catch
					{
					}
					try
					{
						cost = double.Parse(this.piq["Cost"].ToString());
					}
					catch
					{
					}
					try
					{
						this.piv[this.pkc].Row["Unit"] = (bool)this.piq["Unit"];
					}
					catch
					{
						this.piv[this.pkc].Row["Unit"] = false;
					}
					try
					{
						this.piv[this.pkc].Row["TaxMask"] = (bool)this.piq["TaxMask"];
					}
					catch
					{
						this.piv[this.pkc].Row["TaxMask"] = false;
					}
					// When the header's TotalV_Tax is empty, the value is taken from the png row
					// matching the item's GroupCode. If there is no match, the row's value is left
					// unchanged.
					if (string.IsNullOrEmpty(this.pnb[this.BindingContext[this.pnb].Position]["TotalV_Tax"].ToString()))
					{
						int index = this.png.Find(this.piq["GroupCode"].ToString().Trim());
						if (index != -1)
							this.piv[this.pkc].Row["TotalV_Tax"] = this.png[index]["TotalV_Tax"];
					}
					else
					{
						this.piv[this.pkc].Row["TotalV_Tax"] = this.pnb[this.BindingContext[this.pnb].Position]["TotalV_Tax"];
					}
				}
				catch (System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}
			this.piq.Close();
			// When plh equals pli, the price comes from pgw for this item and the header's
			// TransNum. With pbIsLPDiscount and a positive result, that value goes to Payment and
			// the price becomes the base price. For example, pgw 80 with base 100 gives Payment 80
			// and Price 100; without the flag, Price is 80.
			if (this.plh == this.pli)
			{
				this.pgw.Parameters["ItemCode"].Value = itemCode;
				this.pgw.Parameters["TransNum"].Value = this.pnb[this.BindingContext[this.pnb].Position]["TransNum"];
				try
				{
					price = double.Parse(this.pgw.ExecuteScalar().ToString());
				}
				catch
				{
				}
				if (FrmMain.pbIsLPDiscount && price > 0)
				{
					this.piv[this.pkc].Row["Payment"] = price;
					price = basePrice;
				}
			}
			else if (this.plh == this.plj)
			{
				// When plh equals plj the base price is used directly. Otherwise the pgv lookup
				// uses the price group plh and ptc's date.
				price = basePrice;
			}
			else
			{
				this.pgv.Parameters["ItemCode"].Value = itemCode;
				this.pgv.Parameters["@PriceGroup"].Value = this.plh;
				this.pgv.Parameters["Approve_dt"].Value = this.ptc.Value.Date;
				try
				{
					price = double.Parse(this.pgv.ExecuteScalar().ToString());
				}
				catch
				{
				}
			}
			// A failed or null lookup leaves the price at 0, so it falls back to SalesPrice.
			if (price == 0)
			{
				price = basePrice;
			}
			this.piv[this.pkc].Row["Price"] = price;
			if (taxOnCost)
			{
				// With tax on cost, SalesTax is the cost grossed up by the rate. For example, rate
				// 7 and cost 100 with piDecimal 2 give 107.00. Otherwise the rate itself is
				// stored.
				this.piv[this.pkc].Row["SalesTax"] = System.Math.Round((1 + taxRate / 100.0) * cost, FrmMain.piDecimal, FrmMain.pMRound);
			}
			else
			{
				this.piv[this.pkc].Row["SalesTax"] = taxRate;
			}
			// Amount equals the price because Quantity was set to 1 above.
			this.piv[this.pkc].Row["Amount"] = price;
			this.piv[this.pkc].EndEdit();
			// Component rows get Price and Amount 0, and ItemType Free or Part depending on
			// ComponentFree. TaxType holds the parent item code, and SalesType receives the
			// Post_QTY value.
			if (itemType == "Assembly")
			{
				this.phu.Parameters["ItemCode"].Value = itemCode;
				this.piq = this.phu.ExecuteReader();
				while (this.piq.Read())
				{
					this.BindingContext[this.piv].AddNew();
					this.piw = (System.Data.DataRowView)this.BindingContext[this.piv].Current;
					this.piw["ItemCode"] = this.piq["SubItemCode"];
					this.piw["ItemDesc"] = this.piq["ItemDesc"];
					this.piw["Post_QTY"] = this.piq["Post_QTY"];
					this.piw["SalesType"] = this.piq["Post_QTY"];
					this.piw["SubUnit"] = this.piq["SubUnit"];
					this.piw["Price"] = 0;
					this.piw["Amount"] = 0;
					if (freeComponents)
						this.piw["ItemType"] = "Free";
					else
						this.piw["ItemType"] = "Part";
					try
					{
						this.piw["TaxMask"] = (bool)this.piq["TaxMask"];
					}
					catch
					{
						this.piw["TaxMask"] = false;
					}
					this.piw["TaxType"] = itemCode;
					this.piw["Location"] = FrmMain.pszLocation;
					this.piw.EndEdit();
				}
				this.piq.Close();
			}
			FrmMain.ConnectionStd.Close();
			this.gridControlDetail.RefreshDataSource();
			this.prv.RefreshDataSource();
			// Both grids are redrawn, and pky is set to the item code last.
			this.pky = itemCode;
		}

		private void InvoiceDate_ValueChanged(object sender, System.EventArgs e)
		{
			// A date change counts as an edit only after pjm has been set by a mouse press or key,
			// and only while neither pjc nor pjb is set.
			if (!this.pjc)
			{
				if (!this.pjb & this.pjm)
				{
					this.EditRecord();
					this.pjl = true;
				}
			}
		}
	}
}
