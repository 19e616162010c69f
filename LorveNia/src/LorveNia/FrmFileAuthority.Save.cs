/*
 * Handles the form's toolbar actions and the saving of edits. navigater_Click switches on
 * FrmMain.pToolBar to move the apzf binding position, restore, save or begin editing. startEdit
 * records where editing began. saveEditSales ends the pending binding edit and, depending on the
 * selected index of apzx, writes either the header through save_header or the detail through
 * save_detail on FrmMain.ConnectionStd. save_header copies columns of the current row into the
 * parameters of the commands apyx, apyz and apzb and runs them in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace LorveNia
{
	public partial class FrmFileAuthority : System.Windows.Forms.Form
	{
		private void navigater_Click(object sender, System.EventArgs e)
		{
			// apzk makes the handler act only on every second call: a call with apzk false just
			// sets it and returns, and the next call clears it and runs the switch.
			if (apzk == false)
			{
				apzk 									= true;
				return;
			}
			apzk 										= false;
			this.BackColor 								= apze;
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.MoveFirst:  		//first
					// validateSalesTable runs before each move, while the position still points at
					// the row being left.
					validateSalesTable();
					this.BindingContext[apzf].Position = 0;
					break;
				case LorveNiaEnum.TableMovementText.MovePrevious:  	// previous
					validateSalesTable();
					this.BindingContext[apzf].Position -= 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveNext:  		// next
					validateSalesTable();
					this.BindingContext[apzf].Position += 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveLast:  		// last
					validateSalesTable();
					this.BindingContext[apzf].Position = this.BindingContext[apzf].Count -1;
					break;
				case LorveNiaEnum.TableMovementText.RecordRestore:  	// cancel
					bHandlersActive									= false;  
					this.restoreSales();
					break;
				case LorveNiaEnum.TableMovementText.RecordSave:  	// save
					this.saveEditSales();
					break;
				case LorveNiaEnum.TableMovementText.RecordEdit:  	// edit
					this.startEdit();
					break;
			}
		}
		private void startEdit()
		{
			int dgrow;
			// apzq keeps the row position at which editing began.
			dgrow = this.BindingContext[apzf].Position;
			bEditPending									= true;
			bIsEditing	 								= true;
			apzq			 						= dgrow;
			enableFields(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
		private void saveEditSales()
		{
			bHandlersActive	 								= false;
			this.apzw.Select();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// Index 0 saves the apzf header row and any other index saves the aqgd detail row.
			// EndCurrentEdit first pushes pending control values into the row, and AcceptChanges
			// afterwards marks that table's rows as unchanged.
			if (apzx.SelectedIndex==0)
			{

				this.BindingContext[apzf].EndCurrentEdit();

				this.save_header();
				apzf.Table.AcceptChanges();
			}
			else
			{
				this.BindingContext[aqgd].EndCurrentEdit();
				
				this.save_detail();
				aqgd.Table.AcceptChanges();
			}
			// The connection is closed here whether or not it was open on entry.
			FrmMain.ConnectionStd.Close();
			bChanged			 						= false;
			bIsEditing	 								= false;
			bEditPending									= false;
			bHandlersActive	 								= true;
			bLocationsTouched			 						= false;
			bRangeTouched			 						= false;
			bPmTouched		 							= false;
			// After a header save the field state comes from apzd, and after a detail save
			// everything is disabled.
			if (apzx.SelectedIndex == 0)
				enableFields(apzd);
			else
				enableFields(LorveNiaEnum.RefreshToolbarText.DisableAll);
		}
		private void save_header()
		{
			// apzg holds the current row. Each key below is passed through bv.axad both to pick
			// the parameter and to pick the column, so a parameter and its column share one key.
			apzg			 							= (DataRowView) this.BindingContext[apzf].Current;

			int[] priceKeysFirst = new int[] {
				348658, 348662, 348651, 348655, 348643, 348647, 348571, 348575, 348563, 348567,
				348555, 348546, 348550, 348603, 348607, 348595, 348599, 348587, 348591, 348579,
				348583, 348251, 348242, 348244, 348239, 348230, 348281, 348272, 348267, 348258,
				348260, 348190, 348176, 348170, 348216, 348172, 348166 };
			foreach (int key in priceKeysFirst)
				apyx.Parameters[bv.axad(key)].Value 	= apzg[bv.axad(key)];

			// This is the one apyx parameter whose column is read under a different key.
			apyx.Parameters[bv.axad(1236511)].Value 	= apzg[bv.axad(348210)];

			int[] priceKeysSecond = new int[] {
				338008, 348203, 348192, 348382, 348375, 348364, 348402, 348357, 348395, 348384,
				348313, 348310, 338006, 348290, 348294, 348347, 348351, 348339, 348343, 348331,
				348335, 348323, 348327, 349019, 349010, 349012, 349007, 348998, 349049, 349040,
				349035, 349026, 349028, 348958, 348944, 348938, 348940, 348934, 348984, 348978,
				348971, 348975, 348960, 348964, 349144, 349148, 349136, 349140, 349128, 349132,
				349120, 349179 };
			foreach (int key in priceKeysSecond)
				apyx.Parameters[bv.axad(key)].Value 	= apzg[bv.axad(key)];

			int[] vendorKeys = new int[] {
				349180, 349172, 349165, 349157, 349085, 349077, 349069, 349061, 349117, 349109,
				349101, 348760, 348753, 348751, 348741, 348787, 348777, 348775, 348701, 348682,
				348675, 348728, 348721, 348718, 348711, 348892, 348885, 348865, 348927, 348906,
				348897, 348828, 348811, 348806, 348861, 348843, 348833, 351583, 351573, 351555,
				351609, 351607, 351597, 351518, 351507, 351509, 351502, 351491, 351492, 351545,
				351538, 351543, 351528, 351533, 112553, 351525, 351709, 351701, 351693, 351685,
				351741, 351733, 351724, 351719, 351646, 351633, 351624, 351619, 351674, 351677,
				36886 };
			foreach (int key in vendorKeys)
				apyz.Parameters[bv.axad(key)].Value 	= apzg[bv.axad(key)];

			// Key 36886 is also in vendorKeys for apyz, and it is set on apyx too.
			apyx.Parameters[bv.axad(36886)].Value 	= apzg[bv.axad(36886)];

			// Each command runs in its own try block. A failure is shown in a message box and is
			// not rethrown, so the later commands still run.
			try
			{
				apyx.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			try
			{
				apyz.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			// apzb takes only these two values from the row.
			apzb.Parameters[bv.axad(338630)].Value 	= apzg[bv.axad(338630)];
			apzb.Parameters[bv.axad(34899)].Value 	= apzg[bv.axad(34899)];
			try
			{
				apzb.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
	}
}
