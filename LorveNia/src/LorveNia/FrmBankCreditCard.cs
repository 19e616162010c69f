/*
 * Shows bank rows in a DevExpress grid: a bank lookup bound to uAccBankID, an account text column
 * bound to uGLAccountNo, an amount column bound to uAmount with a footer sum, and a credit card
 * check box. On Load, the designer placeholder captions are replaced with translated ones. When
 * the account editor loses focus, a long display text is cut down to its bracketed code. On close,
 * pending edits are committed and the DataView behind the grid is scanned for rows that have no
 * account.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace LorveNia
{
    /// <summary>
    /// Grid for bank name, account, amount and credit card flag; the form will not close while any
    /// row has an empty account.
    /// </summary>
    public class FrmBankCreditCard : Form
    {
        #region Declaration

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Differs from cChooseAccBankColumn only by the case of one letter: this lowercase one is
        /// the account column (uGLAccountNo), while the uppercase one is the bank lookup column
        /// (uAccBankID).
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn cChooseAccBankcolumn;
        private DevExpress.XtraGrid.Columns.GridColumn cChooseAmountColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit oBankAccountNameRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit oBankAmountRepositoryItemTextEdit;
        internal DevExpress.XtraGrid.GridControl oBankCreditCardGrid;
        internal DevExpress.XtraGrid.Columns.GridColumn cChooseAccBankColumn;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit oBankNameLookUpEdit;
        internal DevExpress.XtraGrid.Views.Grid.GridView oBankCreditCardGridView;
        // The grid and the bank lookup under the names the sales invoice screen uses.
        internal DevExpress.XtraGrid.GridControl hsv => this.oBankCreditCardGrid;
        /// <summary>
        /// Other forms reach the grid and lookup through these two properties, because the backing
        /// fields carry the long names used inside this class.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit hsx => this.oBankNameLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn cChooseIsCreditCard;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit oBankIsCreditCardRepositoryItemCheckEdit;

        GeneralPurpose objGene = new GeneralPurpose();

        #endregion

        #region Constructor
        public FrmBankCreditCard()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Placeholder captions come from the designer; each is swapped for the GetWord translation
        /// before the form is first shown.
        /// </summary>
        private void FrmBankCreditCard_Load(object sender, EventArgs e)
        {
            cChooseAccBankColumn.Caption = FrmMain.GetWord("Bank Name");
            cChooseAccBankcolumn.Caption = FrmMain.GetWord("Account");
            cChooseAmountColumn.Caption = FrmMain.GetWord("Amount");
            cChooseIsCreditCard.Caption = FrmMain.GetWord("Is Credit Card");

            FrmMain.SetGridViewFont(oBankCreditCardGridView);
        }

        private void FrmBankCreditCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pending editor text must be committed to the row first, or the check below would
            // read the old value.
            oBankCreditCardGridView.CloseEditor();
            oBankCreditCardGridView.UpdateCurrentRow();

            // The grid's DataSource is expected to be a DataView; any other type makes this cast
            // throw on close.
            DataView dv = (DataView)oBankCreditCardGrid.DataSource;

            // Stays true until a row without an account is found; the loop keeps scanning after
            // that, which cannot change the result.
            bool pbIsNullData = true;

            // A single empty uGLAccountNo among all rows is enough to block closing; with zero
            // rows the form always closes.
            for (int i = 0; i < dv.Count; i++)
            {
                // DBNull and an empty string both count as missing, since DBNull.ToString() yields
                // an empty string.
                if (string.IsNullOrEmpty(dv[i]["uGLAccountNo"].ToString()))
                {
                    pbIsNullData = false;
                }
            }

            if (!pbIsNullData)
            {
                MessageBox.Show(FrmMain.GetWord("Please filled Amount field."), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Cancelling the close keeps the dialog open with its rows intact, so the user can
                // complete the empty row and try again.
                e.Cancel = true;
            }

        }

        /// <summary>
        /// A click on the check editor closes the editor, which posts its value to the focused cell.
        /// </summary>
        private void cIsCreditCard_Click(object sender, EventArgs e)
        {
            oBankCreditCardGridView.CloseEditor();
        }

        /// <summary>
        /// Despite its name, this handler is attached to the account text editor's Leave event in
        /// InitializeComponent, not to the amount editor.
        /// </summary>
        private void repositoryItemTextAmount_Leave(object sender, EventArgs e)
        {
            // If reading the display text fails, s stays empty and the value is left unchanged.
            string s = "";
            try
            {
                // Reads the text shown in the account cell of the focused row, which is not
                // necessarily the stored value.
                s = oBankCreditCardGridView.GetFocusedRowCellDisplayText(cChooseAccBankcolumn).ToString();
            }
            catch
            {
            }
            // Only text over 15 characters is reduced, keeping what lies between the first
            // character and the first "]"; "[1020]Cash at bank" becomes "1020".
            if (s.Length > 15)
            {
                int ix = s.IndexOf("]");
                // A result of zero, meaning "]" is the first character, or -1, meaning there is no
                // "]", leaves the cell untouched. The substring starts at index 1 on the
                // assumption that the text opens with "[".
                if (ix > 0)
                {
                    oBankCreditCardGridView.SetFocusedRowCellValue(cChooseAccBankcolumn, s.Substring(1, ix - 1));
                }
            }
            
        }

        #endregion

        #region System Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Calling the base class also disposes the child controls, including the grid added to
            // Controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oBankCreditCardGrid = new DevExpress.XtraGrid.GridControl();
            this.oBankCreditCardGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cChooseAccBankColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.oBankNameLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.cChooseAccBankcolumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.oBankAccountNameRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cChooseAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.oBankAmountRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cChooseIsCreditCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.oBankIsCreditCardRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankCreditCardGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankCreditCardGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankNameLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankAccountNameRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankAmountRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankIsCreditCardRepositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // oBankCreditCardGrid
            // 
            this.oBankCreditCardGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oBankCreditCardGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.oBankCreditCardGrid.Location = new System.Drawing.Point(0, 0);
            this.oBankCreditCardGrid.MainView = this.oBankCreditCardGridView;
            this.oBankCreditCardGrid.Margin = new System.Windows.Forms.Padding(4);
            this.oBankCreditCardGrid.Name = "oBankCreditCardGrid";
            this.oBankCreditCardGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.oBankAccountNameRepositoryItemTextEdit,
            this.oBankAmountRepositoryItemTextEdit,
            this.oBankNameLookUpEdit,
            this.oBankIsCreditCardRepositoryItemCheckEdit});
            this.oBankCreditCardGrid.Size = new System.Drawing.Size(488, 295);
            this.oBankCreditCardGrid.TabIndex = 0;
            this.oBankCreditCardGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.oBankCreditCardGridView});
            // 
            // oBankCreditCardGridView
            // 
            this.oBankCreditCardGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cChooseAccBankColumn,
            this.cChooseAccBankcolumn,
            this.cChooseAmountColumn,
            this.cChooseIsCreditCard});
            this.oBankCreditCardGridView.GridControl = this.oBankCreditCardGrid;
            this.oBankCreditCardGridView.Name = "oBankCreditCardGridView";
            this.oBankCreditCardGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.oBankCreditCardGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.oBankCreditCardGridView.OptionsView.ShowFooter = true;
            this.oBankCreditCardGridView.OptionsView.ShowGroupPanel = false;
            // 
            // cChooseAccBankColumn
            // 
            this.cChooseAccBankColumn.Caption = "cChooseAccBankColumn";
            this.cChooseAccBankColumn.ColumnEdit = this.oBankNameLookUpEdit;
            this.cChooseAccBankColumn.FieldName = "uAccBankID";
            this.cChooseAccBankColumn.Name = "cChooseAccBankColumn";
            this.cChooseAccBankColumn.Visible = true;
            this.cChooseAccBankColumn.VisibleIndex = 0;
            this.cChooseAccBankColumn.Width = 167;
            // 
            // oBankNameLookUpEdit
            // 
            this.oBankNameLookUpEdit.AutoHeight = false;
            this.oBankNameLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.oBankNameLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TableName", 200, "TableName")});
            this.oBankNameLookUpEdit.DisplayMember = "TableName";
            this.oBankNameLookUpEdit.Name = "oBankNameLookUpEdit";
            this.oBankNameLookUpEdit.NullText = "";
            this.oBankNameLookUpEdit.ShowFooter = false;
            this.oBankNameLookUpEdit.ShowHeader = false;
            this.oBankNameLookUpEdit.ValueMember = "uID";
            // 
            // cChooseAccBankcolumn
            // 
            this.cChooseAccBankcolumn.Caption = "cChooseAccBankcolumn";
            this.cChooseAccBankcolumn.ColumnEdit = this.oBankAccountNameRepositoryItemTextEdit;
            this.cChooseAccBankcolumn.FieldName = "uGLAccountNo";
            this.cChooseAccBankcolumn.Name = "cChooseAccBankcolumn";
            this.cChooseAccBankcolumn.Visible = true;
            this.cChooseAccBankcolumn.VisibleIndex = 1;
            this.cChooseAccBankcolumn.Width = 159;
            // 
            // oBankAccountNameRepositoryItemTextEdit
            // 
            this.oBankAccountNameRepositoryItemTextEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.oBankAccountNameRepositoryItemTextEdit.AutoHeight = false;
            this.oBankAccountNameRepositoryItemTextEdit.Name = "oBankAccountNameRepositoryItemTextEdit";
            this.oBankAccountNameRepositoryItemTextEdit.Leave += new System.EventHandler(this.repositoryItemTextAmount_Leave);
            // 
            // cChooseAmountColumn
            // 
            this.cChooseAmountColumn.Caption = "cChooseAmountColumn";
            this.cChooseAmountColumn.ColumnEdit = this.oBankAmountRepositoryItemTextEdit;
            this.cChooseAmountColumn.DisplayFormat.FormatString = "#,##0.00";
            this.cChooseAmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cChooseAmountColumn.FieldName = "uAmount";
            this.cChooseAmountColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.cChooseAmountColumn.Name = "cChooseAmountColumn";
            this.cChooseAmountColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.cChooseAmountColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.cChooseAmountColumn.Visible = true;
            this.cChooseAmountColumn.VisibleIndex = 2;
            this.cChooseAmountColumn.Width = 141;
            // 
            // oBankAmountRepositoryItemTextEdit
            // 
            this.oBankAmountRepositoryItemTextEdit.AutoHeight = false;
            this.oBankAmountRepositoryItemTextEdit.Name = "oBankAmountRepositoryItemTextEdit";
            // 
            // cChooseIsCreditCard
            // 
            this.cChooseIsCreditCard.AppearanceHeader.Options.UseTextOptions = true;
            this.cChooseIsCreditCard.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cChooseIsCreditCard.Caption = "cChooseIsCreditCard";
            this.cChooseIsCreditCard.ColumnEdit = this.oBankIsCreditCardRepositoryItemCheckEdit;
            this.cChooseIsCreditCard.Name = "cChooseIsCreditCard";
            this.cChooseIsCreditCard.OptionsColumn.TabStop = false;
            this.cChooseIsCreditCard.Visible = true;
            this.cChooseIsCreditCard.VisibleIndex = 3;
            // 
            // oBankIsCreditCardRepositoryItemCheckEdit
            // 
            this.oBankIsCreditCardRepositoryItemCheckEdit.AutoHeight = false;
            this.oBankIsCreditCardRepositoryItemCheckEdit.Name = "oBankIsCreditCardRepositoryItemCheckEdit";
            this.oBankIsCreditCardRepositoryItemCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.oBankIsCreditCardRepositoryItemCheckEdit.Click += new System.EventHandler(this.cIsCreditCard_Click);
            // 
            // FrmBankCreditCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 295);
            this.Controls.Add(this.oBankCreditCardGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmBankCreditCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBankCreditCard_FormClosing);
            this.Load += new System.EventHandler(this.FrmBankCreditCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.oBankCreditCardGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankCreditCardGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankNameLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankAccountNameRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankAmountRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oBankIsCreditCardRepositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
        }
       
        #endregion

        #endregion
    }
}
