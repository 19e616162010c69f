/*
 * Drives a requisition form: it loads requisition headers and details into shared tables, reacts
 * to keys, clicks and focus changes, checks the document reference and fills detail rows for a
 * chosen item. Each query method opens the shared FrmMain.ConnectionStd only when it is closed,
 * runs a parameterized command into a table and then closes it again. Input handlers raise the
 * flags jxm and jxn, and deactivate handlers use those flags to call DataEdit and set jxo. The
 * printing methods build a report from the entry selected in kas, reusing the cached report while
 * the selection name stays the same.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrinting;

namespace LorveNia
{
	public partial class FrmSalesDemoRT : MDIForm
	{
		private void OnAccept(object sender, System.EventArgs e)
		{
			// The stream is rewound before restoring so the layout is read from its start, and
			// rewound again afterwards so the next call can read it again.
			kes.Seek(0, System.IO.SeekOrigin.Begin);
			kbx.RestoreLayoutFromStream(kes);
			kes.Seek(0, System.IO.SeekOrigin.Begin);
			
			ket.Seek(0, System.IO.SeekOrigin.Begin);
			kbp.RestoreLayoutFromStream(ket);
			ket.Seek(0, System.IO.SeekOrigin.Begin);
		}

		private void OnSelectedIndexChanged_TabControl1(object sender, System.EventArgs e)
		{
			switch(jzo.SelectedIndex)
			{
				case 0:
					// On the first tab, when jxd or jxe is set, the toolbar is limited to save,
					// restore, delete and recur; otherwise the saved toolbar state jwu is applied.
					if (jxd || jxe)
						RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
					else
						RefreshToolbar(jwu);
					break;
				case 1:
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint);
					break;
			}
		}
		
		private void eGetRequitonRecords(string sCode)
		{
			Cursor proWait = Cursors.WaitCursor;
			Cursor.Current = proWait;

			// Clears the three change flags so that only edits made after this reload can switch
			// the form into edit mode.
			jxm = false;
			jxn = false;
			jxo = false;

			// A position of -1 means jzx has no current header row, so nothing is loaded and only
			// the cursor is reset.
			int iPos = BindingContext[jzx].Position;
			if (iPos != -1)
			{
				// Find returns -1 when the lookup value is missing, and the check below then skips
				// the serial query.
				BindingContext[kbb].Position = kbb.Find(kcp.EditValue);
				// The grid is detached during the reload and reattached at the end even when no
				// detail rows came back.
				kcq.DataSource = null;
				try
				{
					kab.Value = (DateTime) jzx[iPos]["RequisitionDate"];
					kak.Value = (DateTime) jzx[iPos]["DocDate"];
				}
				catch
				{}

				try
				{
					kaa.RequisitionDetail.Clear();
				}
				catch
				{}
				jut.Parameters["DocNo"].Value = sCode;

				if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
				
				try
				{
					kaa.RequisitionDetail.Load(jut.ExecuteReader());
				}
				catch
				{}
				
				FrmMain.ConnectionStd.Close();
				// AcceptChanges marks the freshly loaded rows as unchanged, so only later user
				// edits appear as modifications.
				if (jwx.Count > 0)
				{
					Calculate_Amount();
					jwx.Table.AcceptChanges();
					jwx.Sort = "DocNo";
					if (BindingContext[kbb].Position != -1)
						GetInventorySerial(kbb[BindingContext[kbb].Position]["ItemNo"]);

					LoadSerialsForInvoice(sCode);
					LoadSerialCS(sCode);
				}
				kcq.DataSource = jwx;
			}
			Cursor.Current = Cursors.Default;
		}

		private void GetRequisitionRecords()
		{
			DateTime dtStart = kbl.Value;
			DateTime dtEnd = kbj.Value;

			// Going through the short date string drops the time of day, and the end moves to
			// midnight of the following day, so a 09:00 end time still covers the whole final day.
			dtStart = DateTime.Parse(dtStart.ToShortDateString());
			dtEnd = DateTime.Parse(dtEnd.ToShortDateString());
			dtEnd = dtEnd.AddDays(1);
		
			// Header and detail commands get the same bounds so both tables cover the same date
			// range.
			jwc.Parameters["@SDate"].Value = dtStart;
			jwc.Parameters["@EDate"].Value = dtEnd;
			jwb.Parameters["@SDate"].Value = dtStart;
			jwb.Parameters["@EDate"].Value = dtEnd;
			
			try
			{
				if (kaa.RequisitionDetailR.Rows.Count > 0)
					kaa.RequisitionDetailR.Clear();
				
				if (kaa.RequisitionR.Rows.Count > 0)
					kaa.RequisitionR.Clear();
			}
			catch
			{}

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

			try
			{
				kaa.RequisitionR.Load(jwc.ExecuteReader());
			}
			catch
			{}

			try
			{
				kaa.RequisitionDetailR.Load(jwb.ExecuteReader());
			}
			catch
			{}

			FrmMain.ConnectionStd.Close();
		}

		private void OnTabControl1_Click(object sender, System.EventArgs e)
		{
			// A reload happens only when jxl is set and the header view has rows; the current
			// position picks the DocNo.
			if (jxl && jzx.Count > 0)
				eGetRequitonRecords(jzx[BindingContext[jzx].Position]["DocNo"].ToString().Trim());
		}

		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char Facker = e.KeyChar;

			// Character 13 is Enter and moves focus forward like Tab; other keys are refused with
			// a message and marked handled while jxe is set and jyh already holds a reference.
			if (Facker == 13)
			{
				ProcessTabKey(true);
			}
			else if (jxe && !String.IsNullOrEmpty(jyh))
			{
				jxb.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}

		private void OnActivate_GroupBe(object sender, System.EventArgs e)
		{
			// kfu runs only while jxd or jxe is set and jxj is true.
			if ((jxd || jxe) && jxj)
				kfu();
		}
		
		private void OnLeave_Reference()
		{
			string sRef = jzr.Text.Trim();
				
			// An empty reference is refused and focus goes back to the reference box.
			if (String.IsNullOrEmpty(sRef))
			{
				jxb.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_Empty);
				jzr.Select();
				return;
			}

			// On a duplicate, jym is advanced with AddNumber and written as the current row's
			// DocNo, and jyh is cleared so the next accepted reference is stored anew.
			if (jxb.CheckExisting(4, sRef))
			{
				jxb.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				jzr.Select();
				jym = jxb.AddNumber(jym);
				jzx[jye]["DocNo"] = jym;
				this.BindingContext[jzx].Position = jye;
				jyh = string.Empty;
			}
			else if (String.IsNullOrEmpty(jyh))
			{
				jyh = sRef;
				jwy = (DataRowView) this.BindingContext[jzx].Current;
				jwy.BeginEdit();
				jwy["DocNo"] = sRef;
				jwy["TaxOption"] = jyl;
				jwy["EmployeeID"] = FrmMain.psEmployee_id;
				jwy.EndEdit();
				jxb.SaveLastNumberDep("OtherMasterSetting", "InventoryIN", sRef);
				jxi = true;
			}
		}

		/// <summary>
		/// Unlike OnLeave_Reference, returns false on a duplicate without proposing a new number,
		/// does not refuse an empty text, and writes only DocNo.
		/// </summary>
		private bool Check_Reference()
		{
			string sRef = jzr.Text.Trim();
			
			if (jxb.CheckExisting(4, sRef))
			{
				jxb.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				jzr.Select();
				jyh = string.Empty;
				return false;
			}

			if (String.IsNullOrEmpty(jyh))
			{
				jyh = sRef;
				jwy = (DataRowView) this.BindingContext[jzx].Current;
				jwy.BeginEdit();
				jwy["DocNo"] = sRef;
				jwy.EndEdit();
				jxb.SaveLastNumberDep("OtherMasterSetting", "InventoryIN", sRef);
			}
			return true;
		}

		private void OnValidating_Reference(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (jxe && !jxi)
				OnLeave_Reference();
		}

		private void OnKeyPress_Header(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keys in the header start editing only when the form is not already in an edit mode;
			// Enter and Escape never count as an edit.
			if (jxe || jxd)
				return;
			if (e.KeyChar == '\r' || e.KeyChar == (char) 27)
				return;
			DataEdit();
			jxo = true;
		}

		private void OnKeyUp_Qty(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete outside an edit mode starts editing and returns without moving focus.
			if (!jxe && !jxd && e.KeyCode == Keys.Delete)
			{
				DataEdit();
				jxo = true;
				return;
			}

			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
				ProcessTabKey(true);
			else if (e.KeyCode == Keys.Up)
				ProcessTabKey(false);
		}

		private void OnKeyPress_Detail(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (jxe || jxd)
				return;
			if (e.KeyChar == '\r' || e.KeyChar == (char) 27)
				return;
			DataEdit();
			jxo = true;
		}

		private void OnKeyUp_gridView(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SendKeys.Send("{Tab}");
			// jxm records that the grid was touched; OnDeactivate_gridView turns that into an edit
			// once focus leaves.
			jxm = true;
		}

		private void OnDeactivate_gridView(object sender, System.EventArgs e)
		{
			if (!jxe && !jxd && jxm)
			{
				DataEdit();
				jxo = true;
			}
		}

		private void OnEditValueChanged_Lookup(object sender, System.EventArgs e)
		{
			// Only changes made while the lookup editor has focus count, so values set by code
			// neither start an edit nor reload serials.
			if (kcp.EditorContainsFocus && !jxe && !jxd)
				DataEdit();

			if (kcp.EditorContainsFocus)
			{
				this.BindingContext[kbb].Position = kbb.Find(kcp.EditValue);
				if (BindingContext[kbb].Position != -1)
					GetInventorySerial(kbb[BindingContext[kbb].Position]["ItemNo"]);
			}
		}

		private void OnClosed_Lookup(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			ProcessTabKey(true);
		}
		
		private void GetInventorySerial(object ItemNo)
		{
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
				
			// The serial table is cleared first so rows of a previously chosen item do not mix
			// with the new ones.
			if (kaa.InventorySerial1.Rows.Count > 0)
				kaa.InventorySerial1.Clear();
				
			jvb.Parameters["ItemNo"].Value = ItemNo;
			try
			{
				kaa.InventorySerial1.Load(jvb.ExecuteReader());
			}
			catch
			{}
				
			FrmMain.ConnectionStd.Close();
		}

		private void gridView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			jxm = true;
		}

		private void OnDown_gridView(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode) 
			{
				case Keys.Return:
					ProcessTabKey(true);
					break;
				case Keys.Up:
				case Keys.Down:
					if (!jxe && !jxd)
					{
						DataEdit();
						jxo = true;
					}
					break;
			}
			jxm = true;
		}

		private void gridView1_Click(object sender, System.EventArgs e)
		{
			jxm = true;
		}

		private void chkCheckBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				ProcessTabKey(true);
			jxn = true;
		}

		private void OnMouseUp_Chk(object sender, MouseEventArgs e)
		{
			jxn = true;
		}

		private void OnDeactivate_CheckBox1(object sender, EventArgs e)
		{
			// DataEdit runs only when the checkbox was touched outside an edit mode, jxo is set in
			// every case, and totals are recalculated only after a touch.
			if (!jxe && !jxd && jxn)
				DataEdit();
			jxo = true;
			if (jxn)
				Calculate_Amount();
		}

		private void OnEnter_CheckBox(object sender, System.EventArgs e)
		{
			CheckBox chk = (CheckBox) sender;
			chk.BackColor = System.Drawing.Color.AntiqueWhite;
		}

		private void OnLeave_CheckBox(object sender, System.EventArgs e)
		{
			CheckBox chk = (CheckBox) sender;
			chk.BackColor = jww;
		}

		private void InitialUnitOfMeaturement()
		{
			string sU1 = ""; string sU2 = "";
			int i = BindingContext[jwx].Position;
			// The filter is cleared so Find searches every row by the view's sort key; an unknown
			// item leaves both units as empty strings.
			jzw.RowFilter = "";
			int iFind = jzw.Find(jwx[i]["ItemNo"].ToString().Trim());
			if (iFind != -1)
			{
				sU1 = jzw[iFind]["UnifyUnit1"].ToString().Trim();
				sU2 = jzw[iFind]["UnifyUnit2"].ToString().Trim();
			}
			// jze is rebuilt with the first unit followed by the second.
			jze.Clear();
			FrmMain.SetComboBoxDataUN(sU1, jze);		
			FrmMain.SetComboBoxDataUN(sU2, jze);		
		}

		private string GetUnitName(string sU)
		{
			jzw.RowFilter = "";
			int i = jzw.Find(sU);
			string Desc = "";
			// jyi is reset and then set to the matching row's ItemNo, so it stays empty when sU is
			// not found.
			jyi = "";
			if (i != -1)
			{
				jyi = jzw[i]["ItemNo"].ToString().Trim();
				Desc = jzw[i]["Description"].ToString().Trim();
			}
			return Desc;
		}

		private void Calculate_Amount()
		{	
			// Amounts that are null or not double are caught and counted as zero, so 100.5, DBNull
			// and 20 add up to 120.5.
			jyf = 0.0;
			for (int j = 0; j < jwx.Count; j++)
			{
				double dAmount = 0.0;
				try
				{
					dAmount = (double) jwx[j]["Amount"];
				}
				catch
				{ }
				if (dAmount != 0)
					jyf += dAmount;
			}
			kcq.RefreshDataSource();
		}

		private void GetItemDetail(string sItemNo)
		{
			double dPrice = 0.0;
			jwx[jya].Row["ItemNo"] = sItemNo;

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

			juw.Parameters["ItemNo"].Value = sItemNo;
			jws = juw.ExecuteReader();
			// Every reader row overwrites the same detail row, so the last returned row's values
			// and price win.
			while (jws.Read())
			{
				try
				{
					if (FrmMain.pbIsNoPOSODesc)
					{
						jwx[jya].Row["Description"] = jws["Description"];
						jwx[jya].Row[bv.axad(17936)] = jws[bv.axad(59201)];
					}
					else if (FrmMain.pbIsEngThai)
					{
						if (FrmMain.psLanguage == bv.axad(4583))
							jwx[jya].Row["Description"] = jws[bv.axad(58531)];
						else
							jwx[jya].Row["Description"] = jws[bv.axad(59208)];
					}
					else
					{
						jwx[jya].Row["Description"] = jws[bv.axad(59208)];
					}

					jwx[jya].Row[bv.axad(19815)] = jws[bv.axad(19815)];
					jwx[jya].Row[bv.axad(16602)] = 1;
					jwx[jya].Row[bv.axad(18322)] = 1;
					// With no location selected, FrmMain.pszLocation is used as the location.
					if (kal.SelectedIndex == -1)
						jwx[jya].Row[bv.axad(18279)] = FrmMain.pszLocation;
					else
						jwx[jya].Row[bv.axad(18279)] = kal.SelectedValue.ToString();

					jwx[jya].Row[bv.axad(33108)] = jws[bv.axad(33108)];
					try
					{
						jwx[jya].Row["UnifyUnit1"] = jws["UnifyUnit2"].ToString();
					}
					catch
					{
						MiscTable mt = (MiscTable) jze[0];
						jwx[jya].Row["UnifyUnit1"] = mt.Code;
					}

					try
					{
						dPrice = double.Parse(jws[bv.axad(85014)].ToString());
					}
					catch
					{
						dPrice = 0.0;
					}

					try
					{
						jwx[jya].Row[bv.axad(53722)] = (bool) jws[bv.axad(53722)];
					}
					catch
					{
						jwx[jya].Row[bv.axad(53722)] = false;
					}

					try
					{
						jwx[jya].Row[bv.axad(53514)] = (bool) jws[bv.axad(53514)];
					}
					catch
					{
						jwx[jya].Row[bv.axad(53514)] = false;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			jws.Close();

			// Both price columns take dPrice, which stays 0 when the reader returned no rows.
			jwx[jya].Row[bv.axad(84158)] = dPrice;
			jwx[jya].Row["Amount"] = dPrice;
			jwx[jya].Row[bv.axad(113808)] = bv.axad(85031);
			jwx[jya].EndEdit();

			FrmMain.ConnectionStd.Close();
			kcq.RefreshDataSource();
			jyi = sItemNo;
		}

		private void LoadLastReport()
		{
			if (kas.Items.Count > 0)
			{
				// Restores the report last chosen for this form's title and falls back to the
				// first entry when that name is not in the list.
				string sLast = jxb.GetLastReport(this.Text + bv.axad(64404));
				kas.SelectedIndex = kas.FindString(sLast);
				if (kas.SelectedIndex == -1)
					kas.SelectedIndex = 0;
			}
		}
		
		private void GetRequisitionPrint()
		{
			if (kas.SelectedIndex == -1)
				return;

			Cursor proWait = Cursors.WaitCursor;
			Cursor.Current = proWait;
		
			// keu caches the selected report name, so the report is rebuilt and the choice saved
			// only when the selection changes.
			if (keu != kas.Text)
			{
				keu = kas.Text;
				jxb.SaveLastReport(this.Text + bv.axad(64404), kas.Text);

				jun = new DevExpress.XtraReports.UI.XtraReport();
				jxb.CreateReport(jun, Int32.Parse(kas.SelectedValue.ToString()));
			}
			// checkBox1 chooses between preparing all orders and only the current one.
			if (checkBox1.Checked)
				PrepareAllOrdersReport();
			else
				PrepareCurrentOrderReport();
				
			jun.DataSource = kbc;
			jun.DataMember = "Requisition";
			ReportPrintTool reportPrintTool1 = new ReportPrintTool(jun);
			// The document is built before display; jxq chooses the print dialog over the preview,
			// and the cursor is reset first so it does not stay busy during the dialog.
			reportPrintTool1.Report.CreateDocument(false);
			if (jxq)
			{
				Cursor.Current = Cursors.Default;
				reportPrintTool1.PrintDialog();
			}
			else { reportPrintTool1.ShowPreviewDialog(); }
			// The print tool is disposed once the modal dialog returns.
			reportPrintTool1.Dispose();
		}

	}
}
