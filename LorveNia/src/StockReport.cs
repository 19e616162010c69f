using DevExpress.XtraReports.UI;

/// <summary>
/// The stock report of the other version: a report whose header carries the company's address
/// (filled by MainForm.PopulateStatementAddress) and the item and date range it covers. The screens
/// give it its DataSource and DataMember.
/// </summary>
public class StockReport : XtraReport
{
    public XRLabel CompanyNameLabel = new XRLabel(), Address1 = new XRLabel(), Address2 = new XRLabel(), City = new XRLabel(),
        State = new XRLabel(), ZipCode = new XRLabel(), TitleLabel = new XRLabel(), TaxID = new XRLabel(), ContactLabel = new XRLabel(),
        FromItemID = new XRLabel(), ToItemID = new XRLabel(), FromDate = new XRLabel(), ToDate = new XRLabel();

    public StockReport()
    {
        ReportHeaderBand header = new ReportHeaderBand();
        header.Controls.AddRange(new XRControl[] { CompanyNameLabel, Address1, Address2, City, State, ZipCode, TitleLabel, TaxID, ContactLabel, FromItemID, ToItemID, FromDate, ToDate });
        Bands.Add(header);
    }
}
