/*
 * Shows a purchase-report screen where the user picks a stored report layout and a date range,
 * then prints, previews, edits or deletes that layout. Toolbar commands reach the form as a pair
 * of BackColor changes, which FrmPurchaseReports_ChangeColor turns into one call to Percussion.
 * For print or preview, PrintAction builds the report from the selected id and uses its Tag to
 * pick one loader. Each loader runs prepared commands on the shared FrmMain.ConnectionDb to fill
 * dsInventoryR.PurchaseDetail, then rewrites code columns with readable text through the bsiItem
 * view. Load must create the commands before SetParameter, and bFormLoad keeps the combo's change
 * handler quiet while its list is rebound.
 */
namespace LorveNia
{
   using System;
   using System.Data;
   using System.Data.SqlClient;
   using System.Drawing;
   using System.Windows.Forms;
   using System.ComponentModel;
   using System.Collections;
   using System.Data.Common;

   public class FrmPurchaseReports : MDIForm
   {
      /// <summary>
      /// Prepared select commands. Load creates them on the shared connection, SetParameter gives
      /// them SQL and date parameters, and each loader fills in the parameter values.
      /// </summary>
      private DbCommand cmdSelT;
      private DbCommand cmdSelV;
      private DbCommand cmdSel;
      private DbCommand cmdSelU;
      private DbCommand cmdSelX;
      private DbCommand cmdSelW;
      private LorveNiaEnum.RefreshToolbarText eTbrRefresh;
      private Color cBackColor;
      private int iHeight;
      private int iWidth;
      /// <summary>
      /// Flips on each BackColorChanged so that only every second change runs a toolbar command.
      /// </summary>
      private bool bRefresh = false;
      /// <summary>
      /// True means PrintAction opens the print dialog, false means it opens a preview.
      /// </summary>
      private bool bPrint = false;
      /// <summary>
      /// While false, comboReName_SelectedIndexChanged returns at once. Code that rebinds or
      /// reselects the combo sets it false first.
      /// </summary>
      private bool bFormLoad = false;
      private FrmSplash frmSplash;
      private RepInventory repInventory = new RepInventory();
      private DbProviderClass dbProvider = new DbProviderClass();
      private DialogResult DResult;
      private DateTime dStartDate;
      private string szReport = "";
      /// <summary>
      /// Report entries bound to comboReName. arrReportName is a clone used as a stand-by
      /// DataSource during rename.
      /// </summary>
      private ArrayList arrReportCode = new ArrayList();
      private ArrayList arrReportName = new ArrayList();
      private ArrayList arrProductCode = new ArrayList();                // Group by Product
      private ArrayList arrPartnerCode = new ArrayList();                // Group by Partner
      private GeneralPurpose GP = new GeneralPurpose();
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.HelpProvider helpProvider1;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.DateTimePicker dateTimePicker1;
      private System.Windows.Forms.DateTimePicker dateTimePicker2;
      private System.Windows.Forms.ComboBox comboReName;
      private System.Windows.Forms.GroupBox groupBox3;
      private dsInventoryR dsInventoryR;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.RadioButton radioButton1;
      private System.Windows.Forms.RadioButton radioButton2;
      private System.Windows.Forms.RadioButton radioButton3;
      private System.Data.DataView bsiItem;
      private dsCommon dsCommon;
      private System.Data.DataView bsiMiscList;
      // Required designer variable.
      private System.ComponentModel.Container components = null;

