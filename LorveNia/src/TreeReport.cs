/*
 * Defines a DevExpress report that prints a WinForms tree view through a control container in its
 * detail band. It also has a title in the report header and a footer with a rule, a date-and-time
 * field and a second page info field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

public class TreeReport : XtraReport
{
    private DetailBand Detail;
    private PageFooterBand PageFooter;
    internal TreeView treeView1;
    /// <summary>
    /// Wraps treeView1 so the report can render that WinForms control inside the detail band.
    /// </summary>
    private WinControlContainer winControlContainer1;
    internal XRLabel Title1;
    private XRPageInfo xrPageInfo1;
    private XRPageInfo xrPageInfo2;
    private XRLine xrLine1;
    private ReportHeaderBand ReportHeader;
    private Container components;

    public TreeReport()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.Detail = new DetailBand();
        this.winControlContainer1 = new WinControlContainer();
        this.treeView1 = new TreeView();
        this.Title1 = new XRLabel();
        this.PageFooter = new PageFooterBand();
        this.xrLine1 = new XRLine();
        this.xrPageInfo2 = new XRPageInfo();
        this.xrPageInfo1 = new XRPageInfo();
        this.ReportHeader = new ReportHeaderBand();
        ((ISupportInitialize)this).BeginInit();
        this.Detail.Controls.AddRange(new XRControl[] { this.winControlContainer1 });
        this.Detail.Height = 0x35;
        this.Detail.Name = StringTable.Lookup(31455);
        this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
        this.Detail.TextAlignment = TextAlignment.TopLeft;
        this.winControlContainer1.BackColor = Color.Transparent;
        this.winControlContainer1.BorderColor = SystemColors.ControlText;
        this.winControlContainer1.Borders = DevExpress.XtraPrinting.BorderSide.None;
        this.winControlContainer1.BorderWidth = 1f;
        this.winControlContainer1.Font = new Font(StringTable.Lookup(1666758), 9.75f);
        this.winControlContainer1.ForeColor = SystemColors.ControlText;
        this.winControlContainer1.Location = new Point(12, 7);
        this.winControlContainer1.Name = StringTable.Lookup(1666774);
        this.winControlContainer1.Size = new Size(0x26d, 0x22);
        this.winControlContainer1.WinControl = this.treeView1;
        this.treeView1.Location = new Point(0, 0);
        this.treeView1.Name = StringTable.Lookup(928300);
        this.treeView1.Size = new Size(0x254, 0x21);
        this.treeView1.TabIndex = 0;
        this.treeView1.TabStop = false;
        this.Title1.Font = new Font(StringTable.Lookup(687124), 16.2f, FontStyle.Underline, GraphicsUnit.Point, 0);
        this.Title1.Location = new Point(8, 8);
        this.Title1.Name = StringTable.Lookup(222370);
        this.Title1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
        this.Title1.Size = new Size(0x11f, 0x1a);
        this.Title1.Text = StringTable.Lookup(1666861);
        this.Title1.TextAlignment = TextAlignment.TopLeft;
        this.PageFooter.Controls.AddRange(new XRControl[] { this.xrLine1, this.xrPageInfo2, this.xrPageInfo1 });
        this.PageFooter.Height = 0x29;
        this.PageFooter.Name = StringTable.Lookup(1606563);
        this.PageFooter.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
        this.PageFooter.TextAlignment = TextAlignment.TopLeft;
        this.xrLine1.Location = new Point(13, 0);
        this.xrLine1.Name = StringTable.Lookup(1606597);
        this.xrLine1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
        this.xrLine1.Size = new Size(0x27b, 5);
        this.xrPageInfo2.Font = new Font(StringTable.Lookup(687124), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.xrPageInfo2.Location = new Point(15, 7);
        this.xrPageInfo2.Name = StringTable.Lookup(1606605);
        this.xrPageInfo2.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
        this.xrPageInfo2.PageInfo = PageInfo.DateTime;
        this.xrPageInfo2.Size = new Size(200, 0x1b);
        this.xrPageInfo2.TextAlignment = TextAlignment.TopLeft;
        this.xrPageInfo1.Font = new Font(StringTable.Lookup(687124), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.xrPageInfo1.Location = new Point(540, 7);
        this.xrPageInfo1.Name = StringTable.Lookup(1606617);
        this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
        this.xrPageInfo1.Size = new Size(100, 0x1b);
        this.xrPageInfo1.TextAlignment = TextAlignment.TopLeft;
        this.ReportHeader.Controls.AddRange(new XRControl[] { this.Title1 });
        this.ReportHeader.Height = 0x30;
        this.ReportHeader.Name = StringTable.Lookup(1666876);
        base.Bands.AddRange(new Band[] { this.Detail, this.PageFooter, this.ReportHeader });
        base.Margins = new Margins(100, 100, 0x36, 0x29);
        base.Version = StringTable.Lookup(1605669);
        ((ISupportInitialize)this).EndInit();
    }
}
