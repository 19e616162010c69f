// Handlers of FrmMain.12.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using DevExpress.XtraBars;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmMain
    {
    }
}