      public FrmPurchaseReports()
      {
         // Shows the splash and pumps messages so it paints before the slow setup. Load disposes
         // it at its end.
         frmSplash = new FrmSplash();
         frmSplash.Show();
         Application.DoEvents();

         InitializeComponent();

         LoadLabel();

         //---Override or change the form skill variable.
         this.BackColor = FrmMain.pcSkillColor;
         //---

         iWidth = this.Width;
         // Captures the designer size after InitializeComponent. The size helpers and
         // SaveFormState use it as the base size.
         iHeight = this.Height;

         helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Only managed components are released, and only when called from Dispose rather than a
         // finalizer.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseReports));
          this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
          this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
          this.label3 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.helpProvider1 = new System.Windows.Forms.HelpProvider();
          this.comboReName = new System.Windows.Forms.ComboBox();
          this.groupBox3 = new System.Windows.Forms.GroupBox();
          this.groupBox2 = new System.Windows.Forms.GroupBox();
          this.radioButton2 = new System.Windows.Forms.RadioButton();
          this.radioButton3 = new System.Windows.Forms.RadioButton();
          this.radioButton1 = new System.Windows.Forms.RadioButton();
          this.dsInventoryR = new LorveNia.dsInventoryR();
          this.bsiItem = new System.Data.DataView();
          this.dsCommon = new LorveNia.dsCommon();
          this.bsiMiscList = new System.Data.DataView();
          this.groupBox1.SuspendLayout();
          this.groupBox3.SuspendLayout();
          this.groupBox2.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.bsiItem)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.bsiMiscList)).BeginInit();
          this.SuspendLayout();
          // 
          // groupBox1
          // 
          this.groupBox1.Controls.Add(this.dateTimePicker2);
          this.groupBox1.Controls.Add(this.dateTimePicker1);
          this.groupBox1.Controls.Add(this.label3);
          this.groupBox1.Controls.Add(this.label2);
          this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.groupBox1.Font = new System.Drawing.Font(LorveNia.bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.groupBox1.Location = new System.Drawing.Point(31, 81);
          this.groupBox1.Name = LorveNia.bv.axad(4942);
          this.groupBox1.Size = new System.Drawing.Size(537, 105);
          this.groupBox1.TabIndex = 0;
          this.groupBox1.TabStop = false;
          this.groupBox1.Text = LorveNia.bv.axad(4932);
          // 
          // dateTimePicker2
          // 
          this.dateTimePicker2.Location = new System.Drawing.Point(259, 51);
          this.dateTimePicker2.Name = LorveNia.bv.axad(4981);
          this.dateTimePicker2.Size = new System.Drawing.Size(185, 26);
          this.dateTimePicker2.TabIndex = 12;
          // 
          // dateTimePicker1
          // 
          this.dateTimePicker1.Location = new System.Drawing.Point(59, 51);
          this.dateTimePicker1.Name = LorveNia.bv.axad(4965);
          this.dateTimePicker1.Size = new System.Drawing.Size(185, 26);
          this.dateTimePicker1.TabIndex = 11;
          // 
          // label3
          // 
          this.label3.Font = new System.Drawing.Font(LorveNia.bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.label3.Location = new System.Drawing.Point(255, 22);
          this.label3.Name = LorveNia.bv.axad(4885);
          this.label3.Size = new System.Drawing.Size(171, 22);
          this.label3.TabIndex = 10;
          this.label3.Text = LorveNia.bv.axad(4876);
          this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // label2
          // 
          this.label2.Font = new System.Drawing.Font(LorveNia.bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.label2.Location = new System.Drawing.Point(59, 22);
          this.label2.Name = LorveNia.bv.axad(4156);
          this.label2.Size = new System.Drawing.Size(170, 21);
          this.label2.TabIndex = 6;
          this.label2.Text = LorveNia.bv.axad(4876);
          this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // comboReName
          // 
          this.comboReName.DisplayMember = LorveNia.bv.axad(4525);
          this.comboReName.Font = new System.Drawing.Font(LorveNia.bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.comboReName.ItemHeight = 18;
          this.comboReName.Location = new System.Drawing.Point(59, 25);
          this.comboReName.Name = LorveNia.bv.axad(4926);
          this.comboReName.Size = new System.Drawing.Size(385, 26);
          this.comboReName.TabIndex = 0;
          this.comboReName.Text = LorveNia.bv.axad(4926);
          this.comboReName.ValueMember = LorveNia.bv.axad(4916);
          this.comboReName.SelectedIndexChanged += new System.EventHandler(this.comboReName_SelectedIndexChanged);
          this.comboReName.Click += new System.EventHandler(this.comboReName_Click);
          // 
          // groupBox3
          // 
          this.groupBox3.Controls.Add(this.comboReName);
          this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.groupBox3.Font = new System.Drawing.Font(LorveNia.bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.groupBox3.Location = new System.Drawing.Point(31, 11);
          this.groupBox3.Name = LorveNia.bv.axad(4905);
          this.groupBox3.Size = new System.Drawing.Size(537, 64);
          this.groupBox3.TabIndex = 5;
          this.groupBox3.TabStop = false;
          this.groupBox3.Text = LorveNia.bv.axad(4903);
          // 
          // groupBox2
          // 
          this.groupBox2.Controls.Add(this.radioButton2);
          this.groupBox2.Controls.Add(this.radioButton3);
          this.groupBox2.Controls.Add(this.radioButton1);
          this.groupBox2.Enabled = false;
          this.groupBox2.Location = new System.Drawing.Point(31, 193);
          this.groupBox2.Name = LorveNia.bv.axad(5087);
          this.groupBox2.Size = new System.Drawing.Size(537, 65);
          this.groupBox2.TabIndex = 8;
          this.groupBox2.TabStop = false;
          this.groupBox2.Text = LorveNia.bv.axad(5077);
          // 
          // radioButton2
          // 
          this.radioButton2.Location = new System.Drawing.Point(307, 30);
          this.radioButton2.Name = LorveNia.bv.axad(5068);
          this.radioButton2.Size = new System.Drawing.Size(163, 21);
          this.radioButton2.TabIndex = 2;
          this.radioButton2.Text = LorveNia.bv.axad(5113);
          this.radioButton2.UseVisualStyleBackColor = true;
          // 
          // radioButton3
          // 
          this.radioButton3.Location = new System.Drawing.Point(134, 30);
          this.radioButton3.Name = LorveNia.bv.axad(5108);
          this.radioButton3.Size = new System.Drawing.Size(167, 21);
          this.radioButton3.TabIndex = 1;
          this.radioButton3.Text = LorveNia.bv.axad(5089);
          this.radioButton3.UseVisualStyleBackColor = true;
          // 
          // radioButton1
          // 
          this.radioButton1.Checked = true;
          this.radioButton1.Location = new System.Drawing.Point(17, 30);
          this.radioButton1.Name = LorveNia.bv.axad(5008);
          this.radioButton1.Size = new System.Drawing.Size(111, 21);
          this.radioButton1.TabIndex = 0;
          this.radioButton1.TabStop = true;
          this.radioButton1.Text = LorveNia.bv.axad(5005);
          this.radioButton1.UseVisualStyleBackColor = true;
          // 
          // dsInventoryR
          // 
          this.dsInventoryR.DataSetName = LorveNia.bv.axad(4993);
          this.dsInventoryR.Locale = new System.Globalization.CultureInfo(LorveNia.bv.axad(5042));
          this.dsInventoryR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
          this.bsiItem.Table = this.dsInventoryR.PurchaseDetail;
          // 
          // dsCommon
          // 
          this.dsCommon.DataSetName = LorveNia.bv.axad(5044);
          this.dsCommon.Locale = new System.Globalization.CultureInfo(LorveNia.bv.axad(5037));
          this.dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
          this.bsiMiscList.Sort = LorveNia.bv.axad(5031);
          this.bsiMiscList.Table = this.dsCommon.MiscTable;
          // 
          // FrmPurchaseReports
          // 
          this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
          this.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.ClientSize = new System.Drawing.Size(596, 303);
          this.Controls.Add(this.groupBox2);
          this.Controls.Add(this.groupBox3);
          this.Controls.Add(this.groupBox1);
          this.DoubleBuffered = true;
          this.Font = new System.Drawing.Font(LorveNia.bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.helpProvider1.SetHelpKeyword(this, LorveNia.bv.axad(4695));
          this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject(LorveNia.bv.axad(4731))));
          this.MaximumSize = new System.Drawing.Size(900, 600);
          this.Name = LorveNia.bv.axad(1297605);
          this.helpProvider1.SetShowHelp(this, true);
          this.Text = LorveNia.bv.axad(1297640);
          this.Activated += new System.EventHandler(this.FrmPurchaseReports_Activated);
          this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseReports_Closing);
          this.Load += new System.EventHandler(this.FrmPurchaseReports_Load);
          this.Shown += new System.EventHandler(this.FrmPurchaseReports_Shown);
          this.BackColorChanged += new System.EventHandler(this.FrmPurchaseReports_ChangeColor);
          this.Enter += new System.EventHandler(this.FrmPurchaseReports_Activated);
          this.groupBox1.ResumeLayout(false);
          this.groupBox3.ResumeLayout(false);
          this.groupBox2.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.bsiItem)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.bsiMiscList)).EndInit();
          this.ResumeLayout(false);
      }
      #endregion

      private void FrmPurchaseReports_Load(object sender, System.EventArgs e)
      {
         // Every command shares FrmMain.ConnectionDb, which each loader opens only when closed and
         // closes again afterwards.
         cmdSelW = dbProvider.GetCommand();
         cmdSelU = dbProvider.GetCommand();
         cmdSelV = dbProvider.GetCommand();
         cmdSelX = dbProvider.GetCommand();
         cmdSelT = dbProvider.GetCommand();

         cmdSelW.Connection = FrmMain.ConnectionDb;
         cmdSelU.Connection = FrmMain.ConnectionDb;
         cmdSelV.Connection = FrmMain.ConnectionDb;
         cmdSelX.Connection = FrmMain.ConnectionDb;
         cmdSelT.Connection = FrmMain.ConnectionDb;

         cmdSel = dbProvider.GetCommand();
         cmdSel.Connection = FrmMain.ConnectionDb;

         GetPeriodSE getPeriod = new GetPeriodSE();
         // Process is called twice with different keys. The start date is read after the first
         // call and the end date after the second.
         getPeriod.Process(LorveNia.bv.axad(4624));
         dateTimePicker1.Value = getPeriod.StartDate;
         dStartDate = getPeriod.StartDate;
         getPeriod.Process(LorveNia.bv.axad(4630));
         dateTimePicker2.Value = getPeriod.EndDate;

         // Seting Report name

         GP.SetComboBoxRep(LorveNia.bv.axad(1297561), arrReportCode);
         // The clone gives RenameReport a second list to bind to while arrReportCode is cleared
         // and refilled.
         arrReportName = (ArrayList)arrReportCode.Clone();
         szReport = LorveNia.bv.axad(1297561);
         comboReName.DataSource = arrReportCode;

         FrmMain.SetComboBoxData(LorveNia.bv.axad(4617), arrPartnerCode);

         // SetParameter must follow command creation, because it writes CommandText and parameters
         // onto those objects.
         SetParameter();

         if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            FrmMain.ConnectionDb.Open();

         cmdSel.CommandText = LorveNia.bv.axad(4620);
         try
         {
            // MiscTable is the lookup source for GetProductDescription. If the query fails the
            // table stays empty, and product codes are then left unchanged.
            dsCommon.MiscTable.Load(cmdSel.ExecuteReader());
         }
         catch { }

         FrmMain.ConnectionDb.Close();

         cBackColor = this.BackColor;
         eTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint;
         RefreshColor(eTbrRefresh);

         frmSplash.Dispose();

         // Set the minimum size and add the handler to remenber form position
         this.SizeChanged += new System.EventHandler(this.FrmPurchaseReports_Shown);
         GP.GetFormState(this);

         if (FrmMain.pbIsMaximized == true)
            FrmPurchaseReports_Shown(this, new EventArgs());

         // Reset Index
         comboReName.SelectedIndex = -1;
         bFormLoad = true;

         if (comboReName.Items.Count > 0)
            comboReName.SelectedIndex = 0;

         Cursor.Current = Cursors.Default;
      }

      public void LoadLabel()
      {
         // Replaces designer texts with translated words. The last two radio buttons also get a
         // fixed suffix appended.
         this.groupBox1.Text = FrmMain.GetWord(LorveNia.bv.axad(4841));
         this.groupBox3.Text = FrmMain.GetWord(LorveNia.bv.axad(4832));
         this.label2.Text = FrmMain.GetWord(LorveNia.bv.axad(4762));
         this.label3.Text = FrmMain.GetWord(LorveNia.bv.axad(4764));
         this.groupBox2.Text = FrmMain.GetWord(LorveNia.bv.axad(4758));
         this.radioButton1.Text = FrmMain.GetWord(LorveNia.bv.axad(4744));
         this.radioButton3.Text = FrmMain.GetWord(LorveNia.bv.axad(4738)) + LorveNia.bv.axad(4740);
         this.radioButton2.Text = FrmMain.GetWord(LorveNia.bv.axad(4795)) + LorveNia.bv.axad(4740);

         if (FrmMain.pbFontChange)
            GP.ControlsSizeSave(this, iWidth, iHeight);
      }

      /// <summary>
      /// Also wired to Enter, so the toolbar state is reapplied whenever the form gains focus.
      /// </summary>
      private void FrmPurchaseReports_Activated(object sender, System.EventArgs e)
      {
         RefreshColor(eTbrRefresh);
         FrmMain.toolStripStatusLabel2.Text = "";
      }

      private void SetParameter()
      {
         // piDatabase selects one of two SQL sets. The by-code commands are built by placing
         // FrmMain.pszFalse between two fragments.
         if (FrmMain.piDatabase == 1)
         {
            cmdSelW.CommandText = LorveNia.bv.axad(1297565);
            cmdSelX.CommandText = LorveNia.bv.axad(1296571);

            // Group by Code
            cmdSelU.CommandText = LorveNia.bv.axad(1308490) + FrmMain.pszFalse + LorveNia.bv.axad(1310111);
            cmdSelV.CommandText = LorveNia.bv.axad(1309711) + FrmMain.pszFalse + LorveNia.bv.axad(1309323);

            // Group by Partner
            cmdSelT.CommandText = LorveNia.bv.axad(1303812);
         }
         else
         {
            cmdSelW.CommandText = LorveNia.bv.axad(1304436);
            cmdSelX.CommandText = LorveNia.bv.axad(1303298);

            // Group by Code
            cmdSelU.CommandText = LorveNia.bv.axad(1308490) + FrmMain.pszFalse + LorveNia.bv.axad(1306571);
            cmdSelV.CommandText = LorveNia.bv.axad(1309711) + FrmMain.pszFalse + LorveNia.bv.axad(1306219);

            // Group by Partner
            cmdSelT.CommandText = LorveNia.bv.axad(1306261);
         }

         // Each parameter name registered here is used later to index Parameters. cmdSelX gets
         // only the first date parameter, since its loader sets just that one.
         dbProvider.SetParameter(cmdSelW, LorveNia.bv.axad(17551), DbType.DateTime, 0);
         dbProvider.SetParameter(cmdSelW, LorveNia.bv.axad(17541), DbType.DateTime, 0);

         dbProvider.SetParameter(cmdSelX, LorveNia.bv.axad(17551), DbType.DateTime, 0);

         dbProvider.SetParameter(cmdSelU, LorveNia.bv.axad(17551), DbType.DateTime, 0);
         dbProvider.SetParameter(cmdSelU, LorveNia.bv.axad(17541), DbType.DateTime, 0);

         dbProvider.SetParameter(cmdSelV, LorveNia.bv.axad(17551), DbType.DateTime, 0);
         dbProvider.SetParameter(cmdSelV, LorveNia.bv.axad(17541), DbType.DateTime, 0);

         dbProvider.SetParameter(cmdSelT, LorveNia.bv.axad(17551), DbType.DateTime, 0);
         dbProvider.SetParameter(cmdSelT, LorveNia.bv.axad(17541), DbType.DateTime, 0);
      }

      private void RefreshColor(LorveNiaEnum.RefreshToolbarText bButtonText)
      {
         GP.RefreshColor(this, bButtonText, LorveNia.bv.axad(17597));
      }

      private void ProcessToolBarPar()
      {
         // Setting another color and then the original changes the parent's BackColor, raising its
         // BackColorChanged, so the parent can read the FrmMain flags set just before.
         Color cTmp = this.ParentForm.BackColor;
         this.ParentForm.BackColor = Color.AliceBlue;
         this.ParentForm.BackColor = cTmp;
      }

      private void FrmPurchaseReports_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // The flags are set before ProcessToolBarPar, so the parent sees the purchase-report menu
         // refresh state when its color changes.
         GP.SaveFormState(this, iWidth, iHeight);

         FrmMain.pbMenu = true;
         FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRepRF;
         FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

         ProcessToolBarPar();
         base.Dispose();
      }

      private void FrmPurchaseReports_Shown(object sender, System.EventArgs e)
      {
         if (FrmMain.pbFontChange)
            GP.ControlsSizeGet(this, iWidth, iHeight);
         
         // Select(0, 0) puts the caret at the start of the combo text with nothing highlighted.
         // SizeChanged is also routed here from Load.
         comboReName.Select(0, 0);
      }

      protected override void WndProc(ref System.Windows.Forms.Message m)
      {
         if (m.Msg == 0x0112) // WM_SYSCOMMAND
         {
            // The low four bits of WParam are masked off before comparing. Either command clears
            // pbIsMaximized, and only 0xF030 sets it back to true.
            if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030)
            {
               FrmMain.pbIsMaximized = false;

               if (((int)m.WParam & 0xFFF0) == 0xF030)
               {
                  FrmMain.pbIsMaximized = true;
               }
            }
         }
         // Pass message to default handler.
         base.WndProc(ref m);
      }

      private void FrmPurchaseReports_ChangeColor(object sender, System.EventArgs e)
      {
         // A toolbar command arrives as two color changes, for example one color and then the
         // original. The first change only sets bRefresh. The second clears it and restores
         // cBackColor, which is normally already the current color, so no third event fires, and
         // Percussion runs once per pair.
         if (bRefresh == false)
         {
            bRefresh = true;
            return;
         }

         bRefresh = false;
         this.BackColor = cBackColor;

         Percussion();
      }

      private void Percussion()
      {
         // FrmMain.pToolBar holds the command that raised the color changes. Clear has no action
         // here.
         switch (FrmMain.pToolBar)
         {
            case LorveNiaEnum.TableMovementText.Print:
               bPrint = true;
               PrintAction();
               break;
            case LorveNiaEnum.TableMovementText.Preview:
               bPrint = false;
               PrintAction();
               break;
            case LorveNiaEnum.TableMovementText.ReportEdit:
               if (comboReName.SelectedIndex == -1) break;

               EditAction();
               break;
            case LorveNiaEnum.TableMovementText.ReportDelete:
               // Deletion needs more than one report in the list. After it, the combo moves to the
               // last entry while bFormLoad is false, then to index 0 so the change handler runs
               // for the new first report.
               if (comboReName.Items.Count > 1)      // Avoid single form issue.
               {
                  DResult = GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);

                  if (DResult == DialogResult.Yes)
                  {
                     bFormLoad = false;
                     GP.DeleteReport(arrReportCode, arrReportName, comboReName);

                     comboReName.SelectedIndex = comboReName.Items.Count - 1;
                     bFormLoad = true;
                     comboReName.SelectedIndex = 0;
                  }
               }
               break;
            case LorveNiaEnum.TableMovementText.Clear:

               break;
         }
      }

      private void PrintAction()
      {
         comboReName.Focus();
         // Nothing happens when no report is selected. SelectedValue is parsed as the integer
         // report id.
         if (comboReName.SelectedIndex == -1) return;

         Cursor.Current = Cursors.WaitCursor;

         FrmMain.toolStripProgressBar1.Visible = true;
         FrmMain.toolStripProgressBar1.Value = 15;

         repInventory = new RepInventory();

         //---Create report base on name.
         GP.CreateReport(repInventory, int.Parse(comboReName.SelectedValue.ToString()));
         //---Gather information from controls and options to the report.
         FrmMain.toolStripProgressBar1.Value = 45;
         string tag = repInventory.Tag.ToString();

         // The report Tag set by CreateReport picks the loader. A Tag matching none of the four
         // leaves PurchaseDetail as it was.
         if (tag == LorveNia.bv.axad(17584))                                          // (1) Purchase Voucher Summary
         {
            GetPurchaseVoucherX();
         }
         else if (tag == LorveNia.bv.axad(17580))                                     // (2) Purchase By Code Summary
         {
            (repInventory.xrDateFrom).Text = dateTimePicker1.Value.ToLongDateString();  //Date Start & End
            (repInventory.xrDateTo).Text = dateTimePicker2.Value.ToLongDateString();
            GetPurchaseByProduct();
         }
         else if (tag == LorveNia.bv.axad(17572))
         {
            (repInventory.xrDateFrom).Text = dateTimePicker1.Value.ToLongDateString();  //Date Start & End
            (repInventory.xrDateTo).Text = dateTimePicker2.Value.ToLongDateString();
            GetPurchaseList();
         }                                                                           
         else if (tag == LorveNia.bv.axad(1304821))                                   // (3) Purchase By Partner Summary
         {
            (repInventory.xrDateFrom).Text = dateTimePicker1.Value.ToLongDateString();  //Date Start & End
            (repInventory.xrDateTo).Text = dateTimePicker2.Value.ToLongDateString();
            GetPurchaseByPartner();
         }

         FrmMain.toolStripProgressBar1.Value = 80;

         //---Create report and check data to run.
         if (bsiItem.Count != 0)
         {
            repInventory.DataSource = dsInventoryR;
            repInventory.DataMember = bsiItem.Table.TableName;
            FrmMain.SetRepInventory(repInventory);
            FrmMain.toolStripProgressBar1.Value = 100;
            FrmMain.toolStripProgressBar1.Visible = false;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(repInventory);
            // The document is built first. bPrint then decides between the print dialog and a
            // preview window.
            printTool.Report.CreateDocument(false);
            if (bPrint)
            {
               Cursor.Current = Cursors.Default;
               printTool.PrintDialog();
            }
            else
            {
               printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
         }

         FrmMain.toolStripProgressBar1.Visible = false;
      }

      // General Report
      private void GetPurchaseVoucherX()
      {
         try 
         {
            dsInventoryR.PurchaseDetail.Clear();
         }
         catch
         {}

         // Only the first date parameter is used, set to FrmMain.pdDate plus one day. The date
         // pickers are ignored, and they are disabled for this report.
         System.Data.Common.DbParameter qq = cmdSelX.Parameters[LorveNia.bv.axad(17551)];
         object dts = FrmMain.pdDate.AddDays(1.0);
         qq.Value = dts;

         if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            FrmMain.ConnectionDb.Open();

         try
         {
            dsInventoryR.PurchaseDetail.Load(cmdSelX.ExecuteReader());
         }
         catch (System.SystemException ex)
         {
            // Unlike the other loaders, a query error here is shown to the user.
            MessageBox.Show(ex.Message);
         }
         FrmMain.ConnectionDb.Close();
      }

      // RGU - Group by Code & Date
      private void GetPurchaseByProduct()
      {
         try
         {
            dsInventoryR.PurchaseDetail.Clear();
         }
         catch
         {}

         System.DateTime DataStart = dateTimePicker1.Value;
         // Formatting as a short date and parsing back, both in the current culture, drops the
         // time of day. A start at 14:30 on day D becomes midnight of D.
         System.DateTime DataSt = System.DateTime.Parse(DataStart.ToShortDateString());
         System.DateTime DataEn = dateTimePicker2.Value;
         DataEn = System.DateTime.Parse(DataEn.ToShortDateString());
         // The end becomes midnight after the picked day, so an end on day E reaches midnight of
         // E+1 and all of day E is covered.
         DataEn = DataEn.AddDays(1.0);
         cmdSelU.Parameters[LorveNia.bv.axad(17551)].Value = DataSt;
         cmdSelU.Parameters[LorveNia.bv.axad(17541)].Value = DataEn;

         cmdSelV.Parameters[LorveNia.bv.axad(17551)].Value = DataSt;
         cmdSelV.Parameters[LorveNia.bv.axad(17541)].Value = DataEn;
            
         if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            FrmMain.ConnectionDb.Open();
         try
         {
            // Both queries load into the same table, the second after the first. A failing query
            // just adds no rows.
            dsInventoryR.PurchaseDetail.Load(cmdSelU.ExecuteReader());
         }
          catch
         {
         }
         try 
         {
            dsInventoryR.PurchaseDetail.Load(cmdSelV.ExecuteReader());
         }
         catch
         {
         }
         FrmMain.ConnectionDb.Close();

         GetProductDescription();
      }

      private void GetPurchaseList()
      {
         try
         {
            dsInventoryR.PurchaseDetail.Clear();
         }
         catch
         {}

         System.DateTime DataStart = dateTimePicker1.Value;
         System.DateTime DataSt = System.DateTime.Parse(DataStart.ToShortDateString());
         System.DateTime DataEn = dateTimePicker2.Value;
         DataEn = System.DateTime.Parse(DataEn.ToShortDateString());
         DataEn = DataEn.AddDays(1.0);

         cmdSelW.Parameters[LorveNia.bv.axad(17551)].Value = DataSt;
         cmdSelW.Parameters[LorveNia.bv.axad(17541)].Value = DataEn;

         if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            FrmMain.ConnectionDb.Open();
         try 
         {
            dsInventoryR.PurchaseDetail.Load(cmdSelW.ExecuteReader());
         }
         catch
         {
         }
         FrmMain.ConnectionDb.Close();

         GetProductDescription();
      }

      private void GetProductDescription()
      {
         // The key has two parts, a fixed first value and the row's code. Find matches them, in
         // order, against the sort columns set on bsiMiscList in InitializeComponent.
         object[] findInfo = new object[2] { LorveNia.bv.axad(18272), null };

         for (int iTmp = 0; iTmp < bsiItem.Count; iTmp++)
         {
            findInfo[1] = bsiItem[iTmp][LorveNia.bv.axad(18279)];
            int iFind = bsiMiscList.Find(findInfo);

            // When a match is found the code is replaced by one of two description columns, chosen
            // by FrmMain.psLanguage. Otherwise the code stays, and EndEdit commits the row either
            // way.
            if (iFind != -1)
            {
               if (FrmMain.psLanguage != LorveNia.bv.axad(4583))
                  bsiItem[iTmp][LorveNia.bv.axad(18279)] = bsiMiscList[iFind][LorveNia.bv.axad(18204)];
               else
                  bsiItem[iTmp][LorveNia.bv.axad(18279)] = bsiMiscList[iFind][LorveNia.bv.axad(4525)];
            }
            bsiItem[iTmp].EndEdit();
         }
      }

      // RGU - Group by Partner
      private void GetPurchaseByPartner()
      {
         try
         {
            dsInventoryR.PurchaseDetail.Clear();
         }
         catch
         {}

         System.DateTime DataStart = dateTimePicker1.Value;
         System.DateTime DataSt = System.DateTime.Parse(DataStart.ToShortDateString());
         System.DateTime DataEn = dateTimePicker2.Value;
         DataEn = System.DateTime.Parse(DataEn.ToShortDateString());
         DataEn = DataEn.AddDays(1.0);

         cmdSelT.Parameters[LorveNia.bv.axad(17551)].Value = DataSt;
         cmdSelT.Parameters[LorveNia.bv.axad(17541)].Value = DataEn;

         if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            FrmMain.ConnectionDb.Open();
         try 
         {
            // Load errors are ignored, so a failed query leaves the table empty and PrintAction
            // then shows nothing.
            dsInventoryR.PurchaseDetail.Load(cmdSelT.ExecuteReader());
         }
         catch
         {
         }
         FrmMain.ConnectionDb.Close();

         GetPartnerDescription();
      }

      private void GetPartnerDescription()
      {
         string s4, s2;
         int record, count2;
         s4 = "";
         s2 = "";
         record = 0;

         // The view is sorted by the grouping column so equal values are adjacent. This sort stays
         // on bsiItem after the method returns.
         bsiItem.Sort = LorveNia.bv.axad(40268);

         for (count2 = 0; count2 < bsiItem.Count; count2++)
         {
            s2 = bsiItem[count2][LorveNia.bv.axad(40268)].ToString();
            // The counter goes up each time the value differs from the previous row, so values A,
            // A, B are numbered 1, 1, 2.
            if ((s4 != s2))
            {
               s4 = s2;
               record++;
            }
            bsiItem[count2][LorveNia.bv.axad(18393)] = record.ToString();
            // The partner code is swapped for its description, looked up in arrPartnerCode.
            bsiItem[count2][LorveNia.bv.axad(18387)] = 
               FrmMain.GetDescription(bsiItem[count2][LorveNia.bv.axad(18387)].ToString(), arrPartnerCode);

            bsiItem[count2].EndEdit();
         }
      }

      private void comboReName_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // A throwaway report is built only to read its Tag. Voucher summary disables the date
         // pickers, the other three known tags enable them, and groupBox2 stays disabled in both
         // cases.
         if (bFormLoad == false) return;

         Cursor.Current = Cursors.WaitCursor;
         repInventory = new RepInventory();
         GP.CreateReport(repInventory, int.Parse(comboReName.SelectedValue.ToString()));
         string tag = repInventory.Tag.ToString();
         if (tag == LorveNia.bv.axad(17584))
         {
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            groupBox2.Enabled = false;
         }
         else if (tag == LorveNia.bv.axad(17580) || tag == LorveNia.bv.axad(17572) ||
            tag == LorveNia.bv.axad(1304821))
         {
            dateTimePicker1.Enabled = true;
            dateTimePicker2.Enabled = true;
            groupBox2.Enabled = false;

          }
         Cursor.Current = Cursors.Default;
      }

      private void comboReName_Click(object sender, System.EventArgs e)
      {
         // Any click opens the list, even on the text area.
         comboReName.DroppedDown = true;
      }

      private void EditAction()
      {
         Cursor.Current = Cursors.WaitCursor;

         DataSet dsTemp = new DataSet();

         repInventory = new RepInventory();
         GP.CreateReport(repInventory, int.Parse(comboReName.SelectedValue.ToString()));

         // Clone copies only the PurchaseDetail structure, so the designer sees the columns
         // without any rows.
         DataTable dtTemp = bsiItem.Table.Clone();

         dsTemp.Tables.Add(dtTemp);

         repInventory.DataSource = dsTemp;
         repInventory.DataMember = dtTemp.TableName;

         ReportDesigner RepDesign = new ReportDesigner();
         RepDesign.iID = int.Parse(comboReName.SelectedValue.ToString());
         RepDesign.szRepType = szReport;

         RepDesign.xrDesignPanel.OpenReport(repInventory);
         
         try
         {
            RepDesign.ShowDialog();
         }
         finally
         {
            // This runs in finally, so it runs even if the dialog throws. A new name set by the
            // designer triggers a rename before the designer is disposed.
            if (!String.IsNullOrEmpty(RepDesign.szNewName))
            {
               RenameReport(RepDesign.szNewName);
            }
            RepDesign.Dispose();
         }
      }

      private void RenameReport(String szReportName)
      {
         // Returns without change when nothing is selected.
         int iTmp = comboReName.SelectedIndex;
         const int iTmp2 = -1;

         if (iTmp != iTmp2)                     // This will avoid error when only single form left
         {
            bFormLoad = false;
            // The combo is bound to the clone so that arrReportCode can be cleared and refilled
            // while it is not the bound list.
            comboReName.DataSource = arrReportName;
            arrReportCode.Clear();

            GP.SetComboBoxRep(szReport, arrReportCode); //set the string to the arryList
            comboReName.DataSource = arrReportCode;
            // FindString does a prefix match and returns -1 when nothing matches, which leaves no
            // selection. bFormLoad is still false here, so the change handler does not run.
            comboReName.SelectedIndex = comboReName.FindString(szReportName);
            bFormLoad = true;
         }
      }
   }
}
