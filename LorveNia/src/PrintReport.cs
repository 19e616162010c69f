using DevExpress.XtraReports.UI;

/// <summary>The report that prints the picture shown by a viewer screen, under its title and a line of text.</summary>
public class PrintReport : XtraReport
{
    public XRLabel Title1 = new XRLabel(), Text1 = new XRLabel();
    public XRPictureBox xrPictureBox1 = new XRPictureBox();

    public PrintReport()
    {
        DetailBand detail = new DetailBand();
        detail.Controls.AddRange(new XRControl[] { Title1, xrPictureBox1, Text1 });
        Bands.Add(detail);
    }
}
