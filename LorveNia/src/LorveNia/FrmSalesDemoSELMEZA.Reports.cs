/*
 * Builds report rows for sales documents and handles the form's unit, currency, validation and
 * serial-number events. FillReportCurrent reads the current rwf row into one new rzj header row
 * and the lines of rrz into rzk rows, totalling two quantities into the header. FillReportRange
 * does the same for every rwf row, but takes detail rows from rrp. The flags rsh, rsg and rss
 * decide whether editing events call EditRecord. Database methods open FrmMain.ConnectionStd only
 * when it is closed and close it when they finish.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesDemoSELMEZA : LorveNia.MDIForm
	{
		/// <summary>
		/// Builds report rows for the rwf record at the current binding position.
		/// DocumentDiscountSummaryCalc runs before rtl and rth are copied into the header row.
		/// Lines of one type get extra rzk rows from a per-product ODBC query, and quantity totals
		/// go back into the header.
		/// </summary>
		private void FillReportCurrent ()
		{
			this.DocumentDiscountSummaryCalc ();
			string firstCaption = LorveNia.FrmMain.GetWord (bv.axad (47438));
			string secondCaption = LorveNia.FrmMain.GetWord (bv.axad (47424));
			string description = "";
			if (LorveNia.FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) {
				LorveNia.FrmMain.ConnectionStd.Open ();
			}
			System.Data.Odbc.OdbcDataReader reader;
			System.Data.Odbc.OdbcCommand command = new System.Data.Odbc.OdbcCommand ();
			command.Connection = LorveNia.FrmMain.ConnectionStd;
			// The command text joins two fixed pieces around FrmMain.pszFalse. Of its two NVarChar
			// parameters (sizes 15 and 40), the first is set once from the header row and the
			// second per line, before each ExecuteReader.
			command.CommandText = bv.axad (64061) + LorveNia.FrmMain.pszFalse + bv.axad (64239);
			command.Parameters.Add (bv.axad (19073), System.Data.Odbc.OdbcType.NVarChar, 15);
			command.Parameters.Add (bv.axad (4542), System.Data.Odbc.OdbcType.NVarChar, 40);
			int salesPosition;
			int position;
			int customerIndex;
			int productIndex;
			double netAmount = 0;
			double value = 0;
			double totalQuantity = 0;
			double totalSecondQuantity = 0;
			// The DataTableCollection string indexer returns null for an unknown name, so Clear
			// would throw there; the empty catch ignores that case and any other failure.
			try {
				this.rzi.Tables [bv.axad (17974)].Clear ();
			}
			catch {
			}
			try {
				this.rzi.Tables [bv.axad (64432)].Clear ();
			}
			catch {
			}
			// AddNew moves the binding position to the new row, so reading Position right after
			// gives that row's index.
			this.BindingContext [this.rzj].AddNew ();
			position = this.BindingContext [this.rzj].Position;
			salesPosition = this.BindingContext [this.rwf].Position;
			LorveNia.FrmMain.SetCompanyAddress (this.rzj [position].Row);
			// Find returns -1 when no customer matches, and the customer address fields are then
			// left unset.
			customerIndex = this.ryz.Find (this.rwf [salesPosition] [bv.axad (18157)]);
			if (customerIndex != -1) {
				LorveNia.FrmMain.SetCustomerAddressS (this.rzj [position].Row, this.ryz [customerIndex].Row);
			}
			// The cast throws if either column holds DBNull or a non-double value, and netAmount
			// then keeps its initial 0. For example, 1200 minus 200 gives 1000.
			try {
				netAmount = (double)this.rwf [salesPosition] [bv.axad (18120)] - (double)this.rwf [salesPosition] [bv.axad (33326)];
			}
			catch {
			}
			this.rzj [position] [bv.axad (18031)] = this.rwf [salesPosition] [bv.axad (18031)];
			this.rzj [position] [bv.axad (18471)] = this.rwf [salesPosition] [bv.axad (4334)];
			this.rzj [position] [bv.axad (4345)] = this.rwf [salesPosition] [bv.axad (18031)];
			this.rzj [position] [bv.axad (4334)] = this.rwf [salesPosition] [bv.axad (4334)];
			this.rzj [position] [bv.axad (32867)] = this.rwf [salesPosition] [bv.axad (18031)];
			this.rzj [position] [bv.axad (36810)] = this.rwf [salesPosition] [bv.axad (4334)];
			this.rzj [position] [bv.axad (20014)] = LorveNia.FrmMain.GetDescription (this.rwf [salesPosition] [bv.axad (20014)].ToString ().Trim (), this.rva);
			this.rzj [position] [bv.axad (57317)] = this.rwf [salesPosition] [bv.axad (57317)];
			this.rzj [position] [bv.axad (33326)] = this.rwf [salesPosition] [bv.axad (33326)];
			this.rzj [position] [bv.axad (20298)] = this.rwf [salesPosition] [bv.axad (20298)];
			this.rzj [position] [bv.axad (20351)] = this.rwf [salesPosition] [bv.axad (20351)];
			this.rzj [position] [bv.axad (57232)] = this.rwf [salesPosition] [bv.axad (57232)];
			this.rzj [position] [bv.axad (58762)] = netAmount;
			this.rzj [position] [bv.axad (18120)] = this.rwf [salesPosition] [bv.axad (18120)];
			this.rzj [position] [bv.axad (19669)] = this.rwf [salesPosition] [bv.axad (19669)];
			this.rzj [position] [bv.axad (20148)] = this.rwf [salesPosition] [bv.axad (20148)];
			// The three fields get rtl, rth minus rtl, and rth. With rth 1000 and rtl 150 the
			// middle field is 850.
			this.rzj [position] [bv.axad (58579)] = this.rtl;
			this.rzj [position] [bv.axad (58813)] = this.rth - this.rtl;
			this.rzj [position] [bv.axad (58568)] = this.rth;
			this.rzj [position] [bv.axad (19620)] = LorveNia.FrmMain.GetDescription (this.rwf [salesPosition] [bv.axad (19620)].ToString ().Trim (), this.rve);
			this.rzj [position] [bv.axad (16761)] = LorveNia.FrmMain.GetDescription (this.rwf [salesPosition] [bv.axad (16761)].ToString ().Trim (), this.rvl);
			this.rzj [position] [bv.axad (58614)] = this.rse.StrNumber (netAmount.ToString (bv.axad (18363)), this.rwf [salesPosition] [bv.axad (16761)]);
			this.rzj [position] [bv.axad (58604)] = this.rse.StrNumber (this.rth.ToString (bv.axad (18363)), this.rwf [salesPosition] [bv.axad (16761)]);
			this.rzj [position] [bv.axad (18092)] = this.rwf [salesPosition] [bv.axad (18092)];
			this.rzj [position] [bv.axad (16723)] = this.rwf [salesPosition] [bv.axad (16723)];
			this.rzj [position] [bv.axad (20400)] = LorveNia.FrmMain.GetDescription (this.rwf [salesPosition] [bv.axad (20400)].ToString ().Trim (), this.rur);
			this.rzj [position] [bv.axad (33737)] = this.rwf [salesPosition] [bv.axad (33737)];
			this.rzj [position] [bv.axad (33685)] = this.rwf [salesPosition] [bv.axad (33685)];
			this.rzj [position] [bv.axad (33542)] = this.rwf [salesPosition] [bv.axad (33542)];
			this.rzj [position] [bv.axad (57267)] = this.rwf [salesPosition] [bv.axad (57267)];
			this.rzj [position] [bv.axad (57256)] = this.rwf [salesPosition] [bv.axad (57256)];
			this.rzj [position] [bv.axad (57249)] = this.rwf [salesPosition] [bv.axad (57249)];
			// EndEdit commits the header row before the detail loop adds rzk rows.
			this.rzj [position].EndEdit ();
			command.Parameters [bv.axad (19073)].Value = this.rwf [salesPosition] [bv.axad (4345)];
			string serialText;
			string unitName;
			// Each rrz line yields exactly one rzk row here. Lines whose type matches the serial
			// test in the body may add more.
			for (int line = 0; line < this.rrz.Count; line++) {
				this.BindingContext [this.rzk].AddNew ();
				position = this.BindingContext [this.rzk].Position;
				productIndex = this.rwe.Find (this.rrz [line] [bv.axad (4542)]);
				// For the two line types tested here, when the product is known, the column gets
				// the product's other unit. If the line uses the product's first unit, the second
				// unit column is shown; otherwise the first unit is.
				if (this.rrz [line] [bv.axad (33108)].ToString ().Trim () == bv.axad (64356) || this.rrz [line] [bv.axad (33108)].ToString ().Trim () == bv.axad (33145)) {
					if (productIndex != -1) {
						if (this.rrz [line] [bv.axad (18387)].ToString ().Trim () == this.rwe [productIndex] [bv.axad (18387)].ToString ().Trim ()) {
							this.rzk [position] [bv.axad (58779)] = LorveNia.FrmMain.GetDescription (this.rwe [productIndex] [bv.axad (58779)].ToString ().Trim (), this.rvj);
						}
						else {
							this.rzk [position] [bv.axad (58779)] = LorveNia.FrmMain.GetDescription (this.rwe [productIndex] [bv.axad (18387)].ToString ().Trim (), this.rvj);
						}
					}
				}
				unitName = LorveNia.FrmMain.GetDescription (this.rrz [line] [bv.axad (18387)].ToString ().Trim (), this.rvj);
				this.rzk [position] [bv.axad (18387)] = unitName;
				this.rzk [position] [bv.axad (16512)] = this.rrz [line] [bv.axad (16512)];
				this.rzk [position] [bv.axad (16555)] = this.rrz [line] [bv.axad (16555)];
				this.rzk [position] [bv.axad (17936)] = this.rrz [line] [bv.axad (17936)];
				// A quantity that does not parse counts as 0 in both the text and the total.
				try {
					value = double.Parse (this.rrz [line] [bv.axad (16602)].ToString ());
				}
				catch {
					value = 0;
				}
				// The display text is the quantity formatted with pszNumberF0, a fixed separator
				// and the unit name.
				this.rzk [position] [bv.axad (58552)] = value.ToString (LorveNia.FrmMain.pszNumberF0) + bv.axad (4589) + unitName;
				totalQuantity += value;
				try {
					value = double.Parse (this.rrz [line] [bv.axad (16636)].ToString ());
				}
				catch {
					value = 0;
				}
				totalSecondQuantity += value;
				this.rzk [position] [bv.axad (18031)] = this.rwf [salesPosition] [bv.axad (18031)];
				this.rzk [position] [bv.axad (4542)] = this.rrz [line] [bv.axad (4542)];
				this.rzk [position] [bv.axad (4525)] = this.rrz [line] [bv.axad (4525)];
				this.rzk [position] [bv.axad (16602)] = this.rrz [line] [bv.axad (16602)];
				this.rzk [position] [bv.axad (16636)] = this.rrz [line] [bv.axad (16636)];
				this.rzk [position] [bv.axad (18361)] = this.rrz [line] [bv.axad (18361)];
				this.rzk [position] [bv.axad (18336)] = this.rrz [line] [bv.axad (18336)];
				this.rzk [position] [bv.axad (17936)] = this.rrz [line] [bv.axad (17936)];
				this.rzk [position] [bv.axad (17979)] = this.rrz [line] [bv.axad (17979)];
				this.rzk [position] [bv.axad (33656)] = this.rrz [line] [bv.axad (33656)];
				// When the product is not found, its four lookup columns stay at their defaults.
				if (productIndex != -1) {
					this.rzk [position] [bv.axad (4216)] = this.rwe [productIndex] [bv.axad (4216)];
					this.rzk [position] [bv.axad (58550)] = this.rwe [productIndex] [bv.axad (58531)];
					this.rzk [position] [bv.axad (59231)] = this.rwe [productIndex] [bv.axad (59208)];
					this.rzk [position] [bv.axad (59201)] = this.rwe [productIndex] [bv.axad (59201)];
				}
				this.rzk [position].EndEdit ();
				// Only lines of this type run the query. Each record returned adds one rzk row
				// with only the document column and the text column filled.
				if (this.rrz [line] [bv.axad (33108)].ToString ().Trim () == bv.axad (33090)) {
					command.Parameters [bv.axad (4542)].Value = this.rrz [line] [bv.axad (4542)];
					reader = command.ExecuteReader ();
					serialText = "";
					while (reader.Read ()) {
						this.BindingContext [this.rzk].AddNew ();
						position = this.BindingContext [this.rzk].Position;
						this.rzk [position] [bv.axad (18031)] = this.rwf [salesPosition] [bv.axad (18031)];
						try {
							value = double.Parse (reader [bv.axad (16602)].ToString ());
						}
						catch {
							value = 0;
						}
						// The text is rebuilt per record: each non-empty description adds its
						// caption, joined by a separator when both are present, and the record's
						// quantity and the line's unit are then appended.
						serialText = "";
						description = LorveNia.FrmMain.GetDescription (reader [bv.axad (36322)].ToString ().Trim (), this.rvr);
						if (!string.IsNullOrEmpty (description)) {
							serialText = firstCaption + bv.axad (58848) + description;
						}
						description = LorveNia.FrmMain.GetDescription (reader [bv.axad (36280)].ToString ().Trim (), this.rvs);
						if (!string.IsNullOrEmpty (description)) {
							if (!string.IsNullOrEmpty (serialText)) {
								serialText = string.Concat (new string[] {
									serialText,
									bv.axad (64276),
									secondCaption,
									bv.axad (58848),
									description
								});
							}
							else {
								serialText = secondCaption + bv.axad (58848) + description;
							}
						}
						serialText = string.Concat (new string[] {
							serialText,
							bv.axad (58855),
							value.ToString (bv.axad (59240)),
							bv.axad (4589),
							unitName
						});
						this.rzk [position] [bv.axad (4525)] = serialText;
						this.rzk [position].EndEdit ();
					}
					// The reader is closed before the next line executes the same command, since
					// an open reader would block another execution on the connection.
					reader.Close ();
				}
			}
			// Totals go to whichever rzj row is current. AddNew on rzk does not move the rzj
			// position.
			this.rzj [this.BindingContext [this.rzj].Position] [bv.axad (59236)] = totalQuantity;
			this.rzj [this.BindingContext [this.rzj].Position] [bv.axad (59158)] = totalSecondQuantity;
			this.rzj [this.BindingContext [this.rzj].Position].EndEdit ();
			LorveNia.FrmMain.ConnectionStd.Close ();
		}

		/// <summary>
		/// Builds one rzj header row per rwf row, then post-processes detail rows loaded through
		/// rrp. Unlike FillReportCurrent, netAmount is reset to 0 when its cast fails, so a bad row
		/// never reuses the previous document's value. The three fields that take rtl and rth there
		/// take raw columns here.
		/// </summary>
		private void FillReportRange ()
		{
			double netAmount = 0;
			double value = 0;
			double totalQuantity = 0;
			double totalSecondQuantity = 0;
			int position;
			int customerIndex;
			int productIndex;
			try {
				this.rzi.Tables [bv.axad (17974)].Clear ();
			}
			catch {
			}
			try {
				this.rzi.Tables [bv.axad (64432)].Clear ();
			}
			catch {
			}
			string unitName;
			int salesIndex;
			for (salesIndex = 0; salesIndex < this.rwf.Count; salesIndex++) {
				this.BindingContext [this.rzj].AddNew ();
				position = this.BindingContext [this.rzj].Position;
				LorveNia.FrmMain.SetCompanyAddress (this.rzj [position].Row);
				customerIndex = this.ryz.Find (this.rwf [salesIndex] [bv.axad (18157)]);
				if (customerIndex != -1) {
					LorveNia.FrmMain.SetCustomerAddressS (this.rzj [position].Row, this.ryz [customerIndex].Row);
				}
				try {
					netAmount = (double)this.rwf [salesIndex] [bv.axad (18120)] - (double)this.rwf [salesIndex] [bv.axad (33326)];
				}
				catch {
					netAmount = 0;
				}
				this.rzj [position] [bv.axad (18031)] = this.rwf [salesIndex] [bv.axad (18031)];
				this.rzj [position] [bv.axad (18471)] = this.rwf [salesIndex] [bv.axad (4334)];
				this.rzj [position] [bv.axad (4345)] = this.rwf [salesIndex] [bv.axad (18031)];
				this.rzj [position] [bv.axad (4334)] = this.rwf [salesIndex] [bv.axad (4334)];
				this.rzj [position] [bv.axad (32867)] = this.rwf [salesIndex] [bv.axad (18031)];
				this.rzj [position] [bv.axad (36810)] = this.rwf [salesIndex] [bv.axad (4334)];
				this.rzj [position] [bv.axad (20014)] = LorveNia.FrmMain.GetDescription (this.rwf [salesIndex] [bv.axad (20014)].ToString ().Trim (), this.rva);
				this.rzj [position] [bv.axad (57317)] = this.rwf [salesIndex] [bv.axad (57317)];
				this.rzj [position] [bv.axad (33326)] = this.rwf [salesIndex] [bv.axad (33326)];
				this.rzj [position] [bv.axad (20298)] = this.rwf [salesIndex] [bv.axad (20298)];
				this.rzj [position] [bv.axad (20351)] = this.rwf [salesIndex] [bv.axad (20351)];
				this.rzj [position] [bv.axad (57232)] = this.rwf [salesIndex] [bv.axad (57232)];
				this.rzj [position] [bv.axad (58762)] = netAmount;
				this.rzj [position] [bv.axad (18120)] = this.rwf [salesIndex] [bv.axad (18120)];
				this.rzj [position] [bv.axad (19669)] = this.rwf [salesIndex] [bv.axad (19669)];
				this.rzj [position] [bv.axad (20148)] = this.rwf [salesIndex] [bv.axad (20148)];
				this.rzj [position] [bv.axad (58579)] = this.rwf [salesIndex] [bv.axad (33326)];
				// This field gets netAmount, which matches rth minus rtl in FillReportCurrent only
				// if those fields equal the columns used on the neighbouring lines.
				this.rzj [position] [bv.axad (58813)] = netAmount;
				this.rzj [position] [bv.axad (58568)] = this.rwf [salesIndex] [bv.axad (18120)];
				this.rzj [position] [bv.axad (19620)] = LorveNia.FrmMain.GetDescription (this.rwf [salesIndex] [bv.axad (19620)].ToString ().Trim (), this.rve);
				this.rzj [position] [bv.axad (16761)] = LorveNia.FrmMain.GetDescription (this.rwf [salesIndex] [bv.axad (16761)].ToString ().Trim (), this.rvl);
				this.rzj [position] [bv.axad (58614)] = this.rse.StrNumber (netAmount.ToString (bv.axad (18363)), this.rwf [salesIndex] [bv.axad (16761)]);
				// The "as double?" cast yields null for DBNull or non-double values, and the ??
				// turns that into 0 before formatting.
				this.rzj [position] [bv.axad (58604)] = this.rse.StrNumber (((this.rwf [salesIndex] [bv.axad (18120)] as double?) ?? 0).ToString (bv.axad (18363)), this.rwf [salesIndex] [bv.axad (16761)]);
				this.rzj [position] [bv.axad (18092)] = this.rwf [salesIndex] [bv.axad (18092)];
				this.rzj [position] [bv.axad (16723)] = this.rwf [salesIndex] [bv.axad (16723)];
				this.rzj [position] [bv.axad (20400)] = LorveNia.FrmMain.GetDescription (this.rwf [salesIndex] [bv.axad (20400)].ToString ().Trim (), this.rur);
				this.rzj [position] [bv.axad (33737)] = this.rwf [salesIndex] [bv.axad (33737)];
				this.rzj [position] [bv.axad (33685)] = this.rwf [salesIndex] [bv.axad (33685)];
				this.rzj [position] [bv.axad (33542)] = this.rwf [salesIndex] [bv.axad (33542)];
				this.rzj [position] [bv.axad (57267)] = this.rwf [salesIndex] [bv.axad (57267)];
				this.rzj [position] [bv.axad (57256)] = this.rwf [salesIndex] [bv.axad (57256)];
				this.rzj [position] [bv.axad (57249)] = this.rwf [salesIndex] [bv.axad (57249)];
				this.rzj [position].EndEdit ();
			}
			if (LorveNia.FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) {
				LorveNia.FrmMain.ConnectionStd.Open ();
			}
			try {
				// A failing load is ignored, leaving the detail loop with whatever rows rzk then
				// shows.
				this.rzi.SalesDetailR.Load (this.rrp.ExecuteReader ());
			}
			catch {
			}
			LorveNia.FrmMain.ConnectionStd.Close ();
			// Each rzk row gets its unit code replaced by the unit description in place, so
			// running this twice over the same rows would look up a description rather than a
			// code.
			for (int line = 0; line < this.rzk.Count; line++) {
				unitName = LorveNia.FrmMain.GetDescription (this.rzk [line] [bv.axad (18387)].ToString ().Trim (), this.rvj);
				this.rzk [line] [bv.axad (18387)] = unitName;
				try {
					value = double.Parse (this.rzk [line] [bv.axad (16602)].ToString ());
				}
				catch {
					value = 0;
				}
				this.rzk [line] [bv.axad (58552)] = value.ToString (LorveNia.FrmMain.pszNumberF0) + bv.axad (4589) + unitName;
				totalQuantity += value;
				try {
					value = double.Parse (this.rzk [line] [bv.axad (16636)].ToString ());
				}
				catch {
					value = 0;
				}
				totalSecondQuantity += value;
				productIndex = this.rwe.Find (this.rzk [line] [bv.axad (4542)]);
				if (productIndex != -1) {
					this.rzk [line] [bv.axad (4216)] = this.rwe [productIndex] [bv.axad (4216)];
					this.rzk [line] [bv.axad (58550)] = this.rwe [productIndex] [bv.axad (58531)];
					this.rzk [line] [bv.axad (59231)] = this.rwe [productIndex] [bv.axad (59208)];
					this.rzk [line] [bv.axad (59201)] = this.rwe [productIndex] [bv.axad (59201)];
				}
				this.rzk [line].EndEdit ();
			}
			// The totals cover every document's lines but are written only to the current rzj row,
			// so other header rows get no totals.
			this.rzj [this.BindingContext [this.rzj].Position] [bv.axad (59236)] = totalQuantity;
			this.rzj [this.BindingContext [this.rzj].Position] [bv.axad (59158)] = totalSecondQuantity;
			this.rzj [this.BindingContext [this.rzj].Position].EndEdit ();
		}

		/// <summary>
		/// Refills rvf with the two units of the product on the current rrz line. If the product is
		/// not found, both units passed to SetComboBoxDataUN are empty strings.
		/// </summary>
		private void FillUnitList ()
		{
			string firstUnit = "";
			string secondUnit = "";
			int position = this.BindingContext [this.rrz].Position;
			// DataView.Find searches only rows that pass RowFilter, so the filter is cleared to
			// search all products.
			this.rwe.RowFilter = "";
			int productIndex = this.rwe.Find (this.rrz [position] [bv.axad (4542)].ToString ().Trim ());
			if (productIndex != -1) {
				firstUnit = this.rwe [productIndex] [bv.axad (18387)].ToString ().Trim ();
				secondUnit = this.rwe [productIndex] [bv.axad (58779)].ToString ().Trim ();
			}
			this.rvf.Clear ();
			LorveNia.FrmMain.SetComboBoxDataUN (firstUnit, this.rvf);
			LorveNia.FrmMain.SetComboBoxDataUN (secondUnit, this.rvf);
		}

		/// <summary>
		/// EditRecord runs only while the editor has focus and neither rsh nor rsg is set. The
		/// record is located on every focused change.
		/// </summary>
		private void SearchEditValueChanged (object sender, System.EventArgs e)
		{
			if (this.sef.EditorContainsFocus && !this.rsh && !this.rsg) {
				this.EditRecord ();
			}
			if (this.sef.EditorContainsFocus) {
				this.LocateRecord (this.sef.EditValue);
			}
		}

		private void LookUpClosed (object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			// ProcessTabKey(true) moves focus to the next control in tab order once the lookup
			// closes.
			this.ProcessTabKey (true);
		}

		private void LocateRecord (object key)
		{
			if (this.rwf.Count > 0) {
				// The key is searched in rwg, but the guard checks that rwf has rows.
				this.BindingContext [this.rwg].Position = this.rwg.Find (key);
				this.FillCustAddress ();
			}
		}

		private void SetExchangeRate (string currency)
		{
			// The date is round-tripped through its short date string to drop the time of day. A
			// rate of 0 is replaced by 1 before it is shown in ryd.
			this.rtr = LorveNia.FrmMain.GetBuyingRate (currency, System.DateTime.Parse (LorveNia.FrmMain.pdDate.ToShortDateString ()));
			if (this.rtr == 0) {
				this.rtr = 1;
			}
			this.ryd.Text = this.rtr.ToString ();
			this.ryd.Refresh ();
		}

		private void CurrencyChanged (object sender, System.EventArgs e)
		{
			// EditRecord and rsq are only touched when rss is set and neither rsh nor rsg is set.
			// The rest runs whenever rss is set.
			if (!this.rsh && !this.rsg && this.rss) {
				this.EditRecord ();
				this.rsq = true;
			}
			if (this.rss != true) {
				return;
			}
			try {
				string currency = "";
				// A null SelectedValue throws on ToString and the catch ends the handler. An empty
				// string, or no current rwf row, skips the write.
				currency = this.ryb.SelectedValue.ToString ();
				if ((!string.IsNullOrEmpty (currency)) && (this.BindingContext [this.rwf].Position != -1)) {
					this.rwf [this.BindingContext [this.rwf].Position] [bv.axad (16761)] = currency;
					this.SetExchangeRate (currency);
				}
			}
			catch {
			}
		}

		private void ControlChanged (object sender, System.EventArgs e)
		{
			this.rsr = true;
		}

		/// <summary>
		/// Each of six text boxes is parsed and rewritten with the same format string. Text that
		/// does not parse becomes 0, so invalid input is replaced rather than kept.
		/// </summary>
		private void FormatAmountTextBoxes ()
		{
			double value;
			try {
				value = double.Parse (this.rwn.Text);
			}
			catch {
				value = 0;
			}
			this.rwn.Text = value.ToString (bv.axad (18363));
			try {
				value = double.Parse (this.rwq.Text);
			}
			catch {
				value = 0;
			}
			this.rwq.Text = value.ToString (bv.axad (18363));
			try {
				value = double.Parse (this.rws.Text);
			}
			catch {
				value = 0;
			}
			this.rws.Text = value.ToString (bv.axad (18363));
			try {
				value = double.Parse (this.rwt.Text);
			}
			catch {
				value = 0;
			}
			this.rwt.Text = value.ToString (bv.axad (18363));
			try {
				value = double.Parse (this.rxd.Text);
			}
			catch {
				value = 0;
			}
			this.rxd.Text = value.ToString (bv.axad (18363));
			try {
				value = double.Parse (this.rxe.Text);
			}
			catch {
				value = 0;
			}
			this.rxe.Text = value.ToString (bv.axad (18363));
		}

		private bool ValidateDetails ()
		{
			bool isValid = true;
			string productCode = "";
			double quantity = 0;
			int productIndex;
			// The loop runs backwards because lines with an empty product code are removed, and
			// removing at or after the current index leaves lower indexes unchanged.
			for (int line = this.rrz.Count - 1; line >= 0; line--) {
				// If reading the code throws, productCode keeps its previous value.
				try {
					productCode = this.rrz [line].Row [bv.axad (4542)].ToString ().Trim ();
				}
				catch {
				}
				if (!string.IsNullOrEmpty (productCode)) {
					productIndex = this.rwe.Find (productCode);
					if (productIndex == -1) {
						// Messages are shown for every failing line and the loop keeps going. The
						// result is false if any line failed.
						System.Windows.Forms.MessageBox.Show (LorveNia.FrmMain.GetWord (bv.axad (59137)) + bv.axad (59194) + productCode + bv.axad (5791), LorveNia.FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						isValid = false;
					}
					if (this.rrz [line].Row [bv.axad (33108)].ToString ().Trim () == bv.axad (64356) || this.rrz [line].Row [bv.axad (33108)].ToString ().Trim () == bv.axad (33145)) {
						try {
							// For these two line types a second-quantity that is 0, DBNull or not
							// a double fails validation.
							quantity = (double)this.rrz [line].Row [bv.axad (16636)];
						}
						catch {
							quantity = 0;
						}
						if (quantity == 0) {
							System.Windows.Forms.MessageBox.Show (LorveNia.FrmMain.GetWord (bv.axad (59198)) + bv.axad (59187) + productCode + bv.axad (5791), LorveNia.FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							isValid = false;
						}
					}
				}
				else {
					this.BindingContext [this.rrz].RemoveAt (line);
				}
			}
			return isValid;
		}

		private void TabPaint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.rse.PaintTab (sender, e);
		}

		private void LoadReportRange ()
		{
			System.DateTime dateFrom;
			System.DateTime dateTo;
			// Both dates lose their time of day. Adding one day moves the upper bound to midnight
			// after the chosen end date, so a record at any time on that day falls before it.
			dateFrom = System.DateTime.Parse (this.ryt.Value.ToShortDateString ());
			dateTo = System.DateTime.Parse (this.ryu.Value.ToShortDateString ());
			dateTo = dateTo.AddDays (1);
			// Both commands get identical bounds, so header and detail rows cover the same range.
			this.rrb.Parameters [bv.axad (17551)].Value = dateFrom;
			this.rrb.Parameters [bv.axad (17541)].Value = dateTo;
			this.rra.Parameters [bv.axad (17551)].Value = dateFrom;
			this.rra.Parameters [bv.axad (17541)].Value = dateTo;
			try {
				if (this.rwj.SalesDetailR.Rows.Count > 0) {
					this.rwj.SalesDetailR.Clear ();
				}
				if (this.rwj.SalesR.Rows.Count > 0) {
					this.rwj.SalesR.Clear ();
				}
			}
			catch {
			}
			if (LorveNia.FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) {
				LorveNia.FrmMain.ConnectionStd.Open ();
			}
			// Each load failure is ignored on its own, so headers can load while details do not.
			try {
				this.rwj.SalesR.Load (this.rrb.ExecuteReader ());
			}
			catch {
			}
			try {
				this.rwj.SalesDetailR.Load (this.rra.ExecuteReader ());
			}
			catch {
			}
			LorveNia.FrmMain.ConnectionStd.Close ();
		}

		/// <summary>
		/// Checks that each line of the serial type has as many rxz rows as its quantity. Quantity
		/// is in base units when the line's flag is set. For example, 3 at a base unit of 12 needs
		/// 36 rows. A quantity that cannot be read counts as 0 and the line is skipped.
		/// </summary>
		private bool ValidateSerialCounts ()
		{
			bool isValid = true;
			double quantity;
			double baseUnit = 0;
			for (int line = 0; line < this.rrz.Count; line++) {
				if (this.rrz [line] [bv.axad (33108)].ToString () == bv.axad (18222)) {
					try {
						quantity = (double)this.rrz [line] [bv.axad (16602)];
						if ((bool)this.rrz [line] [bv.axad (53722)]) {
							baseUnit = LorveNia.FrmMain.GetBaseUnit (this.rrz [line] [bv.axad (4542)].ToString (), this.rrz [line] [bv.axad (18387)].ToString ());
							// Rounding goes through decimal with the FrmMain.pMRound mode to a
							// whole number, since the count it is compared with is whole.
							quantity = System.Convert.ToDouble (System.Math.Round (System.Convert.ToDecimal (quantity * baseUnit), 0, LorveNia.FrmMain.pMRound));
						}
					}
					catch {
						quantity = 0;
					}
					if (quantity > 0) {
						string productCode = this.rrz [line] [bv.axad (4542)].ToString ();
						// RowFilter stays on the last checked product after the loop, changing
						// which rows rxz shows afterwards.
						this.rxz.RowFilter = bv.axad (57456) + productCode.Replace (bv.axad (5791), bv.axad (57455)) + bv.axad (5791);
						if (quantity != double.Parse (this.rxz.Count.ToString ())) {
							isValid = false;
							System.Windows.Forms.MessageBox.Show (LorveNia.FrmMain.GetWord (bv.axad (63593)) + bv.axad (57442) + productCode + bv.axad (64276), LorveNia.FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						}
					}
				}
			}
			return isValid;
		}

		private void ResetSerialsClick (object sender, System.EventArgs e)
		{
			// Rebuilds rxz from sfj for the product chosen in ShowSerialPanel, then clears the
			// select-all flag on rsf.
			this.RestoreSerials (this.rtw);
			this.rsf.pbIsSelectAll = false;
		}

		private void LoadInventorySerials (object customerCode)
		{
			if (LorveNia.FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) {
				LorveNia.FrmMain.ConnectionStd.Open ();
			}
			// The table is cleared before loading, so a failed load leaves it empty rather than
			// holding the previous customer's rows.
			this.rwj.InventorySerial1.Clear ();
			this.rqc.Parameters [bv.axad (18157)].Value = customerCode;
			try {
				this.rwj.InventorySerial1.Load (this.rqc.ExecuteReader ());
			}
			catch {
			}
			LorveNia.FrmMain.ConnectionStd.Close ();
		}

		private void RestoreSerials (object productCode)
		{
			int position = 0;
			// Deleting from the end keeps earlier indexes valid while deleted rows drop out of the
			// view.
			for (int index = this.rxz.Count - 1; index >= 0; index--) {
				this.rxz [index].Delete ();
			}
			// Rows added after ShowSerialPanel take the product-code default it set on rxz's
			// table, so they match its filter and stay visible.
			for (int index = 0; index < this.sfj.Count; index++) {
				this.BindingContext [this.rxz].AddNew ();
				position = this.BindingContext [this.rxz].Position;
				this.rxz [position] [bv.axad (36886)] = this.sfj [index] [bv.axad (36886)];
				this.rxz [position] [bv.axad (33428)] = this.sfj [index] [bv.axad (33428)];
				this.rxz [position] [bv.axad (33032)] = this.sfj [index] [bv.axad (33032)];
				this.rxz [position] [bv.axad (18279)] = this.sfj [index] [bv.axad (18279)];
				this.rxz [position] [bv.axad (36120)] = this.sfj [index] [bv.axad (36120)];
				this.rxz [position] [bv.axad (17979)] = this.sfj [index] [bv.axad (17979)];
				this.rxz [position].EndEdit ();
			}
			// Setting rsg keeps SearchEditValueChanged and CurrencyChanged from calling EditRecord.
			this.rsg = true;
		}

		/// <summary>
		/// Opens the serial panel for the current rrz line. It loads serials for the current rwf
		/// row's customer, sets rtf to 2, limits the toolbar and brings rym forward. The line's
		/// code goes into rtw and becomes both the product column default and the rxz filter. The
		/// cast for rtm throws if that column is DBNull or not a double.
		/// </summary>
		private void ShowSerialPanel ()
		{
			this.LoadInventorySerials (this.rwf [this.BindingContext [this.rwf].Position] [bv.axad (18157)]);
			this.rtf = 2;
			this.rsf.pbIsEdit = false;
			this.RefreshToolbar (LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
			this.rym.BringToFront ();
			this.rtm = (double)this.rrz [this.BindingContext [this.rrz].Position] [bv.axad (18361)];
			this.rtw = this.rrz [this.BindingContext [this.rrz].Position] [bv.axad (4542)].ToString ();
			this.rxz.Table.Columns [bv.axad (4542)].DefaultValue = this.rtw;
			this.rxz.RowFilter = bv.axad (57456) + this.rtw.Replace (bv.axad (5791), bv.axad (57455)) + bv.axad (5791);
		}

		private void CommitGridEdit (object sender, System.EventArgs e)
		{
			// Only runs when rsj is set, and clears it so later calls skip until it is set again.
			// The grid editor is closed and the row pushed to its source before FillSerialDetails
			// reads it.
			if (this.rsj != true) {
				return;
			}
			this.sge.CloseEditor ();
			this.sge.UpdateCurrentRow ();
			this.rsj = false;
			this.FillSerialDetails ();
		}
	}
}
