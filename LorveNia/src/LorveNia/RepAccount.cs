/*
 * A DevExpress report whose page header holds placeholder labels built by InitializeComponent.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia {
    public partial class RepAccount : DevExpress.XtraReports.UI.XtraReport {
        
        public RepAccount()
        {
            // Each label's Text starts as its own name until other code replaces it.
            InitializeComponent();
        }
    }
}
