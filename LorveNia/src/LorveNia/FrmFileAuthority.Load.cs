/*
 * Sets up the form when it loads. The load handler points the command apyw at FrmMain's shared
 * standard connection and fills the combo boxes. It then loads menu rows into aqhe's MenuEmployee
 * and MenuTemplate tables, sets the toolbar to navigator-only mode and selects each combo's first
 * item. It sets bHandlersActive only as its last step. The main-menu selection handler switches
 * the toolbar between save/restore mode and the mode stored at load.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace LorveNia
{
	/// <summary>
	/// Summary description for FrmFileAuthority.
	/// </summary>
	public partial class FrmFileAuthority : System.Windows.Forms.Form
	{
		#region Windows Form Events
		/*----------------- Windows Form Events ------------------*/
		private void FrmEmployee_Load(object sender, System.EventArgs e) 
		{ 
			apyw.Connection = FrmMain.ConnectionStd;

			// Load the combo boxes 
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			apzv.Add(new MiscTable("", ""));
			this.aqad.DataSource = apzv;

			this.aqaa.Items.Add("GENERAL");
			this.aqaa.Items.Add("ROLE");
			this.aqaa.Items.Add("REPORT");
			this.aqaa.Items.Add("DASHBOARD");
			this.aqaa.Items.Add("SELECTION");
			this.aqaa.Items.Add("MAINTENANCE");
			this.aqaa.Items.Add("FILE");
			this.aqaa.Items.Add("DOCUMENTATION");
			this.aqaa.Items.Add("WINDOW");
			
			this.aqdc.Items.Add("GENERAL");
			this.aqdc.Items.Add("ROLE");
			this.aqdc.Items.Add("REPORT");
			this.aqdc.Items.Add("DASHBOARD");
			this.aqdc.Items.Add("SELECTION");
			this.aqdc.Items.Add("MAINTENANCE");
			this.aqdc.Items.Add("FILE");
			this.aqdc.Items.Add("DOCUMENTATION");
			this.aqdc.Items.Add("WINDOW");
			DisableSubForms();

			// Open is called only when the connection is closed, because opening an already open
			// connection throws.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			try
			{
				// Command text is not assigned before this read, so it runs whatever apyw already
				// holds; only the template query is set here.
				this.aqhe.MenuEmployee.Load(apyw.ExecuteReader());
			}
			catch { }
			apyw.CommandText = "SELECT * FROM MenuTemplate";
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			try
			{
				this.aqhe.MenuTemplate.Load(apyw.ExecuteReader());
			}
			catch { }
			
			Cursor.Current = Cursors.Default;
			apze = this.BackColor;
			// apzd keeps this default mode so cboMainMenu_SelectedIndexChanged can return to it
			// once no edit is pending.
			apzd = LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigator;
			RefreshToolbar(apzd);

			this.aqaa.SelectedIndex =0;
			this.aqdc.SelectedIndex =0;
			this.aqde.SelectedIndex =0;
			// bHandlersActive is set only after the initial selections above, so code that tests
			// it sees those selections as made before handlers were active.
			bHandlersActive = true;
		} // Form_Load
 
		public void LoadLabel() 
		{
			apzc.SetToolTip(aqge, FrmMain.GetWord("Signature"));
		}
 
		#endregion ////////////////////////////////////////////

		private void cboMainMenu_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// While there are unsaved changes or an edit is in progress, only save and restore
			// stay available.
			if (bChanged || bIsEditing) 
			{ 
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			}
			else 
			{
				RefreshToolbar(apzd);
			}
		} // cboMainMenu_SelectedIndexChanged 

	} // end of class
} // end of namespace
