#pragma warning disable 1591

namespace LorveNia {
    partial class RepAccount {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        internal DevExpress.XtraReports.UI.XRLabel Day;
        internal DevExpress.XtraReports.UI.XRLabel Month;
        internal DevExpress.XtraReports.UI.XRLabel Year;
        internal DevExpress.XtraReports.UI.XRLabel Hour;
        internal DevExpress.XtraReports.UI.XRLabel Minute;
        internal DevExpress.XtraReports.UI.XRLabel Second;
        internal DevExpress.XtraReports.UI.XRLabel YearLabel;
        internal DevExpress.XtraReports.UI.XRLabel MonthLabel;
        internal DevExpress.XtraReports.UI.XRLabel DayLabel;
        internal DevExpress.XtraReports.UI.XRLabel HourLabel;
        internal DevExpress.XtraReports.UI.XRLabel MinuteLabel;
        internal DevExpress.XtraReports.UI.XRLabel SecondLabel;
        public DevExpress.XtraReports.UI.XRLabel ZipCode;
        public DevExpress.XtraReports.UI.XRLabel State;
        public DevExpress.XtraReports.UI.XRLabel FaxNo;
        public DevExpress.XtraReports.UI.XRLabel PhoneNo;
        public DevExpress.XtraReports.UI.XRLabel TaxID;
        public DevExpress.XtraReports.UI.XRLabel CompanyName;
        public DevExpress.XtraReports.UI.XRLabel Address2;
        public DevExpress.XtraReports.UI.XRLabel Address1;
        public DevExpress.XtraReports.UI.XRLabel City;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        public DevExpress.XtraReports.UI.XRLabel LocationName;
        public DevExpress.XtraReports.UI.XRLabel lreportheader4;
        public DevExpress.XtraReports.UI.XRLabel lblMonth;
        public DevExpress.XtraReports.UI.XRLabel xrlbACCNameZone;
        public DevExpress.XtraReports.UI.XRLabel xrlbACCNameTran;
        public DevExpress.XtraReports.UI.XRLabel aguw;
        public DevExpress.XtraReports.UI.XRLabel agux;
        public DevExpress.XtraReports.UI.XRLabel aguy;
        public DevExpress.XtraReports.UI.XRLabel aguz;
        public DevExpress.XtraReports.UI.XRLabel agva;
        public DevExpress.XtraReports.UI.XRLabel agvb;
        public DevExpress.XtraReports.UI.XRLabel lblFromDate;
        public DevExpress.XtraReports.UI.XRLabel lblToDate;
        public DevExpress.XtraReports.UI.XRLabel Summary1;
        public DevExpress.XtraReports.UI.XRLabel Summary2;
        public DevExpress.XtraReports.UI.XRLabel lblCustomer;
        public DevExpress.XtraReports.UI.XRLabel lblSupplier;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.ZipCode = new DevExpress.XtraReports.UI.XRLabel();
            this.State = new DevExpress.XtraReports.UI.XRLabel();
            this.FaxNo = new DevExpress.XtraReports.UI.XRLabel();
            this.PhoneNo = new DevExpress.XtraReports.UI.XRLabel();
            this.TaxID = new DevExpress.XtraReports.UI.XRLabel();
            this.CompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.Address2 = new DevExpress.XtraReports.UI.XRLabel();
            this.Address1 = new DevExpress.XtraReports.UI.XRLabel();
            this.City = new DevExpress.XtraReports.UI.XRLabel();
            this.DayLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.MonthLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.HourLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.MinuteLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SecondLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.YearLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.Second = new DevExpress.XtraReports.UI.XRLabel();
            this.Minute = new DevExpress.XtraReports.UI.XRLabel();
            this.Hour = new DevExpress.XtraReports.UI.XRLabel();
            this.Year = new DevExpress.XtraReports.UI.XRLabel();
            this.Month = new DevExpress.XtraReports.UI.XRLabel();
            this.Day = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.LocationName = new DevExpress.XtraReports.UI.XRLabel();
            this.lreportheader4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlbACCNameZone = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlbACCNameTran = new DevExpress.XtraReports.UI.XRLabel();
            this.aguw = new DevExpress.XtraReports.UI.XRLabel();
            this.agux = new DevExpress.XtraReports.UI.XRLabel();
            this.aguy = new DevExpress.XtraReports.UI.XRLabel();
            this.aguz = new DevExpress.XtraReports.UI.XRLabel();
            this.agva = new DevExpress.XtraReports.UI.XRLabel();
            this.agvb = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFromDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblToDate = new DevExpress.XtraReports.UI.XRLabel();
            this.Summary1 = new DevExpress.XtraReports.UI.XRLabel();
            this.Summary2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSupplier = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 35F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.lreportheader4,
                this.lblMonth,
                this.xrlbACCNameZone,
                this.xrlbACCNameTran,
                this.aguw,
                this.agux,
                this.aguy,
                this.aguz,
                this.agva,
                this.agvb,
                this.lblFromDate,
                this.lblToDate,
                this.Summary1,
                this.Summary2,
                this.lblCustomer,
                this.lblSupplier,
                this.LocationName,
                this.ZipCode,
                this.State,
                this.FaxNo,
                this.PhoneNo,
                this.TaxID,
                this.CompanyName,
                this.Address2,
                this.Address1,
                this.City,
                this.DayLabel,
                this.MonthLabel,
                this.HourLabel,
                this.MinuteLabel,
                this.SecondLabel,
                this.YearLabel,
                this.Second,
                this.Minute,
                this.Hour,
                this.Year,
                this.Month,
                this.Day});
            this.PageHeader.HeightF = 286F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ZipCode
            // 
            this.ZipCode.LocationFloat = new DevExpress.Utils.PointFloat(483F, 150F);
            this.ZipCode.Name = "ZipCode";
            this.ZipCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ZipCode.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.ZipCode.Text = "ZipCode";
            this.ZipCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // State
            // 
            this.State.LocationFloat = new DevExpress.Utils.PointFloat(375F, 150F);
            this.State.Name = "State";
            this.State.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.State.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.State.Text = "State";
            this.State.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // FaxNo
            // 
            this.FaxNo.LocationFloat = new DevExpress.Utils.PointFloat(267F, 150F);
            this.FaxNo.Name = "FaxNo";
            this.FaxNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.FaxNo.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.FaxNo.Text = "FaxNo";
            this.FaxNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PhoneNo
            // 
            this.PhoneNo.LocationFloat = new DevExpress.Utils.PointFloat(150F, 150F);
            this.PhoneNo.Name = "PhoneNo";
            this.PhoneNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PhoneNo.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.PhoneNo.Text = "PhoneNo";
            this.PhoneNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TaxID
            // 
            this.TaxID.LocationFloat = new DevExpress.Utils.PointFloat(33F, 150F);
            this.TaxID.Name = "TaxID";
            this.TaxID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TaxID.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.TaxID.Text = "TaxID";
            this.TaxID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CompanyName
            // 
            this.CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(42F, 117F);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CompanyName.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.CompanyName.Text = "CompanyName";
            this.CompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Address2
            // 
            this.Address2.LocationFloat = new DevExpress.Utils.PointFloat(292F, 117F);
            this.Address2.Name = "Address2";
            this.Address2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Address2.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Address2.Text = "Address2";
            this.Address2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Address1
            // 
            this.Address1.LocationFloat = new DevExpress.Utils.PointFloat(175F, 117F);
            this.Address1.Name = "Address1";
            this.Address1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Address1.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.Address1.Text = "Address1";
            this.Address1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // City
            // 
            this.City.LocationFloat = new DevExpress.Utils.PointFloat(408F, 117F);
            this.City.Name = "City";
            this.City.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.City.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.City.Text = "City";
            this.City.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DayLabel
            // 
            this.DayLabel.LocationFloat = new DevExpress.Utils.PointFloat(387F, 87F);
            this.DayLabel.Name = "DayLabel";
            this.DayLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DayLabel.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.DayLabel.Text = "DayLabel";
            this.DayLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MonthLabel
            // 
            this.MonthLabel.LocationFloat = new DevExpress.Utils.PointFloat(493F, 67F);
            this.MonthLabel.Name = "MonthLabel";
            this.MonthLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.MonthLabel.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.MonthLabel.Text = "MonthLabel";
            this.MonthLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // HourLabel
            // 
            this.HourLabel.LocationFloat = new DevExpress.Utils.PointFloat(387F, 67F);
            this.HourLabel.Name = "HourLabel";
            this.HourLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.HourLabel.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.HourLabel.Text = "HourLabel";
            this.HourLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MinuteLabel
            // 
            this.MinuteLabel.LocationFloat = new DevExpress.Utils.PointFloat(487F, 40F);
            this.MinuteLabel.Name = "MinuteLabel";
            this.MinuteLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.MinuteLabel.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.MinuteLabel.Text = "MinuteLabel";
            this.MinuteLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SecondLabel
            // 
            this.SecondLabel.LocationFloat = new DevExpress.Utils.PointFloat(487F, 13F);
            this.SecondLabel.Name = "SecondLabel";
            this.SecondLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SecondLabel.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.SecondLabel.Text = "SecondLabel";
            this.SecondLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // YearLabel
            // 
            this.YearLabel.LocationFloat = new DevExpress.Utils.PointFloat(160F, 40F);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.YearLabel.SizeF = new System.Drawing.SizeF(100F, 27F);
            this.YearLabel.Text = "YearLabel";
            this.YearLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Second
            // 
            this.Second.LocationFloat = new DevExpress.Utils.PointFloat(380F, 40F);
            this.Second.Name = "Second";
            this.Second.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Second.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.Second.Text = "Second";
            this.Second.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Minute
            // 
            this.Minute.LocationFloat = new DevExpress.Utils.PointFloat(273F, 40F);
            this.Minute.Name = "Minute";
            this.Minute.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Minute.SizeF = new System.Drawing.SizeF(100F, 26F);
            this.Minute.Text = "Minute";
            this.Minute.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Hour
            // 
            this.Hour.LocationFloat = new DevExpress.Utils.PointFloat(380F, 13F);
            this.Hour.Name = "Hour";
            this.Hour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Hour.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.Hour.Text = "Hour";
            this.Hour.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Year
            // 
            this.Year.LocationFloat = new DevExpress.Utils.PointFloat(273F, 13F);
            this.Year.Name = "Year";
            this.Year.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Year.SizeF = new System.Drawing.SizeF(100F, 27F);
            this.Year.Text = "Year";
            this.Year.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Month
            // 
            this.Month.LocationFloat = new DevExpress.Utils.PointFloat(160F, 13F);
            this.Month.Name = "Month";
            this.Month.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Month.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.Month.Text = "Month";
            this.Month.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Day
            // 
            this.Day.LocationFloat = new DevExpress.Utils.PointFloat(53F, 13F);
            this.Day.Name = "Day";
            this.Day.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Day.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.Day.Text = "Day";
            this.Day.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 30F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 33F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 5F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // LocationName
            // 
            this.LocationName.LocationFloat = new DevExpress.Utils.PointFloat(525F, 117F);
            this.LocationName.Name = "LocationName";
            this.LocationName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.LocationName.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.LocationName.Text = "LocationName";
            this.LocationName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lreportheader4
            // 
            this.lreportheader4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 186F);
            this.lreportheader4.Name = "lreportheader4";
            this.lreportheader4.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.lreportheader4.Text = "lreportheader4";
            // 
            // lblMonth
            // 
            this.lblMonth.LocationFloat = new DevExpress.Utils.PointFloat(162F, 186F);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.lblMonth.Text = "lblMonth";
            // 
            // xrlbACCNameZone
            // 
            this.xrlbACCNameZone.LocationFloat = new DevExpress.Utils.PointFloat(325F, 186F);
            this.xrlbACCNameZone.Name = "xrlbACCNameZone";
            this.xrlbACCNameZone.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.xrlbACCNameZone.Text = "xrlbACCNameZone";
            // 
            // xrlbACCNameTran
            // 
            this.xrlbACCNameTran.LocationFloat = new DevExpress.Utils.PointFloat(487F, 186F);
            this.xrlbACCNameTran.Name = "xrlbACCNameTran";
            this.xrlbACCNameTran.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.xrlbACCNameTran.Text = "xrlbACCNameTran";
            // 
            // aguw
            // 
            this.aguw.LocationFloat = new DevExpress.Utils.PointFloat(0F, 211F);
            this.aguw.Name = "aguw";
            this.aguw.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.aguw.Text = "aguw";
            // 
            // agux
            // 
            this.agux.LocationFloat = new DevExpress.Utils.PointFloat(162F, 211F);
            this.agux.Name = "agux";
            this.agux.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.agux.Text = "agux";
            // 
            // aguy
            // 
            this.aguy.LocationFloat = new DevExpress.Utils.PointFloat(325F, 211F);
            this.aguy.Name = "aguy";
            this.aguy.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.aguy.Text = "aguy";
            // 
            // aguz
            // 
            this.aguz.LocationFloat = new DevExpress.Utils.PointFloat(487F, 211F);
            this.aguz.Name = "aguz";
            this.aguz.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.aguz.Text = "aguz";
            // 
            // agva
            // 
            this.agva.LocationFloat = new DevExpress.Utils.PointFloat(0F, 236F);
            this.agva.Name = "agva";
            this.agva.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.agva.Text = "agva";
            // 
            // agvb
            // 
            this.agvb.LocationFloat = new DevExpress.Utils.PointFloat(162F, 236F);
            this.agvb.Name = "agvb";
            this.agvb.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.agvb.Text = "agvb";
            // 
            // lblFromDate
            // 
            this.lblFromDate.LocationFloat = new DevExpress.Utils.PointFloat(325F, 236F);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.lblFromDate.Text = "lblFromDate";
            // 
            // lblToDate
            // 
            this.lblToDate.LocationFloat = new DevExpress.Utils.PointFloat(487F, 236F);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.lblToDate.Text = "lblToDate";
            // 
            // Summary1
            // 
            this.Summary1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 261F);
            this.Summary1.Name = "Summary1";
            this.Summary1.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Summary1.Text = "Summary1";
            // 
            // Summary2
            // 
            this.Summary2.LocationFloat = new DevExpress.Utils.PointFloat(162F, 261F);
            this.Summary2.Name = "Summary2";
            this.Summary2.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.Summary2.Text = "Summary2";
            // 
            // lblCustomer
            // 
            this.lblCustomer.LocationFloat = new DevExpress.Utils.PointFloat(325F, 261F);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.lblCustomer.Text = "lblCustomer";
            // 
            // lblSupplier
            // 
            this.lblSupplier.LocationFloat = new DevExpress.Utils.PointFloat(487F, 261F);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.SizeF = new System.Drawing.SizeF(150F, 25F);
            this.lblSupplier.Text = "lblSupplier";
            // 
            // RepAccount
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.PageHeader,
                this.PageFooter,
                this.topMarginBand1,
                this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 33, 5);
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

#pragma warning restore 1591
