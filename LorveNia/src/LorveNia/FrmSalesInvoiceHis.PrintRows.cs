/*
 * Builds the row data for printing the currently selected sales invoice, and formats amount text
 * boxes and handles a few key and paint events. FillPrintRows copies header fields from the
 * selected gvs row into gxk, lays the gti lines into numbered column slots grouped by a sort
 * column, and starts a new gxk row when a page's slots fill. FillSummaryPrint writes one gym
 * header row and gyn detail rows, adding extra gyn rows from two ODBC queries on the shared
 * FrmMain.ConnectionStd, which it opens if closed and closes at the end. Both methods take the
 * invoice from the current BindingContext position of gvs.
 */
using System ; 
using System.Windows.Forms ; 

using System.Data ;
using System.Data.Odbc ;

namespace LorveNia {
	
public partial class FrmSalesInvoiceHis : LorveNia.MDIForm
{
	private void FillPrintRows() {
		FrmMain.SetReportLines(gst);
		// The caller's sort on gti is saved here and put back at the end, because this method
		// re-sorts gti on the grouping column.
		string toe = gti.Sort;
		int show2 = 0;
		string area = "";
		double valueTotal = 0;
		double sub = 0;
		double dOther = 0;
		double dAmtex = 0;
		double groupValue = 0;
		double dSQ = 0;
		double dSubTotal = 0;
		double dGrossTotal = 0;

		// Under this filter, each visible gti row gets its grouping column copied from the gvr row
		// found by key; rows with no gvr match (Find returns -1) keep their old value.
		gti.RowFilter = bv.axad(63734);
		for (int vi = 0; vi < gti.Count; vi++)
		{
			int print = gvr.Find(gti[vi][bv.axad(4542)]);
			if (print != -1)
			{
				gti[vi][bv.axad(53712)] = gvr[print][bv.axad(18608)];
				// Commits the edit so the Sort set below orders rows by the new value.
				gti[vi].EndEdit();
			}
		}
		// Sorting on the grouping column puts rows with equal values next to each other, which the
		// group-break test in the line loop relies on.
		gti.Sort = bv.axad(53712);
		try
		{
			// Clearing is wrapped so that a missing table or a failed clear does not stop
			// printing.
			gvw.Tables[bv.axad(58688)].Clear();
		}
		catch
		{
		}
		int pageSum = 1;
		int sort = this.BindingContext[gvs].Position;
		// page and sort are the same position, so the loop below runs once, for the selected gvs
		// row only.
		int page = sort;
		string pszAttn0 = "";
		string pszAttn1 = "";
		string pszAttn2 = "";
		for (int n = page; n <= sort; n++)
		{
			// Each invoice starts a fresh gxk row; position tracks the row being filled and moves
			// forward when a page break adds another.
			this.BindingContext[gxk].AddNew();
			int position = this.BindingContext[gxk].Position;
			// custPosition is -1 when the customer is not in gyl; the customer address is then
			// skipped on every page row.
			int custPosition = gyl.Find(gvs[n][bv.axad(18157)]);
			FrmMain.SetCompanyAddress(gxk[position].Row);

			// When this field is blank or not found in hcr, the three attention strings stay
			// empty.
			if (!string.IsNullOrEmpty(gvs[n][bv.axad(20014)].ToString().Trim())) {
				int salesManPosition = hcr.Find(gvs[n][bv.axad(20014)]);
				if (salesManPosition != -1) {
					pszAttn0 = hcr[salesManPosition][bv.axad(18436)].ToString();
					pszAttn1 = hcr[salesManPosition][bv.axad(58745)].ToString();
					pszAttn2 = hcr[salesManPosition][bv.axad(58743)].ToString();
				}
			}
			
			// Header fields are copied per page row; the page-break branch below repeats most of
			// these assignments, so edit both places together.
			gxk[position][bv.axad(58729)] = gvs[n][bv.axad(32867)];
			gxk[position][bv.axad(58726)] = gvs[n][bv.axad(36810)];
			gxk[position][bv.axad(4345)] = gvs[n][bv.axad(4345)];
			gxk[position][bv.axad(18157)] = gvs[n][bv.axad(18157)];
			gxk[position][bv.axad(4334)] = gvs[n][bv.axad(4334)];
			gxk[position][bv.axad(32867)] = gvs[n][bv.axad(32867)];
			gxk[position][bv.axad(32655)] = gvs[n][bv.axad(32655)];
			gxk[position][bv.axad(20122)] = gvs[n][bv.axad(20122)];
			gxk[position][bv.axad(36810)] = gvs[n][bv.axad(36810)];
			gxk[position][bv.axad(18210)] = gvs[n][bv.axad(18210)];
			gxk[position][bv.axad(16655)] = gvs[n][bv.axad(16655)];
			gxk[position][bv.axad(58653)] = gvs[n][bv.axad(17979)];
			gxk[position][bv.axad(18092)] = gvs[n][bv.axad(18092)];
			gxk[position][bv.axad(20148)] = gvs[n][bv.axad(20148)];
			gxk[position][bv.axad(20221)] = gvs[n][bv.axad(20221)];
			gxk[position][bv.axad(20400)] = FrmMain.GetDescription(gvs[n][bv.axad(20400)].ToString().Trim(), gug);
			gxk[position][bv.axad(58632)] = gvs[n][bv.axad(20014)];
			gxk[position][bv.axad(20014)] = pszAttn0;
			gxk[position][bv.axad(58631)] = pszAttn1;
			gxk[position][bv.axad(58673)] = pszAttn2;
			gxk[position][bv.axad(18224)] = FrmMain.GetDescription(gvs[n][bv.axad(18224)].ToString().Trim(), gvc);
			gxk[position][bv.axad(33737)] = gvs[n][bv.axad(33737)];
			gxk[position][bv.axad(33685)] = gvs[n][bv.axad(33685)];
			gxk[position][bv.axad(33542)] = gvs[n][bv.axad(33542)];
			gxk[position][bv.axad(58659)] = gvs[n][bv.axad(57267)];
			gxk[position][bv.axad(58834)] = gvs[n][bv.axad(57256)];
			if (custPosition != -1) {
				FrmMain.SetCustomerAddress(gxk[position].Row, gyl[custPosition].Row);
			}
			FrmMain.SetShipAddress(gxk[position].Row, gvs[n].Row);
			gxk[position][bv.axad(19620)] = FrmMain.GetDescription(gvs[n][bv.axad(19620)].ToString().Trim(), gur);

			// show is read while the filter set above still applies, so it counts only filtered
			// rows; the filter is cleared next and the loop walks all rows.
			int show = gti.Count;
			int count = 1;
			dGrossTotal = 0;
			dSubTotal = 0;
			int groupNo = 1;
			gti.RowFilter = "";
			dAmtex = 0;
			if (gti.Count > 0) area = gti[0][bv.axad(53712)].ToString();
			bool page0 = true;
			// Lines go into columns named by a base plus the slot number, e.g. slot 3 writes to
			// each base name followed by "3". count is the slot, and it only moves on when a group
			// closes, so all lines of one group write the same slot and the closing line leaves
			// the group totals there.
			for (int m = 0; m < gti.Count; m++) {
				string areaKey = bv.axad(4542) + count.ToString();
				string descKey = bv.axad(4525) + count.ToString();
				string unitKey = bv.axad(18387) + count.ToString();
				string qtyKey = bv.axad(16602) + count.ToString();
				string priceKey = bv.axad(18361) + count.ToString();
				string valueKey = bv.axad(16555) + count.ToString();
				string amountKey = bv.axad(18336) + count.ToString();
				string groupKey = bv.axad(58821) + count.ToString();
				string itemKey = bv.axad(58876) + count.ToString();
				string otherKey = bv.axad(17936) + count.ToString();

				gxk[position][areaKey] = area;
				gxk[position][descKey] = gti[m][bv.axad(4525)];
				string description = FrmMain.GetDescription(gti[m][bv.axad(18387)].ToString().Trim(), guv);
				gxk[position][unitKey] = description;
				gxk[position][itemKey] = gti[m][bv.axad(16512)];
				gxk[position][otherKey] = gti[m][bv.axad(17936)];

				double lineQty;
				// An unboxing cast, so a stored value that is DBNull or not a double throws and is
				// read as 0.
				try {
					lineQty = (double)gti[m][bv.axad(16602)];
				}
				catch {
					lineQty = 0;
				}
				// dAmtex is the quantity total of the current group; before the group closes the
				// slot shows only this line's quantity, and at the close it is overwritten with
				// the group total, e.g. quantities 2 and 3 end as 5.
				dAmtex += lineQty;
				if (dAmtex > 0) {
					if (FrmMain.pbIsQuantityOnly) {
						gxk[position][qtyKey] = lineQty.ToString(FrmMain.pszNumberF0);
					}
					else {
						gxk[position][qtyKey] = lineQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gxk[position][unitKey].ToString().Trim();
					}
				} else gxk[position][qtyKey] = "";
				// sub totals quantity over every line and is written to the last gxk row after the
				// loop.
				sub += lineQty;

				double price;
				try {
					price = double.Parse(gti[m][bv.axad(18361)].ToString());
				}
				catch {
					price = 0;
				}
				gxk[position][priceKey] = price.ToString(FrmMain.pszNumberF000);

				double lineValue;
				try {
					lineValue = double.Parse(gti[m][bv.axad(16555)].ToString());
				}
				catch {
					lineValue = 0;
				}
				valueTotal += lineValue;
				// groupValue runs within the group, so values 10 then 15 show 10 and then 25 in
				// the slot; a zero or negative total shows blank.
				groupValue += lineValue;
				if (groupValue > 0)
				{
					gxk[position][valueKey] = groupValue.ToString(bv.axad(18363));
				}
				else
				{
					gxk[position][valueKey] = "";
				}

				double lineAmount;
				try {
					lineAmount = (double)gti[m][bv.axad(18336)];
				}
				catch {
					lineAmount = 0;
				}
				// dSubTotal takes the full line amount, while the group and gross totals take
				// amount less value, e.g. amount 100 and value 10 add 100 and 90.
				dSubTotal += lineAmount;
				lineAmount -= lineValue;
				dSQ += lineAmount;
				dGrossTotal += lineAmount;

				// The last line closes the final group whatever the next key would be, so the
				// final group's totals are always written.
				if (m == gti.Count - 1) {
					gxk[position][groupKey] = groupNo.ToString();
					if (FrmMain.pbIsQuantityOnly) {
						gxk[position][qtyKey] = dAmtex.ToString(FrmMain.pszNumberF0);
					}
					else {
						gxk[position][qtyKey] = dAmtex.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gxk[position][unitKey].ToString().Trim();
					}
					gxk[position][amountKey] = dSQ.ToString(bv.axad(18363));
					if (groupValue > 0)
					{
						gxk[position][valueKey] = groupValue.ToString(bv.axad(18363));
					}
					else
					{
						gxk[position][valueKey] = "";
					}
				}
				else if (m != gti.Count - 1 && area != gti[m + 1][bv.axad(53712)].ToString()) {
					gxk[position][groupKey] = groupNo.ToString();
					if (FrmMain.pbIsQuantityOnly) {
						gxk[position][qtyKey] = dAmtex.ToString(FrmMain.pszNumberF0);
					}
					else {
						gxk[position][qtyKey] = dAmtex.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gxk[position][unitKey].ToString().Trim();
					}
					gxk[position][amountKey] = dSQ.ToString(bv.axad(18363));
					if (groupValue > 0)
					{
						gxk[position][valueKey] = groupValue.ToString(bv.axad(18363));
					}
					else
					{
						gxk[position][valueKey] = "";
					}
					
					dAmtex = 0;
					dSQ = 0;
					groupValue = 0;
					page0 = true;
					area = gti[m + 1][bv.axad(53712)].ToString();
				}
				else {
					page0 = false;
				}
				// When the slots of a page are used up and fewer groups than show have been
				// placed, the current row gets its page number and a new gxk row with the same
				// header is started; count is set to 0 so the increment below makes the next group
				// use slot 1.
				if (count == FrmMain.piReportLine && show > show2) {
					gxk[position].EndEdit();
					gxk[position][bv.axad(58857)] = pageSum;
					gxk[position].EndEdit();
					pageSum++;
					this.BindingContext[gxk].AddNew();
					position = this.BindingContext[gxk].Position;
					FrmMain.SetCompanyAddress(gxk[position].Row);

					gxk[position][bv.axad(58729)] = gvs[n][bv.axad(32867)];
					gxk[position][bv.axad(58726)] = gvs[n][bv.axad(36810)];
					gxk[position][bv.axad(4345)] = gvs[n][bv.axad(4345)];
					gxk[position][bv.axad(18157)] = gvs[n][bv.axad(18157)];
					gxk[position][bv.axad(4334)] = gvs[n][bv.axad(4334)];
					gxk[position][bv.axad(32867)] = gvs[n][bv.axad(32867)];
					gxk[position][bv.axad(32655)] = gvs[n][bv.axad(32655)];
					gxk[position][bv.axad(20122)] = gvs[n][bv.axad(20122)];
					gxk[position][bv.axad(36810)] = gvs[n][bv.axad(36810)];
					gxk[position][bv.axad(18210)] = gvs[n][bv.axad(18210)];
					gxk[position][bv.axad(16655)] = gvs[n][bv.axad(16655)];
					gxk[position][bv.axad(58653)] = gvs[n][bv.axad(17979)];
					gxk[position][bv.axad(18092)] = gvs[n][bv.axad(18092)];
					gxk[position][bv.axad(20148)] = gvs[n][bv.axad(20148)];
					gxk[position][bv.axad(20221)] = gvs[n][bv.axad(20221)];
					gxk[position][bv.axad(20400)] = FrmMain.GetDescription(gvs[n][bv.axad(20400)].ToString().Trim(), gug);
					gxk[position][bv.axad(58632)] = gvs[n][bv.axad(20014)];
					gxk[position][bv.axad(20014)] = pszAttn0;
					gxk[position][bv.axad(58631)] = pszAttn1;
					gxk[position][bv.axad(58673)] = pszAttn2;
					gxk[position][bv.axad(33737)] = gvs[n][bv.axad(33737)];
					gxk[position][bv.axad(33685)] = gvs[n][bv.axad(33685)];
					gxk[position][bv.axad(33542)] = gvs[n][bv.axad(33542)];
					gxk[position][bv.axad(58659)] = gvs[n][bv.axad(57267)];
					gxk[position][bv.axad(58834)] = gvs[n][bv.axad(57256)];
					if (custPosition != -1) {
						FrmMain.SetCustomerAddress(gxk[position].Row, gyl[custPosition].Row);
					}
					FrmMain.SetShipAddress(gxk[position].Row, gvs[n].Row);

					count = 0;
				}
				if (page0) {
					count++;
					show2++;
				}
			}
			// The flag, freight and insurance fall back to false, 0 and 0 when the stored value is
			// missing or of another type.
			bool invoiceFc;
			try {
				invoiceFc = (bool) gvs[n][bv.axad(16780)];
			}
			catch {
				invoiceFc = false;
			}
			double freight = 0;
			double insurance = 0;
			try {
				freight = (double)gvs[n][bv.axad(33326)];
			}
			catch {
			}
			try {
				insurance = (double)gvs[n][bv.axad(57317)];
			}
			catch {
			}
			// Example: amount-less-value total 90, valueTotal 10, insurance 5, freight 20 and flag
			// false give 90 - 5 + 10 - 20 = 75; with the flag set, freight is not subtracted and
			// the result is 95.
			dGrossTotal = dGrossTotal - insurance + valueTotal;

			if (!invoiceFc)
				dGrossTotal -= freight;

			// Totals go only on the last gxk row, the one still open when the line loop ends.
			gxk[position][bv.axad(20351)] = gvs[n][bv.axad(20351)];
			gxk[position][bv.axad(33326)] = gvs[n][bv.axad(33326)];
			gxk[position][bv.axad(57317)] = gvs[n][bv.axad(57317)];
			gxk[position][bv.axad(58755)] = 0;
			gxk[position][bv.axad(58762)] = dGrossTotal;
			gxk[position][bv.axad(19669)] = gvs[n][bv.axad(19669)];
			gxk[position][bv.axad(58458)] = dSubTotal;
			gxk[position][bv.axad(18120)] = gty;
			gxk[position][bv.axad(58857)] = pageSum;
			gxk[position][bv.axad(58461)] = gtl.StrNumber(gvs[n][bv.axad(18120)].ToString().Trim());
			gxk[position][bv.axad(58443)] = sub;
			gxk[position][bv.axad(58439)] = dOther;

			try
			{
				// A failed commit is shown to the user and the method carries on to numbering.
				gxk[position].EndEdit();
			}
			catch (Exception e225)
			{
				MessageBox.Show(e225.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			// Every gxk row is labelled with its 1-based index, a separator and the final page
			// count, e.g. the second of three rows gets 2, the separator, then 3.
			for (int m = 0; m < gxk.Count; m++) {
				gxk[m][bv.axad(85760)] = (m + 1).ToString() + bv.axad(4591) + pageSum;
				gxk[m].EndEdit();
			}
		}
		// Puts back the caller's sort; the filter is left empty.
		gti.Sort = toe;
		gti.RowFilter = "";
	}

	private void FillSummaryPrint()
	{
		// gty is read before CalculateReportTotals runs; later reads of gty in this method see its
		// value after that call.
		double dCount = gty;
		CalculateReportTotals();
		// These two looked-up words are used as labels in front of the descriptions built for each
		// result row of the second query.
		string toString = FrmMain.GetWord(bv.axad(47438));
		string toString0 = FrmMain.GetWord(bv.axad(47424));
		string description = "";
		// The connection is shared with other code, so it is opened only if closed; the method
		// closes it at the end.
		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}
		OdbcCommand odbcCommand = new OdbcCommand();
		odbcCommand.Connection = FrmMain.ConnectionStd;
		// ODBC binds parameters by position, so the order of the Parameters.Add calls must match
		// the placeholders in the command text.
		odbcCommand.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
		odbcCommand.Parameters.Add(bv.axad(19073), OdbcType.NVarChar,15);
		odbcCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar,40);
		OdbcCommand odbcCommand0 = new OdbcCommand();
		odbcCommand0.Connection = FrmMain.ConnectionStd;
		odbcCommand0.CommandText = bv.axad(58483);
		odbcCommand0.Parameters.Add(bv.axad(4345), OdbcType.NVarChar,15);
		odbcCommand0.Parameters.Add(bv.axad(4542), OdbcType.NVarChar,40);

		double dAmtex = 0;
		double dQtySum = 0;
		double dAmtSum = 0;
		double dNetAmount = 0;
		double dDeduct2 = 0;
		double dDeduct1 = 0;
		double dExtra = 0;

		try
		{
			gyk.Tables[bv.axad(17974)].Clear();
		}
		catch
		{
		}
		try
		{
			gyk.Tables[bv.axad(64432)].Clear();
		}
		catch
		{
		}
		// One gym row per call holds the invoice header and totals; position is reused later for
		// gyn rows.
		this.BindingContext[gym].AddNew();
		int position = this.BindingContext[gym].Position;

		int num = this.BindingContext[gvs].Position;
		FrmMain.SetCompanyAddress(gym[position].Row);

		int custPosition = gyl.Find(gvs[num][bv.axad(18157)]);
		if (custPosition != -1) {
			FrmMain.SetCustomerAddressS(gym[position].Row, gyl[custPosition].Row);
		}

		try
		{
			// If either field is not a double the cast throws and dNetAmount stays 0.
			dNetAmount = (double)gvs[num][bv.axad(18120)] - (double)gvs[num][bv.axad(33326)];
		}
		catch
		{
		}
		try
		{
			dExtra = (double)gvs[num][bv.axad(57317)];
		}
		catch
		{
		}
		try
		{
			dDeduct1 = (double)gvs[num][bv.axad(20351)];
		}
		catch
		{
		}
		try
		{
			dDeduct2 = (double)gvs[num][bv.axad(20298)];
		}
		catch
		{
		}

		gym[position][bv.axad(18031)] = gvs[num][bv.axad(4345)];
		gym[position][bv.axad(18471)] = gvs[num][bv.axad(4334)];
		gym[position][bv.axad(4345)] = gvs[num][bv.axad(4345)];
		gym[position][bv.axad(4334)] = gvs[num][bv.axad(4334)];
		gym[position][bv.axad(32867)] = gvs[num][bv.axad(32867)];
		gym[position][bv.axad(36810)] = gvs[num][bv.axad(36810)];
		gym[position][bv.axad(58632)] = gvs[num][bv.axad(20014)];

		// A blank field leaves these three columns unset; a value not found in hcr sets them to
		// empty strings.
		if (!string.IsNullOrEmpty(gvs[num][bv.axad(20014)].ToString().Trim())) {
			int strRefPosition = hcr.Find(gvs[num][bv.axad(20014)]);
			if (strRefPosition != -1) {
				gym[position][bv.axad(20014)] = hcr[strRefPosition][bv.axad(18436)];
				gym[position][bv.axad(58631)] = hcr[strRefPosition][bv.axad(58745)];
				gym[position][bv.axad(58673)] = hcr[strRefPosition][bv.axad(58743)];
			}
			else {
				gym[position][bv.axad(20014)] = "";
				gym[position][bv.axad(58631)] = "";
				gym[position][bv.axad(58673)] = "";
			}
		}

		gym[position][bv.axad(57317)] = gvs[num][bv.axad(57317)];
		gym[position][bv.axad(33326)] = gvs[num][bv.axad(33326)];
		gym[position][bv.axad(20298)] = gvs[num][bv.axad(20298)];
		gym[position][bv.axad(20351)] = gvs[num][bv.axad(20351)];
		gym[position][bv.axad(57232)] = gvs[num][bv.axad(57232)];
		// Example: net 1000, deduction 50, second deduction 20, extra 30 give 960 here, 930, 980
		// and 1000 in the next three columns.
		gym[position][bv.axad(58421)] = dNetAmount - dDeduct1 - dDeduct2 + dExtra;
		gym[position][bv.axad(58412)] = dNetAmount - dDeduct1 - dDeduct2;
		gym[position][bv.axad(58586)] = dNetAmount - dDeduct2;
		gym[position][bv.axad(58762)] = dNetAmount;
		gym[position][bv.axad(18120)] = dCount;
		gym[position][bv.axad(19669)] = gvs[num][bv.axad(19669)];
		gym[position][bv.axad(20148)] = gvs[num][bv.axad(20148)];
		gym[position][bv.axad(58579)] = gua;
		gym[position][bv.axad(58813)] = gty - gua;
		gym[position][bv.axad(58568)] = gty;
		gym[position][bv.axad(19620)] = FrmMain.GetDescription(gvs[num][bv.axad(19620)].ToString().Trim(), gur);
		gym[position][bv.axad(16761)] = FrmMain.GetDescription(gvs[num][bv.axad(16761)].ToString().Trim(), gux);
		gym[position][bv.axad(58614)] = gtl.StrNumber(dCount.ToString(bv.axad(18363)));
		gym[position][bv.axad(58604)] = gtl.StrNumber(gty.ToString(bv.axad(18363)));
		gym[position][bv.axad(18092)] = gvs[num][bv.axad(18092)];
		gym[position][bv.axad(16723)] = gvs[num][bv.axad(16723)];
		gym[position][bv.axad(20400)] = FrmMain.GetDescription(gvs[num][bv.axad(20400)].ToString().Trim(), gug);
		gym[position][bv.axad(33737)] = gvs[num][bv.axad(33737)];
		gym[position][bv.axad(33685)] = gvs[num][bv.axad(33685)];
		gym[position][bv.axad(33542)] = gvs[num][bv.axad(33542)];
		gym[position][bv.axad(57267)] = gvs[num][bv.axad(57267)];
		gym[position][bv.axad(57256)] = gvs[num][bv.axad(57256)];
		gym[position][bv.axad(57249)] = gvs[num][bv.axad(57249)];
		gym[position][bv.axad(18224)] = FrmMain.GetDescription(gvs[num][bv.axad(18224)].ToString().Trim(), gvc);
		gtd.Parameters[bv.axad(32867)].Value = gvs[num][bv.axad(4345)];
		try
		{
			// ExecuteScalar returns null when the query finds no row, and ToString on it throws,
			// so the column is then left unset.
			gym[position][bv.axad(58527)] = gtd.ExecuteScalar().ToString();
		}
		catch
		{
		}
		gym[position].EndEdit();
		// These parameters depend only on the invoice, so they are set once before the line loop;
		// the line parameter is set per line.
		odbcCommand.Parameters[bv.axad(19073)].Value = gvs[num][bv.axad(4345)];
		odbcCommand0.Parameters[bv.axad(4345)].Value = gvs[num][bv.axad(4345)];
		for (int j = 0; j < gti.Count; j++)
		{
			this.BindingContext[gyn].AddNew();
			position = this.BindingContext[gyn].Position;
			int position0 = gvr.Find(gti[j][bv.axad(4542)]);
			// For lines of two types with a gvr match, the description comes from one gvr column
			// when the line unit equals the gvr unit, and otherwise from the gvr unit itself.
			if (gti[j][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || gti[j][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
			{
				if (position0 != -1)
				{
					if (gti[j][bv.axad(18387)].ToString().Trim() == gvr[position0][bv.axad(18387)].ToString().Trim())
					{
						gyn[position][bv.axad(58779)] = FrmMain.GetDescription(gvr[position0][bv.axad(58779)].ToString().Trim(), guv);
					}
					else
					{
						gyn[position][bv.axad(58779)] = FrmMain.GetDescription(gvr[position0][bv.axad(18387)].ToString().Trim(), guv);
					}
				}
			}
			string tax0 = FrmMain.GetDescription(gti[j][bv.axad(18387)].ToString().Trim(), guv);
			gyn[position][bv.axad(18387)] = tax0;
			gyn[position][bv.axad(16512)] = gti[j][bv.axad(16512)];
			gyn[position][bv.axad(16555)] = gti[j][bv.axad(16555)];
			gyn[position][bv.axad(17936)] = gti[j][bv.axad(17936)];
			gyn[position][bv.axad(17979)] = gti[j][bv.axad(17979)];
			gyn[position][bv.axad(33656)] = gti[j][bv.axad(33656)];
			try
			{
				// dAmtex is reused here: first the line quantity, summed into dQtySum, then a
				// second amount, summed into dAmtSum.
				dAmtex = (double.Parse(gti[j][bv.axad(16602)].ToString()));
			}
			catch
			{
				dAmtex = 0;
			}
			gyn[position][bv.axad(58552)] = dAmtex.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + tax0;
			dQtySum += dAmtex;
			try
			{
				dAmtex = (double.Parse(gti[j][bv.axad(16636)].ToString()));
			}
			catch
			{
				dAmtex = 0;
			}
			dAmtSum += dAmtex;
			gyn[position][bv.axad(18031)] = gvs[num][bv.axad(4345)];
			gyn[position][bv.axad(4542)] = gti[j][bv.axad(4542)];
			gyn[position][bv.axad(4525)] = gti[j][bv.axad(4525)];
			gyn[position][bv.axad(16602)] = gti[j][bv.axad(16602)];
			gyn[position][bv.axad(16636)] = gti[j][bv.axad(16636)];
			gyn[position][bv.axad(18361)] = gti[j][bv.axad(18361)];
			gyn[position][bv.axad(18336)] = gti[j][bv.axad(18336)];
			if (position0 != -1)
			{
				gyn[position][bv.axad(4216)] = gvr[position0][bv.axad(4216)];
				gyn[position][bv.axad(58550)] = gvr[position0][bv.axad(58531)];
				gyn[position][bv.axad(59231)] = gvr[position0][bv.axad(59208)];
				gyn[position][bv.axad(59201)] = gvr[position0][bv.axad(59201)];
				gyn[position][bv.axad(59261)] = gvr[position0][bv.axad(59261)];
				gyn[position][bv.axad(19423)] = gvr[position0][bv.axad(19423)];
			}
			gyn[position].EndEdit();
			// For this line type, values from the query rows are joined with a separator and
			// written to a new gyn row each time piSerial values are collected, e.g. six results
			// with piSerial 3 make two rows.
			if (gti[j][bv.axad(33108)].ToString().Trim() == bv.axad(18222))
			{
				odbcCommand0.Parameters[bv.axad(4542)].Value = gti[j][bv.axad(4542)];
				OdbcDataReader reader = odbcCommand0.ExecuteReader();
				int count = 0;
				string invoiceNo = "";
				while (reader.Read())
				{
					if (count == 0)
					{
						this.BindingContext[gyn].AddNew();
						position = this.BindingContext[gyn].Position;
						gyn[position][bv.axad(18031)] = gvs[num][bv.axad(4345)];
						invoiceNo = reader[bv.axad(33428)].ToString().Trim();
					}
					else
					{
						invoiceNo = invoiceNo + bv.axad(58858) + reader[bv.axad(33428)].ToString().Trim();
					}
					count++;
					if (count == FrmMain.piSerial)
					{
						count = 0;
						gyn[position][bv.axad(4525)] = invoiceNo;
						gyn[position].EndEdit();
					}
				}
				// The reader is closed before the next line so the same connection can run the
				// next query.
				reader.Close();
			}
			// For this line type, each result row adds its own gyn row with the labelled
			// descriptions, where present, followed by the quantity and the unit description.
			if (gti[j][bv.axad(33108)].ToString().Trim() == bv.axad(33090))
			{
				odbcCommand.Parameters[bv.axad(4542)].Value = gti[j][bv.axad(4542)];
				OdbcDataReader reader = odbcCommand.ExecuteReader();
				string invoiceNo = "";
				while (reader.Read())
				{
					this.BindingContext[gyn].AddNew();
					position = this.BindingContext[gyn].Position;
					gyn[position][bv.axad(18031)] = gvs[num][bv.axad(4345)];
					try
					{
						dAmtex = (double.Parse(reader[bv.axad(16602)].ToString()));
					}
					catch
					{
						dAmtex = 0;
					}
					invoiceNo = "";
					description = FrmMain.GetDescription(reader[bv.axad(36322)].ToString().Trim(), gva);
					if (!string.IsNullOrEmpty(description))
					{
						invoiceNo = toString + bv.axad(58848) + description;
					}
					description = FrmMain.GetDescription(reader[bv.axad(36280)].ToString().Trim(), gvb);
					if (!string.IsNullOrEmpty(description))
					{
						if (!string.IsNullOrEmpty(invoiceNo))
						{
							invoiceNo = invoiceNo + bv.axad(64276) + toString0 + bv.axad(58848) + description;
						}
						else
						{
							invoiceNo = toString0 + bv.axad(58848) + description;
						}
					}
					invoiceNo = invoiceNo + bv.axad(58855) + dAmtex.ToString(bv.axad(59240)) + bv.axad(4589) + tax0;
					gyn[position][bv.axad(4525)] = invoiceNo;
					gyn[position].EndEdit();
				}
				reader.Close();
			}
		}
		// Quantity and amount sums over all gti lines go onto the header row once the loop is
		// done.
		gym[this.BindingContext[gym].Position][bv.axad(59236)] = dQtySum;
		gym[this.BindingContext[gym].Position][bv.axad(59158)] = dAmtSum;
	
		gym[this.BindingContext[gym].Position].EndEdit();
		FrmMain.ConnectionStd.Close();
	}

	
	/// <summary>
	/// Ignored while gtm is set; Enter and Escape leave state unchanged, and any other character
	/// calls hdd and sets gtq.
	/// </summary>
	private void Field_KeyPress(object e, KeyPressEventArgs g) {
		if (gtm) return;
		if (g.KeyChar != 13) {
			if (g.KeyChar == 27) {
			}
			else {
				hdd();
				gtq = true;
			}
		}
	}

	/// <summary>
	/// Delete does not raise KeyPress, so it is handled here with the same effect as other editing
	/// keys.
	/// </summary>
	private void Field_KeyDown(object e, KeyEventArgs g) {
		if (!gtm && g.KeyCode == Keys.Delete) {
			hdd();
			gtq = true;
		}
	}

	/// <summary>
	/// Each of the six boxes is parsed with the current culture and written back in a fixed format;
	/// text that fails to parse becomes 0.
	/// </summary>
	private void FormatAmountBoxes()
	{
		double dDouble0;
		try
		{
			dDouble0 = double.Parse(gwa.Text);
		}
		catch
		{
			dDouble0 = 0;
		}
		gwa.Text = dDouble0.ToString(bv.axad(18363));
		try
		{
			dDouble0 = double.Parse(gwd.Text);
		}
		catch
		{
			dDouble0 = 0;
		}
		gwd.Text = dDouble0.ToString(bv.axad(18363));
		try
		{
			dDouble0 = double.Parse(gwf.Text);
		}
		catch
		{
			dDouble0 = 0;
		}
		gwf.Text = dDouble0.ToString(bv.axad(18363));
		try
		{
			dDouble0 = double.Parse(gwg.Text);
		}
		catch
		{
			dDouble0 = 0;
		}
		gwg.Text = dDouble0.ToString(bv.axad(18363));
		try
		{
			dDouble0 = double.Parse(gwq.Text);
		}
		catch
		{
			dDouble0 = 0;
		}
		gwq.Text = dDouble0.ToString(bv.axad(18363));
		try
		{
			dDouble0 = double.Parse(gwr.Text);
		}
		catch
		{
			dDouble0 = 0;
		}
		gwr.Text = dDouble0.ToString(bv.axad(18363));
	}

	private void Tab_Paint(object e, PaintEventArgs g) {
		gtl.PaintTab(e, g);
	}

	private void hep(object e, KeyEventArgs g) {
	}

	/// <summary>
	/// Shows a wait cursor, calls her, sorts gvs on one of two columns depending on the check box,
	/// then calls hdq with the box text, hds only when gvs has rows, and hdp, before restoring the
	/// default cursor.
	/// </summary>
	private void ReloadSortedSales(object e, EventArgs g) {
		Cursor cursor = Cursors.WaitCursor;
		Cursor.Current = cursor;
		her();
		bool bl = gye.Checked;
		if (bl)
			gvs.Sort = bv.axad(18157);
		else
			gvs.Sort = bv.axad(32867);
		hdq(gvi.Text);
		if (gvs.Count > 0)
		{
			hds();
		}
		hdp();
		Cursor.Current = Cursors.Default;
	}
}
}
