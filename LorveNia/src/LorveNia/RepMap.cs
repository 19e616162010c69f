/*
 * Lays out a DevExpress report for one image: a page header with a title and subtitle, a detail
 * band holding a picture box, and a footer with a rule, the print date and page info. The
 * constructor builds all of it through InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
namespace LorveNia
{
	/// <summary>
	/// Layout fields are assigned only in InitializeComponent; the title, subtitle and picture box
	/// are internal so callers can set the text and image before the report is printed.
	/// </summary>
	public class RepMap : XtraReport
	{
		private DetailBand detailBand;
		
		private PageHeaderBand pageHeaderBand;
		
		private PageFooterBand pageFooterBand;
		
		internal XRLabel titleLabel;
		
		private XRPageInfo pageNumberInfo;
		
		private XRPageInfo dateInfo;
		
		private XRLine footerLine;
		
		/// <summary>
		/// InitializeComponent sets ZoomImage on this box, so an image is scaled to fit the 743 by
		/// 807 area.
		/// </summary>
		internal XRPictureBox mapPictureBox;
		
		internal XRLabel subtitleLabel;
		
		private Container components;
		
		public RepMap()
		{
			this.InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			// Only managed child components are released here.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// All controls are configured between BeginInit and EndInit, so the report applies the
		/// settings as one batch.
		/// </summary>
		private void InitializeComponent()
		{
			this.detailBand = new DetailBand();
			this.mapPictureBox = new XRPictureBox();
			this.pageHeaderBand = new PageHeaderBand();
			this.subtitleLabel = new XRLabel();
			this.titleLabel = new XRLabel();
			this.pageFooterBand = new PageFooterBand();
			this.footerLine = new XRLine();
			this.dateInfo = new XRPageInfo();
			this.pageNumberInfo = new XRPageInfo();
			((ISupportInitialize)this).BeginInit();
			this.detailBand.Controls.AddRange(new XRControl[]
			{
				this.mapPictureBox
			});
			this.detailBand.Height = 828;
			this.detailBand.Name = bv.axad(97799);
			this.detailBand.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
			this.detailBand.TextAlignment = TextAlignment.TopLeft;
			this.mapPictureBox.Location = new Point(17, 3);
			this.mapPictureBox.Name = bv.axad(773713);
			this.mapPictureBox.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
			this.mapPictureBox.Size = new Size(743, 807);
			this.mapPictureBox.Sizing = ImageSizeMode.ZoomImage;
			this.pageHeaderBand.Controls.AddRange(new XRControl[]
			{
				this.subtitleLabel,
				this.titleLabel
			});
			this.pageHeaderBand.Height = 79;
			this.pageHeaderBand.Name = bv.axad(290874);
			this.pageHeaderBand.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
			this.pageHeaderBand.TextAlignment = TextAlignment.TopLeft;
			this.subtitleLabel.Font = new Font(bv.axad(4318), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.subtitleLabel.Location = new Point(19, 48);
			this.subtitleLabel.Name = bv.axad(291014);
			this.subtitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
			this.subtitleLabel.Size = new Size(612, 23);
			this.subtitleLabel.Text = bv.axad(291014);
			this.subtitleLabel.TextAlignment = TextAlignment.TopLeft;
			this.titleLabel.Font = new Font(bv.axad(4318), 16.2f, FontStyle.Underline, GraphicsUnit.Point, 0);
			this.titleLabel.Location = new Point(20, 6);
			this.titleLabel.Name = bv.axad(316047);
			this.titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
			this.titleLabel.Size = new Size(322, 26);
			this.titleLabel.Text = bv.axad(773699);
			this.titleLabel.TextAlignment = TextAlignment.TopLeft;
			this.pageFooterBand.Controls.AddRange(new XRControl[]
			{
				this.footerLine,
				this.dateInfo,
				this.pageNumberInfo
			});
			this.pageFooterBand.Height = 41;
			this.pageFooterBand.Name = bv.axad(291046);
			this.pageFooterBand.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
			this.pageFooterBand.TextAlignment = TextAlignment.TopLeft;
			this.footerLine.Location = new Point(13, 0);
			this.footerLine.Name = bv.axad(316087);
			this.footerLine.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
			this.footerLine.Size = new Size(635, 5);
			this.dateInfo.Font = new Font(bv.axad(4318), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dateInfo.Location = new Point(15, 7);
			this.dateInfo.Name = bv.axad(316079);
			this.dateInfo.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
			this.dateInfo.PageInfo = PageInfo.DateTime;
			this.dateInfo.Size = new Size(200, 27);
			this.dateInfo.TextAlignment = TextAlignment.TopLeft;
			this.pageNumberInfo.Font = new Font(bv.axad(4318), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.pageNumberInfo.Location = new Point(540, 7);
			this.pageNumberInfo.Name = bv.axad(318811);
			this.pageNumberInfo.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
			this.pageNumberInfo.Size = new Size(100, 27);
			this.pageNumberInfo.TextAlignment = TextAlignment.TopLeft;
			this.Bands.AddRange(new Band[]
			{
				this.detailBand,
				this.pageHeaderBand,
				this.pageFooterBand
			});
			this.Margins = new Margins(30, 23, 36, 51);
			this.Version = bv.axad(318784);
			((ISupportInitialize)this).EndInit();
		}
	}
}
