/*
 * Dialog that collects the database type, server, accounting file name and credentials, preloads
 * them and, on OK, saves them under a per-user registry key named
 * Software\<application>\<database>. Load fills the controls from that key or, when the key is
 * missing and no database name is set, from a .std resource file in the startup folder, then calls
 * DatabaseCheck. DatabaseCheck and the two checkbox handlers decide which fields are usable, and
 * they can trigger each other through SelectedIndex and Checked. OK copies the trimmed fields into
 * FrmMain's static settings, writes them to the registry and closes through the Closing handler,
 * which also resets FrmMain's menu and toolbar flags for an MDI child. The saved DatabaseType is
 * the combo index plus one.
 */
namespace LorveNia
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using System.Resources; 
	using System.Data;
	using System.Data.Sql;
	using System.Data.SqlClient;
	using System.Drawing.Printing;

	/// <summary>
	/// This uses the filenames of accounting and order databases
	/// </summary>
	public class FrmFileSelectDB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip toolTip1;  
		private System.Drawing.Color oldColor;
		private System.Windows.Forms.Button cmbOK;
		private System.Windows.Forms.Button cmbCancel;
		private System.Windows.Forms.HelpProvider HelpProvider1;
		private System.Windows.Forms.Label lblServerName; //Label1
		private System.Windows.Forms.Label lblFileName; //Label2
		private System.Windows.Forms.Label lblUserID; //Label3
		private System.Windows.Forms.TextBox  txtServerName; //TextBox1
		private System.Windows.Forms.TextBox txtFileName; //TextBox2
		private System.Windows.Forms.ComboBox cmbDatabases;
		private System.Windows.Forms.Button cmdFile;
		private System.Windows.Forms.TextBox txtUserID; //TextBox3
		private System.Windows.Forms.TextBox txtPassWord; //TextBox4
		private System.Windows.Forms.Label lblPassword; //Label4
		private System.Windows.Forms.Label lblDatabases; //Label5
		private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		private System.Windows.Forms.CheckBox checkBox1; 
    /// <summary>
    /// Public field; when checked, OK saves database type 4 and server "(local)" instead of the
    /// combo and server box values.
    /// </summary>
    public System.Windows.Forms.CheckBox checkBox2;
		/// <summary>
		/// When true, OK shows a reminder after the registry write succeeds; a failed write skips
		/// it.
		/// </summary>
		public bool bWarning;
		private System.ComponentModel.Container components = null;

		#region"Initialization"
		//'============================================================
		//' Service routine for the new form function
		//'============================================================
		public FrmFileSelectDB()
		{
			InitializeComponent();
			// InitializeComponent does not create the tooltip, so it is made here before Load
			// attaches the server-name tip.
			toolTip1 = new ToolTip();
			// Points the F1 help provider at the help file path held by FrmMain.
			HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;
		}
		//'============================================================
		//' Service routine for the dispose function
		//'============================================================
		protected override void Dispose(bool disposing)
		{
			if( disposing ) {
				if( (components!=null) ) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//'============================================================
		//' Required Designer support procedure.
		//' Do not modify the contents with the Code Editor.
		//' Note this procedure is in the Region "Initialization"
		//'============================================================
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileSelectDB));
      this.cmbOK = new System.Windows.Forms.Button();
      this.cmbCancel = new System.Windows.Forms.Button();
      this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
      this.lblServerName = new System.Windows.Forms.Label();
      this.lblFileName = new System.Windows.Forms.Label();
      this.lblDatabases = new System.Windows.Forms.Label();
      this.txtServerName = new System.Windows.Forms.TextBox();
      this.txtFileName = new System.Windows.Forms.TextBox();
      this.cmbDatabases = new System.Windows.Forms.ComboBox();
      this.cmdFile = new System.Windows.Forms.Button();
      this.txtUserID = new System.Windows.Forms.TextBox();
      this.txtPassWord = new System.Windows.Forms.TextBox();
      this.lblUserID = new System.Windows.Forms.Label();
      this.lblPassword = new System.Windows.Forms.Label();
      this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.checkBox2 = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // cmbOK
      // 
      this.cmbOK.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.cmbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmbOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cmbOK.Location = new System.Drawing.Point(199, 199);
      this.cmbOK.Name = "cmbOK";
      this.cmbOK.Size = new System.Drawing.Size(96, 28);
      this.cmbOK.TabIndex = 5;
      this.cmbOK.Text = " &OK";
      this.cmbOK.UseVisualStyleBackColor = false;
      this.cmbOK.Click += new System.EventHandler(this.cmbOK_Click);
      // 
      // cmbCancel
      // 
      this.cmbCancel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.cmbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmbCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cmbCancel.Location = new System.Drawing.Point(310, 199);
      this.cmbCancel.Name = "cmbCancel";
      this.cmbCancel.Size = new System.Drawing.Size(95, 29);
      this.cmbCancel.TabIndex = 6;
      this.cmbCancel.Text = " &Cancel";
      this.cmbCancel.UseVisualStyleBackColor = false;
      this.cmbCancel.Click += new System.EventHandler(this.cmbCancel_Click);
      // 
      // lblServerName
      // 
      this.lblServerName.Location = new System.Drawing.Point(22, 55);
      this.lblServerName.Name = "lblServerName";
      this.lblServerName.Size = new System.Drawing.Size(170, 27);
      this.lblServerName.TabIndex = 4;
      this.lblServerName.Text = "Server Name :";
      this.lblServerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblFileName
      // 
      this.lblFileName.Location = new System.Drawing.Point(24, 91);
      this.lblFileName.Name = "lblFileName";
      this.lblFileName.Size = new System.Drawing.Size(168, 27);
      this.lblFileName.TabIndex = 5;
      this.lblFileName.Text = "Accounting Database :";
      this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblDatabases
      // 
      this.lblDatabases.Location = new System.Drawing.Point(21, 20);
      this.lblDatabases.Name = "lblDatabases";
      this.lblDatabases.Size = new System.Drawing.Size(168, 27);
      this.lblDatabases.TabIndex = 6;
      this.lblDatabases.Text = "Databases :";
      this.lblDatabases.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtServerName
      // 
      this.txtServerName.Location = new System.Drawing.Point(201, 55);
      this.txtServerName.Name = "txtServerName";
      this.txtServerName.Size = new System.Drawing.Size(206, 26);
      this.txtServerName.TabIndex = 1;
      this.txtServerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
      this.txtServerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
      // 
      // txtFileName
      // 
      this.txtFileName.Location = new System.Drawing.Point(201, 92);
      this.txtFileName.Name = "txtFileName";
      this.txtFileName.Size = new System.Drawing.Size(172, 26);
      this.txtFileName.TabIndex = 2;
      this.txtFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
      this.txtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
      // 
      // cmbDatabases
      // 
      this.cmbDatabases.DisplayMember = "Text";
      this.cmbDatabases.Items.AddRange(new object[] {
            "(none)",
            "Access",
            "SQL or SQL Express",
            "ODBC"});
      this.cmbDatabases.Location = new System.Drawing.Point(201, 20);
      this.cmbDatabases.Name = "cmbDatabases";
      this.cmbDatabases.Size = new System.Drawing.Size(206, 26);
      this.cmbDatabases.TabIndex = 0;
      this.cmbDatabases.ValueMember = "Value";
      this.cmbDatabases.SelectedIndexChanged += new System.EventHandler(this.cmbDatabases_SelectedIndexChanged);
      this.cmbDatabases.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
      this.cmbDatabases.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
      // 
      // cmdFile
      // 
      this.cmdFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmdFile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cmdFile.Image = ((System.Drawing.Image)(resources.GetObject("cmdFile.Image")));
      this.cmdFile.Location = new System.Drawing.Point(379, 92);
      this.cmdFile.Name = "cmdFile";
      this.cmdFile.Size = new System.Drawing.Size(29, 24);
      this.cmdFile.TabIndex = 8;
      this.cmdFile.TabStop = false;
      this.cmdFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.cmdFile.Visible = false;
      this.cmdFile.Click += new System.EventHandler(this.cmdFile_Click);
      // 
      // txtUserID
      // 
      this.txtUserID.Location = new System.Drawing.Point(201, 126);
      this.txtUserID.Name = "txtUserID";
      this.txtUserID.Size = new System.Drawing.Size(172, 26);
      this.txtUserID.TabIndex = 3;
      this.txtUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
      this.txtUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
      // 
      // txtPassWord
      // 
      this.txtPassWord.Location = new System.Drawing.Point(201, 158);
      this.txtPassWord.Name = "txtPassWord";
      this.txtPassWord.PasswordChar = '*';
      this.txtPassWord.Size = new System.Drawing.Size(172, 26);
      this.txtPassWord.TabIndex = 4;
      this.txtPassWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
      this.txtPassWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
      // 
      // lblUserID
      // 
      this.lblUserID.Location = new System.Drawing.Point(22, 125);
      this.lblUserID.Name = "lblUserID";
      this.lblUserID.Size = new System.Drawing.Size(168, 27);
      this.lblUserID.TabIndex = 11;
      this.lblUserID.Text = "User ID :";
      this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(21, 157);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(168, 27);
      this.lblPassword.TabIndex = 12;
      this.lblPassword.Text = "Password :";
      this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(379, 128);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(176, 22);
      this.checkBox1.TabIndex = 13;
      this.checkBox1.Text = "Windows Authentication";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // checkBox2
      // 
      this.checkBox2.AutoSize = true;
      this.checkBox2.Location = new System.Drawing.Point(420, 56);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new System.Drawing.Size(126, 22);
      this.checkBox2.TabIndex = 14;
      this.checkBox2.Text = "Local Access";
      this.checkBox2.UseVisualStyleBackColor = true;
      this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
      // 
      // FrmFileSelectDB
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(595, 253);
      this.Controls.Add(this.checkBox2);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.lblUserID);
      this.Controls.Add(this.txtPassWord);
      this.Controls.Add(this.txtUserID);
      this.Controls.Add(this.txtFileName);
      this.Controls.Add(this.txtServerName);
      this.Controls.Add(this.cmdFile);
      this.Controls.Add(this.cmbDatabases);
      this.Controls.Add(this.lblDatabases);
      this.Controls.Add(this.lblFileName);
      this.Controls.Add(this.lblServerName);
      this.Controls.Add(this.cmbCancel);
      this.Controls.Add(this.cmbOK);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpProvider1.SetHelpKeyword(this, "");
      this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FrmFileSelectDB";
      this.HelpProvider1.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Database Accounting";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmFileSelectDB_Closing);
      this.Load += new System.EventHandler(this.FrmFileSelectDB_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion"Initialization"

		#region "Event Procedures & Class Routines"
		//'============================================================
		//' Service routines for Frmaccounting form
		//'============================================================
		private void FrmFileSelectDB_Load(object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(this.lblServerName, "Name of the server where the Sage 50 Advanced database resides (Workgroup or SQL Server)");
			// Look up server names in the Registry (Server is the keyvalue data=>string, key, value)
			String pszServer;
			pszServer = "";
			// Defaults to "(none)"; a stored DatabaseType below overrides it.
			this.cmbDatabases.SelectedIndex = 0;
			Microsoft.Win32.RegistryKey oRegistryKey;
			// A null key means nothing has been saved yet for this application and database name.
			oRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + FrmMain.pszApplication + "\\" + FrmMain.pszDatabase);
      if ((oRegistryKey == null))
      {
        // The resource fallback runs only when no database name is set; with a name but no key,
        // the fields stay blank and the type stays "(none)".
        if (string.IsNullOrEmpty(FrmMain.pszDatabase))
        {
          // Recording the path in FrmMain lets cmdFile_Click later read and rewrite the same file.
          FrmMain.psResource = Application.StartupPath + "\\.std";
          IResourceReader oResourceReader;
          System.Collections.IDictionaryEnumerator oEnumerator;
          try
          {
            //' Read assembly resources (server and filename)
            oResourceReader = new ResourceReader(FrmMain.psResource);
            oEnumerator = oResourceReader.GetEnumerator();
            while (oEnumerator.MoveNext())
            {
              if (oEnumerator.Key.ToString() == "ServerName")
              {
                this.txtServerName.Text = (string) oEnumerator.Value;
              }
              if (oEnumerator.Key.ToString() == "FileName")
              {
                this.txtFileName.Text = (string) oEnumerator.Value;
              }
              if (oEnumerator.Key.ToString() == "UserID")
              {
                this.txtUserID.Text = (string) oEnumerator.Value;
              }
              if (oEnumerator.Key.ToString() == "Password")
              {
                this.txtPassWord.Text = (string) oEnumerator.Value;
              }
              if (oEnumerator.Key.ToString() == "DatabaseType")
              {
                pszServer = (string) oEnumerator.Value;
                int nInx = 0;
                try
                {
                  // A non-numeric value leaves nInx at 0, so the index below becomes -1 and the
                  // combo shows no selection.
                  nInx = int.Parse(pszServer);
                }
                catch
                {
                }
                // Stored types are one-based: "2" selects index 1, "Access". An index past the
                // last item throws, and the outer catch ends the read.
                nInx = nInx - 1;
                this.cmbDatabases.SelectedIndex = nInx;
              }
              //'determine if using trusted connection
              if (oEnumerator.Key.ToString() == "Trusted")
              {
                // Only the exact string "True" checks Windows Authentication; any other value
                // unchecks it.
                if ((string) oEnumerator.Value == "True")
                {
                  checkBox1.Checked = true;
                }
                else
                {
                  checkBox1.Checked = false;
                }
              }
            }
            oResourceReader.Close();
          }
          catch
          {
          }
        }
      }
			else
			{
				// Read passwords from the Registry
				this.txtServerName.Text = oRegistryKey.GetValue("ServerName","") as string;
				this.txtFileName.Text = oRegistryKey.GetValue("FileName","") as string;
				this.txtUserID.Text = oRegistryKey.GetValue("UserID","") as string;
				// The registry holds the password encrypted by PersistDatabaseSettingsToRegistry;
				// FrmMain decrypts it here.
				this.txtPassWord.Text = FrmMain.DecryptString(oRegistryKey.GetValue("Password","").ToString());

				pszServer = oRegistryKey.GetValue("DatabaseType", "") as string;
				int nInx = 0;
				// One-based like the resource branch: a stored "3" selects index 2, "SQL or SQL
				// Express".
				nInx = int.Parse(pszServer);
				nInx = nInx - 1;
				this.cmbDatabases.SelectedIndex = nInx;

				//determine if using trusted connection
				pszServer = oRegistryKey.GetValue("Trusted","") as string;
        // Same exact "True" match as the resource branch, matching the strings written on save.
        if (pszServer == "True")
        {
          checkBox1.Checked = true;
				} else {
					checkBox1.Checked = false;
        }
				oRegistryKey.Close();
			}
			// Runs after type and server are loaded so field enabling matches them; a server of
			// "(local)" also checks Local Access here.
			DatabaseCheck();
			oldColor = this.BackColor;
		}

		/// <summary>
		/// Raised by the form's Closing event and also called directly by the OK and Cancel
		/// handlers; the CancelEventArgs argument is never read.
		/// </summary>
		private void FrmFileSelectDB_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//' return to FormMenu form
      if (this.IsMdiChild)
      {
        // Static flags asking FrmMain to rebuild its menu for the company file and disable all
        // toolbar text, set only when the form is an MDI child.
        FrmMain.pbMenu = true;
        FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FileSetCompany;
        FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
        RestoreParentFormToOldColor();
      }
			// Disposing closes the window whichever path reached this method.
			this.Dispose();
		}

		private void RestoreParentFormToOldColor()// Required because parent form changes into an ugly gray form on the fileselectdb
		{
			Color MdiOldColor = this.ParentForm.BackColor;
			// Assigning a different color first makes the assignment of the saved color an actual
			// change, so the parent is repainted with its own color.
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = MdiOldColor;
		}

		/// <summary>
		/// Wired to every text box and the combo but does nothing; navigation is handled in
		/// Control_KeyDown.
		/// </summary>
		private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Down and Enter move focus to the next control in tab order, Up to the previous one.
			if( (e.KeyCode == System.Windows.Forms.Keys.Down) || (e.KeyCode == System.Windows.Forms.Keys.Return) ) {
				this.ProcessTabKey(true);
			} else if( e.KeyCode == System.Windows.Forms.Keys.Up ) {
				this.ProcessTabKey(false);
			}
		}

		private void cmbOK_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			String pszServer;
			String pszPassword;
			pszServer = "";
			pszPassword = "";
			FrmMain.psUserID = txtUserID.Text.Trim();

      // Local Access overrides the combo and server box: type 4, which reloads as index 3, and
      // server "(local)".
      if (checkBox2.Checked)
      {
        FrmMain.piDatabase = 4;
        FrmMain.psServer = "(local)";
        FrmMain.psPassword = "";
      }
      else
      {
        // Saved one-based, so "(none)" at index 0 becomes 1.
        FrmMain.piDatabase = this.cmbDatabases.SelectedIndex + 1;
        FrmMain.psServer = this.txtServerName.Text.Trim();
      }

			// Password and file name come from the text boxes in either branch.
			FrmMain.psPassword = txtPassWord.Text.Trim();
			FrmMain.psFile = txtFileName.Text.Trim();
			//'store chec box value
      FrmMain.pbTrusted = checkBox1.Checked;

      // The form closes below whether or not the registry write succeeded.
      if (PersistDatabaseSettingsToRegistry())
      {
			  if( bWarning ) {
				  MessageBox.Show("Save all stationary before changing key parameters !!!",FrmMain.psTitle,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			  }
      }
			this.Cursor = Cursors.Default;
			CancelEventArgs eventArg = new CancelEventArgs();
			FrmFileSelectDB_Closing(this, eventArg);
		}

    bool PersistDatabaseSettingsToRegistry()
    {
      // CreateSubKey opens the key if it exists, otherwise creates it, and returns it writable.
      Microsoft.Win32.RegistryKey oRegistry = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + FrmMain.pszApplication + "\\" + FrmMain.pszDatabase);
      //make sure registry key was created
      if ((oRegistry == null))
      {
        // When creation fails, FrmMain adjusts registry permissions and the create is tried once
        // more.
        FrmMain.SetRegPermission();
        oRegistry = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + FrmMain.pszApplication + "\\" + FrmMain.pszDatabase);
      }

      if (oRegistry != null)
      {
        oRegistry.SetValue("ServerName", FrmMain.psServer);
        oRegistry.SetValue("FileName", FrmMain.psFile);
        oRegistry.SetValue("UserID", FrmMain.psUserID);
        // EncryptString here pairs with DecryptString in Load.
        oRegistry.SetValue("Password", FrmMain.EncryptString(FrmMain.psPassword));
        // Stored as a string so Load can parse it back to a number.
        oRegistry.SetValue("DatabaseType", FrmMain.piDatabase.ToString());
        if (FrmMain.pbTrusted == true)
        {
          oRegistry.SetValue("Trusted", "True");
        }
        else
        {
          oRegistry.SetValue("Trusted", "False");
        }

        // A null name writes the key's default value.
        oRegistry.SetValue(null, 7);
        oRegistry.Close();
        return true;
      }

      // Reached only when both create attempts returned null.
      MessageBox.Show("You are not authorized to change the registry.", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      return false;
    }

		private void cmbCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel marks the dialog as not confirmed in FrmMain before closing.
			FrmMain.pbOK = false;
			CancelEventArgs eventArg = new CancelEventArgs();
			FrmFileSelectDB_Closing(this, eventArg);
		}

		private void cmdFile_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			string strKey = string.Empty;
			string strFileName = string.Empty;
			string strServer = string.Empty;
			string strFile = string.Empty;
			string strPassword = string.Empty;
			string strExtension;
			// Get resource reader for assembly
      IResourceReader oResourceReader;
      System.Collections.IDictionaryEnumerator oEnumerator;
			try {
        // Reads the current resource file so its other entries can be written back unchanged; any
        // read failure leaves those values empty.
        oResourceReader = new ResourceReader(FrmMain.psResource);
        oEnumerator = oResourceReader.GetEnumerator();
        while (oEnumerator.MoveNext())
        {
          if (oEnumerator.Key.ToString() == "Name")
          {
            strKey = (string) oEnumerator.Value;
          }
          if (oEnumerator.Key.ToString() == "FileName")
          {
            strFileName = (string) oEnumerator.Value;
          }
          if (oEnumerator.Key.ToString() == "TypeName")
          {
            strServer = (string) oEnumerator.Value;
          }
          if (oEnumerator.Key.ToString() == "TypeCustom")
          {
            strFile = (string) oEnumerator.Value;
          }
          if (oEnumerator.Key.ToString() == "PassWord")
          {
            strPassword = (string) oEnumerator.Value;
          }
        }
        oResourceReader.Close();
			} catch {
      }

      // Determine a new file system storage name
      this.OpenFileDialog1.Title = "Database Accounting";
      this.OpenFileDialog1.RestoreDirectory = true;
      this.OpenFileDialog1.FileName = Application.StartupPath + "\\Sage50Connection.xml";
      this.OpenFileDialog1.Filter = "Accounting Database|*.std";
      if ((this.OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
      {
        strExtension = OpenFileDialog1.FileName;
        int nDot = strExtension.LastIndexOf(".");
        // Takes four characters from the last dot: "C:\Data\Co.std" gives ".std"; a name with no
        // dot, or with fewer than three characters after it, gives an empty string and is
        // rejected.
        strExtension = (nDot >= 0 && strExtension.Length - nDot >= 4) ? strExtension.Substring(nDot, 4) : string.Empty;
        if ((!string.IsNullOrEmpty(OpenFileDialog1.FileName)) && strExtension.ToLower() == ".std")
        {
          FrmMain.psFile = OpenFileDialog1.FileName;
          //Write the ResourceSet using a ResourceWriter
          IResourceWriter oResourceWrite = new ResourceWriter(FrmMain.psResource);
          oResourceWrite.AddResource("FileName", OpenFileDialog1.FileName);
          oResourceWrite.AddResource("Name", strKey);
          oResourceWrite.AddResource("TypeName", strServer);
          oResourceWrite.AddResource("TypeCustom", strFile);
          oResourceWrite.AddResource("PassWord", strPassword);
          oResourceWrite.Close();
          // The chosen path becomes both FrmMain.psFile and the text box value, which OK reads
          // back.
          txtFileName.Text = FrmMain.psFile;
        }
      }
      OpenFileDialog1.Dispose();
    }

    private void cmbDatabases_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
    {
      DatabaseCheck();
    }

	  /// <summary>
	  /// Index 0 "(none)" shows the file browse button and disables the credentials; index 1 shows
	  /// Windows Authentication and disables the credentials while it is checked; other indexes
	  /// enable server and credentials.
	  /// </summary>
	  private void DatabaseCheck()
    {
      int nInx = this.cmbDatabases.SelectedIndex;
      if (nInx != 0)
      {
        if (this.cmbDatabases.SelectedIndex == 1)
        {
          this.checkBox1.Visible = true;

          if (checkBox1.Checked)
          {
            this.txtUserID.Enabled = false;
            this.txtPassWord.Enabled = false;
          }
          else
          {
            this.txtUserID.Enabled = true;
            this.txtPassWord.Enabled = true;
          }
        }
        else
        {
          this.checkBox1.Visible = false;
          this.txtUserID.Enabled = true;
          this.txtPassWord.Enabled = true;
        }

        this.txtServerName.Enabled = true;
        this.cmdFile.Visible = false;
      }
      else
      {
        this.txtServerName.Enabled = false;
        this.txtUserID.Enabled = false;
        this.txtPassWord.Enabled = false;
        this.checkBox1.Visible = false;
        this.cmdFile.Visible = true;
        this.txtServerName.Enabled = true;
      }

      // A server of exactly "(local)" checks Local Access; if that box was unchecked, its handler
      // sets index 3, which raises SelectedIndexChanged and reruns this method once, now without a
      // further change.
      if (this.txtServerName.Text == (string) "(local)")
      {
        this.checkBox2.Checked = true;
        this.txtServerName.Enabled = false;
        this.txtPassWord.Enabled = false;
      }
    }

    private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
    {
      // Same rule as DatabaseCheck: the credentials are disabled only for index 1 with Windows
      // Authentication checked.
      if (this.cmbDatabases.SelectedIndex == 1 & checkBox1.Checked)
      {
        this.txtUserID.Enabled = false;
        this.txtPassWord.Enabled = false;
      }
      else
      {
        this.txtUserID.Enabled = true;
        this.txtPassWord.Enabled = true;
      }
    }

    private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.checkBox2.Checked == true)
      {
        this.txtServerName.Enabled = false;
        this.txtPassWord.Enabled = false;
        this.txtFileName.Enabled = true;
        this.txtUserID.Enabled = true;
        // Index 3 matches the type 4 that OK saves for Local Access.
        this.cmbDatabases.SelectedIndex = 3;
      }
      else
      {
        this.txtServerName.Enabled = true;
        this.txtPassWord.Enabled = true;
        // Clearing the name means a later DatabaseCheck will not find "(local)" and check the box
        // again.
        this.txtServerName.Text = "";
      }
    }

	  #endregion
  }
}
