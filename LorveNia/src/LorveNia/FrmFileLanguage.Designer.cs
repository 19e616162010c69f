using System;
using System.Drawing;

namespace LorveNia
{
	public class FrmFileLanguage : System.Windows.Forms.Form
	{
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		public System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cmdOK;

		public FrmFileLanguage() {
			InitializeComponent();
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileLanguage));
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right );
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new Point( 113 , 28 );
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size( 217 , 21 );
			this.comboBox1.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new Point( 7 , 28 );
			this.label2.Name = "label2";
			this.label2.Size = new Size( 99 , 19 );
			this.label2.TabIndex = 8;
			this.label2.Text = "LANGUAGE NAME";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdOK.Location = new Point( 336 , 28 );
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size( 63 , 22 );
			this.cmdOK.TabIndex = 9;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler( this.cmdOK_Click );
			// 
			// FrmFileLanguage
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new Size( 5 , 13 );
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new Size( 422 , 98 );
			this.Controls.Add( this.cmdOK );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.comboBox1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFileLanguage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FILE LANGUAGE";
			this.Load += new System.EventHandler( this.FrmFileLanguage_Load );
			this.ResumeLayout( false );

		}
		private void FrmFileLanguage_Load( object sender , System.EventArgs e ) {
			System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand();
			cmd.Connection = FrmMain.ConnectionStd;
			cmd.CommandText = "SELECT distinct Lang FROM FileLanguage";
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			try {
				System.Data.Odbc.OdbcDataReader dr = cmd.ExecuteReader();
				while ( dr.Read() ) {
					comboBox1.Items.Add( dr[ "Lang" ].ToString() );
				}
				dr.Close( );
			} catch { 
				System.Windows.Forms.MessageBox.Show( "Error!" , FrmMain.psTitle , System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Exclamation , System.Windows.Forms.MessageBoxDefaultButton.Button1 );
			}
			FrmMain.ConnectionStd.Close();
			string Lang = FrmMain.coConfig.GetValue("cmbBoxChange");
			if (String.IsNullOrEmpty(Lang) == false)
				comboBox1.SelectedIndex = comboBox1.FindStringExact(Lang);
			else
			{
				if (comboBox1.Items.Count > 0)
					comboBox1.SelectedIndex = 0;
			}
		}

		private void cmdOK_Click( object sender , System.EventArgs e ) {
			FrmMain.coConfig.SetValue("cmbBoxChange", comboBox1.Text);
		}

	}
}
