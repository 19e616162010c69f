// Handlers of FrmMain.13.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using System.Windows.Forms;
using Microsoft.Win32;
using SpreadsheetGear;
using System.Diagnostics.Eventing.Reader;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire13Screens()
		{
		}
    }
}
