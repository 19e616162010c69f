/*
 * Shows inventory items in a four-level tree, grouped by function code, then kind1, then kind2,
 * and lets the user view and edit twelve monthly budget figures for the chosen item. Load reads
 * misc_type and inventory_budget_view over the shared ODBC connection, builds the tree, and then
 * creates twelve period rows in AccPeriod_view for the grid to edit. Selecting a fourth-level node
 * copies that item's figures into the period rows. Edits put the form into toolbar edit mode, and
 * SaveRecord, SaveEdit and CancelEdit later write them back or reload them. The main form sends
 * move, save and restore commands by changing this form's BackColor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Collections;

namespace LorveNia
{
	public partial class FrmInventoryBud : LorveNia.MDIForm
	{
        #region Private Variable
		/// <summary>
		/// Used for both loads in FrmKeyAsset_Load; the CommandText is swapped between the two
		/// reads.
		/// </summary>
		private OdbcCommand cmd_select = new OdbcCommand();
        /// <summary>
        /// Its fourteen parameters are added once by PrepareUpdateCommand, and SaveEdit fills and
        /// runs it.
        /// </summary>
        private OdbcCommand cmd_update = new OdbcCommand();
        private OdbcCommand cmd_insert = new OdbcCommand();
        private OdbcCommand cmd_delete = new OdbcCommand();
        /// <summary>
        /// Supplies message boxes, toolbar colouring, painting, and the saving and restoring of
        /// form size and state.
        /// </summary>
        private GeneralPurpose objGeneral = new GeneralPurpose();
        private DialogResult result;
        private ToolTip toolTip1;
        /// <summary>
        /// True while the form is in toolbar edit mode, which is entered through BeginEdit or the
        /// first click of cmdCode. It decides whether SaveRecord asks the user or silently discards
        /// changes.
        /// </summary>
        private bool fbToolBar = false;
        private bool fbChange = false;
        /// <summary>
        /// Toggle that lets FrmKeyAsset_BackColorChanged tell outside colour changes, which are
        /// read as commands, from the change it makes itself when it restores the colour.
        /// </summary>
        private bool fbChangeMn = false;
        /// <summary>
        /// Index of the selected item in dvProductsBal, as returned by Find. It is -1 when the
        /// stock id is not found.
        /// </summary>
        private int piCurrentRow;
        /// <summary>
        /// Copied from the main form at load. A value of 1 or 2 picks which menu is refreshed on
        /// close; 1 also makes Button_Click write AnnBudget instead of TotalCost.
        /// </summary>
        private int piFormNo;
        /// <summary>
        /// Tag of the selected fourth-level tree node. It is empty when any other node is selected,
        /// and this blocks edits.
        /// </summary>
        private string fsStock_id;
        /// <summary>
        /// Set by any grid or spread edit; SaveRecord acts only when this is true.
        /// </summary>
        private bool fbRecordChange = false;
        /// <summary>
        /// Initial outer width captured in the constructor, passed with fMin as the reference size
        /// to the size save and restore helpers.
        /// </summary>
        private int fMax;
        private int fMin;
        /// <summary>
        /// Toolbar state restored after every save or cancel.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText pTbrRefresh_Current = LorveNiaEnum.RefreshToolbarText.DisableAll;
        /// <summary>
        /// Colour the form resets itself to after each colour-signalled command.
        /// </summary>
        private Color pCurSkill;
        private dsAccount dsAccount1;
        private dsInventory dsStock1;
        /// <summary>
        /// Scratch row used while Tree reads dvPriceList through its currency manager.
        /// </summary>
        private System.Data.DataRowView drCurrent;
        private System.Data.DataView AccPeriod_view;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private dsCommon dsCommon1;
        private System.Data.DataView dvMiscTable;
        /// <summary>
        /// Code and caption pairs for type function_code, filled by LoadCommonCode, that the
        /// two-argument CommonCode searches for kind1 captions.
        /// </summary>
        private ArrayList fMiscCodeList = new ArrayList();
        private ArrayList fMiscCodeType = new ArrayList();
        private AccPanel pPanel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button cmdCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer1;
        private System.Windows.Forms.TreeView tvPelmeDex;
        private DevExpress.XtraGrid.GridControl gcWarehouse;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn quantity;
        private DevExpress.XtraGrid.Columns.GridColumn TotalCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private System.Data.DataView dvProductsBal;
        private System.Data.DataView dvPriceList;
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructor
        /// <summary>
        /// The designer sets dvProductsBal to sort by stock_id, so show_data can call Find on it.
        /// </summary>
        public FrmInventoryBud()
		{
            InitializeComponent();
            // Created before LoadLabel, which sets a tooltip on cmdCode through this object.
            this.toolTip1 = new ToolTip();
            LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
            // Width and height are taken right after InitializeComponent, before any saved state
            // is applied, so they hold the designed size.
            fMax = this.Width;
			fMin = this.Height;
            this.helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
		}
		#endregion

        private void FrmKeyAsset_Load(object sender, System.EventArgs e)
		{
            // Set font of the grid view.
            FrmMain.SetGridViewFont(gvWarehouse);
            
			//Set Form No
			piFormNo = FrmMain.piFormNo;
            
            // Only select and update are used against the connection in this form. The connection
            // is opened on demand and closed after each use.
            cmd_select.Connection = FrmMain.ConnectionStd;
            cmd_delete.Connection = FrmMain.ConnectionStd;
            cmd_select.CommandText = "SELECT * FROM misc_type";
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			try
			{
				// A failed read is swallowed and leaves MiscTable empty, so the tree then has no
				// top-level nodes.
				dsCommon1.MiscTable.Load(cmd_select.ExecuteReader());
			}
			catch{}     // do not show error

            // This must run after MiscTable is filled and before Tree, because Tree's kind1
            // captions come from fMiscCodeList. The list starts with a "000" not-applicable entry.
            LoadCommonCode("function_code", fMiscCodeList);
            
            //Populate dataset
			cmd_select.CommandText = "SELECT * FROM inventory_budget_view";
			try
			{
                // Fills the table that both dvProductsBal and dvPriceList view.
                dsStock1.InventoryBudget.Load(cmd_select.ExecuteReader());
            }
			catch { }
			// SaveEdit reopens the connection when it runs an update.
			FrmMain.ConnectionStd.Close();

            // Tree leaves dvPriceList filtered to the last leaf group, but dvProductsBal is a
            // separate view of the same table and is not affected.
            Tree();
			tvPelmeDex.HideSelection = false;	// So can show selection after lose focus
			if (tvPelmeDex.Nodes.Count > 0) tvPelmeDex.Nodes[0].ExpandAll();
            try
            {
                // Selecting the first fourth-level node raises AfterSelect for it. If the tree is
                // shallower, the exception is swallowed and nothing is selected.
                tvPelmeDex.SelectedNode = tvPelmeDex.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            }
            catch { }
            
            // Add one row per month
            for (int i = 0; i <= 11; i++)
            {
                // AccPeriod_view is the grid's data source. Row i stands for period i + 1, so
                // index 0 is month 1 and index 11 is month 12, and every budget field starts at
                // zero.
                DataRow drDefault = AccPeriod_view.Table.NewRow();
                drDefault["period"] = i + 1;
                drDefault["quantity"] = 0;
                drDefault["AnnBudget"] = 0;
                drDefault["TotalCost"] = 0;
                AccPeriod_view.Table.Rows.Add(drDefault); ;
            }

            // Must run only once per form, because each call appends another fourteen parameters
            // to cmd_update.
            PrepareUpdateCommand();
            // The selection made above ran before the period rows existed, so its show_data call
            // found no rows to fill. This call fills them for the selected stock.
            show_data();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            pCurSkill = this.BackColor;
            pTbrRefresh_Current = LorveNiaEnum.RefreshToolbarText.DisableAll;
            // Hooked before GetFormState, so any size change from restoring the saved state also
            // re-lays out the controls.
            this.SizeChanged += new EventHandler(FrmInventoryBud_SizeChanged);
            objGeneral.GetFormState(this);
			if (FrmMain.pbIsMaximized) FrmInventoryBud_SizeChanged(this, new System.EventArgs());
		}
        /// <summary>
        /// Runs from the constructor before Load. It takes every caption from FrmMain.GetWord.
        /// </summary>
        public void LoadLabel()
        {
            quantity.Caption = FrmMain.GetWord("hdrPeriod");          
            TotalCost.Caption = FrmMain.GetWord("hdrTotalCost");
            lblName.Text = FrmMain.GetWord("txtOldCode");
            cmdCode.Text = FrmMain.GetWord("commAlter"); ;
            toolTip1.SetToolTip(cmdCode, FrmMain.GetWord("cmdAlter"));
            
            // After a font change, the current control sizes are recorded against the designed
            // size, so the resize handler can scale from them.
            if (FrmMain.pbFontChange)
            {
                objGeneral.ControlsSizeSave(this, fMax, fMin);
            }
        }
        private void FrmInventoryBud_Enter(object sender, System.EventArgs e)
        {
            // When an edit is still pending as the form becomes active again, the toolbar is put
            // back to offer only save and restore.
            if (fbChange || fbToolBar)
            {
                Refresh_Toolbar_Color(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            FrmMain.toolStripStatusLabel2.Text = "";
        }
      
        /// <summary>
        /// The ODBC provider binds "?" placeholders by position, not by name. The parameters must
        /// therefore be added in the same order as the placeholders: the twelve months, then
        /// employee_id, then stock_id. The names only let SaveEdit look them up.
        /// </summary>
        private void PrepareUpdateCommand()
        {
            cmd_update.Connection = FrmMain.ConnectionStd;
            cmd_update.CommandText = "update inventory set Jan=?,Feb=?,Mar=?,Apr=?,May=?,Jun=?,Jul=?,Aug=?,Sep=?,Oct=?,Nov=?,Dec=?"
                            + " WHERE employee_id=? and stock_id=?";
            cmd_update.Parameters.Add("Jan", OdbcType.Double);
            cmd_update.Parameters.Add("Feb", OdbcType.Double);
            cmd_update.Parameters.Add("Mar", OdbcType.Double);
            cmd_update.Parameters.Add("Apr", OdbcType.Double);
            cmd_update.Parameters.Add("May", OdbcType.Double);
            cmd_update.Parameters.Add("Jun", OdbcType.Double);
            cmd_update.Parameters.Add("Jul", OdbcType.Double);
            cmd_update.Parameters.Add("Aug", OdbcType.Double);
            cmd_update.Parameters.Add("Sep", OdbcType.Double);
            cmd_update.Parameters.Add("Oct", OdbcType.Double);
            cmd_update.Parameters.Add("Nov", OdbcType.Double);
            cmd_update.Parameters.Add("Dec", OdbcType.Double);
            // SaveEdit looks this parameter up by the exact name "@employee_id".
            cmd_update.Parameters.Add("@employee_id", OdbcType.NVarChar, 10);
            cmd_update.Parameters.Add("stock_id", OdbcType.NVarChar);
        }

        /// <summary>
        /// Settles any pending change before the form moves to another item or closes.
        /// </summary>
        private void SaveRecord()
        {
            try
            {
                bool bSave = fbRecordChange;

                // Nothing happens unless an edit was made and the item view has rows.
                if (bSave && this.BindingContext[dvProductsBal].Count != 0)
                {
                    if (fbToolBar)
                    {
                        // Any answer other than No saves the changes.
                        result = objGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (result == DialogResult.No)
                        {
                            CancelEdit();
                        }
                        else
                        {
                            SaveEdit();
                        }
                    }
                    else
                    {
                        // A change made outside edit mode is discarded by reloading the stored
                        // figures.
                        CancelEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Edit mode is always left, even when the save or cancel above throws.
            fbToolBar = false;
        }

		private void Refresh_Toolbar_Color(LorveNiaEnum.RefreshToolbarText pTbr) 
		{
			objGeneral.RefreshColor(this, pTbr, "");		
		}

		/// <summary>
		/// Also hooked to Shown in the designer. It works only after a font change, and then
		/// resizes the controls from the designed size.
		/// </summary>
		private void FrmInventoryBud_SizeChanged(object sender, System.EventArgs e)
        {
            if (FrmMain.pbFontChange) this.objGeneral.ControlsSizeGet(this, fMax, fMin);
        }

        /// <summary>
        /// The form state is saved first. SaveRecord can then prompt to save a pending edit before
        /// the main form is told to refresh its menu and toolbar.
        /// </summary>
        private void FrmKeyAsset_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            this.objGeneral.SaveFormState(this, fMax, fMin);
            SaveRecord();
            switch (piFormNo)
            {
                case 1:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsBud;
                    break;
                case 2:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.PeriodProduct;
                    break;
                default:
                    break;
            }
            FrmMain.pbMenu = true;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ResetParentColor();
            // Disposes the form inside its own Closing handler.
            this.Dispose();
		}
		#region ColorForm
		protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                const int SC_RESTORE = 0xF120;
                const int SC_MAXIMIZE = 0xF030;
                // Masking with 0xFFF0 clears the low four bits of WParam before the compare. For
                // example, 0xF032 & 0xFFF0 gives 0xF030, which counts as a maximize.
                bool bSizeChange = (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE || (((int)m.WParam & 0xFFF0) == SC_RESTORE));

                // Only maximize and restore change pbIsMaximized; any other system command leaves
                // it as it was.
                if (bSizeChange)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE) FrmMain.pbIsMaximized = true;
                }
            }
			base.WndProc(ref m);
		}

		/// <summary>
		/// The main form signals a command by changing this form's BackColor and setting
		/// FrmMain.pToolBar. While fbChangeMn is clear, a colour change only sets it. When it is
		/// set, the change is read as a command and the flag is cleared. Restoring pCurSkill below
		/// changes the colour back, which raises this event again and sets the flag, so the next
		/// outside change is again read as a command.
		/// </summary>
		private void FrmKeyAsset_BackColorChanged(object sender, System.EventArgs e)
		{
			if (!fbChangeMn)
			{
                fbChangeMn = true;
                return;
			}
            fbChangeMn = false;
            this.BackColor = pCurSkill;
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each move first resolves a pending edit, so unsaved figures are never
                    // carried to another row.
                    SaveRecord();
                    this.BindingContext[dvProductsBal].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    SaveRecord();
                    this.BindingContext[dvProductsBal].Position = this.BindingContext[dvProductsBal].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    SaveRecord();
                    this.BindingContext[dvProductsBal].Position = this.BindingContext[dvProductsBal].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    SaveRecord();
                    this.BindingContext[dvProductsBal].Position = this.BindingContext[dvProductsBal].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    CancelEdit();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    SaveEdit();
                    break;
                default:
                    break;
            }
		}

		/// <summary>
		/// Flipping the parent's colour away and back raises the parent's BackColorChanged handlers
		/// while leaving its final colour unchanged. If the parent is already AliceBlue, only the
		/// second assignment could raise it.
		/// </summary>
		private void ResetParentColor()
		{
            Color cParent = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = cParent;	
		}

		private void AccForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			objGeneral.PaintForm(sender, e);
		}
		#endregion
        #region Tree Function
        /// <summary>
        /// Builds four levels. Level 1 comes from MiscTable rows of type function3. Level 2 holds
        /// the distinct kind1 values, level 3 the distinct kind2 values, and level 4 the distinct
        /// stock_id values of InventoryBudget rows under each parent's tags. Each node's Tag holds
        /// its code, and lower levels filter dvPriceList by the tags of all ancestors.
        /// </summary>
        private void Tree()
        {
            string sIcon = FrmMain.GetWord("txtNotApplicable");
            string sSelect;
            string sPre;
            int i, j, k, l;
            int iNode = 0;
            string strTmp;
            this.tvPelmeDex.BeginUpdate();
            this.tvPelmeDex.Nodes.Clear();
            dvMiscTable.RowFilter = "type=" + "'function3'";
            for (i = 0; i < dvMiscTable.Count; i++)
            {
                sPre = dvMiscTable[i]["code"].ToString().Trim();
                if (FrmMain.psLanguage == "en-US")
                {
                    sSelect = dvMiscTable[i]["description"].ToString().Trim();
                }
                else
                {
                    sSelect = dvMiscTable[i]["description_ch"].ToString().Trim();
                }
                
                // Rows with an empty caption are skipped. iNode counts only the nodes actually
                // added, so it indexes the node just created.
                if (sSelect != String.Empty)
                {
                    tvPelmeDex.Nodes.Add(new TreeNode(sSelect));
                    tvPelmeDex.Nodes[iNode].Tag = sPre;
                    iNode++;
                }
            }
            dvPriceList.Sort = "function_code2";
            for (i = 0; i < tvPelmeDex.Nodes.Count; i++)
            {
                dvPriceList.RowFilter = "function_code1='" + tvPelmeDex.Nodes[i].Tag.ToString() + "'";
                // Sorting by kind1 puts equal values next to each other, so comparing with the
                // previous value in strTmp adds each kind1 only once. For example, sorted values
                // A, A, B give two child nodes, A and B.
                dvPriceList.Sort = "kind1";
                strTmp = "";
                iNode = 0;
                if (dvPriceList.Count > 0)
                {
                    for (k = 0; k < dvPriceList.Count; k++)
                    {
                        BindingContext[dvPriceList].Position = k;
                        // This level reads the row through the currency manager after moving its
                        // Position; the later levels index dvPriceList directly.
                        drCurrent = (DataRowView)BindingContext[dvPriceList].Current;
                        sPre = drCurrent["kind1"].ToString().Trim();
                        if (strTmp != sPre)
                        {
                            // Looks the caption up in fMiscCodeList. A kind1 with no entry returns
                            // an empty string and gets no node.
                            sSelect = CommonCode("function_code", sPre);
                            strTmp = sPre;
                            if (sSelect != String.Empty)
                            {
                                tvPelmeDex.Nodes[i].Nodes.Add(new TreeNode(sSelect));
                                tvPelmeDex.Nodes[i].Nodes[iNode].Tag = sPre;
                                iNode++;
                            }
                        }
                    }
                }
            }
            // CommonCode's three-argument form calls Find on dvMiscTable, which works only when
            // the view is sorted, so the view is sorted by CODE here and filtered to kind2 codes.
            dvMiscTable.RowFilter = "type=" + "'kind2'";
            dvMiscTable.Sort = "CODE";
            for (i = 0; i < tvPelmeDex.Nodes.Count; i++)
            {
                for (j = 0; j < tvPelmeDex.Nodes[i].Nodes.Count; j++)
                {
                    dvPriceList.RowFilter = "function_code1='" + tvPelmeDex.Nodes[i].Tag.ToString() + "'"
                                           + " and kind1 = '" + tvPelmeDex.Nodes[i].Nodes[j].Tag.ToString() + "'";
                    dvPriceList.Sort = "kind2";
                    if (dvPriceList.Count > 0)
                    {
                        strTmp = "";
                        iNode = 0;
                        k = 0;
                        for (l = 0; l < dvPriceList.Count; l++)
                        {
                            BindingContext[dvPriceList].Position = l;
                            sPre = dvPriceList[l]["kind2"].ToString().Trim();
                            if (strTmp != sPre)
                            {
                                sSelect = CommonCode(dvPriceList[l]["function_code2"], dvPriceList[l]["kind1"], dvPriceList[l]["kind2"]);
                                if (sSelect == String.Empty)
                                {
                                    // Unlike the other levels, an unknown kind2 still gets a node,
                                    // captioned with the not-applicable text, so its items stay
                                    // reachable.
                                    sSelect = sIcon;
                                }
                                strTmp = sPre;
                                tvPelmeDex.Nodes[i].Nodes[j].Nodes.Add(new TreeNode(sSelect));
                                tvPelmeDex.Nodes[i].Nodes[j].Nodes[k].Tag = sPre;
                                k++;
                                iNode++;
                            }
                        }
                    }
                }
            }
            for (i = 0; i < tvPelmeDex.Nodes.Count; i++)
            {
                for (j = 0; j < tvPelmeDex.Nodes[i].Nodes.Count; j++)
                {
                    for (k = 0; k < tvPelmeDex.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        dvPriceList.RowFilter = "function_code1='" + tvPelmeDex.Nodes[i].Tag.ToString() + "'"
                                              + " and kind1 = '" + tvPelmeDex.Nodes[i].Nodes[j].Tag.ToString() + "' "
                                              + " and kind2 = '" + tvPelmeDex.Nodes[i].Nodes[j].Nodes[k].Tag.ToString() + "'";
                        // Each distinct stock_id becomes a leaf captioned with its description. A
                        // leaf with an empty description is left out.
                        dvPriceList.Sort = "stock_id";
                        if (dvPriceList.Count > 0)
                        {
                            strTmp = "";
                            iNode = 0;
                            l = 0;
                            for (int m = 0; m < dvPriceList.Count; m++)
                            {
                                BindingContext[dvPriceList].Position = m;
                                sPre = dvPriceList[m]["stock_id"].ToString().Trim();
                                if (strTmp != sPre)
                                {
                                    sSelect = dvPriceList[m]["description"].ToString().Trim();
                                    strTmp = sPre;
                                    if (sSelect != String.Empty)
                                    {
                                        tvPelmeDex.Nodes[i].Nodes[j].Nodes[k].Nodes.Add(new TreeNode(sSelect));
                                        tvPelmeDex.Nodes[i].Nodes[j].Nodes[k].Nodes[l].Tag = sPre;
                                        l++;
                                        iNode++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.tvPelmeDex.EndUpdate();
            // The filter and sort are cleared so later users of dvMiscTable see every row again.
            this.dvMiscTable.RowFilter = "";
            this.dvMiscTable.Sort = "";
        }

        /// <summary>
        /// Counts the "--" marks in the node's full path, up to eleven, and treats exactly three as
        /// a fourth-level stock node. For example, "A--B--C--D" has marks at positions 1, 4 and 7,
        /// and the fourth search returns -1, so iNode is 3.
        /// </summary>
        private void tvPelmeDex_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            int iLength = -1;
            int iPosition;
            int iNode = 0;

            while (iNode <= 10)
            {
                iPosition = e.Node.FullPath.IndexOf("--", iLength + 1);
                iLength = iPosition;
                if (iPosition == -1)
                {
                    break;
                }
                iNode++;
            }

            if (iNode == 3)
            {
                fsStock_id = e.Node.Tag.ToString();
                // A pending edit for the previously selected item is settled before fsStock_id's
                // figures are loaded.
                SaveRecord();
                show_data();
                gcWarehouse.Enabled = true;
                cmdCode.Enabled = true;
            }
            else
            {
                // Any other node clears the stock id, zeroes the grid, and disables both the grid
                // and the button, so no edit can start.
                fsStock_id = string.Empty;
                Clear_Information();
                gcWarehouse.Enabled = false;
                cmdCode.Enabled = false;
            }

            lblCode.Text = e.Node.Text;
        }
		#endregion
        /// <summary>
        /// Works as a two-step toggle. The first click enters edit mode and shows the amount box.
        /// The second click hides the box and spreads the typed amount over the twelve periods.
        /// </summary>
        private void Button_Click(object sender, System.EventArgs e)
        {
            if (!fbToolBar)
            {
                // Edit mode cannot start without a selected stock item.
                if (string.IsNullOrEmpty(fsStock_id))
                {
                    objGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_budget);
                    return;
                }
                fbToolBar = true;
                Refresh_Toolbar_Color(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            if (lblCode.Visible)
            {
                lblCode.Visible = false;
                txtCode.Visible = true;
                lblName.Visible = true;
                // Switches the button to its fixed confirm-step caption.
                cmdCode.Text = "確定"; ;
                txtCode.Focus();
                return;
            }
            lblCode.Visible = true;
            txtCode.Visible = false;
            lblName.Visible = false;
            cmdCode.Text = "修改"; ;
            if (!string.IsNullOrEmpty(fsStock_id))
            {

                try
                {
                    // Parsing uses the current culture. Bad or empty input throws and leaves the
                    // periods unchanged, but fbRecordChange is still set below.
                    double Amount = double.Parse(txtCode.Text);
                    // Each month gets a twelfth of the amount, rounded to two decimals. For
                    // example, 1000 gives 83.33 per month, and the twelve months then total
                    // 999.96, not 1000.
                    double mAmount = Math.Round(Amount / 12, 2);
                    for (int i = 0; i <= 11; i++)
                    {
                        if (piFormNo == 1)
                        {
                            AccPeriod_view[i]["AnnBudget"] = mAmount;
                        }
                        else
                        {
                            AccPeriod_view[i]["TotalCost"] = mAmount;
                        }
                    }

                }
                catch { }
                fbRecordChange = true;
            }
        }

        private void BeginEdit()
        {
            if (string.IsNullOrEmpty(fsStock_id))
            {
                objGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_budget);
                return;
            }
            fbToolBar = true;
            Refresh_Toolbar_Color(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Only the first change starts edit mode. After that fbToolBar is true, so later changes
        /// return at once while fbRecordChange stays set.
        /// </summary>
        private void repositoryItemTextEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            if (fbChange || fbToolBar)
            {
                return;
            }
            BeginEdit();
            fbRecordChange = true;
        }

        /// <summary>
        /// Commits the open cell editor to its row, so SaveEdit reads the value just typed.
        /// </summary>
        private void repositoryItemTextEdit1_Leave(object sender, System.EventArgs e)
        {
            gvWarehouse.CloseEditor();
            gvWarehouse.UpdateCurrentRow();
        }
        #region Common
        /// <summary>
        /// Returns the description of the first fMiscCodeList entry whose Code equals pSerialNo, or
        /// an empty string when none matches. For example, "000" matches the not-applicable entry
        /// that LoadCommonCode adds first.
        /// </summary>
        private string CommonCode(string pType, string pSerialNo)
        {
            string strCode = string.Empty;

            foreach (MiscTable mRow in fMiscCodeList)
            {
                if (pSerialNo == mRow.Code)
                {
                    strCode = mRow.Description;
                    break;
                }
            }
            return strCode;
        }
        /// <summary>
        /// Only pKind2 is used here: Tree has dvMiscTable filtered to the kind2 codes and sorted by
        /// CODE alone. Returns an empty string when dvMiscTable has no row with this key, so the
        /// caller can fall back to a default caption.
        /// </summary>
        private string CommonCode(object pCode, object pKind1, object pKind2)
        {
            string strCode = string.Empty;
            object[] obj = { pKind2 };

            // Find returns -1 when no row matches, and the empty default is returned.
            int ss = dvMiscTable.Find(obj);
            if (ss != -1)
            {
                if (FrmMain.psLanguage == "en-US")
                {
                    strCode = dvMiscTable[ss]["description"].ToString();
                }
                else
                {
                    strCode = dvMiscTable[ss]["description_ch"].ToString();
                }
            }
            return strCode;
        }

        /// <summary>
        /// dv refers to the same view as dvMiscTable, so the RowFilter set here stays on
        /// dvMiscTable after the call.
        /// </summary>
        private void LoadCommonCode(string pSerialNo, ArrayList pList)
        {
            DataView dv = dvMiscTable;
            const string CommonCodeLoad = "type = '{0}'";
            const string SortOrder = "code";
            string strTemp;
            int iCounter;

            dv.RowFilter = string.Format(CommonCodeLoad, pSerialNo);
            if (pSerialNo.Equals("pandl_serial"))
            {
                dv.RowFilter = "type = 'pandl_serial1'";
                // Depending on the type, a not-applicable entry is put in front of the real codes,
                // keyed "000" or an empty code.
                pList.Add(new MiscTable("000", FrmMain.GetWord("txtNotApplicable")));
            }
            else if (pSerialNo.Equals("function_no") | pSerialNo.Equals("function_code"))
            {
                pList.Add(new MiscTable("000", FrmMain.GetWord("txtNotApplicable")));
            }
            else if (pSerialNo.Equals("settype") | pSerialNo.Equals("sub_serial") | pSerialNo.Equals("voucher_code") | pSerialNo.Equals("voucher_no") | pSerialNo.Equals("controlsheet_code"))
            {
                pList.Add(new MiscTable("", FrmMain.GetWord("txtNotApplicable")));
            }
            // The count is taken through the binding context after the filter, so it counts only
            // rows of the requested type.
            iCounter = this.BindingContext[dv].Count;
            strTemp = "";
            if (pSerialNo.Equals("function_code3") | pSerialNo.Equals("controlsheetlevel_code"))
            {
                strTemp = dv.Sort;
                dv.Sort = SortOrder;
            }
            for (int i = 0; i < iCounter; i++)
            {
                // A row whose code or caption cannot be cast to string, such as a null cell, is
                // skipped.
                try
                {
                    if (FrmMain.psLanguage == "en-US")
                    {
                        pList.Add(new MiscTable(
                            (string)dv[i]["code"],  // value
                            (string)dv[i]["description"]));  // caption
                    }
                    else
                    {
                        pList.Add(new MiscTable(
                            (string)dv[i]["code"],  // value
                            (string)dv[i]["description_ch"]));  // caption
                    }
                }
                catch { }
            }
            // The sort saved earlier is put back only for the two types that changed it.
            if (pSerialNo.Equals("function_code3") | pSerialNo.Equals("controlsheetlevel_code"))
            {
                dv.Sort = strTemp;
            }
        }
        #endregion
        #region DB
        # region Recall
        /// <summary>
        /// Copies the item's AnnBudget1 to AnnBudget12 fields into the AnnBudget cells of period
        /// rows 0 to 11; for example, j = 3 copies AnnBudget3 into row 2. If the stock id is not
        /// found, Find gives -1 and the first copy throws. The exception is swallowed and the grid
        /// keeps its previous values.
        /// </summary>
        private void show_data()
        {
            piCurrentRow = dvProductsBal.Find(fsStock_id);
            try
            {
                int j = 1;
                while(j <= 12)
                {
                    string field_name = "AnnBudget" + j.ToString();
                    AccPeriod_view[j - 1]["AnnBudget"] = dvProductsBal[piCurrentRow][field_name];
                    // Commits each period row's edit as soon as it is written.
                    AccPeriod_view[j - 1].EndEdit();
                    j++;
                }
            }
            catch { }
            lblCode.Focus();
        }

        private void Clear_Information()
        {
            try
            {
                int j = 1;
                while (j <= 12)
                {
                    AccPeriod_view[j - 1]["AnnBudget"] = 0;
                    AccPeriod_view[j - 1].EndEdit();
                        j++;
                }
            }
            catch { }
        }
            #endregion

        #region Edit
        /// <summary>
        /// Discards the edit by reloading the stored figures, then leaves edit mode and restores
        /// the toolbar.
        /// </summary>
        private void CancelEdit()
        {
            show_data();
            fbChange = false;
            fbToolBar = false;
            fbRecordChange = false;
            Refresh_Toolbar_Color(pTbrRefresh_Current);
        }

        /// <summary>
        /// Writes the twelve period values first into the item's row in dvProductsBal and then to
        /// the inventory table for the current employee and stock.
        /// </summary>
        private void SaveEdit()
        {
            // The open cell editor is committed first; without this the last typed value would be
            // missed.
            gvWarehouse.CloseEditor();
            gvWarehouse.UpdateCurrentRow();
            DataRowView drRow = dvProductsBal[piCurrentRow];
            string fieldN = "Jan";
            drRow[fieldN] = AccPeriod_view[0]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Feb"] = AccPeriod_view[1]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Mar"] = AccPeriod_view[2]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Apr"] = AccPeriod_view[3]["AnnBudget"];
            dvProductsBal[piCurrentRow]["May"] = AccPeriod_view[4]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Jun"] = AccPeriod_view[5]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Jul"] = AccPeriod_view[6]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Aug"] = AccPeriod_view[7]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Sep"] = AccPeriod_view[8]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Oct"] = AccPeriod_view[9]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Nov"] = AccPeriod_view[10]["AnnBudget"];
            dvProductsBal[piCurrentRow]["Dec"] = AccPeriod_view[11]["AnnBudget"];
            dvProductsBal[piCurrentRow].EndEdit();

            #region Record
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();

            cmd_update.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
            cmd_update.Parameters["Jan"].Value = AccPeriod_view[0]["AnnBudget"];
            cmd_update.Parameters["Feb"].Value = AccPeriod_view[1]["AnnBudget"];
            cmd_update.Parameters["Mar"].Value = AccPeriod_view[2]["AnnBudget"];
            cmd_update.Parameters["Apr"].Value = AccPeriod_view[3]["AnnBudget"];
            cmd_update.Parameters["May"].Value = AccPeriod_view[4]["AnnBudget"];
            cmd_update.Parameters["Jun"].Value = AccPeriod_view[5]["AnnBudget"];
            cmd_update.Parameters["Jul"].Value = AccPeriod_view[6]["AnnBudget"];
            cmd_update.Parameters["Aug"].Value = AccPeriod_view[7]["AnnBudget"];
            cmd_update.Parameters["Sep"].Value = AccPeriod_view[8]["AnnBudget"];
            cmd_update.Parameters["Oct"].Value = AccPeriod_view[9]["AnnBudget"];
            cmd_update.Parameters["Nov"].Value = AccPeriod_view[10]["AnnBudget"];
            cmd_update.Parameters["Dec"].Value = AccPeriod_view[11]["AnnBudget"];
            // The stock id is read from the in-memory row at piCurrentRow, which show_data
            // located.
            cmd_update.Parameters["stock_id"].Value = dvProductsBal[piCurrentRow]["stock_id"];
            try
            {
                cmd_update.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failed update is reported, but the in-memory row keeps the new values and the
                // flags below are still cleared.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            FrmMain.ConnectionStd.Close();
            #endregion

            fbChange = false;
            fbToolBar = false;
            fbRecordChange = false;
            Refresh_Toolbar_Color(pTbrRefresh_Current);
        }
        # endregion
        #endregion

    }
}
