/*
 * Builds the rows that purchase order reports print from, and handles the form's currency,
 * address, amount-box and line-validation events. PreparePrintData copies the current afal row
 * into one new afdl header row and each aewx line into a new afdm row. PrepareBatchPrintData does
 * the same for every afal row and fills the detail rows from a database query.
 * PrepareColumnPrintData turns the lines into afic rows, one per item and batch, with quantities
 * spread into Col1..ColN by Size. The print methods clear their target tables first, and new rows
 * are reached through the Position that AddNew leaves on the BindingContext.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmPurchaseOrder : MDIForm
	{
		private void PreparePrintData(bool loadPictures)
		{
			// Calculator runs before aeyi and aeyl are read below for the paid, balance and total
			// fields.
			this.Calculator();
			double num7 = 0.0;
			double num5 = 0.0;
			int index;
			// The connection is opened only when pictures are wanted, because only the picture
			// query uses it here.
			if (loadPictures && FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Each clear sits in an empty catch, so a table missing from afdk (the Tables indexer
			// then gives null) does not stop the print.
			try
			{
				this.afdk.Tables["tblPIDtl"].Clear();
			}
			catch
			{
			}
			try
			{
				this.afdk.Tables["tblP"].Clear();
			}
			catch
			{
			}
			// After AddNew the binding Position points at the new row, so num8 indexes the header
			// row being filled and num9 the order shown on the form.
			this.BindingContext[this.afdl].AddNew();
			int num8 = this.BindingContext[this.afdl].Position;
			int num9 = this.BindingContext[this.afal].Position;
			FrmMain.SetCompanyAddress(this.afdl[num8].Row);
			// If the vendor is not found (-1), the vendor address fields are left as they are.
			int index1 = this.afdh.Find(this.afal[num9]["VendorID"]);
			if (index1 != -1)
			{
				FrmMain.SetVendorAddressS(this.afdl[num8].Row, this.afdh[index1].Row);
			}
			// If either value is DBNull the cast throws and num7 stays 0. For example,
			// TransBalance 1000 and DepositAmt 300 give a DepositBal of 700.
			try
			{
				num7 = (double)this.afal[num9]["TransBalance"] - (double)this.afal[num9]["DepositAmt"];
			}
			catch
			{
			}
			this.afdl[num8]["MasterNum"] = this.afal[num9]["MasterNum"];
			this.afdl[num8]["UniReference"] = this.afal[num9]["UniReference"];
			this.afdl[num8]["VendorInvNo"] = this.afal[num9]["Remark"];
			this.afdl[num8]["BankAccount"] = this.afal[num9]["BankAccount"];
			this.afdl[num8]["EmpID"] = this.afal[num9]["EmpID"];
			this.afdl[num8]["TransDate"] = this.afal[num9]["TransDate"];
			this.afdl[num8]["DepositAmt"] = this.afal[num9]["DepositAmt"];
			this.afdl[num8]["DepositRefer"] = this.afal[num9]["DepositRefer"];
			this.afdl[num8]["DepositDate"] = this.afal[num9]["DepositDate"];
			this.afdl[num8]["ContactID"] = this.afal[num9]["ContactID"];
			this.afdl[num8]["DepositBal"] = num7;
			this.afdl[num8]["TransBalance"] = this.afal[num9]["TransBalance"];
			this.afdl[num8]["DepositBonus"] = this.afal[num9]["DepositBonus"];
			this.afdl[num8]["BonusBal"] = this.afal[num9]["BonusBal"];
			this.afdl[num8]["PaidAmount"] = this.aeyl;
			// The balance is aeyi minus aeyl. For example, a total of 500 with 200 paid prints
			// 300.
			this.afdl[num8]["BalanceAmount"] = this.aeyi - this.aeyl;
			this.afdl[num8]["TotalAmount"] = this.aeyi;
			this.afdl[num8]["EmpName"] = FrmMain.GetDescription(this.afal[num9]["EmpName"].ToString().Trim(), this.aezj);
			this.afdl[num8]["MasterCurrency"] = FrmMain.GetDescription(this.afal[num9]["MasterCurrency"].ToString().Trim(), this.aezq);
			// DepositMsg1 and DepositMsg2 both go through StrNumber with the order currency; the
			// first takes the deposit balance and the second the line total aeyi.
			this.afdl[num8]["DepositMsg1"] = this.aexd.StrNumber(num7.ToString(FrmMain.pszNumberF0), this.afal[num9]["MasterCurrency"]);
			this.afdl[num8]["DepositMsg2"] = this.aexd.StrNumber(this.aeyi.ToString(FrmMain.pszNumberF0), this.afal[num9]["MasterCurrency"]);
			this.afdl[num8]["ExchRate"] = this.afal[num9]["ExchRate"];
			this.afdl[num8]["TranTerm"] = FrmMain.GetDescription(this.afal[num9]["TranTerm"].ToString().Trim(), this.aeze);
			this.afdl[num8]["ShipVia"] = this.afal[num9]["ShipVia"];
			this.afdl[num8]["ShipMethod"] = this.afal[num9]["ShipMethod"];
			this.afdl[num8]["FOB"] = this.afal[num9]["FOB"];
			this.afdl[num8]["Company"] = this.afal[num9]["Company"];
			this.afdl[num8]["Address1"] = this.afal[num9]["Address1"];
			this.afdl[num8]["Address2"] = this.afal[num9]["Address2"];
			this.afdl[num8]["Class"] = FrmMain.GetDescription(this.afal[num9]["Class"].ToString().Trim(), this.aezf);
			FrmMain.SetShipAddress(this.afdl[num8].Row, this.afal[num9].Row);
			this.afdl[num8].EndEdit();
			int num10 = 1;
			// Each aewx line, including lines with no quantity, gets exactly one afdm row, in view
			// order.
			for (int i = 0; i < this.aewx.Count; i++)
			{
				this.BindingContext[this.afdm].AddNew();
				num8 = this.BindingContext[this.afdm].Position;
				index = this.afak.Find(this.aewx[i]["ItemID"]);
				// ItemName is set only for Service or Stock lines whose item is found. If the line
				// keeps the master description it shows the master ItemName, otherwise it shows
				// the master ItemDesc.
				if (this.aewx[i]["ItemType"].ToString().Trim() == "Service" || this.aewx[i]["ItemType"].ToString().Trim() == "Stock")
				{
					if (index != -1)
					{
						if (this.aewx[i]["ItemDesc"].ToString().Trim() == this.afak[index]["ItemDesc"].ToString().Trim())
						{
							this.afdm[num8]["ItemName"] = FrmMain.GetDescription(this.afak[index]["ItemName"].ToString().Trim(), this.aezn);
						}
						else
						{
							this.afdm[num8]["ItemName"] = FrmMain.GetDescription(this.afak[index]["ItemDesc"].ToString().Trim(), this.aezn);
						}
					}
				}
				string description = FrmMain.GetDescription(this.aewx[i]["ItemDesc"].ToString().Trim(), this.aezn);
				this.afdm[num8]["ItemDesc"] = description;
				this.afdm[num8]["QtyUnit"] = this.aewx[i]["QtyUnit"];
				this.afdm[num8]["Ratio"] = this.aewx[i]["Ratio"];
				this.afdm[num8]["Abnormal"] = this.aewx[i]["Abnormal"];
				this.afdm[num8]["FinalTotalForeign"] = this.aewx[i]["FinalTotalForeign"];
				this.afdm[num8]["Remark"] = this.aewx[i]["Remark"];
				// A blank or non-numeric OrderQty parses as 0, which sends the line down the
				// no-quantity branch.
				try
				{
					num5 = double.Parse(this.aewx[i]["OrderQty"].ToString());
				}
				catch
				{
					num5 = 0.0;
				}
				// UnitSeq counts only lines with a positive quantity. For example, quantities 5, 0
				// and 3 get UnitSeq 1, none and 2.
				if (num5 > 0.0)
				{
					this.afdm[num8]["UnitSeq"] = num10;
					num10++;
					this.afdm[num8]["UnitDesc"] = num5.ToString(FrmMain.pszNumberF0) + " " + description;
					this.afdm[num8]["OrderQty"] = this.aewx[i]["OrderQty"];
					this.afdm[num8]["Quantity"] = this.aewx[i]["Quantity"];
					// With pbIsHidePrice set, price and amount are written as DBNull so the report
					// shows them blank.
					if (FrmMain.pbIsHidePrice)
					{
						this.afdm[num8]["Price"] = DBNull.Value;
						this.afdm[num8]["Amount"] = DBNull.Value;
					}
					else
					{
						this.afdm[num8]["Price"] = this.aewx[i]["Price"];
						this.afdm[num8]["Amount"] = this.aewx[i]["Amount"];
					}
				}
				else
				{
					this.afdm[num8]["UnitDesc"] = DBNull.Value;
					this.afdm[num8]["OrderQty"] = DBNull.Value;
					this.afdm[num8]["Quantity"] = DBNull.Value;
					this.afdm[num8]["Price"] = DBNull.Value;
					this.afdm[num8]["Amount"] = DBNull.Value;
				}
				this.afdm[num8]["MasterNum"] = this.afal[num9]["MasterNum"];
				this.afdm[num8]["ItemID"] = this.aewx[i]["ItemID"];
				this.afdm[num8]["Description"] = this.aewx[i]["Description"];
				// Stock details and pictures come from the item master, so they are filled only
				// when the item was found.
				if (index != -1)
				{
					if (loadPictures)
					{
						this.aewp.Parameters["ItemID"].Value = this.aewx[i]["ItemID"];
						// An empty catch absorbs a failed query or a result that is not a byte
						// array, and ItemPicture is then left unset.
						try
						{
							this.afdm[num8]["ItemPicture"] = (byte[])this.aewp.ExecuteScalar();
						}
						catch
						{
						}
					}
					this.afdm[num8]["ItemState"] = this.afak[index]["ItemStatus"];
					this.afdm[num8]["OnHandID"] = this.afak[index]["OnHand"];
					this.afdm[num8]["WHID"] = this.afak[index]["WHID"];
					this.afdm[num8]["WHArea"] = this.afak[index]["WHArea"];
					this.afdm[num8]["Note"] = this.afak[index]["Note"];
				}
				this.afdm[num8].EndEdit();
			}
			// The connection is closed whenever pictures were loaded, even if it was already open
			// on entry.
			if (loadPictures)
			{
				FrmMain.ConnectionStd.Close();
			}
		}

		private void PrepareBatchPrintData()
		{
			double num = 0.0;
			double num3 = 0.0;
			try
			{
				this.afdk.Tables["tblPIDtl"].Clear();
			}
			catch
			{
			}
			try
			{
				this.afdk.Tables["tblP"].Clear();
			}
			catch
			{
			}
			// One header row is built for every row afal currently exposes, so the batch follows
			// afal's filter and sort.
			for (int i = 0; i < this.afal.Count; i++)
			{
				BindingManagerBase bindingManagerBase = this.BindingContext[this.afdl];
				bindingManagerBase.AddNew();
				int num5 = this.BindingContext[this.afdl].Position;
				FrmMain.SetCompanyAddress(this.afdl[num5].Row);
				int index = this.afdh.Find(this.afal[i]["VendorID"]);
				if (index != -1)
				{
					FrmMain.SetVendorAddressS(this.afdl[num5].Row, this.afdh[index].Row);
				}
				num = 0.0;
				double total = 0.0;
				// total is read before num is computed. If DepositAmt is DBNull, total keeps
				// TransBalance and num stays 0.
				try
				{
					total = (double)this.afal[i]["TransBalance"];
					num = total - (double)this.afal[i]["DepositAmt"];
				}
				catch
				{
				}
				this.afdl[num5]["MasterNum"] = this.afal[i]["MasterNum"];
				this.afdl[num5]["UniReference"] = this.afal[i]["UniReference"];
				this.afdl[num5]["VendorInvNo"] = this.afal[i]["Remark"];
				this.afdl[num5]["BankAccount"] = this.afal[i]["BankAccount"];
				this.afdl[num5]["EmpID"] = this.afal[i]["EmpID"];
				this.afdl[num5]["TransDate"] = this.afal[i]["TransDate"];
				this.afdl[num5]["DepositAmt"] = this.afal[i]["DepositAmt"];
				this.afdl[num5]["DepositRefer"] = this.afal[i]["DepositRefer"];
				this.afdl[num5]["DepositDate"] = this.afal[i]["DepositDate"];
				this.afdl[num5]["ContactID"] = this.afal[i]["ContactID"];
				this.afdl[num5]["DepositBal"] = num;
				this.afdl[num5]["TransBalance"] = this.afal[i]["TransBalance"];
				this.afdl[num5]["DepositBonus"] = this.afal[i]["DepositBonus"];
				this.afdl[num5]["BonusBal"] = this.afal[i]["BonusBal"];
				// Unlike the single print, paid, balance and total come from the stored DepositAmt
				// and TransBalance rather than from aeyi and aeyl.
				this.afdl[num5]["PaidAmount"] = this.afal[i]["DepositAmt"];
				this.afdl[num5]["BalanceAmount"] = num;
				this.afdl[num5]["TotalAmount"] = this.afal[i]["TransBalance"];
				this.afdl[num5]["EmpName"] = FrmMain.GetDescription(this.afal[i]["EmpName"].ToString().Trim(), this.aezj);
				this.afdl[num5]["MasterCurrency"] = FrmMain.GetDescription(this.afal[i]["MasterCurrency"].ToString().Trim(), this.aezq);
				this.afdl[num5]["DepositMsg1"] = this.aexd.StrNumber(num.ToString(FrmMain.pszNumberF0), this.afal[i]["MasterCurrency"]);
				this.afdl[num5]["DepositMsg2"] = this.aexd.StrNumber(total.ToString(FrmMain.pszNumberF0), this.afal[i]["MasterCurrency"]);
				this.afdl[num5]["ExchRate"] = this.afal[i]["ExchRate"];
				this.afdl[num5]["TranTerm"] = FrmMain.GetDescription(this.afal[i]["TranTerm"].ToString().Trim(), this.aeze);
				this.afdl[num5]["ShipVia"] = this.afal[i]["ShipVia"];
				this.afdl[num5]["ShipMethod"] = this.afal[i]["ShipMethod"];
				this.afdl[num5]["FOB"] = this.afal[i]["FOB"];
				this.afdl[num5]["Company"] = this.afal[i]["Company"];
				this.afdl[num5]["Address1"] = this.afal[i]["Address1"];
				this.afdl[num5]["Address2"] = this.afal[i]["Address2"];
				this.afdl[num5]["Class"] = FrmMain.GetDescription(this.afal[i]["Class"].ToString().Trim(), this.aezf);
				FrmMain.SetShipAddress(this.afdl[num5].Row, this.afal[i].Row);
				this.afdl[num5].EndEdit();
			}
			// The connection is opened for the detail query and closed afterwards even if it was
			// open before.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Any failure of the detail query is absorbed, and the batch then prints headers with
			// no lines.
			try
			{
				this.afdk.PurchaseDetailR.Load(this.aewn.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			// The loaded detail rows are finished here. UnitDesc is written for every row, with a
			// quantity that cannot be parsed shown as 0.
			for (int j = 0; j < this.afdm.Count; j++)
			{
				string description = FrmMain.GetDescription(this.afdm[j]["ItemDesc"].ToString().Trim(), this.aezn);
				this.afdm[j]["ItemDesc"] = description;
				try
				{
					num3 = double.Parse(this.afdm[j]["OrderQty"].ToString());
				}
				catch
				{
					num3 = 0.0;
				}
				this.afdm[j]["UnitDesc"] = num3.ToString(FrmMain.pszNumberF0) + " " + description;
				int index2 = this.afak.Find(this.afdm[j]["ItemID"]);
				if (index2 != -1)
				{
					this.afdm[j]["ItemState"] = this.afak[index2]["ItemStatus"];
					this.afdm[j]["OnHandID"] = this.afak[index2]["OnHand"];
					this.afdm[j]["WHID"] = this.afak[index2]["WHID"];
				}
				this.afdm[j].EndEdit();
			}
		}

		private void PrepareColumnPrintData()
		{
			this.Calculator();
			int num = 0;
			double num2 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num7 = 0.0;
			// The filter is cleared so that every line is grouped and summed, and it is cleared
			// again at the end.
			this.aewx.RowFilter = "";
			for (int i = 0; i < this.aewx.Count; i++)
			{
				// ItemID, BatchCode and Size are copied onto each line from the item master, so
				// grouping and sizing use the master values.
				int index = this.afak.Find(this.aewx[i]["ItemID"]);
				if (index != -1)
				{
					this.aewx[i]["ItemID"] = this.afak[index]["ItemID"];
					this.aewx[i]["BatchCode"] = this.afak[index]["BatchCode"];
					this.aewx[i]["Size"] = this.afak[index]["Size"];
					this.aewx[i].EndEdit();
				}
			}
			// The distinct Size values gathered here set the column order: the first goes to Col1,
			// the second to Col2, and so on.
			ArrayList arrayList = new ArrayList();
			FrmMain.GetDistinct(this.aewx, "Size", arrayList);
			// Sorting by ItemID and BatchCode puts equal pairs next to each other, so one pass can
			// start a new afic row at each change.
			this.aewx.Sort = "ItemID, BatchCode";
			try
			{
				this.afdk.PurchaseDetailColR.Clear();
			}
			catch
			{
			}
			try
			{
				this.afdk.PurchaseColR.Clear();
			}
			catch
			{
			}
			string text = "";
			string text2 = "";
			// The first line always opens a group. The loop below then adds a row only when the
			// pair differs from the last one, so (A,1),(A,1),(A,2),(B,1) gives three rows.
			if (this.aewx.Count > 0)
			{
				text = this.aewx[0]["ItemID"].ToString();
				text2 = this.aewx[0]["BatchCode"].ToString();
				this.BindingContext[this.afic].AddNew();
				num = this.BindingContext[this.afic].Position;
				this.afic[num]["ItemID"] = this.aewx[0]["ItemID"];
				this.afic[num]["BatchCode"] = this.aewx[0]["BatchCode"];
				this.afic[num].EndEdit();
			}
			for (int j = 0; j < this.aewx.Count; j++)
			{
				if (text != this.aewx[j]["ItemID"].ToString() | text2 != this.aewx[j]["BatchCode"].ToString())
				{
					this.BindingContext[this.afic].AddNew();
					num = this.BindingContext[this.afic].Position;
					this.afic[num]["ItemID"] = this.aewx[j]["ItemID"];
					this.afic[num]["BatchCode"] = this.aewx[j]["BatchCode"];
					this.afic[num].EndEdit();
					text = this.aewx[j]["ItemID"].ToString();
					text2 = this.aewx[j]["BatchCode"].ToString();
				}
			}
			this.BindingContext[this.afib].AddNew();
			num = this.BindingContext[this.afib].Position;
			int num8 = this.BindingContext[this.afal].Position;
			FrmMain.SetCompanyAddress(this.afib[num].Row);
			int index2 = this.afdh.Find(this.afal[num8]["VendorID"]);
			if (index2 != -1)
			{
				FrmMain.SetVendorAddressS(this.afib[num].Row, this.afdh[index2].Row);
			}
			// These two reads are separate, so a DBNull DepositAmt leaves num5 at 0 while num4
			// still holds TransBalance.
			try
			{
				num5 = (double)this.afal[num8]["TransBalance"] - (double)this.afal[num8]["DepositAmt"];
			}
			catch
			{
			}
			try
			{
				num4 = (double)this.afal[num8]["TransBalance"];
			}
			catch
			{
			}
			this.afib[num]["MasterNum"] = this.afal[num8]["MasterNum"];
			this.afib[num]["UniReference"] = this.afal[num8]["UniReference"];
			this.afib[num]["VendorInvNo"] = this.afal[num8]["Remark"];
			this.afib[num]["BankAccount"] = this.afal[num8]["BankAccount"];
			this.afib[num]["EmpID"] = this.afal[num8]["EmpID"];
			this.afib[num]["TransDate"] = this.afal[num8]["TransDate"];
			this.afib[num]["DepositAmt"] = this.afal[num8]["DepositAmt"];
			this.afib[num]["DepositRefer"] = this.afal[num8]["DepositRefer"];
			this.afib[num]["DepositDate"] = this.afal[num8]["DepositDate"];
			this.afib[num]["ContactID"] = this.afal[num8]["ContactID"];
			this.afib[num]["DepositBal"] = num5;
			this.afib[num]["TransBalance"] = this.afal[num8]["TransBalance"];
			this.afib[num]["DepositBonus"] = this.afal[num8]["DepositBonus"];
			this.afib[num]["BonusBal"] = this.afal[num8]["BonusBal"];
			this.afib[num]["PaidAmount"] = this.aeyl;
			this.afib[num]["BalanceAmount"] = this.aeyi - this.aeyl;
			this.afib[num]["TotalAmount"] = this.aeyi;
			this.afib[num]["EmpName"] = FrmMain.GetDescription(this.afal[num8]["EmpName"].ToString().Trim(), this.aezj);
			this.afib[num]["MasterCurrency"] = FrmMain.GetDescription(this.afal[num8]["MasterCurrency"].ToString().Trim(), this.aezq);
			// In this layout DepositMsg1 spells out TransBalance rather than the deposit balance,
			// and TranTerm is copied without a description lookup.
			this.afib[num]["DepositMsg1"] = this.aexd.StrNumber(num4.ToString(FrmMain.pszNumberF0), this.afal[num8]["MasterCurrency"]);
			this.afib[num]["DepositMsg2"] = this.aexd.StrNumber(this.aeyi.ToString(FrmMain.pszNumberF0), this.afal[num8]["MasterCurrency"]);
			this.afib[num]["ExchRate"] = this.afal[num8]["ExchRate"];
			this.afib[num]["TranTerm"] = this.afal[num8]["TranTerm"];
			this.afib[num]["ShipVia"] = this.afal[num8]["ShipVia"];
			this.afib[num]["ShipMethod"] = this.afal[num8]["ShipMethod"];
			this.afib[num]["FOB"] = this.afal[num8]["FOB"];
			this.afib[num]["Company"] = this.afal[num8]["Company"];
			this.afib[num]["Address1"] = this.afal[num8]["Address1"];
			this.afib[num]["Address2"] = this.afal[num8]["Address2"];
			string str = "";
			// Each distinct size becomes a column heading, Col1 to ColN, on the header row.
			for (int k = 0; k < arrayList.Count; k++)
			{
				string text3 = "Col";
				int num9 = k + 1;
				str = text3 + num9.ToString();
				this.afib[num][str] = arrayList[k].ToString();
			}
			this.afib[num].EndEdit();
			this.aewx.Sort = "Size";
			double num10 = 0.0;
			double num12 = 0.0;
			for (int l = 0; l < this.afic.Count; l++)
			{
				num10 = 0.0;
				DataView dataView = this.aewx;
				// Single quotes are doubled so that an ItemID or BatchCode holding a quote stays a
				// valid literal in the RowFilter expression.
				string[] array = new string[]
				{
					"ItemID = '",
					this.afic[l]["ItemID"].ToString().Replace("'", "''"),
					"' AND BatchCode = '",
					this.afic[l]["BatchCode"].ToString().Replace("'", "''"),
					"'"
				};
				dataView.RowFilter = string.Concat(array);
				for (int m = 0; m < this.aewx.Count; m++)
				{
					// If a line's size matches no entry, str keeps its last value, and the
					// quantity is added to that column.
					for (int n = 0; n < arrayList.Count; n++)
					{
						if (this.aewx[m]["Size"].ToString() == arrayList[n].ToString())
						{
							str = "Col" + (n + 1).ToString();
							break;
						}
					}
					try
					{
						num2 = double.Parse(this.aewx[m]["OrderQty"].ToString());
					}
					catch
					{
						num2 = 0.0;
					}
					num10 += num2;
					// The column starts empty, so the first parse fails to 0 and quantities then
					// add up. For example, sizes M 4 and M 2 give 6 in M's column.
					try
					{
						num7 = double.Parse(this.afic[l][str].ToString());
					}
					catch
					{
						num7 = 0.0;
					}
					this.afic[l][str] = num7 + num2;
				}
				// Price comes from the first filtered line, in Size order. The amount is that
				// price times the summed quantity, rounded with piDecimal and pMRound, so 2.5 × 16
				// gives 40.
				if (this.aewx.Count > 0)
				{
					num12 = double.Parse(this.aewx[0]["Price"].ToString());
					this.afic[l]["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(num12 * num10), FrmMain.piDecimal, FrmMain.pMRound));
					this.afic[l]["OrderQty"] = num10;
					this.afic[l]["Price"] = this.aewx[0]["Price"];
					this.afic[l]["ItemDesc"] = FrmMain.GetDescription(this.aewx[0]["ItemDesc"].ToString().Trim(), this.aezn);
					this.afic[l]["ItemID"] = FrmMain.GetDescription(this.afic[l]["ItemID"].ToString().Trim(), this.aezs);
					this.afic[l]["BatchCode"] = FrmMain.GetDescription(this.afic[l]["BatchCode"].ToString().Trim(), this.aezt);
					this.afic[l]["Price"] = this.aewx[0]["Price"];
					this.afic[l]["MasterNum"] = this.aewx[0]["MasterNum"];
					this.afic[l]["UnitSeq"] = l + 1;
					this.afic[l].EndEdit();
				}
			}
			this.aewx.RowFilter = "";
			this.aewx.Sort = "";
		}

		private void ApplyCurrency(string currency)
		{
			// Converting pdDate through its short date string drops the time part before the rate
			// is looked up.
			double buyingRate = FrmMain.GetBuyingRate(currency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
			this.aeyo = buyingRate;
			// A rate of 0, which includes no rate found, becomes 1 so that amounts are not zeroed.
			if (this.aeyo == 0.0)
			{
				this.aeyo = 1.0;
			}
			this.afcm.Text = this.aeyo.ToString();
			this.afcm.Refresh();
			this.afhl.Text = this.afcm.Text;
			// The currency and rate are written to the order only when afal has a current row.
			if (this.BindingContext[this.afal].Position != -1)
			{
				this.afal[this.BindingContext[this.afal].Position]["MasterCurrency"] = currency;
				this.afal[this.BindingContext[this.afal].Position]["ExchRate"] = this.aeyo;
			}
		}

		private void OnCurrencyChanged(object sender, EventArgs e)
		{
			// isChanged is cleared while the currency is applied. When aexp is false the method returns
			// with isChanged still false.
			this.isChanged = false;
			// The rate is applied only while the combo has focus, so a value set from code does
			// not fetch a new rate.
			if (this.afcl.Focused && this.aexp)
			{
				this.ApplyCurrency(this.afcl.SelectedValue.ToString());
			}
			if (!this.aexp)
			{
				return;
			}
			this.isChanged = true;
			// A currency change outside add or edit mode starts a new order through
			// ProductOrderAdd.
			if (!this.isAdding && !this.isEditing)
			{
				this.ProductOrderAdd();
			}
		}

		private void OnCurrencyAltChanged(object sender, EventArgs e)
		{
			// This mirrors OnCurrencyAltChanged's partner for the second currency combo, gated by
			// aexo instead of aexp.
			this.isChanged = false;
			if (this.afhm.Focused && this.aexo)
			{
				this.ApplyCurrency(this.afhm.SelectedValue.ToString());
			}
			if (!this.aexo)
			{
				return;
			}
			this.isChanged = true;
			if (!this.isAdding && !this.isEditing)
			{
				this.ProductOrderAdd();
			}
		}

		private void OnCurrencyAltActivated(object sender, EventArgs e)
		{
			// Activation sets aexo, which lets later changes of the second currency combo take
			// effect.
			this.aexo = true;
		}

		/// <summary>
		/// Each of the six boxes is parsed and rewritten with pszNumberF0. Text that does not parse
		/// becomes a formatted 0.
		/// </summary>
		private void FormatAmountBoxes()
		{
			string text = "";
			double num = 0.0;
			try
			{
				text = this.afat.Text;
				num = double.Parse(text);
			}
			catch
			{
				num = 0.0;
			}
			text = num.ToString(FrmMain.pszNumberF0);
			this.afat.Text = text;
			try
			{
				text = this.afaw.Text;
				num = double.Parse(text);
			}
			catch
			{
				num = 0.0;
			}
			text = num.ToString(FrmMain.pszNumberF0);
			this.afaw.Text = text;
			try
			{
				text = this.afay.Text;
				num = double.Parse(text);
			}
			catch
			{
				num = 0.0;
			}
			text = num.ToString(FrmMain.pszNumberF0);
			this.afay.Text = text;
			try
			{
				text = this.afaz.Text;
				num = double.Parse(text);
			}
			catch
			{
				num = 0.0;
			}
			text = num.ToString(FrmMain.pszNumberF0);
			this.afaz.Text = text;
			try
			{
				text = this.afbk.Text;
				num = double.Parse(text);
			}
			catch
			{
				num = 0.0;
			}
			text = num.ToString(FrmMain.pszNumberF0);
			this.afbk.Text = text;
			try
			{
				text = this.afbl.Text;
				num = double.Parse(text);
			}
			catch
			{
				num = 0.0;
			}
			text = num.ToString(FrmMain.pszNumberF0);
			this.afbl.Text = text;
		}

		private bool ValidateDetails()
		{
			bool result = true;
			string text = "";
			double quantity = 0.0;
			// The item filter is cleared so that Find searches the whole item master.
			this.afak.RowFilter = "";
			// Lines are walked from last to first so that RemoveAt does not shift the lines still
			// to be checked.
			int i = this.aewx.Count - 1;
			while (i >= 0)
			{
				try
				{
					text = this.aewx[i].Row["ItemID"].ToString().Trim();
				}
				catch
				{
				}
				if (!string.IsNullOrEmpty(text))
				{
					int no = this.afak.Find(text);
					// A line whose item is not found is reported and fails validation, but the
					// loop goes on so that every bad line gets its own message.
					if (no == -1)
					{
						MessageBox.Show(FrmMain.GetWord("CannotLocateItem") + " : " + text + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						result = false;
					}
					if (this.aewx[i].Row["ItemType"].ToString().Trim() == "Service" || this.aewx[i].Row["ItemType"].ToString().Trim() == "Stock")
					{
						// For Service and Stock lines a DBNull or non-double Quantity counts as 0
						// and fails validation.
						try
						{
							quantity = (double)this.aewx[i].Row["Quantity"];
						}
						catch
						{
							quantity = 0.0;
						}
						if (quantity == 0.0)
						{
							MessageBox.Show(FrmMain.GetWord("Quantity") + " : " + text + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							result = false;
						}
					}
				}
				else if (string.IsNullOrEmpty(this.aewx[i].Row["Description"].ToString().Trim()))
				{
					this.BindingContext[this.aewx].RemoveAt(i);
				}
				i--;
			}
			return result;
		}

		private void CheckAmountLimit()
		{
			double num = 0.0;
			double num2 = 0.0;
			// Nothing is checked when afam has no current row.
			int position = this.BindingContext[this.afam].Position;
			if (position != -1)
			{
				try
				{
					num = (double)this.afam[position]["AmountForeign"];
				}
				catch
				{
				}
				// The limit test adds aeyi to the stored AmountForeign. For example, 300 plus 800
				// is 1100, which is over an AdjustAmtF of 1000. A DBNull AdjustAmtF counts as 0,
				// so any positive total warns.
				num = this.aeyi + num;
				try
				{
					num2 = (double)this.afam[position]["AdjustAmtF"];
				}
				catch
				{
				}
				if (num > num2)
				{
					// The method only warns and returns nothing, so saving is not blocked here.
					MessageBox.Show(FrmMain.GetWord("AmountOver") + " : " + num.ToString(FrmMain.pszNumberF0) + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void ApplyAddress(int addressIndex)
		{
			// Nothing happens while aexm is false.
			if (!this.aexm)
			{
				return;
			}
			bool flag = this.isAdding;
			bool flag2 = this.isEditing;
			// Choosing an address outside add or edit mode starts a new order first, so the
			// address lands on a row being edited.
			if (!flag & !flag2)
			{
				this.ProductOrderAdd();
			}
			// isChanged is held false while the row is edited, and the edit is committed before the
			// amount boxes are reformatted.
			this.isChanged = false;
			this.aewy = (DataRowView)this.BindingContext[this.afal].Current;
			// GetAddress fills the current order row for the chosen address index, and EndEdit
			// then commits it.
			this.aexd.GetAddress(addressIndex, this.aewy);
			this.aewy.EndEdit();
			this.isChanged = true;
			this.FormatAmountBoxes();
		}

		private void OnAddressChanged(object sender, EventArgs e)
		{
			// The address is applied only when afal has rows, so an empty list is never edited.
			if (this.afal.Count > 0)
			{
				this.ApplyAddress(this.afcp.SelectedIndex);
			}
		}

		private void OnTabPaint(object sender, PaintEventArgs e)
		{
			// Tab painting is handed to aexd.PaintTab with the same sender and arguments.
			this.aexd.PaintTab(sender, e);
		}
	}
}
