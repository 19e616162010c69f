using DevExpress.XtraReports.UI;

namespace LorveNia
{
    /// <summary>
    /// The inventory report (stock cards, barcodes, purchase and sales history and reports): the
    /// screens give it its DataSource and DataMember and the date range it covers, and
    /// FrmMain.SetRepInventory the company's address.
    /// </summary>
    public class RepInventory : XtraReport
    {
        public XRLabel xrDateFrom = new XRLabel(), xrDateTo = new XRLabel(), CompanyName = new XRLabel(), Address1 = new XRLabel(),
            Address2 = new XRLabel(), City = new XRLabel(), State = new XRLabel(), ZipCode = new XRLabel(), FaxNo = new XRLabel(),
            TaxID = new XRLabel(), PhoneNo = new XRLabel();

        public RepInventory()
        {
            ReportHeaderBand header = new ReportHeaderBand();
            header.Controls.AddRange(new XRControl[] { CompanyName, Address1, Address2, City, State, ZipCode, FaxNo, TaxID, PhoneNo, xrDateFrom, xrDateTo });
            Bands.Add(header);
        }
    }
}
