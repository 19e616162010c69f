/*
 * Fills the grid line currently being edited from a model's data, then handles the form's date and
 * report controls. FillLineFromModel reads the model through the ftj command and copies its
 * description, units, VAT code and flags into the row. It picks a price by the price standard in
 * fxu and appends component rows when the cost type is "02". The shared FrmMain.ConnectionStd is
 * opened only if closed and is closed again at the end. PrintReport rebuilds the chosen report
 * only when the selection changes, fills its data source and then prints or previews it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public partial class FrmSalesRT : MDIForm
	{
        /// <summary>
        /// Every row the ftj reader returns writes to the same row of fvm, so with several rows the
        /// last one read wins. Cost type and the IsTax flag carry over to the price and component
        /// steps below.
        /// </summary>
        private void FillLineFromModel(string modelCode)
		{
			double num = 0.0;
			double num2 = 0.0;
			string a = "";
			bool isTax = false;
			this.fvm[this.fwt].Row["ModelCode"] = modelCode;
			this.fvm[this.fwt].Row["EntryPb"] = "Y";
			this.fvm[this.fwt].Row["SrcType"] = "SR";
			this.fvm[this.fwt].Row["SalesId"] = this.gaa[this.BindingContext[this.gaa].Position]["EntryId"];
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			this.ftj.Parameters["@ModelCode"].Value = modelCode;
			this.fvh = this.ftj.ExecuteReader();
			while (this.fvh.Read())
			{
				try
				{
					if (FrmMain.pbIsNoPOSODesc)
					{
						this.fvm[this.fwt].Row["Description"] = this.fvh["Description"];
						this.fvm[this.fwt].Row["DescriptionOth"] = this.fvh["UDFDescriptionOth"];
					}
					else if (FrmMain.pbIsEngThai)
					{
						if (FrmMain.psLanguage == "th")
						{
							this.fvm[this.fwt].Row["Description"] = this.fvh["ModelDescT"];
						}
						else
						{
							this.fvm[this.fwt].Row["Description"] = this.fvh["ModelDesc"];
						}
					}
					else
					{
						this.fvm[this.fwt].Row["Description"] = this.fvh["ModelDesc"];
					}
					this.fvm[this.fwt].Row["MUStock"] = this.fvh["MUStock"];
					this.fvm[this.fwt].Row["MUFactor"] = this.fvh["MUConversionFactor"];
					this.fvm[this.fwt].Row["MUCategory"] = 1;
					this.fvm[this.fwt].Row["MUStockBase"] = 1;
					this.fvm[this.fwt].Row["MUBase"] = FrmMain.pszLocation;
					// The trimmed cost type decides which VAT column is used and, when it is "02",
					// whether component lines are added.
					a = this.fvh["DocCostType"].ToString().Trim();
					try
					{
						isTax = (bool)this.fvh["IsTax"];
					}
					catch
					{
						isTax = false;
					}
					this.fvm[this.fwt].Row["DocCostType"] = this.fvh["DocCostType"];
					try
					{
						// Cost types "07" and "03" take the sales VAT code and others take the
						// bought code. If reading either fails, the Code of the first fyu entry is
						// used instead.
						if (a == "07" || a == "03")
						{
							this.fvm[this.fwt].Row["DocVATCode"] = this.fvh["DocVATCode"].ToString();
						}
						else
						{
							this.fvm[this.fwt].Row["DocVATCode"] = this.fvh["DocVATCodeBought"].ToString();
						}
					}
					catch
					{
						MiscTable miscTable = new MiscTable();
						miscTable = (MiscTable)this.fyu[0];
						this.fvm[this.fwt].Row["DocVATCode"] = miscTable.Code;
					}
					try
					{
						// If the retail price cannot be parsed, num stays 0.0 and becomes the last
						// fallback price.
						num = double.Parse(this.fvh["DocRetailPrice"].ToString());
					}
					catch
					{
					}
					try
					{
						this.fvm[this.fwt].Row["DiscountPc"] = (bool)this.fvh["DiscountPc"];
					}
					catch
					{
						this.fvm[this.fwt].Row["DiscountPc"] = false;
					}
					try
					{
						this.fvm[this.fwt].Row["PriceVATCode"] = (bool)this.fvh["PriceVATCode"];
					}
					catch
					{
						this.fvm[this.fwt].Row["PriceVATCode"] = false;
					}
					// A project reference on the header row takes precedence. Otherwise the
					// model's supplier code is looked up in gaf, and the field is left untouched
					// when Find returns -1.
					if (string.IsNullOrEmpty(this.gaa[this.BindingContext[this.gaa].Position]["UDFProjRef"].ToString()))
					{
						int num3 = this.gaf.Find(this.fvh["SuppCode"].ToString().Trim());
						if (num3 != -1)
						{
							this.fvm[this.fwt].Row["UDFProjRef"] = this.gaf[num3]["UDFProjRef"];
						}
					}
					else
					{
						this.fvm[this.fwt].Row["UDFProjRef"] = this.gaa[this.BindingContext[this.gaa].Position]["UDFProjRef"];
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			this.fvh.Close();
			// fxv selects a lookup by model and header cost type, fxw uses the model's retail
			// price, and any other code is looked up in the price list effective on gbq's date. A
			// failed lookup leaves num2 at zero.
			if (this.fxu == this.fxv)
			{
				this.ftl.Parameters["@ModelCode"].Value = modelCode;
				this.ftl.Parameters["@DocCostType"].Value = this.gaa[this.BindingContext[this.gaa].Position]["DocCostType"];
				try
				{
					num2 = double.Parse(this.ftl.ExecuteScalar().ToString());
				}
				catch
				{
				}
			}
			else if (this.fxu == this.fxw)
			{
				num2 = num;
			}
			else
			{
				this.ftk.Parameters["@ModelCode"].Value = modelCode;
				this.ftk.Parameters["@PriceStdCode"].Value = this.fxu;
				this.ftk.Parameters["@EffectiveDate"].Value = this.gbq.Value.Date;
				try
				{
					num2 = double.Parse(this.ftk.ExecuteScalar().ToString());
				}
				catch
				{
				}
			}
			// A zero price falls back to retail. For example, if the lookup returns 0 and
			// DocRetailPrice is 120, unit cost, sell price and net total are all set to 120.
			if (num2 == 0.0)
			{
				num2 = num;
			}
			this.fvm[this.fwt].Row["DocUnitCost"] = num2;
			this.fvm[this.fwt].Row["DocSellPrice"] = num2;
			this.fvm[this.fwt].Row["DocNetTotal"] = num2;
			// The row is committed here because AddNew below moves the current position off this
			// line.
			this.fvm[this.fwt].EndEdit();
			// Each component returned by fui becomes its own line with zero cost. ParentCode links
			// it to the model, and its cost type is "T" or "N" according to the model's IsTax
			// flag.
			if (a == "02")
			{
				this.fui.Parameters["@ModelCode"].Value = modelCode;
				this.fvh = this.fui.ExecuteReader();
				while (this.fvh.Read())
				{
					this.BindingContext[this.fvm].AddNew();
					this.fvn = (DataRowView)this.BindingContext[this.fvm].Current;
					this.fvn["ModelCode"] = this.fvh["ModelCode"];
					this.fvn["Description"] = this.fvh["Description"];
					this.fvn["MUStock"] = this.fvh["MUStock"];
					this.fvn["MUBase"] = this.fvh["MUStock"];
					this.fvn["DocVATCode"] = this.fvh["DocVATCode"];
					this.fvn["DocUnitCost"] = 0;
					this.fvn["DocNetTotal"] = 0;
					if (isTax)
					{
						this.fvn["DocCostType"] = "T";
					}
					else
					{
						this.fvn["DocCostType"] = "N";
					}
					try
					{
						this.fvn["PriceVATCode"] = (bool)this.fvh["PriceVATCode"];
					}
					catch
					{
						this.fvn["PriceVATCode"] = false;
					}
					this.fvn["ParentCode"] = modelCode;
					this.fvn["MUBase"] = FrmMain.pszLocation;
					this.fvn.EndEdit();
				}
				this.fvh.Close();
			}
			FrmMain.ConnectionStd.Close();
			this.ggn.RefreshDataSource();
			this.ghp.RefreshDataSource();
			// fxn keeps the code of the last model that was filled in.
			this.fxn = modelCode;
		}

		/// <summary>
		/// When none of the fvu or fvt modes is on and fwf is set, a change starts editing and
		/// marks fwe. In fvu or fvt mode, an end date in gbr earlier than gbq gives a negative Days
		/// value; two days earlier gives -2, and gbr is then reset to gbq's date.
		/// </summary>
		private void gnv(object sender, EventArgs e)
		{
			if (!this.fvu && !this.fvt && this.fwf)
			{
				this.EditRecord();
				this.fwe = true;
			}
			if (this.fvu || this.fvt)
			{
				TimeSpan timeSpan = this.gbr.Value.Subtract(this.gbq.Value);
				if (timeSpan.Days < 0)
				{
					this.gbr.Value = this.gbq.Value.Date;
				}
			}
		}

        /// <summary>
        /// Restores the report last saved under this form's title. If that name is not in the list,
        /// the first report is chosen.
        /// </summary>
        private void SelectLastReport()
        {
            if (gbu.Items.Count > 0)
            {
                string value = fvr.GetLastReport(Text + ".Report");
                gbu.SelectedIndex = gbu.FindString(value);
                if (gbu.SelectedIndex == -1)
                {
                    gbu.SelectedIndex = 0;
                }
            }
        }

		/// <summary>
		/// gkw caches the last report name, so saving the choice and CreateReport run only when the
		/// selection changes. Tags "1" and "2" are bound to gdq's InvoicePrintTable. Other reports
		/// are bound to gbs, which is filled by SalesRT1, PrepareReportRows or SalesRT2.
		/// </summary>
		private void PrintReport()
		{
			if (this.gbu.SelectedIndex == -1)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			if (this.gkw != this.gbu.Text)
			{
				this.gkw = this.gbu.Text;
				this.fvr.SaveLastReport(this.Text + ".Report", this.gbu.Text);
				this.fvr.CreateReport(this.ftc, int.Parse(this.gbu.SelectedValue.ToString()));
			}
			if (this.ftc.Tag.ToString() == "1" || this.ftc.Tag.ToString() == "2")
			{
				if (this.fzn.SelectedIndex == 0)
				{
					if (this.gbt.Checked)
					{
						this.SearchProcedureP();
					}
					else
					{
						this.SearchProcedure();
					}
				}
				else
				{
					this.CustomerTypeSearch();
				}
				this.ftc.DataSource = this.gdq;
				this.ftc.DataMember = "InvoicePrintTable";
			}
			else
			{
				if (this.fzn.SelectedIndex == 0)
				{
					if (this.ftc.Tag.ToString() == "8")
					{
						this.SalesRT1();
					}
					else
					{
						this.PrepareReportRows();
					}
				}
				else
				{
					this.SalesRT2();
				}
				this.ftc.DataSource = this.gbs;
			}
			ReportPrintTool reportPrintTool = new ReportPrintTool(this.ftc);
			// The document is built before the dialog opens. fwj sends it to the print dialog;
			// otherwise it is shown in preview.
			reportPrintTool.Report.CreateDocument(false);
			if (this.fwj)
			{
				Cursor.Current = Cursors.Default;
				reportPrintTool.PrintDialog();
			}
			else
			{
				reportPrintTool.ShowPreviewDialog();
			}
			reportPrintTool.Dispose();
		}
	}
}
