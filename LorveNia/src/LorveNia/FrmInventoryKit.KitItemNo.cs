/*
 * When the kit item number box loses focus, the form moves the current position of dmb to the
 * matching record and enters edit mode on it; a small holder class pairs a form with a flag for a
 * later DisableControl call.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DataGridNetPlus;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
namespace LorveNia
{
	//tao cong thuc kit -> assembly
	public partial class FrmInventoryKit : MDIForm
	{
		private void btxtKitItemNo_Validating(object sender, CancelEventArgs e)
		{
			// A result of -1 or the current position leaves the form as it is.
			int id = FrmMain.GetRecordPosition(dmb, bv.HMNetLib.NetLib.KM2039, btxtKitItemNo.Text);
			btxtKitItemNo.Text = szReclassItemID;
			// Skipping the current record avoids re-entering edit mode on it.
			if (id == this.BindingContext[dmb].Position)
				return;
			if (id == -1)
				return;
			// Edit mode is entered after the position changes, on the record moved to.
			this.BindingContext[dmb].Position = id;
			btnEdit_Click();
		}

		/// <summary>
		/// Bundles the argument with its form so DisableControl can run through a parameterless
		/// method.
		/// </summary>
		private sealed class ApplyStateInvoker
		{
			public bool State;
			public FrmInventoryKit Form;

			public void Invoke()
			{
				Form.DisableControl(State);
			}
		}
	}
}
